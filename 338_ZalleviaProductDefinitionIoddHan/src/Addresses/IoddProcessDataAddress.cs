/*
 * Identifies a process data set by its string id, with no visual prefix, so the text form is the
 * id itself. Ordering is ordinal and case-sensitive, and equality and hashing use the same exact
 * string, so the two stay consistent. The class is sealed, and the one segment is read at index 0
 * or under the key Id.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.Addresses
{
    public sealed class IoddProcessDataAddress : BaseAddress, IProcessDataAddress
    {
        public IoddProcessDataAddress(string processDataId)
        {
            ProcessDataId = processDataId;
        }

        public string ProcessDataId { get; }

        public override string VisualAddressPrefix => string.Empty;

        public override uint SegmentCount => 1u;

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index) {
                case 0:
                    return Converter.Cast<T>(ProcessDataId);
                default:
                    return default;
            }
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key) {
                case "Id":
                    return Converter.Cast<T>(ProcessDataId);
                default:
                    return default;
            }
        }

        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is IoddProcessDataAddress otherAddress)) return null;
            // Ordinal comparison goes by character codes: "B" sorts before "a" because 66 is less
            // than 97, and a null id sorts before any non-null one.
            return string.CompareOrdinal(ProcessDataId, otherAddress.ProcessDataId);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IoddProcessDataAddress other))
                return false;

            return Equals(other);
        }

        private bool Equals(IoddProcessDataAddress other)
        {
            // Case-sensitive and ordinal; two null ids count as equal.
            return string.Equals(ProcessDataId, other.ProcessDataId);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(ProcessDataId);
        }

        public override string ToString()
        {
            return ProcessDataId;
        }
    }
}
