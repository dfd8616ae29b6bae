/*
 * Maps an IO-Link port configuration record to and from the SMI binary stream. Both methods use
 * the same order: mode, validation/backup, IQ behavior and cycle time as one byte each, a 2-byte
 * vendor ID, a 4-byte device ID, then the two configured lengths only when ConfLenSupported is
 * set, and finally the base implementation. ConfLenSupported itself never goes on the wire, so it
 * must be set to match the peer before ReadFrom; if it is false while the lengths are present,
 * their two bytes stay unread.
 */
using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// IO-Link Port configuration data. Returned with a ReadRequest to the 
    /// PortConfig VarAddress, writable.
    /// </summary>
    [Serializable]
    public class PortConfig : LinkedDataObject<PortConfig>
    {
        /// <summary>
        /// Set by the caller, not read from the stream; it decides whether the length bytes are
        /// part of the record.
        /// </summary>
        public bool ConfLenSupported { get; set; }

        public PortMode PortMode { get; set; }

        public ValidationBackup ValidationBackup { get; set; }

        public IQBehavior IQBehavior { get; set; }

        public byte PortCycleTime { get; set; }

        /// <summary>
        /// Vendor ID: 310 = Zallevia
        /// </summary>
        public ushort VendorId { get; set; }

        /// <summary>
        /// Device ID/Module Type (284-295 = AL1302)
        /// </summary>
        public uint DeviceId { get; set; }

        /// <summary>
        /// Only valid if ConfLenSupported == true.
        /// </summary>
        public byte ConfiguredInputLength { get; set; }

        /// <summary>
        /// Only valid if ConfLenSupported == true.
        /// </summary>
        public byte ConfiguredOutputLength { get; set; }

        public override void WriteTo(SmiBinaryWriter writer)
        {
            writer.Write((byte)PortMode);
            writer.Write((byte)ValidationBackup);
            writer.Write((byte)IQBehavior);
            writer.Write((byte)PortCycleTime);
            writer.Write(VendorId);
            writer.Write(DeviceId);
            if (ConfLenSupported)
            {
                writer.Write(ConfiguredInputLength);
                writer.Write(ConfiguredOutputLength);
            }
            base.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            PortMode = (PortMode)reader.ReadByte();
            ValidationBackup = (ValidationBackup)reader.ReadByte();
            IQBehavior = (IQBehavior)reader.ReadByte();
            PortCycleTime = reader.ReadByte();
            VendorId = reader.ReadUInt16();
            DeviceId = reader.ReadUInt32();
            if (ConfLenSupported)
            {
                ConfiguredInputLength = reader.ReadByte();
                ConfiguredOutputLength = reader.ReadByte();
            }
            base.ReadFrom(reader);
        }

        protected override string ToSingleString()
        {
            // Lengths are shown only when they were part of the record; IDs and cycle time are
            // left out either way.
            if (ConfLenSupported)
            {
                return $"Mode = {PortMode}, ValidationBackup = {ValidationBackup}, IQ = {IQBehavior}, InLength = {ConfiguredInputLength}, OutLength = {ConfiguredOutputLength}";
            }
            else
            {
                return $"Mode = {PortMode}, ValidationBackup = {ValidationBackup}, IQ = {IQBehavior}";
            }
        }
    }
}
