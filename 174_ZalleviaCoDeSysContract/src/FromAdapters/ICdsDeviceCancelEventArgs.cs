using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsDeviceCancelEventArgs : Zallevia.CoDeSys.Contract.ICdsDeviceEventArgs, Zallevia.CoDeSys.Contract.ICancelEventArgs, Zallevia.CoDeSys.Contract.ICancelDataEventArgs
    {
        void Cancel(System.String reason);
        System.Int32 ProjectHandle { get; }
        System.Guid ObjectGuid { get; }
        System.Nullable<Zallevia.CoDeSys.Contract.DeviceIdentification> Device { get; }
        System.Boolean Canceled { get; }
        System.String CancelReason { get; }
    }
}
