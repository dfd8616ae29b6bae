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
    public interface ICoDeSysControl
    {
        Zallevia.CoDeSys.Contract.ControlResult InitComponentManager(Zallevia.CoDeSys.Contract.View.ICdsWinFormWrapper winFormWrapper, Zallevia.CoDeSys.Contract.InitParameterSet[] initParameterSets, bool hideSplash);
        Zallevia.CoDeSys.Contract.ControlResult InitEngine();
        Zallevia.CoDeSys.Contract.ControlResult ShutdownEngine();
        Zallevia.CoDeSys.Contract.CoDeSysState State { get; }
        string LastError { get; }
    }
}
