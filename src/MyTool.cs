/*
 * Static helpers for delays, hex text parsing, MAC and IPv4 conversion between text and byte
 * buffers, the Modbus CRC, struct marshaling and BinaryFormatter round trips. The buffer methods
 * read or write at a caller-given offset, so the caller must supply enough room past that offset.
 * getMacFromString parses each colon-separated part through HexStringToUint. Both
 * ByteArrayToObject overloads share LocalTypeBinder, which limits the types that deserialization
 * may create.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace IxsaNor
{
    public class MyTool
    {
        /// <summary>
        /// Busy-waits on the wall clock and keeps the thread spinning, so a call on the UI thread
        /// freezes the window for the whole delay; delay_ms(0) still spins until at least 1 ms has
        /// passed.
        /// </summary>
        public static void delay_ms(int ms)
        {
            DateTime timeStamp = DateTime.Now;
            int time = 0;

            do
            {
                TimeSpan span = DateTime.Now - timeStamp;
                // Elapsed time is built from the Seconds and Milliseconds components of the span,
                // so 2.3 s gives 2*1000+300 = 2300.
                time = span.Seconds * 1000 + span.Milliseconds;
            }
            while (time <= ms);

        }

        /// <summary>
        /// Accumulates one hex digit at a time and skips any character outside 0-9, A-F and a-f, so
        /// "0x1F" reads as 0x1F. For example, "1aF" gives 1, then 1*16+10 = 26, then 26*16+15 =
        /// 431.
        /// </summary>
        public static uint  HexStringToUint(string hexSting)
        {
            UInt32 value = 0;
            char[] chs = hexSting.ToCharArray();
            for (byte index = 0; index < chs.Length; index++)
            {
                if (chs[index] >= '0' && chs[index] <= '9')
                {
                    value = (UInt32)(value * 16 + (chs[index] - '0'));
                }
                else if (chs[index] >= 'A' && chs[index] <= 'F')
                {
                    value = (UInt32)(value * 16 + (chs[index] - 'A') + 10);
                }
                else if (chs[index] >= 'a' && chs[index] <= 'f')
                {
                    value = (UInt32)(value * 16 + (chs[index] - 'a') + 10);
                }
            }
            return value;
        }
        /// <summary>
        /// Same digit loop as HexStringToUint, but it accumulates into 64 bits for values longer
        /// than eight hex digits.
        /// </summary>
        public static ulong HexStringToUlong(string hexSting)
        {
            ulong value = 0;
            char[] chs = hexSting.ToCharArray();
            for (byte index = 0; index < chs.Length; index++)
            {
                if (chs[index] >= '0' && chs[index] <= '9')
                {
                    value = value * 16 + (ulong)(chs[index] - '0');
                }
                else if (chs[index] >= 'A' && chs[index] <= 'F')
                {
                    value = value * 16 + (ulong)(chs[index] - 'A') + 10;
                }
                else if (chs[index] >= 'a' && chs[index] <= 'f')
                {
                    value = value * 16 + (ulong)(chs[index] - 'a') + 10;
                }
            }
            return value;
        }

        /// <summary>
        /// Formats six bytes from off as uppercase two-digit hex joined by colons, for example
        /// {0x00,0x1A,0x2B,0x3C,0x4D,0x5E} gives "00:1A:2B:3C:4D:5E".
        /// </summary>
        public static string transMacToString(byte[] buf, int off)
        {
            string strTemp;
            string str1;
            string str2;
            string str3;
            string str4;
            string str5;
            strTemp = buf[off].ToString("X2");
            str1 = buf[off + 1].ToString("X2");
            str2 = buf[off + 2].ToString("X2");
            str3 = buf[off + 3].ToString("X2");
            str4 = buf[off + 4].ToString("X2");
            str5 = buf[off + 5].ToString("X2");
            string temp2 = strTemp + ":" + str1 + ":" + str2 + ":" + str3 + ":" + str4 + ":" + str5;

            return temp2;
        }

        public static string transIpToString(byte[] buf, int off)
        {
            string str1;
            string str2;
            string str3;
            string str4;
            str1 = buf[off].ToString();
            str2 = buf[off + 1].ToString();
            str3 = buf[off + 2].ToString();
            str4 = buf[off + 3].ToString();
            string temp2 = str1 + "." + str2 + "." + str3 + "." + str4;

            return temp2;
        }

        public static void getMacFromString(byte[] buf, int off, string str)
        {
            char[] MAC = { ':' };
            string[] vlaues;
            vlaues = str.Split(MAC);
            // Text that does not split into exactly six parts leaves buf unchanged, and the caller
            // gets no signal.
            if (vlaues.Length != 6)
                return;
            // Each part is parsed as hex and then cut to its low byte, so "1FF" stores 0xFF.
            buf[off] = (byte)HexStringToUint(vlaues[0]);
            buf[off + 1] = (byte)HexStringToUint(vlaues[1]);
            buf[off + 2] = (byte)HexStringToUint(vlaues[2]);
            buf[off + 3] = (byte)HexStringToUint(vlaues[3]);
            buf[off + 4] = (byte)HexStringToUint(vlaues[4]);
            buf[off + 5] = (byte)HexStringToUint(vlaues[5]);
        }

        public static void getIpFromString(byte[] buf, int off, string str)
        {
            char[] MAC = { '.' };
            string[] vlaues;
            vlaues = str.Split(MAC);
            if (vlaues.Length != 4)
                return;
            // Convert.ToByte throws on parts that are not numbers or that exceed 255.
            buf[off] = Convert.ToByte(vlaues[0]);
            buf[off + 1] = Convert.ToByte(vlaues[1]);
            buf[off + 2] = Convert.ToByte(vlaues[2]);
            buf[off + 3] = Convert.ToByte(vlaues[3]);
        }

        /// <summary>
        /// Reads the text as pairs of hex digits, for example "0A1B" writes 0x0A,0x1B and returns
        /// 2. A trailing odd character is ignored.
        /// </summary>
        public static int hexStringToBytes(string s, byte[] array, int offset)
        {
            int length = s.Length;

            for (int i = 0; i < length / 2; i++)
            {
                string byteString = s.Substring(2 * i, 2);
                array[offset + i] = Convert.ToByte(byteString, 16);
            }
            return length / 2;
        }
        //计算Modbus校验码
        public static UInt16 modbusCrc(Int32 len, Byte[] pDataBytes)
        {
            // The CRC starts at 0xFFFF, and 0xA001 is the bit-reversed form of polynomial 0x8005,
            // which the right-shifting loop below needs.
            UInt16 wCrc = 0xFFFF;
            UInt16 wPolynom = 0xA001;
            Int32 i, j;

            for (i = 0; i < len; i++)
            {
                wCrc ^= pDataBytes[i];
                for (j = 0; j < 8; j++)
                {
                    if ((wCrc & 0x01) == 0x01)
                    {
                        wCrc >>= 1;
                        wCrc ^= wPolynom;
                    }
                    else
                    {
                        wCrc >>= 1;
                    }
                }
            }
            // The two bytes are swapped, so when the result is written high byte first, the low
            // CRC byte goes first as Modbus frames carry it. The standard check input "123456789"
            // computes 0x4B37 and is returned as 0x374B.
            UInt16 temp =wCrc;
            wCrc = (UInt16)(((temp & 0XFF) << 8));
            wCrc |= (UInt16)((temp & 0XFF00) >> 8);
            return wCrc;
        }

        //struct到Byte数组
        public static byte[] structToByteArray(object structt) 
        {
            // Get buffer size	
            int struct_len = Marshal.SizeOf(structt);
            // Alloc space for struct
            byte[] struct_byte = new byte[struct_len];
            // Alloc global memory
            IntPtr struct_ptr = Marshal.AllocHGlobal(struct_len);
            // Struct -> IntPtr
            Marshal.StructureToPtr(structt, struct_ptr, false);
            // IntPtr -> Byte[]
            Marshal.Copy(struct_ptr, struct_byte, 0, struct_len);
            // Free global memory
            Marshal.FreeHGlobal(struct_ptr);

            return struct_byte;
        }

        //Byte数组到struct
        static public object byteArrayToStruct(byte[] bytes, int offset, Type type)
        {
            // Get struct len
            int size = Marshal.SizeOf(type);
            // When fewer than size bytes remain after offset, the method shows an error box and
            // returns null instead of throwing, so callers must check for null.
            if (size > (bytes.Length-offset))
            {
                MessageBox.Show("byteArrayToStruct()", "ERROR");
                return null;
            }

            // Alloc	
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            // Copy byte[] to IntPtr
            Marshal.Copy(bytes, offset, structPtr, size);
            // IntPtr -> Struct
            object obj = Marshal.PtrToStructure(structPtr, type);
            // Free	
            Marshal.FreeHGlobal(structPtr);

            return obj;
        }

        /// <summary>
        /// 序列化: Object转byte[]
        /// </summary>
        /// <param name="obj">acquire the object.</param>
        /// <returns>byte array.</returns>
        public static byte[] ObjectToByteArray(Object obj)
        {
            // Writes the full object graph, and every object in it must be serializable or
            // Serialize throws.
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream ms = new MemoryStream())
            {
                formatter.Serialize(ms, obj);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// 反序列化: byte[]转Object
        /// </summary>
        /// <param name="arrBytes">byte array.</param>
        /// <returns>Object.</returns>
        public static Object ByteArrayToObject(byte[] arrBytes)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                // The binder is set before Deserialize so that each type named in the stream is
                // checked as it is resolved.
                formatter.Binder = new LocalTypeBinder();
                ms.Write(arrBytes, 0, arrBytes.Length);
                // The stream is rewound because Write leaves the position at the end.
                ms.Seek(0, SeekOrigin.Begin);
                Object obj = formatter.Deserialize(ms);
                return obj;
            }
        }


        //字节数组反序列化
        public static object ByteArrayToObject(byte[] bytes, int offset, int len)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new LocalTypeBinder();
                // Only len bytes starting at offset are copied, so the stream may hold one object
                // out of a larger buffer.
                ms.Write(bytes, offset, len);
                ms.Seek(0, SeekOrigin.Begin);
                Object obj = formatter.Deserialize(ms);
                return obj;
            }
        }
        //反序列化只接受本程序的类型，以及其中的基本类型、数组和List
        private class LocalTypeBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null when the name cannot be resolved, and that case is
                // rejected together with disallowed types.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsLocalType(type))
                    throw new SerializationException("不支持的类型: " + typeName);
                return type;
            }

            private static bool IsLocalType(Type type)
            {
                // Arrays are allowed when their element type is allowed, checked recursively, so
                // int[][] passes.
                if (type.IsArray)
                    return IsLocalType(type.GetElementType());
                // List<> is the only generic type allowed, and only when its type arguments are
                // allowed too, so Dictionary<,> is refused.
                if (type.IsGenericType)
                    return type.GetGenericTypeDefinition() == typeof(List<>) && Array.TrueForAll(type.GetGenericArguments(), IsLocalType);
                // Accepts primitives, string and types declared in this assembly, so decimal and
                // DateTime, which are not primitive, are refused.
                return type.IsPrimitive || type == typeof(string) || type.Assembly == typeof(MyTool).Assembly;
            }
        }
        //深拷贝
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="obj">目标对象</param>
        /// <returns></returns>
        public static T DeepClone<T>(T obj)
        {
            // Copies by serializing into memory and reading straight back, so the copy shares no
            // references with the source. No binder is set, and every type in the graph must be
            // serializable.
            using (MemoryStream ms = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(ms);
            }
        }

    }
}
