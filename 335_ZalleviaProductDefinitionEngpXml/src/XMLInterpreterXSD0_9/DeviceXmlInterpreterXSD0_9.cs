/*
 * Builds a product definition from a device definition held in a DataContainer. The UTF-8 content
 * is loaded and schema-checked by the XSD 0.9 importer. Translation CSVs and diagnosis JSON files
 * are read from the container's additional containers, and the importer's sections are parsed into
 * meta infos and product properties. Data types, roles, physical quantities, tool groups and
 * re-init groups are parsed first and indexed into lookups. These lookups feed an object provider
 * that is rebuilt with more resolved definitions each time, so parameters are parsed before
 * methods, and both before diagnoses and associations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.EngpXmlHandling.ProductProperties;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.EngpXmlHandling.TranslationCsvInterpreter;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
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

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_9
{
    /// <summary>
    /// The EngpXMLInterpreterXSD0_9 class is used to extract the content of an engp-Container of the version XSD 0.9. and create an IProductDefinition-object
    /// </summary>
    public partial class DeviceXmlInterpreterXSD0_9 : DeviceXmlInterpreter
    {
        /// <summary>
        /// Create a IProductDefinition-object from a dataContainer in XSD 0.9. format
        /// </summary>
        /// <param name="dataContainer">the dataContainer containing the definition</param>
        /// <param name="associatedProductDefinition">if the definition references an IProductDefinition (e.g. on alias mappings) this argument describes the IProductDefinition</param>
        /// <returns>the created IProductDefinition-object</returns>
        public override IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            // A null container is rejected at once, because every later step reads its content,
            // name or additional containers.
            dataContainer = dataContainer ?? throw new ArgumentNullException(nameof(dataContainer));

            byte[] definitionContent = dataContainer.GetContent();
            // A null content array ends parsing with a parse exception that carries no source
            // text. An empty array is not caught here and reaches the importer as an empty string.
            if (definitionContent == null)
            {
                throw new ProductDefinitionParseException("Data content empty", null);
            }
            
            // The whole byte array is decoded as UTF-8. This string is also passed to the
            // exception below, so the text that failed can be reported.
            string definitionContentString = Encoding.UTF8.GetString(definitionContent, 0, definitionContent.Length);
            XMLImporterXSD0_9 gsdmlDefinition = new XMLImporterXSD0_9();

            // Loading uses this interpreter's schema validator. The outcome is read back through
            // FileNotParsable, and the validator's stored Exception is what gets wrapped in the
            // parse exception below.
            gsdmlDefinition.LoadDeviceDataDefinitionFromString(definitionContentString, this.SchemaValidator);

            if (gsdmlDefinition.FileNotParsable)
            {
                throw new ProductDefinitionParseException(this.SchemaValidator.Exception, definitionContentString);
            }

            // Every additional container is tried with the translation CSV factory. Each result
            // stays paired with its source container, so containers already used as translations
            // can be left out of the diagnosis pass.
            List<(DataContainer dataContainer, TranslationCsvInterpretationResult translationCsvInterpretationResult)> translationsTuples = GetTranslationsFromDataContainer(
                    dataContainer.AdditionalDataContainers,
                    this.ReportTimeMeasureInformation,
                    new TranslationCsvInterpreterFactory())
                .ToList();

            // Only the interpretation results are handed to the parse methods. The container half
            // of each pair is needed only by the exclusion filter below.
            var translations = translationsTuples.Select(x => x.translationCsvInterpretationResult).ToList();

            // The filter passes on only containers that gave no translation result, compared by
            // reference, so one container is not read as both CSV and diagnosis JSON. A null
            // AdditionalDataContainers stays null through the null-conditional, as in the call
            // above.
            var diagnosisInformationJsonObjectsTuples = GetTranslationsFromDataContainer(
                    dataContainer.AdditionalDataContainers?.Where(x => translationsTuples.All(y => y.dataContainer != x)),
                    this.ReportTimeMeasureInformation,
                    new DiagnosisInformationJsonInterpreter.DiagnosisInformationJsonInterpreterFactory())
                .ToList();

            // Item2 is the interpretation result of each pair, here the diagnosis information
            // objects that are later given to ParseAllDiagnosisDefinitions.
            var diagnosisInformationJsonObjects = diagnosisInformationJsonObjectsTuples.Select(x => x.Item2).ToList();

            // ProductMetaInfos
            ZalleviaMotorcontrollerDescriptionFirmwareVersion[] firmwareVersions = gsdmlDefinition.GetFirmwareVersions();
            // If the importer returns null, both null-conditionals give null, and
            // ProductMetaInfoFirmwareVersions receives a null list rather than an empty one.
            List<string> firmwareVersionNumbers = firmwareVersions?.Select(x => x.VersionNumber)?.ToList();
            List <string> firmwareDevices = firmwareVersions?.Select(x => x.SupportedDevice.DeviceName)?.ToList();

            List <IProductMetaInfo> productMetaInfos = new List <IProductMetaInfo>();

            // The source file entry records the container name and the validator's Version. Its
            // list of further source files starts empty.
            productMetaInfos.Add(new ProductMetaInfoDataSourceFiles(new ProductMetaInfoDataSourceFile(dataContainer.Name, this.SchemaValidator.Version, null), new List<IProductMetaInfoDataSourceFile>()));
            productMetaInfos.Add(new ProductMetaInfoFirmwareVersions(firmwareVersionNumbers));

            string paramsetHash = gsdmlDefinition.GetParamsetHash();
            // A null, empty or whitespace-only hash adds no paramset hash meta info at all.
            if (!string.IsNullOrWhiteSpace(paramsetHash))
            {
                productMetaInfos.Add(new ProductMetaInfoParamsetHash(paramsetHash));
            }

            // ProductProperties

            List <IProductProperty> productProperties = new List <IProductProperty>();

            // DataTypeDefinitions

            List <IDataTypeDefinition> dataTypeDefinitions = this.ParseAllSimpleTypes(gsdmlDefinition, translations)?.ToList();
            // Enums are parsed after simple types and receive them, and unions receive both. A
            // type can therefore refer to one parsed earlier in this sequence.
            List <IEnumDataTypeDefinition> enumDataTypeDefinitions = this.ParseAllEnums(gsdmlDefinition, translations, dataTypeDefinitions)?.ToList();
            List <IUnionDataTypeDefinition> unionDataTypeDefinitions = this.ParseAllUnions(gsdmlDefinition, translations, dataTypeDefinitions, enumDataTypeDefinitions)?.ToList();

            List <IDataTypeDefinition> allDataTypeDefinitions = new List <IDataTypeDefinition>();

            // Any of the three parse results can be null. Null lists are skipped, so the merged
            // list is never null.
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
            // Sorting by Id gives one ordered list that mixes all kinds of data type for the
            // property and lookup below.
            allDataTypeDefinitions = allDataTypeDefinitions.OrderBy(x => x.Id).ToList();

            productProperties.Add(new ProductPropertyDataTypeDefinitions(allDataTypeDefinitions));
            // A lookup keeps duplicate keys. Two definitions with the same default name are both
            // kept under that name, where a dictionary would throw.
            ILookup<string, IDataTypeDefinition> lookupForDataTypeDefinitionsByNames = allDataTypeDefinitions.ToLookup(x => x.Name.DefaultValue);

            // RoleDefinition

            List <EngpXmlRoleDefinition> roleDefinitions = this.ParseAllRoles(gsdmlDefinition)?.OrderBy(x => x.Id)?.ToList();
            productProperties.Add(new ProductPropertyRoleDefinitions(roleDefinitions));
            // Roles are keyed by Id and exposed as IRoleDefinition so the provider sees the
            // interface type. A null role list leaves this lookup null, and the provider receives
            // that null.
            ILookup<uint, IRoleDefinition> lookupForRoleDefinitionsByIds = roleDefinitions?.ToLookup(x => x.Id, x => (IRoleDefinition)x);

            // Physical Quantities

            List <IPhysicalQuantityDefinition> physicalQuantityDefinitions = this.ParseAllPhysicalQuantities(gsdmlDefinition, translations)?.OrderBy(x => x.Id)?.ToList();
            productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(physicalQuantityDefinitions));
            // Physical quantities are keyed by the default value of their symbol, tool groups by
            // Id and re-init groups by name.
            ILookup<string, IPhysicalQuantityDefinition> lookupForPhysicalQuantityDefinitionsBySymbols = physicalQuantityDefinitions?.ToLookup(x => x.Symbol.DefaultValue);

            // Tool Group Definitions

            List <IToolGroupDefinition> toolGroups = this.ParseAllToolGroups(gsdmlDefinition, translations)?.OrderBy(x => x.Id)?.ToList();
            productProperties.Add(new ProductPropertyToolGroupDefinitions(toolGroups));
            ILookup<uint, IToolGroupDefinition> lookupForToolGroupsByIds = toolGroups?.ToLookup(x => x.Id);

            // Reinit Group Definitions

            List <IReInitGroupDefinition> reInitGroups = this.ParseAllReInitGroups(gsdmlDefinition)?.OrderBy(x => x.Id)?.ToList();
            // Re-init groups are only indexed for the provider. Unlike the other sections, they
            // are not added as a product property.
            ILookup<string, IReInitGroupDefinition> lookupForReInitGroupsByNames = reInitGroups?.ToLookup(x => x.Name);

            ///
            /// Phase 1 parsing (Jede Definition enthält seine Referenzen)
            /// 
            EngpXmlInterpretedObjectProvider provider = new EngpXmlInterpretedObjectProvider(
                lookupForDataTypeDefinitionsByNames,
                lookupForRoleDefinitionsByIds,
                lookupForPhysicalQuantityDefinitionsBySymbols,
                lookupForToolGroupsByIds,
                lookupForReInitGroupsByNames,
                null,
                null,
                null,
                null
            );

            // ParameterDefinitions

            Dictionary <IComponentAddress, IComponentAddress> hackDictionaryForParameterBooleandOptions = new Dictionary <IComponentAddress, IComponentAddress>();

            // Parameter parsing gets a provider without parameter or method lookups, since neither
            // exists yet. The same dictionary instance is also passed to method and diagnosis
            // parsing, so entries it holds after this call are visible there. No null-conditional
            // is used here, so this parse must return a sequence.
            List <IParameterDefinition> parameterDefinitions = this.ParseAllParameterDefinitions(gsdmlDefinition, translations, hackDictionaryForParameterBooleandOptions, provider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));
            // Parameters are indexed by the uint "Id" segment of their address. The second
            // provider adds this lookup for method parsing.
            ILookup<uint, IParameterDefinition> lookupForParameterDefinitionsByIds = parameterDefinitions.ToLookup(x => x.Address.GetSegmentAs <uint>("Id"));

            ///
            /// Phase 2 Parsing (Notwendige Definitionen auf Ids aufgelöst)
            /// 
            provider = new EngpXmlInterpretedObjectProvider(
                lookupForDataTypeDefinitionsByNames,
                lookupForRoleDefinitionsByIds,
                lookupForPhysicalQuantityDefinitionsBySymbols,
                lookupForToolGroupsByIds,
                lookupForReInitGroupsByNames,
                null,
                null,
                lookupForParameterDefinitionsByIds,
                null
            );

            //MethodDefinitions

            List <IMethodDefinition> methodDefinitions = this.ParseAllMethodDefinitions(gsdmlDefinition, translations, hackDictionaryForParameterBooleandOptions, provider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyMethodDefinitions(methodDefinitions));
            // Method definitions are indexed the same way and complete the third provider, which
            // diagnosis and association parsing then use.
            ILookup<uint, IMethodDefinition> lookupForMethodDefinitionsByIds = methodDefinitions.ToLookup(x => x.Address.GetSegmentAs <uint>("Id"));

            ///
            /// Phase 3 Parsing (Alle Definitionen können auf Ids aufgelöst werden)
            /// 
            provider = new EngpXmlInterpretedObjectProvider(
                lookupForDataTypeDefinitionsByNames,
                lookupForRoleDefinitionsByIds,
                lookupForPhysicalQuantityDefinitionsBySymbols,
                lookupForToolGroupsByIds,
                lookupForReInitGroupsByNames,
                null,
                null,
                lookupForParameterDefinitionsByIds,
                lookupForMethodDefinitionsByIds
            );

            // Diagnoses receive the diagnosis JSON results as well as the translations and the
            // shared dictionary. They are ordered by address, like parameters and methods.
            List <IDiagnosisDefinition> diagnosisDefinitions = this.ParseAllDiagnosisDefinitions(gsdmlDefinition, translations, diagnosisInformationJsonObjects, hackDictionaryForParameterBooleandOptions, provider).OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions));

            // Parse Association definitions

            List <AssociationDefinition> associationDefinitions = this.ParseAllAssociations(gsdmlDefinition, translations, provider)?.OrderBy(x => x.Id)?.ToList();
            // Associations are parsed last, with the fully filled provider, and ordered by Id. A
            // null result is passed on as null.
            productProperties.Add(new ProductPropertyAssociationDefinitions(associationDefinitions));

            // Choose ProductNumber
            //
            // workaround of missing mechanism to indicate which protocol should be the default one.
            // Idea:
            // we know which parameter (address 70) is always a mandatory parameter which represents the mainprotocol and also available for all combined firmware versions.
            // so we can provide us a meaningful link between a productnumber and whats on the device
            IParameterDefinition productNumberParameter = parameterDefinitions.FirstOrDefault(x => x.Address.GetSegmentAs <uint>
                                                                                                         ("Id") == 70);
            // The default value comes from the first DefaultValueDefinitionAttribute among the
            // parameter's additional attributes. If the parameter, its attributes or such an
            // attribute is missing, the value is null.
            object productNumberDefaultValue = productNumberParameter?.AdditionalPropertyDefinitionAttributes?.OfType <DefaultValueDefinitionAttribute>
                                     ()
                                     .FirstOrDefault()
                                     ?.DefaultValue;
            // Converter.Cast turns the object default value into a uint. For example, a default of
            // 1234 gives productNumber 1234 and the part number string "1234".
            uint productNumber = Converter.Cast <uint>(productNumberDefaultValue);

            productMetaInfos.Add(new ProductMetaInfoPartNumbers(new[] { productNumber.ToString() }));
            // GetNocCode derives the order code from the container and the same product number, so
            // part number and order code come from one source value.
            productMetaInfos.Add(new ProductMetaInfoOrderCodes(new[] { GetNocCode(dataContainer, productNumber) }));
            // A new Guid is made on every call, so interpreting the same container twice gives two
            // definitions with different identities.
            return(new Zallevia.ProductDefinition.ProductDefinition(Guid.NewGuid(), productProperties, productMetaInfos));
        }
    }
}
