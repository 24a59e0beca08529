/*
 * Shows a device's objects in seven tabbed grids: analog input, output and value, binary input,
 * output and value, and network variables. It reads and writes their properties through the
 * MainForm held in Main. A single click on a row's first column walks that grid's columns, maps
 * each column index to a property id, and calls Main.ReadProperty or Main.ReadDefaultProperty for
 * it. A double-click routes the column to one EditProperty helper. That helper reconfigures the
 * one shared dlgProperty, seeds it from the grid cell, and on OK builds a space-separated command
 * string for Main.WriteProperty, or hands raw text to Main.WriteDefaultProperty. Main must be
 * assigned by whoever creates the form before any grid is clicked, and each grid's column order
 * must stay in step with the index switches in its handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BACnet;
using static BACnet.BACnetEnums;

namespace ConfigSOLMEVIA
{
    /// <summary>
    /// The form keeps no object data of its own: the grids hold what was read, and every read and
    /// write goes through Main.
    /// </summary>
    public class SolmeviaConfigForm : Form
    {
        /// <summary>
        /// Property ids are kept as int constants because Main.ReadProperty and Main.WriteProperty
        /// take the id as an int, so the enum members are cast once here.
        /// </summary>
        private const int PropPowerOnValue = (int)BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE;
        private const int PropInitializeValue = (int)BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE;
        /// <summary>
        /// These three ids have no enum member. The default-scaling grids read them as plain ints,
        /// and the double-click handlers cast them to BACNET_PROPERTY_ID only to fit
        /// EditDefaultAnalogData's parameter, which casts them back before writing.
        /// </summary>
        private const int PropDefaultMinValue = 9800;
        private const int PropDefaultMaxValue = 9801;
        private const int PropDefaultScale = 9802;
        private const int PropAnalogInputType = (int)BACNET_PROPERTY_ID.PROP_AI_AI_TYPE;
        private const int PropRemoteDeviceId = (int)BACNET_PROPERTY_ID.PROP_REMOTE_DEVICE_ID;
        private const int PropRemoteObjectType = (int)BACNET_PROPERTY_ID.PROP_REMOTE_OBJECT_TYPE;
        private const int PropRemoteObjectInstance = (int)BACNET_PROPERTY_ID.PROP_REMOTE_OBJECT_INSTANCE;

        /// <summary>
        /// The property dialog is created once here and reused by every editor below. Main is not
        /// set here and must be assigned afterwards.
        /// </summary>
        public SolmeviaConfigForm()
        {
            InitializeComponent();

            DlgProperty = new dlgProperty();
        }

        public void SetAnalogValueTextEnable()
        {
        }

        private void DefaultScalingAICheck_Click(object sender, EventArgs e)
        {
        }
        private void AIUnitsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void DefaultScalingAOCheck_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the spinner to its first step and shows it, then starts a timer whose ticks
        /// advance it.
        /// </summary>
        private void StartMonitorBtn_Click(object sender, EventArgs e)
        {
            SpinnerChar = 0;
            SpinnerLabel.Visible = true;

            // Each click creates and starts a timer of its own, so the tick handler runs once per
            // interval for every click made so far.
            System.Windows.Forms.Timer Delay = new System.Windows.Forms.Timer();
            Delay.Tick += new EventHandler(MonitorAnalogInput);
            Delay.Interval = 5000;  //  1000 milliseconds = 1 sec
            Delay.Start();
        }
        /// <summary>
        /// Each tick advances the shared SpinnerChar and picks the glyph from it. From 0 the ticks
        /// show "/", "-", "\", "-", then the default branch shows "|" and resets the counter to 0,
        /// so the cycle repeats every five ticks.
        /// </summary>
        private void MonitorAnalogInput(object sender, EventArgs e)
        {
            switch (++SpinnerChar)
            {
                case 1: SpinnerLabel.Text = "/"; break;
                case 2: SpinnerLabel.Text = "-"; break;
                case 3: SpinnerLabel.Text = "\\"; break;
                case 4: SpinnerLabel.Text = "-"; break;
                default: SpinnerLabel.Text = "|"; SpinnerChar = 0; break;
            }
            MessageBox.Show("Message");
        }
        #region HELPER_METHODS
        /// <summary>
        /// Edits the description of the selected row's object. It shows only the name text box,
        /// prefilled from the grid, and on OK writes the text as the description property.
        /// </summary>
        private void EditPropertyDescription(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            // Every editor checks the shared dialog first and does nothing at all if it is
            // missing.
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Object Description";
                // Every optional control is set explicitly because the dialog is shared: it keeps
                // whatever visibility the previous editor left, so a control not mentioned here
                // could still be showing.
                DlgProperty.ObjectNameText.Visible = true;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                // The write button is placed a fixed 48 pixels below the name box, and the dialog
                // ends 60 pixels below the button. With the name box at 40, the button sits at 88
                // and the dialog is 148 tall. The name box's Top is the anchor even in editors
                // that hide it.
                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;


                // Needs at least one selected row. The row's Tag is cast to int and used as the
                // row index into grid.Rows, so row i must carry the tag i.
                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                // Column 0 of the row is the object's name, shown as the dialog's heading. The
                // cell's Value must be non-null for ToString.
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.ObjectNameText.Text = cell.Value.ToString();
                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The command is space-separated: priority 0, then -1, then the code 7 used
                    // here for text, then the text itself. For a description of "Pump 2" this
                    // gives " 0 -1 7 Pump 2".
                    string s = " 0 -1 7 " + DlgProperty.ObjectNameText.Text;
                    Main.WriteProperty(otype, (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION, s, grid, col);
                }
            }
        }
        /// <summary>
        /// Edits a present value. It first tries to read the whole priority array and show it in a
        /// grid. If that read fails, it falls back to a single value, a Null box and a priority
        /// picker. The binary flag picks checkbox versus number entry and the command's value code.
        /// </summary>
        private void EditPropertyPresentValue(BACNET_OBJECT_TYPE otype, DataGridView grid, int col, bool binary)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = binary ? "Binary Present Value" : "Analog Present Value";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                // Only one of the two priority grids is shown, chosen by the flag.
                DlgProperty.AnalogPriorityGrid.Visible = !binary;
                DlgProperty.BinaryPriorityGrid.Visible = binary;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = !binary;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                // The width and height come from BinaryPriorityGrid in both modes, so the analog
                // grid is expected to be no larger. With a 300-pixel grid, the dialog is 332 wide
                // and the button sits grid height plus 16 below the name box.
                DlgProperty.Width = DlgProperty.BinaryPriorityGrid.Width + 32;
                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + DlgProperty.BinaryPriorityGrid.Height + 16;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;

                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];

                DlgProperty.ObjectLabel.Text = cell.Value.ToString();
                int instance = (int)row.Tag;

                // The shared Priorities list is emptied and given one PriorityArray entry, so the
                // read below asks for that property alone. Priority keeps a handle on that entry
                // for the dialog and the write loop.
                Main.Priorities.Clear();
                Main.Priorities.Add(new PriorityArray(BACNET_PROPERTY_ID.PROP_PRIORITY_ARRAY));
                PriorityArray Priority = (PriorityArray)Main.Priorities[0];

                string szPriority;
                string szCommand;

                // Reads from the device at BacnetData.DeviceIndex, using the row's Tag as the
                // object instance. The Tag therefore serves both as row index and as instance
                // number.
                if (Main.BACStack.SendReadProperty(BACnetData.DeviceIndex, otype, (uint)instance,
                    Main.Priorities, -1, false))
                {
                    // PriArray is assigned before SetPriorityGrid and SetFields run, so both work
                    // on the array just read. A non-null PriArray also selects the loop branch
                    // after OK.
                    DlgProperty.PriArray = Priority;
                    DlgProperty.SetPriorityGrid(binary);
                    DlgProperty.SetFields(0);
                }
                else
                {

                    // A null PriArray tells the OK branch below to write one value at the priority
                    // chosen in PriorityUpDn instead of walking the array. The value, Null and the
                    // priority are shown in place of the grid, with Null unchecked as the cell
                    // holds a value.
                    DlgProperty.PriArray = null;
                    DlgProperty.ActiveCheck.Visible = binary;
                    DlgProperty.NullCheck.Visible = true;
                    DlgProperty.PriorityUpDn.Visible = true;
                    DlgProperty.PriorityLabel.Visible = true;
                    DlgProperty.AnalogPriorityGrid.Visible = false;
                    DlgProperty.BinaryPriorityGrid.Visible = false;
                    DlgProperty.NullCheck.Checked = false;
                    // SetEnables is called after NullCheck is cleared, so the value inputs are
                    // enabled to match the unchecked box rather than an earlier editor's state.
                    DlgProperty.SetEnables();
                    cell = grid.Rows[instance].Cells[col];
                    // A binary cell counts as active only when its text is exactly "1"; any other
                    // text starts the box unchecked.
                    if (binary)
                        DlgProperty.ActiveCheck.Checked = (cell.Value.ToString() == "1");
                    else
                        DlgProperty.ValueText.Text = cell.Value.ToString();
                }

                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // In array mode, only slots the user changed are written, one write per slot.
                    // If nothing changed, OK sends nothing.
                    if (DlgProperty.PriArray != null)
                    {
                        // Slots 0 to 15 map to priorities 1 to 16, so the array is expected to
                        // hold at least 16 values.
                        for (int i = 0; i <= 15; i++)
                        {
                            PresentValue pv = Priority.Values[i];

                            if (pv.Changed)
                            {
                                // For example, if the slot at index 7 was changed to 22.5 on an
                                // analog object, this builds " 8 -1 4 22.5". If it was set to
                                // Null, the command is " 8 -1 0 0".
                                szPriority = (i + 1).ToString();

                                // Null is tested first, so a slot marked Null is released at its
                                // priority whatever value it also holds. Binary values use code 9
                                // with 1 or 0, and analog values use code 4 with the number's
                                // text.
                                if (pv.Null)
                                    szCommand = " " + szPriority + " -1 0 0";
                                else if (binary)
                                    szCommand = " " + szPriority + " -1 9 " + (pv.Active ? "1" : "0");
                                else
                                    szCommand = " " + szPriority + " -1 4 " + pv.Number;

                                Main.WriteProperty(otype, (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, szCommand, grid, col);
                            }
                        }
                    }
                    else
                    {

                        // In single-value mode, the priority comes from the up-down control. For
                        // example, 10 with Null unchecked and ValueText "55" on an analog object
                        // sends " 10 -1 4 55".
                        szPriority = DlgProperty.PriorityUpDn.Value.ToString();

                        if (DlgProperty.NullCheck.Checked)
                            szCommand = " " + szPriority + " -1 0 0";
                        else if (binary)
                            szCommand = " " + szPriority + " -1 9 " + (DlgProperty.ActiveCheck.Checked ? "1" : "0");
                        else
                            szCommand = " " + szPriority + " -1 4 " + DlgProperty.ValueText.Text;

                        Main.WriteProperty(otype, (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, szCommand, grid, col);
                    }
                }
            }
        }
        /// <summary>
        /// Edits the power-on mode of a binary or analog output by choosing from PowerOnCombo. The
        /// cell's text seeds the combo.
        /// </summary>
        private void EditPropertyPowerOnMode(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Power On Mode";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = true;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;


                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.PowerOnCombo.Text = cell.Value.ToString();
                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The power-on mode is written as the combo's index, so the list order defines
                    // the value sent; with no entry chosen (index -1) nothing is written.
                    if (DlgProperty.PowerOnCombo.SelectedIndex < 0) return;
                    // For example, choosing the second entry sends " 0 -1 9 1".
                    string s = " 0 -1 9 " + DlgProperty.PowerOnCombo.SelectedIndex.ToString();
                    Main.WriteProperty(otype, PropPowerOnValue, s, grid, col);
                }
            }
        }
        /// <summary>
        /// Edits a binary output's initialize value with the Active checkbox. Only ActiveCheck is
        /// shown among the inputs.
        /// </summary>
        private void EditPropertyInitializeValue(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Initialize Value";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = true;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;


                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                // Here the cell counts as active only when it reads "active", unlike the
                // present-value editors, which test for "1".
                DlgProperty.ActiveCheck.Checked = (cell.Value.ToString() == "active");
                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The checkbox maps to 1 or 0 after code 9, so a checked box sends " 0 -1 9
                    // 1".
                    string s = " 0 -1 9 " + (DlgProperty.ActiveCheck.Checked ? "1" : "0");
                    Main.WriteProperty(otype, PropInitializeValue, s, grid, col);
                }
            }
        }
        /// <summary>
        /// Generic editor for a numeric property. The caption s titles the dialog, and prop picks
        /// what is written. It serves minimum, maximum, offset, scale, COV increment and the analog
        /// output's initialize value.
        /// </summary>
        private void EditPropertyAnalogData(string s, BACNET_PROPERTY_ID prop, BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = s;
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = true;
                // The value box is enabled explicitly because the shared dialog may still have it
                // disabled from a present-value edit that ended with Null checked.
                DlgProperty.ValueText.Enabled = true;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;


                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.ValueText.Text = cell.Value.ToString();
                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The typed text is sent as it stands after code 4, with no parsing here.
                    // Entering "12.5" sends " 0 -1 4 12.5", and whatever validation happens is
                    // left to WriteProperty.
                    string value = " 0 -1 4 " + DlgProperty.ValueText.Text;
                    Main.WriteProperty(otype, (int)(prop), value, grid, col);
                }
            }
        }
        /// <summary>
        /// Edits units for analog inputs, outputs and values by mapping the chosen UnitsCombo index
        /// to a fixed number. The list order must stay in step with the table below.
        /// </summary>
        private void EditPropertyAIAVUnits(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Units";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = true;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;

                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.UnitsCombo.Text = cell.Value.ToString();

                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string value;
                    // Index 1 sends 2, index 5 sends 27, and index 19 sends 98. Index 0, no
                    // selection (-1), or any index past 19 falls to the default and sends 95.
                    switch (DlgProperty.UnitsCombo.SelectedIndex)
                    {
                        case 1: value = " 0 -1 9 2 "; break;
                        case 2: value = " 0 -1 9 3 "; break;
                        case 3: value = " 0 -1 9 4 "; break;
                        case 4: value = " 0 -1 9 5 "; break;
                        case 5: value = " 0 -1 9 27 "; break;
                        case 6: value = " 0 -1 9 129 "; break;
                        case 7: value = " 0 -1 9 29 "; break;
                        case 8: value = " 0 -1 9 37 "; break;
                        case 9: value = " 0 -1 9 41 "; break;
                        case 10: value = " 0 -1 9 53 "; break;
                        case 11: value = " 0 -1 9 54 "; break;
                        case 12: value = " 0 -1 9 55 "; break;
                        case 13: value = " 0 -1 9 62 "; break;
                        case 14: value = " 0 -1 9 72 "; break;
                        case 15: value = " 0 -1 9 73 "; break;
                        case 16: value = " 0 -1 9 87 "; break;
                        case 17: value = " 0 -1 9 88 "; break;
                        case 18: value = " 0 -1 9 96 "; break;
                        case 19: value = " 0 -1 9 98 "; break;
                        default: value = " 0 -1 9 95 "; break;
                    }
                    Main.WriteProperty(otype, (int)BACNET_PROPERTY_ID.PROP_UNITS, value, grid, col);
                }
            }
        }
        /// <summary>
        /// Same shape as the units editor above, but with a four-entry table for output units.
        /// </summary>
        private void EditPropertyAOUnits(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Units";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = true;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;

                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.UnitsCombo.Text = cell.Value.ToString();

                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string value;
                    // Index 2 sends 62 and index 4 sends 53. Index 0, -1 or any higher index sends
                    // 95.
                    switch (DlgProperty.UnitsCombo.SelectedIndex)
                    {
                        case 1: value = " 0 -1 9 5 "; break;
                        case 2: value = " 0 -1 9 62 "; break;
                        case 3: value = " 0 -1 9 29 "; break;
                        case 4: value = " 0 -1 9 53 "; break;
                        default: value = " 0 -1 9 95 "; break;
                    }
                    Main.WriteProperty(otype, (int)BACNET_PROPERTY_ID.PROP_UNITS, value, grid, col);
                }
            }
        }
        /// <summary>
        /// Edits an analog input's type. The combo's list depends on Main.DeviceSelect: nine
        /// entries for 3 or 7, five for 4, and for any other value the method returns before
        /// showing the dialog.
        /// </summary>
        private void EditPropertyAIType(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            DataGridViewRow row;
            DataGridViewCell cell;
            int instance;
            string command = "";

            if (DlgProperty != null)
            {
                if (Main.DeviceSelect == 3 || Main.DeviceSelect == 7)
                {
                    // The item list is rebuilt on every call because the shared combo may still
                    // hold the other device family's list from a previous edit.
                    DlgProperty.AITypeCombo.Items.Clear();
                    DlgProperty.AITypeCombo.Items.AddRange(new object[] { "0-10 Volts",
                        "0-5 Volts", "NTC10K", "NTC10K, Table", "4-20 mA", 
                        "4-20 mA, Formula", "Ni1000", "Ni1000, Table", "Dry Contact" });
                }
                else if (Main.DeviceSelect == 4)
                {
                    DlgProperty.AITypeCombo.Items.Clear();
                    DlgProperty.AITypeCombo.Items.AddRange(new object[] { "PT1000", 
                        "NTC10K", "0-10 Volts", "4-20 mA", "Dry Contact" });
                }
                else
                    return;

                DlgProperty.Text = "Analog Input Type";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = true;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;

                row = grid.SelectedRows[0];
                // Here the row index is taken from the Tag once and reused for both the name cell
                // and the edited cell.
                instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                cell = grid.Rows[instance].Cells[col];
                DlgProperty.AITypeCombo.Text = cell.Value.ToString();

                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (Main.DeviceSelect == 3 || Main.DeviceSelect == 7)
                    {
                        // For both lists the number sent equals the selected index. Choosing "4-20
                        // mA" on a device with DeviceSelect 3 is index 4 and sends " 0 -1 9 4".
                        // With no selection, the default branch returns without writing.
                        switch (DlgProperty.AITypeCombo.SelectedIndex)
                        {
                            case 0: command = " 0 -1 9 0 "; break;
                            case 1: command = " 0 -1 9 1 "; break;
                            case 2: command = " 0 -1 9 2 "; break;
                            case 3: command = " 0 -1 9 3 "; break;
                            case 4: command = " 0 -1 9 4 "; break;
                            case 5: command = " 0 -1 9 5 "; break;
                            case 6: command = " 0 -1 9 6 "; break;
                            case 7: command = " 0 -1 9 7 "; break;
                            case 8: command = " 0 -1 9 8 "; break;
                            default: return;
                        }

                    }
                    else if (Main.DeviceSelect == 4)
                    {
                        switch (DlgProperty.AITypeCombo.SelectedIndex)
                        {
                            case 0: command = " 0 -1 9 0 "; break;
                            case 1: command = " 0 -1 9 1 "; break;
                            case 2: command = " 0 -1 9 2 "; break;
                            case 3: command = " 0 -1 9 3 "; break;
                            case 4: command = " 0 -1 9 4 "; break;
                            default: return;
                        }
                    }

                    // If DeviceSelect matched neither branch at this point, command would still be
                    // the empty string set at the top.
                    Main.WriteProperty(otype, PropAnalogInputType, command, grid, col);
                }
            }
        }


        /// <summary>
        /// Edits a network variable's remote device id as free text. It is sent after code 2, so an
        /// entry of 1001 becomes " 0 -1 2 1001".
        /// </summary>
        private void EditPropertyRemoteDeviceID(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Remote Device ID";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = true;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;


                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.NVDeviceIDText.Text = cell.Value.ToString();
                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string s = " 0 -1 2 " + DlgProperty.NVDeviceIDText.Text;
                    Main.WriteProperty(otype, PropRemoteDeviceId, s, grid, col);
                }
            }
        }
        /// <summary>
        /// Edits a network variable's remote object type by choosing from NVObjectTypeCombo. The
        /// combo's index 0 to 5 becomes the single digit sent.
        /// </summary>
        private void EditPropertyRemoteObjectType(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Remote Object Type";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = true;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;

                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.NVObjectTypeCombo.Text = cell.Value.ToString();

                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    string s;
                    // A space marks "no valid choice": any index outside 0 to 5, including -1 for
                    // no selection, leaves it unchanged and the method returns without writing.
                    char val = ' ';
                    switch (DlgProperty.NVObjectTypeCombo.SelectedIndex)
                    {
                        case 0: val = '0'; break;
                        case 1: val = '1'; break;
                        case 2: val = '2'; break;
                        case 3: val = '3'; break;
                        case 4: val = '4'; break;
                        case 5: val = '5'; break;
                    }
                    if (val == ' ')
                        return;

                    // For example, index 3 sends " 0 -1 9 3".
                    s = " 0 -1 9 " + val;
                    Main.WriteProperty(otype, PropRemoteObjectType, s, grid, col);
                }
            }
        }
        /// <summary>
        /// Edits a network variable's remote object instance as free text after code 2, so 7
        /// becomes " 0 -1 2 7".
        /// </summary>
        private void EditPropertyRemoteObjectInstance(BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = "Remote Object Instance";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = false;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = true;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;


                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.NVObjectInstanceText.Text = cell.Value.ToString();
                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string s = " 0 -1 2 " + DlgProperty.NVObjectInstanceText.Text;
                    Main.WriteProperty(otype, PropRemoteObjectInstance, s, grid, col);
                }
            }
        }
        /// <summary>
        /// Edits the present value of the remote object a network variable points at. col1 is the
        /// grid column holding the remote object type's text and col2 the column holding the value.
        /// There is no priority array here: one value is written at the priority chosen in the
        /// dialog.
        /// </summary>
        private void EditPropertyRemotePresentValue(BACNET_OBJECT_TYPE otype, DataGridView grid, int col1, int col2)
        {
            if (DlgProperty != null)
            {
                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                // The dialog heading is updated before the input-type check, so it changes even
                // when the method then returns.
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                DataGridViewCell objectType = grid.Rows[instance].Cells[col1];
                DataGridViewCell presentValue = grid.Rows[instance].Cells[col2];

                // Can't write to Input types
                string type = objectType.Value.ToString();
                // The match is on the exact display text in the type column, so these strings must
                // equal what the read fills in.
                if (type == "Binary In" || type == "Analog In")
                    return;

                // Only "Binary Out" and "Binary Val" count as binary. Any other text that is not
                // an input type, including an empty cell, is edited as an analog value.
                bool binary = (type == "Binary Out" || type == "Binary Val");
                DlgProperty.Text = binary ? "Remote Binary Present Value" : "Remote Analog Present Value";
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = binary;
                DlgProperty.NullCheck.Visible = true;
                DlgProperty.PriorityUpDn.Visible = true;
                DlgProperty.PriorityLabel.Visible = true;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = !binary;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;

                // The cell holds a value, so Null starts unchecked and the inputs enabled, whatever
                // the previous editor left; with no array, a priority change keeps what is entered.
                DlgProperty.PriArray = null;
                DlgProperty.NullCheck.Checked = false;
                DlgProperty.SetEnables();
                if (binary)
                    DlgProperty.ActiveCheck.Checked = (presentValue.Value.ToString() == "1");
                else
                    DlgProperty.ValueText.Text = presentValue.Value.ToString();

                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The up-down value is a decimal cast to int, so priority 8 gives the prefix "
                    // 8".
                    int priority = (int)DlgProperty.PriorityUpDn.Value;

                    string command;
                    if (binary)
                    {
                        // Both branches send " p -1 0 0" when Null is checked. Otherwise binary
                        // sends code 9 with 1 or 0, and analog sends code 4 with ValueText as
                        // typed; for example, priority 8 and 21.5 give " 8 -1 4 21.5".
                        if (DlgProperty.NullCheck.Checked)
                            command = " " + priority.ToString() + " -1 0 0";
                        else
                        {
                            string s;
                            if (DlgProperty.ActiveCheck.Checked)
                                s = "1";
                            else
                                s = "0";
                            command = " " + priority.ToString() + " -1 9 " + s;
                        }
                    }
                    else
                    {
                        if (DlgProperty.NullCheck.Checked)
                            command = " " + priority.ToString() + " -1 0 0";
                        else
                            command = " " + priority.ToString() + " -1 4 " + DlgProperty.ValueText.Text;
                    }

                    // The write targets col2, the present-value column, not the type column read
                    // above.
                    Main.WriteProperty(otype, (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, command, grid, col2);
                }
            }
        }

        /// <summary>
        /// Edits one default scaling value. Unlike the other editors it builds no command prefix:
        /// the raw text from ValueText goes straight to Main.WriteDefaultProperty with the numeric
        /// id.
        /// </summary>
        private void EditDefaultAnalogData(string s, BACNET_PROPERTY_ID prop, BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
        {
            if (DlgProperty != null)
            {
                DlgProperty.Text = s;
                DlgProperty.ObjectNameText.Visible = false;
                DlgProperty.ActiveCheck.Visible = false;
                DlgProperty.NullCheck.Visible = false;
                DlgProperty.PriorityUpDn.Visible = false;
                DlgProperty.PriorityLabel.Visible = false;
                DlgProperty.AnalogPriorityGrid.Visible = false;
                DlgProperty.BinaryPriorityGrid.Visible = false;
                DlgProperty.PowerOnCombo.Visible = false;
                DlgProperty.ValueText.Visible = true;
                DlgProperty.ValueText.Enabled = true;
                DlgProperty.UnitsCombo.Visible = false;
                DlgProperty.AITypeCombo.Visible = false;
                DlgProperty.NVDeviceIDText.Visible = false;
                DlgProperty.NVObjectTypeCombo.Visible = false;
                DlgProperty.NVObjectInstanceText.Visible = false;

                DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
                DlgProperty.Height = DlgProperty.WriteBtn.Top + 48 + 12;


                DataGridViewRow row = grid.SelectedRows[0];
                DataGridViewCell cell = grid.Rows[(int)row.Tag].Cells[0];
                DlgProperty.ObjectLabel.Text = cell.Value.ToString();

                int instance = (int)row.Tag;
                cell = grid.Rows[instance].Cells[col];
                DlgProperty.ValueText.Text = cell.Value.ToString();
                if (DlgProperty.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Main.WriteDefaultProperty(otype, (int)(prop), DlgProperty.ValueText.Text, grid, col);
                }
            }
        }
        #endregion

        #region INPUT_EVENT_HANDLERS

        /// <summary>
        /// The checkbox swaps which analog input grid is visible, so exactly one of the two shows
        /// at a time.
        /// </summary>
        private void DefaultScalingAICheck_CheckedChanged(object sender, EventArgs e)
        {
            AnalogInputGrid.Visible = !DefaultScalingAICheck.Checked;
            DefaultScalingAIGrid.Visible = DefaultScalingAICheck.Checked;
        }
        /// <summary>
        /// Same swap as for analog inputs, between the output grid and its default-scaling grid.
        /// </summary>
        private void DefaultScalingAOCheck_CheckedChanged(object sender, EventArgs e)
        {
            AnalogOutputGrid.Visible = !DefaultScalingAOCheck.Checked;
            DefaultScalingAOGrid.Visible = DefaultScalingAOCheck.Checked;
        }

        /// <summary>
        /// A click reloads the whole row only when it lands on column 0, or on the row header
        /// (index -1), of a data row. A click on any other column, or on the header row, does
        /// nothing.
        /// </summary>
        private void AnalogInputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            // Columns 0 to 9 map in order to name, description, present value, minimum, maximum,
            // offset, scale, COV increment, units and input type. This must match the order of the
            // AnalogInputGrid columns built in InitializeComponent.
            for (int col = 0; col <= 9; col++)
            {
                switch (col)
                {
                    case 0: property = (int)BACNET_PROPERTY_ID.PROP_OBJECT_NAME; break;
                    case 1: property = (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION; break;
                    case 2: property = (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE; break;
                    case 3: property = (int)BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE; break;
                    case 4: property = (int)BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE; break;
                    case 5: property = (int)BACNET_PROPERTY_ID.PROP_ADJUST_VALUE; break;
                    case 6: property = (int)BACNET_PROPERTY_ID.PROP_SCALE; break;
                    case 7: property = (int)BACNET_PROPERTY_ID.PROP_COV_INCREMENT; break;
                    case 8: property = (int)BACNET_PROPERTY_ID.PROP_UNITS; break;
                    case 9: property = PropAnalogInputType; break;
                }

                Main.ReadProperty(BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, property, AnalogInputGrid, col);
            }
        }

        /// <summary>
        /// Columns 0 and 2, the name and present value, have no case and so cannot be edited from
        /// this grid. Every other column opens the editor for its property.
        /// </summary>
        private void AnalogInputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditPropertyDescription(BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
                case 3:
                    EditPropertyAnalogData("Minimum", BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
                case 4:
                    EditPropertyAnalogData("Maximum", BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
                case 5:
                    EditPropertyAnalogData("Offset", BACNET_PROPERTY_ID.PROP_ADJUST_VALUE,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
                case 6:
                    EditPropertyAnalogData("Scale", BACNET_PROPERTY_ID.PROP_SCALE,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
                case 7:
                    EditPropertyAnalogData("COV Increment", BACNET_PROPERTY_ID.PROP_COV_INCREMENT,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
                case 8:
                    EditPropertyAIAVUnits(BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
                case 9:
                    EditPropertyAIType(BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, AnalogInputGrid, col);
                    break;
            }

        }

        /// <summary>
        /// Reads only columns 1 to 3 (minimum, maximum and scale), since column 0 holds the object
        /// label.
        /// </summary>
        private void DefaultScalingAIGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex <= 0 && e.RowIndex != -1)
            {
                int property = 0;

                for (int col = 1; col <= 3; col++)
                {
                    switch (col)
                    {
                        case 1: property = PropDefaultMinValue; break;
                        case 2: property = PropDefaultMaxValue; break;
                        case 3: property = PropDefaultScale; break;
                    }

                    Main.ReadDefaultProperty(BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, property, DefaultScalingAIGrid, col);
                }
            }
            // Unlike the output grid's handler, this refreshes the retry count and sets the status
            // to "Idle" on every click, including clicks the check above ignored.
            Main.ShowPacketRetryCount();
            Main.StatusLabel.Text = "Idle";
     
        }

        /// <summary>
        /// Each column edits one default value by its numeric id, with the caption naming the
        /// field.
        /// </summary>
        private void DefaultScalingAIGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditDefaultAnalogData("Minimum", (BACNET_PROPERTY_ID)PropDefaultMinValue,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, DefaultScalingAIGrid, col);
                    break;
                case 2:
                    EditDefaultAnalogData("Maximum", (BACNET_PROPERTY_ID)PropDefaultMaxValue,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, DefaultScalingAIGrid, col);
                    break;
                case 3:
                    EditDefaultAnalogData("Scale", (BACNET_PROPERTY_ID)PropDefaultScale,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, DefaultScalingAIGrid, col);
                    break;
            }
        }
        /// <summary>
        /// Columns 0 to 9 map to name, description, present value, minimum, maximum, scale, COV
        /// increment, power-on, initialize and units, matching AnalogOutputGrid's ten columns. This
        /// grid has no offset column, so scale sits at 5 here but at 6 for inputs.
        /// </summary>
        private void AnalogOutputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            for (int col = 0; col <= 9; col++)
            {
                switch (col)
                {
                    case 0: property = (int)BACNET_PROPERTY_ID.PROP_OBJECT_NAME; break;
                    case 1: property = (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION; break;
                    case 2: property = (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE; break;
                    case 3: property = (int)BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE; break;
                    case 4: property = (int)BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE; break;
                    case 5: property = (int)BACNET_PROPERTY_ID.PROP_SCALE; break;
                    case 6: property = (int)BACNET_PROPERTY_ID.PROP_COV_INCREMENT; break;
                    // The power-on and initialize ids are the same constants the binary output
                    // grid uses.
                    case 7: property = PropPowerOnValue; break;
                    case 8: property = PropInitializeValue; break;   // Initialize
                    case 9: property = (int)BACNET_PROPERTY_ID.PROP_UNITS; break;
                }

                Main.ReadProperty(BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, property, AnalogOutputGrid, col);
            }

        }

        /// <summary>
        /// Only column 0 is left uneditable. The initialize column goes through the numeric editor
        /// with code 4 here, while the binary output grid uses a checkbox with code 9.
        /// </summary>
        private void AnalogOutputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditPropertyDescription(BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
                case 2:
                    EditPropertyPresentValue(BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col, false);
                    break;
                case 3:
                    EditPropertyAnalogData("Minimum", BACNET_PROPERTY_ID.PROP_MINIMUM_VALUE,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
                case 4:
                    EditPropertyAnalogData("Maximum", BACNET_PROPERTY_ID.PROP_MAXIMUM_VALUE,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
                case 5:
                    EditPropertyAnalogData("Scale", BACNET_PROPERTY_ID.PROP_SCALE,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
                case 6:
                    EditPropertyAnalogData("COV Increment", BACNET_PROPERTY_ID.PROP_COV_INCREMENT,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
                case 7:
                    EditPropertyPowerOnMode(BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
                case 8:
                    EditPropertyAnalogData("Initialize", (BACNET_PROPERTY_ID)PropInitializeValue,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
                case 9:
                    // The output units column uses the same twenty-entry table as inputs and
                    // values.
                    EditPropertyAIAVUnits(BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, AnalogOutputGrid, col);
                    break;
            }
        }

        /// <summary>
        /// Same guard and columns 1 to 3 as the analog input defaults grid, but without the status
        /// refresh.
        /// </summary>
        private void DefaultScalingAOGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            for (int col = 1; col <= 3; col++)
            {
                switch (col)
                {
                    case 1: property = PropDefaultMinValue; break;
                    case 2: property = PropDefaultMaxValue; break;
                    case 3: property = PropDefaultScale; break;
                }

                Main.ReadDefaultProperty(BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, property, DefaultScalingAOGrid, col);
            }
        }
        private void DefaultScalingAOGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditDefaultAnalogData("Minimum", (BACNET_PROPERTY_ID)PropDefaultMinValue,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, DefaultScalingAOGrid, col);
                    break;
                case 2:
                    EditDefaultAnalogData("Maximum", (BACNET_PROPERTY_ID)PropDefaultMaxValue,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, DefaultScalingAOGrid, col);
                    break;
                case 3:
                    EditDefaultAnalogData("Scale", (BACNET_PROPERTY_ID)PropDefaultScale,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, DefaultScalingAOGrid, col);
                    break;
            }
        }

        /// <summary>
        /// The analog value grid has five columns: name, description, present value, COV increment
        /// and units.
        /// </summary>
        private void AnalogValueGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            for (int col = 0; col <= 4; col++)
            {
                switch (col)
                {
                    case 0: property = (int)BACNET_PROPERTY_ID.PROP_OBJECT_NAME; break;
                    case 1: property = (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION; break;
                    case 2: property = (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE; break;
                    case 3: property = (int)BACNET_PROPERTY_ID.PROP_COV_INCREMENT; break;
                    case 4: property = (int)BACNET_PROPERTY_ID.PROP_UNITS; break;
                }

                Main.ReadProperty(BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, property, AnalogValueGrid, col);
            }

        }

        /// <summary>
        /// Present value here goes through the priority-array editor in analog mode, as for
        /// outputs.
        /// </summary>
        private void AnalogValueGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditPropertyDescription(BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, AnalogValueGrid, col);
                    break;
                case 2:
                    EditPropertyPresentValue(BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, AnalogValueGrid, col, false);
                    break;
                case 3:
                    EditPropertyAnalogData("COV Increment", BACNET_PROPERTY_ID.PROP_COV_INCREMENT,
                        BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, AnalogValueGrid, col);
                    break;
                case 4:
                    EditPropertyAIAVUnits(BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, AnalogValueGrid, col);
                    break;
            }
        }


        /// <summary>
        /// Binary inputs show only name, description and present value.
        /// </summary>
        private void BinaryInputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            for (int col = 0; col <= 2; col++)
            {
                switch (col)
                {
                    case 0: property = (int)BACNET_PROPERTY_ID.PROP_OBJECT_NAME; break;
                    case 1: property = (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION; break;
                    case 2: property = (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE; break;
                }

                Main.ReadProperty(BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT, property, BinaryInputGrid, col);
            }
        }

        /// <summary>
        /// Only the description is editable. An input's present value has no editor here.
        /// </summary>
        private void BinaryInputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditPropertyDescription(BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT, BinaryInputGrid, col);
                    break;
            }

        }

        /// <summary>
        /// Columns 3 and 4 read the power-on and initialize values, matching the "Power On" and
        /// "Initialize" columns of BinaryOutputGrid.
        /// </summary>
        private void BinaryOutputGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            for (int col = 0; col <= 4; col++)
            {
                switch (col)
                {
                    case 0: property = (int)BACNET_PROPERTY_ID.PROP_OBJECT_NAME; break;
                    case 1: property = (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION; break;
                    case 2: property = (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE; break;
                    case 3: property = PropPowerOnValue; break;
                    case 4: property = PropInitializeValue; break;
                }

                Main.ReadProperty(BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, property, BinaryOutputGrid, col);
            }
        }

        /// <summary>
        /// Present value opens the priority-array editor with the binary flag. Power-on uses the
        /// combo editor, and initialize uses the checkbox editor.
        /// </summary>
        private void BinaryOutputGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditPropertyDescription(BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, BinaryOutputGrid, col);
                    break;
                case 2:
                    EditPropertyPresentValue(BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, BinaryOutputGrid, col, true);
                    break;
                case 3:
                    EditPropertyPowerOnMode(BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, BinaryOutputGrid, col);
                    break;
                case 4:
                    EditPropertyInitializeValue(BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, BinaryOutputGrid, col);
                    break;
            }
        }

        /// <summary>
        /// Binary values read the same three columns as binary inputs.
        /// </summary>
        private void BinaryValueGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            for (int col = 0; col <= 2; col++)
            {
                switch (col)
                {
                    case 0: property = (int)BACNET_PROPERTY_ID.PROP_OBJECT_NAME; break;
                    case 1: property = (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION; break;
                    case 2: property = (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE; break;
                }

                Main.ReadProperty(BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE, property, BinaryValueGrid, col);
            }
        }

        /// <summary>
        /// Unlike binary inputs, the present value here is writable through the binary priority
        /// editor.
        /// </summary>
        private void BinaryValueGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditPropertyDescription(BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE, BinaryValueGrid, col);
                    break;
                case 2:
                    EditPropertyPresentValue(BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE, BinaryValueGrid, col, true);
                    break;
            }
        }

        /// <summary>
        /// Columns 2 to 4 hold where the variable points (remote device id, object type, object
        /// instance), and column 5 holds the remote present value.
        /// </summary>
        private void NetworkVarGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0)
                return;

            if (e.RowIndex == -1)
                return;

            int property = 0;

            for (int col = 0; col <= 5; col++)
            {
                switch (col)
                {
                    case 0: property = (int)BACNET_PROPERTY_ID.PROP_OBJECT_NAME; break;
                    case 1: property = (int)BACNET_PROPERTY_ID.PROP_DESCRIPTION; break;
                    case 2: property = PropRemoteDeviceId; break;
                    case 3: property = PropRemoteObjectType; break;
                    case 4: property = PropRemoteObjectInstance; break;
                    case 5: property = (int)BACNET_PROPERTY_ID.PROP_PRESENT_VALUE; break;
                }

                Main.ReadProperty(BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, property, NetworkVarGrid, col);
            }
        }

        private void NetworkVarGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;

            switch (col)
            {
                case 1:
                    EditPropertyDescription(BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, NetworkVarGrid, col);
                    break;
                case 2:
                    EditPropertyRemoteDeviceID(BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, NetworkVarGrid, col);
                    break;
                case 3:
                    EditPropertyRemoteObjectType(BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, NetworkVarGrid, col);
                    break;
                case 4:
                    EditPropertyRemoteObjectInstance(BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, NetworkVarGrid, col);
                    break;
                case 5:
                    // The literals 3 and 5 are the Object Type and P Value column positions in
                    // NetworkVarGrid, so reordering those columns in InitializeComponent requires
                    // changing them here.
                    EditPropertyRemotePresentValue(BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, NetworkVarGrid, 3, 5);
                    break;
            }
        }

        private void SolmeviaConfigForm_Load(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Set by the creating code. Every read, write, status label and priority list used above
        /// is reached through it.
        /// </summary>
        public MainForm Main;

        /// <summary>
        /// The one dialog shared by every editor. Each editor resets the controls it needs, so
        /// settings carry over between edits unless set explicitly.
        /// </summary>
        public dlgProperty DlgProperty;

        /// <summary>
        /// Static, so all instances of the form share one spinner step counter.
        /// </summary>
        static int SpinnerChar;

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-created components so Dispose can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds seven tab pages, each with a read-only, single-select, full-row grid, so every
        /// change goes through the dialogs rather than in-cell editing. The default-scaling grids,
        /// the monitor button, the spinner and the spare combos and text box start hidden. Each
        /// tab's Tag carries a two-letter code for its object kind. Column order here fixes the
        /// indices every click handler switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SOLMEVIA1610TabControl = new System.Windows.Forms.TabControl();
            this.AnalogInputTab = new System.Windows.Forms.TabPage();
            this.DefaultScalingAIGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpinnerLabel = new System.Windows.Forms.Label();
            this.StartMonitorBtn = new System.Windows.Forms.Button();
            this.AIDefaultUnitsCombo = new System.Windows.Forms.ComboBox();
            this.DefaultScalingAICheck = new System.Windows.Forms.CheckBox();
            this.AnalogInputGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnalogOutputTab = new System.Windows.Forms.TabPage();
            this.DefaultScalingAOGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PowerOnAOCombo = new System.Windows.Forms.ComboBox();
            this.RelqDefAOText = new System.Windows.Forms.TextBox();
            this.DefaultScalingAOCheck = new System.Windows.Forms.CheckBox();
            this.AnalogOutputGrid = new System.Windows.Forms.DataGridView();
            this.ObjectCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PresentValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AnalogValueTab = new System.Windows.Forms.TabPage();
            this.AnalogValueGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BinaryInputTab = new System.Windows.Forms.TabPage();
            this.BinaryInputGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BinaryOutputTab = new System.Windows.Forms.TabPage();
            this.BinaryOutputGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BinaryValueTab = new System.Windows.Forms.TabPage();
            this.BinaryValueGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetworkVarTab = new System.Windows.Forms.TabPage();
            this.NetworkVarGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SOLMEVIA1610TabControl.SuspendLayout();
            this.AnalogInputTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAIGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogInputGrid)).BeginInit();
            this.AnalogOutputTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAOGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogOutputGrid)).BeginInit();
            this.AnalogValueTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogValueGrid)).BeginInit();
            this.BinaryInputTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInputGrid)).BeginInit();
            this.BinaryOutputTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputGrid)).BeginInit();
            this.BinaryValueTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BinaryValueGrid)).BeginInit();
            this.NetworkVarTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NetworkVarGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // SOLMEVIA1610TabControl
            // 
            this.SOLMEVIA1610TabControl.Controls.Add(this.AnalogInputTab);
            this.SOLMEVIA1610TabControl.Controls.Add(this.AnalogOutputTab);
            this.SOLMEVIA1610TabControl.Controls.Add(this.AnalogValueTab);
            this.SOLMEVIA1610TabControl.Controls.Add(this.BinaryInputTab);
            this.SOLMEVIA1610TabControl.Controls.Add(this.BinaryOutputTab);
            this.SOLMEVIA1610TabControl.Controls.Add(this.BinaryValueTab);
            this.SOLMEVIA1610TabControl.Controls.Add(this.NetworkVarTab);
            this.SOLMEVIA1610TabControl.Location = new System.Drawing.Point(12, 11);
            this.SOLMEVIA1610TabControl.Name = "SOLMEVIA1610TabControl";
            this.SOLMEVIA1610TabControl.SelectedIndex = 0;
            this.SOLMEVIA1610TabControl.Size = new System.Drawing.Size(820, 373);
            this.SOLMEVIA1610TabControl.TabIndex = 2;
            // 
            // AnalogInputTab
            // 
            this.AnalogInputTab.Controls.Add(this.DefaultScalingAIGrid);
            this.AnalogInputTab.Controls.Add(this.SpinnerLabel);
            this.AnalogInputTab.Controls.Add(this.StartMonitorBtn);
            this.AnalogInputTab.Controls.Add(this.AIDefaultUnitsCombo);
            this.AnalogInputTab.Controls.Add(this.DefaultScalingAICheck);
            this.AnalogInputTab.Controls.Add(this.AnalogInputGrid);
            this.AnalogInputTab.Location = new System.Drawing.Point(4, 22);
            this.AnalogInputTab.Name = "AnalogInputTab";
            this.AnalogInputTab.Padding = new System.Windows.Forms.Padding(3);
            this.AnalogInputTab.Size = new System.Drawing.Size(812, 347);
            this.AnalogInputTab.TabIndex = 1;
            this.AnalogInputTab.Tag = "AI";
            this.AnalogInputTab.Text = "Analog Input";
            this.AnalogInputTab.UseVisualStyleBackColor = true;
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
            this.DefaultScalingAIGrid.Location = new System.Drawing.Point(178, 236);
            this.DefaultScalingAIGrid.MultiSelect = false;
            this.DefaultScalingAIGrid.Name = "DefaultScalingAIGrid";
            this.DefaultScalingAIGrid.ReadOnly = true;
            this.DefaultScalingAIGrid.RowHeadersWidth = 20;
            this.DefaultScalingAIGrid.RowTemplate.Height = 24;
            this.DefaultScalingAIGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DefaultScalingAIGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DefaultScalingAIGrid.Size = new System.Drawing.Size(356, 96);
            this.DefaultScalingAIGrid.TabIndex = 35;
            this.DefaultScalingAIGrid.TabStop = false;
            this.DefaultScalingAIGrid.Visible = false;
            this.DefaultScalingAIGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DefaultScalingAIGrid_CellClick);
            this.DefaultScalingAIGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DefaultScalingAIGrid_CellDoubleClick);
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
            // SpinnerLabel
            // 
            this.SpinnerLabel.AutoSize = true;
            this.SpinnerLabel.Location = new System.Drawing.Point(665, 11);
            this.SpinnerLabel.Name = "SpinnerLabel";
            this.SpinnerLabel.Size = new System.Drawing.Size(11, 12);
            this.SpinnerLabel.TabIndex = 33;
            this.SpinnerLabel.Text = "|";
            this.SpinnerLabel.Visible = false;
            // 
            // StartMonitorBtn
            // 
            this.StartMonitorBtn.Location = new System.Drawing.Point(8, 223);
            this.StartMonitorBtn.Name = "StartMonitorBtn";
            this.StartMonitorBtn.Size = new System.Drawing.Size(78, 21);
            this.StartMonitorBtn.TabIndex = 32;
            this.StartMonitorBtn.Text = "Start Monitor";
            this.StartMonitorBtn.UseVisualStyleBackColor = true;
            this.StartMonitorBtn.Visible = false;
            this.StartMonitorBtn.Click += new System.EventHandler(this.StartMonitorBtn_Click);
            // 
            // AIDefaultUnitsCombo
            // 
            this.AIDefaultUnitsCombo.FormattingEnabled = true;
            this.AIDefaultUnitsCombo.Items.AddRange(new object[] {
            "Degrees Celsius",
            "Relative Humidity",
            "Pascals"});
            this.AIDefaultUnitsCombo.Location = new System.Drawing.Point(8, 251);
            this.AIDefaultUnitsCombo.Name = "AIDefaultUnitsCombo";
            this.AIDefaultUnitsCombo.Size = new System.Drawing.Size(122, 20);
            this.AIDefaultUnitsCombo.TabIndex = 30;
            this.AIDefaultUnitsCombo.Visible = false;
            // 
            // DefaultScalingAICheck
            // 
            this.DefaultScalingAICheck.AutoSize = true;
            this.DefaultScalingAICheck.Location = new System.Drawing.Point(8, 7);
            this.DefaultScalingAICheck.Name = "DefaultScalingAICheck";
            this.DefaultScalingAICheck.Size = new System.Drawing.Size(156, 16);
            this.DefaultScalingAICheck.TabIndex = 22;
            this.DefaultScalingAICheck.Text = "Default Scaling Values";
            this.DefaultScalingAICheck.UseVisualStyleBackColor = true;
            this.DefaultScalingAICheck.CheckedChanged += new System.EventHandler(this.DefaultScalingAICheck_CheckedChanged);
            this.DefaultScalingAICheck.Click += new System.EventHandler(this.DefaultScalingAICheck_Click);
            // 
            // AnalogInputGrid
            // 
            this.AnalogInputGrid.AllowUserToAddRows = false;
            this.AnalogInputGrid.AllowUserToDeleteRows = false;
            this.AnalogInputGrid.AllowUserToOrderColumns = true;
            this.AnalogInputGrid.AllowUserToResizeRows = false;
            this.AnalogInputGrid.ColumnHeadersHeight = 18;
            this.AnalogInputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.Column3,
            this.Column4,
            this.Column13,
            this.Column5,
            this.Column15,
            this.Column1,
            this.Column16});
            this.AnalogInputGrid.Location = new System.Drawing.Point(8, 27);
            this.AnalogInputGrid.MultiSelect = false;
            this.AnalogInputGrid.Name = "AnalogInputGrid";
            this.AnalogInputGrid.ReadOnly = true;
            this.AnalogInputGrid.RowHeadersVisible = false;
            this.AnalogInputGrid.RowHeadersWidth = 20;
            this.AnalogInputGrid.RowTemplate.Height = 24;
            this.AnalogInputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AnalogInputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AnalogInputGrid.Size = new System.Drawing.Size(798, 185);
            this.AnalogInputGrid.TabIndex = 8;
            this.AnalogInputGrid.TabStop = false;
            this.AnalogInputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogInputGrid_CellClick);
            this.AnalogInputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogInputGrid_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Object (Name)";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Desciption";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Minimum";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Maximum";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 60;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Offset";
            this.Column13.Name = "Column13";
            this.Column13.ReadOnly = true;
            this.Column13.Width = 60;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Scale";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 60;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "COV Incr";
            this.Column15.Name = "Column15";
            this.Column15.ReadOnly = true;
            this.Column15.Width = 60;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Units";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 85;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Input Type";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 85;
            // 
            // AnalogOutputTab
            // 
            this.AnalogOutputTab.Controls.Add(this.DefaultScalingAOGrid);
            this.AnalogOutputTab.Controls.Add(this.PowerOnAOCombo);
            this.AnalogOutputTab.Controls.Add(this.RelqDefAOText);
            this.AnalogOutputTab.Controls.Add(this.DefaultScalingAOCheck);
            this.AnalogOutputTab.Controls.Add(this.AnalogOutputGrid);
            this.AnalogOutputTab.Location = new System.Drawing.Point(4, 22);
            this.AnalogOutputTab.Name = "AnalogOutputTab";
            this.AnalogOutputTab.Padding = new System.Windows.Forms.Padding(3);
            this.AnalogOutputTab.Size = new System.Drawing.Size(812, 347);
            this.AnalogOutputTab.TabIndex = 2;
            this.AnalogOutputTab.Tag = "AO";
            this.AnalogOutputTab.Text = "Analog Output";
            this.AnalogOutputTab.UseVisualStyleBackColor = true;
            // 
            // DefaultScalingAOGrid
            // 
            this.DefaultScalingAOGrid.AllowUserToAddRows = false;
            this.DefaultScalingAOGrid.AllowUserToDeleteRows = false;
            this.DefaultScalingAOGrid.AllowUserToOrderColumns = true;
            this.DefaultScalingAOGrid.AllowUserToResizeRows = false;
            this.DefaultScalingAOGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DefaultScalingAOGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn29});
            this.DefaultScalingAOGrid.Location = new System.Drawing.Point(213, 230);
            this.DefaultScalingAOGrid.MultiSelect = false;
            this.DefaultScalingAOGrid.Name = "DefaultScalingAOGrid";
            this.DefaultScalingAOGrid.ReadOnly = true;
            this.DefaultScalingAOGrid.RowHeadersWidth = 20;
            this.DefaultScalingAOGrid.RowTemplate.Height = 24;
            this.DefaultScalingAOGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DefaultScalingAOGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DefaultScalingAOGrid.Size = new System.Drawing.Size(360, 63);
            this.DefaultScalingAOGrid.TabIndex = 37;
            this.DefaultScalingAOGrid.TabStop = false;
            this.DefaultScalingAOGrid.Visible = false;
            this.DefaultScalingAOGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DefaultScalingAOGrid_CellClick);
            this.DefaultScalingAOGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DefaultScalingAOGrid_CellDoubleClick);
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
            this.dataGridViewTextBoxColumn27.Width = 60;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.HeaderText = "Maximum";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.ReadOnly = true;
            this.dataGridViewTextBoxColumn28.Width = 60;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.HeaderText = "Scale";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.ReadOnly = true;
            this.dataGridViewTextBoxColumn29.Width = 60;
            // 
            // PowerOnAOCombo
            // 
            this.PowerOnAOCombo.FormattingEnabled = true;
            this.PowerOnAOCombo.Items.AddRange(new object[] {
            "Last State",
            "Initialize"});
            this.PowerOnAOCombo.Location = new System.Drawing.Point(35, 230);
            this.PowerOnAOCombo.Name = "PowerOnAOCombo";
            this.PowerOnAOCombo.Size = new System.Drawing.Size(84, 20);
            this.PowerOnAOCombo.TabIndex = 29;
            this.PowerOnAOCombo.Visible = false;
            // 
            // RelqDefAOText
            // 
            this.RelqDefAOText.Location = new System.Drawing.Point(35, 255);
            this.RelqDefAOText.Name = "RelqDefAOText";
            this.RelqDefAOText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.RelqDefAOText.Size = new System.Drawing.Size(84, 21);
            this.RelqDefAOText.TabIndex = 28;
            this.RelqDefAOText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.RelqDefAOText.Visible = false;
            // 
            // DefaultScalingAOCheck
            // 
            this.DefaultScalingAOCheck.AutoSize = true;
            this.DefaultScalingAOCheck.Location = new System.Drawing.Point(8, 7);
            this.DefaultScalingAOCheck.Name = "DefaultScalingAOCheck";
            this.DefaultScalingAOCheck.Size = new System.Drawing.Size(156, 16);
            this.DefaultScalingAOCheck.TabIndex = 27;
            this.DefaultScalingAOCheck.Text = "Default Scaling Values";
            this.DefaultScalingAOCheck.UseVisualStyleBackColor = true;
            this.DefaultScalingAOCheck.CheckedChanged += new System.EventHandler(this.DefaultScalingAOCheck_CheckedChanged);
            this.DefaultScalingAOCheck.Click += new System.EventHandler(this.DefaultScalingAOCheck_Click);
            // 
            // AnalogOutputGrid
            // 
            this.AnalogOutputGrid.AllowUserToAddRows = false;
            this.AnalogOutputGrid.AllowUserToDeleteRows = false;
            this.AnalogOutputGrid.AllowUserToOrderColumns = true;
            this.AnalogOutputGrid.AllowUserToResizeRows = false;
            this.AnalogOutputGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AnalogOutputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ObjectCol,
            this.NameCol,
            this.PresentValue,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column20,
            this.Column9,
            this.Column10,
            this.Column2});
            this.AnalogOutputGrid.Location = new System.Drawing.Point(8, 27);
            this.AnalogOutputGrid.MultiSelect = false;
            this.AnalogOutputGrid.Name = "AnalogOutputGrid";
            this.AnalogOutputGrid.ReadOnly = true;
            this.AnalogOutputGrid.RowHeadersVisible = false;
            this.AnalogOutputGrid.RowHeadersWidth = 20;
            this.AnalogOutputGrid.RowTemplate.Height = 24;
            this.AnalogOutputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AnalogOutputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AnalogOutputGrid.Size = new System.Drawing.Size(780, 175);
            this.AnalogOutputGrid.TabIndex = 7;
            this.AnalogOutputGrid.TabStop = false;
            this.AnalogOutputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogOutputGrid_CellClick);
            this.AnalogOutputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogOutputGrid_CellDoubleClick);
            // 
            // ObjectCol
            // 
            this.ObjectCol.HeaderText = "Object (Name)";
            this.ObjectCol.Name = "ObjectCol";
            this.ObjectCol.ReadOnly = true;
            this.ObjectCol.Width = 120;
            // 
            // NameCol
            // 
            this.NameCol.HeaderText = "Description";
            this.NameCol.Name = "NameCol";
            this.NameCol.ReadOnly = true;
            this.NameCol.Width = 120;
            // 
            // PresentValue
            // 
            this.PresentValue.HeaderText = "P Value";
            this.PresentValue.Name = "PresentValue";
            this.PresentValue.ReadOnly = true;
            this.PresentValue.Width = 70;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Minimum";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 60;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Maximum";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 60;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Scale";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 60;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "COV Incr";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Width = 80;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "PowerOn";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Width = 60;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Initialize";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Width = 60;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Units";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 60;
            // 
            // AnalogValueTab
            // 
            this.AnalogValueTab.Controls.Add(this.AnalogValueGrid);
            this.AnalogValueTab.Location = new System.Drawing.Point(4, 22);
            this.AnalogValueTab.Name = "AnalogValueTab";
            this.AnalogValueTab.Padding = new System.Windows.Forms.Padding(3);
            this.AnalogValueTab.Size = new System.Drawing.Size(812, 347);
            this.AnalogValueTab.TabIndex = 5;
            this.AnalogValueTab.Tag = "AV";
            this.AnalogValueTab.Text = "Analog Value";
            this.AnalogValueTab.UseVisualStyleBackColor = true;
            // 
            // AnalogValueGrid
            // 
            this.AnalogValueGrid.AllowUserToAddRows = false;
            this.AnalogValueGrid.AllowUserToDeleteRows = false;
            this.AnalogValueGrid.AllowUserToOrderColumns = true;
            this.AnalogValueGrid.AllowUserToResizeRows = false;
            this.AnalogValueGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AnalogValueGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.Column19,
            this.dataGridViewTextBoxColumn16});
            this.AnalogValueGrid.Location = new System.Drawing.Point(8, 7);
            this.AnalogValueGrid.MultiSelect = false;
            this.AnalogValueGrid.Name = "AnalogValueGrid";
            this.AnalogValueGrid.ReadOnly = true;
            this.AnalogValueGrid.RowHeadersVisible = false;
            this.AnalogValueGrid.RowHeadersWidth = 20;
            this.AnalogValueGrid.RowTemplate.Height = 24;
            this.AnalogValueGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AnalogValueGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AnalogValueGrid.Size = new System.Drawing.Size(627, 327);
            this.AnalogValueGrid.TabIndex = 7;
            this.AnalogValueGrid.TabStop = false;
            this.AnalogValueGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogValueGrid_CellClick);
            this.AnalogValueGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.AnalogValueGrid_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Object (Name)";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 120;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Description";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 120;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "COV Incr";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.HeaderText = "Units";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // BinaryInputTab
            // 
            this.BinaryInputTab.Controls.Add(this.BinaryInputGrid);
            this.BinaryInputTab.Location = new System.Drawing.Point(4, 22);
            this.BinaryInputTab.Name = "BinaryInputTab";
            this.BinaryInputTab.Padding = new System.Windows.Forms.Padding(3);
            this.BinaryInputTab.Size = new System.Drawing.Size(812, 347);
            this.BinaryInputTab.TabIndex = 3;
            this.BinaryInputTab.Tag = "BI";
            this.BinaryInputTab.Text = "Binary Input";
            this.BinaryInputTab.UseVisualStyleBackColor = true;
            // 
            // BinaryInputGrid
            // 
            this.BinaryInputGrid.AllowUserToAddRows = false;
            this.BinaryInputGrid.AllowUserToDeleteRows = false;
            this.BinaryInputGrid.AllowUserToOrderColumns = true;
            this.BinaryInputGrid.AllowUserToResizeRows = false;
            this.BinaryInputGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryInputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn8});
            this.BinaryInputGrid.Location = new System.Drawing.Point(8, 7);
            this.BinaryInputGrid.MultiSelect = false;
            this.BinaryInputGrid.Name = "BinaryInputGrid";
            this.BinaryInputGrid.ReadOnly = true;
            this.BinaryInputGrid.RowHeadersVisible = false;
            this.BinaryInputGrid.RowHeadersWidth = 20;
            this.BinaryInputGrid.RowTemplate.Height = 24;
            this.BinaryInputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryInputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryInputGrid.Size = new System.Drawing.Size(497, 327);
            this.BinaryInputGrid.TabIndex = 4;
            this.BinaryInputGrid.TabStop = false;
            this.BinaryInputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryInputGrid_CellClick);
            this.BinaryInputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryInputGrid_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Object (Name)";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 120;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Description";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 120;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // BinaryOutputTab
            // 
            this.BinaryOutputTab.Controls.Add(this.BinaryOutputGrid);
            this.BinaryOutputTab.Location = new System.Drawing.Point(4, 22);
            this.BinaryOutputTab.Name = "BinaryOutputTab";
            this.BinaryOutputTab.Padding = new System.Windows.Forms.Padding(3);
            this.BinaryOutputTab.Size = new System.Drawing.Size(812, 347);
            this.BinaryOutputTab.TabIndex = 4;
            this.BinaryOutputTab.Tag = "BO";
            this.BinaryOutputTab.Text = "Binary Output";
            this.BinaryOutputTab.UseVisualStyleBackColor = true;
            // 
            // BinaryOutputGrid
            // 
            this.BinaryOutputGrid.AllowUserToAddRows = false;
            this.BinaryOutputGrid.AllowUserToDeleteRows = false;
            this.BinaryOutputGrid.AllowUserToOrderColumns = true;
            this.BinaryOutputGrid.AllowUserToResizeRows = false;
            this.BinaryOutputGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BinaryOutputGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn12,
            this.Column11,
            this.Column12});
            this.BinaryOutputGrid.Location = new System.Drawing.Point(8, 7);
            this.BinaryOutputGrid.MultiSelect = false;
            this.BinaryOutputGrid.Name = "BinaryOutputGrid";
            this.BinaryOutputGrid.ReadOnly = true;
            this.BinaryOutputGrid.RowHeadersVisible = false;
            this.BinaryOutputGrid.RowHeadersWidth = 20;
            this.BinaryOutputGrid.RowTemplate.Height = 24;
            this.BinaryOutputGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryOutputGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryOutputGrid.Size = new System.Drawing.Size(611, 248);
            this.BinaryOutputGrid.TabIndex = 7;
            this.BinaryOutputGrid.TabStop = false;
            this.BinaryOutputGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryOutputGrid_CellClick);
            this.BinaryOutputGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryOutputGrid_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Object (Name)";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 120;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Description";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 120;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Power On";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Initialize";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            // 
            // BinaryValueTab
            // 
            this.BinaryValueTab.Controls.Add(this.BinaryValueGrid);
            this.BinaryValueTab.Location = new System.Drawing.Point(4, 22);
            this.BinaryValueTab.Name = "BinaryValueTab";
            this.BinaryValueTab.Padding = new System.Windows.Forms.Padding(3);
            this.BinaryValueTab.Size = new System.Drawing.Size(812, 347);
            this.BinaryValueTab.TabIndex = 6;
            this.BinaryValueTab.Tag = "BV";
            this.BinaryValueTab.Text = "Binary Value";
            this.BinaryValueTab.UseVisualStyleBackColor = true;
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
            this.BinaryValueGrid.Location = new System.Drawing.Point(8, 7);
            this.BinaryValueGrid.MultiSelect = false;
            this.BinaryValueGrid.Name = "BinaryValueGrid";
            this.BinaryValueGrid.ReadOnly = true;
            this.BinaryValueGrid.RowHeadersVisible = false;
            this.BinaryValueGrid.RowHeadersWidth = 20;
            this.BinaryValueGrid.RowTemplate.Height = 24;
            this.BinaryValueGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BinaryValueGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BinaryValueGrid.Size = new System.Drawing.Size(467, 330);
            this.BinaryValueGrid.TabIndex = 7;
            this.BinaryValueGrid.TabStop = false;
            this.BinaryValueGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryValueGrid_CellClick);
            this.BinaryValueGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BinaryValueGrid_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Object (Name)";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Desciption";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 120;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // NetworkVarTab
            // 
            this.NetworkVarTab.Controls.Add(this.NetworkVarGrid);
            this.NetworkVarTab.Location = new System.Drawing.Point(4, 22);
            this.NetworkVarTab.Margin = new System.Windows.Forms.Padding(2);
            this.NetworkVarTab.Name = "NetworkVarTab";
            this.NetworkVarTab.Padding = new System.Windows.Forms.Padding(2);
            this.NetworkVarTab.Size = new System.Drawing.Size(812, 347);
            this.NetworkVarTab.TabIndex = 7;
            this.NetworkVarTab.Tag = "NV";
            this.NetworkVarTab.Text = "Network Vars";
            this.NetworkVarTab.UseVisualStyleBackColor = true;
            // 
            // NetworkVarGrid
            // 
            this.NetworkVarGrid.AllowUserToAddRows = false;
            this.NetworkVarGrid.AllowUserToDeleteRows = false;
            this.NetworkVarGrid.AllowUserToOrderColumns = true;
            this.NetworkVarGrid.AllowUserToResizeRows = false;
            this.NetworkVarGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.NetworkVarGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.Column14,
            this.Column17,
            this.Column18,
            this.dataGridViewTextBoxColumn19});
            this.NetworkVarGrid.Location = new System.Drawing.Point(8, 7);
            this.NetworkVarGrid.MultiSelect = false;
            this.NetworkVarGrid.Name = "NetworkVarGrid";
            this.NetworkVarGrid.ReadOnly = true;
            this.NetworkVarGrid.RowHeadersVisible = false;
            this.NetworkVarGrid.RowHeadersWidth = 20;
            this.NetworkVarGrid.RowTemplate.Height = 24;
            this.NetworkVarGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NetworkVarGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.NetworkVarGrid.Size = new System.Drawing.Size(705, 328);
            this.NetworkVarGrid.TabIndex = 8;
            this.NetworkVarGrid.TabStop = false;
            this.NetworkVarGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NetworkVarGrid_CellClick);
            this.NetworkVarGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NetworkVarGrid_CellDoubleClick);
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.HeaderText = "Object (Name)";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            this.dataGridViewTextBoxColumn17.Width = 120;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "Description";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.Width = 120;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Device ID";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Object Type";
            this.Column17.Name = "Column17";
            this.Column17.ReadOnly = true;
            this.Column17.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column17.Width = 120;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Object Inst";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "P Value";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // SolmeviaConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 394);
            this.Controls.Add(this.SOLMEVIA1610TabControl);
            this.Name = "SolmeviaConfigForm";
            this.Text = "sub1610";
            this.Load += new System.EventHandler(this.SolmeviaConfigForm_Load);
            this.SOLMEVIA1610TabControl.ResumeLayout(false);
            this.AnalogInputTab.ResumeLayout(false);
            this.AnalogInputTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAIGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogInputGrid)).EndInit();
            this.AnalogOutputTab.ResumeLayout(false);
            this.AnalogOutputTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultScalingAOGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnalogOutputGrid)).EndInit();
            this.AnalogValueTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AnalogValueGrid)).EndInit();
            this.BinaryInputTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BinaryInputGrid)).EndInit();
            this.BinaryOutputTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BinaryOutputGrid)).EndInit();
            this.BinaryValueTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BinaryValueGrid)).EndInit();
            this.NetworkVarTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NetworkVarGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Holds the seven object tabs in the order added in InitializeComponent, with analog input
        /// selected first.
        /// </summary>
        public System.Windows.Forms.TabControl SOLMEVIA1610TabControl;
        public System.Windows.Forms.TabPage AnalogInputTab;
        /// <summary>
        /// Created hidden with three unit names, and not read by any handler in this class.
        /// </summary>
        public System.Windows.Forms.ComboBox AIDefaultUnitsCombo;
        /// <summary>
        /// Its CheckedChanged handler switches the analog input tab between the live grid and the
        /// default-scaling grid.
        /// </summary>
        public System.Windows.Forms.CheckBox DefaultScalingAICheck;
        /// <summary>
        /// Ten columns, from name to input type. Both click handlers rely on this order.
        /// </summary>
        public System.Windows.Forms.DataGridView AnalogInputGrid;
        public System.Windows.Forms.TabPage AnalogOutputTab;
        /// <summary>
        /// Created hidden with two entries. The power-on edits use the dialog's own combo instead.
        /// </summary>
        public System.Windows.Forms.ComboBox PowerOnAOCombo;
        /// <summary>
        /// Created hidden, right-aligned, and not read by the handlers in this class.
        /// </summary>
        public System.Windows.Forms.TextBox RelqDefAOText;
        /// <summary>
        /// Swaps the analog output grid with its default-scaling grid, as the input checkbox does.
        /// </summary>
        public System.Windows.Forms.CheckBox DefaultScalingAOCheck;
        /// <summary>
        /// Ten columns with no offset column, so its indices differ from the analog input grid from
        /// column 5 onward.
        /// </summary>
        public System.Windows.Forms.DataGridView AnalogOutputGrid;
        public System.Windows.Forms.TabPage AnalogValueTab;
        /// <summary>
        /// Five columns. Present value, COV increment and units are editable.
        /// </summary>
        public System.Windows.Forms.DataGridView AnalogValueGrid;
        public System.Windows.Forms.TabPage BinaryInputTab;
        /// <summary>
        /// Three columns. Only the description is editable.
        /// </summary>
        public System.Windows.Forms.DataGridView BinaryInputGrid;
        public System.Windows.Forms.TabPage BinaryOutputTab;
        /// <summary>
        /// Five columns ending with power-on and initialize, both edited through dedicated dialogs.
        /// </summary>
        public System.Windows.Forms.DataGridView BinaryOutputGrid;
        public System.Windows.Forms.TabPage BinaryValueTab;
        /// <summary>
        /// Three columns. Description and present value are editable.
        /// </summary>
        public System.Windows.Forms.DataGridView BinaryValueGrid;
        /// <summary>
        /// Starts hidden. Its click starts the spinner timer.
        /// </summary>
        public System.Windows.Forms.Button StartMonitorBtn;
        /// <summary>
        /// Starts hidden showing "|". StartMonitorBtn_Click makes it visible, and each timer tick
        /// replaces its text.
        /// </summary>
        private System.Windows.Forms.Label SpinnerLabel;
        private System.Windows.Forms.TabPage NetworkVarTab;
        /// <summary>
        /// Six columns. Column 3 holds the remote object type's display text, which the remote
        /// present-value editor matches against fixed strings.
        /// </summary>
        public System.Windows.Forms.DataGridView NetworkVarGrid;
        /// <summary>
        /// Four columns (object, minimum, maximum, scale), shown only while DefaultScalingAICheck
        /// is checked.
        /// </summary>
        public System.Windows.Forms.DataGridView DefaultScalingAIGrid;
        /// <summary>
        /// Columns of the analog input defaults grid, in display order: object, minimum, maximum,
        /// scale.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        /// <summary>
        /// Same four-column layout as the input defaults grid, shown only while
        /// DefaultScalingAOCheck is checked.
        /// </summary>
        public System.Windows.Forms.DataGridView DefaultScalingAOGrid;
        /// <summary>
        /// Columns of the analog output defaults grid, in the same order as for inputs.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        /// <summary>
        /// Columns of AnalogInputGrid, in the order the handlers index them from 0 to 9.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        /// <summary>
        /// Columns of AnalogOutputGrid. Despite its name, NameCol is the Description column at
        /// index 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjectCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameCol;
        /// <summary>
        /// The P Value column at index 2 of the analog output grid, edited with the priority-array
        /// dialog.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PresentValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        /// <summary>
        /// Columns of AnalogValueGrid, indexed 0 to 4 by its handlers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        /// <summary>
        /// Columns of BinaryInputGrid: name, description and present value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        /// <summary>
        /// Columns of BinaryOutputGrid. Column11 and Column12 are the power-on and initialize
        /// columns at indices 3 and 4.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        /// <summary>
        /// Columns of BinaryValueGrid, indexed 0 to 2.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        /// <summary>
        /// Columns of NetworkVarGrid. Column17 is the object type column at index 3, and
        /// dataGridViewTextBoxColumn19 is the present value at index 5; both indices are hard-coded
        /// in the double-click handler.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
    }
}
