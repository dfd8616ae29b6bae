/*
 * Queues jobs that tie a source event to a target action and delivers them once the target has
 * subscribed. TriggerJobs moves matching Idle jobs to Run. RunJobs then hands each Run job whose
 * target has a subscription to that target's callback and drops the job from the list. RunJobs is
 * called from TriggerJobs and from a first Subscribe, so Run jobs with no subscriber wait in the
 * list until their target subscribes. The list can be saved to and loaded from XML through
 * JobListProxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK.Xml;

namespace Zallevia.ToolSuite.SDK
{
    public class JobManager
    {
        private readonly List<Job> _jobs;
        /// <summary>
        /// Holds one callback per target id; the callback gets the job's action name and action
        /// parameters.
        /// </summary>
        private readonly Dictionary<Guid, Action<string, string[]>> _subscriptions;

        public JobManager()
        {
            _jobs = new List<Job>();
            _subscriptions = new Dictionary<Guid, Action<string, string[]>>();
        }

        public void Subscribe(Guid targetId, Action<string, string[]> targetAction)
        {
            Action<string, string[]> currentActionForTarget;
            // Subscribing the same callback again is a no-op, while a different callback for an
            // already subscribed target throws instead of replacing the first one.
            if (_subscriptions.TryGetValue(targetId, out currentActionForTarget))
            {
                if (currentActionForTarget != targetAction)
                {
                    throw new InvalidOperationException(
                        $"Action for target with Id '{targetId}' already subscribed.\nPlease unsubscribe first!");
                }
            }
            else
            {
                _subscriptions.Add(targetId, targetAction);
                // Run jobs that were waiting for this target are delivered right away.
                RunJobs();
            }
        }

        public void Unsubscribe(Guid targetId, Action<string, string[]> targetAction)
        {
            Action<string, string[]> currentActionForTarget;
            // An unknown target id is ignored; a known id with a different callback throws and
            // keeps the existing subscription.
            if (_subscriptions.TryGetValue(targetId, out currentActionForTarget))
            {
                if (currentActionForTarget != targetAction)
                {
                    throw new InvalidOperationException(
                        $"No matching subscription for target with Id '{targetId}' found!");
                }
                else
                {
                    _subscriptions.Remove(targetId);
                }
            }
        }

        public bool IsSubscribed(Guid targetId)
        {
            return _subscriptions.ContainsKey(targetId);
        }

        public void SaveJobs(Stream stream)
        {
            // The writer is opened with leaveOpen true, so disposing it flushes the text but
            // leaves the caller's stream open.
            using (var writer = new StreamWriter(stream, Encoding.UTF8, 1024, true))
                SaveJobs(writer);
        }

        public void SaveJobs(TextWriter writer)
        {
            var serializer = new XmlSerializer(typeof(JobListProxy));
            serializer.Serialize(writer, new JobListProxy(Jobs));
        }

        public void LoadJobs(Stream stream)
        {
            using (var reader = new StreamReader(stream, Encoding.UTF8, false, 1024, true))
                LoadJobs(reader);
        }

        public void LoadJobs(TextReader reader)
        {
            var serializer = new XmlSerializer(typeof(JobListProxy));
            var obj = (JobListProxy) serializer.Deserialize(reader);
            // Loaded jobs are appended to the current list rather than replacing it, so ClearJobs
            // must run first for a clean load.
            var loadedJobs = obj?.CreateObject();
            if (loadedJobs != null)
                _jobs.AddRange(loadedJobs);
        }

        protected internal List<Job> Jobs => _jobs;
        /// <summary>
        /// These are lazy queries that are evaluated again on every enumeration, so callers that
        /// change states or the list take a ToArray snapshot first.
        /// </summary>
        internal IEnumerable<Job> JobsInIdle => _jobs.Where(job => job.State == JobState.Idle);
        internal IEnumerable<Job> JobsToRun => _jobs.Where(job => job.State == JobState.Run);



        public void ClearJobs()
        {
            _jobs.Clear();
        }

        public Guid AddJob(Guid sourceId, string sourceEvent, string[] sourceParams, Guid targetId, string action, string[] actionParams)
        {
            var newJob = new Job
            {
                SourceId = sourceId,
                SourceEvent = sourceEvent,
                EventParams = sourceParams,
                TargetId = targetId,
                TargetAction = action,
                ActionParams = actionParams
            };
            _jobs.Add(newJob);
            return newJob.Id;
        }

        public Guid AddJob(Guid sourceId, string sourceEvent, Guid targetId, string action)
        {
            var newJob = new Job
            {
                SourceId = sourceId,
                SourceEvent = sourceEvent,
                TargetId = targetId,
                TargetAction = action
            };
            _jobs.Add(newJob);
            return newJob.Id;
        }

        public void RemoveJob(Guid id)
        {
            // The ToArray snapshot is needed because removing from _jobs while Where still
            // enumerates it would throw.
            foreach (var job in _jobs.Where(job => job.Id == id).ToArray())
                _jobs.Remove(job);
        }

        public void TriggerJobs(Guid sourceId, string sourceEvent, params string[] sourceParams)
        {
            // Parameters match when both sides are null or empty, or when both are non-null and
            // equal element by element in order. For example, null matches an empty array, but
            // ("a") does not match ("a","b").
            var affectedJobs = JobsInIdle.Where(job =>
                    (sourceId == job.SourceId) &&
                    (sourceEvent == job.SourceEvent) &&
                    (((sourceParams == null || sourceParams.Length == 0) && (job.EventParams == null || job.EventParams.Length == 0)) || (sourceParams != null && job.EventParams != null && sourceParams.SequenceEqual(job.EventParams)))
                ).ToArray();

            if (affectedJobs.Length == 0)
                return;

            // Jobs go to Run before delivery; a job whose target has no subscriber stays in Run
            // until a later Subscribe delivers it.
            foreach (var job in affectedJobs)
                job.State = JobState.Run;

            RunJobs();
        }

        private void RunJobs()
        {
            // Delivered jobs are removed from _jobs inside the loop, so the loop walks a snapshot.
            foreach (var job in JobsToRun.ToArray())
            {
                Action<string, string[]> targetAction;
                if (_subscriptions.TryGetValue(job.TargetId, out targetAction))
                {
                    // The job is removed only after the callback returns; if the callback throws,
                    // the job stays in Run and the remaining jobs are not delivered.
                    targetAction(job.TargetAction, job.ActionParams);
                    _jobs.Remove(job);
                }
            }
        }
    }
}
