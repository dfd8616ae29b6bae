using System;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types
{
    /// <summary>
    /// Defines a sint16 trace variable type. 
    /// </summary>
    public class SInt16TraceVariableType : TraceVariableType
    {
        #region Overrides of TraceVariableType

        /// <summary>
        /// Gets the name of the variable type.
        /// </summary>
        public override string TypeName
        {
            get { return "sint16"; }
        }

        public override Type InternalType
        {
            get
            {
                return typeof (short);
            }
        }

        /// <summary>
        /// Reads a value for a specified type from stream.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <returns>The trace variable value.</returns>
        public override double ReadValue(BigEndianBinaryReader reader)
        {
            // Reads a 2-byte big-endian signed value, widened to double without loss.
            return reader.ReadInt16BE();
        }

        #endregion
    }
}
