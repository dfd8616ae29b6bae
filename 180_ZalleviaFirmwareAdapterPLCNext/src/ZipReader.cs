/*
 * Reads a PLCnext firmware package, which is a zip holding a .raucb image and a metadata.json
 * file. Read copies the input into a temporary file, opens it as an archive, checks that both
 * entries exist, deserializes and version-checks the metadata, and maps it into an
 * AdapterFirmwareInfo with products, localized release notes and compatibility metadata.
 * InnerValidate performs only the entry check. GetStream opens the archive directly on the
 * caller's stream and returns the .raucb entry's content.
 */
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Zallevia.Firmware.Adapter.PLCNext
{
    public class ZipReader : FirmwareReaderBase, IFirmwareReader2
    {
        public ZipReader()
            : base()
        {
            // Registers the extension with the base class so this reader is chosen for .zip files.
            SupportedFileFormats.Add(".zip");
        }

        public override (AdapterFirmwareInfo, ReaderResult) Read(Stream stream, string name, bool calculateCrc = true)
        {
            AdapterFirmwareInfo info = null;

            // The temporary file is removed in the finally block, whether reading succeeds or
            // throws.
            var tempFile = Path.GetTempFileName();
            try
            {
                // Rewinds only when possible, so a stream that was already read from still gets
                // copied from its start.
                if (stream.CanSeek)
                    stream.Position = 0;

                using (var fileStream = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite))
                {
                    stream.CopyTo(fileStream);
                    // The copy leaves the file position at its end, so it must be reset before the
                    // archive reads the file.
                    fileStream.Position = 0;
                    using (var archive = new ZipArchive(fileStream, ZipArchiveMode.Read))
                    {
                        // This check sits outside the inner try, so this message reaches the
                        // caller without the metadata-parsing wrapper.
                        if (!ContainsNecessaryFiles(archive))
                            throw new Exception("Incompatible firmware");

                        PLCNextMetadata metadata;
                        try
                        {
                            using (var metadataStream = GetMetadataZipArchiveEntry(archive).Open())
                            using (var metadataReader = new StreamReader(metadataStream))
                                metadata = JsonConvert.DeserializeObject<PLCNextMetadata>(metadataReader.ReadToEnd());

                            // Version parsing needs at least major and minor, so "1" throws here
                            // while "1.3" passes; "0.9" and "2.0" both fail the range check below.
                            var metadataFormatVersion = new Version(metadata.FormatVersion);
                            if (metadataFormatVersion >= new Version(2, 0) || metadataFormatVersion < new Version(1, 0))
                                throw new ArgumentOutOfRangeException("Version", metadata.FormatVersion, "Only version 1.x is currently supported!");

                            info = CreateAdapterInfo(metadata);
                            info.Checksum = calculateCrc ? Crc32.GetFromStream(stream) : 0;
                            info.FileName = name;
                        }
                        catch (Exception ex)
                        {
                            // Any failure in this block, including a bad version string, bad JSON
                            // or a missing array, is rethrown with the original exception kept as
                            // the inner exception.
                            throw new Exception("Metadata parsing failed due to invalid or corrupted data", ex);
                        }
                    }
                }
            }
            finally
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
            }

            return (info, ReaderResult.Success);
        }

        public Stream GetStream(Stream stream)
        {
            // The archive is opened without leaveOpen and is not disposed here; the returned
            // stream wraps the opened entry together with its length.
            var archive = new ZipArchive(stream, ZipArchiveMode.Read);
            var firmwareArchiveEntry = GetFirmwareArchiveEntry(archive);
            return new ZipEntryStream(firmwareArchiveEntry.Open(), firmwareArchiveEntry.Length);
        }

        protected override bool InnerValidate(Stream stream)
        {
            // leaveOpen is true, so disposing the archive leaves the caller's stream open.
            using (var archive = new ZipArchive(stream, ZipArchiveMode.Read, true))
            {
                return ContainsNecessaryFiles(archive);
            }
        }

        private static bool ContainsNecessaryFiles(ZipArchive archive)
        {
            // Only the extension is checked, so a .raucb entry in any folder satisfies this.
            if (archive.Entries.All(en => Path.GetExtension(en.FullName) != ".raucb"))
                return false;

            if (GetMetadataZipArchiveEntry(archive) == null)
                return false;

            return true;
        }

        private static ZipArchiveEntry GetMetadataZipArchiveEntry(ZipArchive archive)
        {
            // The suffix match also accepts names such as "x_metadata.json", and the first
            // matching entry in archive order wins.
            return archive.Entries.FirstOrDefault(en => en.FullName.EndsWith(@"metadata.json"));
        }

        private static ZipArchiveEntry GetFirmwareArchiveEntry(ZipArchive archive)
        {
            return archive.Entries.FirstOrDefault(en => en.FullName.EndsWith(".raucb"));
        }

        private static AdapterFirmwareInfo CreateAdapterInfo(PLCNextMetadata metadata)
        {
            var info = new AdapterFirmwareInfo()
            {
                Version = metadata.FirmwareVersion
            };

            // Each device becomes one product identifier, with ProductFamily mapped to
            // ProductGroup and OrderCode to TypeCode.
            foreach (var supportedDevice in metadata.SupportedDevices)
            {
                var productIdentifier = new ProductIdentifier()
                {
                    ProductGroup = supportedDevice.ProductFamily,
                    TypeCode = supportedDevice.OrderCode,
                    PartNumber = supportedDevice.PartNumber
                };

                info.ProductIdentifiers.Add(productIdentifier);
            }

            foreach (var note in metadata.ReleaseNotes)
            {
                // The Language value may carry a file extension: "de-DE.txt" becomes "de-de",
                // whose culture gives "de", so every note is keyed by a neutral two-letter
                // culture.
                var cultureInfoString = Path.GetFileNameWithoutExtension(note.Language).ToLowerInvariant();
                var language = CultureInfo.GetCultureInfo(cultureInfoString).TwoLetterISOLanguageName;

                var localization = new Localization()
                {
                    Language = CultureInfo.GetCultureInfo(language)
                };
                // The note text is stored under the fixed key "releasenotes" in its language's
                // localization.
                localization.LocalizationEntry.Add("releasenotes", note.Description);

                info.Localizations.Add(localization);
            }
            // Compatibilities for PLCNext Fimrware packages
            // It will added in toplevel metadata of the overlayer(zip)
            // List of List of compatibilities (key: DeviceParameter, value: Constraint)
            var metadataOfList = new ListMetadata();
            // Builds a list of lists: one inner list per compatibility group, each holding
            // composite entries with "DeviceParameter" and "Constraint".
            foreach (var compItems in metadata.CompatibilityList)
            {
                var listsOfcompatibilities = new ListMetadata();
                foreach (var item in compItems.Compatibility)
                {
                    // Each compatibility Item has to contain key&value
                    var entry = new CompositeMetadata();
                    entry.Entries.Add("DeviceParameter", new SingleMetadata(item.DeviceParameter));
                    entry.Entries.Add("Constraint", new SingleMetadata(item.Constraint));
                    // add current Item to list
                    listsOfcompatibilities.Entries.Add(entry);
                }
                // add the whole list containing compatibilities to global metadata
                metadataOfList.Entries.Add(listsOfcompatibilities);
            }
            // Compatibilities
            info.Metadata.Entries.Add("Compatibilities", metadataOfList);

            return info;
        }
    }
}
