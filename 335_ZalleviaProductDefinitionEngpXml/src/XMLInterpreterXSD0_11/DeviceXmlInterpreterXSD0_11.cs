/*
 * Turns a device description, held as UTF-8 bytes in a data container, into a product definition
 * made of property collections and meta infos. The bytes are decoded and loaded through the XSD
 * 0.11 importer. Translation containers are read next, and the remaining additional containers are
 * read as diagnosis information. Definitions are then parsed in dependency order: data types,
 * roles, physical quantities, tool groups and re-init groups first, then parameters, methods,
 * diagnosis and associations. The shared object provider is rebuilt whenever a new lookup becomes
 * available. Part number and order code come from the default value of parameter Id 0x0046.
 */
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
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
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_11
{
    public partial class DeviceXmlInterpreterXSD0_11 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Throws ProductDefinitionParseException when the content is null or the importer reports
        /// the XML as not parsable. The associated product definition argument is not read in this
        /// body.
        /// </summary>
        public override IProductDefinition Create(DataContainer dataContainer, [CanBeNull] IProductDefinition associatedProductDefinition)
        {
            if (dataContainer == null) throw new ArgumentNullException(nameof(dataContainer));

            var content = dataContainer.GetContent();
            if (content == null)
            {
                throw new ProductDefinitionParseException("Data content empty", null);
            }

            var deviceDescription = Encoding.UTF8.GetString(content, 0, content.Length);

            var xmlImporter = new XMLImporterXSD0_11();
            // The schema validator is passed into the load, and its Exception is reported
            // afterwards, so the validator must keep the error from this load until the
            // FileNotParsable check.
            xmlImporter.LoadDeviceDataDefinitionFromString(deviceDescription, this.SchemaValidator);

            if (xmlImporter.FileNotParsable)
            {
                throw new ProductDefinitionParseException(SchemaValidator.Exception, deviceDescription);
            }


            // Each tuple pairs a source container with its interpreted result. The container half
            // is kept so that the next step can exclude the containers already used as
            // translations.
            var translationsTuples = GetTranslationsFromDataContainer(dataContainer.AdditionalDataContainers, this.ReportTimeMeasureInformation, new TranslationCsvInterpreterFactory()
            ).ToList();

            var translations = translationsTuples.Select(x => x.Item2).ToList();

            // When AdditionalDataContainers is null, the null-conditional yields null and that
            // null is passed on. Otherwise only containers not matched by any translation tuple
            // remain.
            var additionalTranslationsDataContainers = dataContainer.AdditionalDataContainers?.Where(x => translationsTuples.All(y => y.Item1 != x)); //AdditionalTranslation and AdditonalDataContainers should not intersect

            // The leftover containers are interpreted as diagnosis information JSON, and these
            // results are passed only to diagnosis parsing.
            var additionalTranslations = GetTranslationsFromDataContainer(
                additionalTranslationsDataContainers,
                this.ReportTimeMeasureInformation,
                new DiagnosisInformationJsonInterpreter.DiagnosisInformationJsonInterpreterFactory()
            ).Select(x => x.Item2).ToList();

            // If the importer returns no firmware versions, the list stays null and the meta info
            // is created with null.
            var firmwareVersions = xmlImporter.GetFirmwareVersions()?.Select(x => x.VersionNumber).ToList(); //if version == null than return non-FW compatible ProductDefinition
            var firmwareVersionsDetails = xmlImporter.GetFirmwareVersions()?.Select(x => x.SupportedDevice.DeviceName).ToList(); //if version == null than return non-FW compatible ProductDefinition


            // The data source entry records the container name and the validator's schema version,
            // with an empty list of further source files.
            var metaInfos = new List<IProductMetaInfo>()
            {
                new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile(dataContainer.Name, SchemaValidator.Version), new List<IProductMetaInfoDataSourceFile> {}),
                new ProductMetaInfoFirmwareVersions(firmwareVersions),
            };

            var paramsetHash = xmlImporter.GetParamsetHash();
            // A paramset hash meta info is added only for a hash that is not null, empty or
            // whitespace.
            if (!String.IsNullOrWhiteSpace(paramsetHash))
            {
                metaInfos.Add(new ProductMetaInfoParamsetHash(paramsetHash));
            }

            var props = new List<IProductProperty>();


            //
            //DataTypes
            //
            var simpleDataTypes = ParseAllSimpleTypes(xmlImporter, translations)?.ToList();
            // Enums need the simple types, and unions need both simple types and enums, so these
            // three calls must keep this order.
            var enumDataTypes = ParseAllEnums(xmlImporter, translations, simpleDataTypes)?.ToList();
            var unionDataTypes = ParseAllUnions(xmlImporter, translations, simpleDataTypes, enumDataTypes)?.ToList();

            var allDataTypeDefinitions = new List<IDataTypeDefinition> { };
            if (simpleDataTypes != null) allDataTypeDefinitions.AddRange(simpleDataTypes);
            if (enumDataTypes != null) allDataTypeDefinitions.AddRange(enumDataTypes);
            if (unionDataTypes != null) allDataTypeDefinitions.AddRange(unionDataTypes);
            // The combined list is sorted by Id before it is stored, so the property lists types
            // by Id rather than by kind.
            allDataTypeDefinitions = allDataTypeDefinitions.OrderBy(x => x.Id).ToList();

            props.Add(new ProductPropertyDataTypeDefinitions(allDataTypeDefinitions));

            // Despite the variable name, the key is the type's default name, so references resolve
            // by name. Duplicate names share one group.
            var dataTypeDefinitionsById = allDataTypeDefinitions.ToLookup(x => x.Name.DefaultValue);

            //
            //Role
            //
            var roleDefinitions = ParseAllRoles(xmlImporter)?.OrderBy(x => x.Id).ToList();

            props.Add(new ProductPropertyRoleDefinitions(roleDefinitions));
            // The roles lookup is null when role parsing returns null, and the provider receives
            // it as null.
            var roleDefinitionsById = roleDefinitions?.ToLookup(x => x.Id, x => (IRoleDefinition)x);

            //
            //Physical Quantities
            //
            var physicalQuantitityDefinitions = ParseAllPhysicalQuantities(xmlImporter, translations)?.OrderBy(x => x.Id).ToList();

            props.Add(new ProductPropertyPhysicalQuantityDefinitions(physicalQuantitityDefinitions));
            // Physical quantities are looked up by the default value of their symbol, not by Id.
            var physicalQuantitityDefinitionsByName = physicalQuantitityDefinitions?.ToLookup(x => x.Symbol.DefaultValue);

            //
            //Tool Groups
            //
            var toolGroupDefinitions = ParseAllToolGroups(xmlImporter, translations)?.OrderBy(x => x.Id).ToList();

            props.Add(new ProductPropertyToolGroupDefinitions(toolGroupDefinitions));
            var toolGroupsDefinitionsById = toolGroupDefinitions?.ToLookup(x => x.Id);

            //
            //reInitGroup
            //
            var reInitGroupDefinitions = ParseAllReInitGroups(xmlImporter)?.OrderBy(x => x.Id).ToList();
            // Re-init groups are not added as a property; they serve only as a lookup by Name for
            // parameter parsing.
            var reInitGroupDefinitionsByName = reInitGroupDefinitions?.ToLookup(x => x.Name);

            //
            //Parameters
            //
            var interpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                dataTypeDefinitionsById,
                roleDefinitionsById,
                physicalQuantitityDefinitionsByName,
                toolGroupsDefinitionsById,
                reInitGroupDefinitionsByName,
                null,
                null,
                null,
                null
            );
            // One dictionary is handed to parameter, method and diagnosis parsing, so whatever the
            // parameter step puts into it is visible to the later steps.
            var interpretedParameterAddressProvider = new Dictionary<IComponentAddress, IComponentAddress>();
            // At this point the provider has no parameter or method lookups yet. The result is
            // used without a null check, so this call must return a sequence.
            var parameterDefinitions = ParseAllParameterDefinitions(xmlImporter, translations, interpretedParameterAddressProvider, interpretedObjectProvider).OrderBy(x => x.Address).ToList();

            props.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));
            // Parameters are keyed by the UInt32 Id segment of their address. The provider is then
            // rebuilt with this lookup so that method parsing can resolve parameters.
            var parameterDefinitionById = parameterDefinitions.ToLookup(x => x.Address.GetSegmentAs<UInt32>("Id"));


            //rebuild EngineeringPackageXML_InterpretedObjectProvider
            interpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                dataTypeDefinitionsById,
                roleDefinitionsById,
                physicalQuantitityDefinitionsByName,
                toolGroupsDefinitionsById,
                reInitGroupDefinitionsByName,
                null,
                null,
                parameterDefinitionById,
                null
            );

            //
            //Methods
            //
            var methodDefinitions = ParseAllMethodDefinitions(xmlImporter, translations, interpretedParameterAddressProvider, interpretedObjectProvider).OrderBy(x => x.Address).ToList();

            props.Add(new ProductPropertyMethodDefinitions(methodDefinitions));
            // Methods are keyed the same way. The provider is rebuilt once more with both lookups
            // before diagnosis and association parsing.
            var methodDefinitionById = methodDefinitions.ToLookup(x => x.Address.GetSegmentAs<UInt32>("Id"));

            //rebuild EngineeringPackageXML_InterpretedObjectProvider
            interpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                dataTypeDefinitionsById,
                roleDefinitionsById,
                physicalQuantitityDefinitionsByName,
                toolGroupsDefinitionsById,
                reInitGroupDefinitionsByName,
                null,
                null,
                parameterDefinitionById,
                methodDefinitionById
            );

            //
            //Diagnosis Definitions
            //
            var diagnosisDefinitions = ParseAllDiagnosisDefinitions(xmlImporter, translations, additionalTranslations, interpretedParameterAddressProvider, interpretedObjectProvider).OrderBy(x => x.Address).ToList();

            // Diagnosis is the only step that receives both the translations and the additional
            // diagnosis information.
            props.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions));

            //
            //Association Definitions
            //
            var assosciationDefinitions = ParseAllAssociations(xmlImporter, translations, interpretedObjectProvider)?.OrderBy(x => x.Id).ToList();

            // Associations are parsed with the final provider, which holds every lookup built
            // above.
            props.Add(new ProductPropertyAssociationDefinitions(assosciationDefinitions));

            //
            //PartNumber and Order Code
            //
            var materialNumberParameterDefinition = parameterDefinitions.FirstOrDefault(x => ((IParameterAddress)x.Address).GetSegmentAs<UInt32>("Id") == 0x0046);
            // The null-conditional chain yields null when the parameter, its attributes or a
            // DefaultValueDefinitionAttribute is absent. Whatever results is converted by
            // Converter.Cast to UInt32.
            var materialNumber = Zallevia.ProductDefinition.Helpers.Converter.Cast<UInt32>(materialNumberParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>() .FirstOrDefault()?.DefaultValue);
            // Part numbers hold a single entry, the decimal string of the material number.
            metaInfos.Add(new ProductMetaInfoPartNumbers(new [] { materialNumber.ToString() }));
            // The order code is derived from the data container together with the same material
            // number.
            metaInfos.Add(new ProductMetaInfoOrderCodes(new [] {GetNocCode(dataContainer, materialNumber)}));

            // A fresh Guid is generated on each call, so parsing the same container twice yields
            // definitions with different ids.
            return new ProductDefinition(Guid.NewGuid(), props, metaInfos);
        }
    }
}
