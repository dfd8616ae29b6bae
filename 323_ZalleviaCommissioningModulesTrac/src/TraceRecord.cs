using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    // The trace serializers, the trace views, the test data generator and the IO-Link trace pages build a record from
    // recorded or live values.

    /// <summary>
    /// A recorded trace: its channels (one of them the time channel), trigger, custom views and the device it came from.
    /// </summary>
    public class TraceRecord : ObservableBase, ITraceRecord
    {
        private string _description;
        private string _name;

        public TraceRecord(string traceRecordName,
                           string dataSource,
                           string variantName,
                           string variantAddress,
                           DateTime timestamp,
                           IEnumerable<ITraceRecordChannel> traceRecordChannels,
                           int dataSetId,
                           ITraceRecordTrigger trigger,
                           CommonColorPicker colorPicker,
                           IEnumerable<ITraceRecordCustomView> graphs,
                           string id = null)
            : this(traceRecordName, dataSource, variantName, variantAddress, timestamp, traceRecordChannels, dataSetId, trigger,
                   DateTime.Now, colorPicker, graphs, id)
        {
        }

        /// <summary>
        /// A record read back from a file keeps the creation time and id it was saved with.
        /// </summary>
        public TraceRecord(string traceRecordName,
                           string dataSource,
                           string variantName,
                           string variantAddress,
                           DateTime timestamp,
                           IEnumerable<ITraceRecordChannel> traceRecordChannels,
                           int dataSetId,
                           ITraceRecordTrigger trigger,
                           DateTime creationDateTime,
                           CommonColorPicker colorPicker,
                           IEnumerable<ITraceRecordCustomView> graphs,
                           string id)
        {
            Id = string.IsNullOrEmpty(id) ? Guid.NewGuid() : Guid.Parse(id);
            CreationDateTime = creationDateTime;
            _name = traceRecordName;
            _description = dataSource;
            OrderCode = variantName;
            PartNumber = variantAddress;
            RecordingDateTime = timestamp;
            TraceRecordChannels = traceRecordChannels.ToList();
            TimeChannelId = dataSetId;
            TraceRecordTrigger = trigger;
            ColorPicker = colorPicker ?? new CommonColorPicker();
            Views = graphs.ToList();
        }

        public event EventHandler<DataEventArgs<IComputedTraceRecordChannel>> ComputedChannelAdded;

        public event EventHandler<DataEventArgs<ITraceRecordChannel>> TraceChannelUpdated;

        public event EventHandler<DataEventArgs<IComputedTraceRecordChannel>> ComputedChannelRemoved;

        public event EventHandler<DataEventArgs<IComputedTraceRecordChannel>> ComputedChannelEdited;

        public Guid Id { get; }

        public DateTime CreationDateTime { get; }

        public string Name
        {
            get => _name;
            set
            {
                if (value == _name)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (value == _description)
                {
                    return;
                }

                _description = value;
                OnPropertyChanged();
            }
        }

        public string OrderCode { get; }

        public string PartNumber { get; }

        public DateTime RecordingDateTime { get; }

        public int TimeChannelId { get; }

        public IList<ITraceRecordChannel> TraceRecordChannels { get; }

        public IList<ITraceRecordCustomView> Views { get; }

        public ITraceRecordTrigger TraceRecordTrigger { get; }

        public CommonColorPicker ColorPicker { get; set; }

        public void AddTraceRecordChannel(ITraceRecordChannel traceRecordChannel)
        {
            TraceRecordChannels.Add(traceRecordChannel);
        }

        public void AddComputedChannel(IComputedTraceRecordChannel computedTraceRecordChannel)
        {
            TraceRecordChannels.Add(computedTraceRecordChannel);
            ComputedChannelAdded?.Invoke(this, new DataEventArgs<IComputedTraceRecordChannel>(computedTraceRecordChannel));
        }

        public void RemoveComputedChannel(IComputedTraceRecordChannel traceRecordChannel)
        {
            if (!TraceRecordChannels.Remove(traceRecordChannel))
            {
                return;
            }

            ComputedChannelRemoved?.Invoke(this, new DataEventArgs<IComputedTraceRecordChannel>(traceRecordChannel));
        }

        public void EditComputedChannel(IComputedTraceRecordChannel traceRecordChannel)
        {
            ComputedChannelEdited?.Invoke(this, new DataEventArgs<IComputedTraceRecordChannel>(traceRecordChannel));
        }

        /// <summary>
        /// Appends the value to the channel named by its channel name; a value for no channel of this record is dropped.
        /// </summary>
        public void UpdateTraceChannel(IDataValue dataValue)
        {
            var channel = TraceRecordChannels.FirstOrDefault(x => x.Name == dataValue?.ChannelName);
            if (channel == null)
            {
                return;
            }

            channel.Values.Add(dataValue);
            TraceChannelUpdated?.Invoke(this, new DataEventArgs<ITraceRecordChannel>(channel));
        }

        public void UpdateTraceChannel(IEnumerable<IDataValue> dataValues)
        {
            foreach (var dataValue in dataValues)
            {
                UpdateTraceChannel(dataValue);
            }
        }

        /// <summary>
        /// One above the highest channel id in use.
        /// </summary>
        public int CreateNewTraceRecordChannelId()
        {
            return TraceRecordChannels.Select(x => x.ChannelId).DefaultIfEmpty(-1).Max() + 1;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            foreach (var view in Views)
            {
                view.Dispose();
            }
        }
    }
}
