/*
 * Picks the display template for a parameter-comparison row from the value type the row reports.
 * Entries in SelectorEntries are tried in list order, and the first entry whose Type accepts that
 * value type wins. Anything without a match, including a null item, falls back to DefaultTemplate.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Controls.ParametersCompareControl.TemplateSelectors
{
    public class CompareControlItemTypeToDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<SelectorEntry> SelectorEntries { get; } = new List<SelectorEntry>();

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null)
            {
                // Items that are not IParameterComparisonEntry give a null type here, and
                // IsAssignableFrom(null) returns false, so such items get DefaultTemplate.
                var type = (item as IParameterComparisonEntry)?.ValueType;
                foreach (var selectorEntry in SelectorEntries)
                {
                    if (selectorEntry.Type.IsAssignableFrom(type))
                        return selectorEntry.DataTemplate;
                }
            }

            return DefaultTemplate;
        }
    }
}
