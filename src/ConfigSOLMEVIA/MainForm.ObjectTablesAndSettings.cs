/*
 * Keeps static size tables and shared object settings for MainForm, and handles its network and
 * MS/TP events. A PC network choice shows its BACnetData.LocalNets entry, the radios enable the
 * matching controls, and the MS/TP button round-trips BACnetData values through dlgMSTPConfig,
 * saving the INI file only when every value parses.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;


using BACnet;
using BACnet.Datalink;
using BACnet.Datalink.MSTP;

namespace ConfigSOLMEVIA
{
	public partial class MainForm : Form
	{

     
        public static readonly int[] AnalogInputSize = {200, 0,4,6,8,0,0,10,4};
        public static readonly int[] AnalogOutputSize = {200, 0,2,4,4,0,0,4,2};
        public static readonly int[] AnalogValueSize = {200, 0,12,16,30,0,0,16,16};
        public static readonly int[] BinaryInputSize = {200, 0,12,10,8,0,0,14,10};
        public static readonly int[] BinaryOutputSize = {200, 0,8,6,8,0,0,4,4};
        public static readonly int[] BinaryValueSize = {200, 0,12,12,100,0,0,12,12};
        public static readonly int[] NetworkVariableSize = {20, 0,0,20,0,0,0,20,20};
        /// <summary>
        /// These static first indexes, and the counts and simple flags below, are shared by every
        /// MainForm instance and start at zero or false.
        /// </summary>
        public static int AnalogInputFirst = 0;
        public static int AnalogOutputFirst = 0;
        public static int AnalogValueFirst = 0;
        public static int BinaryInputFirst = 0;
        public static int BinaryOutputFirst = 0;
        public static int BinaryValueFirst = 0;

        public static int AnalogInputCount = 0;
        public static int AnalogOutputCount = 0;
        public static int AnalogValueCount = 0;
        public static int BinaryInputCount = 0;
        public static int BinaryOutputCount = 0;
        public static int BinaryValueCount = 0;
        public static int NetworkVariableCount = 0;
        public static bool AnalogOutputSimple = false;
        public static bool AnalogValueSimple = false;
        public static bool BinaryOutputSimple = false;
        public static bool BinaryValueSimple = false;

		private void PrevPageBtn_Click(object sender, EventArgs e)
		{
		}

		private void GotoPageBtn_Click(object sender, EventArgs e)
		{
		}

		private void PCNetworkCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
		    // SelectedIndex is used directly as an index into BACnetData.LocalNets, so the combo's
		    // items must stay in the same order as that list; -1 means nothing is selected.
		    int index = PCNetworkCombo.SelectedIndex;
		    if (index >= 0)
		    {
			    this.PCIPNameLabel.Text = BACnetData.LocalNets[index].Name;
			    this.PCIPAddressLabel.Text = BACnetData.LocalNets[index].ToString();
		    }
		    else
		    {
			    this.PCIPNameLabel.Text = "";
			    this.PCIPAddressLabel.Text = "";
    			
		    }
		}

		private void DeviceIDRangeCheck_CheckedChanged(object sender, EventArgs e)
		{
			SetEnables();
		}

		private void HexEditView_Click(object sender, EventArgs e)
		{

		}

		private void HexEditView_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void HexGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The empty using block only disposes BACStack as the form closes; if BACStack is null
			// the using statement skips the dispose.
			using (BACStack)
			{ }
		}

		private void UDPRadio_CheckedChanged(object sender, EventArgs e)
		{
			// Both radios are read, not just the sender, so the UDP and MS/TP controls always
			// match the current radio states.
			this.PCNetworkCombo.Enabled = this.UDPRadio.Checked;
			this.MSTPConfigBtn.Enabled = this.MSTPRadio.Checked;
			this.MSTPCaptureCheck.Enabled = this.MSTPRadio.Checked;
		}

		private void MSTPConfigBtn_Click(object sender, EventArgs e)
		{
			dlgMSTPConfig form = new dlgMSTPConfig();
			// Current settings go to the dialog as text, and the same variables are reused as
			// SaveForm's out targets, so after OK they hold the user's entries.
			string Baud = BACnetData.MSTP_Baud.ToString();
			string MAC_Address = BACnetData.MSTP_MAC_Address.ToString();
			string Max_Master = BACnetData.MSTP_Max_Master.ToString();
			string Network_Number = BACnetData.MSTP_Network_Number.ToString();
			form.LoadForm(BACnetData.MSTP_Port, Baud, MAC_Address, Max_Master, Network_Number);
			if (form.ShowDialog() == DialogResult.OK)
			{
				string Port;
				form.SaveForm(
					out Port, 
					out Baud, 
					out MAC_Address, 
					out Max_Master, 
					out Network_Number);

				// Every value is converted before any setting changes: non-numeric text, or a
				// byte value above 255, changes no setting and saves nothing.
				int baud, network;
				byte mac, maxmaster;
				if (int.TryParse(Baud, out baud) && byte.TryParse(MAC_Address, out mac) &&
					byte.TryParse(Max_Master, out maxmaster) && int.TryParse(Network_Number, out network))
				{
					// The port text is stored as given; only the four numeric fields are parsed.
					BACnetData.MSTP_Port = Port;
					BACnetData.MSTP_Baud = baud;
					BACnetData.MSTP_MAC_Address = mac;
					BACnetData.MSTP_Max_Master = maxmaster;
					BACnetData.MSTP_Network_Number = network;

					SaveINIFile();
				}
				else
					MessageBox.Show("MS/TP settings must be numbers, MAC Address and Max Master 0 to 255");
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// whether or not OK was pressed.
			form.Dispose();
		}

    }
}
