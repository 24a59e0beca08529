namespace ConfigSOLMEVIA
{
	partial class dlgMSTPConfig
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
			this.PortText = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.BaudText = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.MACAddressText = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.MaxMasterText = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.NetworkNumberText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(17, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Port";
			// 
			// PortText
			// 
			this.PortText.Location = new System.Drawing.Point(110, 20);
			this.PortText.Name = "PortText";
			this.PortText.Size = new System.Drawing.Size(140, 20);
			this.PortText.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Baud Rate";
			// 
			// BaudText
			// 
			this.BaudText.Location = new System.Drawing.Point(110, 48);
			this.BaudText.Name = "BaudText";
			this.BaudText.Size = new System.Drawing.Size(140, 20);
			this.BaudText.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 79);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "MAC Address";
			// 
			// MACAddressText
			// 
			this.MACAddressText.Location = new System.Drawing.Point(110, 76);
			this.MACAddressText.Name = "MACAddressText";
			this.MACAddressText.Size = new System.Drawing.Size(140, 20);
			this.MACAddressText.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(17, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Max Master";
			// 
			// MaxMasterText
			// 
			this.MaxMasterText.Location = new System.Drawing.Point(110, 104);
			this.MaxMasterText.Name = "MaxMasterText";
			this.MaxMasterText.Size = new System.Drawing.Size(140, 20);
			this.MaxMasterText.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(17, 135);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Network Number";
			// 
			// NetworkNumberText
			// 
			this.NetworkNumberText.Location = new System.Drawing.Point(110, 132);
			this.NetworkNumberText.Name = "NetworkNumberText";
			this.NetworkNumberText.Size = new System.Drawing.Size(140, 20);
			this.NetworkNumberText.TabIndex = 9;
			// 
			// OkBtn
			// 
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkBtn.Location = new System.Drawing.Point(52, 166);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(75, 23);
			this.OkBtn.TabIndex = 10;
			this.OkBtn.Text = "Ok";
			this.OkBtn.UseVisualStyleBackColor = true;
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(150, 166);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 11;
			this.CancelBtn.Text = "Cancel";
			this.CancelBtn.UseVisualStyleBackColor = true;
			// 
			// dlgMSTPConfig
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(276, 206);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.PortText);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.BaudText);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.MACAddressText);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.MaxMasterText);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.NetworkNumberText);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgMSTPConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MS/TP Configuration";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox PortText;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox BaudText;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox MACAddressText;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox MaxMasterText;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox NetworkNumberText;
	}
}
