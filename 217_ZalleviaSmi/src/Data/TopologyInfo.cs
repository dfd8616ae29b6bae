using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Topology information. Returned with a ReadRequest to the Topology VarAddress.
    /// Must be enabled (is disabled by default)!
    /// </summary>
    /// <remarks>
    /// Works only if first master is connected in Protocol=Usb mode and Ctrl-Cam is
    /// connected in Protocol=Tcp mode. The master in Tcp protocol mode does not recognize 
    /// Usb Masters as communication modules.
    /// </remarks>
    [Serializable]
    public class TopologyInfo : LinkedDataObject<TopologyInfo>
    {
        public ModuleType ModuleType { get; set; }

        public uint Address { get; set; }

        public IdentificationType IdentificationType { get; set; }

        public uint VendorId { get; set; }

        public uint DeviceId { get; set; }

        public uint AdditionalId { get; set; }

        /// <summary>
        /// 18 bytes: module type byte, 32-bit address, ident type byte, then three 32-bit ids.
        /// </summary>
        public override void WriteTo(SmiBinaryWriter writer)
        {
            writer.Write((byte)ModuleType);
            writer.Write(Address);
            writer.Write((byte)IdentificationType);
            writer.Write(VendorId);
            writer.Write(DeviceId);
            writer.Write(AdditionalId);
            base.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            ModuleType = (ModuleType)reader.ReadByte();
            Address = reader.ReadUInt32();
            IdentificationType = (IdentificationType)reader.ReadByte();
            VendorId = reader.ReadUInt32();
            DeviceId = reader.ReadUInt32();
            AdditionalId = reader.ReadUInt32();
            base.ReadFrom(reader);
        }

        protected override string ToSingleString()
        {
            return $"Module Type = ({ModuleType}), @{Address}, Ident Type = {IdentificationType}";
        }
    }
}
