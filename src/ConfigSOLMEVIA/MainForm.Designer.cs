namespace ConfigSOLMEVIA
{
    partial class MainForm
    {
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
            this.UDPRadio = new System.Windows.Forms.RadioButton();
            this.MSTPRadio = new System.Windows.Forms.RadioButton();
            this.PCNetworkCombo = new System.Windows.Forms.ComboBox();
            this.PCIPNameLabel = new System.Windows.Forms.Label();
            this.PCIPAddressLabel = new System.Windows.Forms.Label();
            this.PCIPAddressText = new System.Windows.Forms.TextBox();
            this.MSTPConfigBtn = new System.Windows.Forms.Button();
            this.MSTPCaptureCheck = new System.Windows.Forms.CheckBox();
            this.DeviceIDRangeCheck = new System.Windows.Forms.CheckBox();
            this.DeviceIDBeginText = new System.Windows.Forms.TextBox();
            this.DeviceIDEndText = new System.Windows.Forms.TextBox();
            this.CreateDeviceListBtn = new System.Windows.Forms.Button();
            this.VerifyDeviceIDBtn = new System.Windows.Forms.Button();
            this.DeviceListLabel = new System.Windows.Forms.Label();
            this.DeviceList = new System.Windows.Forms.ListBox();
            this.ObjectListLabel = new System.Windows.Forms.Label();
            this.ObjectList = new System.Windows.Forms.ListBox();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusModelLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.BroadcastLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.RetryCountLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // UDPRadio
            // 
            this.UDPRadio.AutoSize = true;
            this.UDPRadio.Checked = true;
            this.UDPRadio.Location = new System.Drawing.Point(12, 12);
            this.UDPRadio.Name = "UDPRadio";
            this.UDPRadio.Size = new System.Drawing.Size(80, 17);
            this.UDPRadio.TabIndex = 0;
            this.UDPRadio.TabStop = true;
            this.UDPRadio.Text = "BACnet/IP";
            this.UDPRadio.UseVisualStyleBackColor = true;
            this.UDPRadio.CheckedChanged += new System.EventHandler(this.UDPRadio_CheckedChanged);
            // 
            // MSTPRadio
            // 
            this.MSTPRadio.AutoSize = true;
            this.MSTPRadio.Location = new System.Drawing.Point(12, 40);
            this.MSTPRadio.Name = "MSTPRadio";
            this.MSTPRadio.Size = new System.Drawing.Size(80, 17);
            this.MSTPRadio.TabIndex = 1;
            this.MSTPRadio.Text = "MS/TP";
            this.MSTPRadio.UseVisualStyleBackColor = true;
            this.MSTPRadio.CheckedChanged += new System.EventHandler(this.UDPRadio_CheckedChanged);
            // 
            // PCNetworkCombo
            // 
            this.PCNetworkCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PCNetworkCombo.FormattingEnabled = true;
            this.PCNetworkCombo.Location = new System.Drawing.Point(100, 10);
            this.PCNetworkCombo.Name = "PCNetworkCombo";
            this.PCNetworkCombo.Size = new System.Drawing.Size(260, 21);
            this.PCNetworkCombo.TabIndex = 2;
            this.PCNetworkCombo.SelectedIndexChanged += new System.EventHandler(this.PCNetworkCombo_SelectedIndexChanged);
            // 
            // PCIPNameLabel
            // 
            this.PCIPNameLabel.AutoSize = true;
            this.PCIPNameLabel.Location = new System.Drawing.Point(370, 14);
            this.PCIPNameLabel.Name = "PCIPNameLabel";
            this.PCIPNameLabel.Size = new System.Drawing.Size(0, 13);
            this.PCIPNameLabel.TabIndex = 3;
            // 
            // PCIPAddressLabel
            // 
            this.PCIPAddressLabel.AutoSize = true;
            this.PCIPAddressLabel.Location = new System.Drawing.Point(480, 14);
            this.PCIPAddressLabel.Name = "PCIPAddressLabel";
            this.PCIPAddressLabel.Size = new System.Drawing.Size(0, 13);
            this.PCIPAddressLabel.TabIndex = 4;
            // 
            // PCIPAddressText
            // 
            this.PCIPAddressText.Location = new System.Drawing.Point(600, 10);
            this.PCIPAddressText.Name = "PCIPAddressText";
            this.PCIPAddressText.Size = new System.Drawing.Size(100, 20);
            this.PCIPAddressText.TabIndex = 5;
            this.PCIPAddressText.Visible = false;
            // 
            // MSTPConfigBtn
            // 
            this.MSTPConfigBtn.Enabled = false;
            this.MSTPConfigBtn.Location = new System.Drawing.Point(100, 37);
            this.MSTPConfigBtn.Name = "MSTPConfigBtn";
            this.MSTPConfigBtn.Size = new System.Drawing.Size(110, 23);
            this.MSTPConfigBtn.TabIndex = 6;
            this.MSTPConfigBtn.Text = "MS/TP Config ...";
            this.MSTPConfigBtn.UseVisualStyleBackColor = true;
            this.MSTPConfigBtn.Click += new System.EventHandler(this.MSTPConfigBtn_Click);
            // 
            // MSTPCaptureCheck
            // 
            this.MSTPCaptureCheck.AutoSize = true;
            this.MSTPCaptureCheck.Enabled = false;
            this.MSTPCaptureCheck.Location = new System.Drawing.Point(220, 41);
            this.MSTPCaptureCheck.Name = "MSTPCaptureCheck";
            this.MSTPCaptureCheck.Size = new System.Drawing.Size(63, 17);
            this.MSTPCaptureCheck.TabIndex = 7;
            this.MSTPCaptureCheck.Text = "Capture";
            this.MSTPCaptureCheck.UseVisualStyleBackColor = true;
            // 
            // DeviceIDRangeCheck
            // 
            this.DeviceIDRangeCheck.AutoSize = true;
            this.DeviceIDRangeCheck.Location = new System.Drawing.Point(12, 72);
            this.DeviceIDRangeCheck.Name = "DeviceIDRangeCheck";
            this.DeviceIDRangeCheck.Size = new System.Drawing.Size(110, 17);
            this.DeviceIDRangeCheck.TabIndex = 8;
            this.DeviceIDRangeCheck.Text = "Device ID Range";
            this.DeviceIDRangeCheck.UseVisualStyleBackColor = true;
            this.DeviceIDRangeCheck.CheckedChanged += new System.EventHandler(this.DeviceIDRangeCheck_CheckedChanged);
            // 
            // DeviceIDBeginText
            // 
            this.DeviceIDBeginText.Location = new System.Drawing.Point(130, 70);
            this.DeviceIDBeginText.Name = "DeviceIDBeginText";
            this.DeviceIDBeginText.Size = new System.Drawing.Size(80, 20);
            this.DeviceIDBeginText.TabIndex = 9;
            // 
            // DeviceIDEndText
            // 
            this.DeviceIDEndText.Location = new System.Drawing.Point(220, 70);
            this.DeviceIDEndText.Name = "DeviceIDEndText";
            this.DeviceIDEndText.Size = new System.Drawing.Size(80, 20);
            this.DeviceIDEndText.TabIndex = 10;
            // 
            // CreateDeviceListBtn
            // 
            this.CreateDeviceListBtn.Location = new System.Drawing.Point(320, 68);
            this.CreateDeviceListBtn.Name = "CreateDeviceListBtn";
            this.CreateDeviceListBtn.Size = new System.Drawing.Size(120, 23);
            this.CreateDeviceListBtn.TabIndex = 11;
            this.CreateDeviceListBtn.Text = "Create Device List";
            this.CreateDeviceListBtn.UseVisualStyleBackColor = true;
            this.CreateDeviceListBtn.Click += new System.EventHandler(this.CreateDeviceListBtn_Click);
            // 
            // VerifyDeviceIDBtn
            // 
            this.VerifyDeviceIDBtn.Enabled = false;
            this.VerifyDeviceIDBtn.Location = new System.Drawing.Point(450, 68);
            this.VerifyDeviceIDBtn.Name = "VerifyDeviceIDBtn";
            this.VerifyDeviceIDBtn.Size = new System.Drawing.Size(120, 23);
            this.VerifyDeviceIDBtn.TabIndex = 12;
            this.VerifyDeviceIDBtn.Text = "Verify Device ID";
            this.VerifyDeviceIDBtn.UseVisualStyleBackColor = true;
            this.VerifyDeviceIDBtn.Click += new System.EventHandler(this.VerifyDeviceIDBtn_Click);
            // 
            // DeviceListLabel
            // 
            this.DeviceListLabel.AutoSize = true;
            this.DeviceListLabel.Location = new System.Drawing.Point(12, 104);
            this.DeviceListLabel.Name = "DeviceListLabel";
            this.DeviceListLabel.Size = new System.Drawing.Size(60, 13);
            this.DeviceListLabel.TabIndex = 13;
            this.DeviceListLabel.Text = "Device List";
            // 
            // DeviceList
            // 
            this.DeviceList.FormattingEnabled = true;
            this.DeviceList.Location = new System.Drawing.Point(12, 120);
            this.DeviceList.Name = "DeviceList";
            this.DeviceList.Size = new System.Drawing.Size(140, 199);
            this.DeviceList.TabIndex = 14;
            this.DeviceList.SelectedIndexChanged += new System.EventHandler(this.DeviceList_SelectedIndexChanged);
            // 
            // ObjectListLabel
            // 
            this.ObjectListLabel.AutoSize = true;
            this.ObjectListLabel.Location = new System.Drawing.Point(12, 330);
            this.ObjectListLabel.Name = "ObjectListLabel";
            this.ObjectListLabel.Size = new System.Drawing.Size(58, 13);
            this.ObjectListLabel.TabIndex = 15;
            this.ObjectListLabel.Text = "Object List";
            // 
            // ObjectList
            // 
            this.ObjectList.FormattingEnabled = true;
            this.ObjectList.Location = new System.Drawing.Point(12, 346);
            this.ObjectList.Name = "ObjectList";
            this.ObjectList.Size = new System.Drawing.Size(140, 199);
            this.ObjectList.TabIndex = 16;
            this.ObjectList.SelectedIndexChanged += new System.EventHandler(this.ObjectList_SelectedIndexChanged);
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.StatusModelLabel,
            this.BroadcastLabel,
            this.RetryCountLabel});
            this.StatusStrip.Location = new System.Drawing.Point(0, 639);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new System.Drawing.Size(1004, 22);
            this.StatusStrip.TabIndex = 17;
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(26, 17);
            this.StatusLabel.Text = "Idle";
            // 
            // StatusModelLabel
            // 
            this.StatusModelLabel.Name = "StatusModelLabel";
            this.StatusModelLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // BroadcastLabel
            // 
            this.BroadcastLabel.Name = "BroadcastLabel";
            this.BroadcastLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // RetryCountLabel
            // 
            this.RetryCountLabel.Name = "RetryCountLabel";
            this.RetryCountLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.UDPRadio);
            this.Controls.Add(this.MSTPRadio);
            this.Controls.Add(this.PCNetworkCombo);
            this.Controls.Add(this.PCIPNameLabel);
            this.Controls.Add(this.PCIPAddressLabel);
            this.Controls.Add(this.PCIPAddressText);
            this.Controls.Add(this.MSTPConfigBtn);
            this.Controls.Add(this.MSTPCaptureCheck);
            this.Controls.Add(this.DeviceIDRangeCheck);
            this.Controls.Add(this.DeviceIDBeginText);
            this.Controls.Add(this.DeviceIDEndText);
            this.Controls.Add(this.CreateDeviceListBtn);
            this.Controls.Add(this.VerifyDeviceIDBtn);
            this.Controls.Add(this.DeviceListLabel);
            this.Controls.Add(this.DeviceList);
            this.Controls.Add(this.ObjectListLabel);
            this.Controls.Add(this.ObjectList);
            this.Controls.Add(this.StatusStrip);
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResizeBegin += new System.EventHandler(this.MainForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton UDPRadio;
        private System.Windows.Forms.RadioButton MSTPRadio;
        private System.Windows.Forms.ComboBox PCNetworkCombo;
        private System.Windows.Forms.Label PCIPNameLabel;
        private System.Windows.Forms.Label PCIPAddressLabel;
        private System.Windows.Forms.TextBox PCIPAddressText;
        private System.Windows.Forms.Button MSTPConfigBtn;
        private System.Windows.Forms.CheckBox MSTPCaptureCheck;
        private System.Windows.Forms.CheckBox DeviceIDRangeCheck;
        private System.Windows.Forms.TextBox DeviceIDBeginText;
        private System.Windows.Forms.TextBox DeviceIDEndText;
        private System.Windows.Forms.Button CreateDeviceListBtn;
        private System.Windows.Forms.Button VerifyDeviceIDBtn;
        private System.Windows.Forms.Label DeviceListLabel;
        private System.Windows.Forms.ListBox DeviceList;
        private System.Windows.Forms.Label ObjectListLabel;
        private System.Windows.Forms.ListBox ObjectList;
        private System.Windows.Forms.StatusStrip StatusStrip;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel StatusModelLabel;
        private System.Windows.Forms.ToolStripStatusLabel BroadcastLabel;
        private System.Windows.Forms.ToolStripStatusLabel RetryCountLabel;
    }
}
