/*
 * ItemsControl whose only change is looking up its default style by its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.CustomControls
{
    public class Toolbar : ItemsControl
    {
        static Toolbar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Toolbar), new FrameworkPropertyMetadata(typeof(Toolbar)));
        }
    }
}
