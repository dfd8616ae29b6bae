using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.ViewModels;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.TemplateSelectors
{
    /// <summary>
    /// Chooses the row layout depending on whether the channel records selected bits or a whole
    /// signal.
    /// </summary>
    public class BitSelectionTemplateSelector : DataTemplateSelector
    {
        public SelectorEntry BitDefinitionTemplateEntry { get; set; }
        public SelectorEntry WholeSignalTemplateEntry { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Items that are not trace channel rows get no template.
            if (!(item is TraceChannelRowViewModel vm))
            {
                return null;
            }

            // If the entry has bit mask selections, we use the BitSelectiontemplate
            if (!string.IsNullOrEmpty(vm.BitmaskSelectionBinaryString))
            {
                // Both entries are expected to be set in XAML, because they are dereferenced
                // without a null check.
                return BitDefinitionTemplateEntry.DataTemplate;
            }

            // Otherwise we use the whole signal template (without bit binary display)
            return WholeSignalTemplateEntry.DataTemplate;
        }
    }
}
