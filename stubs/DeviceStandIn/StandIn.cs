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
using System.Threading;

namespace DeviceStandIn
{
    public abstract class Device
    {
        public virtual int ReplyDelayMs { get { return 20; } }

        public virtual void Start() { }

        // The datagrams answering one request; none when this device does not know the request.
        public abstract IEnumerable<byte[]> Answer(byte[] request);
    }

    public class StandIn
    {
        public const int Port = 10006;
        static StandIn instance;

        readonly List<KeyValuePair<byte, Device>> devices = new List<KeyValuePair<byte, Device>>();
        readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Any, Port));

        StandIn()
        {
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
