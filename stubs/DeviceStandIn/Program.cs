using System;
using System.Threading;

namespace DeviceStandIn
{
    static class Program
    {
        static void Main()
        {
            StandIn.Start();
            Console.WriteLine("Device stand-in listening on UDP 0.0.0.0:" + StandIn.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
