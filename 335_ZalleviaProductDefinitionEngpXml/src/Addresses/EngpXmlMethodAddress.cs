/*
 * Identifies a method by three numeric segments (axis, id and indexer), set at construction and
 * read by position or by key through GetSegmentAs, which both string indexers forward to.
 * CompareTo, Equals and GetHashCode all use the same three values, so addresses that compare as 0
 * are also equal and hash alike. Only another EngpXmlMethodAddress can be ordered or equal: any
 * other address type gets null from CompareTo and false from Equals.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
    [Serializable]
    public class EngpXmlMethodAddress : BaseAddress, IMethodAddress
    {        
        // The prefix ToString starts with (BaseAddress asks every address for it).
        public override string VisualAddressPrefix => "M";

        public EngpXmlMethodAddress(ushort axisId, uint id, ushort indexer)
        {
            AxisId = axisId;
            Id = id;
            Indexer = indexer;
        }

        public ushort AxisId { get; }
        public uint Id { get; }
        public ushort Indexer { get; }
        public override uint SegmentCount => 3;

        /// <summary>
        /// Both indexers ask for the segment as a string, so a position or key outside the known
        /// set yields default(string), which is null.
        /// </summary>
        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index)
            {
                // Positions follow ToString's order: 0 is the axis, 1 the id and 2 the indexer;
                // index 3 or a negative index falls through to default(T).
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
                // Keys are matched case-sensitively, and the axis answers to "SystemId" and the
                // indexer to "InstanceId", so asking for "AxisId" or "Indexer" returns default(T).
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
            if (!(other is EngpXmlMethodAddress otherAddress))
            {
                // Different address type...
                return null;
            }

            // The fields decide the order in turn, axis first. For M1.5.0 against M1.4.9 the axes
            // tie, Id 5 beats 4, and the result is 1 before Indexer is looked at.
            if (AxisId < otherAddress.AxisId) { return -1; }
            if (AxisId > otherAddress.AxisId) { return 1; }

            if (Id < otherAddress.Id) { return -1; }
            if (Id > otherAddress.Id) { return 1; }

            if (Indexer < otherAddress.Indexer) { return -1; }
            if (Indexer > otherAddress.Indexer) { return 1; }

            return 0; //We are considered equal
        }

        public override bool Equals(object obj)
        {
            if (!(obj is EngpXmlMethodAddress otherAddress))
                return false;

            return Equals(otherAddress);
        }

        private bool Equals(EngpXmlMethodAddress other)
        {
            return AxisId == other.AxisId
                && Id == other.Id
                && Indexer == other.Indexer;
        }

        public override int GetHashCode() => HashCode.Combine(AxisId, Id, Indexer);
        public override string ToString()
        {
            return $"M{AxisId}.{Id}.{Indexer}";
        }
    }
}
