// Stand-in for the PROFIBUS-master gateways that PN_PROFIBUS_M_ (code 0x08, [14] = 0x1F) and TCP_PROFIBUS_M_
// (code 0x11, [14] = 0x11) configure: it answers their search and keeps the slaves and settings written to it.
using System.Collections.Generic;
using System.Linq;

namespace DeviceStandIn
{
    public abstract class ProfibusMasterDevice : Device
    {
        // Each slave as a read reply carries it from [9]: addr, identLo, identHi, vendor length, model length, prmLen,
        // cfgLen, inLen, outLen, then the vendor and model bytes (without NUL), prm and cfg bytes.
        public List<byte[]> Slaves = new List<byte[]>();
        public byte Baud = 5;
        // What follows the baud index in the final frame and in the end-of-list reply (TCP: IP, mask, gateway, timeout).
        public byte[] Settings;

        readonly byte mark;
        readonly string name;
        List<byte[]> written = new List<byte[]>();

        protected ProfibusMasterDevice(byte mark, string name, byte[] settings)
        {
            this.mark = mark;
            this.name = name;
            Settings = settings;
            Mac = new byte[] { 0x02, 0x49, 0x58, 0x53, 0x44, mark };
        }

        public override int ReplyDelayMs { get { return 5; } }

        public override IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length < 16 || request[12] != 0xFF || request[13] != 0xFF || request[14] != mark)
                yield break;
            byte[] head = request.Take(8).ToArray();
            if (request[15] == 1)
            {
                yield return new byte[] { 0xAA }.Concat(SearchRecord(0x01, name, 2, 0)).ToArray();
            }
            else if (request[15] == 2 && request.Length >= 23 && IsMine(request, 16))
            {
                byte index = request[22];
                if (index < Slaves.Count)
                    yield return head.Concat(new[] { index }).Concat(Slaves[index]).ToArray();
                else
                    yield return head.Concat(new byte[] { 0xFF, Baud }).Concat(Settings).ToArray();
            }
            else if (request[15] == 3 && request.Length >= 24 && IsMine(request, 16))
            {
                byte index = request[22];
                if (index == 0xFF)
                {
                    Baud = request[23];
                    Settings = request.Skip(24).Take(Settings.Length).ToArray();
                    Slaves = written;
                    written = new List<byte[]>();
                    yield return head.Concat(new byte[] { 0xFF }).ToArray();
                    yield break;
                }
                if (index == 0)
                    written.Clear();
                if (request.Length < 32 || index > written.Count)
                    yield break;
                int vLen = request[26], mLen = request[27];
                byte[] vendor = request.Skip(32).Take(vLen).TakeWhile(b => b != 0).ToArray();
                byte[] model = request.Skip(32 + vLen).Take(mLen).TakeWhile(b => b != 0).ToArray();
                byte[] slave = request.Skip(23).Take(9).ToArray();
                slave[3] = (byte)vendor.Length;
                slave[4] = (byte)model.Length;
                slave = slave.Concat(vendor).Concat(model).Concat(request.Skip(32 + vLen + mLen).Take(request[28] + request[29])).ToArray();
                if (index == written.Count)
                    written.Add(slave);
                else
                    written[index] = slave;
                yield return head.Concat(new[] { (byte)(index + 1) }).ToArray();
            }
        }
    }

    public class PnProfibusMDevice : ProfibusMasterDevice
    {
        public PnProfibusMDevice() : base(0x1F, "PN-PROFIBUS(M)", new byte[0]) { }
    }

    public class TcpProfibusMDevice : ProfibusMasterDevice
    {
        public TcpProfibusMDevice() : base(0x11, "TCP-PROFIBUS(M)", new byte[] { 192, 168, 1, 37, 255, 255, 255, 0, 192, 168, 1, 1, 0, 0 }) { }
    }
}
