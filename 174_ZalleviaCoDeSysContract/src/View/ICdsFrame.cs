using Zallevia.CoDeSys.Contract.Runtime;
using System;
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Events;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Proxy interface for the object IDEFrame
	/// </summary>
	public interface ICdsFrame
	{
		/// <summary>
		/// Opens an editor view assigned to a specific object in the application
		/// </summary>
		/// <param name="objectGuid">Object for which the view should be created</param>
		/// <param name="factoryGuid">ViewFactory that should create the view</param>
		/// <param name="instanceData">Additional data for the view factory</param>
		/// <param name="workspaceInstanceId">Workspace in which the view should be created</param>
		/// <returns>Editor view with the underlying editor for the given object</returns>
		T OpenEditorView<T>(Guid objectGuid, Guid factoryGuid, string instanceData, Guid workspaceInstanceId) where T : class, ICdsEditorView;
		/// <summary>
		/// Opens a view which is not assigned to a specific object
		/// </summary>
		/// <param name="factoryGuid">ViewFactory that should create the view</param>
		/// <param name="instanceData">Additional data for the view factory</param>
		/// <param name="workspaceInstanceId">Workspace in which the view should be created</param>
		/// <returns>The created view</returns>
		ICdsView OpenView(Guid factoryGuid, string instanceData, Guid workspaceInstanceId);
		/// <summary>
		/// Closes an open view in the frame
		/// </summary>
		void CloseView(Guid viewInstanceId);
		/// <summary>
		/// Gets an editor page from an open device editor
		/// </summary>
		/// <param name="deviceGuid">Guid of the device which should be opened in the page</param>
		/// <param name="pageName">Name of the opened page</param>
		/// <param name="workspaceInstanceId">Workspace containing the device editor</param>
		/// <returns>The opened page</returns>
		ICdsEditorPage GetDeviceEditorPage(Guid deviceGuid, string pageName, Guid workspaceInstanceId);


		/// <summary>
		/// Open AddDevice Dialog
		/// </summary>
		void OpenAddDeviceDialog(AddDeviceMode mode);

		/// <summary>
		/// Close the AddDevice Dialog
		/// </summary>
		void CloseAddDeviceDialog();
	}
}
