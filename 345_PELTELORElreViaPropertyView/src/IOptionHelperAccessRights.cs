namespace PELTELOR.ElreVia.PropertyView {
	/// <summary>
	/// Interface to query the provider for special access rights
	/// </summary>
	[PELTELOR.ElreVia.Core.Components.ReleasedInterface()]
	public interface IOptionHelperAccessRights {
		/// <summary>
		/// Using groups order
		/// </summary>
		bool IsGroupHierarchyUsed {
			// Read-only here. The provider decides and the view can only query it.
			get;
		}
	}
}
