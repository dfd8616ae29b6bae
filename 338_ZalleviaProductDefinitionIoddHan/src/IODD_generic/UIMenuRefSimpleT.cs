/*
 * Reference to a menu by an id string. The setter writes only when the content differs and accepts
 * null.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class UIMenuRefSimpleT
	{
		//type token, minOccurs 1, maxOccurs 1
		private string menuId;

		public UIMenuRefSimpleT()
		{
		}

		public UIMenuRefSimpleT(
			string menuId)
		{
			this.menuId = menuId;
		}

		/// <remarks/>
		public string MenuId {
			get {
				return this.menuId;
			}
			set {
				if (this.menuId != value) {
					this.menuId = value;
				}
			}
		}
	}
}
