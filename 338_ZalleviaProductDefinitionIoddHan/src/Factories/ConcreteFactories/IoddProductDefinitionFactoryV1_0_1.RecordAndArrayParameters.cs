/*
 * Turns one IODD variable into parameter definitions, choosing the path by the kind of data type
 * the variable resolves to. GetParameterDefinition resolves that type and dispatches: records and
 * arrays go to their own CreateParameterDefinitions overloads, process-data union types yield
 * nothing, and any other type is handled at the variable's index without a subindex. Every path
 * that builds parameters first gets or creates a data type mapping entry and registers it in
 * dataTypeAttributesMapping through AddMappingEntry, then calls the general
 * CreateParameterDefinitions overload. Record items and array elements each become parameters at
 * the variable's index with their own subindex, sharing one address attribute per variable.
 */
#nullable enable
namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Exceptions;
    using IODD_generic;
    using Addresses;
    using Helper;
    using Interfaces.Interpreters;
    using Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Interfaces.PropertyDefinitions.ParameterDefinition;
    using Interfaces.PropertyDefinitions.AdditionalAttributes;
    using Interfaces.PropertyDefinitions.MethodDefinition;
    using IoddHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

    /// <summary>
    /// IODD specific concrete product definition factory for version 1.0.1.
    /// </summary>
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Returns every parameter definition for the variable, never null: an empty array for
        /// process-data unions, otherwise a list built by one of the paths below. The collections
        /// and callbacks are only passed through, so entries added to them by callees stay visible
        /// to the caller.
        /// </summary>
        private IEnumerable<IParameterDefinition> GetParameterDefinition(
            VariableT variable,
            ExternalTextCollectionT externalTextCollection,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
            Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey key, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>? transientAttributes)> dataTypeAttributesMapping,
            IDictionary<string, IoddParameterAddress> parameterAddressMapping,
            Func<string, VariableT> getVariable)
        {
            // Only the resolved DataTypeT is used; determineDataTypeT is handed to GetDataTypeT to
            // resolve the variable's Item.
            var datatypeT = GetDataTypeT(variable.Item, determineDataTypeT).DataTypeT;

            // Records and arrays return here before any mapping entry is created at this level;
            // their overloads register entries per item or per element instead.
            if (datatypeT is RecordT recordT)
                return CreateParameterDefinitions(variable, recordT, externalTextCollection, ioddInterpretedObjectProvider, determineDataTypeT, getUserInterfaceVariableClassification, addMethodDefinitionCandidate,
                                                  dataTypeDefinitions, dataTypeAttributesMapping, parameterAddressMapping, getVariable);
            if (datatypeT is ArrayT arrayT)
                return CreateParameterDefinitions(variable, arrayT, externalTextCollection, ioddInterpretedObjectProvider, determineDataTypeT, getUserInterfaceVariableClassification, addMethodDefinitionCandidate,
                                                  dataTypeDefinitions, dataTypeAttributesMapping, parameterAddressMapping, getVariable);
            // Union process-data types produce no parameters and register no mapping entry.
            if (datatypeT is ProcessDataInUnionT || datatypeT is ProcessDataOutUnionT)
                return Array.Empty<IParameterDefinition>();

            // The key falls back to variable.Id when no data type resolved, and the as cast passes
            // null for any type that is not a SimpleDatatypeT.
            var mappingEntry = GetOrCreateDataTypeDefinition(datatypeT?.Id ?? variable.Id, null, datatypeT as SimpleDatatypeT, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping);

            // The entry is registered before the parameters are built, so
            // dataTypeAttributesMapping already holds it while they are created.
            AddMappingEntry(mappingEntry, dataTypeAttributesMapping);

            var retVal = new List<IParameterDefinition>();

            // The null subindex and null extra attributes mark a parameter addressed by index
            // alone; the result can be null, so it is checked before being added.
            var parameterDefinitions = CreateParameterDefinitions(variable, datatypeT, externalTextCollection, variable.Index, null, mappingEntry, ioddInterpretedObjectProvider, null, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, parameterAddressMapping, getVariable);
            if (parameterDefinitions != null)
                retVal.AddRange(parameterDefinitions);

            return retVal;
        }

        /// <summary>
        /// Builds parameters for a record variable, one call per record item, each addressed by the
        /// variable's index and that item's Subindex.
        /// </summary>
        private IEnumerable<IParameterDefinition> CreateParameterDefinitions(VariableT variable,
                                                                             RecordT recordT,
                                                                             ExternalTextCollectionT externalTextCollection,
                                                                             IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
                                                                             Func<DatatypeRefT, DatatypeT> determineDataTypeT,
                                                                             Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
                                                                             Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
                                                                             ICollection<IDataTypeDefinition> dataTypeDefinitions,
                                                                             IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey key, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>? transientAttributes)> dataTypeAttributesMapping,
                                                                             IDictionary<string, IoddParameterAddress> parameterAddressMapping,
                                                                             Func<string, VariableT> getVariable)
        {
            var retVal = new List<IParameterDefinition>();

            // Handle record items
            var parameterRecordAddressDefinitionAttribute = new ParameterRecordAddressDefinitionAttribute(new ParameterRecordAddress(variable.Index));
            // One ParameterRecordAddressDefinitionAttribute, created above from the variable's
            // index, is shared by the parameters of all record items.
            foreach (var recordItem in recordT.RecordItem)
            {
                // subindex based computation
                var recordDatatypeT = GetDataTypeT(recordItem.Item, determineDataTypeT).DataTypeT;
                // Every record item has to resolve to a simple type; the first item that does not
                // aborts the whole record with an exception naming its subindex and the record id,
                // or the variable id when the record has none.
                if (!(recordDatatypeT is SimpleDatatypeT))
                    throw new ProductDefinitionInterpretException($"Cannot find DataType for RecordItem {recordItem.Subindex} in record {recordT.Id ?? variable.Id}");
                // Each record item gets its own mapping entry, registered before its parameters
                // are built.
                var mappingEntryForSubIndex = GetRecordItemMappingEntry(variable.Id, recordT, externalTextCollection, determineDataTypeT, dataTypeDefinitions, dataTypeAttributesMapping, recordItem);

                AddMappingEntry(mappingEntryForSubIndex, dataTypeAttributesMapping);

                // The record type itself is passed as the data type, with the item's Subindex and
                // its mapping entry selecting the element.
                var parameterDefinitionSubindexBased = CreateParameterDefinitions(variable, (DatatypeT)recordT, externalTextCollection, variable.Index, recordItem.Subindex, mappingEntryForSubIndex, ioddInterpretedObjectProvider, new[] { parameterRecordAddressDefinitionAttribute }, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, parameterAddressMapping, getVariable);

                if (parameterDefinitionSubindexBased != null)
                    retVal.AddRange(parameterDefinitionSubindexBased);
            }

            return retVal;
        }

        /// <summary>
        /// Builds parameters for an array variable; all elements share one element data type
        /// definition and one array address.
        /// </summary>
        private IEnumerable<IParameterDefinition> CreateParameterDefinitions(VariableT variable,
                                                                             ArrayT arrayT,
                                                                             ExternalTextCollectionT externalTextCollection,
                                                                             IoddInterpretedObjectProvider ioddInterpretedObjectProvider,
                                                                             Func<DatatypeRefT, DatatypeT> determineDataTypeT,
                                                                             Func<string, IEnumerable<UserInterfaceVariableClassification>> getUserInterfaceVariableClassification,
                                                                             Action<MethodDefinitionCandidate> addMethodDefinitionCandidate,
                                                                             ICollection<IDataTypeDefinition> dataTypeDefinitions,
                                                                             IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey key, IDataTypeDefinition dataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>? transientAttributes)> dataTypeAttributesMapping,
                                                                             IDictionary<string, IoddParameterAddress> parameterAddressMapping,
                                                                             Func<string, VariableT> getVariable)
        {
            var retVal = new List<IParameterDefinition>();

            // The as cast yields null when the element type is not a SimpleDatatypeT, and the key
            // below then falls back to variable.Id.
            var arrayElement = GetDataTypeT(arrayT.Item, determineDataTypeT).DataTypeT as SimpleDatatypeT;

            // The element mapping entry is created and registered once, before the loop, so it
            // exists even when Count is zero and no parameters are produced.
            var mappingEntry = GetOrCreateDataTypeDefinition(arrayElement?.Id ?? variable.Id, null, arrayElement, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping);

            AddMappingEntry(mappingEntry, dataTypeAttributesMapping);

            // One address holding the variable's index and the element count is shared by all
            // elements.
            var parameterRecordAddress = new IoddParameterArrayAddress(variable.Index, arrayT.Count);
            // Each array element becomes its own parameter at subindex 1 to Count, all at the
            // variable's index. For Count = 4 this gives four parameters at subindexes 1, 2, 3 and
            // 4.
            for (int subIndex = 1; subIndex <= arrayT.Count; subIndex++)
            {
                // A new attribute list is built for each element; it carries the shared address,
                // the element data type definition from the mapping entry and the count, plus
                // whether subindex access is supported.
                var attributes = new List<IPropertyDefinitionAttribute>
                {
                    new ParameterArrayDefinitionAttribute(parameterRecordAddress, mappingEntry.Item2, arrayT.Count),
                    new SupportsSubIdAccessDefinitionAttribute(arrayT.SubindexAccessSupported)
                };

                // Unlike the record overload, the element data type is passed rather than the
                // container type, together with the loop's subindex.
                var parameterDefinition = CreateParameterDefinitions(variable, (DatatypeT)arrayElement!, externalTextCollection, variable.Index, (byte)subIndex, mappingEntry, ioddInterpretedObjectProvider, attributes, getUserInterfaceVariableClassification, addMethodDefinitionCandidate, parameterAddressMapping, getVariable);

                if (parameterDefinition != null)
                    retVal.AddRange(parameterDefinition);
            }

            // With Count zero the loop never runs and the list is returned empty.
            return retVal;
        }
    }
}
