/*
 * Base type holding a single string id, which neither constructor nor setter checks, so it may be
 * null or empty.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ObjectT
	{
		//minOccurs 1, maxOccurs 1
		private string id;
		public ObjectT()
		{

		}
		/// <remarks/>
		public ObjectT(
			string id)
		{
			this.id = id;
		}

		/// <remarks/>
		public string Id { get => id; set => id = value; }
	}
}
