/*
 * Builds an XML description of a firmware list into a caller-supplied XmlDocument. XmlFwBase holds
 * the element and attribute names, and XmlFwWriter walks each firmware item of a FirmwareList. For
 * each item it writes version, hardware and software id lists, release date and info texts, then
 * one flashblock element per block. Each block carries its address attributes, optional copy
 * entries and Base64 data stamped with an MD5 hash of that data text. The root element gets the
 * list's own hash and is attached to the document last.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Zallevia.Common.Logging;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base.Serialization.Xml
{
    /// <summary>
    /// Holds only string constants, so the writer and any class deriving from it agree on tag
    /// names.
    /// </summary>
    public abstract class XmlFwBase
    {
        protected const string XMLTagFirmwareList		=	"firmware_list";
        protected const string XMLTagFirmware			=	"firmware";	

        protected const string XMLTagFirmwareVersion    =   "firmware_version";
        protected const string XMLTagReleaseInfo        =   "release_info";
        protected const string XMLTagReleaseDate        =   "release_date";
        protected const string XMLTagShortInfo_DE       =   "short_info_de";
        protected const string XMLTagShortInfo_EN       =   "short_info_en";
        protected const string XMLTagLongInfo_DE        =   "long_info_de";
        protected const string XMLTagLongInfo_EN        =   "long_info_en";
        protected const string XMLTagSupportedHardwareList = "supported_hw_list";
        protected const string XMLTagSupportedHardware      = "supported_hw";
        protected const string XMLTagSupportedHardwareVersionList = "supported_hw_version_list";
        protected const string XMLTagSupportedHardwareVersion     = "supported_hw_version";
        protected const string XMLTagSupportedSoftwareList  = "supported_sw_id_list";
        protected const string XMLTagSupportedSoftware      = "supported_sw_id";
        protected const string XMLTagFlashblockList           = "flashblocks";
        protected const string XMLTagFlashblock               = "flashblock";
        protected const string XMLTagFlashblockData           = "data";
        protected const string XMLTagCopyFrom                 = "copyfrom";
        protected const string XMLTagCopyFromEntry            = "copyfrom_entry";

        /// <summary>
        /// Attribute names; MD5Hash is put both on the root element and on every flashblock data
        /// element.
        /// </summary>
        protected const string XMLAttributInputFile		    =	"inputfile";
        protected const string XMLAttributName				=	"name";
        protected const string XMLAttributFlashAddr           = "flash_addr";
        protected const string XMLAttributRamAddr             = "ram_addr";
        protected const string XMLAttributVersion             = "version";
        protected const string XMLAttributFrom                = "from";
        protected const string XMLAttributLength              = "length";
        protected const string XMLAttributTo                  = "to";
        protected const string XMLAttributMD5Hash             = "MD5Hash"; 
    }
    
    public class XmlFwWriter : XmlFwBase
    {

        /// <summary>
        /// Function to write the cmf to a xml file.
        /// </summary>
        /// <returns>0 on success and 1 on failure.</returns>
        public int Write(IFirmwareList firmwareList, XmlDocument doc)
        {
            // The cast to FirmwareList is needed for GetFirmwareItems, so any other IFirmwareList
            // implementation is refused with 1 and the document is left untouched.
            if ((doc == null) 
                || (firmwareList as FirmwareList == null) )
            {
                return 1; // Error
            }

            // The root is created now but appended only at the end, after the declaration, so the
            // declaration is the first node; doc must not already hold a root element, since
            // XmlDocument allows only one.
            XmlElement root = doc.CreateElement(XmlFwBase.XMLTagFirmwareList);
			
            // Adding a declaration is not neccessary, but nice to have.
            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
            doc.AppendChild(xmldecl);

            var firmwareItems = ((FirmwareList)firmwareList).GetFirmwareItems();
            foreach (FirmwareItem firmwareItem in firmwareItems)
            {
                XmlElement firmware = doc.CreateElement(XMLTagFirmware);

                XmlElement firmwareVersion = doc.CreateElement(XMLTagFirmwareVersion);
                firmwareVersion.InnerText = firmwareItem.ReleaseVersion.ToString();
                firmware.AppendChild(firmwareVersion);

                XmlElement firmwareSupportedHW = doc.CreateElement(XMLTagSupportedHardwareList);
				
                // Numbers are formatted with the invariant culture so the output does not depend
                // on the machine's locale.
                foreach (uint versionEntry in firmwareItem.SupportedHardwareVersions)
                {
                    XmlElement supportedHardware = doc.CreateElement(XMLTagSupportedHardware);
				    supportedHardware.InnerText = versionEntry.ToString(CultureInfo.InvariantCulture);
				    firmwareSupportedHW.AppendChild(supportedHardware);
                }
                firmware.AppendChild(firmwareSupportedHW);

                XmlElement firmwareSupportedSW = doc.CreateElement(XMLTagSupportedSoftwareList);
                foreach (int swEntry in firmwareItem.SupportedSoftwareIDs)
                {
                    XmlElement supportedSW = doc.CreateElement(XMLTagSupportedSoftware);
                    supportedSW.InnerText = swEntry.ToString(CultureInfo.InvariantCulture);
                    firmwareSupportedSW.AppendChild(supportedSW);
                }
                firmware.AppendChild(firmwareSupportedSW);

                XmlElement firmwareSupportedVersions = doc.CreateElement(XMLTagSupportedHardwareVersionList);
                // Assigned through InnerText, so characters like '<' are escaped rather than
                // parsed.
                foreach (string versionEntry in firmwareItem.SupportedHardwareTypeVersions)
                {
                    XmlElement supportedVersion = doc.CreateElement(XMLTagSupportedHardwareVersion);
                    supportedVersion.InnerText = versionEntry;
                    firmwareSupportedVersions.AppendChild(supportedVersion);
                }
                firmware.AppendChild(firmwareSupportedVersions);

                XmlElement releaseDate = doc.CreateElement(XMLTagReleaseDate);
                releaseDate.InnerText = firmwareItem.ReleaseDate.ToString(CultureInfo.InvariantCulture);
                firmware.AppendChild(releaseDate);

                XmlElement releaseInfo = doc.CreateElement(XMLTagReleaseInfo);
                // InnerXml parses the text as markup, so info texts may contain child elements,
                // but text that is not well-formed XML makes the write throw an XmlException.
                releaseInfo.InnerXml = firmwareItem.ReleaseInfo;
                firmware.AppendChild(releaseInfo);

                XmlElement xmlShortInfoDE = doc.CreateElement(XMLTagShortInfo_DE);
                xmlShortInfoDE.InnerXml = firmwareItem.ShortInfoTextDE;
                firmware.AppendChild(xmlShortInfoDE);

                XmlElement xmlShortInfoEN = doc.CreateElement(XMLTagShortInfo_EN);
                xmlShortInfoEN.InnerXml = firmwareItem.ShortInfoTextEN;
                firmware.AppendChild(xmlShortInfoEN);

                XmlElement xmlLongInfoDE = doc.CreateElement(XMLTagLongInfo_DE);
                xmlLongInfoDE.InnerXml = firmwareItem.LongInfoTextDE;
                firmware.AppendChild(xmlLongInfoDE);

                XmlElement xmlLongInfoEN = doc.CreateElement(XMLTagLongInfo_EN);
                xmlLongInfoEN.InnerXml = firmwareItem.LongInfoTextEN;
                firmware.AppendChild(xmlLongInfoEN);
                
                // Write Flashblock List
                XmlElement flashblockList = doc.CreateElement(XMLTagFlashblockList);
                foreach(IFlashBlock flashblockEntry in firmwareItem.FlashblockList)
                {
                    XmlElement flashblock = doc.CreateElement(XMLTagFlashblock);

                    // Base64 with InsertLineBreaks wraps every 76 characters; e.g. 100 bytes give
                    // 136 characters, split into lines of 76 and 60, framed by a newline before
                    // and after.
                    string blockdata = Environment.NewLine  + // Idle character to identify begining and end of block data
                        Convert.ToBase64String(flashblockEntry.Data, Base64FormattingOptions.InsertLineBreaks) +
                        Environment.NewLine;
                    // Always "internal", marking that the block's bytes are embedded in this
                    // element rather than read from a file.
                    flashblock.SetAttribute(XMLAttributInputFile, "internal");
                    flashblock.SetAttribute(XMLAttributName, flashblockEntry.Name);
                    // Addresses are written as "0x" plus eight lower-case hex digits, e.g. 0x1000
                    // becomes "0x00001000".
                    flashblock.SetAttribute(XMLAttributFlashAddr, "0x" + flashblockEntry.FlashBlock_StartAddress.ToString("x8"));
                    flashblock.SetAttribute(XMLAttributRamAddr, "0x" + flashblockEntry.RAMStartAddress.ToString("x8"));
                    flashblock.SetAttribute(XMLAttributVersion, flashblockEntry.VersionOfImport.ToString());

                    // Write CopyFrom 
                    XmlElement flashblockCopyArgs = doc.CreateElement(XMLTagCopyFrom);
                    // The copy element repeats the block name so the entries can be matched to
                    // their block.
                    flashblockCopyArgs.SetAttribute(XMLAttributName, flashblockEntry.Name);

                	foreach(IFlashBlockCopyArgument copyEntry in flashblockEntry.FlashBlockCopyArguments)
                	{
                        XmlElement copyFrom = doc.CreateElement(XMLTagCopyFromEntry);
                		// Unlike the block's hex addresses, copy entries are written as plain
                		// invariant-culture decimal numbers.
                		copyFrom.SetAttribute(XMLAttributFrom, copyEntry.StartAddressFrom.ToString(CultureInfo.InvariantCulture));
                        copyFrom.SetAttribute(XMLAttributLength, copyEntry.Length.ToString(CultureInfo.InvariantCulture));
                        copyFrom.SetAttribute(XMLAttributTo, copyEntry.StartAddressTo.ToString(CultureInfo.InvariantCulture));
                        flashblockCopyArgs.AppendChild(copyFrom);
                	}
                    // The copyfrom element is always built but attached only when there are
                    // entries, so blocks without copy arguments have no copyfrom child.
                    if (flashblockEntry.FlashBlockCopyArguments.Count > 0  )   // only write copybuffer, if it is present.
                    {                        
                        flashblock.AppendChild(flashblockCopyArgs);
                    }

                    XmlElement blockDataElement = doc.CreateElement(XMLTagFlashblockData);
                    blockDataElement.InnerText = blockdata;

                    var hashMD5 = new MD5CryptoServiceProvider();
                    // The hash covers the data text exactly as stored, including the framing
                    // newlines, encoded with Encoding.Default; a reader must hash the same text
                    // the same way to match.
                    var bytesToHash = Encoding.Default.GetBytes(blockDataElement.InnerText);
                    var md5 = hashMD5.ComputeHash(bytesToHash);
                    hashMD5.Dispose();
                    // BitConverter gives upper-case hex pairs joined by '-', so removing the
                    // dashes leaves 32 hex characters.
                    var md5HashString = BitConverter.ToString(md5).Replace("-", string.Empty);
                    blockDataElement.SetAttribute(XMLAttributMD5Hash, md5HashString);

                    flashblock.AppendChild(blockDataElement);

                    flashblockList.AppendChild(flashblock);
                }
                firmware.AppendChild(flashblockList);

                root.AppendChild(firmware);
            }

            // The root hash comes from the list itself, not from the per-block data hashes
            // computed above.
            root.SetAttribute(XmlFwBase.XMLAttributMD5Hash, firmwareList.GetHash());
            // Appending the root last puts the fully built tree into the document in one step; 0
            // signals success.
            doc.AppendChild(root);
            return 0; // RESULT_OK
        }
    }
}
