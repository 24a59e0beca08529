/*
 * Dialog whose first-index text boxes accept only digits and control keys such as Backspace.
 */
using System;
using System.Windows.Forms;

namespace ConfigSOLMEVIA
{
	public partial class dlgObjectQuantity : Form
	{
		public dlgObjectQuantity()
		{
			InitializeComponent();
		}

		private void FirstIndexText_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
				e.Handled = true;
		}

	}
}
