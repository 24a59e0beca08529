/*
 * Drives the main window through Ui.Start and checks what it sets up at start: the adapter combo
 * filled from BACnetData.LocalNets, Init.txt settings copied into BACnetData and the form's
 * fields, the MS/TP dialog saving settings only on a valid OK, and the object list switching
 * panels. A test that needs Init.txt writes it before Ui.Start, so the form can read it while
 * starting. Dispose closes the form and deletes the file, so the next test starts without either.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BACnet;
using Xunit;

namespace ConfigSOLMEVIA.Tests
{
    /// <summary>
    /// The main window as Program starts it: adapters, Init.txt, the MS/TP dialog and the panels.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Init.txt sits in the application's startup folder, where the tests expect the form to
        /// look for it.
        /// </summary>
        private readonly string init = Path.Combine(Application.StartupPath, "Init.txt");
        /// <summary>
        /// Stays null if Ui.Start throws, which is why Dispose closes it with a null-conditional
        /// call.
        /// </summary>
        private MainForm form;

        public void Dispose()
        {
            form?.Close();
            // File.Delete does not throw for a missing file, so this also holds for the test that
            // never writes one.
            File.Delete(init);
        }

        [Fact]
        public void WindowListsAdaptersAndLoadsInitFile()
        {
            // One key=value pair per line, separated by \n: the MS/TP keys are expected in
            // BACnetData statics, and with Range_Check=True the begin box is enabled and the end
            // box shows 200.
            File.WriteAllText(init, "MSTP_Port=/dev/ttyBAC0\nMSTP_Baud=19200\nMSTP_Network_Number=7\n" +
                "Range_Check=True\nDevice_ID_Begin=100\nDevice_ID_End=200\n");
            form = Ui.Start();
            ComboBox combo = Ui.Get<ComboBox>(form, "PCNetworkCombo");
            Assert.Equal(BACnetData.LocalNets.Count, combo.Items.Count);
            Assert.NotEmpty(BACnetData.LocalNets);
            // The IP label shows the first adapter, so the combo's count match alone is not
            // enough; the list must hold at least one entry.
            Assert.Equal(BACnetData.LocalNets[0].ToString(), Ui.Get<Label>(form, "PCIPAddressLabel").Text);
            Assert.Equal("/dev/ttyBAC0", BACnetData.MSTP_Port);
            Assert.Equal(19200, BACnetData.MSTP_Baud);
            Assert.Equal(7, BACnetData.MSTP_Network_Number);
            Assert.True(Ui.Get<TextBox>(form, "DeviceIDBeginText").Enabled);
            Assert.Equal("200", Ui.Get<TextBox>(form, "DeviceIDEndText").Text);
            Assert.Equal("Idle", form.StatusLabel.Text);
        }

        [Fact]
        public void MSTPDialogSavesOnOkOnly()
        {
            // Only the adapter key is given, so the file the dialog writes back must still carry
            // it next to the MS/TP keys.
            File.WriteAllText(init, "UDP_Network_Card=bacbr0\n");
            form = Ui.Start();
            // Checking the MS/TP radio is what enables the configure button asserted next.
            Ui.Get<RadioButton>(form, "MSTPRadio").Checked = true;
            Button config = Ui.Get<Button>(form, "MSTPConfigBtn");
            Assert.True(config.Enabled);

            // The answer is armed before the click because PerformClick blocks in the dialog until
            // the timer's callback presses OK.
            Ui.WhenModal(dlg =>
            {
                Ui.Get<TextBox>(dlg, "PortText").Text = "/dev/ttyBAC0";
                Ui.Get<TextBox>(dlg, "BaudText").Text = "9600";
                Ui.Get<TextBox>(dlg, "MACAddressText").Text = "3";
                Ui.Get<TextBox>(dlg, "MaxMasterText").Text = "20";
                Ui.Get<TextBox>(dlg, "NetworkNumberText").Text = "2002";
                Ui.Get<Button>(dlg, "OkBtn").PerformClick();
            });
            config.PerformClick();
            // After OK the typed texts are parsed into BACnetData: 9600, 3 and 20.
            Assert.Equal(9600, BACnetData.MSTP_Baud);
            Assert.Equal(3, BACnetData.MSTP_MAC_Address);
            Assert.Equal(20, BACnetData.MSTP_Max_Master);
            string saved = File.ReadAllText(init);
            Assert.Contains("UDP_Network_Card=bacbr0", saved);          // the adapter it loaded
            Assert.Contains("MSTP_Port=/dev/ttyBAC0", saved);
            Assert.Contains("MSTP_Baud=9600", saved);

            // Cancel must leave both the statics and the file as they were; the file is compared
            // in full with the copy read after OK.
            Ui.WhenModal(dlg =>
            {
                Ui.Get<TextBox>(dlg, "BaudText").Text = "115200";
                Ui.Get<Button>(dlg, "CancelBtn").PerformClick();
            });
            config.PerformClick();
            Assert.Equal(9600, BACnetData.MSTP_Baud);
            Assert.Equal(saved, File.ReadAllText(init));

            // a MAC address above 255 is refused as a whole: no setting changes, nothing is saved
            Ui.WhenModal(dlg =>
            {
                Ui.Get<TextBox>(dlg, "PortText").Text = "/dev/ttyBAC1";
                Ui.Get<TextBox>(dlg, "MACAddressText").Text = "300";
                // A second answer is armed inside the first, for the message box the OK click
                // opens; WhenModal skips dialogs already showing, so it answers the message box
                // and not the MS/TP dialog.
                Ui.ExpectMessage();
                Ui.Get<Button>(dlg, "OkBtn").PerformClick();
            });
            config.PerformClick();
            // Ui.Said holds the message box text captured when its timer fired.
            Assert.StartsWith("MS/TP settings must be numbers", Ui.Said);
            // The port typed together with the bad MAC is not kept either, so no value is assigned
            // until all of them parse.
            Assert.Equal("/dev/ttyBAC0", BACnetData.MSTP_Port);
            Assert.Equal(3, BACnetData.MSTP_MAC_Address);
            Assert.Equal(saved, File.ReadAllText(init));
        }

        [Fact]
        public void ChoosingAnObjectTypeShowsItsPanel()
        {
            form = Ui.Start();
            ListBox objects = Ui.Get<ListBox>(form, "ObjectList");
            // Entries are added by hand, without any device, in the form a verify produces, a type
            // name with an optional count in brackets; selecting one must show only that type's
            // panel.
            objects.Items.Add("Device");
            objects.Items.Add("Binary Output (4)");
            objects.SelectedIndex = 1;
            Assert.True(form.SubBinaryOutput.Visible);
            Assert.False(form.SubDevice.Visible);
            objects.SelectedIndex = 0;
            Assert.True(form.SubDevice.Visible);
            Assert.False(form.SubBinaryOutput.Visible);
        }
    }
}
