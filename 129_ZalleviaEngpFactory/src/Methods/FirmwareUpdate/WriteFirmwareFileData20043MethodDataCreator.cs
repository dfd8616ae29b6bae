namespace Zallevia.Engp.Factory.Methods.FirmwareUpdate
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>writeFirmwareFileData</c>' - Method-ID: '<c>20043</c>'.
    /// 
    /// (From PDF):<br/>
    /// Writes firmware update file (with .ffwp extension) to flash memory of pneumatic device.
    /// <br/>
    /// Signals Associated with this method:
    /// F_FC_ExecuteFirmwareUpdate,
    /// F_BF_fileTransferBusy,
    /// F_YC_OperationReady
    /// </summary>
    public struct WriteFirmwareFileData20043Input
    {
        /// <summary>
        /// The byte of all firmware data in file
        /// </summary>
        public byte[] FileDataBytes { get; set; }

        /// <summary>
        /// ffwp - byte offset (64 bit), to be written at this offset.
        /// </summary>
        public ulong FFWPOffset { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'writeFirmwareFileData' - id: '20043'.
    /// </summary>
    public class WriteFirmwareFileData20043MethodDataCreator : IMethodDataCreator<WriteFirmwareFileData20043Input>
    {
        /// <summary>
        /// The minimum amount of bytes that needs to be created from the Input.
        /// </summary>
        public const uint MinimumMethodDataRequestLength = 12;

        /// <summary>
        /// Gets default instance of WriteFirmwareFileData20043MethodDataCreator.
        /// </summary>
        public static WriteFirmwareFileData20043MethodDataCreator Default { get; } = new WriteFirmwareFileData20043MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(WriteFirmwareFileData20043Input methodData)
        {
            // Builds the payload: 8-byte file offset + 4-byte length + data. With empty data this
            // is the 12-byte MinimumMethodDataRequestLength.
            try
            {
                // Unlike the 16-bit lengths in the other methods, this length is 32 bits. A null
                // FileDataBytes throws here and is wrapped below.
                uint fileDataBytesLength = (uint)methodData.FileDataBytes.Length;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        // The offset comes first and is written as a little-endian 64-bit value,
                        // as BinaryWriter always does.
                        writer.Write(methodData.FFWPOffset);
                        writer.Write(fileDataBytesLength);
                        // Write(byte[]) emits the raw bytes with no further prefix, so the length
                        // above must match them.
                        writer.Write(methodData.FileDataBytes);

                        writer.Flush();

                        byte[] requestBytes = memoryStream.ToArray();

                        return requestBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped so that the caller sees a single exception type that names
                // the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: writeFirmwareFileData, id: 20043.", ex);
            }
        }
    }
}
