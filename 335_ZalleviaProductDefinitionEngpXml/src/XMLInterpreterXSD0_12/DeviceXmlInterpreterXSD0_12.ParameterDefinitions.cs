using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Gets the parameter definitions of a data instance.
        /// If the data instance is an array, then a parameter information for each array entry is created.
        /// </summary>
        /// <param name="translationCsvInterpreters"></param>
        /// <param name="activeToPreparedParameterAddressDictionary">The parameter address dictionary for prepared (valid) addressing from XML to interpretation for backward compatibility.</param>
        /// <param name="componentAddressDictionary">The component address dictionary from XML to interpretation.</param>
        /// <param name="engpXmlInterpretedObjectProvider">Provider for interpreted engp xml entity definitions</param>
        /// <param name="xmlDefinition"></param>
        /// <param name="dataInstance">The data instance which is contained in the profile under "DataInstanceList"</param>
        /// <param name="xmlComponentDefinition">The data instance which combines data instances to components</param>
        /// <param name="axisId">The Axis ID (P-Number) for that the parameter informations are created.</param>
        /// <param name="axisName"></param>
        /// <returns>A collection of parameter definition for each array entry.</returns>
        private IEnumerable<IParameterDefinition> GetParameterDefinitions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance dataInstance,
            ComponentDefinition xmlComponentDefinition,
            ushort axisId,
            string axisName)
        {
            var parameterInformation = new List<IParameterDefinition>();

            // Selective instances produce entries only for the indexes listed in the XML. Every
            // other instance kind produces a contiguous range of indexes taken from
            // ComponentCount.
            if (dataInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective instanceDefinitionInstanceIndexSelective)
            {
                var validIndexes = instanceDefinitionInstanceIndexSelective.ValidIndex;
                // A selective definition with no ValidIndex list yields an empty result. It does
                // not fall back to the count-based range.
                if (validIndexes == null) return parameterInformation;

                foreach (var validIndex in validIndexes)
                {
                    parameterInformation.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary,
                        activeToPreparedParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance,
                        xmlComponentDefinition, axisId, axisName, (ushort) validIndex.Index));
                }
            }
            else
            {
                var componentCount = ComponentCount(dataInstance.InstanceDefinition?.Item, out var componentIdBase);

                // The indexer runs from componentIdBase up to, but not including, componentIdBase
                // + componentCount. For example, base 1 and count 3 give indexes 1, 2 and 3. A
                // count of 0 creates no entries.
                for (ushort i = componentIdBase; i < componentIdBase + componentCount && i >= componentIdBase; i++)
                {
                    parameterInformation.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary,
                        activeToPreparedParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance,
                        xmlComponentDefinition, axisId, axisName, i));
                }
            }

            return parameterInformation;
        }

        /// <summary>
        /// Gets the parameter definitions of a data instance.
        /// If an array size is defined, then this method creates for every array entry an informational.
        /// </summary>
        /// <param name="translationCsvInterpreters"></param>
        /// <param name="activeToPreparedParameterAddressDictionary">The parameter address dictionary for prepared (valid) addressing from XML to interpretation for backward compatibility.</param>
        /// <param name="componentAddressDictionary">The component address dictionary from XML to interpretation.</param>
        /// <param name="engpXmlInterpretedObjectProvider">Provider for interpreted engp xml entity definitions</param>
        /// <param name="xmlDataDefinition">The data definition from XML (describes an entry in data definition section) which could be associated with one or more insances</param>
        /// <param name="xmlDataInstance">The data instance from XML which contains the index of the data instance (for the command variable) and reference to the data definition</param>
        /// <param name="xmlComponentDefinition">The data instance which combines data instances to components</param>
        /// <param name="axisId">The axis ID the informationals are created with.</param>
        /// <param name="axisName">The name of the axis.</param>
        /// <param name="indexer">The command variable indexer. (used in the middle of a command variable: Pxx.iii.aaa).</param>
        /// <returns>A collection of parameter informationals for each array entry.</returns>
        private IEnumerable<IParameterDefinition> GetParameterDefinitionsForSingleEntry(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition, DataInstance xmlDataInstance,
            ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName, ushort indexer)
        {
            // The component address is resolved once per indexer and shared by every array element
            // of this instance.
            var xmlComponentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);
            var parameterInformation = new List<IParameterDefinition>();

            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDataDefinition.DataTypeName);
            var isString = dataTypeDefinition.Type == typeof(string);

            // String instances are never split per element, because their ArraySize is the maximum
            // text length (see StringMaxLengthDefinitionAttribute below). An unspecified ArraySize
            // or a size of 1 also gives a single definition, with listIndexer left null.
            if (xmlDataInstance.ArraySizeSpecified && xmlDataInstance.ArraySize > 1 && !isString)
            {
                // Each array element becomes its own definition with listIndexer set and
                // isListItem true. For example, ArraySize 4 gives list indexes 0, 1, 2 and 3.
                for (ushort i = 0; i < xmlDataInstance.ArraySize; i++)
                {
                    var parameterInformationItem = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider,
                        xmlDataDefinition, xmlDataInstance, dataTypeDefinition, xmlComponentAddress, axisId, indexer, false, i, true);

                    if (parameterInformationItem != null)
                    {
                        parameterInformation.Add(parameterInformationItem);
                    }
                    else
                    {
                        // A failed element is logged and skipped, so the other elements are still
                        // returned. The logged address has the form P{axis}.{instance
                        // id}.{indexer}, for example P2.100.1.
                        Logger.LogError(
                            string.Format("Parameter in component: {0}, P{1}.{2}.{3}: {4}, with type {5}, could not be created",
                                xmlComponentAddress, axisId, xmlDataInstance.Id, indexer, xmlDataDefinition.Name, dataTypeDefinition.Name));
                    }
                }
            }
            else
            {
                // isString is passed only on this path, so a string definition is created only for
                // non-array or string instances.
                var parameterInformationItem = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider,
                    xmlDataDefinition, xmlDataInstance, dataTypeDefinition, xmlComponentAddress, axisId, indexer, isString);

                if (parameterInformationItem != null)
                {
                    parameterInformation.Add(parameterInformationItem);
                }
                else
                {
                    Logger.LogError(
                        string.Format("Parameter in component: {0}, P{1}.{2}.{3}: {4}, with type {5}, could not be created",
                            xmlComponentAddress, axisId, xmlDataInstance.Id, indexer, xmlDataDefinition.Name, dataTypeDefinition.Name));
                }
            }

            return parameterInformation;
        }

        private static void AddCommonAttributesForNonNumericParameters(
            List<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IDataTypeDefinition dataTypeDefinition,
            IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition defaultUnitDefinition, object defaultValue)
        {
            // Without a physical quantity, or without a matched unit, the default value is stored
            // on its own. With a quantity, the default is otherwise keyed by the default unit, and
            // the quantity link is added as well.
            if (physicalQuantity == null)
            {
                propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
            }
            else
            {
                propertyDefinitionAttributes.Add(defaultUnitDefinition == null
                    ? (IPropertyDefinitionAttribute)new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue)
                    : new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                    new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> {{defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue)}}));

                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
            }

            // The default unit attribute is added whenever a unit matched, independent of the
            // branch above.
            if (defaultUnitDefinition != null)
            {
                propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
            }
        }

        /// <summary>
        /// Creates a single parameter information if the command variable in combination with data type and address is valid.
        /// If a data array is defined this method creates a single parameter information.
        /// </summary>
        /// <param name="translationCsvInterpreters"></param>
        /// <param name="preparedToActiveParameterAddressDictionary">The parameter address dictionary for prepared (valid) addressing for backward compatibility to interpretation.</param>
        /// <param name="engpXmlInterpretedObjectProvider">Provider for interpreted engp xml entity definitions</param>
        /// <param name="xmlDataDefinition">The data definition from XML (describes an entry in data definition section) which could be associated with one or more insances</param>
        /// <param name="xmlDataInstance">The data instance from XML which contains the index of the data instance (for the command variable)</param>
        /// <param name="dataTypeDefinition">The data type definition for the parameter</param>
        /// <param name="componentAddress">The address of the component</param>
        /// <param name="axisId">The Axis ID the parameter informations shall be created for.</param>
        /// <param name="indexer">The command variable indexer. (used in the middle of a command variable: Pxx.iii.aaa)</param>
        /// <param name="isString">(Optional) Defines if the topic of parameter informations is a string or a byte array. ('true' if it is string, otherwise 'false'). Default is 'false'.</param>
        /// <param name="listIndexer">(Optional) The index number of an array entry. Default is 'null'.</param>
        /// <param name="isListItem">(Optional) Informs whether the topic is an array item. Default is 'false'.</param>
        /// <returns>
        /// Returns the parameter informational (depending on data type) or returns NULL if the command variable or data type or address incl. bit address is invalid.
        /// </returns>
        private IParameterDefinition CreateSingleParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IParameterAddress, IParameterAddress> preparedToActiveParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition, DataInstance xmlDataInstance,
            IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress, ushort axisId, ushort indexer,
            bool isString = false, ushort? listIndexer = null, bool isListItem = false)
        {
            var parameterAttributes = new List<IPropertyDefinitionAttribute>();
            var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDataDefinition.PhysicalQuantitySymbol);
            // The default unit is the first unit of the quantity whose symbol default equals the
            // instance's unit symbol. It is null when there is no physical quantity, no unit
            // symbol or no matching unit.
            var defaultUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x =>
                Equals(x.Symbol.DefaultValue, xmlDataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            if (dataTypeDefinition.Type == typeof(bool))
            {
                // Flags read the default for their own array element, since listIndexer selects
                // the entry within the default value. The text is then parsed as decimal.
                var defaultValueText = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer);
                var defaultValue = ParseValue(dataTypeDefinition,
                    new KeyValuePair<NumberType, string>(NumberType.Decimal, defaultValueText), false);

                AddCommonAttributesForNonNumericParameters(parameterAttributes, dataTypeDefinition, physicalQuantity,
                    defaultUnitDefinition, defaultValue);

                return CreateParameterDefinition(translationCsvInterpreters, preparedToActiveParameterAddressDictionary,
                    engpXmlInterpretedObjectProvider, xmlDataDefinition,
                    xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem,
                    parameterAttributes);
            }
            else if (dataTypeDefinition.Type == typeof(string))
            {
                if (isString)
                {
                    string parameterDefaultValue = StringDefaultValueInterpretation(
                        xmlDataInstance.DefaultValue, xmlDataInstance.ArraySize);

                    //Muss raus hier, da der Array speicher ist im Default wert abgelegt
                    if (parameterDefaultValue.StartsWith("'") && parameterDefaultValue.EndsWith("'"))
                        parameterDefaultValue = parameterDefaultValue.Substring(1, Math.Max(0, parameterDefaultValue.Length - 2));
                    // Double quotes are stripped after single quotes. For example, 'abc' becomes
                    // abc and "abc" becomes abc.
                    if (parameterDefaultValue.StartsWith("\"") && parameterDefaultValue.EndsWith("\""))
                        parameterDefaultValue = parameterDefaultValue.Substring(1, Math.Max(0, parameterDefaultValue.Length - 2));
                    //Zeichen \0 ist ein Temporärer Bugfix, für nicht valide Daten im XML
                    if (parameterDefaultValue.Contains("\\0"))
                        parameterDefaultValue = parameterDefaultValue.Substring(0, parameterDefaultValue.IndexOf("\\0", StringComparison.Ordinal));

                    AddCommonAttributesForNonNumericParameters(parameterAttributes, dataTypeDefinition, physicalQuantity,
                        defaultUnitDefinition, parameterDefaultValue);

                    // For strings, ArraySize is the length limit rather than an element count.
                    parameterAttributes.Add(new StringMaxLengthDefinitionAttribute(xmlDataInstance.ArraySize));

                    return CreateParameterDefinition(translationCsvInterpreters, preparedToActiveParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider, xmlDataDefinition,
                        xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer,
                        isListItem, parameterAttributes);
                }

                // A string type reached without isString produces no definition, and the caller
                // logs it as not created.
                return null;
            }
            else if (dataTypeDefinition.Type == typeof(EnumEntry) && dataTypeDefinition is EnumDataTypeDefinition enumDataTypeDefinition)
            {
                // The enum default is parsed as decimal. The first enum entry of the type is
                // passed as the third argument, and it is null when the enum has no entries.
                var defaultValue =
                    ParseValue(enumDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal,
                            DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer)), enumDataTypeDefinition.EnumEntries.FirstOrDefault());
                // GetValidEnumEntries is evaluated once into a list, so the emptiness check and
                // the attribute see the same entries.
                var validEnumEntries = GetValidEnumEntries(xmlDataInstance.Limitation, enumDataTypeDefinition)?.ToList();

                AddCommonAttributesForNonNumericParameters(parameterAttributes, dataTypeDefinition, physicalQuantity,
                    defaultUnitDefinition, defaultValue);

                // An empty or missing limitation adds no ValidEnumEntries attribute, which leaves
                // all entries of the type selectable.
                if (validEnumEntries != null && validEnumEntries.Any())
                {
                    parameterAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                }

                return CreateParameterDefinition(translationCsvInterpreters, preparedToActiveParameterAddressDictionary,
                    engpXmlInterpretedObjectProvider, xmlDataDefinition,
                    xmlDataInstance, enumDataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem,
                    parameterAttributes);
            }
            else if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
            {
                // Unions get a null default value. Only the unit and quantity attributes carry
                // information here.
                AddCommonAttributesForNonNumericParameters(parameterAttributes, dataTypeDefinition, physicalQuantity,
                    defaultUnitDefinition, null);

                return CreateParameterDefinition(translationCsvInterpreters, preparedToActiveParameterAddressDictionary,
                    engpXmlInterpretedObjectProvider, xmlDataDefinition,
                    xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem,
                    parameterAttributes);
            }
            else
            {
                // Every type not handled above is treated as numeric.
                return CreateNumericParameterDefinition(translationCsvInterpreters,
                    preparedToActiveParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
                    xmlDataInstance, dataTypeDefinition, componentAddress, axisId, indexer, listIndexer, isListItem);
            }
        }

        /// <summary>
        /// Gets the parameter bit descriptions.
        /// </summary>
        /// <param name="translationCsvInterpreters"></param>
        /// <param name="xmlDefinition">The xml data definition for parameters to get the bit mask information from.</param>
        /// <returns>A list of parameter bit informationals.</returns>
        private List<ParameterBitDefinition> GetParameterBitDescriptions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition)
        {
            // Returns null, not an empty list, when the definition has no bit mask list.
            List<ParameterBitDefinition> parameterBitDefinitions = null;
            if (xmlDefinition.BitMaskList?.BitMask != null)
            {
                parameterBitDefinitions = new List<ParameterBitDefinition>();

                foreach (var bitMask in xmlDefinition.BitMaskList.BitMask)
                {
                    // Translations are looked up under the key P{definition id}.{bit offset}, for
                    // example P12.3 for definition 12, offset 3. They are grouped by language, and
                    // a null interpreter list leaves the XML name and description untranslated.
                    var csvTranslations = translationCsvInterpreters?.ToLookup(x => x.Language,
                        y => y.ParameterTranslations[$"P{xmlDefinition.Id}.{bitMask.BitOffset}"]);
                    var bitMaskName = new StringBuilder(bitMask.Name);
                    var bitMaskDescription = new StringBuilder(bitMask.Description);

                    if (csvTranslations != null)
                    {
                        foreach (var element in csvTranslations)
                        {
                            // Only the first translation per language is used.
                            var parameterTranslationItem = element.FirstOrDefault()?.FirstOrDefault();
                            bitMaskName.AppendTranslationToBuilder(element.Key, parameterTranslationItem?.Name);
                            bitMaskDescription.AppendTranslationToBuilder(element.Key, parameterTranslationItem?.Description);
                        }
                    }

                    // Name and description carry the XML text together with every appended
                    // translation in one string that is cast to LocalizedString.
                    parameterBitDefinitions.Add(new ParameterBitDefinition(bitMask.BitOffset, bitMask.BitCount, (LocalizedString) bitMaskName.ToString(), (LocalizedString) bitMaskDescription.ToString()));
                }
            }
            return parameterBitDefinitions;
        }



        private List<TechnologyTypeSpecificParameterMappingDefinition> GetExternalParameterMappingDefinitions(
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, DataInstance dataInstance, ushort indexer,
            ushort? listIndexer)
        {
            if (dataInstance?.ExternalMappings != null)
            {
                var technologyTypeSpecificParameterMappings = new List<TechnologyTypeSpecificParameterMappingDefinition>();

                foreach (var dataInstanceExternalMapping in dataInstance.ExternalMappings)
                {
                    if (dataInstanceExternalMapping?.MappingList != null)
                    {
                        foreach (var dataInstanceExternalMappingMappingEntry in dataInstanceExternalMapping.MappingList)
                        {
                            // An entry applies only when its instance number equals the indexer
                            // and its array index equals the list index. A non-array parameter
                            // uses 0, so it matches entries with ArrayIndex 0.
                            if (dataInstanceExternalMappingMappingEntry != null && dataInstanceExternalMappingMappingEntry.InstanceNumber == indexer && dataInstanceExternalMappingMappingEntry.ArrayIndex == listIndexer.GetValueOrDefault())
                            {
                                var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(dataInstanceExternalMappingMappingEntry.ExternalSimpleDataType);

                                IFieldbusDataTypeMappingDefinition fieldbusDataTypeMappingDefinition = null;
                                // SingleOrDefault throws if a data type carries more than one
                                // fieldbus mapping attribute. A missing data type or attribute
                                // leaves the mapping null.
                                var fieldbusMappingDefinitionAttribute = dataTypeDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<FieldbusDataTypeMappingDefinitionAttribute>().SingleOrDefault();
                                if (fieldbusMappingDefinitionAttribute != null)
                                {
                                    // The fieldbus type mapping is chosen by matching its
                                    // technology key to the external source name. When nothing
                                    // matches, the parameter mapping is still added with a null
                                    // type mapping.
                                    fieldbusDataTypeMappingDefinition = fieldbusMappingDefinitionAttribute.FieldbusDataTypeMappings.FirstOrDefault(x => Equals(x.TechnologyKey, dataInstanceExternalMapping.ExternalSourceName));
                                }

                                // The fieldbus address is built from the mapping's id string
                                // format together with the entry's external id and sub id.
                                technologyTypeSpecificParameterMappings.Add(new FieldbusTypeSpecificParameterMappingDefinition(dataInstanceExternalMapping.ExternalSourceName, new EngpXmlFieldBusParameterAddress(dataInstanceExternalMapping.ExternalIdStringFormat, dataInstanceExternalMappingMappingEntry.ExternalId, dataInstanceExternalMappingMappingEntry.ExternalSubId), fieldbusDataTypeMappingDefinition));
                            }
                        }
                    }
                }

                return technologyTypeSpecificParameterMappings;
            }

            // Returns null when the instance or its ExternalMappings is null. When mappings exist
            // but none match, the result is an empty list instead.
            return null;
        }
    }
}
