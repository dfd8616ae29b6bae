using System.Collections;
using System.Globalization;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge
{
    /// <summary>
    /// Type specific parsing, formatting and limits for values of TType in a chosen physical unit.
    /// </summary>
    public interface IDataTypeKnowledge<TType>
    {
        /// <summary>
        /// Giving the seperatorplace of the current physical unit definition
        /// </summary>
        /// <param name="physicalUnitDefinition">physicalUnitDefinition</param>
        /// <returns>seperatorplace</returns>
        uint GetSeparatorPlace(PhysicalUnitDefinition physicalUnitDefinition);
        /// <summary>
        /// Giving a bool if one of the illegal signs are in the given text
        /// </summary>
        bool HasIllegalSign(string text, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null);
        /// <summary>
        /// Trying to parse the given text to the given TType
        /// </summary>
        /// <param name="text">text which holds a value with a physical unit</param>
        /// <param name="returnValue">value of TType</param>
        /// <param name="selectedPhysicalUnitDefinition">active enginieeringunit</param>
        /// <param name="ci">additonal cultureinformation</param>
        /// <param name="possibilities">additional for donward binding</param>
        /// <returns>indication if parsing succeeded</returns>
        bool TryParse(string text, ref TType returnValue, PhysicalUnitDefinition selectedPhysicalUnitDefinition, IEnumerable possibilities = null, CultureInfo ci = null);
        /// <summary>
        /// Giving back the available value in the selecteted physical unit as string
        /// </summary>
        /// <param name="value">The value giving back as string </param>
        /// <param name="selectedPhysicalUnitDefinition">active enginieeringunit</param>
        /// <param name="allowExponent">is a exponent allowed</param>
        /// <param name="getFullValue">get the full value in case of string</param>
        /// <param name="ci">additonal cultureinformation</param>
        /// <returns>available value in the selecteted physical unit</returns>
        string ValueToString(TType value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, bool getFullValue = false, CultureInfo ci = null);
        /// <summary>
        /// Giving back the shorting value in the selecteted physical unit as string
        /// </summary>
        /// <param name="value">The value giving back as string </param>
        /// <param name="selectedPhysicalUnitDefinition">active enginieeringunit</param>
        /// <param name="allowExponent">is a exponent allowed</param>
        /// <param name="ci">additonal cultureinformation</param>
        /// <returns>available value in the selecteted physical unit</returns>
        string ValueToStringShort(TType value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, bool allowExponent = false, CultureInfo ci = null);
        /// <summary>
        /// gets the hex string of the given value. Just avaiable for short and ushort
        /// </summary>
        /// <param name="value">value as string</param>
        string ValueToHexString(TType value);
        /// <summary>
        /// Cleares the text of the given data type
        /// </summary>
        /// <param name="value">the text to clear</param>
        /// <param name="selectedPhysicalUnitDefinition">active enginieeringunit</param>
        /// <param name="ci">additonal cultureinformation</param>
        /// <returns>cleared text</returns>
        string ClearText(string value, PhysicalUnitDefinition selectedPhysicalUnitDefinition, CultureInfo ci = null);
        /// <summary>
        /// gets the minimum value of the type
        /// </summary>
        TType GetTypeMinimumValue(IEnumerable possibilities);
        /// <summary>
        /// gets the maximum value of the type
        /// </summary>
        TType GetTypeMaximumValue(IEnumerable possibilities);
        /// <summary>
        /// gets the default value of the type
        /// </summary>
        TType GetTypeDefaultValue(IEnumerable possibilities);
        /// <summary>
        /// checking if the values are same via picking the correct double to compare to
        /// </summary>
        /// <param name="value1">value 1</param>
        /// <param name="value2">value 2</param>
        /// <param name="selectedPhysicalUnitDefinition">active enginieeringunit</param>
        /// <returns>bool</returns>
        bool AreValuesEqual(TType value1, TType value2, PhysicalUnitDefinition selectedPhysicalUnitDefinition);
    }
}
