/*
 * Moves log forwarding off the caller's thread. Append only queues each event and signals, while a
 * lowest-priority background thread, started by the constructor, takes the whole queue at once and
 * forwards the events in order to the attached appenders. The queue and the run flag are guarded
 * by locking the queue itself, and the attached appenders by a separate lock, so adding or
 * removing appenders does not contend with callers that are queuing. Closing wakes and joins the
 * worker, so events already queued are still forwarded.
 */
using System;
using System.Collections.Generic;
using log4net.Appender;
using log4net.Core;
using log4net.Util;
using System.Threading;

namespace Zallevia.Scan.DeviceTool.Logging
{
    public class ThreadedForwardingAppender : AppenderSkeleton, IAppenderAttachable, IDisposable
    {
        #region Private Fields

        readonly Queue<LoggingEvent> _messageQueue;
        bool _run;
        readonly object _syncRoot;
        readonly Thread _workerThread;

        #endregion Private Fields

        #region Public Constructors

        public ThreadedForwardingAppender()
        {
            _messageQueue = new Queue<LoggingEvent>();
            _syncRoot = new object();
            _workerThread = new Thread(DoThreadWork);
            _workerThread.IsBackground = true;
            _workerThread.Priority = ThreadPriority.Lowest;
            _run = true;
            _workerThread.Start();
        }

        #endregion Public Constructors

        #region Overridden Methods (from AppenderSkeleton)

        protected override void OnClose()
        {
            if (_run == true && _workerThread != null)
            {
                _run = false;
                // Pulsing under the queue lock wakes the worker if it is blocked in Wait. Join
                // then blocks until the worker's final drain pass has finished.
                lock (_messageQueue)
                {
                    Monitor.Pulse(_messageQueue);
                }
                _workerThread.Join();
            }

            // This runs after the worker has stopped, so the appenders are removed only once the
            // last batch has gone out to them.
            if (_mAppenderAttachedImpl != null)
            {
                _mAppenderAttachedImpl.RemoveAllAppenders();
            }
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            lock (_messageQueue)
            {
                _messageQueue.Enqueue(loggingEvent);
                Monitor.Pulse(_messageQueue);
            }
        }

        #endregion Overridden Methods (from AppenderSkeleton)

        #region Private Methods

        private void DoThreadWork()
        {
            bool draining = true;
            while (draining)
            {
                LoggingEvent[] toProcess;

                lock (_messageQueue)
                {
                    // Waits only while the queue is empty and the appender is still running. After
                    // close, the worker falls straight through, so the final pass drains whatever
                    // is left.
                    if (_messageQueue.Count == 0 && _run)
                        Monitor.Wait(_messageQueue);
                    toProcess = _messageQueue.ToArray();
                    _messageQueue.Clear();
                    // The flag is read under the same lock as the snapshot, so the pass that sees
                    // it cleared is the last one. For example, two events queued just before close
                    // are taken here and still forwarded before the loop ends.
                    draining = _run;
                }

                // An empty snapshot skips forwarding, and continue re-checks draining, so the
                // worker either waits again or leaves the loop.
                if (toProcess.Length == 0)
                    continue;

                lock (_syncRoot)
                {
                    // With no attached appenders, the snapshot is dropped. Those events have
                    // already been removed from the queue and are not kept for appenders added
                    // later.
                    if (_mAppenderAttachedImpl == null)
                    {
                        continue;
                    }

                    foreach (var message in toProcess)
                    {
                        _mAppenderAttachedImpl.AppendLoopOnAppenders(message);
                    }
                }
            }
        }

        #endregion Private Methods

        #region Implementation of IAppenderAttachable

        public virtual void AddAppender(IAppender newAppender)
        {
            if (newAppender == null)
            {
                throw new ArgumentNullException("newAppender");
            }
            lock (_syncRoot)
            {
                // The collection is created lazily on the first add, and created again after
                // RemoveAllAppenders has reset it to null.
                if (_mAppenderAttachedImpl == null)
                    _mAppenderAttachedImpl = new AppenderAttachedImpl();
                _mAppenderAttachedImpl.AddAppender(newAppender);
            }
        }

        public virtual AppenderCollection Appenders
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_mAppenderAttachedImpl == null)
                        return AppenderCollection.EmptyCollection;
                    return _mAppenderAttachedImpl.Appenders;
                }
            }
        }

        public virtual IAppender GetAppender(string name)
        {
            lock (_syncRoot)
            {
                if (_mAppenderAttachedImpl == null || name == null)
                {
                    return null;
                }
                return _mAppenderAttachedImpl.GetAppender(name);
            }
        }

        public virtual void RemoveAllAppenders()
        {
            lock (_syncRoot)
            {
                if (_mAppenderAttachedImpl != null)
                {
                    _mAppenderAttachedImpl.RemoveAllAppenders();
                    _mAppenderAttachedImpl = null;
                }
            }
        }

        public virtual IAppender RemoveAppender(IAppender appender)
        {
            lock (_syncRoot)
            {
                if (appender != null && _mAppenderAttachedImpl != null)
                {
                    return _mAppenderAttachedImpl.RemoveAppender(appender);
                }
            }
            return null;
        }

        public virtual IAppender RemoveAppender(string name)
        {
            lock (_syncRoot)
            {
                if (name != null && _mAppenderAttachedImpl != null)
                {
                    return _mAppenderAttachedImpl.RemoveAppender(name);
                }
            }
            return null;
        }

        #region Dispose
        public void Dispose()
        {
            Close();
        }
        #endregion

        private AppenderAttachedImpl _mAppenderAttachedImpl;

        #endregion Implementation of IAppenderAttachable
    }
}
