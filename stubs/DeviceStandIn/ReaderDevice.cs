// Stand-in for the HF/UHF RFID reader that ReaderHF configures: answers the LAN search (codes 0x20, 0x21, 0x25)
// and serves Modbus-TCP on port 502 over its register store, with an ISO15693 card and a UHF tag in its field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public class ReaderDevice : Device
    {
        public const int ModbusPort = 502;

        // The reader family (search code) now on the network: the last one searched for. Each has its own registers.
        public byte Family = 0x20;
        readonly Dictionary<byte, ushort[]> stores = new Dictionary<byte, ushort[]>();

        // The UHF tag's memory areas by write mode: 0 passwords (kill, access), 1 EPC, 2 TID, 3 USER.
        public readonly byte[][] Tag =
        {
            new byte[8],
            new byte[] { 0xE2, 0x00, 0x00, 0x17, 0x22, 0x09, 0x01, 0x23, 0x18, 0x90, 0x64, 0x4F },
            new byte[] { 0xE2, 0x80, 0x11, 0x00, 0x20, 0x00, 0x51, 0x6B },
            new byte[16],
        };

        public ReaderDevice()
        {
            Mac[5] = 0x20;
            foreach (byte family in new byte[] { 0x20, 0x21, 0x25 })
                stores[family] = NewStore(family);
        }

        public ushort[] Registers { get { return stores[Family]; } }

        ushort[] NewStore(byte family)
        {
            ushort[] r = new ushort[0x10000];
            for (int i = 0; i < 0x40; i++)
                r[i] = (ushort)(2 * i << 8 | 2 * i + 1);                                 // the card's blocks: byte k holds k
            Words(new byte[] { 0xE0, 0x04, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 }).CopyTo(r, 0x40); // its UID
            r[0x2712] = r[0x2713] = r[0x2714] = 1;                                       // beeper, green LED, slave id 1, 115200 Bd
            Words(Mac.Concat(Ip).Concat(new byte[] { 255, 0, 0, 0, 127, 0, 0, 1 }).ToArray()).CopyTo(r, 0x2718);
            r[0x2721] = 4;                                                               // 4-byte blocks
            r[0x2730] = 2300;                                                            // 23 dBm
            r[0x2731] = 10;                                                              // auto read off, period 10
            r[0x2735] = (ushort)(family == 0x25 ? 0x52 : 0);                             // region China / quick mode far
            return r;
        }

        static ushort[] Words(byte[] bytes)
        {
            return Enumerable.Range(0, bytes.Length / 2).Select(i => (ushort)(bytes[2 * i] << 8 | bytes[2 * i + 1])).ToArray();
        }

        public override IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length < 15 || Encoding.ASCII.GetString(request, 0, 11) != "tj-sange999" || request[12] != 0 || request[13] != 1 || request[14] != 1)
                yield break;
            lock (this)
                Family = request[11];
            yield return SearchRecord(request[11], "RFID-READER", 1, 1);
        }

        public override void Start()
        {
            TcpListener listener = new TcpListener(IPAddress.Any, ModbusPort);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true, Name = "ReaderModbusTcp" }.Start();
        }

        // One connection: each request (MBAP header + PDU) gets its reply frames in one write, echoing the transaction id.
        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    byte[] mbap = new byte[6];
                    while (Fill(stream, mbap))
                    {
                        byte[] pdu = new byte[mbap[4] << 8 | mbap[5]];
                        if (!Fill(stream, pdu))
                            break;
                        byte[] reply;
                        lock (this)
                            reply = Modbus(pdu).SelectMany(p => mbap.Take(4).Concat(new[] { (byte)(p.Length >> 8), (byte)p.Length }).Concat(p)).ToArray();
                        Thread.Sleep(ReplyDelayMs);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
            }
            catch (Exception)
            {
                // the tool closed the connection (it does so right after a reset)
            }
        }

        static bool Fill(NetworkStream stream, byte[] buffer)
        {
            for (int got = 0, n; got < buffer.Length; got += n)
                if ((n = stream.Read(buffer, got, buffer.Length - got)) == 0)
                    return false;
            return true;
        }

        // The reply PDUs (unit id, function code, ...) to one request PDU.
        IEnumerable<byte[]> Modbus(byte[] pdu)
        {
            int fc = pdu[1], addr = pdu[2] << 8 | pdu[3], n = pdu[4] << 8 | pdu[5];
            if (fc == 3)
            {
                byte[] data = Read(addr, n);
                return new[] { new byte[] { pdu[0], 3, (byte)data.Length }.Concat(data).ToArray() };
            }
            if (fc == 6 || fc == 16)
            {
                Write(addr, fc == 6 ? pdu.Skip(4).Take(2).ToArray() : pdu.Skip(7).Take(pdu[6]).ToArray());
                byte[] echo = pdu.Take(6).ToArray();
                if (fc == 6 && addr == 0x2733)                                           // regular read: the area read, then the echo
                {
                    byte[] area = Tag[n == 0 ? 1 : n == 1 ? 2 : 3];
                    return new[] { new byte[] { pdu[0], 6, (byte)area.Length }.Concat(area).ToArray(), echo };
                }
                return new[] { echo };
            }
            return new[] { new byte[] { pdu[0], (byte)(fc | 0x80), 1 } };
        }

        byte[] Read(int addr, int count)
        {
            IEnumerable<byte> data;
            if (addr == 0xB0 || addr == 0xC0 || addr == 0xD0)                            // EPC, EPC+TID, EPC+USER
                data = Tag[1].Concat(addr == 0xB0 ? new byte[0] : Tag[addr == 0xC0 ? 2 : 3]);
            else
            {
                if (addr >= 0x50 && addr < 0x90)
                    AutoRead();
                data = Registers.Skip(addr).Take(count).SelectMany(w => new[] { (byte)(w >> 8), (byte)w });
            }
            return data.Concat(new byte[2 * count]).Take(2 * count).ToArray();
        }

        void Write(int addr, byte[] data)
        {
            if (addr == 0xA0)                                                            // mode, access password, then the area's data
                Array.Copy(data, 6, Tag[data[1]], 0, Math.Min(data.Length - 6, Tag[data[1]].Length));
            else
                Words(data).CopyTo(Registers, addr);
        }

        // The auto read (0x2723 = CF, A1 UID / A2 blocks) keeps the card's UID or blocks in the cache from 0x50.
        void AutoRead()
        {
            ushort[] r = Registers;
            if (r[0x2723] >> 8 != 0xCF)
                return;
            if ((r[0x2723] & 0xFF) == 0xA1)
                Array.Copy(r, 0x40, r, 0x50, 4);
            else
                Array.Copy(r, (r[0x2725] >> 8) * r[0x2721] / 2, r, 0x50 + (r[0x2725] >> 8) * r[0x2721] / 2, (r[0x2725] & 0xFF) * r[0x2721] / 2);
        }
    }
}
