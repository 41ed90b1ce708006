// Stand-in for a CANET-410 (4 CAN channels to Ethernet, device code 0x03), written from the CANET_410 form: it answers
// search, read, configure, restart and factory reset, and keeps the 421-byte configuration block it is sent.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public class Canet410Device : Device
    {
        // Factory block: static IP 127.0.0.2/8, ID 1; channel N enabled as TCP server on port 500N, standard and
        // extended frames, 250000 bps, IDs 0-7FF and 0-1FFFFFFF; no IP/port groups. Multi-byte values little-endian.
        public readonly byte[] Initial = new byte[421];
        public byte[] Block;

        public Canet410Device()
        {
            Mac = new byte[] { 0x02, 0x49, 0x58, 0x53, 0x04, 0x10 };
            Initial[0] = 3;
            Mac.CopyTo(Initial, 2);
            Ip.CopyTo(Initial, 8);
            Initial[12] = 255;
            Initial[24] = 1;
            for (int b = 25; b < 421; b += 99)
            {
                Initial[b] = 1;
                Put(b + 2, (uint)(5001 + b / 99), 2);
                Initial[b + 4] = 2;
                Put(b + 5, 250000, 4);
                Put(b + 11, 0x7FF, 2);
                Put(b + 17, 0x1FFFFFFF, 4);
            }
            Block = (byte[])Initial.Clone();
        }

        void Put(int at, uint value, int count)
        {
            for (int i = 0; i < count; i++)
                Initial[at + i] = (byte)(value >> (8 * i));
        }

        public override IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length < 15 || Encoding.ASCII.GetString(request, 0, 11) != "tj-sange999")
                yield break;
            byte command = request[14];
            if (command == 1)
            {
                yield return SearchRecord(1, "CANET-410", 0x10, Block[24]);
                yield break;
            }
            if (!IsMine(request, 15))
                yield break;
            if (command == 2)
                Block = request.Skip(21).ToArray();
            else if (command == 4)
                Block = (byte[])Initial.Clone();
            else if (command != 3 && command != 5)
                yield break;
            yield return command == 5 ? WithMac(command, Block) : WithMac(command);
        }
    }
}
