/*
 * Reads the XML head of a firmware file into an AdapterFirmwareInfo, and separately checks whether
 * a stream has the expected shape. Read walks the nodes from offset zero and hands each element to
 * the virtual ParseXmlElement until the head element closes. It then maps device-family text to
 * product identifiers through a static table, applies a module-code check for one product group,
 * and adds the file name and an optional checksum. InnerValidate and ParseHeadForValidation form a
 * separate path that only tests the root element, its version attribute and three required head
 * children. Read always rewinds the stream when it finishes, whether it succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.Ffwu
{
    /// <summary>
    /// A firmware reader which can read .ffwu files.
    /// </summary>
    public class FfwuReader : FirmwareReaderBase
    { 
        /// <summary>
        /// Maps the exact text of a device-family element to every product identifier it stands
        /// for. Lookups use the default ordinal string match, so "01" or " 1" find nothing. A key
        /// with several entries, such as "16" with four, adds all of them in listed order. Being
        /// static, the table is shared by every instance, and only this class's ParseXmlElement
        /// reads it.
        /// </summary>
        private static readonly Dictionary<string, List<ProductIdentifier>> DeviceFamilyDictionary = 
            new Dictionary<string, List<ProductIdentifier>>
            {
                {
                    "1", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-PB", "4080496", "CPX")
                    }
                },
                {
                    "5", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CECC-LK", "8201111", "CECC"),
                        new ProductIdentifier("CECC-S", "8201112", "CECC")
                    }
                },
                {
                    "6", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB36", "1912451", "CPX")
                    }
                },
                {
                    "8", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB37", "2735960", "CPX")
                    }
                },
                {
                    "14", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CTEU-EP", "2798071", "CTEU")
                    }
                },
                {
                    "16", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CECC-X-M1", "4407603", "CECC"),
                        new ProductIdentifier("CECC-X-M1-MV", "4407605", "CECC"),
                        new ProductIdentifier("CECC-X-M1-MV-S1", "4407606", "CECC"),
                        new ProductIdentifier("CECC-X-M1-YJKP", "4803891", "CECC")
                    }
                },
                {

                    // CPX-E-CEC
                    "18", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-CEC-C1-PN", "4252741", "CPX-E"),
                        new ProductIdentifier("CPX-E-CEC-C1-EP", "4252742", "CPX-E"), 
                        new ProductIdentifier("CPX-E-CEC-M1-PN", "4252743", "CPX-E"),
                        new ProductIdentifier("CPX-E-CEC-M1-EP", "4252744", "CPX-E")        
                    }
                },
                {
                    // VTEM
                    "19",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("VTEM", "8047502", "VTEM")        
                    }
                },
                {
                    // SBRD
                    "20",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("SBRD", "8067301", "SBRD")        
                    }
                },
                {
                    // Bus Module / CPX-E-EP
                    "21", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-EP", "4080499", "CPX-E")
                    }
                },
                {
                    // Bus Module / CPX-E-EC
                    "22", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-EC", "4080498", "CPX-E")
                    }
                },
                {
                    // Bus Module / CTEU-VN
                    "25", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CTEU-VN", "8087559", "CTEU")
                    }
                },
                {
                    // CPX-E-CEC-Cx
                    "26", 
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-CEC-C1", "5226780", "CPX-E"),
                        new ProductIdentifier("CPX-E-CEC-M1", "5266781", "CPX-E")
                    }
                },
                {
                    // CPX-IOT
                    "28",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-IOT", "8069773", "CPX")
                    }
                },
                {
                    // Master CPX-AP-I-EP,
                    "30",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-AP-I-EP-M12", "8086610", "CPX-AP-I")
                    }
                },
                {
                    // Master CPX-AP-I-EC,
                    "31",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-AP-I-EC-M12", "8086609", "CPX-AP-I")
                    }
                },
                {

                    // CPX-AP-A-EP,
                    "36",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-AP-A-EP-M12", "8129244", "CPX-AP-A")
                    }
                },
                {
                    // CPX-AP-A-EC,
                    "37",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-AP-A-EC-M12", "8129243", "CPX-AP-A")
                    }
                },
                {
                    "38",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-IOT-O", "8069773", "CPX")
                    }
                },
                {
                    // 39 - PGVA
                    "39",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("PGVA-1-P-D30-Q4-A", "8165129", "PGVA")
                    }
                },
                {
                    "41",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CMXL-ST6-NE-C4-1-MP", "8168593", "CMXL")
                    }
                },
                {
                    "46",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("VEMD-L-6-10-10-D9-M5-5YMPM1-VA", "8163821", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-10-20-D9-M5-5YMPM1-VA", "8163822", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-15-50-D9-G14-5YMPM1-VA", "8163823", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-100-D9-G14-5YMPM1-VA", "8163824", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-200-D9-G14-5YMPM1-VA", "8163825", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-10-10-D9-M5-5YMPM1D-VA", "8163826", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-10-20-D9-M5-5YMPM1D-VA", "8163827", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-15-50-D9-G14-5YMPM1D-VA", "8163828", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-100-D9-G14-5YMPM1D-VA", "8163829", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-200-D9-G14-5YMPM1D-VA", "8163830", "VEMD"),
                        new ProductIdentifier("VEMD-V1-L-6-10-10-D9-M5-5YMPM1-VA", "8184630", "VEMD"),
                        new ProductIdentifier("VEMD-V1-L-6-10-20-D9-M5-5YMPM1-VA", "8184631", "VEMD"),
                        new ProductIdentifier("VEMD-V1-L-6-15-50-D9-G14-5YMPM1-VA", "8184632", "VEMD"),
                        new ProductIdentifier("VEMD-V1-L-6-60-100-D9-G14-5YMPM1-VA", "8184633", "VEMD"),
                        new ProductIdentifier("VEMD-V1-L-6-60-200-D9-G14-5YMPM1-VA", "8184634", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-200-D9-G14-5YMPM1-VA-CS2197471A", "8202522", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-100-D9-G14-5YMPM1-VA-CS2203672A", "8203074", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-200-D9-G14-5YMPM1-VA-CS2207127A", "8202522", "VEMD"),
                        new ProductIdentifier("VEMD-L-6-60-100-D9-G14-5YMPM1-VA-CS2207126A", "8203074", "VEMD")
                    }
                }
            };

        public FfwuReader()
        {
            // Registers the extension with the base class's SupportedFileFormats collection. A
            // derived reader that declares no constructor registers it too, because this
            // constructor runs for it.
            SupportedFileFormats.Add(".ffwu");
        }

        public override (AdapterFirmwareInfo, ReaderResult) Read(Stream stream, string name, bool calculateCrc = true)
        {
            // Shared with ParseXmlElement, which adds to it element by element as the loop below
            // advances.
            var adapterInfo = new AdapterFirmwareInfo();
            // Set when the head element closes. Elements after the head are never parsed, so their
            // names never reach the default case that throws.
            var headDone = false;

            // Parsing starts at offset zero regardless of where the caller left the stream.
            stream.Position = 0;

            try
            {
                // XmlReader.Create over a stream leaves that stream open by default when the
                // reader is disposed, so the checksum step below can still use it.
                using (var reader = XmlReader.Create(stream))
                {
                    while (reader.Read() && !headDone)
                    {
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element:
                                // ParseXmlElement may itself advance the reader, through
                                // ReadString or the whitelist loop that consumes child elements,
                                // so the next Read continues after whatever it consumed.
                                ParseXmlElement(reader, adapterInfo);
                                break;
                            case XmlNodeType.EndElement:
                                // Only the closing head tag matters; end tags of the head's
                                // children are passed over.
                                if (reader.Name == "head")
                                {
                                    headDone = true;
                                }
                                break;
                        }
                    }
                }

                // The module-code rule applies only when some identifier's group equals this
                // literal exactly. A group that merely starts with it, like the one produced by
                // key "21", skips the check.
                if (adapterInfo.ProductIdentifiers
                    .Any(pi => pi.ProductGroup.Equals("CPX")))
                {
                    // The whitelist entry is fetched by indexer. Only when it is a
                    // CompositeMetadata holding a module.code entry is that value compared as
                    // text. Example: module.code "222" passes, "223" throws, and a whitelist
                    // without module.code passes.
                    if (adapterInfo.Metadata.Entries["whitelist"] is CompositeMetadata cm &&
                        cm.Entries.ContainsKey("module.code") && cm.Entries["module.code"].ToString() != "222")
                    {
                        throw new Exception("Incorrect module.code");
                    }
                }

                // File name and checksum are set only after parsing succeeded. An exception above
                // leaves the caller without a result.
                adapterInfo.FileName = name;
                // When calculateCrc is false the checksum is 0, so a zero checksum does not show
                // that a CRC was computed.
                adapterInfo.Checksum = calculateCrc ? Crc32.GetFromStream(stream, 0) : 0;

                // Success needs at least one identifier. An unknown device-family, or a head
                // without one, yields DeviceFamilyNotFound, while the version, changelogs and
                // metadata are still returned.
                return (adapterInfo, adapterInfo.ProductIdentifiers.Any() 
                                            ? ReaderResult.Success 
                                            : ReaderResult.DeviceFamilyNotFound);
            }
            finally
            {
                // Runs on success and on every exception, so the stream is back at offset zero for
                // the caller either way.
                stream.Position = 0;
            }
        }

        /// <summary>
        /// Returns true only if the reader finds an element named firmware whose version attribute
        /// is absent or exactly "1", then an element named head, and ParseHeadForValidation then
        /// confirms the head's required children. Nodes before the firmware element, and between it
        /// and head, are skipped, so head need not be its first child.
        /// </summary>
        protected override bool InnerValidate(Stream stream)
        {
            stream.Position = 0;

            try
            {
                // NOTE Xml-readers throw exceptions when reading badly formatted xml stream.
                using (var reader = XmlReader.Create(stream))
                {
                    // firmwareDone gates headDone: a head element seen before the firmware element
                    // is ignored.
                    bool firmwareDone = false, headDone = false;

                    while (!firmwareDone || !headDone)
                    {
                        // Reaching end of input before both elements were found makes the stream
                        // invalid.
                        if (!reader.Read())                                            // XML should contain an Element
                        { return false; }

                        if (!firmwareDone && reader.NodeType == XmlNodeType.Element && // XML should have the root <firmware> element
                            reader.Name == "firmware")
                        {
                            var version = reader.GetAttribute("version");
                            // A missing version attribute is accepted; any other value, such as
                            // "2", rejects the stream.
                            if (version != null && version != "1")                     // XML root element has attribute version=1
                            { return false; }
                            firmwareDone = true;
                        }

                        if (firmwareDone && reader.NodeType == XmlNodeType.Element &&
                            reader.Name == "head")                                     // Entry after root element should be head
                        { headDone = true; }
                    }

                    // The reader now sits on the head start tag, and ParseHeadForValidation reads
                    // onward from there.
                    return this.ParseHeadForValidation(reader);
                }
            }
            catch (Exception) { }

            // Reached only when an exception was caught, for example from malformed XML. The
            // stream is rewound before failure is reported.
            stream.Position = 0;
            return false;
        }

        /// <summary>
        /// Reads forward from the head start tag. Succeeds only when version, device-family and
        /// changelog each appear at least once as elements before the closing head tag or end of
        /// input. Each name is removed on its first occurrence, so repeats are ignored, and matches
        /// at any nesting depth count. Example: a head with only version and changelog leaves
        /// device-family in the list, giving false. For a self-closing head no end tag is reported,
        /// so reading continues into the rest of the document.
        /// </summary>
        protected virtual bool ParseHeadForValidation(XmlReader reader)
        {
            bool headDone = false;
            List<string> requiredElements = new List<string>() { "version", "device-family", "changelog" };

            while (reader.Read() && !headDone)                                          // Read until the head element ends or reading fails.
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (requiredElements.Contains(reader.Name))
                        { requiredElements.Remove(reader.Name); }                       // Remove all required Elements until they are missing
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == "head")
                        {
                            headDone = true;                                            // Found the end of the head element. We are done.
                        }
                        break;
                }
            }

            return requiredElements.Count == 0;
        }

        /// <summary>
        /// Handles the element the reader is positioned on and stores what it finds in
        /// adapterFirmwareInfo. Any element name not listed throws, which is why Read stops at the
        /// end of head and why the whitelist case consumes its own children.
        /// </summary>
        protected virtual void ParseXmlElement(XmlReader reader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            var tagName = reader.Name;

            switch (tagName)
            {
                case "firmware":
                    var version = reader.GetAttribute("version");

                    // Same version rule as validation, but here a mismatch throws instead of
                    // returning false.
                    if (version != null && version != "1")
                    {
                        throw new Exception("Firmware version not supported: " + version);
                    }
                    break;

                case "version":
                    // ReadString returns the element's text content and advances the reader past
                    // it.
                    adapterFirmwareInfo.Version = reader.ReadString();
                    break;

                case "device-family":
                    var deviceFamily = reader.ReadString();

                    // An unrecognised family is only written to the console and parsing continues.
                    // Example: family "2" has no key and adds nothing, so Read reports
                    // DeviceFamilyNotFound unless another device-family element matched.
                    if (!DeviceFamilyDictionary.ContainsKey(deviceFamily))
                    {
                        Console.WriteLine("device-family not found: " + deviceFamily);
                        break;
                    }
                    // Several device-family elements add their identifiers cumulatively, and the
                    // same family given twice adds its list twice.
                    foreach (var productIdentifier in DeviceFamilyDictionary[deviceFamily])
                    {
                        adapterFirmwareInfo.ProductIdentifiers.Add(productIdentifier);
                    }
                    break;

                case "changelog":
                    // The attribute must be read before ReadString moves the reader off the start
                    // tag. A missing lang falls back to English, and an unknown culture name makes
                    // GetCultureInfo throw, which aborts Read.
                    var lang = reader.GetAttribute("lang") ?? "en";
                    var changelog = reader.ReadString();
                    var localization = new Localization
                    {
                        Language = System.Globalization.CultureInfo.GetCultureInfo(lang)
                    };
                    // Each changelog element becomes its own Localization holding the text under
                    // the releasenotes key, so one file can carry notes in several languages.
                    localization.LocalizationEntry.Add("releasenotes", changelog);

                    adapterFirmwareInfo.Localizations.Add(localization);
                    break;

                case "whitelist":
                    var whitelist = new CompositeMetadata();

                    // The entry is registered before its children are read, so even an empty
                    // whitelist leaves an entry that Read's module-code check can find.
                    adapterFirmwareInfo.Metadata.Entries.Add("whitelist", whitelist);

                    // An empty whitelist element has no children and no closing tag.
                    if (reader.IsEmptyElement)
                    {
                        break;
                    }

                    // Consumes every node up to the closing whitelist tag, so the children never
                    // reach the outer switch, where their names would hit the default case.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "whitelist")
                        {
                            break;
                        }

                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Each child element contributes one key/match pair, and the child's
                            // own element name is not used. match is passed on even when the
                            // attribute is absent.
                            var key = reader.GetAttribute("key");
                            var match = reader.GetAttribute("match");

                            if (key == null)
                            {
                                // A child without a key aborts the whole Read.
                                throw new Exception("No key for " + match);
                            }

                            whitelist.Entries.Add(key, new SingleMetadata(match));
                        }
                    }
                    break;

                case "date":
                    var date = new SingleMetadata(reader.ReadString());
                    // The date is kept as uninterpreted text under the date key; nothing here
                    // parses it.
                    adapterFirmwareInfo.Metadata.Entries.Add("date", date);
                    break;

                case "head":
                    // The head start tag needs no handling but must be listed so it does not fall
                    // into the default case.
                    break;

                default:
                    // Any element name not matched above ends parsing with an exception, including
                    // a root element with a different name.
                    throw new Exception("Found unexpected xml-tag " + tagName);
            }
        }
    }
}
