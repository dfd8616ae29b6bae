/*
 * Two horizontal directions, left to right and right to left.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zallevia.Suite.Design.Controls
{
    public enum Direction
    {
        LeftToRight,
        RightToLeft
    }
}
