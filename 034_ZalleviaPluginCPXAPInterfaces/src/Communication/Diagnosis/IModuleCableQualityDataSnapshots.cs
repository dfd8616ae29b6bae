using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// Snapshots for one module, kept per port, with IN, OUT and T held apart.
    /// </summary>
    public interface IModuleCableQualityDataSnapshots<T>
    {
        /// <summary>
        /// Physical address of the linked module to which the snapshot data belongs.
        /// </summary>
        ushort ApAddress { get; }

        /// <summary>
        /// List of snapshots that contain cable quality data for the IN cable connection.
        /// </summary>
        List<IDataSnapshot<T>> InPortSnapshots { get; }

        /// <summary>
        /// List of snapshots that contain cable quality data for the OUT cable connection.
        /// </summary>
        List<IDataSnapshot<T>> OutPortSnapshots { get; }

        /// <summary>
        /// List of snapshots that contain cable quality data for the T cable connection.
        /// </summary>
        List<IDataSnapshot<T>> TPortSnapshots { get; }
    }
}
