using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BACnet;


namespace ConfigSOLMEVIA
{
    /// <summary>
    /// Child form that lists the device's network variables, each a link to a point on a remote
    /// device. A click on an Object ID cell reads the link and its value. A double click on an
    /// editable column opens the editor for that property.
    /// </summary>
    public class subNetworkVariable : Form
    {
        public System.Windows.Forms.DataGridView NetworkVarGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectInstance;
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentValue;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Owning form. It supplies ReadPropertyMultiple and must be set by the creator before the
        /// grid is clicked.
        /// </summary>
        public MainForm Main = null;

        public subNetworkVariable()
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
            this.NetworkVarGrid = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectInstance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkVarGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // NetworkVarGrid
            // 
            this.NetworkVarGrid.AllowUserToAddRows = false;
            this.NetworkVarGrid.AllowUserToDeleteRows = false;
            this.NetworkVarGrid.AllowUserToOrderColumns = true;
            this.NetworkVarGrid.AllowUserToResizeRows = false;
            this.NetworkVarGrid.ColumnHeadersHeight = 18;
            this.NetworkVarGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectID,
            this.ObjectName,
            this.Description,
            this.DeviceID,
            this.ObjectType,
            this.ObjectInstance,
            this.PresentValue});
            this.NetworkVarGrid.Location = new System.Drawing.Point(12, 31);
            this.NetworkVarGrid.MultiSelect = false;
            this.NetworkVarGrid.Name = "NetworkVarGrid";
            this.NetworkVarGrid.ReadOnly = true;
            this.NetworkVarGrid.RowHeadersVisible = false;
            this.NetworkVarGrid.RowHeadersWidth = 20;
            this.NetworkVarGrid.RowTemplate.Height = 24;
            this.NetworkVarGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NetworkVarGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.NetworkVarGrid.Size = new System.Drawing.Size(879, 200);
            this.NetworkVarGrid.TabIndex = 36;
            this.NetworkVarGrid.TabStop = false;
            this.NetworkVarGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NetworkVarGrid_CellDoubleClick);
            this.NetworkVarGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NetworkVarGrid_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "Network Variable";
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
            // DeviceID
            // 
            this.DeviceID.HeaderText = "Device ID";
            this.DeviceID.Name = "DeviceID";
            this.DeviceID.Width = 80;
            // 
            // ObjectType
            // 
            this.ObjectType.HeaderText = "Object Type";
            this.ObjectType.Name = "ObjectType";
            this.ObjectType.Width = 85;
            // 
            // ObjectInstance
            // 
            this.ObjectInstance.HeaderText = "Object Inst";
            this.ObjectInstance.Name = "ObjectInstance";
            this.ObjectInstance.Width = 70;
            // 
            // PresentValue
            // 
            this.PresentValue.HeaderText = "P Value";
            this.PresentValue.Name = "PresentValue";
            this.PresentValue.Width = 60;
            // 
            // subNetworkVariable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NetworkVarGrid);
            this.Name = "subNetworkVariable";
            this.Text = "subNetworkVariable";
            this.Resize += new System.EventHandler(this.subNetworkVariable_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.NetworkVarGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void subNetworkVariable_Resize(object sender, EventArgs e)
        {
            // The grid takes the form size minus a fixed margin; it starts at y = 31, so 40 pixels
            // off the height leave the same bottom margin as the analog input grid.
            NetworkVarGrid.Width = this.Width - 20;
            NetworkVarGrid.Height = this.Height - 40;
        }

        /// <summary>
        /// Only a click in column 0 (Object ID) of a data row starts a read. The column-header row,
        /// with RowIndex -1, is ignored.
        /// </summary>
        private void NetworkVarGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if( e.ColumnIndex > 0)
                return;
            // User click on a Column header
            if (e.RowIndex == -1)
                return;

            // Set the Property struct
            EditProperty.GridProperties.Clear();
            // The first number in each cGridProperty is the grid column that receives that
            // property's value. Column 0 (Object ID) is never in this list. Columns 3 to 5 hold
            // the remote link (device, object type, instance) and column 6 the value it carries.
            EditProperty.GridProperties.Add(new cGridProperty(1, BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME));
            EditProperty.GridProperties.Add(new cGridProperty(2, BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION));
            EditProperty.GridProperties.Add(new cGridProperty(3, BACnetEnums.BACNET_PROPERTY_ID.PROP_REMOTE_DEVICE_ID));
            EditProperty.GridProperties.Add(new cGridProperty(4, BACnetEnums.BACNET_PROPERTY_ID.PROP_REMOTE_OBJECT_TYPE));
            EditProperty.GridProperties.Add(new cGridProperty(5, BACnetEnums.BACNET_PROPERTY_ID.PROP_REMOTE_OBJECT_INSTANCE));
            EditProperty.GridProperties.Add(new cGridProperty(6, BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE));

            Main.ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, NetworkVarGrid);
        }

        /// <summary>
        /// Double clicks on column 0 or 1 (Object ID, Object Name) match no case.
        /// </summary>
        private void NetworkVarGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = e.ColumnIndex;
            // The case numbers are column indices in the order the columns were added to
            // NetworkVarGrid, and must stay in step with the GridProperties columns above.
            switch (i)
            {
                case 2: // Description
                    EditProperty.EditPropertyDescription(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE,
                        NetworkVarGrid, i);
                    break;

                case 3: // Remote Device ID
                    EditProperty.EditPropertyRemoteDeviceID(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE,
                        NetworkVarGrid, i);
                    break;

                case 4: // Remote Object Type
                    EditProperty.EditPropertyRemoteObjectType(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE,
                        NetworkVarGrid, i);
                    break;

                case 5: // Remote Object Instance
                    EditProperty.EditPropertyRemoteObjectInstance(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE,
                        NetworkVarGrid, i);
                    break;

                case 6: // Present Value
                    // Column 4 (Object Type) tells the editor whether the remote point can be
                    // written and whether it is binary; the value is written to column 6.
                    EditProperty.EditPropertyRemotePresentValue(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE,
                        NetworkVarGrid, 4, i);
                    break;
            }
        }
    }
}
