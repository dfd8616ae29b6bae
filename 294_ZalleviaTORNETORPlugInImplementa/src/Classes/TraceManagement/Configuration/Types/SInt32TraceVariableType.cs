using System;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types
{
    /// <summary>
    /// Defines a sint32 trace variable type
    /// </summary>
    public class SInt32TraceVariableType : TraceVariableType
    {
        #region Overrides of TraceVariableType

        /// <summary>
        /// Gets the name of the variable type.
        /// </summary>
        public override string TypeName
        {
            get { return "sint32"; }
        }

        public override Type InternalType
        {
            get
            {
                return typeof (int);
            }
        }

        /// <summary>
        /// Reads a value for a specified type from stream.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <returns>The trace variable value.</returns>
        public override double ReadValue(BigEndianBinaryReader reader)
        {
            // Reads a 4-byte big-endian signed value; every int fits exactly in a double.
            return reader.ReadInt32BE();
        }

        #endregion
    }
}
