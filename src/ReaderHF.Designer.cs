namespace IxsaNor
{
    partial class ReaderHF
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.comboBox_ComBaud = new System.Windows.Forms.ComboBox();
            this.button_OpenCom = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_NetCard = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_IP = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Port = new System.Windows.Forms.TextBox();
            this.button_OpenTcp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comboBox_RF_TYPE = new System.Windows.Forms.ComboBox();
            this.button_ReadAllCfg = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_ModbusID = new System.Windows.Forms.TextBox();
            this.button_SlaveAddCfg = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_BaudCfg = new System.Windows.Forms.ComboBox();
            this.button_BudCfg = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox_TCPFlag = new System.Windows.Forms.TextBox();
            this.button_Tcpflag = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox_Mac = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox_IPCfg = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox_MaskIPCfg = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox_GateIPCfg = new System.Windows.Forms.TextBox();
            this.button_MacCfg = new System.Windows.Forms.Button();
            this.checkBox_beepCfg = new System.Windows.Forms.CheckBox();
            this.checkBox_greenCfg = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBox_Reserved = new System.Windows.Forms.ComboBox();
            this.button_RST = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBox_BD_DEV = new System.Windows.Forms.ComboBox();
            this.button_stateOn = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_Period = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_times = new System.Windows.Forms.TextBox();
            this.button_blink = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_blockSize = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_page = new System.Windows.Forms.TextBox();
            this.button_Page = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_add = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_bnum = new System.Windows.Forms.TextBox();
            this.button_ReadUID = new System.Windows.Forms.Button();
            this.button_readBlock = new System.Windows.Forms.Button();
            this.button_writeBlock = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_cardData = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_ContinuePeriod = new System.Windows.Forms.TextBox();
            this.checkBox_con_ReadUID = new System.Windows.Forms.CheckBox();
            this.checkBox_Con_Read = new System.Windows.Forms.CheckBox();
            this.checkBox_HF_Con_Write = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_cardType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox_dataType = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_periodAutoHF = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_addAuto = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox_blockNumAuto = new System.Windows.Forms.TextBox();
            this.checkBox_upCfg = new System.Windows.Forms.CheckBox();
            this.checkBox_rmCfg = new System.Windows.Forms.CheckBox();
            this.button_autoSet = new System.Windows.Forms.Button();
            this.button_HF_ReadCache = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox_oneKeySelect = new System.Windows.Forms.ComboBox();
            this.button_OneKey = new System.Windows.Forms.Button();
            this.label_retu_l = new System.Windows.Forms.Label();
            this.textBox_epc_l = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox_tid_l = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox_usr_l = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_EPC = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_TID = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox_User = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox_UHF_ReadKey = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox_PWDKill = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox_PWDData = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button_WriterEPC = new System.Windows.Forms.Button();
            this.button_WriteUser = new System.Windows.Forms.Button();
            this.checkBox_UHF_con_Read = new System.Windows.Forms.CheckBox();
            this.textBox_ContinuePeriodUHF = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox_UHFRF = new System.Windows.Forms.ComboBox();
            this.button_UHF_setRF = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.comboBox_quickRF = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.comboBox_UHF_RegularType = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBox_AutoType = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_UHFAuto_period = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_uhf_auto_add = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox_uhf_auto_len = new System.Windows.Forms.TextBox();
            this.checkBox_UHF_rmCfg = new System.Windows.Forms.CheckBox();
            this.checkBox_UHF_upCfg = new System.Windows.Forms.CheckBox();
            this.button_UHF_autoset = new System.Windows.Forms.Button();
            this.button_UHF_ReadCache = new System.Windows.Forms.Button();
            this.textBox_Log = new System.Windows.Forms.TextBox();
            this.serialPort_Cfg = new System.IO.Ports.SerialPort(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox_ComPort);
            this.groupBox1.Controls.Add(this.label54);
            this.groupBox1.Controls.Add(this.comboBox_ComBaud);
            this.groupBox1.Controls.Add(this.button_OpenCom);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "串口";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 26);
            this.label4.Name = "label4";
            this.label4.Text = "串口";
            // 
            // comboBox_ComPort
            // 
            this.comboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox_ComPort.Location = new System.Drawing.Point(40, 22);
            this.comboBox_ComPort.Name = "comboBox_ComPort";
            this.comboBox_ComPort.Size = new System.Drawing.Size(80, 20);
            this.comboBox_ComPort.TabIndex = 0;
            this.comboBox_ComPort.DropDown += new System.EventHandler(this.ComboBox_ComPortSelectedDropDown);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(126, 26);
            this.label54.Name = "label54";
            this.label54.Text = "波特率";
            // 
            // comboBox_ComBaud
            // 
            this.comboBox_ComBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ComBaud.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "9600"});
            this.comboBox_ComBaud.Location = new System.Drawing.Point(166, 22);
            this.comboBox_ComBaud.Name = "comboBox_ComBaud";
            this.comboBox_ComBaud.Size = new System.Drawing.Size(64, 20);
            this.comboBox_ComBaud.TabIndex = 1;
            // 
            // button_OpenCom
            // 
            this.button_OpenCom.Location = new System.Drawing.Point(236, 20);
            this.button_OpenCom.Name = "button_OpenCom";
            this.button_OpenCom.Size = new System.Drawing.Size(60, 25);
            this.button_OpenCom.TabIndex = 2;
            this.button_OpenCom.Text = "打开";
            this.button_OpenCom.Click += new System.EventHandler(this.Button_OpenComClick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.comboBox_NetCard);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.comboBox_IP);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.textBox_Port);
            this.groupBox3.Controls.Add(this.button_OpenTcp);
            this.groupBox3.Location = new System.Drawing.Point(8, 68);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(304, 86);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.Text = "网口";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 26);
            this.label2.Name = "label2";
            this.label2.Text = "本机网卡";
            // 
            // comboBox_NetCard
            // 
            this.comboBox_NetCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NetCard.Items.AddRange(new object[] {
            "选择电脑和网关通讯的网卡"});
            this.comboBox_NetCard.Location = new System.Drawing.Point(64, 22);
            this.comboBox_NetCard.Name = "comboBox_NetCard";
            this.comboBox_NetCard.Size = new System.Drawing.Size(232, 20);
            this.comboBox_NetCard.TabIndex = 0;
            this.comboBox_NetCard.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 54);
            this.label9.Name = "label9";
            this.label9.Text = "设备IP";
            // 
            // comboBox_IP
            // 
            this.comboBox_IP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox_IP.Location = new System.Drawing.Point(64, 50);
            this.comboBox_IP.Name = "comboBox_IP";
            this.comboBox_IP.Size = new System.Drawing.Size(100, 20);
            this.comboBox_IP.TabIndex = 1;
            this.comboBox_IP.DropDown += new System.EventHandler(this.comboBox_IPDropDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(168, 54);
            this.label5.Name = "label5";
            this.label5.Text = "端口";
            // 
            // textBox_Port
            // 
            this.textBox_Port.Location = new System.Drawing.Point(198, 50);
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.Size = new System.Drawing.Size(38, 21);
            this.textBox_Port.TabIndex = 2;
            this.textBox_Port.Text = "502";
            // 
            // button_OpenTcp
            // 
            this.button_OpenTcp.Location = new System.Drawing.Point(242, 48);
            this.button_OpenTcp.Name = "button_OpenTcp";
            this.button_OpenTcp.Size = new System.Drawing.Size(54, 25);
            this.button_OpenTcp.TabIndex = 3;
            this.button_OpenTcp.Text = "连接";
            this.button_OpenTcp.Click += new System.EventHandler(this.Button_OpenTcpClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.comboBox_RF_TYPE);
            this.groupBox2.Controls.Add(this.button_ReadAllCfg);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.textBox_ModbusID);
            this.groupBox2.Controls.Add(this.button_SlaveAddCfg);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comboBox_BaudCfg);
            this.groupBox2.Controls.Add(this.button_BudCfg);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.textBox_TCPFlag);
            this.groupBox2.Controls.Add(this.button_Tcpflag);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.textBox_Mac);
            this.groupBox2.Controls.Add(this.label33);
            this.groupBox2.Controls.Add(this.textBox_IPCfg);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.textBox_MaskIPCfg);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.textBox_GateIPCfg);
            this.groupBox2.Controls.Add(this.button_MacCfg);
            this.groupBox2.Controls.Add(this.checkBox_beepCfg);
            this.groupBox2.Controls.Add(this.checkBox_greenCfg);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.comboBox_Reserved);
            this.groupBox2.Controls.Add(this.button_RST);
            this.groupBox2.Location = new System.Drawing.Point(8, 158);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(304, 304);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "板子参数";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 26);
            this.label31.Name = "label31";
            this.label31.Text = "设备类型";
            // 
            // comboBox_RF_TYPE
            // 
            this.comboBox_RF_TYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RF_TYPE.Items.AddRange(new object[] {
            "HF 13.56MHz",
            "UHF",
            "UHF 大功率"});
            this.comboBox_RF_TYPE.Location = new System.Drawing.Point(64, 22);
            this.comboBox_RF_TYPE.Name = "comboBox_RF_TYPE";
            this.comboBox_RF_TYPE.Size = new System.Drawing.Size(120, 20);
            this.comboBox_RF_TYPE.TabIndex = 0;
            this.comboBox_RF_TYPE.SelectedIndexChanged += new System.EventHandler(this.ComboBox_RF_TYPESelectedIndexChanged);
            // 
            // button_ReadAllCfg
            // 
            this.button_ReadAllCfg.Location = new System.Drawing.Point(192, 20);
            this.button_ReadAllCfg.Name = "button_ReadAllCfg";
            this.button_ReadAllCfg.Size = new System.Drawing.Size(104, 25);
            this.button_ReadAllCfg.TabIndex = 1;
            this.button_ReadAllCfg.Text = "读取全部配置";
            this.button_ReadAllCfg.Click += new System.EventHandler(this.button_ReadAllCfgClick);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 54);
            this.label17.Name = "label17";
            this.label17.Text = "从机地址";
            // 
            // textBox_ModbusID
            // 
            this.textBox_ModbusID.Location = new System.Drawing.Point(64, 50);
            this.textBox_ModbusID.Name = "textBox_ModbusID";
            this.textBox_ModbusID.Size = new System.Drawing.Size(120, 21);
            this.textBox_ModbusID.TabIndex = 2;
            this.textBox_ModbusID.Text = "1";
            // 
            // button_SlaveAddCfg
            // 
            this.button_SlaveAddCfg.Location = new System.Drawing.Point(192, 48);
            this.button_SlaveAddCfg.Name = "button_SlaveAddCfg";
            this.button_SlaveAddCfg.Size = new System.Drawing.Size(104, 25);
            this.button_SlaveAddCfg.TabIndex = 3;
            this.button_SlaveAddCfg.Text = "保存从机地址";
            this.button_SlaveAddCfg.Click += new System.EventHandler(this.Button_SlaveAddCfgClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 82);
            this.label8.Name = "label8";
            this.label8.Text = "波特率";
            // 
            // comboBox_BaudCfg
            // 
            this.comboBox_BaudCfg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BaudCfg.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "9600"});
            this.comboBox_BaudCfg.Location = new System.Drawing.Point(64, 78);
            this.comboBox_BaudCfg.Name = "comboBox_BaudCfg";
            this.comboBox_BaudCfg.Size = new System.Drawing.Size(120, 20);
            this.comboBox_BaudCfg.TabIndex = 4;
            // 
            // button_BudCfg
            // 
            this.button_BudCfg.Location = new System.Drawing.Point(192, 76);
            this.button_BudCfg.Name = "button_BudCfg";
            this.button_BudCfg.Size = new System.Drawing.Size(104, 25);
            this.button_BudCfg.TabIndex = 5;
            this.button_BudCfg.Text = "保存波特率";
            this.button_BudCfg.Click += new System.EventHandler(this.Button_BudCfgClick);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 110);
            this.label35.Name = "label35";
            this.label35.Text = "TCP标志";
            // 
            // textBox_TCPFlag
            // 
            this.textBox_TCPFlag.Location = new System.Drawing.Point(64, 106);
            this.textBox_TCPFlag.Name = "textBox_TCPFlag";
            this.textBox_TCPFlag.Size = new System.Drawing.Size(120, 21);
            this.textBox_TCPFlag.TabIndex = 6;
            this.textBox_TCPFlag.Text = "0";
            // 
            // button_Tcpflag
            // 
            this.button_Tcpflag.Location = new System.Drawing.Point(192, 104);
            this.button_Tcpflag.Name = "button_Tcpflag";
            this.button_Tcpflag.Size = new System.Drawing.Size(104, 25);
            this.button_Tcpflag.TabIndex = 7;
            this.button_Tcpflag.Text = "保存TCP标志";
            this.button_Tcpflag.Click += new System.EventHandler(this.Button_TcpflagClick);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 138);
            this.label32.Name = "label32";
            this.label32.Text = "MAC地址";
            // 
            // textBox_Mac
            // 
            this.textBox_Mac.Location = new System.Drawing.Point(64, 134);
            this.textBox_Mac.Name = "textBox_Mac";
            this.textBox_Mac.Size = new System.Drawing.Size(120, 21);
            this.textBox_Mac.TabIndex = 8;
            this.textBox_Mac.Text = "80:01:01:02:03:04";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 166);
            this.label33.Name = "label33";
            this.label33.Text = "IP地址";
            // 
            // textBox_IPCfg
            // 
            this.textBox_IPCfg.Location = new System.Drawing.Point(64, 162);
            this.textBox_IPCfg.Name = "textBox_IPCfg";
            this.textBox_IPCfg.Size = new System.Drawing.Size(120, 21);
            this.textBox_IPCfg.TabIndex = 9;
            this.textBox_IPCfg.Text = "192.168.1.10";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 194);
            this.label36.Name = "label36";
            this.label36.Text = "子网掩码";
            // 
            // textBox_MaskIPCfg
            // 
            this.textBox_MaskIPCfg.Location = new System.Drawing.Point(64, 190);
            this.textBox_MaskIPCfg.Name = "textBox_MaskIPCfg";
            this.textBox_MaskIPCfg.Size = new System.Drawing.Size(120, 21);
            this.textBox_MaskIPCfg.TabIndex = 10;
            this.textBox_MaskIPCfg.Text = "255.255.255.0";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 222);
            this.label38.Name = "label38";
            this.label38.Text = "网关";
            // 
            // textBox_GateIPCfg
            // 
            this.textBox_GateIPCfg.Location = new System.Drawing.Point(64, 218);
            this.textBox_GateIPCfg.Name = "textBox_GateIPCfg";
            this.textBox_GateIPCfg.Size = new System.Drawing.Size(120, 21);
            this.textBox_GateIPCfg.TabIndex = 11;
            this.textBox_GateIPCfg.Text = "192.168.1.1";
            // 
            // button_MacCfg
            // 
            this.button_MacCfg.Location = new System.Drawing.Point(192, 216);
            this.button_MacCfg.Name = "button_MacCfg";
            this.button_MacCfg.Size = new System.Drawing.Size(104, 25);
            this.button_MacCfg.TabIndex = 12;
            this.button_MacCfg.Text = "保存网络参数";
            this.button_MacCfg.Click += new System.EventHandler(this.Button_MacCfgClick);
            // 
            // checkBox_beepCfg
            // 
            this.checkBox_beepCfg.AutoSize = true;
            this.checkBox_beepCfg.Location = new System.Drawing.Point(10, 248);
            this.checkBox_beepCfg.Name = "checkBox_beepCfg";
            this.checkBox_beepCfg.TabIndex = 13;
            this.checkBox_beepCfg.Text = "蜂鸣器使能";
            this.checkBox_beepCfg.CheckedChanged += new System.EventHandler(this.CheckBox_beepCfgCheckedChanged);
            // 
            // checkBox_greenCfg
            // 
            this.checkBox_greenCfg.AutoSize = true;
            this.checkBox_greenCfg.Location = new System.Drawing.Point(120, 248);
            this.checkBox_greenCfg.Name = "checkBox_greenCfg";
            this.checkBox_greenCfg.TabIndex = 14;
            this.checkBox_greenCfg.Text = "绿灯使能";
            this.checkBox_greenCfg.CheckedChanged += new System.EventHandler(this.CheckBox_greenCfgCheckedChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 278);
            this.label37.Name = "label37";
            this.label37.Text = "可选功能";
            // 
            // comboBox_Reserved
            // 
            this.comboBox_Reserved.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Reserved.Items.AddRange(new object[] {
            "断电复位"});
            this.comboBox_Reserved.Location = new System.Drawing.Point(64, 274);
            this.comboBox_Reserved.Name = "comboBox_Reserved";
            this.comboBox_Reserved.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Reserved.TabIndex = 15;
            this.comboBox_Reserved.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ReservedSelectedIndexChanged);
            // 
            // button_RST
            // 
            this.button_RST.Location = new System.Drawing.Point(192, 272);
            this.button_RST.Name = "button_RST";
            this.button_RST.Size = new System.Drawing.Size(104, 25);
            this.button_RST.TabIndex = 16;
            this.button_RST.Text = "复位";
            this.button_RST.Click += new System.EventHandler(this.Button_RSTClick);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.comboBox_BD_DEV);
            this.groupBox5.Controls.Add(this.button_stateOn);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.textBox_Period);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.textBox_times);
            this.groupBox5.Controls.Add(this.button_blink);
            this.groupBox5.Location = new System.Drawing.Point(8, 466);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(304, 86);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.Text = "指示灯/蜂鸣器测试";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(8, 26);
            this.label30.Name = "label30";
            this.label30.Text = "测试对象";
            // 
            // comboBox_BD_DEV
            // 
            this.comboBox_BD_DEV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BD_DEV.Items.AddRange(new object[] {
            "红灯",
            "绿灯",
            "蜂鸣器"});
            this.comboBox_BD_DEV.Location = new System.Drawing.Point(64, 22);
            this.comboBox_BD_DEV.Name = "comboBox_BD_DEV";
            this.comboBox_BD_DEV.Size = new System.Drawing.Size(120, 20);
            this.comboBox_BD_DEV.TabIndex = 0;
            // 
            // button_stateOn
            // 
            this.button_stateOn.Location = new System.Drawing.Point(192, 20);
            this.button_stateOn.Name = "button_stateOn";
            this.button_stateOn.Size = new System.Drawing.Size(104, 25);
            this.button_stateOn.TabIndex = 1;
            this.button_stateOn.Text = "开";
            this.button_stateOn.Click += new System.EventHandler(this.Button_stateOnClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 54);
            this.label10.Name = "label10";
            this.label10.Text = "周期";
            // 
            // textBox_Period
            // 
            this.textBox_Period.Location = new System.Drawing.Point(40, 50);
            this.textBox_Period.Name = "textBox_Period";
            this.textBox_Period.Size = new System.Drawing.Size(48, 21);
            this.textBox_Period.TabIndex = 2;
            this.textBox_Period.Text = "50";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(104, 54);
            this.label11.Name = "label11";
            this.label11.Text = "次数";
            // 
            // textBox_times
            // 
            this.textBox_times.Location = new System.Drawing.Point(136, 50);
            this.textBox_times.Name = "textBox_times";
            this.textBox_times.Size = new System.Drawing.Size(48, 21);
            this.textBox_times.TabIndex = 3;
            this.textBox_times.Text = "3";
            // 
            // button_blink
            // 
            this.button_blink.Location = new System.Drawing.Point(192, 48);
            this.button_blink.Name = "button_blink";
            this.button_blink.Size = new System.Drawing.Size(104, 25);
            this.button_blink.TabIndex = 4;
            this.button_blink.Text = "闪烁测试";
            this.button_blink.Click += new System.EventHandler(this.Button_blinkClick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.comboBox_blockSize);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.textBox_page);
            this.groupBox4.Controls.Add(this.button_Page);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.textBox_add);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.textBox_bnum);
            this.groupBox4.Controls.Add(this.button_ReadUID);
            this.groupBox4.Controls.Add(this.button_readBlock);
            this.groupBox4.Controls.Add(this.button_writeBlock);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.textBox_cardData);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.textBox_ContinuePeriod);
            this.groupBox4.Controls.Add(this.checkBox_con_ReadUID);
            this.groupBox4.Controls.Add(this.checkBox_Con_Read);
            this.groupBox4.Controls.Add(this.checkBox_HF_Con_Write);
            this.groupBox4.Location = new System.Drawing.Point(320, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(304, 248);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.Text = "高频(HF)读写";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 26);
            this.label1.Name = "label1";
            this.label1.Text = "块大小";
            // 
            // comboBox_blockSize
            // 
            this.comboBox_blockSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_blockSize.Items.AddRange(new object[] {
            "4字节",
            "8字节",
            "未知(0)"});
            this.comboBox_blockSize.Location = new System.Drawing.Point(56, 22);
            this.comboBox_blockSize.Name = "comboBox_blockSize";
            this.comboBox_blockSize.Size = new System.Drawing.Size(78, 20);
            this.comboBox_blockSize.TabIndex = 0;
            this.comboBox_blockSize.SelectedIndexChanged += new System.EventHandler(this.ComboBox_blockSizeSelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(142, 26);
            this.label3.Name = "label3";
            this.label3.Text = "页";
            // 
            // textBox_page
            // 
            this.textBox_page.Location = new System.Drawing.Point(160, 22);
            this.textBox_page.Name = "textBox_page";
            this.textBox_page.Size = new System.Drawing.Size(36, 21);
            this.textBox_page.TabIndex = 1;
            this.textBox_page.Text = "0";
            // 
            // button_Page
            // 
            this.button_Page.Location = new System.Drawing.Point(204, 20);
            this.button_Page.Name = "button_Page";
            this.button_Page.Size = new System.Drawing.Size(92, 25);
            this.button_Page.TabIndex = 2;
            this.button_Page.Text = "保存页";
            this.button_Page.Click += new System.EventHandler(this.Button_PageClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 54);
            this.label7.Name = "label7";
            this.label7.Text = "起始块";
            // 
            // textBox_add
            // 
            this.textBox_add.Location = new System.Drawing.Point(56, 50);
            this.textBox_add.Name = "textBox_add";
            this.textBox_add.Size = new System.Drawing.Size(50, 21);
            this.textBox_add.TabIndex = 3;
            this.textBox_add.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(118, 54);
            this.label6.Name = "label6";
            this.label6.Text = "块数";
            // 
            // textBox_bnum
            // 
            this.textBox_bnum.Location = new System.Drawing.Point(150, 50);
            this.textBox_bnum.Name = "textBox_bnum";
            this.textBox_bnum.Size = new System.Drawing.Size(46, 21);
            this.textBox_bnum.TabIndex = 4;
            this.textBox_bnum.Text = "1";
            // 
            // button_ReadUID
            // 
            this.button_ReadUID.Location = new System.Drawing.Point(8, 76);
            this.button_ReadUID.Name = "button_ReadUID";
            this.button_ReadUID.Size = new System.Drawing.Size(92, 25);
            this.button_ReadUID.TabIndex = 5;
            this.button_ReadUID.Text = "读UID";
            this.button_ReadUID.Click += new System.EventHandler(this.Button_ReadUIDClick);
            // 
            // button_readBlock
            // 
            this.button_readBlock.Location = new System.Drawing.Point(106, 76);
            this.button_readBlock.Name = "button_readBlock";
            this.button_readBlock.Size = new System.Drawing.Size(92, 25);
            this.button_readBlock.TabIndex = 6;
            this.button_readBlock.Text = "读块";
            this.button_readBlock.Click += new System.EventHandler(this.Button_readBlockClick);
            // 
            // button_writeBlock
            // 
            this.button_writeBlock.Location = new System.Drawing.Point(204, 76);
            this.button_writeBlock.Name = "button_writeBlock";
            this.button_writeBlock.Size = new System.Drawing.Size(92, 25);
            this.button_writeBlock.TabIndex = 7;
            this.button_writeBlock.Text = "写块";
            this.button_writeBlock.Click += new System.EventHandler(this.Button_writeBlockClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 110);
            this.label19.Name = "label19";
            this.label19.Text = "卡数据";
            // 
            // textBox_cardData
            // 
            this.textBox_cardData.Location = new System.Drawing.Point(56, 106);
            this.textBox_cardData.Multiline = true;
            this.textBox_cardData.Name = "textBox_cardData";
            this.textBox_cardData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_cardData.Size = new System.Drawing.Size(240, 78);
            this.textBox_cardData.TabIndex = 8;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 194);
            this.label27.Name = "label27";
            this.label27.Text = "连续周期(ms)";
            // 
            // textBox_ContinuePeriod
            // 
            this.textBox_ContinuePeriod.Location = new System.Drawing.Point(88, 190);
            this.textBox_ContinuePeriod.Name = "textBox_ContinuePeriod";
            this.textBox_ContinuePeriod.Size = new System.Drawing.Size(60, 21);
            this.textBox_ContinuePeriod.TabIndex = 9;
            this.textBox_ContinuePeriod.Text = "1000";
            // 
            // checkBox_con_ReadUID
            // 
            this.checkBox_con_ReadUID.AutoSize = true;
            this.checkBox_con_ReadUID.Location = new System.Drawing.Point(10, 220);
            this.checkBox_con_ReadUID.Name = "checkBox_con_ReadUID";
            this.checkBox_con_ReadUID.TabIndex = 10;
            this.checkBox_con_ReadUID.Text = "连续读UID";
            this.checkBox_con_ReadUID.CheckedChanged += new System.EventHandler(this.CheckBox_con_ReadUIDCheckedChanged);
            // 
            // checkBox_Con_Read
            // 
            this.checkBox_Con_Read.AutoSize = true;
            this.checkBox_Con_Read.Location = new System.Drawing.Point(108, 220);
            this.checkBox_Con_Read.Name = "checkBox_Con_Read";
            this.checkBox_Con_Read.TabIndex = 11;
            this.checkBox_Con_Read.Text = "连续读块";
            this.checkBox_Con_Read.CheckedChanged += new System.EventHandler(this.CheckBox_Con_ReadCheckedChanged);
            // 
            // checkBox_HF_Con_Write
            // 
            this.checkBox_HF_Con_Write.AutoSize = true;
            this.checkBox_HF_Con_Write.Location = new System.Drawing.Point(206, 220);
            this.checkBox_HF_Con_Write.Name = "checkBox_HF_Con_Write";
            this.checkBox_HF_Con_Write.TabIndex = 12;
            this.checkBox_HF_Con_Write.Text = "连续写块";
            this.checkBox_HF_Con_Write.CheckedChanged += new System.EventHandler(this.CheckBox_HF_Con_WriteCheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.comboBox_cardType);
            this.groupBox6.Controls.Add(this.label13);
            this.groupBox6.Controls.Add(this.comboBox_dataType);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.textBox_periodAutoHF);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.textBox_addAuto);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.textBox_blockNumAuto);
            this.groupBox6.Controls.Add(this.checkBox_upCfg);
            this.groupBox6.Controls.Add(this.checkBox_rmCfg);
            this.groupBox6.Controls.Add(this.button_autoSet);
            this.groupBox6.Controls.Add(this.button_HF_ReadCache);
            this.groupBox6.Location = new System.Drawing.Point(320, 258);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(304, 148);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.Text = "高频自动读";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 26);
            this.label12.Name = "label12";
            this.label12.Text = "卡类型";
            // 
            // comboBox_cardType
            // 
            this.comboBox_cardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_cardType.Items.AddRange(new object[] {
            "ISO15693"});
            this.comboBox_cardType.Location = new System.Drawing.Point(56, 22);
            this.comboBox_cardType.Name = "comboBox_cardType";
            this.comboBox_cardType.Size = new System.Drawing.Size(84, 20);
            this.comboBox_cardType.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(148, 26);
            this.label13.Name = "label13";
            this.label13.Text = "数据类型";
            // 
            // comboBox_dataType
            // 
            this.comboBox_dataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dataType.Items.AddRange(new object[] {
            "UID",
            "BLOCK"});
            this.comboBox_dataType.Location = new System.Drawing.Point(204, 22);
            this.comboBox_dataType.Name = "comboBox_dataType";
            this.comboBox_dataType.Size = new System.Drawing.Size(92, 20);
            this.comboBox_dataType.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(8, 54);
            this.label22.Name = "label22";
            this.label22.Text = "周期(ms)";
            // 
            // textBox_periodAutoHF
            // 
            this.textBox_periodAutoHF.Location = new System.Drawing.Point(60, 50);
            this.textBox_periodAutoHF.Name = "textBox_periodAutoHF";
            this.textBox_periodAutoHF.Size = new System.Drawing.Size(50, 21);
            this.textBox_periodAutoHF.TabIndex = 2;
            this.textBox_periodAutoHF.Text = "100";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(118, 54);
            this.label25.Name = "label25";
            this.label25.Text = "起始块";
            // 
            // textBox_addAuto
            // 
            this.textBox_addAuto.Location = new System.Drawing.Point(160, 50);
            this.textBox_addAuto.Name = "textBox_addAuto";
            this.textBox_addAuto.Size = new System.Drawing.Size(36, 21);
            this.textBox_addAuto.TabIndex = 3;
            this.textBox_addAuto.Text = "0";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(204, 54);
            this.label26.Name = "label26";
            this.label26.Text = "块数";
            // 
            // textBox_blockNumAuto
            // 
            this.textBox_blockNumAuto.Location = new System.Drawing.Point(236, 50);
            this.textBox_blockNumAuto.Name = "textBox_blockNumAuto";
            this.textBox_blockNumAuto.Size = new System.Drawing.Size(36, 21);
            this.textBox_blockNumAuto.TabIndex = 4;
            this.textBox_blockNumAuto.Text = "1";
            // 
            // checkBox_upCfg
            // 
            this.checkBox_upCfg.AutoSize = true;
            this.checkBox_upCfg.Location = new System.Drawing.Point(10, 80);
            this.checkBox_upCfg.Name = "checkBox_upCfg";
            this.checkBox_upCfg.TabIndex = 5;
            this.checkBox_upCfg.Text = "统一配置使能";
            this.checkBox_upCfg.CheckedChanged += new System.EventHandler(this.CheckBox_upCfgCheckedChanged);
            // 
            // checkBox_rmCfg
            // 
            this.checkBox_rmCfg.AutoSize = true;
            this.checkBox_rmCfg.Location = new System.Drawing.Point(150, 80);
            this.checkBox_rmCfg.Name = "checkBox_rmCfg";
            this.checkBox_rmCfg.TabIndex = 6;
            this.checkBox_rmCfg.Text = "持续读使能";
            this.checkBox_rmCfg.CheckedChanged += new System.EventHandler(this.CheckBox_rmCfgCheckedChanged);
            // 
            // button_autoSet
            // 
            this.button_autoSet.Location = new System.Drawing.Point(8, 104);
            this.button_autoSet.Name = "button_autoSet";
            this.button_autoSet.Size = new System.Drawing.Size(92, 25);
            this.button_autoSet.TabIndex = 7;
            this.button_autoSet.Text = "自动读开";
            this.button_autoSet.Click += new System.EventHandler(this.Button_autoSetClick);
            // 
            // button_HF_ReadCache
            // 
            this.button_HF_ReadCache.Location = new System.Drawing.Point(106, 104);
            this.button_HF_ReadCache.Name = "button_HF_ReadCache";
            this.button_HF_ReadCache.Size = new System.Drawing.Size(92, 25);
            this.button_HF_ReadCache.TabIndex = 8;
            this.button_HF_ReadCache.Text = "读缓存";
            this.button_HF_ReadCache.Click += new System.EventHandler(this.Button_HF_ReadCacheClick);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.comboBox_oneKeySelect);
            this.groupBox7.Controls.Add(this.button_OneKey);
            this.groupBox7.Controls.Add(this.label_retu_l);
            this.groupBox7.Controls.Add(this.textBox_epc_l);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Controls.Add(this.textBox_tid_l);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.textBox_usr_l);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.textBox_EPC);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.textBox_TID);
            this.groupBox7.Controls.Add(this.label43);
            this.groupBox7.Controls.Add(this.textBox_User);
            this.groupBox7.Controls.Add(this.label40);
            this.groupBox7.Controls.Add(this.textBox_UHF_ReadKey);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.textBox_PWDKill);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.textBox_PWDData);
            this.groupBox7.Controls.Add(this.button10);
            this.groupBox7.Controls.Add(this.button_WriterEPC);
            this.groupBox7.Controls.Add(this.button_WriteUser);
            this.groupBox7.Controls.Add(this.checkBox_UHF_con_Read);
            this.groupBox7.Controls.Add(this.textBox_ContinuePeriodUHF);
            this.groupBox7.Location = new System.Drawing.Point(632, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(304, 276);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.Text = "超高频(UHF)读写";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 26);
            this.label14.Name = "label14";
            this.label14.Text = "一键读";
            // 
            // comboBox_oneKeySelect
            // 
            this.comboBox_oneKeySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_oneKeySelect.Items.AddRange(new object[] {
            "EPC",
            "EPC+TID",
            "EPC+USER"});
            this.comboBox_oneKeySelect.Location = new System.Drawing.Point(56, 22);
            this.comboBox_oneKeySelect.Name = "comboBox_oneKeySelect";
            this.comboBox_oneKeySelect.Size = new System.Drawing.Size(100, 20);
            this.comboBox_oneKeySelect.TabIndex = 0;
            // 
            // button_OneKey
            // 
            this.button_OneKey.Location = new System.Drawing.Point(204, 20);
            this.button_OneKey.Name = "button_OneKey";
            this.button_OneKey.Size = new System.Drawing.Size(92, 25);
            this.button_OneKey.TabIndex = 1;
            this.button_OneKey.Text = "一键读取";
            this.button_OneKey.Click += new System.EventHandler(this.Button_OneKeyClick);
            // 
            // label_retu_l
            // 
            this.label_retu_l.AutoSize = true;
            this.label_retu_l.Location = new System.Drawing.Point(8, 54);
            this.label_retu_l.Name = "label_retu_l";
            this.label_retu_l.Text = "EPC位数";
            // 
            // textBox_epc_l
            // 
            this.textBox_epc_l.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox_epc_l.Location = new System.Drawing.Point(56, 50);
            this.textBox_epc_l.Name = "textBox_epc_l";
            this.textBox_epc_l.Size = new System.Drawing.Size(34, 21);
            this.textBox_epc_l.TabIndex = 2;
            this.textBox_epc_l.Text = "96";
            this.textBox_epc_l.GotFocus += new System.EventHandler(this.TextBox_epc_lTextGotFocus);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(98, 54);
            this.label41.Name = "label41";
            this.label41.Text = "TID位数";
            // 
            // textBox_tid_l
            // 
            this.textBox_tid_l.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox_tid_l.Location = new System.Drawing.Point(146, 50);
            this.textBox_tid_l.Name = "textBox_tid_l";
            this.textBox_tid_l.Size = new System.Drawing.Size(34, 21);
            this.textBox_tid_l.TabIndex = 3;
            this.textBox_tid_l.Text = "64";
            this.textBox_tid_l.GotFocus += new System.EventHandler(this.TextBox_tid_lTextGotFocus);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(188, 54);
            this.label42.Name = "label42";
            this.label42.Text = "USER位数";
            // 
            // textBox_usr_l
            // 
            this.textBox_usr_l.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.textBox_usr_l.Location = new System.Drawing.Point(242, 50);
            this.textBox_usr_l.Name = "textBox_usr_l";
            this.textBox_usr_l.Size = new System.Drawing.Size(34, 21);
            this.textBox_usr_l.TabIndex = 4;
            this.textBox_usr_l.Text = "64";
            this.textBox_usr_l.GotFocus += new System.EventHandler(this.TextBox_usr_lTextGotFocus);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 82);
            this.label15.Name = "label15";
            this.label15.Text = "EPC";
            // 
            // textBox_EPC
            // 
            this.textBox_EPC.Location = new System.Drawing.Point(56, 78);
            this.textBox_EPC.Name = "textBox_EPC";
            this.textBox_EPC.Size = new System.Drawing.Size(240, 21);
            this.textBox_EPC.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 110);
            this.label18.Name = "label18";
            this.label18.Text = "TID";
            // 
            // textBox_TID
            // 
            this.textBox_TID.Location = new System.Drawing.Point(56, 106);
            this.textBox_TID.Name = "textBox_TID";
            this.textBox_TID.Size = new System.Drawing.Size(240, 21);
            this.textBox_TID.TabIndex = 6;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 138);
            this.label43.Name = "label43";
            this.label43.Text = "USER";
            // 
            // textBox_User
            // 
            this.textBox_User.Location = new System.Drawing.Point(56, 134);
            this.textBox_User.Name = "textBox_User";
            this.textBox_User.Size = new System.Drawing.Size(240, 21);
            this.textBox_User.TabIndex = 7;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 166);
            this.label40.Name = "label40";
            this.label40.Text = "访问密码";
            // 
            // textBox_UHF_ReadKey
            // 
            this.textBox_UHF_ReadKey.Location = new System.Drawing.Point(60, 162);
            this.textBox_UHF_ReadKey.Name = "textBox_UHF_ReadKey";
            this.textBox_UHF_ReadKey.Size = new System.Drawing.Size(84, 21);
            this.textBox_UHF_ReadKey.TabIndex = 8;
            this.textBox_UHF_ReadKey.Text = "00000000";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(152, 166);
            this.label29.Name = "label29";
            this.label29.Text = "灭活密码";
            // 
            // textBox_PWDKill
            // 
            this.textBox_PWDKill.Location = new System.Drawing.Point(204, 162);
            this.textBox_PWDKill.Name = "textBox_PWDKill";
            this.textBox_PWDKill.Size = new System.Drawing.Size(92, 21);
            this.textBox_PWDKill.TabIndex = 9;
            this.textBox_PWDKill.Text = "00000000";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(8, 194);
            this.label28.Name = "label28";
            this.label28.Text = "密码数据";
            // 
            // textBox_PWDData
            // 
            this.textBox_PWDData.Location = new System.Drawing.Point(60, 190);
            this.textBox_PWDData.Name = "textBox_PWDData";
            this.textBox_PWDData.Size = new System.Drawing.Size(84, 21);
            this.textBox_PWDData.TabIndex = 10;
            this.textBox_PWDData.Text = "00000000";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(8, 216);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(92, 25);
            this.button10.TabIndex = 11;
            this.button10.Text = "写密码";
            this.button10.Click += new System.EventHandler(this.Button10Click);
            // 
            // button_WriterEPC
            // 
            this.button_WriterEPC.Location = new System.Drawing.Point(106, 216);
            this.button_WriterEPC.Name = "button_WriterEPC";
            this.button_WriterEPC.Size = new System.Drawing.Size(92, 25);
            this.button_WriterEPC.TabIndex = 12;
            this.button_WriterEPC.Text = "写EPC";
            this.button_WriterEPC.Click += new System.EventHandler(this.Button_WriterEPCClick);
            // 
            // button_WriteUser
            // 
            this.button_WriteUser.Location = new System.Drawing.Point(204, 216);
            this.button_WriteUser.Name = "button_WriteUser";
            this.button_WriteUser.Size = new System.Drawing.Size(92, 25);
            this.button_WriteUser.TabIndex = 13;
            this.button_WriteUser.Text = "写USER";
            this.button_WriteUser.Click += new System.EventHandler(this.Button_WriteUserClick);
            // 
            // checkBox_UHF_con_Read
            // 
            this.checkBox_UHF_con_Read.AutoSize = true;
            this.checkBox_UHF_con_Read.Location = new System.Drawing.Point(10, 248);
            this.checkBox_UHF_con_Read.Name = "checkBox_UHF_con_Read";
            this.checkBox_UHF_con_Read.TabIndex = 14;
            this.checkBox_UHF_con_Read.Text = "连续读  周期(ms)";
            this.checkBox_UHF_con_Read.CheckedChanged += new System.EventHandler(this.CheckBox_UHF_con_ReadCheckedChanged);
            // 
            // textBox_ContinuePeriodUHF
            // 
            this.textBox_ContinuePeriodUHF.Location = new System.Drawing.Point(136, 246);
            this.textBox_ContinuePeriodUHF.Name = "textBox_ContinuePeriodUHF";
            this.textBox_ContinuePeriodUHF.Size = new System.Drawing.Size(60, 21);
            this.textBox_ContinuePeriodUHF.TabIndex = 15;
            this.textBox_ContinuePeriodUHF.Text = "1000";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label16);
            this.groupBox8.Controls.Add(this.comboBox_UHFRF);
            this.groupBox8.Controls.Add(this.button_UHF_setRF);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Controls.Add(this.comboBox_quickRF);
            this.groupBox8.Controls.Add(this.label34);
            this.groupBox8.Controls.Add(this.comboBox_UHF_RegularType);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.comboBox_AutoType);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.textBox_UHFAuto_period);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.textBox_uhf_auto_add);
            this.groupBox8.Controls.Add(this.label24);
            this.groupBox8.Controls.Add(this.textBox_uhf_auto_len);
            this.groupBox8.Controls.Add(this.checkBox_UHF_rmCfg);
            this.groupBox8.Controls.Add(this.checkBox_UHF_upCfg);
            this.groupBox8.Controls.Add(this.button_UHF_autoset);
            this.groupBox8.Controls.Add(this.button_UHF_ReadCache);
            this.groupBox8.Location = new System.Drawing.Point(632, 286);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(304, 200);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.Text = "超高频参数";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 26);
            this.label16.Name = "label16";
            this.label16.Text = "射频功率";
            // 
            // comboBox_UHFRF
            // 
            this.comboBox_UHFRF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UHFRF.Items.AddRange(new object[] {
            "13dBm",
            "14dBm",
            "15dBm",
            "16dBm",
            "17dBm",
            "18dBm",
            "19dBm",
            "20dBm",
            "21dBm",
            "22dBm",
            "23dBm",
            "24dBm",
            "25dBm",
            "26dBm",
            "27dBm",
            "28dBm",
            "29dBm",
            "30dBm"});
            this.comboBox_UHFRF.Location = new System.Drawing.Point(60, 22);
            this.comboBox_UHFRF.Name = "comboBox_UHFRF";
            this.comboBox_UHFRF.Size = new System.Drawing.Size(84, 20);
            this.comboBox_UHFRF.TabIndex = 0;
            // 
            // button_UHF_setRF
            // 
            this.button_UHF_setRF.Location = new System.Drawing.Point(204, 20);
            this.button_UHF_setRF.Name = "button_UHF_setRF";
            this.button_UHF_setRF.Size = new System.Drawing.Size(92, 25);
            this.button_UHF_setRF.TabIndex = 1;
            this.button_UHF_setRF.Text = "保存功率";
            this.button_UHF_setRF.Click += new System.EventHandler(this.Button_UHF_setRFClick);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 54);
            this.label39.Name = "label39";
            this.label39.Text = "快捷模式";
            // 
            // comboBox_quickRF
            // 
            this.comboBox_quickRF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_quickRF.Items.AddRange(new object[] {
            "远距离",
            "中距离",
            "近距离"});
            this.comboBox_quickRF.Location = new System.Drawing.Point(60, 50);
            this.comboBox_quickRF.Name = "comboBox_quickRF";
            this.comboBox_quickRF.Size = new System.Drawing.Size(84, 20);
            this.comboBox_quickRF.TabIndex = 2;
            this.comboBox_quickRF.SelectedIndexChanged += new System.EventHandler(this.ComboBox_quickRFSelectedIndexChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(152, 54);
            this.label34.Name = "label34";
            this.label34.Text = "常规读";
            // 
            // comboBox_UHF_RegularType
            // 
            this.comboBox_UHF_RegularType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UHF_RegularType.Items.AddRange(new object[] {
            "EPC",
            "TID",
            "USER"});
            this.comboBox_UHF_RegularType.Location = new System.Drawing.Point(204, 50);
            this.comboBox_UHF_RegularType.Name = "comboBox_UHF_RegularType";
            this.comboBox_UHF_RegularType.Size = new System.Drawing.Size(92, 20);
            this.comboBox_UHF_RegularType.TabIndex = 3;
            this.comboBox_UHF_RegularType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_UHF_RegularTypeSelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 82);
            this.label21.Name = "label21";
            this.label21.Text = "自动读";
            // 
            // comboBox_AutoType
            // 
            this.comboBox_AutoType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AutoType.Items.AddRange(new object[] {
            "关闭",
            "EPC",
            "EPC+TID",
            "EPC+USER"});
            this.comboBox_AutoType.Location = new System.Drawing.Point(60, 78);
            this.comboBox_AutoType.Name = "comboBox_AutoType";
            this.comboBox_AutoType.Size = new System.Drawing.Size(84, 20);
            this.comboBox_AutoType.TabIndex = 4;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(152, 82);
            this.label20.Name = "label20";
            this.label20.Text = "周期";
            // 
            // textBox_UHFAuto_period
            // 
            this.textBox_UHFAuto_period.Location = new System.Drawing.Point(204, 78);
            this.textBox_UHFAuto_period.Name = "textBox_UHFAuto_period";
            this.textBox_UHFAuto_period.Size = new System.Drawing.Size(92, 21);
            this.textBox_UHFAuto_period.TabIndex = 5;
            this.textBox_UHFAuto_period.Text = "10";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(8, 110);
            this.label23.Name = "label23";
            this.label23.Text = "读地址";
            // 
            // textBox_uhf_auto_add
            // 
            this.textBox_uhf_auto_add.Location = new System.Drawing.Point(60, 106);
            this.textBox_uhf_auto_add.Name = "textBox_uhf_auto_add";
            this.textBox_uhf_auto_add.Size = new System.Drawing.Size(84, 21);
            this.textBox_uhf_auto_add.TabIndex = 6;
            this.textBox_uhf_auto_add.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(152, 110);
            this.label24.Name = "label24";
            this.label24.Text = "读长度";
            // 
            // textBox_uhf_auto_len
            // 
            this.textBox_uhf_auto_len.Location = new System.Drawing.Point(204, 106);
            this.textBox_uhf_auto_len.Name = "textBox_uhf_auto_len";
            this.textBox_uhf_auto_len.Size = new System.Drawing.Size(92, 21);
            this.textBox_uhf_auto_len.TabIndex = 7;
            this.textBox_uhf_auto_len.Text = "6";
            // 
            // checkBox_UHF_rmCfg
            // 
            this.checkBox_UHF_rmCfg.AutoSize = true;
            this.checkBox_UHF_rmCfg.Location = new System.Drawing.Point(10, 136);
            this.checkBox_UHF_rmCfg.Name = "checkBox_UHF_rmCfg";
            this.checkBox_UHF_rmCfg.TabIndex = 8;
            this.checkBox_UHF_rmCfg.Text = "持续读使能";
            this.checkBox_UHF_rmCfg.CheckedChanged += new System.EventHandler(this.CheckBox_UHF_rmCfgCheckedChanged);
            // 
            // checkBox_UHF_upCfg
            // 
            this.checkBox_UHF_upCfg.AutoSize = true;
            this.checkBox_UHF_upCfg.Location = new System.Drawing.Point(154, 136);
            this.checkBox_UHF_upCfg.Name = "checkBox_UHF_upCfg";
            this.checkBox_UHF_upCfg.TabIndex = 9;
            this.checkBox_UHF_upCfg.Text = "统一配置使能";
            this.checkBox_UHF_upCfg.CheckedChanged += new System.EventHandler(this.CheckBox_UHF_upCfgCheckedChanged);
            // 
            // button_UHF_autoset
            // 
            this.button_UHF_autoset.Location = new System.Drawing.Point(8, 160);
            this.button_UHF_autoset.Name = "button_UHF_autoset";
            this.button_UHF_autoset.Size = new System.Drawing.Size(92, 25);
            this.button_UHF_autoset.TabIndex = 10;
            this.button_UHF_autoset.Text = "保存自动读";
            this.button_UHF_autoset.Click += new System.EventHandler(this.Button_UHF_autosetClick);
            // 
            // button_UHF_ReadCache
            // 
            this.button_UHF_ReadCache.Location = new System.Drawing.Point(106, 160);
            this.button_UHF_ReadCache.Name = "button_UHF_ReadCache";
            this.button_UHF_ReadCache.Size = new System.Drawing.Size(92, 25);
            this.button_UHF_ReadCache.TabIndex = 11;
            this.button_UHF_ReadCache.Text = "读缓存";
            this.button_UHF_ReadCache.Click += new System.EventHandler(this.Button_UHF_ReadCacheClick);
            // 
            // textBox_Log
            // 
            this.textBox_Log.Location = new System.Drawing.Point(8, 560);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Log.Size = new System.Drawing.Size(928, 176);
            this.textBox_Log.TabIndex = 8;
            // 
            // serialPort_Cfg
            // 
            this.serialPort_Cfg.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CfgDataReceived);
            // 
            // ReaderHF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 744);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.textBox_Log);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ReaderHF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReaderHF 高频/超高频读写器配置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
