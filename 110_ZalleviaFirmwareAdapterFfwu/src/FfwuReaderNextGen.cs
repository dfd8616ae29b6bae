/*
 * Reads the same head structure as FfwuReader for files whose root element is named firmwares
 * instead of firmware. Read, the constructor and ParseHeadForValidation come from the base class.
 * Because Read calls the virtual ParseXmlElement, the override here receives every element and
 * resolves device families through this class's own, smaller table. InnerValidate is overridden
 * only to look for the different root name before the shared head check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.Ffwu
{
    /// <summary>
    /// A firmware reader which can read .ffwu files.
    /// </summary>
    public class FfwuReaderNextGen : FfwuReader
    {
        /// <summary>
        /// Private static, so it exists alongside the base table rather than replacing it, and only
        /// this class's ParseXmlElement reads it. A key the base table has but this one lacks, for
        /// example "5", leaves a file with no identifiers, and Read then returns
        /// DeviceFamilyNotFound. The order of keys has no effect on lookups.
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
                    "6",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-FB36", "1912451", "CPX")
                    }
                },
                {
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
                    "19",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("VTEM", "8047502", "VTEM")
                    }
                },
                {
                    "21",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-EP", "4080499", "CPX-E")
                    }
                },
                {
                    "22",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-EC", "4080498", "CPX-E")
                    }
                },
                {
                    "25",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CTEU-VN", "8087559", "CTEU")
                    }
                },
                {
                    "26",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-E-CEC-C1", "5226780", "CPX-E"),
                        new ProductIdentifier("CPX-E-CEC-M1", "5266781", "CPX-E")
                    }
                },
                {
                    "28",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-IOT", "8069773", "CPX")
                    }
                },
                {
                    "30",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-AP-I-EP-M12", "8086610", "CPX-AP-I")
                    }
                },
                {
                    "31",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-AP-I-EC-M12", "8086609", "CPX-AP-I")
                    }
                },
                {
                    "38",
                    new List<ProductIdentifier>
                    {
                        new ProductIdentifier("CPX-IOT-O", "8069773", "CPX")
                    }
                }
            };

        /// <summary>
        /// Same walk as the base InnerValidate, but the root element accepted is firmwares. For a
        /// file whose root is firmware, firmwareDone never becomes true, the reader reaches end of
        /// input, and the method returns false.
        /// </summary>
        protected override bool InnerValidate(Stream stream)
        {
            stream.Position = 0;

            try
            {
                // NOTE Xml-readers throw exceptions when reading badly formatted xml stream.
                using (var reader = XmlReader.Create(stream))
                {
                    bool firmwareDone = false, headDone = false;

                    while (!firmwareDone || !headDone)
                    {
                        if (!reader.Read())                                            // XML should contain an Element
                        { return false; }

                        if (!firmwareDone && reader.NodeType == XmlNodeType.Element && // XML should have the root <firmwares> element
                            reader.Name == "firmwares")
                        {
                            var version = reader.GetAttribute("version");
                            if (version != null && version != "1")                     // XML root element has attribute version=1
                            { return false; }
                            firmwareDone = true;
                        }

                        if (firmwareDone && reader.NodeType == XmlNodeType.Element &&
                            reader.Name == "head")                                     // Entry after root element should be head
                        { headDone = true; }
                    }

                    // The head requirements are inherited unchanged from the base class.
                    return this.ParseHeadForValidation(reader);
                }
            }
            catch (Exception) { }

            // Reached only after a caught exception, such as one from malformed XML.
            stream.Position = 0;
            return false;
        }

        /// <summary>
        /// Mirrors the base ParseXmlElement case by case except for the root name. Because firmware
        /// is not listed, reading a base-format file with this reader throws at its root element
        /// through the default case.
        /// </summary>
        protected override void ParseXmlElement(XmlReader reader, AdapterFirmwareInfo adapterFirmwareInfo)
        {
            var tagName = reader.Name;

            switch (tagName)
            {
                case "firmwares":
                    var version = reader.GetAttribute("version");

                    // For the new root the version attribute must be absent or exactly "1";
                    // anything else throws.
                    if (version != null && version != "1")
                    {
                        throw new Exception("Firmware version not supported: " + version);
                    }
                    break;

                case "version":
                    adapterFirmwareInfo.Version = reader.ReadString();
                    break;

                case "device-family":
                    var deviceFamily = reader.ReadString();

                    // The lookup uses this class's table, not the base one, because the private
                    // base field is not visible here.
                    if (!DeviceFamilyDictionary.ContainsKey(deviceFamily))
                    {
                        Console.WriteLine("device-family not found: " + deviceFamily);
                        break;
                    }
                    foreach (var productIdentifier in DeviceFamilyDictionary[deviceFamily])
                    {
                        adapterFirmwareInfo.ProductIdentifiers.Add(productIdentifier);
                    }
                    break;

                case "changelog":
                    // lang is read before ReadString moves off the start tag. An unknown culture
                    // name makes GetCultureInfo throw and aborts Read.
                    var lang = reader.GetAttribute("lang") ?? "en";
                    var changelog = reader.ReadString();
                    var localization = new Localization
                    {
                        Language = System.Globalization.CultureInfo.GetCultureInfo(lang)
                    };
                    localization.LocalizationEntry.Add("releasenotes", changelog);

                    adapterFirmwareInfo.Localizations.Add(localization);
                    break;

                case "whitelist":
                    var whitelist = new CompositeMetadata();

                    // The entry is registered before the children are read, so even an empty
                    // whitelist leaves an entry for the base Read's module-code check.
                    adapterFirmwareInfo.Metadata.Entries.Add("whitelist", whitelist);

                    // A self-closing whitelist reports no end tag, so without this check the loop
                    // below would consume the following elements as whitelist children.
                    if (reader.IsEmptyElement)
                    {
                        break;
                    }

                    // Consumes everything up to the closing whitelist tag, so child elements never
                    // reach the outer switch.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "whitelist")
                        {
                            break;
                        }

                        if (reader.NodeType == XmlNodeType.Element)
                        {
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
                    // Stored as raw text; no date parsing happens here.
                    adapterFirmwareInfo.Metadata.Entries.Add("date", date);
                    break;

                case "head":
                    break;

                default:
                    // Any other tag, including the base root name firmware, throws.
                    throw new Exception("Found unexpected xml-tag " + tagName);
            }
        }
    }
}
