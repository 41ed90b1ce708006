namespace IxsaNor
{
	using System;
	using System.IO.Ports;
	using System.Windows.Forms;
	using System.Net.Sockets;
	using System.Net;
	using System.Resources;

    public partial class CANET_410 : Form
	{
        void ComboBox_CANET410Chan4Group6TypeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_CANET410Chan4Group6Type.SelectedIndex == 0)
            {
                this.textBox_CANET410Chan4Group6StartIP.Enabled = false;
                this.textBox_CANET410Chan4Group6StopIP.Enabled = false;
                this.textBox_CANET410Chan4Group6Port.Enabled = false;
                this.textBox_CANET410Chan4Group6sPort.Enabled = false;

            }
            else if (this.comboBox_CANET410Chan4Group6Type.SelectedIndex == 1)
            {
                this.textBox_CANET410Chan4Group6StartIP.Enabled = true;
                this.textBox_CANET410Chan4Group6StopIP.Enabled = true;
                this.textBox_CANET410Chan4Group6Port.Enabled = true;
                this.textBox_CANET410Chan4Group6sPort.Enabled = false;
            }
            else if (this.comboBox_CANET410Chan4Group6Type.SelectedIndex == 2)
            {
                this.textBox_CANET410Chan4Group6StartIP.Enabled = true;
                this.textBox_CANET410Chan4Group6StopIP.Enabled = false;
                this.textBox_CANET410Chan4Group6Port.Enabled = true;
                this.textBox_CANET410Chan4Group6sPort.Enabled = true;
            }
        }
        void MainFormLoad(object sender, EventArgs e)
		{
		}
        void ComboBox_NetCardSelectedIndexChanged(object sender, EventArgs e)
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
            string[] ips = comboBox_NetCard.Text.Trim().Split('(');
            IPAddress ip = IPAddress.Parse(ips[0]);
            udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            udpSocket.Bind(new IPEndPoint(ip, 10007));
            udpSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            createSendReceiveThread();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
