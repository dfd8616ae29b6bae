/*
 * Builds the parameter definitions of a device from an imported description, reading only the
 * first firmware version's topology: the system node first, then each axis node in list order. For
 * every data instance, ParseAllParameterDefinitions looks up its data definition and component and
 * calls GetParameterDefinitions. That method expands the instance over its component indexes, and
 * GetParameterDefinitionsForSingleEntry expands array instances into one call per element.
 * CreateSingleParameterDefinition then picks attributes by data type. A dictionary from active to
 * prepared parameter addresses is handed down through every level; once all definitions exist, it
 * is read to link each prepared parameter to its active parameters.
 */
using System;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns null when the importer yields no firmware versions and an empty list when it
        /// yields an empty sequence. Otherwise it returns every created definition, throwing if two
        /// share an address or if a prepared address in the mapping has no created definition.
        /// </summary>
        private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterXSD0_14 importer, 
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var xmlVersionDefinitions = importer.GetFirmwareVersions();
            // Null here is passed straight to the caller, unlike the empty-sequence case below, so
            // callers can tell "no versions at all" from "no parameters".
            if (xmlVersionDefinitions == null) { return null; }

            var parameterDefinitions = new List<IParameterDefinition>();
            // Later firmware versions are not read; all parameters come from the first version's
            // topology.
            var firstXmlVersionDefinition = xmlVersionDefinitions.FirstOrDefault();
            if (firstXmlVersionDefinition == null) { return parameterDefinitions; }

            // Mappings active -> prepared
            var activeToPreparedParameterAddressDictionary =
                new Dictionary<IParameterAddress, IParameterAddress>();

            // Both lookups are queried by id once per data instance below, so their contents
            // decide which instances can be resolved.
            var xmlDataDefinitions = importer.GetDataItems();
            var xmlComponentDefinitions = importer.GetComponents();

            // Axis id 0 is reserved for the system node; the increment after the system block
            // makes the first axis node id 1.
            ushort axisId = 0;
            // Read system Parameters
            if (firstXmlVersionDefinition.Topology.SystemNode.DataList?.DataInstance != null)
            {
                var axisName = "System";
                foreach (var xmlDataInstance in firstXmlVersionDefinition.Topology.SystemNode.DataList.DataInstance)
                {
                    // Single throws when the instance id matches no data definition or several, so
                    // each instance must have exactly one definition. SingleOrDefault on the
                    // component gives null when none matches and still throws on duplicates.
                    var xmlDataDefinition = xmlDataDefinitions.Single(x => x.Id == xmlDataInstance.Id);
                    var xmlComponentDefinition = xmlComponentDefinitions.SingleOrDefault(x => x.Id == xmlDataDefinition.ComponentId);
                    parameterDefinitions.AddRange(GetParameterDefinitions(
                        translationCsvInterpreters,
                        componentAddressDictionary,
                        activeToPreparedParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider,
                        xmlDataDefinition,
                        xmlDataInstance,
                        xmlComponentDefinition,
                        axisId,
                        axisName));
                }
            }

            // Moves past the system id so axis numbering starts at 1 whether or not the system
            // node had any data.
            axisId++;
            // Read axis parameters
            for (uint axisNodeListIndex = 0;
                axisNodeListIndex < firstXmlVersionDefinition.Topology.AxisNodeList.Length;
                axisNodeListIndex++)
            {
                // List index 0 gives axisId 1 and the name "Axis1", index 1 gives "Axis2", and so
                // on.
                string axisName = $"Axis{axisId}";

                // Axis nodes without a data list create nothing. The increment at the end of the
                // loop still runs for them, so an axis keeps the number of its position in the
                // list.
                if (firstXmlVersionDefinition.Topology.AxisNodeList[axisNodeListIndex].DataList?.DataInstance != null)
                {
                    foreach (var xmlDataInstance in firstXmlVersionDefinition.Topology.AxisNodeList[axisNodeListIndex]
                        .DataList.DataInstance)
                    {
                        // Same resolution rules as for the system node: exactly one data
                        // definition per instance id, and at most one component.
                        var xmlDataDefinition = xmlDataDefinitions.Single(x => x.Id == xmlDataInstance.Id);
                        var xmlComponentDefinition =
                            xmlComponentDefinitions.SingleOrDefault(x => x.Id == xmlDataDefinition.ComponentId);
                        parameterDefinitions.AddRange(GetParameterDefinitions(
                            translationCsvInterpreters,
                            componentAddressDictionary,
                            activeToPreparedParameterAddressDictionary,
                            engpXmlInterpretedObjectProvider,
                            xmlDataDefinition,
                            xmlDataInstance,
                            xmlComponentDefinition,
                            axisId,
                            axisName));
                    }
                }
                //next topology axis node
                axisId++;
            }

            // Check if Parameter is defined twice
            if (parameterDefinitions.Select(x => x.Address).Distinct().Count() != parameterDefinitions.Count)
            { throw new ProductDefinitionInterpretException("Parameter is defined twice"); }

            // Link all prepared parameters to active ones
            foreach (var parameterAddressMapping in activeToPreparedParameterAddressDictionary.ToLookup(x => x.Value, y => y.Key))
            {
                // The lookup groups the mapping by its value, so each group key is one prepared
                // address and its elements are all active addresses mapped to it. For example,
                // A1→P and A2→P give one group, P with [A1, A2].
                var activeParameters = parameterAddressMapping.ToList();
                // The prepared address is matched by Equals against the created definitions, so
                // the mapping only works if the address type compares by value.
                var preparedParameter =
                    parameterDefinitions.FirstOrDefault(x => Equals(x.Address, parameterAddressMapping.Key));
                if (activeParameters == null) { throw new ProductDefinitionInterpretException("no active parameters found."); }
                // Every prepared address recorded during creation must belong to a created
                // definition. A prepared parameter whose creation failed and was only logged ends
                // parsing here.
                if (preparedParameter == null) { throw new ProductDefinitionInterpretException("no prepared parameter found."); }
                (preparedParameter as ParameterDefinition)?.AddAdditionalPropertyDefinitionAttribute(new ReferencedParameterActiveValueDefinitionAttribute(activeParameters));
            }

            // The result is the flat list in creation order: system parameters first, then axis 1,
            // axis 2, and so on.
            return parameterDefinitions;
        }

        /// <summary>
        /// Expands one data instance over its component indexes. With an index-selective
        /// definition, each listed valid index becomes one entry. Otherwise ComponentCount gives a
        /// count and a first index, and every index in that continuous range becomes one entry.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition,
            DataInstance xmlDataInstance,
            ComponentDefinition xmlComponentDefinition,
            ushort axisId,
            string axisName)
        {
            var parameterDefinitions = new List<IParameterDefinition>();

            var xmlDataInstanceDefinition =
                xmlDataInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;
            if (xmlDataInstanceDefinition != null)
            {
                // An index-selective instance without valid indexes creates no parameters, instead
                // of falling back to the continuous range.
                if (xmlDataInstanceDefinition.ValidIndex == null) { return parameterDefinitions; }

                // Parameter with index selective allocation
                foreach (var xmlValidIndex in xmlDataInstanceDefinition.ValidIndex)
                {
                    // Each valid index is converted to ushort and used as the component indexer,
                    // so the listed indexes can be sparse, e.g. 1, 4, 7.
                    parameterDefinitions.AddRange(
                        GetParameterDefinitionsForSingleEntry(
                            translationCsvInterpreters,
                            componentAddressDictionary,
                            activeToPreparedParameterAddressDictionary,
                            engpXmlInterpretedObjectProvider,
                            xmlDataDefinition,
                            xmlDataInstance,
                            xmlComponentDefinition,
                            axisId,
                            axisName,
                            (ushort)xmlValidIndex.Index
                        ));
                }
            }
            else
            {
                // Parameter with index continuous allocation
                var numberComponents = ComponentCount(xmlDataInstance.InstanceDefinition?.Item,
                    out var firstComponentId);
                // With first index 2 and count 3, the entries are 2, 3 and 4; a count of 0 creates
                // none. The second condition ends the loop should the counter overflow and wrap
                // below the start value.
                for (var currentNumberComponent = firstComponentId;
                    currentNumberComponent < firstComponentId + numberComponents && currentNumberComponent >= firstComponentId;
                    currentNumberComponent++)
                {
                    parameterDefinitions.AddRange(
                        GetParameterDefinitionsForSingleEntry(
                            translationCsvInterpreters, componentAddressDictionary,
                            activeToPreparedParameterAddressDictionary,
                            engpXmlInterpretedObjectProvider,
                            xmlDataDefinition,
                            xmlDataInstance,
                            xmlComponentDefinition,
                            axisId,
                            axisName,
                        currentNumberComponent));
                }
            }
            return parameterDefinitions;
        }

        /// <summary>
        /// Resolves the component address once for this axis and index, so all array elements of
        /// the entry share it. A non-string array with a size above 1 gives one definition per
        /// element; any other instance gives one definition. Definitions that cannot be created are
        /// logged and left out.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitionsForSingleEntry(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, 
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary, 
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition, 
            DataInstance xmlDataInstance,
            ComponentDefinition xmlComponentDefinition, 
            ushort axisId, 
            string axisName,
            ushort indexer)
        {
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary,
                xmlComponentDefinition, axisId, axisName, indexer);

            var parameterDefinitions = new List<IParameterDefinition>();
            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDataDefinition.DataTypeName);
            // For string types ArraySize is a maximum length, not an element count, so strings
            // never take the array branch.
            bool isString = dataTypeDefinition.Type == typeof(string);

            // Arrays
            if (xmlDataInstance.ArraySizeSpecified && xmlDataInstance.ArraySize > 1 && !isString)
            {
                for (ushort indexer2 = 0; indexer2 < xmlDataInstance.ArraySize; indexer2++)
                {
                    var parameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition,
                        componentAddress, axisId, indexer, false, indexer2, true);

                    if (parameterDefinition != null)
                    {
                        parameterDefinitions.Add(parameterDefinition);
                    }
                    else
                    {
                        // A failed element is logged and skipped rather than thrown, so an array
                        // can come back with fewer elements than ArraySize.
                        Logger.LogError(
                            $"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                    }
                }
            }
            else
            {
                // The string flag is passed on so the string branch of
                // CreateSingleParameterDefinition builds a definition; no list index is given for
                // a single value.
                var parameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary,
                    engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition,
                    componentAddress, axisId, indexer, isString);

                if (parameterDefinition != null)
                {
                    parameterDefinitions.Add(parameterDefinition);
                }
                else
                {
                    // As in the array branch, failure yields an empty list for this entry instead
                    // of an exception.
                    Logger.LogError(
                        $"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                }
            }
            return parameterDefinitions;
        }

        /// <summary>
        /// Appends the attributes shared by bool, string, enum and union parameters to the given
        /// list: a default value, a physical quantity link when a quantity exists, and the default
        /// unit when one was matched.
        /// </summary>
        private static void AddCommonAttributesForNonNumericParameters(List<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IDataTypeDefinition dataTypeDefinition,
            IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition defaultUnitDefinition, object defaultValue)
        {
            // Without a physical quantity the default is stored as a plain value; with one it is
            // keyed by the default unit, or stored as a plain value if no unit symbol matched.
            if (physicalQuantity == null)
            {
                propertyDefinitionAttributes.Add(
                    new DefaultValueDefinitionAttribute(
                        dataTypeDefinition.Type, defaultValue));
            }
            else
            {
                propertyDefinitionAttributes.Add(defaultUnitDefinition == null
                    ? new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue)
                    : new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                        new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                        {
                            { defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue) }
                        }));
                propertyDefinitionAttributes.Add(
                    new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
            }

            // The default unit can only be non-null when a physical quantity was found, so in
            // practice this attribute goes with the quantity branch above.
            if (defaultUnitDefinition != null)
            {
                propertyDefinitionAttributes.Add(
                    new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
            }
        }

        /// <summary>
        /// Chooses attributes by the data type's CLR type: bool, string, enum entry and union each
        /// build their own list, and every other type goes to the numeric path. It returns null for
        /// a string type called without the string flag. An enum-entry type whose definition is not
        /// an EnumDataTypeDefinition falls through to the later checks.
        /// </summary>
        private IParameterDefinition CreateSingleParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition,
            DataInstance xmlDataInstance, IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress, ushort axisId, ushort indexer, bool isString = false,
            ushort? listIndexer = null, bool isListItem = false)
        {
            var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();
            
            var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDataDefinition.PhysicalQuantitySymbol);
            // The default unit is the quantity's unit whose symbol default equals the instance's
            // unit symbol. It is null when there is no quantity, no unit on the instance, or no
            // match.
            var defaultUnitDefinition = physicalQuantity?.UnitDefinitions
                ?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlDataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            if (dataTypeDefinition.Type == typeof(bool))
            {
                // The instance default may hold one value per array element, and the list index
                // picks this element's part before it is parsed as a decimal value.
                var defaultValueByNumberType = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer);
                var parsedValue =
                    ParseValue(dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, defaultValueByNumberType), false);

                AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, defaultUnitDefinition, parsedValue);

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
                    propertyDefinitionAttributes);
            }

            if (dataTypeDefinition.Type == typeof(string))
            {
                if (isString)
                { 
                    // The raw default is interpreted with the array size, which for strings is the
                    // maximum length.
                    var defaultValueByNumberType = StringDefaultValueInterpretation(xmlDataInstance.DefaultValue, xmlDataInstance.ArraySize);

                    // Strips one pair of single quotes, so 'abc' becomes abc. A lone quote both
                    // starts and ends the string, and Math.Max turns its length of -1 into an
                    // empty result instead of an exception.
                    if (defaultValueByNumberType.StartsWith("'") && defaultValueByNumberType.EndsWith("'"))
                    {
                        defaultValueByNumberType = defaultValueByNumberType.Substring(1, Math.Max(0, defaultValueByNumberType.Length - 2));
                    }

                    // Runs after the single-quote strip, so '"ab"' becomes "ab" and then ab. The
                    // reverse nesting, "'ab'", loses only the double quotes.
                    if (defaultValueByNumberType.StartsWith("\"") && defaultValueByNumberType.EndsWith("\""))
                    {
                        defaultValueByNumberType = defaultValueByNumberType.Substring(1, Math.Max(0, defaultValueByNumberType.Length - 2));
                    }

                    // The verbatim literal is the two characters backslash and zero, not a NUL
                    // char; text is cut at the first such pair, so abc\0\0 becomes abc.
                    if (defaultValueByNumberType.Contains(@"\0"))
                    {
                        defaultValueByNumberType = defaultValueByNumberType.Substring(0, defaultValueByNumberType.IndexOf(@"\0", StringComparison.Ordinal));
                    }

                    AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, defaultUnitDefinition, defaultValueByNumberType);
                    // The array size becomes the string's maximum length.
                    propertyDefinitionAttributes.Add(new StringMaxLengthDefinitionAttribute(xmlDataInstance.ArraySize));
                    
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
                        propertyDefinitionAttributes);
                }

                return null;
            }
                

            if (dataTypeDefinition.Type == typeof(EnumEntry))
            {
                if (dataTypeDefinition is EnumDataTypeDefinition enumDefinition)
                {
                    var parsedValue = ParseValue(enumDefinition, 
                        new KeyValuePair<NumberType, string>(NumberType.Decimal, xmlDataInstance.DefaultValue), enumDefinition.EnumEntries.FirstOrDefault());

                    // The instance limitation narrows the enum to its allowed entries; the
                    // attribute is added only when that yields at least one entry, so no
                    // limitation means all entries stay allowed.
                    var validEnums = GetValidEnumEntries(xmlDataInstance.Limitation, enumDefinition)?.ToList();

                    AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition,
                        physicalQuantity, defaultUnitDefinition, parsedValue);
                    if(validEnums != null && validEnums.Any())
                        propertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnums));

                    return CreateParameterDefinition(
                        translationCsvInterpreters,
                        activeToPreparedParameterAddressDictionary,
                        engpXmlInterpretedObjectProvider,
                        xmlDataDefinition,
                        xmlDataInstance,
                        enumDefinition,
                        componentAddress,
                        axisId,
                        indexer,
                        listIndexer,
                        isListItem,
                        propertyDefinitionAttributes);
                }
            }
                

            if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
            {
                // A union parameter gets a null default value, but still takes the quantity and
                // unit attributes when they apply.
                AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, defaultUnitDefinition, null);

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
                    propertyDefinitionAttributes);
            }

            // Every type not matched above is treated as numeric; no attribute list is passed, so
            // none of the attributes gathered in this method reach that path.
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
                isListItem);
        }

        /// <summary>
        /// Creates one configuration parameter definition per external source name in the data
        /// definition, in source order, and returns an empty list when the definition lists none.
        /// </summary>
        private List<TechnologySpecificConfigurationParameterDefinition> 
                GetTechnologySpecificConfigurationParameterDefinitions(ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition)
        {
            var externalSources = xmlDataDefinition.ConfigurationForExternalSourcelList?.ConfigurationForExternalSource;
            var technologySpecificConfigurationParameterDefinition = new List<TechnologySpecificConfigurationParameterDefinition>();

            if (externalSources != null)
            {
                foreach (var externalSource in externalSources)
                {
                    technologySpecificConfigurationParameterDefinition.Add(new TechnologySpecificConfigurationParameterDefinition(externalSource.ExternalSourceName));
                }
            }

            return technologySpecificConfigurationParameterDefinition;
        }
    }
}
