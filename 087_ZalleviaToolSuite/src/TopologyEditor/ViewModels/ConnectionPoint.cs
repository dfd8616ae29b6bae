/*
 * Wraps a WPF Point as an immutable value whose equality and hash come only from that point. Two
 * connection points at the same coordinates therefore compare equal and act as the same dictionary
 * key.
 */
using System.Windows;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public struct ConnectionPoint
    {
        public ConnectionPoint(Point point)
        {
            Point = point;
        }

        public Point Point { get; }

        public override int GetHashCode()
        {
            return Point.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Null or a boxed object of any other type compares unequal.
            if (obj is ConnectionPoint)
            {
                ConnectionPoint other = (ConnectionPoint)obj;
                return Point == other.Point;
            }
            return false;
        }
        public static bool operator ==(ConnectionPoint a, ConnectionPoint b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(ConnectionPoint a, ConnectionPoint b)
        {
            return !a.Equals(b);
        }
    }
}
