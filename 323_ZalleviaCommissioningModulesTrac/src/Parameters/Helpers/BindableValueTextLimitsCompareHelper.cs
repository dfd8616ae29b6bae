/*
 * Compares decimal number texts with limit texts without converting them to numbers, so values of
 * any length or precision can be checked. Each method splits both texts at the decimal separator
 * of the clean current culture and settles sign combinations first. It then compares integer parts
 * by length and afterwards digit by digit. Fractional parts are compared digit by digit only when
 * the integer parts are textually equal, and a missing fraction counts as "0". Inputs must be
 * cleaned digit text, because any other character makes byte.Parse throw FormatException.
 */
using Zallevia.Commissioning.Common.ValueHandling;
using System;
using System.Globalization;

namespace Zallevia.Commissioning.Modules.Trace.Parameters.Helpers
{
    public abstract class BindableValueTextLimitsCompareHelper
    {
        public static bool HasTextNumberSmallerThanMinimumText(string bindableValueText, string minimumString)
        {
            // A null or empty text or limit is never reported as below the minimum.
            if (string.IsNullOrEmpty(bindableValueText) || string.IsNullOrEmpty(minimumString))
                return false;

            var cultureInfo = CommonValueKnowledge.GetCleanCurrentCultureInfo();

            var leftSideParts = minimumString.Split(new string[] { cultureInfo.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);
            var rightSideParts = bindableValueText.Split(new string[] { cultureInfo.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

            var hasSmallerIntegerPart = false;
            var hasSmallerFractionalPart = false;
            var isNegative = false;
            if ((rightSideParts.Length > 0) && (leftSideParts.Length > 0))
            {
                // When both are negative, the magnitudes are compared with the arguments swapped.
                // For example, with minimum "-5" and text "-7", "7" is longer in value than "5",
                // so -7 is reported as smaller.
                if (leftSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign) && (rightSideParts[0].Length > 0) && rightSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
                {
                    isNegative = true;
                    hasSmallerIntegerPart = CharacterWiseCompare(leftSideParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length), rightSideParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length));
                }
                else
                {
                    // A negative minimum with non-negative text can never be undershot at this
                    // point.
                    if(leftSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign)) 
                        return false;

                    // Negative text against a non-negative minimum is always smaller.
                    if((rightSideParts[0].Length > 0) && rightSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
                        return true;

                    hasSmallerIntegerPart = CharacterWiseCompare(rightSideParts[0], leftSideParts[0]);
                }
            } 

            // For example, with minimum "1.25" and text "1.2", the integer parts match, fraction
            // "2" agrees with the first digit of "25" and is shorter, so the text is smaller.
            if (((rightSideParts.Length > 1) || (leftSideParts.Length > 1)) && leftSideParts[0] == rightSideParts[0])
            {
                var leftFraction = leftSideParts.Length > 1 ? leftSideParts[1] : "0";
                var rightFraction = rightSideParts.Length > 1 ? rightSideParts[1] : "0";
                if (isNegative)
                    hasSmallerFractionalPart = CharacterWiseFractionalPartCompare(leftFraction, rightFraction);
                else
                    hasSmallerFractionalPart = CharacterWiseFractionalPartCompare(rightFraction, leftFraction);
            }

            return hasSmallerIntegerPart || hasSmallerFractionalPart;
        }

        public static bool HasTextNumberBiggerThanMaximumText(string bindableValueText, string maximumString)
        {
            // A null or empty text or limit is never reported as above the maximum.
            if (string.IsNullOrEmpty(bindableValueText) || string.IsNullOrEmpty(maximumString))
                return false;

            var cultureInfo = CommonValueKnowledge.GetCleanCurrentCultureInfo();

            var leftSideParts = maximumString.Split(new string[] { cultureInfo.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);
            var rightSideParts = bindableValueText.Split(new string[] { cultureInfo.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

            var hasBiggerIntegerPart = false;
            var hasBiggerFractionalPart = false;
            var isNegative = false;
            if ((rightSideParts.Length > 0) && (leftSideParts.Length > 0))
            {
                // When both are negative, the argument order is reversed relative to the positive
                // case, because a smaller magnitude means a bigger value.
                if (leftSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign) && (rightSideParts[0].Length > 0) && rightSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
                {
                    isNegative = true;
                    hasBiggerIntegerPart = CharacterWiseCompare(rightSideParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length), leftSideParts[0].Substring(cultureInfo.NumberFormat.NegativeSign.Length));
                }
                else
                {
                    // Negative text can never exceed a non-negative maximum, while non-negative
                    // text always exceeds a negative one.
                    if (leftSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
                        return true;

                    if ((rightSideParts[0].Length > 0) && rightSideParts[0].StartsWith(cultureInfo.NumberFormat.NegativeSign))
                        return false;

                    // For example, with maximum "10" and text "9", the maximum is longer, so the
                    // text is not bigger.
                    hasBiggerIntegerPart = CharacterWiseCompare(leftSideParts[0], rightSideParts[0]);
                }
            }

            if (((rightSideParts.Length > 1) || (leftSideParts.Length > 1)) && leftSideParts[0] == rightSideParts[0])
            {
                var leftFraction = leftSideParts.Length > 1 ? leftSideParts[1] : "0";
                var rightFraction = rightSideParts.Length > 1 ? rightSideParts[1] : "0";
                if (isNegative)
                    hasBiggerFractionalPart = CharacterWiseFractionalPartCompare(rightFraction, leftFraction);
                else
                    hasBiggerFractionalPart = CharacterWiseFractionalPartCompare(leftFraction, rightFraction);
            }

            return hasBiggerIntegerPart || hasBiggerFractionalPart;
        }

        //first string has to be integer and bigger
        static bool CharacterWiseFractionalPartCompare(string biggerValueText, string bindableValueText)
        {
            // Returns true when the second fraction is larger. The first differing digit decides;
            // for example, "25" against "3" gives true because 2 < 3. If all shared digits match,
            // a longer second string counts as larger.
            var index = 0;
            for (; index < Math.Min(bindableValueText.Length, biggerValueText.Length); index++)
            {
                var biggerValue = byte.Parse(biggerValueText[index].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);
                var value = byte.Parse(bindableValueText[index].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);
                if (biggerValue < value)
                    return true;

                if (biggerValue > value)
                    return false;
            }

            if (bindableValueText.Length > index)
                return true;

            return false;
        }

        static bool CharacterWiseCompare(string biggerValueText, string bindableValueText)
        {
            // Returns true when the second integer text is larger. The longer text wins, for
            // example "99" against "100" gives true, which assumes there are no leading zeros. At
            // equal length the first differing digit decides, and equal texts give false.
            if (biggerValueText.Length > bindableValueText.Length)
                return false;

            if (biggerValueText.Length < bindableValueText.Length)
                return true;

            for (var index = 0; index < bindableValueText.Length; index++)
            {
                var biggerValue = byte.Parse(biggerValueText[index].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);
                var value = byte.Parse(bindableValueText[index].ToString(NumberFormatInfo.InvariantInfo), NumberFormatInfo.InvariantInfo);

                if (biggerValue > value)
                    return false;

                if(biggerValue < value)
                    return true;
            }

            return false;
        }
    }
}
