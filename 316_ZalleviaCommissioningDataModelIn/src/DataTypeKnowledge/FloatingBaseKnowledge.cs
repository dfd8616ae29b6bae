using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{

    /// <summary>
    /// DataTypeKnowledge for floating types.
    /// </summary>
    public abstract class FloatingBaseKnowledge<TType> : IDataTypeKnowledge<TType>
    {
        /// <summary>
        /// Tries the parse.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="returnValue"></param>
        /// <param name="unitConverter"></param>
        /// <param name="selectedPhysicalUnitDefinition"></param>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="possibilities"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public abstract bool TryParse(string text, ref TType returnValue, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities = null, CultureInfo ci = null);

        /// <summary>
        /// Converts a value to the string representation for the UserInterface considering the given DataTypeDefinition and its rules, returns the full value.
        /// </summary>
        /// <remarks>Will be similar to ValueToString(UInt64 value, IDataTypeDefinition dataTypeDefinition)</remarks>
        /// <returns>String representation.</returns>
        /// <param name="value">The value.</param>
        /// <param name="unitConverter">UnitConverter.</param>
        /// <param name="selectedPhysicalUnitDefinition">Selected Physical UnitDefinition</param>
        /// <param name="dataTypeDefinition">DataTypeDefinition with all its rules.</param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="allowExponent"></param>
        /// <param name="getFullValue"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public abstract string ValueToString(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null);

        /// <summary>
        /// Converts a value to the string representation for the UserInterface considering the given DataTypeDefinition and its rules, returns shortened value (rounds etc...).
        /// </summary>
        /// <remarks>Will be similar to ValueToString(UInt64 value, IDataTypeDefinition dataTypeDefinition)</remarks>
        /// <returns>String representation.</returns>
        /// <param name="value">The value.</param>
        /// <param name="unitConverter">UnitConverter.</param>
        /// <param name="selectedPhysicalUnitDefinition">Selected Physical UnitDefinition</param>
        /// <param name="dataTypeDefinition">DataTypeDefinition with all its rules.</param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="allowExponent"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public abstract string ValueToStringShort(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, CultureInfo ci = null);

        /// <summary>
        /// Converts a value to the string representation for the ValueToHexString considering the given DataTypeDefinition and its rules.
        /// </summary>
        /// <remarks>Will be similar to ValueToHexString(UInt64 value, IDataTypeDefinition dataTypeDefinition)</remarks>
        /// <returns>String representation.</returns>
        /// <param name="value">The value.</param>
        public abstract string ValueToHexString(TType value);

        /// <summary>
        /// Returns the minimum value after applying the specified range limits from the DataTypeDefinition for this Type.
        /// </summary>
        /// <returns>The type minimum value.</returns>
        /// <param name="lowerLimit">The lower limit.</param>
        public abstract TType GetTypeMinimumValue(IEnumerable lowerLimit = null);

        /// <summary>
        /// Returns the maximum value after applying the specified range limits from the DataTypeDefinition for this Type.
        /// </summary>
        /// <returns>The type maximum value.</returns>
        /// <param name="upperLimit">The upper limit.</param>
        public abstract TType GetTypeMaximumValue(IEnumerable upperLimit = null);

        /// <summary>
        /// Returns the default value after applying the specified range limits from the DataTypeDefinition for this Type.
        /// </summary>
        /// <returns>The type default value.</returns>
        /// <param name="lowerLimit1">Lower limit.</param>
        /// <param name="defaultValueAttribute"></param>
        public abstract TType GetTypeDefaultValue(IEnumerable lowerLimit1 = null, IDataTypeDefinition defaultValueAttribute = null);

        /// <summary>
        /// Implementations may compare values as they would be displayed rather than by raw
        /// equality, so values that format alike can count as equal.
        /// </summary>
        public abstract bool AreValuesEqual(TType value1, TType value2, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes);

        #region Helper Functions

        /// <summary>
        /// Convert a raw value used outside the DataModel to a bindable value (inside the DataModel)
        /// Note: Culture Info is at the moment only used due to the fact that some controls (edit box etc.) need it.
        /// If we just rewrite our DotNet controls, then we can move them away.
        /// </summary>
        /// <param name="bindableValueText">rawvalue</param>
        /// <param name="unitConverter"></param>
        /// <param name="selectedPhysicalUnitDefinition"></param>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="possibilities"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
        {
            // A null culture falls back to the current culture, so the same text can convert
            // differently on machines with different regional settings.
            ci = ci ?? CultureInfo.CurrentCulture;
            // The culture is swapped for one whose number format has no clashing separators; every
            // later parse and separator replacement must use this adjusted culture.
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var propda = propertyDefinitionAttributes?.ToList();

            TType result;
            // Only when point shifting is active is the text parsed and rewritten. Without
            // shifting, the text passes through unparsed and only the decimal separator changes.
            if (DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propda) > 0 && RawTryParse(bindableValueText, ci, out result))
            {
                // Removes the display shift so the stored text holds the data model value rather
                // than the value the user typed.
                var processedValue = ProcessValueForDataModel(result, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propda);
                // Formatted with the user's culture on purpose, so the separator replacement below
                // still finds the culture's decimal separator to swap.
                bindableValueText = RawValueToSimpleString(processedValue, ci);
            }

            string newDecimalSeparator = (CultureInfo.InvariantCulture).NumberFormat.NumberDecimalSeparator;
            var oldDecimalSeparator = ci.NumberFormat.NumberDecimalSeparator;

            // A plain text replacement, so group separators that differ from the invariant ones
            // are left in the returned text unchanged.
            return bindableValueText.Replace(oldDecimalSeparator, newDecimalSeparator);
        }

        /// <summary>
        /// Convert a raw value used outside the DataModel to a bindable value (inside the DataModel)
        /// Note: Culture Info is at the moment only used due to the fact that some controls (edit box etc.) need it.
        /// If we just rewrite our DotNet controls, then we can move them away.
        /// </summary>
        /// <param name="rawValueText">rawvalue</param>
        /// <param name="unitConverter"></param>
        /// <param name="selectedPhysicalUnitDefinition"></param>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="possibilities"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        public string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();

            var propda = propertyDefinitionAttributes?.ToList();

            TType result;
            // This is the mirror of BindableValueTextToRawValueText: the raw text is parsed with
            // the adjusted user culture and converted toward display.
            if (DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propda) > 0 && RawTryParse(rawValueText, CultureInfo.InvariantCulture, out result))
            {
                var processedValue = ProcessValueForUserInterface(result, unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propda);
                // Formatted invariant here, unlike the opposite direction, because the replacement
                // below turns the invariant separator into the culture's one.
                rawValueText = RawValueToSimpleString(processedValue, CultureInfo.InvariantCulture);
            }

            string newDecimalSeparator = (CultureInfo.InvariantCulture).NumberFormat.NumberDecimalSeparator;
            var oldDecimalSeparator = ci.NumberFormat.NumberDecimalSeparator;

            // The replacement direction is the reverse of the opposite conversion: invariant
            // separator to the culture's separator.
            return rawValueText.Replace(newDecimalSeparator, oldDecimalSeparator );
        }

        /// <summary>
        /// Determines whether [has illegal sign] [the specified text].
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="unitConverter"></param>
        /// <param name="selectedPhysicalUnitDefinition"></param>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="ci"></param>
        /// <returns>
        ///   <c>true</c> if [has illegal sign] [the specified text]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci)
        {
            ci = ci ?? CultureInfo.CurrentCulture;
            // Only the culture matters here; the unit and definition arguments are accepted to fit
            // the shared signature but are not consulted.
            return CommonValueKnowledge.HasIllegalSignRegex(text, CommonValueKnowledge.GetNumberWithMinusAndSeparatorRegex(ci));
        }

        public string ClearText(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
        {
            // ci is passed through unchanged and may be null, unlike the other members, which fall
            // back to the current culture first.
            return CommonValueKnowledge.ClearFloatingNumberText(text, ci);
        }

        protected TType ProcessValueForDataModel(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            var propda = propertyDefinitionAttributes?.ToList();

            uint pointShifting = DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propda);

            // The shift is removed before the unit conversion runs. This is the reverse of
            // ProcessValueForUserInterface, so a value going there and back returns to where it
            // started. A shift of zero leaves the value untouched before unit conversion.
            if (pointShifting != 0)
                value = RemovePointShifting(value, pointShifting);

            if (unitConverter != null)
                value = unitConverter.ProcessValueForDataModel(value, selectedPhysicalUnitDefinition, dataTypeDefinition, propda);

            return value;
        }

        /// <summary>
        /// Applies the multiplier
        /// </summary>
        /// <param name="floatingValue"></param>
        /// <param name="pointShifting"></param>
        /// <returns></returns>
        protected abstract TType ApplyPointShifting(TType floatingValue, uint pointShifting);

        /// <summary>
        /// Removes the multiplier
        /// </summary>
        /// <param name="floatingValue"></param>
        /// <param name="pointShifting"></param>
        /// <returns></returns>
        protected abstract TType RemovePointShifting(TType floatingValue, uint pointShifting);

        /// <summary>
        /// Raws the try parse.
        /// </summary>
        /// <param name="bindableValueText">The bindable value raw text.</param>
        /// <param name="ci"></param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        protected abstract bool RawTryParse(string bindableValueText, CultureInfo ci, out TType result);

        /// <summary>
        /// Raws the value to simple string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="ci"></param>
        /// <returns></returns>
        protected abstract string RawValueToSimpleString(TType value, CultureInfo ci);

        /// <summary>
        /// This is the inverse of ProcessValueForDataModel: the unit is converted for display
        /// first, then the point shift is applied.
        /// </summary>
        protected TType ProcessValueForUserInterface(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)
        {
            var propda = propertyDefinitionAttributes?.ToList();

            if (unitConverter != null)
                value = unitConverter.ProcessValueForUserInterface(value, selectedPhysicalUnitDefinition, dataTypeDefinition, propda);

            uint pointShifting = DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propda);

            if (pointShifting != 0)
                return ApplyPointShifting(value, pointShifting);

            return value;
        }

        #endregion
    }
}
