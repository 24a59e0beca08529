/*
 * Shows the analog output points of the selected device in AnalogOutputGrid, whose column order 0
 * to 10 is the index both grid handlers rely on. A click on an Object ID cell rebuilds the shared
 * EditProperty.GridProperties list, which maps columns 1 to 10 to property IDs, and then asks
 * Main.ReadPropertyMultiple to fill the grid from one request. A double click passes the grid and
 * the clicked column index to one EditProperty editor, chosen by a switch. Main must be set before
 * any click. The list is cleared and refilled on each click, so it holds only this form's mapping
 * when the read starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BACnet;


namespace ConfigSOLMEVIA
{
    /// <summary>
    /// Child form that lists the device's analog output points. A click on an Object ID cell reads
    /// the point properties. A double click on an editable column opens the editor for that
    /// property.
    /// </summary>
    public class subAnalogOutput : Form
    {
        /// <summary>
        /// Created hidden and read-only with four columns (Object, Minimum, Maximum, Scale);
        /// nothing in this form adds rows to it or shows it.
        /// </summary>
        public System.Windows.Forms.DataGridView DefaultScalingAOGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        /// <summary>
        /// Read-only for the user. The column positions set in InitializeComponent are the numbers
        /// used in GridProperties and in the double-click switch.
        /// </summary>
        public System.Windows.Forms.DataGridView AnalogOutputGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        /// <summary>
        /// Inside this class the name PresentValue refers to this column, so the BACnet
        /// PresentValue type has to be written as BACnet.PresentValue here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Minimum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Maximum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Scale;
        private System.Windows.Forms.DataGridViewTextBoxColumn COVIncrement;
        private System.Windows.Forms.DataGridViewTextBoxColumn PowerOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Initialize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Units;

        /// <summary>
        /// It is never assigned in this class, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owning form. It supplies ReadPropertyMultiple and must be set by the creator before the
        /// grid is clicked.
        /// </summary>
        public MainForm Main = null;

        /// <summary>
        /// Builds the controls only; no data is read until a cell is clicked.
        /// </summary>
        public subAnalogOutput()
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

        /// <summary>
        /// The AddRange order sets the column indices: ObjectID 0, ObjectName 1, Description 2, and
        /// so on up to Units 10. Moving a column here shifts every index in GridProperties and in
        /// the double-click switch. This method also hooks up CellClick, CellDoubleClick and
        /// Resize.
        /// </summary>
        private void InitializeComponent()
        {
            this.DefaultScalingAOGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnalogOutputGrid = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Minimum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Maximum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Scale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COVIncrement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PowerOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Initialize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAOGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogOutputGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // DefaultScalingAOGrid
            // 
            this.DefaultScalingAOGrid.AllowUserToAddRows = false;
            this.DefaultScalingAOGrid.AllowUserToDeleteRows = false;
            this.DefaultScalingAOGrid.AllowUserToOrderColumns = true;
            this.DefaultScalingAOGrid.AllowUserToResizeRows = false;
            this.DefaultScalingAOGrid.ColumnHeadersHeight = 18;
            this.DefaultScalingAOGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29});
            this.DefaultScalingAOGrid.Location = new System.Drawing.Point(182, 276);
            this.DefaultScalingAOGrid.MultiSelect = false;
            this.DefaultScalingAOGrid.Name = "DefaultScalingAOGrid";
            this.DefaultScalingAOGrid.ReadOnly = true;
            this.DefaultScalingAOGrid.RowHeadersWidth = 20;
            this.DefaultScalingAOGrid.RowTemplate.Height = 24;
            this.DefaultScalingAOGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DefaultScalingAOGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DefaultScalingAOGrid.Size = new System.Drawing.Size(356, 104);
            this.DefaultScalingAOGrid.TabIndex = 40;
            this.DefaultScalingAOGrid.TabStop = false;
            this.DefaultScalingAOGrid.Visible = false;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.HeaderText = "Object";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Width = 120;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.HeaderText = "Minimum";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.ReadOnly = true;
            this.dataGridViewTextBoxColumn27.Width = 65;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.HeaderText = "Maximum";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Width = 65;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.HeaderText = "Scale";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.Width = 60;
            // 
            // AnalogOutputGrid
            // 
            this.AnalogOutputGrid.AllowUserToAddRows = false;
            this.AnalogOutputGrid.AllowUserToDeleteRows = false;
            this.AnalogOutputGrid.AllowUserToOrderColumns = true;
            this.AnalogOutputGrid.AllowUserToResizeRows = false;
            this.AnalogOutputGrid.ColumnHeadersHeight = 18;
            this.AnalogOutputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectID,
            this.ObjectName,
            this.Description,
            this.PresentValue,
            this.Minimum,
            this.Maximum,
            this.Scale,
            this.COVIncrement,
            this.PowerOn,
            this.Initialize,
            this.Units});
            this.AnalogOutputGrid.Location = new System.Drawing.Point(12, 31);
            this.AnalogOutputGrid.MultiSelect = false;
            this.AnalogOutputGrid.Name = "AnalogOutputGrid";
            this.AnalogOutputGrid.ReadOnly = true;
            this.AnalogOutputGrid.RowHeadersVisible = false;
            this.AnalogOutputGrid.RowHeadersWidth = 20;
            this.AnalogOutputGrid.RowTemplate.Height = 24;
            this.AnalogOutputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AnalogOutputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AnalogOutputGrid.Size = new System.Drawing.Size(879, 200);
            this.AnalogOutputGrid.TabIndex = 36;
            this.AnalogOutputGrid.TabStop = false;
            this.AnalogOutputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogOutputGrid_CellDoubleClick);
            this.AnalogOutputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogOutputGrid_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "Analog Output";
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
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 120;
            // 
            // PresentValue
            // 
            this.PresentValue.HeaderText = "P Value";
            this.PresentValue.Name = "PresentValue";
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
            // PowerOn
            // 
            this.PowerOn.HeaderText = "Power On";
            this.PowerOn.Name = "PowerOn";
            this.PowerOn.Width = 70;
            // 
            // Initialize
            // 
            this.Initialize.HeaderText = "Initialize";
            this.Initialize.Name = "Initialize";
            this.Initialize.Width = 60;
            // 
            // Units
            // 
            this.Units.HeaderText = "Units";
            this.Units.Name = "Units";
            this.Units.Width = 85;
            // 
            // subAnalogOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DefaultScalingAOGrid);
            this.Controls.Add(this.AnalogOutputGrid);
            this.Name = "subAnalogOutput";
            this.Text = "subAnalogOutput";
            this.Resize += new System.EventHandler(this.subAnalogOutput_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAOGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogOutputGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs on each resize: a form Width of 920 and Height of 424 give a grid 900 wide and 384
        /// high.
        /// </summary>
        private void subAnalogOutput_Resize(object sender, EventArgs e)
        {
            // The grid takes the form size minus a fixed margin; it starts at y = 31, so 40 pixels
            // off the height leave the same bottom margin as the analog input grid.
            AnalogOutputGrid.Width = this.Width - 20;
            AnalogOutputGrid.Height = this.Height - 40;
        }

        /// <summary>
        /// Only a click in column 0 (Object ID) of a data row starts a read. The column-header row,
        /// with RowIndex -1, is ignored.
        /// </summary>
        private void AnalogOutputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Columns 1 to 10 return here, so cells other than Object ID never trigger a read.
            if( e.ColumnIndex > 0)
                return;
            // User click on a Column header
            if (e.RowIndex == -1)
                return;

            // Set the Property struct
            EditProperty.GridProperties.Clear();
            // The first number in each cGridProperty is the grid column that receives that
            // property's value. Column 0 (Object ID) is never in this list. The same list is used
            // for every device model; a property the device lacks comes back as an error and
            // only leaves its own cell without a value.
            EditProperty.GridProperties.Add(new cGridProperty(1, BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME));
            EditProperty.GridProperties.Add(new cGridProperty(2, BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION));
            // Present value lands in column 3, the same column that the double-click editor for
            // present value is given.
            EditProperty.GridProperties.Add(new cGridProperty(3, BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE));
            EditProperty.GridProperties.Add(new cGridProperty(4, BACnetEnums.BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE));
            EditProperty.GridProperties.Add(new cGridProperty(5, BACnetEnums.BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE));
            EditProperty.GridProperties.Add(new cGridProperty(6, BACnetEnums.BACNET_PROPERTY_ID.PROP_SCALE));
            EditProperty.GridProperties.Add(new cGridProperty(7, BACnetEnums.BACNET_PROPERTY_ID.PROP_COV_INCREMENT));
            // The BAC_BV_ power-on and initialize property IDs are requested for analog outputs
            // too; columns 8 and 9 receive them.
            EditProperty.GridProperties.Add(new cGridProperty(8, BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE));
            EditProperty.GridProperties.Add(new cGridProperty(9, BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE));
            // Ten entries, one for each of columns 1 to 10. A new column needs its own entry here
            // and its own case in the double-click switch.
            EditProperty.GridProperties.Add(new cGridProperty(10, BACnetEnums.BACNET_PROPERTY_ID.PROP_UNITS));

            // This reads every listed property for the analog output object into
            // AnalogOutputGrid in one request, using the column mapping built above. Ten
            // properties, two of them with two-byte IDs, still fit the 50-byte request buffer.
            Main.ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid);
        }

        /// <summary>
        /// Double clicks on column 0 or 1 (Object ID, Object Name) match no case.
        /// </summary>
        private void AnalogOutputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the column index is passed on to the editors, together with the grid.
            int i = e.ColumnIndex;
            // The case numbers are column indices in the order the columns were added to
            // AnalogOutputGrid, and must stay in step with the GridProperties columns above.
            switch (i)
            {
                case 2: // Description
                    // Each editor is given the object type, the grid and the column index i.
                    EditProperty.EditPropertyDescription(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                        AnalogOutputGrid, i);
                    break;

                case 3: // Present Value
                    // Present value has its own editor rather than EditPropertyAnalogData; the
                    // last argument here is false.
                    EditProperty.EditPropertyPresentValue(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                        AnalogOutputGrid, i, false);
                    break;

                case 4: // Min
                    // Cases 4 to 7 and 9 share EditPropertyAnalogData and differ only in the title
                    // text and the property ID. For a Minimum cell it receives "Minimum",
                    // PROP_MINIMUM_VALUE and column 4.
                    EditProperty.EditPropertyAnalogData("Minimum",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                                                        AnalogOutputGrid, i);
                    break;

                case 5: // Max
                    EditProperty.EditPropertyAnalogData("Maximum",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                                                        AnalogOutputGrid, i);
                    break;

                case 6: // Scale
                    EditProperty.EditPropertyAnalogData("Scale",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_SCALE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                                                        AnalogOutputGrid, i);
                    break;

                case 7: // COV Increment
                    EditProperty.EditPropertyAnalogData("COV Increment",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_COV_INCREMENT,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                                                        AnalogOutputGrid, i);
                    break;

                case 8: // Power On
                    // Power On uses a separate mode editor, while the Initialize column below uses
                    // the analog one.
                    EditProperty.EditPropertyPowerOnMode(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                        AnalogOutputGrid, i);
                    break;

                case 9: // Initialize
                    // The initialize value of an analog output is a number, so it uses the analog
                    // editor (a real write), not the binary EditPropertyInitializeValue.
                    EditProperty.EditPropertyAnalogData("Initialize",
                                                        BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                                                        AnalogOutputGrid, i);
                    break;

                case 10: // Units
                    // Units uses EditPropertyAIAVUnits and is passed the analog output object
                    // type, like every other case.
                    EditProperty.EditPropertyAIAVUnits(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT,
                        AnalogOutputGrid, i);
                    break;
            }
        }
    }
}
