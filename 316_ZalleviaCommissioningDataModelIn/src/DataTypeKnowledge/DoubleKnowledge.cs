/*
 * Converts doubles between text and data-model values: parsing runs culture-aware double.TryParse
 * and then ProcessValueForDataModel, while display runs ProcessValueForUserInterface and then
 * formatting. Both display paths clamp infinities to double.MaxValue or double.MinValue before and
 * after UI processing, so the formatters always get a finite number or NaN. Equality is decided by
 * comparing invariant-culture display strings, so two values count as equal when they format the
 * same. Point shifting divides or multiplies by a power of ten.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using Zallevia.Commissioning.Common.Extensions;
    using Zallevia.Commissioning.Common.ValueHandling;

    using JetBrains.Annotations;

    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.Interfaces.UnitConverter;

    /// <summary>
    /// Supports the double floating point types (e.g. each dimensionless value).
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class DoubleKnowledge : FloatingBaseKnowledge<double>
    {
        #region Overridden Methods

        /// <inheritdoc />
        /// <remarks>
        /// Text is parsed with <see cref="NumberStyles.Any"/> to get the main direction for decimal number syntax. Shortened versions 
        /// e.g. scientific notation are not supported and should be avoided.
        /// </remarks>
        public override bool TryParse(
            string text,
            ref double returnValue,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IEnumerable possibilities = null,
            CultureInfo ci = null)
        {
            // Empty or whitespace text fails. The ref value is overwritten with 0.0 even on
            // failure, so callers cannot rely on it keeping its old content.
            if (string.IsNullOrWhiteSpace(text))
            {
                returnValue = 0.0;
                return false;
            }

            // A null culture falls back to the current culture. Every parse and format path in
            // this class then passes it through GetNonConflictingCultureInfoInNumberFormatInfo, so
            // text is read and written with a culture prepared the same way.
            ci = ci ?? CultureInfo.CurrentCulture;

            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            double localReturnValue;

            // On a parse failure the result is reset to 0.0 and ProcessValueForDataModel is not
            // called.
            if (!double.TryParse(text, NumberStyles.Any, ci, out localReturnValue))
            {
                returnValue = 0.0;
                return false;
            }

            // Only a successfully parsed number reaches ProcessValueForDataModel, which gets the
            // unit and attribute context for the conversion.
            returnValue = this.ProcessValueForDataModel(localReturnValue, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);
            return true;
        }

        /// <inheritdoc />
        public override string ValueToString(
            double value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            bool getFullValue = false,
            CultureInfo ci = null)
        {
            // Seems to be a good compromise
            string formatStringTwoDigitsFollowed = "#0.00#####";

            // DoubleKnowledge is overwritten, since inputs e.g. 0.0000001d lead to strange display without formatStringTwoDigitsFollowed-format
            return this.ValueToFormattedString(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes, allowExponent, getFullValue, ci,
                                               formatStringTwoDigitsFollowed);
        }

        /// <inheritdoc />
        public override string ValueToStringShort(
            double value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            // Infinity is clamped before UI processing so that processing receives a finite value.
            // NaN is not touched and passes through unchanged.
            if (double.IsPositiveInfinity(value))
            {
                value = double.MaxValue;
            }

            if (double.IsNegativeInfinity(value))
            {
                value = double.MinValue;
            }

            value = this.ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);

            // Clamped again because the processing step may itself return an infinity.
            if (double.IsPositiveInfinity(value))
            {
                value = double.MaxValue;
            }

            if (double.IsNegativeInfinity(value))
            {
                value = double.MinValue;
            }

            // With exponents allowed, the default ToString result is returned only if it is in
            // exponent form, such as "1E-07". Otherwise the fixed format below is used.
            if (allowExponent)
            {
                var result = value.ToString(ci);

                if (result.ToUpper(ci).Contains("E"))
                {
                    return result;
                }
            }

            // This format keeps two to seven decimals: 3 gives "3.00" and 0.123456789 gives
            // "0.1234568". Unlike ValueToString, it has no widening for tiny values, so 0.00000001
            // gives "0.00".
            return value.ToString("#0.00#####", ci);
        }

        /// <inheritdoc />
        public override string ValueToHexString(double value)
        {
            // The bytes are reversed so that, on a little-endian machine, the hex text reads most
            // significant byte first. For example, 1.0 gives "3FF0000000000000".
            return BitConverter.ToString(BitConverter.GetBytes(value).Reverse().ToArray()).Replace("-", string.Empty);
        }

        /// <inheritdoc />
        public override double GetTypeMinimumValue(IEnumerable x = null)
        {
            // The argument is ignored; the full double range is always reported.
            return double.MinValue;
        }

        /// <inheritdoc />
        public override double GetTypeMaximumValue(IEnumerable x = null)
        {
            return double.MaxValue;
        }

        /// <inheritdoc />
        public override double GetTypeDefaultValue(IEnumerable possibilities = null, IDataTypeDefinition dataTypeDefinition = null)
        {
            // The default is always 0.0, whatever possibilities or definition are passed.
            return 0.0;
        }

        /// <inheritdoc />
        public override bool AreValuesEqual(
            double value1,
            double value2,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            var invariantCulture = CultureInfo.InvariantCulture;
            // The attributes are turned into a list once, so a lazy sequence is not re-run by both
            // ValueToString calls.
            var list = propertyDefinitionAttributes != null ? propertyDefinitionAttributes.ToList() : null;
            // Both values use the invariant culture with no exponent and no full value, so
            // equality only holds up to the displayed precision. For example, 1.00000001 and
            // 1.00000002 both give "1.00" and compare equal.
            var stringValue1 = this.ValueToString(value1, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list, false, false, invariantCulture);
            var stringValue2 = this.ValueToString(value2, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, list, false, false, invariantCulture);

            return Equals(stringValue1, stringValue2);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Shares the clamping and exponent logic of ValueToStringShort. It adds the full-value
        /// path and sends the remaining cases through RawValueToSimpleString, which widens the
        /// format for small fractions.
        /// </summary>
        private string ValueToFormattedString(
            double value,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            bool allowExponent = false,
            bool getFullValue = false,
            CultureInfo ci = null,
            string formatString = "#0.00#####")
        {
            ci = ci ?? CultureInfo.CurrentCulture;

            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            if (double.IsPositiveInfinity(value))
            {
                value = double.MaxValue;
            }

            if (double.IsNegativeInfinity(value))
            {
                value = double.MinValue;
            }

            value = this.ProcessValueForUserInterface(value, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes);

            if (double.IsPositiveInfinity(value))
            {
                value = double.MaxValue;
            }

            if (double.IsNegativeInfinity(value))
            {
                value = double.MinValue;
            }

            if (allowExponent)
            {
                var result = value.ToString(ci);

                if (result.ToUpper(ci).Contains("E"))
                {
                    return result;
                }
            }

            if (getFullValue)
            {
                // "N99" writes 99 decimals with group separators. The separators are removed so
                // the fragment helper receives a plain digit string.
                return CommonValueKnowledge.ClearFloatingPointNumberInFragment(value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty), ci);
            }

            return this.RawValueToSimpleString(value, ci, formatString);
        }

        /// <inheritdoc />
        protected override string RawValueToSimpleString(double value, CultureInfo ci)
        {
            // Uses the same default pattern as ValueToString.
            return this.RawValueToSimpleString(value, ci, "#0.00#####");
        }

        // Actually 7 Digits after the comma are supported without losing precision, but there are known problems.
        // For the people who are aware of these problems, the 99 digit for parsing (% .ToString("N99")) returns the full precision.
        //
        // If we do display something like floatingValue = 0.1111111111111777777777, this could lead to problems for the user. 
        // When the full value (99 digits alternatively to 7) are demanded, the full precision is displayed. The other way 
        // will lead to a cut after 7 Digits. This is the exact same thing that will happen to the people, who are aware of the
        // precision problem, since the parsing function will return the exact same value as the 99 digit precision. It is only
        // different when Entering the values, since the parsing function is stopped after 7 digits.
        private string RawValueToSimpleString(double value, CultureInfo ci, string formatString)
        {
            // Builds the same cleaned N99 text as the full-value path and splits it at the decimal
            // separator into integer and fraction parts.
            var parts = CommonValueKnowledge.ClearFloatingPointNumberInFragment(value.ToString("N99", ci).ReplaceEx(ci.NumberFormat.NumberGroupSeparator, string.Empty), ci).Split(new[] { ci.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);

            // If there is no decimal separator, there is no fraction to inspect, so the plain
            // format is used.
            if (parts.Length < 2)
            {
                return value.ToString(formatString, ci);
            }

            // An all-zero fraction needs no extra places.
            if (parts[1].All(x => Equals(x, '0')))
            {
                return value.ToString(formatString, ci);
            }

            // A nonzero integer digit means the value is at least 1 in size, so the standard seven
            // decimals are kept.
            if (parts[0].Any(x => char.IsDigit(x) && !Equals(x, '0')))
            {
                return value.ToString(formatString, ci);
            }

            // From here the value is below 1 in size. The result is the number of leading zeros in
            // the fraction before its first significant digit.
            var firstRelevantDigitIndex = parts[1].IndexOfAny(new[] { '1', '2', '3', '4', '5', '6', '7', '8', '9' });

            // The loop runs firstRelevantDigitIndex times, adding one optional place per leading
            // zero. For 0.00000001234 the index is 7, giving 14 decimals and "0.00000001234". For
            // 0.05 the index is 1, giving 8 decimals. The appended text only changes this method's
            // local copy of the pattern.
            for (int i = -7; i < firstRelevantDigitIndex - 7; i++)
            {
                formatString += "#";
            }

            return value.ToString(formatString, ci);
        }

        /// <inheritdoc />
        protected override bool RawTryParse(string bindableValueText, CultureInfo ci, out double result)
        {
            // This raw parse has no empty-text check, culture preparation or data-model
            // processing. The caller supplies the prepared culture.
            return double.TryParse(bindableValueText, NumberStyles.Any, ci, out result);
        }

        /// <inheritdoc />
        protected override double ApplyPointShifting(double floatingValue, uint pointShifting)
        {
            // Divides by ten to the power of the shift: 1234 with a shift of 2 gives 12.34. A
            // shift of 0 leaves the value unchanged, and the uint type rules out negative shifts.
            return floatingValue / Math.Pow(10.0, pointShifting);
        }

        /// <inheritdoc />
        protected override double RemovePointShifting(double floatingValue, uint pointShifting)
        {
            // This is the inverse of ApplyPointShifting: 12.34 with a shift of 2 gives 1234,
            // subject to normal double rounding.
            return floatingValue * Math.Pow(10.0, pointShifting);
        }
        #endregion
    }
}
