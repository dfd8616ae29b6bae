namespace Zallevia.Engp.Factory.Methods.FileOperations
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>fileClose</c>' - Method-ID: '<c>20063</c>'.
    /// 
    /// (From PDF):<br/>
    /// Closes an opened file.
    /// </summary>
    public struct FileClose20063Input
    {
        /// <summary>
        /// File handle identifier of the file to be closed.
        /// </summary>
        public ushort FileHandleId { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'fileClose' - id: '20063'.
    /// </summary>
    public class FileClose20063MethodDataCreator : IMethodDataCreator<FileClose20063Input>
    {
        /// <summary>
        /// Gets default instance of FileClose20063MethodDataCreator.
        /// </summary>
        public static FileClose20063MethodDataCreator Default { get; } = new FileClose20063MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(FileClose20063Input methodData)
        {
            // Builds a fixed 2-byte payload: the file handle in little-endian order.
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        // The handle is the one the device returned from fileOpen. It is sent
                        // unchanged.
                        writer.Write(methodData.FileHandleId);

                        writer.Flush();

                        // The writer is flushed first so that ToArray returns both bytes.
                        byte[] requestBytes = memoryStream.ToArray();

                        return requestBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped so that the caller sees a single exception type that names
                // the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: fileClose, id: 20063.", ex);
            }
        }
    }
}
