/*
 * Builds the data-type, enum, physical-quantity, variant and parameter definitions of a product
 * definition from the IODD 1.0.1 object model. Integer and octet-string types are looked up in a
 * shared dataTypeDefinitions collection by name and bit count and are created only when missing,
 * while string and other simple types are only looked up. New definitions draw their IDs from the
 * shared _dataTypeIdCounter field. Enum types reuse that lookup for their underlying type, and
 * process data inputs and outputs are each sent to ParseDataType under a key. Variants are matched
 * to connection definitions that are parsed once up front, and parameters are built only for
 * variables whose data type passes IsDataTypeSupported.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Returns the shared definition for an IODD simple type, creating and registering one for
        /// integer and octet-string types when none exists, so repeated calls with the same kind
        /// and width return one object.
        /// </summary>
        private IDataTypeDefinition GetOrCreateSimpleDataTypeDefinition(SimpleDatatypeT simpleDataType, ICollection<IDataTypeDefinition> dataTypeDefinitions)
        {
            IDataTypeDefinition dataTypeDefinition;

            switch (simpleDataType)
            {
                case IntegerT integerT:
                    // The lookup key is name plus bit count, so a 12-bit and a 16-bit IntegerT
                    // both use Int16 but still get separate definitions.
                    dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => x.Name.DefaultValue == "IntegerT" && x.BitCount == integerT.BitLength);
                    if (dataTypeDefinition is null)
                    {
                        System.Type wantedType;
                        // Picks the smallest signed CLR type that fits the width. For example, 12
                        // is not above 16 but is above 8, so it maps to Int16, and 40 maps to
                        // Int64. Widths of 8 or less, including 0, map to SByte.
                        if (integerT.BitLength > 32)
                            wantedType = typeof(Int64);
                        else if (integerT.BitLength > 16)
                            wantedType = typeof(Int32);
                        else if (integerT.BitLength > 8)
                            wantedType = typeof(Int16);
                        else
                            wantedType = typeof(SByte);

                        // The counter is post-incremented, so each newly created definition takes
                        // the next ID. Adding it to the shared collection lets later calls with
                        // the same bit length reuse it.
                        dataTypeDefinition = new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("IntegerT"), wantedType, (uint)integerT.BitLength, true, null);
                        dataTypeDefinitions.Add(dataTypeDefinition);
                    }

                    break;

                case UIntegerT uIntegerT:
                    dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => x.Name.DefaultValue == "UIntegerT" && x.BitCount == uIntegerT.BitLength);
                    if (dataTypeDefinition is null)
                    {
                        System.Type wantedType;
                        // Uses the same width buckets as the signed case: 16 maps to UInt16
                        // because it is not above 16, and 17 maps to UInt32.
                        if (uIntegerT.BitLength > 32)
                            wantedType = typeof(UInt64);
                        else if (uIntegerT.BitLength > 16)
                            wantedType = typeof(UInt32);
                        else if (uIntegerT.BitLength > 8)
                            wantedType = typeof(UInt16);
                        else
                            wantedType = typeof(Byte);

                        dataTypeDefinition = new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("UIntegerT"), wantedType, (uint)uIntegerT.BitLength, false, null);
                        dataTypeDefinitions.Add(dataTypeDefinition);
                    }

                    break;

                case StringT stringT:
                    // An encoding value of 0 selects UTF-8, and any other value selects ASCII.
                    var encoding = (int)stringT.Encoding == 0 ? Encoding.UTF8 : Encoding.ASCII;
                    // String types are only looked up, by name plus a
                    // StringEncodingDefinitionAttribute with the same encoding. String length
                    // plays no part, and nothing is created, so the result is null if no such
                    // definition was registered before.
                    dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => x.Name.DefaultValue == "StringT" && x.AdditionalPropertyDefinitionAttributes?.OfType<StringEncodingDefinitionAttribute>().Any(y => Equals(y.Encoding, encoding)) == true);
                    break;

                case OctetStringT octetStringT:
                    // Octet strings are keyed by their size in bits, so FixedLength 4 looks for
                    // BitCount 32. A missing one is created with byte[] as its CLR type.
                    dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => x.Name.DefaultValue == "OctetStringT" && x.BitCount == octetStringT.FixedLength * 8);
                    if (dataTypeDefinition is null)
                    {
                        dataTypeDefinition = new DataTypeDefinition(_dataTypeIdCounter++, new LocalizedString("OctetStringT"), typeof(byte[]), (uint)(octetStringT.FixedLength * 8), false, null);

                        dataTypeDefinitions.Add(dataTypeDefinition);
                    }
                    break;

                default:
                    // Any other simple type is matched only by its runtime class name and is never
                    // created here, so the result is null when none is registered.
                    dataTypeDefinition = dataTypeDefinitions.FirstOrDefault(x => x.Name.DefaultValue == simpleDataType.GetType().Name);
                    break;
            }

            return dataTypeDefinition;
        }

        /// <summary>
        /// Creates a new enum definition on every call, with no lookup. Its ID is taken before the
        /// underlying type may take one, so with a missing underlying type the enum gets N and the
        /// underlying type gets N+1.
        /// </summary>
        private IDataTypeDefinition CreateEnumDataTypeDefinition(string dataTypeKey, SimpleDatatypeT simpleDataType, ExternalTextCollectionT externalTextCollection, ICollection<IDataTypeDefinition> dataTypeDefinitions)
        {
            var id = _dataTypeIdCounter++;
            var enumEntries = new List<EnumEntry>();

            var underlyingDataTypeDefinition = GetOrCreateSimpleDataTypeDefinition(simpleDataType, dataTypeDefinitions);

            // The entry list is handed over empty and filled in the loop below. Each EnumEntry
            // also receives that list and this enum definition.
            var enumDataTypeDefinition = new EnumDataTypeDefinition(
                id,
                dataTypeKey,
                enumEntries,
                underlyingDataTypeDefinition);

            // Groups the single values by their resolved default name text, using null when a
            // value has no Name, so names used by more than one value can be detected.
            var doubleSingleValueNamesLookup = simpleDataType
                .GetSingleValues()
                .ToLookup(x => x.Name is null ? null : TextHelper.ResolveLocalizedText(x.Name.TextId, externalTextCollection).DefaultValue);

            foreach (var singleValue in simpleDataType.GetSingleValues())
            {
                LocalizedString singleValueName = singleValue.Name is null ? (string)null : TextHelper.ResolveLocalizedText(singleValue.Name.TextId, externalTextCollection);

                // Makes duplicate names unique by appending the value while keeping the
                // translations. For example, two values named "Off" with values 0 and 1 become
                // "Off0" and "Off1".
                if (doubleSingleValueNamesLookup[singleValueName.DefaultValue].ToList().Count > 1)
                {
                    singleValueName = new LocalizedString(
                        $"{singleValueName.DefaultValue}{singleValue.GetValue()?.ToString()}",
                        singleValueName.GetTranslations().ToArray());
                }

                // A name that is empty, or whose translations are all blank, is replaced by the
                // value's text, so value 5 gets the name "5".
                if (singleValueName.IsDefaultOrEmpty ||
                    singleValueName.GetTranslations().All(x => string.IsNullOrWhiteSpace(x.Item2)))
                {
                    singleValueName = singleValue.GetValue().ToString();
                }

                // Entries are added according to the runtime type of the value. ulong and long
                // values are used as they are, and bool maps false to 0 and true to 1. A value of
                // any other type is skipped without producing an entry.
                switch (singleValue.GetValue())
                {
                    case ulong enumValue:
                        enumEntries.Add(new EnumEntry(enumValue, singleValueName, enumEntries, enumDataTypeDefinition));
                        break;

                    case long enumValue:
                        enumEntries.Add(new EnumEntry(enumValue, singleValueName, enumEntries, enumDataTypeDefinition));
                        break;

                    case bool enumValue:
                        enumEntries.Add(new EnumEntry(enumValue == false ? 0 : 1, singleValueName, enumEntries, enumDataTypeDefinition));
                        break;
                }
            }

            return enumDataTypeDefinition;
        }

        private void ParseProcessDataTypes(
            List<ProcessDataT> processData,
            ExternalTextCollectionT externalTextCollection,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey dataTypeDefinitionKey, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)> dataTypeAttributesMapping)
        {
            // The In and Out directions of each process data entry are handled independently, and
            // either one may be absent.
            foreach (var singleProcessData in processData)
            {
                if (singleProcessData.ProcessDataIn != null)
                {
                    // The item is resolved through determineDataTypeT, and only the resolved
                    // DatatypeT is used from here on.
                    var datatypeT = GetDataTypeT(singleProcessData.ProcessDataIn.Item, determineDataTypeT).DataTypeT;

                    // The type's own Id is preferred as the key. GetDataTypeKey, built from the
                    // process data and its direction, is used only when the type has no Id.
                    var dataTypeKey = datatypeT.Id ?? GetDataTypeKey(singleProcessData, singleProcessData.ProcessDataIn);

                    ParseDataType(
                        determineDataTypeT,
                        datatypeT,
                        externalTextCollection,
                        dataTypeDefinitions,
                        dataTypeAttributesMapping,
                        dataTypeKey);
                }

                if (singleProcessData.ProcessDataOut != null)
                {
                    var datatypeT = GetDataTypeT(singleProcessData.ProcessDataOut.Item, determineDataTypeT).DataTypeT;
                    var dataTypeKey = datatypeT.Id ?? GetDataTypeKey(singleProcessData, singleProcessData.ProcessDataOut);

                    ParseDataType(determineDataTypeT, datatypeT, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping, dataTypeKey);
                }
            }
        }

        /// <summary>
        /// Inserts an entry only when its key is absent, so the first entry for a key stays and
        /// later ones with the same key are dropped without error. The stored value repeats the key
        /// alongside the definition and its attributes.
        /// </summary>
        private void AddMappingEntry(
            (DataTypeDefinitionKey dataTypeDefinitionKey, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes) mappingEntry,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey dataTypeDefinitionKey, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)> dataTypeAttributesMapping)
        {
            var mapping = dataTypeAttributesMapping
                .TryGetValue(mappingEntry.dataTypeDefinitionKey, out var wantedDataTypeMapping);

            if (!mapping)
            {
                // only add one instance should be enough -> does not harm if there are multiple mappings with different datatypes, it just chooses the first one
                dataTypeAttributesMapping.Add(mappingEntry.dataTypeDefinitionKey, mappingEntry);
            }
        }

        /// <summary>
        /// Each unit in the standard unit collection becomes its own quantity, and null results are
        /// left out of the list.
        /// </summary>
        private IEnumerable<IPhysicalQuantityDefinition> ParseAllPhysicalQuantities(IODDStandardUnitDefinitionsT unitCollectionTUnits)
        {
            var physicalQuantities = new List<IPhysicalQuantityDefinition>();

            foreach (var unitCollectionTUnit in unitCollectionTUnits.UnitCollection.Unit)
            {
                var physicalQuantityDefinition = GetPhysicalQuantityDefinition(unitCollectionTUnit, unitCollectionTUnits.ExternalTextCollection);

                if (physicalQuantityDefinition is null) continue;

                physicalQuantities.Add(physicalQuantityDefinition);
            }

            return physicalQuantities;
        }

        private IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(
            UnitCollectionTUnit unitCollectionTUnit,
            ExternalTextCollectionT externalTextCollectionT)
        {
            var physicalQuantityName = TextHelper.ResolveLocalizedText(unitCollectionTUnit.TextId, externalTextCollectionT);

            // The unit Code must parse as an unsigned integer, such as "1001" becoming 1001. An
            // empty, negative or non-numeric code stops the whole parse with
            // ProductDefinitionParseException instead of skipping the unit.
            if (!uint.TryParse(unitCollectionTUnit.Code, out uint physicalQuantityId))
                throw new ProductDefinitionParseException($"unit definition code {unitCollectionTUnit.Code} is not valid");

            var physicalUnits = new List<IPhysicalUnitDefinition>();

            // The quantity and its single unit share the same ID, name and abbreviation. The unit
            // list is filled after the quantity is constructed so the unit can be given the
            // quantity it belongs to.
            var physicalQuantity = new PhysicalQuantityDefinition(
                physicalQuantityId,
                physicalQuantityName,
                new LocalizedString(unitCollectionTUnit.Abbr),
                physicalUnits);

            physicalUnits.Add(new PhysicalUnitDefinition(
                physicalQuantityId,
                physicalQuantityName,
                new LocalizedString(unitCollectionTUnit.Abbr),
                physicalQuantity,
                new List<IPropertyDefinitionAttribute>()));

            return physicalQuantity;
        }

        private IEnumerable<IVariantDefinition> ParseAllVariants(List<DeviceVariantT> deviceVariants, IOLinkPhysicalLayerT ioLinkPhysicalLayerT, ExternalTextCollectionT externalTextCollection, Func<string, byte[]> getImageBytes)
        {
            var variantDefinitions = new List<IVariantDefinition>();

            // Connections for all variants are parsed once and materialized with ToList, so
            // filtering them for each variant does not run ParseConnections again.
            var connectionDefinitions = ParseConnections(deviceVariants, ioLinkPhysicalLayerT).ToList();

            foreach (var deviceVariantT in deviceVariants)
            {
                var variantDefinition = GetVariantDefinition(deviceVariantT, externalTextCollection, connectionDefinitions, getImageBytes);

                if (variantDefinition is null) continue;

                variantDefinitions.Add(variantDefinition);
            }

            return variantDefinitions;
        }

        private static VariantDefinition GetVariantDefinition(
            DeviceVariantT deviceVariantT,
            ExternalTextCollectionT externalTextCollection,
            IEnumerable<ConnectionDefinition> connectionDefinitions,
            Func<string, byte[]> getImageBytes)
        {
            // The address built from ProductId identifies the variant and is also what each
            // connection's SupportedVariantAddresses is checked against with Contains.
            var address = new IoddVariantAddress(deviceVariantT.ProductId);

            // The 1.0.1 loader copies a variant's ProductName and ProductText into Name and Description (as the 1.1
            // loader does), so they are read from there.
            LocalizedString variantDefinitionName = deviceVariantT.Name is null ? (string)null : TextHelper.ResolveLocalizedText(deviceVariantT.Name.TextId, externalTextCollection);

            LocalizedString variantDefinitionDescription = deviceVariantT.Description is null ? (string)null : TextHelper.ResolveLocalizedText(deviceVariantT.Description.TextId, externalTextCollection);

            // The delegate receives the icon and symbol references from the variant, and either
            // result may be null or empty.
            var variantDefinitionIcon = getImageBytes.Invoke(deviceVariantT.DeviceIcon);
            var variantDefinitionSymbol = getImageBytes.Invoke(deviceVariantT.DeviceSymbol);

            var attributes = new List<IPropertyDefinitionAttribute>();

            // The image attribute is added when at least one of the two images has bytes, so the
            // other image passed along may be null or empty.
            if ((variantDefinitionIcon?.Any() ?? false) || (variantDefinitionSymbol?.Any() ?? false))
            {
                attributes.Add(new VariantImagesDefinitionAttribute(variantDefinitionIcon, variantDefinitionSymbol));
            }

            var connectionDefinitionsForVariant = connectionDefinitions
                .Where(x => x.SupportedVariantAddresses.Contains(address))
                .ToList();

            // The connection attribute is added only when at least one connection lists this
            // variant. A variant with no connections and no images ends up with an empty attribute
            // list.
            if (connectionDefinitionsForVariant.Any())
            {
                attributes.Add(new ConnectionDefinitionsAttribute(connectionDefinitionsForVariant));
            }

            var variantDefinition = new VariantDefinition(
                address,
                variantDefinitionName,
                variantDefinitionDescription,
                attributes);

            return variantDefinition;
        }

        /// <summary>
        /// Variables whose data type fails IsDataTypeSupported are skipped. GetParameterDefinition
        /// may return several definitions for one variable, which are all added, or null, which
        /// skips the variable.
        /// </summary>
        private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(VariableCollectionT variableCollection, ExternalTextCollectionT externalTextCollection, IoddInterpretedObjectProvider ioddInterpretedObjectProvider, Func<DatatypeRefT, DatatypeT> determineDataTypeT, Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification, Action<MethodDefinitionCandidate> addMethodDefinitionCandidate, ICollection<IDataTypeDefinition> dataTypeDefinitions, IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey dataTypeDefinitionKey, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> propertyDefinitionAttributes)> dataTypeDefinitionMapping, IDictionary<string, IoddParameterAddress> parameterAddressMapping, Func<string, VariableT> getVariable)
        {
            var parameterDefinitions = new List<IParameterDefinition>();

            foreach (var variableCollectionVariable in variableCollection.Variable)
            {
                // Checking support before building avoids calling GetParameterDefinition for
                // variables with unsupported data types.
                if (!IsDataTypeSupported(determineDataTypeT, variableCollectionVariable.Item)) continue;

                var definitions = GetParameterDefinition(variableCollectionVariable, externalTextCollection, ioddInterpretedObjectProvider, determineDataTypeT, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, dataTypeDefinitions, dataTypeDefinitionMapping, parameterAddressMapping, getVariable);

                if (definitions is null) continue;

                parameterDefinitions.AddRange(definitions);
            }

            return parameterDefinitions;
        }
    }
}
