/*
 * Exception type that carries a message, an optional inner exception and, depending on which
 * constructor is used, a GetEngpDeviceReturnCode.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;
using System;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public class OnlineDeviceManagerException : Exception
    {
        #region Properties

        /// <summary>
        /// Null when built by either constructor that takes no return code; it is set only in the
        /// constructor because the property has no setter.
        /// </summary>
        public GetEngpDeviceReturnCode? ReturnCode { get; }

        #endregion Properties

        #region Constructors

        public OnlineDeviceManagerException(string msg) : base(msg) { }

        public OnlineDeviceManagerException(string msg,
            Exception e) : base(msg, e) { }

        public OnlineDeviceManagerException(string msg,
            GetEngpDeviceReturnCode returnCode) : base(msg)
        {
            ReturnCode = returnCode;
        }

        public OnlineDeviceManagerException(string msg,
            GetEngpDeviceReturnCode returnCode,
            Exception e) : base(msg, e)
        {
            ReturnCode = returnCode;
        }

        #endregion Constructors
    }
}
