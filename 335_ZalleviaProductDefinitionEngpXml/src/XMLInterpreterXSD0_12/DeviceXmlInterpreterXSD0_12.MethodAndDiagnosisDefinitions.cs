/*
 * Builds method and diagnosis definitions from an XML device description. GetMethodDefinitions
 * works out the access role, localized name and description, and parameter lists once per XML
 * method. It then calls GetMethodDefinition for each instance index, which pairs a component
 * address with a method address and attaches tool-group and execute-role attributes.
 * ParseAllDiagnosisDefinitions walks the first firmware version's topology, taking the system node
 * as axis 0 and numbering the axis nodes from 1, and fails if two diagnosis definitions share an
 * address. The componentAddressDictionary is passed unchanged into every per-instance call.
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
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns one definition per instance index. All instances share the same name,
        /// description, parameter lists, tool group and execute role, and differ only in their
        /// index and component address. If a selective instance definition has a null index list,
        /// the result is empty.
        /// </summary>
        private IEnumerable<IMethodDefinition> GetMethodDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlDefinition, MethodInstance methodInstance, ComponentDefinition componentDefinition, ushort axisId, string axisName)
        {
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(methodInstance.ToolGroupId);
            // Groups role IDs by method-right ID. Convert.ToUInt32 throws on non-numeric values.
            // The lookup is null when the method has no access list.
            var methodRights = methodInstance.MethodAccessList?.ToLookup(x => Convert.ToUInt32(x.MethodRightId), x => Convert.ToUInt32(x.RoleId));
            // Takes the single role listed under right 1 as the lowest execute role.
            // SingleOrDefault throws if right 1 lists more than one role. The result is 0 when
            // there is no access list or no entry for right 1, because a lookup returns an empty
            // sequence for a missing key.
            var lowestExecuteRole = methodRights?[1u].SingleOrDefault() ?? 0u;
            var blockTransferPossible = methodInstance.BlockTransferPossible;

            // Groups each interpreter's translation entry for this method by language, keyed as
            // "M" plus the XML id; for example, id 7 gives "M7".
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language,
                y => y.MethodTranslations[$"M{xmlDefinition.Id}"]);

            // Input and output parameter lists are built once here and reused by every instance
            // below. The nested FirstOrDefault calls pick the first translation of the first entry
            // for each language, and yield null when none exists.
            var inputDefinitions = GetInputOutputParameters(
                translations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.InputVarTranslationItems),
                engpXmlInterpretedObjectProvider, xmlDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);

            var outputDefinitions = GetInputOutputParameters(
                translations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.OutputVarTranslationItems),
                engpXmlInterpretedObjectProvider, xmlDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);

            var methodDefinitions = new List<IMethodDefinition>();

            // The XML default text is the starting value, and each language's translation is
            // appended to it. The builder is converted to a LocalizedString once per instance.
            var name = new StringBuilder(xmlDefinition.Name);

            var description = new StringBuilder(xmlDefinition.Description);

            if (translations != null)
            {
                foreach (var translation in translations)
                {
                    var translationItem = translation.FirstOrDefault()?.FirstOrDefault();

                    LocalizedStringHelper.AppendTranslationToBuilder(name, translation.Key, translationItem?.Name);

                    LocalizedStringHelper.AppendTranslationToBuilder(description, translation.Key, translationItem?.Description);
                }
            }

            // A selective instance definition yields exactly one definition per listed index, each
            // cast to ushort.
            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective instanceIndex)
            {
                var validIndices = instanceIndex.ValidIndex;
                if (validIndices == null)
                {
                    return methodDefinitions;
                }

                foreach (var validIndex in validIndices)
                {
                    methodDefinitions.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, (LocalizedString)name.ToString(), (LocalizedString)description.ToString(), toolGroupDefinition, lowestExecuteRole, blockTransferPossible, inputDefinitions, outputDefinitions, axisId, axisName, (ushort)validIndex.Index));
                }

                return methodDefinitions;
            }

            // Otherwise the instances form a contiguous range of count indices starting at
            // startIndex.
            var count = ComponentCount(methodInstance.InstanceDefinition?.Item, out var startIndex);

            // The i >= startIndex guard ends the loop if i wraps past the top of its type. For
            // example, with a ushort start of 65530 and a count of 10, i reaches 65535 and wraps
            // to 0, which stops the loop instead of running forever. A count of 0 adds nothing.
            for (var i = startIndex; i < startIndex + count && i >= startIndex; i++)
            {
                methodDefinitions.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, (LocalizedString)name.ToString(), (LocalizedString)description.ToString(), toolGroupDefinition, lowestExecuteRole, blockTransferPossible, inputDefinitions, outputDefinitions, axisId, axisName, i));
            }

            return methodDefinitions;
        }

        private IMethodDefinition GetMethodDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ComponentDefinition componentDefinition, uint methodId, LocalizedString name, LocalizedString description, IToolGroupDefinition toolGroupDefinition, uint lowestExecuteRole, bool supportsBlockTransfer, IEnumerable<IMethodParameterDefinition> arguments, IEnumerable<IMethodParameterDefinition> returnValues, ushort axisId, string axisName, ushort indexer)
        {
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, componentDefinition, axisId, axisName, indexer);

            // Combining axis, method id and index gives each instance of the same method its own
            // address.
            var methodAddress = new EngpXmlMethodAddress(axisId, methodId, indexer);

            var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

            // The tool-group attribute is added only when the tool group resolved to a definition.
            // The execute-role restriction is always added, including for role 0.
            if (toolGroupDefinition != null)
            {
                propertyDefinitionAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            var roleDefinitionsToExecute = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);
            propertyDefinitionAttributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(roleDefinitionsToExecute));

            return new MethodDefinition(methodAddress, name, description, componentAddress, supportsBlockTransfer, arguments, returnValues, propertyDefinitionAttributes);
        }

        /// <summary>
        /// Returns null when the importer has no firmware version list, and an empty list when that
        /// list is empty. Only the first firmware version is interpreted.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(XMLImporterXSD0_12 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();
            if (firmwareVersions == null)
            {
                return null;
            }

            var definitionList = new List<IDiagnosisDefinition>();

            var firmwareVersion = firmwareVersions.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return definitionList;
            }

            var diagnosisDefinitions = importer.GetDiagnosisItems();
            var componentDefinitions = importer.GetComponents();
            // Axis id 0 is reserved for the system node.
            ushort axisId = 0;

            if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                var name = "System";

                foreach (var diagnosisInstance in firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Single throws if a diagnosis instance matches no definition, or more than
                    // one. The component lookup, by contrast, may yield null.
                    var xmlDiagnosisDefinition = diagnosisDefinitions.Single(x => x.Id == diagnosisInstance.Id);

                    var componentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                    definitionList.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, axisId, name));
                }
            }

            // The increment runs whether or not the system node had diagnoses, so axis nodes
            // always start at id 1 and their name matches the id ("Axis1").
            axisId++;

            for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
            {
                if (firmwareVersion.Topology.AxisNodeList[i].DiagnosisList?.DiagnosisInstance != null)
                {
                    var name = $"Axis{axisId}";

                    foreach (var diagnosisInstance in firmwareVersion.Topology.AxisNodeList[i].DiagnosisList.DiagnosisInstance)
                    {
                        var xmlDiagnosisDefinition = diagnosisDefinitions.Single(x => x.Id == diagnosisInstance.Id);

                        var componentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                        definitionList.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, axisId, name));
                    }
                }

                // The id advances for every axis node, even one without diagnoses, so node i
                // always gets id i + 1.
                axisId++;
            }

            // Duplicates are found by comparing the count of distinct addresses with the list
            // count, so this depends on how the address type defines equality.
            var countDistinctAddresses = definitionList.Select(x => x.Address).Distinct().Count();
            if (countDistinctAddresses != definitionList.Count)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return definitionList;
        }
    }
}
