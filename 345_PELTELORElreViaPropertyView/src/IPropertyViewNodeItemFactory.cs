using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents a node and item factory for the property view model provider.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewNodeItemFactory {
		
		/// <summary>
		/// Creates a new node.
		/// </summary>
		/// <returns>new node</returns>
		IPropertyViewNode CreatePropertyViewNode();

		/// <summary>
		/// Creates a new item.
		/// </summary>
		/// <returns>new item</returns>
		IPropertyViewItem CreatePropertyViewItem();
	}
}
