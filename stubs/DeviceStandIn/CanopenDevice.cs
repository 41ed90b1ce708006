// Stand-in for the TCP-CANOPEN gateway (device code 0x0F), not its firmware: answers the search, keeps the gateway
// parameters and the slave, PDO and SDO lists written to it, and returns them, the lists page by page, when read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceStandIn
{
    public class CanopenDevice : Device
    {
        const byte Reply = 0x43, Search = 0x01, Read = 0x02, Write = 0x03, GwParm = 0x01;

        // Element size and page size of each list, by parameter type: 2 slaves, 3 PDOs, 4 SDOs.
        static readonly Dictionary<byte, int[]> Shape = new Dictionary<byte, int[]> { { 2, new[] { 4, 128 } }, { 3, new[] { 40, 12 } }, { 4, new[] { 8, 64 } } };

        public byte[] Gw = new byte[56];
        public readonly Dictionary<byte, List<byte[]>> Lists = Shape.Keys.ToDictionary(type => type, type => new List<byte[]>());
        // Each list page written: type, start, count, last-page flag.
        public readonly List<byte[]> Pages = new List<byte[]>();

        public CanopenDevice()
        {
            Mac = new byte[] { 0x02, 0x49, 0x58, 0x53, 0x00, 0x0F };
        }

        public override int ReplyDelayMs { get { return 5; } }

        // Request: [15] command, [16..21] MAC, [22] parameter type, [23] start; a written page has [24] count,
        // [25] last-page flag and its elements from [28]. Reply: [7] command, [8] type, [9] start, [10] count,
        // [11] last-page flag, then the gateway parameters or the elements from [12].
        public override IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length >= 16 && request[15] == Search)
                yield return new[] { Reply }.Concat(SearchRecord(Search, "TCP-CANOPEN", 1, 0)).ToArray();
            if (request.Length < 24 || !IsMine(request, 16) || (request[15] != Read && request[15] != Write))
                yield break;
            byte command = request[15], type = request[22], start = request[23];
            if (type == GwParm)
            {
                if (command == Write)
                    Gw = request.Skip(24).ToArray();
                yield return WithMac(Reply, command, type, 0, 0, 0).Concat(command == Read ? Gw : new byte[0]).ToArray();
            }
            else if (Shape.ContainsKey(type))
            {
                List<byte[]> list = Lists[type];
                int size = Shape[type][0], from = Math.Min(start, list.Count);
                if (command == Write)
                {
                    list.RemoveRange(from, list.Count - from);
                    for (int i = 0; i < request[24]; i++)
                        list.Add(request.Skip(28 + size * i).Take(size).ToArray());
                    Pages.Add(request.Skip(22).Take(4).ToArray());
                    yield return WithMac(Reply, command, type, start, request[24], request[25]);
                }
                else
                {
                    int count = Math.Min(Shape[type][1], list.Count - from);
                    yield return WithMac(Reply, command, type, start, (byte)count, (byte)(from + count == list.Count ? 0xFF : 0x01))
                        .Concat(list.Skip(from).Take(count).SelectMany(element => element)).ToArray();
                }
            }
        }
    }
}
