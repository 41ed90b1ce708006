/*
 * Builds and refreshes the WinForms views of an EtherCAT configuration, and saves it to or loads
 * it from a binary .cfg file. Each device (`ECAT_ESI_Device`) is held as the `Tag` of a top-level
 * node in the slave tree. Each device owns its PDO list, sync managers and start lists. The
 * refresh methods rebuild a grid or panel from that model. `dataGridViewStartListRefresh` also
 * regenerates the device's `mapStartList` as a side effect. `SaveCfg` and `ReadCfg` share one byte
 * layout: a length, a fixed header at offsets 0 to 27, a length table from offset 28, and device
 * blobs from offset 1052.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using IxsaNor;

namespace IxsaNor
{
    /// <summary>
    /// Stateless helper class; every method works only on the controls and model objects it is
    /// given.
    /// </summary>
    public static class PN_ECAT_Form
    {
        /// <summary>
        /// Works in two passes over `esiDev.pdoList`. The first pass sets each PDO's `enable` to
        /// false when any other selected PDO's index appears in its `excludeList`; otherwise
        /// `enable` stays true. The second pass copies `enable` and `selected` onto checkboxes
        /// named "checkBox_Pdo" plus the decimal index. Only `enable` is recomputed, so a PDO can
        /// end up disabled but still checked.
        /// </summary>
        public static void panelPdoListExcludeRefresh(Panel panel, ECAT_ESI_Device esiDev)
        {
            foreach (ECAT_ESI_PDO pdo in esiDev.pdoList)
            {
                // Resets the flag first so a PDO whose excluding partner was deselected becomes
                // available again.
                pdo.enable = true;

                foreach (ECAT_ESI_PDO pdoSel in esiDev.pdoList)
                {
                    bool exitFlag = false;

                    if (pdoSel != pdo && pdoSel.selected)
                    {
                        foreach (ushort pdoExclude in pdo.excludeList)
                        {
                            if (pdoExclude == pdoSel.index)
                            {
                                pdo.enable = false;
                                // One match is enough to disable the PDO, so both loops stop at
                                // the first excluding index found.
                                exitFlag = true;
                                break;
                            }
                        }
                    }

                    if (exitFlag == true)
                        break;
                }
            }

            foreach (ECAT_ESI_PDO pdo in esiDev.pdoList)
            {
                String controlsName = "checkBox_Pdo" + pdo.index;
                // Searches only direct children of the panel; a PDO without a matching checkbox is
                // skipped.
                Control[] controlArray = panel.Controls.Find(controlsName, false);

                if (controlArray.Length > 0)
                {
                    CheckBox checkBoxPdo = (CheckBox)controlArray[0];
                    checkBoxPdo.Enabled = pdo.enable;
                    checkBoxPdo.Checked = pdo.selected;
                }
            }
        }

        /// <summary>
        /// Lists the mapped objects of one PDO, numbering rows from 1 and showing index and
        /// subindex in hex with a "16#" prefix. A null PDO leaves the grid empty.
        /// </summary>
        public static void dataGridViewPdoMapRefresh(DataGridView dataGridView, ECAT_ESI_PDO pdo)
        {
            dataGridView.Rows.Clear();

            if (pdo != null)
            {
                int row = 0;
                int totalBits = 0;

                foreach (ECAT_ESI_OBJ_SubItem subItem in pdo.mapList)
                {
                    dataGridView.Rows.Add();
                    dataGridView.Rows[row].Cells[0].Value = row + 1;
                    dataGridView.Rows[row].Cells[1].Value = "16#" + subItem.index.ToString("X4");
                    dataGridView.Rows[row].Cells[2].Value = "16#" + subItem.subIndex.ToString("X2");
                    dataGridView.Rows[row].Cells[3].Value = subItem.bitLen;
                    // Column 4 is the bit offset of the entry inside the PDO, the running sum of
                    // earlier lengths; for lengths 16, 32 and 8 the offsets are 0, 16 and 48.
                    dataGridView.Rows[row].Cells[4].Value = totalBits;
                    dataGridView.Rows[row].Cells[5].Value = subItem.name;
                    totalBits += subItem.bitLen;
                    row++;
                }
            }
        }

        /// <summary>
        /// Regenerates `device.mapStartList` and shows it, followed by the entries in
        /// `device.esiStartList`. A null device leaves both the grid and the list untouched.
        /// </summary>
        public static void dataGridViewStartListRefresh(DataGridView dataGridView, ECAT_ESI_Device device)
        {
            if (device != null)
            {
                dataGridView.Rows.Clear();
                device.mapStartList.Clear();

                bool mboxOutFlag = false;
                bool mboxInFlag = false;

                foreach (ECAT_ESI_SM sm in device.smList)
                {
                    if (sm.name == "MBoxOut")
                        mboxOutFlag = true;
                    else if (sm.name == "MBoxIn")
                        mboxInFlag = true;
                }

                // Without both an "MBoxOut" and an "MBoxIn" sync manager, the method returns here,
                // leaving the grid and `mapStartList` empty.
                if (mboxOutFlag == false || mboxInFlag == false)
                    return;

                ECAT_ESI_START_SDO startSDO;

                // The sequence first writes 0 to subindex 0 of 0x1C12 and 0x1C13, then rewrites
                // each selected PDO's mapping, then refills both assignment lists. The assignment
                // counts are set last, so the order of the list matters.
                startSDO = new ECAT_ESI_START_SDO();
                startSDO.status = "PS";
                startSDO.index = 0x1C12;
                startSDO.subIndex = 0;
                startSDO.data = 0;
                startSDO.bitLen = 8;
                startSDO.desc = "Disable PDO assignment";
                device.mapStartList.Add(startSDO);

                startSDO = new ECAT_ESI_START_SDO();
                startSDO.status = "PS";
                startSDO.index = 0x1C13;
                startSDO.subIndex = 0;
                startSDO.data = 0;
                startSDO.bitLen = 8;
                startSDO.desc = "Disable PDO assignment";
                device.mapStartList.Add(startSDO);

                // For each selected PDO, the mapping count at subindex 0 is cleared, each entry is
                // written to subindex 1, 2 and so on, and the count is set back to the number of
                // entries.
                foreach (ECAT_ESI_PDO pdo in device.pdoList)
                {
                    if (pdo.selected == true)
                    {
                        startSDO = new ECAT_ESI_START_SDO();
                        startSDO.status = "PS";
                        startSDO.index = pdo.index;
                        startSDO.subIndex = 0;
                        startSDO.data = 0;
                        startSDO.bitLen = 8;
                        startSDO.desc = "Disable PDO mapping";
                        device.mapStartList.Add(startSDO);

                        Byte subIndex = 1;
                        foreach (ECAT_ESI_OBJ_SubItem subItem in pdo.mapList)
                        {
                            startSDO = new ECAT_ESI_START_SDO();
                            startSDO.status = "PS";
                            startSDO.index = pdo.index;
                            startSDO.subIndex = subIndex;
                            subIndex++;
                            // Packs the entry as index in the top 16 bits, subindex in bits 8 to
                            // 15 and bit length in the low byte; for object 0x7000:01 with 8 bits
                            // the value is 0x70000108.
                            startSDO.data = Convert.ToUInt32(subItem.index) << 16 | Convert.ToUInt32(subItem.subIndex << 8) | (subItem.bitLen);
                            startSDO.bitLen = 32;
                            startSDO.desc = "Map object in " + subItem.index.ToString("X4") + ":" + subItem.subIndex.ToString("X2");
                            device.mapStartList.Add(startSDO);
                        }

                        startSDO = new ECAT_ESI_START_SDO();
                        startSDO.status = "PS";
                        startSDO.index = pdo.index;
                        startSDO.subIndex = 0;
                        // Written after the entries, so the count reflects `mapList`, which is 0
                        // for a PDO with an empty map.
                        startSDO.data = Convert.ToUInt32(pdo.mapList.Count);
                        startSDO.bitLen = 8;
                        startSDO.desc = "Enable PDO mapping";
                        device.mapStartList.Add(startSDO);
                    }
                }

                {
                    // Assigns selected RPDOs to 0x1C12 in list order; with 0x1600 and 0x1601
                    // selected, subindexes 1 and 2 get those indexes and `assignCount` ends at 3.
                    Byte assignCount = 1;
                    foreach (ECAT_ESI_PDO pdo in device.pdoList)
                    {
                        if ((pdo.selected == true) && (pdo.type == ECAT_PDO_TYPE.RPDO))
                        {
                            startSDO = new ECAT_ESI_START_SDO();
                            startSDO.status = "PS";
                            startSDO.index = 0x1C12;
                            startSDO.subIndex = assignCount;
                            assignCount++;
                            startSDO.data = pdo.index;
                            startSDO.bitLen = 16;
                            startSDO.desc = "Assign PDO " + pdo.index.ToString("X4");
                            device.mapStartList.Add(startSDO);
                        }
                    }

                    startSDO = new ECAT_ESI_START_SDO();
                    startSDO.status = "PS";
                    startSDO.index = 0x1C12;
                    startSDO.subIndex = 0;
                    // `assignCount` starts at 1, so subtracting 1 gives the number assigned; this
                    // is 0 when no RPDO is selected.
                    startSDO.data = Convert.ToUInt32(assignCount - 1);
                    startSDO.bitLen = 8;
                    startSDO.desc = "Enable PDO assignment";
                    device.mapStartList.Add(startSDO);

                    { 
                        // Resets the counter so TPDO assignment in 0x1C13 also starts at subindex
                        // 1.
                        assignCount = 1;

                        foreach (ECAT_ESI_PDO pdo in device.pdoList)
                        {
                            if ((pdo.selected == true) && (pdo.type == ECAT_PDO_TYPE.TPDO))
                            {
                                startSDO = new ECAT_ESI_START_SDO();
                                startSDO.status = "PS";
                                startSDO.index = 0x1C13;
                                startSDO.subIndex = assignCount;
                                assignCount++;
                                startSDO.data = pdo.index;
                                startSDO.bitLen = 16;
                                startSDO.desc = "Assign PDO " + pdo.index.ToString("X4");
                                device.mapStartList.Add(startSDO);
                            }
                        }

                        startSDO = new ECAT_ESI_START_SDO();
                        startSDO.status = "PS";
                        startSDO.index = 0x1C13;
                        startSDO.subIndex = 0;
                        startSDO.data = Convert.ToUInt32(assignCount - 1);
                        startSDO.bitLen = 8;
                        startSDO.desc = "Enable PDO assignment";
                        device.mapStartList.Add(startSDO);

                        {
                            // Rows are addressed by this counter, which relies on the grid having
                            // been cleared above.
                            Int32 m = 0;

                            foreach (ECAT_ESI_START_SDO esiStartSDO in device.mapStartList)
                            {
                                dataGridView.Rows.Add();
                                dataGridView.Rows[m].Cells[0].Value = m + 1;
                                dataGridView.Rows[m].Cells[1].Value = esiStartSDO.status;
                                dataGridView.Rows[m].Cells[2].Value = "16#" + esiStartSDO.index.ToString("X4") + ":" + esiStartSDO.subIndex.ToString("X2");
                                dataGridView.Rows[m].Cells[3].Value = "16#" + esiStartSDO.data.ToString("X8");
                                // Generated entries are read-only because they are rebuilt from
                                // the PDO selection on every refresh.
                                dataGridView.Rows[m].Cells[3].ReadOnly = true;
                                dataGridView.Rows[m].Cells[4].Value = esiStartSDO.bitLen;
                                dataGridView.Rows[m].Cells[5].Value = esiStartSDO.desc;
                                m++;
                            }

                            foreach (ECAT_ESI_START_SDO esiStartSDO in device.esiStartList)
                            {
                                dataGridView.Rows.Add();
                                dataGridView.Rows[m].Cells[0].Value = m + 1;
                                dataGridView.Rows[m].Cells[1].Value = esiStartSDO.status;
                                dataGridView.Rows[m].Cells[2].Value = "16#" + esiStartSDO.index.ToString("X4") + ":" + esiStartSDO.subIndex.ToString("X2");
                                dataGridView.Rows[m].Cells[3].Value = "16#" + esiStartSDO.data.ToString("X8");
                                // Entries from `esiStartList` come after the generated ones and
                                // keep their data cell editable, marked in blue.
                                dataGridView.Rows[m].Cells[3].ReadOnly = false;
                                dataGridView.Rows[m].Cells[3].Style.ForeColor = Color.Blue;
                                dataGridView.Rows[m].Cells[4].Value = esiStartSDO.bitLen;
                                dataGridView.Rows[m].Cells[5].Value = esiStartSDO.desc;
                                m++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the process image of every selected PDO entry across all devices in tree order.
        /// TPDO entries take consecutive offsets in the input column, and all other PDO types take
        /// offsets in the output column. Offsets run on from one device to the next instead of
        /// restarting per device.
        /// </summary>
        public static void calcuPnIoMap(TreeView treeViewSlave, DataGridView dataGridView)
        {
            dataGridView.Rows.Clear();

            int bitNumIn = 0;
            int bitNumOut = 0;
            int row = 0;

            foreach (TreeNode soeNode in treeViewSlave.Nodes)
            {
                ECAT_ESI_Device device = (ECAT_ESI_Device)soeNode.Tag;

                // Takes the first two characters of the node name as a device prefix, so each
                // `treeViewNodeName` must be at least two characters long.
                String slaveInfo = device.treeViewNodeName.Substring(0, 2) + ":";

                foreach (ECAT_ESI_PDO pdo in device.pdoList)
                {
                    if (pdo.selected == true)
                    {
                        String pdoInfo = pdo.index.ToString("X4") + ":";

                        foreach (ECAT_ESI_OBJ_SubItem subItem in pdo.mapList)
                        {
                            String subInfo = subItem.index.ToString("X4") + ":";
                            String subIdx = subItem.subIndex.ToString("X2");

                            dataGridView.Rows.Add();
                            // The label is the device prefix, then the PDO index, object index and
                            // subindex in hex, separated by colons.
                            dataGridView.Rows[row].Cells[0].Value = slaveInfo + pdoInfo + subInfo + subIdx;
                            dataGridView.Rows[row].Cells[1].Value = "" + subItem.bitLen + " bits";

                            if (pdo.type == ECAT_PDO_TYPE.TPDO)
                            {
                                // The offset is shown before adding the length, so the first input
                                // entry sits at bit 0.
                                dataGridView.Rows[row].Cells[2].Value = "" + bitNumIn + " bit";
                                bitNumIn += subItem.bitLen;
                                dataGridView.Rows[row].Cells[3].Value = "---";
                            }
                            else
                            {
                                dataGridView.Rows[row].Cells[2].Value = "---";
                                dataGridView.Rows[row].Cells[3].Value = "" + bitNumOut + " bit";
                                bitNumOut += subItem.bitLen;
                            }

                            dataGridView.Rows[row++].Cells[4].Value = subItem.name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the configuration into a 10 MiB buffer and then saves its used part to a file the
        /// user picks. Bytes 0 to 3 hold the total length, bytes 4 to 14 hold fixed marker bytes,
        /// and bytes 18 and 19 hold 0x01 and 0x00. Bytes 20 to 26 hold `startDly`, `wkcMax` and
        /// `blockLRW`, byte 27 holds the device count, and device blobs follow. Multi-byte values
        /// are little-endian.
        /// </summary>
        public static void SaveCfg(TreeView treeViewSlave, UInt32 startDly, UInt16 wkcMax, Byte blockLRW)
        {
            int p = 4;
            byte[] data = new byte[10 * 1024 * 1024];

            data[p++] = (byte)'x';
            data[p++] = (byte)'y';
            data[p++] = (byte)'-';
            data[p++] = (byte)'v';
            data[p++] = (byte)'e';
            data[p++] = (byte)'n';
            data[p++] = (byte)'d';
            data[p++] = (byte)'r';
            data[p++] = (byte)'9';
            data[p++] = (byte)'9';
            data[p++] = (byte)'9';

            p = 16;
            p = 18;
            data[p++] = 0x01;
            data[p++] = 0x00;
            data[p++] = Convert.ToByte((startDly >> 0) & 0xFF);
            data[p++] = Convert.ToByte((startDly >> 8) & 0xFF);
            data[p++] = Convert.ToByte((startDly >> 16) & 0xFF);
            data[p++] = Convert.ToByte((startDly >> 24) & 0xFF);
            data[p++] = Convert.ToByte((wkcMax >> 0) & 0xFF);
            data[p++] = Convert.ToByte((wkcMax >> 8) & 0xFF);
            data[p++] = blockLRW;
            // `Convert.ToByte` throws `OverflowException` above 255, so the tree may hold at most
            // 255 devices.
            data[p++] = Convert.ToByte(treeViewSlave.Nodes.Count);

            // Offsets 28 to 1051 are a table of 4-byte blob lengths, one per device; blobs are
            // packed back to back from offset 1052.
            int devLenBase = 28;
            p = devLenBase + 1024;
            foreach (TreeNode node in treeViewSlave.Nodes)
            {
                byte[] arrayDev = MyTool.ObjectToByteArray((ECAT_ESI_Device)node.Tag);
                Array.Copy(arrayDev, 0, data, p, arrayDev.Length);
                p += arrayDev.Length;
                data[devLenBase++] = Convert.ToByte((arrayDev.Length >> 0) & 0xFF);
                data[devLenBase++] = Convert.ToByte((arrayDev.Length >> 8) & 0xFF);
                data[devLenBase++] = Convert.ToByte((arrayDev.Length >> 16) & 0xFF);
                data[devLenBase++] = Convert.ToByte((arrayDev.Length >> 24) & 0xFF);
            }

            // Written after the loop because `p` is then the total number of bytes used, which
            // `ReadCfg` reads back first.
            data[0] = Convert.ToByte((p >> 0) & 0xFF);
            data[1] = Convert.ToByte((p >> 8) & 0xFF);
            data[2] = Convert.ToByte((p >> 16) & 0xFF);
            data[3] = Convert.ToByte((p >> 24) & 0xFF);

            SaveFileDialog sfDlg = new SaveFileDialog();
            sfDlg.InitialDirectory = Application.StartupPath;
            sfDlg.Filter = "*配置文件|*.cfg";
            sfDlg.RestoreDirectory = true;
            sfDlg.FileName = "config1.cfg";
            DialogResult result = sfDlg.ShowDialog();
            String filename = sfDlg.FileName;

            if (result == DialogResult.OK && filename.Length > 0)
            {
                // The existing file is deleted so `FileMode.CreateNew` can create it again instead
                // of failing.
                if (File.Exists(sfDlg.FileName))
                    File.Delete(sfDlg.FileName);

                BinaryWriter bw = new BinaryWriter(new FileStream(filename, FileMode.CreateNew));

                // Writes only the `p` bytes in use, not the whole buffer.
                for (int n = 0; n < p; n++)
                    bw.Write(data[n]);

                bw.Close();

                MessageBox.Show(sfDlg.FileName, "保存配置成功!");
            }
        }

        /// <summary>
        /// Reads a file written by `SaveCfg` and rebuilds the slave tree from its device blobs. It
        /// returns the 7 bytes at offsets 20 to 26, which hold the start delay, the working counter
        /// limit and `blockLRW`. If the dialog is cancelled, the tree is untouched and the returned
        /// bytes are all zero.
        /// </summary>
        public static byte[] ReadCfg(TreeView treeViewSlave)
        {
            byte[] ret = new byte[7];

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Application.StartupPath;
            openFileDialog1.Filter = "*配置文件|*.cfg";
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                String filename = openFileDialog1.FileName;
                BinaryReader br = new BinaryReader(new FileStream(filename, FileMode.Open));

                byte h0 = br.ReadByte();
                byte h1 = br.ReadByte();
                byte h2 = br.ReadByte();
                byte h3 = br.ReadByte();

                // Rebuilds the stored total length from its four little-endian bytes.
                int fileLen = Convert.ToInt32((h3 << 24) | (h2 << 16) | (h1 << 8) | h0);

                Byte[] data = new Byte[10 * 1024 * 1024];

                try
                {
                    // Each byte goes to the same offset it had when saved, so the `SaveCfg`
                    // offsets apply unchanged; a shorter file stops at end of stream and leaves
                    // the rest zero.
                    for (int p = 4; p < fileLen; p++)
                        data[p] = br.ReadByte();
                }
                catch (EndOfStreamException)
                {
                    // do nothing
                }

                br.Close();

                Array.Copy(data, 20, ret, 0, 7);
                // The existing tree is replaced rather than merged.
                treeViewSlave.Nodes.Clear();

                int devLenBase = 28;
                int p2 = devLenBase + 1024;

                // Byte 27 gives the device count; each length is read from the table at offset 28,
                // and each blob is read from the running position starting at 1052.
                for (int m = 0; m < data[27]; m++)
                {
                    int devLen = data[devLenBase++];
                    devLen |= data[devLenBase++] << 8;
                    devLen |= data[devLenBase++] << 16;
                    devLen |= data[devLenBase++] << 24;

                    ECAT_ESI_Device devTemp = (ECAT_ESI_Device)MyTool.ByteArrayToObject(data, p2, devLen);
                    p2 += devLen;

                    TreeNode newNode = treeViewSlave.Nodes.Add(devTemp.treeViewNodeName);
                    newNode.Tag = devTemp;
                    // Selecting each new node in turn leaves the last loaded device selected.
                    treeViewSlave.SelectedNode = newNode;
                }
            }

            return ret;
        }
    }
}
