#region Header
//
//  File:  MainForm.DeviceVerification.cs
//
//  Description: PCS Configuration & Commissioning Tool
//

#endregion

using BACnet;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ConfigSOLMEVIA
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs when the user asks to verify the selected device. It reads the device's identifier
        /// and, if CheckDeviceID accepts it, reads vendor, model and version. It derives
        /// DeviceSelect, DeviceRTOS and DeviceUUID from the model name. It then rebuilds the
        /// per-type object counts and instance lists, fills ObjectList and sets up the grids and
        /// device controls. Other methods in this file, such as EraseObjects and
        /// ObjectList_SelectedIndexChanged, rely on the state and list entries it leaves behind.
        /// </summary>
        private void VerifyDeviceIDBtn_Click(object sender, EventArgs e)
        {
            int idStart;
            int idEnd;
            int intDeviceID;

            string strDeviceID = SubDevice.DeviceIDText.Text;

            // The list is rebuilt from scratch on every verification, and "Device" is always its
            // first entry, so the device page can be shown even when nothing else is found.
            ObjectList.Items.Clear();
            ObjectList.Items.Add("Device");
            ShowSubDevice();
            // These placeholders stay visible if the identifier check fails, because the labels
            // are only overwritten inside the success branch.
            SubDevice.VendorLabel.Text = "???";
            SubDevice.ModelLabel.Text = "???";
            SubDevice.VersionLabel.Text = "???";
            SubDevice.SerialNumberLabel.Text = "???";
            SubDevice.UniqueIDText.Text = "???";
            StatusModelLabel.Text = "??? |";

            // The model flags are reset before detection because each model branch below sets only
            // the flags it cares about. Without this reset, values from a previously verified
            // device would carry over to an unknown model.
            DeviceSelect = 0;
            DeviceRTOS = false;
            DeviceUUID = false;

            StatusLabel.Text = "Locating Device ...";
            // Pumps the message queue so the status text repaints before the blocking reads that
            // follow.
            Application.DoEvents();

            strDeviceID = ReadDeviceProperty("Device ID", (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_IDENTIFIER, -1);
            // Everything up to the closing else depends on this check passing. On failure the user
            // only gets a message box, and the status still returns to Idle at the end.
            if (CheckDeviceID(strDeviceID))
            {
                // The number is taken from between the first space and the first ')'. For the text
                // "A 1234)", idStart is 2, idEnd is 6 and the substring is "1234". With no space,
                // IndexOf gives -1, so idStart becomes 0. With no ')', idEnd is -1 and the parse
                // is skipped.
                idStart = strDeviceID.IndexOf(' ') + 1;
                idEnd = strDeviceID.IndexOf(')');
                if (idEnd > idStart)
                {
                    intDeviceID = Convert.ToInt32(strDeviceID.Substring(idStart, idEnd - idStart));
                    // The upper bound is 4194303, which is 2^22 − 1. " Ok" is appended only when
                    // the parsed number lies in 1..4194303.
                    if ((intDeviceID >= 1) && (intDeviceID <= 4194303))
                    {
                        strDeviceID += " Ok";
                    }
                }

                SubDevice.VendorLabel.Text = ReadDeviceProperty("Vendor Name", (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_VENDOR_NAME, -1);
                SubDevice.ModelLabel.Text = ReadDeviceProperty("Model Name", (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_MODEL_NAME, -1);
                SubDevice.VersionLabel.Text = ReadDeviceProperty("Version", (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_APPLICATION_SOFTWARE_VERSION, -1);
                // The combo is cleared before any model branch adds items, so repeated
                // verifications do not pile up entries. Models without an AddRange below leave it
                // empty.
                EditProperty.DlgProperty.AITypeCombo.Items.Clear();

                // A model name shorter than two characters becomes "Unknown". That is still too
                // short for the model code below, so such a device ends with DeviceSelect 0.
                if (SubDevice.ModelLabel.Text.Length < 2)
                {
                    SubDevice.ModelLabel.Text = "Unknown";
                }

                // The model code is the four characters starting at index 3, read only when the
                // name has at least 7 characters. For "ABC1616X" the code is "1616". Shorter names
                // give "", which matches none of the codes below.
                string modelCode = (SubDevice.ModelLabel.Text.Length >= 7) ? SubDevice.ModelLabel.Text.Substring(3, 4) : "";

                if (modelCode == "1608")
                    DeviceSelect = 1;

                if (modelCode == "1616")
                {
                    DeviceSelect = 4;
                    EditProperty.DlgProperty.AITypeCombo.Items.AddRange(new object[] { "PT1000", "NTC10K", "0-10 Volts", "4-20 mA", "Dry Contact" });
                }

                // In this branch DeviceSelect starts at 2 and becomes 3 only if one of the three
                // name checks matches. The checks run in order and each overwrites the two flags,
                // so the last match wins. For example, a 22-character name with "ADC64" at index
                // 17 and "ST" at index 7 ends with DeviceRTOS false and DeviceUUID true.
                if (modelCode == "1610")
                {
                    DeviceSelect = 2;
                    bool check = false;
                    if (SubDevice.ModelLabel.Text.Length >= 13)
                    {
                        if (SubDevice.ModelLabel.Text.Substring(8, 5) == "ADC64")
                        {
                            check = true;
                            DeviceRTOS = false;
                            DeviceUUID = false;
                        }
                    }

                    if (SubDevice.ModelLabel.Text.Length >= 22)
                    {
                        if (SubDevice.ModelLabel.Text.Substring(17, 5) == "ADC64")
                        {
                            check = true;
                            DeviceRTOS = true;
                            DeviceUUID = true;
                        }
                    }

                    if (SubDevice.ModelLabel.Text.Length >= 9)
                    {
                        if (SubDevice.ModelLabel.Text.Substring(7, 2) == "ST")
                        {
                            check = true;
                            DeviceRTOS = false;
                            DeviceUUID = true;
                        }
                    }

                    if (check)
                    {
                        DeviceSelect = 3;
                        EditProperty.DlgProperty.AITypeCombo.Items.AddRange(new object[] { "0-10 Volts", "0-5 Volts", "NTC10K", "NTC10K, Table", "4-20 mA", "4-20 mA, Formula", "Ni1000", "Ni1000, Table", "Dry Contact" });
                    }
                }

                if (modelCode == "2408")
                {
                    DeviceSelect = 7;
                    DeviceRTOS = true;
                    DeviceUUID = true;
                    EditProperty.DlgProperty.AITypeCombo.Items.AddRange(new object[] { "0-10 Volts", "0-5 Volts", "NTC10K", "NTC10K, Table", "4-20 mA", "4-20 mA, Formula", "Ni1000", "Ni1000, Table", "Dry Contact" });
                }

                if (modelCode == "1406")
                {
                    DeviceSelect = 8;
                    DeviceRTOS = true;
                    DeviceUUID = true;
                }

                if (modelCode == "EM16") DeviceSelect = 5;

                if (modelCode == "EM88") DeviceSelect = 6;

                // All counters, instance lists, first indices and simple flags are reset before
                // discovery. The object-list path below increments the BACnetData counts and
                // appends to their lists, so without this reset a second verification would double
                // them.
                BACnetData.AICount = 0;
                BACnetData.AOCount = 0;
                BACnetData.AVCount = 0;
                BACnetData.BICount = 0;
                BACnetData.BOCount = 0;
                BACnetData.BVCount = 0;
                BACnetData.NVCount = 0;

                BACnetData.AIObjectIDs.Clear();
                BACnetData.AOObjectIDs.Clear();
                BACnetData.AVObjectIDs.Clear();
                BACnetData.BIObjectIDs.Clear();
                BACnetData.BOObjectIDs.Clear();
                BACnetData.BVObjectIDs.Clear();
                BACnetData.NVObjectIDs.Clear();

                AnalogInputFirst = 0;
                AnalogOutputFirst = 0;
                AnalogValueFirst = 0;
                BinaryInputFirst = 0;
                BinaryOutputFirst = 0;
                BinaryValueFirst = 0;

                AnalogInputCount = 0;
                AnalogOutputCount = 0;
                AnalogValueCount = 0;
                BinaryInputCount = 0;
                BinaryOutputCount = 0;
                BinaryValueCount = 0;

                AnalogOutputSimple = false;
                AnalogValueSimple = false;
                BinaryOutputSimple = false;
                BinaryValueSimple = false;

                NetworkVariableCount = 0;

                // Here each object type's count is requested separately through property 177, with
                // the object type passed as the third argument. An empty reply falls back to the
                // size table entry for this DeviceSelect. Instance numbers are then assumed to run
                // from 0 to count − 1; for example, a count of 4 gives the IDs 0, 1, 2 and 3.
                if (DeviceRTOS)
                {
                    strDeviceID = ReadDeviceProperty("Analog Input Count", 177, (int)BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, true);
                    AnalogInputCount = (strDeviceID == "") ? Convert.ToInt16(AnalogInputSize[DeviceSelect]) : Convert.ToInt16(strDeviceID);
                    for (int i = 0; i < AnalogInputCount; i++)
                        BACnetData.AIObjectIDs.Add((UInt32)i);

                    strDeviceID = ReadDeviceProperty("Analog Output Count", 177, (int)BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, true);
                    AnalogOutputCount = (strDeviceID == "") ? Convert.ToInt16(AnalogOutputSize[DeviceSelect]) : Convert.ToInt16(strDeviceID);
                    for (int i = 0; i < AnalogOutputCount; i++)
                        BACnetData.AOObjectIDs.Add((UInt32)i);

                    strDeviceID = ReadDeviceProperty("Analog Value Count", 177, (int)BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, true);
                    AnalogValueCount = (strDeviceID == "") ? Convert.ToInt16(AnalogValueSize[DeviceSelect]) : Convert.ToInt16(strDeviceID);
                    for (int i = 0; i < AnalogValueCount; i++)
                        BACnetData.AVObjectIDs.Add((UInt32)i);

                    strDeviceID = ReadDeviceProperty("Binary Input Count", 177, (int)BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT, true);
                    BinaryInputCount = (strDeviceID == "") ? Convert.ToInt16(BinaryInputSize[DeviceSelect]) : Convert.ToInt16(strDeviceID);
                    for (int i = 0; i < BinaryInputCount; i++)
                        BACnetData.BIObjectIDs.Add((UInt32)i);

                    strDeviceID = ReadDeviceProperty("Binary Output Count", 177, (int)BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, true);
                    BinaryOutputCount = (strDeviceID == "") ? Convert.ToInt16(BinaryOutputSize[DeviceSelect]) : Convert.ToInt16(strDeviceID);
                    for (int i = 0; i < BinaryOutputCount; i++)
                        BACnetData.BOObjectIDs.Add((UInt32)i);

                    strDeviceID = ReadDeviceProperty("Binary Value Count", 177, (int)BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE, true);
                    BinaryValueCount = (strDeviceID == "") ? Convert.ToInt16(BinaryValueSize[DeviceSelect]) : Convert.ToInt16(strDeviceID);
                    for (int i = 0; i < BinaryValueCount; i++)
                        BACnetData.BVObjectIDs.Add((UInt32)i);

                    strDeviceID = ReadDeviceProperty("Network Variable Count", 177, (int)BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_NETWORK_VARIABLE, true);
                    NetworkVariableCount = (strDeviceID == "") ? Convert.ToInt16(NetworkVariableSize[DeviceSelect]) : Convert.ToInt16(strDeviceID);
                    for (int i = 0; i < NetworkVariableCount; i++)
                        BACnetData.NVObjectIDs.Add((UInt32)i);
                }
                else
                {
                    // ReadS76 is raised only around this one read and lowered straight after it.
                    // This keeps the flag from affecting any later ReadDeviceProperty call.
                    BACnetData.ReadS76 = true;
                    strDeviceID = ReadDeviceProperty("Object List", 76, -1, true);
                    BACnetData.ReadS76 = false;

                    // A non-empty reply means the single request succeeded. The counts are then
                    // copied from whatever BACnetData holds after that read.
                    if (strDeviceID != "")
                    {
                        // S76  Get List in 1 Request

                        AnalogInputCount = BACnetData.AICount;
                        AnalogOutputCount = BACnetData.AOCount;
                        AnalogValueCount = BACnetData.AVCount;
                        BinaryInputCount = BACnetData.BICount;
                        BinaryOutputCount = BACnetData.BOCount;
                        BinaryValueCount = BACnetData.BVCount;
                        NetworkVariableCount = BACnetData.NVCount;
                    }
                    else
                    {
                        // V2 Get List in Multiple Requests

                        strDeviceID = ReadDeviceProperty("Object List 0", 76, 0, true);
                        int objectlistcount = 0;

                        int.TryParse(strDeviceID, out objectlistcount);
                        if (objectlistcount > 0)
                        {
                            // Entries are read one per request, from 1 up to the count inclusive;
                            // a count of 3 reads indices 1, 2 and 3. Each reply is classified by
                            // the type of Properties[0], and its instance is appended to the
                            // matching list. Replies that leave Properties empty are skipped.
                            for (int i = 1; i <= objectlistcount; i++)
                            {
                                strDeviceID = ReadDeviceProperty("Object List " + i.ToString() + " of " + objectlistcount.ToString(), 76, i, true);

                                // This loop has no network-variable branch, so
                                // NetworkVariableCount below takes whatever NVCount holds after
                                // the reset above.
                                if (Properties.Count > 0)
                                {
                                    if (Properties[0].ValueObjectType == BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT)
                                    {
                                        BACnetData.AICount++;
                                        BACnetData.AIObjectIDs.Add(Properties[0].ValueObjectInstance);
                                    }

                                    if (Properties[0].ValueObjectType == BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT)
                                    {
                                        BACnetData.AOCount++;
                                        BACnetData.AOObjectIDs.Add(Properties[0].ValueObjectInstance);
                                    }

                                    if (Properties[0].ValueObjectType == BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE)
                                    {
                                        BACnetData.AVCount++;
                                        BACnetData.AVObjectIDs.Add(Properties[0].ValueObjectInstance);
                                    }

                                    if (Properties[0].ValueObjectType == BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT)
                                    {
                                        BACnetData.BICount++;
                                        BACnetData.BIObjectIDs.Add(Properties[0].ValueObjectInstance);
                                    }

                                    if (Properties[0].ValueObjectType == BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT)
                                    {
                                        BACnetData.BOCount++;
                                        BACnetData.BOObjectIDs.Add(Properties[0].ValueObjectInstance);
                                    }

                                    if (Properties[0].ValueObjectType == BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE)
                                    {
                                        BACnetData.BVCount++;
                                        BACnetData.BVObjectIDs.Add(Properties[0].ValueObjectInstance);
                                    }
                                }
                            }
                        }

                        AnalogInputCount = BACnetData.AICount;
                        AnalogOutputCount = BACnetData.AOCount;
                        AnalogValueCount = BACnetData.AVCount;
                        BinaryInputCount = BACnetData.BICount;
                        BinaryOutputCount = BACnetData.BOCount;
                        BinaryValueCount = BACnetData.BVCount;
                        NetworkVariableCount = BACnetData.NVCount;
                    }
                }

                // Each entry's text is "<kind> <type> (<count>)", for example "Analog Input (4)".
                // ObjectList_SelectedIndexChanged routes on the first two space-separated words,
                // so this format must stay in step with that method.
                if (AnalogInputCount > 0)
                    ObjectList.Items.Add("Analog Input (" + AnalogInputCount.ToString() + ")");

                if (AnalogOutputCount > 0)
                    ObjectList.Items.Add("Analog Output (" + AnalogOutputCount.ToString() + ")");

                if (AnalogValueCount > 0)
                    ObjectList.Items.Add("Analog Value (" + AnalogValueCount.ToString() + ")");

                if (BinaryInputCount > 0)
                    ObjectList.Items.Add("Binary Input (" + BinaryInputCount.ToString() + ")");


                if (BinaryOutputCount > 0)
                    ObjectList.Items.Add("Binary Output (" + BinaryOutputCount.ToString() + ")");

                if (BinaryValueCount > 0)
                    ObjectList.Items.Add("Binary Value (" + BinaryValueCount.ToString() + ")");

                if (NetworkVariableCount > 0)
                    ObjectList.Items.Add("Network Variable (" + NetworkVariableCount.ToString() + ")");

                // This runs before the DeviceSelect == 0 block, which reads Rows[0] of each grid
                // to get the ObjectID of the first object.
                AdjustGridRows();

                // For an unrecognised model, the optional columns of each grid that has objects
                // are hidden. The optional properties of that type's first object are then read.
                // Only the Description column is passed to EnableGridColumn afterwards, so the
                // other hidden columns stay hidden in this method.
                if (DeviceSelect == 0)
                {
                    if (AnalogInputCount > 0)
                    {
                        SubAnalogInput.AnalogInputGrid.Columns["Description"].Visible = false;
                        SubAnalogInput.AnalogInputGrid.Columns["Minimum"].Visible = false;
                        SubAnalogInput.AnalogInputGrid.Columns["Maximum"].Visible = false;
                        SubAnalogInput.AnalogInputGrid.Columns["Offset"].Visible = false;
                        SubAnalogInput.AnalogInputGrid.Columns["Scale"].Visible = false;
                        SubAnalogInput.AnalogInputGrid.Columns["COVIncrement"].Visible = false;
                        SubAnalogInput.AnalogInputGrid.Columns["InputType"].Visible = false;
                        SubAnalogInput.AnalogInputGrid.Columns["Units"].Visible = false;

                        // The first row's ObjectID cell gives the instance used for the
                        // optional-property read of this type.
                        DataGridViewRow row = SubAnalogInput.AnalogInputGrid.Rows[0];
                        int objectinstance = Convert.ToInt32(row.Cells["ObjectID"].Value);

                        ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_INPUT, BACnetEnums.BACNET_PROPERTY_ID.PROP_OPTIONAL, objectinstance);
                        EnableGridColumn(SubAnalogInput.AnalogInputGrid.Columns["Description"], BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION);
                    }

                    if (AnalogOutputCount > 0)
                    {
                        SubAnalogOutput.AnalogOutputGrid.Columns["Description"].Visible = false;
                        SubAnalogOutput.AnalogOutputGrid.Columns["Minimum"].Visible = false;
                        SubAnalogOutput.AnalogOutputGrid.Columns["Maximum"].Visible = false;
                        SubAnalogOutput.AnalogOutputGrid.Columns["Scale"].Visible = false;
                        SubAnalogOutput.AnalogOutputGrid.Columns["COVIncrement"].Visible = false;
                        SubAnalogOutput.AnalogOutputGrid.Columns["PowerOn"].Visible = false;
                        SubAnalogOutput.AnalogOutputGrid.Columns["Initialize"].Visible = false;
                        SubAnalogOutput.AnalogOutputGrid.Columns["Units"].Visible = false;

                        DataGridViewRow row = SubAnalogOutput.AnalogOutputGrid.Rows[0];
                        int objectinstance = Convert.ToInt32(row.Cells["ObjectID"].Value);

                        ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_OUTPUT, BACnetEnums.BACNET_PROPERTY_ID.PROP_OPTIONAL, objectinstance);
                        EnableGridColumn(SubAnalogOutput.AnalogOutputGrid.Columns["Description"], BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION);
                    }

                    if (AnalogValueCount > 0)
                    {
                        SubAnalogValue.AnalogValueGrid.Columns["Description"].Visible = false;
                        SubAnalogValue.AnalogValueGrid.Columns["COVIncrement"].Visible = false;
                        SubAnalogValue.AnalogValueGrid.Columns["Units"].Visible = false;

                        DataGridViewRow row = SubAnalogValue.AnalogValueGrid.Rows[0];
                        int objectinstance = Convert.ToInt32(row.Cells["ObjectID"].Value);

                        ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_ANALOG_VALUE, BACnetEnums.BACNET_PROPERTY_ID.PROP_OPTIONAL, objectinstance);
                        EnableGridColumn(SubAnalogValue.AnalogValueGrid.Columns["Description"], BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION);
                    }

                    if (BinaryInputCount > 0)
                    {
                        SubBinaryInput.BinaryInputGrid.Columns["Description"].Visible = false;

                        DataGridViewRow row = SubBinaryInput.BinaryInputGrid.Rows[0];
                        int objectinstance = Convert.ToInt32(row.Cells["ObjectID"].Value);

                        ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT, BACnetEnums.BACNET_PROPERTY_ID.PROP_OPTIONAL, objectinstance);
                        EnableGridColumn(SubBinaryInput.BinaryInputGrid.Columns["Description"], BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION);
                    }

                    if (BinaryOutputCount > 0)
                    {
                        SubBinaryOutput.BinaryOutputGrid.Columns["Description"].Visible = false;
                        SubBinaryOutput.BinaryOutputGrid.Columns["PowerOn"].Visible = false;
                        SubBinaryOutput.BinaryOutputGrid.Columns["Initialize"].Visible = false;

                        DataGridViewRow row = SubBinaryOutput.BinaryOutputGrid.Rows[0];
                        int objectinstance = Convert.ToInt32(row.Cells["ObjectID"].Value);

                        ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, BACnetEnums.BACNET_PROPERTY_ID.PROP_OPTIONAL, objectinstance);
                        EnableGridColumn(SubBinaryOutput.BinaryOutputGrid.Columns["Description"], BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION);
                    }

                    if (BinaryValueCount > 0)
                    {
                        SubBinaryValue.BinaryValueGrid.Columns["Description"].Visible = false;

                        DataGridViewRow row = SubBinaryValue.BinaryValueGrid.Rows[0];
                        int objectinstance = Convert.ToInt32(row.Cells["ObjectID"].Value);

                        ReadPropertyMultiple(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_VALUE, BACnetEnums.BACNET_PROPERTY_ID.PROP_OPTIONAL, objectinstance);
                        EnableGridColumn(SubBinaryValue.BinaryValueGrid.Columns["Description"], BACnetEnums.BACNET_PROPERTY_ID.PROP_DESCRIPTION);
                    }
                }
                else
                {
                    // For a recognised model, every column that the unknown-model path may have
                    // hidden is shown again. This undoes the hiding left over from an earlier
                    // verification of an unrecognised device.
                    SubAnalogInput.AnalogInputGrid.Columns["Description"].Visible = true;
                    SubAnalogInput.AnalogInputGrid.Columns["Minimum"].Visible = true;
                    SubAnalogInput.AnalogInputGrid.Columns["Maximum"].Visible = true;
                    SubAnalogInput.AnalogInputGrid.Columns["Offset"].Visible = true;
                    SubAnalogInput.AnalogInputGrid.Columns["Scale"].Visible = true;
                    SubAnalogInput.AnalogInputGrid.Columns["COVIncrement"].Visible = true;
                    SubAnalogInput.AnalogInputGrid.Columns["InputType"].Visible = true;
                    SubAnalogInput.AnalogInputGrid.Columns["Units"].Visible = true;

                    SubAnalogOutput.AnalogOutputGrid.Columns["Description"].Visible = true;
                    SubAnalogOutput.AnalogOutputGrid.Columns["Minimum"].Visible = true;
                    SubAnalogOutput.AnalogOutputGrid.Columns["Maximum"].Visible = true;
                    SubAnalogOutput.AnalogOutputGrid.Columns["Scale"].Visible = true;
                    SubAnalogOutput.AnalogOutputGrid.Columns["COVIncrement"].Visible = true;
                    SubAnalogOutput.AnalogOutputGrid.Columns["PowerOn"].Visible = true;
                    SubAnalogOutput.AnalogOutputGrid.Columns["Initialize"].Visible = true;
                    SubAnalogOutput.AnalogOutputGrid.Columns["Units"].Visible = true;

                    SubAnalogValue.AnalogValueGrid.Columns["Description"].Visible = true;
                    SubAnalogValue.AnalogValueGrid.Columns["COVIncrement"].Visible = true;
                    SubAnalogValue.AnalogValueGrid.Columns["Units"].Visible = true;
                    SubAnalogValue.AnalogValueGrid.Columns["Description"].Visible = true;
                    SubAnalogValue.AnalogValueGrid.Columns["COVIncrement"].Visible = true;

                    SubBinaryInput.BinaryInputGrid.Columns["Description"].Visible = true;

                    SubBinaryOutput.BinaryOutputGrid.Columns["Description"].Visible = true;
                    SubBinaryOutput.BinaryOutputGrid.Columns["PowerOn"].Visible = true;
                    SubBinaryOutput.BinaryOutputGrid.Columns["Initialize"].Visible = true;

                    SubBinaryValue.BinaryValueGrid.Columns["Description"].Visible = true;
                }

                // Only recognised models get the "Program" entry, which
                // ObjectList_SelectedIndexChanged opens through ShowSubProgram.
                if (DeviceSelect > 0)
                    ObjectList.Items.Add("Program");

                StatusModelLabel.Text = SubDevice.ModelLabel.Text + " |";

                // The serial number is read through property 9701 and passed through StripSN. This
                // happens only for recognised models; otherwise the label keeps its "???"
                // placeholder and the MS/TP group is disabled.
                if (DeviceSelect > 0)
                {
                    SubDevice.MSTPParametersGroup.Enabled = true;

                    SubDevice.SerialNumberLabel.Text = StripSN(ReadDeviceProperty("Serial Number", 9701, -1));
                }
                else
                {
                    SubDevice.MSTPParametersGroup.Enabled = false;
                }

                // These buttons are enabled for any device that passed the identifier check,
                // whatever its model.
                SubDevice.ReadMSTPParamatersBtn.Enabled = true;
                SubDevice.WriteBaudRateBtn.Enabled = true;
                SubDevice.WriteMACAddressBtn.Enabled = true;
                SubDevice.WriteMaxMasterBtn.Enabled = true;
            }
            else
                MessageBox.Show("Device ID Error");

            StatusLabel.Text = "Idle";
        }

        private void MainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, and the bounds check also covers a list
        /// that is out of step with BACnetData.Devices. Only a valid pick copies the instance into
        /// the ID box, records DeviceIndex and enables the verify button.
        /// </summary>
        private void DeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = DeviceList.SelectedIndex;

            if ((index >= 0) && (index < BACnetData.Devices.Count()))
            {
                SubDevice.DeviceIDText.Text = BACnetData.Devices[index].Instance.ToString();
                BACnetData.DeviceIndex = index;
                VerifyDeviceIDBtn.Enabled = true;
            }
        }

        private void ObjectList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is split on spaces, and the first one or two words choose the page. For
            // "Binary Output (6)" the words are "Binary", "Output" and "(6)", which opens
            // ShowSubBinaryOutput. The text produced by VerifyDeviceIDBtn_Click decides which
            // pages can be reached.
            String[] words = ObjectList.Text.Split(' ');

            if (words.Length > 0)
            {
                if (words[0] == "Device")
                    ShowSubDevice();

                if (words[0] == "Analog")
                {
                    if (words[1] == "Input")
                        ShowSubAnalogInput();

                    if (words[1] == "Output")
                        ShowSubAnalogOutput();

                    if (words[1] == "Value")
                        ShowSubAnalogValue();
                }

                if (words[0] == "Binary")
                {
                    if (words[1] == "Input")
                        ShowSubBinaryInput();

                    if (words[1] == "Output")
                        ShowSubBinaryOutput();

                    if (words[1] == "Value")
                        ShowSubBinaryValue();
                }

                if ((words[0] == "Network") && (words[1] == "Variable"))
                    ShowSubNetworkVariable();

                if (words[0] == "Program")
                    ShowSubProgram();
            }
        }

        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            // User has finished resizing the form, so resize the DataGridView.
            Resizing = false;
            // One resize is done once the drag ends, because MainForm_SizeChanged skips resizing
            // while the Resizing flag is set.
            ResizeGrids();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged fires repeatedly during a drag, so grids are resized only when no drag
            // is under way. Size changes without ResizeBegin, such as maximising, still reach
            // ResizeGrids here.
            if (!Resizing)
                ResizeGrids();
        }

        private void MainForm_ResizeBegin(object sender, EventArgs e)
        {
            // The user has begun resizing the form.
            Resizing = true;
        }

        private void ReadSEEPROMBtn_Click(object sender, EventArgs e)
        {
        }

        private void WriteSEEPROMBtn_Click(object sender, EventArgs e)
        {
        }

        private void LoadFileBtn_Click(object sender, EventArgs e)
        {
        }

        private void VerifySEEPROMBtn_Click(object sender, EventArgs e)
        {
        }

        private void ClearProgramBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes defaults to the device group by group through property 9703, with 6 and -1 as the
        /// fixed arguments. Each value is four hexadecimal characters: a two-digit group prefix
        /// followed by the index in X2 format. The first failed write shows an error and returns,
        /// which leaves all later groups unwritten. The limits depend on DeviceSelect, DeviceRTOS
        /// and the counts set by VerifyDeviceIDBtn_Click, so that method must run first.
        /// </summary>
        public void EraseObjects(bool init)
        {
            string str;
            string s;

            // These are the loop limits for binary outputs, binary values, analog values and
            // network variables. They stay 0 for models not listed below, so those models skip
            // the loops and only receive the fixed analog-input and analog-output writes.
            int boLimit = 0;
            int bvLimit = 0;
            int avLimit = 0;
            int nvLimit = 0;

            if (DeviceSelect == 1)
            {
                boLimit = 8;
                bvLimit = 12;
            }

            if (DeviceSelect == 3)
            {
                boLimit = 6;
                // When DeviceRTOS is set and the device reported a positive count, that count is
                // used; otherwise the fixed limit applies. For example, with DeviceRTOS true and
                // BinaryValueCount 20, the loop writes "0300" through "0313". With
                // BinaryValueCount 0, it writes 12 values, "0300" through "030B".
                bvLimit = (DeviceRTOS && (BinaryValueCount > 0)) ? BinaryValueCount : 12;
                avLimit = (DeviceRTOS && (AnalogValueCount > 0)) ? AnalogValueCount : 16;
                nvLimit = 20;
            }

            if (DeviceSelect == 7)
            {
                boLimit = 4;
                bvLimit = (DeviceRTOS && (BinaryValueCount > 0)) ? BinaryValueCount : 12;
                avLimit = (DeviceRTOS && (AnalogValueCount > 0)) ? AnalogValueCount : 16;
                nvLimit = 20;
            }

            if (DeviceSelect == 8)
            {
                boLimit = 4;
                bvLimit = (DeviceRTOS && (BinaryValueCount > 0)) ? BinaryValueCount : 12;
                avLimit = (DeviceRTOS && (AnalogValueCount > 0)) ? AnalogValueCount : 16;
                nvLimit = 20;
            }

            // With init set, "0000" is written first. If it fails, none of the per-group writes
            // are attempted.
            if (init)
            {
                str = "0000";
                s = "Write Device Defaults 0000";
                if (!WriteDeviceProperty(s, 9703, 6, -1, str))
                {
                    MessageBox.Show("Error: " + s);
                    return;
                }
            }

            for (int i = 0; i < boLimit; i++)
            {
                // X2 pads the index to two uppercase hex digits. For example, i = 10 gives "020A".
                str = "02" + i.ToString("X2");
                s = "Write Binary Outputs Defaults " + str;
                if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                {
                    MessageBox.Show("Error: " + s);
                    return;
                }
            }

            for (int i = 0; i < bvLimit; i++)
            {
                str = "03" + i.ToString("X2");
                s = "Write Binary Values Defaults " + str;
                if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                {
                    MessageBox.Show("Error: " + s);
                    return;
                }
            }

            // DeviceSelect 1 stops after the binary groups. All the analog-input, analog-output,
            // analog-value and network-variable writes below are skipped for that model.
            if (DeviceSelect != 1)
            {
                // The analog-input and analog-output writes use fixed counts of 6 and 4, unlike
                // the limits computed above. Every model other than 1 gets them, including those
                // whose loop limits stayed 0.
                for (int i = 0; i < 6; i++)
                {
                    str = "04" + i.ToString("X2");
                    s = "Write Analog Inputs Defaults " + str;
                    if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                    {
                        MessageBox.Show("Error: " + s);
                        return;
                    }
                }

                str = "0500";
                s = "Write Analog Inputs Scale Defaults 0500";
                if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                {
                    MessageBox.Show("Error: " + s);
                    return;
                }

                for (int i = 0; i < 4; i++)
                {
                    str = "06" + i.ToString("X2");
                    s = "Write Analog Outputs Defaults " + str;
                    if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                    {
                        MessageBox.Show("Error: " + s);
                        return;
                    }
                }

                str = "0700";
                s = "Write Analog Outputs Scale Defaults 0700";
                if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                {
                    MessageBox.Show("Error: " + s);
                    return;
                }

                str = "0701";
                s = "Write Analog Outputs Scale Conversion Factors " + str;
                if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                {
                    MessageBox.Show("Error: " + s);
                    return;
                }

                for (int i = 0; i < avLimit; i++)
                {
                    str = "08" + i.ToString("X2");
                    s = "Write Analog Values Defaults " + str;
                    if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                    {
                        MessageBox.Show("Error: " + s);
                        return;
                    }
                }

                for (int i = 0; i < nvLimit; i++)
                {
                    str = "09" + i.ToString("X2");
                    s = "Write Network Variables Defaults " + str;
                    if (WriteDeviceProperty(s, 9703, 6, -1, str) == false)
                    {
                        MessageBox.Show("Error: " + s);
                        return;
                    }
                }
            }
        }

        private void SetFactoryDefaultsBtn_Click(object sender, EventArgs e)
        {
        }

        private void EraseObjectDataSEEPROMBtn_Click(object sender, EventArgs e)
        {
        }

        private void EraseProgramSEEPROMBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Delete produces no KeyPress, so it is swallowed here. Together with HexView_KeyPress,
        /// this stops keyboard edits to the view.
        /// </summary>
        private void HexView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void HexView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every character as handled stops typed input from changing the control's
            // text.
            e.Handled = true;
        }

        private void RebootDeviceBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Chooses the network interface and rebuilds the device list. The MS/TP settings are
        /// copied into locals only for the MS/TP SelectInterface call. The capture flag is taken
        /// from the check box before any interface is selected.
        /// </summary>
        private void CreateDeviceListBtn_Click(object sender, EventArgs e)
        {
            int baud = BACnetData.MSTP_Baud;
            int mac = BACnetData.MSTP_MAC_Address;
            int MSTPmaxmaster = BACnetData.MSTP_Max_Master;
            int MSTPnetwork = BACnetData.MSTP_Network_Number;

            BACnetData.MSTP_Capture = MSTPCaptureCheck.Checked;

            // While the radio buttons are enabled, the interface is selected first: UDP when that
            // radio is checked, otherwise MS/TP with the stored port and settings. Once they are
            // disabled, the list is only re-created after the user confirms.
            if (UDPRadio.Enabled)
            {
                if (UDPRadio.Checked)
                {
                    BACStack.SelectInterface();
                }
                else
                {
                    // A network number of 0 is rejected before SelectInterface. The early return
                    // skips CreateDeviceList and SaveINIFile.
                    if (BACnetData.MSTP_Network_Number == 0)
                    {
                        MessageBox.Show("MS/TP Network Number cannot be 0", "Error");
                        return;
                    }

                    BACStack.SelectInterface(false, BACnetData.MSTP_Port, baud, mac, MSTPmaxmaster, MSTPnetwork);
                }
                CreateDeviceList();
            }
            else
            {
                if (MessageBox.Show("Ready to re-create Device List ?", "Confirm", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    CreateDeviceList();
            }
            // The INI file is saved on every path that gets this far, including when the user
            // cancels the confirmation.
            SaveINIFile();
        }

        private void Read0000Btn_Click(object sender, EventArgs e)
        {
        }

        private void SEEPROMHexEditorBtn_Click(object sender, EventArgs e)
        {
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
        }

        private void HexScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void NextPageBtn_Click(object sender, EventArgs e)
        {
        }
    }
}
