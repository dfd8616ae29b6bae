/*
 * Identifies one channel instance inside a channel group of an APDD definition by three numbers:
 * channel group id, channel id and instance. Those three numbers drive every identity operation:
 * ordering compares them group first, then channel, then instance, while Equals, GetHashCode and
 * ToString use exactly the same three. The group name, channel name and path travel along for
 * GetSegmentName and GetPath but never affect ordering or equality. Segments can be read by
 * position 0 to 2 or by key, and both routes return default for anything they do not know.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses
{
    /// <summary>
    /// Address of a channel in APDD definition.
    /// </summary>
    [Serializable]
    public class APDDChannelComponentAddress : APDDBaseComponentAddress, IComponentAddress
    {
        /// <summary>
        /// Display path handed back unchanged by GetPath; it takes no part in ordering, equality or
        /// hashing.
        /// </summary>
        private readonly LocalizedString _path;

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="path">
        /// Path to this channel.
        /// </param>
        /// <param name="channelGroupId">
        /// Unique ID of channel group in APDD definition.
        /// </param>
        /// <param name="channelGroupName">
        /// Name of channel group.
        /// </param>
        /// <param name="channelId">
        /// Unique id of channel in APDD definition.
        /// </param>
        /// <param name="channelName">
        /// Name of channel.
        /// </param>
        /// <param name="channelInstance">
        /// Instance of channel in APDD definition.
        /// </param>
        public APDDChannelComponentAddress(LocalizedString path, uint channelGroupId, LocalizedString channelGroupName, uint channelId, LocalizedString channelName, ushort channelInstance)
        {
            // All state is set once here and exposed read-only, so the hash code stays stable for
            // the life of the instance.
            _path = path;
            ChannelGroupId = channelGroupId;
            ChannelGroupName = channelGroupName;
            ChannelId = channelId;
            ChannelName = channelName;
            ChannelInstance = channelInstance;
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
        /// Unique id of channel in APDD definition.
        /// </summary>
        public uint ChannelId { get; }

        /// <summary>
        /// Name of channel.
        /// </summary>
        public LocalizedString ChannelName { get; }

        /// <summary>
        /// Instance of channel in APDD definition.
        /// </summary>
        public ushort ChannelInstance { get; }

        /// <inheritdoc />
        public override string VisualAddressPrefix => "C";

        /// <summary>
        /// The three segments are group id, channel id and instance, matching the cases 0 to 2
        /// handled by GetSegmentAs and GetSegmentName.
        /// </summary>
        public override uint SegmentCount => 3;

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            // Null or any unrelated address type yields null instead of an order, because only two
            // channel addresses can be ranked against each other.
            if (!(obj is APDDChannelComponentAddress apddChannelComponentAddress))
            {
                return null;
            }

            // Lexicographic order, most significant part first: C1.9.0 sorts before C2.0.0 because
            // the group id decides before the channel id is ever looked at.
            if (ChannelGroupId < apddChannelComponentAddress.ChannelGroupId)
            {
                return -1;
            }

            if (ChannelGroupId > apddChannelComponentAddress.ChannelGroupId)
            {
                return 1;
            }

            if (ChannelId < apddChannelComponentAddress.ChannelId)
            {
                return -1;
            }

            if (ChannelId > apddChannelComponentAddress.ChannelId)
            {
                return 1;
            }

            // The instance is compared only once group and channel ids are equal, so C1.2.0 comes
            // before C1.2.1.
            if (ChannelInstance < apddChannelComponentAddress.ChannelInstance)
            {
                return -1;
            }

            if (ChannelInstance > apddChannelComponentAddress.ChannelInstance)
            {
                return 1;
            }

            // All three ids match; the names and the path are ignored, so two addresses that
            // differ only in naming compare as equal.
            return 0;
        }

        /// <inheritdoc />
        public override string this[int index] => GetSegmentAs<string>(index);

        /// <inheritdoc />
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            // Position order is group id, channel id, instance, the same order used by CompareTo
            // and ToString.
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(ChannelGroupId);
                case 1:
                    return Converter.Cast<T>(ChannelId);
                case 2:
                    return Converter.Cast<T>(ChannelInstance);
                default:
                    // Any index outside 0 to 2, including negative values, returns default for T
                    // rather than throwing.
                    return default;
            }
        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            // Keys are matched exactly and case-sensitively; an unknown key falls through to
            // default.
            switch (key)
            {
                case nameof(ChannelGroupId):
                    return Converter.Cast<T>(ChannelGroupId);
                case nameof(ChannelId):
                    return Converter.Cast<T>(ChannelId);
                // The instance segment uses the key "InstanceId", not the property name
                // ChannelInstance, so a lookup by nameof(ChannelInstance) returns default.
                case "InstanceId":
                    return Converter.Cast<T>(ChannelInstance);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(int index)
        {
            // Gives the display name for the same positions that GetSegmentAs uses.
            switch (index)
            {
                case 0:
                    return ChannelGroupName;
                case 1:
                    return ChannelName;
                case 2:
                    // An instance has no stored name, so its number in decimal text is turned into
                    // a LocalizedString; instance 3 becomes "3".
                    return (LocalizedString)ChannelInstance.ToString();
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(string key)
        {
            // Uses the same keys as GetSegmentAs(string), including "InstanceId" for the instance.
            switch (key)
            {
                case nameof(ChannelGroupId):
                    return ChannelGroupName;
                case nameof(ChannelId):
                    return ChannelName;
                case "InstanceId":
                    return (LocalizedString)ChannelInstance.ToString();
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public LocalizedString GetPath()
        {
            // Returns the path exactly as passed to the constructor.
            return _path;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // Null or an object of another type is never equal; a subclass instance passes this
            // check because `is` accepts derived types.
            if (!(obj is APDDChannelComponentAddress apddChannelComponentAddress))
            {
                return false;
            }

            // Only the three ids are compared, and the values are compared rather than references;
            // the path and names do not matter.
            return Equals(ChannelGroupId, apddChannelComponentAddress.ChannelGroupId) &&
                   Equals(ChannelId, apddChannelComponentAddress.ChannelId) &&
                   Equals(ChannelInstance, apddChannelComponentAddress.ChannelInstance);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes exactly the fields compared in Equals, so equal addresses always produce
            // equal hash codes.
            return HashCode.Combine(
                                    ChannelGroupId,
                                    ChannelId,
                                    ChannelInstance);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Group 2, channel 5, instance 1 produces "C2.5.1"; the leading C matches
            // VisualAddressPrefix.
            return $"C{ChannelGroupId}.{ChannelId}.{ChannelInstance}";
        }
    }
}
