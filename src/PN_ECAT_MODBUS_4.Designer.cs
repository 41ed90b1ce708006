namespace IxsaNor
{
	partial class PN_ECAT_MODBUS_4
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl_Main = new System.Windows.Forms.TabControl();
			this.tabPage_1 = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.textBox_CmdNum_1 = new System.Windows.Forms.TextBox();
			this.textBox_WrTryNum_1 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox_TimoMs_1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_IdleMs_1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_Mode_1 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_SlvID_1 = new System.Windows.Forms.TextBox();
			this.label_StopBit_1 = new System.Windows.Forms.Label();
			this.comboBox_StopBit_1 = new System.Windows.Forms.ComboBox();
			this.label_ParityBit_1 = new System.Windows.Forms.Label();
			this.comboBox_ParityBit_1 = new System.Windows.Forms.ComboBox();
			this.label_DataBit_1 = new System.Windows.Forms.Label();
			this.dataGridView_CmdList_1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.数据地址 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label_Baud_1 = new System.Windows.Forms.Label();
			this.comboBox_Baud_1 = new System.Windows.Forms.ComboBox();
			this.comboBox_DataBit_1 = new System.Windows.Forms.ComboBox();
			this.tabPage_2 = new System.Windows.Forms.TabPage();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.textBox_CmdNum_2 = new System.Windows.Forms.TextBox();
			this.textBox_WrTryNum_2 = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.textBox_TimoMs_2 = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.textBox_IdleMs_2 = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.comboBox_Mode_2 = new System.Windows.Forms.ComboBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.textBox_SlvID_2 = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.comboBox_StopBit_2 = new System.Windows.Forms.ComboBox();
			this.label31 = new System.Windows.Forms.Label();
			this.comboBox_ParityBit_2 = new System.Windows.Forms.ComboBox();
			this.label32 = new System.Windows.Forms.Label();
			this.dataGridView_CmdList_2 = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label33 = new System.Windows.Forms.Label();
			this.comboBox_Baud_2 = new System.Windows.Forms.ComboBox();
			this.comboBox_DataBit_2 = new System.Windows.Forms.ComboBox();
			this.tabPage_3 = new System.Windows.Forms.TabPage();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.textBox_CmdNum_3 = new System.Windows.Forms.TextBox();
			this.textBox_WrTryNum_3 = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.textBox_TimoMs_3 = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.textBox_IdleMs_3 = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.comboBox_Mode_3 = new System.Windows.Forms.ComboBox();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.textBox_SlvID_3 = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.comboBox_StopBit_3 = new System.Windows.Forms.ComboBox();
			this.label46 = new System.Windows.Forms.Label();
			this.comboBox_ParityBit_3 = new System.Windows.Forms.ComboBox();
			this.label47 = new System.Windows.Forms.Label();
			this.dataGridView_CmdList_3 = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label48 = new System.Windows.Forms.Label();
			this.comboBox_Baud_3 = new System.Windows.Forms.ComboBox();
			this.comboBox_DataBit_3 = new System.Windows.Forms.ComboBox();
			this.tabPage_4 = new System.Windows.Forms.TabPage();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.textBox_CmdNum_4 = new System.Windows.Forms.TextBox();
			this.textBox_WrTryNum_4 = new System.Windows.Forms.TextBox();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.textBox_TimoMs_4 = new System.Windows.Forms.TextBox();
			this.label55 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.textBox_IdleMs_4 = new System.Windows.Forms.TextBox();
			this.label57 = new System.Windows.Forms.Label();
			this.comboBox_Mode_4 = new System.Windows.Forms.ComboBox();
			this.label58 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.textBox_SlvID_4 = new System.Windows.Forms.TextBox();
			this.label60 = new System.Windows.Forms.Label();
			this.comboBox_StopBit_4 = new System.Windows.Forms.ComboBox();
			this.label61 = new System.Windows.Forms.Label();
			this.comboBox_ParityBit_4 = new System.Windows.Forms.ComboBox();
			this.label62 = new System.Windows.Forms.Label();
			this.dataGridView_CmdList_4 = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label63 = new System.Windows.Forms.Label();
			this.comboBox_Baud_4 = new System.Windows.Forms.ComboBox();
			this.comboBox_DataBit_4 = new System.Windows.Forms.ComboBox();
			this.button_Map = new System.Windows.Forms.Button();
			this.button_ReadCfg = new System.Windows.Forms.Button();
			this.button_SaveCfg = new System.Windows.Forms.Button();
			this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.button_Reset_Com = new System.Windows.Forms.Button();
			this.button_Restart_Com = new System.Windows.Forms.Button();
			this.button_RefreshCom = new System.Windows.Forms.Button();
			this.button_Cfg_Com = new System.Windows.Forms.Button();
			this.button_Get_Com = new System.Windows.Forms.Button();
			this.button_OpenCom = new System.Windows.Forms.Button();
			this.button_Cfg_Net = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.button_Search_Net = new System.Windows.Forms.Button();
			this.label65 = new System.Windows.Forms.Label();
			this.button_Get_Net = new System.Windows.Forms.Button();
			this.label66 = new System.Windows.Forms.Label();
			this.listBox_Device = new System.Windows.Forms.ListBox();
			this.label67 = new System.Windows.Forms.Label();
			this.label68 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.button_CANET410Get = new System.Windows.Forms.Button();
			this.comboBox_NetCard = new System.Windows.Forms.ComboBox();
			this.label69 = new System.Windows.Forms.Label();
			this.button_CANET410Recover = new System.Windows.Forms.Button();
			this.button_CANET410Search = new System.Windows.Forms.Button();
			this.button_CANET410Reset = new System.Windows.Forms.Button();
			this.button_CANET410Cfg = new System.Windows.Forms.Button();
			this.serialPort_Cfg = new System.IO.Ports.SerialPort(this.components);
			this.openFileDialog_CfgFile = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog_CfgFile = new System.Windows.Forms.SaveFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBox_CmdMonitor = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.checkBox_TCP = new System.Windows.Forms.CheckBox();
			this.tabControl_Main.SuspendLayout();
			this.tabPage_1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_1)).BeginInit();
			this.tabPage_2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_2)).BeginInit();
			this.tabPage_3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_3)).BeginInit();
			this.tabPage_4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_4)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl_Main
			// 
			this.tabControl_Main.Controls.Add(this.tabPage_1);
			this.tabControl_Main.Controls.Add(this.tabPage_2);
			this.tabControl_Main.Controls.Add(this.tabPage_3);
			this.tabControl_Main.Controls.Add(this.tabPage_4);
			this.tabControl_Main.Location = new System.Drawing.Point(12, 12);
			this.tabControl_Main.Name = "tabControl_Main";
			this.tabControl_Main.SelectedIndex = 0;
			this.tabControl_Main.Size = new System.Drawing.Size(909, 398);
			this.tabControl_Main.TabIndex = 6;
			// 
			// tabPage_1
			// 
			this.tabPage_1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_1.Controls.Add(this.label8);
			this.tabPage_1.Controls.Add(this.label15);
			this.tabPage_1.Controls.Add(this.label17);
			this.tabPage_1.Controls.Add(this.label16);
			this.tabPage_1.Controls.Add(this.textBox_CmdNum_1);
			this.tabPage_1.Controls.Add(this.textBox_WrTryNum_1);
			this.tabPage_1.Controls.Add(this.label13);
			this.tabPage_1.Controls.Add(this.label14);
			this.tabPage_1.Controls.Add(this.textBox_TimoMs_1);
			this.tabPage_1.Controls.Add(this.label2);
			this.tabPage_1.Controls.Add(this.label4);
			this.tabPage_1.Controls.Add(this.textBox_IdleMs_1);
			this.tabPage_1.Controls.Add(this.label1);
			this.tabPage_1.Controls.Add(this.comboBox_Mode_1);
			this.tabPage_1.Controls.Add(this.label10);
			this.tabPage_1.Controls.Add(this.label3);
			this.tabPage_1.Controls.Add(this.textBox_SlvID_1);
			this.tabPage_1.Controls.Add(this.label_StopBit_1);
			this.tabPage_1.Controls.Add(this.comboBox_StopBit_1);
			this.tabPage_1.Controls.Add(this.label_ParityBit_1);
			this.tabPage_1.Controls.Add(this.comboBox_ParityBit_1);
			this.tabPage_1.Controls.Add(this.label_DataBit_1);
			this.tabPage_1.Controls.Add(this.dataGridView_CmdList_1);
			this.tabPage_1.Controls.Add(this.label_Baud_1);
			this.tabPage_1.Controls.Add(this.comboBox_Baud_1);
			this.tabPage_1.Controls.Add(this.comboBox_DataBit_1);
			this.tabPage_1.Location = new System.Drawing.Point(4, 26);
			this.tabPage_1.Name = "tabPage_1";
			this.tabPage_1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_1.Size = new System.Drawing.Size(901, 368);
			this.tabPage_1.TabIndex = 0;
			this.tabPage_1.Text = "通道1配置";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(683, 99);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 104;
			this.label8.Text = "(0-64)";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(683, 69);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(64, 16);
			this.label15.TabIndex = 74;
			this.label15.Text = "(0-255)";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(537, 99);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(72, 16);
			this.label17.TabIndex = 102;
			this.label17.Text = "指令条数";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(537, 69);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(56, 16);
			this.label16.TabIndex = 72;
			this.label16.Text = "写次数";
			// 
			// textBox_CmdNum_1
			// 
			this.textBox_CmdNum_1.Location = new System.Drawing.Point(615, 96);
			this.textBox_CmdNum_1.MaxLength = 2;
			this.textBox_CmdNum_1.Name = "textBox_CmdNum_1";
			this.textBox_CmdNum_1.Size = new System.Drawing.Size(62, 26);
			this.textBox_CmdNum_1.TabIndex = 103;
			this.textBox_CmdNum_1.Text = "0";
			this.textBox_CmdNum_1.Leave += new System.EventHandler(this.TextBox_CmdNum_1Leave);
			// 
			// textBox_WrTryNum_1
			// 
			this.textBox_WrTryNum_1.Location = new System.Drawing.Point(615, 66);
			this.textBox_WrTryNum_1.MaxLength = 3;
			this.textBox_WrTryNum_1.Name = "textBox_WrTryNum_1";
			this.textBox_WrTryNum_1.Size = new System.Drawing.Size(62, 26);
			this.textBox_WrTryNum_1.TabIndex = 73;
			this.textBox_WrTryNum_1.Text = "0";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(683, 39);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(96, 16);
			this.label13.TabIndex = 71;
			this.label13.Text = "(1-60000)ms";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(537, 39);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 69;
			this.label14.Text = "应答超时";
			// 
			// textBox_TimoMs_1
			// 
			this.textBox_TimoMs_1.Location = new System.Drawing.Point(615, 36);
			this.textBox_TimoMs_1.MaxLength = 5;
			this.textBox_TimoMs_1.Name = "textBox_TimoMs_1";
			this.textBox_TimoMs_1.Size = new System.Drawing.Size(62, 26);
			this.textBox_TimoMs_1.TabIndex = 70;
			this.textBox_TimoMs_1.Text = "100";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(683, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 16);
			this.label2.TabIndex = 68;
			this.label2.Text = "(1-60000)ms";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(537, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 66;
			this.label4.Text = "轮询空闲";
			// 
			// textBox_IdleMs_1
			// 
			this.textBox_IdleMs_1.Location = new System.Drawing.Point(615, 6);
			this.textBox_IdleMs_1.MaxLength = 5;
			this.textBox_IdleMs_1.Name = "textBox_IdleMs_1";
			this.textBox_IdleMs_1.Size = new System.Drawing.Size(62, 26);
			this.textBox_IdleMs_1.TabIndex = 67;
			this.textBox_IdleMs_1.Text = "100";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(277, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 65;
			this.label1.Text = "主从模式";
			// 
			// comboBox_Mode_1
			// 
			this.comboBox_Mode_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Mode_1.FormattingEnabled = true;
			this.comboBox_Mode_1.Items.AddRange(new object[] {
			"主机模式",
			"从机模式"});
			this.comboBox_Mode_1.Location = new System.Drawing.Point(359, 6);
			this.comboBox_Mode_1.Name = "comboBox_Mode_1";
			this.comboBox_Mode_1.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Mode_1.TabIndex = 64;
			this.comboBox_Mode_1.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Mode_1SelectedIndexChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(427, 39);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(64, 16);
			this.label10.TabIndex = 59;
			this.label10.Text = "(1-247)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(277, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "从 站 ID";
			// 
			// textBox_SlvID_1
			// 
			this.textBox_SlvID_1.Enabled = false;
			this.textBox_SlvID_1.Location = new System.Drawing.Point(359, 36);
			this.textBox_SlvID_1.MaxLength = 3;
			this.textBox_SlvID_1.Name = "textBox_SlvID_1";
			this.textBox_SlvID_1.Size = new System.Drawing.Size(62, 26);
			this.textBox_SlvID_1.TabIndex = 7;
			this.textBox_SlvID_1.Text = "1";
			// 
			// label_StopBit_1
			// 
			this.label_StopBit_1.AutoSize = true;
			this.label_StopBit_1.Location = new System.Drawing.Point(6, 99);
			this.label_StopBit_1.Name = "label_StopBit_1";
			this.label_StopBit_1.Size = new System.Drawing.Size(72, 16);
			this.label_StopBit_1.TabIndex = 27;
			this.label_StopBit_1.Text = "停 止 位";
			// 
			// comboBox_StopBit_1
			// 
			this.comboBox_StopBit_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_StopBit_1.FormattingEnabled = true;
			this.comboBox_StopBit_1.Items.AddRange(new object[] {
			"1",
			"2"});
			this.comboBox_StopBit_1.Location = new System.Drawing.Point(84, 96);
			this.comboBox_StopBit_1.Name = "comboBox_StopBit_1";
			this.comboBox_StopBit_1.Size = new System.Drawing.Size(121, 24);
			this.comboBox_StopBit_1.TabIndex = 61;
			// 
			// label_ParityBit_1
			// 
			this.label_ParityBit_1.AutoSize = true;
			this.label_ParityBit_1.Location = new System.Drawing.Point(6, 69);
			this.label_ParityBit_1.Name = "label_ParityBit_1";
			this.label_ParityBit_1.Size = new System.Drawing.Size(72, 16);
			this.label_ParityBit_1.TabIndex = 26;
			this.label_ParityBit_1.Text = "校 验 位";
			// 
			// comboBox_ParityBit_1
			// 
			this.comboBox_ParityBit_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ParityBit_1.FormattingEnabled = true;
			this.comboBox_ParityBit_1.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even"});
			this.comboBox_ParityBit_1.Location = new System.Drawing.Point(84, 66);
			this.comboBox_ParityBit_1.Name = "comboBox_ParityBit_1";
			this.comboBox_ParityBit_1.Size = new System.Drawing.Size(121, 24);
			this.comboBox_ParityBit_1.TabIndex = 62;
			// 
			// label_DataBit_1
			// 
			this.label_DataBit_1.AutoSize = true;
			this.label_DataBit_1.Location = new System.Drawing.Point(6, 39);
			this.label_DataBit_1.Name = "label_DataBit_1";
			this.label_DataBit_1.Size = new System.Drawing.Size(72, 16);
			this.label_DataBit_1.TabIndex = 4;
			this.label_DataBit_1.Text = "数 据 位";
			// 
			// dataGridView_CmdList_1
			// 
			this.dataGridView_CmdList_1.AllowUserToAddRows = false;
			this.dataGridView_CmdList_1.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView_CmdList_1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column8,
			this.Column6,
			this.Column2,
			this.Column3,
			this.Column4,
			this.数据地址});
			this.dataGridView_CmdList_1.GridColor = System.Drawing.SystemColors.Control;
			this.dataGridView_CmdList_1.Location = new System.Drawing.Point(6, 128);
			this.dataGridView_CmdList_1.Name = "dataGridView_CmdList_1";
			this.dataGridView_CmdList_1.RowTemplate.Height = 23;
			this.dataGridView_CmdList_1.Size = new System.Drawing.Size(812, 234);
			this.dataGridView_CmdList_1.TabIndex = 18;
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column1.HeaderText = "序号";
			this.Column1.MaxInputLength = 3;
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Width = 65;
			// 
			// Column8
			// 
			this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column8.HeaderText = "从机地址";
			this.Column8.MaxInputLength = 3;
			this.Column8.Name = "Column8";
			this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column8.Width = 97;
			// 
			// Column6
			// 
			this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column6.HeaderText = "功能码";
			this.Column6.Items.AddRange(new object[] {
			"None",
			"01H",
			"02H",
			"03H",
			"04H",
			"05H",
			"06H",
			"0FH",
			"10H"});
			this.Column6.Name = "Column6";
			this.Column6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column6.Width = 81;
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column2.HeaderText = "寄存器地址";
			this.Column2.MaxInputLength = 5;
			this.Column2.Name = "Column2";
			this.Column2.Width = 113;
			// 
			// Column3
			// 
			this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column3.HeaderText = "寄存器长度";
			this.Column3.MaxInputLength = 3;
			this.Column3.Name = "Column3";
			this.Column3.Width = 113;
			// 
			// Column4
			// 
			this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column4.HeaderText = "指令状态位置";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.Width = 129;
			// 
			// 数据地址
			// 
			this.数据地址.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.数据地址.HeaderText = "指令数据位置";
			this.数据地址.Name = "数据地址";
			this.数据地址.ReadOnly = true;
			this.数据地址.Width = 129;
			// 
			// label_Baud_1
			// 
			this.label_Baud_1.AutoSize = true;
			this.label_Baud_1.Location = new System.Drawing.Point(6, 9);
			this.label_Baud_1.Name = "label_Baud_1";
			this.label_Baud_1.Size = new System.Drawing.Size(72, 16);
			this.label_Baud_1.TabIndex = 5;
			this.label_Baud_1.Text = "波 特 率";
			// 
			// comboBox_Baud_1
			// 
			this.comboBox_Baud_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Baud_1.FormattingEnabled = true;
			this.comboBox_Baud_1.Items.AddRange(new object[] {
			"2400",
			"4800",
			"9600",
			"14400",
			"19200",
			"38400",
			"56000",
			"57600",
			"115200",
			"2500000"});
			this.comboBox_Baud_1.Location = new System.Drawing.Point(84, 6);
			this.comboBox_Baud_1.Name = "comboBox_Baud_1";
			this.comboBox_Baud_1.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Baud_1.TabIndex = 60;
			// 
			// comboBox_DataBit_1
			// 
			this.comboBox_DataBit_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBit_1.Enabled = false;
			this.comboBox_DataBit_1.FormattingEnabled = true;
			this.comboBox_DataBit_1.Items.AddRange(new object[] {
			"8"});
			this.comboBox_DataBit_1.Location = new System.Drawing.Point(84, 36);
			this.comboBox_DataBit_1.Name = "comboBox_DataBit_1";
			this.comboBox_DataBit_1.Size = new System.Drawing.Size(121, 24);
			this.comboBox_DataBit_1.TabIndex = 63;
			// 
			// tabPage_2
			// 
			this.tabPage_2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_2.Controls.Add(this.label19);
			this.tabPage_2.Controls.Add(this.label20);
			this.tabPage_2.Controls.Add(this.label21);
			this.tabPage_2.Controls.Add(this.label22);
			this.tabPage_2.Controls.Add(this.textBox_CmdNum_2);
			this.tabPage_2.Controls.Add(this.textBox_WrTryNum_2);
			this.tabPage_2.Controls.Add(this.label23);
			this.tabPage_2.Controls.Add(this.label24);
			this.tabPage_2.Controls.Add(this.textBox_TimoMs_2);
			this.tabPage_2.Controls.Add(this.label25);
			this.tabPage_2.Controls.Add(this.label26);
			this.tabPage_2.Controls.Add(this.textBox_IdleMs_2);
			this.tabPage_2.Controls.Add(this.label27);
			this.tabPage_2.Controls.Add(this.comboBox_Mode_2);
			this.tabPage_2.Controls.Add(this.label28);
			this.tabPage_2.Controls.Add(this.label29);
			this.tabPage_2.Controls.Add(this.textBox_SlvID_2);
			this.tabPage_2.Controls.Add(this.label30);
			this.tabPage_2.Controls.Add(this.comboBox_StopBit_2);
			this.tabPage_2.Controls.Add(this.label31);
			this.tabPage_2.Controls.Add(this.comboBox_ParityBit_2);
			this.tabPage_2.Controls.Add(this.label32);
			this.tabPage_2.Controls.Add(this.dataGridView_CmdList_2);
			this.tabPage_2.Controls.Add(this.label33);
			this.tabPage_2.Controls.Add(this.comboBox_Baud_2);
			this.tabPage_2.Controls.Add(this.comboBox_DataBit_2);
			this.tabPage_2.Location = new System.Drawing.Point(4, 26);
			this.tabPage_2.Name = "tabPage_2";
			this.tabPage_2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_2.Size = new System.Drawing.Size(901, 368);
			this.tabPage_2.TabIndex = 4;
			this.tabPage_2.Text = "通道2配置";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(683, 99);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(56, 16);
			this.label19.TabIndex = 104;
			this.label19.Text = "(0-64)";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(683, 69);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(64, 16);
			this.label20.TabIndex = 74;
			this.label20.Text = "(0-255)";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(537, 99);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(72, 16);
			this.label21.TabIndex = 102;
			this.label21.Text = "指令条数";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.ForeColor = System.Drawing.Color.Red;
			this.label22.Location = new System.Drawing.Point(537, 69);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(56, 16);
			this.label22.TabIndex = 72;
			this.label22.Text = "写次数";
			// 
			// textBox_CmdNum_2
			// 
			this.textBox_CmdNum_2.Location = new System.Drawing.Point(615, 96);
			this.textBox_CmdNum_2.MaxLength = 2;
			this.textBox_CmdNum_2.Name = "textBox_CmdNum_2";
			this.textBox_CmdNum_2.Size = new System.Drawing.Size(62, 26);
			this.textBox_CmdNum_2.TabIndex = 103;
			this.textBox_CmdNum_2.Text = "0";
			this.textBox_CmdNum_2.Leave += new System.EventHandler(this.TextBox_CmdNum_2Leave);
			// 
			// textBox_WrTryNum_2
			// 
			this.textBox_WrTryNum_2.Location = new System.Drawing.Point(615, 66);
			this.textBox_WrTryNum_2.MaxLength = 3;
			this.textBox_WrTryNum_2.Name = "textBox_WrTryNum_2";
			this.textBox_WrTryNum_2.Size = new System.Drawing.Size(62, 26);
			this.textBox_WrTryNum_2.TabIndex = 73;
			this.textBox_WrTryNum_2.Text = "0";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(683, 39);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(96, 16);
			this.label23.TabIndex = 71;
			this.label23.Text = "(1-60000)ms";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(537, 39);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(72, 16);
			this.label24.TabIndex = 69;
			this.label24.Text = "应答超时";
			// 
			// textBox_TimoMs_2
			// 
			this.textBox_TimoMs_2.Location = new System.Drawing.Point(615, 36);
			this.textBox_TimoMs_2.MaxLength = 5;
			this.textBox_TimoMs_2.Name = "textBox_TimoMs_2";
			this.textBox_TimoMs_2.Size = new System.Drawing.Size(62, 26);
			this.textBox_TimoMs_2.TabIndex = 70;
			this.textBox_TimoMs_2.Text = "100";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(683, 9);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(96, 16);
			this.label25.TabIndex = 68;
			this.label25.Text = "(1-60000)ms";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(537, 9);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(72, 16);
			this.label26.TabIndex = 66;
			this.label26.Text = "轮询空闲";
			// 
			// textBox_IdleMs_2
			// 
			this.textBox_IdleMs_2.Location = new System.Drawing.Point(615, 6);
			this.textBox_IdleMs_2.MaxLength = 5;
			this.textBox_IdleMs_2.Name = "textBox_IdleMs_2";
			this.textBox_IdleMs_2.Size = new System.Drawing.Size(62, 26);
			this.textBox_IdleMs_2.TabIndex = 67;
			this.textBox_IdleMs_2.Text = "100";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(277, 9);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(72, 16);
			this.label27.TabIndex = 65;
			this.label27.Text = "主从模式";
			// 
			// comboBox_Mode_2
			// 
			this.comboBox_Mode_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Mode_2.FormattingEnabled = true;
			this.comboBox_Mode_2.Items.AddRange(new object[] {
			"主机模式",
			"从机模式"});
			this.comboBox_Mode_2.Location = new System.Drawing.Point(359, 6);
			this.comboBox_Mode_2.Name = "comboBox_Mode_2";
			this.comboBox_Mode_2.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Mode_2.TabIndex = 64;
			this.comboBox_Mode_2.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Mode_2SelectedIndexChanged);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(427, 39);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(64, 16);
			this.label28.TabIndex = 59;
			this.label28.Text = "(1-247)";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(277, 39);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(72, 16);
			this.label29.TabIndex = 2;
			this.label29.Text = "从 站 ID";
			// 
			// textBox_SlvID_2
			// 
			this.textBox_SlvID_2.Enabled = false;
			this.textBox_SlvID_2.Location = new System.Drawing.Point(359, 36);
			this.textBox_SlvID_2.MaxLength = 3;
			this.textBox_SlvID_2.Name = "textBox_SlvID_2";
			this.textBox_SlvID_2.Size = new System.Drawing.Size(62, 26);
			this.textBox_SlvID_2.TabIndex = 7;
			this.textBox_SlvID_2.Text = "1";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(6, 99);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(72, 16);
			this.label30.TabIndex = 27;
			this.label30.Text = "停 止 位";
			// 
			// comboBox_StopBit_2
			// 
			this.comboBox_StopBit_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_StopBit_2.FormattingEnabled = true;
			this.comboBox_StopBit_2.Items.AddRange(new object[] {
			"1",
			"2"});
			this.comboBox_StopBit_2.Location = new System.Drawing.Point(84, 96);
			this.comboBox_StopBit_2.Name = "comboBox_StopBit_2";
			this.comboBox_StopBit_2.Size = new System.Drawing.Size(121, 24);
			this.comboBox_StopBit_2.TabIndex = 61;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(6, 69);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(72, 16);
			this.label31.TabIndex = 26;
			this.label31.Text = "校 验 位";
			// 
			// comboBox_ParityBit_2
			// 
			this.comboBox_ParityBit_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ParityBit_2.FormattingEnabled = true;
			this.comboBox_ParityBit_2.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even"});
			this.comboBox_ParityBit_2.Location = new System.Drawing.Point(84, 66);
			this.comboBox_ParityBit_2.Name = "comboBox_ParityBit_2";
			this.comboBox_ParityBit_2.Size = new System.Drawing.Size(121, 24);
			this.comboBox_ParityBit_2.TabIndex = 62;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(6, 39);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(72, 16);
			this.label32.TabIndex = 4;
			this.label32.Text = "数 据 位";
			// 
			// dataGridView_CmdList_2
			// 
			this.dataGridView_CmdList_2.AllowUserToAddRows = false;
			this.dataGridView_CmdList_2.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView_CmdList_2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.dataGridViewTextBoxColumn2,
			this.dataGridViewComboBoxColumn1,
			this.dataGridViewTextBoxColumn3,
			this.dataGridViewTextBoxColumn4,
			this.dataGridViewTextBoxColumn5,
			this.dataGridViewTextBoxColumn6});
			this.dataGridView_CmdList_2.GridColor = System.Drawing.SystemColors.Control;
			this.dataGridView_CmdList_2.Location = new System.Drawing.Point(6, 128);
			this.dataGridView_CmdList_2.Name = "dataGridView_CmdList_2";
			this.dataGridView_CmdList_2.RowTemplate.Height = 23;
			this.dataGridView_CmdList_2.Size = new System.Drawing.Size(812, 234);
			this.dataGridView_CmdList_2.TabIndex = 18;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn1.HeaderText = "序号";
			this.dataGridViewTextBoxColumn1.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 65;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn2.HeaderText = "从机地址";
			this.dataGridViewTextBoxColumn2.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn2.Width = 97;
			// 
			// dataGridViewComboBoxColumn1
			// 
			this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewComboBoxColumn1.HeaderText = "功能码";
			this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
			"None",
			"01H",
			"02H",
			"03H",
			"04H",
			"05H",
			"06H",
			"0FH",
			"10H"});
			this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
			this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewComboBoxColumn1.Width = 81;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn3.HeaderText = "寄存器地址";
			this.dataGridViewTextBoxColumn3.MaxInputLength = 5;
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.Width = 113;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn4.HeaderText = "寄存器长度";
			this.dataGridViewTextBoxColumn4.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.Width = 113;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn5.HeaderText = "指令状态位置";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			this.dataGridViewTextBoxColumn5.Width = 129;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn6.HeaderText = "指令数据位置";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.ReadOnly = true;
			this.dataGridViewTextBoxColumn6.Width = 129;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(6, 9);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(72, 16);
			this.label33.TabIndex = 5;
			this.label33.Text = "波 特 率";
			// 
			// comboBox_Baud_2
			// 
			this.comboBox_Baud_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Baud_2.FormattingEnabled = true;
			this.comboBox_Baud_2.Items.AddRange(new object[] {
			"2400",
			"4800",
			"9600",
			"14400",
			"19200",
			"38400",
			"56000",
			"57600",
			"115200",
			"2500000"});
			this.comboBox_Baud_2.Location = new System.Drawing.Point(84, 6);
			this.comboBox_Baud_2.Name = "comboBox_Baud_2";
			this.comboBox_Baud_2.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Baud_2.TabIndex = 60;
			// 
			// comboBox_DataBit_2
			// 
			this.comboBox_DataBit_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBit_2.Enabled = false;
			this.comboBox_DataBit_2.FormattingEnabled = true;
			this.comboBox_DataBit_2.Items.AddRange(new object[] {
			"8"});
			this.comboBox_DataBit_2.Location = new System.Drawing.Point(84, 36);
			this.comboBox_DataBit_2.Name = "comboBox_DataBit_2";
			this.comboBox_DataBit_2.Size = new System.Drawing.Size(121, 24);
			this.comboBox_DataBit_2.TabIndex = 63;
			// 
			// tabPage_3
			// 
			this.tabPage_3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_3.Controls.Add(this.label34);
			this.tabPage_3.Controls.Add(this.label35);
			this.tabPage_3.Controls.Add(this.label36);
			this.tabPage_3.Controls.Add(this.label37);
			this.tabPage_3.Controls.Add(this.textBox_CmdNum_3);
			this.tabPage_3.Controls.Add(this.textBox_WrTryNum_3);
			this.tabPage_3.Controls.Add(this.label38);
			this.tabPage_3.Controls.Add(this.label39);
			this.tabPage_3.Controls.Add(this.textBox_TimoMs_3);
			this.tabPage_3.Controls.Add(this.label40);
			this.tabPage_3.Controls.Add(this.label41);
			this.tabPage_3.Controls.Add(this.textBox_IdleMs_3);
			this.tabPage_3.Controls.Add(this.label42);
			this.tabPage_3.Controls.Add(this.comboBox_Mode_3);
			this.tabPage_3.Controls.Add(this.label43);
			this.tabPage_3.Controls.Add(this.label44);
			this.tabPage_3.Controls.Add(this.textBox_SlvID_3);
			this.tabPage_3.Controls.Add(this.label45);
			this.tabPage_3.Controls.Add(this.comboBox_StopBit_3);
			this.tabPage_3.Controls.Add(this.label46);
			this.tabPage_3.Controls.Add(this.comboBox_ParityBit_3);
			this.tabPage_3.Controls.Add(this.label47);
			this.tabPage_3.Controls.Add(this.dataGridView_CmdList_3);
			this.tabPage_3.Controls.Add(this.label48);
			this.tabPage_3.Controls.Add(this.comboBox_Baud_3);
			this.tabPage_3.Controls.Add(this.comboBox_DataBit_3);
			this.tabPage_3.Location = new System.Drawing.Point(4, 26);
			this.tabPage_3.Name = "tabPage_3";
			this.tabPage_3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_3.Size = new System.Drawing.Size(901, 368);
			this.tabPage_3.TabIndex = 5;
			this.tabPage_3.Text = "通道3配置";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(683, 99);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(56, 16);
			this.label34.TabIndex = 104;
			this.label34.Text = "(0-64)";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(683, 69);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(64, 16);
			this.label35.TabIndex = 74;
			this.label35.Text = "(0-255)";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(537, 99);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(72, 16);
			this.label36.TabIndex = 102;
			this.label36.Text = "指令条数";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.ForeColor = System.Drawing.Color.Red;
			this.label37.Location = new System.Drawing.Point(537, 69);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(56, 16);
			this.label37.TabIndex = 72;
			this.label37.Text = "写次数";
			// 
			// textBox_CmdNum_3
			// 
			this.textBox_CmdNum_3.Location = new System.Drawing.Point(615, 96);
			this.textBox_CmdNum_3.MaxLength = 2;
			this.textBox_CmdNum_3.Name = "textBox_CmdNum_3";
			this.textBox_CmdNum_3.Size = new System.Drawing.Size(62, 26);
			this.textBox_CmdNum_3.TabIndex = 103;
			this.textBox_CmdNum_3.Text = "0";
			this.textBox_CmdNum_3.Leave += new System.EventHandler(this.TextBox_CmdNum_3Leave);
			// 
			// textBox_WrTryNum_3
			// 
			this.textBox_WrTryNum_3.Location = new System.Drawing.Point(615, 66);
			this.textBox_WrTryNum_3.MaxLength = 3;
			this.textBox_WrTryNum_3.Name = "textBox_WrTryNum_3";
			this.textBox_WrTryNum_3.Size = new System.Drawing.Size(62, 26);
			this.textBox_WrTryNum_3.TabIndex = 73;
			this.textBox_WrTryNum_3.Text = "0";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(683, 39);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(96, 16);
			this.label38.TabIndex = 71;
			this.label38.Text = "(1-60000)ms";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(537, 39);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(72, 16);
			this.label39.TabIndex = 69;
			this.label39.Text = "应答超时";
			// 
			// textBox_TimoMs_3
			// 
			this.textBox_TimoMs_3.Location = new System.Drawing.Point(615, 36);
			this.textBox_TimoMs_3.MaxLength = 5;
			this.textBox_TimoMs_3.Name = "textBox_TimoMs_3";
			this.textBox_TimoMs_3.Size = new System.Drawing.Size(62, 26);
			this.textBox_TimoMs_3.TabIndex = 70;
			this.textBox_TimoMs_3.Text = "100";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(683, 9);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(96, 16);
			this.label40.TabIndex = 68;
			this.label40.Text = "(1-60000)ms";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(537, 9);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(72, 16);
			this.label41.TabIndex = 66;
			this.label41.Text = "轮询空闲";
			// 
			// textBox_IdleMs_3
			// 
			this.textBox_IdleMs_3.Location = new System.Drawing.Point(615, 6);
			this.textBox_IdleMs_3.MaxLength = 5;
			this.textBox_IdleMs_3.Name = "textBox_IdleMs_3";
			this.textBox_IdleMs_3.Size = new System.Drawing.Size(62, 26);
			this.textBox_IdleMs_3.TabIndex = 67;
			this.textBox_IdleMs_3.Text = "100";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(277, 9);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(72, 16);
			this.label42.TabIndex = 65;
			this.label42.Text = "主从模式";
			// 
			// comboBox_Mode_3
			// 
			this.comboBox_Mode_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Mode_3.FormattingEnabled = true;
			this.comboBox_Mode_3.Items.AddRange(new object[] {
			"主机模式",
			"从机模式"});
			this.comboBox_Mode_3.Location = new System.Drawing.Point(359, 6);
			this.comboBox_Mode_3.Name = "comboBox_Mode_3";
			this.comboBox_Mode_3.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Mode_3.TabIndex = 64;
			this.comboBox_Mode_3.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Mode_3SelectedIndexChanged);
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(427, 39);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(64, 16);
			this.label43.TabIndex = 59;
			this.label43.Text = "(1-247)";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(277, 39);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(72, 16);
			this.label44.TabIndex = 2;
			this.label44.Text = "从 站 ID";
			// 
			// textBox_SlvID_3
			// 
			this.textBox_SlvID_3.Enabled = false;
			this.textBox_SlvID_3.Location = new System.Drawing.Point(359, 36);
			this.textBox_SlvID_3.MaxLength = 3;
			this.textBox_SlvID_3.Name = "textBox_SlvID_3";
			this.textBox_SlvID_3.Size = new System.Drawing.Size(62, 26);
			this.textBox_SlvID_3.TabIndex = 7;
			this.textBox_SlvID_3.Text = "1";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(6, 99);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(72, 16);
			this.label45.TabIndex = 27;
			this.label45.Text = "停 止 位";
			// 
			// comboBox_StopBit_3
			// 
			this.comboBox_StopBit_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_StopBit_3.FormattingEnabled = true;
			this.comboBox_StopBit_3.Items.AddRange(new object[] {
			"1",
			"2"});
			this.comboBox_StopBit_3.Location = new System.Drawing.Point(84, 96);
			this.comboBox_StopBit_3.Name = "comboBox_StopBit_3";
			this.comboBox_StopBit_3.Size = new System.Drawing.Size(121, 24);
			this.comboBox_StopBit_3.TabIndex = 61;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(6, 69);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(72, 16);
			this.label46.TabIndex = 26;
			this.label46.Text = "校 验 位";
			// 
			// comboBox_ParityBit_3
			// 
			this.comboBox_ParityBit_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ParityBit_3.FormattingEnabled = true;
			this.comboBox_ParityBit_3.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even"});
			this.comboBox_ParityBit_3.Location = new System.Drawing.Point(84, 66);
			this.comboBox_ParityBit_3.Name = "comboBox_ParityBit_3";
			this.comboBox_ParityBit_3.Size = new System.Drawing.Size(121, 24);
			this.comboBox_ParityBit_3.TabIndex = 62;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(6, 39);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(72, 16);
			this.label47.TabIndex = 4;
			this.label47.Text = "数 据 位";
			// 
			// dataGridView_CmdList_3
			// 
			this.dataGridView_CmdList_3.AllowUserToAddRows = false;
			this.dataGridView_CmdList_3.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView_CmdList_3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn7,
			this.dataGridViewTextBoxColumn8,
			this.dataGridViewComboBoxColumn2,
			this.dataGridViewTextBoxColumn9,
			this.dataGridViewTextBoxColumn10,
			this.dataGridViewTextBoxColumn11,
			this.dataGridViewTextBoxColumn12});
			this.dataGridView_CmdList_3.GridColor = System.Drawing.SystemColors.Control;
			this.dataGridView_CmdList_3.Location = new System.Drawing.Point(6, 128);
			this.dataGridView_CmdList_3.Name = "dataGridView_CmdList_3";
			this.dataGridView_CmdList_3.RowTemplate.Height = 23;
			this.dataGridView_CmdList_3.Size = new System.Drawing.Size(812, 234);
			this.dataGridView_CmdList_3.TabIndex = 18;
			// 
			// dataGridViewTextBoxColumn7
			// 
			this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn7.HeaderText = "序号";
			this.dataGridViewTextBoxColumn7.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
			this.dataGridViewTextBoxColumn7.ReadOnly = true;
			this.dataGridViewTextBoxColumn7.Width = 65;
			// 
			// dataGridViewTextBoxColumn8
			// 
			this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn8.HeaderText = "从机地址";
			this.dataGridViewTextBoxColumn8.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn8.Width = 97;
			// 
			// dataGridViewComboBoxColumn2
			// 
			this.dataGridViewComboBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewComboBoxColumn2.HeaderText = "功能码";
			this.dataGridViewComboBoxColumn2.Items.AddRange(new object[] {
			"None",
			"01H",
			"02H",
			"03H",
			"04H",
			"05H",
			"06H",
			"0FH",
			"10H"});
			this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
			this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewComboBoxColumn2.Width = 81;
			// 
			// dataGridViewTextBoxColumn9
			// 
			this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn9.HeaderText = "寄存器地址";
			this.dataGridViewTextBoxColumn9.MaxInputLength = 5;
			this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
			this.dataGridViewTextBoxColumn9.Width = 113;
			// 
			// dataGridViewTextBoxColumn10
			// 
			this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn10.HeaderText = "寄存器长度";
			this.dataGridViewTextBoxColumn10.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
			this.dataGridViewTextBoxColumn10.Width = 113;
			// 
			// dataGridViewTextBoxColumn11
			// 
			this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn11.HeaderText = "指令状态位置";
			this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
			this.dataGridViewTextBoxColumn11.ReadOnly = true;
			this.dataGridViewTextBoxColumn11.Width = 129;
			// 
			// dataGridViewTextBoxColumn12
			// 
			this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn12.HeaderText = "指令数据位置";
			this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
			this.dataGridViewTextBoxColumn12.ReadOnly = true;
			this.dataGridViewTextBoxColumn12.Width = 129;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(6, 9);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(72, 16);
			this.label48.TabIndex = 5;
			this.label48.Text = "波 特 率";
			// 
			// comboBox_Baud_3
			// 
			this.comboBox_Baud_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Baud_3.FormattingEnabled = true;
			this.comboBox_Baud_3.Items.AddRange(new object[] {
			"2400",
			"4800",
			"9600",
			"14400",
			"19200",
			"38400",
			"56000",
			"57600",
			"115200",
			"2500000"});
			this.comboBox_Baud_3.Location = new System.Drawing.Point(84, 6);
			this.comboBox_Baud_3.Name = "comboBox_Baud_3";
			this.comboBox_Baud_3.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Baud_3.TabIndex = 60;
			// 
			// comboBox_DataBit_3
			// 
			this.comboBox_DataBit_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBit_3.Enabled = false;
			this.comboBox_DataBit_3.FormattingEnabled = true;
			this.comboBox_DataBit_3.Items.AddRange(new object[] {
			"8"});
			this.comboBox_DataBit_3.Location = new System.Drawing.Point(84, 36);
			this.comboBox_DataBit_3.Name = "comboBox_DataBit_3";
			this.comboBox_DataBit_3.Size = new System.Drawing.Size(121, 24);
			this.comboBox_DataBit_3.TabIndex = 63;
			// 
			// tabPage_4
			// 
			this.tabPage_4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_4.Controls.Add(this.label49);
			this.tabPage_4.Controls.Add(this.label50);
			this.tabPage_4.Controls.Add(this.label51);
			this.tabPage_4.Controls.Add(this.label52);
			this.tabPage_4.Controls.Add(this.textBox_CmdNum_4);
			this.tabPage_4.Controls.Add(this.textBox_WrTryNum_4);
			this.tabPage_4.Controls.Add(this.label53);
			this.tabPage_4.Controls.Add(this.label54);
			this.tabPage_4.Controls.Add(this.textBox_TimoMs_4);
			this.tabPage_4.Controls.Add(this.label55);
			this.tabPage_4.Controls.Add(this.label56);
			this.tabPage_4.Controls.Add(this.textBox_IdleMs_4);
			this.tabPage_4.Controls.Add(this.label57);
			this.tabPage_4.Controls.Add(this.comboBox_Mode_4);
			this.tabPage_4.Controls.Add(this.label58);
			this.tabPage_4.Controls.Add(this.label59);
			this.tabPage_4.Controls.Add(this.textBox_SlvID_4);
			this.tabPage_4.Controls.Add(this.label60);
			this.tabPage_4.Controls.Add(this.comboBox_StopBit_4);
			this.tabPage_4.Controls.Add(this.label61);
			this.tabPage_4.Controls.Add(this.comboBox_ParityBit_4);
			this.tabPage_4.Controls.Add(this.label62);
			this.tabPage_4.Controls.Add(this.dataGridView_CmdList_4);
			this.tabPage_4.Controls.Add(this.label63);
			this.tabPage_4.Controls.Add(this.comboBox_Baud_4);
			this.tabPage_4.Controls.Add(this.comboBox_DataBit_4);
			this.tabPage_4.Location = new System.Drawing.Point(4, 26);
			this.tabPage_4.Name = "tabPage_4";
			this.tabPage_4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_4.Size = new System.Drawing.Size(901, 368);
			this.tabPage_4.TabIndex = 6;
			this.tabPage_4.Text = "通道4配置";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(683, 99);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(56, 16);
			this.label49.TabIndex = 104;
			this.label49.Text = "(0-64)";
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(683, 69);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(64, 16);
			this.label50.TabIndex = 74;
			this.label50.Text = "(0-255)";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(537, 99);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(72, 16);
			this.label51.TabIndex = 102;
			this.label51.Text = "指令条数";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.ForeColor = System.Drawing.Color.Red;
			this.label52.Location = new System.Drawing.Point(537, 69);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(56, 16);
			this.label52.TabIndex = 72;
			this.label52.Text = "写次数";
			// 
			// textBox_CmdNum_4
			// 
			this.textBox_CmdNum_4.Location = new System.Drawing.Point(615, 96);
			this.textBox_CmdNum_4.MaxLength = 2;
			this.textBox_CmdNum_4.Name = "textBox_CmdNum_4";
			this.textBox_CmdNum_4.Size = new System.Drawing.Size(62, 26);
			this.textBox_CmdNum_4.TabIndex = 103;
			this.textBox_CmdNum_4.Text = "0";
			this.textBox_CmdNum_4.Leave += new System.EventHandler(this.TextBox_CmdNum_4Leave);
			// 
			// textBox_WrTryNum_4
			// 
			this.textBox_WrTryNum_4.Location = new System.Drawing.Point(615, 66);
			this.textBox_WrTryNum_4.MaxLength = 3;
			this.textBox_WrTryNum_4.Name = "textBox_WrTryNum_4";
			this.textBox_WrTryNum_4.Size = new System.Drawing.Size(62, 26);
			this.textBox_WrTryNum_4.TabIndex = 73;
			this.textBox_WrTryNum_4.Text = "0";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(683, 39);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(96, 16);
			this.label53.TabIndex = 71;
			this.label53.Text = "(1-60000)ms";
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(537, 39);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(72, 16);
			this.label54.TabIndex = 69;
			this.label54.Text = "应答超时";
			// 
			// textBox_TimoMs_4
			// 
			this.textBox_TimoMs_4.Location = new System.Drawing.Point(615, 36);
			this.textBox_TimoMs_4.MaxLength = 5;
			this.textBox_TimoMs_4.Name = "textBox_TimoMs_4";
			this.textBox_TimoMs_4.Size = new System.Drawing.Size(62, 26);
			this.textBox_TimoMs_4.TabIndex = 70;
			this.textBox_TimoMs_4.Text = "100";
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(683, 9);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(96, 16);
			this.label55.TabIndex = 68;
			this.label55.Text = "(1-60000)ms";
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(537, 9);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(72, 16);
			this.label56.TabIndex = 66;
			this.label56.Text = "轮询空闲";
			// 
			// textBox_IdleMs_4
			// 
			this.textBox_IdleMs_4.Location = new System.Drawing.Point(615, 6);
			this.textBox_IdleMs_4.MaxLength = 5;
			this.textBox_IdleMs_4.Name = "textBox_IdleMs_4";
			this.textBox_IdleMs_4.Size = new System.Drawing.Size(62, 26);
			this.textBox_IdleMs_4.TabIndex = 67;
			this.textBox_IdleMs_4.Text = "100";
			// 
			// label57
			// 
			this.label57.AutoSize = true;
			this.label57.Location = new System.Drawing.Point(277, 9);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(72, 16);
			this.label57.TabIndex = 65;
			this.label57.Text = "主从模式";
			// 
			// comboBox_Mode_4
			// 
			this.comboBox_Mode_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Mode_4.FormattingEnabled = true;
			this.comboBox_Mode_4.Items.AddRange(new object[] {
			"主机模式",
			"从机模式"});
			this.comboBox_Mode_4.Location = new System.Drawing.Point(359, 6);
			this.comboBox_Mode_4.Name = "comboBox_Mode_4";
			this.comboBox_Mode_4.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Mode_4.TabIndex = 64;
			this.comboBox_Mode_4.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Mode_4SelectedIndexChanged);
			// 
			// label58
			// 
			this.label58.AutoSize = true;
			this.label58.Location = new System.Drawing.Point(427, 39);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(64, 16);
			this.label58.TabIndex = 59;
			this.label58.Text = "(1-247)";
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(277, 39);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(72, 16);
			this.label59.TabIndex = 2;
			this.label59.Text = "从 站 ID";
			// 
			// textBox_SlvID_4
			// 
			this.textBox_SlvID_4.Enabled = false;
			this.textBox_SlvID_4.Location = new System.Drawing.Point(359, 36);
			this.textBox_SlvID_4.MaxLength = 3;
			this.textBox_SlvID_4.Name = "textBox_SlvID_4";
			this.textBox_SlvID_4.Size = new System.Drawing.Size(62, 26);
			this.textBox_SlvID_4.TabIndex = 7;
			this.textBox_SlvID_4.Text = "1";
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Location = new System.Drawing.Point(6, 99);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(72, 16);
			this.label60.TabIndex = 27;
			this.label60.Text = "停 止 位";
			// 
			// comboBox_StopBit_4
			// 
			this.comboBox_StopBit_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_StopBit_4.FormattingEnabled = true;
			this.comboBox_StopBit_4.Items.AddRange(new object[] {
			"1",
			"2"});
			this.comboBox_StopBit_4.Location = new System.Drawing.Point(84, 96);
			this.comboBox_StopBit_4.Name = "comboBox_StopBit_4";
			this.comboBox_StopBit_4.Size = new System.Drawing.Size(121, 24);
			this.comboBox_StopBit_4.TabIndex = 61;
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(6, 69);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(72, 16);
			this.label61.TabIndex = 26;
			this.label61.Text = "校 验 位";
			// 
			// comboBox_ParityBit_4
			// 
			this.comboBox_ParityBit_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ParityBit_4.FormattingEnabled = true;
			this.comboBox_ParityBit_4.Items.AddRange(new object[] {
			"None",
			"Odd",
			"Even"});
			this.comboBox_ParityBit_4.Location = new System.Drawing.Point(84, 66);
			this.comboBox_ParityBit_4.Name = "comboBox_ParityBit_4";
			this.comboBox_ParityBit_4.Size = new System.Drawing.Size(121, 24);
			this.comboBox_ParityBit_4.TabIndex = 62;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(6, 39);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(72, 16);
			this.label62.TabIndex = 4;
			this.label62.Text = "数 据 位";
			// 
			// dataGridView_CmdList_4
			// 
			this.dataGridView_CmdList_4.AllowUserToAddRows = false;
			this.dataGridView_CmdList_4.BackgroundColor = System.Drawing.Color.White;
			this.dataGridView_CmdList_4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn13,
			this.dataGridViewTextBoxColumn14,
			this.dataGridViewComboBoxColumn3,
			this.dataGridViewTextBoxColumn15,
			this.dataGridViewTextBoxColumn16,
			this.dataGridViewTextBoxColumn17,
			this.dataGridViewTextBoxColumn18});
			this.dataGridView_CmdList_4.GridColor = System.Drawing.SystemColors.Control;
			this.dataGridView_CmdList_4.Location = new System.Drawing.Point(6, 128);
			this.dataGridView_CmdList_4.Name = "dataGridView_CmdList_4";
			this.dataGridView_CmdList_4.RowTemplate.Height = 23;
			this.dataGridView_CmdList_4.Size = new System.Drawing.Size(812, 234);
			this.dataGridView_CmdList_4.TabIndex = 18;
			// 
			// dataGridViewTextBoxColumn13
			// 
			this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn13.HeaderText = "序号";
			this.dataGridViewTextBoxColumn13.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
			this.dataGridViewTextBoxColumn13.ReadOnly = true;
			this.dataGridViewTextBoxColumn13.Width = 65;
			// 
			// dataGridViewTextBoxColumn14
			// 
			this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn14.HeaderText = "从机地址";
			this.dataGridViewTextBoxColumn14.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
			this.dataGridViewTextBoxColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn14.Width = 97;
			// 
			// dataGridViewComboBoxColumn3
			// 
			this.dataGridViewComboBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewComboBoxColumn3.HeaderText = "功能码";
			this.dataGridViewComboBoxColumn3.Items.AddRange(new object[] {
			"None",
			"01H",
			"02H",
			"03H",
			"04H",
			"05H",
			"06H",
			"0FH",
			"10H"});
			this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
			this.dataGridViewComboBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewComboBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewComboBoxColumn3.Width = 81;
			// 
			// dataGridViewTextBoxColumn15
			// 
			this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn15.HeaderText = "寄存器地址";
			this.dataGridViewTextBoxColumn15.MaxInputLength = 5;
			this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
			this.dataGridViewTextBoxColumn15.Width = 113;
			// 
			// dataGridViewTextBoxColumn16
			// 
			this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn16.HeaderText = "寄存器长度";
			this.dataGridViewTextBoxColumn16.MaxInputLength = 3;
			this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
			this.dataGridViewTextBoxColumn16.Width = 113;
			// 
			// dataGridViewTextBoxColumn17
			// 
			this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn17.HeaderText = "指令状态位置";
			this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
			this.dataGridViewTextBoxColumn17.ReadOnly = true;
			this.dataGridViewTextBoxColumn17.Width = 129;
			// 
			// dataGridViewTextBoxColumn18
			// 
			this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn18.HeaderText = "指令数据位置";
			this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
			this.dataGridViewTextBoxColumn18.ReadOnly = true;
			this.dataGridViewTextBoxColumn18.Width = 129;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(6, 9);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(72, 16);
			this.label63.TabIndex = 5;
			this.label63.Text = "波 特 率";
			// 
			// comboBox_Baud_4
			// 
			this.comboBox_Baud_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Baud_4.FormattingEnabled = true;
			this.comboBox_Baud_4.Items.AddRange(new object[] {
			"2400",
			"4800",
			"9600",
			"14400",
			"19200",
			"38400",
			"56000",
			"57600",
			"115200",
			"2500000"});
			this.comboBox_Baud_4.Location = new System.Drawing.Point(84, 6);
			this.comboBox_Baud_4.Name = "comboBox_Baud_4";
			this.comboBox_Baud_4.Size = new System.Drawing.Size(121, 24);
			this.comboBox_Baud_4.TabIndex = 60;
			// 
			// comboBox_DataBit_4
			// 
			this.comboBox_DataBit_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBit_4.Enabled = false;
			this.comboBox_DataBit_4.FormattingEnabled = true;
			this.comboBox_DataBit_4.Items.AddRange(new object[] {
			"8"});
			this.comboBox_DataBit_4.Location = new System.Drawing.Point(84, 36);
			this.comboBox_DataBit_4.Name = "comboBox_DataBit_4";
			this.comboBox_DataBit_4.Size = new System.Drawing.Size(121, 24);
			this.comboBox_DataBit_4.TabIndex = 63;
			// 
			// button_Map
			// 
			this.button_Map.AutoSize = true;
			this.button_Map.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Map.Location = new System.Drawing.Point(562, 413);
			this.button_Map.Margin = new System.Windows.Forms.Padding(4);
			this.button_Map.Name = "button_Map";
			this.button_Map.Size = new System.Drawing.Size(114, 35);
			this.button_Map.TabIndex = 80;
			this.button_Map.Text = "计算数据映射";
			this.button_Map.UseVisualStyleBackColor = true;
			this.button_Map.Click += new System.EventHandler(this.Button_MapClick);
			// 
			// button_ReadCfg
			// 
			this.button_ReadCfg.AutoSize = true;
			this.button_ReadCfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_ReadCfg.Location = new System.Drawing.Point(802, 413);
			this.button_ReadCfg.Margin = new System.Windows.Forms.Padding(4);
			this.button_ReadCfg.Name = "button_ReadCfg";
			this.button_ReadCfg.Size = new System.Drawing.Size(114, 35);
			this.button_ReadCfg.TabIndex = 82;
			this.button_ReadCfg.Text = "读取配置";
			this.button_ReadCfg.UseVisualStyleBackColor = true;
			this.button_ReadCfg.Click += new System.EventHandler(this.Button_ReadCfgClick);
			// 
			// button_SaveCfg
			// 
			this.button_SaveCfg.AutoSize = true;
			this.button_SaveCfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_SaveCfg.Location = new System.Drawing.Point(682, 413);
			this.button_SaveCfg.Margin = new System.Windows.Forms.Padding(4);
			this.button_SaveCfg.Name = "button_SaveCfg";
			this.button_SaveCfg.Size = new System.Drawing.Size(112, 35);
			this.button_SaveCfg.TabIndex = 81;
			this.button_SaveCfg.Text = "保存配置";
			this.button_SaveCfg.UseVisualStyleBackColor = true;
			this.button_SaveCfg.Click += new System.EventHandler(this.Button_SaveCfgClick);
			// 
			// comboBox_ComPort
			// 
			this.comboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ComPort.FormattingEnabled = true;
			this.comboBox_ComPort.Location = new System.Drawing.Point(6, 43);
			this.comboBox_ComPort.Name = "comboBox_ComPort";
			this.comboBox_ComPort.Size = new System.Drawing.Size(178, 24);
			this.comboBox_ComPort.TabIndex = 65;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 22);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 64;
			this.label12.Text = "配置串口";
			// 
			// button_Reset_Com
			// 
			this.button_Reset_Com.AutoSize = true;
			this.button_Reset_Com.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Reset_Com.Location = new System.Drawing.Point(789, 32);
			this.button_Reset_Com.Name = "button_Reset_Com";
			this.button_Reset_Com.Size = new System.Drawing.Size(114, 35);
			this.button_Reset_Com.TabIndex = 16;
			this.button_Reset_Com.Text = "恢复出厂设置";
			this.button_Reset_Com.UseVisualStyleBackColor = true;
			this.button_Reset_Com.Click += new System.EventHandler(this.Button_Reset_ComClick);
			// 
			// button_Restart_Com
			// 
			this.button_Restart_Com.AutoSize = true;
			this.button_Restart_Com.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Restart_Com.Location = new System.Drawing.Point(670, 32);
			this.button_Restart_Com.Name = "button_Restart_Com";
			this.button_Restart_Com.Size = new System.Drawing.Size(112, 35);
			this.button_Restart_Com.TabIndex = 15;
			this.button_Restart_Com.Text = "重启设备";
			this.button_Restart_Com.UseVisualStyleBackColor = true;
			this.button_Restart_Com.Click += new System.EventHandler(this.Button_Restart_ComClick);
			// 
			// button_RefreshCom
			// 
			this.button_RefreshCom.AutoSize = true;
			this.button_RefreshCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_RefreshCom.Location = new System.Drawing.Point(190, 32);
			this.button_RefreshCom.Name = "button_RefreshCom";
			this.button_RefreshCom.Size = new System.Drawing.Size(114, 35);
			this.button_RefreshCom.TabIndex = 67;
			this.button_RefreshCom.Text = "刷新串口";
			this.button_RefreshCom.UseVisualStyleBackColor = true;
			this.button_RefreshCom.Click += new System.EventHandler(this.Button_RefreshComClick);
			// 
			// button_Cfg_Com
			// 
			this.button_Cfg_Com.AutoSize = true;
			this.button_Cfg_Com.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Cfg_Com.Location = new System.Drawing.Point(550, 32);
			this.button_Cfg_Com.Name = "button_Cfg_Com";
			this.button_Cfg_Com.Size = new System.Drawing.Size(114, 35);
			this.button_Cfg_Com.TabIndex = 14;
			this.button_Cfg_Com.Text = "配置网关";
			this.button_Cfg_Com.UseVisualStyleBackColor = true;
			this.button_Cfg_Com.Click += new System.EventHandler(this.Button_Cfg_ComClick);
			// 
			// button_Get_Com
			// 
			this.button_Get_Com.AutoSize = true;
			this.button_Get_Com.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Get_Com.Location = new System.Drawing.Point(430, 32);
			this.button_Get_Com.Name = "button_Get_Com";
			this.button_Get_Com.Size = new System.Drawing.Size(114, 35);
			this.button_Get_Com.TabIndex = 17;
			this.button_Get_Com.Text = "获取网关参数";
			this.button_Get_Com.UseVisualStyleBackColor = true;
			this.button_Get_Com.Click += new System.EventHandler(this.Button_Get_ComClick);
			// 
			// button_OpenCom
			// 
			this.button_OpenCom.AutoSize = true;
			this.button_OpenCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_OpenCom.Location = new System.Drawing.Point(310, 32);
			this.button_OpenCom.Name = "button_OpenCom";
			this.button_OpenCom.Size = new System.Drawing.Size(114, 35);
			this.button_OpenCom.TabIndex = 66;
			this.button_OpenCom.Text = "打开串口";
			this.button_OpenCom.UseVisualStyleBackColor = true;
			this.button_OpenCom.Click += new System.EventHandler(this.Button_OpenComClick);
			// 
			// button_Cfg_Net
			// 
			this.button_Cfg_Net.AutoSize = true;
			this.button_Cfg_Net.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Cfg_Net.Location = new System.Drawing.Point(743, 172);
			this.button_Cfg_Net.Margin = new System.Windows.Forms.Padding(4);
			this.button_Cfg_Net.Name = "button_Cfg_Net";
			this.button_Cfg_Net.Size = new System.Drawing.Size(92, 35);
			this.button_Cfg_Net.TabIndex = 75;
			this.button_Cfg_Net.Text = "配置网关";
			this.button_Cfg_Net.UseVisualStyleBackColor = true;
			this.button_Cfg_Net.Click += new System.EventHandler(this.Button_Cfg_NetClick);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.button_Cfg_Net);
			this.groupBox5.Controls.Add(this.button_Search_Net);
			this.groupBox5.Controls.Add(this.label65);
			this.groupBox5.Controls.Add(this.button_Get_Net);
			this.groupBox5.Controls.Add(this.label66);
			this.groupBox5.Controls.Add(this.listBox_Device);
			this.groupBox5.Controls.Add(this.label67);
			this.groupBox5.Controls.Add(this.label68);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.button_CANET410Get);
			this.groupBox5.Controls.Add(this.comboBox_NetCard);
			this.groupBox5.Controls.Add(this.label69);
			this.groupBox5.Controls.Add(this.button_CANET410Recover);
			this.groupBox5.Controls.Add(this.button_CANET410Search);
			this.groupBox5.Controls.Add(this.button_CANET410Reset);
			this.groupBox5.Controls.Add(this.button_CANET410Cfg);
			this.groupBox5.Location = new System.Drawing.Point(13, 538);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox5.Size = new System.Drawing.Size(908, 215);
			this.groupBox5.TabIndex = 106;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "网络中网关列表";
			// 
			// button_Search_Net
			// 
			this.button_Search_Net.AutoSize = true;
			this.button_Search_Net.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Search_Net.Location = new System.Drawing.Point(621, 74);
			this.button_Search_Net.Margin = new System.Windows.Forms.Padding(4);
			this.button_Search_Net.Name = "button_Search_Net";
			this.button_Search_Net.Size = new System.Drawing.Size(280, 35);
			this.button_Search_Net.TabIndex = 68;
			this.button_Search_Net.Text = "搜索网络中网关";
			this.button_Search_Net.UseVisualStyleBackColor = true;
			this.button_Search_Net.Click += new System.EventHandler(this.Button_Search_NetClick);
			// 
			// label65
			// 
			this.label65.AutoSize = true;
			this.label65.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label65.Location = new System.Drawing.Point(415, 23);
			this.label65.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(88, 16);
			this.label65.TabIndex = 12;
			this.label65.Text = "固件主版本";
			// 
			// button_Get_Net
			// 
			this.button_Get_Net.AutoSize = true;
			this.button_Get_Net.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Get_Net.Location = new System.Drawing.Point(621, 172);
			this.button_Get_Net.Margin = new System.Windows.Forms.Padding(4);
			this.button_Get_Net.Name = "button_Get_Net";
			this.button_Get_Net.Size = new System.Drawing.Size(114, 35);
			this.button_Get_Net.TabIndex = 76;
			this.button_Get_Net.Text = "获取网关参数";
			this.button_Get_Net.UseVisualStyleBackColor = true;
			this.button_Get_Net.Click += new System.EventHandler(this.Button_Get_NetClick);
			// 
			// label66
			// 
			this.label66.AutoSize = true;
			this.label66.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label66.Location = new System.Drawing.Point(328, 23);
			this.label66.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 16);
			this.label66.TabIndex = 10;
			this.label66.Text = "设备名称";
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
			this.listBox_Device.Size = new System.Drawing.Size(605, 164);
			this.listBox_Device.TabIndex = 9;
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label67.Location = new System.Drawing.Point(518, 23);
			this.label67.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(88, 16);
			this.label67.TabIndex = 8;
			this.label67.Text = "固件次版本";
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label68.Location = new System.Drawing.Point(195, 23);
			this.label68.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(56, 16);
			this.label68.TabIndex = 7;
			this.label68.Text = "IP地址";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(621, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(200, 16);
			this.label7.TabIndex = 69;
			this.label7.Text = "选择电脑和网关通讯的网卡";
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
			// comboBox_NetCard
			// 
			this.comboBox_NetCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_NetCard.FormattingEnabled = true;
			this.comboBox_NetCard.Items.AddRange(new object[] {
			"选择电脑和网关通讯的网卡"});
			this.comboBox_NetCard.Location = new System.Drawing.Point(621, 43);
			this.comboBox_NetCard.Name = "comboBox_NetCard";
			this.comboBox_NetCard.Size = new System.Drawing.Size(280, 24);
			this.comboBox_NetCard.TabIndex = 70;
			this.comboBox_NetCard.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
			// 
			// label69
			// 
			this.label69.AutoSize = true;
			this.label69.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label69.Location = new System.Drawing.Point(53, 23);
			this.label69.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(64, 16);
			this.label69.TabIndex = 6;
			this.label69.Text = "MAC地址";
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
			// serialPort_Cfg
			// 
			this.serialPort_Cfg.ReadBufferSize = 512;
			this.serialPort_Cfg.WriteBufferSize = 512;
			this.serialPort_Cfg.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CfgDataReceived);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.button_Get_Com);
			this.groupBox1.Controls.Add(this.button_Cfg_Com);
			this.groupBox1.Controls.Add(this.button_OpenCom);
			this.groupBox1.Controls.Add(this.button_Restart_Com);
			this.groupBox1.Controls.Add(this.button_RefreshCom);
			this.groupBox1.Controls.Add(this.button_Reset_Com);
			this.groupBox1.Controls.Add(this.comboBox_ComPort);
			this.groupBox1.Location = new System.Drawing.Point(12, 455);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(909, 76);
			this.groupBox1.TabIndex = 107;
			this.groupBox1.TabStop = false;
			// 
			// comboBox_CmdMonitor
			// 
			this.comboBox_CmdMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CmdMonitor.FormattingEnabled = true;
			this.comboBox_CmdMonitor.Items.AddRange(new object[] {
			"使能监控",
			"失能监控"});
			this.comboBox_CmdMonitor.Location = new System.Drawing.Point(434, 419);
			this.comboBox_CmdMonitor.Name = "comboBox_CmdMonitor";
			this.comboBox_CmdMonitor.Size = new System.Drawing.Size(121, 24);
			this.comboBox_CmdMonitor.TabIndex = 105;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(244, 422);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(184, 16);
			this.label18.TabIndex = 105;
			this.label18.Text = "主站模式下指令状态监控";
			// 
			// checkBox_TCP
			// 
			this.checkBox_TCP.AutoSize = true;
			this.checkBox_TCP.ForeColor = System.Drawing.Color.Red;
			this.checkBox_TCP.Location = new System.Drawing.Point(22, 421);
			this.checkBox_TCP.Name = "checkBox_TCP";
			this.checkBox_TCP.Size = new System.Drawing.Size(203, 20);
			this.checkBox_TCP.TabIndex = 109;
			this.checkBox_TCP.Text = "EtherCAT-ModbusTCP产品";
			this.checkBox_TCP.UseVisualStyleBackColor = true;
			this.checkBox_TCP.CheckedChanged += new System.EventHandler(this.CheckBox_TCPCheckedChanged);
			// 
			// PN_ECAT_MODBUS_4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(947, 538);
			this.Controls.Add(this.checkBox_TCP);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.comboBox_CmdMonitor);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_Map);
			this.Controls.Add(this.button_ReadCfg);
			this.Controls.Add(this.tabControl_Main);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.button_SaveCfg);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.Name = "PN_ECAT_MODBUS_4";
			this.Text = "ECAT_MODBUS(TCP) v1.2(2.5M)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PN_ECAT_MODBUS_4FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PN_ECAT_MODBUS_4FormClosed);
			this.tabControl_Main.ResumeLayout(false);
			this.tabPage_1.ResumeLayout(false);
			this.tabPage_1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_1)).EndInit();
			this.tabPage_2.ResumeLayout(false);
			this.tabPage_2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_2)).EndInit();
			this.tabPage_3.ResumeLayout(false);
			this.tabPage_3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_3)).EndInit();
			this.tabPage_4.ResumeLayout(false);
			this.tabPage_4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_CmdList_4)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TabControl tabControl_Main;
		private System.Windows.Forms.TabPage tabPage_1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox textBox_WrTryNum_1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textBox_TimoMs_1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox_IdleMs_1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_Mode_1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox_SlvID_1;
		private System.Windows.Forms.Label label_StopBit_1;
		private System.Windows.Forms.ComboBox comboBox_StopBit_1;
		private System.Windows.Forms.Label label_ParityBit_1;
		private System.Windows.Forms.ComboBox comboBox_ParityBit_1;
		private System.Windows.Forms.Label label_DataBit_1;
		private System.Windows.Forms.DataGridView dataGridView_CmdList_1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
		private System.Windows.Forms.DataGridViewComboBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private System.Windows.Forms.Label label_Baud_1;
		private System.Windows.Forms.ComboBox comboBox_Baud_1;
		private System.Windows.Forms.ComboBox comboBox_DataBit_1;
		private System.Windows.Forms.Button button_RefreshCom;
		private System.Windows.Forms.Button button_OpenCom;
		private System.Windows.Forms.ComboBox comboBox_ComPort;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button button_Reset_Com;
		private System.Windows.Forms.Button button_Restart_Com;
		private System.Windows.Forms.Button button_Cfg_Com;
		private System.Windows.Forms.Button button_Get_Com;
		private System.Windows.Forms.DataGridViewTextBoxColumn 数据地址;
		private System.Windows.Forms.Button button_Search_Net;
		private System.Windows.Forms.ComboBox comboBox_NetCard;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button button_Get_Net;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox textBox_CmdNum_1;
		private System.Windows.Forms.Button button_Cfg_Net;
		private System.Windows.Forms.TabPage tabPage_2;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBox_CmdNum_2;
		private System.Windows.Forms.TextBox textBox_WrTryNum_2;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox textBox_TimoMs_2;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox textBox_IdleMs_2;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.ComboBox comboBox_Mode_2;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox textBox_SlvID_2;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.ComboBox comboBox_StopBit_2;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.ComboBox comboBox_ParityBit_2;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.DataGridView dataGridView_CmdList_2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.ComboBox comboBox_Baud_2;
		private System.Windows.Forms.ComboBox comboBox_DataBit_2;
		private System.Windows.Forms.TabPage tabPage_3;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox textBox_CmdNum_3;
		private System.Windows.Forms.TextBox textBox_WrTryNum_3;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox textBox_TimoMs_3;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox textBox_IdleMs_3;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.ComboBox comboBox_Mode_3;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox textBox_SlvID_3;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.ComboBox comboBox_StopBit_3;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.ComboBox comboBox_ParityBit_3;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.DataGridView dataGridView_CmdList_3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.ComboBox comboBox_Baud_3;
		private System.Windows.Forms.ComboBox comboBox_DataBit_3;
		private System.Windows.Forms.TabPage tabPage_4;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.TextBox textBox_CmdNum_4;
		private System.Windows.Forms.TextBox textBox_WrTryNum_4;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.TextBox textBox_TimoMs_4;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.TextBox textBox_IdleMs_4;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.ComboBox comboBox_Mode_4;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.TextBox textBox_SlvID_4;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.ComboBox comboBox_StopBit_4;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.ComboBox comboBox_ParityBit_4;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
		private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.ComboBox comboBox_Baud_4;
		private System.Windows.Forms.ComboBox comboBox_DataBit_4;
		private System.Windows.Forms.DataGridView dataGridView_CmdList_4;
		private System.IO.Ports.SerialPort serialPort_Cfg;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.ListBox listBox_Device;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.Button button_CANET410Get;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Button button_CANET410Recover;
		private System.Windows.Forms.Button button_CANET410Search;
		private System.Windows.Forms.Button button_CANET410Reset;
		private System.Windows.Forms.Button button_CANET410Cfg;
		private System.Windows.Forms.Button button_Map;
		private System.Windows.Forms.Button button_ReadCfg;
		private System.Windows.Forms.Button button_SaveCfg;
		private System.Windows.Forms.OpenFileDialog openFileDialog_CfgFile;
		private System.Windows.Forms.SaveFileDialog saveFileDialog_CfgFile;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox_CmdMonitor;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox checkBox_TCP;
	}
}
