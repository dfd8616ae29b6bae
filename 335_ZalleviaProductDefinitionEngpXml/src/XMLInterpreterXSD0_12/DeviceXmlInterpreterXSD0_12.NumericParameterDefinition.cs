// ReSharper disable InconsistentNaming
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    using System.Collections.Generic;
    using System.Linq;
    using Enumerations;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
    using Zallevia.ProductDefinition.Helpers;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

    /// <summary>
    /// The xml interpreter implementation for XML defined via SL 0_12
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Builds the parameter definition for a numeric XML data instance by working out its
        /// default value and optional min/max limits, then wrapping them as extra attributes for
        /// the shared CreateParameterDefinition call. Each value is parsed from the cleaned XML
        /// string, with the data type's own default, minimum or maximum passed to ParseValue as the
        /// fallback. If the XML names no known physical quantity, the values become plain
        /// attributes. If it does, they are stored per physical unit: first the instance's default
        /// unit, then each alternative unit that resolves to a unit of that quantity.
        /// </summary>
        private IParameterDefinition CreateNumericParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IParameterAddress, IParameterAddress> preparedToActiveParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance,
            IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress,
            ushort axisId,
            ushort indexer,
            ushort? arrayIndex,
            bool isListItem)
        {
            // Collects every extra attribute built below; the whole list is passed to
            // CreateParameterDefinition at the end.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

            // First get limit values from datatype
            // These values are used, if there are no other limits
            var dataTypeMinValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(
                dataTypeDefinition);

            // The data-type extrema serve two purposes: they are the fallbacks passed to
            // ParseValue, and they fill whichever limit side the XML leaves out.
            var dataTypeMaxValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(
                dataTypeDefinition);

            var dataTypeDefaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(
                dataTypeDefinition);

            // The arrayIndex is passed so that an array-valued default can be narrowed to the
            // element for this instance before cleanup and parsing.
            var realvalue = StringCleanup(DeviceXmlInterpreter.DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex));
            // A null result sends the method into the branch without units below.
            var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);

            var standardDefaultValue = ParseValue(dataTypeDefinition, realvalue, dataTypeDefaultValue);
            object standardMinValue = null;
            object standardMaxValue = null;
            // The `as` cast gives null both when there is no Limitation and when its Item is some
            // other kind of limitation; in either case both standard limits stay null.
            var limitationLimitValueArea = xmlInstance.Limitation?.Item as LimitationLimitValueArea;

            if (limitationLimitValueArea != null)
            {
                if (limitationLimitValueArea.MinValue != null)
                {
                    var minValue = StringCleanup(limitationLimitValueArea.MinValue);
                    standardMinValue = ParseValue(dataTypeDefinition, minValue, dataTypeMinValue);
                }

                if (limitationLimitValueArea.MaxValue != null)
                {
                    var maxValue = StringCleanup(limitationLimitValueArea.MaxValue);
                    standardMaxValue = ParseValue(dataTypeDefinition, maxValue, dataTypeMaxValue);
                }
            }

            // In this branch without a quantity, the default attribute is always added, even when
            // the parsed default is null. The quantity branch adds it only when the default is
            // non-null.
            if (physicalQuantityDefinition == null)
            {
                additionalAttributes.Add(
                    new DefaultValueDefinitionAttribute(
                        dataTypeDefinition.Type,
                        standardDefaultValue));

                // Limits are attached only if the XML gives at least one bound, and the missing
                // side takes the data-type extremum. For example, with only MinValue "0", the
                // limits are the parsed 0 and dataTypeMaxValue.
                if (standardMinValue != null || standardMaxValue != null)
                {
                    additionalAttributes.Add(
                        new ScalarValueLimitsDefinitionAttribute(
                            dataTypeDefinition.Type,
                            standardMinValue ?? dataTypeMinValue,
                            standardMaxValue ?? dataTypeMaxValue));
                }
            }
            else
            {
                // With a quantity, values are not attached directly; they are keyed by physical
                // unit in the two dictionaries below.
                additionalAttributes.Add(
                    new PhysicalQuantityDefinitionLinkAttribute(
                        physicalQuantityDefinition));

                var quantityDefaultValueDefinitions = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                var quantityValueLimitsDefinitions = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                // The instance's default unit is the quantity unit whose symbol default equals the
                // instance's PhysicalUnitSymbol. If none matches, the first unit of the quantity
                // is used, and the result is null only if the quantity has no units.
                var xmlDefaultPhysicalUnit =
                    physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                        Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol))
                    ?? physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();

                if (xmlDefaultPhysicalUnit != null)
                {
                    additionalAttributes.Add(
                        new QuantityDefaultPhysicalUnitDefinitionAttribute(
                            xmlDefaultPhysicalUnit));
                }

                if (standardDefaultValue != null)
                {
                    // The entries for the default unit are added before any alternative unit, so
                    // the ContainsKey checks in the loop leave them in place.
                    quantityDefaultValueDefinitions.Add(
                        xmlDefaultPhysicalUnit,
                        new DefaultValueDefinitionAttribute(
                            dataTypeDefinition.Type,
                            standardDefaultValue));
                }

                if (standardMinValue != null || standardMaxValue != null)
                {
                    quantityValueLimitsDefinitions.Add(
                        xmlDefaultPhysicalUnit,
                        new ScalarValueLimitsDefinitionAttribute(
                            dataTypeDefinition.Type,
                            standardMinValue ?? dataTypeMinValue,
                            standardMaxValue ?? dataTypeMaxValue));
                }

                if (xmlInstance.PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                {
                    foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList.AlternativePhysicalUnit)
                    {
                        // Unlike the default unit, an alternative unit gets no fallback to the
                        // first unit; it must match a quantity unit by symbol.
                        var physicalUnitDefinition =
                            physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                                Equals(x.Symbol.DefaultValue, alternativePhysicalUnit.PhysicalUnitSymbol));

                        if (physicalUnitDefinition == null)
                        {
                            continue;
                        }

                        // The alternative's default is parsed with the same data-type default
                        // fallback as the main default.
                        var alternateDefaultValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.DefaultValue), dataTypeDefaultValue);

                        // Alternative units are keyed by their own symbol match; an unmatched
                        // symbol is skipped above, and two alternatives resolving
                        // to the same unit, or to the default unit, keep the first entry.
                        if (!quantityDefaultValueDefinitions.ContainsKey(physicalUnitDefinition))
                        {
                            quantityDefaultValueDefinitions.Add(
                                physicalUnitDefinition,
                                new DefaultValueDefinitionAttribute(
                                    dataTypeDefinition.Type,
                                    alternateDefaultValue));
                        }

                        // An alternative unit gets limits only if it states at least one bound.
                        // Both sides are passed through ParseValue with the data-type extremum as
                        // fallback, rather than being filled with `??` as for the default unit.
                        if ((alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null) &&
                            !quantityValueLimitsDefinitions.ContainsKey(physicalUnitDefinition))
                        {
                            var alternateMinValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MinValue), dataTypeMinValue);
                            var alternateMaxValue = ParseValue(dataTypeDefinition, StringCleanup(alternativePhysicalUnit.MaxValue), dataTypeMaxValue);

                            quantityValueLimitsDefinitions.Add(
                                physicalUnitDefinition,
                                new ScalarValueLimitsDefinitionAttribute(
                                    dataTypeDefinition.Type,
                                    alternateMinValue,
                                    alternateMaxValue));
                        }
                    }
                }

                // The two per-unit attributes are added only when they have entries. A quantity
                // with no default and no limits therefore carries just the link attribute and, if
                // a unit was found, the default-unit attribute.
                if (quantityDefaultValueDefinitions.Any())
                {
                    additionalAttributes.Add(
                        new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, quantityDefaultValueDefinitions));
                }

                if (quantityValueLimitsDefinitions.Any())
                {
                    additionalAttributes.Add(
                        new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, quantityValueLimitsDefinitions));
                }
            }

            // All inputs are forwarded unchanged; the only contribution of this method is the
            // attribute list built above.
            return CreateParameterDefinition(
                translationCsvInterpreters,
                preparedToActiveParameterAddressDictionary,
                engpXmlInterpretedObjectProvider,
                xmlDefinition,
                xmlInstance,
                dataTypeDefinition,
                componentAddress,
                axisId,
                indexer,
                arrayIndex,
                isListItem,
                additionalAttributes);
        }
    }
}
