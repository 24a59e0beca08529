using System;
using System.Windows.Forms;

namespace ConfigSOLMEVIA
{
	/// <summary>
	/// Edits the MS/TP settings as text; the caller converts them when the dialog returns OK.
	/// </summary>
	public partial class dlgMSTPConfig : Form
	{
		public dlgMSTPConfig()
		{
			InitializeComponent();
		}

		public void LoadForm(string port, string baud, string mac, string maxmaster, string network)
		{
			PortText.Text = port;
			BaudText.Text = baud;
			MACAddressText.Text = mac;
			MaxMasterText.Text = maxmaster;
			NetworkNumberText.Text = network;
		}

		public void SaveForm(out string port, out string baud, out string mac, out string maxmaster, out string network)
		{
			port = PortText.Text;
			baud = BaudText.Text;
			mac = MACAddressText.Text;
			maxmaster = MaxMasterText.Text;
			network = NetworkNumberText.Text;
		}
	}
}
