/*
 * Checks a firmware file's header identifier, reads its version to pick the Document that handles
 * it, and hands the stream to that document. Both OpenDocument overloads verify the identifier at
 * characters 8 to 35, pass ExtractVersion's result to GetDocument, and then call the chosen
 * document's own OpenDocument. ExtractVersion rewinds the stream to position 0 before returning,
 * so the chosen document reads from the start.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.FirmwareManagement
{
    public class CmmxBaseFirmwareHeaderTemplate : FirmwareHeaderTemplate
    {
        /// <summary>
        /// Compared against characters 8 to 35 of the file, the same text that
        /// CmmxBaseFirmwareHeader.OpenDocument checks.
        /// </summary>
        public const string ZalleviaHeaderIdentifierAsciiFormat = "466573746F204669726D77617265";
        public override Document OpenDocument(Stream stream)
        {
            ReadFirmwareHeaderIdentifier(new NonClosingStreamWrapper(stream));

            Document doc = GetDocument(ExtractVersion(stream));
            doc.OpenDocument(stream);
            return doc;
        }

        public override Document OpenDocument(Stream stream, string path)
        {
            ReadFirmwareHeaderIdentifier(new NonClosingStreamWrapper(stream));

            Document doc = GetDocument(ExtractVersion(new NonClosingStreamWrapper(stream)));
            doc.OpenDocument(stream, path);
            return doc;
        }

        protected override object ExtractVersion(Stream stream)
        {
            try
            {
                using (var r = new BinaryReader(new NonClosingStreamWrapper(stream), Encoding.ASCII))
                {
                    r.BaseStream.Seek(36, SeekOrigin.Begin);
                    string sHexValue = new string(r.ReadChars(8));
                    var version = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);
                    // Formats the high 16 bits, then the low 16 bits padded to two digits, so
                    // 0x00010002 gives "1.02".
                    object s = string.Format("{0:0}.{1:00}", version >> 16, (version & 0xFFFF));
                    stream.Position = 0;
                    return s;
                }
            }
            catch (Exception ex)
            {
                // Any seek, read or parse failure is wrapped in a DocumentException, with the
                // original exception kept as the inner exception.
                throw new DocumentException("Unable to extract version", ex);
            }
        }

        private void ReadFirmwareHeaderIdentifier(Stream stream)
        {
            using (var reader = new BinaryReader(stream, Encoding.ASCII))
            {
                // The seek is absolute, so the current position does not matter, but the stream is
                // left after character 35 and ExtractVersion seeks again on its own.
                reader.BaseStream.Seek(8, SeekOrigin.Begin);
                string sHexValue = new string(reader.ReadChars(28));
                if (sHexValue != ZalleviaHeaderIdentifierAsciiFormat)
                {
                    throw new DocumentException(new CMMXBaseTranslationTable().ErrorTextFirmwareFileInvalidFirmwareHeaderID.ID);
                }
            }

        }
    }
}
