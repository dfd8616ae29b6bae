/*
 * Builds a product definition from a data container that holds version 0.13 device XML. The bytes
 * are decoded as UTF-8 and loaded by an importer together with the schema validator, and an
 * unparsable file stops the run with a parse exception. Additional containers supply CSV
 * translations, and whichever containers are not used for translations are read as JSON diagnosis
 * information. Data types, roles, physical quantities, tool groups, re-init groups and external
 * sources are parsed first and turned into lookups. Parameters, methods, diagnoses and
 * associations follow in that order, and the object provider is rebuilt after parameters and after
 * methods so each later stage can resolve what the earlier ones produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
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
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    /// <summary>
    /// Represents a DeviceXmlInterpreter for the Xsd version 0.13
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_13 : DeviceXmlInterpreter
    {
        /// <inheritdoc />
        public override IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            // A null container fails at once with ArgumentNullException, before any decoding or
            // parsing.
            dataContainer = dataContainer ?? throw new ArgumentNullException(nameof(dataContainer));

            var content = dataContainer.GetContent();
            if (content == null)
            {
                // There is no text to attach when content is null, so the exception carries a null
                // string.
                throw new ProductDefinitionParseException("Data content empty", (string)null);
            }

            // The whole byte array is decoded as UTF-8; content in any other encoding would reach
            // the importer as altered text.
            var contentString = Encoding.UTF8.GetString(content, 0, content.Length);

            var importer = new XMLImporterXSD0_13();
            importer.LoadDeviceDataDefinitionFromString(contentString, SchemaValidator);

            // On failure the exception is taken from SchemaValidator.Exception and thrown together
            // with the raw XML text.
            if (importer.FileNotParsable)
            {
                throw new ProductDefinitionParseException(SchemaValidator.Exception, contentString);
            }

            // The results are kept as tuples so the next steps know which containers were used as
            // translation sources. ToList fixes that set before the filter below reads it.
            var translationsTuples = GetTranslationsFromDataContainer(dataContainer.AdditionalDataContainers, ReportTimeMeasureInformation, new TranslationCsvInterpreterFactory()).ToList();
            var translations = translationsTuples.Select(x => x.interpretationResult).ToList();

            var dataContainer2 = dataContainer.AdditionalDataContainers;
            // Each additional container is kept only if no translation tuple refers to it. If
            // AdditionalDataContainers is null, the result is null as well.
            var diagnosisInformationDataContainers = dataContainer2?.Where(x => translationsTuples.All(y => y.dataContainer != x));

            // The remaining containers go through the same helper with the diagnosis JSON factory,
            // and only the interpretation results are kept.
            var diagnosisInformationArray = GetTranslationsFromDataContainer(diagnosisInformationDataContainers, ReportTimeMeasureInformation, new DiagnosisInformationJsonInterpreterFactory()).Select(x=>x.interpretationResult).ToList();

            var firmwareVersions = importer.GetFirmwareVersions();
            // If GetFirmwareVersions returns null, both lists are null, and the firmware meta info
            // is built from null.
            var firmwareVersionNumbers = firmwareVersions?.Select(x => x.VersionNumber).ToList();
            var firmwareSupportedDevices = firmwareVersions?.Select(x => x.SupportedDevice.DeviceName).ToList();

            // The source-file entry records the container name and the validator's version, with
            // an empty list of further source files.
            var productMetaInfos = new List<IProductMetaInfo>
            {
                new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile( dataContainer.Name, SchemaValidator.Version, null), new List<IProductMetaInfoDataSourceFile>{ }),
                new ProductMetaInfoFirmwareVersions(firmwareVersionNumbers)
            };

           var paramsetHash = importer.GetParamsetHash();

            // The paramset hash is added only when it is not null, empty or whitespace.
            if(!string.IsNullOrWhiteSpace(paramsetHash))
            {
                productMetaInfos.Add(new ProductMetaInfoParamsetHash(paramsetHash));
            }

            var productProperties = new List<IProductProperty>();

            // Data types
            var simpleDataTypes = ParseAllSimpleTypes(importer, translations)?.ToList();
            // Enums receive the parsed simple types, and unions receive both simple types and
            // enums, so these three parse calls must keep this order.
            var enumDataTypes = ParseAllEnums(importer, translations, simpleDataTypes)?.ToList();
            var unionDataTypes = ParseAllUnions(importer, translations, simpleDataTypes, enumDataTypes)?.ToList();

            var allDataTypes = new List<IDataTypeDefinition>();
            // Any of the three parse results may be null. Null results are skipped, so
            // allDataTypes is never null, though it may be empty.
            if (simpleDataTypes != null)
            {
                allDataTypes.AddRange(simpleDataTypes);
            }
            if (enumDataTypes != null)
            {
                allDataTypes.AddRange(enumDataTypes);
            }
            if (unionDataTypes != null) { 
                allDataTypes.AddRange(unionDataTypes);
            }

            allDataTypes = allDataTypes.OrderBy(x => x.Id).ToList();

            productProperties.Add(new ProductPropertyDataTypeDefinitions(allDataTypes));
            // The lookup is keyed by each type's default-language name. Several types sharing a
            // name are grouped under one key rather than causing an error.
            var lookupDataTypes = allDataTypes.ToLookup(x => x.Name.DefaultValue);

            // Roles
            var roles = ParseAllRoles(importer)?.OrderBy(x => x.Id).ToList();
            // If ParseAllRoles returns null, the property is built from null and lookupRoles is
            // null too.
            productProperties.Add(new ProductPropertyRoleDefinitions(roles));
            var lookupRoles = roles?.ToLookup(x => x.Id, x => (IRoleDefinition)x);

            // Physical Quantities
            var physicalQuantities = ParseAllPhysicalQuantities(importer, translations)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(physicalQuantities));
            // Physical quantities are looked up by the default value of their symbol, not by Id.
            var lookupPhysicalQuantities = physicalQuantities?.ToLookup(x => x.Symbol.DefaultValue);

            // Tool Groups
            var toolGroups = ParseAllToolGroups(importer, translations)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyToolGroupDefinitions(toolGroups));
            var lookupToolGroup = toolGroups?.ToLookup(x => x.Id);

            // ReInitGroups
            var reInitGroups = ParseAllReInitGroups(importer)?.OrderBy(x => x.Id).ToList(); 
            // Re-init groups and external sources feed the object provider only. Neither is added
            // to productProperties.
            var lookupReInitGroups = reInitGroups?.ToLookup(x => x.Name);

            // External sources
            var externalSources = ParseAllExternalSources(importer)?.ToList();
            var lookupExternalSources = externalSources?.ToLookup(x => x.Name);


            // The last three provider slots are null because parameters and methods have not been
            // parsed yet.
            var engpXmlInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                                                    lookupDataTypes,
                                                    lookupRoles,
                                                    lookupPhysicalQuantities,
                                                    lookupToolGroup,
                                                    lookupReInitGroups,
                                                    lookupExternalSources,
                                                    null,
                                                    null, 
                                                    null);

            // This single dictionary is passed to the parameter, method and diagnosis parsers, so
            // all three share its entries.
            var componentAddressTranslations = new Dictionary<IComponentAddress, IComponentAddress>();

            // Parameter definitions
            var parameterDefinitions = ParseAllParameterDefinitions(importer, translations, componentAddressTranslations, engpXmlInterpretedObjectProvider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));
            // Parameters are keyed by the "Id" segment of their address, read as uint.
            var lookupParameters = parameterDefinitions.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"));

            // The provider is rebuilt with the parameter lookup so that method parsing can resolve
            // parameters.
            engpXmlInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                                                    lookupDataTypes,
                                                    lookupRoles,
                                                    lookupPhysicalQuantities,
                                                    lookupToolGroup,
                                                    lookupReInitGroups,
                                                    lookupExternalSources,
                                                    null,
                                                    lookupParameters,
                                                    null);

            // Method definitions
            var methodDefinitions = ParseAllMethodDefinitions(importer, translations, componentAddressTranslations, engpXmlInterpretedObjectProvider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyMethodDefinitions(methodDefinitions));
            // Methods are keyed by the same uint "Id" address segment as parameters.
            var lookupMethods = methodDefinitions.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"));

            // This third provider holds both parameter and method lookups. The diagnosis and
            // association parsers use it.
            engpXmlInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                                                    lookupDataTypes,
                                                    lookupRoles,
                                                    lookupPhysicalQuantities,
                                                    lookupToolGroup,
                                                    lookupReInitGroups,
                                                    lookupExternalSources,
                                                    null,
                                                    lookupParameters,
                                                    lookupMethods);


            // Diagnosis definitions
            var diagnosisDefinitions = ParseAllDiagnosisDefinitions(importer, translations, diagnosisInformationArray, componentAddressTranslations, engpXmlInterpretedObjectProvider).OrderBy(x => x.Address).ToList();
            // The diagnosis parser also receives the diagnosis information read from the leftover
            // containers.
            productProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions));

            // Associations
            var associations = ParseAllAssociations(importer, translations, engpXmlInterpretedObjectProvider)?.OrderBy(x => x.Id).ToList();
            // A null association result is passed into the property as null.
            productProperties.Add(new ProductPropertyAssociationDefinitions(associations));

            // This reads the default value of the first DefaultValueDefinitionAttribute on the
            // first parameter whose Id segment is 70. A missing parameter, attribute list or
            // attribute makes the value null.
            var modelNumberMotorcontroller = parameterDefinitions.FirstOrDefault(x=>x.Address.GetSegmentAs<uint>("Id") == 70)?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValue;
            // The raw default value is converted to uint with Converter.Cast, and the result is
            // used as the part number.
            var partnumber = Converter.Cast<uint>(modelNumberMotorcontroller);

            // The part number is stored as its decimal string, for example 1234 becomes "1234".
            productMetaInfos.Add(new ProductMetaInfoPartNumbers(new[] { partnumber.ToString() }));
            // The order code comes from GetNocCode, which receives both the container and the part
            // number.
            productMetaInfos.Add(new ProductMetaInfoOrderCodes(new[] { GetNocCode(dataContainer, partnumber) }));

            // A new Guid is created on every call, so two runs on the same input produce
            // definitions with different Ids.
            return new Zallevia.ProductDefinition.ProductDefinition(Guid.NewGuid(), productProperties, productMetaInfos);
        }
    }
}
