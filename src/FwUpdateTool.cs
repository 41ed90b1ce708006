/*
 * Pushes firmware images to devices in 256-byte blocks, either as UDP broadcasts from a chosen
 * network adapter or over a serial port, and also searches for devices, reads versions, reads and
 * writes MAC addresses and fetches debug text. UI handlers build each frame in the shared
 * sendBuffer and then poll receiveCount while other threads fill receiveBuffer. On UDP, a polling
 * thread broadcasts when sendFlag is set and a blocking thread copies datagrams as receiveFlag
 * dictates. On serial, the handlers write directly and the DataReceived event appends bytes. An
 * adapter must be chosen before any UDP reply can arrive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace IxsaNor
{
	public class FwUpdateTool : System.Windows.Forms.Form
	{
        /// <summary>
        /// Flag and command bytes placed into request frames. The serial version request uses
        /// request flag 0x42 with command 0x08. The UDP search puts its command at byte 13, and the
        /// MAC read and write commands go at byte 14.
        /// </summary>
        public enum SG_CMD_XX : byte
        {
            SG_CMD_REQ_FLAG             = 0x42,
            SG_CMD_RES_FLAG             = 0x43,
            
            SG_CMD_SERACH_DEV = 0x01,
            SG_CMD_FW_UPDATE = 0x07,
            SG_CMD_READ_VER = 0x08,
            SG_CMD_GET_MAC = 0x09,
            SG_CMD_SET_MAC = 0x0A
        }

        /// <summary>
        /// Device family codes. The one matching the selected product is cast to a byte and stored
        /// at sendBuffer[11], a slot no UDP handler here writes, so it carries over to search,
        /// update and MAC frames. PN_ADIO3 is used instead at byte 14 of the debug requests, and
        /// IO_I_TCP is written at byte 14 of every network update frame.
        /// </summary>
        public enum SG_NET_DEV_CODE_XX : int
        {
            TCP232_110 = 1,
            CANET_210 = 2,
            CANET_410 = 3, 
            TCP232_610 = 4, 
	        TCP232_410 = 5, 
	        PN_TCP_110 = 6, 
	        IO_I_TCP = 7, 
	        PN_750 = 8, 
	        CANOPEN_TCP = 9, 
	        CANFDNET_210 = 10, 
	        ECAT = 11,
	        EIP = 12, 
	        ECAT_M = 14, 
	        TCP_CANOPEN = 15, 
	        CC_LINK_IE_FIELD = 16, 
	        TCP_DP_M = 17, 
	        ACard_8 = 18, 
	        X_TCP = 19, 
	        CAN_WIFI = 20, 
            NAT_GATEWAY = 21, 
            ACard_4 = 23, 
            ACard_N12 = 24, 
            CANET_410_980 = 25, 
            HF_READER = 32, 
            PN_ADIO3 = 34, 
	        IEC103_TCP = 26, 
	        MITSUBISHI_FX = 27, 
	        SIEMENS_485_2_NET = 28, 
	        PN_IOLINK_M_8 = 29, 
	   
        }

        /// <summary>
        /// Devices are reached by broadcast on port 10006. The local socket is bound to 10008, so a
        /// reply is only read if it is sent back to that port.
        /// </summary>
        const ushort SEND_PORT = 10006;
        const ushort RECEIVE_PORT = 10008;        

        /// <summary>
        /// Absorbs the first SelectedIndexChanged of the adapter combo, which the constructor
        /// raises when it first selects the prompt entry, so no socket is opened during start-up.
        /// </summary>
        private bool netCardSelectFirst = true;
        public int dataGridViewChangeFlag = 0;

        /// <summary>
        /// Sender and receiver threads. They are recreated each time an adapter is chosen and
        /// aborted before a rebind and on close.
        /// </summary>
        Thread t1;
        Thread t2;

        /// <summary>
        /// Bound to the chosen adapter's IPv4 address with broadcast enabled. It stays null until a
        /// real adapter entry is picked, and until then the UDP threads are not started.
        /// </summary>
        public Socket udpSocket;
        /// <summary>
        /// Outgoing frame, built in place by the UI handlers; the sender thread transmits its first
        /// sendCount bytes. The serial handlers build their frames in it from offset 0 as well,
        /// which overwrites byte 11, so the device code there is only valid again after a network
        /// product is selected. 65536 bytes holds any UDP datagram.
        /// </summary>
        public byte[] sendBuffer = new byte[65536];
        /// <summary>
        /// Shared reply area, written by the UDP receive thread or by SerialPort_CfgDataReceived.
        /// The UI handlers read it once receiveCount reaches the length they expect.
        /// </summary>
        public byte[] receiveBuffer = new byte[65536];
        /// <summary>
        /// One-shot trigger. A handler fills sendBuffer and sendCount, then sets this to 1; the
        /// sender thread clears it and sends once, so each retry sets it again.
        /// </summary>
        public int sendFlag;
        public int sendCount;
        /// <summary>
        /// UDP receive mode: 1 keeps only the latest datagram, 2 appends datagrams in arrival
        /// order, and 0 drops them. The serial path ignores it.
        /// </summary>
        public int receiveFlag;
        public int receiveCount;

        /// <summary>
        /// Starts the polling sender and the blocking receiver. It must run only after udpSocket is
        /// bound, because both loops use the socket at once.
        /// </summary>
        void createSendReceiveThread()
        {
            ThreadStart tstart_Send = new ThreadStart(sendMsg);
            t1 = new Thread(tstart_Send);
            t1.Start();

            ThreadStart tstart_Receive = new ThreadStart(receiveMsg);
            t2 = new Thread(tstart_Receive);
            t2.Start();
        }

        /// <summary>
        /// Polls sendFlag about once per millisecond. The flag is cleared before SendTo, so each
        /// set produces exactly one datagram of sendCount bytes.
        /// </summary>
        void sendMsg()
        {
            while (true)
            {
                if (sendFlag == 1)
                {
                    sendFlag = 0;
                    // Limited broadcast to SEND_PORT. SendTo to this address needs the Broadcast
                    // socket option, which ComboBox_NetCardSelectedIndexChanged sets right after
                    // binding.
                    EndPoint point = new IPEndPoint(IPAddress.Broadcast, SEND_PORT);
                    udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, point);
                }
                Thread.Sleep(1);

            }

        }

        /// <summary>
        /// Blocks in ReceiveFrom for each datagram from any sender, then copies it into
        /// receiveBuffer according to receiveFlag. It loops until the thread is aborted.
        /// </summary>
        void receiveMsg()
        {
            while (true)
            {
                EndPoint point = new IPEndPoint(IPAddress.Any, 0);
                // A fresh 64 KiB buffer per datagram, large enough for any UDP payload.
                byte[] buffer1 = new byte[65536];
                int length = udpSocket.ReceiveFrom(buffer1, ref point);//接收数据报

                int i, j;
                // Mode 1 overwrites from offset 0, so receiveCount ends equal to this datagram's
                // length. For example, an 11-byte update acknowledgement gives receiveCount 11,
                // and any later datagram replaces it.
                if (receiveFlag == 1)
                {
                    receiveCount = 0;
                    for (i = 0; i < length; i++)
                    {
                        receiveBuffer[receiveCount++] = buffer1[i];
                    }
                }
                else if (receiveFlag == 2)
                {
                    // Mode 2 appends after whatever earlier datagrams left. The search uses it to
                    // gather 33-byte replies from many devices after resetting receiveCount to 0.
                    for (j = 0; j < length; j++)
                    {
                        receiveBuffer[receiveCount++] = buffer1[j];
                    }

                }

            }


        }

        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ListBox listBox_Dev;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Button button_Search_Net;
        private System.Windows.Forms.Button button_Update_Net;
        private System.Windows.Forms.OpenFileDialog openFileDialog_NewBin;
        private System.Windows.Forms.ProgressBar progressBar_Update;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_NetCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Dev;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_OpenCom;
        private System.Windows.Forms.Button button_RefreshCom;
        private System.Windows.Forms.ComboBox comboBox_ComPort;
        private System.Windows.Forms.Button button_Update_Com;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_SlvID_Com;
        /// <summary>
        /// Port settings are applied when the port is opened in Button_OpenComClick. Its
        /// DataReceived event feeds receiveBuffer for both serial handlers.
        /// </summary>
        private SerialPort serialPort_Cfg;
        private Label label7;
        private Button button_ReadHwFwVer_Net;
        private TextBox textBox_HwFwVer;

        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the controls and hides the progress bar. It selects the prompt product entry,
		/// which runs ComboBox_DevSelectedIndexChanged and detaches both tabs. It then fills the
		/// serial port list and lists every non-loopback IPv4 unicast address of every interface,
		/// as "ip(name)", after the adapter prompt entry.
		/// </summary>
		public FwUpdateTool()
		{
			InitializeComponent();


			progressBar_Update.Visible = false;
			comboBox_Dev.SelectedIndex = 0;


            // Port names come from the system at start-up; Button_RefreshComClick repeats this on
            // demand.
            comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
            if (comboBox_ComPort.Items.Count > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }



            int i;
            // Index 0 already holds the prompt entry added in InitializeComponent, so adapter
            // entries are inserted from index 1 in enumeration order.
            i = 1;

            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();//获得网络接口的枚举器

            IPInterfaceProperties ipinterfaceproperties;
            UnicastIPAddressInformationCollection unicastIPAddressInformationCollection = null;//获得单播地址的集合

            string ipStr;
            foreach (NetworkInterface networkInterface in networkInterfaces)
            {
                ipinterfaceproperties = networkInterface.GetIPProperties();
                //使用ipinterfaceproperties接口取得IP信息，NetworkInterface不具备该接口
                //IPInterfaceProperties接口可访问的全部属性请自行查阅MSDN
                unicastIPAddressInformationCollection = ipinterfaceproperties.UnicastAddresses;//获得单播地址的集合
                foreach (UnicastIPAddressInformation unicastIPAddressInformation in unicastIPAddressInformationCollection)
                {
                    // Only IPv4 addresses are listed, because the socket created later is an
                    // InterNetwork socket.
                    if (unicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)//判断是否为IP4
                    {
                        ipStr = unicastIPAddressInformation.Address.ToString();
                        if (ipStr != "127.0.0.1")
                        {
                            comboBox_NetCard.Items.Insert(i++, (ipStr + "(" + networkInterface.Name)+")");
                        }
                    }

                }

                // This runs once per interface. Only the first assignment changes the selection,
                // from none to 0, and raises SelectedIndexChanged, which netCardSelectFirst
                // swallows.
                comboBox_NetCard.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on the serial port's event thread. Each pending byte is appended at receiveCount,
        /// so the UI handlers reset receiveCount before each write and poll it afterwards. The loop
        /// repeats while BytesToRead is still non-zero, so bytes that arrive during a read are
        /// collected too.
        /// </summary>
        private void SerialPort_CfgDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            do
            {
                int n = serialPort_Cfg.BytesToRead;
                serialPort_Cfg.Read(receiveBuffer, receiveCount, n);  //读串口接收缓冲区中的数据
                receiveCount += n;
            } while (serialPort_Cfg.BytesToRead > 0);
        }

        /// <summary>
        /// Stops the UDP threads and socket, then ends the process. Any exception is ignored so the
        /// exit still runs; for example, the threads are null when no adapter was ever chosen.
        /// </summary>
        private void PN_H750FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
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
            // Threads made with new Thread are foreground threads and would keep the process
            // alive; Environment.Exit ends them together with the form.
            Environment.Exit(0);
		}

		private void PN_H750FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

        private Button button_Get_PN_ADIO3_Cycle;
        private TextBox textBox_ADIO3_Mess;
        private Button button_Get_PN_ADIO3_Modbus;
        private Button button_Get_PN_ADIO3_IoList;
        private Button button_Get_PN_ADIO3_Ver;
        private Label label8;
        private TabControl tabControl1;
        private TabPage tabPage_Net;
        private TabPage tabPage_Com;
        private Label label_Mac;
        private Button button_GetMac;
        private Button button_SetMac;
        private TextBox textBox_Mac;

        /// <summary>
        /// Shows the tab that fits the chosen product and records its device code. A page is shown
        /// by attaching it to tabControl1 and hidden by setting its Parent to null. Network
        /// products store their family code at sendBuffer[11], while serial products leave that
        /// byte as it was. The MAC controls are hidden first and shown again only for PN_H750.
        /// </summary>
        private void ComboBox_DevSelectedIndexChanged(object sender, System.EventArgs e)
		{

            label_Mac.Visible = false;
            textBox_Mac.Visible = false;
            button_GetMac.Visible = false;
            button_SetMac.Visible = false;

            // Matches on the displayed text, so each case must equal a comboBox_Dev item character
            // for character, including "TCP_CANOEPN". An item with no case leaves the tabs as they
            // were, with the MAC controls hidden.
            switch (comboBox_Dev.Text)
			{
                // The prompt entry detaches both pages, leaving the tab control empty until a
                // product is chosen.
                case "选择产品系列":
                    tabPage_Com.Parent = null;
					tabPage_Net.Parent = null;
					break;
				
				case "ADIO-I_TCP":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.IO_I_TCP;
					break;

				case "PN_H750":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.PN_750;
                    label_Mac.Visible = true;
                    textBox_Mac.Visible = true;
                    button_GetMac.Visible = true;
                    button_SetMac.Visible = true;

                    break;
				
				case "EtherNet/IP":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.EIP;
					break;

				case "ECAT_M":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.ECAT_M;
					break;

				case "TCP_CANOEPN":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.TCP_CANOPEN;
					break;

				case "CC_LINK_IE_FIELD":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.CC_LINK_IE_FIELD;
					break;

				case "TCP_DP_M":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.TCP_DP_M;
					break;
				
				case "8通道采集卡":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.ACard_8;
					break;

				case "X-TCP":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.X_TCP;
					break;

				case "HF_READER":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.HF_READER;
					break;
				case "NAT-GATEWAY":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.NAT_GATEWAY;
					break;

				case "4通道采集卡":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.ACard_4;
					break;

                case "12通道采集卡(N)":                    
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.ACard_N12;
					break;

	            case "CANET-410(980)":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.CANET_410_980;
					break;

				case "IEC103-TCP":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.IEC103_TCP;
					break;

				case "三菱FX转网口":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.MITSUBISHI_FX;
					break;

				case "西门子串口转网口":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.SIEMENS_485_2_NET;
					break;

				case "PN-IOLINK_M_8":
                    tabPage_Com.Parent = null;
                    tabPage_Net.Parent = tabControl1;
					sendBuffer[11] = (byte)SG_NET_DEV_CODE_XX.PN_IOLINK_M_8;
					break;



                // ADIO-I_485 lets the user type the slave ID that becomes byte 0 of each serial
                // update frame. The products below lock the box at "1".
                case "ADIO-I_485":
                    textBox_SlvID_Com.ReadOnly = false;
                    tabPage_Net.Parent = null;
                    tabPage_Com.Parent = tabControl1;
                    break;
                case "CAN_Bridge":
                case "CAN Circle":
                case "CAN(FD) Circle":
                case "CAN(FD) Hub":
                case "ECAT_Slave":
                case "CAN-WIFI":
                case "LORA 2024":
                    textBox_SlvID_Com.ReadOnly = true;
                    textBox_SlvID_Com.Text = "1";
                    tabPage_Net.Parent = null;
                    tabPage_Com.Parent = tabControl1;
                    break;



            }
		}

		/// <summary>
		/// Rebinds the UDP socket to the adapter just chosen and restarts both threads. The
		/// selection made by the constructor is skipped through netCardSelectFirst.
		/// </summary>
		private void ComboBox_NetCardSelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (netCardSelectFirst == true)
            {
                netCardSelectFirst = false;
                return;
            }

            // Tears down the previous threads and socket. Exceptions raised when none exist yet
            // are ignored.
            try
            {
                t1.Abort();
                t2.Abort();
                udpSocket.Close();
            }
            catch (Exception)
            {


            }


            //绑定本机地址，注意，一个网卡可设置多个ip地址          
            string[] ipStr = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress ip;
            // The prompt entry does not parse as an address, so choosing it leaves no socket and
            // no threads until another adapter is picked.
            if (!IPAddress.TryParse(ipStr[0], out ip))
            {
                return;
            }
            // The socket is bound to the adapter's own address on RECEIVE_PORT, which decides the
            // interface the broadcasts leave from and the port replies must target. Bind throws a
            // SocketException if that address and port are already in use.
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            //将udp与特定的端口绑定
            udpSocket.Bind(new IPEndPoint(ip, RECEIVE_PORT));
            //设置端口选项
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            //创建发送及接收信息的线程
            createSendReceiveThread();
        }

        /// <summary>
        /// Broadcasts one search frame, collects replies for one second on the UI thread, then
        /// parses them as fixed 33-byte records into listBox_Dev. The frame is 15 bytes: bytes 0-10
        /// are the fixed header, 11 is the device code, 12 is 0, 13 is the search command and 14 is
        /// 1.
        /// </summary>
        private void Button_SearchClick(object sender, System.EventArgs e)
		{
			// Fixed 11-byte ASCII header that starts every UDP frame built in this form.
			sendBuffer[0] = (byte)'t';
			sendBuffer[1] = (byte)'j';
			sendBuffer[2] = (byte)'-';
			sendBuffer[3] = (byte)'s';
			sendBuffer[4] = (byte)'a';
			sendBuffer[5] = (byte)'n';
			sendBuffer[6] = (byte)'g';
			sendBuffer[7] = (byte)'e';
			sendBuffer[8] = (byte)'9';
			sendBuffer[9] = (byte)'9';
			sendBuffer[10] = (byte)'9';
			sendBuffer[12] = 0;
			sendBuffer[13] = (byte)SG_CMD_XX.SG_CMD_SERACH_DEV;
			sendBuffer[14] = 1;
			sendCount = 15;

            // ACard_8 and ACard_4 take 2 in the command slot and a 16-byte frame instead of 15.
            if (sendBuffer[11] == (byte)SG_NET_DEV_CODE_XX.ACard_8 || sendBuffer[11] == (byte)SG_NET_DEV_CODE_XX.ACard_4)
            {
                sendBuffer[13] = 2;
                sendCount = 16;
            }

			sendFlag = 1;


			// Append mode gathers replies from all devices during the one-second sleep, starting
			// from offset 0. The UI is frozen meanwhile, and the buffer is read only after both
			// flags are cleared.
			receiveCount = 0;
			receiveFlag = 2;
			Thread.Sleep(1000);

			sendFlag = 0;
			receiveFlag = 0;

            int i, j, N; 
            byte[] tbuffer = new byte[33];
                             
	           // Only whole 33-byte records are parsed: with 70 bytes received, N is 2 and the
	           // last 4 bytes are ignored. In each record, bytes 1-6 are the MAC, 7-10 the IPv4
	           // address, 11-30 the type text, and 31 and 32 two version numbers; byte 0 is not
	           // shown.
	           N = receiveCount/33;
			listBox_Dev.Items.Clear();
			for(i=0;i<N;i++)
			{
                for(j=0;j<33;j++)
				{
					tbuffer[j] = receiveBuffer[33*i+j];
				}
			
				// Each MAC byte becomes an upper-case two-digit hex pair, and the pairs are joined
				// with ':', giving exactly 17 characters.
				string sMac0 = tbuffer[1].ToString("X2");
				string sMac1 = tbuffer[2].ToString("X2");
				string sMac2 = tbuffer[3].ToString("X2");
				string sMac3 = tbuffer[4].ToString("X2");
				string sMac4 = tbuffer[5].ToString("X2");
				string sMac5 = tbuffer[6].ToString("X2");
                string sMac = sMac0 + ":" + sMac1 + ":" + sMac2 + ":" + sMac3 + ":" + sMac4 + ":" + sMac5;

				string sIp0 = tbuffer[7].ToString();
				string sIp1 = tbuffer[8].ToString();
				string sIp2 = tbuffer[9].ToString();
				string sIp3 = tbuffer[10].ToString();
                string sIp = sIp0 + "." + sIp1 + "." + sIp2 + "." + sIp3;
				
				// The 20-byte type field is decoded as UTF-8 with its NUL padding removed.
				string sType = Encoding.UTF8.GetString(tbuffer, 11, 20).Replace("\0", "");
				string sVer0 = tbuffer[31].ToString();
				string sVer1 = tbuffer[32].ToString();
				// The MAC must stay at the start of this text. The update, MAC and debug handlers
				// recover the target from the first 17 characters of the entry rather than from
				// the raw record.
				listBox_Dev.Items.Add(sMac + "       " + sIp + "        " + sType + "        "+sVer0 +"         " + sVer1);

            
			}
		}

		/// <summary>
		/// Sends the chosen firmware file to the first selected list entry in 256-byte blocks,
		/// waiting for each block to be acknowledged before sending the next. The MAC taken from
		/// the entry is both the frame's target and what each acknowledgement must echo. Everything
		/// runs on the UI thread, and the method returns after the success or failure message.
		/// </summary>
		private void Button_UpdateClick(object sender, System.EventArgs e)
		{
            int i;
            // Only the first selected entry is handled, because the paths inside return. The
            // message after the loop appears when nothing is selected.
            foreach (var item in listBox_Dev.Items)
            {
                if (listBox_Dev.SelectedItems.Contains(item))
                {
                    string s = item.ToString();

                    // The entry text is re-encoded and its first 17 bytes decoded. The leading MAC
                    // is plain ASCII, so this gives "AA:BB:CC:DD:EE:FF", which is split at ':'
                    // into six hex strings.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(s);
                    string str1 = Encoding.UTF8.GetString(bytes, 0, 17);

                    char[] delimiters = new char[] { ':' };
                    string[] str2 = str1.Split(delimiters);

                    sendBuffer[0] = (byte)'t';
                    sendBuffer[1] = (byte)'j';
                    sendBuffer[2] = (byte)'-';
                    sendBuffer[3] = (byte)'s';
                    sendBuffer[4] = (byte)'a';
                    sendBuffer[5] = (byte)'n';
                    sendBuffer[6] = (byte)'g';
                    sendBuffer[7] = (byte)'e';
                    sendBuffer[8] = (byte)'9';
                    sendBuffer[9] = (byte)'9';
                    sendBuffer[10] = (byte)'9';
                    // Update frame layout: byte 12 is 1, byte 13 is 12, byte 14 is the IO_I_TCP
                    // code whatever product is selected, 15-20 the target MAC, 21-24 the
                    // big-endian block index, 25 is 0, and 26-281 the 256 data bytes; 282 bytes in
                    // all.
                    sendBuffer[12] = (byte)1;
                    sendBuffer[13] = (byte)12;
                    sendBuffer[14] = (byte)SG_NET_DEV_CODE_XX.IO_I_TCP;
                    sendBuffer[15] = (byte)MyTool.HexStringToUint(str2[0]);
                    sendBuffer[16] = (byte)MyTool.HexStringToUint(str2[1]);
                    sendBuffer[17] = (byte)MyTool.HexStringToUint(str2[2]);
                    sendBuffer[18] = (byte)MyTool.HexStringToUint(str2[3]);
                    sendBuffer[19] = (byte)MyTool.HexStringToUint(str2[4]);
                    sendBuffer[20] = (byte)MyTool.HexStringToUint(str2[5]);



                    // The dialog opens in the program folder and lists only *.SgEle files.
                    // Cancelling returns without sending anything.
                    openFileDialog_NewBin.InitialDirectory = Application.StartupPath;//当前目录；
                    openFileDialog_NewBin.Filter = "*SG固件|*.SgEle";//设置要选择的文件的类型；
                    openFileDialog_NewBin.RestoreDirectory = true;//选择文件后的“新的目录”是否还是打开窗口的时候那个目

                    if (openFileDialog_NewBin.ShowDialog() == DialogResult.OK)
                    {
                        string BinFileName;
                        long m_TargetLen;
                        BinaryReader m_bReader;

                        BinFileName = openFileDialog_NewBin.FileName;
                        // FileShare.ReadWrite lets the file be opened even while another program
                        // has it open for writing.
                        FileStream fstream = new FileStream(BinFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                        m_bReader = new BinaryReader(fstream);
                        m_TargetLen = m_bReader.BaseStream.Length;

                        // The length is rounded up to whole 256-byte blocks: a 1000-byte file
                        // becomes 1024 (4 blocks), and bytes 1000-1023 are set to 0xFF. An empty
                        // file gives zero blocks.
                        if((m_TargetLen%256) != 0)
                        {
                            m_TargetLen = ((m_TargetLen / 256) + 1) * 256;
                        }
                        byte[] BinContent = new byte[m_TargetLen];

                        for (i = 0; i < m_bReader.BaseStream.Length; i++)
                        {
                            BinContent[i] = m_bReader.ReadByte();
                        }
                        for (; i < m_TargetLen; i++)
                        {
                            BinContent[i] = 0xFF;
                        }

                        m_bReader.Close();

                        progressBar_Update.Visible = true;
                        progressBar_Update.Minimum = 0;
                        // Maximum is blocks minus 1, and PerformStep runs before each block. With
                        // 4 blocks the bar shows 1, 2, 3, then stays at 3 for the last block.
                        progressBar_Update.Maximum = (int)(m_TargetLen / 256 - 1);
                        progressBar_Update.Value = 0;
                        progressBar_Update.Step = 1;

                        // addr counts blocks, not bytes; block n covers file bytes 256*n to
                        // 256*n+255.
                        for (UInt32 addr = 0; addr < m_TargetLen / 256; addr++)
                        {
                            progressBar_Update.PerformStep();

                            for (i = 0; i < 256; i++)
                            {
                                sendBuffer[26 + i] = BinContent[256 * addr + i];
                            }

                            // The last block is sent with index 0xFFFFFFFF instead of its real
                            // number. The same value then ends the loop with the success message
                            // before addr++ could wrap it to 0.
                            if (addr == ((m_TargetLen / 256) - 1))
                            {
                                addr = 0xFFFFFFFF;
                            }
                            // Big-endian: block 258 (0x102) is sent as 00 00 01 02, and the
                            // sentinel as FF FF FF FF.
                            sendBuffer[21] = Convert.ToByte((addr >> 24) & 0xFF);
                            sendBuffer[22] = Convert.ToByte((addr >> 16) & 0xFF);
                            sendBuffer[23] = Convert.ToByte((addr >> 8) & 0xFF);
                            sendBuffer[24] = Convert.ToByte((addr >> 0) & 0xFF);
                            sendBuffer[25] = 0;//写数据


                            // Up to 11 attempts (i from 0 to 10). Each attempt resends the whole
                            // frame and waits for at most 550 one-millisecond sleeps, which can
                            // take longer in real time because of timer granularity.
                            for (i = 0; i <= 10; i++)
                            {
                                sendCount = 282;
                                sendFlag = 1;

                                receiveCount = 0;
                                // Mode 1 keeps only the latest datagram, so receiveCount is that
                                // datagram's length.
                                receiveFlag = 1;

                                UInt32 cnt = 0;
                                while (receiveCount < 11)
                                {
                                    Thread.Sleep(1);
                                    cnt++;

                                    if (cnt >= 550)
                                    {
                                        break;
                                    }
                                }

                                sendFlag = 0;
                                receiveFlag = 0;

                                // A block counts as acknowledged only by an 11-byte datagram whose
                                // bytes 1-6 equal the target MAC. Replies of any other length, or
                                // from another device, lead to a resend.
                                if (receiveCount == 11)
                                {
                                    if ((receiveBuffer[1] == sendBuffer[15]) &&
                                       (receiveBuffer[2] == sendBuffer[16]) &&
                                       (receiveBuffer[3] == sendBuffer[17]) &&
                                       (receiveBuffer[4] == sendBuffer[18]) &&
                                       (receiveBuffer[5] == sendBuffer[19]) &&
                                       (receiveBuffer[6] == sendBuffer[20])
                                       )
                                    {
                                        break;
                                    }
                                }
                            }

                            // i reaches 11 only when every attempt failed, because a successful
                            // attempt breaks out with i at 10 or less.
                            if (i > 10)
                            {
                                progressBar_Update.Visible = false;
                                MessageBox.Show("固件升级失败", "FAILED");
                                return;
                            }

                            if (addr == 0xFFFFFFFF)
                            {
                                progressBar_Update.Visible = false;
                                MessageBox.Show("固件升级成功", "SUCCERR");
                                return;
                            }
                        }
                    }
                    else
                        return;
                    // Reached only when the block loop ends without the sentinel, which happens
                    // when the file held no data.
                    MessageBox.Show("固件异常", "ERROR");

                }
            }
            MessageBox.Show("未选中设备", "ERROR");


		}

		/// <summary>
		/// Clears and reloads the port list from the system, selecting the first port if there is
		/// one. An open port is left as it is.
		/// </summary>
		private void Button_RefreshComClick(object sender, System.EventArgs e)
		{
            comboBox_ComPort.Text = "";
            comboBox_ComPort.Items.Clear();
            comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
            if (comboBox_ComPort.Items.Count > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }
        }

		/// <summary>
		/// Toggles the serial port, using the button caption as its state. From the closed caption,
		/// the port is set to 9600 baud, 8 data bits, 1 stop bit and no parity, then opened; from
		/// the open caption it is closed. The caption changes only after Open succeeds, so a failed
		/// open leaves the button ready to try again.
		/// </summary>
		private void Button_OpenComClick(object sender, System.EventArgs e)
		{
            if (button_OpenCom.Text.Trim() == "打开串口")
            {

                if ((comboBox_ComPort.Text == "COMO") || (comboBox_ComPort.Text == ""))
                {
                    MessageBox.Show("串口不存在，请选择正确串口！", "Error");
                    return;
                }
                serialPort_Cfg.PortName = comboBox_ComPort.Text;
                serialPort_Cfg.BaudRate = 9600;
                serialPort_Cfg.DataBits = 8;
                serialPort_Cfg.StopBits = StopBits.One;
                serialPort_Cfg.Parity = Parity.None;
                try
                {
                    serialPort_Cfg.Open();
                    button_OpenCom.Text = "关闭串口";
                }
                catch
                {
                    MessageBox.Show("打开串口失败，请关闭其他占用此串口的程序！", "Error");
                }
            }
            else if (button_OpenCom.Text == "关闭串口")
            {
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开串口";
            }
        }

		/// <summary>
		/// Sends the firmware over the open serial port in 256-byte blocks. Each frame holds the
		/// slave ID, 'A', an optional two-byte prefix, a big-endian block index, the data and an
		/// 8-bit sum. Each block waits for a 6-byte reply naming the next expected block, with
		/// bytes arriving through SerialPort_CfgDataReceived. Padding with 0xFF, the 0xFFFFFFFF
		/// last-block index and running on the UI thread work as in Button_UpdateClick.
		/// </summary>
		private void Button_Update_ComClick(object sender, System.EventArgs e)
		{
            if (serialPort_Cfg.IsOpen == false)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            int i;


            openFileDialog_NewBin.InitialDirectory = Application.StartupPath;//当前目录；
            openFileDialog_NewBin.Filter = "*SG固件|*.SgEle";//设置要选择的文件的类型；
            openFileDialog_NewBin.RestoreDirectory = true;//选择文件后的“新的目录”是否还是打开窗口的时候那个目

            if (openFileDialog_NewBin.ShowDialog() == DialogResult.OK)
            {
                string BinFileName;
                long m_TargetLen;
                BinaryReader m_bReader;


                BinFileName = openFileDialog_NewBin.FileName;
                FileStream fstream = new FileStream(BinFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                m_bReader = new BinaryReader(fstream);
                m_TargetLen = m_bReader.BaseStream.Length;

                // Same rounding as the network path: 300 bytes become 512, with bytes 300-511 set
                // to 0xFF.
                if ((m_TargetLen % 256) != 0)
                {
                    m_TargetLen = ((m_TargetLen / 256) + 1) * 256;
                }
                byte[] BinContent = new byte[m_TargetLen];

                for (i = 0; i < m_bReader.BaseStream.Length; i++)
                {
                    BinContent[i] = m_bReader.ReadByte();
                }
                for (; i < m_TargetLen; i++)
                {
                    BinContent[i] = 0xFF;
                }

                m_bReader.Close();

                progressBar_Update.Visible = true;
                progressBar_Update.Minimum = 0;
                progressBar_Update.Maximum = (int)(m_TargetLen / 256 - 1);
                progressBar_Update.Value = 0;
                progressBar_Update.Step = 1;

                for (UInt32 addr = 0; addr < m_TargetLen / 256; addr++)
                {
                    progressBar_Update.PerformStep();

                    int tcount = 0;
                    // Convert.ToByte accepts only whole numbers from 0 to 255 and throws for any
                    // other text, before this block is sent.
                    sendBuffer[tcount++] = Convert.ToByte(textBox_SlvID_Com.Text.Trim());
                    sendBuffer[tcount++] = (byte)'A';
                    // CAN_Bridge and CAN-WIFI frames carry two extra bytes, 4 and 1, after 'A',
                    // which shifts the index and data by two. Frames are 263 bytes long, or 265
                    // with the prefix.
                    if (comboBox_Dev.Text == "CAN_Bridge" || comboBox_Dev.Text == "CAN-WIFI")
                    {
                        sendBuffer[tcount++] = 4;
                        sendBuffer[tcount++] = 1;
                    }

                    // The index slot is reserved here and filled after the data is copied, because
                    // whether this is the last block, and so gets the sentinel, is decided after
                    // the copy.
                    int addrOffset = tcount;
                    tcount += 4;

                    for (i = 0; i < 256; i++)
                    {
                        sendBuffer[tcount++] = BinContent[256 * addr + i];
                    }

                    if (addr == ((m_TargetLen / 256) - 1))
                    {
                        addr = 0xFFFFFFFF;
                    }


                    sendBuffer[addrOffset++] = Convert.ToByte((addr >> 24) & 0xFF);
                    sendBuffer[addrOffset++] = Convert.ToByte((addr >> 16) & 0xFF);
                    sendBuffer[addrOffset++] = Convert.ToByte((addr >> 8) & 0xFF);
                    sendBuffer[addrOffset++] = Convert.ToByte((addr >> 0) & 0xFF);

                    // The checksum is the low byte of the sum of every earlier frame byte,
                    // including ID, prefix and index; a sum of 0x1A2B3 is sent as 0xB3.
                    UInt32 sum2 = 0;
                    for (i = 0; i < tcount; i++)
                        sum2 += sendBuffer[i];
                    sendBuffer[tcount++] = (byte)(sum2 & 0xFF);

                    // Up to 4 attempts (i from 0 to 3). Each writes the frame and waits for at
                    // most 600 one-millisecond sleeps until 6 reply bytes arrive.
                    for (i = 0; i <= 3; i++)
                    {
                        sendCount = tcount;
                        sendFlag = 1;
                        serialPort_Cfg.Write(sendBuffer, 0, sendCount);

                        receiveCount = 0;
                        receiveFlag = 1;

                        UInt32 cnt = 0;
                        while (receiveCount < 6)
                        {
                            Thread.Sleep(1);
                            cnt++;

                            if (cnt >= 600)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        if (receiveCount == 6)
                        {
                            // Bytes 2-5 of the reply form a big-endian block number that must be
                            // the next one expected. For a normal block that is addr + 1; for the
                            // sentinel block it is the total block count, so with 4 blocks the
                            // last frame must be answered with 4.
                            UInt32 rx_addr = receiveBuffer[2];
                            rx_addr <<= 8;
                            rx_addr |= receiveBuffer[3];
                            rx_addr <<= 8;
                            rx_addr |= receiveBuffer[4];
                            rx_addr <<= 8;
                            rx_addr |= receiveBuffer[5];
                            if (addr != 0xFFFFFFFF)
                            {
                                if (rx_addr == (addr + 1))
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (rx_addr == (m_TargetLen / 256))
                                {
                                    break;
                                }
                            }
                        }
                        else if (receiveCount == 8)
                        {
                            // An 8-byte reply is accepted without checking its contents.
                            break;
                        }
                    }

                    // i reaches 4 only when every attempt failed. The message shows how many bytes
                    // the last attempt received.
                    if (i > 3)
                    {
                        progressBar_Update.Visible = false;
                        MessageBox.Show("固件升级失败(" + receiveCount + ")，FAILED");
                        return;
                    }

                    if (addr == 0xFFFFFFFF)
                    {
                        progressBar_Update.Visible = false;
                        MessageBox.Show("固件升级成功", "SUCCERR");
                        return;
                    }
                }
            }
        }

		/// <summary>
		/// Reads the hardware and firmware version over the open serial port with a Modbus-CRC
		/// frame and shows 128 bytes of the reply. The 8-byte request is address 1, flag 0x42,
		/// command 0x08, three zero bytes, then the CRC low byte and high byte; the slave ID box is
		/// not used.
		/// </summary>
		private void Button_ReadHwFwVer_NetClick(object sender, System.EventArgs e)
		{
            if (serialPort_Cfg.IsOpen == false)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }
            int i;
            ushort sumModbus;

            int tcount = 0;
            sendBuffer[tcount++] = 0x01;
            sendBuffer[tcount++] = (byte)SG_CMD_XX.SG_CMD_REQ_FLAG;
            sendBuffer[tcount++] = (byte)SG_CMD_XX.SG_CMD_READ_VER;
            sendBuffer[tcount++] = 0;
            sendBuffer[tcount++] = 0;
            sendBuffer[tcount++] = 0;
            // MyTool.modbusCrc is given the six bytes written so far, and its result is appended
            // low byte first.
            sumModbus = MyTool.modbusCrc(tcount, sendBuffer);
            sendBuffer[tcount++] = (byte)(sumModbus & 0xFF);
            sendBuffer[tcount++] = (byte)((sumModbus >> 8) & 0xFF);

       
            // Three attempts. receiveCount is reset before each write, so
            // SerialPort_CfgDataReceived refills the buffer from offset 0.
            for (i = 0; i < 3; i++)
            {
                receiveCount = 0;
                serialPort_Cfg.Write(sendBuffer, 0, tcount);
                UInt32 cnt = 0;
                bool timeout = false;

                while (receiveCount < 6)
                {
                    Thread.Sleep(1);
                    cnt++;

                    if (cnt >= 600)
                    {
                        timeout = true;
                        break;
                    }
                }

                if (!timeout)
                {
                    cnt = 0;
                    // Once the 6-byte header is in, bytes 4-5 give the payload length, low byte
                    // first. The wait then extends to header + payload + 2 CRC bytes, so a length
                    // of 128 means 136 bytes. The target is recomputed from the buffer on each
                    // pass.
                    while (receiveCount < (6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2))
                    {
                        Thread.Sleep(1);
                        cnt++;

                        if (cnt >= 600)
                        {
                            timeout = true;
                            break;
                        }
                    }
                }

                if (!timeout)
                {
                    // The CRC is computed over all but the last two received bytes and compared
                    // with those two, read low byte first. A mismatch counts as a failed attempt.
                    sumModbus = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
                    if (sumModbus == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256))
                    {
                        break;
                    }
                }

                // The failure message appears only after the third attempt (i equal to 2) fails;
                // earlier failures go straight to the next attempt.
                if (i >= 2)
                {
                    MessageBox.Show("读取版本失败(" + receiveCount + ")，请重试", "ERROR");
                    return;
                }
            }

            // 128 bytes from offset 6 are decoded with the system default code page, whatever
            // length the reply declared.
            textBox_HwFwVer.Text = Encoding.Default.GetString(receiveBuffer, 6, 128);
            MessageBox.Show("读取版本成功", "SUCCESS");
        }

        /// <summary>
        /// Asks the device of the first selected list entry for its MAC over UDP and shows the
        /// answer in textBox_Mac. The 21-byte frame holds the header, the device code at 11, 0xFF
        /// 0xFF at 12-13, the read command at 14 and the target MAC at 15-20. Only an exactly
        /// 13-byte reply that echoes the target in bytes 1-6 is accepted, and
        /// MyTool.transMacToString then formats it from offset 7.
        /// </summary>
        private void Button_GetMacClick(object sender, EventArgs e)
        {
            foreach (var item in listBox_Dev.Items)
            {
                if (listBox_Dev.SelectedItems.Contains(item))
                {

                    sendBuffer[0] = (byte)'t';
                    sendBuffer[1] = (byte)'j';
                    sendBuffer[2] = (byte)'-';
                    sendBuffer[3] = (byte)'s';
                    sendBuffer[4] = (byte)'a';
                    sendBuffer[5] = (byte)'n';
                    sendBuffer[6] = (byte)'g';
                    sendBuffer[7] = (byte)'e';
                    sendBuffer[8] = (byte)'9';
                    sendBuffer[9] = (byte)'9';
                    sendBuffer[10] = (byte)'9';
                    sendBuffer[12] = 0xFF;
                    sendBuffer[13] = 0xFF;
                    sendBuffer[14] = (byte)SG_CMD_XX.SG_CMD_GET_MAC;
                    // The target MAC comes from the first 17 characters of the list entry, the
                    // column written by Button_SearchClick.
                    MyTool.getMacFromString(sendBuffer, 15, item.ToString().Substring(0, 17));

                    int i;
                    // Up to 4 attempts of at most 550 one-millisecond waits each. i reaches 4 only
                    // when all of them failed.
                    for (i = 0; i <= 3; i++)
                    {
                        sendCount = 21;
                        sendFlag = 1;

                        receiveCount = 0;
                        receiveFlag = 1;

                        UInt32 cnt = 0;
                        while (receiveCount < 13)
                        {
                            Thread.Sleep(1);
                            cnt++;

                            if (cnt >= 550)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        if (receiveCount == 13)
                        {
                            if ((receiveBuffer[1] == sendBuffer[15]) &&
                               (receiveBuffer[2] == sendBuffer[16]) &&
                               (receiveBuffer[3] == sendBuffer[17]) &&
                               (receiveBuffer[4] == sendBuffer[18]) &&
                               (receiveBuffer[5] == sendBuffer[19]) &&
                               (receiveBuffer[6] == sendBuffer[20])
                               )
                            {
                                textBox_Mac.Text = MyTool.transMacToString(receiveBuffer, 7);
                                break;
                            }
                        }
                    }

                    if (i > 3)
                    {
                        MessageBox.Show("读取MAC地址失败，可能当前固件不支持此功能", "ERROR");
                        return;
                    }

                    MessageBox.Show("读取MAC地址成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Writes the MAC typed in textBox_Mac to the first selected device. The frame is the read
        /// request's 21 bytes with the write command at 14, followed by the new MAC at 21-26, 27
        /// bytes in all. Only an exactly 7-byte reply echoing the target MAC in bytes 1-6 counts as
        /// success.
        /// </summary>
        private void Button_SetMacClick(object sender, EventArgs e)
        {
            foreach (var item in listBox_Dev.Items)
            {
                if (listBox_Dev.SelectedItems.Contains(item))
                {

                    sendBuffer[0] = (byte)'t';
                    sendBuffer[1] = (byte)'j';
                    sendBuffer[2] = (byte)'-';
                    sendBuffer[3] = (byte)'s';
                    sendBuffer[4] = (byte)'a';
                    sendBuffer[5] = (byte)'n';
                    sendBuffer[6] = (byte)'g';
                    sendBuffer[7] = (byte)'e';
                    sendBuffer[8] = (byte)'9';
                    sendBuffer[9] = (byte)'9';
                    sendBuffer[10] = (byte)'9';
                    sendBuffer[12] = 0xFF;
                    sendBuffer[13] = 0xFF;
                    sendBuffer[14] = (byte)SG_CMD_XX.SG_CMD_SET_MAC;
                    MyTool.getMacFromString(sendBuffer, 15, item.ToString().Substring(0, 17));

                    MyTool.getMacFromString(sendBuffer, 21, textBox_Mac.Text);

                    // In IEEE 802 addressing, a set low bit in the first octet marks a group
                    // (multicast) address, so only even first bytes are accepted: 0x80 passes,
                    // 0x81 is refused before anything is sent.
                    if((sendBuffer[21] &0x01) != 0)
                    {
                        MessageBox.Show("MAC地址第一字节必须为偶数", "ERROR");
                        return;
                    }
                    int i;
                    for (i = 0; i <= 3; i++)
                    {
                        sendCount = 27;
                        sendFlag = 1;

                        receiveCount = 0;
                        receiveFlag = 1;

                        UInt32 cnt = 0;
                        while (receiveCount < 7)
                        {
                            Thread.Sleep(1);
                            cnt++;

                            if (cnt >= 550)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        if (receiveCount == 7)
                        {
                            if ((receiveBuffer[1] == sendBuffer[15]) &&
                               (receiveBuffer[2] == sendBuffer[16]) &&
                               (receiveBuffer[3] == sendBuffer[17]) &&
                               (receiveBuffer[4] == sendBuffer[18]) &&
                               (receiveBuffer[5] == sendBuffer[19]) &&
                               (receiveBuffer[6] == sendBuffer[20])
                               )
                            {
                                break;
                            }
                        }
                    }

                    if (i > 3)
                    {
                        MessageBox.Show("设置MAC地址失败，可能当前固件不支持此功能", "ERROR");
                        return;
                    }

                    MessageBox.Show("设置MAC地址成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Sends a 22-byte debug request to the first selected device and prints the reply text.
        /// Byte 14 is the PN_ADIO3 code, byte 15 the sub-command (4 here; the three handlers below
        /// send 1, 2 and 3), and bytes 16-21 the target MAC. A reply of at least 8 bytes whose
        /// bytes 2-7 echo the MAC is accepted, and everything from byte 8 on is shown.
        /// </summary>
        private void Button_Get_PN_ADIO3_VerClick(object sender, EventArgs e)
        {
            foreach (var item in listBox_Dev.Items)
            {
                if (listBox_Dev.SelectedItems.Contains(item))
                {

                    sendBuffer[0] = (byte)'t';
                    sendBuffer[1] = (byte)'j';
                    sendBuffer[2] = (byte)'-';
                    sendBuffer[3] = (byte)'s';
                    sendBuffer[4] = (byte)'a';
                    sendBuffer[5] = (byte)'n';
                    sendBuffer[6] = (byte)'g';
                    sendBuffer[7] = (byte)'e';
                    sendBuffer[8] = (byte)'9';
                    sendBuffer[9] = (byte)'9';
                    sendBuffer[10] = (byte)'9';
                    sendBuffer[12] = 0xFF;
                    sendBuffer[13] = 0xFF;
                    sendBuffer[14] = (byte)SG_NET_DEV_CODE_XX.PN_ADIO3;
                    sendBuffer[15] = 4;
                    MyTool.getMacFromString(sendBuffer, 16, item.ToString().Substring(0, 17));

                    int i;
                    for (i = 0; i <= 3; i++)
                    {
                        sendCount = 22;
                        sendFlag = 1;

                        receiveCount = 0;
                        receiveFlag = 1;

                        UInt32 cnt = 0;
                        while (receiveCount < 8)
                        {
                            Thread.Sleep(1);
                            cnt++;

                            if (cnt >= 550)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        // At least rather than exactly 8, because the reply length depends on the
                        // text the device returns.
                        if (receiveCount >= 8)
                        {
                            if ((receiveBuffer[2] == sendBuffer[16]) &&
                               (receiveBuffer[3] == sendBuffer[17]) &&
                               (receiveBuffer[4] == sendBuffer[18]) &&
                               (receiveBuffer[5] == sendBuffer[19]) &&
                               (receiveBuffer[6] == sendBuffer[20]) &&
                               (receiveBuffer[7] == sendBuffer[21])
                               )
                            {
                                // The payload is copied into a zero-filled 1472-byte buffer and
                                // the whole buffer is decoded as ASCII, so the text is followed by
                                // NUL characters up to that size.
                                byte[] buffer = new byte[1472];
                                for (int ii = 0; ii < (receiveCount - 8); ii++)
                                {
                                    buffer[ii] = receiveBuffer[8 + ii];
                                }

                                textBox_ADIO3_Mess.Text = Encoding.ASCII.GetString(buffer);
                                break;
                            }
                        }
                    }

                    if (i > 3)
                    {
                        MessageBox.Show("读取失败", "ERROR");
                        return;
                    }

                    MessageBox.Show("读取成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Same exchange as Button_Get_PN_ADIO3_VerClick with sub-command 1 at byte 15; the reply
        /// text replaces the contents of textBox_ADIO3_Mess.
        /// </summary>
        private void Button_Get_PN_ADIO3_CycleClick(object sender, EventArgs e)
        {
            foreach (var item in listBox_Dev.Items)
            {
                if (listBox_Dev.SelectedItems.Contains(item))
                {
                    sendBuffer[0] = (byte)'t';
                    sendBuffer[1] = (byte)'j';
                    sendBuffer[2] = (byte)'-';
                    sendBuffer[3] = (byte)'s';
                    sendBuffer[4] = (byte)'a';
                    sendBuffer[5] = (byte)'n';
                    sendBuffer[6] = (byte)'g';
                    sendBuffer[7] = (byte)'e';
                    sendBuffer[8] = (byte)'9';
                    sendBuffer[9] = (byte)'9';
                    sendBuffer[10] = (byte)'9';
                    sendBuffer[12] = 0xFF;
                    sendBuffer[13] = 0xFF;
                    sendBuffer[14] = (byte)SG_NET_DEV_CODE_XX.PN_ADIO3;
                    sendBuffer[15] = 1;
                    MyTool.getMacFromString(sendBuffer, 16, item.ToString().Substring(0, 17));

                    int i;
                    for (i = 0; i <= 3; i++)
                    {
                        sendCount = 22;
                        sendFlag = 1;

                        receiveCount = 0;
                        receiveFlag = 1;

                        UInt32 cnt = 0;
                        while (receiveCount < 8)
                        {
                            Thread.Sleep(1);
                            cnt++;

                            if (cnt >= 550)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        if (receiveCount >= 8)
                        {
                            if ((receiveBuffer[2] == sendBuffer[16]) &&
                               (receiveBuffer[3] == sendBuffer[17]) &&
                               (receiveBuffer[4] == sendBuffer[18]) &&
                               (receiveBuffer[5] == sendBuffer[19]) &&
                               (receiveBuffer[6] == sendBuffer[20]) &&
                               (receiveBuffer[7] == sendBuffer[21])
                               )
                            {
                                byte[] buffer = new byte[1472];
                                for (int ii = 0; ii < (receiveCount - 8); ii++)
                                {
                                    buffer[ii] = receiveBuffer[8 + ii];
                                }

                                textBox_ADIO3_Mess.Text = Encoding.ASCII.GetString(buffer);
                                break;
                            }
                        }
                    }

                    if (i > 3)
                    {
                        MessageBox.Show("读取失败", "ERROR");
                        return;
                    }

                    MessageBox.Show("读取成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Same exchange as Button_Get_PN_ADIO3_VerClick with sub-command 2 at byte 15; the reply
        /// text replaces the contents of textBox_ADIO3_Mess.
        /// </summary>
        private void Button_Get_PN_ADIO3_IoListClick(object sender, EventArgs e)
        {
            foreach (var item in listBox_Dev.Items)
            {
                if (listBox_Dev.SelectedItems.Contains(item))
                {

                    sendBuffer[0] = (byte)'t';
                    sendBuffer[1] = (byte)'j';
                    sendBuffer[2] = (byte)'-';
                    sendBuffer[3] = (byte)'s';
                    sendBuffer[4] = (byte)'a';
                    sendBuffer[5] = (byte)'n';
                    sendBuffer[6] = (byte)'g';
                    sendBuffer[7] = (byte)'e';
                    sendBuffer[8] = (byte)'9';
                    sendBuffer[9] = (byte)'9';
                    sendBuffer[10] = (byte)'9';
                    sendBuffer[12] = 0xFF;
                    sendBuffer[13] = 0xFF;
                    sendBuffer[14] = (byte)SG_NET_DEV_CODE_XX.PN_ADIO3;
                    sendBuffer[15] = 2;
                    MyTool.getMacFromString(sendBuffer, 16, item.ToString().Substring(0, 17));

                    int i;
                    for (i = 0; i <= 3; i++)
                    {
                        sendCount = 22;
                        sendFlag = 1;

                        receiveCount = 0;
                        receiveFlag = 1;

                        UInt32 cnt = 0;
                        while (receiveCount < 8)
                        {
                            Thread.Sleep(1);
                            cnt++;

                            if (cnt >= 550)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        if (receiveCount >= 8)
                        {
                            if ((receiveBuffer[2] == sendBuffer[16]) &&
                               (receiveBuffer[3] == sendBuffer[17]) &&
                               (receiveBuffer[4] == sendBuffer[18]) &&
                               (receiveBuffer[5] == sendBuffer[19]) &&
                               (receiveBuffer[6] == sendBuffer[20]) &&
                               (receiveBuffer[7] == sendBuffer[21])
                               )
                            {
                                byte[] buffer = new byte[1472];
                                for (int ii = 0; ii < (receiveCount - 8); ii++)
                                {
                                    buffer[ii] = receiveBuffer[8 + ii];
                                }

                                textBox_ADIO3_Mess.Text = Encoding.ASCII.GetString(buffer);
                                break;
                            }
                        }
                    }

                    if (i > 3)
                    {
                        MessageBox.Show("读取失败", "ERROR");
                        return;
                    }

                    MessageBox.Show("读取成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Same exchange as Button_Get_PN_ADIO3_VerClick with sub-command 3 at byte 15; the reply
        /// text replaces the contents of textBox_ADIO3_Mess.
        /// </summary>
        private void Button_Get_PN_ADIO3_ModbusClick(object sender, EventArgs e)
        {
            foreach (var item in listBox_Dev.Items)
            {
                if (listBox_Dev.SelectedItems.Contains(item))
                {

                    sendBuffer[0] = (byte)'t';
                    sendBuffer[1] = (byte)'j';
                    sendBuffer[2] = (byte)'-';
                    sendBuffer[3] = (byte)'s';
                    sendBuffer[4] = (byte)'a';
                    sendBuffer[5] = (byte)'n';
                    sendBuffer[6] = (byte)'g';
                    sendBuffer[7] = (byte)'e';
                    sendBuffer[8] = (byte)'9';
                    sendBuffer[9] = (byte)'9';
                    sendBuffer[10] = (byte)'9';
                    sendBuffer[12] = 0xFF;
                    sendBuffer[13] = 0xFF;
                    sendBuffer[14] = (byte)SG_NET_DEV_CODE_XX.PN_ADIO3;
                    sendBuffer[15] = 3;
                    MyTool.getMacFromString(sendBuffer, 16, item.ToString().Substring(0, 17));

                    int i;
                    for (i = 0; i <= 3; i++)
                    {
                        sendCount = 22;
                        sendFlag = 1;

                        receiveCount = 0;
                        receiveFlag = 1;

                        UInt32 cnt = 0;
                        while (receiveCount < 8)
                        {
                            Thread.Sleep(1);
                            cnt++;

                            if (cnt >= 550)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        if (receiveCount >= 8)
                        {
                            if ((receiveBuffer[2] == sendBuffer[16]) &&
                               (receiveBuffer[3] == sendBuffer[17]) &&
                               (receiveBuffer[4] == sendBuffer[18]) &&
                               (receiveBuffer[5] == sendBuffer[19]) &&
                               (receiveBuffer[6] == sendBuffer[20]) &&
                               (receiveBuffer[7] == sendBuffer[21])
                               )
                            {
                                byte[] buffer = new byte[1472];
                                for (int ii = 0; ii < (receiveCount - 8); ii++)
                                {
                                    buffer[ii] = receiveBuffer[8 + ii];
                                }

                                textBox_ADIO3_Mess.Text = Encoding.ASCII.GetString(buffer);
                                break;
                            }
                        }
                    }

                    if (i > 3)
                    {
                        MessageBox.Show("读取失败", "ERROR");
                        return;
                    }

                    MessageBox.Show("读取成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Disposes the components container, which owns serialPort_Cfg, and then the form. The UDP
        /// socket and threads are not in the container and are stopped in PN_H750FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires its events. Other code depends on several
        /// settings here. comboBox_NetCard starts with one prompt item, so adapters go in from
        /// index 1. comboBox_Dev's item texts are the case labels of
        /// ComboBox_DevSelectedIndexChanged. serialPort_Cfg gets 512-byte buffers and its
        /// DataReceived handler. The PN-ADIO3 buttons and text box sit on the form outside the
        /// tabs, so they stay visible for every product.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label7 = new System.Windows.Forms.Label();
            this.button_ReadHwFwVer_Net = new System.Windows.Forms.Button();
            this.textBox_HwFwVer = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_SlvID_Com = new System.Windows.Forms.TextBox();
            this.button_Update_Com = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.button_OpenCom = new System.Windows.Forms.Button();
            this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
            this.button_RefreshCom = new System.Windows.Forms.Button();
            this.progressBar_Update = new System.Windows.Forms.ProgressBar();
            this.button_Search_Net = new System.Windows.Forms.Button();
            this.button_Update_Net = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_NetCard = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.listBox_Dev = new System.Windows.Forms.ListBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.openFileDialog_NewBin = new System.Windows.Forms.OpenFileDialog();
            this.comboBox_Dev = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.serialPort_Cfg = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Net = new System.Windows.Forms.TabPage();
            this.label_Mac = new System.Windows.Forms.Label();
            this.button_GetMac = new System.Windows.Forms.Button();
            this.button_SetMac = new System.Windows.Forms.Button();
            this.textBox_Mac = new System.Windows.Forms.TextBox();
            this.tabPage_Com = new System.Windows.Forms.TabPage();
            this.button_Get_PN_ADIO3_Cycle = new System.Windows.Forms.Button();
            this.button_Get_PN_ADIO3_Modbus = new System.Windows.Forms.Button();
            this.button_Get_PN_ADIO3_IoList = new System.Windows.Forms.Button();
            this.textBox_ADIO3_Mess = new System.Windows.Forms.TextBox();
            this.button_Get_PN_ADIO3_Ver = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage_Net.SuspendLayout();
            this.tabPage_Com.SuspendLayout();
            this.SuspendLayout();

            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(152, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(241, 23);
            this.label7.TabIndex = 73;
            this.label7.Text = "部分设备需要正确填写从站ID";

            this.button_ReadHwFwVer_Net.AutoSize = true;
            this.button_ReadHwFwVer_Net.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ReadHwFwVer_Net.Location = new System.Drawing.Point(6, 196);
            this.button_ReadHwFwVer_Net.Name = "button_ReadHwFwVer_Net";
            this.button_ReadHwFwVer_Net.Size = new System.Drawing.Size(234, 35);
            this.button_ReadHwFwVer_Net.TabIndex = 76;
            this.button_ReadHwFwVer_Net.Text = "读取硬件/固件版本";
            this.button_ReadHwFwVer_Net.UseVisualStyleBackColor = true;
            this.button_ReadHwFwVer_Net.Click += new System.EventHandler(this.Button_ReadHwFwVer_NetClick);

            this.textBox_HwFwVer.Enabled = false;
            this.textBox_HwFwVer.Location = new System.Drawing.Point(6, 237);
            this.textBox_HwFwVer.MaxLength = 128;
            this.textBox_HwFwVer.Name = "textBox_HwFwVer";
            this.textBox_HwFwVer.ReadOnly = true;
            this.textBox_HwFwVer.Size = new System.Drawing.Size(667, 26);
            this.textBox_HwFwVer.TabIndex = 75;

            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 73;
            this.label6.Text = "从 站 ID";

            this.textBox_SlvID_Com.Location = new System.Drawing.Point(84, 123);
            this.textBox_SlvID_Com.MaxLength = 3;
            this.textBox_SlvID_Com.Name = "textBox_SlvID_Com";
            this.textBox_SlvID_Com.Size = new System.Drawing.Size(62, 26);
            this.textBox_SlvID_Com.TabIndex = 74;
            this.textBox_SlvID_Com.Text = "1";

            this.button_Update_Com.AutoSize = true;
            this.button_Update_Com.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Update_Com.Location = new System.Drawing.Point(6, 155);
            this.button_Update_Com.Name = "button_Update_Com";
            this.button_Update_Com.Size = new System.Drawing.Size(234, 35);
            this.button_Update_Com.TabIndex = 72;
            this.button_Update_Com.Text = "固件升级";
            this.button_Update_Com.UseVisualStyleBackColor = true;
            this.button_Update_Com.Click += new System.EventHandler(this.Button_Update_ComClick);

            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 16);
            this.label12.TabIndex = 68;
            this.label12.Text = "配置串口";

            this.button_OpenCom.AutoSize = true;
            this.button_OpenCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_OpenCom.Location = new System.Drawing.Point(126, 59);
            this.button_OpenCom.Name = "button_OpenCom";
            this.button_OpenCom.Size = new System.Drawing.Size(114, 35);
            this.button_OpenCom.TabIndex = 70;
            this.button_OpenCom.Text = "打开串口";
            this.button_OpenCom.UseVisualStyleBackColor = true;
            this.button_OpenCom.Click += new System.EventHandler(this.Button_OpenComClick);

            this.comboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ComPort.FormattingEnabled = true;
            this.comboBox_ComPort.Location = new System.Drawing.Point(6, 29);
            this.comboBox_ComPort.Name = "comboBox_ComPort";
            this.comboBox_ComPort.Size = new System.Drawing.Size(178, 24);
            this.comboBox_ComPort.TabIndex = 69;

            this.button_RefreshCom.AutoSize = true;
            this.button_RefreshCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_RefreshCom.Location = new System.Drawing.Point(6, 59);
            this.button_RefreshCom.Name = "button_RefreshCom";
            this.button_RefreshCom.Size = new System.Drawing.Size(114, 35);
            this.button_RefreshCom.TabIndex = 71;
            this.button_RefreshCom.Text = "刷新串口";
            this.button_RefreshCom.UseVisualStyleBackColor = true;
            this.button_RefreshCom.Click += new System.EventHandler(this.Button_RefreshComClick);

            this.progressBar_Update.Location = new System.Drawing.Point(16, 498);
            this.progressBar_Update.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar_Update.Name = "progressBar_Update";
            this.progressBar_Update.Size = new System.Drawing.Size(683, 31);
            this.progressBar_Update.TabIndex = 18;

            this.button_Search_Net.AutoSize = true;
            this.button_Search_Net.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Search_Net.Location = new System.Drawing.Point(558, 219);
            this.button_Search_Net.Margin = new System.Windows.Forms.Padding(4);
            this.button_Search_Net.Name = "button_Search_Net";
            this.button_Search_Net.Size = new System.Drawing.Size(109, 35);
            this.button_Search_Net.TabIndex = 13;
            this.button_Search_Net.Text = "搜索设备";
            this.button_Search_Net.UseVisualStyleBackColor = true;
            this.button_Search_Net.Click += new System.EventHandler(this.Button_SearchClick);

            this.button_Update_Net.AutoSize = true;
            this.button_Update_Net.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Update_Net.Location = new System.Drawing.Point(558, 262);
            this.button_Update_Net.Margin = new System.Windows.Forms.Padding(4);
            this.button_Update_Net.Name = "button_Update_Net";
            this.button_Update_Net.Size = new System.Drawing.Size(109, 35);
            this.button_Update_Net.TabIndex = 15;
            this.button_Update_Net.Text = "固件升级";
            this.button_Update_Net.UseVisualStyleBackColor = true;
            this.button_Update_Net.Click += new System.EventHandler(this.Button_UpdateClick);

            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(491, 7);
            this.label60.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(72, 16);
            this.label60.TabIndex = 12;
            this.label60.Text = "固件版本";

            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new System.Drawing.Point(379, 7);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(72, 16);
            this.label56.TabIndex = 10;
            this.label56.Text = "设备系列";

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 271);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 16);
            this.label1.TabIndex = 62;
            this.label1.Text = "选择电脑和网关通讯的网卡";

            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(6, 330);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(536, 23);
            this.label2.TabIndex = 18;
            this.label2.Text = "1、PN_H750系列和电脑网口直连，不要再接其它设备！！！其它系列无所谓";

            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(6, 376);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(536, 23);
            this.label3.TabIndex = 19;
            this.label3.Text = "3、等弹出固件升级成功等3-10s左右SYS灯亮起再重上电就行了";

            this.comboBox_NetCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NetCard.FormattingEnabled = true;
            this.comboBox_NetCard.Items.AddRange(new object[] {
            "选择电脑和网关通讯的网卡"});
            this.comboBox_NetCard.Location = new System.Drawing.Point(6, 297);
            this.comboBox_NetCard.Name = "comboBox_NetCard";
            this.comboBox_NetCard.Size = new System.Drawing.Size(293, 24);
            this.comboBox_NetCard.TabIndex = 63;
            this.comboBox_NetCard.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);

            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(6, 353);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(536, 23);
            this.label4.TabIndex = 20;
            this.label4.Text = "2、打开软件，搜索设备，选中设备，点击固件升级，选择固件\n";

            this.listBox_Dev.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox_Dev.FormattingEnabled = true;
            this.listBox_Dev.ItemHeight = 16;
            this.listBox_Dev.Location = new System.Drawing.Point(4, 31);
            this.listBox_Dev.Margin = new System.Windows.Forms.Padding(4);
            this.listBox_Dev.Name = "listBox_Dev";
            this.listBox_Dev.ScrollAlwaysVisible = true;
            this.listBox_Dev.Size = new System.Drawing.Size(663, 180);
            this.listBox_Dev.TabIndex = 9;

            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label57.Location = new System.Drawing.Point(567, 7);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(72, 16);
            this.label57.TabIndex = 8;
            this.label57.Text = "设备型号";

            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label58.Location = new System.Drawing.Point(247, 7);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(56, 16);
            this.label58.TabIndex = 7;
            this.label58.Text = "IP地址";

            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(71, 7);
            this.label59.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(64, 16);
            this.label59.TabIndex = 6;
            this.label59.Text = "MAC地址";

            this.openFileDialog_NewBin.FileName = "openFileDialog_NewBin";

            this.comboBox_Dev.AutoCompleteCustomSource.AddRange(new string[] {
            "TCP232-110",
            "CANET-210",
            "ADIO-I_TCP",
            "CAN(FD)NET-210",
            "PN_H750",
            "ADIO-I_EIP",
            "ETH-WIFI"});
            this.comboBox_Dev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dev.FormattingEnabled = true;
            this.comboBox_Dev.Items.AddRange(new object[] {
            "选择产品系列",
            "ADIO-I_TCP",
            "PN_H750",
            "EtherNet/IP",
            "ECAT_M",
            "TCP_CANOEPN",
            "CC_LINK_IE_FIELD",
            "TCP_DP_M",
            "8通道采集卡",
            "X-TCP",
            "NAT-GATEWAY",
            "4通道采集卡",
            "12通道采集卡(N)",
            "CANET-410(980)",
            "PN-IOLINK_M_8",
            "ADIO-I_485",
            "CAN_Bridge",
            "CAN Circle",
            "CAN(FD) Circle",
            "CAN(FD) Hub",
            "ECAT_Slave",
            "CAN-WIFI",
            "LORA 2024",
            "IEC103-TCP",
            "三菱FX转网口",
            "西门子串口转网口",
            "HF_READER"});
            this.comboBox_Dev.Location = new System.Drawing.Point(16, 32);
            this.comboBox_Dev.Name = "comboBox_Dev";
            this.comboBox_Dev.Size = new System.Drawing.Size(293, 24);
            this.comboBox_Dev.TabIndex = 65;
            this.comboBox_Dev.SelectedIndexChanged += new System.EventHandler(this.ComboBox_DevSelectedIndexChanged);

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 64;
            this.label5.Text = "选择产品系列";

            this.serialPort_Cfg.ReadBufferSize = 512;
            this.serialPort_Cfg.WriteBufferSize = 512;
            this.serialPort_Cfg.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CfgDataReceived);

            this.tabControl1.Controls.Add(this.tabPage_Net);
            this.tabControl1.Controls.Add(this.tabPage_Com);
            this.tabControl1.Location = new System.Drawing.Point(16, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(683, 429);
            this.tabControl1.TabIndex = 66;

            this.tabPage_Net.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Net.Controls.Add(this.label_Mac);
            this.tabPage_Net.Controls.Add(this.button_GetMac);
            this.tabPage_Net.Controls.Add(this.button_SetMac);
            this.tabPage_Net.Controls.Add(this.textBox_Mac);
            this.tabPage_Net.Controls.Add(this.button_Search_Net);
            this.tabPage_Net.Controls.Add(this.listBox_Dev);
            this.tabPage_Net.Controls.Add(this.button_Update_Net);
            this.tabPage_Net.Controls.Add(this.label59);
            this.tabPage_Net.Controls.Add(this.label60);
            this.tabPage_Net.Controls.Add(this.label58);
            this.tabPage_Net.Controls.Add(this.label56);
            this.tabPage_Net.Controls.Add(this.label57);
            this.tabPage_Net.Controls.Add(this.label1);
            this.tabPage_Net.Controls.Add(this.label4);
            this.tabPage_Net.Controls.Add(this.label2);
            this.tabPage_Net.Controls.Add(this.comboBox_NetCard);
            this.tabPage_Net.Controls.Add(this.label3);
            this.tabPage_Net.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Net.Name = "tabPage_Net";
            this.tabPage_Net.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Net.Size = new System.Drawing.Size(675, 399);
            this.tabPage_Net.TabIndex = 0;

            this.label_Mac.AutoSize = true;
            this.label_Mac.ForeColor = System.Drawing.Color.Black;
            this.label_Mac.Location = new System.Drawing.Point(6, 228);
            this.label_Mac.Name = "label_Mac";
            this.label_Mac.Size = new System.Drawing.Size(64, 16);
            this.label_Mac.TabIndex = 68;
            this.label_Mac.Text = "MAC地址";
            this.label_Mac.Visible = false;

            this.button_GetMac.AutoSize = true;
            this.button_GetMac.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_GetMac.Location = new System.Drawing.Point(247, 219);
            this.button_GetMac.Margin = new System.Windows.Forms.Padding(4);
            this.button_GetMac.Name = "button_GetMac";
            this.button_GetMac.Size = new System.Drawing.Size(109, 35);
            this.button_GetMac.TabIndex = 67;
            this.button_GetMac.Text = "读取MAC";
            this.button_GetMac.UseVisualStyleBackColor = true;
            this.button_GetMac.Visible = false;
            this.button_GetMac.Click += new System.EventHandler(this.Button_GetMacClick);

            this.button_SetMac.AutoSize = true;
            this.button_SetMac.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SetMac.Location = new System.Drawing.Point(364, 219);
            this.button_SetMac.Margin = new System.Windows.Forms.Padding(4);
            this.button_SetMac.Name = "button_SetMac";
            this.button_SetMac.Size = new System.Drawing.Size(109, 35);
            this.button_SetMac.TabIndex = 66;
            this.button_SetMac.Text = "设置MAC";
            this.button_SetMac.UseVisualStyleBackColor = true;
            this.button_SetMac.Visible = false;
            this.button_SetMac.Click += new System.EventHandler(this.Button_SetMacClick);

            this.textBox_Mac.Location = new System.Drawing.Point(76, 225);
            this.textBox_Mac.MaxLength = 17;
            this.textBox_Mac.Name = "textBox_Mac";
            this.textBox_Mac.Size = new System.Drawing.Size(164, 26);
            this.textBox_Mac.TabIndex = 65;
            this.textBox_Mac.Text = "80:08:01:02:03:04";
            this.textBox_Mac.Visible = false;

            this.tabPage_Com.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Com.Controls.Add(this.label7);
            this.tabPage_Com.Controls.Add(this.label12);
            this.tabPage_Com.Controls.Add(this.button_ReadHwFwVer_Net);
            this.tabPage_Com.Controls.Add(this.button_RefreshCom);
            this.tabPage_Com.Controls.Add(this.textBox_HwFwVer);
            this.tabPage_Com.Controls.Add(this.comboBox_ComPort);
            this.tabPage_Com.Controls.Add(this.label6);
            this.tabPage_Com.Controls.Add(this.button_OpenCom);
            this.tabPage_Com.Controls.Add(this.textBox_SlvID_Com);
            this.tabPage_Com.Controls.Add(this.button_Update_Com);
            this.tabPage_Com.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Com.Name = "tabPage_Com";
            this.tabPage_Com.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Com.Size = new System.Drawing.Size(675, 399);
            this.tabPage_Com.TabIndex = 1;

            this.button_Get_PN_ADIO3_Cycle.AutoSize = true;
            this.button_Get_PN_ADIO3_Cycle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Get_PN_ADIO3_Cycle.Location = new System.Drawing.Point(812, 498);
            this.button_Get_PN_ADIO3_Cycle.Margin = new System.Windows.Forms.Padding(4);
            this.button_Get_PN_ADIO3_Cycle.Name = "button_Get_PN_ADIO3_Cycle";
            this.button_Get_PN_ADIO3_Cycle.Size = new System.Drawing.Size(146, 35);
            this.button_Get_PN_ADIO3_Cycle.TabIndex = 67;
            this.button_Get_PN_ADIO3_Cycle.Text = "读取PN-ADIO3周期";
            this.button_Get_PN_ADIO3_Cycle.UseVisualStyleBackColor = true;
            this.button_Get_PN_ADIO3_Cycle.Click += new System.EventHandler(this.Button_Get_PN_ADIO3_CycleClick);

            this.button_Get_PN_ADIO3_Modbus.AutoSize = true;
            this.button_Get_PN_ADIO3_Modbus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Get_PN_ADIO3_Modbus.Location = new System.Drawing.Point(1072, 497);
            this.button_Get_PN_ADIO3_Modbus.Margin = new System.Windows.Forms.Padding(4);
            this.button_Get_PN_ADIO3_Modbus.Name = "button_Get_PN_ADIO3_Modbus";
            this.button_Get_PN_ADIO3_Modbus.Size = new System.Drawing.Size(130, 35);
            this.button_Get_PN_ADIO3_Modbus.TabIndex = 69;
            this.button_Get_PN_ADIO3_Modbus.Text = "读取Modbus状态";
            this.button_Get_PN_ADIO3_Modbus.UseVisualStyleBackColor = true;
            this.button_Get_PN_ADIO3_Modbus.Click += new System.EventHandler(this.Button_Get_PN_ADIO3_ModbusClick);

            this.button_Get_PN_ADIO3_IoList.AutoSize = true;
            this.button_Get_PN_ADIO3_IoList.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Get_PN_ADIO3_IoList.Location = new System.Drawing.Point(966, 498);
            this.button_Get_PN_ADIO3_IoList.Margin = new System.Windows.Forms.Padding(4);
            this.button_Get_PN_ADIO3_IoList.Name = "button_Get_PN_ADIO3_IoList";
            this.button_Get_PN_ADIO3_IoList.Size = new System.Drawing.Size(98, 35);
            this.button_Get_PN_ADIO3_IoList.TabIndex = 70;
            this.button_Get_PN_ADIO3_IoList.Text = "读取IO列表";
            this.button_Get_PN_ADIO3_IoList.UseVisualStyleBackColor = true;
            this.button_Get_PN_ADIO3_IoList.Click += new System.EventHandler(this.Button_Get_PN_ADIO3_IoListClick);

            this.textBox_ADIO3_Mess.Location = new System.Drawing.Point(706, 35);
            this.textBox_ADIO3_Mess.Multiline = true;
            this.textBox_ADIO3_Mess.Name = "textBox_ADIO3_Mess";
            this.textBox_ADIO3_Mess.ReadOnly = true;
            this.textBox_ADIO3_Mess.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ADIO3_Mess.Size = new System.Drawing.Size(550, 452);
            this.textBox_ADIO3_Mess.TabIndex = 71;

            this.button_Get_PN_ADIO3_Ver.AutoSize = true;
            this.button_Get_PN_ADIO3_Ver.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Get_PN_ADIO3_Ver.Location = new System.Drawing.Point(706, 498);
            this.button_Get_PN_ADIO3_Ver.Margin = new System.Windows.Forms.Padding(4);
            this.button_Get_PN_ADIO3_Ver.Name = "button_Get_PN_ADIO3_Ver";
            this.button_Get_PN_ADIO3_Ver.Size = new System.Drawing.Size(98, 35);
            this.button_Get_PN_ADIO3_Ver.TabIndex = 72;
            this.button_Get_PN_ADIO3_Ver.Text = "读取版本号";
            this.button_Get_PN_ADIO3_Ver.UseVisualStyleBackColor = true;
            this.button_Get_PN_ADIO3_Ver.Click += new System.EventHandler(this.Button_Get_PN_ADIO3_VerClick);

            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(706, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(536, 23);
            this.label8.TabIndex = 69;
            this.label8.Text = "Profinet刀片IO调试信息";

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1269, 545);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button_Get_PN_ADIO3_Ver);
            this.Controls.Add(this.textBox_ADIO3_Mess);
            this.Controls.Add(this.button_Get_PN_ADIO3_IoList);
            this.Controls.Add(this.button_Get_PN_ADIO3_Modbus);
            this.Controls.Add(this.button_Get_PN_ADIO3_Cycle);
            this.Controls.Add(this.progressBar_Update);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.comboBox_Dev);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FwUpdateTool";
            this.Text = "FwUpdate Tool v4.1 20241212";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PN_H750FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PN_H750FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Net.ResumeLayout(false);
            this.tabPage_Net.PerformLayout();
            this.tabPage_Com.ResumeLayout(false);
            this.tabPage_Com.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
