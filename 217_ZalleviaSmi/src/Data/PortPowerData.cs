/*
 * Serializes a port power command as a one-byte PortPowerMode followed by a 2-byte duration in
 * milliseconds, then runs the base implementation; ReadFrom takes the same fields in the same
 * order.
 */
using System;

namespace Zallevia.Smi.Data
{
    [Serializable]
    public class PortPowerData : LinkedDataObject<PortPowerData>
    {
        public PortPowerMode Mode { get; set; }

        /// <summary>
        /// A ushort, so durations top out at 65535 ms.
        /// </summary>
        public ushort DurationMillis { get; set; }

        public override void WriteTo(SmiBinaryWriter writer)
        {
            writer.Write((byte)Mode);
            writer.Write(DurationMillis);
            base.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            Mode = (PortPowerMode)reader.ReadByte();
            DurationMillis = reader.ReadUInt16();
            base.ReadFrom(reader);
        }

        protected override string ToSingleString()
        {
            return $"Mode = {Mode}, Duration = {DurationMillis} ms";
        }
    }
}
