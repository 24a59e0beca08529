/*
 * Hosts the configuration window. Nine borderless child forms are embedded as panels at one spot
 * on this form, and the Show methods and SubObjectsClear switch which of them is visible. The
 * constructor builds the panels, fills the object grids with placeholder rows, creates the BACnet
 * stack and lists the PC's network adapters, then applies saved settings from Init.txt, so the
 * adapter combo is filled before the file is read. CreateDeviceList runs a device search over UDP
 * or MS/TP and lists what answers. AdjustGridRows later shows and resets as many grid rows as the
 * chosen device reports for each object kind. Shared state lives in fields such as DeviceSelect,
 * DeviceRTOS and NetworkSelect and in the static BACnetData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BACnet;
using Helpers;

namespace ConfigSOLMEVIA
{
    public partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in the constructor; CreateDeviceList uses it to stop, set up and restart the UDP
        /// network and to search for devices.
        /// </summary>
        public BACnetStack BACStack = null;
        /// <summary>
        /// Together with ProgramName this forms the window title, with the name first and the two
        /// joined by a dash.
        /// </summary>
        private string ProgramVersion = "Version 4.1f, Sep 7, 2023 win7";
        private string ProgramName = "SOLMEVIA Configuration Plus";

        private bool Resizing = false;

        public int HexAddress = 0;
        public int MaxAddress = 32512;

        /// <summary>
        /// DeviceSelect values of the models whose analog inputs the panels know; CPNET_USB is a
        /// device of unknown model.
        /// </summary>
        public static class USB_SelectDevice
        {
            public const int CPNET_USB = 0;
            public const int CPNET_USB_LIGHTING = 2;
            public const int CPNET_USB_CO2_DISPLAY = 3;
            public const int CPNET_USB_CO2_NO_DISPLAY = 4;
            public const int CPNET_USB_CO2_DUCT = 7;
            public const int CPNET_USB_CO2_DUCT_NO_DISPLAY = 8;
        }

        /// <summary>
        /// -1 means no device is chosen; CreateDeviceList puts it back to -1 on every search, along
        /// with DeviceRTOS and DeviceUUID.
        /// </summary>
        public int DeviceSelect = -1;
        /// <summary>
        /// While false, AdjustGridRows hides every network variable row even when
        /// NetworkVariableCount is positive.
        /// </summary>
        public bool DeviceRTOS = false;
        public bool DeviceUUID = false;
        /// <summary>
        /// Set to this in the constructor; the panels receive it as their Main, and ResizeGrids
        /// sizes them from its Width and Height.
        /// </summary>
        public MainForm Self = null;

        /// <summary>
        /// Each panel is a Form that the constructor builds and adds to this form's Controls; only
        /// their Visible flags change afterwards in the code here.
        /// </summary>
        public subDevice SubDevice;
        public subAnalogInput SubAnalogInput;
        public subAnalogOutput SubAnalogOutput;
        public subAnalogValue SubAnalogValue;
        public subBinaryInput SubBinaryInput;
        public subBinaryOutput SubBinaryOutput;
        public subBinaryValue SubBinaryValue;
        public subNetworkVariable SubNetworkVariable;
        public subProgram SubProgram;

        private DataGridViewRow TempRow;
        private DataGridViewCell TempCell;
        /// <summary>
        /// Set by LoadINIFile to Init.txt in the startup folder, and SaveINIFile writes to the same
        /// path, so it stays empty until LoadINIFile has run.
        /// </summary>
        private string InitFileName = "";
        /// <summary>
        /// Index into PCNetworkCombo of the adapter in use; LoadINIFile sets it on a name match,
        /// CreateDeviceList sets it from the current selection, and SaveINIFile reads it.
        /// </summary>
        private int NetworkSelect = 0;
        private byte[] Data;
        private byte[] Diff;

        /// <summary>
        /// Makes the column visible when propid appears anywhere in BACnetData.ReadProperties,
        /// stopping at the first match. It never hides a column, so a column shown once stays
        /// shown, and an empty list leaves the column as it was.
        /// </summary>
        public void EnableGridColumn(DataGridViewColumn column, BACnet.BACnetEnums.BACNET_PROPERTY_ID propid)
        {
            foreach (Property p in BACnetData.ReadProperties)
            {
                if (p.ObjectProperty == propid)
                {
                    column.Visible = true;
                    break;
                }
            }
        }
        /// <summary>
        /// Walks every row that AddGridRows gave each grid (Size[0] rows per object kind) and shows
        /// the first Count rows, where Count is how many objects of that kind the device has. Each
        /// shown row gets its instance from the matching BACnetData ObjectIDs array, and every
        /// other cell is emptied; rows from Count onward are hidden. For example, with
        /// AnalogInputSize[0] = 8 and AnalogInputCount = 3, rows 0 to 2 show the first three
        /// AIObjectIDs and rows 3 to 7 are hidden.
        /// </summary>
        public void AdjustGridRows()
        {
            int i;
            uint Instance;

            // Rows[i] exists for every i here because AddGridRows added exactly AnalogInputSize[0]
            // rows, and AIObjectIDs must hold at least AnalogInputCount entries. A count larger
            // than Size[0] still shows only Size[0] rows.
            for (i = 0; i < AnalogInputSize[0]; i++)
            {
                // A count of zero or below hides every row of this grid.
                if (AnalogInputCount <= 0)
                    SubAnalogInput.AnalogInputGrid.Rows[i].Visible = false;
                else
                {
                    // Count is positive in this branch, so the row is shown exactly when i <
                    // AnalogInputCount.
                    SubAnalogInput.AnalogInputGrid.Rows[i].Visible = i < (AnalogInputCount > 0 ? AnalogInputCount : AnalogInputSize[DeviceSelect]);
                    if (SubAnalogInput.AnalogInputGrid.Rows[i].Visible)
                    {
                        // The instance is shown as text, and the other cells are emptied so that
                        // no value left from an earlier device remains in a shown row.
                        Instance = BACnetData.AIObjectIDs[i];
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["ObjectID"].Value = Instance.ToString();
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["ObjectName"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["Description"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["PresentValue"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["Minimum"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["Maximum"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["Offset"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["Scale"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["COVIncrement"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["Units"].Value = "";
                        SubAnalogInput.AnalogInputGrid.Rows[i].Cells["InputType"].Value = "";
                    }
                }
            }
            // Same scheme for analog outputs, which have PowerOn and Initialize cells in place of
            // the Offset and InputType cells of analog inputs.
            for (i = 0; i < AnalogOutputSize[0]; i++)
            {
                if (AnalogOutputCount <= 0)
                    SubAnalogOutput.AnalogOutputGrid.Rows[i].Visible = false;
                else
                {
                    SubAnalogOutput.AnalogOutputGrid.Rows[i].Visible = i < (AnalogOutputCount > 0 ? AnalogOutputCount : AnalogOutputSize[DeviceSelect]);
                    if (SubAnalogOutput.AnalogOutputGrid.Rows[i].Visible)
                    {
                        Instance = BACnetData.AOObjectIDs[i];
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["ObjectID"].Value = Instance.ToString();
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["ObjectName"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["Description"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["PresentValue"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["Minimum"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["Maximum"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["Scale"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["COVIncrement"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["PowerOn"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["Initialize"].Value = "";
                        SubAnalogOutput.AnalogOutputGrid.Rows[i].Cells["Units"].Value = "";
                    }
                }
            }
            // Analog values empty only the name, description, present value, COV increment and
            // units cells besides setting the instance.
            for (i = 0; i < AnalogValueSize[0]; i++)
            {
                if (AnalogValueCount <= 0)
                    SubAnalogValue.AnalogValueGrid.Rows[i].Visible = false;
                else
                {
                    SubAnalogValue.AnalogValueGrid.Rows[i].Visible = i < (AnalogValueCount > 0 ? AnalogValueCount : AnalogValueSize[DeviceSelect]);
                    if (SubAnalogValue.AnalogValueGrid.Rows[i].Visible)
                    {
                        Instance = BACnetData.AVObjectIDs[i];
                        SubAnalogValue.AnalogValueGrid.Rows[i].Cells["ObjectID"].Value = Instance.ToString();
                        SubAnalogValue.AnalogValueGrid.Rows[i].Cells["ObjectName"].Value = "";
                        SubAnalogValue.AnalogValueGrid.Rows[i].Cells["Description"].Value = "";
                        SubAnalogValue.AnalogValueGrid.Rows[i].Cells["PresentValue"].Value = "";
                        SubAnalogValue.AnalogValueGrid.Rows[i].Cells["COVIncrement"].Value = "";
                        SubAnalogValue.AnalogValueGrid.Rows[i].Cells["Units"].Value = "";
                    }
                }
            }
            // Binary inputs empty only the name, description and present value cells.
            for (i = 0; i < BinaryInputSize[0]; i++)
            {
                if (BinaryInputCount <= 0)
                    SubBinaryInput.BinaryInputGrid.Rows[i].Visible = false;
                else
                {
                    SubBinaryInput.BinaryInputGrid.Rows[i].Visible = i < (BinaryInputCount > 0 ? BinaryInputCount : BinaryInputSize[DeviceSelect]);
                    if (SubBinaryInput.BinaryInputGrid.Rows[i].Visible)
                    {
                        Instance = BACnetData.BIObjectIDs[i];
                        SubBinaryInput.BinaryInputGrid.Rows[i].Cells["ObjectID"].Value = Instance.ToString();
                        SubBinaryInput.BinaryInputGrid.Rows[i].Cells["ObjectName"].Value = "";
                        SubBinaryInput.BinaryInputGrid.Rows[i].Cells["Description"].Value = "";
                        SubBinaryInput.BinaryInputGrid.Rows[i].Cells["PresentValue"].Value = "";
                    }
                }
            }
            // Binary outputs empty the same cells as binary inputs plus PowerOn and Initialize.
            for (i = 0; i < BinaryOutputSize[0]; i++)
            {
                if (BinaryOutputCount <= 0)
                    SubBinaryOutput.BinaryOutputGrid.Rows[i].Visible = false;
                else
                {
                    SubBinaryOutput.BinaryOutputGrid.Rows[i].Visible = i < (BinaryOutputCount > 0 ? BinaryOutputCount : BinaryOutputSize[DeviceSelect]);
                    if (SubBinaryOutput.BinaryOutputGrid.Rows[i].Visible)
                    {
                        Instance = BACnetData.BOObjectIDs[i];
                        SubBinaryOutput.BinaryOutputGrid.Rows[i].Cells["ObjectID"].Value = Instance.ToString();
                        SubBinaryOutput.BinaryOutputGrid.Rows[i].Cells["ObjectName"].Value = "";
                        SubBinaryOutput.BinaryOutputGrid.Rows[i].Cells["Description"].Value = "";
                        SubBinaryOutput.BinaryOutputGrid.Rows[i].Cells["PresentValue"].Value = "";
                        SubBinaryOutput.BinaryOutputGrid.Rows[i].Cells["PowerOn"].Value = "";
                        SubBinaryOutput.BinaryOutputGrid.Rows[i].Cells["Initialize"].Value = "";
                    }
                }
            }
            for (i = 0; i < BinaryValueSize[0]; i++)
            {
                if (BinaryValueCount <= 0)
                    SubBinaryValue.BinaryValueGrid.Rows[i].Visible = false;
                else
                {
                    SubBinaryValue.BinaryValueGrid.Rows[i].Visible = i < (BinaryValueCount > 0 ? BinaryValueCount : BinaryValueSize[DeviceSelect]);
                    if (SubBinaryValue.BinaryValueGrid.Rows[i].Visible)
                    {
                        Instance = BACnetData.BVObjectIDs[i];
                        SubBinaryValue.BinaryValueGrid.Rows[i].Cells["ObjectID"].Value = Instance.ToString();
                        SubBinaryValue.BinaryValueGrid.Rows[i].Cells["ObjectName"].Value = "";
                        SubBinaryValue.BinaryValueGrid.Rows[i].Cells["Description"].Value = "";
                        SubBinaryValue.BinaryValueGrid.Rows[i].Cells["PresentValue"].Value = "";
                    }
                }
            }
            // Network variable rows also need DeviceRTOS; without it they stay hidden whatever the
            // count. Shown rows also empty their DeviceID, ObjectType and ObjectInstance cells.
            for (i = 0; i < NetworkVariableSize[0]; i++)
            {
                if (NetworkVariableCount <= 0)
                    SubNetworkVariable.NetworkVarGrid.Rows[i].Visible = false;
                else if (DeviceRTOS)
                {
                    SubNetworkVariable.NetworkVarGrid.Rows[i].Visible = i < (NetworkVariableCount > 0 ? NetworkVariableCount : NetworkVariableSize[DeviceSelect]);
                    if (SubNetworkVariable.NetworkVarGrid.Rows[i].Visible)
                    {
                        Instance = BACnetData.NVObjectIDs[i];
                        SubNetworkVariable.NetworkVarGrid.Rows[i].Cells["ObjectID"].Value = Instance.ToString();
                        SubNetworkVariable.NetworkVarGrid.Rows[i].Cells["ObjectName"].Value = "";
                        SubNetworkVariable.NetworkVarGrid.Rows[i].Cells["Description"].Value = "";
                        SubNetworkVariable.NetworkVarGrid.Rows[i].Cells["DeviceID"].Value = "";
                        SubNetworkVariable.NetworkVarGrid.Rows[i].Cells["ObjectType"].Value = "";
                        SubNetworkVariable.NetworkVarGrid.Rows[i].Cells["ObjectInstance"].Value = "";
                        SubNetworkVariable.NetworkVarGrid.Rows[i].Cells["PresentValue"].Value = "";
                    }
                }
                else
                    SubNetworkVariable.NetworkVarGrid.Rows[i].Visible = false;
            }
        }
        /// <summary>
        /// Appends count placeholder rows to grid. Tag always holds the zero-based index, while the
        /// label in cell 0 starts at 0 when zero is true and at 1 otherwise. For example, count 3
        /// with name "Binary Input " gives "Binary Input 0" to "Binary Input 2" when zero is true
        /// and "Binary Input 1" to "Binary Input 3" when it is false, with tags 0 to 2 either way.
        /// Cells 1 and 2, and cells 3 up to cols, get "???", and read-only cells are grayed.
        /// </summary>
        public void AddRows(DataGridView grid, string name, int count, int cols, bool zero)
        {
            int i;

            for (i = 1; i <= count; i++)
            {
                TempRow = new DataGridViewRow();
                TempRow.Tag = i - 1;
                TempCell = new DataGridViewTextBoxCell();
                if (zero)
                    TempCell.Value = name + (i - 1).ToString();
                else
                    TempCell.Value = name + (i).ToString();
                TempRow.Cells.Add(TempCell);
                // Only the label cell is built by hand; the cells indexed below are read from the
                // row after Rows.Add, so the grid needs at least max(cols, 2) + 1 columns.
                grid.Rows.Add(TempRow);

                TempCell = TempRow.Cells[0];
                // ReadOnly is checked only after the row has joined the grid, so it reflects the
                // cell's place in the grid rather than a bare cell.
                if (TempCell.ReadOnly)
                {
                    TempCell.Style.BackColor = Color.LightGray;
                    TempCell.Style.ForeColor = Color.Black;
                }
                TempCell = TempRow.Cells[1];
                TempCell.Value = "???";
                if (TempCell.ReadOnly)
                {
                    TempCell.Style.BackColor = Color.LightGray;
                    TempCell.Style.ForeColor = Color.Black;
                }
                TempCell = TempRow.Cells[2];
                TempCell.Value = "???";
                if (TempCell.ReadOnly)
                {
                    TempCell.Style.BackColor = Color.LightGray;
                    TempCell.Style.ForeColor = Color.Black;
                }
                // cols is the highest cell index filled, not a count: cols 9 fills cells 1 to 9,
                // cols 2 fills only cells 1 and 2, and any cols below 3 behaves like 2.
                if (cols >= 3)
                {
                    TempCell = TempRow.Cells[3];
                    TempCell.Value = "???";
                    if (TempCell.ReadOnly)
                    {
                        TempCell.Style.BackColor = Color.LightGray;
                        TempCell.Style.ForeColor = Color.Black;
                    }
                }
                if (cols >= 4)
                {
                    TempCell = TempRow.Cells[4];
                    TempCell.Value = "???";
                    if (TempCell.ReadOnly)
                    {
                        TempCell.Style.BackColor = Color.LightGray;
                        TempCell.Style.ForeColor = Color.Black;
                    }
                }
                if (cols >= 5)
                {
                    TempCell = TempRow.Cells[5];
                    TempCell.Value = "???";
                    if (TempCell.ReadOnly)
                    {
                        TempCell.Style.BackColor = Color.LightGray;
                        TempCell.Style.ForeColor = Color.Black;
                    }
                }
                if (cols >= 6)
                {
                    TempCell = TempRow.Cells[6];
                    TempCell.Value = "???";
                    if (TempCell.ReadOnly)
                    {
                        TempCell.Style.BackColor = Color.LightGray;
                        TempCell.Style.ForeColor = Color.Black;
                    }
                }
                if (cols >= 7)
                {
                    TempCell = TempRow.Cells[7];
                    TempCell.Value = "???";
                    if (TempCell.ReadOnly)
                    {
                        TempCell.Style.BackColor = Color.LightGray;
                        TempCell.Style.ForeColor = Color.Black;
                    }
                }
                if (cols >= 8)
                {
                    TempCell = TempRow.Cells[8];
                    TempCell.Value = "???";
                    if (TempCell.ReadOnly)
                    {
                        TempCell.Style.BackColor = Color.LightGray;
                        TempCell.Style.ForeColor = Color.Black;
                    }
                }
                if (cols >= 9)
                {
                    TempCell = TempRow.Cells[9];
                    TempCell.Value = "???";
                    if (TempCell.ReadOnly)
                    {
                        TempCell.Style.BackColor = Color.LightGray;
                        TempCell.Style.ForeColor = Color.Black;
                    }
                }
            }
        }
        /// <summary>
        /// Appends one row labelled name, with cells 1 to 3 set to "???", so the grid needs at
        /// least four columns. Tag is the row count before the add, which equals the new row's
        /// position; the three analog input default rows therefore get tags 0, 1 and 2. Unlike in
        /// AddRows, the label cell is grayed whether or not it is read-only.
        /// </summary>
        private void AddDefaultGridRow(DataGridView grid, string name)
        {
            TempRow = new DataGridViewRow();
            TempRow.Tag = grid.RowCount;
            TempCell = new DataGridViewTextBoxCell();
            TempCell.Value = name;
            TempRow.Cells.Add(TempCell);
            grid.Rows.Add(TempRow);
            TempCell = TempRow.Cells[0];
            TempCell.Style.BackColor = Color.LightGray;
            TempCell.Style.ForeColor = Color.Black;
            TempCell = TempRow.Cells[1];
            TempCell.Value = "???";
            TempCell = TempRow.Cells[2];
            TempCell.Value = "???";
            TempCell = TempRow.Cells[3];
            TempCell.Value = "???";
        }
        /// <summary>
        /// Creates Size[0] rows in each object grid, which is the row count AdjustGridRows depends
        /// on. It also adds the fixed default-scaling rows: three for analog inputs and one for
        /// analog outputs. The cols argument is the last cell index AddRows fills, for example 9
        /// for analog inputs and 2 for binary values. The constructor calls it once; a second call
        /// would append a second set of rows after the first.
        /// </summary>
        private void AddGridRows()
        {
            AddRows(SubAnalogInput.AnalogInputGrid, "Analog Input ", AnalogInputSize[0], 9, true);
            AddRows(SubAnalogOutput.AnalogOutputGrid, "Analog Output ", AnalogOutputSize[0], 9, true);
            AddRows(SubAnalogValue.AnalogValueGrid, "Analog Value ", AnalogValueSize[0], 4, true);
            AddRows(SubBinaryInput.BinaryInputGrid, "Binary Input ", BinaryInputSize[0], 3, true);
            AddRows(SubBinaryOutput.BinaryOutputGrid, "Binary Output ", BinaryOutputSize[0], 4, true);
            AddRows(SubBinaryValue.BinaryValueGrid, "Binary Value ", BinaryValueSize[0], 2, true);
            AddRows(SubNetworkVariable.NetworkVarGrid, "Network Var ", NetworkVariableSize[0], 5, true);
            AddDefaultGridRow(SubAnalogInput.DefaultScalingAIGrid, "Degrees Celsius");
            AddDefaultGridRow(SubAnalogInput.DefaultScalingAIGrid, "Relative Humidity");
            AddDefaultGridRow(SubAnalogInput.DefaultScalingAIGrid, "Pascals");
            AddDefaultGridRow(SubAnalogOutput.DefaultScalingAOGrid, "Volts");
        }
        /// <summary>
        /// Sizes the seven object panels from the form's size, taking 180 pixels off the width (the
        /// panels sit 160 pixels from the left) and 180 or 160 pixels off the height. At the
        /// minimum form size of 1020 by 700, the analog input and output panels come out at 840 by
        /// 520 and the others at 840 by 540. The device and program panels are not resized here.
        /// </summary>
        private void ResizeGrids()
        {
            SubAnalogInput.Width = Self.Width - 180;
            SubAnalogInput.Height = Self.Height - 180;
            SubAnalogOutput.Width = Self.Width - 180;
            SubAnalogOutput.Height = Self.Height - 180;
            SubAnalogValue.Width = Self.Width - 180;
            SubAnalogValue.Height = Self.Height - 160;
            SubBinaryInput.Width = Self.Width - 180;
            SubBinaryInput.Height = Self.Height - 160;
            SubBinaryOutput.Width = Self.Width - 180;
            SubBinaryOutput.Height = Self.Height - 160;
            SubBinaryValue.Width = Self.Width - 180;
            SubBinaryValue.Height = Self.Height - 160;
            SubNetworkVariable.Width = Self.Width - 180;
            SubNetworkVariable.Height = Self.Height - 160;
        }
        /// <summary>
        /// The begin and end boxes are editable only while the range check is ticked, and
        /// CreateDeviceList reads them only then.
        /// </summary>
        private void SetEnables()
        {
            DeviceIDBeginText.Enabled = DeviceIDRangeCheck.Checked;
            DeviceIDEndText.Enabled = DeviceIDRangeCheck.Checked;
        }
        /// <summary>
        /// Accepts a non-empty string made only of the ASCII digits 0 to 9 (codes 48 to 57). "1234"
        /// passes, while "", "12a", "-5" and " 7" fail. Only the characters are checked, not the
        /// size of the number.
        /// </summary>
        private bool CheckDeviceID(string s)
        {
            int i;

            i = s.Length;
            if (i == 0)
                return false;
            for (i = 0; i < s.Length; i++)
            {
                if (s[i] < 48 || s[i] > 57)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Counts up to 9999 are shown as they are; 10000 and above, including exactly 10000, show
        /// as "&gt; 10000".
        /// </summary>
        public void ShowPacketRetryCount()
        {
            if (BACnetData.PacketRetryCount < 10000)
                RetryCountLabel.Text = "Packet Retries: " + BACnetData.PacketRetryCount.ToString();
            else
                RetryCountLabel.Text = "Packet Retries: > 10000";
        }
        /// <summary>
        /// Runs one device search and fills DeviceList with "network, instance" entries; for
        /// example, network 5 and instance 1001 give "5, 1001". The panels and both lists are
        /// cleared first and DeviceSelect, DeviceRTOS and DeviceUUID are reset, so no object view
        /// of an earlier device stays on screen. For UDP the network is stopped, set up on the
        /// selected adapter and started again after the search; MS/TP skips those steps.
        /// </summary>
        public void CreateDeviceList()
        {
            SubObjectsClear();
            DeviceList.Items.Clear();
            ObjectList.Items.Clear();

            if (UDPRadio.Checked)
            {
                // Stopping first lets NetworkSetup take the newly chosen adapter. If any check
                // below fails, the method returns with the network left stopped.
                if (BACnetData.NetworkStarted)
                    BACStack.NetworkStop();

                if (PCNetworkCombo.Items.Count == 0)
                {
                    MessageBox.Show("No Networks found");
                    return;
                }
                if (PCNetworkCombo.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a Network");
                    return;
                }
                NetworkSelect = PCNetworkCombo.SelectedIndex;
                if (!BACStack.NetworkSetup(NetworkSelect))
                {
                    MessageBox.Show("Selected Network not found");
                    return;
                }
                // After a successful setup the adapter and transport controls are disabled, and
                // nothing in this method enables them again.
                PCNetworkCombo.Enabled = false;
                PCIPNameLabel.Enabled = false;
                PCIPAddressLabel.Enabled = false;
                MSTPConfigBtn.Enabled = false;
                UDPRadio.Enabled = false;
                MSTPRadio.Enabled = false;
                MSTPCaptureCheck.Enabled = false;
            }
            DeviceSelect = -1;
            DeviceRTOS = false;
            DeviceUUID = false;
            VerifyDeviceIDBtn.Enabled = false;
            // Both bounds stay 0 when the range check is off or a box does not parse, since
            // TryParse writes 0 on failure.
            uint instmin = 0;
            uint instmax = 0;
            if (DeviceIDRangeCheck.Checked) {
                uint.TryParse(DeviceIDBeginText.Text, out instmin);
                uint.TryParse(DeviceIDEndText.Text, out instmax);
            }
            StatusLabel.Text = "Searching for devices ...";
            // The results are read from BACnetData.Devices as soon as this call returns.
            BACStack.GetDevices(1000, instmin, instmax);
            StatusLabel.Text = "Idle";
            DeviceList.Items.Clear();
            // With no device found, the MS/TP parameter buttons on the device panel are disabled
            // as well as VerifyDeviceIDBtn.
            if (BACnetData.Devices.Count == 0)
            {
                VerifyDeviceIDBtn.Enabled = false;
                SubDevice.ReadMSTPParamatersBtn.Enabled = false;
                SubDevice.WriteBaudRateBtn.Enabled = false;
                SubDevice.WriteMACAddressBtn.Enabled = false;
                SubDevice.WriteMaxMasterBtn.Enabled = false;
                MessageBox.Show("No Devices found");
            }
            else
            {
                foreach (Device d in BACnetData.Devices)
                {
                    DeviceList.Items.Add(d.Network.ToString() + ", " + d.Instance.ToString());
                }
            }
            // Restarts the network stopped above; this is reached only when every UDP check has
            // passed.
            if (UDPRadio.Checked)
                BACStack.NetworkStart();
        }
        /// <summary>
        /// Reads key=value lines from Init.txt in the program folder and applies the known keys to
        /// the adapter combo, the MS/TP settings in BACnetData and the range controls. A missing
        /// file changes nothing. Unknown keys are skipped, and keys must match exactly, case
        /// included. A value is only the text between the first and second '='. The constructor
        /// calls this after filling PCNetworkCombo, which the adapter match needs.
        /// </summary>
        private void LoadINIFile()
        {
            InitFileName = Application.StartupPath + "\\Init.txt";
            char[] separators = new char[] { '=' };
            string[] parts;
            string line;
            StreamReader reader = null;
            int i;

            if (File.Exists(InitFileName))
            {
                reader = new FileInfo(InitFileName).OpenText();
                try
                {
                    while (!reader.EndOfStream)
                    {
                        line = reader.ReadLine();
                        parts = line.Split(separators);
                        if (parts[0] == "UDP_Network_Card")
                        {
                            // The saved adapter is matched by its description text. If no entry
                            // matches, the default selection of the first adapter is kept. A match
                            // is also what SaveINIFile writes back until a search selects another.
                            for (i = 0; i < PCNetworkCombo.Items.Count; i++)
                            {
                                if (parts[1] == PCNetworkCombo.Items[i].ToString())
                                {
                                    PCNetworkCombo.SelectedIndex = i;
                                    NetworkSelect = i;
                                    break;
                                }
                            }
                        }
                        if (parts[0] == "MSTP_Port")
                            BACnetData.MSTP_Port = parts[1];
                        // Convert throws on text that is not a number or does not fit the type,
                        // and the catch below then ends the load; for the byte keys, 255 fits and
                        // 256 fails.
                        if (parts[0] == "MSTP_Baud")
                            BACnetData.MSTP_Baud = Convert.ToInt32(parts[1]);
                        if (parts[0] == "MSTP_MAC_Address")
                            BACnetData.MSTP_MAC_Address = Convert.ToByte(parts[1]);
                        if (parts[0] == "MSTP_Max_Master")
                            BACnetData.MSTP_Max_Master = Convert.ToByte(parts[1]);
                        if (parts[0] == "MSTP_Network_Number")
                            BACnetData.MSTP_Network_Number = Convert.ToInt32(parts[1]);
                        // Only the exact text True ticks the box; anything else, including
                        // lower-case true, clears it.
                        if (parts[0] == "MSTP_Capture")
                            MSTPCaptureCheck.Checked = parts[1] == "True";
                        if (parts[0] == "Range_Check")
                            DeviceIDRangeCheck.Checked = parts[1] == "True";
                        if (parts[0] == "Device_ID_Begin")
                            DeviceIDBeginText.Text = parts[1];
                        if (parts[0] == "Device_ID_End")
                            DeviceIDEndText.Text = parts[1];
                    }
                }
                catch
                {
                    // A known key without a value, or a number that does not parse, ends the
                    // load there; what was read before it is kept.
                    MessageBox.Show(InitFileName + " not read\n");
                }
                // The catch takes every exception from the loop, so the reader is closed on both
                // paths.
                reader.Close();
            }
        }
        /// <summary>
        /// Overwrites Init.txt with the current adapter name, MS/TP settings and range controls in
        /// the key=value form that LoadINIFile reads. The range flag is written as True or False,
        /// which LoadINIFile turns back into the same state, and numbers use their default text
        /// form. If the file cannot be created, a message is shown and nothing is written.
        /// </summary>
        private void SaveINIFile()
        {
            StreamWriter writer = null;

            try
            {
                writer = new FileInfo(InitFileName).CreateText();
            }
            catch
            {
                MessageBox.Show(InitFileName + " not created\n");
                return;
            }
            // With no adapter at NetworkSelect (none found) the name is left empty.
            writer.WriteLine("UDP_Network_Card=" + (NetworkSelect < PCNetworkCombo.Items.Count ? PCNetworkCombo.Items[NetworkSelect] : ""));
            writer.WriteLine("MSTP_Port=" + BACnetData.MSTP_Port);
            writer.WriteLine("MSTP_Baud=" + BACnetData.MSTP_Baud);
            writer.WriteLine("MSTP_MAC_Address=" + BACnetData.MSTP_MAC_Address);
            writer.WriteLine("MSTP_Max_Master=" + BACnetData.MSTP_Max_Master);
            writer.WriteLine("MSTP_Network_Number=" + BACnetData.MSTP_Network_Number);
            writer.WriteLine("Range_Check=" + (DeviceIDRangeCheck.Checked ? "True" : "False"));
            writer.WriteLine("Device_ID_Begin=" + DeviceIDBeginText.Text);
            writer.WriteLine("Device_ID_End=" + DeviceIDEndText.Text);
            writer.Close();
        }
        private int HexEditCol = 0;
        private int HexEditRow = 0;
        public List<Property> Properties = new List<Property>();
        public List<Property> Priorities = new List<Property>();
        public MainForm()
        {
            InitializeComponent();
            Self = this;

            SubDevice = new subDevice();
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls, because WinForms rejects a top-level form as a child.
            SubDevice.TopLevel = false;
            SubDevice.Visible = false;
            SubDevice.FormBorderStyle = FormBorderStyle.None;
            // Every panel sits at the same spot, 160 from the left and 120 from the top, so they
            // overlap and only visibility decides which one is seen.
            SubDevice.Top = 120;
            SubDevice.Left = 160;
            // Main gives the panel a path back to this form and its shared fields.
            SubDevice.Main = Self;

            SubAnalogInput    = new subAnalogInput();
            SubAnalogInput.TopLevel = false;
            SubAnalogInput.Visible = false;
            SubAnalogInput.FormBorderStyle = FormBorderStyle.None;
            SubAnalogInput.Top = 120;
            SubAnalogInput.Left = 160;
            SubAnalogInput.Main = Self;

            SubAnalogOutput = new subAnalogOutput();
            SubAnalogOutput.TopLevel = false;
            SubAnalogOutput.Visible = false;
            SubAnalogOutput.FormBorderStyle = FormBorderStyle.None;
            SubAnalogOutput.Top = 120;
            SubAnalogOutput.Left = 160;
            SubAnalogOutput.Main = Self;

            SubAnalogValue = new subAnalogValue();
            SubAnalogValue.TopLevel = false;
            SubAnalogValue.Visible = false;
            SubAnalogValue.FormBorderStyle = FormBorderStyle.None;
            SubAnalogValue.Top = 120;
            SubAnalogValue.Left = 160;
            SubAnalogValue.Main = Self;

            SubBinaryInput = new subBinaryInput();
            SubBinaryInput.TopLevel = false;
            SubBinaryInput.Visible = false;
            SubBinaryInput.FormBorderStyle = FormBorderStyle.None;
            SubBinaryInput.Top = 120;
            SubBinaryInput.Left = 160;
            SubBinaryInput.Main = Self;

            SubBinaryOutput = new subBinaryOutput();
            SubBinaryOutput.TopLevel = false;
            SubBinaryOutput.Visible = false;
            SubBinaryOutput.FormBorderStyle = FormBorderStyle.None;
            SubBinaryOutput.Top = 120;
            SubBinaryOutput.Left = 160;
            SubBinaryOutput.Main = Self;

            SubBinaryValue = new subBinaryValue();
            SubBinaryValue.TopLevel = false;
            SubBinaryValue.Visible = false;
            SubBinaryValue.FormBorderStyle = FormBorderStyle.None;
            SubBinaryValue.Top = 120;
            SubBinaryValue.Left = 160;
            SubBinaryValue.Main = Self;

            SubNetworkVariable = new subNetworkVariable();
            SubNetworkVariable.TopLevel = false;
            SubNetworkVariable.Visible = false;
            SubNetworkVariable.FormBorderStyle = FormBorderStyle.None;
            SubNetworkVariable.Top = 120;
            SubNetworkVariable.Left = 160;
            SubNetworkVariable.Main = Self;

            SubProgram = new subProgram();
            SubProgram.TopLevel = false;
            SubProgram.Visible = false;
            SubProgram.FormBorderStyle = FormBorderStyle.None;
            SubProgram.Top = 120;
            SubProgram.Left = 160;
            SubProgram.Main = Self;

            Self.Controls.Add(SubDevice);
            Self.Controls.Add(SubAnalogInput);
            Self.Controls.Add(SubAnalogOutput);
            Self.Controls.Add(SubAnalogValue);
            Self.Controls.Add(SubBinaryInput);
            Self.Controls.Add(SubBinaryOutput);
            Self.Controls.Add(SubBinaryValue);
            Self.Controls.Add(SubNetworkVariable);
            Self.Controls.Add(SubProgram);

            // The property editor is given this form and a single dialog instance here.
            EditProperty.Main = Self;
            EditProperty.DlgProperty = new dlgProperty();

            Text = ProgramName + " - " + ProgramVersion;

            // The serial number, unique ID and SEEPROM controls start hidden. The serial label is
            // moved to the vendor label's column, and the reboot button is moved up into the place
            // of the hidden erase buttons.
            SubDevice.SerialNumberLabel.Visible = false;
            SubDevice.SerialNumberCaption.Visible = false;
            SubDevice.SerialNumberLabel.Left = SubDevice.VendorLabel.Left;
            SubDevice.SerialNumberText.Visible = false;
            SubDevice.SerialNumberWriteBtn.Visible = false;
            SubDevice.UniqueIDLabel.Visible = false;
            SubDevice.UniqueIDText.Visible = false;
            SubDevice.GenerateSNBtn.Visible = false;
            SubProgram.Read0000Btn.Visible = false;
            SubDevice.SerialNumberText.Visible = false;
            SubProgram.SEEPROM0000Label.Visible = false;
            SubProgram.SEEPROM0010Label.Visible = false;
            SubProgram.SEEPROM0020Label.Visible = false;
            SubProgram.SEEPROM0030Label.Visible = false;
            SubProgram.SEEPROM1000Label.Visible = false;
            SubProgram.SEEPROMHexEditorBtn.Visible = false;
            SubProgram.SEEPROMHexEditorBtn.Visible = false;
            SubProgram.EraseProgramSEEPROMBtn.Visible = false;
            SubProgram.EraseObjectDataSEEPROMBtn.Visible = false;
            SubProgram.RebootDeviceBtn.Top = SubProgram.EraseObjectDataSEEPROMBtn.Top;

            this.MinimumSize = new Size(1020, 700);
            // The grids get their fixed rows here, before any search can lead to AdjustGridRows
            // indexing them.
            AddGridRows();

            Data = new byte[32768];
            Diff = new byte[32768];

            BACStack = new BACnetStack();
            PCNetworkCombo.Items.Clear();
            PCIPNameLabel.Text = "";
            PCIPAddressLabel.Text = "";
            // Adapters are added in BACnetData.LocalNets order, so a combo index is also a
            // LocalNets index, which is what NetworkSetup receives. The first adapter is
            // preselected; with none, the combo stays empty and a UDP search reports that no
            // networks were found.
            for (int i = 0; i < BACnetData.LocalNets.Count(); i++)
            {
                PCNetworkCombo.Items.Add(BACnetData.LocalNets[i].Description);
                if (i == 0)
                {
                    PCNetworkCombo.SelectedIndex = 0;
                    PCNetworkCombo.Enabled = true;
                }
            }

            // Runs after the combo is filled so that a saved adapter name can be matched to an
            // entry.
            LoadINIFile();

            ShowPacketRetryCount();
            SetEnables();
            StatusLabel.Text = "Idle";
        }

        /// <summary>
        /// Hides all nine panels; CreateDeviceList calls this before each search.
        /// </summary>
        public void SubObjectsClear()
        {
            SubDevice.Visible = false;
            SubAnalogInput.Visible = false;
            SubAnalogOutput.Visible = false;
            SubAnalogValue.Visible = false;
            SubBinaryInput.Visible = false;
            SubBinaryOutput.Visible = false;
            SubBinaryValue.Visible = false;
            SubNetworkVariable.Visible = false;
            SubProgram.Visible = false;
        }
        /// <summary>
        /// Shows only the device panel and hides the other eight.
        /// </summary>
        public void ShowSubDevice()
        {
            SubDevice.Visible = true;
            SubAnalogInput.Visible = false;
            SubAnalogOutput.Visible = false;
            SubAnalogValue.Visible = false;
            SubBinaryInput.Visible = false;
            SubBinaryOutput.Visible = false;
            SubBinaryValue.Visible = false;
            SubNetworkVariable.Visible = false;
            SubProgram.Visible = false;
        }
        /// <summary>
        /// Shows only the analog input panel and hides the other eight.
        /// </summary>
        public void ShowSubAnalogInput()
        {
            SubAnalogInput.Visible = true;
            SubDevice.Visible = false;
            SubAnalogOutput.Visible = false;
            SubAnalogValue.Visible = false;
            SubBinaryInput.Visible = false;
            SubBinaryOutput.Visible = false;
            SubBinaryValue.Visible = false;
            SubNetworkVariable.Visible = false;
            SubProgram.Visible = false;
        }
        /// <summary>
        /// Shows only the analog output panel and hides the other eight.
        /// </summary>
        public void ShowSubAnalogOutput()
        {
            SubAnalogOutput.Visible = true;
            SubDevice.Visible = false;
            SubAnalogInput.Visible = false;
            SubAnalogValue.Visible = false;
            SubBinaryInput.Visible = false;
            SubBinaryOutput.Visible = false;
            SubBinaryValue.Visible = false;
            SubNetworkVariable.Visible = false;
            SubProgram.Visible = false;
        }
    }
}
