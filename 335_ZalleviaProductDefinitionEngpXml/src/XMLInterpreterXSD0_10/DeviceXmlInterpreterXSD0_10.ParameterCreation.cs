/*
 * Builds parameter definitions from interpreted XML data definitions and instances.
 * CreateNumericParameterDefinition parses the default and limit strings against the data type. It
 * then builds either plain default and limit attributes or, when a physical quantity is linked,
 * per-unit maps keyed by unit definition. It hands these to CreateParameterDefinition, which adds
 * tool group, role, re-init group, array, storage, translation and union attributes before
 * constructing the ParameterDefinition. Every lookup goes through the
 * EngpXmlInterpretedObjectProvider passed in, and a missing tool group aborts interpretation with
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Exceptions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
    public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Builds the value-related attributes for a numeric parameter and forwards them to
        /// CreateParameterDefinition, which adds the rest; arrayIndex is passed through there as
        /// the list indexer of the parameter address.
        /// </summary>
        private IParameterDefinition CreateNumericParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance xmlInstance,
            IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress, ushort axisId, ushort indexer,
            ushort? arrayIndex, bool isListItem)
        {
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();
            // The type's minimum, maximum and default from the helper are passed to ParseValue as
            // fallbacks, and the extrema also fill whichever side of a limit pair the XML leaves
            // out.
            var minValue = DataTypeExtremaValueHelper.MinValueOfTypeDefinition(dataTypeDefinition);
            var maxValue = DataTypeExtremaValueHelper.MaxValueOfTypeDefinition(dataTypeDefinition);
            var dataTypeDefault = DataTypeExtremaValueHelper.DefaultValueOfTypeDefinition(dataTypeDefinition);

            // The default string is chosen for the given array index before cleanup, so array
            // elements can carry different defaults; it is parsed on the next lines with the type
            // default as fallback.
            var defaultValueString = StringCleanup(DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, arrayIndex));

            var physicalDefinition
                = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);
            var defaultValue = ParseValue(dataTypeDefinition, defaultValueString, dataTypeDefault);
            object minLimitValue = null;
            object maxLimitValue = null;
            // Only a limitation whose item is a limit-value area produces limits; any other item
            // kind, or no limitation at all, leaves both limit values null through the as cast.
            var limitation = xmlInstance.Limitation?.Item as LimitationLimitValueArea;
            if (limitation != null)
            {
                if (limitation.MinValue != null)
                {
                    var minLimitValueString = StringCleanup(limitation.MinValue);
                    minLimitValue = ParseValue(dataTypeDefinition, minLimitValueString, minValue);
                }

                if (limitation.MaxValue != null)
                {
                    var maxLimitValueString = StringCleanup(limitation.MaxValue);
                    maxLimitValue = ParseValue(dataTypeDefinition, maxLimitValueString, maxValue);
                }
            }

            // Without a physical quantity the default attribute is always added, while a limits
            // attribute appears only if at least one side was given; for example, a min of "10"
            // with no max yields limits of 10 and the type maximum.
            if (physicalDefinition is null)
            {
                additionalAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
                if (minLimitValue != null || maxLimitValue != null)
                {
                    additionalAttributes.Add(new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type,
                        minLimitValue ?? minValue,
                        maxLimitValue ?? maxValue));
                }
            }
            else
            {
                //If this is defined, we definitely need to add the link
                additionalAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalDefinition));

                //Create the per-unit default value and limit attributes
                var defaultValuesDictionary = new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>();
                // Per-unit maps keyed by unit definition: a second entry for the same unit keeps
                // the first one.
                var limitsDictionary = new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>();

                //First, try to find the default unit via PhysicalUnitSymbol
                var defaultUnit =
                   physicalDefinition
                       .UnitDefinitions
                       ?.FirstOrDefault(x =>
                           Equals(x.Symbol.DefaultValue,
                               xmlInstance.PhysicalUnit?.PhysicalUnitSymbol));
                
                //If not found, fallback to first in UnitDefinitions.
                defaultUnit ??=
                                   physicalDefinition
                                       .UnitDefinitions
                                       ?.FirstOrDefault();

                // The default unit is null only when UnitDefinitions is null or empty, because
                // otherwise the fallback above picks its first entry.
                if (defaultUnit != null)
                {
                    //Add the QuantityDefaultPhysicalUnitDefinitionAttribute
                    additionalAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnit));
                }

                // The instance's own default value and limits are keyed under the default unit;
                // the alternative units below can add further keys but never replace these.
                if (defaultValue != null)
                {

                    defaultValuesDictionary.Add(defaultUnit,
                        new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
                }

                // Same rule as the plain case: limits exist only if min or max was given, with the
                // type extremum filling the missing side.
                if (minLimitValue != null || maxLimitValue != null)
                {
                    limitsDictionary.Add(defaultUnit,
                        new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minLimitValue ?? minValue,
                            maxLimitValue ?? maxValue));
                }

                //Add additional default values
                if (xmlInstance.PhysicalUnit?.AlternativePhysicalUnitList?.AlternativePhysicalUnit != null)
                {
                    // Each alternative unit is resolved against the quantity's unit definitions by
                    // symbol before its values are used.
                    foreach (var alternativePhysicalUnit in xmlInstance.PhysicalUnit.AlternativePhysicalUnitList
                        .AlternativePhysicalUnit)
                    {
                        // An alternative symbol matching no unit yields null here and is
                        // skipped; an alternative that names a unit already keyed keeps the
                        // first entry.
                        var alternativeDefinition
                            = physicalDefinition
                                .UnitDefinitions
                                ?.FirstOrDefault(x =>
                                    Equals(x.Symbol.DefaultValue,
                                        alternativePhysicalUnit.PhysicalUnitSymbol));
                        if (alternativeDefinition == null)
                        {
                            continue;
                        }

                        // The alternative default is parsed with the type default as fallback,
                        // even when the unit already has an entry and the result is then
                        // discarded.
                        var alternativeDefaultValue = ParseValue(
                            dataTypeDefinition,
                            StringCleanup(alternativePhysicalUnit.DefaultValue), dataTypeDefault);

                        // The first entry for a unit wins, so an alternative naming the default
                        // unit cannot override the instance's own default value.
                        if (!defaultValuesDictionary.ContainsKey(alternativeDefinition))
                        {
                            defaultValuesDictionary.Add(alternativeDefinition,
                                new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, alternativeDefaultValue));
                        }

                        // An alternative contributes limits only if it states at least one side
                        // and its unit has no limits yet; the type extrema are passed as fallbacks
                        // for the sides it omits.
                        if ((alternativePhysicalUnit.MinValue != null || alternativePhysicalUnit.MaxValue != null) &&
                            !limitsDictionary.ContainsKey(alternativeDefinition))
                        {
                            var minValueOfAlternative = ParseValue(
                                dataTypeDefinition,
                                StringCleanup(alternativePhysicalUnit.MinValue), minValue);

                            var maxValueOfAlternative = ParseValue(
                                dataTypeDefinition,
                                StringCleanup(alternativePhysicalUnit.MaxValue), maxValue);

                            limitsDictionary.Add(alternativeDefinition,
                                new ScalarValueLimitsDefinitionAttribute(dataTypeDefinition.Type, minValueOfAlternative, maxValueOfAlternative));
                        }
                    }
                }

                // The aggregate attributes are added only for non-empty maps, so a quantity with
                // neither defaults nor limits gets just the link and default-unit attributes.
                if (defaultValuesDictionary.Any())
                {
                    additionalAttributes.Add(
                        new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                            defaultValuesDictionary));
                }

                if (limitsDictionary.Any())
                {
                    additionalAttributes.Add(
                        new ScalarQuantityValueLimitsDefinitionAttribute(dataTypeDefinition.Type, limitsDictionary));
                }
            }

            return CreateParameterDefinition(
                translationCsvInterpreters,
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

        /// <summary>
        /// Collects the common attributes for a parameter and constructs it; the caller's
        /// attributes come first in the list, followed by those added here.
        /// </summary>
        private IParameterDefinition CreateParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance xmlInstance,
            IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress, ushort axisId, ushort indexer,
            ushort? listIndexer, bool isListItem,
            IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput)
        {
            // A missing data type, XML definition or instance yields null rather than an
            // exception, so callers must handle a null parameter.
            if (dataTypeDefinition is null || xmlDefinition is null || xmlInstance is null)
            {
                return null;
            }

            var attributes = new List<IPropertyDefinitionAttribute>();
            if (additionalAttributesInput != null)
                attributes.AddRange(additionalAttributesInput);

            // A tool group is mandatory: an id the provider cannot resolve stops interpretation
            // with a ProductDefinitionInterpretException.
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);

            if (toolGroupDefinition is null)
            {
                throw new ProductDefinitionInterpretException($"Tool group for id {xmlInstance.ToolGroupId} not found");
            }

            attributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));

            //ReadRoleDefinition

            var readRoleIndex = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 1)?.RoleId;
            // The read role comes from the access list entry with DataRightId 1; SingleOrDefault
            // throws if the list holds two entries with that right id, and a missing list or entry
            // skips the restriction.
            if (readRoleIndex != null)
            {
                var readRoleDefinition = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(readRoleIndex.Value);

                // The restriction is added only when the provider returns at least one role for
                // that lowest role index.
                if (readRoleDefinition.Any())
                {
                    attributes.Add(new ReadRoleRestrictionDefinitionAttribute(readRoleDefinition));
                }
            }

            // Write access uses DataRightId 2 and follows the same rules as the read role above.
            var writeRoleIndex = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 2)?.RoleId;
            if (writeRoleIndex != null)
            {
                var writeRoleDefinition = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(writeRoleIndex.Value);

                if (writeRoleDefinition.Any())
                {
                    attributes.Add(new WriteRoleRestrictionDefinitionAttribute(writeRoleDefinition));
                }
            }

            var reInitGroupDefinition =
                engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);
            // The re-init group is optional; an unresolved name simply adds no attribute.
            if (reInitGroupDefinition != null)
            {
                attributes.Add(new ReInitGroupDefinitionAttribute(reInitGroupDefinition));
            }

            // List items also carry an array attribute whose address combines axis, instance id,
            // indexer and the array size cast to ushort.
            if (isListItem)
            {
                var arrayAddress =
                    new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);
                attributes.Add(new ParameterArrayDefinitionAttribute(arrayAddress, dataTypeDefinition,
                    xmlInstance.ArraySize));
            }

            // The address uses listIndexer, which the numeric path fills from the array index used
            // to pick the default value.
            var parameterAddress =
                CreateParameterAddress(dataTypeDefinition, axisId, xmlInstance.Id, indexer, listIndexer);
            attributes.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));

            // Translations are keyed by "P" plus the definition id, for example id 42 gives "P42",
            // and are grouped by language so each language is handled once.
            var filteredTranslationTexts = translationCsvInterpreters
                ?.ToLookup(x => x.Language, x => x.ParameterTranslations[$"P{xmlDefinition.Id}"]);

            // Each builder starts from the XML name or description, and every language's
            // translation is then appended by the helper.
            var displayName = new StringBuilder(xmlDefinition.Name);
            var shortDisplayName = new StringBuilder(xmlDefinition.Name);
            var displayDescription = new StringBuilder(xmlDefinition.Description);

            if (filteredTranslationTexts != null)
            {
                foreach (var translations in filteredTranslationTexts)
                {
                    // Only the first translation item of the first result for a language is used;
                    // if none exists, null is passed for each text.
                    var translation = translations.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(displayName, translations.Key,
                        translation?.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(shortDisplayName, translations.Key,
                        translation?.ShortName);
                    LocalizedStringHelper.AppendTranslationToBuilder(displayDescription, translations.Key,
                        translation?.Description);
                }

                // The short name attribute exists only when translation interpreters were
                // supplied, even if no translation was found.
                attributes.Add(new ShortNameDefinitionAttribute(shortDisplayName.ToString()));
            }


            // Union types additionally record their default content type as the globally selected
            // data type.
            if (dataTypeDefinition is IUnionDataTypeDefinition unionDefinition)
            {
                attributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDefinition.DefaultContentType));
            }

            // Readable and writeable flags come straight from the XML definition, not from the
            // role restrictions collected above.
            return new ParameterDefinition(dataTypeDefinition, parameterAddress, displayName.ToString(), displayDescription.ToString(),
                componentAddress, xmlDefinition.IsReadable,
                xmlDefinition.IsWriteable, attributes);
        }
    }
}
