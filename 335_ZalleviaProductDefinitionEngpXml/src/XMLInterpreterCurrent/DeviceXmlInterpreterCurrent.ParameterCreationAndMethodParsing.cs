/*
 * Builds parameter definitions and method definitions for a device from its interpreted XML
 * description. CreateParameterDefinition takes one XML data definition and one data instance and
 * collects the attributes that go with them: tool group, read and write roles, mappings, bit
 * descriptions, array and prepared-value addresses, translations, safety data, re-init group and
 * location groups. It then wraps them in a ParameterDefinition. Along the way it also writes byte
 * fields into a caller-supplied structure CRC attribute and records active-to-prepared address
 * pairs in a caller-owned dictionary. ParseAllMethodDefinitions walks the system node and then
 * each axis node of the first firmware version, numbers them as axes, and rejects duplicate method
 * addresses.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.Common.Types;
    using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
    using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
    using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
    using Zallevia.ProductDefinition.Exceptions;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

    /// <summary>
    /// DeviceXmlInterpreter for new schema
    /// </summary>
    public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
    {
        #region constants
        // SafetyReInitGroupPrefix ("Safety_") is declared in DeviceXmlInterpreterCurrent.DataTypesAndGroups.cs.
        #endregion

        #region methods
        /// <summary>
        /// Creates parameter definition
        /// </summary>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="activeToPreparedParameterAddressDictionary">The active to prepared parameter address dictionary.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp XML interpreted object provider.</param>
        /// <param name="xmlDefinition">The XML definition.</param>
        /// <param name="xmlInstance">The XML instance.</param>
        /// <param name="dataTypeDefinition">The data type definition.</param>
        /// <param name="componentAddress">The component address.</param>
        /// <param name="axisId">The axis id.</param>
        /// <param name="indexer">The indexer.</param>
        /// <param name="listIndexer">The list indexer.</param>
        /// <param name="isListItem">if set to <c>true</c> [is list item].</param>
        /// <param name="additionalAttributesInput">The additional attributes input.</param>
        /// <param name="structureCrcAttribute">The structure CRC attribute.</param>
        /// <returns>
        /// created parameter definition
        /// </returns>
        private IParameterDefinition CreateParameterDefinition(
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
            ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
            DataInstance xmlInstance,
            IDataTypeDefinition dataTypeDefinition,
            IComponentAddress componentAddress,
            ushort axisId,
            ushort indexer,
            ushort? listIndexer,
            bool isListItem,
            IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput,
            StructureCrcByteArraysDefinitionAttribute structureCrcAttribute)
        {
            // Only these three inputs are checked. Callers must treat a null result as "no
            // parameter", because no exception is raised in this case.
            if (dataTypeDefinition == null || xmlDefinition == null || xmlInstance == null)
            {
                return null;
            }

            // The caller's attributes are copied into a fresh list, so the attributes appended
            // below never reach the input sequence.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();
            if (additionalAttributesInput != null)
            {
                additionalAttributes.AddRange(additionalAttributesInput);
            }

            var xmlToolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);

            // A missing tool group is fatal and throws. Most other lookups below simply leave
            // their attribute out when nothing is found.
            if (xmlToolGroupDefinition == null)
            {
                throw new ProductDefinitionInterpretException($"Tool group for id {xmlInstance.ToolGroupId} not found");
            }

            additionalAttributes.Add(new ToolGroupDefinitionAttribute(xmlToolGroupDefinition));

            // SingleOrDefault throws if the access list holds more than one read entry. The result
            // is null when the list is null or has no read entry.
            var roleRestrictionReadRole = xmlInstance.DataAccessList?
                .SingleOrDefault(x => x.DataRightId == 1 /*1: Read*/)?.RoleId;

            if (roleRestrictionReadRole != null)
            {
                // The read-role attribute is only added when at least one role definition comes
                // back. The CRC read bytes are still set from the raw role id, even if the lookup
                // was empty.
                var listReadRoleDefinitions = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(roleRestrictionReadRole.Value);

                if (listReadRoleDefinitions.Any())
                {
                    additionalAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(listReadRoleDefinitions));
                }

                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ReadAccessBytes = BitConverter.GetBytes(roleRestrictionReadRole.Value);
                }
            }

            // Same rules as for the read role: more than one write entry throws, and no entry
            // leaves the value null.
            var roleRestrictionWriteRole = xmlInstance.DataAccessList?
                .SingleOrDefault(x => x.DataRightId == 2 /*2: Write*/)?.RoleId;

            if (roleRestrictionWriteRole != null)
            {
                List<IRoleDefinition> listWriteRoleDefinitions = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(roleRestrictionWriteRole.Value);

                if (listWriteRoleDefinitions.Any())
                {
                    additionalAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(listWriteRoleDefinitions));
                }
            }

            // Unlike the read bytes, the write bytes are always filled. When there is no write
            // role, the constant 0x46 is used instead.
            if (structureCrcAttribute != null)
            {
                structureCrcAttribute.WriteAccessBytes = BitConverter.GetBytes(roleRestrictionWriteRole ?? 0x46);
            }

            // Both this lookup and the bit descriptions below are guarded against null and against
            // empty results before an attribute is added.
            var techInfoMappings = GetExternalParameterMappingDefinitions(engpXmlInterpretedObjectProvider, xmlInstance, indexer, listIndexer);

            if (techInfoMappings != null && techInfoMappings.Any())
            {
                additionalAttributes.Add(new TechnologyTypeSpecificParameterMappingDefinitionAttribute(techInfoMappings));
            }

            var parameterBitDescriptions = GetParameterBitDescriptions(translationCsvInterpreters, xmlDefinition);

            if (parameterBitDescriptions != null && parameterBitDescriptions.Any())
            {
                additionalAttributes.Add(new ParameterBitDefinitionsAttribute(parameterBitDescriptions));
            }

            // List items get an array address and an array attribute sized by ArraySize. For the
            // CRC, ArraySize is cast to ushort. A scalar stores 1 as a ushort, so the field has
            // the same two-byte width in both branches.
            if (isListItem)
            {
                var arrayAddress = new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);

                additionalAttributes.Add(new ParameterArrayDefinitionAttribute(arrayAddress, dataTypeDefinition, (ulong)xmlInstance.ArraySize));

                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ArraySizeBytes = BitConverter.GetBytes((ushort)xmlInstance.ArraySize);
                }
            }
            else
            {
                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ArraySizeBytes = BitConverter.GetBytes((ushort)1);
                }
            }

            // The active address is built from the instance id. listIndexer may stay null here.
            var parameterAddress = CreateParameterAddress(
                dataTypeDefinition,
                axisId,
                xmlInstance.Id,
                indexer,
                listIndexer);

            // The prepared address uses the definition's prepared data id and replaces a null
            // listIndexer with 0. For example, listIndexer null and prepared id 7 give an address
            // with data id 7 and list index 0.
            if (xmlDefinition.DataIdOfPreparedDataSpecified)
            {
                var parameterAddressPrepared = CreateParameterAddress(
                    dataTypeDefinition,
                    axisId,
                    xmlDefinition.DataIdOfPreparedData,
                    indexer,
                    listIndexer ?? 0);

                additionalAttributes.Add(new ReferencedParameterPreparedValueDefinitionAttribute(parameterAddressPrepared));

                // IDictionary.Add throws on a duplicate key. So the same active address must not
                // be created twice while the same dictionary is shared.
                activeToPreparedParameterAddressDictionary.Add(parameterAddress, parameterAddressPrepared);

                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.PreparedValueDataIdBytes = BitConverter.GetBytes(xmlDefinition.DataIdOfPreparedData);
                }
            }

            // This result is passed to Any() without a null check, unlike the mapping and
            // bit-description lookups above.
            var technologySpecificConfigurationParameterDefinitions = GetTechnologySpecificConfigurationParameterDefinitions(xmlDefinition);

            if (technologySpecificConfigurationParameterDefinitions.Any())
            {
                additionalAttributes.Add(new TechnologySpecificConfigurationParameterDefinitionsAttribute(technologySpecificConfigurationParameterDefinitions));
            }

            // The storage id attribute and its CRC bytes are set unconditionally for every
            // parameter.
            additionalAttributes.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));

            if (structureCrcAttribute != null)
            {
                structureCrcAttribute.StorageIdBytes = BitConverter.GetBytes(xmlInstance.DataStorageId);
            }

            // Translations are grouped by language. The key is "P" followed by the definition id,
            // so id 42 reads the entry "P42". If the interpreter list is null, the whole
            // translation step is skipped.
            var groupTranslations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}"]);

            // The name and short-name builders both start from the same XML Name, because the
            // definition supplies no separate short name. Translations are then appended per
            // language.
            var nameValueBuilder = new StringBuilder(xmlDefinition.Name);
            var shortNameValueBuilder = new StringBuilder(xmlDefinition.Name);
            var descriptionValueBuilder = new StringBuilder(xmlDefinition.Description);

            if (groupTranslations != null)
            {
                foreach (var groupTranslation in groupTranslations)
                {
                    // When several interpreters share a language, only the first one's entry is
                    // used, and within it only the first translation.
                    var translation = groupTranslation.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(nameValueBuilder, groupTranslation.Key, translation?.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(shortNameValueBuilder, groupTranslation.Key, translation?.ShortName);
                    LocalizedStringHelper.AppendTranslationToBuilder(descriptionValueBuilder, groupTranslation.Key, translation?.Description);
                }

                // The short-name attribute is only added when translations were given. Without
                // them the parameter carries no short name at all.
                additionalAttributes.Add(new ShortNameDefinitionAttribute(shortNameValueBuilder.ToString()));
            }

            // For union types, the default content type is recorded as the globally selected type.
            if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
            {
                additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
            }

            // The re-init group is first looked up by its plain name. For safety instances this
            // result is discarded and replaced by the lookup under the prefixed name.
            var reInitGroupDefinition = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);
            if (xmlInstance.Safety != null)
            {
                // The values are only taken when their XML "Specified" flags are set. Otherwise
                // they stay null and the matching attribute is left out.
                var safetyCrc = xmlInstance.Safety.CrcOfSafetyGroupSpecified ? (uint?)xmlInstance.Safety.CrcOfSafetyGroup : null;
                var safetyParameter = xmlInstance.Safety.MemberOfSafetyGroupSpecified ? (uint?)xmlInstance.Safety.MemberOfSafetyGroup : null;
                if (safetyCrc.HasValue)
                {
                    additionalAttributes.Add(new AdvancedSafetyCrcDefinitionAttribute(safetyCrc.Value));
                }

                if (safetyParameter.HasValue)
                {
                    additionalAttributes.Add(new AdvancedSafetyParameterDefinitionAttribute(safetyParameter.Value));
                }

                reInitGroupDefinition = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(SafetyReInitGroupPrefix + xmlDefinition.ReInitGroupName);
            }

            // If the prefixed safety lookup finds nothing, no re-init attribute is added, even
            // when a plain-named group exists.
            if (reInitGroupDefinition != null)
            {
                additionalAttributes.Add(new ReInitGroupDefinitionAttribute(reInitGroupDefinition));

                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ReInitGroupIdBytes = BitConverter.GetBytes(reInitGroupDefinition.Id);
                }
            }

            // BitConverter.GetBytes on a bool yields one byte, so these CRC fields are a single
            // byte each.
            if (structureCrcAttribute != null)
            {
                structureCrcAttribute.IsReadableBytes = BitConverter.GetBytes(xmlDefinition.IsReadable);
                structureCrcAttribute.IsWritableBytes = BitConverter.GetBytes(xmlDefinition.IsWriteable);
            }

            // Location group ids that resolve to null are dropped without error. The attribute is
            // only added when at least one group resolved.
            var locationGroups = xmlInstance.LocationGroups?.Select(x => engpXmlInterpretedObjectProvider.GetLocationGroupDefinition(x.Id))
                .Where(x => x != null).ToList();
            if (locationGroups != null && locationGroups.Any())
            {
                additionalAttributes.Add(new LocationGroupDefinitionsAttribute(locationGroups));
            }

            // Name and description come from the builders, which include any appended
            // translations. Every collected attribute is handed over in the order it was added.
            var result = new ParameterDefinition(
                dataTypeDefinition,
                parameterAddress,
                nameValueBuilder.ToString(),
                descriptionValueBuilder.ToString(),
                componentAddress,
                xmlDefinition.IsReadable,
                xmlDefinition.IsWriteable,
                additionalAttributes);

            return result;
        }

        /// <summary>
        /// Parses all method definitions
        /// </summary>
        /// <param name="importer">The importer.</param>
        /// <param name="translationCsvInterpreters">The translation CSV interpreters.</param>
        /// <param name="componentAddressDictionary">The component address dictionary.</param>
        /// <param name="engpXmlInterpretedObjectProvider">The engp XML interpreted object provider.</param>
        /// <returns>
        /// all method definitions
        /// </returns>
        /// <exception cref="ProductDefinitionInterpretException">Method is defined twice</exception>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(
            XMLImporterCurrent importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            // A null firmware list yields null, but an empty list yields an empty result. Callers
            // must handle both cases.
            var firmwares = importer.GetFirmwareVersions();

            if (firmwares == null)
            {
                return null;
            }

            var result = new List<IMethodDefinition>();

            // Only the first firmware version is read. Any further versions are ignored.
            var firstFirmwareVersion = firmwares.FirstOrDefault();

            if (firstFirmwareVersion == null)
            {
                return result;
            }

            var xmlMethodDefinitions = importer.GetMethodItems();
            var components = importer.GetComponents();
            // The system node always uses axis id 0 and the name "System". Axis nodes are numbered
            // from 1 in their list order.
            ushort firmwareAxisId = 0;

            if (firstFirmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
            {
                var axis = "System";
                foreach (var xmlMethodInstance in firstFirmwareVersion.Topology.SystemNode.MethodList.MethodInstance)
                {
                    {
                        // Single throws if the instance id matches no method definition or more
                        // than one. The component may be null when no component has the
                        // definition's ComponentId.
                        var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == xmlMethodInstance.Id);
                        var component = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                        result.AddRange(this.GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, xmlMethodInstance, component, firmwareAxisId, axis));
                    }
                }
            }

            // This increment moves past the system id, so the first axis node gets id 1.
            firmwareAxisId++;
            for (uint i = 0; i < firstFirmwareVersion.Topology.AxisNodeList.Length; i++)
            {
                if (firstFirmwareVersion.Topology.AxisNodeList[i].MethodList?.MethodInstance != null)
                {
                    // The name follows the id, so the node at list index 0 becomes "Axis1" with id
                    // 1.
                    var axis = "Axis" + firmwareAxisId;
                    foreach (var methodInstance in firstFirmwareVersion.Topology.AxisNodeList[i].MethodList.MethodInstance)
                    {
                        {
                            var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == methodInstance.Id);
                            var component = components.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);
                            result.AddRange(this.GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, methodInstance, component, firmwareAxisId, axis));
                        }
                    }
                }

                // The id is advanced for every axis node, including nodes without methods. This
                // keeps the ids tied to list position: if node 0 has no methods, node 1 is still
                // "Axis2".
                firmwareAxisId++;
            }

            // Duplicates are found by comparing the count of distinct addresses with the total
            // count, using the address type's equality. Two methods sharing an address make the
            // distinct count one lower, and this throws.
            if (result.Select(x => x.Address).Distinct().Count() != result.Count)
            {
                throw new ProductDefinitionInterpretException("Method is defined twice");
            }

            return result;
        }
        #endregion
    }
}
