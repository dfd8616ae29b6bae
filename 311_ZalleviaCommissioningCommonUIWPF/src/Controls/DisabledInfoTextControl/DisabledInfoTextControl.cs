/*
 * A content control that carries three bindable dependency properties for its template or style to
 * read: a flag that defaults to false and two strings that default to null. The CLR properties
 * only wrap GetValue and SetValue, so bindings, styles and code-behind all read and write the same
 * values.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.DisabledInfoTextControl
{
    [ExcludeFromCodeCoverage]
    public class DisabledInfoTextControl : ContentControl
    {
        /// <summary>
        /// Registered with a default of false, so a control where nothing sets this property
        /// reports IsContentEnabled as false.
        /// </summary>
        public static readonly DependencyProperty IsContentEnabledProperty =
            DependencyProperty.Register("IsContentEnabled", typeof(bool),
                typeof(DisabledInfoTextControl), new PropertyMetadata(false));

        public static readonly DependencyProperty InfoHeaderTextProperty =
            DependencyProperty.Register("InfoHeaderText", typeof(string), typeof(DisabledInfoTextControl),
                new PropertyMetadata(default(string)));

        public static readonly DependencyProperty InfoTextProperty =
            DependencyProperty.Register("InfoText", typeof(string), typeof(DisabledInfoTextControl),
                new PropertyMetadata(default(string)));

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

        public bool IsContentEnabled
        {
            get { return (bool)GetValue(IsContentEnabledProperty); }
            set { SetValue(IsContentEnabledProperty, value); }
        }
    }
}
