namespace Zallevia.Engp.Factory.Methods.ParameterOperations
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>getParameter</c>' - Method-ID: '<c>20007</c>'.
    /// </summary>
    public struct GetParameter20007Input
    {
        /// <summary>
        /// Gets or sets selected parameter attribute
        /// </summary>
        public byte ParameterAttributeToRead { get; set; }

        /// <summary>
        /// Gets or sets the id of the parameter to read
        /// </summary>
        public uint ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the parameter instance
        /// </summary>
        public ushort ParameterInstanceNo { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'getParameter' - id: '20007'.
    /// </summary>
    public class GetParameter20007MethodDataCreator : IMethodDataCreator<GetParameter20007Input>
    {
        /// <summary>
        /// Gets default instance of GetParameter20007MethodDataCreator.
        /// </summary>
        public static GetParameter20007MethodDataCreator Default { get; } = new GetParameter20007MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(GetParameter20007Input methodData)
        {
            // Builds a fixed 8-byte payload: attribute (1) + reserved (1) + ParameterId (4) +
            // instance (2). Multi-byte fields are little-endian.
            try
            {
                // This zero byte keeps ParameterId at offset 2 in the payload. Removing it shifts
                // every field after it.
                byte reserved = 0;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        writer.Write(methodData.ParameterAttributeToRead);
                        writer.Write(reserved);
                        writer.Write(methodData.ParameterId);
                        // The instance number is 16 bits and is the last field. The layout ends
                        // here with no length field.
                        writer.Write(methodData.ParameterInstanceNo);

                        writer.Flush();

                        // The writer is flushed first so that ToArray returns all 8 bytes.
                        byte[] requestBytes = memoryStream.ToArray();

                        return requestBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped so that the caller sees a single exception type that names
                // the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: getParameter, id: 20007.", ex);
            }
        }
    }
}
