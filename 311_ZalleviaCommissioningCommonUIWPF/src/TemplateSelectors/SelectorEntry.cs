using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace Zallevia.Commissioning.Common.UI.WPF.TemplateSelectors
{    
    /// <summary>
    /// Lets the template be written as the direct XAML content of an entry.
    /// </summary>
    [ContentProperty(nameof(DataTemplate))]
    public class SelectorEntry : DependencyObject
    {
        /// <summary>
        /// Plain CLR properties, so unlike DataTemplate these cannot be bound and only take literal
        /// XAML values.
        /// </summary>
        public Type Type { get; set; }
        public string SpecialTypeFormatText { get; set; }

        /// <summary>
        /// The name of the data type definition an entry is limited to (read by the value type template selector of 331).
        /// </summary>
        public string TypeNameAppendix { get; set; }

        /// <summary>
        /// A dependency property so the template can be bound or given as a resource reference.
        /// </summary>
        public static readonly DependencyProperty DataTemplateProperty =
            DependencyProperty.Register(nameof(DataTemplate), typeof(DataTemplate), typeof(SelectorEntry), new PropertyMetadata(null));

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Bindable(true)]
        public DataTemplate DataTemplate
        {
            get => (DataTemplate)GetValue(DataTemplateProperty);
            set => SetValue(DataTemplateProperty, value);
        }
    }
}
