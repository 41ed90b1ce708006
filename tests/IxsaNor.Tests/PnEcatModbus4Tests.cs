/*
 * Exercises the four-channel Modbus form: the channel controls, the I/O map, the .cfg save and
 * load, the card socket threads, the CRC byte order and the marshalled struct sizes. Commands sets
 * a channel's command rows the way a user does, through the command-count box and its Leave
 * handler, then fills the command and length cells. Ui.Modal answers file dialogs with a path. The
 * saved file is a two-byte length followed by the ConfigParm struct, 2112 bytes for four 528-byte
 * channels, and the save and load tests check bytes at fixed offsets in it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    public class PnEcatModbus4Tests
    {
        [Fact]
        public void ModeAndCommandCountRuleTheChannelControls()
        {
            Ui.WithForm(() => new PN_ECAT_MODBUS_4(), form =>
            {
                TextBox cmdNum = Ui.Get<TextBox>(form, "textBox_CmdNum_1");
                DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView_CmdList_1");
                // Mode index 1 disables the command count and enables the slave-ID box; index 0
                // turns the command count and grid back on.
                Ui.Get<ComboBox>(form, "comboBox_Mode_1").SelectedIndex = 1;
                Assert.False(cmdNum.Enabled);
                Assert.True(Ui.Get<TextBox>(form, "textBox_SlvID_1").Enabled);
                Ui.Get<ComboBox>(form, "comboBox_Mode_1").SelectedIndex = 0;
                Assert.True(cmdNum.Enabled && grid.Enabled);

                // The count takes effect only in the Leave handler, which clamps 70 to 64 and
                // resizes the grid to match.
                cmdNum.Text = "70";
                Ui.Call(form, "TextBox_CmdNum_1Leave");
                Assert.Equal("64", cmdNum.Text);
                Assert.Equal(64, grid.RowCount);
                // A new row's defaults are its number (64), slave id 1, command None and zeros.
                Assert.Equal("64 1 None 0 0", Row(grid, 63, 0, 5));
                cmdNum.Text = "2";
                Ui.Call(form, "TextBox_CmdNum_1Leave");
                Assert.Equal(2, grid.RowCount);
            });
        }

        [Theory]
        [InlineData(0, "Input[0.0] Input[1-8]| |Input[0.1] Output[0.0-1.1]|Input[0.2] Output[2.0-2.0]|Input[0.3] Input[9.0-10.0]")]
        [InlineData(1, " Input[0-7]| | Output[0.0-1.1]| Output[2.0-2.0]| Input[8.0-9.0]")]
        public void MapGivesStatusBitsThenDataBytesAcrossChannels(int monitor, string map)
        {
            Ui.WithForm(() => new PN_ECAT_MODBUS_4(), form =>
            {
                // Channel 1 has 03H reading 4 registers, an empty None row, 0FH writing 10 coils
                // and 05H writing one coil; channel 2 reads 9 coils with 01H.
                DataGridView grid1 = Commands(form, 1, "03H 4", "None 0", "0FH 10", "05H 5");
                DataGridView grid2 = Commands(form, 2, "01H 9");
                // Index 0 gives each non-None command one status bit, packed across the channels,
                // ahead of the data; index 1 leaves the status bits out.
                Ui.Get<ComboBox>(form, "comboBox_CmdMonitor").SelectedIndex = monitor;

                Ui.Call(form, "Button_MapClick");

                // With status on there are four status bits 0.0 to 0.3, so input data starts at
                // byte 1. Four registers take bytes 1 to 8, the coil read starts at 9.0, and the
                // 10 output coils run from 0.0 to 1.1, leaving the single coil at 2.0.
                Assert.Equal(map, string.Join("|", Row(grid1, 0, 5, 2), Row(grid1, 1, 5, 2), Row(grid1, 2, 5, 2), Row(grid1, 3, 5, 2), Row(grid2, 0, 5, 2)));
                // Mapping sets the 05H row's length to 1, the single coil it writes, whatever
                // length was typed.
                Assert.Equal("1", Row(grid1, 3, 4, 1));
            });
        }

        [Fact]
        public void SaveThenLoadCfgRestoresTheChannels()
        {
            string file = Path.Combine(Path.GetTempPath(), "ecat_m4_" + Guid.NewGuid() + ".cfg");
            try
            {
                Ui.WithForm(() => new PN_ECAT_MODBUS_4(), form =>
                {
                    DataGridView grid1 = Commands(form, 1, "03H 4", "None 0");
                    grid1.Rows[0].Cells[1].Value = "5";
                    grid1.Rows[0].Cells[3].Value = "100";
                    Ui.Get<ComboBox>(form, "comboBox_Mode_2").SelectedIndex = 1;
                    Ui.Get<TextBox>(form, "textBox_SlvID_2").Text = "7";
                    Ui.Get<ComboBox>(form, "comboBox_Baud_3").Text = "115200";
                    Ui.Get<ComboBox>(form, "comboBox_ParityBit_3").SelectedIndex = 2;

                    Assert.Equal(new[] { file }, Ui.Modal(() => Ui.Call(form, "Button_SaveCfgClick"), file));
                    byte[] saved = File.ReadAllBytes(file);
                    // 2114 is the 2-byte length plus 2112. Channel 1 begins at offset 2, its two
                    // nc bytes are at 15 and 16, which the hex check skips, cmdNum is at 17, and
                    // the first command starts at 18.
                    Assert.Equal(2114, saved.Length);
                    // length 2112, ch1 9600 None 1 ... (then nc[2], never set), cmdNum 2, command 1: id 5, 03H, reg 100, len 4, data at byte 1
                    Assert.Equal("400880250000000164006400000000020503640004000100", (BitConverter.ToString(saved, 0, 15) + BitConverter.ToString(saved, 17, 9)).Replace("-", ""));

                    // Zero rows, so the two rows found after loading can only come from the file.
                    Commands(form, 1);
                    // Changed away from the saved values so that the load must visibly restore
                    // them.
                    Ui.Get<ComboBox>(form, "comboBox_Mode_2").SelectedIndex = 0;
                    Ui.Get<ComboBox>(form, "comboBox_Baud_3").Text = "2400";
                    Ui.Modal(() => Ui.Call(form, "Button_ReadCfgClick"), file);

                    Assert.Equal("5 03H 100 4", Row(grid1, 0, 1, 4));
                    Assert.Equal(2, grid1.RowCount);
                    Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBox_Mode_2").SelectedIndex);
                    Assert.Equal("7", Ui.Get<TextBox>(form, "textBox_SlvID_2").Text);
                    Assert.Equal("115200", Ui.Get<ComboBox>(form, "comboBox_Baud_3").Text);
                    Assert.Equal(2, Ui.Get<ComboBox>(form, "comboBox_ParityBit_3").SelectedIndex);
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ModbusTcpCheckboxFollowsTheLoadedBaudBothWays()
        {
            string tcpFile = Path.Combine(Path.GetTempPath(), "ecat_m4_tcp_" + Guid.NewGuid() + ".cfg");
            string serialFile = Path.Combine(Path.GetTempPath(), "ecat_m4_com_" + Guid.NewGuid() + ".cfg");
            try
            {
                Ui.WithForm(() => new PN_ECAT_MODBUS_4(), form =>
                {
                    CheckBox tcp = Ui.Get<CheckBox>(form, "checkBox_TCP");
                    TabControl tabs = Ui.Get<TabControl>(form, "tabControl_Main");
                    ComboBox baud = Ui.Get<ComboBox>(form, "comboBox_Baud_1");
                    // In TCP mode only one tab is left and channel 1's baud box is hidden.
                    tcp.Checked = true;
                    Assert.Equal(1, tabs.TabCount);
                    Assert.False(baud.Visible);
                    Ui.Modal(() => Ui.Call(form, "Button_SaveCfgClick"), tcpFile);
                    // The TCP file stores 1500000 as channel 1's baud, at offset 2 just after the
                    // length.
                    Assert.Equal(1500000u, BitConverter.ToUInt32(File.ReadAllBytes(tcpFile), 2));
                    tcp.Checked = false;
                    baud.Text = "19200";
                    Ui.Modal(() => Ui.Call(form, "Button_SaveCfgClick"), serialFile);

                    // Loading sets the checkbox from the stored baud, in both directions: the TCP
                    // file ticks it, the serial file unticks it and brings back all four tabs.
                    Ui.Modal(() => Ui.Call(form, "Button_ReadCfgClick"), tcpFile);
                    Assert.True(tcp.Checked);
                    Assert.Equal(1, tabs.TabCount);
                    Ui.Modal(() => Ui.Call(form, "Button_ReadCfgClick"), serialFile);

                    Assert.False(tcp.Checked);
                    Assert.Equal(4, tabs.TabCount);
                    Assert.Equal("19200", baud.Text);
                });
            }
            finally
            {
                File.Delete(tcpFile);
                File.Delete(serialFile);
            }
        }

        // Each pick of a card aborts the send and receive threads of the one before: the spinning send loop must let
        // that abort land without crashing Mono, and the prompt item must not be parsed as an address.
        [Fact]
        public void ChoosingTheCardAgainAndThePromptItemKeepsTheProcessAlive()
        {
            Ui.WithForm(() => new PN_ECAT_MODBUS_4(), form =>
            {
                ComboBox cards = Ui.Get<ComboBox>(form, "comboBox_NetCard");
                Ui.PickTestCard(form, "comboBox_NetCard");
                // Index 0 is the prompt item; selecting it tears down the threads of the card
                // picked before.
                cards.SelectedIndex = 0;
                Ui.PickTestCard(form, "comboBox_NetCard");
                // After the card is picked a second time, its thread t1 must be running.
                Assert.True(Ui.Get<Thread>(form, "t1").IsAlive);
                // Picking the prompt again must not end the test process when the form closes.
                cards.SelectedIndex = 0;
            });
        }

        // Serial frames (read ch0, restart, ECAT_TTL read reply, a plain RTU request): the CRC goes on the wire
        // as modbusCrc's low byte then high byte, i.e. the standard CRC's high byte first.
        [Theory]
        [InlineData("01420200010000E22C")]
        [InlineData("014204000000F578")]
        [InlineData("014302000C008025000000010A001000100049CD")]
        [InlineData("0103000000010A84")]
        public void CrcOfFramesIsSentHighByteFirst(string frame)
        {
            byte[] bytes = new byte[frame.Length / 2];
            MyTool.hexStringToBytes(frame, bytes, 0);
            // The expected CRC is the last byte times 256 plus the byte before it, e.g. "0A84"
            // gives 0x840A, which modbusCrc must return over all bytes but those two.
            Assert.Equal(bytes[bytes.Length - 2] + bytes[bytes.Length - 1] * 256, MyTool.modbusCrc(bytes.Length - 2, bytes));
        }

        [Fact]
        public void ChannelStructHasTheWireLayout()
        {
            // Every field has a distinct value, so a field out of place changes the hex below.
            var one = new PN_ECAT_MODBUS_4.ConfigParm_One { baud = 9600, parity = 2, stop = 1, idleTimMs = 10, respTimoMs = 300, wrTryMax = 3, slvId = 4, disCmdMonitor = 1, nc = new byte[2], cmdNum = 1 };
            one.cmdList = new PN_ECAT_MODBUS_4.ConfigParm_ModCmd[64];
            one.cmdList[0] = new PN_ECAT_MODBUS_4.ConfigParm_ModCmd { sId = 5, cmd = 0x10, regAdd = 0x1234, regLen = 2, datOffset = 7 };

            byte[] bytes = MyTool.structToByteArray(one);

            // 528 bytes is a 16-byte channel header plus 64 commands of 8 bytes each, and four
            // channels give 2112.
            Assert.Equal(528, bytes.Length);
            // Little-endian layout: baud 4 bytes, parity, stop, idleTimMs and respTimoMs as 2
            // bytes each, wrTryMax, slvId, disCmdMonitor, nc[2] and a one-byte cmdNum, then sId,
            // cmd, regAdd (2), regLen (2) and datOffset (2).
            Assert.Equal("8025000002010A002C010304010000010510341202000700", BitConverter.ToString(bytes, 0, 24).Replace("-", ""));
            Assert.Equal(2112, Marshal.SizeOf(typeof(PN_ECAT_MODBUS_4.ConfigParm)));
        }

        // Sets the channel's command rows ("cmd len" each) through its command count box, as a user does.
        static DataGridView Commands(PN_ECAT_MODBUS_4 form, int chan, params string[] rows)
        {
            // Setting the text alone does not resize the grid; the Leave handler has to run.
            Ui.Get<TextBox>(form, "textBox_CmdNum_" + chan).Text = rows.Length.ToString();
            Ui.Call(form, "TextBox_CmdNum_" + chan + "Leave");
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView_CmdList_" + chan);
            for (int i = 0; i < rows.Length; i++)
            {
                // Column 2 is the function code and column 4 the length; the other cells keep
                // their row defaults.
                grid.Rows[i].Cells[2].Value = rows[i].Split(' ')[0];
                grid.Rows[i].Cells[4].Value = rows[i].Split(' ')[1];
            }
            return grid;
        }

        static string Row(DataGridView grid, int row, int from, int count)
        {
            // Returns count cells from column from onward, joined by spaces, with null shown as
            // "".
            var cells = new string[count];
            for (int i = 0; i < count; i++)
                cells[i] = Convert.ToString(grid.Rows[row].Cells[from + i].Value);
            return string.Join(" ", cells);
        }
    }
}
