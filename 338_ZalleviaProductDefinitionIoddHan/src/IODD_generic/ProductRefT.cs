/*
 * Holds one product id. The only constructor requires it, but stores null unchecked, and the
 * setter can change it later.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class ProductRefT
	{

		//minOccurs 1, maxOccurs 1
		private string productId;

		public ProductRefT(string productId)
		{
			this.productId = productId;
		}

		/// <remarks/>
		public string ProductId { get => productId; set => productId = value; }
	}
}
