using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Zallevia.Commissioning.DataModel.UI.WPF.TemplateSelectors
{
    /// <summary>
    /// The value template user data template selector. It can be used in templates where the selector should depend on a parameter.
    /// </summary>
    [ContentProperty("SelectorEntries")]
    public class ValueTemplateUserDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The default template gets/sets the default template that is used when no specific template for the selected type is available.
        /// </summary>
        public DataTemplate DefaultTemplate { get; set; }

        /// <summary>
        /// The selector entries used to determine the datatemplate that should be used.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Bindable(true)]
        public List<SelectorEntry> SelectorEntries { get; } = new List<SelectorEntry>();

        /// <summary>
        /// Selects a template based on the specified item.
        /// </summary>
        /// <param name="item">The data-object for which to select the template.</param>
        /// <param name="container">The <see cref="DependencyObject"/>.</param>
        /// <returns>Returns a <see cref="DataTemplate"/> or null.
        /// The returned <see cref="DataTemplate"/> is used to visualize the specified <paramref name="item"/>.</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var valueTemplateUser = item as IValueTemplateUser;

            if (valueTemplateUser == null) return DefaultTemplate;

            foreach (var selectorEntry in SelectorEntries.Where(selectorEntry => selectorEntry.Type.IsAssignableFrom(valueTemplateUser.ValueType)))
            {
                if (valueTemplateUser.SpecialTypeFormat == SpecialTypeFormat.NotSpecialType &&
                    string.IsNullOrWhiteSpace(selectorEntry.SpecialTypeFormatText))
                    return selectorEntry.DataTemplate;

                if (string.Equals(selectorEntry.SpecialTypeFormatText?.ToUpperInvariant(), valueTemplateUser.SpecialTypeFormat.ToString().ToUpperInvariant()))
                    return selectorEntry.DataTemplate;
            }

            return DefaultTemplate;
        }
    }
}
