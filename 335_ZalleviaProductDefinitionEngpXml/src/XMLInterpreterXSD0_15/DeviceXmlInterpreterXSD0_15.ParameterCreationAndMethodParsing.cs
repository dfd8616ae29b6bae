/*
 * Builds parameter definitions from an XML data definition and its data instance, and collects
 * method definitions from the system node and axis nodes of the first firmware version.
 * CreateParameterDefinition gathers every optional aspect of a parameter (tool group, read and
 * write roles, mappings, bit descriptions, array shape, prepared value, storage id, translations,
 * union default, safety data, re-init group) as attributes on one list, then passes that list to
 * the ParameterDefinition constructor. As side effects it adds an entry to the caller's
 * active-to-prepared address dictionary and fills byte fields of the structure CRC attribute when
 * one is passed. ParseAllMethodDefinitions numbers the system node as axis 0 and each axis node
 * after it in list order, and rejects duplicate method addresses.
 */
namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Zallevia.Commissioning.Common.Types;
    using Zallevia.ProductDefinition.EngpXmlHandling.Addresses;
    using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;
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
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        // SafetyReInitGroupPrefix ("Safety_") is declared in DeviceXmlInterpreterXSD0_15.DataTypesAndReInitGroups.cs.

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
            // Returns null instead of throwing when any of these three inputs is missing, so
            // callers must handle a null result. The object provider is not checked and is used
            // unguarded below.
            if (dataTypeDefinition == null || xmlDefinition == null || xmlInstance == null)
            {
                return null;
            }

            // Copies the caller's attributes into a new list, so the input sequence is never
            // modified.
            var additionalAttributes = new List<IPropertyDefinitionAttribute>();

            if (additionalAttributesInput != null)
            {
                additionalAttributes.AddRange(additionalAttributesInput);
            }

            var toolGroup = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);
            // A missing tool group is fatal, unlike the role, mapping and re-init group lookups
            // below, which are simply skipped when empty.
            if (toolGroup == null)
            {
                throw new ProductDefinitionInterpretException($"Tool group for id {xmlInstance.ToolGroupId} not found");
            }

            additionalAttributes.Add(new ToolGroupDefinitionAttribute(toolGroup));

            // Data right 1 is treated as read access. SingleOrDefault throws
            // InvalidOperationException if the access list holds more than one entry with that
            // right. A null access list or no matching entry leaves readRoleId null, so neither
            // the read attribute nor ReadAccessBytes is set.
            var readRoleId = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 1)?.RoleId;
            if (readRoleId != null)
            {
                List<IRoleDefinition> readRoles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(readRoleId.Value);
                if (readRoles.Any())
                {
                    additionalAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(readRoles));
                }

                // The CRC read bytes depend only on the role id being present, not on whether any
                // role definitions were found for it.
                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ReadAccessBytes = BitConverter.GetBytes(readRoleId.Value);
                }
            }

            var writeRoleId = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 2)?.RoleId;
            if (writeRoleId != null)
            {
                List<IRoleDefinition> writeRoles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(writeRoleId.Value);
                if (writeRoles.Any())
                {
                    additionalAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(writeRoles));
                }
            }

            if (structureCrcAttribute != null)
            {
                // Unlike the read bytes, the write bytes are set whenever a CRC attribute is
                // passed, falling back to 70u when the instance has no write right (data right 2).
                // GetBytes on a uint yields four bytes in machine byte order.
                structureCrcAttribute.WriteAccessBytes = BitConverter.GetBytes(writeRoleId ?? 70u);
            }

            var technologySpecificParameters = GetExternalParameterMappingDefinitions(engpXmlInterpretedObjectProvider, xmlInstance, indexer, listIndexer);
            // A null or empty mapping result adds no attribute; the bit descriptions below follow
            // the same rule.
            if (technologySpecificParameters != null && technologySpecificParameters.Any())
            {
                additionalAttributes.Add(new TechnologyTypeSpecificParameterMappingDefinitionAttribute(technologySpecificParameters));
            }

            var bitDescriptions = this.GetParameterBitDescriptions(translationCsvInterpreters, xmlDefinition);
            if (bitDescriptions != null && bitDescriptions.Any())
            {
                additionalAttributes.Add(new ParameterBitDefinitionsAttribute(bitDescriptions));
            }

            if (isListItem)
            {
                // Only list items get an array address and array attribute. ArraySize is cast to
                // ushort here and for the CRC bytes, but to ulong for the array attribute.
                var xmlAddress = new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);
                additionalAttributes.Add(new ParameterArrayDefinitionAttribute(xmlAddress, dataTypeDefinition, (ulong)xmlInstance.ArraySize));

                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ArraySizeBytes = BitConverter.GetBytes((ushort)xmlInstance.ArraySize);
                }
            }
            else
            {
                // Non-list parameters record an array size of 1, so the CRC attribute always
                // receives array size bytes.
                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ArraySizeBytes = BitConverter.GetBytes((ushort)1);
                }
            }

            // This address is built from the instance id and keeps listIndexer nullable; the
            // address for DataIdOfPreparedData below passes GetValueOrDefault, so a null list
            // indexer becomes 0 there.
            var preparedValueAddress = DeviceXmlInterpreter.CreateParameterAddress(dataTypeDefinition, axisId, xmlInstance.Id, indexer, listIndexer);

            if (xmlDefinition.DataIdOfPreparedDataSpecified)
            {
                var activeValueaddress = DeviceXmlInterpreter.CreateParameterAddress(dataTypeDefinition, axisId, xmlDefinition.DataIdOfPreparedData, indexer, listIndexer.GetValueOrDefault());
                additionalAttributes.Add(new ReferencedParameterPreparedValueDefinitionAttribute(activeValueaddress));

                // The dictionary is keyed by the address built from the instance id. With a
                // standard Dictionary, a second parameter producing the same key throws
                // ArgumentException and aborts interpretation.
                activeToPreparedParameterAddressDictionary.Add(preparedValueAddress, activeValueaddress);

                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.PreparedValueDataIdBytes = BitConverter.GetBytes(xmlDefinition.DataIdOfPreparedData);
                }
            }

            var technologySpecificConfigurations = GetTechnologySpecificConfigurationParameterDefinitions(xmlDefinition);
            // The result is used without a null check, so that helper must return a sequence,
            // possibly empty.
            if (technologySpecificConfigurations.Any())
            {
                additionalAttributes.Add(new TechnologySpecificConfigurationParameterDefinitionsAttribute(technologySpecificConfigurations));
            }

            // The storage id attribute and its CRC bytes are added for every parameter, with no
            // condition.
            additionalAttributes.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));
            if (structureCrcAttribute != null)
            {
                structureCrcAttribute.StorageIdBytes = BitConverter.GetBytes(xmlInstance.DataStorageId);
            }

            // Groups the translation results by language, looking up the key "P" plus the
            // definition id, e.g. Id 1234 gives "P1234". The lookup is null only when no
            // translation list is passed; an empty list gives an empty lookup.
            var translation = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}"]);

            var name = new StringBuilder(xmlDefinition.Name);
            // The short name starts from Name as well, since the XML definition supplies no
            // separate short name here.
            var shortName = new StringBuilder(xmlDefinition.Name);
            var description = new StringBuilder(xmlDefinition.Description);
            if (translation != null)
            {
                foreach (var languageGroup in translation)
                {
                    // Within each language only the first interpreter's result, and the first
                    // entry of that result, is used; later entries are ignored.
                    var translationForLanguage = languageGroup.FirstOrDefault()?.FirstOrDefault();
                    LocalizedStringHelper.AppendTranslationToBuilder(name, languageGroup.Key, translationForLanguage?.Name);
                    LocalizedStringHelper.AppendTranslationToBuilder(shortName, languageGroup.Key, translationForLanguage?.ShortName);
                    LocalizedStringHelper.AppendTranslationToBuilder(description, languageGroup.Key, translationForLanguage?.Description);
                }

                // The short name attribute is added whenever a translation list was passed, even
                // an empty one, in which case it equals the untranslated name.
                additionalAttributes.Add(new ShortNameDefinitionAttribute(shortName.ToString()));
            }

            if (dataTypeDefinition is IUnionDataTypeDefinition unionDataTypeDefinition)
            {
                // Union types carry their default content type as the globally selected type.
                additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(unionDataTypeDefinition.DefaultContentType));
            }

            // The plain re-init group is looked up first and kept for non-safety instances.
            var reInitGroup = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);
            if (xmlInstance.Safety != null)
            {
                // The Specified flags tell whether the optional XML values were present; each
                // safety attribute is added only when its value was given.
                var safetyParameterCrcOfSafetyGroup = xmlInstance.Safety.CrcOfSafetyGroupSpecified ? (uint?)xmlInstance.Safety.CrcOfSafetyGroup : null;
                var safetyParameterMemberOfSafetyGroup = xmlInstance.Safety.MemberOfSafetyGroupSpecified ? (uint?)xmlInstance.Safety.MemberOfSafetyGroup : null;

                if (safetyParameterCrcOfSafetyGroup != null)
                {
                    additionalAttributes.Add(new AdvancedSafetyCrcDefinitionAttribute(safetyParameterCrcOfSafetyGroup.Value));
                }

                if (safetyParameterMemberOfSafetyGroup != null)
                {
                    additionalAttributes.Add(new AdvancedSafetyParameterDefinitionAttribute(safetyParameterMemberOfSafetyGroup.Value));
                }

                // For safety instances the prefixed group replaces the plain one, e.g.
                // ReInitGroupName "Motor" is looked up as "Safety_Motor". If that lookup returns
                // null, the parameter gets no re-init group even when the plain group exists.
                reInitGroup = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(SafetyReInitGroupPrefix + xmlDefinition.ReInitGroupName);
            }

            if (reInitGroup != null)
            {
                additionalAttributes.Add(new ReInitGroupDefinitionAttribute(reInitGroup));

                if (structureCrcAttribute != null)
                {
                    structureCrcAttribute.ReInitGroupIdBytes = BitConverter.GetBytes(reInitGroup.Id);
                }
            }

            if (structureCrcAttribute != null)
            {
                // Each boolean becomes a single byte in the CRC attribute.
                structureCrcAttribute.IsReadableBytes = BitConverter.GetBytes(xmlDefinition.IsReadable);
                structureCrcAttribute.IsWritableBytes = BitConverter.GetBytes(xmlDefinition.IsWriteable);
            }

            // Name and description now hold the XML text plus whatever translations
            // LocalizedStringHelper appended; the collected attribute list is handed over as
            // built.
            return new Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.ParameterDefinition(dataTypeDefinition, preparedValueAddress, name.ToString(), description.ToString(), componentAddress, xmlDefinition.IsReadable, xmlDefinition.IsWriteable, additionalAttributes);
        }

        /// <summary>
        /// Returns null when the importer has no firmware versions and an empty list when the
        /// collection exists but is empty, so callers can tell the two cases apart.
        /// </summary>
        private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(
            XMLImporterXSD0_15 importer,
            IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
            IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
            EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
        {
            var firmwareVersions = importer.GetFirmwareVersions();
            if (firmwareVersions == null)
            {
                return null;
            }

            List<IMethodDefinition> methodDefinitions = new List<IMethodDefinition>();

            // Only the first firmware version is interpreted; any further versions are ignored.
            var firmwareVersion = firmwareVersions.FirstOrDefault();
            if (firmwareVersion == null)
            {
                return methodDefinitions;
            }

            var xmlMethodDefinitions = importer.GetMethodItems();
            var xmlComponents = importer.GetComponents();

            // Axis id 0 stands for the system node, and its methods use the container alias
            // "System". Topology and SystemNode are assumed present.
            ushort axisId = 0;

            // methods are allowed on system node
            if (firmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
            {
                string containerNameAlias = "System";

                foreach (var xmlMethodInstance in firmwareVersion.Topology.SystemNode.MethodList.MethodInstance)
                {
                    // Single throws when an instance id matches no method definition or more than
                    // one. A missing component is tolerated and passed on as null.
                    var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == xmlMethodInstance.Id);
                    var xmlComponent = xmlComponents.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                    methodDefinitions.AddRange(this.GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, xmlMethodInstance, xmlComponent, axisId, containerNameAlias));
                }
            }

            // Axis nodes are numbered from 1 in list order.
            axisId++;

            // methods are allowed on axis node
            for (uint i = 0; i < firmwareVersion.Topology.AxisNodeList.Length; i++)
            {
                if (firmwareVersion.Topology.AxisNodeList[i].MethodList?.MethodInstance != null)
                {
                    // The alias follows the axis id, e.g. the third list entry (i = 2) gets axis
                    // id 3 and alias "Axis3".
                    string containerNameAlias = "Axis" + axisId.ToString();

                    foreach (var methodInstance in firmwareVersion.Topology.AxisNodeList[i].MethodList.MethodInstance)
                    {
                        var xmlMethodDefinition = xmlMethodDefinitions.Single(x => x.Id == methodInstance.Id);
                        var xmlComponent = xmlComponents.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

                        methodDefinitions.AddRange(this.GetMethodDefinitions(translationCsvInterpreters, componentAddressDictionary, engpXmlInterpretedObjectProvider, xmlMethodDefinition, methodInstance, xmlComponent, axisId, containerNameAlias));
                    }
                }

                // The id is advanced even for axes without methods, so numbering always matches
                // list position.
                axisId++;
            }

            // Compares the number of distinct addresses, judged by the address type's equality,
            // with the total count. The result is a flag, not a definition, and the exception does
            // not say which method is repeated.
            var firstDuplicatedMethodDefinition = methodDefinitions.Select(x => x.Address).Distinct().Count() != methodDefinitions.Count;

            if (firstDuplicatedMethodDefinition)
            {
                throw new ProductDefinitionInterpretException("Method is defined twice");
            }

            return methodDefinitions;
        }
    }
}
