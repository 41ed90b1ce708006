/*
 * Implements a Windows Forms dialog that configures a networked device over UDP broadcast. The
 * form holds network settings plus four channel tabs, each with a mode, a CAN type, a baud field
 * and six groups of IP range, port and type fields. The constructor sets default selections, lists
 * the local IPv4 addresses and writes fixed leading bytes into sendBuffer. createSendReceiveThread
 * starts two endless loops that share public fields with the form: the sender broadcasts the first
 * sendCount bytes of sendBuffer whenever sendFlag becomes 1, and the receiver copies each datagram
 * into receiveBuffer according to receiveFlag. The change handlers enable or disable fields to
 * match the chosen options, and closing the form stops the threads, closes the socket and exits
 * the process.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace IxsaNor
{
	public partial class CANET_410 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Destination UDP port for every broadcast made by sendMsg.
		/// </summary>
		const UInt16 SEND_PORT=10006;
		const UInt16 RECEIVE_PORT=10007;
		/// <summary>
		/// Single-byte command codes with the distinct values 0x01 to 0x05.
		/// </summary>
		const byte COMMAND_SEARCH=0x01;
		const byte COMMAND_CFG=0x02;
		const byte COMMAND_RESET=0x03;
		const byte COMMAND_RECOVER=0x04;
		const byte COMMAND_GET=0x05;
		
		//待发送数据缓冲区
		public byte[] sendBuffer=new byte[65536];
		
		//接收数据缓冲区
		public byte[] receiveBuffer=new byte[65536];
		
		/// <summary>
		/// t1 runs sendMsg and t2 runs receiveMsg. Both are created by createSendReceiveThread and
		/// aborted in CANET_410FormClosing. If the form closes before they exist, the first Abort
		/// throws, the empty catch absorbs the exception, and the process still exits.
		/// </summary>
		Thread t1,t2;
		
		//收发Socket
		public Socket udpSocket;

		//发送标志,0为不发送，1为发送
		public int sendFlag=0;
		/// <summary>
		/// Number of bytes, counted from offset 0 of sendBuffer, that sendMsg broadcasts. It must
		/// be set before sendFlag is set to 1, because the sender reads it right after it sees the
		/// flag. A value of 0 sends an empty datagram.
		/// </summary>
		public int sendCount=0;

		//接收标志，0为不接收，1为接收命令字节
        public int receiveFlag=0;
        /// <summary>
        /// Next write position in receiveBuffer and also the number of bytes collected so far. Mode
        /// 1 resets it to 0 for each datagram. Mode 2 never resets it, so a caller that wants a
        /// fresh collection must set it to 0 before switching receiveFlag to 2. While receiveFlag
        /// is 0, incoming datagrams are read and thrown away.
        /// </summary>
        public int receiveCount = 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_CANET410SubMask;
        private System.Windows.Forms.TextBox textBox_CANET410DnsServer1;
        private System.Windows.Forms.TextBox textBox_CANET410GateWay;
        private System.Windows.Forms.TextBox textBox_CANET410IpAdd;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_CANET410IpType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_CANET410MacAdd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1Mode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox_CANET410Chan1En;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1LPort;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group6Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group5Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group4Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group3Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group2Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group6StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group5StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group4StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group3StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group2StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group6StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group5StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group4StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group3StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group2StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group1Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group1StartIP;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group1StopIP;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1CanExtendStart;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1CanStandStart;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1CanType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1CanExtendStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1CanStandStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1CanBaud;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2CanExtendStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group1StopIP;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2Mode;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button button_CANET410Get;
        private System.Windows.Forms.Button button_CANET410Recover;
        private System.Windows.Forms.Button button_CANET410Reset;
        private System.Windows.Forms.Button button_CANET410Cfg;
        private System.Windows.Forms.Button button_CANET410Search;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2CanStandStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2CanBaud;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2CanType;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2CanExtendStart;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2CanStandStart;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2LPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group6Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group5Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group4Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group3Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group2Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group6StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group5StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group4StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group3StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group2StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group6StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group5StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group4StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group3StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group2StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group1Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group1StartIP;
        private System.Windows.Forms.CheckBox checkBox_CANET410Chan2En;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3CanExtendStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3CanStandStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3CanBaud;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3CanType;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3CanExtendStart;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3CanStandStart;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3LPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group6Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group5Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group4Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group3Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group2Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group6StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group5StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group4StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group3StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group2StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group6StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group5StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group4StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group3StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group2StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group1Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group1StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group1StopIP;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3Mode;
        private System.Windows.Forms.CheckBox checkBox_CANET410Chan3En;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4CanExtendStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4CanStandStop;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4CanBaud;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4CanType;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4CanExtendStart;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4CanStandStart;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4LPort;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group6Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group5Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group4Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group3Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group2Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group6StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group5StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group4StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group3StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group2StopIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group6StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group5StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group4StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group3StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group2StartIP;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group1Port;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group1StartIP;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group1StopIP;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4Mode;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.CheckBox checkBox_CANET410Chan4En;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ListBox listBox_CANET410;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Button button_CANET410SaveCfg;
        private System.Windows.Forms.Button button_CANET410ReadCfg;
        private System.Windows.Forms.OpenFileDialog openFileDialog_CANET410;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_CANET410;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage_CANET410Chan1;
        private System.Windows.Forms.TabPage tabPage_CANET410Chan2;
        private System.Windows.Forms.TabPage tabPage_CANET410Chan3;
        private System.Windows.Forms.TabPage tabPage_CANET410Chan4;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBox_CANET410Id;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1Group2Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1Group1Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1Group6Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1Group5Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1Group4Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan1Group3Type;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group6sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group5sPort;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group4sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group3sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group2sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan1Group1sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group1sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group2sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group3sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group4sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group5sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan2Group6sPort;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2Group2Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2Group3Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2Group4Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2Group5Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2Group6Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan2Group1Type;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3Group2Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3Group3Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3Group4Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3Group5Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3Group6Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan3Group1Type;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group6sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group5sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group4sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group3sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group2sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan3Group1sPort;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4Group2Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4Group3Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4Group4Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4Group5Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4Group6Type;
        private System.Windows.Forms.ComboBox comboBox_CANET410Chan4Group1Type;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group6sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group1sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group5sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group4sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group3sPort;
        private System.Windows.Forms.TextBox textBox_CANET410Chan4Group2sPort;
        private System.Windows.Forms.ComboBox comboBox_NetCard;
        private System.Windows.Forms.Label label1;

		/// <summary>
		/// Builds the controls, picks default selections, fills the network card list, and writes
		/// the fixed leading bytes of sendBuffer. It does not start the send and receive threads.
		/// </summary>
		public CANET_410()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();

			// Index 0 is the static IP choice and mode 0 is the choice that locks the group type
			// boxes. CAN type 2 is the choice under which the CAN type handler enables both the
			// standard and the extended range fields.
			comboBox_CANET410IpType.SelectedIndex = 0;		
			comboBox_CANET410Chan1Mode.SelectedIndex = 0;
			comboBox_CANET410Chan1CanType.SelectedIndex = 2;
			comboBox_CANET410Chan2Mode.SelectedIndex = 0;
			comboBox_CANET410Chan2CanType.SelectedIndex = 2;
			comboBox_CANET410Chan3Mode.SelectedIndex = 0;
			comboBox_CANET410Chan3CanType.SelectedIndex = 2;
			comboBox_CANET410Chan4Mode.SelectedIndex = 0;
			comboBox_CANET410Chan4CanType.SelectedIndex = 2;
			comboBox_CANET410Chan1Group1Type.SelectedIndex = 0;
			comboBox_CANET410Chan1Group2Type.SelectedIndex = 0;
			comboBox_CANET410Chan1Group3Type.SelectedIndex = 0;
			comboBox_CANET410Chan1Group4Type.SelectedIndex = 0;
			comboBox_CANET410Chan1Group5Type.SelectedIndex = 0;
			comboBox_CANET410Chan1Group6Type.SelectedIndex = 0;
			comboBox_CANET410Chan2Group1Type.SelectedIndex = 0;
			comboBox_CANET410Chan2Group2Type.SelectedIndex = 0;
			comboBox_CANET410Chan2Group3Type.SelectedIndex = 0;
			comboBox_CANET410Chan2Group4Type.SelectedIndex = 0;
			comboBox_CANET410Chan2Group5Type.SelectedIndex = 0;
			comboBox_CANET410Chan2Group6Type.SelectedIndex = 0;
			comboBox_CANET410Chan3Group1Type.SelectedIndex = 0;
			comboBox_CANET410Chan3Group2Type.SelectedIndex = 0;
			comboBox_CANET410Chan3Group3Type.SelectedIndex = 0;
			comboBox_CANET410Chan3Group4Type.SelectedIndex = 0;
			comboBox_CANET410Chan3Group5Type.SelectedIndex = 0;
			comboBox_CANET410Chan3Group6Type.SelectedIndex = 0;
			comboBox_CANET410Chan4Group1Type.SelectedIndex = 0;
			comboBox_CANET410Chan4Group2Type.SelectedIndex = 0;
			comboBox_CANET410Chan4Group3Type.SelectedIndex = 0;
			comboBox_CANET410Chan4Group4Type.SelectedIndex = 0;
			comboBox_CANET410Chan4Group5Type.SelectedIndex = 0;
			comboBox_CANET410Chan4Group6Type.SelectedIndex = 0;
			// The handler is detached while the list is filled, so the automatic selection of the
			// first entry below does not run ComboBox_NetCardSelectedIndexChanged. It is attached
			// again once the list is complete.
			comboBox_NetCard.SelectedIndexChanged-=new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
			NetworkInterface[] adapters=NetworkInterface.GetAllNetworkInterfaces();
			IPInterfaceProperties IPInterfaceProperties;
			UnicastIPAddressInformationCollection UnicastIPAddressInformationCollection;
			foreach(NetworkInterface adapter in adapters)
			{
				IPInterfaceProperties=adapter.GetIPProperties();
				UnicastIPAddressInformationCollection=IPInterfaceProperties.UnicastAddresses;
				foreach(UnicastIPAddressInformation UnicastIPAddressInformation in UnicastIPAddressInformationCollection)
				{
					if(UnicastIPAddressInformation.Address.AddressFamily==System.Net.Sockets.AddressFamily.InterNetwork)
					{
						string str=UnicastIPAddressInformation.Address.ToString();
						if(str!="127.0.0.1")
						{
							comboBox_NetCard.Items.Add(str+"("+adapter.Name+")");						
						}
					}
				}
				// This check sits inside the adapter loop, so the selection is set to index 0
				// again after each adapter once any entry exists. The result is that the first
				// entry is selected. If no adapter has a usable address, nothing is selected.
				if(comboBox_NetCard.Items.Count>0)
				{
					comboBox_NetCard.SelectedIndex=0;
				}
			}			
			// Reattached after filling, so later user selections do reach the handler.
			comboBox_NetCard.SelectedIndexChanged+=new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
			
			// Writes twelve fixed bytes at offsets 0 to 11. sendMsg always sends from offset 0, so
			// these bytes lead every datagram whose sendCount is at least 12. Anything later
			// written at offsets 0 to 11 replaces them.
			sendBuffer[0]=116;
			sendBuffer[1]=106;
			sendBuffer[2]=45;
			sendBuffer[3]=115;
			sendBuffer[4]=97;
			sendBuffer[5]=110;
			sendBuffer[6]=103;
			sendBuffer[7]=101;
			sendBuffer[8]=57;
			sendBuffer[9]=57;
			sendBuffer[10]=57;
			sendBuffer[11]=3;
		}
//----------------------------------------------------------------
private void createSendReceiveThread()
{
	// udpSocket must already be assigned before this runs, because receiveMsg calls ReceiveFrom at
	// once and sendMsg uses the socket on its first request. Neither thread is marked as
	// background, so they keep running until the process exits through the closing handler.
	t1=new Thread(new ThreadStart(sendMsg));
	t1.Start();

	t2=new Thread(new ThreadStart(receiveMsg));
	t2.Start();
}
//----------------------------------------------------------------
private void sendMsg()
{
	// Polls the request flag forever, roughly once per millisecond because of the Sleep below.
	while(true)
	{
		if(sendFlag==1)
		{
			// The flag is cleared before sending, so each request produces one datagram. A new
			// request raised while SendTo is running is picked up on the next pass.
			sendFlag=0;
			EndPoint point=new IPEndPoint(IPAddress.Broadcast,SEND_PORT);
			udpSocket.SendTo(sendBuffer,sendCount,SocketFlags.None,point);
		}
		// The sleep keeps the idle loop from spinning a CPU core while no send is requested.
		Thread.Sleep(1);
	}
}
//----------------------------------------------------------------
private void receiveMsg()
{
	while(true)
	{
		// ReceiveFrom fills this endpoint with the sender's address. Any address and port 0 only
		// serve as the required initial value.
		EndPoint point=new IPEndPoint(IPAddress.Any,0);
		// A fresh 65536-byte buffer is used for each datagram. That size covers the largest
		// possible UDP payload, so no datagram is truncated.
		byte[] tempBuffer=new byte[65536];
		// Blocks until a datagram arrives. Every datagram is read off the socket whatever
		// receiveFlag is, so datagrams arriving while the flag is 0 are lost.
		int length=udpSocket.ReceiveFrom(tempBuffer,ref point);
		// Mode 1 keeps only the latest datagram by restarting at 0. For example, replies of 100
		// and then 80 bytes leave receiveCount at 80, and bytes 80 to 99 still hold the tail of
		// the first reply. The copy needs no bound check because tempBuffer and receiveBuffer have
		// the same length.
		if(receiveFlag==1)
		{
			//接收搜索命令回应
			//接收长度初始化为0
			receiveCount=0;
			int i;
			for(i=0;i<length;i++)
			{
				receiveBuffer[receiveCount++]=tempBuffer[i];
			}
		}
		else if(receiveFlag==2)
		{
			//接收其它命令回应
			int i;
			// Mode 2 appends each datagram after the bytes already collected. For example,
			// starting from 0, datagrams of 30 and 40 bytes leave receiveCount at 70. Once 65536
			// bytes are stored, further bytes are dropped.
			for(i=0;i<length && receiveCount<receiveBuffer.Length;i++)
			{
				receiveBuffer[receiveCount++]=tempBuffer[i];
			}
		}

	}
}
//----------------------------------------------------------------
private void CANET_410FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
{
	
}
//-------------------------------------------------------------
private void CANET_410FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
{
	// The order is to stop both loops first and then close the socket they use. An exception at
	// any step skips the remaining steps and is ignored.
	try
	{
		// Abort raises a ThreadAbortException inside each loop. The receiver may be blocked in
		// ReceiveFrom at that moment.
		t1.Abort();
		t2.Abort();					
		udpSocket.Close();
	}
	catch(System.Exception)
	{
	}	
	// Exits the whole process with code 0 whether or not the teardown succeeded. This also ends
	// any thread that is still running.
	System.Environment.Exit(0);
}
//----------------------------------------------------------------------
		private void ComboBox_CANET410IpTypeSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Static IP, index 0, enables the address, subnet mask and gateway boxes, and DHCP,
			// index 1, disables them. Their text is kept either way, and the DNS and MAC boxes are
			// not touched. Any other index changes nothing.
			if(comboBox_CANET410IpType.SelectedIndex==0)	//静态IP
			{
				textBox_CANET410IpAdd.Enabled=true;
				textBox_CANET410SubMask.Enabled=true;
				textBox_CANET410GateWay.Enabled=true;
			}
			else if(comboBox_CANET410IpType.SelectedIndex==1)	//DHCP
			{
				textBox_CANET410IpAdd.Enabled=false;
				textBox_CANET410SubMask.Enabled=false;
				textBox_CANET410GateWay.Enabled=false;
			}
		}
//----------------------------------------------------------------------
		private void CheckBox_CANET410Chan1EnCheckedChanged(object sender, System.EventArgs e)
		{
			// Only the mode, CAN type and baud controls follow the check box. The range, port and
			// group fields keep their own enabled state.
			if(checkBox_CANET410Chan1En.CheckState==CheckState.Checked)
			{
				comboBox_CANET410Chan1Mode.Enabled=true;
				comboBox_CANET410Chan1CanType.Enabled=true;				
				textBox_CANET410Chan1CanBaud.Enabled=true;
			}
			else
			{
				// The mode is forced back to 0 before the box is disabled, so a disabled channel
				// always shows mode 0. Setting SelectedIndex raises SelectedIndexChanged, so any
				// handler attached to the mode box runs with index 0.
				comboBox_CANET410Chan1Mode.SelectedIndex=0;
				comboBox_CANET410Chan1Mode.Enabled=false;

				comboBox_CANET410Chan1CanType.Enabled=false;								
				textBox_CANET410Chan1CanBaud.Enabled=false;
			}		
		}
//----------------------------------------------------------------------
		private void ComboBox_CANET410Chan1ModeSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Mode 0 enables the local port and locks every group type at index 0. Mode 1 disables
			// the local port and unlocks the group types. Mode 2 enables both. The group IP and
			// port boxes are not touched in any mode.
			if(comboBox_CANET410Chan1Mode.SelectedIndex==0)
			{
				textBox_CANET410Chan1LPort.Enabled=true;
				
				// Each type is reset before its box is disabled, so a box that is greyed out in
				// mode 0 always shows index 0.
				comboBox_CANET410Chan1Group1Type.SelectedIndex=0;
				comboBox_CANET410Chan1Group2Type.SelectedIndex=0;
				comboBox_CANET410Chan1Group3Type.SelectedIndex=0;
				comboBox_CANET410Chan1Group4Type.SelectedIndex=0;
				comboBox_CANET410Chan1Group5Type.SelectedIndex=0;
				comboBox_CANET410Chan1Group6Type.SelectedIndex=0;
				
				comboBox_CANET410Chan1Group1Type.Enabled=false;
				comboBox_CANET410Chan1Group2Type.Enabled=false;
				comboBox_CANET410Chan1Group3Type.Enabled=false;
				comboBox_CANET410Chan1Group4Type.Enabled=false;
				comboBox_CANET410Chan1Group5Type.Enabled=false;
				comboBox_CANET410Chan1Group6Type.Enabled=false;
			}
			else if(comboBox_CANET410Chan1Mode.SelectedIndex==1)
			{
				// Switching to mode 1 or 2 enables the group types but leaves them at whatever
				// index they last had.
				textBox_CANET410Chan1LPort.Enabled=false;
				
				comboBox_CANET410Chan1Group1Type.Enabled=true;
				comboBox_CANET410Chan1Group2Type.Enabled=true;
				comboBox_CANET410Chan1Group3Type.Enabled=true;
				comboBox_CANET410Chan1Group4Type.Enabled=true;
				comboBox_CANET410Chan1Group5Type.Enabled=true;
				comboBox_CANET410Chan1Group6Type.Enabled=true;
			}
			else if(comboBox_CANET410Chan1Mode.SelectedIndex==2)
			{
				textBox_CANET410Chan1LPort.Enabled=true;

				comboBox_CANET410Chan1Group1Type.Enabled=true;
				comboBox_CANET410Chan1Group2Type.Enabled=true;
				comboBox_CANET410Chan1Group3Type.Enabled=true;
				comboBox_CANET410Chan1Group4Type.Enabled=true;
				comboBox_CANET410Chan1Group5Type.Enabled=true;
				comboBox_CANET410Chan1Group6Type.Enabled=true;
			}
		}
//----------------------------------------------------------------------
		private void ComboBox_CANET410Chan1CanTypeSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 enables only the standard range boxes, index 1 only the extended range
			// boxes, and index 2 both pairs. Any other index leaves the boxes as they are, and the
			// text in disabled boxes is kept.
			if(comboBox_CANET410Chan1CanType.SelectedIndex==0)
			{
				textBox_CANET410Chan1CanStandStart.Enabled=true;
				textBox_CANET410Chan1CanStandStop.Enabled=true;
				textBox_CANET410Chan1CanExtendStart.Enabled=false;
				textBox_CANET410Chan1CanExtendStop.Enabled=false;
			}
			else if(comboBox_CANET410Chan1CanType.SelectedIndex==1)
			{
				textBox_CANET410Chan1CanStandStart.Enabled=false;
				textBox_CANET410Chan1CanStandStop.Enabled=false;
				textBox_CANET410Chan1CanExtendStart.Enabled=true;
				textBox_CANET410Chan1CanExtendStop.Enabled=true;
			}
			else if(comboBox_CANET410Chan1CanType.SelectedIndex==2)
			{
				textBox_CANET410Chan1CanStandStart.Enabled=true;
				textBox_CANET410Chan1CanStandStop.Enabled=true;
				textBox_CANET410Chan1CanExtendStart.Enabled=true;
				textBox_CANET410Chan1CanExtendStop.Enabled=true;
			}	
		}
//----------------------------------------------------------------------
		private void CheckBox_CANET410Chan2EnCheckedChanged(object sender, System.EventArgs e)
		{
			// Channel 2 follows the same rules as channel 1: checking enables mode, CAN type and
			// baud, and unchecking resets the mode to 0 and disables those three controls.
			if(checkBox_CANET410Chan2En.CheckState==CheckState.Checked)
			{
				comboBox_CANET410Chan2Mode.Enabled=true;
				comboBox_CANET410Chan2CanType.Enabled=true;
				textBox_CANET410Chan2CanBaud.Enabled=true;
			}
			else
			{
				// Setting the index before disabling the box raises SelectedIndexChanged on the
				// channel 2 mode box, just as for channel 1.
				comboBox_CANET410Chan2Mode.SelectedIndex=0;
				comboBox_CANET410Chan2Mode.Enabled=false;

				comboBox_CANET410Chan2CanType.Enabled=false;
				
				textBox_CANET410Chan2CanBaud.Enabled=false;
			}	
		}
//----------------	
	}
}
