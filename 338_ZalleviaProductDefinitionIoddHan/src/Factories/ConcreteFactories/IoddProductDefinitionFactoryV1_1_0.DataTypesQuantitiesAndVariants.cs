/*
 * Turns IODD device-description elements into the product-definition model: simple and enumerated
 * data types, process-data types, physical quantities with their units, and device variants with
 * their connections. Data types are cached in the caller's dataTypeDefinitions collection, so a
 * matching definition is reused and a new one is added only when no match is found. Each new data
 * type takes its id from the shared _dataTypeIdCounter, which is advanced once per created
 * definition. Variant parsing builds all connection definitions first and then gives each variant
 * only the connections that list its address.
 */
namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    using Addresses;
    using Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.Exceptions;
    using Helper;
    using IODD_generic;
    using Interfaces.Addresses;
    using Interfaces.Interpreters;
    using Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition;
    using Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using Interfaces.PropertyDefinitions.VariantDefinition;
    using PropertyDefinitions.AdditionalAttributes;
    using PropertyDefinitions.ConnectionDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Factory for parsing IODD device description files.
    /// </summary>
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Returns the cached definition that matches the IODD simple type, or creates, adds and
        /// returns a new one. Integer, octet-string, boolean and time types are created when
        /// missing. String and any other type are only looked up, so they yield null when the
        /// collection holds no definition with that name. bitCountOverride replaces the declared
        /// bit length both in the cache match and in the stored bit count, where the type uses it.
        /// </summary>
        private IDataTypeDefinition GetOrCreateSimpleDataTypeDefinition(SimpleDatatypeT simpleDataType, uint? bitCountOverride, ICollection<IDataTypeDefinition> dataTypeDefinitions)
        {
            switch (simpleDataType)
            {
                case IntegerT integerT:
                    {
                        // Integer definitions are matched by name and effective bit count, so
                        // 8-bit and 16-bit IntegerT each get their own cached entry.
                        var dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => (x.Name.DefaultValue == "IntegerT") && x.BitCount == (bitCountOverride ?? integerT.BitLength));
                        if (dataTypeDefinition != null)
                            return dataTypeDefinition;

                        // The CLR type is chosen from the declared BitLength and not from the
                        // override. For example, BitLength 8 gives sbyte, 12 or 16 gives short, 17
                        // gives int and 33 gives long.
                        Type dataTypeOfSelectedNumber;

                        if (integerT.BitLength > 32)
                        {
                            dataTypeOfSelectedNumber = typeof(long);
                        }
                        else if (integerT.BitLength > 16)
                        {
                            dataTypeOfSelectedNumber = typeof(int);
                        }
                        else if (integerT.BitLength > 8)
                        {
                            dataTypeOfSelectedNumber = typeof(short);
                        }
                        else
                        {
                            dataTypeOfSelectedNumber = typeof(sbyte);
                        }

                        // The final argument marks the type as signed. The counter is incremented
                        // only here, so a cache hit uses no id.
                        dataTypeDefinition = new DataTypeDefinition(
                                   _dataTypeIdCounter++,
                                   "IntegerT", 
                                   dataTypeOfSelectedNumber,
                                   bitCountOverride ?? integerT.BitLength, 
                                   true);
                        dataTypeDefinitions.Add(dataTypeDefinition);
                        return dataTypeDefinition;
                    }

                case UIntegerT uIntegerT:
                    {
                        var dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => (x.Name.DefaultValue == "UIntegerT") && x.BitCount == (bitCountOverride ?? uIntegerT.BitLength));
                        if (dataTypeDefinition != null)
                            return dataTypeDefinition;

                        Type dataTypeOfSelectedNumber;

                        // Same width steps as the signed case: up to 8 bits gives byte, up to 16
                        // gives ushort, up to 32 gives uint, and anything wider gives ulong.
                        if (uIntegerT.BitLength > 32)
                        {
                            dataTypeOfSelectedNumber = typeof(ulong);
                        }
                        else if (uIntegerT.BitLength > 16)
                        {
                            dataTypeOfSelectedNumber = typeof(uint);
                        }
                        else if (uIntegerT.BitLength > 8)
                        {
                            dataTypeOfSelectedNumber = typeof(ushort);
                        }
                        else
                        {
                            dataTypeOfSelectedNumber = typeof(byte);
                        }

                        dataTypeDefinition = new DataTypeDefinition(
                                   _dataTypeIdCounter++,
                                   "UIntegerT",
                                   dataTypeOfSelectedNumber,
                                   bitCountOverride ?? uIntegerT.BitLength, 
                                   false);
                        dataTypeDefinitions.Add(dataTypeDefinition);
                        return dataTypeDefinition;
                    }

                case StringT stringT:
                    // String definitions are matched by name alone and never created here. The
                    // result is null if no "StringT" entry exists.
                    return dataTypeDefinitions.FirstOrDefault(x => (x.Name.DefaultValue == "StringT"));

                case OctetStringT octetStringT:
                    {
                        // The bit count is derived from the length in bytes. For example,
                        // FixedLength 4 matches or creates a 32-bit byte[] definition.
                        var dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => (x.Name.DefaultValue == "OctetStringT") && x.BitCount == octetStringT.FixedLength * 8);
                        if (dataTypeDefinition != null)
                            return dataTypeDefinition;

                        dataTypeDefinition = new DataTypeDefinition(
                               _dataTypeIdCounter++,
                               "OctetStringT",
                               typeof(byte[]),
                               (uint)(octetStringT.FixedLength * 8),
                               false);
                        dataTypeDefinitions.Add(dataTypeDefinition);
                        return dataTypeDefinition;
                    }

                case BooleanT booleanT:
                    {
                        // Booleans are matched by name only, so the first BooleanT created fixes
                        // the bit count for all later requests, whatever override they pass.
                        var dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => (x.Name.DefaultValue == "BooleanT"));
                        if (dataTypeDefinition != null)
                            return dataTypeDefinition;

                        dataTypeDefinition = new DataTypeDefinition(
                               _dataTypeIdCounter++,
                               "BooleanT",
                               typeof(bool),
                               bitCountOverride ?? 8,
                               true);
                        dataTypeDefinitions.Add(dataTypeDefinition);
                        return dataTypeDefinition;
                    }

                case TimeT timeT:
                    {
                        var dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => (x.Name.DefaultValue == "TimeT"));
                        if (dataTypeDefinition != null)
                            return dataTypeDefinition;

                        // Time values always use a fixed 64-bit width, and any override is
                        // ignored.
                        dataTypeDefinition = new DataTypeDefinition(
                               _dataTypeIdCounter++,
                               "TimeT",
                               typeof(UtcDateTimeStamp),
                               64,
                               false);
                        dataTypeDefinitions.Add(dataTypeDefinition);
                        return dataTypeDefinition;
                    }
                    
                default:
                    // The fallback matches on the runtime type name of the IODD element. A value
                    // whose type is named X finds a definition whose default name is X.
                    return dataTypeDefinitions.FirstOrDefault(x => (x.Name.DefaultValue == simpleDataType.GetType().Name));
            }
        }

        /// <summary>
        /// Builds a new enum definition that sits on top of a cached simple type. Unlike simple
        /// types, an enum is never reused: each call creates a fresh id and definition.
        /// </summary>
        private IDataTypeDefinition CreateEnumDataTypeDefinition(
            string dataTypeKey, 
            SimpleDatatypeT simpleDataType, 
            uint? bitCountOverride, 
            ExternalTextCollectionT externalTextCollection, 
            ICollection<IDataTypeDefinition> dataTypeDefinitions)
        {
            // The id is reserved before the underlying type is resolved. With the counter at 5 and
            // no cached underlying type, the enum gets 5 and the new underlying type gets 6.
            uint id = _dataTypeIdCounter++;

            var enumEntries = new List<EnumEntry>();

            var underlyingDataTypeDefinition = GetOrCreateSimpleDataTypeDefinition(simpleDataType, bitCountOverride, dataTypeDefinitions);

            // The entries list is handed to the definition while still empty and is filled by the
            // loop below. Each entry also receives the list and the definition itself.
            var enumDataTypeDefinition = new EnumDataTypeDefinition(id, dataTypeKey, enumEntries, 
                underlyingDataTypeDefinition);

            // Groups the single values by their resolved default text, so repeated display names
            // can be found. Unnamed values are grouped under a null key.
            var singleValueLookups = simpleDataType
                .GetSingleValues()
                .ToLookup(x => (x.Name == null) ? null : TextHelper.ResolveLocalizedText(x.Name.TextId, externalTextCollection).DefaultValue);

            foreach (var singleValue in simpleDataType.GetSingleValues())
            {
                LocalizedString name = (singleValue.Name == null)
                    ? null
                    : TextHelper.ResolveLocalizedText(singleValue.Name.TextId, externalTextCollection);

                // When several values share a display name, each one gets its value appended to
                // keep names apart. For example, two values named "Off" with values 0 and 2 become
                // "Off0" and "Off2", and the translations are kept.
                if (name != null && singleValueLookups[name.DefaultValue].ToList().Count > 1)
                    name = new LocalizedString(name.DefaultValue + singleValue.GetValue()?.ToString(), name.GetTranslations().ToArray());

                // With no usable text, where the name is missing, empty or every translation is
                // blank, the entry is named after its value, such as "3".
                if (name == null || name.IsDefaultOrEmpty || name.GetTranslations().All(x => string.IsNullOrWhiteSpace(x.Item2)))
                    name = singleValue.GetValue().ToString();

                // Only ulong, long and bool values become entries. A boolean maps to 1 or 0.
                // Values of any other type are skipped, and the enum simply has fewer entries.
                switch (singleValue.GetValue())
                {
                    case ulong unsignedInteger:
                        enumEntries.Add(new EnumEntry(unsignedInteger, name, enumEntries, enumDataTypeDefinition));
                        break;

                    case long signedInteger:
                        enumEntries.Add(new EnumEntry(signedInteger, name, enumEntries, enumDataTypeDefinition));
                        break;

                    case bool boolean:
                        enumEntries.Add(new EnumEntry(boolean ? 1 : 0, name, enumEntries, enumDataTypeDefinition));
                        break;
                }
            }

            return enumDataTypeDefinition;
        }
        
        /// <summary>
        /// Handles each input and output process-data block separately, and a missing direction is
        /// skipped. A block without an explicit datatype Id gets a key derived from the
        /// process-data element and its direction block. Parsed results are stored in
        /// dataTypeDefinitions and dataTypeAttributesMapping through ParseDataType.
        /// </summary>
        private void ParseProcessDataTypes(
            List<ProcessDataT> processData,
            ExternalTextCollectionT externalTextCollection,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey,
                (DataTypeDefinitionKey dataTypeDefinitionKey,
                    IDataTypeDefinition dataTypeDefinition,
                    IEnumerable<IPropertyDefinitionAttribute> dataTypeDefinitionAttributes)>
                dataTypeAttributesMapping)
        {
            foreach (var process in processData)
            {
                if (process.ProcessDataIn != null)
                {
                    // The referenced datatype is resolved through determineDataTypeT before its Id
                    // is read.
                    var inputDataType = GetDataTypeT(process.ProcessDataIn.Item, determineDataTypeT).dataType;

                    string dataTypeKey = inputDataType.Id ?? GetDataTypeKey(process, process.ProcessDataIn);

                    ParseDataType(determineDataTypeT, inputDataType, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping, dataTypeKey);
                }

                if (process.ProcessDataOut != null)
                {
                    var outputDataType = GetDataTypeT(process.ProcessDataOut.Item, determineDataTypeT).dataType;

                    string dataTypeKey = outputDataType.Id ?? GetDataTypeKey(process, process.ProcessDataOut);

                    ParseDataType(determineDataTypeT, outputDataType, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping, dataTypeKey);
                }
            }
        }

        /// <summary>
        /// Adds the entry only if its key is new, so the first mapping registered for a key wins. A
        /// later duplicate is ignored instead of making Add throw.
        /// </summary>
        private void AddMappingEntry(
            (DataTypeDefinitionKey dataTypeDefinitionKey,
            IDataTypeDefinition dataTypeDefinition,
            IEnumerable<IPropertyDefinitionAttribute> dataTypeDefinitionAttributes) mappingEntry,
            IDictionary<DataTypeDefinitionKey,
                (DataTypeDefinitionKey dataTypeDefinitionKey,
                    IDataTypeDefinition dataTypeDefinition,
                    IEnumerable<IPropertyDefinitionAttribute> dataTypeDefinitionAttributes)>
                dataTypeAttributesMapping)
        {
            if (!dataTypeAttributesMapping.TryGetValue(mappingEntry.dataTypeDefinitionKey, out _))
                dataTypeAttributesMapping.Add(mappingEntry.dataTypeDefinitionKey, mappingEntry);
        }


        /// <summary>
        /// Produces one physical quantity per unit in the standard unit collection. Unit names are
        /// resolved against the external text collection that comes with that collection.
        /// </summary>
        private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(IODDStandardUnitDefinitionsT unitCollectionTUnits)
        {
            List<IPhysicalQuantityDefinition> physicalQuantityWithUnitDefinitions = new List<IPhysicalQuantityDefinition>();
            foreach (UnitCollectionTUnit current in unitCollectionTUnits.UnitCollection.Unit)
            {
                var unit = GetPhysicalQuantityDefinition(current, unitCollectionTUnits.ExternalTextCollection);
                if (unit != null)
                    physicalQuantityWithUnitDefinitions.Add(unit);
            }

            return physicalQuantityWithUnitDefinitions;
        }

        /// <summary>
        /// Wraps a single IODD unit in a quantity that holds exactly one unit. The quantity and the
        /// unit share the same code, resolved name and abbreviation.
        /// </summary>
        private IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(UnitCollectionTUnit unitCollectionTUnit, ExternalTextCollectionT externalTextCollectionT)
        {
            LocalizedString localizedString = TextHelper.ResolveLocalizedText(unitCollectionTUnit.TextId, externalTextCollectionT);
            // The unit code must parse as an unsigned integer. "1001" gives 1001, while "-5" or
            // "abc" raises a ProductDefinitionParseException and stops the whole unit parse.
            if (!uint.TryParse(unitCollectionTUnit.Code, out var codeInt))
            {
                throw new ProductDefinitionParseException("unit definition code " + unitCollectionTUnit.Code + " is not valid");
            }

            // The list is created first because the unit needs a reference back to its quantity.
            // The unit is then added to the list the quantity already holds.
            List<IPhysicalUnitDefinition> list = new List<IPhysicalUnitDefinition>();
            PhysicalQuantityDefinition physicalQuantityDefinition = new PhysicalQuantityDefinition(codeInt, localizedString, new LocalizedString(unitCollectionTUnit.Abbr), list);
            list.Add(new PhysicalUnitDefinition(codeInt, localizedString, new LocalizedString(unitCollectionTUnit.Abbr), physicalQuantityDefinition, new List<IPropertyDefinitionAttribute>()));
            return physicalQuantityDefinition;
        }

        /// <summary>
        /// Connections are parsed once from the physical layer and reused across all variants. Each
        /// variant then picks out only the connections that support it.
        /// </summary>
        private IEnumerable<IVariantDefinition> ParseAllVariants(List<DeviceVariantT> deviceVariants, IOLinkPhysicalLayerT ioLinkPhysicalLayerT, ExternalTextCollectionT externalTextCollection, Func<string, byte[]> getImageBytes)
        {
            List<IVariantDefinition> list = new List<IVariantDefinition>();
            var connectionDefinitions = ParseConnections(ioLinkPhysicalLayerT, externalTextCollection, getImageBytes).ToList();
            foreach (DeviceVariantT current in deviceVariants)
            {
                var variantDefinition = GetVariantDefinition(current, externalTextCollection, connectionDefinitions, getImageBytes);
                if (variantDefinition != null)
                    list.Add(variantDefinition);
            }

            return list;
        }

        /// <summary>
        /// Builds a variant identified by its ProductId. Name and description stay null when the
        /// IODD omits them. Icon and symbol bytes come from the getImageBytes callback, which is
        /// always called, even when a file name is missing.
        /// </summary>
        private static VariantDefinition GetVariantDefinition(DeviceVariantT deviceVariantT, ExternalTextCollectionT externalTextCollection, IEnumerable<ConnectionDefinition> connectionDefinitions, Func<string, byte[]> getImageBytes)
        {
            IoddVariantAddress address = new IoddVariantAddress(deviceVariantT.ProductId);

            LocalizedString name = deviceVariantT.Name != null
                ? TextHelper.ResolveLocalizedText(deviceVariantT.Name.TextId, externalTextCollection)
                : (LocalizedString) null;

            LocalizedString description = deviceVariantT.Description != null
                ? TextHelper.ResolveLocalizedText(deviceVariantT.Description.TextId, externalTextCollection)
                : (LocalizedString) null;

            byte[] variantImage = getImageBytes.Invoke(deviceVariantT.DeviceIcon);
            byte[] productVariantIcon = getImageBytes.Invoke(deviceVariantT.DeviceSymbol);

            List<IPropertyDefinitionAttribute> propertyDefinitionAttributeList = new List<IPropertyDefinitionAttribute>();
            // The images attribute is added when the icon or the symbol has data.
            if ((variantImage?.Any() ?? false) || (productVariantIcon?.Any() ?? false))
            {
                propertyDefinitionAttributeList.Add(new VariantImagesDefinitionAttribute(variantImage, productVariantIcon));
            }
            // A connection applies to this variant if its supported addresses contain this
            // variant's address. The ConnectionDefinitionsAttribute is added only when at least
            // one connection matches.
            var list = connectionDefinitions.Where(x => x.SupportedVariantAddresses.Contains((IVariantAddress) address)).ToList();
            if (list.Any())
                propertyDefinitionAttributeList.Add(new ConnectionDefinitionsAttribute(list));

            return new VariantDefinition(address, name, description, propertyDefinitionAttributeList);
        }
    }
}
