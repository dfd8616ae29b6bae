/*
 * Selects a template by comparing an IValueTemplateUser item's ObjectValue with each entry's
 * ObjectValue in SelectorEntries, in list order. The first equal entry supplies the template; null
 * items, items not implementing the interface, and items with no match get DefaultTemplate. The
 * getter-only list uses content serialization, so XAML adds entries to it as child elements.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class ValueTemplateUserObjectValueEntry : DependencyObject
    {
        public static readonly DependencyProperty DataTemplateProperty =
            DependencyProperty.Register("DataTemplate", typeof(DataTemplate), typeof(ValueTemplateUserObjectValueEntry), new PropertyMetadata(null));

        public object ObjectValue { get; set; }

        public DataTemplate DataTemplate
        {
            get { return (DataTemplate)GetValue(DataTemplateProperty); }
            set { SetValue(DataTemplateProperty, value); }
        }
    }

    public class ValueTemplateUserObjectValueToDataTemplateSelector : DataTemplateSelector
    {
        private readonly List<ValueTemplateUserObjectValueEntry> _selectorEntries = new List<ValueTemplateUserObjectValueEntry>();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<ValueTemplateUserObjectValueEntry> SelectorEntries
        {
            get { return _selectorEntries; }
        }

        public DataTemplate DefaultTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null)
            {
                if (item is IValueTemplateUser)
                {
                    foreach (var selectorEntry in SelectorEntries)
                    {
                        IValueTemplateUser valueTemplateUser = (IValueTemplateUser)item;
                        // Static object.Equals needs matching types: a boxed int 1 does not equal
                        // the string "1" that plain XAML attribute text produces, so entry values
                        // may need typed markup. Two nulls count as equal.
                        if (Equals(selectorEntry.ObjectValue, valueTemplateUser.ObjectValue))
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
