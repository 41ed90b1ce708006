/*
 * Builds one register request for the reader from the form's controls, sends it over the open
 * serial port or the TCP client, then blocks the calling thread polling for the reply and logs
 * both frames. The switch on cmdType fills sendBuffer with payload bytes only; bad input shows a
 * message and returns before anything is sent. The method then picks the transport, appends six
 * extra bytes for TCP, hands everything to MakeModbusCmd for framing, writes it, and waits on
 * receiveCount for the reply. Serial replies are checked against the station address and a Modbus
 * CRC, TCP replies against their length header. It shares sendBuffer, receiveBuffer, receiveCount,
 * receiveFlag, resplen, tcpflag and blocksize with the rest of the class.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net;
using System.Text.RegularExpressions;
using System.Runtime.ConstrainedExecution;

namespace IxsaNor
{
    public partial class ReaderHF : Form
    {
        /// <summary>
        /// extradata selects a sub-mode for some commands, such as on/off or the UHF write area.
        /// cmdType is both the register address and, cast to MOD_REG_ADD, the case selector. Values
        /// 0–63 with no named case are treated as HF block numbers for a card data write.
        /// </summary>
        private void SendWriteRecvProcess(byte extradata,ushort cmdType)
        {
            byte len = 0;
            byte type = 0;
            byte readerID;
            // Cases with multi-register payloads switch this from 6 to 16. In Modbus, 6 is
            // write-single-register and 16 is write-multiple-registers.
            byte F_Code = 6;
            ushort dlen;
            // Expected reply length. It stays 8 unless the EU branch of UHF_RD_SECTOR changes it,
            // and it is copied into resplen just before the reply wait.
            ushort resplen1 = Convert.ToUInt16(8);
            int dataLen;
            MOD_REG_ADD RCmdType = (MOD_REG_ADD)cmdType;
            byte maxAddr;
            byte[] adata;
            string macAdd;
            IPAddress ips;
            string dateorg;
            string tmp;
            string cardData;
            string cardByte;
            string strRecv;
            string SendTime;
            UInt32 count = 0;
            int checkCrc;
            int revCrc;
            string recvDataA;
            int k, sectorLen;
            string recvData;
            int i, j;

            // Each case leaves len equal to the number of payload bytes written from
            // sendBuffer[0]. A return inside a case abandons the request with nothing sent.
            switch (RCmdType)
            {
                // Single-register on/off value: a zero high byte, then 1 only when extradata is
                // exactly 1. Any other extradata value gives 0.
                case MOD_REG_ADD.BD_BEEP_ONOFF:
                case MOD_REG_ADD.BD_RED_ONOFF:
                case MOD_REG_ADD.BD_GREEN_ONOFF:
                    sendBuffer[len++] = 0;
                    if (extradata == 1)
                    {
                        sendBuffer[len++] = 0x01;                       
                    }
                    else
                    {
                        sendBuffer[len++] = 0x00;                       
                    }
                    break;

                // Two payload bytes: the period, then the repeat count. Both reject 255, so the
                // accepted ranges are 10–254 and 1–254.
                case MOD_REG_ADD.BD_BEEP_BLINK:  
                case MOD_REG_ADD.BD_RED_BLINK:  
                case MOD_REG_ADD.BD_GREEN_BLINK:
                    if (!byte.TryParse(textBox_Period.Text, out byte data))
                    {
                        // 如果输入无法转换为 byte 类型，则显示错误消息
                        MessageBox.Show("输入的内容无法转换为 byte 类型，请输10-255之间的数字。");
                        return;
                    }
                    if (data == 255||data < 10)
                    {
                        MessageBox.Show("请输10-255之间的数字。");
                        return;
                    }
                    sendBuffer[len++] = data;

                    if (!byte.TryParse(textBox_times.Text, out data))
                    {
                        // 如果输入无法转换为 byte 类型，则显示错误消息
                        MessageBox.Show("输入的内容无法转换为 byte 类型，请输1-255之间的数字。");
                        return;
                    }
                    if (data == 255 ||data <1)
                    {
                        MessageBox.Show("请输1-255之间的数字。");
                        return;
                    }
                    sendBuffer[len++] = data;
                    break;

                // Sets a new station address taken from textBox_ModbusID. Only 1–254 are accepted.
                // Later this request is addressed to station 0, not to that textbox value.
                case MOD_REG_ADD.RTU_ADD:
                    sendBuffer[len++] = 0;
                    if (byte.TryParse(textBox_ModbusID.Text, out readerID) != true)
                    {
                        MessageBox.Show("输入的内容无法转换为 byte 类型，请输入有效的整数值。");
                        return;
                    }
                    if (readerID == 0 || readerID >= 255)
                    {
                        MessageBox.Show("请输入一个0-255之间的数");
                        return;
                    }
                    sendBuffer[len++] = readerID;
                    break;
                // Maps the chosen baud rate to a device code that falls as speed rises. For
                // example, 115200 gives 0 and 9600 gives 4. Any text not in the list aborts.
                case MOD_REG_ADD.RTU_BAUD:
                    sendBuffer[len++] = 0;
                    switch (comboBox_BaudCfg.Text)
                    {
                        case "9600":
                            sendBuffer[len++] = 4;
                            break;
                        case "19200":
                            sendBuffer[len++] = 3;
                            break;
                        case "38400":
                            sendBuffer[len++] = 2;
                            break;
                        case "57600":
                            sendBuffer[len++] = 1;
                            break;
                        case "115200":
                            sendBuffer[len++] = 0;
                            break;
                        default:
                            MessageBox.Show("请先选中一个波特率", "ERROR");
                            return;
                    }
                    break;
                // The flag is sent big-endian, so 258 becomes 0x01 0x02. It is also stored in
                // tcpflag before the TCP block below runs, so a TCP frame for this request already
                // carries the new value.
                case MOD_REG_ADD.TCP_FLAG:
                    if (ushort.TryParse(textBox_TCPFlag.Text, out ushort flagId) != true)
                    {
                        MessageBox.Show("输入的内容无法转换为 ushort 类型，请输入有效的整数值。");
                        return;
                    }
                    if (flagId > 65535)
                    {
                        MessageBox.Show("请输入一个小于65536的数");
                        return;
                    }
                    sendBuffer[len++] = Convert.ToByte(flagId >> 8);
                    sendBuffer[len++] = Convert.ToByte(flagId & 0xff);
                    tcpflag = flagId;
                    break;
                case MOD_REG_ADD.BD_GREEN_CFG:
                    sendBuffer[len++] = 0;
                    if (checkBox_greenCfg.Checked == true)
                    {
                        sendBuffer[len++] = 1;
                    }
                    else
                    {
                        sendBuffer[len++] = 0;
                    }
                    break;
                // resplen is zeroed here, before the TCP block, so that block does not add 4 to
                // it. It is overwritten with resplen1 before the reply wait in any case.
                case MOD_REG_ADD.BD_RST:
                    resplen = 0;
                    sendBuffer[len++] = 0;
                    sendBuffer[len++] = 1;
                    break;
                // Only the first option of comboBox_Reserved is implemented; it sends the value 2.
                // Any other selection, including none, aborts.
                case MOD_REG_ADD.BD_CFG:
                    sendBuffer[len++] = 0;
                    switch (comboBox_Reserved.SelectedIndex)
                    {
                        case 0:
                            sendBuffer[len++] = 2;
                            break;
                        default:
                            MessageBox.Show("请先选择一个可选功能");
                            return;
                    }
                    break;
                case MOD_REG_ADD.BD_BEEP_CFG:
                    sendBuffer[len++] = 0;
                    if (checkBox_beepCfg.Checked == true)
                    {
                        sendBuffer[len++] = 1;
                    }
                    else
                    {
                        sendBuffer[len++] = 0;
                    }
                    break;
                // The allowed page depends on blocksize: 0–7 when it is 4 and 0–15 when it is 8.
                // For any other blocksize only the byte parse limits the page.
                case MOD_REG_ADD.HF_RD_PAGE:
                    sendBuffer[len++] = 0;
                    if (byte.TryParse(textBox_page.Text, out readerID) != true)
                    {
                        MessageBox.Show("输入的内容无法转换为 byte 类型，请输0-63之内的数字。");
                        return;
                    }
                    if (blocksize == 4)
                    {
                        if (readerID > 7)
                        {
                            MessageBox.Show("输入的内容无法转换为 byte 类型，请输0-7之内的数字。");
                            return;
                        }
                    }
                    else if (blocksize == 8)
                    {
                        if (readerID > 15)
                        {
                            MessageBox.Show("输入的内容无法转换为 byte 类型，请输0-15之内的数字。");
                            return;
                        }
                    }

                    sendBuffer[len++] = readerID;
                    break;
                // Always writes six bytes when extradata is 0 or 1, so the register count is the
                // same either way. Any other extradata value writes no payload.
                case MOD_REG_ADD.HF_RD_AUTO:// 自动读高频寄存器
                    F_Code = 16;

                    if (extradata == 0)
                    {
                        // Layout: 0xCF, then a type byte (0xA1 for UID, 0xA2 for BLOCK), the
                        // period, then either a start block and count or two zero bytes.
                        sendBuffer[len++] = 0xCF;
                        if (comboBox_dataType.Text == "UID")
                        {
                            sendBuffer[len++] = 0xA1;
                        }
                        else if (comboBox_dataType.Text == "BLOCK")
                        {
                            sendBuffer[len++] = 0xA2;
                        }
                        else
                        {
                            MessageBox.Show("请选择自动读卡数据类型");
                            return;
                        }
                        if (ushort.TryParse(textBox_periodAutoHF.Text, out dlen) != true)
                        {
                            MessageBox.Show("输入的内容无法转换为 ushort 类型，请输10-65535之内的数字。");
                            return;
                        }
                        // Unlike the other multi-byte fields here, the period goes low byte first.
                        // For example, 1000 (0x03E8) is sent as E8 03.
                        sendBuffer[len++] = Convert.ToByte(dlen&0xff);
                        sendBuffer[len++] = Convert.ToByte(dlen >> 8);
                        if (comboBox_dataType.Text == "BLOCK")
                        {
                            // The highest start block is 31 for 4-byte blocks and 15 for 8-byte
                            // blocks. The auto-read setup fails until blocksize has been read and
                            // is 4 or 8.
                            maxAddr = 0;
                            if (blocksize==4)
                            {
                                maxAddr = 31;
                            }
                            else if(blocksize == 8)
                            {
                                maxAddr = 15;
                            }
                            else
                            {
                                MessageBox.Show("请先读取块大小");
                                return;
                            }
                            if (byte.TryParse(textBox_addAuto.Text, out readerID) != true)
                            {
                                MessageBox.Show("输入的内容无法转换为 byte 类型");
                                return;
                            }
                            if (readerID > maxAddr)
                            {
                                MessageBox.Show($"地址范围必须为{maxAddr}以内");
                                return;
                            }
                            sendBuffer[len++] = readerID;
                            if (byte.TryParse(textBox_blockNumAuto.Text, out readerID) != true)
                            {
                                MessageBox.Show("输入的内容无法转换为 byte 类型");
                                return;
                            }
                            // sendBuffer[len - 1] is the start block just stored. With blocksize
                            // 8, start 10 and count 6 give 128 bytes and are accepted, while count
                            // 7 gives 136 and is rejected.
                            if ((sendBuffer[len - 1] + readerID) * blocksize > 128)
                            {
                                MessageBox.Show("读取范围在128字节以内");
                                return;
                            }
                            sendBuffer[len++] = readerID;
                        }
                        else
                        {
                            sendBuffer[len++] = 0;
                            sendBuffer[len++] = 0;
                        }
                    }
                    else if (extradata == 1)
                    {
                        // Six zero bytes, the same length as the enable layout above.
                        sendBuffer[len++] = 0;
                        sendBuffer[len++] = 0;
                        sendBuffer[len++] = 0;
                        sendBuffer[len++] = 0;
                        sendBuffer[len++] = 0;
                        sendBuffer[len++] = 0;
                    }
                    break;
                case MOD_REG_ADD.HF_RD_AUTO_RM:
                    sendBuffer[len++] = 0;
                    // Convert.ToByte on a bool yields 1 for checked and 0 for unchecked, the same
                    // values the explicit if/else cases write.
                    sendBuffer[len++] = Convert.ToByte(checkBox_rmCfg.Checked);
                    break;
                case MOD_REG_ADD.HF_RD_AUTO_ONOFF:
                    sendBuffer[len++] = 0;
                    sendBuffer[len++] = Convert.ToByte(checkBox_upCfg.Checked);
                    break;
                case MOD_REG_ADD.HF_RD_BLOCK_SIZE:
                    sendBuffer[len++] = 0;
                    // Writes back the blocksize currently held in the field; no control is read
                    // here.
                    sendBuffer[len++] = blocksize;
                    break;


                // Payload of 18 bytes: six MAC bytes, then IPv4 address, subnet mask and gateway,
                // four bytes each.
                case MOD_REG_ADD.TCP_MAC:
                    F_Code = 16;
                    macAdd = textBox_Mac.Text;
                    // Accepts six hex pairs joined by ':' or '-', in any mix of the two. After the
                    // separators are removed, the pairs are parsed two characters at a time.
                    string pattern = @"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})$";
                    if (!Regex.IsMatch(macAdd, pattern))
                    {
                        MessageBox.Show("请以 80:01:01:02:03:04 形式输入mac地址");
                        return;
                    }
                    // 移除冒号和连字符
                    macAdd = Regex.Replace(macAdd, "[:-]", "");
                    if (macAdd.Length != 12)
                    {
                        MessageBox.Show("请输入一个mac");
                        return;
                    }
                    sendBuffer[len++] = Convert.ToByte(macAdd.Substring(0, 2), 16);
                    sendBuffer[len++] = Convert.ToByte(macAdd.Substring(2, 2), 16);
                    sendBuffer[len++] = Convert.ToByte(macAdd.Substring(4, 2), 16);
                    sendBuffer[len++] = Convert.ToByte(macAdd.Substring(6, 2), 16);
                    sendBuffer[len++] = Convert.ToByte(macAdd.Substring(8, 2), 16);
                    sendBuffer[len++] = Convert.ToByte(macAdd.Substring(10, 2), 16);
                    if (IPAddress.TryParse(textBox_IPCfg.Text, out ips) == false)
                    {
                        MessageBox.Show("输入内容不能转化为IP格式");
                        return;
                    }
                    // Only the first four bytes of GetAddressBytes are copied. An IPv6 entry would
                    // therefore pass TryParse but send only part of its address.
                    adata = ips.GetAddressBytes();
                    Array.Copy(adata, 0, sendBuffer, len, 4);
                    len += 4;
                    if (IPAddress.TryParse(textBox_MaskIPCfg.Text, out ips) == false)
                    {
                        MessageBox.Show("输入内容不能转化为IP格式");
                        return;
                    }
                    adata = ips.GetAddressBytes();
                    Array.Copy(adata, 0, sendBuffer, len, 4);
                    len += 4;
                    if (IPAddress.TryParse(textBox_GateIPCfg.Text, out ips) == false)
                    {
                        MessageBox.Show("输入内容不能转化为IP格式");
                        return;
                    }
                    adata = ips.GetAddressBytes();
                    Array.Copy(adata, 0, sendBuffer, len, 4);
                    len += 4;
                    break;

                // The first two payload bytes select the UHF area from extradata (0x0000, 0x0001
                // or 0x0003). The hex text from the matching boxes follows.
                case MOD_REG_ADD.UHF_DATA_W:
                    dateorg = "";
                    F_Code = 16;
                    
                    if (extradata == 0)
                    {
                        sendBuffer[len++] = 0x00;
                        sendBuffer[len++] = 0x00;
                        dateorg = textBox_UHF_ReadKey.Text + textBox_PWDKill.Text + textBox_PWDData.Text;
                        dateorg = dateorg.Replace(" ", "");
                        // Expected byte count for this mode: 12 for the password area. Modes 1 and
                        // 3 expect 16.
                        dlen = 12;
                    }
                    else if (extradata == 1)
                    {
                        sendBuffer[len++] = 0x00;
                        sendBuffer[len++] = 0x01;
                        dateorg = textBox_UHF_ReadKey.Text + textBox_EPC.Text;
                        dateorg = dateorg.Replace(" ", "");
                        dlen = 16;
                    }
                    else if (extradata == 3)
                    {
                        sendBuffer[len++] = 0x00;
                        sendBuffer[len++] = 0x03;
                        dateorg = textBox_UHF_ReadKey.Text + textBox_User.Text;
                        dateorg += textBox_PWDData.Text;
                        dateorg = dateorg.Replace(" ", "");
                        dlen = 16;
                    }
                    else
                    {
                        MessageBox.Show("未知的UHF写模式");
                        return;
                    }
                    // A length divisible by 4 means a whole number of two-byte registers. For
                    // example, 24 hex characters give 12 bytes, which matches mode 0.
                    if (dateorg.Length % 4 != 0)
                    {
                        MessageBox.Show("十六进制字符串长度必须为偶数,寄存器数量为双字节。");
                        return;
                    }
                    else
                    {
                        if (dateorg.Length / 2 != dlen)
                        {
                            MessageBox.Show($"输入字节数不正确，期望 {dlen} 实际 {dateorg.Length / 2}");
                            return;
                        }
                    }

                    // dlen is reused here as an index into the hex string, advancing two
                    // characters per byte. Parsed bytes go straight into sendBuffer after the two
                    // selector bytes.
                    dlen = 0;
                    while (dlen < dateorg.Length)
                    {
                        tmp = "";
                        tmp = dateorg.Substring(dlen, 2);
                        if (!byte.TryParse(tmp, System.Globalization.NumberStyles.HexNumber, null, out sendBuffer[len++]))
                        {
                            MessageBox.Show("存在非法字符 " + tmp);
                            return;
                        }
                        dlen += 2;
                    }
                    
                    break;
                // Power is sent as index*100 + 1300, big-endian. For example, EU index 7 gives
                // 2000 (0x07 0xD0). The other region accepts only indexes 10–17, which gives
                // 2300–3000.
                case MOD_REG_ADD.UHF_RD_RF://UHF读写器射频功率
                    if (comboBox_RF_TYPE.SelectedIndex == 1)//EU
                    {
                        if (comboBox_UHFRF.SelectedIndex >= 0 && comboBox_UHFRF.SelectedIndex <= 14)
                        {
                            dlen = (ushort)(comboBox_UHFRF.SelectedIndex * 100 + 1300);
                            sendBuffer[len++] = Convert.ToByte(dlen >> 8);
                            sendBuffer[len++] = Convert.ToByte(dlen & 0xff);
                        }
                        else
                        {
                            MessageBox.Show("请先选择一个超高频功率");
                            return;
                        }
                    }
                    else
                    {
                        if (comboBox_UHFRF.SelectedIndex >= 10 && comboBox_UHFRF.SelectedIndex <= 17)
                        {
                            dlen = (ushort)(comboBox_UHFRF.SelectedIndex * 100 + 1300);
                            sendBuffer[len++] = Convert.ToByte(dlen >> 8);
                            sendBuffer[len++] = Convert.ToByte(dlen & 0xff);
                        }
                        else
                        {
                            MessageBox.Show("大功率超高频请更换功率");
                            return;
                        }
                    }
                    break;
                // In the EU branch the selected type becomes a two-byte value and sets the reply
                // length: 25 for types 0 and 2, 21 for type 1. The NA branch sends a start and
                // length instead. Any other region sends no payload.
                case MOD_REG_ADD.UHF_RD_SECTOR://UHF常规读卡
                    if (comboBox_RF_TYPE.SelectedIndex == 1)//EU
                    {
                        // The unchecked cast turns a missing selection (-1) into 65535, so the
                        // dlen > 2 test also rejects an empty choice.
                        dlen = unchecked((ushort)comboBox_UHF_RegularType.SelectedIndex);
                        if (dlen>2)
                        {
                            MessageBox.Show("请先选择一个常规读卡类型");
                            return;
                        }
                        sendBuffer[len++] = 0x00;
                        sendBuffer[len++] = Convert.ToByte(dlen);
                        if (dlen == 0)//epc
                        {
                            resplen1 = 25;
                        }
                        else if (dlen == 1)//tid
                        {
                            resplen1 = 21;
                        }
                        else if (dlen == 2)//user
                        {
                            resplen1 = 25;
                        }
                    }
                    else if(comboBox_RF_TYPE.SelectedIndex == 2)//NA
                    {
                        if (byte.TryParse(textBox_uhf_auto_add.Text, out sendBuffer[len++]) != true)
                        {
                            MessageBox.Show("输入的内容无法转换为 byte 类型");
                            return;
                        }
                        if (byte.TryParse(textBox_uhf_auto_len.Text, out sendBuffer[len++]) != true)
                        {
                            MessageBox.Show("输入的内容无法转换为 byte 类型");
                            return;
                        }
                        // The start and length bytes were just written at len-2 and len-1. Their
                        // sum may not exceed 32; for example, start 20 and length 12 pass, but
                        // length 13 fails.
                        if (sendBuffer[len-1] + sendBuffer[len - 2] > 32)
                        {
                            MessageBox.Show("超出读写器可读写范围32字");
                            return;
                        }
                    }
                    break;
                // Always sends the mode index (0–3) and the period. Modes other than 0 need a
                // nonzero period. The NA region adds four more bytes: a zero, the report flag,
                // start and length.
                case MOD_REG_ADD.UHF_RD_AUTO://UHF读写器自动读卡
                    if (comboBox_AutoType.SelectedIndex>3 || comboBox_AutoType.SelectedIndex<0)
                    {
                        MessageBox.Show("请先选择一个超高频自动读卡模式");
                        return;
                    }
                    if (byte.TryParse(textBox_UHFAuto_period.Text,out readerID)!=true)
                    {
                        MessageBox.Show("UHF 自动读间隔输入不能转换为数字，请重新输入");
                        return;
                    }
                    if (comboBox_AutoType.SelectedIndex != 0 && readerID == 0)
                    {
                        MessageBox.Show("请先选择一个超高频自动读卡周期");
                        return;
                    }
                    sendBuffer[len++] = Convert.ToByte(comboBox_AutoType.SelectedIndex);
                    sendBuffer[len++] = readerID;
                    if(comboBox_RF_TYPE.SelectedIndex == 2)
                    {
                        F_Code = 16;
                        sendBuffer[len++] = 0;
                        if (checkBox_UHF_rmCfg.Checked == true)
                        {
                            sendBuffer[len++] = 1;
                        }
                        else
                        {
                            sendBuffer[len++] = 0;
                        }
                        if(byte.TryParse(textBox_uhf_auto_add.Text, out sendBuffer[len++]) != true)
                        {
                            MessageBox.Show("输入的内容无法转换为 byte 类型");
                            return;
                        }
                        if (byte.TryParse(textBox_uhf_auto_len.Text, out sendBuffer[len++]) != true)
                        {
                            MessageBox.Show("输入的内容无法转换为 byte 类型");
                            return;
                        }
                        if (sendBuffer[len-1]+ sendBuffer[len-2]> 32)
                        {
                            MessageBox.Show("超出读写器可读写范围32字");
                            return;
                        }
                    }
                    break;
                case MOD_REG_ADD.UHF_RD_AUTO_RM:
                    sendBuffer[len++] = 0;
                    if (checkBox_UHF_rmCfg.Checked == true)
                    {
                        sendBuffer[len++] = 1;
                    }
                    else
                    {
                        sendBuffer[len++] = 0;
                    }
                    break;
                case MOD_REG_ADD.UHF_RD_AUTO_ONOFF:
                    sendBuffer[len++] = 0;
                    if (checkBox_UHF_upCfg.Checked == true)
                    {
                        sendBuffer[len++] = 1;
                    }
                    else
                    {
                        sendBuffer[len++] = 0;
                    }
                    break;
                // Besides sending the preset code, this moves comboBox_UHFRF to the matching power
                // index. Under the EU formula, indexes 14, 7 and 0 correspond to 2700, 2000 and
                // 1300.
                case MOD_REG_ADD.UHF_RD_RF_QUICK:
                    sendBuffer[len++] = 0;
                    switch (comboBox_quickRF.SelectedIndex)
                    {
                        case 0:
                            sendBuffer[len++] = 0;
                            comboBox_UHFRF.SelectedIndex = 14;
                            break;
                        case 1:
                            sendBuffer[len++] = 1;
                            comboBox_UHFRF.SelectedIndex = 7;
                            break;
                        case 2:
                            sendBuffer[len++] = 2;
                            comboBox_UHFRF.SelectedIndex = 0;
                            break;
                        default:
                            MessageBox.Show("没有选中的快捷模式");
                            return;

                    }
                    break;
                default:
                    // Block write. Errors here go to textBox_Log rather than a dialog. If
                    // timer_hf_write is running, checkBox_HF_Con_Write is also unchecked.
                    if ((int)RCmdType >= 0 && cmdType < 64)
                    {
                        cardData = textBox_cardData.Text;
                        cardData = cardData.Replace(" ", "");
                        F_Code = 16;
                        if (cardData.Length % 4 != 0)
                        {
                            // LockWindowUpdate suspends redrawing of the log box while it is
                            // changed. It must be released with IntPtr.Zero afterwards.
                            LockWindowUpdate(textBox_Log.Handle);
                            textBox_Log.Text += "十六进制字符串长度必须为偶数,寄存器数量为双字节。\r\n";
                            textBox_Log.SelectionStart = textBox_Log.Text.Length;
                            textBox_Log.ScrollToCaret();
                            LockWindowUpdate(IntPtr.Zero);
                            if (timer_hf_write.Enabled)
                            {
                                checkBox_HF_Con_Write.Checked = false;
                            }
                            return;
                        }

                        dlen = 0;
                        // Converts the hex text pairwise into sendBuffer. When the loop ends, dlen
                        // equals the number of hex characters consumed.
                        while (dlen < cardData.Length)
                        {
                            cardByte = "";
                            cardByte = cardData.Substring(dlen, 2);
                            if (!byte.TryParse(cardByte, System.Globalization.NumberStyles.HexNumber, null, out sendBuffer[len++]))
                            {
                                textBox_Log.Text += "存在非法字符 " + cardByte + "\r\n";
                                textBox_Log.SelectionStart = textBox_Log.Text.Length;
                                textBox_Log.ScrollToCaret();
                                if (timer_hf_write.Enabled)
                                {
                                    checkBox_HF_Con_Write.Checked = false;
                                }
                                return;
                            }
                            dlen += 2;
                        }

                        if (byte.TryParse(textBox_bnum.Text, out readerID) != true)
                        {
                            textBox_Log.Text += "输入的内容无法转换为 byte 类型，请输入有效的整数值。\r\n";
                            textBox_Log.SelectionStart = textBox_Log.Text.Length;
                            textBox_Log.ScrollToCaret();
                            if (timer_hf_write.Enabled)
                            {
                                checkBox_HF_Con_Write.Checked = false;
                            }
                            return;
                        }
                        // The end of the write must stay within 128 bytes. With blocksize 4, start
                        // block 3 and count 2 give 20 and pass. A count of 0 is always rejected.
                        if ((readerID + cmdType) * blocksize > 128 || readerID == 0)
                        {
                            textBox_Log.Text += "输入块数量不对，请检查地址数量之和是否小于128字节\r\n";
                            textBox_Log.SelectionStart = textBox_Log.Text.Length;
                            textBox_Log.ScrollToCaret();
                            if (timer_hf_write.Enabled)
                            {
                                checkBox_HF_Con_Write.Checked = false;
                            }
                            return;
                        }
                        // The byte count must equal count × blocksize. In the example above that
                        // is 8 bytes, or 16 hex characters.
                        if (dlen / 2 != readerID * blocksize)
                        {
                            textBox_Log.Text += "数据长度和块数量不匹配！\r\n";
                            textBox_Log.SelectionStart = textBox_Log.Text.Length;
                            textBox_Log.ScrollToCaret();
                            if (timer_hf_write.Enabled)
                            {
                                checkBox_HF_Con_Write.Checked = false;
                            }
                            return;
                        }
                        // Converts the block number into a two-byte register address. With
                        // blocksize 4, block 3 becomes register 6. This value is what
                        // MakeModbusCmd receives.
                        cmdType = (ushort)(blocksize * cmdType / 2);
                    }
                    else
                    {
                        MessageBox.Show("unknown write command!");
                        return;
                    }
                    break;
            }

            // An open serial port takes priority over TCP. With neither available, the buttons are
            // reset and nothing is sent.
            if (serialPort_Cfg.IsOpen == true)
                type = 0;
            else
            {
                if (client != null && client.Connected == true)
                {
                    type = 1;
                }
                else
                {
                    RestButtonState();
                    MessageBox.Show("先建立一个连接!");
                    return;
                }
            }
            if (type == 1)
            {
                // For TCP, six more bytes go after the payload: tcpflag big-endian, then four zero
                // bytes. They are in place before MakeModbusCmd runs.
                sendBuffer[len++] = Convert.ToByte(tcpflag >> 8);
                sendBuffer[len++] = Convert.ToByte(tcpflag & 0xff);
                sendBuffer[len++] = 0;
                sendBuffer[len++] = 0;
                sendBuffer[len++] = 0;
                sendBuffer[len++] = 0;
                if (resplen != 0)
                {
                    resplen += 4;
                }
            }
            // The address change is sent to station 0. Every other command goes to the station
            // number in textBox_ModbusID.
            if (RCmdType == MOD_REG_ADD.RTU_ADD)
            { 
                readerID = 0;
            }
            else
            {
                if (byte.TryParse(textBox_ModbusID.Text, out readerID) != true)
                {
                    MessageBox.Show("输入的内容无法转换为 byte 类型，请输入有效的整数值。");
                    return;
                }
            }
            
            // MakeModbusCmd receives the payload length and returns the full frame length. That
            // return value is what gets written and logged.
            len = MakeModbusCmd(type,readerID,F_Code, cmdType,len, sendBuffer);
            if (type == 0)
            {
                try
                {
                    serialPort_Cfg.Write(sendBuffer, 0, len);
                }
                catch (Exception) //有异常
                {
                    RestButtonState();
                    return;//退出
                }
            }
            else
            {
                try
                {
                    networkStream.Write(sendBuffer, 0, len);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"{ex.Message}");
                    RestButtonState();
                    MessageBox.Show("重新连接网口");
                    return;  // 如果发生错误，提前返回
                }
            }
            SendTime = DateTime.Now.ToString("HH:mm:ss.fff");
            strRecv = String.Format("{0} Send: {1}", SendTime, ConvertByteArrayToHexString(sendBuffer,len));
            LockWindowUpdate(textBox_Log.Handle);
            textBox_Log.AppendText(strRecv + Environment.NewLine);
            textBox_Log.SelectionStart = textBox_Log.Text.Length;
            textBox_Log.SelectionLength = 0;
            textBox_Log.ScrollToCaret();
            LockWindowUpdate(IntPtr.Zero);

            // This command value gets no reply wait. On TCP the client is also closed and the
            // connect controls are re-enabled.
            if (cmdType == 10001)
            {
                if (type == 1)
                {
                    client.Close();
                    client = null;
                    button_OpenTcp.Text = "连接";
                    groupBox1.Enabled = true;
                }
                return;
            }
            // receiveCount is only polled here; this method never advances it while receiveFlag is
            // 1. Sleep(1) blocks the calling thread throughout the wait.
            resplen = resplen1;
            receiveCount = 0;
            receiveFlag = 1;
            count = 0;
            // Minimum bytes needed before the reply can be inspected: 3 on serial, and the 6-byte
            // header on TCP.
            checkCrc = 3;
            if (type == 1)
            {
                checkCrc = 6;
            }
            // count is shared by both waits, so together they allow 600 polls of at least 1 ms
            // each.
            while (receiveCount < checkCrc)
            {
                Thread.Sleep(1);
                if ((count++) >= 600)
                {
                    break;
                }
            }
            if (receiveCount >= checkCrc)
            {
                if (type == 0)
                {
                    // On serial, byte 1 of the reply is compared with byte 1 of the sent frame. A
                    // mismatch expects a 6-byte reply, a match 8 bytes; this replaces the resplen1
                    // value set earlier.
                    if (receiveBuffer[1] != sendBuffer[1])
                    {
                        resplen = 6;
                    }
                    
                    else
                    {
                        resplen = 8;
                    }
                }
                else
                {
                    if (receiveBuffer[0]== sendBuffer[0]&& receiveBuffer[1] == sendBuffer[1])
                    {
                        // On TCP, the first two bytes must echo the sent ones. The expected total
                        // is then header byte 5 plus the 6-byte header; for example, a value of 6
                        // means 12 bytes.
                        resplen = Convert.ToUInt16(receiveBuffer[5]+6);
                    }
                    else
                    {
                        MessageBox.Show("未知数据");
                    }
                }
                
                while (receiveCount < resplen)
                {
                    Thread.Sleep(1);
                    if ((count++) >= 600)
                    {
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show("未收到返回(" + receiveCount + ")，请重试", "ERROR");
                return;
            }

            // Clearing receiveFlag ends the receive window before the buffer is read. resplen is
            // reset to 0 right after logging.
            receiveFlag = 0;
            if (receiveCount == 0 && resplen != 0)
            {
                MessageBox.Show("未收到返回(" + receiveCount + ")，请重试", "ERROR");
                return;

            }
            resplen = 0;
            SendTime = System.DateTime.Now.ToString("HH:mm:ss.fff");
            strRecv = String.Format("{0} Recv: {1}", SendTime, ConvertByteArrayToHexString(receiveBuffer,receiveCount));
            LockWindowUpdate(textBox_Log.Handle);
            textBox_Log.Text += strRecv + Environment.NewLine;
            textBox_Log.Text += Environment.NewLine;
            textBox_Log.SelectionStart = textBox_Log.Text.Length;
            textBox_Log.SelectionLength = 0;
            textBox_Log.ScrollToCaret();
            LockWindowUpdate(IntPtr.Zero);
            if (type == 0)
            {
                // Skipped for an address change, because the textbox then holds the new address,
                // not the one that answered.
                if ((RCmdType != MOD_REG_ADD.RTU_ADD) && receiveBuffer[0] != Convert.ToByte(textBox_ModbusID.Text))
                {
                    MessageBox.Show("站地址不匹配，请先设置地址");
                    receiveCount = 0;
                    return;
                }
                if (cmdType == 10035)
                {
                    receiveCount -= 8;
                }
                // The last two bytes are read high byte first and compared with MyTool.modbusCrc
                // over every byte before them.
                revCrc = receiveBuffer[receiveCount - 2] << 8 | receiveBuffer[receiveCount - 1];

                checkCrc = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
                if (checkCrc != revCrc)
                {
                    MessageBox.Show("数据校验错误，请检查下位机或连接");
                    receiveCount = 0;
                    return;
                }
                recvDataA = "";
                if (cmdType == 10035)
                {
                    // Subtracting 5 removes the 3 leading bytes and the 2 CRC bytes. The data
                    // starts at offset 3. TID and User show a fixed 8 and 12 bytes.
                    dataLen = receiveCount-5;
                    // The same selection that chose the area in UHF_RD_SECTOR decides which text
                    // box receives the data.
                    switch (comboBox_UHF_RegularType.SelectedIndex)
                    {
                        case 0:
                            for (k = 0; k < dataLen; k++)
                            {
                                recvDataA += string.Format("{0:X2} ", receiveBuffer[3 + k]);
                            }
                            textBox_EPC.Text = recvDataA;
                            break;
                        case 1:
                            for (sectorLen = 0; sectorLen < 8; sectorLen++)
                            {
                                recvDataA += string.Format("{0:X2} ", receiveBuffer[3 + sectorLen]);
                            }
                            textBox_TID.Text = recvDataA;
                            break;
                        case 2:
                            for (sectorLen = 0; sectorLen < 12; sectorLen++)
                            {
                                recvDataA += string.Format("{0:X2} ", receiveBuffer[3 + sectorLen]);
                            }
                            textBox_User.Text = recvDataA;
                            break;
                        default:
                            break;
                    }
                }

            }
            else if (type == 1)
            {
                if (cmdType == 10035)
                {
                    receiveCount -= 12;
                }
                // checkCrc is reused here to hold the length field in bytes 4–5. It must equal the
                // bytes received after the six-byte header.
                checkCrc = (receiveBuffer[4] << 8 | receiveBuffer[5]);
                if (checkCrc + 6 != receiveCount)
                {
                    MessageBox.Show("不能理解接收到的数据");
                    receiveCount = 0;
                    return;
                }
                // Advanced only after a reply with a consistent length, so the next TCP request
                // carries the next flag value.
                tcpflag++;
                recvData = "";
                if (cmdType == 10035)
                {
                    // Data starts at offset 9, after the 6-byte header and three more bytes. Here
                    // all three areas copy dataLen bytes.
                    dataLen = receiveCount - 9;
                    switch (comboBox_UHF_RegularType.SelectedIndex)
                    {
                        case 0:
                            for (i = 0; i < dataLen; i++)
                            {
                                recvData += string.Format("{0:X2} ", receiveBuffer[9 + i]);
                            }
                            textBox_EPC.Text = recvData;
                            break;
                        case 1:
                            for (j = 0; j < dataLen; j++)
                            {
                                recvData += string.Format("{0:X2} ", receiveBuffer[9 + j]);
                            }
                            textBox_TID.Text = recvData;
                            break;
                        case 2:
                            for (j = 0; j < dataLen; j++)
                            {
                                recvData += string.Format("{0:X2} ", receiveBuffer[9 + j]);
                            }
                            textBox_User.Text = recvData;
                            break;
                        default:
                            break;

                    }
                }
            }

        }

    }
}
