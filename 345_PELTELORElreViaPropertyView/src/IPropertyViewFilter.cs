using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Specifies how the node should be filtered in the property view
	/// </summary>
	public enum PropertyViewFilterType {
		/// <summary>Show this node</summary>
		[ReleasedEnumMember]SHOW,
		/// <summary>Hide this node</summary>
		[ReleasedEnumMember]HIDE,
		/// <summary>Hide this node and its childs</summary>
		[ReleasedEnumMember]HIDE_ALSO_CHILDS
	}

	/// <summary>
	/// Represents a filter for the model provider tree model.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewFilter {
		/// <summary>
		/// Called once per node. HIDE keeps the node's children eligible for display, while
		/// HIDE_ALSO_CHILDS drops the whole subtree.
		/// </summary>
		PropertyViewFilterType Filter(IPropertyViewNode node);
		
		/// <summary>
		/// Sorting category
		/// </summary>
		string SortByCategory {
			get;
			set;
		}
	}
}
