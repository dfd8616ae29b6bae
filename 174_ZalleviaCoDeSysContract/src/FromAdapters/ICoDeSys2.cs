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
    public interface ICoDeSys2
    {
        Zallevia.CoDeSys.Contract.ICdsPackageEngine PackageEngine { get; }
        Zallevia.CoDeSys.Contract.CoDeSysState State { get; }
        Zallevia.CoDeSys.Contract.View.ICdsFrame Frame { get; }
        Zallevia.CoDeSys.Contract.IWorkspaceManager WorkspaceManager { get; }
        Zallevia.CoDeSys.Contract.ICdsProjectManager ProjectManager { get; }
        Zallevia.CoDeSys.Contract.ICdsOnlineManager OnlineManager { get; }
        Zallevia.CoDeSys.Contract.ICdsDeviceRepository DeviceRepository { get; }
        Zallevia.CoDeSys.Contract.Command.ICdsCommandManager CommandManager { get; }
        IEventSource<ICoDeSys,string> ActionReported { get; }
    }
}
