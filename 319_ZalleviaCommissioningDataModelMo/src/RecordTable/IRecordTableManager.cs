using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Gives access to the record and transition tables and starts or stops records on the device;
    /// both calls are asynchronous and report success through the bool passed to the callback.
    /// </summary>
    public interface IRecordTableManager : IManager, INeedMessenger, INeedInitialization, IParameterRelatedManager, INeedDataModels, INeedResolveNeedsMethod
    {
        /// <summary>
        /// Gets the record table.
        /// </summary>
        /// <value>
        /// The record table.
        /// </value>
        IRecordTable RecordTable { get; }

        /// <summary>
        /// Gets the transition table.
        /// </summary>
        /// <value>
        /// The transition table.
        /// </value>
        ITransitionTable TransitionTable { get; }

        /// <summary>
        /// Gets the signal group tree.
        /// </summary>
        IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree();

        /// <summary>
        /// Requests to stop the execution of the active record asynchronously.
        /// </summary>
        /// <param name="callback">Callback action.</param>
        void RequestStopAsync(Action<bool> callback);

        /// <summary>
        /// Starts a record asynchronously.
        /// </summary>
        /// <param name="recordIndex">Index of the record.</param>
        /// <param name="callback">Callback action.</param>
        void StartRecordAsync(int recordIndex, Action<bool> callback);
    }
}
