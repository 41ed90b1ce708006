/*
 * Holds the reader form's shared state and three helpers: the controls, timers, serial port and
 * TCP/UDP objects the rest of the form uses, plus routines that format received bytes and build
 * outgoing commands. ConvertByteArrayToHexString turns a received byte buffer into spaced hex
 * text. RestButtonState returns the form to its disconnected state: it stops each running repeat
 * timer first, then closes whichever serial or TCP link the button captions mark as open.
 * MakeModbusCmd rewrites a caller's command buffer in place into a Modbus-style frame. It either
 * appends a CRC or, for the network path, keeps a six-byte header whose length byte it fills in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace IxsaNor
{
    public partial class ReaderHF : Form
    {
        /// <summary>
        /// Win32 call that suspends redrawing of the given window; passing IntPtr.Zero unlocks it
        /// again, and only one window can be locked at a time.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        extern static bool LockWindowUpdate(IntPtr hWndLock);
        private const UInt16 CFG_OFFSET = 10000;
        private const UInt16 SEND_PORT = 10006;
        private const UInt16 RECEIVE_PORT = 10008;
        /// <summary>
        /// Each of these four timers is stopped by RestButtonState whenever it is enabled, so a
        /// reset leaves no repeat operation ticking.
        /// </summary>
        private System.Windows.Forms.Timer timer; 
        private System.Windows.Forms.Timer timer_uid;
        private System.Windows.Forms.Timer timer_hf_write;
        private System.Windows.Forms.Timer timer_uhf; 
        public int receiveFlag;
        public int receiveCount;
        public int tcpflag;
        public int resplen;
        private bool isContinuously = false;
        private bool isContinuously_uid = false;
        private bool isContinuously_hfwrite  = false;
        public int readflag;
        private bool isContinuously_uhf = false;
        Thread t1,t2;
        /// <summary>
        /// RestButtonState closes this client and sets it back to null, so after a reset a null
        /// client means that path left no TCP link open.
        /// </summary>
        TcpClient client = null;
        NetworkStream networkStream = null;
        Thread tcpReceiveThread = null;

        public Socket udpSocket;

        public int sendFlag;
        public int sendCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_ComPort;
        private System.Windows.Forms.Button button_OpenCom;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox comboBox_ComBaud;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBox_ModbusID;
        private System.IO.Ports.SerialPort serialPort_Cfg;
        private System.Windows.Forms.Button button_MacCfg;
        private System.Windows.Forms.TextBox textBox_Log;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_Port;
        private System.Windows.Forms.Button button_BudCfg;
        private System.Windows.Forms.ComboBox comboBox_BaudCfg;
        private System.Windows.Forms.Button button_SlaveAddCfg;
        private System.Windows.Forms.Button button_OpenTcp;
        private System.Windows.Forms.TextBox textBox_IPCfg;
        private System.Windows.Forms.TextBox textBox_GateIPCfg;
        private System.Windows.Forms.TextBox textBox_MaskIPCfg;
        private System.Windows.Forms.TextBox textBox_Mac;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button_writeBlock;
        private System.Windows.Forms.TextBox textBox_cardData;
        private System.Windows.Forms.Button button_readBlock;
        private System.Windows.Forms.Button button_ReadUID;
        private System.Windows.Forms.TextBox textBox_bnum;
        private System.Windows.Forms.Button button_Page;
        private System.Windows.Forms.TextBox textBox_add;
        private System.Windows.Forms.TextBox textBox_page;
        private System.Windows.Forms.Button button_UHF_autoset;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_blockSize;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Button button_ReadAllCfg;
        private System.Windows.Forms.TextBox textBox_TCPFlag;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_Period;
        private System.Windows.Forms.TextBox textBox_times;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button_RST;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox comboBox_cardType;
        private System.Windows.Forms.ComboBox comboBox_dataType;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox_periodAutoHF;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox_addAuto;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox checkBox_beepCfg;
        private System.Windows.Forms.CheckBox checkBox_greenCfg;
        private System.Windows.Forms.TextBox textBox_blockNumAuto;
        private System.Windows.Forms.CheckBox checkBox_upCfg;
        private System.Windows.Forms.CheckBox checkBox_rmCfg;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBox_User;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBox_UHFRF;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBox_UHF_con_Read;
        private System.Windows.Forms.ComboBox comboBox_oneKeySelect;
        private System.Windows.Forms.TextBox textBox_EPC;
        private System.Windows.Forms.Button button_OneKey;
        private System.Windows.Forms.TextBox textBox_ContinuePeriodUHF;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_UHFAuto_period;
        private System.Windows.Forms.CheckBox checkBox_UHF_rmCfg;
        private System.Windows.Forms.ComboBox comboBox_AutoType;
        private System.Windows.Forms.CheckBox checkBox_UHF_upCfg;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button button_UHF_setRF;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox_TID;
        private System.Windows.Forms.Button button_WriteUser;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBox_Con_Read;
        private System.Windows.Forms.TextBox textBox_ContinuePeriod;
        private System.Windows.Forms.ComboBox comboBox_IP;
        private System.Windows.Forms.ComboBox comboBox_NetCard;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.TextBox textBox_PWDData;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox_PWDKill;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button button_stateOn;
        private System.Windows.Forms.Button button_blink;
        private System.Windows.Forms.ComboBox comboBox_BD_DEV;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comboBox_RF_TYPE;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox comboBox_UHF_RegularType;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button button_UHF_ReadCache;
        private System.Windows.Forms.Button button_Tcpflag;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox checkBox_con_ReadUID;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox comboBox_Reserved;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Button button_HF_ReadCache;
        private System.Windows.Forms.Button button_WriterEPC;
        private System.Windows.Forms.Button button_autoSet;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox comboBox_quickRF;
        private System.Windows.Forms.CheckBox checkBox_HF_Con_Write;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBox_UHF_ReadKey;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBox_usr_l;
        private System.Windows.Forms.TextBox textBox_tid_l;
        private System.Windows.Forms.TextBox textBox_epc_l;
        private System.Windows.Forms.Label label_retu_l;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox_uhf_auto_len;
        private System.Windows.Forms.TextBox textBox_uhf_auto_add;

        /// <summary>
        /// 将获得的串口返回字节型数据转换为十六进制字符串
        /// </summary>
        private static String ConvertByteArrayToHexString(byte[] buffer, int length)
        {
            //将buffer里面的数据复制到bytes里面,目标却是长度为length
            byte[] bytes = new byte[length];

            // The copy keeps only the first length bytes of buffer; a length larger than buffer
            // throws, and a length of 0 yields an empty string.
            Array.Copy(buffer, 0, bytes, 0, length);

            // BitConverter joins bytes with dashes, which are swapped for spaces; for example
            // bytes 0x01 and 0xAB give "01-AB" and then "01 AB".
            return BitConverter.ToString(bytes).Replace("-", " ");
        }
        //窗口重置
        private void RestButtonState()
        {
            // Stopping a System.Windows.Forms.Timer prevents further Tick events, so the timers
            // are halted before the connections below are closed.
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

            // The button caption doubles as the serial state: "关闭" (close) is shown only while the
            // port is open. Resetting it to "打开" (open) and re-enabling the port, baud and
            // groupBox3 controls restores the closed-port layout.
            if (button_OpenCom.Text == "关闭")
            {
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开";
                comboBox_ComBaud.Enabled = true;
                comboBox_ComPort.Enabled = true;
                groupBox3.Enabled = true;
            }

            // Likewise "断开" (disconnect) marks an open TCP link; after closing, the caption
            // returns to "连接" (connect) and groupBox1 is enabled again.
            if (button_OpenTcp.Text == "断开")
            {
                client.Close();
                client = null;
                button_OpenTcp.Text = "连接";
                groupBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the frame in place in buf and returns its byte count, so buf must be large enough
        /// for the header, payload and two CRC bytes. The first len bytes of buf are taken as the
        /// payload. With bdType 1, the last six of those bytes are instead a header that is moved
        /// to the front.
        /// </summary>
        private byte MakeModbusCmd(byte bdType, byte id, byte cmdType, ushort add, byte len, byte[] buf)
        {
            // tempbuf keeps an untouched copy of the incoming bytes, because buf is overwritten
            // from index 0 while the frame is assembled; 300 bytes holds any byte-sized len.
            byte[] tempbuf = new byte[300];
            byte totallen = 0;
            UInt16 temp = 0;

            if (len > 255)
            {
                MessageBox.Show("Cannot process so long!exceed 300 bytes!");
            }

            //将命令复制到待发送命令
            Array.Copy(buf, 0, tempbuf, 0, len);

            // For bdType 1 the caller's trailing six bytes become the frame's first six, and len
            // shrinks by 6 so they are not copied again as payload.
            if (bdType == 1) //modbus 命令
            {
                buf[totallen++] = buf[len - 6];
                buf[totallen++] = buf[len - 5];
                buf[totallen++] = buf[len - 4];
                buf[totallen++] = buf[len - 3];
                buf[totallen++] = buf[len - 2];
                buf[totallen++] = buf[len - 1];

                len -= 6;
            }

            //将modbus命令设置成相应格式
            buf[totallen++] = id;
            // The frame head is id, function code, then the register address split into two bytes.
            buf[totallen++] = cmdType;
            // The address goes high byte first: add 0x1234 is written as 0x12 then 0x34.
            buf[totallen++] = Convert.ToByte((add >> 8));
            buf[totallen++] = Convert.ToByte(add & 0xFF);

            // Function code 0x10 (Modbus write multiple registers) also needs a register count and
            // a byte count. The count is len/2, since each register is two bytes. For an 8-byte
            // payload this writes 00 04 08.
            if (cmdType == 0x10)
            {
                buf[totallen++] = 0;
                buf[totallen++] = Convert.ToByte(len / 2);
                buf[totallen++] = Convert.ToByte(len);
            }

            //将设置好的消息头与数据组合
            Array.Copy(tempbuf, 0, buf, totallen, len);
            // Example with bdType 0, cmdType 0x03 and a 2-byte payload: 4 head bytes plus 2 gives
            // totallen 6, and the CRC below raises it to 8.
            totallen += len;

            // Only bdType 0 gets a checksum: the value from MyTool.modbusCrc over the first
            // totallen bytes is appended, high byte first.
            if(bdType == 0)
            {
                //进行CRC校验
                temp = MyTool.modbusCrc(totallen,buf);
                buf[totallen++] = Convert.ToByte((temp >> 8) & 0xFF);
                buf[totallen++] = Convert.ToByte((temp & 0xFF));
            }
            else //访问网口预留cmd缓存的命令格式
            {
                // Every other bdType leaves a length byte at index 5 counting the bytes after the
                // six-byte header. Example with bdType 1, len 10 and cmdType 0x03: the payload
                // becomes 4 bytes, totallen is 6+4+4=14, and buf[5] is 8.
                buf[5] = (byte)(totallen - 6); //cmd len
            }

            // The return type is byte, so the caller reads the frame length from it and sends that
            // many bytes of buf.
            return totallen;
        }
    }
}
