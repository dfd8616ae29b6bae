/*
 * Builds a product definition from an IODD 1.1 data container. Create parses the raw bytes into a
 * loader and a device tree, then fills a list of product properties and a list of meta infos, and
 * wraps both in a new ProductDefinition. The parse helpers share several collections: a list of
 * data type definitions, a data type lookup, a parameter address lookup and a list of method
 * candidates. Their call order therefore matters: data types come first, then parameters, then
 * methods and process data. The instance field _dataTypeIdCounter is reset on every call and
 * numbers the built-in data types.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.ProductMetaInfos;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_11;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.IoddHandling.ProductMetaInfos;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.ProductMetaInfos;
using Zallevia.ProductDefinition.ProductProperties;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using LocalizedString = Zallevia.Commissioning.Common.Interfaces.Types.LocalizedString;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0: IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Throws ArgumentNullException for a null container and ProductDefinitionParseException
        /// for null or empty content. It throws ProductDefinitionInterpretException when the IODD
        /// yields no device variants.
        /// </summary>
        public IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            // A null array and a zero-length array are both rejected before any parsing is
            // attempted.
            byte[] rawContent = dataContainer.GetContent();
            if (rawContent == null || rawContent.Any() == false)
            {
                throw new ProductDefinitionParseException("Data content empty");
            }

            // The loader is kept beside the device tree because it later supplies the units, the
            // standard events and error types, and resolves data type references.
            var (ioddLoader, ioDevice) = ParseIoddData(dataContainer, rawContent);

            // The single source-file entry records the container name, the fixed format tag
            // "IODD_1.1" and the IODD document version, with an empty list of further source
            // files.
            var productMetaInfos = new List<IProductMetaInfo>
            {
                new ProductMetaInfoDataSourceFiles(
                    new ProductMetaInfoDataSourceFile(
                        dataContainer.Name,
                        "IODD_1.1",
                        ioDevice.DocumentInfo.Version),
                    new List<IProductMetaInfoDataSourceFile>())
            };

            var productProperties = new List<IProductProperty>();
            // The lambda lets identification parsing fetch files referenced by id from the same
            // data container.
            var productIdentification = ParseProductIdentification(
                ioDevice.ProfileBody.DeviceIdentity,
                ioDevice.ExternalTextCollection,
                id => GetDataFile(dataContainer, id));
            productProperties.Add(new ProductPropertyIdentificationDefinitions(productIdentification));
            // Maps each parsed data type key to a tuple of key, definition and attributes.
            // ParseDataTypes and ParseProcessDataTypes fill it, and parameter and process data
            // parsing read it back.
            var dataTypeDefinitionLookup =
                new Dictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)>();
            // Resetting the counter gives the twelve built-in types ids 0 through 11 on every
            // call, since the post-increment hands out 0 first. It leaves the counter at 12
            // afterwards.
            _dataTypeIdCounter = 0;
            // Several entries share a name and differ only in CLR type and bit count. The two
            // StringT entries differ only in their UTF-8 or ASCII encoding attribute.
            var dataTypeDefinitions = new List<IDataTypeDefinition>
            {
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("BooleanT"), typeof(bool), 8, false, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("Float32T"), typeof(float), 32, true, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("StringT"), typeof(string), 8, false, new[] { new StringEncodingDefinitionAttribute(Encoding.UTF8) }),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("StringT"), typeof(string), 8, false, new[] { new StringEncodingDefinitionAttribute(Encoding.ASCII) }),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("IntegerT"), typeof(long), 64, true, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("IntegerT"), typeof(int), 32, true, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("IntegerT"), typeof(short), 16, true, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("IntegerT"), typeof(sbyte), 8, true, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("UIntegerT"), typeof(ulong), 64, false, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("UIntegerT"), typeof(uint), 32, false, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("UIntegerT"), typeof(ushort), 16, false, null),
                new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("UIntegerT"), typeof(byte), 8, false, null)
            };

            // Types from the IODD DatatypeCollection are appended to the same list and lookup.
            // DetermineDataTypeT resolves each data type reference against the device and the
            // loader.
            ParseDataTypes(
                ioDevice.ProfileBody.DeviceFunction.DatatypeCollection.Datatype,
                ioDevice.ExternalTextCollection,
                refDt => DetermineDataTypeT(refDt, ioDevice, ioddLoader),
                dataTypeDefinitions,
                dataTypeDefinitionLookup);
            // Process data types are added to the same list and lookup after the collection types.
            ParseProcessDataTypes(
                ioDevice.ProfileBody.DeviceFunction.ProcessDataCollection.ProcessData,
                ioDevice.ExternalTextCollection,
                refDt => DetermineDataTypeT(refDt, ioDevice, ioddLoader),
                dataTypeDefinitions,
                dataTypeDefinitionLookup);

            var allRoles = GetAllRoles();
            // Ordering by Role keeps the output stable. The null-conditional carries a null role
            // set through to the property instead of throwing.
            var roles = allRoles?.OrderBy(x => x.Role).ToList();
            productProperties.Add(new ProductPropertyRoleDefinitions(roles));
            // The lookup, like the unit lookup below, may be null when no roles were returned.
            var roleLookup = roles?.ToLookup(x => x.Role);

            var units = ParseAllPhysicalQuantities(ioddLoader.GetUnits());
            // Units from the loader are sorted by Id, then exposed both as a property and as a
            // lookup for the interpreted object provider.
            var definedUnits = units?.OrderBy(x=>x.Id).ToList();
            productProperties.Add(new ProductPropertyPhysicalQuantityDefinitions(definedUnits));
            var physicalQuantityDefinitionLookup = definedUnits?.ToLookup(x => x.Id);

            var variants = ParseAllVariants(
                ioDevice.ProfileBody.DeviceIdentity.DeviceVariantCollection.DeviceVariant,
                ioDevice.CommNetworkProfile.TransportLayers.PhysicalLayer,
                ioDevice.ExternalTextCollection,
                uri => GetDataFile(dataContainer, uri));
            // Variants are sorted by address, and the first one in that order becomes the default
            // variant.
            var productVariants = variants?.OrderBy(x=>x.Address).ToList();
            productProperties.Add(new ProductPropertyVariantDefinitions(productVariants, productVariants?.FirstOrDefault()));
            // The variant property is already added at this point, but the exception discards the
            // whole definition, so a definition without variants is never returned.
            if (productVariants == null || !productVariants.Any())
            {
                throw new ProductDefinitionInterpretException($"IODD does not contain any DeviceVariant definitions.");
            }

            // Either lookup can be null if its source produced nothing.
            var ioddInterpretedObjectProvider = new IoddInterpretedObjectProvider(physicalQuantityDefinitionLookup, roleLookup);

            var userInterfaceClassifier = new UserInterfaceClassifier(ioDevice.ProfileBody.DeviceFunction.UserInterface, ioDevice.ExternalTextCollection);
            // ParseAllParameterDefinitions fills this list through the Add callback, and
            // ParseAllMethodDefinitions consumes it later.
            var methodDefinitionCandidates = new List<MethodDefinitionCandidate>();
            // Filled during parameter parsing and read again by method and process data parsing,
            // so those steps must stay after it.
            var ioddParameterAddressLookup = new Dictionary<string, IoddParameterAddress>();
            // A lookup rather than a dictionary tolerates duplicate variable ids.
            var variableLookUp = ioDevice.ProfileBody.DeviceFunction.VariableCollection.Variable.ToLookup(x => x.Id);

            // A missing id yields an empty group, so this returns null instead of throwing. With
            // duplicate ids, the first variable wins.
            VariableT GetVariableById(string variableId) => variableLookUp[variableId].FirstOrDefault();

            // ToList forces full enumeration here, so the method candidates and the address lookup
            // are complete before method parsing starts.
            var parameterDefinitions = ParseAllParameterDefinitions(
                ioDevice.ProfileBody.DeviceFunction.VariableCollection,
                ioDevice.ExternalTextCollection,
                ioddInterpretedObjectProvider,
                refDt => DetermineDataTypeT(refDt, ioDevice, ioddLoader),
                varId => userInterfaceClassifier.UserInterfaceVariableClassifications[varId],
                methodDefinitionCandidates.Add,
                dataTypeDefinitions,
                dataTypeDefinitionLookup,
                ioddParameterAddressLookup,
                varId => GetVariableById(varId)).ToList();

            // First cannot fail for int, because the built-in list always contains an int entry.
            var parsedMethodDefinitions = ParseAllMethodDefinitions(
                methodDefinitionCandidates,
                ioDevice.ExternalTextCollection,
dataTypeDefinitions.First(x => x.Type == typeof(int)),
                ioddParameterAddressLookup,
                varId => GetVariableById(varId));
            // Method definitions are sorted by address before they are stored.
            var methodDefinitions = parsedMethodDefinitions.OrderBy(x => x.Address).ToList();
            productProperties.Add(new ProductPropertyMethodDefinitions(methodDefinitions));

            // The copy keeps the shared list untouched and gains every enum definition found among
            // the lookup values. OfType drops all non-enum entries.
            var mutableDataTypeDefinitions = dataTypeDefinitions.ToList();
            mutableDataTypeDefinitions.AddRange(dataTypeDefinitionLookup.Select(x => x.Value.Item2).OfType<IEnumDataTypeDefinition>());
            // Standard events come from the loader, and device-specific events come from the IODD
            // EventCollection. Both are parsed with the same external texts.
            var parsedDiagnosisDefinitions = ParseAllDiagnosisDefinitions(
                ioddLoader.GetStandardDefinitionEvents(),
                ioDevice.ExternalTextCollection);
            var iolinkDiagnosisDefinitions =
                ParseAllDiagnosisDefinitions(
                    ioDevice.ProfileBody.DeviceFunction.EventCollection.Event,
                    ioDevice.ExternalTextCollection);
            var diagnosisDefinitions = parsedDiagnosisDefinitions.ToList();
            diagnosisDefinitions.AddRange(iolinkDiagnosisDefinitions);
            // Distinct relies on the equality of the diagnosis definitions to drop entries present
            // in both sources. The result is then sorted by address.
            productProperties.Add(new ProductPropertyDiagnosisDefinitions(diagnosisDefinitions.Distinct().OrderBy(x=>x.Address).ToList()));

            // Error types follow the same pattern: standard definitions from the loader plus the
            // IODD ErrorTypeCollection, merged, deduplicated and sorted by address.
            var parsedErrorTypeDefinitions = ParseAllErrorTypeDefinitions(
                ioddLoader.GetStandardDefinitionErrorTypes(),
                ioDevice.ExternalTextCollection);
            var iolinkErrorTypeDefinitions = ParseAllErrorTypeDefinitions(
                ioDevice.ProfileBody.DeviceFunction.ErrorTypeCollection.ErrorType,
                ioDevice.ExternalTextCollection);
            var errorTypeDefinitions = parsedErrorTypeDefinitions.ToList();
            errorTypeDefinitions.AddRange(iolinkErrorTypeDefinitions);
            productProperties.Add(new ProductPropertyErrorTypeDefinitions(errorTypeDefinitions.Distinct().OrderBy(x => x.Address).ToList()));

            // Process data receives the extended list that includes enum types, together with the
            // parameter address lookup filled earlier.
            var processDataDefinitions = ParseAllProcessDataDefinitions(
                ioDevice.ProfileBody.DeviceFunction.ProcessDataCollection,
                ioDevice.ExternalTextCollection,
                ioddInterpretedObjectProvider,
                userInterfaceClassifier,
                r => DetermineDataTypeT(r, ioDevice, ioddLoader),
                mutableDataTypeDefinitions,
                dataTypeDefinitionLookup,
                ioddParameterAddressLookup);
            productProperties.Add(new ProductPropertyProcessDataDefinitions(processDataDefinitions));

            // Sorting by Id happens only after process data parsing, so any data types it adds are
            // ordered too.
            mutableDataTypeDefinitions = mutableDataTypeDefinitions.OrderBy(x=>x.Id).ToList();
            // Parameters were parsed in collection order and are sorted by address only now.
            parameterDefinitions = parameterDefinitions.OrderBy(x=>x.Address).ToList();
            productProperties.Add(new ProductPropertyDataTypeDefinitions(mutableDataTypeDefinitions));
            productProperties.Add(new ProductPropertyParameterDefinitions(parameterDefinitions));
            // One part number and one order code, the IODD product id, are recorded per variant, in
            // address order. Duplicates are kept.
            productMetaInfos
                .Add(new ProductMetaInfoPartNumbers(productVariants.Select(x => ((IoddVariantAddress)x.Address).ProductId)));
            productMetaInfos
                .Add(new ProductMetaInfoOrderCodes(productVariants.Select(x => ((IoddVariantAddress)x.Address).ProductId)));
            // Release date, block parameter and data storage support, and the four access lock
            // flags are copied directly from the IODD document and feature section.
            productMetaInfos.Add(new ProductMetaInfoReleaseDate(ioDevice.DocumentInfo.ReleaseDate));
            productMetaInfos.Add(new ProductMetaInfoBlockParameter(ioDevice.ProfileBody.DeviceFunction.Features.BlockParameter));
            productMetaInfos.Add(new ProductMetaInfoDataStorage(ioDevice.ProfileBody.DeviceFunction.Features.DataStorage));
            productMetaInfos.Add(new ProductMetaInfoParameterAccessLock(ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.Parameter));
            productMetaInfos.Add(new ProductMetaInfoDataStorageAccessLock(ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.DataStorage));
            productMetaInfos.Add(new ProductMetaInfoLocalParameterizationAccessLock(ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.LocalParameterization));
            productMetaInfos.Add(new ProductMetaInfoLocalUserInterfaceAccessLock(ioDevice.ProfileBody.DeviceFunction.Features.SupportedAccessLocks.LocalUserInterface));
            // A fresh Guid is used, so parsing the same container twice yields two definitions
            // with different ids.
            var result = new ProductDefinition(Guid.NewGuid(), productProperties, productMetaInfos);
            return result;
        }
    }
}
