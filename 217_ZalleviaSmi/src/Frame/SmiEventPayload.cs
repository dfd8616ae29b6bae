/*
 * Carries an Event payload of one qualifier byte followed by a 16-bit event code; WriteTo and
 * ReadFrom use the same field order, which must stay in step.
 */
using System;
using Zallevia.Smi.Data;


namespace Zallevia.Smi.Frame
{
 // SMI Event parameter set
    [Serializable]
    public class SmiEventPayload : SmiPayload
    {
    // properties: frame header
        public override ServiceId Service => ServiceId.Event;

    // properties: payload
        public byte EventQualifier { get; set; }
        public ushort EventCode { get; set; }

    // methods
        public override void WriteTo(SmiBinaryWriter writer)
        {
            writer.Write(EventQualifier);
            writer.Write(EventCode);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            EventQualifier = reader.ReadByte();
            EventCode = reader.ReadUInt16();
        }
    }
}
