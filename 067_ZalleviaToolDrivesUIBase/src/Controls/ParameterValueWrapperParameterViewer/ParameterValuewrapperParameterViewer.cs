/*
 * A content control that exposes two bindable values for its template to read: the parameter
 * wrapper to show, typed as IParameterViewerTemplateUser and null by default, and a boolean flag
 * that defaults to false. It draws nothing itself; its look comes from the default style chosen in
 * the static constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Tool.Drives.UIBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterValueWrapperParameterViewer
{
    public class ParameterValueWrapperParameterViewer: ContentControl
    {
        // Using a DependencyProperty as the backing store for ParameterValueWrapper.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ParameterValueWrapperProperty = DependencyProperty.Register(
            "ParameterValueWrapper", typeof(IParameterViewerTemplateUser), typeof(ParameterValueWrapperParameterViewer), new PropertyMetadata(null));

        public IParameterViewerTemplateUser ParameterValueWrapper
        {
            get => (IParameterViewerTemplateUser) GetValue(ParameterValueWrapperProperty);
            set => SetValue(ParameterValueWrapperProperty, value);
        }

        /// <summary>
        /// Defaults to false; the control never reads this value, so any effect comes from the
        /// style that binds to it.
        /// </summary>
        public static readonly DependencyProperty HideValueInHexTextProperty = DependencyProperty.Register(
            "HideValueInHexText", typeof(bool), typeof(ParameterValueWrapperParameterViewer), new PropertyMetadata(default(bool)));

        public bool HideValueInHexText
        {
            get => (bool) GetValue(HideValueInHexTextProperty);
            set => SetValue(HideValueInHexTextProperty, value);
        }

        static ParameterValueWrapperParameterViewer()
        {
            // Overriding the default style key makes WPF look up the theme style keyed by this
            // type instead of using ContentControl's style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterValueWrapperParameterViewer),
                new FrameworkPropertyMetadata(typeof(ParameterValueWrapperParameterViewer)));
        }
    }
}
