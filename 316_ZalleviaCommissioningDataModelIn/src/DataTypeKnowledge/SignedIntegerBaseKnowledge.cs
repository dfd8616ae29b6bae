/*
 * Decides whether text holds signs that are not allowed for signed integer types. It picks one of
 * two shared regex patterns according to the point shifting derived from the unit converter, the
 * selected unit, the data type and the attributes.
 */
namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    using System.Collections.Generic;

    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.Interfaces.UnitConverter;

    using Zallevia.Commissioning.Common.ValueHandling;

    public abstract class SignedIntegerBaseKnowledge<TType> : IntegerBaseKnowledge<TType>
    {
        public override bool HasIllegalSign(
            string text,
            IUnitConverter unitConverter,
            IPhysicalUnitDefinition selectedPhysicalUnitDefinition,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            System.Globalization.CultureInfo ci = null)
        {
            // A null culture falls back to the current culture; here it is not passed through the
            // number-format adjustment that the derived parsers apply.
            ci = ci ?? System.Globalization.CultureInfo.CurrentCulture;

            // If point shifting is above zero, the pattern that also takes the culture's separator
            // next to the minus sign is used. Zero or negative shifting uses the pattern built
            // with the minus sign only.
            if (DataModelCommonValueKnowledge.GetPointShifting(unitConverter, selectedPhysicalUnitDefinition, dataTypeDefinition, propertyDefinitionAttributes) > 0)
            {
                return CommonValueKnowledge.HasIllegalSignRegex(text, CommonValueKnowledge.GetNumberWithMinusAndSeparatorRegex(ci));
            }
            else
            {
                return CommonValueKnowledge.HasIllegalSignRegex(text, CommonValueKnowledge.GetNumberWithMinusRegex(ci));
            }
        }
    }
}
