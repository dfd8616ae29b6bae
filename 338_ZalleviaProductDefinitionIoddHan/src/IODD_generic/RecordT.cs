/*
 * Complex datatype listing its record items, one to 255 expected, and the record's total bit
 * length. The parameterless constructor starts with an empty list and bitLength 0, while the other
 * stores the caller's list as given.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class RecordT : ComplexDatatypeT
	{


		/// <remarks/>
		public RecordT()
		{
			this.recordItem = new List<RecordItemT>();
		}

		//minOccurs 1, maxOccurs 255
		private List<RecordItemT> recordItem;

		//minOccurs 1, maxOccurs 1
		private ushort bitLength;
		/// <remarks/>
		public RecordT(
			List<RecordItemT> recordItem,
			ushort bitLength)
		{
			this.recordItem = recordItem;
			this.bitLength = bitLength;
		}

		/// <remarks/>
		public List<RecordItemT> RecordItem { get => recordItem; set => recordItem = value; }

		/// <remarks/>
		public ushort BitLength { get => bitLength; set => bitLength = value; }
	}
}
