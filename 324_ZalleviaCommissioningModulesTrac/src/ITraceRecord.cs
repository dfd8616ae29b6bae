/*
 * Describes one recorded trace: identity, timestamps, metadata, its channels, custom views,
 * trigger and color picker, with methods to add channels, feed new data values, and add, edit or
 * remove computed channels. The events for computed channel add, edit and remove carry the
 * computed channel, while TraceChannelUpdated carries a plain channel.
 */
using Zallevia.Commissioning.Common.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface ITraceRecord : INotifyPropertyChanged, IDisposable
    {
        event EventHandler<DataEventArgs<IComputedTraceRecordChannel>> ComputedChannelAdded;

        event EventHandler<DataEventArgs<ITraceRecordChannel>> TraceChannelUpdated;

        event EventHandler<DataEventArgs<IComputedTraceRecordChannel>> ComputedChannelRemoved;

        event EventHandler<DataEventArgs<IComputedTraceRecordChannel>> ComputedChannelEdited;

        Guid Id { get; }

        DateTime CreationDateTime { get; }

        string Name { get; set; }

        string Description { get; set; }

        string OrderCode { get; }

        string PartNumber { get; }

        DateTime RecordingDateTime { get; }

        int TimeChannelId { get; }

        IList<ITraceRecordChannel> TraceRecordChannels { get; }

        IList<ITraceRecordCustomView> Views { get; }

        ITraceRecordTrigger TraceRecordTrigger { get; }

        /// <summary>
        /// Settable, so several records may hold one picker and share its cursor.
        /// </summary>
        CommonColorPicker ColorPicker { get; set; }

        void AddTraceRecordChannel(ITraceRecordChannel traceRecordChannel);

        void AddComputedChannel(IComputedTraceRecordChannel computedTraceRecordChannel);

        void UpdateTraceChannel(IDataValue dataValue);

        /// <summary>
        /// Takes many values at once; each IDataValue carries its own ChannelName.
        /// </summary>
        void UpdateTraceChannel(IEnumerable<IDataValue> dataValues);

        void RemoveComputedChannel(IComputedTraceRecordChannel traceRecordChannel);

        void EditComputedChannel(IComputedTraceRecordChannel traceRecordChannel);

        /// <summary>
        /// Returns an int channel id, the same kind of id that graphs store in
        /// ITraceRecordViewGraphChannels.
        /// </summary>
        int CreateNewTraceRecordChannelId();
    }
}
