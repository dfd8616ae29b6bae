/*
 * Builds parameter and method definitions from an interpreted device XML description.
 * CreateParameterDefinition turns one data instance and its definition into a ParameterDefinition
 * by gathering optional attributes from the object provider, the XML and the translation CSV
 * results. It also records the link between the parameter's address and a second address in a
 * dictionary the caller owns. ParseAllMethodDefinitions reads the first firmware version's
 * topology: the system node first at axis index 0, then each axis node. It resolves method
 * definitions and components by id and throws if two methods end up with the same address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.Types;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.Enumerations;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Returns null when the data type, definition or instance is missing. Throws
        /// ProductDefinitionInterpretException when the instance's tool group cannot be resolved.
        /// The attribute list keeps the caller's attributes first, followed by the ones derived
        /// below in a fixed order.
        /// </summary>
        private IParameterDefinition CreateParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, 
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary, 
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, 
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition, DataInstance xmlInstance, IDataTypeDefinition dataTypeDefinition, 
            IComponentAddress componentAddress, ushort axisId, ushort indexer, ushort? listIndexer, bool isListItem, IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput)
        {
            if (dataTypeDefinition == null || xmlDefinition == null || xmlInstance == null)
            {
                return null;
            }

            // A new list is used so the caller's enumerable is never modified; a null input simply
            // contributes no attributes.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();
            if (additionalAttributesInput != null)
            {
                additionalAttributes.AddRange(additionalAttributesInput);
            }

            // The tool group is the only lookup here that is required; the other lookups below are
            // skipped when they return nothing.
            var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);
            if (toolGroupDefinition == null)
            {
                throw new ProductDefinitionInterpretException($"Tool group for id {xmlInstance.ToolGroupId} not found");
            }
            additionalAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));

            // SingleOrDefault throws if the access list holds more than one Read entry. A null
            // list or no Read entry leaves the index null, so no read restriction is added. An
            // empty role set from the provider also adds nothing.
            var readRoleIndex = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == (uint)DataRightId.Read)?.RoleId;
            if (readRoleIndex.HasValue)
            {
                var readRoles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(readRoleIndex.Value);
                if (readRoles.Any())
                {
                    additionalAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(readRoles));
                }
            }

            // Same rules as for reading, applied to the Write right.
            var writeRoleIndex = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == (uint)DataRightId.Write)?.RoleId;
            if (writeRoleIndex.HasValue)
            {
                var writeRoles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(writeRoleIndex.Value);
                if (writeRoles.Any())
                {
                    additionalAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(writeRoles));
                }
            }

            IReInitGroupDefinition reInitGroupDefinition = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);
            if (reInitGroupDefinition != null)
            {
                additionalAttributes.Add(new ReInitGroupDefinitionAttribute(reInitGroupDefinition));
            }

            // Both a null result and an empty result skip the mapping attribute.
            var externalParameterMappingDefinition = GetExternalParameterMappingDefinitions(engpXmlInterpretedObjectProvider, xmlInstance, indexer, listIndexer);
            if (externalParameterMappingDefinition != null)
            {
                if (externalParameterMappingDefinition.Any())
                {
                    additionalAttributes.Add(new TechnologyTypeSpecificParameterMappingDefinitionAttribute(externalParameterMappingDefinition));
                }
                
            }

            if (xmlInstance.Safety != null)
            {
                // Each Specified flag marks whether the optional value was present in the XML;
                // without the flag the raw field would be its default and is ignored.
                var safetyCrc = xmlInstance.Safety.CrcOfSafetyGroupSpecified ? (uint?)xmlInstance.Safety.CrcOfSafetyGroup : null;
                var safetyGroup = xmlInstance.Safety.MemberOfSafetyGroupSpecified ? (uint?)xmlInstance.Safety.MemberOfSafetyGroup : null;

                if (safetyCrc.HasValue)
                {
                    additionalAttributes.Add(new AdvancedSafetyCrcDefinitionAttribute(safetyCrc.Value));
                }

                if (safetyGroup.HasValue)
                {
                    additionalAttributes.Add(new AdvancedSafetyParameterDefinitionAttribute(safetyGroup.Value));
                }
            }

            var bitDescriptions = GetParameterBitDescriptions(translationCsvInterpreters, xmlDefinition);
            if (bitDescriptions != null)
            {
                if (bitDescriptions.Any())
                {
                    additionalAttributes.Add(new ParameterBitDefinitionsAttribute(bitDescriptions));
                }
            }

            // For list items the array address carries the instance's ArraySize narrowed to
            // ushort. The array attribute gets the same size widened to ulong.
            if (isListItem)
            {
                var arrayAddress =
                    new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);
                additionalAttributes.Add(new ParameterArrayDefinitionAttribute(arrayAddress, dataTypeDefinition, (ulong)xmlInstance.ArraySize));
            }

            // The parameter's own address is built from the instance id, with listIndexer passed
            // through unchanged, even when it is null.
            var parameterAddress = CreateParameterAddress(dataTypeDefinition, axisId, xmlInstance.Id, indexer, listIndexer);

            // When the definition names DataIdOfActiveData, a second address is built from that id
            // with the same axis and indexer. A null listIndexer becomes 0 here. The pair is
            // stored with this parameter's address as key; for a standard Dictionary, Add throws
            // if that key is already present.
            if (xmlDefinition.DataIdOfActiveDataSpecified)
            {
                var preparedValueParameterAddress = CreateParameterAddress(dataTypeDefinition, axisId, xmlDefinition.DataIdOfActiveData, indexer, listIndexer.GetValueOrDefault());
                additionalAttributes.Add(new ReferencedParameterPreparedValueDefinitionAttribute(preparedValueParameterAddress));
                
                activeToPreparedParameterAddressDictionary.Add(parameterAddress, preparedValueParameterAddress);
            }

            // The result is used without a null check, so the helper must return at least an empty
            // sequence.
            var technologySpecificConfigurationParameterDefinitions = GetTechnologySpecificConfigurationParameterDefinitions(xmlDefinition);
            if (technologySpecificConfigurationParameterDefinitions.Any())
            {
                additionalAttributes.Add(
                    new TechnologySpecificConfigurationParameterDefinitionsAttribute(technologySpecificConfigurationParameterDefinitions));
            }

            // The storage id attribute is added for every parameter, unconditionally.
            additionalAttributes.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));

            // Groups the CSV results by language, each element being the translation entry keyed
            // "P" plus the definition id. For example, id 42 looks up "P42". A null result list
            // leaves translation null.
            var translation = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}"]);
            // Both name builders start from the untranslated Name; the short name has no separate
            // untranslated source here. The helper appends each language's text to the builder.
            var localizedStringsName = new StringBuilder(xmlDefinition.Name);
            var localizedStringsShortName = new StringBuilder(xmlDefinition.Name);
            var localizedStringsDescription = new StringBuilder(xmlDefinition.Description);
            
            if (translation != null)
            {
                foreach (var x in translation)
                {
                    // Only the first entry per language is used. If several CSV results share a
                    // language, the later ones are ignored, and a missing item passes null texts
                    // to the helper.
                    var translationItem = x.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(localizedStringsName, x.Key, translationItem?.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(localizedStringsShortName, x.Key, translationItem?.ShortName);
                    LocalizedStringHelper.AppendTranslationToBuilder(localizedStringsDescription, x.Key, translationItem?.Description);
                }

                // The short name attribute exists only when translation results were supplied.
                // Name and description are always passed to the constructor, translated or not.
                additionalAttributes.Add(new ShortNameDefinitionAttribute(localizedStringsShortName.ToString()));
            }

            // For union types, the union's default content type is recorded as the initially
            // selected type.
            if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
            {
                additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
            }

            return new ParameterDefinition(dataTypeDefinition, parameterAddress, localizedStringsName.ToString(), localizedStringsDescription.ToString(),
                componentAddress, xmlDefinition.IsReadable, xmlDefinition.IsWriteable, additionalAttributes);
        }

        /// <summary>
        /// Returns null when the importer yields no firmware version list and an empty list when
        /// that list has no entries. Only the first firmware version is read. Throws
        /// ProductDefinitionInterpretException when two resulting methods share an address.
        /// </summary>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(
            XMLImporterXSD0_13 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();

            if (firmwareVersions == null)
            {
                return null;
            }

            var returnList = new List<IMethodDefinition>();

            var methodDefinitionInstance = firmwareVersions.FirstOrDefault();

            if (methodDefinitionInstance == null)
            {
                return returnList;
            }

            var xmlMethodDefinitions = importer.GetMethodItems();
            var allComponentDefinitions = importer.GetComponents();

            // Index 0 belongs to the system node; axis nodes are numbered from 1. With two axis
            // nodes, the owners are "System" at 0, "Axis1" at 1 and "Axis2" at 2.
            ushort currentAxisIndex = 0;

            // Topology and SystemNode are dereferenced directly; only the method list and its
            // instances may be absent.
            if (methodDefinitionInstance.Topology.SystemNode.MethodList?.MethodInstance != null)
            {
                const string methodOwnerName = "System";
                foreach (var methodInstance in methodDefinitionInstance.Topology.SystemNode.MethodList.MethodInstance)
                {
                    // Single throws when no method definition, or more than one, matches the
                    // instance id. A missing component is tolerated and passed on as null.
                    var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == methodInstance.Id);
                    var componentDefinition = allComponentDefinitions.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                    returnList.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, methodInstance, componentDefinition, currentAxisIndex, methodOwnerName));
                }
            }

            // The index moves past the system slot even when the system node has no methods, so
            // the first axis is always 1.
            currentAxisIndex++;

            for (uint i = 0; i < methodDefinitionInstance.Topology.AxisNodeList.Length; i++)
            {
                if (methodDefinitionInstance.Topology.AxisNodeList[i].MethodList?.MethodInstance != null)
                {
                    var methodOwnerName = "Axis" + currentAxisIndex;
                    foreach (var methodInstance in methodDefinitionInstance.Topology.AxisNodeList[i].MethodList.MethodInstance)
                    {
                        var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == methodInstance.Id);
                        var componentDefinition = allComponentDefinitions.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                        returnList.AddRange(GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, methodInstance, componentDefinition, currentAxisIndex, methodOwnerName));
                    }
                }

                // The index advances for every axis node, including ones without methods, so owner
                // names and indexes follow the node's position in the list.
                currentAxisIndex++;
            }

            // Duplicates are found by comparing the count of distinct addresses with the total
            // count, which relies on the address type's equality. The check runs only after every
            // node has been processed.
            if (returnList.Select(x => x.Address).Distinct().Count() != returnList.Count)
            {
                throw new ProductDefinitionInterpretException("Method is defined twice");
            }

            return returnList;
        }           
    }
}
