/*
 * Maps a type parameter to the largest value of that type: true for bool, MaxValue for the ten
 * integer and floating-point types checked, and null for string. Any other type, including
 * decimal, char and nullable types such as int?, falls back to default(TType).
 */
namespace Zallevia.Commissioning.Common.ValueHandling
{
    public static class MaximumValueHelper
    {
        public static TType GetMaximumValueOf<TType>()
        {
            if (typeof(TType) == typeof(bool))
            {
                // Each branch boxes the constant and unboxes it to TType; the exact type test
                // before it guarantees the unboxing cast matches, since unboxing requires the
                // exact type.
                return (TType) (object) true;
            }

            if (typeof(TType) == typeof(byte))
            {
                return (TType) (object) byte.MaxValue;
            }

            if (typeof(TType) == typeof(sbyte))
            {
                return (TType) (object) sbyte.MaxValue;
            }

            if (typeof(TType) == typeof(short))
            {
                return (TType) (object) short.MaxValue;
            }

            if (typeof(TType) == typeof(ushort))
            {
                return (TType) (object) ushort.MaxValue;
            }

            if (typeof(TType) == typeof(int))
            {
                return (TType) (object) int.MaxValue;
            }

            if (typeof(TType) == typeof(uint))
            {
                return (TType) (object) uint.MaxValue;
            }

            if (typeof(TType) == typeof(long))
            {
                return (TType) (object) long.MaxValue;
            }

            if (typeof(TType) == typeof(ulong))
            {
                return (TType) (object) ulong.MaxValue;
            }

            if (typeof(TType) == typeof(float))
            {
                // float.MaxValue is the largest finite float, not positive infinity.
                return (TType) (object) float.MaxValue;
            }

            if (typeof(TType) == typeof(double))
            {
                return (TType) (object) double.MaxValue;
            }

            if (typeof(TType) == typeof(string))
            {
                // String gets null here, unlike DefaultValueHelper, which returns an empty string.
                return (TType) (object) null;
            }

            return default;
        }
    }
}
