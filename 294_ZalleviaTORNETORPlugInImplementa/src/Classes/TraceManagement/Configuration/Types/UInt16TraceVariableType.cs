/*
 * Describes the "uint16" trace variable type, which reads two bytes as a big-endian unsigned
 * 16-bit value and returns it as a double.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types
{
    public class UInt16TraceVariableType : TraceVariableType
    {
        public override string TypeName
        {
            get { return "uint16"; }
        }

        public override Type InternalType
        {
            get { return typeof(UInt16); }
        }

        public override double ReadValue(BigEndianBinaryReader reader)
        {
            // Widening to double loses nothing; the maximum of 65535 comes back as 65535.0.
            return reader.ReadUInt16BE();
        }
    }
}
