/*
 * Reads firmware container files in two XML layouts and turns them into an AdapterFirmwareInfo.
 * InnerValidate rewinds the stream and picks a layout by the first distinctive element. A
 * parameterdatalist element goes to ParseHeadForValidationFb3X. A firmware element (version absent
 * or "1") followed by a head element goes to ParseHeadForValidationFb4X. Read walks the same
 * stream and hands the parameterdatalist element to ParseXmlElementFb3X and its chain of Load
 * helpers, or the firmware element to ParseXmlElementFb4X, then computes a CRC32 over the whole
 * stream. Both layouts map device names through the shared DeviceFamilyDictionary, and both entry
 * points leave the stream at position 0 when they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Xml;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.CPX.Profinet
{
    public class Reader : FirmwareReaderBase
    {
        /// <summary>
        /// Maps the text of a DeviceType value (parameterdatalist layout) or of a device-family
        /// element (firmware/head layout) to the product identifiers that are added to the result.
        /// Lookup uses the default case-sensitive string comparer, so the key must match exactly.
        /// Every identifier in the matched list is added. A value with no key adds nothing, and
        /// Read then reports InvalidData.
        /// </summary>
        private static readonly Dictionary<string, List<ProductIdentifier>> DeviceFamilyDictionary =
            new Dictionary<string, List<ProductIdentifier>>
            {
                {"CPX-FB33", new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB33", "548755", "CPX")
                    }
                },
                {"CPX-FB34", new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB34", "548751", "CPX")
                    }
                },
                {"CPX-FB35", new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB35", "548749", "CPX")
                    }
                },
                {"30", new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB43", "8110369", "CPX")
                    }
                },
                {"31", new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB44", "8110370", "CPX")
                    }
                },
                {"32", new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB45", "8110371", "CPX")
                    }
                },
            };

        public Reader()
        {
            // Registers the six file extensions this reader accepts; how the list is consulted is
            // up to the base class.
            SupportedFileFormats.Add(".fb33f");
            SupportedFileFormats.Add(".fb34f");
            SupportedFileFormats.Add(".fb35f");
            SupportedFileFormats.Add(".fb43f");
            SupportedFileFormats.Add(".fb44f");
            SupportedFileFormats.Add(".fb45f");
        }

        protected override bool InnerValidate(Stream stream)
        {
            // Validation may be called on a stream that was already read, so parsing always starts
            // from the beginning.
            stream.Position = 0;
            try
            {
                // Comments, whitespace and processing instructions are dropped, so every node seen
                // below is an element, end element or text.
                using (var reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, IgnoreProcessingInstructions = true }))
                {
                    bool isFound = false;
                    do
                    {
                        // Reaching the end of the document before a known root or a head element
                        // means the file is not recognised.
                        if (!reader.Read()) return false;
                        // The parameterdatalist match ignores case, and it wins as soon as it is
                        // met, even after a firmware element.
                        if (reader.NodeType == XmlNodeType.Element && reader.Name.Equals("parameterdatalist", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return ParseHeadForValidationFb3X(reader);
                        }
                        // The firmware element is only checked once. A version attribute other
                        // than "1" rejects the file, while a missing attribute is accepted.
                        if (!isFound && reader.NodeType == XmlNodeType.Element && reader.Name == "firmware")
                        {
                            var version = reader.GetAttribute("version");
                            if (version != null && version != "1") return false;
                            isFound = true;
                        }
                    } while (!isFound || (reader.NodeType != XmlNodeType.Element || reader.Name != "head"));

                    return ParseHeadForValidationFb4X(reader);
                }
            }
            catch (Exception)
            {
                // Any XML or parsing exception means the stream is not in a supported layout, so
                // it is reported as invalid rather than thrown.
                return false;
            }
            finally
            {
                // Rewinds even after a failure, so the caller can hand the same stream to another
                // reader or to Read.
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Parses the metadata and computes the checksum. Parsing exceptions are not caught here,
        /// so a malformed file throws to the caller; the finally block still rewinds the stream.
        /// The result is InvalidData whenever no product identifier was recognised, for example
        /// when the device family is not in DeviceFamilyDictionary.
        /// </summary>
        public override (AdapterFirmwareInfo, ReaderResult) Read(Stream stream, string name, bool calculateCrc = true)
        {
            var adapterFirmwareInfo = new AdapterFirmwareInfo();
            var doneParsing = false;

            stream.Position = 0;
            try
            {
                using (var reader = XmlReader.Create(stream, new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, IgnoreProcessingInstructions = true }))
                {
                    // Read is called before doneParsing is tested, so one extra node is consumed
                    // after parsing ends; nothing after that point is used.
                    while (reader.Read() && !doneParsing)
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (reader.Name.Equals("firmware", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // ParseXmlElementFb4X returns false only when the document
                                    // ends before the closing head tag. It returns true both at
                                    // the end of head and when the device family is unknown.
                                    doneParsing = ParseXmlElementFb4X(reader, adapterFirmwareInfo);
                                    if (!doneParsing)
                                    {
                                        throw new Exception("Error while parsing 'fb33f'-file '" + name + "'");
                                    }
                                }

                                // After ParseXmlElementFb4X the reader stands on a later node such
                                // as head, so this second check cannot also fire on the firmware
                                // element.
                                if (reader.Name.Equals("parameterdatalist", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    doneParsing = ParseXmlElementFb3X(reader, adapterFirmwareInfo);
                                    if (!doneParsing)
                                    {
                                        throw new Exception("Error while parsing 'fb33f'-file '" + name + "'");
                                    }
                                }
                                break;
                            case XmlNodeType.EndElement:
                                // A closing head tag met at this level also ends the loop.
                                if (reader.Name.Equals("head", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    doneParsing = true;
                                }
                                break;
                        }
                    }
                }
                adapterFirmwareInfo.FileName = name;
                // The XmlReader has moved the stream, so it is rewound before the CRC is taken
                // over the full file contents.
                stream.Position = 0;
                // When calculateCrc is false the checksum is stored as 0 instead of reading the
                // stream a second time.
                adapterFirmwareInfo.Checksum = calculateCrc ? Crc32.GetFromStream(stream) : 0;
                return !adapterFirmwareInfo.ProductIdentifiers.Any()
                    ? (adapterFirmwareInfo, ReaderResult.InvalidData)
                    : (adapterFirmwareInfo, ReaderResult.Success);
            }
            finally
            {
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Validates the parameterdatalist layout by looking for an A element whose N attribute is
        /// exactly "Firmware" before the closing ParameterDataList tag. The return value depends
        /// only on elementsInXml. elementsToBeExpanded only decides when the inner scan over the
        /// firmware entries stops early. The method returns false if the document ends first, or if
        /// an entry inside the Firmware array does not meet the checks below.
        /// </summary>
        private bool ParseHeadForValidationFb3X(XmlReader reader)
        {
            var finished = false;
            var elementsInXml = new List<string> { "Firmware" };
            var elementsToBeExpanded = new List<string> { "DeviceType", "Date", "SWRevision" };

            while (reader.Read() && !finished)
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (reader.Name == "A")
                        {
                            var subelement = reader.GetAttribute("N");
                            if (subelement != null && subelement.Equals("Firmware"))
                            {
                                elementsInXml.Remove("Firmware");

                                // The Firmware array is scanned through a subtree reader so the
                                // scan cannot run past its closing tag.
                                using (var subtreeReader = reader.ReadSubtree())
                                {
                                    subtreeReader.Read(); //skip first/parent tag

                                    var isFinished = false;
                                    while (subtreeReader.Read())
                                    {
                                        if (isFinished) return false; //if we already read the firmware header, we should never enter the while again

                                        if (!reader.Name.Equals("C")) return false; //all elements in the firmware head should be "C"

                                        subelement = reader.GetAttribute("N");
                                        // Each firmware entry must carry an N attribute starting
                                        // with "Firmware"; the prefix check is case-sensitive.
                                        if (subelement == null || !subelement.StartsWith("Firmware")) return false;

                                        while (subtreeReader.Read())
                                        {
                                            if (!elementsToBeExpanded.Any())
                                            {
                                                break; //no need to get all entries
                                            }
                                            subelement = reader.GetAttribute("N");
                                            if (elementsToBeExpanded.Contains(subelement))
                                            {
                                                elementsToBeExpanded.Remove(reader.Name);
                                            }
                                        }
                                        isFinished = true;
                                    }
                                }
                            }
                            // Moves the main reader on to the next A sibling, so later A arrays
                            // are also inspected for the Firmware entry.
                            reader.ReadToNextSibling("A");
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == "ParameterDataList")
                        {
                            finished = true;
                        }
                        break;
                }
            }
            return elementsInXml.Count == 0;
        }

        /// <summary>
        /// Reads the parameterdatalist layout. The only children accepted are an S element named
        /// containerversion and an A element named firmware. Any other node name throws, and that
        /// includes an end tag &lt;/S&gt;, because it has the name S but no N attribute. S must
        /// therefore be written as an empty element. Parsing ends successfully once the firmware
        /// array has been loaded; false means the document ended first.
        /// </summary>
        private bool ParseXmlElementFb3X(XmlReader reader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            //This function expects that the reader parameter has just been set to the start-element "parameterdatalist"
            while (reader.Read())
            {
                var tagName = reader.Name;
                string nameAttribute;
                switch (tagName)
                {
                    case "S":
                        nameAttribute = reader.GetAttribute("N");
                        if (nameAttribute == null || !nameAttribute.Equals("containerversion", StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw new Exception("Name attribute for S not supported: " + nameAttribute);
                        }
                        var containerVersion = reader.GetAttribute("V");
                        // The container version is stored as given; a missing V attribute passes
                        // null into the metadata.
                        adapterFirmwareInfo.Metadata.Entries.Add("containerversion", new SingleMetadata(containerVersion));
                        break;
                    case "A":
                        nameAttribute = reader.GetAttribute("N");
                        if (nameAttribute == null || !nameAttribute.Equals("firmware",
                                StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw new Exception("Name attribute for S not supported: " + nameAttribute);
                        }
                        // Reads the rest of the document. LoadFirstFirmwareHeaderFb3X does not
                        // stop at the end of the array, so nothing with an element may follow the
                        // single firmware entry.
                        var innerFirmwareMetadata = LoadFirstFirmwareHeaderFb3X(reader, adapterFirmwareInfo);
                        adapterFirmwareInfo.Metadata.Entries.Add("innerFirmwareInfo", innerFirmwareMetadata);
                        return true;
                    default:
                        throw new Exception("Found unexpected xml-tag " + tagName);
                }
            }
            return false;
        }

        /// <summary>
        /// Expects exactly one firmware entry in the firmware array. For the first element met, a C
        /// element must have an N attribute starting with "firmware" in any case.
        /// LoadFirmwareHeader then consumes that element's contents. Any later element anywhere in
        /// the remaining document throws. The return value is the header metadata, or null when no
        /// element follows.
        /// </summary>
        private static CompositeMetadata LoadFirstFirmwareHeaderFb3X(XmlReader reader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            var firstFirmwareEntryFound = false;
            CompositeMetadata compositeMetadata = null;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // Only a C element sets the flag, so this check is what forbids a second
                    // firmware entry.
                    if (firstFirmwareEntryFound)
                    {
                        throw new Exception("Only one firmware information should be contained in the firmwares section");
                    }

                    if (reader.Name == "C")
                    {
                        //now we should find one firmware header
                        var innerName = reader.GetAttribute("N");

                        if (innerName == null || !innerName.StartsWith("firmware", StringComparison.InvariantCultureIgnoreCase))
                        {
                            throw new Exception("Name of first firmware did not start with 'firmware', instead: " + innerName);
                        }
                        firstFirmwareEntryFound = true;
                    }

                    // Called for the first element whether or not it is a C, and it reads up to
                    // the matching closing C tag.
                    compositeMetadata = LoadFirmwareHeader(reader, adapterFirmwareInfo);
                }
            }
            return compositeMetadata;
        }
        /// <summary>
        /// Collects one firmware header until the first closing C tag (any case) at this level. The
        /// nested arrays are read by helpers through subtree readers, so their inner C end tags are
        /// consumed there and do not end this loop. Most S values go into the returned composite.
        /// DeviceType, Date and SWRevision instead write straight into adapterFirmwareInfo;
        /// SWRevision is written to both.
        /// </summary>
        private static CompositeMetadata LoadFirmwareHeader(XmlReader reader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            var compositeMetadataInnerFirmware = new CompositeMetadata();
            while (reader.Read())
            {
                // Stops at the first closing C tag the loop sees.
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name.Equals("c", StringComparison.InvariantCultureIgnoreCase))
                {
                    //we are done
                    break;
                }

                var name = reader.Name;
                switch (name)
                {
                    case "A":
                        var inner = reader.GetAttribute("N");
                        switch (inner)
                        {
                            case "ReleaseNotes":
                                using (var subtreeReader = reader.ReadSubtree())
                                {
                                    reader.Read();
                                    // The release-notes array is handed on whole; each C entry
                                    // inside it becomes one Localization.
                                    LoadReleaseNotes(subtreeReader, adapterFirmwareInfo);
                                }
                                break;
                            case "ModuleCodes":
                                using (var subtreeReader = reader.ReadSubtree())
                                {
                                    reader.Read();
                                    var moduleCodesMetadata = LoadModuleCodes(subtreeReader);
                                    // The module codes are stored at the top level of the
                                    // metadata, not inside the returned header composite.
                                    adapterFirmwareInfo.Metadata.Entries.Add("moduleCodes", moduleCodesMetadata);
                                }
                                break;
                            case "Data":
                                // The Data array is skipped, not parsed. The reader advances to
                                // the closing tag of the Data array.
                                var dataDepth = reader.Depth;
                                // An empty Data element has no end tag, so the reader must not
                                // advance, or it would skip past the following sibling.
                                if (!reader.IsEmptyElement)
                                {
                                    // Skips every node until the closing tag at the Data element's
                                    // own depth, so nested elements with the same names are passed
                                    // over too.
                                    while (reader.Read() && !(reader.NodeType == XmlNodeType.EndElement && reader.Depth == dataDepth))
                                    {
                                    }
                                }
                                break;
                        }
                        break;
                    case "S":
                        var nameAttribute = reader.GetAttribute("N");
                        var valueAttribute = reader.GetAttribute("V");
                        // An S entry missing N or V is ignored instead of being stored with a null
                        // value.
                        if (nameAttribute == null || valueAttribute == null) continue;
                        switch (nameAttribute)
                        {
                            case "StructVersion":
                                compositeMetadataInnerFirmware.Entries.Add("StructVersion", new SingleMetadata(valueAttribute));
                                break;
                            case "DeviceName":
                                compositeMetadataInnerFirmware.Entries.Add("DeviceName", new SingleMetadata(valueAttribute));
                                break;
                            case "DeviceType":
                                // An unknown device type is only logged. No identifiers are added,
                                // which makes Read return InvalidData unless another entry
                                // supplied them.
                                if (!DeviceFamilyDictionary.ContainsKey(valueAttribute))
                                {
                                    Console.WriteLine("device-family not found: " + valueAttribute);
                                    continue;
                                }
                                foreach (var productIdentifier in DeviceFamilyDictionary[valueAttribute])
                                {
                                    adapterFirmwareInfo.ProductIdentifiers.Add(productIdentifier);
                                }
                                break;
                            case "Filename":
                                compositeMetadataInnerFirmware.Entries.Add("Filename", new SingleMetadata(valueAttribute));
                                break;
                            case "Date":
                                try
                                {
                                    // The value is parsed with invariant-culture rules and stored
                                    // as the short date string of the current culture, so the
                                    // stored text depends on the machine's locale.
                                    var localizedDate =
                                        new SingleMetadata(
                                            DateTime.Parse(valueAttribute, CultureInfo.InvariantCulture).ToShortDateString());
                                    adapterFirmwareInfo.Metadata.Entries.Add("date", localizedDate);
                                }
                                catch
                                {
                                }
                                break;
                            case "SWRevision":
                                // The software revision doubles as the firmware version shown for
                                // the whole file.
                                adapterFirmwareInfo.Version = valueAttribute;
                                compositeMetadataInnerFirmware.Entries.Add("SWRevision",
                                    new SingleMetadata(valueAttribute));
                                break;
                            case "HWRevisions":
                                compositeMetadataInnerFirmware.Entries.Add("HWRevisions",
                                    new SingleMetadata(valueAttribute));
                                break;
                            case "ProtocolName":
                                compositeMetadataInnerFirmware.Entries.Add("ProtocolName",
                                    new SingleMetadata(valueAttribute));
                                break;
                        }
                        break;
                }
            }
            return compositeMetadataInnerFirmware;
        }

        /// <summary>
        /// Walks the ReleaseNotes array until its closing A tag and passes each C entry's subtree
        /// to LoadReleaseNote. Entries are added in document order, one Localization per C.
        /// </summary>
        private static void LoadReleaseNotes(XmlReader reader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            //Expecting: (element)-c(hildren)
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name.Equals("A", StringComparison.InvariantCultureIgnoreCase))
                {
                    //done
                    break;
                }
                
                if (reader.NodeType == XmlNodeType.Element && reader.Name.Equals("C", StringComparison.InvariantCultureIgnoreCase))
                {
                    using (var subTreeReader = reader.ReadSubtree())
                    {
                        reader.Read();
                        LoadReleaseNote(subTreeReader, adapterFirmwareInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one composite per C entry, keyed by that entry's N attribute, each holding
        /// moduleCode and subModuleCode. Every node visited before the closing A tag must carry a
        /// non-blank N attribute, or the method throws. That includes the opening A element, which
        /// the subtree reader returns first.
        /// </summary>
        private static CompositeMetadata LoadModuleCodes(XmlReader reader)
        {
            var compositeMetadata = new CompositeMetadata();
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name.Equals("A", StringComparison.InvariantCultureIgnoreCase))
                {
                    //done
                    break;
                }

                var singleModuleCode = new CompositeMetadata();
                var nameAttribute = reader.GetAttribute("N");
                if (string.IsNullOrWhiteSpace(nameAttribute))
                {
                    throw new Exception("Name of module code tag was null or empty!");
                }

                // Only C elements produce an entry; other nodes that passed the name check are
                // ignored.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "C")
                {
                    using (var subTreeReader = reader.ReadSubtree())
                    {
                        reader.Read();
                        LoadModuleCode(subTreeReader, singleModuleCode);
                    }
                    // The entry is added after its subtree has been read, so a failure inside
                    // LoadModuleCode leaves no partial entry.
                    compositeMetadata.Entries.Add(nameAttribute, singleModuleCode);
                }
            }
            return compositeMetadata;
        }

        /// <summary>
        /// Reads the ModuleCode and SubModuleCode S values of one entry as unsigned decimals and
        /// stores them back as decimal strings. A missing value stays 0. For example, V="12" for
        /// ModuleCode and no SubModuleCode gives moduleCode "12" and subModuleCode "0". A
        /// non-numeric or negative value makes Convert.ToUInt32 throw.
        /// </summary>
        private static void LoadModuleCode(XmlReader moduleCodeReader, CompositeMetadata moduleCodes)
        {
            uint main = 0;
            uint sub = 0;
            while (moduleCodeReader.Read())
            {
                if (moduleCodeReader.NodeType == XmlNodeType.Element &&
                    moduleCodeReader.Name.Equals("S", StringComparison.InvariantCultureIgnoreCase))
                {
                    var valueName = moduleCodeReader.GetAttribute("N");
                    var value = moduleCodeReader.GetAttribute("V");
                    switch (valueName)
                    {
                        case "ModuleCode":
                            main = Convert.ToUInt32(value);
                            break;
                        case "SubModuleCode":
                            sub = Convert.ToUInt32(value);
                            break;
                    }
                }
            }

            moduleCodes.Entries.Add("moduleCode", new SingleMetadata(main.ToString()));
            moduleCodes.Entries.Add("subModuleCode", new SingleMetadata(sub.ToString()));
        }

        /// <summary>
        /// Reads the Lang and Text S values of one release note into one Localization. Lang and
        /// Text default to empty strings when absent, and a later duplicate overwrites an earlier
        /// one. A Lang value that is not a known culture name makes GetCultureInfo throw
        /// CultureNotFoundException.
        /// </summary>
        private static void LoadReleaseNote(XmlReader releaseNoteReader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            string lang = string.Empty;
            string text = string.Empty;
            while (releaseNoteReader.Read())
            {
                if (releaseNoteReader.NodeType == XmlNodeType.Element && releaseNoteReader.Name == "S")
                {
                    string name = releaseNoteReader.GetAttribute("N");
                    string value = releaseNoteReader.GetAttribute("V");
                    switch (name)
                    {
                        case "Lang":
                            lang = value;
                            break;
                        case "Text":
                            text = value;
                            break;
                    }
                }
            }
            var localization = new Localization {Language = CultureInfo.GetCultureInfo(lang)};
            localization.LocalizationEntry.Add("releasenotes", text);
            adapterFirmwareInfo.Localizations.Add(localization);
        }

        /// <summary>
        /// Reads the firmware/head layout, starting on the firmware element itself so its version
        /// attribute is checked first. Node names are matched case-sensitively, and any name not
        /// listed throws. Elements read with ReadString are left on their end tag, which the next
        /// Read then passes. Returns true at the closing head tag, or early for an unknown device
        /// family. Returns false only if the document ends first.
        /// </summary>
        protected bool ParseXmlElementFb4X(XmlReader reader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            //This function expects that the reader parameter has just been set to the start-element "firmware"
            do
            {
                var tagName = reader.Name;
                switch (tagName)
                {
                    //Check firmware-version
                    case "firmware":
                        var version = reader.GetAttribute("version");
                        // As in validation, a missing version attribute is accepted and only a
                        // value other than "1" is rejected.
                        if (version != null && version != "1")
                        {
                            throw new Exception("Firmware version not supported: " + version);
                        }
                        break;

                    //Identify
                    case "version":
                        adapterFirmwareInfo.Version = reader.ReadString();
                        break;
                    case "device-family":
                        var deviceFamily = reader.ReadString();
                        if (!DeviceFamilyDictionary.ContainsKey(deviceFamily))
                        {
                            Console.WriteLine("device-family not found: " + deviceFamily);
                            // Returning true stops Read without an exception. With no identifiers
                            // added in this layout, Read then reports InvalidData, and anything
                            // after device-family, such as the changelog, is not parsed.
                            return true;
                        }
                        foreach (var productIdentifier in DeviceFamilyDictionary[deviceFamily])
                        {
                            adapterFirmwareInfo.ProductIdentifiers.Add(productIdentifier);
                        }
                        break;

                    //Release notes + date
                    case "changelog":
                        // A changelog without a lang attribute is treated as English, and each
                        // changelog element adds its own Localization.
                        var lang = reader.GetAttribute("lang") ?? "en";
                        var innerText = reader.ReadString();
                        var localization = new Localization { Language = CultureInfo.GetCultureInfo(lang) };
                        localization.LocalizationEntry.Add("releasenotes", innerText);
                        adapterFirmwareInfo.Localizations.Add(localization);
                        break;

                    case "whitelist":
                        var whitelist = new CompositeMetadata();
                        // The whitelist entry is added before its children are read, so an empty
                        // whitelist element still yields an empty composite.
                        adapterFirmwareInfo.Metadata.Entries.Add("whitelist", whitelist);
                        if (reader.IsEmptyElement)
                        {
                            break;
                        }
                        while (reader.Read())
                        {
                            //go to the end of whitelist, but collect attributes of devices whitelisted
                            if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "whitelist")
                            {
                                break; // while loop we are done
                            }

                            // Every child element counts as a whitelisted device, keyed by its key
                            // attribute. The key is required, while match may be missing and is
                            // stored as null.
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                // We are not using reader.Name, as we only care about "device"
                                var device = reader.GetAttribute("key");
                                var match = reader.GetAttribute("match");
                                if (device == null)
                                {
                                    throw new Exception("No key for " + match);
                                }
                                whitelist.Entries.Add(device, new SingleMetadata(match));
                            }
                        }
                        break;

                    case "date":
                        //We need at least one metadata for validation in the Package adapter
                        var dateMetadata = new SingleMetadata(reader.ReadString());
                        // Unlike the parameterdatalist layout, the date text is stored as written,
                        // without parsing or reformatting.
                        adapterFirmwareInfo.Metadata.Entries.Add("date", dateMetadata);
                        break;
                    case "head":
                        // The opening head tag reaches this case too and is simply passed; only
                        // the closing tag ends parsing.
                        if (reader.NodeType == XmlNodeType.EndElement)
                        {
                            return true;
                        }
                        break;
                    default:
                        throw new Exception("Found unexpected xml-tag " + tagName);
                }
            } while (reader.Read());
            return false;
        }

        /// <summary>
        /// Starting just after the opening head element, checks that version, device-family and
        /// changelog elements each appear at least once before the closing head tag. Names are
        /// case-sensitive, the order does not matter, and other elements are ignored. Reaching the
        /// end of the document first leaves items in the list, so the result is false.
        /// </summary>
        private bool ParseHeadForValidationFb4X(XmlReader reader)
        {
            var finished = false;

            var elementsInXml = new List<string>{"version", "device-family", "changelog"};
            while (reader.Read() && !finished)
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (elementsInXml.Contains(reader.Name))
                        {
                            elementsInXml.Remove(reader.Name);
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == "head")
                        {
                            finished = true;
                        }
                        break;
                }
            }
            return elementsInXml.Count == 0;
        }
    }
}
