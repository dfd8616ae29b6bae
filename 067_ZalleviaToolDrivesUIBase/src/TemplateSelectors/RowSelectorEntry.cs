/*
 * Holds one row template as a dependency property so XAML can set it by resource or binding; the
 * row selectors read DataTemplate, which stays null until assigned.
 */
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class RowSelectorEntry : DependencyObject
    {
   
        public static readonly DependencyProperty DataTemplateProperty =
            DependencyProperty.Register("DataTemplate", typeof(DataTemplate), typeof(RowSelectorEntry), 
                new PropertyMetadata(null));

       
        public DataTemplate DataTemplate
        {
            get { return (DataTemplate)GetValue(DataTemplateProperty); }
            set { SetValue(DataTemplateProperty, value); }
        }
    }
}
