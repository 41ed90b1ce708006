using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    public class EcatTtlTests
    {
        // The read reply's 12-byte config (9600, None, 1 stop, 10 ms, 16 in, 16 out) goes into the form as
        // Button_Get_ComClick sets it and back out as Button_Cfg_ComClick reads it for the write frame.
        [Fact]
        public void ConfigStructGoesToTheFormAndBack()
        {
            Ui.WithForm(() => new ECAT_TTL(), form =>
            {
                byte[] reply = new byte[20];
                MyTool.hexStringToBytes("014302000C008025000000010A001000100049CD", reply, 0);
                var cfg = (ECAT_TTL.ConfigParm)MyTool.byteArrayToStruct(reply, 6, typeof(ECAT_TTL.ConfigParm));
                ComboBox baud = Ui.Get<ComboBox>(form, "comboBox_Baud_1");
                ComboBox parity = Ui.Get<ComboBox>(form, "comboBox_ParityBit_1");
                ComboBox stop = Ui.Get<ComboBox>(form, "comboBox_StopBit_1");
                TextBox cycle = Ui.Get<TextBox>(form, "textBox_CycleMs_1");
                TextBox inLen = Ui.Get<TextBox>(form, "textBox_InBye_1");
                TextBox outLen = Ui.Get<TextBox>(form, "textBox_OutByte_1");

                baud.Text = cfg.baud.ToString();
                parity.SelectedIndex = cfg.parity;
                stop.Text = cfg.stop.ToString();
                cycle.Text = cfg.cycleMs.ToString();
                inLen.Text = cfg.inLen.ToString();
                outLen.Text = cfg.outLen.ToString();
                Assert.Equal("9600 None 1 10", string.Join(" ", baud.SelectedItem, parity.SelectedItem, stop.SelectedItem, cycle.Text));

                var back = new ECAT_TTL.ConfigParm
                {
                    baud = Convert.ToUInt32(baud.Text),
                    parity = Convert.ToByte(parity.SelectedIndex),
                    stop = Convert.ToByte(stop.Text),
                    cycleMs = Convert.ToUInt16(cycle.Text),
                    inLen = Convert.ToUInt16(inLen.Text),
                    outLen = Convert.ToUInt16(outLen.Text),
                };
                Assert.Equal(reply.Skip(6).Take(12), MyTool.structToByteArray(back));
            });
        }
    }
}
