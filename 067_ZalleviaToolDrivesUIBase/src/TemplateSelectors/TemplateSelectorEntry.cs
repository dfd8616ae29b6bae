/*
 * Wraps one DataTemplate in a dependency property, registered under its CLR wrapper's name, so the
 * channel-row selectors' templates can be set or bound in XAML; it defaults to null.
 */
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
	public class TemplateSelectorEntry : DependencyObject
    {

        public static readonly DependencyProperty DataTemplateProperty = 
            DependencyProperty.Register(nameof(DataTemplate), typeof(DataTemplate), typeof(TemplateSelectorEntry),
            new PropertyMetadata(null));

        public DataTemplate DataTemplate
        {
            get { return (DataTemplate)GetValue(DataTemplateProperty); }
            set { SetValue(DataTemplateProperty, value); }
        }


    }
}
