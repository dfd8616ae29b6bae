/*
 * Turns the imported device XML into a flat list of parameter definitions, taken from the first
 * firmware description only. ParseAllParameterDefinitions visits the system node and then each
 * axis node in order, and matches every data instance to its data item and its component.
 * GetParameterDefinitions expands each instance over its instance indices.
 * GetParameterDefinitionsForSingleEntry then expands each index into one parameter, or into one
 * parameter per array element. A shared address-to-address dictionary goes down to parameter
 * creation and is read back once every parameter exists, so that prepared parameters can be linked
 * to the parameters that reference them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns null when the importer has no firmware version list, and an empty list when that
        /// list has no entries. Callers can therefore tell the two cases apart.
        /// </summary>
        private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterCurrent importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // Only the first description is used; any later descriptions in the sequence are
            // ignored.
            var motorcontrollerDescriptions = importer.GetFirmwareVersions();
            if (motorcontrollerDescriptions == null)
            {
                return null;
            }

            var parameterDefinitions = new List<IParameterDefinition>();
            var descr = motorcontrollerDescriptions.FirstOrDefault();
            if (descr == null)
            {
                return parameterDefinitions;
            }

            // Parameter creation fills this dictionary while the loops run, and it is only read
            // after all definitions exist. A lookup done earlier would miss prepared parameters
            // that have not been created yet.
            var parameterAddressMappingList = new Dictionary<IParameterAddress, IParameterAddress>();

            var xmlDataDefinitions = importer.GetDataItems();
            var xmlComponentDefinitions = importer.GetComponents();
            ushort axisId = 0;
            // A system node with no data list adds nothing here, but the axis numbering below
            // still begins at 1.
            var instanceIdComponents = descr.Topology.SystemNode.DataList?.DataInstance;
            if (instanceIdComponents != null)
            {
                const string axisName = "System";
                foreach (var xmlDataInstance in instanceIdComponents)
                {
                    // Single throws if no data item, or more than one, has the instance's id.
                    // SingleOrDefault gives a null component when none matches and throws if
                    // several do.
                    var xmlDataDefinition = xmlDataDefinitions.Single(x => x.Id == xmlDataInstance.Id);
                    var xmlComponentDefinition = xmlComponentDefinitions.SingleOrDefault(x => x.Id == xmlDataDefinition.ComponentId);
                    parameterDefinitions.AddRange(GetParameterDefinitions(translationCsvInterpreters,
                        componentAddressDictionary, parameterAddressMappingList, engpXmlInterpretedObjectProvider,
                        xmlDataDefinition, xmlDataInstance, xmlComponentDefinition, axisId, axisName));
                }
            }
            // The system node always takes axis id 0, so axis nodes are numbered from 1. For
            // example, the third axis node gets id 3 and the name "Axis3".
            axisId++;
            var instanceIdAxis = descr.Topology.AxisNodeList;
            for (uint i = 0; i < instanceIdAxis.Length; i++)
            {
                string axisName = "Axis" + axisId;
                // An axis without a data list adds no parameters, yet it still uses up its axis
                // id. Later axes keep their numbers.
                if (descr.Topology.AxisNodeList[i].DataList?.DataInstance != null)
                {
                    foreach (var xmlDataInstance in descr.Topology.AxisNodeList[i].DataList.DataInstance)
                    {
                        var xmlDataDefinition = xmlDataDefinitions.Single(x => x.Id == xmlDataInstance.Id);
                        var xmlComponentDefinition = xmlComponentDefinitions.SingleOrDefault(x => x.Id == xmlDataDefinition.ComponentId);
                        parameterDefinitions.AddRange(GetParameterDefinitions(translationCsvInterpreters,
                            componentAddressDictionary, parameterAddressMappingList, engpXmlInterpretedObjectProvider,
                            xmlDataDefinition, xmlDataInstance, xmlComponentDefinition, axisId, axisName));
                    }
                }

                axisId++;
            }
            
            // Uniqueness is checked by comparing the number of distinct addresses with the total
            // count, which relies on the address equality. For example, 10 definitions that share
            // 9 distinct addresses throw here.
            var duplicatedParameterDefinitions = parameterDefinitions.Select(x => x.Address).Distinct().Count() !=
                parameterDefinitions.Count;
            
            if (duplicatedParameterDefinitions)
            {
                throw new ProductDefinitionInterpretException("Parameter is defined twice");
            }

            // Groups the dictionary keys under their shared value, so each value address gathers
            // every key address that maps to it.
            var activePreparedMappings = parameterAddressMappingList.ToLookup(x => x.Value, y => y.Key);
            var activePreparedMappingEnumerator = activePreparedMappings.GetEnumerator();
            while (activePreparedMappingEnumerator.MoveNext())
            {
                var parameterAddressMapping = activePreparedMappingEnumerator.Current;
                var referencedParameters = parameterAddressMapping.ToList();
                // The group key must match the address of an already created definition, or the
                // check below throws.
                var preparedParameter =
                    parameterDefinitions.FirstOrDefault(x => Equals(x.Address, parameterAddressMapping.Key));
                if (referencedParameters == null)
                {
                    throw new ProductDefinitionInterpretException("no active parameters found.");
                }

                if (preparedParameter == null)
                {
                    throw new ProductDefinitionInterpretException("no prepared parameter found.");
                }

                (preparedParameter as ParameterDefinition)?.AddAdditionalPropertyDefinitionAttribute(new ReferencedParameterActiveValueDefinitionAttribute(referencedParameters));
            }

            return parameterDefinitions;
        }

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
            // A selective instance definition lists its valid indices explicitly. Any other kind
            // of definition goes to the counted range in the else branch.
            var instanceDefinition = xmlDataInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;
            if (instanceDefinition != null)
            {
                var instanceDefinitionInstanceIndexSelectiveValidIndex = instanceDefinition.ValidIndex;
                if (instanceDefinitionInstanceIndexSelectiveValidIndex == null)
                {
                    // A selective definition without a valid-index list yields no parameters for
                    // this instance.
                    return parameterDefinitions;
                }

                foreach (var instanceClass in instanceDefinitionInstanceIndexSelectiveValidIndex)
                {
                    // Each listed index becomes its own entry, so the indices need not be
                    // contiguous.
                    parameterDefinitions.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, xmlComponentDefinition, axisId, axisName,(ushort)instanceClass.Index));
                }
            }
            else
            {
                // ComponentCount returns the number of instances and, through the out parameter,
                // the first index.
                ushort amountInstanceComponents =
                    ComponentCount(xmlDataInstance.InstanceDefinition?.Item, out ushort innerStartingIndex);
                // The second condition ends the loop if the ushort wraps around. For example,
                // start 65534 with count 5 gives 65534 and 65535, then wraps to 0, which fails 0
                // >= 65534, so the loop stops.
                for (ushort parameterIndex = innerStartingIndex;
                    parameterIndex < innerStartingIndex + amountInstanceComponents && parameterIndex >= innerStartingIndex;
                    parameterIndex++)
                {
                    parameterDefinitions.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters,componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition, xmlDataInstance, xmlComponentDefinition, axisId, axisName, parameterIndex));
                }
            }

            return parameterDefinitions;
        }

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
            // The component address is resolved once per index, and every array element below
            // shares it.
            var instanceComponentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);
            var parameterDefinitions = new List<IParameterDefinition>();

            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDataDefinition.DataTypeName);

            // String-typed data is never split into elements. It always goes through the
            // single-parameter path with the array-of-array flag set, whatever its array size.
            var createArrayOfArray = dataTypeDefinition.Type == typeof(string);

            // A missing array size, or a size of 0 or 1, also yields exactly one parameter.
            if (!xmlDataInstance.ArraySizeSpecified || xmlDataInstance.ArraySize <= 1 || createArrayOfArray)
            {
                var singleParameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters,
                    activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
                    xmlDataInstance, dataTypeDefinition, xmlComponentDefinition, instanceComponentAddress, axisId,
                    indexer, createArrayOfArray);
                if (singleParameterDefinition != null)
                {
                    parameterDefinitions.Add(singleParameterDefinition);
                }
                else
                {
                    // A parameter that cannot be created is logged and skipped rather than thrown.
                    // The result can therefore hold fewer entries than the XML describes.
                    Logger.LogError($"Parameter in component: {instanceComponentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                }
            }
            else
            {
                // Creates one parameter per element, passing the element's sub index. For example,
                // an array size of 3 gives sub indices 0, 1 and 2, all under the same component
                // address and indexer.
                for (ushort subIndex = 0; subIndex < xmlDataInstance.ArraySize; subIndex++)
                {
                    var singleParameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters,
                        activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
                        xmlDataInstance, dataTypeDefinition, xmlComponentDefinition, instanceComponentAddress, axisId,
                        indexer, false, subIndex, true);

                    if (singleParameterDefinition != null)
                    {
                        parameterDefinitions.Add(singleParameterDefinition);
                    }
                    else
                    {
                        // Each failed element is logged on its own, while the other elements of
                        // the same array are still kept.
                        Logger.LogError($"Parameter in component: {instanceComponentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                    }
                }
            }

            return parameterDefinitions;
        }

        /// <summary>
        /// Adds the default-value attributes to the caller's list. The list is changed in place,
        /// and nothing is returned.
        /// </summary>
        private static void AddCommonAttributesForNonNumericParameters(
            List<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IDataTypeDefinition dataTypeDefinition,
            IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition defaultUnitDefinition, object defaultValue)
        {
            // Without a physical quantity, the default value is stored in the plain data type,
            // with no unit-keyed dictionary and no quantity link.
            if (physicalQuantity == null)
            {
                propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
            }
            else
            {
                // The dictionary holds only the default unit, so the default value exists in that
                // unit alone. Without a matched unit the default is stored plainly.
                propertyDefinitionAttributes.Add(defaultUnitDefinition == null ? (IPropertyDefinitionAttribute)new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue) : new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type, new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute> { { defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue) } }));
                // The quantity link is added whenever a quantity is given, even when no default
                // unit was matched.
                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
            }
            // This check does not depend on the physical quantity, so a default unit attribute can
            // be added even when no quantity is linked.
            if(defaultUnitDefinition != null)
            {
                propertyDefinitionAttributes.Add(
                    new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
            }
        }
    }
}
