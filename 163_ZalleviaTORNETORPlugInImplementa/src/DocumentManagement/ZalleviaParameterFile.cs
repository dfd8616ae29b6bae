namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;
    using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
    using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;

    /// <summary>
    /// Base for all versions of the binary parameter file; each version supplies its own layout.
    /// </summary>
    public abstract class ZalleviaParameterFile : DeviceIdentificationDocument
    {
        // Document properties

        /// <summary>
        /// Firmware major version
        /// </summary>
        public ushort FirmwareMajorVersion { get; protected set; }

        /// <summary>
        /// Firmware minor version
        /// </summary>
        public ushort FirmwareMinorVersion { get; protected set; }

        /// <summary>
        /// Gets the file producer.
        /// </summary>
        public FileProducer Producer { get; protected set; }

        /// <summary>
        /// Gets the file purpose.
        /// </summary>
        public FilePurpose Purpose { get; protected set; }

        /// <summary>
        /// Gets or sets the producer major version.
        /// </summary>
        public ushort ProducerMajorVersion { get; set; }

        /// <summary>
        /// Gets or sets the producer minor version.
        /// </summary>
        public ushort ProducerMinorVersion { get; set; }

        /// <summary>
        /// Gets or sets the producer patch version.
        /// </summary>
        public ushort ProducerPatchVersion { get; set; }

        /// <summary>
        /// Gets or sets the producer build version.
        /// </summary>
        public ushort ProducerBuildVersion { get; set; }

        /// <summary>
        /// Gets the minimal plug-in major version. This indicates, that atleast this major version is required to support the current document version.
        /// Plug-ins with older major versions should ignore documents of newer versions to prevent wrong data interpretation.
        /// </summary>
        public ushort MinimalPlugInMajorVersion { get; protected set; }

        /// <summary>
        /// Gets the minimal plug-in minor version. This indicates, that atleast this minor version is required to support the current document version.
        /// Plug-ins with older minor versions should ignore documents of newer versions to prevent wrong data interpretation.
        /// </summary>
        public ushort MinimalPlugInMinorVersion { get; protected set; }

        // content information
        public List<ExportEntry> ExportEntries { get; set; }

        public string ProductKey { get; set; }

        public string Comment { get; set; }

        public string DeviceType { get; set; }

        public string UserDeviceName { get; set; }

        /// <summary>
        /// The count is cast to 16 bits, so more than 65535 entries would wrap, for example 65536
        /// becomes 0; with no list the count is 0.
        /// </summary>
        protected ushort ObjectCount
        {
            get
            {
                if (ExportEntries != null)
                {
                    return (ushort)ExportEntries.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Each entry takes a 4-byte header plus its payload, so one 32-bit entry and one Ascii16
        /// entry give 4+4 plus 4+16, which is 28 bytes.
        /// </summary>
        protected uint DataLength
        {
            get
            {
                uint returnValue = 0;

                if (ExportEntries != null)
                {
                    foreach (var entry in ExportEntries)
                    {
                        returnValue += 4;

                        switch (entry.DataType)
                        {
                            // add object data
                            case DataType.UInt08:
                            case DataType.SInt08:
                                returnValue += 1; //8Bit
                                break;
                            case DataType.UInt16:
                            case DataType.SInt16:
                                returnValue += 2; //16Bit
                                break;
                            case DataType.UInt32:
                            case DataType.SInt32:
                                returnValue += 4; //32Bit
                                break;
                            case DataType.UInt64:
                            case DataType.SInt64:
                                returnValue += 8;  //64Bit
                                break;
                            case DataType.String16:
                                returnValue += 16; //128Bit
                                break;
                            case DataType.String32:
                                returnValue += 32; //256Bit
                                break;
                            case DataType.String64:
                                returnValue += 64; //512Bit
                                break;
                            default:
                                // An entry with an unlisted data type makes the length calculation
                                // throw, which stops any write that depends on it.
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// The path is not used; reading depends only on the stream contents.
        /// </summary>
        public override void OpenDocument(Stream stream, string path)
        {
            OpenDocument(stream);
        }
    }

#region version handling

/// <summary>
/// Selects the document class by the version number stored at the start of the file; only version 1
/// is registered.
/// </summary>
public class ZalleviaParameterFileTemplate : DocumentTemplate
{
    public ZalleviaParameterFileTemplate()
    {
        RegisterDocument((ushort)1, new ZalleviaParameterFileV1());
    }

    protected override object ExtractVersion(Stream stream)
    {
        try
        {
            // The wrapper keeps the caller's stream open when the reader is disposed, so the
            // chosen document can read the same stream afterwards.
            var nonClosingStreamWrapper = new NonClosingStreamWrapper(stream);
            using (var binaryReader = new BinaryReader(nonClosingStreamWrapper))
            {
                // first uint16 is document version
                var version = binaryReader.ReadUInt16();
                // The position is rewound so the versioned document reads the file from the start,
                // including the version field. This assumes the stream supports seeking.
                stream.Position = 0;
                return version;
            }
        }
        catch (Exception exception)
        {
            // A file shorter than two bytes or an unreadable stream ends up here as a
            // DocumentException with the original exception as its inner one.
            throw new DocumentException("Unable to extract version", exception);
        }
    }
}
#endregion
}
