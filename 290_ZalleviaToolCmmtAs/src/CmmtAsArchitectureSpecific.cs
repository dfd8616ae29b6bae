using System.Collections.Generic;
using System.Composition;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;
using CmmtAsPasswordHasher = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers.PasswordHasher;

namespace Zallevia.Tool.CmmtAs
{
    /// <summary>
    /// The architecture-specific services of the CMMT-AS tool, composed with its other services: the schema validators,
    /// the zip container handler, the CMMT-AS password hash and the default device description of the description library.
    /// </summary>
    [Export(typeof(IArchitectureSpecific))]
    [Shared]
    public class CmmtAsArchitectureSpecific : IArchitectureSpecific
    {
        public byte[] DefaultDeviceEngpXmlZip => Description.DeviceDescriptionFile.Value;

        public byte[] FallbackDeviceLicenseHtmlZip => null;

        public ISchemaValidatorFactory SchemaValidatorFactory { get; } = new SchemaValidatorFactory();

        public IInternalSchemaValidator InternalSchemaValidator { get; } = new Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Net45.InternalSchemaValidator();

        public IZipContainerHandler ZipContainerHandler { get; } = new ZipHandler();

        public IPasswordHasher PasswordHasher { get; } = new Hasher();

        private sealed class ZipHandler : IZipContainerHandler
        {
            private readonly Sdk.ZipContainerHandler.ZipContainerHandler handler = new Sdk.ZipContainerHandler.ZipContainerHandler();

            public Dictionary<string, byte[]> Uncompress(byte[] compressedFile) => handler.Uncompress(compressedFile);

            public byte[] ZipLZMACompress(Dictionary<string, byte[]> files) => handler.ZipLZMACompress(files);

            public byte[] ZipDeflateCompress(Dictionary<string, byte[]> files) => handler.ZipDeflateCompress(files);
        }

        private sealed class Hasher : IPasswordHasher
        {
            public string HashPassword(string password) => CmmtAsPasswordHasher.HashPassword(password);

            public uint HashStringToUint32(string hashsSring) => CmmtAsPasswordHasher.HashStringToUint32(hashsSring);
        }
    }
}
