/*
 * Builds one parameter definition from an XSD 0.15 data instance, plus helper lists for external
 * configuration sources, bit masks and fieldbus mappings. CreateSingleParameterDefinition branches
 * on the runtime type of the data type definition: bool, string, enum entry, union, or anything
 * else as numeric. Each branch adds entries to one shared attribute list. When the instance has
 * safety data, it also fills one shared structure CRC attribute. Both are then passed to
 * CreateParameterDefinition or CreateNumericParameterDefinition. The CRC attribute must be created
 * before any branch runs, because each branch only fills its standard value bytes when that object
 * already exists.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    /// <summary>
    /// XML-Description file (XSD 0.15) interpreter for motorcontroller
    /// devices.
    /// </summary>
    /// <seealso cref="DeviceXmlInterpreter" />
    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns null for a string-typed definition unless isString is true; every other path
        /// returns the result of a creation call. listIndexer selects the array element for list
        /// items and is passed on unchanged.
        /// </summary>
        private IParameterDefinition CreateSingleParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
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
            // This list is shared by all branches. The CRC attribute is also added to it, so later
            // changes to that object show up in the list passed on.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

            // Stays null unless the instance has Safety data; each branch tests it before writing
            // StandardValueDefinitionListBytes.
            StructureCrcByteArraysDefinitionAttribute additionalPropertyDefinitionAttribute = null;

            var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDataDefinition.PhysicalQuantitySymbol);

            // The unit is matched with object.Equals, so an instance without a PhysicalUnit
            // matches a unit whose symbol default value is null. No match, or no physical
            // quantity, leaves this null.
            var defaultPhysicalUnit =
                physicalQuantity?.UnitDefinitions?.FirstOrDefault(
                    x => object.Equals(x.Symbol.DefaultValue, xmlDataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            if (xmlDataInstance.Safety != null)
            {
                // A missing quantity or unit gives an empty byte array instead of throwing.
                // BitConverter uses machine byte order, so on a little-endian host axisId 3
                // becomes {3, 0}, and IsSigned becomes a single byte.
                additionalPropertyDefinitionAttribute = new StructureCrcByteArraysDefinitionAttribute
                {
                    PhysicalQuantityIdBytes = (physicalQuantity?.Id is null) ? new byte[] { } : BitConverter.GetBytes(physicalQuantity.Id),
                    DefaultPhysicalUnitIdBytes = (defaultPhysicalUnit?.Id is null) ? new byte[] { } : BitConverter.GetBytes(defaultPhysicalUnit.Id),
                    AxisIdBytes = BitConverter.GetBytes(axisId),
                    DataIdBytes = BitConverter.GetBytes(xmlDataDefinition.Id),
                    InstanceIdBytes = BitConverter.GetBytes(indexer),
                    ComponentIdBytes = BitConverter.GetBytes(xmlComponentDefinition.Id),
                    DataTypeByteSizeBytes = BitConverter.GetBytes(dataTypeDefinition.ByteCount),
                    DataTypeSignedBytes = BitConverter.GetBytes(dataTypeDefinition.IsSigned)
                };

                additionalAttributes.Add(additionalPropertyDefinitionAttribute);
            }

            // Boolean parameters: the default value is taken for this list index, parsed as a
            // decimal and stored as a common attribute.
            if (dataTypeDefinition.Type == typeof(bool))
            {
                var dataInstanceDefaultValue = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer);

                if (additionalPropertyDefinitionAttribute != null)
                {
                    // The CRC bytes use the default value of the last array element when an array
                    // size is given, not the element chosen by listIndexer.
                    var lastDefaultValue = GetLastDefaultValueForStructureCrc(xmlDataInstance, dataInstanceDefaultValue);

                    additionalPropertyDefinitionAttribute.StandardValueDefinitionListBytes =
                        new List<(byte[] limitListSignedBytes, byte[] standardValueDefinitionBytes,
                            byte[] dependentIdsBytes, byte[] customUnitIdsBytes)>
                        {
                            (Array.Empty<byte>(), Encoding.UTF8.GetBytes(lastDefaultValue), NoneBytes, NoneBytes)
                        };
                }

                // The text is tagged as a decimal number before parsing, so a value written in
                // another base is not reinterpreted here.
                var defaultValue = ParseValue(dataTypeDefinition,
                        new KeyValuePair<Enumerations.NumberType, string>(Enumerations.NumberType.Decimal,
                            dataInstanceDefaultValue), false);

                AddCommonAttributesForNonNumericParameters(additionalAttributes,
                    dataTypeDefinition,
                    physicalQuantity,
                    defaultPhysicalUnit,
                    defaultValue);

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
                    additionalAttributes,
                    additionalPropertyDefinitionAttribute);
            }

            if (dataTypeDefinition.Type == typeof(string))
            {
                // String-typed definitions produce nothing unless the caller marks this call as a
                // string parameter.
                if (isString == false) return null;

                // Outer quotes and everything from a terminator sequence onward are removed next,
                // in this order, so "'\"abc\"'" becomes abc.
                var defaultValue = StringDefaultValueInterpretation(xmlDataInstance.DefaultValue, xmlDataInstance.ArraySize);

                if (defaultValue.StartsWith("'") && defaultValue.EndsWith("'"))
                {
                    // Math.Max keeps the length at zero for a lone quote: "'" both starts and ends
                    // with a quote, so 1 - 2 would otherwise give -1.
                    defaultValue = defaultValue.Substring(1, Math.Max(0, defaultValue.Length - 2));
                }

                if (defaultValue.StartsWith("\"") && defaultValue.EndsWith("\""))
                {
                    defaultValue = defaultValue.Substring(1, Math.Max(0, defaultValue.Length - 2));
                }

                // This looks for the two-character text backslash-zero, not a NUL character, so
                // the text abc\0def is cut to abc.
                if (defaultValue.Contains("\\0"))
                {
                    defaultValue = defaultValue.Substring(0, defaultValue.IndexOf("\\0", StringComparison.Ordinal));
                }

                if (additionalPropertyDefinitionAttribute != null)
                {
                    // The CRC bytes are taken from the raw XML default value, not the cleaned-up
                    // string passed to the attributes below.
                    additionalPropertyDefinitionAttribute.StandardValueDefinitionListBytes =
                        new List<(byte[] limitListSignedBytes, byte[] standardValueDefinitionBytes,
                            byte[] dependentIdsBytes, byte[] customUnitIdsBytes)>
                        {
                            (Array.Empty<byte>(), Encoding.UTF8.GetBytes(xmlDataInstance.DefaultValue), NoneBytes, NoneBytes)
                        };
                }

                AddCommonAttributesForNonNumericParameters(additionalAttributes,
                    dataTypeDefinition,
                    physicalQuantity,
                    defaultPhysicalUnit,
                    defaultValue);

                // The instance's array size is used as the string's maximum length.
                additionalAttributes.Add(new StringMaxLengthDefinitionAttribute(xmlDataInstance.ArraySize));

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
                    additionalAttributes,
                    additionalPropertyDefinitionAttribute);
            }

            if (dataTypeDefinition.Type == typeof(EnumEntry))
            {
                // If the type is EnumEntry but the definition is not an EnumDataTypeDefinition,
                // nothing happens here. Control falls through to the union check and then to the
                // numeric path.
                if (dataTypeDefinition is EnumDataTypeDefinition enumDataTypeDefinition)
                {
                    // If the default text cannot be resolved, the first enum entry is used as the
                    // fallback. That fallback is null when the enum has no entries.
                    var defaultValue = ParseValue(
                        enumDataTypeDefinition,
                        new KeyValuePair<Enumerations.NumberType, string>(Enumerations.NumberType.Decimal,
                            xmlDataInstance.DefaultValue),
                        enumDataTypeDefinition.EnumEntries.FirstOrDefault());

                    var validEnumEntries = GetValidEnumEntries(xmlDataInstance.Limitation, enumDataTypeDefinition)?.ToList();

                    AddCommonAttributesForNonNumericParameters(additionalAttributes,
                        dataTypeDefinition,
                        physicalQuantity,
                        defaultPhysicalUnit,
                        defaultValue);

                    // The valid-entries attribute is added only when the limitation leaves at
                    // least one entry; null or empty means every entry is allowed.
                    if (validEnumEntries != null && validEnumEntries.Any())
                    {
                        additionalAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                    }

                    if (additionalPropertyDefinitionAttribute != null)
                    {
                        additionalPropertyDefinitionAttribute.StandardValueDefinitionListBytes =
                            new List<(byte[] limitListSignedBytes, byte[] standardValueDefinitionBytes,
                                byte[] dependentIdsBytes, byte[] customUnitIdsBytes)>
                            {
                                (Array.Empty<byte>(), Encoding.UTF8.GetBytes(xmlDataInstance.DefaultValue),
                                    NoneBytes, NoneBytes)
                            };
                    }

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
                        additionalAttributes,
                        additionalPropertyDefinitionAttribute);
                }
            }
            // Union parameters get no default value, so null is passed as the default.
            if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
            {
                AddCommonAttributesForNonNumericParameters(additionalAttributes,
                    dataTypeDefinition,
                    physicalQuantity,
                    defaultPhysicalUnit,
                    null);

                if (additionalPropertyDefinitionAttribute != null)
                {
                    // For unions, the CRC standard value slot has no default value bytes at all.
                    additionalPropertyDefinitionAttribute.StandardValueDefinitionListBytes =
                        new List<(byte[] limitListSignedBytes, byte[] standardValueDefinitionBytes,
                            byte[] dependentIdsBytes, byte[] customUnitIdsBytes)>
                        {
                            (new byte[] { }, NoneBytes, NoneBytes, NoneBytes)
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
                        additionalAttributes,
                        additionalPropertyDefinitionAttribute);
            }
            // Every remaining type is handled as numeric, including the enum case that did not
            // match an EnumDataTypeDefinition.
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
                additionalAttributes,
                additionalPropertyDefinitionAttribute);
        }

        /// <summary>
        /// Without an array size, the value already chosen for this index is returned. Otherwise
        /// the element at ArraySize - 1 is used; for example, an ArraySize of 4 reads index 3.
        /// </summary>
        private static string GetLastDefaultValueForStructureCrc(DataInstance xmlDataInstance, string dataInstanceDefaultValue)
        {
            string lastDefaultValue = dataInstanceDefaultValue;

            if (xmlDataInstance.ArraySizeSpecified)
            {
                lastDefaultValue = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue,
                    (ushort)(xmlDataInstance.ArraySize - 1));
            }

            return lastDefaultValue;
        }

        /// <summary>
        /// Returns one definition per external source entry, keeping only its source name. The list
        /// is empty, never null, when the XML has no such list.
        /// </summary>
        private List<TechnologySpecificConfigurationParameterDefinition> GetTechnologySpecificConfigurationParameterDefinitions(ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition)
        {
            var xmlTechnologySpecificConfigurationParameters = xmlDataDefinition.ConfigurationForExternalSourcelList?.ConfigurationForExternalSource;

            var technologySpecificConfigurationParameters = new List<TechnologySpecificConfigurationParameterDefinition>();

            if (xmlTechnologySpecificConfigurationParameters != null)
            {
                foreach (var parameterEntry in xmlTechnologySpecificConfigurationParameters)
                {
                    technologySpecificConfigurationParameters.Add(new TechnologySpecificConfigurationParameterDefinition(parameterEntry.ExternalSourceName));
                }
            }

            return technologySpecificConfigurationParameters;
        }

        /// <summary>
        /// Returns null when the definition has no bit masks, and a list with one entry per mask
        /// otherwise. Callers must tell these two cases apart.
        /// </summary>
        private List<IParameterBitDefinition> GetParameterBitDescriptions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition)
        {
            List<IParameterBitDefinition> parameterBitDefinitions = null;

            if (xmlDefinition.BitMaskList?.BitMask != null)
            {
                parameterBitDefinitions = new List<IParameterBitDefinition>();
                foreach (var bitMask in xmlDefinition.BitMaskList.BitMask)
                {
                    // For every CSV result, the translation key is built from the definition id
                    // and bit offset; id 12 with offset 3 gives "P12.3". The results are then
                    // grouped by language.
                    var categorizedTranslations = translationCsvInterpreters?.ToLookup(x => x.Language,
                        y => y.ParameterTranslations[
                            $"P{xmlDefinition.Id}.{bitMask.BitOffset}"]);

                    var name = new StringBuilder(bitMask.Name);
                    var description = new StringBuilder(bitMask.Description);

                    if (categorizedTranslations != null)
                    {
                        foreach (var translationsPerLanguage in categorizedTranslations)
                        {
                            // Only the first entry of the first translation set for each language
                            // is used; others for the same language are ignored.
                            var translations = translationsPerLanguage.FirstOrDefault()?.FirstOrDefault();

                            // Name and description start from the XML text, and each language's
                            // translation is appended to the same builder.
                            LocalizedStringHelper.AppendTranslationToBuilder(name, translationsPerLanguage.Key,
                                translations?.Name);
                            LocalizedStringHelper.AppendTranslationToBuilder(description, translationsPerLanguage.Key,
                                translations?.Description);
                        }
                    }

                    // The fully qualified name avoids a clash with the ParameterBitDefinition
                    // namespace imported above.
                    parameterBitDefinitions.Add(new Zallevia.ProductDefinition.PropertyDefinitions.ParameterBitDefinition.ParameterBitDefinition(bitMask.BitOffset,
                       bitMask.BitCount,
                       name.ToString(),
                       description.ToString()));
                }
            }

            return parameterBitDefinitions;
        }

        /// <summary>
        /// Returns null when the instance has no external mappings. Otherwise it returns a list
        /// that may be empty when no entry matches.
        /// </summary>
        private List<TechnologyTypeSpecificParameterMappingDefinition> GetExternalParameterMappingDefinitions(
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, DataInstance dataInstance, ushort indexer,
            ushort? listIndexer)
        {
            if (dataInstance?.ExternalMappings != null)
            {
                var parameterMappingDefinitions = new List<TechnologyTypeSpecificParameterMappingDefinition>();

                foreach (var externalMapping in dataInstance.ExternalMappings)
                {
                    if (externalMapping?.MappingList != null)
                    {
                        foreach (var externalMappingEntry in externalMapping.MappingList)
                        {
                            // An entry must match both the instance number and the array index; a
                            // non-list parameter uses index 0. Null entries fail the first
                            // comparison, so the second one is never evaluated.
                            if (externalMappingEntry?.InstanceNumber == indexer && externalMappingEntry.ArrayIndex == (listIndexer ?? 0))
                            {
                                // The external data type is looked up so that its fieldbus type
                                // mapping for this source can be attached.
                                var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(externalMappingEntry.ExternalSimpleDataType);
                                IFieldbusDataTypeMappingDefinition fieldBusMapping = null;

                                // SingleOrDefault throws if a data type has more than one fieldbus
                                // mapping attribute.
                                var fieldBusDataTypeMappings =
                                    dataTypeDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<FieldbusDataTypeMappingDefinitionAttribute>().SingleOrDefault();

                                if (fieldBusDataTypeMappings is not null)
                                {
                                    // The mapping for this source is the one whose technology key
                                    // equals the source name; it stays null if none matches.
                                    fieldBusMapping = fieldBusDataTypeMappings.FieldbusDataTypeMappings.FirstOrDefault(
                                        x => object.Equals(x.TechnologyKey, externalMapping.ExternalSourceName));
                                }

                                var externalSource = engpXmlInterpretedObjectProvider.GetExternalSource(externalMapping.ExternalSourceName);

                                // Entries whose external source is unknown to the provider are
                                // skipped without an error.
                                if (externalSource is not null )
                                {
                                    // The address combines the source's id string format with the
                                    // entry's external id and sub id.
                                    parameterMappingDefinitions.Add(new FieldbusTypeSpecificParameterMappingDefinition(externalMapping.ExternalSourceName, new Zallevia.ProductDefinition.EngpXmlHandling.Addresses.EngpXmlFieldBusParameterAddress(externalSource.ExternalIdStringFormat,externalMappingEntry.ExternalId, externalMappingEntry.ExternalSubId), fieldBusMapping));
                                }
                            }
                        }
                    }
                }

                return parameterMappingDefinitions;
            }
            return null;
        }
    }
}
