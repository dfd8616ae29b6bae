/*
 * Turns a data container holding an XML device description (schema 0.12) into a product
 * definition. The bytes are decoded as UTF-8 and parsed with the schema validator. Companion
 * containers supply translations and diagnosis information. Data types, roles, physical
 * quantities, tool groups and re-init groups are parsed first. They are wrapped in an
 * EngpXmlInterpretedObjectProvider, which is rebuilt twice: once parameters are parsed and again
 * once methods are parsed, so later stages can resolve earlier results. One address-overwrite
 * dictionary is shared across the parameter, method and diagnosis steps.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalleviaMotorcontrollerDescriptionFirmwareVersion = Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12.ZalleviaMotorcontrollerDescriptionFirmwareVersion;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_12
{
    /// <summary>
    /// Represents an internal class to convert from the Zallevia Technology Definition BMI file format, version 0.12
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_12 : DeviceXmlInterpreter
    {
        /// <inheritdoc />
        public override IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            // Argument checks
            if (dataContainer == null)
            {
                // Nothing can be parsed without a container, so this fails before any content is
                // read.
                throw new ArgumentNullException(nameof(dataContainer));
            }

            // Load data
            var dataContent = dataContainer.GetContent();

            if (dataContent == null)
            {
                // A container with no content is a parse error rather than an empty definition; no
                // document text exists to attach, hence the null string.
                throw new ProductDefinitionParseException("Data content empty", (string)null);
            }

            // The whole byte array is decoded as UTF-8 text before XML parsing.
            var xmlDocument = Encoding.UTF8.GetString(dataContent, 0, dataContent.Length);

            // Parse XML
            var deviceDataDefinition = new XMLImporterXSD0_12();
            // Loading does not throw on bad input; instead it sets FileNotParsable, which is
            // checked next.
            deviceDataDefinition.LoadDeviceDataDefinitionFromString(xmlDocument, SchemaValidator);

            // Check load state
            if (deviceDataDefinition.FileNotParsable)
            {
                // The error carries the validator's recorded exception together with the raw XML
                // text.
                throw new ProductDefinitionParseException(SchemaValidator.Exception, xmlDocument);
            }

            // Each tuple pairs the source container (Item1) with its interpreted translation
            // result (Item2), so the containers that were used can be excluded below.
            var translationsTuples = GetTranslationsFromDataContainer(dataContainer.AdditionalDataContainers, ReportTimeMeasureInformation, new TranslationCsvInterpreterFactory()).ToList();

            // The parse steps need only the translation results, not their source containers.
            var translations = translationsTuples.Select(x => x.Item2).ToList();

            // Additional containers not already consumed as translations are passed on as
            // diagnosis-information candidates; the comparison is by reference through !=.
            var diagnosisInformationContainer = dataContainer.AdditionalDataContainers?.Where(x => translationsTuples.All(y => y.Item1 != x));

            // The same helper is reused with the JSON diagnosis interpreter factory, and only the
            // interpreted results are kept.
            var diagnosisInformationJsonInterpreterResults = GetTranslationsFromDataContainer(diagnosisInformationContainer, ReportTimeMeasureInformation, new DiagnosisInformationJsonInterpreterFactory()).Select(x => x.Item2).ToList();

            // Get firmware versions
            var firmwareVersions = deviceDataDefinition.GetFirmwareVersions();
            // If no firmware versions are returned, the list stays null and is passed on as null.
            var supportedFirmwareVersions = firmwareVersions?.Select(x => x.VersionNumber).ToList();

            // The data-source meta info records the container name and the schema version of the
            // validator used.
            var productMetaInfos = new List<IProductMetaInfo>
            {
                new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile(dataContainer.Name, SchemaValidator.Version, null),
                    new List<IProductMetaInfoDataSourceFile>()),
                new ProductMetaInfoFirmwareVersions(supportedFirmwareVersions)
            };

            // Parameterset hash for possible update files creation
            var parameterSetHash = deviceDataDefinition.GetParamsetHash();

            // The paramset hash meta info is only added when the hash is not null, empty or
            // whitespace.
            if (!string.IsNullOrWhiteSpace(parameterSetHash))
            {
                productMetaInfos.Add(new ProductMetaInfoParamsetHash(parameterSetHash));
            }

            var productProperties = new List<IProductProperty>();

            // Simple types are parsed first because enums and unions receive them as inputs.
            var dataTypeDefinitions =
                ParseAllSimpleTypes(deviceDataDefinition, translations)?.ToList();
            // Enums may build on the simple types.
            var enumDataTypeDefinitions =
                ParseAllEnums(deviceDataDefinition, translations, dataTypeDefinitions)?.ToList();
            // Unions receive both simple types and enums, so this must run after both.
            var unionDataTypeDefinitions =
                ParseAllUnions(deviceDataDefinition, translations, dataTypeDefinitions, enumDataTypeDefinitions)
                    ?.ToList();

            // Any of the three groups may be null; the merged list skips null groups instead of
            // failing.
            var rawDataTypeDefinitions = new List<IDataTypeDefinition>();

            if (dataTypeDefinitions != null)
            {
                rawDataTypeDefinitions.AddRange(dataTypeDefinitions);
            }
            
            if (enumDataTypeDefinitions != null)
            {
                rawDataTypeDefinitions.AddRange(enumDataTypeDefinitions);
            }
            
            if (unionDataTypeDefinitions != null)
            {
                rawDataTypeDefinitions.AddRange(unionDataTypeDefinitions);
            }

            // Sorting by Id gives a stable order across all three kinds of types, e.g. ids 3
            // (enum), 1 (simple), 2 (union) become 1, 2, 3.
            rawDataTypeDefinitions = rawDataTypeDefinitions.OrderBy(x => x.Id).ToList();

            productProperties.Add(new ProductPropertyDataTypeDefinitions(rawDataTypeDefinitions));
            // A lookup rather than a dictionary, so several types sharing a default name stay
            // reachable under one key.
            var dataTypeDefinitionsLookup = rawDataTypeDefinitions.ToLookup(x => x.Name.DefaultValue);

            // Roles may be null; the property is still added with a null list, and the lookup
            // below then stays null.
            var roleDefinitions = ParseAllRoles(deviceDataDefinition)?.OrderBy(x=> x.Id).ToList();
            productProperties.Add(new ProductPropertyRoleDefinitions(roleDefinitions));
            var roleDefinitionsLookup = roleDefinitions?.ToLookup(x => x.Id, x => (IRoleDefinition) x);

            var phyQuantits = ParseAllPhysicalQuantities(deviceDataDefinition, translations)?.OrderBy(x=> x.Id).ToList();
            productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(phyQuantits));
            // Physical quantities are resolved by the default value of their symbol, not by Id.
            var physicalQuantityDefinitionsLookup = phyQuantits?.ToLookup(x => x.Symbol.DefaultValue, x => x);

            var toolGroupRawDefinitions = ParseAllToolGroups(deviceDataDefinition, translations)?.OrderBy(x=> x.Id).ToList();
            productProperties.Add(new ProductPropertyToolGroupDefinitions(toolGroupRawDefinitions));
            var toolGroupDefinitions = toolGroupRawDefinitions?.ToLookup(x => x.Id, x => x);

            var reInitGroupsRawDefinitions = ParseAllReInitGroups(deviceDataDefinition)?.OrderBy(x=> x.Id).ToList();
            // Re-init groups are not added as a product property; they serve only as a name-keyed
            // lookup for the provider.
            var reInitGroupDefinitions = reInitGroupsRawDefinitions?.ToLookup(x => x.Name, x => x);

            // This first provider has no parameter or method lookups yet, so parameter parsing can
            // resolve only the earlier definitions.
            var engpXmlInterpretedDataProvider = new EngpXmlInterpretedObjectProvider(dataTypeDefinitionsLookup, roleDefinitionsLookup, physicalQuantityDefinitionsLookup, toolGroupDefinitions, reInitGroupDefinitions, null, null, null, null);

            // Filled during parameter parsing and then handed on to method and diagnosis parsing,
            // so all three steps share the same entries.
            var addressOverwrites = new Dictionary<IComponentAddress, IComponentAddress>();

            // Unlike the earlier steps, there is no null check here; the result is enumerated
            // directly and sorted by address.
            var parameterDefinitions = ParseAllParameterDefinitions(deviceDataDefinition, translations,
                addressOverwrites, engpXmlInterpretedDataProvider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));
            // Keyed by the unsigned "Id" segment of each parameter's address.
            var parameterDefinitionLookup = parameterDefinitions.ToLookup(x => ((IAddress)x.Address).GetSegmentAs<uint>("Id"), x => x);

            // Rebuilt so that method parsing can resolve parameters by address Id.
            engpXmlInterpretedDataProvider =
                new EngpXmlInterpretedObjectProvider(dataTypeDefinitionsLookup, roleDefinitionsLookup,
                    physicalQuantityDefinitionsLookup, toolGroupDefinitions, reInitGroupDefinitions, null, null,
                    parameterDefinitionLookup, null);

            // Methods are sorted by address, like parameters.
            var methodDefinitions = ParseAllMethodDefinitions(deviceDataDefinition, translations, addressOverwrites,
                engpXmlInterpretedDataProvider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyMethodDefinitions(methodDefinitions));
            var methodDefinitionLookup = methodDefinitions.ToLookup(x => ((IAddress)x.Address).GetSegmentAs<uint>("Id"), x => x);

            // The final provider adds the method lookup, so diagnosis and association parsing can
            // reach every earlier result.
            engpXmlInterpretedDataProvider =
                new EngpXmlInterpretedObjectProvider(
                    dataTypeDefinitionsLookup,
                    roleDefinitionsLookup,
                    physicalQuantityDefinitionsLookup,
                    toolGroupDefinitions,
                    reInitGroupDefinitions,null,null,
                    parameterDefinitionLookup, 
                    methodDefinitionLookup);

            // Only this step receives the interpreted diagnosis JSON results alongside the
            // translations.
            var diagnosisDefinitions = ParseAllDiagnosisDefinitions(deviceDataDefinition, translations,diagnosisInformationJsonInterpreterResults,
                addressOverwrites, engpXmlInterpretedDataProvider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions));

            // Associations are parsed last, with the complete provider, and may be null.
            var associationDefinitions = ParseAllAssociations(deviceDataDefinition, translations, engpXmlInterpretedDataProvider)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyAssociationDefinitions(associationDefinitions));

            // Picks the first parameter whose address Id segment equals 70; if there is none, the
            // value is null.
            var vendorIdParameter = parameterDefinitions.FirstOrDefault(x => ((IAddress)x.Address).GetSegmentAs<uint>("Id") == 70);

            // The null-conditional chain yields null when the parameter, its attributes or a
            // DefaultValueDefinitionAttribute is missing, and that value goes to Converter.Cast.
            var vendorId = Converter.Cast<uint>(vendorIdParameter?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValue);
            productMetaInfos.Add(new ProductMetaInfoPartNumbers(new []{vendorId.ToString()}));
            // The same value becomes the part number and, through GetNocCode with the container,
            // the order code.
            productMetaInfos.Add(new ProductMetaInfoOrderCodes(new []{GetNocCode(dataContainer, vendorId)}));
            
            // Successful
            return new ProductDefinition(Guid.NewGuid(), productProperties, productMetaInfos);
        }
    }
}
