/*
 * Gives the base loader two serializers for the version 1 layout, one that reads everything and
 * one that skips application payloads, and turns deserialized data into a FirmwareV1. The static
 * constructor builds both serializers once, and all instances share them.
 */
using System.Xml.Serialization;
using Zallevia.Scan.GenericUnicast.Firmware.Data;
using Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy;
using ApplicationProxy = Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy.ApplicationProxy;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
    public class FFWUFirmwareLoaderV1 : FFWUFirmwareLoaderBase
    {
        private static readonly XmlSerializer FirmwareSerializerV1;
        private static readonly XmlSerializer FirmwareSerializerWithoutFirmwareBlobV1;

        static FFWUFirmwareLoaderV1()
        {
            FirmwareSerializerV1 = new XmlSerializer(typeof(FirmwareV1Proxy));

            XmlAttributes ignoreBlobAttributes = new XmlAttributes { XmlIgnore = true };
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            // Ignoring ApplicationProxy.Data lets headers and ids be read without the base64
            // payload. Data is then left null, so GetApplicationDataAsFile returns an empty string
            // for such entries.
            overrides.Add(typeof(ApplicationProxy), nameof(ApplicationProxy.Data), ignoreBlobAttributes);

            FirmwareSerializerWithoutFirmwareBlobV1 = new XmlSerializer(typeof(FirmwareV1Proxy), overrides);
        }

        public override IFirmwareRoot CreateFirmware(object data)
        {
            // data is expected to be a FirmwareV1Proxy; any other object becomes null through the
            // as cast.
            return new FirmwareV1(data as FirmwareV1Proxy);
        }

        protected override XmlSerializer FirmwareSerializer
        {
            get => FirmwareSerializerV1;
        }

        protected override XmlSerializer FirmwareSerializerWithoutFirmwareBlob
        {
            get => FirmwareSerializerWithoutFirmwareBlobV1;
        }

    }
}
