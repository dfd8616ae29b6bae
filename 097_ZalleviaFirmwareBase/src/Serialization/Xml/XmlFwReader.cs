/*
 * Loads a firmware description from XML into a caller's firmware list: header texts, release data,
 * lists of supported hardware, hardware versions and software IDs, and, unless only the header is
 * wanted, flash blocks with their data, copy instructions and patching of one configuration block.
 * Both public Read overloads build a reader factory and funnel into the private Read, which walks
 * nodes with ReadNextElement, sets one flag per mandatory header element, and at the
 * JustParseFWHeader label checks every flag and optionally compares the list hash. ParseFlashblock
 * consumes one flashblock element and leaves the reader on the next element for its caller to
 * dispatch. Results are 0 or 1 with the message in LastError, while a hash mismatch throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base.Serialization.Xml
{
    public class XmlFwReader : XmlFwBase
    {
        /// <summary>
        /// Holds the text of the latest message logged with error set; it is reset at the start of
        /// each private Read, and warnings logged with error set also land here even when the read
        /// later succeeds.
        /// </summary>
        public string LastError { get; private set; }
        public bool WriteToConsole { get; set; }

        public XmlFwReader()
        {
            WriteToConsole = false;
        }

        /// <summary>
        /// Console output depends only on WriteToConsole, while the error flag alone decides
        /// whether the message replaces LastError.
        /// </summary>
        private void ConsoleWriteLine(string msg, bool error = true)
        {
           if(WriteToConsole) Console.WriteLine(msg);
            if (error) LastError = msg;
             
        }

        /// <summary>
        /// LastError receives the formatted text, so "{0}" placeholders are filled with arg0 there
        /// as on the console.
        /// </summary>
        private void ConsoleWriteLine(string msg, object arg0, bool error = true)
        {
            if(WriteToConsole) Console.WriteLine(msg, arg0);
            if(error) LastError = string.Format(msg, arg0);
        }

        /// <summary>
        /// Checks the path before any reader exists, returning 1 without touching the firmware list
        /// when the file is missing.
        /// </summary>
        public int Read(string xmlConfigurationFile, IFirmwareList firmwareList, Assembly firmwareAssembly, Type firmwareItemType, Type flashBlockType, Type flashBlockCopyArgumentsType, bool headerOnly, bool checkMD5)
        {
            var fileExist = new FileInfo(xmlConfigurationFile);
            if (!fileExist.Exists)
            {
                ConsoleWriteLine("error: file '{0}' not found. aborting.", xmlConfigurationFile, true);
                return 1;
            }
            // Passing a factory lets the shared Read catch and report reader creation failures;
            // Significant whitespace handling drops layout whitespace so ReadInnerXml normally
            // lands straight on the next sibling element, and a null XmlResolver keeps external
            // resources from being resolved.
            return Read(() => new XmlTextReader(xmlConfigurationFile){WhitespaceHandling = WhitespaceHandling.Significant, XmlResolver = null }, firmwareList, firmwareAssembly, firmwareItemType, flashBlockType, flashBlockCopyArgumentsType, headerOnly, checkMD5);
        }

        /// <summary>
        /// Same path as the file overload but without an existence check; problems with the stream
        /// surface when the reader is created or read.
        /// </summary>
        public int Read(Stream xmlConfigurationStream, IFirmwareList firmwareList, Assembly firmwareAssembly, Type firmwareItemType, Type flashBlockType, Type flashBlockCopyArgumentsType, bool headerOnly, bool checkMD5)
        {
            return Read(() => new XmlTextReader(xmlConfigurationStream) { WhitespaceHandling = WhitespaceHandling.Significant, XmlResolver = null }, firmwareList, firmwareAssembly, firmwareItemType, flashBlockType, flashBlockCopyArgumentsType, headerOnly, checkMD5);
        }

        private int Read(Func<XmlTextReader> createReader, IFirmwareList firmwareList, Assembly firmwareAssembly, Type firmwareItemType, Type flashBlockType, Type flashBlockCopyArgumentsType, bool headerOnly, bool checkMD5)
        {
            XmlTextReader xmlReader = null;


            // Stays empty until a firmware list element with attributes supplies the stored hash
            // compared at the end when checkMD5 is set.
            string curMd5 = string.Empty;

            // These flags live for the whole document and are checked only at JustParseFWHeader,
            // so each mandatory element counts once seen anywhere in the walk.
            bool mandatoryParsedFirmwareListInfo = false;
            bool mandatoryParsedFirmwareReleaseDate = false;

            bool mandatoryParsedFirmwareVersion = false;

            bool mandatoryParsedShortInfo_DE = false;
            bool mandatoryParsedShortInfo_EN = false;

            bool mandatoryParsedLongInfo_DE = false;
            bool mandatoryParsedLongInfo_EN = false;

            bool mandatoryParsedSuppHw = false;
            bool mandatoryParsedSuppVersHw = false;
            bool mandatoryParsedSuppSoftware = false;


            // Cleared so a successful read does not report an error left over from an earlier
            // call.
            LastError = "";
            try
            {
                xmlReader = createReader();
            }
            catch (Exception ex)
            {
                ConsoleWriteLine("error: cannot create xml reader {0}", ex.Message, true );
                goto ErrorExit;
            }

            try
            {
                // The outer loop only recognises the firmware list element and the firmware
                // element; everything else is stepped over one node at a time.
                while (ReadNextElement(xmlReader))
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        // Only a list element that carries attributes is read for its hash;
                        // GetAttribute returns null when that attribute is absent.
                        if (xmlReader.Name == XMLTagFirmwareList && xmlReader.HasAttributes)
                        {
                            curMd5 = xmlReader.GetAttribute(XMLAttributMD5Hash);
                        }
                        else
                        if (xmlReader.Name == XMLTagFirmware)
                        {
                            // When a custom item type is given it is created by its full name from
                            // the supplied assembly, and a null result from CreateInstance falls
                            // back to the built-in FirmwareItem.
                            var fwItem = firmwareItemType == null ? new FirmwareItem() : (IFirmwareItem) firmwareAssembly.CreateInstance(firmwareItemType.FullName) ?? new FirmwareItem();

                            // The item joins the list before any child is parsed, so an error exit
                            // returns 1 with the partly filled item still in the list.
                            firmwareList.Add(fwItem);
                            // Default release date used when release_date is present but empty.
                            fwItem.ReleaseDate = DateTime.Now;

                            // Moves past the firmware start tag to its first child before the
                            // dispatch loop.
                            if (!ReadNextElement(xmlReader))
                                goto JustParseFWHeader;

                            // The loop leaves only at end of file or through a goto, so every
                            // element that follows this firmware start tag is handled against this
                            // fwItem.
                            while (true)
                            {
                                // Needed because ReadNextElement returns true even when its own
                                // Read reaches end of file; this check turns that state into the
                                // loop exit.
                                if(xmlReader.ReadState == ReadState.EndOfFile)
                                    break;

                                if (xmlReader.NodeType == XmlNodeType.Element)
                                {
                                    switch (xmlReader.Name)
                                    {
                                        // ReadInnerXml moves the reader past the whole element, so
                                        // each simple case uses continue to dispatch the node it
                                        // now rests on without another read.
                                        case XMLTagReleaseInfo:
                                            fwItem.ReleaseInfo = xmlReader.ReadInnerXml();
                                            ConsoleWriteLine("firmware release info version: " + fwItem.ReleaseInfo, false);
                                            mandatoryParsedFirmwareListInfo = true;
                                            continue;
                                        case XMLTagReleaseDate:
                                            var dateTime = xmlReader.ReadInnerXml();
                                            // An empty date keeps the current time yet still
                                            // satisfies the mandatory check; a non-empty one is
                                            // parsed with invariant culture, and a malformed one
                                            // ends the read through the exception filter below.
                                            if (dateTime != string.Empty)
                                                fwItem.ReleaseDate = DateTime.Parse(dateTime, CultureInfo.InvariantCulture);
                                            mandatoryParsedFirmwareReleaseDate = true;
                                            continue;
                                        case XMLTagFirmwareVersion:
                                            fwItem.ReleaseVersion = new Version(xmlReader.ReadInnerXml());
                                            ConsoleWriteLine("firmware version: " + fwItem.ReleaseVersion, false);
                                            mandatoryParsedFirmwareVersion = true;
                                            continue;
                                        case XMLTagShortInfo_DE:
                                            fwItem.ShortInfoTextDE = xmlReader.ReadInnerXml();
                                            mandatoryParsedShortInfo_DE = true;
                                            continue;
                                        case XMLTagShortInfo_EN:
                                            fwItem.ShortInfoTextEN = xmlReader.ReadInnerXml();
                                            mandatoryParsedShortInfo_EN = true;
                                            continue;
                                        case XMLTagLongInfo_DE:
                                            fwItem.LongInfoTextDE = xmlReader.ReadInnerXml();
                                            mandatoryParsedLongInfo_DE = true;
                                            continue;
                                        case XMLTagLongInfo_EN:
                                            fwItem.LongInfoTextEN = xmlReader.ReadInnerXml();
                                            mandatoryParsedLongInfo_EN = true;
                                            continue;

                                        case XMLTagSupportedHardwareList:
                                            // The list is read until the first element that is not
                                            // a supported_hw item; that element, typically the
                                            // next header element, stays current and the continue
                                            // below dispatches it in the outer switch.
                                            var supported_hws = new List<uint>();
                                            bool parsedAtLeastOneSupportedHw = false;
                                            bool doParse = true;
                                            while (doParse)
                                            {
                                                // Running out of input here jumps to the header
                                                // checks, where this list's flag is still unset.
                                                if (!ReadNextElement(xmlReader))
                                                    goto JustParseFWHeader;
                                                if (xmlReader.NodeType != XmlNodeType.Element)
                                                    continue;

                                                switch (xmlReader.Name)
                                                {
                                                    case XMLTagSupportedHardware:
                                                        // Consecutive items are read back to back because
                                                        // ReadInnerXml leaves the reader on the next
                                                        // sibling; the inner loop stops once that sibling
                                                        // has another name.
                                                        while (xmlReader.Name == XMLTagSupportedHardware)
                                                        {
                                                            string supportedHw = xmlReader.ReadInnerXml();
                                                            // Values must be plain decimal unsigned numbers;
                                                            // text such as "0x10" or "-1" throws and the read
                                                            // aborts through the exception filter.
                                                            supported_hws.Add(uint.Parse(supportedHw));
                                                            parsedAtLeastOneSupportedHw = true;
                                                            ConsoleWriteLine("supported_hw: {0}", supportedHw, false);
                                                        }
                                                        break;
                                                    default:
                                                        doParse = false;
                                                        break;
                                                }
                                            }
                                            // A list element present but empty is rejected here
                                            // rather than at the header checks.
                                            if (!parsedAtLeastOneSupportedHw)
                                            {
                                                ConsoleWriteLine("error: cannot find at least one supported_hw. aborting.", true);
                                                goto ErrorExit;
                                            }
                                            fwItem.SupportedHardwareVersions = supported_hws.ToArray();
                                            mandatoryParsedSuppHw = true;
                                            continue;

                                        case XMLTagSupportedHardwareVersionList:
                                            // Same pattern as the hardware list, but versions are
                                            // kept as raw strings with no parsing.
                                            var supported_hw_vers = new List<string>();
                                            bool parsedAtLeastOneHw = false;
                                           doParse = true;
                                            while (doParse)
                                            {
                                                if (!ReadNextElement(xmlReader))
                                                    goto JustParseFWHeader;
                                                if (xmlReader.NodeType != XmlNodeType.Element)
                                                    continue;

                                                switch (xmlReader.Name)
                                                {
                                                    case XMLTagSupportedHardwareVersion:
                                                        while (xmlReader.Name == XMLTagSupportedHardwareVersion)
                                                        {
                                                            var supportedHwVer = xmlReader.ReadInnerXml();
                                                            supported_hw_vers.Add(supportedHwVer);
                                                            parsedAtLeastOneHw = true;
                                                            ConsoleWriteLine("supported_hw_version: {0}", supportedHwVer, false);
                                                        }
                                                        break;
                                                    default:
                                                        doParse = false;
                                                        break;
                                                }
                                            }
                                            if (!parsedAtLeastOneHw)
                                            {
                                                ConsoleWriteLine("error: cannot find at least one supported_hw_version. aborting.", true);
                                                goto ErrorExit;
                                            }
                                            fwItem.SupportedHardwareTypeVersions = supported_hw_vers.ToArray();
                                            mandatoryParsedSuppVersHw = true;
                                            continue;

                                        case XMLTagSupportedSoftwareList:
                                            // Same pattern again, with IDs parsed as signed
                                            // decimal integers.
                                            var supported_sw = new List<Int32>();
                                            bool parsedAtLeastOneSw = false;
                                            doParse = true;
                                            while (doParse)
                                            {
                                                if (!ReadNextElement(xmlReader))
                                                    goto JustParseFWHeader;
                                                if (xmlReader.NodeType != XmlNodeType.Element)
                                                    continue;

                                                switch (xmlReader.Name)
                                                {
                                                    case XMLTagSupportedSoftware:
                                                        while (xmlReader.Name == XMLTagSupportedSoftware)
                                                        {
                                                            string software = xmlReader.ReadInnerXml();
                                                            supported_sw.Add(int.Parse(software));
                                                            parsedAtLeastOneSw = true;
                                                            ConsoleWriteLine("supported_sw_id: {0}", software, false);
                                                        }
                                                        break;
                                                    default:
                                                        doParse = false;
                                                        break;
                                                }
                                            }
                                            if (!parsedAtLeastOneSw)
                                            {
                                                ConsoleWriteLine("error: cannot find at least one supported_sw_id. aborting.", true);
                                                goto ErrorExit;
                                            }
                                            fwItem.SupportedSoftwareIDs = supported_sw.ToArray();
                                            mandatoryParsedSuppSoftware = true;
                                            // Nothing follows the switch inside the loop, so this
                                            // break behaves like the continue used by the other
                                            // cases.
                                            break;

                                        case XMLTagFlashblockList:
                                            // With headerOnly the walk stops at the first flash
                                            // block list, so mandatory header elements placed
                                            // after it are never seen and the read fails their
                                            // checks.
                                            if (headerOnly)
                                                goto JustParseFWHeader;
                                            // Steps past the list start tag to reach the first
                                            // flashblock element.
                                            if (!ReadNextElement(xmlReader))
                                                goto JustParseFWHeader;

                                            bool doParseFBs = true;
                                            while (doParseFBs)
                                            {
                                                if (xmlReader.NodeType == XmlNodeType.Element)
                                                {
                                                    IFlashBlock curBlock;
                                                    switch (xmlReader.Name)
                                                    {
                                                        case XMLTagFlashblock:
                                                            // Custom block types are created from the supplied
                                                            // assembly by full name, with the built-in
                                                            // FlashBlock used when none is given or creation
                                                            // yields null.
                                                            curBlock = flashBlockType == null
                                                                ? new FlashBlock()
                                                                : (IFlashBlock)
                                                                    firmwareAssembly.CreateInstance(
                                                                        flashBlockType.FullName) ?? new FlashBlock();
                                                            // ParseFlashblock returns with the reader on the
                                                            // element after the block, so the loop can go
                                                            // straight to the next block without reading.
                                                            if (ParseFlashblock(xmlReader, curBlock, firmwareAssembly, flashBlockCopyArgumentsType) != 0)
                                                                goto ErrorExit;
                                                            // A block is added only after it parsed without
                                                            // error.
                                                            fwItem.Add(curBlock);
                                                            break;
                                                        default:
                                                            // The first element that is not a flashblock ends
                                                            // the list and stays current for the dispatch loop
                                                            // to handle.
                                                            doParseFBs = false;
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    if (!ReadNextElement(xmlReader))
                                                        goto JustParseFWHeader;
                                                }
                                            }
                                            break;

                                        default:
                                            // Unknown elements advance by one node, which enters
                                            // their children, so recognised tags nested inside
                                            // unknown wrappers are still dispatched.
                                            if (!ReadNextElement(xmlReader))
                                                goto JustParseFWHeader;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Text, comments and end tags are skipped here.
                                    if (!ReadNextElement(xmlReader))
                                        goto JustParseFWHeader;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                // A malformed date, version or number ends the read like any other error.
                ConsoleWriteLine("error: invalid value in the configuration file: {0} aborting.", ex.Message, true);
                goto ErrorExit;
            }
            // Reaching the end of the outer loop is the normal path into the mandatory checks.
            goto JustParseFWHeader;

            // Every failure path ends here: the reader is closed and 1 returned, with LastError
            // holding the message logged just before.
            ErrorExit: // err exit
            if ( xmlReader != null) xmlReader.Close();
            return 1;

            // Checks run in a fixed order and only the first missing element is reported before
            // the error exit.
            JustParseFWHeader:
            if (!mandatoryParsedFirmwareListInfo)
            {
                ConsoleWriteLine(
                    "error: firmware release info version not found!",
                     true);
                // mandatory not parsed
                goto ErrorExit;
            }
            if (!mandatoryParsedFirmwareReleaseDate)
            {
                ConsoleWriteLine(
                    "error: firmware release date not found!",
                     true);
                // mandatory not parsed
                goto ErrorExit;
            }

            if (!mandatoryParsedFirmwareVersion)
            {
                ConsoleWriteLine(
                    "error: firmware version not found!",
                     true);
                // mandatory not parsed
                goto ErrorExit;
            }

            // Both languages are required; one alone fails the check.
            if (!mandatoryParsedShortInfo_DE || !mandatoryParsedShortInfo_EN)
            {
                 ConsoleWriteLine(
                    "error: firmware short info not found!",
                     true);
                 // mandatory not parsed
                goto ErrorExit;
            }

            if (!mandatoryParsedLongInfo_DE || !mandatoryParsedLongInfo_EN)
            {
                ConsoleWriteLine(
                    "error: firmware long info not found!",
                     true);
                goto ErrorExit;
            }

            if (!mandatoryParsedSuppHw)
            {
                ConsoleWriteLine(
                    "error: supported hardware list not found!",
                     true);
                goto ErrorExit;
            }

            if (!mandatoryParsedSuppVersHw)
            {
                ConsoleWriteLine(
                    "error: supported hardware version list not found!",
                     true);
                goto ErrorExit;
            }
            if (!mandatoryParsedSuppSoftware)
            {
                ConsoleWriteLine(
                    "error: supported software list not found!",
                     true);
                goto ErrorExit;
            }


            // string.Equals compares ordinally and case-sensitively, so the stored hash must match
            // the list's GetHash text exactly, including letter case.
            if (checkMD5 && !curMd5.Equals(firmwareList.GetHash()))
            {
                ConsoleWriteLine("MD5 checksum does not match! Has the file been modified?", true);
                if (xmlReader != null)
                    xmlReader.Close();
                // A mismatch throws instead of returning 1, after the reader is closed and
                // LastError set.
                throw new CryptographicException("MD5 checksum does not match! Has the file been modified?");
		    }

			if (xmlReader != null)
                xmlReader.Close();
            return 0;
        }

        /// <summary>
        /// Reads the attributes of the flashblock start element, loads the block data from a file
        /// unless the input is marked internal, patches the configuration block when its name
        /// matches, then walks child elements for copy instructions and embedded data. Returns 1 on
        /// error and 0 otherwise, including when input runs out, and leaves the reader on the first
        /// element it does not recognise as a child.
        /// </summary>
        int ParseFlashblock(System.Xml.XmlReader reader, IFlashBlock flashBlock, Assembly firmwareAssembly, Type flashBlockCopyArgumentsType)
        {
            // A flashblock element without attributes cannot name its input file and is rejected.
            if (reader == null || !reader.HasAttributes) return 1;

            var inputFile = reader.GetAttribute(XMLAttributInputFile);
            if (inputFile == null)
            {
                ConsoleWriteLine("error. cannot find attribute inputfile. aborting", true);
                return 1;
            }
            flashBlock.DateTimeOfImport = DateTime.Now;
            string curName = reader.GetAttribute(XMLAttributName);

            if (curName == null)
            {
                ConsoleWriteLine("error. cannot find attribute name in flashblock. aborting", true);
                return 1;
            }

            ConsoleWriteLine("FLASHBLOCK: " + curName,false);
            ConsoleWriteLine("    import file:  " + inputFile, false);

            flashBlock.Name = curName;
            // The remark is a fixed prefix followed by the block name.
            flashBlock.Remark = "Ohi mit am " + curName;

            try
            {
                // Hex text may carry a "0x" prefix, which is stripped: "0x8000" becomes "8000" and
                // parses to 32768; a missing attribute leaves the address as it was.
                var addr = reader.GetAttribute(XMLAttributRamAddr);
                if (addr != null)
                    flashBlock.RAMStartAddress = uint.Parse(addr.Replace("0x", ""), NumberStyles.HexNumber);
                addr = reader.GetAttribute(XMLAttributFlashAddr);
                if (addr != null)
                    flashBlock.FlashBlock_StartAddress = uint.Parse(addr.Replace("0x", ""), NumberStyles.HexNumber);
                ConsoleWriteLine("    FLASH StartAddress: 0x{0:X}",
                    flashBlock.FlashBlock_StartAddress, false);
            }
            catch (Exception)
            {
                // Any parse failure in either address lands here; a bad RAM address also skips the
                // flash address, and parsing continues with the message stored in LastError.
                ConsoleWriteLine("    NO RAM/FLASH StartAddress passed!",true);
            }
            ConsoleWriteLine("    RAM   StartAddress: 0x{0:X}",
                flashBlock.RAMStartAddress, false);
            // Optional; when present it must be a valid Version string, since a malformed one
            // throws out of this method.
            var versionAttr = reader.GetAttribute(XMLAttributVersion);
            if (versionAttr != null)
                flashBlock.VersionOfImport = new Version(versionAttr);

            // "internal" means no file is read and the data is expected from an embedded
            // flashblock_data child.
            if (!inputFile.Equals("internal"))
            {
                try
                {
                    var filename = inputFile;
                    var file = new FileInfo(filename);
                    // The whole file is loaded into an array sized from its length with a single
                    // Read call; sizes above int range do not fit this cast.
                    var data = new byte[file.Length];
                    var fs = file.OpenRead();
                    fs.Read(data, 0, (int)file.Length);
                    fs.Close();
                    flashBlock.Data = data;
                }
                catch (FileNotFoundException)
                {
                    ConsoleWriteLine("error. cannot find flashblock file {0}. aborting", inputFile, true);
                    flashBlock.Data = null;
                    return 1;
                }
            }

            // in case of ZALLEVIA CONFIG 1 we overwrite version and Application Name in Parameter Range of firmware header
            if (flashBlock.Name == "ZALLEVIA CONFIG 1")
            {
                // Each flag starts true and is cleared only by its catch block, so an attribute
                // counts as set unless that specific exception occurs.
                bool nameSet = true;
                bool versionSet = true;
                bool applIdSet = true;
                bool applPluginVersionSet = true;

                string applName = null;

                try
                { 
                    applName = reader.GetAttribute("appl_name");
                    // Throwing here routes a missing name into the warning path below.
                    if (applName == null) throw new ArgumentNullException("appl_name");
                    ConsoleWriteLine("    APPL Name: " +applName , false);
                }
                catch (ArgumentNullException)
                {
                    ConsoleWriteLine("    WARNING. APPL Name in ZALLEVIA CONFIG 1 not set.", true);
                    nameSet = false;
                }

                uint applId = 0;
                try
                {
                    var applIdStr = reader.GetAttribute("appl_id");
                    // uint.Parse(null) throws ArgumentNullException, which the catch turns into a
                    // warning; non-numeric text throws FormatException, which escapes to the
                    // caller.
                    applId = uint.Parse(applIdStr);
                    ConsoleWriteLine("    APPL Id: " + applId, false);
                }
                catch (ArgumentNullException)
                {
                    ConsoleWriteLine("    WARNING. APPL Id in ZALLEVIA CONFIG 1 not set.", true);
                    applIdSet = false;
                }


                UInt32 applicationVersion = 0;
                try
                {
                    var applVersion = reader.GetAttribute("appl_version");
                    // A missing version attribute leaves the value 0 and is not treated as unset.
                    if (applVersion != null)
                    {
                        var tmpVer = new Version(applVersion);

                        ConsoleWriteLine("    APPL Version: " +tmpVer , false);

                        applicationVersion = (UInt32) ((tmpVer.Major << 24) + (tmpVer.Minor << 16) +
                                                       (Math.Max(tmpVer.Build, 0) << 8) + Math.Max(tmpVer.Revision, 0));
                    }
                }
                catch (ArgumentNullException)
                {
                    ConsoleWriteLine("    WARNING. APPL Version in ZALLEVIA CONFIG 1 not set.", true);
                    versionSet = false;
                }
                UInt32 applicationPluginVersion = 0;
                try
                {
                    var applPluginVersion = reader.GetAttribute("appl_plugin_version");
                    if (applPluginVersion != null)
                    {
                        var tmpVer = new Version(applPluginVersion);

                        ConsoleWriteLine("    APPL PluginVersion: " +tmpVer , false);

                        applicationPluginVersion = (UInt32)((tmpVer.Major << 24) + (tmpVer.Minor << 16) +
                                                       (Math.Max(tmpVer.Build, 0) << 8) + Math.Max(tmpVer.Revision, 0));
                    }
                }
                catch (ArgumentNullException)
                {
                    ConsoleWriteLine("    WARNING. APPL PluginVersion in ZALLEVIA CONFIG 1 not set.", true);
                    applPluginVersionSet = false;
                }

                // 92 bytes covers the whole patched range: the 4-byte id at 0x10, the 64-byte name
                // from 0x14 to 0x53, the version at 0x54 and the plugin version ending at 0x5C;
                // the MemoryStream wraps Data, so writes land in the block's own array.
                if (flashBlock.Data!=null && flashBlock.Data.Length >= 92 && (applIdSet||nameSet||applPluginVersionSet))
                {
                    var ms = new MemoryStream(flashBlock.Data, 0, flashBlock.Data.Length);
                    var writer = new BinaryWriter(ms);

                    if(applIdSet)
                    {
                        writer.BaseStream.Position = 0x10; // applicationID
                        writer.Write(applId);
                    }

                    if (nameSet)
                    {
                        // The name is written zero-padded into a fixed 64-byte field; a name
                        // longer than 64 ASCII bytes makes CopyTo throw ArgumentException.
                        var applNameBytes = new byte[64];
                        var entryBytes = Encoding.ASCII.GetBytes(applName);
                        entryBytes.CopyTo(applNameBytes, 0);
                        writer.BaseStream.Position = 0x14;
                        writer.Write(applNameBytes);
                    }
                    if(versionSet)
                    {
                        writer.BaseStream.Position = 0x54; // version
                        writer.Write(applicationVersion);
                    }
                    if(applPluginVersionSet)
                    {
                        // No seek is done, so this value lands where the previous write stopped,
                        // which is 0x58 right after the version.
                        writer.Write(applicationPluginVersion);
                    }

                        // The patched bytes already live in Data, so closing only releases the
                        // writer and stream.
                        writer.Close();
                        ms.Close();
                    }
                }
            bool doParse = true;

            // Moves past the flashblock start tag to look at its children.
            if (!ReadNextElement(reader))
                return 0;
            // Handles copyfrom and flashblock_data children; any other element ends the block and
            // is left current for the caller.
            while (doParse)
            {
                // <flashblock_data raw_data="true" md5_hash="3416ffc8376b7f9808cb19954c494bf2">AAAAAAA=</flashblock_data>
                // <copyfrom_list>
                //  <copyfrom_entry from="0" to="0" length="4"/>
                // </copyfrom_list>
                // </flashblock>

                if (reader.NodeType != XmlNodeType.Element)
                {
                    if (!ReadNextElement(reader))
                        return 0;
                    continue;
                }

                switch (reader.Name)
                {
                    case XMLTagCopyFrom:
                        try
                        {
                            // The copy source device name; it may be null, and is recorded only
                            // once a valid entry follows.
                            string devName = reader.GetAttribute(XMLAttributName);

                            bool parseCopyEntries = true;
                            if (!ReadNextElement(reader))
                                return 0;
                            while (parseCopyEntries)
                            {
                                if (reader.NodeType != XmlNodeType.Element)
                                {
                                    if (!ReadNextElement(reader))
                                        return 0;
                                    continue;
                                }

                                switch (reader.Name)
                                {
                                    case XMLTagCopyFromEntry:
                                        ConsoleWriteLine("    copy from: " + devName, false);
                                        // Entries without exactly three attributes are skipped
                                        // without an error.
                                        if (reader.HasAttributes && reader.AttributeCount == 3)
                                        {
                                            // A missing attribute or non-numeric value throws, and
                                            // the catch below turns every such case into a failure
                                            // result.
                                            var copyFrom = Int32.Parse(reader.GetAttribute(XMLAttributFrom));
                                            var copyTo = Int32.Parse(reader.GetAttribute(XMLAttributTo));
                                            var length = Int32.Parse(reader.GetAttribute(XMLAttributLength));
                                            // All three values must be non-negative and length
                                            // above zero: from="0" to="0" length="4" adds an
                                            // argument copying 4 bytes from address 0 to address
                                            // 0.
                                            if (copyFrom >= 0 && copyTo >= 0 && length > 0)
                                            {
                                                ConsoleWriteLine(
                                                    string.Format("    from {0} to {1} length {2} ", copyFrom, copyTo, length), false);

                                                // Any valid entry switches the block to copying from
                                                // the named device's current data.
                                                flashBlock.UseCurrentDeviceDataForCopy = true;
                                                
                                                flashBlock.CurrentDeviceName = devName;

                                                var arg = flashBlockCopyArgumentsType == null
                                                            ? new FlashBlockCopyArgument()
                                                            : (IFlashBlockCopyArgument)
                                                                firmwareAssembly.CreateInstance(
                                                                    flashBlockCopyArgumentsType.FullName) ??
                                                            new FlashBlockCopyArgument();
                                                if (arg == null) return 1;

                                                

                                                arg.StartAddressFrom = (uint)copyFrom;
                                                arg.Length = (uint)length;
                                                arg.StartAddressTo = (uint)copyTo;
                                                flashBlock.FlashBlockCopyArguments.Add(arg);
                                            }
                                            else
                                            {
                                                ConsoleWriteLine("error. copyfrom_entry error. aborting.", true);
                                                return 1;
                                            }
                                        }
                                        break;
                                    default:
                                        // The continue re-tests the loop condition, which is now
                                        // false, so the element stays current and the outer
                                        // continue below dispatches it.
                                        parseCopyEntries = false;
                                        continue;
                                }

                                // Advances past an entry, or past a skipped one, before checking
                                // the next node.
                                if (!ReadNextElement(reader))
                                    return 0;
                            }

                        }
                        catch (Exception)
                        {
                            // The message is the same whatever went wrong inside the copy
                            // handling, including parse errors in the entries.
                            ConsoleWriteLine(
                                "error. copyfrom has no name attrib. aborting.",
                                 true);
                            return  1;
                        }
                            continue;

                    case XMLTagFlashblockData:
                        // Embedded data is used only when the element carries attributes; without
                        // them the start tag is stepped over and its text skipped as a non-element
                        // node.
                        if (reader.AttributeCount > 0)
                        {
                            var inputMd5 = reader.GetAttribute(XMLAttributMD5Hash);

                            var CSP = new MD5CryptoServiceProvider();
                            // ReadInnerXml moves the reader past the element, which is why this
                            // case continues without another read.
                            var innerXml = reader.ReadInnerXml();
                            // Text that is not valid Base64 throws FormatException, which is not
                            // caught in this method.
                            var outBytes = Convert.FromBase64String(innerXml);
                            // Convert input string to byte array

                            var calculatedHash = CSP.ComputeHash(Encoding.Default.GetBytes(innerXml));
                            CSP.Dispose();

                            // Convert byte array to hex string
                            var curMd5 = BitConverter.ToString(calculatedHash).Replace("-", String.Empty);

                            // On a mismatch, or a missing hash attribute, Data keeps its earlier
                            // value, such as file contents loaded above, and no error is reported.
                            if (curMd5.Equals(inputMd5, StringComparison.OrdinalIgnoreCase))
                            {
                                flashBlock.Data = outBytes;
                            }


                            continue;
                        }
                        break;
                    default:
                        // The unrecognised element ends the block and stays current for the caller
                        // to dispatch.
                        doParse = false;
                        continue;
                }
                if (!ReadNextElement(reader))
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns false only when the reader was already at end of file before this call;
        /// otherwise it reads one node and returns true even if that read reached the end, so
        /// callers also check ReadState.
        /// </summary>
        private bool ReadNextElement(XmlReader xmlReader)
        {
            if( xmlReader.EOF )
            {
                ConsoleWriteLine("--- EOF ---", false);
                return false;
            }
            xmlReader.Read();
            return true;
        }
    }
}
