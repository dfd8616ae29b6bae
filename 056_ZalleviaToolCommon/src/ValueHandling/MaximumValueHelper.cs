/*
 * Returns the largest value of a built-in numeric type, or true for bool, by comparing
 * typeof(TType) with each type in turn. String gives null, and any other type, including nullable
 * forms such as int?, falls through to default(TType).
 */
namespace Zallevia.Tool.Common.ValueHandling
{
    public static class MaximumValueHelper
    {
        public static TType GetMaximumValueOf<TType>()
        {
            if (typeof(TType) == typeof(bool))
            {
                // The object cast is needed because a constant cannot be converted to a generic
                // type directly; the unboxing works because TType was checked to be exactly that
                // type.
                return (TType)(object)true;
            }
            else if (typeof(TType) == typeof(byte))
            {
                return (TType)(object)byte.MaxValue;
            }
            else if (typeof(TType) == typeof(sbyte))
            {
                return (TType)(object)sbyte.MaxValue;
            }
            else if (typeof(TType) == typeof(short))
            {
                return (TType)(object)short.MaxValue;
            }
            else if (typeof(TType) == typeof(ushort))
            {
                return (TType)(object)ushort.MaxValue;
            }
            else if (typeof(TType) == typeof(int))
            {
                return (TType)(object)int.MaxValue;
            }
            else if (typeof(TType) == typeof(uint))
            {
                return (TType)(object)uint.MaxValue;
            }
            else if (typeof(TType) == typeof(long))
            {
                return (TType)(object)long.MaxValue;
            }
            else if (typeof(TType) == typeof(ulong))
            {
                return (TType)(object)ulong.MaxValue;
            }
            else if (typeof(TType) == typeof(float))
            {
                // float.MaxValue is the largest finite float, not positive infinity.
                return (TType)(object)float.MaxValue;
            }
            else if (typeof(TType) == typeof(double))
            {
                return (TType)(object)double.MaxValue;
            }
            else if (typeof(TType) == typeof(string))
            {
                return (TType)(object)null;
            }
            return default(TType);
        }
    }
}
