/*
 * Declares plain data types that are copied as fixed layouts through interop marshalling: a
 * two-valued enum and two structs whose array fields have declared inline lengths. The structs
 * hold no logic, so field order and array sizes alone decide their unmanaged layout.
 */
namespace IxsaNor {
    [System.Serializable]
    public enum ECAT_PDO_TYPE
    {
        /// <summary>
        /// Explicit values pin the numeric form, so reordering members cannot change what is stored
        /// or passed.
        /// </summary>
        RPDO = 0,
        TPDO = 1,
    }

    [System.Serializable]
    public struct ECAT_SOEM_Device
    {
        public uint man;
        public uint id;
        /// <summary>
        /// The marshaller copies this as exactly 41 inline bytes.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 41)]
        public byte[] name;
        public byte Dtype;
        public ushort Ibits;
        public ushort Obits;
        public ushort SM2a;
        public uint SM2f;
        /// <summary>
        /// This inline two-byte array takes up layout space, so resizing it shifts the offset of
        /// every later field.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] nc1;
        public ushort SM3a;
        public uint SM3f;
        public byte FM0ac;
        public byte FM1ac;
        public byte dc;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] nc2;
        public ushort startNum;
        public ushort inMapNum;
        public ushort outMapNum;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] nc3;
    }

    public struct Tcp_t
    {
        /// <summary>
        /// Each address array marshals inline as four bytes, giving twelve bytes in all.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] tcp_addr;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] tcp_mask;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] tcp_gate;
    }
}
