/*
 * Process data item with a name reference and a length in bits, held as a ushort, so 0 to 65535.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProcessDataItemT : DataItemT
	{
		public ProcessDataItemT() { }

		/// <remarks/>
		public ProcessDataItemT(
			TextRefT name,
			ushort bitLength)
		{
			// The constructor stores name without a check; only the Name setter throws
			// ArgumentNullException on null.
			this.name = name;
			this.bitLength = bitLength;
		}

		//minOccurs 1, maxOccurs 1
		private TextRefT name;

		//minOccurs 1, maxOccurs 1
		private ushort bitLength;

		/// <remarks/>
		public TextRefT Name {
			get => name;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("Name");
				}
				name = value;
			}
		}

		/// <remarks/>
		public ushort BitLength { get => bitLength; set => bitLength = value; }
	}
}
