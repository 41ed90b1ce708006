using System;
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
    // FwUpdateTool's UDP jobs on the test network against the device stand-in (FwUpdateDevice).
    public class FwUpdateToolTests
    {
        /// <summary>
        /// Created once per test class and shared by every test, so its Firmware and Mac state
        /// carry over from one test to the next.
        /// </summary>
        static readonly FwUpdateDevice Device = StandIn.Start().Get<FwUpdateDevice>();

        /// <summary>
        /// Each series leaves exactly one tab page and writes its device code into byte 11 of the
        /// send buffer; only PN_H750 shows the Get-MAC button, and only the serial-tab series makes
        /// the slave-ID box read-only.
        /// </summary>
        [Theory]
        [InlineData("ADIO-I_TCP", "tabPage_Net", 7)]
        [InlineData("PN_H750", "tabPage_Net", 8)]
        [InlineData("CANET-410(980)", "tabPage_Net", 25)]
        [InlineData("CAN(FD) Hub", "tabPage_Com", 0)]
        public void SeriesChoiceAttachesItsTabAndDeviceCode(string series, string page, byte code)
        {
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                Ui.Get<ComboBox>(form, "comboBox_Dev").SelectedItem = series;
                Assert.Equal(new[] { Ui.Get<TabPage>(form, page) }, Ui.Get<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>());
                Assert.Equal(code, Ui.Get<byte[]>(form, "sendBuffer")[11]);
                Assert.Equal(series == "PN_H750", Ui.Get<Button>(form, "button_GetMac").Visible);
                Assert.Equal(page == "tabPage_Com", Ui.Get<TextBox>(form, "textBox_SlvID_Com").ReadOnly);
            });
        }

        [Theory]
        [InlineData("ADIO-I_TCP")]
        [InlineData("8通道采集卡")]
        public void SearchListsTheDevice(string series)
        {
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                Search(form, series);
                Assert.Equal(Mac(Device.Mac) + "       127.0.0.2        PN-ADIO3        1         5", Ui.Get<ListBox>(form, "listBox_Dev").SelectedItem);
            });
        }

        [Fact]
        public void FirmwareUpdateDeliversTheFileInNumberedBlocks()
        {
            // 700 bytes of varying content (i*7+3, truncated to a byte), so a block written at the
            // wrong offset shows up as a mismatch.
            byte[] file = Enumerable.Range(0, 700).Select(i => (byte)(i * 7 + 3)).ToArray();
            string path = Path.Combine(Path.GetTempPath(), "fwupdate.SgEle");
            File.WriteAllBytes(path, file);
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                Search(form, "ADIO-I_TCP");
                // The path answers the tool's open-file dialog, and the returned list holds the
                // one message box the update shows when it ends.
                Assert.Equal(new[] { "固件升级成功" }, Ui.Modal(() => Ui.Call(form, "Button_UpdateClick"), path));
                // The device holds the 700 file bytes followed by 68 bytes of 0xFF, 768 in all, so
                // the final partial block is filled out with 0xFF.
                Assert.Equal(file.Concat(Enumerable.Repeat((byte)0xFF, 68)), Device.Firmware.Image);
                Assert.True(Device.Firmware.Complete);
            });
        }

        [Fact]
        public void CancellingTheFirmwareFileShowsNoError()
        {
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                Search(form, "ADIO-I_TCP");
                // A null answer cancels the file dialog; the empty result proves that no message
                // box, error or otherwise, follows.
                Assert.Empty(Ui.Modal(() => Ui.Call(form, "Button_UpdateClick"), (string)null));
            });
        }

        [Fact]
        public void ReadMacShowsTheDevicesMac()
        {
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                Search(form, "PN_H750");
                Assert.Equal(new[] { "读取MAC地址成功" }, Ui.Modal(() => Ui.Call(form, "Button_GetMacClick")));
                Assert.Equal(Mac(Device.Mac), Ui.Get<TextBox>(form, "textBox_Mac").Text);
            });
        }

        [Fact]
        public void SetMacChangesWhatTheNextSearchShows()
        {
            byte[] mac = Device.Mac;
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                try
                {
                    Search(form, "PN_H750");
                    TextBox box = Ui.Get<TextBox>(form, "textBox_Mac");
                    box.Text = "03:49:58:53:0B:0C";
                    // A first byte of 03 is odd, so the tool refuses it with a message before
                    // anything is sent.
                    Assert.Equal(new[] { "MAC地址第一字节必须为偶数" }, Ui.Modal(() => Ui.Call(form, "Button_SetMacClick")));
                    box.Text = "02:49:58:53:0B:0C";
                    Assert.Equal(new[] { "设置MAC地址成功" }, Ui.Modal(() => Ui.Call(form, "Button_SetMacClick")));
                    // A fresh search shows whether the device kept the MAC; the trailing space in
                    // the expected prefix stops a longer MAC from matching.
                    Ui.Call(form, "Button_SearchClick");
                    Assert.StartsWith("02:49:58:53:0B:0C ", (string)Ui.Get<ListBox>(form, "listBox_Dev").Items[0]);
                }
                finally
                {
                    Device.Mac = mac;
                }
            });
        }

        [Theory]
        [InlineData("Button_Get_PN_ADIO3_VerClick", "PN-ADIO3 V1.5")]
        [InlineData("Button_Get_PN_ADIO3_CycleClick", "cycle 4 ms")]
        [InlineData("Button_Get_PN_ADIO3_IoListClick", "DI 0000000000000101 DO 0000000100000010")]
        [InlineData("Button_Get_PN_ADIO3_ModbusClick", "modbus id 1 baud 9600")]
        public void PnAdio3TextsComeFromTheDevice(string handler, string text)
        {
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                Search(form, "ADIO-I_TCP");
                Assert.Equal(new[] { "读取成功" }, Ui.Modal(() => Ui.Call(form, handler)));
                Assert.Equal(text, Ui.Get<TextBox>(form, "textBox_ADIO3_Mess").Text.TrimEnd('\0'));
            });
        }

        [Fact]
        public void AReplyWithAnotherMacIsAFailure()
        {
            // Stays unset while the sender thread loops; setting it ends the loop within about 50
            // ms.
            var quiet = new ManualResetEvent(false);
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                try
                {
                    Ui.PickTestCard(form, "comboBox_NetCard");
                    // A device gone since the last search; a neighbour keeps sending MAC replies of its own.
                    ListBox list = Ui.Get<ListBox>(form, "listBox_Dev");
                    // The row's MAC belongs to no device, and it is selected just as Search would
                    // select a row.
                    list.SelectedIndex = list.Items.Add("02:00:00:00:00:01       127.0.0.2");
                    byte[] reply = new byte[] { 9 }.Concat(Device.Mac).Concat(Device.Mac).ToArray();
                    new Thread(() =>
                    {
                        using (var udp = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
                            while (!quiet.WaitOne(50))
                                udp.Send(reply, reply.Length, "127.0.0.2", 10008);
                    }) { IsBackground = true }.Start();
                    // Even though replies keep arriving, the MAC they carry does not match the
                    // selected row, so the tool must report the failure message.
                    Assert.Equal(new[] { "读取MAC地址失败，可能当前固件不支持此功能" }, Ui.Modal(() => Ui.Call(form, "Button_GetMacClick")));
                }
                finally
                {
                    // Stops the sender whether or not the assert passed; IsBackground also keeps
                    // the thread from holding the test process open.
                    quiet.Set();
                }
            });
        }

        [Fact]
        public void ThePlaceholderCardThenTheCardAgainRebindsTheSocket()
        {
            Ui.WithForm(() => new FwUpdateTool(), form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                // Index 0 is the placeholder item; picking the card again afterwards must bind the
                // socket once more.
                Ui.Get<ComboBox>(form, "comboBox_NetCard").SelectedIndex = 0;
                Ui.PickTestCard(form, "comboBox_NetCard");
                // The tool's socket is bound to the card's address on the fixed port 10008.
                Assert.Equal(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 10008), Ui.Get<Socket>(form, "udpSocket").LocalEndPoint);
            });
        }

        // Picks the test card and the series on the shown tool, searches and selects the stand-in device.
        static void Search(FwUpdateTool form, string series)
        {
            Ui.PickTestCard(form, "comboBox_NetCard");
            Ui.Get<ComboBox>(form, "comboBox_Dev").SelectedItem = series;
            Ui.Call(form, "Button_SearchClick");
            ListBox list = Ui.Get<ListBox>(form, "listBox_Dev");
            list.SelectedIndex = list.FindString(Mac(Device.Mac));
        }

        static string Mac(byte[] mac)
        {
            // BitConverter gives upper-case hex pairs joined by hyphens, such as 0A-FF, and the
            // replace turns this into 0A:FF, the form the tool lists.
            return BitConverter.ToString(mac).Replace('-', ':');
        }
    }
}
