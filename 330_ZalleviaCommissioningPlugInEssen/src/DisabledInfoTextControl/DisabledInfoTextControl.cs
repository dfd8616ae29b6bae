/*
 * Extends ContentControl with three dependency properties, a flag and two strings, for a style or
 * template to bind to; the class adds no logic of its own, so any visual effect of these values
 * comes from the XAML that uses them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.DisabledInfoTextControl
{
    [ExcludeFromCodeCoverage]
    public class DisabledInfoTextControl : ContentControl
    {
        /// <summary>
        /// Defaults to false, so a control whose flag is never set or bound reads as not enabled.
        /// </summary>
        public static readonly DependencyProperty IsContentEnabledProperty = DependencyProperty.Register(nameof(IsContentEnabled), typeof(bool),
            typeof(DisabledInfoTextControl), new PropertyMetadata(false));

        /// <summary>
        /// Both text properties default to null rather than to an empty string.
        /// </summary>
        public static readonly DependencyProperty InfoHeaderTextProperty = DependencyProperty.Register(nameof(InfoHeaderText), typeof(string), typeof(DisabledInfoTextControl),
            new PropertyMetadata(null));

        public static readonly DependencyProperty InfoTextProperty = DependencyProperty.Register(nameof(InfoText), typeof(string), typeof(DisabledInfoTextControl),
            new PropertyMetadata(null));

        public string InfoHeaderText
        {
            get => (string)GetValue(InfoHeaderTextProperty);
            set => SetValue(InfoHeaderTextProperty, value);
        }

        public string InfoText
        {
            get => (string)GetValue(InfoTextProperty);
            set => SetValue(InfoTextProperty, value);
        }

        public bool IsContentEnabled
        {
            get => (bool)GetValue(IsContentEnabledProperty);
            set => SetValue(IsContentEnabledProperty, value);
        }
    }
}
