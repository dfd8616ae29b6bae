/*
 * Builds parameter definitions from XML data instances and collects method definitions from the
 * topology of the first firmware version. CreateParameterDefinition gathers attributes from the
 * instance, its definition and the interpreted-object provider, then wraps them in a
 * ParameterDefinition. As a side effect it records prepared-to-active address pairs in a
 * dictionary the caller supplies. ParseAllMethodDefinitions visits the system node first and then
 * each axis node in order, so the axis numbers it hands to GetMethodDefinitions depend on that
 * order, and it rejects repeated method addresses at the end.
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
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.TranslationItems;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
	public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
	{
		/// <summary>
		/// Returns null if the data type, definition or instance is null, and throws if the
		/// instance's tool group cannot be resolved. Otherwise every optional attribute is added
		/// only when its source data is present. The one exception is the data storage id
		/// attribute, which is always appended.
		/// </summary>
		private IParameterDefinition CreateParameterDefinition(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
															   IDictionary<IParameterAddress, IParameterAddress> preparedToActiveParameterAddressDictionary,
															   EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
															   ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDefinition,
															   DataInstance xmlInstance,
															   IDataTypeDefinition dataTypeDefinition,
															   IComponentAddress componentAddress,
															   ushort axisId,
															   ushort indexer,
															   ushort? listIndexer,
															   bool isListItem,
															   IEnumerable<IPropertyDefinitionAttribute> additionalAttributesInput)
		{
			if (dataTypeDefinition == null || xmlDefinition == null || xmlInstance == null)
			{
				return null;
			}

			// Copies the caller's attributes into a new list so that the attributes appended below
			// never change the input sequence.
			var additionalAttributes = new List<IPropertyDefinitionAttribute>();
			if (additionalAttributesInput != null)
			{
				additionalAttributes.AddRange(additionalAttributesInput);
			}

			var toolGroupDefinition = engpXmlInterpretedObjectProvider.GetToolGroupDefinition(xmlInstance.ToolGroupId);
			if (toolGroupDefinition == null)
			{
				// A missing tool group is fatal, unlike a missing re-init group or missing roles,
				// which are simply skipped.
				throw new ProductDefinitionInterpretException($"Tool group for id {xmlInstance.ToolGroupId} not found");
			}
			additionalAttributes.Add(new ToolGroupDefinitionAttribute(toolGroupDefinition));
			// The entry with DataRightId 1 feeds the read restriction and the entry with 2 feeds
			// the write restriction. SingleOrDefault throws if the access list holds more than one
			// entry with the same right id.
			var readRoleId = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 1)?.RoleId;
			if (readRoleId != null)
			{
				var roles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(readRoleId.Value);
				// An empty role set produces no restriction attribute rather than one with no
				// roles.
				if (roles.Any())
				{
					additionalAttributes.Add(new ReadRoleRestrictionDefinitionAttribute(roles));
				}
			}
			var writeRoleId = xmlInstance.DataAccessList?.SingleOrDefault(x => x.DataRightId == 2)?.RoleId;
			if (writeRoleId != null)
			{
				var roles = engpXmlInterpretedObjectProvider.GetRoleDefinitionsForLowestRoleIndex(writeRoleId.Value);
				if (roles.Any())
				{
					additionalAttributes.Add(new WriteRoleRestrictionDefinitionAttribute(roles));
				}
			}

			var reInitGroup = engpXmlInterpretedObjectProvider.GetReInitGroupDefinition(xmlDefinition.ReInitGroupName);
			if (reInitGroup != null)
			{
				additionalAttributes.Add(new ReInitGroupDefinitionAttribute(reInitGroup));
			}

			var externalParameterMapping = GetExternalParameterMappingDefinitions(engpXmlInterpretedObjectProvider, xmlInstance, indexer, listIndexer);
			if (externalParameterMapping != null && externalParameterMapping.Any())
			{
				additionalAttributes.Add(new TechnologyTypeSpecificParameterMappingDefinitionAttribute(externalParameterMapping));
			}

			// Each safety attribute depends on its own Specified flag, so an instance can carry
			// either one, both or neither.
			if (xmlInstance.Safety != null && xmlInstance.Safety.CrcOfSafetyGroupSpecified)
			{
				additionalAttributes.Add(new AdvancedSafetyCrcDefinitionAttribute(xmlInstance.Safety.CrcOfSafetyGroup));
			}
			if (xmlInstance.Safety != null && xmlInstance.Safety.MemberOfSafetyGroupSpecified)
			{
				additionalAttributes.Add(new AdvancedSafetyParameterDefinitionAttribute(xmlInstance.Safety.MemberOfSafetyGroup));
			}

			var parameterBitDescriptions = GetParameterBitDescriptions(translationCsvInterpreters, xmlDefinition);
			if ((parameterBitDescriptions != null) && parameterBitDescriptions.Any())
			{
				additionalAttributes.Add(new ParameterBitDefinitionsAttribute(parameterBitDescriptions));
			}

			// List items also get an array attribute that carries the element data type and the
			// instance's ArraySize.
			if (isListItem)
			{
				var arrayAddress = new EngpXmlParameterArrayAddress(axisId, xmlInstance.Id, indexer, (ushort)xmlInstance.ArraySize);
				additionalAttributes.Add(new ParameterArrayDefinitionAttribute(arrayAddress, dataTypeDefinition, xmlInstance.ArraySize));
			}

			// This is the address of the parameter itself, built from the instance id. The
			// active-data branch below builds a second address from a different id.
			var parameterAddress = DeviceXmlInterpreter.CreateParameterAddress(dataTypeDefinition, axisId, xmlInstance.Id, indexer, listIndexer);

			if (xmlDefinition.DataIdOfActiveDataSpecified)
			{
				// Reuses the axis and indexer but takes DataIdOfActiveData as the id. A null
				// listIndexer becomes 0 here, while the main address above receives it as null.
				var preparedDataParameterAddress = CreateParameterAddress(dataTypeDefinition, axisId, xmlDefinition.DataIdOfActiveData, indexer, listIndexer.GetValueOrDefault());
				additionalAttributes.Add(new ReferencedParameterActiveValueDefinitionAttribute(new List<IParameterAddress> { preparedDataParameterAddress }));
				// Maps the new parameter's address to its active-data counterpart in the caller's
				// dictionary, which outlives this call.
				preparedToActiveParameterAddressDictionary.Add(parameterAddress, preparedDataParameterAddress);
			}

			additionalAttributes.Add(new DataStorageIdDefinitionAttribute(xmlInstance.DataStorageId));

			// Groups the translation results by language, each looked up under "P" plus the
			// definition id. For example, a definition with Id 42 is looked up under "P42".
			var translations = translationCsvInterpreters?.ToLookup(x => x.Language, y => y.ParameterTranslations[$"P{xmlDefinition.Id}"]);
            var sbName = new StringBuilder(xmlDefinition.Name);
            // The short name starts from Name because the XML definition supplies no separate
            // short name here.
            var sbShortName = new StringBuilder(xmlDefinition.Name);
            var sbDescription = new StringBuilder(xmlDefinition.Description);
            if (translations != null)
			{
				foreach (var translation in translations)
				{
					// Only the first item of the first result for each language is used. A null
					// item still goes to AppendTranslationToBuilder, with null texts.
					var translationItem = translation.FirstOrDefault()?.FirstOrDefault();
					sbName.AppendTranslationToBuilder(translation.Key, translationItem?.Name);
					sbShortName.AppendTranslationToBuilder(translation.Key, translationItem?.ShortName);
					sbDescription.AppendTranslationToBuilder(translation.Key, translationItem?.Description);
				}

				// The short-name attribute exists only when translation results were supplied.
				// Without them, the parameter keeps its plain name and description.
				additionalAttributes.Add(new ShortNameDefinitionAttribute(new LocalizedString(sbShortName.ToString())));
			}

			// For union types, the union's default content type is recorded as the selected data
			// type.
			if(dataTypeDefinition is IUnionDataTypeDefinition union)
            {
				additionalAttributes.Add(new GlobalSelectedDataTypeDefinitionAttribute(union.DefaultContentType));
			}

			return new ParameterDefinition(dataTypeDefinition,
										   parameterAddress,
										   new LocalizedString(sbName.ToString()),
										   new LocalizedString(sbDescription.ToString()),
										   componentAddress,
										   xmlDefinition.IsReadable,
										   xmlDefinition.IsWriteable,
										   additionalAttributes);
		}

		/// <summary>
		/// Returns null when the importer has no firmware version list and an empty list when that
		/// list is empty. Only the first firmware version is read, and any later versions are
		/// ignored.
		/// </summary>
		private IEnumerable<IMethodDefinition> ParseAllMethodDefinitions(XMLImporterXSD0_12 importer,
																			   IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
																			   IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
																			   EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
		{
			var firmwareVersionList = importer.GetFirmwareVersions();
			if (firmwareVersionList == null)
			{
				return null;
			}

			var methodDefinitionList = new List<IMethodDefinition>();

			var firstFirmwareVersion = firmwareVersionList.FirstOrDefault();
			if (firstFirmwareVersion == null)
			{
				return methodDefinitionList;
			}

			var methodItemArray = importer.GetMethodItems();
			var componentArray = importer.GetComponents();
			// Axis number 0 is used for the system node. Each axis node then takes the next
			// number.
			var axisCounter = (ushort)0;

			if (firstFirmwareVersion.Topology.SystemNode.MethodList?.MethodInstance != null)
			{
				var systemId = "System";
				foreach (var methodInstance in firstFirmwareVersion.Topology.SystemNode.MethodList.MethodInstance)
				{
					//Per instance exactly one technology function with matching id exists
					var xmlMethodDefinition = methodItemArray.Single(x => x.Id == methodInstance.Id);
					//There may be no technology function with matching component id
					var component = componentArray.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

					methodDefinitionList.AddRange(GetMethodDefinitions(translationCsvInterpreters,
																	   componentAddressDictionary,
																	   engpXmlInterpretedObjectProvider,
																	   xmlMethodDefinition,
																	   methodInstance,
																	   component,
																	   axisCounter,
																	   systemId));
				}
			}

			// Increments even when the system node has no methods, so the first axis node is
			// always numbered 1.
			axisCounter++;

			for (uint i = 0; i < firstFirmwareVersion.Topology.AxisNodeList.Length; i++)
			{
				if (firstFirmwareVersion.Topology.AxisNodeList[i].MethodList?.MethodInstance != null)
				{
					// The label follows the counter. For example, AxisNodeList[0] gets "Axis1" and
					// AxisNodeList[2] gets "Axis3".
					var axis = $"Axis{axisCounter}";

					foreach (var methodInstance in firstFirmwareVersion.Topology.AxisNodeList[i].MethodList.MethodInstance)
					{
						//Per instance exactly one technology function with matching id exists
						var xmlMethodDefinition = methodItemArray.Single(x => x.Id == methodInstance.Id);
						//There may be no technology function with matching component id
						var component = componentArray.SingleOrDefault(x => x.Id == xmlMethodDefinition.ComponentId);

						methodDefinitionList.AddRange(GetMethodDefinitions(translationCsvInterpreters,
																		   componentAddressDictionary,
																		   engpXmlInterpretedObjectProvider,
																		   xmlMethodDefinition,
																		   methodInstance,
                                                                           component,
                                                                           axisCounter,
																		   axis));
					}
				}

				// Increments outside the method check, so an axis without methods still uses up
				// its number. If only nodes 0 and 2 have methods, their methods are numbered 1 and
				// 3.
				axisCounter++;
			}

			// Compares the count of distinct addresses with the total count using the address
			// type's equality. Any repeat across the system and axis nodes aborts the whole parse
			// rather than dropping the duplicate.
			if (methodDefinitionList.Select(x => x.Address).Distinct().Count() != methodDefinitionList.Count())
			{
				throw new ProductDefinitionInterpretException("Method is defined twice");
			}

			return methodDefinitionList;
		}
	}
}
