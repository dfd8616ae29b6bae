/*
 * Border whose only change is taking its default style from a style keyed by its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    public class ToolbarSeparator : Border
    {
        static ToolbarSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarSeparator), new FrameworkPropertyMetadata(typeof(ToolbarSeparator)));
        }
    }
}
