/*
 * Declares marshalling of a delegate call, with optional arguments and an async flag, plus a check
 * for whether marshalling is needed.
 */
using System;

namespace Zallevia.Scan.Interfaces
{
    public delegate void VoidMethodInvoker();

    public interface IDispatcher
    {
        void Invoke(Delegate method);
        void Invoke(Delegate method, bool async);
        void Invoke(Delegate method, object[] args);
        void Invoke(Delegate method, object[] args, bool async);

        bool InvokeRequired { get; }
    }
}
