/*
 * Tests the TCP232_110 form against the device object from StandIn.Start(), reached through the
 * test card at 127.0.0.2. WithDevice restores the device's factory block, shows the form, picks
 * the card, searches and selects the first entry; tests then click handlers inside Ui.Modal and
 * compare the message-box texts it collects, where an empty list means the handler showed none.
 * The work-mode theory needs no device and checks only which controls the three combo selections
 * enable.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace IxsaNor.Tests
{
    public class Tcp232_110Tests
    {
        [Fact]
        public void SearchListsTheDevice()
        {
            WithDevice((form, device) =>
                Assert.StartsWith("02:49:58:53:07:01    127.0.0.2    TCP232-110", List(form).Items.Cast<string>().Single()));
        }

        [Fact]
        public void GetShowsTheDeviceParameters()
        {
            WithDevice((form, device) =>
            {
                // Get succeeds silently: success is an empty list of message-box texts.
                Assert.Empty(Ui.Modal(() => Ui.Call(form, "Button_TCP110GetClick")));
                Assert.Equal(new[] { "127.0.0.2", "5000" }, new[] { Text(form, "textBox_LIp"), Text(form, "textBox_LPort") });
            });
        }

        [Fact]
        public void ConfiguredParametersReadBack()
        {
            WithDevice((form, device) =>
            {
                string[] fields = { "textBox_LPort", "textBox_RPort", "textBox_HTime", "textBox_HContent" };
                Ui.Get<ComboBox>(form, "comboBox_Mode").SelectedIndex = 1;
                SetTexts(form, fields, "5001", "6001", "30", "ping");
                Assert.Equal(new[] { "配置设备成功" }, Ui.Modal(() => Ui.Call(form, "Button_TCP110CfgClick")));

                // After configuring, mode and the four fields are set to other values, so the
                // asserts after Get pass only if Get writes back what the device stored.
                Ui.Get<ComboBox>(form, "comboBox_Mode").SelectedIndex = 0;
                SetTexts(form, fields, "1", "1", "1", "");
                Assert.Empty(Ui.Modal(() => Ui.Call(form, "Button_TCP110GetClick")));
                Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBox_Mode").SelectedIndex);
                Assert.Equal(new[] { "5001", "6001", "30", "ping" }, fields.Select(field => Text(form, field)));
            });
        }

        [Fact]
        public void RestartRestartsTheDevice()
        {
            WithDevice((form, device) =>
            {
                int restarts = device.Restarts;
                // The handler named Reset is the one expected to restart the device, as counted by
                // Restarts.
                Assert.Equal(new[] { "复位设备成功" }, Ui.Modal(() => Ui.Call(form, "Button_TCP110ResetClick")));
                Assert.Equal(restarts + 1, device.Restarts);
            });
        }

        [Fact]
        public void FactoryResetRestoresTheFactoryBlock()
        {
            WithDevice((form, device) =>
            {
                // Byte 32 is changed so the block differs from Initial before the recover handler
                // runs.
                device.Block[32] = 3;
                Assert.Equal(new[] { "恢复出厂设置成功" }, Ui.Modal(() => Ui.Call(form, "Button_TCP110RecoverClick")));
                Assert.Equal(device.Initial, device.Block);
            });
        }

        [Fact]
        public void FirmwareUpdateSendsTheFilePaddedToWholePackets()
        {
            string file = Path.Combine(Path.GetTempPath(), "tcp232_110_test.SgEle");
            // Values wrap at 256 through the byte cast, so byte 256 of the file is 0 and byte 299
            // is 43.
            byte[] image = Enumerable.Range(0, 300).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(file, image);
            WithDevice((form, device) =>
            {
                // The file name is handed to the open dialog that Ui.Modal answers.
                Assert.Equal(new[] { "固件升级成功" }, Ui.Modal(() => Ui.Call(form, "Button_TCP110UpdateClick"), file));
                Assert.True(device.Firmware.Complete);
                // The device must hold the 300 file bytes followed by 212 bytes of 0xFF, 512 in
                // all, so the unfilled end of the last packet is 0xFF.
                Assert.Equal(image.Concat(Enumerable.Repeat((byte)0xFF, 212)), device.Firmware.Image);
            });
            File.Delete(file);
        }

        [Fact]
        public void CancellingTheFirmwareFileShowsNothing()
        {
            WithDevice((form, device) =>
            {
                // With no file names given, Ui.Modal cancels the dialog, and the handler then
                // shows no message box.
                Assert.Empty(Ui.Modal(() => Ui.Call(form, "Button_TCP110UpdateClick")));
            });
        }

        [Fact]
        public void ReplyWithAnotherMacIsAFailure()
        {
            // The listed device does not answer; a full-length reply with another MAC (all zero) comes instead.
            WithDevice((form, device) =>
            {
                List(form).Items.Insert(0, "02:49:58:53:07:EE    127.0.0.3    TCP232-110");
                List(form).SelectedIndex = 0;
                // As in the other read test, a second thread sends 163 zero bytes to port 10008
                // after 200 ms while this thread waits inside the Get handler.
                new Thread(() =>
                {
                    Thread.Sleep(200);
                    using (var udp = new UdpClient())
                        udp.Send(new byte[163], 163, "127.0.0.2", 10008);
                }).Start();
                Assert.Equal(new[] { "获取参数失败，请重试" }, Ui.Modal(() => Ui.Call(form, "Button_TCP110GetClick")));
            });
        }

        /// <summary>
        /// The order of Fields matches the characters of each theory's enabled string, one
        /// character per control.
        /// </summary>
        static readonly string[] Fields = { "textBox_LIp", "textBox_SubMask", "textBox_Gw", "textBox_LPort", "comboBox_RType",
            "textBox_RIp", "textBox_RDomain", "textBox_DNS1", "textBox_DNS2", "textBox_RPort", "textBox_HTime", "textBox_HContent" };

        /// <summary>
        /// Example: mode 1 with DHCP 1 gives "000011000111", so address, mask, gateway and local
        /// port are disabled while RType, RIp, RPort, HTime and HContent are enabled.
        /// </summary>
        [Theory]
        //          mode DHCP RType  enabled: LIp Mask Gw LPort RType RIp Domain DNS1 DNS2 RPort HTime HContent
        [InlineData(0, 0, 0, "111100000010")]
        [InlineData(1, 1, 0, "000011000111")]
        [InlineData(2, 0, 1, "111100000000")]
        [InlineData(3, 0, 1, "111110111100")]
        [InlineData(4, 1, 0, "000100000010")]
        [InlineData(5, 1, 1, "000010100111")]
        public void WorkModeDhcpAndRemoteTypeEnableTheirFields(int mode, int dhcp, int remoteType, string enabled)
        {
            Ui.WithForm(() => new TCP232_110(), form =>
            {
                Ui.Get<ComboBox>(form, "comboBox_DHCP").SelectedIndex = dhcp;
                Ui.Get<ComboBox>(form, "comboBox_RType").SelectedIndex = remoteType;
                // Mode is selected last, after DHCP and remote type are already set.
                Ui.Get<ComboBox>(form, "comboBox_Mode").SelectedIndex = mode;
                Assert.Equal(enabled, string.Concat(Fields.Select(field => Ui.Get<Control>(form, field).Enabled ? "1" : "0")));
            });
        }

        [Fact]
        public void ChoosingThePromptCardAfterTheTestCardDoesNotThrow()
        {
            Ui.WithForm(() => new TCP232_110(), form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                Ui.Get<ComboBox>(form, "comboBox_NetCard").SelectedIndex = 0;
            });
        }

        static ListBox List(TCP232_110 form)
        {
            return Ui.Get<ListBox>(form, "listBox_TCP232_110");
        }

        static string Text(TCP232_110 form, string field)
        {
            return Ui.Get<Control>(form, field).Text;
        }

        static void SetTexts(TCP232_110 form, string[] fields, params string[] texts)
        {
            // SetTexts pairs fields and texts by index, so texts needs at least as many entries as
            // fields.
            for (int i = 0; i < fields.Length; i++)
                Ui.Get<Control>(form, fields[i]).Text = texts[i];
        }

        // Opens the form on the test card, searches and selects the stand-in device, which is back at its factory block.
        static void WithDevice(Action<TCP232_110, Tcp232_110Device> test)
        {
            Tcp232_110Device device = StandIn.Start().Get<Tcp232_110Device>();
            // Block gets a clone so writes during a test leave Initial untouched for the
            // factory-reset comparison.
            device.Block = (byte[])device.Initial.Clone();
            Ui.WithForm(() => new TCP232_110(), form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                Ui.Call(form, "Button_TCP110SearchClick");
                List(form).SelectedIndex = 0;
                test(form, device);
            });
        }
    }
}
