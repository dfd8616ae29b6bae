using System;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types
{
    /// <summary>
    /// Defines a float32 trace variable type.
    /// </summary>
    public class Float32TraceVariableType : TraceVariableType
    {
        #region Overrides of TraceVariableType

        /// <summary>
        /// Gets the name of the variable type.
        /// </summary>
        public override string TypeName
        {
            get { return "float32"; }
        }

        public override Type InternalType
        {
            get
            {
                return typeof (float);
            }
        }

        /// <summary>
        /// Reads a value for a specified type from stream.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <returns>The trace variable value.</returns>
        public override double ReadValue(BigEndianBinaryReader reader)
        {
            // Reads a 4-byte big-endian float, widened to double.
            return reader.ReadFloatBE();
        }

        #endregion
    }
}
