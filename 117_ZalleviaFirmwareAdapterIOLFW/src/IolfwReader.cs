/*
 * Reads firmware packages stored as zip archives that hold an XML description. Validate checks the
 * extension and whether the first entry whose name ends in "xml" deserializes. Read deserializes
 * that entry and copies its version, checksum, localized descriptions and metadata into an
 * AdapterFirmwareInfo. The stream overloads rewind the stream before and after use and open the
 * archive with leaveOpen, so the caller keeps ownership of the stream. The path overloads open and
 * dispose the file themselves.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.IOLFW
{
    public class IolfwReader : IFirmwareReader
    {
        /// <summary>
        /// Validate compares this list with Path.GetExtension, which keeps the leading dot, so only
        /// ".iolfw" can match there; List.Contains compares case-sensitively.
        /// </summary>
        public List<string> SupportedFileFormats => new List<string> { "iolfw", ".iolfw" };

        public (AdapterFirmwareInfo package, ReaderResult result) Read(string filePath, bool calculateCrc = true)
        {
            var fileName = Path.GetFileName(filePath);
            using var fileStream = File.OpenRead(filePath);
            var result = Read(fileStream, fileName, calculateCrc);
            // FilePath is set only here, so callers of the stream overload get a package without
            // it.
            result.package.FilePath = filePath;
            return result;
        }

        /// <summary>
        /// Exceptions from unpacking or parsing reach the caller, since the finally block only
        /// restores the position. ReaderResult.Ok is the only result this method returns.
        /// </summary>
        public (AdapterFirmwareInfo package, ReaderResult result) Read(Stream stream, string name, bool calculateCrc = true)
        {
            var package = new AdapterFirmwareInfo();
            stream.Position = 0; // Switch back in front so the stream can actually be processed
            try
            {
                var iolfwFile = UnpackIolfw(stream, name);

                package.FileName = name;
                package.Version = iolfwFile.DocumentInfo.version;
                package.Checksum = iolfwFile.crc;

                foreach (var fwDescription in iolfwFile.MetaInfo.FWDescriptionCollection)
                {
                    var localization = new Localization
                    {
                        Language = CultureInfo.GetCultureInfo(fwDescription.lang),
                        LocalizationEntry = {{ fwDescription.lang, fwDescription.description }}
                    };
                    package.Localizations.Add(localization);
                }

                var metadata = new CompositeMetadata();
                package.Metadata = metadata.AddIolfwDataInformation(iolfwFile);

                return (package, ReaderResult.Ok);
            }
            finally
            {
                stream.Position = 0; // Switch back in front so the stream can actually be used again
            }
        }

        public bool Validate(string filePath)
        {
            var fileName = Path.GetFileName(filePath);
            var extension = Path.GetExtension(filePath);
            if (!SupportedFileFormats.Contains(extension))
            {
                return false;
            }
            using var fileStream = File.OpenRead(filePath);
            return Validate(fileStream, fileName);
        }

        public bool Validate(Stream stream, string name)
        {
            stream.Position = 0; // Switch back in front so the stream can actually be processed

            try
            {
                // see https://stackoverflow.com/questions/7226230/file-is-locked-by-ziparchive
                using var archive = new ZipArchive(stream, ZipArchiveMode.Read, true);
                // Only the first entry whose name ends in "xml" is checked; a missing entry, a
                // null parse result or any exception makes the file invalid.
                var metadataEntry = archive.Entries.FirstOrDefault(e => e.Name.EndsWith("xml"));
                if (metadataEntry != null)
                {
                    var valid = ParseMetadataXml(metadataEntry.Open()) != null;
                    stream.Position = 0; // Switch back in front so the stream can actually be used again
                    return valid;
                }
            }
            catch(Exception)
            {
            }

            // A successful parse resets the position itself before returning; every other path
            // resets it here.
            stream.Position = 0; // Switch back in front so the stream can actually be used again
            return false;
        }

        private IOLinkFWData UnpackIolfw(Stream stream, string name)
        {
            using var archive = new ZipArchive(stream, ZipArchiveMode.Read, true);
            var metadataEntry = archive.Entries.FirstOrDefault(e => e.Name.EndsWith("xml"));
            return ParseMetadataXml(metadataEntry?.Open());
        }

        private IOLinkFWData ParseMetadataXml(Stream stream)
        {
            var serializer = new XmlSerializer(typeof(IOLinkFWData));
            // Disposing here closes the entry stream that the caller opened, once deserialization
            // finishes.
            using var input = stream;
            using var reader = XmlReader.Create(stream);
            return (IOLinkFWData)serializer.Deserialize(reader);
        }
    }
}
