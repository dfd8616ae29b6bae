namespace Zallevia.Engp.Contract
{
    using System;

    /// <summary>
    ///     Defines the response error codes to the ENGP layer.
    /// </summary>
    [Serializable]
    public enum EngpAck : byte
    {
        /// <summary>
        ///     No error.
        /// </summary>
        NoError = 0,

        /// <summary>
        ///     An unknown error has occurred.
        /// </summary>
        UnknownError = 1,

        /// <summary>
        ///     ENGP State has not been plausible.
        /// </summary>
        InvalidState = 2,

        /// <summary>
        ///     ENGP length has not been plausible.
        /// </summary>
        InvalidLength = 3,

        /// <summary>
        ///     ENGP method address has not been plausible
        /// </summary>
        InvalidMethodAddress = 4,

        /// <summary>
        ///     ENGP block count has not been plausible
        /// </summary>
        InvalidBlockCount = 5,

        /// <summary>
        ///     ENGP request is invalid (i.e. not a number, not in range ...).
        /// </summary>
        InvalidRequest = 6,

        /// <summary>
        ///     ENGP request has not been valid
        /// </summary>
        InvalidData = 7,

        /// <summary>
        ///     ENGP version incompatibility
        /// </summary>
        InvalidProtocolVersion = 8,

        /// <summary>
        ///     ENGP package ID invalid
        /// </summary>
        InvalidPackageId = 9,

        /// <summary>
        ///     Session expired
        /// </summary>
        SessionExpired = 10,

        /// <summary>
        ///     Access denied.
        ///     The owner flag was not set while sending a write request to a device, where requests need to be owned.
        /// </summary>
        AccessDenied = 11
    }
}
