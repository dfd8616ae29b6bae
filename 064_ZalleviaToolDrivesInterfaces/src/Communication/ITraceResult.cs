namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using System.Collections.Generic;

    using CommonLibBase.Interfaces;

    using Logic.Trace;

    /// <summary> Definition of the properties of a trace result. </summary>
    public interface ITraceResult
    {
        #region Public Properties

        /// <summary> Id of this tracefile that is located in the database. </summary>
        Guid Id { get; set; }

        /// <summary> Date and time when this TraceResult was created. </summary>
        DateTime CreationDateTime { get; }

        /// <summary> Name of this tracefile. </summary>
        string Name { get; set; }

        /// <summary> Date and time when this TraceResult was recorded. </summary>
        DateTime Date { get; set; }

        /// <summary>
        /// Unit of the time axis, kept as free text.
        /// </summary>
        string TimeUnit { get; set; }

        /// <summary> Short description of this tracefile. </summary>
        string Description { get; set; }

        /// <summary> Length of the recording time in ms. </summary>
        double RecordingTime { get; }

        /// <summary> Max allowed number of records per channel. </summary>
        uint MaxNumberOfRecordsPerChannel { get; }

        /// <summary> Sample time in us. </summary>
        double SampleTime { get; }

        /// <summary> Sample count in quantity. </summary>
        uint SampleCount { get; }

        /// <summary>
        /// Number of samples recorded before the trigger.
        /// </summary>
        int PreTriggerSamplesActive { get; set; }

        /// <summary>
        /// The time axis channel, held apart from the data channels.
        /// </summary>
        ITimeTraceChannelResult TimeChannel { get; set; }

        /// <summary>
        /// Measured channels only; computed ones are in ComputedChannels.
        /// </summary>
        IList<ITraceChannelResult> Channels { get; }

        IList<IComputedTraceChannelResult> ComputedChannels { get; }

        /// <summary>
        /// View that covers both measured and computed channels.
        /// </summary>
        IList<ITraceChannelResult> AllChannels { get; }

        ITraceTriggerResult TraceTriggerResult { get; set; }
        ITraceDataCsvFileHandler TraceDataCsvFileHandler { get; set; }

        #endregion Public Properties

        #region Methods

        /// <summary>
        /// Change computed channels through these methods, because ComputedChannels has no setter.
        /// </summary>
        void AddComputedChannel(IComputedTraceChannelResult traceChannelResult);

        void RemoveComputedChannel(IComputedTraceChannelResult traceChannelResult);

        /// <summary>
        /// Returns a name for the exported file; the implementation decides how unsafe characters
        /// are handled.
        /// </summary>
        string GetSafeTraceExportFileName();

        #endregion Methods
    }
}
