/*
 * A Windows Forms panel for one selected BACnet device: it edits the device ID, derives a serial
 * number from a unique ID, and reads or writes the MS/TP baud rate, MAC address and Max Master.
 * Each device read and write goes through the MainForm held in Main, using DeviceSelect,
 * ReadDeviceProperty, WriteDeviceProperty, BACStack and StatusLabel, so Main must be assigned
 * before any button is used. After a device operation that runs to completion, the handlers set
 * the status label back to "Idle". The serial number is computed locally and only placed in the
 * text box. Hidden model buttons open per-model forms whose grids Main fills before the form is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigSOLMEVIA
{
	/// <summary>
	/// Has no logic of its own beyond the handlers below; the public Main field starts as null and
	/// is dereferenced by the handlers without a check, so whoever creates this form must set it
	/// first.
	/// </summary>
	public class subDevice : System.Windows.Forms.Form
	{
		//-----------------------------------------
		// Class Variables
		//-----------------------------------------
		#region Variables

		// Forms Variables
		public Button GenerateSNBtn;
		public TextBox UniqueIDText;
		public Label UniqueIDLabel;
		public Button SerialNumberWriteBtn;
		public TextBox SerialNumberText;
		public Label SerialNumberCaption;
		public Label VersionLabel;
		private Label label15;
		public Label ModelLabel;
		public Label VendorLabel;
		private Label ModelLabelLabel;
		private Label VendorLabelLabel;
		private Button WriteDeviceIDBtn;
		public GroupBox MSTPParametersGroup;
		private Label NetworkPortLabel;
		public Button ReadMSTPParamatersBtn;
		public Button WriteMaxMasterBtn;
		public Button WriteMACAddressBtn;
		public Button WriteBaudRateBtn;
		private TextBox MaxMasterText;
		private TextBox MACAddressText;
		private Label label12;
		private Label label11;
		/// <summary>
		/// The item order ("???", then rates from 9600 to 115200) is what the index switches in the
		/// read and write handlers rely on; reordering the items would break both mappings.
		/// </summary>
		public ComboBox BaudRateCombo;
		private Label label9;
		public TextBox DeviceIDText;
		private Label label10;
		private Button Sub2408AD64Btn;
		private Button Sub1616Btn;
		private Button Sub1610AD64Btn;
		private Button Sub1608Btn;
		private Button Sub1610AD42Btn;
		private Button SubEM88Btn;
		private Button SubEM16Btn;
		public Label SerialNumberLabel;
		private Label label1;

		// Program Variables
		public ConfigSOLMEVIA.MainForm Main = null;

		#endregion


		//-----------------------------------------
		// Standard Functions
		//-----------------------------------------
		#region Standard

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is never assigned in the shown code, so this check normally skips and
			// only the base disposal runs.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GenerateSNBtn = new System.Windows.Forms.Button();
            this.UniqueIDText = new System.Windows.Forms.TextBox();
            this.UniqueIDLabel = new System.Windows.Forms.Label();
            this.SerialNumberWriteBtn = new System.Windows.Forms.Button();
            this.SerialNumberText = new System.Windows.Forms.TextBox();
            this.SerialNumberCaption = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ModelLabel = new System.Windows.Forms.Label();
            this.VendorLabel = new System.Windows.Forms.Label();
            this.ModelLabelLabel = new System.Windows.Forms.Label();
            this.VendorLabelLabel = new System.Windows.Forms.Label();
            this.WriteDeviceIDBtn = new System.Windows.Forms.Button();
            this.MSTPParametersGroup = new System.Windows.Forms.GroupBox();
            this.NetworkPortLabel = new System.Windows.Forms.Label();
            this.ReadMSTPParamatersBtn = new System.Windows.Forms.Button();
            this.WriteMaxMasterBtn = new System.Windows.Forms.Button();
            this.WriteMACAddressBtn = new System.Windows.Forms.Button();
            this.WriteBaudRateBtn = new System.Windows.Forms.Button();
            this.MaxMasterText = new System.Windows.Forms.TextBox();
            this.MACAddressText = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.BaudRateCombo = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.DeviceIDText = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Sub2408AD64Btn = new System.Windows.Forms.Button();
            this.Sub1616Btn = new System.Windows.Forms.Button();
            this.Sub1610AD64Btn = new System.Windows.Forms.Button();
            this.Sub1608Btn = new System.Windows.Forms.Button();
            this.Sub1610AD42Btn = new System.Windows.Forms.Button();
            this.SubEM88Btn = new System.Windows.Forms.Button();
            this.SubEM16Btn = new System.Windows.Forms.Button();
            this.SerialNumberLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.MSTPParametersGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // GenerateSNBtn
            // 
            this.GenerateSNBtn.Location = new System.Drawing.Point(339, 144);
            this.GenerateSNBtn.Name = "GenerateSNBtn";
            this.GenerateSNBtn.Size = new System.Drawing.Size(140, 21);
            this.GenerateSNBtn.TabIndex = 75;
            this.GenerateSNBtn.Text = "Generate Serial Number";
            this.GenerateSNBtn.UseVisualStyleBackColor = true;
            this.GenerateSNBtn.Click += new System.EventHandler(this.GenerateSNBtn_Click);
            // 
            // UniqueIDText
            // 
            this.UniqueIDText.Location = new System.Drawing.Point(104, 146);
            this.UniqueIDText.Name = "UniqueIDText";
            this.UniqueIDText.ReadOnly = true;
            this.UniqueIDText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.UniqueIDText.Size = new System.Drawing.Size(214, 21);
            this.UniqueIDText.TabIndex = 74;
            // 
            // UniqueIDLabel
            // 
            this.UniqueIDLabel.AutoSize = true;
            this.UniqueIDLabel.Location = new System.Drawing.Point(24, 149);
            this.UniqueIDLabel.Name = "UniqueIDLabel";
            this.UniqueIDLabel.Size = new System.Drawing.Size(59, 12);
            this.UniqueIDLabel.TabIndex = 90;
            this.UniqueIDLabel.Text = "Unique ID";
            // 
            // SerialNumberWriteBtn
            // 
            this.SerialNumberWriteBtn.Location = new System.Drawing.Point(232, 63);
            this.SerialNumberWriteBtn.Name = "SerialNumberWriteBtn";
            this.SerialNumberWriteBtn.Size = new System.Drawing.Size(56, 21);
            this.SerialNumberWriteBtn.TabIndex = 72;
            this.SerialNumberWriteBtn.Text = "Write";
            this.SerialNumberWriteBtn.UseVisualStyleBackColor = true;
            this.SerialNumberWriteBtn.Click += new System.EventHandler(this.SerialNumberWriteBtn_Click);
            // 
            // SerialNumberText
            // 
            this.SerialNumberText.Location = new System.Drawing.Point(104, 63);
            this.SerialNumberText.Name = "SerialNumberText";
            this.SerialNumberText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SerialNumberText.Size = new System.Drawing.Size(76, 21);
            this.SerialNumberText.TabIndex = 71;
            // 
            // SerialNumberCaption
            // 
            this.SerialNumberCaption.AutoSize = true;
            this.SerialNumberCaption.Location = new System.Drawing.Point(23, 66);
            this.SerialNumberCaption.Name = "SerialNumberCaption";
            this.SerialNumberCaption.Size = new System.Drawing.Size(53, 12);
            this.SerialNumberCaption.TabIndex = 83;
            this.SerialNumberCaption.Text = "Serial #";
            // 
            // VersionLabel
            // 
            this.VersionLabel.AutoSize = true;
            this.VersionLabel.Location = new System.Drawing.Point(101, 120);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(23, 12);
            this.VersionLabel.TabIndex = 82;
            this.VersionLabel.Text = "???";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 120);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 12);
            this.label15.TabIndex = 81;
            this.label15.Text = "Version";
            // 
            // ModelLabel
            // 
            this.ModelLabel.AutoSize = true;
            this.ModelLabel.Location = new System.Drawing.Point(101, 105);
            this.ModelLabel.Name = "ModelLabel";
            this.ModelLabel.Size = new System.Drawing.Size(23, 12);
            this.ModelLabel.TabIndex = 80;
            this.ModelLabel.Text = "???";
            // 
            // VendorLabel
            // 
            this.VendorLabel.AutoSize = true;
            this.VendorLabel.Location = new System.Drawing.Point(101, 90);
            this.VendorLabel.Name = "VendorLabel";
            this.VendorLabel.Size = new System.Drawing.Size(23, 12);
            this.VendorLabel.TabIndex = 79;
            this.VendorLabel.Text = "???";
            // 
            // ModelLabelLabel
            // 
            this.ModelLabelLabel.AutoSize = true;
            this.ModelLabelLabel.Location = new System.Drawing.Point(23, 105);
            this.ModelLabelLabel.Name = "ModelLabelLabel";
            this.ModelLabelLabel.Size = new System.Drawing.Size(35, 12);
            this.ModelLabelLabel.TabIndex = 78;
            this.ModelLabelLabel.Text = "Model";
            // 
            // VendorLabelLabel
            // 
            this.VendorLabelLabel.AutoSize = true;
            this.VendorLabelLabel.Location = new System.Drawing.Point(23, 90);
            this.VendorLabelLabel.Name = "VendorLabelLabel";
            this.VendorLabelLabel.Size = new System.Drawing.Size(41, 12);
            this.VendorLabelLabel.TabIndex = 77;
            this.VendorLabelLabel.Text = "Vendor";
            // 
            // WriteDeviceIDBtn
            // 
            this.WriteDeviceIDBtn.Location = new System.Drawing.Point(232, 36);
            this.WriteDeviceIDBtn.Name = "WriteDeviceIDBtn";
            this.WriteDeviceIDBtn.Size = new System.Drawing.Size(56, 21);
            this.WriteDeviceIDBtn.TabIndex = 70;
            this.WriteDeviceIDBtn.Text = "Write";
            this.WriteDeviceIDBtn.UseVisualStyleBackColor = true;
            this.WriteDeviceIDBtn.Click += new System.EventHandler(this.WriteDeviceIDBtn_Click);
            // 
            // MSTPParametersGroup
            // 
            this.MSTPParametersGroup.Controls.Add(this.NetworkPortLabel);
            this.MSTPParametersGroup.Controls.Add(this.ReadMSTPParamatersBtn);
            this.MSTPParametersGroup.Controls.Add(this.WriteMaxMasterBtn);
            this.MSTPParametersGroup.Controls.Add(this.WriteMACAddressBtn);
            this.MSTPParametersGroup.Controls.Add(this.WriteBaudRateBtn);
            this.MSTPParametersGroup.Controls.Add(this.MaxMasterText);
            this.MSTPParametersGroup.Controls.Add(this.MACAddressText);
            this.MSTPParametersGroup.Controls.Add(this.label12);
            this.MSTPParametersGroup.Controls.Add(this.label11);
            this.MSTPParametersGroup.Controls.Add(this.BaudRateCombo);
            this.MSTPParametersGroup.Controls.Add(this.label9);
            this.MSTPParametersGroup.Location = new System.Drawing.Point(27, 185);
            this.MSTPParametersGroup.Name = "MSTPParametersGroup";
            this.MSTPParametersGroup.Size = new System.Drawing.Size(307, 139);
            this.MSTPParametersGroup.TabIndex = 73;
            this.MSTPParametersGroup.TabStop = false;
            this.MSTPParametersGroup.Text = "Device MS/TP Parameters";
            // 
            // NetworkPortLabel
            // 
            this.NetworkPortLabel.AutoSize = true;
            this.NetworkPortLabel.Location = new System.Drawing.Point(172, 19);
            this.NetworkPortLabel.Name = "NetworkPortLabel";
            this.NetworkPortLabel.Size = new System.Drawing.Size(23, 12);
            this.NetworkPortLabel.TabIndex = 19;
            this.NetworkPortLabel.Text = "---";
            // 
            // ReadMSTPParamatersBtn
            // 
            this.ReadMSTPParamatersBtn.Enabled = false;
            this.ReadMSTPParamatersBtn.Location = new System.Drawing.Point(16, 19);
            this.ReadMSTPParamatersBtn.Name = "ReadMSTPParamatersBtn";
            this.ReadMSTPParamatersBtn.Size = new System.Drawing.Size(139, 21);
            this.ReadMSTPParamatersBtn.TabIndex = 10;
            this.ReadMSTPParamatersBtn.Text = "Read MS/TP Parameters";
            this.ReadMSTPParamatersBtn.UseVisualStyleBackColor = true;
            this.ReadMSTPParamatersBtn.Click += new System.EventHandler(this.ReadMSTPParamatersBtn_Click);
            // 
            // WriteMaxMasterBtn
            // 
            this.WriteMaxMasterBtn.Enabled = false;
            this.WriteMaxMasterBtn.Location = new System.Drawing.Point(216, 103);
            this.WriteMaxMasterBtn.Name = "WriteMaxMasterBtn";
            this.WriteMaxMasterBtn.Size = new System.Drawing.Size(56, 21);
            this.WriteMaxMasterBtn.TabIndex = 16;
            this.WriteMaxMasterBtn.Text = "Write";
            this.WriteMaxMasterBtn.UseVisualStyleBackColor = true;
            this.WriteMaxMasterBtn.Click += new System.EventHandler(this.WriteMaxMasterBtn_Click);
            // 
            // WriteMACAddressBtn
            // 
            this.WriteMACAddressBtn.Enabled = false;
            this.WriteMACAddressBtn.Location = new System.Drawing.Point(216, 78);
            this.WriteMACAddressBtn.Name = "WriteMACAddressBtn";
            this.WriteMACAddressBtn.Size = new System.Drawing.Size(56, 21);
            this.WriteMACAddressBtn.TabIndex = 14;
            this.WriteMACAddressBtn.Text = "Write";
            this.WriteMACAddressBtn.UseVisualStyleBackColor = true;
            this.WriteMACAddressBtn.Click += new System.EventHandler(this.WriteMACAddressBtn_Click);
            // 
            // WriteBaudRateBtn
            // 
            this.WriteBaudRateBtn.Enabled = false;
            this.WriteBaudRateBtn.Location = new System.Drawing.Point(216, 53);
            this.WriteBaudRateBtn.Name = "WriteBaudRateBtn";
            this.WriteBaudRateBtn.Size = new System.Drawing.Size(56, 21);
            this.WriteBaudRateBtn.TabIndex = 12;
            this.WriteBaudRateBtn.Text = "Write";
            this.WriteBaudRateBtn.UseVisualStyleBackColor = true;
            this.WriteBaudRateBtn.Click += new System.EventHandler(this.WriteBaudRateBtn_Click);
            // 
            // MaxMasterText
            // 
            this.MaxMasterText.Location = new System.Drawing.Point(99, 106);
            this.MaxMasterText.Name = "MaxMasterText";
            this.MaxMasterText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MaxMasterText.Size = new System.Drawing.Size(58, 21);
            this.MaxMasterText.TabIndex = 15;
            this.MaxMasterText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MACAddressText
            // 
            this.MACAddressText.Location = new System.Drawing.Point(99, 81);
            this.MACAddressText.Name = "MACAddressText";
            this.MACAddressText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MACAddressText.Size = new System.Drawing.Size(58, 21);
            this.MACAddressText.TabIndex = 13;
            this.MACAddressText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(18, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 17;
            this.label12.Text = "Max Master";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 12);
            this.label11.TabIndex = 16;
            this.label11.Text = "MAC Address";
            // 
            // BaudRateCombo
            // 
            this.BaudRateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaudRateCombo.FormattingEnabled = true;
            this.BaudRateCombo.Items.AddRange(new object[] {
            "???",
            "9600",
            "19200",
            "38400",
            "57600",
            "76800",
            "115200"});
            this.BaudRateCombo.Location = new System.Drawing.Point(99, 55);
            this.BaudRateCombo.Name = "BaudRateCombo";
            this.BaudRateCombo.Size = new System.Drawing.Size(75, 20);
            this.BaudRateCombo.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "Baud Rate";
            // 
            // DeviceIDText
            // 
            this.DeviceIDText.Location = new System.Drawing.Point(104, 36);
            this.DeviceIDText.Name = "DeviceIDText";
            this.DeviceIDText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DeviceIDText.Size = new System.Drawing.Size(58, 21);
            this.DeviceIDText.TabIndex = 69;
            this.DeviceIDText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 76;
            this.label10.Text = "Device ID";
            // 
            // Sub2408AD64Btn
            // 
            this.Sub2408AD64Btn.Location = new System.Drawing.Point(434, 246);
            this.Sub2408AD64Btn.Name = "Sub2408AD64Btn";
            this.Sub2408AD64Btn.Size = new System.Drawing.Size(75, 21);
            this.Sub2408AD64Btn.TabIndex = 97;
            this.Sub2408AD64Btn.Text = "2408 AD64";
            this.Sub2408AD64Btn.UseVisualStyleBackColor = true;
            this.Sub2408AD64Btn.Visible = false;
            this.Sub2408AD64Btn.Click += new System.EventHandler(this.Sub2408AD64Btn_Click);
            // 
            // Sub1616Btn
            // 
            this.Sub1616Btn.Location = new System.Drawing.Point(353, 273);
            this.Sub1616Btn.Name = "Sub1616Btn";
            this.Sub1616Btn.Size = new System.Drawing.Size(75, 21);
            this.Sub1616Btn.TabIndex = 96;
            this.Sub1616Btn.Text = "1616";
            this.Sub1616Btn.UseVisualStyleBackColor = true;
            this.Sub1616Btn.Visible = false;
            this.Sub1616Btn.Click += new System.EventHandler(this.Sub1616Btn_Click);
            // 
            // Sub1610AD64Btn
            // 
            this.Sub1610AD64Btn.Location = new System.Drawing.Point(353, 246);
            this.Sub1610AD64Btn.Name = "Sub1610AD64Btn";
            this.Sub1610AD64Btn.Size = new System.Drawing.Size(75, 21);
            this.Sub1610AD64Btn.TabIndex = 95;
            this.Sub1610AD64Btn.Text = "1610 AD64";
            this.Sub1610AD64Btn.UseVisualStyleBackColor = true;
            this.Sub1610AD64Btn.Visible = false;
            this.Sub1610AD64Btn.Click += new System.EventHandler(this.Sub1610AD64Btn_Click);
            // 
            // Sub1608Btn
            // 
            this.Sub1608Btn.Location = new System.Drawing.Point(353, 193);
            this.Sub1608Btn.Name = "Sub1608Btn";
            this.Sub1608Btn.Size = new System.Drawing.Size(75, 21);
            this.Sub1608Btn.TabIndex = 94;
            this.Sub1608Btn.Text = "1608";
            this.Sub1608Btn.UseVisualStyleBackColor = true;
            this.Sub1608Btn.Visible = false;
            this.Sub1608Btn.Click += new System.EventHandler(this.Sub1608Btn_Click);
            // 
            // Sub1610AD42Btn
            // 
            this.Sub1610AD42Btn.Location = new System.Drawing.Point(353, 220);
            this.Sub1610AD42Btn.Name = "Sub1610AD42Btn";
            this.Sub1610AD42Btn.Size = new System.Drawing.Size(75, 21);
            this.Sub1610AD42Btn.TabIndex = 93;
            this.Sub1610AD42Btn.Text = "1610 AD42";
            this.Sub1610AD42Btn.UseVisualStyleBackColor = true;
            this.Sub1610AD42Btn.Visible = false;
            this.Sub1610AD42Btn.Click += new System.EventHandler(this.Sub1610AD42Btn_Click);
            // 
            // SubEM88Btn
            // 
            this.SubEM88Btn.Location = new System.Drawing.Point(434, 220);
            this.SubEM88Btn.Name = "SubEM88Btn";
            this.SubEM88Btn.Size = new System.Drawing.Size(75, 21);
            this.SubEM88Btn.TabIndex = 92;
            this.SubEM88Btn.Text = "EM88";
            this.SubEM88Btn.UseVisualStyleBackColor = true;
            this.SubEM88Btn.Visible = false;
            this.SubEM88Btn.Click += new System.EventHandler(this.SubEM88Btn_Click);
            // 
            // SubEM16Btn
            // 
            this.SubEM16Btn.Location = new System.Drawing.Point(434, 193);
            this.SubEM16Btn.Name = "SubEM16Btn";
            this.SubEM16Btn.Size = new System.Drawing.Size(75, 21);
            this.SubEM16Btn.TabIndex = 91;
            this.SubEM16Btn.Text = "EM16";
            this.SubEM16Btn.UseVisualStyleBackColor = true;
            this.SubEM16Btn.Visible = false;
            this.SubEM16Btn.Click += new System.EventHandler(this.SubEM16Btn_Click);
            // 
            // SerialNumberLabel
            // 
            this.SerialNumberLabel.AutoSize = true;
            this.SerialNumberLabel.Location = new System.Drawing.Point(309, 42);
            this.SerialNumberLabel.Name = "SerialNumberLabel";
            this.SerialNumberLabel.Size = new System.Drawing.Size(23, 12);
            this.SerialNumberLabel.TabIndex = 84;
            this.SerialNumberLabel.Text = "???";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 16);
            this.label1.TabIndex = 98;
            this.label1.Text = "Device";
            // 
            // subDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 339);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Sub2408AD64Btn);
            this.Controls.Add(this.Sub1616Btn);
            this.Controls.Add(this.Sub1610AD64Btn);
            this.Controls.Add(this.Sub1608Btn);
            this.Controls.Add(this.Sub1610AD42Btn);
            this.Controls.Add(this.SubEM88Btn);
            this.Controls.Add(this.SubEM16Btn);
            this.Controls.Add(this.GenerateSNBtn);
            this.Controls.Add(this.UniqueIDText);
            this.Controls.Add(this.UniqueIDLabel);
            this.Controls.Add(this.SerialNumberLabel);
            this.Controls.Add(this.SerialNumberWriteBtn);
            this.Controls.Add(this.SerialNumberText);
            this.Controls.Add(this.SerialNumberCaption);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.ModelLabel);
            this.Controls.Add(this.VendorLabel);
            this.Controls.Add(this.ModelLabelLabel);
            this.Controls.Add(this.VendorLabelLabel);
            this.Controls.Add(this.WriteDeviceIDBtn);
            this.Controls.Add(this.MSTPParametersGroup);
            this.Controls.Add(this.DeviceIDText);
            this.Controls.Add(this.label10);
            this.Name = "subDevice";
            this.Text = "subDevice";
            this.Load += new System.EventHandler(this.subDevice_Load);
            this.MSTPParametersGroup.ResumeLayout(false);
            this.MSTPParametersGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion


		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		//-----------------------------------------
		// Class Functions
		//-----------------------------------------
		#region Class
		public subDevice()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion


		//-----------------------------------------
		// Device Functions
		//-----------------------------------------
		#region Event Functions

		/// <summary>
		///  Write the Device ID back
		/// </summary>
		/// <param name="sender">Object that sent the event</param>
		/// <param name="e">Event Information</param>
		private void WriteDeviceIDBtn_Click( Object sender, System.EventArgs e )
		{
			// A negative DeviceSelect means no device is chosen; the write is skipped, but the
			// status label is still reset.
			if ( Main.DeviceSelect >= 0 )
			{
				// Validate the number
				UInt32 TempDeviceID;
				// A parse failure and an entered 0 are treated the same, so "abc", "-5" and "0"
				// all show the error.
				if ( !UInt32.TryParse( DeviceIDText.Text, out TempDeviceID ) )
					TempDeviceID = 0;
				if ( TempDeviceID == 0 )
				{
					MessageBox.Show( "Device ID must a number > 0", "Error" );
					return;
				}

				// Make sure they want to do this
				if ( MessageBox.Show( "Operation will re-create Device List - continue?", "Warning", MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
				{
					return;
				}

				// Write the Device ID
				if ( Main.WriteDeviceProperty( "Device ID", (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_IDENTIFIER, BACnet.BACnetEnums.BACNET_APPLICATION_TAG_PROPERTY.VALUE_OBJECT_ID, -1, "8:" + DeviceIDText.Text ) )
				{
					// The device's identity changes, so the device list is rebuilt only after a
					// successful write.
					Main.CreateDeviceList();
				}
			}
			Main.StatusLabel.Text = "Idle";
		}
		private void SerialNumberWriteBtn_Click( Object sender, System.EventArgs e )
		{
		}

		private void GenerateSNBtn_Click( Object sender, System.EventArgs e )
		{

			// Get the unique ID
			string UID = UniqueIDText.Text;
			// 32 hex characters are needed to make the 16 bytes below; this length test is the
			// only check before parsing.
			if ( UID.Length != 32 )
			{
				MessageBox.Show( "Unique ID invalid", "Error" );
				return;
			}

			// Setup the character translation table
			char[] TransTable = new char[32];
			// The loop yields 22 letters (A to Z without I, L, O and S) plus the digits 0 to 9,
			// each placed right after a chosen letter, which fills all 32 slots exactly. A skipped
			// letter is stepped over inside the body, so the following letter is stored in its
			// place.
			int TblPtr = 0;
			for ( char LoC = 'A'; LoC <= 'Z'; LoC++ )
			{
				if ( LoC == 'I' )
					LoC++;
				if ( LoC == 'L' )
					LoC++;
				if ( LoC == 'O' )
					LoC++;
				if ( LoC == 'S' )
					LoC++;
				TransTable[TblPtr++] = LoC;
				if ( LoC == 'B' )
					TransTable[TblPtr++] = '0';
				if ( LoC == 'D' )
					TransTable[TblPtr++] = '1';
				if ( LoC == 'F' )
					TransTable[TblPtr++] = '2';
				if ( LoC == 'H' )
					TransTable[TblPtr++] = '3';
				if ( LoC == 'J' )
					TransTable[TblPtr++] = '4';
				if ( LoC == 'M' )
					TransTable[TblPtr++] = '5';
				if ( LoC == 'P' )
					TransTable[TblPtr++] = '6';
				if ( LoC == 'R' )
					TransTable[TblPtr++] = '7';
				if ( LoC == 'U' )
					TransTable[TblPtr++] = '8';
				if ( LoC == 'W' )
					TransTable[TblPtr++] = '9';
			}

			// Convert the data into byte values
			byte[] ResultVals = new byte[16];
			// Each two-character pair is read as one base-16 byte, for example "3A" gives 58.
			for ( int LoC = 0; LoC < 16; LoC++ )
				ResultVals[LoC] = Convert.ToByte( UID.Substring( LoC * 2, 2 ), 16 );

			// Do the conversion
			byte b0 = (byte) ( ResultVals[0] ^ ResultVals[4] ^ ResultVals[8] ^ ResultVals[12] );
			byte b1 = (byte) ( ResultVals[1] ^ ResultVals[5] ^ ResultVals[9] ^ ResultVals[13] );
			byte b2 = (byte) ( ResultVals[2] ^ ResultVals[6] ^ ResultVals[10] ^ ResultVals[14] );
			byte b3 = (byte) ( ResultVals[3] ^ ResultVals[7] ^ ResultVals[11] ^ ResultVals[15] );
			byte s = (byte) ( b0 ^ b1 ^ b2 ^ b3 );

			string NewSerNum = "";
			// Each index is 5 bits: bit 4 comes from one bit of s (bit 7 for the first character,
			// down to bit 0 for the eighth), and the low 4 bits come from the nibbles of b0, b1,
			// b2 and b3 in order, high nibble first. Every index is therefore 0 to 31 and stays
			// inside TransTable. For example, s = 0x80 and b0 = 0x3A give index 0x10|3 = 19 for
			// the first character and 0|0xA = 10 for the second.
			NewSerNum = NewSerNum + TransTable[( ( s >> 3 ) & 0x10 ) | ( ( b0 >> 4 ) & 0xf )];
			NewSerNum = NewSerNum + TransTable[( ( s >> 2 ) & 0x10 ) | ( b0 & 0xf )];
			NewSerNum = NewSerNum + TransTable[( ( s >> 1 ) & 0x10 ) | ( ( b1 >> 4 ) & 0xf )];
			NewSerNum = NewSerNum + TransTable[( ( s >> 0 ) & 0x10 ) | ( b1 & 0xf )];
			NewSerNum = NewSerNum + TransTable[( ( s << 1 ) & 0x10 ) | ( ( b2 >> 4 ) & 0xf )];
			NewSerNum = NewSerNum + TransTable[( ( s << 2 ) & 0x10 ) | ( b2 & 0xf )];
			NewSerNum = NewSerNum + TransTable[( ( s << 3 ) & 0x10 ) | ( ( b3 >> 4 ) & 0xf )];
			NewSerNum = NewSerNum + TransTable[( ( s << 4 ) & 0x10 ) | ( b3 & 0xf )];

			// Confirm
			string Msg = "New Serial Number: " + NewSerNum + " ... Ok to to use?";
			// The serial number is only copied into the text box here; nothing is written to the
			// device.
			if ( MessageBox.Show( Msg, "Confirm", MessageBoxButtons.YesNo ) == DialogResult.Yes )
				SerialNumberText.Text = NewSerNum;
		}
		private void ReadMSTPParamatersBtn_Click( Object sender, System.EventArgs e )
		{

			// Read the Network Port Object (or it's predecessor) name
			string St;
			// Only device selections 3, 7 and 8 are asked for the network port object's name; any
			// other selection gets the "not supported" text.
			if ( ( Main.DeviceSelect == 3 ) || ( Main.DeviceSelect == 7 ) || ( Main.DeviceSelect == 8 ) )
			{
				// Both property lists are cleared first so that Properties[0] holds this read's
				// name and not one left over from an earlier request.
				Main.Properties.Clear();
				Main.Properties.Add( new BACnet.Property( BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME ) );
				BACnet.BACnetData.ReadProperties.Clear();
				St = "???";
				if ( Main.BACStack.SendReadProperty( BACnet.BACnetData.DeviceIndex,
					BACnet.BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_PORT,
					0, Main.Properties, -1, false ) )
				{
					// Combine the results
					St = Main.Properties[0].ToString();
				}
				NetworkPortLabel.Text = St;
			}
			else NetworkPortLabel.Text = "Network Port Object not supported";

			// Read the Baud Rate Property
			St = Main.ReadDeviceProperty( "Baud Rate", 9600, -1, false );
			int Temp;
			try
			{
				Temp = Convert.ToInt32( St );
			}
			catch
			{
				Temp = 0;
			}
			// A failed or unparsable read becomes 0, which falls to the default branch and selects
			// "???".
			switch ( Temp )
			{
				case 9600: BaudRateCombo.SelectedIndex = 1; break;
				case 19200: BaudRateCombo.SelectedIndex = 2; break;
				case 38400: BaudRateCombo.SelectedIndex = 3; break;
				case 57600: BaudRateCombo.SelectedIndex = 4; break;
				case 76800: BaudRateCombo.SelectedIndex = 5; break;
				case 115200: BaudRateCombo.SelectedIndex = 6; break;
				default: BaudRateCombo.SelectedIndex = 0; break;
			}

			// Read the MAC Address Property
			St = Main.ReadDeviceProperty( "MAC Address", 9700, -1, false );
			try
			{
				Temp = Convert.ToInt32( St );
			}
			catch
			{
				Temp = -1;
			}
			// Only 0 to 127 is shown; a failed read (-1) or an out-of-range value shows "???".
			if ( Temp >= 0 && Temp <= 127 ) MACAddressText.Text = Temp.ToString();
			else MACAddressText.Text = "???";

			// Read the Max Master Property
			St = Main.ReadDeviceProperty( "Max Master", 64, -1, false );
			try
			{
				Temp = Convert.ToInt32( St );
			}
			catch
			{
				Temp = -1;
			}
			if ( Temp >= 0 && Temp <= 127 ) MaxMasterText.Text = Temp.ToString();
			else MaxMasterText.Text = "???";
			Main.StatusLabel.Text = "Idle";
		}
		private void WriteBaudRateBtn_Click( Object sender, System.EventArgs e )
		{
			string TempStr;
			// Index 0 ("???") and -1 (nothing selected) return without writing and without
			// resetting the status label.
			switch ( BaudRateCombo.SelectedIndex )
			{
				case 1: TempStr = "9600"; break;
				case 2: TempStr = "19200"; break;
				case 3: TempStr = "38400"; break;
				case 4: TempStr = "57600"; break;
				case 5: TempStr = "76800"; break;
				case 6: TempStr = "115200"; break;
				default:
					return;
			}

			// Write the property
			if ( Main.WriteDeviceProperty( "Baud Rate", 9600, BACnet.BACnetEnums.BACNET_APPLICATION_TAG_PROPERTY.VALUE_UNSIGNED, -1, TempStr ) )
				MessageBox.Show( "Device must be reset for new Baud Rate to be used" );
			else
				BaudRateCombo.SelectedIndex = 0;
			Main.StatusLabel.Text = "Idle";
		}

		private void WriteMACAddressBtn_Click( Object sender, System.EventArgs e )
		{

			// Write the property
			// The text is sent unchecked; any range check is left to WriteDeviceProperty or the
			// device.
			if ( Main.WriteDeviceProperty( "MAC Address", 9700, BACnet.BACnetEnums.BACNET_APPLICATION_TAG_PROPERTY.VALUE_UNSIGNED, -1, MACAddressText.Text ) )
			{
				MessageBox.Show( "Device must be reset for new MAC Address to be used" );
			}
			// The status resets whether or not the write succeeded.
			Main.StatusLabel.Text = "Idle";
		}

		private void WriteMaxMasterBtn_Click( Object sender, System.EventArgs e )
		{

			// Write the property
			if ( Main.WriteDeviceProperty( "Max Master", 64, BACnet.BACnetEnums.BACNET_APPLICATION_TAG_PROPERTY.VALUE_UNSIGNED, -1, MaxMasterText.Text ) )
			{

				// Read it back to confirm; a failed or non-numeric read shows as "???"
				int Temp;
				try
				{
					Temp = Convert.ToInt32( Main.ReadDeviceProperty( "Max Master", 64, -1, false ) );
				}
				catch
				{
					Temp = -1;
				}
				if ( Temp >= 0 && Temp <= 127 )
					MaxMasterText.Text = Temp.ToString();
				else MaxMasterText.Text = "???";
			}
			Main.StatusLabel.Text = "Idle";
		}

		private void Sub1608Btn_Click( Object sender, System.EventArgs e )
		{
			// A new form is created on every click, and Main is set on it before its grids are
			// filled and the form is shown.
			BinaryObjectForm Sub1608 = new BinaryObjectForm();
			Sub1608.Main = Main;
			// Each grid gets rows named from the prefix, with the count taken from MainForm's
			// static counts.
			Main.AddRows( Sub1608.BinaryInput1608Grid, "Binary Input ", MainForm.BinaryInputCount, 2, true );
			Main.AddRows( Sub1608.BinaryOutput1608Grid, "Binary Output ", MainForm.BinaryOutputCount, 4, true );
			Main.AddRows( Sub1608.BinaryValueGrid, "Binary Value ", MainForm.BinaryValueCount, 2, true );
			Sub1608.Show();
		}
		private void SubEM16Btn_Click( Object sender, System.EventArgs e )
		{
		}
		private void Sub1610AD42Btn_Click( Object sender, System.EventArgs e )
		{
			SolmeviaConfigForm Sub1610 = new SolmeviaConfigForm();
			Sub1610.Main = Main;
			// The same form serves both the AD42 and AD64 buttons, so any change here affects
			// both.
			Main.AddRows( Sub1610.AnalogInputGrid, "Analog Input ", MainForm.AnalogInputCount, 9, true );
			Main.AddRows( Sub1610.AnalogOutputGrid, "Analog Output ", MainForm.AnalogOutputCount, 9, true );
			Main.AddRows( Sub1610.AnalogValueGrid, "Analog Value ", MainForm.AnalogValueCount, 4, true );
			Main.AddRows( Sub1610.BinaryInputGrid, "Binary Input ", MainForm.BinaryInputCount, 2, true );
			Main.AddRows( Sub1610.BinaryOutputGrid, "Binary Output ", MainForm.BinaryOutputCount, 4, true );
			Main.AddRows( Sub1610.BinaryValueGrid, "Binary Value ", MainForm.BinaryValueCount, 2, true );
			Main.AddRows( Sub1610.NetworkVarGrid, "Network Var ", MainForm.NetworkVariableCount, 5, true );
			Sub1610.Show();
		}
		private void SubEM88Btn_Click( Object sender, System.EventArgs e )
		{
			subEM88 SubEM88 = new subEM88();
			SubEM88.Main = Main;
			Main.AddRows( SubEM88.BinaryInputEM88Grid, "Binary Input ", MainForm.BinaryInputCount, 2, true );
			Main.AddRows( SubEM88.BinaryOutputEM88Grid, "Binary Output ", MainForm.BinaryOutputCount, 4, true );
			SubEM88.Show();
		}
		private void Sub1610AD64Btn_Click( Object sender, System.EventArgs e )
		{
			// Delegates to the AD42 handler, so this button opens an identical, identically filled
			// form.
			Sub1610AD42Btn_Click( sender, e );
		}
		private void Sub2408AD64Btn_Click( Object sender, System.EventArgs e )
		{
		}
		private void Sub1616Btn_Click( Object sender, System.EventArgs e )
		{
		}

		private void subDevice_Load( object sender, EventArgs e )
		{

		}
		#endregion
	}
}
