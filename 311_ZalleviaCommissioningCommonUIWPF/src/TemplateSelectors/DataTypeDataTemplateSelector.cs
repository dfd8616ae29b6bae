/*
 * Chooses a data template from the runtime type of the item. It scans SelectorEntries in list
 * order and returns the first entry whose Type accepts that item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors
{    
    [ContentProperty(nameof(SelectorEntries))]
    public class DataTypeDataTemplateSelector : DataTemplateSelector
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Bindable(true)]
        public List<SelectorEntry> SelectorEntries { get; } = new();

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            foreach (SelectorEntry selectorEntry in SelectorEntries)
            {
                if (item is null)
                    continue;

                Type type = item.GetType();
                // Order decides the match. An entry for a base type or interface that is listed
                // before a derived type wins, so an object entry placed first matches every item.
                if (selectorEntry.Type.IsAssignableFrom(type))
                    return selectorEntry.DataTemplate;
            }
            
            // This is reached when the item is null or no entry fits.
            return null;
        }
    }
}
