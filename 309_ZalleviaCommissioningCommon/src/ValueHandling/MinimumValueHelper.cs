/*
 * Maps a type parameter to the smallest value of that type: false for bool, MinValue for the ten
 * integer and floating-point types checked, and null for string. Any other type, including
 * decimal, char and nullable types such as int?, falls back to default(TType).
 */
namespace Zallevia.Commissioning.Common.ValueHandling
{
    public static class MinimumValueHelper
    {
        public static TType GetMinimumValueOf<TType>()
        {
            if (typeof(TType) == typeof(bool))
            {
                // Each branch boxes the constant and unboxes it to TType, which the exact type
                // test before it makes valid.
                return (TType) (object) false;
            }

            if (typeof(TType) == typeof(byte))
            {
                return (TType) (object) byte.MinValue;
            }

            if (typeof(TType) == typeof(sbyte))
            {
                return (TType) (object) sbyte.MinValue;
            }

            if (typeof(TType) == typeof(short))
            {
                return (TType) (object) short.MinValue;
            }

            if (typeof(TType) == typeof(ushort))
            {
                return (TType) (object) ushort.MinValue;
            }

            if (typeof(TType) == typeof(int))
            {
                return (TType) (object) int.MinValue;
            }

            if (typeof(TType) == typeof(uint))
            {
                return (TType) (object) uint.MinValue;
            }

            if (typeof(TType) == typeof(long))
            {
                return (TType) (object) long.MinValue;
            }

            if (typeof(TType) == typeof(ulong))
            {
                return (TType) (object) ulong.MinValue;
            }

            if (typeof(TType) == typeof(float))
            {
                // float.MinValue is the most negative finite float, about -3.4e38, not the
                // smallest positive value, which is float.Epsilon.
                return (TType) (object) float.MinValue;
            }

            if (typeof(TType) == typeof(double))
            {
                // As with float, this is the most negative finite double, not the smallest
                // positive one.
                return (TType) (object) double.MinValue;
            }

            if (typeof(TType) == typeof(string))
            {
                return (TType) (object) null;
            }

            return default;
        }
    }
}
