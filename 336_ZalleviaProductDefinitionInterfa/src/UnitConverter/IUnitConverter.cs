/*
 * Converts values between physical units and between the stored data model form and the form shown
 * to users. Every method takes the unit, the data type and the extra attributes, so each result
 * can depend on all three together.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.Interfaces.UnitConverter
{
    public interface IUnitConverter
    {
        #region public Methods

        /// <summary>
        /// The result is unsigned, so zero is the smallest shift it can report.
        /// </summary>
        uint GetPointShiftingFor(IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute);
        bool CanHaveNegativeValue(IPhysicalUnitDefinition    physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute);
        bool VisualInvertedNumber(IPhysicalUnitDefinition    physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute);

        /// <summary>
        /// Converts oldValue from oldPhysicalUnitDefinition to newPhysicalUnitDefinition, and the
        /// result keeps the caller's generic type TValue.
        /// </summary>
        TValue ConvertValueToOtherUnit<TValue>(IPhysicalUnitDefinition oldPhysicalUnitDefinition, IPhysicalUnitDefinition newPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute, TValue oldValue);
        /// <summary>
        /// Turns a user interface value into its data model form and is the counterpart of
        /// ProcessValueForUserInterface, which takes a data model value the other way.
        /// </summary>
        TValue ProcessValueForDataModel<TValue>(TValue                              uiValue, IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute);
        TValue ProcessValueForUserInterface<TValue>(TValue                          dataModelValue, IPhysicalUnitDefinition physicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttribute);

        #endregion
    }
}
