/*
 * Describes the "muint32" trace variable type, which reads a big-endian unsigned 32-bit value and
 * hands it back as a double.
 */
using System;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types
{
    public class MotorolaUInt32TraceVariableType : TraceVariableType
    {
        public override string TypeName
        {
            get { return "muint32"; }
        }

        public override Type InternalType
        {
            get { return typeof(UInt32); }
        }

        public override double ReadValue(BigEndianBinaryReader reader)
        {
            // Widening to double is exact for every UInt32: 4294967295 comes back as 4294967295.0.
            return reader.ReadUInt32BE();
        }
    }
}
