/*
 * Contract for the manager of watched signals. It has a read-only collection of selected value
 * signals, a limit on their count, bulk and single-signal updates, membership tests and a signal
 * group tree for choosing signals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IWatchListManager : IManager, IDisposable, INeedMessenger, INeedInitialization, INeedDataModels, INeedDataModelManager
    {
        event System.EventHandler WatchListParametersChanged;

        IReadOnlyCollection<IValueSignal> SelectedSignals { get; }

        IEnumerable<IAddress> BitFormatValuesAddresses { get; }

        bool IsMaxReached { get; }

        uint MaxWatchListParametersCount { get; }

        /// <summary>
        /// Takes a whole set of signals, unlike the add and remove methods, which take a single
        /// signal.
        /// </summary>
        void UpdateWatchedSignals(IEnumerable<IValueSignal> signals);

        void AddWatchedParameter(IValueSignal signal);

        void RemoveWatchedParameter(IValueSignal signal);

        bool Contains(IValueSignal signal);

        /// <summary>
        /// Tests membership by data model and address, so no IValueSignal object is needed.
        /// </summary>
        bool Contains(IDataModel dataModel, IAddress address);

        IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree();
        void ResetWatchedParametersToDefault();
    }
}
