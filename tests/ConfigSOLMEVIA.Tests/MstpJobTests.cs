using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BACnet;
using BACnet.Datalink.MSTP;
using Xunit;

namespace ConfigSOLMEVIA.Tests
{
    /// <summary>
    /// The jobs over MS/TP against the stand-in line that stubs/mstp.sh brings up on the pty pair
    /// /dev/ttyBAC0 (the program) and /dev/ttyBAC1 (devices 208013, 208011 and 208012 at
    /// stations 13, 11 and 12).
    /// </summary>
    public class MstpJobTests : IDisposable
    {
        /// <summary>
        /// Both files are removed in the constructor and in Dispose, so each test starts without
        /// them and leaves none behind; the search test reads every line of the capture, so lines
        /// left from an earlier run would also be checked.
        /// </summary>
        private readonly string init = Path.Combine(Application.StartupPath, "Init.txt");
        private readonly string capture = Path.Combine(Application.StartupPath, "MSTP.Log");
        private readonly MainForm form;

        public MstpJobTests()
        {
            File.Delete(init);
            File.Delete(capture);
            form = Ui.Start();
            Ui.Get<RadioButton>(form, "MSTPRadio").Checked = true;
        }

        public void Dispose()
        {
            form.Close();
            // MSTP_Capture is static and outlives the form, so it is cleared here to keep a
            // capture started in one test from running on into the next.
            BACnetData.MSTP_Capture = false;
            File.Delete(init);
            File.Delete(capture);
        }

        private ListBox DeviceList => Ui.Get<ListBox>(form, "DeviceList");

        private void Configure(string network)
        {
            Ui.WhenModal(dlg =>
            {
                Ui.Get<TextBox>(dlg, "PortText").Text = "/dev/ttyBAC0";
                Ui.Get<TextBox>(dlg, "BaudText").Text = "38400";
                Ui.Get<TextBox>(dlg, "MACAddressText").Text = "1";
                Ui.Get<TextBox>(dlg, "MaxMasterText").Text = "15";
                Ui.Get<TextBox>(dlg, "NetworkNumberText").Text = network;
                Ui.Get<Button>(dlg, "OkBtn").PerformClick();
            });
            Ui.Get<Button>(form, "MSTPConfigBtn").PerformClick();
        }

        [Fact]
        public void SearchListsTheLineAndRefusesNetworkZero()
        {
            Configure("0");
            // The message-box catch is armed before the click; the message's text is then read
            // from Ui.Said.
            Ui.ExpectMessage();
            Ui.Get<Button>(form, "CreateDeviceListBtn").PerformClick();
            Assert.Equal("MS/TP Network Number cannot be 0", Ui.Said);
            Assert.Empty(DeviceList.Items);

            Configure("2002");
            Ui.Get<CheckBox>(form, "MSTPCaptureCheck").Checked = true;
            Ui.Get<Button>(form, "CreateDeviceListBtn").PerformClick();
            // The items are sorted before comparing, so the order in which the stations' I-Ams
            // arrive does not matter.
            Assert.Equal(new[] { "2002, 208011", "2002, 208012", "2002, 208013" },
                DeviceList.Items.Cast<object>().Select(o => o.ToString()).OrderBy(s => s));
            // the capture holds the search's frames: the Who-Is broadcast and an I-Am
            string[] frames = File.ReadAllLines(capture);
            // Each captured line is one frame in hex, starting with the 55 FF preamble, then the
            // frame type, destination and source.
            Assert.All(frames, f => Assert.StartsWith("55 FF ", f));
            // Type 06 is BACnet Data Not Expecting Reply; destination FF is broadcast and source
            // 01 is the program's own station, so this is the Who-Is.
            Assert.Contains(frames, f => f.StartsWith("55 FF 06 FF 01 "));
            // Source 0C is station 12, so this is the broadcast I-Am of device 208012.
            Assert.Contains(frames, f => f.StartsWith("55 FF 06 FF 0C "));
        }

        [Fact]
        public void VerifyReadAndWriteOverMSTP()
        {
            Configure("2002");
            Ui.Get<Button>(form, "CreateDeviceListBtn").PerformClick();
            DeviceList.SelectedIndex = DeviceList.Items.IndexOf("2002, 208012");
            Ui.Get<Button>(form, "VerifyDeviceIDBtn").PerformClick();
            Assert.Equal("DEV1610ST", form.SubDevice.ModelLabel.Text);

            ListBox objects = Ui.Get<ListBox>(form, "ObjectList");
            objects.SelectedItem = "Analog Value (2)";
            DataGridView av = form.SubAnalogValue.AnalogValueGrid;
            Ui.ClickRow(av, 1);
            Assert.Equal("AV 1 Setpoint 2", av.Rows[1].Cells["ObjectName"].Value);
            Ui.Edit(av, 1, 2, dlg => { dlg.ObjectNameText.Text = "Line setpoint"; dlg.WriteBtn.PerformClick(); });
            Assert.Equal("Line setpoint", av.Rows[1].Cells["Description"].Value);

            // a station that never answers: the read gives up after its three tries
            uint retries = BACnetData.PacketRetryCount;
            // MAC 50 is none of the hosted stations 11, 12 and 13, so the request sent to it is
            // never answered.
            BACnetData.Devices.Add(new Device { Instance = 1, MACAddress = 50, Network = 2002 });
            var props = new List<Property> { new Property(BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME) };
            // Count - 1 is the index of the device just added; the call returns false once no
            // answer has come.
            Assert.False(form.BACStack.SendReadProperty(BACnetData.Devices.Count - 1, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, 1, props, -1, false));
            // PacketRetryCount is static and keeps growing across requests, so the value read
            // before the request is the baseline.
            Assert.Equal(retries + 3, BACnetData.PacketRetryCount);
        }
    }

    /// <summary>
    /// Frame rules of the MS/TP datalink, with this test on the far end of a pty pair of its own.
    /// </summary>
    public class MstpFrameTests : IDisposable
    {
        private readonly Process socat;
        private BACnetMSTP mstp;
        private FileStream line;
        private readonly List<byte[]> received = new List<byte[]>();

        public MstpFrameTests()
        {
            // links a killed socat left behind would be taken for the new pair
            File.Delete("/dev/ttyBACT0");
            File.Delete("/dev/ttyBACT1");
            // raw and echo=0 make each pty pass bytes unchanged and send nothing back to the
            // writer, so the datalink sees only the frames this test writes.
            socat = Process.Start("socat", "pty,raw,echo=0,link=/dev/ttyBACT0 pty,raw,echo=0,link=/dev/ttyBACT1");
        }

        public void Dispose()
        {
            mstp?.Dispose();
            line?.Dispose();
            socat.Kill();
        }

        /// <summary>
        /// Header CRC, clause G.1.
        /// </summary>
        private static byte HeaderCRC(IEnumerable<byte> bytes)
        {
            int crc = 0xFF;
            foreach (byte b in bytes)
            {
                int v = crc ^ b;
                // v is XORed with its shifts by 1 to 7 bits; the next register keeps bits 1 to 7
                // of that result and takes bit 8 as bit 0, so each byte is folded in at once
                // rather than one bit at a time.
                v = v ^ (v << 1) ^ (v << 2) ^ (v << 3) ^ (v << 4) ^ (v << 5) ^ (v << 6) ^ (v << 7);
                crc = (v & 0xFE) ^ ((v >> 8) & 1);
            }
            return (byte)~crc;
        }

        /// <summary>
        /// Data CRC, clause G.2: CRC-16 with the reflected polynomial 0x8408, sent low byte first.
        /// </summary>
        private static ushort DataCRC(IEnumerable<byte> bytes)
        {
            int crc = 0xFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = ((crc & 1) != 0) ? (crc >> 1) ^ 0x8408 : crc >> 1;
            }
            return (ushort)~crc;
        }

        private static byte[] Frame(byte type, byte dest, byte src, byte[] data)
        {
            // Layout: preamble 55 FF, type, destination, source, then the data length high byte
            // first; the 4-byte Who-Is gives length bytes 00 04.
            var f = new List<byte> { 0x55, 0xFF, type, dest, src, (byte)(data.Length >> 8), (byte)data.Length };
            // The header CRC covers type through length, so the two preamble bytes are skipped.
            f.Add(HeaderCRC(f.Skip(2)));
            f.AddRange(data);
            ushort crc = DataCRC(data);
            f.Add((byte)crc);
            f.Add((byte)(crc >> 8));
            return f.ToArray();
        }

        [Fact]
        public void FramesWithABadCRCAreDropped()
        {
            // Waits at most 150 × 20 ms = 3 s for socat to create both links.
            for (int i = 0; i < 150 && !(File.Exists("/dev/ttyBACT0") && File.Exists("/dev/ttyBACT1")); i++)
                Thread.Sleep(20);
            mstp = new BACnetMSTP("/dev/ttyBACT0", 38400, 1, 127, 2002);
            mstp.MessageReceived += (s, buf, off, len, src) => received.Add(buf.Skip(off).Take(len).ToArray());
            Assert.True(mstp.NetworkSetup(0));
            mstp.NetworkStart();
            line = new FileStream("/dev/ttyBACT1", FileMode.Open, FileAccess.ReadWrite);

            byte[] npdu = { 0x01, 0x00, 0x10, 0x08 };      // a Who-Is
            // Frame type 06 from station 5 to station 1.
            byte[] good = Frame(0x06, 0x01, 0x05, npdu);
            byte[] badHeader = (byte[])good.Clone();
            // Byte 7 is the header CRC, right after the seven bytes from the preamble to the
            // length, so flipping its low bit spoils only the header check.
            badHeader[7] ^= 0x01;
            byte[] badData = (byte[])good.Clone();
            // The last byte is the data CRC's high byte, so this frame has a good header and a bad
            // data CRC.
            badData[good.Length - 1] ^= 0x01;
            // The bad frames go first, so the good frame also shows that the datalink still
            // receives after dropping them; the pause between writes keeps each frame apart on the
            // line.
            foreach (byte[] f in new[] { badHeader, badData, good })
            {
                line.Write(f, 0, f.Length);
                line.Flush();
                Thread.Sleep(100);
            }
            Thread.Sleep(200);
            Assert.Single(received);
            Assert.Equal(npdu, received[0]);
        }
    }
}
