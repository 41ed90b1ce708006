/*
 * Finds gateway modules on the local network by UDP broadcast, reads and writes their
 * configuration, and restarts or resets them. Choosing a network card binds a UDP socket to that
 * card's address and starts two background threads: one broadcasts sendBuffer whenever sendFlag is
 * raised, and the other copies incoming datagrams into receiveBuffer as receiveFlag directs.
 * Button handlers on the UI thread fill sendBuffer, raise the flags, sleep one second and then
 * parse receiveBuffer. loadWinFormToBuffer and refreshWinformFromBuffer map the form fields to and
 * from the same byte layout, so a change to one must be mirrored in the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.Text;

namespace IxsaNor
{
	public class S7200_300_400_ETH : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every broadcast from sendMsg goes to this port.
		/// </summary>
		const ushort SEND_PORT=10006;
		/// <summary>
		/// The socket binds to this local port, so replies must arrive here.
		/// </summary>
		const ushort RECEIVE_PORT=10007;
		
		/// <summary>
		/// The command byte is written at sendBuffer[0x0E], and search replies echo it in byte 0 of
		/// each 33-byte record.
		/// </summary>
		private enum COMMAND_ : byte
		{
			_SEARCH=0x11,
			_RD_CFG=0x12,
			_CFG_DEV=0x13,
			_RESTART=0x14,
	        _RESET=0x15
		}
		
		private Thread t1;
		private Thread t2;
		private Socket udpSocket;
		/// <summary>
		/// The UI thread writes this buffer and the send thread reads it. Bytes 0x00 to 0x0D are
		/// set once in the constructor; the command handlers write only from 0x0E onward.
		/// </summary>
		private byte[] sendBuffer=new byte[0x10000];
		/// <summary>
		/// The receive thread fills this buffer, and the UI thread reads it after the one-second
		/// wait.
		/// </summary>
		private byte[] receiveBuffer=new byte[0x10000];
		/// <summary>
		/// Handshake flag: the UI thread sets it to 1, and sendMsg clears it before sending, so
		/// each raise produces one broadcast.
		/// </summary>
		private int sendFlag=0;
		/// <summary>
		/// Number of leading sendBuffer bytes sent per broadcast: 15 for search, 21 for targeted
		/// commands, and the end index from loadWinFormToBuffer for configure.
		/// </summary>
		private int sendCount=0;
		/// <summary>
		/// Receive mode: 0 drops incoming datagrams, 1 keeps only the latest datagram from index 0,
		/// and 2 appends successive datagrams, which search uses to collect several replies.
		/// </summary>
		private int receiveFlag=0;
		/// <summary>
		/// Count of valid bytes in receiveBuffer. The UI thread resets it to 0 before each
		/// exchange.
		/// </summary>
		private int receiveCount=0;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textBox_S7_TcpNum;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textBox_SubMsk;
		private System.Windows.Forms.TextBox textBox_GwAddr;
		private System.Windows.Forms.TextBox textBox_IpAddr;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox_ModbusTcpTimo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBox_S7_TcpTimo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBox_S7_Baud;
		private System.Windows.Forms.ComboBox comboBox_S7_Protocol;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox_S7_FdlInerval;
		private System.Windows.Forms.TextBox textBox_S7_TryMax;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBox_S7_MaxAddr;
		private System.Windows.Forms.TextBox textBox_S7_Addr;
		private System.Windows.Forms.Label label10;
		
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox comboBox_HmiStop;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.ComboBox comboBox_HmiParity;
		private System.Windows.Forms.ComboBox comboBox_HmiBaud;
		private System.Windows.Forms.ComboBox comboBox_HmiProtocol;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.DataGridView dataGridView_Map;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column8;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button button_Read;
		private System.Windows.Forms.Button button_Cfg;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.ListBox listBox_Device;
		private System.Windows.Forms.Button button_Search;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Button button_CANET410Get;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Button button_CANET410Recover;
		private System.Windows.Forms.Button button_CANET410Search;
		private System.Windows.Forms.Button button_CANET410Reset;
		private System.Windows.Forms.Button button_CANET410Cfg;
		private System.Windows.Forms.ComboBox comboBox_NetCard;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox textBox_PLC_Addr;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Button button_Reset;
		private System.Windows.Forms.Button button_Restart;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.RichTextBox richTextBox3;
		private System.Windows.Forms.RichTextBox richTextBox4;
		private System.Windows.Forms.CheckBox checkBox_PpiChangeAddr;
		
		
		#region "Winform生成代码"
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Because the change handlers are attached here, the SelectedIndex assignments in the
		/// constructor already fire ComboBox_S7_ProtocolSelectedIndexChanged and
		/// ComboBox_HmiProtocolSelectedIndexChanged.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(S7200_300_400_ETH));
			this.label17=new System.Windows.Forms.Label();
			this.label14=new System.Windows.Forms.Label();
			this.textBox_S7_TcpNum=new System.Windows.Forms.TextBox();
			this.label16=new System.Windows.Forms.Label();
			this.label15=new System.Windows.Forms.Label();
			this.textBox_SubMsk=new System.Windows.Forms.TextBox();
			this.textBox_GwAddr=new System.Windows.Forms.TextBox();
			this.textBox_IpAddr=new System.Windows.Forms.TextBox();
			this.label13=new System.Windows.Forms.Label();
			this.label4=new System.Windows.Forms.Label();
			this.label3=new System.Windows.Forms.Label();
			this.textBox_ModbusTcpTimo=new System.Windows.Forms.TextBox();
			this.label1=new System.Windows.Forms.Label();
			this.label2=new System.Windows.Forms.Label();
			this.textBox_S7_TcpTimo=new System.Windows.Forms.TextBox();
			this.label5=new System.Windows.Forms.Label();
			this.label6=new System.Windows.Forms.Label();
			this.comboBox_HmiBaud=new System.Windows.Forms.ComboBox();
			this.comboBox_HmiProtocol=new System.Windows.Forms.ComboBox();
			this.label25=new System.Windows.Forms.Label();
			this.label26=new System.Windows.Forms.Label();
			this.label29=new System.Windows.Forms.Label();
			this.comboBox_HmiParity=new System.Windows.Forms.ComboBox();
			this.comboBox_HmiStop=new System.Windows.Forms.ComboBox();
			this.label23=new System.Windows.Forms.Label();
			this.tabControl1=new System.Windows.Forms.TabControl();
			this.tabPage1=new System.Windows.Forms.TabPage();
			this.label30=new System.Windows.Forms.Label();
			this.groupBox5=new System.Windows.Forms.GroupBox();
			this.comboBox_NetCard=new System.Windows.Forms.ComboBox();
			this.button_Reset=new System.Windows.Forms.Button();
			this.button_Restart=new System.Windows.Forms.Button();
			this.button_Read=new System.Windows.Forms.Button();
			this.button_Cfg=new System.Windows.Forms.Button();
			this.label60=new System.Windows.Forms.Label();
			this.label56=new System.Windows.Forms.Label();
			this.listBox_Device=new System.Windows.Forms.ListBox();
			this.button_Search=new System.Windows.Forms.Button();
			this.label58=new System.Windows.Forms.Label();
			this.button_CANET410Get=new System.Windows.Forms.Button();
			this.label59=new System.Windows.Forms.Label();
			this.button_CANET410Recover=new System.Windows.Forms.Button();
			this.button_CANET410Search=new System.Windows.Forms.Button();
			this.button_CANET410Reset=new System.Windows.Forms.Button();
			this.button_CANET410Cfg=new System.Windows.Forms.Button();
			this.tabPage2=new System.Windows.Forms.TabPage();
			this.checkBox_PpiChangeAddr=new System.Windows.Forms.CheckBox();
			this.richTextBox4=new System.Windows.Forms.RichTextBox();
			this.label24=new System.Windows.Forms.Label();
			this.label27=new System.Windows.Forms.Label();
			this.textBox_PLC_Addr=new System.Windows.Forms.TextBox();
			this.comboBox_S7_Baud=new System.Windows.Forms.ComboBox();
			this.textBox_S7_Addr=new System.Windows.Forms.TextBox();
			this.comboBox_S7_Protocol=new System.Windows.Forms.ComboBox();
			this.label22=new System.Windows.Forms.Label();
			this.label8=new System.Windows.Forms.Label();
			this.label21=new System.Windows.Forms.Label();
			this.label7=new System.Windows.Forms.Label();
			this.label20=new System.Windows.Forms.Label();
			this.textBox_S7_FdlInerval=new System.Windows.Forms.TextBox();
			this.label19=new System.Windows.Forms.Label();
			this.textBox_S7_TryMax=new System.Windows.Forms.TextBox();
			this.label18=new System.Windows.Forms.Label();
			this.label11=new System.Windows.Forms.Label();
			this.label12=new System.Windows.Forms.Label();
			this.textBox_S7_MaxAddr=new System.Windows.Forms.TextBox();
			this.label10=new System.Windows.Forms.Label();
			this.tabPage3=new System.Windows.Forms.TabPage();
			this.richTextBox3=new System.Windows.Forms.RichTextBox();
			this.tabPage4=new System.Windows.Forms.TabPage();
			this.richTextBox1=new System.Windows.Forms.RichTextBox();
			this.dataGridView_Map=new System.Windows.Forms.DataGridView();
			this.Column6=new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1=new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column3=new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8=new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column5=new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4=new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage5=new System.Windows.Forms.TabPage();
			this.richTextBox2=new System.Windows.Forms.RichTextBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Map)).BeginInit();
			this.tabPage5.SuspendLayout();
			this.SuspendLayout();
			
			this.label17.AutoSize=true;
			this.label17.Location=new System.Drawing.Point(299,132);
			this.label17.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label17.Name="label17";
			this.label17.Size=new System.Drawing.Size(39,20);
			this.label17.TabIndex=129;
			this.label17.Text="0-7";
			
			this.label14.AutoSize=true;
			this.label14.Location=new System.Drawing.Point(8,132);
			this.label14.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label14.Name="label14";
			this.label14.Size=new System.Drawing.Size(179,20);
			this.label14.TabIndex=128;
			this.label14.Text="S7 TCP Socket数量";
			
			this.textBox_S7_TcpNum.Location=new System.Drawing.Point(205,127);
			this.textBox_S7_TcpNum.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_S7_TcpNum.MaxLength=1;
			this.textBox_S7_TcpNum.Name="textBox_S7_TcpNum";
			this.textBox_S7_TcpNum.Size=new System.Drawing.Size(85,30);
			this.textBox_S7_TcpNum.TabIndex=127;
			this.textBox_S7_TcpNum.Text="4";
			
			this.label16.AutoSize=true;
			this.label16.Location=new System.Drawing.Point(8,92);
			this.label16.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label16.Name="label16";
			this.label16.Size=new System.Drawing.Size(89,20);
			this.label16.TabIndex=126;
			this.label16.Text="网关地址";
			
			this.label15.AutoSize=true;
			this.label15.Location=new System.Drawing.Point(8,52);
			this.label15.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label15.Name="label15";
			this.label15.Size=new System.Drawing.Size(89,20);
			this.label15.TabIndex=125;
			this.label15.Text="子网掩码";
			
			this.textBox_SubMsk.Location=new System.Drawing.Point(105,47);
			this.textBox_SubMsk.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_SubMsk.MaxLength=15;
			this.textBox_SubMsk.Name="textBox_SubMsk";
			this.textBox_SubMsk.Size=new System.Drawing.Size(185,30);
			this.textBox_SubMsk.TabIndex=124;
			this.textBox_SubMsk.Text="255.255.255.0";
			
			this.textBox_GwAddr.Location=new System.Drawing.Point(105,87);
			this.textBox_GwAddr.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_GwAddr.MaxLength=15;
			this.textBox_GwAddr.Name="textBox_GwAddr";
			this.textBox_GwAddr.Size=new System.Drawing.Size(185,30);
			this.textBox_GwAddr.TabIndex=123;
			this.textBox_GwAddr.Text="192.168.1.1";
			
			this.textBox_IpAddr.Location=new System.Drawing.Point(105,7);
			this.textBox_IpAddr.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_IpAddr.MaxLength=15;
			this.textBox_IpAddr.Name="textBox_IpAddr";
			this.textBox_IpAddr.Size=new System.Drawing.Size(185,30);
			this.textBox_IpAddr.TabIndex=122;
			this.textBox_IpAddr.Text="192.168.1.37";
			
			this.label13.AutoSize=true;
			this.label13.Location=new System.Drawing.Point(8,12);
			this.label13.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label13.Name="label13";
			this.label13.Size=new System.Drawing.Size(79,20);
			this.label13.TabIndex=121;
			this.label13.Text="IP 地址";
			
			this.label4.AutoSize=true;
			this.label4.ForeColor=System.Drawing.Color.Red;
			this.label4.Location=new System.Drawing.Point(406,132);
			this.label4.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label4.Name="label4";
			this.label4.Size=new System.Drawing.Size(249,20);
			this.label4.TabIndex=135;
			this.label4.Text="S7和ModbusTCP共7路Socket";
			
			this.label3.AutoSize=true;
			this.label3.Location=new System.Drawing.Point(8,212);
			this.label3.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label3.Name="label3";
			this.label3.Size=new System.Drawing.Size(189,20);
			this.label3.TabIndex=134;
			this.label3.Text="Modbus TCP接收超时";
			
			this.textBox_ModbusTcpTimo.Location=new System.Drawing.Point(205,207);
			this.textBox_ModbusTcpTimo.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_ModbusTcpTimo.MaxLength=5;
			this.textBox_ModbusTcpTimo.Name="textBox_ModbusTcpTimo";
			this.textBox_ModbusTcpTimo.Size=new System.Drawing.Size(85,30);
			this.textBox_ModbusTcpTimo.TabIndex=133;
			this.textBox_ModbusTcpTimo.Text="10000";
			
			this.label1.AutoSize=true;
			this.label1.Location=new System.Drawing.Point(299,172);
			this.label1.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(99,20);
			this.label1.TabIndex=132;
			this.label1.Text="0-65535ms";
			
			this.label2.AutoSize=true;
			this.label2.Location=new System.Drawing.Point(8,172);
			this.label2.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label2.Name="label2";
			this.label2.Size=new System.Drawing.Size(149,20);
			this.label2.TabIndex=131;
			this.label2.Text="S7 TCP接收超时";
			
			this.textBox_S7_TcpTimo.Location=new System.Drawing.Point(205,167);
			this.textBox_S7_TcpTimo.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_S7_TcpTimo.MaxLength=5;
			this.textBox_S7_TcpTimo.Name="textBox_S7_TcpTimo";
			this.textBox_S7_TcpTimo.Size=new System.Drawing.Size(85,30);
			this.textBox_S7_TcpTimo.TabIndex=130;
			this.textBox_S7_TcpTimo.Text="60000";
			
			this.label5.AutoSize=true;
			this.label5.ForeColor=System.Drawing.Color.Red;
			this.label5.Location=new System.Drawing.Point(406,172);
			this.label5.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label5.Name="label5";
			this.label5.Size=new System.Drawing.Size(159,20);
			this.label5.TabIndex=136;
			this.label5.Text="S7端口固定为102";
			
			this.label6.AutoSize=true;
			this.label6.Location=new System.Drawing.Point(299,212);
			this.label6.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label6.Name="label6";
			this.label6.Size=new System.Drawing.Size(99,20);
			this.label6.TabIndex=137;
			this.label6.Text="0-65535ms";
			
			this.comboBox_HmiBaud.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_HmiBaud.FormattingEnabled=true;
			this.comboBox_HmiBaud.Items.AddRange(new object[] {
			"自适应",
			"2400",
			"4800",
			"9600",
			"14400",
			"19200",
			"38400",
			"45450",
			"56000",
			"57600",
			"93750",
			"115200",
			"187500"});
			this.comboBox_HmiBaud.Location=new System.Drawing.Point(195,47);
			this.comboBox_HmiBaud.Margin=new System.Windows.Forms.Padding(4);
			this.comboBox_HmiBaud.Name="comboBox_HmiBaud";
			this.comboBox_HmiBaud.Size=new System.Drawing.Size(153,28);
			this.comboBox_HmiBaud.TabIndex=146;
			this.comboBox_HmiBaud.SelectedIndexChanged+=new System.EventHandler(this.ComboBox_HmiBaudSelectedIndexChanged);
			
			this.comboBox_HmiProtocol.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_HmiProtocol.FormattingEnabled=true;
			this.comboBox_HmiProtocol.Items.AddRange(new object[] {
			"PPI",
			"Modbus从站"});
			this.comboBox_HmiProtocol.Location=new System.Drawing.Point(195,7);
			this.comboBox_HmiProtocol.Margin=new System.Windows.Forms.Padding(4);
			this.comboBox_HmiProtocol.Name="comboBox_HmiProtocol";
			this.comboBox_HmiProtocol.Size=new System.Drawing.Size(153,28);
			this.comboBox_HmiProtocol.TabIndex=145;
			this.comboBox_HmiProtocol.SelectedIndexChanged+=new System.EventHandler(this.ComboBox_HmiProtocolSelectedIndexChanged);
			
			this.label25.AutoSize=true;
			this.label25.Location=new System.Drawing.Point(8,52);
			this.label25.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label25.Name="label25";
			this.label25.Size=new System.Drawing.Size(159,20);
			this.label25.TabIndex=134;
			this.label25.Text="扩展口485波特率";
			
			this.label26.AutoSize=true;
			this.label26.Location=new System.Drawing.Point(8,12);
			this.label26.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label26.Name="label26";
			this.label26.Size=new System.Drawing.Size(179,20);
			this.label26.TabIndex=131;
			this.label26.Text="扩展口485总线协议";
			
			this.label29.AutoSize=true;
			this.label29.Location=new System.Drawing.Point(8,92);
			this.label29.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label29.Name="label29";
			this.label29.Size=new System.Drawing.Size(159,20);
			this.label29.TabIndex=128;
			this.label29.Text="扩展口485检验位";
			
			this.comboBox_HmiParity.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_HmiParity.FormattingEnabled=true;
			this.comboBox_HmiParity.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even"});
			this.comboBox_HmiParity.Location=new System.Drawing.Point(195,87);
			this.comboBox_HmiParity.Margin=new System.Windows.Forms.Padding(4);
			this.comboBox_HmiParity.Name="comboBox_HmiParity";
			this.comboBox_HmiParity.Size=new System.Drawing.Size(153,28);
			this.comboBox_HmiParity.TabIndex=147;
			
			this.comboBox_HmiStop.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_HmiStop.FormattingEnabled=true;
			this.comboBox_HmiStop.Items.AddRange(new object[] {
			"1Bit",
			"2bits"});
			this.comboBox_HmiStop.Location=new System.Drawing.Point(195,127);
			this.comboBox_HmiStop.Margin=new System.Windows.Forms.Padding(4);
			this.comboBox_HmiStop.Name="comboBox_HmiStop";
			this.comboBox_HmiStop.Size=new System.Drawing.Size(153,28);
			this.comboBox_HmiStop.TabIndex=149;
			
			this.label23.AutoSize=true;
			this.label23.Location=new System.Drawing.Point(8,132);
			this.label23.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label23.Name="label23";
			this.label23.Size=new System.Drawing.Size(159,20);
			this.label23.TabIndex=148;
			this.label23.Text="扩展口485停止位";
			
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location=new System.Drawing.Point(15,15);
			this.tabControl1.Margin=new System.Windows.Forms.Padding(4);
			this.tabControl1.Name="tabControl1";
			this.tabControl1.SelectedIndex=0;
			this.tabControl1.Size=new System.Drawing.Size(940,614);
			this.tabControl1.TabIndex=133;
			
			this.tabPage1.BackColor=System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.label30);
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.label13);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.label15);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.label16);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.textBox_SubMsk);
			this.tabPage1.Controls.Add(this.textBox_ModbusTcpTimo);
			this.tabPage1.Controls.Add(this.textBox_S7_TcpNum);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.textBox_GwAddr);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label14);
			this.tabPage1.Controls.Add(this.textBox_S7_TcpTimo);
			this.tabPage1.Controls.Add(this.textBox_IpAddr);
			this.tabPage1.Controls.Add(this.label17);
			this.tabPage1.Location=new System.Drawing.Point(4,30);
			this.tabPage1.Margin=new System.Windows.Forms.Padding(4);
			this.tabPage1.Name="tabPage1";
			this.tabPage1.Padding=new System.Windows.Forms.Padding(4);
			this.tabPage1.Size=new System.Drawing.Size(932,580);
			this.tabPage1.TabIndex=0;
			this.tabPage1.Text="网口参数";
			
			this.label30.AutoSize=true;
			this.label30.ForeColor=System.Drawing.Color.Red;
			this.label30.Location=new System.Drawing.Point(406,212);
			this.label30.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label30.Name="label30";
			this.label30.Size=new System.Drawing.Size(229,20);
			this.label30.TabIndex=138;
			this.label30.Text="ModbusTCP端口固定位502";
			
			this.groupBox5.Controls.Add(this.comboBox_NetCard);
			this.groupBox5.Controls.Add(this.button_Reset);
			this.groupBox5.Controls.Add(this.button_Restart);
			this.groupBox5.Controls.Add(this.button_Read);
			this.groupBox5.Controls.Add(this.button_Cfg);
			this.groupBox5.Controls.Add(this.label60);
			this.groupBox5.Controls.Add(this.label56);
			this.groupBox5.Controls.Add(this.listBox_Device);
			this.groupBox5.Controls.Add(this.button_Search);
			this.groupBox5.Controls.Add(this.label58);
			this.groupBox5.Controls.Add(this.button_CANET410Get);
			this.groupBox5.Controls.Add(this.label59);
			this.groupBox5.Controls.Add(this.button_CANET410Recover);
			this.groupBox5.Controls.Add(this.button_CANET410Search);
			this.groupBox5.Controls.Add(this.button_CANET410Reset);
			this.groupBox5.Controls.Add(this.button_CANET410Cfg);
			this.groupBox5.Location=new System.Drawing.Point(9,248);
			this.groupBox5.Margin=new System.Windows.Forms.Padding(5);
			this.groupBox5.Name="groupBox5";
			this.groupBox5.Padding=new System.Windows.Forms.Padding(5);
			this.groupBox5.Size=new System.Drawing.Size(912,308);
			this.groupBox5.TabIndex=134;
			this.groupBox5.TabStop=false;
			this.groupBox5.Text="网络中模块列表";
			
			this.comboBox_NetCard.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_NetCard.FormattingEnabled=true;
			this.comboBox_NetCard.Items.AddRange(new object[] {
			"选择电脑和网关通讯的网卡"});
			this.comboBox_NetCard.Location=new System.Drawing.Point(611,256);
			this.comboBox_NetCard.Margin=new System.Windows.Forms.Padding(4);
			this.comboBox_NetCard.Name="comboBox_NetCard";
			this.comboBox_NetCard.Size=new System.Drawing.Size(290,28);
			this.comboBox_NetCard.TabIndex=136;
			this.comboBox_NetCard.SelectedIndexChanged+=new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
			
			this.button_Reset.AutoSize=true;
			this.button_Reset.Font=new System.Drawing.Font("宋体",14.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_Reset.Location=new System.Drawing.Point(500,248);
			this.button_Reset.Margin=new System.Windows.Forms.Padding(5);
			this.button_Reset.Name="button_Reset";
			this.button_Reset.Size=new System.Drawing.Size(102,44);
			this.button_Reset.TabIndex=114;
			this.button_Reset.Text="复位模块";
			this.button_Reset.UseVisualStyleBackColor=true;
			this.button_Reset.Click+=new System.EventHandler(this.Button_ResetClick);
			
			this.button_Restart.AutoSize=true;
			this.button_Restart.Font=new System.Drawing.Font("宋体",14.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_Restart.Location=new System.Drawing.Point(388,248);
			this.button_Restart.Margin=new System.Windows.Forms.Padding(5);
			this.button_Restart.Name="button_Restart";
			this.button_Restart.Size=new System.Drawing.Size(102,44);
			this.button_Restart.TabIndex=113;
			this.button_Restart.Text="重启模块";
			this.button_Restart.UseVisualStyleBackColor=true;
			this.button_Restart.Click+=new System.EventHandler(this.Button_RestartClick);
			
			this.button_Read.AutoSize=true;
			this.button_Read.Font=new System.Drawing.Font("宋体",14.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_Read.Location=new System.Drawing.Point(122,248);
			this.button_Read.Margin=new System.Windows.Forms.Padding(5);
			this.button_Read.Name="button_Read";
			this.button_Read.Size=new System.Drawing.Size(142,44);
			this.button_Read.TabIndex=112;
			this.button_Read.Text="读取模块配置";
			this.button_Read.UseVisualStyleBackColor=true;
			this.button_Read.Click+=new System.EventHandler(this.Button_ReadClick);
			
			this.button_Cfg.AutoSize=true;
			this.button_Cfg.Font=new System.Drawing.Font("宋体",14.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_Cfg.Location=new System.Drawing.Point(275,248);
			this.button_Cfg.Margin=new System.Windows.Forms.Padding(5);
			this.button_Cfg.Name="button_Cfg";
			this.button_Cfg.Size=new System.Drawing.Size(102,44);
			this.button_Cfg.TabIndex=107;
			this.button_Cfg.Text="配置模块";
			this.button_Cfg.UseVisualStyleBackColor=true;
			this.button_Cfg.Click+=new System.EventHandler(this.Button_CfgClick);
			
			this.label60.AutoSize=true;
			this.label60.Font=new System.Drawing.Font("宋体",15F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.label60.Location=new System.Drawing.Point(619,28);
			this.label60.Margin=new System.Windows.Forms.Padding(5,0,5,0);
			this.label60.Name="label60";
			this.label60.Size=new System.Drawing.Size(89,20);
			this.label60.TabIndex=12;
			this.label60.Text="固件版本";
			
			this.label56.AutoSize=true;
			this.label56.Font=new System.Drawing.Font("宋体",15F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.label56.Location=new System.Drawing.Point(458,28);
			this.label56.Margin=new System.Windows.Forms.Padding(5,0,5,0);
			this.label56.Name="label56";
			this.label56.Size=new System.Drawing.Size(89,20);
			this.label56.TabIndex=10;
			this.label56.Text="设备名称";
			
			this.listBox_Device.Font=new System.Drawing.Font("宋体",15F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.listBox_Device.FormattingEnabled=true;
			this.listBox_Device.ItemHeight=20;
			this.listBox_Device.Location=new System.Drawing.Point(10,54);
			this.listBox_Device.Margin=new System.Windows.Forms.Padding(5);
			this.listBox_Device.Name="listBox_Device";
			this.listBox_Device.ScrollAlwaysVisible=true;
			this.listBox_Device.Size=new System.Drawing.Size(892,164);
			this.listBox_Device.TabIndex=9;
			
			this.button_Search.AutoSize=true;
			this.button_Search.Font=new System.Drawing.Font("宋体",14.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_Search.Location=new System.Drawing.Point(10,248);
			this.button_Search.Margin=new System.Windows.Forms.Padding(5);
			this.button_Search.Name="button_Search";
			this.button_Search.Size=new System.Drawing.Size(102,44);
			this.button_Search.TabIndex=13;
			this.button_Search.Text="搜索模块";
			this.button_Search.UseVisualStyleBackColor=true;
			this.button_Search.Click+=new System.EventHandler(this.Button_SearchClick);
			
			this.label58.AutoSize=true;
			this.label58.Font=new System.Drawing.Font("宋体",15F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.label58.Location=new System.Drawing.Point(280,28);
			this.label58.Margin=new System.Windows.Forms.Padding(5,0,5,0);
			this.label58.Name="label58";
			this.label58.Size=new System.Drawing.Size(69,20);
			this.label58.TabIndex=7;
			this.label58.Text="IP地址";
			
			this.button_CANET410Get.AutoSize=true;
			this.button_CANET410Get.Font=new System.Drawing.Font("宋体",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_CANET410Get.Location=new System.Drawing.Point(161,815);
			this.button_CANET410Get.Margin=new System.Windows.Forms.Padding(5);
			this.button_CANET410Get.Name="button_CANET410Get";
			this.button_CANET410Get.Size=new System.Drawing.Size(190,44);
			this.button_CANET410Get.TabIndex=11;
			this.button_CANET410Get.Text="获取设备参数";
			this.button_CANET410Get.UseVisualStyleBackColor=true;
			
			this.label59.AutoSize=true;
			this.label59.Font=new System.Drawing.Font("宋体",15F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.label59.Location=new System.Drawing.Point(92,28);
			this.label59.Margin=new System.Windows.Forms.Padding(5,0,5,0);
			this.label59.Name="label59";
			this.label59.Size=new System.Drawing.Size(79,20);
			this.label59.TabIndex=6;
			this.label59.Text="MAC地址";
			
			this.button_CANET410Recover.AutoSize=true;
			this.button_CANET410Recover.Font=new System.Drawing.Font("宋体",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_CANET410Recover.Location=new System.Drawing.Point(655,815);
			this.button_CANET410Recover.Margin=new System.Windows.Forms.Padding(5);
			this.button_CANET410Recover.Name="button_CANET410Recover";
			this.button_CANET410Recover.Size=new System.Drawing.Size(190,44);
			this.button_CANET410Recover.TabIndex=10;
			this.button_CANET410Recover.Text="恢复出厂设置";
			this.button_CANET410Recover.UseVisualStyleBackColor=true;
			
			this.button_CANET410Search.AutoSize=true;
			this.button_CANET410Search.Font=new System.Drawing.Font("宋体",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_CANET410Search.Location=new System.Drawing.Point(15,814);
			this.button_CANET410Search.Margin=new System.Windows.Forms.Padding(5);
			this.button_CANET410Search.Name="button_CANET410Search";
			this.button_CANET410Search.Size=new System.Drawing.Size(136,44);
			this.button_CANET410Search.TabIndex=7;
			this.button_CANET410Search.Text="搜索设备";
			this.button_CANET410Search.UseVisualStyleBackColor=true;
			
			this.button_CANET410Reset.AutoSize=true;
			this.button_CANET410Reset.Font=new System.Drawing.Font("宋体",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_CANET410Reset.Location=new System.Drawing.Point(509,815);
			this.button_CANET410Reset.Margin=new System.Windows.Forms.Padding(5);
			this.button_CANET410Reset.Name="button_CANET410Reset";
			this.button_CANET410Reset.Size=new System.Drawing.Size(136,44);
			this.button_CANET410Reset.TabIndex=9;
			this.button_CANET410Reset.Text="重启设备";
			this.button_CANET410Reset.UseVisualStyleBackColor=true;
			
			this.button_CANET410Cfg.AutoSize=true;
			this.button_CANET410Cfg.Font=new System.Drawing.Font("宋体",12F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.button_CANET410Cfg.Location=new System.Drawing.Point(361,815);
			this.button_CANET410Cfg.Margin=new System.Windows.Forms.Padding(5);
			this.button_CANET410Cfg.Name="button_CANET410Cfg";
			this.button_CANET410Cfg.Size=new System.Drawing.Size(136,44);
			this.button_CANET410Cfg.TabIndex=8;
			this.button_CANET410Cfg.Text="配置设备";
			this.button_CANET410Cfg.UseVisualStyleBackColor=true;
			
			this.tabPage2.BackColor=System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.checkBox_PpiChangeAddr);
			this.tabPage2.Controls.Add(this.richTextBox4);
			this.tabPage2.Controls.Add(this.label24);
			this.tabPage2.Controls.Add(this.label27);
			this.tabPage2.Controls.Add(this.textBox_PLC_Addr);
			this.tabPage2.Controls.Add(this.comboBox_S7_Baud);
			this.tabPage2.Controls.Add(this.textBox_S7_Addr);
			this.tabPage2.Controls.Add(this.comboBox_S7_Protocol);
			this.tabPage2.Controls.Add(this.label22);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label21);
			this.tabPage2.Controls.Add(this.label7);
			this.tabPage2.Controls.Add(this.label20);
			this.tabPage2.Controls.Add(this.textBox_S7_FdlInerval);
			this.tabPage2.Controls.Add(this.label19);
			this.tabPage2.Controls.Add(this.textBox_S7_TryMax);
			this.tabPage2.Controls.Add(this.label18);
			this.tabPage2.Controls.Add(this.label11);
			this.tabPage2.Controls.Add(this.label12);
			this.tabPage2.Controls.Add(this.textBox_S7_MaxAddr);
			this.tabPage2.Controls.Add(this.label10);
			this.tabPage2.Location=new System.Drawing.Point(4,30);
			this.tabPage2.Margin=new System.Windows.Forms.Padding(4);
			this.tabPage2.Name="tabPage2";
			this.tabPage2.Padding=new System.Windows.Forms.Padding(4);
			this.tabPage2.Size=new System.Drawing.Size(932,580);
			this.tabPage2.TabIndex=1;
			this.tabPage2.Text="S7 485参数";
			
			this.checkBox_PpiChangeAddr.AutoSize=true;
			this.checkBox_PpiChangeAddr.Location=new System.Drawing.Point(365,167);
			this.checkBox_PpiChangeAddr.Name="checkBox_PpiChangeAddr";
			this.checkBox_PpiChangeAddr.Size=new System.Drawing.Size(208,24);
			this.checkBox_PpiChangeAddr.TabIndex=155;
			this.checkBox_PpiChangeAddr.Text="PPI模式改变PLC地址";
			this.checkBox_PpiChangeAddr.UseVisualStyleBackColor=true;
			
			this.richTextBox4.BackColor=System.Drawing.SystemColors.Control;
			this.richTextBox4.BorderStyle=System.Windows.Forms.BorderStyle.None;
			this.richTextBox4.Location=new System.Drawing.Point(4,276);
			this.richTextBox4.Name="richTextBox4";
			this.richTextBox4.ReadOnly=true;
			this.richTextBox4.Size=new System.Drawing.Size(921,168);
			this.richTextBox4.TabIndex=154;
			this.richTextBox4.Text="200PLC S7 485总线协议 如果除了本模块没有其它主站就选择PPI，如果还有其它主站就选择MPI从\n300PLC S7 485总线协议 如果插的是PLC MPI口就选择MPI主从，如果插的是Profibus口就选择Profibus";
			
			this.label24.AutoSize=true;
			this.label24.Location=new System.Drawing.Point(299,242);
			this.label24.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label24.Name="label24";
			this.label24.Size=new System.Drawing.Size(59,20);
			this.label24.TabIndex=149;
			this.label24.Text="1-127";
			
			this.label27.AutoSize=true;
			this.label27.Location=new System.Drawing.Point(8,242);
			this.label27.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label27.Name="label27";
			this.label27.Size=new System.Drawing.Size(79,20);
			this.label27.TabIndex=147;
			this.label27.Text="PLC地址";
			
			this.textBox_PLC_Addr.Location=new System.Drawing.Point(205,239);
			this.textBox_PLC_Addr.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_PLC_Addr.MaxLength=3;
			this.textBox_PLC_Addr.Name="textBox_PLC_Addr";
			this.textBox_PLC_Addr.Size=new System.Drawing.Size(85,30);
			this.textBox_PLC_Addr.TabIndex=148;
			this.textBox_PLC_Addr.Text="2";
			
			this.comboBox_S7_Baud.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_S7_Baud.FormattingEnabled=true;
			this.comboBox_S7_Baud.Items.AddRange(new object[] {
			"自适应",
			"9600",
			"19200",
			"45450",
			"93750",
			"187500",
			"500000",
			"1500000"});
			this.comboBox_S7_Baud.Location=new System.Drawing.Point(205,201);
			this.comboBox_S7_Baud.Margin=new System.Windows.Forms.Padding(4);
			this.comboBox_S7_Baud.Name="comboBox_S7_Baud";
			this.comboBox_S7_Baud.Size=new System.Drawing.Size(153,28);
			this.comboBox_S7_Baud.TabIndex=146;
			
			this.textBox_S7_Addr.Location=new System.Drawing.Point(205,7);
			this.textBox_S7_Addr.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_S7_Addr.MaxLength=3;
			this.textBox_S7_Addr.Name="textBox_S7_Addr";
			this.textBox_S7_Addr.Size=new System.Drawing.Size(85,30);
			this.textBox_S7_Addr.TabIndex=138;
			this.textBox_S7_Addr.Text="0";
			
			this.comboBox_S7_Protocol.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_S7_Protocol.FormattingEnabled=true;
			this.comboBox_S7_Protocol.Items.AddRange(new object[] {
			"PPI",
			"MPI从",
			"MPI主从",
			"Profibus"});
			this.comboBox_S7_Protocol.Location=new System.Drawing.Point(205,165);
			this.comboBox_S7_Protocol.Margin=new System.Windows.Forms.Padding(4);
			this.comboBox_S7_Protocol.Name="comboBox_S7_Protocol";
			this.comboBox_S7_Protocol.Size=new System.Drawing.Size(153,28);
			this.comboBox_S7_Protocol.TabIndex=145;
			this.comboBox_S7_Protocol.SelectedIndexChanged+=new System.EventHandler(this.ComboBox_S7_ProtocolSelectedIndexChanged);
			
			this.label22.AutoSize=true;
			this.label22.Location=new System.Drawing.Point(8,52);
			this.label22.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label22.Name="label22";
			this.label22.Size=new System.Drawing.Size(149,20);
			this.label22.TabIndex=125;
			this.label22.Text="S7总线最大地址";
			
			this.label8.AutoSize=true;
			this.label8.Location=new System.Drawing.Point(299,130);
			this.label8.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label8.Name="label8";
			this.label8.Size=new System.Drawing.Size(239,20);
			this.label8.TabIndex=144;
			this.label8.Text="0-100  正常保持默认即可";
			
			this.label21.AutoSize=true;
			this.label21.Location=new System.Drawing.Point(8,92);
			this.label21.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label21.Name="label21";
			this.label21.Size=new System.Drawing.Size(169,20);
			this.label21.TabIndex=126;
			this.label21.Text="站点通讯重试次数";
			
			this.label7.AutoSize=true;
			this.label7.Location=new System.Drawing.Point(299,92);
			this.label7.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label7.Name="label7";
			this.label7.Size=new System.Drawing.Size(219,20);
			this.label7.TabIndex=143;
			this.label7.Text="1-8  正常保持默认即可";
			
			this.label20.AutoSize=true;
			this.label20.Location=new System.Drawing.Point(8,130);
			this.label20.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label20.Name="label20";
			this.label20.Size=new System.Drawing.Size(169,20);
			this.label20.TabIndex=128;
			this.label20.Text="地址刷新间隔系数";
			
			this.textBox_S7_FdlInerval.Location=new System.Drawing.Point(205,125);
			this.textBox_S7_FdlInerval.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_S7_FdlInerval.MaxLength=3;
			this.textBox_S7_FdlInerval.Name="textBox_S7_FdlInerval";
			this.textBox_S7_FdlInerval.Size=new System.Drawing.Size(85,30);
			this.textBox_S7_FdlInerval.TabIndex=142;
			this.textBox_S7_FdlInerval.Text="20";
			
			this.label19.AutoSize=true;
			this.label19.Location=new System.Drawing.Point(299,12);
			this.label19.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label19.Name="label19";
			this.label19.Size=new System.Drawing.Size(59,20);
			this.label19.TabIndex=129;
			this.label19.Text="0-127";
			
			this.textBox_S7_TryMax.Location=new System.Drawing.Point(205,87);
			this.textBox_S7_TryMax.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_S7_TryMax.MaxLength=1;
			this.textBox_S7_TryMax.Name="textBox_S7_TryMax";
			this.textBox_S7_TryMax.Size=new System.Drawing.Size(85,30);
			this.textBox_S7_TryMax.TabIndex=141;
			this.textBox_S7_TryMax.Text="3";
			
			this.label18.AutoSize=true;
			this.label18.Location=new System.Drawing.Point(8,12);
			this.label18.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label18.Name="label18";
			this.label18.Size=new System.Drawing.Size(109,20);
			this.label18.TabIndex=121;
			this.label18.Text="模块站地址";
			
			this.label11.AutoSize=true;
			this.label11.Location=new System.Drawing.Point(299,52);
			this.label11.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label11.Name="label11";
			this.label11.Size=new System.Drawing.Size(59,20);
			this.label11.TabIndex=140;
			this.label11.Text="0-127";
			
			this.label12.AutoSize=true;
			this.label12.Location=new System.Drawing.Point(8,170);
			this.label12.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label12.Name="label12";
			this.label12.Size=new System.Drawing.Size(149,20);
			this.label12.TabIndex=131;
			this.label12.Text="S7 485总线协议";
			
			this.textBox_S7_MaxAddr.Location=new System.Drawing.Point(205,47);
			this.textBox_S7_MaxAddr.Margin=new System.Windows.Forms.Padding(4);
			this.textBox_S7_MaxAddr.MaxLength=3;
			this.textBox_S7_MaxAddr.Name="textBox_S7_MaxAddr";
			this.textBox_S7_MaxAddr.Size=new System.Drawing.Size(85,30);
			this.textBox_S7_MaxAddr.TabIndex=139;
			this.textBox_S7_MaxAddr.Text="31";
			
			this.label10.AutoSize=true;
			this.label10.Location=new System.Drawing.Point(8,206);
			this.label10.Margin=new System.Windows.Forms.Padding(4,0,4,0);
			this.label10.Name="label10";
			this.label10.Size=new System.Drawing.Size(169,20);
			this.label10.TabIndex=134;
			this.label10.Text="S7 485总线波特率";
			
			this.tabPage3.BackColor=System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.richTextBox3);
			this.tabPage3.Controls.Add(this.comboBox_HmiStop);
			this.tabPage3.Controls.Add(this.comboBox_HmiProtocol);
			this.tabPage3.Controls.Add(this.label23);
			this.tabPage3.Controls.Add(this.label29);
			this.tabPage3.Controls.Add(this.label26);
			this.tabPage3.Controls.Add(this.comboBox_HmiParity);
			this.tabPage3.Controls.Add(this.label25);
			this.tabPage3.Controls.Add(this.comboBox_HmiBaud);
			this.tabPage3.Location=new System.Drawing.Point(4,30);
			this.tabPage3.Margin=new System.Windows.Forms.Padding(4);
			this.tabPage3.Name="tabPage3";
			this.tabPage3.Size=new System.Drawing.Size(932,580);
			this.tabPage3.TabIndex=2;
			this.tabPage3.Text="扩展口 485参数";
			
			this.richTextBox3.BackColor=System.Drawing.SystemColors.Control;
			this.richTextBox3.BorderStyle=System.Windows.Forms.BorderStyle.None;
			this.richTextBox3.Location=new System.Drawing.Point(8,162);
			this.richTextBox3.Name="richTextBox3";
			this.richTextBox3.ReadOnly=true;
			this.richTextBox3.Size=new System.Drawing.Size(921,168);
			this.richTextBox3.TabIndex=153;
			this.richTextBox3.Text="本页参数仅对桥接型模块有效\n\n仅PLC型号是S7-200时扩展口才能选择PPI模式\n扩展口PPI不支持多主站\n扩展口PPI是偶校验,1位停止位,自适应波特率仅支持9600、19200、178500\n仅PPI模式支持自适应波特率，Modbus模式需要手动设置";
			
			this.tabPage4.BackColor=System.Drawing.SystemColors.Control;
			this.tabPage4.Controls.Add(this.richTextBox1);
			this.tabPage4.Controls.Add(this.dataGridView_Map);
			this.tabPage4.Location=new System.Drawing.Point(4,30);
			this.tabPage4.Margin=new System.Windows.Forms.Padding(4);
			this.tabPage4.Name="tabPage4";
			this.tabPage4.Size=new System.Drawing.Size(932,580);
			this.tabPage4.TabIndex=3;
			this.tabPage4.Text="Modbus映射表";
			
			this.richTextBox1.BackColor=System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle=System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Location=new System.Drawing.Point(8,401);
			this.richTextBox1.Name="richTextBox1";
			this.richTextBox1.ReadOnly=true;
			this.richTextBox1.Size=new System.Drawing.Size(784,168);
			this.richTextBox1.TabIndex=20;
			this.richTextBox1.Text=resources.GetString("richTextBox1.Text");
			
			this.dataGridView_Map.AllowUserToAddRows=false;
			this.dataGridView_Map.BackgroundColor=System.Drawing.Color.White;
			this.dataGridView_Map.ColumnHeadersHeight=30;
			this.dataGridView_Map.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column6,
			this.Column1,
			this.Column3,
			this.Column8,
			this.Column5,
			this.Column4});
			this.dataGridView_Map.GridColor=System.Drawing.SystemColors.Control;
			this.dataGridView_Map.Location=new System.Drawing.Point(8,12);
			this.dataGridView_Map.Margin=new System.Windows.Forms.Padding(4);
			this.dataGridView_Map.Name="dataGridView_Map";
			this.dataGridView_Map.RowTemplate.Height=23;
			this.dataGridView_Map.Size=new System.Drawing.Size(910,382);
			this.dataGridView_Map.TabIndex=19;
			this.dataGridView_Map.CellContentClick+=new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_MapCellContentClick);
			
			this.Column6.HeaderText="寄存器长度";
			this.Column6.Name="Column6";
			this.Column6.Width=150;
			
			this.Column1.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column1.HeaderText="寄存器类型";
			this.Column1.Items.AddRange(new object[] {
			"输入寄存器",
			"保持寄存器"});
			this.Column1.Name="Column1";
			this.Column1.Resizable=System.Windows.Forms.DataGridViewTriState.True;
			this.Column1.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column1.Width=134;
			
			this.Column3.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column3.HeaderText="寄存器偏移";
			this.Column3.Name="Column3";
			this.Column3.Width=134;
			
			this.Column8.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column8.HeaderText="PLC数据区";
			this.Column8.Items.AddRange(new object[] {
			"M",
			"DB/V"});
			this.Column8.Name="Column8";
			this.Column8.Resizable=System.Windows.Forms.DataGridViewTriState.True;
			this.Column8.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column8.Width=124;
			
			this.Column5.HeaderText="DB块";
			this.Column5.Name="Column5";
			
			this.Column4.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column4.HeaderText="PLC偏移地址";
			this.Column4.Name="Column4";
			this.Column4.Width=144;
			
			this.tabPage5.BackColor=System.Drawing.SystemColors.Control;
			this.tabPage5.Controls.Add(this.richTextBox2);
			this.tabPage5.Location=new System.Drawing.Point(4,30);
			this.tabPage5.Name="tabPage5";
			this.tabPage5.Size=new System.Drawing.Size(932,580);
			this.tabPage5.TabIndex=4;
			this.tabPage5.Text="Modbus映射计算";
			
			this.richTextBox2.BackColor=System.Drawing.SystemColors.Control;
			this.richTextBox2.BorderStyle=System.Windows.Forms.BorderStyle.None;
			this.richTextBox2.Font=new System.Drawing.Font("宋体",15.75F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.richTextBox2.Location=new System.Drawing.Point(3,3);
			this.richTextBox2.Name="richTextBox2";
			this.richTextBox2.ReadOnly=true;
			this.richTextBox2.Size=new System.Drawing.Size(926,572);
			this.richTextBox2.TabIndex=21;
			this.richTextBox2.Text=resources.GetString("richTextBox2.Text");
			
			this.AutoScaleDimensions=new System.Drawing.SizeF(10F,20F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(969,638);
			this.Controls.Add(this.tabControl1);
			this.Font=new System.Drawing.Font("宋体",15F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(134)));
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin=new System.Windows.Forms.Padding(5);
			this.MaximizeBox=false;
			this.Name="S7200_300_400_ETH";
			this.Text="S7200_300_400_ETH v1.0 20250120 内部测试用";
			this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.S7200_300_400_ETHFormClosing);
			this.FormClosed+=new System.Windows.Forms.FormClosedEventHandler(this.S7200_300_400_ETHFormClosed);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_Map)).EndInit();
			this.tabPage5.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		public S7200_300_400_ETH()
		{
            InitializeComponent();
            
            // Index 2 is neither "PPI" nor "MPI从", so the handler this fires disables the PPI
            // checkbox and forces the extension-port protocol to index 1. The next lines then set
            // that protocol explicitly.
            comboBox_S7_Protocol.SelectedIndex=2;
		    comboBox_S7_Baud.SelectedIndex=0;
		    
		    comboBox_HmiProtocol.SelectedIndex=1;
		    comboBox_HmiBaud.SelectedIndex=3;
			comboBox_HmiParity.SelectedIndex=0;
			comboBox_HmiStop.SelectedIndex=0;

		   	// Rows 0 and 1 are fixed, read-only display rows. Each one gets an extra combo item so
		   	// that its value is a valid choice. loadWinFormToBuffer never sends them.
		   	dataGridView_Map.Rows.Add();
		   	DataGridViewComboBoxCell cell_type00=dataGridView_Map.Rows[0].Cells[1] as DataGridViewComboBoxCell;
		   	cell_type00.Items.Add("离散输入");
		   	DataGridViewComboBoxCell cell_plcKind00=dataGridView_Map.Rows[0].Cells[3] as DataGridViewComboBoxCell;
		   	cell_plcKind00.Items.Add("I");
		   	dataGridView_Map.Rows[0].ReadOnly=true;
	   		dataGridView_Map.Rows[0].Cells[0].Value="65535";
            dataGridView_Map.Rows[0].Cells[1].Value="离散输入";
            dataGridView_Map.Rows[0].Cells[2].Value="0";
            dataGridView_Map.Rows[0].Cells[3].Value="I";
            dataGridView_Map.Rows[0].Cells[4].Value="0";
            dataGridView_Map.Rows[0].Cells[5].Value="0";
	   		
		   	dataGridView_Map.Rows.Add();
		   	DataGridViewComboBoxCell cell_type01=dataGridView_Map.Rows[1].Cells[1] as DataGridViewComboBoxCell;
		   	cell_type01.Items.Add("线圈");
		   	DataGridViewComboBoxCell cell_plcKind01=dataGridView_Map.Rows[1].Cells[3] as DataGridViewComboBoxCell;
		   	cell_plcKind01.Items.Add("Q");
		   	dataGridView_Map.Rows[1].ReadOnly=true;
            dataGridView_Map.Rows[1].Cells[0].Value="65535";
            dataGridView_Map.Rows[1].Cells[1].Value="线圈";
            dataGridView_Map.Rows[1].Cells[2].Value="0";
            dataGridView_Map.Rows[1].Cells[3].Value="Q";
            dataGridView_Map.Rows[1].Cells[4].Value="0";
            dataGridView_Map.Rows[1].Cells[5].Value="0";
		   	
		   	// Rows 2 and 3 are editable defaults. With the eight rows added below, the grid has 12
		   	// rows, so rows 2 to 11 are exactly the ten entries that are serialised and refreshed.
		   	dataGridView_Map.Rows.Add();
            dataGridView_Map.Rows[2].Cells[0].Value="65535";
            dataGridView_Map.Rows[2].Cells[1].Value="输入寄存器";
            dataGridView_Map.Rows[2].Cells[2].Value="0";
            dataGridView_Map.Rows[2].Cells[3].Value="M";
            dataGridView_Map.Rows[2].Cells[4].Value="0";
            dataGridView_Map.Rows[2].Cells[5].Value="0";
		   	
		   	dataGridView_Map.Rows.Add();
            dataGridView_Map.Rows[3].Cells[0].Value="65535";
            dataGridView_Map.Rows[3].Cells[1].Value="保持寄存器";
            dataGridView_Map.Rows[3].Cells[2].Value="0";
            dataGridView_Map.Rows[3].Cells[3].Value="DB/V";
            dataGridView_Map.Rows[3].Cells[4].Value="1";
            dataGridView_Map.Rows[3].Cells[5].Value="0";
		   	
			for(int i=0;i<8;i++)
			{
				dataGridView_Map.Rows.Add();
				dataGridView_Map.Rows[4+i].Cells[0].Value="0";
	            dataGridView_Map.Rows[4+i].Cells[1].Value="保持寄存器";
	            dataGridView_Map.Rows[4+i].Cells[2].Value="0";
	            dataGridView_Map.Rows[4+i].Cells[3].Value="DB/V";
	            dataGridView_Map.Rows[4+i].Cells[4].Value="1";
	            dataGridView_Map.Rows[4+i].Cells[5].Value="0";
			}

	  		// The handler is detached so that setting SelectedIndex while the list is filled opens
	  		// no socket. Index 0 is the prompt text, which IPAddress.TryParse rejects in any case.
	  		comboBox_NetCard.SelectedIndexChanged-=new EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
			NetworkInterface[] interfaces=NetworkInterface.GetAllNetworkInterfaces();

			foreach(NetworkInterface ni in interfaces)
			{
				IPInterfaceProperties ipp=ni.GetIPProperties();
				UnicastIPAddressInformationCollection _UICollection=ipp.UnicastAddresses;
				foreach(UnicastIPAddressInformation unicast in _UICollection)
				{
					if(unicast.Address.AddressFamily==AddressFamily.InterNetwork)
					{
						string ip=unicast.Address.ToString();
						// Only non-loopback IPv4 addresses are listed, each shown as
						// "address(interface name)", a format that
						// ComboBox_NetCardSelectedIndexChanged splits at '('.
						if(ip!="127.0.0.1")
						{
							comboBox_NetCard.Items.Add(ip+"("+ni.Name+")");
						}
					}
				}
	            // This runs once per interface, so the prompt item stays selected and no socket
	            // exists until the user picks a card.
	            comboBox_NetCard.SelectedIndex=0;
			}
			comboBox_NetCard.SelectedIndexChanged+=new EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
		    
			// These fourteen header bytes lead every packet sent. Nothing in this class overwrites
			// them later.
			sendBuffer[0x00]=0x74;
			sendBuffer[0x01]=0x6A;
			sendBuffer[0x02]=0x2D;
			sendBuffer[0x03]=0x73;
			sendBuffer[0x04]=0x61;
			sendBuffer[0x05]=0x6E;
			sendBuffer[0x06]=0x67;
			sendBuffer[0x07]=0x65;
			sendBuffer[0x08]=0x39;
			sendBuffer[0x09]=0x39;
			sendBuffer[0x0A]=0x39;
			sendBuffer[0x0B]=0x1C;
			sendBuffer[0x0C]=0xFF;
			sendBuffer[0x0D]=0xFF;
		}
		
		/// <summary>
		/// The caller aborts any earlier pair of threads first. New threads share udpSocket,
		/// sendBuffer and receiveBuffer with the UI thread through the flag fields.
		/// </summary>
		private void createSendReceiveThread()
		{
			t1=new Thread(new ThreadStart(sendMsg));
			t1.Start();
			
			t2=new Thread(new ThreadStart(receiveMsg));
			t2.Start();
		}
		
		private void sendMsg()
		{
			while(true)
			{
				if(sendFlag==1)
				{
					sendFlag=0;
					IPEndPoint sendPoint=new IPEndPoint(IPAddress.Broadcast,SEND_PORT);
					udpSocket.SendTo(sendBuffer,sendCount,SocketFlags.None,sendPoint);
				}
				Thread.Sleep(1);
			}
		}
		
		/// <summary>
		/// Blocks in ReceiveFrom and always reads the datagram, so datagrams that arrive while
		/// receiveFlag is 0 are consumed and lost rather than queued.
		/// </summary>
		private void receiveMsg()
		{
			while(true)
			{
				EndPoint receivePoint=new IPEndPoint(IPAddress.Any,0);
				byte[] receiveTempBuffer=new byte[64*1024];
				int num=udpSocket.ReceiveFrom(receiveTempBuffer,ref receivePoint);
				// Mode 1 restarts at index 0 for every datagram. After the wait, receiveBuffer
				// holds the last reply that arrived.
				if(receiveFlag==1)
				{
					receiveCount=0;
					for(int i=0;i<num;i++)
					{
						receiveBuffer[receiveCount++]=receiveTempBuffer[i];
					}
				}
				else if(receiveFlag==2)
				{
					// Mode 2 appends a datagram only when all of it fits. For example, with
					// receiveCount at 65520, a 33-byte reply is dropped, because only 16 bytes
					// remain.
					if(receiveCount>=0 && num<=receiveBuffer.Length-receiveCount)
					{
						for(int i=0;i<num;i++)
						{
							receiveBuffer[receiveCount++]=receiveTempBuffer[i];
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Before a card is chosen, t1, t2 and udpSocket are null; the resulting exception is
		/// swallowed so the process can still exit through Environment.Exit.
		/// </summary>
		private void S7200_300_400_ETHFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				t1.Abort();
				t2.Abort();
				udpSocket.Close();
			}
			catch(Exception)
			{
			}
			
			System.Environment.Exit(0);
		}
		
		void S7200_300_400_ETHFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			
		}
		
		/// <summary>
		/// Tears down the previous threads and socket, ignoring errors such as null fields on the
		/// first choice. Then it binds a new broadcast-enabled socket to the chosen address.
		/// </summary>
		void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				t1.Abort();
				t2.Abort();
				udpSocket.Close();
			}
			catch(Exception)
			{
			}
			
			string[] ip=comboBox_NetCard.Text.Trim().Split(new char[]{'('});
			IPAddress address;
			if(!IPAddress.TryParse(ip[0],out address)) return;
			udpSocket=new Socket(AddressFamily.InterNetwork,SocketType.Dgram,ProtocolType.Udp);
			udpSocket.Bind(new IPEndPoint(address,RECEIVE_PORT));
			udpSocket.SetSocketOption(SocketOptionLevel.Socket,SocketOptionName.Broadcast,1);
			createSendReceiveThread();
		}
		
		/// <summary>
		/// Writes the form's configuration into sendBuffer from offset and returns the index just
		/// past the last byte written, which the caller uses as sendCount. Skipped bytes keep
		/// whatever sendBuffer already held. Convert calls throw on non-numeric or out-of-range
		/// text, and Button_CfgClick catches that before anything is sent.
		/// </summary>
		int loadWinFormToBuffer(int offset)
		{
			UInt16 temp;
			UInt32 uintTemp;
			int i;
			int index=offset;
			
			// Eleven leading bytes: 0x01, four zeros, then six skipped bytes.
			// refreshWinformFromBuffer skips the same eleven bytes.
			sendBuffer[index++]=0x01;
			
			sendBuffer[index++]=0x00;
			sendBuffer[index++]=0x00;
			sendBuffer[index++]=0x00;
			sendBuffer[index++]=0x00;
			
			index+=6;
			
			// Each address field takes four bytes, in the order IP, subnet mask, gateway.
			MyTool.getIpFromString(sendBuffer,index,textBox_IpAddr.Text);
			index+=4;
			
			MyTool.getIpFromString(sendBuffer,index,textBox_SubMsk.Text);
			index+=4;
			
			MyTool.getIpFromString(sendBuffer,index,textBox_GwAddr.Text);
			index+=4;

			// These 21 bytes are not set from the form. refreshWinformFromBuffer skips the same 21
			// bytes, so the field offsets stay aligned.
			index+=4;
			index+=8;
			index+=8;
			index++;

			sendBuffer[index++]=Convert.ToByte(textBox_S7_TcpNum.Text);
			index++;
			
			// 16-bit values are written low byte first. For example, 60000 (0xEA60) becomes 0x60,
			// 0xEA.
			temp=Convert.ToUInt16(textBox_S7_TcpTimo.Text);
			sendBuffer[index++]=Convert.ToByte((temp)&0xFF);
			sendBuffer[index++]=Convert.ToByte((temp>>8)&0xFF);

			temp=Convert.ToUInt16(textBox_ModbusTcpTimo.Text);
			sendBuffer[index++]=Convert.ToByte((temp)&0xFF);
			sendBuffer[index++]=Convert.ToByte((temp>>8)&0xFF);
			
			// Each of the ten rows takes 10 bytes: length (2), register type (0x04 input, 0x03
			// holding, else 0), one skipped byte, register offset (2), PLC area (0x03 M, 0x04
			// DB/V, else 0), DB number (1), PLC offset (2). An empty cell throws, and
			// Button_CfgClick reports it as a format error.
			for(i=0;i<10;i++)
			{

				temp=Convert.ToUInt16(dataGridView_Map.Rows[2+i].Cells[0].Value.ToString());
				sendBuffer[index++]=Convert.ToByte(temp &0xFF);
				sendBuffer[index++]=Convert.ToByte((temp>>8)&0xFF);
				
				switch(dataGridView_Map.Rows[2+i].Cells[1].Value.ToString())
				{
					case "输入寄存器":
						sendBuffer[index++]=0x04;
						break;
						
					case "保持寄存器":
						sendBuffer[index++]=0x03;
						break;
						
					default:
						sendBuffer[index++]=0x0;
						break;
				}
				index++;
				
				temp=Convert.ToUInt16(dataGridView_Map.Rows[2+i].Cells[2].Value.ToString());
				sendBuffer[index++]=Convert.ToByte(temp &0xFF);
				sendBuffer[index++]=Convert.ToByte((temp>>8)&0xFF);
				
				switch(dataGridView_Map.Rows[2+i].Cells[3].Value.ToString())
				{
					case "M":
						sendBuffer[index++]=0x03;
						break;
						
					case "DB/V":
						sendBuffer[index++]=0x04;
						break;
						
					default:
						sendBuffer[index++]=0x0;
						break;
				}
						
				sendBuffer[index++]=Convert.ToByte(dataGridView_Map.Rows[2+i].Cells[4].Value.ToString());
				
				temp=Convert.ToUInt16(dataGridView_Map.Rows[2+i].Cells[5].Value.ToString());
				sendBuffer[index++]=Convert.ToByte(temp &0xFF);
				sendBuffer[index++]=Convert.ToByte((temp>>8)&0xFF);
			}
			index+=2;
			
			sendBuffer[index++]=Convert.ToByte(textBox_S7_Addr.Text);
			sendBuffer[index++]=Convert.ToByte(textBox_S7_MaxAddr.Text);
			sendBuffer[index++]=Convert.ToByte(textBox_S7_TryMax.Text);
			sendBuffer[index++]=Convert.ToByte(textBox_S7_FdlInerval.Text);
			
			// The protocol is stored as SelectedIndex+1, so PPI is 1 and Profibus is 4.
			// refreshWinformFromBuffer subtracts 1 again.
			sendBuffer[index++]=Convert.ToByte(comboBox_S7_Protocol.SelectedIndex+1);
			// Convert.ToByte on a bool gives 1 for checked and 0 for unchecked.
			sendBuffer[index++]=Convert.ToByte(checkBox_PpiChangeAddr.Checked);
			index+=2;

			// Baud 0 stands for "自适应", and any other value is the numeric rate, stored as four
			// little-endian bytes. For example, 187500 (0x0002DC6C) becomes 6C DC 02 00.
			uintTemp=0;
			if(comboBox_S7_Baud.Text!="自适应")
			{
				uintTemp=Convert.ToUInt32(comboBox_S7_Baud.Text);
			}
			sendBuffer[index++]=Convert.ToByte(uintTemp &0xFF);
			sendBuffer[index++]=Convert.ToByte((uintTemp>>8)&0xFF);
			sendBuffer[index++]=Convert.ToByte((uintTemp>>16)&0xFF);
			sendBuffer[index++]=Convert.ToByte((uintTemp>>24)&0xFF);
			
			sendBuffer[index++]=Convert.ToByte(textBox_PLC_Addr.Text);
			index+=3;
			
			sendBuffer[index++]=Convert.ToByte(comboBox_HmiProtocol.SelectedIndex+1);
			index+=3;

			if(comboBox_HmiBaud.Text=="自适应")
			{
				uintTemp=0;
			}
			else
			{
				uintTemp=Convert.ToUInt32(comboBox_HmiBaud.Text);
			}
			sendBuffer[index++]=Convert.ToByte(uintTemp &0xFF);
			sendBuffer[index++]=Convert.ToByte((uintTemp>>8)&0xFF);
			sendBuffer[index++]=Convert.ToByte((uintTemp>>16)&0xFF);
			sendBuffer[index++]=Convert.ToByte((uintTemp>>24)&0xFF);
			// Parity is the raw index (0 None, 1 Odd, 2 Even). Stop bits are index+1, giving 1 or
			// 2.
			sendBuffer[index++]=Convert.ToByte(comboBox_HmiParity.SelectedIndex);
			sendBuffer[index++]=Convert.ToByte(comboBox_HmiStop.SelectedIndex+1);
			
			return index;
		}
		
		/// <summary>
		/// Inverse of loadWinFormToBuffer: it reads the same layout from receiveBuffer at offset
		/// into the form. Unknown register-type and area codes fall back to "保持寄存器" and "DB/V",
		/// whereas the encoder writes 0 for unknown text.
		/// </summary>
		void refreshWinformFromBuffer(int offset)
		{
			UInt16 temp;
			UInt32 uintTemp;
			int i;
			int index=offset;

			index+=4;
			index+=1;
			index+=6;
			
			textBox_IpAddr.Text=MyTool.transIpToString(receiveBuffer,index);
			index+=4;
			
			textBox_SubMsk.Text=MyTool.transIpToString(receiveBuffer,index);
			index+=4;
			
			textBox_GwAddr.Text=MyTool.transIpToString(receiveBuffer,index);
			index+=4;

			index+=4;
			index+=8;
			index+=8;
			index++;
			
			// The byte read here is the S7 socket count. The skips before and after it match the
			// write order in loadWinFormToBuffer.
			textBox_S7_TcpNum.Text=receiveBuffer[index++].ToString();
			index++;
			
			temp=receiveBuffer[index++];
			temp|=(UInt16)(receiveBuffer[index++]<<8);
			textBox_S7_TcpTimo.Text=temp.ToString();
			
			temp=receiveBuffer[index++];
			temp|=(UInt16)(receiveBuffer[index++]<<8);
			textBox_ModbusTcpTimo.Text=temp.ToString();
			
			
			for(i=0;i<10;i++)
			{
				temp=receiveBuffer[index++];
				temp|=(UInt16)(receiveBuffer[index++]<<8);
				dataGridView_Map.Rows[2+i].Cells[0].Value=temp.ToString();

				switch(receiveBuffer[index++])
				{
					case 0x04:
						dataGridView_Map.Rows[2+i].Cells[1].Value="输入寄存器";
						break;
						
					case 0x03:
						dataGridView_Map.Rows[2+i].Cells[1].Value="保持寄存器";
						break;
						
					default:
						dataGridView_Map.Rows[2+i].Cells[1].Value="保持寄存器";
						break;
				}
				index++;

				temp=receiveBuffer[index++];
				temp|=(UInt16)(receiveBuffer[index++]<<8);
				dataGridView_Map.Rows[2+i].Cells[2].Value=temp.ToString();

				switch(receiveBuffer[index++])
				{
					case 0x03:
						dataGridView_Map.Rows[2+i].Cells[3].Value="M";
						break;
						
					case 0x04:
						dataGridView_Map.Rows[2+i].Cells[3].Value="DB/V";
						break;
						
					default:
						dataGridView_Map.Rows[2+i].Cells[3].Value="DB/V";
						break;
				}

				dataGridView_Map.Rows[2+i].Cells[4].Value=receiveBuffer[index++].ToString();

				temp=receiveBuffer[index++];
				temp|=(UInt16)(receiveBuffer[index++]<<8);
				dataGridView_Map.Rows[2+i].Cells[5].Value=temp.ToString();
			}
			index+=2;
			
			textBox_S7_Addr.Text=receiveBuffer[index++].ToString();
			textBox_S7_MaxAddr.Text=receiveBuffer[index++].ToString();
			textBox_S7_TryMax.Text=receiveBuffer[index++].ToString();
			textBox_S7_FdlInerval.Text=receiveBuffer[index++].ToString();
			
			// Setting this fires the protocol handler, which can clear and disable the checkbox or
			// force the extension-port protocol. The stored checkbox value applied next overrides
			// only Checked.
			comboBox_S7_Protocol.SelectedIndex=receiveBuffer[index++]-1;
			if(receiveBuffer[index++]==0x00)
			{
				checkBox_PpiChangeAddr.Checked=false;
			}
			else
			{
				checkBox_PpiChangeAddr.Checked=true;
			}
			
			index+=2;
			
			uintTemp=receiveBuffer[index++];
			uintTemp|=((UInt32)receiveBuffer[index++]<<8);
			uintTemp|=((UInt32)receiveBuffer[index++]<<16);
			uintTemp|=((UInt32)receiveBuffer[index++]<<24);
			// A zero baud value maps back to "自适应", matching the encoding in loadWinFormToBuffer.
			if(uintTemp==0)
			{
				comboBox_S7_Baud.Text="自适应";
			}
			else
			{
				comboBox_S7_Baud.Text=uintTemp.ToString();
			}
			
			textBox_PLC_Addr.Text=receiveBuffer[index++].ToString();
			index+=3;
			
			// A stored 0 gives index -1, which clears the selection. The change handler may still
			// replace a PPI value here with index 1 when the S7 protocol is neither PPI nor MPI从.
			comboBox_HmiProtocol.SelectedIndex=receiveBuffer[index++]-1;
			index+=3;

			uintTemp=receiveBuffer[index++];
			uintTemp|=((UInt32)receiveBuffer[index++]<<8);
			uintTemp|=((UInt32)receiveBuffer[index++]<<16);
			uintTemp|=((UInt32)receiveBuffer[index++]<<24);
			if(uintTemp==0)
			{
				comboBox_HmiBaud.Text="自适应";
			}
			else
			{
				comboBox_HmiBaud.Text=uintTemp.ToString();
			}
			comboBox_HmiParity.SelectedIndex=receiveBuffer[index++];
			comboBox_HmiStop.SelectedIndex=receiveBuffer[index++]-1;
		}
		
		/// <summary>
		/// Broadcasts the 15-byte search packet (header plus command byte) and appends every reply
		/// for one second, blocking the UI thread. Replies are then parsed as 33-byte records, and
		/// trailing partial bytes are ignored; for example, 70 bytes give 2 records.
		/// </summary>
		void Button_SearchClick(object sender, EventArgs e)
		{
			int i,j,k,n;
			
			sendBuffer[0x0E]=Convert.ToByte(COMMAND_._SEARCH);
			sendCount=15;
			sendFlag=1;
			receiveCount=0;
			receiveFlag=2;
			Thread.Sleep(1000);
			sendFlag=0;
			receiveFlag=0;
			
			n=receiveCount/33;
			listBox_Device.Items.Clear();
			byte[] tempBuffer=new byte[33];
			for(i=0;i<n;i++)
			{
				for(j=0;j<33;j++)
				{
					tempBuffer[j]=receiveBuffer[33*i+j];
				}
				
				// Record layout: byte 0 echoes the command, 1-6 hold the MAC, 7-10 the IPv4
				// address, 11-30 a zero-padded UTF-8 name, and 31-32 the version.
				if(tempBuffer[0]==Convert.ToByte(COMMAND_._SEARCH))
				{
					string mac="";
					for(k=1;k<=6;k++)
					{
						mac+=tempBuffer[k].ToString("X2");
						if(k!=6)
						{
							mac+=":";
						}
					}
					string ipString="";
					for(k=7;k<=10;k++)
					{
						ipString+=tempBuffer[k].ToString();
						if(k!=10)
						{
							ipString+=".";
						}
					}
					string nameString=Encoding.UTF8.GetString(tempBuffer,11,20).Replace("\0","");
					// The version is read high byte first, unlike the configuration fields. For
					// example, bytes 0x01, 0x02 give 258, shown as "v258".
					UInt16 version=(UInt16)(tempBuffer[31]<<8);
					version|=tempBuffer[32];
					
					string str="";
					str+=mac+"     ";
					str+=ipString;
			        for(int m=0;m<20-ipString.Length;m++)
					{
						str+=" ";
					}
			        str+=nameString;
					for(int m=0;m<22-nameString.Length;m++)
					{
						str+=" ";
					}
					str+="v"+version;
					listBox_Device.Items.Add(str);
				}
			}
		}
		
		/// <summary>
		/// Targets the first selected list entry by its MAC, which is written to sendBuffer
		/// 0x0F-0x14, giving 21 bytes to send. It tries up to four times, one second each, and
		/// succeeds only when a reply echoes that MAC in bytes 1-6.
		/// </summary>
		void Button_ReadClick(object sender, EventArgs e)
		{
			int i,j;
			bool flag=false;
			
			for(i=0;i<listBox_Device.Items.Count;i++)
			{
				if(listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
				{
					flag=true;
					string[] macStr=listBox_Device.Items[i].ToString().Substring(0,17).Split(new char[]{':'});
					sendBuffer[0x0E]=Convert.ToByte(COMMAND_._RD_CFG);
					for(j=0;j<6;j++)
					{
						sendBuffer[0x0F+j]=(byte)MyTool.HexStringToUint(macStr[j]);
					}
					break;
				}
			}
			if(flag==false)
			{
				MessageBox.Show("未选中设备","ERROR");
				return;
			}
			
			for(i=0;i<4;i++)
			{
			    sendCount=21;
			    sendFlag=1;
			    receiveCount=0;
			    receiveFlag=1;
			    Thread.Sleep(1000);
			    sendFlag=0;
			    receiveFlag=0;

				if((receiveCount>0) &&
				   (receiveBuffer[1]==sendBuffer[0x0F]) &&
				   (receiveBuffer[2]==sendBuffer[0x10]) &&
				   (receiveBuffer[3]==sendBuffer[0x11]) &&
				   (receiveBuffer[4]==sendBuffer[0x12]) &&
				   (receiveBuffer[5]==sendBuffer[0x13]) &&
				   (receiveBuffer[6]==sendBuffer[0x14]))
				{
				    // The configuration in the reply starts at byte 8, which is passed as the
				    // offset so that refreshWinformFromBuffer's layout lines up.
				    refreshWinformFromBuffer(0x08);
					MessageBox.Show("获取配置成功","SUCCESS");
					return;
				}
			}
			
			MessageBox.Show("获取配置失败","ERROR");
		}
		
		void Button_CfgClick(object sender, EventArgs e)
		{
			int i,j;
			bool flag=false;
			
			for(i=0;i<listBox_Device.Items.Count;i++)
			{
				if(listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
				{
					flag=true;
					string[] macStr=listBox_Device.Items[i].ToString().Substring(0,17).Split(new char[]{':'});
					sendBuffer[0x0E]=Convert.ToByte(COMMAND_._CFG_DEV);
					for(j=0;j<6;j++)
					{
						sendBuffer[0x0F+j]=(byte)MyTool.HexStringToUint(macStr[j]);
					}
					break;
				}
			}
			if(flag==false)
			{
				MessageBox.Show("未选中设备","ERROR");
				return;
			}
			
			try
			{
				// The payload starts at 0x18, after the MAC, and its end index becomes sendCount
				// for every attempt. Bytes 0x15-0x17 keep their previous contents.
				sendCount=loadWinFormToBuffer(0x18);
			}
			catch(Exception)
			{
				MessageBox.Show("参数格式错误","ERROR");
				return;
			}

			for(i=0;i<4;i++)
			{
			    sendFlag=1;
			    receiveCount=0;
			    receiveFlag=1;
			    Thread.Sleep(1000);
			    sendFlag=0;
			    receiveFlag=0;
				
			    // Success is judged only by the MAC echo in bytes 1-6. The rest of the reply is
			    // not checked.
			    if((receiveCount>0) &&
				   (receiveBuffer[1]==sendBuffer[0x0F]) &&
				   (receiveBuffer[2]==sendBuffer[0x10]) &&
				   (receiveBuffer[3]==sendBuffer[0x11]) &&
				   (receiveBuffer[4]==sendBuffer[0x12]) &&
				   (receiveBuffer[5]==sendBuffer[0x13]) &&
				   (receiveBuffer[6]==sendBuffer[0x14]))
			    {
					MessageBox.Show("配置设备成功","SUCCESS");
					return;
				}
			}
			
			MessageBox.Show("配置设备失败","ERROR");
		}
		
		/// <summary>
		/// Same selection, 21-byte packet and four-attempt MAC-echo check as Button_ReadClick, but
		/// with the restart command and nothing parsed from the reply.
		/// </summary>
		void Button_RestartClick(object sender, EventArgs e)
		{
			int i,j;
			bool flag=false;
			
			for(i=0;i<listBox_Device.Items.Count;i++)
			{
				if(listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
				{
					flag=true;
					string[] macStr=listBox_Device.Items[i].ToString().Substring(0,17).Split(new char[]{':'});
					sendBuffer[0x0E]=Convert.ToByte(COMMAND_._RESTART);
					for(j=0;j<6;j++)
					{
						sendBuffer[0x0F+j]=(byte)MyTool.HexStringToUint(macStr[j]);
					}
					break;
				}
			}
			if(flag==false)
			{
				MessageBox.Show("未选中设备","ERROR");
				return;
			}
			
			for(i=0;i<4;i++)
			{
			    sendCount=21;
			    sendFlag=1;
			    receiveCount=0;
			    receiveFlag=1;
			    Thread.Sleep(1000);
			    sendFlag=0;
			    receiveFlag=0;

				if((receiveCount>0) &&
				   (receiveBuffer[1]==sendBuffer[0x0F]) &&
				   (receiveBuffer[2]==sendBuffer[0x10]) &&
				   (receiveBuffer[3]==sendBuffer[0x11]) &&
				   (receiveBuffer[4]==sendBuffer[0x12]) &&
				   (receiveBuffer[5]==sendBuffer[0x13]) &&
				   (receiveBuffer[6]==sendBuffer[0x14]))
				{
					MessageBox.Show("重启设备成功","SUCCESS");
					return;
				}
			}
			
			MessageBox.Show("重启设备失败","ERROR");
		}
		
		/// <summary>
		/// Identical to Button_RestartClick except for the reset command byte and the messages.
		/// </summary>
		void Button_ResetClick(object sender, EventArgs e)
		{
			int i,j;
			bool flag=false;
			
			for(i=0;i<listBox_Device.Items.Count;i++)
			{
				if(listBox_Device.SelectedItems.Contains(listBox_Device.Items[i]))
				{
					flag=true;
					string[] macStr=listBox_Device.Items[i].ToString().Substring(0,17).Split(new char[]{':'});
					sendBuffer[0x0E]=Convert.ToByte(COMMAND_._RESET);
					for(j=0;j<6;j++)
					{
						sendBuffer[0x0F+j]=(byte)MyTool.HexStringToUint(macStr[j]);
					}
					break;
				}
			}
			if(flag==false)
			{
				MessageBox.Show("未选中设备","ERROR");
				return;
			}
			
			for(i=0;i<4;i++)
			{
			    sendCount=21;
			    sendFlag=1;
			    receiveCount=0;
			    receiveFlag=1;
			    Thread.Sleep(1000);
			    sendFlag=0;
			    receiveFlag=0;

				if((receiveCount>0) &&
				   (receiveBuffer[1]==sendBuffer[0x0F]) &&
				   (receiveBuffer[2]==sendBuffer[0x10]) &&
				   (receiveBuffer[3]==sendBuffer[0x11]) &&
				   (receiveBuffer[4]==sendBuffer[0x12]) &&
				   (receiveBuffer[5]==sendBuffer[0x13]) &&
				   (receiveBuffer[6]==sendBuffer[0x14]))
				{
					MessageBox.Show("复位设备成功","SUCCESS");
					return;
				}
			}
			
			MessageBox.Show("复位设备失败","ERROR");
		}

		void DataGridView_MapCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			
		}
		void RichTextBox1TextChanged(object sender, EventArgs e)
		{
			
		}
		void Label45Click(object sender, EventArgs e)
		{
			
		}
		
		void Label39Click(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// PPI on the extension port is allowed only while the S7 protocol is PPI or MPI从;
		/// otherwise it snaps back to index 1, which re-enters this handler. PPI locks parity to
		/// Even (index 2) and stop bits to 1. The other protocol replaces "自适应" baud with index 3
		/// and unlocks both controls.
		/// </summary>
		void ComboBox_HmiProtocolSelectedIndexChanged(object sender, EventArgs e)
		{
			if((comboBox_HmiProtocol.Text=="PPI")&&(comboBox_S7_Protocol.Text!="PPI")&&(comboBox_S7_Protocol.Text!="MPI从"))
			{
				comboBox_HmiProtocol.SelectedIndex=1;
			}
			
			if(comboBox_HmiProtocol.Text=="PPI")
			{
				comboBox_HmiParity.SelectedIndex=2;
				comboBox_HmiStop.SelectedIndex=0;

				comboBox_HmiParity.Enabled=false;
				comboBox_HmiStop.Enabled=false;
			}
			else
			{
				if(comboBox_HmiBaud.Text=="自适应")
				{
					comboBox_HmiBaud.SelectedIndex=3;
				}
	
				comboBox_HmiParity.Enabled=true;
				comboBox_HmiStop.Enabled=true;
			}
		}
		
		/// <summary>
		/// Enforces the same rule from the baud side: "自适应" is kept only under PPI, otherwise index
		/// 3 is selected.
		/// </summary>
		void ComboBox_HmiBaudSelectedIndexChanged(object sender, EventArgs e)
		{
			if((comboBox_HmiBaud.Text=="自适应")&&(comboBox_HmiProtocol.Text!="PPI"))
			{
				comboBox_HmiBaud.SelectedIndex=3;
			}
		}
		
		/// <summary>
		/// The PPI address checkbox is usable only under PPI, and leaving PPI also unchecks it.
		/// Choosing MPI主从 or Profibus also forces the extension-port protocol to index 1, since
		/// those modes do not allow PPI there.
		/// </summary>
		void ComboBox_S7_ProtocolSelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBox_S7_Protocol.Text=="PPI")
			{
				checkBox_PpiChangeAddr.Enabled=true;
			}
			else
			{
				checkBox_PpiChangeAddr.Checked=false;
				checkBox_PpiChangeAddr.Enabled=false;
			}
			
			if((comboBox_S7_Protocol.Text!="PPI")&&(comboBox_S7_Protocol.Text!="MPI从"))
			{
				comboBox_HmiProtocol.SelectedIndex=1;
			}
		}
	}
}
