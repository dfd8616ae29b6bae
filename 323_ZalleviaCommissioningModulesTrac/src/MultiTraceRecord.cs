using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace
{
    /// <summary>
    /// Implementation of a trace source covering multiple trace record.
    /// </summary>
    public class MultiTraceRecord : ObservableBase, IMultiTraceRecord
    {
        /// <summary>
        /// Gets the local internal id that is needed for identification purpose.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiTraceRecord"/> class.
        /// </summary>
        /// <param name="name">Name of the MultiTraceRecord.</param>
        /// <param name="description">Description of the MultiTraceRecord.</param>
        /// <param name="recordingDateTime">The recording date and time of the MultiTraceRecord.</param>
        /// <param name="traceRecords">Enumerable data used to fill the TraceRecords.</param>
        /// <param name="views">Enumerable data used to fill the Views.</param>
        public MultiTraceRecord(string name, string description, DateTime recordingDateTime, IEnumerable<ITraceRecord> traceRecords, IEnumerable<ITraceRecordCustomView> views)
        {
            // Both sequences are copied into new lists, so later changes to the caller's
            // collections do not reach this record. A null sequence makes the List constructor
            // throw ArgumentNullException.
            TraceRecords = new List<ITraceRecord>(traceRecords);
            Views = new List<ITraceRecordCustomView>(views);
            Name = name;
            Description = description;
            // CreationDateTime is the local time this object was built, not the recording time.
            // Two records of the same recording therefore differ here, while RecordingDateTime
            // keeps the value that was passed in.
            CreationDateTime = DateTime.Now;
            RecordingDateTime = recordingDateTime;
        }

        /// <summary>
        /// Gets the trace records.
        /// </summary>
        public IList<ITraceRecord> TraceRecords { get; }

        /// <summary>
        /// Gets the date and time of the record creation.
        /// </summary>
        public DateTime CreationDateTime { get; }

        /// <summary>
        /// Gets or sets the name of the trace record.
        /// The name is a user defined value.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description of the trace record.
        /// The description is a user defined value.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets the date and time the recording has started.
        /// </summary>
        public DateTime RecordingDateTime { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the trace record is recorded in an exact or truncate buffer view.
        /// </summary>
        public TraceMode TraceMode { get; set; }

        /// <summary>
        /// Gets the custom views used for visualization.
        /// </summary>
        public IList<ITraceRecordCustomView> Views { get; }
    }
}
