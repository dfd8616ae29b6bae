/*
 * Implements a reader-writer lock whose whole state is one int: the low 30 bits count readers, bit
 * 30 marks the single upgradeable reader, and bit 31 marks the writer. Each Enter method tries one
 * compare-and-swap against the state it expects. If that fails, it calls WaitUntil, which spins
 * and then blocks on a monitor for that kind of lock until a predicate holds, and then it retries.
 * Exit methods clear their bits and wake writers first, then the upgradeable reader, then readers.
 * Owner thread ids let the writer take read locks and let the upgradeable holder take the write
 * lock.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    public class FastReaderWriterLock : IReaderWriterLock
    {
        /// <summary>
        /// Packed lock word, changed only through Interlocked.CompareExchange; for example
        /// 0x40000002 means two readers plus the upgradeable holder.
        /// </summary>
        volatile int _lockState;
        
        //We need several bit mask to get required parts
        private const int ReadLockMask = 0x3FFFFFFF; //Lock count -> 2^30 concurrent locks
        private const int UpgradeableReadLockMask = 0x40000000; //1 bit for upgradeable read lock
        /// <summary>
        /// Bit 31 is the sign bit, so a held write lock makes the state negative; 0xC0000000 is the
        /// write bit plus the upgradeable bit.
        /// </summary>
        private const int WriteLockMask = unchecked((int)0x80000000); //1 bits for the write lock    


        /// <summary>
        /// Monitor objects that waiters of each kind block on inside WaitUntil; Exit methods lock
        /// and pulse the one for the kind they choose to wake.
        /// </summary>
        private readonly object _readLock = new();
        private readonly object _upgradeableReadLock = new();
        private readonly object _writeLock = new();

        /// <summary>
        /// Number of SpinWait rounds before a waiter falls back to Monitor.Wait; the constructor
        /// clamps negatives to 0, which skips spinning entirely.
        /// </summary>
        private readonly int _maxSpinWait;

        /// <summary>
        /// Managed thread id of the write or upgradeable owner, -1 when there is none; compared
        /// with Environment.CurrentManagedThreadId for re-entry and ownership checks.
        /// </summary>
        private volatile int _writeThreadId = -1;
        private volatile int _upgradeableReadThreadId = -1;

        /// <summary>
        /// Re-entries beyond the first acquisition by the owning thread; Exit decrements these
        /// first and clears the state bits only once they are 0.
        /// </summary>
        private int _recursiveUpgradeableReadLockCount;
        private int _recursiveWriteLockCount;

        /// <summary>
        /// Threads currently in the slow path of WaitUntil for each kind; Exit methods read them to
        /// choose whom to wake, and the read and upgradeable predicates hold back while any writer
        /// waits.
        /// </summary>
        private int _readWaitingCount;
        private int _upgradeableReadWaitingCount;
        private int _writeWaitingCount;


        public FastReaderWriterLock() :this(100)
        {
        }

        
        public FastReaderWriterLock(int maxSpinWait)
        {
            _maxSpinWait = Math.Max(maxSpinWait, 0);
        }
        
        public int State
        {
            get => _lockState;
        }

        public int WriteThreadId 
        { 
            get => _writeThreadId; 
        }

        public int UpgradeableReadThreadId 
        { 
            get => _upgradeableReadThreadId; 
        }

        /// <summary>
        /// Sum of three separate volatile reads, so under contention it need not match any single
        /// moment.
        /// </summary>
        public int WaitingCount
        {
            get => ReadWaitingCount + UpgradeableReadWaitingCount + WriteWaitingCount;
        }

        public int ReadWaitingCount
        {
            get => Volatile.Read(ref _readWaitingCount);
        }

        public int UpgradeableReadWaitingCount
        {
            get => Volatile.Read(ref _upgradeableReadWaitingCount);
        }

        public int WriteWaitingCount
        {
            get => Volatile.Read(ref _writeWaitingCount);
        }

        /// <summary>
        /// Returns a state value for which condition held, checked first at once, then after each
        /// of up to _maxSpinWait spins, then under lockObject after every pulse. The caller must
        /// still win its compare-and-swap with that value, which is why every Enter method loops.
        /// waitingCount is raised for the whole slow path and lowered in finally, even if the
        /// blocking wait throws.
        /// </summary>
        private int WaitUntil(Func<int, bool> condition, ref int waitingCount, object lockObject)
        {
            
            var stateValue = _lockState;
            
            // fast exit
            if (condition(stateValue))
            {
                return stateValue;
            }

            try
            {
                Interlocked.Increment(ref waitingCount);

                //spinning
                SpinWait spinWait = new ();
                for (int i = 0; i < _maxSpinWait; i++)
                {
                    spinWait.SpinOnce();

                    if (condition(stateValue = _lockState))
                    {
                        return stateValue;
                    }
                }

                // The predicate is rechecked inside the monitor, so a pulse for an unrelated state
                // change just sends the thread back to Monitor.Wait.
                lock (lockObject)
                {
                    while (!condition(stateValue = _lockState))
                    {
#pragma warning disable S2189
                        Monitor.Wait(lockObject);
#pragma warning restore S2189
                    }
                }
                
                return stateValue;
            }
            finally
            {
                Interlocked.Decrement(ref waitingCount);
            }
        }


        /// <summary>
        /// The Do helpers pair Enter and Exit of one kind, with Exit in finally so the lock is
        /// released when the delegate throws.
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
        
        /// <summary>
        /// The writer thread uses mask -1, which keeps the write bit in the expected value so it
        /// can add a reader while writing; other threads use int.MaxValue, which drops bit 31 so
        /// their swap fails while a writer holds the lock.
        /// </summary>
        public void EnterReadLock()
        {
            // write thread is always allowed to get read lock
            var mask = Environment.CurrentManagedThreadId == _writeThreadId
                ? -1 
                : int.MaxValue; // exclude the write lock bit

            // Example for another thread: state 0x40000001 gives readState 0x40000001 and the swap
            // stores 0x40000002, because the upgradeable bit does not block readers; state
            // 0x80000000 gives readState 0, so the swap fails and the thread waits.
            var readState = _lockState & mask;
            
            // A full reader count is checked before the swap so that readState + 1 cannot carry
            // into the upgradeable bit.
            while ((readState & ReadLockMask) == ReadLockMask || 
                   Interlocked.CompareExchange(ref _lockState, readState + 1, readState) != readState)
            {
                // For the writer thread, ~mask is 0, so only the queued-writer check and the
                // free-slot check apply.
                readState = WaitUntil(lockState => 
                        WriteWaitingCount == 0 && // never allow read lock after write reuqest 
                        ((lockState & ~mask) == 0) && // free read locks or only write locks in current thread
                        ((lockState & ReadLockMask) < ReadLockMask), // there are free read locks
                    ref _readWaitingCount,
                    _readLock);
            }
        }

        public void ExitReadLock()
        {
            int lockState;
            do
            {
                lockState = _lockState;
                if ((lockState & ReadLockMask) == 0)
                {
                    throw new InvalidOperationException("Unable to release read lock - no read lock held anymore!");
                }
            } while (Interlocked.CompareExchange(ref _lockState, lockState - 1, lockState) != lockState);

            // lockState holds the value from before the decrement, so 1 means the last reader just
            // left; only then are waiters woken.
            if ((lockState & ReadLockMask) == 1)
            {
#pragma warning disable S2583
                if (WriteWaitingCount > 0)
                {
                    lock (_writeLock)
                    {
                        Monitor.PulseAll(_writeLock);
                    }
                }
                else if (UpgradeableReadWaitingCount > 0)
                {
                    lock (_upgradeableReadLock)
                    {
                        Monitor.Pulse(_upgradeableReadLock);
                    }
                }
                else if (ReadWaitingCount > 0)
                {
                    lock (_readLock)
                    {
                        Monitor.PulseAll(_readLock);
                    }
                }
#pragma warning restore S2583
            }
        }
        
        public void EnterUpgradeableReadLock()
        {
            var threadId = Environment.CurrentManagedThreadId;
            if (threadId == _upgradeableReadThreadId)
            {
                _recursiveUpgradeableReadLockCount++;
                return;
            }

            if (threadId == _writeThreadId)
            {
                throw new InvalidOperationException("Unable to acquire update lock from active write thread!");
            }

            // The expected value keeps only the reader count, so the swap succeeds only when
            // neither bit 30 nor bit 31 is set; readers stay counted, for example 0x00000003
            // becomes 0x40000003.
            var readState = _lockState & ReadLockMask;

            while (Interlocked.CompareExchange(ref _lockState, readState | UpgradeableReadLockMask, readState) != readState)
            {
                readState = WaitUntil(lockState => 
                        WriteWaitingCount == 0 && // never allow upgradeable read lock after write request
                        ((lockState & ~ReadLockMask) == 0), // no write lock, no upgradeable read lock 
                    ref _upgradeableReadWaitingCount,
                    _upgradeableReadLock);
            }

            // The owner id is recorded only after the swap succeeds; EnterWriteLock and
            // ExitWriteLock compare against it to let this thread upgrade.
            _upgradeableReadThreadId = threadId;
        }

        /// <summary>
        /// Nested entries are unwound first; the last exit clears the owner id before bit 30, then
        /// wakes one writer, else one upgradeable reader, else all readers.
        /// </summary>
        public void ExitUpgradeableReadLock()
        {
            var threadId = Environment.CurrentManagedThreadId;

            if (threadId != _upgradeableReadThreadId)
            {
                throw new InvalidOperationException("Unable to release upgradeable lock - not in upgradeable thread");
            }

            if (_recursiveUpgradeableReadLockCount > 0)
            {
                _recursiveUpgradeableReadLockCount--;
                return;
            }

            _upgradeableReadThreadId = -1;

            Reset(UpgradeableReadLockMask);
#pragma warning disable S2583
            if (WriteWaitingCount > 0)
            {
                lock (_writeLock)
                {
                    Monitor.Pulse(_writeLock);
                }
            }
            else if (UpgradeableReadWaitingCount > 0)
            {
                lock (_upgradeableReadLock)
                {
                    Monitor.Pulse(_upgradeableReadLock);
                }
            }
            else if (ReadWaitingCount > 0)
            {
                lock (_readLock)
                {
                    Monitor.PulseAll(_readLock);
                }
            }
#pragma warning restore S2583
        }
        
        /// <summary>
        /// A thread holding the upgradeable lock puts bit 30 into mask, so its own bit is both
        /// expected and preserved, and only other holders block the swap.
        /// </summary>
        public void EnterWriteLock()
        {
            var threadId = Environment.CurrentManagedThreadId;
            if (threadId == _writeThreadId)
            {
                _recursiveWriteLockCount++;
                return;
            }
            
            // Active upgradeable read lock must be excluded from the lock mask, otherwise this would be a deadlock
            // We also keep the upgradeable read lock when we get the write lock later.
            var mask = threadId == _upgradeableReadThreadId ? UpgradeableReadLockMask : 0;
            
            // The expected value is 0 or 0x40000000, so the swap needs zero readers and no writer;
            // the upgradeable owner at 0x40000000 moves to 0xC0000000, while at 0x40000001 it
            // waits for the reader to leave.
            var readState = _lockState & mask;
            
            while (Interlocked.CompareExchange(ref _lockState, readState | WriteLockMask, readState) != readState)
            {
                readState = WaitUntil(lockState => 
                        (lockState & ~mask) == 0, // no other active read, write or upgradeable read lock 
                    ref _writeWaitingCount,
                    _writeLock);
            }

            _writeThreadId = threadId;
        }

        public void ExitWriteLock()
        {
            var threadId = Environment.CurrentManagedThreadId;
            
            if (threadId != _writeThreadId)
            {
                throw new InvalidOperationException("Unable to release write lock - not in write thread");
            }
            
            if (_recursiveWriteLockCount > 0)
            {
                _recursiveWriteLockCount--;
                return;
            }

            // While this thread still holds bit 30, writers and upgradeable readers are not woken
            // because that bit still blocks them; waiting readers are woken instead.
            _writeThreadId = -1;

            Reset(WriteLockMask);
#pragma warning disable S2583
            if (WriteWaitingCount > 0 && 
                threadId != _upgradeableReadThreadId)
            {
                lock (_writeLock)
                {
                    Monitor.Pulse(_writeLock);
                }
            }
            else if (UpgradeableReadWaitingCount > 0 && 
                     threadId != _upgradeableReadThreadId)
            {
                lock (_upgradeableReadLock)
                {
                    Monitor.Pulse(_upgradeableReadLock);
                }
            }
            else if (ReadWaitingCount > 0)
            {
                lock (_readLock)
                {
                    Monitor.PulseAll(_readLock);
                }
            }
#pragma warning restore S2583
        }


        /// <summary>
        /// Clears only the given bits in a compare-and-swap loop, leaving the others intact, and
        /// returns the state from before clearing.
        /// </summary>
        private int Reset(int mask)
        {
            int readState;

            do
            {
                readState = _lockState;

            } while (Interlocked.CompareExchange(ref _lockState, readState & ~mask, readState) != readState);

            return readState;
        }



    }
}
