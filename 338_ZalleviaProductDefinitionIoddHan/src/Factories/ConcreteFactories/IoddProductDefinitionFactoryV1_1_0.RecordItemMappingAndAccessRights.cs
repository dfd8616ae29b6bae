/*
 * Builds the data type definition and attribute list for one item of an IODD record, and offers
 * helpers for access rights and data type support. GetRecordItemMappingEntry keys the item by
 * record id and subindex and returns a cached entry from the shared mapping dictionary when one
 * exists. Otherwise it derives the item's bit length from its neighbours and delegates to
 * GetOrCreateDataTypeDefinition, which works on the same definition collection and mapping. It
 * then adds record and item attributes plus localized texts to what that call returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.IODD_11;
using Zallevia.ProductDefinition.IoddHandling.IODD_generic;
using Zallevia.ProductDefinition.IoddHandling.Helper;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions;
using CommonHelper = Zallevia.ProductDefinition.Helpers;
using System.Numerics;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ErrorTypeDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory
    {
        private (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>) GetRecordItemMappingEntry(
            string dataTypeKey, 
            RecordT recordT,
            ExternalTextCollectionT externalTextCollection,
            Func<DatatypeRefT, DatatypeT> determineDataTypeT,
            ICollection<IDataTypeDefinition> dataTypeDefinitions,
            IDictionary<DataTypeDefinitionKey, (DataTypeDefinitionKey, IDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute>)> dataTypeAttributesMapping,
            RecordItemT recordItemT)
        {
            // The `as` cast gives null when the resolved type is not a SimpleDatatypeT, and that
            // null is passed on unchanged.
            var simpleDataType = (GetDataTypeT(recordItemT.Item, determineDataTypeT).dataType as SimpleDatatypeT);

            // A record without an Id falls back to the caller's dataTypeKey, so items of that
            // record are keyed under it.
            var recordKey = recordT.Id ?? dataTypeKey;
            var dataTypeDefinitionKey = new DataTypeDefinitionKey(recordKey, recordItemT.Subindex);

            // On a hit, the stored definition and attributes are returned as they are, and none of
            // the record or text attributes below are added.
            if (dataTypeAttributesMapping.TryGetValue(dataTypeDefinitionKey, out var value))
            {
                return (dataTypeDefinitionKey, value.Item2, value.Item3);
            }

            // Items are sorted by BitOffset so that the following list entry is the next item in
            // bit order, whatever their order in the record.
            var recordItemTs = recordT.RecordItem.OrderBy(x => x.BitOffset).ToList();
            var currentIndex = recordItemTs.IndexOf(recordItemT);
            var recordItemBitLength = recordT.BitLength;
            
            // When IndexOf finds no match (-1), the item keeps the whole record BitLength.
            if (currentIndex >= 0)
            {
                if (recordItemTs.Count > currentIndex + 1)
                {
                    var nextItem = recordItemTs[currentIndex + 1];
                    // The item spans up to the next item's offset. For example, in a 32-bit record
                    // with items at offsets 0, 8 and 16, the item at 8 gets 16 - 8 = 8 bits.
                    recordItemBitLength = (ushort)(nextItem.BitOffset - recordItemT.BitOffset);
                }
                else
                {
                    // The last item runs to the end of the record. In the example above, the item
                    // at 16 gets 32 - 16 = 16 bits.
                    recordItemBitLength = (ushort)(recordT.BitLength - recordItemT.BitOffset);
                }
            }

            var (key, dataTypeDefinition, dataTypeAttributes) = GetOrCreateDataTypeDefinition(
                recordKey,
                recordItemT.Subindex,
                simpleDataType,
                recordItemBitLength,
                externalTextCollection,
                dataTypeDefinitions,
                dataTypeAttributesMapping);

            var propertyDefinitionAttributes = new List<IPropertyDefinitionAttribute>();

            // The returned attributes may be null, so they are copied only when present.
            if (dataTypeAttributes != null)
            {
                propertyDefinitionAttributes.AddRange(dataTypeAttributes);
            }

            propertyDefinitionAttributes.Add(new RecordBitLengthDefinitionAttribute(recordT.BitLength));
            propertyDefinitionAttributes.Add(new BitOffsetDefinitionAttribute(recordItemT.BitOffset));
            propertyDefinitionAttributes.Add(new SupportsSubIdAccessDefinitionAttribute(recordT.SubindexAccessSupported));

            var recordItemText1 = TextHelper.ResolveLocalizedText(recordItemT.Name.TextId, externalTextCollection);
            // A description is optional, so its TextId may be passed to the resolver as null.
            var recordItemText2 = TextHelper.ResolveLocalizedText(recordItemT.Description?.TextId, externalTextCollection);
            propertyDefinitionAttributes.Add(new RecordItemTextsAttribute(recordItemText1, recordItemText2));

            return (key, dataTypeDefinition, propertyDefinitionAttributes);
        }
        
        private static bool IsReadable(AccessRightsT accessRights)
        {
            // An rw right counts as both readable and writable, so it passes both this check and
            // IsWritable.
            return accessRights == AccessRightsT.rw || accessRights == AccessRightsT.ro;
        }

        private static bool IsWritable(AccessRightsT accessRights)
        {
            return accessRights == AccessRightsT.rw || accessRights == AccessRightsT.wo;
        }

        /// <summary>
        /// The item may be a DatatypeT or a DatatypeRefT that the delegate resolves. Any other
        /// object leaves dataTypeT null and is reported as supported, because only TimeSpanT is
        /// rejected.
        /// </summary>
        private static bool IsDataTypeSupported(Func<DatatypeRefT, DatatypeT> determineDataTypeT, object item)
        {
            var dataTypeT = item as DatatypeT;
            var dataTypeRefT = item as DatatypeRefT;
            if (dataTypeRefT != null)
            {
                dataTypeT = determineDataTypeT(dataTypeRefT);
            }

            if (dataTypeT is TimeSpanT)
            {
                //TimeSpans are not supported at the moment
                return false;
            }

            return true;
        }
    }
}
