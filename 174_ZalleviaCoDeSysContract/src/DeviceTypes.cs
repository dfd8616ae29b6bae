/*
 * Integer device type codes in hexadecimal. CAN, EtherCAT, Sercos, Profinet and Modbus codes sit
 * below 0x80. Softmotion drives and encoders start at 0x401, and controller codes start at 0x1000.
 */
namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Individual Device Type constants
    /// </summary>
    public static class DeviceTypes
    {
        /// <summary>
        /// 0xF is 15 decimal. The codes are plain ints, so a decimal literal matches the same code.
        /// </summary>
        public const int CANBus = 0xf;

        public const int CANOpenManager = 0x10;

        public const int CANOpenLocalDevice = 0x11;

        public const int CANOpenRemoteDevice = 0x12;

        public const int EtherCATMaster = 0x40;

        public const int EtherCATSlave = 0x41;

        public const int EtherCATModule = 0x44;

        public const int SercosMaster = 0x46;

        public const int ProfinetIOMaster = 0x50;

        public const int ProfinetIOSlave = 0x51;

        public const int ProfinetIODevice = 0x53;

        public const int ModbusTCPMaster = 0x58;

        public const int ModbusTCPSlave = 0x59;

        public const int ModbusSerialMaster = 0x5A;

        public const int ModbusSerialSlave = 0x5B;

        public const int ModbusSerialPort = 0x5C;

        public const int ModbusSerialDevice = 0x5E;

        public const int ModbusTCPSlaveDevice = 0x73;

        /// <summary>
        /// Softmotion codes start at 0x401, which is 1025.
        /// </summary>
        public const int SoftmotionPositionControlledDrive = 0x401;

        public const int SoftmotionCANDrive = 0x402;

        public const int SoftmotionSercosDrive = 0x406;

        /// <summary>
        /// This is declared after 0x406, out of numeric order, but every code in the class is still
        /// unique.
        /// </summary>
        public const int SoftmotionEtherCATDrive = 0x403;

        public const int SoftmotionFreeEncoder = 0x480;

        public const int SoftmotionCANEncoder = 0x482;

        public const int SoftmotionEtherCATEncoder = 0x483;

        public const int SoftmotionLightCANDrive = 0x4A0;

        public const int SoftmotionLightEtherCATDrive = 0x4A1;

        public const int SoftmotionVirtualDrive = 0x4E0;

        /// <summary>
        /// 0x1000 is 4096.
        /// </summary>
        public const int PLC = 0x1000;

        public const int HMI = 0x1005;

        public const int SoftmotionPLC = 0x1006;

        /// <summary>
        /// 0x81B2 is 33202, the largest code in this class.
        /// </summary>
        public const int CPXModule = 0x81B2;
    }
}
