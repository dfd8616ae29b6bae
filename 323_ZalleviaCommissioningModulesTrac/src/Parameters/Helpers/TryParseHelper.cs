/*
 * Picks the built-in TryParse that matches a generic type by comparing typeof(TType) with each
 * supported type in turn: bool, the eight integer types, float, double and string. The first exact
 * match parses the text and moves the result into the ref parameter through a box-then-unbox cast.
 * That cast compiles for any TType and succeeds at run time only because the types were just
 * checked to be equal. Types outside this list, including nullable forms and enums, match no
 * branch, so the ref value is left as passed in and the method returns false.
 */
namespace Zallevia.Commissioning.Modules.Trace.Parameters.Helpers;


/// <summary>
/// Helps with simple "TryParse" Calls for all value types and does the correct cast returning the generic type.
/// </summary>
public static class TryParseHelper
{
    /// <summary>
    /// Calls TryParse for well known value types and also performs a cast to take the value out of the TryParse call.
    /// </summary>
    /// <typeparam name="TType">The value type of the return value.</typeparam>
    /// <param name="text">The original text to be parsed.</param>
    /// <param name="returnValue">The parsed value, or null when parsing has not been successful.</param>
    /// <returns>
    /// Status of parsing.
    /// </returns>
    public static bool TryParse<TType>(string text, ref TType returnValue)
    {
        // Stays false unless a branch runs, which is how an unsupported TType reports failure.
        var rv = false;
        // Only exact type equality counts, so bool? or any other wrapper type does not match this
        // branch.
        if (typeof(TType) == typeof(bool))
        {
            rv = bool.TryParse(text, out var workValue);
            // Assigned even when parsing fails, so a failed parse replaces the caller's value with
            // the out default, false here and 0 in the numeric branches.
            returnValue = (TType)(object)workValue;
        }
        else
        {
            if (typeof(TType) == typeof(byte))
            {
                // The parse itself enforces the range: "255" succeeds, while "300" or "-1" fails
                // and leaves returnValue at 0.
                rv = byte.TryParse(text, out var workValue);
                returnValue = (TType)(object)workValue;
            }
            else
            {
                if (typeof(TType) == typeof(sbyte))
                {
                    // Unlike byte, this range is -128 to 127, so "-1" succeeds here and "200"
                    // fails.
                    rv = sbyte.TryParse(text, out var workValue);
                    returnValue = (TType)(object)workValue;
                }
                else
                {
                    if (typeof(TType) == typeof(short))
                    {
                        rv = short.TryParse(text, out var workValue);
                        returnValue = (TType)(object)workValue;
                    }
                    else
                    {
                        if (typeof(TType) == typeof(ushort))
                        {
                            rv = ushort.TryParse(text, out var workValue);
                            returnValue = (TType)(object)workValue;
                        }
                        else
                        {
                            if (typeof(TType) == typeof(int))
                            {
                                rv = int.TryParse(text, out var workValue);
                                returnValue = (TType)(object)workValue;
                            }
                            else
                            {
                                if (typeof(TType) == typeof(uint))
                                {
                                    // Negative text such as "-5" fails for the unsigned types and
                                    // yields 0.
                                    rv = uint.TryParse(text, out var workValue);
                                    returnValue = (TType)(object)workValue;
                                }
                                else
                                {
                                    if (typeof(TType) == typeof(long))
                                    {
                                        rv = long.TryParse(text, out var workValue);
                                        returnValue = (TType)(object)workValue;
                                    }
                                    else
                                    {
                                        if (typeof(TType) == typeof(ulong))
                                        {
                                            rv = ulong.TryParse(text, out var workValue);
                                            returnValue = (TType)(object)workValue;
                                        }
                                        else
                                        {
                                            if (typeof(TType) == typeof(float))
                                            {
                                                // The float result is rounded to single precision,
                                                // so long decimal text may not come back with every
                                                // digit.
                                                rv = float.TryParse(text, out var workValue);
                                                returnValue = (TType)(object)workValue;
                                            }
                                            else
                                            {
                                                if (typeof(TType) == typeof(double))
                                                {
                                                    // These overloads take no culture or style argument,
                                                    // so they use the current culture; whether "1,5"
                                                    // reads as one and a half or fails depends on the
                                                    // thread's culture.
                                                    rv = double.TryParse(text, out var workValue);
                                                    returnValue = (TType)(object)workValue;
                                                }
                                                else
                                                {
                                                    if (typeof(TType) == typeof(string))
                                                    {
                                                        // Text is passed through unchanged and always counts
                                                        // as success, even when it is null or empty.
                                                        rv = true;
                                                        returnValue = (TType)(object)text;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // True only when a matching branch ran and its parse succeeded, or when TType is string.
        return rv;
    }
}
