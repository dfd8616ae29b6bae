using System;
using System.Collections.Generic;
using System.Threading;

namespace Zallevia.ToolSuite.SDK.Threading
{
    /// <summary>
    /// Process-wide named SemaphoreSlim instances shared by reference count. Every GetInstance must
    /// be matched by one ReleaseInstance; the last release disposes the semaphore.
    /// </summary>
    public static class GlobalSemaphore
    {
        private static readonly Dictionary<string, (SemaphoreSlim, int)> Semaphores = new();
        private static readonly object SyncRoot = new();
        
        
        /// <summary>
        /// Gets an instance of a globally defined semaphore. 
        /// </summary>
        /// <param name="name">Name of the semaphore to be found, created or updated</param>
        /// <param name="maxConcurrency">Maximum concurrency for new semaphores. Ignored if a semaphore with the given name already exists</param>
        /// <returns>An instance of the semaphore with the given name</returns>
        /// <exception cref="ArgumentNullException">When name is null</exception>
        /// <exception cref="ArgumentOutOfRangeException">When maxConcurrency is lower than 1</exception>
        /// <remarks>
        /// Please make sure to release the returned semaphore instance by calling GlobalSemaphore.ReleaseInstance.
        /// </remarks>
        public static SemaphoreSlim GetInstance(string name, int maxConcurrency)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            if (maxConcurrency < 1) throw new ArgumentOutOfRangeException(nameof(maxConcurrency));

            lock (SyncRoot)
            {
                if (!Semaphores.TryGetValue(name, out var value))
                {
                    value = (new SemaphoreSlim(maxConcurrency), 1);
                    Semaphores.Add(name, value);
                }
                else
                {
                    // Tuples are values, so the entry must be written back to store the new count.
                    Semaphores[name] = (value.Item1, value.Item2 + 1);
                }

                return value.Item1;
            }
        }

        /// <summary>
        /// Returns the remaining reference count. Throws for unknown names, including a name
        /// already released down to zero.
        /// </summary>
        public static int ReleaseInstance(string name)
        {
            if (name == null) throw new ArgumentNullException(nameof(name));
            
            lock (SyncRoot)
            {
                if (!Semaphores.TryGetValue(name, out var value))
                {
                    throw new InvalidOperationException("Semaphore '" + name + "' not registered!");
                }

                var refCount = value.Item2 - 1;
                
                if (refCount == 0)
                {
                    Semaphores.Remove(name);
                    // Callers still waiting on or holding this instance will get
                    // ObjectDisposedException after this.
                    value.Item1.Dispose();
                }
                else
                {
                    Semaphores[name] = (value.Item1, refCount);
                }

                return refCount;
            }
        }
    }
}
