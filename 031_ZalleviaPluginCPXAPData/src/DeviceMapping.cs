/*
 * Maps engineering component Guids to pairs of a component and its device. A ReaderWriterLockSlim
 * guards the one dictionary: lookups take the read lock, and changes take the write lock. Each
 * finally block releases the lock only if the current thread holds it. ComponentDeviceMapping
 * hands out a new dictionary keyed by component, and GetEngineeringComponent searches that copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Data
{
    public class DeviceMapping
    {
        private readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

        /// <summary>
        /// The Guid key is separate from the component in the tuple, so lookups by id never touch
        /// the component object.
        /// </summary>
        private readonly Dictionary<Guid, Tuple<IEngineeringComponent, IApDevice>> _componentDeviceMapping =
            new Dictionary<Guid, Tuple<IEngineeringComponent, IApDevice>>();

        public IReadOnlyDictionary<IEngineeringComponent, IApDevice> ComponentDeviceMapping
        {
            get
            {
                _lock.EnterReadLock();
                try
                {
                    // Builds a new dictionary on each read, so callers can't change the shared
                    // one. If two Guids hold the same component, or a component is null,
                    // ToDictionary throws.
                    return _componentDeviceMapping.Values.ToDictionary(entry => entry.Item1, entry => entry.Item2);
                }
                finally
                {
                    if (_lock.IsReadLockHeld)
                        _lock.ExitReadLock();
                }
            }
        }

        public IApDevice GetDeviceForEngineeringComponent(Guid engineeringComponentId)
        {
            _lock.EnterReadLock();
            try
            {
                // Returns null when the id is unknown, rather than throwing.
                return _componentDeviceMapping.TryGetValue(engineeringComponentId, out var entry) ? entry.Item2 : null;
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                    _lock.ExitReadLock();
            }
        }

        public IEngineeringComponent GetEngineeringComponent(IApDevice device)
        {
            // Searches the copy made by ComponentDeviceMapping, one entry at a time. The static
            // Equals also matches a null device, and the result is null if nothing matches.
            return ComponentDeviceMapping.Where(kvp => Equals(kvp.Value, device)).Select(kvp => kvp.Key)
                .FirstOrDefault();
        }

        public void AddOrUpdate(Guid engCompId, IEngineeringComponent engComp, IApDevice device)
        {
            _lock.EnterWriteLock();
            try
            {
                // The indexer overwrites any pair already stored for this id.
                _componentDeviceMapping[engCompId] = Tuple.Create(engComp, device);
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                    _lock.ExitWriteLock();
            }
        }

        public void Add(Guid engCompId, Tuple<IEngineeringComponent, IApDevice> entry)
        {
            _lock.EnterWriteLock();
            try
            {
                // Dictionary.Add throws on a duplicate id. The finally block still releases the
                // write lock.
                _componentDeviceMapping.Add(engCompId, entry);
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                    _lock.ExitWriteLock();
            }
        }

        public Tuple<IEngineeringComponent, IApDevice> Remove(Guid engineeringComponentId)
        {
            _lock.EnterWriteLock();
            try
            {
                // If the id is absent, TryGetValue leaves entry null and Remove does nothing, so
                // the caller gets null.
                _componentDeviceMapping.TryGetValue(engineeringComponentId, out var entry);
                _componentDeviceMapping.Remove(engineeringComponentId);
                return entry;
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                    _lock.ExitWriteLock();
            }
        }
    }
}
