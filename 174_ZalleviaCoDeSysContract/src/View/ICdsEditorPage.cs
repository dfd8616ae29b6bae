using System;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Proxy interface for the object IDEEditorPage
	/// </summary>
	public interface ICdsEditorPage : IContentViewReference
	{
		/// <summary>
		/// ID of this EditorPage
		/// </summary>
		string PageIdentifier { get; }
		/// <summary>
		/// Name of this EditorPage
		/// </summary>
		string PageName { get; }
		/// <summary>
		/// Returns an icon of this EditorPage
		/// </summary>
		/// <typeparam name="T">Class of the returned Object</typeparam>
		T GetIcon<T>();
	}
}
