/*
 * Builds, in code, a window with a Program heading, a Read 0000 button beside five blank labels
 * spaced 20 pixels apart, and buttons for a hex editor, erasing the program, erasing object data
 * and rebooting. All of them are public fields. In this file only Erase Object Data gets a Click
 * handler, which calls Main.EraseObjects(false) and then sets Main's status text to Idle.
 */
using System;
using System.Windows.Forms;

namespace ConfigSOLMEVIA
{
    /// <summary>
    /// Child form for the device's stored program and object data. MainForm hides every control
    /// here except the reboot button, and sets the output limits before showing it.
    /// </summary>
    public class subProgram : Form
    {
        public Button Read0000Btn;
        /// <summary>
        /// Each label starts with no text and zero width; AutoSize widens it once text is set.
        /// </summary>
        public Label SEEPROM0000Label;
        public Label SEEPROM0010Label;
        public Label SEEPROM0020Label;
        public Label SEEPROM0030Label;
        public Label SEEPROM1000Label;
        public Button SEEPROMHexEditorBtn;
        public Button EraseProgramSEEPROMBtn;
        public Button EraseObjectDataSEEPROMBtn;
        public Button RebootDeviceBtn;
        private Label label1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owning form, set by its creator before any button is clicked.
        /// </summary>
        public MainForm Main = null;

        public int AnalogMax = 0;
        public int BinaryMax = 0;

        public subProgram()
        {
            InitializeComponent();
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.Read0000Btn = new System.Windows.Forms.Button();
            this.SEEPROM0000Label = new System.Windows.Forms.Label();
            this.SEEPROM0010Label = new System.Windows.Forms.Label();
            this.SEEPROM0020Label = new System.Windows.Forms.Label();
            this.SEEPROM0030Label = new System.Windows.Forms.Label();
            this.SEEPROM1000Label = new System.Windows.Forms.Label();
            this.SEEPROMHexEditorBtn = new System.Windows.Forms.Button();
            this.EraseProgramSEEPROMBtn = new System.Windows.Forms.Button();
            this.EraseObjectDataSEEPROMBtn = new System.Windows.Forms.Button();
            this.RebootDeviceBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Program";
            // 
            // Read0000Btn
            // 
            this.Read0000Btn.Location = new System.Drawing.Point(12, 36);
            this.Read0000Btn.Name = "Read0000Btn";
            this.Read0000Btn.Size = new System.Drawing.Size(160, 23);
            this.Read0000Btn.TabIndex = 1;
            this.Read0000Btn.Text = "Read 0000";
            this.Read0000Btn.UseVisualStyleBackColor = true;
            // 
            // SEEPROM0000Label
            // 
            this.SEEPROM0000Label.AutoSize = true;
            this.SEEPROM0000Label.Location = new System.Drawing.Point(190, 41);
            this.SEEPROM0000Label.Name = "SEEPROM0000Label";
            this.SEEPROM0000Label.Size = new System.Drawing.Size(0, 13);
            this.SEEPROM0000Label.TabIndex = 2;
            // 
            // SEEPROM0010Label
            // 
            this.SEEPROM0010Label.AutoSize = true;
            this.SEEPROM0010Label.Location = new System.Drawing.Point(190, 61);
            this.SEEPROM0010Label.Name = "SEEPROM0010Label";
            this.SEEPROM0010Label.Size = new System.Drawing.Size(0, 13);
            this.SEEPROM0010Label.TabIndex = 3;
            // 
            // SEEPROM0020Label
            // 
            this.SEEPROM0020Label.AutoSize = true;
            this.SEEPROM0020Label.Location = new System.Drawing.Point(190, 81);
            this.SEEPROM0020Label.Name = "SEEPROM0020Label";
            this.SEEPROM0020Label.Size = new System.Drawing.Size(0, 13);
            this.SEEPROM0020Label.TabIndex = 4;
            // 
            // SEEPROM0030Label
            // 
            this.SEEPROM0030Label.AutoSize = true;
            this.SEEPROM0030Label.Location = new System.Drawing.Point(190, 101);
            this.SEEPROM0030Label.Name = "SEEPROM0030Label";
            this.SEEPROM0030Label.Size = new System.Drawing.Size(0, 13);
            this.SEEPROM0030Label.TabIndex = 5;
            // 
            // SEEPROM1000Label
            // 
            this.SEEPROM1000Label.AutoSize = true;
            this.SEEPROM1000Label.Location = new System.Drawing.Point(190, 121);
            this.SEEPROM1000Label.Name = "SEEPROM1000Label";
            this.SEEPROM1000Label.Size = new System.Drawing.Size(0, 13);
            this.SEEPROM1000Label.TabIndex = 6;
            // 
            // SEEPROMHexEditorBtn
            // 
            this.SEEPROMHexEditorBtn.Location = new System.Drawing.Point(12, 146);
            this.SEEPROMHexEditorBtn.Name = "SEEPROMHexEditorBtn";
            this.SEEPROMHexEditorBtn.Size = new System.Drawing.Size(160, 23);
            this.SEEPROMHexEditorBtn.TabIndex = 7;
            this.SEEPROMHexEditorBtn.Text = "SEEPROM Hex Editor";
            this.SEEPROMHexEditorBtn.UseVisualStyleBackColor = true;
            // 
            // EraseProgramSEEPROMBtn
            // 
            this.EraseProgramSEEPROMBtn.Location = new System.Drawing.Point(12, 176);
            this.EraseProgramSEEPROMBtn.Name = "EraseProgramSEEPROMBtn";
            this.EraseProgramSEEPROMBtn.Size = new System.Drawing.Size(160, 23);
            this.EraseProgramSEEPROMBtn.TabIndex = 8;
            this.EraseProgramSEEPROMBtn.Text = "Erase Program";
            this.EraseProgramSEEPROMBtn.UseVisualStyleBackColor = true;
            // 
            // EraseObjectDataSEEPROMBtn
            // 
            this.EraseObjectDataSEEPROMBtn.Location = new System.Drawing.Point(12, 206);
            this.EraseObjectDataSEEPROMBtn.Name = "EraseObjectDataSEEPROMBtn";
            this.EraseObjectDataSEEPROMBtn.Size = new System.Drawing.Size(160, 23);
            this.EraseObjectDataSEEPROMBtn.TabIndex = 9;
            this.EraseObjectDataSEEPROMBtn.Text = "Erase Object Data";
            this.EraseObjectDataSEEPROMBtn.UseVisualStyleBackColor = true;
            this.EraseObjectDataSEEPROMBtn.Click += new System.EventHandler(this.EraseObjectDataSEEPROMBtn_Click);
            // 
            // RebootDeviceBtn
            // 
            this.RebootDeviceBtn.Location = new System.Drawing.Point(12, 236);
            this.RebootDeviceBtn.Name = "RebootDeviceBtn";
            this.RebootDeviceBtn.Size = new System.Drawing.Size(160, 23);
            this.RebootDeviceBtn.TabIndex = 10;
            this.RebootDeviceBtn.Text = "Reboot Device";
            this.RebootDeviceBtn.UseVisualStyleBackColor = true;
            // 
            // subProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Read0000Btn);
            this.Controls.Add(this.SEEPROM0000Label);
            this.Controls.Add(this.SEEPROM0010Label);
            this.Controls.Add(this.SEEPROM0020Label);
            this.Controls.Add(this.SEEPROM0030Label);
            this.Controls.Add(this.SEEPROM1000Label);
            this.Controls.Add(this.SEEPROMHexEditorBtn);
            this.Controls.Add(this.EraseProgramSEEPROMBtn);
            this.Controls.Add(this.EraseObjectDataSEEPROMBtn);
            this.Controls.Add(this.RebootDeviceBtn);
            this.Name = "subProgram";
            this.Text = "subProgram";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Resets the device's stored object data only; the device-level defaults are kept.
        /// </summary>
        private void EraseObjectDataSEEPROMBtn_Click(object sender, EventArgs e)
        {
            Main.EraseObjects(false);
            Main.StatusLabel.Text = "Idle";
        }
    }
}
