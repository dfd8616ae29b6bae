namespace Zallevia.Engp.Factory.Methods.FileOperations
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;
    using Zallevia.Engp.Parser;

    /// <summary>
    /// Struct representation of method Input '<c>fileOpen</c>' - Method-ID: '<c>20060</c>'.
    /// 
    /// (From PDF):<br/>
    /// Opens a file. The file handle will be returned in the method result for successful opened file.<br/>
    /// Signals Associated with this method:
    /// - F_YC_OperationReady
    /// </summary>
    public struct FileOpen20060Input
    {
        /// <summary>
        /// File name of the file to be opened (array of UTF-8 characters).<br/>
        /// FileName will be encoded as UTF-8 with terminating NULL character.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Read/Write file access mode.<br/>
        /// Where read = <c>0</c> and write = <c>1</c>.
        /// </summary>
        public FileAccess FileAccess { get; set; }

        /// <summary>
        /// Size of data blocks to which the file will be divided.
        /// Recommended data block size is 1024 bytes.
        /// </summary>
        public ushort DataBlockSize { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'fileOpen' - id: '20060'.
    /// </summary>
    public class FileOpen20060MethodDataCreator : IMethodDataCreator<FileOpen20060Input>
    {
        /// <summary>
        /// Gets default instance of FileOpen20060MethodDataCreator.
        /// </summary>
        public static FileOpen20060MethodDataCreator Default { get; } = new FileOpen20060MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(FileOpen20060Input methodData)
        {
            // Builds the payload: access (2) + block size (2) + name length (2) + name bytes. For
            // example, a 5-byte encoded name gives 11 bytes.
            try
            {
                // The terminator is appended before encoding, so the length below counts the
                // terminating byte as well.
                byte[] fileNameBytes = EngpStringHelper.GetBytes(EngpStringHelper.GetNullTerminatedEngpString(methodData.FileName));
                ushort fileNameSize = (ushort)fileNameBytes.Length;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        // The access mode is sent as 16 bits: 0 for read, 1 for write.
                        writer.Write((ushort)methodData.FileAccess);
                        writer.Write(methodData.DataBlockSize);
                        // The name length is written before the name so that the device knows
                        // where it ends. It is a 16-bit field.
                        writer.Write(fileNameSize);
                        writer.Write(fileNameBytes);

                        writer.Flush();

                        // The writer is flushed first so that ToArray includes the whole name.
                        byte[] requestBytes = memoryStream.ToArray();

                        return requestBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures, such as a null FileName, are wrapped so that the caller sees a single
                // exception type that names the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: fileOpen, id: 20060.", ex);
            }
        }
    }
}
