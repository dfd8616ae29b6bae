/*
 * Chooses a WPF DataTemplate for a bound item from an ordered list of type-to-template entries,
 * returning the template of the first entry whose type is assignable from the item's runtime type.
 * Entries are added through the getter-only SelectorEntries collection.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.TemplateSelectors;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    public class FilterDataTemplateSelector : DataTemplateSelector
    {
        private readonly List<SelectorEntry> _selectorEntries = new List<SelectorEntry>();

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Bindable(true)]
        public List<SelectorEntry> SelectorEntries
        {
            get { return _selectorEntries; }
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Entries are checked in list order, so a base type listed early shadows more specific
            // types after it.
            foreach (var entry in SelectorEntries)
            {
                if (item != null)
                {
                    var type = item.GetType();
                    if (entry.Type.IsAssignableFrom(type))
                    {
                        return entry.DataTemplate;
                    }
                }
            }

            // Reached for a null item, an empty list or no matching entry.
            return null;
        }
    }
}
