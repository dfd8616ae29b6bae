using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge {

    /// <summary>
    /// Class with knowledge about handling ulong values.
    /// </summary>
    public class ULongKnowledge : IDataTypeKnowledge<ulong> {

        /// <summary>
        /// Get how many floating places are needed for this value.
        /// </summary>
        /// <param name="physicalUnitDefinition">The physicalUnitDefinition.</param>
        /// <returns>Floating places.</returns>
        public uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition) {
            // UInt32.MaxValue marks "no index". Together with the length check below, it makes
            // unknown ids, a null definition and the explicitly listed ids 18, 19, 28, 29, 38 and
            // 39 all return 0 places.
            uint unitPosioDecimalPlacesIndex = UInt32.MaxValue;
            switch (physicalUnitDefinition?.Id) {
                case 18:
                case 19:
                case 28:
                case 29:
                case 38:
                case 39:
                    break;
                case 10:
                case 20:
                case 30:
                case 40:
                    unitPosioDecimalPlacesIndex = 0;
                    break;
                case 11:
                case 21:
                case 31:
                case 41:
                    unitPosioDecimalPlacesIndex = 1;
                    break;
                case 12:
                case 22:
                case 32:
                case 42:
                case 240:
                    unitPosioDecimalPlacesIndex = 2;
                    break;
                case 13:
                case 23:
                case 33:
                case 43:
                    unitPosioDecimalPlacesIndex = 3;
                    break;
                case 14:
                case 24:
                case 34:
                case 44:
                    unitPosioDecimalPlacesIndex = 4;
                    break;
                case 15:
                case 25:
                case 35:
                case 45:
                    unitPosioDecimalPlacesIndex = 5;
                    break;
                case 16:
                case 26:
                case 36:
                case 46:
                    unitPosioDecimalPlacesIndex = 6;
                    break;
                case 17:
                    // Intended fallthrough ⬇
                case 27:
                    // Intended fallthrough ⬇
                case 37:
                    // Intended fallthrough ⬇
                case 47:
                    unitPosioDecimalPlacesIndex = 7;
                    break;
            }
            // The switch value is an index into the shared decimal-places table, not the place
            // count itself. An index past the table's end also yields 0.
            return UserUnitConverter.UserUnitPositioNumberOfDecimalPlaces.Length > unitPosioDecimalPlacesIndex
                ? UserUnitConverter.UserUnitPositioNumberOfDecimalPlaces[unitPosioDecimalPlacesIndex]
                : 0;
        }

        /// <summary>
        /// Check if the given text has an illegal sign.
        /// </summary>
        /// <param name="text">Text to verify.</param>
        /// <param name="selectedPhysicalUnitDefinition">The physicalUnitDefinition.</param>
        /// <param name="ci">Culture info to use. Not recommended to use this, but can be fitting in some cases.</param>
        /// <returns>If the text has illegal signs.</returns>
        public bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null) {
            ci = ci ?? CultureInfo.CurrentCulture;
            // Units with decimal places accept the culture's separator pattern. All other cases,
            // including a null unit, accept digits only, and an empty string matches.
            return selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0
                ? CommonDataTypeKnowledge.HasIllegalSignRegex(text, CommonDataTypeKnowledge.GetNumberWithSeparatorRegex(ci))
                : CommonDataTypeKnowledge.HasIllegalSignRegex(text, "^[0-9]*$");
        }

        /// <summary>
        /// Check if the given text is valid input and get it in the wanted datatype.
        /// </summary>
        /// <param name="text">Text to test, if null, empty or illegal it will return zero.</param>
        /// <param name="returnValue">Value in the wanted datatype.</param>
        /// <param name="selectedPhysicalUnitDefinition">PhysicalUnitDefinition for the user unit.</param>
        /// <param name="dontUse">Array of unallowed values.</param>
        /// <param name="ci">Culture info to use. Not recommended to use this, but can be fitting in some cases.</param>
        /// <returns>If the value string is valid for this datatype.</returns>
        public bool TryParse(string text, ref ulong returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                IEnumerable dontUse = null, CultureInfo ci = null) {
            // Null, empty or whitespace-only input is reported as invalid with the value set to 0,
            // so the ref value is always overwritten.
            if (string.IsNullOrWhiteSpace(text)) {
                returnValue = 0;
                return false;
            }
            ci = ci ?? CultureInfo.CurrentCulture;
            // The culture is replaced by one whose number symbols do not conflict, so that
            // splitting on the decimal separator cannot clash with the group separator.
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            // When a unit has decimal places, the text is a scaled fixed-point number. The
            // separator is removed after padding and trimming, and the remaining digits are parsed
            // as the raw integer.
            if (selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0) {
                if (text.Contains(ci.NumberFormat.NumberDecimalSeparator)) {
                    // Splitting on the full separator string matters because a culture may use a
                    // multi-character decimal separator; only splitted[1], the part after the
                    // first separator, is padded below.
                    string[] splitted = text.Split(new string[]{ci.NumberFormat.NumberDecimalSeparator}, StringSplitOptions.None);
                    if (splitted.Length > 1) {
                        // The fraction is padded with zeros up to the unit's place count so that
                        // removing the separator scales the integer correctly. Example: with 3
                        // places, "1,5" becomes "1,500" and parses as 1500.
                        while (splitted[1].Length < GetSeparatorPlace(selectedPhysicalUnitDefinition)) {
                            splitted[1] += 0;
                            // Appending to text pads the same digits, because the separator
                            // occurrence split into splitted[1] is assumed to be the last one in
                            // the text.
                            text += 0;
                        }
                        text = RemoveOversizeText(text, selectedPhysicalUnitDefinition, ci.NumberFormat);
                    }
                }
                // Removal happens even when no fraction was typed, so "12," parses as 12 and is
                // not padded. It is therefore scaled differently from "12,0".
                text = text.ReplaceEx(ci.NumberFormat.NumberDecimalSeparator, string.Empty);
            }
            // NumberStyles.Integer rejects group separators and decimals. Negative or overflowing
            // text fails and yields 0 with false.
            if (UInt64.TryParse(text, NumberStyles.Integer, ci, out ulong result)) {
                returnValue = result;
                return true;
            } else {
                returnValue = 0;
                return false;
            }
        }

        /// <summary>
        /// Convert the given value into an human readable string.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="selectedPhysicalUnitDefinition">The physicalUnitDefinition.</param>
        /// <param name="allowExponent">If exponent representation is allowed.</param>
        /// <param name="getFullValue">This method will ignore the allowExponent and the scroll amount.</param>
        /// <param name="ci">Culture info to use. Not recommended to use this, but can be fitting in some cases.</param>
        /// <returns>Value string.</returns>
        public string ValueToString(ulong value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null) {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            string convertedValue = value.ToString(ci);
            if (selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0) {
                // The digits are left-padded with zeros so that at least one digit stays before
                // the inserted separator. Example: value 5 with 3 places becomes "0005", then
                // "0,005".
                while (convertedValue.Length <= GetSeparatorPlace(selectedPhysicalUnitDefinition)) {
                    convertedValue = 0 + convertedValue;
                }
                // The raw integer is shown in user units by placing the separator the unit's place
                // count from the right. Example: 12345 with 2 places gives "123,45" before
                // ClearFloatingNumberText tidies it.
                convertedValue = convertedValue.Insert(convertedValue.Length - (int)GetSeparatorPlace(selectedPhysicalUnitDefinition),
                    ci.NumberFormat.NumberDecimalSeparator);
                convertedValue = CommonDataTypeKnowledge.ClearFloatingNumberText(convertedValue, ci);
            }
            return convertedValue;
        }

        /// <summary>
        /// Convert the given value in a human readable short string for small screens.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="selectedPhysicalUnitDefinition">The physicalUnitDefinition.</param>
        /// <param name="allowExponent">If exponent representation is allowed.</param>
        /// <param name="ci">Culture info to use. Not recommended to use this, but can be fitting in some cases.</param>
        /// <returns>Value string.</returns>
        public string ValueToStringShort(ulong value, PhysicalUnitDefinition selectedPhysicalUnitDefinition,
                bool allowExponent = false, CultureInfo ci = null) {
            return ValueToString(value, selectedPhysicalUnitDefinition, allowExponent, false, ci);
        }

        /// <summary>
        /// Convert the given value into an human readable string in HEX format.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <returns>Value string.</returns>
        public string ValueToHexString(ulong value) {
            // The bytes are reversed so the output is big-endian on little-endian hosts, always 16
            // hex digits. Example: 255 gives "00000000000000FF".
            return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }

        /// <summary>
        /// Clear the text up and correct/complete it for the given physical unit definition.
        /// </summary>
        /// <param name="value">Value to convert.</param>
        /// <param name="selectedPhysicalUnitDefinition">The physicalUnitDefinition.</param>
        /// <param name="ci">Culture info to use. Not recommended to use this, but can be fitting in some cases.</param>
        /// <returns>Value string.</returns>
        public string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null) {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            if (selectedPhysicalUnitDefinition != null && GetSeparatorPlace(selectedPhysicalUnitDefinition) > 0) {
                // Trimming surplus decimals comes before the floating cleanup so that the cleanup
                // sees at most the unit's place count.
                value = RemoveOversizeText(value, selectedPhysicalUnitDefinition, ci?.NumberFormat);
                return CommonDataTypeKnowledge.ClearFloatingNumberText(value, ci);
            } else {
                return CommonDataTypeKnowledge.ClearIntegralNumberText(value, ci);
            }
        }

        /// <summary>
        /// Remove oversized decimal places from a number text representation.
        /// </summary>
        /// <param name="text">Text to look for trailing numbers.</param>
        /// <param name="selectedPhysicalUnitDefinition">The physicalUnitDefinition.</param>
        /// <param name="ni">Culture info to use. Not recommended to use this, but can be fitting in some cases.</param>
        /// <returns>Text without oversized decimal places.</returns>
        private string RemoveOversizeText(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, NumberFormatInfo ni) {
            ni = ni ?? CultureInfo.CurrentCulture.NumberFormat;
            ni = ni.GetNonConflictingNumberFormatInfo();
            string[] splittedText = text?.Split(new string[]{ni.NumberDecimalSeparator}, StringSplitOptions.None);
            if (splittedText != null && splittedText.Length > 1 && splittedText[1].Length > GetSeparatorPlace(selectedPhysicalUnitDefinition)) {
                // The tail from the last kept place onward is read as one number and squeezed into
                // a single rounded digit. Example: with 2 places, "1,2367" gives tail "367", which
                // becomes 3.67 and rounds to 4, so the result is "1,24".
                string lastCharacter = splittedText[1].Substring((int)GetSeparatorPlace(selectedPhysicalUnitDefinition) - 1);
                if (Double.TryParse(lastCharacter, NumberStyles.Any, ni, out double lastCharacterParsed)) {
                    // The loop divides while the value is 10 or above, so the tail ends below 10.
                    while (lastCharacterParsed >= 10) {
                        lastCharacterParsed /= 10;
                    }
                    // The cast to uint truncates the fraction left after rounding. If parsing
                    // fails, the raw tail is kept unchanged.
                    lastCharacter = ((uint)Math.Round(lastCharacterParsed)).ToString();
                }
                // The first places-1 decimals are kept as typed, or carried up by one when the tail
                // rounds to 10, and the rounded tail digit is appended. Any text after a second
                // separator is dropped.
                string keptText = splittedText[0] + ni.NumberDecimalSeparator + splittedText[1].Substring(0, (int)GetSeparatorPlace(selectedPhysicalUnitDefinition) - 1);
                if (lastCharacter == "10") {
                    keptText = IncrementDigitText(splittedText[0].Length > 0 ? keptText : "0" + keptText);
                    lastCharacter = "0";
                }
                text = keptText + lastCharacter;
            }
            return text;
        }

        /// <summary>
        /// Add one to the last digit of the text, carrying over non-digit characters.
        /// </summary>
        /// <param name="digits">Text to increment.</param>
        /// <returns>Incremented text.</returns>
        private static string IncrementDigitText(string digits) {
            char[] chars = digits.ToCharArray();
            int firstDigit = chars.Length;
            for (int i = chars.Length - 1; i >= 0; i--) {
                if (chars[i] < '0' || chars[i] > '9') {
                    continue;
                }
                if (chars[i] < '9') {
                    chars[i]++;
                    return new string(chars);
                }
                chars[i] = '0';
                firstDigit = i;
            }
            return new string(chars).Insert(firstDigit, "1");
        }

        /// <summary>
        /// Get the minimum value of this datatype.
        /// </summary>
        /// <param name="dontUse">Array of unallowed values.</param>
        /// <returns>Minimum value.</returns>
        public ulong GetTypeMinimumValue(IEnumerable dontUse = null) {
            return UInt64.MinValue;
        }

        /// <summary>
        /// Get the maximum value of this datatype.
        /// </summary>
        /// <param name="dontUse">Array of unallowed values.</param>
        /// <returns>Maximum value.</returns>
        public ulong GetTypeMaximumValue(IEnumerable dontUse = null) {
            return UInt64.MaxValue;
        }

        /// <summary>
        /// Get the default value of this datatype.
        /// </summary>
        /// <param name="dontUse">Array of unallowed values.</param>
        /// <returns>Default value.</returns>
        public ulong GetTypeDefaultValue(IEnumerable dontUse = null) {
            return 0;
        }

        /// <summary>
        /// Check if the two values are equal.
        /// </summary>
        /// <param name="value1">First value to test.</param>
        /// <param name="value2">Second value to test.</param>
        /// <param name="selectedPhysicalUnitDefinition">The physicalUnitDefinition.</param>
        /// <returns>If the two values are equal.</returns>
        public bool AreValuesEqual(ulong value1, ulong value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition) {
            // The unit is ignored because the raw integers already encode the scaled value. Values
            // are compared exactly.
            return Equals(value1, value2);
        }
    }
}
