/*
 * Turns the first firmware version of a parsed device description into method and diagnosis
 * definitions. The system node is handled first and then each axis node in order, and each method
 * or diagnosis instance is matched by id to its common definition and to its component. Method
 * instances are expanded into one definition per instance index. Method names combine the XML name
 * with per-language translations, and each method address is built from axis id, method id and
 * instance index. Both parse methods reject a result whose addresses repeat.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.Common.Types;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
    using Zallevia.ProductDefinition.Interfaces;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
    using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
    using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
    using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
    using Zallevia.ProductDefinition.Exceptions;
    using Zallevia.Commissioning.Common.Interfaces;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions;
    using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
    using System.Linq;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using System.Collections.Generic;
    using System.Text;
    using System;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;

    public partial class DeviceXmlInterpreterXSD0_9 : DeviceXmlInterpreter
    {
		/// <summary>
		/// Returns null when the importer gives no firmware versions and an empty list when it
		/// gives an empty set. Axis id 0 stands for the system node, and axis ids from 1 follow the
		/// order of AxisNodeList.
		/// </summary>
		private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(XMLImporterXSD0_9 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
		{
            var deviceFirmwareVersions = importer.GetFirmwareVersions();
            if (deviceFirmwareVersions == null)
            {
                return null;
            }

            List<IMethodDefinition> result = new List<IMethodDefinition>();

            // Any firmware versions after the first are ignored.
            ZalleviaMotorcontrollerDescriptionFirmwareVersion firmwareVersion = deviceFirmwareVersions.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return result;
            }

            ZalleviaMotorcontrollerDescriptionCommonMethodDefinition[] methodDefinitions = importer.GetMethodItems();
            ComponentDefinition[] allComponentDefintions = importer.GetComponents();

            ushort axisId = 0;
            // System node methods are optional; a null MethodList or MethodInstance skips straight
            // to the axis nodes.
            if (firmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
            {
                string axisName = "System";
                foreach (var methodInstance in firmwareVersion.Topology.SystemNode.MethodList.MethodInstance)
                {
                    // Single throws when no common method definition, or more than one, has the
                    // instance's id, so an instance that refers to an unknown method stops the
                    // whole parse.
                    var xmlDefinition = methodDefinitions.Single(x => x.Id == methodInstance.Id);

                    // A missing component yields null here, while two components with the same id
                    // throw.
                    var componentDefinition = allComponentDefintions.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                    result.AddRange(this.GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, methodInstance, componentDefinition, axisId, axisName));
                }
            }

            // Axis ids start at 1 for axis nodes, because 0 is taken by the system node.
            axisId++;
            for (uint axisIndex = 0; axisIndex < firmwareVersion.Topology.AxisNodeList.Length; axisIndex++)
            {
                if (firmwareVersion.Topology.AxisNodeList[axisIndex].MethodList?.MethodInstance != null)
                {
                    // The name follows the axis id, not the array index, so the first axis node,
                    // at index 0, is named Axis1.
                    string axisName = "Axis" + axisId.ToString();

                    foreach (var methodInstance in firmwareVersion.Topology.AxisNodeList[axisIndex].MethodList.MethodInstance)
                    {
                        var xmlMethodDefinition = methodDefinitions.Single(x => x.Id == methodInstance.Id);

                        var componentDefinition = allComponentDefintions.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                        result.AddRange(this.GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, methodInstance, componentDefinition, axisId, axisName));
                    }
                }

                // Incremented for every axis node, even one without methods, so ids stay tied to
                // node position. With three axis nodes where only the third has methods, those
                // methods get axis id 3.
                axisId++;
            }

            // Distinct compares addresses with their type's default equality. A repeated address,
            // for example the same method listed twice on one axis with overlapping indices, makes
            // the whole parse fail rather than keep either entry.
            if (result.Select(x => x.Address).Distinct().Count() != result.Count)
            {
                throw new ProductDefinitionInterpretException("Method is defined twice");
            }

            return result;
        }

        /// <summary>
        /// Expands one method instance into a definition per instance index. All of them share the
        /// tool group, execute role, block transfer flag, parameter lists and localized name
        /// computed once here.
        /// </summary>
        private IEnumerable<IMethodDefinition> GetMethodDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlDefinition, MethodInstance methodInstance, ComponentDefinition componentDefinition, ushort axisId, string axisName)
        {
            var defaultToolGroup = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(methodInstance.ToolGroupId);

            // Only the role mapped to method right 1 is read; SingleOrDefault yields 0 when that
            // right is absent and throws if right 1 lists more than one role. A null
            // MethodAccessList also yields 0.
            var lowestExecuteRole = (methodInstance.MethodAccessList?.ToLookup(x => Convert.ToUInt32(x.MethodRightId), x => Convert.ToUInt32(x.RoleId)))?[1].SingleOrDefault() ?? 0u;
            var supportsBlockTransfer = methodInstance.BlockTransferPossible;

            // Groups translation results by language, each holding this method's entry under the
            // key M followed by the method id, e.g. M42. This is null when no translation results
            // are passed, which also leaves both parameter lookups null.
            var currentTranslationsForMethodId = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.MethodTranslations[$"M{xmlDefinition.Id}"]);
            // For each language only the first entry of the first translation found feeds the
            // parameter texts. Input and output parameters are built from the same lookup but read
            // their own translation items.
            var inputParameters = GetInputOutputParameters(currentTranslationsForMethodId?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.InputVarTranslationItems), engpXmlInterpretedObjectProvider, xmlDefinition.InputDefinitionList, methodInstance.Input?.InputOutputData);
            var outputParameters = GetInputOutputParameters(currentTranslationsForMethodId?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.OutputVarTranslationItems), engpXmlInterpretedObjectProvider, xmlDefinition.OutputDefinitionList, methodInstance.Output?.InputOutputData);

            var methodDefinitions = new List<IMethodDefinition>();
            // The builder starts with the XML name and then receives each language's translated
            // name. Its text becomes the name of every definition built below.
            var strBuilder = new StringBuilder(xmlDefinition.Name);

            if (currentTranslationsForMethodId != null)
            {
                foreach (var translationForMethodId in currentTranslationsForMethodId)
                {
                    var translationEntry = translationForMethodId.FirstOrDefault()?.FirstOrDefault();

                    // A language without a translation entry passes a null name to the helper.
                    LocalizedStringHelper.AppendTranslationToBuilder(strBuilder, translationForMethodId.Key, translationEntry?.Name);
                }
            }

            // A selective instance definition lists explicit indices. Any other kind, or none at
            // all, goes to ComponentCount, which yields a contiguous range.
            if (methodInstance.InstanceDefinition?.Item is InstanceDefinitionInstanceIndexSelective selectiveInstanceDefinition)
            {
                if (selectiveInstanceDefinition.ValidIndex == null)
                {
                    // A selective definition without valid indices yields no definitions for this
                    // instance.
                    return methodDefinitions;
                }

                foreach (InstanceDefinitionInstanceIndexSelectiveValidIndex selectiveIndexDefinition in selectiveInstanceDefinition.ValidIndex)
                {
                    // The description is null for every method definition built in this method.
                    methodDefinitions.Add(this.GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, strBuilder.ToString(), (string)null, defaultToolGroup, lowestExecuteRole, supportsBlockTransfer, inputParameters, outputParameters, axisId, axisName, (ushort)selectiveIndexDefinition.Index));
                }
            }
            else
            {
                // With a start index of 2 and a count of 3, the loop below builds definitions for
                // indices 2, 3 and 4; a count of 0 builds none.
                var componentCount = ComponentCount(methodInstance.InstanceDefinition?.Item, out var startIndex);

                // The bound is computed as an int, so a range that reaches past ushort.MaxValue
                // makes instanceIndex wrap below startIndex, where the loop stops.
                for (ushort instanceIndex = startIndex; instanceIndex < (startIndex + componentCount) && instanceIndex >= startIndex; instanceIndex++)
                {
                    methodDefinitions.Add(this.GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, strBuilder.ToString(), (string)null, defaultToolGroup, lowestExecuteRole, supportsBlockTransfer, inputParameters, outputParameters, axisId, axisName, instanceIndex));
                }
            }

            return methodDefinitions;
        }

        /// <summary>
        /// Builds one method definition. Its component address comes through
        /// GetOrCreateComponentAddress with the shared dictionary. Its address combines axis id,
        /// method id and instance index, the values the duplicate check in
        /// ParseAllMethodDefinitions depends on.
        /// </summary>
        private IMethodDefinition GetMethodDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ComponentDefinition componentDefinition, uint methodId, LocalizedString name, LocalizedString description, IToolGroupDefinition toolGroupDefinition, uint lowestExecuteRole, bool supportsBlockTransfer, IEnumerable<IMethodParameterDefinition> arguments, IEnumerable<IMethodParameterDefinition> returnValues, ushort axisId, string axisName, ushort indexer)
		{
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, componentDefinition, axisId, axisName, indexer);
            var methodAddress = new EngpXmlMethodAddress(axisId, methodId, indexer);

            var additionalPropertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

            // The tool group attribute is added only when the provider returned a tool group.
            if (toolGroupDefinition != null)
            {
                additionalPropertyDefinitionAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            // The execute role restriction is added in every case. This includes a lowest role of
            // 0, which results when no role is mapped to method right 1.
            var executeRoleDefinitions = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);
            additionalPropertyDefinitionAttributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(executeRoleDefinitions));

            return new MethodDefinition(methodAddress, name, description, componentAddress, supportsBlockTransfer, arguments, returnValues, additionalPropertyDefinitionAttributes);
        }

        /// <summary>
        /// Follows the same steps as ParseAllMethodDefinitions for diagnosis instances. It returns
        /// null for no firmware versions and an empty list for an empty set, uses axis 0 for the
        /// system node and ids from 1 for axis nodes, and fails on repeated addresses. The
        /// diagnosis information JSON results are handed to GetDiagnosisDefinitions together with
        /// each instance.
        /// </summary>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(XMLImporterXSD0_9 importer, IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
		{
            var deviceFirmwareVersions = importer.GetFirmwareVersions();
            if (deviceFirmwareVersions == null)
            {
                return null;
            }

            List<IDiagnosisDefinition> result = new List<IDiagnosisDefinition>();

            // As for methods, only the first firmware version is read.
            ZalleviaMotorcontrollerDescriptionFirmwareVersion firmwareVersion = deviceFirmwareVersions.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return result;
            }

            ZalleviaMotorcontrollerDescriptionCommonDiagnosisDefinition[] diagnosisDefinitions = importer.GetDiagnosisItems();
            ComponentDefinition[] allComponentDefintions = importer.GetComponents();

            ushort axisId = 0;
            // A system node without a diagnosis list goes straight to the axis nodes.
            if (firmwareVersion.Topology.SystemNode.DiagnosisList?.DiagnosisInstance != null)
            {
                string axisName = "System";
                foreach (var diagnosisInstance in firmwareVersion.Topology.SystemNode.DiagnosisList.DiagnosisInstance)
                {
                    // Throws unless exactly one common diagnosis definition has the instance's id.
                    var xmlDiagnosisDefinition = diagnosisDefinitions.Single(x => x.Id == diagnosisInstance.Id);

                    // A missing component yields null, while duplicate component ids throw.
                    var componentDefinition = allComponentDefintions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                    result.AddRange(this.GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, axisId, axisName));
                }
            }

            axisId++;
            for (uint axisIndex = 0; axisIndex < firmwareVersion.Topology.AxisNodeList.Length; axisIndex++)
            {
                if (firmwareVersion.Topology.AxisNodeList[axisIndex].DiagnosisList?.DiagnosisInstance != null)
                {
                    // As for methods, the first axis node is named Axis1.
                    string axisName = "Axis" + axisId.ToString();

                    foreach (var diagnosisInstance in firmwareVersion.Topology.AxisNodeList[axisIndex].DiagnosisList.DiagnosisInstance)
                    {
                        var xmlDiagnosisDefinition = diagnosisDefinitions.Single(x => x.Id == diagnosisInstance.Id);

                        var componentDefinition = allComponentDefintions.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                        result.AddRange(this.GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, axisId, axisName));
                    }
                }

                // Counted for every axis node, with or without diagnoses, so axis ids match node
                // position.
                axisId++;
            }

            // A repeated diagnosis address rejects the whole result instead of keeping one of the
            // entries.
            if (result.Select(x => x.Address).Distinct().Count() != result.Count)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return result;
        }
    }
}
