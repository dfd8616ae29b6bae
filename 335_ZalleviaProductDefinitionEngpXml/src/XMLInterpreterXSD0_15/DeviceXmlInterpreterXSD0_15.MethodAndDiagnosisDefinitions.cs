/*
 * Turns the interpreted device XML into method and diagnosis definitions. For a method,
 * GetMethodDefinitions builds one name and description with the translation of each language
 * appended, and resolves the arguments and return values once. It then calls GetMethodDefinition
 * for each instance index, taken either from an explicit list of valid indices or from a
 * contiguous range. ParseAllDiagnosisDefinitions walks the topology of the first firmware: the
 * system node is axis 0, named "System", and each axis node after it gets the next number. The
 * component address dictionary is passed through every call, so each resulting definition resolves
 * its component address through that same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns one method definition per instance index of the XML method; all of them share
        /// the same name, description, tool group, execute role and parameters, and differ only in
        /// the index.
        /// </summary>
        private IEnumerable<IMethodDefinition> GetMethodDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, 
                         IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
                         EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
                         ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlMethodDefinition,
                         MethodInstance xmlMethodInstance,
                         ComponentDefinition componentDefinition,
                         ushort axisId, string axisName)
        {
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlMethodInstance.ToolGroupId);
            // Groups role ids by method right id; the lookup stays null when the instance has no
            // access list.
            var lookUpAccess = xmlMethodInstance.MethodAccessList?.ToLookup(x => Convert.ToUInt32(x.MethodRightId), x => Convert.ToUInt32(x.RoleId));
            // The role listed under right id 1 becomes the lowest execute role; it is 0 when the
            // list is missing or has no entry for right 1, and SingleOrDefault throws when right 1
            // lists more than one role.
            var executeAccessList = lookUpAccess?[1u].SingleOrDefault() ?? 0;
            var supportsBlockTransfers = xmlMethodInstance.BlockTransferPossible; 
            // Groups the translation results by language, picking each result's entry keyed by "M"
            // plus the method id, so method 12 is looked up as "M12".
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.MethodTranslations[$"M{xmlMethodDefinition.Id}"]);
            var arguments = GetInputOutputParameters(translations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.InputVarTranslationItems), engpXmlInterpretedObjectProvider, xmlMethodDefinition.InputDefinitionList, xmlMethodInstance.Input?.InputOutputData);
            var returnValues = GetInputOutputParameters(translations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.OutputVarTranslationItems), engpXmlInterpretedObjectProvider, xmlMethodDefinition.OutputDefinitionList, xmlMethodInstance.Output?.InputOutputData);

            var result = new List<IMethodDefinition>();

            // Both builders start from the untranslated XML text, and each language's translation
            // is appended by the helper in the loop below.
            var name = new StringBuilder(xmlMethodDefinition.Name);
            var description = new StringBuilder(xmlMethodDefinition.Description);

            if (translations != null)
            {
                foreach (var translation in translations)
                {
                    // A language with no entry yields a null translation, which is passed on to
                    // the helper as a null name and description.
                    var firstTranslation = translation.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(name, translation.Key, firstTranslation?.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(description, translation.Key, firstTranslation?.Description);
                }
            }

            // An index-selective instance definition lists its indices explicitly; any other kind,
            // or none, is handled as a range below.
            var indexSelective = xmlMethodInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;

            if(null != indexSelective)
            {
                // A selective definition without valid indices yields an empty list rather than a
                // single unindexed method.
                if(null == indexSelective.ValidIndex) return result;
                foreach (var validIndex in indexSelective.ValidIndex)
                {
                    result.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlMethodDefinition.Id, (LocalizedString)name.ToString(), (LocalizedString)description.ToString(), toolGroupDefinition, executeAccessList, supportsBlockTransfers, arguments, returnValues, axisId, axisName, (ushort)validIndex.Index));
                }
            }
            else
            {
                // ComponentCount returns how many instances exist and sets the first index; for
                // example, a lower bound of 1 and a count of 3 gives the indices 1, 2 and 3.
                var componentCount = ComponentCount(xmlMethodInstance.InstanceDefinition?.Item, out var lowerBoundaryInclusive);
                var upperBoundaryExclusive = lowerBoundaryInclusive + componentCount;
                // The second condition ends the loop if incrementing the index wraps it past its
                // maximum value back below the lower bound.
                for (var i = lowerBoundaryInclusive; i < upperBoundaryExclusive && i >= lowerBoundaryInclusive; i++)
                {
                    result.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlMethodDefinition.Id, (LocalizedString)name.ToString(), (LocalizedString)description.ToString(), toolGroupDefinition, executeAccessList, supportsBlockTransfers, arguments, returnValues, axisId, axisName, i));
                }
            }

            
            return result;
        }

        /// <summary>
        /// Assembles a single method definition for one axis and index, attaching the tool group
        /// and execute role attributes.
        /// </summary>
        private IMethodDefinition GetMethodDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ComponentDefinition xmlComponentDefinition, uint methodId, LocalizedString name, LocalizedString description,
            IToolGroupDefinition toolGroupDefinition,
            uint lowestExecuteRole,
            bool supportsBlockTransfer, IEnumerable<IMethodParameterDefinition> arguments,
            IEnumerable<IMethodParameterDefinition> returnValues, ushort axisId, string axisName, ushort indexer) 
        {
            // Resolves the component address through the shared dictionary, so that methods and
            // diagnoses of the same component and index can refer to the same address object.
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);
            // Axis id, method id and indexer together form the method's address, so each index of
            // a method gets its own address.
            var xmlMethodAddress = new EngpXmlMethodAddress(axisId, methodId, indexer);
            var additionalAttributeList = new List<IPropertyDefinitionAttribute>();

            // The tool group attribute is added only when the provider found a tool group for the
            // instance's id.
            if (toolGroupDefinition != null)
            {
                additionalAttributeList.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            // The execute role restriction is always attached, even when the lowest role is 0
            // because no access list was given.
            var methodExecuteRoles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);

            additionalAttributeList.Add(new ExecuteRoleRestrictionDefinitionAttribute(methodExecuteRoles));

            return new MethodDefinition(xmlMethodAddress, name, description, componentAddress, supportsBlockTransfer, arguments, returnValues, additionalAttributeList);
        }

        /// <summary>
        /// Returns null when the importer has no firmware versions, an empty list when that
        /// collection holds no firmware, and otherwise the diagnosis definitions of the system node
        /// and all axis nodes.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(XMLImporterXSD0_15 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, 
            IReadOnlyList<DiagnosisInformationJsonInterpreter.Interfaces.IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();
            if (firmwareVersions == null) return null;
            var result = new List<IDiagnosisDefinition>();


            // Only the first firmware version is interpreted; any further versions are ignored.
            var firmware = firmwareVersions.FirstOrDefault();
            if (firmware == null)
                return result;

            var xmlDiagnosisDefinitionList = importer.GetDiagnosisItems();
            var componentDefinitions = importer.GetComponents();
            // The system node uses axis id 0, and the axis nodes are numbered from 1.
            ushort axisId = 0;

            if (firmware.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                const string axisName = "System";
                foreach (var diagnosisInstance in firmware.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Single throws when an instance id matches no diagnosis definition or more
                    // than one; the component may be null when no component carries the
                    // definition's component id.
                    var xmlDiagnosisDefinition = xmlDiagnosisDefinitionList.Single(x => x.Id == diagnosisInstance.Id);
                    var xmlComponentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                    result.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, xmlComponentDefinition, axisId, axisName));
                }
            }

            // Incremented even when the system node has no diagnoses, so the first axis node is
            // always axis 1.
            axisId++;

            for (uint axisIndex = 0; axisIndex < firmware.Topology.AxisNodeList.Length; axisIndex++)
            {
                if (firmware.Topology.AxisNodeList[axisIndex].DiagnosisList?.DiagnosisInstance != null)
                {
                    // For example, the third axis node (axisIndex 2) gets axis id 3 and the name
                    // "Axis3".
                    var axisName = "Axis" + axisId;

                    foreach (var xmlDiagnosisInstance in firmware.Topology.AxisNodeList[axisIndex].DiagnosisList.DiagnosisInstance)
                    {
                        var xmlDiagnosisDefinition = xmlDiagnosisDefinitionList.Single(x => x.Id == xmlDiagnosisInstance.Id);
                        var xmlComponentDefinition = componentDefinitions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                        result.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, xmlDiagnosisInstance, xmlComponentDefinition, axisId, axisName));
                    }
                }

                // Incremented for every axis node, including those without diagnoses, so axis ids
                // stay tied to the node's position.
                axisId++;
            }

            // Compares the addresses across the system and all axes, and rejects the whole set if
            // any two definitions share an address.
            if (result.Select(x => x.Address).Distinct().Count() != result.Count)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return result;
        }
    }
}
