/*
 * Decides which character pattern typed text must fit for unsigned integer types, and hands that
 * pattern to HasIllegalSignRegex. One of four patterns is chosen, depending on whether the unit
 * converter allows negative values and whether point shifting is greater than zero.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.ValueHandling;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    public abstract class UnsignedIntegerBaseKnowledge<TType> : IntegerBaseKnowledge<TType>
    {

        public override bool HasIllegalSign(string text, IUnitConverter unitConverter, IPhysicalUnitDefinition selectedPhysicalUnitDefinition, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes, CultureInfo ci = null)
        {
            ci = ci ?? CultureInfo.CurrentCulture;

            var propertyDefinitionAttributesList = propertyDefinitionAttributes?.ToList();

            // A minus sign is permitted only when a converter exists and reports that negative
            // values can arise for this unit and definition. A separator is added to the pattern
            // when point shifting is positive.
            if (unitConverter != null && unitConverter.CanHaveNegativeValue(selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList))
            {
                if (selectedPhysicalUnitDefinition != null && DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList) > 0)
                {
                    return CommonValueKnowledge.HasIllegalSignRegex(text, CommonValueKnowledge.GetNumberWithMinusAndSeparatorRegex(ci));
                }
                return CommonValueKnowledge.HasIllegalSignRegex(text, CommonValueKnowledge.GetNumberWithMinusRegex(ci));
            }
            if (DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributesList) > 0)
            {
                return CommonValueKnowledge.HasIllegalSignRegex(text, CommonValueKnowledge.GetNumberWithSeparatorRegex(ci));
            }
            // With neither negatives nor shifting, only digits fit. The star also lets an empty
            // string match, while "-5" or "1.5" does not.
            return CommonValueKnowledge.HasIllegalSignRegex(text, @"^[0-9]*$");
        }
    }
}
