using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    /// <summary>
    /// Address of a channel group parameter group in APDD definition.
    /// </summary>
    [Serializable]
    public class APDDChannelGroupParameterGroupComponentAddress : APDDBaseComponentAddress, IComponentAddress
    {
        private readonly LocalizedString _path;

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="path">
        /// Path to this channel group parameter group.
        /// </param>
        /// <param name="channelGroupId">
        /// Unique ID of channel group in APDD definition.
        /// </param>
        /// <param name="channelGroupName">
        /// Name of channel group.
        /// </param>
        /// <param name="parameterGroupId">
        /// Unique ID of parameter group in APDD definition.
        /// </param>
        /// <param name="parameterGroupName">
        /// Name of parameter group.
        /// </param>
        public APDDChannelGroupParameterGroupComponentAddress(LocalizedString path, uint channelGroupId, LocalizedString channelGroupName, uint parameterGroupId, LocalizedString parameterGroupName)
        {
            _path = path;
            ChannelGroupId = channelGroupId;
            ChannelGroupName = channelGroupName;
            ParameterGroupId = parameterGroupId;
            ParameterGroupName = parameterGroupName;
        }

        /// <summary>
        /// Unique id of channel group in APDD definition.
        /// </summary>
        public uint ChannelGroupId { get; }

        /// <summary>
        /// Name of channel group.
        /// </summary>
        public LocalizedString ChannelGroupName { get; }

        /// <summary>
        /// Unique id of parameter group in APDD definition.
        /// </summary>
        public uint ParameterGroupId { get; }

        /// <summary>
        /// Name of parameter group.
        /// </summary>
        public LocalizedString ParameterGroupName { get; }

        /// <inheritdoc />
        public override string VisualAddressPrefix => "C";

        public override uint SegmentCount => 2;

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is APDDChannelGroupParameterGroupComponentAddress typedAddress))
            {
                return null;
            }

            if (ChannelGroupId < typedAddress.ChannelGroupId)
            {
                return -1;
            }

            if (ChannelGroupId > typedAddress.ChannelGroupId)
            {
                return 1;
            }

            if (ParameterGroupId < typedAddress.ParameterGroupId)
            {
                return -1;
            }

            if (ParameterGroupId > typedAddress.ParameterGroupId)
            {
                return 1;
            }

            return 0;
        }

        /// <inheritdoc />
        public override string this[int index] => GetSegmentAs<string>(index);

        /// <inheritdoc />
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(ChannelGroupId);
                case 1:
                    return Converter.Cast<T>(ParameterGroupId);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                case nameof(ChannelGroupId):
                    return Converter.Cast<T>(ChannelGroupId);
                case "Id":
                    return Converter.Cast<T>(ParameterGroupId);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(int index)
        {
            switch (index)
            {
                case 0:
                    return ChannelGroupName;
                case 1:
                    return ParameterGroupName;
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(string key)
        {
            switch (key)
            {
                case nameof(ChannelGroupId):
                    return ChannelGroupName;
                case "Id":
                    return ParameterGroupName;
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public LocalizedString GetPath()
        {
            return _path;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is APDDChannelGroupParameterGroupComponentAddress apddChannelGroupComponentParameterGroupAddress))
            {
                return false;
            }

            return Equals(ChannelGroupId, apddChannelGroupComponentParameterGroupAddress.ChannelGroupId) &&
                   Equals(ParameterGroupId, apddChannelGroupComponentParameterGroupAddress.ParameterGroupId);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(
                                    ChannelGroupId,
                                    ParameterGroupId);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return $"C{ChannelGroupId}.{ParameterGroupId}";
        }
    }
}
