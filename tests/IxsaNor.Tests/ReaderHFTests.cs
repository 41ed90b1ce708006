using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace IxsaNor.Tests
{
    public class ReaderHFTests
    {
        /// <summary>
        /// Each access calls StandIn.Start() again, yet tests seed and read registers over several
        /// accesses, so it must hand back the same running reader every time.
        /// </summary>
        static ReaderDevice Reader { get { return StandIn.Start().Get<ReaderDevice>(); } }

        static Control C(ReaderHF form, string name) { return Ui.Get<Control>(form, name); }

        static ComboBox Box(ReaderHF form, string name) { return Ui.Get<ComboBox>(form, name); }

        static CheckBox Check(ReaderHF form, string name) { return Ui.Get<CheckBox>(form, name); }

        // Sets controls' texts from name, text pairs.
        static void Put(ReaderHF form, params string[] pairs)
        {
            // Pairs are read two at a time, name then text; an odd count makes pairs[i + 1] run
            // past the end and throw.
            for (int i = 0; i < pairs.Length; i += 2)
                C(form, pairs[i]).Text = pairs[i + 1];
        }

        // Does what a user does (click, pick, tick) and checks that no message box came up.
        static void Do(Action action) { Assert.Empty(Ui.Modal(action)); }

        /// <summary>
        /// The handler is found by name through Ui.Call, so a renamed handler fails here at run
        /// time rather than at compile time.
        /// </summary>
        static void Click(ReaderHF form, string handler) { Do(() => Ui.Call(form, handler)); }

        // Runs the test on a new ReaderHF through Ui.WithForm, ending the form's connection first the way its receive
        // thread ends cleanly (client gone), since aborting that thread shows a message box from it; then
        // Ui.WithForm stops the rest.
        static void WithForm(Action<ReaderHF> test)
        {
            Ui.WithForm(() => new ReaderHF(), form =>
            {
                try
                {
                    test(form);
                }
                finally
                {
                    // The client is taken before the field is cleared so it can still be closed
                    // once the receive thread has had up to one second to see the null and leave.
                    TcpClient client = Ui.Get<TcpClient>(form, "client");
                    Ui.Set(form, "client", null);
                    Ui.Get<Thread>(form, "tcpReceiveThread")?.Join(1000);
                    client?.Close();
                }
            });
        }

        // The same with the reader family chosen.
        static void WithForm(int rfType, Action<ReaderHF> test)
        {
            StandIn.Start();
            WithForm(form =>
            {
                Box(form, "comboBox_RF_TYPE").SelectedIndex = rfType;
                test(form);
            });
        }

        // The form with the reader family chosen, connected by Modbus-TCP to a reader of that family.
        static void WithReader(int rfType, Action<ReaderHF> test)
        {
            WithReader(rfType, "502", test);
        }

        static void WithReader(int rfType, string port, Action<ReaderHF> test)
        {
            // The index rfType picks the family byte: 0 gives 0x20, 1 gives 0x21, 2 gives 0x25;
            // any other index throws.
            Reader.Family = new byte[] { 0x20, 0x21, 0x25 }[rfType];
            WithForm(rfType, form =>
            {
                // 502 is the standard Modbus-TCP port; the MBAP rejection test passes 5020 to
                // reach its own listener instead.
                Put(form, "comboBox_IP", "127.0.0.2", "textBox_Port", port);
                // The same handler connects and, when clicked again, disconnects, so a single
                // click here leaves the form connected.
                Click(form, "Button_OpenTcpClick");
                test(form);
            });
        }

        [Fact]
        public void ConstructorSelectionsHoldAndFamilyEnablesItsGroups()
        {
            WithForm(form =>
            {
                Assert.Equal("115200", C(form, "comboBox_ComBaud").Text);
                Assert.Equal(0, Box(form, "comboBox_RF_TYPE").SelectedIndex);
                Assert.Equal(0, Box(form, "comboBox_blockSize").SelectedIndex);
                // Index 0 of comboBox_blockSize matches 4-byte blocks in the form's blocksize
                // field.
                Assert.Equal(4, Ui.Get<byte>(form, "blocksize"));
                Func<string, bool> on = name => C(form, name).Enabled;
                // On family 0 groups 4 and 6 are enabled and 7 and 8 disabled; family 2 below
                // flips all four.
                Assert.True(on("groupBox4") && on("groupBox6") && !on("groupBox7") && !on("groupBox8"));

                Box(form, "comboBox_RF_TYPE").SelectedIndex = 2;
                Assert.True(!on("groupBox4") && !on("groupBox6") && on("groupBox7") && on("groupBox8"));
                // The expected text keeps its four leading spaces, so trimming the label would
                // fail this.
                Assert.Equal("    地区", C(form, "label39").Text);
                Assert.False(on("comboBox_UHF_RegularType"));

                Box(form, "comboBox_RF_TYPE").SelectedIndex = 1;
                Assert.Equal("快捷模式", C(form, "label39").Text);
                Assert.True(on("comboBox_UHF_RegularType"));
            });
        }

        // Picking the card list's prompt item in between only closes the socket; picking the card again reopens it.
        [Fact]
        public void SearchListsTheReaderOfTheChosenFamily()
        {
            WithForm(2, form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                Box(form, "comboBox_NetCard").SelectedIndex = 0;
                Ui.PickTestCard(form, "comboBox_NetCard");
                Click(form, "comboBox_IPDropDown");

                Assert.Equal(new object[] { "127.0.0.2" }, Box(form, "comboBox_IP").Items.Cast<object>());
                Assert.Equal(0x25, Reader.Family);
            });
        }

        [Fact]
        public void ConnectDisablesTheSerialGroupAndDisconnectRestoresIt()
        {
            WithReader(0, form =>
            {
                // Connected, the button offers 断开 (disconnect) and the serial group is locked; a
                // second click brings back 连接 (connect) and the group.
                Assert.Equal("断开", C(form, "button_OpenTcp").Text);
                Assert.False(C(form, "groupBox1").Enabled);

                Click(form, "Button_OpenTcpClick");

                Assert.Equal("连接", C(form, "button_OpenTcp").Text);
                Assert.True(C(form, "groupBox1").Enabled);
            });
        }

        [Fact]
        public void ReadAllShowsBoardAndHfSettingsWithIncreasingTransactionIds()
        {
            WithReader(0, form =>
            {
                ushort[] r = Reader.Registers;
                r[0x2712] = 1; r[0x2713] = 0; r[0x2715] = 3;
                new ushort[] { 0xA0B1, 0xC2D3, 0xE4F5, 0x0A01, 0x0203 }.CopyTo(r, 0x2718);
                // 0x2721 = 8 maps to block-size index 1 and 0x2722 = 3 to the page; 0x2724 =
                // 0xE803 shows as period 1000, which is 0x03E8 with its bytes swapped, and 0x2725
                // = 0x0102 splits into start block 1 and block count 2.
                r[0x2721] = 8; r[0x2722] = 3; r[0x2723] = 0xCFA2; r[0x2724] = 0xE803; r[0x2725] = 0x0102; r[0x2726] = 1; r[0x2727] = 0;

                Click(form, "button_ReadAllCfgClick");

                Assert.True(Check(form, "checkBox_beepCfg").Checked);
                Assert.False(Check(form, "checkBox_greenCfg").Checked);
                Assert.Equal("19200", C(form, "comboBox_BaudCfg").Text);
                Assert.Equal("a0:b1:c2:d3:e4:f5", C(form, "textBox_Mac").Text);
                Assert.Equal("10.1.2.3", C(form, "textBox_IPCfg").Text);
                Assert.Equal(1, Box(form, "comboBox_blockSize").SelectedIndex);
                Assert.Equal(new[] { "3", "ISO15693", "自动读关", "BLOCK", "1000", "1", "2" },
                    new[] { "textBox_page", "comboBox_cardType", "button_autoSet", "comboBox_dataType", "textBox_periodAutoHF", "textBox_addAuto", "textBox_blockNumAuto" }.Select(n => C(form, n).Text));
                Assert.True(Check(form, "checkBox_upCfg").Checked);
                Assert.False(Check(form, "checkBox_rmCfg").Checked);
                string log = C(form, "textBox_Log").Text;
                // The two reads ask for 0x11 = 17 registers from 0x2710 and 0x0F = 15 from 0x2721;
                // since 0x2710 + 17 = 0x2721 they cover 32 consecutive registers, and the MBAP
                // transaction ids go 00 00 then 00 01.
                Assert.Contains("Send: 00 00 00 00 00 06 01 03 27 10 00 11", log);
                Assert.Contains("Send: 00 01 00 00 00 06 01 03 27 21 00 0F", log);
            });
        }

        [Fact]
        public void BoardWritesAreReadBack()
        {
            WithReader(0, form =>
            {
                try
                {
                    Click(form, "button_ReadAllCfgClick");
                    // Each box is set to the opposite of what the reader reported, so the
                    // read-back proves a write happened whatever the starting state was.
                    bool green = !Check(form, "checkBox_greenCfg").Checked, beep = !Check(form, "checkBox_beepCfg").Checked;
                    Do(() => Check(form, "checkBox_greenCfg").Checked = green);
                    Do(() => Check(form, "checkBox_beepCfg").Checked = beep);
                    Put(form, "comboBox_BaudCfg", "38400", "textBox_TCPFlag", "100", "textBox_ModbusID", "5",
                        "textBox_Mac", "80:01:01:02:03:04", "textBox_IPCfg", "192.168.1.50", "textBox_MaskIPCfg", "255.255.0.0", "textBox_GateIPCfg", "192.168.1.1");
                    foreach (string handler in new[] { "Button_BudCfgClick", "Button_TcpflagClick", "Button_SlaveAddCfgClick", "Button_MacCfgClick" })
                        Click(form, handler);
                    Do(() => Box(form, "comboBox_Reserved").SelectedIndex = 0);
                    // The fields are overwritten or cleared after the writes so that only the
                    // second read all can make the assertions pass.
                    Put(form, "comboBox_BaudCfg", "9600", "textBox_TCPFlag", "", "textBox_Mac", "", "textBox_IPCfg", "", "textBox_MaskIPCfg", "", "textBox_GateIPCfg", "");

                    Click(form, "button_ReadAllCfgClick");

                    Assert.Equal(green, Check(form, "checkBox_greenCfg").Checked);
                    Assert.Equal(beep, Check(form, "checkBox_beepCfg").Checked);
                    Assert.Equal(new[] { "38400", "100", "5", "80:01:01:02:03:04", "192.168.1.50", "255.255.0.0", "192.168.1.1" },
                        new[] { "comboBox_BaudCfg", "textBox_TCPFlag", "textBox_ModbusID", "textBox_Mac", "textBox_IPCfg", "textBox_MaskIPCfg", "textBox_GateIPCfg" }.Select(n => C(form, n).Text));
                    // In this frame the unit id is 05, the ID just written through
                    // textBox_ModbusID, and function 06 writes 00 64 (100, from textBox_TCPFlag)
                    // to register 0x2716.
                    Assert.Contains("Send: 00 64 00 00 00 06 05 06 27 16 00 64", C(form, "textBox_Log").Text);
                    Assert.Equal(2, Reader.Registers[0x2710]);
                    // Picking the reserved entry wrote 2 to register 0x2710 and left the box with
                    // no selection.
                    Assert.Equal(-1, Box(form, "comboBox_Reserved").SelectedIndex);
                }
                finally
                {
                    // Puts register 0x2714 back even when an assertion fails, so the reader's
                    // registers are as the other tests expect.
                    Reader.Registers[0x2714] = 1;
                }
            });
        }

        [Fact]
        public void HfSettingsWritesAreReadBack()
        {
            WithReader(0, form =>
            {
                try
                {
                    // Block-size index 1 is the choice that register value 8 maps to in the
                    // read-all test, which the check on register 0x2721 below confirms.
                    Do(() => Box(form, "comboBox_blockSize").SelectedIndex = 1);
                    Put(form, "textBox_page", "9", "textBox_periodAutoHF", "500", "textBox_addAuto", "1", "textBox_blockNumAuto", "2");
                    Box(form, "comboBox_cardType").SelectedIndex = 0;
                    Box(form, "comboBox_dataType").SelectedIndex = 1;
                    Click(form, "Button_PageClick");
                    Click(form, "Button_autoSetClick");
                    bool up = !Check(form, "checkBox_upCfg").Checked, rm = !Check(form, "checkBox_rmCfg").Checked;
                    Do(() => Check(form, "checkBox_upCfg").Checked = up);
                    Do(() => Check(form, "checkBox_rmCfg").Checked = rm);
                    // Clearing the fields and resetting the data type means only the read all can
                    // bring the written values back.
                    Put(form, "textBox_page", "", "textBox_periodAutoHF", "", "textBox_addAuto", "", "textBox_blockNumAuto", "");
                    Box(form, "comboBox_dataType").SelectedIndex = 0;

                    Click(form, "button_ReadAllCfgClick");

                    Assert.Equal(8, Reader.Registers[0x2721]);
                    Assert.Equal(new[] { "9", "自动读关", "BLOCK", "500", "1", "2" },
                        new[] { "textBox_page", "button_autoSet", "comboBox_dataType", "textBox_periodAutoHF", "textBox_addAuto", "textBox_blockNumAuto" }.Select(n => C(form, n).Text));
                    Assert.Equal(up, Check(form, "checkBox_upCfg").Checked);
                    Assert.Equal(rm, Check(form, "checkBox_rmCfg").Checked);
                }
                finally
                {
                    // Restores 4-byte blocks for the tests that read and write blocks.
                    Reader.Registers[0x2721] = 4;
                }
            });
        }

        [Fact]
        public void HfCardUidBlocksAndContinuousWrite()
        {
            WithReader(0, form =>
            {
                Click(form, "Button_ReadUIDClick");
                // The UID reads as eight bytes, each followed by a space, the format every
                // card-data assertion here uses.
                Assert.Equal("E0 04 01 02 03 04 05 06 ", C(form, "textBox_cardData").Text);

                Put(form, "textBox_add", "2", "textBox_bnum", "1", "textBox_cardData", "DE AD BE EF");
                Click(form, "Button_writeBlockClick");
                Put(form, "textBox_cardData", "");
                // Block size "auto": the read asks the reader, which found 4-byte blocks, for the size first.
                Do(() => Box(form, "comboBox_blockSize").SelectedIndex = 2);
                Reader.Registers[0x2721] = 4;
                Click(form, "Button_readBlockClick");
                Assert.Equal("DE AD BE EF ", C(form, "textBox_cardData").Text);

                // The continuous write writes the block in textBox_add, as the manual write does.
                Put(form, "textBox_add", "3", "textBox_cardData", "01 02 03 04", "textBox_ContinuePeriod", "60000");
                Do(() => Check(form, "checkBox_HF_Con_Write").Checked = true);
                // Calling the tick handler directly performs one timed write now rather than after
                // the 60000 period.
                Do(() => Ui.Call(form, "Timer_hf_Write_Tick"));
                Do(() => Check(form, "checkBox_HF_Con_Write").Checked = false);
                // With 4-byte blocks, block n sits at registers 2n and 2n + 1, so block 2 (DE AD
                // BE EF) lands in registers 4 and 5 and the continuous write of block 3 in 6 and
                // 7.
                Assert.Equal(new ushort[] { 0xDEAD, 0xBEEF, 0x0102, 0x0304 }, Reader.Registers.Skip(4).Take(4));
            });
        }

        // Auto read from block 20: the cache at 20 holds its 2 blocks (the range check counts blocks, not registers).
        [Fact]
        public void HfAutoReadFillsTheCache()
        {
            WithReader(0, form =>
            {
                Reader.Registers[0x2721] = 4;
                // Block 20 at 4 bytes per block starts at register 40, so this seeds its second
                // word.
                Reader.Registers[41] = 0x5A5A;
                Put(form, "textBox_periodAutoHF", "100", "textBox_addAuto", "20", "textBox_blockNumAuto", "2");
                Box(form, "comboBox_cardType").SelectedIndex = 0;
                Box(form, "comboBox_dataType").SelectedIndex = 1;
                Click(form, "Button_autoSetClick");

                Click(form, "Button_HF_ReadCacheClick");

                // The eight bytes are registers 40 to 43: 0x5051, the seeded 0x5A5A, 0x5455 and
                // 0x5657, that is blocks 20 and 21.
                Assert.Equal("50 51 5A 5A 54 55 56 57 ", C(form, "textBox_cardData").Text);
                Click(form, "Button_autoSetClick");
                // A second click turns auto read off again, which the reader records as register
                // 0x2723 = 0.
                Assert.Equal(0, Reader.Registers[0x2723]);
            });
        }

        [Fact]
        public void UhfTagWritesAreReadBack()
        {
            WithReader(1, form =>
            {
                Put(form, "textBox_PWDKill", "12345678", "textBox_PWDData", "87654321");
                Click(form, "Button10Click");
                // The kill password fills the first four bytes of tag area 0 and the access
                // password the next four, each hex string taken as bytes in order.
                Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78, 0x87, 0x65, 0x43, 0x21 }, Reader.Tag[0]);

                Put(form, "textBox_EPC", "11 22 33 44 55 66 77 88 99 AA BB CC", "textBox_User", "01 02 03 04 05 06 07 08", "textBox_PWDData", "00000000");
                Click(form, "Button_WriterEPCClick");
                Click(form, "Button_WriteUserClick");
                Put(form, "textBox_EPC", "", "textBox_User", "");
                // With both boxes cleared, the one-key read at index 2 must refill EPC and user
                // data from the tag.
                Box(form, "comboBox_oneKeySelect").SelectedIndex = 2;
                Click(form, "Button_OneKeyClick");

                Assert.Equal("11 22 33 44 55 66 77 88 99 AA BB CC ", C(form, "textBox_EPC").Text);
                Assert.Equal("01 02 03 04 05 06 07 08 ", C(form, "textBox_User").Text);

                // A TID length of no whole number of words reads its whole words only.
                Put(form, "textBox_tid_l", "72");
                Box(form, "comboBox_oneKeySelect").SelectedIndex = 1;
                Click(form, "Button_OneKeyClick");
                // Length 72 yields 8 bytes, 4 whole 16-bit words.
                Assert.Equal("E2 80 11 00 20 00 51 6B ", C(form, "textBox_TID").Text);
            });
        }

        [Fact]
        public void ChoosingTheRegularReadTypeReadsThatArea()
        {
            WithReader(1, form =>
            {
                // Changing the selection alone triggers the read, with no button, and writes the
                // index to register 0x2733.
                Do(() => Box(form, "comboBox_UHF_RegularType").SelectedIndex = 1);

                Assert.Equal("E2 80 11 00 20 00 51 6B ", C(form, "textBox_TID").Text);
                Assert.Equal(1, Reader.Registers[0x2733]);
            });
        }

        [Fact]
        public void UhfSettingsWritesAreReadBack()
        {
            WithReader(1, form =>
            {
                Box(form, "comboBox_UHFRF").SelectedIndex = 5;
                Box(form, "comboBox_AutoType").SelectedIndex = 2;
                Put(form, "textBox_UHFAuto_period", "20");
                Click(form, "Button_UHF_setRFClick");
                Click(form, "Button_UHF_autosetClick");
                bool rm = !Check(form, "checkBox_UHF_rmCfg").Checked, up = !Check(form, "checkBox_UHF_upCfg").Checked;
                Do(() => Check(form, "checkBox_UHF_rmCfg").Checked = rm);
                Do(() => Check(form, "checkBox_UHF_upCfg").Checked = up);
                // The quick-mode choice is written to the reader as soon as it changes, shown
                // below by register 0x2735 = 1.
                Do(() => Box(form, "comboBox_quickRF").SelectedIndex = 1);
                Box(form, "comboBox_AutoType").SelectedIndex = 0;
                Put(form, "textBox_UHFAuto_period", "");

                Click(form, "button_ReadAllCfgClick");

                Assert.Equal(new[] { 5, 2 }, new[] { "comboBox_UHFRF", "comboBox_AutoType" }.Select(n => Box(form, n).SelectedIndex));
                Assert.Equal(1, Reader.Registers[0x2735]);
                Assert.Equal("20", C(form, "textBox_UHFAuto_period").Text);
                Assert.Equal(rm, Check(form, "checkBox_UHF_rmCfg").Checked);
                Assert.Equal(up, Check(form, "checkBox_UHF_upCfg").Checked);
            });
        }

        // Read all on UHF 大功率 shows the region in comboBox_quickRF, fixed; back on UHF its quick modes are choosable.
        [Fact]
        public void HighPowerUhfReadAllShowsRegionAndAutoReadRange()
        {
            WithReader(2, form =>
            {
                // 0x0208 splits into high byte 2, shown as the auto-read start, and low byte 8,
                // shown as its length.
                Reader.Registers[0x2733] = 0x0208;

                Click(form, "button_ReadAllCfgClick");

                // The region text 中国 fills the box and the box is locked while on this family.
                Assert.Equal("中国", C(form, "comboBox_quickRF").Text);
                Assert.False(C(form, "comboBox_quickRF").Enabled);
                Assert.Equal("2", C(form, "textBox_uhf_auto_add").Text);
                Assert.Equal("8", C(form, "textBox_uhf_auto_len").Text);

                Box(form, "comboBox_RF_TYPE").SelectedIndex = 1;
                Assert.True(C(form, "comboBox_quickRF").Enabled);
                // Back on family 1 the box is enabled and a fixed drop-down list again.
                Assert.Equal(ComboBoxStyle.DropDownList, Box(form, "comboBox_quickRF").DropDownStyle);
            });
        }

        [Fact]
        public void LedAndBeeperTests()
        {
            WithReader(0, form =>
            {
                Box(form, "comboBox_BD_DEV").SelectedIndex = 0;
                Put(form, "textBox_Period", "50", "textBox_times", "3");
                Click(form, "Button_blinkClick");
                // Period 50 = 0x32 goes in the high byte and count 3 in the low byte, giving
                // 0x3203 in register 0xE1.
                Assert.Equal(0x3203, Reader.Registers[0xE1]);

                Box(form, "comboBox_BD_DEV").SelectedIndex = 2;
                // Device index 2 toggles a steady state: the first click writes 1 to register 0xE4
                // and the button then offers 关 (off); the second click writes 0.
                Click(form, "Button_stateOnClick");
                Assert.Equal("关", C(form, "button_stateOn").Text);
                Assert.Equal(1, Reader.Registers[0xE4]);
                Click(form, "Button_stateOnClick");
                Assert.Equal(0, Reader.Registers[0xE4]);
            });
        }

        [Fact]
        public void ResetOverTcpDisconnectsAndReenablesTheSerialGroup()
        {
            WithReader(0, form =>
            {
                // Clearing 0x2711 first lets the wait below see the reader set it to 1 after the
                // reset, which may happen after the click returns, hence the one-second wait.
                Reader.Registers[0x2711] = 0;

                Click(form, "Button_RSTClick");

                Assert.Equal("连接", C(form, "button_OpenTcp").Text);
                Assert.True(C(form, "groupBox1").Enabled);
                Assert.True(SpinWait.SpinUntil(() => Reader.Registers[0x2711] == 1, 1000));
            });
        }

        [Fact]
        public void BaudCodeOutOfRangeStopsTheReadAll()
        {
            WithReader(0, form =>
            {
                try
                {
                    // Code 7 lies outside the baud list; 0x2716 gets a value so that the TCP flag
                    // staying "0" shows the read stopped before filling it.
                    Reader.Registers[0x2715] = 7;
                    Reader.Registers[0x2716] = 0x1234;

                    Assert.Equal(new[] { "receive an incomprehensibilty response!" }, Ui.Modal(() => Ui.Call(form, "button_ReadAllCfgClick")));
                    Assert.Equal("0", C(form, "textBox_TCPFlag").Text);
                }
                finally
                {
                    Reader.Registers[0x2715] = 0;
                    Reader.Registers[0x2716] = 0;
                }
            });
        }

        [Fact]
        public void ReplyWhoseMbapLengthDiffersIsRejected()
        {
            var peer = new TcpListener(IPAddress.Parse("127.0.0.2"), 5020);
            peer.Start();
            new Thread(() =>
            {
                using (TcpClient client = peer.AcceptTcpClient())
                {
                    byte[] request = new byte[12];
                    client.GetStream().Read(request, 0, 12);
                    // The reply echoes the request's transaction id, but its MBAP length says 12
                    // while only 11 bytes follow: unit 1, function 3, byte count 8 and eight data
                    // bytes.
                    byte[] reply = { request[0], request[1], 0, 0, 0, 12, 1, 3, 8, 1, 2, 3, 4, 5, 6, 7, 8 };
                    client.GetStream().Write(reply, 0, reply.Length);
                    // Holds the socket open for a second after replying, so the form handles the
                    // data before the peer closes.
                    Thread.Sleep(1000);
                }
            }) { IsBackground = true }.Start();
            try
            {
                WithReader(0, "5020", form =>
                {
                    Assert.Equal(new[] { "不能理解接收到的数据" }, Ui.Modal(() => Ui.Call(form, "Button_ReadUIDClick")));
                    Assert.Equal("", C(form, "textBox_cardData").Text);
                });
            }
            finally
            {
                // Stopping the listener frees port 5020 even when the test fails.
                peer.Stop();
            }
        }

        [Theory]
        [InlineData(0, "01 03 27 10", "00 11", "01 03 27 10 00 11 8E B7")]
        [InlineData(0, "01 10 27 23", "CF A2 64 00 02 04", "01 10 27 23 00 03 06 CF A2 64 00 02 04 51 E4")]
        [InlineData(1, "01 03 27 10", "00 11 00 05 00 00 00 00", "00 05 00 00 00 06 01 03 27 10 00 11")]
        public void ModbusFramesRtuWithCrcTcpWithMbap(byte bdType, string head, string data, string frame)
        {
            byte[] h = Ui.Hex(head);
            byte[] buf = new byte[300];
            byte[] d = Ui.Hex(data);
            d.CopyTo(buf, 0);
            // GetUninitializedObject makes a ReaderHF without running its constructor, so it has
            // no window, controls or threads and MakeModbusCmd works only on its arguments.
            object form = FormatterServices.GetUninitializedObject(typeof(ReaderHF));

            // The head gives unit, function and a big-endian address; the data starts buf, the
            // frame is built over it and its length comes back.
            byte len = (byte)Ui.Call(form, "MakeModbusCmd", bdType, h[0], h[1], (ushort)(h[2] << 8 | h[3]), (byte)d.Length, buf);

            // RTU read: six header bytes plus two CRC bytes. RTU write of six bytes with function
            // 0x10: register count 00 03 and byte count 06 precede the data, then the CRC. TCP:
            // MBAP length 00 06 counts unit, function, address and count, and no CRC follows.
            Assert.Equal(frame, BitConverter.ToString(buf, 0, len).Replace("-", " "));
        }

        [Theory]
        [InlineData(1, "comboBox_UHFRF", 15, "Button_UHF_setRFClick", "请先选择一个超高频功率")]
        [InlineData(2, "comboBox_UHFRF", 9, "Button_UHF_setRFClick", "大功率超高频请更换功率")]
        [InlineData(1, "comboBox_AutoType", -1, "Button_UHF_autosetClick", "请先选择一个超高频自动读卡模式")]
        [InlineData(0, "comboBox_BaudCfg", -1, "Button_BudCfgClick", "请先选中一个波特率")]
        [InlineData(0, "textBox_addAuto", "32", "Button_HF_ReadCacheClick", "请输入自动读地址，范围0-63")]
        [InlineData(0, "textBox_Mac", "80:01:01:02:03:0G", "Button_MacCfgClick", "请以 80:01:01:02:03:04 形式输入mac地址")]
        public void OutOfRangeChoicesAreRejectedBeforeSending(int rfType, string control, object value, string handler, string message)
        {
            WithForm(rfType, form =>
            {
                // InlineData passes an int for a combo index, -1 meaning nothing chosen, or a
                // string for a control's text.
                if (value is int index)
                    Box(form, control).SelectedIndex = index;
                else
                    Put(form, control, (string)value);

                // WithForm(rfType) connects no reader, so each case expects just the one rejection
                // message from the form's own checks.
                Assert.Equal(new[] { message }, Ui.Modal(() => Ui.Call(form, handler)));
            });
        }

        // Over the serial port a continuous read only sends; its reply comes by DataReceived and goes to the log.
        [Fact]
        public void SerialContinuousReadRepliesGoToTheLog()
        {
            WithForm(0, form =>
            {
                // The device answers every frame with one fixed reply: four data bytes DE AD BE EF
                // and a CRC.
                var device = new SerialDevice(form, frame => Ui.Hex("01 03 04 DE AD BE EF 61 D6"));
                Put(form, "textBox_add", "0", "textBox_bnum", "1", "textBox_ContinuePeriod", "60000");
                Do(() => Check(form, "checkBox_Con_Read").Checked = true);
                Do(() => Ui.Call(form, "Timer_Tick"));
                Do(() => Check(form, "checkBox_Con_Read").Checked = false);

                // One block from address 0 becomes a read of 2 registers at 0x0000 with CRC C4 0B;
                // Single also proves the one tick sent one frame.
                Assert.Equal(Ui.Hex("01 03 00 00 00 02 C4 0B"), device.Frames.Single());
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    // DoEvents pumps the UI message loop on the test thread, so a log update
                    // queued from the serial receive side can run during the two-second wait.
                    Application.DoEvents();
                    return C(form, "textBox_Log").Text.Contains("Recv 01 03 04 DE AD BE EF 61 D6");
                }, 2000));
            });
        }

        [Theory]
        [InlineData("x", "1000")]
        [InlineData("200", "1000")]
        [InlineData("1", "5")]
        public void RejectedContinuousReadUnticksItself(string blocks, string period)
        {
            WithForm(0, form =>
            {
                // The cases are a block count that is not a number, a count of 200, and a period
                // of 5; each is refused.
                Put(form, "textBox_add", "0", "textBox_bnum", blocks, "textBox_ContinuePeriod", period);

                // Ticking the box alone runs the checks, and exactly one message box must appear.
                Assert.Single(Ui.Modal(() => Check(form, "checkBox_Con_Read").Checked = true));

                Assert.False(Check(form, "checkBox_Con_Read").Checked);
                // The form must also record no continuous read, not just show the box unticked.
                Assert.False(Ui.Get<bool>(form, "isContinuously"));
            });
        }
    }
}
