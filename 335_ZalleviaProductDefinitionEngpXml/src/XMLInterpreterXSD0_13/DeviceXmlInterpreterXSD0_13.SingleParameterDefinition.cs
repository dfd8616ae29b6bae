/*
 * Turns one XML data definition and its instance from the device description into parameter
 * definitions, along with the bit, external-configuration and fieldbus-mapping lists that belong
 * to such a parameter. CreateSingleParameterDefinition branches on the exact runtime Type of the
 * data type definition: bool, string, EnumEntry, union, or anything else as numeric. The first
 * four branches collect attributes into one list and hand it to CreateParameterDefinition, while
 * the numeric case goes to CreateNumericParameterDefinition. The other three methods each walk an
 * optional XML list and build their result from it. Two of them return null when the XML list is
 * absent; the configuration method returns an empty list.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
   using Zallevia.Commissioning.Common.Types;
   using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
   using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
   using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
   using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
   using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
   using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
   using Zallevia.ProductDefinition.Interfaces.Addresses;
   using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
   using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
   using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
   using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
   using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
   using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
   using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
   using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
   using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
   using Zallevia.ProductDefinition.PropertyDefinitions.ParameterBitDefinition;
   using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Text;

    /// <summary>
    /// A parser for eny / pnu files in XSD v0.13
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Creates a single parameter definition.
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="activeToPreparedParameterAddressDictionary">The active to prepared parameter address dictionary.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp XML interpreted object provider.</param>
        /// <param name="xmlDefinition">The XML definition.</param>
        /// <param name="xmlInstance">The XML instance.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="componentAddress">The component address.</param>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="indexer">The indexer.</param>
        /// <param name="isString">if set to <c>true</c> [is string].</param>
        /// <param name="listIndexer">The list indexer.</param>
        /// <param name="isListItem">if set to <c>true</c> [is list item].</param>
        /// <returns>The parameter definition</returns>
        private IParameterDefinition CreateSingleParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance,
            IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress,
            ushort axisId, ushort indexer,
            bool isString = false,
            ushort? listIndexer = null,
            bool isListItem = false)
        {
            // Filled by the bool, string, enum and union branches and then passed to
            // CreateParameterDefinition; the numeric path at the end never receives this list.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();
            // The quantity is looked up by the definition's symbol and may come back null, which
            // the null-conditional operators on the next line allow for.
            var physicalQuantityDefinition = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDefinition.PhysicalQuantitySymbol);
            // Picks the first unit of the quantity whose default symbol equals the instance's unit
            // symbol; static Equals treats two nulls as equal, so an instance without a unit can
            // match a unit whose default symbol is null.
            var physicalUnitDefinition = physicalQuantityDefinition?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlInstance.PhysicalUnit?.PhysicalUnitSymbol));
            // Branch selection uses exact Type equality, so a data type whose Type is derived from
            // one of these types is not caught here and ends in the numeric path.
            if (dataTypeDefinition.Type == typeof(bool))
            {
                // The bool default goes through the array-index interpretation with listIndexer,
                // and its text is always tagged as decimal no matter how the XML writes it.
                var interpretedDefaultValue = DefaultValueArrayIndexInterpretation(xmlInstance.DefaultValue, listIndexer);
                var parsedValue = ParseValue(dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, interpretedDefaultValue), false);
                AddCommonAttributesForNonNumericParameters(additionalAttributes, dataTypeDefinition, physicalQuantityDefinition, physicalUnitDefinition, parsedValue);
                return this.CreateParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem, additionalAttributes);
            }

            // A string-typed definition only yields a parameter when isString is set; otherwise
            // the method returns null, so callers must expect null for this type.
            if (dataTypeDefinition.Type == typeof(string))
            {
                if (isString)
                {
                    // The string default is interpreted with the instance's ArraySize before any
                    // quote handling.
                    var stringDefaultValue = StringDefaultValueInterpretation(xmlInstance.DefaultValue, xmlInstance.ArraySize);
                    // Quote stripping runs single quotes first, then double quotes, so a value
                    // wrapped as '"x"' loses both layers; a lone quote character also matches both
                    // ends and leaves an empty string.
                    if (stringDefaultValue.StartsWith("'") && stringDefaultValue.EndsWith("'"))
                    {
                        // Math.Max keeps the length from going negative; for the one-character
                        // value "'" both ends match and Substring(1, 0) is used.
                        stringDefaultValue = stringDefaultValue.Substring(1, Math.Max(0, stringDefaultValue.Length - 2));
                    }

                    if (stringDefaultValue.StartsWith("\"") && stringDefaultValue.EndsWith("\""))
                    {
                        stringDefaultValue = stringDefaultValue.Substring(1, Math.Max(0, stringDefaultValue.Length - 2));
                    }

                    // The search is for the two-character text backslash-zero, not a NUL
                    // character; for example abc\0def becomes abc, and only the first occurrence
                    // counts.
                    if (stringDefaultValue.Contains("\\0"))
                    {
                        stringDefaultValue = stringDefaultValue.Substring(0, stringDefaultValue.IndexOf("\\0", StringComparison.Ordinal));
                    }

                    // The cleaned string becomes the default value given to the common attributes,
                    // so quotes and anything after the first backslash-zero are not part of it.
                    AddCommonAttributesForNonNumericParameters(additionalAttributes, dataTypeDefinition, physicalQuantityDefinition, physicalUnitDefinition, stringDefaultValue);
                    // The maximum length comes straight from ArraySize and is added after the
                    // common attributes.
                    additionalAttributes.Add(new StringMaxLengthDefinitionAttribute(xmlInstance.ArraySize));
                    return this.CreateParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem, additionalAttributes);
                }

                return null;
            }

            // If Type is EnumEntry but the definition is not an EnumDataTypeDefinition, the cast
            // gives null and control falls through to the union check and then to the numeric
            // path.
            if (dataTypeDefinition.Type == typeof(EnumEntry))
            {
                var enumDefinition = dataTypeDefinition as EnumDataTypeDefinition;
                if (enumDefinition != null)
                {
                    // Unlike the bool branch, the raw DefaultValue is parsed without array-index
                    // interpretation, and the enum's first entry (or null if there are none) is
                    // the third argument.
                    var defaultValue = ParseValue(enumDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, xmlInstance.DefaultValue), enumDefinition.EnumEntries.FirstOrDefault());
                    // GetValidEnumEntries may return null, which the null-conditional keeps as
                    // null; ToList materializes the result once so it can be tested and stored.
                    var validEnumEntries = GetValidEnumEntries(xmlInstance.Limitation, enumDefinition)?.ToList();
                    AddCommonAttributesForNonNumericParameters(additionalAttributes, dataTypeDefinition, physicalQuantityDefinition, physicalUnitDefinition, defaultValue);
                    // The restriction attribute is only added for a non-empty list, so a
                    // limitation that yields no entries leaves the enum unrestricted.
                    if (validEnumEntries != null && validEnumEntries.Any())
                    {
                        additionalAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                    }

                    // The already cast enumDefinition is passed, which is the same object as
                    // dataTypeDefinition.
                    return this.CreateParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, enumDefinition, componentAddress, axisId, indexer, listIndexer, isListItem, additionalAttributes);
                }
            }

            // Union parameters carry no default value, so null is passed to the common attribute
            // helper.
            if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
            {
                AddCommonAttributesForNonNumericParameters(additionalAttributes, dataTypeDefinition, physicalQuantityDefinition, physicalUnitDefinition, null);
                return this.CreateParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem, additionalAttributes);
            }

            // Every other type, including the fall-through enum case, is treated as numeric; the
            // numeric method gets no attribute list from here.
            return CreateNumericParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem);
        }

        /// <summary>
        /// Gets the technology specific configuration parameter definitions.
        /// </summary>
        /// <param name="xmlDefinition">The XML definition.</param>
        /// <returns>The list of technology specific configuration parameter definitions</returns>
        private List<TechnologySpecificConfigurationParameterDefinition> GetTechnologySpecificConfigurationParameterDefinitions(ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition)
        {
            // Null-conditional access means a missing configuration list leaves this null, and the
            // method then returns an empty list rather than null.
            var technologySpecificConfigurationForExternalSource = xmlDefinition.ConfigurationForExternalSourcelList
                ?.ConfigurationForExternalSource;
            var technologySpecificConfigurationParameterDefinitions = new List<TechnologySpecificConfigurationParameterDefinition>();
            if (technologySpecificConfigurationForExternalSource != null)
            {
                foreach (var externalSourceConfiguration in technologySpecificConfigurationForExternalSource)
                {
                    // One definition per XML entry and only the external source name is kept, so
                    // repeated names give repeated definitions.
                    technologySpecificConfigurationParameterDefinitions.Add(new TechnologySpecificConfigurationParameterDefinition(externalSourceConfiguration.ExternalSourceName));
                }
            }

            return technologySpecificConfigurationParameterDefinitions;
        }

        /// <summary>
        /// Gets the parameter bit descriptions.
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="xmlDefinition">The XML definition.</param>
        /// <returns>The list of parameter bit definitions, or null if there are no bit masks</returns>
        private List<ParameterBitDefinition> GetParameterBitDescriptions(
            IReadOnlyList<ITranslationCsvInterpretationResult>
                translationCsvInterpreters, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition)
        {
            // Stays null when the XML has no bit mask list; a present but empty list gives an
            // empty result instead.
            List<ParameterBitDefinition> parameterBitDefinitions = null;
            if (xmlDefinition.BitMaskList?.BitMask != null)
            {
                parameterBitDefinitions = new List<ParameterBitDefinition>();
                foreach (var bitMask in xmlDefinition.BitMaskList.BitMask)
                {
                    // Rebuilt for each bit mask: groups every interpreter's translation entries by
                    // language, keyed as "P{Id}.{BitOffset}", so definition Id 1234 with bit
                    // offset 3 looks up P1234.3. The result is null when no interpreters are
                    // given.
                    var bitMaskTranslationKeyCommonText = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}.{bitMask.BitOffset}"]);
                    // The builders start from the untranslated XML name and description, and each
                    // language's text is appended to them below.
                    StringBuilder nameStringBuilder = new StringBuilder(bitMask.Name);
                    StringBuilder descriptionStringBuilder = new StringBuilder(bitMask.Description);
                    if (bitMaskTranslationKeyCommonText != null)
                    {
                        foreach (var languageGroup in bitMaskTranslationKeyCommonText)
                        {
                            // Only the first interpreter of a language and the first item of its
                            // entry are used; later interpreters for the same language are
                            // ignored.
                            var translationItem = languageGroup.FirstOrDefault()?.FirstOrDefault();
                            LocalizedStringHelper.AppendTranslationToBuilder(nameStringBuilder, languageGroup.Key, translationItem?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(descriptionStringBuilder, languageGroup.Key, translationItem?.Description);
                        }
                    }

                    // Offset and count are copied unchanged from the XML; the name and description
                    // are the combined builder texts.
                    parameterBitDefinitions.Add(new ParameterBitDefinition(bitMask.BitOffset, bitMask.BitCount, nameStringBuilder.ToString(), descriptionStringBuilder.ToString()));
                }
            }

            return parameterBitDefinitions;
        }

        /// <summary>
        /// Gets the external parameter mapping definitions.
        /// </summary>
        /// <param name="engpXmlInterpretedObjectProvider">The engp XML interpreted object provider.</param>
        /// <param name="dataInstance">The data instance.</param>
        /// <param name="indexer">The indexer.</param>
        /// <param name="listIndexer">The list indexer.</param>
        /// <returns>The list of external parameter mapping definitions, or null if there are no external mappings</returns>
        private List<TechnologyTypeSpecificParameterMappingDefinition> GetExternalParameterMappingDefinitions(EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, DataInstance dataInstance, ushort indexer, ushort? listIndexer)
        {
            // Returns null when the instance or its external mappings are missing, but an empty
            // list when mappings exist and none match.
            if (dataInstance?.ExternalMappings != null)
            {
                var externalParameterMappingDefinitions = new List<TechnologyTypeSpecificParameterMappingDefinition>();
                foreach (var externalMapping in dataInstance.ExternalMappings)
                {
                    if (externalMapping?.MappingList != null)
                    {
                        foreach (var mappingEntry in externalMapping.MappingList)
                        {
                            // An entry matches on instance number equal to indexer and array index
                            // equal to listIndexer, or 0 when listIndexer is null, so a non-list
                            // parameter picks up entries with array index 0.
                            if (mappingEntry != null && mappingEntry.InstanceNumber == indexer && mappingEntry.ArrayIndex == listIndexer.GetValueOrDefault())
                            {
                                // Resolves the entry's external simple data type name to a
                                // definition, which may be null.
                                var externalSimpleTypeCast = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(mappingEntry.ExternalSimpleDataType);
                                // SingleOrDefault throws if the definition carries more than one
                                // fieldbus mapping attribute; none gives null.
                                var fieldbusDataTypeMappingDefinitionAttribute = externalSimpleTypeCast?.AdditionalPropertyDefinitionAttributes?.OfType<FieldbusDataTypeMappingDefinitionAttribute>().SingleOrDefault();
                                IFieldbusDataTypeMappingDefinition fieldbusDataTypeMappingDefinition = null;
                                if (fieldbusDataTypeMappingDefinitionAttribute != null)
                                {
                                    // Chooses the first data type mapping whose technology key
                                    // equals this mapping's external source name; if none matches,
                                    // it stays null and the definition is still created.
                                    fieldbusDataTypeMappingDefinition = fieldbusDataTypeMappingDefinitionAttribute.FieldbusDataTypeMappings.FirstOrDefault(
                                        x => Equals(x.TechnologyKey, externalMapping.ExternalSourceName));
                                }

                                // Entries whose external source is not known to the provider are
                                // skipped without any error.
                                EngpXmlExternalSource externalSource = engpXmlInterpretedObjectProvider.GetExternalSource(externalMapping.ExternalSourceName);
                                if (externalSource != null)
                                {
                                    // The fieldbus address joins the source's ID string format
                                    // with the entry's external ID and sub ID.
                                    externalParameterMappingDefinitions.Add(new FieldbusTypeSpecificParameterMappingDefinition(
                            externalMapping.ExternalSourceName,
                                        new EngpXmlFieldBusParameterAddress(externalSource.ExternalIdStringFormat, mappingEntry.ExternalId, mappingEntry.ExternalSubId),
                                        fieldbusDataTypeMappingDefinition));
                               }
                            }
                        }
                    }
                }

                return externalParameterMappingDefinitions;
            }

            return null;
        }
    }
}
