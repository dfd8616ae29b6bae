using Zallevia.CoDeSys.Contract.Runtime;
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Proxy interface for the object IDeviceEditorFrame
	/// </summary>
	public interface ICdsDeviceEditorFrame : ICdsEditorView
	{
		/// <summary>
		/// List of all supported BaseDeviceEditors
		/// </summary>
		IEnumerable<ICdsBaseDeviceEditor> BaseDeviceEditors { get; }
		/// <summary>
		/// Returns the EditorPage which is associated to a given PageIdentifier.
		/// </summary>
		/// <param name="pageIdentifier">PageIdentifier of the required EditorPage</param>
		/// <returns>EditorPage</returns>
		ICdsEditorPage GetEditorPage(string pageIdentifier);
	}
}
