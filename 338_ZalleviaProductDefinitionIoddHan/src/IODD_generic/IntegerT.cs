/*
 * An integer datatype that adds an unsigned 16-bit bit length, 0 by default, to NumberT; debuggers
 * show it as Id(BitLength).
 */
using System.Diagnostics;
#pragma warning disable 1591

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    [DebuggerDisplay("{Id}({BitLength})")]
    public class IntegerT : NumberT {
        
        public IntegerT()
        {
        }

        public IntegerT(ushort bitLength)
        {
            this.BitLength = bitLength;
        }

        public ushort BitLength { get; set; }
    }
}
