/*
 * Implements a reader-writer lock whose whole state is one int changed with
 * Interlocked.CompareExchange: the low 30 bits count readers, bit 30 marks the single upgradeable
 * holder and bit 31 the writer. Each Enter method computes the state it expects and tries to swap
 * in the new one; on failure WaitUntil spins briefly, then blocks on that kind's monitor until
 * entry is possible. Exit methods clear their bits and pulse the waiters they favour. Upgradeable
 * and write locks remember their owner thread and count recursive entries; read locks do not.
 */
using System;
using System.Threading;

namespace Zallevia.ComponentData
{
    internal class FastReaderWriterLock
    {
        private readonly object _readLock = new object();
        private readonly object _upgradeableReadLock = new object();
        private readonly object _writeLock = new object();

        /// <summary>
        /// Example: 0x40000002 is an upgradeable holder plus two readers; 0x80000000 alone is a
        /// writer with no readers.
        /// </summary>
        private volatile int _lockState;

        private const int ReadLockMask = 0x3FFFFFFF;
        private const int UpgradeableReadLockMask = 0x40000000;
        private const int WriteLockMask = unchecked((int) 0x80000000);

        /// <summary>
        /// Number of SpinOnce rounds WaitUntil makes before blocking; the constructor clamps
        /// negatives to 0, which means one check and then the monitor.
        /// </summary>
        private readonly int _maxSpinWait;

        /// <summary>
        /// Entries beyond the first by the owning thread; each matching exit consumes one before
        /// the lock is really released.
        /// </summary>
        private int _recursiveUpgradeableReadLockCount;
        private int _recursiveWriteLockCount;

        /// <summary>
        /// Threads blocked in Monitor.Wait for each kind of lock; changed only inside WaitUntil
        /// under the matching lock object, and read by the exit methods to choose whom to pulse.
        /// </summary>
        private int _readWaitingCount;
        private int _upgradeableReadWaitingCount;
        private int _writeWaitingCount;

        private int _writeThreadId = -1;
        private int _upgradeableReadThreadId = -1;

        public FastReaderWriterLock()
            : this(100)
        {
        }

        public FastReaderWriterLock(int maxSpinWait)
        {
            _maxSpinWait = Math.Max(maxSpinWait, 0);
        }

        public int State => _lockState;

        public int WriteThreadId => _writeThreadId;

        public int UpgradeableReadThreadId => _upgradeableReadThreadId;

        public int WaitingCount => _readWaitingCount + _upgradeableReadWaitingCount + _writeWaitingCount;

        public int ReadWaitingCount => _readWaitingCount;

        public int UpgradeableReadWaitingCount => _upgradeableReadWaitingCount;

        public int WriteWaitingCount => _writeWaitingCount;

        /// <summary>
        /// Returns a state value that met the condition when read; callers use it as their
        /// CompareExchange comparand, so if another thread changes the state first the exchange
        /// fails and they wait again.
        /// </summary>
        private int WaitUntil(Func<int, bool> condition, ref int waitingCount, object lockObject)
        {
            int state = _lockState;
            if (condition(state))
            {
                return state;
            }

            SpinWait spinWait = new SpinWait();
            for (int i = 0; i < _maxSpinWait; i++)
            {
                spinWait.SpinOnce();
                if (condition(state = _lockState))
                {
                    return state;
                }
            }

            // After spinning, the thread blocks on the kind's monitor; the count is raised inside
            // the lock and lowered in finally, so it stays right even if the wait throws.
            lock (lockObject)
            {
                try
                {
                    waitingCount++;
                    while (!condition(state = _lockState))
                    {
                        Monitor.Wait(lockObject);
                    }
                }
                finally
                {
                    waitingCount--;
                }
            }

            return state;
        }

        /// <summary>
        /// Each Do method runs its delegate between the matching enter and exit calls, releasing in
        /// finally so an exception from the delegate cannot leave the lock held.
        /// </summary>
        public void DoRead(Action readAction)
        {
            try
            {
                EnterReadLock();
                readAction();
            }
            finally
            {
                ExitReadLock();
            }
        }

        public T DoRead<T>(Func<T> readFunction)
        {
            try
            {
                EnterReadLock();
                return readFunction();
            }
            finally
            {
                ExitReadLock();
            }
        }

        public void DoUpgradeableRead(Action readAction)
        {
            try
            {
                EnterUpgradeableReadLock();
                readAction();
            }
            finally
            {
                ExitUpgradeableReadLock();
            }
        }

        public T DoUpgradeableRead<T>(Func<T> readFunction)
        {
            try
            {
                EnterUpgradeableReadLock();
                return readFunction();
            }
            finally
            {
                ExitUpgradeableReadLock();
            }
        }

        public void DoWrite(Action writeAction)
        {
            try
            {
                EnterWriteLock();
                writeAction();
            }
            finally
            {
                ExitWriteLock();
            }
        }

        public T DoWrite<T>(Func<T> writeFunction)
        {
            try
            {
                EnterWriteLock();
                return writeFunction();
            }
            finally
            {
                ExitWriteLock();
            }
        }

        public void EnterReadLock()
        {
            // For the write owner the mask is -1, so it can also take read locks; for others it is
            // int.MaxValue, which drops bit 31 so the comparand assumes no writer and the exchange
            // fails while one is present.
            int mask = Environment.CurrentManagedThreadId == _writeThreadId ? -1 : int.MaxValue;

            int currentState = _lockState & mask;
            // The upgradeable bit is kept, so readers enter beside an upgradeable holder:
            // 0x40000001 becomes 0x40000002; a count saturated at 0x3FFFFFFF forces a wait.
            while ((currentState & ReadLockMask) == ReadLockMask ||
                   Interlocked.CompareExchange(ref _lockState, currentState + 1, currentState) != currentState)
            {
                currentState = WaitUntil(lockState => (lockState & ~mask) == 0 && (lockState & ReadLockMask) < ReadLockMask,
                    ref _readWaitingCount, _readLock);
            }
        }

        /// <summary>
        /// Decrements the read count by CompareExchange; no owner is tracked, so any thread may
        /// release a read lock, and a count already at 0 throws.
        /// </summary>
        public void ExitReadLock()
        {
            int currentState;
            do
            {
                currentState = _lockState;
                if ((currentState & ReadLockMask) == 0)
                {
                    throw new InvalidOperationException("Unable to release read lock - no read lock held anymore!");
                }
            } while (Interlocked.CompareExchange(ref _lockState, currentState - 1, currentState) != currentState);

            // Was last read lock?
            if ((currentState & ReadLockMask) == 1)
            {
                // Only the last reader wakes anyone, all waiting writers first, else readers;
                // upgradeable waiters are never blocked by readers, so they need no pulse here.
                if (_writeWaitingCount > 0)
                {
                    lock (_writeLock)
                    {
                        Monitor.PulseAll(_writeLock);
                    }
                }
                else if (_readWaitingCount > 0)
                {
                    lock (_readLock)
                    {
                        Monitor.PulseAll(_readLock);
                    }
                }
            }
        }

        public void EnterUpgradeableReadLock()
        {
            int currentThreadId = Environment.CurrentManagedThreadId;
            // A repeat entry by the holder only counts up and leaves the state untouched.
            if (currentThreadId == _upgradeableReadThreadId)
            {
                _recursiveUpgradeableReadLockCount++;
                return;
            }
            if (currentThreadId == _writeThreadId)
            {
                throw new InvalidOperationException("Unable to acquire update lock from active write thread!");
            }

            // The comparand keeps the read count but clears both flags, so entry succeeds whenever
            // there is no writer and no upgradeable holder, however many readers: 0x00000003
            // becomes 0x40000003.
            int currentState = _lockState & ReadLockMask;
            while (Interlocked.CompareExchange(ref _lockState, currentState | UpgradeableReadLockMask, currentState) !=
                   currentState)
            {
                currentState = WaitUntil(lockState => (lockState & (UpgradeableReadLockMask | WriteLockMask)) == 0,
                    ref _upgradeableReadWaitingCount, _upgradeableReadLock);
            }

            _upgradeableReadThreadId = currentThreadId;
        }

        public void ExitUpgradeableReadLock()
        {
            if (Environment.CurrentManagedThreadId != _upgradeableReadThreadId)
            {
                throw new InvalidOperationException("Unable to release upgradeable lock - not in upgradeable thread");
            }

            if (_recursiveUpgradeableReadLockCount > 0)
            {
                _recursiveUpgradeableReadLockCount--;
                return;
            }

            // Clear thread id prematurely to ensure non-blocking access of upgradeable thread om retry
            _upgradeableReadThreadId = -1;

            // With the bit cleared, one waiting writer is woken first, else one upgradeable
            // waiter, else every reader.
            Reset(UpgradeableReadLockMask);

            if (_writeWaitingCount > 0)
            {
                lock (_writeLock)
                {
                    Monitor.Pulse(_writeLock);
                }
            }
            else if (_upgradeableReadWaitingCount > 0)
            {
                lock (_upgradeableReadLock)
                {
                    Monitor.Pulse(_upgradeableReadLock);
                }
            }
            else if (_readWaitingCount > 0)
            {
                lock (_readLock)
                {
                    Monitor.PulseAll(_readLock);
                }
            }
        }

        public void EnterWriteLock()
        {
            int currentThreadId = Environment.CurrentManagedThreadId;
            if (currentThreadId == _writeThreadId)
            {
                _recursiveWriteLockCount++;
                return;
            }

            // A thread holding the upgradeable lock keeps its own bit in the comparand, which
            // turns this call into an upgrade.
            int mask = currentThreadId == _upgradeableReadThreadId ? UpgradeableReadLockMask : 0;

            // Wait until no write lock and read lock count is 0
            int currentState = _lockState & mask;
            // The comparand has no readers and no writer, so writing waits for readers to leave:
            // an upgradeable holder seeing 0x40000002 fails until both readers exit, then
            // 0x40000000 becomes 0xC0000000; other threads need the state to be exactly 0.
            while (Interlocked.CompareExchange(ref _lockState, currentState | WriteLockMask, currentState) !=
                   currentState)
            {
                currentState = WaitUntil(lockState => (lockState & ~mask) == 0, ref _writeWaitingCount, _writeLock);
            }

            _writeThreadId = currentThreadId;
        }

        public void ExitWriteLock()
        {
            int currentThreadId = Environment.CurrentManagedThreadId;
            if (currentThreadId != _writeThreadId)
            {
                throw new InvalidOperationException("Unable to release write lock - not in write thread");
            }

            if (_recursiveWriteLockCount > 0)
            {
                _recursiveWriteLockCount--;
                return;
            }

            // Clear thread id prematurely to ensure non-blocking access of write thread on retry
            _writeThreadId = -1;

            // Clearing the bit lets all waiting readers in, whichever thread was writing.
            Reset(WriteLockMask);

            if (_readWaitingCount > 0)
            {
                lock (_readLock)
                {
                    Monitor.PulseAll(_readLock);
                }
            }
            if (currentThreadId != _upgradeableReadThreadId)
            {
                // Write exit of upgradeable write, let upgradeable read exit take care of waiting threads (deadlock prevention)
                if (_upgradeableReadWaitingCount > 0)
                {
                    lock (_upgradeableReadLock)
                    {
                        Monitor.Pulse(_upgradeableReadLock);
                    }
                }
                else if (_writeWaitingCount > 0)
                {
                    lock (_writeLock)
                    {
                        Monitor.Pulse(_writeLock);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the mask bits in a CompareExchange retry loop so concurrent read-count changes
        /// are not lost, and returns the state seen before clearing.
        /// </summary>
        private int Reset(int mask)
        {
            int currentState;
            do
            {
                currentState = _lockState;
            } while (Interlocked.CompareExchange(ref _lockState, currentState & ~mask, currentState) != currentState);
            return currentState;
        }

        private int Set(int mask)
        {
            int currentState;
            do
            {
                currentState = _lockState;
            } while (Interlocked.CompareExchange(ref _lockState, currentState | mask, currentState) != currentState);
            return currentState;
        }
    }
}
