namespace Zallevia.Engp.Factory.Methods.ParameterOperations
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>setParameter</c>' - Method-ID: '<c>20008</c>'.
    /// </summary>
    public struct SetParameter20008Input
    {
        /// <summary>
        /// Gets or sets selected parameter attribute
        /// </summary>
        public byte ParameterAttributeToWrite { get; set; }

        /// <summary>
        /// Gets or sets the id of the parameter to write
        /// </summary>
        public uint ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the parameter instance
        /// </summary>
        public ushort ParameterInstance { get; set; }

        /// <summary>
        /// Gets or sets the parameter data
        /// </summary>
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'setParameter' - id: '20008'.
    /// </summary>
    public class SetParameter20008MethodDataCreator : IMethodDataCreator<SetParameter20008Input>
    {
        /// <summary>
        /// Gets default instance of SetParameter20008MethodDataCreator.
        /// </summary>
        public static SetParameter20008MethodDataCreator Default { get; } = new SetParameter20008MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(SetParameter20008Input methodData)
        {
            // Builds the payload: attribute (1) + reserved (1) + id (4) + instance (2) + length
            // (2) + data. For example, 4 data bytes give a 14-byte payload.
            try
            {
                // This zero byte keeps ParameterId at offset 2, matching the getParameter layout.
                byte reserved = 0;

                // The data length goes on the wire as 16 bits. A null Data throws here and is
                // wrapped below.
                ushort dataLength = (ushort)methodData.Data.Length;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        writer.Write(methodData.ParameterAttributeToWrite);
                        writer.Write(reserved);
                        writer.Write(methodData.ParameterId);
                        writer.Write(methodData.ParameterInstance);
                        // The length is written before the data so that the device knows how many
                        // data bytes follow.
                        writer.Write(dataLength);
                        // Write(byte[]) emits only the raw bytes. The explicit length above is the
                        // only prefix.
                        writer.Write(methodData.Data);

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
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: setParameter, id: 20008.", ex);
            }
        }
    }
}
