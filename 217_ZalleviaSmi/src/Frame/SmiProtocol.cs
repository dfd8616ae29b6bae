using System;

namespace Zallevia.Smi.Frame
{
    // IO-Link SMI, according specification V1.1
    public static class SmiProtocol
    {
        public static class Offset
        {
            // offset of port number (NonIoL: 0x08, IoL: 0x12, 1 byte)
            public const int Port = 18;

            // offset of service id (NonIoL: 0x09, IoL: 0x13, 1 byte)
            public const int ServiceId = 19;

            // offset of variable index (NonIoL: 0x0F, IoL: 0x15, 2 bytes)
            public const int Index = 21;

            // offset of variable subindex (NonIoL: 0x11, IoL: 0x17, 1 byte)
            public const int SubIndex = 23;

            // offset of adress length (Address1 0x02, Address2 0x06, Address3 0x0A, Address4 0x0E, 1 byte)
            public static readonly int[] AdressLevels = new[] { 2, 6, 10, 14 };
        }

        public static class VarIndex
        {
            public const int SystemCommand = 0x0002;

            public const int BlobId = 0x0031;
            public const int BlobCh = 0x0032;

            public const int ModuleInfo = 0x4000;

            public const int Topology = 0x4001;

            public const int MasterInfo = 0x4002;

            public const int PortConfig = 0x4003;

            public const int PortStatus = 0x4004;

            public const int Inputs = 0x4005;

            public const int Outputs = 0x4006;

            public const int InOuts = 0x4007;

            public const int PortPower = 0x4008;

            public const int DsContent = 0x4009;

            public const int ConfigStatus = 0x400A;

            public const int FirmwarePassword = 0x43BD;

            public const int BootmodeStatus = 0x43BF;
        }
    }
}
