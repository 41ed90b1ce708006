// Stand-in for a TCP232-110 (serial to Ethernet converter, device code 0x01), written from the TCP232_110 form: it
// answers search, read, configure, restart, factory reset and firmware update, and keeps its 156-byte parameter block.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public class Tcp232_110Device : Device
    {
        // Factory block: static IP 127.0.0.2/24, TCP server on local port 5000, device ID 1, RS232 9600 8N1. Ports low
        // byte first.
        public readonly byte[] Initial = new byte[156];
        public byte[] Block;
        public int Restarts;
        public readonly Firmware Firmware = new Firmware();

        public Tcp232_110Device()
        {
            Mac = new byte[] { 0x02, 0x49, 0x58, 0x53, 0x07, 0x01 };
            Initial[0] = 8;
            Mac.CopyTo(Initial, 2);
            Ip.CopyTo(Initial, 16);
            new byte[] { 255, 255, 255, 0 }.CopyTo(Initial, 20);
            Initial[34] = 5000 & 0xFF;
            Initial[35] = 5000 >> 8;
            Initial[108] = 1;
            Initial[145] = 3;
            Initial[148] = 1;
            Block = (byte[])Initial.Clone();
        }

        public override IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length < 14 || Encoding.ASCII.GetString(request, 0, 11) != "tj-sange999")
                yield break;
            byte command = request[13];
            if (command == 1 && request.Length == 14)
            {
                yield return SearchRecord(1, "TCP232-110", 0x10, Block[108]);
                yield break;
            }
            if (!IsMine(request, 14))
                yield break;
            if (command == 2 && request.Length == 176)
                Block = request.Skip(20).ToArray();
            else if (command == 3)
                Restarts++;
            else if (command == 4)
                Block = (byte[])Initial.Clone();
            else if (command == 7 && request.Length == 280)
                Firmware.Take(request, 20, 24);
            else if (command != 5)
                yield break;
            if (command == 5)
                yield return WithMac(command, Block);
            else if (command == 7)
                yield return WithMac(command, request.Skip(20).Take(4).ToArray());
            else
                yield return WithMac(command);
        }
    }
}
