/*
 * Builds one parameter definition from an XML data instance and its data definition. The path
 * depends on the data type's runtime Type: bool, string, enum and union are handled here, and
 * every other type goes to CreateNumericParameterDefinition. All paths collect property definition
 * attributes into one list. When the instance has a Safety element, that list also gets a
 * structure CRC attribute made of the instance's identifying values as BitConverter byte arrays.
 * Each branch then fills in the attribute's standard value bytes through the same object. Helpers
 * build technology-specific configuration entries from external source names, bit-field
 * definitions with per-language translations, and fieldbus mappings filtered to this instance and
 * list index.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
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

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    /// <inheritdoc/>
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        /// <summary>
        /// Creates a single PARAMETER_DEFINITION object.
        /// </summary>
        /// <param name="translationCsvInterpreters">Translations for the ENGP XML.</param>
        /// <param name="activeToPreparedParameterAddressDictionary">A list of mappings from active to prepared.</param>
        /// <param name="engpXmlInterpretedObjectProvider"><see cref="EngpXmlInterpretedObjectProvider"/>.</param>
        /// <param name="xmlDataDefinition"><see cref="ZalleviaMotorcontrollerDescriptionCommonDataDefinition"/>.</param>
        /// <param name="xmlDataInstance"><see cref="DataInstance"/>.</param>
        /// <param name="dataTypeDefinition"><see cref="IDataTypeDefinition"/>.</param>
        /// <param name="xmlComponentDefinition"><see cref="ComponentDefinition"/>.</param>
        /// <param name="componentAddress">The COMPONENT_ADDRESS of the PARAMETER_DEFINITION.</param>
        /// <param name="axisId">The AXIS_ID of the PARAMETER_DEFINITION.</param>
        /// <param name="indexer">The INDEX of the PARAMETER_DEFINITION.</param>
        /// <param name="isString">Whether the PARAMETER_DEFINITION is a string type.</param>
        /// <param name="listIndexer">The LIST_INDEX of the PARAMETER_DEFINITION.</param>
        /// <param name="isListItem">Whether the PARAMETER_DEFINITION is a list item.</param>
        /// <returns>A PARAMETER_DEFINITION object.</returns>
        IParameterDefinition CreateSingleParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition,
            DataInstance xmlDataInstance,
            IDataTypeDefinition dataTypeDefinition,
            ComponentDefinition xmlComponentDefinition,
            IComponentAddress componentAddress,
            ushort axisId,
            ushort indexer,
            bool isString = false,
            ushort? listIndexer = null,
            bool isListItem = false)
        {
            // Attribute list shared by every branch and handed to the final Create call, so
            // anything added here ends up on the resulting definition.
            var addis = new List<IPropertyDefinitionAttribute>();
            StructureCrcByteArraysDefinitionAttribute structureCrcByteArraysDefinitionAttribute = null;
            // A quantity that is not found gives null here, and everything derived from it below
            // is null-tolerant.
            var targetPhysicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDataDefinition.PhysicalQuantitySymbol);
            // The unit is picked by comparing each unit symbol's DefaultValue with the instance's
            // unit symbol using object.Equals, so an instance without PhysicalUnit compares
            // against null; no match yields null.
            var physicalQuantityDefinition = targetPhysicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlDataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            // The CRC attribute exists only for instances with a Safety element; otherwise it
            // stays null and every branch skips its CRC step.
            if (xmlDataInstance.Safety != null)
            {
                // Sizes follow the source types; for example axisId and indexer are ushort, so
                // each gives two bytes. A quantity or unit that was not found, or that has a null
                // Id, contributes an empty array instead of Id bytes.
                structureCrcByteArraysDefinitionAttribute = new StructureCrcByteArraysDefinitionAttribute
                {
                    PhysicalQuantityIdBytes = targetPhysicalQuantity?.Id is null ? Array.Empty<byte>() : BitConverter.GetBytes(targetPhysicalQuantity.Id),
                    DefaultPhysicalUnitIdBytes = physicalQuantityDefinition?.Id is null ? Array.Empty<byte>() : BitConverter.GetBytes(physicalQuantityDefinition.Id),
                    AxisIdBytes = BitConverter.GetBytes(axisId),
                    DataIdBytes = BitConverter.GetBytes(xmlDataDefinition.Id),
                    InstanceIdBytes = BitConverter.GetBytes(indexer),
                    ComponentIdBytes = BitConverter.GetBytes(xmlComponentDefinition.Id),
                    DataTypeByteSizeBytes = BitConverter.GetBytes(dataTypeDefinition.ByteCount),
                    DataTypeSignedBytes = BitConverter.GetBytes(dataTypeDefinition.IsSigned),
                };
                // The attribute is added before its StandardValueDefinitionListBytes is set; the
                // branches below assign that property on this same instance, so the list entry
                // sees the later value.
                addis.Add(structureCrcByteArraysDefinitionAttribute);
            }

            // Dispatch compares Type for exact equality, so only these exact types take a branch,
            // and anything unmatched falls through to the numeric path at the end.
            if (dataTypeDefinition.Type == typeof(bool))
            {
                // Selects the default value for this list position from the XML default;
                // listIndexer is null for non-list parameters.
                string dataInstanceDefaultValue = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer);

                if (structureCrcByteArraysDefinitionAttribute is not null)
                {
                    // For arrays, the CRC uses the default of the last element rather than the
                    // current one, computed by GetLastDefaultValueForStructureCrc.
                    string dataInstanceLastDefaultValue = GetLastDefaultValueForStructureCrc(xmlDataInstance, dataInstanceDefaultValue);

                    // A single tuple: empty minimum, the UTF-8 text of that last default in the
                    // maximum slot, and NoneBytes for default and step width.
                    structureCrcByteArraysDefinitionAttribute.StandardValueDefinitionListBytes = new List<(byte[] MinValue, byte[] MaxValue, byte[] DefaultValue, byte[] StepWidth)>
                    {
                        (Array.Empty<byte>(), Encoding.UTF8.GetBytes(dataInstanceLastDefaultValue), NoneBytes, NoneBytes),
                    };
                }

                // The text is parsed as a decimal number, and false is passed as the third
                // argument.
                var dataInstanceParsedDefaultValue = ParseValue(dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, dataInstanceDefaultValue), false);

                // The parsed value, not the raw text, is what the common attributes receive as
                // default.
                AddCommonAttributesForNonNumericParameters(addis, dataTypeDefinition, targetPhysicalQuantity, physicalQuantityDefinition, dataInstanceParsedDefaultValue);

                // The CRC attribute is passed both inside the list and separately.
                return CreateParameterDefinition(
                    translationCsvInterpreters,
                    activeToPreparedParameterAddressDictionary,
                    engpXmlInterpretedObjectProvider,
                    xmlDataDefinition,
                    xmlDataInstance,
                    dataTypeDefinition,
                    componentAddress,
                    axisId,
                    indexer,
                    listIndexer,
                    isListItem,
                    addis,
                    structureCrcByteArraysDefinitionAttribute);
            }
            else if (dataTypeDefinition.Type == typeof(string))
            {
                // Only callers that flag the parameter as a string get a definition; any other
                // string-typed call returns null below, so callers must expect null.
                if (isString)
                {
                    // The default text is derived from the raw XML default together with
                    // ArraySize, before the quote and terminator handling below.
                    string dataInstanceDefaultValue = StringDefaultValueInterpretation(xmlDataInstance.DefaultValue, xmlDataInstance.ArraySize);
                    // Surrounding single quotes, then surrounding double quotes, are stripped once
                    // each, in that order; "'\"x\"'" becomes x. A one-character value such as "'"
                    // starts and ends with the quote and becomes an empty string.
                    if (dataInstanceDefaultValue.StartsWith("'") && dataInstanceDefaultValue.EndsWith("'"))
                    {
                        dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(1, Math.Max(0, dataInstanceDefaultValue.Length - 2));
                    }

                    if (dataInstanceDefaultValue.StartsWith("\"") && dataInstanceDefaultValue.EndsWith("\""))
                    {
                        dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(1, Math.Max(0, dataInstanceDefaultValue.Length - 2));
                    }

                    // Cuts at the first literal backslash-zero pair (two characters, not a NUL
                    // char); for example "abc\0def" as written in the XML becomes "abc".
                    if (dataInstanceDefaultValue.Contains("\\0"))
                    {
                        dataInstanceDefaultValue = dataInstanceDefaultValue.Substring(0, dataInstanceDefaultValue.IndexOf("\\0", StringComparison.Ordinal));
                    }

                    // The CRC bytes use the raw XML default, not the unquoted and truncated text
                    // computed above.
                    if (structureCrcByteArraysDefinitionAttribute is not null)
                    {
                        structureCrcByteArraysDefinitionAttribute.StandardValueDefinitionListBytes = new List<(byte[] MinValue, byte[] MaxValue, byte[] DefaultValue, byte[] StepWidth)>
                        {
                            (Array.Empty<byte>(), Encoding.UTF8.GetBytes(xmlDataInstance.DefaultValue), NoneBytes, NoneBytes),
                        };
                    }

                    AddCommonAttributesForNonNumericParameters(addis, dataTypeDefinition, targetPhysicalQuantity, physicalQuantityDefinition, dataInstanceDefaultValue);
                    // ArraySize serves as the maximum string length; this attribute is added after
                    // the common attributes.
                    addis.Add(new StringMaxLengthDefinitionAttribute(xmlDataInstance.ArraySize));
                    return CreateParameterDefinition(
                        translationCsvInterpreters,
                        activeToPreparedParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider,
                        xmlDataDefinition,
                        xmlDataInstance,
                        dataTypeDefinition,
                        componentAddress,
                        axisId,
                        indexer,
                        listIndexer,
                        isListItem,
                        addis,
                        structureCrcByteArraysDefinitionAttribute);
                }

                // Reached only when isString is false.
                return null;
            }
            else if (dataTypeDefinition.Type == typeof(EnumEntry))
            {
                // A cast that fails yields null, and then no return in this branch runs, so
                // control leaves the if-chain and reaches the numeric path at the end.
                var enumDataTypeDefinition = dataTypeDefinition as EnumDataTypeDefinition;

                if (enumDataTypeDefinition is not null)
                {
                    // Parsed as decimal from the per-index default; the third argument is the
                    // first enum entry, or null when the enum has no entries.
                    var dataInstanceDefaultValue = ParseValue(enumDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer)), enumDataTypeDefinition.EnumEntries.FirstOrDefault());
                    // The XML limitation is reduced to entries valid for this enum; a null result
                    // stays null instead of becoming an empty list.
                    var dataInstanceLimitation = GetValidEnumEntries(xmlDataInstance.Limitation, enumDataTypeDefinition)?.ToList();

                    AddCommonAttributesForNonNumericParameters(addis, dataTypeDefinition, targetPhysicalQuantity, physicalQuantityDefinition, dataInstanceDefaultValue);

                    // A valid-entries restriction is attached only when at least one entry
                    // survives, so an empty or missing limitation leaves all entries allowed.
                    if (dataInstanceLimitation is not null && dataInstanceLimitation.Any())
                    {
                        addis.Add(new ValidEnumEntriesDefinitionAttribute(dataInstanceLimitation));
                    }

                    if (structureCrcByteArraysDefinitionAttribute is not null)
                    {
                        // As in the string path, the CRC takes the raw XML default text.
                        structureCrcByteArraysDefinitionAttribute.StandardValueDefinitionListBytes = new List<(byte[] MinValue, byte[] MaxValue, byte[] DefaultValue, byte[] StepWidth)>
                        {
                            (Array.Empty<byte>(), Encoding.UTF8.GetBytes(xmlDataInstance.DefaultValue), NoneBytes, NoneBytes),
                        };
                    }

                    // The cast enum definition is passed, which is the same object as
                    // dataTypeDefinition.
                    return CreateParameterDefinition(
                        translationCsvInterpreters,
                        activeToPreparedParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider,
                        xmlDataDefinition,
                        xmlDataInstance,
                        enumDataTypeDefinition,
                        componentAddress,
                        axisId,
                        indexer,
                        listIndexer,
                        isListItem,
                        addis,
                        structureCrcByteArraysDefinitionAttribute);
                }
            }
            else if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
            {
                // Unions get no default value, so null is passed.
                AddCommonAttributesForNonNumericParameters(addis, dataTypeDefinition, targetPhysicalQuantity, physicalQuantityDefinition, null);

                if (structureCrcByteArraysDefinitionAttribute is not null)
                {
                    // No value bytes are recorded for unions: empty minimum and NoneBytes in the
                    // other three slots.
                    structureCrcByteArraysDefinitionAttribute.StandardValueDefinitionListBytes = new List<(byte[] MinValue, byte[] MaxValue, byte[] DefaultValue, byte[] StepWidth)>
                    {
                        (Array.Empty<byte>(), NoneBytes, NoneBytes, NoneBytes),
                    };
                }

                return CreateParameterDefinition(
                    translationCsvInterpreters,
                    activeToPreparedParameterAddressDictionary,
                    engpXmlInterpretedObjectProvider,
                    xmlDataDefinition,
                    xmlDataInstance,
                    dataTypeDefinition,
                    componentAddress,
                    axisId,
                    indexer,
                    listIndexer,
                    isListItem,
                    addis,
                    structureCrcByteArraysDefinitionAttribute);
            }

            // Catch-all for every type not matched above, including an enum Type whose definition
            // is not an EnumDataTypeDefinition.
            return CreateNumericParameterDefinition(
                translationCsvInterpreters,
                activeToPreparedParameterAddressDictionary,
                engpXmlInterpretedObjectProvider,
                xmlDataDefinition,
                xmlDataInstance,
                dataTypeDefinition,
                componentAddress,
                axisId,
                indexer,
                listIndexer,
                isListItem,
                addis,
                structureCrcByteArraysDefinitionAttribute);
        }

        /// <summary>
        /// Returns the given default unchanged unless ArraySizeSpecified is set; then it returns
        /// the default at the last index, for example index 3 when ArraySize is 4. In an unchecked
        /// context an ArraySize of 0 wraps the index to 65535.
        /// </summary>
        private static string GetLastDefaultValueForStructureCrc(DataInstance xmlDataInstance, string dataInstanceDefaultValue)
        {
            var returnValue = dataInstanceDefaultValue;
            if (xmlDataInstance.ArraySizeSpecified)
            {
                returnValue = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, (ushort)(xmlDataInstance.ArraySize - 1U));
            }

            return returnValue;
        }

        /// <summary>
        /// One entry per ConfigurationForExternalSource element, carrying only its external source
        /// name; returns an empty list, never null, when the XML has none.
        /// </summary>
        private List<TechnologySpecificConfigurationParameterDefinition> GetTechnologySpecificConfigurationParameterDefinitions(ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition)
        {
            var xmlDefinitions = xmlDataDefinition.ConfigurationForExternalSourcelList?.ConfigurationForExternalSource;
            var retVal = new List<TechnologySpecificConfigurationParameterDefinition>();
            if (xmlDefinitions != null)
            {
                foreach (var xmlDefinition in xmlDefinitions)
                {
                    retVal.Add(new TechnologySpecificConfigurationParameterDefinition(xmlDefinition.ExternalSourceName));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns null when the definition has no bit masks, and otherwise one
        /// ParameterBitDefinition per bit mask in XML order.
        /// </summary>
        private List<IParameterBitDefinition> GetParameterBitDescriptions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition)
        {
            List<IParameterBitDefinition> parameterBitDescriptions = null;

            if (xmlDefinition.BitMaskList?.BitMask != null)
            {
                parameterBitDescriptions = new List<IParameterBitDefinition>();
                foreach (var bitMask in xmlDefinition.BitMaskList.BitMask)
                {
                    // Translation keys join the data Id and the bit offset; Id 1200 with BitOffset
                    // 3 gives "P1200.3". The lookup groups the per-interpreter results by language
                    // and is rebuilt for every bit mask; it is null when no interpreters are
                    // given.
                    var lookup = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$@"P{xmlDefinition.Id}.{bitMask.BitOffset}"]);
                    // Both builders start from the untranslated XML text, and each language's
                    // translation is appended to them.
                    var displayTranslation = new StringBuilder(bitMask.Name);
                    var descriptionTranslation = new StringBuilder(bitMask.Description);
                    if (lookup != null)
                    {
                        foreach (var keyValue in lookup)
                        {
                            // Only the first result per language and its first translation item
                            // are used, so duplicates are ignored; if either is missing, null is
                            // appended.
                            var parameterTranslationItem = keyValue.FirstOrDefault()?.FirstOrDefault();

                            Zallevia.Commissioning.Common.Types.LocalizedStringHelper.AppendTranslationToBuilder(displayTranslation, keyValue.Key, parameterTranslationItem?.Name);
                            Zallevia.Commissioning.Common.Types.LocalizedStringHelper.AppendTranslationToBuilder(descriptionTranslation, keyValue.Key, parameterTranslationItem?.Description);
                        }
                    }

                    // Offset and count come straight from the XML bit mask.
                    parameterBitDescriptions.Add(
                        new ParameterBitDefinition(
                            bitMask.BitOffset,
                            bitMask.BitCount,
                            displayTranslation.ToString(),
                            descriptionTranslation.ToString()));
                }
            }

            return parameterBitDescriptions;
        }

        /// <summary>
        /// Collects fieldbus mappings for one instance and list position.
        /// </summary>
        private List<TechnologyTypeSpecificParameterMappingDefinition> GetExternalParameterMappingDefinitions(
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            DataInstance dataInstance,
            ushort indexer,
            ushort? listIndexer)
        {
            // Null here means no mapping data at all. An empty list means mappings exist but none
            // matched or none had a known external source.
            if (dataInstance?.ExternalMappings == null)
            {
                return null;
            }

            var externalParameterMappingDefinitions = new List<TechnologyTypeSpecificParameterMappingDefinition>();
            foreach (var externalMapping in dataInstance.ExternalMappings)
            {
                if (externalMapping?.MappingList == null)
                {
                    continue;
                }

                foreach (var mappingEntry in externalMapping.MappingList)
                {
                    // Only entries for this instance and array position pass. With indexer 2 and
                    // no listIndexer, only InstanceNumber 2 with ArrayIndex 0 matches.
                    if (mappingEntry == null || mappingEntry.InstanceNumber != indexer || mappingEntry.ArrayIndex != (listIndexer ?? 0))
                    {
                        continue;
                    }

                    // The fieldbus type comes from the attributes of the entry's external simple
                    // data type; SingleOrDefault throws if that type carries more than one such
                    // attribute.
                    var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(mappingEntry.ExternalSimpleDataType);
                    IFieldbusDataTypeMappingDefinition fieldBusType = null;
                    var fieldBusTypeDefinitionAttribute = dataTypeDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<FieldbusDataTypeMappingDefinitionAttribute>().SingleOrDefault();
                    if (fieldBusTypeDefinitionAttribute != null)
                    {
                        // The fieldbus type whose TechnologyKey equals the external source name;
                        // null when none matches, which is still passed on.
                        fieldBusType = fieldBusTypeDefinitionAttribute.FieldbusDataTypeMappings.FirstOrDefault(x => Equals(x.TechnologyKey, externalMapping.ExternalSourceName));
                    }

                    var externalSource = engpXmlInterpretedObjectProvider.GetExternalSource(externalMapping.ExternalSourceName);
                    // Mappings whose external source is unknown to the provider are skipped
                    // without notice.
                    if (externalSource != null)
                    {
                        // The address combines the source's ID format string with the entry's
                        // external ID and sub ID.
                        externalParameterMappingDefinitions.Add(
                            new FieldbusTypeSpecificParameterMappingDefinition(
                                externalMapping.ExternalSourceName,
                                new EngpXmlFieldBusParameterAddress(externalSource.ExternalIdStringFormat, mappingEntry.ExternalId, mappingEntry.ExternalSubId),
                                fieldBusType));
                    }
                }
            }

            return externalParameterMappingDefinitions;
        }
    }
}
