/*
 * Refers in the UI to one record item of a variable, adding a byte subindex (0 to 255) to the
 * inherited variable id, button and display info.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class UIRecordItemRefT : UIDataItemRefT
	{

		//minOccurs 1, maxOccurs 1
		private byte subindex;

		public UIRecordItemRefT() { }

		/// <remarks/>
		public UIRecordItemRefT(
			byte subindex)
		{
			this.subindex = subindex;
		}

		/// <remarks/>
		public byte Subindex { get => subindex; set => subindex = value; }
	}
}
