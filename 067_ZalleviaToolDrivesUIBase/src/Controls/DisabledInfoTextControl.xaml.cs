/*
 * Content control carrying an enabled flag plus a header and a body text, all stored in WPF
 * dependency properties so they can be bound, styled or read by a template; the class holds no
 * logic of its own and reacts to no value changes.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.Drives.UIBase.Controls
{
    public class DisabledInfoTextControl : ContentControl
    {
        /// <summary>
        /// Defaults to false, so the content counts as disabled until the flag is set; both text
        /// properties below default to null.
        /// </summary>
        public static readonly DependencyProperty IsContentEnabledProperty
            = DependencyProperty.Register(nameof(IsContentEnabled), typeof(bool), typeof(DisabledInfoTextControl), new PropertyMetadata(false));

        public static readonly DependencyProperty InfoHeaderTextProperty
            = DependencyProperty.Register(nameof(InfoHeaderText), typeof(string), typeof(DisabledInfoTextControl), new PropertyMetadata(null));

        public static readonly DependencyProperty InfoTextProperty
            = DependencyProperty.Register(nameof(InfoText), typeof(string), typeof(DisabledInfoTextControl), new PropertyMetadata(null));

        public bool IsContentEnabled
        {
            get { return (bool)GetValue(IsContentEnabledProperty); }
            set { SetValue(IsContentEnabledProperty, value); }
        }

        public string InfoHeaderText
        {
            get { return (string)GetValue(InfoHeaderTextProperty); }
            set { SetValue(InfoHeaderTextProperty, value); }
        }

        public string InfoText
        {
            get { return (string)GetValue(InfoTextProperty); }
            set { SetValue(InfoTextProperty, value); }
        }
    }
}
