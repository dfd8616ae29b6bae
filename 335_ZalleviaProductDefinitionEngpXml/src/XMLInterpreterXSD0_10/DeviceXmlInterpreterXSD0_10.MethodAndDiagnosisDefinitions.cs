/*
 * Builds method and diagnosis definitions from the XML importer's first firmware version. Both
 * parse methods walk the topology the same way: the system node first, with axis id 0 and name
 * "System", then each axis node in list order, with ids from 1 and names like "Axis1". For each
 * instance they look up its XML definition and component, then ask a helper to expand it into one
 * definition per instance index. Methods go through GetMethodDefinitions, which builds the
 * translated name and the parameters, then through GetMethodDefinition, which builds the address
 * and attributes. Both methods share componentAddressDictionary across calls and throw if two
 * results share an address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
    public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
    {
        #region ITranslationCsvInterpreterResult

        /// <summary>
        /// Parses the method definitions from Xml data and additional translation data based on language specific CSV files.
        /// </summary>
        /// <param name="importer"></param>
        /// <param name="translationCsvInterpreters"></param>
        /// <param name="componentAddressDictionary"></param>
        /// <param name="engpXmlInterpretedObjectProvider"></param>
        /// <returns>The method definitions.</returns>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(XMLImporterXSD0_10 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {

            // A null result returns null, but a non-null collection with no usable first entry
            // returns an empty list, so callers can tell "no data" from "nothing defined".
            var firmwareVersions = importer.GetFirmwareVersions();

            if (firmwareVersions == null)
            {
                return null;
            }

            var methodDefinitions = new List<IMethodDefinition>();

            // Only the first firmware version is read; any further versions are ignored.
            var firmwareVersion = firmwareVersions.FirstOrDefault();

            if (firmwareVersion == null)
            {
                return methodDefinitions;
            }

            // The XML method definitions and components are fetched once here and searched by id
            // for every instance below.
            var xmlMethodItems     = importer.GetMethodItems();
            var xmlComponentItems = importer.GetComponents();

            // Axis id 0 is reserved for the system node; real axes are numbered from 1.
            ushort axisId = 0;

            string axisName;

            var systemNodeMethodList = firmwareVersion.Topology.SystemNode.MethodList;

            // A system node without a method list, or whose list has no instances, adds nothing,
            // but the axis id is still advanced below.
            if (systemNodeMethodList?.MethodInstance != null)
            {
                axisName = "System";

                foreach (var methodInstance in systemNodeMethodList.MethodInstance)
                {
                    // Single throws unless exactly one XML method definition has this instance id,
                    // so an instance with an unknown or repeated id stops parsing.
                    var xmlDefinition =
                        xmlMethodItems.Single(x => x.Id == methodInstance.Id);

                    // SingleOrDefault yields null when no component matches and throws when
                    // several do; a null component is passed on as is.
                    var componentDefinition =
                        xmlComponentItems.SingleOrDefault(x => x.Id == xmlDefinition.ComponentId);

                    methodDefinitions.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDefinition, methodInstance, componentDefinition, axisId, axisName));
                }
            }

            // This increment runs whether or not the system node had methods, so the first axis
            // node always gets id 1.
            axisId++;
            for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
            {
                var axisMethodList = firmwareVersion.Topology.AxisNodeList[i].MethodList;
                if (axisMethodList?.MethodInstance != null)
                {
                    // The name is built from the axis id; for example, the third axis node (i = 2)
                    // gets id 3 and name "Axis3".
                    axisName = "Axis" + axisId;

                    foreach (var methodInstance in axisMethodList.MethodInstance)
                    {
                        var xmlMethodDefinition = xmlMethodItems.Single(x => x.Id == methodInstance.Id);

                        var componentDefinition = xmlComponentItems.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                        methodDefinitions.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, methodInstance, componentDefinition, axisId, axisName));
                    }
                }

                // The id advances for every axis node, including ones without methods, so ids
                // follow the node's position in the list, not the count of axes that define
                // methods.
                axisId++;
            }

            // Counting distinct addresses detects repeats; two definitions with the same axis id,
            // method id and index produce equal addresses, and this throws.
            if (methodDefinitions.Select(x => x.Address).Distinct().Count() != methodDefinitions.Count)
            {
                throw new ProductDefinitionInterpretException("Method is defined twice");
            }

            return methodDefinitions;
        }

        /// <summary>
        /// Gets the method definitions.
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="componentAddressDictionary">The component address dictionary.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp XML interpreted object provider.</param>
        /// <param name="xmlDefinition">The XML definition.</param>
        /// <param name="methodInstance">The method instance.</param>
        /// <param name="componentDefinition">The component definition.</param>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="axisName">Name of the axis.</param>
        /// <returns>The method definitions.</returns>
        private IEnumerable<IMethodDefinition> GetMethodDefinitions(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonMethodDefinition xmlDefinition,
            MethodInstance methodInstance,
            ComponentDefinition componentDefinition,
            ushort axisId,
            string axisName)
        {
            // The tool group can be null here; GetMethodDefinition adds the tool group attribute
            // only when one is found.
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(methodInstance.ToolGroupId);

            // Groups the access entries by method right id, each key holding the role ids for that
            // right; the lookup is null when the instance has no access list.
            var accessRoleList = methodInstance.MethodAccessList?.ToLookup(x => Convert.ToUInt32(x.MethodRightId),
                                                                           x => Convert.ToUInt32(x.RoleId));

            // Takes the role under right id 1 as the lowest execute role. With no access list or
            // no entry for right 1 the value is 0, since a lookup returns an empty sequence for a
            // missing key; more than one role under right 1 makes SingleOrDefault throw.
            var lowestExecuteRole = accessRoleList?[1].SingleOrDefault() ?? 0;

            var supportsBlockTransfer = methodInstance.BlockTransferPossible;

            // Groups translation results by language, taking from each the entry keyed "M" plus
            // the method id; for method id 12 the key is "M12".
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.MethodTranslations[$"M{xmlDefinition.Id}"]);

            // Input parameters are built once per instance and the same sequence is shared by
            // every indexed definition created below; translations are reshaped into a lookup from
            // language to the first entry's input variable items.
            var arguments =
                GetInputOutputParameters(translations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.InputVarTranslationItems),
                                         engpXmlInterpretedObjectProvider,
                                         xmlDefinition.InputDefinitionList,
                                         methodInstance.Input?.InputOutputData);

            // Output parameters are built the same way from the output definitions and the output
            // variable translation items.
            var returnValues =
                GetInputOutputParameters(translations?.ToLookup(x => x.Key, x => x.FirstOrDefault()?.FirstOrDefault()?.OutputVarTranslationItems),
                                         engpXmlInterpretedObjectProvider,
                                         xmlDefinition.OutputDefinitionList,
                                         methodInstance.Output?.InputOutputData);

            var methodDefinitions = new List<IMethodDefinition>();

            // The builder starts with the XML name and gets one translation appended per language.
            var translatedName        = new StringBuilder(xmlDefinition.Name);

            if (translations != null)
            {
                foreach (var translation in translations)
                {
                    var methodTranslationItem = translation.FirstOrDefault()?.FirstOrDefault();
                    // When a language has no translation item, a null name is passed and it is up
                    // to the extension how that language is handled.
                    translatedName.AppendTranslationToBuilder(translation.Key, methodTranslationItem?.Name);
                }
            }

            // The instance definition's item is either an explicit list of valid indexes or
            // another form handled by ComponentCount below.
            var instanceDefinitionInstanceIndexSelective = methodInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;

            if (instanceDefinitionInstanceIndexSelective != null)
            {
                var indexes = instanceDefinitionInstanceIndexSelective.ValidIndex;

                // An index-selective definition without a list of valid indexes produces no method
                // definitions for this instance.
                if (indexes == null)
                {
                    return methodDefinitions;
                }

                foreach (var index in indexes)
                {
                    // One definition is created per listed index, with no description; each index
                    // is cast to ushort, so values above 65535 would wrap.
                    methodDefinitions.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, translatedName.ToString(), (string)null, toolGroupDefinition, lowestExecuteRole, supportsBlockTransfer, arguments, returnValues, axisId, axisName, (ushort)index.Index));
                }
            }
            else
            {
                // ComponentCount returns how many consecutive indexes to create and, through
                // indexFrom, the first one.
                var componentCount = ComponentCount(methodInstance.InstanceDefinition?.Item, out var indexFrom);

                // Creates indexes indexFrom up to indexFrom + componentCount - 1; for example
                // indexFrom 2 and count 3 give indexes 2, 3 and 4. If the counter wraps around at
                // its type's maximum, it drops below indexFrom and the second condition ends the
                // loop.
                for (var indexer = indexFrom; indexer < indexFrom + componentCount && indexer >= indexFrom; indexer++)
                {
                    methodDefinitions.Add(GetMethodDefinition(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, componentDefinition, xmlDefinition.Id, translatedName.ToString(), (string)null, toolGroupDefinition, lowestExecuteRole, supportsBlockTransfer, arguments, returnValues, axisId, axisName, indexer));
                }

            }

            return methodDefinitions;
        }

        /// <summary>
        /// Gets the method definition.
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="componentAddressDictionary">The component address dictionary.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp XML interpreted object provider.</param>
        /// <param name="componentDefinition">The component definition.</param>
        /// <param name="methodId">The method identifier.</param>
        /// <param name="name">The name.</param>
        /// <param name="description">The description.</param>
        /// <param name="toolGroupDefinition">The tool group definition.</param>
        /// <param name="lowestExecuteRole">The lowest execute role.</param>
        /// <param name="supportsBlockTransfer">if set to <c>true</c> [supports block transfer].</param>
        /// <param name="arguments">The arguments.</param>
        /// <param name="returnValues">The return values.</param>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="axisName">Name of the axis.</param>
        /// <param name="indexer">The index.</param>
        /// <returns>The method definition.</returns>
        private IMethodDefinition GetMethodDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ComponentDefinition componentDefinition,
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
            // The axis and index are passed along so each indexed instance gets its component
            // address through the dictionary shared by all calls.
            var componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, componentDefinition, axisId, axisName, indexer);

            // The method address combines axis id, method id and index; the duplicate check in
            // ParseAllMethodDefinitions compares these addresses.
            var methodAddress = new EngpXmlMethodAddress(axisId, methodId, indexer);

            var attributes = new List<IPropertyDefinitionAttribute>();

            if (toolGroupDefinition != null)
            {
                attributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
            }

            // The execute restriction attribute is always added, even when the lowest execute role
            // is 0 because no access entry for right 1 exists.
            var roleDefinitions = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(lowestExecuteRole);
            attributes.Add(new ExecuteRoleRestrictionDefinitionAttribute(roleDefinitions));

            // The name and description parameters are LocalizedString, and the caller passes a
            // plain string and a null here.
            return new MethodDefinition(methodAddress, name, description, componentAddress, supportsBlockTransfer, arguments, returnValues, attributes);
        }

        /// <summary>
        /// Parses the diagnosis definitions from Xml data and additional translation data based on language specific CSV files
        /// </summary>
        /// <param name="importer">importer for the xml data</param>
        /// <param name="translationCsvInterpreters">language specific translations for diagnosis definitions</param>
        /// <param name="diagnosisInformationJsonInterpreters">language specific troubleshooting instructions for diagnosis definitions</param>
        /// <param name="componentAddressDictionary">Dictionary with existing component addresses for interconnection</param>
        /// <param name="engpXmlInterpretedObjectProvider">Cache for existing xml interpreted objects like role definitions</param>
        /// <returns>diagnosis definitions or null if nothing is contained in xml</returns>
        private IEnumerable<IDiagnosisDefinition> ParseAllDiagnosisDefinitions(XMLImporterXSD0_10 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IReadOnlyList<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {

            // As with methods, a null firmware version collection returns null and a collection
            // without a first entry returns an empty list.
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

            // The XML diagnosis definitions and components are read once and searched by id for
            // every diagnosis instance below.
            var xmlDiagnosisItems  = importer.GetDiagnosisItems();
            var xmlComponentItems = importer.GetComponents();

            // The same axis numbering is used as for methods: 0 for the system node, then 1 upward
            // by position in the axis node list.
            ushort axisId = 0;

            string axisName;

            var systemNodeDiagnosisList = firmwareVersion.Topology.SystemNode.DiagnosisList;

            if (systemNodeDiagnosisList?.DiagnosisInstance != null)
            {
                axisName = "System";

                foreach (var diagnosisInstance in systemNodeDiagnosisList.DiagnosisInstance)
                {
                    // Single throws unless exactly one XML diagnosis definition matches the
                    // instance id.
                    var xmlDiagnosisDefinition =
                        xmlDiagnosisItems.Single(x => x.Id == diagnosisInstance.Id);

                    var componentDefinition =
                        xmlComponentItems.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                    // Unlike methods, diagnosis expansion also receives the JSON troubleshooting
                    // results, and all per-instance work happens inside GetDiagnosisDefinitions.
                    diagnosisDefinitions.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, axisId, axisName));
                }
            }

            // Advances past the system node's id whether or not it had diagnosis instances.
            axisId++;
            for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
            {
                var axisDiagnosisList = firmwareVersion.Topology.AxisNodeList[i].DiagnosisList;
                if (axisDiagnosisList?.DiagnosisInstance != null)
                {
                    // The axis name is set only when the node has diagnosis instances, and it
                    // always matches the current axis id.
                    axisName = "Axis" + axisId;

                    foreach (var diagnosisInstance in axisDiagnosisList.DiagnosisInstance)
                    {
                        var xmlDiagnosisDefinition = xmlDiagnosisItems.Single(x => x.Id == diagnosisInstance.Id);

                        var componentDefinition = xmlComponentItems.SingleOrDefault(x => x.Id == xmlDiagnosisDefinition.ComponentId);

                        diagnosisDefinitions.AddRange(GetDiagnosisDefinitions(translationCsvInterpreters, diagnosisInformationJsonInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlDiagnosisDefinition, diagnosisInstance, componentDefinition, axisId, axisName));
                    }
                }

                // Every axis node consumes an id, even one without diagnosis instances.
                axisId++;
            }

            // Any two diagnosis definitions with equal addresses make the whole parse fail rather
            // than one being dropped.
            if (diagnosisDefinitions.Select(x => x.Address).Distinct().Count() != diagnosisDefinitions.Count)
            {
                throw new ProductDefinitionInterpretException("Diagnosis is defined twice");
            }

            return diagnosisDefinitions;
        }

        #endregion // ITranslationCsvInterpreterResult
    }
}
