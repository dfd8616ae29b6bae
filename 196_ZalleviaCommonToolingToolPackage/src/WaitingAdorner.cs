/*
 * A content control whose static constructor switches it to its own default style, looked up by
 * its type key.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Common.Tooling.ToolPackager
{
    public class WaitingAdorner : ContentControl
    {
        static WaitingAdorner()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(WaitingAdorner), new FrameworkPropertyMetadata(typeof(WaitingAdorner)));
        }
    }
}
