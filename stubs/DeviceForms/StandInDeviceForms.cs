// Stand-ins for the eight device forms that MainForm's chooser names and that are not part of this source
// (Can_Can__Can_232__Lora, CANET_210, ADIO_I_485, ADIO_I_TCP, ADIO_I_EIP, CANFD_NET_210, CAN_Bridge, PN_CAN_T).
// Each is a plain window with the device name as title and one label; closing it ends the process like the
// other device forms, since the chooser is hidden behind it. Not the devices' configuration tools.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxsaNor
{
    public class StandInDeviceForm : Form
    {
        public StandInDeviceForm(string deviceName)
        {
            Text = deviceName;
            ClientSize = new Size(420, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label
            {
                Text = deviceName + " 的配置不属于本程序 (this device's configuration is not part of this program).",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter
            });
            FormClosing += (sender, e) => Environment.Exit(0);
        }
    }

    public class Can_Can__Can_232__Lora : StandInDeviceForm { public Can_Can__Can_232__Lora() : base("CAN-CAN CAN-232 LORA") { } }
    public class CANET_210 : StandInDeviceForm { public CANET_210() : base("CANET-210") { } }
    public class ADIO_I_485 : StandInDeviceForm { public ADIO_I_485() : base("ADIO-I_485") { } }
    public class ADIO_I_TCP : StandInDeviceForm { public ADIO_I_TCP() : base("ADIO-I_TCP") { } }
    public class ADIO_I_EIP : StandInDeviceForm { public ADIO_I_EIP() : base("ADIO-I_EIP") { } }
    public class CANFD_NET_210 : StandInDeviceForm { public CANFD_NET_210() : base("CAN(FD)NET-210") { } }
    public class CAN_Bridge : StandInDeviceForm { public CAN_Bridge() : base("CAN Bridge") { } }
    public class PN_CAN_T : StandInDeviceForm { public PN_CAN_T() : base("PN-CAN(T)") { } }
}
