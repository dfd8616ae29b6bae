/*
 * ToggleButton counterpart of ToolbarButton, with its own default style key and an Icon property
 * shared through AddOwner on ZalleviaProperties.IconProperty, so both classes expose the same
 * property identifier.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Zallevia.Theme;

namespace Zallevia.CustomControls
{
    public class ToolbarToggleButton : ToggleButton
    {
        public static readonly DependencyProperty IconProperty =
            ZalleviaProperties.IconProperty.AddOwner(typeof(ToolbarToggleButton));

        static ToolbarToggleButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarToggleButton), new FrameworkPropertyMetadata(typeof(ToolbarToggleButton)));
        }

        public object Icon
        {
            get => GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
