/*
 * Names the reader's register addresses, used as the second argument of the read and write calls
 * in ReaderHF.cs. Codes up to 0xE6 are data, LED and beeper registers. Codes from 0x2710 (10000)
 * up are configuration registers, which ReaderHF.cs writes as decimal literals; for example, 10005
 * is 0x2715, RTU_BAUD.
 */
using Microsoft.VisualBasic;
using System;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using static IxsaNor.ReaderHF;
using FORM = System.Windows.Forms;
using DLL = System.Runtime.InteropServices;


namespace IxsaNor
{
    public partial class ReaderHF : Form
    {
        /// <summary>
        /// Int32 is the base type so the configuration codes above 0xFF fit; the data codes also
        /// fit in a byte, which lets callers cast them to byte.
        /// </summary>
        public enum MOD_REG_ADD : Int32
        {
            HF_DATA_S = 0x00,
            HF_DATA_UID = 0x40,
            /// <summary>
            /// Cache slots sit two codes apart from here (0x50 + 2 × slot), so slot 31 maps to
            /// 0x8E, just below UHF_DATA_S.
            /// </summary>
            HF_DATA_CACHE = 0x50,
            UHF_DATA_S = 0x90,
            UHF_DATA_W = 0xA0,
            UHF_DATA_EPC = 0xB0,
            UHF_DATA_EPC_TID = 0xC0,
            UHF_DATA_EPC_USER = 0xD0,
            BD_BEEP_BLINK = 0xE0,
            BD_RED_BLINK = 0xE1,
            BD_GREEN_BLINK = 0xE2,
            BD_YELLOW_BLINK = 0xE3,
            BD_BEEP_ONOFF = 0xE4,
            BD_RED_ONOFF = 0xE5,
            BD_GREEN_ONOFF = 0xE6,
            /// <summary>
            /// Each following code counts up from 10000, so 10017 is 0x2721 (HF_RD_BLOCK_SIZE) and
            /// 10032 is 0x2730 (UHF_RD_RF).
            /// </summary>
            BD_CFG = 0x2710,
            BD_RST = 0x2711,
            BD_BEEP_CFG = 0x2712,
            BD_GREEN_CFG = 0x2713,
            RTU_ADD = 0x2714,
            RTU_BAUD = 0x2715,
            TCP_FLAG = 0x2716,
            TCP_MAC = 0x2718,
            HF_RD_BLOCK_SIZE = 0x2721,
            HF_RD_PAGE = 0x2722,
            HF_RD_AUTO = 0x2723,
            HF_RD_AUTO_ONOFF = 0x2726,
            HF_RD_AUTO_RM = 0x2727,
            UHF_RD_RF = 0x2730,
            UHF_RD_AUTO = 0x2731,
            UHF_RD_AUTO_RM = 0x2732,
            UHF_RD_SECTOR = 0x2733,
            UHF_RD_AUTO_ONOFF = 0x2734,
            UHF_RD_RF_QUICK = 0x2735
        }
    }
}
