// Stand-in for an S7200_300_400_ETH (Siemens S7 serial to Ethernet gateway, device code 0x1C), written from its form:
// it answers search, read, configure, restart and reset, and keeps the 178-byte configuration block it is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public class S7200_300_400_ETHDevice : Device
    {
        // Initial block: IP 127.0.0.2/24, 4 S7 TCP sockets, timeouts 60000/10000 ms, map rows holding register to DB1
        // of length 0, station 0 of 31, 3 retries, FDL factor 20, MPI master/slave at auto baud to PLC 2, extension
        // port Modbus slave 9600 8N1. Multi-byte values little-endian.
        public readonly byte[] Initial = new byte[178];
        public byte[] Block;
        public int Restarts;

        public S7200_300_400_ETHDevice()
        {
            Mac = new byte[] { 0x02, 0x49, 0x58, 0x53, 0x07, 0x1C };
            Initial[0] = 1;
            Ip.CopyTo(Initial, 11);
            new byte[] { 255, 255, 255, 0 }.CopyTo(Initial, 15);
            Initial[44] = 4;
            BitConverter.GetBytes((ushort)60000).CopyTo(Initial, 46);
            BitConverter.GetBytes((ushort)10000).CopyTo(Initial, 48);
            for (int row = 50; row < 150; row += 10)
            {
                Initial[row + 2] = 3;
                Initial[row + 6] = 4;
                Initial[row + 7] = 1;
            }
            new byte[] { 0, 31, 3, 20, 3 }.CopyTo(Initial, 152);
            Initial[164] = 2;
            Initial[168] = 2;
            BitConverter.GetBytes(9600).CopyTo(Initial, 172);
            Initial[177] = 1;
            Block = (byte[])Initial.Clone();
        }

        public override IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length < 15 || Encoding.ASCII.GetString(request, 0, 11) != "tj-sange999" || request[12] != 0xFF || request[13] != 0xFF)
                yield break;
            byte command = request[14];
            if (command == 0x11)
            {
                yield return SearchRecord(0x11, "S7200_300_400_ETH", 1, 0);
                yield break;
            }
            if (!IsMine(request, 15))
                yield break;
            if (command == 0x13 && request.Length == 202)
                Block = request.Skip(24).ToArray();
            else if (command == 0x14)
                Restarts++;
            else if (command == 0x15)
                Block = (byte[])Initial.Clone();
            else if (command != 0x12)
                yield break;
            yield return command == 0x12 ? WithMac(command, new byte[1].Concat(Block).ToArray()) : WithMac(command);
        }
    }
}
