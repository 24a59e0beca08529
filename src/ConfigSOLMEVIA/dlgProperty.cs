/*
 * A dialog for viewing and editing one 16-slot BACnet priority array held in the public PriArray
 * field. The caller assigns PriArray, then loads the view with SetPriorityGrid (one grid) or
 * SetFields (one slot chosen by PriorityUpDn). Edits from the checkboxes, the value box and the
 * grid cells are written back into PriArray.Values and mark the slot Changed. The Editing flag
 * keeps the grid handlers quiet while the grid is being loaded. Both buttons close the dialog with
 * OK, and WriteAll records which of them was pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigSOLMEVIA
{
    /// <summary>
    /// Property Dialog
    /// </summary>
    public partial class dlgProperty : Form
    {
        
        public dlgProperty()
        {
            InitializeComponent();
            Editing = false;
            // Shrinks the form and moves the slot editors, the NV inputs and both grids onto the
            // name box's position, so they overlap. Only some of them are hidden here; which ones
            // show is set outside the constructor.
            this.Width = 230;
            ActiveCheck.Left = ObjectNameText.Left;
            NullCheck.Left = ObjectNameText.Left;
            PriorityUpDn.Left = ObjectNameText.Left + 80;
            PriorityLabel.Left = ObjectNameText.Left + 80;
            BinaryPriorityGrid.Left = ObjectNameText.Left;
            BinaryPriorityGrid.Top = ObjectNameText.Top;
            AnalogPriorityGrid.Left = ObjectNameText.Left;
            AnalogPriorityGrid.Top = ObjectNameText.Top;
            PowerOnCombo.Left = ObjectNameText.Left;
            ValueText.Left = ObjectNameText.Left;
            UnitsCombo.Left = ObjectNameText.Left;
            AITypeCombo.Left = ObjectNameText.Left;
            NVDeviceIDText.Left = ObjectNameText.Left;
            NVObjectTypeCombo.Left = ObjectNameText.Left;
            NVObjectInstanceText.Left = ObjectNameText.Left;
            NVDeviceIDText.Top = ObjectNameText.Top;
            NVObjectTypeCombo.Top = ObjectNameText.Top;
            NVObjectInstanceText.Top = ObjectNameText.Top;
            ChangeLabel.Left = PriorityUpDn.Left + 60;
            ObjectNameText.Visible = false;
            ActiveCheck.Visible = false;
            NullCheck.Visible = false;
            PriorityUpDn.Visible = false;
            PriorityLabel.Visible = false;
            PowerOnCombo.Visible = false;
            ValueText.Visible = false;
            UnitsCombo.Visible = false;
            AITypeCombo.Visible = false;
            ChangeLabel.Visible = false;
            WriteAllBtn.Visible = false;
            // Grid rows are fixed at 16, one per priority. Row index i shows priority i+1, and
            // every handler relies on this fixed mapping.
            AnalogPriorityGrid.RowCount = 16;
            BinaryPriorityGrid.RowCount = 16;
            // Room for 16 rows plus one more row's height for the column header. For example,
            // 22-pixel rows give 374 pixels.
            AnalogPriorityGrid.Height = AnalogPriorityGrid.RowTemplate.Height * (16 + 1);
            BinaryPriorityGrid.Height = BinaryPriorityGrid.RowTemplate.Height * (16 + 1);
            // Both bold fonts are built from the analog grid's font and kept in fields, so Dispose
            // can release them.
            analogColFont = new Font(AnalogPriorityGrid.Font, FontStyle.Bold);
            binaryColFont = new Font(AnalogPriorityGrid.Font, FontStyle.Bold);
            for (int i = 0; i < 16; i++)
            {
                // Column 0 is the narrow marker column where CellBeginEdit writes "**". Column 1
                // holds the read-only labels "1 (highest)" through "16 (lowest)".
                AnalogPriorityGrid.Rows[i].Cells[0].Style.Font = analogColFont;
                BinaryPriorityGrid.Rows[i].Cells[0].Style.Font = binaryColFont;
                if (i == 0)
                {
                    AnalogPriorityGrid.Rows[i].Cells[1].Value = (i + 1).ToString() + " (highest)";
                    BinaryPriorityGrid.Rows[i].Cells[1].Value = (i + 1).ToString() + " (highest)";
                }
                else if (i == 15)
                {
                    AnalogPriorityGrid.Rows[i].Cells[1].Value = (i + 1).ToString() + " (lowest)";
                    BinaryPriorityGrid.Rows[i].Cells[1].Value = (i + 1).ToString() + " (lowest)";
                }
                else
                {
                    AnalogPriorityGrid.Rows[i].Cells[1].Value = (i + 1).ToString();
                    BinaryPriorityGrid.Rows[i].Cells[1].Value = (i + 1).ToString();
                }
            }
        }

        private Font analogColFont;
        private Font binaryColFont;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The fonts are always created in the constructor, so they are disposed here whenever
            // managed resources are released.
            if (disposing)
            {
                analogColFont.Dispose();
                binaryColFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A slot marked Null cannot also take an Active state or a value, so both inputs are
        /// disabled while NullCheck is ticked.
        /// </summary>
        public void SetEnables()
        {
            ActiveCheck.Enabled = !NullCheck.Checked;
            ValueText.Enabled = !NullCheck.Checked;
        }

        /// <summary>
        /// idx is zero-based (0..15). Anything outside that range, or no array loaded, leaves the
        /// fields untouched.
        /// </summary>
        public void SetFields(int idx)
        {
            if ((0 <= idx) && (idx <= 15) && (PriArray != null))
            {
                NullCheck.Checked = PriArray.Values[idx].Null;
                ActiveCheck.Checked = PriArray.Values[idx].Active;
                ValueText.Text = PriArray.Values[idx].Number.ToString();
                // The asterisk label mirrors the selected slot's Changed flag.
                ChangeLabel.Visible = PriArray.Values[idx].Changed;
                SetEnables();
            }
        }

        public void SetPriorityGrid(bool binary)
        {
            // Editing stays false while the grid is filled from PriArray. Otherwise the
            // CellValueChanged handlers would write the loaded values straight back and the
            // CellBeginEdit handlers would mark rows. It is set back to true once the array is
            // loaded, or user edits are ignored.
            Editing = false;
            // With no array loaded, the cells keep whatever they held before and editing stays
            // off, since the handlers store edits in the array.
            if (PriArray != null)
            {
                DataGridViewRow row;
                DataGridViewCheckBoxCell chk;
                for (int i = 0; i < 16; i++)
                {
                    if (binary)
                    {
                        row = BinaryPriorityGrid.Rows[i];
                        // Clears any "**" change marker left from an earlier edit.
                        row.Cells[0].Value = "";
                        chk = (DataGridViewCheckBoxCell)row.Cells[2];
                        chk.Value = PriArray.Values[i].Null;
                        chk = (DataGridViewCheckBoxCell)row.Cells[3];
                        chk.Value = PriArray.Values[i].Active;
                    }
                    else
                    {
                        row = AnalogPriorityGrid.Rows[i];
                        row.Cells[0].Value = "";
                        chk = (DataGridViewCheckBoxCell)row.Cells[2];
                        chk.Value = PriArray.Values[i].Null;
                        // In the analog grid, column 3 is a text column that holds Number. In the
                        // binary grid, column 3 is a checkbox column that holds Active.
                        row.Cells[3].Value = PriArray.Values[i].Number;
                    }
                }
                Editing = true;
            }
        }
        #region Event-handling
        private void PriorityUpDn_ValueChanged(object sender, EventArgs e)
        {
            // PriorityUpDn runs from 1 to 16, so this gives indexes 0 to 15. The designer's
            // default of 16 selects index 15.
            SetFields((int)PriorityUpDn.Value - 1);
        }

        /// <summary>
        /// The Click event fires after the checkbox has toggled, so Checked is already the new
        /// state. SetEnables runs even when no array is loaded.
        /// </summary>
        private void NullCheck_Click(object sender, EventArgs e)
        {
            if (PriArray != null)
            {
                int i = (int)PriorityUpDn.Value - 1;
                PriArray.Values[i].Null = NullCheck.Checked;
                PriArray.Values[i].Changed = true;
                ChangeLabel.Visible = PriArray.Values[i].Changed;
            }
            SetEnables();
        }

        private void ActiveCheck_Click(object sender, EventArgs e)
        {
            if (PriArray != null)
            {
                // The index comes from PriorityUpDn, whose limits of 1 to 16 keep it within 0 to
                // 15.
                int i = (int)PriorityUpDn.Value - 1;
                PriArray.Values[i].Active = ActiveCheck.Checked;
                PriArray.Values[i].Changed = true;
                ChangeLabel.Visible = PriArray.Values[i].Changed;
            }
        }

        private void ActiveCheck_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every key press, including arrow keys, marks the slot changed. The text itself is stored
        /// only when the box is validated.
        /// </summary>
        private void ValueText_KeyDown(object sender, KeyEventArgs e)
        {
            if (PriArray != null)
            {
                int i = (int)PriorityUpDn.Value - 1;
                PriArray.Values[i].Changed = true;
                ChangeLabel.Visible = PriArray.Values[i].Changed;
            }
        }

        private void ValueText_Validated(object sender, EventArgs e)
        {
            if (PriArray != null)
            {
                int i = (int)PriorityUpDn.Value - 1;
                // The text is stored as typed, with no parsing or range check.
                PriArray.Values[i].Number = ValueText.Text;
                PriArray.Values[i].Changed = true;
            }
        }

        /// <summary>
        /// Starting an edit in the Null or Value column marks the row as changed, even if the edit
        /// ends with the same value.
        /// </summary>
        private void AnalogPriorityGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The row check keeps PriArray.Values indexed only within 0 to 15. Editing is true
            // only after SetPriorityGrid has loaded a non-null array.
            if (Editing && (0 <= e.RowIndex) && (e.RowIndex < 16))
            {
                if ((e.ColumnIndex == 2) || (e.ColumnIndex == 3))
                {
                    AnalogPriorityGrid.Rows[e.RowIndex].Cells[0].Value = "**";
                    PriArray.Values[e.RowIndex].Changed = true;
                }
            }
        }

        private void AnalogPriorityGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Editing && (0 <= e.RowIndex) && (e.RowIndex < 16))
            {
                if (e.ColumnIndex == 2)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)
                        AnalogPriorityGrid.Rows[e.RowIndex].Cells[2];
                    // A checkbox cell that has never been set holds null, and Convert.ToBoolean
                    // turns null into false.
                    PriArray.Values[e.RowIndex].Null = Convert.ToBoolean(chk.Value);
                }
                if (e.ColumnIndex == 3)
                {
                    PriArray.Values[e.RowIndex].Number = AnalogPriorityGrid.Rows[e.RowIndex].Cells[3].Value.ToString();
                }
            }
        }

        private void BinaryPriorityGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (Editing && (0 <= e.RowIndex) && (e.RowIndex < 16))
            {
                if ((e.ColumnIndex == 2) || (e.ColumnIndex == 3))
                {
                    // Same marking rule as the analog grid. Here column 3 is the Active checkbox.
                    BinaryPriorityGrid.Rows[e.RowIndex].Cells[0].Value = "**";
                    PriArray.Values[e.RowIndex].Changed = true;
                }
            }
        }

        private void BinaryPriorityGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Editing && (0 <= e.RowIndex) && (e.RowIndex < 16))
            {
                DataGridViewCheckBoxCell chk;
                if (e.ColumnIndex == 2)
                {
                    chk = (DataGridViewCheckBoxCell)
                        BinaryPriorityGrid.Rows[e.RowIndex].Cells[2];
                    PriArray.Values[e.RowIndex].Null = Convert.ToBoolean(chk.Value);
                }
                if (e.ColumnIndex == 3)
                {
                    chk = (DataGridViewCheckBoxCell)
                        BinaryPriorityGrid.Rows[e.RowIndex].Cells[3];
                    PriArray.Values[e.RowIndex].Active = Convert.ToBoolean(chk.Value);
                }
            }
        }
        #endregion

        /// <summary>
        /// This must be set before SetFields or SetPriorityGrid will show anything. Values is
        /// indexed 0 to 15, matching the grid rows.
        /// </summary>
        public BACnet.PriorityArray PriArray = null;
        /// <summary>
        /// This is public, so the grid handlers' gate can also be switched from outside the dialog.
        /// </summary>
        public bool Editing;

        /// <summary>
        /// Both buttons have DialogResult set to OK. Their Click handlers run before the dialog
        /// closes, so after ShowDialog returns the caller reads WriteAll to tell the two buttons
        /// apart.
        /// </summary>
        private void WriteBtn_Click(object sender, EventArgs e)
        {
            WriteAll = false;
        }

        private void WriteAllBtn_Click(object sender, EventArgs e)
        {
            WriteAll = true;
        }

        /// <summary>
        /// This stays false unless Write All was the button that closed the dialog.
        /// </summary>
        public bool WriteAll = false;
     }
}
