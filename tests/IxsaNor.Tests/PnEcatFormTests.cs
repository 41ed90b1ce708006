/*
 * Loads small ESI texts through ECAT_ESI_Tool and checks the parsed device and the tables
 * PN_ECAT_Form builds from it. Load writes the text to XML/test.xml under a new temporary current
 * directory, since the parser reads from there, and it returns the filled library tree. Selected
 * ticks PDOs 1601 and 1A00, Slaves wraps a deep copy of a device into a one-slave master tree, and
 * Grid and Rows give bare grids and flatten their rows into strings for comparison. The fixed ESI
 * text holds one of each feature under test: exclusive PDOs, a fixed PDO, a record object with a
 * narrower sub-item, and an InitCmd.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IxsaNor.Tests
{
    // ECAT_ESI_Tool (ESI library tree, SOEM record) and PN_ECAT_Form (PDO panel and grids, I/O map, .cfg).
    public class PnEcatFormTests
    {
        // A small ESI file: a switchable output PDO pair (1600 fixed / 1601), one input PDO, a record object 8000
        // whose sub-item 1 is 16 bits wide in a 32-bit object, and an InitCmd writing that sub-item.
        const string Esi = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<EtherCATInfo><Vendor><Id>#x00000999</Id><Name>TestVendor</Name></Vendor>
<Descriptions><Devices><Device>
<Type ProductCode=""#x00001234"">TEST-IO</Type><Name>Test IO 8DI/8DO</Name><GroupType>TestGroup</GroupType>
<Profile><Dictionary><DataTypes><DataType><Name>DT8000</Name><BitSize>32</BitSize>
<SubItem><SubIdx>0</SubIdx><Name>Count</Name><Type>USINT</Type><BitSize>8</BitSize><BitOffs>0</BitOffs></SubItem>
<SubItem><SubIdx>1</SubIdx><Name>Value</Name><Type>UINT</Type><BitSize>16</BitSize><BitOffs>16</BitOffs></SubItem></DataType></DataTypes>
<Objects><Object><Index>#x8000</Index><Name>Setting</Name><Type>DT8000</Type><BitSize>32</BitSize>
<Info><SubItem><Name>Count</Name></SubItem><SubItem><Name>Value</Name></SubItem></Info></Object></Objects></Dictionary></Profile>
<Fmmu>Outputs</Fmmu><Fmmu>Inputs</Fmmu>
<Sm DefaultSize=""128"" StartAddress=""#x1000"" ControlByte=""#x26"">MBoxOut</Sm><Sm DefaultSize=""128"" StartAddress=""#x1080"" ControlByte=""#x22"">MBoxIn</Sm>
<Sm StartAddress=""#x1100"" ControlByte=""#x64"">Outputs</Sm><Sm StartAddress=""#x1180"" ControlByte=""#x20"">Inputs</Sm>
<RxPdo Fixed=""1"" Sm=""2""><Index>#x1600</Index><Name>Outputs</Name><Exclude>#x1601</Exclude>
<Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>8</BitLen><Name>DO 8</Name></Entry></RxPdo>
<RxPdo Sm=""2""><Index>#x1601</Index><Name>Outputs alt</Name><Exclude>#x1600</Exclude>
<Entry><Index>#x7000</Index><SubIndex>1</SubIndex><BitLen>8</BitLen><Name>DO 8</Name></Entry><Entry><Index>#x0</Index><BitLen>8</BitLen></Entry></RxPdo>
<TxPdo Fixed=""true"" Sm=""3""><Index>#x1A00</Index><Name>Inputs</Name>
<Entry><Index>#x6000</Index><SubIndex>1</SubIndex><BitLen>8</BitLen><Name>DI 8</Name></Entry></TxPdo>
<Mailbox><CoE><InitCmd><Transition>PS</Transition><Index>#x8000</Index><SubIndex>1</SubIndex><Data>0A00</Data><Comment>Setting</Comment></InitCmd></CoE></Mailbox>
<Dc><OpMode><Desc>FreeRun/SM-Synchron</Desc></OpMode><OpMode><Desc>DC-Synchron</Desc></OpMode></Dc>
</Device></Devices></Descriptions></EtherCATInfo>";

        /// <summary>
        /// The tree has three levels, vendor, group and device, and the leaf's Tag holds the parsed
        /// device.
        /// </summary>
        [Fact]
        public void EsiFileFillsTheLibraryTree()
        {
            TreeView tree = Load(Esi);

            TreeNode leaf = tree.Nodes[0].Nodes[0].Nodes[0];
            Assert.Equal("TestVendor TestGroup Test IO 8DI/8DO", string.Join(" ", tree.Nodes[0].Text, tree.Nodes[0].Nodes[0].Text, leaf.Text));
            var dev = (ECAT_ESI_Device)leaf.Tag;
            // The PDOs keep their file order; 1A00 has no exclusions, so the joined string ends in
            // a space.
            Assert.Equal("1600 RPDO True 1601 1601 RPDO False 1600 1A00 TPDO True ", string.Join(" ", dev.pdoList.Select(p => p.index.ToString("X4") + " " + p.type + " " + p.fix + " " + string.Join(",", p.excludeList.Select(x => x.ToString("X4"))))));
            // Each sync manager carries its StartAddress as Addr and its ControlByte as Flag.
            Assert.Equal("MBoxOut 1000 26|MBoxIn 1080 22|Outputs 1100 64|Inputs 1180 20", string.Join("|", dev.smList.Select(s => s.name + " " + s.Addr.ToString("X") + " " + s.Flag.ToString("X"))));
            ECAT_ESI_START_SDO init = dev.esiStartList.Single();
            // The Data text 0A00 comes out as the value 0xA, so its bytes are read low byte first.
            Assert.Equal("PS 8000 1 A Setting", string.Join(" ", init.status, init.index.ToString("X"), init.subIndex, init.data.ToString("X"), init.desc));
        }

        [Fact]
        public void InitCmdTakesTheBitLengthOfItsSubItem()
        {
            // The width comes from sub-item 1 of the DT8000 data type (16 bits), not from the
            // object's 32-bit size.
            Assert.Equal(16, Device(Load(Esi)).esiStartList[0].bitLen);
        }

        [Fact]
        public void EsiFileInAnotherEncodingKeepsItsNonAsciiText()
        {
            // The file is written in ISO-8859-1 with a matching declaration; the umlaut comes
            // through only if the parser honours the declared encoding.
            string latin1 = Esi.Replace("UTF-8", "ISO-8859-1").Replace("Test IO 8DI/8DO", "Ausgänge 8DO");

            Assert.Equal("Ausgänge 8DO", Load(latin1, Encoding.GetEncoding("ISO-8859-1")).Nodes[0].Nodes[0].Nodes[0].Text);
        }

        /// <summary>
        /// A "#x" prefix means hex and no prefix means decimal; any nonzero number counts as true.
        /// </summary>
        [Theory]
        [InlineData("#x1A", 26)]
        [InlineData("26", 26)]
        public void EsiNumbersAreHexWithHashXOrDecimal(string text, int value)
        {
            Assert.Equal((uint)value, ECAT_ESI_Tool.getUintFromStr(text));
            Assert.Equal((ushort)value, ECAT_ESI_Tool.getUshortFromStr(text));
            Assert.Equal((byte)value, ECAT_ESI_Tool.getByteFromStr(text));
            Assert.True(ECAT_ESI_Tool.getBoolFromStr(text));
        }

        [Fact]
        public void EsiBooleansAndByteOverflow()
        {
            Assert.True(ECAT_ESI_Tool.getBoolFromStr("true"));
            Assert.False(ECAT_ESI_Tool.getBoolFromStr("false"));
            Assert.False(ECAT_ESI_Tool.getBoolFromStr("0"));
            Assert.False(ECAT_ESI_Tool.getBoolFromStr("#x0"));
            // #x100 is 256, one more than a byte holds, and the conversion throws instead of
            // wrapping to 0.
            Assert.Throws<OverflowException>(() => ECAT_ESI_Tool.getByteFromStr("#x100"));
        }

        [Theory]
        [InlineData("<EtherCATInfo>", "<EtherCATInfo xmlns=\"http://example.org/esi\">")]
        [InlineData("<GroupType>TestGroup</GroupType>", "")]
        public void DefaultNamespaceOrMissingElementFailsTheLoad(string part, string replacement)
        {
            // Either change makes the load throw NullReferenceException; the parser has no error
            // path for a namespaced file or a missing GroupType.
            Assert.Throws<NullReferenceException>(() => Load(Esi.Replace(part, replacement)));
        }

        [Fact]
        public void ExclusionPanelDisablesPdosExcludedBySelectedOnes()
        {
            ECAT_ESI_Device dev = Selected(Load(Esi));
            var panel = new Panel();
            // Box names use the decimal PDO index, e.g. 0x1600 gives checkBox_Pdo5632.
            foreach (int index in new[] { 0x1600, 0x1601, 0x1A00 })
                panel.Controls.Add(new CheckBox { Name = "checkBox_Pdo" + index });

            PN_ECAT_Form.panelPdoListExcludeRefresh(panel, dev);

            // Selected 1601 excludes 1600, so 1600 is disabled and unchecked; 1601 and 1A00 stay
            // enabled and mirror their selected flags.
            Assert.Equal("False False|True True|True True", string.Join("|", panel.Controls.Cast<CheckBox>().Select(c => c.Enabled + " " + c.Checked)));
        }

        [Fact]
        public void PdoMapGridListsEntriesWithBitOffsets()
        {
            DataGridView grid = Grid(6);

            // Entry 2 is the padding entry: index 0, subindex 0, empty name, its bit offset 8
            // following the first 8-bit entry.
            PN_ECAT_Form.dataGridViewPdoMapRefresh(grid, Device(Load(Esi)).pdoList[1]);

            Assert.Equal(new[] { "1 16#7000 16#01 8 0 DO 8", "2 16#0000 16#00 8 8 " }, Rows(grid));
        }

        [Fact]
        public void StartListDisablesMapsAssignsThenAddsInitCmds()
        {
            DataGridView grid = Grid(6);

            // Only the selected PDOs are mapped and assigned, RxPdos under 1C12 and TxPdos under
            // 1C13. A mapped value packs index, subindex and bit length, e.g. 0x7000<<16 | 0x01<<8
            // | 8 = 0x70000108, and the count written at :00 is the entry count, 2 for 1601. The
            // InitCmd comes last, with its 16-bit width.
            PN_ECAT_Form.dataGridViewStartListRefresh(grid, Selected(Load(Esi)));

            Assert.Equal(new[]
            {
                "1 PS 16#1C12:00 16#00000000 8 Disable PDO assignment", "2 PS 16#1C13:00 16#00000000 8 Disable PDO assignment",
                "3 PS 16#1601:00 16#00000000 8 Disable PDO mapping", "4 PS 16#1601:01 16#70000108 32 Map object in 7000:01",
                "5 PS 16#1601:02 16#00000008 32 Map object in 0000:00", "6 PS 16#1601:00 16#00000002 8 Enable PDO mapping",
                "7 PS 16#1A00:00 16#00000000 8 Disable PDO mapping", "8 PS 16#1A00:01 16#60000108 32 Map object in 6000:01",
                "9 PS 16#1A00:00 16#00000001 8 Enable PDO mapping", "10 PS 16#1C12:01 16#00001601 16 Assign PDO 1601",
                "11 PS 16#1C12:00 16#00000001 8 Enable PDO assignment", "12 PS 16#1C13:01 16#00001A00 16 Assign PDO 1A00",
                "13 PS 16#1C13:00 16#00000001 8 Enable PDO assignment", "14 PS 16#8000:01 16#0000000A 16 Setting",
            }, Rows(grid));
        }

        [Fact]
        public void StartListMapsEntriesFromIndex8000Up()
        {
            DataGridView grid = Grid(6);

            // An entry index of 0x8000 is mapped just as 0x7000 is, giving 0x80000108.
            PN_ECAT_Form.dataGridViewStartListRefresh(grid, Selected(Load(Esi.Replace("#x7000", "#x8000"))));

            Assert.Equal("4 PS 16#1601:01 16#80000108 32 Map object in 8000:01", Rows(grid)[3]);
        }

        [Fact]
        public void SoemRecordFromTheConfiguredSlave()
        {
            ECAT_ESI_Device dev = Selected(Load(Esi));
            // Picks the second OpMode, DC-Synchron, which gives dc = 1 in the record.
            dev.dcSelectIdx = 1;
            // Built the way the form builds it; the record's startNum of 14 matches the 14 rows
            // this list produces.
            PN_ECAT_Form.dataGridViewStartListRefresh(Grid(6), dev);

            ECAT_SOEM_Device soem = ECAT_ESI_Tool.transEsiClassToSoemStruct(dev);

            // Obits is 16 because 1601 holds two 8-bit entries, and Ibits is 8 from 1A00. Each SM
            // flag is the ControlByte with 0x10000 added, e.g. 0x64 gives 0x10064.
            Assert.Equal("999 1234 7 8 16 1100 10064 1180 10020 1 1 1 14 1 2", string.Join(" ", soem.man.ToString("X"), soem.id.ToString("X"), soem.Dtype, soem.Ibits, soem.Obits,
                soem.SM2a.ToString("X"), soem.SM2f.ToString("X"), soem.SM3a.ToString("X"), soem.SM3f.ToString("X"), soem.FM0ac, soem.FM1ac, soem.dc, soem.startNum, soem.inMapNum, soem.outMapNum));
            byte[] bytes = MyTool.structToByteArray(soem);
            // The marshalled record is 80 bytes; the type name sits NUL-padded in the 41 bytes
            // from offset 8, and SM3a is at offset 62.
            Assert.Equal(80, bytes.Length);
            Assert.Equal("TEST-IO", Encoding.UTF8.GetString(bytes, 8, 41).TrimEnd('\0'));
            Assert.Equal(0x1180, BitConverter.ToUInt16(bytes, 62));
        }

        [Fact]
        public void IoMapListsSelectedEntriesByDirection()
        {
            DataGridView grid = Grid(5);

            PN_ECAT_Form.calcuPnIoMap(Slaves(Selected(Load(Esi))), grid);

            // The rows are keyed slave:PDO:index:subindex. Outputs take running bit offsets 0 then
            // 8, inputs start at 0 on their own, and "---" marks the unused direction.
            Assert.Equal(new[] { "01:1601:7000:01 8 bits --- 0 bit DO 8", "01:1601:0000:00 8 bits --- 8 bit ", "01:1A00:6000:01 8 bits 0 bit --- DI 8" }, Rows(grid));
        }

        [Fact]
        public void CfgSaveThenLoadRebuildsTheSlaves()
        {
            string file = Path.Combine(Path.GetTempPath(), "ecat_m_" + Guid.NewGuid() + ".cfg");
            try
            {
                // The path answers the save dialog. The 11 bytes from offset 4 hold an ASCII tag
                // that ends in the vendor id (999, from #x00000999).
                Assert.Equal(new[] { file }, Ui.Modal(() => PN_ECAT_Form.SaveCfg(Slaves(Selected(Load(Esi))), 1000, 3, 1), file));
                Assert.Equal("xy-vendr999", Encoding.ASCII.GetString(File.ReadAllBytes(file), 4, 11));

                var loaded = new TreeView();
                byte[] parms = null;
                Ui.Modal(() => parms = PN_ECAT_Form.ReadCfg(loaded), file);

                // The three parameters come back as written: 1000 as four little-endian bytes, 3
                // as two, and 1 as one.
                Assert.Equal(new byte[] { 0xE8, 0x03, 0, 0, 3, 0, 1 }, parms);
                Assert.Equal("01:TEST-IO", loaded.Nodes.Cast<TreeNode>().Single().Text);
                // The PDO selections survive the round trip, with 1600 unticked and 1601 and 1A00
                // ticked.
                Assert.Equal(new[] { false, true, true }, ((ECAT_ESI_Device)loaded.Nodes[0].Tag).pdoList.Select(p => p.selected));
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Writes the ESI text to XML/ in a fresh current directory, as parseXML_ToTreeView reads it, and loads it.
        static TreeView Load(string xml, Encoding encoding = null)
        {
            // A fresh GUID folder per call, so XML/ holds only this one file and parallel loads do
            // not share a folder.
            string dir = Path.Combine(Path.GetTempPath(), "ecat_esi_" + Guid.NewGuid());
            string cwd = Environment.CurrentDirectory;
            Directory.CreateDirectory(Path.Combine(dir, "XML"));
            // UTF-8 without a byte-order mark is the default, so only the XML declaration names
            // the encoding.
            File.WriteAllText(Path.Combine(dir, "XML", "test.xml"), xml, encoding ?? new UTF8Encoding(false));
            var tree = new TreeView();
            try
            {
                Environment.CurrentDirectory = dir;
                ECAT_ESI_Tool.parseXML_ToTreeView(tree);
            }
            finally
            {
                // Restored before the folder is deleted, since the current directory cannot be
                // removed while it is in use.
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
            return tree;
        }

        static ECAT_ESI_Device Device(TreeView tree)
        {
            return (ECAT_ESI_Device)tree.Nodes[0].Nodes[0].Nodes[0].Tag;
        }

        // The device with PDOs 1601 and 1A00 ticked, as the master form's PDO check boxes set them.
        static ECAT_ESI_Device Selected(TreeView tree)
        {
            ECAT_ESI_Device dev = Device(tree);
            // pdoList indices 1 and 2 are 1601 and 1A00, in file order.
            dev.pdoList[1].selected = true;
            dev.pdoList[2].selected = true;
            return dev;
        }

        // The master form's slave tree: one root node per slave, its Tag a copy of the library device.
        static TreeView Slaves(ECAT_ESI_Device dev)
        {
            // A deep copy, so the master's slave can be changed without touching the library
            // device.
            ECAT_ESI_Device slave = MyTool.DeepClone(dev);
            slave.treeViewNodeName = "01:TEST-IO";
            var tree = new TreeView();
            tree.Nodes.Add(slave.treeViewNodeName).Tag = slave;
            return tree;
        }

        static DataGridView Grid(int columns)
        {
            // With no new-row line, the grid's row count and Rows() hold only the rows the code
            // under test adds.
            return new DataGridView { AllowUserToAddRows = false, ColumnCount = columns };
        }

        static string[] Rows(DataGridView grid)
        {
            // Convert.ToString turns a null cell into "", which is why rows with empty names end
            // in a space.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
        }
    }
}
