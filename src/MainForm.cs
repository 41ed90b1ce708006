/*
 * Starts the tool in one of two ways and routes the user to a per-device configuration window.
 * Without command-line arguments, the constructor runs a single ReaderHF dialog and then ends the
 * process. With any argument, it leaves the selection form in place. There the button handler maps
 * the combo box text to a form class, shows a new instance of it and hides this form.
 */
using System;
using System.Windows.Forms;

namespace IxsaNor
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // Index 0 is the placeholder entry, which no case in Button_DeviceClick matches, so
            // clicking before choosing a model does nothing.
            comboBox_Device.SelectedIndex = 0;
            // GetCommandLineArgs includes the executable path as element 0, so Length > 1 means at
            // least one real argument was passed. Only then does the constructor return and leave
            // the device list usable.
            if (Environment.GetCommandLineArgs().Length > 1) return;

            // Without arguments this form is hidden and ReaderHF runs modally with this form as
            // its Owner. ShowDialog blocks here, inside the constructor, until that dialog closes.
            ReaderHF f4 = new ReaderHF();
            f4.Owner = this;
            this.Hide();
            f4.ShowDialog();

            // Once the dialog closes, ExitThread and Environment.Exit end the message loop and the
            // process, so in this path the constructor never returns and the selection form is
            // never shown.
            Application.ExitThread();
            Environment.Exit(0);
        }
        
        void Button_DeviceClick(object sender, EventArgs e)
        {
            // The case labels must match the combo box item strings exactly after trimming. An
            // item added in the designer without a matching case falls to default and the click is
            // ignored.
            switch (comboBox_Device.Text.Trim())
            {
                case "CAN-CAN CAN-232 LORA":
                    {
                        // Each branch creates a fresh form, shows it without blocking, and hides
                        // this form instead of closing it, so this form stays alive while the
                        // device form runs. No Owner is set here, unlike the ReaderHF path.
                        Can_Can__Can_232__Lora f4 = new Can_Can__Can_232__Lora();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "FwUpdateTool":
                    {
                        FwUpdateTool f4 = new FwUpdateTool();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "TCP232-110":
                    {
                        TCP232_110 f4 = new TCP232_110();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "CANET-210":
                    {
                        CANET_210 f4 = new CANET_210();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "CANET-410":
                    {
                        CANET_410 f4 = new CANET_410();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "ADIO-I_485":
                    {
                        ADIO_I_485 f4 = new ADIO_I_485();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "ADIO-I_TCP":
                    {
                        ADIO_I_TCP f4 = new ADIO_I_TCP();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "ADIO-I_EIP":
                    {
                        ADIO_I_EIP f4 = new ADIO_I_EIP();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "CAN(FD) Circle":
                    {
                        CANFD_Circle f4 = new CANFD_Circle();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "CAN(FD) Hub":
                    {
                        CANFD_Hub f4 = new CANFD_Hub();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "CAN(FD)NET-210":
                    {
                        CANFD_NET_210 f4 = new CANFD_NET_210();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "CAN Bridge":
                    {
                        CAN_Bridge f4 = new CAN_Bridge();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "PN-CAN(T)":
                    {
                        PN_CAN_T f4 = new PN_CAN_T();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "PN-CANOPEN":
                    {
                        PN_CANOPEN f4 = new PN_CANOPEN();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "TCP-CANOPEN":
                    {
                        TCP_CANOPEN f4 = new TCP_CANOPEN();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "PN-Profibus(M)":
                    {
                        PN_PROFIBUS_M_ f4 = new PN_PROFIBUS_M_();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "TCP-Profibus(M)":
                    {
                        TCP_PROFIBUS_M_ f4 = new TCP_PROFIBUS_M_();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                // Two list entries share one form class, so both selections open a
                // PN_ECAT_MODBUS_4 window.
                case "ECAT-Modbus_4":
                case "PN-Modbus_4":
                    {
                        PN_ECAT_MODBUS_4 f4 = new PN_ECAT_MODBUS_4();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "ECAT-TTL":
                    {
                        ECAT_TTL f4 = new ECAT_TTL();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                case "S7200_300_400_ETH":
                    {
                        S7200_300_400_ETH f4 = new S7200_300_400_ETH();
                        f4.Show();
                        this.Hide();
                    }
                    break;
                // The placeholder entry and any unmatched text land here and leave the form as it
                // is.
                default:
                    break;
            }
        }
    }
}
