/*
 * Plays an ECAT-TTL gateway on the form's serial port: a read fills six controls from the reply,
 * then a configure must send the edited values.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    public class EcatTtlTests
    {
        // The read reply's 12-byte config (9600, None, 1 stop, 10 ms, 16 in, 16 out) fills the form; the write frame
        // carries the form's values back, its CRC high byte first.
        [Fact]
        public void ReadFillsTheFormAndWriteSendsItsValues()
        {
            Ui.WithForm(() => new ECAT_TTL(), form =>
            {
                // Byte 2 tells the read command 02 from the configure 03; 80 25 00 00 is 9600 low
                // byte first, 0A 00 is 10 and 10 00 is 16.
                var device = new SerialDevice(form, frame => frame[2] == 0x02
                    ? Ui.Hex("01 43 02 00 0C 00 80 25 00 00 00 01 0A 00 10 00 10 00 49 CD")
                    : Ui.Hex("01 43 03 00 00 00 41 44"));
                string[] boxes = { "comboBox_Baud_1", "comboBox_ParityBit_1", "comboBox_StopBit_1", "textBox_CycleMs_1", "textBox_InBye_1", "textBox_OutByte_1" };
                // Values set before the read that the reply must replace.
                Ui.Get<ComboBox>(form, "comboBox_Baud_1").SelectedIndex = 0;
                Ui.Get<TextBox>(form, "textBox_CycleMs_1").Text = "";

                Assert.Equal(new[] { "获取参数成功" }, Ui.Modal(() => Ui.Call(form, "Button_Get_ComClick")));
                Assert.Equal("9600 None 1 10 16 16", string.Join(" ", boxes.Select(name => Ui.Get<Control>(form, name).Text)));
                Assert.Equal(Ui.Hex("01 42 02 00 00 00 7D 78"), device.Frames[0]);

                Ui.Get<ComboBox>(form, "comboBox_Baud_1").Text = "115200";
                Ui.Get<ComboBox>(form, "comboBox_ParityBit_1").SelectedIndex = 2;
                Ui.Get<ComboBox>(form, "comboBox_StopBit_1").Text = "2";
                Ui.Get<TextBox>(form, "textBox_CycleMs_1").Text = "20";
                Assert.Equal(new[] { "配置网关成功" }, Ui.Modal(() => Ui.Call(form, "Button_Cfg_ComClick")));
                // 115200 goes as 00 C2 01 00, parity index 2 as 02, two stop bits as 02 and 20 ms
                // as 14 00; both sizes stay 16.
                Assert.Equal(Ui.Hex("01 42 03 00 0C 00 00 C2 01 00 02 02 14 00 10 00 10 00 22 F2"), device.Frames[1]);
            });
        }
    }
}
