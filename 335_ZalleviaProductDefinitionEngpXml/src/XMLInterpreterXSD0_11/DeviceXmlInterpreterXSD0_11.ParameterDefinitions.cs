/*
 * Turns the parsed device description XML into a flat list of parameter definitions.
 * ParseAllParameterDefinitions walks the first firmware version's topology, the system node and
 * then each axis node, and resolves each listed data instance to its data definition and
 * component. GetParameterDefinitions expands index-selective or counted component entries, and
 * GetParameterDefinitionsForSingleEntry expands arrays into list items.
 * CreateSingleParameterDefinition picks attributes by data type and hands numeric types to
 * CreateNumericParameterDefinition. The same translation results, component address dictionary and
 * object provider are passed down the whole chain, and the finished list is rejected if two
 * parameters share an address.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Builds the definitions for one importer. The return value tells three cases apart: null
        /// when the importer has no firmware version collection, an empty list when that collection
        /// has no entries, and otherwise the collected definitions.
        /// </summary>
        private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterXSD0_11 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // A null collection returns null rather than an empty list, so callers have to handle
            // both results.
            var firmwareVersions = importer.GetFirmwareVersions();
            if (firmwareVersions == null)
            {
                return null;
            }
            
            var parameterDefinitions = new List<IParameterDefinition>();
            // Only the first firmware version is read; any later versions in the collection are
            // ignored.
            var firmwareVersion = firmwareVersions.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return parameterDefinitions;
            }
            var xmlDataDefinitions = importer.GetDataItems();
            var xmlComponentDefinition = importer.GetComponents();
            // Node ids number the topology: 0 for the system node, then 1, 2, … for axes in list
            // order. The id becomes part of each component address and of the error log text.
            ushort nodeId = 0;
            if (firmwareVersion.Topology.SystemNode.DataList?.DataInstance != null)
            {
                var systemName = "System";
                foreach (var dataInstance in firmwareVersion.Topology.SystemNode.DataList.DataInstance)
                {
                    {
                        // Single throws if no data definition, or more than one, has the
                        // instance's id, so a broken cross-reference stops the whole
                        // interpretation.
                        var selectedXmlDataDefinition = xmlDataDefinitions.Single(x => x.Id == dataInstance.Id);
                        // SingleOrDefault yields null when no component matches, and that null
                        // component is passed on to address creation; it still throws on duplicate
                        // component ids.
                        var selectedDataComponent = xmlComponentDefinition.SingleOrDefault(x => x.Id == selectedXmlDataDefinition.ComponentId);

                        parameterDefinitions.AddRange(GetParameterDefinitions(
                            translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider,
                            selectedXmlDataDefinition, dataInstance, selectedDataComponent, nodeId, systemName));
                    }
                }
            }
            // The increment runs even when the system node has no data list, so the first axis
            // always gets id 1 and the name "Axis1".
            nodeId++;
            for (uint axisIndex = 0; axisIndex < firmwareVersion.Topology.AxisNodeList.Length; axisIndex++)
            {
                // The name is built from the node id, not the loop index: axisIndex 0 gives nodeId
                // 1 and "Axis1", and axisIndex 2 gives "Axis3".
                var axisName = "Axis" + nodeId.ToString();
                if (firmwareVersion.Topology.AxisNodeList[axisIndex].DataList?.DataInstance != null)
                {
                    foreach (var dataInstance in firmwareVersion.Topology.AxisNodeList[axisIndex].DataList.DataInstance)
                    {
                        {
                            var selectedXmlDataDefinition = xmlDataDefinitions.Single(x => x.Id == dataInstance.Id);
                            var selectedDataComponent = xmlComponentDefinition.SingleOrDefault(x => x.Id == selectedXmlDataDefinition.ComponentId);

                            parameterDefinitions.AddRange(GetParameterDefinitions(
                            translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider,
                            selectedXmlDataDefinition, dataInstance, selectedDataComponent, nodeId, axisName));
                        }
                    }
                }
                nodeId++;
            }

            // Distinct relies on the equality of the address type. For example, five definitions
            // with only four distinct addresses throw here instead of returning a list with a
            // clash.
            if (parameterDefinitions.Select(x => x.Address).Distinct().Count() != parameterDefinitions.Count)
            {
                throw new ProductDefinitionInterpretException("Parameter is defined twice");
            }

            return parameterDefinitions;
        }

        /// <summary>
        /// Expands one data instance into one set of definitions per component entry. Each entry
        /// index becomes the indexer that, together with axisId, selects the component address.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance dataInstance,
            ComponentDefinition xmlComponentDefinition,
            ushort axisId,
            string axisName)
        {
            var parameterDefinitions = new List<IParameterDefinition>();

            // An index-selective instance names its entries explicitly. Any other instance
            // definition, or none, goes to the counted range below.
            var indexSelective = dataInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;
            if (indexSelective != null)
            {
                var validIndex = indexSelective.ValidIndex;
                // Without a ValidIndex list, an index-selective instance produces no parameters at
                // all.
                if (validIndex == null)
                {
                    return parameterDefinitions;
                }

                // Each listed index is cast to ushort, so values above 65535 would be truncated.
                foreach (var index in validIndex)
                {
                    parameterDefinitions.AddRange(GetParameterDefinitionsForSingleEntry(
                                                             translationCsvInterpreters,
                                                             componentAddressDictionary,
                                                             engpXmlInterpretedObjectProvider,
                                                             xmlDefinition,
                                                             dataInstance,
                                                             xmlComponentDefinition,
                                                             axisId,
                                                             axisName,
                                                             (ushort)index.Index));
                }
            }
            else
            {
                // ComponentCount returns how many consecutive entries exist and sets entryIndex to
                // the first one. For example, a count of 3 from entry 2 yields indexers 2, 3 and
                // 4.
                var compCount = ComponentCount(dataInstance.InstanceDefinition?.Item, out var entryIndex);

                // The second condition ends the loop if incrementing i wraps around below
                // entryIndex. A count of zero produces no entries.
                for (var i = entryIndex; i < entryIndex + compCount && i >= entryIndex; i++)
                {
                    parameterDefinitions.AddRange(GetParameterDefinitionsForSingleEntry(
                                                             translationCsvInterpreters,
                                                             componentAddressDictionary,
                                                             engpXmlInterpretedObjectProvider,
                                                             xmlDefinition,
                                                             dataInstance,
                                                             xmlComponentDefinition,
                                                             axisId,
                                                             axisName,
                                                             (ushort)i));
                }
            }

            return parameterDefinitions;
        }

        /// <summary>
        /// Produces the definitions for one component entry. There is a single definition for
        /// scalars and strings, and one per element for arrays. Entries that cannot be created are
        /// logged and left out.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitionsForSingleEntry(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition,
            DataInstance xmlDataInstance,
            ComponentDefinition xmlComponentDefinition,
            ushort axisId,
            string axisName,
            ushort indexer)
        {
            // The component address is looked up or created once per entry and shared by every
            // array element created below.
            var componentAddress = GetOrCreateComponentAddress(
                translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);
            var parameterDefinitions = new List<IParameterDefinition>();

            // The data type is resolved by its name in the XML data definition. Its runtime Type
            // then drives both the string check here and the branch choice in
            // CreateSingleParameterDefinition.
            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDataDefinition.DataTypeName);

            // For strings, ArraySize is the character capacity rather than an element count, so
            // strings are never split into list items.
            var isString = dataTypeDefinition.Type == typeof(string);

            // ArraySize only counts when ArraySizeSpecified is set. An unspecified size, a size of
            // 0 or 1, or a string type all produce one parameter.
            if (!xmlDataInstance.ArraySizeSpecified ||
                !(xmlDataInstance.ArraySize > 1) ||
                isString)
            {
                var parameterDefinition = CreateSingleParameterDefinition(
                                                          translationCsvInterpreters,
                                                          engpXmlInterpretedObjectProvider,
                                                          xmlDataDefinition,
                                                          xmlDataInstance,
                                                          dataTypeDefinition,
                                                          componentAddress,
                                                          axisId,
                                                          indexer,
                                                          isString);
                // A null result comes from CreateSingleParameterDefinition, for example a string
                // type reached without the string flag. Here it is logged instead of thrown, so
                // the remaining entries are still created.
                if (parameterDefinition != null)
                {
                    parameterDefinitions.Add(parameterDefinition);
                }
                else
                {
                    Logger.LogError(
                        $"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                }
            }
            else
            {
                // For example, ArraySize 4 creates four definitions with listIndexer 0 to 3, all
                // under the same address and indexer. The log text below does not include
                // listIndexer, so a failure does not say which element failed.
                for (ushort listIndexer = 0; listIndexer < xmlDataInstance.ArraySize; listIndexer++)
                {
                    var parameterDefinition = CreateSingleParameterDefinition(
                                                              translationCsvInterpreters,
                                                              engpXmlInterpretedObjectProvider,
                                                              xmlDataDefinition,
                                                              xmlDataInstance,
                                                              dataTypeDefinition,
                                                              componentAddress,
                                                              axisId,
                                                              indexer,
                                                              listIndexer: listIndexer,
                                                              isListItem: true);
                    if (parameterDefinition != null)
                    {
                        parameterDefinitions.Add(parameterDefinition);
                    }
                    else
                    {
                        Logger.LogError(
                            $"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                    }
                }
            }

            return parameterDefinitions;
        }

        /// <summary>
        /// Appends to the list the caller passes in, so attributes accumulate in that list in the
        /// order added here. The numeric path does not use this method.
        /// </summary>
        private static void AddCommonAttributesForNonNumericParameters(
            List<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
            IDataTypeDefinition dataTypeDefinition,
            IPhysicalQuantityDefinition physicalQuantity,
            IPhysicalUnitDefinition defaultUnitDefinition,
            object defaultValue)
        {
            // Without a physical quantity the default is stored plainly; with one it is keyed by
            // the default unit, or stored plainly when no symbol matched and the unit is null.
            if (physicalQuantity == null)
            {
                propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(
                                                     dataTypeDefinition.Type,
                                                     defaultValue));
            }
            else if (defaultUnitDefinition == null)
            {
                propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(
                                                     dataTypeDefinition.Type,
                                                     defaultValue));

                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
            }
            else
            {
                propertyDefinitionAttributes.Add(new ScalarQuantityDefaultValueDefinitionAttribute(
                                                     dataTypeDefinition.Type,
                                                     new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                                                     {
                                                         {
                                                             defaultUnitDefinition,
                                                             new DefaultValueDefinitionAttribute(
                                                                 dataTypeDefinition.Type,
                                                                 defaultValue)
                                                         }
                                                     }));

                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
            }

            // Callers in this file derive the unit from the physical quantity, so in practice a
            // non-null unit only arrives together with a quantity, and this attribute then
            // accompanies the scalar default added above.
            if (defaultUnitDefinition != null)
            {
                propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
            }
        }

        /// <summary>
        /// Chooses attributes by the data type's runtime Type in a fixed order: bool, string,
        /// EnumEntry, union, and finally numeric for anything else. listIndexer selects an
        /// element's default value in arrays, while isListItem is passed on unchanged to the
        /// definition factory.
        /// </summary>
        private IParameterDefinition CreateSingleParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition,
            DataInstance xmlDataInstance,
            IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress,
            ushort axisId,
            ushort indexer,
            bool isString = false,
            ushort? listIndexer = null,
            bool isListItem = false)
        {
            var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

            // The physical quantity is looked up by the symbol in the data definition. The unit is
            // the quantity's first unit whose symbol default value equals the instance's unit
            // symbol.
            var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDataDefinition.PhysicalQuantitySymbol);
            // Static Equals treats two nulls as equal, so an instance without a PhysicalUnit
            // matches a unit whose symbol default value is null. If none matches, physicalUnit is
            // null and the default is stored without a unit key.
            var physicalUnit = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(
                                                                     x.Symbol.DefaultValue,
                                                                     xmlDataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            // Bool defaults are parsed as decimal text. false goes in the same argument slot where
            // the enum branch passes its fallback entry.
            if (dataTypeDefinition.Type == typeof(bool))
            {
                // For list items, the default text is chosen per element by listIndexer. For
                // scalars, listIndexer is null.
                var defaultValueString = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer);
                var defaultValue = ParseValue(
                    dataTypeDefinition,
                    new KeyValuePair<NumberType, string>(NumberType.Decimal, defaultValueString),
                    false);

                AddCommonAttributesForNonNumericParameters(
                    propertyDefinitionAttributes,
                    dataTypeDefinition,
                    physicalQuantity,
                    physicalUnit,
                    defaultValue);

                return CreateParameterDefinition(translationCsvInterpreters,
                                                 engpXmlInterpretedObjectProvider,
                                                 xmlDataDefinition,
                                                 xmlDataInstance,
                                                 dataTypeDefinition,
                                                 componentAddress,
                                                 axisId,
                                                 indexer,
                                                 listIndexer,
                                                 isListItem,
                                                 propertyDefinitionAttributes);
            }

            // String parameters have no list-item form. isString is the flag set by
            // GetParameterDefinitionsForSingleEntry when the type is string.
            if (dataTypeDefinition.Type == typeof(string))
            {
                // Only the flagged path builds a string parameter. Any other arrival returns null,
                // which the caller logs as a definition that could not be created.
                if (isString)
                {
                    // The default text is taken from the instance together with its ArraySize,
                    // which is also the string's capacity.
                    var defaultValueString = StringDefaultValueInterpretation(
                        xmlDataInstance.DefaultValue, xmlDataInstance.ArraySize);
                    // Strips one pair of single quotes and then one pair of double quotes, so a
                    // value written as '"abc"' ends up as abc. A value that is a lone quote
                    // character starts and ends with that quote and becomes an empty string.
                    if (defaultValueString.StartsWith("'") && defaultValueString.EndsWith("'"))
                    {
                        defaultValueString = defaultValueString.Substring(1, Math.Max(0, defaultValueString.Length - 2));
                    }
                    if (defaultValueString.StartsWith("\"") && defaultValueString.EndsWith("\""))
                    {
                        defaultValueString = defaultValueString.Substring(1, Math.Max(0, defaultValueString.Length - 2));
                    }
                    // "\\0" here is the two-character text backslash and zero, not a NUL
                    // character. The default is cut at its first occurrence, so abc\0\0 becomes
                    // abc and a leading \0 leaves an empty string.
                    if (defaultValueString.Contains("\\0"))
                    {
                        defaultValueString = defaultValueString.Substring(0, defaultValueString.IndexOf("\\0", StringComparison.Ordinal));
                    }

                    AddCommonAttributesForNonNumericParameters(
                        propertyDefinitionAttributes,
                        dataTypeDefinition,
                        physicalQuantity,
                        physicalUnit,
                        defaultValueString);

                    // The maximum length comes straight from ArraySize, so a string instance
                    // without a specified size gets whatever ArraySize holds by default.
                    propertyDefinitionAttributes.Add(
                        new StringMaxLengthDefinitionAttribute((xmlDataInstance.ArraySize)));

                    return CreateParameterDefinition(translationCsvInterpreters,
                                                     engpXmlInterpretedObjectProvider,
                                                     xmlDataDefinition,
                                                     xmlDataInstance,
                                                     dataTypeDefinition,
                                                     componentAddress,
                                                     axisId,
                                                     indexer,
                                                     listIndexer,
                                                     isListItem,
                                                     propertyDefinitionAttributes);
                }
                else
                {
                    return null;
                }
            }

            if (dataTypeDefinition.Type == typeof(EnumEntry))
            {
                // If the type reports EnumEntry but is not an EnumDataTypeDefinition, this branch
                // adds nothing, and the union check and numeric fallback below handle it instead.
                if (dataTypeDefinition is EnumDataTypeDefinition enumDataTypeDefinition)
                {
                    // The first enum entry acts as the fallback default. Enum arrays take their
                    // default per element, selected by listIndexer.
                    var defaultValue = ParseValue(
                        enumDataTypeDefinition,
                        new KeyValuePair<NumberType, string>(NumberType.Decimal, DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer)),
                        enumDataTypeDefinition.EnumEntries.FirstOrDefault()
                        );

                    // The limitation narrows which enum entries are allowed. A null limitation
                    // result stays null through the null-conditional ToList.
                    var validEnumEntries = GetValidEnumEntries(xmlDataInstance.Limitation, enumDataTypeDefinition)?.ToList();

                    AddCommonAttributesForNonNumericParameters(
                        propertyDefinitionAttributes,
                        dataTypeDefinition,
                        physicalQuantity,
                        physicalUnit,
                        defaultValue);

                    // A null or empty list adds no restriction attribute, so every entry of the
                    // enum stays valid.
                    if (validEnumEntries != null &&
                        validEnumEntries.Any())
                    {
                        propertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                    }

                    return CreateParameterDefinition(translationCsvInterpreters,
                                                     engpXmlInterpretedObjectProvider,
                                                     xmlDataDefinition,
                                                     xmlDataInstance,
                                                     enumDataTypeDefinition,
                                                     componentAddress,
                                                     axisId,
                                                     indexer,
                                                     listIndexer,
                                                     isListItem,
                                                     propertyDefinitionAttributes);
                }
            }

            // Union parameters carry no default value. null is passed as the default, which still
            // produces the default-value and quantity attributes.
            if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
            {
                AddCommonAttributesForNonNumericParameters(
                    propertyDefinitionAttributes,
                    dataTypeDefinition,
                    physicalQuantity,
                    physicalUnit,
                    null);

                return CreateParameterDefinition(translationCsvInterpreters,
                                                 engpXmlInterpretedObjectProvider,
                                                 xmlDataDefinition,
                                                 xmlDataInstance,
                                                 dataTypeDefinition,
                                                 componentAddress,
                                                 axisId,
                                                 indexer,
                                                 listIndexer,
                                                 isListItem,
                                                 propertyDefinitionAttributes);
            }

            // Every type not handled above ends up here, including enum types that are not an
            // EnumDataTypeDefinition. The numeric path builds its own attribute list, so nothing
            // collected in propertyDefinitionAttributes is passed on.
            return CreateNumericParameterDefinition(
                translationCsvInterpreters,
                engpXmlInterpretedObjectProvider,
                xmlDataDefinition,
                xmlDataInstance,
                dataTypeDefinition,
                componentAddress,
                axisId,
                indexer,
                listIndexer,
                isListItem);
        }
    }
}
