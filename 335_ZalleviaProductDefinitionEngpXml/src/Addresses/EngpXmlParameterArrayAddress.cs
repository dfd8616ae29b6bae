/*
 * Identifies a parameter array by axis, id and indexer, plus an optional array size that stays
 * null when the three-argument constructor is used. Only the three numeric segments can be read
 * through GetSegmentAs and its indexers, and only they take part in CompareTo, Equals, GetHashCode
 * and ToString. Two addresses that differ only in ArraySize are therefore equal and print the
 * same. Comparing against any other address type, EngpXmlParameterAddress included, gives null
 * from CompareTo and false from Equals.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
    public sealed class EngpXmlParameterArrayAddress : BaseAddress, IParameterArrayAddress
    {
        // The prefix ToString starts with (BaseAddress asks every address for it).
        public override string VisualAddressPrefix => "P";

        public EngpXmlParameterArrayAddress(ushort axisId, uint id, ushort indexer, ushort arraySize)
        {
            AxisId = axisId;
            Id = id;
            Indexer = indexer;
            ArraySize = arraySize;
        }

        public EngpXmlParameterArrayAddress(ushort axisId, uint id, ushort indexer)
        {
            AxisId = axisId;
            Id = id;
            Indexer = indexer;
        }

        public ushort AxisId { get; }
        public uint Id { get; }
        public ushort Indexer { get; }
        /// <summary>
        /// Widened from the ushort constructor argument to uint?. It is not a segment, so
        /// SegmentCount stays 3 and no index or key reaches it.
        /// </summary>
        public uint? ArraySize { get; }
        public override uint SegmentCount => 3;

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch(index)
            {
                case 0:
                    return Converter.Cast<T>(AxisId);
                case 1:
                    return Converter.Cast<T>(Id);
                case 2:
                    return Converter.Cast<T>(Indexer);
                default:
                    return default(T);
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                case "SystemId":
                    return Converter.Cast<T>(AxisId);
                case nameof(Id):
                    return Converter.Cast<T>(Id);
                case "InstanceId":
                    return Converter.Cast<T>(Indexer);
                default:
                    return default(T);
            }
        }

        protected override int? CompareTo(BaseAddress other)
        {
            if (!(other is EngpXmlParameterArrayAddress otherAddress))
            {
                // Different address type...
                return null;
            }

            // The order is decided by the axis, then the id, then the indexer, the same as for the
            // method address.
            if (AxisId < otherAddress.AxisId) { return -1; }
            if (AxisId > otherAddress.AxisId) { return 1; }

            if (Id < otherAddress.Id) { return -1; }
            if (Id > otherAddress.Id) { return 1; }

            if (Indexer < otherAddress.Indexer) { return -1; }
            if (Indexer > otherAddress.Indexer) { return 1; }

            return 0;
        }

        public override bool Equals(object obj)
        {
            // The as cast yields null for null or for another type, and the conditional turns that
            // null into false.
            EngpXmlParameterArrayAddress other = obj as EngpXmlParameterArrayAddress;
            return other == null
                   ? false
                   : AxisId == other.AxisId
                     && Id == other.Id
                     && Indexer == other.Indexer;
        }
        public override int GetHashCode() => HashCode.Combine(AxisId, Id, Indexer);

        public override string ToString()
        {
            // Uses the same "P" prefix as the parameter address but has no array index, so this
            // address prints as P1.2.3, with three parts.
            return "P" + AxisId.ToString() + "." + Id.ToString() + "." + Indexer.ToString();
        }
    }
}
