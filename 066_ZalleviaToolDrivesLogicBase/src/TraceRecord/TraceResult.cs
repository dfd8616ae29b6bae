// A recorded trace with its channels, its trigger and its file name, the two kinds of trigger results, and the exception
// a trace file that cannot be read raises. TraceResultManager fills a result from the device, the trace CSV and JSON file
// handlers build and read results, the trace page and the custom channel wizard (067) add and remove computed channels.
using System;
using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    public class TraceResult : ITraceResult
    {
        private string _name;
        private string _description;

        public TraceResult(IMessenger messenger)
        {
            Messenger = messenger;
            CreationDateTime = DateTime.Now;
            Date = CreationDateTime;
        }

        [JsonConstructor]
        private TraceResult()
            : this(null)
        {
        }

        public event EventHandler<ObjectEventArgs<IComputedTraceChannelResult>> ComputedChannelAdded;

        public event EventHandler<ObjectEventArgs<IComputedTraceChannelResult>> ComputedChannelRemoved;

        public event PropertyChangedEventHandler PropertyChanged;

        [JsonIgnore]
        public IMessenger Messenger { get; set; }

        public Guid Id { get; set; }

        public DateTime CreationDateTime { get; set; }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyChanged();
            }
        }

        public DateTime Date { get; set; }

        public PhysicalUnitDefinition TimeUnit { get; set; }

        public string Description
        {
            get => _description;
            set
            {
                _description = value;
                OnPropertyChanged();
            }
        }

        /// <summary>The recorded time: sample time times the number of samples.</summary>
        [JsonIgnore]
        public double RecordingTime => SampleTime * SampleCount;

        public uint MaxNumberOfRecordsPerChannel { get; set; }

        /// <summary>The time between two samples (the time channel's when there is one).</summary>
        public double SampleTime
        {
            get => _sampleTime ?? TimeChannel?.SampleTime ?? 0;
            set => _sampleTime = value;
        }

        private double? _sampleTime;

        [JsonIgnore]
        public uint SampleCount => TimeChannel?.SampleCount ?? (uint)(Channels?.FirstOrDefault()?.Values?.Count() ?? 0);

        public int PreTriggerSamplesActive { get; set; }

        public ITimeTraceChannelResult TimeChannel { get; set; }

        public IList<ITraceChannelResult> Channels { get; set; } = new List<ITraceChannelResult>();

        public IList<IComputedTraceChannelResult> ComputedChannels { get; set; } = new List<IComputedTraceChannelResult>();

        public IList<ITraceChannelResult> AllChannels { get; set; } = new List<ITraceChannelResult>();

        public ITraceTriggerResult TraceTriggerResult { get; set; }

        [JsonIgnore]
        public ITraceDataFileHandler TraceDataFileHandler { get; set; }

        /// <summary>The name of the trace with the characters a file name cannot hold replaced by '_'.</summary>
        public string GetSafeTraceExportFileName()
        {
            var fileName = string.IsNullOrWhiteSpace(Name) ? $"Trace_{CreationDateTime:yyyyMMdd_HHmmss}" : Name;
            return string.Join("_", fileName.Split(System.IO.Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Adds a channel computed from the source channel (one bit of it or its samples times the factor); a channel with the
        /// given id is replaced.
        /// </summary>
        public void AddNewComputedChannel(string name, string unit, Computations selectedComputation, ITraceChannelResult traceChannelResult, int bit,
            double factor, int? channelId = null)
        {
            if (traceChannelResult == null)
            {
                return;
            }

            var id = channelId ?? (AllChannels.Select(c => c.ChannelId).DefaultIfEmpty(0).Max() + 1);
            var existing = ComputedChannels.FirstOrDefault(c => c.ChannelId == id);
            if (existing != null)
            {
                RemoveComputedChannel(existing);
            }

            var computed = new ComputedTraceChannelResult(name, id) { DataTypeDefinition = traceChannelResult.DataTypeDefinition };
            computed.PhysicalQuantity = selectedComputation == Computations.Multiplication ? traceChannelResult.PhysicalQuantity : null;
            computed.PhysicalUnitDefinition = selectedComputation == Computations.Multiplication ? traceChannelResult.PhysicalUnitDefinition : null;
            computed.SetUnitOverride(unit);
            computed.ComputeChannelValues(selectedComputation == Computations.BitMask
                ? (IComputationMetaInfo)new BitMaskComputationMetaInfo(bit, traceChannelResult)
                : new MultiplicationComputationMetaInfo(factor, traceChannelResult));
            AddComputedChannel(computed);
        }

        public void AddComputedChannel(IComputedTraceChannelResult computedTraceChannelResult)
        {
            if (computedTraceChannelResult == null || ComputedChannels.Contains(computedTraceChannelResult))
            {
                return;
            }

            ComputedChannels.Add(computedTraceChannelResult);
            AllChannels.Add(computedTraceChannelResult);
            ComputedChannelAdded?.Invoke(this, new ObjectEventArgs<IComputedTraceChannelResult>(computedTraceChannelResult));
        }

        public void RemoveComputedChannel(IComputedTraceChannelResult traceChannelResult)
        {
            if (traceChannelResult == null || !ComputedChannels.Remove(traceChannelResult))
            {
                return;
            }

            AllChannels.Remove(traceChannelResult);
            ComputedChannelRemoved?.Invoke(this, new ObjectEventArgs<IComputedTraceChannelResult>(traceChannelResult));
        }

        public void Dispose()
        {
            Channels?.Clear();
            ComputedChannels?.Clear();
            AllChannels?.Clear();
            TimeChannel = null;
            Messenger = null;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>A trace started by a parameter crossing a threshold.</summary>
    public class TraceDataTriggerResult : ITraceTriggerResult
    {
        public EnumEntry TriggerType { get; set; }

        public EnumEntry TriggerEvent { get; set; }

        public double PreTriggerTime { get; set; }

        public ParameterAddress ParameterAddress { get; set; }

        public string ParameterName { get; set; }

        public IDataTypeDefinition ParameterDataType { get; set; }

        public PhysicalUnitDefinition ParameterUserUnit { get; set; }

        [JsonIgnore]
        public IParameterValueBase Threshold { get; set; }

        /// <summary>The threshold as text with its quantity and unit, as a trace file keeps it.</summary>
        public TraceDataTriggerResultMetaData TraceDataTriggerResultMetaData { get; set; }
    }

    /// <summary>The threshold of a data trigger as a trace file keeps it.</summary>
    public class TraceDataTriggerResultMetaData
    {
        public string ThresholdValue { get; set; }

        public IPhysicalQuantity ThresholdQuantity { get; set; }

        public PhysicalUnitDefinition ThresholdUnit { get; set; }
    }

    /// <summary>A trace started by a diagnosis message.</summary>
    public class TraceDiagnosisTriggerResult : ITraceTriggerResult
    {
        public EnumEntry TriggerType { get; set; }

        public EnumEntry TriggerEvent { get; set; }

        public double PreTriggerTime { get; set; }

        public IDiagnosisDefinition DiagnosisDefinition { get; set; }
    }

    /// <summary>Raised when a trace file cannot be read into a trace result.</summary>
    public class TraceResultParseException : Exception
    {
        public TraceResultParseException()
            : base("The trace file could not be read.")
        {
        }

        public TraceResultParseException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
