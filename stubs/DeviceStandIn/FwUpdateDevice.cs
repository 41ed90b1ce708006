// Stand-in for a network device of FwUpdateTool's product series (PN_H750, PN-ADIO3 and the others): it is
// found by search, takes firmware blocks into its image, reads and sets its MAC and reports PN-ADIO3 debug texts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public class FwUpdateDevice : Device
    {
        public string Name = "PN-ADIO3";
        public byte Version0 = 1, Version1 = 5;
        public readonly Firmware Firmware = new Firmware();
        public int CycleMs = 4;
        public ushort Inputs = 0x0005, Outputs = 0x0102;
        public byte ModbusId = 1;
        public int ModbusBaud = 9600;

        public FwUpdateDevice()
        {
            Mac[5] = 0x0B;
        }

        public override IEnumerable<byte[]> Answer(byte[] request)
        {
            if (request.Length < 15)
                yield break;
            int shape = request[12] << 16 | request[13] << 8 | request[14];
            if (request.Length == 15 && shape == 0x000101 || request.Length == 16 && shape == 0x000201)
                yield return SearchRecord(0x01, Name, Version0, Version1);
            else if (request.Length == 282 && shape == 0x010C07 && IsMine(request, 15))
            {
                Firmware.Take(request, 21, 26);
                yield return WithMac(0x07, request.Skip(21).Take(4).ToArray());
            }
            else if (request.Length == 21 && shape == 0xFFFF09 && IsMine(request, 15))
                yield return WithMac(0x09, Mac);
            else if (request.Length == 27 && shape == 0xFFFF0A && IsMine(request, 15))
            {
                byte[] reply = WithMac(0x0A);
                Mac = request.Skip(21).Take(6).ToArray();
                yield return reply;
            }
            else if (request.Length == 22 && shape == 0xFFFF22 && request[15] >= 1 && request[15] <= 4 && IsMine(request, 16))
                yield return new byte[] { 0x22 }.Concat(WithMac(request[15], Encoding.ASCII.GetBytes(Text(request[15])))).ToArray();
        }

        // The PN-ADIO3 debug text: 1 cycle, 2 I/O list, 3 Modbus status, 4 version.
        string Text(byte kind)
        {
            switch (kind)
            {
                case 1: return "cycle " + CycleMs + " ms";
                case 2: return "DI " + Convert.ToString(Inputs, 2).PadLeft(16, '0') + " DO " + Convert.ToString(Outputs, 2).PadLeft(16, '0');
                case 3: return "modbus id " + ModbusId + " baud " + ModbusBaud;
                default: return Name + " V" + Version0 + "." + Version1;
            }
        }
    }
}
