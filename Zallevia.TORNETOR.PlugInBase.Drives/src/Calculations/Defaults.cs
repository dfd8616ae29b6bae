// The drive plug-ins' defaults managers take the default profile velocity and acceleration of an axis from it, given
// the range the axis allows.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Calculations
{
    /// <summary>Default values of motion parameters within the range an axis allows.</summary>
    public static class Defaults
    {
        /// <summary>A tenth of the maximum, rounded to the edit precision and kept in the range.</summary>
        private static double TenthOfMaximum(int precision, double minimum, double maximum)
        {
            double value = Math.Round(maximum / 10.0, Math.Max(0, Math.Min(15, precision)));
            return Math.Max(minimum, Math.Min(maximum, value));
        }

        public static class Velocity
        {
            public static double GetDefault(int precision, double minimum, double maximum)
            {
                return TenthOfMaximum(precision, minimum, maximum);
            }
        }

        public static class Acceleration
        {
            public static double GetDefault(int precision, double minimum, double maximum)
            {
                return TenthOfMaximum(precision, minimum, maximum);
            }
        }
    }
}
