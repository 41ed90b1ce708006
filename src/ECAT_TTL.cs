/*
 * Reads and writes a gateway's serial settings over a separate configuration serial link. The user
 * picks a port and opens it at a fixed 9600 8N1. The Get and Configure buttons then build a
 * request frame in sendBuffer, write it, and poll receiveCount. Meanwhile the DataReceived handler
 * appends incoming bytes to receiveBuffer on another thread. Each exchange is tried up to three
 * times and is accepted only when a full frame arrives whose trailing two bytes equal
 * MyTool.modbusCrc over the rest.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

namespace IxsaNor
{
    public class ECAT_TTL : System.Windows.Forms.Form
    {
        /// <summary>
        /// Byte codes placed into request frames: byte 1 carries the marker and byte 2 the command.
        /// Only REQ_FLAG, READ_CFG and WRITE_CFG are sent by this form.
        /// </summary>
        public enum SG_CMD_XX : byte
        {
            REQ_FLAG = 0x42, // 请求
            RES_FLAG = 0x43, // 应答
            SERACH = 0x01,
            READ_CFG = 0x02,
            WRITE_CFG = 0x03,
            RESTART = 0x04,
            RESET = 0x05,
        };

        /// <summary>
        /// Gateway settings carried as the frame payload. MyTool converts it to and from bytes, so
        /// field order and types define the payload layout. parity holds the parity combo index (0
        /// None, 1 Odd, 2 Even), and stop holds the stop-bit count as a number.
        /// </summary>
        public struct ConfigParm
        {
            public uint baud;                   
            public byte parity;
            public byte stop;
            public ushort cycleMs;      
            public ushort inLen;         
            public ushort outLen;                   
        };

        public int sendFlag = 0;
        public int sendCount = 0;
        public byte[] sendBuffer = new byte[65536];
        public int receiveFlag = 0;
        public int receiveCount = 0;
        /// <summary>
        /// Filled by SerialPort_CfgDataReceived from index receiveCount onward. The click handlers
        /// reset receiveCount to 0 before every write, so each reply starts at index 0 with its
        /// payload length in bytes 4 and 5.
        /// </summary>
        public byte[] receiveBuffer = new byte[65536];

        private System.ComponentModel.IContainer components = null;
   
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox_OutByte_1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_InBye_1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_CycleMs_1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox_StopBit_1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_ParityBit_1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Baud_1;
        private System.Windows.Forms.ComboBox comboBox_DataBit_1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_Get_Com;
        private System.Windows.Forms.Button button_Cfg_Com;
        private System.Windows.Forms.Button button_OpenCom;
        private System.Windows.Forms.Button button_RefreshCom;
        private System.Windows.Forms.ComboBox comboBox_ComPort;
        private System.IO.Ports.SerialPort serialPort_Cfg;
      
        public ECAT_TTL()
        {
            InitializeComponent();

            // Index 11 selects "1000000" in the baud list. Data bits has only "8", and parity and
            // stop bits default to None and 1.
            comboBox_Baud_1.SelectedIndex = 11;
            comboBox_DataBit_1.SelectedIndex = 0;
            comboBox_ParityBit_1.SelectedIndex = 0;
            comboBox_StopBit_1.SelectedIndex = 0;

            comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());

            if (comboBox_ComPort.Items.Count > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Raised on a worker thread by SerialPort. Drains everything buffered into receiveBuffer
        /// and advances receiveCount, which the polling loops in the click handlers read to decide
        /// when a frame is complete.
        /// </summary>
        private void SerialPort_CfgDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            do
            {
                int count = serialPort_Cfg.BytesToRead;
                serialPort_Cfg.Read(receiveBuffer, receiveCount, count);
                receiveCount += count;
            } while (serialPort_Cfg.BytesToRead > 0);
        }

        private void Button_RefreshComClick(object sender, EventArgs e)
        {
            // Clearing and re-adding makes the list reflect ports attached or removed since
            // start-up.
            comboBox_ComPort.Text = "";
            comboBox_ComPort.Items.Clear();
            comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());

            if (comboBox_ComPort.Items.Count > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }
        }

        private void Button_OpenComClick(object sender, EventArgs e)
        {
            // The button caption doubles as the open/closed state, so both branches depend on
            // these exact strings.
            if (button_OpenCom.Text.Trim() == "打开串口")
            {
                if (comboBox_ComPort.Text == "COMO" || comboBox_ComPort.Text == "")
                {
                    MessageBox.Show("串口不存在，请选择正确串口！", "Error");
                    return;
                }
                
                // The link always runs at 9600, 8 data bits, one stop bit and no parity. The combo
                // boxes describe the gateway's settings and are not applied to this port.
                serialPort_Cfg.PortName = comboBox_ComPort.Text;
                serialPort_Cfg.BaudRate = 9600;
                serialPort_Cfg.DataBits = 8;
                serialPort_Cfg.StopBits = StopBits.One;
                serialPort_Cfg.Parity = Parity.None;

                try
                {
                    // Open throws when the port is busy or missing. The caption then stays
                    // unchanged, so the next click tries again.
                    serialPort_Cfg.Open();
                }
                catch
                {
                    MessageBox.Show("打开串口失败，请关闭其他占用此串口的程序！", "Error");
                    return;
                }

                button_OpenCom.Text = "关闭串口";
            }
            else if (button_OpenCom.Text == "关闭串口")
            {
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开串口";
            }
        }

        private void Button_Get_ComClick(object sender, EventArgs e)
        {
            int crc;

            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            // Request frame: id 1, request marker, READ_CFG, a zero byte, then a zero payload
            // length in bytes 4 and 5, low byte first.
            int len = 0;
            sendBuffer[len++] = 1;
            sendBuffer[len++] = (byte)SG_CMD_XX.REQ_FLAG;
            sendBuffer[len++] = (byte)SG_CMD_XX.READ_CFG;
            sendBuffer[len++] = (byte)0;
            sendBuffer[len++] = (byte)0;
            sendBuffer[len++] = (byte)0;

            // The checksum covers the 6 header bytes and is appended low byte first, so the
            // request is 8 bytes long.
            len = 6 + 0;
            crc = MyTool.modbusCrc(len, sendBuffer);
            sendBuffer[len++] = (byte)(crc & 0xFF);
            sendBuffer[len++] = (byte)((crc >> 8) & 0xFF);

            // Up to three attempts are made. A verified reply breaks out early, and the failure
            // message appears only after the third attempt fails.
            for (int i = 0; i < 3; i++)
            {
                int j;
                bool timeout = false;
                receiveCount = 0;
                serialPort_Cfg.Write(sendBuffer, 0, len);
                // First waits for the 6-byte header, giving up after 600 polls of a 1 ms sleep
                // each. The payload length is only known once bytes 4 and 5 have arrived.
                for (j = 0; receiveCount < 6; )
                {
                    System.Threading.Thread.Sleep(1); // 经过测试，必须加等待时间，以免接收不齐
                    if (++j >= 600)
                    {
                        timeout = true;
                        break;
                    }
                }
                // Then waits for header, declared payload and 2 checksum bytes. For example, a
                // reply with bytes 4 and 5 equal to 12 and 0 is complete at 20 bytes.
                for (j = 0; !timeout && receiveCount < 6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2; )
                {
                    System.Threading.Thread.Sleep(1); // 经过测试，必须加等待时间，以免接收不齐
                    if (++j >= 600)
                    {
                        timeout = true;
                        break;
                    }
                }
                if (!timeout)
                {
                    // The last two received bytes are the checksum, low byte first, and must equal
                    // the checksum of everything before them.
                    crc = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
                    if (crc == receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256)
                    {
                        // The payload starts at offset 6, right after the header. Setting Text on
                        // these drop-down lists selects the matching item.
                        ConfigParm cfg = (ConfigParm)MyTool.byteArrayToStruct(receiveBuffer, 6, typeof(ConfigParm));
                        comboBox_Baud_1.Text = cfg.baud.ToString();
                        comboBox_ParityBit_1.SelectedIndex = cfg.parity;
                        comboBox_StopBit_1.Text = cfg.stop.ToString();
                        textBox_CycleMs_1.Text = cfg.cycleMs.ToString();
                        textBox_InBye_1.Text = cfg.inLen.ToString();
                        textBox_OutByte_1.Text = cfg.outLen.ToString();
                        break;
                    }
                }

                // Reached only when this attempt failed. receiveCount in the message shows how
                // many bytes did arrive.
                if (i >= 2)
                {
                    MessageBox.Show("获取参数失败(" + receiveCount + ")，请重试", "ERROR");
                    return;
                }
            }

            MessageBox.Show("获取参数成功", "SUCCESS");
            return;
        }

        private void Button_Cfg_ComClick(object sender, EventArgs e)
        {
            int crc;

            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            ConfigParm cfg = new ConfigParm();
            // The baud and stop lists are drop-down only, so their text is always a number from
            // the list.
            cfg.baud = Convert.ToUInt32(comboBox_Baud_1.Text);
            cfg.parity = Convert.ToByte(comboBox_ParityBit_1.SelectedIndex);
            cfg.stop = Convert.ToByte(comboBox_StopBit_1.Text);
            try
            {
                // Only number format and the ushort range 0–65535 are checked. An entry such as
                // 70000 or "abc" throws, and the request stops before anything is sent.
                cfg.cycleMs = Convert.ToUInt16(textBox_CycleMs_1.Text);
                cfg.inLen = Convert.ToUInt16(textBox_InBye_1.Text);
                cfg.outLen = Convert.ToUInt16(textBox_OutByte_1.Text);
            }
            catch
            {
                MessageBox.Show("参数格式错误，请输入正确数值！", "Error");
                return;
            }

            int len = 0;
            sendBuffer[len++] = 0x01; // id
            sendBuffer[len++] = (byte)SG_CMD_XX.REQ_FLAG;
            sendBuffer[len++] = (byte)SG_CMD_XX.WRITE_CFG;
            // Bytes 4 and 5 are filled below, once the payload length is known.
            sendBuffer[len++] = 0;

            byte[] buf = MyTool.structToByteArray(cfg);
            for (int i = 0; i < buf.Length; i++)
            {
                sendBuffer[6 + i] = buf[i];
            }

            int dataLen = buf.Length;
            // The length is stored low byte first. For example, a 12-byte payload gives bytes 4
            // and 5 of 12 and 0, and a 20-byte frame once the checksum is added.
            sendBuffer[4] = Convert.ToByte(dataLen % 256);
            sendBuffer[5] = Convert.ToByte(dataLen / 256);
            len = 6 + dataLen;
            crc = MyTool.modbusCrc(len, sendBuffer);
            sendBuffer[len++] = (byte)(crc & 0xFF);
            sendBuffer[len++] = (byte)((crc >> 8) & 0xFF);

            // Same send-and-poll retry as reading. Any reply whose checksum matches counts as
            // success, and its payload is not examined.
            for (int i = 0; i < 3; i++)
            {
                int j;
                bool timeout = false;
                receiveCount = 0;
                serialPort_Cfg.Write(sendBuffer, 0, len);
                for (j = 0; receiveCount < 6; )
                {
                    System.Threading.Thread.Sleep(1); // 经过测试，必须加等待时间，以免接收不齐
                    if (++j >= 600)
                    {
                        timeout = true;
                        break;
                    }
                }
                for (j = 0; !timeout && receiveCount < 6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2; )
                {
                    System.Threading.Thread.Sleep(1); // 经过测试，必须加等待时间，以免接收不齐
                    if (++j >= 600)
                    {
                        timeout = true;
                        break;
                    }
                }
                if (!timeout)
                {
                    crc = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
                    if (crc == receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256)
                    {
                        break;
                    }
                }

                if (i >= 2)
                {
                    MessageBox.Show("配置网关失败(" + receiveCount + ")，请重试", "ERROR");
                    return;
                }
            }

            MessageBox.Show("配置网关成功", "SUCCESS");
            return;
        }

        private void ECAT_TTLFormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the whole process rather than only closing this form.
            Environment.Exit(0);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // serialPort_Cfg was created with components as its container, so disposing components
            // also disposes the port.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_OutByte_1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_InBye_1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_CycleMs_1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_StopBit_1 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_ParityBit_1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_Baud_1 = new System.Windows.Forms.ComboBox();
            this.comboBox_DataBit_1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button_Get_Com = new System.Windows.Forms.Button();
            this.button_Cfg_Com = new System.Windows.Forms.Button();
            this.button_OpenCom = new System.Windows.Forms.Button();
            this.button_RefreshCom = new System.Windows.Forms.Button();
            this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
            this.serialPort_Cfg = new System.IO.Ports.SerialPort(this.components);
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(214, 199);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 16);
            this.label15.TabIndex = 91;
            this.label15.Text = "(1-1024)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(9, 199);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 16);
            this.label16.TabIndex = 89;
            this.label16.Text = "输出字节";
            // 
            // textBox_OutByte_1
            // 
            this.textBox_OutByte_1.Location = new System.Drawing.Point(87, 196);
            this.textBox_OutByte_1.MaxLength = 4;
            this.textBox_OutByte_1.Name = "textBox_OutByte_1";
            this.textBox_OutByte_1.Size = new System.Drawing.Size(121, 26);
            this.textBox_OutByte_1.TabIndex = 90;
            this.textBox_OutByte_1.Text = "16";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(214, 167);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 16);
            this.label13.TabIndex = 88;
            this.label13.Text = "(1-1024)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 167);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 16);
            this.label14.TabIndex = 86;
            this.label14.Text = "输入字节";
            // 
            // textBox_InBye_1
            // 
            this.textBox_InBye_1.Location = new System.Drawing.Point(87, 164);
            this.textBox_InBye_1.MaxLength = 4;
            this.textBox_InBye_1.Name = "textBox_InBye_1";
            this.textBox_InBye_1.Size = new System.Drawing.Size(121, 26);
            this.textBox_InBye_1.TabIndex = 87;
            this.textBox_InBye_1.Text = "16";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(214, 135);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 85;
            this.label2.Text = "(2-60000)ms";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 83;
            this.label4.Text = "发送周期";
            // 
            // textBox_CycleMs_1
            // 
            this.textBox_CycleMs_1.Location = new System.Drawing.Point(87, 132);
            this.textBox_CycleMs_1.MaxLength = 5;
            this.textBox_CycleMs_1.Name = "textBox_CycleMs_1";
            this.textBox_CycleMs_1.Size = new System.Drawing.Size(121, 26);
            this.textBox_CycleMs_1.TabIndex = 84;
            this.textBox_CycleMs_1.Text = "2";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 78;
            this.label11.Text = "停 止 位";
            // 
            // comboBox_StopBit_1
            // 
            this.comboBox_StopBit_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StopBit_1.FormattingEnabled = true;
            this.comboBox_StopBit_1.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_StopBit_1.Location = new System.Drawing.Point(87, 102);
            this.comboBox_StopBit_1.Name = "comboBox_StopBit_1";
            this.comboBox_StopBit_1.Size = new System.Drawing.Size(121, 24);
            this.comboBox_StopBit_1.TabIndex = 80;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 16);
            this.label9.TabIndex = 77;
            this.label9.Text = "校 验 位";
            // 
            // comboBox_ParityBit_1
            // 
            this.comboBox_ParityBit_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParityBit_1.FormattingEnabled = true;
            this.comboBox_ParityBit_1.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.comboBox_ParityBit_1.Location = new System.Drawing.Point(87, 72);
            this.comboBox_ParityBit_1.Name = "comboBox_ParityBit_1";
            this.comboBox_ParityBit_1.Size = new System.Drawing.Size(121, 24);
            this.comboBox_ParityBit_1.TabIndex = 81;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 16);
            this.label5.TabIndex = 75;
            this.label5.Text = "数 据 位";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 76;
            this.label6.Text = "波 特 率";
            // 
            // comboBox_Baud_1
            // 
            this.comboBox_Baud_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Baud_1.FormattingEnabled = true;
            this.comboBox_Baud_1.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600",
            "1000000",
            "1500000"});
            this.comboBox_Baud_1.Location = new System.Drawing.Point(87, 12);
            this.comboBox_Baud_1.Name = "comboBox_Baud_1";
            this.comboBox_Baud_1.Size = new System.Drawing.Size(121, 24);
            this.comboBox_Baud_1.TabIndex = 79;
            // 
            // comboBox_DataBit_1
            // 
            this.comboBox_DataBit_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataBit_1.Enabled = false;
            this.comboBox_DataBit_1.FormattingEnabled = true;
            this.comboBox_DataBit_1.Items.AddRange(new object[] {
            "8"});
            this.comboBox_DataBit_1.Location = new System.Drawing.Point(87, 42);
            this.comboBox_DataBit_1.Name = "comboBox_DataBit_1";
            this.comboBox_DataBit_1.Size = new System.Drawing.Size(121, 24);
            this.comboBox_DataBit_1.TabIndex = 82;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(316, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 16);
            this.label12.TabIndex = 94;
            this.label12.Text = "配置串口";
            // 
            // button_Get_Com
            // 
            this.button_Get_Com.AutoSize = true;
            this.button_Get_Com.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Get_Com.Location = new System.Drawing.Point(316, 91);
            this.button_Get_Com.Name = "button_Get_Com";
            this.button_Get_Com.Size = new System.Drawing.Size(114, 35);
            this.button_Get_Com.TabIndex = 93;
            this.button_Get_Com.Text = "获取网关参数";
            this.button_Get_Com.UseVisualStyleBackColor = true;
            this.button_Get_Com.Click += new System.EventHandler(this.Button_Get_ComClick);
            // 
            // button_Cfg_Com
            // 
            this.button_Cfg_Com.AutoSize = true;
            this.button_Cfg_Com.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Cfg_Com.Location = new System.Drawing.Point(458, 91);
            this.button_Cfg_Com.Name = "button_Cfg_Com";
            this.button_Cfg_Com.Size = new System.Drawing.Size(114, 35);
            this.button_Cfg_Com.TabIndex = 92;
            this.button_Cfg_Com.Text = "配置网关";
            this.button_Cfg_Com.UseVisualStyleBackColor = true;
            this.button_Cfg_Com.Click += new System.EventHandler(this.Button_Cfg_ComClick);
            // 
            // button_OpenCom
            // 
            this.button_OpenCom.AutoSize = true;
            this.button_OpenCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_OpenCom.Location = new System.Drawing.Point(458, 42);
            this.button_OpenCom.Name = "button_OpenCom";
            this.button_OpenCom.Size = new System.Drawing.Size(114, 35);
            this.button_OpenCom.TabIndex = 96;
            this.button_OpenCom.Text = "打开串口";
            this.button_OpenCom.UseVisualStyleBackColor = true;
            this.button_OpenCom.Click += new System.EventHandler(this.Button_OpenComClick);
            // 
            // button_RefreshCom
            // 
            this.button_RefreshCom.AutoSize = true;
            this.button_RefreshCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_RefreshCom.Location = new System.Drawing.Point(316, 42);
            this.button_RefreshCom.Name = "button_RefreshCom";
            this.button_RefreshCom.Size = new System.Drawing.Size(114, 35);
            this.button_RefreshCom.TabIndex = 97;
            this.button_RefreshCom.Text = "刷新串口";
            this.button_RefreshCom.UseVisualStyleBackColor = true;
            this.button_RefreshCom.Click += new System.EventHandler(this.Button_RefreshComClick);
            // 
            // comboBox_ComPort
            // 
            this.comboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ComPort.FormattingEnabled = true;
            this.comboBox_ComPort.Location = new System.Drawing.Point(394, 12);
            this.comboBox_ComPort.Name = "comboBox_ComPort";
            this.comboBox_ComPort.Size = new System.Drawing.Size(178, 24);
            this.comboBox_ComPort.TabIndex = 95;
            // 
            // serialPort_Cfg
            // 
            this.serialPort_Cfg.ReadBufferSize = 512;
            this.serialPort_Cfg.WriteBufferSize = 512;
            this.serialPort_Cfg.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CfgDataReceived);
            // 
            // ECAT_TTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 236);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.button_Get_Com);
            this.Controls.Add(this.button_Cfg_Com);
            this.Controls.Add(this.button_OpenCom);
            this.Controls.Add(this.button_RefreshCom);
            this.Controls.Add(this.comboBox_ComPort);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.textBox_OutByte_1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBox_InBye_1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_CycleMs_1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.comboBox_StopBit_1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBox_ParityBit_1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox_Baud_1);
            this.Controls.Add(this.comboBox_DataBit_1);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "ECAT_TTL";
            this.Text = "ECAT-TTL v1.0 20241202";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ECAT_TTLFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
	}
}
