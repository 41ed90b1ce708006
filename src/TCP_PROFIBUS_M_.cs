/*
 * Configures a network gateway that links Profibus slaves to Modbus registers, from a Windows
 * Forms window. GSD files in a local "GSD" folder are parsed into a fixed pool of 128 slave
 * templates and shown as a vendor/model tree. The user copies templates into the slave tree, where
 * each node's Tag holds its own GSD_File that the editor boxes read and write. The user can
 * compute a Modbus register map and save or load the slave list as a binary .cfg file. Picking a
 * network card binds a UDP socket and starts a send thread and a receive thread; the UI handlers
 * talk to them only through the shared send and receive buffers, counts and flags, then poll
 * receiveCount. Search, read and configure therefore only work after a card has been chosen.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Net.NetworkInformation;
using System.Text;
using System.Timers;

namespace IxsaNor
{
     /// <summary>
     /// The form holds all state itself; slave data lives in two places, the template pool filled
     /// from GSD files and the per-node copies hung on treeView_Slave nodes.
     /// </summary>
     public class TCP_PROFIBUS_M_ : Form
    {
        /// <summary>
        /// Command codes written at sendBuffer[15]; a search reply carries the same code in its
        /// byte 1, which Button_SearchGwClick checks before using a record.
        /// </summary>
        enum COMMAND_ : byte
        {
          _SEARCH = 1,
          _RD_CFG = 2,
          _CFG_DEV = 3,
        }

        /// <summary>
        /// Destination port of every outgoing datagram, which sendMsg always sends to the broadcast
        /// address.
        /// </summary>
        private const UInt16 SEND_PORT = 10006;
        /// <summary>
        /// Local port the socket is bound to in ComboBox_NetCardSelectedIndexChanged, so gateway
        /// replies must arrive on this port.
        /// </summary>
        private const UInt16 RECEIVE_PORT = 10007;
        
        //线程
        private System.Threading.Thread t1;
        /// <summary>
        /// t1 runs sendMsg and t2 runs receiveMsg; both are created together in
        /// createSendReceiveThread and aborted together on a card change or when the form closes.
        /// </summary>
        private System.Threading.Thread t2;

        //Udp套接字
        private Socket udpSocket;

        /// <summary>
        /// Handshake into the send thread: a handler sets it to 1 and the thread clears it and
        /// sends one datagram; handlers also clear it themselves after each wait.
        /// </summary>
        private int sendFlag;
        /// <summary>
        /// Number of leading bytes of sendBuffer that the next send transmits, e.g. 16 for a search
        /// and 23 for a read request.
        /// </summary>
        private int sendCount;
        /// <summary>
        /// Receive mode: 0 drops incoming datagrams, 1 keeps only the newest datagram from offset
        /// 0, 2 appends each datagram after the bytes already held so several gateway replies pile
        /// up.
        /// </summary>
        private int receiveFlag;
        /// <summary>
        /// Bytes currently valid in receiveBuffer; handlers zero it before a request and treat a
        /// non-zero value as "reply arrived".
        /// </summary>
        private int receiveCount;

        /// <summary>
        /// Container that owns the two context menus; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Slave list: one fixed root node whose text handlers compare against to skip it, plus one
        /// node per configured slave with a GSD_File in its Tag.
        /// </summary>
        private System.Windows.Forms.TreeView treeView_Slave;
        /// <summary>
        /// Template tree: a root node plus top-level vendor nodes, each with model child nodes,
        /// filled by loadGsdFiles.
        /// </summary>
        private System.Windows.Forms.TreeView treeView_GSD;
        private System.Windows.Forms.Button button_RefreshGSD;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_AddSlave;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddSlave;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_DeleteSlave;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DeleteSlave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Ident;
        private System.Windows.Forms.TextBox textBox_CfgData;
        private System.Windows.Forms.TextBox textBox_CfgLen;
        private System.Windows.Forms.TextBox textBox_PrmLen;
        private System.Windows.Forms.TextBox textBox_PrmData;
        private System.Windows.Forms.TextBox textBox_SlvAddr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button_SearchGw;
        private System.Windows.Forms.ComboBox comboBox_NetCard;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// Each item string starts with the 17-character MAC "XX:XX:XX:XX:XX:XX", which the read
        /// and configure handlers cut back out with Substring(0, 17).
        /// </summary>
        private System.Windows.Forms.ListBox listBox_Device;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Button button_CANET410Get;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Button button_CANET410Recover;
        private System.Windows.Forms.Button button_CANET410Search;
        private System.Windows.Forms.Button button_CANET410Reset;
        private System.Windows.Forms.Button button_CANET410Cfg;
        private System.Windows.Forms.TextBox textBox_Model;
        private System.Windows.Forms.TextBox textBox_Vendor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_CfgGw;
        private System.Windows.Forms.Button button_PnMap;
        private System.Windows.Forms.Button button_GetGw;
        private System.Windows.Forms.Button button_ReadCfg;
        private System.Windows.Forms.Button button_SaveCfg;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The selected index, not the text, is what is sent to the gateway, saved to file and
        /// restored from both.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Baud;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_Inlen;
        private System.Windows.Forms.TextBox textBox_OutLen;
        /// <summary>
        /// Output of calcutePnMap: one status row per slave, then one data row per slave.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView_PnMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn 从站名称;
        private System.Windows.Forms.OpenFileDialog openFileDialog_CfgFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_CfgFile;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_SubMsk;
        private System.Windows.Forms.TextBox textBox_GwAddr;
        private System.Windows.Forms.TextBox textBox_IpAddr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// TCP receive timeout in milliseconds, parsed as ushort and sent or stored low byte first.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_TcpTimoMs;

        //GSD文件列表
        private GSD_File[] gsdFileList = new GSD_File[128];

        /// <summary>
        /// Cleared by transParmToWin while it fills the editor boxes, so the Leave handlers do not
        /// write half-updated text back into the selected slave.
        /// </summary>
        private bool windowsRefreshFlag = true;
        /// <summary>
        /// Consumes the SelectedIndexChanged that the constructor triggers by selecting entry 0, so
        /// no socket is bound during startup.
        /// </summary>
        private bool netCardSelectFirst = true;
        /// <summary>
        /// Outgoing frame: bytes 0-14 are the fixed header set in the constructor, byte 15 the
        /// command, bytes 16-21 the target MAC, and the payload starts at byte 22.
        /// </summary>
        private byte[] sendBuffer = new byte[65536];
        /// <summary>
        /// Filled only by the receive thread and read by UI handlers once receiveCount turns
        /// non-zero.
        /// </summary>
        private byte[] receiveBuffer = new byte[65536];

        /// <summary>
        /// Prepares the template pool, builds the controls, loads GSD files, lists local IPv4
        /// addresses and writes the frame header; the pool must exist before loadGsdFiles, which
        /// writes into it.
        /// </summary>
        public TCP_PROFIBUS_M_()
        {
            // Every slot gets its own 256-byte cfg and prm arrays here because loadGsdFiles writes
            // into those arrays in place rather than allocating them.
            for (int i = 0; i < gsdFileList.Length; i++)
            {
                gsdFileList[i] = new GSD_File();
                gsdFileList[i].valid = false;
                gsdFileList[i].cfgData = new byte[256];
                gsdFileList[i].prmData = new byte[256];
            }

            InitializeComponent();
            // Index 5 is the sixth baud entry in the list built by InitializeComponent, "500
            // kbps".
            comboBox_Baud.SelectedIndex = 5;

            loadGsdFiles();

            //获取本机网络接口列表
            NetworkInterface[] networkCards = NetworkInterface.GetAllNetworkInterfaces();
            // Starts at 1 because index 0 holds the placeholder entry added by
            // InitializeComponent.
            int num = 1;//数组计数

            foreach (NetworkInterface n in networkCards)
            {
                IPInterfaceProperties ip_Properties = n.GetIPProperties();
                //IP地址集合
                UnicastIPAddressInformationCollection ip_Collection = ip_Properties.UnicastAddresses;

                foreach (UnicastIPAddressInformation ip_add in ip_Collection)
                {
                    if (ip_add.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        string ip = ip_add.Address.ToString();
                        if (ip != "127.0.0.1")
                        {
                            comboBox_NetCard.Items.Insert(num++, ip + "(" + n.Name + ")");
                        }

                    }
                }
                // Runs once per interface, but only the first assignment changes the index from -1
                // to 0 and raises the event that netCardSelectFirst absorbs.
                comboBox_NetCard.SelectedIndex = 0;
            }

            // Fixed 15-byte header shared by every request; handlers only write from index 15
            // upward, so these bytes are set once and never rewritten.
            sendBuffer[0] = 116;
            sendBuffer[1] = 106;
            sendBuffer[2] = 45;
            sendBuffer[3] = 115;
            sendBuffer[4] = 97;
            sendBuffer[5] = 110;
            sendBuffer[6] = 103;
            sendBuffer[7] = 101;
            sendBuffer[8] = 57;
            sendBuffer[9] = 57;
            sendBuffer[10] = 57;
            sendBuffer[11] = 0x11;
            sendBuffer[12] = 0xff;
            sendBuffer[13] = 0xff;
            sendBuffer[14] = 0x11;
        }

        /// <summary>
        /// Both threads use udpSocket at once, so this must only run after the socket is created
        /// and bound; new threads are foreground threads, which is why closing the form ends the
        /// process with Environment.Exit.
        /// </summary>
        private void createSendReceiveThread()
        {
            t1 = new System.Threading.Thread(new ThreadStart(sendMsg));
            t1.Start();

            t2 = new System.Threading.Thread(new ThreadStart(receiveMsg));
            t2.Start();

        }

        //发送线程
        private void sendMsg()
        {
            // Polls sendFlag every millisecond; the flag is cleared before SendTo, so one request
            // from a handler yields one datagram.
            while (true)
            {
                //有数据发送
                if (sendFlag == 1)
                {
                    sendFlag = 0;
                    EndPoint point1 = new IPEndPoint(IPAddress.Broadcast, SEND_PORT);
                    // Sends only the first sendCount bytes, to the broadcast address on SEND_PORT;
                    // this needs the Broadcast socket option set when the socket is created.
                    udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, point1);
                }
                Thread.Sleep(1);

            }
        }

        //接收线程
        private void receiveMsg()
        {
            // Blocks in ReceiveFrom and copies each datagram into receiveBuffer according to
            // receiveFlag; with flag 0 the datagram is read and dropped.
            while (true)
            {
                //定义接收端
                EndPoint point = new IPEndPoint(IPAddress.Any, 0);
                // A fresh 64 KiB buffer per datagram, large enough for any UDP payload.
                byte[] buffer = new byte[1024 * 64];//缓冲区
                int length = udpSocket.ReceiveFrom(buffer, ref point);//接收到的数据存储到buffer数组里 并且将发送端IP赋值给 point

                // Mode 1 zeroes receiveCount first so a poller cannot see a count while bytes are
                // still being copied.
                if (receiveFlag == 1)
                {
                    receiveCount = 0;
                    for (int i = 0; i < length; i++)
                    {
                        receiveBuffer[i] = buffer[i];
                    }
                    // Publishes the length only after the copy, so a handler polling for
                    // receiveCount != 0 finds the full datagram in place.
                    Thread.VolatileWrite(ref receiveCount, length);
                }
                else if (receiveFlag == 2)
                {
                    // Mode 2 appends at receiveCount; search replies are then cut into fixed
                    // 34-byte records, so each reply is expected to be exactly 34 bytes.
                    for (int i = 0; i < length; i++)
                    {
                        receiveBuffer[receiveCount++] = buffer[i];
                    }
                }
            }

        }

        /// <summary>
        /// Shows one slave in the editor boxes: ident as four hex digits, cfg and prm data as
        /// comma-separated two-digit hex, e.g. cfgLen 2 with bytes 0x13 and 0x23 gives "13,23".
        /// </summary>
        private void transParmToWin(GSD_File slv)
        {
            // Must be cleared before any box is changed and restored at the end, or the Leave
            // handlers could store partial values into the selected slave.
            windowsRefreshFlag = false;

            textBox_Vendor.Text=slv.vendor;
            textBox_Model.Text=slv.modle;
            textBox_Ident.Text=slv.ident.ToString("X4");
            textBox_SlvAddr.Text = slv.addr.ToString();
            textBox_CfgLen.Text=slv.cfgLen.ToString();
            textBox_CfgData.Text="";
            // With length 0 the box stays empty; otherwise all but the last byte get a trailing
            // comma and the last byte is added alone.
            if (slv.cfgLen > 0)
            {
                for(int i=0;i<slv.cfgLen-1;i++)
                {
                    textBox_CfgData.Text+=slv.cfgData[i].ToString("X2")+",";
                }
                textBox_CfgData.Text+=slv.cfgData[slv.cfgLen-1].ToString("X2");
            }
            textBox_Inlen.Text=slv.inLen.ToString();
            textBox_OutLen.Text=slv.outLen.ToString();
            textBox_PrmLen.Text = slv.prmLen.ToString();
            textBox_PrmData.Text="";
            if(slv.prmLen > 0)
            {
                for(int i=0;i<slv.prmLen-1;i++)
                {
                    textBox_PrmData.Text+=slv.prmData[i].ToString("X2")+",";
                }
                textBox_PrmData.Text+=slv.prmData[slv.prmLen-1].ToString("X2");
            }
            windowsRefreshFlag = true;
        }

        // 读GSD文件夹，填设备列表和gsdFileList
        private void loadGsdFiles()
        {
            // The folder is relative to the current working directory and is created if missing,
            // so an empty folder simply yields an empty template tree.
            if (!Directory.Exists("GSD"))
            {
                Directory.CreateDirectory("GSD");
            }
            DirectoryInfo TheFolder = new DirectoryInfo("GSD");
            //遍历文件夹
            foreach (FileInfo NextFile in TheFolder.GetFiles())
            {
                // The extension test is case-sensitive: only ".gsd" and ".GSD" are read.
                if (NextFile.Extension == ".gsd" || NextFile.Extension == ".GSD")
                {

                    // Reads line by line; a key found again later overwrites the earlier value
                    // until all six keys have values.
                    StreamReader sr = new StreamReader("GSD/" + NextFile.Name);
                    string gsdlines = "";
                    string vendorName = "";
                    string modle_Name = "";
                    string ident_Number = "";
                    string module = "";
                    string ext_User_Prm_Data_Const = "";
                    string user_Prm_Data = "";
                    while ((gsdlines = sr.ReadLine()) != null)
                    {
                        gsdlines = gsdlines.Trim();
                        // The else-if order matters: "Ext_User_Prm_Data_Const(0)" is tested before
                        // "User_Prm_Data" because the latter is a substring of the former.
                        if (gsdlines.Contains("Vendor_Name"))
                        {
                            // For Vendor_Name = "ABC" the split on quotes gives ["Vendor_Name = ",
                            // "ABC", ""]; the first part with spaces removed must be exactly
                            // "Vendor_Name=", so keys that only contain the word are rejected.
                            string[] tmp = gsdlines.Split('\"');
                            if (tmp.Length >= 2)
                            {
                                tmp[0] = tmp[0].Replace(" ", "");
                                if (tmp[0] == "Vendor_Name=")
                                {
                                    vendorName = tmp[1];
                                }
                            }
                        }
                        else if (gsdlines.Contains("Model_Name"))
                        {
                            string[] tmp = gsdlines.Split('\"');
                            if (tmp.Length >= 2)
                            {
                                tmp[0] = tmp[0].Replace(" ", "");
                                if (tmp[0] == "Model_Name=")
                                {
                                    modle_Name = tmp[1];
                                }
                            }
                        }
                        else if (gsdlines.Contains("Ident_Number"))
                        {
                            // For Ident_Number = 0x0A12 ; the split on 'x' and ';' gives
                            // ["Ident_Number = 0", "0A12 ", ""], so the trimmed second part is the
                            // hex text "0A12".
                            string[] tmp = gsdlines.Split('x', ';');
                            if (tmp.Length >= 2)
                            {
                                tmp[0] = tmp[0].Replace(" ", "");
                                if (tmp[0] == "Ident_Number=0")
                                {
                                    ident_Number = tmp[1].Trim();
                                }
                            }
                        }
                        else if (gsdlines.Contains("Module"))
                        {
                            //Module = "M_DI_1" 0x20 ;
                            string[] tmp = gsdlines.Split('\"', ';');
                            // With the example above the split gives ["Module = ", "M_DI_1", "
                            // 0x20 ", ""]; the quoted module name is dropped and only the hex
                            // identifier text in part 2 is kept.
                            if (tmp.Length >= 3)
                            {
                                tmp[0] = tmp[0].Replace(" ", "");
                                if (tmp[0] == "Module=")
                                {
                                    module = tmp[2];
                                }
                            }
                        }
                        else if (gsdlines.Contains("Ext_User_Prm_Data_Const(0)"))
                        {
                            // For Ext_User_Prm_Data_Const(0) = 0x00,0x01 ; part 1 is " 0x00,0x01
                            // ", cleaned later when the prm bytes are parsed.
                            string[] tmp = gsdlines.Split('=', ';');
                            if (tmp.Length >= 2)
                            {
                                tmp[0] = tmp[0].Replace(" ", "");
                                if (tmp[0] == "Ext_User_Prm_Data_Const(0)")
                                {
                                    ext_User_Prm_Data_Const = tmp[1];
                                }
                            }
                        }
                        else if (gsdlines.Contains("User_Prm_Data"))
                        {
                            // Same split as the constant form; part 0 must be exactly
                            // "User_Prm_Data" after spaces are removed.
                            string[] tmp = gsdlines.Split('=', ';');
                            if (tmp.Length >= 2)
                            {
                                tmp[0] = tmp[0].Replace(" ", "");
                                if (tmp[0] == "User_Prm_Data")
                                {
                                    user_Prm_Data = tmp[1];
                                }
                            }
                        }
                        // Reading stops early once every key has a value, which keeps the first
                        // Module line seen after the other keys.
                        if (vendorName != "" && modle_Name != "" && ident_Number != "" && module != "" && ext_User_Prm_Data_Const != "" && user_Prm_Data != "")
                        {
                            break;
                        }
                    }
                    sr.Close();
                    bool isOk = true;
                    // Vendor, model, ident and module are required; the two prm keys are optional,
                    // and a file missing a required key is skipped entirely.
                    if (vendorName == "" || modle_Name == "" || ident_Number == "" || module == "")
                    {
                        isOk = false;
                    }
                    if (isOk)
                    {
                        // Joins the two prm texts with a comma only when both are present, e.g. "
                        // 0x00 " and " 0x05 " become " 0x00 , 0x05 "; if one is empty the other is
                        // used alone.
                        ext_User_Prm_Data_Const += (ext_User_Prm_Data_Const != "" && user_Prm_Data != "" ? "," : "") + user_Prm_Data;
                        bool flag = false;
                        // Models are grouped under every top-level node whose text equals the
                        // vendor; a new vendor node is otherwise added at top level, beside the
                        // root node.
                        foreach (TreeNode subNode in treeView_GSD.Nodes)
                        {
                            if (subNode.Text == vendorName)
                            {
                                flag = true;
                                TreeNode node = new TreeNode(modle_Name);
                                subNode.Nodes.Add(node);
                            }
                        }
                        if (!flag)
                        {
                            TreeNode node1 = new TreeNode(vendorName);
                            treeView_GSD.Nodes.Add(node1);
                            TreeNode node2 = new TreeNode(modle_Name);
                            node1.Nodes.Add(node2);
                        }
                     
                        // Stores the template in the first slot whose valid flag is false; the
                        // inner break ensures one file fills only one slot.
                        for(int i=0;i<gsdFileList.Length;i++)
                        {
                            if(!gsdFileList[i].valid)
                            {
                                gsdFileList[i].valid=true;
                                gsdFileList[i].vendor = vendorName;
                                gsdFileList[i].modle = modle_Name;
                                // The ident text is parsed as hexadecimal, so "0A12" becomes
                                // 0x0A12.
                                gsdFileList[i].ident = Convert.ToUInt16(ident_Number, 16);
                                // Strips ';', spaces and lowercase "0x", so "0x13,0x23" becomes
                                // "13,23" before splitting on commas.
                                module = module.Replace(";", "");
                                module = module.Replace(" ", "");
                                module = module.Replace("0x", "");
                                string[] buf = module.Split(',');
                                // cfgLen counts every token, including the extra bytes of
                                // special-format identifiers decoded below.
                                gsdFileList[i].cfgLen = Convert.ToByte(buf.Length);
                                //计算字节长度
                                byte inLen = 0;
                                byte outLen = 0;
                                for (int j = 0; j < buf.Length; j++)
                                {
                                    byte b = Convert.ToByte(buf[j], 16);
                                    gsdFileList[i].cfgData[j] = b;
                                    // Identifier byte: bit 4 means input, bit 5 output, bit 6 word
                                    // units (length doubled), low nibble is length minus one; 0x13
                                    // adds 4 input bytes, 0x53 adds 8, and 0x33 adds 4 input and 4
                                    // output bytes.
                                    if ((b & 0x10) == 0x10) //输入
                                    {
                                        if ((b & 0x40) == 0x40) //字节
                                        {
                                            inLen += Convert.ToByte((((b & 0x0f) + 1) * 2));
                                        }
                                        else
                                        {
                                            inLen += Convert.ToByte((b & 0x0f) + 1);
                                        }
                                    }
                                    if ((b & 0x20) == 0x20) //输出
                                    {
                                        if ((b & 0x40) == 0x40)
                                        {
                                            outLen += Convert.ToByte((((b & 0x0f) + 1) * 2));
                                        }
                                        else
                                        {
                                            outLen += Convert.ToByte((b & 0x0f) + 1);
                                        }
                                    }
                                    //特殊标识格式
                                    if ((b & 0x30) == 0x00)
                                    {
                                        byte n = Convert.ToByte((b & 0x0f));
                                        if ((b & 0x80) == 0x80)
                                        {
                                            // The output length byte comes first; in it the low
                                            // six bits are length minus one and bit 6 means word
                                            // units.
                                            j++;
                                            byte o = Convert.ToByte(buf[j], 16);
                                            gsdFileList[i].cfgData[j] = o;
                                            if ((o & 0x40) == 0x40)
                                            {
                                                outLen += Convert.ToByte((((o & 0x3f) + 1)) * 2);
                                            }
                                            else
                                            {
                                                outLen += Convert.ToByte((o & 0x3f) + 1);
                                            }
                                        }
                                        if ((b & 0x40) == 0x40)
                                        {
                                            // The input length byte follows any output length byte
                                            // and is decoded the same way.
                                            j++;
                                            byte p = Convert.ToByte(buf[j], 16);
                                            gsdFileList[i].cfgData[j] = p;
                                            if ((p & 0x40) == 0x40)
                                            {
                                                inLen += Convert.ToByte((((p & 0x3f) + 1)) * 2);
                                            }
                                            else
                                            {
                                                inLen += Convert.ToByte((p & 0x3f) + 1);
                                            }
                                        }
                                        // Manufacturer-specific bytes are stored in cfgData but
                                        // add nothing to the input or output lengths.
                                        for (int k = 0; k < n; k++)
                                        {
                                            j++;
                                            b = Convert.ToByte(buf[j], 16);
                                            gsdFileList[i].cfgData[j] = b;
                                        }
                                    }
                                }
                                gsdFileList[i].inLen = inLen;
                                gsdFileList[i].outLen = outLen;

                                // The combined prm text is cleaned and split exactly like the
                                // module text; an empty text leaves prmLen at 0.
                                if (ext_User_Prm_Data_Const.Length > 0)
                                {
                                    ext_User_Prm_Data_Const = ext_User_Prm_Data_Const.Replace(";", "");
                                    ext_User_Prm_Data_Const = ext_User_Prm_Data_Const.Replace(" ", "");
                                    ext_User_Prm_Data_Const = ext_User_Prm_Data_Const.Replace("0x", "");
                                    string[] buf_Prm = ext_User_Prm_Data_Const.Split(',');
                                    gsdFileList[i].prmLen = Convert.ToByte(buf_Prm.Length);
                                    for (int j = 0; j < buf_Prm.Length; j++)
                                    {
                                        gsdFileList[i].prmData[j] = Convert.ToByte(buf_Prm[j], 16);
                                    }
                                }
                                else
                                {
                                    gsdFileList[i].prmLen = 0;
                                }
                                break;
                            }
                        }
                       
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the template tree and pool from disk; slaves already in treeView_Slave keep
        /// their own copies, so they are unaffected.
        /// </summary>
        private void Button_RefreshGSDClick(object sender, EventArgs e)
        {
            treeView_GSD.Nodes.Clear();
            // Re-adds the root node with the text the mouse handlers use to recognise and skip it.
            treeView_GSD.Nodes.Add("Node0", "设备列表");
            foreach (GSD_File gsd in gsdFileList)
            {
                gsd.valid = false;
            }
            loadGsdFiles();
        }

        /// <summary>
        /// A right click selects the node under the cursor and offers the delete menu; a left click
        /// selects it and shows its parameters; both ignore empty space and the root node.
        /// </summary>
        private void TreeView_SlaveMouseUp(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                treeView_Slave.SelectedNode=treeView_Slave.GetNodeAt(e.X,e.Y);
                if(treeView_Slave.SelectedNode != null && treeView_Slave.SelectedNode.Text != "从站列表")
                {
                    treeView_Slave.ContextMenuStrip=contextMenuStrip_DeleteSlave;
                    contextMenuStrip_DeleteSlave.Show(Control.MousePosition);
                }
            }
            else if(e.Button == MouseButtons.Left)
            {
                treeView_Slave.SelectedNode=treeView_Slave.GetNodeAt(e.X,e.Y);
                if (treeView_Slave.SelectedNode != null && treeView_Slave.SelectedNode.Text != "从站列表")
                {
                    // Non-root nodes always carry a GSD_File in Tag once added through the add
                    // menu, a gateway read or a file load.
                    transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                }
            }
        }

        /// <summary>
        /// Removing the node discards its GSD_File copy; the editor boxes are not cleared and still
        /// show its last values.
        /// </summary>
        private void ToolStripMenuItem_DeleteSlaveClick(object sender, EventArgs e)
        {
            if(treeView_Slave.SelectedNode != null&& treeView_Slave.SelectedNode.Text != "从站列表")
            {
                treeView_Slave.Nodes.Remove(treeView_Slave.SelectedNode);
            }
        }

        /// <summary>
        /// Only right clicks matter here; the add menu is shown for vendor and model nodes alike,
        /// and ToolStripMenuItem_AddSlaveClick then acts only on model nodes.
        /// </summary>
        private void TreeView_XMLMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeView_GSD.SelectedNode = treeView_GSD.GetNodeAt(e.X, e.Y);
                if (treeView_GSD.SelectedNode != null && treeView_GSD.SelectedNode.Text != "设备列表")
                {
                    treeView_GSD.ContextMenuStrip = contextMenuStrip_AddSlave;
                    contextMenuStrip_AddSlave.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Adds a slave for the selected model node, which must have a parent vendor node; the
        /// template is found by matching vendor and model text in the valid pool slots.
        /// </summary>
        private void  ToolStripMenuItem_AddSlaveClick(object sender, EventArgs e)
        {
            if (treeView_GSD.SelectedNode != null && treeView_GSD.SelectedNode.Text != "设备列表" && treeView_GSD.SelectedNode.Parent != null)
            {
                // The slave node is added, and selected, before the template search, so
                // treeView_Slave.SelectedNode refers to the new node from here on.
                TreeNode node = treeView_Slave.Nodes.Add(treeView_GSD.SelectedNode.Text);
                treeView_Slave.SelectedNode = node;
                foreach (var file in gsdFileList)
                {
                    if (file.valid)
                    {
                        if (treeView_GSD.SelectedNode.Parent.Text == file.vendor && treeView_GSD.SelectedNode.Text == file.modle)
                        {
                            // A separate GSD_File with its own arrays, so editing this slave never
                            // changes the template or any other slave made from it.
                            GSD_File buf = new GSD_File();
                            buf.cfgData = new byte[256];
                            buf.prmData= new byte[256];
                            // addr is taken from the template, which loadGsdFiles never sets.
                            buf.addr=file.addr;
                            buf.vendor=file.vendor; 
                            buf.modle=file.modle;
                            buf.ident=file.ident;
                            buf.cfgLen=file.cfgLen;
                            buf.prmLen = file.prmLen;
                            buf.inLen=file.inLen;
                            buf.outLen=file.outLen;
                            // Only the used cfgLen and prmLen bytes are copied; the rest of the
                            // new 256-byte arrays stay zero.
                            for(int i=0;i<buf.cfgLen;i++)
                            {
                                buf.cfgData[i] = file.cfgData[i];
                            }
                            for (int i = 0; i < buf.prmLen; i++)
                            {
                                buf.prmData[i] = file.prmData[i];
                            }
                            treeView_Slave.SelectedNode.Tag = buf;
                            transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the typed slave address in the selected slave; text that byte.TryParse rejects,
        /// such as "abc" or "300", is ignored and the old address kept.
        /// </summary>
        private void TextBox_SlvAddrLeave(object sender, EventArgs e)
        {
            if (!windowsRefreshFlag)
            {
                return;
            }
            if (treeView_Slave.SelectedNode == null || treeView_Slave.SelectedNode.Text == "从站列表")
            {
                return;
            }
            byte addr;
            if (byte.TryParse(textBox_SlvAddr.Text, out addr))
            {
                ((GSD_File)treeView_Slave.SelectedNode.Tag).addr = addr;
            }
        }

        /// <summary>
        /// Parses the cfg box into the selected slave and recomputes its input and output lengths
        /// with the same decoding as loadGsdFiles.
        /// </summary>
        private void TextBox_CfgDataLeave(object sender, EventArgs e)
        {
            if(!windowsRefreshFlag)
            {
                return;
            }
            if (treeView_Slave.SelectedNode == null || treeView_Slave.SelectedNode.Text == "从站列表")
            {
                return;
            }
            // Spaces are removed and full-width commas turned into ASCII commas, so "13， 23"
            // becomes "13,23".
            textBox_CfgData.Text = textBox_CfgData.Text.Replace(" ", "");
            textBox_CfgData.Text = textBox_CfgData.Text.Replace("，", ",");
            // An empty box clears cfgLen and both data lengths in the slave and in the boxes.
            if(textBox_CfgData.Text.Length <= 0)
            {
                textBox_CfgLen.Text="0";
                ((GSD_File)treeView_Slave.SelectedNode.Tag).cfgLen = 0;
                textBox_Inlen.Text="0";
                textBox_OutLen.Text="0";
                ((GSD_File)treeView_Slave.SelectedNode.Tag).inLen = 0;
                ((GSD_File)treeView_Slave.SelectedNode.Tag).outLen = 0;

                return;
            }
            // A single trailing comma is dropped so "13,23," does not yield an empty last token.
            if((textBox_CfgData.Text.Substring(textBox_CfgData.Text.Length-1,1)==","))
            {
                textBox_CfgData.Text=textBox_CfgData.Text.Substring(0,textBox_CfgData.Text.Length-1);
            }
            string[] buf=textBox_CfgData.Text.Split(',');
            textBox_CfgLen.Text=buf.Length.ToString();
             ((GSD_File)treeView_Slave.SelectedNode.Tag).cfgLen = Convert.ToByte(buf.Length);
            try
            {
            for(int i=0;i<buf.Length;i++)
            {
                ((GSD_File)treeView_Slave.SelectedNode.Tag).cfgData[i]=Convert.ToByte(buf[i],16);
            }
            byte inLen = 0;
            byte outLen = 0;
            // Same bit rules as loadGsdFiles, e.g. "13,23" gives 4 input and 4 output bytes; the
            // manufacturer bytes of a special format are skipped with j += n because they were
            // already stored above.
            for (int j = 0; j < buf.Length; j++)
            {
                var b = Convert.ToByte(buf[j], 16);
                if ((b & 0x10) == 0x10)
                {
                    //输入
                    if ((b & 0x40) == 0x40)
                    {
                        //字节
                        inLen += Convert.ToByte((((b & 0x0f) + 1) * 2));
                    }
                    else
                    {
                        inLen += Convert.ToByte((b & 0x0f) + 1);
                    }
                }
                if ((b & 0x20) == 0x20)
                {
                    //输出
                    if ((b & 0x40) == 0x40)
                    {
                        outLen += Convert.ToByte((((b & 0x0f) + 1) * 2));
                    }
                    else
                    {
                        outLen += Convert.ToByte((b & 0x0f) + 1);
                    }
                }
                if ((b & 0x30) == 0x00)
                {
                    //特殊标识格式
                    var n = Convert.ToByte((b & 0x0f));
                    if ((b & 0x80) == 0x80)
                    {
                        j++;
                        var o = Convert.ToByte(buf[j], 16);
                        if ((o & 0x40) == 0x40)
                        {
                            outLen += Convert.ToByte((((o & 0x3f) + 1)) * 2);
                        }
                        else
                        {
                            outLen += Convert.ToByte((o & 0x3f) + 1);
                        }
                    }
                    if ((b & 0x40) == 0x40)
                    {
                        j++;
                        var p = Convert.ToByte(buf[j], 16);
                        if ((p & 0x40) == 0x40)
                        {
                            inLen += Convert.ToByte((((p & 0x3f) + 1)) * 2);
                        }
                        else
                        {
                            inLen += Convert.ToByte((p & 0x3f) + 1);
                        }
                    }
                    j += n;
                }
            }
            textBox_Inlen.Text = inLen.ToString();
            textBox_OutLen.Text = outLen.ToString();
            ((GSD_File)treeView_Slave.SelectedNode.Tag).inLen = inLen;
            ((GSD_File)treeView_Slave.SelectedNode.Tag).outLen = outLen;
            }
            catch (Exception)
            {
                // Reached for a non-hex token, a token above FF, or a special-format byte whose
                // promised length bytes are missing.
                MessageBox.Show("CfgData格式错误", "ERROR");
            }
        }

        /// <summary>
        /// Parses the prm box into the selected slave after the same space and comma cleanup as the
        /// cfg box.
        /// </summary>
        private void TextBox_PrmDataLeave(object sender, EventArgs e)
        {
            if (!windowsRefreshFlag)
            {
                return;
            }
            if (treeView_Slave.SelectedNode == null || treeView_Slave.SelectedNode.Text == "从站列表")
            {
                return;
            }
            textBox_PrmData.Text = textBox_PrmData.Text.Replace(" ", "");
            textBox_PrmData.Text = textBox_PrmData.Text.Replace("，", ",");
            // An empty box sets prmLen to 0 in the slave and the box.
            if (textBox_PrmData.Text.Length <= 0)
            {
                textBox_PrmLen.Text = "0";
                ((GSD_File)treeView_Slave.SelectedNode.Tag).prmLen = 0;
                return;
            }
            if ((textBox_PrmData.Text.Substring(textBox_PrmData.Text.Length - 1, 1) == ","))
            {
                textBox_PrmData.Text = textBox_PrmData.Text.Substring(0, textBox_PrmData.Text.Length - 1);
            }
            string[] buf = textBox_PrmData.Text.Split(',');
            // prmLen is set from the token count before the bytes are parsed into prmData.
            textBox_PrmLen.Text = buf.Length.ToString();
            ((GSD_File)treeView_Slave.SelectedNode.Tag).prmLen = Convert.ToByte(buf.Length);
            for (int i = 0; i < buf.Length; i++)
            {
                ((GSD_File)treeView_Slave.SelectedNode.Tag).prmData[i] = Convert.ToByte(buf[i], 16);
            }
        }

        /// <summary>
        /// Broadcasts a 16-byte search (header plus command), collects replies for one second in
        /// append mode, then lists each 34-byte record; the Sleep blocks the UI thread for that
        /// second.
        /// </summary>
        private void Button_SearchGwClick(object sender, EventArgs e)
        {
            sendBuffer[15] = Convert.ToByte(COMMAND_._SEARCH);
            sendCount = 16;
            sendFlag = 1;
            receiveCount = 0;
            receiveFlag = 2;

            Thread.Sleep(1000);

            // Both flags are cleared so nothing more is sent or appended while the records are
            // read.
            sendFlag = 0;
            receiveFlag = 0;
            // Whole 34-byte records only: 102 received bytes give 3 devices, and any leftover
            // bytes are ignored.
            int devNum = receiveCount / 34;

            listBox_Device.Items.Clear();
            byte[] bufx = new byte[34];

            for (int i = 0; i < devNum; i++)
            {
                for (int j = 0; j < 34; j++)
                {
                    bufx[j] = receiveBuffer[34 * i + j];
                }
                // Record layout: byte 1 command, bytes 2-7 MAC, 8-11 IPv4 address, 12-31 device
                // name as zero-padded UTF-8, 32 hardware version and 33 software version.
                if (bufx[1] == Convert.ToByte(COMMAND_._SEARCH))
                {
                    string mac = "";
                    for (int j = 2; j <= 7; j++)
                    {
                        mac += bufx[j].ToString("X2");
                        if (j != 7)
                        {
                            mac += ":";
                        }
                    }

                    string ip = "";

                    for (int j = 8; j <= 11; j++)
                    {
                        ip += bufx[j].ToString();
                        if (j != 11)
                        {
                            ip += ".";
                        }
                    }

                    // NUL padding is removed, so the name is only the characters actually sent.
                    string dname = System.Text.Encoding.UTF8.GetString(bufx, 12, 20).Replace("\0", "");
                    string hVersion = bufx[32].ToString();
                    string sVersion = bufx[33].ToString();

                    string strTmp = "";
                    strTmp = strTmp + mac + "     ";
                    strTmp = strTmp + ip;

                    // Pads the IP address to 18 characters and the name to 25, keeping columns
                    // aligned under the header labels; the MAC is always 17 characters, which the
                    // Substring(0, 17) in the other handlers relies on.
                    for (int j = 0; j < 18 - ip.Length; j++)
                    {
                        strTmp = strTmp + " ";
                    }

                    strTmp = strTmp + dname;

                    for (int j = 0; j < 25 - dname.Length; j++)
                    {
                        strTmp = strTmp + " ";
                    }
                    strTmp = strTmp + "v" + hVersion;
                    for (int j = 0; j < 9; j++)
                    {
                        strTmp = strTmp + " ";
                    }
                    strTmp = strTmp + "v" + sVersion;
                    listBox_Device.Items.Add(strTmp);
                }
            }
        }

        /// <summary>
        /// Reads the selected gateway's slave list one index at a time with _RD_CFG, then its own
        /// parameters, and replaces the slave tree with the result.
        /// </summary>
        private void Button_GetGwClick(object sender, EventArgs e)
        {
            string[] addrStr;

            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    // "01:02:03:04:05:06     ..." gives six hex parts, written as the target MAC
                    // into bytes 16-21.
                    addrStr = listBox_Device.Items[i].ToString().Substring(0, 17).Split(':');
                    int j;
                    sendBuffer[15] = Convert.ToByte(COMMAND_._RD_CFG);
                    for (j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(addrStr[j]);
                    }

                    // Scratch list filled in index order; the slave tree is only replaced once the
                    // closing parameter record arrives.
                    GSD_File[] buf = new GSD_File[128];

                    for (j = 0; j < gsdFileList.Length; j++)
                    {
                        buf[j] = new GSD_File();
                        buf[j].valid = false;
                        buf[j].cfgData = new byte[256];
                        buf[j].prmData = new byte[256];
                    }
                    byte index = 0;

                    // Each index gets up to four 150 ms attempts; a matching reply breaks the
                    // inner loop with j at most 3 so the next index is requested, while four
                    // failures leave j at 4 and end the loop.
                    do
                    {
                        // Byte 22 is the requested slave index; replies echo it in byte 8.
                        sendBuffer[22] = index;
                        for (j = 0; j <= 3; j++)
                        {
                            sendCount = 23;
                            sendFlag = 1;
                            receiveCount = 0;
                            receiveFlag = 1;
                            int k = 0;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep(1);
                                if (++k >= 150)
                                {
                                    break;
                                }
                            }
                            sendFlag = 0;
                            receiveFlag = 0;
                            // Slave reply from byte 9: address, ident low and high, vendor length,
                            // model length, prmLen, cfgLen, inLen, outLen, then vendor chars,
                            // model chars, prm bytes and cfg bytes.
                            if (receiveCount >= 10)
                            {
                                if (receiveBuffer[8] == sendBuffer[22])
                                {
                                    GSD_File tempSlave = new GSD_File();

                                    tempSlave.prmData = new byte[256];
                                    tempSlave.cfgData = new byte[256];
                                    int kk = 9;
                                    tempSlave.addr = receiveBuffer[kk++];

                                    tempSlave.ident = receiveBuffer[kk++];
                                    // Ident is little-endian: bytes 0x12 then 0x0A give 0x0A12.
                                    tempSlave.ident = Convert.ToUInt16(tempSlave.ident + receiveBuffer[kk++] * 256);
                                    byte vLen = receiveBuffer[kk++];
                                    byte mLen = receiveBuffer[kk++];
                                    tempSlave.prmLen = receiveBuffer[kk++];
                                    tempSlave.cfgLen = receiveBuffer[kk++];
                                    tempSlave.inLen = receiveBuffer[kk++];
                                    tempSlave.outLen = receiveBuffer[kk++];

                                    // Names are read as one character per byte, matching how
                                    // Button_CfgGwClick writes them.
                                    char[] vendor = new char[vLen];
                                    for (int m = 0; m < vLen; m++)
                                    {
                                        vendor[m] = Convert.ToChar(receiveBuffer[kk++]);
                                    }
                                    tempSlave.vendor = new string(vendor);

                                    char[] modle = new char[mLen];
                                    for (int m = 0; m < mLen; m++)
                                    {
                                        modle[m] = Convert.ToChar(receiveBuffer[kk++]);
                                    }
                                    tempSlave.modle = new string(modle);

                                    for (int m = 0; m < tempSlave.prmLen; m++)
                                    {
                                        tempSlave.prmData[m] = receiveBuffer[kk++];
                                    }

                                    for (int m = 0; m < tempSlave.cfgLen; m++)
                                    {
                                        tempSlave.cfgData[m] = receiveBuffer[kk++];
                                    }

                                    // The index advances only after a matching reply, so the next
                                    // request asks for the next slave.
                                    buf[index++] = tempSlave;
                                    break;
                                }
                                else if (receiveBuffer[8] == 0xff)
                                {
                                    treeView_Slave.Nodes.Clear();
                                    treeView_Slave.Nodes.Add("从站列表");
                                    // Each node is selected in turn so transParmToWin runs for it;
                                    // the editor ends up showing the last slave.
                                    for (int m = 0; m < index; m++)
                                    {
                                        TreeNode node = treeView_Slave.Nodes.Add(buf[m].modle);
                                        treeView_Slave.SelectedNode = node;
                                        treeView_Slave.SelectedNode.Tag = buf[m];
                                        transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                                    }
                                    comboBox_Baud.SelectedIndex = receiveBuffer[9];
                                    textBox_IpAddr.Text = MyTool.transIpToString(receiveBuffer, 10);
                                    textBox_SubMsk.Text = MyTool.transIpToString(receiveBuffer, 14);
                                    textBox_GwAddr.Text = MyTool.transIpToString(receiveBuffer, 18);
                                    // Timeout bytes 0x10 and 0x27 give 0x2710, i.e. 10000 ms.
                                    ushort timeOut = Convert.ToUInt16(receiveBuffer[22] | (receiveBuffer[23] << 8));
                                    textBox_TcpTimoMs.Text = timeOut.ToString();

                                    MessageBox.Show("获取网关参数成功", "SUCCESS");
                                    return;
                                }
                            }
                        }
                    } while (j <= 3);

                    // The message shows how many slaves had already been read when the four
                    // attempts ran out.
                    MessageBox.Show("获取网关参数失败" + index + "，请重试", "ERROR");
                    return;
                }
            }
            // Reached only when no list item is selected; otherwise the first selected gateway is
            // handled and the method returns.
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Builds the Modbus map in two passes over the slave tree: first one status byte per
        /// slave, then each slave's input and output areas; registers hold two bytes, "_H" is the
        /// even byte and "_L" the odd one.
        /// </summary>
        private void calcutePnMap()
        {
            int rowCount = 0;
            dataGridView_PnMap.Rows.Clear();
            UInt16 outDataOffset = 0;
            UInt16 inDataOffset = 0;

            foreach (TreeNode treenode in treeView_Slave.Nodes)
            {
                if (treenode.Text != "从站列表")
                {
                    dataGridView_PnMap.Rows.Add();
                    dataGridView_PnMap.Rows[rowCount].Cells[0].Value = ((GSD_File)(treenode.Tag)).modle;
                    dataGridView_PnMap.Rows[rowCount].Cells[1].Value = "Profibus 从站" + ((GSD_File)(treenode.Tag)).addr + "状态";
                    // Status bytes pack two per register: slaves 0, 1 and 2 get Reg0_H, Reg0_L and
                    // Reg1_H.
                    if (inDataOffset % 2 == 0)
                    {
                        dataGridView_PnMap.Rows[rowCount].Cells[2].Value = "Reg" + (inDataOffset / 2) + "_H / 1";
                    }
                    else
                    {
                        dataGridView_PnMap.Rows[rowCount].Cells[2].Value = "Reg" + (inDataOffset / 2) + "_L / 1";
                    }
                    inDataOffset++;
                    rowCount++;
                }
            }

            // Rounds the status area up to a whole register so every data area starts on a high
            // byte; 3 slaves give offset 4, so the first data area starts at Reg2_H.
            if(inDataOffset%2 != 0)
            {
                inDataOffset++;
            }

            foreach (TreeNode treenode in treeView_Slave.Nodes)
            {
                if (treenode.Text != "从站列表")
                {
                    dataGridView_PnMap.Rows.Add();
                    dataGridView_PnMap.Rows[rowCount].Cells[0].Value = ((GSD_File)(treenode.Tag)).modle;
                    dataGridView_PnMap.Rows[rowCount].Cells[1].Value = "Profibus 从站" + ((GSD_File)(treenode.Tag)).addr + "数据";
                    // Input areas follow the status area; with inLen 5 starting at offset 4 the
                    // next offset is 9, padded to 10, i.e. Reg5_H.
                    dataGridView_PnMap.Rows[rowCount].Cells[2].Value = "Reg" + (inDataOffset / 2) + "_H / " + ((GSD_File)(treenode.Tag)).inLen;
                    inDataOffset += ((GSD_File)(treenode.Tag)).inLen;
                    if (inDataOffset % 2 != 0)
                    {
                        inDataOffset++;
                    }
                    // Output areas use a separate count from 0 for holding registers: outLen 3
                    // advances 0 to 3, padded to 4, so the next slave starts at Reg2_H.
                    dataGridView_PnMap.Rows[rowCount].Cells[3].Value = "Reg" + (outDataOffset / 2) + "_H / " + ((GSD_File)(treenode.Tag)).outLen;
                    outDataOffset += ((GSD_File)(treenode.Tag)).outLen;
                    if (outDataOffset % 2 != 0)
                    {
                        outDataOffset++;
                    }
                    rowCount++;
                }
            }
        }

        /// <summary>
        /// Only refreshes the map table; nothing is sent.
        /// </summary>
        private void Button_PnMapClick(object sender, EventArgs e)
        {
            calcutePnMap();
        }

        /// <summary>
        /// Sends the whole slave list and then the gateway parameters to the first selected gateway
        /// with _CFG_DEV, one record per request, and stops at the first record that gets no
        /// acknowledgement.
        /// </summary>
        private void Button_CfgGwClick(object sender, EventArgs e)
        {
            //先计算映射
            calcutePnMap();
            string[] addrStr;

            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    addrStr = listBox_Device.Items[i].ToString().Substring(0, 17).Split(':');

                    int j;

                    sendBuffer[15] = Convert.ToByte(COMMAND_._CFG_DEV);
                    for (j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(addrStr[j]);
                    }

                    byte index = 0;
                    int lengthCount = 0;
                    int attemptCount = 0;
                    foreach (TreeNode treenode in treeView_Slave.Nodes)
                    {
                        if (treenode.Text != "从站列表")
                        {
                            GSD_File tempSlave = (GSD_File)(treenode.Tag);
                            // Each slave record rewrites the buffer from byte 22, keeping the
                            // header, command and MAC written above.
                            lengthCount = 22;
                            // Record layout: index, address, ident low and high, vendor length,
                            // model length, prmLen, cfgLen, inLen, outLen, vendor chars, 0, model
                            // chars, 0, prm bytes, cfg bytes.
                            sendBuffer[lengthCount++] = index++;
                            sendBuffer[lengthCount++] = tempSlave.addr;
                            sendBuffer[lengthCount++] = Convert.ToByte(tempSlave.ident & 0xff);
                            sendBuffer[lengthCount++] = Convert.ToByte((tempSlave.ident >> 8) & 0xff);
                            // The +1 counts the zero byte written after each name.
                            sendBuffer[lengthCount++] = Convert.ToByte(tempSlave.vendor.Length + 1);
                            sendBuffer[lengthCount++] = Convert.ToByte(tempSlave.modle.Length + 1);
                            sendBuffer[lengthCount++] = tempSlave.prmLen;
                            sendBuffer[lengthCount++] = tempSlave.cfgLen;
                            sendBuffer[lengthCount++] = tempSlave.inLen;
                            sendBuffer[lengthCount++] = tempSlave.outLen;

                            char[] vendor = tempSlave.vendor.ToCharArray();
                            for (j = 0; j < vendor.Length; j++)
                            {
                                // One byte per character; Convert.ToByte throws OverflowException
                                // for a character above U+00FF.
                                sendBuffer[lengthCount++] = Convert.ToByte(vendor[j]);
                            }
                            sendBuffer[lengthCount++] = 0;

                            char[] modle = tempSlave.modle.ToCharArray();
                            for (j = 0; j < modle.Length; j++)
                            {
                                sendBuffer[lengthCount++] = Convert.ToByte(modle[j]);
                            }
                            sendBuffer[lengthCount++] = 0;

                            for (j = 0; j < tempSlave.prmLen; j++)
                            {
                                sendBuffer[lengthCount++] = tempSlave.prmData[j];
                            }

                            for (j = 0; j < tempSlave.cfgLen; j++)
                            {
                                sendBuffer[lengthCount++] = tempSlave.cfgData[j];
                            }
                            for (attemptCount = 0; attemptCount <= 3; attemptCount++)
                            {
                                sendCount = lengthCount;
                                sendFlag = 1;
                                receiveCount = 0;
                                receiveFlag = 1;
                                int k = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);
                                    if (++k >= 150)
                                    {
                                        break;
                                    }
                                }
                                sendFlag = 0;
                                receiveFlag = 0;
                                // The gateway acknowledges with byte 8 equal to the sent index
                                // plus one, e.g. record 0 expects 1.
                                if (receiveCount >= 9)
                                {
                                    if (receiveBuffer[8] == sendBuffer[22] + 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // attemptCount is 4 only when no attempt broke out; index has already
                            // been incremented, so the first slave failing shows 1.
                            if (attemptCount > 3)
                            {
                                MessageBox.Show("配置网关失败" + index + "，请重试", "ERROR");
                                return;
                            }
                        }
                    }

                    lengthCount = 22;
                    // Closing record: 0xFF marker, baud index, IP, mask and gateway (4 bytes each)
                    // and the timeout low byte first, 38 bytes in total with the header.
                    sendBuffer[lengthCount++] = 0xff;
                    sendBuffer[lengthCount++] = Convert.ToByte(comboBox_Baud.SelectedIndex);

                    MyTool.getIpFromString(sendBuffer, lengthCount, textBox_IpAddr.Text.Trim());
                    // The caller advances the offset by 4 after each address written by
                    // MyTool.getIpFromString.
                    lengthCount += 4;
                    MyTool.getIpFromString(sendBuffer, lengthCount, textBox_SubMsk.Text.Trim());
                    lengthCount += 4;
                    MyTool.getIpFromString(sendBuffer, lengthCount, textBox_GwAddr.Text.Trim());
                    lengthCount += 4;
                    ushort timeOut;
                    // The timeout is checked only here, after every slave record has already been
                    // sent.
                    if (!ushort.TryParse(textBox_TcpTimoMs.Text, out timeOut))
                    {
                        MessageBox.Show("TCP接收超时格式错误(0-65535)", "ERROR");
                        return;
                    }
                    sendBuffer[lengthCount++] = Convert.ToByte(timeOut & 0xff);
                    sendBuffer[lengthCount++] = Convert.ToByte((timeOut>>8) & 0xff);

                    for (attemptCount = 0; attemptCount <= 3; attemptCount++)
                    {
                        sendCount = lengthCount;
                        sendFlag = 1;
                        receiveCount = 0;
                        receiveFlag = 1;
                        int k = 0;
                        while (receiveCount == 0)
                        {
                            Thread.Sleep(1);
                            if (++k >= 150)
                            {
                                break;
                            }
                        }
                        sendFlag = 0;
                        receiveFlag = 0;
                        if (receiveCount >= 9)
                        {
                            // The closing record is acknowledged by byte 8 equal to 0xFF itself,
                            // not the index plus one.
                            if (receiveBuffer[8] == sendBuffer[22])
                            {
                                break;
                            }
                        }
                    }
                    if (attemptCount > 3)
                    {
                        // 255 in the message marks the closing parameter record as the one that
                        // failed.
                        MessageBox.Show("配置网关失败" + 255 + "，请重试", "ERROR");
                        return;
                    }

                    MessageBox.Show("网关配置成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// File format: a 2-byte little-endian length L, then L bytes of baud index, IP, mask and
        /// gateway (4 bytes each), timeout low byte first, then per slave a 2-byte little-endian
        /// size and its MyTool.ObjectToByteArray bytes.
        /// </summary>
        private void Button_SaveCfgClick(object sender, EventArgs e)
        {
            UInt16 DataLength = 0;
            byte[] data = new byte[65536];

            // With no slaves the body is 1 + 12 + 2 = 15 bytes, so the file holds 17 bytes.
            data[DataLength++] = Convert.ToByte(comboBox_Baud.SelectedIndex);
            MyTool.getIpFromString(data, DataLength, textBox_IpAddr.Text);
            DataLength += 4;
            MyTool.getIpFromString(data, DataLength, textBox_SubMsk.Text);
            DataLength += 4;
            MyTool.getIpFromString(data, DataLength, textBox_GwAddr.Text);
            DataLength += 4;
            ushort timeOut;
            if (!ushort.TryParse(textBox_TcpTimoMs.Text, out timeOut))
            {
                MessageBox.Show("TCP接收超时格式错误(0-65535)", "ERROR");
                return;
            }
            data[DataLength++] = Convert.ToByte(timeOut & 0xff);
            data[DataLength++] = Convert.ToByte((timeOut >> 8) & 0xff);

            foreach (TreeNode treenode in treeView_Slave.Nodes)
            {
                if (treenode.Text != "从站列表")
                {
                    // Each slave's bytes come from MyTool.ObjectToByteArray and are turned back
                    // into a GSD_File by MyTool.ByteArrayToObject in Button_ReadCfgClick.
                    byte[] buf = MyTool.ObjectToByteArray((GSD_File)treenode.Tag);
                    data[DataLength++] = Convert.ToByte(buf.Length & 0xff);
                    data[DataLength++] = Convert.ToByte((buf.Length >> 8) & 0xff);

                    for (int i = 0; i < buf.Length; i++)
                    {
                        data[DataLength++] = buf[i];
                    }
                }
            }
            // 打开目录选择
            saveFileDialog_CfgFile.InitialDirectory = Application.StartupPath;
            saveFileDialog_CfgFile.Filter = "*配置文件|*.cfg";
            saveFileDialog_CfgFile.RestoreDirectory = true;
            saveFileDialog_CfgFile.FileName = "config1.cfg";
            // The data is built before the dialog opens; cancelling discards it and writes
            // nothing.
            DialogResult ret = saveFileDialog_CfgFile.ShowDialog();
            string fileName = saveFileDialog_CfgFile.FileName;

            if ((ret == DialogResult.OK) && (fileName.Length > 0))
            {
                // An existing file is deleted first because FileMode.CreateNew throws if the file
                // exists.
                if (File.Exists(saveFileDialog_CfgFile.FileName))
                {
                    // 删除文件
                    File.Delete(saveFileDialog_CfgFile.FileName);
                }

                BinaryWriter bw = new BinaryWriter(new FileStream(fileName, System.IO.FileMode.CreateNew));
                bw.Write(Convert.ToByte(DataLength & 0xff));
                bw.Write(Convert.ToByte((DataLength >> 8) & 0xff));
                for (int i = 0; i < DataLength; i++)
                {
                    bw.Write(data[i]);
                }
                bw.Close();
                MessageBox.Show(saveFileDialog_CfgFile.FileName, "保存配置成功!");
            }
        }

        /// <summary>
        /// Reads a file written by Button_SaveCfgClick and replaces the gateway fields and the
        /// slave tree with its contents.
        /// </summary>
        private void Button_ReadCfgClick(object sender, EventArgs e)
        {
            string filePath;
            openFileDialog_CfgFile.InitialDirectory = Application.StartupPath;
            openFileDialog_CfgFile.Filter = "*配置文件|*.cfg";
            openFileDialog_CfgFile.RestoreDirectory = true;
            if (openFileDialog_CfgFile.ShowDialog() == DialogResult.OK)
            {
                filePath = openFileDialog_CfgFile.FileName;
                BinaryReader sr = new BinaryReader(new FileStream(filePath, System.IO.FileMode.Open));
                var ilength = sr.ReadByte();
                var ilength1 = sr.ReadByte();
                // Little-endian: bytes 0x11 and 0x00 give a body of 17 bytes.
                int length = ilength+ilength1*256;
                byte[] buf = new byte[65536];
                // A file shorter than its stated length ends the read through
                // EndOfStreamException; the missing bytes stay zero in buf.
                try
                {
                    for (int i = 0; i < length; i++)
                    {
                        buf[i] = sr.ReadByte();
                    }
                }
                //捕获最后到文件尾时的读取错误
                catch (EndOfStreamException)
                {
                }
                sr.Close();

                // The slave tree is replaced only after the whole file has been read.
                treeView_Slave.Nodes.Clear();
                treeView_Slave.Nodes.Add("从站列表");

                UInt16 pos = 0;
               
                comboBox_Baud.SelectedIndex = buf[pos++];
                textBox_IpAddr.Text = MyTool.transIpToString(buf, pos);
                pos += 4;
                textBox_SubMsk.Text = MyTool.transIpToString(buf, pos);
                pos += 4;
                textBox_GwAddr.Text = MyTool.transIpToString(buf, pos);
                pos += 4;
                // Timeout is rebuilt low byte first, matching how it was written.
                ushort timeOut =  Convert.ToUInt16(buf[pos++]);
                timeOut = Convert.ToUInt16(timeOut | (buf[pos++] << 8));
                textBox_TcpTimoMs.Text = timeOut.ToString();

                TreeNode node;
                GSD_File tem;

                // Slave records follow until pos reaches the stated length; each starts with its
                // 2-byte little-endian size.
                while (pos < length)
                {
                    int tmpLenth = buf[pos++];
                    tmpLenth = tmpLenth + buf[pos++] * 256;
                    byte[] data = new byte[tmpLenth];
                    for(int i=0;i<data.Length;i++)
                    {
                        data[i]=buf[pos++];
                    }
                    tem=(GSD_File)MyTool.ByteArrayToObject(data);
                    node = treeView_Slave.Nodes.Add(tem.modle);
                    treeView_Slave.SelectedNode = node;
                    treeView_Slave.SelectedNode.Tag = tem;
                    // Each restored slave is selected in turn, so the editor ends up showing the
                    // last one.
                    transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                }
            }
        }

        /// <summary>
        /// Rebinds the UDP socket to the chosen local address and restarts both threads; the first
        /// event, raised by the constructor, is skipped.
        /// </summary>
        private void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
        {
            if(netCardSelectFirst)
            {
                netCardSelectFirst = false;
                return;
            }

            // Any earlier threads and socket are torn down first; on the first real selection t1
            // is still null, so the NullReferenceException is swallowed here.
            try
            {
                t1.Abort();
                t2.Abort();
                udpSocket.Close();
            }
            catch(Exception)
            {

            }

            string[] str_tmp = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress localAddr;
            if (!IPAddress.TryParse(str_tmp[0], out localAddr)) return;

            //创建套接字
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);


            //绑定端口
            IPEndPoint point = new IPEndPoint(localAddr, RECEIVE_PORT);
            // Binding to the chosen address on RECEIVE_PORT makes gateway replies arrive on the
            // selected card, and must happen before the receive thread starts calling ReceiveFrom.
            udpSocket.Bind(point);
            // Needed for sendMsg to send to the broadcast address.
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            // The threads are started only after the socket is bound and broadcast is enabled.
            createSendReceiveThread();
        }

        /// <summary>
        /// Stops both threads and the socket, ignoring errors, then Environment.Exit ends the
        /// process, including any foreground threads still running.
        /// </summary>
        private void PN_PROFIBUS_M_FormClosing(object sender, FormClosingEventArgs e)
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
            Environment.Exit(0);
        }

        private void Label13Click(object sender, EventArgs e)
        {

        }

        private void ContextMenuStrip_DeleteSlaveOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Releases the components container, which owns the two context menus, when disposing.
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
        /// Builds and lays out all controls and wires their events: MouseUp on both trees, Click on
        /// the menus and buttons, Leave on the address, cfg and prm boxes, SelectedIndexChanged on
        /// the card list and FormClosing on the form. The root node texts created here are the ones
        /// the handlers compare against. The baud list gets eight entries, so valid indexes are
        /// 0-7. The ident, vendor, model and length boxes are read-only, leaving only the address,
        /// cfg and prm boxes editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("从站列表");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("设备列表");
            this.treeView_Slave = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_DeleteSlave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_DeleteSlave = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_AddSlave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_AddSlave = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView_GSD = new System.Windows.Forms.TreeView();
            this.button_RefreshGSD = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_TcpTimoMs = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_Baud = new System.Windows.Forms.ComboBox();
            this.textBox_SubMsk = new System.Windows.Forms.TextBox();
            this.textBox_GwAddr = new System.Windows.Forms.TextBox();
            this.textBox_IpAddr = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_Inlen = new System.Windows.Forms.TextBox();
            this.textBox_OutLen = new System.Windows.Forms.TextBox();
            this.textBox_Model = new System.Windows.Forms.TextBox();
            this.textBox_Vendor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button_ReadCfg = new System.Windows.Forms.Button();
            this.button_SaveCfg = new System.Windows.Forms.Button();
            this.button_CfgGw = new System.Windows.Forms.Button();
            this.button_PnMap = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.button_GetGw = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.listBox_Device = new System.Windows.Forms.ListBox();
            this.button_SearchGw = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.button_CANET410Get = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.button_CANET410Recover = new System.Windows.Forms.Button();
            this.button_CANET410Search = new System.Windows.Forms.Button();
            this.button_CANET410Reset = new System.Windows.Forms.Button();
            this.button_CANET410Cfg = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Ident = new System.Windows.Forms.TextBox();
            this.textBox_CfgData = new System.Windows.Forms.TextBox();
            this.textBox_CfgLen = new System.Windows.Forms.TextBox();
            this.textBox_PrmLen = new System.Windows.Forms.TextBox();
            this.textBox_PrmData = new System.Windows.Forms.TextBox();
            this.textBox_SlvAddr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView_PnMap = new System.Windows.Forms.DataGridView();
            this.从站名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBox_NetCard = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.openFileDialog_CfgFile = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_CfgFile = new System.Windows.Forms.SaveFileDialog();
            this.contextMenuStrip_DeleteSlave.SuspendLayout();
            this.contextMenuStrip_AddSlave.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PnMap)).BeginInit();
            this.SuspendLayout();
            // 
            // treeView_Slave
            // 
            this.treeView_Slave.ContextMenuStrip = this.contextMenuStrip_DeleteSlave;
            this.treeView_Slave.Location = new System.Drawing.Point(7, 7);
            this.treeView_Slave.Margin = new System.Windows.Forms.Padding(4);
            this.treeView_Slave.Name = "treeView_Slave";
            treeNode1.Name = "Node0";
            treeNode1.Text = "从站列表";
            this.treeView_Slave.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView_Slave.Size = new System.Drawing.Size(257, 442);
            this.treeView_Slave.TabIndex = 23;
            this.treeView_Slave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeView_SlaveMouseUp);
            // 
            // contextMenuStrip_DeleteSlave
            // 
            this.contextMenuStrip_DeleteSlave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_DeleteSlave});
            this.contextMenuStrip_DeleteSlave.Name = "contextMenuStrip_DeleteSlave";
            this.contextMenuStrip_DeleteSlave.Size = new System.Drawing.Size(153, 48);
            this.contextMenuStrip_DeleteSlave.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_DeleteSlaveOpening);
            // 
            // ToolStripMenuItem_DeleteSlave
            // 
            this.ToolStripMenuItem_DeleteSlave.Name = "ToolStripMenuItem_DeleteSlave";
            this.ToolStripMenuItem_DeleteSlave.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_DeleteSlave.Text = "删除从站";
            this.ToolStripMenuItem_DeleteSlave.Click += new System.EventHandler(this.ToolStripMenuItem_DeleteSlaveClick);
            // 
            // contextMenuStrip_AddSlave
            // 
            this.contextMenuStrip_AddSlave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AddSlave});
            this.contextMenuStrip_AddSlave.Name = "contextMenuStrip_AddSlave";
            this.contextMenuStrip_AddSlave.Size = new System.Drawing.Size(125, 26);
            // 
            // ToolStripMenuItem_AddSlave
            // 
            this.ToolStripMenuItem_AddSlave.Name = "ToolStripMenuItem_AddSlave";
            this.ToolStripMenuItem_AddSlave.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_AddSlave.Text = "添加从站";
            this.ToolStripMenuItem_AddSlave.Click += new System.EventHandler(this.ToolStripMenuItem_AddSlaveClick);
            // 
            // treeView_GSD
            // 
            this.treeView_GSD.ContextMenuStrip = this.contextMenuStrip_AddSlave;
            this.treeView_GSD.Location = new System.Drawing.Point(1033, 12);
            this.treeView_GSD.Margin = new System.Windows.Forms.Padding(4);
            this.treeView_GSD.Name = "treeView_GSD";
            treeNode2.Name = "Node0";
            treeNode2.Text = "设备列表";
            this.treeView_GSD.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.treeView_GSD.Size = new System.Drawing.Size(257, 475);
            this.treeView_GSD.TabIndex = 24;
            this.treeView_GSD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeView_XMLMouseUp);
            // 
            // button_RefreshGSD
            // 
            this.button_RefreshGSD.AutoSize = true;
            this.button_RefreshGSD.Location = new System.Drawing.Point(1176, 494);
            this.button_RefreshGSD.Name = "button_RefreshGSD";
            this.button_RefreshGSD.Size = new System.Drawing.Size(114, 26);
            this.button_RefreshGSD.TabIndex = 85;
            this.button_RefreshGSD.Text = "刷新设备列表";
            this.button_RefreshGSD.UseVisualStyleBackColor = true;
            this.button_RefreshGSD.Click += new System.EventHandler(this.Button_RefreshGSDClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1018, 644);
            this.tabControl1.TabIndex = 88;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.textBox_TcpTimoMs);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.comboBox_Baud);
            this.tabPage1.Controls.Add(this.textBox_SubMsk);
            this.tabPage1.Controls.Add(this.textBox_GwAddr);
            this.tabPage1.Controls.Add(this.textBox_IpAddr);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.textBox_Inlen);
            this.tabPage1.Controls.Add(this.textBox_OutLen);
            this.tabPage1.Controls.Add(this.textBox_Model);
            this.tabPage1.Controls.Add(this.textBox_Vendor);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.textBox_Ident);
            this.tabPage1.Controls.Add(this.textBox_CfgData);
            this.tabPage1.Controls.Add(this.textBox_CfgLen);
            this.tabPage1.Controls.Add(this.textBox_PrmLen);
            this.tabPage1.Controls.Add(this.textBox_PrmData);
            this.tabPage1.Controls.Add(this.textBox_SlvAddr);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.treeView_Slave);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1010, 614);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "从站信息";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(184, 587);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 120;
            this.label17.Text = "0-65535ms";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 587);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 16);
            this.label14.TabIndex = 119;
            this.label14.Text = "TCP接收超时";
            // 
            // textBox_TcpTimoMs
            // 
            this.textBox_TcpTimoMs.Location = new System.Drawing.Point(109, 584);
            this.textBox_TcpTimoMs.MaxLength = 5;
            this.textBox_TcpTimoMs.Name = "textBox_TcpTimoMs";
            this.textBox_TcpTimoMs.Size = new System.Drawing.Size(69, 26);
            this.textBox_TcpTimoMs.TabIndex = 118;
            this.textBox_TcpTimoMs.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 555);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 16);
            this.label16.TabIndex = 117;
            this.label16.Text = "网关地址";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 523);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 16);
            this.label15.TabIndex = 116;
            this.label15.Text = "子网掩码";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 461);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 16);
            this.label10.TabIndex = 108;
            this.label10.Text = "Profibus 波特率";
            // 
            // comboBox_Baud
            // 
            this.comboBox_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Baud.FormattingEnabled = true;
            this.comboBox_Baud.Items.AddRange(new object[] {
            "9.6 kbps",
            "19.2 kbps",
            "45.45（31.25） KB",
            "93.75 kbps",
            "187.5 kbps",
            "500 kbps",
            "1.5 Mbps",
            "3 Mbps"});
            this.comboBox_Baud.Location = new System.Drawing.Point(143, 458);
            this.comboBox_Baud.Name = "comboBox_Baud";
            this.comboBox_Baud.Size = new System.Drawing.Size(121, 24);
            this.comboBox_Baud.TabIndex = 107;
            // 
            // textBox_SubMsk
            // 
            this.textBox_SubMsk.Location = new System.Drawing.Point(85, 520);
            this.textBox_SubMsk.MaxLength = 15;
            this.textBox_SubMsk.Name = "textBox_SubMsk";
            this.textBox_SubMsk.Size = new System.Drawing.Size(179, 26);
            this.textBox_SubMsk.TabIndex = 114;
            this.textBox_SubMsk.Text = "255.255.255.0";
            // 
            // textBox_GwAddr
            // 
            this.textBox_GwAddr.Location = new System.Drawing.Point(85, 552);
            this.textBox_GwAddr.MaxLength = 15;
            this.textBox_GwAddr.Name = "textBox_GwAddr";
            this.textBox_GwAddr.Size = new System.Drawing.Size(179, 26);
            this.textBox_GwAddr.TabIndex = 113;
            this.textBox_GwAddr.Text = "192.168.1.1";
            // 
            // textBox_IpAddr
            // 
            this.textBox_IpAddr.Location = new System.Drawing.Point(85, 488);
            this.textBox_IpAddr.MaxLength = 15;
            this.textBox_IpAddr.Name = "textBox_IpAddr";
            this.textBox_IpAddr.Size = new System.Drawing.Size(179, 26);
            this.textBox_IpAddr.TabIndex = 112;
            this.textBox_IpAddr.Text = "192.168.1.37";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 491);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 16);
            this.label13.TabIndex = 111;
            this.label13.Text = "IP 地址";
            this.label13.Click += new System.EventHandler(this.Label13Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(834, 138);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 16);
            this.label12.TabIndex = 110;
            this.label12.Text = "输入长度";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(834, 170);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 109;
            this.label11.Text = "输出长度";
            // 
            // textBox_Inlen
            // 
            this.textBox_Inlen.Location = new System.Drawing.Point(912, 135);
            this.textBox_Inlen.MaxLength = 3;
            this.textBox_Inlen.Name = "textBox_Inlen";
            this.textBox_Inlen.ReadOnly = true;
            this.textBox_Inlen.Size = new System.Drawing.Size(80, 26);
            this.textBox_Inlen.TabIndex = 108;
            // 
            // textBox_OutLen
            // 
            this.textBox_OutLen.Location = new System.Drawing.Point(912, 167);
            this.textBox_OutLen.MaxLength = 3;
            this.textBox_OutLen.Name = "textBox_OutLen";
            this.textBox_OutLen.ReadOnly = true;
            this.textBox_OutLen.Size = new System.Drawing.Size(80, 26);
            this.textBox_OutLen.TabIndex = 107;
            // 
            // textBox_Model
            // 
            this.textBox_Model.Location = new System.Drawing.Point(349, 39);
            this.textBox_Model.MaxLength = 4;
            this.textBox_Model.Name = "textBox_Model";
            this.textBox_Model.ReadOnly = true;
            this.textBox_Model.Size = new System.Drawing.Size(359, 26);
            this.textBox_Model.TabIndex = 106;
            // 
            // textBox_Vendor
            // 
            this.textBox_Vendor.Location = new System.Drawing.Point(349, 7);
            this.textBox_Vendor.MaxLength = 4;
            this.textBox_Vendor.Name = "textBox_Vendor";
            this.textBox_Vendor.ReadOnly = true;
            this.textBox_Vendor.Size = new System.Drawing.Size(359, 26);
            this.textBox_Vendor.TabIndex = 105;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(271, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 104;
            this.label2.Text = "Vendor";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(271, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 103;
            this.label1.Text = "Model";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button_ReadCfg);
            this.groupBox5.Controls.Add(this.button_SaveCfg);
            this.groupBox5.Controls.Add(this.button_CfgGw);
            this.groupBox5.Controls.Add(this.button_PnMap);
            this.groupBox5.Controls.Add(this.label60);
            this.groupBox5.Controls.Add(this.button_GetGw);
            this.groupBox5.Controls.Add(this.label56);
            this.groupBox5.Controls.Add(this.listBox_Device);
            this.groupBox5.Controls.Add(this.button_SearchGw);
            this.groupBox5.Controls.Add(this.label57);
            this.groupBox5.Controls.Add(this.label58);
            this.groupBox5.Controls.Add(this.button_CANET410Get);
            this.groupBox5.Controls.Add(this.label59);
            this.groupBox5.Controls.Add(this.button_CANET410Recover);
            this.groupBox5.Controls.Add(this.button_CANET410Search);
            this.groupBox5.Controls.Add(this.button_CANET410Reset);
            this.groupBox5.Controls.Add(this.button_CANET410Cfg);
            this.groupBox5.Location = new System.Drawing.Point(271, 360);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(729, 246);
            this.groupBox5.TabIndex = 89;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "网络中网关列表";
            // 
            // button_ReadCfg
            // 
            this.button_ReadCfg.AutoSize = true;
            this.button_ReadCfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ReadCfg.Location = new System.Drawing.Point(629, 199);
            this.button_ReadCfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_ReadCfg.Name = "button_ReadCfg";
            this.button_ReadCfg.Size = new System.Drawing.Size(92, 35);
            this.button_ReadCfg.TabIndex = 111;
            this.button_ReadCfg.Text = "读取配置";
            this.button_ReadCfg.UseVisualStyleBackColor = true;
            this.button_ReadCfg.Click += new System.EventHandler(this.Button_ReadCfgClick);
            // 
            // button_SaveCfg
            // 
            this.button_SaveCfg.AutoSize = true;
            this.button_SaveCfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SaveCfg.Location = new System.Drawing.Point(529, 199);
            this.button_SaveCfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_SaveCfg.Name = "button_SaveCfg";
            this.button_SaveCfg.Size = new System.Drawing.Size(92, 35);
            this.button_SaveCfg.TabIndex = 110;
            this.button_SaveCfg.Text = "保存配置";
            this.button_SaveCfg.UseVisualStyleBackColor = true;
            this.button_SaveCfg.Click += new System.EventHandler(this.Button_SaveCfgClick);
            // 
            // button_CfgGw
            // 
            this.button_CfgGw.AutoSize = true;
            this.button_CfgGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CfgGw.Location = new System.Drawing.Point(398, 199);
            this.button_CfgGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_CfgGw.Name = "button_CfgGw";
            this.button_CfgGw.Size = new System.Drawing.Size(123, 35);
            this.button_CfgGw.TabIndex = 107;
            this.button_CfgGw.Text = "配置网关";
            this.button_CfgGw.UseVisualStyleBackColor = true;
            this.button_CfgGw.Click += new System.EventHandler(this.Button_CfgGwClick);
            // 
            // button_PnMap
            // 
            this.button_PnMap.AutoSize = true;
            this.button_PnMap.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_PnMap.Location = new System.Drawing.Point(268, 199);
            this.button_PnMap.Margin = new System.Windows.Forms.Padding(4);
            this.button_PnMap.Name = "button_PnMap";
            this.button_PnMap.Size = new System.Drawing.Size(130, 35);
            this.button_PnMap.TabIndex = 109;
            this.button_PnMap.Text = "计算Modbus映射";
            this.button_PnMap.UseVisualStyleBackColor = true;
            this.button_PnMap.Click += new System.EventHandler(this.Button_PnMapClick);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(495, 23);
            this.label60.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(88, 16);
            this.label60.TabIndex = 12;
            this.label60.Text = "固件主版本";
            // 
            // button_GetGw
            // 
            this.button_GetGw.AutoSize = true;
            this.button_GetGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_GetGw.Location = new System.Drawing.Point(146, 199);
            this.button_GetGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_GetGw.Name = "button_GetGw";
            this.button_GetGw.Size = new System.Drawing.Size(114, 35);
            this.button_GetGw.TabIndex = 108;
            this.button_GetGw.Text = "获取网关参数";
            this.button_GetGw.UseVisualStyleBackColor = true;
            this.button_GetGw.Click += new System.EventHandler(this.Button_GetGwClick);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new System.Drawing.Point(366, 23);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(72, 16);
            this.label56.TabIndex = 10;
            this.label56.Text = "设备名称";
            // 
            // listBox_Device
            // 
            this.listBox_Device.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox_Device.FormattingEnabled = true;
            this.listBox_Device.ItemHeight = 16;
            this.listBox_Device.Location = new System.Drawing.Point(8, 43);
            this.listBox_Device.Margin = new System.Windows.Forms.Padding(4);
            this.listBox_Device.Name = "listBox_Device";
            this.listBox_Device.ScrollAlwaysVisible = true;
            this.listBox_Device.Size = new System.Drawing.Size(714, 148);
            this.listBox_Device.TabIndex = 9;
            // 
            // button_SearchGw
            // 
            this.button_SearchGw.AutoSize = true;
            this.button_SearchGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SearchGw.Location = new System.Drawing.Point(8, 199);
            this.button_SearchGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_SearchGw.Name = "button_SearchGw";
            this.button_SearchGw.Size = new System.Drawing.Size(130, 35);
            this.button_SearchGw.TabIndex = 13;
            this.button_SearchGw.Text = "搜索网络中网关";
            this.button_SearchGw.UseVisualStyleBackColor = true;
            this.button_SearchGw.Click += new System.EventHandler(this.Button_SearchGwClick);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label57.Location = new System.Drawing.Point(591, 23);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(88, 16);
            this.label57.TabIndex = 8;
            this.label57.Text = "固件次版本";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label58.Location = new System.Drawing.Point(224, 23);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(56, 16);
            this.label58.TabIndex = 7;
            this.label58.Text = "IP地址";
            // 
            // button_CANET410Get
            // 
            this.button_CANET410Get.AutoSize = true;
            this.button_CANET410Get.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Get.Location = new System.Drawing.Point(129, 652);
            this.button_CANET410Get.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Get.Name = "button_CANET410Get";
            this.button_CANET410Get.Size = new System.Drawing.Size(152, 35);
            this.button_CANET410Get.TabIndex = 11;
            this.button_CANET410Get.Text = "获取设备参数";
            this.button_CANET410Get.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(74, 23);
            this.label59.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(64, 16);
            this.label59.TabIndex = 6;
            this.label59.Text = "MAC地址";
            // 
            // button_CANET410Recover
            // 
            this.button_CANET410Recover.AutoSize = true;
            this.button_CANET410Recover.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Recover.Location = new System.Drawing.Point(524, 652);
            this.button_CANET410Recover.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Recover.Name = "button_CANET410Recover";
            this.button_CANET410Recover.Size = new System.Drawing.Size(152, 35);
            this.button_CANET410Recover.TabIndex = 10;
            this.button_CANET410Recover.Text = "恢复出厂设置";
            this.button_CANET410Recover.UseVisualStyleBackColor = true;
            // 
            // button_CANET410Search
            // 
            this.button_CANET410Search.AutoSize = true;
            this.button_CANET410Search.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Search.Location = new System.Drawing.Point(12, 651);
            this.button_CANET410Search.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Search.Name = "button_CANET410Search";
            this.button_CANET410Search.Size = new System.Drawing.Size(109, 35);
            this.button_CANET410Search.TabIndex = 7;
            this.button_CANET410Search.Text = "搜索设备";
            this.button_CANET410Search.UseVisualStyleBackColor = true;
            // 
            // button_CANET410Reset
            // 
            this.button_CANET410Reset.AutoSize = true;
            this.button_CANET410Reset.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Reset.Location = new System.Drawing.Point(407, 652);
            this.button_CANET410Reset.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Reset.Name = "button_CANET410Reset";
            this.button_CANET410Reset.Size = new System.Drawing.Size(109, 35);
            this.button_CANET410Reset.TabIndex = 9;
            this.button_CANET410Reset.Text = "重启设备";
            this.button_CANET410Reset.UseVisualStyleBackColor = true;
            // 
            // button_CANET410Cfg
            // 
            this.button_CANET410Cfg.AutoSize = true;
            this.button_CANET410Cfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Cfg.Location = new System.Drawing.Point(289, 652);
            this.button_CANET410Cfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Cfg.Name = "button_CANET410Cfg";
            this.button_CANET410Cfg.Size = new System.Drawing.Size(109, 35);
            this.button_CANET410Cfg.TabIndex = 8;
            this.button_CANET410Cfg.Text = "配置设备";
            this.button_CANET410Cfg.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(455, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 102;
            this.label6.Text = "(HEX)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(455, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 16);
            this.label5.TabIndex = 101;
            this.label5.Text = "(2-126)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(271, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 16);
            this.label8.TabIndex = 100;
            this.label8.Text = "CfgData";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(271, 244);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 16);
            this.label7.TabIndex = 99;
            this.label7.Text = "PrmData";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(271, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 96;
            this.label4.Text = "Ident";
            // 
            // textBox_Ident
            // 
            this.textBox_Ident.Location = new System.Drawing.Point(349, 71);
            this.textBox_Ident.MaxLength = 4;
            this.textBox_Ident.Name = "textBox_Ident";
            this.textBox_Ident.ReadOnly = true;
            this.textBox_Ident.Size = new System.Drawing.Size(100, 26);
            this.textBox_Ident.TabIndex = 95;
            // 
            // textBox_CfgData
            // 
            this.textBox_CfgData.Location = new System.Drawing.Point(349, 135);
            this.textBox_CfgData.Multiline = true;
            this.textBox_CfgData.Name = "textBox_CfgData";
            this.textBox_CfgData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_CfgData.Size = new System.Drawing.Size(359, 100);
            this.textBox_CfgData.TabIndex = 94;
            this.textBox_CfgData.Leave += new System.EventHandler(this.TextBox_CfgDataLeave);
            // 
            // textBox_CfgLen
            // 
            this.textBox_CfgLen.Location = new System.Drawing.Point(714, 135);
            this.textBox_CfgLen.MaxLength = 3;
            this.textBox_CfgLen.Name = "textBox_CfgLen";
            this.textBox_CfgLen.ReadOnly = true;
            this.textBox_CfgLen.Size = new System.Drawing.Size(80, 26);
            this.textBox_CfgLen.TabIndex = 93;
            // 
            // textBox_PrmLen
            // 
            this.textBox_PrmLen.Location = new System.Drawing.Point(714, 241);
            this.textBox_PrmLen.MaxLength = 3;
            this.textBox_PrmLen.Name = "textBox_PrmLen";
            this.textBox_PrmLen.ReadOnly = true;
            this.textBox_PrmLen.Size = new System.Drawing.Size(80, 26);
            this.textBox_PrmLen.TabIndex = 91;
            // 
            // textBox_PrmData
            // 
            this.textBox_PrmData.Location = new System.Drawing.Point(349, 241);
            this.textBox_PrmData.Multiline = true;
            this.textBox_PrmData.Name = "textBox_PrmData";
            this.textBox_PrmData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_PrmData.Size = new System.Drawing.Size(359, 100);
            this.textBox_PrmData.TabIndex = 90;
            this.textBox_PrmData.Leave += new System.EventHandler(this.TextBox_PrmDataLeave);
            // 
            // textBox_SlvAddr
            // 
            this.textBox_SlvAddr.Location = new System.Drawing.Point(349, 103);
            this.textBox_SlvAddr.MaxLength = 3;
            this.textBox_SlvAddr.Name = "textBox_SlvAddr";
            this.textBox_SlvAddr.Size = new System.Drawing.Size(100, 26);
            this.textBox_SlvAddr.TabIndex = 89;
            this.textBox_SlvAddr.Leave += new System.EventHandler(this.TextBox_SlvAddrLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(271, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 88;
            this.label3.Text = "从站地址";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView_PnMap);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1010, 614);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据映射";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView_PnMap
            // 
            this.dataGridView_PnMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PnMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.从站名称,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column3});
            this.dataGridView_PnMap.Location = new System.Drawing.Point(7, 7);
            this.dataGridView_PnMap.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_PnMap.Name = "dataGridView_PnMap";
            this.dataGridView_PnMap.RowTemplate.Height = 23;
            this.dataGridView_PnMap.Size = new System.Drawing.Size(997, 483);
            this.dataGridView_PnMap.TabIndex = 25;
            // 
            // 从站名称
            // 
            this.从站名称.HeaderText = "从站名称";
            this.从站名称.Name = "从站名称";
            this.从站名称.Width = 200;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "变量名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Modbus输入寄存器映射/字节长度(一个寄存器占两个字节)";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Modbus保持寄存器映射/字节长度(一个寄存器占两个字节)";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.Width = 200;
            // 
            // comboBox_NetCard
            // 
            this.comboBox_NetCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NetCard.FormattingEnabled = true;
            this.comboBox_NetCard.Items.AddRange(new object[] {
            "选择电脑和网关通讯的网卡"});
            this.comboBox_NetCard.Location = new System.Drawing.Point(1036, 526);
            this.comboBox_NetCard.Name = "comboBox_NetCard";
            this.comboBox_NetCard.Size = new System.Drawing.Size(257, 24);
            this.comboBox_NetCard.TabIndex = 14;
            this.comboBox_NetCard.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1093, 556);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 16);
            this.label9.TabIndex = 13;
            this.label9.Text = "选择电脑和网关通讯的网卡";
            // 
            // TCP_PROFIBUS_M_
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1305, 670);
            this.Controls.Add(this.comboBox_NetCard);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_RefreshGSD);
            this.Controls.Add(this.treeView_GSD);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "TCP_PROFIBUS_M_";
            this.Text = "TCP_PROFIBUS(M) v2.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PN_PROFIBUS_M_FormClosing);
            this.contextMenuStrip_DeleteSlave.ResumeLayout(false);
            this.contextMenuStrip_AddSlave.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PnMap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
