using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration
{
    /// <summary>
    /// Denotes the different errors that interact with the trace signal configuration.
    /// </summary>
    public enum TraceConfigurationManagerSignalErrorType
    {
        /// <summary>
        /// Zero means no error; other values explain why IsTraceSignalConfigurationValid is false.
        /// </summary>
        None = 0,
        DataSetElementsCountNotEqual,
        NoTraceSignalsAvailable,
        TraceSignalParametersMissing,

        /// <summary>
        /// The maximum count of trace channels is zero, so no channel can be configured.
        /// </summary>
        MaxCountGreaterThanZero
    }

    /// <summary>
    /// Denotes the different errors that interact with the trace trigger configuration.
    /// </summary>
    public enum TraceConfigurationManagerTriggerErrorType
    {
        None = 0,
        TraceTriggerParametersMissing
    }

    /// <summary>
    /// Owns the ordered list of trace channels, which MaxCount limits, and the rules on safety
    /// signals.
    /// </summary>
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface ITraceConfigurationManager : IManager, IDisposable, INeedMessenger, INeedInitialization, INeedDataModels, INeedOnlineState, INotifyPropertyChanged
    {
        /// <summary>
        /// The upper limit on how many channels TraceChannelsList may hold.
        /// </summary>
        ushort MaxCount { get; }

        IReadOnlyList<ITraceChannelRow> TraceChannelsList { get; }

        TraceConfigurationManagerSignalErrorType TraceConfigurationManagerSignalErrorType { get; }

        bool IsTraceSignalConfigurationValid { get; }

        /// <summary>
        /// Gets or sets if the controller allows the input of signals from the safety category.
        /// <remarks>
        /// This should only be modified by the CoreDataModellPlug.
        /// </remarks>
        /// </summary>
        bool AllowSafetySignals { get; }

        /// <summary>
        /// HasTooManySafetySignals becomes true once the number of safety channels goes above this
        /// limit.
        /// </summary>
        ushort MaxAllowedSafetySignalCount { get; }

        bool HasTooManySafetySignals { get; }

        /// <summary>
        /// Raised when rows are added or removed; changes to IsChecked raise
        /// TraceChannelsListActiveFlagsChanged instead.
        /// </summary>
        event System.EventHandler TraceChannelsListChanged;

        event System.EventHandler TraceChannelsListActiveFlagsChanged;

        /// <summary>
        /// Adds or updates a trace channel.
        /// </summary>
        /// <param name="newTraceChannelRow"></param>
        /// <returns>True if the trace channel was added or updated, otherwise False</returns>
        bool AddOrUpdateTraceChannel(ITraceChannelRow newTraceChannelRow);

        /// <summary>
        /// Returns false when the row is not in the list.
        /// </summary>
        bool RemoveTraceChannel(ITraceChannelRow traceChannelRowRemove);

        /// <summary>
        /// When dataRowId is null the implementation picks the channel ID; the row is not added
        /// until AddOrUpdateTraceChannel is called.
        /// </summary>
        ITraceChannelRow CreateNewTraceChannel(uint? dataRowId = null);

        void DeleteAllTraceChannels();

        IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree();
    }
}
