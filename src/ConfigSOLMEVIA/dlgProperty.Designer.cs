namespace ConfigSOLMEVIA
{
    partial class dlgProperty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.WriteBtn = new System.Windows.Forms.Button();
            this.ObjectNameText = new System.Windows.Forms.TextBox();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.PriorityUpDn = new System.Windows.Forms.NumericUpDown();
            this.NullCheck = new System.Windows.Forms.CheckBox();
            this.ActiveCheck = new System.Windows.Forms.CheckBox();
            this.PowerOnCombo = new System.Windows.Forms.ComboBox();
            this.ValueText = new System.Windows.Forms.TextBox();
            this.UnitsCombo = new System.Windows.Forms.ComboBox();
            this.AITypeCombo = new System.Windows.Forms.ComboBox();
            this.NVDeviceIDText = new System.Windows.Forms.TextBox();
            this.NVObjectInstanceText = new System.Windows.Forms.TextBox();
            this.NVObjectTypeCombo = new System.Windows.Forms.ComboBox();
            this.ChangeLabel = new System.Windows.Forms.Label();
            this.BinaryPriorityGrid = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AnalogPriorityGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.WriteAllBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PriorityUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryPriorityGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogPriorityGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // WriteBtn
            // 
            this.WriteBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.WriteBtn.Location = new System.Drawing.Point(30, 57);
            this.WriteBtn.Name = "WriteBtn";
            this.WriteBtn.Size = new System.Drawing.Size(75, 23);
            this.WriteBtn.TabIndex = 0;
            this.WriteBtn.Text = "Write";
            this.WriteBtn.UseVisualStyleBackColor = true;
            this.WriteBtn.Click += new System.EventHandler(this.WriteBtn_Click);
            // 
            // ObjectNameText
            // 
            this.ObjectNameText.Location = new System.Drawing.Point(12, 31);
            this.ObjectNameText.Name = "ObjectNameText";
            this.ObjectNameText.Size = new System.Drawing.Size(204, 20);
            this.ObjectNameText.TabIndex = 1;
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.AutoSize = true;
            this.PriorityLabel.Location = new System.Drawing.Point(325, 33);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(93, 13);
            this.PriorityLabel.TabIndex = 33;
            this.PriorityLabel.Text = "Priority (1=highest)";
            // 
            // PriorityUpDn
            // 
            this.PriorityUpDn.Location = new System.Drawing.Point(328, 51);
            this.PriorityUpDn.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.PriorityUpDn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PriorityUpDn.Name = "PriorityUpDn";
            this.PriorityUpDn.Size = new System.Drawing.Size(46, 20);
            this.PriorityUpDn.TabIndex = 32;
            this.PriorityUpDn.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.PriorityUpDn.ValueChanged += new System.EventHandler(this.PriorityUpDn_ValueChanged);
            // 
            // NullCheck
            // 
            this.NullCheck.AutoSize = true;
            this.NullCheck.Location = new System.Drawing.Point(244, 56);
            this.NullCheck.Name = "NullCheck";
            this.NullCheck.Size = new System.Drawing.Size(75, 17);
            this.NullCheck.TabIndex = 6;
            this.NullCheck.Text = "Set to Null";
            this.NullCheck.UseVisualStyleBackColor = true;
            this.NullCheck.Click += new System.EventHandler(this.NullCheck_Click);
            // 
            // ActiveCheck
            // 
            this.ActiveCheck.AutoSize = true;
            this.ActiveCheck.Location = new System.Drawing.Point(244, 33);
            this.ActiveCheck.Name = "ActiveCheck";
            this.ActiveCheck.Size = new System.Drawing.Size(56, 17);
            this.ActiveCheck.TabIndex = 5;
            this.ActiveCheck.Text = "Active";
            this.ActiveCheck.UseVisualStyleBackColor = true;
            this.ActiveCheck.Click += new System.EventHandler(this.ActiveCheck_Click);
            this.ActiveCheck.CheckedChanged += new System.EventHandler(this.ActiveCheck_CheckedChanged);
            // 
            // PowerOnCombo
            // 
            this.PowerOnCombo.FormattingEnabled = true;
            this.PowerOnCombo.Items.AddRange(new object[] {
            "Last State",
            "Initialize"});
            this.PowerOnCombo.Location = new System.Drawing.Point(421, 31);
            this.PowerOnCombo.Name = "PowerOnCombo";
            this.PowerOnCombo.Size = new System.Drawing.Size(84, 21);
            this.PowerOnCombo.TabIndex = 34;
            // 
            // ValueText
            // 
            this.ValueText.Location = new System.Drawing.Point(530, 31);
            this.ValueText.Name = "ValueText";
            this.ValueText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ValueText.Size = new System.Drawing.Size(55, 20);
            this.ValueText.TabIndex = 35;
            this.ValueText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ValueText.Validated += new System.EventHandler(this.ValueText_Validated);
            this.ValueText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ValueText_KeyDown);
            // 
            // UnitsCombo
            // 
            this.UnitsCombo.FormattingEnabled = true;
            this.UnitsCombo.Items.AddRange(new object[] {
            "None",
            "mAmps",
            "Amps",
            "Ohms",
            "Volts",
            "Hz",
            "kHz",
            "Relative Humidity",
            "Lux",
            "Tons",
            "Pascals",
            "kPascals",
            "Bar",
            "Degrees Celsius",
            "Minutes",
            "Seconds",
            "Liters / Second",
            "Liters / Minute",
            "PPM",
            "Percent"});
            this.UnitsCombo.Location = new System.Drawing.Point(610, 31);
            this.UnitsCombo.Name = "UnitsCombo";
            this.UnitsCombo.Size = new System.Drawing.Size(172, 21);
            this.UnitsCombo.TabIndex = 36;
            // 
            // AITypeCombo
            // 
            this.AITypeCombo.FormattingEnabled = true;
            this.AITypeCombo.Location = new System.Drawing.Point(796, 31);
            this.AITypeCombo.Name = "AITypeCombo";
            this.AITypeCombo.Size = new System.Drawing.Size(110, 21);
            this.AITypeCombo.TabIndex = 37;
            // 
            // NVDeviceIDText
            // 
            this.NVDeviceIDText.AcceptsReturn = true;
            this.NVDeviceIDText.Location = new System.Drawing.Point(421, 67);
            this.NVDeviceIDText.Name = "NVDeviceIDText";
            this.NVDeviceIDText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NVDeviceIDText.Size = new System.Drawing.Size(82, 20);
            this.NVDeviceIDText.TabIndex = 38;
            this.NVDeviceIDText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // NVObjectInstanceText
            // 
            this.NVObjectInstanceText.Location = new System.Drawing.Point(530, 67);
            this.NVObjectInstanceText.Name = "NVObjectInstanceText";
            this.NVObjectInstanceText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NVObjectInstanceText.Size = new System.Drawing.Size(82, 20);
            this.NVObjectInstanceText.TabIndex = 39;
            this.NVObjectInstanceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // NVObjectTypeCombo
            // 
            this.NVObjectTypeCombo.FormattingEnabled = true;
            this.NVObjectTypeCombo.Items.AddRange(new object[] {
            "Analog Input",
            "Analog Output",
            "Analog Value",
            "Binary Input",
            "Binary Output",
            "Binary Value"});
            this.NVObjectTypeCombo.Location = new System.Drawing.Point(631, 67);
            this.NVObjectTypeCombo.Name = "NVObjectTypeCombo";
            this.NVObjectTypeCombo.Size = new System.Drawing.Size(110, 21);
            this.NVObjectTypeCombo.TabIndex = 40;
            // 
            // ChangeLabel
            // 
            this.ChangeLabel.AutoSize = true;
            this.ChangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ChangeLabel.Location = new System.Drawing.Point(377, 53);
            this.ChangeLabel.Name = "ChangeLabel";
            this.ChangeLabel.Size = new System.Drawing.Size(20, 25);
            this.ChangeLabel.TabIndex = 41;
            this.ChangeLabel.Text = "*";
            // 
            // BinaryPriorityGrid
            // 
            this.BinaryPriorityGrid.AllowUserToAddRows = false;
            this.BinaryPriorityGrid.AllowUserToDeleteRows = false;
            this.BinaryPriorityGrid.AllowUserToResizeColumns = false;
            this.BinaryPriorityGrid.AllowUserToResizeRows = false;
            this.BinaryPriorityGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryPriorityGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column4,
            this.Column1,
            this.Column2,
            this.Column3});
            this.BinaryPriorityGrid.Location = new System.Drawing.Point(12, 91);
            this.BinaryPriorityGrid.Name = "BinaryPriorityGrid";
            this.BinaryPriorityGrid.RowHeadersVisible = false;
            this.BinaryPriorityGrid.Size = new System.Drawing.Size(219, 358);
            this.BinaryPriorityGrid.TabIndex = 42;
            this.BinaryPriorityGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryPriorityGrid_CellValueChanged);
            this.BinaryPriorityGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.BinaryPriorityGrid_CellBeginEdit);
            // 
            // Column4
            // 
            this.Column4.HeaderText = "";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 21;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Priority";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Null";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column2.Width = 50;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Active";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column3.Width = 65;
            // 
            // AnalogPriorityGrid
            // 
            this.AnalogPriorityGrid.AllowUserToAddRows = false;
            this.AnalogPriorityGrid.AllowUserToDeleteRows = false;
            this.AnalogPriorityGrid.AllowUserToResizeColumns = false;
            this.AnalogPriorityGrid.AllowUserToResizeRows = false;
            this.AnalogPriorityGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AnalogPriorityGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewCheckBoxColumn2});
            this.AnalogPriorityGrid.Location = new System.Drawing.Point(288, 91);
            this.AnalogPriorityGrid.Name = "AnalogPriorityGrid";
            this.AnalogPriorityGrid.RowHeadersVisible = false;
            this.AnalogPriorityGrid.Size = new System.Drawing.Size(219, 358);
            this.AnalogPriorityGrid.TabIndex = 43;
            this.AnalogPriorityGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogPriorityGrid_CellValueChanged);
            this.AnalogPriorityGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.AnalogPriorityGrid_CellBeginEdit);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 21;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Priority";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Null";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "Value";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn2.Width = 65;
            // 
            // ObjectLabel
            // 
            this.ObjectLabel.AutoSize = true;
            this.ObjectLabel.Location = new System.Drawing.Point(56, 9);
            this.ObjectLabel.Name = "ObjectLabel";
            this.ObjectLabel.Size = new System.Drawing.Size(25, 13);
            this.ObjectLabel.TabIndex = 44;
            this.ObjectLabel.Text = "???";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 45;
            this.label1.Text = "Object:";
            // 
            // WriteAllBtn
            // 
            this.WriteAllBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.WriteAllBtn.Location = new System.Drawing.Point(124, 57);
            this.WriteAllBtn.Name = "WriteAllBtn";
            this.WriteAllBtn.Size = new System.Drawing.Size(75, 23);
            this.WriteAllBtn.TabIndex = 46;
            this.WriteAllBtn.Text = "Write All";
            this.WriteAllBtn.UseVisualStyleBackColor = true;
            this.WriteAllBtn.Click += new System.EventHandler(this.WriteAllBtn_Click);
            // 
            // dlgProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 489);
            this.Controls.Add(this.WriteAllBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ObjectLabel);
            this.Controls.Add(this.AnalogPriorityGrid);
            this.Controls.Add(this.BinaryPriorityGrid);
            this.Controls.Add(this.ChangeLabel);
            this.Controls.Add(this.NVObjectTypeCombo);
            this.Controls.Add(this.NVObjectInstanceText);
            this.Controls.Add(this.NVDeviceIDText);
            this.Controls.Add(this.AITypeCombo);
            this.Controls.Add(this.UnitsCombo);
            this.Controls.Add(this.ValueText);
            this.Controls.Add(this.PowerOnCombo);
            this.Controls.Add(this.PriorityLabel);
            this.Controls.Add(this.PriorityUpDn);
            this.Controls.Add(this.NullCheck);
            this.Controls.Add(this.ActiveCheck);
            this.Controls.Add(this.ObjectNameText);
            this.Controls.Add(this.WriteBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dlgProperty";
            ((System.ComponentModel.ISupportInitialize)(this.PriorityUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryPriorityGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogPriorityGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label ObjectLabel;
        public System.Windows.Forms.Button WriteBtn;
        public System.Windows.Forms.TextBox ObjectNameText;
        public System.Windows.Forms.Label PriorityLabel;
        public System.Windows.Forms.NumericUpDown PriorityUpDn;
        public System.Windows.Forms.CheckBox NullCheck;
        public System.Windows.Forms.CheckBox ActiveCheck;
        public System.Windows.Forms.ComboBox PowerOnCombo;
        public System.Windows.Forms.TextBox ValueText;
        public System.Windows.Forms.ComboBox UnitsCombo;
        public System.Windows.Forms.ComboBox AITypeCombo;
        public System.Windows.Forms.TextBox NVDeviceIDText;
        public System.Windows.Forms.TextBox NVObjectInstanceText;
        public System.Windows.Forms.ComboBox NVObjectTypeCombo;
        public System.Windows.Forms.DataGridView BinaryPriorityGrid;
        public System.Windows.Forms.DataGridView AnalogPriorityGrid;
        private System.Windows.Forms.Label ChangeLabel;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewCheckBoxColumn2;
        public System.Windows.Forms.Button WriteAllBtn;
    }
}
