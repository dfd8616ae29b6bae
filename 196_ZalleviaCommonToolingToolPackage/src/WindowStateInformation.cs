/*
 * An immutable snapshot of a window's top and left position and its state, all set once by the
 * constructor.
 */
using System.Windows;

namespace Zallevia.Common.Tooling.ToolPackager
{
    public class WindowStateInformation
    {
        public  WindowStateInformation(double top, double left, WindowState state)
        {
            Top = top;
            Left = left;
            State = state;
        }

        public WindowState State { get; }

        public double Left { get; }

        public double Top { get; }
    }
}
