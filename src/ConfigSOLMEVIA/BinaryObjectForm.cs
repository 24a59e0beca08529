/*
 * A Windows Forms dialog with three tabs for binary input, binary output and binary value objects.
 * Each tab's property combo index chooses a BACnet property ID and a column of that tab's grid.
 * Read handlers loop over either the selected index or every combo index and pass each mapped pair
 * to Main.ReadProperty. Write handlers build a space-separated value string from the priority,
 * null and active controls and pass it to Main.WriteProperty. The CheckedChanged handlers enable
 * each tab's Active box only while its "Set to Null" box is clear.
 */
using System;

namespace ConfigSOLMEVIA
{
    public class BinaryObjectForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Not assigned anywhere in this class, yet every Read and Write handler dereferences it,
        /// so whoever creates the form must set it before any of those buttons is clicked.
        /// </summary>
        public MainForm Main;
        public System.Windows.Forms.Panel InstancePanel;
        public System.Windows.Forms.CheckBox InstanceACheck;
        private System.Windows.Forms.TabPage tabPage1;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.NumericUpDown BinaryValuePriorityUpDn;
        public System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.CheckBox BinaryValueActiveCheck;
        /// <summary>
        /// The item order matters: index 0 maps to the object name and index 1 to the present value
        /// in both the read and write handlers, and only index 1 can be written.
        /// </summary>
        public System.Windows.Forms.ComboBox BVPropertyCombo;
        public System.Windows.Forms.CheckBox BinaryValueNullCheck;
        public System.Windows.Forms.DataGridView BinaryValueGrid;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        public System.Windows.Forms.CheckBox BinaryValueAllCheck;
        public System.Windows.Forms.Button BinaryValueReadBtn;
        public System.Windows.Forms.Button BinaryValueWriteBtn;
        public System.Windows.Forms.TabControl SOLMEVIA1608TabControl;
        public System.Windows.Forms.TabPage tabPage19;
        public System.Windows.Forms.CheckBox BinaryInputAll1608Check;
        public System.Windows.Forms.Label label74;
        public System.Windows.Forms.ComboBox BIProperty1608Combo;
        public System.Windows.Forms.Button BinaryInputRead1608Btn;
        public System.Windows.Forms.Button BinaryInputWrite1608Btn;
        public System.Windows.Forms.DataGridView BinaryInput1608Grid;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn80;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn81;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn82;
        public System.Windows.Forms.TabPage tabPage20;
        public System.Windows.Forms.Label PriorityBO1608Label;
        public System.Windows.Forms.CheckBox InitializeBO1608Check;
        public System.Windows.Forms.ComboBox PowerOnBO1608Combo;
        public System.Windows.Forms.CheckBox BinaryOutputAll1608Check;
        public System.Windows.Forms.Button BinaryOutputRead1608Btn;
        public System.Windows.Forms.Button BinaryOutputWrite1608Btn;
        public System.Windows.Forms.CheckBox BinaryOutputActive1608Check;
        public System.Windows.Forms.Label BO1608NewValueLabel;
        public System.Windows.Forms.NumericUpDown BinaryOutputPriority1608UpDn;
        public System.Windows.Forms.Label label77;
        /// <summary>
        /// Indexes 0 to 3 map to object name, present value, power-on value and initial value, and
        /// to grid columns 1 to 4 in the read and write handlers, so reordering the items changes
        /// what is read and written.
        /// </summary>
        public System.Windows.Forms.ComboBox BOProperty1608Combo;
        public System.Windows.Forms.CheckBox BinaryOutputNull1608Check;
        /// <summary>
        /// Its columns are Object, Name, P Value, PowerOn and Initialize; the Column numbers used
        /// in the handlers index into this order.
        /// </summary>
        public System.Windows.Forms.DataGridView BinaryOutput1608Grid;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn83;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn84;
        public System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn85;
        public System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        public System.Windows.Forms.DataGridViewTextBoxColumn Column14;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BinaryObjectForm()
        {
            // Builds every control and wires the event handlers; Main is still unset when the
            // constructor returns.
            InitializeComponent();
        }

        /// <summary>
        /// A null write never reads the Active box, so it is disabled whenever "Set to Null" is
        /// checked.
        /// </summary>
        public void SetBinaryValueActiveCheckEnable()
        {
            BinaryValueActiveCheck.Enabled = !BinaryValueNullCheck.Checked;
        }


        public void SetBinaryActive1608CheckEnable()
        {
            // Same rule as the binary value tab, applied to the binary output controls.
            BinaryOutputActive1608Check.Enabled = !BinaryOutputNull1608Check.Checked;
        }

        /// <summary>
        /// With "Read All" checked, the combo's two items give i = 0..1 and two reads. Otherwise
        /// one index is read; with nothing selected, SelectedIndex is -1, the loop runs once, hits
        /// default and reads nothing.
        /// </summary>
        private void BinaryInputRead1608Btn_Click(object sender, EventArgs e)
        {
            int PropertyID;
            int Column;
            int i_Start;
            int i_End;

            // read all?
            if (BinaryInputAll1608Check.Checked)
            {
                i_Start = 0;
                i_End = BIProperty1608Combo.Items.Count - 1;
            }
            else
            {
                i_Start = BIProperty1608Combo.SelectedIndex;
                i_End = i_Start;
            }

            for (int i = i_Start; i <= i_End; i++)
            {
                // Maps the combo index to a property ID and to the grid column that holds its
                // value (1 = Name, 2 = P Value).
                switch (i)
                {
                    // Object Name
                    case 0:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME;
                            Column = 1;
                            break;
                        }

                    // Present Value
                    case 1:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE;
                            Column = 2;
                            break;
                        }

                    default:
                            // Skips indexes with no mapping; without this, the call below would
                            // run with PropertyID and Column unassigned, which the compiler
                            // rejects.
                            continue;
                }
                // One read per mapped index, against the binary input object type and this tab's
                // grid.
                Main.ReadProperty(BACnet.BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT, PropertyID, BinaryInput1608Grid, Column);
            }
        }

        /// <summary>
        /// Has no body; the designer creates its button disabled.
        /// </summary>
        private void BinaryInputWrite1608Btn_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each selection change first hides or disables every per-property editor, then shows only
        /// those for the chosen property, so no editor from an earlier choice stays visible.
        /// </summary>
        private void BOProperty1608Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (Object Name) and -1 (nothing chosen) leave Write disabled; indexes 1 to 3
            // enable it.
            BinaryOutputWrite1608Btn.Enabled = BOProperty1608Combo.SelectedIndex >= 1;
            BO1608NewValueLabel.Visible = false;
            BinaryOutputActive1608Check.Visible = false;
            BinaryOutputNull1608Check.Visible = false;
            PowerOnBO1608Combo.Visible = false;
            InitializeBO1608Check.Visible = false;
            // Priority is disabled here and re-enabled only for Present Value, because the other
            // write paths send a fixed priority token of 0.
            BinaryOutputPriority1608UpDn.Enabled = false;
            PriorityBO1608Label.Enabled = false;
            if (BOProperty1608Combo.SelectedIndex > 0)
            {
                BO1608NewValueLabel.Visible = true;
                // Case 1 shows the Active and Null boxes, case 2 the power-on combo, and case 3
                // the initialize box; each also sets the caption of the shared label.
                switch (BOProperty1608Combo.SelectedIndex)
                {
                    // Present Value
                    case 1:
                        {
                            BinaryOutputActive1608Check.Visible = true;
                            BinaryOutputNull1608Check.Visible = true;
                            BinaryOutputPriority1608UpDn.Enabled = true;
                            PriorityBO1608Label.Enabled = true;
                            BO1608NewValueLabel.Text = "New Present Value";
                            break;
                        }

                    // Power On Mode
                    case 2:
                        {
                            PowerOnBO1608Combo.Visible = true;
                            BO1608NewValueLabel.Text = "New Power On Mode";
                            break;
                        }

                    // Initialize Value
                    case 3:
                        {
                            InitializeBO1608Check.Visible = true;
                            BO1608NewValueLabel.Text = "New Initialize Value";
                            break;
                        }
                }
            }
        }

        private void BinaryOutputNull1608Check_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the Active box's enabled state in step with the Null box.
            SetBinaryActive1608CheckEnable();
        }

        /// <summary>
        /// Same loop as the binary input read, but over four combo items, so "Read All" issues four
        /// reads that fill columns 1 to 4.
        /// </summary>
        private void BinaryOutputRead1608Btn_Click(object sender, EventArgs e)
        {
            int PropertyID;
            int Column;
            int i_Start;
            int i_End;

            // read all?
            if (BinaryOutputAll1608Check.Checked)
            {
                i_Start = 0;
                i_End = BOProperty1608Combo.Items.Count - 1;
            }
            else
            {
                i_Start = BOProperty1608Combo.SelectedIndex;
                i_End = i_Start;
            }

            for (int i = i_Start; i <= i_End; i++)
            {
                switch (i)
                {
                    // Object Name
                    case 0:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME;
                            Column = 1;
                            break;
                        }

                    // Present Value
                    case 1:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE;
                            Column = 2;
                            break;
                        }

                    // Power On Mode
                    case 2:
                        {
                            // Column 3 is the PowerOn column of the output grid.
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE;
                            Column = 3;
                            break;
                        }

                    // Initialize
                    case 3:
                        {
                            // Column 4 is the Initialize column of the output grid.
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE;
                            Column = 4;
                            break;
                        }

                    default:
                            continue;
                }
                Main.ReadProperty(BACnet.BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, PropertyID, BinaryOutput1608Grid, Column);
            }
        }

        private void BinaryOutputWrite1608Btn_Click(object sender, EventArgs e)
        {
            // These defaults are never sent: the guard below admits only indexes 1 to 3, and each
            // case assigns all three values.
            string SetValue = "";
            int PropertyID = 0;
            int Column = 0;
            if (BOProperty1608Combo.SelectedIndex >= 1)
            {
                switch (BOProperty1608Combo.SelectedIndex)
                {
                    // Present Value
                    case 1:
                        {
                            // The designer limits the up-down to 1 through 16, so the priority
                            // token is always in that range.
                            int Priority = Convert.ToInt32(BinaryOutputPriority1608UpDn.Value);
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE;
                            Column = 2;
                            // For example, priority 5 with "Set to Null" checked produces " 5 -1 0
                            // 0"; the Active box is ignored.
                            if (BinaryOutputNull1608Check.Checked)
                            {
                                SetValue = " " + Priority.ToString() + " -1 0 0";
                            }
                            else
                            {
                                string ActiveValue;
                                if (BinaryOutputActive1608Check.Checked)
                                {
                                    ActiveValue = "1";
                                }
                                else
                                {
                                    ActiveValue = "0";
                                }
                                // For example, priority 8 with Active checked produces " 8 -1 9
                                // 1"; with it unchecked, " 8 -1 9 0".
                                SetValue = " " + Priority.ToString() + " -1 9 " + ActiveValue;
                            }

                            break;
                        }

                    // Power On Mode
                    case 2:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE;
                            Column = 3;
                            // The combo index is sent as the value: "Last State" sends 0 and
                            // "Initialize" sends 1, so reordering the combo items changes what is
                            // written. With no item chosen (index -1) nothing is written.
                            if (PowerOnBO1608Combo.SelectedIndex < 0) return;
                            // Here the priority token is fixed at 0, so choosing "Initialize"
                            // produces " 0 -1 9 1".
                            SetValue = " 0 -1 9 " + PowerOnBO1608Combo.SelectedIndex.ToString();
                            break;
                        }

                    // Initialize
                    case 3:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE;
                            Column = 4;
                            // A checked box produces " 0 -1 9 1" and an unchecked one " 0 -1 9 0";
                            // the priority control plays no part.
                            SetValue = " 0 -1 9 " + ((InitializeBO1608Check.Checked) ? "1" : "0");
                            break;
                        }
                }
                // Passes the grid and the same column number that the read handler uses for this
                // property.
                Main.WriteProperty(BACnet.BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, PropertyID, SetValue, BinaryOutput1608Grid, Column);
            }
        }

        private void BVPropertyCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Present Value (index 1) can be written on this tab; Object Name and no
            // selection leave Write disabled.
            BinaryValueWriteBtn.Enabled = (BVPropertyCombo.SelectedIndex == 1);
        }

        private void BinaryValueNullCheck_CheckedChanged(object sender, EventArgs e)
        {
            SetBinaryValueActiveCheckEnable();
        }

        /// <summary>
        /// Same loop as the binary input read, over two items, for the binary value object type.
        /// </summary>
        private void BinaryValueReadBtn_Click(object sender, EventArgs e)
        {
            int PropertyID;
            int Column;
            int i_Start;
            int i_End;

            // read all?
            if (BinaryValueAllCheck.Checked)
            {
                i_Start = 0;
                i_End = BVPropertyCombo.Items.Count - 1;
            }
            else
            {
                i_Start = BVPropertyCombo.SelectedIndex;
                i_End = i_Start;
            }

            for (int i = i_Start; i <= i_End; i++)
            {
                switch (i)
                {
                    // Object Name
                    case 0:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME;
                            Column = 1;
                            break;
                        }

                    // Present Value
                    case 1:
                        {
                            PropertyID = (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE;
                            Column = 2;
                            break;
                        }

                    default:
                            continue;
                }
                Main.ReadProperty(BACnet.BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE, PropertyID, BinaryValueGrid, Column);
            }
        }

        private void BinaryValueWriteBtn_Click(object sender, EventArgs e)
        {
            // Checked again here so that any other selection writes nothing, even if the button is
            // enabled.
            if (BVPropertyCombo.SelectedIndex == 1)
            {
                string SetValue;
                // The designer limits this up-down to 1 through 16.
                int Priority = Convert.ToInt32(BinaryValuePriorityUpDn.Value);
                if (BinaryValueNullCheck.Checked)
                {
                    // Builds the same string format as the binary output Present Value write; for
                    // example, priority 3 with "Set to Null" checked produces " 3 -1 0 0".
                    SetValue = " " + Priority.ToString() + " -1 0 0";
                }
                else
                {
                    string ActiveValue;
                    if (BinaryValueActiveCheck.Checked)
                    {
                        ActiveValue = "1";
                    }
                    else
                    {
                        ActiveValue = "0";
                    }
                    SetValue = " " + Priority.ToString() + " -1 9 " + ActiveValue;
                }
                // The property is always the present value and the column is always 2, the grid's
                // P Value column.
                Main.WriteProperty(BACnet.BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE, (int)BACnet.BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, SetValue, BinaryValueGrid, 2);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose and only if it was
            // created; the base call then disposes the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.InstancePanel = new System.Windows.Forms.Panel();
            this.InstanceACheck = new System.Windows.Forms.CheckBox();
            this.SOLMEVIA1608TabControl = new System.Windows.Forms.TabControl();
            this.tabPage19 = new System.Windows.Forms.TabPage();
            this.BinaryInputAll1608Check = new System.Windows.Forms.CheckBox();
            this.label74 = new System.Windows.Forms.Label();
            this.BIProperty1608Combo = new System.Windows.Forms.ComboBox();
            this.BinaryInputRead1608Btn = new System.Windows.Forms.Button();
            this.BinaryInputWrite1608Btn = new System.Windows.Forms.Button();
            this.BinaryInput1608Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn80 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn81 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn82 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage20 = new System.Windows.Forms.TabPage();
            this.PriorityBO1608Label = new System.Windows.Forms.Label();
            this.InitializeBO1608Check = new System.Windows.Forms.CheckBox();
            this.PowerOnBO1608Combo = new System.Windows.Forms.ComboBox();
            this.BinaryOutputAll1608Check = new System.Windows.Forms.CheckBox();
            this.BinaryOutputRead1608Btn = new System.Windows.Forms.Button();
            this.BinaryOutputWrite1608Btn = new System.Windows.Forms.Button();
            this.BinaryOutputActive1608Check = new System.Windows.Forms.CheckBox();
            this.BO1608NewValueLabel = new System.Windows.Forms.Label();
            this.BinaryOutputPriority1608UpDn = new System.Windows.Forms.NumericUpDown();
            this.label77 = new System.Windows.Forms.Label();
            this.BOProperty1608Combo = new System.Windows.Forms.ComboBox();
            this.BinaryOutputNull1608Check = new System.Windows.Forms.CheckBox();
            this.BinaryOutput1608Grid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn83 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn84 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn85 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.BinaryValueAllCheck = new System.Windows.Forms.CheckBox();
            this.BinaryValueReadBtn = new System.Windows.Forms.Button();
            this.BinaryValueWriteBtn = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.BinaryValuePriorityUpDn = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.BinaryValueActiveCheck = new System.Windows.Forms.CheckBox();
            this.BVPropertyCombo = new System.Windows.Forms.ComboBox();
            this.BinaryValueNullCheck = new System.Windows.Forms.CheckBox();
            this.BinaryValueGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstancePanel.SuspendLayout();
            this.SOLMEVIA1608TabControl.SuspendLayout();
            this.tabPage19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInput1608Grid)).BeginInit();
            this.tabPage20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputPriority1608UpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutput1608Grid)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryValuePriorityUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryValueGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // InstancePanel
            // 
            this.InstancePanel.Controls.Add(this.InstanceACheck);
            this.InstancePanel.Location = new System.Drawing.Point(12, 12);
            this.InstancePanel.Name = "InstancePanel";
            this.InstancePanel.Size = new System.Drawing.Size(418, 23);
            this.InstancePanel.TabIndex = 5;
            // 
            // InstanceACheck
            // 
            this.InstanceACheck.AutoSize = true;
            this.InstanceACheck.Location = new System.Drawing.Point(9, 4);
            this.InstanceACheck.Name = "InstanceACheck";
            this.InstanceACheck.Size = new System.Drawing.Size(179, 17);
            this.InstanceACheck.TabIndex = 0;
            this.InstanceACheck.Text = "Use Alternate Instance Numbers";
            this.InstanceACheck.UseVisualStyleBackColor = true;
            // 
            // SOLMEVIA1608TabControl
            // 
            this.SOLMEVIA1608TabControl.Controls.Add(this.tabPage19);
            this.SOLMEVIA1608TabControl.Controls.Add(this.tabPage20);
            this.SOLMEVIA1608TabControl.Controls.Add(this.tabPage1);
            this.SOLMEVIA1608TabControl.Location = new System.Drawing.Point(12, 41);
            this.SOLMEVIA1608TabControl.Name = "SOLMEVIA1608TabControl";
            this.SOLMEVIA1608TabControl.SelectedIndex = 0;
            this.SOLMEVIA1608TabControl.Size = new System.Drawing.Size(475, 448);
            this.SOLMEVIA1608TabControl.TabIndex = 4;
            // 
            // tabPage19
            // 
            this.tabPage19.Controls.Add(this.BinaryInputAll1608Check);
            this.tabPage19.Controls.Add(this.label74);
            this.tabPage19.Controls.Add(this.BIProperty1608Combo);
            this.tabPage19.Controls.Add(this.BinaryInputRead1608Btn);
            this.tabPage19.Controls.Add(this.BinaryInputWrite1608Btn);
            this.tabPage19.Controls.Add(this.BinaryInput1608Grid);
            this.tabPage19.Location = new System.Drawing.Point(4, 22);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage19.Size = new System.Drawing.Size(467, 422);
            this.tabPage19.TabIndex = 3;
            this.tabPage19.Text = "Binary Input";
            this.tabPage19.UseVisualStyleBackColor = true;
            // 
            // BinaryInputAll1608Check
            // 
            this.BinaryInputAll1608Check.AutoSize = true;
            this.BinaryInputAll1608Check.Location = new System.Drawing.Point(251, 13);
            this.BinaryInputAll1608Check.Name = "BinaryInputAll1608Check";
            this.BinaryInputAll1608Check.Size = new System.Drawing.Size(66, 17);
            this.BinaryInputAll1608Check.TabIndex = 1;
            this.BinaryInputAll1608Check.Text = "Read All";
            this.BinaryInputAll1608Check.UseVisualStyleBackColor = true;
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
            // BIProperty1608Combo
            // 
            this.BIProperty1608Combo.FormattingEnabled = true;
            this.BIProperty1608Combo.Items.AddRange(new object[] {
            "Object Name",
            "Present Value"});
            this.BIProperty1608Combo.Location = new System.Drawing.Point(68, 7);
            this.BIProperty1608Combo.Name = "BIProperty1608Combo";
            this.BIProperty1608Combo.Size = new System.Drawing.Size(108, 21);
            this.BIProperty1608Combo.TabIndex = 0;
            // 
            // BinaryInputRead1608Btn
            // 
            this.BinaryInputRead1608Btn.Location = new System.Drawing.Point(323, 10);
            this.BinaryInputRead1608Btn.Name = "BinaryInputRead1608Btn";
            this.BinaryInputRead1608Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryInputRead1608Btn.TabIndex = 2;
            this.BinaryInputRead1608Btn.Tag = "BI";
            this.BinaryInputRead1608Btn.Text = "Read";
            this.BinaryInputRead1608Btn.UseVisualStyleBackColor = true;
            this.BinaryInputRead1608Btn.Click += new System.EventHandler(this.BinaryInputRead1608Btn_Click);
            // 
            // BinaryInputWrite1608Btn
            // 
            this.BinaryInputWrite1608Btn.Enabled = false;
            this.BinaryInputWrite1608Btn.Location = new System.Drawing.Point(385, 10);
            this.BinaryInputWrite1608Btn.Name = "BinaryInputWrite1608Btn";
            this.BinaryInputWrite1608Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryInputWrite1608Btn.TabIndex = 3;
            this.BinaryInputWrite1608Btn.Text = "Write";
            this.BinaryInputWrite1608Btn.UseVisualStyleBackColor = true;
            this.BinaryInputWrite1608Btn.Click += new System.EventHandler(this.BinaryInputWrite1608Btn_Click);
            // 
            // BinaryInput1608Grid
            // 
            this.BinaryInput1608Grid.AllowUserToAddRows = false;
            this.BinaryInput1608Grid.AllowUserToDeleteRows = false;
            this.BinaryInput1608Grid.AllowUserToOrderColumns = true;
            this.BinaryInput1608Grid.AllowUserToResizeRows = false;
            this.BinaryInput1608Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryInput1608Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn80,
            this.dataGridViewTextBoxColumn81,
            this.dataGridViewTextBoxColumn82});
            this.BinaryInput1608Grid.Location = new System.Drawing.Point(8, 64);
            this.BinaryInput1608Grid.MultiSelect = false;
            this.BinaryInput1608Grid.Name = "BinaryInput1608Grid";
            this.BinaryInput1608Grid.ReadOnly = true;
            this.BinaryInput1608Grid.RowHeadersWidth = 20;
            this.BinaryInput1608Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryInput1608Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryInput1608Grid.Size = new System.Drawing.Size(433, 296);
            this.BinaryInput1608Grid.TabIndex = 4;
            this.BinaryInput1608Grid.TabStop = false;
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
            this.tabPage20.Controls.Add(this.PriorityBO1608Label);
            this.tabPage20.Controls.Add(this.InitializeBO1608Check);
            this.tabPage20.Controls.Add(this.PowerOnBO1608Combo);
            this.tabPage20.Controls.Add(this.BinaryOutputAll1608Check);
            this.tabPage20.Controls.Add(this.BinaryOutputRead1608Btn);
            this.tabPage20.Controls.Add(this.BinaryOutputWrite1608Btn);
            this.tabPage20.Controls.Add(this.BinaryOutputActive1608Check);
            this.tabPage20.Controls.Add(this.BO1608NewValueLabel);
            this.tabPage20.Controls.Add(this.BinaryOutputPriority1608UpDn);
            this.tabPage20.Controls.Add(this.label77);
            this.tabPage20.Controls.Add(this.BOProperty1608Combo);
            this.tabPage20.Controls.Add(this.BinaryOutputNull1608Check);
            this.tabPage20.Controls.Add(this.BinaryOutput1608Grid);
            this.tabPage20.Location = new System.Drawing.Point(4, 22);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage20.Size = new System.Drawing.Size(467, 422);
            this.tabPage20.TabIndex = 4;
            this.tabPage20.Text = "Binary Output";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // PriorityBO1608Label
            // 
            this.PriorityBO1608Label.AutoSize = true;
            this.PriorityBO1608Label.Location = new System.Drawing.Point(349, 41);
            this.PriorityBO1608Label.Name = "PriorityBO1608Label";
            this.PriorityBO1608Label.Size = new System.Drawing.Size(93, 13);
            this.PriorityBO1608Label.TabIndex = 35;
            this.PriorityBO1608Label.Text = "Priority (1=highest)";
            // 
            // InitializeBO1608Check
            // 
            this.InitializeBO1608Check.AutoSize = true;
            this.InitializeBO1608Check.Location = new System.Drawing.Point(78, 294);
            this.InitializeBO1608Check.Name = "InitializeBO1608Check";
            this.InitializeBO1608Check.Size = new System.Drawing.Size(56, 17);
            this.InitializeBO1608Check.TabIndex = 34;
            this.InitializeBO1608Check.Text = "Active";
            this.InitializeBO1608Check.UseVisualStyleBackColor = true;
            // 
            // PowerOnBO1608Combo
            // 
            this.PowerOnBO1608Combo.FormattingEnabled = true;
            this.PowerOnBO1608Combo.Items.AddRange(new object[] {
            "Last State",
            "Initialize"});
            this.PowerOnBO1608Combo.Location = new System.Drawing.Point(156, 292);
            this.PowerOnBO1608Combo.Name = "PowerOnBO1608Combo";
            this.PowerOnBO1608Combo.Size = new System.Drawing.Size(84, 21);
            this.PowerOnBO1608Combo.TabIndex = 33;
            // 
            // BinaryOutputAll1608Check
            // 
            this.BinaryOutputAll1608Check.AutoSize = true;
            this.BinaryOutputAll1608Check.Location = new System.Drawing.Point(251, 13);
            this.BinaryOutputAll1608Check.Name = "BinaryOutputAll1608Check";
            this.BinaryOutputAll1608Check.Size = new System.Drawing.Size(66, 17);
            this.BinaryOutputAll1608Check.TabIndex = 1;
            this.BinaryOutputAll1608Check.Text = "Read All";
            this.BinaryOutputAll1608Check.UseVisualStyleBackColor = true;
            // 
            // BinaryOutputRead1608Btn
            // 
            this.BinaryOutputRead1608Btn.Location = new System.Drawing.Point(323, 10);
            this.BinaryOutputRead1608Btn.Name = "BinaryOutputRead1608Btn";
            this.BinaryOutputRead1608Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryOutputRead1608Btn.TabIndex = 2;
            this.BinaryOutputRead1608Btn.Tag = "BO";
            this.BinaryOutputRead1608Btn.Text = "Read";
            this.BinaryOutputRead1608Btn.UseVisualStyleBackColor = true;
            this.BinaryOutputRead1608Btn.Click += new System.EventHandler(this.BinaryOutputRead1608Btn_Click);
            // 
            // BinaryOutputWrite1608Btn
            // 
            this.BinaryOutputWrite1608Btn.Location = new System.Drawing.Point(385, 10);
            this.BinaryOutputWrite1608Btn.Name = "BinaryOutputWrite1608Btn";
            this.BinaryOutputWrite1608Btn.Size = new System.Drawing.Size(56, 23);
            this.BinaryOutputWrite1608Btn.TabIndex = 3;
            this.BinaryOutputWrite1608Btn.Text = "Write";
            this.BinaryOutputWrite1608Btn.UseVisualStyleBackColor = true;
            this.BinaryOutputWrite1608Btn.Click += new System.EventHandler(this.BinaryOutputWrite1608Btn_Click);
            // 
            // BinaryOutputActive1608Check
            // 
            this.BinaryOutputActive1608Check.AutoSize = true;
            this.BinaryOutputActive1608Check.Location = new System.Drawing.Point(115, 37);
            this.BinaryOutputActive1608Check.Name = "BinaryOutputActive1608Check";
            this.BinaryOutputActive1608Check.Size = new System.Drawing.Size(56, 17);
            this.BinaryOutputActive1608Check.TabIndex = 4;
            this.BinaryOutputActive1608Check.Text = "Active";
            this.BinaryOutputActive1608Check.UseVisualStyleBackColor = true;
            // 
            // BO1608NewValueLabel
            // 
            this.BO1608NewValueLabel.AutoSize = true;
            this.BO1608NewValueLabel.Location = new System.Drawing.Point(7, 38);
            this.BO1608NewValueLabel.Name = "BO1608NewValueLabel";
            this.BO1608NewValueLabel.Size = new System.Drawing.Size(59, 13);
            this.BO1608NewValueLabel.TabIndex = 17;
            this.BO1608NewValueLabel.Text = "New Value";
            // 
            // BinaryOutputPriority1608UpDn
            // 
            this.BinaryOutputPriority1608UpDn.Location = new System.Drawing.Point(299, 37);
            this.BinaryOutputPriority1608UpDn.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.BinaryOutputPriority1608UpDn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BinaryOutputPriority1608UpDn.Name = "BinaryOutputPriority1608UpDn";
            this.BinaryOutputPriority1608UpDn.Size = new System.Drawing.Size(42, 20);
            this.BinaryOutputPriority1608UpDn.TabIndex = 6;
            this.BinaryOutputPriority1608UpDn.Value = new decimal(new int[] {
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
            // BOProperty1608Combo
            // 
            this.BOProperty1608Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BOProperty1608Combo.FormattingEnabled = true;
            this.BOProperty1608Combo.Items.AddRange(new object[] {
            "Object Name",
            "Present Value",
            "Power On Mode",
            "Initialize Value"});
            this.BOProperty1608Combo.Location = new System.Drawing.Point(68, 7);
            this.BOProperty1608Combo.Name = "BOProperty1608Combo";
            this.BOProperty1608Combo.Size = new System.Drawing.Size(136, 21);
            this.BOProperty1608Combo.TabIndex = 0;
            this.BOProperty1608Combo.SelectedIndexChanged += new System.EventHandler(this.BOProperty1608Combo_SelectedIndexChanged);
            // 
            // BinaryOutputNull1608Check
            // 
            this.BinaryOutputNull1608Check.AutoSize = true;
            this.BinaryOutputNull1608Check.Location = new System.Drawing.Point(179, 37);
            this.BinaryOutputNull1608Check.Name = "BinaryOutputNull1608Check";
            this.BinaryOutputNull1608Check.Size = new System.Drawing.Size(75, 17);
            this.BinaryOutputNull1608Check.TabIndex = 5;
            this.BinaryOutputNull1608Check.Text = "Set to Null";
            this.BinaryOutputNull1608Check.UseVisualStyleBackColor = true;
            this.BinaryOutputNull1608Check.CheckedChanged += new System.EventHandler(this.BinaryOutputNull1608Check_CheckedChanged);
            // 
            // BinaryOutput1608Grid
            // 
            this.BinaryOutput1608Grid.AllowUserToAddRows = false;
            this.BinaryOutput1608Grid.AllowUserToDeleteRows = false;
            this.BinaryOutput1608Grid.AllowUserToOrderColumns = true;
            this.BinaryOutput1608Grid.AllowUserToResizeRows = false;
            this.BinaryOutput1608Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryOutput1608Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn83,
            this.dataGridViewTextBoxColumn84,
            this.dataGridViewTextBoxColumn85,
            this.Column13,
            this.Column14});
            this.BinaryOutput1608Grid.Location = new System.Drawing.Point(8, 64);
            this.BinaryOutput1608Grid.MultiSelect = false;
            this.BinaryOutput1608Grid.Name = "BinaryOutput1608Grid";
            this.BinaryOutput1608Grid.ReadOnly = true;
            this.BinaryOutput1608Grid.RowHeadersWidth = 20;
            this.BinaryOutput1608Grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryOutput1608Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryOutput1608Grid.Size = new System.Drawing.Size(433, 211);
            this.BinaryOutput1608Grid.TabIndex = 7;
            this.BinaryOutput1608Grid.TabStop = false;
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
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.BinaryValueAllCheck);
            this.tabPage1.Controls.Add(this.BinaryValueReadBtn);
            this.tabPage1.Controls.Add(this.BinaryValueWriteBtn);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.BinaryValuePriorityUpDn);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.BinaryValueActiveCheck);
            this.tabPage1.Controls.Add(this.BVPropertyCombo);
            this.tabPage1.Controls.Add(this.BinaryValueNullCheck);
            this.tabPage1.Controls.Add(this.BinaryValueGrid);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(467, 422);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "Binary Value";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // BinaryValueAllCheck
            // 
            this.BinaryValueAllCheck.AutoSize = true;
            this.BinaryValueAllCheck.Location = new System.Drawing.Point(253, 13);
            this.BinaryValueAllCheck.Name = "BinaryValueAllCheck";
            this.BinaryValueAllCheck.Size = new System.Drawing.Size(66, 17);
            this.BinaryValueAllCheck.TabIndex = 30;
            this.BinaryValueAllCheck.Text = "Read All";
            this.BinaryValueAllCheck.UseVisualStyleBackColor = true;
            // 
            // BinaryValueReadBtn
            // 
            this.BinaryValueReadBtn.Location = new System.Drawing.Point(325, 10);
            this.BinaryValueReadBtn.Name = "BinaryValueReadBtn";
            this.BinaryValueReadBtn.Size = new System.Drawing.Size(56, 23);
            this.BinaryValueReadBtn.TabIndex = 31;
            this.BinaryValueReadBtn.Tag = "BO";
            this.BinaryValueReadBtn.Text = "Read";
            this.BinaryValueReadBtn.UseVisualStyleBackColor = true;
            this.BinaryValueReadBtn.Click += new System.EventHandler(this.BinaryValueReadBtn_Click);
            // 
            // BinaryValueWriteBtn
            // 
            this.BinaryValueWriteBtn.Location = new System.Drawing.Point(387, 10);
            this.BinaryValueWriteBtn.Name = "BinaryValueWriteBtn";
            this.BinaryValueWriteBtn.Size = new System.Drawing.Size(56, 23);
            this.BinaryValueWriteBtn.TabIndex = 32;
            this.BinaryValueWriteBtn.Text = "Write";
            this.BinaryValueWriteBtn.UseVisualStyleBackColor = true;
            this.BinaryValueWriteBtn.Click += new System.EventHandler(this.BinaryValueWriteBtn_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(350, 39);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(93, 13);
            this.label21.TabIndex = 29;
            this.label21.Text = "Priority (1=highest)";
            // 
            // BinaryValuePriorityUpDn
            // 
            this.BinaryValuePriorityUpDn.Location = new System.Drawing.Point(304, 36);
            this.BinaryValuePriorityUpDn.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.BinaryValuePriorityUpDn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.BinaryValuePriorityUpDn.Name = "BinaryValuePriorityUpDn";
            this.BinaryValuePriorityUpDn.Size = new System.Drawing.Size(42, 20);
            this.BinaryValuePriorityUpDn.TabIndex = 25;
            this.BinaryValuePriorityUpDn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "New Value";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 13);
            this.label17.TabIndex = 27;
            this.label17.Text = "Property";
            // 
            // BinaryValueActiveCheck
            // 
            this.BinaryValueActiveCheck.AutoSize = true;
            this.BinaryValueActiveCheck.Location = new System.Drawing.Point(85, 37);
            this.BinaryValueActiveCheck.Name = "BinaryValueActiveCheck";
            this.BinaryValueActiveCheck.Size = new System.Drawing.Size(56, 17);
            this.BinaryValueActiveCheck.TabIndex = 23;
            this.BinaryValueActiveCheck.Text = "Active";
            this.BinaryValueActiveCheck.UseVisualStyleBackColor = true;
            // 
            // BVPropertyCombo
            // 
            this.BVPropertyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BVPropertyCombo.FormattingEnabled = true;
            this.BVPropertyCombo.Items.AddRange(new object[] {
            "Object Name",
            "Present Value"});
            this.BVPropertyCombo.Location = new System.Drawing.Point(68, 7);
            this.BVPropertyCombo.Name = "BVPropertyCombo";
            this.BVPropertyCombo.Size = new System.Drawing.Size(140, 21);
            this.BVPropertyCombo.TabIndex = 22;
            this.BVPropertyCombo.SelectedIndexChanged += new System.EventHandler(this.BVPropertyCombo_SelectedIndexChanged);
            // 
            // BinaryValueNullCheck
            // 
            this.BinaryValueNullCheck.AutoSize = true;
            this.BinaryValueNullCheck.Location = new System.Drawing.Point(165, 37);
            this.BinaryValueNullCheck.Name = "BinaryValueNullCheck";
            this.BinaryValueNullCheck.Size = new System.Drawing.Size(75, 17);
            this.BinaryValueNullCheck.TabIndex = 24;
            this.BinaryValueNullCheck.Text = "Set to Null";
            this.BinaryValueNullCheck.UseVisualStyleBackColor = true;
            this.BinaryValueNullCheck.CheckedChanged += new System.EventHandler(this.BinaryValueNullCheck_CheckedChanged);
            // 
            // BinaryValueGrid
            // 
            this.BinaryValueGrid.AllowUserToAddRows = false;
            this.BinaryValueGrid.AllowUserToDeleteRows = false;
            this.BinaryValueGrid.AllowUserToOrderColumns = true;
            this.BinaryValueGrid.AllowUserToResizeRows = false;
            this.BinaryValueGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryValueGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn11});
            this.BinaryValueGrid.Location = new System.Drawing.Point(8, 64);
            this.BinaryValueGrid.MultiSelect = false;
            this.BinaryValueGrid.Name = "BinaryValueGrid";
            this.BinaryValueGrid.ReadOnly = true;
            this.BinaryValueGrid.RowHeadersWidth = 20;
            this.BinaryValueGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryValueGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryValueGrid.Size = new System.Drawing.Size(433, 296);
            this.BinaryValueGrid.TabIndex = 26;
            this.BinaryValueGrid.TabStop = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Object";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Name";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // BinaryObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 507);
            this.Controls.Add(this.InstancePanel);
            this.Controls.Add(this.SOLMEVIA1608TabControl);
            this.Name = "sub1608";
            this.Text = "Form2";
            this.InstancePanel.ResumeLayout(false);
            this.InstancePanel.PerformLayout();
            this.SOLMEVIA1608TabControl.ResumeLayout(false);
            this.tabPage19.ResumeLayout(false);
            this.tabPage19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInput1608Grid)).EndInit();
            this.tabPage20.ResumeLayout(false);
            this.tabPage20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputPriority1608UpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutput1608Grid)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryValuePriorityUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryValueGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
