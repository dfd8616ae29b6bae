/*
 * Turns one process data item into a list of process data item definitions: one per record item
 * for a record, one per element for an array, or a single one for a simple type. The item's data
 * type is either given inline or referenced, and a reference is resolved through the supplied
 * delegate; DetermineDataTypeT is a resolver that checks the standard definitions before the
 * device's own collection. Each data type definition comes from GetOrCreateDataTypeDefinition and
 * is passed to AddMappingEntry, so the shared dataTypeDefinitions and dataTypeAttributesMapping
 * collections fill up as items are processed. Smaller helpers build record-item mapping entries,
 * test access rights and reject time-based types.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.IODD_101;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition;
using IProcessDataItemAddress = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition.IProcessDataItemAddress;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
  public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
  {
    /// <summary>
    /// The dataTypeDefinitions and dataTypeAttributesMapping arguments are shared state, filled and
    /// read across calls, so one instance of each should be passed for a whole device. The result
    /// is never empty on return, because any unknown type kind throws instead.
    /// </summary>
    private List<IProcessDataItemDefinition> GetProcessDataItemDefinitions(
      ProcessDataItemType type,
      ProcessDataItemT processDataItemT,
      ProcessDataT processDataT,
      ExternalTextCollectionT externalTextCollectionT,
      Func<DatatypeRefT, DatatypeT> determineDataTypeT,
      ICollection<IDataTypeDefinition> dataTypeDefinitions,
      IDictionary<DataTypeDefinitionKey,
        (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)>
        dataTypeAttributesMapping)
    {
      var processDataItemDefinitions = new List<IProcessDataItemDefinition>();

      // An inline type reports isGenericDataType true and gets a key built from the process data
      // and item ids. A referenced type uses its own Id, so every item pointing at the same type
      // shares one key. For example, process data "PD_In" with item "PDI" gives the key
      // "PD_In.PDI".
      var (dataTypeT, isGenericDataType) = GetDataTypeT(processDataItemT.Item, determineDataTypeT);
      var dataTypeKey = isGenericDataType ? GetDataTypeKey(processDataT, processDataItemT) : dataTypeT.Id;

      // get all single process data items
      switch (dataTypeT)
      {
        // Each record item becomes its own definition, addressed by the item's Subindex and placed
        // at the item's BitOffset. A record item whose type is not simple reaches
        // GetOrCreateDataTypeDefinition as null, because the `as` cast yields null.
        case RecordT recordT:
          foreach (var recordItemT in recordT.RecordItem)
          {
            var simpleDataTypeT = GetDataTypeT(recordItemT.Item, determineDataTypeT).DataTypeT as SimpleDatatypeT;
            var mappingEntry = GetOrCreateDataTypeDefinition(dataTypeKey, recordItemT.Subindex, simpleDataTypeT,
              externalTextCollectionT,
              dataTypeDefinitions, dataTypeAttributesMapping);
            AddMappingEntry(mappingEntry, dataTypeAttributesMapping);

            var additionalAttributes = new List<IPropertyDefinitionAttribute>();
            // Attributes may be null, so they are copied into a fresh list only when present. Each
            // record item gets its own list.
            if (mappingEntry.Attributes != null)
            {
              additionalAttributes.AddRange(mappingEntry.Attributes);
            }

            var name = TextHelper.ResolveLocalizedText(recordItemT.Name.TextId, externalTextCollectionT);
            // Description is optional, so a missing element passes a null TextId instead of
            // throwing here.
            var description = TextHelper.ResolveLocalizedText(recordItemT.Description?.TextId, externalTextCollectionT);

            var processDataItemDefinition = new ProcessDataItemDefinition(
              new Zallevia.ProductDefinition.IoddHandling.Addresses.IoddProcessDataItemAddress(type,
                recordItemT.Subindex),
              mappingEntry.DataTypeDefinition, name, description, (uint) recordItemT.BitOffset, additionalAttributes);

            processDataItemDefinitions.Add(processDataItemDefinition);
          }

          break;
        // All array elements share one data type definition, created under subindex 0 of the
        // array's key.
        case ArrayT arrayT:
          var arraySimpleDatatypeT = GetDataTypeT(arrayT.Item, determineDataTypeT).DataTypeT as SimpleDatatypeT;
          var arrayMappingEntry = GetOrCreateDataTypeDefinition(dataTypeKey, 0, arraySimpleDatatypeT,
            externalTextCollectionT,
            dataTypeDefinitions, dataTypeAttributesMapping);
          AddMappingEntry(arrayMappingEntry, dataTypeAttributesMapping);

          // This single list instance is handed to every element definition built in the loop
          // below.
          var arrayAdditionalAttributes = new List<IPropertyDefinitionAttribute>();
          if (arrayMappingEntry.Attributes != null)
          {
            arrayAdditionalAttributes.AddRange(arrayMappingEntry.Attributes);
          }

          var arrayName = TextHelper.ResolveLocalizedText(processDataItemT.Name.TextId, externalTextCollectionT);
          // Element subindices run from 1 to Count inclusive. Offsets are j times the element bit
          // count, so 8-bit elements with Count 3 sit at offsets 8, 16 and 24.
          for (uint j = 1; j < arrayT.Count + 1; j++)
          {
            var processDataItemDefinition = new ProcessDataItemDefinition(
              new Zallevia.ProductDefinition.IoddHandling.Addresses.IoddProcessDataItemAddress(type, (byte) j),
              arrayMappingEntry.DataTypeDefinition, arrayName, null, j * arrayMappingEntry.DataTypeDefinition.BitCount,
              arrayAdditionalAttributes);
            processDataItemDefinitions.Add(processDataItemDefinition);
          }

          break;
        // A simple type yields exactly one definition, at subindex 1 and bit offset 0, with no
        // description.
        case SimpleDatatypeT simpleDatatypeT:
          var mappingEntryTuple = GetOrCreateDataTypeDefinition(dataTypeKey, 0, simpleDatatypeT, externalTextCollectionT,
            dataTypeDefinitions, dataTypeAttributesMapping);
          AddMappingEntry(mappingEntryTuple, dataTypeAttributesMapping);

          var additionalAttributesSimpleDt = new List<IPropertyDefinitionAttribute>();
          if (mappingEntryTuple.Attributes != null)
          {
            additionalAttributesSimpleDt.AddRange(mappingEntryTuple.Attributes);
          }

          var nameSimpleDt =
            TextHelper.ResolveLocalizedText(processDataItemT.Name.TextId, externalTextCollectionT);

          var processDataItemDefinitionSimpleDt = new ProcessDataItemDefinition(
            new Zallevia.ProductDefinition.IoddHandling.Addresses.IoddProcessDataItemAddress(type, 1),
            mappingEntryTuple.DataTypeDefinition, nameSimpleDt, null, 0,
            additionalAttributesSimpleDt);
          processDataItemDefinitions.Add(processDataItemDefinitionSimpleDt);
          break;
        default:
          // Any DatatypeT that is not a record, array or simple type ends the interpretation here.
          throw new ProductDefinitionInterpretException($"Cannot find data type {dataTypeT}");
      }

      return processDataItemDefinitions;
    }

    /// <summary>
    /// Joins the two ids with a dot, giving the key used for inline, generic data types.
    /// </summary>
    private string GetDataTypeKey(ProcessDataT processDataT, ProcessDataItemT processDataItemT)
    {
      return processDataT.Id + "." + processDataItemT.Id;
    }

    /// <summary>
    /// The flag is true when the item is an inline DatatypeT and false when it was resolved from a
    /// DatatypeRefT. Throws if the item is neither, or if the resolver returns null.
    /// </summary>
    private (DatatypeT DataTypeT, bool IsGenericDataType) GetDataTypeT(object item,
      Func<DatatypeRefT, DatatypeT> determineDataTypeT)
    {
      var dataTypeT = item as DatatypeT;
      var type = true;
      if (item is DatatypeRefT dataTypeRefT)
      {
        dataTypeT = determineDataTypeT(dataTypeRefT);
        type = false;
      }

      if (dataTypeT == null)
      {
        throw new ProductDefinitionInterpretException($"Cannot find DataType {item}");
      }

      return (dataTypeT, type);
    }

    private static DatatypeT DetermineDataTypeT(
      DatatypeRefT dataTypeRefT, IODevice ioDevice, IODDLoader ioddLoader)
    {
      // The standard definitions are searched first and the device's DatatypeCollection only on a
      // miss. When both define the same reference, the standard one is used.
      var datatype = ioddLoader.GetStandardDefinitionDataTypes().FindDataTypeT(dataTypeRefT) ??
                     ioDevice.ProfileBody.DeviceFunction.DatatypeCollection.Datatype.FindDataTypeT(dataTypeRefT);
      if (datatype == null)
      {
        throw new ProductDefinitionInterpretException($"Failed to resolve DataType for Ref {dataTypeRefT}.");
      }

      return datatype;
    }

    /// <summary>
    /// Prefers the record's own Id over the passed key, then looks up the record-and-subindex key
    /// in the mapping. A hit is returned as stored, with no record-level attributes added. On a
    /// miss, the new definition's attributes are extended with the record bit length, the item's
    /// bit offset, the subindex-access flag and the item's texts. This method does not itself put
    /// the extended entry into the mapping.
    /// </summary>
    private (DataTypeDefinitionKey DataTypeKey, IDataTypeDefinition DataTypeDefinition,
      IEnumerable<IPropertyDefinitionAttribute> Attributes)
      GetRecordItemMappingEntry(string dataTypeKey,
        RecordT recordT, ExternalTextCollectionT externalTextCollection,
        Func<DatatypeRefT, DatatypeT> determineDataTypeT, ICollection<IDataTypeDefinition> dataTypeDefinitions,
        IDictionary<DataTypeDefinitionKey,
          (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)>
          dataTypeAttributesMapping,
        RecordItemT recordItemT)

    {
      var simpleDataTypeT = GetDataTypeT(recordItemT.Item, determineDataTypeT).DataTypeT as SimpleDatatypeT;
      var rdtId = recordT.Id ?? dataTypeKey;
      var searchKey = new DataTypeDefinitionKey(rdtId, recordItemT.Subindex);
      // A hit returns searchKey rather than the key kept inside the stored tuple.
      if (dataTypeAttributesMapping.TryGetValue(searchKey,
        out (DataTypeDefinitionKey RecordItemDataTypeKey, IDataTypeDefinition DataTypeDefinition,
          IEnumerable<IPropertyDefinitionAttribute> Attributes) mappingEntry))
      {
        return (searchKey, mappingEntry.Item2, mappingEntry.Item3);
      }

      var (key, dataTypeDefiniton, attributes) = GetOrCreateDataTypeDefinition(rdtId, recordItemT.Subindex,
        simpleDataTypeT, externalTextCollection, dataTypeDefinitions, dataTypeAttributesMapping);

      var recordItemKey = key;
      var recordItemDataTypeDefinition = dataTypeDefiniton;
      var recordItemAdditionalAttributes = attributes;

      // Add additional Attribute for Record in ProcessDataDefinition
      var additionalAttributes = new List<IPropertyDefinitionAttribute>();
      // Null attributes from creation are allowed and simply contribute nothing.
      if (recordItemAdditionalAttributes != null)
      {
        additionalAttributes.AddRange(recordItemAdditionalAttributes);
      }

      additionalAttributes.Add(new RecordBitLengthDefinitionAttribute(recordT.BitLength));
      additionalAttributes.Add(new BitOffsetDefinitionAttribute((uint) recordItemT.BitOffset));
      additionalAttributes.Add(new SupportsSubIdAccessDefinitionAttribute(recordT.SubindexAccessSupported));

      var name = TextHelper.ResolveLocalizedText(recordItemT.Name.TextId, externalTextCollection);
      var description = TextHelper.ResolveLocalizedText(recordItemT.Description?.TextId, externalTextCollection);
      additionalAttributes.Add(new RecordItemTextsAttribute(name, description));

      return (recordItemKey, recordItemDataTypeDefinition, additionalAttributes);
    }

    /// <summary>
    /// Both rw and ro count as readable; wo does not.
    /// </summary>
    private static bool IsReadable(AccessRightsT accessRights) =>
      accessRights == AccessRightsT.rw || accessRights == AccessRightsT.ro;

    /// <summary>
    /// Both rw and wo count as writable; ro does not.
    /// </summary>
    private static bool IsWritable(AccessRightsT accessRights) =>
      accessRights == AccessRightsT.rw || accessRights == AccessRightsT.wo;

    /// <summary>
    /// Resolves a reference the same way GetDataTypeT does, but returns false only for TimeSpanT
    /// and TimeT. Any other outcome, including an item that is neither a type nor a reference,
    /// returns true without throwing.
    /// </summary>
    private static bool IsDataTypeSupported(
      Func<DatatypeRefT, DatatypeT> determineDataTypeT, object item)
    {
      var dataTypeT = item as DatatypeT;
      if (item is DatatypeRefT dataTypeRefT)
      {
        dataTypeT = determineDataTypeT(dataTypeRefT);
      }

      if (dataTypeT is TimeSpanT)
      {
        return false;
      }

      if (dataTypeT is TimeT)
      {
        return false;
      }

      return true;
    }
  }
}
