namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
    /// <summary>
    /// Interprets generic info from a VEMD and provides Info as properties.
    /// </summary>
    public class GenericVEMDDeviceInfo : GenericDeviceInformation
    {
        /// <summary>
        /// Byte layout expected: [0] marker 0xAD, [1..2] Modbus port little endian, [3] slave
        /// address. Only IsValid tolerates a null array; the other properties index it directly.
        /// </summary>
        public GenericVEMDDeviceInfo(byte[] genericInformation) : base(genericInformation)
        {
        }

        /// <summary>
        /// Modbus port on which the VEMD is listening for instructions.
        /// </summary>
        /// <remarks>
        /// This value is little endian on the wire but we get the decoded value here.
        /// </remarks>
        public uint ModbusPort => genericInformation[1] + ((uint)genericInformation[2] << 8);

        /// <summary>
        /// Modbus slave address of the VEMD.
        /// </summary>
        public uint ModbusIdentifier => genericInformation[3];

        /// <summary>
        /// Returns true if the Genereic information is marked as valid.
        /// </summary>
        public bool IsValid => genericInformation?[0] == 0xAD;
        
        /// <summary>
        /// Returns the first byte of the data, which should be a 0xAD for a VEMD.
        /// </summary>
        public byte Identifier => genericInformation[0];
    }
}
