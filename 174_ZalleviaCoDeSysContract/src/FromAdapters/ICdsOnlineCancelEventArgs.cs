using System;
using System.AddIn.Pipeline;
using System.CodeDom.Compiler;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsOnlineCancelEventArgs
    {
        void Cancel(string reason);
        global::System.Guid ObjectGuid { get; }
        bool Canceled { get; }
        string CancelReason { get; }
    }
}
