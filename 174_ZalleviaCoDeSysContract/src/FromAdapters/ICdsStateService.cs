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
    public interface ICdsStateService
    {
        System.Threading.Tasks.Task<Zallevia.CoDeSys.Contract.CoDeSysState> WaitStateAsync(Zallevia.CoDeSys.Contract.CoDeSysState minState, System.Threading.CancellationToken ct);
        Zallevia.CoDeSys.Contract.CoDeSysState State { get; }
        IEventSource<ICdsStateService,CoDeSysState> StateChanged { get; }
    }
}
