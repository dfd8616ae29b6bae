/*
 * Detects IODD 1.1 device descriptions and turns their parsed contents into product definition
 * parts. Supports looks at the schemaLocation attribute of the first XML element. ParseIoddData
 * loads the main document and then any language files into one loader and returns the resulting
 * IODevice. ParseDataTypes passes each datatype to ParseDataType, which builds definitions and
 * their attributes into a shared definition collection and a mapping keyed by
 * DataTypeDefinitionKey. GetOrCreateDataTypeDefinition checks that mapping first, so a key that is
 * already mapped gets back its earlier definition and attributes.
 */
namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_11;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ValueRangeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ValueAliasDefinition;

public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory
{
    /// <summary>
    /// Returns true only when the first element carries an attribute whose name ends with
    /// "schemaLocation" and whose value, without trailing whitespace, ends with "IODD1.1.xsd". A
    /// prefixed name such as xsi:schemaLocation matches as well. A null container, null content or
    /// XML that fails to parse all give false.
    /// </summary>
    public bool Supports(DataContainer? dataContainer)
    {
        var bytes = dataContainer?.GetContent();
        if (bytes == null)
        {
            return false;
        }

        using (XmlReader reader = XmlReader.Create(new MemoryStream(bytes)))
        {
            try
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // If the element has no attributes, the reader stays on the element, so
                        // the loop tests the element's own name once and then ends.
                        reader.MoveToFirstAttribute();
                        do
                        {
                            if (reader.Name.EndsWith("schemaLocation"))
                            {
                                if (reader.Value.TrimEnd().EndsWith("IODD1.1.xsd"))
                                {
                                    return true;
                                }
                                // The right entry can only be found in the first attribute of the element. So fast return.
                                break;
                            }
                        }
                        while (reader.MoveToNextAttribute());
                        // Only the first element is examined: if none of its attributes decided
                        // the result, reading stops and the method returns false.
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Return false in case of a malformed xml file.
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// The main IODD bytes are loaded first, then each matching language file with non-null content
    /// is loaded into the same loader. The loader is returned together with the device so the
    /// caller can keep using it. If the loader yields no device, a ProductDefinitionParseException
    /// is thrown.
    /// </summary>
    private static (IODDLoader, IODevice) ParseIoddData(DataContainer dataContainer, byte[] bytes)
    {
        IODDLoader loader = new IODDLoader();
        using (var stream = new MemoryStream(bytes))
        {
            loader.LoadIODD(stream);
        }

        foreach (var languageFileContainer in GetLanguageFiles(dataContainer).ToList())
        {
            byte[]? fileRawBytes = languageFileContainer.GetContent();
            if (fileRawBytes != null)
            {
                using (var stream = new MemoryStream(fileRawBytes))
                {
                    loader.LoadAdditionalLanguage(stream);
                }
            }
        }

        IODevice? ioDevice = loader.GetIODevice();
        if (ioDevice == null)
        {
            throw new ProductDefinitionParseException("TODO");
        }

        return (loader, ioDevice);
    }

    /// <summary>
    /// Selects additional containers whose name ends with a hyphen, two lowercase letters, one more
    /// character and "xml". For example, "sensor-de.xml" matches, while "sensor-DE.xml" and
    /// "sensor.xml" do not, because the match is case-sensitive and needs the hyphen.
    /// </summary>
    private static IEnumerable<DataContainer> GetLanguageFiles(DataContainer dataContainer)
    {
        // Returns early with an empty sequence, so the regex is only built when there are
        // containers to check.
        if (!dataContainer.HasAdditionalDataContainers)
        {
            return Enumerable.Empty<DataContainer>();
        }

        var languageFileRegex = new Regex(@".*-[a-z]{2}.xml$");
        var languageFiles = new List<DataContainer>();
        foreach (var ioDataContainer in dataContainer.AdditionalDataContainers)
        {
            if (languageFileRegex.IsMatch(ioDataContainer.Name))
            {
                languageFiles.Add(ioDataContainer);
            }
        }

        return languageFiles;
    }

    /// <summary>
    /// Vendor id, vendor name and device id are copied as they are. Vendor text, URL, device name
    /// and family are resolved from their text ids through the external text collection. The logo
    /// bytes come from the getImageBytes callback, which is given the logo's file name.
    /// </summary>
    private IdentificationDefinition ParseProductIdentification(
        DeviceIdentityT deviceIdentity,
        ExternalTextCollectionT externalTextCollection,
        Func<string, byte[]> getImageBytes)
    {
        var vendorId = deviceIdentity.VendorId;
        var vendorName = deviceIdentity.VendorName;
        var vendorText = TextHelper.ResolveLocalizedText(
            deviceIdentity.VendorText.TextId,
            externalTextCollection);
        var vendorUrl = TextHelper.ResolveLocalizedText(
            deviceIdentity.VendorUrl.TextId,
            externalTextCollection);
        var vendorLogo = getImageBytes.Invoke(deviceIdentity.VendorLogo.Name);
        var deviceId = deviceIdentity.DeviceId;
        var deviceName = TextHelper.ResolveLocalizedText(
            deviceIdentity.DeviceName.TextId,
            externalTextCollection);
        var deviceFamily = TextHelper.ResolveLocalizedText(
            deviceIdentity.DeviceFamily.TextId,
            externalTextCollection);
        return new IdentificationDefinition(
            vendorId,
            vendorName,
            vendorText,
            vendorUrl,
            vendorLogo,
            deviceId,
            deviceName,
            deviceFamily);
    }

    /// <summary>
    /// Builds a new list with one definition for each of the three roles on every call: Operator,
    /// Maintenance and Specialist.
    /// </summary>
    private IEnumerable<IoddRoleDefinition> GetAllRoles()
    {
        return new List<IoddRoleDefinition>()
        {
            new IoddRoleDefinition(IoddRole.Operator),
            new IoddRoleDefinition(IoddRole.Maintenance),
            new IoddRoleDefinition(IoddRole.Specialist),
        };
    }

    /// <summary>
    /// Each datatype is parsed with no dataTypeKey, so ParseDataType sees null there. All calls
    /// share the same definition collection and mapping, so entries from earlier datatypes are
    /// visible to later ones.
    /// </summary>
    private void ParseDataTypes(
        IEnumerable<DatatypeT> dataTypes,
        ExternalTextCollectionT externalTextCollection,
        Func<DatatypeRefT, DatatypeT> determineDataTypeT,
        ICollection<IDataTypeDefinition> dataTypeDefinitions,
        IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)> dataTypeAttributesMapping)
    {
        foreach (var ioddDataType in dataTypes)
        {
            ParseDataType(
                determineDataTypeT,
                ioddDataType,
                externalTextCollection,
                dataTypeDefinitions,
                dataTypeAttributesMapping);
        }
    }

    /// <summary>
    /// Dispatches on the concrete datatype. A record adds one mapping entry per record item. An
    /// array is keyed by the array's id, with the item's datatype as the simple type. A union adds
    /// nothing. A simple datatype is keyed by its own id, or skipped if IsDataTypeSupported rejects
    /// it. Any other type throws ArgumentException.
    /// </summary>
    private void ParseDataType(
        Func<DatatypeRefT, DatatypeT> determineDataTypeT,
        DatatypeT ioddDataType,
        ExternalTextCollectionT externalTextCollection,
        ICollection<IDataTypeDefinition> dataTypeDefinitions,
        IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)> dataTypeAttributesMapping,
        string? dataTypeKey = null)
    {
        switch (ioddDataType)
        {
            case RecordT record:
                foreach (var recordItem in record.RecordItem)
                {
                    var mappingEntry = GetRecordItemMappingEntry(
                        dataTypeKey,
                        record,
                        externalTextCollection,
                        determineDataTypeT,
                        dataTypeDefinitions,
                        dataTypeAttributesMapping,
                        recordItem);
                    AddMappingEntry(mappingEntry, dataTypeAttributesMapping);
                }

                break;

            case ArrayT array:
                // The item reference is resolved through determineDataTypeT. Only the first tuple
                // element is used, cast to SimpleDatatypeT.
                var arrayItemDataType = GetDataTypeT(array.Item, determineDataTypeT).Item1 as SimpleDatatypeT;
                var arrayTypeMappingEntry = GetOrCreateDataTypeDefinition(
                    array.Id,
                    null,
                    arrayItemDataType!,
                    null,
                    externalTextCollection,
                    dataTypeDefinitions,
                    dataTypeAttributesMapping);
                AddMappingEntry(arrayTypeMappingEntry, dataTypeAttributesMapping);
                break;

            case ProcessDataUnionT:
                // Do nothing - Unions are not handled.
                break;

            case SimpleDatatypeT simpleDataType:
                if (!IsDataTypeSupported(determineDataTypeT, simpleDataType))
                {
                    break;
                }

                var simpleDataTypeMappingEntry = GetOrCreateDataTypeDefinition(
                    simpleDataType.Id,
                    null,
                    simpleDataType,
                    null,
                    externalTextCollection,
                    dataTypeDefinitions,
                    dataTypeAttributesMapping);
                AddMappingEntry(simpleDataTypeMappingEntry, dataTypeAttributesMapping);
                break;
            default:
                throw new ArgumentException("ioddDataType is not supported.");
        }
    }

    /// <summary>
    /// The key is the pair of dataTypeKey and subIndex, so the same id with different sub-indices
    /// yields separate entries. A key that is already mapped returns the stored definition and
    /// attributes unchanged. Otherwise a new definition is built, but it is not stored here; the
    /// callers shown pass the result to AddMappingEntry.
    /// </summary>
    private (DataTypeDefinitionKey Key, IDataTypeDefinition Definition, IEnumerable<IPropertyDefinitionAttribute> Attributes) GetOrCreateDataTypeDefinition(
        string dataTypeKey,
        byte? subIndex,
        SimpleDatatypeT simpleDataType,
        ushort? bitCountOverride,
        ExternalTextCollectionT externalTextCollection,
        ICollection<IDataTypeDefinition> dataTypeDefinitions,
        IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)> dataTypeDefinitionMapping)
    {
        var dataTypeDefinitionKey = new DataTypeDefinitionKey(dataTypeKey, subIndex);
        if (dataTypeDefinitionMapping.TryGetValue(dataTypeDefinitionKey, out (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>) mappedDataTypeEntry))
        {
            return new ValueTuple<DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>>(dataTypeDefinitionKey, mappedDataTypeEntry.Item2, mappedDataTypeEntry.Item3);
        }

        IDataTypeDefinition dataTypeDefinition;

        var additionalAttributes = new List<IPropertyDefinitionAttribute>();

        // A type with single values and no value ranges becomes an enum definition. For example,
        // single values 0 "Off" and 1 "On" with no range go this way. When ranges exist, the
        // single values become aliases of a simple definition instead. A non-null bitCountOverride
        // is widened to uint in both branches.
        if (simpleDataType.HasSingleValues() && !simpleDataType.HasValueRanges())
        {
            dataTypeDefinition = this.CreateEnumDataTypeDefinition(
                dataTypeKey,
                simpleDataType,
                bitCountOverride == null ? null : (uint)bitCountOverride,
                externalTextCollection,
                dataTypeDefinitions);
        }
        else
        {
            dataTypeDefinition = this.GetOrCreateSimpleDataTypeDefinition(
                simpleDataType,
                bitCountOverride == null ? null : (uint)bitCountOverride,
                dataTypeDefinitions);
        }

        // Range bounds and single values are converted to the definition's own Type. This lets
        // range, alias and limit attributes compare values of one type.
        if (simpleDataType.HasValueRanges())
        {
            var valueRanges = new List<ValueRangeDefinition>();
            foreach (var ioddValueRange in simpleDataType.GetValueRanges())
            {
                var name = TextHelper.ResolveLocalizedText(
                    ioddValueRange.Name?.TextId,
                    externalTextCollection);

                valueRanges.Add(new ValueRangeDefinition(
                    ConversionHelper.GetTypedValue(
                        ioddValueRange.GetLowerValue(),
                        dataTypeDefinition.Type),
                    ConversionHelper.GetTypedValue(
                        ioddValueRange.GetUpperValue(),
                        dataTypeDefinition.Type),
                    dataTypeDefinition.Type,
                    name));
            }

            // The range attribute is added only when at least one range was produced.
            if (valueRanges.Any())
            {
                additionalAttributes.Add(
                    new ValueRangeDefinitionsAttribute(
                        valueRanges));
            }

            var aliases = new List<ValueAliasDefinition>();
            // Alongside ranges, single values become aliases. Each alias uses its resolved name as
            // the description and null as the last argument. The alias attribute is added whenever
            // the type reports single values.
            if (simpleDataType.HasSingleValues())
            {
                foreach (var singleValue in simpleDataType.GetSingleValues())
                {
                    var description = TextHelper.ResolveLocalizedText(
                        singleValue.Name?.TextId,
                        externalTextCollection);

                    aliases.Add(new ValueAliasDefinition(
                        ConversionHelper.GetTypedValue(
                            singleValue.GetValue(),
                            dataTypeDefinition.Type),
                        dataTypeDefinition.Type,
                        description,
                        null));
                }

                additionalAttributes.Add(
                    new ValueAliasDefinitionsAttribute(aliases));
            }

            // The scalar limits span every range and every alias. For example, ranges 0..100 and
            // 200..300 with aliases 150 and 500 give a lower limit of min(0, 200, 150) = 0 and an
            // upper limit of max(100, 300, 500) = 500.
            var lowerLimits = valueRanges.Select(x => x.LowerValue).ToList();
            var upperLimits = valueRanges.Select(x => x.UpperValue).ToList();

            if (aliases.Any())
            {
                // The values are boxed as object, so Min and Max compare them with the default
                // comparer for their runtime type.
                lowerLimits.Add(aliases.Min(x => (object)x.Value));
                upperLimits.Add(aliases.Max(x => (object)x.Value));
            }

            additionalAttributes.Add(
                new ScalarValueLimitsDefinitionAttribute(
                    dataTypeDefinition.Type,
                    lowerLimits.Min()!,
                    upperLimits.Max()!));
        }

        // String types get a maximum length from FixedLength, independent of whether ranges or
        // single values exist.
        if (simpleDataType is StringT stringT)
        {
            additionalAttributes.Add(
                new StringMaxLengthDefinitionAttribute(
                    (uint)stringT.FixedLength));
        }

        // The returned key is the one built above, and the attributes are the list gathered for
        // this new definition.
        return new ValueTuple<DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>>(dataTypeDefinitionKey, dataTypeDefinition, additionalAttributes);
    }
}
