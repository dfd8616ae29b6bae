/*
 * Reads a .app package, opened as an archive through SevenZipExtractor, and turns the
 * app_info.json inside it into an AdapterAppInfo. Read hashes the stream, derives a file id from
 * the hash and optionally a CRC, then checks the archive for the metadata entry. It extracts and
 * deserializes that entry into AppInfo and maps it through CreateAdapterInfo before stamping the
 * hash, id, CRC and file name on the result. InnerValidate reuses the same entry check without
 * parsing, and both lookups use one suffix match, so validation and reading agree on which entry
 * counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.App.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;
using Newtonsoft.Json;
using SevenZipExtractor;

namespace Zallevia.App.Adapter.PLCNext
{
    public class AppReader : AppReaderBase
    {
        // required filenames:
        private readonly string _appInfoFileName = "app_info.json";

        private readonly string _supportedAppPackageFileExtension = ".app";

        public AppReader()
        {
            SupportedFileFormats.Add(_supportedAppPackageFileExtension);
        }

        /// <summary>
        /// When it returns, the result is always Success; failures surface as exceptions instead.
        /// </summary>
        public override (AdapterAppInfo, ReaderResult) Read(Stream stream, string name,
            bool calculateCrc = true)
        {
            AdapterAppInfo adapterAppInfo;

            // Create the hash for the app package.
            var hash = HashGenerator.ComputeHash(stream);
            var fileId = HashGenerator.ComputeGuidFromHash(hash);

            // With calculateCrc false, Checksum ends up 0.
            var crc = calculateCrc ? Crc32.GetFromStream(stream) : 0;
            var zipFile = new ArchiveFile(stream);

            try
            {
                // Thrown outside the inner try, so this message is not wrapped in the parsing
                // error.
                if (!ContainsNecessaryFiles(zipFile))
                {
                    throw new Exception("Incompatible application");
                }

                try
                {
                    // Read app information and parse it into an object.
                    var appInfoZipEntry = GetMetadataZipArchiveEntry(zipFile);

                    AppInfo appInfo;
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var reader = new StreamReader(memoryStream))
                        {
                            appInfoZipEntry.Extract(memoryStream);
                            // Extract leaves the position at the end of the written data; without
                            // the reset, ReadToEnd would return an empty string and no AppInfo
                            // would be read.
                            memoryStream.Position = 0; // Reset the stream position to the start.
                            appInfo = JsonConvert.DeserializeObject<AppInfo>(reader.ReadToEnd());
                        }
                    }

                    adapterAppInfo = CreateAdapterInfo(appInfo);
                    adapterAppInfo.Checksum = crc;
                    adapterAppInfo.UniqueId = fileId;
                    adapterAppInfo.FileName = name;
                    adapterAppInfo.Hash = hash;
                }
                catch (Exception e)
                {
                    // Wraps failures from extraction, deserialization and CreateAdapterInfo,
                    // including its validation messages, keeping the original as InnerException.
                    throw new Exception("Parsing of appInfo failed due to invalid or corrupted data", e);
                }
            }
            finally
            {
                ((IDisposable) zipFile)?.Dispose();
            }

            return (adapterAppInfo, ReaderResult.Success);
        }

        /// <inheritdoc cref="ValidatePackage" />
        protected override bool InnerValidate(Stream stream)
        {
            using (var archive = new ArchiveFile(stream))
            {
                return ContainsNecessaryFiles(archive);
            }
        }

        /// <summary>
        /// Matches by suffix, so an entry in any folder, or one named myapp_info.json, satisfies
        /// the check.
        /// </summary>
        private bool ContainsNecessaryFiles(ArchiveFile archive)
        {
            // exit early if app_info.json was not found
            if (!archive.Entries.Any(en => en.FileName.EndsWith(_appInfoFileName)))
            {
                return false;
            }

            return true;
        }

        private Entry GetMetadataZipArchiveEntry(ArchiveFile archive)
        {
            // When several entries end with the name, the first in archive entry order wins.
            return archive.Entries.FirstOrDefault(en => en.FileName.EndsWith(_appInfoFileName));
        }

        private static AdapterAppInfo CreateAdapterInfo(
            AppInfo appInfo)
        {
            // A JSON without the plcnextapp key, or with it set to null, stops here.
            if (appInfo.PlcNextApp == null)
            {
                throw new Exception("Missing property 'plcnextapp' in appInfo");
            }

            var adapterAppInfo = new AdapterAppInfo()
            {
                Version = appInfo.PlcNextApp.Version,
            };
            if (string.IsNullOrEmpty(appInfo.PlcNextApp.Manufacturer))
            {
                throw new Exception("'manufacturer' of app must not be null or empty");
            }
            adapterAppInfo.Manufacturer = appInfo.PlcNextApp.Manufacturer;

            // Name, like Version and Identifier, is copied without any check and may be null.
            adapterAppInfo.Name = appInfo.PlcNextApp.Name;

            // Add target field of app_info.json to list of ProductIdentifiers
            var targets = appInfo.PlcNextApp.Target?.Split(new[] {','});
            if (targets == null || targets.Length == 0)
            {
                throw new Exception(
                    "Property 'plcnextapp.target' must contain comma-separated 'supported products', e.g. 'CEPE-H8GB-128GB-M1'");
            }

            // A first entry without '-' marks a product group: "G1,AB-1,CD-2" yields two
            // identifiers with group G1 and type codes AB-1 and CD-2, while "AB-1,CD-2" yields the
            // same type codes with no group. An empty target gives one empty entry that becomes a
            // group with no type codes.
            var productGroupLeadsEntries = !targets.First().Contains("-");
            IEnumerable<string> targetsList;
            if (!productGroupLeadsEntries)
            {
                targetsList = targets;
            }
            else
            {
                targetsList = targets.Skip(1);
            }

            foreach (var target in targetsList)
            {
                var prodIdentifier = new ProductIdentifier()
                {
                    ProductGroup = productGroupLeadsEntries ? targets[0] : null,
                    TypeCode = target,
                    PartNumber = null,
                };
                adapterAppInfo.ProductIdentifiers.Add(prodIdentifier);
            }

            var minFirmwareVersionString = appInfo.PlcNextApp.MinFirmwareVersion;
            adapterAppInfo.Identifier = appInfo.PlcNextApp.Identifier;

            // An empty or missing minimum firmware leaves MinFirmwareVersion unset and adds no
            // metadata entry.
            if (!string.IsNullOrEmpty(minFirmwareVersionString))
            {
                adapterAppInfo.MinFirmwareVersion = minFirmwareVersionString;
                adapterAppInfo.Metadata.Entries.Add("MinFirmwareVersion",
                    new SingleMetadata(minFirmwareVersionString));
            }

            return adapterAppInfo;
        }
    }
}
