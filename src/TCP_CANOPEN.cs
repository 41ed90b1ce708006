/*
 * Builds, inspects and transfers the configuration of a CANopen gateway from a Windows form. A
 * tree holds a gateway node plus one node per slave, each slave carrying PDO and SDO children, and
 * each node's Tag boxes the struct that the grid edits. Choosing a network card binds a UDP socket
 * and starts a sender thread and a receiver thread; the UI handlers then talk to them only through
 * sendBuffer, sendCount, sendFlag, receiveBuffer, receiveCount and receiveFlag, polling for
 * replies. Searching broadcasts a discovery frame and lists the 34-byte replies, while reading and
 * writing move the gateway block and then the slave, PDO and SDO lists in chunks, each frame tried
 * up to four times. transCurrWinToParm flattens the tree into a CanOpenMasterParm with byte
 * offsets in two buffers, which is what gets sent, shown in the mapping tables and saved to a .cfg
 * file; a card must be chosen first, since the socket and threads exist only after that.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using System.Text;
using System.Collections.Generic;


namespace IxsaNor
{
	/// <summary>
	/// A single form owns all state: the shared send and receive buffers and flags, the tree whose
	/// node Tags box the per-node structs, and the default structs used when a node has no Tag yet.
	/// The nested structs at the end define the byte layout marshalled to and from the device and
	/// the .cfg file.
	/// </summary>
	public class TCP_CANOPEN : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;

        /// <summary>
        /// Frames are broadcast to SEND_PORT, while the socket is bound locally to RECEIVE_PORT, so
        /// replies reach receiveMsg only when they are sent to that second port.
        /// </summary>
        const UInt16 SEND_PORT = 10006;    //发送端口号
		const UInt16 RECEIVE_PORT = 10007; //接收端口号



        /// <summary>
        /// Both threads are created anew by createSendReceiveThread on each valid network-card
        /// selection, and they are stopped with Abort in the card-change and closing handlers.
        /// </summary>
        Thread t1;		//开启发送数据处理进程t1
		Thread t2;		//开启接收数据处理进程t2
		/// <summary>
		/// Shared by both threads. It stays null until a card is first chosen, and it is closed and
		/// replaced whenever the selected card changes.
		/// </summary>
		Socket udpSocket; //UDP socket初始化

		/// <summary>
		/// Send handshake: the UI thread fills sendBuffer and sendCount, then sets 1. sendMsg
		/// clears it back to 0 before calling SendTo, so one set yields one datagram. The UI thread
		/// also clears it after each wait.
		/// </summary>
		int sendFlag = 0;
		/// <summary>
		/// Number of leading bytes of sendBuffer sent per datagram; every caller assigns it before
		/// setting sendFlag.
		/// </summary>
		int sendCount = 0;
		/// <summary>
		/// Receive mode read by receiveMsg: 0 discards every datagram, 1 keeps only the latest
		/// datagram (configuration replies), and 2 appends datagrams one after another (search
		/// replies).
		/// </summary>
		int receiveFlag = 0;
		/// <summary>
		/// Valid byte count in receiveBuffer. Callers zero it before arming a mode. A non-zero
		/// value tells the polling loops that a reply arrived, and in search mode it is also the
		/// append position.
		/// </summary>
		int receiveCount = 0;
		/// <summary>
		/// Outgoing frame. The constructor fixes bytes 0–11 and 14. Each command then writes the
		/// length at 12–13 (high byte first), the command at 15, the target MAC at 16–21 and the
		/// parameter item from 22 on. The length counts from byte 14, so a frame of sendCount bytes
		/// declares sendCount - 14.
		/// </summary>
		private byte[] sendBuffer = new byte[0x10000];
		/// <summary>
		/// Incoming frame shared with the UI thread. In configuration replies, byte 8 echoes the
		/// parameter item, 9 the start index, 10 the entry count and 11 the last-chunk marker, and
		/// the data starts at 12.
		/// </summary>
		private byte[] receiveBuffer = new byte[0x10000];

	

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Sets the defaults used whenever a tree node has no Tag, fills the network-card list and
		/// writes the fixed frame header; no socket or thread exists until a card is selected.
		/// </summary>
		public TCP_CANOPEN()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // Default gateway block, shown and sent whenever the gateway node has never been
            // edited or read. A zero in each option byte selects the first item of the matching
            // combo cell in refreshGwDataGridView.
            gwDefaultValue.tcpTimoMs = 20000;
            // The three 4-byte arrays must exist before refreshGwDataGridView formats them as
            // dotted quads, because it indexes all four bytes of each.
            gwDefaultValue.tcpnet.tcp_addr = new byte[4];
            gwDefaultValue.tcpnet.tcp_mask = new byte[4];
            gwDefaultValue.tcpnet.tcp_gate = new byte[4];
            gwDefaultValue.tcpnet.tcp_addr[0] = 192;
            gwDefaultValue.tcpnet.tcp_addr[1] = 168;
            gwDefaultValue.tcpnet.tcp_addr[2] = 31;
            gwDefaultValue.tcpnet.tcp_addr[3] = 74;
            gwDefaultValue.tcpnet.tcp_mask[0] = 255;
            gwDefaultValue.tcpnet.tcp_mask[1] = 255;
            gwDefaultValue.tcpnet.tcp_mask[2] = 255;
            gwDefaultValue.tcpnet.tcp_mask[3] = 0;
            gwDefaultValue.tcpnet.tcp_gate[0] = 192;
            gwDefaultValue.tcpnet.tcp_gate[1] = 168;
            gwDefaultValue.tcpnet.tcp_gate[2] = 31;
            gwDefaultValue.tcpnet.tcp_gate[3] = 1;
            // The defaults sit inside the ranges printed in the grid labels; for example 1000000
            // is the top of the 5000–1000000 baud range.
            gwDefaultValue.baud = 1000000;
            gwDefaultValue.id = 0;
            gwDefaultValue.endian = 0;
            gwDefaultValue.heartGuard = 0;
            gwDefaultValue.slvTimoMs = 1000;
            gwDefaultValue.nmt = 0;
            gwDefaultValue.syncPeriodMs = 1000;
            gwDefaultValue.emergEn = 0;
            gwDefaultValue.rpdoPeridoMs = 0;
            gwDefaultValue.rpdoOffMode = 0;
            gwDefaultValue.tpdoTimoMs = 0;
            gwDefaultValue.sdoTimoMs = 100;
            gwDefaultValue.upSdoPeriodMs = 1000;
            gwDefaultValue.upSdoErrTimoMode = 0;
            gwDefaultValue.dnSdoPeriodMs = 0;
            // dnSdoTryMax is editable only while dnSdoPeriodMs is 0, which holds for this default.
            gwDefaultValue.dnSdoTryMax = 10;
            gwDefaultValue.dnSdoOffMode = 0;

            // type 0 is the RPDO value that transCurrWinToParm also writes. cobId is 1 + 0x200 =
            // 0x201, which the X3 format shows as "201".
            rpdoDefaultValue.type = 0;
            rpdoDefaultValue.cobId = 1/*slvId*/ + 0x200;
            // All eight mapping entries start at 0. Their low byte is then 0, so
            // transCurrWinToParm reserves no buffer bytes and lists no row for them until a length
            // of 8, 16 or 32 is entered.
            rpdoDefaultValue.map = new UInt32[8];
            for (int i = 0; i < 8; i++)
            {
                rpdoDefaultValue.map[i] = 0;
            }

            // The TPDO default uses type 1 and cobId 1 + 0x180 = 0x181.
            tpdoDefaultValue.type = 1;
            tpdoDefaultValue.cobId = 1/*slvId*/ + 0x180;
            tpdoDefaultValue.map = new UInt32[8];
            for (int i = 0; i < 8; i++)
            {
                tpdoDefaultValue.map[i] = 0;
            }
        
            // With byteLen 0, an SDO added without editing reserves zero bytes in the offset
            // calculation. Types 0 and 1 match the values transParmToWin uses to label Upload and
            // Download nodes.
            upSdoDefaultValue.type = 0;
            upSdoDefaultValue.index = 0;
            upSdoDefaultValue.subIdx = 0;
            upSdoDefaultValue.byteLen = 0;
        
            dnSdoDefaultValue.type = 1;
            dnSdoDefaultValue.index = 0;
            dnSdoDefaultValue.subIdx = 0;
            dnSdoDefaultValue.byteLen = 0;


            // Starts at 1 so each address goes after the designer's placeholder item at index 0.
            int index = 1;
            System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces(); //获取网络接口集合

            // Each entry is "address(adapter name)". ComboBox_NetCardSelectedIndexChanged recovers
            // the address by splitting at '(' and parsing the first part.
            foreach (System.Net.NetworkInformation.NetworkInterface adapter in adapters)
            {
                System.Net.NetworkInformation.IPInterfaceProperties ipProperties = adapter.GetIPProperties();
                System.Net.NetworkInformation.UnicastIPAddressInformationCollection IpCollection = ipProperties.UnicastAddresses;

                foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ipadd in IpCollection)
                {
                    if (ipadd.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        //逐个添加ipv4的ip地址
                        string sip = ipadd.Address.ToString();
                        // Only IPv4 addresses other than loopback are listed.
                        if (sip != "127.0.0.1")
                        {
                            comboBox_NetCard.Items.Insert(index++, sip + "(" + adapter.Name + ")");
                        }
                    }
                }
                // Moving from no selection to index 0 raises SelectedIndexChanged once.
                // netCardSelectFirst makes the handler skip that event, so no socket is opened for
                // the placeholder. Later assignments of the same index raise nothing.
                comboBox_NetCard.SelectedIndex = 0;
            }

            // Bytes 0–11 are a fixed header that no other method rewrites, so every frame sent
            // carries them unchanged.
            sendBuffer[0] = (Byte)'t';
            sendBuffer[1] = (Byte)'j';
            sendBuffer[2] = (Byte)'-';
            sendBuffer[3] = (Byte)'s';
            sendBuffer[4] = (Byte)'a';
            sendBuffer[5] = (Byte)'n';
            sendBuffer[6] = (Byte)'g';
            sendBuffer[7] = (Byte)'e';
            sendBuffer[8] = (Byte)'9';
            sendBuffer[9] = (Byte)'9';
            sendBuffer[10] = (Byte)'9';
            sendBuffer[11] = 0x0F; //15
            // Byte 12 is the length high byte; every command overwrites bytes 12 and 13 before
            // sending.
            sendBuffer[12] = 0x00;


            // Byte 14 is also fixed. Byte 13 and bytes 15 onward are filled per command.
            sendBuffer[14] = 0x1C;
        }

        /// <summary>
        /// Both threads are foreground threads whose loops never return. Process exit therefore
        /// relies on the closing handler aborting them and calling Environment.Exit.
        /// </summary>
        private void createSendReceiveThread()
        {
            t1 = new Thread(new ThreadStart(sendMsg));
            t1.Start();  //开启【发送数据的线程】
            t2 = new Thread(new ThreadStart(receiveMsg));
            t2.Start();  //开启【接收数据的线程】
        }
        /// <summary>
        /// Polls sendFlag every millisecond. The delay between the UI thread setting the flag and
        /// the datagram leaving is about a millisecond plus scheduling time.
        /// </summary>
        private void sendMsg()
        {
            //这是发送数据【广播】的线程，不是主线程
            while (true)
            {
                if (sendFlag == 1)
                {
                    // The flag is cleared before sending, so a flag set again while SendTo runs
                    // produces another send on the next pass.
                    sendFlag = 0;
                    // Broadcasting needs the Broadcast option that
                    // ComboBox_NetCardSelectedIndexChanged sets on the socket. Every gateway on
                    // the segment receives the frame; read and configure frames carry the chosen
                    // device's MAC at bytes 16–21.
                    EndPoint point = new IPEndPoint(IPAddress.Broadcast, SEND_PORT);//广播的目的P地址在这里
                    udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, point);//开始发送广播
                }
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Blocks in ReceiveFrom and always drains the datagram, even in mode 0. Replies that
        /// arrive outside a request are therefore discarded rather than queued for the next
        /// request.
        /// </summary>
        private void receiveMsg()
        {
            while (true)
            {
                EndPoint point = new IPEndPoint(IPAddress.Any, 0);//用来保存发送方的ip和端口号
                byte[] readBuf = new byte[0x10000];
                int count = udpSocket.ReceiveFrom(readBuf, ref point); //接收数据，并返回数据的长度和发送方的ip和端口号
                // Mode 1 overwrites from index 0, so only the last datagram before the poller sees
                // it survives. receiveCount is zeroed, the bytes are copied, and the count is
                // published last with VolatileWrite. The polling UI thread therefore sees a
                // non-zero count only after the copy. A zero-length datagram leaves the count at
                // 0, and the wait continues.
                if (receiveFlag == 1)
                {
                    //接收配置网关帧
                    receiveCount = 0;
                    for (int i = 0; i < count; i++)
                    {
                        receiveBuffer[i] = readBuf[i];
                    }
                    Thread.VolatileWrite(ref receiveCount, count);
                }
                else if (receiveFlag == 2)
                {
                    //接收搜索网关帧
                    for (int i = 0; i < count && receiveCount < receiveBuffer.Length; i++)
                    {
                        // Appends after earlier datagrams; bytes past the 65536-byte buffer are
                        // dropped. Button_SearchGwClick later cuts this stream into 34-byte
                        // records, so records stay aligned only while each datagram is exactly 34
                        // bytes.
                        receiveBuffer[receiveCount++] = readBuf[i];
                    }
                }
            }

        }


        /// <summary>
        /// Rebuilds dataGridView_Master with 21 rows in a fixed order.
        /// DataGridView_MasterCellValueChanged reads them back purely by row position, so any row
        /// added, removed or moved here must be mirrored there. Callers clear
        /// dataGridView_MasterRefresh first so these writes are not taken as edits.
        /// </summary>
        private void refreshGwDataGridView(GwStruct gw)
        {
            int dataIndex = 0;
            dataGridView_Master.Rows.Clear();

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "Server超时断开(0~65535)ms";
            // dataIndex++ on the value line moves to the next row only after both cells of the
            // current row are set.
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = gw.tcpTimoMs;

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "IP地址";
            // Shown as a dotted quad; the edit handler splits it at '.' back into the four bytes.
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = gw.tcpnet.tcp_addr[0].ToString() + '.' + gw.tcpnet.tcp_addr[1].ToString() + '.' + gw.tcpnet.tcp_addr[2].ToString() + '.' + gw.tcpnet.tcp_addr[3].ToString();

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "子网掩码";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = gw.tcpnet.tcp_mask[0].ToString() + '.' + gw.tcpnet.tcp_mask[1].ToString() + '.' + gw.tcpnet.tcp_mask[2].ToString() + '.' + gw.tcpnet.tcp_mask[3].ToString();

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "网关地址";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = gw.tcpnet.tcp_gate[0].ToString() + '.' + gw.tcpnet.tcp_gate[1].ToString() + '.' + gw.tcpnet.tcp_gate[2].ToString() + '.' + gw.tcpnet.tcp_gate[3].ToString();

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "CAN 波特率(5000-1000000)";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.baud);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "网关 CANOPEN 站号(当前无意义)";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.id);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "大小端转换";
            // Each option row swaps its text cell for a combo cell, whose value must be one of the
            // item strings. The edit handler maps the first item's text to 0 and anything else to
            // 1.
            DataGridViewComboBoxCell cbc0 = new DataGridViewComboBoxCell();
            cbc0.Items.Add("不使能大小端转换");
            cbc0.Items.Add("使能大小端转换");
            dataGridView_Master.Rows[dataIndex].Cells[1] = cbc0;
            if (gw.endian == 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "不使能大小端转换";
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "使能大小端转换";

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "CANOPEN从站状态监控";
            DataGridViewComboBoxCell cbc1 = new DataGridViewComboBoxCell();
            cbc1.Items.Add("心跳");
            cbc1.Items.Add("节点守护");
            dataGridView_Master.Rows[dataIndex].Cells[1] = cbc1;
            if (gw.heartGuard == 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "心跳";
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "节点守护";

            dataGridView_Master.Rows.Add();
            // The label depends on heartGuard. The edit handler rewrites it when the combo above
            // changes, so the row keeps matching the selected monitoring mode.
            if (gw.heartGuard == 0)
            {
                dataGridView_Master.Rows[dataIndex].Cells[0].Value = "从站心跳超时时间(1-65535)ms";
            }
            else
            {
                dataGridView_Master.Rows[dataIndex].Cells[0].Value = "从站节点守护超时时间(1-65535)ms";
            }
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.slvTimoMs);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "TCP NMT管理从站";
            DataGridViewComboBoxCell cbc2 = new DataGridViewComboBoxCell();
            cbc2.Items.Add("不使能NMT管理");
            cbc2.Items.Add("使能NMT管理");
            dataGridView_Master.Rows[dataIndex].Cells[1] = cbc2;
            if (gw.nmt == 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "不使能NMT管理";
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "使能NMT管理";

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "同步报文周期(1-65535ms)";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.syncPeriodMs);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "TCP 接收CANOPEN从站紧急报文";
            DataGridViewComboBoxCell cbc3 = new DataGridViewComboBoxCell();
            cbc3.Items.Add("不接收紧急报文");
            cbc3.Items.Add("接收紧急报文");
            dataGridView_Master.Rows[dataIndex].Cells[1] = cbc3;
            if (gw.emergEn == 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "不接收紧急报文";
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "接收紧急报文";

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "RPDO发送周期(0-65535)ms";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.rpdoPeridoMs);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "TCP断线 RPDO输出";
            DataGridViewComboBoxCell cbc4 = new DataGridViewComboBoxCell();
            cbc4.Items.Add("输出0");
            cbc4.Items.Add("保持离线前输出");
            dataGridView_Master.Rows[dataIndex].Cells[1] = cbc4;
            if (gw.rpdoOffMode == 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "输出0";
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "保持离线前输出";

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "TPDO接收超时清零(0-65535)ms";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.tpdoTimoMs);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "SDO应答超时时间(1-65535)ms";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.sdoTimoMs);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "快速 upload SDO 周期(1-65535)ms";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.upSdoPeriodMs);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "快速 upload SDO 错误/应答超时";
            DataGridViewComboBoxCell cbc5 = new DataGridViewComboBoxCell();
            cbc5.Items.Add("清零");
            cbc5.Items.Add("保持最后一次应答成功值");
            dataGridView_Master.Rows[dataIndex].Cells[1] = cbc5;
            if (gw.upSdoErrTimoMode == 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "清零";
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "保持最后一次应答成功值";

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "快速 download SDO 周期(0-65535)ms";
            dataGridView_Master.Rows[dataIndex++].Cells[1].Value = Convert.ToString(gw.dnSdoPeriodMs);

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "快速 download SDO 重传次数(1-255)";
            // dataIndex is not advanced here because the ReadOnly line below still targets this
            // row. The cell is locked whenever dnSdoPeriodMs is non-zero: 500 locks it and 0
            // unlocks it.
            dataGridView_Master.Rows[dataIndex].Cells[1].Value = Convert.ToString(gw.dnSdoTryMax);
            if (gw.dnSdoPeriodMs != 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].ReadOnly = true; //是只读的，不能被修改
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].ReadOnly = false;  //可以被修改

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "TCP断线 快速 download SDO 输出";
            DataGridViewComboBoxCell cbc6 = new DataGridViewComboBoxCell();
            cbc6.Items.Add("输出0");
            cbc6.Items.Add("保持离线前输出");
            dataGridView_Master.Rows[dataIndex].Cells[1] = cbc6;
            if (gw.dnSdoOffMode == 0)
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "输出0";
            else
                dataGridView_Master.Rows[dataIndex++].Cells[1].Value = "保持离线前输出";

        }
        /// <summary>
        /// The rest of the code depends on this tree layout: root 0 is the gateway node, the other
        /// roots are slaves whose Text is the decimal ID, and their children are PDO or SDO entries
        /// identified only by Text. A right-click picks the context menu from a node's place in
        /// that layout. A left-click loads the clicked node's struct into the grid.
        /// </summary>
        private void TreeView_SlaveMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //单击右键
            if (e.Button == MouseButtons.Right)
            {
                // The node under the cursor becomes SelectedNode, which every menu handler reads.
                // A click on empty space sets it to null, which is the only case
                // ToolStripMenuItem_AddSlaveClick acts on.
                TreeNode node = treeView_Slave.GetNodeAt(e.X, e.Y);
                treeView_Slave.SelectedNode = node;
                if (node == null)
                {
                    //没有选中
                    treeView_Slave.ContextMenuStrip = contextMenuStrip_AddSlave;
                    contextMenuStrip_AddSlave.Show(Control.MousePosition);
                }
                else if (node.Parent == null && node.Index != 0)
                {
                    //选中从站，但不是网关【增加】【修改】【删除】【添加RPDO】【添加TPDO】【添加Upload SDO】【添加Download SDO】
                    treeView_Slave.ContextMenuStrip = contextMenuStrip_AddPsdo;
                    contextMenuStrip_AddPsdo.Show(Control.MousePosition);
                }
                else if (node.Parent != null)
                {
                    //pdo节点
                    treeView_Slave.ContextMenuStrip = contextMenuStrip_DeletePsdo;
                    contextMenuStrip_DeletePsdo.Show(Control.MousePosition);
                }
            }
            //单击左键
            else if (e.Button == MouseButtons.Left)
            {
                TreeNode node = treeView_Slave.GetNodeAt(e.X, e.Y);
                treeView_Slave.SelectedNode = node;
                if (node == null)
                {
                    //没有选中
                    return;
                }
                // Records the target of later grid edits and suppresses the edit handler while the
                // grid is rebuilt; the flag is turned back on at the end of this branch.
                nowTreeNode = node;
                dataGridView_MasterRefresh = false;
                int dataIndex = 0;
                if (node.Parent == null && node.Index == 0)
                {
                    //网关参数
                    nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_GW;
                    // A node gets the default struct on first view. The edit handler later
                    // replaces the Tag with a freshly built struct rather than changing this one.
                    if (node.Tag == null) //如果结构体为空，初始化一下
                        node.Tag = gwDefaultValue;
                    GwStruct gw = (GwStruct)node.Tag;
                    refreshGwDataGridView(gw);
                }
                else if (node.Parent == null && node.Index != 0)
                {
                    //从站ID
                    nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_SLV;
                    dataGridView_Master.Rows.Clear();

                    dataGridView_Master.Rows.Add();
                    dataGridView_Master.Rows[dataIndex].Cells[0].Value = "从站ID";
                    // The slave ID is shown read-only. Changing it goes through the Modify menu,
                    // and the edit handler has no branch for this node type.
                    dataGridView_Master.Rows[dataIndex].Cells[1].Value = node.Text;
                    dataGridView_Master.Rows[dataIndex++].Cells[1].ReadOnly = true; //是只读的，不能被修改
                }
                else if (node.Parent != null)
                {
                    //pdo
                    switch (node.Text)
                    {
                        // RPDO layout is one COB-ID row followed by eight mapping rows; the PDO
                        // branch of the edit handler reads these nine rows back in this order. The
                        // COB-ID uses X3, so 0x201 appears as "201", and map entries use X8.
                        case "RPDO":
                            nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_PDO;
                            if (node.Tag == null)
                                node.Tag = rpdoDefaultValue;

                            PdoStruct rpdo = (PdoStruct)node.Tag;
                            int rpdoIndex = 0;
                            dataGridView_Master.Rows.Clear();

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[rpdoIndex].Cells[0].Value = "COB-ID(HEX)";
                            dataGridView_Master.Rows[rpdoIndex++].Cells[1].Value = rpdo.cobId.ToString("X3");

                            for (int i = 0; i < 8; i++)
                            {
                                dataGridView_Master.Rows.Add();
                                dataGridView_Master.Rows[rpdoIndex].Cells[0].Value = "映射参数" + (i + 1) + "(HEX)";
                                dataGridView_Master.Rows[rpdoIndex++].Cells[1].Value = rpdo.map[i].ToString("X8");
                            }
                            break;

                        case "TPDO":
                            // RPDO and TPDO nodes share TREE_NODE_TYPE_PDO, so the edit handler
                            // builds the same struct for both. transCurrWinToParm sets the type
                            // byte later from the node Text.
                            nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_PDO;
                            if (node.Tag == null)
                                node.Tag = tpdoDefaultValue;

                            PdoStruct tpdo = (PdoStruct)node.Tag;
                            int tpdoIndex = 0;
                            dataGridView_Master.Rows.Clear();

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[tpdoIndex].Cells[0].Value = "COB-ID(HEX)";
                            dataGridView_Master.Rows[tpdoIndex++].Cells[1].Value = tpdo.cobId.ToString("X3");

                            for (int i = 0; i < 8; i++)
                            {
                                dataGridView_Master.Rows.Add();
                                dataGridView_Master.Rows[tpdoIndex].Cells[0].Value = "映射参数" + (i + 1) + "(HEX)";
                                dataGridView_Master.Rows[tpdoIndex++].Cells[1].Value = tpdo.map[i].ToString("X8");
                            }
                            break;

                        case "Upload SDO":
                            // Both SDO kinds share one node type and a three-row layout: index in
                            // X4, sub-index in X2 and byte count in decimal. The SDO branch of the
                            // edit handler parses them in that order.
                            nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_SDO;
                            if (node.Tag == null)
                                node.Tag = upSdoDefaultValue;

                            SdoStruct upSdo = (SdoStruct)node.Tag;
                            int upSdoIndex = 0;
                            dataGridView_Master.Rows.Clear();

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[upSdoIndex].Cells[0].Value = "索引(HEX)";
                            dataGridView_Master.Rows[upSdoIndex++].Cells[1].Value = upSdo.index.ToString("X4");

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[upSdoIndex].Cells[0].Value = "子索引(HEX)";
                            dataGridView_Master.Rows[upSdoIndex++].Cells[1].Value = upSdo.subIdx.ToString("X2");

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[upSdoIndex].Cells[0].Value = "字节数(1-4)";
                            dataGridView_Master.Rows[upSdoIndex++].Cells[1].Value = upSdo.byteLen.ToString();

                            break;

                        case "Download SDO":
                            nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_SDO;
                            if (node.Tag == null)
                                node.Tag = dnSdoDefaultValue;

                            SdoStruct dnSdo = (SdoStruct)node.Tag;
                            int dnSdoIndex = 0;
                            dataGridView_Master.Rows.Clear();

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[dnSdoIndex].Cells[0].Value = "索引(HEX)";
                            dataGridView_Master.Rows[dnSdoIndex++].Cells[1].Value = dnSdo.index.ToString("X4");

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[dnSdoIndex].Cells[0].Value = "子索引(HEX)";
                            dataGridView_Master.Rows[dnSdoIndex++].Cells[1].Value = dnSdo.subIdx.ToString("X2");

                            dataGridView_Master.Rows.Add();
                            dataGridView_Master.Rows[dnSdoIndex].Cells[0].Value = "字节数(1-4)";
                            dataGridView_Master.Rows[dnSdoIndex++].Cells[1].Value = dnSdo.byteLen.ToString();

                            break;
                    }
                }
                dataGridView_MasterRefresh = true;
            }
        }
        private void ToolStripMenuItem_AddSlaveClick(object sender, System.EventArgs e)
        {
            //增加CANOPEN从站
            TreeNode selectNode = treeView_Slave.SelectedNode;
            // Acts only when the right-click landed on empty space, which leaves SelectedNode
            // null. Nodes.Count includes the gateway root, so the check below blocks once 21 roots
            // exist. That allows up to 20 slaves, matching the 20-entry slvList in
            // transCurrWinToParm.
            if (selectNode == null)//没有选中的节点时
            {
                //从站ID，结构体 Tag
                if (treeView_Slave.Nodes.Count > 20)
                {
                    MessageBox.Show("从站数量已达上限(20)", "ERROR");
                    return;
                }
                // Cancelling the box returns an empty string, which ends the handler silently.
                String str = Microsoft.VisualBasic.Interaction.InputBox("CANOPEN从站地址(1-127)", "添加CANOPEN从站", "1", -1, -1);
                if (str == "") return;
                byte slvId;
                // The only check is byte.TryParse, so any whole number from 0 to 255 is accepted.
                // The text is stored as typed and later parsed with Convert.ToByte.
                if (!byte.TryParse(str, out slvId))
                {
                    MessageBox.Show("从站ID错误", "ERROR");
                    return;
                }

                // Duplicates are found by exact text comparison, so "1" and "01" count as
                // different even though both parse to ID 1.
                foreach (TreeNode node in treeView_Slave.Nodes)
                {
                    if (str == node.Text)
                    {
                        MessageBox.Show("从站ID重复", "ERROR");
                        return;
                    }
                }
                TreeNode newNode = new TreeNode();
                newNode.Text = str;
                treeView_Slave.Nodes.Add(newNode);
                treeView_Slave.SelectedNode = newNode;
            }
        }
        /// <summary>
        /// Changes only the Text. Child PDO and SDO nodes stay attached, and transCurrWinToParm
        /// re-derives their slvId from the new Text.
        /// </summary>
        private void ToolStripMenuItem_ModifySlvClick(object sender, System.EventArgs e)
        {
            //修改CANOPEN从站地址
            TreeNode selectNode = treeView_Slave.SelectedNode;
            if (selectNode != null && selectNode.Parent == null && selectNode.Index != 0)
            {
                //从站ID，结构体 Tag
                String str = Microsoft.VisualBasic.Interaction.InputBox("CANOPEN从站地址(1-127)", "修改CANOPEN从站地址", "1", -1, -1);
                if (str == "") return;
                byte slvId;
                if (!byte.TryParse(str, out slvId))
                {
                    MessageBox.Show("从站ID错误", "ERROR");
                    return;
                }
                selectNode.Text = str;
            }
        }
        /// <summary>
        /// Removing a slave root removes its PDO and SDO children with it; the Index check excludes
        /// root 0.
        /// </summary>
        private void ToolStripMenuItem_DeleteSlvClick(object sender, System.EventArgs e)
        {
            //删除CANOPEN从站
            TreeNode selectNode = treeView_Slave.SelectedNode;
            if (selectNode != null && selectNode.Parent == null && selectNode.Index != 0)
            {
                treeView_Slave.Nodes.Remove(selectNode);
            }
        }

        /// <summary>
        /// The new child has no Tag. It receives rpdoDefaultValue when first clicked or when
        /// transCurrWinToParm flattens the tree, and the three handlers below work the same way
        /// with their own defaults.
        /// </summary>
        private void ToolStripMenuItem_AddRPDOClick(object sender, System.EventArgs e)
        {
            //添加RPDO
            TreeNode selectNode = treeView_Slave.SelectedNode;
            if (selectNode != null && selectNode.Parent == null && selectNode.Index != 0)
            {
                treeView_Slave.SelectedNode.Nodes.Add("RPDO");
            }
        }
        private void ToolStripMenuItem_AddTPDOClick(object sender, System.EventArgs e)
        {
            //添加TPDO
            TreeNode selectNode = treeView_Slave.SelectedNode;
            if (selectNode != null && selectNode.Parent == null && selectNode.Index != 0)
            {
                treeView_Slave.SelectedNode.Nodes.Add("TPDO");
            }
        }
        private void ToolStripMenuItem_AddUpSDOClick(object sender, System.EventArgs e)
        {
            //添加UpSDO
            TreeNode selectNode = treeView_Slave.SelectedNode;
            if (selectNode != null && selectNode.Parent == null && selectNode.Index != 0)
            {
                treeView_Slave.SelectedNode.Nodes.Add("Upload SDO");
            }
        }
        private void ToolStripMenuItem_AddDnSDOClick(object sender, System.EventArgs e)
        {
            //添加DnSDO
            TreeNode selectNode = treeView_Slave.SelectedNode;
            if (selectNode != null && selectNode.Parent == null && selectNode.Index != 0)
            {
                treeView_Slave.SelectedNode.Nodes.Add("Download SDO");
            }
        }

        /// <summary>
        /// Exceptions are ignored here, for instance the NullReferenceException raised when no card
        /// was ever selected and the threads do not exist. Environment.Exit then ends the process
        /// regardless.
        /// </summary>
        private void PN_CANOPENFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                t1.Abort();   //关闭发送线程
                t2.Abort();   //关闭接收线程
                udpSocket.Close();
            }
            catch (Exception exec)
            {
            }
            Environment.Exit(0);
        }
        /// <summary>
        /// Removes only child nodes (Parent not null); slave roots have their own delete item.
        /// </summary>
        private void ToolStripMenuItem_DeletePsdoClick(object sender, System.EventArgs e)
        {
            //删除Psdo
            TreeNode selectNode = treeView_Slave.SelectedNode;
            if (selectNode != null && selectNode.Parent != null)
            {
                selectNode.Parent.Nodes.Remove(selectNode);
            }
        }
        /// <summary>
        /// Every cell change rebuilds the whole struct for the current node from all grid rows and
        /// replaces nowTreeNode.Tag, with nowTreeNodeType choosing the layout. Returns at once
        /// while a refresh is writing the grid.
        /// </summary>
        private void DataGridView_MasterCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView_MasterRefresh == false)
                return;
            int dataIndex = 0;
            string[] strarr;

            switch (nowTreeNodeType)
            {
                case (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_GW:
                    try
                    {
                        // In a fresh struct the nc fields and the map offsets start at 0.
                        // transCurrWinToParm recomputes the offsets before anything is sent or
                        // saved.
                        GwStruct gw = new GwStruct();
                        gw.tcpnet.tcp_addr = new byte[4];
                        gw.tcpnet.tcp_mask = new byte[4];
                        gw.tcpnet.tcp_gate = new byte[4];
                        dataIndex = 0;
                        // Convert.ToUInt16 throws FormatException for non-numeric text and
                        // OverflowException above 65535. Both are caught below, and the Tag keeps
                        // its previous value.
                        gw.tcpTimoMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        // Up to four dot-separated parts are read, and missing parts leave their
                        // bytes at 0, so "10.0.5" becomes 10,0,5,0. A part above 255 raises
                        // OverflowException.
                        strarr = dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString().Split('.');
                        for (int i = 0; i < strarr.Length && i < 4; i++)
                        {
                            gw.tcpnet.tcp_addr[i] = Convert.ToByte(strarr[i].ToString());
                        }
                        strarr = dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString().Split('.');
                        for (int i = 0; i < strarr.Length && i < 4; i++)
                        {
                            gw.tcpnet.tcp_mask[i] = Convert.ToByte(strarr[i].ToString());
                        }
                        strarr = dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString().Split('.');
                        for (int i = 0; i < strarr.Length && i < 4; i++)
                        {
                            gw.tcpnet.tcp_gate[i] = Convert.ToByte(strarr[i].ToString());
                        }
                        gw.baud = Convert.ToUInt32(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        gw.id = Convert.ToByte(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        if (dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString() == "不使能大小端转换")
                            gw.endian = 0;
                        else
                            gw.endian = 1;
                        // Besides storing heartGuard, this gives the row below the label that
                        // matches the chosen monitoring mode.
                        if (dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString() == "心跳")
                        {
                            gw.heartGuard = 0;
                            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "从站心跳超时时间(1-65535)ms";
                        }
                        else
                        {
                            gw.heartGuard = 1;
                            dataGridView_Master.Rows[dataIndex].Cells[0].Value = "从站节点守护超时时间(1-65535)ms";
                        }
                        gw.slvTimoMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        if (dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString() == "不使能NMT管理")
                            gw.nmt = 0;
                        else
                            gw.nmt = 1;
                        gw.syncPeriodMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        if (dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString() == "不接收紧急报文")
                            gw.emergEn = 0;
                        else
                            gw.emergEn = 1;
                        gw.rpdoPeridoMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        if (dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString() == "输出0")
                            gw.rpdoOffMode = 0;
                        else
                            gw.rpdoOffMode = 1;
                        gw.tpdoTimoMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        gw.sdoTimoMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        gw.upSdoPeriodMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        if (dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString() == "清零")
                            gw.upSdoErrTimoMode = 0;
                        else
                            gw.upSdoErrTimoMode = 1;
                        gw.dnSdoPeriodMs = Convert.ToUInt16(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        // Read without advancing so the ReadOnly toggle below hits the same row.
                        // Locking follows the dnSdoPeriodMs just parsed; entering 0 unlocks the
                        // retry count.
                        gw.dnSdoTryMax = Convert.ToByte(dataGridView_Master.Rows[dataIndex].Cells[1].Value.ToString());
                        if (gw.dnSdoPeriodMs != 0)
                            dataGridView_Master.Rows[dataIndex++].Cells[1].ReadOnly = true; //是只读的，不能被修改
                        else
                            dataGridView_Master.Rows[dataIndex++].Cells[1].ReadOnly = false;  //可以被修改
                        if (dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString() == "输出0")
                            gw.dnSdoOffMode = 0;
                        else
                            gw.dnSdoOffMode = 1;

                        // Reached only if every row parsed, so a bad entry anywhere leaves the
                        // stored struct unchanged.
                        nowTreeNode.Tag = gw;
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("参数格式错误", "ERROR");
                    }
                    catch (OverflowException)
                    {
                        MessageBox.Show("参数超出范围", "ERROR");
                    }
                    break;

                // This branch serves RPDO and TPDO alike. The COB-ID is masked to 16 bits before
                // conversion so it cannot overflow; a parsed 0x1234A is stored as 0x234A. slvId,
                // type and bufOffset stay 0 here.
                case (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_PDO:
                    {
                        PdoStruct rpdo = new PdoStruct();
                        dataIndex = 0;
                        rpdo.cobId = Convert.ToUInt16(MyTool.HexStringToUint(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString()) & 0xffff);
                        rpdo.map = new UInt32[8];
                        for (int i = 0; i < 8; i++)
                        {
                            rpdo.map[i] = MyTool.HexStringToUint(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        }
                        nowTreeNode.Tag = rpdo;
                    }
                    break;

                case (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_SDO:
                    {
                        SdoStruct dnSdo = new SdoStruct();
                        dataIndex = 0;
                        // Index and sub-index are masked to 16 and 8 bits before conversion.
                        // byteLen is decimal and raises an exception above 255 or on non-numeric
                        // text.
                        dnSdo.index = Convert.ToUInt16(MyTool.HexStringToUint(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString()) & 0xffff);
                        dnSdo.subIdx = Convert.ToByte(MyTool.HexStringToUint(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString()) & 0xff);
                        dnSdo.byteLen = Convert.ToByte(dataGridView_Master.Rows[dataIndex++].Cells[1].Value.ToString());
                        nowTreeNode.Tag = dnSdo;
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Broadcasts a search frame and collects replies for about a second in receiveFlag mode 2.
        /// It then turns each complete 34-byte record into one line of the device list.
        /// </summary>
        private void Button_SearchGwClick(object sender, System.EventArgs e)
        {
            //搜索网络中网关
            sendBuffer[15] = Convert.ToByte(COMMAND_._SEARCH);  //协议命令字:搜索网络中网关
            sendBuffer[12] = 0x00;  //协议长度高字节
            sendBuffer[13] = 0x02;  //协议长度低字节
            // The frame is 16 bytes long. Length 2 covers bytes 14 and 15, following the sendCount
            // - 14 rule.
            sendCount = 16;
            sendFlag = 1;//允许发送的标志
            // receiveCount is zeroed before receiveFlag is armed so appends start at the beginning
            // of the buffer.
            receiveCount = 0;
            receiveFlag = 2;//接收搜索网关帧，广播
            MyTool.delay_ms(1000);  //延时1000ms
            sendFlag = 0;
            receiveFlag = 0;  //关闭发送\接收
            // Integer division drops a trailing partial record; for example, 70 received bytes
            // give two devices, and the last two bytes are ignored.
            int deviceNum = receiveCount / 34;
            listBox_Device.Items.Clear();
            byte[] tmp = new byte[34];
            for (int k = 0; k < deviceNum; k++)
            {
                for (int l = 0; l < 34; l++)
                {
                    tmp[l] = receiveBuffer[34 * k + l];
                }

                // Record layout: byte 1 echoes the search command, bytes 2–7 hold the MAC, 8–11
                // the IPv4 address, 12–31 a 20-byte UTF-8 name padded with NULs, and 32 and 33 the
                // two version numbers. Records with another command byte are skipped.
                if (tmp[1] == Convert.ToByte(COMMAND_._SEARCH))
                {
                    //MAC
                    string sMac = "";
                    for (int m = 2; m <= 7; m++)
                    {
                        // Six bytes written as two hex digits each and joined by colons always
                        // give 17 characters. Button_GetGwClick and Button_CfgGwClick rely on this
                        // when they cut the MAC from the start of the list line.
                        sMac += tmp[m].ToString("X2");
                        if (m != 7)
                        {
                            sMac += ":";
                        }
                    }
                    //ip
                    string gwIp = "";
                    for (int m = 8; m <= 11; m++)
                    {
                        gwIp += tmp[m];
                        if (m != 11)
                        {
                            gwIp += ".";
                        }
                    }
                    string sSerialNumber = System.Text.Encoding.UTF8.GetString(tmp, 12, 20).Replace("\0", "");


                    string ver = tmp[32].ToString();
                    string subVer = tmp[33].ToString();

                    string deviceInfo = "";
                    deviceInfo = deviceInfo + sMac + "     ";
                    deviceInfo += gwIp;
                    // Pads the address to 18 characters and the name to 25 so the columns line up
                    // under the header labels. A longer text makes len negative, which adds no
                    // padding.
                    int len = 18 - gwIp.Length;
                    for (int m = 0; m < len;m++)
                        deviceInfo += " ";  //字符串填充空格

                    deviceInfo += sSerialNumber;
                    len = 25 - sSerialNumber.Length;
                    for (int m = 0; m < len; m++)
                        deviceInfo += " ";  //字符串填充空格
                    deviceInfo = deviceInfo + "v" + ver;

                    for (int m = 0; m < 9; m++)
                        deviceInfo += " ";  //字符串填充空格
                    deviceInfo = deviceInfo + "v" + subVer;
                    listBox_Device.Items.Add(deviceInfo);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from a CanOpenMasterParm: root 0 holds the gateway struct, then
        /// one root per slave in slvList order, and under each slave its PDO children followed by
        /// its SDO children. Entries are attached by matching slvId with the slave's Text, so a PDO
        /// or SDO whose slvId matches no listed slave is not shown.
        /// </summary>
        private void transParmToWin(CanOpenMasterParm parm)
        {
            treeView_Slave.Nodes.Clear();
            TreeNode node1 = new TreeNode();
            node1.Text = "网关参数";
            treeView_Slave.Nodes.Add(node1);
            treeView_Slave.Nodes[0].Tag = parm.gw;          
            for (int i = 0; i < parm.slvNum; i++)
	        {
                TreeNode node = new TreeNode();
                node.Text = parm.slvList[i].id.ToString();
                treeView_Slave.Nodes.Add(node);
	        }
            foreach (TreeNode slave in this.treeView_Slave.Nodes)
            {
                if (slave.Text == "网关参数")
                    continue;
                for (int i = 0; i < parm.pdoNum; i++)
                {
                    // The slave Text came from id.ToString above, so Convert.ToByte round-trips
                    // it. Type 0 labels an RPDO, and any other type a TPDO.
                    if (parm.pdoList[i].slvId == Convert.ToByte(slave.Text))
                    {
                        TreeNode node = new TreeNode();
                        if (parm.pdoList[i].type == 0)
                            node.Text = "RPDO";
                        else
                            node.Text = "TPDO";
                        node.Tag = parm.pdoList[i];
                        TreeNode[] tns = new TreeNode[1];
                        tns[0] = node;
                        slave.Nodes.AddRange(tns);
                    }
                }
            }
            foreach (TreeNode slave in this.treeView_Slave.Nodes)
            {
                if (slave.Text == "网关参数")
                    continue;
                for (int i = 0; i < parm.sdoNum; i++)
                {
                    if (parm.sdoList[i].slvId == Convert.ToByte(slave.Text))
                    {
                        TreeNode node = new TreeNode();
                        if (parm.sdoList[i].type == 0)
                            node.Text = "Upload SDO";
                        else
                            node.Text = "Download SDO";
                        node.Tag = parm.sdoList[i];
                        TreeNode[] tns = new TreeNode[1];
                        tns[0] = node;
                        slave.Nodes.AddRange(tns);
                    }
                }
            }
        }
        /// <summary>
        /// Handles the first selected list line only. It reads the gateway block and then the
        /// slave, PDO and SDO lists, stops with a numbered error message at the first block that
        /// fails, and fills the tree only after all four succeed.
        /// </summary>
        private void Button_GetGwClick(object sender, System.EventArgs e)
        {
            //获取网关参数
            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    string selectstr = listBox_Device.Items[i].ToString();  //从listbox中提取MAC地址
                    // The first 17 characters of the line are the MAC text. They are ASCII, so the
                    // round trip through Encoding.Default and UTF8 leaves them intact, and
                    // splitting at ':' yields six hex parts.
                    var s = System.Text.Encoding.Default.GetBytes(selectstr);
                    string GW_MACstr = System.Text.Encoding.UTF8.GetString(s, 0, 17);
                    char[] charSplitArr = { ':' };     //通过MAC地址中的分割符：把链接转成数组类型的字符串
                    string[] MacIp = GW_MACstr.Split(charSplitArr);

                    sendBuffer[12] = 0x00;
                    // A read request is 24 bytes: the header, length 10 (bytes 14–23), the
                    // command, the MAC at 16–21, the item at 22 and the start index at 23.
                    sendBuffer[13] = 0x0a; //载荷长度 10
                    sendBuffer[15] = Convert.ToByte(COMMAND_._RD_CFG);  //协议命令字:读取网关参数到计算机
                    for (int j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(MacIp[j]);
                    }

                    CanOpenMasterParm parm = new CanOpenMasterParm();
                    // The array lengths match the SizeConst values of CanOpenMasterParm and bound
                    // the index checks on chunked replies.
                    parm.slvList = new SlaveStruct[20];
                    parm.slvNum = 0;
                    parm.pdoList = new PdoStruct[200];
                    parm.pdoNum = 0;
                    parm.sdoList = new SdoStruct[100];
                    parm.sdoNum = 0;

                    int i2 = 0;
                    /**************************获取网关NV_CONFIG参数****************/
                    {
                        sendBuffer[22] = Convert.ToByte(PARM_._GW);  //参数项目类型
                        // Up to four attempts, each waiting for at most 150 one-millisecond
                        // sleeps; Sleep(1) can last longer than a millisecond. i2 reaches 4 only
                        // when every attempt timed out or returned the wrong item, and the check
                        // below turns that into the error.
                        for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                        {
                            sendCount = 24;
                            sendFlag = 1;//允许发送的标志
                            receiveCount = 0;
                            receiveFlag = 1;//接收配置网关帧
                            int delaytime = 0;
                            // The poll ends on the first non-zero receiveCount, so a stray
                            // datagram also ends it. The echo check below then rejects that
                            // datagram and the next attempt starts.
                            while (receiveCount == 0)
                            {
                                Thread.Sleep(1);  //延时1ms
                                delaytime++;
                                if (delaytime >= 150)
                                {
                                    break;
                                }
                            }
                            // Both flags are dropped before checking, so receiveMsg discards
                            // datagrams that arrive during the check instead of letting them
                            // overwrite receiveBuffer.
                            sendFlag = 0;
                            receiveFlag = 0;  //关闭发送\接收
                            // A reply counts only if byte 8 echoes the requested item; the gateway
                            // block is then unmarshalled from byte 12.
                            if (receiveCount > 0)
                            {
                                //判断协议头
                                if (receiveBuffer[8] == sendBuffer[22])
                                {
                                    parm.gw = (GwStruct)MyTool.byteArrayToStruct(receiveBuffer, 12, typeof(GwStruct));
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        if (i2 > 3)
                        {
                            MessageBox.Show("获取网关参数失败1，请重试", "ERROR");
                            return;
                        }
                    }
                    /**************************获取网关从站列表参数****************/
                    {
                        // The slave list is read in chunks. Byte 23 asks for a start index, and a
                        // reply must echo it at byte 9, give its entry count at byte 10 and fit
                        // start + count within the 20-entry array. A byte 11 of 0xff marks the
                        // last chunk; otherwise sIndex moves on by the count and the next chunk is
                        // requested.
                        sendBuffer[22] = Convert.ToByte(PARM_._SLV_LIST);  //参数项目类型
                        bool finishflag;
                        byte sIndex = 0; //每次起始索引
                        do
                        {
                            finishflag = false;
                            sendBuffer[23] = sIndex; //每次起始索引

                            for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                            {
                                sendCount = 24;
                                sendFlag = 1;//允许发送的标志
                                receiveCount = 0;
                                receiveFlag = 1;//接收配置网关帧
                                int delaytime = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);  //延时1ms
                                    delaytime++;
                                    if (delaytime >= 150)
                                    {
                                        break;
                                    }
                                }
                                sendFlag = 0;
                                receiveFlag = 0;  //关闭发送\接收
                                if (receiveCount > 0)
                                {
                                    //判断协议头
                                    if (receiveBuffer[8] == sendBuffer[22] && receiveBuffer[9] == sendBuffer[23]
                                        && receiveBuffer[9] + receiveBuffer[10] <= parm.slvList.Length)
                                    {
                                        // Entries are unmarshalled back to back from byte 12 with
                                        // Marshal.SizeOf as the stride, 4 bytes for SlaveStruct,
                                        // and stored at their absolute index.
                                        for (int j = 0; j < receiveBuffer[10]; j++)
                                            parm.slvList[receiveBuffer[9]+j] = (SlaveStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(parm.slvList[0]) * j, typeof(SlaveStruct));
                                        sIndex += receiveBuffer[10];  //下一次起始索引
                                        if (receiveBuffer[11] != 0xff)
                                            break;  //继续获取下一段从站列表参数
                                        else
                                        {
                                            // The final chunk's start plus its count is the total;
                                            // for example, start 0 and count 3 give three slaves.
                                            parm.slvNum = Convert.ToByte(receiveBuffer[9] + receiveBuffer[10]);  //网关已配置从站个数
                                            finishflag = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            // i2 > 3 means all four attempts for this chunk failed; chunks already
                            // received are dropped along with parm.
                            if (i2 > 3)
                            {
                                MessageBox.Show("获取网关参数失败2，请重试", "ERROR");
                                return;
                            }
                        } while (finishflag == false);
                    }
                    /**************************获取网关pdo列表参数****************/
                    {
                        // Same chunk protocol as the slave list, bounded by the 200-entry pdoList,
                        // with 40-byte PdoStruct entries.
                        sendBuffer[22] = Convert.ToByte(PARM_._PDO_LIST);  //参数项目类型
                        bool finishflag;
                        byte sIndex = 0; //每次起始索引
                        do
                        {
                            finishflag = false;
                            sendBuffer[23] = sIndex; //每次起始索引

                            for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                            {
                                sendCount = 24;
                                sendFlag = 1;//允许发送的标志
                                receiveCount = 0;
                                receiveFlag = 1;//接收配置网关帧
                                int delaytime = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);  //延时1ms
                                    delaytime++;
                                    if (delaytime >= 150)
                                    {
                                        break;
                                    }
                                }
                                sendFlag = 0;
                                receiveFlag = 0;  //关闭发送\接收
                                if (receiveCount > 0)
                                {
                                    //判断协议头
                                    if (receiveBuffer[8] == sendBuffer[22] && receiveBuffer[9] == sendBuffer[23]
                                        && receiveBuffer[9] + receiveBuffer[10] <= parm.pdoList.Length)
                                    {
                                        for (int j = 0; j < receiveBuffer[10]; j++)
                                            parm.pdoList[receiveBuffer[9] + j] = (PdoStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(parm.pdoList[0]) * j, typeof(PdoStruct));
                                        sIndex += receiveBuffer[10];  //下一次起始索引
                                        if (receiveBuffer[11] != 0xff)
                                            break;  //继续获取下一段pdo列表参数
                                        else
                                        {
                                            parm.pdoNum = Convert.ToByte(receiveBuffer[9] + receiveBuffer[10]);  //网关已配置pdo个数
                                            finishflag = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (i2 > 3)
                            {
                                MessageBox.Show("获取网关参数失败3，请重试", "ERROR");
                                return;
                            }
                        } while (finishflag == false);
                    }

                    /**************************获取网关sdo列表参数****************/
                    {
                        // Same chunk protocol again, bounded by the 100-entry sdoList, with 8-byte
                        // SdoStruct entries.
                        sendBuffer[22] = Convert.ToByte(PARM_._SDO_LIST);  //参数项目类型
                        bool finishflag;
                        byte sIndex = 0; //每次起始索引
                        do
                        {
                            finishflag = false;
                            sendBuffer[23] = sIndex; //每次起始索引

                            for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                            {
                                sendCount = 24;
                                sendFlag = 1;//允许发送的标志
                                receiveCount = 0;
                                receiveFlag = 1;//接收配置网关帧
                                int delaytime = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);  //延时1ms
                                    delaytime++;
                                    if (delaytime >= 150)
                                    {
                                        break;
                                    }
                                }
                                sendFlag = 0;
                                receiveFlag = 0;  //关闭发送\接收
                                if (receiveCount > 0)
                                {
                                    //判断协议头
                                    if (receiveBuffer[8] == sendBuffer[22] && receiveBuffer[9] == sendBuffer[23]
                                        && receiveBuffer[9] + receiveBuffer[10] <= parm.sdoList.Length)
                                    {
                                        for (int j = 0; j < receiveBuffer[10]; j++)
                                            parm.sdoList[receiveBuffer[9] + j] = (SdoStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(parm.sdoList[0]) * j, typeof(SdoStruct));
                                        sIndex += receiveBuffer[10];  //下一次起始索引
                                        if (receiveBuffer[11] != 0xff)
                                            break;  //继续获取下一段sdo列表参数
                                        else
                                        {
                                            parm.sdoNum = Convert.ToByte(receiveBuffer[9] + receiveBuffer[10]);  //网关已配置sdo个数
                                            finishflag = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (i2 > 3)
                            {
                                MessageBox.Show("获取网关参数失败4，请重试", "ERROR");
                                return;
                            }
                        } while (finishflag == false);
                    }

                    // After all four blocks succeed, the tree is rebuilt and the gateway node
                    // shown. nowTreeNode is pointed at the new root because the old nodes were
                    // discarded, and the refresh flag is cleared around the grid rebuild so the
                    // rebuild is not read back as an edit.
                    transParmToWin(parm);
                    treeView_Slave.SelectedNode = treeView_Slave.Nodes[0];
                    nowTreeNode = treeView_Slave.Nodes[0];
                    nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_GW;
                    dataGridView_MasterRefresh = false;
                    refreshGwDataGridView(parm.gw);
                    dataGridView_MasterRefresh = true;
                    MessageBox.Show("获取网关参数成功", "SUCCESS");
                    return;
                }
            }
            // Reached only when no list line is selected, since a selected line always returns
            // inside the loop.
            MessageBox.Show("未选中设备", "ERROR");
        }
        /// <summary>
        /// Flattens the tree into a CanOpenMasterParm and gives each item a byte offset from one of
        /// two running counters, mbTcpI and mbTcpO, filling the three mapping tables as a side
        /// effect. Offsets are assigned in a fixed order: NMT, emergency, one status byte per
        /// slave, PDOs per slave, then SDOs per slave, so inserting anything earlier shifts every
        /// later offset. Values counted in mbTcpI appear under the tables' -O column header, and
        /// values counted in mbTcpO under -I.
        /// </summary>
        private CanOpenMasterParm transCurrWinToParm()
        {
            int pnIndex = 0;
            dataGridView_SlvMapPn.Rows.Clear();
            dataGridView_PdoMapPn.Rows.Clear();
            dataGridView_SdoMapPn.Rows.Clear();

            CanOpenMasterParm parm = new CanOpenMasterParm();
            parm.slvList = new SlaveStruct[20];
            parm.slvNum = 0;
            parm.pdoList = new PdoStruct[200];
            parm.pdoNum = 0;
            parm.sdoList = new SdoStruct[100];
            parm.sdoNum = 0;
            // Guarantees a gateway block exists even if the gateway node was never clicked.
            if (treeView_Slave.Nodes[0].Tag == null)
                treeView_Slave.Nodes[0].Tag = gwDefaultValue;
            parm.gw = (GwStruct)treeView_Slave.Nodes[0].Tag;
            // Worked example: NMT and emergency on, two slaves, one RPDO mapping 8 and 16 bits,
            // one TPDO mapping 32 bits. mbTcpI gives the NMT request bytes 0–2, the emergency
            // response byte 3 and the RPDO bytes 4 and 5–6, ending at 7. mbTcpO gives the NMT
            // response byte 0, the emergency request bytes 1–11, the slave status bytes 12 and 13
            // and the TPDO bytes 14–17, ending at 18.
            ushort mbTcpI = 0;
            ushort mbTcpO = 0;
            if(parm.gw.nmt != 0)
            {
                parm.gw.nmtReqOffset = mbTcpI;
                mbTcpI += 3;
                parm.gw.nmtResOffset = mbTcpO;
                mbTcpO += 1;

                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "nmt请求序号";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[2].Value = parm.gw.nmtReqOffset+" / 1";
                pnIndex++;
                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "nmt请求从站ID";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[2].Value = (parm.gw.nmtReqOffset + 1) + " / 1";
                pnIndex++;
                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "nmt请求从站状态";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[2].Value = (parm.gw.nmtReqOffset + 2) + " / 1";
                pnIndex++;
                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "nmt响应序号";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[1].Value = parm.gw.nmtResOffset+ " / 1";
                pnIndex++;
            }
            if(parm.gw.emergEn != 0)
            {
                parm.gw.emergReqOffset = mbTcpO;
                mbTcpO += 11;
                parm.gw.emergResOffset = mbTcpI;
                mbTcpI += 1;
                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "紧急事件请求序号";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[1].Value = parm.gw.emergReqOffset + " / 1";
                pnIndex++;
                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "紧急事件请求ID";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[1].Value = (parm.gw.emergReqOffset + 1) + " / 2";
                pnIndex++;
                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "紧急事件请求内容";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[1].Value = (parm.gw.emergReqOffset+3)+" / 8";
                pnIndex++;
                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "紧急事件响应序号";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[2].Value = parm.gw.emergResOffset + " / 1";
                pnIndex++;
            }

            // Root order defines slvList order, and each slave gets one status byte on the O
            // counter. The gateway root is skipped by its Text.
            foreach (TreeNode slave in this.treeView_Slave.Nodes)
            {
                if (slave.Text == "网关参数")
                    continue;
                // The slave ID comes from parsing the node Text, so the Text must be a decimal
                // number from 0 to 255.
                parm.slvList[parm.slvNum].id = Convert.ToByte(slave.Text);
                parm.slvList[parm.slvNum].bufOffset = mbTcpO;
                mbTcpO += 1;

                dataGridView_SlvMapPn.Rows.Add();
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[0].Value = "COE 从站 "+slave.Text+" 状态";
                dataGridView_SlvMapPn.Rows[pnIndex].Cells[1].Value = parm.slvList[parm.slvNum].bufOffset + " / 1";
                pnIndex++;
                parm.slvNum++;
            }
            // Row numbering restarts because each table fills its own grid.
            pnIndex = 0;
            foreach (TreeNode slave in this.treeView_Slave.Nodes)
            {
                if (slave.Text == "网关参数")
                    continue;
                if (slave.Nodes.Count <= 0)
                    continue;
                //逐个pdo解析
                foreach (TreeNode psdo in slave.Nodes)
                {
                    // Unboxing copies the Tag struct, so setting slvId, type and bufOffset on the
                    // list entry leaves the Tag's own fields as they were. slvId and type come
                    // from the parent Text and this node's Text, not from the Tag.
                    if (psdo.Text == "RPDO")
                    {
                        if (psdo.Tag == null)
                            psdo.Tag = rpdoDefaultValue;
                        parm.pdoList[parm.pdoNum] = (PdoStruct)psdo.Tag;
                        parm.pdoList[parm.pdoNum].slvId = Convert.ToByte(slave.Text);
                        parm.pdoList[parm.pdoNum].type = 0;
                        parm.pdoList[parm.pdoNum].bufOffset = mbTcpI;
                        for (int i = 0; i < 8; i++)
                        {
                            // Only the low byte of each mapping entry counts, read as a bit
                            // length. 8, 16 or 32 reserve 1, 2 or 4 bytes and add a table row, and
                            // any other value reserves nothing; for example, 0x60400010 reserves 2
                            // bytes.
                            byte map = Convert.ToByte(parm.pdoList[parm.pdoNum].map[i] & 0xff);
                            switch (map)
                            {
                                case 8:
                                    mbTcpI += 1;
                                    dataGridView_PdoMapPn.Rows.Add();
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[0].Value = parm.pdoList[parm.pdoNum].slvId;
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[1].Value = "RPDO";
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[2].Value = parm.pdoList[parm.pdoNum].cobId.ToString("X3");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[3].Value = parm.pdoList[parm.pdoNum].map[i].ToString("X8");
                                    // The row shows where the bytes just reserved begin, found by
                                    // subtracting the size from the advanced counter.
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[5].Value = (mbTcpI-1)+" / 1";
                                    pnIndex++;
                                    break;
                                case 16:
                                    mbTcpI += 2;
                                    dataGridView_PdoMapPn.Rows.Add();
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[0].Value = parm.pdoList[parm.pdoNum].slvId;
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[1].Value = "RPDO";
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[2].Value = parm.pdoList[parm.pdoNum].cobId.ToString("X3");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[3].Value = parm.pdoList[parm.pdoNum].map[i].ToString("X8");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[5].Value = (mbTcpI - 2) + " / 2";
                                    pnIndex++;
                                    break;
                                case 32:
                                    mbTcpI += 4;
                                    dataGridView_PdoMapPn.Rows.Add();
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[0].Value = parm.pdoList[parm.pdoNum].slvId;
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[1].Value = "RPDO";
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[2].Value = parm.pdoList[parm.pdoNum].cobId.ToString("X3");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[3].Value = parm.pdoList[parm.pdoNum].map[i].ToString("X8");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[5].Value = (mbTcpI - 4) + " / 4";
                                    pnIndex++;
                                    break;
                                default:
                                    break;
                            }
                        }
                        parm.pdoNum++;
                    }
                    else if (psdo.Text == "TPDO")
                    {
                        if (psdo.Tag == null)
                            psdo.Tag = tpdoDefaultValue;
                        parm.pdoList[parm.pdoNum] = (PdoStruct)psdo.Tag;
                        parm.pdoList[parm.pdoNum].slvId = Convert.ToByte(slave.Text);
                        parm.pdoList[parm.pdoNum].type = 1;
                        // TPDOs draw from the O counter with the same size rule, and their rows go
                        // in column 4.
                        parm.pdoList[parm.pdoNum].bufOffset = mbTcpO;

                        for (int i = 0; i < 8; i++)
                        {
                            byte map = Convert.ToByte(parm.pdoList[parm.pdoNum].map[i] & 0xff);
                            switch (map)
                            {
                                case 8:
                                    mbTcpO += 1;
                                    dataGridView_PdoMapPn.Rows.Add();
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[0].Value = parm.pdoList[parm.pdoNum].slvId;
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[1].Value = "TPDO";
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[2].Value = parm.pdoList[parm.pdoNum].cobId.ToString("X3");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[3].Value = parm.pdoList[parm.pdoNum].map[i].ToString("X8");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[4].Value = (mbTcpO - 1) + " / 1";
                                    pnIndex++;
                                    break;
                                case 16:
                                    mbTcpO += 2;
                                    dataGridView_PdoMapPn.Rows.Add();
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[0].Value = parm.pdoList[parm.pdoNum].slvId;
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[1].Value = "TPDO";
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[2].Value = parm.pdoList[parm.pdoNum].cobId.ToString("X3");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[3].Value = parm.pdoList[parm.pdoNum].map[i].ToString("X8");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[4].Value = (mbTcpO - 2) + " / 2";
                                    pnIndex++;
                                    break;
                                case 32:
                                    mbTcpO += 4;
                                    dataGridView_PdoMapPn.Rows.Add();
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[0].Value = parm.pdoList[parm.pdoNum].slvId;
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[1].Value = "TPDO";
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[2].Value = parm.pdoList[parm.pdoNum].cobId.ToString("X3");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[3].Value = parm.pdoList[parm.pdoNum].map[i].ToString("X8");
                                    dataGridView_PdoMapPn.Rows[pnIndex].Cells[4].Value = (mbTcpO - 4) + " / 4";
                                    pnIndex++;
                                    break;
                                default:
                                    break;
                            }
                        }
                        parm.pdoNum++;
                    }
                }
            }
            pnIndex = 0;
            foreach (TreeNode slave in this.treeView_Slave.Nodes)
            {
                if (slave.Text == "网关参数")
                    continue;
                if (slave.Nodes.Count <= 0)
                    continue;
                //逐个sdo解析
                foreach (TreeNode psdo in slave.Nodes)
                {
                    if (psdo.Text == "Upload SDO")
                    {
                        if (psdo.Tag == null)
                            psdo.Tag = upSdoDefaultValue;
                        parm.sdoList[parm.sdoNum] = (SdoStruct)psdo.Tag;
                        parm.sdoList[parm.sdoNum].slvId = Convert.ToByte(slave.Text);
                        parm.sdoList[parm.sdoNum].type = 0;
                        parm.sdoList[parm.sdoNum].bufOffset = mbTcpO;
                        mbTcpO += parm.sdoList[parm.sdoNum].byteLen;

                        dataGridView_SdoMapPn.Rows.Add();
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[0].Value = parm.sdoList[parm.sdoNum].slvId;
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[1].Value = "Upload SDO";
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[2].Value = parm.sdoList[parm.sdoNum].index.ToString("X4");
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[3].Value = parm.sdoList[parm.sdoNum].subIdx.ToString("X2");
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[4].Value = parm.sdoList[parm.sdoNum].byteLen;
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[5].Value = parm.sdoList[parm.sdoNum].bufOffset + " / " + parm.sdoList[parm.sdoNum].byteLen;
                        pnIndex++;

                        parm.sdoNum++;
                    }
                    else if (psdo.Text == "Download SDO")
                    {
                        if (psdo.Tag == null)
                            psdo.Tag = dnSdoDefaultValue;
                        parm.sdoList[parm.sdoNum] = (SdoStruct)psdo.Tag;
                        parm.sdoList[parm.sdoNum].slvId = Convert.ToByte(slave.Text);
                        parm.sdoList[parm.sdoNum].type = 1;
                        parm.sdoList[parm.sdoNum].bufOffset = mbTcpI;
                        mbTcpI += parm.sdoList[parm.sdoNum].byteLen;

                        dataGridView_SdoMapPn.Rows.Add();
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[0].Value = parm.sdoList[parm.sdoNum].slvId;
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[1].Value = "Download SDO";
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[2].Value = parm.sdoList[parm.sdoNum].index.ToString("X4");
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[3].Value = parm.sdoList[parm.sdoNum].subIdx.ToString("X2");
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[4].Value = parm.sdoList[parm.sdoNum].byteLen;
                        dataGridView_SdoMapPn.Rows[pnIndex].Cells[6].Value = (parm.sdoList[parm.sdoNum].bufOffset) + " / " + parm.sdoList[parm.sdoNum].byteLen;
                        pnIndex++;

                        parm.sdoNum++;
                    }
                }
            }
            // The returned struct holds slvNum, pdoNum and sdoNum entries at the front of each
            // array; the remaining slots keep default values.
            return parm;
        }
        /// <summary>
        /// Recomputes offsets only to refresh the three mapping tables. The returned struct is
        /// discarded, and the only change to the tree is the default Tags given to unedited nodes.
        /// </summary>
        private void Button_PnMapClick(object sender, System.EventArgs e)
        {
            //计算映射【网关参数】【从站参数】
            transCurrWinToParm();
        }
        /// <summary>
        /// Writes the current tree to the first selected gateway: the gateway block, then the
        /// slave, PDO and SDO lists in chunks. Each frame is tried up to four times and must be
        /// acknowledged by an echo of the item, plus the start index for the lists. Stops with a
        /// numbered message at the first block that fails.
        /// </summary>
        private void Button_CfgGwClick(object sender, System.EventArgs e)
        {
            //配置网关
            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    string selectstr = listBox_Device.Items[i].ToString();  //从listbox中提取MAC地址
                    var s = System.Text.Encoding.Default.GetBytes(selectstr);
                    string GW_MACstr = System.Text.Encoding.UTF8.GetString(s, 0, 17);
                    char[] charSplitArr = { ':' };     //通过MAC地址中的分割符：把链接转成数组类型的字符串
                    string[] MacIp = GW_MACstr.Split(charSplitArr);

                    sendBuffer[15] = Convert.ToByte(COMMAND_._CFG_DEV);  //协议命令字:配置网关
                    for (int j = 0; j < 6; j++)
                    {
                        sendBuffer[16 + j] = (byte)MyTool.HexStringToUint(MacIp[j]);
                    }

                    // Offsets are recomputed here, so the mapping tables always match what is
                    // being sent.
                    CanOpenMasterParm parm = transCurrWinToParm();
                    int index=0;
                    int i2 = 0;
                    /***********************发送配置网关NV_CONFIG参数*******************/
                    {
                        // The item type goes at byte 22, byte 23 is skipped, and the marshalled
                        // gateway block starts at byte 24.
                        index = 22;
                        sendBuffer[index++] = Convert.ToByte(PARM_._GW);  //参数项目类型
                        index = 24;
                        byte[] reArray = MyTool.structToByteArray(parm.gw);
                        for (int i3 = 0; i3 < reArray.Length; i3++)
                            sendBuffer[index++] = reArray[i3];
                        // The length counts from byte 14 to the end, so a gateway block of N bytes
                        // gives N + 10.
                        sendBuffer[12] = Convert.ToByte((index - 14) >> 8 & 0xff);  //载荷长度
                        sendBuffer[13] = Convert.ToByte((index - 14) & 0xff);  //载荷长度
                        for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                        {
                            sendCount = index;
                            sendFlag = 1;//允许发送的标志
                            receiveCount = 0;
                            receiveFlag = 1;//接收配置网关帧
                            int delaytime = 0;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep(1);  //延时1ms
                                delaytime++;
                                if (delaytime >= 150)
                                {
                                    break;
                                }
                            }
                            sendFlag = 0;
                            receiveFlag = 0;  //关闭发送\接收
                            // An acknowledgement needs at least 9 bytes so that byte 8 exists, and
                            // byte 8 must echo the item type.
                            if (receiveCount >= 9)
                            {
                                //判断协议头
                                if (receiveBuffer[8] == sendBuffer[22])
                                {
                                    break;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        if (i2 > 3)
                        {
                            MessageBox.Show("配置网关失败1，请重试", "ERROR");
                            return;
                        }
                    }
                    /***********************发送配置网关从站列表参数*******************/
                    {
                        // Chunk header: byte 23 is the start index, 24 the entry count and 25
                        // either 0xff for the last chunk or 1 otherwise, with entries from byte
                        // 28. A full chunk of 128 SlaveStructs at 4 bytes each is 512 bytes, so at
                        // most 20 slaves always fit in one chunk.
                        sendBuffer[22] = Convert.ToByte(PARM_._SLV_LIST);  //参数项目类型
                        byte sIndex = 0;  //每次写入开始索引
                        byte  reLen;    //本次写入个数
                        // An empty list still goes out once, as a final chunk with count 0,
                        // because the loop condition is checked only after the first send.
                        do
                        {
                            index = 23;
                            reLen = 0;
                            sendBuffer[index++] = sIndex;  //参数每次写入开始索引

                            // When 128 or fewer entries remain, this chunk is the final one.
                            if(parm.slvNum-sIndex <= 128)
                            {
                                reLen = Convert.ToByte(parm.slvNum - sIndex);
                                sendBuffer[index++] = reLen;
                                sendBuffer[index++] = 0xff; //最后一次
                            }
                            else
                            {
                                reLen = 128;
                                sendBuffer[index++] = reLen;
                                sendBuffer[index++] = 1;  //中间
                            }

                            index = 28; //从站列表开始
                            //解析128个从站列表参数 ByteArray
                            for (int i3 = 0; i3 < reLen; i3++)
                            {
                                byte[] reArray = MyTool.structToByteArray(parm.slvList[sIndex+i3]);
                                for (int j = 0; j < reArray.Length; j++)
                                    sendBuffer[index++] = reArray[j];
                            }
                            sendBuffer[12] = Convert.ToByte((index - 14) >> 8 & 0xff);  //载荷长度
                            sendBuffer[13] = Convert.ToByte((index - 14) & 0xff);  //载荷长度
                            for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                            {
                                sendCount = index;
                                sendFlag = 1;//允许发送的标志
                                receiveCount = 0;
                                receiveFlag = 1;//接收配置网关帧
                                int delaytime = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);  //延时1ms
                                    delaytime++;
                                    if (delaytime >= 150)
                                    {
                                        break;
                                    }
                                }
                                sendFlag = 0;
                                receiveFlag = 0;  //关闭发送\接收
                                // List acknowledgements need at least 11 bytes and must echo both
                                // the item type and the start index.
                                if (receiveCount >= 11)
                                {
                                    //判断协议头
                                    if (receiveBuffer[8] == sendBuffer[22]&& receiveBuffer[9] == sendBuffer[23])
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (i2 > 3)
                            {
                                MessageBox.Show("配置网关失败2，请重试", "ERROR");
                                return;
                            }
                            // sIndex is a byte and advances by each chunk's count; the loop ends
                            // once it reaches the list total.
                            sIndex += reLen;
                        } while (sIndex < parm.slvNum);
                    }

                    /***********************发送配置网关pdo列表参数*******************/
                    {
                        // PDO chunks hold 12 entries, 480 bytes at 40 bytes each. For example, 30
                        // PDOs go out as start 0 with 12 entries, start 12 with 12, and a final
                        // start 24 with 6.
                        sendBuffer[22] = Convert.ToByte(PARM_._PDO_LIST);  //参数项目类型
                        byte sIndex = 0;  //每次写入开始索引
                        byte reLen;    //本次写入个数
                        do
                        {
                            index = 23;
                            reLen = 0;
                            sendBuffer[index++] = sIndex;  //参数每次写入开始索引

                            if (parm.pdoNum - sIndex <= 12)
                            {
                                reLen = Convert.ToByte(parm.pdoNum - sIndex);
                                sendBuffer[index++] = reLen;
                                sendBuffer[index++] = 0xff; //最后一次
                            }
                            else
                            {
                                reLen = 12;
                                sendBuffer[index++] = reLen;
                                sendBuffer[index++] = 1;  //中间
                            }

                            index = 28; //PDO列表开始
                            //解析12个pdo参数 
                            for (int i3 = 0; i3 < reLen; i3++)
                            {
                                byte[] reArray = MyTool.structToByteArray(parm.pdoList[sIndex + i3]);
                                for (int j = 0; j < reArray.Length; j++)
                                    sendBuffer[index++] = reArray[j];
                            }
                            sendBuffer[12] = Convert.ToByte((index - 14) >> 8 & 0xff);  //载荷长度
                            sendBuffer[13] = Convert.ToByte((index - 14) & 0xff);  //载荷长度
                            for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                            {
                                sendCount = index;
                                sendFlag = 1;//允许发送的标志
                                receiveCount = 0;
                                receiveFlag = 1;//接收配置网关帧
                                int delaytime = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);  //延时1ms
                                    delaytime++;
                                    if (delaytime >= 150)
                                    {
                                        break;
                                    }
                                }
                                sendFlag = 0;
                                receiveFlag = 0;  //关闭发送\接收
                                if (receiveCount >= 11)
                                {
                                    //判断协议头
                                    if (receiveBuffer[8] == sendBuffer[22] && receiveBuffer[9] == sendBuffer[23])
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (i2 > 3)
                            {
                                MessageBox.Show("配置网关失败3，请重试", "ERROR");
                                return;
                            }
                            sIndex += reLen;
                        } while (sIndex < parm.pdoNum);
                    }
                    /***********************发送配置网关sdo列表参数*******************/
                    {
                        // SDO chunks hold 64 entries of 8 bytes each, 512 bytes per full chunk.
                        sendBuffer[22] = Convert.ToByte(PARM_._SDO_LIST);  //参数项目类型
                        byte sIndex = 0;  //每次写入开始索引
                        do
                        {
                            byte reLen = 0;
                            index = 23;
                            sendBuffer[index++] = sIndex;  //参数每次写入开始索引

                            if (parm.sdoNum - sIndex <= 64)
                            {
                                reLen = Convert.ToByte(parm.sdoNum - sIndex);
                                sendBuffer[index++] = reLen;
                                sendBuffer[index++] = 0xff; //最后一次
                            }
                            else
                            {
                                reLen = 64;
                                sendBuffer[index++] = reLen;
                                sendBuffer[index++] = 1;  //中间
                            }

                            index = 28; //SDO列表开始
                            //解析64个sdo参数 
                            for (int i3 = 0; i3 < reLen; i3++)
                            {
                                byte[] reArray = MyTool.structToByteArray(parm.sdoList[sIndex + i3]);
                                for (int j = 0; j < reArray.Length; j++)
                                    sendBuffer[index++] = reArray[j];
                            }
                            sendBuffer[12] = Convert.ToByte((index - 14) >> 8 & 0xff);  //载荷长度
                            sendBuffer[13] = Convert.ToByte((index - 14) & 0xff);  //载荷长度
                            for (i2 = 0; i2 <= 3; i2++) //不重复发送最多4次
                            {
                                sendCount = index;
                                sendFlag = 1;//允许发送的标志
                                receiveCount = 0;
                                receiveFlag = 1;//接收配置网关帧
                                int delaytime = 0;
                                while (receiveCount == 0)
                                {
                                    Thread.Sleep(1);  //延时1ms
                                    delaytime++;
                                    if (delaytime >= 150)
                                    {
                                        break;
                                    }
                                }
                                sendFlag = 0;
                                receiveFlag = 0;  //关闭发送\接收
                                if (receiveCount >= 11)
                                {
                                    //判断协议头
                                    if (receiveBuffer[8] == sendBuffer[22] && receiveBuffer[9] == sendBuffer[23])
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                            if (i2 > 3)
                            {
                                MessageBox.Show("配置网关失败4，请重试", "ERROR");
                                return;
                            }

                            sIndex += reLen;

                        } while (sIndex < parm.sdoNum);
                    }
                    MessageBox.Show("网关配置成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }
        /// <summary>
        /// Saves the flattened configuration as a 2-byte little-endian length followed by the
        /// marshalled CanOpenMasterParm, the layout Button_ReadCfgClick reads. Computing the struct
        /// also refreshes the mapping tables.
        /// </summary>
        private void Button_SaveCfgClick(object sender, System.EventArgs e)
        {
            //参数转换到结构体
            CanOpenMasterParm parm = transCurrWinToParm();
            byte[] reArray = MyTool.structToByteArray(parm);

            //保存配置
            this.saveFileDialog_CfgFile.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            this.saveFileDialog_CfgFile.Filter = "*配置文件|*.cfg";
            this.saveFileDialog_CfgFile.RestoreDirectory = true;
            this.saveFileDialog_CfgFile.FileName = "config1.cfg";
            DialogResult result = saveFileDialog_CfgFile.ShowDialog();
            string fileSaveName = this.saveFileDialog_CfgFile.FileName;
            if (result == DialogResult.OK && fileSaveName.Length > 0)
            {
                // An existing file is deleted first because FileMode.CreateNew throws when the
                // file already exists.
                if (System.IO.File.Exists(this.saveFileDialog_CfgFile.FileName))
                {
                    System.IO.File.Delete(this.saveFileDialog_CfgFile.FileName);
                }
                BinaryWriter sw = new BinaryWriter(new FileStream(fileSaveName, FileMode.CreateNew));
                // Low byte first, then high byte, so a 1234-byte struct is written as 0xD2, 0x04.
                sw.Write(Convert.ToByte((Convert.ToUInt16(reArray.Length)) & 0xff));  //参数结构体长度低字节
                sw.Write(Convert.ToByte((Convert.ToUInt16(reArray.Length) >> 8) & 0xff));  //参数结构体长度高字节
                for (int i = 0; i < reArray.Length; i++)
                {
                    sw.Write(reArray[i]);
                }
                sw.Close();
                MessageBox.Show(this.saveFileDialog_CfgFile.FileName, "保存配置成功!");
            }
        }
        /// <summary>
        /// Reads a file written by Button_SaveCfgClick and unmarshals it as a CanOpenMasterParm.
        /// The tree and grid are then rebuilt the same way as after reading from a gateway.
        /// </summary>
        private void Button_ReadCfgClick(object sender, System.EventArgs e)
        {
            //读取配置
            this.openFileDialog_CfgFile.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            this.openFileDialog_CfgFile.Filter = "*配置文件|*.cfg";
            this.openFileDialog_CfgFile.RestoreDirectory = true;
            DialogResult result = openFileDialog_CfgFile.ShowDialog();
            if (result == DialogResult.OK)
            {
                //读取保存的配置文件信息
                string fileopenname = openFileDialog_CfgFile.FileName;
                BinaryReader BR = new BinaryReader(new FileStream(fileopenname, FileMode.Open));

                byte a1 = BR.ReadByte();
                byte a2 = BR.ReadByte();

                // The length is rebuilt low byte first; for example, 0xD2 then 0x04 give 210 + 4 *
                // 256 = 1234.
                int n = a1 + a2 * 256;
                byte[] byteArray = new byte[100000];
                try
                {
                    // A file shorter than its stored length ends the loop through
                    // EndOfStreamException. The remaining buffer bytes stay 0, so those fields
                    // unmarshal as zero.
                    for (int i = 0; i < n; i++)
                    {
                        byteArray[i] = BR.ReadByte();
                    }
                }
                catch (EndOfStreamException e2)
                {
                }
                BR.Close();

                // The struct is always unmarshalled from offset 0 of the 100000-byte buffer,
                // whatever number of bytes was actually read.
                CanOpenMasterParm parm = (CanOpenMasterParm)MyTool.byteArrayToStruct(byteArray, 0, typeof(CanOpenMasterParm));
                transParmToWin(parm);
                treeView_Slave.SelectedNode = treeView_Slave.Nodes[0];
                nowTreeNode = treeView_Slave.Nodes[0];
                nowTreeNodeType = (byte)TREE_NODE_TYPE_.TREE_NODE_TYPE_GW;
                dataGridView_MasterRefresh = false;
                refreshGwDataGridView(parm.gw);
                dataGridView_MasterRefresh = true;
            }
        }
        /// <summary>
        /// Rebinds communication to the chosen card. It stops the old threads and socket, parses
        /// the address in front of '(', binds a new UDP socket to that address and RECEIVE_PORT,
        /// enables broadcast and starts fresh threads. Choosing the placeholder item fails the
        /// parse and returns with communication stopped.
        /// </summary>
        private void ComboBox_NetCardSelectedIndexChanged(object sender, System.EventArgs e)
        {
            //窗体初始化时的第一次选择不处理
            if (netCardSelectFirst)
            {
                netCardSelectFirst = false;
                return;
            }
            try
            {
                // On the first real selection there are no threads or socket yet, and the
                // resulting exception is ignored.
                t1.Abort();   //关闭发送线程
                t2.Abort();   //关闭接收线程
                udpSocket.Close();
            }
            catch (Exception exec)
            {
            }
            //建立UDP socket 通讯，绑定所选网卡的IP
            string[] strarr = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress ip;
            if (!IPAddress.TryParse(strarr[0], out ip)) return;
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);//创建udp socket实例
            udpSocket.Bind(new IPEndPoint(ip, RECEIVE_PORT));//绑定接收端点
            //允许发送广播，使网络中所有网关都能收到搜索帧
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);

            //创建【发送数据】【接收数据】线程
            createSendReceiveThread();
        }

        /// <summary>
        /// Layout selector for DataGridView_MasterCellValueChanged, set whenever the grid is
        /// rebuilt for a node.
        /// </summary>
        private byte nowTreeNodeType; //当前树型节点的类型
        /// <summary>
        /// Node whose Tag receives grid edits. The initial detached node is only a placeholder, and
        /// because nowTreeNodeType starts at 0, the edit handler ignores changes until a node is
        /// clicked.
        /// </summary>
        private TreeNode nowTreeNode=new TreeNode();
        /// <summary>
        /// False while code fills the grid, so the edit handler ignores those writes; every rebuild
        /// clears it before filling and sets it afterwards.
        /// </summary>
        private bool dataGridView_MasterRefresh = true;
        /// <summary>
        /// Absorbs the SelectedIndexChanged raised when the constructor selects the placeholder
        /// item.
        /// </summary>
        private bool netCardSelectFirst = true;
        /// <summary>
        /// Default structs boxed into nodes that have no Tag. No code here writes to them after the
        /// constructor, because edits build new structs.
        /// </summary>
        private GwStruct gwDefaultValue;
        private PdoStruct rpdoDefaultValue;
        private PdoStruct tpdoDefaultValue;
        private SdoStruct upSdoDefaultValue;
        private SdoStruct dnSdoDefaultValue;
        /// <summary>
        /// Command byte written at sendBuffer[15]; search replies echo it at byte 1 of each record.
        /// </summary>
        private enum COMMAND_:byte
        {
            _SEARCH = 0x01,
            _RD_CFG = 0x02,
            _CFG_DEV = 0x03,
            _CFG_SLV = 0x11
        }
        /// <summary>
        /// Parameter item written at sendBuffer[22] and echoed at receiveBuffer[8] in every
        /// configuration reply.
        /// </summary>
        private enum PARM_:byte
        {
            _GW = 0x01,
            _SLV_LIST = 0x02,
            _PDO_LIST = 0x03,
            _SDO_LIST = 0x04
        }
        /// <summary>
        /// Stored in nowTreeNodeType; the edit handler has branches for GW, PDO and SDO only.
        /// </summary>
        private enum TREE_NODE_TYPE_:byte
        {
            TREE_NODE_TYPE_GW = 16,
            TREE_NODE_TYPE_SLV = 0x20,
            TREE_NODE_TYPE_PDO = 0x21,
            TREE_NODE_TYPE_SDO = 0x22
        }
        /// <summary>
        /// Marshalled as a whole into the .cfg file. The counts are bytes, and every place that
        /// builds this struct allocates the fixed array lengths: 20 slaves, 200 PDOs and 100 SDOs.
        /// </summary>
        public struct CanOpenMasterParm
        {
            public GwStruct gw;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public SlaveStruct[] slvList;
            public byte slvNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public PdoStruct[] pdoList;
            public byte pdoNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public SdoStruct[] sdoList;
            public byte sdoNum;
        }

        /// <summary>
        /// Field order defines the block exchanged with the gateway, read from byte 12 or written
        /// from byte 24, and stored in the .cfg file. nc0–nc5 are never assigned here, so they are
        /// 0 in structs built by the edit handler. Only transCurrWinToParm fills the offset fields,
        /// and each option byte uses 0 for the first combo item and 1 otherwise.
        /// </summary>
        public struct GwStruct
        {
            public ushort tcpTimoMs;
            public UInt16 nc0;
            public Tcp_t  tcpnet;
            public UInt32 baud;
            public Byte   id;
            public Byte   endian;
            public Byte   heartGuard;//0:心跳;1节点守护
            public Byte   nc1;
            public ushort slvTimoMs;
            public Byte   nmt;
            public Byte   nc2;
            public ushort nmtReqOffset;
            public ushort nmtResOffset;
            public ushort syncPeriodMs;
            public Byte   emergEn;
            public Byte   nc3;
            public ushort emergReqOffset;
            public ushort emergResOffset;
            public ushort rpdoPeridoMs;
            public Byte   rpdoOffMode;
            public Byte   nc4;
            public ushort tpdoTimoMs;
            public ushort sdoTimoMs;
            public ushort upSdoPeriodMs;
            public Byte   upSdoErrTimoMode;
            public Byte   nc5;
            public ushort dnSdoPeriodMs;
            public Byte   dnSdoTryMax;
            public Byte   dnSdoOffMode;
        }
        /// <summary>
        /// Marshals to 4 bytes: the ID, nc1 and the status-byte offset assigned in
        /// transCurrWinToParm.
        /// </summary>
        public struct SlaveStruct
        {
            public Byte   id;
            public Byte   nc1;
            public ushort bufOffset;
        }
	
        /// <summary>
        /// Marshals to 40 bytes: slave ID, type (0 RPDO, 1 TPDO), COB-ID, eight mapping entries
        /// whose low byte is a bit length, the offset of the first mapped byte, and two trailing
        /// bytes.
        /// </summary>
        public struct PdoStruct
        {
            public Byte   slvId;
            public Byte   type;
            public ushort cobId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public UInt32[] map;
            public ushort bufOffset;
            public Byte   nc1;
            public Byte   nc2;
        }

        /// <summary>
        /// Marshals to 8 bytes: slave ID, type (0 Upload, 1 Download), object index and sub-index,
        /// byte count and buffer offset.
        /// </summary>
        public struct SdoStruct
        {
            public Byte   slvId;
            public Byte   type;
            public ushort index;
            public Byte   subIdx;
            public Byte   byteLen;
            public ushort bufOffset;
        }
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("网关参数");
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_ReadCfg = new System.Windows.Forms.Button();
            this.button_SaveCfg = new System.Windows.Forms.Button();
            this.button_PnMap = new System.Windows.Forms.Button();
            this.button_GetGw = new System.Windows.Forms.Button();
            this.dataGridView_Master = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.treeView_Slave = new System.Windows.Forms.TreeView();
            this.button_CfgGw = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridView_SlvMapPn = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView_PdoMapPn = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGridView_SdoMapPn = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.索引 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button_SearchGw = new System.Windows.Forms.Button();
            this.contextMenuStrip_AddSlave = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_AddSlave = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_AddPsdo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_ModifySlv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DeleteSlv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddRPDO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddTPDO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddUpSDO = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddDnSDO = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_DeletePsdo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_DeletePsdo = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboBox_NetCard = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.listBox_Device = new System.Windows.Forms.ListBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.button_CANET410Get = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.button_CANET410Recover = new System.Windows.Forms.Button();
            this.button_CANET410Search = new System.Windows.Forms.Button();
            this.button_CANET410Reset = new System.Windows.Forms.Button();
            this.button_CANET410Cfg = new System.Windows.Forms.Button();
            this.openFileDialog_CfgFile = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_CfgFile = new System.Windows.Forms.SaveFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Master)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SlvMapPn)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PdoMapPn)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SdoMapPn)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.contextMenuStrip_AddSlave.SuspendLayout();
            this.contextMenuStrip_AddPsdo.SuspendLayout();
            this.contextMenuStrip_DeletePsdo.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(13, 13);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1022, 527);
            this.tabControl1.TabIndex = 84;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.button_ReadCfg);
            this.tabPage1.Controls.Add(this.button_SaveCfg);
            this.tabPage1.Controls.Add(this.button_PnMap);
            this.tabPage1.Controls.Add(this.button_GetGw);
            this.tabPage1.Controls.Add(this.dataGridView_Master);
            this.tabPage1.Controls.Add(this.treeView_Slave);
            this.tabPage1.Controls.Add(this.button_CfgGw);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(1014, 497);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "配置网关";
            // 
            // button_ReadCfg
            // 
            this.button_ReadCfg.AutoSize = true;
            this.button_ReadCfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ReadCfg.Location = new System.Drawing.Point(460, 454);
            this.button_ReadCfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_ReadCfg.Name = "button_ReadCfg";
            this.button_ReadCfg.Size = new System.Drawing.Size(92, 35);
            this.button_ReadCfg.TabIndex = 26;
            this.button_ReadCfg.Text = "读取配置";
            this.button_ReadCfg.UseVisualStyleBackColor = true;
            this.button_ReadCfg.Click += new System.EventHandler(this.Button_ReadCfgClick);
            // 
            // button_SaveCfg
            // 
            this.button_SaveCfg.AutoSize = true;
            this.button_SaveCfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SaveCfg.Location = new System.Drawing.Point(360, 454);
            this.button_SaveCfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_SaveCfg.Name = "button_SaveCfg";
            this.button_SaveCfg.Size = new System.Drawing.Size(92, 35);
            this.button_SaveCfg.TabIndex = 25;
            this.button_SaveCfg.Text = "保存配置";
            this.button_SaveCfg.UseVisualStyleBackColor = true;
            this.button_SaveCfg.Click += new System.EventHandler(this.Button_SaveCfgClick);
            // 
            // button_PnMap
            // 
            this.button_PnMap.AutoSize = true;
            this.button_PnMap.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_PnMap.Location = new System.Drawing.Point(130, 454);
            this.button_PnMap.Margin = new System.Windows.Forms.Padding(4);
            this.button_PnMap.Name = "button_PnMap";
            this.button_PnMap.Size = new System.Drawing.Size(122, 35);
            this.button_PnMap.TabIndex = 24;
            this.button_PnMap.Text = "计算TCP映射";
            this.button_PnMap.UseVisualStyleBackColor = true;
            this.button_PnMap.Click += new System.EventHandler(this.Button_PnMapClick);
            // 
            // button_GetGw
            // 
            this.button_GetGw.AutoSize = true;
            this.button_GetGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_GetGw.Location = new System.Drawing.Point(8, 454);
            this.button_GetGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_GetGw.Name = "button_GetGw";
            this.button_GetGw.Size = new System.Drawing.Size(114, 35);
            this.button_GetGw.TabIndex = 17;
            this.button_GetGw.Text = "获取网关参数";
            this.button_GetGw.UseVisualStyleBackColor = true;
            this.button_GetGw.Click += new System.EventHandler(this.Button_GetGwClick);
            // 
            // dataGridView_Master
            // 
            this.dataGridView_Master.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Master.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView_Master.Location = new System.Drawing.Point(361, 11);
            this.dataGridView_Master.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_Master.Name = "dataGridView_Master";
            this.dataGridView_Master.RowTemplate.Height = 23;
            this.dataGridView_Master.Size = new System.Drawing.Size(644, 435);
            this.dataGridView_Master.TabIndex = 23;
            this.dataGridView_Master.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Master_CellContentClick);
            this.dataGridView_Master.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_MasterCellValueChanged);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "参数";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.Width = 300;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "值/选项";
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.Width = 280;
            // 
            // treeView_Slave
            // 
            this.treeView_Slave.Location = new System.Drawing.Point(8, 11);
            this.treeView_Slave.Margin = new System.Windows.Forms.Padding(4);
            this.treeView_Slave.Name = "treeView_Slave";
            treeNode1.Name = "common";
            treeNode1.NodeFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode1.Text = "网关参数";
            this.treeView_Slave.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView_Slave.Size = new System.Drawing.Size(344, 435);
            this.treeView_Slave.TabIndex = 22;
            this.treeView_Slave.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Slave_AfterSelect);
            this.treeView_Slave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeView_SlaveMouseUp);
            // 
            // button_CfgGw
            // 
            this.button_CfgGw.AutoSize = true;
            this.button_CfgGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CfgGw.Location = new System.Drawing.Point(260, 454);
            this.button_CfgGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_CfgGw.Name = "button_CfgGw";
            this.button_CfgGw.Size = new System.Drawing.Size(92, 35);
            this.button_CfgGw.TabIndex = 14;
            this.button_CfgGw.Text = "配置网关";
            this.button_CfgGw.UseVisualStyleBackColor = true;
            this.button_CfgGw.Click += new System.EventHandler(this.Button_CfgGwClick);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView_SlvMapPn);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1014, 497);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "COE从站-TCP 映射表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dataGridView_SlvMapPn
            // 
            this.dataGridView_SlvMapPn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SlvMapPn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.Column3});
            this.dataGridView_SlvMapPn.Location = new System.Drawing.Point(9, 10);
            this.dataGridView_SlvMapPn.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_SlvMapPn.Name = "dataGridView_SlvMapPn";
            this.dataGridView_SlvMapPn.RowTemplate.Height = 23;
            this.dataGridView_SlvMapPn.Size = new System.Drawing.Size(997, 483);
            this.dataGridView_SlvMapPn.TabIndex = 24;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "参数";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 300;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "MODBUSTCP-I映射地址/字节长度";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 300;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MODBUSTCP-O映射地址/字节长度";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.Width = 300;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView_PdoMapPn);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1014, 497);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "PDO-TCP 映射表";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dataGridView_PdoMapPn
            // 
            this.dataGridView_PdoMapPn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_PdoMapPn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn3,
            this.Column6,
            this.Column4,
            this.Column5});
            this.dataGridView_PdoMapPn.Location = new System.Drawing.Point(9, 7);
            this.dataGridView_PdoMapPn.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_PdoMapPn.Name = "dataGridView_PdoMapPn";
            this.dataGridView_PdoMapPn.RowTemplate.Height = 23;
            this.dataGridView_PdoMapPn.Size = new System.Drawing.Size(997, 486);
            this.dataGridView_PdoMapPn.TabIndex = 25;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "所属从站";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "PDO类型";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "COB-ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "映射参数(HEX)";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column6.Width = 150;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "MODBUSTCP-I映射地址/字节长度";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.Width = 200;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "MODBUSTCP-O映射地址/字节长度";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.Width = 200;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridView_SdoMapPn);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1014, 497);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "SDO-TCP 映射表";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dataGridView_SdoMapPn
            // 
            this.dataGridView_SdoMapPn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SdoMapPn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.索引,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11});
            this.dataGridView_SdoMapPn.Location = new System.Drawing.Point(9, 7);
            this.dataGridView_SdoMapPn.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView_SdoMapPn.Name = "dataGridView_SdoMapPn";
            this.dataGridView_SdoMapPn.RowTemplate.Height = 23;
            this.dataGridView_SdoMapPn.Size = new System.Drawing.Size(997, 486);
            this.dataGridView_SdoMapPn.TabIndex = 25;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "所属从站";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "SDO类型";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn7.Width = 150;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "索引(HEX)";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn8.Width = 150;
            // 
            // 索引
            // 
            this.索引.HeaderText = "子索引(HEX)";
            this.索引.Name = "索引";
            this.索引.ReadOnly = true;
            this.索引.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.索引.Width = 150;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "字节长度";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "MODBUSTCP-I映射地址/字节长度";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn10.Width = 200;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "MODBUSTCP-O映射地址/字节长度";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn11.Width = 200;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.textBox5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.textBox4);
            this.tabPage2.Controls.Add(this.button2);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.textBox3);
            this.tabPage2.Controls.Add(this.textBox2);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(1014, 497);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "配置CANOPEN从站";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(10, 140);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 16);
            this.label5.TabIndex = 29;
            this.label5.Text = "对象值(HEX)";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(176, 137);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(100, 26);
            this.textBox5.TabIndex = 28;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(10, 10);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 27;
            this.label4.Text = "从站ID(1-127)";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(177, 105);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 26);
            this.textBox4.TabIndex = 26;
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(158, 170);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(118, 35);
            this.button2.TabIndex = 25;
            this.button2.Text = "写对象字典";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(10, 108);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 24;
            this.label3.Text = "字节长度";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(177, 73);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 26);
            this.textBox3.TabIndex = 23;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(177, 41);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 26);
            this.textBox2.TabIndex = 22;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(177, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 26);
            this.textBox1.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 76);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(160, 16);
            this.label2.TabIndex = 20;
            this.label2.Text = "对象字典子索引(HEX)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 44);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "对象字典索引(HEX)";
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(10, 170);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 35);
            this.button1.TabIndex = 18;
            this.button1.Text = "读对象字典";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button_SearchGw
            // 
            this.button_SearchGw.AutoSize = true;
            this.button_SearchGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SearchGw.Location = new System.Drawing.Point(729, 188);
            this.button_SearchGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_SearchGw.Name = "button_SearchGw";
            this.button_SearchGw.Size = new System.Drawing.Size(280, 35);
            this.button_SearchGw.TabIndex = 13;
            this.button_SearchGw.Text = "搜索网络中网关";
            this.button_SearchGw.UseVisualStyleBackColor = true;
            this.button_SearchGw.Click += new System.EventHandler(this.Button_SearchGwClick);
            // 
            // contextMenuStrip_AddSlave
            // 
            this.contextMenuStrip_AddSlave.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_AddSlave});
            this.contextMenuStrip_AddSlave.Name = "contextMenuStrip_AddSlave";
            this.contextMenuStrip_AddSlave.Size = new System.Drawing.Size(125, 26);
            // 
            // toolStripMenuItem_AddSlave
            // 
            this.toolStripMenuItem_AddSlave.Name = "toolStripMenuItem_AddSlave";
            this.toolStripMenuItem_AddSlave.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem_AddSlave.Text = "增加从站";
            this.toolStripMenuItem_AddSlave.Click += new System.EventHandler(this.ToolStripMenuItem_AddSlaveClick);
            // 
            // contextMenuStrip_AddPsdo
            // 
            this.contextMenuStrip_AddPsdo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ModifySlv,
            this.toolStripMenuItem_DeleteSlv,
            this.toolStripMenuItem_AddRPDO,
            this.toolStripMenuItem_AddTPDO,
            this.toolStripMenuItem_AddUpSDO,
            this.toolStripMenuItem_AddDnSDO});
            this.contextMenuStrip_AddPsdo.Name = "contextMenuStrip_AddPsdo";
            this.contextMenuStrip_AddPsdo.Size = new System.Drawing.Size(194, 136);
            // 
            // toolStripMenuItem_ModifySlv
            // 
            this.toolStripMenuItem_ModifySlv.Name = "toolStripMenuItem_ModifySlv";
            this.toolStripMenuItem_ModifySlv.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_ModifySlv.Text = "修改从站地址";
            this.toolStripMenuItem_ModifySlv.Click += new System.EventHandler(this.ToolStripMenuItem_ModifySlvClick);
            // 
            // toolStripMenuItem_DeleteSlv
            // 
            this.toolStripMenuItem_DeleteSlv.Name = "toolStripMenuItem_DeleteSlv";
            this.toolStripMenuItem_DeleteSlv.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_DeleteSlv.Text = "删除从站";
            this.toolStripMenuItem_DeleteSlv.Click += new System.EventHandler(this.ToolStripMenuItem_DeleteSlvClick);
            // 
            // toolStripMenuItem_AddRPDO
            // 
            this.toolStripMenuItem_AddRPDO.Name = "toolStripMenuItem_AddRPDO";
            this.toolStripMenuItem_AddRPDO.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_AddRPDO.Text = "添加RPDO";
            this.toolStripMenuItem_AddRPDO.Click += new System.EventHandler(this.ToolStripMenuItem_AddRPDOClick);
            // 
            // toolStripMenuItem_AddTPDO
            // 
            this.toolStripMenuItem_AddTPDO.Name = "toolStripMenuItem_AddTPDO";
            this.toolStripMenuItem_AddTPDO.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_AddTPDO.Text = "添加TPDO";
            this.toolStripMenuItem_AddTPDO.Click += new System.EventHandler(this.ToolStripMenuItem_AddTPDOClick);
            // 
            // toolStripMenuItem_AddUpSDO
            // 
            this.toolStripMenuItem_AddUpSDO.Name = "toolStripMenuItem_AddUpSDO";
            this.toolStripMenuItem_AddUpSDO.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_AddUpSDO.Text = "添加 Upload SDO";
            this.toolStripMenuItem_AddUpSDO.Click += new System.EventHandler(this.ToolStripMenuItem_AddUpSDOClick);
            // 
            // toolStripMenuItem_AddDnSDO
            // 
            this.toolStripMenuItem_AddDnSDO.Name = "toolStripMenuItem_AddDnSDO";
            this.toolStripMenuItem_AddDnSDO.Size = new System.Drawing.Size(193, 22);
            this.toolStripMenuItem_AddDnSDO.Text = "添加 Download SDO";
            this.toolStripMenuItem_AddDnSDO.Click += new System.EventHandler(this.ToolStripMenuItem_AddDnSDOClick);
            // 
            // contextMenuStrip_DeletePsdo
            // 
            this.contextMenuStrip_DeletePsdo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_DeletePsdo});
            this.contextMenuStrip_DeletePsdo.Name = "contextMenuStrip_AddSlave";
            this.contextMenuStrip_DeletePsdo.Size = new System.Drawing.Size(101, 26);
            // 
            // toolStripMenuItem_DeletePsdo
            // 
            this.toolStripMenuItem_DeletePsdo.Name = "toolStripMenuItem_DeletePsdo";
            this.toolStripMenuItem_DeletePsdo.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItem_DeletePsdo.Text = "删除";
            this.toolStripMenuItem_DeletePsdo.Click += new System.EventHandler(this.ToolStripMenuItem_DeletePsdoClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button_SearchGw);
            this.groupBox5.Controls.Add(this.comboBox_NetCard);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label60);
            this.groupBox5.Controls.Add(this.label56);
            this.groupBox5.Controls.Add(this.listBox_Device);
            this.groupBox5.Controls.Add(this.label57);
            this.groupBox5.Controls.Add(this.label58);
            this.groupBox5.Controls.Add(this.button_CANET410Get);
            this.groupBox5.Controls.Add(this.label59);
            this.groupBox5.Controls.Add(this.button_CANET410Recover);
            this.groupBox5.Controls.Add(this.button_CANET410Search);
            this.groupBox5.Controls.Add(this.button_CANET410Reset);
            this.groupBox5.Controls.Add(this.button_CANET410Cfg);
            this.groupBox5.Location = new System.Drawing.Point(13, 548);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(1018, 237);
            this.groupBox5.TabIndex = 85;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "网络中网关列表";
            // 
            // comboBox_NetCard
            // 
            this.comboBox_NetCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NetCard.FormattingEnabled = true;
            this.comboBox_NetCard.Items.AddRange(new object[] {
            "选择电脑和网关通讯的网卡"});
            this.comboBox_NetCard.Location = new System.Drawing.Point(729, 43);
            this.comboBox_NetCard.Name = "comboBox_NetCard";
            this.comboBox_NetCard.Size = new System.Drawing.Size(280, 24);
            this.comboBox_NetCard.TabIndex = 14;
            this.comboBox_NetCard.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(729, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 16);
            this.label6.TabIndex = 13;
            this.label6.Text = "选择电脑和网关通讯的网卡";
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
            this.listBox_Device.Size = new System.Drawing.Size(714, 180);
            this.listBox_Device.TabIndex = 9;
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
            // TCP_CANOPEN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 798);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "TCP_CANOPEN";
            this.Text = "MODBUSTCP-CANOPEN v1.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PN_CANOPENFormClosing);
            this.Load += new System.EventHandler(this.PN_CANOPEN_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Master)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SlvMapPn)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PdoMapPn)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SdoMapPn)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.contextMenuStrip_AddSlave.ResumeLayout(false);
            this.contextMenuStrip_AddPsdo.ResumeLayout(false);
            this.contextMenuStrip_DeletePsdo.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void treeView_Slave_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void dataGridView_Master_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void PN_CANOPEN_Load(object sender, System.EventArgs e)
        {

        }

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button_GetGw;
        private System.Windows.Forms.Button button_SearchGw;
        private System.Windows.Forms.Button button_CfgGw;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label56;
        /// <summary>
        /// Each line begins with the 17-character MAC text that the get and configure handlers cut
        /// out. The selected line decides which gateway they address.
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
        /// <summary>
        /// Holds the configuration being edited, with each node's Tag carrying its struct.
        /// </summary>
        private System.Windows.Forms.TreeView treeView_Slave;
        private System.Windows.Forms.DataGridView dataGridView_Master;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_AddSlave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddSlave;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_AddPsdo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddRPDO;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddTPDO;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddUpSDO;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_AddDnSDO;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DeleteSlv;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ModifySlv;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_DeletePsdo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DeletePsdo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button_PnMap;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dataGridView_PdoMapPn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dataGridView_SdoMapPn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn 索引;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridView dataGridView_SlvMapPn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button button_ReadCfg;
        private System.Windows.Forms.Button button_SaveCfg;
        private System.Windows.Forms.OpenFileDialog openFileDialog_CfgFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_CfgFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        /// <summary>
        /// Items are "address(adapter)" strings that the constructor adds after the placeholder at
        /// index 0.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_NetCard;
        private System.Windows.Forms.Label label6;
    }
}
