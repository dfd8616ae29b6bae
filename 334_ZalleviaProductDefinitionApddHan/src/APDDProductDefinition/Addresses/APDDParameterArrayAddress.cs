/*
 * Addresses one parameter array by parameter Id and instance, and carries ArraySize along as data.
 * Equality, hashing and ordering all use Id and InstanceId only. Segment access exposes the same
 * two values by index or by key, converted through Converter.Cast. The text form is P, then Id, a
 * dot and InstanceId.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{

    [Serializable()]
    public class APDDParameterArrayAddress : BaseAddress, IParameterArrayAddress
    {
        ///<inheritdoc />
        public uint Id { get; }
        ///<inheritdoc />
        public ushort InstanceId { get; }
        ///<inheritdoc />
        public uint? ArraySize { get; }

        ///<inheritdoc />
        public APDDParameterArrayAddress(uint id, ushort instanceId, uint arraySize)
        {
            Id = id;
            InstanceId = instanceId;
            ArraySize = arraySize;
        }

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {

            // Against a null address this instance is ordered first, by returning -1.
            if (obj is null)
            {
                return -1;
            }

            // Only another APDDParameterArrayAddress is compared by value. Any other address type
            // yields null, so the ordering is left to the base comparison.
            if (obj.GetType() == typeof(APDDParameterArrayAddress))
            {
                // The exact type check also excludes subclasses, so a subclass instance falls
                // through to null as well.
                APDDParameterArrayAddress apddAddress = (APDDParameterArrayAddress)obj;

                // Orders by Id first and uses InstanceId only to break ties, so (3, 9) comes
                // before (4, 0).
                if (Id < apddAddress.Id)
                {
                    return -1;
                }

                if (Id > apddAddress.Id)
                {
                    return 1;
                }

                if (InstanceId < apddAddress.InstanceId)
                {
                    return -1;
                }

                if (InstanceId > apddAddress.InstanceId)
                {
                    return 1;
                }

                return 0;
            }

            return null;
        }

        ///<inheritdoc />
        public override string this[int index] => this.GetSegmentAs<string>(index);
        ///<inheritdoc />
        public override string this[string key] => this.GetSegmentAs<string>(key);
        ///<inheritdoc />
        public override string VisualAddressPrefix => "P";

        public override uint SegmentCount => 2;
        ///<inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            // Index 0 is Id and 1 is InstanceId. Any other index, including a negative one,
            // returns default(T), which is null for string, so the indexer gives null rather than
            // throwing.
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(Id);
                case 1:
                    return Converter.Cast<T>(InstanceId);
                default:
                    return default(T);
            }
        }

        ///<inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            // Keys are matched case-sensitively, so "id" or "ArraySize" return default(T).
            switch (key)
            {
                case "Id":
                    return Converter.Cast<T>(Id);
                case "InstanceId":
                    return Converter.Cast<T>(InstanceId);
                default:
                    return default(T);
            }
        }

        ///<inheritdoc />
        public override bool Equals(object obj)
        {
            // Unlike CompareTo, this uses a type pattern, so a subclass instance with the same Id
            // and InstanceId compares equal.
            return obj is APDDParameterArrayAddress x && Equals(x);
        }

        ///<inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(Id, InstanceId);
        }

        ///<inheritdoc />
        public override string ToString()
        {
            // Example: Id 5 and InstanceId 2 give "P5.2".
            return $"P{Id}.{InstanceId}";
        }

        protected bool Equals(APDDParameterArrayAddress other)
        {
            return Id == other.Id && InstanceId == other.InstanceId;
        }
    }
}
