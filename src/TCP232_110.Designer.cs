namespace IxsaNor
{
    partial class TCP232_110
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
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.progressBar_TCP110Update = new System.Windows.Forms.ProgressBar();
            this.button_Get = new System.Windows.Forms.Button();
            this.button_Update = new System.Windows.Forms.Button();
            this.button_Recover = new System.Windows.Forms.Button();
            this.button_Search = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this.button_Cfg = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.listBox_TCP232_110 = new System.Windows.Forms.ListBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.button_CANET410Get = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.button_CANET410Recover = new System.Windows.Forms.Button();
            this.button_CANET410Search = new System.Windows.Forms.Button();
            this.button_CANET410Reset = new System.Windows.Forms.Button();
            this.button_CANET410Cfg = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_ModifyMac = new System.Windows.Forms.CheckBox();
            this.comboBox_UParity = new System.Windows.Forms.ComboBox();
            this.comboBox_UStop = new System.Windows.Forms.ComboBox();
            this.comboBox_RType = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_RDomain = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_Passwd = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_RIp = new System.Windows.Forms.TextBox();
            this.comboBox_DHCP = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_LPort = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_Admin = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox_Mode = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.textBox_DevId = new System.Windows.Forms.TextBox();
            this.textBox_HTime = new System.Windows.Forms.TextBox();
            this.textBox_HContent = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_DNS1 = new System.Windows.Forms.TextBox();
            this.textBox_Mac = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_UData = new System.Windows.Forms.ComboBox();
            this.textBox_DNS2 = new System.Windows.Forms.TextBox();
            this.textBox_SubMask = new System.Windows.Forms.TextBox();
            this.comboBox_UBaud = new System.Windows.Forms.ComboBox();
            this.textBox_RPort = new System.Windows.Forms.TextBox();
            this.textBox_Gw = new System.Windows.Forms.TextBox();
            this.textBox_LIp = new System.Windows.Forms.TextBox();
            this.comboBox_UPort = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.openFileDialog_NewBin = new System.Windows.Forms.OpenFileDialog();
            this.comboBox_NetCard = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.progressBar_TCP110Update);
            this.groupBox5.Controls.Add(this.button_Get);
            this.groupBox5.Controls.Add(this.button_Update);
            this.groupBox5.Controls.Add(this.button_Recover);
            this.groupBox5.Controls.Add(this.button_Search);
            this.groupBox5.Controls.Add(this.button_Reset);
            this.groupBox5.Controls.Add(this.button_Cfg);
            this.groupBox5.Controls.Add(this.label60);
            this.groupBox5.Controls.Add(this.label56);
            this.groupBox5.Controls.Add(this.listBox_TCP232_110);
            this.groupBox5.Controls.Add(this.label57);
            this.groupBox5.Controls.Add(this.label58);
            this.groupBox5.Controls.Add(this.button_CANET410Get);
            this.groupBox5.Controls.Add(this.label59);
            this.groupBox5.Controls.Add(this.button_CANET410Recover);
            this.groupBox5.Controls.Add(this.button_CANET410Search);
            this.groupBox5.Controls.Add(this.button_CANET410Reset);
            this.groupBox5.Controls.Add(this.button_CANET410Cfg);
            this.groupBox5.Location = new System.Drawing.Point(14, 402);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(601, 256);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "设备列表";
            this.groupBox5.Enter += new System.EventHandler(this.GroupBox5Enter);
            // 
            // progressBar_TCP110Update
            // 
            this.progressBar_TCP110Update.Location = new System.Drawing.Point(32, 112);
            this.progressBar_TCP110Update.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar_TCP110Update.Name = "progressBar_TCP110Update";
            this.progressBar_TCP110Update.Size = new System.Drawing.Size(540, 27);
            this.progressBar_TCP110Update.TabIndex = 18;
            // 
            // button_Get
            // 
            this.button_Get.AutoSize = true;
            this.button_Get.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Get.Location = new System.Drawing.Point(102, 213);
            this.button_Get.Margin = new System.Windows.Forms.Padding(4);
            this.button_Get.Name = "button_Get";
            this.button_Get.Size = new System.Drawing.Size(101, 31);
            this.button_Get.TabIndex = 17;
            this.button_Get.Text = "获取设备参数";
            this.button_Get.UseVisualStyleBackColor = true;
            this.button_Get.Click += new System.EventHandler(this.Button_TCP110GetClick);
            // 
            // button_Update
            // 
            this.button_Update.AutoSize = true;
            this.button_Update.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Update.Location = new System.Drawing.Point(518, 213);
            this.button_Update.Margin = new System.Windows.Forms.Padding(4);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(73, 31);
            this.button_Update.TabIndex = 17;
            this.button_Update.Text = "固件升级";
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.Button_TCP110UpdateClick);
            // 
            // button_Recover
            // 
            this.button_Recover.AutoSize = true;
            this.button_Recover.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Recover.Location = new System.Drawing.Point(402, 213);
            this.button_Recover.Margin = new System.Windows.Forms.Padding(4);
            this.button_Recover.Name = "button_Recover";
            this.button_Recover.Size = new System.Drawing.Size(101, 31);
            this.button_Recover.TabIndex = 16;
            this.button_Recover.Text = "恢复出厂设置";
            this.button_Recover.UseVisualStyleBackColor = true;
            this.button_Recover.Click += new System.EventHandler(this.Button_TCP110RecoverClick);
            // 
            // button_Search
            // 
            this.button_Search.AutoSize = true;
            this.button_Search.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Search.Location = new System.Drawing.Point(13, 213);
            this.button_Search.Margin = new System.Windows.Forms.Padding(4);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(73, 31);
            this.button_Search.TabIndex = 13;
            this.button_Search.Text = "搜索设备";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.Button_TCP110SearchClick);
            // 
            // button_Reset
            // 
            this.button_Reset.AutoSize = true;
            this.button_Reset.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Reset.Location = new System.Drawing.Point(312, 213);
            this.button_Reset.Margin = new System.Windows.Forms.Padding(4);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(73, 31);
            this.button_Reset.TabIndex = 15;
            this.button_Reset.Text = "重启设备";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.Button_TCP110ResetClick);
            // 
            // button_Cfg
            // 
            this.button_Cfg.AutoSize = true;
            this.button_Cfg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Cfg.Location = new System.Drawing.Point(219, 213);
            this.button_Cfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_Cfg.Name = "button_Cfg";
            this.button_Cfg.Size = new System.Drawing.Size(73, 31);
            this.button_Cfg.TabIndex = 14;
            this.button_Cfg.Text = "配置设备";
            this.button_Cfg.UseVisualStyleBackColor = true;
            this.button_Cfg.Click += new System.EventHandler(this.Button_TCP110CfgClick);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(437, 20);
            this.label60.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(63, 14);
            this.label60.TabIndex = 12;
            this.label60.Text = "固件版本";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new System.Drawing.Point(357, 20);
            this.label56.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(63, 14);
            this.label56.TabIndex = 10;
            this.label56.Text = "设备名称";
            // 
            // listBox_TCP232_110
            // 
            this.listBox_TCP232_110.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox_TCP232_110.FormattingEnabled = true;
            this.listBox_TCP232_110.ItemHeight = 16;
            this.listBox_TCP232_110.Location = new System.Drawing.Point(10, 41);
            this.listBox_TCP232_110.Margin = new System.Windows.Forms.Padding(4);
            this.listBox_TCP232_110.Name = "listBox_TCP232_110";
            this.listBox_TCP232_110.ScrollAlwaysVisible = true;
            this.listBox_TCP232_110.Size = new System.Drawing.Size(581, 164);
            this.listBox_TCP232_110.TabIndex = 9;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label57.Location = new System.Drawing.Point(507, 20);
            this.label57.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(49, 14);
            this.label57.TabIndex = 8;
            this.label57.Text = "设备ID";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label58.Location = new System.Drawing.Point(224, 20);
            this.label58.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(49, 14);
            this.label58.TabIndex = 7;
            this.label58.Text = "IP地址";
            // 
            // button_CANET410Get
            // 
            this.button_CANET410Get.AutoSize = true;
            this.button_CANET410Get.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Get.Location = new System.Drawing.Point(113, 570);
            this.button_CANET410Get.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Get.Name = "button_CANET410Get";
            this.button_CANET410Get.Size = new System.Drawing.Size(133, 31);
            this.button_CANET410Get.TabIndex = 11;
            this.button_CANET410Get.Text = "获取设备参数";
            this.button_CANET410Get.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(66, 20);
            this.label59.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(56, 14);
            this.label59.TabIndex = 6;
            this.label59.Text = "MAC地址";
            // 
            // button_CANET410Recover
            // 
            this.button_CANET410Recover.AutoSize = true;
            this.button_CANET410Recover.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Recover.Location = new System.Drawing.Point(458, 570);
            this.button_CANET410Recover.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Recover.Name = "button_CANET410Recover";
            this.button_CANET410Recover.Size = new System.Drawing.Size(133, 31);
            this.button_CANET410Recover.TabIndex = 10;
            this.button_CANET410Recover.Text = "恢复出厂设置";
            this.button_CANET410Recover.UseVisualStyleBackColor = true;
            // 
            // button_CANET410Search
            // 
            this.button_CANET410Search.AutoSize = true;
            this.button_CANET410Search.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Search.Location = new System.Drawing.Point(10, 570);
            this.button_CANET410Search.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Search.Name = "button_CANET410Search";
            this.button_CANET410Search.Size = new System.Drawing.Size(95, 31);
            this.button_CANET410Search.TabIndex = 7;
            this.button_CANET410Search.Text = "搜索设备";
            this.button_CANET410Search.UseVisualStyleBackColor = true;
            // 
            // button_CANET410Reset
            // 
            this.button_CANET410Reset.AutoSize = true;
            this.button_CANET410Reset.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Reset.Location = new System.Drawing.Point(356, 570);
            this.button_CANET410Reset.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Reset.Name = "button_CANET410Reset";
            this.button_CANET410Reset.Size = new System.Drawing.Size(95, 31);
            this.button_CANET410Reset.TabIndex = 9;
            this.button_CANET410Reset.Text = "重启设备";
            this.button_CANET410Reset.UseVisualStyleBackColor = true;
            // 
            // button_CANET410Cfg
            // 
            this.button_CANET410Cfg.AutoSize = true;
            this.button_CANET410Cfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CANET410Cfg.Location = new System.Drawing.Point(253, 570);
            this.button_CANET410Cfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_CANET410Cfg.Name = "button_CANET410Cfg";
            this.button_CANET410Cfg.Size = new System.Drawing.Size(95, 31);
            this.button_CANET410Cfg.TabIndex = 8;
            this.button_CANET410Cfg.Text = "配置设备";
            this.button_CANET410Cfg.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_ModifyMac);
            this.groupBox1.Controls.Add(this.comboBox_UParity);
            this.groupBox1.Controls.Add(this.comboBox_UStop);
            this.groupBox1.Controls.Add(this.comboBox_RType);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.textBox_RDomain);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.textBox_Passwd);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.textBox_RIp);
            this.groupBox1.Controls.Add(this.comboBox_DHCP);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.textBox_LPort);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBox_Admin);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.comboBox_Mode);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.textBox_DevId);
            this.groupBox1.Controls.Add(this.textBox_HTime);
            this.groupBox1.Controls.Add(this.textBox_HContent);
            this.groupBox1.Controls.Add(this.label61);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBox_DNS1);
            this.groupBox1.Controls.Add(this.textBox_Mac);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.comboBox_UData);
            this.groupBox1.Controls.Add(this.textBox_DNS2);
            this.groupBox1.Controls.Add(this.textBox_SubMask);
            this.groupBox1.Controls.Add(this.comboBox_UBaud);
            this.groupBox1.Controls.Add(this.textBox_RPort);
            this.groupBox1.Controls.Add(this.textBox_Gw);
            this.groupBox1.Controls.Add(this.textBox_LIp);
            this.groupBox1.Controls.Add(this.comboBox_UPort);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(14, 14);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(601, 382);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "参数设置";
            // 
            // checkBox_ModifyMac
            // 
            this.checkBox_ModifyMac.AutoSize = true;
            this.checkBox_ModifyMac.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_ModifyMac.ForeColor = System.Drawing.Color.Red;
            this.checkBox_ModifyMac.Location = new System.Drawing.Point(274, 215);
            this.checkBox_ModifyMac.Name = "checkBox_ModifyMac";
            this.checkBox_ModifyMac.Size = new System.Drawing.Size(103, 18);
            this.checkBox_ModifyMac.TabIndex = 84;
            this.checkBox_ModifyMac.Text = "修改MAC地址";
            this.checkBox_ModifyMac.UseVisualStyleBackColor = true;
            this.checkBox_ModifyMac.CheckedChanged += new System.EventHandler(this.CheckBox_ModifyMacCheckedChanged);
            // 
            // comboBox_UParity
            // 
            this.comboBox_UParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UParity.FormattingEnabled = true;
            this.comboBox_UParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.comboBox_UParity.Location = new System.Drawing.Point(442, 181);
            this.comboBox_UParity.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_UParity.Name = "comboBox_UParity";
            this.comboBox_UParity.Size = new System.Drawing.Size(56, 22);
            this.comboBox_UParity.TabIndex = 58;
            // 
            // comboBox_UStop
            // 
            this.comboBox_UStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UStop.FormattingEnabled = true;
            this.comboBox_UStop.Items.AddRange(new object[] {
            "0.5",
            "1",
            "1.5",
            "2"});
            this.comboBox_UStop.Location = new System.Drawing.Point(505, 181);
            this.comboBox_UStop.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_UStop.Name = "comboBox_UStop";
            this.comboBox_UStop.Size = new System.Drawing.Size(49, 22);
            this.comboBox_UStop.TabIndex = 57;
            // 
            // comboBox_RType
            // 
            this.comboBox_RType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RType.Enabled = false;
            this.comboBox_RType.FormattingEnabled = true;
            this.comboBox_RType.Items.AddRange(new object[] {
            "IP地址",
            "域名地址"});
            this.comboBox_RType.Location = new System.Drawing.Point(104, 276);
            this.comboBox_RType.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_RType.Name = "comboBox_RType";
            this.comboBox_RType.Size = new System.Drawing.Size(140, 22);
            this.comboBox_RType.TabIndex = 56;
            this.comboBox_RType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_TCP110RemoteTypeSelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(463, 249);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 14);
            this.label24.TabIndex = 55;
            this.label24.Text = "(0-7200)S";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(456, 91);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 14);
            this.label23.TabIndex = 54;
            this.label23.Text = "(0-65535)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(182, 248);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 14);
            this.label22.TabIndex = 53;
            this.label22.Text = "(0-65535)";
            // 
            // textBox_RDomain
            // 
            this.textBox_RDomain.Enabled = false;
            this.textBox_RDomain.Location = new System.Drawing.Point(104, 339);
            this.textBox_RDomain.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_RDomain.MaxLength = 23;
            this.textBox_RDomain.Name = "textBox_RDomain";
            this.textBox_RDomain.Size = new System.Drawing.Size(140, 23);
            this.textBox_RDomain.TabIndex = 52;
            this.textBox_RDomain.Text = "www.baidu.com";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(7, 342);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 14);
            this.label16.TabIndex = 51;
            this.label16.Text = "目标域名地址";
            // 
            // textBox_Passwd
            // 
            this.textBox_Passwd.Location = new System.Drawing.Point(385, 339);
            this.textBox_Passwd.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Passwd.MaxLength = 10;
            this.textBox_Passwd.Name = "textBox_Passwd";
            this.textBox_Passwd.Size = new System.Drawing.Size(140, 23);
            this.textBox_Passwd.TabIndex = 50;
            this.textBox_Passwd.Text = "admin";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(274, 343);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(105, 14);
            this.label21.TabIndex = 49;
            this.label21.Text = "网  页  密  码";
            // 
            // textBox_RIp
            // 
            this.textBox_RIp.Enabled = false;
            this.textBox_RIp.Location = new System.Drawing.Point(104, 307);
            this.textBox_RIp.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_RIp.MaxLength = 15;
            this.textBox_RIp.Name = "textBox_RIp";
            this.textBox_RIp.Size = new System.Drawing.Size(140, 23);
            this.textBox_RIp.TabIndex = 29;
            this.textBox_RIp.Text = "192.168.1.3";
            // 
            // comboBox_DHCP
            // 
            this.comboBox_DHCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DHCP.FormattingEnabled = true;
            this.comboBox_DHCP.Items.AddRange(new object[] {
            "静态IP",
            "动态获取IP"});
            this.comboBox_DHCP.Location = new System.Drawing.Point(104, 88);
            this.comboBox_DHCP.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_DHCP.Name = "comboBox_DHCP";
            this.comboBox_DHCP.Size = new System.Drawing.Size(140, 22);
            this.comboBox_DHCP.TabIndex = 1;
            this.comboBox_DHCP.SelectedIndexChanged += new System.EventHandler(this.ComboBox_TCP110IpTypeSelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 311);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 14);
            this.label10.TabIndex = 28;
            this.label10.Text = "目标 IP 地址";
            // 
            // textBox_LPort
            // 
            this.textBox_LPort.Location = new System.Drawing.Point(104, 244);
            this.textBox_LPort.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_LPort.MaxLength = 5;
            this.textBox_LPort.Name = "textBox_LPort";
            this.textBox_LPort.Size = new System.Drawing.Size(70, 23);
            this.textBox_LPort.TabIndex = 27;
            this.textBox_LPort.Text = "5000";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(274, 311);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(105, 14);
            this.label20.TabIndex = 47;
            this.label20.Text = "网  页  账  号";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 217);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 14);
            this.label9.TabIndex = 26;
            this.label9.Text = "MAC 地 址";
            // 
            // textBox_Admin
            // 
            this.textBox_Admin.Location = new System.Drawing.Point(384, 308);
            this.textBox_Admin.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Admin.MaxLength = 10;
            this.textBox_Admin.Name = "textBox_Admin";
            this.textBox_Admin.Size = new System.Drawing.Size(141, 23);
            this.textBox_Admin.TabIndex = 48;
            this.textBox_Admin.Text = "admin";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(274, 280);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 45;
            this.label19.Text = "心跳内容";
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Mode.FormattingEnabled = true;
            this.comboBox_Mode.Items.AddRange(new object[] {
            "TCP Server",
            "TCP Client",
            "UDP Server",
            "UDP Client",
            "Modbus TCP Server",
            "Modbus TCP Client"});
            this.comboBox_Mode.Location = new System.Drawing.Point(104, 57);
            this.comboBox_Mode.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.Size = new System.Drawing.Size(140, 22);
            this.comboBox_Mode.TabIndex = 25;
            this.comboBox_Mode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_TCP110ModeSelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(274, 249);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(98, 14);
            this.label18.TabIndex = 43;
            this.label18.Text = "超时/心跳时间";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(274, 60);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 14);
            this.label12.TabIndex = 32;
            this.label12.Text = "备选DNS服务器";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(274, 186);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 14);
            this.label17.TabIndex = 41;
            this.label17.Text = "数据/校验/停止";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(274, 91);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 14);
            this.label13.TabIndex = 34;
            this.label13.Text = "目  标  端  口";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(274, 154);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 14);
            this.label15.TabIndex = 38;
            this.label15.Text = "串  口  速  率";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(274, 122);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(105, 14);
            this.label14.TabIndex = 36;
            this.label14.Text = "串  口  选  择";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 60);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 14);
            this.label8.TabIndex = 24;
            this.label8.Text = "工 作 方 式";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(182, 29);
            this.label62.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(56, 14);
            this.label62.TabIndex = 23;
            this.label62.Text = "(0-255)";
            // 
            // textBox_DevId
            // 
            this.textBox_DevId.Location = new System.Drawing.Point(104, 25);
            this.textBox_DevId.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_DevId.MaxLength = 3;
            this.textBox_DevId.Name = "textBox_DevId";
            this.textBox_DevId.Size = new System.Drawing.Size(70, 23);
            this.textBox_DevId.TabIndex = 22;
            this.textBox_DevId.Text = "1";
            // 
            // textBox_HTime
            // 
            this.textBox_HTime.Location = new System.Drawing.Point(384, 246);
            this.textBox_HTime.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_HTime.MaxLength = 4;
            this.textBox_HTime.Name = "textBox_HTime";
            this.textBox_HTime.Size = new System.Drawing.Size(71, 23);
            this.textBox_HTime.TabIndex = 46;
            this.textBox_HTime.Text = "0";
            // 
            // textBox_HContent
            // 
            this.textBox_HContent.Enabled = false;
            this.textBox_HContent.Location = new System.Drawing.Point(385, 277);
            this.textBox_HContent.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_HContent.MaxLength = 17;
            this.textBox_HContent.Name = "textBox_HContent";
            this.textBox_HContent.Size = new System.Drawing.Size(140, 23);
            this.textBox_HContent.TabIndex = 44;
            this.textBox_HContent.Text = "www.baidu.com";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(7, 29);
            this.label61.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(63, 14);
            this.label61.TabIndex = 21;
            this.label61.Text = "设 备 ID";
            this.label61.Click += new System.EventHandler(this.Label61Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(274, 29);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(98, 14);
            this.label11.TabIndex = 30;
            this.label11.Text = "首选DNS服务器";
            this.label11.Click += new System.EventHandler(this.Label11Click);
            // 
            // textBox_DNS1
            // 
            this.textBox_DNS1.Enabled = false;
            this.textBox_DNS1.Location = new System.Drawing.Point(385, 25);
            this.textBox_DNS1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_DNS1.MaxLength = 15;
            this.textBox_DNS1.Name = "textBox_DNS1";
            this.textBox_DNS1.Size = new System.Drawing.Size(140, 23);
            this.textBox_DNS1.TabIndex = 31;
            this.textBox_DNS1.Text = "192.168.1.1";
            // 
            // textBox_Mac
            // 
            this.textBox_Mac.Enabled = false;
            this.textBox_Mac.ForeColor = System.Drawing.Color.Red;
            this.textBox_Mac.Location = new System.Drawing.Point(104, 213);
            this.textBox_Mac.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Mac.MaxLength = 17;
            this.textBox_Mac.Name = "textBox_Mac";
            this.textBox_Mac.Size = new System.Drawing.Size(140, 23);
            this.textBox_Mac.TabIndex = 10;
            this.textBox_Mac.Text = "80:01:01:02:03:04";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 186);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "网 关 地 址";
            // 
            // comboBox_UData
            // 
            this.comboBox_UData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UData.FormattingEnabled = true;
            this.comboBox_UData.Items.AddRange(new object[] {
            "8"});
            this.comboBox_UData.Location = new System.Drawing.Point(385, 181);
            this.comboBox_UData.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_UData.Name = "comboBox_UData";
            this.comboBox_UData.Size = new System.Drawing.Size(50, 22);
            this.comboBox_UData.TabIndex = 42;
            // 
            // textBox_DNS2
            // 
            this.textBox_DNS2.Enabled = false;
            this.textBox_DNS2.Location = new System.Drawing.Point(385, 57);
            this.textBox_DNS2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_DNS2.MaxLength = 15;
            this.textBox_DNS2.Name = "textBox_DNS2";
            this.textBox_DNS2.Size = new System.Drawing.Size(140, 23);
            this.textBox_DNS2.TabIndex = 33;
            this.textBox_DNS2.Text = "8.8.8.8";
            // 
            // textBox_SubMask
            // 
            this.textBox_SubMask.Location = new System.Drawing.Point(104, 150);
            this.textBox_SubMask.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_SubMask.MaxLength = 15;
            this.textBox_SubMask.Name = "textBox_SubMask";
            this.textBox_SubMask.Size = new System.Drawing.Size(140, 23);
            this.textBox_SubMask.TabIndex = 10;
            this.textBox_SubMask.Text = "255.255.255.0";
            // 
            // comboBox_UBaud
            // 
            this.comboBox_UBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UBaud.FormattingEnabled = true;
            this.comboBox_UBaud.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.comboBox_UBaud.Location = new System.Drawing.Point(385, 150);
            this.comboBox_UBaud.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_UBaud.Name = "comboBox_UBaud";
            this.comboBox_UBaud.Size = new System.Drawing.Size(140, 22);
            this.comboBox_UBaud.TabIndex = 39;
            // 
            // textBox_RPort
            // 
            this.textBox_RPort.Enabled = false;
            this.textBox_RPort.Location = new System.Drawing.Point(385, 88);
            this.textBox_RPort.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_RPort.MaxLength = 5;
            this.textBox_RPort.Name = "textBox_RPort";
            this.textBox_RPort.Size = new System.Drawing.Size(70, 23);
            this.textBox_RPort.TabIndex = 35;
            this.textBox_RPort.Text = "6000";
            // 
            // textBox_Gw
            // 
            this.textBox_Gw.Location = new System.Drawing.Point(104, 181);
            this.textBox_Gw.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Gw.MaxLength = 15;
            this.textBox_Gw.Name = "textBox_Gw";
            this.textBox_Gw.Size = new System.Drawing.Size(140, 23);
            this.textBox_Gw.TabIndex = 8;
            this.textBox_Gw.Text = "192.168.1.1";
            // 
            // textBox_LIp
            // 
            this.textBox_LIp.Location = new System.Drawing.Point(104, 118);
            this.textBox_LIp.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_LIp.MaxLength = 15;
            this.textBox_LIp.Name = "textBox_LIp";
            this.textBox_LIp.Size = new System.Drawing.Size(140, 23);
            this.textBox_LIp.TabIndex = 7;
            this.textBox_LIp.Text = "192.168.1.37";
            this.textBox_LIp.TextChanged += new System.EventHandler(this.TextBox_TCP110IpAddTextChanged);
            // 
            // comboBox_UPort
            // 
            this.comboBox_UPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_UPort.FormattingEnabled = true;
            this.comboBox_UPort.Items.AddRange(new object[] {
            "232口",
            "485口"});
            this.comboBox_UPort.Location = new System.Drawing.Point(385, 119);
            this.comboBox_UPort.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_UPort.Name = "comboBox_UPort";
            this.comboBox_UPort.Size = new System.Drawing.Size(140, 22);
            this.comboBox_UPort.TabIndex = 37;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 91);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "动态/静态IP";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 154);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "子 网 掩 码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 248);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "设 备 端 口";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 122);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "设 备 地 址";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 279);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "目标地址类型";
            // 
            // openFileDialog_NewBin
            // 
            this.openFileDialog_NewBin.FileName = "openFileDialog_NewBin";
            // 
            // comboBox_NetCard
            // 
            this.comboBox_NetCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NetCard.FormattingEnabled = true;
            this.comboBox_NetCard.Items.AddRange(new object[] {
            "选择电脑和网关通讯的网卡"});
            this.comboBox_NetCard.Location = new System.Drawing.Point(623, 443);
            this.comboBox_NetCard.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_NetCard.Name = "comboBox_NetCard";
            this.comboBox_NetCard.Size = new System.Drawing.Size(326, 22);
            this.comboBox_NetCard.TabIndex = 19;
            this.comboBox_NetCard.SelectedIndexChanged += new System.EventHandler(this.ComboBox_NetCardSelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(622, 423);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 14);
            this.label1.TabIndex = 18;
            this.label1.Text = "选择电脑和网关通讯的网卡";
            // 
            // TCP232_110
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 672);
            this.Controls.Add(this.comboBox_NetCard);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "TCP232_110";
            this.Text = "TCP232-110 v4.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCP232_110FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TCP232_110FormClosed);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_Mac;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_SubMask;
        private System.Windows.Forms.TextBox textBox_Gw;
        private System.Windows.Forms.TextBox textBox_LIp;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_DHCP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_RIp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_LPort;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_Mode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBox_DevId;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBox_DNS1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ListBox listBox_TCP232_110;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Button button_CANET410Get;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Button button_CANET410Recover;
        private System.Windows.Forms.Button button_CANET410Search;
        private System.Windows.Forms.Button button_CANET410Reset;
        private System.Windows.Forms.Button button_CANET410Cfg;
        private System.Windows.Forms.TextBox textBox_Passwd;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_Admin;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_HTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_HContent;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox_UData;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBox_UBaud;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBox_UPort;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_RPort;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_DNS2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_RDomain;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBox_RType;
        private System.Windows.Forms.ComboBox comboBox_UParity;
        private System.Windows.Forms.ComboBox comboBox_UStop;
        private System.Windows.Forms.Button button_Get;
        private System.Windows.Forms.Button button_Recover;
        private System.Windows.Forms.Button button_Search;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.Button button_Cfg;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.OpenFileDialog openFileDialog_NewBin;
        private System.Windows.Forms.ProgressBar progressBar_TCP110Update;
        private System.Windows.Forms.ComboBox comboBox_NetCard;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_ModifyMac;
    }
}
