/*
 * Serializes a frame as the device address, then the payload's service ID as a 16-bit value, then
 * the payload body. Reading takes the address and service ID and lets SmiPayloadFactory build the
 * matching payload from the rest of the stream.
 */
using System;
using Zallevia.Smi.Data;


namespace Zallevia.Smi.Frame
{
 // SMI frame
    [Serializable]
    public class SmiFrame : DataObject
    {
    // properties
        DeviceAddress _deviceAddress;
        public DeviceAddress DeviceAddress
        {
            get => _deviceAddress ?? (_deviceAddress = new DeviceAddress());
            set => _deviceAddress = value;
        }

        public SmiPayload Payload { get; set; }

    // methods
        public override void WriteTo(SmiBinaryWriter writer)
        {
            // Payload must be set before writing, since its service ID and body are both taken
            // from it.
            var pl = Payload;

            DeviceAddress.WriteTo(writer);
            writer.Write((ushort) pl.Service);
            pl.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            DeviceAddress.ReadFrom(reader);
            var service = (ServiceId) reader.ReadUInt16();
            Payload = SmiPayloadFactory.Default.CreatePayload(service, reader);
        }
    }
}
