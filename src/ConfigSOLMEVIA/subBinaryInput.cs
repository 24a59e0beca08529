using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BACnet;


namespace ConfigSOLMEVIA
{
    /// <summary>
    /// Child form that lists the device's binary input points. A click on an Object ID cell reads
    /// the point properties. Only the description can be edited, by a double click.
    /// </summary>
    public class subBinaryInput : Form
    {
        public System.Windows.Forms.DataGridView BinaryInputGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentValue;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owning form. It supplies ReadPropertyMultiple and must be set by the creator before the
        /// grid is clicked.
        /// </summary>
        public MainForm Main = null;

        public subBinaryInput()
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
            this.BinaryInputGrid = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInputGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // BinaryInputGrid
            // 
            this.BinaryInputGrid.AllowUserToAddRows = false;
            this.BinaryInputGrid.AllowUserToDeleteRows = false;
            this.BinaryInputGrid.AllowUserToOrderColumns = true;
            this.BinaryInputGrid.AllowUserToResizeRows = false;
            this.BinaryInputGrid.ColumnHeadersHeight = 18;
            this.BinaryInputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectID,
            this.ObjectName,
            this.Description,
            this.PresentValue});
            this.BinaryInputGrid.Location = new System.Drawing.Point(12, 31);
            this.BinaryInputGrid.MultiSelect = false;
            this.BinaryInputGrid.Name = "BinaryInputGrid";
            this.BinaryInputGrid.ReadOnly = true;
            this.BinaryInputGrid.RowHeadersVisible = false;
            this.BinaryInputGrid.RowHeadersWidth = 20;
            this.BinaryInputGrid.RowTemplate.Height = 24;
            this.BinaryInputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryInputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryInputGrid.Size = new System.Drawing.Size(879, 200);
            this.BinaryInputGrid.TabIndex = 36;
            this.BinaryInputGrid.TabStop = false;
            this.BinaryInputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryInputGrid_CellDoubleClick);
            this.BinaryInputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryInputGrid_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "Binary Input";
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
            this.PresentValue.ReadOnly = true;
            this.PresentValue.Width = 60;
            // 
            // subBinaryInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BinaryInputGrid);
            this.Name = "subBinaryInput";
            this.Text = "subBinaryInput";
            this.Resize += new System.EventHandler(this.subBinaryInput_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInputGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void subBinaryInput_Resize(object sender, EventArgs e)
        {
            // The grid takes the form size minus a fixed margin; it starts at y = 31, so 40 pixels
            // off the height leave the same bottom margin as the analog input grid.
            BinaryInputGrid.Width = this.Width - 20;
            BinaryInputGrid.Height = this.Height - 40;
        }

        /// <summary>
        /// Only a click in column 0 (Object ID) of a data row starts a read. The column-header row,
        /// with RowIndex -1, is ignored.
        /// </summary>
        private void BinaryInputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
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

            Main.ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT, BinaryInputGrid);
        }

        /// <summary>
        /// Only the description can be edited; the present value of a binary input is read-only,
        /// so columns 0, 1 and 3 match no case.
        /// </summary>
        private void BinaryInputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = e.ColumnIndex;
            switch (i)
            {
                case 2: // Description
                    EditProperty.EditPropertyDescription(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT,
                        BinaryInputGrid, i);
                    break;
            }
        }
    }
}
