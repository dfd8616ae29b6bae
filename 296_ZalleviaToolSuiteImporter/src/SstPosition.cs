/*
 * Mutable 2D point whose operators work per axis and return a new instance, leaving both operands
 * unchanged.
 */
using System.Diagnostics;

namespace Zallevia.ToolSuite.Importer
{
    [DebuggerDisplay( "[{X}, {Y}]" )]
    public class SstPosition
    {
        public double X;
        public double Y;

        public static SstPosition operator +( SstPosition a, SstPosition b )
        {
            // A null operand throws NullReferenceException; for example (3, 4) + (1, 2) gives (4,
            // 6).
            return new SstPosition( )
            {
                X = a.X + b.X,
                Y = a.Y + b.Y,
            };
        }

        public static SstPosition operator -( SstPosition a, SstPosition b )
        {
            // Subtracts b from a per axis; for example (3, 4) - (1, 2) gives (2, 2).
            return new SstPosition( )
            {
                X = a.X - b.X,
                Y = a.Y - b.Y,
            };
        }
    }
}
