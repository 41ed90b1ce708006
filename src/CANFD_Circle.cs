/*
 * A configuration tool for two serial-attached CAN adapters that reads and writes their CAN bit
 * rates and uploads firmware. Each button handler builds a request frame in the shared sendBuffer,
 * writes it and resets receiveCount. It then polls with Thread.Sleep until the DataReceived
 * handler has put enough reply bytes into receiveBuffer, or until about 600 one-millisecond waits
 * pass. The device combo box decides between a single bit rate and a nominal plus data rate pair.
 * The port must be opened with the open button before Get, Set or Update will send anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.IO;



namespace IxsaNor
{
	/// <summary>
	/// Can Cricle Configure Form
	/// </summary>
	public class CANFD_Circle : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_Device;
		private System.Windows.Forms.ProgressBar progressBar_Update;
		private System.Windows.Forms.Label label_CanCircleNomBaud;
		private System.Windows.Forms.TextBox textBox_Baud;
		private System.Windows.Forms.Button button_Update;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button button_OpenCom;
		private System.Windows.Forms.ComboBox comboBox_ComPort;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button_Set;
		private System.Windows.Forms.Button button_Get;
		private System.Windows.Forms.OpenFileDialog openFileDialog_NewBin;
		private System.IO.Ports.SerialPort serialPort_Cfg;
		private System.Windows.Forms.Button button_SearchCom;
		private System.Windows.Forms.Label label_CanFdCircleDataBaud;
		private System.Windows.Forms.Label label_CanFdCircle5000_5000000;
		private System.Windows.Forms.TextBox textBox_DataBaud;

		public CANFD_Circle()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();
			// Choosing index 0 raises SelectedIndexChanged, so the baud labels and boxes start in
			// the single-rate layout.
			comboBox_Device.SelectedIndex=0;
			progressBar_Update.Visible=false;	
			//初始化串口
			comboBox_ComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
			if(comboBox_ComPort.Items.Count>0){
				comboBox_ComPort.SelectedIndex=0;
			}
			// Closing the window ends the whole process, not just this form.
			FormClosing+=(sender,e)=>Environment.Exit(0);
		}
		/// <summary>
		/// Shared between all handlers; only one request/reply exchange is in flight at a time
		/// because each handler blocks the UI thread until its reply arrives or times out.
		/// </summary>
		public  byte[]sendBuffer=new byte[65536];
		/// <summary>
		/// Filled from index receiveCount onward by SerialPort_CfgDataReceived; a handler sets
		/// receiveCount to 0 after its write so the reply lands at index 0.
		/// </summary>
		public  byte[]receiveBuffer=new byte[65536];
		
		public  int sendFlag=0;
		public  int sendCount=0;
		public  int receiveFlag=0;
		public  int receiveCount=0;
		/// <summary>
		/// 串口接收处理
		/// </summary>
		void SerialPort_CfgDataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			do{
				int temp=serialPort_Cfg.BytesToRead;
			    serialPort_Cfg.Read(receiveBuffer,receiveCount,temp);
				receiveCount=receiveCount+temp;
			}while(serialPort_Cfg.BytesToRead>0);
		}
		void ComboBox_DeviceSelectedIndexChanged(object sender, EventArgs e)
		{
			// The single-rate device hides the data-rate box and range label; the FD device shows
			// them and renames the first box to the nominal rate.
			if(comboBox_Device.Text.Trim()=="SG-CanCircle"){
				label_CanCircleNomBaud.Text="CAN波特率：";
				label_CanFdCircleDataBaud.Visible=false;
				textBox_DataBaud.Visible=false;
				label_CanFdCircle5000_5000000.Visible=false;
			}else if(comboBox_Device.Text.Trim()=="SG-CanFdCircle"){
				label_CanCircleNomBaud.Text="FD名义波特率：";
				label_CanFdCircleDataBaud.Visible=true;
				textBox_DataBaud.Visible=true;
				label_CanFdCircle5000_5000000.Visible=true;
			}
		}
		//打开串口
		void Button_CanCircleOpenComClick(object sender, EventArgs e)
		{
			if(button_OpenCom.Text.Trim()=="打开串口"){
				// An empty port name is refused here, before SerialPort.Open can throw for it.
				if(comboBox_ComPort.Text=="COMO" || comboBox_ComPort.Text==""){
					MessageBox.Show("串口不存在，请选择正确串口！","Error");
					return;
				}
				serialPort_Cfg.PortName=comboBox_ComPort.Text;
				// The configuration link is fixed at 9600 baud, 8 data bits, no parity and one
				// stop bit.
				serialPort_Cfg.BaudRate = Convert.ToInt32(9600);
				serialPort_Cfg.DataBits = 8;
				serialPort_Cfg.StopBits = System.IO.Ports.StopBits.One;
				serialPort_Cfg.Parity = System.IO.Ports.Parity.None;
				try{
					serialPort_Cfg.Open();
				}catch{
					MessageBox.Show("打开串口失败，请关闭其他占用此串口的程序！","Error");
					return;
				}
				button_OpenCom.Text="关闭串口";
			}else if(button_OpenCom.Text=="关闭串口"){
				serialPort_Cfg.Close();
				button_OpenCom.Text="打开串口";
			}
		}
		//检测串口
		void Button_CanCircleSearchComClick(object sender, EventArgs e)
		{
			comboBox_ComPort.Text="";
			comboBox_ComPort.Items.Clear();
			// The port list is rebuilt, and any open port is closed because its name may no longer
			// match the selection.
			comboBox_ComPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
			if(comboBox_ComPort.Items.Count>0){
				comboBox_ComPort.SelectedIndex=0;
			}
			if(serialPort_Cfg.IsOpen){
				serialPort_Cfg.Close();
				button_OpenCom.Text="打开串口";
			}
		}
		//读取波特率
		void Button_CanCircleGetClick(object sender, EventArgs e)
		{
			if(serialPort_Cfg.IsOpen==false){
				MessageBox.Show("请打开串口！","Error");
				return;
			}
			if(comboBox_Device.Text.Trim()=="SG-CanCircle"){
				// Modbus-style read request: unit 1, function 0x03, start register 0, count 2
				// registers (4 bytes of bit rate).
				sendBuffer[0]=0x01;
				sendBuffer[1]=0x03;
				sendBuffer[2]=0x00;
				sendBuffer[3]=0x00;
				sendBuffer[4]=0x00;
				sendBuffer[5]=0x02;
				UInt16 crc16=MyTool.modbusCrc (6,sendBuffer);
			    // The CRC from MyTool.modbusCrc over the first six bytes is stored high byte first
			    // at bytes 6 and 7.
			    sendBuffer[6]=Convert.ToByte((crc16>>8)&0xff);
			    sendBuffer[7]=Convert.ToByte((crc16>>0)&0xff);
			    sendCount=8;
				sendFlag=1;
				serialPort_Cfg.Write(sendBuffer,0,sendCount);
				receiveCount=0;
				receiveFlag=1;
				UInt32 timeCnt=0;
				// The expected 9-byte reply is unit, function, byte count, 4 data bytes and 2 CRC
				// bytes; the loop gives up after about 600 ms.
				while(receiveCount<9){
					Thread.Sleep(1);
					timeCnt++;
					if(timeCnt>=600) break;
				}
				sendFlag=0;
				receiveFlag=0;
				if(receiveCount!=9){
					MessageBox.Show("波特率获取失败("+receiveCount.ToString()+ ")，请重试","ERROR");
					return;
				}
				UInt32 value=0;
				// The rate is big-endian in bytes 3 to 6, e.g. 00 07 A1 20 gives 500000.
				value=Convert.ToUInt32(receiveBuffer[3])<<24;
				value|=Convert.ToUInt32(receiveBuffer[4])<<16;
				value|=Convert.ToUInt32(receiveBuffer[5])<<8;
				value|=Convert.ToUInt32(receiveBuffer[6])<<0;
				textBox_Baud.Text=Convert.ToString(value);
				MessageBox.Show("波特率获取成功！","SUCCESS");
			}else if(comboBox_Device.Text.Trim()=="SG-CanFdCircle"){
				sendBuffer[0]=0x01;
				sendBuffer[1]=0x03;
				sendBuffer[2]=0x00;
				sendBuffer[3]=0x00;
				sendBuffer[4]=0x00;
				// The FD device answers 4 registers, so the reply grows to 13 bytes: nominal rate
				// in bytes 3 to 6, data rate in bytes 7 to 10.
				sendBuffer[5]=0x04;
				UInt16 crc16=MyTool.modbusCrc (6,sendBuffer);
			    sendBuffer[6]=Convert.ToByte((crc16>>8)&0xff);
			    sendBuffer[7]=Convert.ToByte((crc16>>0)&0xff);
			    sendCount=8;
				sendFlag=1;
				serialPort_Cfg.Write(sendBuffer,0,sendCount);
				receiveCount=0;
				receiveFlag=1;
				UInt32 timeCnt=0;
				while(receiveCount<13){
					Thread.Sleep(1);
					timeCnt++;
					if(timeCnt>=600) break;
				}
				sendFlag=0;
				receiveFlag=0;
				if(receiveCount!=13){
					MessageBox.Show("波特率获取失败("+receiveCount.ToString()+ ")，请重试","ERROR");
					return;
				}
				UInt32 value=0;
				value=Convert.ToUInt32(receiveBuffer[3])<<24;
				value|=Convert.ToUInt32(receiveBuffer[4])<<16;
				value|=Convert.ToUInt32(receiveBuffer[5])<<8;
				value|=Convert.ToUInt32(receiveBuffer[6])<<0;
				textBox_Baud.Text=Convert.ToString(value);
				value=Convert.ToUInt32(receiveBuffer[7])<<24;
				value|=Convert.ToUInt32(receiveBuffer[8])<<16;
				value|=Convert.ToUInt32(receiveBuffer[9])<<8;
				value|=Convert.ToUInt32(receiveBuffer[10])<<0;
				textBox_DataBaud.Text=Convert.ToString(value);
				MessageBox.Show("波特率获取成功！","SUCCESS");
			}
		}
		//设置波特率
		void Button_CanCricleSetClick(object sender, EventArgs e)
		{
			if(serialPort_Cfg.IsOpen==false){
				MessageBox.Show("请打开串口！","Error");
				return;
			}
			if(comboBox_Device.Text.Trim()=="SG-CanCircle"){
				UInt32 baud;
				// Input outside 5000 to 1000000, or text that is not a number, resets the box to
				// 20000 and sends nothing.
				if(!UInt32.TryParse(textBox_Baud.Text.Trim(),out baud) || baud<5000 || baud>1000000){
					MessageBox.Show("波特率范围5000-1000000bps","Error");
					textBox_Baud.Text="20000";
					return;
				}
				sendBuffer[0]=0x01;
				// Write request, function 0x10: start register 0, 2 registers, byte count 4, then
				// the rate big-endian, e.g. 250000 sends 00 03 D0 90.
				sendBuffer[1]=0x10;
				sendBuffer[2]=0x00;
				sendBuffer[3]=0x00;
				sendBuffer[4]=0x00;
				sendBuffer[5]=0x02;
				sendBuffer[6]=4;
				sendBuffer[7]=Convert.ToByte((baud>>24)&0xff);
				sendBuffer[8]=Convert.ToByte((baud>>16)&0xff);
				sendBuffer[9]=Convert.ToByte((baud>>8)&0xff);
				sendBuffer[10]=Convert.ToByte((baud>>0)&0xff);
				UInt16 crc16=MyTool.modbusCrc (11,sendBuffer);
			    sendBuffer[11]=Convert.ToByte((crc16>>8)&0xff);
			    sendBuffer[12]=Convert.ToByte((crc16>>0)&0xff);
			    sendCount=13;
				sendFlag=1; 
				serialPort_Cfg.Write(sendBuffer,0,sendCount);
				receiveCount=0;
				receiveFlag=1;
				UInt32 timeCnt=0;
				// Waiting stops at 7 bytes, but a reply of either 7 or 8 bytes counts as success.
				while(receiveCount<7){
					Thread.Sleep(1);
					timeCnt++;
					if(timeCnt>=600) break;
				}
				sendFlag=0;
				receiveFlag=0;
				if(receiveCount!=8 && receiveCount!=7){
					MessageBox.Show("波特率配置失败("+receiveCount.ToString()+ ")，请重试","ERROR");
					return;
				}
				MessageBox.Show("波特率配置成功！","SUCCESS");
			}else if(comboBox_Device.Text.Trim()=="SG-CanFdCircle"){
				UInt32 baud;
				if(!UInt32.TryParse(textBox_Baud.Text.Trim(),out baud) || baud<5000 || baud>1000000){
					MessageBox.Show("波特率范围5000-1000000bps","Error");
					textBox_Baud.Text="20000";
					return;
				}
				UInt32 databaud;
				// The data rate has a wider limit, up to 5000000, than the nominal rate.
				if(!UInt32.TryParse(textBox_DataBaud.Text.Trim(),out databaud) || databaud<5000 || databaud>5000000){
					MessageBox.Show("波特率范围5000-5000000bps","Error");
					textBox_DataBaud.Text="20000";
					return;
				}
				sendBuffer[0]=0x01;
				sendBuffer[1]=0x10;
				sendBuffer[2]=0x00;
				sendBuffer[3]=0x00;
				sendBuffer[4]=0x00;
				sendBuffer[5]=0x04;
				// Eight data bytes carry both rates, nominal first, so the CRC covers 15 bytes and
				// the frame is 17 bytes long.
				sendBuffer[6]=8;
				sendBuffer[7]=Convert.ToByte((baud>>24)&0xff);
				sendBuffer[8]=Convert.ToByte((baud>>16)&0xff);
				sendBuffer[9]=Convert.ToByte((baud>>8)&0xff);
				sendBuffer[10]=Convert.ToByte((baud>>0)&0xff);
				sendBuffer[11]=Convert.ToByte((databaud>>24)&0xff);
				sendBuffer[12]=Convert.ToByte((databaud>>16)&0xff);
				sendBuffer[13]=Convert.ToByte((databaud>>8)&0xff);
				sendBuffer[14]=Convert.ToByte((databaud>>0)&0xff);
				UInt16 crc16=MyTool.modbusCrc (15,sendBuffer);
			    sendBuffer[15]=Convert.ToByte((crc16>>8)&0xff);
			    sendBuffer[16]=Convert.ToByte((crc16>>0)&0xff);
			    sendCount=17;
				sendFlag=1; 
				serialPort_Cfg.Write(sendBuffer,0,sendCount);
				receiveCount=0;
				receiveFlag=1;
				UInt32 timeCnt=0;
				while(receiveCount<8){
					Thread.Sleep(1);
					timeCnt++;
					if(timeCnt>=600) break;
				}
				sendFlag=0;
				receiveFlag=0;
				// Only an 8-byte reply counts as success for the FD device.
				if(receiveCount!=8){
					MessageBox.Show("波特率配置失败("+receiveCount.ToString()+ ")，请重试","ERROR");
					return;
				}
				MessageBox.Show("波特率配置成功！","SUCCESS");
			}
		}
		//固件升级
		void Button_CanCircleUpdateClick(object sender, EventArgs e)
		{
			if(serialPort_Cfg.IsOpen==false){
				MessageBox.Show("请打开串口！","Error");
				return;
			}
			openFileDialog_NewBin.InitialDirectory=Application.StartupPath;
			openFileDialog_NewBin.Filter="*SG固件|*.SgEle";
			openFileDialog_NewBin.RestoreDirectory=true;
			if (this.openFileDialog_NewBin.ShowDialog()==DialogResult.OK){ 
				System.String filename=openFileDialog_NewBin.FileName;
				System.IO.BinaryReader currReader=new System.IO.BinaryReader(new System.IO.FileStream(filename,System.IO.FileMode.Open));          //创建文件流对象，并以此文件流初始化BinaryReader对象
                long dataLength=currReader.BaseStream.Length ;
                // The image is rounded up to whole 256-byte blocks, e.g. 1000 bytes becomes 1024,
                // and bytes 1000 to 1023 are filled with 0xFF.
                if(dataLength%256!=0) dataLength=(dataLength/256+1)*256;
                byte[] readData = new byte[dataLength];
                long readCount;
                for (readCount=0; readCount < currReader.BaseStream.Length ; readCount++) readData [readCount]=currReader.ReadByte () ;
                for(;readCount<dataLength;readCount++)readData[readCount]=0xff;
                currReader.Close();		
				progressBar_Update.Visible=true;
				progressBar_Update.Minimum=0;
				// One progress step per block; with 4 blocks the bar runs from 0 to 3.
				progressBar_Update.Maximum=((int)(dataLength/256))-1;
				progressBar_Update.Value=0;
				progressBar_Update.Step=1; 
                for(UInt32 i=0;i<dataLength/256;i++){		
                	progressBar_Update.PerformStep();
                	int temp1;
                	// The block's data goes into bytes 6 to 261, after the 6-byte header written
                	// below.
                	for(temp1=0;temp1<256;temp1++) sendBuffer[6+temp1]=readData[256*i+temp1];
                	// The last block is sent with index 0xFFFFFFFF instead of its real number,
                	// which marks the end of the image to the device.
                	if(i==dataLength/256-1) i=UInt32.MaxValue;
                	int temp=0;
				    sendBuffer[temp++]=0x01;
					sendBuffer[temp++]=0x41;
					sendBuffer[temp++]=Convert.ToByte((i>>24)&0xff);
					sendBuffer[temp++]=Convert.ToByte((i>>16)&0xff);
					sendBuffer[temp++]=Convert.ToByte((i>>8)&0xff);
					sendBuffer[temp++]=Convert.ToByte((i>>0)&0xff);
					UInt32 temp2=0;
					// Frame is 263 bytes: header, 256 data bytes, and at byte 262 the low 8 bits
					// of the sum of bytes 0 to 261.
					for(temp1=0;temp1<262;temp1++) temp2+=sendBuffer[temp1];
					sendBuffer[262]=(byte)(temp2&0xff);
					int i2=0;
					// Each block is sent up to four times (i2 = 0 to 3); leaving the loop without
					// a break leaves i2 at 4.
					for(;i2<=3;i2++){
						sendCount=263;
						sendFlag=1;
						serialPort_Cfg.Write(sendBuffer,0,sendCount);
						receiveCount=0;
						receiveFlag=1;
						UInt32 timeCnt=0;
						while(receiveCount<6){
							Thread.Sleep(1);
							timeCnt++;
							if(timeCnt>=600) break;
						}
						sendFlag=0;
						receiveFlag=0;
						if(receiveCount==6){
							// The 6-byte acknowledgement holds a big-endian count in bytes 2 to 5.
							UInt32 temp3=receiveBuffer[2];
							temp3=temp3<<8;temp3|=receiveBuffer[3];
							temp3=temp3<<8;temp3|=receiveBuffer[4];
							temp3=temp3<<8;temp3|=receiveBuffer[5];
							// For a normal block the device must report the next block number; for
							// the final block it must report the total block count, e.g. blocks 0,
							// 1 and 2 expect 1, 2 and 3, then the final block expects 4.
							if(i<UInt32.MaxValue && temp3==(i+1)) break;
					        if(i>=UInt32.MaxValue && temp3==dataLength/256) break;
						}
					}
					if(i2>3){
                		progressBar_Update.Visible=false;
						MessageBox.Show("固件升级失败("+receiveCount.ToString()+")，FAILED");
						return;
					}
					// Returning here ends the upload before i++ can wrap the 0xFFFFFFFF marker
					// back to 0.
					if(i==UInt32.MaxValue){
                		progressBar_Update.Visible=false;
						MessageBox.Show("固件升级成功","SUCCERR");
						return;
					}
                }
			}
		}
		//串口切换。便于关闭串口
		void ComboBox_CanCricleComPortSelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the selected port closes the open one, so the next open click uses the new
			// name.
			if(serialPort_Cfg.IsOpen){
				serialPort_Cfg.Close();
				button_OpenCom.Text="打开串口";
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes serialPort_Cfg, which was created with that
			// container.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox_Device = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label_CanFdCircleDataBaud = new System.Windows.Forms.Label();
			this.label_CanFdCircle5000_5000000 = new System.Windows.Forms.Label();
			this.textBox_DataBaud = new System.Windows.Forms.TextBox();
			this.progressBar_Update = new System.Windows.Forms.ProgressBar();
			this.button_SearchCom = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label_CanCircleNomBaud = new System.Windows.Forms.Label();
			this.textBox_Baud = new System.Windows.Forms.TextBox();
			this.button_OpenCom = new System.Windows.Forms.Button();
			this.button_Update = new System.Windows.Forms.Button();
			this.comboBox_ComPort = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.button_Get = new System.Windows.Forms.Button();
			this.button_Set = new System.Windows.Forms.Button();
			this.openFileDialog_NewBin = new System.Windows.Forms.OpenFileDialog();
			this.serialPort_Cfg = new System.IO.Ports.SerialPort(this.components);
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "设备型号";
			// 
			// comboBox_Device
			// 
			this.comboBox_Device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Device.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.comboBox_Device.FormattingEnabled = true;
			this.comboBox_Device.Items.AddRange(new object[] {
									"SG-CanCircle",
									"SG-CanFdCircle"});
			this.comboBox_Device.Location = new System.Drawing.Point(90, 12);
			this.comboBox_Device.Name = "comboBox_Device";
			this.comboBox_Device.Size = new System.Drawing.Size(140, 24);
			this.comboBox_Device.TabIndex = 5;
			this.comboBox_Device.SelectedIndexChanged += new System.EventHandler(this.ComboBox_DeviceSelectedIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label_CanFdCircleDataBaud);
			this.groupBox2.Controls.Add(this.label_CanFdCircle5000_5000000);
			this.groupBox2.Controls.Add(this.textBox_DataBaud);
			this.groupBox2.Controls.Add(this.progressBar_Update);
			this.groupBox2.Controls.Add(this.button_SearchCom);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label_CanCircleNomBaud);
			this.groupBox2.Controls.Add(this.textBox_Baud);
			this.groupBox2.Controls.Add(this.button_OpenCom);
			this.groupBox2.Controls.Add(this.button_Update);
			this.groupBox2.Controls.Add(this.comboBox_ComPort);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.button_Get);
			this.groupBox2.Controls.Add(this.button_Set);
			this.groupBox2.Location = new System.Drawing.Point(12, 42);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(527, 181);
			this.groupBox2.TabIndex = 60;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "串口参数";
			// 
			// label_CanFdCircleDataBaud
			// 
			this.label_CanFdCircleDataBaud.AutoSize = true;
			this.label_CanFdCircleDataBaud.Location = new System.Drawing.Point(240, 50);
			this.label_CanFdCircleDataBaud.Name = "label_CanFdCircleDataBaud";
			this.label_CanFdCircleDataBaud.Size = new System.Drawing.Size(89, 12);
			this.label_CanFdCircleDataBaud.TabIndex = 71;
			this.label_CanFdCircleDataBaud.Text = "FD数据波特率：";
			this.label_CanFdCircleDataBaud.Visible = false;
			// 
			// label_CanFdCircle5000_5000000
			// 
			this.label_CanFdCircle5000_5000000.AutoSize = true;
			this.label_CanFdCircle5000_5000000.Location = new System.Drawing.Point(413, 50);
			this.label_CanFdCircle5000_5000000.Name = "label_CanFdCircle5000_5000000";
			this.label_CanFdCircle5000_5000000.Size = new System.Drawing.Size(107, 12);
			this.label_CanFdCircle5000_5000000.TabIndex = 70;
			this.label_CanFdCircle5000_5000000.Text = "(5000-5000000)bps";
			this.label_CanFdCircle5000_5000000.Visible = false;
			// 
			// textBox_DataBaud
			// 
			this.textBox_DataBaud.Location = new System.Drawing.Point(335, 47);
			this.textBox_DataBaud.MaxLength = 7;
			this.textBox_DataBaud.Name = "textBox_DataBaud";
			this.textBox_DataBaud.Size = new System.Drawing.Size(72, 21);
			this.textBox_DataBaud.TabIndex = 69;
			this.textBox_DataBaud.Text = "20000";
			this.textBox_DataBaud.Visible = false;
			// 
			// progressBar_Update
			// 
			this.progressBar_Update.Location = new System.Drawing.Point(7, 83);
			this.progressBar_Update.Name = "progressBar_Update";
			this.progressBar_Update.Size = new System.Drawing.Size(514, 23);
			this.progressBar_Update.TabIndex = 18;
			// 
			// button_SearchCom
			// 
			this.button_SearchCom.AutoSize = true;
			this.button_SearchCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_SearchCom.Location = new System.Drawing.Point(6, 121);
			this.button_SearchCom.Name = "button_SearchCom";
			this.button_SearchCom.Size = new System.Drawing.Size(82, 26);
			this.button_SearchCom.TabIndex = 68;
			this.button_SearchCom.Text = "刷新串口";
			this.button_SearchCom.UseVisualStyleBackColor = true;
			this.button_SearchCom.Click += new System.EventHandler(this.Button_CanCircleSearchComClick);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(413, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(107, 12);
			this.label3.TabIndex = 66;
			this.label3.Text = "(5000-1000000)bps";
			// 
			// label_CanCircleNomBaud
			// 
			this.label_CanCircleNomBaud.AutoSize = true;
			this.label_CanCircleNomBaud.Location = new System.Drawing.Point(240, 23);
			this.label_CanCircleNomBaud.Name = "label_CanCircleNomBaud";
			this.label_CanCircleNomBaud.Size = new System.Drawing.Size(71, 12);
			this.label_CanCircleNomBaud.TabIndex = 65;
			this.label_CanCircleNomBaud.Text = "CAN波特率：";
			// 
			// textBox_Baud
			// 
			this.textBox_Baud.Location = new System.Drawing.Point(335, 20);
			this.textBox_Baud.MaxLength = 7;
			this.textBox_Baud.Name = "textBox_Baud";
			this.textBox_Baud.Size = new System.Drawing.Size(72, 21);
			this.textBox_Baud.TabIndex = 8;
			this.textBox_Baud.Text = "20000";
			// 
			// button_OpenCom
			// 
			this.button_OpenCom.AutoSize = true;
			this.button_OpenCom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_OpenCom.Location = new System.Drawing.Point(94, 121);
			this.button_OpenCom.Name = "button_OpenCom";
			this.button_OpenCom.Size = new System.Drawing.Size(82, 26);
			this.button_OpenCom.TabIndex = 66;
			this.button_OpenCom.Text = "打开串口";
			this.button_OpenCom.UseVisualStyleBackColor = true;
			this.button_OpenCom.Click += new System.EventHandler(this.Button_CanCircleOpenComClick);
			// 
			// button_Update
			// 
			this.button_Update.AutoSize = true;
			this.button_Update.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Update.Location = new System.Drawing.Point(439, 121);
			this.button_Update.Name = "button_Update";
			this.button_Update.Size = new System.Drawing.Size(82, 26);
			this.button_Update.TabIndex = 17;
			this.button_Update.Text = "固件升级";
			this.button_Update.UseVisualStyleBackColor = true;
			this.button_Update.Click += new System.EventHandler(this.Button_CanCircleUpdateClick);
			// 
			// comboBox_ComPort
			// 
			this.comboBox_ComPort.FormattingEnabled = true;
			this.comboBox_ComPort.Location = new System.Drawing.Point(68, 20);
			this.comboBox_ComPort.Name = "comboBox_ComPort";
			this.comboBox_ComPort.Size = new System.Drawing.Size(140, 20);
			this.comboBox_ComPort.TabIndex = 65;
			this.comboBox_ComPort.SelectedIndexChanged += new System.EventHandler(this.ComboBox_CanCricleComPortSelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 23);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 12);
			this.label12.TabIndex = 64;
			this.label12.Text = "配置串口：";
			// 
			// button_Get
			// 
			this.button_Get.AutoSize = true;
			this.button_Get.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Get.Location = new System.Drawing.Point(182, 121);
			this.button_Get.Name = "button_Get";
			this.button_Get.Size = new System.Drawing.Size(122, 26);
			this.button_Get.TabIndex = 14;
			this.button_Get.Text = "获取CAN波特率";
			this.button_Get.UseVisualStyleBackColor = true;
			this.button_Get.Click += new System.EventHandler(this.Button_CanCircleGetClick);
			// 
			// button_Set
			// 
			this.button_Set.AutoSize = true;
			this.button_Set.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.button_Set.Location = new System.Drawing.Point(310, 121);
			this.button_Set.Name = "button_Set";
			this.button_Set.Size = new System.Drawing.Size(122, 26);
			this.button_Set.TabIndex = 15;
			this.button_Set.Text = "设置CAN波特率";
			this.button_Set.UseVisualStyleBackColor = true;
			this.button_Set.Click += new System.EventHandler(this.Button_CanCricleSetClick);
			// 
			// openFileDialog_NewBin
			// 
			this.openFileDialog_NewBin.FileName = "openFileDialog_NewBin";
			// 
			// serialPort_Cfg
			// 
			this.serialPort_Cfg.ReadBufferSize = 512;
			this.serialPort_Cfg.WriteBufferSize = 512;
			this.serialPort_Cfg.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort_CfgDataReceived);
			// 
			// CANFD_Circle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(554, 234);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox_Device);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "Can(Fd)Cricle v1.0";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
