using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    /// <summary>
    /// Parses, formats and compares values of one CLR type. Unit conversion uses the selected unit,
    /// so the same raw value can show as different text when the unit changes.
    /// </summary>
    public interface IDataTypeKnowledge<TType>
    {
        /// <summary>
        /// Checks the input for characters this type cannot accept, before parsing is tried. A null
        /// ci is expected to mean a default culture.
        /// </summary>
        bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null);

        /// <summary>
        /// Follows the TryParse pattern: returnValue is assigned only when parsing succeeds. With
        /// possibilities given, parsing is limited to those values.
        /// </summary>
        bool TryParse(string text, ref TType returnValue, IUnitConverter unitConverter = null, IPhysicalUnitDefinition selectedPhysicalUnitDefinition = null, IDataTypeDefinition dataTypeDefinition = null, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes = null, IEnumerable possibilities = null, CultureInfo ci = null);

        /// <summary>
        /// Gives back the current value of the parameter as an exponent or with unit.
        /// </summary>
        /// <param name="value">value of parameter.</param>
        /// <param name="unitConverter">current unitConverter.</param>
        /// <param name="selectedPhysicalUnitDefinition">selected unit of parameter.</param>
        /// <param name="dataTypeDefinition">DataTypeDefinition.</param>
        /// <param name="propertyDefinitionAttributes">AdditionalAttributes of the PropertyDefinition.</param>
        /// <param name="allowExponent">if true: get value as an exponent.</param>
        /// <param name="getFullValue">When true, gives back a full value for any float value without exponent but with exponent for e.g. double values. <para/>
        ///                            When false, rounds float values with a certain amount of digits.
        /// </param>
        /// <param name="ci"></param>
        /// <returns>current value of the parameter as an string.</returns>
        string ValueToString(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null);

        /// <summary>
        /// Gives back the current value of the parameter as a shortened version of the ValueToString function.
        /// </summary>
        /// <param name="value">Value of the parameter.</param>
        /// <param name="unitConverter">Current UnitConverter.</param>
        /// <param name="selectedPhysicalUnitDefinition">Selected unit of the parameter.</param>
        /// <param name="dataTypeDefinition">DataTypeDefinition.</param>
        /// <param name="propertyDefinitionAttributes">AdditionalAttributes of the PropertyDefinition.</param>
        /// <param name="allowExponent">If true, get value as an exponent.</param>
        /// <param name="ci">The CultureInfo for conversion.</param>
        /// <returns>Current value of the parameter as a string.</returns>
        string ValueToStringShort(TType value, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, bool allowExponent = false, CultureInfo ci = null);

        /// <summary>
        /// Gives back the current value of the parameter in hex format .
        /// </summary>
        /// <param name="value">value of parameter.</param>
        /// <returns>current value of the parameter in hex format</returns>
        string ValueToHexString(TType value);

        /// <summary>
        /// Returns the text but cleared. E.g. all leading zeros removed (cleared).
        /// </summary>
        /// <param name="text"></param>
        /// <param name="unitConverter"></param>
        /// <param name="selectedPhysicalUnitDefinition"></param>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        string ClearText(string text, IUnitConverter unitConverter = null, IPhysicalUnitDefinition selectedPhysicalUnitDefinition = null, IDataTypeDefinition dataTypeDefinition = null, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes = null, CultureInfo ci = null);

        /// <summary>
        /// Get the minimum value of all possibilities
        /// </summary>
        /// <param name="possibilities">All possibilities of the TType</param>
        /// <returns>The minimum TType value</returns>
        TType GetTypeMinimumValue(IEnumerable possibilities = null);

        /// <summary>
        /// Get the maximum value of all possibilities
        /// </summary>
        /// <param name="possibilities">All possibilities of the TType</param>
        /// <returns>The maximum TType value</returns>
        TType GetTypeMaximumValue(IEnumerable possibilities = null);

        /// <summary>
        /// Get the default value fo the TType
        /// </summary>
        /// <param name="possibilities">All possibilities of the TType</param>
        /// <param name="dataTypeDefinition">The designated TType definition</param>
        /// <returns>The default TType value</returns>
        TType GetTypeDefaultValue(IEnumerable possibilities, IDataTypeDefinition dataTypeDefinition);

        /// <summary>
        /// Filter methodology to check parameters with the same units.
        /// This should only be used for binding data grids! If the parameters do not check each other, the parameter should not be in the same data grid.
        /// Check for changes in the machine data by databindings or data is not up to date! This should not be used for checking data consistency.
        /// </summary>
        /// <param name="value1">first parameter value</param>
        /// <param name="value2">second parameter value</param>
        /// <param name="unitConverter">Current UnitConverter.</param>
        /// <param name="selectedPhysicalUnitDefinition">selected unit of parameter.</param>
        /// <param name="dataTypeDefinition">DataTypeDefinition.</param>
        /// <param name="propertyDefinitionAttributes">AdditionalAttributes of the PropertyDefinition.</param>
        /// <returns>True if parameters are equal, false if they are not equal.</returns>
        bool AreValuesEqual(TType value1, TType value2, IUnitConverter unitConverter = null, IPhysicalUnitDefinition selectedPhysicalUnitDefinition = null, IDataTypeDefinition dataTypeDefinition = null, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes = null);

        /// <summary>
        /// Converts the current BindableValueText to RawValueText.<para/>
        /// Only for bindings from User to VM, do not use for checking data in memory.
        /// </summary>
        /// <param name="bindableValueText"></param>
        /// <param name="unitConverter"></param>
        /// <param name="selectedPhysicalUnitDefinition"></param>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="possibilities"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        string BindableValueTextToRawValueText(string bindableValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null);

        /// <summary>
        /// Converts the current RawValueText to BindableValueText.<para/>
        /// Only for bindings to User from VM, do not use for checking data in memory.
        /// </summary>
        /// <param name="rawValueText"></param>
        /// <param name="unitConverter"></param>
        /// <param name="selectedPhysicalUnitDefinition"></param>
        /// <param name="dataTypeDefinition"></param>
        /// <param name="propertyDefinitionAttributes"></param>
        /// <param name="possibilities"></param>
        /// <param name="ci"></param>
        /// <returns></returns>
        string RawValueTextToBindableValueText(string rawValueText, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IEnumerable possibilities, CultureInfo ci = null);
    }
}
