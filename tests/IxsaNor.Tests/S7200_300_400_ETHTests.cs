/*
 * Tests the S7200_300_400_ETH form against the device object from StandIn.Start(), reached through
 * the test card at 127.0.0.2. Every device test goes through WithDevice, which resets the device's
 * block, shows the form, picks the card, searches and selects the first listed entry before the
 * test body runs. Handlers that show message boxes run inside Ui.Modal, so asserting a one-element
 * array also checks that exactly one box appeared. The combo-coupling tests only show the form and
 * need no device.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace IxsaNor.Tests
{
    public class S7200_300_400_ETHTests
    {
        [Fact]
        public void SearchListsTheDevice()
        {
            WithDevice((form, device) =>
            {
                // Single() fails unless the search listed exactly one entry.
                string item = Ui.Get<ListBox>(form, "listBox_Device").Items.Cast<string>().Single();
                // The entry is checked only by its start (MAC and address) and its end (type and
                // version), so the spacing between those parts is not fixed by the test.
                Assert.StartsWith("02:49:58:53:07:1C     127.0.0.2", item);
                Assert.EndsWith("S7200_300_400_ETH     v256", item);
            });
        }

        [Fact]
        public void ReadShowsTheDeviceConfiguration()
        {
            WithDevice((form, device) =>
            {
                Assert.Equal(new[] { "获取配置成功" }, Ui.Modal(() => Ui.Call(form, "Button_ReadClick")));
                Assert.Equal("127.0.0.2", Ui.Get<TextBox>(form, "textBox_IpAddr").Text);
                Assert.Equal("0", Map(form).Rows[2].Cells[0].Value);
            });
        }

        [Fact]
        public void ConfigurationAndModbusMapReadBack()
        {
            WithDevice((form, device) =>
            {
                DataGridViewCellCollection row = Map(form).Rows[11].Cells;
                // The six values go into row 11 in column order and are compared as a whole after
                // the read-back.
                string[] mapping = { "12", "输入寄存器", "100", "M", "0", "40" };
                for (int i = 0; i < 6; i++)
                    row[i].Value = mapping[i];
                Combo(form, "comboBox_S7_Protocol").Text = "PPI";
                Combo(form, "comboBox_S7_Baud").Text = "187500";
                Combo(form, "comboBox_HmiBaud").Text = "19200";
                Assert.Equal(new[] { "配置设备成功" }, Ui.Modal(() => Ui.Call(form, "Button_CfgClick")));

                // Row 11 is overwritten with row 10's cells and the three combos are moved to
                // other choices, so the asserts after Read pass only when the configured values
                // come back from the device rather than staying from the form.
                for (int i = 0; i < 6; i++)
                    row[i].Value = Map(form).Rows[10].Cells[i].Value;
                Combo(form, "comboBox_S7_Protocol").Text = "Profibus";
                Combo(form, "comboBox_S7_Baud").Text = "9600";
                Combo(form, "comboBox_HmiBaud").Text = "9600";
                Assert.Equal(new[] { "获取配置成功" }, Ui.Modal(() => Ui.Call(form, "Button_ReadClick")));
                // row still holds the cells of row 11 that were taken before the configuration.
                Assert.Equal(mapping, Enumerable.Range(0, 6).Select(i => row[i].Value));
                Assert.Equal(new[] { "PPI", "187500", "19200" },
                    new[] { "comboBox_S7_Protocol", "comboBox_S7_Baud", "comboBox_HmiBaud" }.Select(combo => Combo(form, combo).Text));
            });
        }

        [Fact]
        public void RestartRestartsTheDevice()
        {
            WithDevice((form, device) =>
            {
                // The count is taken just before the click, so the assert checks one increment
                // caused by this handler whatever earlier tests did to the device.
                int restarts = device.Restarts;
                Assert.Equal(new[] { "重启设备成功" }, Ui.Modal(() => Ui.Call(form, "Button_RestartClick")));
                Assert.Equal(restarts + 1, device.Restarts);
            });
        }

        [Fact]
        public void ResetRestoresTheInitialBlock()
        {
            WithDevice((form, device) =>
            {
                // Changing one byte makes Block differ from Initial, so the equality afterwards
                // shows that the reset rewrote the block.
                device.Block[44] = 7;
                Assert.Equal(new[] { "复位设备成功" }, Ui.Modal(() => Ui.Call(form, "Button_ResetClick")));
                Assert.Equal(device.Initial, device.Block);
            });
        }

        [Fact]
        public void ReplyWithAnotherMacIsAFailure()
        {
            // The listed device does not answer; a full-length reply with another MAC (all zero) comes instead.
            WithDevice((form, device) =>
            {
                ListBox list = Ui.Get<ListBox>(form, "listBox_Device");
                list.Items.Insert(0, "02:49:58:53:07:EE     127.0.0.3");
                list.SelectedIndex = 0;
                // The reply must come from a second thread because this one is blocked inside the
                // Read handler; the 200 ms sleep lets the handler send its request first.
                new Thread(() =>
                {
                    Thread.Sleep(200);
                    using (var udp = new UdpClient())
                        udp.Send(new byte[186], 186, "127.0.0.2", 10007);
                }).Start();
                Assert.Equal(new[] { "获取配置失败" }, Ui.Modal(() => Ui.Call(form, "Button_ReadClick")));
            });
        }

        [Theory]
        [InlineData("PPI", true, "PPI")]
        [InlineData("MPI从", false, "PPI")]
        [InlineData("MPI主从", false, "Modbus从站")]
        [InlineData("Profibus", false, "Modbus从站")]
        public void S7ProtocolDecidesPpiAddressChangeAndExtensionPortProtocol(string protocol, bool ppiChangeAddr, string hmiProtocol)
        {
            Ui.WithForm(() => new S7200_300_400_ETH(), form =>
            {
                CheckBox changeAddr = Ui.Get<CheckBox>(form, "checkBox_PpiChangeAddr");
                // Each case starts from both protocols on PPI with the box checked, so the box
                // begins enabled and checked; only the S7 protocol then changes. Example: "MPI主从"
                // expects the box disabled and unchecked and the extension port moved to Modbus从站,
                // while "MPI从" leaves it on PPI.
                Combo(form, "comboBox_S7_Protocol").Text = "PPI";
                Combo(form, "comboBox_HmiProtocol").Text = "PPI";
                changeAddr.Checked = true;

                Combo(form, "comboBox_S7_Protocol").Text = protocol;
                Assert.Equal((ppiChangeAddr, ppiChangeAddr, hmiProtocol), (changeAddr.Enabled, changeAddr.Checked, Combo(form, "comboBox_HmiProtocol").Text));
            });
        }

        [Fact]
        public void ExtensionPortPpiFixesItsFrameAndOnlyPpiAdaptsItsBaud()
        {
            Ui.WithForm(() => new S7200_300_400_ETH(), form =>
            {
                ComboBox protocol = Combo(form, "comboBox_HmiProtocol"), baud = Combo(form, "comboBox_HmiBaud");
                ComboBox parity = Combo(form, "comboBox_HmiParity"), stop = Combo(form, "comboBox_HmiStop");
                // With the S7 side on PPI, choosing PPI for the extension port fixes parity at
                // Even and stop at 1Bit, disables both, and accepts the adaptive baud.
                Combo(form, "comboBox_S7_Protocol").Text = "PPI";
                protocol.Text = "PPI";
                baud.Text = "自适应";
                Assert.Equal(("Even", "1Bit", false, false, "自适应"), (parity.Text, stop.Text, parity.Enabled, stop.Enabled, baud.Text));

                // Leaving PPI re-enables parity and stop and replaces the adaptive baud with 9600;
                // setting the adaptive baud again is refused.
                protocol.Text = "Modbus从站";
                Assert.Equal((true, true, "9600"), (parity.Enabled, stop.Enabled, baud.Text));
                baud.Text = "自适应";
                Assert.Equal("9600", baud.Text);

                // Under MPI主从 the extension port cannot take PPI and falls back to Modbus从站.
                Combo(form, "comboBox_S7_Protocol").Text = "MPI主从";
                protocol.Text = "PPI";
                Assert.Equal("Modbus从站", protocol.Text);
            });
        }

        [Fact]
        public void ChoosingThePromptCardAfterTheTestCardDoesNotThrow()
        {
            Ui.WithForm(() => new S7200_300_400_ETH(), form =>
            {
                // Picking the test card opens the form's socket; index 0 is the prompt entry, so
                // this checks that going back to the prompt from an opened card raises nothing.
                Ui.PickTestCard(form, "comboBox_NetCard");
                Combo(form, "comboBox_NetCard").SelectedIndex = 0;
            });
        }

        /// <summary>
        /// Combo and Map read the form's private fields by name through Ui.Get, which throws
        /// MissingFieldException for a name the form does not declare.
        /// </summary>
        static ComboBox Combo(S7200_300_400_ETH form, string combo)
        {
            return Ui.Get<ComboBox>(form, combo);
        }

        static DataGridView Map(S7200_300_400_ETH form)
        {
            return Ui.Get<DataGridView>(form, "dataGridView_Map");
        }

        // Opens the form on the test card, searches and selects the stand-in device, which is back at its initial block.
        static void WithDevice(Action<S7200_300_400_ETH, S7200_300_400_ETHDevice> test)
        {
            // Block gets a clone so writes into it during a test leave Initial untouched, which
            // the reset test compares against.
            S7200_300_400_ETHDevice device = StandIn.Start().Get<S7200_300_400_ETHDevice>();
            device.Block = (byte[])device.Initial.Clone();
            Ui.WithForm(() => new S7200_300_400_ETH(), form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                Ui.Call(form, "Button_SearchClick");
                Ui.Get<ListBox>(form, "listBox_Device").SelectedIndex = 0;
                test(form, device);
            });
        }
    }
}
