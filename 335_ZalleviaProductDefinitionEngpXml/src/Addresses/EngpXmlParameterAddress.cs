/*
 * Identifies a parameter by four numeric segments: axis, id, indexer and array index, where the
 * array index defaults to 0 in the current constructor. The segments are read by position or by
 * key through GetSegmentAs, and CompareTo, Equals and GetHashCode all use the four values in the
 * same order. TypeString is set only by the obsolete constructor and plays no part in comparison,
 * equality, hashing or ToString, so two addresses that differ only in it are equal.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.EngpXmlHandling.Addresses
{
    [Serializable]
    public class EngpXmlParameterAddress : BaseAddress, IParameterAddress
    {
        // The prefix ToString starts with (BaseAddress asks every address for it).
        public override string VisualAddressPrefix => "P";

        /// <summary>
        /// Stores the type string that is exposed through the obsolete TypeString property; the
        /// four numbers are stored exactly as in the other constructor.
        /// </summary>
        [Obsolete("Use the typeString free constructor instate. Interpreters are still using this constructor for backwards compatibility.", error: false)]
        public EngpXmlParameterAddress(string typeString, ushort axisId, uint id, ushort indexer, ushort arrayIndex)
        {
            TypeString = typeString;
            AxisId = axisId;
            Id = id;
            Indexer = indexer;
            ArrayIndex = arrayIndex;
        }

        /// <summary>
        /// Leaves TypeString null. An address built this way equals one built with the obsolete
        /// constructor from the same four numbers.
        /// </summary>
        public EngpXmlParameterAddress(ushort axisId, uint id, ushort indexer, ushort arrayIndex = 0)
        {
            AxisId = axisId;
            Id = id;
            Indexer = indexer;
            ArrayIndex = arrayIndex;
        }
        [Obsolete("TypeString is not needed. Use parameter.DataTypeDefinition.Name.DefaultValue instate, which is the same when TypeString is not Null.", error: false)]
        public string TypeString { get; }
        public ushort AxisId { get; }
        public uint Id { get; }
        public ushort Indexer { get; }
        public ushort ArrayIndex { get; }
        public override uint SegmentCount => 4;

        protected override int? CompareTo(BaseAddress other)
        {
            if (!(other is EngpXmlParameterAddress otherAddress))
            {
                // Different address type...
                return null;
            }

            if (AxisId < otherAddress.AxisId) { return -1; }
            if (AxisId > otherAddress.AxisId) { return 1; }

            if (Id < otherAddress.Id) { return -1; }
            if (Id > otherAddress.Id) { return 1; }

            if (Indexer < otherAddress.Indexer) { return -1; }
            if (Indexer > otherAddress.Indexer) { return 1; }

            if (ArrayIndex < otherAddress.ArrayIndex) { return -1; }
            if (ArrayIndex > otherAddress.ArrayIndex) { return 1; }

            return 0;
        }        

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(AxisId);
                case 1:
                    return Converter.Cast<T>(Id);
                case 2:
                    return Converter.Cast<T>(Indexer);
                // Position 3 is the array index, which matches SegmentCount 4. Any other position
                // gives default(T), which is null when read through the string indexers.
                case 3:
                    return Converter.Cast<T>(ArrayIndex);
                default:
                    return default(T);
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                // Keys are case-sensitive. The axis and the indexer answer to "SystemId" and
                // "InstanceId", while the id and the array index use their property names.
                case "SystemId":
                    return Converter.Cast<T>(AxisId);
                case nameof(Id):
                    return Converter.Cast<T>(Id);
                case "InstanceId":
                    return Converter.Cast<T>(Indexer);
                case nameof(ArrayIndex):
                    return Converter.Cast<T>(ArrayIndex);
                default:
                    return default(T);
            }
        }


        public override bool Equals(object obj)
        {
            if (!(obj is EngpXmlParameterAddress otherAddress))
                return false;

            return Equals(otherAddress);
        }

        private bool Equals(EngpXmlParameterAddress other)
        {
            return AxisId == other.AxisId
                && Id == other.Id
                && Indexer == other.Indexer
                && ArrayIndex == other.ArrayIndex;
        }

        public override int GetHashCode() => HashCode.Combine(AxisId, Id, Indexer, ArrayIndex);
        public override string ToString()
        {
            return $"P{AxisId}.{Id}.{Indexer}.{ArrayIndex}";
        }
    }
}
