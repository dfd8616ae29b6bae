/*
 * Builds a product definition from an XML data container. The bytes are decoded as UTF-8 and
 * loaded into a schema-validated importer, and translations are gathered from the additional
 * containers. Simple types, enums, unions, roles, physical quantities, tool groups, reinit groups
 * and external sources are then parsed and indexed into lookups. An object provider holding those
 * lookups is rebuilt after parameters and again after methods, so that each later stage (methods,
 * then diagnoses and associations) can resolve references to what was parsed before it. The
 * parameter with Id 70 supplies the part number and order code meta infos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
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
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
    /// <summary>
    /// Factory to read <see cref="IProductDefinition"/> from <see cref="DataContainer"/>.
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_15 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Create <see cref="IProductDefinition"/> from XML <see cref="DataContainer"/>.
        /// </summary>
        public override IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            // Reassigning the argument to itself only serves to throw ArgumentNullException when
            // it is null.
            dataContainer = dataContainer ?? throw new ArgumentNullException(nameof(dataContainer));
            // A container without content fails as a parse exception, with no source text
            // attached.
            var data = dataContainer.GetContent() ?? throw new ProductDefinitionParseException("Data content empty", (string)null);
            // The whole byte array is decoded as UTF-8 text, which is what the importer receives.
            var xmlText = System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
            var xmlInterpreter = new XMLImporterXSD0_15();
            // Loading reports problems through the importer's FileNotParsable flag rather than by
            // throwing, so that flag is checked next.
            xmlInterpreter.LoadDeviceDataDefinitionFromString(xmlText, SchemaValidator);
            if (xmlInterpreter.FileNotParsable)
            {
                // The exception carries the validator's recorded exception together with the full
                // XML text.
                throw new ProductDefinitionParseException(SchemaValidator.Exception, xmlText);
            }

            // Each tuple pairs a source container (Item1) with the translations read from it
            // (Item2). ToList forces the CSV parsing to run once, because the tuples are checked
            // again below.
            var translationsTuples = GetTranslationsFromDataContainer(dataContainer.AdditionalDataContainers, ReportTimeMeasureInformation, new TranslationCsvInterpreterFactory())
                .ToList();
            var devicePropetyTranslations = translationsTuples
                .Select(x => x.Item2)
                .ToList();

            // Only additional containers not already consumed as CSV translations are offered to
            // the diagnosis JSON interpreter, compared with !=. If AdditionalDataContainers is
            // null, null is passed on.
            var diagnosisJsonTranslations = GetTranslationsFromDataContainer(dataContainer.AdditionalDataContainers
                                                                                ?.Where(x => translationsTuples.All(y => y.Item1 != x)),
                                                                            ReportTimeMeasureInformation,
                                              new DiagnosisInformationJsonInterpreterFactory())
                .Select(x => x.Item2)
                .ToList();


            var firmwareVersions = xmlInterpreter.GetFirmwareVersions();
            // When the importer yields no firmware versions, null is passed to the firmware meta
            // info.
            var firmwareVersionNumbers = firmwareVersions?.Select(x => x.VersionNumber).ToList();

            // The data source entry records the container name and the validator's schema version,
            // with an empty list of further source files.
            var productMetaInfos = new List<IProductMetaInfo>()
            {
                new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile(dataContainer.Name, SchemaValidator.Version, null), new List<IProductMetaInfoDataSourceFile>()),
                new ProductMetaInfoFirmwareVersions(firmwareVersionNumbers),
            };

            // Hashes are appended only when present. A blank or whitespace-only hash adds no meta
            // info.
            var hashSafetyParameterString = xmlInterpreter.GetSafetyParameterHash();
            if (!string.IsNullOrWhiteSpace(hashSafetyParameterString))
            {
                productMetaInfos.Add(new ProductMetaInfoSafetyParameterHash(hashSafetyParameterString));
            }

            var hashParameterString = xmlInterpreter.GetParamsetHash();
            if (!string.IsNullOrWhiteSpace(hashParameterString))
            {
                productMetaInfos.Add(new ProductMetaInfoParamsetHash(hashParameterString));
            }

            // Product properties
            var productProperties = new List<IProductProperty>();

            // Simple datatypes, Enums and Unions
            var dataTypeDefinitions = ParseAllSimpleTypes(xmlInterpreter, devicePropetyTranslations)?.ToList();
            // Parse order matters: enums receive the simple types, and unions receive both simple
            // types and enums, so each step can refer to the types built before it.
            var enumDataTypeDefinitions = ParseAllEnums(xmlInterpreter, devicePropetyTranslations, dataTypeDefinitions)?.ToList();
            var unionDataTypeDefinitions = ParseAllUnions(xmlInterpreter, devicePropetyTranslations, dataTypeDefinitions, enumDataTypeDefinitions)?.ToList();
            // Each category may be null. A missing one is skipped, so the combined list is empty
            // rather than null when nothing was parsed.
            var allDataTypeDefinitions = new List<IDataTypeDefinition>();
            if (dataTypeDefinitions != null)
            {
                allDataTypeDefinitions.AddRange(dataTypeDefinitions);
            }
            if (enumDataTypeDefinitions != null)
            {
                allDataTypeDefinitions.AddRange(enumDataTypeDefinitions);
            }
            if (unionDataTypeDefinitions != null)
            {
                allDataTypeDefinitions.AddRange(unionDataTypeDefinitions);
            }
            // The combined list is sorted by Id, so types from all three categories are
            // interleaved. For example, Ids 5 (enum), 2 (simple) and 9 (union) end up in the order
            // 2, 5, 9.
            allDataTypeDefinitions = allDataTypeDefinitions.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyDataTypeDefinitions(allDataTypeDefinitions));

            // The lookup is keyed by each type's default name. Duplicate names end up in one group
            // instead of raising an error.
            var interpretedDataTypeDefinitionsNames = allDataTypeDefinitions.ToLookup(x => x.Name.DefaultValue);

            // Roles
            var roleDefinitions = ParseAllRoles(xmlInterpreter)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyRoleDefinitions(roleDefinitions));
            // If no roles were parsed, both the role property and this lookup get null.
            var interpretedRoleDefinitions = roleDefinitions?.ToLookup(x => x.Id, x => (IRoleDefinition)x);

            // Physical Quantites
            var physicalQuantites = ParseAllPhysicalQuantities(xmlInterpreter, devicePropetyTranslations)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(physicalQuantites));
            // Physical quantities are looked up by the default value of their symbol, not by Id.
            var interpretedPhysicalQuantities = physicalQuantites?.ToLookup(x => x.Symbol.DefaultValue);

            // Tool Groups
            var toolGroups = ParseAllToolGroups(xmlInterpreter, devicePropetyTranslations)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyToolGroupDefinitions(toolGroups));
            var interpretedToolGroups = toolGroups?.ToLookup(x => x.Id);

            // ReInitGroups
            var reInitGroups = ParseAllReInitGroups(xmlInterpreter)?.OrderBy(x => x.Id).ToList();
            // Reinit groups are not stored as a product property. They only feed the name lookup
            // used to resolve references.
            var interpretedReInitGroupNames = reInitGroups?.ToLookup(x => x.Name);

            // External Sources
            var externalSources = ParseAllExternalSources(xmlInterpreter);
            var interpretedExternalSourceNames = externalSources?.ToList().ToLookup(x => x.Name);

            // This first provider only knows the basic definitions, which is all the parameter
            // parsing may reference.
            var tempObjectProvider = new EngpXmlInterpretedObjectProvider(interpretedDataTypeDefinitionsNames,
                                                                          interpretedRoleDefinitions,
                                                                          interpretedPhysicalQuantities,
                                                                          interpretedToolGroups,
                                                                          interpretedReInitGroupNames,
                                                                          interpretedExternalSourceNames);

            // This single dictionary is passed to the parameter, method and diagnosis parsing.
            // Component addresses recorded by one stage are therefore visible to the later ones.
            var interpretedComponenents = new Dictionary<IComponentAddress, IComponentAddress>();

            // Parameters
            var parameterDefinitions = ParseAllParameterDefinitions(xmlInterpreter, devicePropetyTranslations, interpretedComponenents, tempObjectProvider)
                                      .OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));
            // Parameters are indexed by the Id segment of their address read as uint, which is the
            // key methods and diagnoses use to find them.
            var interpretedParameterDefinitions = parameterDefinitions.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"));

            // The provider is rebuilt with the parameter lookup added, so that method parsing can
            // resolve parameters.
            tempObjectProvider = new EngpXmlInterpretedObjectProvider(interpretedDataTypeDefinitionsNames,
                                                                      interpretedRoleDefinitions,
                                                                      interpretedPhysicalQuantities,
                                                                      interpretedToolGroups,
                                                                      interpretedReInitGroupNames,
                                                                      interpretedExternalSourceNames,
                                                                      null,
                                                                      interpretedParameterDefinitions,
                                                                      null);

            // Methods
            var methodDefinitions = ParseAllMethodDefinitions(xmlInterpreter, devicePropetyTranslations, interpretedComponenents, tempObjectProvider)
                                   .OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyMethodDefinitions(methodDefinitions));
            // Methods are indexed the same way as parameters, by the uint Id segment of their
            // address.
            var interpretedMethodDefinitions = methodDefinitions.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"));

            // The final provider adds the method lookup. Diagnoses and associations are parsed
            // against it.
            tempObjectProvider = new EngpXmlInterpretedObjectProvider(interpretedDataTypeDefinitionsNames,
                                                                      interpretedRoleDefinitions,
                                                                      interpretedPhysicalQuantities,
                                                                      interpretedToolGroups,
                                                                      interpretedReInitGroupNames,
                                                                      interpretedExternalSourceNames,
                                                                      null,
                                                                      interpretedParameterDefinitions,
                                                                      interpretedMethodDefinitions);


            // Diagnosis
            var diagnosisDefinitions = ParseAllDiagnosisDefinitions(xmlInterpreter, devicePropetyTranslations, diagnosisJsonTranslations,
                                                                    interpretedComponenents, tempObjectProvider)
                                      .OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions));

            // Associations
            var associationDefinitions = ParseAllAssociations(xmlInterpreter, devicePropetyTranslations, tempObjectProvider)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyAssociationDefinitions(associationDefinitions));

            // Device Description ID product meta info
            var deviceId = parameterDefinitions.FirstOrDefault(x => x.Address.GetSegmentAs<uint>("Id") == 70)
                                              ?.AdditionalPropertyDefinitionAttributes
                                              ?.OfType<DefaultValueDefinitionAttribute>()
                                              .FirstOrDefault()?.DefaultValue;

            // Whatever Cast returns is stored as uint, so the part number below is the decimal
            // text of that number.
            var deviceIdConverted = Converter.Cast<uint>(deviceId);
           
            // The part number is the converted identifier as a single string. An identifier of
            // 1234, for example, gives the part number "1234".
            productMetaInfos.Add(new ProductMetaInfoPartNumbers(new[]{deviceIdConverted.ToString()}));
            // The order code is derived from the container and the same converted identifier.
            productMetaInfos.Add(new ProductMetaInfoOrderCodes(new[]{GetNocCode(dataContainer, deviceIdConverted)}));

            // A new Guid is generated on every call, so parsing the same container twice yields
            // definitions with different identifiers.
            var productDefinition = new ProductDefinition(Guid.NewGuid(), productProperties, productMetaInfos);

            return productDefinition;
        }
    }
}
