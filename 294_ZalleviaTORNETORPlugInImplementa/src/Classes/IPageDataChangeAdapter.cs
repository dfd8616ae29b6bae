/*
 * Declares a page type with its child page types, a service provider, and a data-changed flag with
 * set and reset operations.
 */
using Zallevia.EditorSDK;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	public interface IPageDataChangeAdapter
	{
		Type PageType { get; }
		Type[] ChildPageTypes { get; }
    bool DataChanged { get; }

		void SetDataChanged();
		void ResetDataChanged();
    IEditorServiceProvider ServiceProvider { get; set; }
	}
}
