namespace IxsaNor
{
    partial class PN_CANOPEN
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("网关参数");
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button_ReadCfg = new System.Windows.Forms.Button();
            this.button_SaveCfg = new System.Windows.Forms.Button();
            this.button_PnMap = new System.Windows.Forms.Button();
            this.dataGridView_Master = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.treeView_Slave = new System.Windows.Forms.TreeView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dataGridView_SlvMapPn = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dataGridView_PdoMapPn = new System.Windows.Forms.DataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGridView_SdoMapPn = new System.Windows.Forms.DataGridView();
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
            this.button_GetGw = new System.Windows.Forms.Button();
            this.button_CfgGw = new System.Windows.Forms.Button();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button_Get_Com = new System.Windows.Forms.Button();
            this.button_Cfg_Com = new System.Windows.Forms.Button();
            this.button_OpenCom = new System.Windows.Forms.Button();
            this.button_Restart_Com = new System.Windows.Forms.Button();
            this.button_RefreshCom = new System.Windows.Forms.Button();
            this.button_Reset_Com = new System.Windows.Forms.Button();
            this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
            this.serialPort_Cfg = new System.IO.Ports.SerialPort(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.索引 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.groupBox1.SuspendLayout();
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
            this.tabPage1.Controls.Add(this.dataGridView_Master);
            this.tabPage1.Controls.Add(this.treeView_Slave);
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
            this.button_ReadCfg.Location = new System.Drawing.Point(624, 454);
            this.button_ReadCfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_ReadCfg.Name = "button_ReadCfg";
            this.button_ReadCfg.Size = new System.Drawing.Size(300, 35);
            this.button_ReadCfg.TabIndex = 26;
            this.button_ReadCfg.Text = "读取配置";
            this.button_ReadCfg.UseVisualStyleBackColor = true;
            this.button_ReadCfg.Click += new System.EventHandler(this.Button_ReadCfgClick);
            // 
            // button_SaveCfg
            // 
            this.button_SaveCfg.AutoSize = true;
            this.button_SaveCfg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SaveCfg.Location = new System.Drawing.Point(316, 454);
            this.button_SaveCfg.Margin = new System.Windows.Forms.Padding(4);
            this.button_SaveCfg.Name = "button_SaveCfg";
            this.button_SaveCfg.Size = new System.Drawing.Size(300, 35);
            this.button_SaveCfg.TabIndex = 25;
            this.button_SaveCfg.Text = "保存配置";
            this.button_SaveCfg.UseVisualStyleBackColor = true;
            this.button_SaveCfg.Click += new System.EventHandler(this.Button_SaveCfgClick);
            // 
            // button_PnMap
            // 
            this.button_PnMap.AutoSize = true;
            this.button_PnMap.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_PnMap.Location = new System.Drawing.Point(8, 454);
            this.button_PnMap.Margin = new System.Windows.Forms.Padding(4);
            this.button_PnMap.Name = "button_PnMap";
            this.button_PnMap.Size = new System.Drawing.Size(300, 35);
            this.button_PnMap.TabIndex = 24;
            this.button_PnMap.Text = "计算IO数据映射";
            this.button_PnMap.UseVisualStyleBackColor = true;
            this.button_PnMap.Click += new System.EventHandler(this.Button_PnMapClick);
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
            this.treeView_Slave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeView_SlaveMouseUp);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dataGridView_SlvMapPn);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1014, 497);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "COE从站状态映射表";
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
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dataGridView_PdoMapPn);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1014, 497);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "PDO映射表";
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
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGridView_SdoMapPn);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1014, 497);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "SDO映射表";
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
            // button_GetGw
            // 
            this.button_GetGw.AutoSize = true;
            this.button_GetGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_GetGw.Location = new System.Drawing.Point(730, 117);
            this.button_GetGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_GetGw.Name = "button_GetGw";
            this.button_GetGw.Size = new System.Drawing.Size(114, 35);
            this.button_GetGw.TabIndex = 17;
            this.button_GetGw.Text = "获取网关参数";
            this.button_GetGw.UseVisualStyleBackColor = true;
            this.button_GetGw.Click += new System.EventHandler(this.Button_GetGwClick);
            // 
            // button_CfgGw
            // 
            this.button_CfgGw.AutoSize = true;
            this.button_CfgGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_CfgGw.Location = new System.Drawing.Point(895, 117);
            this.button_CfgGw.Margin = new System.Windows.Forms.Padding(4);
            this.button_CfgGw.Name = "button_CfgGw";
            this.button_CfgGw.Size = new System.Drawing.Size(114, 35);
            this.button_CfgGw.TabIndex = 14;
            this.button_CfgGw.Text = "配置网关";
            this.button_CfgGw.UseVisualStyleBackColor = true;
            this.button_CfgGw.Click += new System.EventHandler(this.Button_CfgGwClick);
            // 
            // button_SearchGw
            // 
            this.button_SearchGw.AutoSize = true;
            this.button_SearchGw.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SearchGw.Location = new System.Drawing.Point(729, 74);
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
            this.contextMenuStrip_AddSlave.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_AddSlaveOpening);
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
            this.groupBox5.Controls.Add(this.button_GetGw);
            this.groupBox5.Controls.Add(this.label60);
            this.groupBox5.Controls.Add(this.button_CfgGw);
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
            this.groupBox5.Location = new System.Drawing.Point(13, 654);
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
            this.groupBox1.Location = new System.Drawing.Point(13, 547);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(909, 76);
            this.groupBox1.TabIndex = 108;
            this.groupBox1.TabStop = false;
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
            // comboBox_ComPort
            // 
            this.comboBox_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ComPort.FormattingEnabled = true;
            this.comboBox_ComPort.Location = new System.Drawing.Point(6, 43);
            this.comboBox_ComPort.Name = "comboBox_ComPort";
            this.comboBox_ComPort.Size = new System.Drawing.Size(178, 24);
            this.comboBox_ComPort.TabIndex = 65;
            // 
            // serialPort_Cfg
            // 
            this.serialPort_Cfg.ReadBufferSize = 512;
            this.serialPort_Cfg.WriteBufferSize = 512;
            this.serialPort_Cfg.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CfgDataReceived);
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
            this.dataGridViewTextBoxColumn2.HeaderText = "输入映射地址/字节长度";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 300;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "输出映射地址/字节长度";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.Width = 300;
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
            this.Column4.HeaderText = "输入映射地址/字节长度";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column4.Width = 200;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "输出映射地址/字节长度";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column5.Width = 200;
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
            this.dataGridViewTextBoxColumn10.HeaderText = "输入映射地址/字节长度";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn10.Width = 200;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "输出映射地址/字节长度";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn11.Width = 200;
            // 
            // PN_CANOPEN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1046, 633);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "PN_CANOPEN";
            this.Text = "ECAT-CANOPEN v3.0";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PN_CANOPENFormClosing);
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
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button_GetGw;
        private System.Windows.Forms.Button button_SearchGw;
        private System.Windows.Forms.Button button_CfgGw;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ListBox listBox_Device;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Button button_CANET410Get;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Button button_CANET410Recover;
        private System.Windows.Forms.Button button_CANET410Search;
        private System.Windows.Forms.Button button_CANET410Reset;
        private System.Windows.Forms.Button button_CANET410Cfg;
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
        private System.Windows.Forms.DataGridView dataGridView_SlvMapPn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button button_PnMap;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGridView dataGridView_PdoMapPn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGridView dataGridView_SdoMapPn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn 索引;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.Button button_ReadCfg;
        private System.Windows.Forms.Button button_SaveCfg;
        private System.Windows.Forms.OpenFileDialog openFileDialog_CfgFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_CfgFile;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.ComboBox comboBox_NetCard;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_Get_Com;
        private System.Windows.Forms.Button button_Cfg_Com;
        private System.Windows.Forms.Button button_OpenCom;
        private System.Windows.Forms.Button button_Restart_Com;
        private System.Windows.Forms.Button button_RefreshCom;
        private System.Windows.Forms.Button button_Reset_Com;
        private System.Windows.Forms.ComboBox comboBox_ComPort;
        private System.IO.Ports.SerialPort serialPort_Cfg;
    }
}
