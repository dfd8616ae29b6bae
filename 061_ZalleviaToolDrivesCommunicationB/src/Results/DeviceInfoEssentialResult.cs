/*
 * Holds a device's NocCode and PartNumber, together with the return code and error text of the
 * query that fetched them.
 */
using System;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class DeviceInfoEssentialResult : IDeviceInfoEssentialResult
    {
        /// <summary>
        /// Starts as DD_INVALID with an empty message; NocCode and PartNumber stay null until
        /// assigned.
        /// </summary>
        public DeviceInfoEssentialResult()
        {
            ReturnCode = MethodReturnCode.DD_INVALID;
            ErrorMessage = String.Empty;
        }

        public MethodReturnCode ReturnCode
        {
            get;
            set;
        }

        public String ErrorMessage
        {
            get;
            set;
        }

        public String NocCode { get; set; }

        public String PartNumber { get; set; }
    }
}
