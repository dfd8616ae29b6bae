/*
 * Holds per-component device diagnosis data keyed by a ushort and exposes it as plain
 * per-component lists.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System
{
    internal class SystemState : ISystemState
    {
        public SystemState(IDictionary<IComponent, IReadOnlyDictionary<ushort, SystemStateDeviceData>> systemStateData)
        {
            Data = systemStateData;
        }

        /// <summary>
        /// Because the setter is public, replacing Data changes what later reads of SystemStateData
        /// return.
        /// </summary>
        public IDictionary<IComponent, IReadOnlyDictionary<ushort, SystemStateDeviceData>> Data { get ;set; }

        /// <summary>
        /// A new dictionary is built on every read, with each inner dictionary's values copied into
        /// a list and the ushort keys dropped.
        /// </summary>
        public IReadOnlyDictionary<IComponent, IReadOnlyList<ISystemStateDeviceData>> SystemStateData => Data.ToDictionary(x => x.Key, y => y.Value.Values.ToList() as  IReadOnlyList<ISystemStateDeviceData>); 
    }
}
