namespace ConfigSOLMEVIA
{
	partial class dlgObjectQuantity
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

		private void InitializeComponent()
		{
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.AIUpDown = new System.Windows.Forms.NumericUpDown();
			this.AOUpDown = new System.Windows.Forms.NumericUpDown();
			this.AVUpDown = new System.Windows.Forms.NumericUpDown();
			this.BIUpDown = new System.Windows.Forms.NumericUpDown();
			this.BOUpDown = new System.Windows.Forms.NumericUpDown();
			this.BVUpDown = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.AOSimpleWriteCheck = new System.Windows.Forms.CheckBox();
			this.AVSimpleWriteCheck = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.BOSimpleWriteCheck = new System.Windows.Forms.CheckBox();
			this.BVSimpleWriteCheck = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.AIFirstIndexText = new System.Windows.Forms.TextBox();
			this.AOFirstIndexText = new System.Windows.Forms.TextBox();
			this.AVFirstIndexText = new System.Windows.Forms.TextBox();
			this.BIFirstIndexText = new System.Windows.Forms.TextBox();
			this.BOFirstIndexText = new System.Windows.Forms.TextBox();
			this.BVFirstIndexText = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.AIUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AOUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AVUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BIUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BOUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BVUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// OkBtn
			// 
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Location = new System.Drawing.Point(82, 218);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 26;
			this.OkBtn.Text = "Ok";
			this.OkBtn.UseVisualStyleBackColor = true;
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(180, 218);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 27;
			this.CancelBtn.Text = "Cancel";
			this.CancelBtn.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Analog Inputs";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 69);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Analog Outputs";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 94);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "Analog Values";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(17, 172);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(71, 13);
			this.label4.TabIndex = 22;
			this.label4.Text = "Binary Values";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(17, 146);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 13);
			this.label5.TabIndex = 18;
			this.label5.Text = "Binary Outputs";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(17, 120);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(68, 13);
			this.label6.TabIndex = 15;
			this.label6.Text = "Binary Inputs";
			// 
			// AIUpDown
			// 
			this.AIUpDown.Location = new System.Drawing.Point(202, 40);
			this.AIUpDown.Name = "AIUpDown";
			this.AIUpDown.Size = new System.Drawing.Size(61, 20);
			this.AIUpDown.TabIndex = 6;
			this.AIUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// AOUpDown
			// 
			this.AOUpDown.Location = new System.Drawing.Point(202, 67);
			this.AOUpDown.Name = "AOUpDown";
			this.AOUpDown.Size = new System.Drawing.Size(61, 20);
			this.AOUpDown.TabIndex = 9;
			this.AOUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// AVUpDown
			// 
			this.AVUpDown.Location = new System.Drawing.Point(202, 92);
			this.AVUpDown.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
			this.AVUpDown.Name = "AVUpDown";
			this.AVUpDown.Size = new System.Drawing.Size(61, 20);
			this.AVUpDown.TabIndex = 13;
			this.AVUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// BIUpDown
			// 
			this.BIUpDown.Location = new System.Drawing.Point(202, 118);
			this.BIUpDown.Name = "BIUpDown";
			this.BIUpDown.Size = new System.Drawing.Size(61, 20);
			this.BIUpDown.TabIndex = 17;
			this.BIUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// BOUpDown
			// 
			this.BOUpDown.Location = new System.Drawing.Point(202, 144);
			this.BOUpDown.Name = "BOUpDown";
			this.BOUpDown.Size = new System.Drawing.Size(61, 20);
			this.BOUpDown.TabIndex = 20;
			this.BOUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// BVUpDown
			// 
			this.BVUpDown.Location = new System.Drawing.Point(202, 170);
			this.BVUpDown.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
			this.BVUpDown.Name = "BVUpDown";
			this.BVUpDown.Size = new System.Drawing.Size(61, 20);
			this.BVUpDown.TabIndex = 24;
			this.BVUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(128, 18);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(55, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "First Index";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(212, 18);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(46, 13);
			this.label8.TabIndex = 1;
			this.label8.Text = "Quantity";
			// 
			// AOSimpleWriteCheck
			// 
			this.AOSimpleWriteCheck.AutoSize = true;
			this.AOSimpleWriteCheck.Location = new System.Drawing.Point(291, 69);
			this.AOSimpleWriteCheck.Name = "AOSimpleWriteCheck";
			this.AOSimpleWriteCheck.Size = new System.Drawing.Size(44, 17);
			this.AOSimpleWriteCheck.TabIndex = 10;
			this.AOSimpleWriteCheck.Text = "Yes";
			this.AOSimpleWriteCheck.UseVisualStyleBackColor = true;
			// 
			// AVSimpleWriteCheck
			// 
			this.AVSimpleWriteCheck.AutoSize = true;
			this.AVSimpleWriteCheck.Location = new System.Drawing.Point(291, 95);
			this.AVSimpleWriteCheck.Name = "AVSimpleWriteCheck";
			this.AVSimpleWriteCheck.Size = new System.Drawing.Size(44, 17);
			this.AVSimpleWriteCheck.TabIndex = 14;
			this.AVSimpleWriteCheck.Text = "Yes";
			this.AVSimpleWriteCheck.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(278, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(81, 13);
			this.label9.TabIndex = 2;
			this.label9.Text = "Use Simple Edit";
			// 
			// BOSimpleWriteCheck
			// 
			this.BOSimpleWriteCheck.AutoSize = true;
			this.BOSimpleWriteCheck.Location = new System.Drawing.Point(291, 147);
			this.BOSimpleWriteCheck.Name = "BOSimpleWriteCheck";
			this.BOSimpleWriteCheck.Size = new System.Drawing.Size(44, 17);
			this.BOSimpleWriteCheck.TabIndex = 21;
			this.BOSimpleWriteCheck.Text = "Yes";
			this.BOSimpleWriteCheck.UseVisualStyleBackColor = true;
			// 
			// BVSimpleWriteCheck
			// 
			this.BVSimpleWriteCheck.AutoSize = true;
			this.BVSimpleWriteCheck.Location = new System.Drawing.Point(291, 173);
			this.BVSimpleWriteCheck.Name = "BVSimpleWriteCheck";
			this.BVSimpleWriteCheck.Size = new System.Drawing.Size(44, 17);
			this.BVSimpleWriteCheck.TabIndex = 25;
			this.BVSimpleWriteCheck.Text = "Yes";
			this.BVSimpleWriteCheck.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(286, 21);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(50, 13);
			this.label10.TabIndex = 3;
			this.label10.Text = "For Write";
			// 
			// AIFirstIndexText
			// 
			this.AIFirstIndexText.Location = new System.Drawing.Point(111, 40);
			this.AIFirstIndexText.Name = "AIFirstIndexText";
			this.AIFirstIndexText.Size = new System.Drawing.Size(82, 20);
			this.AIFirstIndexText.TabIndex = 5;
			this.AIFirstIndexText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.AIFirstIndexText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FirstIndexText_KeyPress);
			// 
			// AOFirstIndexText
			// 
			this.AOFirstIndexText.Location = new System.Drawing.Point(111, 66);
			this.AOFirstIndexText.Name = "AOFirstIndexText";
			this.AOFirstIndexText.Size = new System.Drawing.Size(82, 20);
			this.AOFirstIndexText.TabIndex = 8;
			this.AOFirstIndexText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.AOFirstIndexText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FirstIndexText_KeyPress);
			// 
			// AVFirstIndexText
			// 
			this.AVFirstIndexText.Location = new System.Drawing.Point(111, 91);
			this.AVFirstIndexText.Name = "AVFirstIndexText";
			this.AVFirstIndexText.Size = new System.Drawing.Size(82, 20);
			this.AVFirstIndexText.TabIndex = 12;
			this.AVFirstIndexText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.AVFirstIndexText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FirstIndexText_KeyPress);
			// 
			// BIFirstIndexText
			// 
			this.BIFirstIndexText.Location = new System.Drawing.Point(111, 117);
			this.BIFirstIndexText.Name = "BIFirstIndexText";
			this.BIFirstIndexText.Size = new System.Drawing.Size(82, 20);
			this.BIFirstIndexText.TabIndex = 16;
			this.BIFirstIndexText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.BIFirstIndexText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FirstIndexText_KeyPress);
			// 
			// BOFirstIndexText
			// 
			this.BOFirstIndexText.Location = new System.Drawing.Point(111, 143);
			this.BOFirstIndexText.Name = "BOFirstIndexText";
			this.BOFirstIndexText.Size = new System.Drawing.Size(82, 20);
			this.BOFirstIndexText.TabIndex = 19;
			this.BOFirstIndexText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.BOFirstIndexText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FirstIndexText_KeyPress);
			// 
			// BVFirstIndexText
			// 
			this.BVFirstIndexText.Location = new System.Drawing.Point(111, 169);
			this.BVFirstIndexText.Name = "BVFirstIndexText";
			this.BVFirstIndexText.Size = new System.Drawing.Size(82, 20);
			this.BVFirstIndexText.TabIndex = 23;
			this.BVFirstIndexText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.BVFirstIndexText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FirstIndexText_KeyPress);
			// 
			// dlgObjectQuantity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(378, 258);
			this.Controls.Add(this.BVFirstIndexText);
			this.Controls.Add(this.BOFirstIndexText);
			this.Controls.Add(this.BIFirstIndexText);
			this.Controls.Add(this.AVFirstIndexText);
			this.Controls.Add(this.AOFirstIndexText);
			this.Controls.Add(this.AIFirstIndexText);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.BVSimpleWriteCheck);
			this.Controls.Add(this.BOSimpleWriteCheck);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.AVSimpleWriteCheck);
			this.Controls.Add(this.AOSimpleWriteCheck);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.BVUpDown);
			this.Controls.Add(this.BOUpDown);
			this.Controls.Add(this.BIUpDown);
			this.Controls.Add(this.AVUpDown);
			this.Controls.Add(this.AOUpDown);
			this.Controls.Add(this.AIUpDown);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.OkBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgObjectQuantity";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Object Properties";
			((System.ComponentModel.ISupportInitialize)(this.AIUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AOUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AVUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BIUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BOUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BVUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.NumericUpDown AIUpDown;
		public System.Windows.Forms.NumericUpDown AOUpDown;
		public System.Windows.Forms.NumericUpDown AVUpDown;
		public System.Windows.Forms.NumericUpDown BIUpDown;
		public System.Windows.Forms.NumericUpDown BOUpDown;
		public System.Windows.Forms.NumericUpDown BVUpDown;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.CheckBox AOSimpleWriteCheck;
		public System.Windows.Forms.CheckBox AVSimpleWriteCheck;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.CheckBox BOSimpleWriteCheck;
		public System.Windows.Forms.CheckBox BVSimpleWriteCheck;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox AIFirstIndexText;
		public System.Windows.Forms.TextBox AOFirstIndexText;
		public System.Windows.Forms.TextBox AVFirstIndexText;
		public System.Windows.Forms.TextBox BIFirstIndexText;
		public System.Windows.Forms.TextBox BOFirstIndexText;
		public System.Windows.Forms.TextBox BVFirstIndexText;
	}
}
