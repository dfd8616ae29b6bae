namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Proxy interface for the object IDEEditorFrame
	/// </summary>
	public interface ICdsEditorView : ICdsView
	{
		/// <summary>
		/// Returns which editor is related to this view
		/// </summary>
		ICdsEditor Editor { get; }
		/// <summary>
		/// Closes this editor
		/// </summary>
		/// <param name="commitChanges">Should the changes be commited</param>
		void Close(bool commitChanges);
	}
}
