/*
 * Groups several trace records under one Guid, with its own custom views, name, description,
 * timestamps and trace mode; its lists are mutable and it is disposable.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public interface IMultiTraceRecord : IDisposable
    {
        IList<ITraceRecord> TraceRecords { get; }

        IList<ITraceRecordCustomView> Views { get; }

        DateTime CreationDateTime { get; }

        string Name { get; set; }

        Guid Id { get; }

        string Description { get; set; }

        DateTime RecordingDateTime { get; }

        TraceMode TraceMode { get; set; }
    }
}
