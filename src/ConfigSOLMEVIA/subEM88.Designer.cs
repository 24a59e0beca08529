namespace ConfigSOLMEVIA
{
    partial class subEM88
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.PCCEM88TabControl = new System.Windows.Forms.TabControl();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.BinaryInputAllEM88Check = new System.Windows.Forms.CheckBox();
            this.label74 = new System.Windows.Forms.Label();
            this.BIPropertyEM88Combo = new System.Windows.Forms.ComboBox();
            this.BinaryInputReadEM88Btn = new System.Windows.Forms.Button();
            this.BinaryInputWriteEM88Btn = new System.Windows.Forms.Button();
            this.BinaryInputEM88Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn80 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn82 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.PriorityBOEM88Label = new System.Windows.Forms.Label();
            this.InitializeBOEM88Check = new System.Windows.Forms.CheckBox();
            this.PowerOnBOEM88Combo = new System.Windows.Forms.ComboBox();
            this.BinaryOutputAllEM88Check = new System.Windows.Forms.CheckBox();
            this.BinaryOutputReadEM88Btn = new System.Windows.Forms.Button();
            this.BinaryOutputWriteEM88Btn = new System.Windows.Forms.Button();
            this.BinaryOutputActiveEM88Check = new System.Windows.Forms.CheckBox();
            this.BOEM88NewValueLabel = new System.Windows.Forms.Label();
            this.BinaryOutputPriorityEM88UpDn = new System.Windows.Forms.NumericUpDown();
            this.label77 = new System.Windows.Forms.Label();
            this.BOPropertyEM88Combo = new System.Windows.Forms.ComboBox();
            this.BinaryOutputNullEM88Check = new System.Windows.Forms.CheckBox();
            this.BinaryOutputEM88Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn83 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn84 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn85 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstanceACheck = new System.Windows.Forms.CheckBox();
            this.PCCEM88TabControl.SuspendLayout();
            this.tabPage19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInputEM88Grid)).BeginInit();
            this.tabPage20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputPriorityEM88UpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputEM88Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // PCCEM88TabControl
            // 
            this.PCCEM88TabControl.Controls.Add(this.tabPage19);
            this.PCCEM88TabControl.Controls.Add(this.tabPage20);
            this.PCCEM88TabControl.Location = new System.Drawing.Point(12, 28);
            this.PCCEM88TabControl.Name = "PCCEM88TabControl";
            this.PCCEM88TabControl.SelectedIndex = 0;
            this.PCCEM88TabControl.Size = new System.Drawing.Size(464, 448);
            this.PCCEM88TabControl.TabIndex = 3;
            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.BinaryInputAllEM88Check);
            this.tabPage19.Controls.Add(this.label74);
            this.tabPage19.Controls.Add(this.BIPropertyEM88Combo);
            this.tabPage19.Controls.Add(this.BinaryInputReadEM88Btn);
            this.tabPage19.Controls.Add(this.BinaryInputWriteEM88Btn);
            this.tabPage19.Controls.Add(this.BinaryInputEM88Grid);
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(456, 422);
            this.tabPage19.TabIndex = 3;
            this.tabPage19.Text = "Binary Input";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // BinaryInputAllEM88Check
            // 
            this.BinaryInputAllEM88Check.AutoSize = true;
            this.BinaryInputAllEM88Check.Location = new System.Drawing.Point(251, 13);
            this.BinaryInputAllEM88Check.Name = "BinaryInputAllEM88Check";
            this.BinaryInputAllEM88Check.Size = new System.Drawing.Size(66, 17);
            this.BinaryInputAllEM88Check.TabIndex = 1;
            this.BinaryInputAllEM88Check.Text = "Read All";
            this.BinaryInputAllEM88Check.UseVisualStyleBackColor = true;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(6, 10);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(46, 13);
            this.label74.TabIndex = 13;
            this.label74.Text = "Property";
            // 
            // BIPropertyEM88Combo
            // 
            this.BIPropertyEM88Combo.FormattingEnabled = true;
            this.BIPropertyEM88Combo.Items.AddRange(new object[] {
            "Object Name",
            "Present Value"});
            this.BIPropertyEM88Combo.Location = new System.Drawing.Point(68, 7);
            this.BIPropertyEM88Combo.Name = "BIPropertyEM88Combo";
            this.BIPropertyEM88Combo.Size = new System.Drawing.Size(108, 21);
            this.BIPropertyEM88Combo.TabIndex = 0;
            // 
            // BinaryInputReadEM88Btn
            // 
            this.BinaryInputReadEM88Btn.Location = new System.Drawing.Point(323, 10);
            this.BinaryInputReadEM88Btn.Name = "BinaryInputReadEM88Btn";
            this.BinaryInputReadEM88Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryInputReadEM88Btn.TabIndex = 2;
            this.BinaryInputReadEM88Btn.Tag = "BI";
            this.BinaryInputReadEM88Btn.Text = "Read";
            this.BinaryInputReadEM88Btn.UseVisualStyleBackColor = true;
            this.BinaryInputReadEM88Btn.Click += new System.EventHandler(this.BinaryInputReadEM88Btn_Click);
            // 
            // BinaryInputWriteEM88Btn
            // 
            this.BinaryInputWriteEM88Btn.Enabled = false;
            this.BinaryInputWriteEM88Btn.Location = new System.Drawing.Point(385, 10);
            this.BinaryInputWriteEM88Btn.Name = "BinaryInputWriteEM88Btn";
            this.BinaryInputWriteEM88Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryInputWriteEM88Btn.TabIndex = 3;
            this.BinaryInputWriteEM88Btn.Text = "Write";
            this.BinaryInputWriteEM88Btn.UseVisualStyleBackColor = true;
            this.BinaryInputWriteEM88Btn.Click += new System.EventHandler(this.BinaryInputWriteEM88Btn_Click);
            // 
            // BinaryInputEM88Grid
            // 
            this.BinaryInputEM88Grid.AllowUserToAddRows = false;
            this.BinaryInputEM88Grid.AllowUserToDeleteRows = false;
            this.BinaryInputEM88Grid.AllowUserToOrderColumns = true;
            this.BinaryInputEM88Grid.AllowUserToResizeRows = false;
            this.BinaryInputEM88Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryInputEM88Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn80,
            this.dataGridViewTextBoxColumn81,
            this.dataGridViewTextBoxColumn82});
            this.BinaryInputEM88Grid.Location = new System.Drawing.Point(8, 64);
            this.BinaryInputEM88Grid.MultiSelect = false;
            this.BinaryInputEM88Grid.Name = "BinaryInputEM88Grid";
            this.BinaryInputEM88Grid.ReadOnly = true;
            this.BinaryInputEM88Grid.RowHeadersWidth = 20;
            this.BinaryInputEM88Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryInputEM88Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryInputEM88Grid.Size = new System.Drawing.Size(433, 203);
            this.BinaryInputEM88Grid.TabIndex = 4;
            this.BinaryInputEM88Grid.TabStop = false;
            // 
            // dataGridViewTextBoxColumn80
            // 
            this.dataGridViewTextBoxColumn80.HeaderText = "Object";
            this.dataGridViewTextBoxColumn80.Name = "dataGridViewTextBoxColumn80";
            this.dataGridViewTextBoxColumn80.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn81
            // 
            this.dataGridViewTextBoxColumn81.HeaderText = "Name";
            this.dataGridViewTextBoxColumn81.Name = "dataGridViewTextBoxColumn81";
            this.dataGridViewTextBoxColumn81.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn82
            // 
            this.dataGridViewTextBoxColumn82.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn82.Name = "dataGridViewTextBoxColumn82";
            this.dataGridViewTextBoxColumn82.ReadOnly = true;
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.PriorityBOEM88Label);
            this.tabPage20.Controls.Add(this.InitializeBOEM88Check);
            this.tabPage20.Controls.Add(this.PowerOnBOEM88Combo);
            this.tabPage20.Controls.Add(this.BinaryOutputAllEM88Check);
            this.tabPage20.Controls.Add(this.BinaryOutputReadEM88Btn);
            this.tabPage20.Controls.Add(this.BinaryOutputWriteEM88Btn);
            this.tabPage20.Controls.Add(this.BinaryOutputActiveEM88Check);
            this.tabPage20.Controls.Add(this.BOEM88NewValueLabel);
            this.tabPage20.Controls.Add(this.BinaryOutputPriorityEM88UpDn);
            this.tabPage20.Controls.Add(this.label77);
            this.tabPage20.Controls.Add(this.BOPropertyEM88Combo);
            this.tabPage20.Controls.Add(this.BinaryOutputNullEM88Check);
            this.tabPage20.Controls.Add(this.BinaryOutputEM88Grid);
            this.tabPage20.Location = new System.Drawing.Point(4, 22);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage20.Size = new System.Drawing.Size(456, 422);
            this.tabPage20.TabIndex = 4;
            this.tabPage20.Text = "Binary Output";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // PriorityBOEM88Label
            // 
            this.PriorityBOEM88Label.AutoSize = true;
            this.PriorityBOEM88Label.Location = new System.Drawing.Point(319, 37);
            this.PriorityBOEM88Label.Name = "PriorityBOEM88Label";
            this.PriorityBOEM88Label.Size = new System.Drawing.Size(122, 13);
            this.PriorityBOEM88Label.TabIndex = 35;
            this.PriorityBOEM88Label.Text = "Priority Level (1=highest)";
            // 
            // InitializeBOEM88Check
            // 
            this.InitializeBOEM88Check.AutoSize = true;
            this.InitializeBOEM88Check.Location = new System.Drawing.Point(78, 294);
            this.InitializeBOEM88Check.Name = "InitializeBOEM88Check";
            this.InitializeBOEM88Check.Size = new System.Drawing.Size(56, 17);
            this.InitializeBOEM88Check.TabIndex = 34;
            this.InitializeBOEM88Check.Text = "Active";
            this.InitializeBOEM88Check.UseVisualStyleBackColor = true;
            // 
            // PowerOnBOEM88Combo
            // 
            this.PowerOnBOEM88Combo.FormattingEnabled = true;
            this.PowerOnBOEM88Combo.Items.AddRange(new object[] {
            "Last State",
            "Initialize"});
            this.PowerOnBOEM88Combo.Location = new System.Drawing.Point(156, 292);
            this.PowerOnBOEM88Combo.Name = "PowerOnBOEM88Combo";
            this.PowerOnBOEM88Combo.Size = new System.Drawing.Size(84, 21);
            this.PowerOnBOEM88Combo.TabIndex = 33;
            // 
            // BinaryOutputAllEM88Check
            // 
            this.BinaryOutputAllEM88Check.AutoSize = true;
            this.BinaryOutputAllEM88Check.Location = new System.Drawing.Point(251, 13);
            this.BinaryOutputAllEM88Check.Name = "BinaryOutputAllEM88Check";
            this.BinaryOutputAllEM88Check.Size = new System.Drawing.Size(66, 17);
            this.BinaryOutputAllEM88Check.TabIndex = 1;
            this.BinaryOutputAllEM88Check.Text = "Read All";
            this.BinaryOutputAllEM88Check.UseVisualStyleBackColor = true;
            // 
            // BinaryOutputReadEM88Btn
            // 
            this.BinaryOutputReadEM88Btn.Location = new System.Drawing.Point(323, 10);
            this.BinaryOutputReadEM88Btn.Name = "BinaryOutputReadEM88Btn";
            this.BinaryOutputReadEM88Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryOutputReadEM88Btn.TabIndex = 2;
            this.BinaryOutputReadEM88Btn.Tag = "BO";
            this.BinaryOutputReadEM88Btn.Text = "Read";
            this.BinaryOutputReadEM88Btn.UseVisualStyleBackColor = true;
            this.BinaryOutputReadEM88Btn.Click += new System.EventHandler(this.BinaryOutputReadEM88Btn_Click);
            // 
            // BinaryOutputWriteEM88Btn
            // 
            this.BinaryOutputWriteEM88Btn.Location = new System.Drawing.Point(385, 10);
            this.BinaryOutputWriteEM88Btn.Name = "BinaryOutputWriteEM88Btn";
            this.BinaryOutputWriteEM88Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryOutputWriteEM88Btn.TabIndex = 3;
            this.BinaryOutputWriteEM88Btn.Text = "Write";
            this.BinaryOutputWriteEM88Btn.UseVisualStyleBackColor = true;
            this.BinaryOutputWriteEM88Btn.Click += new System.EventHandler(this.BinaryOutputWriteEM88Btn_Click);
            // 
            // BinaryOutputActiveEM88Check
            // 
            this.BinaryOutputActiveEM88Check.AutoSize = true;
            this.BinaryOutputActiveEM88Check.Location = new System.Drawing.Point(123, 36);
            this.BinaryOutputActiveEM88Check.Name = "BinaryOutputActiveEM88Check";
            this.BinaryOutputActiveEM88Check.Size = new System.Drawing.Size(56, 17);
            this.BinaryOutputActiveEM88Check.TabIndex = 4;
            this.BinaryOutputActiveEM88Check.Text = "Active";
            this.BinaryOutputActiveEM88Check.UseVisualStyleBackColor = true;
            // 
            // BOEM88NewValueLabel
            // 
            this.BOEM88NewValueLabel.AutoSize = true;
            this.BOEM88NewValueLabel.Location = new System.Drawing.Point(7, 38);
            this.BOEM88NewValueLabel.Name = "BOEM88NewValueLabel";
            this.BOEM88NewValueLabel.Size = new System.Drawing.Size(59, 13);
            this.BOEM88NewValueLabel.TabIndex = 17;
            this.BOEM88NewValueLabel.Text = "New Value";
            // 
            // BinaryOutputPriorityEM88UpDn
            // 
            this.BinaryOutputPriorityEM88UpDn.Location = new System.Drawing.Point(275, 33);
            this.BinaryOutputPriorityEM88UpDn.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.BinaryOutputPriorityEM88UpDn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BinaryOutputPriorityEM88UpDn.Name = "BinaryOutputPriorityEM88UpDn";
            this.BinaryOutputPriorityEM88UpDn.Size = new System.Drawing.Size(42, 20);
            this.BinaryOutputPriorityEM88UpDn.TabIndex = 6;
            this.BinaryOutputPriorityEM88UpDn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(6, 10);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(46, 13);
            this.label77.TabIndex = 14;
            this.label77.Text = "Property";
            // 
            // BOPropertyEM88Combo
            // 
            this.BOPropertyEM88Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BOPropertyEM88Combo.FormattingEnabled = true;
            this.BOPropertyEM88Combo.Items.AddRange(new object[] {
            "Object Name",
            "Present Value",
            "Power On Mode",
            "Initialize Value"});
            this.BOPropertyEM88Combo.Location = new System.Drawing.Point(68, 7);
            this.BOPropertyEM88Combo.Name = "BOPropertyEM88Combo";
            this.BOPropertyEM88Combo.Size = new System.Drawing.Size(136, 21);
            this.BOPropertyEM88Combo.TabIndex = 0;
            this.BOPropertyEM88Combo.SelectedIndexChanged += new System.EventHandler(this.BOPropertyEM88Combo_SelectedIndexChanged);
            // 
            // BinaryOutputNullEM88Check
            // 
            this.BinaryOutputNullEM88Check.AutoSize = true;
            this.BinaryOutputNullEM88Check.Location = new System.Drawing.Point(194, 36);
            this.BinaryOutputNullEM88Check.Name = "BinaryOutputNullEM88Check";
            this.BinaryOutputNullEM88Check.Size = new System.Drawing.Size(75, 17);
            this.BinaryOutputNullEM88Check.TabIndex = 5;
            this.BinaryOutputNullEM88Check.Text = "Set to Null";
            this.BinaryOutputNullEM88Check.UseVisualStyleBackColor = true;
            this.BinaryOutputNullEM88Check.CheckedChanged += new System.EventHandler(this.BinaryOutputNullEM88Check_CheckedChanged);
            // 
            // BinaryOutputEM88Grid
            // 
            this.BinaryOutputEM88Grid.AllowUserToAddRows = false;
            this.BinaryOutputEM88Grid.AllowUserToDeleteRows = false;
            this.BinaryOutputEM88Grid.AllowUserToOrderColumns = true;
            this.BinaryOutputEM88Grid.AllowUserToResizeRows = false;
            this.BinaryOutputEM88Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryOutputEM88Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn83,
            this.dataGridViewTextBoxColumn84,
            this.dataGridViewTextBoxColumn85,
            this.Column13,
            this.Column14});
            this.BinaryOutputEM88Grid.Location = new System.Drawing.Point(8, 64);
            this.BinaryOutputEM88Grid.MultiSelect = false;
            this.BinaryOutputEM88Grid.Name = "BinaryOutputEM88Grid";
            this.BinaryOutputEM88Grid.ReadOnly = true;
            this.BinaryOutputEM88Grid.RowHeadersWidth = 20;
            this.BinaryOutputEM88Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryOutputEM88Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryOutputEM88Grid.Size = new System.Drawing.Size(433, 203);
            this.BinaryOutputEM88Grid.TabIndex = 7;
            this.BinaryOutputEM88Grid.TabStop = false;
            // 
            // dataGridViewTextBoxColumn83
            // 
            this.dataGridViewTextBoxColumn83.HeaderText = "Object";
            this.dataGridViewTextBoxColumn83.Name = "dataGridViewTextBoxColumn83";
            this.dataGridViewTextBoxColumn83.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn84
            // 
            this.dataGridViewTextBoxColumn84.HeaderText = "Name";
            this.dataGridViewTextBoxColumn84.Name = "dataGridViewTextBoxColumn84";
            this.dataGridViewTextBoxColumn84.ReadOnly = true;
            this.dataGridViewTextBoxColumn84.Width = 80;
            // 
            // dataGridViewTextBoxColumn85
            // 
            this.dataGridViewTextBoxColumn85.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn85.Name = "dataGridViewTextBoxColumn85";
            this.dataGridViewTextBoxColumn85.ReadOnly = true;
            this.dataGridViewTextBoxColumn85.Width = 80;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "PowerOn";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 80;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Initialize";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 80;
            // 
            // InstanceACheck
            // 
            this.InstanceACheck.AutoSize = true;
            this.InstanceACheck.Location = new System.Drawing.Point(12, 5);
            this.InstanceACheck.Name = "InstanceACheck";
            this.InstanceACheck.Size = new System.Drawing.Size(179, 17);
            this.InstanceACheck.TabIndex = 4;
            this.InstanceACheck.Text = "Use Alternate Instance Numbers";
            this.InstanceACheck.UseVisualStyleBackColor = true;
            // 
            // subEM88
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 501);
            this.Controls.Add(this.InstanceACheck);
            this.Controls.Add(this.PCCEM88TabControl);
            this.Name = "subEM88";
            this.Text = "subEM88";
            this.PCCEM88TabControl.ResumeLayout(false);
            this.tabPage19.ResumeLayout(false);
            this.tabPage19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInputEM88Grid)).EndInit();
            this.tabPage20.ResumeLayout(false);
            this.tabPage20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputPriorityEM88UpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputEM88Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TabControl PCCEM88TabControl;
        public System.Windows.Forms.TabPage tabPage19;
        public System.Windows.Forms.CheckBox BinaryInputAllEM88Check;
        public System.Windows.Forms.Label label74;
        public System.Windows.Forms.ComboBox BIPropertyEM88Combo;
        public System.Windows.Forms.Button BinaryInputReadEM88Btn;
        public System.Windows.Forms.Button BinaryInputWriteEM88Btn;
        public System.Windows.Forms.DataGridView BinaryInputEM88Grid;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        public System.Windows.Forms.TabPage tabPage20;
        public System.Windows.Forms.Label PriorityBOEM88Label;
        public System.Windows.Forms.CheckBox InitializeBOEM88Check;
        public System.Windows.Forms.ComboBox PowerOnBOEM88Combo;
        public System.Windows.Forms.CheckBox BinaryOutputAllEM88Check;
        public System.Windows.Forms.Button BinaryOutputReadEM88Btn;
        public System.Windows.Forms.Button BinaryOutputWriteEM88Btn;
        public System.Windows.Forms.CheckBox BinaryOutputActiveEM88Check;
        public System.Windows.Forms.Label BOEM88NewValueLabel;
        public System.Windows.Forms.NumericUpDown BinaryOutputPriorityEM88UpDn;
        public System.Windows.Forms.Label label77;
        public System.Windows.Forms.ComboBox BOPropertyEM88Combo;
        public System.Windows.Forms.CheckBox BinaryOutputNullEM88Check;
        public System.Windows.Forms.DataGridView BinaryOutputEM88Grid;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn83;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn84;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn85;
        public System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        public System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        public System.Windows.Forms.CheckBox InstanceACheck;
    }
}
