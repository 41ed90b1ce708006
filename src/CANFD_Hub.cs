/*
 * Configures and updates a six-channel CAN / CAN-FD hub over one serial port, using Modbus-style
 * frames. Get sends a read request for 88 registers and decodes the 181-byte reply into six
 * channel panels. Set encodes the same panels into a 185-byte write request and expects an 8-byte
 * reply. Update streams a firmware file in 256-byte checksummed blocks and waits for an
 * acknowledgement after each one. Each exchange writes sendBuffer from the UI thread, zeroes
 * receiveCount, then polls receiveCount in 1 ms sleeps while the DataReceived handler appends
 * bytes to receiveBuffer. The port must first be opened with the Open button, and the device
 * selector decides how each channel's second baud slot is shown, read and written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace IxsaNor
{
	/// <summary>
	/// Form that holds both the UI and the serial protocol. Every button handler runs its device
	/// exchange synchronously on the UI thread. Only the DataReceived handler runs on another
	/// thread, and it shares receiveBuffer and receiveCount with those handlers.
	/// </summary>
	public class CANFD_Hub : System.Windows.Forms.Form
    {
        #region COM数据收发
        /// <summary>
        /// Each request frame is built here starting at offset 0. The longest frame built in this
        /// form is the 263-byte firmware packet, so most of the 65536 bytes are never touched.
        /// </summary>
        public byte[] sendBuffer = new byte[65536];
        /// <summary>
        /// Filled by SerialPort_CfgDataReceived starting at offset receiveCount. A reply starts at
        /// offset 0 because every sender sets receiveCount to 0 just after writing its request.
        /// </summary>
        public byte[] receiveBuffer = new byte[65536];
        #endregion
        /// <summary>
        /// Set to 1 while a request is outstanding and back to 0 when its wait loop ends. Get, Set
        /// and each firmware block all handle it this way.
        /// </summary>
        public int sendFlag = 0;
        /// <summary>
        /// Number of bytes of sendBuffer handed to Write. It is 8 for Get; 185 for Set (15 header
        /// and prefix bytes, plus 6 channels of 28 bytes, plus 2 CRC bytes); and 263 for one
        /// firmware block.
        /// </summary>
        public int sendCount = 0;
        public int receiveFlag = 0;
        /// <summary>
        /// Running count of reply bytes stored so far. The wait loops compare it with the expected
        /// reply length (181, 8 or 6), and any other final value counts as a failure.
        /// </summary>
        public int receiveCount = 0;
        #region 窗口部件
        /// <summary>
        /// Setting comboBox_Device.SelectedIndex after InitializeComponent raises
        /// SelectedIndexChanged. The Can-Hub_6 layout, with its data-baud fields hidden, is
        /// therefore applied through ComboBox_DeviceSelectedIndexChanged rather than in this
        /// constructor.
        /// </summary>
        public CANFD_Hub()
        {
            InitializeComponent();
            comboBox_Device.SelectedIndex = 0;
            // The progress bar stays hidden until a firmware update starts, and Update hides it
            // again when it finishes or fails.
            progressBar_Update.Visible = false;
            // Port names are read from the system once at startup. If no port exists the list
            // stays empty, nothing is selected, and the Open button then rejects the empty name.
            comboBox_ComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            if(comboBox_ComPort.Items.Count>0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }
            // Index 2 is the third list entry, standard plus extended frames, which Set sends as
            // type byte 3.
            comboBox_Type1.SelectedIndex = 2;
            comboBox_Type2.SelectedIndex = 2;
            comboBox_Type3.SelectedIndex = 2;
            comboBox_Type4.SelectedIndex = 2;
            comboBox_Type5.SelectedIndex = 2;
            comboBox_Type6.SelectedIndex = 2;
            // Closing the window ends the whole process with exit code 0, rather than only closing
            // this form.
            FormClosing += (sender, e) => Environment.Exit(0);
        }
        #endregion

        #region 程序右侧 参数配置 串口接收事件
        /// <summary>
        /// Runs on a thread other than the UI thread whenever the port reports incoming data. It
        /// copies every buffered byte into receiveBuffer at receiveCount and advances the count. It
        /// repeats until BytesToRead is zero, so bytes that arrive during a read are picked up in
        /// the same call.
        /// </summary>
        void SerialPort_CfgDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            do
            {
                // n is the number of bytes the driver holds at this moment. For example, a Get
                // reply arriving in chunks of 64 and 117 bytes fills offsets 0–63 and then 64–180.
                int n = serialPort_Cfg.BytesToRead;
                this.serialPort_Cfg.Read(receiveBuffer, receiveCount, n);
                // Advancing by n keeps successive chunks contiguous, so the decoders can read the
                // reply at fixed offsets from 0.
                receiveCount += n;
            } while (serialPort_Cfg.BytesToRead > 0);
        }


        #endregion

        #region 控件响应
        /// <summary>
        /// Switches all six channel panels between the two device layouts. Get and Set read
        /// comboBox_Device themselves, so this handler only changes label text and which controls
        /// are visible.
        /// </summary>
        void ComboBox_DeviceSelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_Device.SelectedIndex)
            {
                // Can-Hub_6: each panel's baud label reads "CAN baud rate", and the data-baud box,
                // its label and its (bps) label are hidden. Set then sends the nominal baud twice.
                case 0:
                    #region Hub_6
                    label_Baud1.Text = "CAN波特率";
                    label_DataBaud1.Visible = false;
                    textBox_DataBaud1.Visible = false;
                    label_DataBaud11.Visible = false;

                    label_Baud2.Text = "CAN波特率";
                    label_DataBaud2.Visible = false;
                    textBox_DataBaud2.Visible = false;
                    label_DataBaud22.Visible = false;

                    label_Baud3.Text = "CAN波特率";
                    label_DataBaud3.Visible = false;
                    textBox_DataBaud3.Visible = false;
                    label_DataBaud33.Visible = false;

                    label_Baud4.Text = "CAN波特率";
                    label_DataBaud4.Visible = false;
                    textBox_DataBaud4.Visible = false;
                    label_DataBaud44.Visible = false;

                    label_Baud5.Text = "CAN波特率";
                    label_DataBaud5.Visible = false;
                    textBox_DataBaud5.Visible = false;
                    label_DataBaud55.Visible = false;

                    label_Baud6.Text = "CAN波特率";
                    label_DataBaud6.Visible = false;
                    textBox_DataBaud6.Visible = false;
                    label_DataBaud66.Visible = false;
                    break;
                    #endregion
                // CanFd-Hub_6: each baud label is renamed to "nominal baud rate", and the
                // data-baud box and its labels are shown. Set then validates and sends those boxes
                // separately.
                case 1:
                    #region CanFD_Hub6
                    label_Baud1.Text = "名义波特率";
                    label_DataBaud1.Visible = true;
                    textBox_DataBaud1.Visible = true;
                    label_DataBaud11.Visible = true;

                    label_Baud2.Text = "名义波特率";
                    label_DataBaud2.Visible = true;
                    textBox_DataBaud2.Visible = true;
                    label_DataBaud22.Visible = true;

                    label_Baud3.Text = "名义波特率";
                    label_DataBaud3.Visible = true;
                    textBox_DataBaud3.Visible = true;
                    label_DataBaud33.Visible = true;

                    label_Baud4.Text = "名义波特率";
                    label_DataBaud4.Visible = true;
                    textBox_DataBaud4.Visible = true;
                    label_DataBaud44.Visible = true;

                    label_Baud5.Text = "名义波特率";
                    label_DataBaud5.Visible = true;
                    textBox_DataBaud5.Visible = true;
                    label_DataBaud55.Visible = true;

                    label_Baud6.Text = "名义波特率";
                    label_DataBaud6.Visible = true;
                    textBox_DataBaud6.Visible = true;
                    label_DataBaud66.Visible = true;
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Opens or closes the port. The button caption itself is the open/closed state, so the
        /// caption strings must match exactly here, in Button_CanCircleSearchComClick and in
        /// ComboBox_CanCricleComPortSelectedIndexChanged.
        /// </summary>
        void Button_CanCircleOpenComClick(object sender, EventArgs e)
        {
            if(button_OpenCom.Text.Trim() == "打开串口")
            {
                // Rejects an empty selection (no ports found) and the literal name COMO before the
                // port is touched.
                if((comboBox_ComPort.Text == "COMO" )|| comboBox_ComPort.Text == "")              
                {
                    MessageBox.Show("串口不存在，请选择正确串口！","Error");
                    return;
                }
                serialPort_Cfg.PortName = comboBox_ComPort.Text;
                // Fixed link settings of 9600 baud, 8 data bits, one stop bit and no parity;
                // nothing in the UI changes them. At 10 bits per byte, a 181-byte Get reply needs
                // about 181 × 10 / 9600 ≈ 189 ms on the wire.
                serialPort_Cfg.BaudRate= 9600;
                serialPort_Cfg.DataBits = 8;
                serialPort_Cfg.StopBits = System.IO.Ports.StopBits.One;
                serialPort_Cfg.Parity = System.IO.Ports.Parity.None;
                try
                {
                    // Open throws if the port is missing or already held by another program. The
                    // catch leaves the caption at the open text, so the next click tries again.
                    serialPort_Cfg.Open();
                }
                catch
                {
                    MessageBox.Show("打开串口失败，请关闭其他占用此串口的程序！","Error");
                    return;
                }
                button_OpenCom.Text = "关闭串口";
            }
            else if(button_OpenCom.Text=="关闭串口")
            {
                // Resetting the caption makes the next click take the opening branch again.
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开串口";
            }
        }
        /// <summary>
        /// Rebuilds the port list from the system and selects its first entry. An open port is
        /// closed because the selected name may now differ from the one it was opened with.
        /// </summary>
        void Button_CanCircleSearchComClick(object sender, EventArgs e)
        {
            // Text and Items are cleared first so that names which no longer exist cannot stay
            // selected.
            comboBox_ComPort.Text = "";
            comboBox_ComPort.Items.Clear();
            comboBox_ComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
            if (comboBox_ComPort.Items.Count > 0)
            {
                comboBox_ComPort.SelectedIndex = 0;
            }
            // Changing the selection above may already have closed the port through
            // ComboBox_CanCricleComPortSelectedIndexChanged. This check also closes the port and
            // resets the caption if that handler did not run.
            if(serialPort_Cfg.IsOpen)
            {
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开串口";
            }
        }

        /// <summary>
        /// Reads the whole configuration from the device into the six panels. The request asks
        /// device address 0x01, with function 0x03, for 0x58 = 88 registers starting at register 0.
        /// The reply must be exactly 181 bytes: address, function, byte count, 176 data bytes (88 ×
        /// 2) and 2 CRC bytes. Decoding moves one cursor, index, past 8 prefix bytes and then
        /// through six 28-byte channel blocks.
        /// </summary>
        void Button_CanCircleGetClick(object sender, EventArgs e)
        {
            UInt32 temp32 = 0;
            byte byTemp = 0;
            int index = 0;
            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！","Error");
                return;
            }
            // Request layout: device address, function code, start register high and low bytes,
            // register count high and low bytes.
            sendBuffer[0] = 0x01;
            sendBuffer[1] = 0x03;
            sendBuffer[2] = 0x00;
            sendBuffer[3] = 0x00;
            sendBuffer[4] = 0x00;
            sendBuffer[5] = 0x58;
            // CRC over the first 6 bytes, stored high byte first at offsets 6 and 7, which gives
            // an 8-byte request.
            UInt16 cc = MyTool.modbusCrc(6, sendBuffer);
            sendBuffer[6] = Convert.ToByte((cc >> 8) & 0xff);
            sendBuffer[7] = Convert.ToByte(cc & 0xff);
            sendCount = 8;
            sendFlag = 1;
            // Write hands the request to the port. The reply is collected by
            // SerialPort_CfgDataReceived on its own thread while this method waits below.
            serialPort_Cfg.Write(sendBuffer,0,sendCount);
            // Setting receiveCount to 0 makes the reply land from offset 0 and lets the wait below
            // count only this reply's bytes.
            receiveCount = 0;
            receiveFlag = 1;
            UInt32 tCnt = 0;
            // Busy-waits on the UI thread for up to 600 sleeps of at least 1 ms each, until 181
            // bytes have arrived. The window processes no messages during this wait, so it does
            // not repaint or respond.
            while ((receiveCount<181)==true)
            {
                System.Threading.Thread.Sleep(1);
                if (++tCnt >= 600)
                {
                    break;
                }
            }
            // Both flags are cleared whether the wait ended because enough bytes arrived or
            // because it ran out of time.
            sendFlag = 0;
            receiveFlag = 0;
            // A short reply and a reply longer than 181 bytes are both rejected, and the message
            // shows how many bytes arrived. No panel field changes on failure, because decoding
            // starts only after this test.
            if (receiveCount!=181)
            {
                MessageBox.Show("获取失败(" + receiveCount + ")，请重试","ERROR");
                return;
            }
            // Data starts at offset 3, after address, function and byte count. The first 8 data
            // bytes (four zero bytes, then 55 55 00 00, as Set writes them) are skipped, so
            // channel 1 begins at 3 + 8 = 11.
            index = 11;
            #region 通道1参数
            // Block byte 0 is the forwarding mask; byte 1 is skipped here and bytes 2–3 just
            // below. Each bit enables forwarding to one channel, from 0x01 for channel 1 up to
            // 0x20 for channel 6. A channel's own bit is not read, so channel 1 tests only 0x02 to
            // 0x20. Example: mask 0x0A checks channel 2 (0x02) and channel 4 (0x08) and clears
            // channels 3, 5 and 6.
            byTemp = receiveBuffer[index++];
            index++;
            if((byTemp&0x02)!=0)
            {
                checkBox_Route12.Checked = true;
            }
            else
            {
                checkBox_Route12.Checked = false;
            }
            if ((byTemp & 0x04) != 0)
            {
                checkBox_Route13.Checked = true;
            }
            else
            {
                checkBox_Route13.Checked = false;
            }
            if ((byTemp & 0x08) != 0)
            {
                checkBox_Route14.Checked = true;
            }
            else
            {
                checkBox_Route14.Checked = false;
            }
            if ((byTemp & 0x10) != 0)
            {
                checkBox_Route15.Checked = true;
            }
            else
            {
                checkBox_Route15.Checked = false;
            }
            if ((byTemp & 0x20) != 0)
            {
                checkBox_Route16.Checked = true;
            }
            else
            {
                checkBox_Route16.Checked = false;
            }
            // Skips mask-slot bytes 2–3, so the cursor reaches the nominal baud at block offset 4.
            index += 2;
            // Nominal baud is 4 bytes little-endian. For example, bytes 20 4E 00 00 give
            // 0x00004E20 = 20000, the default in the baud boxes. It is shown in decimal, unlike
            // the hex range fields.
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_Baud1.Text = Convert.ToString(temp32);
            // The second 4-byte baud slot is decoded only when the UI selects CanFd-Hub_6; for
            // Can-Hub_6 it is skipped whatever it holds. The selected device, not the reply,
            // decides how the slot is read. Both branches advance index by 4, which keeps the
            // later fields aligned.
            if(comboBox_Device.SelectedIndex==0)
            {
                index += 4;
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                temp32 = receiveBuffer[index++];
                temp32 |= (uint)(receiveBuffer[index++]) << 8;
                temp32 |= (uint)(receiveBuffer[index++]) << 16;
                temp32 |= (uint)(receiveBuffer[index++]) << 24;
                textBox_DataBaud1.Text = Convert.ToString(temp32);
            }
            // The frame type byte is 1-based: values 1, 2 and 3 select list entries 0, 1 and 2
            // (standard, extended, standard plus extended). A 0 byte yields -1, which clears the
            // selection. A value above 3 is outside the list, and the SelectedIndex assignment
            // throws.
            comboBox_Type1.SelectedIndex = receiveBuffer[index++] - 1;
            // Skips the three padding bytes after the type byte (one here, two on the next line),
            // which brings the cursor to block offset 12.
            index++;
            index += 2;
            // Standard-frame range start and stop, 2 bytes each, little-endian, shown in hex. X2
            // pads only to two digits, so 0x7FF shows as 7FF and 0 shows as 00.
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStart1.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStop1.Text = temp32.ToString("X2");
            // Extended-frame range start and stop, 4 bytes each, little-endian; for example FF FF
            // FF 1F gives 1FFFFFFF. After these fields index points at the next channel's block,
            // 28 bytes after this block began.
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStart1.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStop1.Text = temp32.ToString("X2");
            #endregion
            #region 通道2
            // Channel 2 block, with the same 28-byte layout. Its mask skips 0x02, its own bit, and
            // tests 0x01 and 0x04 to 0x20.
            byTemp = receiveBuffer[index++];
            index++;
            if ((byTemp & 0x01) != 0)
            {
                checkBox_Route21.Checked = true;
            }
            else
            {
                checkBox_Route21.Checked = false;
            }
            if ((byTemp & 0x04) != 0)
            {
                checkBox_Route23.Checked = true;
            }
            else
            {
                checkBox_Route23.Checked = false;
            }
            if ((byTemp & 0x08) != 0)
            {
                checkBox_Route24.Checked = true;
            }
            else
            {
                checkBox_Route24.Checked = false;
            }
            if ((byTemp & 0x10) != 0)
            {
                checkBox_Route25.Checked = true;
            }
            else
            {
                checkBox_Route25.Checked = false;
            }
            if ((byTemp & 0x20) != 0)
            {
                checkBox_Route26.Checked = true;
            }
            else
            {
                checkBox_Route26.Checked = false;
            }
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_Baud2.Text = Convert.ToString(temp32);
            if (comboBox_Device.SelectedIndex == 0)
            {
                index += 4;
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                temp32 = receiveBuffer[index++];
                temp32 |= (uint)(receiveBuffer[index++]) << 8;
                temp32 |= (uint)(receiveBuffer[index++]) << 16;
                temp32 |= (uint)(receiveBuffer[index++]) << 24;
                textBox_DataBaud2.Text = Convert.ToString(temp32);
            }
            comboBox_Type2.SelectedIndex = receiveBuffer[index++] - 1;
            index++;
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStart2.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStop2.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStart2.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStop2.Text = temp32.ToString("X2");
            #endregion
            #region channelIII
            // Channel 3 block, with the same layout. Its mask skips 0x04 and tests the other five
            // bits.
            byTemp = receiveBuffer[index++];
            index++;
            if ((byTemp & 0x01) != 0)
            {
                checkBox_Route31.Checked = true;
            }
            else
            {
                checkBox_Route31.Checked = false;
            }
            if ((byTemp & 0x02) != 0)
            {
                checkBox_Route32.Checked = true;
            }
            else
            {
                checkBox_Route32.Checked = false;
            }
            if ((byTemp & 0x08) != 0)
            {
                checkBox_Route34.Checked = true;
            }
            else
            {
                checkBox_Route34.Checked = false;
            }
            if ((byTemp & 0x10) != 0)
            {
                checkBox_Route35.Checked = true;
            }
            else
            {
                checkBox_Route35.Checked = false;
            }
            if ((byTemp & 0x20) != 0)
            {
                checkBox_Route36.Checked = true;
            }
            else
            {
                checkBox_Route36.Checked = false;
            }
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_Baud3.Text = Convert.ToString(temp32);
            if (comboBox_Device.SelectedIndex == 0)
            {
                index += 4;
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                temp32 = receiveBuffer[index++];
                temp32 |= (uint)(receiveBuffer[index++]) << 8;
                temp32 |= (uint)(receiveBuffer[index++]) << 16;
                temp32 |= (uint)(receiveBuffer[index++]) << 24;
                textBox_DataBaud3.Text = Convert.ToString(temp32);
            }
            comboBox_Type3.SelectedIndex = receiveBuffer[index++] - 1;
            index++;
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStart3.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStop3.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStart3.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStop3.Text = temp32.ToString("X2");
            #endregion
            #region channelIV
            // Channel 4 block, with the same layout. Its mask skips 0x08 and tests the other five
            // bits.
            byTemp = receiveBuffer[index++];
            index++;
            if ((byTemp & 0x01) != 0)
            {
                checkBox_Route41.Checked = true;
            }
            else
            {
                checkBox_Route41.Checked = false;
            }
            if ((byTemp & 0x02) != 0)
            {
                checkBox_Route42.Checked = true;
            }
            else
            {
                checkBox_Route42.Checked = false;
            }
            if ((byTemp & 0x04) != 0)
            {
                checkBox_Route43.Checked = true;
            }
            else
            {
                checkBox_Route43.Checked = false;
            }
            if ((byTemp & 0x10) != 0)
            {
                checkBox_Route45.Checked = true;
            }
            else
            {
                checkBox_Route45.Checked = false;
            }
            if ((byTemp & 0x20) != 0)
            {
                checkBox_Route46.Checked = true;
            }
            else
            {
                checkBox_Route46.Checked = false;
            }
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_Baud4.Text = Convert.ToString(temp32);
            if (comboBox_Device.SelectedIndex == 0)
            {
                index += 4;
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                temp32 = receiveBuffer[index++];
                temp32 |= (uint)(receiveBuffer[index++]) << 8;
                temp32 |= (uint)(receiveBuffer[index++]) << 16;
                temp32 |= (uint)(receiveBuffer[index++]) << 24;
                textBox_DataBaud4.Text = Convert.ToString(temp32);
            }
            comboBox_Type4.SelectedIndex = receiveBuffer[index++] - 1;
            index++;
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStart4.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStop4.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStart4.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStop4.Text = temp32.ToString("X2");
            #endregion
            #region channelV
            // Channel 5 block, with the same layout. Its mask skips 0x10 and tests the other five
            // bits.
            byTemp = receiveBuffer[index++];
            index++;
            if ((byTemp & 0x01) != 0)
            {
                checkBox_Route51.Checked = true;
            }
            else
            {
                checkBox_Route51.Checked = false;
            }
            if ((byTemp & 0x02) != 0)
            {
                checkBox_Route52.Checked = true;
            }
            else
            {
                checkBox_Route52.Checked = false;
            }
            if ((byTemp & 0x04) != 0)
            {
                checkBox_Route53.Checked = true;
            }
            else
            {
                checkBox_Route53.Checked = false;
            }
            if ((byTemp & 0x08) != 0)
            {
                checkBox_Route54.Checked = true;
            }
            else
            {
                checkBox_Route54.Checked = false;
            }
            if ((byTemp & 0x20) != 0)
            {
                checkBox_Route56.Checked = true;
            }
            else
            {
                checkBox_Route56.Checked = false;
            }
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_Baud5.Text = Convert.ToString(temp32);
            if (comboBox_Device.SelectedIndex == 0)
            {
                index += 4;
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                temp32 = receiveBuffer[index++];
                temp32 |= (uint)(receiveBuffer[index++]) << 8;
                temp32 |= (uint)(receiveBuffer[index++]) << 16;
                temp32 |= (uint)(receiveBuffer[index++]) << 24;
                textBox_DataBaud5.Text = Convert.ToString(temp32);
            }
            comboBox_Type5.SelectedIndex = receiveBuffer[index++] - 1;
            index++;
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStart5.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStop5.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStart5.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStop5.Text = temp32.ToString("X2");
            #endregion
            #region ChannelVI
            // Channel 6 block, the last one. Its mask skips 0x20 and tests 0x01 to 0x10.
            byTemp = receiveBuffer[index++];
            index++;
            if ((byTemp & 0x01) != 0)
            {
                checkBox_Route61.Checked = true;
            }
            else
            {
                checkBox_Route61.Checked = false;
            }
            if ((byTemp & 0x02) != 0)
            {
                checkBox_Route62.Checked = true;
            }
            else
            {
                checkBox_Route62.Checked = false;
            }
            if ((byTemp & 0x04) != 0)
            {
                checkBox_Route63.Checked = true;
            }
            else
            {
                checkBox_Route63.Checked = false;
            }
            if ((byTemp & 0x08) != 0)
            {
                checkBox_Route64.Checked = true;
            }
            else
            {
                checkBox_Route64.Checked = false;
            }
            if ((byTemp & 0x10) != 0)
            {
                checkBox_Route65.Checked = true;
            }
            else
            {
                checkBox_Route65.Checked = false;
            }
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_Baud6.Text = Convert.ToString(temp32);
            if (comboBox_Device.SelectedIndex == 0)
            {
                index += 4;
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                temp32 = receiveBuffer[index++];
                temp32 |= (uint)(receiveBuffer[index++]) << 8;
                temp32 |= (uint)(receiveBuffer[index++]) << 16;
                temp32 |= (uint)(receiveBuffer[index++]) << 24;
                textBox_DataBaud6.Text = Convert.ToString(temp32);
            }
            comboBox_Type6.SelectedIndex = receiveBuffer[index++] - 1;
            index++;
            index += 2;
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStart6.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            textBox_sStop6.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStart6.Text = temp32.ToString("X2");
            temp32 = receiveBuffer[index++];
            temp32 |= (uint)(receiveBuffer[index++]) << 8;
            temp32 |= (uint)(receiveBuffer[index++]) << 16;
            temp32 |= (uint)(receiveBuffer[index++]) << 24;
            textBox_eStop6.Text = temp32.ToString("X2");
            #endregion
            // Reached only after all six blocks are decoded. The cursor then stands at 11 + 6 × 28
            // = 179, where the two CRC bytes begin.
            MessageBox.Show("获取成功！", "SUCCESS");
        }
        /// <summary>
        /// Writes the six panels to the device with function 0x10: the same 88 registers from
        /// register 0, carrying 0xB0 = 176 data bytes laid out exactly as Get decodes them. After
        /// the baud fields pass validation it builds a 185-byte frame (7 header bytes, 176 data
        /// bytes, 2 CRC bytes) and expects an 8-byte reply.
        /// </summary>
        void Button_CanCricleSetClick(object sender, EventArgs e)
        {
            int index = 0;
            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！","Error");
                return;
            }
            // Only the baud boxes are checked before sending. For Can-Hub_6 the hidden data-baud
            // boxes are left out, because their text is never sent. A failing box stops the
            // command before sendBuffer or the port is touched.
            List<TextBox> baudBoxes = new List<TextBox> { textBox_Baud1, textBox_Baud2, textBox_Baud3, textBox_Baud4, textBox_Baud5, textBox_Baud6 };
            if (comboBox_Device.SelectedIndex == 1)
            {
                baudBoxes.AddRange(new TextBox[] { textBox_DataBaud1, textBox_DataBaud2, textBox_DataBaud3, textBox_DataBaud4, textBox_DataBaud5, textBox_DataBaud6 });
            }
            foreach (TextBox tb in baudBoxes)
            {
                UInt32 baudValue;
                // Any text that passes this TryParse also passes the Convert.ToUInt32 calls below,
                // because both parse the same text as an unsigned integer.
                if (!UInt32.TryParse(tb.Text, out baudValue))
                {
                    MessageBox.Show("波特率输入有误，请输入数字！", "Error");
                    return;
                }
            }
            index = 0;
            // Header: address 0x01, function 0x10, start register 0x0000, register count 0x0058,
            // byte count 0xB0 (176). It is followed by the 8 data prefix bytes that Get skips:
            // four zero bytes, then 55 55 00 00. Channel 1 therefore starts at frame offset 15.
            sendBuffer[index++] = 0x01;sendBuffer[index++] = 0x10;sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x58;sendBuffer[index++] = 0xB0;sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x55;sendBuffer[index++] = 0x55;sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x00;
            #region 通道1
            byte byTemp = 0;
            // Channel 1's mask is built from its checkboxes, the reverse of Get's decoding. For
            // example, checking only channels 3 and 5 gives 0x04 | 0x10 = 0x14. Bit 0x01 is never
            // set for channel 1.
            byTemp = 0;
            if(checkBox_Route12.Checked==true)
            {
                byTemp |= 0x02;
            }
            if(checkBox_Route13.Checked==true)
            {
                byTemp |= 0x04;
            }
            if(checkBox_Route14.Checked==true)
            {
                byTemp |= 0x08;
            }
            if(checkBox_Route15.Checked==true)
            {
                byTemp |= 0x10;
            }
            if(checkBox_Route16.Checked==true)
            {
                byTemp |= 0x20;
            }
            // The mask byte and three zero bytes fill the 4-byte mask slot.
            sendBuffer[index++] = byTemp;sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x00;
            // Nominal baud split into 4 bytes, little-endian; 20000 = 0x4E20 is sent as 20 4E 00
            // 00. The text is parsed again for each byte.
            sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud1.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud1.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud1.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud1.Text) >> 24) & 0xFF);
            // Can-Hub_6 has no data-baud box in use, so its nominal baud is repeated in the
            // data-baud slot. CanFd-Hub_6 sends its visible data-baud box instead.
            if (comboBox_Device.SelectedIndex == 0)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud1.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud1.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud1.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud1.Text) >> 24) & 0xFF);
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_DataBaud1.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud1.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud1.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud1.Text) >> 24) & 0xFF);
            }
            // Frame type is sent 1-based (list index + 1), followed by three zero bytes. The
            // three-entry list gives values 1 to 3.
            sendBuffer[index++] = Convert.ToByte(comboBox_Type1.SelectedIndex + 1);sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00;sendBuffer[index++] = 0x00;
            // Filter ranges are hex text converted by MyTool.HexStringToUint. The standard start
            // and stop keep their low 2 bytes, and the extended start and stop their low 4 bytes,
            // all little-endian; for example 07FF is sent as FF 07.
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStart1.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStart1.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStop1.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStop1.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStart1.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart1.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart1.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart1.Text) >> 24) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStop1.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop1.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop1.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop1.Text) >> 24) & 0xFF);
            #endregion
            #region 通道2
            // Channel 2 block, with the same 28-byte layout. Its mask never sets 0x02.
            byTemp = 0;
            if (checkBox_Route21.Checked == true)
            {
                byTemp |= 0x01;
            }
            if (checkBox_Route23.Checked == true)
            {
                byTemp |= 0x04;
            }
            if (checkBox_Route24.Checked == true)
            {
                byTemp |= 0x08;
            }
            if (checkBox_Route25.Checked == true)
            {
                byTemp |= 0x10;
            }
            if (checkBox_Route26.Checked == true)
            {
                byTemp |= 0x20;
            }
            sendBuffer[index++] = byTemp; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud2.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud2.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud2.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud2.Text) >> 24) & 0xFF);
            if (comboBox_Device.SelectedIndex == 0)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud2.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud2.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud2.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud2.Text) >> 24) & 0xFF);
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_DataBaud2.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud2.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud2.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud2.Text) >> 24) & 0xFF);
            }
            sendBuffer[index++] = Convert.ToByte(comboBox_Type2.SelectedIndex + 1); sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStart2.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStart2.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStop2.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStop2.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStart2.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart2.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart2.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart2.Text) >> 24) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStop2.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop2.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop2.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop2.Text) >> 24) & 0xFF);
            #endregion
            #region 通道3
            // Channel 3 block, with the same layout. Its mask never sets 0x04.
            byTemp = 0;
            if (checkBox_Route31.Checked == true)
            {
                byTemp |= 0x01;
            }
            if (checkBox_Route32.Checked == true)
            {
                byTemp |= 0x02;
            }
            if (checkBox_Route34.Checked == true)
            {
                byTemp |= 0x08;
            }
            if (checkBox_Route35.Checked == true)
            {
                byTemp |= 0x10;
            }
            if (checkBox_Route36.Checked == true)
            {
                byTemp |= 0x20;
            }
            sendBuffer[index++] = byTemp; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud3.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud3.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud3.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud3.Text) >> 24) & 0xFF);
            if (comboBox_Device.SelectedIndex == 0)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud3.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud3.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud3.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud3.Text) >> 24) & 0xFF);
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_DataBaud3.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud3.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud3.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud3.Text) >> 24) & 0xFF);
            }
            sendBuffer[index++] = Convert.ToByte(comboBox_Type3.SelectedIndex + 1); sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStart3.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStart3.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStop3.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStop3.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStart3.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart3.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart3.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart3.Text) >> 24) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStop3.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop3.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop3.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop3.Text) >> 24) & 0xFF);
            #endregion
            #region 通道4
            // Channel 4 block, with the same layout. Its mask never sets 0x08.
            byTemp = 0;
            if (checkBox_Route41.Checked == true)
            {
                byTemp |= 0x01;
            }
            if (checkBox_Route42.Checked == true)
            {
                byTemp |= 0x02;
            }
            if (checkBox_Route43.Checked == true)
            {
                byTemp |= 0x04;
            }
            if (checkBox_Route45.Checked == true)
            {
                byTemp |= 0x10;
            }
            if (checkBox_Route46.Checked == true)
            {
                byTemp |= 0x20;
            }
            sendBuffer[index++] = byTemp; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud4.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud4.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud4.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud4.Text) >> 24) & 0xFF);
            if (comboBox_Device.SelectedIndex == 0)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud4.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud4.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud4.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud4.Text) >> 24) & 0xFF);
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_DataBaud4.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud4.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud4.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud4.Text) >> 24) & 0xFF);
            }
            sendBuffer[index++] = Convert.ToByte(comboBox_Type4.SelectedIndex + 1); sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStart4.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStart4.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStop4.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStop4.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStart4.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart4.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart4.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart4.Text) >> 24) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStop4.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop4.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop4.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop4.Text) >> 24) & 0xFF);
            #endregion
            #region 通道5
            // Channel 5 block, with the same layout. Its mask never sets 0x10.
            byTemp = 0;
            if (checkBox_Route51.Checked == true)
            {
                byTemp |= 0x01;
            }
            if (checkBox_Route52.Checked == true)
            {
                byTemp |= 0x02;
            }
            if (checkBox_Route53.Checked == true)
            {
                byTemp |= 0x04;
            }
            if (checkBox_Route54.Checked == true)
            {
                byTemp |= 0x08;
            }
            if (checkBox_Route56.Checked == true)
            {
                byTemp |= 0x20;
            }
            sendBuffer[index++] = byTemp; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud5.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud5.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud5.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud5.Text) >> 24) & 0xFF);
            if (comboBox_Device.SelectedIndex == 0)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud5.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud5.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud5.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud5.Text) >> 24) & 0xFF);
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_DataBaud5.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud5.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud5.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud5.Text) >> 24) & 0xFF);
            }
            sendBuffer[index++] = Convert.ToByte(comboBox_Type5.SelectedIndex + 1); sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStart5.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStart5.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStop5.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStop5.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStart5.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart5.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart5.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart5.Text) >> 24) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStop5.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop5.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop5.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop5.Text) >> 24) & 0xFF);
            #endregion
            #region 通道6
            // Channel 6 block, the last one. Its mask never sets 0x20, and after it index is 15 +
            // 6 × 28 = 183.
            byTemp = 0;
            if (checkBox_Route61.Checked == true)
            {
                byTemp |= 0x01;
            }
            if (checkBox_Route62.Checked == true)
            {
                byTemp |= 0x02;
            }
            if (checkBox_Route63.Checked == true)
            {
                byTemp |= 0x04;
            }
            if (checkBox_Route64.Checked == true)
            {
                byTemp |= 0x08;
            }
            if (checkBox_Route65.Checked == true)
            {
                byTemp |= 0x10;
            }
            sendBuffer[index++] = byTemp; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud6.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud6.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud6.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud6.Text) >> 24) & 0xFF);
            if (comboBox_Device.SelectedIndex == 0)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_Baud6.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud6.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud6.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_Baud6.Text) >> 24) & 0xFF);
            }
            else if (comboBox_Device.SelectedIndex == 1)
            {
                sendBuffer[index++] = Convert.ToByte(Convert.ToUInt32(textBox_DataBaud6.Text) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud6.Text) >> 8) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud6.Text) >> 16) & 0xFF);
                sendBuffer[index++] = Convert.ToByte((Convert.ToUInt32(textBox_DataBaud6.Text) >> 24) & 0xFF);
            }
            sendBuffer[index++] = Convert.ToByte(comboBox_Type6.SelectedIndex + 1); sendBuffer[index++] = 0x00;
            sendBuffer[index++] = 0x00; sendBuffer[index++] = 0x00;
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStart6.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStart6.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_sStop6.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_sStop6.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStart6.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart6.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart6.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStart6.Text) >> 24) & 0xFF);
            sendBuffer[index++] = Convert.ToByte(MyTool.HexStringToUint(textBox_eStop6.Text) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop6.Text) >> 8) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop6.Text) >> 16) & 0xFF);
            sendBuffer[index++] = Convert.ToByte((MyTool.HexStringToUint(textBox_eStop6.Text) >> 24) & 0xFF);
            #endregion
            // The CRC covers all 183 bytes built so far and is appended high byte first, which
            // makes the frame 185 bytes long.
            UInt16 cc = MyTool.modbusCrc(index,sendBuffer);
            sendBuffer[index++] = Convert.ToByte((cc >> 8) & 0xff);
            sendBuffer[index++] = Convert.ToByte(cc & 0xff);
            sendCount = index;
            sendFlag = 1;
            // At 9600 baud a 185-byte request takes about 185 × 10 / 9600 ≈ 193 ms on the wire.
            serialPort_Cfg.Write(sendBuffer, 0, sendCount);
            receiveCount = 0;
            receiveFlag = 1;
            UInt32 tCnt = 0;
            // A write reply is 8 bytes long. The same wait of up to 600 one-millisecond sleeps
            // used by Get applies here.
            while ((receiveCount < 8) == true)
            {
                System.Threading.Thread.Sleep(1);
                if (++tCnt >= 600)
                {
                    break;
                }
            }
            sendFlag = 0;
            receiveFlag = 0;
            // Any final count other than 8 is reported as a failure, with the count shown in the
            // message.
            if (receiveCount != 8)
            {
                MessageBox.Show("配置失败(" + receiveCount + ")，请重试", "ERROR");
                return;
            }
            MessageBox.Show("配置成功！", "SUCCESS");
        }
        /// <summary>
        /// Sends a firmware image chosen by the user in 256-byte blocks and waits for an
        /// acknowledgement after each block. Each packet is 263 bytes: 0x01, 0x41, a 4-byte
        /// big-endian block number, 256 data bytes and a 1-byte additive checksum. The last block
        /// carries block number 0xFFFFFFFF instead of its index. Each block is tried up to four
        /// times before the update is abandoned.
        /// </summary>
        void Button_CanCircleUpdateClick(object sender, EventArgs e)
        {
            if (!serialPort_Cfg.IsOpen)
            {
                MessageBox.Show("请打开串口！","Error");
                return;
            }
            // The dialog opens in the program's folder and lists only files with the .SgEle
            // extension.
            openFileDialog_NewBin.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            openFileDialog_NewBin.Filter = "*SG固件|*.SgEle";
            openFileDialog_NewBin.RestoreDirectory = true;
            if(openFileDialog_NewBin.ShowDialog()== DialogResult.OK)
            {
                string fileName = openFileDialog_NewBin.FileName;
                // FileShare.ReadWrite lets the file be opened even while another program has it
                // open for writing.
                FileStream fStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BinaryReader bReader = new BinaryReader(fStream);
                long fileSize = bReader.BaseStream.Length;
                // The image length is rounded up to a whole number of 256-byte blocks. A 1000-byte
                // file leaves remainder 232, so fileSize becomes (3 + 1) × 256 = 1024 and 4 blocks
                // are sent.
                if ((fileSize % 256) > 0)
                {
                    fileSize = ((fileSize / 256) + 1) * 256;
                }
                byte[] sendData = new byte[fileSize];
                long i = 0; 
                for (i = 0; i < bReader.BaseStream.Length; i++)
                {
                    sendData[i] = bReader.ReadByte();
                }
                // The padding bytes, offsets 1000–1023 in that example, are set to 0xFF.
                for (i = bReader.BaseStream.Length; i < fileSize; i++)
                {
                    sendData[i] = 0xFF;
                }
                // Closing the reader also closes the FileStream beneath it. From here on the whole
                // image is held in sendData.
                bReader.Close();
                progressBar_Update.BringToFront();
                progressBar_Update.Visible = true;
                progressBar_Update.Minimum = 0;
                // Maximum is the block count minus 1 (3 for 4 blocks), and PerformStep runs at the
                // start of every block. The step for the last block is therefore held at the
                // maximum.
                progressBar_Update.Maximum = (int)(fileSize / 256 - 1);
                progressBar_Update.Value = 0;
                progressBar_Update.Step = 1;

                // One iteration per block, with j serving as both loop counter and transmitted
                // block number. The loop exits through the returns below.
                for (UInt32 j = 0; j < fileSize / 256; j++)
                {
                    progressBar_Update.PerformStep();
                    int k = 0;
                    for (k = 0; k < 256; k++)
                    {
                        // Copies block j into packet offsets 6–261. This must happen before j is
                        // overwritten below, because it needs the real block index.
                        sendBuffer[6 + k] = sendData[(UInt32)(256 * j) + k];
                    }
                    // On the last block j becomes UInt32.MaxValue, so the header carries FF FF FF
                    // FF. The acknowledgement check and the success test below both depend on this
                    // value.
                    if ((UInt32)(j) == (UInt32)(fileSize / 256 - 1))
                    {
                        j = UInt32.MaxValue;
                    }
                    int index = 0;
                    sendBuffer[index++] = 0x01;
                    sendBuffer[index++] = 0x41;
                    // Block number, big-endian, in bytes 2–5; block 2 is sent as 00 00 00 02.
                    sendBuffer[index++] = Convert.ToByte((j >> 24) & 0xFF);
                    sendBuffer[index++] = Convert.ToByte((j >> 16) & 0xFF);
                    sendBuffer[index++] = Convert.ToByte((j >> 8) & 0xFF);
                    sendBuffer[index++] = Convert.ToByte((j) & 0xFF);
                    UInt32 sum = 0;
                    int n = 0;
                    // The checksum is the low 8 bits of the plain sum of bytes 0–261, header and
                    // data together. For example, a sum of 0x1234 is sent as 0x34 in byte 262.
                    for (n = 0; n < 262; n++)
                    {
                        sum += sendBuffer[n];
                    }
                    sendBuffer[262] = (byte)(sum & 0xFF);
                    int count = 0;
                    // count runs from 0 to 3, so a block is written at most four times. A matching
                    // acknowledgement breaks out with count at most 3; four failures leave count
                    // at 4.
                    for (count = 0; count <= 3; count++)
                    {
                        sendCount = 263;
                        sendFlag = 1;
                        // At 9600 baud a 263-byte packet takes about 263 × 10 / 9600 ≈ 274 ms to
                        // transmit.
                        serialPort_Cfg.Write(sendBuffer, 0, sendCount);
                        receiveCount = 0;
                        receiveFlag = 1;
                        UInt32 tCnt = 0;
                        // An acknowledgement is 6 bytes long. A reply of any other length fails
                        // the test below, and the same packet is sent again.
                        while (receiveCount < 6)
                        {
                            System.Threading.Thread.Sleep(1);
                            if (++tCnt >= 600)
                            {
                                break;
                            }
                        }
                        sendFlag = 0;
                        receiveFlag = 0;
                        if (receiveCount == 6)
                        {
                            // Bytes 2–5 of the acknowledgement form a big-endian counter. A normal
                            // block j must be answered with j + 1 (block 0 with 1). The end-marker
                            // block must be answered with the total block count, for example 4 for
                            // a 1024-byte image.
                            UInt32 ret = (UInt32)(receiveBuffer[2]);
                            ret <<= 8; ret |= (UInt32)(receiveBuffer[3]);
                            ret <<= 8; ret |= (UInt32)(receiveBuffer[4]);
                            ret <<= 8; ret |= (UInt32)(receiveBuffer[5]);
                            // A wrong value falls through to the next attempt, which resends the
                            // packet unchanged.
                            if ((j < UInt32.MaxValue) && (ret == j+1))
                            {
                                break;
                            }
                            else if (((j >= UInt32.MaxValue) && (ret == (UInt32)(fileSize / 256))))
                            {
                                break;
                            }
                        }
                    }
                    // The failure message shows the byte count from the last attempt. The progress
                    // bar is hidden and sent behind the other controls.
                    if (count > 3)
                    {
                        progressBar_Update.Visible = false;
                        progressBar_Update.SendToBack();
                        MessageBox.Show("固件升级失败(" + receiveCount + ")，FAILED");
                        return;
                    }
                    // Success is reported only after the end-marker block has been acknowledged.
                    // Returning here also keeps j++ from wrapping MaxValue to 0 and sending block
                    // 0 again.
                    if (j == UInt32.MaxValue)
                    {
                        progressBar_Update.Visible = false;
                        progressBar_Update.SendToBack();
                        MessageBox.Show("固件升级成功","SUCCERR");
                        return;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Closes an open port whenever a different name is selected, because SerialPort.PortName
        /// cannot be changed while the port is open. The user must click Open again to use the new
        /// name.
        /// </summary>
        void ComboBox_CanCricleComPortSelectedIndexChanged(object sender, EventArgs e)
        {
            if (serialPort_Cfg.IsOpen)
            {
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开串口";
            }
        }

        void ComboBox1SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        void TextBox8TextChanged(object sender, EventArgs e)
        {
        }

        #region UI页面设计
        void ProgressBar_UpdateClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Container for non-control components. serialPort_Cfg is created with it, so Dispose on
        /// the form also disposes the port.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Device;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_MODIO110;
        /// <summary>
        /// Hidden except during a firmware update. Update brings it to the front over the top of
        /// the tab area and hides it again when it finishes.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar_Update;
        private System.Windows.Forms.TextBox textBox_sStop5;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Button button_OpenCom;
        private System.Windows.Forms.ComboBox comboBox_ComPort;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_Set;
        private System.Windows.Forms.Button button_Get;
        /// <summary>
        /// Firmware file picker. Its filter and start folder are set again on every Update click.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog_NewBin;
        /// <summary>
        /// The single port used for every exchange. Its 512-byte driver buffers are larger than the
        /// longest frame here, the 263-byte firmware packet.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort_Cfg;
        private System.Windows.Forms.Button button_SearchCom;
        private System.Windows.Forms.TextBox textBox_eStop5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_eStart1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_sStop1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_sStart1;
        private System.Windows.Forms.Label label_Baud1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Baud1;
        private System.Windows.Forms.Label label_DataBaud33;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_sStart2;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label_DataBaud3;
        private System.Windows.Forms.TextBox textBox_eStop2;
        private System.Windows.Forms.TextBox textBox_sStop2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox_eStart2;
        private System.Windows.Forms.Label label_DataBaud44;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_sStart3;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label_DataBaud4;
        private System.Windows.Forms.TextBox textBox_eStop3;
        private System.Windows.Forms.TextBox textBox_sStop3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox_eStart3;
        private System.Windows.Forms.Label label_DataBaud55;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_sStart4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label_DataBaud5;
        private System.Windows.Forms.TextBox textBox_eStop4;
        private System.Windows.Forms.TextBox textBox_sStop4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_eStart4;
        private System.Windows.Forms.Label label_DataBaud1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox_eStart5;
        private System.Windows.Forms.Label label_DataBaud11;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox_DataBaud1;
        private System.Windows.Forms.ComboBox comboBox_Type1;
        private System.Windows.Forms.TextBox textBox_eStop1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label_DataBaud66;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox textBox_sStop6;
        private System.Windows.Forms.Label label_DataBaud6;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox textBox_DataBaud6;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox comboBox_Type6;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox textBox_sStart6;
        private System.Windows.Forms.TextBox textBox_eStop6;
        private System.Windows.Forms.TextBox textBox_eStart6;
        private System.Windows.Forms.Label label_Baud6;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox textBox_Baud6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox_DataBaud5;
        private System.Windows.Forms.ComboBox comboBox_Type5;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox_sStart5;
        private System.Windows.Forms.Label label_Baud5;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox textBox_Baud5;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox textBox_DataBaud4;
        private System.Windows.Forms.ComboBox comboBox_Type4;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label_Baud4;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBox_Baud4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_DataBaud3;
        private System.Windows.Forms.ComboBox comboBox_Type3;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label_Baud3;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox textBox_Baud3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_DataBaud22;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label_DataBaud2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBox_DataBaud2;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.ComboBox comboBox_Type2;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label_Baud2;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox textBox_Baud2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The boxes with matching digits (11, 22, 33, 44, 55, 66) are disabled in
        /// InitializeComponent. Get and Set have no mask bit for a channel forwarding to itself.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Route66;
        private System.Windows.Forms.CheckBox checkBox_Route64;
        private System.Windows.Forms.CheckBox checkBox_Route65;
        private System.Windows.Forms.CheckBox checkBox_Route63;
        private System.Windows.Forms.CheckBox checkBox_Route61;
        private System.Windows.Forms.CheckBox checkBox_Route62;
        private System.Windows.Forms.CheckBox checkBox_Route56;
        private System.Windows.Forms.CheckBox checkBox_Route54;
        private System.Windows.Forms.CheckBox checkBox_Route55;
        private System.Windows.Forms.CheckBox checkBox_Route53;
        private System.Windows.Forms.CheckBox checkBox_Route51;
        private System.Windows.Forms.CheckBox checkBox_Route52;
        private System.Windows.Forms.CheckBox checkBox_Route46;
        private System.Windows.Forms.CheckBox checkBox_Route44;
        private System.Windows.Forms.CheckBox checkBox_Route45;
        private System.Windows.Forms.CheckBox checkBox_Route43;
        private System.Windows.Forms.CheckBox checkBox_Route41;
        private System.Windows.Forms.CheckBox checkBox_Route42;
        private System.Windows.Forms.CheckBox checkBox_Route36;
        private System.Windows.Forms.CheckBox checkBox_Route34;
        private System.Windows.Forms.CheckBox checkBox_Route35;
        private System.Windows.Forms.CheckBox checkBox_Route33;
        private System.Windows.Forms.CheckBox checkBox_Route31;
        private System.Windows.Forms.CheckBox checkBox_Route32;
        private System.Windows.Forms.CheckBox checkBox_Route26;
        private System.Windows.Forms.CheckBox checkBox_Route24;
        private System.Windows.Forms.CheckBox checkBox_Route25;
        private System.Windows.Forms.CheckBox checkBox_Route23;
        private System.Windows.Forms.CheckBox checkBox_Route21;
        private System.Windows.Forms.CheckBox checkBox_Route22;
        private System.Windows.Forms.CheckBox checkBox_Route16;
        private System.Windows.Forms.CheckBox checkBox_Route14;
        private System.Windows.Forms.CheckBox checkBox_Route15;
        private System.Windows.Forms.CheckBox checkBox_Route13;
        private System.Windows.Forms.CheckBox checkBox_Route11;
        private System.Windows.Forms.CheckBox checkBox_Route12;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Disposes the components container, and with it the serial port, before the base form
        /// releases its controls.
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
        /// Lays out six identical channel group boxes on one tab. Each box holds a frame-type list,
        /// nominal and data baud boxes (default 20000, up to 7 digits), a standard range of
        /// 0000–07FF and an extended range of 00000000–1FFFFFFF in hex. Those ranges match the
        /// 11-bit and 29-bit CAN identifier spaces. The method also wires the Click handlers for
        /// the four buttons, the device and port-list SelectedIndexChanged handlers, and the port's
        /// DataReceived handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Device = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_MODIO110 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.checkBox_Route66 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud66 = new System.Windows.Forms.Label();
            this.checkBox_Route64 = new System.Windows.Forms.CheckBox();
            this.label69 = new System.Windows.Forms.Label();
            this.checkBox_Route65 = new System.Windows.Forms.CheckBox();
            this.label70 = new System.Windows.Forms.Label();
            this.checkBox_Route63 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route61 = new System.Windows.Forms.CheckBox();
            this.textBox_sStop6 = new System.Windows.Forms.TextBox();
            this.checkBox_Route62 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud6 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.textBox_DataBaud6 = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.comboBox_Type6 = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.textBox_sStart6 = new System.Windows.Forms.TextBox();
            this.textBox_eStop6 = new System.Windows.Forms.TextBox();
            this.textBox_eStart6 = new System.Windows.Forms.TextBox();
            this.label_Baud6 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.textBox_Baud6 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBox_Route56 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud55 = new System.Windows.Forms.Label();
            this.checkBox_Route54 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox_Route55 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBox_Route53 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route51 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud5 = new System.Windows.Forms.Label();
            this.checkBox_Route52 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_eStart5 = new System.Windows.Forms.TextBox();
            this.textBox_DataBaud5 = new System.Windows.Forms.TextBox();
            this.textBox_eStop5 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_sStop5 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox_Type5 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.textBox_sStart5 = new System.Windows.Forms.TextBox();
            this.label_Baud5 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.textBox_Baud5 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.checkBox_Route46 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud44 = new System.Windows.Forms.Label();
            this.checkBox_Route44 = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.checkBox_Route45 = new System.Windows.Forms.CheckBox();
            this.textBox_sStart4 = new System.Windows.Forms.TextBox();
            this.checkBox_Route43 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route41 = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.checkBox_Route42 = new System.Windows.Forms.CheckBox();
            this.textBox_eStop4 = new System.Windows.Forms.TextBox();
            this.label_DataBaud4 = new System.Windows.Forms.Label();
            this.textBox_sStop4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox_DataBaud4 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_eStart4 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.comboBox_Type4 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label_Baud4 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox_Baud4 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBox_Route36 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud33 = new System.Windows.Forms.Label();
            this.checkBox_Route34 = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.checkBox_Route35 = new System.Windows.Forms.CheckBox();
            this.textBox_sStart3 = new System.Windows.Forms.TextBox();
            this.checkBox_Route33 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route31 = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.checkBox_Route32 = new System.Windows.Forms.CheckBox();
            this.textBox_eStop3 = new System.Windows.Forms.TextBox();
            this.label_DataBaud3 = new System.Windows.Forms.Label();
            this.textBox_sStop3 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox_DataBaud3 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox_eStart3 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.comboBox_Type3 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label_Baud3 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.textBox_Baud3 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox_Route26 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud22 = new System.Windows.Forms.Label();
            this.checkBox_Route24 = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.checkBox_Route25 = new System.Windows.Forms.CheckBox();
            this.textBox_sStart2 = new System.Windows.Forms.TextBox();
            this.checkBox_Route23 = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.checkBox_Route21 = new System.Windows.Forms.CheckBox();
            this.textBox_eStop2 = new System.Windows.Forms.TextBox();
            this.checkBox_Route22 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud2 = new System.Windows.Forms.Label();
            this.textBox_sStop2 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox_DataBaud2 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox_eStart2 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.comboBox_Type2 = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label_Baud2 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.textBox_Baud2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox_Route16 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route14 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route15 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route13 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route11 = new System.Windows.Forms.CheckBox();
            this.checkBox_Route12 = new System.Windows.Forms.CheckBox();
            this.label_DataBaud11 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox_sStop1 = new System.Windows.Forms.TextBox();
            this.label_DataBaud1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_DataBaud1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_Type1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_sStart1 = new System.Windows.Forms.TextBox();
            this.textBox_eStop1 = new System.Windows.Forms.TextBox();
            this.textBox_eStart1 = new System.Windows.Forms.TextBox();
            this.label_Baud1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_Baud1 = new System.Windows.Forms.TextBox();
            this.progressBar_Update = new System.Windows.Forms.ProgressBar();
            this.button_Update = new System.Windows.Forms.Button();
            this.button_Get = new System.Windows.Forms.Button();
            this.button_Set = new System.Windows.Forms.Button();
            this.button_SearchCom = new System.Windows.Forms.Button();
            this.button_OpenCom = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
            this.openFileDialog_NewBin = new System.Windows.Forms.OpenFileDialog();
            this.serialPort_Cfg = new System.IO.Ports.SerialPort(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage_MODIO110.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "设备型号";
            // 
            // comboBox_Device
            // 
            this.comboBox_Device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Device.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Device.FormattingEnabled = true;
            this.comboBox_Device.Items.AddRange(new object[] {
            "Can-Hub_6",
            "CanFd-Hub_6"});
            this.comboBox_Device.Location = new System.Drawing.Point(89, 12);
            this.comboBox_Device.Name = "comboBox_Device";
            this.comboBox_Device.Size = new System.Drawing.Size(122, 24);
            this.comboBox_Device.TabIndex = 5;
            this.comboBox_Device.SelectedIndexChanged += new System.EventHandler(this.ComboBox_DeviceSelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_MODIO110);
            this.tabControl1.Location = new System.Drawing.Point(12, 42);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(631, 587);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage_MODIO110
            // 
            this.tabPage_MODIO110.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_MODIO110.Controls.Add(this.groupBox7);
            this.tabPage_MODIO110.Controls.Add(this.groupBox6);
            this.tabPage_MODIO110.Controls.Add(this.groupBox5);
            this.tabPage_MODIO110.Controls.Add(this.groupBox4);
            this.tabPage_MODIO110.Controls.Add(this.groupBox3);
            this.tabPage_MODIO110.Controls.Add(this.groupBox1);
            this.tabPage_MODIO110.Location = new System.Drawing.Point(4, 22);
            this.tabPage_MODIO110.Name = "tabPage_MODIO110";
            this.tabPage_MODIO110.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_MODIO110.Size = new System.Drawing.Size(623, 561);
            this.tabPage_MODIO110.TabIndex = 0;
            this.tabPage_MODIO110.Text = "Can(Fd)-Hub";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.checkBox_Route66);
            this.groupBox7.Controls.Add(this.label_DataBaud66);
            this.groupBox7.Controls.Add(this.checkBox_Route64);
            this.groupBox7.Controls.Add(this.label69);
            this.groupBox7.Controls.Add(this.checkBox_Route65);
            this.groupBox7.Controls.Add(this.label70);
            this.groupBox7.Controls.Add(this.checkBox_Route63);
            this.groupBox7.Controls.Add(this.checkBox_Route61);
            this.groupBox7.Controls.Add(this.textBox_sStop6);
            this.groupBox7.Controls.Add(this.checkBox_Route62);
            this.groupBox7.Controls.Add(this.label_DataBaud6);
            this.groupBox7.Controls.Add(this.label72);
            this.groupBox7.Controls.Add(this.textBox_DataBaud6);
            this.groupBox7.Controls.Add(this.label73);
            this.groupBox7.Controls.Add(this.label74);
            this.groupBox7.Controls.Add(this.comboBox_Type6);
            this.groupBox7.Controls.Add(this.label75);
            this.groupBox7.Controls.Add(this.label76);
            this.groupBox7.Controls.Add(this.textBox_sStart6);
            this.groupBox7.Controls.Add(this.textBox_eStop6);
            this.groupBox7.Controls.Add(this.textBox_eStart6);
            this.groupBox7.Controls.Add(this.label_Baud6);
            this.groupBox7.Controls.Add(this.label78);
            this.groupBox7.Controls.Add(this.label79);
            this.groupBox7.Controls.Add(this.label80);
            this.groupBox7.Controls.Add(this.textBox_Baud6);
            this.groupBox7.Location = new System.Drawing.Point(417, 283);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(199, 270);
            this.groupBox7.TabIndex = 103;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "通道6";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 203);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 107;
            this.label28.Text = "转发通道：";
            // 
            // checkBox_Route66
            // 
            this.checkBox_Route66.AutoSize = true;
            this.checkBox_Route66.Enabled = false;
            this.checkBox_Route66.Location = new System.Drawing.Point(136, 246);
            this.checkBox_Route66.Name = "checkBox_Route66";
            this.checkBox_Route66.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route66.TabIndex = 109;
            this.checkBox_Route66.Text = "通道6";
            this.checkBox_Route66.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud66
            // 
            this.label_DataBaud66.AutoSize = true;
            this.label_DataBaud66.Location = new System.Drawing.Point(155, 70);
            this.label_DataBaud66.Name = "label_DataBaud66";
            this.label_DataBaud66.Size = new System.Drawing.Size(35, 12);
            this.label_DataBaud66.TabIndex = 91;
            this.label_DataBaud66.Text = "(bps)";
            this.label_DataBaud66.Visible = false;
            // 
            // checkBox_Route64
            // 
            this.checkBox_Route64.AutoSize = true;
            this.checkBox_Route64.Checked = true;
            this.checkBox_Route64.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route64.Location = new System.Drawing.Point(6, 246);
            this.checkBox_Route64.Name = "checkBox_Route64";
            this.checkBox_Route64.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route64.TabIndex = 108;
            this.checkBox_Route64.Text = "通道4";
            this.checkBox_Route64.UseVisualStyleBackColor = true;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(6, 17);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(65, 12);
            this.label69.TabIndex = 87;
            this.label69.Text = "接收帧类型";
            // 
            // checkBox_Route65
            // 
            this.checkBox_Route65.AutoSize = true;
            this.checkBox_Route65.Checked = true;
            this.checkBox_Route65.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route65.Location = new System.Drawing.Point(70, 246);
            this.checkBox_Route65.Name = "checkBox_Route65";
            this.checkBox_Route65.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route65.TabIndex = 107;
            this.checkBox_Route65.Text = "通道5";
            this.checkBox_Route65.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(155, 178);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(35, 12);
            this.label70.TabIndex = 90;
            this.label70.Text = "(HEX)";
            // 
            // checkBox_Route63
            // 
            this.checkBox_Route63.AutoSize = true;
            this.checkBox_Route63.Checked = true;
            this.checkBox_Route63.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route63.Location = new System.Drawing.Point(136, 224);
            this.checkBox_Route63.Name = "checkBox_Route63";
            this.checkBox_Route63.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route63.TabIndex = 106;
            this.checkBox_Route63.Text = "通道3";
            this.checkBox_Route63.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route61
            // 
            this.checkBox_Route61.AutoSize = true;
            this.checkBox_Route61.Checked = true;
            this.checkBox_Route61.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route61.Location = new System.Drawing.Point(6, 224);
            this.checkBox_Route61.Name = "checkBox_Route61";
            this.checkBox_Route61.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route61.TabIndex = 105;
            this.checkBox_Route61.Text = "通道1";
            this.checkBox_Route61.UseVisualStyleBackColor = true;
            // 
            // textBox_sStop6
            // 
            this.textBox_sStop6.Location = new System.Drawing.Point(77, 121);
            this.textBox_sStop6.MaxLength = 4;
            this.textBox_sStop6.Name = "textBox_sStop6";
            this.textBox_sStop6.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStop6.TabIndex = 79;
            this.textBox_sStop6.Text = "07FF";
            // 
            // checkBox_Route62
            // 
            this.checkBox_Route62.AutoSize = true;
            this.checkBox_Route62.Checked = true;
            this.checkBox_Route62.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route62.Location = new System.Drawing.Point(70, 224);
            this.checkBox_Route62.Name = "checkBox_Route62";
            this.checkBox_Route62.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route62.TabIndex = 104;
            this.checkBox_Route62.Text = "通道2";
            this.checkBox_Route62.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud6
            // 
            this.label_DataBaud6.AutoSize = true;
            this.label_DataBaud6.Location = new System.Drawing.Point(6, 70);
            this.label_DataBaud6.Name = "label_DataBaud6";
            this.label_DataBaud6.Size = new System.Drawing.Size(65, 12);
            this.label_DataBaud6.TabIndex = 89;
            this.label_DataBaud6.Text = "数据波特率";
            this.label_DataBaud6.Visible = false;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(6, 97);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(65, 12);
            this.label72.TabIndex = 78;
            this.label72.Text = "标准帧起始";
            // 
            // textBox_DataBaud6
            // 
            this.textBox_DataBaud6.Location = new System.Drawing.Point(77, 67);
            this.textBox_DataBaud6.MaxLength = 7;
            this.textBox_DataBaud6.Name = "textBox_DataBaud6";
            this.textBox_DataBaud6.Size = new System.Drawing.Size(72, 21);
            this.textBox_DataBaud6.TabIndex = 88;
            this.textBox_DataBaud6.Text = "20000";
            this.textBox_DataBaud6.Visible = false;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(155, 124);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(35, 12);
            this.label73.TabIndex = 80;
            this.label73.Text = "(HEX)";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(155, 97);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(35, 12);
            this.label74.TabIndex = 77;
            this.label74.Text = "(HEX)";
            // 
            // comboBox_Type6
            // 
            this.comboBox_Type6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type6.FormattingEnabled = true;
            this.comboBox_Type6.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧",
            "标准扩展帧"});
            this.comboBox_Type6.Location = new System.Drawing.Point(77, 14);
            this.comboBox_Type6.Name = "comboBox_Type6";
            this.comboBox_Type6.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Type6.TabIndex = 66;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(6, 124);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(65, 12);
            this.label75.TabIndex = 81;
            this.label75.Text = "标准帧结束";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(6, 178);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(65, 12);
            this.label76.TabIndex = 86;
            this.label76.Text = "扩展帧结束";
            // 
            // textBox_sStart6
            // 
            this.textBox_sStart6.Location = new System.Drawing.Point(77, 94);
            this.textBox_sStart6.MaxLength = 4;
            this.textBox_sStart6.Name = "textBox_sStart6";
            this.textBox_sStart6.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStart6.TabIndex = 76;
            this.textBox_sStart6.Text = "0000";
            // 
            // textBox_eStop6
            // 
            this.textBox_eStop6.Location = new System.Drawing.Point(77, 175);
            this.textBox_eStop6.MaxLength = 8;
            this.textBox_eStop6.Name = "textBox_eStop6";
            this.textBox_eStop6.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStop6.TabIndex = 85;
            this.textBox_eStop6.Text = "1FFFFFFF";
            // 
            // textBox_eStart6
            // 
            this.textBox_eStart6.Location = new System.Drawing.Point(77, 148);
            this.textBox_eStart6.MaxLength = 8;
            this.textBox_eStart6.Name = "textBox_eStart6";
            this.textBox_eStart6.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStart6.TabIndex = 82;
            this.textBox_eStart6.Text = "00000000";
            // 
            // label_Baud6
            // 
            this.label_Baud6.AutoSize = true;
            this.label_Baud6.Location = new System.Drawing.Point(6, 43);
            this.label_Baud6.Name = "label_Baud6";
            this.label_Baud6.Size = new System.Drawing.Size(59, 12);
            this.label_Baud6.TabIndex = 75;
            this.label_Baud6.Text = "CAN波特率";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(155, 43);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(35, 12);
            this.label78.TabIndex = 74;
            this.label78.Text = "(bps)";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(6, 151);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(65, 12);
            this.label79.TabIndex = 84;
            this.label79.Text = "扩展帧起始";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(155, 151);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(35, 12);
            this.label80.TabIndex = 83;
            this.label80.Text = "(HEX)";
            // 
            // textBox_Baud6
            // 
            this.textBox_Baud6.Location = new System.Drawing.Point(77, 40);
            this.textBox_Baud6.MaxLength = 7;
            this.textBox_Baud6.Name = "textBox_Baud6";
            this.textBox_Baud6.Size = new System.Drawing.Size(72, 21);
            this.textBox_Baud6.TabIndex = 73;
            this.textBox_Baud6.Text = "20000";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.checkBox_Route56);
            this.groupBox6.Controls.Add(this.label_DataBaud55);
            this.groupBox6.Controls.Add(this.checkBox_Route54);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.checkBox_Route55);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.checkBox_Route53);
            this.groupBox6.Controls.Add(this.checkBox_Route51);
            this.groupBox6.Controls.Add(this.label_DataBaud5);
            this.groupBox6.Controls.Add(this.checkBox_Route52);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.textBox_eStart5);
            this.groupBox6.Controls.Add(this.textBox_DataBaud5);
            this.groupBox6.Controls.Add(this.textBox_eStop5);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.textBox_sStop5);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.comboBox_Type5);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label63);
            this.groupBox6.Controls.Add(this.textBox_sStart5);
            this.groupBox6.Controls.Add(this.label_Baud5);
            this.groupBox6.Controls.Add(this.label65);
            this.groupBox6.Controls.Add(this.label66);
            this.groupBox6.Controls.Add(this.label67);
            this.groupBox6.Controls.Add(this.textBox_Baud5);
            this.groupBox6.Location = new System.Drawing.Point(211, 283);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(199, 270);
            this.groupBox6.TabIndex = 102;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "通道5";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 203);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 106;
            this.label23.Text = "转发通道：";
            // 
            // checkBox_Route56
            // 
            this.checkBox_Route56.AutoSize = true;
            this.checkBox_Route56.Checked = true;
            this.checkBox_Route56.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route56.Location = new System.Drawing.Point(137, 246);
            this.checkBox_Route56.Name = "checkBox_Route56";
            this.checkBox_Route56.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route56.TabIndex = 103;
            this.checkBox_Route56.Text = "通道6";
            this.checkBox_Route56.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud55
            // 
            this.label_DataBaud55.AutoSize = true;
            this.label_DataBaud55.Location = new System.Drawing.Point(155, 70);
            this.label_DataBaud55.Name = "label_DataBaud55";
            this.label_DataBaud55.Size = new System.Drawing.Size(35, 12);
            this.label_DataBaud55.TabIndex = 91;
            this.label_DataBaud55.Text = "(bps)";
            this.label_DataBaud55.Visible = false;
            // 
            // checkBox_Route54
            // 
            this.checkBox_Route54.AutoSize = true;
            this.checkBox_Route54.Checked = true;
            this.checkBox_Route54.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route54.Location = new System.Drawing.Point(7, 246);
            this.checkBox_Route54.Name = "checkBox_Route54";
            this.checkBox_Route54.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route54.TabIndex = 102;
            this.checkBox_Route54.Text = "通道4";
            this.checkBox_Route54.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 87;
            this.label13.Text = "接收帧类型";
            // 
            // checkBox_Route55
            // 
            this.checkBox_Route55.AutoSize = true;
            this.checkBox_Route55.Enabled = false;
            this.checkBox_Route55.Location = new System.Drawing.Point(71, 246);
            this.checkBox_Route55.Name = "checkBox_Route55";
            this.checkBox_Route55.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route55.TabIndex = 101;
            this.checkBox_Route55.Text = "通道5";
            this.checkBox_Route55.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(155, 178);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 90;
            this.label14.Text = "(HEX)";
            // 
            // checkBox_Route53
            // 
            this.checkBox_Route53.AutoSize = true;
            this.checkBox_Route53.Checked = true;
            this.checkBox_Route53.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route53.Location = new System.Drawing.Point(137, 224);
            this.checkBox_Route53.Name = "checkBox_Route53";
            this.checkBox_Route53.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route53.TabIndex = 100;
            this.checkBox_Route53.Text = "通道3";
            this.checkBox_Route53.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route51
            // 
            this.checkBox_Route51.AutoSize = true;
            this.checkBox_Route51.Checked = true;
            this.checkBox_Route51.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route51.Location = new System.Drawing.Point(7, 224);
            this.checkBox_Route51.Name = "checkBox_Route51";
            this.checkBox_Route51.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route51.TabIndex = 99;
            this.checkBox_Route51.Text = "通道1";
            this.checkBox_Route51.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud5
            // 
            this.label_DataBaud5.AutoSize = true;
            this.label_DataBaud5.Location = new System.Drawing.Point(6, 70);
            this.label_DataBaud5.Name = "label_DataBaud5";
            this.label_DataBaud5.Size = new System.Drawing.Size(65, 12);
            this.label_DataBaud5.TabIndex = 89;
            this.label_DataBaud5.Text = "数据波特率";
            this.label_DataBaud5.Visible = false;
            // 
            // checkBox_Route52
            // 
            this.checkBox_Route52.AutoSize = true;
            this.checkBox_Route52.Checked = true;
            this.checkBox_Route52.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route52.Location = new System.Drawing.Point(71, 224);
            this.checkBox_Route52.Name = "checkBox_Route52";
            this.checkBox_Route52.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route52.TabIndex = 98;
            this.checkBox_Route52.Text = "通道2";
            this.checkBox_Route52.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 97);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 78;
            this.label16.Text = "标准帧起始";
            // 
            // textBox_eStart5
            // 
            this.textBox_eStart5.Location = new System.Drawing.Point(77, 148);
            this.textBox_eStart5.MaxLength = 8;
            this.textBox_eStart5.Name = "textBox_eStart5";
            this.textBox_eStart5.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStart5.TabIndex = 72;
            this.textBox_eStart5.Text = "00000000";
            // 
            // textBox_DataBaud5
            // 
            this.textBox_DataBaud5.Location = new System.Drawing.Point(77, 67);
            this.textBox_DataBaud5.MaxLength = 7;
            this.textBox_DataBaud5.Name = "textBox_DataBaud5";
            this.textBox_DataBaud5.Size = new System.Drawing.Size(72, 21);
            this.textBox_DataBaud5.TabIndex = 88;
            this.textBox_DataBaud5.Text = "20000";
            this.textBox_DataBaud5.Visible = false;
            // 
            // textBox_eStop5
            // 
            this.textBox_eStop5.Location = new System.Drawing.Point(77, 175);
            this.textBox_eStop5.MaxLength = 8;
            this.textBox_eStop5.Name = "textBox_eStop5";
            this.textBox_eStop5.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStop5.TabIndex = 69;
            this.textBox_eStop5.Text = "1FFFFFFF";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(155, 124);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 80;
            this.label17.Text = "(HEX)";
            // 
            // textBox_sStop5
            // 
            this.textBox_sStop5.Location = new System.Drawing.Point(77, 121);
            this.textBox_sStop5.MaxLength = 4;
            this.textBox_sStop5.Name = "textBox_sStop5";
            this.textBox_sStop5.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStop5.TabIndex = 8;
            this.textBox_sStop5.Text = "07FF";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(155, 97);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 77;
            this.label18.Text = "(HEX)";
            // 
            // comboBox_Type5
            // 
            this.comboBox_Type5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type5.FormattingEnabled = true;
            this.comboBox_Type5.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧",
            "标准扩展帧"});
            this.comboBox_Type5.Location = new System.Drawing.Point(77, 14);
            this.comboBox_Type5.Name = "comboBox_Type5";
            this.comboBox_Type5.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Type5.TabIndex = 66;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 124);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 81;
            this.label19.Text = "标准帧结束";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(6, 178);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(65, 12);
            this.label63.TabIndex = 86;
            this.label63.Text = "扩展帧结束";
            // 
            // textBox_sStart5
            // 
            this.textBox_sStart5.Location = new System.Drawing.Point(77, 94);
            this.textBox_sStart5.MaxLength = 4;
            this.textBox_sStart5.Name = "textBox_sStart5";
            this.textBox_sStart5.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStart5.TabIndex = 76;
            this.textBox_sStart5.Text = "0000";
            // 
            // label_Baud5
            // 
            this.label_Baud5.AutoSize = true;
            this.label_Baud5.Location = new System.Drawing.Point(6, 43);
            this.label_Baud5.Name = "label_Baud5";
            this.label_Baud5.Size = new System.Drawing.Size(59, 12);
            this.label_Baud5.TabIndex = 75;
            this.label_Baud5.Text = "CAN波特率";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(155, 43);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(35, 12);
            this.label65.TabIndex = 74;
            this.label65.Text = "(bps)";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(6, 151);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(65, 12);
            this.label66.TabIndex = 84;
            this.label66.Text = "扩展帧起始";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(155, 151);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(35, 12);
            this.label67.TabIndex = 83;
            this.label67.Text = "(HEX)";
            // 
            // textBox_Baud5
            // 
            this.textBox_Baud5.Location = new System.Drawing.Point(77, 40);
            this.textBox_Baud5.MaxLength = 7;
            this.textBox_Baud5.Name = "textBox_Baud5";
            this.textBox_Baud5.Size = new System.Drawing.Size(72, 21);
            this.textBox_Baud5.TabIndex = 73;
            this.textBox_Baud5.Text = "20000";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.checkBox_Route46);
            this.groupBox5.Controls.Add(this.label_DataBaud44);
            this.groupBox5.Controls.Add(this.checkBox_Route44);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.checkBox_Route45);
            this.groupBox5.Controls.Add(this.textBox_sStart4);
            this.groupBox5.Controls.Add(this.checkBox_Route43);
            this.groupBox5.Controls.Add(this.checkBox_Route41);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.checkBox_Route42);
            this.groupBox5.Controls.Add(this.textBox_eStop4);
            this.groupBox5.Controls.Add(this.label_DataBaud4);
            this.groupBox5.Controls.Add(this.textBox_sStop4);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.textBox_DataBaud4);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.textBox_eStart4);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.comboBox_Type4);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.label58);
            this.groupBox5.Controls.Add(this.label_Baud4);
            this.groupBox5.Controls.Add(this.label60);
            this.groupBox5.Controls.Add(this.label61);
            this.groupBox5.Controls.Add(this.label62);
            this.groupBox5.Controls.Add(this.textBox_Baud4);
            this.groupBox5.Location = new System.Drawing.Point(6, 283);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(199, 270);
            this.groupBox5.TabIndex = 101;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "通道4";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 203);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 105;
            this.label20.Text = "转发通道：";
            // 
            // checkBox_Route46
            // 
            this.checkBox_Route46.AutoSize = true;
            this.checkBox_Route46.Checked = true;
            this.checkBox_Route46.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route46.Location = new System.Drawing.Point(139, 246);
            this.checkBox_Route46.Name = "checkBox_Route46";
            this.checkBox_Route46.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route46.TabIndex = 103;
            this.checkBox_Route46.Text = "通道6";
            this.checkBox_Route46.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud44
            // 
            this.label_DataBaud44.AutoSize = true;
            this.label_DataBaud44.Location = new System.Drawing.Point(155, 70);
            this.label_DataBaud44.Name = "label_DataBaud44";
            this.label_DataBaud44.Size = new System.Drawing.Size(35, 12);
            this.label_DataBaud44.TabIndex = 91;
            this.label_DataBaud44.Text = "(bps)";
            this.label_DataBaud44.Visible = false;
            // 
            // checkBox_Route44
            // 
            this.checkBox_Route44.AutoSize = true;
            this.checkBox_Route44.Enabled = false;
            this.checkBox_Route44.Location = new System.Drawing.Point(9, 246);
            this.checkBox_Route44.Name = "checkBox_Route44";
            this.checkBox_Route44.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route44.TabIndex = 102;
            this.checkBox_Route44.Text = "通道4";
            this.checkBox_Route44.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 12);
            this.label21.TabIndex = 87;
            this.label21.Text = "接收帧类型";
            // 
            // checkBox_Route45
            // 
            this.checkBox_Route45.AutoSize = true;
            this.checkBox_Route45.Checked = true;
            this.checkBox_Route45.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route45.Location = new System.Drawing.Point(73, 246);
            this.checkBox_Route45.Name = "checkBox_Route45";
            this.checkBox_Route45.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route45.TabIndex = 101;
            this.checkBox_Route45.Text = "通道5";
            this.checkBox_Route45.UseVisualStyleBackColor = true;
            // 
            // textBox_sStart4
            // 
            this.textBox_sStart4.Location = new System.Drawing.Point(77, 94);
            this.textBox_sStart4.MaxLength = 4;
            this.textBox_sStart4.Name = "textBox_sStart4";
            this.textBox_sStart4.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStart4.TabIndex = 73;
            this.textBox_sStart4.Text = "0000";
            // 
            // checkBox_Route43
            // 
            this.checkBox_Route43.AutoSize = true;
            this.checkBox_Route43.Checked = true;
            this.checkBox_Route43.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route43.Location = new System.Drawing.Point(139, 224);
            this.checkBox_Route43.Name = "checkBox_Route43";
            this.checkBox_Route43.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route43.TabIndex = 100;
            this.checkBox_Route43.Text = "通道3";
            this.checkBox_Route43.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route41
            // 
            this.checkBox_Route41.AutoSize = true;
            this.checkBox_Route41.Checked = true;
            this.checkBox_Route41.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route41.Location = new System.Drawing.Point(9, 224);
            this.checkBox_Route41.Name = "checkBox_Route41";
            this.checkBox_Route41.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route41.TabIndex = 99;
            this.checkBox_Route41.Text = "通道1";
            this.checkBox_Route41.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(155, 178);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 12);
            this.label22.TabIndex = 90;
            this.label22.Text = "(HEX)";
            // 
            // checkBox_Route42
            // 
            this.checkBox_Route42.AutoSize = true;
            this.checkBox_Route42.Checked = true;
            this.checkBox_Route42.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route42.Location = new System.Drawing.Point(73, 224);
            this.checkBox_Route42.Name = "checkBox_Route42";
            this.checkBox_Route42.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route42.TabIndex = 98;
            this.checkBox_Route42.Text = "通道2";
            this.checkBox_Route42.UseVisualStyleBackColor = true;
            // 
            // textBox_eStop4
            // 
            this.textBox_eStop4.Location = new System.Drawing.Point(77, 175);
            this.textBox_eStop4.MaxLength = 8;
            this.textBox_eStop4.Name = "textBox_eStop4";
            this.textBox_eStop4.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStop4.TabIndex = 82;
            this.textBox_eStop4.Text = "1FFFFFFF";
            // 
            // label_DataBaud4
            // 
            this.label_DataBaud4.AutoSize = true;
            this.label_DataBaud4.Location = new System.Drawing.Point(6, 70);
            this.label_DataBaud4.Name = "label_DataBaud4";
            this.label_DataBaud4.Size = new System.Drawing.Size(65, 12);
            this.label_DataBaud4.TabIndex = 89;
            this.label_DataBaud4.Text = "数据波特率";
            this.label_DataBaud4.Visible = false;
            // 
            // textBox_sStop4
            // 
            this.textBox_sStop4.Location = new System.Drawing.Point(77, 121);
            this.textBox_sStop4.MaxLength = 4;
            this.textBox_sStop4.Name = "textBox_sStop4";
            this.textBox_sStop4.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStop4.TabIndex = 76;
            this.textBox_sStop4.Text = "07FF";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 97);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 78;
            this.label24.Text = "标准帧起始";
            // 
            // textBox_DataBaud4
            // 
            this.textBox_DataBaud4.Location = new System.Drawing.Point(77, 67);
            this.textBox_DataBaud4.MaxLength = 7;
            this.textBox_DataBaud4.Name = "textBox_DataBaud4";
            this.textBox_DataBaud4.Size = new System.Drawing.Size(72, 21);
            this.textBox_DataBaud4.TabIndex = 88;
            this.textBox_DataBaud4.Text = "20000";
            this.textBox_DataBaud4.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(155, 124);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 12);
            this.label25.TabIndex = 80;
            this.label25.Text = "(HEX)";
            // 
            // textBox_eStart4
            // 
            this.textBox_eStart4.Location = new System.Drawing.Point(77, 148);
            this.textBox_eStart4.MaxLength = 8;
            this.textBox_eStart4.Name = "textBox_eStart4";
            this.textBox_eStart4.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStart4.TabIndex = 79;
            this.textBox_eStart4.Text = "00000000";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(155, 97);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 12);
            this.label26.TabIndex = 77;
            this.label26.Text = "(HEX)";
            // 
            // comboBox_Type4
            // 
            this.comboBox_Type4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type4.FormattingEnabled = true;
            this.comboBox_Type4.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧",
            "标准扩展帧"});
            this.comboBox_Type4.Location = new System.Drawing.Point(77, 14);
            this.comboBox_Type4.Name = "comboBox_Type4";
            this.comboBox_Type4.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Type4.TabIndex = 66;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 124);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(65, 12);
            this.label27.TabIndex = 81;
            this.label27.Text = "标准帧结束";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 178);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(65, 12);
            this.label58.TabIndex = 86;
            this.label58.Text = "扩展帧结束";
            // 
            // label_Baud4
            // 
            this.label_Baud4.AutoSize = true;
            this.label_Baud4.Location = new System.Drawing.Point(6, 43);
            this.label_Baud4.Name = "label_Baud4";
            this.label_Baud4.Size = new System.Drawing.Size(59, 12);
            this.label_Baud4.TabIndex = 75;
            this.label_Baud4.Text = "CAN波特率";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(155, 43);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(35, 12);
            this.label60.TabIndex = 74;
            this.label60.Text = "(bps)";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(6, 151);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(65, 12);
            this.label61.TabIndex = 84;
            this.label61.Text = "扩展帧起始";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(155, 151);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(35, 12);
            this.label62.TabIndex = 83;
            this.label62.Text = "(HEX)";
            // 
            // textBox_Baud4
            // 
            this.textBox_Baud4.Location = new System.Drawing.Point(77, 40);
            this.textBox_Baud4.MaxLength = 7;
            this.textBox_Baud4.Name = "textBox_Baud4";
            this.textBox_Baud4.Size = new System.Drawing.Size(72, 21);
            this.textBox_Baud4.TabIndex = 73;
            this.textBox_Baud4.Text = "20000";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.checkBox_Route36);
            this.groupBox4.Controls.Add(this.label_DataBaud33);
            this.groupBox4.Controls.Add(this.checkBox_Route34);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.checkBox_Route35);
            this.groupBox4.Controls.Add(this.textBox_sStart3);
            this.groupBox4.Controls.Add(this.checkBox_Route33);
            this.groupBox4.Controls.Add(this.checkBox_Route31);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.checkBox_Route32);
            this.groupBox4.Controls.Add(this.textBox_eStop3);
            this.groupBox4.Controls.Add(this.label_DataBaud3);
            this.groupBox4.Controls.Add(this.textBox_sStop3);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.textBox_DataBaud3);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.textBox_eStart3);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.comboBox_Type3);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.label53);
            this.groupBox4.Controls.Add(this.label_Baud3);
            this.groupBox4.Controls.Add(this.label55);
            this.groupBox4.Controls.Add(this.label56);
            this.groupBox4.Controls.Add(this.label57);
            this.groupBox4.Controls.Add(this.textBox_Baud3);
            this.groupBox4.Location = new System.Drawing.Point(417, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(199, 271);
            this.groupBox4.TabIndex = 100;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "通道3";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 203);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 106;
            this.label15.Text = "转发通道：";
            // 
            // checkBox_Route36
            // 
            this.checkBox_Route36.AutoSize = true;
            this.checkBox_Route36.Checked = true;
            this.checkBox_Route36.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route36.Location = new System.Drawing.Point(136, 246);
            this.checkBox_Route36.Name = "checkBox_Route36";
            this.checkBox_Route36.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route36.TabIndex = 103;
            this.checkBox_Route36.Text = "通道6";
            this.checkBox_Route36.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud33
            // 
            this.label_DataBaud33.AutoSize = true;
            this.label_DataBaud33.Location = new System.Drawing.Point(155, 70);
            this.label_DataBaud33.Name = "label_DataBaud33";
            this.label_DataBaud33.Size = new System.Drawing.Size(35, 12);
            this.label_DataBaud33.TabIndex = 91;
            this.label_DataBaud33.Text = "(bps)";
            this.label_DataBaud33.Visible = false;
            // 
            // checkBox_Route34
            // 
            this.checkBox_Route34.AutoSize = true;
            this.checkBox_Route34.Checked = true;
            this.checkBox_Route34.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route34.Location = new System.Drawing.Point(6, 246);
            this.checkBox_Route34.Name = "checkBox_Route34";
            this.checkBox_Route34.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route34.TabIndex = 102;
            this.checkBox_Route34.Text = "通道4";
            this.checkBox_Route34.UseVisualStyleBackColor = true;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 17);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 87;
            this.label29.Text = "接收帧类型";
            // 
            // checkBox_Route35
            // 
            this.checkBox_Route35.AutoSize = true;
            this.checkBox_Route35.Checked = true;
            this.checkBox_Route35.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route35.Location = new System.Drawing.Point(70, 246);
            this.checkBox_Route35.Name = "checkBox_Route35";
            this.checkBox_Route35.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route35.TabIndex = 101;
            this.checkBox_Route35.Text = "通道5";
            this.checkBox_Route35.UseVisualStyleBackColor = true;
            // 
            // textBox_sStart3
            // 
            this.textBox_sStart3.Location = new System.Drawing.Point(77, 94);
            this.textBox_sStart3.MaxLength = 4;
            this.textBox_sStart3.Name = "textBox_sStart3";
            this.textBox_sStart3.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStart3.TabIndex = 73;
            this.textBox_sStart3.Text = "0000";
            // 
            // checkBox_Route33
            // 
            this.checkBox_Route33.AutoSize = true;
            this.checkBox_Route33.Enabled = false;
            this.checkBox_Route33.Location = new System.Drawing.Point(136, 224);
            this.checkBox_Route33.Name = "checkBox_Route33";
            this.checkBox_Route33.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route33.TabIndex = 100;
            this.checkBox_Route33.Text = "通道3";
            this.checkBox_Route33.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route31
            // 
            this.checkBox_Route31.AutoSize = true;
            this.checkBox_Route31.Checked = true;
            this.checkBox_Route31.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route31.Location = new System.Drawing.Point(6, 224);
            this.checkBox_Route31.Name = "checkBox_Route31";
            this.checkBox_Route31.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route31.TabIndex = 99;
            this.checkBox_Route31.Text = "通道1";
            this.checkBox_Route31.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(155, 178);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(35, 12);
            this.label30.TabIndex = 90;
            this.label30.Text = "(HEX)";
            // 
            // checkBox_Route32
            // 
            this.checkBox_Route32.AutoSize = true;
            this.checkBox_Route32.Checked = true;
            this.checkBox_Route32.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route32.Location = new System.Drawing.Point(70, 224);
            this.checkBox_Route32.Name = "checkBox_Route32";
            this.checkBox_Route32.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route32.TabIndex = 98;
            this.checkBox_Route32.Text = "通道2";
            this.checkBox_Route32.UseVisualStyleBackColor = true;
            // 
            // textBox_eStop3
            // 
            this.textBox_eStop3.Location = new System.Drawing.Point(77, 175);
            this.textBox_eStop3.MaxLength = 8;
            this.textBox_eStop3.Name = "textBox_eStop3";
            this.textBox_eStop3.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStop3.TabIndex = 82;
            this.textBox_eStop3.Text = "1FFFFFFF";
            // 
            // label_DataBaud3
            // 
            this.label_DataBaud3.AutoSize = true;
            this.label_DataBaud3.Location = new System.Drawing.Point(6, 70);
            this.label_DataBaud3.Name = "label_DataBaud3";
            this.label_DataBaud3.Size = new System.Drawing.Size(65, 12);
            this.label_DataBaud3.TabIndex = 89;
            this.label_DataBaud3.Text = "数据波特率";
            this.label_DataBaud3.Visible = false;
            // 
            // textBox_sStop3
            // 
            this.textBox_sStop3.Location = new System.Drawing.Point(77, 121);
            this.textBox_sStop3.MaxLength = 4;
            this.textBox_sStop3.Name = "textBox_sStop3";
            this.textBox_sStop3.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStop3.TabIndex = 76;
            this.textBox_sStop3.Text = "07FF";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 97);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 12);
            this.label32.TabIndex = 78;
            this.label32.Text = "标准帧起始";
            // 
            // textBox_DataBaud3
            // 
            this.textBox_DataBaud3.Location = new System.Drawing.Point(77, 67);
            this.textBox_DataBaud3.MaxLength = 7;
            this.textBox_DataBaud3.Name = "textBox_DataBaud3";
            this.textBox_DataBaud3.Size = new System.Drawing.Size(72, 21);
            this.textBox_DataBaud3.TabIndex = 88;
            this.textBox_DataBaud3.Text = "20000";
            this.textBox_DataBaud3.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(155, 124);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(35, 12);
            this.label33.TabIndex = 80;
            this.label33.Text = "(HEX)";
            // 
            // textBox_eStart3
            // 
            this.textBox_eStart3.Location = new System.Drawing.Point(77, 148);
            this.textBox_eStart3.MaxLength = 8;
            this.textBox_eStart3.Name = "textBox_eStart3";
            this.textBox_eStart3.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStart3.TabIndex = 79;
            this.textBox_eStart3.Text = "000000000";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(155, 97);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 12);
            this.label34.TabIndex = 77;
            this.label34.Text = "(HEX)";
            // 
            // comboBox_Type3
            // 
            this.comboBox_Type3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type3.FormattingEnabled = true;
            this.comboBox_Type3.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧",
            "标准扩展帧"});
            this.comboBox_Type3.Location = new System.Drawing.Point(77, 14);
            this.comboBox_Type3.Name = "comboBox_Type3";
            this.comboBox_Type3.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Type3.TabIndex = 66;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 124);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 12);
            this.label35.TabIndex = 81;
            this.label35.Text = "标准帧结束";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 178);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(65, 12);
            this.label53.TabIndex = 86;
            this.label53.Text = "扩展帧结束";
            // 
            // label_Baud3
            // 
            this.label_Baud3.AutoSize = true;
            this.label_Baud3.Location = new System.Drawing.Point(6, 43);
            this.label_Baud3.Name = "label_Baud3";
            this.label_Baud3.Size = new System.Drawing.Size(59, 12);
            this.label_Baud3.TabIndex = 75;
            this.label_Baud3.Text = "CAN波特率";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(155, 43);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(35, 12);
            this.label55.TabIndex = 74;
            this.label55.Text = "(bps)";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(6, 151);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(65, 12);
            this.label56.TabIndex = 84;
            this.label56.Text = "扩展帧起始";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(155, 151);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(35, 12);
            this.label57.TabIndex = 83;
            this.label57.Text = "(HEX)";
            // 
            // textBox_Baud3
            // 
            this.textBox_Baud3.Location = new System.Drawing.Point(77, 40);
            this.textBox_Baud3.MaxLength = 7;
            this.textBox_Baud3.Name = "textBox_Baud3";
            this.textBox_Baud3.Size = new System.Drawing.Size(72, 21);
            this.textBox_Baud3.TabIndex = 73;
            this.textBox_Baud3.Text = "20000";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.checkBox_Route26);
            this.groupBox3.Controls.Add(this.label_DataBaud22);
            this.groupBox3.Controls.Add(this.checkBox_Route24);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.checkBox_Route25);
            this.groupBox3.Controls.Add(this.textBox_sStart2);
            this.groupBox3.Controls.Add(this.checkBox_Route23);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.checkBox_Route21);
            this.groupBox3.Controls.Add(this.textBox_eStop2);
            this.groupBox3.Controls.Add(this.checkBox_Route22);
            this.groupBox3.Controls.Add(this.label_DataBaud2);
            this.groupBox3.Controls.Add(this.textBox_sStop2);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.textBox_DataBaud2);
            this.groupBox3.Controls.Add(this.label45);
            this.groupBox3.Controls.Add(this.textBox_eStart2);
            this.groupBox3.Controls.Add(this.label46);
            this.groupBox3.Controls.Add(this.comboBox_Type2);
            this.groupBox3.Controls.Add(this.label47);
            this.groupBox3.Controls.Add(this.label48);
            this.groupBox3.Controls.Add(this.label_Baud2);
            this.groupBox3.Controls.Add(this.label50);
            this.groupBox3.Controls.Add(this.label51);
            this.groupBox3.Controls.Add(this.label52);
            this.groupBox3.Controls.Add(this.textBox_Baud2);
            this.groupBox3.Location = new System.Drawing.Point(212, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(199, 271);
            this.groupBox3.TabIndex = 99;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "通道2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 105;
            this.label4.Text = "转发通道：";
            // 
            // checkBox_Route26
            // 
            this.checkBox_Route26.AutoSize = true;
            this.checkBox_Route26.Checked = true;
            this.checkBox_Route26.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route26.Location = new System.Drawing.Point(136, 246);
            this.checkBox_Route26.Name = "checkBox_Route26";
            this.checkBox_Route26.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route26.TabIndex = 103;
            this.checkBox_Route26.Text = "通道6";
            this.checkBox_Route26.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud22
            // 
            this.label_DataBaud22.AutoSize = true;
            this.label_DataBaud22.Location = new System.Drawing.Point(155, 70);
            this.label_DataBaud22.Name = "label_DataBaud22";
            this.label_DataBaud22.Size = new System.Drawing.Size(35, 12);
            this.label_DataBaud22.TabIndex = 91;
            this.label_DataBaud22.Text = "(bps)";
            this.label_DataBaud22.Visible = false;
            // 
            // checkBox_Route24
            // 
            this.checkBox_Route24.AutoSize = true;
            this.checkBox_Route24.Checked = true;
            this.checkBox_Route24.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route24.Location = new System.Drawing.Point(6, 246);
            this.checkBox_Route24.Name = "checkBox_Route24";
            this.checkBox_Route24.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route24.TabIndex = 102;
            this.checkBox_Route24.Text = "通道4";
            this.checkBox_Route24.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 17);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 87;
            this.label41.Text = "接收帧类型";
            // 
            // checkBox_Route25
            // 
            this.checkBox_Route25.AutoSize = true;
            this.checkBox_Route25.Checked = true;
            this.checkBox_Route25.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route25.Location = new System.Drawing.Point(70, 246);
            this.checkBox_Route25.Name = "checkBox_Route25";
            this.checkBox_Route25.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route25.TabIndex = 101;
            this.checkBox_Route25.Text = "通道5";
            this.checkBox_Route25.UseVisualStyleBackColor = true;
            // 
            // textBox_sStart2
            // 
            this.textBox_sStart2.Location = new System.Drawing.Point(77, 94);
            this.textBox_sStart2.MaxLength = 4;
            this.textBox_sStart2.Name = "textBox_sStart2";
            this.textBox_sStart2.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStart2.TabIndex = 73;
            this.textBox_sStart2.Text = "0000";
            // 
            // checkBox_Route23
            // 
            this.checkBox_Route23.AutoSize = true;
            this.checkBox_Route23.Checked = true;
            this.checkBox_Route23.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route23.Location = new System.Drawing.Point(136, 224);
            this.checkBox_Route23.Name = "checkBox_Route23";
            this.checkBox_Route23.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route23.TabIndex = 100;
            this.checkBox_Route23.Text = "通道3";
            this.checkBox_Route23.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(155, 178);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(35, 12);
            this.label42.TabIndex = 90;
            this.label42.Text = "(HEX)";
            // 
            // checkBox_Route21
            // 
            this.checkBox_Route21.AutoSize = true;
            this.checkBox_Route21.Checked = true;
            this.checkBox_Route21.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route21.Location = new System.Drawing.Point(6, 224);
            this.checkBox_Route21.Name = "checkBox_Route21";
            this.checkBox_Route21.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route21.TabIndex = 99;
            this.checkBox_Route21.Text = "通道1";
            this.checkBox_Route21.UseVisualStyleBackColor = true;
            // 
            // textBox_eStop2
            // 
            this.textBox_eStop2.Location = new System.Drawing.Point(77, 175);
            this.textBox_eStop2.MaxLength = 8;
            this.textBox_eStop2.Name = "textBox_eStop2";
            this.textBox_eStop2.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStop2.TabIndex = 82;
            this.textBox_eStop2.Text = "1FFFFFFF";
            // 
            // checkBox_Route22
            // 
            this.checkBox_Route22.AutoSize = true;
            this.checkBox_Route22.Enabled = false;
            this.checkBox_Route22.Location = new System.Drawing.Point(70, 224);
            this.checkBox_Route22.Name = "checkBox_Route22";
            this.checkBox_Route22.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route22.TabIndex = 98;
            this.checkBox_Route22.Text = "通道2";
            this.checkBox_Route22.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud2
            // 
            this.label_DataBaud2.AutoSize = true;
            this.label_DataBaud2.Location = new System.Drawing.Point(6, 70);
            this.label_DataBaud2.Name = "label_DataBaud2";
            this.label_DataBaud2.Size = new System.Drawing.Size(65, 12);
            this.label_DataBaud2.TabIndex = 89;
            this.label_DataBaud2.Text = "数据波特率";
            this.label_DataBaud2.Visible = false;
            // 
            // textBox_sStop2
            // 
            this.textBox_sStop2.Location = new System.Drawing.Point(77, 121);
            this.textBox_sStop2.MaxLength = 4;
            this.textBox_sStop2.Name = "textBox_sStop2";
            this.textBox_sStop2.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStop2.TabIndex = 76;
            this.textBox_sStop2.Text = "07FF";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 97);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(65, 12);
            this.label44.TabIndex = 78;
            this.label44.Text = "标准帧起始";
            // 
            // textBox_DataBaud2
            // 
            this.textBox_DataBaud2.Location = new System.Drawing.Point(77, 67);
            this.textBox_DataBaud2.MaxLength = 7;
            this.textBox_DataBaud2.Name = "textBox_DataBaud2";
            this.textBox_DataBaud2.Size = new System.Drawing.Size(72, 21);
            this.textBox_DataBaud2.TabIndex = 88;
            this.textBox_DataBaud2.Text = "20000";
            this.textBox_DataBaud2.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(155, 124);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(35, 12);
            this.label45.TabIndex = 80;
            this.label45.Text = "(HEX)";
            // 
            // textBox_eStart2
            // 
            this.textBox_eStart2.Location = new System.Drawing.Point(77, 148);
            this.textBox_eStart2.MaxLength = 8;
            this.textBox_eStart2.Name = "textBox_eStart2";
            this.textBox_eStart2.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStart2.TabIndex = 79;
            this.textBox_eStart2.Text = "00000000";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(155, 97);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(35, 12);
            this.label46.TabIndex = 77;
            this.label46.Text = "(HEX)";
            // 
            // comboBox_Type2
            // 
            this.comboBox_Type2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type2.FormattingEnabled = true;
            this.comboBox_Type2.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧",
            "标准扩展帧"});
            this.comboBox_Type2.Location = new System.Drawing.Point(77, 14);
            this.comboBox_Type2.Name = "comboBox_Type2";
            this.comboBox_Type2.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Type2.TabIndex = 66;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 124);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(65, 12);
            this.label47.TabIndex = 81;
            this.label47.Text = "标准帧结束";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 178);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(65, 12);
            this.label48.TabIndex = 86;
            this.label48.Text = "扩展帧结束";
            // 
            // label_Baud2
            // 
            this.label_Baud2.AutoSize = true;
            this.label_Baud2.Location = new System.Drawing.Point(6, 43);
            this.label_Baud2.Name = "label_Baud2";
            this.label_Baud2.Size = new System.Drawing.Size(59, 12);
            this.label_Baud2.TabIndex = 75;
            this.label_Baud2.Text = "CAN波特率";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(155, 43);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(35, 12);
            this.label50.TabIndex = 74;
            this.label50.Text = "(bps)";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 151);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(65, 12);
            this.label51.TabIndex = 84;
            this.label51.Text = "扩展帧起始";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(155, 151);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(35, 12);
            this.label52.TabIndex = 83;
            this.label52.Text = "(HEX)";
            // 
            // textBox_Baud2
            // 
            this.textBox_Baud2.Location = new System.Drawing.Point(77, 40);
            this.textBox_Baud2.MaxLength = 7;
            this.textBox_Baud2.Name = "textBox_Baud2";
            this.textBox_Baud2.Size = new System.Drawing.Size(72, 21);
            this.textBox_Baud2.TabIndex = 73;
            this.textBox_Baud2.Text = "20000";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.checkBox_Route16);
            this.groupBox1.Controls.Add(this.checkBox_Route14);
            this.groupBox1.Controls.Add(this.checkBox_Route15);
            this.groupBox1.Controls.Add(this.checkBox_Route13);
            this.groupBox1.Controls.Add(this.checkBox_Route11);
            this.groupBox1.Controls.Add(this.checkBox_Route12);
            this.groupBox1.Controls.Add(this.label_DataBaud11);
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.textBox_sStop1);
            this.groupBox1.Controls.Add(this.label_DataBaud1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox_DataBaud1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBox_Type1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_sStart1);
            this.groupBox1.Controls.Add(this.textBox_eStop1);
            this.groupBox1.Controls.Add(this.textBox_eStart1);
            this.groupBox1.Controls.Add(this.label_Baud1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBox_Baud1);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(199, 271);
            this.groupBox1.TabIndex = 98;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通道1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 203);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 104;
            this.label2.Text = "转发通道：";
            // 
            // checkBox_Route16
            // 
            this.checkBox_Route16.AutoSize = true;
            this.checkBox_Route16.Checked = true;
            this.checkBox_Route16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route16.Location = new System.Drawing.Point(139, 246);
            this.checkBox_Route16.Name = "checkBox_Route16";
            this.checkBox_Route16.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route16.TabIndex = 97;
            this.checkBox_Route16.Text = "通道6";
            this.checkBox_Route16.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route14
            // 
            this.checkBox_Route14.AutoSize = true;
            this.checkBox_Route14.Checked = true;
            this.checkBox_Route14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route14.Location = new System.Drawing.Point(6, 246);
            this.checkBox_Route14.Name = "checkBox_Route14";
            this.checkBox_Route14.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route14.TabIndex = 96;
            this.checkBox_Route14.Text = "通道4";
            this.checkBox_Route14.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route15
            // 
            this.checkBox_Route15.AutoSize = true;
            this.checkBox_Route15.Checked = true;
            this.checkBox_Route15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route15.Location = new System.Drawing.Point(70, 246);
            this.checkBox_Route15.Name = "checkBox_Route15";
            this.checkBox_Route15.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route15.TabIndex = 95;
            this.checkBox_Route15.Text = "通道5";
            this.checkBox_Route15.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route13
            // 
            this.checkBox_Route13.AutoSize = true;
            this.checkBox_Route13.Checked = true;
            this.checkBox_Route13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route13.Location = new System.Drawing.Point(139, 224);
            this.checkBox_Route13.Name = "checkBox_Route13";
            this.checkBox_Route13.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route13.TabIndex = 94;
            this.checkBox_Route13.Text = "通道3";
            this.checkBox_Route13.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route11
            // 
            this.checkBox_Route11.AutoSize = true;
            this.checkBox_Route11.Enabled = false;
            this.checkBox_Route11.Location = new System.Drawing.Point(5, 224);
            this.checkBox_Route11.Name = "checkBox_Route11";
            this.checkBox_Route11.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route11.TabIndex = 93;
            this.checkBox_Route11.Text = "通道1";
            this.checkBox_Route11.UseVisualStyleBackColor = true;
            // 
            // checkBox_Route12
            // 
            this.checkBox_Route12.AutoSize = true;
            this.checkBox_Route12.Checked = true;
            this.checkBox_Route12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Route12.Location = new System.Drawing.Point(70, 224);
            this.checkBox_Route12.Name = "checkBox_Route12";
            this.checkBox_Route12.Size = new System.Drawing.Size(54, 16);
            this.checkBox_Route12.TabIndex = 92;
            this.checkBox_Route12.Text = "通道2";
            this.checkBox_Route12.UseVisualStyleBackColor = true;
            // 
            // label_DataBaud11
            // 
            this.label_DataBaud11.AutoSize = true;
            this.label_DataBaud11.Location = new System.Drawing.Point(155, 70);
            this.label_DataBaud11.Name = "label_DataBaud11";
            this.label_DataBaud11.Size = new System.Drawing.Size(35, 12);
            this.label_DataBaud11.TabIndex = 91;
            this.label_DataBaud11.Text = "(bps)";
            this.label_DataBaud11.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 17);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(65, 12);
            this.label36.TabIndex = 87;
            this.label36.Text = "接收帧类型";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(155, 178);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(35, 12);
            this.label38.TabIndex = 90;
            this.label38.Text = "(HEX)";
            // 
            // textBox_sStop1
            // 
            this.textBox_sStop1.Location = new System.Drawing.Point(77, 121);
            this.textBox_sStop1.MaxLength = 4;
            this.textBox_sStop1.Name = "textBox_sStop1";
            this.textBox_sStop1.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStop1.TabIndex = 79;
            this.textBox_sStop1.Text = "07FF";
            // 
            // label_DataBaud1
            // 
            this.label_DataBaud1.AutoSize = true;
            this.label_DataBaud1.Location = new System.Drawing.Point(6, 70);
            this.label_DataBaud1.Name = "label_DataBaud1";
            this.label_DataBaud1.Size = new System.Drawing.Size(65, 12);
            this.label_DataBaud1.TabIndex = 89;
            this.label_DataBaud1.Text = "数据波特率";
            this.label_DataBaud1.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 97);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 78;
            this.label6.Text = "标准帧起始";
            // 
            // textBox_DataBaud1
            // 
            this.textBox_DataBaud1.Location = new System.Drawing.Point(77, 68);
            this.textBox_DataBaud1.MaxLength = 7;
            this.textBox_DataBaud1.Name = "textBox_DataBaud1";
            this.textBox_DataBaud1.Size = new System.Drawing.Size(72, 21);
            this.textBox_DataBaud1.TabIndex = 88;
            this.textBox_DataBaud1.Text = "20000";
            this.textBox_DataBaud1.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(155, 124);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 80;
            this.label9.Text = "(HEX)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(155, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 77;
            this.label7.Text = "(HEX)";
            // 
            // comboBox_Type1
            // 
            this.comboBox_Type1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type1.FormattingEnabled = true;
            this.comboBox_Type1.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧",
            "标准扩展帧"});
            this.comboBox_Type1.Location = new System.Drawing.Point(77, 14);
            this.comboBox_Type1.Name = "comboBox_Type1";
            this.comboBox_Type1.Size = new System.Drawing.Size(113, 20);
            this.comboBox_Type1.TabIndex = 66;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 124);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 81;
            this.label8.Text = "标准帧结束";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 86;
            this.label3.Text = "扩展帧结束";
            // 
            // textBox_sStart1
            // 
            this.textBox_sStart1.Location = new System.Drawing.Point(77, 94);
            this.textBox_sStart1.MaxLength = 4;
            this.textBox_sStart1.Name = "textBox_sStart1";
            this.textBox_sStart1.Size = new System.Drawing.Size(72, 21);
            this.textBox_sStart1.TabIndex = 76;
            this.textBox_sStart1.Text = "0000";
            // 
            // textBox_eStop1
            // 
            this.textBox_eStop1.Location = new System.Drawing.Point(77, 175);
            this.textBox_eStop1.MaxLength = 8;
            this.textBox_eStop1.Name = "textBox_eStop1";
            this.textBox_eStop1.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStop1.TabIndex = 85;
            this.textBox_eStop1.Text = "1FFFFFFF";
            // 
            // textBox_eStart1
            // 
            this.textBox_eStart1.Location = new System.Drawing.Point(77, 148);
            this.textBox_eStart1.MaxLength = 8;
            this.textBox_eStart1.Name = "textBox_eStart1";
            this.textBox_eStart1.Size = new System.Drawing.Size(72, 21);
            this.textBox_eStart1.TabIndex = 82;
            this.textBox_eStart1.Text = "00000000";
            // 
            // label_Baud1
            // 
            this.label_Baud1.AutoSize = true;
            this.label_Baud1.Location = new System.Drawing.Point(6, 43);
            this.label_Baud1.Name = "label_Baud1";
            this.label_Baud1.Size = new System.Drawing.Size(59, 12);
            this.label_Baud1.TabIndex = 75;
            this.label_Baud1.Text = "CAN波特率";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(155, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 74;
            this.label5.Text = "(bps)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 151);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 84;
            this.label10.Text = "扩展帧起始";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(155, 151);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 83;
            this.label11.Text = "(HEX)";
            // 
            // textBox_Baud1
            // 
            this.textBox_Baud1.Location = new System.Drawing.Point(77, 40);
            this.textBox_Baud1.MaxLength = 7;
            this.textBox_Baud1.Name = "textBox_Baud1";
            this.textBox_Baud1.Size = new System.Drawing.Size(72, 21);
            this.textBox_Baud1.TabIndex = 73;
            this.textBox_Baud1.Text = "20000";
            // 
            // progressBar_Update
            // 
            this.progressBar_Update.Location = new System.Drawing.Point(16, 34);
            this.progressBar_Update.Name = "progressBar_Update";
            this.progressBar_Update.Size = new System.Drawing.Size(623, 23);
            this.progressBar_Update.TabIndex = 106;
            // 
            // button_Update
            // 
            this.button_Update.AutoSize = true;
            this.button_Update.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Update.Location = new System.Drawing.Point(557, 635);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(82, 26);
            this.button_Update.TabIndex = 17;
            this.button_Update.Text = "固件升级";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.Button_CanCircleUpdateClick);
            // 
            // button_Get
            // 
            this.button_Get.AutoSize = true;
            this.button_Get.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Get.Location = new System.Drawing.Point(381, 635);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new System.Drawing.Size(82, 26);
            this.button_Get.TabIndex = 14;
            this.button_Get.Text = "获取参数";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new System.EventHandler(this.Button_CanCircleGetClick);
            // 
            // button_Set
            // 
            this.button_Set.AutoSize = true;
            this.button_Set.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Set.Location = new System.Drawing.Point(469, 635);
            this.button_Set.Name = "button_Set";
            this.button_Set.Size = new System.Drawing.Size(82, 26);
            this.button_Set.TabIndex = 15;
            this.button_Set.Text = "设置参数";
            this.button_Set.UseVisualStyleBackColor = true;
            this.button_Set.Click += new System.EventHandler(this.Button_CanCricleSetClick);
            // 
            // button_SearchCom
            // 
            this.button_SearchCom.AutoSize = true;
            this.button_SearchCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SearchCom.Location = new System.Drawing.Point(403, 13);
            this.button_SearchCom.Name = "button_SearchCom";
            this.button_SearchCom.Size = new System.Drawing.Size(82, 26);
            this.button_SearchCom.TabIndex = 68;
            this.button_SearchCom.Text = "刷新串口";
            this.button_SearchCom.UseVisualStyleBackColor = true;
            this.button_SearchCom.Click += new System.EventHandler(this.Button_CanCircleSearchComClick);
            // 
            // button_OpenCom
            // 
            this.button_OpenCom.AutoSize = true;
            this.button_OpenCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_OpenCom.Location = new System.Drawing.Point(491, 13);
            this.button_OpenCom.Name = "button_OpenCom";
            this.button_OpenCom.Size = new System.Drawing.Size(82, 26);
            this.button_OpenCom.TabIndex = 66;
            this.button_OpenCom.Text = "打开串口";
            this.button_OpenCom.UseVisualStyleBackColor = true;
            this.button_OpenCom.Click += new System.EventHandler(this.Button_CanCircleOpenComClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(217, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 64;
            this.label12.Text = "配置串口：";
            // 
            // comboBox_ComPort
            // 
            this.comboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ComPort.FormattingEnabled = true;
            this.comboBox_ComPort.Location = new System.Drawing.Point(288, 16);
            this.comboBox_ComPort.Name = "comboBox_ComPort";
            this.comboBox_ComPort.Size = new System.Drawing.Size(109, 20);
            this.comboBox_ComPort.TabIndex = 65;
            this.comboBox_ComPort.SelectedIndexChanged += new System.EventHandler(this.ComboBox_CanCricleComPortSelectedIndexChanged);
            // 
            // openFileDialog_NewBin
            // 
            this.openFileDialog_NewBin.FileName = "openFileDialog_NewBin";
            // 
            // serialPort_Cfg
            // 
            this.serialPort_Cfg.ReadBufferSize = 512;
            this.serialPort_Cfg.WriteBufferSize = 512;
            this.serialPort_Cfg.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CfgDataReceived);
            // 
            // CANFD_Hub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 670);
            this.Controls.Add(this.progressBar_Update);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.button_Set);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.button_Get);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.comboBox_ComPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Device);
            this.Controls.Add(this.button_SearchCom);
            this.Controls.Add(this.button_OpenCom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CANFD_Hub";
            this.Text = "Can(Fd)Hub_6 v1.0";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_MODIO110.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
