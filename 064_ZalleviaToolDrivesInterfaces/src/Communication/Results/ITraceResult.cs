namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.CommonLibBase.TraceData;
    using Zallevia.Tool.Drives.Interfaces.Logic;
    using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Recorded trace; it raises PropertyChanged for bindings and must be disposed to release its
    /// data file handler.
    /// </summary>
    public interface ITraceResult : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Occurs when a computed channel has been added.
        /// </summary>
        event EventHandler<ObjectEventArgs<IComputedTraceChannelResult>> ComputedChannelAdded;

        /// <summary>
        /// Occurs when a computed channel has been removed.
        /// </summary>
        event EventHandler<ObjectEventArgs<IComputedTraceChannelResult>> ComputedChannelRemoved;

        /// <summary>
        /// Messenger used by the trace to publish notifications.
        /// </summary>
        IMessenger Messenger { get; set; }

        /// <summary>
        /// The trace unique id
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// Gets the creation date time.
        /// </summary>
        DateTime CreationDateTime { get; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the date.
        /// </summary>
        DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the time unit in which the relative time is saved in the corresponding records.
        /// </summary>
        PhysicalUnitDefinition TimeUnit { get; set; }

        /// <summary>
        /// Gets or sets the additional trace description that should be given out by the user.
        /// </summary>
        string Description { get; set; }
        
        /// <summary>
        /// Gets the recording time. Without pre-trigger.
        /// </summary>
        double RecordingTime { get; }

        /// <summary>
        /// Maximum number of records that are delivered per channel (non pre-trigger).
        /// </summary>
        uint MaxNumberOfRecordsPerChannel { get; }

        /// <summary>
        /// Gets the sample time in milliseconds. Without any divider through the device.
        /// </summary>
        double SampleTime { get; }

        /// <summary>
        /// Gets the number of all records in a single trace channel.
        /// </summary>
        uint SampleCount { get; }

        /// <summary>
        /// Gets the number of pre-trigger samples.
        /// </summary>
        int PreTriggerSamplesActive { get; set; }

        /// <summary>
        /// Gets the time channel " TraceTimeChannelResult".
        /// </summary>
        ITimeTraceChannelResult TimeChannel { get; set; }

        /// <summary>
        /// Gets the trace channels.
        /// </summary>
        IList<ITraceChannelResult> Channels { get; set; }

        /// <summary>
        ///     Gets the computed trace channels.
        /// </summary>
        IList<IComputedTraceChannelResult> ComputedChannels { get; set; }

        /// <summary>
        /// Gets all channels (trace and computed channels).
        /// </summary>
        IList<ITraceChannelResult> AllChannels { get; set; }
        
        /// <summary>
        /// Gets or sets the trace trigger definition.
        /// </summary>
        ITraceTriggerResult TraceTriggerResult { get; set; }

        /// <summary>
        /// The handler object that is responsible to handle the data file for the opened trace
        /// </summary>
        /// <remarks>
        /// this handler tries to write the trace data continuously to a file. This is planned to overcome the memory exception on 32-bit systems.
        /// </remarks>
        ITraceDataFileHandler TraceDataFileHandler { get; set; }

        /// <summary>
        /// Returns a name derived from the trace that can be used as an export file name.
        /// </summary>
        string GetSafeTraceExportFileName();

        /// <summary>
        /// Creates a computed channel from a source channel; bit and factor are the computation
        /// inputs, and channelId is assigned when it is null.
        /// </summary>
        void AddNewComputedChannel(string name, string unit, Computations selectedComputation, ITraceChannelResult traceChannelResult, int bit, double factor, int? channelId = null);

        /// <summary>
        /// Adds an existing computed channel; ComputedChannelAdded is declared for this case.
        /// </summary>
        void AddComputedChannel(IComputedTraceChannelResult computedTraceChannelResult);

        /// <summary>
        /// ComputedChannelRemoved is declared for removals made here.
        /// </summary>
        void RemoveComputedChannel(IComputedTraceChannelResult traceChannelResult);

    }
}
