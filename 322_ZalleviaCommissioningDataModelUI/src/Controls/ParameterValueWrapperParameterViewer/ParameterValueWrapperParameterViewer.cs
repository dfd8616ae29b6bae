/*
 * Provides a content control with one dependency property that holds an
 * IParameterViewerTemplateUser and defaults to null. Its default style is looked up by its own
 * type, so a theme style can supply its template.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterValueWrapperParameterViewer
{
    public class ParameterValueWrapperParameterViewer : ContentControl
    {
        #region Private Fields

        public static readonly DependencyProperty ParameterValueWrapperProperty;

        #endregion Private Fields

        #region Static Constructors

        static ParameterValueWrapperParameterViewer()
        {
            ParameterValueWrapperProperty = DependencyProperty.Register(nameof(ParameterValueWrapper),
                typeof(IParameterViewerTemplateUser), typeof(ParameterValueWrapperParameterViewer)
                , new PropertyMetadata(null));

            // Overriding the default style key makes WPF look up the implicit theme style for this
            // type instead of the one for ContentControl.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterValueWrapperParameterViewer), new FrameworkPropertyMetadata(typeof(ParameterValueWrapperParameterViewer)));
        }
        #endregion Static Constructors


        #region Public Properties
        public IParameterViewerTemplateUser ParameterValueWrapper
            {
                get => (IParameterViewerTemplateUser)GetValue(ParameterValueWrapperProperty);
                set => SetValue(ParameterValueWrapperProperty, value);
            }
            #endregion Public Properties
    }
}
