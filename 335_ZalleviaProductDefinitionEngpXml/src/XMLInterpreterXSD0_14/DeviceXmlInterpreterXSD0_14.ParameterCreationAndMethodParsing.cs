/*
 * Builds parameter definitions and method definitions from the device description data.
 * CreateParameterDefinition collects attributes from the caller's input, the XML definition and
 * instance, the interpreted object provider and the translation results into one list. It works
 * out the active address and, when a prepared data id is given, stores the active-to-prepared
 * address pair in the caller's dictionary, then returns a ParameterDefinition.
 * ParseAllMethodDefinitions walks the topology of the first firmware description, the system node
 * with axis id 0 and then each axis node with ids counting up from 1. It resolves each method
 * instance to its definition and component node, and throws if two method definitions end up with
 * the same address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{

    /// <summary>
    /// Class for interpreting the device xml
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {

        /// <summary>
        /// Creates the parameter definition
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation csv interpreter</param>
        /// <param name="activeToPreparedParameterAddressDictionary">The active to prepared parameter address dictionary</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp xml provider</param>
        /// <param name="xmlDefinition">The xml definition</param>
        /// <param name="xmlInstance">The xml instance</param>
        /// <param name="dataTypeDefinition">The data type definition</param>
        /// <param name="componentAddress">The component address</param>
        /// <param name="axisId">The axis id</param>
        /// <param name="indexer">The indexer</param>
        /// <param name="listIndexer">The list indexer</param>
        /// <param name="isListItem">Determines whether is list item</param>
        /// <param name="additionalAttributesInput">The additional attributes</param>
        /// <returns></returns>
        private IParameterDefinition CreateParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
             EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
             DataInstance xmlInstance, IDataTypeDefinition dataTypeDefinition, IComponentAddress componentAddress, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem, IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput)
        {
            // A missing data type, definition or instance yields null instead of an exception; the
            // object provider is not checked here.
            if (dataTypeDefinition == null || xmlDefinition == null || xmlInstance == null)
            {
                return null;
            }
            // The caller's attributes are copied into a new list so that the attributes added
            // below never change the input sequence; a null input just starts an empty list.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

            if (additionalAttributesInput != null)
            {
                additionalAttributes.AddRange(additionalAttributesInput);
            }

            // This is the only lookup in this method that throws when nothing is found; the role,
            // re-init group and mapping lookups below are skipped when their result is null or
            // empty.
            IToolGroupDefinition toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);

            if (toolGroupDefinition == null)
            {
                throw new ProductDefinitionInterpretException($"Tool group for id {xmlInstance.ToolGroupId} not found");
            }

            additionalAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));


            // The access entry with DataRightId 1 feeds the read restriction. SingleOrDefault
            // throws if the list has two entries with that id, while a null list or no match gives
            // null and adds no restriction. The role id is used as the lowest role index, and the
            // attribute is added only when the provider returns at least one role.
            uint? minReadRoleIndex = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 1)?.RoleId;
            if (minReadRoleIndex != null)
            {
                var readRoleDefinition = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(minReadRoleIndex.Value);
                if (readRoleDefinition.Any())
                {
                    additionalAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(readRoleDefinition));
                }
            }

            // Same steps as the read restriction, using the access entry with DataRightId 2 for
            // the write restriction.
            uint? minWriteRoleIndex = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 2)?.RoleId;
            if (minWriteRoleIndex != null)
            {
                var writeRoleDefinition = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(minWriteRoleIndex.Value);
                if (writeRoleDefinition.Any())
                {
                    additionalAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(writeRoleDefinition));
                }
            }
            // The re-init group is looked up by name, and a null result means the parameter
            // belongs to no re-init group.
            IReInitGroupDefinition reInitGroup = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);
            if (reInitGroup != null)
            {
                additionalAttributes.Add(new ReInitGroupDefinitionAttribute(reInitGroup));
            }

            // Mappings are looked up for this instance's indexer and list indexer; a null or empty
            // result adds no attribute.
            var mappingDefinitions = GetExternalParameterMappingDefinitions(engpXmlInterpretedObjectProvider, xmlInstance, indexer, listIndexer);
            if (mappingDefinitions != null && mappingDefinitions.Any())
            {
                additionalAttributes.Add(new TechnologyTypeSpecificParameterMappingDefinitionAttribute(mappingDefinitions));
            }
            // Each Specified flag decides whether its value counts. With CrcOfSafetyGroupSpecified
            // set, even a CRC of 0 adds an attribute; without the flag the value becomes null and
            // no attribute is added.
            if (xmlInstance.Safety != null)
            {
                var groupCrc = xmlInstance.Safety.CrcOfSafetyGroupSpecified
                    ? (uint?)xmlInstance.Safety.CrcOfSafetyGroup
                    : null;
                var member = xmlInstance.Safety.MemberOfSafetyGroupSpecified
                    ? (uint?)xmlInstance.Safety.MemberOfSafetyGroup
                    : null;
                if (groupCrc != null)
                {
                    additionalAttributes.Add(new AdvancedSafetyCrcDefinitionAttribute(groupCrc.Value));
                }
                if (member != null)
                {
                    additionalAttributes.Add(new AdvancedSafetyParameterDefinitionAttribute(member.Value));
                }
            }

            var parameterBitDefinitions = GetParameterBitDescriptions(translationCsvInterpreters, xmlDefinition);
            if (parameterBitDefinitions != null && parameterBitDefinitions.Any())
            {
                additionalAttributes.Add(new ParameterBitDefinitionsAttribute(parameterBitDefinitions));
            }

            // ArraySize is cast to ushort for the array address and to ulong for the array
            // attribute.
            if (isListItem)
            {
                var arrayAddress = new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);
                additionalAttributes.Add(new ParameterArrayDefinitionAttribute(arrayAddress, dataTypeDefinition, (ulong)xmlInstance.ArraySize));
            }

            // The active address uses the instance id and the nullable list indexer, while the
            // prepared address below uses DataIdOfPreparedData and turns a null list indexer into
            // 0.
            var activeAddress = CreateParameterAddress(dataTypeDefinition, axisId, xmlInstance.Id, indexer, listIndexer);
            if (xmlDefinition.DataIdOfPreparedDataSpecified)
            {
                var preparedAddress = CreateParameterAddress(dataTypeDefinition, axisId, xmlDefinition.DataIdOfPreparedData, indexer, listIndexer.GetValueOrDefault());
                additionalAttributes.Add(new ReferencedParameterPreparedValueDefinitionAttribute(preparedAddress));
                // Dictionary Add throws if this active address was already recorded, so each
                // active address can map to only one prepared address.
                activeToPreparedParameterAddressDictionary.Add(activeAddress, preparedAddress);
            }

            // Unlike the other helper results, this one is not checked for null before Any is
            // called.
            var technologySpecificConfigurationParameterDefinitions = GetTechnologySpecificConfigurationParameterDefinitions(xmlDefinition);
            if (technologySpecificConfigurationParameterDefinitions.Any())
            {
                additionalAttributes.Add(new TechnologySpecificConfigurationParameterDefinitionsAttribute(technologySpecificConfigurationParameterDefinitions));
            }

            // The data storage id is added in every case, unlike the conditional attributes above.
            additionalAttributes.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));

            // Translation results are grouped by language, and each value is the entry keyed by
            // "P" plus the definition id; for example, definition id 42 reads the key "P42". The
            // indexer is used directly, so its behaviour on a missing key decides what happens
            // when a result has no entry for this parameter.
            var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}"]);
            // The caption, short name and description start from the untranslated text, and each
            // language's translation is appended to them.
            StringBuilder caption = new StringBuilder(xmlDefinition.Name);
            StringBuilder shortName = new StringBuilder(xmlDefinition.Name);
            StringBuilder description = new StringBuilder(xmlDefinition.Description);
            if (translations != null)
            {
                foreach (var translation in translations)
                {
                    // Only the first item of the first value for a language is used, so when
                    // several results share a language, only the first one counts.
                    var firstOrDefaultTranslationForLanguage = translation.FirstOrDefault()?.FirstOrDefault();
                    caption.AppendTranslationToBuilder(translation.Key, firstOrDefaultTranslationForLanguage?.Name);
                    shortName.AppendTranslationToBuilder(translation.Key, firstOrDefaultTranslationForLanguage?.ShortName);
                    description.AppendTranslationToBuilder(translation.Key, firstOrDefaultTranslationForLanguage?.Description);
                }
                // The short name attribute is added only when translation results are passed in;
                // otherwise the caption and description keep just the untranslated text.
                additionalAttributes.Add(new ShortNameDefinitionAttribute(shortName.ToString()));
            }

            // For union types, the union's default content type is recorded as the globally
            // selected type.
            if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
            {

                additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
            }

            // Readability and writeability come from the XML definition, while the address,
            // caption and description come from the steps above.
            return new Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.ParameterDefinition(dataTypeDefinition, activeAddress, caption.ToString(), description.ToString(), componentAddress, xmlDefinition.IsReadable, xmlDefinition.IsWriteable, additionalAttributes);
        }

        /// <summary>
        /// Parses all method definitions
        /// </summary>
        /// <param name="importer">The importer</param>
        /// <param name="translationCsvInterpreters">The translation csv interpreter</param>
        /// <param name="componentAddressDictionary">The component adress dictionary</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp xml provider</param>
        /// <returns></returns>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(XMLImporterXSD0_14 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // A null firmware list returns null, while an empty list returns an empty list, so
            // callers get two different empty results.
            var firmwareDescriptions = importer.GetFirmwareVersions();

            if (firmwareDescriptions == null)
            {
                return null;
            }

            var methodDefinitions = new List<IMethodDefinition>();
            // Only the first firmware description is used; any further descriptions are ignored.
            var mainDescription = firmwareDescriptions.FirstOrDefault();
            if (mainDescription == null)
            {
                return methodDefinitions;
            }

            var xmlMethodDefinitions = importer.GetMethodItems();
            var componentNodes = importer.GetComponents();
            // Axis id 0 is used for the system node, and axis nodes get ids from 1 upward.
            ushort axisId = 0;


            if (mainDescription.Topology.SystemNode.MethodList?.MethodInstance != null)
            {
                // Methods on the system node use the request string "System", and axis methods use
                // "Axis" plus the axis id.
                var requestString = @"System";
                
                foreach (var xmlMethodInstance in mainDescription.Topology.SystemNode.MethodList.MethodInstance)
                {
                    // Single throws when no method definition or more than one has the instance
                    // id. SingleOrDefault gives a null component node when none matches, and that
                    // null is passed on to GetMethodDefinitions as it is.
                    var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == xmlMethodInstance.Id);
                    var componentNode = componentNodes.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                    methodDefinitions.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, xmlMethodInstance, componentNode, axisId, requestString));
                }
            }
            // The id is raised even when the system node has no methods, so the first axis always
            // gets id 1.
            axisId++;

            // The axis at index i gets axis id i + 1 because the id is raised after every node,
            // including nodes without methods; for example, index 2 gets id 3 and the request
            // string "Axis3".
            for (uint i = 0; i < mainDescription.Topology.AxisNodeList.Length; i++)
            {
                if (mainDescription.Topology.AxisNodeList[i].MethodList?.MethodInstance != null)
                {
                    var requestString = @"Axis" + axisId;
                   
                    foreach (var methodInstance in mainDescription.Topology.AxisNodeList[i].MethodList.MethodInstance)
                    {
                        var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == methodInstance.Id);
                        var componentNode = componentNodes.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                        methodDefinitions.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, methodInstance, componentNode, axisId, requestString));
                    }
                }
                axisId++;
            }

            // Duplicates are found by comparing the count of distinct addresses with the count of
            // definitions, using the address type's default equality. If any two definitions share
            // an address, the whole parse fails.
            if (methodDefinitions.Select(x => x.Address).Distinct().Count() != methodDefinitions.Count)
            {
                throw new ProductDefinitionInterpretException("Method is defined twice");
            }

            return methodDefinitions;
        }
    }
}
