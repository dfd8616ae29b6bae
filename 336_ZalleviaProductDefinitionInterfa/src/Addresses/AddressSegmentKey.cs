namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    /// <summary>
    ///     Contains const strings to name address keys. The keys can be used to get specific address segments of an
    ///     IAddress instance.
    /// </summary>
    public static class AddressSegmentKey
    {
        /// <summary>
        /// Key of system ID address segment.
        /// </summary>
        public const string SystemId = "SystemId";

        /// <summary>
        ///     Key of ID address segment
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        ///     Key of instance ID address segment
        /// </summary>
        public const string InstanceId = "InstanceId";

        /// <summary>
        ///     Key of sub id address segment
        /// </summary>
        public const string SubId = "SubId";

        /// <summary>
        ///     Key of array index address segment.
        /// </summary>
        public const string ArrayIndex = "ArrayIndex";

        /// <summary>
        ///     Contains address keys for IApddParameterAddress and IApddMethodAddress
        /// </summary>
        public static class ApddAddressSegmentKey
        {
            /// <summary>
            ///     Key of channel group ID address segment of an IApddParameterAddress or IApddMethodAddress
            /// </summary>
            public const string ChannelGroupId = "ChannelGroupId";

            /// <summary>
            ///     Key of channel ID address segment of an IApddParameterAddress or IApddMethodAddress
            /// </summary>
            public const string ChannelId = "ChannelId";
        }

        /// <summary>
        ///     Contains address keys for IInternalParameterAddress
        /// </summary>
        public static class InternalParameterAddressSegmentKey
        {
            /// <summary>
            ///     Key of appendix of an IInternalParameterAddress
            /// </summary>
            public const string Appendix = "Appendix";
        }
    }
}
