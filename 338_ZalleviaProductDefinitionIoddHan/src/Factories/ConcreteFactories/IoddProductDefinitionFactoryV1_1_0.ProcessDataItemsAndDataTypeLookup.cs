/*
 * Turns one IODD process data item into a list of process data item definitions. It first resolves
 * the item's data type, either defined inline or looked up by reference. A record yields one
 * definition per record item, an array one per element, and a simple type a single definition.
 * Each branch gets or creates a data type definition keyed either by the process data and item ids
 * (inline types) or by the referenced type id, and registers it in the shared attribute mapping.
 * It then adds scaling and unit attributes taken from the user interface classifier's entry for
 * this item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition;
using System.Diagnostics.CodeAnalysis;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.IoddHandling.IODD_11;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    // ReSharper disable once InconsistentNaming
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory
    {
        /// <summary>
        /// Results follow record item order or array index order. Any data type that is not a
        /// record, array or simple type raises ProductDefinitionInterpretException.
        /// </summary>
        [SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
        private List<IProcessDataItemDefinition> GetProcessDataItemDefinitions(ProcessDataItemType type, ProcessDataItemT processDataItemT, ProcessDataT processDataT, ExternalTextCollectionT externalTextCollectionT, IoddInterpretedObjectProvider ioddInterpretedObjectProvider, UserInterfaceClassifier userInterfaceClassifier, Func<DatatypeRefT, DatatypeT> determineDataTypeT, ICollection<IDataTypeDefinition> dataTypeDefinitions, IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)> dataTypeAttributesMapping)
        {
            var result = new List<IProcessDataItemDefinition>();
            // isCustomDatatype is true when the item declares its type inline and false when it is
            // reached through a DatatypeRefT.
            var (dataTypeT, isCustomDatatype) = GetDataTypeT(processDataItemT.Item, determineDataTypeT);
            // For an inline type the key is built from the owning ids: process data "P1" with item
            // "I1" gives "P1.I1". Referenced types use the datatype Id, so items that reference
            // the same type share that key.
            var dataTypeDefId = isCustomDatatype ? GetDataTypeKey(processDataT, processDataItemT) : dataTypeT.Id;

            switch (dataTypeT)
            {
                case RecordT recordT:
                    // When the classifier has no entry for this item, the list stays null and no
                    // record item receives process data attributes.
                    var processDataRecordItemInfos = userInterfaceClassifier.UserInterfaceProcessDataRefs.FirstOrDefault(x => x.ProcessDataId == processDataItemT.Id)?.ProcessDataRecordItemInfos;
                    foreach (var recordItemT in recordT.RecordItem)
                    {
                        // The cast yields null when a record item's type is not a SimpleDatatypeT,
                        // and that null is passed on as the sub data type.
                        var subDataType = GetDataTypeT(recordItemT.Item, determineDataTypeT).Item1 as SimpleDatatypeT;

                        var index = recordT.RecordItem.IndexOf(recordItemT);
                        // for subindex 0 the size is complete bitlength of recordT
                        var bitSize = recordT.BitLength;
                        if (index >= 0)
                        {
                            // Each item's size is the gap to the next item's BitOffset, and the
                            // last item runs to the end of the record. For example, a 24-bit
                            // record with items at offsets 0 and 8 gives sizes 8 and 16. This
                            // relies on record items being listed in ascending BitOffset order.
                            if (recordT.RecordItem.Count > index + 1)
                            {
                                bitSize = (ushort) (recordT.RecordItem[index + 1].BitOffset - recordItemT.BitOffset);
                            }
                            else
                            {
                                bitSize = (ushort) (recordT.BitLength - recordItemT.BitOffset);
                            }
                        }

                        // The record item subindex is passed with the shared key, so the
                        // definitions of one record's items can be told apart.
                        var dataTypeDefData = GetOrCreateDataTypeDefinition(dataTypeDefId, recordItemT.Subindex, subDataType, bitSize, externalTextCollectionT, dataTypeDefinitions, dataTypeAttributesMapping);
                        // The returned key, definition and attributes are recorded in
                        // dataTypeAttributesMapping before they are used further.
                        AddMappingEntry(dataTypeDefData, dataTypeAttributesMapping);
                        // Attributes are collected in a fresh list, so the process data attributes
                        // added below stay apart from the data type's own collection.
                        var attributes = new List<IPropertyDefinitionAttribute>();
                        if (dataTypeDefData.Attributes != null)
                        {
                            attributes.AddRange(dataTypeDefData.Attributes);
                        }

                        var name = TextHelper.ResolveLocalizedText(recordItemT.Name.TextId, externalTextCollectionT);
                        // Description is optional, so a null TextId is passed when a record item
                        // has none.
                        var description = TextHelper.ResolveLocalizedText(recordItemT.Description?.TextId, externalTextCollectionT);

                        // process data item attributes like scaling (additional to the ones of the DataType)
                        var processDataRecordItemInfoT = processDataRecordItemInfos?.FirstOrDefault(x => x.Subindex == recordItemT.Subindex);
                        // Record item UI info is matched to the record item by subindex, and items
                        // without a match keep only the data type attributes.
                        if(processDataRecordItemInfoT != null) 
                        {
                            attributes.AddRange(GetProcessDataItemAttributes(processDataRecordItemInfoT, dataTypeDefData.Definition, ioddInterpretedObjectProvider));
                        }

                        // The address uses the IODD subindex of the record item, and the bit
                        // offset is copied straight from the IODD.
                        result.Add(new ProcessDataItemDefinition(
                                       new IoddProcessDataItemAddress(type, recordItemT.Subindex),
                                       dataTypeDefData.Definition,
                                       name,
                                       description,
                                       recordItemT.BitOffset,
                                       attributes));
                    }

                    break;
                case ArrayT arrayT:
                    // The element type of the array is resolved the same way as the item type, by
                    // inline definition or by reference.
                    var simpleArrayDataType = GetDataTypeT(arrayT.Item, determineDataTypeT).Item1 as SimpleDatatypeT;
                    // Subindex 0 and a null bit size are passed because every element shares one
                    // definition, unlike record items.
                    var (dataTypeDefinitionKey, dataTypeDefinition, attributeCollection) =
                        GetOrCreateDataTypeDefinition(dataTypeDefId, 0, simpleArrayDataType, null, externalTextCollectionT, dataTypeDefinitions, dataTypeAttributesMapping);
                    AddMappingEntry((dataTypeDefinitionKey, dataTypeDefinition, attributeCollection), dataTypeAttributesMapping);
                    var arrayAttributes = new List<IPropertyDefinitionAttribute>();
                    if (attributeCollection != null)
                    {
                        arrayAttributes.AddRange(attributeCollection);
                    }

                    // All elements get the same name, no description and the same attribute list
                    // instance.
                    var arrayName = TextHelper.ResolveLocalizedText(processDataItemT.Name.TextId, externalTextCollectionT);
                    // process data item attributes like scaling (additional to the ones of the DataType)
                    var processDataItemInfoT = userInterfaceClassifier.UserInterfaceProcessDataRefs.FirstOrDefault(x => x.ProcessDataId == processDataItemT.Id)?.ProcessDataInfo;
                    if(processDataItemInfoT != null) 
                    {
                        arrayAttributes.AddRange(GetProcessDataItemAttributes(processDataItemInfoT, dataTypeDefinition, ioddInterpretedObjectProvider));
                    }

                    // Element offsets are multiples of the element bit count, and address
                    // subindices start at 0. For example, Count 3 with 16-bit elements gives
                    // offsets 0, 16 and 32 at subindices 0, 1 and 2.
                    for (uint arrayIndex = 0; arrayIndex < arrayT.Count; arrayIndex++)
                    {
                        result.Add(new ProcessDataItemDefinition(
                                       new IoddProcessDataItemAddress(type, (byte) arrayIndex),
                                       dataTypeDefinition,
                                       arrayName,
                                       (LocalizedString)(string)null,
                                       arrayIndex * dataTypeDefinition.BitCount,
                                       arrayAttributes));
                    }

                    break;
                // A simple type yields exactly one definition at address subindex 0 and bit offset
                // 0.
                case SimpleDatatypeT simpleDataType:
                    var (dataTypeDefinitionKey2, dataTypeDefinition2, attributeCollection2) = 
                        GetOrCreateDataTypeDefinition(dataTypeDefId, 0, simpleDataType, null, externalTextCollectionT, dataTypeDefinitions, dataTypeAttributesMapping);
                    AddMappingEntry((dataTypeDefinitionKey2, dataTypeDefinition2, attributeCollection2), dataTypeAttributesMapping);
                    var attributes2 = new List<IPropertyDefinitionAttribute>();
                    if (attributeCollection2 != null)
                    {
                        attributes2.AddRange(attributeCollection2);
                    }

                    var name2 = TextHelper.ResolveLocalizedText(processDataItemT.Name.TextId, externalTextCollectionT);
                    // process data item attributes like scaling (additional to the ones of the DataType)
                    var processDataInfoT = userInterfaceClassifier.UserInterfaceProcessDataRefs.FirstOrDefault(x => x.ProcessDataId == processDataItemT.Id)?.ProcessDataInfo;
                    if(processDataInfoT != null) 
                    {
                        attributes2.AddRange(GetProcessDataItemAttributes(processDataInfoT, dataTypeDefinition2, ioddInterpretedObjectProvider));
                    }

                    result.Add(new ProcessDataItemDefinition(
                                   new IoddProcessDataItemAddress(type, 0),
                                   dataTypeDefinition2,
                                   name2,
                                   (LocalizedString)(string)null,
                                   0,
                                   attributes2));
                    break;
                default:
                    // Reached for any other DatatypeT subtype, since only these three shapes can
                    // be split into items.
                    throw new ProductDefinitionInterpretException($"Cannot find data type {dataTypeT}");
            }

            return result;
        }

        /// <summary>
        /// method to extract scaling attributes or unit information from IODD
        /// </summary>
        private IEnumerable<IPropertyDefinitionAttribute> GetProcessDataItemAttributes(
            ProcessDataInfoT recordItemInfoT,
            IDataTypeDefinition dataTypeDefinition,
            IoddInterpretedObjectProvider ioddInterpretedObjectProvider)
        {
            // Scaling attributes come first, followed by the unit link and any unit-aware
            // replacements.
            var result = new List<IPropertyDefinitionAttribute>();

            // scaling is available?
            if (recordItemInfoT.IsScaled)
            {
                // The scaling attributes built depend on the data type's Type as well as on the
                // info entry.
                var scalingDefinitionAttributes = GetScalingAttributes(dataTypeDefinition.Type, recordItemInfoT);
                if (scalingDefinitionAttributes.Any())
                {
                    result.AddRange(scalingDefinitionAttributes);
                }
            }

            // A missing or non-numeric unit code skips unit handling entirely, while a numeric
            // code that does not resolve throws.
            if (uint.TryParse(recordItemInfoT.UnitCode, out var unitDefinitionCode))
            {
                var physicalQuantityDefinitions =
                    ioddInterpretedObjectProvider.GetPhysicalQuantityDefinition(unitDefinitionCode);
                if (physicalQuantityDefinitions == null)
                {
                    throw new ProductDefinitionInterpretException($"unit definition code {unitDefinitionCode} is not valid");
                }

                result.Add(new PhysicalQuantityDefinitionLinkAttribute(physicalQuantityDefinitions));
                // Once a unit is known, the first plain limits attribute is replaced by a
                // quantity-aware one keyed by the quantity's first unit definition. Any further
                // limits attributes stay unchanged.
                if (result.Any(x => x is ScalarValueLimitsDefinitionAttribute))
                {
                    var scalarAttribute = result.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
                    result.Remove(scalarAttribute);
                    result.Add(new ScalarQuantityValueLimitsDefinitionAttribute(
                                   dataTypeDefinition.Type,
                                   new Dictionary<IPhysicalUnitDefinition, ScalarValueLimitsDefinitionAttribute>
                                   {
                                       {
                                           physicalQuantityDefinitions.UnitDefinitions.FirstOrDefault(),
                                           scalarAttribute
                                       }
                                   }));
                }

                // The first plain default value attribute is replaced the same way, keyed by the
                // same first unit definition.
                if (result.Any(x => x is DefaultValueDefinitionAttribute))
                {
                    var defaultValueAttribute = result.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();
                    result.Remove(defaultValueAttribute);
                    result.Add(new ScalarQuantityDefaultValueDefinitionAttribute(
                                   dataTypeDefinition.Type,
                                   new Dictionary<IPhysicalUnitDefinition, DefaultValueDefinitionAttribute>
                                   {
                                       {
                                           physicalQuantityDefinitions.UnitDefinitions.FirstOrDefault(),
                                           defaultValueAttribute
                                       }
                                   }));
                }
            }

            return result;
        }

        private string GetDataTypeKey(ProcessDataT processDataT, ProcessDataItemT processDataItemT)
        {
            return processDataT.Id + "." + processDataItemT.Id;
        }

        /// <summary>
        /// helper function
        /// </summary>
        /// <returns>returns a tuple of the datatype T and a flag true if datatype T is defined inline and not resolved from a datatypeRefT</returns>
        private (DatatypeT dataType, bool isCustomDatatype) GetDataTypeT(object item, Func<DatatypeRefT, DatatypeT> determineDataTypeT)
        {
            // The flag named isInherited is true for an inline DatatypeT and false for a resolved
            // reference, which callers read as isCustomDatatype.
            var dataType = item as DatatypeT;
            var isInherited = true;
            if (item is DatatypeRefT dataTypeRefT)
            {
                dataType = determineDataTypeT(dataTypeRefT);
                isInherited = false;
            }

            // dataType is still null when item is neither a DatatypeT nor a DatatypeRefT, or when
            // the resolver returns null.
            if (dataType == null)
            {
                throw new ProductDefinitionInterpretException($"Cannot find DataType {item}");
            }

            return (dataType, isInherited);
        }

        /// <summary>
        /// Resolves a reference against the standard definition datatypes first, so a standard type
        /// wins over a device type with the same reference.
        /// </summary>
        private static DatatypeT DetermineDataTypeT(DatatypeRefT dataTypeRefT, IODevice ioDevice, IODDLoader ioddLoader)
        {
            var standardDatatypes = ioddLoader.GetStandardDefinitionDataTypes();
            // The device collection is passed inside a lambda, so it is only read when the
            // standard lookup finds nothing.
            var dataType =
                GetDatatypeByRef(dataTypeRefT, () => standardDatatypes)
                ?? GetDatatypeByRef(dataTypeRefT, () => ioDevice.ProfileBody.DeviceFunction.DatatypeCollection.Datatype);

            // Failing both lookups is fatal for interpretation and is reported with the reference
            // itself.
            if (dataType == null)
            {
                throw new ProductDefinitionInterpretException($"Failed to resolve DataType for Ref {dataTypeRefT}.");
            }

            return dataType;
        }
    }
}
