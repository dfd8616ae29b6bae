/*
 * Converts a parsed IODD physical layer and variable collection into connection, wire and
 * parameter definitions. Each connection gets an image, a wire list and bit-rate text from its
 * connector type and the layer, with a connection symbol image taking precedence when one
 * resolves. Each variable with a supported data type is dispatched by that type: records give one
 * definition per record item, arrays one per element, process-data unions none, and other types
 * one for the whole variable. Every path gets a data type mapping entry and registers it through
 * AddMappingEntry before a shared CreateParameterDefinitions overload builds the definitions. The
 * data type collection and the two mapping dictionaries are passed down every call and filled as
 * variables are processed.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.WireDefinition;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory, IProductDefinitionFactory
    {
        /// <summary>
        /// Builds one definition per connection in the physical layer, in source order, and skips
        /// any null result. An unsupported bit rate throws from GetConnectionDefinition and aborts
        /// the whole list, because the same layer bit rate is checked for every connection.
        /// </summary>
        private IEnumerable<ConnectionDefinition> ParseConnections(IOLinkPhysicalLayerT ioLinkPhysicalLayerT, ExternalTextCollectionT externalTextCollection, Func<string, byte[]> getConnectionImage)
        {
            var connectionDefinitions = new List<ConnectionDefinition>();
            foreach (var connectionT in ioLinkPhysicalLayerT.Connection)
            {
                var connectionDefinition = GetConnectionDefinition(connectionT, ioLinkPhysicalLayerT, externalTextCollection, getConnectionImage);
                if (connectionDefinition != null)
                {
                    connectionDefinitions.Add(connectionDefinition);
                }
            }
            return connectionDefinitions;
        }

        /// <summary>
        /// Produces the image, wires, display name, bit-rate text and cycle-time text for one
        /// connection. It also copies the layer's M-sequence capability, minimum cycle time and SIO
        /// support, and the product references the connection applies to.
        /// </summary>
        private ConnectionDefinition GetConnectionDefinition(ConnectionT connectionT, IOLinkPhysicalLayerT ioLinkPhysicalLayerT, ExternalTextCollectionT externalTextCollection, Func<string, byte[]> getConnectionImage)
        {
            List<WireDefinition> wireDefinitions;
            byte[] image = null;

            // The five listed connector types get an embedded resource image and wires named by
            // their position. Any other type starts with no image and takes wire names from the
            // external text collection instead.
            switch (connectionT.Type)
            {
                case ConnectionType.M5:
                    {
                        image = Properties.Resources.m5;
                        wireDefinitions = CreateStandardWireDefinitions(connectionT);
                        break;
                    }
                case ConnectionType.M8:
                    {
                        image = Properties.Resources.m8;
                        wireDefinitions = CreateStandardWireDefinitions(connectionT);
                        break;
                    }
                case ConnectionType.M12_4:
                    {
                        image = Properties.Resources.m12_4;
                        wireDefinitions = CreateStandardWireDefinitions(connectionT);
                        break;
                    }
                case ConnectionType.M12_5:
                    {
                        image = Properties.Resources.m12_5;
                        wireDefinitions = CreateStandardWireDefinitions(connectionT);
                        break;
                    }
                case ConnectionType.Cable:
                    {
                        image = Properties.Resources.cable;
                        wireDefinitions = CreateStandardWireDefinitions(connectionT);
                        break;
                    }
                default:
                    {
                        wireDefinitions = CreateOtherConnectionWireDefinitions(connectionT, externalTextCollection);
                        break;
                    }
            }

            // A connection symbol only replaces the image when the lookup returns at least one
            // byte. A null or empty result leaves the built-in image, or null for non-standard
            // types.
            if (!string.IsNullOrWhiteSpace(connectionT.ConnectionSymbol))
            {
                if (getConnectionImage.Invoke(connectionT.ConnectionSymbol)?.Any() == true)
                {
                    // The delegate is called a second time here, so it is expected to return the
                    // same bytes for the same symbol.
                    image = getConnectionImage.Invoke(connectionT.ConnectionSymbol);
                }
            }

            // With no Description, a null text id is passed to the resolver.
            LocalizedString connectionName = TextHelper.ResolveLocalizedText(connectionT.Description?.TextId, externalTextCollection);

            string bitrate;
            string cycleTime;
            // The bit rate becomes the enum name, and the cycle time becomes a string joined with
            // the current culture's decimal separator. For example, COM2 yields "38.4" under a
            // culture that uses a point and "38,4" under one that uses a comma.
            switch (ioLinkPhysicalLayerT.Bitrate)
            {
                case IOLinkPhysicalLayerTBitrate.COM1:
                    bitrate = $"{IOLinkPhysicalLayerTBitrate.COM1}";
                    cycleTime = "4" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "8";
                    break;
                case IOLinkPhysicalLayerTBitrate.COM2:
                    bitrate = $"{IOLinkPhysicalLayerTBitrate.COM2}";
                    cycleTime = "38" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "4";
                    break;
                case IOLinkPhysicalLayerTBitrate.COM3:
                    bitrate = $"{IOLinkPhysicalLayerTBitrate.COM3}";
                    cycleTime = "230" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "4";
                    break;
                default:
                    // Any bit rate other than the three listed stops interpretation with an
                    // exception, not a default value.
                    throw new ProductDefinitionInterpretException($"PhysicalLayer bit rate '{ioLinkPhysicalLayerT.Bitrate}' is not supported.");
            }

            // The connector type is stored by its enum name, and each ProductRef's ProductId is
            // wrapped as an IoddVariantAddress.
            return new ConnectionDefinition(connectionT.Type.ToString(), connectionName, wireDefinitions, image, bitrate, cycleTime, ioLinkPhysicalLayerT.MSequenceCapability, ioLinkPhysicalLayerT.MinCycleTime,
                ioLinkPhysicalLayerT.SioSupported, connectionT.ProductRef.Select(x => new IoddVariantAddress(x.ProductId)));
        }

        /// <summary>
        /// Wires are checked in the fixed order 1 to 9, and any missing wire is skipped. Each
        /// wire's name is its position digit converted to a LocalizedString. If Wire2 is absent but
        /// Wire1 and Wire3 exist, the list holds two entries named "1" and "3", so a list index
        /// does not equal the wire number.
        /// </summary>
        private List<WireDefinition> CreateStandardWireDefinitions(ConnectionT connectionT)
        {
            var wireDefinitions = new List<WireDefinition>();

            if (connectionT.Wire1 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire1, "1"));
            if (connectionT.Wire2 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire2, "2"));
            if (connectionT.Wire3 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire3, "3"));
            if (connectionT.Wire4 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire4, "4"));
            if (connectionT.Wire5 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire5, "5"));
            if (connectionT.Wire6 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire6, "6"));
            if (connectionT.Wire7 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire7, "7"));
            if (connectionT.Wire8 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire8, "8"));
            if (connectionT.Wire9 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire9, "9"));
            return wireDefinitions;
        }

        /// <summary>
        /// Same order and skipping as the standard variant, but each name comes from the wire's own
        /// Name text, resolved against the external texts.
        /// </summary>
        private List<WireDefinition> CreateOtherConnectionWireDefinitions(ConnectionT connectionT, ExternalTextCollectionT externalTextCollection)
        {
            var wireDefinitions = new List<WireDefinition>();

            if (connectionT.Wire1 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire1, externalTextCollection));
            if (connectionT.Wire2 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire2, externalTextCollection));
            if (connectionT.Wire3 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire3, externalTextCollection));
            if (connectionT.Wire4 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire4, externalTextCollection));
            if (connectionT.Wire5 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire5, externalTextCollection));
            if (connectionT.Wire6 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire6, externalTextCollection));
            if (connectionT.Wire7 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire7, externalTextCollection));
            if (connectionT.Wire8 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire8, externalTextCollection));
            if (connectionT.Wire9 != null) wireDefinitions.Add(GetWireDefinition(connectionT.Wire9, externalTextCollection));
            return wireDefinitions;
        }

        /// <summary>
        /// A wire without a Name gets a null LocalizedString rather than an empty resolved text.
        /// The colour is stored as its enum name and the function string is passed through
        /// unchanged.
        /// </summary>
        private WireDefinition GetWireDefinition(WireT wireT, ExternalTextCollectionT externalTextCollection)
        {
            var name = wireT.Name == null ? (LocalizedString)(string)null : TextHelper.ResolveLocalizedText(wireT.Name.TextId, externalTextCollection);
            return new WireDefinition(wireT.Color.ToString(), wireT.FunctionString, name);
        }

        /// <summary>
        /// Used for standard connectors, where the caller already supplies the name.
        /// </summary>
        private WireDefinition GetWireDefinition(WireT wireT, LocalizedString name)
        {
            return new WireDefinition(wireT.Color.ToString(), wireT.FunctionString, name);
        }

        /// <summary>
        /// Collects parameter definitions for every variable in collection order. Variables whose
        /// data type IsDataTypeSupported rejects are skipped silently, so they appear neither as
        /// parameters nor in the mappings. A record item without a simple type throws and stops the
        /// whole parse.
        /// </summary>
        private IEnumerable<IParameterDefinition> ParseAllParameterDefinitions(
            VariableCollectionT variableCollection,
            ExternalTextCollectionT externalTextCollection,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
            Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey DataTypeKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> Attributes)> dataTypeDefinitionMapping,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping,
            Func<string, VariableT> getVariable)
        {
            var parameterDefinitions = new List<IParameterDefinition>();
            foreach (var variable in variableCollection.Variable)
            {
                if (IsDataTypeSupported(determineDataTypeT, variable.Item))
                {
                    // Each variable can produce several definitions, one per record item or array
                    // element, so results are appended with AddRange.
                    var addedParameterDefinitions = GetParameterDefinition(variable, externalTextCollection, ioddInterpretedObjectProvider, determineDataTypeT, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, dataTypeDefinitions, dataTypeDefinitionMapping, parameterAddressMapping, getVariable);
                    if (addedParameterDefinitions != null)
                    {
                        parameterDefinitions.AddRange(addedParameterDefinitions);
                    }
                }
            }
            return parameterDefinitions;
        }

        /// <summary>
        /// Dispatches on the resolved data type. Records and arrays go to their own overloads,
        /// process-data unions produce nothing, and every other case is treated as a single
        /// parameter addressed by the variable index alone.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinition(
            VariableT variable,
            ExternalTextCollectionT externalTextCollection,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
            Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey DataTypeKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> Attributes)> dataTypeAttributesMapping,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping,
            Func<string, VariableT> getVariable)
        {
            // Only the data type in the first tuple element is used here.
            DatatypeT dataType = GetDataTypeT(variable.Item, determineDataTypeT).Item1;
            if (dataType is RecordT record)
            {
                return CreateParameterDefinitions(variable, record, externalTextCollection, ioddInterpretedObjectProvider, determineDataTypeT, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, dataTypeDefinitions, dataTypeAttributesMapping, parameterAddressMapping, getVariable);
            }

            if (dataType is ArrayT array)
            {
                return CreateParameterDefinitions(variable, array, externalTextCollection, ioddInterpretedObjectProvider, determineDataTypeT, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, dataTypeDefinitions, dataTypeAttributesMapping, parameterAddressMapping, getVariable);
            }

            if (dataType is ProcessDataInUnionT || dataType is ProcessDataOutUnionT)
            {
                // Process data unions are not exposed as parameters, so an empty sequence is
                // returned rather than null.
                return Array.Empty<IParameterDefinition>();
            }

            // The mapping key falls back to the variable Id when the data type is null or has no
            // Id. A non-simple data type is passed on as null, and creation is left to
            // GetOrCreateDataTypeDefinition.
            var mappingEntry = GetOrCreateDataTypeDefinition(dataType?.Id ?? variable.Id, null, dataType as SimpleDatatypeT, null, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping);
            AddMappingEntry(mappingEntry, dataTypeAttributesMapping);

            var parameterDefinitions = new List<IParameterDefinition>();
            // A null subindex addresses the whole variable, and a null attribute list means no
            // record or array attributes are attached.
            var addedParameterDefinitions = CreateParameterDefinitions(variable, dataType, externalTextCollection, variable.Index, null, mappingEntry, ioddInterpretedObjectProvider, null, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, parameterAddressMapping, getVariable);
            if (addedParameterDefinitions != null)
            {
                parameterDefinitions.AddRange(addedParameterDefinitions);
            }
            return parameterDefinitions;
        }

        /// <summary>
        /// Expands a record variable into one parameter per record item. All items share the
        /// variable index and differ by subindex.
        /// </summary>
        private IEnumerable<IParameterDefinition> CreateParameterDefinitions(
            VariableT variable,
            RecordT recordT,
            ExternalTextCollectionT externalTextCollection,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
            Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey DataTypeKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> Attributes)> dataTypeAttributesMapping,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping,
            Func<string, VariableT> getVariable)
        {
            var parameterDefinitions = new List<IParameterDefinition>();

            // A single record address attribute instance, built from the variable index, is shared
            // by every item's definition.
            var parameterRecordAddressDefinitionAttribute = new ParameterRecordAddressDefinitionAttribute(new ParameterRecordAddress(variable.Index));
            foreach (var recordItemT in recordT.RecordItem)
            {
                // Each record item must resolve to a simple data type. Otherwise interpretation
                // fails with an exception naming the subindex and the record Id, or the variable
                // Id when the record has none.
                if (!(GetDataTypeT(recordItemT.Item, determineDataTypeT).Item1 is SimpleDatatypeT))
                {
                    throw new ProductDefinitionInterpretException($"Cannot find DataType for RecordItem {recordItemT.Subindex} in record {recordT.Id ?? variable.Id}");
                }

                // Each record item gets its own mapping entry, built from the variable Id, the
                // record and the item, and it is registered before that item's definitions are
                // created.
                var mappingEntry = GetRecordItemMappingEntry(variable.Id, recordT, externalTextCollection, determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping, recordItemT);
                AddMappingEntry(mappingEntry, dataTypeAttributesMapping);

                // The record type itself, not the item's data type, is passed on, together with
                // the item's subindex and the shared record address attribute.
                var addedParameterDefinitions = CreateParameterDefinitions(variable, recordT, externalTextCollection, variable.Index, recordItemT.Subindex, mappingEntry, ioddInterpretedObjectProvider, new[] { parameterRecordAddressDefinitionAttribute }, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, parameterAddressMapping, getVariable);
                if (addedParameterDefinitions != null)
                {
                    parameterDefinitions.AddRange(addedParameterDefinitions);
                }
            }

            return parameterDefinitions;
        }

        /// <summary>
        /// Expands an array variable into one parameter per element.
        /// </summary>
        private IEnumerable<IParameterDefinition> CreateParameterDefinitions(
            VariableT variable,
            ArrayT arrayT,
            ExternalTextCollectionT externalTextCollection,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
            Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey DataTypeKey, IDataTypeDefinition DataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> Attributes)> dataTypeAttributesMapping,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping,
            Func<string, VariableT> getVariable)
        {
            var parameterDefinitions = new List<IParameterDefinition>();

            // The element data type becomes null when it does not resolve to a simple type. In
            // that case the mapping key below falls back to the variable Id.
            var datatType = GetDataTypeT(arrayT.Item, determineDataTypeT).Item1 as SimpleDatatypeT;

            // One mapping entry serves every element, so it is created and registered once before
            // the loop.
            var mappingEntry = GetOrCreateDataTypeDefinition(datatType?.Id ?? variable.Id, null, datatType, null, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping);
            AddMappingEntry(mappingEntry, dataTypeAttributesMapping);

            // The array address records the variable index and element count once for all
            // elements.
            var parameterArrayAddress = new IoddParameterArrayAddress(variable.Index, arrayT.Count);
            // One parameter definition is produced per element, with subindex values 1 to
            // Count. All elements share the same array address, mapping entry and element data type.
            // An array with Count 0 produces no definitions.
            for (byte i = 0; i < arrayT.Count; i++)
            {
                // A new attribute list is built for each element, but the two attributes carry the
                // same values for every element. These are the shared array address, the element
                // data type definition from the mapping entry, the count and the subindex access
                // flag.
                var attributes = new List<IPropertyDefinitionAttribute>
                {
                    new ParameterArrayDefinitionAttribute(parameterArrayAddress, mappingEntry.Item2, arrayT.Count),
                    new SupportsSubIdAccessDefinitionAttribute(arrayT.SubindexAccessSupported)
                };

                // The loop counter is zero-based while subindexes start at one. For Count 3, the
                // elements get subindexes 1, 2 and 3.
                var addedParameterDefinitions = CreateParameterDefinitions(variable, datatType, externalTextCollection, variable.Index, (byte)(i + 1), mappingEntry, ioddInterpretedObjectProvider, attributes, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, parameterAddressMapping, getVariable);
                if (addedParameterDefinitions != null)
                {
                    parameterDefinitions.AddRange(addedParameterDefinitions);
                }
            }

            return parameterDefinitions;
        }
    }
}
