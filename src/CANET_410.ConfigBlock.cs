/*
 * Converts the device settings held in this form's controls to and from one 421-byte block, and
 * rebinds the UDP socket when a network card is picked. loadCANET410CfgToBuffer writes the block
 * into sendBuffer, and refreshFormDisplay reads the same layout from receiveBuffer. Each keeps a
 * running index that the byte helpers advance. Both methods build control names per channel and
 * group and look them up through cfgControl, so field order and sizes must match between the two
 * or every later field shifts. A separate handler enables or disables one group's address and port
 * boxes according to its type.
 */
namespace IxsaNor
{
	using System;
	using System.IO.Ports;
	using System.Windows.Forms;
	using System.Net.Sockets;
	using System.Net;
	using System.Resources;

    public partial class CANET_410 : Form
	{
        /// <summary>
        /// Index 0 disables all four boxes. Index 1 enables the start IP, stop IP and port boxes.
        /// Index 2 enables the start IP, port and sPort boxes but disables the stop IP box. Any
        /// other index, such as -1 when nothing is selected, leaves the boxes as they were.
        /// </summary>
        void ComboBox_CANET410Chan4Group6TypeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_CANET410Chan4Group6Type.SelectedIndex == 0)
            {
                this.textBox_CANET410Chan4Group6StartIP.Enabled = false;
                this.textBox_CANET410Chan4Group6StopIP.Enabled = false;
                this.textBox_CANET410Chan4Group6Port.Enabled = false;
                this.textBox_CANET410Chan4Group6sPort.Enabled = false;

            }
            else if (this.comboBox_CANET410Chan4Group6Type.SelectedIndex == 1)
            {
                this.textBox_CANET410Chan4Group6StartIP.Enabled = true;
                this.textBox_CANET410Chan4Group6StopIP.Enabled = true;
                this.textBox_CANET410Chan4Group6Port.Enabled = true;
                this.textBox_CANET410Chan4Group6sPort.Enabled = false;
            }
            else if (this.comboBox_CANET410Chan4Group6Type.SelectedIndex == 2)
            {
                this.textBox_CANET410Chan4Group6StartIP.Enabled = true;
                this.textBox_CANET410Chan4Group6StopIP.Enabled = false;
                this.textBox_CANET410Chan4Group6Port.Enabled = true;
                this.textBox_CANET410Chan4Group6sPort.Enabled = true;
            }
        }
        void MainFormLoad(object sender, EventArgs e)
		{
		}
        void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
        {
            // Exceptions here are swallowed, including those from a first call when no threads or
            // socket exist yet, so the rebind below still runs.
            try
            {
                t1.Abort();
                t2.Abort();
                udpSocket.Close();
            }
            catch (Exception)
            {

            }
            string[] ips = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress ip;
            // On an unparseable address the method returns with the old socket already closed and
            // no new socket created.
            if (!IPAddress.TryParse(ips[0], out ip)) return;
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            udpSocket.Bind(new IPEndPoint(ip, RECEIVE_PORT));
            // Turns on the socket's broadcast option, which UDP needs before it can send to a
            // broadcast address.
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            createSendReceiveThread();
        }
        // 配置块 (421字节, 多字节数据均为小端):
        // [0]标志0x03 [1]IP类型 [2..7]MAC [8..11]IP [12..15]掩码 [16..19]网关 [20..23]DNS [24]设备ID
        // 通道N(1..4)起始 b=25+99*(N-1): [b]使能 [b+1]模式 [b+2..3]本地端口 [b+4]CAN帧类型 [b+5..8]波特率
        //   [b+9..10]标准帧起始ID [b+11..12]标准帧结束ID [b+13..16]扩展帧起始ID [b+17..20]扩展帧结束ID
        //   组g(1..6) c=b+21+13*(g-1): [c]类型 [c+1..4]起始IP [c+5..8]结束IP [c+9..10]起始端口 [c+11..12]结束端口
        int loadCANET410CfgToBuffer(int offset)
        {
            // The return value is always offset + 421: 25 header bytes plus 4 channels of 21 + 6 ×
            // 13 = 99 bytes each.
            int index = offset;
            Array.Clear(sendBuffer, offset, 421);		//未写入的字节(格式不对的IP/MAC)为0

            sendBuffer[index++] = 3;
            sendBuffer[index++] = (byte)comboBox_CANET410IpType.SelectedIndex;
            MyTool.getMacFromString(sendBuffer, index, textBox_CANET410MacAdd.Text.Trim());
            index += 6;
            MyTool.getIpFromString(sendBuffer, index, textBox_CANET410IpAdd.Text.Trim());
            index += 4;
            MyTool.getIpFromString(sendBuffer, index, textBox_CANET410SubMask.Text.Trim());
            index += 4;
            MyTool.getIpFromString(sendBuffer, index, textBox_CANET410GateWay.Text.Trim());
            index += 4;
            MyTool.getIpFromString(sendBuffer, index, textBox_CANET410DnsServer1.Text.Trim());
            index += 4;
            // Convert.ToByte throws on non-numeric text or on values over 255. The exception
            // leaves the block only partly filled.
            sendBuffer[index++] = Convert.ToByte(textBox_CANET410Id.Text.Trim());

            for (int n = 1; n <= 4; n++)
            {
                // For n = 1, the lookup names become, for example, "checkBox_CANET410Chan1En" and
                // "comboBox_CANET410Chan1Mode".
                string chan = "_CANET410Chan" + n;
                sendBuffer[index++] = (byte)(((CheckBox)cfgControl("checkBox" + chan + "En")).Checked ? 1 : 0);
                sendBuffer[index++] = (byte)((ComboBox)cfgControl("comboBox" + chan + "Mode")).SelectedIndex;
                index = putLittleEndian(index, Convert.ToUInt16(cfgControl("textBox" + chan + "LPort").Text.Trim()), 2);
                sendBuffer[index++] = (byte)((ComboBox)cfgControl("comboBox" + chan + "CanType")).SelectedIndex;
                index = putLittleEndian(index, Convert.ToUInt32(cfgControl("textBox" + chan + "CanBaud").Text.Trim()), 4);
                // Only the low 2 bytes of the parsed value are written. For example, 0x12345 is
                // stored as 0x45, 0x23, and the higher bits are dropped.
                index = putLittleEndian(index, MyTool.HexStringToUint(cfgControl("textBox" + chan + "CanStandStart").Text.Trim()), 2);
                index = putLittleEndian(index, MyTool.HexStringToUint(cfgControl("textBox" + chan + "CanStandStop").Text.Trim()), 2);
                index = putLittleEndian(index, MyTool.HexStringToUint(cfgControl("textBox" + chan + "CanExtendStart").Text.Trim()), 4);
                index = putLittleEndian(index, MyTool.HexStringToUint(cfgControl("textBox" + chan + "CanExtendStop").Text.Trim()), 4);

                for (int g = 1; g <= 6; g++)
                {
                    // For channel 2, group 3, the running index reaches 25 + 99 + 21 + 26 = 171,
                    // which matches the group start in the layout above.
                    string group = chan + "Group" + g;
                    sendBuffer[index++] = (byte)((ComboBox)cfgControl("comboBox" + group + "Type")).SelectedIndex;
                    MyTool.getIpFromString(sendBuffer, index, cfgControl("textBox" + group + "StartIP").Text.Trim());
                    index += 4;
                    MyTool.getIpFromString(sendBuffer, index, cfgControl("textBox" + group + "StopIP").Text.Trim());
                    index += 4;
                    index = putLittleEndian(index, Convert.ToUInt16(cfgControl("textBox" + group + "Port").Text.Trim()), 2);
                    index = putLittleEndian(index, Convert.ToUInt16(cfgControl("textBox" + group + "sPort").Text.Trim()), 2);
                }
            }

            return index;
        }

        // 与loadCANET410CfgToBuffer相反: 由receiveBuffer[offset..]的配置块刷新界面。
        // 先使能, 再模式(不使能时模式被置0, 模式0时各组类型被置0), 再组类型及其IP/端口; 超出范围的下拉索引按0处理。
        void refreshFormDisplay(int offset)
        {
            // Starts one byte past offset, skipping the flag byte, whose value is not checked.
            int index = offset + 1;

            selectIndex(comboBox_CANET410IpType, receiveBuffer[index++]);
            textBox_CANET410MacAdd.Text = MyTool.transMacToString(receiveBuffer, index);
            index += 6;
            textBox_CANET410IpAdd.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            textBox_CANET410SubMask.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            textBox_CANET410GateWay.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            textBox_CANET410DnsServer1.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            // The one-byte ID is shown in decimal, matching the decimal parse in
            // loadCANET410CfgToBuffer.
            textBox_CANET410Id.Text = receiveBuffer[index++].ToString();

            for (int n = 1; n <= 4; n++)
            {
                string chan = "_CANET410Chan" + n;
                ((CheckBox)cfgControl("checkBox" + chan + "En")).Checked = receiveBuffer[index++] != 0;
                selectIndex((ComboBox)cfgControl("comboBox" + chan + "Mode"), receiveBuffer[index++]);
                cfgControl("textBox" + chan + "LPort").Text = getLittleEndian(ref index, 2).ToString();
                selectIndex((ComboBox)cfgControl("comboBox" + chan + "CanType"), receiveBuffer[index++]);
                cfgControl("textBox" + chan + "CanBaud").Text = getLittleEndian(ref index, 4).ToString();
                // The ID is shown as fixed-width uppercase hex, so 0x7FF appears as "07FF". The
                // extended IDs below use eight digits.
                cfgControl("textBox" + chan + "CanStandStart").Text = getLittleEndian(ref index, 2).ToString("X4");
                cfgControl("textBox" + chan + "CanStandStop").Text = getLittleEndian(ref index, 2).ToString("X4");
                cfgControl("textBox" + chan + "CanExtendStart").Text = getLittleEndian(ref index, 4).ToString("X8");
                cfgControl("textBox" + chan + "CanExtendStop").Text = getLittleEndian(ref index, 4).ToString("X8");

                for (int g = 1; g <= 6; g++)
                {
                    string group = chan + "Group" + g;
                    selectIndex((ComboBox)cfgControl("comboBox" + group + "Type"), receiveBuffer[index++]);
                    cfgControl("textBox" + group + "StartIP").Text = MyTool.transIpToString(receiveBuffer, index);
                    index += 4;
                    cfgControl("textBox" + group + "StopIP").Text = MyTool.transIpToString(receiveBuffer, index);
                    index += 4;
                    cfgControl("textBox" + group + "Port").Text = getLittleEndian(ref index, 2).ToString();
                    cfgControl("textBox" + group + "sPort").Text = getLittleEndian(ref index, 2).ToString();
                }
            }
        }

        /// <summary>
        /// Searches all nested controls by exact name and returns the first match. If no control
        /// has that name, indexing [0] throws IndexOutOfRangeException.
        /// </summary>
        Control cfgControl(string name)
        {
            return Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Writes value least significant byte first and returns the index just past the written
        /// bytes. For example, 8080 (0x1F90) with count 2 writes 0x90, 0x1F.
        /// </summary>
        int putLittleEndian(int index, uint value, int count)
        {
            for (int i = 0; i < count; i++)
                sendBuffer[index++] = (byte)(value >> (8 * i));
            return index;
        }

        /// <summary>
        /// Advances the caller's index by count through ref. The bytes 0x90, 0x1F read with count 2
        /// give 0x1F90 = 8080.
        /// </summary>
        uint getLittleEndian(ref int index, int count)
        {
            uint value = 0;
            for (int i = 0; i < count; i++)
                value |= (uint)receiveBuffer[index++] << (8 * i);
            return value;
        }

        static void selectIndex(ComboBox box, byte index)
        {
            // An out-of-range byte falls back to 0, so a value of 5 in a three-item box selects
            // the first item. If the box has no items, setting 0 throws
            // ArgumentOutOfRangeException.
            box.SelectedIndex = index < box.Items.Count ? index : 0;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			// base.Dispose runs whether or not disposing is true, so the form's own cleanup is
			// never skipped.
			base.Dispose(disposing);
		}
	}
}
