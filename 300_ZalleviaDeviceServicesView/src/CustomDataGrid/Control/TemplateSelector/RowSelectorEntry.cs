/*
 * Holds one DataTemplate as a dependency property, so a template selector entry can receive its
 * template through binding or resources rather than a fixed assignment.
 */
using System.Windows;


namespace Zallevia.DeviceServices.View.CustomDataGrid.Control.TemplateSelector
{
    public class RowSelectorEntry : DependencyObject
    {
        public static readonly DependencyProperty DataTemplateProperty =
            DependencyProperty.Register(
                "DataTemplate",
                typeof(DataTemplate),
                typeof(RowSelectorEntry),
                new PropertyMetadata(null));

        public DataTemplate DataTemplate
        {
            get => (DataTemplate)GetValue(DataTemplateProperty);
            set => SetValue(DataTemplateProperty, value);
        }
    }
}
