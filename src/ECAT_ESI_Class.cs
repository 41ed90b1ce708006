/********************************************************************
// 文件名称：ECAT_ESI_Class.cs
// 功能描述：

⚬ 数据类型 ECAT_ESI_* 用于储存ESI中Device相关参数；
⚬ 函数 void parseXML_ToTreeView(TreeView treeView) 解析XML—ESI文件并通过TreeView控件的形式展示解析后的内容，可用于选择我们目标的EtherCAT从站；

*********************************************************************/

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace IxsaNor
{
    ///////////////////////////////////////////
    // From ESI DataTypes
    [Serializable]
    public class ECAT_ESI_DataType_SubItem
    {
        /// <summary>
        /// Filled from SubIdx for structured types, from LBound plus the element position for
        /// arrays (kept to 0–255 by the &amp; 0xFF mask), and set to 0 for a plain type's single
        /// entry.
        /// </summary>
        public byte subIndex;
        public string name;
        public string DType;
        public uint bitLen;
        /// <summary>
        /// Read from BitOffs for structured types. For arrays it is the element's bitLen times its
        /// position, so a 16-bit element at position 2 gets 32. For plain types it is 0.
        /// </summary>
        public uint bitOffset;// 对齐后数据的偏移量
    }

    /// <summary>
    /// Holds one DataType from the ESI dictionary. parseXML_ToTreeView always gives subList at
    /// least one entry for plain types, but an empty list is possible for a struct whose SubItems
    /// only refer to unknown types, or for an array with zero Elements. Objects later look up their
    /// Type against name here.
    /// </summary>
    [Serializable]
    public class ECAT_ESI_DataType
    {
        public string name;
        public uint bitLen;
        /// <summary>
        /// Entries copied from another type's list are the same object references, not copies, so
        /// changing one entry changes it in every type that shares it.
        /// </summary>
        public List<ECAT_ESI_DataType_SubItem> subList;
    }

    ///////////////////////////////////////////
    // From ESI Objects
    [Serializable]
    public class ECAT_ESI_OBJ_SubItem
    {
        /// <summary>
        /// Holds the parent object's index for dictionary sub-entries, or the mapped Index of a PDO
        /// Entry.
        /// </summary>
        public ushort index;
        public byte subIndex;
        public string DType;
        /// <summary>
        /// PDO entries fill this through getByteFromStr, so there it is at most 255. Dictionary
        /// sub-entries come from a uint and go through Convert.ToUInt16 or a % 65536 reduction.
        /// </summary>
        public ushort bitLen;     // 位数
        public string name;
    }

    /// <summary>
    /// Holds one dictionary Object. subList is built from the matching ECAT_ESI_DataType and later
    /// searched by subIndex to size InitCmd data.
    /// </summary>
    [Serializable]
    public class ECAT_ESI_OBJ
    {
        public ushort index;
        public string DType;      // 数据类型
        public ushort bitLen;
        public string name;
        /// <summary>
        /// Built after all DataTypes of the device are parsed. It holds either entries paired with
        /// the object's Info/SubItem names, copies of the type's entries, or one entry describing
        /// the object itself.
        /// </summary>
        public List<ECAT_ESI_OBJ_SubItem> subList;
    }
    ///////////////////////////////////////////
    // From ESI TxPdo / RxPdo
    // 发送PDO即从站输出数据，RxPdo表示接收PDO，从站输入数据
    [Serializable]
    public class ECAT_ESI_PDO
    {
        /// <summary>
        /// Set to RPDO for RxPdo nodes and TPDO for TxPdo nodes. transEsiClassToSoemStruct uses it
        /// to decide whether mapped bits count as outputs or inputs.
        /// </summary>
        public ECAT_PDO_TYPE type;
        public bool enable;
        /// <summary>
        /// transEsiClassToSoemStruct counts bits, mapping entries and SM flags only for PDOs with
        /// this flag set. The parser leaves it false.
        /// </summary>
        public bool selected;     // pdo已被选择
        /// <summary>
        /// Taken from the Fixed attribute through getBoolFromStr; stays false when the attribute is
        /// absent.
        /// </summary>
        public bool fix;          // 强制标记
        /// <summary>
        /// Sync manager number from the Sm attribute; 0 when the attribute is absent, which cannot
        /// be told apart from an explicit Sm of 0.
        /// </summary>
        public byte sm;
        public ushort index;      // PDO起始对象字典
        public string name;       // PDO名称
        /// <summary>
        /// PDO indices listed in Exclude elements, parsed as hex ("#x...") or decimal.
        /// </summary>
        public List<ushort> excludeList;
        /// <summary>
        /// One entry per Entry element, in file order. A missing SubIndex becomes 0, and a missing
        /// Name or DataType becomes an empty string.
        /// </summary>
        public List<ECAT_ESI_OBJ_SubItem> mapList;
    }
    ///////////////////////////////////////////
    // From ESI StartUp
    [Serializable]
    public class ECAT_ESI_START_SDO
    {
        /// <summary>
        /// Raw text of the Transition element, kept as a string and not checked.
        /// </summary>
        public string status;     // 初始化状态
        public ushort index;      // 主对象字典
        public byte subIndex;     // 子对象字典
        /// <summary>
        /// Built from the Data hex string in little-endian order and limited to the first four
        /// bytes; see getUintFromHexBinary.
        /// </summary>
        public uint data;         // 单次下发数据
        /// <summary>
        /// Starts at 8 and is replaced by the low byte of the matching dictionary sub-entry's
        /// bitLen when one is found.
        /// </summary>
        public byte bitLen;
        /// <summary>
        /// Stays null when the InitCmd has no Comment element.
        /// </summary>
        public string desc;       // 描述
    }
    ///////////////////////////////////////////
    // From ESI SM
    [Serializable]
    public class ECAT_ESI_SM
    {
        /// <summary>
        /// The raw inner XML of the Sm element. The converter compares it exactly with "MBoxOut"
        /// and "MBoxIn", case included.
        /// </summary>
        public string name;       // SM情况，MBoxOut、MBoxIn、Outputs、Inputs四选一
        /// <summary>
        /// DefaultSize, StartAddress and ControlByte are optional attributes; each stays 0 when
        /// absent.
        /// </summary>
        public ushort size;       // 报文大小
        public ushort Addr;       // 起始映射地址
        /// <summary>
        /// Widened to uint so the converter can OR bit 16 (0x10000) into the copies it takes for
        /// SM2 and SM3.
        /// </summary>
        public uint Flag;         // 控制字节
    }

    ///////////////////////////////////////////
    // From ESI Devices
    [Serializable]
    public class ECAT_ESI_Device
    {
        // Key elements
        public string treeViewNodeName;
        /// <summary>
        /// Kept as the raw Vendor/Id text; transEsiClassToSoemStruct parses it with getUintFromStr.
        /// </summary>
        public string vendorId;
        public string vendorName;
        public string groupType;
        public string deviceType;
        /// <summary>
        /// Stays 0 when the Type element has no ProductCode attribute.
        /// </summary>
        public uint productCode;
        public string deviceName;
        // Elements
        public List<string> fmmuList;
        /// <summary>
        /// Kept in file order. The converter treats positions 2 and 3 as the SM2 and SM3 settings,
        /// but only when there are at least four entries.
        /// </summary>
        public List<ECAT_ESI_SM> smList;  // 路数就是列表的大小
        public List<string> dcDescList;
        /// <summary>
        /// Index into dcDescList used by the converter. It must be in range whenever dcDescList is
        /// not empty, or the lookup throws ArgumentOutOfRangeException. The parser leaves it at 0,
        /// the first OpMode.
        /// </summary>
        public int dcSelectIdx;
        public List<ECAT_ESI_PDO> pdoList;
        public ushort pdoClickIdx;
        public List<ECAT_ESI_DataType> esiDTypeList;
        public List<ECAT_ESI_OBJ> esiObjList;
        /// <summary>
        /// Not filled by the parser. Its Count is added to esiStartList.Count to give the SOEM
        /// startNum.
        /// </summary>
        public List<ECAT_ESI_START_SDO> mapStartList;
        /// <summary>
        /// One entry per Mailbox/CoE/InitCmd, in file order.
        /// </summary>
        public List<ECAT_ESI_START_SDO> esiStartList;  // ESI中InitCmd的
    }

    /// <summary>
    /// Static helpers. They parse ESI number notations, build ECAT_ESI_Device objects from every
    /// XML file in the working directory's XML folder into a TreeView, and turn a chosen device
    /// into an ECAT_SOEM_Device.
    /// </summary>
    public class ECAT_ESI_Tool
    {
        ///////////////////////////////////////////
        //  四种类型的数据格式转换函数
        public static uint getUintFromStr(string str)
        {
            // Text containing "#x" is parsed as hex after dropping its first two characters, so
            // "#x0010" gives 16; any other text is read as decimal, so "16" also gives 16. A null
            // string throws at Contains; bad digits or a value above uint range make Convert
            // throw.
            uint ret = 0;
            if (str.Contains("#x"))
            {
                ret = Convert.ToUInt32(str.Substring(2, str.Length - 2), 16);
            }
            else
            {
                ret = Convert.ToUInt32(str);
            }
            return ret;
        }

        public static ushort getUshortFromStr(string str)
        {
            // Same rules as getUintFromStr but limited to 16 bits: "#xFFFF" gives 65535, while
            // "#x10000" or "70000" throw OverflowException.
            ushort ret = 0;
            if (str.Contains("#x"))
            {
                ret = Convert.ToUInt16(str.Substring(2, str.Length - 2), 16);
            }
            else
            {
                ret = Convert.ToUInt16(str);
            }
            return ret;
        }

        public static byte getByteFromStr(string str)
        {
            // Same rules limited to 8 bits: "#xFF" gives 255, and "256" throws OverflowException.
            // PDO BitLen and Sm values therefore must fit in a byte.
            byte ret = 0;
            if (str.Contains("#x"))
            {
                ret = Convert.ToByte(str.Substring(2, str.Length - 2), 16);
            }
            else
            {
                ret = Convert.ToByte(str);
            }
            return ret;
        }

        public static bool getBoolFromStr(string str)
        {
            // Only the exact lowercase words are recognized. "True" or "1" fall through to numeric
            // parsing, where "1" gives true and "True" makes Convert.ToByte throw FormatException.
            if (str == "true")
            {
                return true;
            }
            else if (str == "false")
            {
                return false;
            }

            byte value;
            // For numeric forms, only zero is false. For example "#x00" is false, while "#x02" and
            // "2" are true.
            if (str.Contains("#x"))
            {
                value = Convert.ToByte(str.Substring(2, str.Length - 2), 16);
                if (value == 0)
                {
                    return false;
                }
                return true;
            }

            value = Convert.ToByte(str);
            if (value == 0)
            {
                return false;
            }
            return true;
        }

        private static uint getUintFromHexBinary(string str)
        {
            // Reads the string as byte pairs in little-endian order, up to four bytes. For example
            // "E8030000" gives the bytes E8,03,00,00, so the result is 0x000003E8 = 1000. Bytes
            // past the fourth and an odd last character are ignored, and an empty string gives 0.
            str = str.Trim();
            uint ret = 0;
            int count = Math.Min(str.Length / 2, 4);
            for (int i = 0; i < count; i++)
            {
                // Byte i is shifted into bits 8*i to 8*i+7, so the first pair in the text becomes
                // the least significant byte.
                ret |= (uint)Convert.ToByte(str.Substring(i * 2, 2), 16) << (8 * i);
            }
            return ret;
        }
        ///////////////////////////////////////////
        // ESI设备类转换为SOEM结构体
        public static ECAT_SOEM_Device transEsiClassToSoemStruct(ECAT_ESI_Device esiDev)
        {
            // Builds the SOEM record from a parsed device and its current selections (selected
            // PDOs, dcSelectIdx). The device must come from parseXML_ToTreeView or have all of its
            // lists non-null, because each list is read without null checks.
            ECAT_SOEM_Device soemDev = new ECAT_SOEM_Device();
            // 基本信息
            soemDev.man = getUintFromStr(esiDev.vendorId);
            soemDev.id = esiDev.productCode;
            // The device Type text is UTF-8 encoded into a fixed 41-byte zeroed buffer. Array.Copy
            // throws ArgumentException if the encoded text is longer than 41 bytes, and shorter
            // text leaves trailing zero bytes.
            byte[] arr = System.Text.Encoding.UTF8.GetBytes(esiDev.deviceType);
            soemDev.name = new byte[41];
            Array.Copy(arr, soemDev.name, arr.Length);
            // 7 is the starting value and is replaced by 1 below unless the device lists both a
            // "MBoxOut" and a "MBoxIn" sync manager.
            soemDev.Dtype = 7;
            // 增加判断默认是不是一个简单的IO模块
            bool isMBoxOutExist = false;
            bool isMBoxInExist = false;
            foreach (ECAT_ESI_SM sm in esiDev.smList)
            {
                if (sm.name == "MBoxOut") { isMBoxOutExist = true; }
                else if (sm.name == "MBoxIn") { isMBoxInExist = true; }
            }
            // A device missing either mailbox SM, for example one with only Outputs and Inputs
            // SMs, gets Dtype 1.
            if(!isMBoxOutExist || !isMBoxInExist)
            {
                soemDev.Dtype = 1;
            }
            // 输入输出总位数初始设置为 0
            soemDev.Ibits = 0x00;
            soemDev.Obits = 0x00;
            // With fewer than four SMs, SM2a/SM2f keep their defaults, since positions 2 and 3 are
            // only read when all four exist.
            if(esiDev.smList.Count >= 4)
            {
                soemDev.SM2a = esiDev.smList[2].Addr;
                soemDev.SM2f = esiDev.smList[2].Flag;
            }
            // nc1, nc2 and nc3 are given fixed-size zero-filled arrays so every array field of the
            // structure is non-null.
            soemDev.nc1 = new byte[2];
            if(esiDev.smList.Count >= 4)
            {
                soemDev.SM3a = esiDev.smList[3].Addr;
                soemDev.SM3f = esiDev.smList[3].Flag;
            }
            soemDev.FM0ac = 0x00;
            soemDev.FM1ac = 0x00;

            // 设备是否启动DC默认设置
            soemDev.dc = 0x00;
            // dc becomes 1 only when the selected OpMode description contains "DC" and none of the
            // listed unused, disable or off spellings. "DC-Synchron" gives 1, "DC unused" gives 0,
            // and "SM-Synchron" gives 0 because it lacks "DC". An empty list keeps dc at 0.
            if(esiDev.dcDescList.Count > 0)
            {
                if(esiDev.dcDescList[esiDev.dcSelectIdx].Contains("DC"))
                {
                    if(esiDev.dcDescList[esiDev.dcSelectIdx].Contains("unused") ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("UNUSED") ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("Unused") ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("UnUsed") ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("disable") ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("DISABLE") ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("Disable") ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("off")     ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("OFF")     ||
                       esiDev.dcDescList[esiDev.dcSelectIdx].Contains("Off"))
                    {
                        soemDev.dc = 0x00;
                    }
                    else
                    {
                        soemDev.dc = 0x01;
                    }
                }
            }
            soemDev.nc2 = new byte[1];
            // Counts both start lists together. Convert.ToUInt16 would throw if the sum went above
            // 65535.
            soemDev.startNum = Convert.ToUInt16(esiDev.mapStartList.Count + esiDev.esiStartList.Count);
            soemDev.inMapNum = 0x00;
            soemDev.outMapNum = 0x00;
            // For each selected PDO, the bitLen of every mapped entry is added to Ibits (TPDO) or
            // Obits (RPDO), and its entry count to inMapNum or outMapNum. For example, selected
            // TPDOs with entries of 16 and 32 bits give Ibits 48 and inMapNum 2. PDOs that are not
            // selected change nothing.
            foreach (ECAT_ESI_PDO pdo in esiDev.pdoList)
            {
                if(pdo.selected == true)
                {
                    if (pdo.type == ECAT_PDO_TYPE.TPDO)
                    {
                        foreach (ECAT_ESI_OBJ_SubItem Item in pdo.mapList)
                        {
                            soemDev.Ibits += Item.bitLen;
                        }
                        // Bit 16 of the SM3 flag word is set and FM1ac becomes 1 as soon as any
                        // selected TPDO exists. Further TPDOs leave both values as they are.
                        soemDev.SM3f |= 0x10000u;
                        soemDev.FM1ac = 0x01;
                        soemDev.inMapNum += Convert.ToUInt16(pdo.mapList.Count);
                    }
                    else if (pdo.type == ECAT_PDO_TYPE.RPDO)
                    {
                        foreach (ECAT_ESI_OBJ_SubItem Item in pdo.mapList)
                        {
                            soemDev.Obits += Item.bitLen;
                        }
                        // RPDOs mirror the TPDO branch using SM2f and FM0ac.
                        soemDev.SM2f |= 0x10000u;
                        soemDev.FM0ac = 0x01;
                        soemDev.outMapNum += Convert.ToUInt16(pdo.mapList.Count);
                    }
                }  
            }
            soemDev.nc3 = new byte[2];
            return soemDev;
        }

        ///////////////////////////////////////////
        // 读XML文件的编码
        public static string parseXML_FileEncoding(string path)
        {
            // Only the first node read is checked. When it is an XML declaration, its encoding
            // attribute is returned as written (case preserved). With no declaration, or no
            // encoding attribute, the default "UTF-8" is returned.
            XmlTextReader reader = new XmlTextReader(path);
            string ret = "UTF-8";
            if (reader.Read() == true)
            {
                switch (reader.NodeType)
                {
                    case System.Xml.XmlNodeType.XmlDeclaration:
                        ret = reader.GetAttribute("encoding");
                        if (ret == null)
                        {
                            ret = "UTF-8";
                        }
                        break;
                }
            }
            // The reader is closed before returning, so the caller can open the same file again.
            // An exception while reading leaves it open.
            reader.Close();
            return ret;
        }

        ///////////////////////////////////////////
        // 根据XML创建ESI.Class
        public static void parseXML_ToTreeView(TreeView treeView)
        {
            // The relative "XML" folder is resolved against the current working directory. It is
            // created when missing, so a fresh folder simply adds nothing to the tree.
            if (!Directory.Exists("XML"))
            {
                Directory.CreateDirectory("XML");
            }
            DirectoryInfo directoryInfo = new DirectoryInfo("XML");
            // Devices are added as the files are listed. Nodes already in treeView are kept and
            // merged with by text, so calling this twice adds every device a second time.
            foreach (FileInfo fileInfo in directoryInfo.GetFiles())
            {
                // The extension test is case-sensitive: ".xml" and ".XML" are read, while a file
                // ending in ".Xml" is skipped.
                if (fileInfo.Extension == ".xml" || fileInfo.Extension == ".XML")
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched while loading.
                    xmlDoc.XmlResolver = null;

                    string encoding = parseXML_FileEncoding("XML/" + fileInfo.Name);  // 获取XML文件编码字符串形式
                    // Only the exact names "UTF-8" and "utf-8" use Load directly. Any other
                    // declared name is decoded with Encoding.GetEncoding, which throws if the name
                    // is unknown. The decoded text is then loaded as a string, which LoadXml does
                    // without applying the declared encoding.
                    if (encoding != "UTF-8" && encoding != "utf-8")                   // UTF-8直接加载，否则需要读取、编码、再加载
                    {
                        string temp = System.IO.File.ReadAllText("XML/" + fileInfo.Name, Encoding.GetEncoding(encoding));
                        byte[] utf8Bytes = System.Text.Encoding.UTF8.GetBytes(temp);
                        string utf8String = System.Text.Encoding.UTF8.GetString(utf8Bytes);
                        xmlDoc.LoadXml(utf8String);
                    }
                    else
                    {
                        xmlDoc.Load("XML/" + fileInfo.Name);
                    }
                    // 逐节点解析
                    string vendorId = xmlDoc.SelectSingleNode("EtherCATInfo/Vendor/Id").InnerText;
                    // The vendor Id and Name are read once per file and copied into every device
                    // in it. The paths have no namespace prefix, and a missing Vendor/Id or
                    // Vendor/Name makes SelectSingleNode return null, so the InnerText access
                    // throws NullReferenceException.
                    string vendorName = xmlDoc.SelectSingleNode("EtherCATInfo/Vendor/Name").InnerText;
                    XmlNodeList deviceNodes = xmlDoc.SelectNodes("EtherCATInfo/Descriptions/Devices/Device");
                    foreach (XmlNode deviceNode in deviceNodes)
                    {
                        // Every list is created before parsing, so the Add calls below and the
                        // converter's Count checks never meet a null list.
                        ECAT_ESI_Device esiDev = new ECAT_ESI_Device();
                        esiDev.fmmuList = new List<string>();
                        esiDev.smList = new List<ECAT_ESI_SM>();
                        esiDev.dcDescList = new List<string>();
                        esiDev.pdoList = new List<ECAT_ESI_PDO>();
                        esiDev.esiDTypeList = new List<ECAT_ESI_DataType>();
                        esiDev.esiObjList = new List<ECAT_ESI_OBJ>();
                        esiDev.mapStartList = new List<ECAT_ESI_START_SDO>();
                        esiDev.esiStartList = new List<ECAT_ESI_START_SDO>();
                        esiDev.vendorId = vendorId;
                        esiDev.vendorName = vendorName;
                        // GroupType, Type and Name are required. InnerXml keeps markup and
                        // escapes, so text "A&B" is stored as "A&amp;B". When several Name
                        // elements exist, only the first is used.
                        esiDev.groupType = deviceNode.SelectSingleNode("GroupType").InnerXml;
                        esiDev.deviceType = deviceNode.SelectSingleNode("Type").InnerXml;
                        // 不一定有
                        if(deviceNode.SelectSingleNode("Type").Attributes["ProductCode"] != null)
                        {
                            esiDev.productCode = getUintFromStr(deviceNode.SelectSingleNode("Type").Attributes["ProductCode"].Value);
                        }
                        esiDev.deviceName = deviceNode.SelectSingleNode("Name").InnerXml;
                        // Fmmu 节点解析
                        XmlNodeList fmmuNodes = deviceNode.SelectNodes("Fmmu");
                        // Each Fmmu element's text is stored as written, in file order.
                        foreach (XmlNode fmmuNode in fmmuNodes)
                        {
                            string fmmuUse = fmmuNode.InnerText;
                            esiDev.fmmuList.Add(fmmuUse);
                        }
                        // SM 节点解析
                        XmlNodeList smNodes = deviceNode.SelectNodes("Sm");
                        // SM order follows the file, which matters because the converter reads
                        // positions 2 and 3.
                        foreach (XmlNode smNode in smNodes)
                        {
                            ECAT_ESI_SM esiSm = new ECAT_ESI_SM();
                            esiSm.name = smNode.InnerXml;
                            if (smNode.Attributes["DefaultSize"] != null)
                            {
                                esiSm.size = getUshortFromStr(smNode.Attributes["DefaultSize"].Value);
                            }
                            if (smNode.Attributes["StartAddress"] != null)
                            {
                                esiSm.Addr = getUshortFromStr(smNode.Attributes["StartAddress"].Value);
                            }
                            if (smNode.Attributes["ControlByte"] != null)
                            {
                                esiSm.Flag = getUintFromStr(smNode.Attributes["ControlByte"].Value);
                            }
                            esiDev.smList.Add(esiSm);
                        }
                        // DC 节点解析
                        XmlNodeList dcNodes = deviceNode.SelectNodes("Dc/OpMode");
                        // Each Dc/OpMode must have a Desc child, or reading InnerText throws. The
                        // descriptions keep file order so dcSelectIdx can index them.
                        foreach (XmlNode dcNode in dcNodes)
                        {
                            string desc = dcNode.SelectSingleNode("Desc").InnerText;
                            esiDev.dcDescList.Add(desc);
                        }
                        // RxPdo[TxPdo] 节点解析
                        XmlNodeList rxPdoNodes = deviceNode.SelectNodes("RxPdo");
                        // Every RxPdo needs Index and Name children; Fixed and Sm are optional
                        // attributes.
                        foreach (XmlNode rxPdoNode in rxPdoNodes)
                        {
                            ECAT_ESI_PDO esiPdo = new ECAT_ESI_PDO();
                            esiPdo.excludeList = new List<ushort>();
                            esiPdo.mapList = new List<ECAT_ESI_OBJ_SubItem>();
                            esiPdo.type = ECAT_PDO_TYPE.RPDO;
                            if(rxPdoNode.Attributes["Fixed"] != null)
                            {
                                esiPdo.fix = getBoolFromStr(rxPdoNode.Attributes["Fixed"].Value);
                            }
                            if(rxPdoNode.Attributes["Sm"] != null)
                            {
                                esiPdo.sm = getByteFromStr(rxPdoNode.Attributes["Sm"].Value);
                            }
                            // The PDO index accepts "#x1600" style hex or decimal; other forms
                            // throw.
                            esiPdo.index = getUshortFromStr(rxPdoNode.SelectSingleNode("Index").InnerXml);
                            esiPdo.name = rxPdoNode.SelectSingleNode("Name").InnerXml;
                            XmlNodeList rxPdoExcludeNodes = rxPdoNode.SelectNodes("Exclude");
                            foreach(XmlNode rxPdoExcludeNode in rxPdoExcludeNodes)
                            {
                                ushort exclude = getUshortFromStr(rxPdoExcludeNode.InnerText);
                                esiPdo.excludeList.Add(exclude);
                            }
                            XmlNodeList rxPdoEntryNodes = rxPdoNode.SelectNodes("Entry");
                            foreach(XmlNode rxPdoEntryNode in rxPdoEntryNodes)
                            {
                                ECAT_ESI_OBJ_SubItem esiPdoMapItem = new ECAT_ESI_OBJ_SubItem();
                                // Each Entry needs Index and BitLen. BitLen goes through
                                // getByteFromStr, so a value above 255 throws.
                                esiPdoMapItem.index = getUshortFromStr(rxPdoEntryNode.SelectSingleNode("Index").InnerXml);
                                // A missing SubIndex is stored as 0.
                                if (rxPdoEntryNode.SelectSingleNode("SubIndex") != null)
                                {
                                    esiPdoMapItem.subIndex = getByteFromStr(rxPdoEntryNode.SelectSingleNode("SubIndex").InnerXml);
                                }
                                else
                                {
                                    esiPdoMapItem.subIndex = 0x00;
                                }
                                esiPdoMapItem.bitLen = getByteFromStr(rxPdoEntryNode.SelectSingleNode("BitLen").InnerXml);
                                // A missing Name or DataType becomes an empty string rather than
                                // null.
                                if (rxPdoEntryNode.SelectSingleNode("Name") != null)
                                {
                                    esiPdoMapItem.name = rxPdoEntryNode.SelectSingleNode("Name").InnerXml;
                                }
                                else
                                {
                                    esiPdoMapItem.name = "";
                                }
                                if (rxPdoEntryNode.SelectSingleNode("DataType") != null)
                                {
                                    esiPdoMapItem.DType = rxPdoEntryNode.SelectSingleNode("DataType").InnerXml;
                                }
                                else
                                {
                                    esiPdoMapItem.DType = "";
                                }
                                esiPdo.mapList.Add(esiPdoMapItem);
                            }
                            esiDev.pdoList.Add(esiPdo);
                        }
                        // TxPdo nodes are parsed the same way as RxPdo nodes but typed TPDO. They
                        // are appended after all RxPdos, so pdoList holds every RPDO first and
                        // then every TPDO.
                        XmlNodeList txPdoNodes = deviceNode.SelectNodes("TxPdo");
                        foreach (XmlNode txPdoNode in txPdoNodes)
                        {
                            ECAT_ESI_PDO esiPdo = new ECAT_ESI_PDO();
                            esiPdo.excludeList = new List<ushort>();
                            esiPdo.mapList = new List<ECAT_ESI_OBJ_SubItem>();
                            esiPdo.type = ECAT_PDO_TYPE.TPDO;
                            if (txPdoNode.Attributes["Fixed"] != null)
                            {
                                esiPdo.fix = getBoolFromStr(txPdoNode.Attributes["Fixed"].Value);
                            }
                            if (txPdoNode.Attributes["Sm"] != null)
                            {
                                esiPdo.sm = getByteFromStr(txPdoNode.Attributes["Sm"].Value);
                            }
                            esiPdo.index = getUshortFromStr(txPdoNode.SelectSingleNode("Index").InnerXml);
                            esiPdo.name = txPdoNode.SelectSingleNode("Name").InnerXml;
                            XmlNodeList txPdoExcludeNodes = txPdoNode.SelectNodes("Exclude");
                            foreach (XmlNode txPdoExcludeNode in txPdoExcludeNodes)
                            {
                                ushort exclude = getUshortFromStr(txPdoExcludeNode.InnerText);
                                esiPdo.excludeList.Add(exclude);
                            }
                            XmlNodeList txPdoEntryNodes = txPdoNode.SelectNodes("Entry");
                            foreach (XmlNode txPdoEntryNode in txPdoEntryNodes)
                            {
                                ECAT_ESI_OBJ_SubItem esiPdoMapItem = new ECAT_ESI_OBJ_SubItem();
                                esiPdoMapItem.index = getUshortFromStr(txPdoEntryNode.SelectSingleNode("Index").InnerXml);
                                if (txPdoEntryNode.SelectSingleNode("SubIndex") != null)
                                {
                                    esiPdoMapItem.subIndex = getByteFromStr(txPdoEntryNode.SelectSingleNode("SubIndex").InnerXml);
                                }
                                else
                                {
                                    esiPdoMapItem.subIndex = 0x00;
                                }
                                // The same byte limit applies to TxPdo entry BitLen values.
                                esiPdoMapItem.bitLen = getByteFromStr(txPdoEntryNode.SelectSingleNode("BitLen").InnerXml);
                                if (txPdoEntryNode.SelectSingleNode("Name") != null)
                                {
                                    esiPdoMapItem.name = txPdoEntryNode.SelectSingleNode("Name").InnerXml;
                                }
                                else
                                {
                                    esiPdoMapItem.name = "";
                                }
                                if (txPdoEntryNode.SelectSingleNode("DataType") != null)
                                {
                                    esiPdoMapItem.DType = txPdoEntryNode.SelectSingleNode("DataType").InnerXml;
                                }
                                else
                                {
                                    esiPdoMapItem.DType = "";
                                }
                                esiPdo.mapList.Add(esiPdoMapItem);
                            }
                            esiDev.pdoList.Add(esiPdo);
                        }
                        // DataTypes 节点解析
                        XmlNodeList esiDTypeNodes = deviceNode.SelectNodes("Profile/Dictionary/DataTypes/DataType");

                       // 挑选出类型为DataType且包含有BitSize类型的节点
                       // 创建ECAT_ESI_DataType 类型的对象保存该节点下的Name、BitSize，
                        // 创建ECAT_ESI_DataType_SubItem 列表保存该节点下类型为DataType的SubItem的SubIdx、Name、Type、Bitsize、BitOffs。
                        foreach (XmlNode DataTypeNode in esiDTypeNodes)
                        {
                            // Every DataType needs Name and BitSize. The node is then handled as
                            // one of three shapes: a struct with SubItems, an array with BaseType
                            // and ArrayInfo, or a plain type.
                            ECAT_ESI_DataType esiDType = new ECAT_ESI_DataType();
                            esiDType.subList = new List<ECAT_ESI_DataType_SubItem>();
                            esiDType.name = DataTypeNode.SelectSingleNode("Name").InnerText;
                            esiDType.bitLen = getUintFromStr(DataTypeNode.SelectSingleNode("BitSize").InnerText);
                            // In the struct shape, each SubItem with SubIdx becomes its own entry
                            // with Name, Type, BitSize and BitOffs (all required). A SubItem
                            // without SubIdx instead pulls in all entries of an earlier parsed
                            // type whose name equals its Type; a type defined later in the file,
                            // or not at all, adds nothing.
                            if (DataTypeNode.SelectNodes("SubItem").Count != 0)
                            {
                                foreach (XmlNode itemsNode in DataTypeNode.SelectNodes("SubItem"))
                                {
                                    if (itemsNode.SelectSingleNode("SubIdx") != null)
                                    {
                                        ECAT_ESI_DataType_SubItem esiSubItem = new ECAT_ESI_DataType_SubItem();
                                        esiSubItem.subIndex = getByteFromStr(itemsNode.SelectSingleNode("SubIdx").InnerText);
                                        esiSubItem.name = itemsNode.SelectSingleNode("Name").InnerText;
                                        esiSubItem.DType = itemsNode.SelectSingleNode("Type").InnerText;
                                        esiSubItem.bitLen = getUintFromStr(itemsNode.SelectSingleNode("BitSize").InnerText);
                                        esiSubItem.bitOffset = getUintFromStr(itemsNode.SelectSingleNode("BitOffs").InnerText);
                                        esiDType.subList.Add(esiSubItem);
                                    }
                                    else
                                    {
                                        // The search only covers types already added for this
                                        // device, so the order of DataType nodes in the file
                                        // decides whether such a reference resolves.
                                        foreach (ECAT_ESI_DataType originDType in esiDev.esiDTypeList)
                                        {
                                            if (originDType.name == itemsNode.SelectSingleNode("Type").InnerText)
                                            {
                                                foreach (ECAT_ESI_DataType_SubItem originSubItem in originDType.subList)
                                                {
                                                    esiDType.subList.Add(originSubItem);
                                                }
                                                break;
                                            }
                                        }
                                    }
                                }
                                esiDev.esiDTypeList.Add(esiDType);
                            }
                            else if (DataTypeNode.SelectSingleNode("BaseType") != null && DataTypeNode.SelectSingleNode("ArrayInfo/LBound") != null && DataTypeNode.SelectSingleNode("ArrayInfo/Elements") != null)
                            {
                                // Array shape: the total BitSize is split evenly across the
                                // elements. For example, BitSize 64, LBound 1 and Elements 4 give
                                // subIndex 1..4, 16 bits each, offsets 0, 16, 32, 48, and names
                                // made of the type name followed by the subIndex.
                                string baseType = DataTypeNode.SelectSingleNode("BaseType").InnerText;
                                uint lBound = getUintFromStr(DataTypeNode.SelectSingleNode("ArrayInfo/LBound").InnerText);
                                uint elements = getUintFromStr(DataTypeNode.SelectSingleNode("ArrayInfo/Elements").InnerText);
                                // With Elements 0 the loop does not run, so the division inside it
                                // never happens, and the type is added with an empty subList.
                                for(int i=0; i< elements; i++)
                                {
                                    ECAT_ESI_DataType_SubItem esiSubItem = new ECAT_ESI_DataType_SubItem();
                                    esiSubItem.subIndex = Convert.ToByte((lBound + i) & 0xFF);
                                    esiSubItem.name = esiDType.name + esiSubItem.subIndex;
                                    esiSubItem.DType = baseType;
                                    esiSubItem.bitLen = esiDType.bitLen / elements;
                                    esiSubItem.bitOffset = Convert.ToUInt32(esiSubItem.bitLen * i);
                                    esiDType.subList.Add(esiSubItem);
                                }
                                esiDev.esiDTypeList.Add(esiDType);
                            }
                            else
                            {
                                // Plain shape: a single entry at subIndex 0 that repeats the
                                // type's own name as both name and type, covering the whole
                                // BitSize at offset 0.
                                ECAT_ESI_DataType_SubItem esiSubItem = new ECAT_ESI_DataType_SubItem();
                                esiSubItem.subIndex = 0x00;
                                esiSubItem.name = esiDType.name;
                                esiSubItem.DType = esiDType.name;
                                esiSubItem.bitLen = esiDType.bitLen;
                                esiSubItem.bitOffset = 0x00;
                                esiDType.subList.Add(esiSubItem);
                                esiDev.esiDTypeList.Add(esiDType);
                            }
                            
                        }
                        
                        // Objects 节点解析
                        XmlNodeList esiObjNodes = deviceNode.SelectNodes("Profile/Dictionary/Objects/Object");
                        // 将上面ObjectNodes解析出的数据添加到list对象中
                        foreach (XmlNode objectNode in esiObjNodes)
                        {
                            // Objects are parsed after all DataTypes, because each object's
                            // entries come from the type whose name matches its Type text. Index,
                            // Name, Type and BitSize are required, and BitSize must fit in 16
                            // bits.
                            ECAT_ESI_OBJ esiObj = new ECAT_ESI_OBJ();
                            esiObj.subList = new List<ECAT_ESI_OBJ_SubItem>();
                            esiObj.index = getUshortFromStr(objectNode.SelectSingleNode("Index").InnerXml);
                            esiObj.name = objectNode.SelectSingleNode("Name").InnerXml;
                            esiObj.DType = objectNode.SelectSingleNode("Type").InnerXml;
                            esiObj.bitLen = getUshortFromStr(objectNode.SelectSingleNode("BitSize").InnerXml);

                            // With Info/SubItems, each XML SubItem supplies a name, paired by
                            // position with the type's entries for type, bitLen and subIndex. If
                            // the type is not found, the empty placeholder list makes the object
                            // end up with no entries.
                            if (objectNode.SelectNodes("Info/SubItem").Count != 0)
                            {
                                ECAT_ESI_DataType esiObjDType = new ECAT_ESI_DataType();
                                esiObjDType.subList = new List<ECAT_ESI_DataType_SubItem>();
                                foreach(ECAT_ESI_DataType currObjDType in esiDev.esiDTypeList)
                                {
                                    if(currObjDType.name == esiObj.DType)
                                    {
                                        esiObjDType = currObjDType;
                                        break;
                                    }
                                }
                                if (esiObjDType.subList.Count > 0)
                                {
                                    int src_DTypeSublistIdx = 0;
                                    foreach (XmlNode subItem in objectNode.SelectNodes("Info/SubItem"))
                                    {
                                        // Extra SubItems reuse the type's last entry. With 3 type
                                        // entries and 5 SubItems the positions used are 0, 1, 2,
                                        // 2, 2, so the last three share one subIndex.
                                        if (src_DTypeSublistIdx >= esiObjDType.subList.Count)
                                        {
                                            src_DTypeSublistIdx = esiObjDType.subList.Count - 1;
                                        }
                                        ECAT_ESI_OBJ_SubItem listItem = new ECAT_ESI_OBJ_SubItem();
                                        listItem.index = esiObj.index;
                                        listItem.name = subItem.SelectSingleNode("Name").InnerText;
                                        listItem.DType = esiObjDType.subList[src_DTypeSublistIdx].DType;
                                        // Convert.ToUInt16 throws if a type entry's bitLen exceeds
                                        // 65535.
                                        listItem.bitLen = Convert.ToUInt16(esiObjDType.subList[src_DTypeSublistIdx].bitLen);
                                        listItem.subIndex = esiObjDType.subList[src_DTypeSublistIdx].subIndex;
                                        src_DTypeSublistIdx += 1;
                                        // 加到ObjSubItem
                                        esiObj.subList.Add(listItem);
                                    }
                                }
                            }
                            else
                            {
                                // Without Info/SubItems, all entries of the matching type are
                                // copied with the type's own names. The % 65536 keeps
                                // Convert.ToUInt16 from overflowing, so a bitLen of 65536 becomes
                                // 0.
                                ECAT_ESI_DataType esiObjDType = new ECAT_ESI_DataType();
                                esiObjDType.subList = new List<ECAT_ESI_DataType_SubItem>();
                                foreach (ECAT_ESI_DataType currObjDType in esiDev.esiDTypeList)
                                {
                                    if (currObjDType.name == esiObj.DType)
                                    {
                                        esiObjDType = currObjDType;
                                        break;
                                    }
                                }
                                if (esiObjDType.subList.Count > 0)
                                {
                                    foreach (ECAT_ESI_DataType_SubItem src_DtypeSubItem in esiObjDType.subList)
                                    {
                                        ECAT_ESI_OBJ_SubItem listItem = new ECAT_ESI_OBJ_SubItem();
                                        listItem.index = esiObj.index;
                                        listItem.name = src_DtypeSubItem.name;
                                        listItem.DType = src_DtypeSubItem.DType;
                                        listItem.bitLen = Convert.ToUInt16(src_DtypeSubItem.bitLen % 65536);
                                        listItem.subIndex = src_DtypeSubItem.subIndex;
                                        esiObj.subList.Add(listItem);
                                    }
                                }
                                else
                                {
                                    // When no matching type with entries exists, the object gets a
                                    // single subIndex 0 entry built from its own name, type and
                                    // BitSize.
                                    ECAT_ESI_OBJ_SubItem objSubItem = new ECAT_ESI_OBJ_SubItem();
                                    objSubItem.name = esiObj.name;
                                    objSubItem.DType = esiObj.DType;
                                    objSubItem.bitLen = esiObj.bitLen;
                                    objSubItem.subIndex = 0x00;
                                    objSubItem.index = esiObj.index;
                                    esiObj.subList.Add(objSubItem);
                                }
                            }

                            esiDev.esiObjList.Add(esiObj);
                        }

                        // InitCmd 节点解析
                        XmlNodeList initCmdNodes = deviceNode.SelectNodes("Mailbox/CoE/InitCmd");
                        // InitCmds are parsed last because their bit length is looked up in
                        // esiObjList. Transition, Index, SubIndex and Data are required. Data is
                        // read as a little-endian hex byte string, for example "E8030000" gives
                        // 1000.
                        foreach (XmlNode initNode in initCmdNodes)
                        {
                            ECAT_ESI_START_SDO esiStartSdo = new ECAT_ESI_START_SDO();
                            esiStartSdo.status = initNode.SelectSingleNode("Transition").InnerText;
                            esiStartSdo.index = getUshortFromStr(initNode.SelectSingleNode("Index").InnerText);
                            esiStartSdo.subIndex = getByteFromStr(initNode.SelectSingleNode("SubIndex").InnerText);
                            esiStartSdo.data = getUintFromHexBinary(initNode.SelectSingleNode("Data").InnerText);
                            esiStartSdo.bitLen = 0x08;
                            // Only the first object with a matching index is searched. Within it,
                            // the first entry with a matching subIndex gives the bit length, kept
                            // to its low byte, so 256 would become 0. No match keeps the default
                            // of 8.
                            foreach (ECAT_ESI_OBJ objDef in esiDev.esiObjList)
                            {
                                if (objDef.index == esiStartSdo.index)
                                {
                                    foreach (ECAT_ESI_OBJ_SubItem objSubDef in objDef.subList)
                                    {
                                        if (objSubDef.subIndex == esiStartSdo.subIndex)
                                        {
                                            esiStartSdo.bitLen = Convert.ToByte(objSubDef.bitLen & 0xFF);
                                            break;
                                        }
                                    }
                                    break;
                                }
                            }
                            if (initNode.SelectSingleNode("Comment") != null)
                            {
                                esiStartSdo.desc = initNode.SelectSingleNode("Comment").InnerText;
                            }
                            esiDev.esiStartList.Add(esiStartSdo);
                        }
                        // 添加到treeView，显示所有info
                        bool vendorNameFlag = false;
                        // Builds a three-level tree of vendor name, then group type, then device
                        // name. Existing nodes are matched by exact text, so devices from several
                        // files with the same vendor name share one vendor node. Only the device
                        // leaves carry a Tag, which holds the ECAT_ESI_Device.
                        foreach (TreeNode vendorNameNode in treeView.Nodes)
                        {
                            if (vendorNameNode.Text == esiDev.vendorName)
                            {
                                vendorNameFlag = true;
                                bool groupTypeFlag = false;
                                foreach (TreeNode groupTypeNode in vendorNameNode.Nodes)
                                {
                                    // The first group with the same text gets the new device leaf.
                                    // A device with a name already present under that group is
                                    // still added as another leaf.
                                    if (groupTypeNode.Text == esiDev.groupType)
                                    {
                                        groupTypeFlag = true;
                                        TreeNode deviceNameNode = new TreeNode(esiDev.deviceName)
                                        {
                                            Tag = esiDev
                                        };
                                        groupTypeNode.Nodes.Add(deviceNameNode);
                                        break;
                                    }
                                }
                                if (groupTypeFlag)
                                {
                                    break;
                                }
                                // The vendor exists but has no node for this group type, so a
                                // group node is created under it and holds the device.
                                TreeNode groupTypeNode_1 = new TreeNode(esiDev.groupType);
                                vendorNameNode.Nodes.Add(groupTypeNode_1);
                                TreeNode deviceNameNode_1 = new TreeNode(esiDev.deviceName)
                                {
                                    Tag = esiDev
                                };
                                groupTypeNode_1.Nodes.Add(deviceNameNode_1);
                                break;
                            }
                        }
                        // No vendor node matched, so a new vendor, group and device chain is
                        // appended at the tree's root.
                        if (!vendorNameFlag)
                        {
                            TreeNode vendorNameNode_1 = new TreeNode(esiDev.vendorName);
                            treeView.Nodes.Add(vendorNameNode_1);
                            TreeNode groupTypeNode_2 = new TreeNode(esiDev.groupType);
                            vendorNameNode_1.Nodes.Add(groupTypeNode_2);
                            TreeNode deviceNameNode_2 = new TreeNode(esiDev.deviceName)
                            {
                                Tag = esiDev
                            };
                            groupTypeNode_2.Nodes.Add(deviceNameNode_2);
                        }
                    }
                }
            }
        }
    }
}
