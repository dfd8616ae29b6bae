/*
 * ListBox whose only change is looking up its default style by its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    public class ContextBar : ListBox
    {
        static ContextBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ContextBar), new FrameworkPropertyMetadata(typeof(ContextBar)));
        }
    }
}
