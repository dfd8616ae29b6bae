/*
 * ToggleButton that carries two label strings, TextOn and TextOff, for its default style to
 * display; they default to "On" and "Off".
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Zallevia.CustomControls
{
    public class ToolbarToggleSwitch : ToggleButton
    {
        /// <summary>
        /// Both labels are only stored here, and nothing in this class chooses between them based
        /// on IsChecked; a value or binding set on an instance replaces the default.
        /// </summary>
        public static readonly DependencyProperty TextOnProperty =
            DependencyProperty.Register(nameof(TextOn), typeof(string), typeof(ToolbarToggleSwitch), new PropertyMetadata("On"));

        public static readonly DependencyProperty TextOffProperty =
            DependencyProperty.Register(nameof(TextOff), typeof(string), typeof(ToolbarToggleSwitch), new PropertyMetadata("Off"));

        static ToolbarToggleSwitch()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarToggleSwitch), new FrameworkPropertyMetadata(typeof(ToolbarToggleSwitch)));
        }

        public string TextOn
        {
            get => (string) GetValue(TextOnProperty);
            set => SetValue(TextOnProperty, value);
        }

        public string TextOff
        {
            get => (string) GetValue(TextOffProperty);
            set => SetValue(TextOffProperty, value);
        }
    }
}
