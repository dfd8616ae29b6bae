/*
 * Chooses the data template for each row of a list that ends in an add row: items that are add-row
 * view models get the add entry's template, and every other item gets the value entry's template.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;
using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TemplateSelectors
{
    public class AddableListRowTemplateSelector : DataTemplateSelector
    {
        [Bindable(true)]
        public SelectorEntry ValueSelectorEntry { get; set; }
        [Bindable(true)]
        public SelectorEntry AddSelectorEntry { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Both entries must be set before any template is requested, because the selected
            // entry is read without a null check.
            if (item is AddListRowViewModel)
            {
                return AddSelectorEntry.DataTemplate;
            }
            return ValueSelectorEntry.DataTemplate;
        }
    }
}
