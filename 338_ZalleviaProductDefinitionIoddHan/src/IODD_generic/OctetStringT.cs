/*
 * Simple datatype that carries a fixed length in one byte, so 0 to 255; the parameterless
 * constructor leaves it at 0.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class OctetStringT : SimpleDatatypeT
	{
		//minOccurs 1, maxOccurs 1
		private byte fixedLength;
		public OctetStringT() { }

		public OctetStringT(
			byte fixedLength)
		{
			this.fixedLength = fixedLength;
		}

		public byte FixedLength { get => fixedLength; set => fixedLength = value; }
	}
}
