/*
 * Pairs a Type with a template for type-based selectors, which match when Type is assignable from
 * the item's value type. Only DataTemplate is a dependency property, so Type and TypeNameAppendix
 * cannot be binding targets.
 */
using System;
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.TemplateSelectors
{
    public class SelectorEntry : DependencyObject
    {

        public static readonly DependencyProperty DataTemplateProperty = 
            DependencyProperty.Register("DataTemplate", typeof(DataTemplate), typeof(SelectorEntry),
            new PropertyMetadata(null));

        public  Type Type { get; set; }

        public string TypeNameAppendix { get; set; }

        public DataTemplate DataTemplate
        {
            get { return (DataTemplate)GetValue(DataTemplateProperty); }
            set { SetValue(DataTemplateProperty, value); }
        }
    }
}
