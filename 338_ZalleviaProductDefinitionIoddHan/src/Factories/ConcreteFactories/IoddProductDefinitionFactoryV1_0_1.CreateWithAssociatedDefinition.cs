using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_101;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Create a product definition from the IODD XML content.
        /// </summary>
        /// <param name="dataContainer">The IODD data container which holds the IODD XML content and the information about the supplier and routing.</param>
        /// <param name="associatedProductDefinition">An optional associated product definition which might contain additional information. Parameter will not be used in this concrete implementation here.</param>
        /// <returns>A product definition.</returns>
        public IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            // Input validation
            this.dataContainer = dataContainer ?? throw new ArgumentNullException(nameof(dataContainer));

            var content = this.dataContainer.GetContent();
            // Null and empty content are both rejected before any XML parsing. This gives a
            // product definition parse exception rather than a deserializer error.
            if (content == null || !content.Any())
            {
                // This message is the only signal for an empty container. The container name is
                // not included.
                throw new ProductDefinitionParseException("Data content empty");
            }

            // Parse and interpret the IODD XML content
            (this.ioddLoader, this.ioDevice) = ParseIoddData(this.dataContainer, content);

            // Create the product meta infos

            // Add meta info data sources
            var metaInfos = new List<IProductMetaInfo>
            {
                new ProductMetaInfoDataSourceFiles(
                    new ProductMetaInfoDataSourceFile(
                        this.dataContainer.Name,
                        "IODD_1.0.1",
                        this.ioDevice.DocumentInfo.Version),
                    new List<IProductMetaInfoDataSourceFile>()),
            };

            // Create the product properties

            // Add the product property identification
            var properties = new List<IProductProperty>();
            // Identification text is resolved through the external text collection, and
            // GetExternalFile is passed in for any file references the identity holds.
            var deviceIdentification = ParseProductIdentification(
                this.ioDevice.ProfileBody.DeviceIdentity,
                this.ioDevice.ExternalTextCollection,
                GetExternalFile);
            // Identification is the first property added. The remaining properties follow in the
            // order in which this method parses them.
            properties.Add(new ProductPropertyIdentificationDefinitions(deviceIdentification));

            // For better performance: The data types are cached using data type definition keys since for a lookup,
            // starting with the concrete data types, the hash values of the longer string representations (e.g. for records)
            // are faster to compute than comparing all data types at once.
            var parsedDataTypes =
                new Dictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)>();
            // The counter is an instance field, so it is reset at the start of each call. Without
            // the reset, a second Create on the same factory would keep numbering from where the
            // previous product definition stopped.
            this._dataTypeIdCounter = 0;

            // Ids come from _dataTypeIdCounter in list order, so the basic types always take ids 0
            // to 11, and later types continue from 12. The final OrderBy on Id depends on this
            // counter order. The two StringT entries differ only in their encoding attribute, and
            // the IntegerT and UIntegerT entries differ only in CLR type and bit width. Lookups
            // therefore cannot tell these apart by name alone.
            var dataTypes = new List<IDataTypeDefinition>
            {
                // Basic simple data types
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("BooleanT"),
                    typeof(bool),
                    bitCount: 8,
                    isSigned: false),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("Float32T"),
                    typeof(float),
                    bitCount: 32,
                    isSigned: true),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("StringT"),
                    typeof(string),
                    bitCount: 8, // UTF8 is a variable length encoding (Max 6 bytes)
                    isSigned: false,
                    new[] { new StringEncodingDefinitionAttribute(encoding: System.Text.Encoding.UTF8) }),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("StringT"),
                    typeof(string),
                    bitCount: 8,
                    isSigned: false,
                    new[] { new StringEncodingDefinitionAttribute(encoding: System.Text.Encoding.ASCII) }),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("IntegerT"),
                    typeof(long),
                    bitCount: 64,
                    isSigned: true),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("IntegerT"),
                    typeof(int),
                    bitCount: 32,
                    isSigned: true),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("IntegerT"),
                    typeof(short),
                    bitCount: 16,
                    isSigned: true),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("IntegerT"),
                    typeof(sbyte),
                    bitCount: 8,
                    isSigned: true),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("UIntegerT"),
                    typeof(ulong),
                    64,
                    false),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("UIntegerT"),
                    typeof(uint),
                    32,
                    false),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("UIntegerT"),
                    typeof(ushort),
                    16,
                    false),
                new DataTypeDefinition(
                    this._dataTypeIdCounter++,
                    new LocalizedString("UIntegerT"),
                    typeof(byte),
                    8,
                    false),
            };

            // Add the record data types, derived arrays and the string range
            ParseDataTypes(
                this.ioDevice.ProfileBody.DeviceFunction.DatatypeCollection.Datatype,
                this.ioDevice.ExternalTextCollection,
                FindDatatype,
                dataTypes,
                parsedDataTypes);

            // Add the process data data types (derived single and derived arrays)
            ParseProcessDataTypes(
                this.ioDevice.ProfileBody.DeviceFunction.ProcessDataCollection.ProcessData,
                this.ioDevice.ExternalTextCollection,
                FindDatatype,
                dataTypes,
                parsedDataTypes);

            // Add the product property role definitions
            var roles = GetAllRoles()?.OrderBy(role => role.Role).ToList();
            // GetAllRoles may give null, in which case the ?. chain passes null both into the
            // property and into roleLookup. The role lookup groups by IoddRole, so repeated roles
            // do not throw the way a dictionary key would.
            properties.Add(new ProductPropertyRoleDefinitions(roles));
            // The lookup is handed to the interpreted object provider, which is how values later
            // find their role by IoddRole.
            var roleLookup = roles?.ToLookup(role => role.Role);

            // Add the product property physical quantities/unit definitions
            var physicalQuantities = ParseAllPhysicalQuantities(this.ioddLoader.GetUnits())?.OrderBy(phyDef => phyDef.Id).ToList();
            // Units come from the loader rather than the device file. They are ordered by UnitId
            // before being stored, and null is passed through in the same way as for roles.
            properties.Add(new ProductPropertyPhysicalQuantityDefinitions(physicalQuantities));
            // A lookup rather than a dictionary, so several physical quantities sharing one UnitId
            // are kept instead of throwing.
            var physicalQuantityByUnitIdLookup = physicalQuantities?.ToLookup(phyDef => phyDef.Id);

            // Add the product property variants
            var variants = ParseAllVariants(
                this.ioDevice.ProfileBody.DeviceIdentity.DeviceVariantCollection.DeviceVariant,
                this.ioDevice.CommNetworkProfile.TransportLayers.PhysicalLayer,
                this.ioDevice.ExternalTextCollection,
                GetExternalFile)?.OrderBy(variant => variant.Address).ToList();
            // The variants were ordered by VariantAddress, so the default variant is the one with
            // the lowest address. If variants is null, the default is null too, and the check
            // below then throws.
            properties.Add(
                new ProductPropertyVariantDefinitions(variants, defaultVariantDefinition: variants?.FirstOrDefault()));
            // Checked only after the variant property has been added, but it still stops the build
            // before any parameter parsing. An IODD without DeviceVariant entries raises an
            // interpret exception instead of a parse exception. Lines further down call
            // variants.Select without a null check, which relies on this throw.
            if (variants == null || !variants.Any())
            {
                throw new ProductDefinitionInterpretException("IODD does not contain any DeviceVariant definitions.");
            }

            // Create the IODD interpreted object provider for interpreting the current variable and process data values
            var interpretedObjectProvider = new IoddInterpretedObjectProvider(physicalQuantityByUnitIdLookup, roleLookup);

            // Create the user interface classifier to gather available standard definition of user interfaces/method definitions
            this._userInterfaceClassifier = new UserInterfaceClassifier(
                this.ioDevice.ProfileBody.DeviceFunction.UserInterface,
                this.ioDevice.ExternalTextCollection);

            // Create a list for method definition candidates
            this._methodDefinitionCandidates = new List<MethodDefinitionCandidate>();

            // Store the parameter address during the parsing of the parameter definitions
            var parameterAddresses = new Dictionary<string, IoddParameterAddress>();

            // Build a variable look up for variable references
            this._variableLookUp = this.ioDevice.ProfileBody.DeviceFunction.VariableCollection.Variable.ToLookup(
                variable => variable.Id);

            // Add the product property parameter definitions
            var parameterDefinitions = ParseAllParameterDefinitions(
                this.ioDevice.ProfileBody.DeviceFunction.VariableCollection,
                this.ioDevice.ExternalTextCollection,
                interpretedObjectProvider,
                FindDatatype,
                FindVariableClassification,
                AddMethodDefinitionCandidate,
                dataTypes,
                parsedDataTypes,
                parameterAddresses,
                FindVariable).ToList();

            // Add the remaining method definition lists(method definition calls have not been captured during the parameter parsing step)
            // The "missing" method definitions e.g. standard methods without using a StdVariableRef can be processed here
            // E.g. auto adjustment could be defined using StdVariableRef only, but there is NO MethodDefinition element defined for this feature.
            // Since this MethodDefinition does not define an id, it can not be referenced in the Process datas which means that ProcessMethodId for
            // auto adjustment would not even be defined for a StdVariableRef reference. But Auto adjust can still be used for a parameter.
            var methodDefinitions = ParseAllMethodDefinitions(
                this._methodDefinitionCandidates,
                this.ioDevice.ExternalTextCollection,
                dataTypes.First(dataType => dataType.Type == typeof(bool)),
                parameterAddresses,
                FindVariable).OrderBy(method => method.Address).ToList();
            // Method definitions can only be built after the parameters, because
            // ParseAllMethodDefinitions reads the candidates that AddMethodDefinitionCandidate
            // collected during parameter parsing. It also uses the addresses stored in
            // parameterAddresses. dataTypes.First throws InvalidOperationException if no
            // VoidDatatype has been added to the list by that point.
            properties.Add(new ProductPropertyMethodDefinitions(methodDefinitions));

            // Get current set of data type definitions
            var dataTypeDefinitions = dataTypes.ToList();

            // Add the enumeration data types at the end of the data types
            dataTypeDefinitions.AddRange(
                parsedDataTypes
                    .Select(dataType => dataType.Value.Item2)
                    .OfType<IEnumDataTypeDefinition>());

            // Add the product property diagnosis definitions
            var allStandardDiagnosisDefinitions = ParseAllDiagnosisDefinitions(
                this.ioddLoader.GetStandardDefinitionEvents(),
                this.ioDevice.ExternalTextCollection);

            // Device-specific events are parsed with the same routine as the standard events, so
            // both share the same text resolution through ExternalTextCollection.
            var diagnosisDefinitions = ParseAllDiagnosisDefinitions(
                this.ioDevice.ProfileBody.DeviceFunction.EventCollection.Event,
                this.ioDevice.ExternalTextCollection);
            var allDiagnosisDefinitions = allStandardDiagnosisDefinitions.ToList();
            allDiagnosisDefinitions.AddRange(diagnosisDefinitions);

            // Standard events are listed first and device events after them. Distinct then drops
            // duplicates only as far as the diagnosis definition's equality allows, and keeps the
            // first occurrence. The list is then ordered by DiagnosisAddress, so the output order
            // does not depend on which source an event came from.
            properties.Add(
                new ProductPropertyDiagnosisDefinitions(
                    allDiagnosisDefinitions.Distinct().OrderBy(diagnosis => diagnosis.Address).ToList()));

            // Add the product property error type definitions
            var allStandardErrorTypeDefinitions = ParseAllErrorTypeDefinitions(
                this.ioddLoader.GetStandardDefinitionErrorTypes(),
                this.ioDevice.ExternalTextCollection).ToList();
            // Only the standard error types from the loader are included here. Distinct and
            // OrderBy give a duplicate-free list sorted by ErrorTypeAddress.
            properties.Add(
                new ProductPropertyErrorTypeDefinitions(
                    allStandardErrorTypeDefinitions.Distinct().OrderBy(errorType => errorType.Address).ToList()));

            // Add the product property process data definitions finally to resolve correctly the attached
            // data types (the enum data types are the last data types added)
            var processDataDefinitions = ParseAllProcessDataDefinitions(
                this.ioDevice.ProfileBody.DeviceFunction.ProcessDataCollection,
                this.ioDevice.ExternalTextCollection,
                FindDatatype,
                dataTypeDefinitions,
                parsedDataTypes,
                parameterAddresses);
            // Process data is parsed last because it resolves against dataTypeDefinitions, which
            // only gains the enumeration types on the AddRange above. Moving this step before that
            // AddRange would leave enum-typed process data without a matching definition.
            properties.Add(new ProductPropertyProcessDataDefinitions(processDataDefinitions));

            // Sort the data type definitions based on the added order
            dataTypeDefinitions = dataTypeDefinitions.OrderBy(dataType => dataType.Id).ToList();
            // Parameters are sorted by address only at this point, after process data parsing has
            // used parameterAddresses. The order in which they were parsed therefore never reaches
            // the product definition.
            parameterDefinitions = parameterDefinitions.OrderBy(parameter => parameter.Address).ToList();

            // Data types are added after parameters and process data have been parsed. The list
            // therefore already holds every record, array, process data and enum type created
            // along the way.
            properties.Add(new ProductPropertyDataTypeDefinitions(dataTypeDefinitions));
            properties.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));

            // Complete the meta information
            metaInfos.Add(new ProductMetaInfoPartNumbers(variants.Select(variant => ((IoddVariantAddress)variant.Address).ProductId)));
            // Part numbers and order codes keep the VariantAddress order of the sorted variant
            // list.
            metaInfos.Add(new ProductMetaInfoOrderCodes(variants.Select(variant => ((IoddVariantAddress)variant.Address).ProductId)));
            // The release date and the feature flags below are copied straight from the document
            // info and the Features element. There is no null handling here, so a missing Features
            // or SupportedAccessLocks element ends the call with an exception.
            metaInfos.Add(new ProductMetaInfoReleaseDate(this.ioDevice.DocumentInfo.ReleaseDate));
            metaInfos.Add(new ProductMetaInfoBlockParameter(this.ioDevice.ProfileBody.DeviceFunction.Features.BlockParameter));
            metaInfos.Add(new ProductMetaInfoDataStorage(this.ioDevice.ProfileBody.DeviceFunction.Features.DataStorage));
            metaInfos.Add(
                new ProductMetaInfoParameterAccessLock(
                    this.ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.Parameter));
            metaInfos.Add(
                new ProductMetaInfoDataStorageAccessLock(
                    this.ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.DataStorage));
            metaInfos.Add(
                new ProductMetaInfoLocalParameterizationAccessLock(
                    this.ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.LocalParameterization));
            metaInfos.Add(
                new ProductMetaInfoLocalUserInterfaceAccessLock(
                    this.ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.LocalUserInterface));

            // Return the new product definition
            return new ProductDefinition(Guid.NewGuid(), properties, metaInfos);
        }
    }
}
