/*
 * Button with its own default style and an Icon property taken from
 * ZalleviaProperties.IconProperty through AddOwner, so it shares one property identifier with the
 * other classes that add themselves as owners.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Theme;

namespace Zallevia.CustomControls
{
    public class ToolbarButton : Button
    {
        public static readonly DependencyProperty IconProperty =
            ZalleviaProperties.IconProperty.AddOwner(typeof(ToolbarButton));

        static ToolbarButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarButton), new FrameworkPropertyMetadata(typeof(ToolbarButton)));
        }

        public object? Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
