using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BACnet;


namespace ConfigSOLMEVIA
{
    /// <summary>
    /// Child form that lists the device's binary output points. A click on an Object ID cell reads
    /// the point properties. A double click on an editable column opens the editor for that
    /// property.
    /// </summary>
    public class subBinaryOutput : Form
    {
        public System.Windows.Forms.DataGridView BinaryOutputGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn PowerOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Initialize;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owning form. It supplies ReadPropertyMultiple and must be set by the creator before the
        /// grid is clicked.
        /// </summary>
        public MainForm Main = null;

        public subBinaryOutput()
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
            this.BinaryOutputGrid = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PowerOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Initialize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // BinaryOutputGrid
            // 
            this.BinaryOutputGrid.AllowUserToAddRows = false;
            this.BinaryOutputGrid.AllowUserToDeleteRows = false;
            this.BinaryOutputGrid.AllowUserToOrderColumns = true;
            this.BinaryOutputGrid.AllowUserToResizeRows = false;
            this.BinaryOutputGrid.ColumnHeadersHeight = 18;
            this.BinaryOutputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectID,
            this.ObjectName,
            this.Description,
            this.PresentValue,
            this.PowerOn,
            this.Initialize});
            this.BinaryOutputGrid.Location = new System.Drawing.Point(12, 31);
            this.BinaryOutputGrid.MultiSelect = false;
            this.BinaryOutputGrid.Name = "BinaryOutputGrid";
            this.BinaryOutputGrid.ReadOnly = true;
            this.BinaryOutputGrid.RowHeadersVisible = false;
            this.BinaryOutputGrid.RowHeadersWidth = 20;
            this.BinaryOutputGrid.RowTemplate.Height = 24;
            this.BinaryOutputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryOutputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryOutputGrid.Size = new System.Drawing.Size(879, 200);
            this.BinaryOutputGrid.TabIndex = 36;
            this.BinaryOutputGrid.TabStop = false;
            this.BinaryOutputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryOutputGrid_CellDoubleClick);
            this.BinaryOutputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryOutputGrid_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "Binary Output";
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
            // subBinaryOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BinaryOutputGrid);
            this.Name = "subBinaryOutput";
            this.Text = "subBinaryOutput";
            this.Resize += new System.EventHandler(this.subBinaryOutput_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void subBinaryOutput_Resize(object sender, EventArgs e)
        {
            // The grid takes the form size minus a fixed margin; it starts at y = 31, so 40 pixels
            // off the height leave the same bottom margin as the analog input grid.
            BinaryOutputGrid.Width = this.Width - 20;
            BinaryOutputGrid.Height = this.Height - 40;
        }

        /// <summary>
        /// Only a click in column 0 (Object ID) of a data row starts a read. The column-header row,
        /// with RowIndex -1, is ignored.
        /// </summary>
        private void BinaryOutputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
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
            EditProperty.GridProperties.Add(new cGridProperty(4, BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE));
            EditProperty.GridProperties.Add(new cGridProperty(5, BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE));

            Main.ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, BinaryOutputGrid);
        }

        /// <summary>
        /// Double clicks on column 0 or 1 (Object ID, Object Name) match no case.
        /// </summary>
        private void BinaryOutputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = e.ColumnIndex;
            // The case numbers are column indices in the order the columns were added to
            // BinaryOutputGrid, and must stay in step with the GridProperties columns above.
            switch (i)
            {
                case 2: // Description
                    EditProperty.EditPropertyDescription(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT,
                        BinaryOutputGrid, i);
                    break;

                case 3: // Present Value
                    EditProperty.EditPropertyPresentValue(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT,
                        BinaryOutputGrid, i, true);
                    break;

                case 4: // Power On
                    EditProperty.EditPropertyPowerOnMode(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT,
                        BinaryOutputGrid, i);
                    break;

                case 5: // Initialize
                    EditProperty.EditPropertyInitializeValue(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT,
                        BinaryOutputGrid, i);
                    break;
            }
        }
    }
}
