using Zallevia.ComponentData.Contract;
using Zallevia.Engp.Methods.AP.Diagnosis;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// The latest state snapshots, grouped per component.
    /// </summary>
    public interface ISystemState
    {
        /// <summary>
        /// Get all currently snapshotted data for the system.
        /// </summary>
        IReadOnlyDictionary<IComponent, IReadOnlyList<ISystemStateDeviceData>> SystemStateData { get; }
    }
}
