/*
 * Edits, stores and transfers the settings of four serial channels, each either polling a list of
 * up to 64 Modbus commands as master or answering as a slave with one ID. Values flow from the
 * form controls through saveWinToCfgParm, which first runs calcuteDataMapAddr to assign data
 * offsets, into cfgParm; MyTool then turns cfgParm into bytes for a CRC-framed serial request, a
 * UDP broadcast or a .cfg file, and loadCfgParmToWin does the reverse. sendBuffer, receiveBuffer,
 * receiveCount and the two flags are shared by the UI thread, the serial DataReceived handler and
 * two UDP worker threads, and the UI handlers poll receiveCount with 1 ms sleeps. The serial port
 * must be opened, and a network card chosen so the socket and threads exist, before the matching
 * buttons can reach a device.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Timers;
using System.Text;
using System.Runtime.InteropServices;

namespace IxsaNor
{
	public partial class PN_ECAT_MODBUS_4 : Form
	{
		/// <summary>
		/// UDP destination port of every broadcast that sendMsg sends.
		/// </summary>
		private const ushort SEND_PORT = 10006;
		/// <summary>
		/// Local port the socket is bound to on the chosen card's address; device replies are read
		/// from here.
		/// </summary>
		private const ushort RECEIVE_PORT = 10007;

		/// <summary>
		/// Worker threads started by createSendReceiveThread: t1 runs sendMsg and t2 runs
		/// receiveMsg. Both loop forever, so they are aborted before a new socket is made and when
		/// the form closes; both stay null until a network card is chosen.
		/// </summary>
		private Thread t1;
		private Thread t2;
		/// <summary>
		/// Broadcast-enabled UDP socket, null until a network card entry with a parsable IPv4
		/// address is chosen.
		/// </summary>
		private Socket udpSocket;

		/// <summary>
		/// Handshake with sendMsg: a handler fills sendBuffer, sets sendCount, then sets sendFlag
		/// to 1; sendMsg puts it back to 0 when it sends, so every retry has to set it again.
		/// </summary>
		public int sendFlag;
		public int sendCount;
		/// <summary>
		/// Tells receiveMsg what to do with each datagram: 0 drops it, 1 overwrites receiveBuffer
		/// from index 0 so only the latest datagram is kept, 2 appends it after the bytes already
		/// held.
		/// </summary>
		public int receiveFlag;
		/// <summary>
		/// Number of valid bytes in receiveBuffer, advanced by the serial handler or by receiveMsg.
		/// Each request sets it to 0 before sending, and the waiting loops watch it to see when a
		/// reply has arrived.
		/// </summary>
		public int receiveCount;

		/// <summary>
		/// Scratch buffers shared by the serial and UDP paths: every handler writes its frame into
		/// the same sendBuffer and reads replies from the same receiveBuffer, so requests run one
		/// after another on the UI thread.
		/// </summary>
		public byte[] sendBuffer = new byte[65536];
		public byte[] receiveBuffer = new byte[65536];

		/// <summary>
		/// Settings of all four channels. Filled from the form by saveWinToCfgParm, from a device
		/// by the Get handlers or from a file by Button_ReadCfgClick, and shown again by
		/// loadCfgParmToWin.
		/// </summary>
		private ConfigParm cfgParm = default(ConfigParm);
		/// <summary>
		/// Lets ComboBox_NetCardSelectedIndexChanged ignore the single event raised when the
		/// constructor selects the placeholder entry, so no socket is opened at start-up.
		/// </summary>
		private bool netCardSelectFirst = true;

		/// <summary>
		/// Builds the configuration arrays before the controls exist, then sets default selections
		/// and fills the serial port and network card lists; the defaults must come after
		/// InitializeComponent, which creates the controls.
		/// </summary>
		public PN_ECAT_MODBUS_4()
		{
			// Array sizes match the SizeConst values declared on ConfigParm (4 channels) and
			// ConfigParm_One.cmdList (64 commands).
			cfgParm.list = new ConfigParm_One[4];
			ConfigParm_ModCmd tmpModCmd;

			// All-zero command: slave 0, code 0 (shown as None), register 0, length 0, offset 0.
			// It is copied into all 256 slots, each assignment copying the struct by value.
			tmpModCmd.sId = 0;
			tmpModCmd.cmd = 0;
			tmpModCmd.regAdd = 0;
			tmpModCmd.regLen = 0;
			tmpModCmd.datOffset = 0;
            for (int i = 0; i < 4; i++)
            {
				cfgParm.list[i].cmdList = new ConfigParm_ModCmd[64];
				for (int j = 0; j < 64; j++)
				{
					cfgParm.list[i].cmdList[j] = tmpModCmd;
				}
            }
		    
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Index 2 is 9600 baud; the other defaults are 8 data bits, no parity and 1 stop bit.
			// Moving the mode combo from -1 to 0 raises its SelectedIndexChanged handler, which
			// enables the master-mode fields.
			comboBox_Baud_1.SelectedIndex=2;            //波特率选择
			comboBox_DataBit_1.SelectedIndex=0;         //数据位
			comboBox_ParityBit_1.SelectedIndex=0;       //校验位
			comboBox_StopBit_1.SelectedIndex=0;         //停止位
            comboBox_Mode_1.SelectedIndex = 0;       //主从模式

			comboBox_Baud_2.SelectedIndex=2;            //波特率选择
			comboBox_DataBit_2.SelectedIndex=0;         //数据位
			comboBox_ParityBit_2.SelectedIndex=0;       //校验位
			comboBox_StopBit_2.SelectedIndex=0;         //停止位
            comboBox_Mode_2.SelectedIndex = 0;       //主从模式

			comboBox_Baud_3.SelectedIndex=2;            //波特率选择
			comboBox_DataBit_3.SelectedIndex=0;         //数据位
			comboBox_ParityBit_3.SelectedIndex=0;       //校验位
			comboBox_StopBit_3.SelectedIndex=0;         //停止位
            comboBox_Mode_3.SelectedIndex = 0;       //主从模式

			comboBox_Baud_4.SelectedIndex=2;            //波特率选择
			comboBox_DataBit_4.SelectedIndex=0;         //数据位
			comboBox_ParityBit_4.SelectedIndex=0;       //校验位
			comboBox_StopBit_4.SelectedIndex=0;         //停止位
            comboBox_Mode_4.SelectedIndex = 0;       //主从模式

            // saveWinToCfgParm stores this index as disCmdMonitor, so index 0 is stored as 0 and
            // means status monitoring is on.
            comboBox_CmdMonitor.SelectedIndex = 0;      // 指令监控使能

            // 配置串口列表
            comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
			// The first port is selected only when one exists, because SelectedIndex 0 on an empty
			// list would throw.
			if(comboBox_ComPort.Items.Count>0 )
                comboBox_ComPort.SelectedIndex=0;


            int itemIndex = 1;
			NetworkInterface[] nt = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in nt)
            {
                IPInterfaceProperties ip = ni.GetIPProperties();
                foreach (UnicastIPAddressInformation n in ip.UnicastAddresses)
                {
                    if (n.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        string nStr = n.Address.ToString();
                        if (nStr != "127.0.0.1")
                        {
                            comboBox_NetCard.Items.Insert(itemIndex++, nStr + "(" + ni.Name + ")");
                        }
                    }
                }
                // Setting index 0 again on later passes raises no event; only the first move from
                // -1 to 0 does, and netCardSelectFirst swallows that one.
                comboBox_NetCard.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 串口接收事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void SerialPort_CfgDataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Runs on the serial port's event thread, not the UI thread. It drains every available
			// byte into receiveBuffer at position receiveCount and loops while more bytes are
			// waiting, so a reply split over several events is joined up for the polling loops in
			// the request handlers.
			do
			{
				int bytesToRead = serialPort_Cfg.BytesToRead;
				serialPort_Cfg.Read(receiveBuffer, receiveCount, bytesToRead);
				receiveCount += (int)bytesToRead;
			
        	} while (serialPort_Cfg.BytesToRead>0);
		}

        /// <summary>
        /// Starts one thread for sendMsg and one for receiveMsg. Its only caller runs it after
        /// udpSocket has been bound with broadcast enabled, since both threads use the socket
        /// straight away.
        /// </summary>
        private void createSendReceiveThread()
        {
			
		    t1 = new Thread(new ThreadStart(sendMsg));
			t1.Start();

			t2 = new Thread(new ThreadStart(receiveMsg));
			t2.Start();
		}

		/// <summary>
		/// 发送网络数据线程
		/// </summary>
		private void sendMsg()
		{
			IPEndPoint ipe;
			while (true)
			{
				if (sendFlag==1)
				{
					sendFlag = 0;
					ipe = new IPEndPoint(IPAddress.Broadcast, SEND_PORT);
					udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, ipe);
                }
				Thread.Sleep(1);
			}
		}


		/// <summary>
		/// 接收网络数据线程
		/// </summary>
		private void receiveMsg()
		{
			// Blocks in ReceiveFrom on the bound socket and copies each datagram into
			// receiveBuffer according to receiveFlag. The copy stops at the end of receiveBuffer,
			// so receiveCount never goes past 65536.
			IPEndPoint localipep ;
			EndPoint ep; 
			while (true)
			{
				localipep = new IPEndPoint(IPAddress.Any, 0);
				ep = localipep;	
                byte[] recBuf = new byte[65536];
				int ret = udpSocket.ReceiveFrom(recBuf, ref ep);
				// Mode 1 restarts at 0, so when several datagrams arrive only the last one
				// remains. The per-device Get and Cfg handlers use this mode.
				if (receiveFlag == 1)
				{
					receiveCount = 0;
					for (int i = 0; i < ret && receiveCount < receiveBuffer.Length; i++)
					{
						receiveBuffer[receiveCount++] = recBuf[i];
					}
				}
				else if ( receiveFlag == 2)
				{
					// Mode 2 appends, so the search collects the replies of all gateways one after
					// another as back-to-back 34-byte records.
					for (int i = 0; i < ret && receiveCount < receiveBuffer.Length; i++)
					{
						receiveBuffer[receiveCount++] = recBuf[i];
					}

				}
               
            }
		}


		/// <summary>
		/// 关闭窗口事件处理
		/// </summary>
		void PN_ECAT_MODBUS_4FormClosing(object sender, FormClosingEventArgs e)
		{
            // t1, t2 and udpSocket are still null if no network card was ever chosen. That
            // exception, like any from Abort or Close, is swallowed, so closing always reaches
            // Environment.Exit, which ends the process along with any thread still looping.
            try
            {
                t1.Abort();
                t2.Abort();
                udpSocket.Close();
            }
            catch (Exception)
            {
            }
            Environment.Exit(0);
        }
		void PN_ECAT_MODBUS_4FormClosed(object sender, FormClosedEventArgs e)
		{

        }

        /// <summary>
        /// 刷新串口列表
        /// </summary>
        private void Button_RefreshComClick(object sender, EventArgs e)
		{
			// Rebuilds the list from the ports present now. Clearing Text first drops a stale
			// name; a port that is already open is not closed here.
			comboBox_ComPort.Text="";
			comboBox_ComPort.Items.Clear();
			comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
		
			if(comboBox_ComPort.Items.Count>0 )
                comboBox_ComPort.SelectedIndex=0;
		}

        /// <summary>
        /// 打开关闭串口
        /// </summary>
        private void Button_OpenComClick(object sender, EventArgs e)
		{
			// The button text doubles as the port state: "打开串口" means closed and this click opens
			// it, "关闭串口" means open and this click closes it.
			if (button_OpenCom.Text.Trim() == "打开串口")
			{
				// An empty selection or the literal name COMO is rejected before the port is
				// touched.
				if ((comboBox_ComPort.Text == "COMO")|(comboBox_ComPort.Text == ""))
				{
					MessageBox.Show ( "串口不存在，请选择正确串口！","Error" );
					return;
				}
			
				// The configuration link always runs at 9600 baud, 8 data bits, one stop bit and
				// no parity, whatever the channel settings on the tabs are.
				serialPort_Cfg.PortName = comboBox_ComPort.Text ;
				serialPort_Cfg.BaudRate = 9600 ;
				serialPort_Cfg.DataBits = 8 ;
				serialPort_Cfg.StopBits = System.IO.Ports.StopBits.One ;
				serialPort_Cfg.Parity = System.IO.Ports.Parity.None ;
				try
				{
					// Open throws when another program holds the port; the text then stays "打开串口",
					// so the label still matches the closed state.
					serialPort_Cfg.Open();
				}
				catch
				{
					MessageBox.Show ( "打开串口失败，请关闭其他占用此串口的程序！","Error" );
					return;
				}
		
				button_OpenCom.Text = "关闭串口";
			}
			else if ( button_OpenCom.Text == "关闭串口")
			{
                // Once closed, the IsOpen checks at the top of the serial request handlers refuse
                // further requests.
                serialPort_Cfg.Close();
				button_OpenCom.Text = "打开串口" ;
			}
		
		}


        /// <summary>
        /// 获取参数
        /// </summary>
        /// 
        private void Button_Get_ComClick(object sender, EventArgs e)
        {
            // Reads channels 0 to 3 with one request each and up to three tries per channel; all
            // four must succeed before the form is refreshed.
            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            // Request frame: byte 0 = 0x01, byte 1 = REQ_FLAG (0x42), byte 2 = 0x02 as the read
            // code, byte 3 = 0, bytes 4-5 = payload length little-endian (1), byte 6 = channel
            // index, then the CRC. For channel 2 that is 01 42 02 00 01 00 02 plus two CRC bytes,
            // 9 bytes in all.
            ushort length = 0;
            sendBuffer[length++] = 0x01;
            sendBuffer[length++] = (byte)SG_CMD_XX.REQ_FLAG;
            sendBuffer[length++] = 0x02;
            sendBuffer[length++] = 0;
            sendBuffer[length++] = 1;
            sendBuffer[length++] = 0;
            for (int i = 0; i < 4; i++)
            {
                // length is reset to 6 on each pass, so only the channel byte and the CRC are
                // rewritten; the first six bytes are shared by all four requests.
                length = 6;
                sendBuffer[length++] = (byte)i;
                // The value MyTool.modbusCrc returns for the 7 bytes so far is appended low byte
                // first, the same order the reply check below reads back.
                UInt16 crc = MyTool.modbusCrc(length, sendBuffer);
                sendBuffer[length++] = (byte)(crc & 0xFF);
                sendBuffer[length++] = (byte)((crc >> 8) & 0xFF);

                for (int n = 0; n < 3; n++)
                {
                    // receiveCount is cleared before writing, so bytes left from an earlier reply
                    // cannot satisfy the wait.
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, length);
                    int timeOut = 0;
                    bool timedOut = false;
                    // First wait for the 6-byte header, up to 600 polls of at least 1 ms each; the
                    // UI thread is blocked meanwhile.
                    while (((receiveCount < 6)))
                    {
                        Thread.Sleep((int)1);
                        timeOut++;
                        if (timeOut >= 600) { timedOut = true; break; }
                    }

                    timeOut = 0;
                    // Header bytes 4-5 give the reply's payload length, so a full reply is 6 +
                    // length + 2 CRC bytes; header bytes 0x28 0x00 make the loop wait for 48
                    // bytes. This wait has its own 600-poll budget and is skipped when the header
                    // never came.
                    while (!timedOut && receiveCount < 6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2)
                    {
                        Thread.Sleep((int)1);
                        timeOut++;
                        if (timeOut >= 600) { timedOut = true; break; }
                    }

                    if (!timedOut)
                    {
                        // The CRC is recomputed over all but the last two bytes and compared with
                        // those two read little-endian. On a match the channel's ConfigParm_One is
                        // decoded starting at byte 7 of the reply.
                        crc = MyTool.modbusCrc((ushort)(receiveCount - 2), receiveBuffer);
                        if (crc == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256))
                        {
                            cfgParm.list[i] = (ConfigParm_One)MyTool.byteArrayToStruct(receiveBuffer, 7, typeof(ConfigParm_One));
                            break;
                        }
                    }

                    // Reached only after a failed try, because a good reply breaks out. On the
                    // third failure the handler stops, leaving the channels read so far in cfgParm
                    // while the form keeps its old values.
                    if (n >= 2)
                    {
                        MessageBox.Show("获取参数失败(" + receiveCount + ")，请重试", "ERROR");
                        return;
                    }

                }
            }

            // The form is refreshed only after all four channels decoded; loading also
            // recalculates the data map.
            loadCfgParmToWin();

            MessageBox.Show("获取参数成功", "SUCCESS");
        }


        /// <summary>
        /// 写入参数
        /// </summary>
        /// 
        private void Button_Cfg_ComClick(object sender, EventArgs e)
        {
            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            // Copies the form into cfgParm first; this also recalculates every datOffset and
            // empties the command lists of slave channels.
            saveWinToCfgParm();

            // Write frame: the same header as the read request but with byte 2 = 0x03; bytes 4-5
            // and everything from byte 6 are filled per channel below.
            ushort length = 0;
            sendBuffer[length++] = 0x01;
            sendBuffer[length++] = (byte)SG_CMD_XX.REQ_FLAG;
            sendBuffer[length++] = 0x03;
            sendBuffer[length++] = 0;
            for (int i = 0; i < 4; i++)
            {
                sendBuffer[6] = (byte)i;
                // The whole channel struct is copied from byte 7, but only the part covered by
                // buffLen is checksummed and sent.
                byte[] list = MyTool.structToByteArray(cfgParm.list[i]);

                for (int n = 0; n < list.Length; n++)
                {
                    sendBuffer[7 + n] = list[n];
                }

                // Payload = 1 channel byte + 16 bytes of fixed ConfigParm_One fields + 8 bytes per
                // used command, matching the sequential struct layout where cmdList starts at
                // offset 16 and each ConfigParm_ModCmd is 8 bytes. With cmdNum = 3, buffLen is 41,
                // bytes 4-5 are 41 and 0, and the frame is 6 + 41 + 2 = 49 bytes; with 64 commands
                // buffLen is 529, written as 17 and 2.
                int buffLen = 17 + 8 * cfgParm.list[i].cmdNum;
                sendBuffer[4] = Convert.ToByte(buffLen%256);
                sendBuffer[5] = Convert.ToByte(buffLen / 256);
                length = (ushort)(6 + buffLen);
                UInt16 crc = MyTool.modbusCrc(length, sendBuffer);
                sendBuffer[length++] = (byte)(crc & 0xFF);
                sendBuffer[length++] = (byte)((crc >> 8) & 0xFF);

                // Same three-try exchange as the read handler; any reply with a valid CRC counts
                // as acknowledgement.
                for (int n = 0; n < 3; n++)
                {
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, length);
                    int timeOut = 0;
                    bool timedOut = false;
                    while (((receiveCount < 6)))
                    {
                        Thread.Sleep((int)1);
                        timeOut++;
                        if (timeOut >= 600) { timedOut = true; break; }
                    }

                    timeOut = 0;
                    while (!timedOut && receiveCount < 6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2)
                    {
                        Thread.Sleep((int)1);
                        timeOut++;
                        if (timeOut >= 600) { timedOut = true; break; }
                    }
                    if (!timedOut)
                    {
                        crc = MyTool.modbusCrc((ushort)(receiveCount - 2), receiveBuffer);
                        if (crc == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256))
                        {
                            break;
                        }
                    }

                    // A third failure ends the whole write, so the device may hold the new
                    // settings for the earlier channels only.
                    if (n >= 2)
                    {
                        MessageBox.Show("配置网关失败(" + receiveCount + ")，请重试", "ERROR");
                        return;
                    }

                }
            }
            MessageBox.Show("配置网关成功", "SUCCESS");
        }


        /// <summary>
        /// 重启网关
        /// </summary>
        /// 
        private void Button_Restart_ComClick(object sender, EventArgs e)
        {
            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            // Eight-byte frame with command byte 0x04 and an empty payload: 01 42 04 00 00 00
            // followed by the CRC.
            ushort length = 0;
            sendBuffer[length++] = 0x01;
            sendBuffer[length++] = (byte)SG_CMD_XX.REQ_FLAG;
            sendBuffer[length++] = 0x04;
            sendBuffer[length++] = 0;
            sendBuffer[length++] = 00;
            sendBuffer[length++] = 0;
            UInt16 crc = MyTool.modbusCrc(length, sendBuffer);
            sendBuffer[length++] = (byte)(crc & 0xFF);
            sendBuffer[length++] = (byte)((crc >> 8) & 0xFF);

            for (int n = 0; n < 3; n++)
            {
                receiveCount = 0;
                serialPort_Cfg.Write(sendBuffer, 0, length);
                int timeOut = 0;
                bool timedOut = false;
                // The acknowledgement uses the same header-then-body wait and CRC check as the
                // other serial requests.
                while (((receiveCount < 6)))
                {
                    Thread.Sleep((int)1);
                    timeOut++;
                    if (timeOut >= 600) { timedOut = true; break; }
                }

                timeOut = 0;
                while (!timedOut && receiveCount < 6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2)
                {
                    Thread.Sleep((int)1);
                    timeOut++;
                    if (timeOut >= 600) { timedOut = true; break; }
                }
                if (!timedOut)
                {
                    crc = MyTool.modbusCrc((ushort)(receiveCount - 2), receiveBuffer);
                    if (crc == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256))
                    {
                        break;
                    }
                }

                if (n >= 2)
                {
                    MessageBox.Show("重启网关失败(" + receiveCount + ")，请重试", "ERROR");
                    return;
                }

            }
            MessageBox.Show("重启网关成功", "SUCCESS");
        }


        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// 
        private void Button_Reset_ComClick(object sender, EventArgs e)
        {
            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            // Same empty-payload frame as the restart request, with command byte 0x05.
            ushort length = 0;
            sendBuffer[length++] = 0x01;
            sendBuffer[length++] = (byte)SG_CMD_XX.REQ_FLAG;
            sendBuffer[length++] = 0x05;
            sendBuffer[length++] = 0;
            sendBuffer[length++] = 00;
            sendBuffer[length++] = 0;
            UInt16 crc = MyTool.modbusCrc(length, sendBuffer);
            sendBuffer[length++] = (byte)(crc & 0xFF);
            sendBuffer[length++] = (byte)((crc >> 8) & 0xFF);

            for (int n = 0; n < 3; n++)
            {
                receiveCount = 0;
                serialPort_Cfg.Write(sendBuffer, 0, length);
                int timeOut = 0;
                bool timedOut = false;
                while (((receiveCount < 6)))
                {
                    Thread.Sleep((int)1);
                    timeOut++;
                    if (timeOut >= 600) { timedOut = true; break; }
                }

                timeOut = 0;
                while (!timedOut && receiveCount < 6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2)
                {
                    Thread.Sleep((int)1);
                    timeOut++;
                    if (timeOut >= 600) { timedOut = true; break; }
                }
                if (!timedOut)
                {
                    crc = MyTool.modbusCrc((ushort)(receiveCount - 2), receiveBuffer);
                    if (crc == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256))
                    {
                        break;
                    }
                }

                // The error shows the byte count from the last try, which tells no answer (0)
                // apart from a partial or corrupted one.
                if (n >= 2)
                {
                    MessageBox.Show("恢复网关出厂设置失败(" + receiveCount + ")，请重试", "ERROR");
                    return;
                }

            }
            MessageBox.Show("恢复网关出厂设置成功", "SUCCESS");
        }


        /// <summary>
        /// 网卡选择
        /// </summary>
        private void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
        {
            // The first event comes from the constructor choosing the placeholder; every later
            // change replaces the socket and threads.
            if (netCardSelectFirst)
            {
                netCardSelectFirst = false;
                return;
            }


            // Stops the threads and closes the socket of the previous choice; on the first real
            // change they are still null and the exception is ignored.
            try
            {
                t1.Abort();
                t2.Abort();
                udpSocket.Close();
            }
            catch (Exception)
            {
            }

            string[] name;

            name = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress ip;
            if (!IPAddress.TryParse(name[0], out ip)) return;

            //创建UDP套接字
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            //绑定到所选网卡地址
            udpSocket.Bind(new IPEndPoint(ip, RECEIVE_PORT));

            //设置套接字选项，允许在限定的本地网路内广播或接收广播信息包
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);

            // The threads start only after the socket is bound to the chosen address and allowed
            // to broadcast.
            createSendReceiveThread();
        }

        /// <summary>
        /// 搜索网络中网关
        /// </summary>
        /// 
        private void Button_Search_NetClick(object sender, EventArgs e)
        {
            // Bytes 0-14 are a fixed header that every network request sends unchanged; byte 15
            // carries the command, here SERACH (0x01), making a 16-byte packet.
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
            sendBuffer[11] = (byte)0x8;
            sendBuffer[12] = (byte)0xff;
            sendBuffer[13] = (byte)0xff;
            sendBuffer[14] = (byte)0x20;
            sendBuffer[15] = Convert.ToByte(SG_CMD_XX.SERACH);
            sendCount = 16;
            // Arms one broadcast and switches receiveMsg to append mode, then blocks the UI thread
            // for one second while gateways answer.
            sendFlag = 1;

            receiveCount = 0;
            receiveFlag = 2;
            Thread.Sleep(1000);

            // Stops collecting; later datagrams are dropped because receiveFlag is 0. With no card
            // chosen no send thread exists, so nothing goes out and the list comes back empty.
            sendFlag = 0;
            receiveFlag = 0;

            // The collected bytes are read as back-to-back 34-byte records; a trailing partial
            // record is ignored, so 70 bytes give 2 records.
            int num = receiveCount / 34;
            listBox_Device.Items.Clear();
            byte[] recBuf = new byte[34];
            for (int i = 0; i < num; i++)
            {
                for (int j = 0; j < 34; j++)
                {
                    recBuf[j] = receiveBuffer[34 * i + j];
                }


                // A record counts only when its byte 1 equals the search command. Layout used:
                // bytes 2-7 MAC, 8-11 IPv4 address, 12-31 device name, 32 and 33 the two version
                // numbers.
                if (recBuf[1] == Convert.ToByte(SG_CMD_XX.SERACH))
                {
                    string MacStr = "";
                    // The MAC is written as six two-digit hex pairs joined by ':', exactly 17
                    // characters. The Get and Cfg handlers read the first 17 characters of the
                    // list line back as the device address, so the MAC must stay at the start of
                    // the line.
                    for (int j = 2; j <= 7; j++)
                    {
                        MacStr += recBuf[j].ToString("X2");
                        if (j != 7) MacStr += ":";
                    }

                    string devIpStr = "";
                    for (int j = 8; j <= 11; j++)
                    {
                        devIpStr += recBuf[j].ToString();
                        if (j != 11) devIpStr += ".";
                    }

                    // The 20 name bytes are decoded as UTF-8 and NUL padding is removed.
                    string devName = System.Text.Encoding.UTF8.GetString(recBuf, 12, 20).Replace("\0", "");
                    string verMajor = recBuf[32].ToString();
                    string verMinor = recBuf[33].ToString();

                    string fullStr = "";
                    fullStr += MacStr + "   ";
                    fullStr += devIpStr;
                    for (int j = 0; j < 18 - devIpStr.Length; j++)
                    {
                        fullStr += " ";
                    }
                    fullStr += devName;
                    for (int j = 0; j < 17 - devName.Length; j++)
                    {
                        fullStr += " ";
                    }
                    fullStr += "v" + verMajor;
                    for (int j = 0; j < 11; j++)
                    {
                        fullStr += " ";
                    }
                    fullStr += "v" + verMinor;

                    listBox_Device.Items.Add(fullStr);
                }
            }
        }

        /// <summary>
        /// 获取网关参数
        /// </summary>
        private void Button_Get_NetClick(object sender, EventArgs e)
        {
            // Same 15-byte header as the search; byte 15 becomes READ_CFG, bytes 16-21 the target
            // MAC and byte 22 the channel, 23 bytes per request.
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
            sendBuffer[11] = (byte)0x8;
            sendBuffer[12] = (byte)0xff;
            sendBuffer[13] = (byte)0xff;
            sendBuffer[14] = (byte)0x20;

            // Only the first selected list entry is handled; the method returns after it.
            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {

                    // The first 17 characters of the line are the MAC in "AA:BB:CC:DD:EE:FF" form;
                    // each pair is turned into one address byte with MyTool.HexStringToUint.
                    string[] selStr = listBox_Device.Items[i].ToString().Substring(0, 17).Split(':');

                    sendBuffer[15] = Convert.ToByte(SG_CMD_XX.READ_CFG);
                    for (int j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(selStr[j]);
                    }

                    for (int slot = 0; slot < 4; slot++)
                    {
                        sendBuffer[22] = (byte)slot;

                        for (int n = 0; n < 3; n++)
                        {
                            // Each try sends once, puts receiveMsg in overwrite mode and waits up
                            // to 600 polls for the first datagram.
                            sendCount = 23;
                            sendFlag = 1;
                            receiveCount = 0;
                            receiveFlag = 1;

                            int timeOut = 0;
                            bool timedOut = false;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep((int)1);
                                timeOut++;
                                if (timeOut >= 600) { timedOut = true; break; }
                            }

                            if (!timedOut)
                            {
                                sendFlag = 0;
                                receiveFlag = 0;

                                // A reply of at least 28 bytes is decoded as the channel's
                                // ConfigParm_One starting at byte 12; a shorter one counts as a
                                // failed try.
                                if (receiveCount >= 28)
                                {
                                    cfgParm.list[slot] = (ConfigParm_One)MyTool.byteArrayToStruct(receiveBuffer, 12, typeof(ConfigParm_One));
                                    break;
                                }
                            }

                            if (n >= 2)
                            {
                                MessageBox.Show("获取参数失败(" + receiveCount + ")，请重试", "ERROR");
                                return;
                            }

                        }
                    }
                    // Reached only when all four channels were read; refreshes the form, which
                    // also recalculates the data map.
                    loadCfgParmToWin();
                    MessageBox.Show("获取参数成功", "SUCCESS");
                    return;
                }
            }

            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// 配置网关
        /// </summary>
        private void Button_Cfg_NetClick(object sender, EventArgs e)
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
            sendBuffer[11] = (byte)0x8;
            sendBuffer[12] = (byte)0xff;
            sendBuffer[13] = (byte)0xff;
            sendBuffer[14] = (byte)0x20;

            // Form values, with the data map recalculated, are copied into cfgParm before any
            // packet is built.
            saveWinToCfgParm();

            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {

                    string[] selStr = listBox_Device.Items[i].ToString().Substring(0, 17).Split(':');

                    // WRITE_CFG request: byte 15 the command, 16-21 the MAC, 22 the channel and
                    // the full channel struct from byte 24. Unlike the serial write, all 64
                    // command slots are sent whatever cmdNum is, so sendCount is 24 plus the whole
                    // struct length.
                    sendBuffer[15] = Convert.ToByte(SG_CMD_XX.WRITE_CFG);
                    for (int j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(selStr[j]);
                    }

                    for (int slot = 0; slot < 4; slot++)
                    {
                        sendBuffer[22] = (byte)slot;
                        byte[] cfg = MyTool.structToByteArray(cfgParm.list[slot]);
                        for (int k = 0; k < cfg.Length; k++)
                        {
                            sendBuffer[24 + k] = cfg[k];
                        }
                                            

                        for (int n = 0; n < 3; n++)
                        {
                            sendCount = 24 + cfg.Length;
                            sendFlag = 1;
                            receiveCount = 0;
                            receiveFlag = 1;

                            int timeOut = 0;
                            bool timedOut = false;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep((int)1);
                                timeOut++;
                                if (timeOut >= 600) { timedOut = true; break; }
                            }

                            if (!timedOut)
                            {
                                sendFlag = 0;
                                receiveFlag = 0;

                                // Any reply of 9 or more bytes is taken as confirmation of the
                                // channel.
                                if (receiveCount >= 9)
                                {
                                    break;
                                }
                            }

                            // The third failed try ends the write for all remaining channels, so
                            // earlier channels may already hold the new settings.
                            if (n >= 2)
                            {
                                MessageBox.Show("配置网关失败(" + receiveCount + ")，请重试", "ERROR");
                                return;
                            }

                        }
                    }


                    MessageBox.Show("配置网关成功", "SUCCESS");
                    return;
                }
            }

            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// 主从模式切换
        /// </summary>
        private void ComboBox_Mode_1SelectedIndexChanged(object sender, EventArgs e)
        {
            // Master mode (0) enables the timing, write-retry, count and command grid fields and
            // disables the slave ID; slave mode (1) does the reverse. Values in disabled fields
            // are kept, but saveWinToCfgParm ignores them for that mode.
            switch (comboBox_Mode_1.SelectedIndex)
            {
                case 0: //主机
                    textBox_SlvID_1.Enabled = false;
                    textBox_IdleMs_1.Enabled = true;
                    textBox_TimoMs_1.Enabled = true;
                    textBox_WrTryNum_1.Enabled = true;
                    textBox_CmdNum_1.Enabled = true;
                    dataGridView_CmdList_1.Enabled = true;
                    break;

                case 1: //从机
                    textBox_SlvID_1.Enabled = true;
                    textBox_IdleMs_1.Enabled = false;
                    textBox_TimoMs_1.Enabled = false;
                    textBox_WrTryNum_1.Enabled = false;
                    textBox_CmdNum_1.Enabled = false;
                    dataGridView_CmdList_1.Enabled = false;
                    break;

            }
        }

        /// <summary>
        /// 主从模式切换
        /// </summary>
        private void ComboBox_Mode_2SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same switch as channel 1, applied to the channel 2 controls.
            switch (comboBox_Mode_2.SelectedIndex)
            {
                case 0: //主机
                    textBox_SlvID_2.Enabled = false;
                    textBox_IdleMs_2.Enabled = true;
                    textBox_TimoMs_2.Enabled = true;
                    textBox_WrTryNum_2.Enabled = true;
                    textBox_CmdNum_2.Enabled = true;
                    dataGridView_CmdList_2.Enabled = true;
                    break;

                case 1: //从机
                    textBox_SlvID_2.Enabled = true;
                    textBox_IdleMs_2.Enabled = false;
                    textBox_TimoMs_2.Enabled = false;
                    textBox_WrTryNum_2.Enabled = false;
                    textBox_CmdNum_2.Enabled = false;
                    dataGridView_CmdList_2.Enabled = false;
                    break;

            }
        }


        /// <summary>
        /// 主从模式切换
        /// </summary>
        private void ComboBox_Mode_3SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same switch as channel 1, applied to the channel 3 controls.
            switch (comboBox_Mode_3.SelectedIndex)
            {
                case 0: //主机
                    textBox_SlvID_3.Enabled = false;
                    textBox_IdleMs_3.Enabled = true;
                    textBox_TimoMs_3.Enabled = true;
                    textBox_WrTryNum_3.Enabled = true;
                    textBox_CmdNum_3.Enabled = true;
                    dataGridView_CmdList_3.Enabled = true;
                    break;

                case 1: //从机
                    textBox_SlvID_3.Enabled = true;
                    textBox_IdleMs_3.Enabled = false;
                    textBox_TimoMs_3.Enabled = false;
                    textBox_WrTryNum_3.Enabled = false;
                    textBox_CmdNum_3.Enabled = false;
                    dataGridView_CmdList_3.Enabled = false;
                    break;

            }
        }


        /// <summary>
        /// 主从模式切换
        /// </summary>
        private void ComboBox_Mode_4SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same switch as channel 1, applied to the channel 4 controls.
            switch (comboBox_Mode_4.SelectedIndex)
            {
                case 0: //主机
                    textBox_SlvID_4.Enabled = false;
                    textBox_IdleMs_4.Enabled = true;
                    textBox_TimoMs_4.Enabled = true;
                    textBox_WrTryNum_4.Enabled = true;
                    textBox_CmdNum_4.Enabled = true;
                    dataGridView_CmdList_4.Enabled = true;
                    break;

                case 1: //从机
                    textBox_SlvID_4.Enabled = true;
                    textBox_IdleMs_4.Enabled = false;
                    textBox_TimoMs_4.Enabled = false;
                    textBox_WrTryNum_4.Enabled = false;
                    textBox_CmdNum_4.Enabled = false;
                    dataGridView_CmdList_4.Enabled = false;
                    break;

            }
        }

        /// <summary>
        /// 指令列表表格行调整
        /// </summary>
        /// <param name="chan"></param>
        private void dataGridView_TCP110Slot_addOrRemoveRows(int chan)
        {
		
            int motorCfg_num = 0, motorCfg_old = 0; //用户配置数量 和 之前表格内数量
		
            // Brings the grid of channel chan (1-4) to the count typed in its count box; any other
            // chan leaves both counts 0 and changes nothing.
            switch (chan)
            {
                case 1:
                    // Text that is not a number or is negative is replaced by the current row
                    // count, so the grid stays as it is; values above 64, the size of cmdList, are
                    // clamped to 64. The box's MaxLength of 2 already limits typing to 99.
                    if (!int.TryParse(textBox_CmdNum_1.Text.ToString().Trim(), out motorCfg_num) || motorCfg_num < 0)
                    {
                        motorCfg_num = dataGridView_CmdList_1.RowCount;
                        textBox_CmdNum_1.Text = motorCfg_num.ToString();
                    }
                    if (motorCfg_num > 64)
                    {
                        textBox_CmdNum_1.Text = "64";
                        motorCfg_num = 64;
                    }

                    motorCfg_old = dataGridView_CmdList_1.RowCount;
                    break;
                case 2:
                    if (!int.TryParse(textBox_CmdNum_2.Text.ToString().Trim(), out motorCfg_num) || motorCfg_num < 0)
                    {
                        motorCfg_num = dataGridView_CmdList_2.RowCount;
                        textBox_CmdNum_2.Text = motorCfg_num.ToString();
                    }
                    if (motorCfg_num > 64)
                    {
                        textBox_CmdNum_2.Text = "64";
                        motorCfg_num = 64;
                    }

                    motorCfg_old = dataGridView_CmdList_2.RowCount;
                    break;
                case 3:
                    if (!int.TryParse(textBox_CmdNum_3.Text.ToString().Trim(), out motorCfg_num) || motorCfg_num < 0)
                    {
                        motorCfg_num = dataGridView_CmdList_3.RowCount;
                        textBox_CmdNum_3.Text = motorCfg_num.ToString();
                    }
                    if (motorCfg_num > 64)
                    {
                        textBox_CmdNum_3.Text = "64";
                        motorCfg_num = 64;
                    }

                    motorCfg_old = dataGridView_CmdList_3.RowCount;
                    break;
                case 4:
                    if (!int.TryParse(textBox_CmdNum_4.Text.ToString().Trim(), out motorCfg_num) || motorCfg_num < 0)
                    {
                        motorCfg_num = dataGridView_CmdList_4.RowCount;
                        textBox_CmdNum_4.Text = motorCfg_num.ToString();
                    }
                    if (motorCfg_num > 64)
                    {
                        textBox_CmdNum_4.Text = "64";
                        motorCfg_num = 64;
                    }

                    motorCfg_old = dataGridView_CmdList_4.RowCount;
                    break;
            }

            //motorCfg_num 大于 motorCfg_old 添加行
            if (motorCfg_num > motorCfg_old)
            {

                // New rows get number i + 1, slave 1, function None, register 0 and length 0; the
                // two position columns stay empty until calcuteDataMapAddr fills them. Growing
                // from 3 to 5 rows adds rows numbered 4 and 5.
                for (int i = motorCfg_old; i < motorCfg_num; i++)
                {
                    switch (chan)
                    {
                        case 1:

                            dataGridView_CmdList_1.Rows.Add();
                            dataGridView_CmdList_1.Rows[i].Cells[0].Value = i + 1;
                            dataGridView_CmdList_1.Rows[i].Cells[1].Value = "1";
                            dataGridView_CmdList_1.Rows[i].Cells[2].Value = "None";
                            dataGridView_CmdList_1.Rows[i].Cells[3].Value = "0";
                            dataGridView_CmdList_1.Rows[i].Cells[4].Value = "0";
                            break;
                        case 2:
                            dataGridView_CmdList_2.Rows.Add();
                            dataGridView_CmdList_2.Rows[i].Cells[0].Value = i + 1;
                            dataGridView_CmdList_2.Rows[i].Cells[1].Value = "1";
                            dataGridView_CmdList_2.Rows[i].Cells[2].Value = "None";
                            dataGridView_CmdList_2.Rows[i].Cells[3].Value = "0";
                            dataGridView_CmdList_2.Rows[i].Cells[4].Value = "0";
                            break;
                        case 3:
                            dataGridView_CmdList_3.Rows.Add();
                            dataGridView_CmdList_3.Rows[i].Cells[0].Value = i + 1;
                            dataGridView_CmdList_3.Rows[i].Cells[1].Value = "1";
                            dataGridView_CmdList_3.Rows[i].Cells[2].Value = "None";
                            dataGridView_CmdList_3.Rows[i].Cells[3].Value = "0";
                            dataGridView_CmdList_3.Rows[i].Cells[4].Value = "0";
                            break;
                        case 4:
                            dataGridView_CmdList_4.Rows.Add();
                            dataGridView_CmdList_4.Rows[i].Cells[0].Value = i + 1;
                            dataGridView_CmdList_4.Rows[i].Cells[1].Value = "1";
                            dataGridView_CmdList_4.Rows[i].Cells[2].Value = "None";
                            dataGridView_CmdList_4.Rows[i].Cells[3].Value = "0";
                            dataGridView_CmdList_4.Rows[i].Cells[4].Value = "0";
                            break;

                    }

                }
            }
            else if (motorCfg_num < motorCfg_old)//小于则删除对应行
            {
                // Rows are removed from the end, so shrinking from 5 to 3 drops rows 5 and 4 and
                // keeps the first three with their edits.
                for (int i = motorCfg_old; i > motorCfg_num; i--)
                {
                    switch (chan)
                    {
                        case 1:

                            dataGridView_CmdList_1.Rows.Remove(dataGridView_CmdList_1.Rows[i - 1]);
                            break;
                        case 2:
                            dataGridView_CmdList_2.Rows.Remove(dataGridView_CmdList_2.Rows[i - 1]);
                            break;
                        case 3:
                            dataGridView_CmdList_3.Rows.Remove(dataGridView_CmdList_3.Rows[i - 1]);
                            break;
                        case 4:
                            dataGridView_CmdList_4.Rows.Remove(dataGridView_CmdList_4.Rows[i - 1]);
                            break;

                    }
                }
            }

        }

        /// <summary>
        /// 指令列表
        /// </summary>
        private void TextBox_CmdNum_1Leave(object sender, EventArgs e)
        {
            // Applies the new count when the box loses focus; the other three handlers do the same
            // for their channel.
            dataGridView_TCP110Slot_addOrRemoveRows(1);
        }
        private void TextBox_CmdNum_2Leave(object sender, EventArgs e)
        {
            dataGridView_TCP110Slot_addOrRemoveRows(2);
        }
        private void TextBox_CmdNum_3Leave(object sender, EventArgs e)
        {
            dataGridView_TCP110Slot_addOrRemoveRows(3);
        }
        private void TextBox_CmdNum_4Leave(object sender, EventArgs e)
        {
            dataGridView_TCP110Slot_addOrRemoveRows(4);
        }

        /// <summary>
        /// 计算映射关系
        /// </summary>
        private void calcuteDataMapAddr()
        {
            // Slave channels have no command list: their count is forced to 0 and their grid
            // emptied, so rows entered earlier are discarded whenever the map is calculated,
            // including before every save or write.
            if (comboBox_Mode_1.SelectedIndex == 1)
            {
                textBox_CmdNum_1.Text = "0";
                dataGridView_TCP110Slot_addOrRemoveRows(1);
            }
            if (comboBox_Mode_2.SelectedIndex == 1)
            {
                textBox_CmdNum_2.Text = "0";
                dataGridView_TCP110Slot_addOrRemoveRows(2);
            }
            if (comboBox_Mode_3.SelectedIndex == 1)
            {
                textBox_CmdNum_3.Text = "0";
                dataGridView_TCP110Slot_addOrRemoveRows(3);
            }
            if (comboBox_Mode_4.SelectedIndex == 1)
            {
                textBox_CmdNum_4.Text = "0";
                dataGridView_TCP110Slot_addOrRemoveRows(4);
            }


            // Byte offsets into the input and output areas. They carry on across channels 1 to 4
            // in order, so all master channels share one input area and one output area.
            int inputAddr = 0;
            int outputAddr = 0;

            // Index 0 means monitoring is on: every command other than None in a master channel
            // gets one status bit, numbered across channels. The tenth such command (inputAddr 9)
            // shows "Input[1.1]": byte 9 / 8 = 1, bit 9 % 8 = 1.
            if (comboBox_CmdMonitor.SelectedIndex == 0)
            {
                if (comboBox_Mode_1.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_1.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        if (dataGridView_CmdList_1.Rows[i].Cells[2].Value.ToString() != "None")
                        {
                            dataGridView_CmdList_1.Rows[i].Cells[5].Value = "Input[" + Convert.ToString(inputAddr / 8) + "." + Convert.ToString(inputAddr % 8) + "]";
                            inputAddr++;
                        }
                        else
                        {
                            dataGridView_CmdList_1.Rows[i].Cells[5].Value = "";
                        }
                    }
                }

                if (comboBox_Mode_2.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_2.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        if (dataGridView_CmdList_2.Rows[i].Cells[2].Value.ToString() != "None")
                        {
                            dataGridView_CmdList_2.Rows[i].Cells[5].Value = "Input[" + Convert.ToString(inputAddr / 8) + "." + Convert.ToString(inputAddr % 8) + "]";
                            inputAddr++;
                        }
                        else
                        {
                            dataGridView_CmdList_2.Rows[i].Cells[5].Value = "";
                        }
                    }
                }

                if (comboBox_Mode_3.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_3.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        if (dataGridView_CmdList_3.Rows[i].Cells[2].Value.ToString() != "None")
                        {
                            dataGridView_CmdList_3.Rows[i].Cells[5].Value = "Input[" + Convert.ToString(inputAddr / 8) + "." + Convert.ToString(inputAddr % 8) + "]";
                            inputAddr++;
                        }
                        else
                        {
                            dataGridView_CmdList_3.Rows[i].Cells[5].Value = "";
                        }
                    }
                }
                if (comboBox_Mode_4.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_4.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        if (dataGridView_CmdList_4.Rows[i].Cells[2].Value.ToString() != "None")
                        {
                            dataGridView_CmdList_4.Rows[i].Cells[5].Value = "Input[" + Convert.ToString(inputAddr / 8) + "." + Convert.ToString(inputAddr % 8) + "]";
                            inputAddr++;
                        }
                        else
                        {
                            dataGridView_CmdList_4.Rows[i].Cells[5].Value = "";
                        }
                    }
                }
            }
            else
            {
                // With monitoring off, status bits take no space and the status column of every
                // master channel is cleared.
                if (comboBox_Mode_1.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_1.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        dataGridView_CmdList_1.Rows[i].Cells[5].Value = "";
                    }
                }

                if (comboBox_Mode_2.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_2.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        dataGridView_CmdList_2.Rows[i].Cells[5].Value = "";
                    }
                }

                if (comboBox_Mode_3.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_3.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        dataGridView_CmdList_3.Rows[i].Cells[5].Value = "";
                    }
                }
                if (comboBox_Mode_4.SelectedIndex == 0)
                {
                    int max = dataGridView_CmdList_4.RowCount;
                    for (int i = 0; i < max; i++)
                    {
                        dataGridView_CmdList_4.Rows[i].Cells[5].Value = "";
                    }
                }
            }

			// Status bits are rounded up to whole bytes before data starts: 10 bits need 2 bytes,
			// so the first data block begins at Input[2]; with monitoring off it begins at
			// Input[0].
			inputAddr = ((inputAddr+7)/8);

            // Each command's data block is placed at the current offset, which is also stored as
            // its datOffset, and the offset then moves past the block. Reads (01H-04H) use the
            // input area, writes (05H, 06H, 0FH, 10H) the output area; None leaves both offsets
            // and its datOffset unchanged.
            if (comboBox_Mode_1.SelectedIndex == 0)
            {
                int max = dataGridView_CmdList_1.RowCount;
                for (int i = 0; i < max; i++)
                {
                    int addrLen = 0;
                    int cmdLen = 0;
                    switch (dataGridView_CmdList_1.Rows[i].Cells[2].Value.ToString())
                    {
                        case "01H":
                        case "02H":
                            // Bit commands take one bit per item, rounded up to bytes. Length 10
                            // at offset 2 takes 2 bytes, shown as "Input[2.0-3.1]" with last bit
                            // (10 - 1) % 8 = 1, and the next block starts at 4.
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_1.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_1.Rows[i].Cells[6].Value = "Input[" + inputAddr  + ".0-" + (inputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[0].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "03H":
                        case "04H":
                            // Registers take 2 bytes each: length 3 at offset 4 shows "Input[4-9]"
                            // and the next block starts at 10.
                            addrLen = Convert.ToInt32(dataGridView_CmdList_1.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_1.Rows[i].Cells[6].Value = "Input[" + inputAddr + "-" + (inputAddr + addrLen - 1) + "]";
                            cfgParm.list[0].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "05H":
                        case "0FH":
                            // 05H writes a single coil, so its length cell is forced to 1 first,
                            // taking one output byte; 0FH uses the typed bit count rounded up to
                            // bytes.
                            if (dataGridView_CmdList_1.Rows[i].Cells[2].Value.ToString() == "05H") dataGridView_CmdList_1.Rows[i].Cells[4].Value = "1";
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_1.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_1.Rows[i].Cells[6].Value = "Output[" + outputAddr + ".0-" + (outputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[0].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        case "06H":
                        case "10H":
                            // 06H writes a single register, so its length is forced to 1, taking 2
                            // output bytes; 10H uses 2 bytes per register. At output offset 1 a
                            // 06H command shows "Output[1-2]".
                            if (dataGridView_CmdList_1.Rows[i].Cells[2].Value.ToString() == "06H") dataGridView_CmdList_1.Rows[i].Cells[4].Value = "1";
                            addrLen = Convert.ToInt32(dataGridView_CmdList_1.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_1.Rows[i].Cells[6].Value = "Output[" + outputAddr + "-" + (outputAddr + addrLen - 1) + "]";
                            cfgParm.list[0].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        default:
                            dataGridView_CmdList_1.Rows[i].Cells[6].Value = "";
                            break;
                    }
                }
            }

            // Channels 2 to 4 follow the same rules, continuing from the offsets the earlier
            // channels left.
            if (comboBox_Mode_2.SelectedIndex == 0)
            {
                int max = dataGridView_CmdList_2.RowCount;
                for (int i = 0; i < max; i++)
                {
                    int addrLen = 0;
                    int cmdLen = 0;
                    switch (dataGridView_CmdList_2.Rows[i].Cells[2].Value.ToString())
                    {
                        case "01H":
                        case "02H":
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_2.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_2.Rows[i].Cells[6].Value = "Input[" + inputAddr + ".0-" + (inputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[1].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "03H":
                        case "04H":
                            addrLen = Convert.ToInt32(dataGridView_CmdList_2.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_2.Rows[i].Cells[6].Value = "Input[" + inputAddr + "-" + (inputAddr + addrLen - 1) + "]";
                            cfgParm.list[1].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "05H":
                        case "0FH":
                            if (dataGridView_CmdList_2.Rows[i].Cells[2].Value.ToString() == "05H") dataGridView_CmdList_2.Rows[i].Cells[4].Value = "1";
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_2.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_2.Rows[i].Cells[6].Value = "Output[" + outputAddr + ".0-" + (outputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[1].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        case "06H":
                        case "10H":
                            if (dataGridView_CmdList_2.Rows[i].Cells[2].Value.ToString() == "06H") dataGridView_CmdList_2.Rows[i].Cells[4].Value = "1";
                            addrLen = Convert.ToInt32(dataGridView_CmdList_2.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_2.Rows[i].Cells[6].Value = "Output[" + outputAddr + "-" + (outputAddr + addrLen - 1) + "]";
                            cfgParm.list[1].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        default:
                            dataGridView_CmdList_2.Rows[i].Cells[6].Value = "";
                            break;
                    }
                }
            }
            if (comboBox_Mode_3.SelectedIndex == 0)
            {
                int max = dataGridView_CmdList_3.RowCount;
                for (int i = 0; i < max; i++)
                {
                    int addrLen = 0;
                    int cmdLen = 0;
                    switch (dataGridView_CmdList_3.Rows[i].Cells[2].Value.ToString())
                    {
                        case "01H":
                        case "02H":
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_3.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_3.Rows[i].Cells[6].Value = "Input[" + inputAddr + ".0-" + (inputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[2].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "03H":
                        case "04H":
                            addrLen = Convert.ToInt32(dataGridView_CmdList_3.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_3.Rows[i].Cells[6].Value = "Input[" + inputAddr + "-" + (inputAddr + addrLen - 1) + "]";
                            cfgParm.list[2].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "05H":
                        case "0FH":
                            if (dataGridView_CmdList_3.Rows[i].Cells[2].Value.ToString() == "05H") dataGridView_CmdList_3.Rows[i].Cells[4].Value = "1";
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_3.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_3.Rows[i].Cells[6].Value = "Output[" + outputAddr + ".0-" + (outputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[2].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        case "06H":
                        case "10H":
                            if (dataGridView_CmdList_3.Rows[i].Cells[2].Value.ToString() == "06H") dataGridView_CmdList_3.Rows[i].Cells[4].Value = "1";
                            addrLen = Convert.ToInt32(dataGridView_CmdList_3.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_3.Rows[i].Cells[6].Value = "Output[" + outputAddr + "-" + (outputAddr + addrLen - 1) + "]";
                            cfgParm.list[2].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        default:
                            dataGridView_CmdList_3.Rows[i].Cells[6].Value = "";
                            break;
                    }
                }
            }
            if (comboBox_Mode_4.SelectedIndex == 0)
            {
                int max = dataGridView_CmdList_4.RowCount;
                for (int i = 0; i < max; i++)
                {
                    int addrLen = 0;
                    int cmdLen = 0;
                    switch (dataGridView_CmdList_4.Rows[i].Cells[2].Value.ToString())
                    {
                        case "01H":
                        case "02H":
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_4.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_4.Rows[i].Cells[6].Value = "Input[" + inputAddr + ".0-" + (inputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[3].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "03H":
                        case "04H":
                            addrLen = Convert.ToInt32(dataGridView_CmdList_4.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_4.Rows[i].Cells[6].Value = "Input[" + inputAddr + "-" + (inputAddr + addrLen - 1) + "]";
                            cfgParm.list[3].cmdList[i].datOffset = Convert.ToUInt16(inputAddr);
                            inputAddr += addrLen;
                            break;
                        case "05H":
                        case "0FH":
                            if (dataGridView_CmdList_4.Rows[i].Cells[2].Value.ToString() == "05H") dataGridView_CmdList_4.Rows[i].Cells[4].Value = "1";
                            cmdLen = Convert.ToInt32(dataGridView_CmdList_4.Rows[i].Cells[4].Value.ToString());
                            addrLen = (cmdLen + 7) / 8;
                            dataGridView_CmdList_4.Rows[i].Cells[6].Value = "Output[" + outputAddr + ".0-" + (outputAddr + addrLen - 1) + "." + (cmdLen - 1) % 8 + "]";
                            cfgParm.list[3].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        case "06H":
                        case "10H":
                            if (dataGridView_CmdList_4.Rows[i].Cells[2].Value.ToString() == "06H") dataGridView_CmdList_4.Rows[i].Cells[4].Value = "1";
                            addrLen = Convert.ToInt32(dataGridView_CmdList_4.Rows[i].Cells[4].Value.ToString()) * 2;
                            dataGridView_CmdList_4.Rows[i].Cells[6].Value = "Output[" + outputAddr + "-" + (outputAddr + addrLen - 1) + "]";
                            cfgParm.list[3].cmdList[i].datOffset = Convert.ToUInt16(outputAddr);
                            outputAddr += addrLen;
                            break;
                        default:
                            dataGridView_CmdList_4.Rows[i].Cells[6].Value = "";
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// 计算映射关系
        /// </summary>
        private void Button_MapClick(object sender, EventArgs e)
        {
            // Only refreshes the two position columns and the datOffset values in cfgParm; nothing
            // is sent or saved.
            calcuteDataMapAddr();
        }

        /// <summary>
        /// 保存界面参数到配置数组
        /// </summary>
        private void saveWinToCfgParm()
        {
            int i;

            // Recalculating first makes every datOffset match the grid and empties slave channels'
            // lists before their counts are read below.
            calcuteDataMapAddr();

            // The monitoring choice is stored only in channel 0; combo index 1 (monitoring off) is
            // stored as 1.
            cfgParm.list[0].disCmdMonitor = Convert.ToByte(comboBox_CmdMonitor.SelectedIndex);
            // In TCP product mode channel 1's serial fields are hidden and baud 1500000 with
            // parity 0 and stop 1 is written instead; loadCfgParmToWin treats baud 1500000 as the
            // sign to tick the box again.
            if (checkBox_TCP.Checked)
            {
                cfgParm.list[0].baud = 1500000;
                cfgParm.list[0].parity = 0;
                cfgParm.list[0].stop = 1;
            }
            else
            {
                // Parity is the combo index (0 None, 1 Odd, 2 Even) and stop bits the index plus
                // 1, so choosing "2" stores 2.
                cfgParm.list[0].baud = Convert.ToUInt32(comboBox_Baud_1.Text);
                cfgParm.list[0].parity = Convert.ToByte(comboBox_ParityBit_1.SelectedIndex);
                cfgParm.list[0].stop = Convert.ToByte(comboBox_StopBit_1.SelectedIndex+1);
            }
			
			
            // A slave ID of 0 marks master mode, and loadCfgParmToWin picks the mode from that, so
            // slave mode needs a nonzero ID to come back as slave.
            if (comboBox_Mode_1.SelectedIndex == 0)
            {
                cfgParm.list[0].slvId = 0;
                cfgParm.list[0].idleTimMs = Convert.ToUInt16(textBox_IdleMs_1.Text);
                cfgParm.list[0].respTimoMs = Convert.ToUInt16(textBox_TimoMs_1.Text);
                cfgParm.list[0].wrTryMax = Convert.ToByte(textBox_WrTryNum_1.Text);
                cfgParm.list[0].cmdNum = Convert.ToByte(textBox_CmdNum_1.Text);
                // Only the first cmdNum slots are rewritten; later slots keep their earlier
                // contents. Function-code text is mapped to the code byte, e.g. "0FH" to 0x0F.
                for (i = 0; i < cfgParm.list[0].cmdNum; i++)
                {
                    cfgParm.list[0].cmdList[i].sId = Convert.ToByte(dataGridView_CmdList_1.Rows[i].Cells[1].Value);
                    switch (dataGridView_CmdList_1.Rows[i].Cells[2].Value.ToString())
                    {
                        case "None": cfgParm.list[0].cmdList[i].cmd = 0x00; break;
                        case "01H": cfgParm.list[0].cmdList[i].cmd = 0x01; break;
                        case "02H": cfgParm.list[0].cmdList[i].cmd = 0x02; break;
                        case "03H": cfgParm.list[0].cmdList[i].cmd = 0x03; break;
                        case "04H": cfgParm.list[0].cmdList[i].cmd = 0x04; break;
                        case "05H": cfgParm.list[0].cmdList[i].cmd = 0x05; break;
                        case "06H": cfgParm.list[0].cmdList[i].cmd = 0x06; break;
                        case "0FH": cfgParm.list[0].cmdList[i].cmd = 0x0F; break;
                        case "10H": cfgParm.list[0].cmdList[i].cmd = 0x10; break;
                    }
                    cfgParm.list[0].cmdList[i].regAdd = Convert.ToUInt16(dataGridView_CmdList_1.Rows[i].Cells[3].Value);
                    cfgParm.list[0].cmdList[i].regLen = Convert.ToUInt16(dataGridView_CmdList_1.Rows[i].Cells[4].Value);
                }
            }
            else
            {
                cfgParm.list[0].slvId = Convert.ToByte(textBox_SlvID_1.Text);
            }


            // Channels 2 to 4 always take their serial settings from their combo boxes, even while
            // their tabs are hidden in TCP mode.
            cfgParm.list[1].baud = Convert.ToUInt32(comboBox_Baud_2.Text);
            cfgParm.list[1].parity = Convert.ToByte(comboBox_ParityBit_2.SelectedIndex);
            cfgParm.list[1].stop = Convert.ToByte(comboBox_StopBit_2.SelectedIndex + 1);
            if (comboBox_Mode_2.SelectedIndex == 0)
            {
                cfgParm.list[1].slvId = 0;
                cfgParm.list[1].idleTimMs = Convert.ToUInt16(textBox_IdleMs_2.Text);
                cfgParm.list[1].respTimoMs = Convert.ToUInt16(textBox_TimoMs_2.Text);
                cfgParm.list[1].wrTryMax = Convert.ToByte(textBox_WrTryNum_2.Text);
                cfgParm.list[1].cmdNum = Convert.ToByte(textBox_CmdNum_2.Text);
                for (i = 0; i < cfgParm.list[1].cmdNum; i++)
                {
                    cfgParm.list[1].cmdList[i].sId = Convert.ToByte(dataGridView_CmdList_2.Rows[i].Cells[1].Value);
                    switch (dataGridView_CmdList_2.Rows[i].Cells[2].Value.ToString())
                    {
                        case "None": cfgParm.list[1].cmdList[i].cmd = 0x00; break;
                        case "01H": cfgParm.list[1].cmdList[i].cmd = 0x01; break;
                        case "02H": cfgParm.list[1].cmdList[i].cmd = 0x02; break;
                        case "03H": cfgParm.list[1].cmdList[i].cmd = 0x03; break;
                        case "04H": cfgParm.list[1].cmdList[i].cmd = 0x04; break;
                        case "05H": cfgParm.list[1].cmdList[i].cmd = 0x05; break;
                        case "06H": cfgParm.list[1].cmdList[i].cmd = 0x06; break;
                        case "0FH": cfgParm.list[1].cmdList[i].cmd = 0x0F; break;
                        case "10H": cfgParm.list[1].cmdList[i].cmd = 0x10; break;
                    }
                    cfgParm.list[1].cmdList[i].regAdd = Convert.ToUInt16(dataGridView_CmdList_2.Rows[i].Cells[3].Value);
                    cfgParm.list[1].cmdList[i].regLen = Convert.ToUInt16(dataGridView_CmdList_2.Rows[i].Cells[4].Value);
                }
            }
            else
            {
                cfgParm.list[1].slvId = Convert.ToByte(textBox_SlvID_2.Text);
            }

            cfgParm.list[2].baud = Convert.ToUInt32(comboBox_Baud_3.Text);
            cfgParm.list[2].parity = Convert.ToByte(comboBox_ParityBit_3.SelectedIndex);
            cfgParm.list[2].stop = Convert.ToByte(comboBox_StopBit_3.SelectedIndex + 1);
            if (comboBox_Mode_3.SelectedIndex == 0)
            {
                cfgParm.list[2].slvId = 0;
                cfgParm.list[2].idleTimMs = Convert.ToUInt16(textBox_IdleMs_3.Text);
                cfgParm.list[2].respTimoMs = Convert.ToUInt16(textBox_TimoMs_3.Text);
                cfgParm.list[2].wrTryMax = Convert.ToByte(textBox_WrTryNum_3.Text);
                cfgParm.list[2].cmdNum = Convert.ToByte(textBox_CmdNum_3.Text);
                for (i = 0; i < cfgParm.list[2].cmdNum; i++)
                {
                    cfgParm.list[2].cmdList[i].sId = Convert.ToByte(dataGridView_CmdList_3.Rows[i].Cells[1].Value);
                    switch (dataGridView_CmdList_3.Rows[i].Cells[2].Value.ToString())
                    {
                        case "None": cfgParm.list[2].cmdList[i].cmd = 0x00; break;
                        case "01H": cfgParm.list[2].cmdList[i].cmd = 0x01; break;
                        case "02H": cfgParm.list[2].cmdList[i].cmd = 0x02; break;
                        case "03H": cfgParm.list[2].cmdList[i].cmd = 0x03; break;
                        case "04H": cfgParm.list[2].cmdList[i].cmd = 0x04; break;
                        case "05H": cfgParm.list[2].cmdList[i].cmd = 0x05; break;
                        case "06H": cfgParm.list[2].cmdList[i].cmd = 0x06; break;
                        case "0FH": cfgParm.list[2].cmdList[i].cmd = 0x0F; break;
                        case "10H": cfgParm.list[2].cmdList[i].cmd = 0x10; break;
                    }
                    cfgParm.list[2].cmdList[i].regAdd = Convert.ToUInt16(dataGridView_CmdList_3.Rows[i].Cells[3].Value);
                    cfgParm.list[2].cmdList[i].regLen = Convert.ToUInt16(dataGridView_CmdList_3.Rows[i].Cells[4].Value);
                }
            }
            else
            {
                cfgParm.list[2].slvId = Convert.ToByte(textBox_SlvID_3.Text);
            }

            cfgParm.list[3].baud = Convert.ToUInt32(comboBox_Baud_4.Text);
            cfgParm.list[3].parity = Convert.ToByte(comboBox_ParityBit_4.SelectedIndex);
            cfgParm.list[3].stop = Convert.ToByte(comboBox_StopBit_4.SelectedIndex + 1);
            if (comboBox_Mode_4.SelectedIndex == 0)
            {
                cfgParm.list[3].slvId = 0;
                cfgParm.list[3].idleTimMs = Convert.ToUInt16(textBox_IdleMs_4.Text);
                cfgParm.list[3].respTimoMs = Convert.ToUInt16(textBox_TimoMs_4.Text);
                cfgParm.list[3].wrTryMax = Convert.ToByte(textBox_WrTryNum_4.Text);
                cfgParm.list[3].cmdNum = Convert.ToByte(textBox_CmdNum_4.Text);
                for (i = 0; i < cfgParm.list[3].cmdNum; i++)
                {
                    cfgParm.list[3].cmdList[i].sId = Convert.ToByte(dataGridView_CmdList_4.Rows[i].Cells[1].Value);
                    switch (dataGridView_CmdList_4.Rows[i].Cells[2].Value.ToString())
                    {
                        case "None": cfgParm.list[3].cmdList[i].cmd = 0x00; break;
                        case "01H": cfgParm.list[3].cmdList[i].cmd = 0x01; break;
                        case "02H": cfgParm.list[3].cmdList[i].cmd = 0x02; break;
                        case "03H": cfgParm.list[3].cmdList[i].cmd = 0x03; break;
                        case "04H": cfgParm.list[3].cmdList[i].cmd = 0x04; break;
                        case "05H": cfgParm.list[3].cmdList[i].cmd = 0x05; break;
                        case "06H": cfgParm.list[3].cmdList[i].cmd = 0x06; break;
                        case "0FH": cfgParm.list[3].cmdList[i].cmd = 0x0F; break;
                        case "10H": cfgParm.list[3].cmdList[i].cmd = 0x10; break;
                    }
                    cfgParm.list[3].cmdList[i].regAdd = Convert.ToUInt16(dataGridView_CmdList_4.Rows[i].Cells[3].Value);
                    cfgParm.list[3].cmdList[i].regLen = Convert.ToUInt16(dataGridView_CmdList_4.Rows[i].Cells[4].Value);
                }
            }
            else
            {
                cfgParm.list[3].slvId = Convert.ToByte(textBox_SlvID_4.Text);
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        private void Button_SaveCfgClick(object sender, EventArgs e)
        {
            saveWinToCfgParm();
            // The whole four-channel struct is serialized, so all 64 command slots of every
            // channel are stored.
            byte[] bytes = MyTool.structToByteArray(cfgParm);

            this.saveFileDialog_CfgFile.InitialDirectory = Application.StartupPath ;
            this.saveFileDialog_CfgFile.Filter = "*配置文件|*.cfg" ;
            this.saveFileDialog_CfgFile.RestoreDirectory = true ;
            this.saveFileDialog_CfgFile.FileName = "config1.cfg";

            DialogResult dr=this.saveFileDialog_CfgFile.ShowDialog();
            string name = this.saveFileDialog_CfgFile.FileName;
            if ((dr==DialogResult.OK)&&(name.Length>0))
            {
                if (File.Exists(this.saveFileDialog_CfgFile.FileName))
                {
                    File.Delete(this.saveFileDialog_CfgFile.FileName);
                }
                // An existing file is deleted first because FileMode.CreateNew throws when the
                // file already exists.
                FileStream fileStream = new FileStream(name,FileMode.CreateNew);

                BinaryWriter bw = new BinaryWriter(fileStream);

                // File layout: a 2-byte little-endian length, then the struct bytes. With 528
                // bytes per channel (16 fixed + 64 × 8), 2112 bytes give the header bytes 0x40
                // 0x08.
                bw.Write(Convert.ToByte(bytes.Length & 0xFF));
                bw.Write(Convert.ToByte((bytes.Length >> 8) & 0xFF));
                for (int i = 0; i < bytes.Length; i++)
                {
                    bw.Write(bytes[i]);
                }
                bw.Close();

                MessageBox.Show(this.saveFileDialog_CfgFile.FileName, "保存配置成功!");
            }
        }

        /// <summary>
        /// 将配置参数加载到界面控件
        /// </summary>
        private void loadCfgParmToWin()
        {
            int i;

            // Channel 0's disCmdMonitor becomes the monitoring combo index.
            comboBox_CmdMonitor.SelectedIndex = cfgParm.list[0].disCmdMonitor;

            // Baud 1500000 on channel 1 restores TCP mode; ticking an unticked box raises its
            // handler, which hides tabs 2-4 and channel 1's serial fields, and channel 1's serial
            // combos are left as they are.
            if (cfgParm.list[0].baud == 1500000)
            {
                checkBox_TCP.Checked = true; 
            }
            else
            {
                checkBox_TCP.Checked = false;
                comboBox_Baud_1.Text = cfgParm.list[0].baud.ToString();
                comboBox_ParityBit_1.SelectedIndex = cfgParm.list[0].parity;
                // Stop bits are stored as 1 or 2, so 1 is subtracted to get the combo index.
                comboBox_StopBit_1.SelectedIndex = cfgParm.list[0].stop -1;
            }
			
            // slvId 0 selects master mode and fills the timing fields and the grid; any other
            // value selects slave mode and shows the ID. Changing SelectedIndex raises the mode
            // handler, which enables the matching fields.
            if (cfgParm.list[0].slvId == 0)
            {
                comboBox_Mode_1.SelectedIndex = 0;
                textBox_IdleMs_1.Text = cfgParm.list[0].idleTimMs.ToString();
                textBox_TimoMs_1.Text = cfgParm.list[0].respTimoMs.ToString();
                textBox_WrTryNum_1.Text = cfgParm.list[0].wrTryMax.ToString();
                // The count is written to its box and the grid resized before cells are filled, so
                // rows 0 to cmdNum - 1 exist for the loop below.
                textBox_CmdNum_1.Text = cfgParm.list[0].cmdNum.ToString();
                dataGridView_TCP110Slot_addOrRemoveRows(1);
                for (i = 0; i < cfgParm.list[0].cmdNum; i++)
                {
                    dataGridView_CmdList_1.Rows[i].Cells[1].Value = cfgParm.list[0].cmdList[i].sId;
                    // A code outside the list leaves the cell as it was, which is None on a newly
                    // added row.
                    switch (cfgParm.list[0].cmdList[i].cmd)
                    {
                        case 0x00: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "None"; break;
                        case 0x01: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "01H"; break;
                        case 0x02: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "02H"; break;
                        case 0x03: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "03H"; break;
                        case 0x04: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "04H"; break;
                        case 0x05: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "05H"; break;
                        case 0x06: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "06H"; break;
                        case 0x0F: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "0FH"; break;
                        case 0x10: dataGridView_CmdList_1.Rows[i].Cells[2].Value = "10H"; break;
                    }
                    dataGridView_CmdList_1.Rows[i].Cells[3].Value = cfgParm.list[0].cmdList[i].regAdd;
                    dataGridView_CmdList_1.Rows[i].Cells[4].Value = cfgParm.list[0].cmdList[i].regLen;
                }
            }
            else
            {
                // In slave mode the grid is left alone here; calcuteDataMapAddr at the end empties
                // it.
                comboBox_Mode_1.SelectedIndex = 1;
                textBox_SlvID_1.Text = cfgParm.list[0].slvId.ToString();
            }

            // Channels 2 to 4 follow the same steps but always restore their serial settings.
            comboBox_Baud_2.Text = cfgParm.list[1].baud.ToString();
            comboBox_ParityBit_2.SelectedIndex = cfgParm.list[1].parity;
            comboBox_StopBit_2.SelectedIndex = cfgParm.list[1].stop - 1;
            if (cfgParm.list[1].slvId == 0)
            {
                comboBox_Mode_2.SelectedIndex = 0;
                textBox_IdleMs_2.Text = cfgParm.list[1].idleTimMs.ToString();
                textBox_TimoMs_2.Text = cfgParm.list[1].respTimoMs.ToString();
                textBox_WrTryNum_2.Text = cfgParm.list[1].wrTryMax.ToString();
                textBox_CmdNum_2.Text = cfgParm.list[1].cmdNum.ToString();
                dataGridView_TCP110Slot_addOrRemoveRows(2);
                for (i = 0; i < cfgParm.list[1].cmdNum; i++)
                {
                    dataGridView_CmdList_2.Rows[i].Cells[1].Value = cfgParm.list[1].cmdList[i].sId;
                    switch (cfgParm.list[1].cmdList[i].cmd)
                    {
                        case 0x00: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "None"; break;
                        case 0x01: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "01H"; break;
                        case 0x02: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "02H"; break;
                        case 0x03: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "03H"; break;
                        case 0x04: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "04H"; break;
                        case 0x05: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "05H"; break;
                        case 0x06: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "06H"; break;
                        case 0x0F: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "0FH"; break;
                        case 0x10: dataGridView_CmdList_2.Rows[i].Cells[2].Value = "10H"; break;
                    }
                    dataGridView_CmdList_2.Rows[i].Cells[3].Value = cfgParm.list[1].cmdList[i].regAdd;
                    dataGridView_CmdList_2.Rows[i].Cells[4].Value = cfgParm.list[1].cmdList[i].regLen;
                }
            }
            else
            {
                comboBox_Mode_2.SelectedIndex = 1;
                textBox_SlvID_2.Text = cfgParm.list[1].slvId.ToString();
            }


            comboBox_Baud_3.Text = cfgParm.list[2].baud.ToString();
            comboBox_ParityBit_3.SelectedIndex = cfgParm.list[2].parity;
            comboBox_StopBit_3.SelectedIndex = cfgParm.list[2].stop - 1;
            if (cfgParm.list[2].slvId == 0)
            {
                comboBox_Mode_3.SelectedIndex = 0;
                textBox_IdleMs_3.Text = cfgParm.list[2].idleTimMs.ToString();
                textBox_TimoMs_3.Text = cfgParm.list[2].respTimoMs.ToString();
                textBox_WrTryNum_3.Text = cfgParm.list[2].wrTryMax.ToString();
                textBox_CmdNum_3.Text = cfgParm.list[2].cmdNum.ToString();
                dataGridView_TCP110Slot_addOrRemoveRows(3);
                for (i = 0; i < cfgParm.list[2].cmdNum; i++)
                {
                    dataGridView_CmdList_3.Rows[i].Cells[1].Value = cfgParm.list[2].cmdList[i].sId;
                    switch (cfgParm.list[2].cmdList[i].cmd)
                    {
                        case 0x00: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "None"; break;
                        case 0x01: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "01H"; break;
                        case 0x02: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "02H"; break;
                        case 0x03: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "03H"; break;
                        case 0x04: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "04H"; break;
                        case 0x05: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "05H"; break;
                        case 0x06: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "06H"; break;
                        case 0x0F: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "0FH"; break;
                        case 0x10: dataGridView_CmdList_3.Rows[i].Cells[2].Value = "10H"; break;
                    }
                    dataGridView_CmdList_3.Rows[i].Cells[3].Value = cfgParm.list[2].cmdList[i].regAdd;
                    dataGridView_CmdList_3.Rows[i].Cells[4].Value = cfgParm.list[2].cmdList[i].regLen;
                }
            }
            else
            {
                comboBox_Mode_3.SelectedIndex = 1;
                textBox_SlvID_3.Text = cfgParm.list[2].slvId.ToString();
            }


            comboBox_Baud_4.Text = cfgParm.list[3].baud.ToString();
            comboBox_ParityBit_4.SelectedIndex = cfgParm.list[3].parity;
            comboBox_StopBit_4.SelectedIndex = cfgParm.list[3].stop - 1;
            if (cfgParm.list[3].slvId == 0)
            {
                comboBox_Mode_4.SelectedIndex = 0;
                textBox_IdleMs_4.Text = cfgParm.list[3].idleTimMs.ToString();
                textBox_TimoMs_4.Text = cfgParm.list[3].respTimoMs.ToString();
                textBox_WrTryNum_4.Text = cfgParm.list[3].wrTryMax.ToString();
                textBox_CmdNum_4.Text = cfgParm.list[3].cmdNum.ToString();
                dataGridView_TCP110Slot_addOrRemoveRows(4);
                for (i = 0; i < cfgParm.list[3].cmdNum; i++)
                {
                    dataGridView_CmdList_4.Rows[i].Cells[1].Value = cfgParm.list[3].cmdList[i].sId;
                    switch (cfgParm.list[3].cmdList[i].cmd)
                    {
                        case 0x00: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "None"; break;
                        case 0x01: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "01H"; break;
                        case 0x02: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "02H"; break;
                        case 0x03: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "03H"; break;
                        case 0x04: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "04H"; break;
                        case 0x05: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "05H"; break;
                        case 0x06: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "06H"; break;
                        case 0x0F: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "0FH"; break;
                        case 0x10: dataGridView_CmdList_4.Rows[i].Cells[2].Value = "10H"; break;
                    }
                    dataGridView_CmdList_4.Rows[i].Cells[3].Value = cfgParm.list[3].cmdList[i].regAdd;
                    dataGridView_CmdList_4.Rows[i].Cells[4].Value = cfgParm.list[3].cmdList[i].regLen;
                }
            }
            else
            {
                comboBox_Mode_4.SelectedIndex = 1;
                textBox_SlvID_4.Text = cfgParm.list[3].slvId.ToString();
            }

            // Refills the status and data position columns and overwrites every master command's
            // datOffset with values computed from the loaded list.
            calcuteDataMapAddr();
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        private void Button_ReadCfgClick(object sender, EventArgs e)
        {
            this.openFileDialog_CfgFile.InitialDirectory=Application.StartupPath;
			this.openFileDialog_CfgFile.Filter="*配置文件|*.cfg";
			this.openFileDialog_CfgFile.RestoreDirectory=true;
		
			if(this.openFileDialog_CfgFile.ShowDialog()==DialogResult.OK)
			{
				string path=openFileDialog_CfgFile.FileName;
		
				// The file is read in the layout Button_SaveCfgClick writes: a 2-byte
				// little-endian length, then that many struct bytes.
				FileStream fileStream = new FileStream(path, FileMode.Open);
				BinaryReader bw = new BinaryReader(fileStream);

                byte Tmp1 = bw.ReadByte();
                byte Tmp2 = bw.ReadByte();
                UInt16 length = (UInt16)(Tmp1 + Tmp2 * 256);
                // A 16-bit length is at most 65535, so it always fits this 100000-byte buffer; a
                // file shorter than its header claims ends at EndOfStreamException, leaving the
                // rest of the buffer zero.
                byte[] bytes = new byte[100000];

                try
                {
                    for (UInt16 i = 0; i < length; i++)
                    {
                        bytes[i] = bw.ReadByte();
                    }
                }
				catch (EndOfStreamException)
				{
				}
                bw.Close();

                // The struct is rebuilt from offset 0, replacing cfgParm entirely, and then shown
                // on the form.
                cfgParm = (ConfigParm)MyTool.byteArrayToStruct(bytes, 0, typeof(ConfigParm));

                loadCfgParmToWin();
            }

        }

        /// <summary>
        /// TCPCheckBox修改 隐藏标签页 和 串口等参数
        /// </summary>
        private void CheckBox_TCPCheckedChanged(object sender, EventArgs e)
        {
            // Checked: only channel 1's tab remains and its serial fields are hidden, since
            // saveWinToCfgParm writes fixed values for channel 1 in this mode.
            if (checkBox_TCP.Checked)
            {
                tabControl_Main.TabPages.Remove(tabPage_2);
                tabControl_Main.TabPages.Remove(tabPage_3);
                tabControl_Main.TabPages.Remove(tabPage_4);

                label_Baud_1.Visible = false;
                label_DataBit_1.Visible = false;
                label_ParityBit_1.Visible = false;
                label_StopBit_1.Visible = false;
                comboBox_Baud_1.Visible = false;
                comboBox_DataBit_1.Visible = false;
                comboBox_ParityBit_1.Visible = false;
                comboBox_StopBit_1.Visible = false;
            }
            else
            {
                // Unchecked: pages 2-4 are appended after page 1 in order and channel 1's serial
                // fields show again. CheckedChanged fires only on a real change and the box starts
                // unchecked with all pages present, so this branch runs only after the pages were
                // removed.
                tabControl_Main.TabPages.Add(tabPage_2);
                tabControl_Main.TabPages.Add(tabPage_3);
                tabControl_Main.TabPages.Add(tabPage_4);

                label_Baud_1.Visible = true;
                label_DataBit_1.Visible = true;
                label_ParityBit_1.Visible = true;
                label_StopBit_1.Visible = true;
                comboBox_Baud_1.Visible = true;
                comboBox_DataBit_1.Visible = true;
                comboBox_ParityBit_1.Visible = true;
                comboBox_StopBit_1.Visible = true;
            }
        }

        /// <summary>
        /// 配置参数（四个通道）
        /// </summary>
        public struct ConfigParm
        {
            /// <summary>
            /// Four channels stored inline; the constructor allocates list with 4 entries to match
            /// SizeConst.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ConfigParm_One[] list;
        }

        /// <summary>
        /// Modbus指令
        /// </summary>
        public struct ConfigParm_ModCmd
        {
            /// <summary>
            /// Slave address the command is sent to, from the grid's second column.
            /// </summary>
            public byte sId;
            /// <summary>
            /// Function code byte: 0 for None, otherwise 0x01-0x06, 0x0F or 0x10.
            /// </summary>
            public byte cmd;
            /// <summary>
            /// Register start address and register or coil count, from grid columns 3 and 4.
            /// </summary>
            public ushort regAdd;
            public ushort regLen;
            /// <summary>
            /// Byte offset of the command's data in the input or output area, set by
            /// calcuteDataMapAddr.
            /// </summary>
            public ushort datOffset;
        }

        /// <summary>
        /// 单通道配置参数
        /// </summary>
        public struct ConfigParm_One
        {
            /// <summary>
            /// Baud rate; 1500000 on channel 0 marks TCP product mode.
            /// </summary>
            public uint baud;
            /// <summary>
            /// 0 None, 1 Odd, 2 Even, from the parity combo index.
            /// </summary>
            public byte parity;
            /// <summary>
            /// Stop bits as 1 or 2.
            /// </summary>
            public byte stop;
            /// <summary>
            /// Poll idle time and response timeout in milliseconds, from the master-mode boxes.
            /// </summary>
            public ushort idleTimMs;
            public ushort respTimoMs;
            /// <summary>
            /// Write retry count, entered in the range 0-255.
            /// </summary>
            public byte wrTryMax;
            /// <summary>
            /// 0 in master mode, the slave ID otherwise.
            /// </summary>
            public byte slvId;
            /// <summary>
            /// Monitoring combo index, read and written only on channel 0: 0 on, 1 off.
            /// </summary>
            public byte disCmdMonitor;
            /// <summary>
            /// Two filler bytes that put cmdNum at offset 15 and cmdList at 16, giving the 16-byte
            /// fixed part counted in the serial write length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] nc;
            /// <summary>
            /// Number of used entries at the front of cmdList, 0-64.
            /// </summary>
            public byte cmdNum;
            /// <summary>
            /// 64 command slots stored inline, 8 bytes each.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public ConfigParm_ModCmd[] cmdList;
        }

        /// <summary>
        /// 网关命令
        /// </summary>
        public enum SG_CMD_XX : byte
        {
            /// <summary>
            /// Byte 1 of every serial request.
            /// </summary>
            REQ_FLAG = 0x42,
            RES_FLAG = 0x43,
            /// <summary>
            /// Command byte of UDP requests (byte 15) and the value checked at byte 1 of search
            /// replies; serial requests put the same numbers 0x02-0x05 into byte 2 as literals.
            /// </summary>
            SERACH = 0x01,
            READ_CFG = 0x02,
            WRITE_CFG = 0x03,
            RESTART = 0x04,
            RESET = 0x05,
        }
    }
        
    
}
