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
    public interface ICdsObjectMovingEventArgs
    {
        void Cancel(string reason);
        int ProjectHandle { get; }
        global::System.Guid ObjectGuid { get; }
        global::System.Guid OldParentObjectGuid { get; }
        int OldIndex { get; }
        global::System.Guid NewParentObjectGuid { get; }
        int NewIndex { get; }
        bool Canceled { get; }
        string CancelReason { get; }
    }
}
