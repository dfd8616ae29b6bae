/*
 * Turns the interpreted XML device description into method definitions and diagnosis definitions,
 * merging per-language CSV translations into localized names and descriptions.
 * GetMethodDefinitions computes the shared pieces of one method instance once: its tool group,
 * execute role, translations and parameters. It then calls GetMethodDefinition once per component
 * index, which pairs the addresses with role and tool-group attributes.
 * ParseAllDiagnosisDefinitions walks the system node and then every axis node of the first
 * firmware version, numbering axes as it goes. Both paths pass the same componentAddressDictionary
 * to their helpers.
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
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        /// <summary>
        /// Expands one XML method instance into a list with one definition per index. The
        /// index-selective form yields one per listed valid index, and any other form yields one
        /// per component index in the range that ComponentCount reports.
        /// </summary>
        private IEnumerable<IMethodDefinition> GetMethodDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlMethodDefinition, MethodInstance xmlMethodInstance, ComponentDefinition componentDefinition, ushort axisId, string axisName)
        {
            var toolGroup = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlMethodInstance.ToolGroupId);

            // Groups role ids by method right id. Convert.ToUInt32 throws if a value cannot be
            // represented as an unsigned 32-bit number.
            var lookup = xmlMethodInstance.MethodAccessList?.ToLookup(x => Convert.ToUInt32(x.MethodRightId), x => Convert.ToUInt32(x.RoleId));

            // Method right 1 is the execute right; SingleOrDefault yields 0 when no role holds it
            // and throws if the access list names two execute roles. If MethodAccessList is
            // missing, lookup is null and this line also yields 0.
            var executeRole = lookup?[1].SingleOrDefault() ?? 0;
            var supportsBlockTransfer = xmlMethodInstance.BlockTransferPossible;

            // Groups translation entries by language, each looked up under a key built from "M"
            // and the method id; for example, id 42 gives "M42". When translationCsvInterpreters
            // is null the whole lookup is null and no translated text is appended.
            var methodTranslationItems = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.MethodTranslations[$"M{xmlMethodDefinition.Id}"]);

            // Input and output parameters are built once here and the same objects are handed to
            // every indexed definition. Each language contributes the variable translations of the
            // first item of the first entry in its group, or null if that group has none.
            var inputParameterDefinitions = GetInputOutputParameters(methodTranslationItems?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.InputVarTranslationItems),
                engpXmlInterpretedObjectProvider, xmlMethodDefinition.InputDefinitionList, xmlMethodInstance.Input?.InputOutputData);

            var outputParameterDefinitions = GetInputOutputParameters(methodTranslationItems?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.OutputVarTranslationItems),
                engpXmlInterpretedObjectProvider, xmlMethodDefinition.OutputDefinitionList, xmlMethodInstance.Output?.InputOutputData);

            var retValue = new List<IMethodDefinition>();

            // Both builders start from the untranslated XML text, and each language's translation
            // is appended to them in the loop below. Their final text is taken once per index with
            // ToString, so every index gets an identical name and description.
            var name = new StringBuilder(xmlMethodDefinition.Name);
            var description = new StringBuilder(xmlMethodDefinition.Description);

            if (methodTranslationItems != null)
            {
                foreach (var methodTranslation in methodTranslationItems)
                {
                    // The null-conditional chain lets a language with no translation item pass
                    // null to the helper instead of throwing.
                    var methodTranslationItem = methodTranslation.FirstOrDefault()?.FirstOrDefault();

                    LocalizedStringHelper.AppendTranslationToBuilder(name,
                        methodTranslation.Key,
                        methodTranslationItem?.Name);

                    LocalizedStringHelper.AppendTranslationToBuilder(description,
                        methodTranslation.Key,
                        methodTranslationItem?.Description);
                }
            }

            // A missing ValidIndex array is treated as empty, so such an instance then produces no
            // method definitions.
            if (xmlMethodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective indexedMethodInstance)
            {
                foreach (var index in indexedMethodInstance.ValidIndex ?? Array.Empty<InstanceDefinitionInstanceIndexSelectiveValidIndex>())
                {
                    retValue.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlMethodDefinition.Id, name.ToString(), description.ToString(), toolGroup, executeRole,
                        supportsBlockTransfer, inputParameterDefinitions, outputParameterDefinitions, axisId, axisName, (ushort)index.Index));
                }
            }
            else
            {
                var numComp = ComponentCount(xmlMethodInstance.InstanceDefinition?.Item, out var startComponentIndex);
                // With a start of 2 and a count of 3, indexes 2, 3 and 4 are produced, and a count
                // of 0 produces none. The second condition ends the loop if incrementing the
                // counter wraps it below its starting value.
                for (var i = startComponentIndex; i < startComponentIndex + numComp && i >= startComponentIndex; i++)
                {
                    retValue.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlMethodDefinition.Id, name.ToString(), description.ToString(), toolGroup, executeRole,
                        supportsBlockTransfer, inputParameterDefinitions, outputParameterDefinitions, axisId, axisName, i));
                }
            }

            return retValue;
        }

        /// <summary>
        /// Builds a single method definition. The method address combines the axis id, the method
        /// id and the index, while the component address comes from GetOrCreateComponentAddress
        /// using the shared dictionary.
        /// </summary>
        private IMethodDefinition GetMethodDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ComponentDefinition xmlComponentDefinition, uint methodId, LocalizedString name, LocalizedString description, IToolGroupDefinition toolGroupDefinition,
            uint lowestExecuteRole, bool supportsBlockTransfer, IEnumerable<IMethodParameterDefinition> arguments, IEnumerable<IMethodParameterDefinition> returnValues, ushort axisId, string axisName, ushort indexer)
        {
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);
            var methodAddress = new EngpXmlMethodAddress(axisId, methodId, indexer);

            var attributes = new List<IPropertyDefinitionAttribute>();
            // The tool group attribute is added only when the provider found a tool group. The
            // execute-role attribute below is always added, including when lowestExecuteRole is 0.
            if (toolGroupDefinition != null)
            {
                attributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            var executeRoles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);
            attributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(executeRoles));

            return new MethodDefinition(methodAddress, name, description, componentAddress, supportsBlockTransfer, arguments, returnValues, attributes);
        }

        /// <summary>
        /// Returns null when the importer reports no firmware versions and an empty list when that
        /// collection is empty. Otherwise only the first firmware version is read.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(XMLImporterCurrent importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();
            if (firmwareVersions == null)
            {
                return null;
            }

            var retValue = new List<IDiagnosisDefinition>();

            var firmwareVersion = firmwareVersions.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return retValue;
            }

            var diagnosisDefinitions = importer.GetDiagnosisItems();
            var components = importer.GetComponents();

            // The system node always uses axis id 0 and the name "System". Axis nodes are numbered
            // from 1 in list order, so the third axis node gets id 3 and the name "Axis3".
            ushort axisId = 0;

            if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                var axisName = "System";
                foreach (var diagnosisInstance in firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Single throws if no diagnosis definition, or more than one, carries the
                    // instance's id. SingleOrDefault for the component yields null when none
                    // matches and throws when several do.
                    var xmlDiagnosisDefinition = diagnosisDefinitions.Single(x => x.Id == diagnosisInstance.Id);
                    var xmlComponentDefinition = components.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                    retValue.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, xmlComponentDefinition, axisId, axisName));
                }
            }

            // This increment happens even when the system node lists no diagnoses, so axis
            // numbering never depends on the system node.
            axisId++;

            for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
            {
                if (firmwareVersion.Topology.AxisNodeList[i].DiagnosisList?.DiagnosisInstance != null)
                {
                    var axisName = $"Axis{axisId}";
                    foreach (var xmlDiagnosisInstance in firmwareVersion.Topology.AxisNodeList[i].DiagnosisList.DiagnosisInstance)
                    {
                        var xmlDiagnosisDefinition = diagnosisDefinitions.Single(x => x.Id == xmlDiagnosisInstance.Id);
                        var xmlComponentDefinition = components.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);
                        retValue.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, xmlDiagnosisInstance, xmlComponentDefinition, axisId, axisName));
                    }
                }

                // Every axis node advances the id, including nodes without diagnoses, so the id of
                // node i is always i + 1.
                axisId++;
            }

            // Compares the number of distinct addresses with the total, using the addresses' own
            // equality. Two definitions sharing one address give a distinct count of 1 against a
            // total of 2, which triggers the exception.
            if (retValue.Select(x => x.Address).Distinct().Count() != retValue.Count)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return retValue;
        }
    }
}
