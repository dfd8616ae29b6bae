/*
 * Number datatype with a ushort bit length that is 0 until set; the debugger shows an instance as
 * Id followed by BitLength in parentheses.
 */
using System.Diagnostics;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	[DebuggerDisplay("{Id}({BitLength})")]
	public class UIntegerT : NumberT
	{
		public UIntegerT() {
		}

		/// <remarks/>
		public UIntegerT(ushort bitLength)
		{
			BitLength = bitLength;
		}
		/// <remarks/>
		public ushort BitLength { get; set; }
	}
}
