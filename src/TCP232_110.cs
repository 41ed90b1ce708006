/*
 * A form that finds devices on the local network by UDP broadcast, then reads, writes, resets,
 * restores and reflashes them. Picking a local IPv4 address in the network-card list binds a UDP
 * socket and starts two worker threads. Each click handler fills sendBuffer after a fixed 12-byte
 * prefix and sets sendFlag, which makes the sender thread broadcast the packet. It also sets
 * receiveFlag so the receiver thread gathers replies into receiveBuffer. Per-device commands take
 * the target MAC from the first 17 characters of the list entry that Search built, and accept a
 * reply only if its bytes 1-6 echo that MAC. loadTCP110CfgToBuffer and refreshFormDisplay walk the
 * same fixed config layout in opposite directions.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;

namespace IxsaNor
{
    public partial class TCP232_110 : Form
    {



        /// <summary>
        /// Packets are broadcast to this device-side port; the local socket is bound to
        /// RECEIVE_PORT, so replies must come back to 10008.
        /// </summary>
        const ushort SEND_PORT = 10006;
        const ushort RECEIVE_PORT = 10008;
        /// <summary>
        /// Command codes are written into sendBuffer[13]. Get writes the literal 5 instead of
        /// COMMAND_GET, and COMMAND_ERASE is not written anywhere in this file.
        /// </summary>
        const byte COMMAND_SEARCH = 0x01;
        const byte COMMAND_CFG = 0x02;
        const byte COMMAND_RESET = 0x03;
        const byte COMMAND_RECOVER = 0x04;
        const byte COMMAND_GET = 0x05;
        const byte COMMAND_ERASE = 0x06;
        const byte COMMAND_UPDATE = 0x07;
        /// <summary>
        /// t1 runs sendMsg and t2 runs receiveMsg. Both are replaced each time a network card is
        /// chosen.
        /// </summary>
        Thread t1;
        Thread t2;

        /// <summary>
        /// Created in ComboBox_NetCardSelectedIndexChanged. It stays null until a valid local
        /// address is picked, and both worker threads use it.
        /// </summary>
        public Socket udpSocket;
        /// <summary>
        /// Bytes 0-11 are set once in the constructor and never overwritten. Each command writes
        /// from index 12 on and sends sendCount bytes.
        /// </summary>
        public byte[] sendBuffer = new byte[65536];
        public byte[] receiveBuffer = new byte[65536];
        /// <summary>
        /// Handshake with sendMsg: a handler sets it to 1, and the sender clears it to 0 just
        /// before sending, so each set produces at most one datagram.
        /// </summary>
        public int sendFlag;
        public int sendCount;
        /// <summary>
        /// Tells receiveMsg what to do with each datagram. 0 drops it, 1 replaces the buffer with
        /// the newest datagram, and 2 appends datagrams one after another (used by Search to
        /// collect many replies).
        /// </summary>
        public int receiveFlag;
        public int receiveCount;
        /// <summary>
        /// Guards receiveFlag, receiveCount and the copy into receiveBuffer, so a handler's reset
        /// of count and mode cannot interleave with a half-copied datagram.
        /// </summary>
        private readonly object recvLock = new object();
        /// <summary>
        /// Swallows the first SelectedIndexChanged, which the constructor raises when it selects
        /// index 0, so no socket is opened before the user picks a card.
        /// </summary>
        private bool netCardSelectFirst = true; //用于标识net网卡下拉第一次启动

        public TCP232_110()
        {
            InitializeComponent();

            // Every setting combo gets a default. The device protocol carries these indexes, not
            // the shown text, so UBaud index 3 is the "9600" entry and UStop index 1 is the "1"
            // entry.
            comboBox_Mode.SelectedIndex = 0;
            comboBox_DHCP.SelectedIndex = 0;
            comboBox_RType.SelectedIndex = 0;
            comboBox_UPort.SelectedIndex = 0;
            comboBox_UBaud.SelectedIndex = 3;
            comboBox_UData.SelectedIndex = 0;
            comboBox_UParity.SelectedIndex = 0;
            comboBox_UStop.SelectedIndex = 1;
            
            this.progressBar_TCP110Update.Visible = false;
            
            // Index 0 holds the designer's placeholder entry, so real addresses are inserted from
            // position 1.
            int comboBox_NetCard_index = 1;
            NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in nis)
            {
                IPInterfaceProperties ipInterfaceProperties = ni.GetIPProperties();
                UnicastIPAddressInformationCollection uniCast = ipInterfaceProperties.UnicastAddresses;
                foreach (UnicastIPAddressInformation ipAdd in uniCast)
                {
                    if (ipAdd.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        if (ipAdd.Address.ToString() != "127.0.0.1")
                            comboBox_NetCard.Items.Insert(comboBox_NetCard_index++, ipAdd.Address + "(" + ni.Name + ")");
                    }
                }
                // Runs once per interface. Only the first run changes the index from -1 to 0 and
                // raises the event that netCardSelectFirst swallows; later runs leave the index
                // unchanged.
                comboBox_NetCard.SelectedIndex = 0;                
            }

            // Fixed 12-byte prefix shared by every outgoing packet. No handler writes below index
            // 12, so it stays in place.
            sendBuffer[0] = 0x74;
            sendBuffer[1] = 0x6A;
            sendBuffer[2] = 0x2D;
            sendBuffer[3] = 0x73;
            sendBuffer[4] = 0x61;
            sendBuffer[5] = 0x6E;
            sendBuffer[6] = 0x67;
            sendBuffer[7] = 0x65;
            sendBuffer[8] = 0x39;
            sendBuffer[9] = 0x39;
            sendBuffer[10] = 0x39;
            sendBuffer[11] = 0x01;

            
        }


        /// <summary>
        /// Must run only after udpSocket is bound, because both loops use it at once and never
        /// check for null.
        /// </summary>
        void createSendReceiveThread()
        {
            t1 = new Thread(new ThreadStart(sendMsg));
            t1.Start();
            t2 = new Thread(new ThreadStart(receiveMsg));
            t2.Start();
        }

        /// <summary>
        /// Polls sendFlag about once per millisecond. The flag is cleared before SendTo, so a
        /// handler that sets it again during the send queues one more packet.
        /// </summary>
        void sendMsg()
        {
            while (true)
            {
                if (sendFlag == 1)
                {
                    sendFlag = 0;
                    EndPoint udpSendEp = new IPEndPoint(IPAddress.Broadcast, SEND_PORT);
                    udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, udpSendEp);
                }
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Blocks in ReceiveFrom for each datagram, whatever the mode, so datagrams that arrive
        /// while receiveFlag is 0 are read and dropped.
        /// </summary>
        void receiveMsg()
        {
            while (true)
            {
                EndPoint udpRecvEp = new IPEndPoint(IPAddress.Any, 0);
                byte[] buffer = new byte[65536];
                int udpRecvLen = udpSocket.ReceiveFrom(buffer, ref udpRecvEp);
                lock (recvLock)
                {
                    // Mode 1 keeps only the newest datagram: receiveCount restarts at 0, so a
                    // second reply overwrites the first.
                    if (receiveFlag == 1)
                    {
                        receiveCount = 0;
                        for (int i = 0; i < udpRecvLen; i++)
                            receiveBuffer[receiveCount++] = buffer[i];
                    }
                    else if (receiveFlag == 2)
                    {
                        for (int i = 0; i < udpRecvLen; i++)
                            receiveBuffer[receiveCount++] = buffer[i];
                    }
                }
            }
        }

        /// <summary>
        /// Empty handler that the designer wires to the label's Click event; removing it breaks
        /// InitializeComponent.
        /// </summary>
        void Label61Click(object sender, EventArgs e)
        {
        }

        void Label11Click(object sender, EventArgs e)
        {
        }

        void TCP232_110FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Stops both workers and closes the socket. Any exception, such as null threads when no
        /// card was ever chosen, is swallowed.
        /// </summary>
        void TCP232_110FormClosing(object sender, FormClosingEventArgs e)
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
            // Ends the whole process. The worker threads are foreground threads (the Thread
            // default), so they could otherwise keep it alive.
            System.Environment.Exit(0);
        }



        /// <summary>
        /// Recomputes which fields are editable from the Mode, DHCP and RType combos. For example,
        /// TCP Client (1) with the domain type (1) and static IP (0) disables the device port,
        /// enables the domain, DNS1/DNS2 and target port, and enables both heartbeat fields.
        /// </summary>
        void comboxIndexChange()
        {

            // Index 0 is the static-IP entry. Only then may the device address, subnet mask and
            // gateway be edited; with DHCP they are disabled.
            if (comboBox_DHCP.SelectedIndex == 0)
            {
                textBox_LIp.Enabled = true;
                textBox_SubMask.Enabled = true;
                textBox_Gw.Enabled = true;
            }
            else
            {
                textBox_LIp.Enabled = false;
                textBox_SubMask.Enabled = false;
                textBox_Gw.Enabled = false;
            }


            // The server modes (0, 2, 4) listen on a local port and have no target, so every
            // target field is disabled.
            if (comboBox_Mode.SelectedIndex == 0x00 || comboBox_Mode.SelectedIndex == 0x02 || comboBox_Mode.SelectedIndex == 0x04)
            {//tcp server, udp server, ModbusTCPServer
                textBox_LPort.Enabled = true;

                comboBox_RType.Enabled = false;
                textBox_RIp.Enabled = false;
                textBox_RDomain.Enabled = false;
                textBox_DNS1.Enabled = false;
                textBox_DNS2.Enabled = false;
                textBox_RPort.Enabled = false;
            }
            else
            {
                // UDP Client (3) still uses its local port, while TCP Client (1) and Modbus TCP
                // Client (5) do not.
                if (comboBox_Mode.SelectedIndex == 0x03)
                {//udp client
                    textBox_LPort.Enabled = true;
                }
                else
                {//TCP Client,Modbus TCP Client
                    textBox_LPort.Enabled = false;
                }

                comboBox_RType.Enabled = true;
                if (comboBox_RType.SelectedIndex == 0x00)
                {
                    textBox_RIp.Enabled = true;
                    textBox_RDomain.Enabled = false;
                    textBox_DNS1.Enabled = false;
                    textBox_DNS2.Enabled = false;
                }
                else
                {
                    textBox_RIp.Enabled = false;
                    textBox_RDomain.Enabled = true;
                    // DNS servers can be edited only when a domain target is combined with a
                    // static IP; under DHCP they stay disabled.
                    if (comboBox_DHCP.SelectedIndex == 0)
                    {
                        textBox_DNS1.Enabled = true;
                        textBox_DNS2.Enabled = true;
                    }
                    else
                    {
                        textBox_DNS1.Enabled = false;
                        textBox_DNS2.Enabled = false;
                    }
                }
                textBox_RPort.Enabled = true;
            }

            // The heartbeat/timeout time applies to the TCP-based modes (0, 1, 4, 5). Heartbeat
            // content applies only to the two client modes among them.
            if (comboBox_Mode.SelectedIndex == 0x00 || comboBox_Mode.SelectedIndex == 0x01 || comboBox_Mode.SelectedIndex == 0x04 || comboBox_Mode.SelectedIndex == 0x05)
            { //heart time
                textBox_HTime.Enabled = true;
                if (comboBox_Mode.SelectedIndex == 0x01 || comboBox_Mode.SelectedIndex == 0x05)
                { //heart content
                    textBox_HContent.Enabled = true;
                }
                else
                {
                    textBox_HContent.Enabled = false;
                }
            }
            else
            {
                textBox_HTime.Enabled = false;
                textBox_HContent.Enabled = false;
            }
        }

        /// <summary>
        /// The three combo handlers share comboxIndexChange, so one rule set runs whichever combo
        /// changed.
        /// </summary>
        void ComboBox_TCP110ModeSelectedIndexChanged(object sender, EventArgs e)
        {
            comboxIndexChange();
        }

        void ComboBox_TCP110IpTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            comboxIndexChange();
        }

        void ComboBox_TCP110RemoteTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            comboxIndexChange();
        }

        /// <summary>
        /// Broadcasts a search with no target MAC, collects every reply in append mode, and
        /// rebuilds the device list. Each reply is split into 33-byte records.
        /// </summary>
        void Button_TCP110SearchClick(object sender, EventArgs e)
        {
            // 14-byte packet: the prefix, the command code, and a 1 at index 13.
            sendBuffer[12] = COMMAND_SEARCH;
            sendBuffer[13] = 1;
            sendCount = 14;
            sendFlag = 1;
            // receiveCount is reset together with entering mode 2, under the lock, so replies from
            // earlier commands cannot remain in the count.
            lock (recvLock) { receiveCount = 0; receiveFlag = 2; }
            MyTool.delay_ms(1000);
            // Clears a send the sender thread has not yet taken, and switches off collection after
            // MyTool.delay_ms(1000) returns.
            sendFlag = 0;
            lock (recvLock) { receiveFlag = 0; }

            // Integer division drops a partial record. For example, 70 bytes gives 2 devices, and
            // the 4 leftover bytes are ignored.
            int devCount = receiveCount / 33;   //每个设备33byte
            listBox_TCP232_110.Items.Clear();
            byte[] buffer = new byte[33];
            for (int i = 0; i < devCount; i++)
            {
                for (int j = 0; j < 33; j++)
                {
                    buffer[j] = receiveBuffer[i * 33 + j];
                }
                String[] str1 = new String[6];
                // Record bytes 1-6 become the MAC as uppercase two-digit hex. This makes the list
                // entry start with exactly 17 characters, such as "80:01:01:02:03:04", which the
                // per-device handlers parse back.
                str1[0] = buffer[1].ToString("X2");
                str1[1] = buffer[2].ToString("X2");
                str1[2] = buffer[3].ToString("X2");
                str1[3] = buffer[4].ToString("X2");
                str1[4] = buffer[5].ToString("X2");
                str1[5] = buffer[6].ToString("X2");
                String macString = str1[0] + ":" + str1[1] + ":" + str1[2] + ":" + str1[3] + ":" + str1[4] + ":" + str1[5];

                String[] str2 = new String[4];
                // Record bytes 7-10 are the IPv4 address in dotted decimal. Byte 31 is shown as
                // the device ID and byte 32 as the version.
                str2[0] = buffer[7].ToString();
                str2[1] = buffer[8].ToString();
                str2[2] = buffer[9].ToString();
                str2[3] = buffer[10].ToString();
                String ipString = str2[0] + "." + str2[1] + "." + str2[2] + "." + str2[3];

                String TypeString = "TCP232-110          ";

                String devString = buffer[31].ToString();

                String ver = buffer[32].ToString();

                // The MAC must stay at the very start of the entry. Get, Cfg, Reset, Recover and
                // Update all read the first 17 characters.
                listBox_TCP232_110.Items.Add(macString + "    " + ipString + "    " + TypeString + "     " + devString + "      " + ver);

            }
        }

        /// <summary>
        /// Sends a read request to the first selected device and, on a matching reply, loads the
        /// reply's config block into the form.
        /// </summary>
        void Button_TCP110GetClick(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_TCP232_110.Items.Count; i++)
            {
                if (listBox_TCP232_110.SelectedItems.Contains(listBox_TCP232_110.Items[i]))
                {
                    String str = listBox_TCP232_110.Items[i].ToString();
                    // Converts to bytes and back to cut off the first 17 characters, the MAC text.
                    // Splitting that text on ':' gives six hex strings.
                    byte[] t = UTF8Encoding.Default.GetBytes(str);
                    String str2 = UTF8Encoding.UTF8.GetString(t, 0, 17);
                    char[] spilt = new char[1];
                    spilt[0] = ':';
                    String[] ss = str2.Split(spilt);

                    // 20-byte packet: length byte 7, command 5 at index 13, and the target MAC at
                    // indexes 14-19.
                    sendBuffer[12] = 7;
                    sendBuffer[13] = 5;
                    sendBuffer[14] = (byte)MyTool.HexStringToUint(ss[0]);
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(ss[1]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(ss[2]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(ss[3]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(ss[4]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(ss[5]);
                    sendCount = 20;
                    sendFlag = 1;
                    // Mode 1 keeps only the latest datagram, so the MAC check below looks at the
                    // newest reply.
                    lock (recvLock) { receiveCount = 0; receiveFlag = 1; }
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    lock (recvLock) { receiveFlag = 0; }
                    // A reply counts only if its bytes 1-6 equal the MAC just sent. An empty
                    // receive (receiveCount 0) or another device's reply shows the error instead.
                    if (receiveCount > 0 && receiveBuffer[1] == sendBuffer[14] && receiveBuffer[2] == sendBuffer[15] && receiveBuffer[3] == sendBuffer[16] &&
                        receiveBuffer[4] == sendBuffer[17] && receiveBuffer[5] == sendBuffer[18] && receiveBuffer[6] == sendBuffer[19])
                    {
                        // The config block starts at reply index 7, right after the echoed MAC.
                        refreshFormDisplay(7);
                    }
                    else
                    {
                        MessageBox.Show("获取参数失败，请重试", "ERROR");
                    }
                    // Only the first selected entry is handled. The "no device selected" message
                    // appears only when nothing is selected.
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Builds a full config packet from the form fields and sends it to the first selected
        /// device; success means a reply echoing that MAC.
        /// </summary>
        void Button_TCP110CfgClick(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_TCP232_110.Items.Count; i++)
            {
                if (listBox_TCP232_110.SelectedItems.Contains(listBox_TCP232_110.Items[i]))
                {
                    String str = listBox_TCP232_110.Items[i].ToString();
                    byte[] t = UTF8Encoding.Default.GetBytes(str);
                    String str2 = UTF8Encoding.UTF8.GetString(t, 0, 17);
                    char[] spilt = new char[1];
                    spilt[0] = ':';
                    String[] ss = str2.Split(spilt);

                    sendBuffer[13] = COMMAND_CFG;
                    sendBuffer[14] = (byte)MyTool.HexStringToUint(ss[0]);
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(ss[1]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(ss[2]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(ss[3]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(ss[4]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(ss[5]);
                    // The config block starts at index 20 and fills 156 bytes, so sendCount
                    // becomes 176.
                    sendCount = loadTCP110CfgToBuffer(20);
                    // When MAC editing is off, the block's MAC field (indexes 22-27, where
                    // loadTCP110CfgToBuffer wrote textBox_Mac) is overwritten with the target MAC.
                    // This keeps the device's current address no matter what the disabled text box
                    // holds.
                    if (!checkBox_ModifyMac.Checked)
                    {
                        Array.Copy(sendBuffer, 14, sendBuffer, 22, 6);
                    }
                    // Written after the block is built because it depends on its length. For the
                    // usual 176 bytes it is 163.
                    sendBuffer[12] = (byte)(sendCount - 13);

                    sendFlag = 1;
                    lock (recvLock) { receiveCount = 0; receiveFlag = 1; }
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    lock (recvLock) { receiveFlag = 0; }
                    if (receiveCount > 0 && receiveBuffer[1] == sendBuffer[14] && receiveBuffer[2] == sendBuffer[15] && receiveBuffer[3] == sendBuffer[16] &&
                        receiveBuffer[4] == sendBuffer[17] && receiveBuffer[5] == sendBuffer[18] && receiveBuffer[6] == sendBuffer[19])
                    {
                        MessageBox.Show("配置设备成功", "SUCCESS");
                    }
                    else
                    {
                        MessageBox.Show("配置设备失败，请重试", "ERROR");
                    }
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Sends the reset command (3) to the first selected device and reports success if a reply
        /// echoing its MAC arrives.
        /// </summary>
        void Button_TCP110ResetClick(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_TCP232_110.Items.Count; i++)
            {
                if (listBox_TCP232_110.SelectedItems.Contains(listBox_TCP232_110.Items[i]))
                {
                    String str = listBox_TCP232_110.Items[i].ToString();
                    byte[] t = UTF8Encoding.Default.GetBytes(str);
                    String str2 = UTF8Encoding.UTF8.GetString(t, 0, 17);
                    char[] spilt = new char[1];
                    spilt[0] = ':';
                    String[] ss = str2.Split(spilt);

                    sendBuffer[12] = 7;
                    sendBuffer[13] = COMMAND_RESET;
                    sendBuffer[14] = (byte)MyTool.HexStringToUint(ss[0]);
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(ss[1]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(ss[2]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(ss[3]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(ss[4]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(ss[5]);
                    sendCount = 20;
                    sendFlag = 1;
                    lock (recvLock) { receiveCount = 0; receiveFlag = 1; }
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    lock (recvLock) { receiveFlag = 0; }
                    if (receiveCount > 0 && receiveBuffer[1] == sendBuffer[14] && receiveBuffer[2] == sendBuffer[15] && receiveBuffer[3] == sendBuffer[16] &&
                        receiveBuffer[4] == sendBuffer[17] && receiveBuffer[5] == sendBuffer[18] && receiveBuffer[6] == sendBuffer[19])
                    {
                        MessageBox.Show("复位设备成功", "SUCCESS");
                    }
                    else
                    {
                        MessageBox.Show("复位设备失败，请重试", "ERROR");
                    }
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Same exchange as Reset with command 4. Only the message texts differ.
        /// </summary>
        void Button_TCP110RecoverClick(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_TCP232_110.Items.Count; i++)
            {
                if (listBox_TCP232_110.SelectedItems.Contains(listBox_TCP232_110.Items[i]))
                {
                    String str = listBox_TCP232_110.Items[i].ToString();
                    byte[] t = UTF8Encoding.Default.GetBytes(str);
                    String str2 = UTF8Encoding.UTF8.GetString(t, 0, 17);
                    char[] spilt = new char[1];
                    spilt[0] = ':';
                    String[] ss = str2.Split(spilt);

                    sendBuffer[12] = 7;
                    sendBuffer[13] = COMMAND_RECOVER;
                    sendBuffer[14] = (byte)MyTool.HexStringToUint(ss[0]);
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(ss[1]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(ss[2]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(ss[3]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(ss[4]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(ss[5]);
                    sendCount = 20;
                    sendFlag = 1;
                    lock (recvLock) { receiveCount = 0; receiveFlag = 1; }
                    MyTool.delay_ms(1000);
                    sendFlag = 0;
                    lock (recvLock) { receiveFlag = 0; }
                    if (receiveCount > 0 && receiveBuffer[1] == sendBuffer[14] && receiveBuffer[2] == sendBuffer[15] && receiveBuffer[3] == sendBuffer[16] &&
                        receiveBuffer[4] == sendBuffer[17] && receiveBuffer[5] == sendBuffer[18] && receiveBuffer[6] == sendBuffer[19])
                    {
                        MessageBox.Show("恢复出厂设置成功", "SUCCESS");
                    }
                    else
                    {
                        MessageBox.Show("恢复出厂设置失败，请重试", "ERROR");
                    }
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Writes the config block into sendBuffer from offset and returns the index just past it.
        /// The layout must match refreshFormDisplay field for field; skipped ranges are left as
        /// whatever sendBuffer already held.
        /// </summary>
        int loadTCP110CfgToBuffer(int offset)
        {
            int index = offset;

            // A constant 8 heads the block. refreshFormDisplay skips the matching byte at reply
            // index 7.
            sendBuffer[index++] = 8;
            sendBuffer[index++] = (byte)comboBox_DHCP.SelectedIndex;
            // The MAC sits at offset+2 to offset+7 (22-27 when called from Cfg). The Cfg handler
            // relies on this position when it keeps the original MAC.
            MyTool.getMacFromString(sendBuffer, index, textBox_Mac.Text.Trim());
            index += 6;
            index += 8;
            MyTool.getIpFromString(sendBuffer, index, textBox_LIp.Text.Trim());
            index += 4;
            MyTool.getIpFromString(sendBuffer, index, textBox_SubMask.Text.Trim());
            index += 4;
            MyTool.getIpFromString(sendBuffer, index, textBox_Gw.Text.Trim());
            index += 4;
            index += 2;
            index += 2;

            sendBuffer[index++] = (byte)comboBox_Mode.SelectedIndex;
            sendBuffer[index++] = (byte)comboBox_RType.SelectedIndex;
            // Ports go out low byte first. For example, 5000 (0x1388) is written as 0x88 then
            // 0x13. Convert.ToUInt16 throws for text that is not a number from 0 to 65535, and the
            // handler then leaves without sending.
            sendBuffer[index++] = (byte)(Convert.ToUInt16(textBox_LPort.Text.Trim()) & 0xff);
            sendBuffer[index++] = (byte)(Convert.ToUInt16(textBox_LPort.Text.Trim()) >> 8);
            MyTool.getIpFromString(sendBuffer, index, textBox_RIp.Text.Trim());
            index += 4;

            // The domain field always takes 24 bytes. The text (the designer caps it at 23
            // characters) is followed by a 0 and then skipped padding. For example, 13 bytes of
            // text uses 13 + 1 + 10 = 24.
            if (textBox_RDomain.Text.Trim() == String.Empty)
            {
                sendBuffer[index++] = 0;
                index += 23;
            }
            else
            {
                String str = textBox_RDomain.Text.Trim();
                byte[] tb = System.Text.Encoding.Default.GetBytes(str);
                for (int i = 0; i < tb.Length; i++)
                {
                    sendBuffer[index++] = tb[i];
                }
                sendBuffer[index++] = 0;
                index += 23 - tb.Length;
            }

            MyTool.getIpFromString(sendBuffer, index, textBox_DNS1.Text.Trim());
            index += 4;
            MyTool.getIpFromString(sendBuffer, index, textBox_DNS2.Text.Trim());
            index += 4;
            // Three 4-byte ranges are skipped without writing.
            index += 4;
            index += 4;
            index += 4;

            sendBuffer[index++] = (byte)(Convert.ToUInt16(textBox_RPort.Text.Trim()) & 0xff);
            sendBuffer[index++] = (byte)(Convert.ToUInt16(textBox_RPort.Text.Trim()) >> 8);
            // Two zero bytes between the remote port and the heartbeat time. refreshFormDisplay
            // skips them with index += 2.
            sendBuffer[index++] = 0;
            sendBuffer[index++] = 0;
            sendBuffer[index++] = (byte)(Convert.ToUInt16(textBox_HTime.Text.Trim()) & 0xff);
            sendBuffer[index++] = (byte)(Convert.ToUInt16(textBox_HTime.Text.Trim()) >> 8);

            // The heartbeat content field takes 18 bytes: at most 17 of text (the designer's
            // MaxLength), a 0, and padding.
            if (textBox_HContent.Text.Trim() == String.Empty)
            {
                sendBuffer[index++] = 0;
                index += 17;
            }
            else
            {
                String str = textBox_HContent.Text.Trim();
                byte[] tb = System.Text.Encoding.Default.GetBytes(str);
                for (int i = 0; i < tb.Length; i++)
                {
                    sendBuffer[index++] = tb[i];
                }
                sendBuffer[index++] = 0;
                index += 17 - tb.Length;
            }
            // Convert.ToByte accepts only 0-255, which matches the device ID range shown on the
            // form.
            sendBuffer[index++] = Convert.ToByte(textBox_DevId.Text.Trim());
            // The account and password fields take 11 bytes each: up to 10 of text (the designer's
            // MaxLength), a 0, and padding.
            if (textBox_Admin.Text.Trim() == String.Empty)
            {
                sendBuffer[index++] = 0;
                index += 10;
            }
            else
            {
                String str = textBox_Admin.Text.Trim();
                byte[] tb = System.Text.Encoding.Default.GetBytes(str);
                for (int i = 0; i < tb.Length; i++)
                {
                    sendBuffer[index++] = tb[i];
                }
                sendBuffer[index++] = 0;
                index += 10 - tb.Length;
            }
            if (textBox_Passwd.Text.Trim() == String.Empty)
            {
                sendBuffer[index++] = 0;
                index += 10;
            }
            else
            {
                String str = textBox_Passwd.Text.Trim();
                byte[] tb = System.Text.Encoding.Default.GetBytes(str);
                for (int i = 0; i < tb.Length; i++)
                {
                    sendBuffer[index++] = tb[i];
                }
                sendBuffer[index++] = 0;
                index += 10 - tb.Length;
            }
            index += 11;

            // A constant 0x50 and a 0 come before the serial settings. refreshFormDisplay skips
            // these two bytes.
            sendBuffer[index++] = 0x50;
            sendBuffer[index++] = 0;
            // The serial settings are sent as combo indexes, not values. For example, 115200 baud
            // is sent as 9 and Even parity as 2.
            sendBuffer[index++] = (byte)comboBox_UPort.SelectedIndex;
            sendBuffer[index++] = (byte)comboBox_UBaud.SelectedIndex;
            sendBuffer[index++] = (byte)comboBox_UData.SelectedIndex;
            sendBuffer[index++] = (byte)comboBox_UParity.SelectedIndex;
            sendBuffer[index++] = (byte)comboBox_UStop.SelectedIndex;
            index += 3;
            index += 4;

            // From offset 20 this returns 176. The spans are 8 + 6 + 8 + 12 + 4 + 2 + 2 + 4 + 24 +
            // 20 + 6 + 18 + 1 + 11 + 11 + 11 + 2 + 5 + 7.
            return index;
        }

        /// <summary>
        /// Reads the config block from receiveBuffer at offset and sets every form field. The
        /// layout mirrors loadTCP110CfgToBuffer, and setting the combo indexes fires their
        /// SelectedIndexChanged handlers, which recompute which fields are enabled.
        /// </summary>
        void refreshFormDisplay(int offset)
        {
            uint num = 0;
            int index = offset;
            String str = "";

            // Skips the byte that matches the constant 8 written by loadTCP110CfgToBuffer.
            index++;

            // Each received index is assigned straight to its combo. A value outside the combo's
            // item range makes SelectedIndex throw ArgumentOutOfRangeException.
            comboBox_DHCP.SelectedIndex = receiveBuffer[index++];
            textBox_Mac.Text = MyTool.transMacToString(receiveBuffer, index);
            index += 6;
            index += 8;
            textBox_LIp.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            textBox_SubMask.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            textBox_Gw.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            index += 2;
            index += 2;

            comboBox_Mode.SelectedIndex = receiveBuffer[index++];
            comboBox_RType.SelectedIndex = receiveBuffer[index++];
            // Ports are rebuilt low byte first. For example, bytes 0x70 0x17 give 0x1770 = 6000.
            num = receiveBuffer[index++];
            num |= (uint)receiveBuffer[index++] << 8;
            textBox_LPort.Text = num.ToString();

            textBox_RIp.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;

            str = "";
            // Reads up to 24 bytes and stops at the first 0. The index is then advanced so 24
            // bytes are consumed either way. For example, a zero at i = 13 leaves index at start +
            // 14, and adding 23 - 13 brings it to start + 24.
            for (int i = 0; i < 24; i++)
            {
                if (receiveBuffer[index++] != 0)
                {
                    byte[] tb = new byte[1];
                    tb[0] = receiveBuffer[index - 1];
                    // Each byte is decoded alone with the system default encoding, so only
                    // single-byte characters come back as written.
                    str += System.Text.Encoding.Default.GetString(tb);
                }
                else
                {
                    index += 23 - i;
                    break;
                }
            }
            textBox_RDomain.Text = str;

            textBox_DNS1.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            textBox_DNS2.Text = MyTool.transIpToString(receiveBuffer, index);
            index += 4;
            index += 4;
            index += 4;
            index += 4;

            num = receiveBuffer[index++];
            num |= (uint)receiveBuffer[index++] << 8;
            textBox_RPort.Text = num.ToString();
            // Skips the two zero bytes that loadTCP110CfgToBuffer writes after the remote port.
            index += 2;

            num = receiveBuffer[index++];
            num |= (uint)receiveBuffer[index++] << 8;
            textBox_HTime.Text = num.ToString();

            str = "";
            // The same bounded string read over the 18-byte heartbeat content field.
            for (int i = 0; i < 18; i++)
            {
                if (receiveBuffer[index++] != 0)
                {
                    byte[] tb = new byte[1];
                    tb[0] = receiveBuffer[index - 1];
                    str += System.Text.Encoding.Default.GetString(tb);
                }
                else
                {
                    index += 17 - i;
                    break;
                }
            }
            textBox_HContent.Text = str;


            textBox_DevId.Text = receiveBuffer[index++].ToString();

            str = "";
            // The account and password are each read from an 11-byte field, stopping at the first
            // 0.
            for (int i = 0; i < 11; i++)
            {
                if (receiveBuffer[index++] != 0)
                {
                    byte[] tb = new byte[1];
                    tb[0] = receiveBuffer[index - 1];
                    str += System.Text.Encoding.Default.GetString(tb);
                }
                else
                {
                    index += 10 - i;
                    break;
                }
            }
            textBox_Admin.Text = str;

            str = "";
            for (int i = 0; i < 11; i++)
            {
                if (receiveBuffer[index++] != 0)
                {
                    byte[] tb = new byte[1];
                    tb[0] = receiveBuffer[index - 1];
                    str += System.Text.Encoding.Default.GetString(tb);
                }
                else
                {
                    index += 10 - i;
                    break;
                }
            }
            textBox_Passwd.Text = str;

            // Skips the 11 unused bytes and then the 0x50, 0 pair before the serial settings.
            index += 11;
            index += 2;

            comboBox_UPort.SelectedIndex = receiveBuffer[index++];
            comboBox_UBaud.SelectedIndex = receiveBuffer[index++];
            comboBox_UData.SelectedIndex = receiveBuffer[index++];
            comboBox_UParity.SelectedIndex = receiveBuffer[index++];
            comboBox_UStop.SelectedIndex = receiveBuffer[index++];
            index += 3;
            index += 4;
        }

        void TextBox_TCP110IpAddTextChanged(object sender, EventArgs e)
        {
        }


        void GroupBox5Enter(object sender, EventArgs e)
        {

        }
        //*************************************************************************************************
        //功能：TCP110下载主程序
        //**************************************************************************************************
        void Button_TCP110UpdateClick(object sender, EventArgs e)
        {
            

         
            // Reflashes the first selected device. The chosen file is padded to whole 256-byte
            // blocks with 0xFF, and each block is sent in its own packet, retried until the device
            // echoes its MAC.
            for (int m = 0; m < listBox_TCP232_110.Items.Count; m++)
            {
                if (listBox_TCP232_110.SelectedItems.Contains(listBox_TCP232_110.Items[m]))
                {
                    string istr = listBox_TCP232_110.Items[m].ToString();
                    byte[] t = UTF8Encoding.Default.GetBytes(istr);
                    String str2 = UTF8Encoding.UTF8.GetString(t, 0, 17);
                    char[] spilt = new char[1];
                    spilt[0] = ':';
                    String[] ss = str2.Split(spilt);


                    // Length byte 0 and command 7. MAC at 14-19, block number at 20-23, and 256
                    // data bytes at 24-279.
                    sendBuffer[12] = 0x00;
                    sendBuffer[13] = COMMAND_UPDATE;
                    sendBuffer[14] = (byte)MyTool.HexStringToUint(ss[0]);
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(ss[1]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(ss[2]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(ss[3]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(ss[4]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(ss[5]);
                    //打开文件选择对话框让用户选择文件
                    openFileDialog_NewBin.InitialDirectory = Application.StartupPath;
                    openFileDialog_NewBin.Filter = "*SG固件|*.SgEle";
                    openFileDialog_NewBin.RestoreDirectory = true;
                    if (openFileDialog_NewBin.ShowDialog() == DialogResult.OK)	//单击了确定按钮
                    {
                        string NewBinpath = openFileDialog_NewBin.FileName;
                        BinaryReader bin = new BinaryReader(new FileStream(NewBinpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                        long upOffset = bin.BaseStream.Length;
                        // Rounds the size up to a multiple of 256. For example, 300 bytes gives
                        // 300 / 256 + 1 = 2 blocks, so 512 bytes, with bytes 300-511 set to 0xFF.
                        if ((upOffset % 256) != 0)
                        {
                            upOffset = (upOffset / 256 + 1) * 256;
                        }

                        byte[] tmpBin = new byte[upOffset];
                        for (long i = 0; i < bin.BaseStream.Length; i++)
                        {
                            tmpBin[i] = bin.ReadByte();
                        }
                        for (long i = bin.BaseStream.Length; i < upOffset; i++)
                        {
                            tmpBin[i] = 0xff;
                        }
                        bin.Close();

                        progressBar_TCP110Update.Visible = true;
                        progressBar_TCP110Update.Minimum = 0;
                        // Maximum is the block count minus one. PerformStep runs once per block
                        // from Value 0, so the bar reaches its end on the last block.
                        progressBar_TCP110Update.Maximum = (int)(upOffset / 256 - 1);
                        progressBar_TCP110Update.Value = 0;
                        progressBar_TCP110Update.Step = 1;
                      

                        for (uint offset = 0; offset < (upOffset / 256); offset++)
                        {
                            progressBar_TCP110Update.PerformStep();
                            //256byte backet
                            int i;
                            for (i = 0; i < 256; i++)
                            {
                                sendBuffer[24 + i] = tmpBin[256 * offset + i];
                            }
                            // The last block carries 0xFFFFFFFF instead of its number. The value
                            // also tells the success check below that the upload is finished.
                            if (offset == ((upOffset / 256) - 1)) {//last backet
                                offset = 0xffffffff;
                            }

                            // The block number is sent big-endian. For example, block 2 becomes 00
                            // 00 00 02.
                            sendBuffer[20] = Convert.ToByte((offset >> 24) & 0xff);
                            sendBuffer[21] = Convert.ToByte((offset >> 16) & 0xff);
                            sendBuffer[22] = Convert.ToByte((offset >> 8) & 0xff);
                            sendBuffer[23] = Convert.ToByte(offset & 0xff);

                            int tryCount;
                            // Up to four attempts (tryCount 0 to 3), each resending the same 280
                            // bytes.
                            for (tryCount = 0; tryCount <= 3; tryCount++)
                            {
                                sendCount = 280;
                                sendFlag = 1;
                                lock (recvLock) { receiveCount = 0; receiveFlag = 1; }
                                uint timeOut=0;
                                // Waits in 1 ms sleeps for up to 150 rounds, or until at least 11
                                // bytes have arrived.
                                while (receiveCount < 11)
                                {
                                    Thread.Sleep(1);
                                    timeOut++;
                                    if (timeOut >= 150)
                                        break;
                                }
                                sendFlag = 0;
                                lock (recvLock) { receiveFlag = 0; }
                                // Only an 11-byte reply that echoes the target MAC in bytes 1-6
                                // counts as an acknowledgment.
                                if (receiveCount == 11 && receiveBuffer[1] == sendBuffer[14] && receiveBuffer[2] == sendBuffer[15] && receiveBuffer[3] == sendBuffer[16] &&
                                    receiveBuffer[4] == sendBuffer[17] && receiveBuffer[5] == sendBuffer[18] && receiveBuffer[6] == sendBuffer[19])
                                {
                                    break;
                                }
                            }
                            // tryCount reaches 4 only when all four attempts failed. The upload
                            // then stops at that block.
                            if (tryCount > 3)
                            {
                                progressBar_TCP110Update.Visible = false;
                                MessageBox.Show("固件升级失败", "FAILED");
                                return;
                            }
                            else
                            {
                                // Only an acknowledged last block ends in success, because the
                                // loop holds that marker value only then.
                                if (offset == 0xffffffff) {//last backet send compelte
                                    progressBar_TCP110Update.Visible = false;
                                    MessageBox.Show("固件升级成功", "SUCCERR");
                                    return;
                                }
                            }
                        }
                    }
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        
        }
        //*************************************************************************************************
        //功能：选择电脑网卡
        //**************************************************************************************************
        void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
        {
            // The constructor's first selection only consumes this flag. Later choices tear down
            // the current socket and threads and open new ones.
            if (netCardSelectFirst == true)
            {
                netCardSelectFirst = false;
                return;
            }

            // On the first real choice t1 is still null. The resulting exception is swallowed, so
            // setup carries on.
            try
            {
                t1.Abort();
                t2.Abort();
                udpSocket.Close();
            }
            catch (Exception)
            {
            }

            String[] ss = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress localAdd;
            if (!IPAddress.TryParse(ss[0], out localAdd)) return;

            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Bound to the chosen local address on 10008, so replies arrive only through that
            // card. The Broadcast option is needed for sendMsg's SendTo to 255.255.255.255.
            udpSocket.Bind(new IPEndPoint(localAdd, RECEIVE_PORT));
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);

            createSendReceiveThread();
        }
        //*************************************************************************************************
        //功能：修改mac地址使能
        //**************************************************************************************************
        void CheckBox_ModifyMacCheckedChanged(object sender, EventArgs e)
        {
            // The MAC box can be edited only while the box is checked. The Cfg handler likewise
            // sends the typed MAC only when the box is checked.
            textBox_Mac.Enabled = checkBox_ModifyMac.Checked;
        }
    }
}
