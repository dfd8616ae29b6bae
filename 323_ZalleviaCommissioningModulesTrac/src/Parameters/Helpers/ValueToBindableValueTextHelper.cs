namespace Zallevia.Commissioning.Modules.Trace.Parameters.Helpers;

using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;

using System.Globalization;

/// <summary>
/// Converts object based values into different presentation styles, all independent of the underlying object type.
/// </summary>
public static class ValueToBindableValueTextHelper
{
    /// <summary>
    /// Creates a linked version of the GetValueTextOf method (without parameter) for simple value texts (which should be
    /// most of the time).
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>
    /// The converted text.
    /// </returns>
    public static string GetRawValueTextOf(object value)
    {
        // The integral types and bool use ToString without a culture. Floating point values use
        // the invariant culture, so the text does not depend on the user's settings.
        switch (value)
        {
            case bool workValue:
                return workValue.ToString();
            case byte workValue2:
                return workValue2.ToString();
            case sbyte workValue3:
                return workValue3.ToString();
            case short workValue4:
                return workValue4.ToString();
            case ushort workValue5:
                return workValue5.ToString();
            case int workValue6:
                return workValue6.ToString();
            case uint workValue7:
                return workValue7.ToString();
            case long workValue8:
                return workValue8.ToString();
            case ulong workValue9:
                return workValue9.ToString();
            case string workValue10:
                return workValue10;
            case float workValue11:
                // Infinity is clamped to the largest finite value so that the fixed-point
                // formatting path always receives a finite number.
                if (float.IsPositiveInfinity(workValue11))
                {
                    workValue11 = float.MaxValue;
                }

                if (float.IsNegativeInfinity(workValue11))
                {
                    workValue11 = float.MinValue;
                }

                return FloatingPointToStringHelper.RawValueToSimpleString(workValue11, CultureInfo.InvariantCulture);
            case double workValue12:
                if (double.IsPositiveInfinity(workValue12))
                {
                    workValue12 = double.MaxValue;
                }

                if (double.IsNegativeInfinity(workValue12))
                {
                    workValue12 = double.MinValue;
                }

                return FloatingPointToStringHelper.RawValueToSimpleString(workValue12, CultureInfo.InvariantCulture);
        }
        // Null and any type not listed, for example decimal or an enum, give null rather than
        // text.
        return null;
    }

    /// <summary>
    /// Gets the bindable value text of the underlying value object. If the object has floating point numbers (double or
    /// float), the NumberFormatInfo number group separator of the culture info will be set to a nonconflicting character
    /// (the value will be shown using the INVARIANT-CULTURE-NumberFormatInfo-NumberGroup-Separator character!!!). The
    /// GetValueTextOf value without NumberFormatInfo has been stripped of the number group separator (that is why it is
    /// "only for logging"). If the object is not a double or float, then the GetValueTextOf(object value) without culture
    /// will be called to display the value as text.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="ci">The culture information (optional).</param>
    /// <returns>
    /// The converted text or "conflict character stripped" natural length presentation.
    /// </returns>
    public static string GetBindableValueTextOf(object value, CultureInfo ci = null)
    {
        switch (value)
        {
            case float workValue:
                // The culture is resolved only for float and double. The other types ignore ci
                // entirely.
                ci = ci ?? CultureInfo.CurrentCulture;
                // The number format is replaced by the result of this call before formatting, and
                // the same result must be used when the text is read back.
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (float.IsPositiveInfinity(workValue))
                {
                    workValue = float.MaxValue;
                }

                if (float.IsNegativeInfinity(workValue))
                {
                    workValue = float.MinValue;
                }

                return FloatingPointToStringHelper.RawValueToSimpleString(workValue, ci);
            case double workValue2:
                ci = ci ?? CultureInfo.CurrentCulture;
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (double.IsPositiveInfinity(workValue2))
                {
                    workValue2 = double.MaxValue;
                }

                if (double.IsNegativeInfinity(workValue2))
                {
                    workValue2 = double.MinValue;
                }

                return FloatingPointToStringHelper.RawValueToSimpleString(workValue2, ci);
            default:
                // Every other type goes to the culture-independent raw text.
                return GetRawValueTextOf(value);
        }
    }

    /// <summary>
    /// Gets the small bindable value text of the underlying value object. If the object has floating point numbers (double or
    /// float), the NumberFormatInfo number group separator of the culture info will be set to a nonconflicting character
    /// (the value will be shown using the INVARIANT-CULTURE-NumberFormatInfo-NumberGroup-Separator character!!!). The
    /// GetValueTextOf value without NumberFormatInfo has been stripped of the number group separator (that is why it is
    /// "only for logging"). If the object is not a double or float, then the GetValueTextOf(object value) without culture
    /// will be called to display the value as text.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="ci">The culture information (optional).</param>
    /// <returns>
    /// The converted text or "conflict character stripped" short length presentation.
    /// </returns>
    public static string GetSmallBindableValueTextOf(object value, CultureInfo ci = null)
    {
        switch (value)
        {
            case float workValue:
                ci = ci ?? CultureInfo.CurrentCulture;
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (float.IsPositiveInfinity(workValue))
                {
                    workValue = float.MaxValue;
                }

                if (float.IsNegativeInfinity(workValue))
                {
                    workValue = float.MinValue;
                }

                return FloatingPointToStringHelper.RawValueToShortSimpleString(workValue, ci);
            case double workValue2:
                ci = ci ?? CultureInfo.CurrentCulture;
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (double.IsPositiveInfinity(workValue2))
                {
                    workValue2 = double.MaxValue;
                }

                if (double.IsNegativeInfinity(workValue2))
                {
                    workValue2 = double.MinValue;
                }

                return FloatingPointToStringHelper.RawValueToShortSimpleString(workValue2, ci);
            default:
                return GetRawValueTextOf(value);
        }
    }

    /// <summary>
    /// Gets the full value text of the underlying value object. If the object has floating point numbers (double or float),
    /// the NumberFormatInfo number group separator of the culture info will be set to a nonconflicting character (the value
    /// will be shown using the INVARIANT-CULTURE-NumberFormatInfo-NumberGroup-Separator character!!!). The main use of the
    /// full value text is for the use with edit controls (text boxes). The edit control will use the nonconflicting
    /// presentation of the value as text. When the set method of the value is called, then the value is reinterpreted by
    /// using the nonconflicting presentation, that is why this way is used. Note: when "G17" is used as format string, then up
    /// to 17 significant digits are shown (so it is exact), furthermore if the number ends with zeros, then they are
    /// stripped, beginning zeros are also stripped (beginning so it is also working with numbers less 1). If the object is
    /// not a double or float, then the GetValueTextOf(object value) without culture will be called to display the value as
    /// text.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="ci">The culture information (optional).</param>
    /// <returns>
    /// The converted text or "conflict character stripped" exact full length presentation.
    /// </returns>
    public static string GetFullValueTextOf(object value, CultureInfo ci = null)
    {
        switch (value)
        {
            case float workValue:
                ci = ci ?? CultureInfo.CurrentCulture;
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (float.IsPositiveInfinity(workValue))
                {
                    workValue = float.MaxValue;
                }

                if (float.IsNegativeInfinity(workValue))
                {
                    workValue = float.MinValue;
                }

                // A float keeps the fixed-point text with up to 99 decimals, trimmed by the
                // fragment cleaner, while a double below uses G17.
                return CommonValueKnowledge.ClearFloatingPointNumberInFragment(workValue.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty), ci);
            case double workValue2:
                ci = ci ?? CultureInfo.CurrentCulture;
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (double.IsPositiveInfinity(workValue2))
                {
                    workValue2 = double.MaxValue;
                }

                if (double.IsNegativeInfinity(workValue2))
                {
                    workValue2 = double.MinValue;
                }

                // G17 gives up to 17 significant digits so the double can be restored from the
                // text. Very large or very small values may come out in exponent form.
                return CommonValueKnowledge.ClearFloatingPointNumberInFragment(workValue2.ToString("G17", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty), ci);
            default:
                // ci is passed on, but non-floating types still end in GetRawValueTextOf, which
                // ignores it.
                return GetBindableValueTextOf(value, ci);
        }
    }

    /// <summary>
    /// Gets the reduced value text of the underlying value object. If the object has floating point numbers (double or
    /// float), the NumberFormatInfo number group separator of the culture info will be set to a nonconflicting character
    /// (the value will be shown using the INVARIANT-CULTURE-NumberFormatInfo-NumberGroup-Separator character!!!). The
    /// GetValueTextOf value without NumberFormatInfo has been stripped of the number group separator (that is why it is
    /// "only for logging"), if the length is longer than 12 characters, then the value is automatically converted into the
    /// short form. The main use of the short value text is for the use with edit controls (text boxes) if the exact full
    /// length edit box value would exceed 12 characters. The presentation of those values as text then contains the least
    /// number of significant digits without full exactness! The number group separator will also be set to a nonconflicting
    /// character and can only be used for the presentation of the value (Documentation only, any other use is prohibited
    /// and will give unknown results). If the object is not a double or float, then the GetValueTextOf(object value) without
    /// culture will be called to display the value as text.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <param name="ci">The culture infor (optional).</param>
    /// <returns>
    /// The converted text or short length "conflict character stripped" presentation in case the full length would
    /// exceed 12 characters.
    /// </returns>
    public static string GetReducedValueTextOf(object value, CultureInfo ci = null)
    {
        switch (value)
        {
            case float workValue:
                ci = ci ?? CultureInfo.CurrentCulture;
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (float.IsPositiveInfinity(workValue))
                {
                    // value is clamped together with workValue because value, not workValue, is
                    // handed to GetSmallBindableValueTextOf at the end.
                    value = float.MaxValue;
                    workValue = float.MaxValue;
                }

                if (float.IsNegativeInfinity(workValue))
                {
                    value = float.MinValue;
                    workValue = float.MinValue;
                }

                // This is the default ToString with the adjusted culture. It is used only to
                // detect exponent notation.
                var s = workValue.ToString(ci);
                // The exponent form is returned as it is, because the fixed-point path would spell
                // out every digit of very large or very small magnitudes.
                if (s.ToUpper(ci).Contains("E"))
                {
                    return s;
                }
                break;
            case double workValue2:
                ci = ci ?? CultureInfo.CurrentCulture;
                ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
                if (double.IsPositiveInfinity(workValue2))
                {
                    value = double.MaxValue;
                    workValue2 = double.MaxValue;
                }

                if (double.IsNegativeInfinity(workValue2))
                {
                    value = double.MinValue;
                    workValue2 = double.MinValue;
                }

                var s2 = workValue2.ToString(ci);
                if (s2.ToUpper(ci).Contains("E"))
                {
                    return s2;
                }
                break;
        }

        // Non-floating values and floating values without an exponent end here. For floating
        // values, the culture is adjusted a second time inside this call.
        return GetSmallBindableValueTextOf(value, ci);
    }
}
