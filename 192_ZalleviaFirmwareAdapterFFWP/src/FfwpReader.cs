/*
 * Turns a binary package stream into an AdapterFirmwareInfo, and answers whether a stream starts
 * with the expected four-character identifier. GetContainer parses a header and then as many
 * images as the header counts. Read then checks the CRC and the identifier and flattens the header
 * and every image into keyed metadata. It then requires all images to agree on their module codes
 * and version, maps those module codes to product identifiers through the static table, and builds
 * release notes in two cultures. Read and InnerValidate both reset the stream to position 0 when
 * they finish, so other readers can reuse the same stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.FFWP
{
    /// <summary>
    /// Reader for *.ffwp files
    /// </summary>
    public class FfwpReader : FirmwareReaderBase
    {
        /// <summary>
        /// Gets a container object, which binary representation of the ffwp file is filled with
        /// the information from the file.
        /// </summary>
        /// <param name="input"> Stream representation of a ffwp file.</param>
        /// <returns> Object, which reflects the ffwp-file.</returns>
        public Container GetContainer(Stream input)
        {
            // Parsing must begin at the first byte. Header and every Image are built from the same
            // stream one after another, so each relies on the previous read having left the
            // position at the start of the next structure.
            input.Position = 0;
            var header = new Header(input);

            var images = new List<Image>();
            // The loop runs from 1 to ImageCnt inclusive, so it reads exactly ImageCnt images, and
            // none when the count is 0. An ImageCnt of 3 gives the passes i = 1, 2 and 3.
            for (var i = 1; i < header.ImageCnt + 1; i++)
            {
                images.Add(new Image(input));
            }

            // The images are kept in file order, and Read later uses their list index as the
            // suffix of each per-image metadata key.
            return new Container(header, images);
        }

        /// <summary>
        /// Reader for *.ffwp files
        /// </summary>
        public FfwpReader()
        {
            // Adds the extension to the base class's list of supported formats. Each new instance
            // adds it once.
            this.SupportedFileFormats.Add(".ffwp");
        }

        /// <summary>
        /// Gets a firmware info object, which is filled with
        /// the information from the ffwp file.
        /// </summary>
        /// <param name="stream"> Ffwp file.</param>
        /// <param name="name">Name of the package file.</param>
        /// <param name="calculateCrc"> Load the crc32 or not.</param>
        /// <returns> The firmware info and the reader result.</returns>
        public override (AdapterFirmwareInfo, ReaderResult) Read(Stream stream, string name, bool calculateCrc = true)
        {
            // Created outside the try block so it can be returned after the finally has reset the
            // stream.
            var firmwareInfo = new AdapterFirmwareInfo();

            // GetContainer also sets position 0, but this makes the try block start from a known
            // state.
            stream.Position = 0;
            // There is no catch. Every exception thrown below (CRC mismatch, wrong identifier,
            // zero images, unknown module code) reaches the caller, and the finally still rewinds
            // the stream.
            try
            {
                var container = this.GetContainer(stream);

                // When calculateCrc is false, no checksum is computed and crc32 stays 0, and the
                // condition below skips the comparison. When it is true, the checksum starts at
                // the header's CrcStartByte offset, so bytes before that offset are left out of
                // the stored CRC.
                var crc32 = (uint)(calculateCrc ? Crc32.GetFromStream(stream, container.Header.CrcStartByte) : 0);

                // A mismatch aborts the whole read with an exception rather than returning a
                // ReaderResult value.
                if (calculateCrc && !crc32.Equals(container.Header.Crc32))
                {
                    throw new Exception("The calculated crc does not match with the crc given in the file");
                }

                // This check runs after the CRC check. A file with a wrong identifier and a bad
                // CRC therefore fails with the CRC message when calculateCrc is true, and with
                // this message when it is false.
                if (container.Header.FileIdentifier != "FFWP")
                {
                    throw new Exception("FileTypeIdentifier " + container.Header.FileIdentifier + " not supported!");
                }

                // Moves the stream just past the header. The image offsets recorded below are
                // computed from HeaderSize and the image sizes, not read from this position.
                stream.Position = container.Header.HeaderSize;

                // The top-level keys here do not begin with "imageMetadata", so the per-image
                // filters used later never pick them up.
                firmwareInfo.Metadata.Entries.Add(
                    "fileTypeIdentifier",
                    new SingleMetadata(metadata: container.Header.FileIdentifier));
                firmwareInfo.Metadata.Entries.Add(
                    "version",
                    new SingleMetadata(metadata: container.Header.Version.ToString()));
                firmwareInfo.Metadata.Entries.Add(
                    "headerSize",
                    new SingleMetadata(container.Header.HeaderSize.ToString()));
                firmwareInfo.Metadata.Entries.Add(
                    "imageCount",
                    new SingleMetadata(container.Header.ImageCnt.ToString()));

                // This check comes after the header entries are added, but throwing discards
                // firmwareInfo, so a package with zero images never yields partial metadata.
                if (container.Header.ImageCnt == 0)
                {
                    throw new Exception("The ffwp-file must contain at least one image!");
                }

                // Running byte offset of each image, assuming the images sit back to back after
                // the header. With HeaderSize 64 and image sizes 1000 and 500, the recorded
                // offsets are 64 and 1064.
                var byteposition = container.Header.HeaderSize;
                foreach (var image in container.Images)
                {
                    // Zero-based position of the image in the container. It becomes the key
                    // suffix, giving imageMetadata0, imageMetadata1 and so on.
                    var imageIndex = container.Images.IndexOf(image);
                    // Holds every field of one image as strings, plus the computed offset and the
                    // module-code map built below.
                    var imageMetadata = new CompositeMetadata();
                    imageMetadata.Entries.Add(
                        "blobCount",
                        new SingleMetadata(image.Header.BlobCnt.ToString()));
                    imageMetadata.Entries.Add(
                        "description",
                        new SingleMetadata(image.Header.Description.Value));
                    imageMetadata.Entries.Add(
                        "headerSize",
                        new SingleMetadata(image.Header.HeaderSize.ToString()));
                    imageMetadata.Entries.Add(
                        "history",
                        new SingleMetadata(image.Header.History.Value));
                    imageMetadata.Entries.Add(
                        "imageSize",
                        new SingleMetadata(image.Header.ImageSize.ToString()));
                    imageMetadata.Entries.Add(
                        "imageVersion",
                        new SingleMetadata(image.Header.Version.ToString()));
                    imageMetadata.Entries.Add(
                        "imageIdentifier",
                        new SingleMetadata(image.Header.ImageIdentifier));
                    // Stores the offset before it is advanced, so each image records where it
                    // starts rather than where it ends.
                    imageMetadata.Entries.Add("imageOffset", new SingleMetadata(byteposition.ToString()));

                    // Advances by this image's ImageSize so the next image's offset follows
                    // directly after it.
                    byteposition += image.Header.ImageSize;
                    // Maps each module code to a list of its distinct hardware revisions, all
                    // taken from this image's compatibility list.
                    var compositMetadata = new CompositeMetadata();
                    // Iterates up to the list's declared EntryCnt and indexes Entries directly, so
                    // the entry count must not exceed the number of parsed entries.
                    for (var i = 0; i < image.CompatibilityList.EntryCnt; i++)
                    {
                        var moduleCode =
                            image.CompatibilityList.Entries[i].ModuleCode.ToString();
                        var hwRev =
                            image.CompatibilityList.Entries[i].HwRev.ToString();

                        // Groups revisions by module code. The compatibility entries (7, 1), (7,
                        // 2), (7, 1) and (9, 1) give key "7" with ["1", "2"] and key "9" with
                        // ["1"].
                        if (compositMetadata.Entries.TryGetValue(moduleCode, out var hwRevision))
                        {
                            // Adds a revision only when it is not already in the list, compared as
                            // strings. Only ListMetadata values are stored under these keys in
                            // this method, so the type test always passes here.
                            if (hwRevision is ListMetadata list
                                && !list.Entries.Cast<SingleMetadata>().Any(existing => existing.Metadata.Equals(hwRev)))
                            {
                                list.Entries.Add(new SingleMetadata(hwRev));
                            }
                        }
                        else
                        {
                            // First time this module code is seen in this image, so a new list is
                            // started with the current revision as its only entry.
                            var listMetaData = new ListMetadata("Hardware revisions for modules");
                            listMetaData.Entries.Add(new SingleMetadata(hwRev));
                            compositMetadata.Entries.Add(
                                key: moduleCode,
                                value: listMetaData);
                        }
                    }

                    // GetFullyCompatibleVersionAndModuleList and GetReleaseNotes both look this
                    // map up later by the exact key "moduleCodes".
                    imageMetadata.Entries.Add("moduleCodes", compositMetadata);
                    // These indexed keys are how the later steps find the per-image entries, by
                    // filtering on the "imageMetadata" prefix.
                    firmwareInfo.Metadata.Entries.Add(string.Format("imageMetadata{0}", imageIndex), imageMetadata);
                }

                // Gives null module codes when any image's module-code set or version string
                // differs from the first image's. Otherwise it gives the shared module codes and
                // the shared version.
                var (moduleCodes, version) =
                    GetFullyCompatibleVersionAndModuleList(firmwareInfo.Metadata.Entries
                        .Where(kv => kv.Key.StartsWith("imageMetadata")).Select(kv => kv.Value));
                // Incompatible images are reported as a result code, not an exception. The partly
                // filled firmwareInfo is dropped, and the finally still rewinds the stream.
                if (moduleCodes == null)
                {
                    return (null, ReaderResult.ModulesIncompatible);
                }

                // The package version is the common image version string, not the container
                // header's Version, which is kept only in the metadata.
                firmwareInfo.Version = version;
                // Throws when any shared module code has no entry in DeviceFamilyDictionary, so an
                // unknown module code fails the whole read.
                firmwareInfo.ProductIdentifiers = this.GetProductIdentifiers(moduleCodes);

                // Release notes are generated once per culture from the same per-image metadata.
                // Each call builds its own ReleaseNotes instance, so the English and German texts
                // do not share state.
                var localization = new Localization { Language = CultureInfo.GetCultureInfo("en") };
                localization.LocalizationEntry.Add(
                    key: "releasenotes",
                    value: this.GetReleaseNotes(firmwareInfo.Metadata.Entries.Where(kv => kv.Key.StartsWith("imageMetadata")).Select(kv => kv.Value), localization.Language));

                firmwareInfo.Localizations.Add(localization);

                // Reuses the variable for a second, independent Localization object. The first one
                // is already stored in Localizations, so reassigning does not affect it.
                localization = new Localization { Language = CultureInfo.GetCultureInfo("de") };
                localization.LocalizationEntry.Add(
                    key: "releasenotes",
                    value: this.GetReleaseNotes(firmwareInfo.Metadata.Entries.Where(kv => kv.Key.StartsWith("imageMetadata")).Select(kv => kv.Value), localization.Language));

                firmwareInfo.Localizations.Add(localization);

                firmwareInfo.FileName = name;
                // This checksum covers the stream from offset 0 and is computed even when
                // calculateCrc is false. It therefore differs from the header CRC check, which
                // starts at CrcStartByte.
                firmwareInfo.Checksum = Crc32.GetFromStream(stream, 0);
            }
            finally
            {
                stream.Position = 0;
            }

            // Reached only when no exception was thrown and the modules were compatible.
            return (firmwareInfo, ReaderResult.Success);
        }

        /// <summary>
        /// Validates whether the input stream is readable by the ffwp reader.
        /// </summary>
        /// <param name="stream">The stream to validate.</param>
        /// <returns>True if readable by ffwp reader, else false.</returns>
        protected override bool InnerValidate(Stream stream)
        {
            // Only the first four bytes are inspected. That is exactly the length of the expected
            // identifier.
            var header = new byte[4];

            stream.Position = 0;
            // The return value of Read is not checked, so on a stream shorter than four bytes the
            // unread slots keep their zero value.
            stream.Read(header, 0, header.Length);

            // NUL characters are trimmed from both ends, so zero padding around a shorter
            // identifier does not take part in the comparison.
            var fileIdentifier = Encoding.UTF8.GetString(header, 0, header.Length).Trim((char)0);
            // Rewinds so that Read or another reader can start parsing from the beginning after
            // validation.
            stream.Position = 0;

            // The comparison is ordinal and case-sensitive, so a lower-case identifier is
            // rejected. This matches the check in Read.
            return fileIdentifier.Equals("FFWP");
        }

        /// <summary>
        /// Lookup from a module code, in the decimal string form produced by ModuleCode.ToString()
        /// in Read, to the product identifiers it stands for. Several keys map to equal identifiers
        /// and some keys list more than one identifier, which is why GetProductIdentifiers removes
        /// duplicates. The same table is passed to ReleaseNotes in GetReleaseNotes.
        /// </summary>
        private static readonly Dictionary<string, List<ProductIdentifier>> DeviceFamilyDictionary = new Dictionary<string, List<ProductIdentifier>>()
        {
            {"8321", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-PN-M12","8086607","CPX-AP-I")}},
            {"8322", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-PB-M12","8086608","CPX-AP-I")}},
            {"8323", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-EP-M12","8086610","CPX-AP-I")}},
            {"8324", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-EC-M12","8086609","CPX-AP-I")}},
            {"8325", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-EC-M12-EX2-CS","8189858","CPX-AP-I")}},
            {"8326", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-CCB-M12","8232030","CPX-AP-I")}},
            {"8196", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4DI4DO-M8-3P","8086601","CPX-AP-I")}},
            {"8197", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4DI4DO-M12-5P","8086603","CPX-AP-I")}},
            {"8198", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4DI-M8-3P","8086605","CPX-AP-I")}},
            {"8199", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DI-M8-3P","8086600","CPX-AP-I")}},
            {"8200", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DI-M12-5P","8086602","CPX-AP-I")}},
            {"8201", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8205", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8206", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8207", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8208", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8209", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8210", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8211", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8212", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8213", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4IOL-M12","8086604","CPX-AP-I")}},
            {"8202", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4AI-U-I-RTD-M12","8086606","CPX-AP-I")}},
            {"8500", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4AI4AO-U-I-M12","8179442","CPX-AP-I")}},
            {"8501", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-16DI-M8-3P","8179434","CPX-AP-I")}},
            {"8502", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-16DI-M12-5P","8179435","CPX-AP-I")}},
            {"8504", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-16NDI-M8-3P","8179440","CPX-AP-I")}},
            {"8505", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DO-M8-3P","8179438","CPX-AP-I")}},
            {"8506", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DO-M12-5P","8179439","CPX-AP-I")}},
            {"8507", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-16DIO-M8-3P","8179436","CPX-AP-I")}},
            {"8508", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-16DIO-M12-5P","8179437","CPX-AP-I")}},
            {"8510", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-16NDIO-M12-5P","8179441","CPX-AP-I")}},
            {"8511", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DI-M12-5P-EX2-CS","8190931","CPX-AP-I")}},
            {"8512", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4DI4DO-M12-5P-EX2-CS","8190932","CPX-AP-I")}},
            {"8513", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4AI-U-I-RTD-M12-EX2-CS","8190375","CPX-AP-I")}},
            {"8514", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DI-M8-3P-A","8224142","CPX-AP-I")}},
            {"8515", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DI-M8-3P-EX2","8240112","CPX-AP-I")}},
            {"8516", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4DI4DO-M8-3P-EX2","8240113","CPX-AP-I")}},
            {"8517", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-8DI-M12-5P-EX2","8240114","CPX-AP-I")}},
            {"8518", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4DI4DO-M12-5P-EX2","8240115","CPX-AP-I")}},
            {"8519", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-I-4DI-M8-3P-EX2","8240117","CPX-AP-I")}},
            {"12414", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-EPLI","8129250","CPX-AP-A")}},
            {"12415", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-EPLI-S","8129249","CPX-AP-A")}},
            {"12417", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-PN-M12","8129241","CPX-AP-A")}},
            {"12418", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-PN-CU","8129245","CPX-AP-A")}},
            {"12419", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-PN-FO","8129246","CPX-AP-A")}},
            {"12420", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-PB-M12","8129242","CPX-AP-A")}},
            {"12421", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-EP-M12","8129244","CPX-AP-A")}},
            {"12422", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-EC-M12","8129243","CPX-AP-A")}},
            {"12288", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-32DI-D-M12-5P","8129116","CPX-AP-A")}},
            {"12289", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-16DI-D-M12-5P","8129112","CPX-AP-A")}},
            {"12290", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-12DI4DO-M12-5P","8129111","CPX-AP-A")}},
            {"12291", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-12DI4DO-M8-4P","8129105","CPX-AP-A")}},
            {"12292", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-12DI4DO-PI","8129108","CPX-AP-A")}},
            {"12293", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8DO-M12-5P","8129110","CPX-AP-A")}},
            {"12294", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8DO-M8-3P","8129104","CPX-AP-A")}},
            {"12295", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8DO-PI","8129107","CPX-AP-A")}},
            {"12296", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4AI-U-I-RTD-M12","8129113","CPX-AP-A")}},
            {"12297", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8DI-M12-5P","8129109","CPX-AP-A")}},
            {"12298", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8DI-M8-3P","8129103","CPX-AP-A")}},
            {"12299", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8DI-PI","8129106","CPX-AP-A")}},
            {"12300", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12301", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12302", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12303", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12304", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12305", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12306", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12307", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12308", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12309", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4IOL-M12","8129114","CPX-AP-A")}},
            {"12310", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-16DI-M8-3P","8129115","CPX-AP-A")}},
            {"12311", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-6FDI3FDO-PS-M12-5P","8129117","CPX-AP-A")}},
            {"12312", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-6FDI3FDO-CS-M12-5P","8254141","CPX-AP-A")}},
            {"12313", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-6FDI3FDO-FS-M12-5P","8257503","CPX-AP-A")}},
            {"12314", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8HDO-M12-5P","8175409","CPX-AP-A")}},
            {"12315", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4AO-U-I-M12-5P","8212544","CPX-AP-A")}},
            {"12316", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4AO-U-I-PI","8213754","CPX-AP-A")}},
            {"12317", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8AI-TC-M12-5P","8213761","CPX-AP-A")}},
            {"12318", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-8AI-TC-PI","8213768","CPX-AP-A")}},
            {"12319", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-A-4AI-P","8224361","CPX-AP-A")}},

            {"16384", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-L-16NDI-PI","8176326","CPX-AP-L")}},
            {"16385", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-L-16NDI8NDO-PI","8176415","CPX-AP-L")}},
            {"16386", new List<ProductIdentifier> {new ProductIdentifier("CPX-AP-L-16DIO-PI","8273869","CPX-AP-L")}},

            {"12356", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5","8154036","Pneumatics")}},
            {"12352", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5-CB","8154037","Pneumatics")}},
            {"12358", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5-F3","8203597","Pneumatics")}},
            {"12353", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5-F3-CB","8154038","Pneumatics")}},
            {"12357", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5-F4","8154039","Pneumatics")}},
            {"12354", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5-F4-CB","8154040","Pneumatics")}},
            {"12355", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5-F5-CB","8154041","Pneumatics")}},
            {"12359", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-X5-F5","8233919","Pneumatics")}},
            {"12370", new List<ProductIdentifier> {new ProductIdentifier("VMPA-AP-EPL-G","8137156","Pneumatics")}},
            {"12371", new List<ProductIdentifier> {new ProductIdentifier("VMPA-AP-EPL-E","8137154","Pneumatics")}},
            {"8203", new List<ProductIdentifier> {new ProductIdentifier("VAEM-L1-S-12-AP","8081922","Pneumatics")}},
            {"8204", new List<ProductIdentifier> {new ProductIdentifier("VAEM-L1-S-24-AP","8081923","Pneumatics")}},
            {"8224", new List<ProductIdentifier> {new ProductIdentifier("VMPAL-EPL-AP","8087171","Pneumatics")}},
            {"8226", new List<ProductIdentifier> {new ProductIdentifier("VABA-S6-1-AP","8152356","Pneumatics")}},
            {"8225", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-BV-V4A","8000870","Pneumatics")}},
            {"8234", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-BV-V4B","8000870","Pneumatics")}},
            {"8231", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-API","8000870","Pneumatics")}},
            {"8232", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-API","8000870","Pneumatics")}},
            {"8233", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-APA","8000870","Pneumatics")}},
            {"8228", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-VE-VBH","8000870","Pneumatics")}},
            {"8229", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-VE-VBL","8000870","Pneumatics")}},
            {"8230", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-VE-RZVFH","8000870","Pneumatics")}},
            {"8235", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-VE-RZVFL","8000870","Pneumatics")}},
            {"8236", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-VP-VH","8000870","Pneumatics")}},
            {"8237", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-VE-VCH","8000870","Pneumatics")}},
            {"8238", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-VE-VCL","8000870","Pneumatics")}},
            {"8243", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-E12-CTED","8000870","Pneumatics")}},
            {"8244", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-BV-V01S4B","8000870","Pneumatics")}},
            {"8272", new List<ProductIdentifier>
            {
                new ProductIdentifier("VABF-S6-1-__-G12-CB","8130722","Pneumatics"),
                new ProductIdentifier("VABF-S6-1-__-G12-CB","8104041","Pneumatics"),
                new ProductIdentifier("VABF-S6-1-__-G12-CB","8104042","Pneumatics"),
            } },
            {"8273", new List<ProductIdentifier>
            {
                new ProductIdentifier("VABF-S6-1-__-G12-CB1","8130722","Pneumatics"),
                new ProductIdentifier("VABF-S6-1-__-G12-CB1","8104043","Pneumatics"),
                new ProductIdentifier("VABF-S6-1-__-G12-CB1","8104044","Pneumatics"),
            } },
            {"8274", new List<ProductIdentifier> {new ProductIdentifier("VABV-S6-1Q-G38-CB-T5","8068610","Pneumatics")}},
            {"8275", new List<ProductIdentifier> {new ProductIdentifier("VABV-S6-1Q-G38-CB1-T5","8068609","Pneumatics")}},
            {"8276", new List<ProductIdentifier> {new ProductIdentifier("VABV-S4-12HS-G-CB-2T5","8068912","Pneumatics")}},
            {"8277", new List<ProductIdentifier> {new ProductIdentifier("VABV-S4-2HS-G18-CB-2T5","8068913","Pneumatics")}},
            {"8278", new List<ProductIdentifier>
            {
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8130722","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8067140","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8067141","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8067142","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8067143","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8067144","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8067145","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8088778","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8088779","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8088780","Pneumatics"),
                new ProductIdentifier("VABF-S4-2-V2B1-G38-CB-__","8088781","Pneumatics"),
            } },
            {"8285", new List<ProductIdentifier> {new ProductIdentifier("VMPA1-FB-EMS-8","533360","Pneumatics")}},
            {"8286", new List<ProductIdentifier> {new ProductIdentifier("VMPA1-FB-EMG-8","533361","Pneumatics")}},
            {"8287", new List<ProductIdentifier> {new ProductIdentifier("VMPA2-FB-EMS-D2-4","543332","Pneumatics")}},
            {"8288", new List<ProductIdentifier> {new ProductIdentifier("VMPA2-FB-EMG-D2-4","543334","Pneumatics")}},
            {"8289", new List<ProductIdentifier> {new ProductIdentifier("VMPA1-FB-EMS-D2-8","543331","Pneumatics")}},
            {"8290", new List<ProductIdentifier> {new ProductIdentifier("VMPA1-FB-EMG-D2-8","543333","Pneumatics")}},
            {"8291", new List<ProductIdentifier> {new ProductIdentifier("VMPA-AP-EPL-EU-PS-1","8156850","Pneumatics")}},
            {"8292", new List<ProductIdentifier> {new ProductIdentifier("VMPA2-FB-EMG-4","537984","Pneumatics")}},
            {"8293", new List<ProductIdentifier> {new ProductIdentifier("VMPA2-FB-EMS-4","537983","Pneumatics")}},
            {"8294", new List<ProductIdentifier> {new ProductIdentifier("VMPA14-FB-EMG-D2-8","8066767","Pneumatics")}},
            {"8295", new List<ProductIdentifier> {new ProductIdentifier("VMPA14-FB-EMS-D2-8","8066766","Pneumatics")}},
            {"8296", new List<ProductIdentifier> {new ProductIdentifier("VMPA14-FB-EMG-8","8066765","Pneumatics")}},
            {"8297", new List<ProductIdentifier> {new ProductIdentifier("VMPA14-FB-EMS-8","8066764","Pneumatics")}},
            {"8298", new List<ProductIdentifier> {new ProductIdentifier("VMPA-FB-EMG-P5","8111882","Pneumatics")}},
            {"8299", new List<ProductIdentifier> {new ProductIdentifier("VMPA1-FB-EMG-8-S","8108543","Pneumatics")}},
            {"8300", new List<ProductIdentifier> {new ProductIdentifier("VMPA1-FB-EMG-D2-8-S","8108545","Pneumatics")}},
            {"8301", new List<ProductIdentifier> {new ProductIdentifier("VMPA14-FB-EMG-8-S","8108547","Pneumatics")}},
            {"8302", new List<ProductIdentifier> {new ProductIdentifier("VMPA14-FB-EMG-D2-8-S","8108549","Pneumatics")}},
            {"8303", new List<ProductIdentifier>
            {
                new ProductIdentifier("VMPA-FB-PS-__","550808","Pneumatics"),
                new ProductIdentifier("VMPA-FB-PS-__","541085","Pneumatics"),
                new ProductIdentifier("VMPA-FB-PS-__","541086","Pneumatics"),
                new ProductIdentifier("VMPA-FB-PS-__","541087","Pneumatics"),
            } },
            {"8304", new List<ProductIdentifier>
            {
                new ProductIdentifier("VPPM-6TA-L-1-F-0L10H__","550808","Pneumatics"),
                new ProductIdentifier("VPPM-6TA-L-1-F-0L10H__","542219","Pneumatics"),
                new ProductIdentifier("VPPM-6TA-L-1-F-0L10H__","542222","Pneumatics"),
            } },
            {"8305", new List<ProductIdentifier>
            {
                new ProductIdentifier("VPPM-8TA-L-1-F-0L10H__C1","550808","Pneumatics"),
                new ProductIdentifier("VPPM-8TA-L-1-F-0L10H__C1","572409","Pneumatics"),
                new ProductIdentifier("VPPM-8TA-L-1-F-0L10H__C1","572412","Pneumatics"),
            } },
            {"8306", new List<ProductIdentifier>
            {
                new ProductIdentifier("VPPM-6TA-L-1-F-0L6H__","550808","Pneumatics"),
                new ProductIdentifier("VPPM-6TA-L-1-F-0L6H__","542218","Pneumatics"),
                new ProductIdentifier("VPPM-6TA-L-1-F-0L6H__","542221","Pneumatics"),
            } },
            {"8307", new List<ProductIdentifier>
            {
                new ProductIdentifier("VPPM-8TA-L-1-F-0L6H__C1","550808","Pneumatics"),
                new ProductIdentifier("VPPM-8TA-L-1-F-0L6H__C1","572408","Pneumatics"),
                new ProductIdentifier("VPPM-8TA-L-1-F-0L6H__C1","572411","Pneumatics"),
            } },
            {"8308", new List<ProductIdentifier>
            {
                new ProductIdentifier("VPPM-6TA-L-1-F-0L2H__","550808","Pneumatics"),
                new ProductIdentifier("VPPM-6TA-L-1-F-0L2H__","542217","Pneumatics"),
                new ProductIdentifier("VPPM-6TA-L-1-F-0L2H__","542220","Pneumatics"),
            } },
            {"8309", new List<ProductIdentifier>
            {
                new ProductIdentifier("VPPM-8TA-L-1-F-0L2H__C1","550808","Pneumatics"),
                new ProductIdentifier("VPPM-8TA-L-1-F-0L2H__C1","572407","Pneumatics"),
                new ProductIdentifier("VPPM-8TA-L-1-F-0L2H__C1","572410","Pneumatics"),
            } },
            {"8310", new List<ProductIdentifier> {new ProductIdentifier("VMPA-P-RP","559638","Pneumatics")}},
            {"8311", new List<ProductIdentifier> {new ProductIdentifier("VTOM-D-E4-P-L-L-CS","8189562","Pneumatics")}},
            {"8312", new List<ProductIdentifier> {new ProductIdentifier("VABV-D-C10-Q10-8-DV","740603","Pneumatics")}},
            {"8315", new List<ProductIdentifier> {new ProductIdentifier("SmartEPD_ASIC","8000870","Pneumatics")}},
            {"8319", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-BV-V4C","8000870","Pneumatics")}},
            {"8352", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E34-APA","8000870","Pneumatics")}},
            {"8353", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E34-API","8000870","Pneumatics")}},
            {"8354", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E34-API","8000870","Pneumatics")}},
            {"8355", new List<ProductIdentifier> {new ProductIdentifier("VAEM-L1-S-24-AP-EX2","8240316","Pneumatics")}},
            {"20480", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M12","8208383","VABX")}},
            {"20481", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-RJ45","8208385","VABX")}},
            {"20482", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M8","8208387","VABX")}},
            {"20483", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M12","8208383","VABX")}},
            {"20484", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-RJ45","8208385","VABX")}},
            {"20485", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M8","8208387","VABX")}},
            {"20486", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M12","8208383","VABX")}},
            {"20487", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-RJ45","8208385","VABX")}},
            {"20488", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M8","8208387","VABX")}},
            {"20489", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M12","8208383","VABX")}},
            {"20490", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-RJ45","8208385","VABX")}},
            {"20491", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M8","8208387","VABX")}},
            {"20492", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M12","8208383","VABX")}},
            {"20493", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-RJ45","8208385","VABX")}},
            {"20494", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-P-EL-E12-CTED-MP-M8","8208387","VABX")}},
            {"20544", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M12","8208382","VABX")}},
            {"20545", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-RJ45","8208384","VABX")}},
            {"20546", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M8","8208386","VABX")}},
            {"20547", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M12","8208382","VABX")}},
            {"20548", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-RJ45","8208384","VABX")}},
            {"20549", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M8","8208386","VABX")}},
            {"20550", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M12","8208382","VABX")}},
            {"20551", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-RJ45","8208384","VABX")}},
            {"20552", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M8","8208386","VABX")}},
            {"20553", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M12","8208382","VABX")}},
            {"20554", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-RJ45","8208384","VABX")}},
            {"20555", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M8","8208386","VABX")}},
            {"20556", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M12","8208382","VABX")}},
            {"20557", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-RJ45","8208384","VABX")}},
            {"20558", new List<ProductIdentifier> {new ProductIdentifier("VABX-A-S-EL-E12-CTED-MP-M8","8208386","VABX")}},
        };

        /// <summary>
        /// Walks the per-image metadata and accepts it only if every qualifying image has the same
        /// set of module-code keys and the same version string as the first qualifying image. It
        /// returns (null, empty) on the first difference. Images that lack the expected metadata
        /// types are skipped without error. With no qualifying image at all, it returns an empty
        /// list and an empty string rather than null, and GetProductIdentifiers then yields no
        /// identifiers.
        /// </summary>
        private static (IList<string> moduleCodes, string imageVersion) GetFullyCompatibleVersionAndModuleList(IEnumerable<IMetadata> imageData)
        {
            var moduleCodesList = new List<string>();
            var imageVersionString = string.Empty;
            // True until the first qualifying image has set the reference module codes and
            // version. Every later image is compared against that reference.
            var IsInitial = true;
            foreach (var data in imageData)
            {
                if (data is CompositeMetadata image)
                {
                    // First throws InvalidOperationException if the key is missing. Every image
                    // entry built in Read contains "moduleCodes", so it is found for those
                    // entries.
                    var moduleCodesKv = image.Entries.First(entry => entry.Key.Equals("moduleCodes"));
                    if (moduleCodesKv.Value is CompositeMetadata moduleCodesMetadata)
                    {
                        var imageVersion = image.Entries.First(entry => entry.Key.Equals("imageVersion"));
                        if (imageVersion.Value is SingleMetadata imageVersionMetadata)
                        {
                            // Compares counts first. Together with the membership check below this
                            // amounts to set equality, because keys within one image are unique.
                            // The reference {7, 9} matches {9, 7} but not {7} or {7, 9, 11}.
                            if (!IsInitial && moduleCodesMetadata.Entries.Keys.Count != moduleCodesList.Count)
                            {
                                return (null, string.Empty);
                            }

                            // On the first image the keys become the reference list. On later
                            // images every key must already be in it, or the images are reported
                            // as incompatible.
                            foreach (var key in moduleCodesMetadata.Entries.Keys)
                            {
                                if (IsInitial)
                                {
                                    // Keys of a single image are already distinct, so this test
                                    // only keeps the reference list free of duplicates.
                                    if (!moduleCodesList.Contains(key))
                                    {
                                        moduleCodesList.Add(key);
                                    }
                                }
                                else
                                {
                                    if (!moduleCodesList.Contains(key))
                                    {
                                        return (null, string.Empty);
                                    }
                                }
                            }

                            // The first image fixes the version. A later image with a different
                            // string, for example "1.2" against "1.3", makes the whole package
                            // incompatible. The strings must match exactly.
                            if (IsInitial)
                            {
                                imageVersionString = imageVersionMetadata.Metadata;
                            }
                            else if (imageVersionString != imageVersionMetadata.Metadata)
                            {
                                return (null, string.Empty);
                            }

                            // Cleared only after an image has passed every check, so the reference
                            // comes from the first image that had both metadata types.
                            IsInitial = false;
                        }
                    }
                }
            }

            // The module codes come out in the key order of the first qualifying image.
            return (moduleCodesList, imageVersionString);
        }

        /// <summary>
        /// Builds one release-note text for a culture by feeding each image's history text,
        /// together with its module-code-to-revisions map, to a fresh ReleaseNotes built on
        /// DeviceFamilyDictionary. Images are added in the order of the enumerated metadata, and
        /// the result is the ReleaseNotes object's string form.
        /// </summary>
        private string GetReleaseNotes(IEnumerable<IMetadata> imageData, CultureInfo language)
        {
            var releaseNotes = new ReleaseNotes(DeviceFamilyDictionary);
            foreach (var data in imageData)
            {
                if (data is CompositeMetadata image)
                {
                    // Looked up with First, so an image entry without a "history" key throws. Read
                    // always adds one.
                    var imageHistoryKv = image.Entries.First(entry => entry.Key.Equals("history"));
                    if (imageHistoryKv.Value is SingleMetadata imageHistory)
                    {
                        // The as cast yields null when the value is not a CompositeMetadata, and
                        // that image is then skipped. First still throws when the key is absent.
                        var moduleData = image.Entries.First(entry => entry.Key.Equals("moduleCodes")).Value as CompositeMetadata;
                        if (moduleData != null)
                        {
                            // Rebuilt for each image, so one image's compatibility data never
                            // leaks into another image's release note.
                            var compatibilityList = new Dictionary<string, List<string>>();
                            foreach (var moduleCode in moduleData.Entries)
                            {
                                //ignore module ids and just add mc as key
                                var listItems = new List<string>();
                                // Add throws on a duplicate key. The keys come from another keyed
                                // collection, so they are already unique.
                                compatibilityList.Add(moduleCode.Key, listItems);
                                // The explicit cast throws InvalidCastException if a module code
                                // holds anything other than a ListMetadata. Read only ever stores
                                // lists here.
                                foreach (var entry in ((ListMetadata)moduleCode.Value).Entries.OfType<SingleMetadata>())
                                {
                                    listItems.Add(entry.Metadata);
                                }
                            }

                            // The image's history text is the note body. The map gives each module
                            // code its hardware revisions, for example "7" with ["1", "2"].
                            releaseNotes.AddReleaseNote(imageHistory.Metadata, compatibilityList, language);
                        }
                    }
                }
            }

            // All images have been added to the one ReleaseNotes instance before it is turned into
            // a string.
            return releaseNotes.ToString();
        }

        /// <summary>
        /// Maps the shared module codes to a list of distinct product identifiers, keeping
        /// first-seen order. Two identifiers count as the same when their product group, part
        /// number and type code are all equal.
        /// </summary>
        private List<ProductIdentifier> GetProductIdentifiers(IEnumerable<string> moduleCodes)
        {
            var productGroups = new List<string>();
            var productIdentifiers = new List<ProductIdentifier>();
            foreach (var moduleCode in moduleCodes)
            {
                // Any code missing from the table aborts the read with an exception, instead of
                // being skipped.
                if (!DeviceFamilyDictionary.ContainsKey(moduleCode))
                {
                    throw new Exception("module code not found: " + moduleCode);
                }

                // A single code can contribute several identifiers, because some table entries
                // list more than one.
                var identifierSet = DeviceFamilyDictionary[moduleCode];
                foreach (var productIdentifier in identifierSet.Where(productIdentifier => !productGroups.Contains(productIdentifier.ProductGroup)))
                {
                    productGroups.Add(productIdentifier.ProductGroup);
                }

                // Removes duplicates across module codes. If two codes map to equal identifiers,
                // only the first is kept, so the codes "8205" and "8206" together contribute one
                // identifier.
                foreach (var productNeutral in identifierSet.Where(pn => !productIdentifiers.Any(p => p.ProductGroup.Equals(pn.ProductGroup) && p.PartNumber.Equals(pn.PartNumber) && p.TypeCode.Equals(pn.TypeCode))))
                {
                    productIdentifiers.Add(productNeutral);
                }
            }

            // Empty when no module codes were passed in. This happens when no image carried the
            // expected metadata.
            return productIdentifiers;
        }
    }
}
