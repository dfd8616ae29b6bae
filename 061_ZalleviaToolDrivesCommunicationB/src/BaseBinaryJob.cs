/*
 * Adapts the generic async job to a binary request cycle. The constructor points the base job's
 * execute and answer delegates at private wrappers, which call the two abstract hooks. While
 * ExecuteCalculationFinished is false, each execution keeps the job looping and reschedules it
 * IncrementalWaitTime ms later, and every answer is collected in ExecuteDataContainer. Once the
 * flag is true, the next answer runs AnswerMethodImpl and then ResetJob. ResetJob clears the
 * collected data and the flag and schedules the next run WaitTime ms out, or at once on the first
 * reset.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages;
using Zallevia.Tool.Sdk.AsyncJobServer;

namespace Zallevia.Tool.Drives.CommunicationBase
{
    /// <summary>
    ///     This defines a <see cref="AsyncJob{T}">job</see> for asynchronous communication.
    /// </summary>
    public abstract class BaseBinaryJob : AsyncJob<object>, IStoppable
    {
        /// <summary>
        /// Copied into LoopJob on every reset, so a permanent job keeps looping after each
        /// completed cycle and a non-permanent one stops unless an execution turns looping on
        /// again.
        /// </summary>
        private readonly bool _isPermanentJob;
        /// <summary>
        /// Makes the first ResetJob after construction schedule the next run immediately instead of
        /// WaitTime later; that reset clears it.
        /// </summary>
        private bool _constructorCall;

        public BaseBinaryJob(bool isPermanentJob = false, double waitTime = 1000,
            double incrementalWaitTime = 0)
        {
            WaitTime = waitTime;
            IncrementalWaitTime = incrementalWaitTime;
            _isPermanentJob = isPermanentJob;
            ExecuteMethod = ExecuteMethodInternal;
            AnswerMethod = AnswerMethodInternal;
            _constructorCall = true;
        }

        public Dictionary<string, object> ExecuteDataContainer { get; } = new Dictionary<string, object>();

        public bool ExecuteCalculationFinished { get; set; }

        public double WaitTime { get; set; }

        public double IncrementalWaitTime { get; set; }

        private void AnswerMethodInternal(IAsyncJob thisJob, object o)
        {
            // Keys are the arrival index as a string, so three answers get the keys "0", "1" and
            // "2"; only ResetJob empties the container.
            ExecuteDataContainer.Add(ExecuteDataContainer.Count.ToString(), o);
            if (ExecuteCalculationFinished)
            {
                try
                {
                    AnswerMethodImpl(thisJob, o);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs in finally, so the data and flag are cleared even when AnswerMethodImpl
                    // throws.
                    ResetJob();
                }
            }
        }

        private object ExecuteMethodInternal(IAsyncJob thisJob)
        {
            object ret = null;
            if (!ExecuteCalculationFinished)
            {
                LoopJob = true;
            }
            try
            {
                ret = ExecuteMethodImpl(thisJob);
                // Reached only when ExecuteMethodImpl returns normally; if it throws, ret stays
                // null and the next execution time is left as it was.
                NextExecutionTime = DateTime.UtcNow + TimeSpan.FromMilliseconds(IncrementalWaitTime);
            }
            catch (Exception)
            {
            }
            return ret;
        }

        protected abstract object ExecuteMethodImpl(IAsyncJob thisJob);

        protected abstract void AnswerMethodImpl(IAsyncJob thisJob, object o);

        public bool Stop()
        {
            try
            {
                Invalidate();
                LoopJob = false;
                ResetJob();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public override void ResetJob()
        {
            base.ResetJob();
            ExecuteDataContainer.Clear();
            ExecuteCalculationFinished = false;
            LoopJob = _isPermanentJob;
            if (_constructorCall)
            {
                NextExecutionTime = DateTime.UtcNow;
                _constructorCall = false;
            }
            else
            {
                NextExecutionTime = DateTime.UtcNow + TimeSpan.FromMilliseconds(WaitTime);
            }
        }

        protected TType CreateMessage<TType>(params object[] values)
            where TType : IMessage
        {
            // Uses the TType constructor whose parameters match values in order; Activator throws
            // if no constructor matches.
            return (TType)Activator.CreateInstance(typeof(TType), values);
        }
    }
}
