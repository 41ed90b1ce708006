using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace IxsaNor.Tests
{
    public class Canet410Tests
    {
        /// <summary>
        /// Started once for the class; tests replace its Block, so a test that reads sets the block
        /// it expects before searching.
        /// </summary>
        static readonly Canet410Device Device = StandIn.Start().Get<Canet410Device>();

        // Picks the test card, searches ("搜索设备") and selects the first device found.
        static ListBox Search(CANET_410 form)
        {
            Ui.PickTestCard(form, "comboBox_NetCard");
            Ui.Call(form, "Button_CANET410SearchClick");
            ListBox list = Ui.Get<ListBox>(form, "listBox_CANET410");
            // Selecting only when something was found keeps an empty result from throwing here;
            // callers check the count themselves.
            if (list.Items.Count > 0)
                list.SelectedIndex = 0;
            return list;
        }

        static List<string> Click(CANET_410 form, string button)
        {
            // Returns the list Ui.Modal collects while the handler runs; the tests compare it with
            // the message texts they expect.
            return Ui.Modal(() => Ui.Call(form, "Button_CANET410" + button + "Click"));
        }

        static List<string> Click(CANET_410 form, string button, string file)
        {
            // Also hands Ui.Modal a file path for the file dialogs of SaveCfg and ReadCfg; after
            // SaveCfg the returned list holds that path.
            return Ui.Modal(() => Ui.Call(form, "Button_CANET410" + button + "Click"), file);
        }

        static Control Find(Form form, string name)
        {
            // Tries the textBox, comboBox and checkBox prefixes before "_CANET410" and the name,
            // searching nested containers; Single throws unless exactly one control matches, so
            // "Id" must find textBox_CANET410Id alone.
            return new[] { "textBox", "comboBox", "checkBox" }.SelectMany(p => form.Controls.Find(p + "_CANET410" + name, true)).Single();
        }

        // Sets controls as a user would: name, value, name, value... (bool: check box, int: list choice, string: text).
        static void Put(Form form, params object[] settings)
        {
            // Reads the arguments in pairs, applied in the order given, so a later pair can undo
            // an earlier one; the value's type must fit the control found or the cast throws.
            for (int i = 0; i < settings.Length; i += 2)
            {
                Control control = Find(form, (string)settings[i]);
                if (control is CheckBox box)
                    box.Checked = (bool)settings[i + 1];
                else if (control is ComboBox combo)
                    combo.SelectedIndex = (int)settings[i + 1];
                else
                    control.Text = (string)settings[i + 1];
            }
        }

        static string Texts(Form form, string names)
        {
            return string.Join(" ", names.Split(' ').Select(n => Find(form, n).Text));
        }

        static string Enabled(Form form, string names)
        {
            // One digit per name, 1 for enabled, so three fields give a string such as "011".
            return string.Concat(names.Split(' ').Select(n => Find(form, n).Enabled ? "1" : "0"));
        }

        // Every setting the form shows, with whether it can be edited.
        static List<string> Settings(Control control)
        {
            // Walks nested containers depth first, listing a control's children before the control
            // itself; each entry joins name, value and Enabled, e.g. "textBox_CANET410Id=200True".
            // The network card box is left out because the form loaded from file never picks a
            // card, so its index would not match.
            return control.Controls.Cast<Control>().SelectMany(c => Settings(c).Concat(
                c is CheckBox box ? new[] { c.Name + "=" + box.Checked + c.Enabled }
                : c is ComboBox combo && c.Name != "comboBox_NetCard" ? new[] { c.Name + "=" + combo.SelectedIndex + c.Enabled }
                : c is TextBox ? new[] { c.Name + "=" + c.Text + c.Enabled } : new string[0])).ToList();
        }

        [Fact]
        public void SearchListsTheDevice()
        {
            // Only the first 34 characters are compared: the 17-character MAC, four spaces, the
            // 9-character IP and four more spaces.
            Ui.WithForm(() => new CANET_410(),
                form => Assert.Equal(new[] { "02:49:58:53:04:10    127.0.0.2    " }, Search(form).Items.Cast<string>().Select(s => s.Substring(0, 34))));
        }

        [Fact]
        public void ReadFillsTheFormFromTheDevice()
        {
            byte[] block = (byte[])Device.Initial.Clone();
            new byte[] { 10, 1, 2, 3 }.CopyTo(block, 8);
            block[24] = 77;
            block[419] = 0x34;  // end port of channel 4 group 6, the block's last field
            block[420] = 0x12;
            Device.Block = block;
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Search(form);
                // A successful read shows no dialog.
                Assert.Empty(Click(form, "Get"));
                Assert.Equal("02:49:58:53:04:10 10.1.2.3 77 4660", Texts(form, "MacAdd IpAdd Id Chan4Group6sPort"));
            });
        }

        [Fact]
        public void RestartIsAnswered()
        {
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Search(form);
                Assert.Equal(new[] { "复位设备成功" }, Click(form, "Reset"));
            });
        }

        [Fact]
        public void FactoryResetThenReadGivesTheInitialBlock()
        {
            // All zeros, so the factory values read back afterwards can only come from the reset.
            Device.Block = new byte[421];
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Search(form);
                Assert.Equal(new[] { "恢复出厂设置成功" }, Click(form, "Recover"));
                Click(form, "Get");
                Assert.Equal("127.0.0.2 255.0.0.0 1 5004 250000 07FF 1FFFFFFF", Texts(form, "IpAdd SubMask Id Chan4LPort Chan4CanBaud Chan4CanStandStop Chan4CanExtendStop"));
                Assert.True(((CheckBox)Find(form, "Chan4En")).Checked);
            });
        }

        // What is set on the form comes back the same from the device (configure, then read in a fresh form) and
        // from the saved file (save, then load into a fresh form).
        [Fact]
        public void ConfiguredAndSavedSettingsComeBack()
        {
            // A new temp name each run, so no earlier file can satisfy the load.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            List<string> set = null;
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Search(form);
                Click(form, "Get");
                // Text boxes are filled even where the chosen type disables them; Settings records
                // Enabled too, so both values and enabled states must survive the round trips.
                Put(form, "IpType", 1, "IpAdd", "10.0.0.9", "Id", "200",
                    "Chan1En", true, "Chan1Mode", 1, "Chan1CanType", 1, "Chan1CanBaud", "1000000", "Chan1CanExtendStart", "00ABCDEF",
                    "Chan1Group1Type", 2, "Chan1Group1StartIP", "192.168.9.1", "Chan1Group1Port", "65535", "Chan1Group1sPort", "0",
                    "Chan2En", false, "Chan3CanStandStop", "0123",
                    "Chan4En", true, "Chan4Mode", 2, "Chan4LPort", "6004", "Chan4Group6Type", 1, "Chan4Group6StopIP", "10.9.8.7", "Chan4Group6Port", "4321");
                set = Settings(form);
                Assert.Equal(new[] { "配置设备成功" }, Click(form, "Cfg"));
                Assert.Equal(new[] { file }, Click(form, "SaveCfg", file));
            });
            // The file holds two leading bytes and then the block, so everything after them must
            // equal the block the device now holds.
            Assert.Equal(File.ReadAllBytes(file).Skip(2), Device.Block);
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Search(form);
                Click(form, "Get");
                // A fresh form gets all its values from the device read, so equality shows the
                // configure kept every setting.
                Assert.Equal(set, Settings(form));
            });
            Ui.WithForm(() => new CANET_410(), form =>
            {
                // No search here: loading from file needs no device and shows no dialog.
                Assert.Empty(Click(form, "ReadCfg", file));
                Assert.Equal(set, Settings(form));
            });
            File.Delete(file);
        }

        // Slip: saving built the file over the request header, so the device ignored every later request.
        [Fact]
        public void SearchStillFindsTheDeviceAfterASave()
        {
            Ui.WithForm(() => new CANET_410(), form =>
            {
                // Run with no file given; the search after it must still get the one answer.
                Assert.Empty(Click(form, "SaveCfg", null));
                Assert.Single(Search(form).Items);
            });
        }

        // Slip: the placeholder card threw FormatException after the socket was closed (and Mono crashed aborting
        // the send thread spinning without sleep); the tool must work again once a card is picked.
        [Fact]
        public void PlaceholderCardThenTestCardStillSearches()
        {
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                // Index 0 is the placeholder card; Search then picks the test card again.
                Ui.Get<ComboBox>(form, "comboBox_NetCard").SelectedIndex = 0;
                Assert.Single(Search(form).Items);
            });
        }

        [Fact]
        public void ReplyWithAnotherMacIsAFailure()
        {
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                ListBox list = Ui.Get<ListBox>(form, "listBox_CANET410");
                list.Items.Add("02:49:58:53:04:99    127.0.0.2       ICNW500E1     16      1");
                list.SelectedIndex = 0;
                byte[] reply = new byte[] { 5 }.Concat(Device.Mac).Concat(Device.Initial).ToArray();
                new Thread(() =>
                {
                    Thread.Sleep(300);
                    using (var udp = new UdpClient())
                        udp.Send(reply, reply.Length, new IPEndPoint(IPAddress.Parse("127.0.0.2"), 10007));
                }).Start();
                Assert.Equal(new[] { "获取参数失败，请重试" }, Click(form, "Get"));
                // receiveCount shows all 1 + 6 + 421 bytes arrived, so the failure is not a short
                // read; IpAdd keeps the form's default.
                Assert.Equal(1 + 6 + 421, form.receiveCount);
                Assert.Equal("192.168.1.37", Texts(form, "IpAdd"));
            });
        }

        /// <summary>
        /// IpType 1 disables the three address boxes, CAN type 0 enables only the standard range
        /// and 1 only the extended, and group type 1 enables all but sPort.
        /// </summary>
        [Theory]
        [InlineData("IpType", 1, "IpAdd SubMask GateWay", "000")]
        [InlineData("Chan3En", true, "Chan3Mode Chan3CanType Chan3CanBaud", "111")]
        [InlineData("Chan1Mode", 1, "Chan1LPort Chan1Group1Type Chan1Group6Type", "011")]
        [InlineData("Chan4Mode", 2, "Chan4LPort Chan4Group1Type Chan4Group6Type", "111")]
        [InlineData("Chan2CanType", 0, "Chan2CanStandStart Chan2CanStandStop Chan2CanExtendStart Chan2CanExtendStop", "1100")]
        [InlineData("Chan3CanType", 1, "Chan3CanStandStart Chan3CanStandStop Chan3CanExtendStart Chan3CanExtendStop", "0011")]
        [InlineData("Chan1Group1Type", 1, "Chan1Group1StartIP Chan1Group1StopIP Chan1Group1Port Chan1Group1sPort", "1110")]
        [InlineData("Chan4Group6Type", 2, "Chan4Group6StartIP Chan4Group6StopIP Chan4Group6Port Chan4Group6sPort", "1011")]
        public void ChoiceSwitchesItsFields(string choice, object value, string fields, string enabled)
        {
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Put(form, choice, value);
                Assert.Equal(enabled, Enabled(form, fields));
            });
        }

        [Fact]
        public void UncheckingAChannelMakesItATcpServerWithoutGroups()
        {
            Ui.WithForm(() => new CANET_410(), form =>
            {
                // Checks the channel, picks nonzero mode and group type, then unchecks it; that
                // last step must reset both choices to index 0 and disable all five controls.
                Put(form, "Chan2En", true, "Chan2Mode", 1, "Chan2Group3Type", 2, "Chan2En", false);
                Assert.Equal(new object[] { 0, 0, "00000" }, new object[] { ((ComboBox)Find(form, "Chan2Mode")).SelectedIndex,
                    ((ComboBox)Find(form, "Chan2Group3Type")).SelectedIndex, Enabled(form, "Chan2Mode Chan2CanType Chan2CanBaud Chan2Group3Type Chan2Group3StartIP") });
            });
        }

        /// <summary>
        /// 10006 is refused as taken by the tool, a port equal to another channel's is refused,
        /// 6000 is kept, and an empty box is refilled silently; refused or empty boxes return to
        /// the channel default, 5001 to 5004.
        /// </summary>
        [Theory]
        [InlineData("Chan1LPort", "10006", "端口10006已经被软件配置占用，请输入其他端口", "5001")]
        [InlineData("Chan2LPort", "5004", "四个本地端口号不能相同！", "5002")]
        [InlineData("Chan3LPort", "5001", "四个本地端口号不能相同！", "5003")]
        [InlineData("Chan4LPort", "6000", null, "6000")]
        [InlineData("Chan2LPort", "", null, "5002")]
        public void LeavingALocalPortChecksIt(string box, string port, string message, string kept)
        {
            Ui.WithForm(() => new CANET_410(), form =>
            {
                Put(form, box, port);
                // A null message means no dialog may appear.
                Assert.Equal(message == null ? new string[0] : new[] { message }, Ui.Modal(() => Ui.Call(form, "TextBox_CANET410" + box + "Leave")));
                Assert.Equal(kept, Texts(form, box));
            });
        }
    }
}
