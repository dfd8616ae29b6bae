/*
 * Declares a data-changed flag with set and reset operations for a parameter identified by its
 * full name.
 */
using Zallevia.EditorSDK;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	public interface IParameterChangeAdapter
	{
		String Fullname { get; }
    bool DataChanged { get; }
    IEditorServiceProvider ServiceProvider { get; set; }
    void SetDataChanged();
    void ResetDataChanged();
	}
}
