using System;
using System.Numerics;

namespace Zallevia.Commissioning.Common.Extensions
{
    // Zallevia.ProductDefinition.Helpers.Converter casts a BigInteger to a numeric target type with it and gets null when
    // the value does not fit.

    public static class BigIntegerExtensions
    {
        /// <summary>
        /// Converts the value to a numeric <paramref name="targetType"/>; false when the type is no number type or
        /// the value is out of its range.
        /// </summary>
        public static bool TryCast(this BigInteger value, Type targetType, out object result)
        {
            result = null;
            try
            {
                if (targetType == typeof(sbyte)) result = (sbyte)value;
                else if (targetType == typeof(byte)) result = (byte)value;
                else if (targetType == typeof(short)) result = (short)value;
                else if (targetType == typeof(ushort)) result = (ushort)value;
                else if (targetType == typeof(int)) result = (int)value;
                else if (targetType == typeof(uint)) result = (uint)value;
                else if (targetType == typeof(long)) result = (long)value;
                else if (targetType == typeof(ulong)) result = (ulong)value;
                else if (targetType == typeof(float)) result = (float)value;
                else if (targetType == typeof(double)) result = (double)value;
                else if (targetType == typeof(decimal)) result = (decimal)value;
            }
            catch (OverflowException)
            {
                result = null;
            }

            return result != null;
        }
    }
}
