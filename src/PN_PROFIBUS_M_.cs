/*
 * Runs a window for building a PROFIBUS slave list, mapping it to PROFINET IO offsets and sending
 * it to a gateway over UDP broadcast. At startup, device descriptions are parsed from the GSD
 * folder into gsdFileList and the device tree. Adding a slave stores its own copy of one of those
 * entries in a node's Tag, and the text-box Leave handlers write edits back to that copy. Picking
 * a network card creates the socket and two worker threads. Button handlers then fill the shared
 * sendBuffer, raise sendFlag and receiveFlag, and poll receiveCount until the receive thread has
 * stored a reply in receiveBuffer. A card must be chosen before searching, reading or configuring
 * a gateway, because no socket or thread exists until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Reflection;

namespace IxsaNor
{
    public partial class PN_PROFIBUS_M_ : Form
    {
        /// <summary>
        /// Command codes go into byte 15 of sendBuffer. Search replies echo the code in byte 1,
        /// which Button_SearchGwClick checks.
        /// </summary>
        private enum COMMAND_ : byte
        {
            _SEARCH = 1, //搜索当前网络中的网关
            _RD_CFG = 2, //读网关配置数据
            _CFG_DEV = 3 //配置目标网关
        }

        /// <summary>
        /// Every datagram sendMsg emits goes to the broadcast address on SEND_PORT. The socket
        /// binds locally to RECEIVE_PORT.
        /// </summary>
        private const ushort SEND_PORT = 10006; //通讯链接端口，域控制器端口
        private const ushort RECEIVE_PORT = 10007;//通讯链接端口，从站设备端口

        /// <summary>
        /// Both threads are recreated on each network card change and aborted on a later change or
        /// on close.
        /// </summary>
        private Thread t1;    //发送数据
        private Thread t2;    //接收数据
        Socket udpSocket;      //共用、联接socket
        /// <summary>
        /// sendFlag is a one-shot request: the UI thread sets sendCount first and then sendFlag =
        /// 1, and sendMsg clears the flag and sends exactly one datagram.
        /// </summary>
        private int sendFlag = 0;
        private int sendCount = 0;
        /// <summary>
        /// receiveFlag selects what receiveMsg does with a datagram: 0 discards it, 1 replaces
        /// receiveBuffer with it, and 2 appends it at receiveCount. Pollers treat receiveCount != 0
        /// as "reply arrived".
        /// </summary>
        private int receiveFlag = 0;
        private int receiveCount = 0;

        /// <summary>
        /// Holds 128 slots, and a slot is in use only when its valid is true. Once all slots are
        /// taken, further GSD files still get a tree node but no slot, so adding them as slaves
        /// finds no data.
        /// </summary>
        GSD_File[] gsdFileList = new GSD_File[128];
        /// <summary>
        /// Set to false while transParmToWin fills the text boxes, so that any Leave handler firing
        /// meanwhile returns without writing the half-updated text back into the slave.
        /// </summary>
        bool windowsRefreshFlag = true;
        /// <summary>
        /// The constructor's first SelectedIndex assignment raises SelectedIndexChanged. This flag
        /// swallows that one event so no socket is opened before the user picks an adapter.
        /// </summary>
        bool netCardSelectFirst = true;

        /// <summary>
        /// This buffer is shared by every gateway command. Bytes 0–14 are a fixed header, byte 15
        /// is the command, bytes 16–21 are the target MAC and byte 22 onward is command specific.
        /// Button_SaveCfgClick uses a local array of the same name and does not touch this one.
        /// </summary>
        byte[] sendBuffer = new byte[65536];
        byte[] receiveBuffer = new byte[65536];

        /// <summary>
        /// The slots need their 256-byte cfgData and prmData arrays before loadGsdFiles writes into
        /// them, so they are allocated first.
        /// </summary>
        public PN_PROFIBUS_M_()
        {
            for (int i = 0; i < gsdFileList.Length; i++)
            {
                gsdFileList[i] = new GSD_File();
                gsdFileList[i].valid = false;
                gsdFileList[i].cfgData = new byte[256];
                gsdFileList[i].prmData = new byte[256];
            }

            // Must run before loadGsdFiles, which adds nodes to treeView_GSD.
            InitializeComponent();

            //设置可选项
            comboBox_Baud.SelectedIndex = 5;

            // Fills gsdFileList slots from index 0 upward and adds vendor and model nodes to the
            // device tree.
            loadGsdFiles();

            {
                // j starts at 1 so adapter entries are inserted after the prompt item at index 0.
                // ComboBox_NetCardSelectedIndexChanged later splits each entry's text "ip(name)"
                // on '('.
                int j = 1;
                NetworkInterface[] fNetworkInterface = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface f in fNetworkInterface)
                {

                    IPInterfaceProperties fProperties = f.GetIPProperties();
                    UnicastIPAddressInformationCollection fCollection = fProperties.UnicastAddresses;
                    foreach (UnicastIPAddressInformation fUnicastIPAddressInformation in fCollection)
                    {
                        // Only IPv4 unicast addresses are listed, and the loopback address is
                        // skipped. An adapter with two IPv4 addresses yields two entries.
                        if (fUnicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            string ipAddress = fUnicastIPAddressInformation.Address.ToString();
                            if (ipAddress != "127.0.0.1")
                            {
                                comboBox_NetCard.Items.Insert(j, ipAddress + "(" + f.Name + ")"); j++;
                            }
                        }
                    }
                    // This runs once per adapter, but only the first assignment changes the index,
                    // and its event is the one swallowed by netCardSelectFirst.
                    comboBox_NetCard.SelectedIndex = 0;
                }
            }

            //初始化发送缓冲区公共部分
            sendBuffer[0] = (byte)'t';
            // Together with byte 0 above, bytes 0–14 form a header common to every command.
            // Handlers write only from byte 15 onward, so these bytes are set once here.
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
            sendBuffer[11] = (byte)8;
            sendBuffer[12] = (byte)0xff;
            sendBuffer[13] = (byte)0xff;
            sendBuffer[14] = (byte)31;
        }

        //创建发送、接收线程
        private void createSendReceiveThread()
        {
            // Neither thread is marked as a background thread, so both keep the process alive.
            // This is why PN_PROFIBUS_M_FormClosing ends with Environment.Exit.
            t1 = new Thread(sendMsg);
            t1.Start();
            t2 = new Thread(receiveMsg);
            t2.Start();
        }

        /// <summary>
        /// Polls sendFlag about once per millisecond. sendCount is read at send time, so it must
        /// already hold the frame length when sendFlag becomes 1.
        /// </summary>
        private void sendMsg()
        {
            while (true)
            {
                // The flag is cleared before SendTo, so one request from the UI thread produces
                // one broadcast even if sending takes longer than the poll interval.
                if (sendFlag == 1)
                {
                    sendFlag = 0;
                    EndPoint peer = new IPEndPoint(IPAddress.Broadcast, SEND_PORT); ;
                    udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, peer);
                }
                Thread.Sleep(1);
            }
        }

        //接受终端命令
        private void receiveMsg()
        {
            // The loop has no exit condition. It ends only when the thread is aborted or when
            // ReceiveFrom throws after udpSocket.Close.
            while (true)
            {
                // Any address and port 0 lets ReceiveFrom accept a datagram from any sender. eps
                // is overwritten with the sender but is not used afterwards.
                EndPoint eps = new IPEndPoint(IPAddress.Any, 0);//曾经坑爹的地方， 接收时使用.Any
                byte[] recvBuffer = new byte[65536];
                // Blocks until a datagram arrives. Each datagram is read whole into a fresh 64 KiB
                // array, regardless of mode.
                int msgLen = udpSocket.ReceiveFrom(recvBuffer, ref eps); //接收数据
                // Mode 1 keeps only the newest datagram. receiveCount is zeroed, the bytes are
                // copied, and the length is published last with VolatileWrite, so a poller that
                // sees a non-zero count also sees the copied bytes.
                if (receiveFlag == 1)
                {
                    receiveCount = 0;
                    for (int i = 0; i < msgLen; i++)
                    {
                        receiveBuffer[i] = recvBuffer[i];
                    }
                    Thread.VolatileWrite(ref receiveCount, msgLen);
                }
                else if (receiveFlag == 2)
                {
                    // Mode 2 appends consecutive replies. For example, three 34-byte search
                    // replies leave receiveCount at 102 for Button_SearchGwClick to split.
                    for (int i = 0; i < msgLen; i++)
                    {
                        receiveBuffer[receiveCount++] = recvBuffer[i];
                    }
                }
            }
        }

        /// <summary>
        /// Shows one slave record in the text boxes. It is called when a slave node is clicked,
        /// added, read back from a gateway or loaded from a file.
        /// </summary>
        private void transParmToWin(GSD_File slv)
        {
            windowsRefreshFlag = false;

            textBox_Vendor.Text = slv.vendor;
            textBox_Model.Text = slv.modle;
            // Renders the ident as four uppercase hex digits, so 0x0A1B shows as "0A1B".
            textBox_Ident.Text = slv.ident.ToString("X4");
            textBox_SlvAddr.Text = slv.addr.ToString();

            textBox_CfgLen.Text = slv.cfgLen.ToString();                                       
            textBox_CfgData.Text = "";
            if (slv.cfgLen > 0)
            {
                // Every byte except the last gets a trailing comma, then the last byte is added
                // bare. For cfgLen 3 with bytes 0x13, 0x23, 0xC0 this gives "13,23,C0". The cfgLen
                // > 0 guard keeps index cfgLen - 1 from becoming -1.
                for (int i = 0; i < slv.cfgLen - 1; i++)
                {
                    textBox_CfgData.Text += slv.cfgData[i].ToString("X2") + ",";
                }
                textBox_CfgData.Text += slv.cfgData[slv.cfgLen - 1].ToString("X2");
            }
            textBox_Inlen.Text = slv.inLen.ToString();
            textBox_OutLen.Text = slv.outLen.ToString();

            textBox_PrmLen.Text = slv.prmLen.ToString();
            textBox_PrmData.Text = "";
            if (slv.prmLen > 0)
            {
                for (int i = 0; i < slv.prmLen - 1; i++)
                {
                    textBox_PrmData.Text += slv.prmData[i].ToString("X2") + ",";
                }
                textBox_PrmData.Text += slv.prmData[slv.prmLen - 1].ToString("X2");
            }

            // Re-enables the Leave handlers only after every box holds values from the same
            // record.
            windowsRefreshFlag = true;
        }

        #region 设备导入和刷新
        // 读GSD文件夹，填设备列表和gsdFileList
        private void loadGsdFiles()
        {
            //初始化XML下拉列表
            if (!Directory.Exists("GSD"))
            {
                // The folder is resolved against the process working directory, and loadGsdFiles
                // creates it when absent so GetFiles below does not fail.
                Directory.CreateDirectory("GSD");
            }

            DirectoryInfo rootDir = new DirectoryInfo("GSD");
            FileInfo[] files = rootDir.GetFiles();
            foreach (FileInfo f in files)
            {
                // The extension must match exactly ".gsd" or ".GSD", so mixed-case forms such as
                // ".Gsd" are skipped.
                if (f.Extension == ".gsd" || f.Extension == ".GSD")
                {
                    StreamReader file = new StreamReader("GSD/" + f.Name);
                    String t = "";
                    string vendor = "";
                    String[] vendorStrList;
                    string modle = "";
                    string[] modleStrList;
                    string ident = "";
                    string[] identStrList;
                    string module = "";
                    String[] moduleStrList;
                    string ext_user_prm_data_const_0 = "";
                    String[] ext_user_prm_data_const_0StrList;
                    string user_prm_data = "";
                    String[] user_prm_dataStrList;
                    // Lines are read until all six keys are found. Each key keeps the last
                    // matching line read before the loop stops, so with several Module lines the
                    // one kept depends on when the loop ends.
                    while ((t = file.ReadLine()) != null)
                    {
                        t = t.Trim();
                        // The Ext_User_Prm_Data_Const(0) test must stay before the User_Prm_Data
                        // test, because the longer key contains the shorter one as a substring.
                        if (t.Contains("Vendor_Name"))
                        {
                            // `Vendor_Name = "ABC"` splits on quotes into ["Vendor_Name = ",
                            // "ABC", ""]. Part 0 without spaces must equal "Vendor_Name=" exactly,
                            // which rejects other keys that merely contain the text.
                            vendorStrList = t.Split('"');
                            if (vendorStrList.Length >= 2)
                            {
                                vendorStrList[0] = vendorStrList[0].Replace(" ", "");
                                if (vendorStrList[0] == "Vendor_Name=")
                                {
                                    vendor = vendorStrList[1];
                                }
                            }
                        }
                        else if (t.Contains("Model_Name"))
                        {
                            modleStrList = t.Split('"');
                            if (modleStrList.Length >= 2)
                            {
                                modleStrList[0] = modleStrList[0].Replace(" ", "");
                                if (modleStrList[0] == "Model_Name=")
                                {
                                    modle = modleStrList[1];
                                }
                            }
                        }
                        else if (t.Contains("Ident_Number"))
                        {
                            // `Ident_Number = 0x1234;` splits on 'x' and ';' into ["Ident_Number =
                            // 0", "1234", ""], so only the lowercase "0x" form passes the
                            // "Ident_Number=0" test and "1234" becomes the ident.
                            identStrList = t.Split('x', ';');
                            if (identStrList.Length >= 2)
                            {
                                identStrList[0] = identStrList[0].Replace(" ", "");
                                if (identStrList[0] == "Ident_Number=0")
                                {
                                    ident = identStrList[1].Trim();
                                }
                            }
                        }
                        else if (t.Contains("Module"))
                        {
                            // `Module = "Name" 0x13,0x23 ;` splits into ["Module = ", "Name", "
                            // 0x13,0x23 ", ""], so part 2 holds the config bytes and the quoted
                            // module name is dropped.
                            moduleStrList = t.Split('"', ';');
                            if (moduleStrList.Length >= 3)
                            {
                                moduleStrList[0] = moduleStrList[0].Replace(" ", "");
                                if (moduleStrList[0] == "Module=")
                                {
                                    module = moduleStrList[2];
                                }
                            }
                        }
                        else if (t.Contains("Ext_User_Prm_Data_Const(0)"))
                        {
                            // `Ext_User_Prm_Data_Const(0) = 0x00,0x01;` splits on '=' and ';',
                            // which leaves the byte list in part 1.
                            ext_user_prm_data_const_0StrList = t.Split('=', ';');
                            if (ext_user_prm_data_const_0StrList.Length >= 2)
                            {
                                ext_user_prm_data_const_0StrList[0] = ext_user_prm_data_const_0StrList[0].Replace(" ", "");
                                if (ext_user_prm_data_const_0StrList[0] == "Ext_User_Prm_Data_Const(0)")
                                {
                                    ext_user_prm_data_const_0 = ext_user_prm_data_const_0StrList[1];
                                }
                            }
                        }
                        else if (t.Contains("User_Prm_Data"))
                        {
                            // This branch is reached only by lines that also failed every earlier
                            // Contains test, and the same part-0 check rejects keys such as
                            // User_Prm_Data_Len.
                            user_prm_dataStrList = t.Split('=', ';');
                            if (user_prm_dataStrList.Length >= 2)
                            {
                                user_prm_dataStrList[0] = user_prm_dataStrList[0].Replace(" ", "");
                                if (user_prm_dataStrList[0] == "User_Prm_Data")
                                {
                                    user_prm_data = user_prm_dataStrList[1];
                                }
                            }
                        }
                        // Reading stops early once every key is filled. Without both parameter
                        // keys, the whole file is read.
                        if (vendor != "" && modle != "" && ident != "" && module != "" && ext_user_prm_data_const_0 != "" && user_prm_data != "")
                        {
                            break;
                        }
                    }
                    file.Close();
                    //检查选项是否完整,ext_user_prm_data不存在也允许
                    bool select = true;
                    // Parameter data is optional, but a file missing any of vendor, model, ident
                    // or module is ignored entirely.
                    if (vendor == "" || modle == "" || ident == "" || module == "")
                    {
                        select = false;
                    }
                    if (select)
                    {
                        //检查是否有重复的设备
                        bool select1 = false;
                        // Joins the two parameter lists, with a comma only when both are
                        // non-empty. For example, " 0x00,0x01" and " 0x05" become " 0x00,0x01,
                        // 0x05"; the spaces and "0x" are stripped later.
                        ext_user_prm_data_const_0 += (ext_user_prm_data_const_0 != "" && user_prm_data != "" ? "," : "") + user_prm_data;
                        // Vendor nodes are top-level siblings of the "设备列表" root node, and models
                        // are their children. A second file with the same vendor and model adds a
                        // duplicate model node.
                        foreach (TreeNode idNode in treeView_GSD.Nodes)
                        {
                            if (idNode.Text == vendor)
                            {
                                select1 = true;
                                TreeNode tn = new TreeNode(modle);
                                idNode.Nodes.Add(tn);
                            }
                        }
                        // Creates the vendor group only when no top-level node already carries
                        // this vendor text.
                        if (!select1)
                        {
                            TreeNode idNode = new TreeNode(vendor);
                            treeView_GSD.Nodes.Add(idNode);
                            TreeNode tn = new TreeNode(modle);
                            idNode.Nodes.Add(tn);
                        }

                        //加载配置到内存
                        for (int i = 0; i < gsdFileList.Length; i++)
                        {
                            // Fills the first free slot. Both branches at the end break out of the
                            // loop, so each file uses at most one slot.
                            if (gsdFileList[i].valid == false)
                            {
                                gsdFileList[i].valid = true;
                                gsdFileList[i].vendor = vendor;
                                gsdFileList[i].modle = modle;
                                // A non-hex ident throws FormatException here, and nothing in
                                // loadGsdFiles catches it.
                                gsdFileList[i].ident = Convert.ToUInt16(ident, 16);
                                // " 0x13,0x23 " becomes "13,23" and then ["13","23"], so cfgLen is
                                // 2.
                                module = module.Replace(";", "");
                                module = module.Replace(" ", "");
                                module = module.Replace("0x", "");
                                String[] list = module.Split(',');
                                gsdFileList[i].cfgLen = Convert.ToByte(list.Length);
                                byte recvLen = 0, trmtLen = 0;
                                for (int n = 0; n < list.Length; n++)
                                {
                                    byte data = Convert.ToByte(list[n], 16);
                                    gsdFileList[i].cfgData[n] = data;
                                    // When bit 0x10 is set, (low nibble + 1) bytes are added to
                                    // recvLen, doubled when bit 0x40 is set. 0x13 adds 4 and 0x53
                                    // adds 8.
                                    if ((data & 0x10) == 0x10)
                                    {
                                        if ((data & 0x40) == 0x40)
                                        {
                                            recvLen += Convert.ToByte(((data & 0x0F) + 1) * 2);
                                        }
                                        else
                                        {
                                            recvLen += Convert.ToByte((data & 0x0F) + 1);
                                        }
                                    }
                                    // Bit 0x20 counts toward trmtLen in the same way. A byte such
                                    // as 0x33 has both bits set and adds 4 to each total.
                                    if ((data & 0x20) == 0x20)
                                    {
                                        if ((data & 0x40) == 0x40)
                                        {
                                            trmtLen += Convert.ToByte(((data & 0x0F) + 1) * 2);
                                        }
                                        else
                                        {
                                            trmtLen += Convert.ToByte((data & 0x0F) + 1);
                                        }
                                    }
                                    // With bits 0x10 and 0x20 both clear, the low nibble is a
                                    // count of extra bytes to copy, and bits 0x80 and 0x40 each
                                    // announce one following length byte. A lone 0x00 contributes
                                    // nothing.
                                    if ((data & 0x30) == 0x00)
                                    {
                                        byte typeCount = Convert.ToByte(data & 0x0F);
                                        // The byte after a 0x80 flag gives an output length: its
                                        // low six bits + 1, doubled when its own 0x40 bit is set.
                                        // It is added to trmtLen.
                                        if ((data & 0x80) == 0x80)
                                        {
                                            n++;
                                            byte ext = Convert.ToByte(list[n], 16);
                                            gsdFileList[i].cfgData[n] = ext;
                                            if ((ext & 0x40) == 0x40)
                                            {
                                                trmtLen += Convert.ToByte(((ext & 0x3F) + 1) * 2);
                                            }
                                            else
                                            {
                                                trmtLen += Convert.ToByte((ext & 0x3F) + 1);
                                            }
                                        }
                                        // The 0x40 flag's length byte is read next and added to
                                        // recvLen. For "C0,0F,0F" trmtLen and recvLen each grow by
                                        // 16.
                                        if ((data & 0x40) == 0x40)
                                        {
                                            n++;
                                            byte ext = Convert.ToByte(list[n], 16);
                                            gsdFileList[i].cfgData[n] = ext;
                                            if ((ext & 0x40) == 0x40)
                                            {
                                                recvLen += Convert.ToByte(((ext & 0x3F) + 1) * 2);
                                            }
                                            else
                                            {
                                                recvLen += Convert.ToByte((ext & 0x3F) + 1);
                                            }
                                        }
                                        // The trailing bytes are stored as config data but add
                                        // nothing to either length.
                                        for (int k = 0; k < typeCount; k++)
                                        {
                                            n++;
                                            data = Convert.ToByte(list[n], 16);
                                            gsdFileList[i].cfgData[n] = data;
                                        }
                                    }
                                }
                                gsdFileList[i].inLen = recvLen;//Profibus外设从站从模块接收的数据为主站发过来的数据，是网关的输出
                                gsdFileList[i].outLen = trmtLen;//Profibus外设从站从模块发送的数据为主站接收的数据，是网关的输入

                                // Parameter text is cleaned the same way as module text. For
                                // example, "00,01,05" gives prmLen 3 and bytes 0x00, 0x01, 0x05.
                                if (ext_user_prm_data_const_0.Length > 0)
                                {
                                    ext_user_prm_data_const_0 = ext_user_prm_data_const_0.Replace(";", "");
                                    ext_user_prm_data_const_0 = ext_user_prm_data_const_0.Replace(" ", "");
                                    ext_user_prm_data_const_0 = ext_user_prm_data_const_0.Replace("0x", "");
                                    list = ext_user_prm_data_const_0.Split(',');
                                    gsdFileList[i].prmLen = Convert.ToByte(list.Length);
                                    for (int n = 0; n < list.Length; n++)
                                    {
                                        gsdFileList[i].prmData[n] = Convert.ToByte(list[n], 16);
                                    }
                                    break;
                                }
                                else
                                {
                                    gsdFileList[i].prmLen = 0;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the tree, adds back a root with the key and text the designer used, and marks
        /// every slot free before reloading. Existing slave nodes keep the copies they took when
        /// added, so a refresh does not change them.
        /// </summary>
        void Button_RefreshGSDClick(object sender, EventArgs e)
        {
            treeView_GSD.Nodes.Clear();
            treeView_GSD.Nodes.Add("Node0", "设备列表");
            foreach (GSD_File gsd in gsdFileList)
            {
                gsd.valid = false;
            }
            loadGsdFiles();
        }

        /// <summary>
        /// The clicked node is selected first so both menus and the display act on it. The root is
        /// recognised only by its text "从站列表".
        /// </summary>
        void TreeView_SlaveMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeView_Slave.SelectedNode = treeView_Slave.GetNodeAt(e.X, e.Y);

                if (treeView_Slave.SelectedNode != null)
                {
                    if (treeView_Slave.SelectedNode.Text != "从站列表")
                    {
                        treeView_Slave.ContextMenuStrip = contextMenuStrip_DeleteSlave;
                        contextMenuStrip_DeleteSlave.Show(MousePosition);
                    }
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                treeView_Slave.SelectedNode = treeView_Slave.GetNodeAt(e.X, e.Y);

                if (treeView_Slave.SelectedNode != null)
                {
                    if (treeView_Slave.SelectedNode.Text != "从站列表")
                    {
                        transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                    }
                }
            }
        }

        void ToolStripMenuItem_DeleteSlaveClick(object sender, EventArgs e)
        {
            if (treeView_Slave.SelectedNode != null)
            {
                if (treeView_Slave.SelectedNode.Text != "从站列表")
                {
                    // Slaves are top-level nodes, so removing the node from treeView_Slave.Nodes
                    // drops its Tag copy with it.
                    treeView_Slave.Nodes.Remove(treeView_Slave.SelectedNode);
                }
            }
        }

        /// <summary>
        /// The menu is offered on vendor nodes too. ToolStripMenuItem_AddSlaveClick then accepts
        /// only nodes with a parent, which are model nodes.
        /// </summary>
        void TreeView_XMLMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                treeView_GSD.SelectedNode = treeView_GSD.GetNodeAt(e.X, e.Y);

                if (treeView_GSD.SelectedNode != null)
                {
                    if (treeView_GSD.SelectedNode.Text != "设备列表")
                    {
                        treeView_GSD.ContextMenuStrip = contextMenuStrip_AddSlave;
                        contextMenuStrip_AddSlave.Show(MousePosition);
                    }
                }
            }
           
        }

        /// <summary>
        /// Adds a top-level slave named after the selected model and stores, as its Tag, a copy of
        /// the first valid slot whose vendor matches the parent node's text and whose model matches
        /// the node's text.
        /// </summary>
        void ToolStripMenuItem_AddSlaveClick(object sender, EventArgs e)
        {
            if (treeView_GSD.SelectedNode != null)
            {
                if (treeView_GSD.SelectedNode.Text != "设备列表" && treeView_GSD.SelectedNode.Parent != null)
                {
                    TreeNode tn = treeView_Slave.Nodes.Add(treeView_GSD.SelectedNode.Text);
                    treeView_Slave.SelectedNode = tn;
                    for (int i = 0; i < gsdFileList.Length; i++)
                    {
                        if (gsdFileList[i].valid)
                        {
                            if (treeView_GSD.SelectedNode.Parent.Text == gsdFileList[i].vendor)
                            {
                                if (treeView_GSD.SelectedNode.Text == gsdFileList[i].modle)
                                { 
                                    // Fresh arrays are allocated so later edits to this slave do
                                    // not write into the gsdFileList slot. addr is copied as well,
                                    // though loadGsdFiles never assigns it.
                                    GSD_File temp = new GSD_File();
                                    temp.cfgData = new byte[256];
                                    temp.prmData = new byte[256];
                                    temp.addr = gsdFileList[i].addr;
                                    temp.vendor = gsdFileList[i].vendor;
                                    temp.modle = gsdFileList[i].modle;
                                    temp.ident = gsdFileList[i].ident;
                                    temp.cfgLen = gsdFileList[i].cfgLen;
                                    temp.prmLen = gsdFileList[i].prmLen;
                                    temp.inLen = gsdFileList[i].inLen;
                                    temp.outLen = gsdFileList[i].outLen;
                                    for (int j = 0; j < temp.cfgLen; j++)
                                    {
                                        temp.cfgData[j] = gsdFileList[i].cfgData[j];
                                    }
                                    for (int j = 0; j < temp.prmLen; j++)
                                    {
                                        temp.prmData[j] = gsdFileList[i].prmData[j];
                                    }
                                    treeView_Slave.SelectedNode.Tag = temp;
                                    transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes the slave address back only when the text parses as a byte, 0 to 255. Otherwise
        /// the stored address is unchanged while the box keeps the typed text.
        /// </summary>
        void TextBox_SlvAddrLeave(object sender, EventArgs e)
        {
            if (windowsRefreshFlag == false)
            {
                return;
            }

            if (treeView_Slave.SelectedNode == null || treeView_Slave.SelectedNode.Text == "从站列表") return;

            // byte.TryParse rejects "300" and "-1", so neither changes the record.
            byte addr;
            if (byte.TryParse(textBox_SlvAddr.Text, out addr))
            {
                ((GSD_File)treeView_Slave.SelectedNode.Tag).addr = addr;
            }
        }

        /// <summary>
        /// Parses hex config bytes typed by the user into the selected slave's record and
        /// recomputes inLen and outLen with the same bit rules as loadGsdFiles.
        /// </summary>
        void TextBox_CfgDataLeave(object sender, EventArgs e)
        {
            if (windowsRefreshFlag == false)
            {
                return;
            }

            if (treeView_Slave.SelectedNode == null || treeView_Slave.SelectedNode.Text == "从站列表") return;

            // Ordinary spaces are removed and full-width commas become ASCII commas, so "13， 23"
            // becomes "13,23". Changing Text here does not fire Leave again.
            textBox_CfgData.Text = textBox_CfgData.Text.Replace(" ", "");
            textBox_CfgData.Text = textBox_CfgData.Text.Replace("，", ",");

            // Empty input resets the config length and both data lengths to zero, in the record
            // and on screen.
            if (textBox_CfgData.Text.Length <= 0)
            {
                textBox_CfgLen.Text = "0";
                ((GSD_File)treeView_Slave.SelectedNode.Tag).cfgLen = 0;

                textBox_Inlen.Text = "0";
                textBox_OutLen.Text = "0";
                ((GSD_File)treeView_Slave.SelectedNode.Tag).inLen = 0;
                ((GSD_File)treeView_Slave.SelectedNode.Tag).outLen = 0;
            }
            else
            {
                // A single trailing comma is removed. With two trailing commas one empty entry
                // remains, and it fails the hex parse in the try block below.
                if (textBox_CfgData.Text.Substring(textBox_CfgData.Text.Length - 1, 1) == ",")
                {
                    textBox_CfgData.Text = textBox_CfgData.Text.Substring(0, textBox_CfgData.Text.Length - 1);
                }

                String[] list = textBox_CfgData.Text.Split(',');
                textBox_CfgLen.Text = list.Length.ToString();
                ((GSD_File)treeView_Slave.SelectedNode.Tag).cfgLen = Convert.ToByte(list.Length);
                // cfgLen is already stored before this block. On a parse error, bytes before the
                // bad entry stay written, inLen and outLen keep their old values, and a message is
                // shown.
                try
                {
                for (int i = 0; i < list.Length; i++)
                {
                    ((GSD_File)treeView_Slave.SelectedNode.Tag).cfgData[i] = Convert.ToByte(list[i], 16);
                }

                //计算出配置模块的inLen和outLen
                byte recvLen = 0, trmtLen = 0;
                // This second pass reparses the same list instead of reading cfgData, stepping i
                // past the length bytes it consumes.
                for (int i = 0; i < list.Length; i++)
                {
                    byte data = Convert.ToByte(list[i], 16);
                    if ((data & 0x10) == 0x10)
                    {
                        if ((data & 0x40) == 0x40)
                        {
                            recvLen += Convert.ToByte(((data & 0x0F) + 1) * 2);
                        }
                        else
                        {
                            recvLen += Convert.ToByte((data & 0x0F) + 1);
                        }
                    }
                    if ((data & 0x20) == 0x20)
                    {
                        if ((data & 0x40) == 0x40)
                        {
                            trmtLen += Convert.ToByte(((data & 0x0F) + 1) * 2);
                        }
                        else
                        {
                            trmtLen += Convert.ToByte((data & 0x0F) + 1);
                        }
                    }
                    if ((data & 0x30) == 0x00)
                    {
                        byte typeCount = Convert.ToByte(data & 0x0F);
                        if ((data & 0x80) == 0x80)
                        {
                            i++;
                            byte ext = Convert.ToByte(list[i], 16);
                            if ((ext & 0x40) == 0x40)
                            {
                                trmtLen += Convert.ToByte(((ext & 0x3F) + 1) * 2);
                            }
                            else
                            {
                                trmtLen += Convert.ToByte((ext & 0x3F) + 1);
                            }
                        }
                        if ((data & 0x40) == 0x40)
                        {
                            i++;
                            byte ext = Convert.ToByte(list[i], 16);
                            if ((ext & 0x40) == 0x40)
                            {
                                recvLen += Convert.ToByte(((ext & 0x3F) + 1) * 2);
                            }
                            else
                            {
                                recvLen += Convert.ToByte((ext & 0x3F) + 1);
                            }
                        }
                        // Skips the extra bytes instead of copying them, since the first pass has
                        // already stored them. A list that ends before announced length bytes
                        // throws inside the try.
                        i += typeCount;
                    }
                }
                textBox_Inlen.Text = recvLen.ToString();
                textBox_OutLen.Text = trmtLen.ToString();
                ((GSD_File)treeView_Slave.SelectedNode.Tag).inLen = recvLen;
                ((GSD_File)treeView_Slave.SelectedNode.Tag).outLen = trmtLen;
                }
                catch (Exception)
                {
                    MessageBox.Show("CfgData格式错误", "ERROR");
                }
            }
        }

        /// <summary>
        /// Same normalisation as the config field, but nothing is derived from parameter bytes.
        /// prmLen is simply the number of comma-separated entries.
        /// </summary>
        void TextBox_PrmDataLeave(object sender, EventArgs e)
        {
            if (windowsRefreshFlag == false)
            {
                return;
            }

            if (treeView_Slave.SelectedNode == null || treeView_Slave.SelectedNode.Text == "从站列表") return;

            textBox_PrmData.Text = textBox_PrmData.Text.Replace(" ", "");
            textBox_PrmData.Text = textBox_PrmData.Text.Replace("，", ",");

            if (textBox_PrmData.Text.Length <= 0)
            {
                textBox_PrmLen.Text = "0";
                ((GSD_File)treeView_Slave.SelectedNode.Tag).prmLen = 0;
            }
            else
            {
                if (textBox_PrmData.Text.Substring(textBox_PrmData.Text.Length - 1, 1) == ",")
                {
                    textBox_PrmData.Text = textBox_PrmData.Text.Substring(0, textBox_PrmData.Text.Length - 1);
                }

                // "00,01,05" gives prmLen 3. There is no try block here, so a non-hex entry raises
                // from Convert.ToByte after prmLen has been updated.
                String[] list = textBox_PrmData.Text.Split(',');
                textBox_PrmLen.Text = list.Length.ToString();
                ((GSD_File)treeView_Slave.SelectedNode.Tag).prmLen = Convert.ToByte(list.Length);
                for (int i = 0; i < list.Length; i++)
                {
                    ((GSD_File)treeView_Slave.SelectedNode.Tag).prmData[i] = Convert.ToByte(list[i], 16);
                }
            }
        }

        /// <summary>
        /// Broadcasts a search and lists every gateway that replies within one second. The UI
        /// thread sleeps for that second while receiveMsg collects replies.
        /// </summary>
        void Button_SearchGwClick(object sender, EventArgs e)
        {
		    sendBuffer[15] = Convert.ToByte(COMMAND_._SEARCH);
		    sendCount = 16;
            sendFlag = 1;
            receiveCount = 0;
            // receiveCount is zeroed before append mode is enabled, so the first reply lands at
            // offset 0. Without a chosen network card no thread serves the flags, and the list
            // simply ends up empty.
            receiveFlag = 2;
            Thread.Sleep(1000);
            sendFlag = 0;
            receiveFlag = 0;

		    // Replies are 34-byte records. A 100-byte total yields 2 records, and the trailing
		    // partial bytes are ignored.
		    int length = receiveCount/34;

            //清空显示项
            listBox_Device.Items.Clear();

		    byte[] d = new byte[34];
		    for (int i = 0; i < length; i++)
		    {
			    for (int j = 0; j < 34; j++)
			    {
				    d[j] = receiveBuffer[34*i+j];
			    }
			    // Record layout: byte 1 echoes the command, bytes 2–7 hold the MAC, bytes 8–11 the
			    // IPv4 address, bytes 12–31 the model name and bytes 32–33 the two firmware
			    // numbers.
			    if (d[1] == Convert.ToByte(COMMAND_._SEARCH))
			    {
				    string macAddress = "";
				    // The MAC is written as six two-digit hex groups joined by colons, exactly 17
				    // characters. Button_GetGwClick and Button_CfgGwClick cut it back out with
				    // Substring(0, 17).
				    for (int j = 2; j <= 7; j++)
				    {
					    macAddress += d[j].ToString("X2");
					    if (j != 7)
					    {
						    macAddress += ":";
					    }
				    }

				    string ipAddress = "";
				    for (int j = 8; j <= 11; j++)
				    {
					    ipAddress += d[j].ToString();
					    if (j != 11)
					    {
						    ipAddress += ".";
					    }
				    }

                    // The 20-byte name field is decoded as UTF-8 and its NUL padding removed.
                    string modelName = System.Text.Encoding.UTF8.GetString(d, 12, 20).Replace("\0", "");
					string mainFirmwareVer = d[32].ToString();
					string subFirmwareVer  = d[33].ToString();

					string searchListItem = "";
					searchListItem += macAddress + "     ";
					searchListItem += ipAddress;
					// The IP address is padded to 18 characters and the model to 25, giving
					// aligned columns under the labels above the list. Longer values are not
					// padded.
					for (int k = 0; k < 18 - ipAddress.Length; k++)
						searchListItem += " ";
					searchListItem += modelName;
					for (int k = 0; k < 25 - modelName.Length; k++)
						searchListItem += " ";
					searchListItem += "v" + mainFirmwareVer;
					for (int k = 0; k < 9; k++)
						searchListItem += " ";
					searchListItem += "v" + subFirmwareVer;

					listBox_Device.Items.Add(searchListItem);
			    }
		    }
        }

        /// <summary>
        /// Reads the slave list back from the first selected gateway one record at a time. Request
        /// index 0, 1, 2 … goes in byte 22 until the gateway answers with 0xFF.
        /// </summary>
        void Button_GetGwClick(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    // The first 17 characters of the list entry are the MAC, which
                    // Button_SearchGwClick formats, split into its six hex groups.
                    string[] macStr = listBox_Device.Items[i].ToString().Substring(0, 17).Split(':');
                    sendBuffer[15] = Convert.ToByte(COMMAND_._RD_CFG);
                    for (int j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(macStr[j]);
                    }
                    // Records are collected here first, and the slave tree is replaced only when
                    // the end marker arrives, so a failed read leaves the current tree as it was.
                    GSD_File[] readItem = new GSD_File[128];
                    for (int i1 = 0; i1 < gsdFileList.Length; i1++)
                    {
                        readItem[i1] = new GSD_File();
                        readItem[i1].valid = false;
                        readItem[i1].cfgData = new byte[256];
                        readItem[i1].prmData = new byte[256];
                    }
                    byte num = 0;
                    int n;
                    // Each request is tried at most four times. A matching reply breaks the inner
                    // loop with n ≤ 3 and moves on to the next index. Four silent or mismatched
                    // attempts leave n = 4, which ends the loop and reports the index reached.
                    do
                    {
                        sendBuffer[22] = num;
                        for (n = 0; n <= 3; n++)
                        {
                            sendCount = 23;
                            sendFlag = 1;
                            receiveCount = 0;
                            receiveFlag = 1;

                            // Waits for up to 150 one-millisecond sleeps, at least 150 ms, for
                            // receiveMsg to publish a reply.
                            int p333 = 0;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep(1);
                                if (++p333 >= 150)
                                {
                                    break;
                                }
                            }

                            sendFlag = 0;
                            receiveFlag = 0;
                            // Shorter replies are ignored, and the 10-byte minimum also ensures
                            // bytes 8 and 9 exist for the end-marker path.
                            if (receiveCount >= 10)
                            {
                                // A reply whose byte 8 echoes the requested index holds one slave.
                                // From byte 9 come the address, the ident as low then high byte
                                // (0x34, 0x12 gives 0x1234), five length bytes, and then the
                                // vendor, model, parameter and config bytes in that order.
                                if (receiveBuffer[8] == sendBuffer[22])
                                {
                                    GSD_File temp = new GSD_File();
                                    temp.prmData = new byte[256];
                                    temp.cfgData = new byte[256];
                                    int recvIndex = 9;
                                    temp.addr = receiveBuffer[recvIndex++];
                                    temp.ident = receiveBuffer[recvIndex++];
                                    temp.ident = Convert.ToUInt16(temp.ident + receiveBuffer[recvIndex++] * 256);
                                    byte vendorLen = receiveBuffer[recvIndex++];
                                    byte modleLen = receiveBuffer[recvIndex++];
                                    temp.prmLen = receiveBuffer[recvIndex++];
                                    temp.cfgLen = receiveBuffer[recvIndex++];
                                    temp.inLen = receiveBuffer[recvIndex++];
                                    temp.outLen = receiveBuffer[recvIndex++];
                                    char[] vendor = new char[vendorLen];
                                    for (int j = 0; j < vendorLen; j++)
                                    {
                                        vendor[j] = Convert.ToChar(receiveBuffer[recvIndex++]);
                                    }
                                    temp.vendor = new string(vendor);
                                    char[] modle = new char[modleLen];
                                    for (int j = 0; j < modleLen; j++)
                                    {
                                        modle[j] = Convert.ToChar(receiveBuffer[recvIndex++]);
                                    }
                                    temp.modle = new string(modle);
                                    if (temp.prmLen > 0)
                                    {
                                        for (int j = 0; j < temp.prmLen; j++)
                                        {
                                            temp.prmData[j] = receiveBuffer[recvIndex++];
                                        }
                                    }
                                    if (temp.cfgLen > 0)
                                    {
                                        for (int j = 0; j < temp.cfgLen; j++)
                                        {
                                            temp.cfgData[j] = receiveBuffer[recvIndex++];
                                        }
                                    }
                                    // num advances only on success, so it counts the records read
                                    // and indexes the next request.
                                    readItem[num++] = temp;
                                    break;
                                }
                                else if (receiveBuffer[8] == 0xff)
                                {
                                    // Each rebuilt node is selected and displayed in turn, leaving
                                    // the last slave shown in the text boxes.
                                    treeView_Slave.Nodes.Clear();
                                    TreeNode root = treeView_Slave.Nodes.Add("从站列表");
                                    for (int j = 0; j < num; j++)
                                    {
                                        TreeNode tn = treeView_Slave.Nodes.Add(readItem[j].modle);
                                        treeView_Slave.SelectedNode = tn;
                                        treeView_Slave.SelectedNode.Tag = readItem[j];
                                        transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                                    }
                                    // In the end-marker reply, byte 9 carries the baud list index.
                                    comboBox_Baud.SelectedIndex = receiveBuffer[9];

                                    MessageBox.Show("获取网关参数成功", "SUCCESS");
                                    return;
                                }
                            }
                        }
                    } while (n <= 3);
                    // Reached when an index got no matching reply in four tries. num is the index
                    // that failed.
                    MessageBox.Show("获取网关参数失败" + num + "，请重试", "ERROR");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Fills the mapping grid in two passes over the slaves in tree order. The first pass gives
        /// each slave a 1-byte status row at consecutive PN-I offsets from 0. The second pass gives
        /// data rows whose PN-I offsets continue after the status bytes and advance by inLen, while
        /// PN-O offsets start at 0 and advance by outLen.
        /// </summary>
        private void calcutePnMap()
        {
            //显示映射表
            int i = 0;
            dataGridView_PnMap.Rows.Clear();
            UInt16 PN_OInAddress = 0;
            UInt16 dap_OutAddress = 0;
            // i counts rows added, so it indexes the row that Rows.Add just appended after the
            // Clear.
            foreach (TreeNode tn in treeView_Slave.Nodes)
            {
                if (tn.Text != "从站列表")
                {
                    dataGridView_PnMap.Rows.Add();
                    dataGridView_PnMap.Rows[i].Cells[0].Value = ((GSD_File)tn.Tag).modle;
                    dataGridView_PnMap.Rows[i].Cells[1].Value = "Profibus 从站" + ((GSD_File)tn.Tag).addr + "状态";
                    dataGridView_PnMap.Rows[i].Cells[2].Value = dap_OutAddress + " / " + "1";
                    dap_OutAddress += 1;
                    i++;
                }
            }
            foreach (TreeNode tn in treeView_Slave.Nodes)
            {
                if (tn.Text != "从站列表")
                {
                    dataGridView_PnMap.Rows.Add();
                    dataGridView_PnMap.Rows[i].Cells[0].Value = ((GSD_File)tn.Tag).modle;
                    dataGridView_PnMap.Rows[i].Cells[1].Value = "Profibus 从站" + ((GSD_File)tn.Tag).addr + "数据";

                    // With two slaves of inLen 4 and 8, the status rows take offsets 0 and 1, so
                    // the data rows get PN-I "2 / 4" and "6 / 8".
                    dataGridView_PnMap.Rows[i].Cells[2].Value = dap_OutAddress + " / " + ((GSD_File)tn.Tag).inLen;
                    dap_OutAddress += ((GSD_File)tn.Tag).inLen;

                    // With outLen 2 and 6, the PN-O cells read "0 / 2" and "2 / 6".
                    dataGridView_PnMap.Rows[i].Cells[3].Value = PN_OInAddress + " / " + ((GSD_File)tn.Tag).outLen;
                    PN_OInAddress += ((GSD_File)tn.Tag).outLen;

                    i++;
                }
            }
        }

        void Button_PnMapClick(object sender, EventArgs e)
        {
            calcutePnMap();
        }

        void Button_CfgGwClick(object sender, EventArgs e)
        {
            //刷新PN映射
            calcutePnMap();

            // Sends each slave in tree order to the first selected gateway, then a closing frame
            // carrying the baud index. The map recomputed above only refreshes the grid and is not
            // part of the frames.
            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    // The MAC is recovered from the list entry the same way as in
                    // Button_GetGwClick.
                    string[] macStr = listBox_Device.Items[i].ToString().Substring(0, 17).Split(':');
                    sendBuffer[15] = Convert.ToByte(COMMAND_._CFG_DEV);
                    for (int j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(macStr[j]);
                    }
                    byte num = 0;
                    UInt16 sendIndex = 0;
                    int n = 0;
                    // num, the frame index, advances only for slave nodes. The gateway sees 0, 1,
                    // 2 … in the same order calcutePnMap uses.
                    foreach (TreeNode tn in treeView_Slave.Nodes)
                    {
                        if (tn.Text != "从站列表")
                        {
                            GSD_File temp = (GSD_File)tn.Tag;
                            // Each slave frame restarts at byte 22, overwriting the previous
                            // slave's payload while keeping the header, command and MAC.
                            sendIndex = 22;
                            sendBuffer[sendIndex++] = num++;
                            sendBuffer[sendIndex++] = temp.addr;
                            sendBuffer[sendIndex++] = Convert.ToByte((temp.ident >> 0) & 0xFF);
                            sendBuffer[sendIndex++] = Convert.ToByte((temp.ident >> 8) & 0xFF);
                            // String lengths are sent with one extra byte because each string is
                            // followed by a NUL terminator. A vendor "ABC" gives 4 here and then
                            // 'A','B','C',0.
                            sendBuffer[sendIndex++] = Convert.ToByte(temp.vendor.Length + 1);
                            sendBuffer[sendIndex++] = Convert.ToByte(temp.modle.Length + 1);
                            sendBuffer[sendIndex++] = temp.prmLen;
                            sendBuffer[sendIndex++] = temp.cfgLen;
                            sendBuffer[sendIndex++] = temp.inLen;
                            sendBuffer[sendIndex++] = temp.outLen;
                            // Each character is converted with Convert.ToByte, so every vendor and
                            // model character must have a code below 256, or an OverflowException
                            // is thrown.
                            char[] vendorChars = temp.vendor.ToCharArray();
                            for (int j = 0; j < vendorChars.Length; j++)
                            {
                                sendBuffer[sendIndex++] = Convert.ToByte(vendorChars[j]);
                            }
                            sendBuffer[sendIndex++] = 0;
                            char[] modleChars = temp.modle.ToCharArray();
                            for (int j = 0; j < modleChars.Length; j++)
                            {
                                sendBuffer[sendIndex++] = Convert.ToByte(modleChars[j]);
                            }
                            sendBuffer[sendIndex++] = 0;
                            for (int j = 0; j < temp.prmLen; j++)
                            {
                                sendBuffer[sendIndex++] = temp.prmData[j];
                            }
                            for (int j = 0; j < temp.cfgLen; j++)
                            {
                                sendBuffer[sendIndex++] = temp.cfgData[j];
                            }

                            // sendIndex is the frame length. For a 3-char vendor, 5-char model, 10
                            // parameter bytes and 4 config bytes it is 32 + 4 + 6 + 10 + 4 = 56.
                            for (n = 0; n <= 3; n++)
                            {
                                sendCount = sendIndex;
                                sendFlag = 1;
                                receiveCount = 0;
                                receiveFlag = 1;

                                int p333 = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);
                                    if (++p333 >= 150)
                                    {
                                        break;
                                    }
                                }

                                sendFlag = 0;
                                receiveFlag = 0;
                                if (receiveCount >= 9)
                                {
                                    // The gateway acknowledges a slave by echoing its index plus
                                    // one in byte 8.
                                    if (receiveBuffer[8] == sendBuffer[22] + 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // n > 3 means four attempts failed. num was already incremented, so
                            // the message shows the failing slave's 1-based position.
                            if (n > 3)
                            {
                                MessageBox.Show("配置网关失败" + num + "，请重试", "ERROR");
                                return;
                            }
                        }
                    }

                    // The closing frame is byte 22 = 0xFF followed by the baud list index, 24
                    // bytes in total. It is sent even when the slave list is empty.
                    sendIndex = 22;

                    sendBuffer[sendIndex++] = 0xFF;
                    sendBuffer[sendIndex++] = Convert.ToByte(comboBox_Baud.SelectedIndex);

                    for (n = 0; n <= 3; n++)
                    {
                        sendCount = sendIndex;
                        sendFlag = 1;
                        receiveCount = 0;
                        receiveFlag = 1;

                        int p333 = 0;
                        while (receiveCount == 0)
                        {
                            Thread.Sleep(1);
                            if (++p333 >= 150)
                            {
                                break;
                            }
                        }

                        sendFlag = 0;
                        receiveFlag = 0;

                        if (receiveCount >= 9)
                        {
                            // The closing frame is acknowledged by echoing 0xFF itself, not 0xFF
                            // plus one.
                            if (receiveBuffer[8] == sendBuffer[22])
                            {
                                break;
                            }
                        }
                    }
                    // The shown error code is the marker value 0xFF, printed in decimal as 255.
                    if (n > 3)
                    {
                        MessageBox.Show("配置网关失败" + 0xFF + "，请重试", "ERROR");
                        return;
                    }

                    MessageBox.Show("网关配置成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        //将目前PN--> PB的映射表/参数等保存到文件　config1.cfg
        void Button_SaveCfgClick(object sender, EventArgs e)
        {
            UInt16 cnt = 0;
            // A local buffer that shadows the field, so saving never disturbs a gateway frame in
            // progress.
            byte[] sendBuffer = new byte[65536];

            // File payload: byte 0 is the baud index, then each slave as a 2-byte little-endian
            // length followed by the bytes MyTool.ObjectToByteArray returns for its GSD_File.
            sendBuffer[cnt++] = Convert.ToByte(comboBox_Baud.SelectedIndex); //保存波特率到文件
            foreach (TreeNode tn in treeView_Slave.Nodes)
            {
                if (tn.Text != "从站列表")
                {
                    // With baud index 5 and one slave serialising to 300 bytes, cnt ends at 1 + 2
                    // + 300 = 303.
                    byte[] sendGsdFile = MyTool.ObjectToByteArray((GSD_File)tn.Tag);
                    sendBuffer[cnt++] = Convert.ToByte((sendGsdFile.Length >> 0) & 0xFF);
                    sendBuffer[cnt++] = Convert.ToByte((sendGsdFile.Length >> 8) & 0xFF);
                    for (int i = 0; i < sendGsdFile.Length; i++)
                    {
                        sendBuffer[cnt++] = sendGsdFile[i];
                    }
                }
            }

            saveFileDialog_CfgFile.InitialDirectory = Application.StartupPath;
            // The dialog is shown only after the payload is built. Cancelling discards it without
            // writing anything.
            saveFileDialog_CfgFile.Filter = "*配置文件|*.cfg";;
            saveFileDialog_CfgFile.RestoreDirectory = true;
            saveFileDialog_CfgFile.FileName = "config1.cfg";
            DialogResult result = saveFileDialog_CfgFile.ShowDialog();
            string fileName = saveFileDialog_CfgFile.FileName;

            if(result == DialogResult.OK && fileName.Length > 0)
            {
                // FileMode.CreateNew throws if the file exists, so an existing file is deleted
                // first.
                if (File.Exists(saveFileDialog_CfgFile.FileName))
                {
                    File.Delete(saveFileDialog_CfgFile.FileName);
                }
                BinaryWriter bw = new BinaryWriter(new FileStream(fileName, FileMode.CreateNew));

                //先写入包头分为两部分，cnt发送总字节数，高字节在后.将其长度写到文件头
                bw.Write(Convert.ToByte((cnt >> 0) & 0x0FF));
                bw.Write(Convert.ToByte((cnt >> 8) & 0x0FF));

                // The file is cnt's low and high bytes followed by cnt payload bytes. For cnt 303
                // that is 0x2F, 0x01 and then 303 bytes.
                for (int i = 0; i < cnt; i++)
                {
                    bw.Write(sendBuffer[i]);
                }

                bw.Close();
                MessageBox.Show(saveFileDialog_CfgFile.FileName, "保存配置成功!");
            }
        }

        //将网关配置文件及PN_PB映射表从文件中读取,参考Button_SaveCfgClick
        void Button_ReadCfgClick(object sender, EventArgs e)
        {
            openFileDialog_CfgFile.InitialDirectory = Application.StartupPath;
            openFileDialog_CfgFile.Filter = "*配置文件|*.cfg";
            openFileDialog_CfgFile.RestoreDirectory = true;
            if(openFileDialog_CfgFile.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog_CfgFile.FileName;
                // Reads the format Button_SaveCfgClick writes: two little-endian length bytes,
                // then that many payload bytes.
                BinaryReader br = new BinaryReader(new FileStream(fileName, FileMode.Open));
                byte cntLow = br.ReadByte();
                byte cntHigh = br.ReadByte();
                int cnt = cntLow + cntHigh * 256;
                byte[] recvBuffer = new byte[65536];

                // A file shorter than its header claims stops at end of stream, and the remaining
                // buffer bytes stay zero.
                try
                {
                    for (int i = 0; i < cnt; i++)
                    {
                        recvBuffer[i] = br.ReadByte();
                    }
                }
                catch (EndOfStreamException) { }
                br.Close();

                // The slave tree is rebuilt from scratch with a root of the same text, then the
                // baud index is taken from payload byte 0.
                treeView_Slave.Nodes.Clear();
                TreeNode root = treeView_Slave.Nodes.Add("从站列表");
                UInt16 sendIndex = 0;
                comboBox_Baud.SelectedIndex = recvBuffer[sendIndex++];

                // Each record is a 2-byte little-endian length plus that many serialised bytes.
                // Reading continues until the declared payload size is consumed.
                while (sendIndex < cnt)
                {
                    int gsdLen = recvBuffer[sendIndex++];
                    gsdLen += recvBuffer[sendIndex++] * 256;
                    byte[] tt = new byte[gsdLen];
                    for (int j = 0; j < tt.Length; j++)
                    {
                        tt[j] = recvBuffer[sendIndex++];
                    }
                    // The bytes are handed to MyTool.ByteArrayToObject and the result is cast to
                    // GSD_File. Each record becomes a slave node showing its model, and the last
                    // one is left displayed.
                    GSD_File slv = (GSD_File)MyTool.ByteArrayToObject(tt);

                    TreeNode tn = treeView_Slave.Nodes.Add(slv.modle);
                    treeView_Slave.SelectedNode = tn;
                    treeView_Slave.SelectedNode.Tag = slv;
                    transParmToWin((GSD_File)treeView_Slave.SelectedNode.Tag);
                }
            }
        }

        private void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
        {

            // Skips the event raised by the constructor's first selection. From then on every
            // change rebuilds the socket and threads.
            if (netCardSelectFirst)
            {
                netCardSelectFirst = false;
                return;
            }
            // Stops the previous threads and socket before binding again. On the first real
            // selection t1 is still null, and the resulting exception is caught so setup
            // continues.
            try
            {
                t1.Abort();
                t2.Abort();
                udpSocket.Close();
            }
            catch (Exception )
            {
            }
            string[] ipS = (comboBox_NetCard.Text.Trim()).Split('(');

            //设置本地IP地址和端口,创建Socket实例
            IPAddress localIp;
            if (!IPAddress.TryParse(ipS[0], out localIp)) return;
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // Binding to the chosen adapter's address keeps traffic on that card. Replies arrive
            // on RECEIVE_PORT, where receiveMsg listens.
            udpSocket.Bind(new IPEndPoint(localIp, RECEIVE_PORT)); //绑定单播通信端口
            // Broadcast must be enabled because sendMsg sends every frame to the broadcast
            // address.
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1); //开启广播权限
            createSendReceiveThread();			//创建数据发送、接收线程
        }

        /// <summary>
        /// Aborts both worker threads and closes the socket, swallowing the exception thrown when
        /// no card was ever chosen and the threads are null.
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
            // Ends the whole process immediately. It also stops the foreground worker threads,
            // which would otherwise keep the process running.
            Environment.Exit(0);
        }
    }
}
