using System;

namespace Zallevia.CoDeSys.Contract.Events
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface IOpeningEditorViewEventArgs : global::Zallevia.CoDeSys.Contract.ICancelEventArgs, global::Zallevia.CoDeSys.Contract.ICancelDataEventArgs
    {
        void Cancel(string reason);
        System.Guid ObjectGuid { get; }
        System.Guid WorkspaceInstanceId { get; }
        bool Canceled { get; }
        string CancelReason { get; }
    }
}
