/*
 * Supplies three pairs of lock and unlock callbacks of the native mutex-handler delegate type,
 * each pair backed by its own private monitor object for data, queue and frame pre-buffer access.
 * The constructor converts each method group to a delegate once, so every read of a property
 * returns the same instance, and keeping this provider alive keeps those delegates reachable while
 * native code holds them as function pointers. Every callback ignores its pointer argument and
 * returns 0.
 */
using System;
using System.Threading;
using Zallevia.Engt.LibEngtWrapper.libENGTDll.LibEngtDatatypes;

namespace Zallevia.Engt.LibEngtWrapper.ENGTHandler
{
    internal class ThreadSafetyCbProvider : IThreadSafetyCbProvider
    {
        #region Properties

        private readonly object _dataAccessSync;
        private readonly object _queueAccessSync;
        private readonly object _framePreBufferAccessSync;

        #endregion // Properties
        #region Constructor

        public ThreadSafetyCbProvider()
        {
            _dataAccessSync = new object();
            _queueAccessSync = new object();
            _framePreBufferAccessSync = new object();
            DataLock              = DataMutexLock;
            DataUnlock            = DataMutexUnlock;
            QueueLock             = QueueMutexLock;
            QueueUnlock           = QueueMutexUnlock;
            FramePreBufferLock    = FramePreBufferMutexLock;
            FramePreBufferUnlock  = FramePreBufferMutexUnlock;
        }

        #endregion  // Constructor
        #region Methods

        public EngtCbMutexHandler DataLock { get; }

        public EngtCbMutexHandler DataUnlock { get; }

        public EngtCbMutexHandler QueueLock { get; }

        public EngtCbMutexHandler QueueUnlock { get; }

        public EngtCbMutexHandler FramePreBufferLock { get; }

        public EngtCbMutexHandler FramePreBufferUnlock { get; }

        private int DataMutexLock(IntPtr engtDriver)
        {
            // Blocks until the monitor is free; Monitor is reentrant, so nested lock calls from
            // one thread need the same number of unlock calls.
            Monitor.Enter(_dataAccessSync);
            return 0;
        }
        private int DataMutexUnlock(IntPtr engtDriver)
        {
            // Monitor is thread-affine: this throws SynchronizationLockException when the calling
            // thread does not hold the lock, for example when the unlock arrives on a different
            // thread than the lock.
            Monitor.Exit(_dataAccessSync);
            return 0;
        }
        private int QueueMutexLock(IntPtr engtDriver)
        {
            Monitor.Enter(_queueAccessSync);
            return 0;
        }
        private int QueueMutexUnlock(IntPtr engtDriver)
        {
            Monitor.Exit(_queueAccessSync);
            return 0;
        }
        private int FramePreBufferMutexLock(IntPtr engtDriver)
        {
            Monitor.Enter(_framePreBufferAccessSync);
            return 0;
        }

        private int FramePreBufferMutexUnlock(IntPtr engtDriver)
        {
            Monitor.Exit(_framePreBufferAccessSync);
            return 0;
        }

        #endregion // Methods
    }
}
