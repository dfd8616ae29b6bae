/*
 * Keeps a lock-guarded list of entries that pair a technology type and address with a locally
 * assigned logic address and a real logic address recorded for it. AddOrUpdateEntry finds an entry
 * by technology type and exact address and either overwrites its real logic address or creates a
 * new entry, which draws a fresh logic address. TryGetEntry looks entries up by that assigned
 * logic address, and RemoveEntry drops one by reference. Every member takes the same lock, and
 * Entries hands out an array copy so callers can enumerate without holding it.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract.Log;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.LibEngtWrapper.ENGTHandler
{
    internal class LogicAddressMapper
    {
        private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(LogicAddressMapper));

        #region Properties
        private readonly List<LogicAddressMapperEntry> _entries = new List<LogicAddressMapperEntry>();
        private readonly object _syncRoot = new object();

        public IEnumerable<LogicAddressMapperEntry> Entries
        {
            get
            {
                lock (_syncRoot)
                {
                    // The copy is taken under the lock, so later adds or removals never invalidate
                    // a caller's enumeration.
                    return _entries.ToArray();
                }
            }
        }
        #endregion // Properties

        #region Methods
        public bool TryGetEntry(ushort logicAddress, out LogicAddressMapperEntry entry)
        {
            lock (_syncRoot)
            {
                Logger.Debug(() => $"{nameof(TryGetEntry)}(originalLogicAddress = {logicAddress})");

                // Matches the assigned LogicAddress, not RealLogicAddress; once the shared counter
                // wraps past 65535 two entries can share a value, and FirstOrDefault then returns
                // the one added first.
                entry = _entries.FirstOrDefault(x => x.LogicAddress == logicAddress);

                bool succeeded = entry != null;
                Logger.Debug(() => succeeded ? $"{nameof(TryGetEntry)}(originalLogicAddress = {logicAddress}) succeeded" : $"{nameof(TryGetEntry)}(originalLogicAddress = {logicAddress}) failed");

                return succeeded;
            }
        }

        public bool RemoveEntry(LogicAddressMapperEntry entry)
        {
            lock (_syncRoot)
            {
                Logger.Debug(() => $"{nameof(RemoveEntry)}({entry.TechType}:{entry.TechAddress})");

                bool ret;

                // The entry type does not override Equals, so only the very instance held in the
                // list is removed; any other object returns false.
                ret = _entries.Remove(entry);

                Logger.Debug(() => ret ? $"{nameof(RemoveEntry)}({entry.TechType}:{entry.TechAddress}) succeeded" : $"{nameof(RemoveEntry)}({entry.TechType}:{entry.TechAddress}) failed");
                
                return ret; 
            }
        }

        public LogicAddressMapperEntry AddOrUpdateEntry(TechnologyType techType, string techAddress, ushort realLogicAddress)
        {
            lock (_syncRoot)
            {
                Logger.Debug(() => $"{nameof(AddOrUpdateEntry)}({techType}, {techAddress}, {realLogicAddress})");

                // string.Equals here is ordinal and case-sensitive, so "A1" and "a1" end up as two
                // separate entries.
                var entry = _entries.FirstOrDefault(x => x.TechType == techType && string.Equals(x.TechAddress, techAddress));
                if (entry != null)
                {
                    // An update keeps the existing LogicAddress, so addresses already handed out
                    // for this device stay valid.
                    entry.RealLogicAddress = realLogicAddress;

                    Logger.Debug(() => $"{nameof(AddOrUpdateEntry)}({techType}, {techAddress}, {realLogicAddress}) succeeded (update)");
                }
                else
                {
                    // The constructor throws for a null or whitespace techAddress; the exception
                    // leaves the list unchanged and the lock is released on unwind.
                    entry = new LogicAddressMapperEntry(techType, techAddress, realLogicAddress);

                    _entries.Add(entry);

                    Logger.Debug(() => $"{nameof(AddOrUpdateEntry)}({techType}, {techAddress}, {realLogicAddress}) succeeded (add)");
                }

                return entry;
            }
        }
        #endregion // Methods
    }
}
