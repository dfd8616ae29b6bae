/*
 * Returns default(TType), except that string gives an empty string instead of null.
 */
namespace Zallevia.Tool.Common.ValueHandling
{
    public static class DefaultValueHelper
    {
        public static TType GetDefaultValueOf<TType>()
        {
            if (typeof(TType) == typeof(string))
            {
                return (TType)(object)string.Empty;
            }
            return default(TType);
        }
    }
}
