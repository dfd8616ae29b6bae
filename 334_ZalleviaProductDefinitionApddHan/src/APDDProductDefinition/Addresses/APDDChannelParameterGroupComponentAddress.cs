/*
 * Identifies a parameter group that belongs to one channel instance in an APDD definition, using
 * four numbers: channel group id, channel id, channel instance and parameter group id. The same
 * four numbers, always in that order, drive the ordering in CompareTo, the positions in
 * GetSegmentAs and GetSegmentName, and the text produced by ToString. Equals and GetHashCode use
 * these four numbers as well and nothing else. The path and the three display names are carried
 * along only so that GetPath and GetSegmentName can return them. Lookups by index or by key return
 * default for anything they do not recognise, so callers get no exception for a bad segment.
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
    /// Address of a channel parameter group in APDD definition.
    /// </summary>
    [Serializable]
    public class APDDChannelParameterGroupComponentAddress : APDDBaseComponentAddress, IComponentAddress
    {
        /// <summary>
        /// Display path returned unchanged by GetPath; it is not part of identity, ordering or
        /// hashing.
        /// </summary>
        private readonly LocalizedString _path;

        /// <summary>
        /// Create a new instance of this class.
        /// </summary>
        /// <param name="path">
        /// Path to this channel parameter group.
        /// </param>
        /// <param name="channelGroupId">
        /// Unique ID of channel group in APDD definition.
        /// </param>
        /// <param name="channelGroupName">
        /// Name of channel group.
        /// </param>
        /// <param name="channelId">
        /// Unique ID of channel in APDD definition.
        /// </param>
        /// <param name="channelName">
        /// Name of channel.
        /// </param>
        /// <param name="channelInstance">
        /// Instance of channel.
        /// </param>
        /// <param name="parameterGroupId">
        /// Unique ID of parameter group in APDD definition.
        /// </param>
        /// <param name="parameterGroupName">
        /// Name of parameter group.
        /// </param>
        public APDDChannelParameterGroupComponentAddress(LocalizedString path, uint channelGroupId, LocalizedString channelGroupName, uint channelId, LocalizedString channelName, ushort channelInstance, uint parameterGroupId, LocalizedString parameterGroupName)
        {
            // Every value is assigned once here and then only read, so equality and the hash code
            // cannot change after construction.
            _path = path;
            ChannelGroupId = channelGroupId;
            ChannelGroupName = channelGroupName;
            ChannelId = channelId;
            ChannelName = channelName;
            ChannelInstance = channelInstance;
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
        /// Unique id of channel in APDD definition.
        /// </summary>
        public uint ChannelId { get; }

        /// <summary>
        /// Name of channel.
        /// </summary>
        public LocalizedString ChannelName { get; }

        /// <summary>
        /// Instance of channel.
        /// </summary>
        public ushort ChannelInstance { get; }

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

        /// <summary>
        /// Four segments: the three that make up the channel address plus the parameter group id,
        /// matching cases 0 to 3 below.
        /// </summary>
        public override uint SegmentCount => 4;

        /// <inheritdoc />
        protected override int? CompareTo(BaseAddress obj)
        {
            // Null or any other address type gives null rather than an order, since only addresses
            // of this type can be ranked against each other.
            if (!(obj is APDDChannelParameterGroupComponentAddress apddChannelParameterGroupComponentAddress))
            {
                return null;
            }

            if (ChannelGroupId < apddChannelParameterGroupComponentAddress.ChannelGroupId)
            {
                return -1;
            }

            if (ChannelGroupId > apddChannelParameterGroupComponentAddress.ChannelGroupId)
            {
                return 1;
            }

            if (ChannelId < apddChannelParameterGroupComponentAddress.ChannelId)
            {
                return -1;
            }

            if (ChannelId > apddChannelParameterGroupComponentAddress.ChannelId)
            {
                return 1;
            }

            if (ChannelInstance < apddChannelParameterGroupComponentAddress.ChannelInstance)
            {
                return -1;
            }

            if (ChannelInstance > apddChannelParameterGroupComponentAddress.ChannelInstance)
            {
                return 1;
            }

            if (ParameterGroupId < apddChannelParameterGroupComponentAddress.ParameterGroupId)
            {
                return -1;
            }

            if (ParameterGroupId > apddChannelParameterGroupComponentAddress.ParameterGroupId)
            {
                return 1;
            }

            // All four ids match; the names and the path are never consulted.
            return 0;
        }

        /// <inheritdoc />
        public override string this[int index] => GetSegmentAs<string>(index);

        /// <inheritdoc />
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <inheritdoc />
        public override T GetSegmentAs<T>(int index)
        {
            // Positions 0 to 2 follow the same layout as a channel address, and position 3 adds
            // the parameter group.
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(ChannelGroupId);
                case 1:
                    return Converter.Cast<T>(ChannelId);
                case 2:
                    return Converter.Cast<T>(ChannelInstance);
                case 3:
                    return Converter.Cast<T>(ParameterGroupId);
                default:
                    // Any other index, negative ones included, returns default for T instead of
                    // throwing.
                    return default;
            }
        }

        /// <inheritdoc />
        public override T GetSegmentAs<T>(string key)
        {
            // Keys are matched exactly and case-sensitively.
            switch (key)
            {
                case nameof(ChannelGroupId):
                    return Converter.Cast<T>(ChannelGroupId);
                case nameof(ChannelId):
                    return Converter.Cast<T>(ChannelId);
                // The instance uses the key "InstanceId" rather than its property name, so
                // nameof(ChannelInstance) does not match any case.
                case "InstanceId":
                    return Converter.Cast<T>(ChannelInstance);
                // The parameter group id answers to the plain key "Id", not to
                // nameof(ParameterGroupId).
                case "Id":
                    return Converter.Cast<T>(ParameterGroupId);
                default:
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(int index)
        {
            // Returns display names for the same positions that GetSegmentAs uses.
            switch (index)
            {
                case 0:
                    return ChannelGroupName;
                case 1:
                    return ChannelName;
                case 2:
                    // No name is stored for an instance, so its number in decimal text is used;
                    // instance 2 becomes "2".
                    return (LocalizedString)ChannelInstance.ToString();
                case 3:
                    return ParameterGroupName;
                default:
                    // An unknown index returns default rather than a name.
                    return default;
            }
        }

        /// <inheritdoc />
        public override LocalizedString GetSegmentName(string key)
        {
            // Uses the same key set as GetSegmentAs(string): the two id property names,
            // "InstanceId" and "Id".
            switch (key)
            {
                case nameof(ChannelGroupId):
                    return ChannelGroupName;
                case nameof(ChannelId):
                    return ChannelName;
                case "InstanceId":
                    return (LocalizedString)ChannelInstance.ToString();
                case "Id":
                    return ParameterGroupName;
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
            // Null or an object of another type is never equal; instances of derived types still
            // pass this type test.
            if (!(obj is APDDChannelParameterGroupComponentAddress apddChannelParameterGroupComponentAddress))
            {
                return false;
            }

            // Compares the four ids by value; two addresses with different names or paths but the
            // same ids are equal.
            return Equals(ChannelGroupId, apddChannelParameterGroupComponentAddress.ChannelGroupId) &&
                   Equals(ChannelId, apddChannelParameterGroupComponentAddress.ChannelId) &&
                   Equals(ChannelInstance, apddChannelParameterGroupComponentAddress.ChannelInstance) &&
                   Equals(ParameterGroupId, apddChannelParameterGroupComponentAddress.ParameterGroupId);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes exactly the four fields used in Equals, which keeps equal instances on equal
            // hash codes.
            return HashCode.Combine(
                                    ChannelGroupId,
                                    ChannelId,
                                    ChannelInstance,
                                    ParameterGroupId);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return $"C{ChannelGroupId}.{ChannelId}.{ChannelInstance}.{ParameterGroupId}";
        }
    }
}
