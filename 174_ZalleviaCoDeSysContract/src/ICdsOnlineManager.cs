using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Online control of applications by object Guid. Login, Logout, Start and Stop take several
    /// Guids and report failures in the Errors of ResultVoid rather than by throwing. CanLogin,
    /// IsOnline and SetIpAddress return Result&lt;bool&gt;, so check HasErrors before trusting
    /// Value. SetIpAddress targets a device object Guid, not an application Guid.
    /// </summary>
    public interface ICdsOnlineManager
    {
        /// <summary>
        /// Check if Application can login
        /// </summary>
        /// <param name="applicationObjectGuids">Application Guids.</param>
        Result<bool> CanLogin(Guid[] applicationObjectGuids);

        /// <summary>
        /// Login Application with all devices
        /// </summary>
        /// <param name="applicationObjectGuids">Application Guids.</param>
        /// <returns>Result void</returns>
        ResultVoid Login(params Guid[] applicationObjectGuids);

        /// <summary>
        /// Logout Application with all devices.
        /// </summary>
        /// <param name="applicationObjectGuids">Application Guids.</param>
        /// <returns>Result void</returns>
        ResultVoid Logout(params Guid[] applicationObjectGuids);

        /// <summary>
        /// Start Application.
        /// </summary>
        /// <param name="applicationObjectGuids">Application Guids.</param>
        /// <returns>Result void</returns>
        ResultVoid Start(params Guid[] applicationObjectGuids);

        /// <summary>
        /// Stop Application.
        /// </summary>
        /// <param name="applicationObjectGuids">Application Guids.</param>
        /// <returns>Result void</returns>
        ResultVoid Stop(params Guid[] applicationObjectGuids);

        /// <summary>
        /// Determines whether the application is online.
        /// </summary>
        /// <param name="applicationObjectGuid">Application Guid.</param>
        Result<bool> IsOnline(Guid applicationObjectGuid);

        /// <summary>
        /// Sets the ip address to a device.
        /// </summary>
        /// <param name="deviceObjectGuid">The device object unique identifier.</param>
        /// <param name="ipAddress">The ip address.</param>
        Result<bool> SetIpAddress(Guid deviceObjectGuid, string ipAddress);
    }
}
