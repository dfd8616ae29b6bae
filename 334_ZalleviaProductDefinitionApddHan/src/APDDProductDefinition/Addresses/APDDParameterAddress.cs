using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    /// <summary>
    /// Describe an address of a parameter of type <see cref="IParameterAddress"/> for an APDD definition.
    /// </summary>
    [Serializable]
    public class APDDParameterAddress : BaseAddress, IParameterAddress
    {
        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="alias">
        /// An alias name.
        /// </param>
        /// <param name="id">
        /// Unique ID of parameter.
        /// </param>
        /// <param name="instanceId">
        /// Instance of parameter.
        /// </param>
        /// <param name="arrayIndex">
        /// Array Index of parameter.
        /// </param>
        public APDDParameterAddress(string alias, uint id, ushort instanceId, ushort arrayIndex = 0)
        {
            Alias = alias;
            Id = id;
            InstanceId = instanceId;
            ArrayIndex = arrayIndex;
        }

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="id">
        /// Unique ID of parameter.
        /// </param>
        /// <param name="instanceId">
        /// Instance of parameter.
        /// </param>
        /// <param name="arrayIndex">
        /// Array index of parameter.
        /// </param>
        public APDDParameterAddress(uint id, ushort instanceId, ushort arrayIndex = 0)
        {
            Id = id;
            InstanceId = instanceId;
            ArrayIndex = arrayIndex;
        }

        /// <summary>
        /// Alias of parameter.
        /// </summary>
        public string Alias { get; }

        /// <summary>
        /// Unique id of parameter in ApddDefinition.
        /// </summary>
        public uint Id { get; }

        /// <summary>
        /// Instance of parameter.
        /// </summary>
        public ushort InstanceId { get; }

        /// <summary>
        /// Array index of parameter.
        /// </summary>
        public ushort ArrayIndex { get; }

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            if (obj == null)
            {
                return -1;
            }

            if (obj.GetType() == typeof(APDDParameterAddress))
            {
                var other = (APDDParameterAddress)obj;

                if (Id < other.Id)
                {
                    return -1;
                }

                if (Id > other.Id)
                {
                    return 1;
                }

                if (InstanceId < other.InstanceId)
                {
                    return -1;
                }

                if (InstanceId > other.InstanceId)
                {
                    return 1;
                }

                if (ArrayIndex < other.ArrayIndex)
                {
                    return -1;
                }

                if (ArrayIndex > other.ArrayIndex)
                {
                    return 1;
                }
            }

            return 0;
        }

        /// <inheritdoc />
        public override string this[int index] => GetSegmentAs<string>(index);

        /// <inheritdoc />
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <inheritdoc />
        public override string VisualAddressPrefix => "P";

        public override uint SegmentCount => 3;

        /// <inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(Id);
                case 1:
                    return Converter.Cast<T>(InstanceId);
                case 2:
                    return Converter.Cast<T>(ArrayIndex);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                case nameof(Id):
                    return Converter.Cast<T>(Id);
                case nameof(InstanceId):
                    return Converter.Cast<T>(InstanceId);
                case nameof(ArrayIndex):
                    return Converter.Cast<T>(ArrayIndex);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is APDDParameterAddress typedObject))
            {
                return false;
            }

            return Equals(typedObject);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(Id, InstanceId, ArrayIndex);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return $"P{Id}.{InstanceId}.{ArrayIndex}";
        }

        /// <summary>
        /// Compares <paramref name="other"/> with self.
        /// </summary>
        /// <param name="other">
        /// Instance to compare.
        /// </param>
        /// <returns>
        /// True if both objects are equivalent, otherwise false.
        /// </returns>
        protected bool Equals(APDDParameterAddress other)
        {
            return Id == other.Id && InstanceId == other.InstanceId && ArrayIndex == other.ArrayIndex;
        }
    }
}
