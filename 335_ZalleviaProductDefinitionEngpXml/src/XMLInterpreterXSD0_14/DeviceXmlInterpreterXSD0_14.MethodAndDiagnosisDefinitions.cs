/*
 * Turns the method and diagnosis entries of an XML device description into definition objects.
 * GetMethodDefinitions works out a method's tool group, execute role, translated name and
 * description, and parameter lists once. It then calls GetMethodDefinition for each instance
 * index, so the instances share those values and differ only in indexer and component address.
 * ParseAllDiagnosisDefinitions walks the first firmware version's topology, the system node first
 * and then each axis node, matching each diagnosis instance to its definition and component before
 * passing it to GetDiagnosisDefinitions. Both paths pass the shared component address dictionary
 * along, so component addresses are created or reused there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns one method definition per instance index. The list is empty when an
        /// index-selective instance definition has no valid indexes.
        /// </summary>
        private IEnumerable<IMethodDefinition> GetMethodDefinitions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress>
                componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlMethodDefinition,
            MethodInstance xmlMethodInstance,
            ComponentDefinition componentDefinition,
            ushort axisId,
            string axisName)
        {
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlMethodInstance.ToolGroupId);
            // Groups role ids by method right id. When the access list is null the lookup is null
            // and the execute role falls back to 0.
            var methodRightIdLookup = xmlMethodInstance.MethodAccessList
                ?.ToLookup(
                    x => Convert.ToUInt32(x.MethodRightId),
                    y => Convert.ToUInt32(y.RoleId));
            // Only right id 1 is read. SingleOrDefault throws if it maps to more than one role,
            // and a missing entry gives 0; for example, entries (right 1, role 3) and (right 2,
            // role 5) give 3.
            var lowestExecuteRole = methodRightIdLookup?[1u].SingleOrDefault() ?? 0;

            var supportsBlockTransfer = xmlMethodInstance.BlockTransferPossible;

            // For each language, takes the method's translation entry keyed by "M" plus the method
            // id, for example "M42" for id 42.
            var translationItems = translationCsvInterpreters?.ToLookup(
                x => x.Language,
                y => y.MethodTranslations[$"M{xmlMethodDefinition.Id}"]);

            // The parameter lists are built once here and reused for every instance below. The
            // translation lookup is rekeyed by language to the input-variable items, and below to
            // the output-variable items.
            var inputParameterDefinitions = GetInputOutputParameters(
                translationItems?.ToLookup(
                    x => x.Key,
                    x => x.FirstOrDefault()
                        ?.FirstOrDefault()
                        ?.InputVarTranslationItems), engpXmlInterpretedObjectProvider,
                xmlMethodDefinition.InputDefinitionList, xmlMethodInstance.Input?.InputOutputData);
            var outputParameterDefinitions = GetInputOutputParameters(
                translationItems?.ToLookup(
                    x => x.Key,
                    x => x.FirstOrDefault()
                        ?.FirstOrDefault()
                        ?.OutputVarTranslationItems), engpXmlInterpretedObjectProvider,
                xmlMethodDefinition.OutputDefinitionList, xmlMethodInstance.Output?.InputOutputData);

            var methodDefinitions = new List<IMethodDefinition>();

            // Name and description start from the XML text, and each language's translation is
            // appended through AppendTranslationToBuilder.
            var contentNameBuilder = new StringBuilder(xmlMethodDefinition.Name);
            var contentDescriptionBuilder = new StringBuilder(xmlMethodDefinition.Description);

            if (translationItems != null)
            {
                foreach (var translationItem in translationItems)
                {
                    // For a language that appears in several interpreters, only the first
                    // interpreter's first item is used. When there is no item, null is passed for
                    // that language.
                    var methodTranslationItem = translationItem.FirstOrDefault()?.FirstOrDefault();
                    contentNameBuilder.AppendTranslationToBuilder(translationItem.Key, methodTranslationItem?.Name);
                    contentDescriptionBuilder.AppendTranslationToBuilder(translationItem.Key,
                        methodTranslationItem?.Description);
                }
            }
            
            // Only an index-selective instance definition is recognised by its type; any other
            // item, or none, goes to ComponentCount.
            var instanceDefinitionInstanceIndexSelective =
                xmlMethodInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;

            if (instanceDefinitionInstanceIndexSelective != null)
            {
                var validIndizes = instanceDefinitionInstanceIndexSelective.ValidIndex;

                if (validIndizes is null)
                {
                    return methodDefinitions;
                }

                // Each valid index is cast to ushort and becomes the indexer of its own
                // definition, with the same shared name, description, role and parameters.
                foreach (var validIndex in validIndizes)
                {
                    methodDefinitions.Add(
                        GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary,
                            engpXmlInterpretedObjectProvider, componentDefinition, xmlMethodDefinition.Id,
                            contentNameBuilder.ToString(), contentDescriptionBuilder.ToString(), toolGroupDefinition,
                            lowestExecuteRole, supportsBlockTransfer, inputParameterDefinitions,
                            outputParameterDefinitions, axisId, axisName, (ushort) validIndex.Index)
                    );
                }
            }
            else
            {
                // ComponentCount returns the number of instances and, through componentIndex, the
                // first index.
                var componentCount = ComponentCount(xmlMethodInstance.InstanceDefinition?.Item, out var componentIndex);

                // The end bound is summed in int, while index++ wraps at the maximum of its type;
                // the second condition stops the loop at that wrap. With a ushort start of 65534
                // and a count of 5, indexes 65534 and 65535 are produced, then index becomes 0 and
                // the loop ends.
                for (var index = componentIndex; index < componentIndex + componentCount && index >= componentIndex; index++)
                {
                    methodDefinitions.Add(
                        GetMethodDefinition(
                            translationCsvInterpreters, componentAddressDictionary,
                            engpXmlInterpretedObjectProvider, componentDefinition, xmlMethodDefinition.Id,
                            contentNameBuilder.ToString(), contentDescriptionBuilder.ToString(), toolGroupDefinition,
                            lowestExecuteRole, supportsBlockTransfer, inputParameterDefinitions,
                            outputParameterDefinitions, axisId, axisName, index));
                }
            }

            return methodDefinitions;
        }

        /// <summary>
        /// Builds the definition for a single instance. The component address comes from
        /// GetOrCreateComponentAddress with the shared dictionary, and the method address combines
        /// axis id, method id and indexer.
        /// </summary>
        private IMethodDefinition GetMethodDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ComponentDefinition xmlComponentDefinition,
            uint methodId,
            LocalizedString name,
            LocalizedString description,
            IToolGroupDefinition toolGroupDefinition,
            uint lowestExecuteRole,
            bool supportsBlockTransfer,
            IEnumerable<IMethodParameterDefinition> arguments,
            IEnumerable<IMethodParameterDefinition> returnValues,
            ushort axisId,
            string axisName,
            ushort indexer)
        {
            var componentAddress =
                GetOrCreateComponentAddress(
                    translationCsvInterpreters,
                    componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);

            var address = new EngpXmlMethodAddress(axisId, methodId, indexer);
        
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

            // The tool group attribute is added only when a tool group was found. The execute role
            // restriction below is always added.
            if (toolGroupDefinition != null)
            {
                additionalAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            // Role definitions come from the provider for the lowest role index, so role 0 from a
            // missing access entry also goes through this lookup.
            var roleDefinitions = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);
            additionalAttributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(roleDefinitions));

            return new MethodDefinition(address, name, description, componentAddress, supportsBlockTransfer, arguments,
                returnValues, additionalAttributes);
        }

        /// <summary>
        /// Returns null when the importer gives no firmware version list and an empty list when
        /// that list is empty. Otherwise it collects diagnosis definitions for the system node and
        /// every axis node of the first firmware version only.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(
            XMLImporterXSD0_14 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();

            if (firmwareVersions == null)
            {
                return null;
            }

            var diagnosisDefinitions = new List<IDiagnosisDefinition>();

            var firmwareVersion = firmwareVersions.FirstOrDefault();

            if (firmwareVersion == null)
            {
                return diagnosisDefinitions;
            }

            var definedDiagnosisItems =
                importer.GetDiagnosisItems();

            var systemComponents = importer.GetComponents();

            // Numbers the nodes: 0 for the system node, then 1, 2 and so on for the axis nodes in
            // list order. It is passed on with each node name.
            ushort componentIndex = 0;

            if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                var nodeName = "System";
                foreach (var diagnosisInstance in firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Single throws unless exactly one defined diagnosis item has the instance id.
                    // The component lookup gives null when none matches and throws on duplicates.
                    var xmlDiagnosisDefinition =
                        definedDiagnosisItems.Single(x => x.Id == diagnosisInstance.Id);

                    var componentDefinition =
                        systemComponents.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                    var definitionsForThisInstance = GetDiagnosisDefinitions(
                        translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary,
                        engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition,
                        componentIndex, nodeName);
                    diagnosisDefinitions.AddRange(definitionsForThisInstance);
                }
            }

            // Runs even when the system node has no diagnosis list, so the first axis node always
            // gets index 1.
            componentIndex++;

            for (uint axisNodeIndex = 0;
                axisNodeIndex < firmwareVersion.Topology.AxisNodeList.Length;
                axisNodeIndex++)
            {
                if (firmwareVersion.Topology.AxisNodeList[axisNodeIndex].DiagnosisList?.DiagnosisInstance != null)
                {
                    // The node name carries the same number as componentIndex, for example "Axis1"
                    // for the first axis node.
                    var nodeName = "Axis" + componentIndex;

                    foreach (var xmlDiagnosisInstance in firmwareVersion.Topology.AxisNodeList[axisNodeIndex]
                        .DiagnosisList.DiagnosisInstance)
                    {
                        var xmlDiagnosisDefinition =
                            definedDiagnosisItems.Single(x => x.Id == xmlDiagnosisInstance.Id);

                        var componentDefinition =
                            systemComponents.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                        var definitionsForThisInstance = GetDiagnosisDefinitions(
                            translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary,
                            engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, xmlDiagnosisInstance,
                            componentDefinition, componentIndex, nodeName);
                        diagnosisDefinitions.AddRange(definitionsForThisInstance);
                    }
                }

                // Increments for every axis node, including those without diagnoses, so names stay
                // tied to list position. For example, the third axis node is "Axis3" even if the
                // first two have no list.
                componentIndex++;
            }

            // Duplicates are judged by the address type's equality. Any repeated address across
            // all nodes aborts the whole parse with an exception instead of returning partial
            // results.
            if (diagnosisDefinitions.Select(x => x.Address).Distinct().Count() != diagnosisDefinitions.Count)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return diagnosisDefinitions;
        }
    }
}
