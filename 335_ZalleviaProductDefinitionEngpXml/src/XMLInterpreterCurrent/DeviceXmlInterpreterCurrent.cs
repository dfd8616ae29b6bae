/*
 * Builds a product definition from a data container whose content is device-description XML and
 * whose additional containers carry translation CSVs and diagnosis-information JSON. The content
 * is decoded as UTF-8 and loaded through the XML importer with the schema validator, then the
 * additional containers are split between the translation and diagnosis interpreters. Definitions
 * are parsed in dependency order: data types, roles, physical quantities and groups first, then
 * parameters, methods, diagnoses and associations. Lookups from earlier stages reach later parsers
 * through an object provider that is rebuilt as parameters and methods become available, and meta
 * infos collect source file, firmware versions, optional hashes, part number and order code.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterCurrent
{

	public partial class DeviceXmlInterpreterCurrent : DeviceXmlInterpreter
	{
		/// <summary>
		/// Throws ArgumentNullException for a null container and ProductDefinitionParseException
		/// for null content or XML the importer marks unparsable; otherwise returns a new
		/// ProductDefinition.
		/// </summary>
		public override IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
		{
			// The null check is needed because Name and AdditionalDataContainers are read from
			// this container further down.
			dataContainer = (dataContainer ?? throw new ArgumentNullException("dataContainer"));
			byte[] content = dataContainer.GetContent();
			// Only a null array is rejected here; a zero-length array goes on to the importer,
			// which decides whether it is parsable.
			if (content == null)
			{
				throw new ProductDefinitionParseException("Data content empty", null);
			}
			string xmlContent = Encoding.UTF8.GetString(content, 0, content.Length);
			XMLImporterCurrent xmlImporter = new XMLImporterCurrent();
			xmlImporter.LoadDeviceDataDefinitionFromString(xmlContent, SchemaValidator);
			// The raised exception carries the validator's stored exception together with the raw
			// XML text.
			if (xmlImporter.FileNotParsable)
			{
				throw new ProductDefinitionParseException(SchemaValidator.Exception, xmlContent);
			}
			// Each tuple keeps its source container alongside the interpretation result, so the
			// next step can tell which containers were consumed as translations.
			List<(DataContainer, TranslationCsvInterpretationResult)> translationsTuples = GetTranslationsFromDataContainer(dataContainer.AdditionalDataContainers, ReportTimeMeasureInformation, new TranslationCsvInterpreterFactory()).ToList();
			List<TranslationCsvInterpretationResult> translations = (from x in translationsTuples
				select x.Item2).ToList();
			// Containers already interpreted as translations are excluded by reference identity,
			// and only the rest go to the diagnosis-information interpreter. When
			// AdditionalDataContainers is null this stays null and is passed on as is.
			IEnumerable<DataContainer> dataContainers = dataContainer.AdditionalDataContainers?.Where((DataContainer x) => translationsTuples.All(((DataContainer, TranslationCsvInterpretationResult) y) => !ReferenceEquals(y.Item1, x)));
			List<IDiagnosisInformationJsonInterpretationResult> diagnosisInformationJsonInterpretationResults = (from x in GetTranslationsFromDataContainer(dataContainers, ReportTimeMeasureInformation, new DiagnosisInformationJsonInterpreterFactory())
				select x.Item2).ToList();
			ZalleviaMotorcontrollerDescriptionFirmwareVersion[] firmwareVersions = xmlImporter.GetFirmwareVersions();
			// A null firmware array gives a null version list rather than an empty one.
			List<string> firmwareVersionNumbers = ((firmwareVersions != null) ? (from x in firmwareVersions
				select x.VersionNumber).ToList() : null);
			List<IProductMetaInfo> productMetaInfos = new List<IProductMetaInfo>
			{
				new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile(dataContainer.Name, SchemaValidator.Version), new List<IProductMetaInfoDataSourceFile>()),
				new ProductMetaInfoFirmwareVersions(firmwareVersionNumbers)
			};
			string safetyParameterHash = xmlImporter.GetSafetyParameterHash();
			// A hash is only recorded when it has non-whitespace text, so blank or missing hashes
			// add no meta info.
			if (!string.IsNullOrWhiteSpace(safetyParameterHash))
			{
				productMetaInfos.Add(new ProductMetaInfoSafetyParameterHash(safetyParameterHash));
			}
			string paramsetHash = xmlImporter.GetParamsetHash();
			if (!string.IsNullOrWhiteSpace(paramsetHash))
			{
				productMetaInfos.Add(new ProductMetaInfoParamsetHash(paramsetHash));
			}
			List<IProductProperty> productProperties = new List<IProductProperty>();
			// The order matters: enum parsing receives the simple types, and union parsing
			// receives both simple and enum types. Any stage that returns null is skipped when the
			// combined list is built below.
			List<IDataTypeDefinition> simpleTypes = ParseAllSimpleTypes(xmlImporter, translations)?.ToList();
			List<IEnumDataTypeDefinition> enumTypes = ParseAllEnums(xmlImporter, translations, simpleTypes)?.ToList();
			List<IUnionDataTypeDefinition> unionTypes = ParseAllUnions(xmlImporter, translations, simpleTypes, enumTypes)?.ToList();
			List<IDataTypeDefinition> dataTypeDefinitions = new List<IDataTypeDefinition>();
			if (simpleTypes != null)
			{
				dataTypeDefinitions.AddRange(simpleTypes);
			}
			if (enumTypes != null)
			{
				dataTypeDefinitions.AddRange(enumTypes);
			}
			if (unionTypes != null)
			{
				dataTypeDefinitions.AddRange(unionTypes);
			}
			// Simple, enum and union types end up in one list sorted by Id, so the kinds
			// interleave. For example, Ids 3 (simple), 1 (enum) and 2 (union) come out in the
			// order 1, 2, 3.
			dataTypeDefinitions = (from x in dataTypeDefinitions
				orderby x.Id
				select x).ToList();
			productProperties.Add(new ProductPropertyDataTypeDefinitions(dataTypeDefinitions));
			// A lookup rather than a dictionary, so two types with the same default name do not
			// throw; both stay under that key.
			ILookup<string, IDataTypeDefinition> dataTypeDefinitionsByName = dataTypeDefinitions.ToLookup((IDataTypeDefinition x) => x.Name.DefaultValue);
			List<EngpXmlRoleDefinition> roleDefinitions = ParseAllRoles(xmlImporter)?.OrderBy((EngpXmlRoleDefinition x) => x.Id).ToList();
			productProperties.Add(new ProductPropertyRoleDefinitions(roleDefinitions));
			// When role parsing returns null, both the role list and this lookup are null.
			ILookup<uint, IRoleDefinition> roleDefinitionsById = roleDefinitions?.ToLookup((EngpXmlRoleDefinition x) => x.Id, (EngpXmlRoleDefinition x) => (IRoleDefinition)x);
			List<IPhysicalQuantityDefinition> physicalQuantities = ParseAllPhysicalQuantities(xmlImporter, translations)?.OrderBy((IPhysicalQuantityDefinition x) => x.Id).ToList();
			productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(physicalQuantities));
			ILookup<string, IPhysicalQuantityDefinition> physicalQuantityDefinitionsBySymbol = physicalQuantities?.ToLookup((IPhysicalQuantityDefinition x) => x.Symbol.DefaultValue);
			List<IToolGroupDefinition> toolGroups = ParseAllToolGroups(xmlImporter, translations)?.OrderBy((IToolGroupDefinition x) => x.Id).ToList();
			productProperties.Add(new ProductPropertyToolGroupDefinitions(toolGroups));
			ILookup<uint, IToolGroupDefinition> toolGroupsById = toolGroups?.ToLookup((IToolGroupDefinition x) => x.Id);
			// Groups are sorted by Id before being keyed by name, and ToLookup keeps source order,
			// so entries sharing a name stay in ascending Id order within their group.
			ILookup<string, IReInitGroupDefinition> reInitGroupsByName = ParseAllReInitGroups(xmlImporter)?.ToList()?.OrderBy((IReInitGroupDefinition x) => x.Id).ToLookup((IReInitGroupDefinition x) => x.Name);
			ILookup<uint, ILocationGroupDefinition> locationGroupsById = ParseAllLocationGroups(xmlImporter)?.ToList()?.OrderBy((ILocationGroupDefinition x) => x.Id).ToLookup((ILocationGroupDefinition x) => x.Id);
			// External sources are keyed by name without any ordering.
			ILookup<string, EngpXmlExternalSource> externalSourcesByName = ParseAllExternalSources(xmlImporter)?.ToList()?.ToLookup((EngpXmlExternalSource x) => x.Name);
			// Parameters and methods are not parsed yet, so the first provider gets null for both
			// lookups.
			EngpXmlInterpretedObjectProvider engpXmlInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(dataTypeDefinitionsByName, roleDefinitionsById, physicalQuantityDefinitionsBySymbol, toolGroupsById, reInitGroupsByName, externalSourcesByName, locationGroupsById, null, null);
			// This dictionary is handed to the parameter, method and diagnosis parsers, so all
			// three stages share the same group mapping.
			Dictionary<IComponentAddress, IComponentAddress> parameterGroups = new Dictionary<IComponentAddress, IComponentAddress>();
			List<IParameterDefinition> parameterDefinitions = (from x in ParseAllParameterDefinitions(xmlImporter, translations, parameterGroups, engpXmlInterpretedObjectProvider)
				orderby x.Address
				select x).ToList();
			productProperties.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));
			// Parameters are keyed by the "Id" segment of their address, which is how the provider
			// resolves them for later stages.
			ILookup<uint, IParameterDefinition> parameterDefinitionsById = parameterDefinitions.ToLookup((IParameterDefinition x) => x.Address.GetSegmentAs<uint>("Id"));
			// The provider is rebuilt with the parameter lookup so method parsing can resolve
			// references to parameters.
			engpXmlInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(dataTypeDefinitionsByName, roleDefinitionsById, physicalQuantityDefinitionsBySymbol, toolGroupsById, reInitGroupsByName, externalSourcesByName, locationGroupsById, parameterDefinitionsById, null);
			List<IMethodDefinition> methodDefinitions = (from x in ParseAllMethodDefinitions(xmlImporter, translations, parameterGroups, engpXmlInterpretedObjectProvider)
				orderby x.Address
				select x).ToList();
			productProperties.Add(new ProductPropertyMethodDefinitions(methodDefinitions));
			ILookup<uint, IMethodDefinition> methodDefinitionsById = methodDefinitions.ToLookup((IMethodDefinition x) => x.Address.GetSegmentAs<uint>("Id"));
			// The final provider holds every lookup and is used for both diagnoses and
			// associations.
			engpXmlInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(dataTypeDefinitionsByName, roleDefinitionsById, physicalQuantityDefinitionsBySymbol, toolGroupsById, reInitGroupsByName, externalSourcesByName, locationGroupsById, parameterDefinitionsById, methodDefinitionsById);
			List<IDiagnosisDefinition> diagnosisDefinitions = (from x in ParseAllDiagnosisDefinitions(xmlImporter, translations, diagnosisInformationJsonInterpretationResults, parameterGroups, engpXmlInterpretedObjectProvider)
				orderby x.Address
				select x).ToList();
			productProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions));
			List<AssociationDefinition> associations = ParseAllAssociations(xmlImporter, translations, engpXmlInterpretedObjectProvider)?.OrderBy((AssociationDefinition x) => x.Id).ToList();
			productProperties.Add(new ProductPropertyAssociationDefinitions(associations));
			object defaultValue;
			// The part number is read from the parameter whose address Id segment is 70, using the
			// default value of its first DefaultValueDefinitionAttribute. With no such parameter,
			// or no attribute list, defaultValue stays null.
			if (parameterDefinitions.FirstOrDefault((IParameterDefinition x) => x.Address.GetSegmentAs<uint>("Id") == 70) is IParameterDefinition parameterDefinition)
			{
				IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes = parameterDefinition.AdditionalPropertyDefinitionAttributes;
				if (additionalPropertyDefinitionAttributes == null)
				{
					defaultValue = null;
				}
				else
				{
					defaultValue = additionalPropertyDefinitionAttributes.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValue;
				}
			}
			else
			{
				defaultValue = null;
			}
			// Whatever Converter.Cast yields for the found value, or for null, becomes the single
			// part number stored below.
			uint partNumber = Converter.Cast<uint>(defaultValue);
			// The part number is stored as its decimal string, e.g. 12345 becomes "12345".
			productMetaInfos.Add(new ProductMetaInfoPartNumbers(new string[1]
			{
				partNumber.ToString()
			}));
			// The order code is derived from the container and the part number just computed, so
			// it comes after the part number step.
			productMetaInfos.Add(new ProductMetaInfoOrderCodes(new string[1]
			{
				GetNocCode(dataContainer, partNumber)
			}));
			// A fresh Guid is generated on each call, so parsing the same input twice gives two
			// definitions with different identifiers.
			return new ProductDefinition(Guid.NewGuid(), productProperties, productMetaInfos);
		}
	}
}
