/*
 * Keeps the trace channel rows with a settable MaxCount and an error state. Rows come from
 * CreateNewTraceChannel and go through AddOrUpdateTraceChannel and RemoveTraceChannel, and Dispose
 * is a plain member, not IDisposable.
 */
using Zallevia.Tool.Drives.Interfaces.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.TraceConfiguration
{
    public interface ITraceConfiguration
    {
        event PropertyChangedEventHandler PropertyChanged;

        event EventHandler TraceChannelsListChanged;
        event EventHandler TraceChannelsListActiveFlagsChanged;

        ushort MaxCount { get; set; }
        IReadOnlyList<ITraceChannelRow> TraceChannelsList { get; }

        TraceConfigurationErrorType TraceConfigurationErrorType { get; }

        bool AddOrUpdateTraceChannel(ITraceChannelRow newTraceChannelRow);

        void Dispose();

        bool RemoveTraceChannel(ITraceChannelRow traceChannelRowRemove);

        ITraceChannelRow CreateNewTraceChannel(uint? dataRowId = null);

        IEnumerable<IToolParameter> GetAllToolParameters();
    }

    /// <summary>
    /// NoError shares 0 with None, so a switch cannot list both as case labels, and Untested is 4.
    /// </summary>
    public enum TraceConfigurationErrorType
    {
        None,
        DataSetElementsCountNotEqual,
        NoTraceSignalsAvailable,
        TraceSignalParametersMissing,
        // Names the UI base (067) reads: NoError is None; Untested until the channels were read
        NoError = None,
        Untested = TraceSignalParametersMissing + 1,
    }
}
