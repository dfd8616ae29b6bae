using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.TemplateSelectors
{
    /// <summary>
    /// Selects the template for a given user value container item.
    /// </summary>
    public class ValueTemplateUserValueTypeToDataTemplateSelector : DataTemplateSelector
    {
        public ValueTemplateUserValueTypeToDataTemplateSelector()
        {
        }

        /// <summary>
        /// List of SelectorEntries
        /// </summary>
        /// <remarks>
        /// The way the selection works:
        /// For every entry added to SelectorEntries, check if the value type of the item can be assigned to SelectorEntry.Type.
        /// If SelectorEntry.TypeNameAppendix is set, the name of the item's data type definition must also be equal to it.
        /// The DataTemplate of the first matching entry is used.
        /// When no entry matches, then the DefaultTemplate is used.
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<SelectorEntry> SelectorEntries => _selectorEntries;

        /// <summary>
        /// The Templates.
        /// </summary>
        private readonly List<SelectorEntry> _selectorEntries = new List<SelectorEntry>();

        /// <summary>
        /// This template is USed when no test template machted.
        /// </summary>
        public DataTemplate DefaultTemplate { get; set; }

        /// <summary>
        /// Selects a template by its value.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Any other item, including null, gets DefaultTemplate.
            if (item is IValueTemplateUser valueContainerItem)
            {
                // Order matters: the first matching entry wins, so put more specific types or
                // entries with a TypeNameAppendix before broader base types. Null entries and
                // entries without a Type are skipped.
                foreach (var entry in SelectorEntries)
                    if (entry?.Type != null && entry.Type.IsAssignableFrom(valueContainerItem.ValueType))
                        if (entry.TypeNameAppendix != null)
                        {
                            var testValue = entry.TypeNameAppendix;
                            // The cast to IValueFilteredItem is unchecked, so any item that
                            // implements IValueTemplateUser but not IValueFilteredItem throws
                            // InvalidCastException here. If there is no DataTypeDefinition,
                            // realValue is null and never equals the non-null appendix, so the
                            // next entry is tried.
                            var realValue = ((IValueFilteredItem)valueContainerItem).DataTypeDefinition?.Name.DefaultValue;
                            // The static Equals compares the two values as objects, so the name
                            // must match the appendix exactly, including case.
                            if (Equals(testValue, realValue))
                                return entry.DataTemplate;
                        }
                        else
                        {
                            // An entry without a TypeNameAppendix matches on type alone, even when
                            // its DataTemplate is null.
                            return entry.DataTemplate;
                        }
            }

            // If no templates found, use default
            return DefaultTemplate;
        }
    }
}
