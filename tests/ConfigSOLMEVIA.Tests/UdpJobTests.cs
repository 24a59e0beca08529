using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BACnet;
using Xunit;

namespace ConfigSOLMEVIA.Tests
{
    /// <summary>
    /// The jobs over BACnet/IP against the stand-in devices that stubs/netns.sh brings up on
    /// 10.47.208.0/24: 208011 (RTOS 2408), 208012 (1610 ST, whole object list) and 208013 (a
    /// model the program does not know).
    /// </summary>
    public class UdpJobTests : IDisposable
    {
        /// <summary>
        /// Set in the constructor, so xUnit gives each test its own window.
        /// </summary>
        private readonly MainForm form;

        public UdpJobTests()
        {
            // Deleting Init.txt first makes the window start with its own defaults, not with
            // settings an earlier test saved.
            File.Delete(Path.Combine(Application.StartupPath, "Init.txt"));
            form = Ui.Start();
        }

        public void Dispose()
        {
            form.Close();
            // Removed again so no setting saved during the test reaches the next one.
            File.Delete(Path.Combine(Application.StartupPath, "Init.txt"));
        }

        private ListBox DeviceList => Ui.Get<ListBox>(form, "DeviceList");
        private ListBox ObjectList => Ui.Get<ListBox>(form, "ObjectList");

        /// <summary>
        /// Items are compared as the strings the user sees, such as "0, 208011" for a device.
        /// </summary>
        private string[] Items(ListBox list) => list.Items.Cast<object>().Select(o => o.ToString()).ToArray();

        private void Search()
        {
            ComboBox combo = Ui.Get<ComboBox>(form, "PCNetworkCombo");
            // When the combo is disabled, the adapter chosen earlier stays selected.
            if (combo.Enabled)
                combo.SelectedIndex = BACnetData.LocalNets.FindIndex(n => n.ToString() == "10.47.208.1");
            Ui.Get<Button>(form, "CreateDeviceListBtn").PerformClick();
        }

        private void Verify(uint instance)
        {
            // If the instance is not listed, IndexOf gives -1 and the click runs with no device
            // selected.
            DeviceList.SelectedIndex = Items(DeviceList).ToList().IndexOf("0, " + instance);
            Ui.Get<Button>(form, "VerifyDeviceIDBtn").PerformClick();
        }

        private void Show(string objects)
        {
            // Matching by prefix copes with the count in brackets, e.g. "Analog Input" finds
            // "Analog Input (3)".
            ObjectList.SelectedIndex = Items(ObjectList).ToList().FindIndex(s => s.StartsWith(objects));
        }

        /// <summary>
        /// The named overload serves the panel grids; the indexed one serves sub-form grids read by
        /// column position.
        /// </summary>
        private static string Cell(DataGridView grid, int row, string col) => grid.Rows[row].Cells[col].Value.ToString();
        private static string Cell(DataGridView grid, int row, int col) => grid.Rows[row].Cells[col].Value.ToString();

        /// <summary>
        /// Runs a model button's handler on the device panel (the buttons are hidden) and returns
        /// the form it opened.
        /// </summary>
        private T Open<T>(string handler) where T : Form
        {
            // The handler is called with a null sender and EventArgs.Empty; it must open its form
            // modelessly, as no answer is armed and a modal dialog would block here.
            typeof(subDevice).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.SubDevice, new object[] { null, EventArgs.Empty });
            // Last picks the newest open form of the type, the one the handler just opened.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Edits one slot of the priority grid the way a user does, then writes the edited slots.
        /// </summary>
        private static void SetPriority(DataGridView grid, int slot, object value)
        {
            // Cell 2 of the slot's row is set to false before cell 3 receives the value, e.g. slot
            // 7 edits Rows[7].
            grid.Rows[slot].Cells[2].Value = false;
            grid.CurrentCell = grid.Rows[slot].Cells[3];
            grid.BeginEdit(false);
            // A bool goes into the cell's value after the edit ends; any other value is typed into
            // the editing control and committed by EndEdit, so the grid parses it as a typed
            // entry.
            if (value is bool)
            {
                grid.EndEdit();
                grid.CurrentCell.Value = value;
            }
            else
            {
                grid.EditingControl.Text = value.ToString();
                grid.EndEdit();
            }
        }

        [Fact]
        public void SearchListsEachDeviceOnceWithinTheRange()
        {
            // With no range set, all three devices are found and each appears once, in instance
            // order.
            Search();
            Assert.Equal(new[] { "0, 208011", "0, 208012", "0, 208013" }, Items(DeviceList));

            // radios are locked after the first search, so a search asks first
            Ui.WhenModal(f => f.DialogResult = DialogResult.OK);
            Search();
            Assert.Equal(3, DeviceList.Items.Count);

            // Begin and end both 208012 make a range of exactly one instance, so only that device
            // is kept.
            Ui.Get<CheckBox>(form, "DeviceIDRangeCheck").Checked = true;
            Ui.Get<TextBox>(form, "DeviceIDBeginText").Text = "208012";
            Ui.Get<TextBox>(form, "DeviceIDEndText").Text = "208012";
            Ui.WhenModal(f => f.DialogResult = DialogResult.OK);
            Search();
            Assert.Equal(new[] { "0, 208012" }, Items(DeviceList));

            Ui.Get<TextBox>(form, "DeviceIDBeginText").Text = "1";
            Ui.Get<TextBox>(form, "DeviceIDEndText").Text = "10";
            // Two dialogs open in turn: the confirmation, then the empty-result message, which
            // ExpectMessage arms only once the first is answered.
            Ui.WhenModal(f => { f.DialogResult = DialogResult.OK; Ui.ExpectMessage(); });
            Search();
            Assert.Empty(DeviceList.Items);
            Assert.Equal("No Devices found", Ui.Said);
            // With an empty list there is nothing to verify, so the button is disabled.
            Assert.False(Ui.Get<Button>(form, "VerifyDeviceIDBtn").Enabled);
        }

        [Fact]
        public void VerifyReadsIdentityAndCountsObjectsOnEachPath()
        {
            Search();
            Verify(208011);         // RTOS: counts from property 177 by index
            Assert.Equal("DEV2408-AD64", form.SubDevice.ModelLabel.Text);
            Assert.Equal("2408A0011", form.SubDevice.SerialNumberLabel.Text);
            // DeviceSelect is the value the form derives from the identity it reads: 7 here, 3 for
            // 208012, 2 once its model name is one character shorter, 0 for 208013.
            Assert.Equal(7, form.DeviceSelect);
            Assert.True(form.DeviceRTOS);
            Assert.Equal(new[] { "Device", "Analog Input (3)", "Analog Output (2)", "Analog Value (3)", "Binary Input (3)",
                "Binary Output (2)", "Binary Value (3)", "Network Variable (2)", "Program" }, Items(ObjectList));

            Verify(208012);         // the whole object list in one reply
            Assert.Equal("Stand-in Controls", form.SubDevice.VendorLabel.Text);
            Assert.Equal("3.1.0", form.SubDevice.VersionLabel.Text);
            Assert.Equal(3, form.DeviceSelect);
            Assert.False(form.DeviceRTOS);
            Assert.Equal(new[] { "Device", "Analog Input (2)", "Analog Output (2)", "Analog Value (2)", "Binary Input (2)",
                "Binary Output (2)", "Binary Value (2)", "Network Variable (2)", "Program" }, Items(ObjectList));
            // The first row holds instance 0, and row 2 exists but is hidden, because this device
            // has only two analog inputs.
            Assert.Equal("0", Cell(form.SubAnalogInput.AnalogInputGrid, 0, "ObjectID"));
            Assert.False(form.SubAnalogInput.AnalogInputGrid.Rows[2].Visible);
            // The MS/TP group is enabled for this device; for 208013 it is disabled.
            Assert.True(form.SubDevice.MSTPParametersGroup.Enabled);

            // a 1610 model name that ends at index 7 has no marker: a plain 1610
            Assert.True(form.WriteDeviceProperty("Model Name", 70, 7, -1, "DEV1610S"));
            try
            {
                Verify(208012);
                Assert.Equal(2, form.DeviceSelect);
            }
            finally
            {
                form.WriteDeviceProperty("Model Name", 70, 7, -1, "DEV1610ST");
            }

            Verify(208013);         // unknown model: element by element, optional columns probed
            Assert.Equal(0, form.DeviceSelect);
            Assert.Equal(new[] { "Device", "Analog Input (2)", "Analog Output (1)", "Analog Value (2)", "Binary Input (2)",
                "Binary Output (1)", "Binary Value (2)" }, Items(ObjectList));
            // Optional columns show only where the device answered the probe: Description on
            // analog inputs but not Minimum, and no Description on binary inputs.
            Assert.True(form.SubAnalogInput.AnalogInputGrid.Columns["Description"].Visible);
            Assert.False(form.SubAnalogInput.AnalogInputGrid.Columns["Minimum"].Visible);
            Assert.False(form.SubBinaryInput.BinaryInputGrid.Columns["Description"].Visible);
            Assert.False(form.SubDevice.MSTPParametersGroup.Enabled);
            Show("Analog Input");
            // The name in row 1 is filled in by the click, not by Verify.
            Ui.ClickRow(form.SubAnalogInput.AnalogInputGrid, 1);
            Assert.Equal("AI 1 Input 2", Cell(form.SubAnalogInput.AnalogInputGrid, 1, "ObjectName"));
        }

        [Fact]
        public void DevicePanelReadsAndWritesMSTPParametersAndDeviceID()
        {
            Search();
            Verify(208012);
            subDevice panel = form.SubDevice;
            ComboBox baud = Ui.Get<ComboBox>(panel, "BaudRateCombo");
            // Reading fills the port label, baud combo, MAC address and Max Master from the
            // device.
            panel.ReadMSTPParamatersBtn.PerformClick();
            Assert.Equal("MSTP Port 1", Ui.Get<Label>(panel, "NetworkPortLabel").Text);
            Assert.Equal(3, baud.SelectedIndex);                // 38400
            Assert.Equal("12", Ui.Get<TextBox>(panel, "MACAddressText").Text);
            Assert.Equal("127", Ui.Get<TextBox>(panel, "MaxMasterText").Text);

            baud.SelectedIndex = 2;
            // The baud write ends in a message box, so the answer is armed before the click.
            Ui.ExpectMessage();
            panel.WriteBaudRateBtn.PerformClick();
            Assert.Equal("Device must be reset for new Baud Rate to be used", Ui.Said);
            Ui.Get<TextBox>(panel, "MACAddressText").Text = "21";
            // The MAC write also shows a message box; Max Master writes without one, so nothing is
            // armed for it.
            Ui.ExpectMessage();
            panel.WriteMACAddressBtn.PerformClick();
            Ui.Get<TextBox>(panel, "MaxMasterText").Text = "64";
            panel.WriteMaxMasterBtn.PerformClick();
            // The combo is moved first, so the read that follows must set index 2 itself.
            baud.SelectedIndex = 0;
            panel.ReadMSTPParamatersBtn.PerformClick();
            Assert.Equal(2, baud.SelectedIndex);
            Assert.Equal("21", Ui.Get<TextBox>(panel, "MACAddressText").Text);
            Assert.Equal("64", Ui.Get<TextBox>(panel, "MaxMasterText").Text);

            // a new Device ID re-creates the list, which then shows it; then the old one is put back
            panel.DeviceIDText.Text = "208099";
            // Two dialogs open one after the other; the inner answer is armed only once the first
            // is closed, so it waits for the second.
            Ui.WhenModal(f => { f.DialogResult = DialogResult.OK; Ui.WhenModal(g => g.DialogResult = DialogResult.OK); });
            Ui.Get<Button>(panel, "WriteDeviceIDBtn").PerformClick();
            // The list is rebuilt after the write: 208012 is gone and 208099 appears in instance
            // order.
            Assert.Equal(new[] { "0, 208011", "0, 208013", "0, 208099" }, Items(DeviceList));
            Verify(208099);
            panel.DeviceIDText.Text = "208012";
            // Writing the old ID back returns the device to 208012 for other tests.
            Ui.WhenModal(f => { f.DialogResult = DialogResult.OK; Ui.WhenModal(g => g.DialogResult = DialogResult.OK); });
            Ui.Get<Button>(panel, "WriteDeviceIDBtn").PerformClick();
            Assert.Contains("0, 208012", Items(DeviceList));
        }

        [Fact]
        public void RowClickReadsTheClickedRowBeforeTheSelectionFollows()
        {
            Search();
            Verify(208011);
            DataGridView ao = form.SubAnalogOutput.AnalogOutputGrid;
            Show("Analog Output");
            // as Mono's mouse-down raises CellClick: the current cell has moved, no row is selected
            ao.CurrentCell = ao.Rows[1].Cells[0];
            ao.ClearSelection();
            // OnCellClick is called for row 1 while no row is selected; the handler must read the
            // row from the event, not from the selection.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(ao, new object[] { new DataGridViewCellEventArgs(0, 1) });
            Assert.Equal("AO 1 Output 2", Cell(ao, 1, "ObjectName"));
        }

        [Fact]
        public void AnalogPanelsReadRowsAndWriteThroughTheDialog()
        {
            Search();
            Verify(208012);
            DataGridView ai = form.SubAnalogInput.AnalogInputGrid;
            Show("Analog Input");
            // The click reads the row from the device, so the present value must differ from
            // "???".
            Ui.ClickRow(ai, 0);
            Assert.Equal("AI 0 Input 1", Cell(ai, 0, "ObjectName"));
            Assert.NotEqual("???", Cell(ai, 0, "PresentValue"));
            // Ui.Edit double-clicks column 9 to open the property dialog; units entry 4 writes as
            // Volts.
            Ui.Edit(ai, 0, 9, dlg => { dlg.UnitsCombo.SelectedIndex = 4; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("Volts", Cell(ai, 0, "Units"));
            Ui.Edit(ai, 0, 10, dlg => { dlg.AITypeCombo.SelectedIndex = 2; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("NTC10K", Cell(ai, 0, "InputType"));
            Ui.Edit(ai, 0, 4, dlg => { dlg.ValueText.Text = "-5"; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("-5", Cell(ai, 0, "Minimum"));

            DataGridView ao = form.SubAnalogOutput.AnalogOutputGrid;
            Show("Analog Output");
            Ui.ClickRow(ao, 1);
            // Slot 7 of the priority grid receives 33.5, and the present value read back must be
            // 33.5.
            Ui.Edit(ao, 1, 3, dlg => { SetPriority(dlg.AnalogPriorityGrid, 7, "33.5"); dlg.WriteBtn.PerformClick(); });
            Assert.Equal("33.5", Cell(ao, 1, "PresentValue"));
            Ui.Edit(ao, 1, 8, dlg => { dlg.PowerOnCombo.SelectedIndex = 1; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("Initialize", Cell(ao, 1, "PowerOn"));

            DataGridView av = form.SubAnalogValue.AnalogValueGrid;
            Show("Analog Value");
            Ui.ClickRow(av, 0);
            // Column 2 holds the Description, though its dialog takes the text in ObjectNameText.
            Ui.Edit(av, 0, 2, dlg => { dlg.ObjectNameText.Text = "Zone setpoint"; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("Zone setpoint", Cell(av, 0, "Description"));
        }

        [Fact]
        public void BinaryAndNetworkVariablePanelsWriteThroughTheDialog()
        {
            Search();
            Verify(208011);
            DataGridView bo = form.SubBinaryOutput.BinaryOutputGrid;
            Show("Binary Output");
            Ui.ClickRow(bo, 0);
            // True in slot 4 of the binary priority grid gives a present value of 1.
            Ui.Edit(bo, 0, 3, dlg => { SetPriority(dlg.BinaryPriorityGrid, 4, true); dlg.WriteBtn.PerformClick(); });
            Assert.Equal("1", Cell(bo, 0, "PresentValue"));
            Ui.Edit(bo, 0, 5, dlg => { dlg.ActiveCheck.Checked = true; dlg.WriteBtn.PerformClick(); });
            // Checking Active for column 5 writes the initialize setting, shown as "active".
            Assert.Equal("active", Cell(bo, 0, "Initialize"));

            DataGridView bi = form.SubBinaryInput.BinaryInputGrid;
            Show("Binary Input");
            // Binary Input is only read here; the click fills the row.
            Ui.ClickRow(bi, 2);
            Assert.Equal("Contact 3", Cell(bi, 2, "Description"));

            DataGridView bv = form.SubBinaryValue.BinaryValueGrid;
            Show("Binary Value");
            Ui.ClickRow(bv, 0);
            Ui.Edit(bv, 0, 3, dlg => { SetPriority(dlg.BinaryPriorityGrid, 9, true); dlg.WriteBtn.PerformClick(); });
            Assert.Equal("1", Cell(bv, 0, "PresentValue"));

            DataGridView nv = form.SubNetworkVariable.NetworkVarGrid;
            Show("Network Variable");
            Ui.ClickRow(nv, 1);
            // Columns 3 to 5 each write one field of the network variable's reference: device
            // 208012, type entry 2, shown as Analog Val, and instance 1.
            Ui.Edit(nv, 1, 3, dlg => { dlg.NVDeviceIDText.Text = "208012"; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("208012", Cell(nv, 1, "DeviceID"));
            Ui.Edit(nv, 1, 4, dlg => { dlg.NVObjectTypeCombo.SelectedIndex = 2; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("Analog Val", Cell(nv, 1, "ObjectType"));
            Ui.Edit(nv, 1, 5, dlg => { dlg.NVObjectInstanceText.Text = "1"; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("1", Cell(nv, 1, "ObjectInstance"));
            // after the binary value's editor (Null shown checked), the remote analog value opens
            // with Null unchecked and its value box enabled
            bool enabled = false;
            // The dialog state is copied into enabled and asserted only after the dialog has
            // closed.
            Ui.Edit(nv, 1, 6, dlg => { enabled = dlg.ValueText.Enabled && !dlg.NullCheck.Checked; dlg.PriorityUpDn.Value = 8; dlg.ValueText.Text = "5.5"; dlg.WriteBtn.PerformClick(); });
            Assert.True(enabled);
            Assert.Equal("5.5", Cell(nv, 1, "PresentValue"));
        }

        [Fact]
        public void Form1608ReadsAndWritesBinaryObjects()
        {
            Search();
            Verify(208011);
            // Open runs the hidden button's handler; using disposes the sub-form at the end.
            using (BinaryObjectForm sub = Open<BinaryObjectForm>("Sub1608Btn_Click"))
            {
                DataGridView bi = sub.BinaryInput1608Grid;
                // Three binary input rows, one per input that device 208011 has.
                Assert.Equal(3, bi.RowCount);
                bi.CurrentCell = bi.Rows[1].Cells[0];
                sub.BinaryInputAll1608Check.Checked = true;
                // The read fills column 1 with the name and column 2 with the value, checked on
                // row 1.
                sub.BinaryInputRead1608Btn.PerformClick();
                Assert.Equal("BI 1 Contact 2", Cell(bi, 1, 1));
                Assert.Equal("1", Cell(bi, 1, 2));

                // The tab is chosen first by page and later by index; either way the page is
                // selected before its grid is used.
                sub.SOLMEVIA1608TabControl.SelectedTab = sub.tabPage20;
                DataGridView bo = sub.BinaryOutput1608Grid;
                bo.CurrentCell = bo.Rows[1].Cells[0];
                // Property entry 1 writes the value at priority 8 into column 2; entry 2 then
                // writes the power-on setting into column 3.
                sub.BOProperty1608Combo.SelectedIndex = 1;
                sub.BinaryOutputPriority1608UpDn.Value = 8;
                sub.BinaryOutputActive1608Check.Checked = true;
                sub.BinaryOutputWrite1608Btn.PerformClick();
                Assert.Equal("1", Cell(bo, 1, 2));
                sub.BOProperty1608Combo.SelectedIndex = 2;
                sub.PowerOnBO1608Combo.SelectedIndex = 1;
                sub.BinaryOutputWrite1608Btn.PerformClick();
                Assert.Equal("Initialize", Cell(bo, 1, 3));

                sub.SOLMEVIA1608TabControl.SelectedIndex = 2;
                DataGridView bv = sub.BinaryValueGrid;
                bv.CurrentCell = bv.Rows[2].Cells[0];
                // Entry 1 of the property combo writes the value of row 2, read back as 1.
                sub.BVPropertyCombo.SelectedIndex = 1;
                sub.BinaryValueActiveCheck.Checked = true;
                sub.BinaryValueWriteBtn.PerformClick();
                Assert.Equal("1", Cell(bv, 2, 2));
            }
        }

        [Fact]
        public void FormEM88ReadsAndWritesBinaryObjects()
        {
            Search();
            Verify(208013);
            // 208013 is verified first; the sub-form reads and writes that device.
            using (subEM88 sub = Open<subEM88>("SubEM88Btn_Click"))
            {
                DataGridView bi = sub.BinaryInputEM88Grid;
                bi.CurrentCell = bi.Rows[1].Cells[0];
                sub.BIPropertyEM88Combo.SelectedIndex = 0;
                sub.BinaryInputReadEM88Btn.PerformClick();
                Assert.Equal("BI 1 Contact 2", Cell(bi, 1, 1));

                sub.PCCEM88TabControl.SelectedIndex = 1;
                DataGridView bo = sub.BinaryOutputEM88Grid;
                bo.CurrentCell = bo.Rows[0].Cells[0];
                // Entry 3 writes the initialize setting into column 4; entry 1 then writes the
                // value at priority 3 into column 2.
                sub.BOPropertyEM88Combo.SelectedIndex = 3;
                sub.InitializeBOEM88Check.Checked = true;
                sub.BinaryOutputWriteEM88Btn.PerformClick();
                Assert.Equal("active", Cell(bo, 0, 4));
                sub.BOPropertyEM88Combo.SelectedIndex = 1;
                sub.BinaryOutputPriorityEM88UpDn.Value = 3;
                sub.BinaryOutputActiveEM88Check.Checked = true;
                sub.BinaryOutputWriteEM88Btn.PerformClick();
                Assert.Equal("1", Cell(bo, 0, 2));
            }
        }

        [Fact]
        public void Form1610ReadsRowsAndEditsCells()
        {
            Search();
            Verify(208012);
            using (SolmeviaConfigForm sub = Open<SolmeviaConfigForm>("Sub1610AD64Btn_Click"))
            {
                DataGridView ai = sub.AnalogInputGrid;
                Ui.ClickRow(ai, 1);
                // Column 0 joins type, instance and object name; columns 8 and 9 show the decoded
                // type and range texts.
                Assert.Equal("Analog Input 1 (AI 1 Input 2)", Cell(ai, 1, 0));
                Assert.Equal("Room sensor 2", Cell(ai, 1, 1));
                Assert.Equal("Relative Humidity", Cell(ai, 1, 8));
                Assert.Equal("0-10 Volts", Cell(ai, 1, 9));

                sub.SOLMEVIA1610TabControl.SelectedTab = sub.BinaryOutputTab;
                DataGridView bo = sub.BinaryOutputGrid;
                Ui.ClickRow(bo, 1);
                // In this grid the present value is column 2, so the edit and the assert use the
                // same column.
                Ui.Edit(bo, 1, 2, dlg => { SetPriority(dlg.BinaryPriorityGrid, 6, true); dlg.WriteBtn.PerformClick(); });
                Assert.Equal("1", Cell(bo, 1, 2));
                Ui.Edit(bo, 1, 1, dlg => { dlg.ObjectNameText.Text = "Pump relay"; dlg.WriteBtn.PerformClick(); });
                Assert.Equal("Pump relay", Cell(bo, 1, 1));

                // after the binary output's editor (Null shown checked), a remote analog value opens
                // with Null unchecked and its value box enabled
                bool enabled = false;
                sub.SOLMEVIA1610TabControl.SelectedTab = Ui.Get<TabPage>(sub, "NetworkVarTab");
                DataGridView nv = sub.NetworkVarGrid;
                Ui.ClickRow(nv, 1);
                Ui.Edit(nv, 1, 5, dlg => { enabled = dlg.ValueText.Enabled && !dlg.NullCheck.Checked; dlg.ValueText.Text = "7.5"; dlg.WriteBtn.PerformClick(); });
                Assert.True(enabled);
                Assert.Equal("7.5", Cell(nv, 1, 5));

                // a binary value without a priority array: one value, Null and the priority
                bool single = false;
                sub.SOLMEVIA1610TabControl.SelectedTab = sub.BinaryValueTab;
                DataGridView bv = sub.BinaryValueGrid;
                Ui.ClickRow(bv, 1);
                Ui.Edit(bv, 1, 2, dlg =>
                {
                    single = dlg.ActiveCheck.Visible && dlg.NullCheck.Visible && !dlg.NullCheck.Checked &&
                        dlg.PriorityUpDn.Visible && !dlg.BinaryPriorityGrid.Visible;
                    // Null is cleared again before writing, so the checked Active value is what
                    // gets sent.
                    dlg.NullCheck.Checked = false;
                    dlg.ActiveCheck.Checked = true;
                    dlg.WriteBtn.PerformClick();
                });
                Assert.True(single);
                Assert.Equal("1", Cell(bv, 1, 2));
            }
        }

        [Fact]
        public void ErrorPaths()
        {
            Search();
            Verify(208012);
            // a wrong Device ID is refused before anything is written
            form.SubDevice.DeviceIDText.Text = "abc";
            Ui.ExpectMessage();
            Ui.Get<Button>(form.SubDevice, "WriteDeviceIDBtn").PerformClick();
            // The message matches the text the form shows, word for word.
            Assert.Equal("Device ID must a number > 0", Ui.Said);

            // an error reply: the device lacks the property, so the read gives up after its retries
            uint retries = BACnetData.PacketRetryCount;
            Assert.Equal("", form.ReadDeviceProperty("Not There", 9999, -1));
            // One failed read adds three to PacketRetryCount, the retries made before it returns
            // an empty string.
            Assert.Equal(retries + 3, BACnetData.PacketRetryCount);
            Assert.StartsWith("Read Device Property Error (2)", form.StatusLabel.Text);

            // a packet from another host while a reply is awaited does not redirect the retries
            using (var device = new UdpClient(new IPEndPoint(IPAddress.Parse("10.47.208.1"), 47901)))
            using (var other = new UdpClient(new IPEndPoint(IPAddress.Parse("10.47.208.1"), 47902)))
            {
                // The device is added and selected directly, so the read goes to the first
                // socket's port.
                BACnetData.Devices.Add(new Device { Instance = 208066, ServerEP = (IPEndPoint)device.Client.LocalEndPoint });
                BACnetData.DeviceIndex = BACnetData.Devices.Count - 1;
                var counts = System.Threading.Tasks.Task.Run(() =>
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    device.Client.ReceiveTimeout = 3000;
                    // The first request is awaited for up to three seconds before the unrelated
                    // packet is sent.
                    device.Receive(ref from);           // the first try
                    // This 8-byte packet comes from the second port and reaches the program while
                    // it waits for a reply.
                    other.Send(new byte[] { 0x81, 0x0a, 0x00, 0x08, 0x01, 0x00, 0x10, 0x08 }, 8, from);     // a Who-Is
                    device.Client.ReceiveTimeout = 1000;
                    // tries counts requests until a second passes with none; stray counts packets
                    // the program sent to the second port.
                    int tries = 1, stray = 0;
                    try { while (true) { device.Receive(ref from); tries++; } } catch (SocketException) { }
                    other.Client.ReceiveTimeout = 1;
                    try { while (true) { other.Receive(ref from); stray++; } } catch (SocketException) { }
                    return new[] { tries, stray };
                });
                Assert.Equal("", form.ReadDeviceProperty("Object Name", 77, -1));
                // Three requests, all to the device and none to the other port, so the stray
                // packet did not change where the retries went.
                Assert.Equal(new[] { 3, 0 }, counts.Result);
            }

            // a device that does not answer fails the Device ID check
            BACnetData.Devices.Add(new Device { Instance = 208077, ServerEP = new IPEndPoint(IPAddress.Parse("10.47.208.77"), 47808) });
            // The entry is added by hand in the same "0, " form that Verify looks up.
            DeviceList.Items.Add("0, 208077");
            Ui.ExpectMessage();
            Verify(208077);
            Assert.Equal("Device ID Error", Ui.Said);
        }
    }
}
