/*
 * A disposable, read-only list of signals that raises ItemsChanged when its items change.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals
{
    public interface ISignalGroupList : IDisposable
    {
        event EventHandler ItemsChanged;
        bool ShowComponents { get; }
        IReadOnlyList<ISignal> Items { get; }
    }
}
