/*
 * Reads and writes BACnet properties of the selected device for the configuration form and shows
 * which object-type sub-panel is visible. The grid methods find the object instance from column 0
 * of the current row, build a request in the shared Properties list and send it through BACStack.
 * On success, UpdateGrid turns the raw value into display text for the target cell. Writes are
 * parsed from space-separated text, sent, and then read back so the grid shows what the device
 * holds. Every request first clears Properties and BACnetData.ReadProperties, then sets
 * StatusLabel, and most calls end by showing the packet retry count.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using BACnet;
using System.Runtime.InteropServices;

namespace ConfigSOLMEVIA
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		// device specific extended properties
		private const BACnetEnums.BACNET_PROPERTY_ID PROP_OUTPUT_MODE = BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE;
		/// <summary>
		/// UpdateGrid decodes this property as an inactive or active default only when the object
		/// is a binary output; for other object types it falls through to the later checks.
		/// </summary>
		private const BACnetEnums.BACNET_PROPERTY_ID PROP_OUTPUT_DEFAULT = BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE;
		/// <summary>
		/// How this property is decoded depends on DeviceSelect, because the devices use different
		/// tables for the same digit.
		/// </summary>
		private const BACnetEnums.BACNET_PROPERTY_ID PROP_OUTPUT_CHARACTERISTICS = BACnetEnums.BACNET_PROPERTY_ID.PROP_AI_AI_TYPE;

		/// <summary>
		/// Each ShowSub method makes one of the nine sub-panels visible and hides the other eight,
		/// so only one panel is ever shown.
		/// </summary>
		public void ShowSubAnalogValue()
		{
			SubAnalogValue.Visible = true;
			SubDevice.Visible = false;
			SubAnalogInput.Visible = false;
			SubAnalogOutput.Visible = false;
			SubBinaryInput.Visible = false;
			SubBinaryOutput.Visible = false;
			SubBinaryValue.Visible = false;
			SubNetworkVariable.Visible = false;
			SubProgram.Visible = false;
		}

		public void ShowSubBinaryInput()
		{
			SubBinaryInput.Visible = true;
			SubDevice.Visible = false;
			SubAnalogInput.Visible = false;
			SubAnalogOutput.Visible = false;
			SubAnalogValue.Visible = false;
			SubBinaryOutput.Visible = false;
			SubBinaryValue.Visible = false;
			SubNetworkVariable.Visible = false;
			SubProgram.Visible = false;
		}

		public void ShowSubBinaryOutput()
		{
			SubBinaryOutput.Visible = true;
			SubDevice.Visible = false;
			SubAnalogInput.Visible = false;
			SubAnalogOutput.Visible = false;
			SubAnalogValue.Visible = false;
			SubBinaryInput.Visible = false;
			SubBinaryValue.Visible = false;
			SubNetworkVariable.Visible = false;
			SubProgram.Visible = false;
		}

		public void ShowSubBinaryValue()
		{
			SubBinaryValue.Visible = true;
			SubDevice.Visible = false;
			SubAnalogInput.Visible = false;
			SubAnalogOutput.Visible = false;
			SubAnalogValue.Visible = false;
			SubBinaryInput.Visible = false;
			SubBinaryOutput.Visible = false;
			SubNetworkVariable.Visible = false;
			SubProgram.Visible = false;
		}

		public void ShowSubNetworkVariable()
		{
			SubNetworkVariable.Visible = true;
			SubDevice.Visible = false;
			SubAnalogInput.Visible = false;
			SubAnalogOutput.Visible = false;
			SubAnalogValue.Visible = false;
			SubBinaryInput.Visible = false;
			SubBinaryOutput.Visible = false;
			SubBinaryValue.Visible = false;
			SubProgram.Visible = false;
		}

		public void ShowSubProgram()
		{
			// The limits are taken from per-device arrays indexed by DeviceSelect and are set
			// before the panel becomes visible. DeviceSelect must therefore be a valid index into
			// both arrays.
			SubProgram.AnalogMax = AnalogOutputSize[DeviceSelect];
			SubProgram.BinaryMax = BinaryOutputSize[DeviceSelect];
			SubProgram.Visible = true;
			SubDevice.Visible = false;
			SubAnalogInput.Visible = false;
			SubAnalogOutput.Visible = false;
			SubAnalogValue.Visible = false;
			SubBinaryInput.Visible = false;
			SubBinaryOutput.Visible = false;
			SubBinaryValue.Visible = false;
			SubNetworkVariable.Visible = false;
		}

		public void SetBroadcastLabel(string s)
		{
			BroadcastLabel.Text = s;
		}

		private void AnalogText_Validating(object sender, CancelEventArgs e)
		{
		}

		private void AnalogText_Validated(object sender, System.EventArgs e)
		{
		}

		// //////////////////////////////////////////////////////////////////////////
		//
		// B A C n e t    R o u t i n e s
		//
		// //////////////////////////////////////////////////////////////////////////

		public DataGridViewRow GetGridRow(DataGridView grid)
		{
			// The clicked row is the current row: a click moves the current cell before CellClick,
			// while the selection may follow only after it (Mono), so SelectedRows can be stale or empty.
			return grid.CurrentRow;
		}

		/// <summary>
		/// Convert.ToInt32 throws a FormatException when the chosen word is not a number, for
		/// example a label with fewer than three words whose first word is text.
		/// </summary>
		private int GetObjectInstance(DataGridView grid, DataGridViewRow row)
		{
			// Column 0 holds the instance alone, or a row label such as "Analog Output 3" or
			// "Analog Output 3 (Room)" whose third word is the instance.
			var words = row.Cells[0].Value.ToString().Split( ' ' );

			// Example: "Analog Output 3 (Room)" splits into four words, so words[2] gives 3. A
			// bare "12" is a single word, so words[0] gives 12.
			return Convert.ToInt32( words.Length >= 3 ? words[2] : words[0] );
		}

		/// <summary>
		/// Turns the value of property into display text in cell. Coded properties are mapped to
		/// names, column 0 keeps its label and gets the value appended, and everything else shows
		/// ToString() unchanged.
		/// </summary>
		private void UpdateGrid( BACnetEnums.BACNET_OBJECT_TYPE objtype, Property property, DataGridViewCell cell, Int32 col )
		{
			string val = property.ToString();

			BACnetEnums.BACNET_PROPERTY_ID prop = property.ObjectProperty;

			if (prop == BACnetEnums.BACNET_PROPERTY_ID.PROP_UNITS)		// NVO Type, AVO Units
			{
				if (String.IsNullOrEmpty(val)) cell.Value = "";
				else
				{
					// The trimmed code is compared as text. "62" becomes "Degrees Celsius", and
					// "2" becomes "mAmps" only when DeviceRTOS is set. A code with no match leaves
					// the cell holding what it had before, such as the "???" that the read methods
					// put there.
					string v = val.Trim();

					// NVO Type, AVO Units - Both SI and RTOS

					if (v == "5") cell.Value = "Volts";
					if (v == "29") cell.Value = "Relative Humidity";
					if (v == "53") cell.Value = "Pascals";
					if (v == "62") cell.Value = "Degrees Celsius";
					if (v == "95") cell.Value = "None";

					if (DeviceRTOS)				// RTOS Devices
					{
						// NVO Type, AVO Units - SI only

						if (v == "2") cell.Value = "mAmps";
						if (v == "3") cell.Value = "Amps";
						if (v == "4") cell.Value = "Ohms";
						if (v == "27") cell.Value = "Hz";
						if (v == "37") cell.Value = "Lux";
						if (v == "41") cell.Value = "Tons";
						if (v == "54") cell.Value = "kPascals";
						if (v == "55") cell.Value = "Bar";
						if (v == "72") cell.Value = "Minutes";
						if (v == "73") cell.Value = "Seconds";
						if (v == "87") cell.Value = "Liters / Second";
						if (v == "88") cell.Value = "Liters / Minute";
						if (v == "96") cell.Value = "PPM";
						if (v == "98") cell.Value = "Percent";
						if (v == "129") cell.Value = "kHz";
					}
				}
			}
			else if (prop == PROP_OUTPUT_MODE)	// AVO/BVO Mode Extended Properties
			{
				if (String.IsNullOrEmpty(val)) cell.Value = "";
				else
				{
					// Only the first character decides, so "10" also shows "Initialize". A first
					// character other than 0 or 1 leaves the cell unchanged.
					if (val.Substring(0,1) == "0") cell.Value = "Last State";
					if (val.Substring(0,1) == "1") cell.Value = "Initialize";
				}
			}
			else if ((prop == PROP_OUTPUT_DEFAULT) && (objtype == BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT))	// BVO Default Type
			{
				if (String.IsNullOrEmpty(val)) cell.Value = "";
				else
				{
					if (val.Substring(0,1) == "0") cell.Value = "inactive";
					if (val.Substring(0,1) == "1") cell.Value = "active";

				}
			}
			else if (prop == PROP_OUTPUT_CHARACTERISTICS)	// AVO/BVO Characteristics Extended Properties
			{
				// DeviceSelect 3, 7 and 8 share one table, and 4 uses a different one. For any
				// other DeviceSelect neither branch runs and the cell keeps its previous text. In
				// this table an unknown first digit shows "(not set)".
				if ((DeviceSelect == 3) || (DeviceSelect == 7) || (DeviceSelect == 8))	// all analog outputs (PCT, PMU, TEC)
				{
					if (String.IsNullOrEmpty(val)) cell.Value = "";
					else
					{
						if (val.Substring(0,1) == "0") cell.Value = "0-10 Volts";
						else if (val.Substring(0,1) == "1") cell.Value = "0-5 Volts";
						else if (val.Substring(0,1) == "2") cell.Value = "NTC10K";
						else if (val.Substring(0,1) == "3") cell.Value = "NTC10K, Table";
						else if (val.Substring(0,1) == "4") cell.Value = "4-20 mA";
						else if (val.Substring(0,1) == "5") cell.Value = "4-20 mA, Formula";
						else if (val.Substring(0,1) == "6") cell.Value = "Ni1000";
						else if (val.Substring(0,1) == "7") cell.Value = "Ni1000, Table";
						else if (val.Substring(0,1) == "8") cell.Value = "Dry Contact";
						else cell.Value = "(not set)";
					};
				}

				if (DeviceSelect == 4)	// only for UPU
				{
					if (String.IsNullOrEmpty(val)) cell.Value = "";
					else
					{
						if (val.Substring(0,1) == "0") cell.Value = "PT1000";
						else if (val.Substring(0,1) == "1") cell.Value = "NTC10K";
						else if (val.Substring(0,1) == "2") cell.Value = "0-10 Volts";
						else if (val.Substring(0,1) == "3") cell.Value = "4-20 mA";
						else if (val.Substring(0,1) == "4") cell.Value = "Dry Contact";
						else cell.Value = "(not set)";
					}
				}
			}
			else if (prop == BACnetEnums.BACNET_PROPERTY_ID.PROP_REMOTE_OBJECT_TYPE)		// NV Variable Type
			{
				if (String.IsNullOrEmpty(val)) cell.Value = "";
				else
				{
					// Digits 0 to 5 select the object kind. Any other first character, or an
					// unmatched one, shows "(not set)".
					if (val.Substring(0,1) == "0") cell.Value = "Analog In";
					else if (val.Substring(0,1) == "1") cell.Value = "Analog Out";
					else if (val.Substring(0,1) == "2") cell.Value = "Analog Val";
					else if (val.Substring(0,1) == "3") cell.Value = "Binary In";
					else if (val.Substring(0,1) == "4") cell.Value = "Binary Out";
					else if (val.Substring(0,1) == "5") cell.Value = "Binary Val";
					else cell.Value = "(not set)";
				}
			}
			else if (col == 0)	// object instance
			{
				char[] delimiterChars = { ' ' };

				// Column 0 keeps its first three words, which hold the instance, and appends the
				// value in parentheses. Example: "Analog Output 3 (Old)" with val "Room" becomes
				// "Analog Output 3 (Room)". The name is replaced rather than stacked, and
				// GetObjectInstance still finds 3.
				string name = cell.Value.ToString();

				var words = name.TrimStart(delimiterChars).Split(delimiterChars);

				if (words.Length >= 3)
				{
				 	cell.Value = words[0] + ' ' + words[1] + ' ' + words[2] + " (" + val + ')';
				}
				else
				{
					// With fewer than three words the label is replaced by the value outright.
					cell.Value = val;
				}
			}
			else cell.Value = val;
		}

		public void ReadProperty( BACnetEnums.BACNET_OBJECT_TYPE objtype, Int32 propid, DataGridView grid, Int32 col )
		{
			DataGridViewRow row;
			DataGridViewCell cell;

			row = GetGridRow( grid );

			cell = row.Cells[col];

			StatusLabel.Text = "Reading Property ...";

			// DoEvents lets the status text paint before the blocking network request starts.
			Application.DoEvents();

			// The "???" marker is not written into column 0. That column is parsed for the
			// instance on the next step, and a failed read must not overwrite it. In other columns
			// the marker stays visible if the read fails.
			if (col != 0) cell.Value = "???";

			Int32 objint = GetObjectInstance( grid, row );

			// Read the Properties

			Properties.Clear();

			//
			// Read Requested Property from Device Object
			//

			Properties.Add( new Property( (BACnetEnums.BACNET_PROPERTY_ID) propid ) );

			BACnetData.ReadProperties.Clear();

			// -1 is in the position where ReadDeviceProperty passes its array index. On success,
			// the first entry of Properties is the one UpdateGrid formats.
			if (BACStack.SendReadProperty( BACnetData.DeviceIndex, objtype, (uint) objint, Properties, -1, false ))
			{
				UpdateGrid( objtype, Properties[0], cell, col );
			}
			else
			{
				MessageBox.Show("Read Object Property Error" );
			}

			ShowPacketRetryCount();

			StatusLabel.Text = "Idle";
		}

		public void ReadPropertyMultiple( BACnetEnums.BACNET_OBJECT_TYPE objtype, BACnetEnums.BACNET_PROPERTY_ID propid, int objinst)
		{
			StatusLabel.Text = "Reading Property Multiple ...";

			Application.DoEvents();

			Properties.Clear();

			//
			// Read Requested Property from Device Object
			//

			Properties.Add( new Property( propid ) );

			BACnetData.ReadProperties.Clear();

			// Passes true in the last argument, where single reads pass false. No grid cell is
			// updated here, and the status label keeps its reading text; only failure is reported,
			// by a message box.
			if (BACStack.SendReadProperty( BACnetData.DeviceIndex, objtype, (uint) objinst, Properties, -1, true ))
			{
			}
			else
			{
				MessageBox.Show("Read Object Property Error" );
			}
		}

		public void ReadPropertyMultiple( BACnetEnums.BACNET_OBJECT_TYPE objtype, DataGridView grid )
		{
			cGridProperty prop;

			DataGridViewRow row;
			DataGridViewCell cell;

			// Must Select at least one Property to be Updated

			if (EditProperty.GridProperties.Count > 0)
			{
				// When no properties are selected in EditProperty, nothing is sent, but the retry
				// count and the Idle status below are still shown.
				row = GetGridRow( grid );

				Int32 objint = GetObjectInstance( grid, row );

				StatusLabel.Text = "Reading Property Multiple ...";

				Application.DoEvents();

				// Read the Selected Properties

				Properties.Clear();

				for (int i=0; i < EditProperty.GridProperties.Count; i++)
				{
					prop = EditProperty.GridProperties[i];

					Properties.Add( new Property( prop.PropID ) );

					// Every selected column except column 0 is marked "???" before the request, so
					// columns that do not get a value stay visibly marked.
					if (prop.Column != 0) row.Cells[prop.Column].Value = "???";			// saves a Communication
				}

				BACnetData.ReadProperties.Clear();

				if (BACStack.SendReadProperty( BACnetData.DeviceIndex, objtype, (uint) objint, Properties, -1, true ))
				{
					// Properties[i] is paired with GridProperties[i] because both were filled in
					// the same order in the loop above. This holds as long as the send leaves the
					// count of Properties unchanged.
					for (int i=0; i < Properties.Count; i++)
					{
						prop = EditProperty.GridProperties[i];

						int col = prop.Column;

						cell = row.Cells[col];

						UpdateGrid( objtype, Properties[i], cell, col );
  					}
				}
				else
				{
					MessageBox.Show("Read Object Property Error" );
				}
			}
			ShowPacketRetryCount();

			StatusLabel.Text = "Idle";
		}

		public void WriteProperty( BACnetEnums.BACNET_OBJECT_TYPE objtype, Int32 propid, string setvalue, DataGridView grid, Int32 col )
		{
			DataGridViewRow row;
			DataGridViewCell cell;

			row = GetGridRow( grid );

			cell = row.Cells[col];

			StatusLabel.Text = "Writing Property ...";

			Application.DoEvents();

			if (col != 0) cell.Value = "???";

			Int32 objint = GetObjectInstance( grid, row );

			// Write the Property

			char[] delimiterChars = { ' ' };

			// setvalue is space separated: word 0 is the priority, word 2 the data tag number,
			// and word 3 onward the value. Leading spaces are trimmed first, so a padded entry
			// still puts the priority in word 0; fewer than three words throws when word 2 is read.
			var words = setvalue.TrimStart(delimiterChars).Split(delimiterChars);

			// Example: "8 x 4 21.5" gives priority 8 and tag 4, so a REAL of 21.5 is written. Word
			// 1 is never read.
			Int16 priority = Convert.ToInt16( words[0] );

			Property prop = new Property();

			// A tag number without a case, such as 1, leaves prop with its default Tag and no
			// value set before it is sent.
			switch (Convert.ToInt16(words[2]))		// data encode format - TAG
			{
				case 0:			// TAG_NULL
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_NULL;
					break;

				case 2:			// TAG_UNSIGNED
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_UNSIGNED_INT;
						prop.ValueUInt = Convert.ToUInt32(words[3]);
					break;

				case 4:			// TAG_REAL
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL;
						prop.ValueSingle = Convert.ToSingle(words[3]);
					break;

				case 7:			// TAG_CHARACTER_STRING
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_CHARACTER_STRING;
						string st = words[3];
						// Rejoining words 3 onward with single spaces rebuilds the text, including
						// runs of spaces, which split into empty entries. Example: "16 x 7 Room
						// 101" writes "Room 101".
						for (int i = 4; i < words.Length; i++) st = st + " " + words[i];
						prop.ValueString = st;
					break;

				case 8:			// TAG_OBJECT_ID
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OBJECT_ID;
						prop.ValueObjectInstance = Convert.ToUInt32(words[3]);
					break;

				case 9:			// TAG_ENUMERATED
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_ENUMERATED;
						prop.ValueEnum = Convert.ToUInt16(words[3]);
					break;
			}

			//
			// Write Requested Property to Device Object
			//

			if (BACStack.SendWriteProperty( BACnetData.DeviceIndex, objtype, (uint) objint, (BACnetEnums.BACNET_PROPERTY_ID) propid, prop, priority, -1 ))
			{
				// The read-back replaces the "???" with the value the device now reports.
				// ReadProperty sets its own status and retry count, and these are then set again
				// below.
				ReadProperty( objtype, propid, grid, col );
			}
			else
			{
				MessageBox.Show("Write Object Property Error" );
			}

			ShowPacketRetryCount();

			StatusLabel.Text = "Idle";
		}

		public void ReadDefaultProperty( BACnetEnums.BACNET_OBJECT_TYPE objtype, Int32 propid, DataGridView grid, Int32 col )
		{
			StatusLabel.Text = "Reading Default Property ...";

			Application.DoEvents();

			DataGridViewRow row;
			DataGridViewCell cell;

			row = GetGridRow( grid );

			cell = row.Cells[col];

			// row.Tag must hold a boxed Int32 default type, or this unboxing cast throws. The
			// value is passed as the array index of a read of instance 0.
			Int32 defaulttype = (Int32) row.Tag;

			//
			// Configure Requested Property to Device Object
			//

			Properties.Clear();

			Properties.Add( new Property( (BACnetEnums.BACNET_PROPERTY_ID) propid ) );

			// The request entry is tagged REAL before sending. The result is shown with plain
			// ToString(), without the decoding UpdateGrid applies.
			Properties[0].Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL;

			BACnetData.ReadProperties.Clear();

			if (BACStack.SendReadProperty( BACnetData.DeviceIndex, objtype, (uint) 0, Properties, defaulttype, false ))
			{
				cell.Value = Properties[0].ToString();
			}
			else
			{
				MessageBox.Show("Read Default Property Error" );
			}

			ShowPacketRetryCount();

			StatusLabel.Text = "Idle";
		}

		public void WriteDefaultProperty( BACnetEnums.BACNET_OBJECT_TYPE objtype, Int32 propid, string setvalue, DataGridView grid, Int32 col )
		{
			StatusLabel.Text = "Writing Default Property ...";

			Application.DoEvents();

			DataGridViewRow row;

			row = GetGridRow( grid );

			// The default type goes in the last argument of the write, the array index, while the
			// priority is -1; ordinary writes have these the other way round.
			Int32 defaulttype = (int) row.Tag;

			// Write the Property

			Property property = new Property();

			property.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL;

			// The whole setvalue is one number here, parsed by Convert.ToSingle with the current
			// culture, unlike the priority-tag-value words of WriteProperty.
			property.ValueSingle = Convert.ToSingle(setvalue);

			//
			// Write Requested Property to Device Object
			//

			if (BACStack.SendWriteProperty( BACnetData.DeviceIndex, objtype, (uint) 0, (BACnetEnums.BACNET_PROPERTY_ID) propid, property, -1, defaulttype ))
			{
				// On success the default is read back into the same cell, so the grid shows the
				// stored value.
				ReadDefaultProperty( objtype, propid, grid, col );
			}
			else
			{
				MessageBox.Show("Write Object Property Error" );
			}

			ShowPacketRetryCount();

			StatusLabel.Text = "Idle";
		}

		public void WriteScalingProperty( int objtype, int propid, int index, string setvalue, System.Windows.Forms.TextBox text )
		{
			StatusLabel.Text = "Writing Scaling Property ...";

			Application.DoEvents();

			// Write the Property

			char[] delimiterChars = { ' ' };

			var words = setvalue.TrimStart(delimiterChars).Split(delimiterChars);

			// Same word layout as WriteProperty, but only NULL, REAL and ENUMERATED tags are
			// handled. The write goes to instance 0, and nothing is read back afterwards.
			Int16 priority = Convert.ToInt16( words[0] );

			Property prop = new Property();

			switch (Convert.ToInt16(words[2]))		// data encode format - TAG
			{
				case 0:			// TAG_NULL
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_NULL;
					break;

				case 4:			// TAG_REAL
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_REAL;
						prop.ValueSingle = Convert.ToSingle(words[3]);
					break;

				case 9:			// TAG_ENUMERATED
						prop.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_ENUMERATED;
						prop.ValueEnum = Convert.ToUInt16(words[3]);
					break;
			}

			//
			// Write Requested Property to Device Object
			//

			if (BACStack.SendWriteProperty( BACnetData.DeviceIndex, (BACnetEnums.BACNET_OBJECT_TYPE) objtype, (uint) 0, (BACnetEnums.BACNET_PROPERTY_ID) propid, prop, priority, -1 ))
			{
			}
			else
			{
				MessageBox.Show("Write Object Property Error" );
			}

			ShowPacketRetryCount();

			StatusLabel.Text = "Idle";
		}

		/// <summary>
		/// Drops the first character and the last four. Example: a 10-character value returns
		/// characters 1 to 5. Values of five characters or fewer return "".
		/// </summary>
		private string Strip(string value)
		{
			int len = value.Length;

			if (len > 5) return value.Substring(1, len - 5); else return "";
		}

		private string StripSN(string value)
		{
			int len = value.Length;

			string vt = "";

			// Each control character, space, '~', anything above '~' and '.' becomes '#'. One
			// character is appended per input character, so vt has the same length as value and
			// the cut below uses the same bounds as Strip.
			for (int i = 0; i < len; i++) if (value[i] <= ' ' || value[i] >= '~' || value[i] == '.') vt = vt + '#'; else vt = vt + value[i];

			if (len > 5) return vt.Substring(1, len - 5); else return "";
		}

		// //////////////////////////////////////////////////////////////////////////
		// ReadDeviceProperty
		// //////////////////////////////////////////////////////////////////////////
		public string ReadDeviceProperty( string name, int propid, int arrayidx, bool bypass = false )
		{
			// Reads one property of the selected device's own Device object, addressed by that
			// device's Instance, and returns its text.
			StatusLabel.Text = "Reading Device Property " + name + " ...";

			int deviceidx = BACnetData.DeviceIndex;

			// DeviceIndex is range-checked before Devices[deviceidx] is used; out of range gives ""
			// and error (1).
			if (deviceidx >= 0 && deviceidx < BACnetData.Devices.Count)
			{
				Properties.Clear();
				Properties.Add( new Property( (BACnetEnums.BACNET_PROPERTY_ID) propid ) );

				BACnetData.ReadProperties.Clear();
				if (BACStack.SendReadProperty( deviceidx, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, BACnetData.Devices[deviceidx].Instance, Properties, arrayidx, false ))
				{
					ShowPacketRetryCount();

					return Properties[0].ToString();
				}
				else
				{
					// bypass hides only error (2) from the status bar. Error (1) is always shown.
					// On success the status stays at its "Reading ..." text.
					if (bypass == false) StatusLabel.Text = "Read Device Property Error (2): " + name;

					ShowPacketRetryCount();

					return "";
				}
			}
			else
			{
				StatusLabel.Text = "Read Device Property Error (1): " + name;

				ShowPacketRetryCount();

				return "";
			}
		}

		// //////////////////////////////////////////////////////////////////////////
		// WriteDeviceProperty
		// //////////////////////////////////////////////////////////////////////////
		public bool WriteDeviceProperty( string name, int propid, int type, int arrayidx, string value )
		{
			StatusLabel.Text = "Writing Device Property " + name + " ...";

			int deviceidx = BACnetData.DeviceIndex;

			// Write the Property

			if (deviceidx >= 0 && deviceidx < BACnetData.Devices.Count)
			{
				Property property = new Property();

				// type chooses the encoding of the text value. The literal cases and the
				// BACNET_APPLICATION_TAG_PROPERTY constants share one switch, so none of them may
				// have the same value.
				switch (type)
				{
					case 1:	// bool
						property.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_BOOLEAN;
						// Matching ignores case: "true" and "TRUE" give true, and any other text
						// gives false.
						property.ValueBool = value.ToUpper() == "TRUE" ? true : false;
						break;

					case BACnetEnums.BACNET_APPLICATION_TAG_PROPERTY.VALUE_UNSIGNED:	// int
						property.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_UNSIGNED_INT;
						property.ValueUInt = Convert.ToUInt32(value);
						break;

					case 6:	// octet
						property.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OCTET_STRING;
						// value is read as hex digit pairs. Example: "0A1B" gives bytes 0x0A and
						// 0x1B. With an odd length the last digit is ignored.
						int cnt = value.Length / 2;
						property.ValueOctet = new byte[cnt];
						for (int i = 0; i < cnt; i++) property.ValueOctet[i] = Convert.ToByte(value.Substring(i * 2, 2), 16);
						break;

					case 7:	// string
						property.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_CHARACTER_STRING;
						property.ValueString = value;
						break;

					case BACnetEnums.BACNET_APPLICATION_TAG_PROPERTY.VALUE_OBJECT_ID:	// ObjectID
						property.Tag = BACnetEnums.BACNET_APPLICATION_TAG.BACNET_APPLICATION_TAG_OBJECT_ID;
						// The first character is the object type digit, and the instance starts at
						// index 2. Example: "8:1234" gives type 8 and instance 1234; the character
						// at index 1 is skipped.
						property.ValueObjectType = (BACnetEnums.BACNET_OBJECT_TYPE) Convert.ToUInt16(value.Substring(0,1));
						property.ValueObjectInstance = Convert.ToUInt32(value.Substring(2));
						break;

					// For types 3, 4 and 5, and any type not listed, property is sent as newly
					// constructed, with no tag or value assigned here.
					case 3: break;	// float
					case 4: break;	// double
					case 5: break;	// sbyte
				}

				//
				// Write Requested Property to Device Object
				//

				if (BACStack.SendWriteProperty( deviceidx, BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_DEVICE, BACnetData.Devices[deviceidx].Instance, (BACnetEnums.BACNET_PROPERTY_ID) propid, property, -1, arrayidx))
				{
					ShowPacketRetryCount();

					return true;
				}
				else
				{
					StatusLabel.Text = "Write Device Property Error (2): " + name;

					ShowPacketRetryCount();

					return false;
				}
			}
			else
			{
				StatusLabel.Text = "Write Device Property Error (1): " + name;

				ShowPacketRetryCount();

				return false;
			}
		}

		private int ConvertToInt(string s)
		{
			// Null or empty text gives 0. Any other text must be numeric, or Convert.ToInt32
			// throws.
			return String.IsNullOrEmpty(s) ? 0 : Convert.ToInt32(s);
		}
	}
}
