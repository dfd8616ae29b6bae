using System.Linq;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// Contract interface of the CODESYS automation, as its generated adapter implements it.
    /// </summary>
    public interface IClosingEventArgs : Zallevia.CoDeSys.Contract.ICancelEventArgs, Zallevia.CoDeSys.Contract.ICancelDataEventArgs
    {
        void Cancel(string reason);
        bool Canceled { get; }
        string CancelReason { get; }
    }
}
