using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeviceStandIn;
using Xunit;

namespace IxsaNor.Tests
{
    // PN_PROFIBUS_M_ ("PN") and TCP_PROFIBUS_M_ ("TCP"): the same jobs in two copies of the code.
    public class ProfibusMasterTests
    {
        /// <summary>
        /// Ident 0x1234 with one module: cfg 0x17 counts 7+1 = 8 input bytes and 0x23 counts 3+1 =
        /// 4 output bytes, and the User_Prm_Data gives three parameter bytes.
        /// </summary>
        const string TestGsd = "Vendor_Name = \"TestVendor\"\nModel_Name = \"TestModel\"\nIdent_Number = 0x1234\n" +
            "User_Prm_Data = 0x00,0x0A,0x14\nModule = \"8 Byte In, 4 Byte Out\" 0x17,0x23\nEndModule\n";

        // Constructs the form as the chooser does, in a folder holding GSD/<n>.gsd for each text.
        static Form Create(string kind, params string[] gsd)
        {
            // Constructed inside the folder, because the constructor is where the form first reads
            // GSD/.
            return InGsdFolder(() => kind == "PN" ? (Form)new PN_PROFIBUS_M_() : new TCP_PROFIBUS_M_(), gsd);
        }

        // Runs the job with a fresh current folder holding GSD/<n>.gsd for each text, where the forms read them.
        static T InGsdFolder<T>(Func<T> job, params string[] gsd)
        {
            // A new GUID folder per call holds only the given files; file names are their indices,
            // since the content alone is what gets parsed.
            string dir = Path.Combine(Path.GetTempPath(), "profibus-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(dir, "GSD"));
            for (int i = 0; i < gsd.Length; i++)
                File.WriteAllText(Path.Combine(dir, "GSD", i + ".gsd"), gsd[i]);
            string old = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                return job();
            }
            finally
            {
                // Restored before the folder is deleted, so the delete does not hit the current
                // directory.
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }

        static TreeView Slaves(Form form) => Ui.Get<TreeView>(form, "treeView_Slave");

        static GSD_File AddSlave(Form form)
        {
            TreeView gsd = Ui.Get<TreeView>(form, "treeView_GSD");
            // The first model under the TestVendor node; a vendor node itself adds no slave.
            gsd.SelectedNode = gsd.Nodes.Cast<TreeNode>().Single(n => n.Text == "TestVendor").Nodes[0];
            Ui.Call(form, "ToolStripMenuItem_AddSlaveClick");
            // The new slave is left selected, and its Tag is the form's live GSD_File, so later
            // edits show in the returned object.
            return (GSD_File)Slaves(form).SelectedNode.Tag;
        }

        static void Edit(Form form, string box, string text)
        {
            Ui.Get<TextBox>(form, box).Text = text;
            // The handler name is the box name with its first letter upper-cased plus "Leave",
            // e.g. textBox_SlvAddr gives TextBox_SlvAddrLeave.
            Ui.Call(form, box.Replace("textBox_", "TextBox_") + "Leave");
        }

        static void Search(Form form)
        {
            StandIn.Start();
            Ui.PickTestCard(form, "comboBox_NetCard");
            Ui.Call(form, "Button_SearchGwClick");
            Ui.Get<ListBox>(form, "listBox_Device").SelectedIndex = 0;
        }

        static ProfibusMasterDevice Device(string kind) =>
            kind == "PN" ? (ProfibusMasterDevice)StandIn.Start().Get<PnProfibusMDevice>() : StandIn.Start().Get<TcpProfibusMDevice>();

        static string Hex(byte[] data, int count) => BitConverter.ToString(data, 0, count);

        [Theory]
        [InlineData("PN")]
        [InlineData("TCP")]
        public void GsdLibraryFollowsTheParsingRules(string kind)
        {
            // Ident with "0x" and a comment, the last Module, both parameter keys joined, special-format cfg bytes;
            // a file without a Module is skipped.
            string both = "Vendor_Name = \"TestVendor\"\nModel_Name = \"Both\"\nIdent_Number = 0xABCD ; c\nModule = \"one\" 0x10\n" +
                "Module = \"special\" 0xC1,0x43,0x01,0xEE\nExt_User_Prm_Data_Const(0) = 0x00,0x0A ; x\nUser_Prm_Data = 0x01\n";
            // Without a Module the file does not make a valid entry, so only two of the three
            // files count.
            string noModule = "Vendor_Name = \"TestVendor\"\nModel_Name = \"NoModule\"\nIdent_Number = 0x1111\n";
            Ui.WithForm(() => Create(kind, TestGsd, both, noModule), form =>
            {
                TreeNode vendor = Ui.Get<TreeView>(form, "treeView_GSD").Nodes.Cast<TreeNode>().Single(n => n.Text == "TestVendor");
                // Sorted before comparing, since the order depends on how the files are listed in
                // the folder.
                Assert.Equal(new[] { "Both", "TestModel" }, vendor.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                GSD_File[] list = Ui.Get<GSD_File[]>(form, "gsdFileList").Where(f => f.valid).ToArray();
                Assert.Equal(2, list.Length);
                GSD_File test = list.Single(f => f.modle == "TestModel"), b = list.Single(f => f.modle == "Both");
                Assert.Equal("1234 17-23 00-0A-14 8 4", test.ident.ToString("X4") + " " + Hex(test.cfgData, test.cfgLen) + " " +
                    Hex(test.prmData, test.prmLen) + " " + test.inLen + " " + test.outLen);
                // The special cfg bytes give 2 input and 8 output bytes (see the rule in the next
                // test).
                Assert.Equal("ABCD C1-43-01-EE 00-0A-01 2 8", b.ident.ToString("X4") + " " + Hex(b.cfgData, b.cfgLen) + " " +
                    Hex(b.prmData, b.prmLen) + " " + b.inLen + " " + b.outLen);
            });
        }

        // A GSD file added after the form opened is listed once, the ones listed before are not doubled, and the
        // slaves already added stay.
        [Theory]
        [InlineData("PN")]
        [InlineData("TCP")]
        public void RefreshReadsTheGsdFolderAgain(string kind)
        {
            Ui.WithForm(() => Create(kind, TestGsd), form =>
            {
                AddSlave(form);

                // Run in a second folder holding the same TestGsd plus a new model, as if a file
                // had been added to GSD/.
                InGsdFolder(() => Ui.Call(form, "Button_RefreshGSDClick"), TestGsd, TestGsd.Replace("TestModel", "NewModel"));

                TreeView gsd = Ui.Get<TreeView>(form, "treeView_GSD");
                // The root list node comes first, and TestVendor appears only once even though its
                // file was read twice.
                Assert.Equal(new[] { "设备列表", "TestVendor" }, gsd.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "NewModel", "TestModel" }, gsd.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                Assert.Equal(2, Ui.Get<GSD_File[]>(form, "gsdFileList").Count(f => f.valid));
                Assert.Equal(new[] { "从站列表", "TestModel" }, Slaves(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        [Theory]
        [InlineData("PN")]
        [InlineData("TCP")]
        public void AddEditAndDeleteASlave(string kind)
        {
            Ui.WithForm(() => Create(kind, TestGsd), form =>
            {
                // "添加从站" on the vendor node adds nothing; only a model node adds a slave.
                TreeView gsd = Ui.Get<TreeView>(form, "treeView_GSD");
                gsd.SelectedNode = gsd.Nodes.Cast<TreeNode>().Single(n => n.Text == "TestVendor");
                Ui.Call(form, "ToolStripMenuItem_AddSlaveClick");
                // The slave tree holds only its root node, so nothing was added.
                Assert.Equal(1, Slaves(form).Nodes.Count);

                GSD_File slave = AddSlave(form);
                Assert.Equal("TestModel", Slaves(form).Nodes[1].Text);
                // The cfg bytes are shown in hex, separated by commas.
                Assert.Equal("17,23", Ui.Get<TextBox>(form, "textBox_CfgData").Text);

                Edit(form, "textBox_SlvAddr", "5");
                // A full-width comma and a trailing comma are both accepted, and the text parses
                // to bytes 01 and 02.
                Edit(form, "textBox_PrmData", "01，02,");
                Assert.Equal("5 01-02", slave.addr + " " + Hex(slave.prmData, slave.prmLen));

                Ui.Call(form, "ToolStripMenuItem_DeleteSlaveClick");
                Assert.Equal(new[] { "从站列表" }, Slaves(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        [Theory]
        [InlineData("PN", "17，61", 8, 4)]
        [InlineData("TCP", "17，61", 8, 4)]
        [InlineData("PN", "C1,43,01,EE", 2, 8)]
        [InlineData("TCP", "C1,43,01,EE", 2, 8)]
        public void CfgBytesGiveInAndOutLengths(string kind, string cfg, int inLen, int outLen)
        {
            // 0x1n / 0x2n count n+1 input / output bytes (doubled with 0x40); a special header (0x30 clear) takes an
            // output length byte for 0x80, then an input one for 0x40, then skips its low nibble of manufacturer bytes.
            Ui.WithForm(() => Create(kind, TestGsd), form =>
            {
                GSD_File slave = AddSlave(form);
                // "17，61": 0x17 gives 8 input bytes, and 0x61 is output (0x20) with n = 1 doubled
                // by 0x40, (1+1)*2 = 4. "C1,43,01,EE": 0xC1 has 0x80 and 0x40 set, so 0x43 is the
                // output length, 4 doubled to 8, and 0x01 is the input length, 2; its low nibble 1
                // skips one byte, EE.
                Edit(form, "textBox_CfgData", cfg);
                Assert.Equal(inLen + " " + outLen, slave.inLen + " " + slave.outLen);
            });
        }

        [Theory]
        [InlineData("PN", "0 / 1|1 / 1|2 / 8|0 / 4|10 / 1|4 / 0")]
        [InlineData("TCP", "Reg0_H / 1|Reg0_L / 1|Reg1_H / 8|Reg0_H / 4|Reg5_H / 1|Reg2_H / 0")]
        public void MapPlacesStatusThenDataOfEachSlave(string kind, string rows)
        {
            Ui.WithForm(() => Create(kind, TestGsd), form =>
            {
                AddSlave(form);
                Edit(form, "textBox_SlvAddr", "3");
                AddSlave(form);
                Edit(form, "textBox_SlvAddr", "4");
                // Cfg 0x10 gives the second slave 1 input byte and no output.
                Edit(form, "textBox_CfgData", "10");
                Ui.Call(form, "Button_PnMapClick");

                DataGridView map = Ui.Get<DataGridView>(form, "dataGridView_PnMap");
                Assert.Equal("Profibus 从站3状态", map.Rows[0].Cells[1].Value);
                // map[column, row]. Each slave's one status byte comes first (inputs 0 and 1),
                // then the data: slave 3 gets inputs 2 to 9 and outputs 0 to 3, slave 4 gets input
                // 10 and output 4 with length 0. TCP names byte n as register n/2, _H for an even
                // n, e.g. byte 10 is Reg5_H.
                Assert.Equal(rows, string.Join("|", new[] { map[2, 0], map[2, 1], map[2, 2], map[3, 2], map[2, 3], map[3, 3] }.Select(c => c.Value)));
            });
        }

        [Theory]
        [InlineData("PN", "02:49:58:53:44:1F     127.0.0.2         PN-PROFIBUS(M)           v2         v0")]
        [InlineData("TCP", "02:49:58:53:44:11     127.0.0.2         TCP-PROFIBUS(M)          v2         v0")]
        public void SearchListsTheGateway(string kind, string line)
        {
            Ui.WithForm(() => Create(kind), form =>
            {
                Search(form);
                Assert.Equal(new[] { line }, Ui.Get<ListBox>(form, "listBox_Device").Items.Cast<string>());
            });
        }

        [Theory]
        [InlineData("PN")]
        [InlineData("TCP")]
        public void ChoosingThePlaceholderCardAgainDoesNotThrow(string kind)
        {
            Ui.WithForm(() => Create(kind), form =>
            {
                Ui.PickTestCard(form, "comboBox_NetCard");
                // Switching from a real card back to the placeholder must not throw; closing the
                // form ends the test.
                Ui.Get<ComboBox>(form, "comboBox_NetCard").SelectedIndex = 0;
            });
        }

        [Theory]
        [InlineData("PN")]
        [InlineData("TCP")]
        public void ReadAndWriteFailWhenNoGatewayAnswers(string kind)
        {
            // A MAC that no gateway has: 4 tries of about 150 ms, then the index that got no answer.
            Ui.WithForm(() => Create(kind), form =>
            {
                StandIn.Start();
                Ui.PickTestCard(form, "comboBox_NetCard");
                ListBox list = Ui.Get<ListBox>(form, "listBox_Device");
                // A hand-made row, because no gateway has this MAC.
                list.Items.Add("02:49:58:53:44:00     127.0.0.2");
                list.SelectedIndex = 0;
                Assert.Equal(new[] { "获取网关参数失败0，请重试", "配置网关失败255，请重试" },
                    Ui.Modal(() => { Ui.Call(form, "Button_GetGwClick"); Ui.Call(form, "Button_CfgGwClick"); }));
            });
        }

        [Theory]
        [InlineData("PN")]
        [InlineData("TCP")]
        public void ReadShowsTheGatewaysSlavesAndSettings(string kind)
        {
            ProfibusMasterDevice device = Device(kind);
            // The record's leading bytes line up with the asserted fields: address 3, ident 0x1234
            // low byte first, 10 and 9 as the lengths of the vendor and model texts, 3 and 2 as
            // the prm and cfg byte counts, then the in and out lengths 8 and 4. The two texts and
            // the bytes follow.
            device.Slaves = new[] { new byte[] { 3, 0x34, 0x12, 10, 9, 3, 2, 8, 4 }.Concat(Encoding.ASCII.GetBytes("TestVendorTestModel"))
                .Concat(new byte[] { 0, 0x0A, 0x14, 0x17, 0x23 }).ToArray() }.ToList();
            device.Baud = 6;
            if (kind == "TCP")
                device.Settings = new byte[] { 192, 168, 1, 99, 255, 255, 0, 0, 192, 168, 1, 254, 0xE8, 0x03 };
            Ui.WithForm(() => Create(kind), form =>
            {
                Search(form);
                Assert.Equal(new[] { "获取网关参数成功" }, Ui.Modal(() => Ui.Call(form, "Button_GetGwClick")));

                GSD_File slave = (GSD_File)Slaves(form).Nodes[1].Tag;
                Assert.Equal("3 1234 TestVendor TestModel 00-0A-14 17-23 8 4", slave.addr + " " + slave.ident.ToString("X4") + " " + slave.vendor + " " +
                    slave.modle + " " + Hex(slave.prmData, slave.prmLen) + " " + Hex(slave.cfgData, slave.cfgLen) + " " + slave.inLen + " " + slave.outLen);
                Assert.Equal(6, Ui.Get<ComboBox>(form, "comboBox_Baud").SelectedIndex);
                if (kind == "TCP")
                    Assert.Equal("192.168.1.99 255.255.0.0 192.168.1.254 1000", string.Join(" ",
                        new[] { "textBox_IpAddr", "textBox_SubMsk", "textBox_GwAddr", "textBox_TcpTimoMs" }.Select(b => Ui.Get<TextBox>(form, b).Text)));
            });
        }

        [Theory]
        [InlineData("PN")]
        [InlineData("TCP")]
        public void WriteThenReadBackGivesTheSlavesWritten(string kind)
        {
            Ui.WithForm(() => Create(kind, TestGsd), form =>
            {
                AddSlave(form);
                Edit(form, "textBox_SlvAddr", "7");
                AddSlave(form);
                // The second slave keeps its default address 0 and gets no parameter bytes, so the
                // read-back shows "0 ".
                Edit(form, "textBox_PrmData", "");
                Ui.Get<ComboBox>(form, "comboBox_Baud").SelectedIndex = 2;
                if (kind == "TCP")
                    Ui.Get<TextBox>(form, "textBox_IpAddr").Text = "10.0.0.5";
                Search(form);
                Assert.Equal(new[] { "网关配置成功" }, Ui.Modal(() => Ui.Call(form, "Button_CfgGwClick")));

                // The baud and IP are changed after writing, so only a real read-back can restore
                // them.
                Ui.Get<ComboBox>(form, "comboBox_Baud").SelectedIndex = 5;
                if (kind == "TCP")
                    Ui.Get<TextBox>(form, "textBox_IpAddr").Text = "";
                Assert.Equal(new[] { "获取网关参数成功" }, Ui.Modal(() => Ui.Call(form, "Button_GetGwClick")));
                Assert.Equal("7 00-0A-14|0 ", string.Join("|", Slaves(form).Nodes.Cast<TreeNode>().Skip(1)
                    .Select(n => (GSD_File)n.Tag).Select(s => s.addr + " " + Hex(s.prmData, s.prmLen))));
                Assert.Equal("TestModel", ((GSD_File)Slaves(form).Nodes[2].Tag).modle);
                Assert.Equal(2, Ui.Get<ComboBox>(form, "comboBox_Baud").SelectedIndex);
                if (kind == "TCP")
                    Assert.Equal("10.0.0.5", Ui.Get<TextBox>(form, "textBox_IpAddr").Text);
            });
        }

        [Theory]
        [InlineData("PN", 1)]
        [InlineData("TCP", 15)]
        public void SaveThenLoadRestoresTheSlaves(string kind, int firstRecordAt)
        {
            // The delete at the end runs only if the test passes; it is not in a finally.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            Ui.WithForm(() => Create(kind, TestGsd), form =>
            {
                AddSlave(form);
                Edit(form, "textBox_SlvAddr", "9");
                Ui.Get<ComboBox>(form, "comboBox_Baud").SelectedIndex = 1;
                Ui.Modal(() => Ui.Call(form, "Button_SaveCfgClick"), file);

                // [cnt: 2 bytes LE][baud][TCP: IP, mask, gateway, timeout][record length: 2 bytes LE][record]
                byte[] bytes = File.ReadAllBytes(file);
                // The leading count covers every byte after itself.
                Assert.Equal(bytes.Length - 2, bytes[0] + bytes[1] * 256);
                Assert.Equal(1, bytes[2]);
                // firstRecordAt is 1 for PN (just the baud) and 15 for TCP (baud plus the 14
                // settings bytes). With a single slave the record length is whatever is left after
                // the count, the header and the length field itself.
                Assert.Equal(bytes.Length - 4 - firstRecordAt, bytes[2 + firstRecordAt] + bytes[3 + firstRecordAt] * 256);

                // The slave is deleted and the baud changed, so the load has to bring both back.
                Ui.Call(form, "ToolStripMenuItem_DeleteSlaveClick");
                Ui.Get<ComboBox>(form, "comboBox_Baud").SelectedIndex = 5;
                Ui.Modal(() => Ui.Call(form, "Button_ReadCfgClick"), file);
                Assert.Equal(9, ((GSD_File)Slaves(form).Nodes[1].Tag).addr);
                Assert.Equal(1, Ui.Get<ComboBox>(form, "comboBox_Baud").SelectedIndex);
            });
            File.Delete(file);
        }
    }
}
