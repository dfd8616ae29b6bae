/*
 * Adds an Orientation dependency property, defaulting to Horizontal, to a plain Border, so a style
 * or template can draw the separator differently per direction. Overriding the default style key
 * makes WPF look up a theme style keyed by this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    public class CaptionSeparator : Border
    {
        public static readonly DependencyProperty OrientationProperty;

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }


        static CaptionSeparator()
        {
            OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(CaptionSeparator),
            new PropertyMetadata(Orientation.Horizontal));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(CaptionSeparator),
                new FrameworkPropertyMetadata(typeof(CaptionSeparator)));
        }
    }
}
