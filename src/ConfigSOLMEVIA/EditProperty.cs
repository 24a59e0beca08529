/*
 * Lets the user edit one property of the BACnet object in a grid's selected row through a single
 * shared dialog, then hands the result to Main.WriteProperty. Most editors follow the same order:
 * show only the controls they need and hide the rest, size the dialog around the write button,
 * copy the object label from cell 0 and the current value from the edited column, show the dialog
 * modally, and on OK build a space-separated value string for the property ID, grid and column.
 * Main and DlgProperty are static state to be assigned before any editor runs. When DlgProperty is
 * null every editor does nothing, while Main is used unchecked. Only the present-value editor may
 * read from the device first, fetching the whole priority array so that several priority slots can
 * be written in one session.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using BACnet;

namespace ConfigSOLMEVIA
{
	/// <summary>
	/// Holds no instance state. Every editor works through the static fields below, so all of them
	/// share one dialog and one main form.
	/// </summary>
	public static class EditProperty
	{
		/// <summary>
		/// Main form that supplies WriteProperty, the priority request list, the BACnet stack and
		/// the device selection. Editors dereference it without a null check, so it must be set
		/// before the first edit.
		/// </summary>
		public static MainForm Main = null;

		/// <summary>
		/// Single dialog reused by every editor. Its controls keep whatever the previous editor
		/// set, so each method sets visibility, layout and values itself before showing it. A null
		/// value turns every editor into a no-op.
		/// </summary>
		public static dlgProperty DlgProperty = null;

		/// <summary>
		/// Starts as an empty list of column-to-property pairs.
		/// </summary>
		public static List<cGridProperty> GridProperties = new List<cGridProperty>();

		// To edit the description field on AV's, AO's, BO's, and MV's
		public static void
		EditPropertyDescription(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
		{
			// Shows only the text box for the object's description, prefilled from the grid, and
			// on OK writes the edited text back as a string value.
			if (DlgProperty != null)
			{
				DlgProperty.Text = "Object Description";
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

				// The write button sits 48 pixels below the text box and the dialog ends 60 pixels
				// below the button, so hidden controls leave no gap. The single-field editors
				// below repeat this layout.
				DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				// Needs at least one selected row. The row's Tag must hold an int that is also the
				// row's position in grid.Rows, because it is used to index back into the rows.
				// Cell 0 supplies the object label.
				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				DlgProperty.ObjectNameText.Text = c.Value.ToString();

				// Everything after this runs only on OK; any other dialog result issues no write.
				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// Value strings are space separated: first a priority slot (0 wherever no slot
					// applies), then -1, then a token that differs by kind of value (7 here, 4 for
					// numbers, 9 for binary and list choices, 0 for a null entry), then the value.
					// The text is appended exactly as typed, spaces included.
					string sVal = " 0 -1 7 " + DlgProperty.ObjectNameText.Text;
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION, sVal, grid, col);
				}
			}
		}

		// To edit the present value of AV's, AO's, BO's, and MV's
		public static void
		EditPropertyPresentValue(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col, bool binary)
		{
			// Only these four grids can select the simple single-priority editor, each through its
			// own static flag on MainForm. Any other grid name leaves bIsRW false and takes the
			// priority-array path below.
			bool bIsRW = false;
			if (grid.Name == "AnalogOutputGrid") bIsRW = MainForm.AnalogOutputSimple;
			if (grid.Name == "AnalogValueGrid") bIsRW = MainForm.AnalogValueSimple;
			if (grid.Name == "BinaryOutputGrid") bIsRW = MainForm.BinaryOutputSimple;
			if (grid.Name == "BinaryValueGrid") bIsRW = MainForm.BinaryValueSimple;

			if (DlgProperty != null)
			{
				DlgProperty.Text = binary ? "Binary Present Value" : "Analog Present Value";
				DlgProperty.ObjectNameText.Visible = false;

				// Simple mode shows one value, a Null box and a priority spinner, and hides the
				// Write All button.
				if (bIsRW)
				{
					DlgProperty.ActiveCheck.Visible = true;
					DlgProperty.NullCheck.Visible = true;
					DlgProperty.PriorityUpDn.Visible = true;
					DlgProperty.PriorityLabel.Visible = true;
					DlgProperty.AnalogPriorityGrid.Visible = false;
					DlgProperty.BinaryPriorityGrid.Visible = false;

					// Width follows the binary priority grid in both branches, even when that grid
					// is hidden, so the dialog keeps one width per mode.
					DlgProperty.Width = DlgProperty.BinaryPriorityGrid.Width + 48;
					DlgProperty.WriteBtn.Top = DlgProperty.PriorityUpDn.Top + 48;
					DlgProperty.WriteAllBtn.Visible = false;
					DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;
				}
				else
				{
					// Array mode shows the analog or binary priority grid in place of the spinner,
					// and places Write All level with the write button.
					DlgProperty.ActiveCheck.Visible = false;
					DlgProperty.NullCheck.Visible = false;
					DlgProperty.PriorityUpDn.Visible = false;
					DlgProperty.PriorityLabel.Visible = false;
					DlgProperty.AnalogPriorityGrid.Visible = !binary;
					DlgProperty.BinaryPriorityGrid.Visible = binary;

					DlgProperty.Width = DlgProperty.BinaryPriorityGrid.Width + 32;
					// The write button goes below the binary grid's height plus 16 pixels; that
					// height is used for analog objects too.
					DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top +
						DlgProperty.BinaryPriorityGrid.Height + 16;
					DlgProperty.WriteAllBtn.Visible = true;
					DlgProperty.WriteAllBtn.Top = DlgProperty.WriteBtn.Top;
					DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;
				}
				DlgProperty.PowerOnCombo.Visible = false;
				// The numeric box is shown and editable only for analog objects; binary objects
				// use the Active check instead.
				DlgProperty.ValueText.Visible = !binary;
				DlgProperty.ValueText.Enabled = !binary;
				DlgProperty.UnitsCombo.Visible = false;
				DlgProperty.AITypeCombo.Visible = false;
				DlgProperty.NVDeviceIDText.Visible = false;
				DlgProperty.NVObjectTypeCombo.Visible = false;
				DlgProperty.NVObjectInstanceText.Visible = false;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				// The row Tag serves as the row index here and, below, as the object instance
				// number sent in the read request.
				int i = (int)r.Tag;
				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				// read the priority array
				Main.Priorities.Clear();
				// The request list is emptied and given one priority-array entry, so index 0 below
				// is that entry. It is built in both modes, though only array mode reads with it.
				Main.Priorities.Add(new PriorityArray(BACnetEnums.BACNET_PROPERTY_ID.PROP_PRIORITY_ARRAY));

				// pri keeps a reference to the same object placed in the request list. After a
				// successful read that object becomes the dialog's PriArray, and the write loop
				// reads its values.
				PriorityArray pri = (PriorityArray)Main.Priorities[0];
				if (!bIsRW)
				{
					// Reads the priority array for instance i of otype on the device chosen by
					// BACnetData.DeviceIndex.
					bool bSuccess = Main.BACStack.SendReadProperty(BACnetData.DeviceIndex, otype, (uint)i, 
					                                               Main.Priorities, -1, false);
					// A failed read ends the edit before the dialog appears, so nothing is
					// written.
					if (bSuccess)
					{
						DlgProperty.PriArray = pri;
						DlgProperty.SetPriorityGrid(binary);
						DlgProperty.SetFields(0);
					}
					else
						return;
				}
				else
				{
					// Cleared so that the OK handler sees null and takes the single-priority
					// branch, rather than finding a stale array from an earlier edit.
					DlgProperty.PriArray = null;

					c = grid.Rows[i].Cells[col];
					// Binary cells hold "1" for active; any other text starts the box unchecked.
					if (binary)
						DlgProperty.ActiveCheck.Checked = c.Value.ToString() == "1";
					else
						DlgProperty.ValueText.Text = c.Value.ToString();
				}

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// A non-null PriArray means the array path ran, so it acts as the mode flag
					// for the write step.
					if (DlgProperty.PriArray != null)
					{
						// Walks all 16 slots, index 0 to 15, and sends one write for each slot
						// that changed, or for every slot when Write All was chosen. Slot index i1
						// is written as priority i1+1. Example: index 7 cleared to Null gives " 8
						// -1 0 0".
						for (int i1 = 0; i1 <= 15; ++i1)
						{
							PresentValue p = pri.Values[i1];
							if (p.Changed || DlgProperty.WriteAll)
							{
								string sPri = (i1+1).ToString();

								string sVal;
								// A Null slot writes a null entry with value 0 instead of a number
								// or state.
								if (p.Null)
								{
									sVal = " " + sPri + " -1 0 0";
								}
								else
								{
									if (binary)
									{
										sVal = " " + sPri + " -1 9 " + (p.Active ? "1" : "0");
									}
									else
									{
										sVal = " " + sPri + " -1 4 " + p.Number;
									}
								}

								Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, sVal, grid, col);
							}
						}
					}
					else	// must be RW
					{
						// Single-priority write at the spinner's priority. Example: priority 8
						// with analog text 21.5 gives " 8 -1 4 21.5"; priority 8 with Active
						// checked gives " 8 -1 9 1".
						string sPri = DlgProperty.PriorityUpDn.Value.ToString();

						string sVal;
						// Null takes precedence over any value entered and writes a null entry at
						// that priority.
						if (DlgProperty.NullCheck.Checked)
						{
							sVal = " " + sPri + " -1 0 0";
						}
						else
						{
							if (binary)
							{
								sVal = " " + sPri + " -1 9 " + (DlgProperty.ActiveCheck.Checked ? "1" : "0");
							}
							else
							{
								// The analog text is inserted exactly as typed.
								sVal = " " + sPri + " -1 4 " + DlgProperty.ValueText.Text;
							}
						}
                       	// This mode sends exactly one write per OK.
                       	Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, sVal, grid, col);
					}
				}
			}
		}

		// Analog property values except Present Value
		public static void
		EditPropertyAnalogData(string s, BACnetEnums.BACNET_PROPERTY_ID prop, BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
		{
			// Generic numeric editor: the caller supplies the dialog title s and the property ID
			// prop, so this one routine covers any analog property written as a number.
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
				// Unlike the present-value editor, this editor always makes the box editable.
				DlgProperty.ValueText.Visible = true;
				DlgProperty.ValueText.Enabled = true;
				DlgProperty.UnitsCombo.Visible = false;
				DlgProperty.AITypeCombo.Visible = false;
				DlgProperty.NVDeviceIDText.Visible = false;
				DlgProperty.NVObjectTypeCombo.Visible = false;
				DlgProperty.NVObjectInstanceText.Visible = false;

				DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				DlgProperty.ValueText.Text = c.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// Uses slot 0 and the numeric token 4. Example: text 12.5 gives " 0 -1 4
					// 12.5".
					string sVal = " 0 -1 4 " + DlgProperty.ValueText.Text;
					Main.WriteProperty(otype, (int)prop, sVal, grid, col);
				}
			}
		}
	
		// Analog Units Property
		public static void
		EditPropertyAIAVUnits(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
		{
			// Picks units from a fixed combo list and maps the chosen index to a number written as
			// an enumerated choice.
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
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				// Shows the cell's current text; the value written depends only on SelectedIndex
				// after the dialog closes.
				DlgProperty.UnitsCombo.Text = c.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					string sVal;
					// Each listed index maps to its own code. Index 0, no selection (-1) and any
					// index past 19 all fall to the default, so an OK always produces a write.
					switch (DlgProperty.UnitsCombo.SelectedIndex)
					{
						case 1: sVal = " 0 -1 9 2 "; break;		// Percent
						case 2: sVal = " 0 -1 9 3 "; break;		// Part per million
						case 3: sVal = " 0 -1 9 4 "; break;		// Part per billion
						case 4: sVal = " 0 -1 9 5 "; break;		// Celsius
						case 5: sVal = " 0 -1 9 27 "; break;	// No units
						case 6: sVal = " 0 -1 9 129 "; break;	// People
						case 7: sVal = " 0 -1 9 29 "; break;	// % relative humidity
						case 8: sVal = " 0 -1 9 37 "; break;	// Watt
						case 9: sVal = " 0 -1 9 41 "; break;	// Amp
						case 10: sVal = " 0 -1 9 53 "; break;	// Volt
						case 11: sVal = " 0 -1 9 54 "; break;	// Square feet
						case 12: sVal = " 0 -1 9 55 "; break;	// Square Meters
						case 13: sVal = " 0 -1 9 62 "; break;	// Kilowatts
						case 14: sVal = " 0 -1 9 72 "; break;	// Joules
						case 15: sVal = " 0 -1 9 73 "; break;	// Kilojoules
						case 16: sVal = " 0 -1 9 87 "; break;	// Cubic feet
						case 17: sVal = " 0 -1 9 88 "; break;	// Cubic Meters
						case 18: sVal = " 0 -1 9 96 "; break;	// Volts AC
						case 19: sVal = " 0 -1 9 98 "; break;	// Kilovolts
						default: sVal = " 0 -1 9 95 "; break;	// No units
					}

					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_UNITS, sVal, grid, col);
				}
			}
		}

		// Analog Input Type
		public static void
		EditPropertyAIType(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
		{
			// Only device selections 3, 7 and 4 have an input-type list. Any other selection
			// returns before the dialog is shown, so nothing is written.
			if (DlgProperty != null)
			{
				if (Main.DeviceSelect == 3 || Main.DeviceSelect == 7)		// D100 or D150A
				{
					// Items are rebuilt on every call because the shared combo may still hold the
					// other device's list.
					DlgProperty.AITypeCombo.Items.Clear();
                    DlgProperty.AITypeCombo.Items.AddRange(new object[] {
                         "0-10 Volts",		// 0
                         "0-5 Volts",		// 1
                         "NTC10K",		// 2
                         "NTC10K, Table",	// 3
                         "4-20 mA",		// 4
                         "4-20 mA, Formula", // 5
                         "Ni1000",		// 6
                         "Ni1000, Table",	// 7
                         "Dry Contact" });	// 8
                }
				else if (Main.DeviceSelect == 4)	// Base_Y100
				{
					DlgProperty.AITypeCombo.Items.Clear();
                    // This list is shorter and ordered differently, so the same index means a
                    // different input type on each device.
                    DlgProperty.AITypeCombo.Items.AddRange(new object[] {
                         "PT1000",	// 0
                         "NTC10K",	// 1
                         "0-10 Volts",		// 2
                         "4-20 mA",		// 3
                         "Dry Contact" });	// 4
                }
				else
					return;				// better not get here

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
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				// Shows the current cell text; the write uses SelectedIndex.
				DlgProperty.AITypeCombo.Text = c.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					string sVal = "";
					// DeviceSelect is checked again after the dialog, and the branch taken must
					// match the list loaded above for the index to mean the same type.
					if (Main.DeviceSelect == 3 || Main.DeviceSelect == 7)		// D100 or D150A
					{
						// Indexes 0 to 8 are written unchanged; -1 or any higher index returns
						// without a write. Example: index 4 gives " 0 -1 9 4 ".
						switch (DlgProperty.AITypeCombo.SelectedIndex)
						{
							case 0: sVal = " 0 -1 9 0 "; break;		// 0-10 volts
							case 1: sVal = " 0 -1 9 1 "; break;		// 0-5 volts
							case 2: sVal = " 0 -1 9 2 "; break;		//  NTC10K
							case 3: sVal = " 0 -1 9 3 "; break;		//  NTC10K, Table
							case 4: sVal = " 0 -1 9 4 "; break;		//  4-20 mA
							case 5: sVal = " 0 -1 9 5 "; break;		//  4-20 mA, Formula
							case 6: sVal = " 0 -1 9 6 "; break;		//  Ni1000
							case 7: sVal = " 0 -1 9 7 "; break;		//  Ni1000, Table
							case 8: sVal = " 0 -1 9 8 "; break;		//  Dry Contact
							default: return;
						}
					}
					else if (Main.DeviceSelect == 4)	// Base_Y100
					{
						// Indexes 0 to 4 are written unchanged; any other index returns without a
						// write.
						switch (DlgProperty.AITypeCombo.SelectedIndex)
						{
							case 0: sVal = " 0 -1 9 0 "; break;		// PT1000
							case 1: sVal = " 0 -1 9 1 "; break;		// NTC10K
							case 2: sVal = " 0 -1 9 2 "; break;		// 0-10 volts
							case 3: sVal = " 0 -1 9 3 "; break;		// 4-20 mA
							case 4: sVal = " 0 -1 9 4 "; break;		// Dry Contact
							default: return;
						}
					}
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_AI_AI_TYPE, sVal, grid, col);
				}
			}
		}

		// To edit the power mode field on BO's
		public static void
		EditPropertyPowerOnMode(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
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
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				// Prefills the combo with the cell's text; the value written comes from
				// SelectedIndex.
				DlgProperty.PowerOnCombo.Text = c.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// The combo index is written directly as the enumerated value, so item order
					// must match the codes; with no entry chosen (index -1) nothing is written.
					if (DlgProperty.PowerOnCombo.SelectedIndex < 0) return;
					// Example: index 2 gives " 0 -1 9 2".
					string sVal = " 0 -1 9 " + DlgProperty.PowerOnCombo.SelectedIndex.ToString();
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE, sVal, grid, col);
				}
			}
		}

		// To edit the initialize value field
		public static void
		EditPropertyInitializeValue(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
		{
			if (DlgProperty != null)
			{
				DlgProperty.Text = "Initialize Value";
				DlgProperty.ObjectNameText.Visible = false;

				// Only the Active check is shown, reused here as the on/off choice for the
				// initialize value.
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
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				// This column holds words, not "1" or "0" as present-value cells do; only the
				// exact lower-case "active" starts the box checked.
				DlgProperty.ActiveCheck.Checked = c.Value.ToString() == "active";

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// Written as 1 or 0 with the token 9 at slot 0.
					string sVal = " 0 -1 9 " + (DlgProperty.ActiveCheck.Checked ? "1" : "0");
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE, sVal, grid, col);
				}
			}
		}

		// To edit the AO/AV REMOTE DEVICE ID field
		public static void
		EditPropertyRemoteDeviceID(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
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
				// Only the device ID box is shown.
				DlgProperty.NVDeviceIDText.Visible = true;
				DlgProperty.NVObjectTypeCombo.Visible = false;
				DlgProperty.NVObjectInstanceText.Visible = false;

				DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				DlgProperty.NVDeviceIDText.Text = c.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// The typed text follows token 2 unchanged, the same form used for the remote
					// instance number. Example: 1234 gives " 0 -1 2 1234".
					string sVal = " 0 -1 2 " + DlgProperty.NVDeviceIDText.Text;
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_REMOTE_DEVICE_ID, sVal, grid, col);
				}
			}
		}

		// To edit the AO/AV REMOTE OBJECT TYPE field
		public static void
		EditPropertyRemoteObjectType(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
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
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				// Prefills the combo with the cell's text; the write depends on SelectedIndex.
				DlgProperty.NVObjectTypeCombo.Text = c.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					string sVal;
					char cType = ' ';
					// Combo indexes 0 to 5 map to the analog and binary input, output and value
					// object types.
					switch (DlgProperty.NVObjectTypeCombo.SelectedIndex)
					{
						// Adding 0x30, the code of '0', turns the enum's number into a single
						// character. This yields the matching digit only while that number is 0 to
						// 9.
						case 0: cType = (char)(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT + 0x30); break;
						case 1: cType = (char)(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT + 0x30); break;
						case 2: cType = (char)(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE + 0x30); break;
						case 3: cType = (char)(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT + 0x30); break;
						case 4: cType = (char)(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT + 0x30); break;
						case 5: cType = (char)(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE + 0x30); break;
					}
					// cType stays a space when the index is -1 or above 5, and then nothing is
					// written.
					if (cType == ' ') return;
					
					sVal = " 0 -1 9 " + cType;
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_REMOTE_OBJECT_TYPE, sVal, grid, col);
				}
			}
		}

		// To edit the AO/AV REMOTE OBJECT INSTANCE field
		public static void
		EditPropertyRemoteObjectInstance(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col)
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
				DlgProperty.WriteAllBtn.Visible = false;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c;
				int i = (int)r.Tag;

				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c = grid.Rows[i].Cells[col];
				DlgProperty.NVObjectInstanceText.Text = c.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// Same form as the remote device ID write: the typed text follows token 2 at
					// slot 0.
					string sVal = " 0 -1 2 " + DlgProperty.NVObjectInstanceText.Text;
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_REMOTE_OBJECT_INSTANCE, sVal, grid, col);
				}
			}
		}

		// To edit the remote present value of AO's and AV's
		public static void
		EditPropertyRemotePresentValue(BACnetEnums.BACNET_OBJECT_TYPE otype, DataGridView grid, int col1, int col2)
		{
			// col1 must hold a type label such as "Binary Out", and col2 holds the value shown and
			// later written back. Unlike the other editors, this one reads the row before it lays
			// out the dialog, because the layout depends on that label.
			if (DlgProperty != null)
			{
				DataGridViewRow r = grid.SelectedRows[0];
				DataGridViewCell c, c1, c2;
				int i = (int)r.Tag;
				c = grid.Rows[i].Cells[0];
				DlgProperty.ObjectLabel.Text = c.Value.ToString();

				c1 = grid.Rows[i].Cells[col1];
				c2 = grid.Rows[i].Cells[col2];

				string sText = c1.Value.ToString();
				// Rows whose type column reads Binary In or Analog In end here, with no dialog and
				// no write.
				if (sText == "Binary In" || sText == "Analog In")
					return;

				// Only "Binary Out" and "Binary Val" count as binary; every other text, including
				// an unexpected one, is handled as analog.
				bool bBinary = (sText == "Binary Out" || sText == "Binary Val");
				DlgProperty.Text = bBinary ? "Remote Binary Present Value" : "Remote Analog Present Value";
				DlgProperty.ObjectNameText.Visible = false;

				DlgProperty.ActiveCheck.Visible = bBinary;
				DlgProperty.NullCheck.Visible = true;
				DlgProperty.PriorityUpDn.Visible = true;
				DlgProperty.PriorityLabel.Visible = true;
				DlgProperty.AnalogPriorityGrid.Visible = false;
				DlgProperty.BinaryPriorityGrid.Visible = false;

				DlgProperty.PowerOnCombo.Visible = false;
				DlgProperty.ValueText.Visible = !bBinary;
				DlgProperty.UnitsCombo.Visible = false;
				DlgProperty.AITypeCombo.Visible = false;
				DlgProperty.NVDeviceIDText.Visible = false;
				DlgProperty.NVObjectTypeCombo.Visible = false;
				DlgProperty.NVObjectInstanceText.Visible = false;

				DlgProperty.WriteBtn.Top = DlgProperty.ObjectNameText.Top + 48;
				// Write All is shown next to the write button, but the OK branch below reads only
				// the spinner's priority and the Null and value inputs.
				DlgProperty.WriteAllBtn.Visible = true;
				DlgProperty.WriteAllBtn.Top = DlgProperty.WriteBtn.Top;
				DlgProperty.Height = DlgProperty.WriteBtn.Top + 60;

				// The cell holds a value, so Null starts unchecked and the inputs enabled, whatever
				// the previous editor left; with no array, a priority change keeps what is entered.
				DlgProperty.PriArray = null;
				DlgProperty.NullCheck.Checked = false;
				DlgProperty.SetEnables();
				if (bBinary)
					DlgProperty.ActiveCheck.Checked = c2.Value.ToString() == "1";
				else
					DlgProperty.ValueText.Text = c2.Value.ToString();

				if (DlgProperty.ShowDialog() == DialogResult.OK)
				{
					// The spinner value becomes the first token. Example: priority 10 with Null
					// checked gives " 10 -1 0 0"; with analog text 3.2 it gives " 10 -1 4 3.2".
					int iPri = (int)DlgProperty.PriorityUpDn.Value;
					string sVal = "";
					if (bBinary)
					{
						if (DlgProperty.NullCheck.Checked)
						{
							sVal = " " + iPri.ToString() + " -1 0 0";
						}
						else
						{
							sVal = " " + iPri.ToString() + " -1 9 " + 
								(DlgProperty.ActiveCheck.Checked ? "1" : "0");
						}
					}
					else
					{
						if (DlgProperty.NullCheck.Checked)
						{
							sVal = " " + iPri.ToString() + " -1 0 0";
						}
						else
						{
							sVal = " " + iPri.ToString() + " -1 4 " + DlgProperty.ValueText.Text;
						}
					}
					// Writes into col2, the value column, not col1.
					Main.WriteProperty(otype, (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE, sVal, grid, col2);
				}
			}
		}
	}
}
