/*
 * Runs the window that configures and tests an RFID reader board over a serial port, a TCP
 * connection or UDP broadcast. The constructor lists serial ports, baud rates and local IPv4
 * addresses and creates four WinForms timers. Choosing a network card binds a UDP socket and
 * starts a send thread and a receive thread. Most buttons, checkboxes and timer ticks check their
 * input, then pass a MOD_REG_ADD code, written as a literal, to SendWriteRecvProcess or
 * SendReadCfgRecvProcess. The UI shares sendBuffer, sendCount and sendFlag with the send thread,
 * and receiveBuffer, receiveCount and receiveFlag with the receive thread and the serial handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Drawing.Imaging;

namespace IxsaNor
{
    public partial class ReaderHF : Form
    {
        /// <summary>
        /// Outgoing frame for the UDP send thread, which broadcasts its first sendCount bytes when
        /// sendFlag becomes 1, so the bytes and sendCount must be set before the flag is raised.
        /// </summary>
        public byte[] sendBuffer = new byte[65536];
        /// <summary>
        /// Filled from receiveCount on by the UDP receive thread (as receiveFlag directs) and by
        /// the serial DataReceived handler; 65536 bytes hold any single UDP datagram.
        /// </summary>
        public byte[] receiveBuffer = new byte[65536];
        /// <summary>
        /// Block size in bytes: 4 or 8, or 0 when the third option is picked; range checks derive
        /// the highest block address from it (4 → 31, 8 → 15, both covering 128 bytes).
        /// </summary>
        public byte blocksize = 4;
        private bool netCardSelectFirst = true; // 标记是否为第一次选择网卡


        /// <summary>
        /// Builds the controls, fills the port, baud and network-card lists with their first
        /// entries selected, and creates the four timers whose ticks repeat reads and writes on the
        /// UI thread.
        /// </summary>
        public ReaderHF()
        {
            InitializeComponent();

            comboBox_ComBaud.SelectedIndex = 0;

            // The port list is taken once here and refreshed on each dropdown by
            // ComboBox_ComPortSelectedDropDown.
            comboBox_ComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());

            if (comboBox_ComPort.Items.Count > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }

            comboBox_RF_TYPE.SelectedIndex = 0;

            timer = new System.Windows.Forms.Timer();
            timer.Tick += Timer_Tick;

            timer_uid = new System.Windows.Forms.Timer();
            timer_uid.Tick += Timer_uid_Tick;

            timer_hf_write = new System.Windows.Forms.Timer();
            timer_hf_write.Tick += Timer_hf_Write_Tick;

            timer_uhf = new System.Windows.Forms.Timer();
            timer_uhf.Tick += Timer_uhf_Tick;

            var interfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            // The handler is detached while the list is filled, so selecting the first address
            // doesn't fire it; the UDP socket and threads are made only when the user later
            // changes the selection.
            comboBox_NetCard.SelectedIndexChanged -= ComboBox_NetCardSelectedIndexChanged;
            foreach (var networkInterface in interfaces)
            {
                var ipProps = networkInterface.GetIPProperties();

                var unicastAddresses = ipProps.UnicastAddresses;

                foreach (var unicastAddress in unicastAddresses)
                {
                    // Only IPv4 addresses are listed, matching the InterNetwork socket the handler
                    // creates; the loopback address is dropped by the next check.
                    if (unicastAddress.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        string ip = unicastAddress.Address.ToString();
                        if (ip != "127.0.0.1")  // 过滤掉本机回访地址
                        {
                            comboBox_NetCard.Items.Add(ip);
                        }
                    }
                }
                // Runs after each interface, so once any address exists the first one listed is
                // selected.
                if (comboBox_NetCard.Items.Count > 0)
                {
                    comboBox_NetCard.SelectedIndex = 0;
                }
            }
            comboBox_NetCard.SelectedIndexChanged += ComboBox_NetCardSelectedIndexChanged;
            comboBox_oneKeySelect.SelectedIndex = 0;
            // Detached so that setting index 0 doesn't send a block-size write at startup;
            // blocksize is set to 4 by hand to match index 0.
            comboBox_blockSize.SelectedIndexChanged -= ComboBox_blockSizeSelectedIndexChanged;        
            comboBox_blockSize.SelectedIndex = 0;
            blocksize = 4;
            comboBox_blockSize.SelectedIndexChanged += ComboBox_blockSizeSelectedIndexChanged;
        }

        /// <summary>
        /// Rebinds UDP to the chosen local IPv4 address: the old threads and socket are torn down,
        /// then a broadcast-enabled socket is bound to RECEIVE_PORT on that address and a fresh
        /// send thread and receive thread start.
        /// </summary>
        private void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
        {
            // 如果有正在运行的线程，停止它们
            try
            {
                // Any exception here, such as on the first selection when no thread or socket
                // exists yet, is ignored so the rebind still goes ahead.
                t1.Abort(); // 使用 Abort 方法提前终止线程 
                t2.Abort();
                udpSocket.Close();
            }
            catch (Exception) { }

            // Only the text before the first '(' is parsed; if it is not an IP address the method
            // returns and no socket is open.
            string[] address = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress ipAddr;
            if (!IPAddress.TryParse(address[0], out ipAddr)) return;

            try
            {
               
                udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                udpSocket.Bind(new IPEndPoint(ipAddr, RECEIVE_PORT));
                // Broadcast must be enabled on the socket before SendTo can target
                // IPAddress.Broadcast; without it the send throws a SocketException.
                udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);

                // 创建新的发送和接收线程
                createSendReceiveThread();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Both threads are background threads, so they don't keep the process alive after the
        /// window closes; both use the same udpSocket.
        /// </summary>
        private void createSendReceiveThread()
        {
            // 创建并启动发送线程
            t1 = new Thread(sendMsg);
            t1.IsBackground = true;
            t1.Start();

            // 创建并启动接收线程
            t2 = new Thread(receiveMsg);
            t2.IsBackground = true;
            t2.Start();
        }

        /// <summary>
        /// Polls sendFlag once per millisecond; on 1 it clears the flag before sending, so one
        /// raise gives exactly one datagram of sendCount bytes to SEND_PORT. Any exception, such as
        /// the socket closing during a rebind, ends the loop and the thread.
        /// </summary>
        private void sendMsg()
        {
            try
            {
                // 持续发送数据，直到线程被终止
                while (true)
                {
                    if (sendFlag == 1)
                    {
                        sendFlag = 0;
                        // 使用 SocketFlags.None 替代 0
                        EndPoint sendEp = new IPEndPoint(IPAddress.Broadcast, SEND_PORT);
                        udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, sendEp);

                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception ex)
            {
                // 记录异常信息（可以写入日志或者通过其他方式通知主线程）
                Console.WriteLine("发送线程出现异常: " + ex.Message);
            }
        }

        /// <summary>
        /// Blocks on ReceiveFrom and routes each datagram by receiveFlag: 1 overwrites from the
        /// start of receiveBuffer, 2 appends after receiveCount, and any other value drops it. Any
        /// exception, such as the socket being closed, ends the thread.
        /// </summary>
        private void receiveMsg()
        {
            try
            {
            while (true)
            {
                EndPoint recEp = new IPEndPoint(IPAddress.Any, 0);
                // A fresh buffer for each datagram; at 65536 bytes it holds the largest UDP
                // payload.
                byte[] buffer = new byte[65536];
                int recLen = udpSocket.ReceiveFrom(buffer, ref recEp);
                
                if (receiveFlag == 1)
                {
                    receiveCount = 0;
                    // Mode 1 keeps only the latest datagram: two 33-byte replies leave
                    // receiveCount at 33. No bound check is needed because writing starts at 0 and
                    // a datagram is never longer than the buffer.
                    for (int j = 0; j < recLen; j++)
                    {
                        this.receiveBuffer[this.receiveCount++] = buffer[j];
                    }


                }
                else if (receiveFlag == 2)
                {
                    // Mode 2 collects the replies of several devices one after another; the length
                    // check stops at 65536 bytes and drops anything beyond.
                    for (int j = 0; j < recLen && this.receiveCount < this.receiveBuffer.Length; j++)
                    {
                        this.receiveBuffer[this.receiveCount++] = buffer[j];
                    }
                }
                
            }
            }
            catch (Exception ex)
            {
                Console.WriteLine("接收线程出现异常: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the serial port's worker thread. Each pass reads every pending byte into
        /// receiveBuffer at receiveCount. When resplen is 0 the chunk is logged in hex and
        /// receiveCount is reset; otherwise chunks build up. The loop repeats while more bytes have
        /// arrived.
        /// </summary>
        private void SerialPort_CfgDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            Int32 length;
            byte[] receiveData;
            string timestamp = string.Empty;

            MethodInvoker HFinvoker = null;

            //用于更新窗口对象
            try
            {
                do
                {
                    length = serialPort_Cfg.BytesToRead;

                    serialPort_Cfg.Read(receiveBuffer, receiveCount, length);

                    if (length > 0 && resplen == 0)//有回码
                    {
                        receiveData = new byte[length];
                        Array.Copy(receiveBuffer, receiveCount, receiveData, 0, length);
                        timestamp = DateTime.Now.ToString("HH:mm:ss.fff") + " Recv ";
                        // BitConverter gives "0A-1B"; the dashes become spaces, and two newlines
                        // leave a blank line after each entry.
                        timestamp += BitConverter.ToString(receiveData).Replace("-", " ");
                        timestamp += Environment.NewLine;
                        timestamp += Environment.NewLine;

                        {
                            if (HFinvoker == null)
                            {
                                /* 匿名函数 */
                                HFinvoker = delegate
                                {
                                    textBox_Log.AppendText(timestamp);
                                    textBox_Log.SelectionStart = textBox_Log.Text.Length;
                                    textBox_Log.SelectionLength = 0;
                                    textBox_Log.ScrollToCaret();
                                };
                            }

                            // BeginInvoke queues the log update on the UI thread, where the text
                            // box must be touched, without blocking this serial thread.
                            BeginInvoke(HFinvoker);
                        }
                        // Reset before the addition below, so receiveCount ends equal to the chunk
                        // length; for example, a logged 5-byte chunk leaves it at 5.
                        receiveCount = 0;
                    }
                    receiveCount += length;
                } while (serialPort_Cfg.BytesToRead > 0);

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("接收串口数据时出错: " + ex.Message);
            }
        }

        //com端读写流报文
        private void Button_OpenComClick(object sender, EventArgs e)
        {

            // The caption holds the state: "打开" means the port is closed and this click opens it,
            // and "关闭" means it is open and this click closes it.
            if (button_OpenCom.Text.Trim() == "打开")
            {
                // An empty name or "COMO" is refused before any setting is applied.
                if (comboBox_ComPort.Text == "COMO" || comboBox_ComPort.Text == "")
                {
                    MessageBox.Show("串口不存在，请选择正确串口！", "Error");  //无串口打开
                    return;
                }

                serialPort_Cfg.PortName = comboBox_ComPort.Text;                        //获取com名字
                // The baud rate comes from the combo text; the frame format is fixed at 8 data
                // bits, one stop bit and no parity.
                serialPort_Cfg.BaudRate = Int32.Parse(comboBox_ComBaud.Text);           //将字符串转换为32比特整数
                serialPort_Cfg.DataBits = 8;
                serialPort_Cfg.StopBits = System.IO.Ports.StopBits.One;
                serialPort_Cfg.Parity = System.IO.Ports.Parity.None;
                try
                {
                    serialPort_Cfg.Open();                                              //打开串口，异常时跳到catch
                }
                catch
                {
                    MessageBox.Show("打开串口失败，请关闭其他占用此串口的程序！", "Error");  //打开串口失败弹窗
                    return;
                }
                // The port, the baud and groupBox3 stay locked while the port is open, so they
                // can't change under it.
                button_OpenCom.Text = "关闭";
                comboBox_ComBaud.Enabled = false;
                comboBox_ComPort.Enabled = false;
                groupBox3.Enabled = false;
            }
            else if (button_OpenCom.Text == "关闭")
            {
                // All four repeat timers stop before the port closes, so no later tick sends to a
                // closed port.
                if (timer.Enabled)
                {
                    timer.Stop();
                }

                if (timer_uid.Enabled)
                {
                    timer_uid.Stop();
                }

                if (timer_uhf.Enabled)
                {
                    timer_uhf.Stop();
                }

                if (timer_hf_write.Enabled)
                {
                    timer_hf_write.Stop();
                }
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开";
                comboBox_ComBaud.Enabled = true;
                comboBox_ComPort.Enabled = true;
                groupBox3.Enabled = true;
            }
        }

        //保存波特率
        private void Button_BudCfgClick(object sender, EventArgs e)
        {
            // 10005 is RTU_BAUD (0x2715).
            SendWriteRecvProcess(0, 10005);
        }

        /// <summary>
        /// Toggles the TCP link. With no connected client it connects to the entered IP and port
        /// and starts TcpReceiveData on a background thread; otherwise it stops the repeat timers
        /// and closes the client. A failure in either branch only shows a message.
        /// </summary>
        private void Button_OpenTcpClick(object sender, EventArgs e)
        {
            if (client == null || client.Connected == false)
            {
                try
                {
                    string ipStr = comboBox_IP.Text;
                    // A bad port number or IP text throws here and is caught below, leaving the
                    // button and groupBox1 unchanged.
                    int port = Int32.Parse(textBox_Port.Text);

                    client = new TcpClient();
                    client.Connect(IPAddress.Parse(ipStr), port);

                    networkStream = client.GetStream();

                    button_OpenTcp.Text = "断开";
                    groupBox1.Enabled = false;

                    tcpReceiveThread = new Thread(TcpReceiveData);
                    tcpReceiveThread.IsBackground = true;
                    tcpReceiveThread.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("连接失败" + ex.Message);  // 错误信息弹窗
                }
            }
            else
            {
                try
                {
                    if (timer.Enabled)
                    {
                        timer.Stop();
                    }

                    if (timer_uid.Enabled)
                    {
                        timer_uid.Stop();
                    }

                    if (timer_uhf.Enabled)
                    {
                        timer_uhf.Stop();
                    }

                    if (timer_hf_write.Enabled)
                    {
                        timer_hf_write.Stop();
                    }
                    client.Close();
                    // Setting client to null sends the next click down the connect branch.
                    client = null;
                    button_OpenTcp.Text = "连接";
                    groupBox1.Enabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("断开失败" + ex.Message);  // 错误信息弹窗
                }
            }
        }

        //更新com口
        private void ComboBox_ComPortSelectedDropDown(object sender, EventArgs e)
        {
            // Refilled on each dropdown, so ports plugged in after startup appear.
            comboBox_ComPort.Items.Clear();
            comboBox_ComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        //搜索下拉框选项
        private void comboBox_IPDropDown(object sender, EventArgs e)
        {
            // Builds a 15-byte discovery frame: a fixed 11-byte prefix, a device-type byte from
            // comboBox_RF_TYPE at index 11, and three fixed bytes. The frame goes out only if a
            // network card was chosen, since only then does the send thread exist.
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

            if (comboBox_RF_TYPE.SelectedIndex == 0)  //13.56hMHZ 0x20
            {
                sendBuffer[11] = 0x20;
            }
            else if (comboBox_RF_TYPE.SelectedIndex == 1)  //134.2KHZ 0x21
            {
                sendBuffer[11] = 0x21;
            }
            else if (comboBox_RF_TYPE.SelectedIndex == 2)  //UHF 0x25
            {
                sendBuffer[11] = 0x25;
            }
            else
            {
                MessageBox.Show("选择板参里的设备类型");
            }

            sendBuffer[12] = 0x00;
            sendBuffer[13] = 0x01;
            sendBuffer[14] = 0x01;
            sendCount = 15;
            // sendCount is set before sendFlag, so the send thread sees a whole frame. receiveFlag
            // 2 with receiveCount 0 makes the receive thread append every reply.
            sendFlag = 1;
            receiveCount = 0;
            receiveFlag = 2;
            // The UI thread sleeps for one second as the reply window, so the window does not
            // respond during that time.
            Thread.Sleep(1000);

            // Clearing both flags ends the collection; later datagrams are dropped by the receive
            // thread.
            sendFlag = 0;
            receiveFlag = 0;
            byte[] mac = new byte[33];
            // Replies are read as 33-byte records and a partial trailing record is ignored; for
            // example, 70 bytes give 2 entries.
            int number = receiveCount / 33;
            comboBox_IP.Items.Clear();
            for (int i = 0; i < number; i++)
            {
                for (int j = 0; j < 33; j++)
                {
                    mac[j] = receiveBuffer[33 * i + j];
                }
                // Bytes 7 to 10 of each record form the dotted address shown; for example, C0 A8
                // 01 0A gives 192.168.1.10.
                string t0 = mac[7].ToString();
                string t1 = mac[8].ToString();
                string t2 = mac[9].ToString();
                string t3 = mac[10].ToString();
                string ip_address = t0 + "." + t1 + "." + t2 + "." + t3;

                comboBox_IP.Items.Add(ip_address);
            }
        }

        //复位
        private void Button_RSTClick(object sender, EventArgs e)
        {
            // 10001 is BD_RST (0x2711).
            SendWriteRecvProcess(0, 10001);
        }

        //读取RFID配置
        private void button_ReadAllCfgClick(object sender, EventArgs e)
        {
            // While readflag is 1, the change handlers that check it skip their writes, so
            // controls changed during these reads send nothing back to the device.
            readflag = 1;
            // Reads BD_CFG (10000), then HF_RD_BLOCK_SIZE (10017) for device type 0 or UHF_RD_RF
            // (10032) for types 1 and 2.
            SendReadCfgRecvProcess(0, 10000);

            if (comboBox_RF_TYPE.SelectedIndex == 0)
            {
                SendReadCfgRecvProcess(0, 10017);
            }
            else if (comboBox_RF_TYPE.SelectedIndex == 1 || comboBox_RF_TYPE.SelectedIndex == 2)
            {
                SendReadCfgRecvProcess(0, 10032);
            }
            else
            {
                MessageBox.Show("请选择板子参数中的设备类型");
            }
            readflag = 0;
        }

        /// <summary>
        /// Shows only the groups for the chosen type: index 0 enables groupBox4 and groupBox6 and
        /// disables groupBox7 and groupBox8, and any other index swaps them.
        /// </summary>
        private void ComboBox_RF_TYPESelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_RF_TYPE.SelectedIndex == 0)
            {
                groupBox7.Enabled = false;
                groupBox8.Enabled = false;
                groupBox4.Enabled = true;
                groupBox6.Enabled = true;
            }
            else
            {
                // Index 2 relabels label39 and disables comboBox_UHF_RegularType; index 1 restores
                // the label and turns comboBox_quickRF into a list-only dropdown.
                if (comboBox_RF_TYPE.SelectedIndex == 2)
                {
                    label39.Text = "    地区";
                    comboBox_UHF_RegularType.Enabled = false;
                }
                else
                {
                    label39.Text = "快捷模式";
                    comboBox_UHF_RegularType.Enabled = true;
                    comboBox_quickRF.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBox_quickRF.Enabled = true;
                }
                groupBox4.Enabled = false;
                groupBox6.Enabled = false;
                groupBox7.Enabled = true;
                groupBox8.Enabled = true;
            }
        }


        //保存从机地址
        private void Button_SlaveAddCfgClick(object sender, EventArgs e)
        {
            // 10004 is RTU_ADD (0x2714).
            SendWriteRecvProcess(0, 10004);
        }

        //保存连接模块使能
        private void Button_TcpflagClick(object sender, EventArgs e)
        {
            // 10006 is TCP_FLAG (0x2716).
            SendWriteRecvProcess(0, 10006);
        }

        //保存MAC地址
        private void Button_MacCfgClick(object sender, EventArgs e)
        {
            // 10008 is TCP_MAC (0x2718).
            SendWriteRecvProcess(0, 10008);
        }

        //测试绿灯
        private void Button_blinkClick(object sender, EventArgs e)
        {
            // Device choice maps to a blink code: 0 → 0xE1 BD_RED_BLINK, 1 → 0xE2 BD_GREEN_BLINK,
            // 2 → 0xE0 BD_BEEP_BLINK.
            if (comboBox_BD_DEV.SelectedIndex == 0)
            {
                SendWriteRecvProcess(0, (byte)0xE1);
            }
            else if (comboBox_BD_DEV.SelectedIndex == 1)
            {
                SendWriteRecvProcess(0, (byte)0xE2);
            }
            else if (comboBox_BD_DEV.SelectedIndex == 2)
            {
                SendWriteRecvProcess(0, (byte)0xE0);
            }
            else
            {
                MessageBox.Show("请先选择一个测试类型");
            }
        }

        //保存绿灯状态
        private void CheckBox_greenCfgCheckedChanged(object sender, EventArgs e)
        {
            // Skipped during a configuration read; otherwise writes BD_GREEN_CFG (10003).
            if (readflag == 0)
            {
                SendWriteRecvProcess(0, 10003);
            }
        }

        //保存蜂鸣器状态
        private void CheckBox_beepCfgCheckedChanged(object sender, EventArgs e)
        {
            // Skipped during a configuration read; otherwise writes BD_BEEP_CFG (10002).
            if (readflag == 0)
            {
                SendWriteRecvProcess(0, 10002);
            }
        }

        //断电复位
        private void ComboBox_ReservedSelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes BD_CFG (10000), then clears the selection with the handler detached so the
            // clearing doesn't send a second write; each pick sends one write.
            SendWriteRecvProcess(0, 10000);
            comboBox_Reserved.SelectedIndexChanged -= ComboBox_ReservedSelectedIndexChanged;

            comboBox_Reserved.SelectedIndex = -1;       // 清空选项
            comboBox_Reserved.SelectedIndexChanged += ComboBox_ReservedSelectedIndexChanged;
        }

        //保存页码
        private void Button_PageClick(object sender, EventArgs e)
        {
            // 10018 is HF_RD_PAGE (0x2722).
            SendWriteRecvProcess(0, 10018);
        }

        //保存块大小
        private void ComboBox_blockSizeSelectedIndexChanged(object sender, EventArgs e)
        {
            // During a configuration read the new index must not be written back to the device.
            if (readflag != 0)
            {
                return;
            }

            // Each branch sets blocksize first and then writes HF_RD_BLOCK_SIZE (10017); index 2
            // leaves the size unknown (0), so later range checks read it from the device or
            // refuse.
            if (comboBox_blockSize.SelectedIndex == 2)
            {
                blocksize = 0;
                SendWriteRecvProcess(0, 10017);
            }
            else if (comboBox_blockSize.SelectedIndex == 0)//4byte
            {
                blocksize = 4;
                SendWriteRecvProcess(0, 10017);
            }
            else if (comboBox_blockSize.SelectedIndex == 1)//8byte
            {
                blocksize = 8;
                SendWriteRecvProcess(0, 10017);
            }
        }

        //读UID
        private void Button_ReadUIDClick(object sender, EventArgs e)
        {
            SendReadCfgRecvProcess(0, (byte)0x40);
        }

        //读块
        private void Button_readBlockClick(object sender, EventArgs e)
        {
            byte addr;
            byte blockmax = 0;

            // The highest block address follows from the 128-byte area: 4-byte blocks give 0–31
            // and 8-byte blocks give 0–15.
            if (comboBox_blockSize.SelectedIndex == 0)//4byte
            {
                blockmax = 31;
            }
            else if (comboBox_blockSize.SelectedIndex == 1)//8byte
            {
                blockmax = 15;
            }
            else
            {
                // For the third option the size is read from the device first. blockmax then comes
                // from blocksize, and any value other than 4 or 8 gives 0, so only address 0
                // passes.
                SendReadCfgRecvProcess(0, 10017);//获取块大小
                blockmax = (byte)(blocksize == 8 ? 15 : (blocksize == 4 ? 31 : 0));
            }

            // TryParse also refuses values over 255 before the range check.
            if (!byte.TryParse(textBox_add.Text, out addr))
            {
                MessageBox.Show("请输入自动读地址，范围0-33");
                return;
            }

            if (addr > blockmax)
            {
                MessageBox.Show($"请输入自动读地址，范围0-{blockmax}");
                return;

            }

            // The block address itself is the register, counted from HF_DATA_S (0x00); for
            // example, block 5 reads register 5.
            SendReadCfgRecvProcess(0, addr);
        }

        //写块
        private void Button_writeBlockClick(object sender, EventArgs e)
        {
            byte addr;
            byte blockmax = 0;
            // Same block-range rules as reading a block.
            if (comboBox_blockSize.SelectedIndex == 0)//4byte
            {
                blockmax = 31;
            }
            else if (comboBox_blockSize.SelectedIndex == 1)//8byte
            {
                blockmax = 15;
            }
            else
            {
                SendReadCfgRecvProcess(0, 10017);//获取块大小
                blockmax = (byte)(blocksize == 8 ? 15 : (blocksize == 4 ? 31 : 0));
            }

            if (!byte.TryParse(textBox_add.Text, out addr))
            {
                MessageBox.Show("请输入自动读地址，范围0-33");
                return;
            }

            if (addr > blockmax)
            {
                MessageBox.Show($"请输入自动读地址，范围0-{blockmax}");
                return;
            }

            // Parses the already checked text again to the same byte, which is used as the
            // register address.
            SendWriteRecvProcess(0, Convert.ToByte(textBox_add.Text));

        }

        //连续读
        private void CheckBox_Con_ReadCheckedChanged(object sender, EventArgs e)
        {
            int interval = 0;

            // isContinuously mirrors the checkbox; Timer_Tick checks it, so a tick already queued
            // after unchecking sends nothing.
            isContinuously = checkBox_Con_Read.Checked;
            if (isContinuously)
            {
                if (!byte.TryParse(textBox_add.Text, out byte addr))
                {
                    MessageBox.Show("请输入自动读地址，范围0-63");
                    // Setting Checked to false runs this handler again, which takes the else
                    // branch and stops the timer.
                    checkBox_Con_Read.Checked = false;
                    return;
                }

                if (addr > 64)
                {
                    MessageBox.Show("请输入自动读地址，范围0-63");
                    checkBox_Con_Read.Checked = false;
                    return;
                }

                if (!byte.TryParse(textBox_bnum.Text, out byte bnum))
                {
                    MessageBox.Show("输入的内容无法转换为 byte 类型，请输入有效的整数值。");
                    checkBox_Con_Read.Checked = false;
                    return;
                }

                // The start address plus the block count times the block size must stay within
                // 128; for example, address 10 with 20 four-byte blocks gives 90 and passes, while
                // 30 blocks gives 130 and fails.
                if ((addr + bnum * blocksize) > 128)
                {
                    MessageBox.Show("输入的内容无法转换为 byte 类型，请输入有效的整数值。");
                    checkBox_Con_Read.Checked = false;
                    return;
                }

                // 获取用户输入的时间间隔
                if (int.TryParse(textBox_ContinuePeriod.Text, out interval))
                {
                    // Intervals below 10 ms are refused; the value becomes timer.Interval in
                    // milliseconds.
                    if (interval < 10)
                    {
                        MessageBox.Show("取值范围为10-2,147,483,648");  // 错误信息弹窗
                        checkBox_Con_Read.Checked = false;
                        return;
                    }
                    // 设置定时器的时间间隔
                    timer.Interval = interval;

                    // 启动定时器
                    timer.Start();
                }
                else
                {
                    MessageBox.Show("请输入有效的时间间隔");  // 错误信息弹窗
                    checkBox_Con_Read.Checked = false;
                }
            }
            else
            {
                // 如果 CheckBox 不选中，则停止连续发送
                timer.Stop();
            }
        }

        //连续读定时器
        private void Timer_Tick(object sender, EventArgs e)
        {
            // 如果 CheckBox 选中，则发送数据
            if (isContinuously)
            {
                try
                {
                    // Only the address is sent on each tick, and textBox_add is parsed again every
                    // time, so editing it while running changes the block read; a parse failure is
                    // caught and shown.
                    SendReadCfgRecvProcess(0, Convert.ToUInt16(textBox_add.Text));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("发送数据时出错: " + ex.Message);  // 错误信息弹窗
                }
            }
        }

        //连续读UID
        private void CheckBox_con_ReadUIDCheckedChanged(object sender, EventArgs e)
        {
            int interval = 0;
            // No minimum interval is enforced here, and it shares textBox_ContinuePeriod with
            // repeated block reads.
            isContinuously_uid = checkBox_con_ReadUID.Checked;
            if (isContinuously_uid)
            {
                // 获取用户输入的时间间隔
                if (int.TryParse(textBox_ContinuePeriod.Text, out interval))
                {
                    // 设置定时器的时间间隔
                    timer_uid.Interval = interval;

                    // 启动定时器
                    timer_uid.Start();
                }
                else
                {
                    MessageBox.Show("请输入有效的时间间隔");  // 错误信息弹窗
                    checkBox_con_ReadUID.Checked = false;
                }
            }
            else
            {
                // 如果 CheckBox 不选中，则停止连续发送
                timer_uid.Stop();
            }
        }
        //连续读UID定时器
        private void Timer_uid_Tick(object sender, EventArgs e)
        {
            if (isContinuously_uid)
            {
                try
                {
                    // 0x40 is HF_DATA_UID.
                    SendReadCfgRecvProcess(0, 0x40);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("发送数据时出错: " + ex.Message);  // 错误信息弹窗
                }
            }
        }

        /// <summary>
        /// Starts or stops repeated block writes using the shared period text; each tick of
        /// timer_hf_write writes the block whose address is in textBox_add.
        /// </summary>
        private void CheckBox_HF_Con_WriteCheckedChanged(object sender, EventArgs e)
        {
            int interval = 0;
            isContinuously_hfwrite = checkBox_HF_Con_Write.Checked;
            if (isContinuously_hfwrite)
            {
                // 获取用户输入的时间间隔
                if (int.TryParse(textBox_ContinuePeriod.Text, out interval))
                {
                    // 设置定时器的时间间隔
                    timer_hf_write.Interval = interval;

                    // 启动定时器
                    timer_hf_write.Start();
                }
                else
                {
                    MessageBox.Show("请输入有效的时间间隔");  // 错误信息弹窗
                    checkBox_HF_Con_Write.Checked = false;
                }
            }
            else
            {
                // 如果 CheckBox 不选中，则停止连续发送
                timer_hf_write.Stop();
            }
        }

        //连续写定时器
        private void Timer_hf_Write_Tick(object sender, EventArgs e)
        {
            if (isContinuously_hfwrite)
            {
                try
                {
                    // Convert.ToByte throws on text that is not a number or is over 255; the catch
                    // reports it and the timer keeps running.
                    SendWriteRecvProcess(0, Convert.ToByte(textBox_add.Text));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("发送数据时出错: " + ex.Message);  // 错误信息弹窗
                }
            }
        }

        //自动读开关
        private void Button_autoSetClick(object sender, EventArgs e)
        {
            // The caption holds the state: "自动读开" means auto-read is off and this click turns it
            // on.
            if (button_autoSet.Text == "自动读开")
            {
                // Only card type index 0 is accepted.
                if (comboBox_cardType.SelectedIndex != 0)
                {
                    MessageBox.Show("请先选择自动读卡类型");  // 报错弹窗
                    return;
                }

                // TryParse fails above 65535, and the next check sets a 10 floor.
                if (!ushort.TryParse(textBox_periodAutoHF.Text, out ushort period))
                {
                    MessageBox.Show("textBox_periodAutoHF的内容无法转换为 ushort 类型");  // 报错弹窗
                    return;
                }

                if (period < 10)
                {
                    MessageBox.Show("输入10-65536之间的数");  // 报错弹窗
                    return;
                }

                // Block mode needs a known block size (4 or 8); UID mode needs no further checks.
                if (comboBox_dataType.SelectedIndex == 1)//块
                {
                    byte blockmax = 0;
                    if (blocksize == 4)//4byte
                    {
                        blockmax = 31;
                    }
                    else if (blocksize == 8)//8byte
                    {
                        blockmax = 15;
                    }
                    else
                    {
                        MessageBox.Show("请先读取块大小");  // 报错弹窗
                        return;
                    }

                    if (!byte.TryParse(textBox_addAuto.Text, out byte addauto))
                    {
                        MessageBox.Show("输入的内容无法转换为 byte 类型");  // 报错弹窗
                        return;
                    }

                    if (addauto > blockmax)
                    {
                        MessageBox.Show($"地址范围必须为{blockmax}以内");  // 报错弹窗
                        return;
                    }

                    if (!byte.TryParse(textBox_blockNumAuto.Text, out byte blocknumauto))
                    {
                        MessageBox.Show("输入的内容无法转换为 byte 类型");  // 报错弹窗
                        return;
                    }

                    // (start + count) × size must be at most 128, and count at least 1; for
                    // example, size 4, start 30 and count 2 give 128 and pass, while count 3 gives
                    // 132 and fails.
                    if (((addauto + blocknumauto) * blocksize > 128) || blocknumauto == 0)
                    {
                        MessageBox.Show("读取范围在128字节以内");  // 报错弹窗
                        return;
                    }
                }
                else if (comboBox_dataType.SelectedIndex == 0)//UID
                {

                }
                else
                {
                    MessageBox.Show("请选择自动读数据类型");  // 报错弹窗
                    return;
                }

                // HF_RD_AUTO (10019) is written with first argument 0 to switch on and 1 to switch
                // off; the caption changes only after the call returns.
                SendWriteRecvProcess(0, 10019);

                button_autoSet.Text = "自动读关";

            }
            else if (button_autoSet.Text == "自动读关")
            {
                SendWriteRecvProcess(1, 10019);
                button_autoSet.Text = "自动读开";
            }
        }


        //保存统一配置使能
        private void CheckBox_upCfgCheckedChanged(object sender, EventArgs e)
        {
            if (readflag == 0)
            {
                // 10022 is HF_RD_AUTO_ONOFF (0x2726).
                SendWriteRecvProcess(0, 10022);
            }
        }

        //读缓存
        private void Button_HF_ReadCacheClick(object sender, EventArgs e)
        {
            if (!byte.TryParse(textBox_addAuto.Text, out byte addr))
            {
                MessageBox.Show("请输入自动读地址，范围0-63");
                return;
            }

            // Cache slots run from 0 to 31.
            if (addr > 31)
            {
                MessageBox.Show("请输入自动读地址，范围0-63");
                return;
            }

            // Slots are two codes apart from HF_DATA_CACHE (80 = 0x50): slot 5 → 90 and slot 31 →
            // 142 (0x8E), so the byte conversion can't overflow.
            SendReadCfgRecvProcess(0, Convert.ToByte((addr * 2) + 80));

        }

        //连续读超高频
        private void CheckBox_UHF_con_ReadCheckedChanged(object sender, EventArgs e)
        {
            int interval = 0;

            // UHF uses its own period box, textBox_ContinuePeriodUHF, and enforces no minimum.
            isContinuously_uhf = checkBox_UHF_con_Read.Checked;
            if (isContinuously_uhf)//勾选
            {
                // 获取用户输入的时间间隔
                if (int.TryParse(textBox_ContinuePeriodUHF.Text, out interval))
                {
                    // 设置定时器的时间间隔
                    timer_uhf.Interval = interval;
                    // 启动定时器
                    timer_uhf.Start();
                }
                else
                {
                    MessageBox.Show("请输入有效的时间间隔");
                    checkBox_UHF_con_Read.Checked = false;
                }
            }
            else
            {
                // 如果 CheckBox 不选中，则停止连续发送
                timer_uhf.Stop();
            }
        }

        //连续读超高频定时器
        private void Timer_uhf_Tick(object sender, EventArgs e)
        {
            // 如果 CheckBox 选中，则发送数据
            if (isContinuously_uhf)
            {
                try
                {
                    // The selection maps to a read code: 0 → 0xB0 UHF_DATA_EPC, 1 → 0xC0
                    // UHF_DATA_EPC_TID, 2 → 0xD0 UHF_DATA_EPC_USER. With no choice the timer stops
                    // so the prompt doesn't repeat on each tick, though the checkbox stays
                    // checked.
                    switch (comboBox_oneKeySelect.SelectedIndex)
                    {
                        case 0:
                            SendReadCfgRecvProcess(0, (byte)0xB0);
                            break;
                        case 1:
                            SendReadCfgRecvProcess(0, (byte)0xC0);
                            break;
                        case 2:
                            SendReadCfgRecvProcess(0, (byte)0xD0);
                            break;
                        default:
                            MessageBox.Show("请先选择一键读类型");  // 提示弹窗
                            timer_uhf.Stop();
                            return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("发送数据时出错: " + ex.Message);  // 错误信息弹窗
                }
            }
        }

        //发声灯开关
        private void Button_stateOnClick(object sender, EventArgs e)
        {
            // The device choice maps to an on/off code: 0 → 0xE5 BD_RED_ONOFF, 1 → 0xE6
            // BD_GREEN_ONOFF, 2 → 0xE4 BD_BEEP_ONOFF.
            ushort tone = 0;
            switch (comboBox_BD_DEV.SelectedIndex)
            {
                case 0:
                    tone = 0xE5;
                    break;
                case 1:
                    tone = 0xE6;
                    break;
                case 2:
                    tone = 0xE4;
                    break;
                default:
                    MessageBox.Show("请先选择一个测试类型"); // 报错弹窗
                    return;
            }
            // The caption shows the next action: at "开" it sends first argument 1 and shows "关";
            // at "关" it sends 0 and shows "开".
            if (button_stateOn.Text == "开")
            {
                button_stateOn.Text = "关";
                SendWriteRecvProcess(1, tone);
            }
            else if (button_stateOn.Text == "关")
            {
                button_stateOn.Text = "开";
                SendWriteRecvProcess(0, tone);
            }

        }

        //保存RFID持续读使能
        private void CheckBox_rmCfgCheckedChanged(object sender, EventArgs e)
        {
            if (readflag == 0)
            {
                // 10023 is HF_RD_AUTO_RM (0x2727).
                SendWriteRecvProcess(0, 10023);
            }
        }

        //UHF保存RF
        private void Button_UHF_setRFClick(object sender, EventArgs e)
        {
            // 10032 is UHF_RD_RF (0x2730).
            SendWriteRecvProcess(0, 10032);
        }

        //一键读取
        private void Button_OneKeyClick(object sender, EventArgs e)
        {
            // Same mapping as Timer_uhf_Tick, done once.
            switch (comboBox_oneKeySelect.SelectedIndex)
            {
                case 0:
                    SendReadCfgRecvProcess(0, (byte)0xB0);
                    break;
                case 1:
                    SendReadCfgRecvProcess(0, (byte)0xC0);
                    break;
                case 2:
                    SendReadCfgRecvProcess(0, (byte)0xD0);
                    break;
                default:
                    MessageBox.Show("请先选择一键读取类型");  // 报错弹窗
                    break;
            }
        }

 
        //保存超高频统一配置使能
        private void CheckBox_UHF_upCfgCheckedChanged(object sender, EventArgs e)
        {
            if (readflag == 0)
            {
                // 10036 is UHF_RD_AUTO_ONOFF (0x2734).
                SendWriteRecvProcess(0, 10036);
            }
        }

        private void CheckBox_UHF_rmCfgCheckedChanged(object sender, EventArgs e)
        {
            
            if (readflag == 0)
            {
                // Skipped during a configuration read; otherwise writes UHF_RD_AUTO_RM (10034 =
                // 0x2732).
                SendWriteRecvProcess(0, 10034);
            }
        }

        private void ComboBox_quickRFSelectedIndexChanged(object sender, EventArgs e)
        {
            if (readflag == 0)
            {
                // Skipped during a configuration read; otherwise writes UHF_RD_RF_QUICK (10037 =
                // 0x2735).
                SendWriteRecvProcess(0, 10037);
            }
        }

        /// <summary>
        /// The three UHF write buttons all target UHF_DATA_W (0xA0) and differ only in the first
        /// argument: 3 here, 1 for the EPC button, 0 for Button10.
        /// </summary>
        private void Button_WriteUserClick(object sender, EventArgs e)
        {
            SendWriteRecvProcess(3, (byte)0xA0);
        }

        private void Button_WriterEPCClick(object sender, EventArgs e)
        {
            SendWriteRecvProcess(1, (byte)0xA0);

        }

        private void Button10Click(object sender, EventArgs e)
        {
            SendWriteRecvProcess(0, (byte)0xA0);
        }

        private void Button_UHF_autosetClick(object sender, EventArgs e)
        {
            // 10033 is UHF_RD_AUTO (0x2731), written with first argument 2.
            SendWriteRecvProcess(2, 10033);
        }

        private void Button_UHF_ReadCacheClick(object sender, EventArgs e)
        {
            // Indices are shifted by one against the one-key list: 1 → 0xB0, 2 → 0xC0, 3 → 0xD0;
            // index 0 only shows a prompt.
            switch (comboBox_AutoType.SelectedIndex)
            {
                case 1:
                    SendReadCfgRecvProcess(0, (byte)0xB0);
                    break;
                case 2:
                    SendReadCfgRecvProcess(0, (byte)0xC0);
                    break;
                case 3:
                    SendReadCfgRecvProcess(0, (byte)0xD0);
                    break;
                default:
                    MessageBox.Show("未选择自动读取类型"); //报错弹窗
                    break;
            }
        }

        private void ComboBox_UHF_RegularTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (readflag == 0)
            {
                // 10035 is UHF_RD_SECTOR (0x2733).
                SendWriteRecvProcess(0, 10035);
            }
        }

        private void TextBox_epc_lTextGotFocus(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // The ScrollBar fore color marks gray hint text; the box is cleared only while that
            // color is set, so text the user typed survives later focus.
            if (textBox.ForeColor == SystemColors.ScrollBar)
            {
                textBox.Text = "";  // 清空文本框
                textBox.ForeColor = SystemColors.ControlText; // 恢复文本框的文字显颜色设置为控件文字颜色
            }
        }

        private void TextBox_tid_lTextGotFocus (object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Same hint-text rule as the EPC box.
            if (textBox.ForeColor == SystemColors.ScrollBar)
            {
                textBox.Text = "";  // 清空文本框
                textBox.ForeColor = SystemColors.ControlText; // 恢复文本框的文字显颜色设置为控件文字颜色
            }
        }

        private void TextBox_usr_lTextGotFocus(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // Same hint-text rule as the EPC box.
            if (textBox.ForeColor == SystemColors.ScrollBar)
            {
                textBox.Text = "";  // 清空文本框
                textBox.ForeColor = SystemColors.ControlText; // 恢复文本框的文字显颜色设置为控件文字颜色
            }
        }

        /// <summary>
        /// Frees the components container only on explicit disposal, not during finalization, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
