using System;
using System.AddIn.Pipeline;
using System.Linq;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface ICdsObjectCancelEventArgs
    {
        void Cancel(string reason);
        int ProjectHandle { get; }
        System.Guid ObjectGuid { get; }
        int Index { get; }
        bool Canceled { get; }
        string CancelReason { get; }
    }
}
