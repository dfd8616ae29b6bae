/*
 * Reads and verifies one binary firmware file layout. ReadHeaderData reads a fixed sequence of
 * little-endian fields from the header stream and stores them through the base class setters.
 * OpenDocument moves past the header, checks that the stream holds both payload blocks, and
 * compares a CRC32 of each block with the checksum stored in the header. Its checks rely on the
 * lengths and checksums that ReadHeaderData stored.
 */
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// CMAX firmware header version 1.09.
    /// </summary>
    public class CMAXFirmwareHeaderV109 : CMAXFirmwareHeader
    {
        #region Constants

        /// <summary>
        /// ConvertToDateTime keeps format.Length + 1 characters, which is 19 here, so a two-digit
        /// seconds value still fits the single "s" specifier.
        /// </summary>
        private const string c_dateFormat = "dd.MM.yyyy HH:mm:s";

        #endregion

        /// <summary>
        /// Open a document stream
        /// </summary>
        /// <param name="stream">stream</param>
        public override void OpenDocument(Stream stream)
        {
            base.OpenDocument(stream);   

            // navigate to the position after the header
            stream.Position = this.HeaderLength;

            // the flash data and the firmware data have to be contained in the stream
            long availableLength = stream.Length - stream.Position;
            // The sum is taken in long so that two large uint lengths cannot wrap around to a
            // small value and pass the check.
            long dataLength = (long)this.FlashDataLength + this.FirmwareDataLength;
            // The int.MaxValue limit is needed because ReadBytes and the later cast take an int
            // count.
            if (dataLength > availableLength || dataLength > int.MaxValue)
            {
                throw new DocumentException(new CMAXTranslationTable().FirmwareHeaderFileSizeInvalid.ID);
            }

            // Disposing the BinaryReader also closes the stream that was passed in.
            using (BinaryReader reader = new BinaryReader(stream))
            {   
                // we have to double check the data
                byte[] bytes = reader.ReadBytes((int)this.FileLength);

                // make a copy of the flash data
                byte[] flashData = new byte[this.FlashDataLength];
                // The flash block comes first in the payload, starting at offset 0 of the bytes
                // read.
                System.Array.Copy(bytes, flashData, this.FlashDataLength);

                // verify
                ulong checksum = ChecksumGenerator.CRC32(0, (ulong)flashData.Length, flashData);
                // Both CRC32 checks start from seed 0 and cover the whole block.
                if (this.FlashDataChecksum != checksum) 
                {
                    throw new DocumentException(new CMAXTranslationTable().FirmwareHeaderWrongChecksum.ID);
                }

                // copy the firmware data following the flash data into a byte array
                byte[] firmwareData = new byte[this.FirmwareDataLength];
                try
                {
                    // The firmware block starts directly after the flash block. For example, with
                    // 0x100 flash bytes it begins at offset 0x100.
                    System.Array.Copy(bytes, this.FlashDataLength, firmwareData, 0, this.FirmwareDataLength);
                }
                catch (System.ArgumentException e)
                {
                    throw new DocumentException(new CMAXTranslationTable().FirmwareHeaderFileSizeInvalid.ID, e);
                }

                // verify
                ulong firmwareChecksum = ChecksumGenerator.CRC32(0, (ulong)firmwareData.Length, firmwareData);
                if (this.Checksum != firmwareChecksum)
                {
                    throw new DocumentException(new CMAXTranslationTable().FirmwareHeaderWrongChecksum.ID);
                }
            }
        }

        /// <summary>
        /// Reads the header data.
        /// </summary>
        /// <param name="headerStream">stream</param>
        protected override void ReadHeaderData(Stream headerStream)
        {
            // now use the within the stream defined reader
            using (BinaryReader reader = new BinaryReader(headerStream))
            {
                // read header data...
                SetFirmwareVersion(reader.ReadUInt32());
                SetBuildNumber(reader.ReadUInt32());
                // The creation date is a 40-byte text field, and only its first 19 characters are
                // parsed.
                SetCreationDate(ConvertToDateTime(reader.ReadBytes(40), c_dateFormat));
                SetChecksum(reader.ReadUInt32());
                SetFirmwareDataLength(reader.ReadUInt32());
                SetMinimumPluginVersion(reader.ReadUInt32());
                SetMaximumPluginVersion(reader.ReadUInt32());
                SetRecommendedPluginVersion(reader.ReadUInt32());
                SetMinimumHardwareVersion(reader.ReadUInt32());
                SetMaximumHardwareVersion(reader.ReadUInt32());
                SetRecommendedHardwareVersion(reader.ReadUInt32());
                SetMinimumBootloaderVersion(reader.ReadUInt32());
                SetCurrentBootloaderVersion(reader.ReadUInt32());
                SetCompatibilityInfoIdentificationData1(reader.ReadUInt32());
                SetCompatibilityInfoIdentificationData2(reader.ReadUInt32());
                SetCompatibilityInfoIdentificationData3(reader.ReadUInt32());
                SetFhppVersion(reader.ReadUInt32());
                SetFirmwareFormat(reader.ReadUInt32());

                // The remaining fields are read only when the format value is 1.
                if (this.FirmwareFormat != 1)
                {
                    // unsupported header version
                    throw new DocumentException(new CMAXTranslationTable().FirmwareHeaderWrongFormat.ID);
                }

                // These are fixed-width text fields of 30 and 250 bytes. Each byte becomes one
                // char, and the result is trimmed.
                SetManufacturerDeviceName(ConvertToString(reader.ReadBytes(30)));
                SetVersionInfo(ConvertToString(reader.ReadBytes(250)));
                SetFlashDataLength(reader.ReadUInt32());
                SetFlashDataChecksum(reader.ReadUInt32());
                // The file length is not stored in the header. It is derived, so 0x2000 firmware
                // bytes plus 0x100 flash bytes give 0x2100 bytes read in OpenDocument.
                SetFileLength(this.FirmwareDataLength + this.FlashDataLength);
                SetCBusRevision(reader.ReadByte());

                // The fields add up to 397 bytes (48, then 15 × 4, then 280, then 8, then 1), and
                // the header stream must end exactly there.
                if (headerStream.Length != headerStream.Position)
                {
                    // header length doesn't match actual stream position
                    throw new DocumentException(new CMAXTranslationTable().FirmwareHeaderWrongHeaderLength.ID);
                }
            }
        }
    }
}
