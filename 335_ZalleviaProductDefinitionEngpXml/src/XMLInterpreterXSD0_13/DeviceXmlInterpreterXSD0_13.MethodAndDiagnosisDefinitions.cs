/*
 * Turns the device XML's method and diagnosis entries into definition objects, one per addressed
 * instance. GetMethodDefinitions works out the data that all instances of one method share, then
 * calls GetMethodDefinition once for each instance index. That shared data is the tool group, the
 * lowest execute role, the block transfer flag, the translated name and description, and the input
 * and output parameters. GetMethodDefinition then builds the address and attributes for that
 * index. ParseAllDiagnosisDefinitions walks the first firmware version's topology, the system node
 * first and then each axis node, and rejects the result when two diagnoses share an address.
 * Component addresses are created or reused through the shared componentAddressDictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JetBrains.Annotations;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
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

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns one method definition per instance index, or an empty list when an
        /// index-selective instance definition lists no valid indices.
        /// </summary>
        private IEnumerable<IMethodDefinition> GetMethodDefinitions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlDefinition,
            MethodInstance methodInstance,
            ComponentDefinition componentDefinition,
            ushort axisId, string axisName
        )
        {
            var toolGroupDefinition =
                engpXmlInterpretedObjectProvider.GetToolGroupDefinition(methodInstance.ToolGroupId);
            var methodAccessLookup = methodInstance.MethodAccessList?.ToLookup(
                x => Convert.ToUInt32(x.MethodRightId),
                x => Convert.ToUInt32(x.RoleId));
            // The single role id listed under method right 1 becomes lowestExecuteRole. A missing
            // access list and a list without right 1 both give 0. More than one role under right 1
            // makes SingleOrDefault throw.
            var lowestExecuteRole = methodAccessLookup?[1].SingleOrDefault() ?? 0u;
            var supportsBlockTransfer = methodInstance.BlockTransferPossible;

            // Groups, per language, each interpreter's translation entry keyed "M" plus the method
            // id; for Id 42 the key is "M42".
            var translationLookup = translationCsvInterpreters?.ToLookup(x => x.Language,
                y => y.MethodTranslations[$"M{xmlDefinition.Id}"]);
            // Per language, only the first interpreter's first translation supplies the variable
            // items. The parameters are built once and passed unchanged to every instance below.
            var inputParameters = GetInputOutputParameters(translationLookup?.ToLookup(x => x.Key,
                    x => x.FirstOrDefault()?.FirstOrDefault()?.InputVarTranslationItems),
                engpXmlInterpretedObjectProvider, xmlDefinition.InputDefinitionList,
                methodInstance.Input?.InputOutputData);
            var outputParameters = GetInputOutputParameters(translationLookup?.ToLookup(x => x.Key,
                    x => x.FirstOrDefault()?.FirstOrDefault()?.OutputVarTranslationItems),
                engpXmlInterpretedObjectProvider, xmlDefinition.OutputDefinitionList,
                methodInstance.Output?.InputOutputData);

            var methodDefinitionList = new List<IMethodDefinition>();
            // Starts from the XML name and description, appends one translation per language, and
            // reuses the finished strings for every instance.
            var name = new StringBuilder(xmlDefinition.Name);
            var description = new StringBuilder(xmlDefinition.Description);
            if (translationLookup != null)
            {
                foreach (var entry in translationLookup)
                {
                    // A language without a translation still calls the append helper, passing null
                    // name and description.
                    var translation = entry.FirstOrDefault()?.FirstOrDefault();
                    name.AppendTranslationToBuilder(entry.Key, translation?.Name);
                    description.AppendTranslationToBuilder(entry.Key, translation?.Description);
                }
            }

            // possible ranges are specified in xml, or determined by compontent count
            var instanceDefinition = methodInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;
            if (instanceDefinition != null)
            {
                // A selective definition without valid indices yields no methods; it does not fall
                // back to the component count.
                if (instanceDefinition.ValidIndex == null)
                {
                    return methodDefinitionList;
                }

                foreach (var instancesDefinitionValidIndex in instanceDefinition.ValidIndex)
                {
                    // Each listed index becomes the indexer of one method address and component
                    // address.
                    methodDefinitionList.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary,
                        engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, name.ToString(),
                        description.ToString(), toolGroupDefinition, lowestExecuteRole, supportsBlockTransfer,
                        inputParameters, outputParameters, axisId, axisName,
                        (ushort)instancesDefinitionValidIndex.Index));
                }
            }
            else
            {
                var componentCount = ComponentCount(methodInstance.InstanceDefinition?.Item,
                    out var firstComponentIndex);
                // The second condition stops the loop if the ushort counter wraps. For example,
                // with first index 65534 and count 5, the loop gives 65534 and 65535, then i wraps
                // to 0, fails i >= first, and the loop ends. With first index 1 and count 3, the
                // indexers are 1, 2 and 3.
                for (ushort i = firstComponentIndex;
                    i < firstComponentIndex + componentCount && i >= firstComponentIndex;
                    i++)
                {
                    methodDefinitionList.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary,
                        engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, name.ToString(),
                        description.ToString(), toolGroupDefinition, lowestExecuteRole, supportsBlockTransfer,
                        inputParameters, outputParameters, axisId, axisName,
                        i));
                }
            }

            return methodDefinitionList;
        }

        /// <summary>
        /// Builds the definition for a single indexer from the values shared across instances.
        /// </summary>
        private IMethodDefinition GetMethodDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ComponentDefinition componentDefinition, uint methodId, LocalizedString name, LocalizedString description,
            IToolGroupDefinition toolGroupDefinition, uint lowestExecuteRole, bool supportsBlockTransfer,
            IEnumerable<IMethodParameterDefinition> arguments, IEnumerable<IMethodParameterDefinition> returnValues, ushort axisId, string axisName,
            ushort indexer)
        {
            // Looks up or adds the component address for this axis and indexer in the shared
            // dictionary.
            var componentAddress =
                GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, componentDefinition,
                    axisId, axisName, indexer);
            // The method address combines axis, method id and indexer, so each instance of one
            // method gets a distinct address.
            var methodAddress = new EngpXmlMethodAddress(axisId, methodId, indexer);
            var methodAdditionalAttribute = new List<IPropertyDefinitionAttribute>();
            // The tool group attribute is added only when the provider returned a definition.
            if (toolGroupDefinition != null)
            {
                methodAdditionalAttribute.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            // The execute role restriction is always attached, even when lowestExecuteRole is 0
            // because the access list is missing.
            var roles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);
            methodAdditionalAttribute.Add(new ExecuteRoleRestrictionDefinitionAttribute(roles));

            return new MethodDefinition(methodAddress, name, description, componentAddress, supportsBlockTransfer,
                arguments, returnValues, methodAdditionalAttribute);
        }

        /// <summary>
        /// Returns null when the importer reports no firmware versions, and an empty list when the
        /// first entry is null. Later firmware versions are not read. The nullable provider is only
        /// passed on.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(
            XMLImporterXSD0_13 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            [CanBeNull] EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();
            if (firmwareVersions == null)
            {
                return null;
            }

            var diagnosisDefinitionList = new List<IDiagnosisDefinition>();

            var firmwareVersion = firmwareVersions.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return diagnosisDefinitionList;
            }
            
            var diagnosisItems = importer.GetDiagnosisItems();
            var components = importer.GetComponents();

            // Offset 0 stands for the system node; axis nodes get 1, 2 and so on in list order.
            ushort diagnosisOffset = 0;
            if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                const string systemString = "System";
                foreach (var diagnosisInstance in firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Single throws when no diagnosis item, or more than one, has this id. A
                    // missing component only yields null.
                    var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                    var componentDefinition =
                        components.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                    diagnosisDefinitionList.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters,
                        diagnosisInformationJsonInterpreters, componentAddressDictionary,
                        engpXmlInterpretedObjectProvider,
                        xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, diagnosisOffset,
                        systemString));
                }
            }

            // Runs whether or not the system node has diagnoses, so the first axis always gets
            // offset 1.
            diagnosisOffset++;

            for (var j = 0u; j < firmwareVersion.Topology.AxisNodeList.Length; j++)
            {
                if (firmwareVersion.Topology.AxisNodeList[j].DiagnosisList?.DiagnosisInstance != null)
                {
                    // The name follows the offset; the third axis in the list is named "Axis3".
                    var name = "Axis" + diagnosisOffset;
                    foreach (var diagnosisInstance in firmwareVersion.Topology.AxisNodeList[j].DiagnosisList
                        .DiagnosisInstance)
                    {
                        // Uses the same lookup rules as the system node: the item must be unique
                        // by id, and the component may be absent.
                        var xmlDiagnosisDefinition = diagnosisItems.Single(x => x.Id == diagnosisInstance.Id);
                        var componentDefinition =
                            components.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                        diagnosisDefinitionList.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters,
                            diagnosisInformationJsonInterpreters, componentAddressDictionary,
                            engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition,
                            diagnosisInstance, componentDefinition, diagnosisOffset, name));
                    }
                }

                // Also runs for axes without diagnoses, which keeps each offset tied to its axis
                // position rather than to the count of axes that have diagnoses.
                diagnosisOffset++;
            }
            
            // Distinct compares addresses through their equality members. If it finds fewer
            // distinct addresses than definitions, the whole parse fails instead of returning a
            // partial list.
            var distinctDiagnosisAddresses = diagnosisDefinitionList.Select(x => x.Address).Distinct();
            var countOfDistinct = distinctDiagnosisAddresses.Count();
            var countOfDiagnosisDefinitions = diagnosisDefinitionList.Count;
            if (countOfDistinct != countOfDiagnosisDefinitions)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return diagnosisDefinitionList;
        }
    }
}
