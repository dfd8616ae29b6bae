namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;
    using ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using ProductDefinition.Interfaces.UnitConverter;
    using Zallevia.Commissioning.Common.Extensions;

    /// <summary>
    /// Class representing the byte[] data type.
    /// </summary>
    /// <seealso cref="Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge.IDataTypeKnowledge" />
    public class ByteArrayKnowledge : IDataTypeKnowledge<byte[]>
    {
        /// <summary>
        /// Determines whether the specified number of bytes has illegal signs (ignores min/max limitations).
        /// </summary>
        /// <param name="text">The text to check.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="ci">The culture info of the text.</param>
        /// <returns>
        /// <c>true</c> if the specified number of bytes has illegal signs (ignores min/max limitations); otherwise <c>false</c>.
        /// </returns>
        public bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
        {
            // Blanks are removed before checking, so "0x 0A" counts as "0x0A".
            text = ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);

            // The pattern asks for "0x" and exactly ByteCount * 2 hex digits; e.g. ByteCount 2
            // needs "0x" plus 4 digits.
            var regex = GetValidationRegex(dataTypeDefinition);

            var isMatch = regex.IsMatch(text);

            // A text is illegal when it does not match; this check has no min or max.
            return !isMatch;
        }

        /// <summary>
        /// Parses the text to integer and returns the bool value of the operation.
        /// </summary>
        /// <param name="text">The text to parse.</param>
        /// <param name="returnValue">The output value result.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="possibilities">The possibilities.</param>
        /// <param name="ci">The culture info.</param>
        /// <returns>
        /// The bool value of the operation.
        /// </returns>
        public bool TryParse(string text, ref byte[] returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null, CultureInfo ci = null)
        {
            // Blanks are removed first, so the regex and the digit slicing see the same text.
            text = ClearText(text, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, ci);

            if (GetValidationRegex(dataTypeDefinition).IsMatch(text))
            {
                // The regex guarantees a leading "0x" and exactly 2 * ByteCount digits, so the
                // slicing below stays in range.
                text = text.Substring(2); //remove Hex indicator
                // The array size comes from ByteCount, not from the input length.
                var x = new byte[dataTypeDefinition.ByteCount];

                for (var i = 0; i < dataTypeDefinition.ByteCount; i++)
                {
                    // Pairs are read left to right: "0x0A0B" gives 0x0A, then 0x0B.
                    x[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.HexNumber);
                }

                //HMIEP-3554 - Reverse the input bytes array as it is as per Big Endian Assumption and convert it as per SINT Endian format
                returnValue = x.Reverse().ToArray();
                // Stored in reverse, so "0x0A0B" becomes { 0x0B, 0x0A }; ValueToHexString reverses
                // back, making parsing and formatting round-trip.
                return true;
            }
            
            // On failure returnValue is left as it was.
            return false;
        }

        /// <summary>
        /// Converts the value to a string with experience mode counting.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="allowExponent">if set to <c>true</c> [allow exponent].</param>
        /// <param name="ci">The culture info.</param>
        /// <param name="getFullValue">if set to <c>true</c> no reduction will be made.</param>
        /// <returns>
        /// string value
        /// </returns>
        public string ValueToString(byte[] value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false,
            bool getFullValue = false, CultureInfo ci = null)
        {
            // Null stays null instead of becoming "0x".
            if (value == null)
            {
                return null;
            }

            // The "0x" prefix lets the output pass TryParse again.
            return "0x" + ValueToHexString(value);
        }

        /// <summary>
        /// Converts the value to a string with experience mode counting.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="allowExponent">if set to <c>true</c> [allow exponent].</param>
        /// <param name="ci">The culture info.</param>
        /// <returns>
        /// string value
        /// </returns>
        public string ValueToStringShort(byte[] value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false, CultureInfo ci = null)
        {
            // Same output as ValueToString; the short form has no separate formatting.
            if (value == null)
            {
                return null;
            }

            return "0x" + ValueToHexString(value);
        }

        /// <summary>
        /// Converts the value to a string containing the value as hexadecimal, but not containing any particular style-info.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public string ValueToHexString(byte[] value)
        {
            if (value == null)
            {
                return null;
            }

            var ret = string.Empty;

            // The bytes are written last to first, so { 0x0B, 0x0A } prints "0A0B", undoing the
            // reversal in TryParse.
            foreach (var w in value.Reverse())
            {
                // "X2" gives two uppercase digits per byte, so 5 prints "05" and the length stays
                // 2 * byte count.
                ret += w.ToString("X2");
            }

            return ret;
        }

        /// <summary>
        /// Removes the unreadable signs from the text and returns a raw number.
        /// </summary>
        /// <param name="text">The text to clear.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="ci">The culture info.</param>
        /// <returns>
        /// The cleared text which can be parsed to a number.
        /// </returns>
        public string ClearText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
        {
            // Throws on null text.
            text = text.Trim(' ', '\t');

            // Inner blanks go too, but only spaces; the trim also removes leading and trailing
            // tabs.
            text = text.Replace(" ", string.Empty);
            //HMIEP-3524 - Hex value entered by user are case insensitive. Don't need to have an uppercase check as it may lead to unit case failures

            return text;
        }

        /// <summary>
        /// Calculates minimum value of this type
        /// </summary>
        /// <param name="possibilities">The possibilities.</param>
        /// <returns>
        /// A new minimum value instance.
        /// </returns>
        public byte[] GetTypeMinimumValue(IEnumerable possibilities)
        {
            // Byte arrays have no ordered minimum, so null is returned.
            return null;
        }

        /// <summary>
        /// Calculates maximum value of this type
        /// </summary>
        /// <param name="possibilities">The possibilities.</param>
        /// <returns>
        /// A new maximum value instance.
        /// </returns>
        public byte[] GetTypeMaximumValue(IEnumerable possibilities)
        {
            // Byte arrays have no ordered maximum, so null is returned.
            return null;
        }

        /// <summary>
        /// Calculates default value of this type
        /// </summary>
        /// <param name="possibilities">The possibilities.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <returns>
        /// A new default value instance.
        /// </returns>
        public byte[] GetTypeDefaultValue(IEnumerable possibilities, IDataTypeDefinition dataTypeDefinition)
        {
            // An all-zero array of ByteCount bytes; a null definition throws.
            return new byte[dataTypeDefinition.ByteCount];
        }

        /// <summary>
        /// Determines whether the specified value1 is equal to value2.
        /// </summary>
        /// <param name="value1">The value1.</param>
        /// <param name="value2">The value2.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <returns>
        /// bool value.
        /// </returns>
        public bool AreValuesEqual(byte[] value1, byte[] value2, IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            // Compares length and content in order; a null value1 throws.
            return value1.SequenceEqual(value2);
        }

        /// <summary>
        /// Bindable value text - Values in the bindable field
        /// </summary>
        /// <param name="bindableValueText">The bindable value text.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="possibilities">The possibilities.</param>
        /// <param name="ci">The culture info.</param>
        /// <returns>
        /// Gets the value from the bindable field to text version
        /// </returns>
        public string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
        {
            return bindableValueText;
        }

        /// <summary>
        /// Raw value text - Actual values that is passed to device
        /// </summary>
        /// <param name="rawValueText">The raw value text.</param>
        /// <param name="unitConverter">The unit converter.</param>
        /// <param name="selectedPhysicalUnitDefinition">The selected physical unit definition.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="propertyDefinitionAttributes">The property definition attributes.</param>
        /// <param name="possibilities">The possibilities.</param>
        /// <param name="ci">The culture info.</param>
        /// <returns>
        /// Gets the value from actual raw value to bindable value text
        /// </returns>
        public string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
        {
            return rawValueText;
        }

        private Regex GetValidationRegex(IDataTypeDefinition dataTypeDefinition)
        {
            // The doubled braces make a literal {n}; e.g. ByteCount 3 gives "^0x[0-9A-Fa-f]{6}$".
            // Letter case does not matter for the hex digits.
            return new Regex(string.Format("^0x[0-9A-Fa-f]{{{0}}}$", dataTypeDefinition.ByteCount * 2), RegexOptions.Compiled);
        }
    }
}
