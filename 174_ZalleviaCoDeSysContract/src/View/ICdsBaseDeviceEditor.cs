using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract.View
{
	/// <summary>
	/// Proxy interface for the object IDEBaseDeviceEditor
	/// </summary>
	public interface ICdsBaseDeviceEditor
	{
		/// <summary>
		/// List of all EditorPages supported by this base device
		/// </summary>
		IEnumerable<ICdsEditorPage> Pages { get; }
	}
}
