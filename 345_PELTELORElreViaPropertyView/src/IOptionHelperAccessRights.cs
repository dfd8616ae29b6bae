namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Interface to query the provider for special access rights
	/// </summary>
	[_3S.CoDeSys.Core.Components.ReleasedInterface()]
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
