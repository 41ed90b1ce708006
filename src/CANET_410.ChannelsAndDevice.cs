/*
 * Event handlers for a CAN-to-Ethernet device form, covering two jobs. One part keeps channel 2 to
 * 4 controls enabled or reset to match each channel's enable box, mode and CAN frame type, and
 * checks local port numbers when a port box loses focus. The other part builds command frames in
 * the shared sendBuffer, sets sendCount, sendFlag and receiveFlag, waits a fixed time and then
 * reads receiveCount and receiveBuffer. Search fills the list box with one line per 33-byte reply
 * record. Get, configure, reset and restore take the device address from the start of the selected
 * line and accept a reply only when its bytes 1 to 6 echo that address.
 */
using System;
using System.Text;

namespace IxsaNor
{
    public partial class CANET_410 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Channel 2 mode has three cases. At index 0 the local port box is on and all six
        /// group-type combos are forced back to their first entry and locked. At index 1 the port
        /// box is off and the groups are editable. At index 2 both are editable. Any other index,
        /// such as -1 for no selection, leaves every control as it was.
        /// </summary>
        private void ComboBox_CANET410Chan2ModeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBox_CANET410Chan2Mode.SelectedIndex == 0)
            {
                textBox_CANET410Chan2LPort.Enabled = true;

                // The group types are reset before they are disabled, so a locked combo never
                // keeps a stale non-default choice the user cannot see or change.
                this.comboBox_CANET410Chan2Group1Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan2Group2Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan2Group3Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan2Group4Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan2Group5Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan2Group6Type.SelectedIndex = 0;

                this.comboBox_CANET410Chan2Group1Type.Enabled = false;
                this.comboBox_CANET410Chan2Group2Type.Enabled = false;
                this.comboBox_CANET410Chan2Group3Type.Enabled = false;
                this.comboBox_CANET410Chan2Group4Type.Enabled = false;
                this.comboBox_CANET410Chan2Group5Type.Enabled = false;
                this.comboBox_CANET410Chan2Group6Type.Enabled = false;

            }
            else if (comboBox_CANET410Chan2Mode.SelectedIndex == 1)
            {
                // This mode uses the group types but no local port, so the port box is disabled. A
                // disabled port box is then skipped by the duplicate-port checks in the other
                // channels' Leave handlers.
                textBox_CANET410Chan2LPort.Enabled = false;

                this.comboBox_CANET410Chan2Group1Type.Enabled = true;
                this.comboBox_CANET410Chan2Group2Type.Enabled = true;
                this.comboBox_CANET410Chan2Group3Type.Enabled = true;
                this.comboBox_CANET410Chan2Group4Type.Enabled = true;
                this.comboBox_CANET410Chan2Group5Type.Enabled = true;
                this.comboBox_CANET410Chan2Group6Type.Enabled = true;

            }

            else if (comboBox_CANET410Chan2Mode.SelectedIndex == 2)
            {
                // Unlike index 0, the group-type selections are enabled here but not reset, so
                // whatever the user picked earlier is kept.
                textBox_CANET410Chan2LPort.Enabled = true;

                this.comboBox_CANET410Chan2Group1Type.Enabled = true;
                this.comboBox_CANET410Chan2Group2Type.Enabled = true;
                this.comboBox_CANET410Chan2Group3Type.Enabled = true;
                this.comboBox_CANET410Chan2Group4Type.Enabled = true;
                this.comboBox_CANET410Chan2Group5Type.Enabled = true;
                this.comboBox_CANET410Chan2Group6Type.Enabled = true;
            }

        }

        /// <summary>
        /// Channel 2 frame type decides which ID-range boxes can be edited. Index 0 allows only the
        /// standard start and stop boxes, index 1 only the extended boxes, and index 2 both pairs.
        /// Other indices change nothing.
        /// </summary>
        private void ComboBox_CANET410Chan2CanTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBox_CANET410Chan2CanType.SelectedIndex == 0)
            {
                textBox_CANET410Chan2CanStandStart.Enabled = true;
                textBox_CANET410Chan2CanStandStop.Enabled = true;
                textBox_CANET410Chan2CanExtendStart.Enabled = false;
                textBox_CANET410Chan2CanExtendStop.Enabled = false;
            }
            else if (comboBox_CANET410Chan2CanType.SelectedIndex == 1)
            {
                textBox_CANET410Chan2CanStandStart.Enabled = false;
                textBox_CANET410Chan2CanStandStop.Enabled = false;
                textBox_CANET410Chan2CanExtendStart.Enabled = true;
                textBox_CANET410Chan2CanExtendStop.Enabled = true;
            }
            else if (comboBox_CANET410Chan2CanType.SelectedIndex == 2)
            {
                textBox_CANET410Chan2CanStandStart.Enabled = true;
                textBox_CANET410Chan2CanStandStop.Enabled = true;
                textBox_CANET410Chan2CanExtendStart.Enabled = true;
                textBox_CANET410Chan2CanExtendStop.Enabled = true;
            }
        }

        /// <summary>
        /// Turning channel 3 on or off enables or disables its mode, CAN type and baud controls
        /// together. The port, group and ID-range boxes are not touched directly here.
        /// </summary>
        private void CheckBox_CANET410Chan3EnCheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_CANET410Chan3En.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                comboBox_CANET410Chan3Mode.Enabled = true;
                comboBox_CANET410Chan3CanType.Enabled = true;
                textBox_CANET410Chan3CanBaud.Enabled = true;
            }
            else
            {
                // Setting the mode to index 0 before disabling it raises SelectedIndexChanged when
                // the index really changes. If the mode handler below is attached to that event,
                // it resets and locks the group-type combos. An already-zero index raises nothing.
                comboBox_CANET410Chan3Mode.SelectedIndex = 0;
                comboBox_CANET410Chan3Mode.Enabled = false;
                comboBox_CANET410Chan3CanType.Enabled = false;
                textBox_CANET410Chan3CanBaud.Enabled = false;
            }
        }

        /// <summary>
        /// Same three-case mode logic as channel 2, applied to channel 3's port box and six
        /// group-type combos.
        /// </summary>
        private void ComboBox_CANET410Chan3ModeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBox_CANET410Chan3Mode.SelectedIndex == 0)
            {
                textBox_CANET410Chan3LPort.Enabled = true;

                this.comboBox_CANET410Chan3Group1Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan3Group2Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan3Group3Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan3Group4Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan3Group5Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan3Group6Type.SelectedIndex = 0;

                this.comboBox_CANET410Chan3Group1Type.Enabled = false;
                this.comboBox_CANET410Chan3Group2Type.Enabled = false;
                this.comboBox_CANET410Chan3Group3Type.Enabled = false;
                this.comboBox_CANET410Chan3Group4Type.Enabled = false;
                this.comboBox_CANET410Chan3Group5Type.Enabled = false;
                this.comboBox_CANET410Chan3Group6Type.Enabled = false;

            }
            else if (comboBox_CANET410Chan3Mode.SelectedIndex == 1)
            {
                textBox_CANET410Chan3LPort.Enabled = false;

                this.comboBox_CANET410Chan3Group1Type.Enabled = true;
                this.comboBox_CANET410Chan3Group2Type.Enabled = true;
                this.comboBox_CANET410Chan3Group3Type.Enabled = true;
                this.comboBox_CANET410Chan3Group4Type.Enabled = true;
                this.comboBox_CANET410Chan3Group5Type.Enabled = true;
                this.comboBox_CANET410Chan3Group6Type.Enabled = true;

            }

            else if (comboBox_CANET410Chan3Mode.SelectedIndex == 2)
            {
                textBox_CANET410Chan3LPort.Enabled = true;

                this.comboBox_CANET410Chan3Group1Type.Enabled = true;
                this.comboBox_CANET410Chan3Group2Type.Enabled = true;
                this.comboBox_CANET410Chan3Group3Type.Enabled = true;
                this.comboBox_CANET410Chan3Group4Type.Enabled = true;
                this.comboBox_CANET410Chan3Group5Type.Enabled = true;
                this.comboBox_CANET410Chan3Group6Type.Enabled = true;
            }
        }

        /// <summary>
        /// Same frame-type logic as channel 2: 0 means standard range only, 1 means extended only,
        /// 2 means both, and any other index leaves the boxes unchanged.
        /// </summary>
        private void ComboBox_CANET410Chan3CanTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBox_CANET410Chan3CanType.SelectedIndex == 0)
            {
                textBox_CANET410Chan3CanStandStart.Enabled = true;
                textBox_CANET410Chan3CanStandStop.Enabled = true;
                textBox_CANET410Chan3CanExtendStart.Enabled = false;
                textBox_CANET410Chan3CanExtendStop.Enabled = false;
            }
            else if (comboBox_CANET410Chan3CanType.SelectedIndex == 1)
            {
                textBox_CANET410Chan3CanStandStart.Enabled = false;
                textBox_CANET410Chan3CanStandStop.Enabled = false;
                textBox_CANET410Chan3CanExtendStart.Enabled = true;
                textBox_CANET410Chan3CanExtendStop.Enabled = true;
            }
            else if (comboBox_CANET410Chan3CanType.SelectedIndex == 2)
            {
                textBox_CANET410Chan3CanStandStart.Enabled = true;
                textBox_CANET410Chan3CanStandStop.Enabled = true;
                textBox_CANET410Chan3CanExtendStart.Enabled = true;
                textBox_CANET410Chan3CanExtendStop.Enabled = true;
            }
        }

        /// <summary>
        /// Channel 4 counterpart of the channel 3 enable handler. Unchecking resets the mode to
        /// index 0 before disabling the mode, CAN type and baud controls.
        /// </summary>
        private void CheckBox_CANET410Chan4EnCheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBox_CANET410Chan4En.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                comboBox_CANET410Chan4Mode.Enabled = true;
                comboBox_CANET410Chan4CanType.Enabled = true;
                textBox_CANET410Chan4CanBaud.Enabled = true;
            }
            else
            {
                comboBox_CANET410Chan4Mode.SelectedIndex = 0;
                comboBox_CANET410Chan4Mode.Enabled = false;
                comboBox_CANET410Chan4CanType.Enabled = false;
                textBox_CANET410Chan4CanBaud.Enabled = false;
            }
        }

        /// <summary>
        /// Channel 4 copy of the mode logic. Index 0 resets and locks the group types, index 1
        /// drops the local port, and index 2 enables both.
        /// </summary>
        private void ComboBox_CANET410Chan4ModeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBox_CANET410Chan4Mode.SelectedIndex == 0)
            {
                textBox_CANET410Chan4LPort.Enabled = true;

                this.comboBox_CANET410Chan4Group1Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan4Group2Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan4Group3Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan4Group4Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan4Group5Type.SelectedIndex = 0;
                this.comboBox_CANET410Chan4Group6Type.SelectedIndex = 0;

                this.comboBox_CANET410Chan4Group1Type.Enabled = false;
                this.comboBox_CANET410Chan4Group2Type.Enabled = false;
                this.comboBox_CANET410Chan4Group3Type.Enabled = false;
                this.comboBox_CANET410Chan4Group4Type.Enabled = false;
                this.comboBox_CANET410Chan4Group5Type.Enabled = false;
                this.comboBox_CANET410Chan4Group6Type.Enabled = false;

            }
            else if (comboBox_CANET410Chan4Mode.SelectedIndex == 1)
            {
                textBox_CANET410Chan4LPort.Enabled = false;

                this.comboBox_CANET410Chan4Group1Type.Enabled = true;
                this.comboBox_CANET410Chan4Group2Type.Enabled = true;
                this.comboBox_CANET410Chan4Group3Type.Enabled = true;
                this.comboBox_CANET410Chan4Group4Type.Enabled = true;
                this.comboBox_CANET410Chan4Group5Type.Enabled = true;
                this.comboBox_CANET410Chan4Group6Type.Enabled = true;

            }

            else if (comboBox_CANET410Chan4Mode.SelectedIndex == 2)
            {
                textBox_CANET410Chan4LPort.Enabled = true;

                this.comboBox_CANET410Chan4Group1Type.Enabled = true;
                this.comboBox_CANET410Chan4Group2Type.Enabled = true;
                this.comboBox_CANET410Chan4Group3Type.Enabled = true;
                this.comboBox_CANET410Chan4Group4Type.Enabled = true;
                this.comboBox_CANET410Chan4Group5Type.Enabled = true;
                this.comboBox_CANET410Chan4Group6Type.Enabled = true;
            }
        }

        /// <summary>
        /// Channel 4 copy of the frame-type logic for the standard and extended ID-range boxes.
        /// </summary>
        private void ComboBox_CANET410Chan4CanTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBox_CANET410Chan4CanType.SelectedIndex == 0)
            {
                textBox_CANET410Chan4CanStandStart.Enabled = true;
                textBox_CANET410Chan4CanStandStop.Enabled = true;
                textBox_CANET410Chan4CanExtendStart.Enabled = false;
                textBox_CANET410Chan4CanExtendStop.Enabled = false;
            }
            else if (comboBox_CANET410Chan4CanType.SelectedIndex == 1)
            {
                textBox_CANET410Chan4CanStandStart.Enabled = false;
                textBox_CANET410Chan4CanStandStop.Enabled = false;
                textBox_CANET410Chan4CanExtendStart.Enabled = true;
                textBox_CANET410Chan4CanExtendStop.Enabled = true;
            }
            else if (comboBox_CANET410Chan4CanType.SelectedIndex == 2)
            {
                textBox_CANET410Chan4CanStandStart.Enabled = true;
                textBox_CANET410Chan4CanStandStop.Enabled = true;
                textBox_CANET410Chan4CanExtendStart.Enabled = true;
                textBox_CANET410Chan4CanExtendStop.Enabled = true;
            }
        }

        private void TextBox_CANET410Chan1LPortTextChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Checks channel 1's local port when its box loses focus. The checks run in this order:
        /// the box must parse, all other boxes must parse, the value must differ from SEND_PORT,
        /// and it must differ from each enabled channel's port. Every failure puts back 5001. Only
        /// the SEND_PORT failure returns at once; the duplicate checks are independent, so one
        /// value matching two enabled channels shows two message boxes.
        /// </summary>
        private void TextBox_CANET410Chan1LPortLeave(object sender, System.EventArgs e)
        {
            ushort num1 = 0;
            ushort num2 = 0;
            ushort num3 = 0;
            ushort num4 = 0;
            // Text that is empty, not a number or outside 0 to 65535 fails ushort.TryParse. For
            // example, "70000" or "abc" is replaced with 5001 with no message.
            if (!ushort.TryParse(textBox_CANET410Chan1LPort.Text.Trim(), out num1))
            {
                textBox_CANET410Chan1LPort.Text = "5001";
                return;
            }
            // If any other channel's box does not parse, the method stops with the current value
            // left as it is. No comparison is made against values that can't be read.
            if (!ushort.TryParse(textBox_CANET410Chan2LPort.Text.Trim(), out num2)
                || !ushort.TryParse(textBox_CANET410Chan3LPort.Text.Trim(), out num3)
                || !ushort.TryParse(textBox_CANET410Chan4LPort.Text.Trim(), out num4))
                return;
            // SEND_PORT is defined elsewhere in the class. A local port equal to it is rejected
            // before the duplicate checks run.
            if (num1 == SEND_PORT)
            {
                System.Windows.Forms.MessageBox.Show("端口" + SEND_PORT + "已经被软件配置占用，请输入其他端口", "ERROR");
                textBox_CANET410Chan1LPort.Text = "5001";
                return;
            }
            else if (textBox_CANET410Chan2LPort.Enabled && num1 == num2)
            {
                // Disabled port boxes are ignored. For example, with channel 2 in mode 1 its box
                // is disabled, so channel 1 may hold the same number as channel 2's stale text.
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan1LPort.Text = "5001";
            }
            // This is a separate if rather than an else if, so a match here is still reported even
            // after the channel 2 match above showed a message.
            if (textBox_CANET410Chan3LPort.Enabled && num1 == num3)
            {
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan1LPort.Text = "5001";
            }
            // The inverted test returns early unless channel 4's box is enabled and holds the same
            // number. Only then does the last duplicate message run.
            if (!textBox_CANET410Chan4LPort.Enabled || num1 != num4)
                return;
            System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
            textBox_CANET410Chan1LPort.Text = "5001";
        }

        private void TextBox_CANET410Chan2LPortTextChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Channel 2 version of the port check. It uses the same order, resets to 5002, and
        /// compares against channels 1, 3 and 4.
        /// </summary>
        private void TextBox_CANET410Chan2LPortLeave(object sender, System.EventArgs e)
        {
            ushort num1 = 0;
            ushort num2 = 0;
            ushort num3 = 0;
            ushort num4 = 0;
            if (!ushort.TryParse(textBox_CANET410Chan2LPort.Text.Trim(), out num2))
            {
                textBox_CANET410Chan2LPort.Text = "5002";
                return;
            }
            if (!ushort.TryParse(textBox_CANET410Chan1LPort.Text.Trim(), out num1)
                || !ushort.TryParse(textBox_CANET410Chan3LPort.Text.Trim(), out num3)
                || !ushort.TryParse(textBox_CANET410Chan4LPort.Text.Trim(), out num4))
                return;
            if (num2 == SEND_PORT)
            {
                System.Windows.Forms.MessageBox.Show("端口" + SEND_PORT + "已经被软件配置占用，请输入其他端口", "ERROR");
                textBox_CANET410Chan2LPort.Text = "5002";
                return;
            }
            else if (textBox_CANET410Chan1LPort.Enabled && num2 == num1)
            {
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan2LPort.Text = "5002";
            }
            if (textBox_CANET410Chan3LPort.Enabled && num2 == num3)
            {
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan2LPort.Text = "5002";
            }
            if (!textBox_CANET410Chan4LPort.Enabled || num2 != num4)
                return;
            System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
            textBox_CANET410Chan2LPort.Text = "5002";
        }

        /// <summary>
        /// Channel 3 version of the port check. It resets to 5003 and compares against the enabled
        /// boxes of channels 1, 2 and 4.
        /// </summary>
        private void TextBox_CANET410Chan3LPortLeave(object sender, System.EventArgs e)
        {
            ushort num1 = 0;
            ushort num2 = 0;
            ushort num3 = 0;
            ushort num4 = 0;
            if (!ushort.TryParse(textBox_CANET410Chan3LPort.Text.Trim(), out num3))
            {
                textBox_CANET410Chan3LPort.Text = "5003";
                return;
            }
            if (!ushort.TryParse(textBox_CANET410Chan1LPort.Text.Trim(), out num1)
                || !ushort.TryParse(textBox_CANET410Chan2LPort.Text.Trim(), out num2)
                || !ushort.TryParse(textBox_CANET410Chan4LPort.Text.Trim(), out num4))
                return;
            if (num3 == SEND_PORT)
            {
                System.Windows.Forms.MessageBox.Show("端口" + SEND_PORT + "已经被软件配置占用，请输入其他端口", "ERROR");
                textBox_CANET410Chan3LPort.Text = "5003";
                return;
            }
            else if (textBox_CANET410Chan1LPort.Enabled && num3 == num1)
            {
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan3LPort.Text = "5003";
            }
            if (textBox_CANET410Chan2LPort.Enabled && num3 == num2)
            {
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan3LPort.Text = "5003";
            }
            if (!textBox_CANET410Chan4LPort.Enabled || num3 != num4)
                return;
            System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
            textBox_CANET410Chan3LPort.Text = "5003";
        }

        /// <summary>
        /// Channel 4 version of the port check. It resets to 5004 and compares against the enabled
        /// boxes of channels 1, 2 and 3.
        /// </summary>
        private void TextBox_CANET410Chan4LPortLeave(object sender, System.EventArgs e)
        {
            ushort num1 = 0;
            ushort num2 = 0;
            ushort num3 = 0;
            ushort num4 = 0;
            if (!ushort.TryParse(textBox_CANET410Chan4LPort.Text.Trim(), out num4))
            {
                textBox_CANET410Chan4LPort.Text = "5004";
                return;
            }
            if (!ushort.TryParse(textBox_CANET410Chan1LPort.Text.Trim(), out num1)
                || !ushort.TryParse(textBox_CANET410Chan2LPort.Text.Trim(), out num2)
                || !ushort.TryParse(textBox_CANET410Chan3LPort.Text.Trim(), out num3))
                return;
            if (num4 == SEND_PORT)
            {
                System.Windows.Forms.MessageBox.Show("端口" + SEND_PORT + "已经被软件配置占用，请输入其他端口", "ERROR");
                textBox_CANET410Chan4LPort.Text = "5004";
                return;
            }
            else if (textBox_CANET410Chan1LPort.Enabled && num4 == num1)
            {
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan4LPort.Text = "5004";
            }
            if (textBox_CANET410Chan2LPort.Enabled && num4 == num2)
            {
                System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
                textBox_CANET410Chan4LPort.Text = "5004";
            }
            if (!textBox_CANET410Chan3LPort.Enabled || num4 != num3)
                return;
            System.Windows.Forms.MessageBox.Show("四个本地端口号不能相同！", "ERROR");
            textBox_CANET410Chan4LPort.Text = "5004";
        }

        /// <summary>
        /// Runs a search. It sends a 15-byte frame whose bytes 12 and 13 hold the length 1, meaning
        /// the command byte only, with command byte 1. It then reads for one second and lists each
        /// complete 33-byte record it got.
        /// </summary>
        private void Button_CANET410SearchClick(object sender, System.EventArgs e)
        {
            // Bytes 0 to 11 of sendBuffer are not written in this file. Only the length field (12
            // to 13) and what follows it are set per command.
            sendBuffer[12] = (byte)0;
            sendBuffer[13] = (byte)1;
            sendBuffer[14] = (byte)1;
            // sendCount is written before sendFlag is raised, and receiveCount is zeroed before
            // receiveFlag is raised, so the counts are in place when the flags change.
            sendCount = 15;
            sendFlag = 1;
            receiveCount = 0;
            receiveFlag = 2;
            // The flags stay raised only for this blocking one-second call. Whatever receiveCount
            // holds after the flags are cleared is taken as the whole search result.
            MyTool.delay_ms(1000);
            sendFlag = 0;
            receiveFlag = 0;
            // Integer division drops any partial trailing record. For example, a receiveCount of
            // 70 gives 2 records, and the last 4 bytes are ignored.
            int num1 = receiveCount / 33;
            listBox_CANET410.Items.Clear();
            byte[] buffer = new byte[33];
            // Each record is copied out of receiveBuffer at offset 33 × index, so record 2 starts
            // at byte 66.
            for (int index = 0; index < num1; ++index)
            {
                int num2;
                for (num2 = 0; num2 < 33; ++num2)
                    buffer[num2] = receiveBuffer[33 * index + num2];
                string str1 = buffer[1].ToString("X2");
                string str2 = buffer[2].ToString("X2");
                string str3 = buffer[3].ToString("X2");
                string str4 = buffer[4].ToString("X2");
                string str5 = buffer[5].ToString("X2");
                string str6 = buffer[6].ToString("X2");
                // Bytes 1 to 6 become six two-digit uppercase hex pairs joined by colons. That
                // makes 17 characters at the start of the line, for example "0A:1B:2C:3D:4E:5F".
                // The Get, Cfg, Reset and Recover handlers rely on this prefix.
                string str7 = str1 + ":" + str2 + ":" + str3 + ":" + str4 + ":" + str5 + ":" + str6;
                string str8 = buffer[7].ToString();
                string str9 = buffer[8].ToString();
                string str10 = buffer[9].ToString();
                string str11 = buffer[10].ToString();
                // Bytes 7 to 10 are shown as plain decimals joined by dots. Values are not
                // zero-padded, so the width of this part varies.
                string str12 = str8 + "." + str9 + "." + str10 + "." + str11;
                string str13 = "   ICNW500E1";
                // The last two record bytes, 31 and 32, are shown as plain decimals at the end of
                // the line.
                string str14 = buffer[31].ToString();
                string str15 = buffer[32].ToString();
                listBox_CANET410.Items.Add(str7 + "    " + str12 + "    " + str13 + "     " + str14 + "      " + str15);
            }
        }

        /// <summary>
        /// Sends command byte 5 to the first selected device in list order. If the reply echoes
        /// that device's address, the form is refreshed from it. Only one device is handled even
        /// when several lines are selected.
        /// </summary>
        private void Button_CANET410GetClick(object sender, System.EventArgs e)
        {
            for (int index = 0; index < listBox_CANET410.Items.Count; ++index)
            {
                if (listBox_CANET410.SelectedItems.Contains(listBox_CANET410.Items[index]))
                {
                    string s = listBox_CANET410.Items[index].ToString();
                    // The first 17 bytes of the line's text are decoded again. Because the search
                    // builds the prefix from hex digits and colons, those 17 bytes are exactly the
                    // six hex pairs and the five colons between them.
                    string String = Encoding.UTF8.GetString(Encoding.Default.GetBytes(s), 0, 17);
                    char[] chArray = new char[1] { ':' };
                    // Splitting the 17-character prefix on ':' gives six parts, which index 0 to 5
                    // below. A line not built by the search could give fewer parts and make that
                    // indexing throw.
                    string[] strArray = String.Split(chArray);
                    // The length field 0 and 7 counts one command byte plus six address bytes.
                    // This matches the formula in the configure handler when sendCount is 21.
                    sendBuffer[12] = (byte)0;
                    sendBuffer[13] = (byte)7;
                    sendBuffer[14] = (byte)5;
                    // Bytes 15 to 20 carry the target address parsed back from hex. A reply is
                    // later accepted only if it repeats these six bytes.
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(strArray[0]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(strArray[1]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(strArray[2]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(strArray[3]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(strArray[4]);
                    sendBuffer[20] = (byte)MyTool.HexStringToUint(strArray[5]);
                    sendCount = 21;
                    sendFlag = 1;
                    receiveCount = 0;
                    receiveFlag = 1;
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    receiveFlag = 0;
                    // Success means at least one byte arrived and reply bytes 1 to 6 equal sent
                    // bytes 15 to 20. Bytes left in receiveBuffer from an earlier exchange could
                    // only count here if receiveCount went above zero again.
                    if (receiveCount > 0 && (int)receiveBuffer[1] == (int)sendBuffer[15] && ((int)receiveBuffer[2] == (int)sendBuffer[16] && (int)receiveBuffer[3] == (int)sendBuffer[17]) && ((int)receiveBuffer[4] == (int)sendBuffer[18] && (int)receiveBuffer[5] == (int)sendBuffer[19] && (int)receiveBuffer[6] == (int)sendBuffer[20]))
                    {
                        // refreshFormDisplay(7) is defined elsewhere in the class. It is called
                        // only after the address check passes.
                        this.refreshFormDisplay(7);
                        return;
                    }
                    System.Windows.Forms.MessageBox.Show("获取参数失败，请重试", "ERROR");
                    return;
                }
            }
            // This is reached only when the loop found no selected line, including when the list
            // is empty.
            System.Windows.Forms.MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Sends command byte 2 with the device address and the configuration that
        /// loadCANET410CfgToBuffer writes from offset 21. It reports success only if the reply
        /// echoes the address.
        /// </summary>
        private void Button_CANET410CfgClick(object sender, System.EventArgs e)
        {
            for (int index = 0; index < listBox_CANET410.Items.Count; ++index)
            {
                if (listBox_CANET410.SelectedItems.Contains(listBox_CANET410.Items[index]))
                {
                    string s = listBox_CANET410.Items[index].ToString();
                    string String = Encoding.UTF8.GetString(Encoding.Default.GetBytes(s), 0, 17);
                    char[] chArray = new char[1] { ':' };
                    string[] strArray = String.Split(chArray);
                    // Unlike the other commands, bytes 12 and 13 are not set here. They depend on
                    // how far the configuration loader fills the buffer, so they are written after
                    // it returns.
                    sendBuffer[14] = (byte)2;
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(strArray[0]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(strArray[1]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(strArray[2]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(strArray[3]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(strArray[4]);
                    sendBuffer[20] = (byte)MyTool.HexStringToUint(strArray[5]);
                    // loadCANET410CfgToBuffer is defined elsewhere in the class. Its return value
                    // is used directly as the total frame length to send.
                    sendCount = this.loadCANET410CfgToBuffer(21);
                    // The length is (sendCount − 21) configuration bytes, plus one command byte
                    // and six address bytes, split high byte then low byte. For example, sendCount
                    // 121 gives 107, so byte 12 is 0 and byte 13 is 107. A sendCount of 21 gives
                    // 7, the fixed length the other commands use.
                    sendBuffer[12] = (byte)((sendCount - 21 + 1 + 6) / 256);
                    sendBuffer[13] = (byte)((sendCount - 21 + 1 + 6) % 256);
                    sendFlag = 1;
                    receiveCount = 0;
                    receiveFlag = 1;
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    receiveFlag = 0;
                    // This is the same address-echo check as the get handler. Only the message
                    // shown on each branch differs.
                    if (receiveCount > 0 && (int)receiveBuffer[1] == (int)sendBuffer[15] && ((int)receiveBuffer[2] == (int)sendBuffer[16] && (int)receiveBuffer[3] == (int)sendBuffer[17]) && ((int)receiveBuffer[4] == (int)sendBuffer[18] && (int)receiveBuffer[5] == (int)sendBuffer[19] && (int)receiveBuffer[6] == (int)sendBuffer[20]))
                    {
                        System.Windows.Forms.MessageBox.Show("配置设备成功", "SUCCESS");
                        return;
                    }
                    System.Windows.Forms.MessageBox.Show("配置设备失败，请重试", "ERROR");
                    return;
                }
            }
            System.Windows.Forms.MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Sends command byte 3 to the first selected device, using the same fixed 21-byte frame
        /// and the same one-second wait and address-echo check as the get handler.
        /// </summary>
        private void Button_CANET410ResetClick(object sender, System.EventArgs e)
        {
            for (int index = 0; index < listBox_CANET410.Items.Count; ++index)
            {
                if (listBox_CANET410.SelectedItems.Contains(listBox_CANET410.Items[index]))
                {
                    string s = listBox_CANET410.Items[index].ToString();
                    string String = Encoding.UTF8.GetString(Encoding.Default.GetBytes(s), 0, 17);
                    char[] chArray = new char[1] { ':' };
                    string[] strArray = String.Split(chArray);
                    sendBuffer[12] = (byte)0;
                    sendBuffer[13] = (byte)7;
                    sendBuffer[14] = (byte)3;
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(strArray[0]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(strArray[1]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(strArray[2]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(strArray[3]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(strArray[4]);
                    sendBuffer[20] = (byte)MyTool.HexStringToUint(strArray[5]);
                    sendCount = 21;
                    sendFlag = 1;
                    receiveCount = 0;
                    receiveFlag = 1;
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    receiveFlag = 0;
                    if (receiveCount > 0 && (int)receiveBuffer[1] == (int)sendBuffer[15] && ((int)receiveBuffer[2] == (int)sendBuffer[16] && (int)receiveBuffer[3] == (int)sendBuffer[17]) && ((int)receiveBuffer[4] == (int)sendBuffer[18] && (int)receiveBuffer[5] == (int)sendBuffer[19] && (int)receiveBuffer[6] == (int)sendBuffer[20]))
                    {
                        System.Windows.Forms.MessageBox.Show("复位设备成功", "SUCCESS");
                        return;
                    }
                    System.Windows.Forms.MessageBox.Show("复位设备失败，请重试", "ERROR");
                    return;
                }
            }
            System.Windows.Forms.MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Sends command byte 4 to the first selected device. The frame, the wait and the reply
        /// check are the same as the reset handler; only the command byte and the messages differ.
        /// </summary>
        private void Button_CANET410RecoverClick(object sender, System.EventArgs e)
        {
            for (int index = 0; index < listBox_CANET410.Items.Count; ++index)
            {
                if (listBox_CANET410.SelectedItems.Contains(listBox_CANET410.Items[index]))
                {
                    string s = listBox_CANET410.Items[index].ToString();
                    string String = Encoding.UTF8.GetString(Encoding.Default.GetBytes(s), 0, 17);
                    char[] chArray = new char[1] { ':' };
                    string[] strArray = String.Split(chArray);
                    sendBuffer[12] = (byte)0;
                    sendBuffer[13] = (byte)7;
                    sendBuffer[14] = (byte)4;
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(strArray[0]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(strArray[1]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(strArray[2]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(strArray[3]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(strArray[4]);
                    sendBuffer[20] = (byte)MyTool.HexStringToUint(strArray[5]);
                    sendCount = 21;
                    sendFlag = 1;
                    receiveCount = 0;
                    receiveFlag = 1;
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    receiveFlag = 0;
                    if (receiveCount > 0 && (int)receiveBuffer[1] == (int)sendBuffer[15] && ((int)receiveBuffer[2] == (int)sendBuffer[16] && (int)receiveBuffer[3] == (int)sendBuffer[17]) && ((int)receiveBuffer[4] == (int)sendBuffer[18] && (int)receiveBuffer[5] == (int)sendBuffer[19] && (int)receiveBuffer[6] == (int)sendBuffer[20]))
                    {
                        System.Windows.Forms.MessageBox.Show("恢复出厂设置成功", "SUCCESS");
                        return;
                    }
                    System.Windows.Forms.MessageBox.Show("恢复出厂设置失败，请重试", "ERROR");
                    return;
                }
            }
            // As in the other device commands, this is shown only when no line in the list is
            // selected.
            System.Windows.Forms.MessageBox.Show("未选中设备", "ERROR");
        }

    }
}
