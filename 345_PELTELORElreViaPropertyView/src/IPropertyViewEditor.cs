using System;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Components;

namespace _3S.CoDeSys.PropertyView {
	/// <summary>
	/// Represents an editor for a property view node item.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewEditor {
		/// <summary>
		/// This method is called when a editor cell should be displayed.
		/// </summary>
		/// <param name="nodeDescription">description of a node</param>
		/// <param name="nColumnIndex">index of column which should be edited (0..2)</param>
		/// <param name="cImmediate">character that the user pressed to trigger the edit</param>
		/// <param name="bEditComplete">True, if edit is complete and editor shouldn't be activated else False.</param>
		/// <returns>Control that shows the edit cell, null if it's a pseudo edit cell or editing is finished</returns>
		Control BeginEdit(IPropertyViewNodeDescription nodeDescription, int nColumnIndex, char cImmediate, ref bool bEditComplete);

		/// <summary>
		/// This method is called when the user has accepted the modification.
		/// </summary>
		/// <param name="nodeDescription">description of a node</param>		
		/// <param name="control">Control which is returned by BeginEdit method</param>
		/// <returns>Modified value.</returns>
		object AcceptEdit(IPropertyViewNodeDescription nodeDescription, Control control);
		
		/// <summary>
		/// Only called once when an entry is being single clicked. If an editable field is single clicked, directly edit it, else select it.
		/// </summary>
		/// <param name="nodeDescription">description of node</param>
		/// <param name="nColumnIndex">index of column which is clicked</param>
		/// <returns>True to start edit on single click, false to use standard "click again to edit" behaviour.</returns>
		bool OneClickEdit(IPropertyViewNodeDescription nodeDescription, int nColumnIndex);
	}

	/// <summary>
	/// Represents an editor with extended possibilities for a property view node item.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewEditor2 : IPropertyViewEditor {

		/// <summary>
		/// Sets the position offset of the Control, because the Control does not
		/// know where it has been clicked. This method will be called, when a click into a cell
		/// has been detected and can be used to adjust the selection start of a text inside a text control.
		/// </summary>
		/// <param name="lPositionOffset">Offset in pixel in the horz axis from the left border of the edit control</param>
		/// <param name="control">Control which is returned by BeginEdit method</param>
		void SetPositionOffset(long lPositionOffset, Control control);

		/// <summary>
		/// Gets the position offset of the Control.
		/// </summary>
		/// <param name="control">Control which is returned by BeginEdit method</param>
		/// <returns>Offset in pixel in the horz axis from the left border of the edit control</returns>
		long GetPositionOffset(Control control);
	}

	/// <summary>
	/// Represents an editor with extended possibilities for a property view node item (Ctrl + C UC).
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewEditor3 : IPropertyViewEditor2, IPropertyViewEditor {
		
		/// <summary>
		/// This method is called when a button in the control (e.g. a button in a editing Control) has been clicked.
		/// With this method it can be queried if editor control has such a button (at least may open a dialog),
		/// or directly let the edit control with a button open a dialog.
		/// </summary>
		/// <param name="owner">Parent window for dialogs</param>
		/// <param name="control">Control which is returned by BeginEdit method</param>
		/// <returns>Control that shows the edit cell, null if it's a pseudo edit cell or editing is finished or a dialog with results is opened</returns>
		Control PerformButtonClick(IWin32Window owner, Control control);

		/// <summary>
		/// This method is called when a text shall be copied to clipboard.
		/// With this method it can be queried if editor control text is editable or viewable 
		/// (direct, without a cell becoming editable). This is only possible if control is a textbox for just
		/// a string. Some controls have buttons which open a dialog, which cannot be accessed (it would be possible
		/// if control would have a property or event (e.g. sender) to access this, which it doesn't.
		/// </summary>
		/// <param name="control">Control which is returned by BeginEdit method</param>
		/// <returns>true, if a IPropertyViewObjectWrapper is available or if the control is a textbox for just a string, else false</returns>
		bool IsTextEditable(Control control);

		/// <summary>
		/// This method is called when a editing control is asked to render its value to a string,
		/// which does not neccessarily be identical with the value but to what the text object wrapper
		/// is able to provide.
		/// </summary>
		/// <param name="control">Control which is returned by BeginEdit method</param>
		/// <returns>string representation of the control</returns>
		string ConvertToString(Control control);

		/// <summary>
		/// This method is called when a editing control is supposed to be set from the clipboard
		/// (just text, because it is still rendered (at least without a checkmark) as button).
		/// </summary>
		/// <param name="stText">Text from clipboard which shall be inserted</param>
		/// <param name="control">Control which is returned by BeginEdit method</param>
		void ConvertFromString(string stText, Control control);
	}

	
	/// <summary>
	/// Represents an editor factory for a property view node item.
	/// </summary>
	[ReleasedInterface()]
	public interface IPropertyViewEditorFactory {
		
		/// <summary>
		/// Creates a editor.
		/// </summary>
		/// <param name="guid">Guid generated by a factory.</param>
		/// <returns>New editor.</returns>
		IPropertyViewEditor CreatePropertyViewEditor(System.Guid guid);
	}
}
