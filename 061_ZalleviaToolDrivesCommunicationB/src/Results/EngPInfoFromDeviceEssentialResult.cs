/*
 * Collects device information strings with the return code and error text of the query. The
 * constructor starts at DD_INVALID, with an empty message and an empty, non-null DeviceInfoList.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class EngPInfoFromDeviceEssentialResult : IEngPInfoFromDeviceEssentialResult
    {
        public EngPInfoFromDeviceEssentialResult()
        {
            ReturnCode = MethodReturnCode.DD_INVALID;
            ErrorMessage = String.Empty;
            DeviceInfoList = new List<String>();
        }


        /// <summary>
        /// The setter can replace the list, and nothing stops it being set to null.
        /// </summary>
        public List<String> DeviceInfoList { get; set; }

        public MethodReturnCode ReturnCode { get; set; }

        public String ErrorMessage { get; set; }
    }
}
