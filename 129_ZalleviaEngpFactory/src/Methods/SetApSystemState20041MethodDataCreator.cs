namespace Zallevia.Engp.Factory.Methods
{
    using System;
    using System.IO;
    using System.Text;
    using Zallevia.Engp.Factory.Interface;
    using Zallevia.Engp.Factory.Interface.Exceptions;

    /// <summary>
    /// Struct representation of method Input '<c>setApSystemState</c>' - Method-ID: '<c>20041</c>'.
    /// 
    /// (From PDF):<br/>
    /// Set Pneumatic system into a specific state.
    /// After the command is successfully finished, the inputs of the pneumatic system are controlled by the specified device state.
    /// </summary>
    public struct SetApSystemState20041Input
    {
        /// <summary>
        /// Pneumatic system state that is to be set.
        /// Bits 0-6: Device state (SUSP,PNEUM,REGISTER,EMERG)<br/>
        /// Bit   7:  Commissioning Mode<br/>
        /// Bit 8-15: Reserved<br/>
        /// </summary>
        public ushort SystemState { get; set; }
    }

    /// <summary>
    /// Class for creating method data for Engp method 'setApSystemState' - id: '20041'.
    /// </summary>
    public class SetApSystemState20041MethodDataCreator : IMethodDataCreator<SetApSystemState20041Input>
    {
        /// <summary>
        /// Gets default instance of SetApSystemState20041MethodDataCreator.
        /// </summary>
        public static SetApSystemState20041MethodDataCreator Default { get; } = new SetApSystemState20041MethodDataCreator();

        /// <inheritdoc/>
        public byte[] CreateData(SetApSystemState20041Input methodData)
        {
            // Builds a fixed 2-byte payload: the 16-bit SystemState in little-endian order.
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Use a BinaryWriter to get correct endianness
                    using (BinaryWriter writer = new BinaryWriter(memoryStream, Encoding.ASCII))
                    {
                        // The value is sent as given, with no masking. The caller must compose the
                        // device-state bits 0-6 and the commissioning bit 7 itself, and keep the
                        // reserved bits 8-15 at zero.
                        writer.Write(methodData.SystemState);

                        writer.Flush();

                        // The writer is flushed first so that ToArray returns the complete
                        // payload.
                        byte[] requestBytes = memoryStream.ToArray();

                        return requestBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are wrapped so that the caller sees a single exception type that names
                // the method.
                throw new CreateEngpMethodDataException("Failed to create method data for ENGP method: setApSystemState, id: 20041.", ex);
            }
        }
    }
}
