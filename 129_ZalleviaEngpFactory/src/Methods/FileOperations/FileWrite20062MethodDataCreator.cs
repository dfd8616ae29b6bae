namespace Zallevia.Engp.Factory.Methods.FileOperations
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>fileWrite</c>' - Method-ID: '<c>20062</c>'.
    /// 
    /// (From PDF):<br/>
    /// Writes a data block of an opened file.<br/>
    /// Signals Associated with this method:
    /// F_YC_OperationReady
    /// </summary>
    public struct FileWrite20061Input
    {
        /// <summary>
        /// Gets or sets file handle identifier of the file to write the data block to.
        /// </summary>
        public ushort FileHandleId { get; set; }

        /// <summary>
        /// Gets or sets identifier of the data block to write.<br/>
        /// The data block identifier of the first block to write is zero.
        /// </summary>
        public uint DataBlockId { get; set; }

        /// <summary>
        /// Gets or sets data block to be written (array of bytes)
        /// </summary>
        public byte[] DataBlock { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'fileWrite' - id: '20062'.
    /// </summary>
    public class FileWrite20062MethodDataCreator : IMethodDataCreator<FileWrite20061Input>
    {
        /// <summary>
        /// The minimum amount of bytes that needs to be created from the Input.
        /// </summary>
        public const uint MinimumMethodDataRequestLength = 8;

        /// <summary>
        /// Gets default instance of FileWrite20062MethodDataCreator.
        /// </summary>
        public static FileWrite20062MethodDataCreator Default { get; } = new FileWrite20062MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(FileWrite20061Input methodData)
        {
            // Builds the payload: handle (2) + block id (4) + length (2) + data. With empty data
            // this is the 8-byte MinimumMethodDataRequestLength.
            try
            {
                // The block length goes on the wire as 16 bits. A null DataBlock throws here and
                // is wrapped below.
                ushort dataBlockLength = (ushort)methodData.DataBlock.Length;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        writer.Write(methodData.FileHandleId);
                        writer.Write(methodData.DataBlockId);
                        // The length is written before the block so that the device knows how many
                        // data bytes follow.
                        writer.Write(dataBlockLength);
                        // Write(byte[]) emits only the raw bytes, so the length above is the only
                        // prefix.
                        writer.Write(methodData.DataBlock);

                        writer.Flush();

                        // The writer is flushed first so that ToArray includes the whole block.
                        byte[] requestBytes = memoryStream.ToArray();

                        return requestBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped so that the caller sees a single exception type that names
                // the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: fileWrite, id: 20062.", ex);
            }
        }
    }
}
