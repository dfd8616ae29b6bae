using System;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Enumerations;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // A trace record view model raises it with the records its remove command concerns, the record lists remove them.

    /// <summary>
    /// Asks the owner of a trace record view model to remove it, all records, or all others.
    /// </summary>
    public class RemoveTraceRecordViewModelEventArgs : EventArgs
    {
        public RemoveTraceRecordViewModelEventArgs(RemoveTraceMode removeTraceMode)
        {
            RemoveTraceMode = removeTraceMode;
        }

        public RemoveTraceMode RemoveTraceMode { get; }
    }
}
