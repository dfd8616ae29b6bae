/*
 * Recognises IODD 1.0.1 documents and turns their parsed content into product-definition objects.
 * Supports only looks at the first element's schemaLocation attribute. ParseIoddData loads the
 * main document, then any matching language files, into one IODDLoader and returns the device it
 * yields. The connection, identification and role helpers map that device data to definitions.
 * ParseDataTypes walks the datatypes and fills a mapping shared across calls, keyed by datatype id
 * and optional subindex; GetOrCreateDataTypeDefinition returns an existing entry for a key instead
 * of building it again.
 */
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_101;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ValueRangeDefinition;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories {
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory {
        #region methods
        /// <summary>
        /// Returns true only when the first element has an attribute whose name ends with
        /// "schemaLocation" and whose value ends with "IODD1.0.1.xsd". Example: a value ending "...
        /// IODD1.0.1.xsd" gives true, while one ending "IODD1.1.xsd" gives false at once, with no
        /// other attribute or element checked.
        /// </summary>
        public bool Supports(DataContainer dataContainer) {
            // A null container or null content means the document cannot be inspected, so it is
            // reported as unsupported.
            var bytes = dataContainer?.GetContent();
            if (bytes == null) {
                return false;
            }

            using (var reader = XmlReader.Create(new MemoryStream(bytes))) {
                // Any exception raised while reading, such as malformed XML, is swallowed, and the
                // method then falls through to return false.
                try {
                    while (reader.Read()) {
                        if (reader.NodeType == XmlNodeType.Element) {
                            reader.MoveToFirstAttribute();
                            do {
                                // Matching on the name's end also accepts prefixed names such as
                                // xsi:schemaLocation.
                                if (reader.Name.EndsWith("schemaLocation")) {
                                    // A schemaLocation value lists namespace and location pairs,
                                    // so EndsWith tests the last location listed.
                                    return reader.Value.EndsWith("IODD1.0.1.xsd");
                                }
                            } while (reader.MoveToNextAttribute());
                            // Only the first element is examined. If it has no schemaLocation
                            // attribute, the scan stops and the result is false.
                            break;
                        }
                    }
                } catch (Exception) { }
            }

            return false;
        }

        /// <summary>
        /// The main document bytes are loaded first, and then each language file is loaded into the
        /// same loader. The container is used only to find language files. Throws
        /// ProductDefinitionParseException when the loader yields no device. Both the loader and
        /// the device are returned to the caller.
        /// </summary>
        private static (IODDLoader ioddLoader, IODevice ioDevice) ParseIoddData(DataContainer dataContainer, byte[] bytes) {
            var ioDloader = new IODDLoader();
            using (var memoryStream = new MemoryStream(bytes)) {
                ioDloader.LoadIODD(memoryStream);
            }

            var languageFiles = GetLanguageFiles(dataContainer);
            foreach (var languageFile in Enumerable.ToList(languageFiles)) {
                var languageBytes = languageFile.GetContent();
                // Language containers without content are skipped, not treated as errors.
                if (languageBytes != null)
                {
                    using var memoryStream = new MemoryStream(languageBytes);
                    ioDloader.LoadAdditionalLanguage(memoryStream);
                }
            }

            var ioDevice = ioDloader.GetIODevice();
            if (ioDevice == null)
            {
                throw new ProductDefinitionParseException("TODO");
            }

            return (ioDloader, ioDevice);
        }

        /// <summary>
        /// Selects additional containers whose name ends in a hyphen, two lowercase letters, any
        /// single character and "xml". For example, "Sensor-IODD1.0.1-de.xml" matches, but
        /// "Sensor-IODD1.0.1.xml" and "Sensor-DE.xml" do not. The unescaped dot accepts any
        /// character in that position.
        /// </summary>
        private static IEnumerable<DataContainer> GetLanguageFiles(DataContainer dataContainer)
        {
            // This check is what makes the null-forgiving access to AdditionalDataContainers below
            // valid.
            if (!dataContainer.HasAdditionalDataContainers) {
                return Enumerable.Empty<DataContainer>();
            }

            var regex = new Regex(@".*-[a-z]{2}.xml$");
            var additionalFiles = new List<DataContainer>();
            foreach (var additionalDataContainer in dataContainer.AdditionalDataContainers!) {
                if (regex.IsMatch(additionalDataContainer.Name)) {
                    additionalFiles.Add(additionalDataContainer);
                }
            }

            return additionalFiles;
        }

        /// <summary>
        /// Produces one connection per device variant, in variant order. All of them share the same
        /// physical-layer values and differ only in the product id address. An empty variant list
        /// gives an empty result.
        /// </summary>
        private IEnumerable<ConnectionDefinition> ParseConnections(List<DeviceVariantT> deviceVariants, IOLinkPhysicalLayerT ioLinkPhysicalLayerT) {
            var connectionDefinitions = new List<ConnectionDefinition>();

            foreach (var deviceVariant in deviceVariants) {
                var connectionDefinition = GetConnectionDefinition(deviceVariant.ProductId, ioLinkPhysicalLayerT);
                connectionDefinitions.Add(connectionDefinition);
            }
            return connectionDefinitions;
        }

        /// <summary>
        /// The rate string is built with the current culture's decimal separator, so COM2 gives
        /// "38.4" under en-US but "38,4" under de-DE. The transmission type is the enum member's
        /// name.
        /// </summary>
        private ConnectionDefinition GetConnectionDefinition(string productId, IOLinkPhysicalLayerT ioLinkPhysicalLayerT) {
            string maxBaudRate;
            string connectionName;

            switch (ioLinkPhysicalLayerT.Bitrate) {
                case (IOLinkPhysicalLayerTBitrate.COM1):
                    connectionName = $"{IOLinkPhysicalLayerTBitrate.COM1}";
                    maxBaudRate = "4" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "8";
                    break;
                case (IOLinkPhysicalLayerTBitrate.COM2):
                    connectionName = $"{IOLinkPhysicalLayerTBitrate.COM2}";
                    maxBaudRate = "38" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "4";
                    break;
                case (IOLinkPhysicalLayerTBitrate.COM3):
                    connectionName = $"{IOLinkPhysicalLayerTBitrate.COM3}";
                    maxBaudRate = "230" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "4";
                    break;
                default:
                    // Any bitrate other than COM1, COM2 or COM3 stops parsing with an interpret
                    // exception.
                    throw new ProductDefinitionInterpretException($"PhysicalLayer bit rate '{ioLinkPhysicalLayerT.Bitrate}' is not supported.");
            }

            // Connection type and description are left empty, with no wires or image. The only
            // supported address is the one built from this variant's product id.
            return new ConnectionDefinition(
                connectionType: string.Empty,
                description: String.Empty,
                wireDefinitions: new List<PropertyDefinitions.WireDefinition.WireDefinition>(),
                connectionPngImage: null,
                transmissionType: connectionName,
                transmissionBitrate: maxBaudRate,
                mSequenceCapability: ioLinkPhysicalLayerT.MSequenceCapability,
                minCycleTime: ioLinkPhysicalLayerT.MinCycleTime,
                sioSupported: ioLinkPhysicalLayerT.SioSupported,
                supportedVariantAddresses: new List<Addresses.IoddVariantAddress> { new Addresses.IoddVariantAddress(productId) }
                );
        }

        /// <summary>
        /// Vendor text, vendor URL, device name and device family are each resolved through the
        /// external text collection. They are dereferenced without null checks, so each must be
        /// present. The device description comes from the family text, not from a separate
        /// description element.
        /// </summary>
        private IdentificationDefinition ParseProductIdentification(
            DeviceIdentityT deviceIdentity,
            ExternalTextCollectionT externalTextCollection,
            Func<string, byte[]> getImageBytes) {
            var organizationId = deviceIdentity.VendorId;
            var organizationName = deviceIdentity.VendorName;
            LocalizedString organizationDescription = TextHelper.ResolveLocalizedText(deviceIdentity.VendorText.TextId, externalTextCollection);
            LocalizedString organizationUri = TextHelper.ResolveLocalizedText(deviceIdentity.VendorUrl.TextId, externalTextCollection);
            // When there is no VendorLogo, the callback is invoked with null, so getImageBytes
            // must accept a null name.
            byte[] organizationLogo = getImageBytes.Invoke(deviceIdentity.VendorLogo?.Name);

            var deviceId = deviceIdentity.DeviceId;
            LocalizedString deviceName = TextHelper.ResolveLocalizedText(deviceIdentity.DeviceName.TextId, externalTextCollection);
            LocalizedString deviceDescription = TextHelper.ResolveLocalizedText(deviceIdentity.DeviceFamily.TextId, externalTextCollection);

            var product = new IdentificationDefinition(organizationId, organizationName, organizationDescription, organizationUri, organizationLogo,
                deviceId, deviceName, deviceDescription);
            return product;
        }

        /// <summary>
        /// Every call returns a new list of the three fixed roles: Operator, Maintenance and
        /// Specialist.
        /// </summary>
        private IEnumerable<IoddRoleDefinition> GetAllRoles() => new List<IoddRoleDefinition> { new IoddRoleDefinition(IoddRole.Operator), new IoddRoleDefinition(IoddRole.Maintenance), new IoddRoleDefinition(IoddRole.Specialist) };

        /// <summary>
        /// Each datatype is passed on without a dataTypeKey, so ParseDataType sees null there.
        /// Results build up in dataTypeAttributesMapping and, when it is not null, in
        /// dataTypeDefinitions.
        /// </summary>
        private void ParseDataTypes(IEnumerable<DatatypeT> dataTypes, ExternalTextCollectionT externalTextCollection,
            Func <DatatypeRefT, DatatypeT> determineDataTypeT,
            ICollection <IDataTypeDefinition>? dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey dataTypeIdSubIndexKey, IDataTypeDefinition dataTypeDefinition,
                IEnumerable<IPropertyDefinitionAttribute> attributes)> dataTypeAttributesMapping)
        {
            foreach (var ioddDataType in dataTypes) {
                ParseDataType( determineDataTypeT, ioddDataType, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping );
            }
        }

        private void ParseDataType( Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            DatatypeT ioddDataType, ExternalTextCollectionT externalTextCollection,
            ICollection<IDataTypeDefinition>? dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey dataTypeIdSubIndexKey, IDataTypeDefinition dataTypeDefinition,
                IEnumerable<IPropertyDefinitionAttribute> attributes)> dataTypeAttributesMapping,
            string dataTypeKey = null ) {
            // Records add one mapping entry per record item. Arrays add a single entry keyed by
            // the array's own id. Process data unions are ignored. Simple types are added only
            // when IsDataTypeSupported accepts them. Any other datatype throws ArgumentException.
            switch (ioddDataType) {
                case RecordT recordDt:
                    foreach (var recordItem in recordDt.RecordItem) {
                        var entry = GetRecordItemMappingEntry( dataTypeKey, recordDt, externalTextCollection, determineDataTypeT,
                            dataTypeDefinitions,
                            dataTypeAttributesMapping, 
                            recordItem );
                        AddMappingEntry( entry, dataTypeAttributesMapping);
                    }
                    break;
                case ArrayT arrayDt:
                    // The array's element type is resolved through the first item of GetDataTypeT.
                    // The `as` cast gives null when the element is not a simple type.
                    var simpleDataType = GetDataTypeT(arrayDt.Item, determineDataTypeT).Item1 as SimpleDatatypeT;
                    // The key is the array id with a null subindex, while the definition and
                    // attributes are built from the element type.
                    var dataTypeInfo = GetOrCreateDataTypeDefinition(arrayDt.Id, null, simpleDataType, externalTextCollection, 
                        dataTypeDefinitions, 
                        dataTypeAttributesMapping);
                    AddMappingEntry(dataTypeInfo, dataTypeAttributesMapping);
                    break;
                case ProcessDataUnionT _:
                    break;
                case SimpleDatatypeT simpleDatatypeT:
                    {
                        if (IsDataTypeSupported( determineDataTypeT, simpleDatatypeT )) {
                            // Simple types are keyed by their own id with a null subindex.
                            var stringTypeInfo = GetOrCreateDataTypeDefinition(simpleDatatypeT.Id, null, simpleDatatypeT, externalTextCollection,
                        dataTypeDefinitions,
                        dataTypeAttributesMapping);
                            AddMappingEntry(stringTypeInfo, dataTypeAttributesMapping);
                        }
                        break;
                    }
                default:
                    throw new ArgumentException("ioddDataType is not supported.");
            }
        }


        /// <summary>
        /// The key is the pair of datatype id and subindex. On a hit, the stored definition and
        /// attributes are returned unchanged. On a miss, a new result is built but not stored here;
        /// callers in this file hand it to AddMappingEntry.
        /// </summary>
        private (DataTypeDefinitionKey dataTypeIdSubIndexKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> Attributes)
            GetOrCreateDataTypeDefinition( string dataTypeKey, byte? subIndex, SimpleDatatypeT simpleDataType, ExternalTextCollectionT externalTextCollection,
                ICollection<IDataTypeDefinition>? dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey dataTypeIdSubIndexKey, IDataTypeDefinition dataTypeDefinition,
                IEnumerable<IPropertyDefinitionAttribute> attributes)> dataTypeDefinitionMapping) {
            var elementId = new DataTypeDefinitionKey(dataTypeKey, subIndex);
            if (dataTypeDefinitionMapping.TryGetValue(elementId, out var propertyInfo))
            {
                return (elementId, propertyInfo.dataTypeDefinition, propertyInfo.attributes);
            }

            IDataTypeDefinition newDataTypeDefinition;
            var attributes = new List<IPropertyDefinitionAttribute>();

            // Single values with no ranges form an enum. When ranges are present, the single
            // values instead become value aliases on a simple type, below.
            if (simpleDataType.HasSingleValues() && !simpleDataType.HasValueRanges()) {
                newDataTypeDefinition = CreateEnumDataTypeDefinition(dataTypeKey, simpleDataType, externalTextCollection, dataTypeDefinitions);
            } else {
                newDataTypeDefinition = GetOrCreateSimpleDataTypeDefinition(simpleDataType, dataTypeDefinitions);
            }

            // Range, alias and limit attributes are produced only when the type has value ranges.
            // An enum type gets none of them.
            if (simpleDataType.HasValueRanges()) {
                var iddValueRanges = new List<ValueRangeDefinition>();
                foreach (var ioddValueRange in simpleDataType.GetValueRanges()) {
                    var valueRangeName = TextHelper.ResolveLocalizedText(ioddValueRange.Name?.TextId, externalTextCollection);
                    // Bounds are converted to the new definition's Type, so ranges, aliases and
                    // limits all compare values of one type.
                    var valueRange = new ValueRangeDefinition(
                        ConversionHelper.GetTypedValue(ioddValueRange.GetLowerValue(), newDataTypeDefinition.Type),
                        ConversionHelper.GetTypedValue(ioddValueRange.GetUpperValue(), newDataTypeDefinition.Type),
                        newDataTypeDefinition.Type,
                        valueRangeName);
                    iddValueRanges.Add(valueRange);
                }

                if (iddValueRanges.Any()) {
                    attributes.Add(new ValueRangeDefinitionsAttribute(iddValueRanges));
                }

                var valueAliasDefinitions = new List<ValueAliasDefinition>();
                // Each single value becomes an alias with its resolved name, placed alongside the
                // ranges.
                if (simpleDataType.HasSingleValues()) {
                    foreach (var ioddSingleValue in simpleDataType.GetSingleValues()) {
                        var name = TextHelper.ResolveLocalizedText(ioddSingleValue.Name?.TextId, externalTextCollection);
                        valueAliasDefinitions.Add(new ValueAliasDefinition(
                            ConversionHelper.GetTypedValue( ioddSingleValue.GetValue(), newDataTypeDefinition.Type), newDataTypeDefinition.Type, name,
                            null));
                    }

                    attributes.Add(new ValueAliasDefinitionsAttribute(valueAliasDefinitions));
                }

                // The limits are gathered from every range bound, so several ranges collapse into
                // one overall span.
                var allLowerBounds = iddValueRanges.Select(x => { return x.LowerValue; } ).ToList();
                var allUpperBounds = iddValueRanges.Select(x => x.UpperValue).ToList();

                if (valueAliasDefinitions.Any()) {
                    // Aliases widen the span, so a single value lying outside every range is still
                    // inside the limits.
                    allLowerBounds.Add(valueAliasDefinitions.Min(x => x.Value));
                    allUpperBounds.Add(valueAliasDefinitions.Max(x => x.Value));
                }

                // Example: ranges 0..10 and 20..30 with single values 5 and 40 give limits 0..40.
                // The gap between 10 and 20 is not reflected in the limits; it is kept only in the
                // range attribute.
                attributes.Add(new ScalarValueLimitsDefinitionAttribute(newDataTypeDefinition.Type, allLowerBounds.Min(), allUpperBounds.Max()));
            }

            // String types get a maximum length from FixedLength, whether or not they have ranges.
            if (simpleDataType is StringT stringT) {
                attributes.Add(new StringMaxLengthDefinitionAttribute((uint)stringT.FixedLength));
            }

            return (elementId, newDataTypeDefinition, attributes);
        }
        #endregion methods
    }
}
