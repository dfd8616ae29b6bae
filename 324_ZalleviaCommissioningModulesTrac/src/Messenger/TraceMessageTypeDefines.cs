/*
 * Declares the trace messages as static readonly instances, created once when the class is first
 * used, so every sender and receiver refers to the same object for each message. Each is named
 * with nameof of its own field, so renaming a field renames the message. Payloads are
 * DataMessageArgs of a mode, flag, record, view, graph or channel set; RequestLiveTraceEnabled is
 * instead a bool request type. Every field except ChangeLiveTraceEnabled also passes an array of a
 * trace interface together with IViolateTraceMessengerRules.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger
{
    public static class TraceMessageTypeDefines
    {
        /// <summary>
        /// Carries the new TraceMode, the same data type as the TraceModeChanged event on
        /// ITraceRecordManager.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<TraceMode>> TraceModeChanged =
            new MessageType<DataMessageArgs<TraceMode>>(nameof(TraceModeChanged),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Carries a bool and, unlike the next field, has no member of the same name on
        /// ITraceRecordManager.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> CopyViewPortIfPossibleChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(CopyViewPortIfPossibleChanged),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Shares its name and bool payload with the CopyAndBlockViewPortEditChanged event on
        /// ITraceRecordManager.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> CopyAndBlockViewPortEditChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(CopyAndBlockViewPortEditChanged),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Has the same payload type as TraceRecordRemoved, so only the message instance tells
        /// adding from removing.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecord>> TraceRecordAdded =
            new MessageType<DataMessageArgs<ITraceRecord>>(nameof(TraceRecordAdded),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Multi-record counterpart of TraceRecordAdded, listed with IMultiTraceRecordManager.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IMultiTraceRecord>> MultiTraceRecordAdded =
            new MessageType<DataMessageArgs<IMultiTraceRecord>>(nameof(MultiTraceRecordAdded),
                new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Carries the removed ITraceRecord and is listed with ITraceRecordManager; the multi trace
        /// variant follows under its own name.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecord>> TraceRecordRemoved =
            new MessageType<DataMessageArgs<ITraceRecord>>(nameof(TraceRecordRemoved),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        // TraceRecord related to MultiTraceRecord

        public static readonly IMessageType<DataMessageArgs<ITraceRecord>> TraceRecordRemovedFromMultiTrace =
            new MessageType<DataMessageArgs<ITraceRecord>>(nameof(TraceRecordRemovedFromMultiTrace),
                new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// The payload pairs the multi trace record as key with the trace record as value, the same
        /// two things IMultiTraceRecordManager.AddTraceRecord receives.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<KeyValuePair<IMultiTraceRecord, ITraceRecord>>>
            TraceRecordAddedToMultiTrace =
                new MessageType<DataMessageArgs<KeyValuePair<IMultiTraceRecord, ITraceRecord>>>(
                    nameof(TraceRecordAddedToMultiTrace),
                    new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Carries the removed multi trace record, the argument of RemoveMultiTraceRecord.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IMultiTraceRecord>> MultiTraceRecordRemoved =
            new MessageType<DataMessageArgs<IMultiTraceRecord>>(nameof(MultiTraceRecordRemoved),
                new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Carries an ITraceRecord; on ITraceRecordManager, LastOverPlotTraceRecord has no setter
        /// and the four Copy methods are what act on it.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecord>> LastOverPlotTraceRecordChanged =
            new MessageType<DataMessageArgs<ITraceRecord>>(nameof(LastOverPlotTraceRecordChanged),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Both managers inherit RenameCustomView, so each gets a refresh message carrying the
        /// view; this one is paired with IMultiTraceRecordManager.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordCustomView>>
            MultiTraceRecordViewNameRefresh = new MessageType<DataMessageArgs<ITraceRecordCustomView>>(
                nameof(MultiTraceRecordViewNameRefresh),
                new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Single-record refresh counterpart, listed with ITraceRecordManager.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordCustomView>>
            TraceRecordViewNameRefresh = new MessageType<DataMessageArgs<ITraceRecordCustomView>>(
                nameof(TraceRecordViewNameRefresh),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// The payload type matches ITraceRecordManager.SelectedTraceRecord.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecord>> SelectedTraceRecordChanged =
            new MessageType<DataMessageArgs<ITraceRecord>>(nameof(SelectedTraceRecordChanged),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// The only request message here; typed by bool, like IsLiveTraceActive.
        /// </summary>
        public static readonly IRequestMessageType<bool> RequestLiveTraceEnabled =
            new RequestMessageType<bool>(nameof(RequestLiveTraceEnabled),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Built from its name alone, without the type array the other fields pass.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> ChangeLiveTraceEnabled =
            new MessageType<DataMessageArgs<bool>>(nameof(ChangeLiveTraceEnabled));

        /// <summary>
        /// Carries a bool and is listed with ITraceRecordManager, unlike ChangeLiveTraceEnabled.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<bool>> EnableDisableLiveTraceChanged =
            new MessageType<DataMessageArgs<bool>>(nameof(EnableDisableLiveTraceChanged),
                new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// The payload type matches IMultiTraceRecordManager.SelectedMultiTraceRecord.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IMultiTraceRecord>> SelectedMultiTraceRecordChanged =
            new MessageType<DataMessageArgs<IMultiTraceRecord>>(nameof(SelectedMultiTraceRecordChanged),
                new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        // Views
        public static readonly IMessageType<DataMessageArgs<ITraceRecordCustomView>>
            MultiTraceRecordCustomViewAdded =
                new MessageType<DataMessageArgs<ITraceRecordCustomView>>(nameof(MultiTraceRecordCustomViewAdded),
                    new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// View add and remove messages come in multi and single pairs with the same
        /// ITraceRecordCustomView payload, told apart by the manager interface they are listed
        /// with.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordCustomView>>
            TraceRecordCustomViewAdded =
                new MessageType<DataMessageArgs<ITraceRecordCustomView>>(nameof(TraceRecordCustomViewAdded),
                    new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Carries the removed view, the argument of RemoveCustomView.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordCustomView>>
            MultiTraceRecordCustomViewRemoved =
                new MessageType<DataMessageArgs<ITraceRecordCustomView>>(
                    nameof(MultiTraceRecordCustomViewRemoved),
                    new[] { typeof(IMultiTraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Single-record counterpart of the removal above.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordCustomView>>
            TraceRecordCustomViewRemoved =
                new MessageType<DataMessageArgs<ITraceRecordCustomView>>(nameof(TraceRecordCustomViewRemoved),
                    new[] { typeof(ITraceRecordManager), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Listed with ITraceRecordCustomView rather than a manager; that interface declares
        /// AddGraph and RemoveGraph.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordGraph>> TraceRecordCustomViewGraphAdded =
            new MessageType<DataMessageArgs<ITraceRecordGraph>>(nameof(TraceRecordCustomViewGraphAdded),
                new[] { typeof(ITraceRecordCustomView), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Listed with ITraceRecordGraph, whose GraphData list holds ITraceRecordViewGraphChannels
        /// entries like this payload.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordViewGraphChannels>>
            TraceRecordCustomViewGraphChannelAdded =
                new MessageType<DataMessageArgs<ITraceRecordViewGraphChannels>>(
                    nameof(TraceRecordCustomViewGraphChannelAdded),
                    new[] { typeof(ITraceRecordGraph), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// The payload is an unnamed two-element tuple of channel sets, whereas the added message
        /// carries one set.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<(ITraceRecordViewGraphChannels, ITraceRecordViewGraphChannels)>>
            TraceRecordCustomViewGraphChannelRemoved =
                new MessageType<DataMessageArgs<(ITraceRecordViewGraphChannels, ITraceRecordViewGraphChannels)>>(
                    nameof(TraceRecordCustomViewGraphChannelRemoved),
                    new[] { typeof(ITraceRecordGraph), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Carries the removed graph, the argument type of ITraceRecordCustomView.RemoveGraph.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<ITraceRecordGraph>> TraceRecordCustomViewGraphRemoved =
            new MessageType<DataMessageArgs<ITraceRecordGraph>>(nameof(TraceRecordCustomViewGraphRemoved),
                new[] { typeof(ITraceRecordCustomView), typeof(IViolateTraceMessengerRules) });

        // The same graph and channel messages for the multi trace record views and graphs.
        public static readonly IMessageType<DataMessageArgs<IMultiTraceRecordsGraph>> MultiTraceRecordCustomViewGraphAdded =
            new MessageType<DataMessageArgs<IMultiTraceRecordsGraph>>(nameof(MultiTraceRecordCustomViewGraphAdded),
                new[] { typeof(IMultiTraceRecordCustomView), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Multi-record graph messages use IMultiTraceRecordsGraph payloads and list
        /// IMultiTraceRecordCustomView where single-record ones list ITraceRecordCustomView.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IMultiTraceRecordsGraph>> MultiTraceRecordCustomViewGraphRemoved =
            new MessageType<DataMessageArgs<IMultiTraceRecordsGraph>>(nameof(MultiTraceRecordCustomViewGraphRemoved),
                new[] { typeof(IMultiTraceRecordCustomView), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Listed with IMultiTraceRecordsGraph, mirroring the single-record channel messages.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IMultiTraceRecordViewGraphChannels>>
            MultiTraceRecordCustomViewGraphChannelAdded =
                new MessageType<DataMessageArgs<IMultiTraceRecordViewGraphChannels>>(
                    nameof(MultiTraceRecordCustomViewGraphChannelAdded),
                    new[] { typeof(IMultiTraceRecordsGraph), typeof(IViolateTraceMessengerRules) });

        /// <summary>
        /// Carries one channel set, not the pair that the single-record removal carries.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<IMultiTraceRecordViewGraphChannels>>
            MultiTraceRecordCustomViewGraphChannelRemoved =
                new MessageType<DataMessageArgs<IMultiTraceRecordViewGraphChannels>>(
                    nameof(MultiTraceRecordCustomViewGraphChannelRemoved),
                    new[] { typeof(IMultiTraceRecordsGraph), typeof(IViolateTraceMessengerRules) });
    }
}
