using System;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Zallevia.Commissioning.DataModel.UI.WPF.TemplateSelectors
{
    /// <summary>
    /// DataTemplateSelector for parameter-values.
    /// </summary>
    [ContentProperty("SelectorEntries")]
    public class ValueTemplateArrayDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        ///     Gets/sets the default template that is used when no specific template for the selected type is available.
        /// </summary>
        public DataTemplate DefaultTemplate { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Bindable(true)]
        public List<SelectorEntry> SelectorEntries { get; } = new List<SelectorEntry>();

        /// <summary>
        ///     Selects a template based on the specified item.
        /// </summary>
        /// <param name="item">The data-object for which to select the template.</param>
        /// <param name="container">The <see cref="DependencyObject" />.</param>
        /// <returns>
        ///     Returns a <see cref="DataTemplate" /> or null.
        ///     The returned <see cref="DataTemplate" /> is used to visualize the specified <paramref name="item" />.
        /// </returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is ParameterArrayWrapper valueTemplateUser) 
            { 
                foreach (var selectorEntry in SelectorEntries.Where(selectorEntry => selectorEntry.Type.IsAssignableFrom(valueTemplateUser.FirstParameterWrapper?.ValueType)))
                {
                    if (valueTemplateUser.FirstParameterWrapper?.SpecialTypeFormat == SpecialTypeFormat.NotSpecialType &&
                        string.IsNullOrWhiteSpace(selectorEntry.SpecialTypeFormatText))
                    {
                        return selectorEntry.DataTemplate;
                    }

                    if (string.Equals(selectorEntry.SpecialTypeFormatText?.ToUpperInvariant(),
                        valueTemplateUser.FirstParameterWrapper?.SpecialTypeFormat.ToString().ToUpperInvariant()))
                    {
                        return selectorEntry.DataTemplate;
                    }
                }
            }

            return DefaultTemplate;
        }
    }
}
