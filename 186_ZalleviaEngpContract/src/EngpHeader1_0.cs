namespace Zallevia.Engp.Contract
{
    using System;

    /// <summary>
    ///     EngpHeader in protocol version 1.0
    /// </summary>
    [Serializable]
    public struct EngpHeader1_0
    {
        /// <summary>
        ///     Retrieves the version of the EtherNet/IP group protocol in use.
        /// </summary>
        public EngpVersion VersionInfo { get; set; }

        /// <summary>
        ///     Retrieves the package direction (request / response).
        /// </summary>
        public EngpState State { get; set; }

        /// <summary>
        ///     Retrieves the acknowledge code for this package
        /// </summary>
        public EngpAck AckCode { get; set; }

        /// <summary>
        ///     Retrieves the package id.
        /// </summary>
        public uint PackageId { get; set; }

        /// <summary>
        ///     Retrieves the method data length in bytes.
        /// </summary>
        public uint MethodDataLength { get; set; }

        /// <summary>
        ///     Retrieves the method address.
        /// </summary>
        public EngpMethodAddress MethodAddress { get; set; }

        /// <summary>
        ///     Retrieves the number of following header blocks (0-x).
        /// </summary>
        /// <remarks>
        ///     Sending 0 block count on a request to the device could lead to response error code 1005 (invalid block count).
        ///     Sending a request header with block count 0 also include a request payload of 0 bytes!!
        /// </remarks>
        public uint BlockCount { get; set; }
    }
}
