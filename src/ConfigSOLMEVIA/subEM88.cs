/*
 * Code-behind for a form with a Binary Input tab and a Binary Output tab. Each Read button turns
 * property-combo indexes into a property id and a grid column, then calls Main.ReadProperty once
 * per index. The Binary Output Write button builds a space-separated value string and hands it to
 * Main.WriteProperty together with the grid and column. Main is dereferenced by every read and
 * write handler, so the owner must assign it before those buttons are clicked. The property
 * combo's selection handler and the Null check keep only the editors that fit the chosen property
 * usable.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using BACnet;


namespace ConfigSOLMEVIA
{
    public partial class subEM88 : Form
    {
#region "Code for EM88"

        /// <summary>
        /// Assigned from outside after construction; it stays null until then, and the read and
        /// write handlers would throw on a click.
        /// </summary>
        public MainForm Main;
        public subEM88()
        {
            InitializeComponent();
        }


        /// <summary>
        /// With Read All checked the loop covers combo indexes 0 through Items.Count-1, which is 0
        /// and 1 here. Otherwise it covers only SelectedIndex. With no selection that index is -1,
        /// so the loop runs once, hits the default branch and reads nothing.
        /// </summary>
        private void BinaryInputReadEM88Btn_Click(object sender, EventArgs e)
        {
            int column;
            int propid = 0;
            int readnum;
            int endindex;
            if (BinaryInputAllEM88Check.Checked)
            {
                readnum = 0;
                endindex = BIPropertyEM88Combo.Items.Count - 1;
            }
            else
            {
                readnum = BIPropertyEM88Combo.SelectedIndex;
                endindex = readnum;
            }
            for (; readnum <= endindex; readnum++)
            {
                switch (readnum)
                {
                    // column is the grid column that receives the result, one past the combo
                    // index, since column 0 holds the object.
                    case 0: column = 1;
                        propid = (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME;
                        break;                        
                    case 1: column = 2;
                        propid = (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE;
                        break;                        
                    // Skips indexes with no property mapping, such as the -1 left by an empty
                    // selection.
                    default: continue;
                }// switch

                Main.ReadProperty(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_INPUT, propid, BinaryInputEM88Grid, column);            
            }//for           

            return;
        }


        private void BinaryInputWriteEM88Btn_Click(object sender, EventArgs e)
        {
                        
        }


        /// <summary>
        /// Hides or disables every editor first and then reveals only those for the chosen
        /// property. Without that reset, an editor from a previous choice would stay on screen.
        /// Write is enabled only from index 1 up, so Object Name at index 0 can be read but not
        /// written.
        /// </summary>
        private void BOPropertyEM88Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            BinaryOutputWriteEM88Btn.Enabled = BOPropertyEM88Combo.SelectedIndex >= 1;
            BOEM88NewValueLabel.Visible = false;
            BinaryOutputActiveEM88Check.Visible = false;
            BinaryOutputNullEM88Check.Visible = false;
            PowerOnBOEM88Combo.Visible = false;
            InitializeBOEM88Check.Visible = false;
            BinaryOutputPriorityEM88UpDn.Enabled = false;
            PriorityBOEM88Label.Enabled = false;
            if (BOPropertyEM88Combo.SelectedIndex > 0)
            {
                BOEM88NewValueLabel.Visible = true;
                switch (BOPropertyEM88Combo.SelectedIndex)
                {                    
                    case 1: BinaryOutputActiveEM88Check.Visible = true;
                            BinaryOutputNullEM88Check.Visible = true;
                            BinaryOutputPriorityEM88UpDn.Enabled = true;
                            PriorityBOEM88Label.Enabled = true;
                            BOEM88NewValueLabel.Text = "New Present Value";
                        break;
                    case 2: PowerOnBOEM88Combo.Visible = true;
                            BOEM88NewValueLabel.Text = "New Power On Mode";
                        break;
                    case 3: InitializeBOEM88Check.Visible = true;
                            BOEM88NewValueLabel.Text = "New Initialize Value";
                        break;
                }// switch
            }
        }
        /// <summary>
        /// Public so other code can resync the Active check with the Null check. Active is disabled
        /// while Null is checked, because a null write ignores it.
        /// </summary>
        public void SetBinaryActiveEM88CheckEnable() 
        {
            BinaryOutputActiveEM88Check.Enabled = !BinaryOutputNullEM88Check.Checked;
        }

        private void BinaryOutputNullEM88Check_CheckedChanged(object sender, EventArgs e)
        {
            SetBinaryActiveEM88CheckEnable();
        }        


        /// <summary>
        /// Same loop as the Binary Input read, but over four properties. Each result lands in
        /// column index + 1, so Initialize Value (index 3) fills column 4.
        /// </summary>
        private void BinaryOutputReadEM88Btn_Click(object sender, EventArgs e)
        {
           int column;
           int propid=0;
           int readnum;
           int endindex;
           if(BinaryOutputAllEM88Check.Checked)
           {
               readnum=0;               
               endindex = BOPropertyEM88Combo.Items.Count-1;               
           }
           else
           {
               readnum=BOPropertyEM88Combo.SelectedIndex;
               endindex = readnum;
           }// else
           for(;readnum <= endindex; readnum++)
           {
                    switch (readnum)
                    {
                        case 0: column = 1;
                            propid = (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_OBJECT_NAME;
                            break;                        
                        case 1: column = 2;
                            propid = (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE;
                            break;                        
                        case 2: column = 3;
                            propid = (int)BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE;                           
                            break;                        
                        case 3: column = 4;
                            propid = (int)BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE;
                            break;                        
                        default: continue;
                    }// switch
                
                    Main.ReadProperty(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, propid, BinaryOutputEM88Grid, column);                         
           }//for           

           return;
        }


        /// <summary>
        /// Builds the value as " priority -1 tag value". For example, priority 8 with Active
        /// checked gives " 8 -1 9 1". With Set to Null checked it gives " 8 -1 0 0" instead. Index
        /// 0 and an empty selection return without writing.
        /// </summary>
        private void BinaryOutputWriteEM88Btn_Click(object sender, EventArgs e)
        {            
            string setvalue;
            int propid = 0;
            int column = 0;
            int priority=0;
            if (BOPropertyEM88Combo.SelectedIndex < 1)
            {
                return;
            }
            switch (BOPropertyEM88Combo.SelectedIndex)
            {              
                case 1:
                               // The up-down's designer range is 1 to 16, so priority is never 0
                               // on this path. The power-on and initialize paths below always use
                               // 0.
                               priority = (int)BinaryOutputPriorityEM88UpDn.Value ;
                            column = 2;
                            if (BinaryOutputNullEM88Check.Checked)
                            {
                                setvalue = " " + priority.ToString() + " -1 0 0";
                            }
                            else
                            {
                                string active;
                                if (BinaryOutputActiveEM88Check.Checked)
                                { active = "1"; }
                                else
                                { active = "0"; }
                                setvalue = " " + priority.ToString() + " -1 9 " + active; 
                            }
                            propid = (int)BACnetEnums.BACNET_PROPERTY_ID.PROP_PRESENT_VALUE;
                            break;
                // Power-on and initialize writes always carry priority 0; the power-on digit is
                // the combo index, so "Last State" is 0 and "Initialize" is 1. With no selection
                // (index -1) nothing is written.
                case 2:     if (PowerOnBOEM88Combo.SelectedIndex < 0) return;
                            setvalue = " 0 -1 9 " + PowerOnBOEM88Combo.SelectedIndex.ToString();
                            propid = (int)BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_POWER_ON_VALUE;
                            column = 3;                            
                            break;
                // The check maps to "1" when checked and "0" otherwise. Column 4 matches where the
                // read handler places Initialize Value.
                case 3:     setvalue = " 0 -1 9 " + (InitializeBOEM88Check.Checked ? "1" : "0");
                            propid = (int)BACnetEnums.BACNET_PROPERTY_ID.BAC_BV_INIT_VALUE;
                            column = 4;                            
                            break;
                default:    return;
            }// switch

            // Passes the same grid and the column that the read handler uses for this property, so
            // both paths address one column layout.
            Main.WriteProperty(BACnetEnums.BACNET_OBJECT_TYPE.OBJECT_BINARY_OUTPUT, propid, setvalue, BinaryOutputEM88Grid, column);
            return;
        }

#endregion
    }// subEM88
}// namespace ConfigSOLMEVIA
