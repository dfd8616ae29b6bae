using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Module identification data. Returned with a ReadRequest to the Sys MId VarAddress.
    /// </summary>
    [Serializable]
    public class ModuleInfo : DataObject
    {
        public IdentificationType IdentificationType { get; set; }

        /// <summary>
        /// Vendor ID: 310 = Zallevia
        /// </summary>
        public uint VendorId { get; set; }

        /// <summary>
        /// Device ID/Module Type (284-295 = AL1302)
        /// </summary>
        public uint DeviceId { get; set; }

        /// <summary>
        /// Additional ID: Version info
        /// </summary>
        /// <remarks>
        /// SW version: TEXT (V*.*.*)
        /// </remarks>
        public uint AdditionalId { get; set; }

        public ModuleType ModuleType { get; set; }

        public SupportedProtocols Protocols { get; set; }

        /// <summary>
        /// Fields are written in the same order ReadFrom reads them: type byte, three 32-bit ids,
        /// module type byte, 32-bit protocol flags, 14 bytes in all.
        /// </summary>
        public override void WriteTo(SmiBinaryWriter writer)
        {
            writer.Write((byte)IdentificationType);
            writer.Write(VendorId);
            writer.Write(DeviceId);
            writer.Write(AdditionalId);
            writer.Write((byte)ModuleType);
            // Protocols goes out as a full 32-bit value, so the high ConfLenSupported flag bit
            // survives the round trip.
            writer.Write((uint)Protocols);
        }

        /// <summary>
        /// Enum casts do not check the range; an unknown byte from the master is kept as an unnamed
        /// enum value.
        /// </summary>
        public override void ReadFrom(SmiBinaryReader reader)
        {
            IdentificationType = (IdentificationType)reader.ReadByte();
            VendorId = reader.ReadUInt32();
            DeviceId = reader.ReadUInt32();
            AdditionalId = reader.ReadUInt32();
            ModuleType = (ModuleType)reader.ReadByte();
            Protocols = (SupportedProtocols)reader.ReadUInt32();
        }

        public override string ToString()
        {
            return $"IdentType = {IdentificationType}, ModuleType = ({ModuleType}), Protocols = ({Protocols})";
        }
    }
}
