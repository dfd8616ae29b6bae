/*
 * Builds method and diagnosis definitions from the first firmware version returned by the
 * importer. Each parser walks the system node as axis 0 and then each axis node as axis 1, 2 and
 * so on. It matches every listed instance to exactly one common definition and to at most one
 * component. It then expands the instance into one definition per instance index. Methods pass
 * through GetMethodDefinitions and then GetMethodDefinition, which combine translations, access
 * rights, tool group and parameters under a method address made of axis, method id and indexer.
 * Both parsers reject the result when two definitions have equal addresses.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    /// <summary>
    /// Class for creating <see cref="IProductDefinition" /> from an Zallevia MotorcontrollerDescription XSD v0.11 xml files (+ auxiliary files) and wrap it to Engp stuff. 
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns null when the importer gives no firmware version list, and an empty list when
        /// that list has no entries. Otherwise it returns one definition per method instance and
        /// index. It throws when an instance id has no matching common item or several, or when two
        /// definitions end up with equal addresses.
        /// </summary>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(XMLImporterXSD0_11 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // methods are only defined in the first firmware versions, following firmware versions should have no method definitions, so only the information in the first is regarded
            var firmwareVersions = importer.GetFirmwareVersions();
            // A null list yields null, unlike the empty list returned below when the list exists
            // but is empty, so callers see two different "nothing" results.
            if (firmwareVersions == null)
            {
                return null;
            }

            var methodDefinitions = new List<IMethodDefinition>();
            var firmwareVersion = firmwareVersions.FirstOrDefault();

            if (firmwareVersion == null)
            {
                // can only import methods if we have at least the actual firmware version defined
                return methodDefinitions;
            }

            var commonMethodDefinitions = importer.GetMethodItems();
            var componentDefinitions = importer.GetComponents();
            // Axis id 0 is reserved for the system node, so axis nodes are numbered from 1.
            ushort currentAxis = 0;

            //Iterating over System Topology Nodes
            if (firmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
            {
                var axisName = "System";
                foreach (var methodInstance in firmwareVersion.Topology.SystemNode.MethodList.MethodInstance)
                {
                    // Single throws when no common method item, or more than one, has the
                    // instance's id. The component lookup instead yields null when nothing
                    // matches, and throws only if several components share the id.
                    var xmlDefinition = commonMethodDefinitions.Single(x => x.Id == methodInstance.Id);
                    var componentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
                    methodDefinitions.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, methodInstance, componentDefinition, currentAxis, axisName));
                }
            }

            // Moves past the system node's id even when the system node lists no methods, so the
            // first axis node is always axis 1.
            currentAxis++;

            //Iterating over Axis Nodes
            for (uint axisNodeIndex = 0; axisNodeIndex < firmwareVersion.Topology.AxisNodeList.Length; axisNodeIndex++)
            {
                if (firmwareVersion.Topology.AxisNodeList[axisNodeIndex].MethodList?.MethodInstance != null)
                {
                    // The name follows the axis id, not the array index: the node at index 0 is
                    // "Axis1".
                    var axisName = "Axis" + currentAxis;

                    foreach (var methodInstance in firmwareVersion.Topology.AxisNodeList[axisNodeIndex].MethodList.MethodInstance)
                    {
                        var xmlDefinition = commonMethodDefinitions.Single(x => x.Id == methodInstance.Id);
                        var componentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);
                        methodDefinitions.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, methodInstance, componentDefinition, currentAxis, axisName));
                    }
                }

                // Incremented for every axis node, including ones without methods, so numbering
                // follows node position. If node 1 has no methods, node 2 is still axis 3 and
                // named "Axis3".
                currentAxis++;
            }

            // Relies on the address type's equality. Two instances that yield the same axis,
            // method id and indexer shrink the distinct count and abort the whole parse.
            if (methodDefinitions.Select(x => x.Address).Distinct().Count() != methodDefinitions.Count)
            {
                throw new ProductDefinitionInterpretException("Method is defined twice");
            }

            return methodDefinitions;
        }

        private IEnumerable<IMethodDefinition> GetMethodDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlDefinition, MethodInstance methodInstance, ComponentDefinition componentDefinition, ushort axisId, string axisName)
        {
            // GetMethodDefinition adds a tool group attribute only when this result is not null.
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(methodInstance.ToolGroupId);

            // Right and role ids are converted to uint and the roles are grouped per right. A
            // right listed with several roles keeps all of them, which lets the Execute lookup
            // below detect duplicates.
            var methodAccessList = methodInstance.MethodAccessList?
                .ToLookup(x => Convert.ToUInt32(x.MethodRightId), x => Convert.ToUInt32(x.RoleId));

            // The lookup is keyed by the right id, so this picks the role granted the Execute
            // right. SingleOrDefault throws if two roles carry Execute, and yields 0 when none
            // does. When the method instance has no access list, methodAccessList is null and this
            // line also yields 0.
            var lowestExecuteRole = methodAccessList?[(uint)MethodAccessRight.Execute].SingleOrDefault() ?? 0;
            var blockTransferPossible = methodInstance.BlockTransferPossible;

            // The key is "M" followed by the method id, for example id 7 gives "M7". For each
            // language, the lookup holds the entry taken from every interpreter of that language.
            // When no interpreter list is passed, this stays null and all translation handling
            // below is skipped.
            var methodTranslations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.MethodTranslations[$"M{xmlDefinition.Id}"]);
            // For each language, only the first interpreter's first translation item supplies
            // input parameter translations. Other interpreters of the same language are ignored.
            var arguments = GetInputOutputParameters(methodTranslations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.InputVarTranslationItems),
                engpXmlInterpretedObjectProvider,
                xmlDefinition.InputDefinitionList,
                methodInstance.Input?.InputOutputData);
            // Output parameters use the same first-interpreter, first-item rule, but read the
            // output variable translations.
            var returnValues = GetInputOutputParameters(methodTranslations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.OutputVarTranslationItems),
                engpXmlInterpretedObjectProvider,
                xmlDefinition.OutputDefinitionList,
                methodInstance.Output?.InputOutputData);

            var iMethodDefinitions = new List<IMethodDefinition>();

            // Both texts start from the XML defaults and gain one appended translation per
            // language group. The finished strings are shared by every indexed definition created
            // below.
            var nameBuilder = new StringBuilder(xmlDefinition.Name);
            var descriptionBuilder = new StringBuilder(xmlDefinition.Description);
            if (methodTranslations != null)
            {
                foreach (var translation in methodTranslations)
                {
                    // A language group or translation entry with no items gives a null item, so a
                    // null name and description are passed on for that language.
                    var firstTranslation = translation.FirstOrDefault();

                    var methodTranslationItem = firstTranslation?.FirstOrDefault();

                    nameBuilder.AppendTranslationToBuilder(translation.Key, methodTranslationItem?.Name);
                    descriptionBuilder.AppendTranslationToBuilder(translation.Key, methodTranslationItem?.Description);
                }
            }

            // Selective instances create definitions only for the listed indices. A missing index
            // list yields an empty result, so the method contributes nothing for this node.
            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective instanceIndexSelective)
            {
                if (instanceIndexSelective.ValidIndex == null)
                {
                    return iMethodDefinitions;
                }

                // Every index reuses the same name, description, parameters, tool group and
                // execute role. Only the indexer, and therefore the addresses, differ.
                foreach (var index in instanceIndexSelective.ValidIndex)
                {
                    iMethodDefinitions.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider,
                        componentDefinition, xmlDefinition.Id, (LocalizedString)nameBuilder.ToString(), (LocalizedString)descriptionBuilder.ToString(), toolGroupDefinition, lowestExecuteRole, blockTransferPossible, arguments, returnValues, axisId, axisName, (ushort) index.Index));
                }
            }
            else
            {
                // ComponentCount receives the instance definition item, or null when there is
                // none. It returns how many consecutive indices to create and sets the first one.
                // For example, startIndex 1 and counter 3 produce indexers 1, 2 and 3.
                var counter = ComponentCount(methodInstance.InstanceDefinition?.Item, out var startIndex);

                // The comparison is done in int, so the ushort loop variable can wrap around if
                // startIndex + counter goes above 65535; the loop stops once i wraps below startIndex.
                for (ushort i = startIndex; i < startIndex + counter && i >= startIndex; i++)
                {
                    iMethodDefinitions.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider,
                        componentDefinition, xmlDefinition.Id, (LocalizedString)nameBuilder.ToString(), (LocalizedString)descriptionBuilder.ToString(), toolGroupDefinition, lowestExecuteRole, blockTransferPossible, arguments, returnValues, axisId, axisName, i));
                }
            }

            return iMethodDefinitions;
        }

        private IMethodDefinition GetMethodDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ComponentDefinition componentDefinition, uint methodId, LocalizedString name, LocalizedString description, IToolGroupDefinition toolGroupDefinition,
            uint lowestExecuteRole, bool supportsBlockTransfer, IEnumerable<IMethodParameterDefinition> arguments, IEnumerable<IMethodParameterDefinition> returnValues, ushort axisId, string axisName, ushort indexer)
        {
            // The component address receives the same axis and indexer as the method address, and
            // uses the caller's dictionary.
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, componentDefinition, axisId, axisName, indexer);
            // ParseAllMethodDefinitions checks this address for duplicates. For example, a method
            // with id 12 on the system node at indexer 0 gets axis 0, method id 12 and indexer 0.
            var methodAddress = new EngpXmlMethodAddress(axisId, methodId, indexer);

            var attributes = new List<IPropertyDefinitionAttribute>();

            if (toolGroupDefinition != null)
            {
                attributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            // Runs for every method, even when no role holds Execute. In that case
            // lowestExecuteRole is 0, and the restriction is looked up for role index 0.
            var roleDefinition = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);
            attributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(roleDefinition));
            // The type name is fully qualified and built with the attribute list prepared above.
            var methodDefinition = new Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition.MethodDefinition(methodAddress,
                name,
                description,
                componentAddress,
                supportsBlockTransfer,
                arguments,
                returnValues,
                attributes);

            return methodDefinition;
        }

        /// <summary>
        /// Follows the same rules as ParseAllMethodDefinitions for null and empty firmware lists,
        /// exact id matching and duplicate addresses. It also passes the diagnosis information JSON
        /// results to GetDiagnosisDefinitions.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(XMLImporterXSD0_11 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // diagnosis are only defined in the first firmware versions, following firmware versions should have no diagnosis definitions, so only the information in the first is regarded
            var firmwareVersions = importer.GetFirmwareVersions();
            if (firmwareVersions == null)
            {
                return null;
            }

            var diagnosisDefinitions = new List<IDiagnosisDefinition>();
            var firmwareVersion = firmwareVersions.FirstOrDefault();

            if (firmwareVersion == null)
            {
                // can only import diagnosis if we have at least the actual firmware version defined
                return diagnosisDefinitions;
            }

            // These are the common diagnosis items that each topology instance refers to by id.
            var commonDiagnosisDefinitions = importer.GetDiagnosisItems();
            var componentDefinitions = importer.GetComponents();
            // The system node is axis 0, so the axis numbering matches the method numbering.
            ushort currentAxis = 0;

            if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                var axisName = "System";
                foreach (var diagnosisInstance in firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Single throws unless exactly one common diagnosis item has the instance's
                    // id. A missing component yields null instead.
                    var xmlDiagnosisDefinition = commonDiagnosisDefinitions.Single(x => x.Id == diagnosisInstance.Id);
                    var componentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                    diagnosisDefinitions.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, currentAxis, axisName));
                }
            }

            // Incremented whether or not the system node has diagnoses, so axis nodes start at 1.
            currentAxis++;

            for (uint axisNodeIndex = 0; axisNodeIndex < firmwareVersion.Topology.AxisNodeList.Length; axisNodeIndex++)
            {
                if (firmwareVersion.Topology.AxisNodeList[axisNodeIndex].DiagnosisList?.DiagnosisInstance != null)
                {
                    // The name uses the axis id, so the node at index 0 is "Axis1".
                    var axisName = "Axis" + currentAxis;

                    foreach (var diagnosisInstance in firmwareVersion.Topology.AxisNodeList[axisNodeIndex].DiagnosisList.DiagnosisInstance)
                    {
                        var xmlDiagnosisDefinition = commonDiagnosisDefinitions.Single(x => x.Id == diagnosisInstance.Id);
                        var componentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                        diagnosisDefinitions.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, currentAxis, axisName));
                    }
                }

                // Counting every axis node keeps the diagnosis axis ids identical to the method
                // axis ids for the same node.
                currentAxis++;
            }

            // Equal diagnosis addresses make the distinct count smaller than the list, so the
            // parse fails instead of returning duplicates.
            if (diagnosisDefinitions.Select(x => x.Address).Distinct().Count() != diagnosisDefinitions.Count)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return diagnosisDefinitions;
        }
    }
}
