/*
 * Picks a firmware loader by reading only the first meaningful XML node of a firmware file. The
 * public method checks that the data source exists and passes a factory that opens an XmlReader
 * over its stream. The private method skips comments, whitespace and the XML declaration, then
 * decides on the first other node. A FIRMWARE root with version 1 or no version gives the V1
 * loader, and a FIRMWARES root with version 1 gives the next-gen loader; other versions give
 * VersionMismatch, and anything else gives StructureMismatch with null returned.
 */
using System;
using System.IO;
using System.Xml;

namespace Zallevia.Scan.GenericUnicast.Firmware {
   public class FFWUFirmwareParser {
      public enum ParserStates {
         OK,
         VersionMismatch,
         StructureMismatch,
      }
      private const string XmlStartTagForFirmwareFormatV1 = "FIRMWARE";
      private const string XmlStartTagForNextGenFirmwareFormat = "FIRMWARES";

      /// <summary>
      /// A missing source throws rather than setting a state, so callers must handle
      /// FileNotFoundException separately from the returned states.
      /// </summary>
      public static IFFWUFirmwareLoader GetFirmwareLoader(Zallevia.Data.DataReader fwData, out string version, out ParserStates state) {
         if(!fwData.DataSourceExists)
            throw new FileNotFoundException("The passed firmware file could not be found", fwData.Name);

         return GetFirmwareLoader(
            () => {

               // Get xml reader from filestream
               return XmlReader.Create(fwData.CreateStream(), new XmlReaderSettings { CloseInput = true });
            },
            out version,
            out state);
      }

      private static IFFWUFirmwareLoader GetFirmwareLoader(Func<XmlReader> createXmlReader, out string version, out ParserStates state) {
         version = "";
         state = ParserStates.OK;

         // Disposing the reader also closes the stream because CloseInput is true, on every return
         // path.
         using (var xmlReader = createXmlReader()) {
            while (xmlReader.Read()) {
               switch (xmlReader.NodeType) {
                  case XmlNodeType.Comment:
                  case XmlNodeType.Whitespace:
                  case XmlNodeType.XmlDeclaration:
                     // nothing to do, just skip - continue;
                     continue;

                  case XmlNodeType.Element:
                     // The name is upper-cased first, so "Firmware" or "firmware" match as well.
                     switch (xmlReader.Name.ToUpperInvariant()) {
                        case XmlStartTagForFirmwareFormatV1:
                           version = xmlReader.GetAttribute("version");
                           if (string.IsNullOrEmpty(version))
                              version = "1";

                           if (version == "1")
                              return (new FFWUFirmwareLoaderV1());

                           state = ParserStates.VersionMismatch;
                           return null;

                        case XmlStartTagForNextGenFirmwareFormat:
                           // Unlike FIRMWARE, a missing version here is not defaulted, so it ends
                           // in VersionMismatch with version null.
                           version = xmlReader.GetAttribute("version");
                           if (version == "1")
                              return (new FFWUFirmwareLoaderNextGen());

                           state = ParserStates.VersionMismatch;
                           return null;

                        default:
                           state = ParserStates.StructureMismatch;
                           return null;
                     }

                  // A DOCTYPE or processing instruction before the root lands here.
                  default:
                     state = ParserStates.StructureMismatch;
                     return null;
               }
            }
         }

         // Reached only when the input holds no element or other deciding node, such as an empty
         // or comment-only file.
         state = ParserStates.StructureMismatch;
         return null;
      }
   }

} 
