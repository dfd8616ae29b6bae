using System;
using System.Collections.Generic;

namespace Zallevia.MyProjects.Facade
{
    /// <summary>
    /// Struct model for firmware information.
    /// </summary> 
    public struct FirmwareResult
    {
        /// <summary>
        /// Initialize new struct.
        /// </summary>
        /// <param name="conclusion">Conclusion result of request</param>
        /// <param name="firmwares">Information about all available firmwares matching the request</param>
        /// <param name="innerException">Inner exception in case request failed</param>
        public FirmwareResult(FirmwareConclusion conclusion, List<FirmwareModel> firmwares, Exception innerException)
        {
            // Firmwares may be null, for example when the request failed.
            Conclusion = conclusion;
            Firmwares = firmwares;
            InnerException = innerException;
        }
        /// <summary>
        /// Conclusion result of request
        /// </summary>
        public FirmwareConclusion Conclusion { get; }
        /// <summary>
        /// Information about all available firmwares matching the request
        /// </summary>
        public List<FirmwareModel> Firmwares { get; }
        /// <summary>
        /// Exception in case request failed
        /// </summary>
        public Exception InnerException { get; }

        /// <summary>
        /// Enumeration of possible firmware operation results.
        /// </summary>
        [Flags]
        public enum FirmwareConclusion
        {
            /// <summary>
            /// Remote Firmware host is not reachable.
            /// </summary>
            NotReachable = 0,
            /// <summary>
            /// Some error on this side.
            /// </summary>
            Error = 1,
            /// <summary>
            /// Operation was successful.
            /// </summary>
            Success = 2,
            /// <summary>
            /// Server side request abort due to local timeout.
            /// </summary>
            ClientTimeout = 4,
            /// <summary>
            /// Server response timeout.
            /// </summary>
            ServerTimeout = 8,
            /// <summary>
            /// Operation was canceled by user.
            /// </summary>
            Canceled = 16
        }
    }
}
