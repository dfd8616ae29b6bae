namespace Zallevia.Engp.Factory.Methods.FileOperations
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;
    using Zallevia.Engp.Parser;

    /// <summary>
    /// Struct representation of method Input '<c>getFileSize</c>' - Method-ID: '<c>20059</c>'.
    /// 
    /// (From PDF):<br/>
    /// Reads the file size.
    /// </summary>
    public struct GetFileSize20059Input
    {
        /// <summary>
        /// Name of the file to read file size from (array of UTF-8 characters).
        /// </summary>
        public string FileName { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'getFileSize' - id: '20059'.
    /// </summary>
    public class GetFileSize20059MethodDataCreator : IMethodDataCreator<GetFileSize20059Input>
    {
        /// <summary>
        /// Gets default instance of GetFileSize20059MethodDataCreator.
        /// </summary>
        public static GetFileSize20059MethodDataCreator Default { get; } = new GetFileSize20059MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(GetFileSize20059Input methodData)
        {
            // Builds the payload: name length (2) + name bytes. For example, a 9-byte encoded name
            // gives 11 bytes.
            try
            {
                // The terminator is appended before encoding, so the length below includes it, as
                // in fileOpen.
                byte[] fileNameBytes = EngpStringHelper.GetBytes(EngpStringHelper.GetNullTerminatedEngpString(methodData.FileName));
                ushort fileNameSize = (ushort)fileNameBytes.Length;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        // The 16-bit length comes first so that the device knows where the name
                        // ends.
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
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: getFileSize, id: 20059.", ex);
            }
        }
    }
}
