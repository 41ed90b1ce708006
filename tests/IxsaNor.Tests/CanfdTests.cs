/*
 * Each serial test builds a SerialDevice whose callback answers every frame the form writes, runs
 * a handler through Ui.Modal, then compares the dialog texts and the recorded device.Frames with
 * byte strings built by Ui.Hex. Write replies are stored by the callback and returned by the next
 * read, so a configure followed by a get checks that the form parses back what it sent. The Block
 * helper rebuilds expected firmware frames from the file bytes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    // CANFD_Circle, CANFD_Hub and the serial jobs of FwUpdateTool. Mono neither opens a pty as a serial port nor
    // raises DataReceived, so the serial tests play the device on the form's own port (Ui.cs's SerialDevice) and
    // check the frames the handlers write: the 0x41 firmware blocks, the Modbus CRC orders, the Hub's records.
    public class CanfdTests
    {
        [Theory]
        [InlineData(typeof(CANFD_Circle), "textBox_DataBaud")]
        [InlineData(typeof(CANFD_Hub), "textBox_DataBaud1 textBox_DataBaud2 textBox_DataBaud3 textBox_DataBaud4 textBox_DataBaud5 textBox_DataBaud6")]
        public void DeviceTypeSwitchShowsTheDataBaudBoxes(Type type, string boxes)
        {
            Ui.WithForm(() => (Form)Activator.CreateInstance(type), form =>
            {
                ComboBox device = Ui.Get<ComboBox>(form, "comboBox_Device");
                // Index 1 shows the data baud boxes and index 0 hides them again, on both forms.
                device.SelectedIndex = 1;
                Assert.All(boxes.Split(' '), box => Assert.True(Ui.Get<TextBox>(form, box).Visible));
                device.SelectedIndex = 0;
                Assert.All(boxes.Split(' '), box => Assert.False(Ui.Get<TextBox>(form, box).Visible));
            });
        }

        [Theory]
        [InlineData("CANFD_Circle")]
        [InlineData("CANFD_Hub")]
        public void ClosingEndsTheProcess(string type)
        {
            // Closing would end the test process too, so a Mono process of its own opens and closes the form.
            string script = Path.Combine(Path.GetTempPath(), "close-" + type + ".cs");
            // If closing ends the process, output stops at "shown"; " still running" would mean
            // Close returned.
            File.WriteAllText(script, "var f = new IxsaNor." + type + "(); f.Show(); Console.Write(\"shown\"); f.Close(); Console.Write(\" still running\");\n");
            // Runs the script with Mono's csharp tool, referencing Windows Forms and the assembly
            // holding the forms.
            var start = new ProcessStartInfo("csharp", "-r:System.Windows.Forms.dll \"-r:" + typeof(CANFD_Hub).Assembly.Location + "\" \"" + script + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                // The child gets 30 seconds to exit before the test fails.
                Assert.True(process.WaitForExit(30000));
                Assert.Equal("shown", output);
            }
        }

        [Theory]
        [InlineData(typeof(CANFD_Circle), "Button_CanCircleUpdateClick")]
        [InlineData(typeof(CANFD_Hub), "Button_CanCircleUpdateClick")]
        [InlineData(typeof(FwUpdateTool), "Button_Update_ComClick")]
        public void FirmwareGoesInSummedBlocksPaddedWithFF(Type type, string handler)
        {
            // 300 bytes from i * 13 + 1, so neighbouring bytes differ and a misplaced byte changes
            // the frames.
            byte[] file = Enumerable.Range(0, 300).Select(i => (byte)(i * 13 + 1)).ToArray();
            string path = Path.Combine(Path.GetTempPath(), "canfd.SgEle");
            File.WriteAllBytes(path, file);
            Ui.WithForm(() => (Form)Activator.CreateInstance(type), form =>
            {
                if (form is FwUpdateTool)
                    Ui.Get<ComboBox>(form, "comboBox_Dev").SelectedItem = "CAN(FD) Hub";
                int taken = 0;
                // Acknowledges each frame with 01 41 00 00 00 n, where n counts frames from 1.
                var device = new SerialDevice(form, frame => new byte[] { 1, 0x41, 0, 0, 0, (byte)++taken });

                Assert.Equal(new[] { "固件升级成功" }, Ui.Modal(() => Ui.Call(form, handler), path));
                // 300 bytes plus 212 bytes of 0xFF make 512, two 256-byte blocks, hence two
                // frames.
                byte[] padded = file.Concat(Enumerable.Repeat((byte)0xFF, 212)).ToArray();
                Assert.Equal(2, device.Frames.Count);
                Assert.Equal(Block(Ui.Hex("01 41 00 00 00 00"), padded.Take(256)), device.Frames[0]);
                // The second and last frame carries FF FF FF FF in its head where the first
                // carries zeros.
                Assert.Equal(Block(Ui.Hex("01 41 FF FF FF FF"), padded.Skip(256)), device.Frames[1]);
            });
        }

        [Fact]
        public void CircleBaudGoesBigEndianWithTheModbusCrcLowByteFirst()
        {
            Ui.WithForm(() => new CANFD_Circle(), form =>
            {
                byte[] registers = null;
                var device = new SerialDevice(form, frame =>
                {
                    // Reads (function 0x03) return 01 03 04, the four stored bytes and two zero
                    // bytes; writes keep bytes 7 to 10 and echo their first six bytes.
                    if (frame[1] == 0x03)
                        return new byte[] { 1, 3, 4 }.Concat(registers).Concat(new byte[2]).ToArray();
                    registers = frame.Skip(7).Take(4).ToArray();
                    return frame.Take(6).Concat(new byte[2]).ToArray();
                });
                TextBox baud = Ui.Get<TextBox>(form, "textBox_Baud");

                // 4999 is below the range: a message, the box reset to 20000, and no frame
                // written.
                baud.Text = "4999";
                Assert.Equal(new[] { "波特率范围5000-1000000bps" }, Ui.Modal(() => Ui.Call(form, "Button_CanCricleSetClick")));
                Assert.Equal("20000", baud.Text);
                Assert.Empty(device.Frames);

                Assert.Equal(new[] { "波特率配置成功！" }, Ui.Modal(() => Ui.Call(form, "Button_CanCricleSetClick")));
                baud.Text = "";
                Assert.Equal(new[] { "波特率获取成功！" }, Ui.Modal(() => Ui.Call(form, "Button_CanCircleGetClick")));
                Assert.Equal("20000", baud.Text);
                // 20000 is 0x4E20, sent big-endian as 00 00 4E 20 after the 01 10 write head; the
                // CRC follows as C7 D7.
                Assert.Equal(Ui.Hex("01 10 00 00 00 02 04 00 00 4E 20 C7 D7"), device.Frames[0]);
                Assert.Equal(Ui.Hex("01 03 00 00 00 02 C4 0B"), device.Frames[1]);
            });
        }

        [Fact]
        public void HubChannelRecordsAre28BytesEachWay()
        {
            Ui.WithForm(() => new CANFD_Hub(), form =>
            {
                Ui.Get<ComboBox>(form, "comboBox_Device").SelectedIndex = 1;
                byte[] block = null;
                // The read reply's 0xB0 is the 176-byte count; a write keeps the 176 bytes after
                // its 7-byte head.
                var device = new SerialDevice(form, frame =>
                {
                    if (frame[1] == 0x03)
                        return new byte[] { 1, 3, 0xB0 }.Concat(block).Concat(new byte[2]).ToArray();
                    block = frame.Skip(7).Take(176).ToArray();
                    return frame.Take(6).Concat(new byte[2]).ToArray();
                });
                var texts = new Dictionary<string, string> { { "textBox_Baud3", "500000" }, { "textBox_DataBaud3", "2000000" },
                    { "textBox_sStart3", "123" }, { "textBox_sStop3", "7FF" }, { "textBox_eStart3", "1000" }, { "textBox_eStop3", "1FFFFFFF" } };
                var routes = new Dictionary<string, bool> { { "checkBox_Route31", true }, { "checkBox_Route32", false },
                    { "checkBox_Route34", false }, { "checkBox_Route35", true }, { "checkBox_Route36", false } };
                ComboBox type = Ui.Get<ComboBox>(form, "comboBox_Type3");
                foreach (var text in texts)
                    Ui.Get<TextBox>(form, text.Key).Text = text.Value;
                foreach (var route in routes)
                    Ui.Get<CheckBox>(form, route.Key).Checked = route.Value;
                type.SelectedIndex = 0;

                Assert.Equal(new[] { "配置成功！" }, Ui.Modal(() => Ui.Call(form, "Button_CanCricleSetClick")));
                // 185 = 7 head bytes + 176 data bytes + 2 CRC; 176 is 8 leading bytes and six
                // 28-byte records, so channel 3's record starts at 15 + 2 * 28.
                Assert.Equal(185, device.Frames[0].Length);
                Assert.Equal(Ui.Hex("01 10 00 00 00 58 B0 00 00 00 00 55 55 00 00"), device.Frames[0].Take(15));
                // Fields run low byte first: 0x11 matches routes 1 and 5 checked, 500000 is 20 A1
                // 07 00, 2000000 is 80 84 1E 00, then ranges 0x123 to 0x7FF and 0x1000 to
                // 0x1FFFFFFF.
                Assert.Equal(Ui.Hex("11 00 00 00 20 A1 07 00 80 84 1E 00 01 00 00 00 23 01 FF 07 00 10 00 00 FF FF FF 1F"),
                    device.Frames[0].Skip(15 + 2 * 28).Take(28));

                // Every field overwritten and every route flipped, so the get must restore them
                // all, type index 0 included.
                foreach (var text in texts)
                    Ui.Get<TextBox>(form, text.Key).Text = "0";
                foreach (var route in routes)
                    Ui.Get<CheckBox>(form, route.Key).Checked = !route.Value;
                type.SelectedIndex = 2;
                Assert.Equal(new[] { "获取成功！" }, Ui.Modal(() => Ui.Call(form, "Button_CanCircleGetClick")));
                // 0x58 = 88 registers, the 176 bytes.
                Assert.Equal(Ui.Hex("01 03 00 00 00 58 44 30"), device.Frames[1]);
                Assert.All(texts, text => Assert.Equal(text.Value, Ui.Get<TextBox>(form, text.Key).Text));
                Assert.All(routes, route => Assert.Equal(route.Value, Ui.Get<CheckBox>(form, route.Key).Checked));
                Assert.Equal(0, type.SelectedIndex);
            });
        }

        [Fact]
        public void VersionReadFramesCarryTheCrcHighByteFirst()
        {
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                // 15 characters padded with 113 zeros to 128 bytes, the 0x80 length in the reply
                // head; the box keeps the zeros, hence the trim.
                byte[] text = Encoding.ASCII.GetBytes("HW V1.0 FW V2.3").Concat(new byte[113]).ToArray();
                // CRC-16/MODBUS of the reply is 0xD0F7.
                var device = new SerialDevice(form, frame => Ui.Hex("01 43 08 00 80 00").Concat(text).Concat(Ui.Hex("D0 F7")).ToArray());

                Assert.Equal(new[] { "读取版本成功" }, Ui.Modal(() => Ui.Call(form, "Button_ReadHwFwVer_NetClick")));
                // The request's CRC A5 7B is also high byte first.
                Assert.Equal(Ui.Hex("01 42 08 00 00 00 A5 7B"), device.Frames.Single());
                Assert.Equal("HW V1.0 FW V2.3", Ui.Get<TextBox>(form, "textBox_HwFwVer").Text.TrimEnd('\0'));
            });
        }

        // A 0x41 firmware frame: head, 256 data bytes, low byte of the sum of all before it.
        static byte[] Block(byte[] head, IEnumerable<byte> data)
        {
            // Sum runs as int over head and data; the cast keeps its low byte.
            byte[] frame = head.Concat(data).ToArray();
            return frame.Concat(new[] { (byte)frame.Sum(b => b) }).ToArray();
        }
    }
}
