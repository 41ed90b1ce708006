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
            IPAddress ip = IPAddress.Parse(ips[0]);
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            udpSocket.Bind(new IPEndPoint(ip, 10007));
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
            int index = offset;
            uint num;
            CheckBox[] en = { checkBox_CANET410Chan1En, checkBox_CANET410Chan2En, checkBox_CANET410Chan3En, checkBox_CANET410Chan4En };
            ComboBox[] mode = { comboBox_CANET410Chan1Mode, comboBox_CANET410Chan2Mode, comboBox_CANET410Chan3Mode, comboBox_CANET410Chan4Mode };
            ComboBox[] canType = { comboBox_CANET410Chan1CanType, comboBox_CANET410Chan2CanType, comboBox_CANET410Chan3CanType, comboBox_CANET410Chan4CanType };
            TextBox[] lPort = { textBox_CANET410Chan1LPort, textBox_CANET410Chan2LPort, textBox_CANET410Chan3LPort, textBox_CANET410Chan4LPort };
            TextBox[] canBaud = { textBox_CANET410Chan1CanBaud, textBox_CANET410Chan2CanBaud, textBox_CANET410Chan3CanBaud, textBox_CANET410Chan4CanBaud };
            TextBox[] standStart = { textBox_CANET410Chan1CanStandStart, textBox_CANET410Chan2CanStandStart, textBox_CANET410Chan3CanStandStart, textBox_CANET410Chan4CanStandStart };
            TextBox[] standStop = { textBox_CANET410Chan1CanStandStop, textBox_CANET410Chan2CanStandStop, textBox_CANET410Chan3CanStandStop, textBox_CANET410Chan4CanStandStop };
            TextBox[] extendStart = { textBox_CANET410Chan1CanExtendStart, textBox_CANET410Chan2CanExtendStart, textBox_CANET410Chan3CanExtendStart, textBox_CANET410Chan4CanExtendStart };
            TextBox[] extendStop = { textBox_CANET410Chan1CanExtendStop, textBox_CANET410Chan2CanExtendStop, textBox_CANET410Chan3CanExtendStop, textBox_CANET410Chan4CanExtendStop };
            ComboBox[,] gType = {
                { comboBox_CANET410Chan1Group1Type, comboBox_CANET410Chan1Group2Type, comboBox_CANET410Chan1Group3Type, comboBox_CANET410Chan1Group4Type, comboBox_CANET410Chan1Group5Type, comboBox_CANET410Chan1Group6Type },
                { comboBox_CANET410Chan2Group1Type, comboBox_CANET410Chan2Group2Type, comboBox_CANET410Chan2Group3Type, comboBox_CANET410Chan2Group4Type, comboBox_CANET410Chan2Group5Type, comboBox_CANET410Chan2Group6Type },
                { comboBox_CANET410Chan3Group1Type, comboBox_CANET410Chan3Group2Type, comboBox_CANET410Chan3Group3Type, comboBox_CANET410Chan3Group4Type, comboBox_CANET410Chan3Group5Type, comboBox_CANET410Chan3Group6Type },
                { comboBox_CANET410Chan4Group1Type, comboBox_CANET410Chan4Group2Type, comboBox_CANET410Chan4Group3Type, comboBox_CANET410Chan4Group4Type, comboBox_CANET410Chan4Group5Type, comboBox_CANET410Chan4Group6Type } };
            TextBox[,] gStartIP = {
                { textBox_CANET410Chan1Group1StartIP, textBox_CANET410Chan1Group2StartIP, textBox_CANET410Chan1Group3StartIP, textBox_CANET410Chan1Group4StartIP, textBox_CANET410Chan1Group5StartIP, textBox_CANET410Chan1Group6StartIP },
                { textBox_CANET410Chan2Group1StartIP, textBox_CANET410Chan2Group2StartIP, textBox_CANET410Chan2Group3StartIP, textBox_CANET410Chan2Group4StartIP, textBox_CANET410Chan2Group5StartIP, textBox_CANET410Chan2Group6StartIP },
                { textBox_CANET410Chan3Group1StartIP, textBox_CANET410Chan3Group2StartIP, textBox_CANET410Chan3Group3StartIP, textBox_CANET410Chan3Group4StartIP, textBox_CANET410Chan3Group5StartIP, textBox_CANET410Chan3Group6StartIP },
                { textBox_CANET410Chan4Group1StartIP, textBox_CANET410Chan4Group2StartIP, textBox_CANET410Chan4Group3StartIP, textBox_CANET410Chan4Group4StartIP, textBox_CANET410Chan4Group5StartIP, textBox_CANET410Chan4Group6StartIP } };
            TextBox[,] gStopIP = {
                { textBox_CANET410Chan1Group1StopIP, textBox_CANET410Chan1Group2StopIP, textBox_CANET410Chan1Group3StopIP, textBox_CANET410Chan1Group4StopIP, textBox_CANET410Chan1Group5StopIP, textBox_CANET410Chan1Group6StopIP },
                { textBox_CANET410Chan2Group1StopIP, textBox_CANET410Chan2Group2StopIP, textBox_CANET410Chan2Group3StopIP, textBox_CANET410Chan2Group4StopIP, textBox_CANET410Chan2Group5StopIP, textBox_CANET410Chan2Group6StopIP },
                { textBox_CANET410Chan3Group1StopIP, textBox_CANET410Chan3Group2StopIP, textBox_CANET410Chan3Group3StopIP, textBox_CANET410Chan3Group4StopIP, textBox_CANET410Chan3Group5StopIP, textBox_CANET410Chan3Group6StopIP },
                { textBox_CANET410Chan4Group1StopIP, textBox_CANET410Chan4Group2StopIP, textBox_CANET410Chan4Group3StopIP, textBox_CANET410Chan4Group4StopIP, textBox_CANET410Chan4Group5StopIP, textBox_CANET410Chan4Group6StopIP } };
            TextBox[,] gPort = {
                { textBox_CANET410Chan1Group1Port, textBox_CANET410Chan1Group2Port, textBox_CANET410Chan1Group3Port, textBox_CANET410Chan1Group4Port, textBox_CANET410Chan1Group5Port, textBox_CANET410Chan1Group6Port },
                { textBox_CANET410Chan2Group1Port, textBox_CANET410Chan2Group2Port, textBox_CANET410Chan2Group3Port, textBox_CANET410Chan2Group4Port, textBox_CANET410Chan2Group5Port, textBox_CANET410Chan2Group6Port },
                { textBox_CANET410Chan3Group1Port, textBox_CANET410Chan3Group2Port, textBox_CANET410Chan3Group3Port, textBox_CANET410Chan3Group4Port, textBox_CANET410Chan3Group5Port, textBox_CANET410Chan3Group6Port },
                { textBox_CANET410Chan4Group1Port, textBox_CANET410Chan4Group2Port, textBox_CANET410Chan4Group3Port, textBox_CANET410Chan4Group4Port, textBox_CANET410Chan4Group5Port, textBox_CANET410Chan4Group6Port } };
            TextBox[,] gsPort = {
                { textBox_CANET410Chan1Group1sPort, textBox_CANET410Chan1Group2sPort, textBox_CANET410Chan1Group3sPort, textBox_CANET410Chan1Group4sPort, textBox_CANET410Chan1Group5sPort, textBox_CANET410Chan1Group6sPort },
                { textBox_CANET410Chan2Group1sPort, textBox_CANET410Chan2Group2sPort, textBox_CANET410Chan2Group3sPort, textBox_CANET410Chan2Group4sPort, textBox_CANET410Chan2Group5sPort, textBox_CANET410Chan2Group6sPort },
                { textBox_CANET410Chan3Group1sPort, textBox_CANET410Chan3Group2sPort, textBox_CANET410Chan3Group3sPort, textBox_CANET410Chan3Group4sPort, textBox_CANET410Chan3Group5sPort, textBox_CANET410Chan3Group6sPort },
                { textBox_CANET410Chan4Group1sPort, textBox_CANET410Chan4Group2sPort, textBox_CANET410Chan4Group3sPort, textBox_CANET410Chan4Group4sPort, textBox_CANET410Chan4Group5sPort, textBox_CANET410Chan4Group6sPort } };

            Array.Clear(sendBuffer, offset, 421);		//未写入的字节(格式不对的IP/MAC)为0

            sendBuffer[index++] = 3;
            sendBuffer[index++] = (byte)comboBox_CANET410IpType.SelectedIndex;
            if (offset == 21)		//配置设备: 帧的[15..20]为目标设备MAC(MAC框不可编辑)
                Array.Copy(sendBuffer, 15, sendBuffer, index, 6);
            else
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
            sendBuffer[index++] = Convert.ToByte(textBox_CANET410Id.Text.Trim());

            for (int n = 0; n < 4; n++)
            {
                sendBuffer[index++] = (byte)(en[n].Checked ? 1 : 0);
                sendBuffer[index++] = (byte)mode[n].SelectedIndex;
                num = Convert.ToUInt16(lPort[n].Text.Trim());
                sendBuffer[index++] = (byte)(num & 0xff);
                sendBuffer[index++] = (byte)(num >> 8);
                sendBuffer[index++] = (byte)canType[n].SelectedIndex;
                num = Convert.ToUInt32(canBaud[n].Text.Trim());
                sendBuffer[index++] = (byte)(num & 0xff);
                sendBuffer[index++] = (byte)(num >> 8);
                sendBuffer[index++] = (byte)(num >> 16);
                sendBuffer[index++] = (byte)(num >> 24);
                num = MyTool.HexStringToUint(standStart[n].Text.Trim());
                sendBuffer[index++] = (byte)(num & 0xff);
                sendBuffer[index++] = (byte)(num >> 8);
                num = MyTool.HexStringToUint(standStop[n].Text.Trim());
                sendBuffer[index++] = (byte)(num & 0xff);
                sendBuffer[index++] = (byte)(num >> 8);
                num = MyTool.HexStringToUint(extendStart[n].Text.Trim());
                sendBuffer[index++] = (byte)(num & 0xff);
                sendBuffer[index++] = (byte)(num >> 8);
                sendBuffer[index++] = (byte)(num >> 16);
                sendBuffer[index++] = (byte)(num >> 24);
                num = MyTool.HexStringToUint(extendStop[n].Text.Trim());
                sendBuffer[index++] = (byte)(num & 0xff);
                sendBuffer[index++] = (byte)(num >> 8);
                sendBuffer[index++] = (byte)(num >> 16);
                sendBuffer[index++] = (byte)(num >> 24);

                for (int g = 0; g < 6; g++)
                {
                    sendBuffer[index++] = (byte)gType[n, g].SelectedIndex;
                    MyTool.getIpFromString(sendBuffer, index, gStartIP[n, g].Text.Trim());
                    index += 4;
                    MyTool.getIpFromString(sendBuffer, index, gStopIP[n, g].Text.Trim());
                    index += 4;
                    num = Convert.ToUInt16(gPort[n, g].Text.Trim());
                    sendBuffer[index++] = (byte)(num & 0xff);
                    sendBuffer[index++] = (byte)(num >> 8);
                    num = Convert.ToUInt16(gsPort[n, g].Text.Trim());
                    sendBuffer[index++] = (byte)(num & 0xff);
                    sendBuffer[index++] = (byte)(num >> 8);
                }
            }

            return index;
        }

        // 与loadCANET410CfgToBuffer相反: 由receiveBuffer[offset..]的配置块刷新界面。
        // 先使能, 再模式(不使能时模式被置0, 模式0时各组类型被置0), 再组类型及其IP/端口; 超出范围的下拉索引按0处理。
        void refreshFormDisplay(int offset)
        {
            int index = offset;
            int sel;
            uint num;
            CheckBox[] en = { checkBox_CANET410Chan1En, checkBox_CANET410Chan2En, checkBox_CANET410Chan3En, checkBox_CANET410Chan4En };
            ComboBox[] mode = { comboBox_CANET410Chan1Mode, comboBox_CANET410Chan2Mode, comboBox_CANET410Chan3Mode, comboBox_CANET410Chan4Mode };
            ComboBox[] canType = { comboBox_CANET410Chan1CanType, comboBox_CANET410Chan2CanType, comboBox_CANET410Chan3CanType, comboBox_CANET410Chan4CanType };
            TextBox[] lPort = { textBox_CANET410Chan1LPort, textBox_CANET410Chan2LPort, textBox_CANET410Chan3LPort, textBox_CANET410Chan4LPort };
            TextBox[] canBaud = { textBox_CANET410Chan1CanBaud, textBox_CANET410Chan2CanBaud, textBox_CANET410Chan3CanBaud, textBox_CANET410Chan4CanBaud };
            TextBox[] standStart = { textBox_CANET410Chan1CanStandStart, textBox_CANET410Chan2CanStandStart, textBox_CANET410Chan3CanStandStart, textBox_CANET410Chan4CanStandStart };
            TextBox[] standStop = { textBox_CANET410Chan1CanStandStop, textBox_CANET410Chan2CanStandStop, textBox_CANET410Chan3CanStandStop, textBox_CANET410Chan4CanStandStop };
            TextBox[] extendStart = { textBox_CANET410Chan1CanExtendStart, textBox_CANET410Chan2CanExtendStart, textBox_CANET410Chan3CanExtendStart, textBox_CANET410Chan4CanExtendStart };
            TextBox[] extendStop = { textBox_CANET410Chan1CanExtendStop, textBox_CANET410Chan2CanExtendStop, textBox_CANET410Chan3CanExtendStop, textBox_CANET410Chan4CanExtendStop };
            ComboBox[,] gType = {
                { comboBox_CANET410Chan1Group1Type, comboBox_CANET410Chan1Group2Type, comboBox_CANET410Chan1Group3Type, comboBox_CANET410Chan1Group4Type, comboBox_CANET410Chan1Group5Type, comboBox_CANET410Chan1Group6Type },
                { comboBox_CANET410Chan2Group1Type, comboBox_CANET410Chan2Group2Type, comboBox_CANET410Chan2Group3Type, comboBox_CANET410Chan2Group4Type, comboBox_CANET410Chan2Group5Type, comboBox_CANET410Chan2Group6Type },
                { comboBox_CANET410Chan3Group1Type, comboBox_CANET410Chan3Group2Type, comboBox_CANET410Chan3Group3Type, comboBox_CANET410Chan3Group4Type, comboBox_CANET410Chan3Group5Type, comboBox_CANET410Chan3Group6Type },
                { comboBox_CANET410Chan4Group1Type, comboBox_CANET410Chan4Group2Type, comboBox_CANET410Chan4Group3Type, comboBox_CANET410Chan4Group4Type, comboBox_CANET410Chan4Group5Type, comboBox_CANET410Chan4Group6Type } };
            TextBox[,] gStartIP = {
                { textBox_CANET410Chan1Group1StartIP, textBox_CANET410Chan1Group2StartIP, textBox_CANET410Chan1Group3StartIP, textBox_CANET410Chan1Group4StartIP, textBox_CANET410Chan1Group5StartIP, textBox_CANET410Chan1Group6StartIP },
                { textBox_CANET410Chan2Group1StartIP, textBox_CANET410Chan2Group2StartIP, textBox_CANET410Chan2Group3StartIP, textBox_CANET410Chan2Group4StartIP, textBox_CANET410Chan2Group5StartIP, textBox_CANET410Chan2Group6StartIP },
                { textBox_CANET410Chan3Group1StartIP, textBox_CANET410Chan3Group2StartIP, textBox_CANET410Chan3Group3StartIP, textBox_CANET410Chan3Group4StartIP, textBox_CANET410Chan3Group5StartIP, textBox_CANET410Chan3Group6StartIP },
                { textBox_CANET410Chan4Group1StartIP, textBox_CANET410Chan4Group2StartIP, textBox_CANET410Chan4Group3StartIP, textBox_CANET410Chan4Group4StartIP, textBox_CANET410Chan4Group5StartIP, textBox_CANET410Chan4Group6StartIP } };
            TextBox[,] gStopIP = {
                { textBox_CANET410Chan1Group1StopIP, textBox_CANET410Chan1Group2StopIP, textBox_CANET410Chan1Group3StopIP, textBox_CANET410Chan1Group4StopIP, textBox_CANET410Chan1Group5StopIP, textBox_CANET410Chan1Group6StopIP },
                { textBox_CANET410Chan2Group1StopIP, textBox_CANET410Chan2Group2StopIP, textBox_CANET410Chan2Group3StopIP, textBox_CANET410Chan2Group4StopIP, textBox_CANET410Chan2Group5StopIP, textBox_CANET410Chan2Group6StopIP },
                { textBox_CANET410Chan3Group1StopIP, textBox_CANET410Chan3Group2StopIP, textBox_CANET410Chan3Group3StopIP, textBox_CANET410Chan3Group4StopIP, textBox_CANET410Chan3Group5StopIP, textBox_CANET410Chan3Group6StopIP },
                { textBox_CANET410Chan4Group1StopIP, textBox_CANET410Chan4Group2StopIP, textBox_CANET410Chan4Group3StopIP, textBox_CANET410Chan4Group4StopIP, textBox_CANET410Chan4Group5StopIP, textBox_CANET410Chan4Group6StopIP } };
            TextBox[,] gPort = {
                { textBox_CANET410Chan1Group1Port, textBox_CANET410Chan1Group2Port, textBox_CANET410Chan1Group3Port, textBox_CANET410Chan1Group4Port, textBox_CANET410Chan1Group5Port, textBox_CANET410Chan1Group6Port },
                { textBox_CANET410Chan2Group1Port, textBox_CANET410Chan2Group2Port, textBox_CANET410Chan2Group3Port, textBox_CANET410Chan2Group4Port, textBox_CANET410Chan2Group5Port, textBox_CANET410Chan2Group6Port },
                { textBox_CANET410Chan3Group1Port, textBox_CANET410Chan3Group2Port, textBox_CANET410Chan3Group3Port, textBox_CANET410Chan3Group4Port, textBox_CANET410Chan3Group5Port, textBox_CANET410Chan3Group6Port },
                { textBox_CANET410Chan4Group1Port, textBox_CANET410Chan4Group2Port, textBox_CANET410Chan4Group3Port, textBox_CANET410Chan4Group4Port, textBox_CANET410Chan4Group5Port, textBox_CANET410Chan4Group6Port } };
            TextBox[,] gsPort = {
                { textBox_CANET410Chan1Group1sPort, textBox_CANET410Chan1Group2sPort, textBox_CANET410Chan1Group3sPort, textBox_CANET410Chan1Group4sPort, textBox_CANET410Chan1Group5sPort, textBox_CANET410Chan1Group6sPort },
                { textBox_CANET410Chan2Group1sPort, textBox_CANET410Chan2Group2sPort, textBox_CANET410Chan2Group3sPort, textBox_CANET410Chan2Group4sPort, textBox_CANET410Chan2Group5sPort, textBox_CANET410Chan2Group6sPort },
                { textBox_CANET410Chan3Group1sPort, textBox_CANET410Chan3Group2sPort, textBox_CANET410Chan3Group3sPort, textBox_CANET410Chan3Group4sPort, textBox_CANET410Chan3Group5sPort, textBox_CANET410Chan3Group6sPort },
                { textBox_CANET410Chan4Group1sPort, textBox_CANET410Chan4Group2sPort, textBox_CANET410Chan4Group3sPort, textBox_CANET410Chan4Group4sPort, textBox_CANET410Chan4Group5sPort, textBox_CANET410Chan4Group6sPort } };

            index++;

            sel = receiveBuffer[index++];
            comboBox_CANET410IpType.SelectedIndex = sel < comboBox_CANET410IpType.Items.Count ? sel : 0;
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
            textBox_CANET410Id.Text = receiveBuffer[index++].ToString();

            for (int n = 0; n < 4; n++)
            {
                en[n].Checked = receiveBuffer[index++] != 0;
                sel = receiveBuffer[index++];
                mode[n].SelectedIndex = sel < mode[n].Items.Count ? sel : 0;
                num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8);
                index += 2;
                lPort[n].Text = num.ToString();
                sel = receiveBuffer[index++];
                canType[n].SelectedIndex = sel < canType[n].Items.Count ? sel : 0;
                num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8 | receiveBuffer[index + 2] << 16 | receiveBuffer[index + 3] << 24);
                index += 4;
                canBaud[n].Text = num.ToString();
                num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8);
                index += 2;
                standStart[n].Text = num.ToString("X4");
                num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8);
                index += 2;
                standStop[n].Text = num.ToString("X4");
                num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8 | receiveBuffer[index + 2] << 16 | receiveBuffer[index + 3] << 24);
                index += 4;
                extendStart[n].Text = num.ToString("X8");
                num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8 | receiveBuffer[index + 2] << 16 | receiveBuffer[index + 3] << 24);
                index += 4;
                extendStop[n].Text = num.ToString("X8");

                for (int g = 0; g < 6; g++)
                {
                    sel = receiveBuffer[index++];
                    gType[n, g].SelectedIndex = sel < gType[n, g].Items.Count ? sel : 0;
                    gStartIP[n, g].Text = MyTool.transIpToString(receiveBuffer, index);
                    index += 4;
                    gStopIP[n, g].Text = MyTool.transIpToString(receiveBuffer, index);
                    index += 4;
                    num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8);
                    index += 2;
                    gPort[n, g].Text = num.ToString();
                    num = (uint)(receiveBuffer[index] | receiveBuffer[index + 1] << 8);
                    index += 2;
                    gsPort[n, g].Text = num.ToString();
                }
            }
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
			base.Dispose(disposing);
		}
	}
}
