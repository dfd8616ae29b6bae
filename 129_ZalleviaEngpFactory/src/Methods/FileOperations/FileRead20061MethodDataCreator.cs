namespace Zallevia.Engp.Factory.Methods.FileOperations
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>fileRead</c>' - Method-ID: '<c>20061</c>'.
    /// 
    /// (From PDF):<br/>
    /// Reads a data block of an opened file.<br/>
    /// Signals Associated with this method:
    /// F_YC_OperationReady
    /// </summary>
    public struct FileRead20061Input
    {
        /// <summary>
        /// File handle identifier of the file to read the data block from.
        /// </summary>
        public ushort FileHandleId { get; set; }

        /// <summary>
        /// Identifier of the data block to read.<br/>
        /// The data block identifier of the first block to read is zero.<br/>
        /// If no more data blocks are available the file read operation will fail.
        /// </summary>
        public uint DataBlockId { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'fileRead' - id: '20061'.
    /// </summary>
    public class FileRead20061MethodDataCreator : IMethodDataCreator<FileRead20061Input>
    {
        /// <summary>
        /// Gets default instance of FileRead20061MethodDataCreator.
        /// </summary>
        public static FileRead20061MethodDataCreator Default { get; } = new FileRead20061MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(FileRead20061Input methodData)
        {
            // Builds a fixed 6-byte payload: handle (2) + block id (4), both little-endian.
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        writer.Write(methodData.FileHandleId);
                        // Block ids start at 0. A request past the last block makes the device
                        // report a failure, not this method.
                        writer.Write(methodData.DataBlockId);

                        writer.Flush();

                        // The writer is flushed first so that ToArray returns all 6 bytes.
                        byte[] requestBytes = memoryStream.ToArray();

                        return requestBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped so that the caller sees a single exception type that names
                // the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: fileRead, id: 20061.", ex);
            }
        }
    }
}
