/*
 * Shows BACnet analog input objects in a grid and lets the user read and edit their properties. A
 * single click on the Object ID cell of a data row fills EditProperty.GridProperties with pairs of
 * grid column index and BACnet property, chosen by Main.DeviceSelect. It then asks
 * Main.ReadPropertyMultiple to fill AnalogInputGrid from that list. A double-click sends the
 * clicked column to the matching EditProperty editor. Main must be assigned before any click, and
 * resizing the form stretches the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BACnet;


namespace ConfigSOLMEVIA
{
    /// <summary>
    /// The default-scaling grid, units combo, scaling check box and monitor button are all created
    /// hidden; only the label and AnalogInputGrid are visible at start.
    /// </summary>
    public class subAnalogInput : Form
    {
        /// <summary>
        /// Read-only grid with four columns (Object, Minimum, Maximum, Scale), hidden at start; it
        /// is public so other code can fill or show it.
        /// </summary>
        public System.Windows.Forms.DataGridView DefaultScalingAIGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        public System.Windows.Forms.Button StartMonitorBtn;
        public System.Windows.Forms.ComboBox AIDefaultUnitsCombo;
        public System.Windows.Forms.CheckBox DefaultScalingAICheck;
        public System.Windows.Forms.DataGridView AnalogInputGrid;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The order these columns are added in gives indexes 0 to 10, and the CellClick and
        /// CellDoubleClick handlers depend on those index numbers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Minimum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Maximum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Offset;
        private System.Windows.Forms.DataGridViewTextBoxColumn Scale;
        private System.Windows.Forms.DataGridViewTextBoxColumn COVIncrement;
        private System.Windows.Forms.DataGridViewTextBoxColumn Units;
        private System.Windows.Forms.DataGridViewTextBoxColumn InputType;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts null and CellClick dereferences it, so the owner must set it before the grid can
        /// be clicked.
        /// </summary>
        public MainForm Main = null;

        public subAnalogInput()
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
            this.DefaultScalingAIGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartMonitorBtn = new System.Windows.Forms.Button();
            this.AIDefaultUnitsCombo = new System.Windows.Forms.ComboBox();
            this.DefaultScalingAICheck = new System.Windows.Forms.CheckBox();
            this.AnalogInputGrid = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Minimum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Maximum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Scale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COVIncrement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InputType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAIGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogInputGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // DefaultScalingAIGrid
            // 
            this.DefaultScalingAIGrid.AllowUserToAddRows = false;
            this.DefaultScalingAIGrid.AllowUserToDeleteRows = false;
            this.DefaultScalingAIGrid.AllowUserToOrderColumns = true;
            this.DefaultScalingAIGrid.AllowUserToResizeRows = false;
            this.DefaultScalingAIGrid.ColumnHeadersHeight = 18;
            this.DefaultScalingAIGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn26});
            this.DefaultScalingAIGrid.Location = new System.Drawing.Point(182, 276);
            this.DefaultScalingAIGrid.MultiSelect = false;
            this.DefaultScalingAIGrid.Name = "DefaultScalingAIGrid";
            this.DefaultScalingAIGrid.ReadOnly = true;
            this.DefaultScalingAIGrid.RowHeadersWidth = 20;
            this.DefaultScalingAIGrid.RowTemplate.Height = 24;
            this.DefaultScalingAIGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DefaultScalingAIGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DefaultScalingAIGrid.Size = new System.Drawing.Size(356, 104);
            this.DefaultScalingAIGrid.TabIndex = 40;
            this.DefaultScalingAIGrid.TabStop = false;
            this.DefaultScalingAIGrid.Visible = false;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "Object";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Width = 120;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.HeaderText = "Minimum";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.ReadOnly = true;
            this.dataGridViewTextBoxColumn23.Width = 65;
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.HeaderText = "Maximum";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.ReadOnly = true;
            this.dataGridViewTextBoxColumn24.Width = 65;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.HeaderText = "Scale";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Width = 60;
            // 
            // StartMonitorBtn
            // 
            this.StartMonitorBtn.Location = new System.Drawing.Point(12, 262);
            this.StartMonitorBtn.Name = "StartMonitorBtn";
            this.StartMonitorBtn.Size = new System.Drawing.Size(78, 23);
            this.StartMonitorBtn.TabIndex = 39;
            this.StartMonitorBtn.Text = "Start Monitor";
            this.StartMonitorBtn.UseVisualStyleBackColor = true;
            this.StartMonitorBtn.Visible = false;
            // 
            // AIDefaultUnitsCombo
            // 
            this.AIDefaultUnitsCombo.FormattingEnabled = true;
            this.AIDefaultUnitsCombo.Items.AddRange(new object[] {
            "Degrees Celsius",
            "Relative Humidity",
            "Pascals"});
            this.AIDefaultUnitsCombo.Location = new System.Drawing.Point(12, 292);
            this.AIDefaultUnitsCombo.Name = "AIDefaultUnitsCombo";
            this.AIDefaultUnitsCombo.Size = new System.Drawing.Size(122, 21);
            this.AIDefaultUnitsCombo.TabIndex = 38;
            this.AIDefaultUnitsCombo.Visible = false;
            // 
            // DefaultScalingAICheck
            // 
            this.DefaultScalingAICheck.AutoSize = true;
            this.DefaultScalingAICheck.Location = new System.Drawing.Point(12, 28);
            this.DefaultScalingAICheck.Name = "DefaultScalingAICheck";
            this.DefaultScalingAICheck.Size = new System.Drawing.Size(133, 17);
            this.DefaultScalingAICheck.TabIndex = 37;
            this.DefaultScalingAICheck.Text = "Default Scaling Values";
            this.DefaultScalingAICheck.UseVisualStyleBackColor = true;
            this.DefaultScalingAICheck.Visible = false;
            // 
            // AnalogInputGrid
            // 
            this.AnalogInputGrid.AllowUserToAddRows = false;
            this.AnalogInputGrid.AllowUserToDeleteRows = false;
            this.AnalogInputGrid.AllowUserToOrderColumns = true;
            this.AnalogInputGrid.AllowUserToResizeRows = false;
            this.AnalogInputGrid.ColumnHeadersHeight = 18;
            this.AnalogInputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectID,
            this.ObjectName,
            this.Description,
            this.PresentValue,
            this.Minimum,
            this.Maximum,
            this.Offset,
            this.Scale,
            this.COVIncrement,
            this.Units,
            this.InputType});
            this.AnalogInputGrid.Location = new System.Drawing.Point(12, 51);
            this.AnalogInputGrid.MultiSelect = false;
            this.AnalogInputGrid.Name = "AnalogInputGrid";
            this.AnalogInputGrid.ReadOnly = true;
            this.AnalogInputGrid.RowHeadersVisible = false;
            this.AnalogInputGrid.RowHeadersWidth = 20;
            this.AnalogInputGrid.RowTemplate.Height = 24;
            this.AnalogInputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AnalogInputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AnalogInputGrid.Size = new System.Drawing.Size(879, 200);
            this.AnalogInputGrid.TabIndex = 36;
            this.AnalogInputGrid.TabStop = false;
            this.AnalogInputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogInputGrid_CellDoubleClick);
            this.AnalogInputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogInputGrid_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "Analog Input";
            // 
            // ObjectID
            // 
            this.ObjectID.HeaderText = "Object ID";
            this.ObjectID.Name = "ObjectID";
            this.ObjectID.ReadOnly = true;
            // 
            // ObjectName
            // 
            this.ObjectName.HeaderText = "Object Name";
            this.ObjectName.Name = "ObjectName";
            this.ObjectName.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.HeaderText = "Desciption";
            this.Description.Name = "Description";
            this.Description.Width = 120;
            // 
            // PresentValue
            // 
            this.PresentValue.HeaderText = "P Value";
            this.PresentValue.Name = "PresentValue";
            this.PresentValue.ReadOnly = true;
            this.PresentValue.Width = 60;
            // 
            // Minimum
            // 
            this.Minimum.HeaderText = "Minimum";
            this.Minimum.Name = "Minimum";
            this.Minimum.Width = 60;
            // 
            // Maximum
            // 
            this.Maximum.HeaderText = "Maximum";
            this.Maximum.Name = "Maximum";
            this.Maximum.Width = 60;
            // 
            // Offset
            // 
            this.Offset.HeaderText = "Offset";
            this.Offset.Name = "Offset";
            this.Offset.Width = 60;
            // 
            // Scale
            // 
            this.Scale.HeaderText = "Scale";
            this.Scale.Name = "Scale";
            this.Scale.Width = 60;
            // 
            // COVIncrement
            // 
            this.COVIncrement.HeaderText = "COV Incr";
            this.COVIncrement.Name = "COVIncrement";
            this.COVIncrement.Width = 60;
            // 
            // Units
            // 
            this.Units.HeaderText = "Units";
            this.Units.Name = "Units";
            this.Units.Width = 85;
            // 
            // InputType
            // 
            this.InputType.HeaderText = "Input Type";
            this.InputType.Name = "InputType";
            this.InputType.Width = 85;
            // 
            // subAnalogInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DefaultScalingAIGrid);
            this.Controls.Add(this.StartMonitorBtn);
            this.Controls.Add(this.AIDefaultUnitsCombo);
            this.Controls.Add(this.DefaultScalingAICheck);
            this.Controls.Add(this.AnalogInputGrid);
            this.Name = "subAnalogInput";
            this.Text = "subAnalogInput";
            this.Resize += new System.EventHandler(this.subAnalogInput_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAIGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogInputGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void subAnalogInput_Resize(object sender, EventArgs e)
        {
            // Uses the outer size of the form including its borders, so a 920-wide form gives a
            // 900-wide grid.
            AnalogInputGrid.Width = this.Width - 20;
            AnalogInputGrid.Height = this.Height - 60;
        }

        private void AnalogInputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a click in column 0 (Object ID) starts a read; clicks in any other column do
            // nothing here.
            if( e.ColumnIndex > 0)
                return;
            // User click on a Column header
            if (e.RowIndex == -1)
                return;

            // Set the Property struct
            EditProperty.GridProperties.Clear();
            // The list is cleared first so entries from an earlier click never carry over. A
            // device with no case here leaves it empty before the read.
            switch (Main.DeviceSelect)
            {
                case MainForm.USB_SelectDevice.CPNET_USB:
                    // The first number in each entry is the grid column index, so 1 is Object
                    // Name, 2 is Description and 3 is P Value. This device maps only these three
                    // columns.
                    EditProperty.GridProperties.Add(new cGridProperty(1, BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME));
                    EditProperty.GridProperties.Add(new cGridProperty(2, BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION));
                    EditProperty.GridProperties.Add(new cGridProperty(3, BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE));
                    break;

                case MainForm.USB_SelectDevice.CPNET_USB_LIGHTING:
                case MainForm.USB_SelectDevice.CPNET_USB_CO2_DISPLAY:
                case MainForm.USB_SelectDevice.CPNET_USB_CO2_NO_DISPLAY:
                case MainForm.USB_SelectDevice.CPNET_USB_CO2_DUCT:
                case MainForm.USB_SelectDevice.CPNET_USB_CO2_DUCT_NO_DISPLAY:
                    // These devices map all ten property columns, from 1 (Object Name) through 10
                    // (Input Type).
                    EditProperty.GridProperties.Add(new cGridProperty(1, BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME));
                    EditProperty.GridProperties.Add(new cGridProperty(2, BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION));
                    EditProperty.GridProperties.Add(new cGridProperty(3, BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE));
                    EditProperty.GridProperties.Add(new cGridProperty(4, BACnetEnums.BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE));
                    EditProperty.GridProperties.Add(new cGridProperty(5, BACnetEnums.BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE));
                    EditProperty.GridProperties.Add(new cGridProperty(6, BACnetEnums.BACNET_PROPERTY_ID.PROP_ADJUST_VALUE));
                    EditProperty.GridProperties.Add(new cGridProperty(7, BACnetEnums.BACNET_PROPERTY_ID.PROP_SCALE));
                    EditProperty.GridProperties.Add(new cGridProperty(8, BACnetEnums.BACNET_PROPERTY_ID.PROP_COV_INCREMENT));
                    EditProperty.GridProperties.Add(new cGridProperty(9, BACnetEnums.BACNET_PROPERTY_ID.PROP_UNITS));
                    EditProperty.GridProperties.Add(new cGridProperty(10, BACnetEnums.BACNET_PROPERTY_ID.PROP_NULL));  // Input Type
                    break;
            }

            // Reads analog input properties into AnalogInputGrid, using the GridProperties list
            // built just above.
            Main.ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid);
        }

        private void AnalogInputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 0, 1 and 3 (Object ID, Object Name, P Value) have no case, so a double-click
            // there only reaches EndEdit.
            int i = e.ColumnIndex;
            switch (i)
            {
                case 2: // Description
                    // Description has its own editor, which gets the grid and the column index.
                    EditProperty.EditPropertyDescription(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                        AnalogInputGrid, i);
                    break;

                case 4: // Min
                    // The numeric columns share one editor, which takes a caption, the property to
                    // write, the object type, the grid and the column index.
                    EditProperty.EditPropertyAnalogData("Minimum",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                                                        AnalogInputGrid, i);
                    break;

                case 5: // Max
                    EditProperty.EditPropertyAnalogData("Maximum",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                                                        AnalogInputGrid, i);
                    break;

                case 6: // Offset
                    EditProperty.EditPropertyAnalogData("Offset",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_ADJUST_VALUE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                                                        AnalogInputGrid, i);
                    break;

                case 7: // Scale
                    EditProperty.EditPropertyAnalogData("Scale",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_SCALE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                                                        AnalogInputGrid, i);
                    break;

                case 8: // COV Increment
                    EditProperty.EditPropertyAnalogData("COV Increment",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_COV_INCREMENT,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                                                        AnalogInputGrid, i);
                    break;

                case 9: // Units
                    // Units has its own editor rather than the shared numeric one.
                    EditProperty.EditPropertyAIAVUnits(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                        AnalogInputGrid, i);
                    break;

                case 10:    // Input Type
                    // Input Type has a dedicated editor, matching the PROP_NULL entry that
                    // CellClick uses for column 10.
                    EditProperty.EditPropertyAIType(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT,
                        AnalogInputGrid, i);
                    break;
            }

            // Runs for every column, including those with no case, to end any edit still open on
            // the grid.
            AnalogInputGrid.EndEdit();
        }
    }
}
