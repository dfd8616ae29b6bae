using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.XMLHandler.InternalXMLInterpreter;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Net45;
using CmmtAsPasswordHasher = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers.PasswordHasher;

namespace CmmtAs.Tests
{
    /// <summary>
    /// The architecture-specific services the suite host hands a drive tool (no part of the checkout exports one), made
    /// of the parts that do the work: the schema validators (077, 074), the zip container handler (100), the CMMT-AS
    /// password hash (154) and the default device descriptions as 051's Description reads them.
    /// </summary>
    internal sealed class TestArchitecture : IArchitectureSpecific
    {
        public byte[] DefaultDeviceEngpXmlZip => Description.DeviceDescriptionFile.Value;

        public byte[] FallbackDeviceLicenseHtmlZip => null;

        public ISchemaValidatorFactory SchemaValidatorFactory { get; } = new SchemaValidatorFactory();

        public IInternalSchemaValidator InternalSchemaValidator { get; } = new Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Net45.InternalSchemaValidator();

        public IZipContainerHandler ZipContainerHandler { get; } = new ZipHandler();

        public IPasswordHasher PasswordHasher { get; } = new Hasher();

        private sealed class ZipHandler : IZipContainerHandler
        {
            private readonly Zallevia.Tool.Sdk.ZipContainerHandler.ZipContainerHandler handler = new Zallevia.Tool.Sdk.ZipContainerHandler.ZipContainerHandler();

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
