/*
 * Builds a product definition from a device XML data container and its attached translation
 * containers. Create decodes the bytes as UTF-8 and parses them with the XSD 0.10 importer. It
 * reads CSV translations from the additional containers and hands every container not taken as CSV
 * to the JSON diagnosis interpreter. It then parses data types, roles, physical quantities, tool
 * groups, reinit groups, parameters, methods, diagnosis and associations in that order. The
 * interpreted-object provider is rebuilt after parameters and again after methods, so later stages
 * can resolve references to definitions parsed before them. Meta infos collect the source file,
 * firmware versions, an optional paramset hash, and a part number and order code taken from
 * parameter 70.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.DiagnosisInformationJsonInterpreter.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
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
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Newtonsoft.Json;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
    public partial class DeviceXmlInterpreterXSD0_10 : DeviceXmlInterpreter
    {
        #region Overrides of ProductDefinitionCreatorBase

        /// <summary>
        /// The order of steps matters: each parse stage receives lookups built from earlier stages,
        /// so moving a stage ahead of the ones it depends on leaves its references unresolved.
        /// </summary>
        public override IProductDefinition Create(DataContainer dataContainer
            , IProductDefinition associatedProductDefinition)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            var rawData = dataContainer.GetContent();
            if (rawData == null)
            {
                // Only a null content is rejected here; a zero-length array goes on to the
                // importer and is judged by schema validation.
                throw new ProductDefinitionParseException("Data content empty", null);
            }

            //we store all files as utf8
            string fileContent = Encoding.UTF8.GetString(rawData, 0, rawData.Length);
            
            //Parse the xml into objects
            var xmlInterpreter = new XMLImporterXSD0_10();
            // Validation against SchemaValidator happens during loading; a failure is reported
            // through the FileNotParsable flag rather than by an exception.
            xmlInterpreter.LoadDeviceDataDefinitionFromString(fileContent, SchemaValidator);

            if (xmlInterpreter.FileNotParsable)
            {
                // The thrown exception carries the validator's exception together with the full
                // decoded text, so the failing document can be inspected.
                throw new ProductDefinitionParseException(SchemaValidator.Exception, fileContent);
            }

            //Load all CSV translations.
            var translationsTuples =
                GetTranslationsFromDataContainer(dataContainer.AdditionalDataContainers, ReportTimeMeasureInformation,
                        new TranslationCsvInterpreterFactory())
                    .ToList();
            // Item1 of each tuple is the source container and Item2 the interpreted translation;
            // only the translations are passed to the parsers.
            var tempCsvTranslations = translationsTuples
                    .Select(x => x.Item2)
                    .ToList();

            // Containers already matched as CSV are excluded by the != comparison, so each
            // additional container goes to at most one interpreter. For example, with containers A
            // (CSV) and B, translationsTuples holds A and jsonContainers becomes [B]. A null
            // AdditionalDataContainers gives a null list here.
            var jsonContainers = dataContainer.AdditionalDataContainers?
                .Where(x => translationsTuples.All(y => y.Item1 != x))
                .ToList();

            //Load all json instructions.
            var tempJsonTranslations =
                    GetTranslationsFromDataContainer(jsonContainers, ReportTimeMeasureInformation,
                            new DiagnosisInformationJsonInterpreterFactory())
                        .ToList()
                        .Select(x => x.Item2)
                        .ToList();

            //firmware version
            var firmwareVersions = xmlInterpreter.GetFirmwareVersions();
            // Null when the importer returns no firmware versions; that null is passed on to the
            // firmware meta info.
            var supportedFirmwares = firmwareVersions?.Select(x => x.VersionNumber).ToList();
            #pragma warning disable 219
            var supportedDevice = firmwareVersions?.Select(x => x.SupportedDevice.DeviceName).ToList();
            #pragma warning restore 219

            //set some metadata
            var productMetaInfos = new List<IProductMetaInfo>
            {
                new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile(
                        dataContainer.Name
                        , SchemaValidator.Version
                        , null)
                    , new List<IProductMetaInfoDataSourceFile>()),
                new ProductMetaInfoFirmwareVersions(supportedFirmwares)
            };

            var paramSetHash = xmlInterpreter.GetParamsetHash();
            // The paramset hash meta info is added only when the hash is not null, empty or
            // whitespace.
            if (!string.IsNullOrWhiteSpace(paramSetHash))
            {
                productMetaInfos.Add(new ProductMetaInfoParamsetHash(paramSetHash));
            }

            //create list of properties
            var productProperties = new List<IProductProperty>();

            //Parse the data types
            var parsedDataTypes1 = ParseAllSimpleTypes(xmlInterpreter, tempCsvTranslations)?.ToList();
            // Enums receive the simple types, and unions receive both simple types and enums, so
            // later type kinds can refer to earlier ones. Any stage may return null, hence the
            // null-conditional calls.
            var parsedDataTypes2 = ParseAllEnums(xmlInterpreter, tempCsvTranslations, parsedDataTypes1)?.ToList();
            var parsedDataTypes3 =
                ParseAllUnions(xmlInterpreter, tempCsvTranslations, parsedDataTypes1, parsedDataTypes2)?.ToList();

            var dataTypes = new List<IDataTypeDefinition>();
            if (parsedDataTypes1 != null)
                dataTypes.AddRange(parsedDataTypes1);
            if (parsedDataTypes2 != null)
                dataTypes.AddRange(parsedDataTypes2);
            if (parsedDataTypes3 != null)
                dataTypes.AddRange(parsedDataTypes3);

            // Sorting by Id after merging makes the final order independent of which parser
            // produced each type.
            dataTypes = dataTypes.OrderBy(x => x.Id).ToList();

            productProperties.Add(new ProductPropertyDataTypeDefinitions(dataTypes));

            //create a lookup for speeding up unit finds
            var dataTypesLookUp = dataTypes.ToLookup(x => x.Name.DefaultValue);

            //Parse the roles
            var parsedRoles = ParseAllRoles(xmlInterpreter)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyRoleDefinitions(parsedRoles));
            // Roles are keyed by Id and exposed as IRoleDefinition; if no roles were parsed the
            // lookup stays null and the provider receives null.
            var roleLookup = parsedRoles?.ToLookup(x => x.Id, x => (IRoleDefinition) x);

            var parsedPhysicalQuantities
                = ParseAllPhysicalQuantities(xmlInterpreter, tempCsvTranslations)?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(parsedPhysicalQuantities));
            var physicalQuantiyLookup
                = parsedPhysicalQuantities?.ToLookup(x => x.Symbol.DefaultValue, x => x);

            //Parse tool groups
            var tempParsedToolGroups = ParseAllToolGroups(xmlInterpreter, tempCsvTranslations)
                ?.OrderBy(x => x.Id).ToList();
            productProperties.Add(new ProductPropertyToolGroupDefinitions(tempParsedToolGroups));
            var toolgroupLookup = tempParsedToolGroups?.ToLookup(x => x.Id, x => x);

            //Reinit groups
            var parsedReInitGroups = ParseAllReInitGroups(xmlInterpreter)
                    ?.OrderBy(x => x.Id).ToList();
            // Reinit groups are keyed by Name and are not added to productProperties; they are
            // used only through this lookup.
            var reinitGroupLookup = parsedReInitGroups?
                .ToLookup(x => x.Name, x => x);

            // Parameters and methods are not parsed yet, so their lookup slots are null in this
            // first provider and are filled in by the later rebuilds.
            var tempInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                dataTypesLookUp,
                roleLookup,
                physicalQuantiyLookup,
                toolgroupLookup,
                reinitGroupLookup,
                null,
                null,
                null,
                null);

            //Parse parameter
            var parameterDictionary = new Dictionary<IComponentAddress, IComponentAddress>();
            // parameterDictionary is one shared instance passed to parameter, method and diagnosis
            // parsing. Parameters are ordered by address; unlike the earlier stages, this result
            // is used without a null check.
            var parsedParameters = ParseAllParameterDefinitions(xmlInterpreter, tempCsvTranslations, parameterDictionary,
                    tempInterpretedObjectProvider)
                .OrderBy(x => x.Address)
                .ToList();
            productProperties.Add(new ProductPropertyParameterDefinitions(parsedParameters));
            // Parameters are keyed by the "Id" segment of their address read as uint, the same key
            // used to find parameter 70 below.
            var parameterDefinitionLookup = parsedParameters.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"), x => x);

            //Create interpreted object provider for parameter
            tempInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                dataTypesLookUp,
                roleLookup,
                physicalQuantiyLookup,
                toolgroupLookup,
                reinitGroupLookup,
                null,
                null,
                parameterDefinitionLookup,
                null);


            //Parse methods
            var parsedMethods = ParseAllMethodDefinitions(xmlInterpreter, tempCsvTranslations, parameterDictionary,
                    tempInterpretedObjectProvider)
                .OrderBy(x => x.Address)
                .ToList();
            productProperties.Add(new ProductPropertyMethodDefinitions(parsedMethods));
            // Methods are keyed by the same "Id" address segment and added to the provider used
            // for diagnosis and associations.
            var methodDefinitionLookup = parsedMethods.ToLookup(x => x.Address.GetSegmentAs<uint>("Id"), x => x);

            //Create interpreted object provider for methods
            tempInterpretedObjectProvider = new EngpXmlInterpretedObjectProvider(
                dataTypesLookUp,
                roleLookup,
                physicalQuantiyLookup,
                toolgroupLookup,
                reinitGroupLookup,
                null,
                null,
                parameterDefinitionLookup,
                methodDefinitionLookup);

            //Parse diagnosis
            var parsedDiagnosis = ParseAllDiagnosisDefinitions(xmlInterpreter, tempCsvTranslations, tempJsonTranslations
                        , parameterDictionary
                        , tempInterpretedObjectProvider)
                .OrderBy(x => x.Address)
                .ToList();
            // Diagnosis parsing is the only stage that receives the JSON instructions in addition
            // to the CSV translations, and it sees both the parameter and method lookups.
            productProperties.Add(new ProductPropertyDiagnosisDefinitions(parsedDiagnosis));

            //Parse associations
            var parsedAssociations = ParseAllAssociations(xmlInterpreter, tempCsvTranslations
                    , tempInterpretedObjectProvider)
                ?.OrderBy(x => x.Id).ToList();
            // Associations are parsed last, with the fully populated provider, and sorted by Id
            // like the other definition lists.
            productProperties.Add(new ProductPropertyAssociationDefinitions(parsedAssociations));

            //Add order code and part number to related meta infos
            // by getting the default value of the parameter with id 70.
            var productCodeParameter = parsedParameters.FirstOrDefault(x =>
                x.Address.GetSegmentAs<uint>("Id") == 70);
            // The first DefaultValueDefinitionAttribute of parameter 70 supplies the value; if
            // that parameter or attribute is missing, the chain yields null.
            var defaultValue = productCodeParameter?.AdditionalPropertyDefinitionAttributes?
                .OfType<DefaultValueDefinitionAttribute>().FirstOrDefault()
                ?.DefaultValue;

            // The part number is the decimal string of the cast value, so a default value of 1234
            // produces the part number "1234".
            var productCode = Converter.Cast<uint>(defaultValue);
            productMetaInfos.Add(new ProductMetaInfoPartNumbers(new []{productCode.ToString()}));
            // The order code is derived by GetNocCode from the data container and the same product
            // code used for the part number.
            productMetaInfos.Add(new ProductMetaInfoOrderCodes(new []{GetNocCode(dataContainer, productCode)}));

            // A fresh GUID on every call means two Create calls on identical data yield
            // definitions with different ids.
            var productDefinition = new ProductDefinition(
                Guid.NewGuid(), //this has to be unique!
                productProperties,
                productMetaInfos);

            return productDefinition;
        }
        #endregion
    }
}
