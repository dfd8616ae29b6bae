/*
 * Treats two doubles as equal when they are identical or differ by less than 0.1, e.g. 5.0 and
 * 5.05.
 */
using System;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    class CanvasPositions
    {
        public static bool AreCloseEnoughToBeEqual(double value1, double value2)
        {
            if( value1 == value2 )
            {
                return true;
            }

            return Math.Abs(value1 - value2) < 0.1;
        }
    }
}
