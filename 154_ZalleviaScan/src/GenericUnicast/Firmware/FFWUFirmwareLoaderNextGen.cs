/*
 * Supplies the NextGen loader with two static serializers for FirmwaresProxy, built once in the
 * static constructor, and wraps parsed data in FirmwaresNextGen. The header serializer ignores the
 * Data member of ApplicationProxy, so header parsing skips the application blobs.
 */
using System.Xml.Serialization;
using Zallevia.Scan.GenericUnicast.Firmware.Data;
using Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy;
using ApplicationProxy = Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy.ApplicationProxy;

namespace Zallevia.Scan.GenericUnicast.Firmware
{
	public class FFWUFirmwareLoaderNextGen : FFWUFirmwareLoaderBase
	{
		static readonly XmlSerializer FirmwareSerializerNextGen;
        static readonly XmlSerializer FirmwareSerializerWithoutFirmwareBlobNextGen;

	    static FFWUFirmwareLoaderNextGen()
	    {
            FirmwareSerializerNextGen = new XmlSerializer(typeof(FirmwaresProxy));

	        var ignoreData = new XmlAttributes {XmlIgnore = true};
	        var xao = new XmlAttributeOverrides();
            xao.Add(typeof(ApplicationProxy), "Data", ignoreData);

            FirmwareSerializerWithoutFirmwareBlobNextGen = new XmlSerializer(typeof(FirmwaresProxy), xao);
	    }

	    public override IFirmwareRoot CreateFirmware(object data)
		{
			// The as cast yields null when the data is not a FirmwaresProxy.
			return new FirmwaresNextGen(data as FirmwaresProxy);
		}

		protected override XmlSerializer FirmwareSerializer
		{
			get { return FirmwareSerializerNextGen; }
		}

        protected override XmlSerializer FirmwareSerializerWithoutFirmwareBlob
        {
            get { return FirmwareSerializerWithoutFirmwareBlobNextGen; }
        }
    }
}
