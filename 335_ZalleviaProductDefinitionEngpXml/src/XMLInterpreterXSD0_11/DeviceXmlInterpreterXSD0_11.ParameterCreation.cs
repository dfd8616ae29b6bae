/*
 * Builds parameter definitions from the device XML data. The numeric method parses the default and
 * limit strings against the data type. With no linked physical quantity it attaches plain default
 * and limit attributes; with one, it attaches per-unit dictionaries that also cover alternative
 * units. It then passes its attribute list to CreateParameterDefinition. That method adds tool
 * group, read and write role, reinit group, array, storage id, translation and union attributes,
 * and builds the ParameterDefinition. A missing tool group ends the build with an exception.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    /// <summary>
    /// Class that handles the xml file.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Collects value-related attributes for a numeric parameter, then passes them and every
        /// other input unchanged to CreateParameterDefinition, which builds the result. The data
        /// type supplies the extrema and the default that each string is parsed against. The
        /// physical quantity lookup decides whether values are stored once or per physical unit.
        /// </summary>
        private IParameterDefinition CreateNumericParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance,
            IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress,
            ushort axisId, ushort indexer, ushort? arrayIndex, bool isListItem)
        {
            var additionalAttributeList = new List<IPropertyDefinitionAttribute>();

            // The type's extrema fill whichever side of a limit pair the XML leaves out. For
            // example, if only MaxValue "100" is given, the limits become (type minimum, parsed
            // 100).
            var minValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
            var maxValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);

            var defaultValue = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

            // Picks the part of the instance default string that belongs to arrayIndex and cleans
            // it before parsing.
            var interpretedDefaultStringValue =
                StringCleanup(DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex));

            var physicalQuantityDefinition =
                engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition
                    .PhysicalQuantitySymbol);

            var xsdDefaultValue = ParseValue(dataTypeDefinition, interpretedDefaultStringValue, defaultValue);

            // These stay null when no limit is given, which is how the branches below tell "no
            // limit" from a parsed one.
            object xsdMinValue = null;
            object xsdMaxValue = null;

            // Only a limit value area is read here; if Limitation or its Item is null, or the Item
            // is of another kind, both limits stay null.
            if (xmlInstance.Limitation?.Item is LimitationLimitValueArea limitationLimitValueArea)
            {
                if (limitationLimitValueArea.MinValue != null)
                {
                    var minValueString = StringCleanup(limitationLimitValueArea.MinValue);
                    xsdMinValue = ParseValue(dataTypeDefinition, minValueString, minValue);
                }

                if (limitationLimitValueArea.MaxValue != null)
                {
                    var maxValueString = StringCleanup(limitationLimitValueArea.MaxValue);
                    xsdMaxValue = ParseValue(dataTypeDefinition, maxValueString, maxValue);
                }
            }

            // Without a physical quantity, the default attribute is added every time, even when
            // the parsed default is null.
            if (physicalQuantityDefinition == null)
            {
                additionalAttributeList.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                    xsdDefaultValue));

                // A limits attribute is added only when at least one side was given. The missing
                // side takes the type's extremum.
                if (xsdMinValue != null || xsdMaxValue != null)
                {
                    additionalAttributeList.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                        xsdMinValue ?? minValue, xsdMaxValue ?? maxValue));
                }
            }
            else
            {
                additionalAttributeList.Add(
                    new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinition));

                var defaultDictionary =
                    new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                var defaultValueLimitsDictionary =
                    new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                // The default unit is the quantity's unit whose symbol default matches the
                // instance's unit symbol. If nothing matches, the first unit of the quantity is
                // used. It is null when the quantity has no unit list or the list is empty.
                var defaultPhysicalUnit =
                    physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                        Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol))
                    ?? physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault();

                // The default-unit attribute is skipped when no unit could be resolved.
                if (defaultPhysicalUnit != null)
                {
                    additionalAttributeList.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(
                        defaultPhysicalUnit));
                }

                if (xsdDefaultValue != null)
                {
                    // The default unit's entry goes in before any alternative unit. This way an
                    // alternative that names the same unit cannot replace it.
                    defaultDictionary.Add(defaultPhysicalUnit, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                        xsdDefaultValue));
                }

                // Same rule as the plain branch: at least one side must be present, and the type's
                // extrema fill the gap.
                if (xsdMinValue != null || xsdMaxValue != null)
                {
                    defaultValueLimitsDictionary.Add(defaultPhysicalUnit,
                        new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                            xsdMinValue ?? minValue, xsdMaxValue ?? maxValue));
                }

                if (xmlInstance
                        .PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit !=
                    null)
                {
                    foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList
                        .AlternativePhysicalUnit)
                    {
                        // Matched by symbol only. An unknown symbol yields a null unit, which is
                        // then skipped.
                        var altPhysicalUnit =
                            physicalQuantityDefinition.UnitDefinitions?.FirstOrDefault(x =>
                                Equals(x.Symbol.DefaultValue,
                                    alternativePhysicalUnit.PhysicalUnitSymbol));

                        if (altPhysicalUnit == null)
                        {
                            continue;
                        }

                        // Each alternative unit carries its own default string, parsed against the
                        // same data type and type default.
                        var xsdAltDefaultValue = ParseValue(dataTypeDefinition,
                            StringCleanup(alternativePhysicalUnit.DefaultValue), defaultValue);

                        // When two alternative units resolve to the same unit definition, or when
                        // one repeats the default unit, the first entry is kept.
                        if (!defaultDictionary.ContainsKey(altPhysicalUnit))
                        {
                            defaultDictionary.Add(altPhysicalUnit, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                                xsdAltDefaultValue));
                        }

                        // Alternative limits are read only when the alternative states at least
                        // one side. Both strings are parsed with the type's extrema passed
                        // alongside, and the parsed values are stored without the ?? fallback used
                        // for the default unit.
                        if ((alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null) &&
                            !defaultValueLimitsDictionary.ContainsKey(altPhysicalUnit))
                        {
                            var xsdAltMinValue = ParseValue(dataTypeDefinition,
                                StringCleanup(alternativePhysicalUnit.MinValue), minValue);

                            var xsdAltMaxValue = ParseValue(dataTypeDefinition,
                                StringCleanup(alternativePhysicalUnit.MaxValue), maxValue);

                            defaultValueLimitsDictionary.Add(altPhysicalUnit,
                                new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                                    xsdAltMinValue, xsdAltMaxValue));
                        }
                    }
                }

                // The per-unit attributes are attached only when their dictionary holds entries.
                // So a quantity with no default and no limits gets only the link and unit
                // attributes.
                if (defaultDictionary.Any())
                {
                    additionalAttributeList.Add(new ScalarQuantityDefaultValueDefinitionAttribute(
                        dataTypeDefinition.Type, defaultDictionary));
                }

                if (defaultValueLimitsDictionary.Any())
                {
                    additionalAttributeList.Add(new ScalarQuantityValueLimitsDefinitionAttribute(
                        dataTypeDefinition.Type, defaultValueLimitsDictionary));
                }
            }

            // The numeric attributes travel as the input list. arrayIndex becomes the list indexer
            // used for the element address.
            return CreateParameterDefinition(
                translationCsvInterpreters,
                engpXmlInterpretedObjectProvider,
                xmlDefinition,
                xmlInstance,
                dataTypeDefinition,
                componentAddress,
                axisId, indexer, arrayIndex, isListItem,
                additionalAttributeList);
        }

        /// <summary>
        /// Returns null when the data type, definition or instance is missing. Otherwise it copies
        /// the given attributes and appends the attributes derived from the provider and the XML.
        /// It then builds the parameter with a name and description that translations may have
        /// extended.
        /// </summary>
        private IParameterDefinition CreateParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance,
            IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress,
            ushort axisId,
            ushort indexer,
            ushort? listIndexer,
            bool isListItem,
            IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput)
        {
            // This check happens before any lookup, so a null input never reaches the provider or
            // the exception below.
            if (dataTypeDefinition == null || xmlDefinition == null || xmlInstance == null)
            {
                return null;
            }

            var additionalAttributeList = new List<IPropertyDefinitionAttribute>();

            if (additionalAttributesInput != null)
            {
                additionalAttributeList.AddRange(additionalAttributesInput);
            }

            //ToolGroup
            var toolingGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);

            if (toolingGroupDefinition == null)
            {
                // A tool group is required. Unlike the reinit group, a missing one stops
                // interpretation instead of being skipped.
                throw new ProductDefinitionInterpretException(
                    $"Tool group for id {xmlInstance.ToolGroupId} not found");
            }

            additionalAttributeList.Add(new ToolGroupDefinitionAttribute(toolingGroupDefinition));

            //Roles
            var roleDefinition = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 1)?.RoleId;
            // Data right 1 supplies the read role and data right 2 the write role. SingleOrDefault
            // throws if two entries share one right id. With no entry, the role is null and its
            // attribute is skipped.
            var moveRoleDefinition = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 2)?.RoleId;

            if (roleDefinition.HasValue)
            {
                // Role definitions are resolved from the lowest role index. The restriction is
                // attached only if the result has entries.
                var definitions = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(roleDefinition.Value);

                if (definitions.Any())
                {
                    additionalAttributeList.Add(new ReadRoleRestrictionDefinitionAttribute(definitions));
                }
            }

            if (moveRoleDefinition.HasValue)
            {
                var definitions = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(moveRoleDefinition.Value);

                if (definitions.Any())
                {
                    additionalAttributeList.Add(new WriteRoleRestrictionDefinitionAttribute(definitions));
                }
            }

            //ReInitGroup
            var reInitGroupDefinition = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);

            // The reinit group is optional, and no attribute is added when the name resolves to
            // nothing.
            if (reInitGroupDefinition != null)
            {
                additionalAttributeList.Add(new ReInitGroupDefinitionAttribute(reInitGroupDefinition));
            }

            //ParameterArray
            if (isListItem)
            {
                // List items also get an array address built from the axis, instance id, indexer
                // and ArraySize. ArraySize is cast to ushort here and to ulong for the attribute.
                var arrayAddress = new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);
                additionalAttributeList.Add(new ParameterArrayDefinitionAttribute(arrayAddress, dataTypeDefinition, (ulong)xmlInstance.ArraySize));
            }

            // The element address combines the data type, axis, instance id, indexer and, for
            // array elements, the list indexer.
            var elementId = CreateParameterAddress(dataTypeDefinition, axisId, xmlInstance.Id, indexer, listIndexer);
            additionalAttributeList.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));

            //Translations
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}"]);

            // Name and short name both start from the definition's name. Each language's
            // translation is then appended to all three builders. Translations are looked up under
            // "P" plus the definition id, for example "P42" for id 42.
            var name = new StringBuilder(xmlDefinition.Name);
            var shortName = new StringBuilder(xmlDefinition.Name);
            var description = new StringBuilder(xmlDefinition.Description);

            if (translations != null)
            {
                foreach (var translation in translations)
                {
                    // Only the first interpreter of each language, and its first entry, is used. A
                    // missing entry passes null to the append helper.
                    var translationItem = translation.FirstOrDefault()?.FirstOrDefault();

                    LocalizedStringHelper.AppendTranslationToBuilder(name, translation.Key, translationItem?.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(shortName, translation.Key, translationItem?.ShortName);
                    LocalizedStringHelper.AppendTranslationToBuilder(description, translation.Key, translationItem?.Description);
                }

                // The short name attribute is added whenever interpreters were supplied, even an
                // empty list. With no translations, it equals the untranslated name.
                additionalAttributeList.Add(new ShortNameDefinitionAttribute(shortName.ToString()));
            }

            if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
            {
                // Union types also record their default content type as the globally selected
                // type.
                additionalAttributeList.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
            }

            // The readable and writeable flags come straight from the XML definition. All
            // collected attributes are handed over in the order they were added.
            return new ParameterDefinition(
                dataTypeDefinition,
                elementId,
                name.ToString(),
                description.ToString(),
                componentAddress,
                xmlDefinition.IsReadable,
                xmlDefinition.IsWriteable,
                additionalAttributeList);
        }
    }
}
