/*
 * Reads configuration and tag data from a reader with Modbus function 3, over either the serial
 * port or a TCP connection. SendReadCfgRecvProcess picks a register address and count, builds and
 * sends the request, then waits on the UI thread while receiveBuffer and receiveCount are filled
 * elsewhere. It then checks the reply and unpacks it into the form's controls according to the
 * register address. TcpReceiveData polls the network stream and fills the same shared buffer. The
 * shared resplen decides what happens to incoming bytes: while it is nonzero a request is waiting
 * and new bytes are appended, and while it is zero each chunk is logged as unsolicited data.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Microsoft.VisualBasic; 
using System.Reflection;
using System.Net.Sockets;

namespace IxsaNor
{
    public partial class ReaderHF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs one complete read exchange: it validates the inputs, sends the request, waits for a
        /// reply up to a bounded time, checks the reply by CRC or Modbus TCP length, then shows the
        /// fields for cmdType. Each failure shows a message and returns, leaving the controls as
        /// they were.
        /// </summary>
        private void SendReadCfgRecvProcess(byte bdType, ushort cmdType)
        {
            // Write index into sendBuffer while building the request; after the reply it is reset
            // and reused as the read index into the payload. As a byte it limits frames to 255
            // bytes.
            byte loopCount = 0;
            byte connectType = 0;
            // r1 and r2 keep the EPC, TID or user byte sizes from request time, because the
            // display code later uses them to split the reply.
            int r1 = 0;//存储结果 
            int r2 = 0;
            // The serial port takes priority when both it and the TCP client are up.
            if (serialPort_Cfg.IsOpen)
            {
                connectType = 0;
            }
            else if (client != null && client.Connected)
            {
                connectType = 1;
            } else 
            {
                RestButtonState();
                MessageBox.Show("先建立一个连接!");
                return;
            }
            // In fixed-size reads the two bytes are the register count (high byte 0, then low
            // byte). resplen is 3 header bytes, plus 2 per register, plus 2 CRC bytes; for example
            // 17 registers give 39.
            if (cmdType == 10000)
            {
                byte loopSum = 17;
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = Convert.ToByte(loopSum);
                resplen = Convert.ToUInt16(3 + loopSum * 2 + 2);
            }
            else if (cmdType == 10017)
            {
                byte loopSum = 15;
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = Convert.ToByte(loopSum);
                resplen = Convert.ToUInt16(3 + loopSum * 2 + 2);
            }
            else if (cmdType == 0x040)
            {
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = 0x4;
                resplen = 13;

            }
            else if (cmdType >= 0x00 && cmdType < 0x040)
            {
                sendBuffer[loopCount++] = 0;
                byte blockNow;
                bool parsesuccess = byte.TryParse(textBox_bnum.Text, out blockNow);
                if (!parsesuccess)
                {
                    MessageBox.Show("输入的内容无法转换为 byte 类型，请输入有效的整数值。");
                    return;
                }
                // Rejects a zero count, or any range that ends past 128 bytes. Example with
                // blocksize 4: start block 3 and blockNow 2 give (2+3)*4=20, which passes.
                if ((blockNow + cmdType) * blocksize > 128 || blockNow == 0)
                {
                    MessageBox.Show("输入块数量不对，请检查地址数量之和是否小于128字节");
                    return;
                }
                // Turns the block index into a register address of 2 bytes each. Continuing the
                // example: address 3*4/2=6, count 2*4/2=4 registers, resplen 4*2+5=13. The range
                // check keeps the new value below 0x40, so the display branch for block reads
                // still matches it.
                cmdType = Convert.ToByte(cmdType * blocksize / 2);
                sendBuffer[loopCount++] = Convert.ToByte(blockNow * blocksize / 2);
                resplen = Convert.ToUInt16(sendBuffer[loopCount - 1] * 2 + 5);
            }
            else if (cmdType >= 0x50 && cmdType < 0x90)
            {
                sendBuffer[loopCount++] = 0;
                byte blockNow;
                bool parsesuccess = byte.TryParse(textBox_blockNumAuto.Text, out blockNow);
                if (!parsesuccess)
                {
                    MessageBox.Show("输入的内容无法转换为 byte 类型，请输入有效的整数值。");
                    return;
                }
                // Here cmdType keeps its raw value and is not rescaled; (cmdType-0x50)/2 acts as
                // the block offset. Example: cmdType 0x58, blocksize 4, blockNow 3 gives
                // (3+4)*4=28.
                if ((blockNow + (cmdType - 0x50) / 2) * blocksize > 128 || blockNow == 0)
                {
                    MessageBox.Show("输入块数量不对，请检查地址数量之和是否小于128字节");
                    return;
                }
                sendBuffer[loopCount++] = Convert.ToByte(blockNow * blocksize / 2);
                resplen = Convert.ToUInt16(sendBuffer[loopCount - 1] * 2 + 5);
            }
            else if (cmdType == 10032)
            {
                byte loopSum = 0x06;
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = Convert.ToByte(loopSum);
                resplen = Convert.ToUInt16(3 + loopSum * 2 + 2);
            }
            else if (cmdType == 0x090)
            {
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = 12;

                resplen = 29;
            }
            else if (cmdType == 0x0b0)
            {
                bool parsesucc = int.TryParse(textBox_epc_l.Text, out r1);
                if (!parsesucc)
                {
                    MessageBox.Show("标签内存 epc大小输入值非法");
                    return;
                }
                // The entered size is divided by 8 with integer division, giving bytes. For
                // example 96 gives 12 bytes, requested as 6 registers with resplen 17. Inputs
                // below 8 become 0 and are rejected, and an odd byte count loses its last byte in
                // r1/2.
                r1 = r1 / 8;
                if (r1 <= 0 || r1 > 32)
                {
                    MessageBox.Show("标签内存 epc大小范围1-32");
                    return;
                }
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = Convert.ToByte(r1/2);
                resplen = Convert.ToUInt16(5 + 2 * (r1 / 2));
            }
            else if (cmdType == 0x0c0)
            {
                bool parsesucc = int.TryParse(textBox_epc_l.Text, out r1);
                if (!parsesucc)
                {
                    MessageBox.Show("标签内存 epc大小输入值非法");
                    return;
                }
                r1 = r1 / 8;
                if (r1 <= 0 || r1 > 32)
                {
                    MessageBox.Show("标签内存 epc大小范围1-32");
                    return;
                }
                parsesucc = int.TryParse(textBox_tid_l.Text, out r2);
                if (!parsesucc)
                {
                    MessageBox.Show("标签内存 tid大小输入值非法");
                    return;
                }
                r2 = r2 / 8;
                if (r2 <= 0 || r2 > 32)
                {
                    MessageBox.Show("标签内存 tid大小范围1-32");
                    return;
                }
                sendBuffer[loopCount++] = 0;
                // The count is the sum of the EPC and TID register halves; each half is rounded
                // down on its own.
                sendBuffer[loopCount++] = Convert.ToByte(r1 / 2 + r2 / 2);
                resplen = Convert.ToUInt16(5 + 2 * (r1 / 2 + r2 / 2));
            }
            else if (cmdType == 0x0d0)
            {
                bool parsesucc = int.TryParse(textBox_epc_l.Text, out r1);
                if (!parsesucc)
                {
                    MessageBox.Show("标签内存 epc大小输入值非法");
                    return;
                }
                r1 = r1 / 8;
                // Unlike the 0xB0 and 0xC0 cases, zero is accepted here for both sizes, so both
                // zero gives a count of 0 registers.
                if (r1 < 0 || r1 > 32)
                {
                    MessageBox.Show("标签内存 epc大小范围1-32");
                    return;
                }
                parsesucc = int.TryParse(textBox_usr_l.Text, out r2);
                if (!parsesucc)
                {
                    MessageBox.Show("标签内存 usr大小输入值非法");
                    return;
                }
                r2 = r2 / 8;
                if (r2 < 0 || r2 > 32)
                {
                    MessageBox.Show("标签内存 epc大小范围0-32");
                    return;
                }
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = Convert.ToByte(r1 / 2 + r2 / 2);
                resplen = Convert.ToUInt16(5 + 2 * (r1 / 2 + r2 / 2));
            }
            else
            {
                MessageBox.Show("未知寄存器地址");
                return;
            }
            #region 添加TCP头
            if (connectType == 1)// TCP
            {
                // For TCP, six bytes follow the count: the transaction id from tcpflag
                // (big-endian) and four zeros. resplen grows by 4 because a Modbus TCP reply has 9
                // bytes before its data (7-byte MBAP header, function, byte count) and no CRC,
                // against RTU's 5 bytes of overhead.
                sendBuffer[loopCount++] = Convert.ToByte((tcpflag >> 8));
                sendBuffer[loopCount++] = Convert.ToByte((tcpflag & 0xFF));
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = 0;
                sendBuffer[loopCount++] = 0;
                resplen += 4;
            }
            #endregion
            byte slavepar;
            // The parse only checks that the ID is valid; the value actually passed on is
            // converted again from the text.
            if (!byte.TryParse(textBox_ModbusID.Text, out slavepar))
            {
                MessageBox.Show("输入的内容无法转换为 byte 类型，请输入有效的整数值。");
                return;
            }
            // MakeModbusCmd assembles the final frame from the bytes prepared so far and returns
            // its length, which becomes the number of bytes sent.
            loopCount = MakeModbusCmd(connectType, System.Convert.ToByte(textBox_ModbusID.Text), 0x3, cmdType, loopCount, sendBuffer);
            #region TX发送数据           
            int i;
            string tx;
            string hex;
            // 获取当前时间
            DateTime currentTime = DateTime.Now;

            // 格式化时间为时分秒毫秒
            string formattedTime = currentTime.ToString("HH:mm:ss.fff");
            hex = string.Format("{0} Send: {1}", formattedTime, ConvertByteArrayToHexString(sendBuffer, loopCount));
            //保证发送结果和收到的回复相互不遮挡，这样比较容易核对数据
            LockWindowUpdate(this.textBox_Log.Handle);
            textBox_Log.AppendText(hex + "\r\n");
            textBox_Log.SelectionStart = textBox_Log.Text.Length;
            textBox_Log.SelectionLength = 0;
            textBox_Log.ScrollToCaret();
            LockWindowUpdate(IntPtr.Zero);
            // If the write fails, the buttons are reset and the method returns before any receive
            // wait starts.
            if (connectType == 0)//COM
            {
                try
                {
                    serialPort_Cfg.Write(sendBuffer, 0, loopCount);
                }
                catch (Exception)
                {
                    RestButtonState();
                    MessageBox.Show("请重连串口");
                    return;
                }
            } else {
                try
                {
                    networkStream.Write(sendBuffer, 0, loopCount);
                }
                catch (Exception)
                {
                    RestButtonState();
                    MessageBox.Show("重新连接网口");
                    return;
                }                
            }
            // In any continuous mode the reply is not awaited here. Setting resplen to 0 makes
            // TcpReceiveData log incoming TCP chunks itself.
            if ((isContinuously == true) || (isContinuously_uid == true) || (isContinuously_uhf == true) || (isContinuously_hfwrite == true))
            {
                resplen = 0;
                return;
            }
            #endregion
            #region 处理RX接收数据
            // receiveCount is cleared before polling so that only bytes of this reply are counted.
            // receiveFlag stays raised until the waits end.
            receiveCount = 0;
            receiveFlag = 1;
            uint outtime = 0;
            // 3 bytes give address, function and byte count for RTU; 6 bytes reach the MBAP length
            // field for TCP. Either is enough to compute the full length.
            uint j = 3;//最少收到的数据量
            if (connectType == 1)
            {
                j = 6;
            }
            while ((receiveCount < j) && ((outtime++) < 600)) System.Threading.Thread.Sleep(1);
            if (receiveCount != 0)
            {
                if (connectType == 0)
                {
                    // If the function byte differs from the request, 6 bytes are expected.
                    // Otherwise the byte count plus 5 is expected, for example 34 gives 39.
                    if(receiveBuffer[1] != sendBuffer[1])
                    {
                        resplen = 6;
                    } else {
                        resplen = Convert.ToUInt16(receiveBuffer[2] + 5);
                    }
                } else {
                    // The transaction id must match; the expected length is then the low byte of
                    // the MBAP length plus the 6 bytes before it. On a mismatch only a message is
                    // shown, and resplen keeps the value computed at request time.
                    if(receiveBuffer[0] == sendBuffer[0] && receiveBuffer[1] == sendBuffer[1])
                    {
                        resplen =  Convert.ToUInt16(receiveBuffer[5] + 6);
                    } else {
                        MessageBox.Show("未知数据");
                    }
                }
            } else {
                MessageBox.Show("未收到返回(" + receiveCount.ToString() + ")，请重试", "ERROR");
                return;
            }
            while ((receiveCount < resplen) && ((outtime++) < 600)) System.Threading.Thread.Sleep(1);
            // Putting resplen back to 0 returns TcpReceiveData to logging mode.
            receiveFlag = 0;
            resplen = 0;
            if (0 == receiveCount)//未收到数据
            {
                MessageBox.Show("未收到返回(" + receiveCount.ToString() + ")，请重试", "ERROR");
                return;
            }
            #endregion
            #region 查看接收数据
            currentTime = DateTime.Now;
            formattedTime = currentTime.ToString("HH:mm:ss.fff");
            tx = string.Format("{0} Recv: {1}", formattedTime, ConvertByteArrayToHexString(receiveBuffer, receiveCount));
            //保证发送结果和收到的回复相互不遮挡，这样比较容易核对数据
            LockWindowUpdate(this.textBox_Log.Handle);
            // The extra blank line separates one exchange from the next in the log.
            this.textBox_Log.Text += tx + System.Environment.NewLine;
            textBox_Log.Text += System.Environment.NewLine;
            textBox_Log.SelectionStart = textBox_Log.Text.Length;
            textBox_Log.SelectionLength = 0;
            textBox_Log.ScrollToCaret();
            LockWindowUpdate(IntPtr.Zero);
            #endregion
            #region check
            int rLRC;
            if (connectType == 0)
            {
                // The reply's station address must equal the ID in the text box.
                if (receiveBuffer[0] != System.Convert.ToByte(textBox_ModbusID.Text))
                {
                    MessageBox.Show("站地址不匹配，请先设置地址");
                    receiveCount = 0;
                    return;
                }
                // The CRC is computed over every byte except the last two and compared with those
                // two.
                rLRC = receiveBuffer[receiveCount - 2] << 8 | receiveBuffer[receiveCount - 1];//高位先发
                int calCRC = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
                if (calCRC != rLRC)
                {
                    MessageBox.Show("数据校验错误，请检查下位机或连接");
                    receiveCount = 0;
                    return;
                }
                // A reply with another function code is left in the log only, with no message.
                if (receiveBuffer[1] != sendBuffer[1])//不能理解的返回
                {
                    return;
                };
            } else {
                // The MBAP length counts from the unit id onward, so a whole frame is that length
                // plus 6 bytes.
                int mbLen = receiveBuffer[4] << 8 | receiveBuffer[5];
                if (mbLen + 6 != receiveCount)
                {
                    MessageBox.Show("不能理解接收到的数据");
                    receiveCount = 0;
                    return;
                }
                // Byte 7 of a Modbus TCP frame is the function code.
                if (receiveBuffer[7] != sendBuffer[7])//不能理解的返回
                {
                    return;
                };
            }
            #endregion
            // Removes the header: 3 bytes for RTU, which leaves data plus CRC, or 9 for TCP. The
            // transaction id moves on only after a TCP reply has passed its checks.
            if (connectType == 0){
                receiveCount -= 3; 
            } else {
                receiveCount -= 9; 
                tcpflag++;
            }          
            byte[] buffer;
            buffer = new byte[receiveCount];
            if (connectType == 0)
            {
                // For RTU the 2 CRC bytes are not copied, so buffer ends in two zero bytes. That
                // is why the display branches subtract 2 for serial links.
                Array.Copy(receiveBuffer, 3, buffer, 0, receiveCount - 2);
            } else {
                Array.Copy(receiveBuffer, 9, buffer, 0, receiveCount);
            }
            loopCount = 0;
            #region 区分寄存器地址处理
            // Device settings from 17 registers (34 bytes). Single-byte values sit in the low byte
            // of their register; MAC, IP, mask and gateway fill bytes 16 to 33.
            if (cmdType == 10000)
            {
                loopCount++;
                loopCount++;
                loopCount++;
                loopCount++;
                loopCount++;
                // Only bit 0 of the low byte decides each checkbox.
                if ((buffer[loopCount++] & 0x01) == 0)
                {
                    this.checkBox_beepCfg.Checked = false;
                }
                else
                {
                    this.checkBox_beepCfg.Checked = true;
                }
                loopCount++;
                if ((buffer[loopCount++] & 0x01) == 0)
                {
                    this.checkBox_greenCfg.Checked = false;
                }
                else
                {
                    this.checkBox_greenCfg.Checked = true;
                }
                // Station ID in bytes 8 and 9, high byte first.
                rLRC = buffer[loopCount++] << 8;
                rLRC |= buffer[loopCount++];
                this.textBox_ModbusID.Text = string.Format("{0:d}", rLRC);
                loopCount++;
                // Baud code in byte 11. An unknown code returns before the TCP flag, MAC and
                // address fields are updated.
                switch (buffer[loopCount++])
                {
                    case 0:
                        comboBox_BaudCfg.Text = "115200";
                        break;
                    case 1:
                        comboBox_BaudCfg.Text = "57600";
                        break;
                    case 2:
                        comboBox_BaudCfg.Text = "38400";
                        break;
                    case 3:
                        comboBox_BaudCfg.Text = "19200";
                        break;
                    case 4:
                        comboBox_BaudCfg.Text = "9600";
                        break;
                    default:
                        MessageBox.Show("receive an incomprehensibilty response!");
                        return;
                }
                rLRC = buffer[loopCount++] << 8;
                rLRC |= buffer[loopCount++];
                textBox_TCPFlag.Text = string.Format("{0:d}", rLRC);
                loopCount++;
                loopCount++;
                tx = "";
                // C# evaluates arguments from left to right, so the loopCount++ calls read bytes
                // 16 to 21 in order.
                tx = string.Format("{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}", buffer[loopCount++], buffer[loopCount++], buffer[loopCount++], buffer[loopCount++], buffer[loopCount++], buffer[loopCount++]);
                textBox_Mac.Text = tx;
                tx = string.Format("{0}.{1}.{2}.{3}", buffer[loopCount++], buffer[loopCount++], buffer[loopCount++], buffer[loopCount++]);
                textBox_IPCfg.Text = tx;
                tx = string.Format("{0}.{1}.{2}.{3}", buffer[loopCount++], buffer[loopCount++], buffer[loopCount++], buffer[loopCount++]);
                textBox_MaskIPCfg.Text = tx;
                tx = string.Format("{0}.{1}.{2}.{3}", buffer[loopCount++], buffer[loopCount++], buffer[loopCount++], buffer[loopCount++]);
                textBox_GateIPCfg.Text = tx;
            }
            else if ((cmdType >= 0x00 && cmdType < 0x040))
            {
                tx = "";
                // Every payload byte becomes two-digit hex followed by a space.
                rLRC = receiveCount - loopCount;
                if (connectType == 0)
                {
                    rLRC -= 2;
                }
                for (i = 0; i < rLRC; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_cardData.Text = tx;
            }
            else if ((cmdType == 0x040))
            {
                tx = "";
                rLRC = receiveCount - loopCount;
                if (connectType == 0)
                {
                    rLRC -= 2;
                }
                for (i = 0; i < rLRC; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_cardData.Text = tx;
            } else if ((cmdType >= 0x50 && cmdType < 0x90))
            {
                tx = "";
                rLRC = receiveCount - loopCount;
                if (connectType == 0)
                {
                    rLRC -= 2;
                }
                for (i = 0; i < rLRC; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_cardData.Text = tx;
            }
            else if (cmdType == 10017)//自动读卡
            {
                // Auto-read settings: byte 1 block size, byte 3 page, bytes 4 and 5 card and data
                // type, bytes 6 and 7 period, bytes 8 and 9 start and count, bytes 11 and 13
                // flags.
                loopCount++;
                byte blocksize;
                blocksize = buffer[loopCount++];
                if (blocksize == 4)
                    comboBox_blockSize.SelectedIndex = 0;
                else if (blocksize == 8)
                    comboBox_blockSize.SelectedIndex = 1;
                else
                {
                    MessageBox.Show("未知块大小");
                    return;
                }
                // The local variable hides the field; this line stores the reader's block size so
                // that later block range checks and request sizes use it.
                this.blocksize = blocksize;
                loopCount++;
                textBox_page.Text = string.Format("{0:d}", buffer[loopCount++]);
                byte cardtype;
                cardtype = buffer[loopCount++];
                // 0xcf selects ISO15693 and 0x00 clears the selection, and the auto button gets
                // the matching one of its two labels. Any other value stops parsing here.
                if (cardtype == 0xcf)
                {
                    comboBox_cardType.Text = "ISO15693";
                    button_autoSet.Text = "自动读关";
                }
                else if (cardtype == 0x00)
                {
                    comboBox_cardType.SelectedIndex = -1;
                    button_autoSet.Text = "自动读开";
                }
                else
                {
                    MessageBox.Show("receive an incomprehensibilty CardType!");
                    return;
                }
                cardtype = buffer[loopCount++];
                if (cardtype == 0xa1)
                {
                    comboBox_dataType.Text = "UID";
                }
                else if (cardtype == 0xa2)
                {
                    comboBox_dataType.Text = "BLOCK";
                }
                else
                {
                    comboBox_dataType.SelectedIndex = -1;
                }
                // Unlike the other fields, the period is low byte first: bytes 0xE8 0x03 give
                // 1000.
                rLRC = buffer[loopCount++];
                rLRC |= buffer[loopCount++] << 8;
                textBox_periodAutoHF.Text = string.Format("{0:d}", rLRC);
                textBox_addAuto.Text = string.Format("{0:d}", buffer[loopCount++]);
                textBox_blockNumAuto.Text = string.Format("{0:d}", buffer[loopCount++]);
                loopCount++;
                if (buffer[loopCount++] == 0)
                {
                    checkBox_upCfg.Checked = false;
                }
                else
                {
                    checkBox_upCfg.Checked = true;
                }
                loopCount++;
                if (buffer[loopCount++] == 0)
                {
                    checkBox_rmCfg.Checked = false;
                }
                else
                {
                    checkBox_rmCfg.Checked = true;
                }
            }
            else if (cmdType == 10032)//UHF读卡
            {
                // cmdType is reused as a scratch value, which works because no later branch tests
                // it again.
                cmdType = buffer[loopCount++];
                cmdType <<= 8;
                cmdType |= buffer[loopCount++];
                // A frequency-like value maps to an index in steps of 100 from 1300; for example
                // 0x0640 = 1600 gives index 3.
                comboBox_UHFRF.SelectedIndex = (cmdType - 1300) / 100;
                cmdType = buffer[loopCount++];
                switch(cmdType)
                {
                    case 0:
                        comboBox_AutoType.SelectedIndex = 0;
                        break;
                    case 1:
                        comboBox_AutoType.SelectedIndex = 1;
                        break;
                    case 2:
                        comboBox_AutoType.SelectedIndex = 2;
                        break;
                    case 3:
                        comboBox_AutoType.SelectedIndex = 3;
                        break;
                    default:
                        MessageBox.Show("unexpected UHF_AutoType value");
                        return;
                }
                textBox_UHFAuto_period.Text = string.Format("{0:d}", buffer[loopCount++]);
                cmdType = buffer[loopCount++];
                cmdType <<= 8;
                cmdType |= buffer[loopCount++];
                // Values other than 0 and 1 leave the checkbox as it was.
                if (cmdType == 0x0000)
                {
                    checkBox_UHF_rmCfg.Checked = false;
                }
                else if (cmdType == 0x0001)
                {
                    checkBox_UHF_rmCfg.Checked = true;
                }
                cmdType = buffer[loopCount++];
                cmdType <<= 8;
                cmdType |= buffer[loopCount++];
                // The meaning of bytes 6 and 7 depends on the RF type selected in the form, not on
                // anything in the reply.
                if (comboBox_RF_TYPE.SelectedIndex == 1)
                {
                    if (cmdType > 2)
                    {
                        MessageBox.Show("unexpected UHF_RegularType value");
                        return;
                    }
                    comboBox_UHF_RegularType.SelectedIndex = cmdType;
                }
                else if (comboBox_RF_TYPE.SelectedIndex == 2)
                {
                    // loopCount-2 and loopCount-1 read back the two bytes just taken in, showing
                    // them as separate address and length.
                    textBox_uhf_auto_add.Text = string.Format("{0:d}", buffer[loopCount-2]);
                    textBox_uhf_auto_len.Text = string.Format("{0:d}", buffer[loopCount - 1]);
                }
                cmdType = buffer[loopCount++];
                cmdType <<= 8;
                cmdType |= buffer[loopCount++];
                if (cmdType == 0x0000)
                {
                    checkBox_UHF_upCfg.Checked = false;
                }
                else if (cmdType == 0x0001)
                {
                    checkBox_UHF_upCfg.Checked = true;
                }
                cmdType = buffer[loopCount++];
                cmdType <<= 8;
                cmdType |= buffer[loopCount++];

                if (comboBox_RF_TYPE.SelectedIndex == 1)
                {
                    if (cmdType > 2)
                    {
                        MessageBox.Show("未知的快捷工作模式");
                        return;
                    }
                    comboBox_quickRF.SelectedIndex = cmdType;
                } else if (comboBox_RF_TYPE.SelectedIndex == 2)
                {
                    // The DropDown style lets Text take a string that need not match a list item;
                    // the box is then left as a disabled Simple box.
                    this.comboBox_quickRF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
                    switch (cmdType)
                    {
                        case 0x0052:
                            this.comboBox_quickRF.Text = "中国";
                            break;
                        default:
                            MessageBox.Show("不支持的地区");
                            break;
                    }
                    this.comboBox_quickRF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
                    this.comboBox_quickRF.Enabled = false;
                }
            }
            else if ((cmdType == 0x090))
            {
            }
            else if (cmdType == 0x0b0)
            {
                tx = "";
                rLRC = receiveCount - loopCount;
                if (connectType == 0)
                {
                    rLRC -= 2;
                }
                for (i = 0; i < rLRC; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_EPC.Text = tx;
            }
            else if (cmdType == 0x0c0)
            {
                tx = "";
                // r1/2*2 rounds down to an even count, which matches the registers requested. For
                // example r1=12 and r2=8 give 12 EPC bytes, then 8 TID bytes.
                for (i = 0; i < r1 / 2 * 2; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_EPC.Text = tx;
                tx = "";
                for (i = 0; i < r2 / 2 * 2; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_TID.Text = tx;
            }
            else  if (cmdType == 0x0d0)
            {
                // Same split for EPC and user memory; a size of 0 leaves that box empty.
                tx = "";
                for (i = 0; i < r1 / 2 * 2; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_EPC.Text = tx;
                tx = "";
                for (i = 0; i < r2 / 2 * 2; i++)
                {
                    tx = tx + string.Format("{0:X2} ", buffer[loopCount++]);
                }
                textBox_User.Text = tx;
            } else
            {
                MessageBox.Show("unknow RegAdd");
            }
            #endregion
        }
        /// <summary>
        /// Polls the TCP stream until the client is gone, copies each chunk into receiveBuffer, and
        /// logs the chunk only when no request is waiting. Any exception ends the loop after a
        /// message.
        /// </summary>
        private void TcpReceiveData()
        {
            try
            {
                byte[] buffer = new byte[1024];
                while (client != null && client.Connected)
                {
                    // Read is only called once data is waiting, so each pass returns quickly.
                    if (networkStream.DataAvailable)
                    {
                        int receivedBytes = networkStream.Read(buffer, 0, buffer.Length);

                        if (receivedBytes > 0)
                        {
                            // 直接处理接收到的数据
                            int offset = (resplen != 0 && receiveCount + receivedBytes <= receiveBuffer.Length) ? receiveCount : 0;
                            // While a request is waiting and the chunk fits, it is appended at
                            // receiveCount. Otherwise it overwrites from 0, so in logging mode the
                            // buffer holds only the latest chunk. Example: receiveCount 6 and 33
                            // new bytes give offset 6 and a count of 39.
                            System.Array.Copy(buffer, 0, receiveBuffer, offset, receivedBytes);
                            receiveCount = offset + receivedBytes;
                            // While resplen is nonzero, SendReadCfgRecvProcess logs the whole
                            // reply instead.
                            if(resplen == 0)
                            {
                                // Only the bytes actually received are copied, so the log does not
                                // show the rest of the 1024-byte buffer.
                                byte[] receivedData = new byte[receivedBytes];
                                System.Array.Copy(buffer, receivedData, receivedBytes);
                                string time = DateTime.Now.ToString("HH:mm:ss.fff");
                                string receiveDataWithTimestamp = string.Format("{0}: Recv: {1}", time, BitConverter.ToString(receivedData).Replace("-", " "));

                                // 在主线程更新 UI
                                this.BeginInvoke(new MethodInvoker(() =>
                                {
                                    // 显示数据
                                    this.textBox_Log.AppendText(receiveDataWithTimestamp + "\r\n");
                                    // Moves the caret to the end and scrolls there, so the newest
                                    // line is visible.
                                    textBox_Log.SelectionStart = textBox_Log.Text.Length;
                                    textBox_Log.SelectionLength = 0;
                                    textBox_Log.ScrollToCaret();
                                }));
                            }
                        }
                    }
                    
                    // Also paces the loop when no data is waiting.
                    System.Threading.Thread.Sleep(10); // 防止过于频繁地查询
                }
            }
            catch (Exception ex)
            {
                // Reached on any read error; the loop does not start again after this.
                MessageBox.Show("接收 TCP 数据时出错: " + ex.Message);
            }
        }
    }
}
