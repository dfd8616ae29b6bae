using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents a comparer for the model provider tree model, also with two modes, 
	/// group by category or group by node
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewComparer {
		/// <summary>
		/// Callers order nodes by the sign of the result. SortByType and SortAscending are expected
		/// to change that ordering.
		/// </summary>
		int Compare(IPropertyViewNode node1, IPropertyViewNode node2);
		
		/// <summary>
		/// Group by nodes or group by categories
		/// </summary>
		bool SortByType {
			get;
			set;
		}

		/// <summary>
		/// Sort ascending or descending
		/// </summary>
		bool SortAscending {
			get;
			set;
		}
	}
}
