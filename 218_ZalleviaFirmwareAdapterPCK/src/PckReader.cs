using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// Reads an firmware pck file.
    /// </summary>
    public class PckReader : FirmwareReaderBase
    {
        /// <summary>
        /// The firmware file extension
        /// </summary>
        private const string FirmwareFileExtension = ".pck";

        /// <summary>
        /// The identifier for header validation
        /// </summary>
        private const string HeaderIdentifier = "FWPCK";

        /// <summary>
        /// The name of the fas file section in the renew package
        /// </summary>
        private const string FASFileHeaderIdentifier = "FASData";

        /// <summary>
        /// The header length
        /// </summary>
        private readonly uint _headerLength = (uint) Marshal.SizeOf(typeof(FirmwareHeader));

        /// <summary>
        /// The file header length
        /// </summary>
        private readonly uint _fileHeaderLength = (uint) Marshal.SizeOf(typeof(FirmwareFileHeader));

        /// <summary>
        /// The measurement
        /// </summary>
        private readonly Measurement _measurement = new Measurement(false);

        /// <summary>
        /// Initializes a new instance of the <see cref="PckReader"/> class.
        /// </summary>
        public PckReader()
        {
            //Workaround: To be sure the static constructor of the file archive has been called
            RuntimeHelpers.RunClassConstructor(typeof(FASFileArchive).TypeHandle);
            SupportedFileFormats.Add(FirmwareFileExtension);
        }

        /// <summary>
        /// Gets the file headers from the passed stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <param name="header"></param>
        private CompositeMetadata GetCompositeMetaDataFromStream(Stream stream, FirmwareHeader header)
        {
            if (header.FileBlockCount == 0)
            {
                return null;
            }

            var firmwareCompositeMetadata = new CompositeMetadata();
            var buffer = new byte[_fileHeaderLength];

            /// Skip the first one, because we put there the FWPCKHeader informations
            for (var i = 1; i < header.FileBlockCount + 1; i++)
            {
                stream.Position = i * _fileHeaderLength;
                if (stream.Read(buffer, 0, (int) _fileHeaderLength) != _fileHeaderLength)
                {
                    throw new InvalidDataException(FormattableString.Invariant(
                        $"Could not get the file header of the file block '{i}', because of a wrong stream length."));
                }

                var fileHeader = FirmwareFileHeader.GetFirmwareFileHeader(buffer);
                firmwareCompositeMetadata.AddFileBlock(fileHeader);
            }

            return firmwareCompositeMetadata;
        }

        /// <summary>
        /// Gets the header of the file format.
        /// </summary>
        /// <param name="stream">The source stream.</param>
        private FirmwareHeader ReadHeader(Stream stream)
        {
            var buffer = new byte[_headerLength];

            var currentPosition = stream.Position;
            stream.Position = 0;

            // retrieves file identifier
            var numberOfReadedBytes = stream.Read(buffer, 0, (int) _headerLength);
            if (numberOfReadedBytes != _headerLength)
            {
                throw new InvalidDataException(FormattableString.Invariant(
                    $"Could not get the header of the passed file, because of a wrong stream length (must be at least '{_headerLength}' and is {numberOfReadedBytes})."));
            }

            var pckHeader = FirmwareHeader.GetHeader(buffer);

            stream.Position = currentPosition;
            return pckHeader;
        }

        /// <summary>
        /// Reads the package from the given stream and gets the metadata out of the file.
        /// </summary>
        /// <param name="stream">The data stream</param>
        /// <param name="name">The name of the file.</param>
        /// <param name="calculateCrc">If true, the CRC checksum will be calculated. (If overall performoance is important, it can be faster to skip)</param>
        public override (Reader.AdapterFirmwareInfo, ReaderResult) Read(Stream stream, string name, bool calculateCrc = true)
        {
            stream.Position = 0;

            try
            {
                var firmwareInfo = new AdapterFirmwareInfo();
                var overalMeasurement = new Measurement(true);
                _measurement.StartMeasure();
                var pckHeader = ReadHeader(stream);
                _measurement.StopMeasure("Getting the pck header takes");

                if (pckHeader.FileIdentifier != HeaderIdentifier)
                {
                    throw new Exception("FileTypeIdentifier " + pckHeader.FileIdentifier + " not supported!");
                }

                _measurement.StartMeasure();

                firmwareInfo.UpdateData(pckHeader, name, (uint) (calculateCrc ? Crc32.GetFromStream(stream, 0L) : 0));

                string calcMessage = calculateCrc ? " (with crc32 calculation) " : " ";
                _measurement.StopMeasure($"Updating the data{calcMessage}takes");

                var compositeMetaDataFromStream = GetCompositeMetaDataFromStream(stream, pckHeader);

                if (compositeMetaDataFromStream != null)
                    firmwareInfo.Metadata.Entries.Add("embeddedFileBlocks", compositeMetaDataFromStream);

                _measurement.StartMeasure();
                var fileArchive = compositeMetaDataFromStream != null
                    ? GetArchivedSuiteDataZip(compositeMetaDataFromStream, stream)
                    : null;
                _measurement.StopMeasure("Extracting the zipped FAS file section takes");

                if (fileArchive != null)
                {
                    _measurement.StartMeasure();
                    foreach (var localization in fileArchive.GetReleaseNotes())
                        firmwareInfo.Localizations.Add(localization);

                    _measurement.StopMeasure("Getting the release notes takes");

                    _measurement.StartMeasure();
                    foreach (var productInformation in fileArchive.GetProducts())
                        firmwareInfo.ProductIdentifiers.Add(productInformation);
                    _measurement.StopMeasure("Getting the product infos");
                }

                if (firmwareInfo.ProductIdentifiers.Count != 0)
                {
                    overalMeasurement.StopMeasure("Overall reading takes");
                    return (firmwareInfo, 0);
                }

                ///Backward compatible to firmwares without FASData section.
                if (!LegacyProducts.ContainsDeviceFamilyNOC(pckHeader.NOC))
                {
                    throw new ArgumentException($"device-family not found: {pckHeader.NOC}", "NOC");
                }

                foreach (var productInformation in LegacyProducts.GetProducts(pckHeader.NOC))
                    firmwareInfo.ProductIdentifiers.Add(productInformation);

                overalMeasurement.StopMeasure("Overall reading takes");
                return (firmwareInfo, 0);
            }
            finally
            {
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Determines whether this instance can read the specified stream.
        /// </summary>
        /// <param name="stream">The source stream.</param>
        protected override bool InnerValidate(Stream stream)
        {
            stream.Position = 0;

            try
            {
                var identifierBuffer = new byte[8];

                stream.Position = 0;
                var numberOfReadedBytes = stream.Read(identifierBuffer, 0, 8); //read the first 8 bytes of the file

                if (numberOfReadedBytes != 8)
                {
                    throw new InvalidDataException(FormattableString.Invariant(
                        $"Could not get the file identifier of the passed file, because of a wrong stream length {numberOfReadedBytes}, should be at least {8}).")); 
                }

                return Encoding.UTF8.GetString(identifierBuffer, 0, identifierBuffer.Length)
                    .Trim('\0')
                    .Equals(HeaderIdentifier);
            }
            finally
            {
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Gets the fas zip archive.
        /// </summary>
        /// <param name="compositeMetadata">The composite metadata.</param>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        private FASFileArchive GetArchivedSuiteDataZip(CompositeMetadata compositeMetadata, Stream stream)
        {
            // Get and extract the File Block Section with the zipped FAS file format
            var memoryStream = new MemoryStream();

            if (!ExtractFileBlockFromStream(compositeMetadata, stream, memoryStream, FASFileHeaderIdentifier))
            {
                return null;
            }

            var archiveMeasurement = new Measurement(true);
            var fileArchive = new FASFileArchive(memoryStream, ZipArchiveMode.Read, false); 
            archiveMeasurement.StopMeasure("Creating the File archive takes");

            return fileArchive;
        }

        /// <summary>
        /// Extracts the file block section with the passed blockname from the passed stream.
        /// </summary>
        /// <param name="compositeMetadata">The composite metadata.</param>
        /// <param name="sourceStream">The source stream.</param>
        /// <param name="destinationStream">The destination stream.</param>
        /// <param name="blockName">The header identifier.</param>
        private bool ExtractFileBlockFromStream(CompositeMetadata compositeMetadata,
            Stream sourceStream,
            Stream destinationStream,
            string blockName)
        {
            if (string.IsNullOrWhiteSpace(blockName))
            {
                throw new ArgumentNullException(nameof(blockName));
            }

            if (compositeMetadata == null)
            {
                throw new ArgumentNullException(nameof(compositeMetadata));
            }

            var fileHeader = compositeMetadata.GetFileBlock(blockName);

            if (fileHeader == null)
                return false;

            if (fileHeader.Offset == 0)
                throw new ArgumentException("FileHeader (block) could not be extracted.", nameof(compositeMetadata));

            var buffer = new byte[fileHeader.Length];
            sourceStream.Position = fileHeader.Offset;

            var numberOfReadedBytes = sourceStream.Read(buffer, 0, (int)fileHeader.Length);
            if (numberOfReadedBytes != fileHeader.Length)
            {
                throw new InvalidDataException(FormattableString.Invariant(
                    $"The header could not be extracted, because the read length ({numberOfReadedBytes}) was wrong (should be: {(int)fileHeader.Length})."));
            }

            destinationStream.Write(buffer, 0, (int)fileHeader.Length);
            destinationStream.Position = 0;
            return true;
        }
    }
}
