using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.Reflection;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsDeviceRepositoryCancelEventArgs : Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryEventArgs, Zallevia.CoDeSys.Contract.ICancelEventArgs, Zallevia.CoDeSys.Contract.ICancelDataEventArgs
    {
        void Cancel(String reason);
        DeviceIdentification DeviceIdentification { get; }
        Boolean Canceled { get; }
        System.String CancelReason { get; }
    }
}
