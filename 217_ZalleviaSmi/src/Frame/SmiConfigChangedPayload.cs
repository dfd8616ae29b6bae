/*
 * Carries a ConfigChanged payload made of one byte block, written as a single length byte followed
 * by the bytes and read back the same way.
 */
using System;
using Zallevia.Smi.Data;


namespace Zallevia.Smi.Frame
{
 // SMI ConfigChanged event parameter set
    [Serializable]
    public class SmiConfigChangedPayload : SmiPayload
    {
    // properties: frame header
        public override ServiceId Service => ServiceId.ConfigChanged;

    // properties: payload
        byte[] _masterConfigStatus;
        byte[] MasterConfigStatus
        {
            get => _masterConfigStatus ?? Array.Empty<byte>();
            set 
            {
                // The 0xFF (255) limit matches the single length byte written in WriteTo; null is
                // allowed and reads back as an empty array.
                if (value != null && value.Length > 0xFF)
                    throw new OverflowException("Max. data length exceeded!!");
                _masterConfigStatus = value;
            }
        }

        public bool HasMasterConfigStatus => _masterConfigStatus != null && _masterConfigStatus.Length > 0;


    // methods
        public override void WriteTo(SmiBinaryWriter writer)
        {
            byte[] masterConfigStatus = MasterConfigStatus;

            writer.Write((byte) masterConfigStatus.Length);
            writer.Write(masterConfigStatus);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            byte length = reader.ReadByte();
            // The bytes go through the setter, but a length read from one byte can never exceed
            // 255.
            MasterConfigStatus = reader.ReadBytes(length);
        }
    }
}
