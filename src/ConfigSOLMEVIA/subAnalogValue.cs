using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BACnet;


namespace ConfigSOLMEVIA
{
    /// <summary>
    /// Child form that lists the device's analog value points. A click on an Object ID cell reads
    /// the point properties. A double click on an editable column opens the editor for that
    /// property.
    /// </summary>
    public class subAnalogValue : Form
    {
        public System.Windows.Forms.DataGridView AnalogValueGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn COVIncrement;
        private System.Windows.Forms.DataGridViewTextBoxColumn Units;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owning form. It supplies ReadPropertyMultiple and must be set by the creator before the
        /// grid is clicked.
        /// </summary>
        public MainForm Main = null;

        public subAnalogValue()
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
            this.AnalogValueGrid = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COVIncrement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogValueGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // AnalogValueGrid
            // 
            this.AnalogValueGrid.AllowUserToAddRows = false;
            this.AnalogValueGrid.AllowUserToDeleteRows = false;
            this.AnalogValueGrid.AllowUserToOrderColumns = true;
            this.AnalogValueGrid.AllowUserToResizeRows = false;
            this.AnalogValueGrid.ColumnHeadersHeight = 18;
            this.AnalogValueGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectID,
            this.ObjectName,
            this.Description,
            this.PresentValue,
            this.COVIncrement,
            this.Units});
            this.AnalogValueGrid.Location = new System.Drawing.Point(12, 31);
            this.AnalogValueGrid.MultiSelect = false;
            this.AnalogValueGrid.Name = "AnalogValueGrid";
            this.AnalogValueGrid.ReadOnly = true;
            this.AnalogValueGrid.RowHeadersVisible = false;
            this.AnalogValueGrid.RowHeadersWidth = 20;
            this.AnalogValueGrid.RowTemplate.Height = 24;
            this.AnalogValueGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AnalogValueGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AnalogValueGrid.Size = new System.Drawing.Size(879, 200);
            this.AnalogValueGrid.TabIndex = 36;
            this.AnalogValueGrid.TabStop = false;
            this.AnalogValueGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogValueGrid_CellDoubleClick);
            this.AnalogValueGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogValueGrid_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "Analog Value";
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
            // subAnalogValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.AnalogValueGrid);
            this.Name = "subAnalogValue";
            this.Text = "subAnalogValue";
            this.Resize += new System.EventHandler(this.subAnalogValue_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.AnalogValueGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void subAnalogValue_Resize(object sender, EventArgs e)
        {
            // The grid takes the form size minus a fixed margin; it starts at y = 31, so 40 pixels
            // off the height leave the same bottom margin as the analog input grid.
            AnalogValueGrid.Width = this.Width - 20;
            AnalogValueGrid.Height = this.Height - 40;
        }

        /// <summary>
        /// Only a click in column 0 (Object ID) of a data row starts a read. The column-header row,
        /// with RowIndex -1, is ignored.
        /// </summary>
        private void AnalogValueGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if( e.ColumnIndex > 0)
                return;
            // User click on a Column header
            if (e.RowIndex == -1)
                return;

            // Set the Property struct
            EditProperty.GridProperties.Clear();
            // The first number in each cGridProperty is the grid column that receives that
            // property's value. Column 0 (Object ID) is never in this list.
            EditProperty.GridProperties.Add(new cGridProperty(1, BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME));
            EditProperty.GridProperties.Add(new cGridProperty(2, BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION));
            EditProperty.GridProperties.Add(new cGridProperty(3, BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE));
            EditProperty.GridProperties.Add(new cGridProperty(4, BACnetEnums.BACNET_PROPERTY_ID.PROP_COV_INCREMENT));
            EditProperty.GridProperties.Add(new cGridProperty(5, BACnetEnums.BACNET_PROPERTY_ID.PROP_UNITS));

            Main.ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, AnalogValueGrid);
        }

        /// <summary>
        /// Double clicks on column 0 or 1 (Object ID, Object Name) match no case.
        /// </summary>
        private void AnalogValueGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = e.ColumnIndex;
            // The case numbers are column indices in the order the columns were added to
            // AnalogValueGrid, and must stay in step with the GridProperties columns above.
            switch (i)
            {
                case 2: // Description
                    EditProperty.EditPropertyDescription(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE,
                        AnalogValueGrid, i);
                    break;

                case 3: // Present Value
                    EditProperty.EditPropertyPresentValue(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE,
                        AnalogValueGrid, i, false);
                    break;

                case 4: // COV Increment
                    EditProperty.EditPropertyAnalogData("COV Increment",
                                                        BACnetEnums.BACNET_PROPERTY_ID.PROP_COV_INCREMENT,
                                                        BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE,
                                                        AnalogValueGrid, i);
                    break;

                case 5: // Units
                    EditProperty.EditPropertyAIAVUnits(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE,
                        AnalogValueGrid, i);
                    break;
            }
        }
    }
}
