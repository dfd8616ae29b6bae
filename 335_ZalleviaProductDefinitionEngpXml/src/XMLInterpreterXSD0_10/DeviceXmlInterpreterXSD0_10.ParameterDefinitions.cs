/*
 * Builds parameter definitions from a controller description by walking the first firmware
 * version's topology: the system node first, then each axis node in order. Each data instance is
 * matched to its common data definition and its component, expanded over its component instance
 * indices and then over its array elements, and turned into one definition per element. Each
 * definition carries attributes for its default value, physical quantity and unit, string length
 * or allowed enum entries. The component address dictionary is passed unchanged down to address
 * creation, and the finished list is rejected if any address occurs twice.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
    using Zallevia.ProductDefinition.Exceptions;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

    public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
    {

        /// <summary>
        /// Returns null when the importer has no firmware version array, and an empty list when
        /// that array is empty; only the first version is ever read. The system node uses axis
        /// config id 0 and the name "System", and the axis nodes use ids from 1 upward.
        /// </summary>
        private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterXSD0_10 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            ZalleviaMotorcontrollerDescriptionFirmwareVersion[] firmwareVersion = importer.GetFirmwareVersions();
            if (firmwareVersion == null)
            {
                return null;
            }

            List<IParameterDefinition> result = new List<IParameterDefinition>();

            var firstVersion = firmwareVersion.FirstOrDefault();
            if (firstVersion == null)
            {
                return result;
            }

            ZalleviaMotorcontrollerDescriptionCommonDataDefinition[] commonDataDefinitions = importer.GetDataItems();
            var components = importer.GetComponents();

            ushort axisConfigId = 0;

            if (firstVersion.Topology.SystemNode.DataList?.DataInstance != null)
            {
                var axisName = "System";
                foreach (var dataInstance in firstVersion.Topology.SystemNode.DataList.DataInstance)
                {
                    // Single throws if no common definition or more than one has the instance's
                    // id. SingleOrDefault gives null when no component matches, but it throws on
                    // duplicate component ids.
                    var xmlDefinition = commonDataDefinitions.Single(x => x.Id == dataInstance.Id);
                    var xmlComponentDefinition = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                    result.AddRange(this.GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisConfigId, axisName));
                }
            }

            // The id is incremented even when the system node has no data, so the first axis node
            // always gets 1. For example, two axis nodes become Axis1 with id 1 and Axis2 with id
            // 2.
            axisConfigId++;
            for (uint i = 0; i < firstVersion.Topology.AxisNodeList.LongLength; i++)
            {
                var axisName = $"Axis{axisConfigId}";
                if (firstVersion.Topology.AxisNodeList[i].DataList?.DataInstance != null)
                {
                    foreach (var dataInstance in firstVersion.Topology.AxisNodeList[i].DataList.DataInstance)
                    {
                        var xmlDefinition = commonDataDefinitions.Single(x => x.Id == dataInstance.Id);
                        var xmlComponentDefinition = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
                        result.AddRange(this.GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisConfigId, axisName));
                    }
                }

                // The id advances for every axis node, including nodes without data, so an axis
                // keeps the id that matches its position in the list.
                axisConfigId++;
            }

            // Runs after all definitions are built and uses Distinct's default equality on
            // Address. For example, three definitions where two share an address give 2 distinct
            // against a count of 3, so an exception is thrown.
            if (result.Select(x => x.Address).Distinct().Count() != result.Count)
            {
                throw new ProductDefinitionInterpretException("Parameter is defined twice");
            }

            return result;
        }

        /// <summary>
        /// Picks the instance indices in one of two ways: the explicit list of a selective instance
        /// definition, or a contiguous range that starts at a base offset. Each index yields the
        /// definitions for one component instance.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance dataInstance, ComponentDefinition xmlComponentDefinition, ushort axisConfigId, string axisName)
        {
            var result = new List<IParameterDefinition>();

            // The as cast gives null both when there is no instance definition and when its item
            // is of any other kind, so those cases take the range branch.
            var instanceDefinitionSelective = dataInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;

            if (instanceDefinitionSelective != null)
            {
                var validIndex = instanceDefinitionSelective.ValidIndex;
                // A selective definition without a valid index list produces no parameters at all,
                // rather than falling back to the range.
                if (validIndex == null)
                {
                    return result;
                }

                foreach (var currentIndex in validIndex)
                {
                    result.AddRange(this.GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisConfigId, axisName, (ushort)currentIndex.Index));
                }
            }
            else
            {
                // ComponentCount returns the instance count and the first offset. For example,
                // base 2 and count 3 give offsets 2, 3 and 4, and a count of 0 gives none. The
                // second loop condition ends the loop if incrementing the offset wraps past its
                // maximum back below the base.
                var numberOfInstances = ComponentCount(dataInstance.InstanceDefinition?.Item, out var componentNumericOffsetBase);
                for (var instanceOffset = componentNumericOffsetBase; instanceOffset < componentNumericOffsetBase + numberOfInstances && instanceOffset >= componentNumericOffsetBase; instanceOffset++)
                {
                    result.AddRange(this.GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisConfigId, axisName, instanceOffset));
                }
            }

            return result;
        }

        /// <summary>
        /// Gets one component address per indexer, and every array element of that instance shares
        /// it. The data type is looked up by name through the provider before the single-or-array
        /// decision is made.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitionsForSingleEntry(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition, DataInstance xmlDataInstance, ComponentDefinition xmlComponentDefinition, ushort axisConfigId, string axisName, ushort indexer)
        {
            var componentAddress = this.GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisConfigId, axisName, indexer);

            var result = new List<IParameterDefinition>();
            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDataDefinition.DataTypeName);
            // For strings, ArraySize is taken as the maximum length, not as an element count, so a
            // string is never split into list items.
            var isString = dataTypeDefinition.Type == typeof(string);
            // For example, a non-string with ArraySize 4 gives four list-item definitions with
            // list indices 0 to 3. A string with ArraySize 4 gives one definition with maximum
            // length 4. An unspecified ArraySize, or one of 0 or 1, gives a single definition.
            if (!xmlDataInstance.ArraySizeSpecified || xmlDataInstance.ArraySize <= 1 || isString)
            {
                var parameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisConfigId, indexer, isString);
                if (parameterDefinition != null)
                {
                    result.Add(parameterDefinition);
                }
                else
                {
                    // A failed creation is logged, not thrown, so the returned list can be shorter
                    // than expected and the caller does not see the gap.
                    Logger.LogError($"Parameter in component: {componentAddress}, P{axisConfigId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                }
            }
            else
            {
                for (ushort arrayIndex = 0; arrayIndex < xmlDataInstance.ArraySize; arrayIndex++)
                {
                    // Every element passes its array index as the list indexer, so a default value
                    // list can be split by position. isString is always false here because strings
                    // take the branch above.
                    var listItemParameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisConfigId, indexer, false, arrayIndex, true);
                    if (listItemParameterDefinition != null)
                    {
                        result.Add(listItemParameterDefinition);
                    }
                    else
                    {
                        Logger.LogError($"Parameter in component: {componentAddress}, P{axisConfigId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A unit-less parameter gets a plain default. A parameter with a physical quantity gets
        /// its default keyed by the default unit, plus a link to the quantity. When a quantity is
        /// present but no unit symbol matched, it gets a plain default, plus a link to the
        /// quantity.
        /// </summary>
        private static void AddCommonAttributesForNonNumericParameters(List<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IDataTypeDefinition dataTypeDefinition, IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition defaultUnitDefinition, object defaultValue)
        {
            if (physicalQuantity == null)
            {
                propertyDefinitionAttributes.Add(
                    new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
            }
            else
            {
                propertyDefinitionAttributes.Add(
                    defaultUnitDefinition == null
                    ? (IPropertyDefinitionAttribute)new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue)
                    : new ScalarQuantityDefaultValueDefinitionAttribute(
                        dataTypeDefinition.Type,
                        new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                        {
                            { defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue) },
                        }));

                propertyDefinitionAttributes.Add(
                    new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
            }

            // This attribute is added whenever a unit is given, on top of the default-value and
            // quantity-link attributes added above.
            if (defaultUnitDefinition != null)
            {
                propertyDefinitionAttributes.Add(
                    new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
            }
        }

        /// <summary>
        /// Branches on the CLR type of the data type: bool, string, EnumEntry,
        /// UnionDataTypeDefinition, and everything else as numeric. Each non-numeric branch fills
        /// the attribute list before calling CreateParameterDefinition.
        /// </summary>
        private IParameterDefinition CreateSingleParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition,
            DataInstance xmlDataInstance,
            IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress,
            ushort axisConfigId,
            ushort indexer,
            bool isString = false,
            ushort? listIndexer = null,
            bool isListItem = false)
        {
            var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();
            var physicalQuantity = engpXmlInterpretedObjectProvider.GetPhysicalQuantityDefinition(xmlDataDefinition.PhysicalQuantitySymbol);
            // Static Equals tolerates nulls on either side. The unit is null when there is no
            // quantity, when the quantity has no units, or when no unit symbol's default value
            // matches the instance's unit symbol.
            var physicalUnitDefinition = physicalQuantity?.UnitDefinitions?.FirstOrDefault(x => Equals(x.Symbol.DefaultValue, xmlDataInstance.PhysicalUnit?.PhysicalUnitSymbol));

            if (dataTypeDefinition.Type == typeof(bool))
            {
                var interpretedDefaultValue = DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer);
                // The picked default text is parsed as a decimal-number string into the bool type.
                var defaultValue = ParseValue(dataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, interpretedDefaultValue), false);

                AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, physicalUnitDefinition, defaultValue);

                return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisConfigId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
            }

            if (dataTypeDefinition.Type == typeof(string))
            {
                if (isString)
                {
                    var interpretedDefaultValue = StringDefaultValueInterpretation(xmlDataInstance.DefaultValue, xmlDataInstance.ArraySize);
                    // Strips one enclosing pair of single quotes and then one pair of double
                    // quotes. For example, '"ab"' becomes "ab" and then ab. A lone ' both starts
                    // and ends with a quote, so Math.Max keeps the length at 0 and the result is
                    // empty; a length of -1 would make Substring throw.
                    if (interpretedDefaultValue.StartsWith("'") && interpretedDefaultValue.EndsWith("'"))
                    {
                        interpretedDefaultValue = interpretedDefaultValue.Substring(1, Math.Max(0, interpretedDefaultValue.Length - 2));
                    }

                    if (interpretedDefaultValue.StartsWith("\"") && interpretedDefaultValue.EndsWith("\""))
                    {
                        interpretedDefaultValue = interpretedDefaultValue.Substring(1, Math.Max(0, interpretedDefaultValue.Length - 2));
                    }

                    // "\\0" is a backslash followed by the digit zero, two literal characters, not
                    // a null character. Text from its first occurrence on is dropped, so abc\0xyz
                    // becomes abc.
                    if (interpretedDefaultValue.Contains("\\0"))
                    {
                        interpretedDefaultValue = interpretedDefaultValue.Substring(0, interpretedDefaultValue.IndexOf("\\0", StringComparison.Ordinal));
                    }

                    AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, physicalUnitDefinition, interpretedDefaultValue);

                    propertyDefinitionAttributes.Add(new StringMaxLengthDefinitionAttribute(xmlDataInstance.ArraySize));

                    return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisConfigId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
                }

                // A string type that arrives with isString false returns null, and the caller logs
                // that the parameter could not be created.
                return null;
            }

            // When the type is EnumEntry but the definition is not an EnumDataTypeDefinition,
            // control falls through to the union check and then to the numeric path.
            if (dataTypeDefinition.Type == typeof(EnumEntry))
            {
                if (dataTypeDefinition is EnumDataTypeDefinition enumDataTypeDefinition)
                {
                    // The first enum entry is passed as the third argument to ParseValue, or null
                    // when the enum has no entries.
                    var defaultValue = ParseValue(enumDataTypeDefinition, new KeyValuePair<NumberType, string>(NumberType.Decimal, DefaultValueArrayIndexInterpretation(xmlDataInstance.DefaultValue, listIndexer)), enumDataTypeDefinition.EnumEntries.FirstOrDefault());
                    var validEnumEntries = this.GetValidEnumEntries(xmlDataInstance.Limitation, enumDataTypeDefinition)?.ToList();

                    AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, physicalUnitDefinition, defaultValue);

                    // A null or empty set of valid entries adds no restriction attribute, so the
                    // limitation has no effect in that case.
                    if (validEnumEntries != null && validEnumEntries.Any())
                    {
                        propertyDefinitionAttributes.Add(new ValidEnumEntriesDefinitionAttribute(validEnumEntries));
                    }

                    return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, enumDataTypeDefinition, componentAddress, axisConfigId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
                }
            }

            if (dataTypeDefinition.Type == typeof(UnionDataTypeDefinition))
            {
                // A union gets a null default value, but it still gets the quantity and unit
                // attributes when they are present.
                AddCommonAttributesForNonNumericParameters(propertyDefinitionAttributes, dataTypeDefinition, physicalQuantity, physicalUnitDefinition, null);

                return CreateParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisConfigId, indexer, listIndexer, isListItem, propertyDefinitionAttributes);
            }

            // The numeric path builds its own attributes, so the list filled in this method is not
            // passed to it.
            return CreateNumericParameterDefinition(translationCsvInterpreters, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, dataTypeDefinition, componentAddress, axisConfigId, indexer, listIndexer, isListItem);
        }
    }
}
