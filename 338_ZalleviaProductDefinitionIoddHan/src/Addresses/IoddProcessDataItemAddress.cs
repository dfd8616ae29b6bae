/*
 * Identifies a single process data item by its direction and a byte id, with the direction turned
 * into the prefix In, Out or InOut, so id 3 as an input reads In3. Type and Id together drive
 * equality, hashing and ordering, so In3 and Out3 are different addresses. Only Id is exposed as a
 * segment; the direction shows only through the prefix and the Type property.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    public class IoddProcessDataItemAddress : BaseAddress, IProcessDataItemAddress
    {
        public IoddProcessDataItemAddress(ProcessDataItemType type, byte id)
        {
            Type = type;
            Id = id;
        }

        public ProcessDataItemType Type { get; }
        public byte Id { get; }

        /// <summary>
        /// Any enum value other than the three named ones falls back to its own name as the prefix.
        /// </summary>
        public override string VisualAddressPrefix => Type switch
        {
            ProcessDataItemType.Input => "In",
            ProcessDataItemType.Output => "Out",
            ProcessDataItemType.Both => "InOut",
            _ => Type.ToString()
        };

        public override uint SegmentCount => 1;

        /// <summary>
        /// Orders by Id first and falls back to the enum order of Type only when the ids match, so
        /// items with id 2 precede those with id 3 whatever their direction.
        /// </summary>
        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is IoddProcessDataItemAddress otherAddress))
                return null;

            if (Id < otherAddress.Id)
                return -1;

            if (Id > otherAddress.Id)
                return 1;

            return Type.CompareTo(otherAddress.Type);
        }

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index) {
                case 0:
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key) {
                case nameof(Id):
                    return Converter.Cast<T>(Id);
                default:
                    return default;
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IoddProcessDataItemAddress other)) return false;
            return Id.Equals(other.Id) && Type == other.Type;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Id, Type);
        }

        public override string ToString()
        {
            return $"{VisualAddressPrefix}{Id}";
        }
    }
}
