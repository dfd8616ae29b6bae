/*
 * Chooses one of two set templates for a row. Items that are IsHeaderMarker get
 * HeaderSelectorEntry's template, and all others get NotHeaderSelectorEntry's.
 */
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors
{
    public class RowFunctionDataTemplateSelector : DataTemplateSelector
    {
        [Bindable(true)]
        public SelectorEntry NotHeaderSelectorEntry { get; set; }

        [Bindable(true)]
        public SelectorEntry HeaderSelectorEntry { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Both entries are read without a check, so the one chosen must be set. A null item
            // fails this test and takes the non-header template.
            if ((item as IsHeaderMarker) != null)
                return HeaderSelectorEntry.DataTemplate;
            return NotHeaderSelectorEntry.DataTemplate;
        }
    }
}
