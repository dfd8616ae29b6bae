/*
 * ParameterViewer with the same properties but its own default style key, so the theme can give it
 * a separate template.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
    public class ParameterViewerCustom : ParameterViewer
    {
        static ParameterViewerCustom()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterViewerCustom),
                new FrameworkPropertyMetadata(typeof(ParameterViewerCustom)));
        }
    }
}
