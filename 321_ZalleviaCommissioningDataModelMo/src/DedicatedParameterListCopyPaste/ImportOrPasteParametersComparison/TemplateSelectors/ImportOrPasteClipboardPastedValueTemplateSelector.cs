/*
 * Chooses a data template for a comparison entry by matching its value type against
 * type-to-template entries declared in XAML, and falls back to a default template.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.TemplateSelectors
{
	/// <summary>
	///    The template selector for the value of a pasted parameter in the "clipboard"-column of the import/ paste comparison.
	/// </summary>
	[ContentProperty(nameof(SelectorEntries))]
	public class ImportOrPasteClipboardPastedValueTemplateSelector : DataTemplateSelector
	{
		/// <summary>
		/// Used for items that are not comparison entries and when no entry matches; null if never
		/// set.
		/// </summary>
		public DataTemplate DefaultTemplate { get; set; }

		/// <summary>
		/// XAML child elements fill this list through the content property, and their order decides
		/// which match wins.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Bindable(true)]
		public List<SelectorEntry> SelectorEntries { get; } = new List<SelectorEntry>();

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is ImportOrPasteParameterComparisonEntry entry)
			{
				// The type comes from the project-value wrapper, and the explicit cast throws if
				// that wrapper is not a ParameterValueBaseWrapper; an earlier base-type entry
				// shadows any later derived-type entry.
				foreach (var selectorEntry in SelectorEntries.Where(selectorEntry => selectorEntry.Type.IsAssignableFrom(((ParameterValueBaseWrapper)entry.ProjectValueParameterWrapper).ValueType)))
				{
					return selectorEntry.DataTemplate;
				}
			}

			return DefaultTemplate;
		}
	}
}
