/*
 * Holds one job: when the source raises the named event with matching event parameters, the
 * target's named action runs with the action parameters. The setters are internal, so only SDK
 * code fills in a job.
 */
using System;

namespace Zallevia.ToolSuite.SDK
{
    public class Job
    {
        internal Job() : this(Guid.NewGuid())
        {

        }

        internal Job(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }

        public JobState State { get; internal set; }

        public Guid SourceId { get; internal set; }

        public string SourceEvent { get; internal set; }

        public string[] EventParams { get; internal set; }

        public Guid TargetId { get; internal set; }

        public string TargetAction { get; internal set; }

        public string[] ActionParams { get; internal set; }
    }
}
