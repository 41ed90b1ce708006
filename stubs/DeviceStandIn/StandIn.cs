// Stand-in for the devices that the IxsaNor tools configure (gateways, converters, RFID readers): not the
// devices' firmware. It listens on UDP 0.0.0.0:10006, hands each request to the devices registered for its
// device-code byte [11] and sends their answers unicast to the sender's address and port after the device's
// reply delay (the tools arm their receive flag just after sending). Each device keeps its settings in memory,
// so a write changes what the next read returns. Tests start it in-process; by hand it runs inside the test
// network (stubs/testnet mono stubs/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    public abstract class Device
    {
        public static readonly byte[] Ip = { 127, 0, 0, 2 };
        public byte[] Mac = { 0x02, 0x49, 0x58, 0x53, 0x00, 0x00 };

        public virtual int ReplyDelayMs { get { return 20; } }

        public virtual void Start() { }

        // The datagrams answering one request; none when this device does not know the request, so that
        // another device registered for the same code may answer it.
        public abstract IEnumerable<byte[]> Answer(byte[] request);

        // The 33-byte search record: [0] first, [1..6] MAC, [7..10] IP, [11..30] name, [31..32] versions.
        protected byte[] SearchRecord(byte first, string name, byte version0, byte version1)
        {
            byte[] record = new byte[33];
            record[0] = first;
            Mac.CopyTo(record, 1);
            Ip.CopyTo(record, 7);
            byte[] text = Encoding.ASCII.GetBytes(name);
            Array.Copy(text, 0, record, 11, Math.Min(text.Length, 20));
            record[31] = version0;
            record[32] = version1;
            return record;
        }

        // first + MAC + data, the shape of most answers.
        protected byte[] WithMac(byte first, params byte[] data)
        {
            return new[] { first }.Concat(Mac).Concat(data).ToArray();
        }

        protected bool IsMine(byte[] request, int macAt)
        {
            return request.Length >= macAt + 6 && request.Skip(macAt).Take(6).SequenceEqual(Mac);
        }
    }

    // A firmware image received in numbered 256-byte blocks, the last one numbered 0xFFFFFFFF.
    public class Firmware
    {
        public readonly List<byte> Image = new List<byte>();
        public bool Complete;

        public void Take(byte[] packet, int blockAt, int dataAt)
        {
            uint block = (uint)(packet[blockAt] << 24 | packet[blockAt + 1] << 16 | packet[blockAt + 2] << 8 | packet[blockAt + 3]);
            if (block == 0 || Complete)
            {
                Image.Clear();
                Complete = false;
            }
            if (!Complete && (block == 0xFFFFFFFF || block * 256 == Image.Count))
                Image.AddRange(packet.Skip(dataAt).Take(256));
            Complete = Complete || block == 0xFFFFFFFF;
        }
    }

    public class StandIn
    {
        public const int Port = 10006;
        static StandIn instance;

        readonly List<KeyValuePair<byte, Device>> devices = new List<KeyValuePair<byte, Device>>();
        readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, Port));

        StandIn()
        {
            // One line a device: Add(new XDevice(), its device codes).
            Add(new PnProfibusMDevice(), 0x08);
            Add(new TcpProfibusMDevice(), 0x11);
            Add(new Tcp232_110Device(), 0x01);
            Add(new S7200_300_400_ETHDevice(), 0x1C);
            Add(new CanopenDevice(), 0x0F);
            Add(new Canet410Device(), 0x03);
            Add(new ReaderDevice(), 0x20, 0x21, 0x25);
            Add(new FwUpdateDevice(), 7, 8, 12, 14, 15, 16, 17, 18, 19, 21, 23, 24, 25, 26, 27, 28, 29, 32);
        }

        public static StandIn Start()
        {
            lock (typeof(StandIn))
            {
                if (instance == null)
                {
                    instance = new StandIn();
                    foreach (Device device in instance.devices.Select(d => d.Value).Distinct())
                        device.Start();
                    new Thread(instance.Serve) { IsBackground = true, Name = "DeviceStandIn" }.Start();
                }
                return instance;
            }
        }

        public T Get<T>() where T : Device
        {
            return devices.Select(d => d.Value).OfType<T>().First();
        }

        void Add(Device device, params byte[] codes)
        {
            foreach (byte code in codes)
                devices.Add(new KeyValuePair<byte, Device>(code, device));
        }

        void Serve()
        {
            while (true)
            {
                IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                byte[] request = udp.Receive(ref sender);
                if (request.Length < 12)
                    continue;
                foreach (KeyValuePair<byte, Device> entry in devices.Where(d => d.Key == request[11]))
                {
                    List<byte[]> replies = entry.Value.Answer(request).ToList();
                    if (replies.Count == 0)
                        continue;
                    Thread.Sleep(entry.Value.ReplyDelayMs);
                    foreach (byte[] reply in replies)
                        udp.Send(reply, reply.Length, sender);
                    break;
                }
            }
        }
    }
}
