using System;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents the user interface of the property view client.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewEx : IPropertyView {

		/// <summary>
		/// Get inner provider, which can only be set internly through a SetPropertyModelProvider from the surrounding control.
		/// </summary>
		object GetPropertyModelProvider();
	}

	/// <summary>
	/// Represents the user interface of the property view client extended with a
	/// method, which synchronizes the selection with a unique node id.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewEx2 : IPropertyViewEx, IPropertyView {

		/// <summary>
		/// If no node provider is set, node is a empty list and view will be cleared.
		/// Else ChangeSelection (of the node provider) is invoked with the given array of nodes.
		/// </summary>
		/// <param name="nodes">array of nodes for node-selection</param>
		void ChangeSelection(IPropertyViewNode[] nodes);

		/// <summary>
		/// Is called after the data of the corresponding model of provider have been changed.
		/// Event arguments are formed, so that all changed nodes are contained in them.
		/// It must be called explicitly by the model provider.
		/// </summary>
		event PropertyViewModelEventHandler ChangedViewProperties;
	}

	/// <summary>
	/// Represents the user interface of the property view client extended with a
	/// method, which synchronizes the selection with a unique node id.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewEx3 : IPropertyViewEx2, IPropertyViewEx, IPropertyView {

		/// <summary>
		/// Returns selected Nodes
		/// </summary>
		IPropertyViewNode[] GetSelectedNodes();

		/// <summary>
		/// Sets the position offset of the Control, because the Control does not
		/// know where it has been clicked. This method will be called, when a click into a cell
		/// has been detected and can be used to adjust the selection start of a text inside a text control.
		/// </summary>
		/// <param name="lPositionOffset">Offset in pixel in the horz axis from the left border of the edit control</param>
		/// <param name="nIndex">Index</param>
		/// <param name="node">Node</param>
		/// <param name="bCancelEdit">Cancel the edit</param>
		void SetEditPositionOffset(IPropertyViewNode node, int nIndex, long lPositionOffset, bool bCancelEdit);

		/// <summary>
		/// Gets the position offset of the Control.
		/// </summary>
		/// <param name="viewNode">Node</param>
		/// <param name="nIndex">Index</param>
		long GetEditPositionOffset(IPropertyViewNode viewNode, int nIndex);

		/// <summary>
		/// Makes editor view infront
		/// </summary>
		void CheckEditorViewInFront();
	}
}
