using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsSlotDeviceObject
    {
        void PlugDevice(Zallevia.CoDeSys.Contract.DeviceIdentification deviceIdentification, string name);
        void UnplugDevice();
        Zallevia.CoDeSys.Contract.ICdsDeviceObject GetPluggedDeviceObject();
        string[] GetPossibleInterfacesForPlug();
        bool HasDevice { get; }
    }
}
