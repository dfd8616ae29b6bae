/*
 * Identifies a value parsed out of process data by four segments: channel group, channel, channel
 * instance and an instance within the parsed data. Segments can be read by position 0 to 3 or by
 * the four key constants, and both routes go through Converter.Cast to the requested type.
 * Equality and hashing use all four fields. Ordering compares them in the same sequence, so
 * addresses sort by group, then channel, then instance, then parsed instance. ToString writes them
 * as "PP" followed by the four numbers joined with dots.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class ParsedProcessDataAddress : BaseAddress
    {
        /// <summary>
        /// Keys accepted by the string indexer and by GetSegmentAs(string). Each maps to the
        /// segment at the matching position in GetSegmentAs(int).
        /// </summary>
        public const string ChannelGroupIdKey = "ChannelGroupId";

        public const string ChannelIdKey = "ChannelId";

        public const string ChannelInstanceIdKey = "ChannelInstanceId";

        public const string InstanceIdKey = "InstanceId";

        private readonly uint _channelGroupId;

        private readonly uint _channelId;

        /// <summary>
        /// Stored as ushort, while the other three segments are uint.
        /// </summary>
        private readonly ushort _channelInstance;

        private readonly uint _parsedProcessDataInstance;

        public ParsedProcessDataAddress(uint channelGroupId, uint channelId, ushort channelInstance, uint parsedProcessDataInstance)
        {
            _channelGroupId = channelGroupId;
            _channelId = channelId;
            _channelInstance = channelInstance;
            _parsedProcessDataInstance = parsedProcessDataInstance;
        }
        public override string VisualAddressPrefix => "C";

        /// <summary>
        /// Both indexers return the segment as a string, and null for an unknown index or key,
        /// which comes from default.
        /// </summary>
        public override string this[int index] => GetSegmentAs<string>(index);
        
        public override string this[string key] => GetSegmentAs<string>(key);

        /// <summary>
        /// Positions 0 to 3 follow the constructor's argument order. Any other index, negative ones
        /// included, returns default(T) instead of throwing.
        /// </summary>
        public override T GetSegmentAs<T>(int index)
        {
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(_channelGroupId);
                case 1:
                    return Converter.Cast<T>(_channelId);
                case 2:
                    return Converter.Cast<T>(_channelInstance);
                case 3:
                    return Converter.Cast<T>(_parsedProcessDataInstance);
                default:
                    return default;
            }
        }

        /// <summary>
        /// Uses the same mapping as the positional overload. An unmatched key, null included,
        /// returns default(T).
        /// </summary>
        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                case ChannelGroupIdKey:
                    return Converter.Cast<T>(_channelGroupId);
                case ChannelIdKey:
                    return Converter.Cast<T>(_channelId);
                case ChannelInstanceIdKey:
                    return Converter.Cast<T>(_channelInstance);
                case InstanceIdKey:
                    return Converter.Cast<T>(_parsedProcessDataInstance);
                default:
                    return default;
            }
        }

        /// <summary>
        /// Fixed at four, matching the positions accepted above.
        /// </summary>
        public override uint SegmentCount => 4;

        /// <summary>
        /// Returns null when the other address is not a ParsedProcessDataAddress. Otherwise the
        /// fields are compared in order and the first difference decides. Example: (1, 1, 0, 2)
        /// against (1, 1, 0, 4) ties on the first three fields and gives -1 from the last.
        /// </summary>
        protected override int? CompareTo(BaseAddress obj)
        {
            if (!(obj is ParsedProcessDataAddress other))
            {
                return null;
            }
            if (_channelGroupId < other._channelGroupId)
            {
                return -1;
            }
            if (_channelGroupId > other._channelGroupId)
            {
                return 1;
            }
            if (_channelId < other._channelId)
            {
                return -1;
            }
            if (_channelId > other._channelId)
            {
                return 1;
            }
            if (_channelInstance < other._channelInstance)
            {
                return -1;
            }
            if (_channelInstance > other._channelInstance)
            {
                return 1;
            }
            if (_parsedProcessDataInstance < other._parsedProcessDataInstance)
            {
                return -1;
            }
            return _parsedProcessDataInstance > other._parsedProcessDataInstance ? 1 : 0;
        }

        /// <summary>
        /// Any object that is not a ParsedProcessDataAddress, null included, is unequal. Two
        /// addresses with the same four values are equal even if they are different instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ParsedProcessDataAddress other))
            {
                return false;
            }
            return EqualityComparer<uint>.Default.Equals(_channelGroupId, other._channelGroupId) && 
                EqualityComparer<uint>.Default.Equals(_channelId, other._channelId) && 
                EqualityComparer<ushort>.Default.Equals(_channelInstance, other._channelInstance) && 
                EqualityComparer<uint>.Default.Equals(_parsedProcessDataInstance, other._parsedProcessDataInstance);
        }

        /// <summary>
        /// Combines the same four fields that Equals compares, so equal addresses get the same
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(_channelGroupId, _channelId, _channelInstance, _parsedProcessDataInstance);
        }

        public override string ToString()
        {
            return $"PP{_channelGroupId}.{_channelId}.{_channelInstance}.{_parsedProcessDataInstance}";
        }
    }
}
