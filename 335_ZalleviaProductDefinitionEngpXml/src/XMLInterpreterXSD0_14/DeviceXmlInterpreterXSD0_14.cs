/*
 * Turns a device XML description held in a data container into a product definition. It decodes
 * the bytes as UTF-8 and parses them with a schema-specific importer. It then interprets the
 * additional containers, first as translation CSV and then the remainder as diagnosis JSON. Type,
 * role, quantity, tool-group, re-init-group and external-source definitions are parsed into
 * lookups. Parameters, methods, diagnoses and associations follow in that order, and the shared
 * provider is rebuilt after each stage so later stages can resolve earlier results. Meta infos for
 * source file, firmware versions, paramset hash, part number and order code are gathered beside
 * the product properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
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
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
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
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_14
{
    public partial class DeviceXmlInterpreterXSD0_14 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Fails early in three cases: a null container throws ArgumentNullException, null content
        /// throws ProductDefinitionParseException, and XML the importer cannot parse throws with
        /// the validator's exception and the decoded text.
        /// </summary>
        public override IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            // Reassigning through the throw expression lets the null check and the assignment
            // share one statement.
            dataContainer = dataContainer ?? throw new ArgumentNullException(nameof(dataContainer));
            var dataContent = dataContainer.GetContent();
            if (dataContent == null)
            {
                throw new ProductDefinitionParseException("Data content empty");
            }
            // The whole byte array is decoded, so an empty array becomes an empty string and is
            // still handed to the importer.
            var dataContentString = Encoding.UTF8.GetString(dataContent, 0, dataContent.Length);
            var importer = new XMLImporterXSD0_14();
            importer.LoadDeviceDataDefinitionFromString(dataContentString, SchemaValidator);
            // The parse failure is read from the importer only after loading, and its cause comes
            // from SchemaValidator, which the importer was given.
            if (importer.FileNotParsable)
            {
                throw new ProductDefinitionParseException(SchemaValidator.Exception, dataContentString);
            }

            // interpret translation (.csv) files
            var translationsTuples = GetTranslationsFromDataContainer(
                    dataContainer.AdditionalDataContainers,
                    ReportTimeMeasureInformation,
                    new TranslationCsvInterpreterFactory())
               .ToList();
            // Item1 of each tuple is the source container and Item2 the interpreted translation;
            // the tuples are kept so the JSON step can exclude the containers already used here.
            var translations = translationsTuples
                .Select(x => x.Item2)
                .ToList();

            // interpret additional json information
            // remove already used translation (.csv) containers
            var jsonContainers = dataContainer.AdditionalDataContainers?.Where(x => translationsTuples.All(y => y.Item1 != x));
            // A container is passed to the JSON interpreter only if it is unequal to every
            // container consumed as a translation; when AdditionalDataContainers is null,
            // jsonContainers is null too.
            var jsonResults = GetTranslationsFromDataContainer(
                    jsonContainers,
                    ReportTimeMeasureInformation,
                    new DiagnosisInformationJsonInterpreterFactory())
                .Select(x => x.Item2)
                .ToList();

            var firmwareVersions = (importer.GetFirmwareVersions());
            // If the importer returns no firmware versions, both derived lists stay null instead
            // of empty.
            var firmwareVersionStrings = firmwareVersions?
                .Select(x => x.VersionNumber)
                .ToList();
            var supportedDevices = firmwareVersions?
                .Select(x => x.SupportedDevice.DeviceName)
                .ToList();

            // The data-source entry records the container name with the schema validator version
            // and an empty list of further source files.
            var metaInfos = new List<IProductMetaInfo>()
            {
                new ProductMetaInfoDataSourceFiles(
                    new ProductMetaInfoDataSourceFile(dataContainer.Name, SchemaValidator.Version),
                    new List<IProductMetaInfoDataSourceFile>()),
                new ProductMetaInfoFirmwareVersions(firmwareVersionStrings)
            };

            var paramsetHash = importer.GetParamsetHash();
            // The paramset hash meta info is added only for a non-blank hash, so a missing or
            // whitespace hash leaves the list at two entries plus the later part number and order
            // code.
            if (!string.IsNullOrWhiteSpace(paramsetHash))
            {
                metaInfos.Add(new ProductMetaInfoParamsetHash(paramsetHash));
            }

            var productProperties = new List<IProductProperty>();

            // parse common definitions

            // literals
            var simpleTypes = ParseAllSimpleTypes(importer, translations)?.ToList();
            // Order matters here: enums are parsed against the simple types, and unions against
            // both simple types and enums.
            var enums = ParseAllEnums(importer, translations, simpleTypes)?.ToList();
            var unions = ParseAllUnions(importer, translations, simpleTypes, enums)?.ToList() as IList<IUnionDataTypeDefinition>;

            var allDataTypeDefinitions = new List<IDataTypeDefinition>();
            if (simpleTypes != null) allDataTypeDefinitions.AddRange(simpleTypes);
            if (enums != null) allDataTypeDefinitions.AddRange(enums);
            if (unions != null) allDataTypeDefinitions.AddRange(unions);
            // Null groups are skipped, and the merged list is sorted by Id across all three kinds,
            // so a union with Id 2 sorts before a simple type with Id 5.
            allDataTypeDefinitions = allDataTypeDefinitions.OrderBy(x => x.Id).ToList();

            productProperties.Add(new ProductPropertyDataTypeDefinitions(allDataTypeDefinitions));
            // Keyed by the default-language name; two types with the same default name end up in
            // one group.
            var dataTypesLookup = allDataTypeDefinitions.ToLookup(x => x.Name.DefaultValue);

            // roles
            var roles = ParseAllRoles(importer)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyRoleDefinitions(roles));
            // Stays null when ParseAllRoles returns null, and the provider receives that null.
            var rolesLookup = roles?.ToLookup(x => x.Id, x => (IRoleDefinition)x);

            // physical quantities
            var physicalQuantities = ParseAllPhysicalQuantities(importer, translations)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(physicalQuantities));
            // Physical quantities are looked up by the default value of their symbol, not by Id.
            var physicalQuantitiesLookup = physicalQuantities?.OrderBy(x => x.Id).ToLookup(x => x.Symbol.DefaultValue);

            // tool groups
            var toolGroups = ParseAllToolGroups(importer, translations)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyToolGroupDefinitions(toolGroups));
            var toolGroupsLookup = toolGroups?.ToLookup(x => x.Id);

            // reinits groups
            var reInitGroups = ParseAllReInitGroups(importer)?.OrderBy(x => x.Id).ToList();
            // Re-init groups are reachable only through this name-keyed lookup; no product
            // property is added for them.
            var reInitGroupsLookup = reInitGroups?.ToLookup(x => x.Name);

            // parse datasources
            var engpXmlExternalSources = ParseAllExternalSources(importer);
            var externalSources = engpXmlExternalSources?.ToList();
            // External sources are keyed by Name for resolution by the provider.
            var externalSourcesLookup = externalSources?.ToLookup(x => x.Name);

            // parse parameters and group them in lookups
            var provider = new EngpXmlInterpretedObjectProvider(
                dataTypesLookup,
                rolesLookup,
                physicalQuantitiesLookup,
                toolGroupsLookup,
                reInitGroupsLookup,
                externalSourcesLookup);

            // The same dictionary instance goes to parameter, method and diagnosis parsing, so all
            // three stages work on one shared set of address pairs.
            var referenceDictionary = new Dictionary<IComponentAddress, IComponentAddress>();
            // Parsing uses a provider without parameters or methods, so parameter parsing cannot
            // resolve either of them.
            var parameters = ParseAllParameterDefinitions(
                    importer,
                    translations,
                    referenceDictionary,
                    provider)
                .OrderBy(x => x.Address)
                .ToList();
            productProperties.Add(new ProductPropertyParameterDefinitions(parameters));

            // Parameters are grouped by the uint "Id" segment of their address, and the provider
            // is then rebuilt with this lookup for method parsing.
            var parametersLookup = parameters.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"));

            // add parameters to interpreter accesss
            provider = new EngpXmlInterpretedObjectProvider(
                dataTypesLookup,
                rolesLookup,
                physicalQuantitiesLookup,
                toolGroupsLookup,
                reInitGroupsLookup,
                externalSourcesLookup,
                parameterDefinitionLookup: parametersLookup);

            // parse methods and group them in lookups
            var methods = ParseAllMethodDefinitions(
                    importer,
                    translations,
                    referenceDictionary,
                    provider)
                .OrderBy(x => x.Address)
                .ToList();
            productProperties.Add(new ProductPropertyMethodDefinitions(methods));

            // Methods are grouped the same way, and the provider is rebuilt so diagnoses and
            // associations can resolve both parameters and methods.
            var methodsLookup = methods.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"));

            // add methods to interpreter accesss
            provider = new EngpXmlInterpretedObjectProvider(
                dataTypesLookup,
                rolesLookup,
                physicalQuantitiesLookup,
                toolGroupsLookup,
                reInitGroupsLookup,
                externalSourcesLookup,
                parameterDefinitionLookup: parametersLookup,
                methodDefinitionLookup: methodsLookup);

            // parse diagnoses and group them in lookups
            var diagnoses = ParseAllDiagnosisDefinitions(
                    importer,
                    translations,
                    jsonResults,
                    referenceDictionary,
                    provider)
                .OrderBy(x => x.Address)
                .ToList();
            // Diagnoses are the only definitions that also receive the interpreted JSON results.
            productProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnoses));

            // parse associations
            var associations = ParseAllAssociations(importer, translations, provider)
                ?.OrderBy(x => x.Id).ToList();

            // Associations use the last provider, and a null result from ParseAllAssociations is
            // passed on unsorted as null.
            productProperties.Add(new ProductPropertyAssociationDefinitions(associations));

            // add device ordercode
            var deviceNameValue = parameters
                .FirstOrDefault(x => x.Address.GetSegmentAs<uint>("Id") == 70U)
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<DefaultValueDefinitionAttribute>()
                .FirstOrDefault()
                ?.DefaultValue;
            // The value comes from the first parameter whose address Id segment is 70, taking its
            // first DefaultValueDefinitionAttribute; any missing step in that chain yields null
            // before Converter.Cast is called.
            var deviceName = Converter.Cast<uint>(deviceNameValue);

            // The part number is the decimal text of the cast value, and the same value together
            // with the container feeds GetNocCode for the order code.
            metaInfos.Add(new ProductMetaInfoPartNumbers(new[] { deviceName.ToString() }));
            metaInfos.Add(new ProductMetaInfoOrderCodes(new[] { GetNocCode(dataContainer, deviceName) }));

            // A fresh Guid is generated per call, so two calls on identical data produce
            // definitions with different identifiers.
            return new ProductDefinition(Guid.NewGuid(), productProperties, metaInfos);
        }
    }
}
