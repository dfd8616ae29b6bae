/*
 * Stores event-to-action jobs and dispatches them. A job in the Idle state waits until TriggerJobs
 * sees its source raise the matching event with matching parameters, which moves it to Run.
 * RunJobs then calls the action subscribed for the job's target and drops the job. A Run job whose
 * target has no subscription stays in the list and runs when that target subscribes. The job list
 * can be saved to and loaded from XML through JobListProxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK.Xml;

namespace Zallevia.ToolSuite.SDK
{
    public class JobManager
    {
        private readonly List<Job> _jobs;
        private readonly Dictionary<Guid, Action<string, string[]>> _subscriptions;

        public JobManager()
        {
            _jobs = new List<Job>();
            _subscriptions = new Dictionary<Guid, Action<string, string[]>>();
        }

        /// <summary>
        /// Each target Id can have one action. Subscribing an equal delegate again does nothing,
        /// while a different delegate throws until the old one is unsubscribed.
        /// </summary>
        public void Subscribe(Guid targetId, Action<string, string[]> targetAction)
        {
            Action<string, string[]> subscription;
            if (_subscriptions.TryGetValue(targetId, out subscription))
            {
                if (subscription != targetAction)
                    throw new InvalidOperationException(string.Format("Action for target with Id '{0}' already subscribed.\nPlease unsubscribe first!", targetId));
            }
            else
            {
                _subscriptions.Add(targetId, targetAction);
                // Run jobs that were already waiting for this target execute now, inside this
                // call.
                RunJobs();
            }
        }

        /// <summary>
        /// A target with no entry is ignored. A mismatched action throws and leaves the existing
        /// entry in place.
        /// </summary>
        public void Unsubscribe(Guid targetId, Action<string, string[]> targetAction)
        {
            Action<string, string[]> subscription;
            if (_subscriptions.TryGetValue(targetId, out subscription))
            {
                if (subscription != targetAction)
                    throw new InvalidOperationException(string.Format("No matching subscription for target with Id '{0}' found!", targetId));

                _subscriptions.Remove(targetId);
            }
        }

        public bool IsSubscribed(Guid targetId)
        {
            return _subscriptions.ContainsKey(targetId);
        }

        #region Save/Load functions

        public void SaveJobs(Stream stream)
        {
            // leaveOpen is true, so the caller's stream stays open; disposing the writer flushes
            // the XML into the stream.
            using (var writer = new StreamWriter(stream, Encoding.UTF8, 1024, true))
            {
                SaveJobs(writer);
            }
        }

        public void SaveJobs(TextWriter writer)
        {
            var serializer = new XmlSerializer(typeof(JobListProxy));
            serializer.Serialize(writer, new JobListProxy(Jobs));
        }

        public void LoadJobs(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, false, 1024, true))
            {
                LoadJobs(reader);
            }
        }

        public void LoadJobs(TextReader reader)
        {
            var serializer = new XmlSerializer(typeof(JobListProxy));
            // DTD processing is prohibited, so input that carries a DTD makes the reader throw.
            using (var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
            {
                // Loaded jobs are appended to the current list, not swapped in for it. A null
                // proxy adds nothing.
                var jobs = ((JobListProxy)serializer.Deserialize(xmlReader))?.CreateObject();
                if (jobs != null)
                {
                    _jobs.AddRange(jobs);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns the live list itself, so changes made by callers affect this manager.
        /// </summary>
        protected internal List<Job> Jobs => _jobs;

        /// <summary>
        /// These are lazy filters that re-run on each enumeration, which is why callers take a
        /// ToArray snapshot before changing _jobs.
        /// </summary>
        internal IEnumerable<Job> JobsInIdle => _jobs.Where(job => job.State == JobState.Idle);

        internal IEnumerable<Job> JobsToRun => _jobs.Where(job => job.State == JobState.Run);

        #endregion

        public void ClearJobs()
        {
            _jobs.Clear();
        }

        /// <summary>
        /// Returns the new job's Id, which is the handle for RemoveJob. Adding a job never runs it.
        /// </summary>
        public Guid AddJob(Guid sourceId, string sourceEvent, string[] sourceParams, Guid targetId, string action, string[] actionParams)
        {
            var job = new Job
            {
                SourceId = sourceId,
                SourceEvent = sourceEvent,
                EventParams = sourceParams,
                TargetId = targetId,
                TargetAction = action,
                ActionParams = actionParams
            };
            _jobs.Add(job);
            return job.Id;
        }

        public Guid AddJob(Guid sourceId, string sourceEvent, Guid targetId, string action)
        {
            var job = new Job
            {
                SourceId = sourceId,
                SourceEvent = sourceEvent,
                TargetId = targetId,
                TargetAction = action
            };
            _jobs.Add(job);
            return job.Id;
        }

        public void RemoveJob(Guid id)
        {
            // ToArray snapshots the matches so the list is not changed while it is being
            // enumerated. An unknown Id removes nothing.
            foreach (var job in _jobs.Where(job => job.Id == id).ToArray()) _jobs.Remove(job);
        }

        public void TriggerJobs(Guid sourceId, string sourceEvent, params string[] sourceParams)
        {
            // A job matches when the source Id and the event name are equal and the parameters
            // agree: either both are empty (null or zero length), or both are non-null with equal
            // elements in the same order. For example, ["a"] does not trigger a job with ["a","b"]
            // or a job with no parameters.
            var triggeredJobs = JobsInIdle.Where(job =>
                sourceId == job.SourceId
                && sourceEvent == job.SourceEvent
                && (((sourceParams == null || sourceParams.Length == 0) && (job.EventParams == null || job.EventParams.Length == 0)) || (sourceParams != null && job.EventParams != null && sourceParams.SequenceEqual(job.EventParams)))
                ).ToArray();

            if (triggeredJobs.Length == 0)
                return;

            foreach (var job in triggeredJobs)
            {
                // All matches are marked Run before dispatch, so a job whose target is not
                // subscribed keeps Run and waits for Subscribe.
                job.State = JobState.Run;
            }

            RunJobs();
        }
        /// <summary>
        /// Iterates a snapshot, so an action that adds or removes jobs does not break the loop. A
        /// job is removed only after its action returns. If the action throws, that job stays in
        /// Run and the rest of the pass is skipped.
        /// </summary>
        private void RunJobs()
        {
            foreach (var job in JobsToRun.ToArray())
            {
                Action<string, string[]> subscription;
                if (!_subscriptions.TryGetValue(job.TargetId, out subscription))
                    continue;
                subscription(job.TargetAction, job.ActionParams);
                _jobs.Remove(job);
            }
        }
    }
}
