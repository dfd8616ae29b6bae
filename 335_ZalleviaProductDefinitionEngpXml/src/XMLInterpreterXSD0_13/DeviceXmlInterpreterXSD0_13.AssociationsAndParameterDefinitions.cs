/*
 * Builds association definitions and parameter definitions from an imported device description.
 * Each association element is routed by its exact name to a matching interpreter, and unknown
 * names are skipped. Parameters come from the first firmware version's topology. The system node
 * is walked first as axis 0, named "System", and then each axis node as Axis1, Axis2 and so on.
 * Each data instance is expanded over its component indices and, for arrays, over its elements.
 * One shared dictionary collects active-to-prepared address pairs while parameters are created;
 * once all exist, duplicate addresses are rejected and each prepared parameter is given a
 * reference attribute listing its active addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13.Associations;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;


namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    { 
        /// <summary>
        /// Returns null when the importer yields no association list, otherwise a list that may be
        /// empty. Names are compared with exact, case-sensitive string equality, elements whose
        /// name matches no branch are ignored, and null results from an interpreter are dropped
        /// rather than reported.
        /// </summary>
        private IEnumerable<IAssociationDefinition> ParseAllAssociations(XMLImporterXSD0_13 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var result = new List<IAssociationDefinition>();

            var xmlAssociationDefinitions = importer.GetAssociations();

            if(xmlAssociationDefinitions != null)
            {
                foreach(var xmlAssociationDefinition in xmlAssociationDefinitions)
                {
                    // Each interpreter takes a different subset of the inputs, so a new
                    // association kind needs its own branch that passes the arguments its
                    // interpreter expects.
                    if(xmlAssociationDefinition.AssociationName == "RecordSetTransitionDescription")
                    {
                        var association = RecordSetTransitionsDescriptionInterpreterXSD0_13.CreateAssociation(xmlAssociationDefinition, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if(association != null)
                        {
                            result.Add(association);
                        }
                    }
                    else if(xmlAssociationDefinition.AssociationName == "RecordSetTypeToMethodDescription")
                    {
                        var association = RecordSetsDescriptionInterpreterXSD0_13.CreateAssociation(xmlAssociationDefinition, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if(association != null)
                        {
                            result.Add(association);
                        }
                    }
                    else if(xmlAssociationDefinition.AssociationName == "RecordSetTypeToGroupDescription")
                    {
                        var association = RecordSetGroupsDescriptionInterpreterXSD0_13.CreateAssociation(xmlAssociationDefinition, translationCsvInterpreters, engpXmlInterpretedObjectProvider);
                        if(association != null)
                        {
                            result.Add(association);
                        }
                    }
                    else if(xmlAssociationDefinition.AssociationName == "TraceSignalCommonListDescription")
                    {
                        var association = TraceSignalCommonListDescriptionInterpreterXSD0_13.CreateAssociation(xmlAssociationDefinition, translationCsvInterpreters);
                        if(association != null)
                        {
                            result.Add(association);
                        }
                    }
                    else if(xmlAssociationDefinition.AssociationName == "CompatibilityFlagsDescription")
                    {
                        var association = CompatibilityFlagsDescriptionInterpreterXSD0_13.CreateAssociation(xmlAssociationDefinition, engpXmlInterpretedObjectProvider);
                        if(association != null)
                        {
                            result.Add(association);
                        }
                    }
                }

                return result;
            }

            // Callers can tell an absent association list (null) from one with no usable entries
            // (empty list).
            return null;
        }

        /// <summary>
        /// Returns null when the importer has no firmware versions, and an empty list when the
        /// collection exists but is empty. Any inconsistency found after creation, such as
        /// duplicate addresses or an unresolved prepared parameter, throws
        /// ProductDefinitionInterpretException and discards everything built so far.
        /// </summary>
        private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterXSD0_13 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();

            if(firmwareVersions == null)
            {
                return null;
            }

            var result = new List<IParameterDefinition>();


            // Only the first firmware version is interpreted; any further entries are ignored.
            var firmwareVersion = firmwareVersions.FirstOrDefault();

            if(firmwareVersion == null)
            {
                // As FirmwareVersions is optional we have to return an empty list
                return result;
            }

            /*
            * Create parameter address mapping
            */
            Dictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary = new Dictionary<IParameterAddress, IParameterAddress>();


            // Every data instance is resolved against these two collections by id, so both must
            // contain all ids the topology references.
            var definition = importer.GetDataItems();
            var components = importer.GetComponents();

            // Axis id 0 is reserved for the system node; axis nodes are numbered from 1.
            ushort axisId = 0;

            // Topology and SystemNode are dereferenced without null checks, so a firmware version
            // without them throws here.
            var systemDataList = firmwareVersion.Topology.SystemNode.DataList;

            string axisName = "System";
            if(systemDataList?.DataInstance != null)
            {
                foreach(var dataInstance in systemDataList.DataInstance)
                {
                    // Single throws when no data item or more than one has the instance's id.
                    // SingleOrDefault gives a null component when none matches and throws on
                    // duplicate component ids.
                    var xmlDefinition = definition.Single(x => x.Id == dataInstance.Id);
                    var xmlComponent = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                    result.AddRange(GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponent, axisId, axisName));
                }
            }

            // After the system node, axisId becomes 1, so the first axis node is named "Axis1".
            // The id still advances for axis nodes without data, so numbering follows node
            // position.
            axisId++;
            // AxisNodeList is read directly, so a missing list throws rather than meaning "no
            // axes".
            for(uint indexer = 0; indexer < firmwareVersion.Topology.AxisNodeList.Length; indexer++)
            {
                string axisNumber = $"Axis{axisId}";

                var axisDataList = firmwareVersion.Topology.AxisNodeList[indexer].DataList;

                if(axisDataList?.DataInstance != null)
                {
                    foreach(var dataInstance in axisDataList.DataInstance)
                    {
                        var xmlDefinition = definition.Single(x => x.Id == dataInstance.Id);
                        var xmlComponent = components.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                        result.AddRange(GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponent, axisId, axisNumber));
                    }
                }

                axisId++;
            }


            // Address equality decides duplicates. For example, if the same data instance id
            // appears twice in one node, two parameters share an address and the whole parse
            // fails.
            var duplicated = result.Select(x => x.Address).Distinct().Count() != result.Count;

            if(duplicated)
            {
                throw new ProductDefinitionInterpretException("Parameter is defined twice");
            }


            // Create reference from active to prepared parameter
            using(var mappings = activeToPreparedParameterAddressDictionary.ToLookup(x => x.Value, y => y.Key).GetEnumerator())
                while(mappings.MoveNext())
                {
                    // The lookup is keyed by the dictionary's values (prepared addresses) and
                    // groups its keys (active addresses). For example, entries A1→P and A2→P give
                    // one group P containing [A1, A2].
                    var parameterAddressMapping = mappings.Current;

                    // Despite the variable name, this list holds the group's active addresses,
                    // which become the payload of the reference attribute.
                    var preparedParameterAddresses = parameterAddressMapping.ToList();
                    var preparedParameter = result.FirstOrDefault(x => Equals(x.Address, parameterAddressMapping.Key));

                    if(preparedParameterAddresses == null)
                    {
                        throw new ProductDefinitionInterpretException("no active parameters found.");
                    }

                    // Thrown when some active parameter points at a prepared address for which no
                    // parameter was created, for example because creation failed and was only
                    // logged. The attribute below is attached only when the result is the concrete
                    // ParameterDefinition class; other implementations are passed over silently.
                    if(preparedParameter == null)
                    {
                        throw new ProductDefinitionInterpretException("no prepared parameter found.");
                    }

                    (preparedParameter as Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.ParameterDefinition)?.AddAdditionalPropertyDefinitionAttribute(
                        new ReferencedParameterActiveValueDefinitionAttribute(preparedParameterAddresses));
                }

            return result;
        }

        /// <summary>
        /// Expands one data instance into parameters for each component index. For an
        /// index-selective definition, only the listed ValidIndex values are used; otherwise
        /// ComponentCount supplies a start index and a count for a contiguous range.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance dataInstance, ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName)
        {
            var result = new List<IParameterDefinition>();

            // The as-cast yields null both when there is no instance definition and when it is a
            // different kind, so both cases take the contiguous-range branch.
            var xmlInstanceDefinition = dataInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;

            if(xmlInstanceDefinition != null)
            {
                // Only the explicitly defined indices are used
                var indexer =  xmlInstanceDefinition.ValidIndex;
                // A selective definition without any ValidIndex entries produces no parameters.
                if(indexer == null)
                {
                    return result;
                }
                foreach(var index in indexer)
                {
                    result.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisId, axisName, (ushort)index.Index));
                }
            }
            else
            {
                // ComponentCount returns the number of indices and sets index0 to the first one,
                // based on whatever item the instance definition carries.
                var indexCount = ComponentCount(dataInstance.InstanceDefinition?.Item, out var index0);
                // The sum index0 + indexCount is computed after promotion past ushort, so it does
                // not wrap. The second condition stops the loop if indexer wraps: with index0 =
                // 65534 and a count of 3, indices 65534 and 65535 are produced, then indexer wraps
                // to 0, fails the check, and the loop ends.
                for(ushort indexer = index0; indexer < index0 + indexCount && indexer >= index0; indexer++)
                {
                    result.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, dataInstance, xmlComponentDefinition, axisId, axisName, indexer));
                }
            }

            return result;
        }

        /// <summary>
        /// Creates the parameters for one component index: a single parameter for scalars and
        /// strings, or one per element for arrays. Creation failures are logged and skipped, not
        /// thrown.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinitionsForSingleEntry(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance, ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName, ushort indexer)
        {
            // The component address is resolved once and shared by every array element created
            // below.
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);

            var parameterDefinitions = new List<IParameterDefinition>();

            var dataTypeDefinition = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDefinition.DataTypeName);
            // String-typed instances always produce one parameter, even when ArraySize is set
            // above 1.
            bool isString = dataTypeDefinition.Type == typeof(string);

            // One parameter is built when ArraySize is unspecified or at most 1; otherwise, for
            // example with ArraySize 4 and a non-string type, four parameters are built with
            // element indices 0 to 3.
            if((!xmlInstance.ArraySizeSpecified || xmlInstance.ArraySize <= 1) || isString)
            {
                var parameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, isString, null, false);
                if(parameterDefinition != null)
                {
                    parameterDefinitions.Add(parameterDefinition);
                }
                else
                {
                    // A null result is only logged, so the parameter is missing from later steps
                    // such as the duplicate check and the active/prepared reference mapping. The
                    // P{axis}.{id}.{index} text identifies the entry.
                    Logger.LogError($"Parameter in component: {componentAddress}, P{axisId}.{xmlInstance.Id}.{indexer}: {xmlDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                }
            }
            else
            {
                // Each element passes its position as the element index and the array flag set to
                // true, and isString false, which holds here because strings take the branch
                // above.
                for(ushort instancer = 0; instancer < xmlInstance.ArraySize; instancer++)
                {
                    var parameterDefinition = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, xmlInstance, dataTypeDefinition, componentAddress, axisId, indexer, false, instancer , true);
                    if(parameterDefinition != null)
                    {
                        parameterDefinitions.Add(parameterDefinition);
                    }
                    else
                    {
                        // The message is identical for every failing element and does not include
                        // the element index.
                        Logger.LogError($"Parameter in component: {componentAddress}, P{axisId}.{xmlInstance.Id}.{indexer}: {xmlDefinition.Name}, with type {dataTypeDefinition.Name}, could not be created");
                    }
                }
            }

            return parameterDefinitions;
        }

        /// <summary>
        /// Appends default-value attributes to the given list. Without a physical quantity, a plain
        /// default value is added. With one, the default is either plain or wrapped in a scalar
        /// quantity default keyed by the default unit, and a quantity link always follows. A
        /// default-unit attribute is added whenever a unit is given.
        /// </summary>
        private static void AddCommonAttributesForNonNumericParameters(List<IPropertyDefinitionAttribute> propertyDefinitionAttributes, IDataTypeDefinition dataTypeDefinition,
            IPhysicalQuantityDefinition physicalQuantity, IPhysicalUnitDefinition defaultUnitDefinition, object defaultValue)
        {
            if(physicalQuantity == null)
            {
                // Even on this branch, a non-null default unit still produces a default-unit
                // attribute below, though no quantity link is added.
                propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
            }
            else
            {
                // With a physical quantity, the default value is stored under the default unit,
                // or as is when no unit symbol matched, and a link to the quantity is added next
                // to it.
                propertyDefinitionAttributes.Add(defaultUnitDefinition == null ? new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue) :
                                                 new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type,
                                                 new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>()
                                                 {
                                                    {defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type,defaultValue)}
                                                 }));

                // The link is added whether or not a default unit was found.
                propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
            }

            // This check is independent of the quantity branch above, so a unit can be recorded
            // without a linked physical quantity.
            if(defaultUnitDefinition != null)
            {
                propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
            }
        }
    }
}
