/*
 * Picks a compare-dialog row template from the value type of the wrapped tool parameter.
 * SelectorEntries are tried in order, and the first whose Type is assignable from that value type
 * wins, so a base-type entry listed first shadows later derived ones; otherwise DefaultTemplate is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class CompareDialogItemTypeToDataTemplateSelector : DataTemplateSelector
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<SelectorEntry> SelectorEntries
        {
            get;
        } = new List<SelectorEntry>();

        public DataTemplate DefaultTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null)
            {
                // Null for items of other types; IsAssignableFrom(null) is false, so they get
                // DefaultTemplate.
                Type type = (item as ToolParameterComparingWrapper)?.ToolParameter?.ValueType;

                foreach (SelectorEntry selectorEntry in SelectorEntries)
                {
                    if (selectorEntry.Type.IsAssignableFrom(type))
                    {
                        {
                            return selectorEntry.DataTemplate;
                        }
                    }
                }
            }

            return DefaultTemplate;
        }

    }
}
