namespace Zallevia.Commissioning.Modules.Trace.Parameters.Helpers;

using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;

using System;
using System.Globalization;
using System.Linq;

using static System.String;

/// <summary>
/// Provides methods to convert floating point numbers (<see cref="double" /> and <see cref="float" />) into strings.
/// </summary>
public static class FloatingPointToStringHelper
{
    /// <summary>
    /// Converts the floating point number given into a string presentation.
    /// </summary>
    /// <param name="value">The floating point number.</param>
    /// <param name="ci">The culture information object with the settings of the floating point number.</param>
    /// <returns>
    /// The floating point number as string.
    /// </returns>
    public static string RawValueToSimpleString(float value, CultureInfo ci)
    {
        // Grouping separators are removed so that only the decimal separator can split the text in
        // the format-string helper below.
        var interimFullValue = value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, Empty);
        var interimFullValueClearedAndNormalized = CommonValueKnowledge.ClearFloatingPointNumberInFragment(interimFullValue, ci);
        // The digits of the fixed-point text only choose the format string; the value itself is
        // then formatted again with that format.
        return value.ToString(FloatingPointValueGetFormatString(interimFullValueClearedAndNormalized, ci), ci);
    }

    /// <summary>
    /// Converts the floating point number given into a string presentation.
    /// </summary>
    /// <param name="value">The floating point number.</param>
    /// <param name="ci">The culture information object with the settings of the floating point number.</param>
    /// <returns>
    /// The floating point number as string.
    /// </returns>
    public static string RawValueToSimpleString(double value, CultureInfo ci)
    {
        var interimFullValue = value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, Empty);
        var interimFullValueClearedAndNormalized = CommonValueKnowledge.ClearFloatingPointNumberInFragment(interimFullValue, ci);
        return value.ToString(FloatingPointValueGetFormatString(interimFullValueClearedAndNormalized, ci), ci);
    }

    /// <summary>
    /// Considers the value given in a full string representation and returns the format string to reduce the length.
    /// </summary>
    /// <param name="interimFullValue">The full value.</param>
    /// <param name="ci">The culture info of the full value.</param>
    /// <returns>
    /// The format string as instructed.
    /// </returns>
    private static string FloatingPointValueGetFormatString(string interimFullValue, CultureInfo ci)
    {
        // The text is split at the culture's decimal separator, so the text must use the same
        // culture as ci.
        var parts = interimFullValue.Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);
        // There is no fractional part, so the default format applies: at least one integer digit
        // and two to seven decimals.
        if (parts.Length < 2)
        {
            return "#0.00#####";
        }

        // A fraction of only zeros also gets the default, so 3.0 is shown as "3.00".
        if (parts[1].All(x => Equals(x, '0')))
        {
            return "#0.00#####";
        }

        // Any nonzero integer digit keeps the default seven decimals. The extra decimals below are
        // only for values between -1 and 1.
        if (parts[0].Any(x => char.IsDigit(x) && !Equals(x, '0')))
        {
            return "#0.00#####";
        }

        // This counts the leading zeros of the fraction. It is never -1 here, because the fraction
        // was shown above to hold a nonzero digit.
        var indexOfNonZero = parts[1].IndexOfAny(new[] { '1', '2', '3', '4', '5', '6', '7', '8', '9' });
        var rv = "0.00#####";
        // The loop runs indexOfNonZero times and adds one optional decimal per leading zero. For
        // example, 0.000123 has three leading zeros and gives "0.00########", which shows 0.000123
        // instead of rounding it to 0.0001230.
        for (var i = -7; i < indexOfNonZero - 7; i++)
        {
            rv += "#";
        }

        return rv;
    }

    /// <summary>
    /// Converts the floating point number given into a string presentation.
    /// </summary>
    /// <param name="value">The floating point number.</param>
    /// <param name="ci">The culture information object with the settings of the floating point number.</param>
    /// <returns>
    /// The floating point number as string.
    /// </returns>
    public static string RawValueToShortSimpleString(float value, CultureInfo ci)
    {
        // This is the same flow as RawValueToSimpleString, but without the two forced decimals, so
        // 3.0 is shown as "3".
        var interimFullValue = value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, Empty);
        var interimFullValueClearedAndNormalized = CommonValueKnowledge.ClearFloatingPointNumberInFragment(interimFullValue, ci);
        return value.ToString(FloatingPointValueGetShortFormatString(interimFullValueClearedAndNormalized, ci), ci);
    }

    /// <summary>
    /// Converts the floating point number given into a string presentation.
    /// </summary>
    /// <param name="value">The floating point number.</param>
    /// <param name="ci">The culture information object with the settings of the floating point number.</param>
    /// <returns>
    /// The floating point number as string.
    /// </returns>
    public static string RawValueToShortSimpleString(double value, CultureInfo ci)
    {
        var interimFullValue = value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, Empty);
        var interimFullValueClearedAndNormalized = CommonValueKnowledge.ClearFloatingPointNumberInFragment(interimFullValue, ci);
        return value.ToString(FloatingPointValueGetShortFormatString(interimFullValueClearedAndNormalized, ci), ci);
    }

    /// <summary>
    /// Considers the value given in a full string representation and returns the format string to reduce the length.
    /// </summary>
    /// <param name="interimFullValue">The full value.</param>
    /// <param name="ci">The culture info of the full value.</param>
    /// <returns>
    /// The format string as instructed.
    /// </returns>
    private static string FloatingPointValueGetShortFormatString(string interimFullValue, CultureInfo ci)
    {
        var parts = interimFullValue.Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);
        if (parts.Length < 2)
        {
            return "#0.#######";
        }

        if (parts[1].All(x => Equals(x, '0')))
        {
            return "#0.#######";
        }

        if (parts[0].Any(x => char.IsDigit(x) && !Equals(x, '0')))
        {
            return "#0.#######";
        }

        // As in the full format, each leading zero of the fraction of a value below 1 adds one
        // optional decimal to the seven.
        var indexOfNonZero = parts[1].IndexOfAny(new[] { '1', '2', '3', '4', '5', '6', '7', '8', '9' });
        var rv = "0.#######";
        for (var i = -7; i < indexOfNonZero - 7; i++)
        {
            rv += "#";
        }

        return rv;
    }
}
