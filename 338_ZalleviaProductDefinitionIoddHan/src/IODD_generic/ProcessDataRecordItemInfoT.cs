/*
 * Inherited display info (gradient, offset, unit, format) tied to one record subindex, a byte from
 * 0 to 255.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProcessDataRecordItemInfoT : ProcessDataInfoT
	{
		//minOccurs 1, maxOccurs 1
		private byte subindex;

		public ProcessDataRecordItemInfoT() { }

		/// <remarks/>
		public ProcessDataRecordItemInfoT(
			byte subindex)
		{
			this.subindex = subindex;
		}

		/// <remarks/>
		public byte Subindex { get => subindex; set => subindex = value; }
	}
}
