/*
 * Implements a Windows Forms editor for a CANopen master gateway's configuration. A tree holds the
 * gateway parameters at node 0 and one root node per slave, whose text is the slave ID. Each
 * slave's children are RPDO, TPDO, Upload SDO and Download SDO entries, and every node keeps its
 * struct in Tag, which a grid shows and edits. transCurrWinToParm turns the tree into a
 * CanOpenMasterParm, assigning input and output buffer offsets and filling three mapping tables,
 * and transParmToWin rebuilds the tree from one. That struct is read from or written to a gateway
 * in paged frames, either over UDP broadcast through two polling threads or over a CRC-framed
 * serial port, and is saved to or loaded from a .cfg file. The UDP and serial paths share
 * sendBuffer, receiveBuffer and receiveCount, and each exchange runs on the UI thread, polling
 * receiveCount until a reply arrives or the wait runs out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace IxsaNor
{
    public partial class PN_CANOPEN : Form
    {
        /// <summary>
        /// Destination port of every UDP broadcast sent by sendMsg.
        /// </summary>
        private const ushort SEND_PORT = 10006;
        /// <summary>
        /// Local port that the socket binds to on the chosen network card, so replies sent to this
        /// port on that address reach receiveMsg.
        /// </summary>
        private const ushort RECEIVE_PORT = 10007;

        //协议类型
        enum COMMAND_ : byte
        {
            /// <summary>
            /// Written at sendBuffer[15] of a UDP frame. Search replies are recognised by the same
            /// _SEARCH value at byte 1 of each 34-byte record.
            /// </summary>
            _SEARCH = 0x01,
            _RD_CFG = 0x02,
            _CFG_DEV = 0x03,
            _CFG_SLV = 0x11,
        }
        
        //协议分类
        public enum SG_CMD_XX :byte
        {
            /// <summary>
            /// REQ_FLAG equals the 0x42 that the serial handlers write at byte 1 of each request,
            /// and READ_CFG to RESET equal the command bytes 0x02 to 0x05 they write at byte 2. The
            /// handlers write these as literals rather than through this enum.
            /// </summary>
            REQ_FLAG = (byte)(0x42), //请求帧标志
            RES_FLAG = (byte)(0X43), //应答帧标志
            SERACH = 0x01,
            READ_CFG = 0x2,
            WRITE_CFG  = 0x3,
            RESTART = 0X4,
            RESET = 0X5,
        }

        //网关参数
		public struct GwStruct 
		{
			/// <summary>
			/// Instances reach frames and files only through MyTool.structToByteArray and
			/// MyTool.byteArrayToStruct, so changing the order or width of any field changes the
			/// bytes exchanged with the gateway and stored in .cfg files.
			/// </summary>
			public uint baud;
			public byte id;
			//大小端 0不翻转大小端 1翻转大小端
			public byte endian;
			//从站状态监控0心跳  1节点守护
			public byte heartGuard;
			/// <summary>
			/// nc1 takes the byte after id, endian and heartGuard (offsets 4 to 6), so slvTimoMs
			/// starts at the even offset 8 right after the 4-byte baud.
			/// </summary>
			public byte nc1;
			//从站心跳超时时间 从站节点守护超时时间
			public ushort slvTimoMs;
			//CANOPEN从站NMT管理 0不使能 1使能
			public byte nmt;
			/// <summary>
			/// nc2 follows nmt at offset 10, which keeps nmtReqOffset at offset 12.
			/// </summary>
			public byte nc2;
			//输出报文，输入接收
			public ushort nmtReqOffset;
			//输出响应，输入接收
			public ushort nmtResOffset;
			//0为禁止发送sync报文 1-65535
			public ushort syncPeriodMs;
			//0 禁用紧急事件 1使能
			public byte emergEn;
			/// <summary>
			/// nc3 follows emergEn at offset 18, which keeps emergReqOffset at offset 20.
			/// </summary>
			public byte nc3;
			/// <summary>
			/// The four offset fields are not shown in the grid. transCurrWinToParm fills
			/// emergReqOffset and emergResOffset when emergEn is nonzero, and nmtReqOffset and
			/// nmtResOffset when nmt is nonzero. The grid handler always builds a fresh struct, so
			/// they are zero until that method runs.
			/// </summary>
			public ushort emergReqOffset;
			public ushort emergResOffset;
			//0为禁止发送RPDO 1-65535
			public ushort rpdoPeridoMs;
			//主站断线 rpdo输出方式 0输出0  1保持离线输出
			public byte rpdoOffMode;
			/// <summary>
			/// nc4 follows rpdoOffMode at offset 26, so tpdoTimoMs starts at 28.
			/// </summary>
			public byte nc4;
			//0为禁止TPDO超时清零,其他1-65535
			public ushort tpdoTimoMs;
			public ushort sdoTimoMs;
			//0为禁止快速读SDO，1-65535
			public ushort upSdoPeriodMs;
			public byte upSdoErrTimoMode;
			/// <summary>
			/// nc5 follows upSdoErrTimoMode at offset 34, which keeps dnSdoPeriodMs at 36.
			/// dnSdoTryMax and dnSdoOffMode then end the struct at offset 39.
			/// </summary>
			public byte nc5;
			//0禁用快速SDO写 1-65535
			public ushort dnSdoPeriodMs;
			//1-255 重试次数
			public byte dnSdoTryMax;
			//0输出0 1保持输出
			public byte dnSdoOffMode;
		}

        /// <summary>
        /// One slave entry of 4 bytes: id at 0, nc1 at 1, and bufOffset at 2, which is the
        /// input-area byte that transCurrWinToParm reserves for that slave's status.
        /// </summary>
        public struct SlaveStruct
        {
            public byte id;
            public byte nc1;
            public ushort bufOffset;
        }

        /// <summary>
        /// A PDO entry. slvId and type (0 RPDO, 1 TPDO) are overwritten from the tree whenever the
        /// configuration is compiled. The low byte of each map word selects how many buffer bytes
        /// that entry takes: 0x08 gives 1, 0x10 gives 2, 0x20 gives 4, and any other value gives
        /// none.
        /// </summary>
        public struct PdoStruct
        {
            //属于哪一个从站
            public byte slvId;
            //0 rpdo 1tpdo
            public byte type;
            /// <summary>
            /// Edited as hex text in the grid, where X3 formatting shows for example 0x181 as
            /// "181".
            /// </summary>
            public ushort cobId;
            //8个4字节 映射参数
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public UInt32[] map;
            /// <summary>
            /// First byte of this PDO's data in the output area for an RPDO or in the input area
            /// for a TPDO. transCurrWinToParm sets it, and each of the PDO's mapped entries then
            /// follows at increasing offsets.
            /// </summary>
            public ushort bufOffset;
            public byte nc1;
            public byte nc2;
        }

        /// <summary>
        /// An SDO entry of 8 bytes: slvId, type (0 upload, 1 download), index, subIdx, byteLen, and
        /// bufOffset at 6. byteLen is exactly the number of bytes reserved for the entry in the
        /// input area (upload) or the output area (download).
        /// </summary>
        public struct SdoStruct
        {
            //属于哪一个从站
            public byte slvId;
            //0 up_sdo 1down_sdo
            public byte type;
            public ushort index;
            public byte subIdx;
            public byte byteLen;
            public ushort bufOffset;
        }
        
        //固件上传至上位机存放的结构体
        public struct CanOpenMasterParm
        {
            /// <summary>
            /// The whole configuration as exchanged with the gateway and stored in files. Each list
            /// is marshalled as a fixed array of 20, 200 or 100 entries with its count after it, so
            /// callers must allocate arrays of exactly those lengths before converting. The 200 PDO
            /// entries of 40 bytes dominate the size, which stays below 65536 so that the two-byte
            /// length prefix of a saved file can hold it.
            /// </summary>
            public GwStruct gw;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public SlaveStruct[] slvList;
            /// <summary>
            /// Number of valid entries at the front of slvList. pdoNum and sdoNum play the same
            /// role for their lists, and entries past the count are ignored when the tree is
            /// rebuilt.
            /// </summary>
            public byte slvNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public PdoStruct[] pdoList;
            public byte pdoNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public SdoStruct[] sdoList;
            public byte sdoNum;
        }

        //下发指令结构
        private enum PARM_ : byte
        {
            /// <summary>
            /// Selects which section a frame carries. It is written at UDP byte 22 or serial byte
            /// 7, and replies echo it at byte 8 (UDP) or byte 7 (serial), which is how a reply is
            /// matched to its request.
            /// </summary>
            _GW = 0x01,
            _SLV_LIST = 0x02,
            _PDO_LIST = 0X03,
            _SDO_LIST = 0X04,
        }

        /// <summary>
        /// Becomes the Tag of the gateway node whenever that Tag is null. Because GwStruct is a
        /// struct, each assignment stores an independent copy.
        /// </summary>
        GwStruct gwDefaultValue = new GwStruct();

        /// <summary>
        /// Copied into the Tag of new RPDO nodes. The copy keeps the same map array reference, but
        /// the grid handler builds a new map array on every edit, so editing a PDO never writes
        /// into this default's array.
        /// </summary>
        PdoStruct rpdoDefaultValue = new PdoStruct();

        PdoStruct tpdoDefaultValue = new PdoStruct();

        /// <summary>
        /// The SDO defaults have byteLen 0, so a freshly added SDO reserves no buffer bytes until
        /// its byte count is edited.
        /// </summary>
        SdoStruct upSdoDefaultValue = new SdoStruct();

        SdoStruct dnSdoDefaultValue = new SdoStruct();

        /// <summary>
        /// Which editor the grid is currently showing: 16 for gateway parameters, 0x20 for a slave,
        /// 0x21 for a PDO and 0x22 for an SDO. DataGridView_MasterCellValueChanged switches on it
        /// (16, 33, 34) to decide how to parse the rows back.
        /// </summary>
        private byte nowTreeNodeType;
        /// <summary>
        /// The node whose Tag receives the struct parsed back from the grid. It is set on
        /// left-click and after loading a configuration.
        /// </summary>
        private TreeNode nowTreeNode = new TreeNode();
        /// <summary>
        /// t1 runs sendMsg and t2 runs receiveMsg. Both are started together when a network card is
        /// chosen and aborted together before a new socket is made or the form closes.
        /// </summary>
        private Thread t1;
        private Thread t2;
        /// <summary>
        /// While false, cell-change events are ignored. It is cleared around every programmatic
        /// refill so that half-built rows are not parsed back into a node.
        /// </summary>
        private bool dataGridView_MasterRefresh = true;
        /// <summary>
        /// Lets ComboBox_NetCardSelectedIndexChanged skip exactly one event, the one raised when
        /// the constructor first selects the placeholder item.
        /// </summary>
        private bool netCardSelectFirst = true;
        /// <summary>
        /// Null until a network card is chosen. The UDP buttons only get replies after that, since
        /// receiveMsg is not running before then.
        /// </summary>
        private Socket udpSocket;
        /// <summary>
        /// Shared outgoing frame for both UDP and serial. Bytes 0 to 11 and 14 hold the fixed UDP
        /// header written in the constructor. The UDP handlers fill from index 12 on, while the
        /// serial handlers build their frames from index 0.
        /// </summary>
        private byte[] sendBuffer = new byte[65536];
        /// <summary>
        /// Set to 1 by the UI thread to ask sendMsg to broadcast sendCount bytes of sendBuffer
        /// once. sendMsg clears it before sending.
        /// </summary>
        private int sendFlag = 0;
        private int sendCount = 0;
        private byte[] receiveBuffer = new byte[65536];
        /// <summary>
        /// Tells receiveMsg what to do with a datagram: 0 drops it, 1 replaces receiveBuffer with
        /// it (one reply per request), and 2 appends it (collecting several search replies).
        /// </summary>
        private int receiveFlag = 0;
        /// <summary>
        /// Bytes currently valid in receiveBuffer. It is written by receiveMsg, by the serial
        /// DataReceived handler and by the UI thread, which resets it to 0 before each request and
        /// polls it for the reply.
        /// </summary>
        private int receiveCount = 0;

        public PN_CANOPEN()
        {
            //创建控件操作
            InitializeComponent();

            //********************************************初始化
            //网关默认值
            //网关参数
			//初始化默认值，等下载后刷新值
			//CAN波特率
			gwDefaultValue.baud = 1000000;    //1m
			//网关站号(现在无用)
			gwDefaultValue.id = 0;
			//大小端 0不翻转大小端 1翻转大小端
			gwDefaultValue.endian = 0x00;
			//从站状态监控0心跳  1节点守护
			gwDefaultValue.heartGuard = 0x00;
			//从站心跳超时时间 从站节点守护超时时间
			gwDefaultValue.slvTimoMs = 1000;
			//CANOPEN从站NMT管理 0不使能 1使能
			gwDefaultValue.nmt = 0x00;
			//0为禁止发送sync报文 1-65535
			gwDefaultValue.syncPeriodMs = 1000;
			//0 禁用紧急事件
			gwDefaultValue.emergEn = 0x00;
			//0为禁止发送RPDO 1-65535
			gwDefaultValue.rpdoPeridoMs = 0;
			//主站断线 rpdo输出方式 0输出0  1保持离线输出
			gwDefaultValue.rpdoOffMode = 0x00;
			//0为禁止TPDO超时清零,其他1-65535
			gwDefaultValue.tpdoTimoMs = 0;
			//SDO超时
			gwDefaultValue.sdoTimoMs = 100;
			//0为禁止快速读SDO，1-65535
			gwDefaultValue.upSdoPeriodMs = 1000;
			//0清零 1保持最后一次应答成功值
			gwDefaultValue.upSdoErrTimoMode = 0x00;
			//0禁用快速SDO写 1-65535
			gwDefaultValue.dnSdoPeriodMs = 0;
			//1-255 重试次数
			gwDefaultValue.dnSdoTryMax = 10;
			//设备断线  快速DOWM SDO输出
			gwDefaultValue.dnSdoOffMode = 0x00;

            //RPDO 默认值
			rpdoDefaultValue.type = 0;
			// The default COB-IDs do not depend on the slave the PDO belongs to. Whatever hex the
			// user later types replaces them unchanged.
			rpdoDefaultValue.cobId = 0x201;
			// With all eight map words zero, each low byte is 0, so a default PDO reserves no
			// buffer bytes and adds no rows to the PDO map table.
			rpdoDefaultValue.map = new UInt32[8];
			for (int i = 0; i < 8; i++) rpdoDefaultValue.map[i] = 0;
			//TPDO 默认值
			tpdoDefaultValue.type = 1;
			tpdoDefaultValue.cobId = 0x181;
			tpdoDefaultValue.map = new UInt32[8];
			for (int i = 0; i < 8; i++) tpdoDefaultValue.map[i] = 0;
			//UPSDO默认值
			upSdoDefaultValue.type = 0;
			upSdoDefaultValue.index = 0;
			upSdoDefaultValue.subIdx = 0;
			upSdoDefaultValue.byteLen = 0;
			//DNSDO默认值
			dnSdoDefaultValue.type = 1;
			dnSdoDefaultValue.index = 0;
			dnSdoDefaultValue.subIdx = 0;
			dnSdoDefaultValue.byteLen = 0;

			//先获取所有的串口名称
			comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
			//根据个数确定是否可选
			if (comboBox_ComPort.Items.Count > 0) comboBox_ComPort.SelectedIndex = 0;

            //初始化UDP相关
            //选择电脑和网关通讯的网卡 获取网卡名称和IP地址
            int comboBoxIndex = 1;
            // Fills the network-card list with one entry per IPv4 address of each adapter, so an
            // adapter with two IPv4 addresses appears twice.
            NetworkInterface[] fNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();//系统网卡列表
            foreach (System.Net.NetworkInformation.NetworkInterface adapter in fNetworkInterfaces)
            {
                //得到本地设备的IP属性
                IPInterfaceProperties ipxx = adapter.GetIPProperties();
                //返回特定适配器已注册的本地 Internet 协议 (IP) 地址信息。
                UnicastIPAddressInformationCollection ipCollection = ipxx.UnicastAddresses;
                foreach (UnicastIPAddressInformation ip in ipCollection)
                {
                    // Only IPv4 addresses are listed, because the socket is created as
                    // InterNetwork and broadcasts to the IPv4 broadcast address.
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork)//只取IPv4地址
                    {
                        string ips = ip.Address.ToString();
                        // Loopback is excluded only by exact text match with 127.0.0.1.
                        if ((ips != "127.0.0.1"))
                        {
                            // Entries go in from index 1 after the placeholder, formatted as
                            // "ip(adapter name)". The selection handler splits the text at '(' to
                            // recover the address to bind.
                            comboBox_NetCard.Items.Insert(comboBoxIndex++, ips + "(" + adapter.Name + ")");// 获取了本机网卡的IP地址
                        }
                    }
                }
                // Runs once per adapter, but only the first call changes the index (from -1 to 0)
                // and raises SelectedIndexChanged, which netCardSelectFirst then swallows.
                comboBox_NetCard.SelectedIndex = 0;
            }

            // Writes the fixed UDP header once: bytes 0 to 10, then byte 11 and byte 14. The UDP
            // handlers write only from index 12 onward and rely on these bytes already being
            // present.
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
            sendBuffer[11] = (byte)0x08;
            // Byte 14 sits between the big-endian length at 12 and 13 and the command at 15. The
            // length counts every byte after the first 14, so it includes this byte. A search
            // frame, for example, declares length 2 for bytes 14 and 15.
            sendBuffer[14] = 0x1c;
        }

		//串口接收事件处理函数
		private void SerialPort_CfgDataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Runs on the serial port's event thread and appends incoming bytes at receiveCount. A
			// reader on the UI thread sees the frame grow until waitComFrame finds it complete.
			do
			{
				// Reads no more than the space left in receiveBuffer. With 65530 bytes already
				// held and 20 pending, count becomes 6.
				int count = Math.Min(serialPort_Cfg.BytesToRead, receiveBuffer.Length - receiveCount);
                // When the buffer is full, pending input is discarded rather than kept, so the
                // loop cannot spin on bytes it has no room for.
                if (count <= 0)
                {
                    serialPort_Cfg.DiscardInBuffer();
                    break;
                }
                // Read may return fewer bytes than requested, so the actual count returned is what
                // advances receiveCount.
                count = serialPort_Cfg.Read(receiveBuffer, receiveCount, count);
                receiveCount += count;
			
            } while (serialPort_Cfg.BytesToRead > 0);
		}


        #region UDP收发
        //创建线程
        private void createSendReceiveThread()
        {
            // Thread objects are foreground by default, so both loops keep the process alive until
            // they are aborted or Environment.Exit is called in PN_CANOPENFormClosing.
            t1 = new Thread(sendMsg);
            t1.Start();
            t2 = new Thread(receiveMsg);
            t2.Start();
        }

        private void sendMsg() //发送线程执行函数
        {
            while (true)
            {
                // Polls every 1 ms. One request from the UI thread produces one broadcast because
                // the flag is cleared before sending.
                if (sendFlag == 1)
                {
                    sendFlag = 0;
                    EndPoint point = new IPEndPoint(IPAddress.Broadcast, SEND_PORT);
                    // Sends sendCount bytes from the start of sendBuffer to the broadcast address
                    // on SEND_PORT. Every gateway on that segment receives it, and a gateway's
                    // reply is matched by the MAC in bytes 16 to 21 and by the echoes checked on
                    // the UI side.
                    udpSocket.SendTo(sendBuffer, sendCount, SocketFlags.None, point);
                }
                Thread.Sleep(1);
            }
        }

        private void receiveMsg() //接收线程执行函数
        {
            while (true)
            {
                EndPoint point = new IPEndPoint(IPAddress.Any, 0);//用来保存发送方的ip和端口号
                byte[] receBuffer = new byte[65536];            //包接收缓冲区
                // Blocks until a datagram arrives, so this thread sleeps between replies. Closing
                // the socket ends the wait with an exception, and the close paths ignore it.
                int length = udpSocket.ReceiveFrom(receBuffer, ref point);
                if (receiveFlag == 1)
                {
                    // Zeroing the count before copying keeps the UI thread's wait loop from
                    // treating a partly copied reply as complete.
                    receiveCount = 0;
                    for (int i = 0; i < length; i++) receiveBuffer[i] = receBuffer[i];
                    // Publishes the length only after all bytes are copied. The waiting loop's
                    // check that receiveCount is nonzero therefore implies the whole datagram is
                    // in receiveBuffer.
                    Thread.VolatileWrite(ref receiveCount, length);
                }
                else if (receiveFlag == 2)
                {
                    // Append mode for search: replies from several gateways are concatenated and
                    // stop at the end of receiveBuffer. Button_SearchGwClick later slices them
                    // into 34-byte records.
                    for (int i = 0; i < length && receiveCount < receiveBuffer.Length; i++) receiveBuffer[receiveCount++] = receBuffer[i];
                }
            }
        }
        #endregion

        //刷新网关数据
        private void refreshGwDataGridView(GwStruct gw)
        {
            // Builds exactly 17 rows in a fixed order: baud, id, endian, heartGuard, slvTimoMs,
            // nmt, syncPeriodMs, emergEn, rpdoPeridoMs, rpdoOffMode, tpdoTimoMs, sdoTimoMs,
            // upSdoPeriodMs, upSdoErrTimoMode, dnSdoPeriodMs, dnSdoTryMax, dnSdoOffMode.
            // DataGridView_MasterCellValueChanged reads them back by the same positions, so both
            // methods must change together.
            int iii = 0;

            dataGridView_Master.Rows.Clear();
            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[iii].Cells[0].Value = "CAN 波特率(5000-1000000)";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.baud.ToString();

            dataGridView_Master.Rows.Add();
            dataGridView_Master.Rows[iii].Cells[0].Value = "网关 CANOPEN 站号(当前无意义)";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.id.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "大小端转换";
            // Each two-state byte is shown as a combo cell that replaces the text cell. The
            // handler compares the cell text to the first item's exact string: that string gives 0
            // and anything else gives 1.
            DataGridViewComboBoxCell c1 = new DataGridViewComboBoxCell();
            c1.Items.Add("不使能大小端转换"); c1.Items.Add("使能大小端转换");
            dataGridView_Master.Rows[iii].Cells[1] = c1;
            if(gw.endian == 0x00)
                dataGridView_Master.Rows[iii++].Cells[1].Value = "不使能大小端转换";
            else
                dataGridView_Master.Rows[iii++].Cells[1].Value = "使能大小端转换";

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "CANOPEN从站状态监控";
            DataGridViewComboBoxCell c2 = new DataGridViewComboBoxCell();
            c2.Items.Add("心跳"); c2.Items.Add("节点守护");
            dataGridView_Master.Rows[iii].Cells[1] = c2;
            if(gw.heartGuard == 0x00)
                dataGridView_Master.Rows[iii++].Cells[1].Value = "心跳";
            else
                dataGridView_Master.Rows[iii++].Cells[1].Value = "节点守护";

            dataGridView_Master.Rows.Add();
            // The row label follows heartGuard. The cell handler relabels the same row when the
            // monitoring mode changes.
            if(gw.heartGuard == 0x00)
				dataGridView_Master.Rows[iii].Cells[0].Value = "从站心跳超时时间(1-65535)ms";
            else
                dataGridView_Master.Rows[iii].Cells[0].Value = "从站节点守护超时时间(1-65535)ms";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.slvTimoMs.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "手动NMT管理从站";
            DataGridViewComboBoxCell c3 = new DataGridViewComboBoxCell();
            c3.Items.Add("不使能NMT管理"); c3.Items.Add("使能NMT管理");
            dataGridView_Master.Rows[iii].Cells[1] = c3;
            if(gw.nmt == 0x00)
                dataGridView_Master.Rows[iii++].Cells[1].Value = "不使能NMT管理";
            else
                dataGridView_Master.Rows[iii++].Cells[1].Value = "使能NMT管理";

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "同步报文周期(1-65535ms)";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.syncPeriodMs.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "接收CANOPEN从站紧急报文";
            DataGridViewComboBoxCell c4 = new DataGridViewComboBoxCell();
            c4.Items.Add("不接收紧急报文"); c4.Items.Add("接收紧急报文");
            dataGridView_Master.Rows[iii].Cells[1] = c4;
            if(gw.emergEn == 0x00)
                dataGridView_Master.Rows[iii++].Cells[1].Value = "不接收紧急报文";
            else
                dataGridView_Master.Rows[iii++].Cells[1].Value = "接收紧急报文";

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "RPDO发送周期(0-65535)ms";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.rpdoPeridoMs.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "主站断线 RPDO输出";
            DataGridViewComboBoxCell c5 = new DataGridViewComboBoxCell();
            c5.Items.Add("输出0"); c5.Items.Add("保持离线前输出");
            dataGridView_Master.Rows[iii].Cells[1] = c5;
            if(gw.rpdoOffMode == 0x00)
                dataGridView_Master.Rows[iii++].Cells[1].Value = "输出0";
            else
                dataGridView_Master.Rows[iii++].Cells[1].Value = "保持离线前输出";

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "TPDO接收超时清零(0-65535)ms";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.tpdoTimoMs.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "SDO应答超时时间(1-65535)ms";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.sdoTimoMs.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "快速 upload SDO 周期(1-65535)ms";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.upSdoPeriodMs.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "快速 upload SDO 错误/应答超时";
            DataGridViewComboBoxCell c6 = new DataGridViewComboBoxCell();
            c6.Items.Add("清零"); c6.Items.Add("保持最后一次应答成功值");
            dataGridView_Master.Rows[iii].Cells[1] = c6;
            if(gw.upSdoErrTimoMode == 0x00)
                dataGridView_Master.Rows[iii++].Cells[1].Value = "清零";
            else
                dataGridView_Master.Rows[iii++].Cells[1].Value = "保持最后一次应答成功值";

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "快速 download SDO 周期(0-65535)ms";
            dataGridView_Master.Rows[iii++].Cells[1].Value = gw.dnSdoPeriodMs.ToString();

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "快速 download SDO 重传次数(1-255)";
            // The retry count is locked while the download SDO period is nonzero and editable when
            // it is 0. The cell handler re-applies the same rule after every edit.
            dataGridView_Master.Rows[iii].Cells[1].Value = gw.dnSdoTryMax.ToString();
            if (gw.dnSdoPeriodMs != 0) dataGridView_Master.Rows[iii++].Cells[1].ReadOnly = true;
            else dataGridView_Master.Rows[iii++].Cells[1].ReadOnly = false;

            dataGridView_Master.Rows.Add();
			dataGridView_Master.Rows[iii].Cells[0].Value = "主站断线 快速 download SDO 输出";
            DataGridViewComboBoxCell c7 = new DataGridViewComboBoxCell();
            c7.Items.Add("输出0"); c7.Items.Add("保持离线前输出");
            dataGridView_Master.Rows[iii].Cells[1] = c7;
            if(gw.dnSdoOffMode == 0x00)
                dataGridView_Master.Rows[iii++].Cells[1].Value = "输出0";
            else
                dataGridView_Master.Rows[iii++].Cells[1].Value = "保持离线前输出";
        }

        private void TreeView_SlaveMouseUp(object sender, MouseEventArgs e)
        {
            // Right-click picks the menu from where the click lands: on empty space the add-slave
            // menu, on a slave root node the slave menu, on a PDO or SDO child the delete menu.
            // The gateway node (root index 0) gets no menu.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode node = treeView_Slave.GetNodeAt(e.X, e.Y);
                // Selecting the clicked node, which is null on empty space, is what the menu
                // handlers read later. ToolStripMenuItem_AddSlaveClick acts only when this is
                // null.
                treeView_Slave.SelectedNode = node;
                if (node == null)
                {
                    treeView_Slave.ContextMenuStrip = contextMenuStrip_AddSlave;
                    contextMenuStrip_AddSlave.Show(Control.MousePosition);
                }
                else if (node.Parent == null && node.Index != 0)
                {
                    treeView_Slave.ContextMenuStrip = contextMenuStrip_AddPsdo;
                    contextMenuStrip_AddPsdo.Show(Control.MousePosition);
                }
                else if (node.Parent != null)
                {
                    treeView_Slave.ContextMenuStrip = contextMenuStrip_DeletePsdo;
                    contextMenuStrip_DeletePsdo.Show(Control.MousePosition);
                }
            }
            else if(e.Button == MouseButtons.Left)
            {
                 // Left-click loads the clicked node's struct into the grid and records it as the
                 // write-back target.
                 TreeNode node = treeView_Slave.GetNodeAt(e.X, e.Y);
                 treeView_Slave.SelectedNode = node;
                 if(node == null) return;

                 nowTreeNode = node;
                 // Disables write-back while rows are rebuilt. Otherwise each cell assignment
                 // would raise CellValueChanged and try to parse an incomplete grid.
                 dataGridView_MasterRefresh = false;
                 //网关参数
                 if(node.Parent == null && node.Index == 0)
                 {
                     nowTreeNodeType = 16;
                     if(node.Tag == null)
                     {
                         // A node that has never been shown or compiled has no Tag yet, so it
                         // receives a copy of the matching default here.
                         node.Tag = gwDefaultValue;
                     }
                     GwStruct gw = (GwStruct)node.Tag;
                     refreshGwDataGridView(gw);
                 }
                 //从站
                 else if (node.Parent == null && node.Index != 0)
                 {
                     // Slaves show only their ID, as a read-only row. There is no case for 0x20 in
                     // the write-back switch, so nothing is stored from this view.
                     nowTreeNodeType = 0x20;
                     int iii = 0;
                     dataGridView_Master.Rows.Clear();

                     dataGridView_Master.Rows.Add();
                     dataGridView_Master.Rows[iii].Cells[0].Value = "从站ID";
                     dataGridView_Master.Rows[iii].Cells[1].Value = node.Text;
                     dataGridView_Master.Rows[iii++].Cells[1].ReadOnly = true;
                 }
                 //PDO SDO
                 else if (node.Parent != null)
                 {
                     // PDO and SDO children are told apart only by their text, which the add-menu
                     // handlers and transParmToWin set to exactly these four strings.
                     switch (node.Text)
                     {
                         case "RPDO":
                         case "TPDO":
                             nowTreeNodeType = 0x21;
                             if (node.Tag == null)
                             {
                                 if (node.Text == "RPDO") node.Tag = rpdoDefaultValue;
                                 else node.Tag = tpdoDefaultValue;
                             }
                             PdoStruct pdo = (PdoStruct)node.Tag;
                             int iii = 0;
                             dataGridView_Master.Rows.Clear();

                             dataGridView_Master.Rows.Add();
                             dataGridView_Master.Rows[iii].Cells[0].Value = "COB-ID(HEX)";
                             // The COB-ID is shown as three hex digits and each map word as eight,
                             // and these texts are parsed back as hex by the write-back handler.
                             dataGridView_Master.Rows[iii++].Cells[1].Value = pdo.cobId.ToString("X3");
                             for (int i = 0; i < 8; i++)
                             {
                                 dataGridView_Master.Rows.Add();
                                 dataGridView_Master.Rows[iii].Cells[0].Value = "映射参数" + (i + 1) + "(HEX)";
                                 dataGridView_Master.Rows[iii++].Cells[1].Value = pdo.map[i].ToString("X8");
                             }
                             break;

                         case "Upload SDO":
                         case "Download SDO":
                             nowTreeNodeType = 0x22;
                             if (node.Tag == null)
                             {
                                 if (node.Text == "Upload SDO") node.Tag = upSdoDefaultValue;
                                 else node.Tag = dnSdoDefaultValue;
                             }
                             SdoStruct sdo = (SdoStruct)node.Tag;
                             iii = 0;
                             dataGridView_Master.Rows.Clear();

                             dataGridView_Master.Rows.Add();
                             dataGridView_Master.Rows[iii].Cells[0].Value = "索引(HEX)";
                             // The index is shown as four hex digits and the sub-index as two,
                             // while the byte count is decimal, matching how case 34 of the
                             // write-back handler parses each row.
                             dataGridView_Master.Rows[iii++].Cells[1].Value = sdo.index.ToString("X4");
                             dataGridView_Master.Rows.Add();
                             dataGridView_Master.Rows[iii].Cells[0].Value = "子索引(HEX)";
                             dataGridView_Master.Rows[iii++].Cells[1].Value = sdo.subIdx.ToString("X2");
                             dataGridView_Master.Rows.Add();
                             dataGridView_Master.Rows[iii].Cells[0].Value = "字节数(1-4)";
                             dataGridView_Master.Rows[iii++].Cells[1].Value = sdo.byteLen.ToString();
                             break;
                     }
                 }
                 // Write-back is re-enabled only after the grid is complete, so later user edits
                 // are stored into nowTreeNode.
                 dataGridView_MasterRefresh = true;
            }
        }

        //增加CANOPEN从站
        private void ToolStripMenuItem_AddSlaveClick(object sender, EventArgs e)
        {
            TreeNode node = treeView_Slave.SelectedNode;
            // Adds a root node only when the right-click landed on empty space, which leaves
            // SelectedNode null.
            if(node == null)
            {
                //返回的是一个字符串
                if (treeView_Slave.Nodes.Count > 20)
                {
                    // Nodes.Count includes the gateway node. With the gateway and 19 slaves the
                    // count is 20 and one more is allowed, but at 21 adding is refused, so at most
                    // 20 slaves exist, matching the 20-entry slvList.
                    MessageBox.Show("从站数量已达上限(20)", "ERROR");
                    return;
                }
                // Cancelling the input box returns an empty string, which ends the add with no
                // message.
                string id = Microsoft.VisualBasic.Interaction.InputBox("CANOPEN从站地址(1-127)", "添加CANOPEN从站", "1", -1, -1);
                if (id == "") return;
                byte idValue;
                // Only checks that the text parses as a byte. The text is kept exactly as typed
                // and later converted again with Convert.ToByte wherever the slave ID is needed.
                if (!byte.TryParse(id, out idValue))
                {
                    MessageBox.Show("从站ID错误", "ERROR");
                    return;
                }
                // 检查判断重复地址
                foreach(TreeNode node1 in treeView_Slave.Nodes)
                {
                    // Duplicates are detected by comparing the entered text with each root node's
                    // text.
                    if(id == node1.Text)
                    {
                        MessageBox.Show("从站ID重复", "ERROR");
                        return;
                    }
                }
                //创建树节点
                TreeNode nodee = new TreeNode();   
                // The node's text is the only place the slave ID is stored. transCurrWinToParm
                // derives slvList ids and every child's slvId from it.
                nodee.Text = id;
                //TreeView增加节点
                treeView_Slave.Nodes.Add(nodee);
                treeView_Slave.SelectedNode = nodee;
            }
        }

        //修改从站地址
        private void ToolStripMenuItem_ModifySlvClick(object sender, EventArgs e)
        {
            TreeNode node = treeView_Slave.SelectedNode;
            // Acts only on slave root nodes. Renaming is enough to move its PDOs and SDOs to the
            // new ID, because their slvId is taken from the parent's text at compile time.
            if(node != null && node.Parent == null && node.Index != 0)
            {
                string id = Microsoft.VisualBasic.Interaction.InputBox("CANOPEN从站地址(1-127)", "修改CANOPEN从站地址", "1", -1, -1);
                if (id == "") return;
                byte idValue;
                if (!byte.TryParse(id, out idValue))
                {
                    MessageBox.Show("从站ID错误", "ERROR");
                    return;
                }
                node.Text = id;
            }
        }

        //从站配置删除
        private void ToolStripMenuItem_DeleteSlvClick(object sender, EventArgs e)
        {
            TreeNode node = treeView_Slave.SelectedNode;
            if(node != null && node.Parent == null && node.Index != 0)
            {
                // Removing a slave node removes its PDO and SDO children with it, and the next
                // compile shifts every later buffer offset down.
                treeView_Slave.Nodes.Remove(node);
            }
        }

        //增加RPDO
        private void ToolStripMenuItem_AddRPDOClick(object sender, EventArgs e)
        {
            TreeNode node = treeView_Slave.SelectedNode;
            if (node != null && node.Parent == null && node.Index != 0)
            {
                // The child starts with a null Tag and receives the RPDO default when first
                // clicked or compiled. The TPDO and SDO handlers below follow the same pattern.
                treeView_Slave.SelectedNode.Nodes.Add("RPDO");
            }
        }

        private void ToolStripMenuItem_AddTPDOClick(object sender, EventArgs e)
        {
			TreeNode node = treeView_Slave.SelectedNode;
			if (node != null && node.Parent == null && node.Index != 0)
			{
				treeView_Slave.SelectedNode.Nodes.Add("TPDO");
			}
        }

        private void ToolStripMenuItem_AddUpSDOClick(object sender, EventArgs e)
        {
			TreeNode node = treeView_Slave.SelectedNode;
			if (node != null && node.Parent == null && node.Index != 0)
			{
				treeView_Slave.SelectedNode.Nodes.Add("Upload SDO");
			}
        }

        private void ToolStripMenuItem_AddDnSDOClick(object sender, EventArgs e)
        {
			TreeNode node = treeView_Slave.SelectedNode;
			if (node != null && node.Parent == null && node.Index != 0)
			{
				treeView_Slave.SelectedNode.Nodes.Add("Download SDO");
			}
        }

        //***************UDP************
        private void PN_CANOPENFormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops both UDP threads and closes the socket. Exceptions are ignored, which covers
            // the case where no network card was ever chosen and these are still null.
            try
            { t1.Abort(); t2.Abort(); udpSocket.Close(); }catch (Exception){}
            // Ends the whole process, including any thread still blocked or running.
            Environment.Exit(0);
        }

        //删除PDO/SDO
        private void ToolStripMenuItem_DeletePsdoClick(object sender, EventArgs e)
        {
            //选的是哪一个节点
            TreeNode node = treeView_Slave.SelectedNode;
            // Only child nodes (PDO or SDO entries) are removed here. Slaves go through
            // ToolStripMenuItem_DeleteSlvClick.
            if (node != null && node.Parent != null)
            {
                node.Parent.Nodes.Remove(node);
            }
        }

        //将表格数值写回节点
        private void DataGridView_MasterCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores events raised while rows are filled by code, so only user edits reach the
            // parsers below.
            if (!dataGridView_MasterRefresh) return;
            switch (nowTreeNodeType)
            {
                case 16:
                    try
                    {
                    // Rebuilds the gateway struct from all 17 rows on any single edit, reading
                    // them in the order refreshGwDataGridView wrote them. The offset and nc fields
                    // stay zero here.
                    GwStruct gw = new GwStruct();
                    int iii = 0;
                    gw.baud = Convert.ToUInt32(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    gw.id = Convert.ToByte(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    if(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString() == "不使能大小端转换") gw.endian = 0x00;
                    else gw.endian = 0x01;
                    // Changing the monitoring mode relabels the timeout row below it, the same row
                    // that refreshGwDataGridView labels from heartGuard.
                    if(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString() == "心跳") 
                    {
						gw.heartGuard = 0x00;
						dataGridView_Master.Rows[iii].Cells[0].Value = "从站心跳超时时间(1-65535)ms";
                    }
                    else
                    {
						gw.heartGuard = 0x01;
						dataGridView_Master.Rows[iii].Cells[0].Value = "从站节点守护超时时间(1-65535)ms";
                    }
                    gw.slvTimoMs = Convert.ToUInt16(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    if(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString() == "不使能NMT管理") gw.nmt = 0x00;
                    else gw.nmt = 0x01;
                    gw.syncPeriodMs = Convert.ToUInt16(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    if(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString() == "不接收紧急报文") gw.emergEn = 0x00;
                    else gw.emergEn = 0x01;
                    gw.rpdoPeridoMs = Convert.ToUInt16(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    if(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString() == "输出0") gw.rpdoOffMode = 0x00;

                    else gw.rpdoOffMode = 0x01;
                    gw.tpdoTimoMs = Convert.ToUInt16(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    gw.sdoTimoMs = Convert.ToUInt16(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    gw.upSdoPeriodMs = Convert.ToUInt16(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    if(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString() == "清零") gw.upSdoErrTimoMode = 0x00;
                    else gw.upSdoErrTimoMode = 0x01;
                    gw.dnSdoPeriodMs = Convert.ToUInt16(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString());
                    gw.dnSdoTryMax = Convert.ToByte(dataGridView_Master.Rows[iii].Cells[1].Value.ToString());
                    // Re-applies the rule from refreshGwDataGridView: the retry count is read-only
                    // while dnSdoPeriodMs is nonzero.
                    if (gw.dnSdoPeriodMs != 0) dataGridView_Master.Rows[iii++].Cells[1].ReadOnly = true;
                    else dataGridView_Master.Rows[iii++].Cells[1].ReadOnly = false;
                    if(dataGridView_Master.Rows[iii++].Cells[1].Value.ToString() == "输出0") gw.dnSdoOffMode = 0x00;
                    else gw.dnSdoOffMode = 0x01;
                    // Stores the new struct only after every row parsed. On bad input the message
                    // box appears and the node keeps its previous Tag.
                    nowTreeNode.Tag = gw;
                    }
                    catch (FormatException) { MessageBox.Show("参数输入错误", "ERROR"); }
                    catch (OverflowException) { MessageBox.Show("参数输入错误", "ERROR"); }
                    break;

                // Case 33 is 0x21, a PDO. The first row is the COB-ID and the next eight are the
                // map words, all hex.
                case 33:
                    PdoStruct pdo = new PdoStruct();
                    int iiii = 0;
                    //ushort类型
                    pdo.cobId = Convert.ToUInt16(MyTool.HexStringToUint(dataGridView_Master.Rows[iiii++].Cells[1].Value.ToString()) & 0xffff);
                    // A fresh array for every edit keeps this node from sharing its map array with
                    // the default value or with other nodes.
                    pdo.map = new uint[8];
                    for(int i = 0; i<8; i++)
                    {
                        pdo.map[i] = MyTool.HexStringToUint(dataGridView_Master.Rows[iiii++].Cells[1].Value.ToString());
                    }
                    nowTreeNode.Tag = pdo;
                    break;

                // Case 34 is 0x22, an SDO: index, then sub-index (both hex), then the byte count
                // in decimal.
                case 34:
                    SdoStruct sdo = new SdoStruct();
                    int iiiii = 0;
                    // Masking to 0xffff or 0xff keeps the value within range of Convert.ToUInt16
                    // or Convert.ToByte, so extra hex digits are cut off rather than rejected.
                    sdo.index = Convert.ToUInt16(MyTool.HexStringToUint(dataGridView_Master.Rows[iiiii++].Cells[1].Value.ToString()) & 0xffff);
                    sdo.subIdx = Convert.ToByte(MyTool.HexStringToUint(dataGridView_Master.Rows[iiiii++].Cells[1].Value.ToString()) & 0xff);
                    // The byte count is parsed as decimal and becomes the number of buffer bytes
                    // transCurrWinToParm reserves for this SDO.
                    sdo.byteLen = Convert.ToByte(dataGridView_Master.Rows[iiiii++].Cells[1].Value.ToString());
                    nowTreeNode.Tag = sdo;
                    break;
            }
        }

        //搜索设备
        private void Button_SearchGwClick(object sender, EventArgs e)
        {
            //写一段指令
            sendBuffer[15] = (byte)(COMMAND_._SEARCH);
            // Length bytes 0 and 2 declare two bytes after the header (bytes 14 and 15), so the
            // broadcast is 14 + 2 = 16 bytes.
            sendBuffer[12] = 0;		//计算不包括固定的14个字节
            sendBuffer[13] = 2;		//固定2
            sendCount = 14 + 2;
            sendFlag = 1;
            receiveCount = 0;
            // Append mode, so replies from every gateway on the segment are collected one after
            // another.
            receiveFlag = 2;
            // Collects replies for one second, then stops both sending and receiving before
            // parsing.
            MyTool.delay_ms(1000);
            sendFlag = 0;
            receiveFlag = 0;
            // Each gateway contributes a 34-byte record. Bytes left over after the last whole
            // record are ignored, so 70 collected bytes give two records.
            int i = receiveCount / 34;
            listBox_Device.Items.Clear();
            byte[] t = new byte[34];
            for (int index = 0; index < i; index++)
            {
                for (int j = 0; j < 34; j++) t[j] = receiveBuffer[34 * index + j];
                // Only records whose byte 1 equals the search command are listed. The others are
                // skipped without a message.
                if (t[1] == (byte)(COMMAND_._SEARCH))
                {
                    string s1 = "";
					// Bytes 2 to 7 become the MAC as six two-digit hex groups with colons, exactly
					// 17 characters. Button_GetGwClick and Button_CfgGwClick read these 17
					// characters back from the start of the list item.
					for (int j = 2; j <= 7; j++) { s1 += t[j].ToString("X2"); if (j != 7) s1 += ":"; }
                    string s2 = "";
                    // Bytes 8 to 11 become a dotted IPv4 address in decimal, bytes 12 to 31 a name
                    // with its zero bytes removed, and bytes 32 and 33 the two version numbers.
                    for (int j = 8; j <= 11; j++) { s2 += t[j]; if (j != 11) s2 += "."; }
                    string s3 = Encoding.UTF8.GetString(t, 12, 20).Replace("\0", "");
                    string s4 = t[32].ToString();
                    string s5 = t[33].ToString();
                    string ss = "";
                    ss += s1; ss += "     "; ss += s2;
                    // Pads the address to 18 columns and the name to 25 so that rows line up under
                    // the column labels. Longer texts get no padding.
                    for (int j = 0; j < 18 - s2.Length; j++) ss += " ";
                    ss += s3;
                    for (int j = 0; j < 25 - s3.Length; j++) ss += " ";
                    ss = ss + "v" + s4;
                    for (int j = 0; j < 9; j++) ss += " ";
                    ss = ss + "v" + s5;
                    listBox_Device.Items.Add(ss);
                }

            }
        }

        /// <summary>
        /// Replaces the whole tree with the gateway node, then one node per slave in slvList order.
        /// Its children are all matching PDOs in list order followed by all matching SDOs. PDOs
        /// therefore always come before SDOs under a slave, whatever order the tree had when the
        /// configuration was made.
        /// </summary>
        private void transParmToWin(CanOpenMasterParm parm)
        {
            treeView_Slave.Nodes.Clear();
            TreeNode t1 = new TreeNode();
            t1.Text = "网关参数"; t1.Tag = parm.gw;
            treeView_Slave.Nodes.Add(t1);
			int i;
            // Stops at the stored count or the array length, whichever is smaller, so a count
            // above 20 read from a file or gateway cannot index past the array.
            for (i = 0; i < parm.slvNum && i < parm.slvList.Length; i++)
            {
                TreeNode t2 = new TreeNode();
                t2.Text = parm.slvList[i].id.ToString();
                treeView_Slave.Nodes.Add(t2);
            }
            foreach (TreeNode t in treeView_Slave.Nodes)
            {
                if (t.Text == "网关参数") continue;
                for (i = 0; i < parm.pdoNum && i < parm.pdoList.Length; i++)
                {
                    // A PDO is attached to every slave node whose ID matches its slvId. One whose
                    // slvId matches no slave is dropped from the tree.
                    if (parm.pdoList[i].slvId == Convert.ToByte(t.Text))
                    {
                        TreeNode t2 = new TreeNode();
						if (parm.pdoList[i].type == 0x00)
							t2.Text = "RPDO";
						else
							t2.Text = "TPDO";
                        t2.Tag = parm.pdoList[i];
                        TreeNode[] t3 = new TreeNode[1];
                        t3[0] = t2;
                        t.Nodes.AddRange(t3);
                    }
                }
            }
            foreach (TreeNode t in treeView_Slave.Nodes)
            {
                if (t.Text == "网关参数") continue;
                for (i = 0; i < parm.sdoNum && i < parm.sdoList.Length; i++)
                {
                    if (parm.sdoList[i].slvId == Convert.ToByte(t.Text))
                    {
                        TreeNode t2 = new TreeNode();
						if (parm.sdoList[i].type == 0x00)
							t2.Text = "Upload SDO";
						else
							t2.Text = "Download SDO";
                        t2.Tag = parm.sdoList[i];
                        TreeNode[] t3 = new TreeNode[1];
                        t3[0] = t2;
                        t.Nodes.AddRange(t3);
                    }
                }
            }
        }

        //获取配置
        private void Button_GetGwClick(object sender, EventArgs e)
        {
            //遍历所有的item
            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                // Acts on the first selected device only and returns after handling it. The
                // message at the end is shown only if nothing is selected.
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    string t1 = listBox_Device.Items[i].ToString();
                    byte[] t2 = Encoding.Default.GetBytes(t1);
                    // The list item begins with the 17-character MAC, which is plain ASCII, so its
                    // first 17 bytes are the MAC text whichever encoding produced them.
                    string t3 = Encoding.UTF8.GetString(t2, 0, 17);
                    //用： 进行分割 分割成六个小段
                    string[] t4 = t3.Split(new Char[] { ':' });
                    sendBuffer[12] = 0;		        //计算不包括固定的14个字节
                    // Declares 10 bytes after the header, bytes 14 to 23, making each request 24
                    // bytes: command, six MAC bytes, section type at 22 and start index at 23.
                    sendBuffer[13] = 10;		//固定10
					//下发指令
                    sendBuffer[15] = (byte)(COMMAND_._RD_CFG);

                    for (int j = 0; j < 6; j++)
                        sendBuffer[16 + j] = (byte)(MyTool.HexStringToUint(t4[j]));
                    CanOpenMasterParm p = new CanOpenMasterParm();
                    // Arrays sized as CanOpenMasterParm's SizeConst values, so the result can
                    // later be marshalled or shown.
                    p.slvList = new SlaveStruct[20];
                    p.slvNum = 0;
                    p.pdoList = new PdoStruct[200];
                    p.pdoNum = 0;
                    p.sdoList = new SdoStruct[100];
                    p.sdoNum = 0;
                    int iiii = 0;
                    // Section type at byte 22. Byte 23 still holds whatever an earlier request
                    // left there, since the gateway section has no paging.
                    sendBuffer[22] = (byte)(PARM_._GW);
                    // Up to four attempts. When all four fail the loop leaves iiii at 4, which the
                    // check after it uses to detect failure.
                    for (iiii = 0; iiii <= 3; iiii++)
                    {
                        sendCount = 14 + 10;
                        sendFlag = 1;
                        receiveCount = 0;
                        receiveFlag = 1;
                        int wait_time = 0;
                        // Waits for receiveMsg to publish a reply, for at most 150 polls of
                        // Thread.Sleep(1).
                        while (receiveCount == 0)
                        {
                            Thread.Sleep(1);
                            if (++wait_time >= 150) break;
                        }
                        sendFlag = 0;
                        receiveFlag = 0;
                        // A reply counts only if byte 8 echoes the requested section, so a stray
                        // datagram of another type triggers a retry.
                        if ((receiveCount > 0) && (receiveBuffer[8] == sendBuffer[22]))
                        {
                            //将固件结构体转换为C#结构体
                            p.gw = (GwStruct)MyTool.byteArrayToStruct(receiveBuffer, 12, typeof(GwStruct));
                            break;
                        }
                    }
                    if (iiii > 3)
                    {
                        MessageBox.Show("获取网关参数失败1，请重试", "ERROR");
                        return;
                    }

                    // The slave list is fetched page by page. Each request names the first entry
                    // wanted (byte 23), and each reply gives its start (byte 9), its entry count
                    // (byte 10) and 0xff at byte 11 on the last page.
                    sendBuffer[22] = (byte)(PARM_._SLV_LIST);
                    byte countt = 0;
                    while (true)
                    {
                        bool breakFlag = false;//内部循环，判断外部何时break
                        sendBuffer[23] = countt;
                        for (iiii = 0; iiii <= 3; iiii++)
                        {
                            sendCount = 14 + 10 + 0;
                            sendFlag = 1;
                            receiveCount = 0;
                            receiveFlag = 1;
                            int wait_time = 0;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep(1);
                                if (++wait_time >= 150) break;
                            }
                            sendFlag = 0;
                            receiveFlag = 0;
                            // Requires both the section and the start index to be echoed, so a
                            // late reply to an earlier page is not taken for the current one.
                            if ((receiveCount > 0) && (receiveBuffer[8] == sendBuffer[22]) && (receiveBuffer[9] == sendBuffer[23]))
                            {
                                // Clamps the copy to the space left in the fixed array. A reply
                                // starting at 18 that claims 5 entries copies only 2.
                                int count = Math.Min((int)receiveBuffer[10], p.slvList.Length - receiveBuffer[9]);
                                for (int index = 0; index < count; index++)
                                    p.slvList[receiveBuffer[9] + index] = (SlaveStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(p.slvList[0]) * index, typeof(SlaveStruct));
                                // The next request starts where this page ended, for example 0,
                                // then 8, then 16 for pages of 8 entries.
                                countt += receiveBuffer[10];
                                if (receiveBuffer[11] == 0xff)
                                {
                                    // The count becomes start plus entries of the last page,
                                    // clamped to the array length.
                                    p.slvNum = (byte)Math.Min(receiveBuffer[9] + receiveBuffer[10], p.slvList.Length);
                                    breakFlag = true;
                                    break;
                                }
                                else break;
                            }
                        }

                        if (iiii > 3)
                        {
                            MessageBox.Show("获取网关参数失败2，请重试", "ERROR");
                            return;
                        }

                        if (breakFlag == true) break;
                    }

                    // The PDO list is paged the same way, with entries of
                    // Marshal.SizeOf(PdoStruct) bytes packed from byte 12.
                    sendBuffer[22] = (byte)(PARM_._PDO_LIST);
                    countt = 0;
                    while (true)
                    {
                        bool breakflag = false;
                        sendBuffer[23] = countt;
                        for (iiii = 0; iiii <= 3; iiii++)
                        {
                            sendCount = 14 + 10 + 0;
                            sendFlag = 1;
                            receiveCount = 0;
                            receiveFlag = 1;
                            int wait_time = 0;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep(1);
                                if (++wait_time >= 150) break;
                            }
                            sendFlag = 0;
                            receiveFlag = 0;
                            if ((receiveCount > 0) && (receiveBuffer[8] == sendBuffer[22]) && (receiveBuffer[9] == sendBuffer[23]))
                            {
                                int count = Math.Min((int)receiveBuffer[10], p.pdoList.Length - receiveBuffer[9]);
                                for (int index = 0; index < count; index++)
                                    p.pdoList[receiveBuffer[9] + index] = (PdoStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(p.pdoList[0]) * index, typeof(PdoStruct));
                                countt += receiveBuffer[10];
                                if (receiveBuffer[11] == 0xff)
                                {
                                    p.pdoNum = (byte)Math.Min(receiveBuffer[9] + receiveBuffer[10], p.pdoList.Length);
                                    breakflag = true;
                                    break;
                                }
                                else break;
                            }
                        }
                        if (iiii > 3)
                        {
                            MessageBox.Show("获取网关参数失败3，请重试", "ERROR");
                            return;
                        }
                        if (breakflag == true) break;
                    }

                    // The SDO list is paged the same way.
                    sendBuffer[22] = (byte)(PARM_._SDO_LIST);
                    countt = 0;
                    while (true)
                    {
                        bool breakflag = false;
                        sendBuffer[23] = countt;
                        for (iiii = 0; iiii <= 3; iiii++)
                        {
                            sendCount = 14 + 10 + 0;
                            sendFlag = 1;
                            receiveCount = 0;
                            receiveFlag = 1;
                            int wait_time = 0;
                            while (receiveCount == 0)
                            {
                                Thread.Sleep(1);
                                if (++wait_time >= 150) break;
                            }
                            sendFlag = 0;
                            receiveFlag = 0;
                            if ((receiveCount > 0) && (receiveBuffer[8] == sendBuffer[22]) && (receiveBuffer[9] == sendBuffer[23]))
                            {
                                int count = Math.Min((int)receiveBuffer[10], p.sdoList.Length - receiveBuffer[9]);
                                for (int index = 0; index < count; index++)
                                    p.sdoList[receiveBuffer[9] + index] = (SdoStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(p.sdoList[0]) * index, typeof(SdoStruct));
                                countt += receiveBuffer[10];
                                if (receiveBuffer[11] == 0xff)
                                {
                                    p.sdoNum = (byte)Math.Min(receiveBuffer[9] + receiveBuffer[10], p.sdoList.Length);
                                    breakflag = true;
                                    break;
                                }
                                else break;
                            }
                        }
                        if (iiii > 3)
                        {
                            MessageBox.Show("获取网关参数失败4，请重试", "ERROR");
                            return;
                        }
                        if (breakflag == true) break;
                    }

                    // All four sections arrived, so the tree is rebuilt and the grid switched to
                    // the gateway node with write-back disabled during the refill.
                    transParmToWin(p);

                    treeView_Slave.SelectedNode = treeView_Slave.Nodes[0];
                    nowTreeNode = treeView_Slave.Nodes[0];
                    nowTreeNodeType = 16;
                    dataGridView_MasterRefresh = false;
                    refreshGwDataGridView(p.gw);
                    dataGridView_MasterRefresh = true;

                    MessageBox.Show("获取网关参数成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        /// <summary>
        /// Compiles the tree into a CanOpenMasterParm and lays out the gateway's two process-data
        /// areas: wBOffset counts output bytes and rBOffset counts input bytes. NMT and emergency
        /// fields come first, then one status byte per slave, then every PDO, then every SDO, so
        /// adding anything earlier shifts every later offset. It also refills the three map tables
        /// and returns the struct for sending or saving.
        /// </summary>
        private CanOpenMasterParm transCurrWinToParm()
        {
            int nnn = 0;
            // The three map tables are rebuilt from scratch on every call.
            dataGridView_SlvMapPn.Rows.Clear();
            dataGridView_PdoMapPn.Rows.Clear();
            dataGridView_SdoMapPn.Rows.Clear();
            CanOpenMasterParm p = new CanOpenMasterParm();
            p.slvList = new SlaveStruct[20];
            p.slvNum = 0;
            p.pdoList = new PdoStruct[200];
            p.pdoNum = 0;
            p.sdoList = new SdoStruct[100];
            p.sdoNum = 0;
            //将网关参数输入到结构体
            if(treeView_Slave.Nodes[0].Tag == null)
            {
                // A gateway node never clicked has no Tag, so the default is stored there and
                // used.
                treeView_Slave.Nodes[0].Tag = gwDefaultValue;
            }
			p.gw = (GwStruct)treeView_Slave.Nodes[0].Tag;
            // Worked example with NMT and emergency both enabled and slaves 3 and 5. NMT request
            // takes output 0 to 2 and NMT response input 0. Emergency request takes input 1 to 11
            // and emergency response output 3. Slave statuses take input 12 and 13. An RPDO of
            // slave 3 whose map words have low bytes 0x08 then 0x20 starts at output 4, with one
            // byte at 4 and four bytes at 5 to 8.
            ushort wBOffset = 0;
            ushort rBOffset = 0;
            // NMT takes three output bytes (sequence, slave ID, state) and one input byte
            // (response sequence). Column 2 of the table is the output column and column 1 the
            // input column.
            if(p.gw.nmt != 0x00)
            {
				p.gw.nmtReqOffset = wBOffset;
                wBOffset += 3;
				p.gw.nmtResOffset = rBOffset;
                rBOffset += 1;

                dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "nmt请求序号";
				dataGridView_SlvMapPn.Rows[nnn].Cells[2].Value = p.gw.nmtReqOffset.ToString() + " / " + 1;
                nnn++;
				dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "nmt请求从站ID";
				dataGridView_SlvMapPn.Rows[nnn].Cells[2].Value = (p.gw.nmtReqOffset + 1).ToString() + " / " + 1;
                nnn++;
				dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "nmt请求从站状态";
				dataGridView_SlvMapPn.Rows[nnn].Cells[2].Value = (p.gw.nmtReqOffset + 2).ToString() + " / " + 1;
                nnn++;
				dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "nmt响应序号";
				dataGridView_SlvMapPn.Rows[nnn].Cells[1].Value = p.gw.nmtResOffset.ToString() + " / " + 1;
                nnn++;
            }

            if (p.gw.emergEn != 0x00)
            {
				p.gw.emergReqOffset = rBOffset;
                // The emergency request takes 11 input bytes, 1 sequence plus 2 ID plus 8 content,
                // matching the three rows below. Its response takes one output byte.
                rBOffset += 11;
				p.gw.emergResOffset = wBOffset;
                wBOffset += 1;

                dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "紧急事件请求序号";
				dataGridView_SlvMapPn.Rows[nnn].Cells[1].Value = p.gw.emergReqOffset.ToString() + " / " + 1;
                nnn++;
				dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "紧急事件请求ID";
				dataGridView_SlvMapPn.Rows[nnn].Cells[1].Value = (p.gw.emergReqOffset + 1).ToString() + " / " + 2;
                nnn++;
				dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "紧急事件请求内容";
				dataGridView_SlvMapPn.Rows[nnn].Cells[1].Value = (p.gw.emergReqOffset + 3).ToString() + " / " + 8;
                nnn++;
				dataGridView_SlvMapPn.Rows.Add();
				dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "紧急事件响应序号";
				dataGridView_SlvMapPn.Rows[nnn].Cells[2].Value = p.gw.emergResOffset.ToString() + " / " + 1;
                nnn++;
            }

            foreach (TreeNode t in treeView_Slave.Nodes)
            {
                if (t.Text != "网关参数")
                {
                    // Slaves are numbered in tree order. Convert.ToByte on the node text here is
                    // the same conversion used for every child's slvId.
                    p.slvList[p.slvNum].id = Convert.ToByte(t.Text);
                    p.slvList[p.slvNum].bufOffset = rBOffset;
                    rBOffset += 1;
                    dataGridView_SlvMapPn.Rows.Add();
                    dataGridView_SlvMapPn.Rows[nnn].Cells[0].Value = "COE 从站 " + t.Text + " 状态";
                    dataGridView_SlvMapPn.Rows[nnn].Cells[1].Value = p.slvList[p.slvNum].bufOffset.ToString() + " / " + 1;
                    nnn++;
                    p.slvNum++;
                }
            }

            // Row numbering restarts because the following rows go into the PDO table.
            nnn = 0;
            foreach (TreeNode t in treeView_Slave.Nodes)
            {
                //从站的遍历
                if ((t.Text != "网关参数") && (t.Nodes.Count > 0))
                {
					foreach (TreeNode t1 in t.Nodes)
					{
						switch (t1.Text)
						{
							case "RPDO":
								if (t1.Tag == null) t1.Tag = rpdoDefaultValue;
								// Copies the node's struct, then overwrites slvId, type and
								// bufOffset from the tree. Whatever those fields held in the Tag
								// does not matter.
								p.pdoList[p.pdoNum] = (PdoStruct)t1.Tag;
								p.pdoList[p.pdoNum].slvId = Convert.ToByte(t.Text);
								p.pdoList[p.pdoNum].type = 0x00;
								p.pdoList[p.pdoNum].bufOffset = wBOffset;
								for (int i = 0; i < 8; i++)
								{
									// The low byte of each map word decides its size: 0x08 takes 1
									// byte, 0x10 takes 2 and 0x20 takes 4. Each mapped entry adds
									// one table row showing its start offset and length.
									byte low = Convert.ToByte(p.pdoList[p.pdoNum].map[i] & 0xff);
									switch (low)
									{
										case 0x08://1字节
											wBOffset += 1;
                                            dataGridView_PdoMapPn.Rows.Add();
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[0].Value = p.pdoList[p.pdoNum].slvId;
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[1].Value = "RPDO";
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[2].Value = p.pdoList[p.pdoNum].cobId.ToString("X3");
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[3].Value = p.pdoList[p.pdoNum].map[i].ToString("X8");
                                            dataGridView_PdoMapPn.Rows[nnn++].Cells[5].Value = (wBOffset - 1) + " / " + 1;
                                            break;

										case 0x10://2字节
                                            wBOffset += 2;
                                            dataGridView_PdoMapPn.Rows.Add();
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[0].Value = p.pdoList[p.pdoNum].slvId;
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[1].Value = "RPDO";
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[2].Value = p.pdoList[p.pdoNum].cobId.ToString("X3");
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[3].Value = p.pdoList[p.pdoNum].map[i].ToString("X8");
                                            dataGridView_PdoMapPn.Rows[nnn++].Cells[5].Value = (wBOffset-2) + " / " + 2;
                                            break;

										case 0x20://4字节
                                            wBOffset += 4;
                                            dataGridView_PdoMapPn.Rows.Add();
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[0].Value = p.pdoList[p.pdoNum].slvId;
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[1].Value = "RPDO";
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[2].Value = p.pdoList[p.pdoNum].cobId.ToString("X3");
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[3].Value = p.pdoList[p.pdoNum].map[i].ToString("X8");
                                            dataGridView_PdoMapPn.Rows[nnn++].Cells[5].Value = (wBOffset-4) + " / " + 4;
                                            break;
                                        // Any other low byte, including 0 in unused words,
                                        // reserves nothing and adds no row.
                                        default:
                                            continue;
									}
								}
								// The PDO is counted even if none of its words mapped anything, so
								// it is still sent with its COB-ID.
								p.pdoNum++;
								break;

							case "TPDO":
								if (t1.Tag == null) t1.Tag = tpdoDefaultValue;
								p.pdoList[p.pdoNum] = (PdoStruct)t1.Tag;
								p.pdoList[p.pdoNum].slvId = Convert.ToByte(t.Text);
								p.pdoList[p.pdoNum].type = 0x01;
								// TPDOs take input bytes. Since PDOs are handled in tree order,
								// RPDOs and TPDOs of one slave interleave in the two areas only by
								// direction.
								p.pdoList[p.pdoNum].bufOffset = rBOffset;
								for (int i = 0; i < 8; i++)
								{
									byte low = Convert.ToByte(p.pdoList[p.pdoNum].map[i] & 0xff);
									switch (low)
									{
										case 0x08://1字节
											rBOffset += 1;
                                            dataGridView_PdoMapPn.Rows.Add();
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[0].Value = p.pdoList[p.pdoNum].slvId;
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[1].Value = "TPDO";
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[2].Value = p.pdoList[p.pdoNum].cobId.ToString("X3");
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[3].Value = p.pdoList[p.pdoNum].map[i].ToString("X8");
                                            dataGridView_PdoMapPn.Rows[nnn++].Cells[4].Value = (rBOffset - 1) + " / " + 1;
                                            break;

										case 0x10://2字节
                                            rBOffset += 2;
                                            dataGridView_PdoMapPn.Rows.Add();
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[0].Value = p.pdoList[p.pdoNum].slvId;
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[1].Value = "TPDO";
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[2].Value = p.pdoList[p.pdoNum].cobId.ToString("X3");
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[3].Value = p.pdoList[p.pdoNum].map[i].ToString("X8");
                                            dataGridView_PdoMapPn.Rows[nnn++].Cells[4].Value = (rBOffset - 2) + " / " + 2;
                                            break;

										case 0x20://4字节
                                            rBOffset += 4;
                                            dataGridView_PdoMapPn.Rows.Add();
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[0].Value = p.pdoList[p.pdoNum].slvId;
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[1].Value = "TPDO";
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[2].Value = p.pdoList[p.pdoNum].cobId.ToString("X3");
                                            dataGridView_PdoMapPn.Rows[nnn].Cells[3].Value = p.pdoList[p.pdoNum].map[i].ToString("X8");
                                            dataGridView_PdoMapPn.Rows[nnn++].Cells[4].Value = (rBOffset - 4) + " / " + 4;
                                            break;
                                        default:
                                            continue;
									}
								}
								p.pdoNum++;
								break;
						}
					}
                }
            }

            // SDOs are placed after all PDOs of all slaves, so their offsets depend on the total
            // PDO size.
            nnn = 0;
            foreach (TreeNode t in treeView_Slave.Nodes)
            {
                if ((t.Text != "网关参数") && (t.Nodes.Count > 0))
                {
					foreach (TreeNode t1 in t.Nodes)
					{
						switch (t1.Text)
						{
							case "Upload SDO":
								if (t1.Tag == null) t1.Tag = upSdoDefaultValue;
								p.sdoList[p.sdoNum] = (SdoStruct)t1.Tag;
								p.sdoList[p.sdoNum].slvId = Convert.ToByte(t.Text);
								p.sdoList[p.sdoNum].type = 0x00;
								p.sdoList[p.sdoNum].bufOffset = rBOffset;
								// Upload SDOs take byteLen input bytes. With byteLen 0 the entry
								// gets an offset but reserves nothing, and the next SDO shares its
								// offset.
								rBOffset += p.sdoList[p.sdoNum].byteLen;
								dataGridView_SdoMapPn.Rows.Add();
								dataGridView_SdoMapPn.Rows[nnn].Cells[0].Value = p.sdoList[p.sdoNum].slvId;
								dataGridView_SdoMapPn.Rows[nnn].Cells[1].Value = "Upload SDO";
								dataGridView_SdoMapPn.Rows[nnn].Cells[2].Value = p.sdoList[p.sdoNum].index.ToString("X4");
								dataGridView_SdoMapPn.Rows[nnn].Cells[3].Value = p.sdoList[p.sdoNum].subIdx.ToString("X2");
								dataGridView_SdoMapPn.Rows[nnn].Cells[4].Value = p.sdoList[p.sdoNum].byteLen;
								dataGridView_SdoMapPn.Rows[nnn++].Cells[5].Value = p.sdoList[p.sdoNum].bufOffset + " / " + p.sdoList[p.sdoNum].byteLen;
								p.sdoNum++;
								break;

							case "Download SDO":
								if (t1.Tag == null) t1.Tag = dnSdoDefaultValue;
								p.sdoList[p.sdoNum] = (SdoStruct)t1.Tag;
								p.sdoList[p.sdoNum].slvId = Convert.ToByte(t.Text);
								p.sdoList[p.sdoNum].type = 0x01;
								// Download SDOs take byteLen output bytes, shown in the output
								// column (6).
								p.sdoList[p.sdoNum].bufOffset = wBOffset;
								wBOffset += p.sdoList[p.sdoNum].byteLen;
								dataGridView_SdoMapPn.Rows.Add();
								dataGridView_SdoMapPn.Rows[nnn].Cells[0].Value = p.sdoList[p.sdoNum].slvId;
								dataGridView_SdoMapPn.Rows[nnn].Cells[1].Value = "Download SDO";
								dataGridView_SdoMapPn.Rows[nnn].Cells[2].Value = p.sdoList[p.sdoNum].index.ToString("X4");
								dataGridView_SdoMapPn.Rows[nnn].Cells[3].Value = p.sdoList[p.sdoNum].subIdx.ToString("X2");
								dataGridView_SdoMapPn.Rows[nnn].Cells[4].Value = p.sdoList[p.sdoNum].byteLen;
								dataGridView_SdoMapPn.Rows[nnn++].Cells[6].Value = p.sdoList[p.sdoNum].bufOffset + " / " + p.sdoList[p.sdoNum].byteLen;
								p.sdoNum++;
								break;
						}
					}
                }
            }
            return p;
        }

        private void Button_PnMapClick(object sender, EventArgs e)
        {
            // Only the map tables refreshed by this call are wanted here, so the returned struct
            // is discarded.
            transCurrWinToParm();
        }

        //网络发送一帧配置并等待应答 长度写入帧头
        private bool udpCfgFrame(int length, int minCount, bool checkIndex)
        {
            // Writes the length of everything after the first 14 bytes, high byte first. A gateway
            // frame ending at 64, for example, declares 50.
            sendBuffer[12] = Convert.ToByte(((length - 14) >> 8) & 0xff);
            sendBuffer[13] = Convert.ToByte((length - 14) & 0xff);
            // Up to four attempts, each waiting at most 150 polls of Thread.Sleep(1) for a reply.
            for (int retry = 0; retry <= 3; retry++)
            {
                sendCount = length;
                sendFlag = 1;
                receiveCount = 0;
                receiveFlag = 1;
                int wait_time = 0;
                while (receiveCount == 0)
                {
                    Thread.Sleep(1);
                    if (++wait_time >= 150) break;
                }
                sendFlag = 0;
                receiveFlag = 0;
                // A reply must be at least minCount bytes long so that the echo bytes read here
                // exist, and byte 8 must match the section. For list pages byte 9 must also match
                // the start index.
                if ((receiveCount >= minCount) && (receiveBuffer[8] == sendBuffer[22])
                    && (!checkIndex || (receiveBuffer[9] == sendBuffer[23])))
                    return true;
            }
            return false;
        }

        //网络分帧下发列表 每帧最多maxCount项
        private bool udpCfgList(PARM_ type, Array list, byte num, byte maxCount)
        {
            // Sends a list as pages: byte 23 holds the start index, byte 24 the entry count, and
            // byte 25 0xff on the last page or 0x01 otherwise.
            sendBuffer[22] = (byte)type;
            byte cnt = 0, cnt1;
            do
            {
                int ccc = 23;
                sendBuffer[ccc++] = cnt;
                // With 30 PDOs and pages of 12, this sends start 0 count 12 flag 0x01, start 12
                // count 12 flag 0x01, then start 24 count 6 flag 0xff. An empty list still sends
                // one page with count 0 and 0xff, because the body of a do-while always runs once.
                if (num - cnt <= maxCount)
                {
                    cnt1 = Convert.ToByte(num - cnt);
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0xff;
                }
                else
                {
                    cnt1 = maxCount;
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0x01;
                }
                // Entries start at byte 28. Bytes 26 and 27 keep whatever the buffer already held.
                ccc = 28;
                for (int j = 0; j < cnt1; j++)
                {
                    // Array.GetValue boxes each struct element so it can be passed to
                    // structToByteArray.
                    byte[] buf = MyTool.structToByteArray(list.GetValue(cnt + j));
                    for (int k = 0; k < buf.Length; k++) sendBuffer[ccc++] = buf[k];
                }
                // A list reply must reach byte 10, so at least 11 bytes are required before the
                // echoes are compared.
                if (!udpCfgFrame(ccc, 11, true)) return false;
                cnt += cnt1;
            } while (cnt < num);
            return true;
        }

        //配置网关(网络)
        private void Button_CfgGwClick(object sender, EventArgs e)
        {
            // Handles only the first selected device, like Button_GetGwClick.
            for (int i = 0; i < listBox_Device.Items.Count; i++)
            {
                if (listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
                {
                    byte[] itemBytes = Encoding.Default.GetBytes(listBox_Device.Items[i].ToString());
                    //MAC地址用: 分割成六段
                    string[] mac = Encoding.UTF8.GetString(itemBytes, 0, 17).Split(new Char[] { ':' });
                    sendBuffer[15] = (byte)(COMMAND_._CFG_DEV);
                    for (int j = 0; j < 6; j++)
                        sendBuffer[16 + j] = (byte)(MyTool.HexStringToUint(mac[j]));
                    // Compiling also refreshes the three map tables, so they always show the
                    // layout that is about to be sent.
                    CanOpenMasterParm p = transCurrWinToParm();

                    sendBuffer[22] = (byte)(PARM_._GW);
                    // The gateway struct follows the section type directly at byte 24, since this
                    // section has no paging fields.
                    int ccc = 24;
                    byte[] buf = MyTool.structToByteArray(p.gw);
                    for (int j = 0; j < buf.Length; j++) sendBuffer[ccc++] = buf[j];
                    // The gateway reply is checked only up to byte 8, so 9 bytes suffice and no
                    // index echo is required.
                    if (!udpCfgFrame(ccc, 9, false))
                    {
                        MessageBox.Show("配置网关失败1，请重试", "ERROR");
                        return;
                    }

                    // Page sizes differ per list: a full slave page is 28 + 128*4 bytes, a full
                    // PDO page 28 + 12*40 = 508, and a full SDO page 28 + 64*8 = 540.
                    if (!udpCfgList(PARM_._SLV_LIST, p.slvList, p.slvNum, 128))
                    {
                        MessageBox.Show("配置网关失败2，请重试", "ERROR");
                        return;
                    }

                    if (!udpCfgList(PARM_._PDO_LIST, p.pdoList, p.pdoNum, 12))
                    {
                        MessageBox.Show("配置网关失败3，请重试", "ERROR");
                        return;
                    }

                    if (!udpCfgList(PARM_._SDO_LIST, p.sdoList, p.sdoNum, 64))
                    {
                        MessageBox.Show("配置网关失败4，请重试", "ERROR");
                        return;
                    }

                    MessageBox.Show("网关配置成功", "SUCCESS");
                    return;
                }
            }
            MessageBox.Show("未选中设备", "ERROR");
        }

        private void Button_SaveCfgClick(object sender, EventArgs e)
        {
            CanOpenMasterParm p = transCurrWinToParm();
            // The file holds the same marshalled struct that is exchanged with the gateway, so a
            // saved file and a gateway read describe the configuration identically.
            byte[] buf = MyTool.structToByteArray(p);
			saveFileDialog_CfgFile.InitialDirectory = Application.StartupPath;
			saveFileDialog_CfgFile.Filter = "*配置文件|*.cfg";
            saveFileDialog_CfgFile.RestoreDirectory = true;
			saveFileDialog_CfgFile.FileName = "config1.cfg";

            DialogResult dlgRusult = saveFileDialog_CfgFile.ShowDialog();
            String filePath = saveFileDialog_CfgFile.FileName;
            if (dlgRusult == DialogResult.OK && filePath.Length > 0)
            {
                // Any existing file is deleted first, because FileMode.CreateNew fails when the
                // file already exists.
                if (File.Exists(saveFileDialog_CfgFile.FileName)) File.Delete(saveFileDialog_CfgFile.FileName);
                BinaryWriter bw = new BinaryWriter(new FileStream(filePath, FileMode.CreateNew));
                // A two-byte little-endian length comes first, then the struct bytes.
                // Button_ReadCfgClick reads the same prefix.
                bw.Write(Convert.ToByte(buf.Length & 0xff));
                bw.Write(Convert.ToByte((buf.Length >> 8) & 0xff));
                for (int i = 0; i < buf.Length; i++) bw.Write(buf[i]);
                bw.Close();
                MessageBox.Show(saveFileDialog_CfgFile.FileName, "保存配置成功!");
            }
        }

        private void Button_ReadCfgClick(object sender, EventArgs e)
        {
            openFileDialog_CfgFile.InitialDirectory = Application.StartupPath;
            openFileDialog_CfgFile.Filter = "*配置文件|*.cfg";
            openFileDialog_CfgFile.RestoreDirectory = true;
            if (openFileDialog_CfgFile.ShowDialog() == DialogResult.OK)
            {
                String filePath = openFileDialog_CfgFile.FileName;
                // Reads the length prefix, then up to that many bytes into a 100000-byte buffer,
                // which exceeds any length the two-byte prefix can hold.
                BinaryReader br = new BinaryReader(new FileStream(filePath, FileMode.Open));
				byte low = br.ReadByte();
				byte high = br.ReadByte();
                UInt16 len = (UInt16)(low + high * 256);
                byte[] buf = new byte[100000];
                try
                {
                    for (int i = 0; i < len; i++)
                    {
                        buf[i] = br.ReadByte();
                    }
                }
                catch (EndOfStreamException) { }
                br.Close();
                // The loaded struct replaces the tree, and the grid switches to the gateway node
                // as after a gateway read.
                CanOpenMasterParm p = (CanOpenMasterParm)MyTool.byteArrayToStruct(buf, 0, typeof(CanOpenMasterParm));
                
                transParmToWin(p);
                treeView_Slave.SelectedNode = treeView_Slave.Nodes[0];
                nowTreeNode = treeView_Slave.Nodes[0];
                nowTreeNodeType = 16;
                dataGridView_MasterRefresh = false;
                refreshGwDataGridView(p.gw);
                dataGridView_MasterRefresh = true;
            }
        }

        private void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
        {
            // The first event comes from the constructor selecting the placeholder and must not
            // open a socket.
            if (netCardSelectFirst) { netCardSelectFirst = false; return; }
            // Any previous threads and socket are torn down before a new card is used. The first
            // time they are null, and the resulting exceptions are ignored.
            try
            { t1.Abort(); t2.Abort(); udpSocket.Close(); }
            catch (Exception) { }

			// Recovers the address from the "ip(adapter name)" text.
			string[] str1 = comboBox_NetCard.Text.Trim().Split(new char[] { '(' });
            IPAddress broadcast;
            // Choosing the placeholder fails to parse and returns here, leaving no socket and no
            // threads running until a real card is chosen.
            if (!IPAddress.TryParse(str1[0], out broadcast)) return;
			udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			// Binding to the card's own address on RECEIVE_PORT confines replies to that
			// interface. Enabling broadcast lets sendMsg send to the broadcast address.
			udpSocket.Bind(new IPEndPoint(broadcast, RECEIVE_PORT));
			udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
			createSendReceiveThread();
        }

        private void ContextMenuStrip_AddSlaveOpening(object sender, CancelEventArgs e)
        {

        }

        //**************************

		//刷新串口
		private void Button_RefreshComClick(object sender, EventArgs e) //刷新串口
        {
            // Clears the list and reloads the current port names, selecting the first if any
            // exist.
            comboBox_ComPort.Text = "";
            comboBox_ComPort.Items.Clear();
            comboBox_ComPort.Items.AddRange(SerialPort.GetPortNames());
            if (comboBox_ComPort.Items.Count > 0) comboBox_ComPort.SelectedIndex = 0;
        }

        //打开关闭串口
        private void Button_OpenComClick(object sender, EventArgs e)
        {
            if (button_OpenCom.Text.Trim() == "打开串口")
            {
                // Refuses to open when no port is selected or when the text equals that literal
                // name.
                if ((comboBox_ComPort.Text == "COMO") || (comboBox_ComPort.Text == ""))
                {
                    MessageBox.Show("串口不存在，请选择正确串口！", "Error");
                    return;
                }

                serialPort_Cfg.PortName = comboBox_ComPort.Text;
                // The port is always opened at 9600 baud, 8 data bits, one stop bit, no parity.
                serialPort_Cfg.BaudRate = 9600;
                serialPort_Cfg.DataBits = 8;
                serialPort_Cfg.StopBits = StopBits.One;
                serialPort_Cfg.Parity = Parity.None;
                try { serialPort_Cfg.Open(); }
                catch
                {
                    MessageBox.Show("打开串口失败，请关闭其他占用此串口的程序！", "Error");
                    return;
                }
                // The button text doubles as the open or closed state that the next click checks.
                button_OpenCom.Text = "关闭串口";
            }
            else if (button_OpenCom.Text == "关闭串口")
            {
                serialPort_Cfg.Close();
                button_OpenCom.Text = "打开串口";
            }
        }

        //等待串口应答帧接收完整 超时返回false
        private bool waitComFrame()
        {
            // Waits in two phases: first for the 6-byte header, then for header plus the payload
            // length in bytes 4 and 5 (little-endian) plus a 2-byte CRC. With bytes 4 and 5
            // holding 0x20 and 0x00, the frame is complete at 6 + 32 + 2 = 40 bytes. Each phase
            // gives up after 600 polls of Thread.Sleep(1).
            int wait_time = 0;
            while (receiveCount < 6)
            {
                Thread.Sleep(1);
                if (++wait_time >= 600) return false;
            }
            wait_time = 0;
            while (receiveCount < (6 + receiveBuffer[4] + receiveBuffer[5] * 256 + 2))
            {
                Thread.Sleep(1);
                if (++wait_time >= 600) return false;
            }
            return true;
        }

        //获取配置
        private void Button_Get_ComClick(object sender, EventArgs e)
        {
            // Reads the configuration over serial in the same order as the UDP read: gateway
            // section, then paged slave, PDO and SDO lists.
            if (serialPort_Cfg.IsOpen == false)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            int ccc = 0;
            // Builds the 7-byte request header from index 0. Byte 1 is 0x42 and the command 0x02
            // appears at bytes 2 and 6.
            sendBuffer[ccc++] = 0x01;
            sendBuffer[ccc++] = 0x42;
            sendBuffer[ccc++] = 0x02;
            sendBuffer[ccc++] = 0x00;
            sendBuffer[ccc++] = 0xff;
            sendBuffer[ccc++] = 0xff;
            sendBuffer[ccc++] = 0x02;
            CanOpenMasterParm p = new CanOpenMasterParm();
            p.slvList = new SlaveStruct[20];
            p.slvNum = 0;
            p.pdoList = new PdoStruct[200];
            p.pdoNum = 0;
            p.sdoList = new SdoStruct[100];
            p.sdoNum = 0;
            int i = 0;
            ushort crc16;
            ccc = 7;
            // Section type at byte 7, then a CRC from MyTool.modbusCrc appended low byte first,
            // giving a 10-byte request.
            sendBuffer[ccc++] = Convert.ToByte(PARM_._GW);
            crc16 = MyTool.modbusCrc(ccc, sendBuffer);
            sendBuffer[ccc++] = (byte)(crc16 & 0xff);
            sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);

            for (i = 0; i <= 3; i++)
            {
                // The count is reset before writing so that the DataReceived handler fills the
                // reply from offset 0.
                receiveCount = 0; //串口发送 串口读取
                serialPort_Cfg.Write(sendBuffer, 0, ccc);
                if (!waitComFrame()) continue;
                // The gateway reply is accepted only if the CRC computed over all but its last two
                // bytes equals those two bytes read little-endian.
                crc16 = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
                if (crc16 == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256))
                {
                    // In a serial reply the gateway struct starts at byte 9.
                    p.gw = (GwStruct)MyTool.byteArrayToStruct(receiveBuffer, 9, typeof(GwStruct));
                    break;
                }
            }
            if (i > 3)
            {
                MessageBox.Show("获取网关参数失败1，请重试", "ERROR");
                return;
            }

            byte cnt = 0;
            while (true)
            {
                bool flag = false;
                ccc = 7;
                sendBuffer[ccc++] = Convert.ToByte(PARM_._SLV_LIST);
                // The start index of the requested page goes at byte 8, right after the section
                // type.
                sendBuffer[ccc++] = cnt;
                crc16 = MyTool.modbusCrc(ccc, sendBuffer);
                sendBuffer[ccc++] = (byte)(crc16 & 0xff);
                sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);

                for (i = 0; i <= 3; i++)
                {
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, ccc);
                    if (!waitComFrame()) continue;
                    // A page is accepted when byte 7 echoes the section and byte 9 echoes the
                    // requested start. The CRC is not compared for pages.
                    if ((receiveBuffer[7] == sendBuffer[7]) && (receiveBuffer[9] == sendBuffer[8]))
                    {
                        // Entries start at byte 12, and the loop stops at either the page's count
                        // or the end of the fixed array.
                        for (int j = 0; j < receiveBuffer[10] && receiveBuffer[9] + j < p.slvList.Length; j++)
                            p.slvList[receiveBuffer[9] + j] = (SlaveStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(p.slvList[0]) * j, typeof(SlaveStruct));
                        cnt += receiveBuffer[10];
                        if (receiveBuffer[11] == 0xff)
                        {
                            // The list ends on the page with 0xff at byte 11, and its start plus
                            // count, clamped to the array, becomes the list count.
                            p.slvNum = (byte)Math.Min(receiveBuffer[9] + receiveBuffer[10], p.slvList.Length);
                            flag = true;
                            break;
                        }
                        else break;
                    }
                }
                if (i > 3)
                {
                    MessageBox.Show("获取网关参数失败2，请重试", "ERROR");
                    return;
                }

                if (flag == true) break;
            }

            cnt = 0;
            while (true)
            {
                bool flag = false;
                ccc = 7;
                sendBuffer[ccc++] = Convert.ToByte(PARM_._PDO_LIST);
                sendBuffer[ccc++] = cnt;
                crc16 = MyTool.modbusCrc(ccc, sendBuffer);
                sendBuffer[ccc++] = (byte)(crc16 & 0xff);
                sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);

                for (i = 0; i <= 3; i++)
                {
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, ccc);
                    if (!waitComFrame()) continue;
                    if ((receiveBuffer[7] == sendBuffer[7]) && (receiveBuffer[9] == sendBuffer[8]))
                    {
                        for (int j = 0; j < receiveBuffer[10] && receiveBuffer[9] + j < p.pdoList.Length; j++)
                            p.pdoList[receiveBuffer[9] + j] = (PdoStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(p.pdoList[0]) * j, typeof(PdoStruct));
                        // PDO pages follow the same rules, and the next request starts after the
                        // entries just received.
                        cnt += receiveBuffer[10];
                        if (receiveBuffer[11] == 0xff)
                        {
                            p.pdoNum = (byte)Math.Min(receiveBuffer[9] + receiveBuffer[10], p.pdoList.Length);
                            flag = true;
                            break;
                        }
                        else break;
                    }
                }
                if (i > 3)
                {
                    MessageBox.Show("获取网关参数失败3，请重试", "ERROR");
                    return;
                }

                if (flag == true) break;
            }

            cnt = 0;
            while (true)
            {
                bool flag = false;
                ccc = 7;
                sendBuffer[ccc++] = Convert.ToByte(PARM_._SDO_LIST);
                sendBuffer[ccc++] = cnt;
                crc16 = MyTool.modbusCrc(ccc, sendBuffer);
                sendBuffer[ccc++] = (byte)(crc16 & 0xff);
                sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);

                for (i = 0; i <= 3; i++)
                {
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, ccc);
                    if (!waitComFrame()) continue;
                    if ((receiveBuffer[7] == sendBuffer[7]) && (receiveBuffer[9] == sendBuffer[8]))
                    {
                        for (int j = 0; j < receiveBuffer[10] && receiveBuffer[9] + j < p.sdoList.Length; j++)
                            p.sdoList[receiveBuffer[9] + j] = (SdoStruct)MyTool.byteArrayToStruct(receiveBuffer, 12 + Marshal.SizeOf(p.sdoList[0]) * j, typeof(SdoStruct));
                        // SDO pages follow the same rules.
                        cnt += receiveBuffer[10];
                        if (receiveBuffer[11] == 0xff)
                        {
                            p.sdoNum = (byte)Math.Min(receiveBuffer[9] + receiveBuffer[10], p.sdoList.Length);
                            flag = true;
                            break;
                        }
                        else break;
                    }
                }
                if (i > 3)
                {
                    MessageBox.Show("获取网关参数失败4，请重试", "ERROR");
                    return;
                }

                if (flag == true) break;
            }

            // All sections arrived, so the tree and grid are replaced exactly as after a UDP read.
            transParmToWin(p);
            treeView_Slave.SelectedNode = treeView_Slave.Nodes[0];
            nowTreeNode = treeView_Slave.Nodes[0];
            nowTreeNodeType = 16;
            dataGridView_MasterRefresh = false;
            refreshGwDataGridView(p.gw);
            dataGridView_MasterRefresh = true;

            MessageBox.Show("获取网关参数成功", "SUCCESS");
        }

        //配置网关
        private void Button_Cfg_ComClick(object sender, EventArgs e)
        {
            // Writes the configuration over serial: gateway section first, then the three lists in
            // pages, each page retried up to four times.
            if (serialPort_Cfg.IsOpen == false)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }

            int ccc = 0;
            // Same header layout as the read request, with 0x03 at bytes 2 and 6.
            sendBuffer[ccc++] = 0x01;
            sendBuffer[ccc++] = 0x42;
            sendBuffer[ccc++] = 0x03;
            sendBuffer[ccc++] = 0x00;
            sendBuffer[ccc++] = 0xff;
            sendBuffer[ccc++] = 0xff;
            sendBuffer[ccc++] = 0x03;
            CanOpenMasterParm p = transCurrWinToParm();
            int i = 0;
            ushort crc16;

            ccc = 7;
            // Section type at byte 7 with the gateway struct right after it from byte 8, then the
            // CRC.
            sendBuffer[ccc++] = Convert.ToByte(PARM_._GW);
            byte[] buf = MyTool.structToByteArray(p.gw);
			for (i = 0; i < buf.Length; i++) sendBuffer[ccc++] = buf[i];

            crc16 = MyTool.modbusCrc(ccc, sendBuffer);
            sendBuffer[ccc++] = (byte)(crc16 & 0xff);
            sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);
            // Any complete reply frame counts as acknowledgement. Its contents and CRC are not
            // examined.
            for (i = 0; i <= 3; i++)
            {
                receiveCount = 0;
                serialPort_Cfg.Write(sendBuffer, 0, ccc);
                if (waitComFrame()) break;
            }
            if (i > 3)
            {
                MessageBox.Show("配置网关失败1，请重试", "ERROR");
                return;
            }

            ccc = 7;
            // The section type at byte 7 is written once, and each page rewrites only from byte 8.
            sendBuffer[ccc++] = Convert.ToByte(PARM_._SLV_LIST);
            byte cnt = 0, cnt1;
            // Pages carry the start index at 8, the count at 9 and the end flag at 10, with
            // entries from 11. An empty list still sends one page with count 0 and 0xff.
            do
            {
                ccc = 8;
                cnt1 = 0;
                sendBuffer[ccc++] = cnt;
                if (p.slvNum - cnt <= 128)
                {
                    cnt1 = Convert.ToByte(p.slvNum - cnt);
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0xff;
                }
                else
                {
                    cnt1 = 128;
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0x01;
                }
                ccc = 11;
                int j;
                for (j = 0; j < cnt1; j++)
                {
                    buf = MyTool.structToByteArray(p.slvList[cnt + j]);
					for (i = 0; i < buf.Length; i++) sendBuffer[ccc++] = buf[i];
                }
                crc16 = MyTool.modbusCrc(ccc, sendBuffer);
                sendBuffer[ccc++] = (byte)(crc16 & 0xff);
                sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);
                for (i = 0; i <= 3; i++)
                {
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, ccc);
                    if (waitComFrame()) break;
                }
                if (i > 3)
                {
                    MessageBox.Show("配置网关失败2，请重试", "ERROR");
                    return;
                }
                cnt += cnt1;
            } while (cnt < p.slvNum);

            ccc = 7;
            sendBuffer[ccc++] = Convert.ToByte(PARM_._PDO_LIST);
            cnt = 0;
            do
            {
                ccc = 8;
                cnt1 = 0;
                sendBuffer[ccc++] = cnt;
                // PDO pages hold at most 12 entries. With 30 PDOs the pages start at 0, 12 and 24,
                // and only the last is flagged 0xff.
                if (p.pdoNum - cnt <= 12)
                {
                    cnt1 = Convert.ToByte(p.pdoNum - cnt);
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0xff;
                }
                else
                {
                    cnt1 = 12;
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0x01;
                }
                ccc = 11;
                int j;
                for (j = 0; j < cnt1; j++)
                {
                    buf = MyTool.structToByteArray(p.pdoList[cnt + j]);
					for (i = 0; i < buf.Length; i++) sendBuffer[ccc++] = buf[i];
                }
                crc16 = MyTool.modbusCrc(ccc, sendBuffer);
                sendBuffer[ccc++] = (byte)(crc16 & 0xff);
                sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);
                for (i = 0; i <= 3; i++)
                {
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, ccc);
                    if (waitComFrame()) break;
                }
                if (i > 3)
                {
                    MessageBox.Show("配置网关失败3，请重试", "ERROR");
                    return;
                }
                cnt += cnt1;
            } while (cnt < p.pdoNum);

            ccc = 7;
            sendBuffer[ccc++] = Convert.ToByte(PARM_._SDO_LIST);
            cnt = 0;
            do
            {
                ccc = 8;
                cnt1 = 0;
                sendBuffer[ccc++] = cnt;
                // SDO pages hold at most 64 entries.
                if (p.sdoNum - cnt <= 64)
                {
                    cnt1 = Convert.ToByte(p.sdoNum - cnt);
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0xff;
                }
                else
                {
                    cnt1 = 64;
                    sendBuffer[ccc++] = cnt1;
                    sendBuffer[ccc++] = 0x01;
                }
                ccc = 11;
                int j;
                for (j = 0; j < cnt1; j++)
                {
                    buf = MyTool.structToByteArray(p.sdoList[cnt + j]);
					for (i = 0; i < buf.Length; i++) sendBuffer[ccc++] = buf[i];
                }
                crc16 = MyTool.modbusCrc(ccc, sendBuffer);
                sendBuffer[ccc++] = (byte)(crc16 & 0xff);
                sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);
                for (i = 0; i <= 3; i++)
                {
                    receiveCount = 0;
                    serialPort_Cfg.Write(sendBuffer, 0, ccc);
                    if (waitComFrame()) break;
                }
                if (i > 3)
                {
                    MessageBox.Show("配置网关失败4，请重试", "ERROR");
                    return;
                }
                cnt += cnt1;
            } while (cnt < p.sdoNum);

            MessageBox.Show("网关配置成功", "SUCCESS");
        }

        //重启网关
        private void Button_Restart_ComClick(object sender, EventArgs e)
        {
            // Restart and reset use a header-only request: bytes 4 and 5 declare no payload, and
            // the CRC over the 6 header bytes makes an 8-byte frame.
            if (serialPort_Cfg.IsOpen == false)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }
            int ccc = 0;
            sendBuffer[ccc++] = 0x01;
            sendBuffer[ccc++] = 0x42;
            sendBuffer[ccc++] = 0x04;
            sendBuffer[ccc++] = 0x00;
            sendBuffer[ccc++] = 0x00;
            sendBuffer[ccc++] = 0x00;

            ushort crc16 = MyTool.modbusCrc(ccc, sendBuffer);
			sendBuffer[ccc++] = (byte)(crc16 & 0xff);
			sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);
			int i;
			// Three attempts. Success needs a complete reply whose trailing CRC matches, and after
			// the third failure the byte count received is shown.
			for (i = 0; i < 3; i++)
			{
				receiveCount = 0;
				serialPort_Cfg.Write(sendBuffer, 0, ccc);
				if (waitComFrame())
				{
					crc16 = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
					if (crc16 == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256)) break;
				}
				if (i >= 2)
				{
					MessageBox.Show("重启网关失败(" + receiveCount + ")，请重试", "ERROR");
					return;
				}
			}
			MessageBox.Show("重启网关成功", "SUCCESS");
        }

        //恢复出厂设置
        private void Button_Reset_ComClick(object sender, EventArgs e)
        {
            // Same exchange as restart, with command 0x05 at byte 2.
            if (serialPort_Cfg.IsOpen == false)
            {
                MessageBox.Show("请打开串口！", "Error");
                return;
            }
            int ccc = 0;
            sendBuffer[ccc++] = 0x01;
            sendBuffer[ccc++] = 0x42;
            sendBuffer[ccc++] = 0x05;
            sendBuffer[ccc++] = 0x00;
            sendBuffer[ccc++] = 0x00;
            sendBuffer[ccc++] = 0x00;

            ushort crc16 = MyTool.modbusCrc(ccc, sendBuffer);
			sendBuffer[ccc++] = (byte)(crc16 & 0xff);
			sendBuffer[ccc++] = (byte)((crc16 >> 8) & 0xff);
			int i;
			for (i = 0; i < 3; i++)
			{
				receiveCount = 0;
				serialPort_Cfg.Write(sendBuffer, 0, ccc);
				if (waitComFrame())
				{
					crc16 = MyTool.modbusCrc(receiveCount - 2, receiveBuffer);
					if (crc16 == (receiveBuffer[receiveCount - 2] + receiveBuffer[receiveCount - 1] * 256)) break;
				}
				if (i >= 2)
				{
					MessageBox.Show("恢复网关出厂设置失败(" + receiveCount + ")，请重试", "ERROR");
					return;
				}
			}
			MessageBox.Show("恢复网关出厂设置成功", "SUCCESS");
        }
    }
}
