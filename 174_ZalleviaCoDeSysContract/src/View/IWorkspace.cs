using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>  
	/// Proxy interface for the object IDEWorkspace 
	/// </summary>
	public interface IWorkspace : IViewManager, IContentViewReference
	{
		/// <summary>
		/// GUID of the toolbar
		/// </summary>
		/// <remarks>this is an IDE specific GUID</remarks>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		Guid ToolbarViewGuid { get; }
		/// <summary>
		/// GUID of the navigator
		/// </summary>
		/// <remarks>this is an IDE specific GUID</remarks>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		Guid NavigatorViewGuid { get; }
		/// <summary>
		/// GUID of this workspace
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		Guid ToolInstanceId { get; }
		/// <summary>
		/// GUID of the root object of this workspace.
		/// </summary>
		Guid RootObjectGuid { get; set; }
		/// <summary>
		/// List of all object GUIDs which should be visible in this workspace. All other objects not in the list and not in the PartOfSolutionObjects array
		/// will be hidden.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		Guid[] ObjectsToShow { get; set; }
		/// <summary>
		/// List of all object GUIDs which should be explicitly hidden in this workspace
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		Guid[] ObjectsToHide { get; set; }
		/// <summary>
		/// Is the workspace visible
		/// </summary>
		bool IsVisible { get; set; }
		/// <summary>
		/// Is the workspace enabled
		/// </summary>
		bool IsEnabled { get; set; }
	}
}
