/*
 * Builds the parameter definitions from only the first firmware version of an imported XML
 * document, visiting the system node first (axis id 0, name "System") and then each axis node in
 * order (ids 1, 2, … named "Axis1", "Axis2", …). Each data instance is matched to its data
 * definition and optional component definition, then expanded into one definition per component
 * index and, for non-string arrays, per array element. One dictionary from active to prepared
 * parameter addresses is passed down through every call and read once all nodes are processed.
 * Duplicate addresses then raise an exception, and each prepared parameter receives an attribute
 * listing the active addresses mapped to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
	public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
		/// <summary>
		/// Returns null when the importer yields no firmware list, and an empty list when the list
		/// has no entries; any firmware after the first is not read.
		/// </summary>
		private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(XMLImporterXSD0_15 importer,
			IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
			IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider)
		{
			var xmlFirmwares = importer.GetFirmwareVersions();

			if (xmlFirmwares == null)
			{
				return null;
			}

			var parameterDefinitions = new List<IParameterDefinition>();

			var firstFirmware = xmlFirmwares.FirstOrDefault();

			if (firstFirmware == null)
			{
				return parameterDefinitions;
			}

			// Keys are active parameter addresses and values are prepared ones; one instance spans
			// both the system and axis passes so the grouping at the end sees every mapping.
			var activeToPreparedParameterAddressDictionary = new Dictionary<IParameterAddress, IParameterAddress>();

			var xmlDataDefinitions = importer.GetDataItems();
			var xmlComponentDefinitions = importer.GetComponents();
			// Id 0 is kept for the system node; the increment before the axis loop makes the first
			// axis 1.
			ushort axisId = 0;

			#region process system parameter instances

			var systemName = "System";
			if (firstFirmware.Topology.SystemNode.DataList?.DataInstance != null)
			{
				foreach (var xmlDataInstance in firstFirmware.Topology.SystemNode.DataList.DataInstance)
				{
					// Single throws unless exactly one data item has the instance id;
					// SingleOrDefault yields null when no component matches but throws if several
					// do.
					var xmlDataDefinition =
						xmlDataDefinitions.Single(x => x.Id == xmlDataInstance.Id);
					var xmlComponentDefinition =
						xmlComponentDefinitions.SingleOrDefault(
							x => x.Id == xmlDataDefinition.ComponentId);

					parameterDefinitions.AddRange(
						GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary,
						activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
						xmlDataInstance, xmlComponentDefinition, axisId, systemName));
				}
			}
			#endregion

			#region process axis parameter instances
			axisId++;

			// axisId stays one ahead of j, so j = 0 produces "Axis1" and j = 2 produces "Axis3".
			for (uint j = 0; j < firstFirmware.Topology.AxisNodeList.Length; j++)
			{
				var axisName = "Axis" + axisId;

				if (firstFirmware.Topology.AxisNodeList[j].DataList?.DataInstance != null)
				{
					foreach (var xmlDataInstance in firstFirmware.Topology.AxisNodeList[j].DataList.DataInstance)
					{
						var xmlDataDefinition =
							xmlDataDefinitions.Single(x => x.Id == xmlDataInstance.Id);
						var xmlComponentDefinition =
							xmlComponentDefinitions.SingleOrDefault(
								x => x.Id == xmlDataDefinition.ComponentId);

						parameterDefinitions.AddRange(
							GetParameterDefinitions(translationCsvInterpreters, componentAddressDictionary,
								activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider,
								xmlDataDefinition,
								xmlDataInstance, xmlComponentDefinition, axisId, axisName));
					}
				}

				axisId++;
			}

			#endregion

			//check for double references
			if (parameterDefinitions.Select(x => x.Address).Distinct().Count() != parameterDefinitions.Count)
			{
				// Compares the distinct address count with the total using the addresses' own
				// equality, so five definitions sharing four addresses throw here before any
				// attributes are attached.
				throw new ProductDefinitionInterpretException("Parameter is defined twice");
			}

			//collect references to existing active parameters
			foreach (var parameterAddressMapping in
				activeToPreparedParameterAddressDictionary.ToLookup(x => x.Value, y => y.Key))
			{

				// Each lookup group is keyed by a prepared address and holds every active address
				// mapped to it, e.g. A1→P and A2→P give one group P with [A1, A2].
				var activeParameterAddresses = parameterAddressMapping.ToList();
				// The static Equals tolerates a null address on either side.
				var preparedParameter =
					parameterDefinitions.FirstOrDefault(x => Equals(x.Address, parameterAddressMapping.Key));

				if (activeParameterAddresses == null)
					throw new ProductDefinitionInterpretException("no active parameters found.");

				// A prepared address with no collected definition aborts the whole parse; a
				// definition found here gets the attribute only if it is the concrete
				// ParameterDefinition type, otherwise the cast yields null and it is skipped.
				if(preparedParameter == null)
					throw new ProductDefinitionInterpretException("no prepared parameter found.");

				(preparedParameter as Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.ParameterDefinition)?.AddAdditionalPropertyDefinitionAttribute(
					new ReferencedParameterActiveValueDefinitionAttribute(activeParameterAddresses));
			}

			return parameterDefinitions;
		}

		private IEnumerable<IParameterDefinition> GetParameterDefinitions(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters,
			IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary,
			IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
			EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider,
			ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition,
			DataInstance xmlDataInstance, ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName)
		{
			var definitions = new List<IParameterDefinition>();
			// An index-selective instance produces entries only for the listed indices, and a
			// missing index list yields no definitions at all for this instance.
			var multirowInstance = xmlDataInstance.InstanceDefinition?.Item as InstanceDefinitionInstanceIndexSelective;
			if (multirowInstance != null)
			{
				if (multirowInstance.ValidIndex == null) return definitions;
				foreach (var validIndex in multirowInstance.ValidIndex)
				{
					definitions.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
						xmlDataInstance, xmlComponentDefinition, axisId, axisName, (ushort)validIndex.Index));
				}
			}
			else
			{

				// ComponentCount returns how many indices to produce and outputs the first one;
				// for componentFrom = 2 and a range of 3 the loop yields 2, 3 and 4, and a range
				// of 0 yields nothing.
				var componentRange = ComponentCount(xmlDataInstance.InstanceDefinition?.Item, out var componentFrom);

				// ushort loop: if componentFrom + componentRange exceeds 65535, the loop stops once
				// index wraps below componentFrom, so the last index is 65535.
				for (ushort index = componentFrom; index < componentFrom + componentRange && index >= componentFrom; index++)
				{
					definitions.AddRange(GetParameterDefinitionsForSingleEntry(translationCsvInterpreters, componentAddressDictionary, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
						xmlDataInstance, xmlComponentDefinition, axisId, axisName, index));
				}
			}
			return definitions;
		}

		private IEnumerable<IParameterDefinition> GetParameterDefinitionsForSingleEntry(IReadOnlyList<ITranslationCsvInterpretationResult> translationCsvInterpreters, IDictionary<IComponentAddress, IComponentAddress> componentAddressDictionary, IDictionary<IParameterAddress, IParameterAddress> activeToPreparedParameterAddressDictionary,
			EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider, ZalleviaMotorcontrollerDescriptionCommonDataDefinition xmlDataDefinition, DataInstance xmlDataInstance, ComponentDefinition xmlComponentDefinition, ushort axisId, string axisName, ushort indexer)
		{
			// The component address is resolved once per index and shared by every array element
			// created below.
			IComponentAddress componentAddress = GetOrCreateComponentAddress(translationCsvInterpreters, componentAddressDictionary, xmlComponentDefinition, axisId, axisName, indexer);

			var definitions = new List<IParameterDefinition>();
			var dataType = engpXmlInterpretedObjectProvider.GetDataTypeDefinition(xmlDataDefinition.DataTypeName);

			// String types are always created as a single value, even when ArraySize is greater
			// than 1.
			bool isString = dataType.Type == typeof(string);

			// A single definition is built when ArraySize is unspecified, at most 1, or the type
			// is string; an integer instance with ArraySize 4 instead takes the loop below and
			// yields four definitions.
			if (!xmlDataInstance.ArraySizeSpecified || xmlDataInstance.ArraySize <=1 || isString)
			{
				//single value
				var simpleProperty = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
						xmlDataInstance, dataType, xmlComponentDefinition, componentAddress, axisId, indexer, isString);

				if (simpleProperty != null)
				{
					definitions.Add(simpleProperty);
				}
				else
				{
					// A failed creation is logged and the parameter is left out rather than
					// aborting the parse.
					Logger.LogError(
						$"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataType.Name}, could not be created");
				}
			}
			else
			{
				// Each element passes its arrayIndex and a true flag and forces the string flag to
				// false; the ushort counter covers ArraySize values up to 65535.
				for (ushort arrayIndex = 0; arrayIndex < xmlDataInstance.ArraySize; arrayIndex++)
				{
					var multipleProperty = CreateSingleParameterDefinition(translationCsvInterpreters, activeToPreparedParameterAddressDictionary, engpXmlInterpretedObjectProvider, xmlDataDefinition,
						xmlDataInstance, dataType, xmlComponentDefinition, componentAddress, axisId, indexer, false, arrayIndex, true);

					if (multipleProperty != null)
					{
						definitions.Add(multipleProperty);
					}
					else
					{
						Logger.LogError(
							$"Parameter in component: {componentAddress}, P{axisId}.{xmlDataInstance.Id}.{indexer}: {xmlDataDefinition.Name}, with type {dataType.Name}, could not be created");
					}
				}
			}

			return definitions;
		}

		/// <summary>
		/// Appends a default value and, when a physical quantity is given, a link to that quantity;
		/// a default unit, if supplied, is added as its own attribute.
		/// </summary>
		private static void AddCommonAttributesForNonNumericParameters(List<IPropertyDefinitionAttribute> propertyDefinitionAttributes,
			IDataTypeDefinition dataTypeDefinition, IPhysicalQuantityDefinition physicalQuantity,
			IPhysicalUnitDefinition defaultUnitDefinition, object defaultValue)
		{
			// With no physical quantity the default is stored without a unit and no quantity link
			// is added.
			if (physicalQuantity == null)
			{
				propertyDefinitionAttributes.Add(new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue));
			}
			else
			{
				// The dictionary key is defaultUnitDefinition; if it is null, the default is
				// stored plainly.
				propertyDefinitionAttributes.Add(defaultUnitDefinition == null ? new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue) : new ScalarQuantityDefaultValueDefinitionAttribute(dataTypeDefinition.Type,
					new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
					{
						{
							defaultUnitDefinition, new DefaultValueDefinitionAttribute(dataTypeDefinition.Type, defaultValue)
						}
					}));

				propertyDefinitionAttributes.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantity));
			}

			// This attribute is added whenever a default unit exists, whether or not a physical
			// quantity was supplied.
			if (defaultUnitDefinition != null)
			{
				propertyDefinitionAttributes.Add(new QuantityDefaultPhysicalUnitDefinitionAttribute(defaultUnitDefinition));
			}
		}
    }
}
