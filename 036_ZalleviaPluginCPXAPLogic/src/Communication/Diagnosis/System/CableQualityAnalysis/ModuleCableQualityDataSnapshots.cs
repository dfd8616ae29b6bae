/*
 * Holds one module's readings of a single kind, split into in-port, out-port and T-port lists that
 * start empty and grow as the analyzer appends snapshots. T is the reading type: byte for EVM and
 * ushort for CRC counters.
 */
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis
{
    internal class ModuleCableQualityDataSnapshots<T> : IModuleCableQualityDataSnapshots<T>
    {
        /// <summary>
        /// Shared instance tagged with address 0. Its lists can be modified, so anything added to
        /// them is visible to every user of this instance.
        /// </summary>
        internal static readonly ModuleCableQualityDataSnapshots<T> Empty = new ModuleCableQualityDataSnapshots<T>(0);

        public ModuleCableQualityDataSnapshots(ushort apAddress)
        {
            ApAddress = apAddress;
            InPortSnapshots = new List<IDataSnapshot<T>>();
            OutPortSnapshots = new List<IDataSnapshot<T>>();
            TPortSnapshots = new List<IDataSnapshot<T>>();
        }

        public ushort ApAddress { get; }

        public List<IDataSnapshot<T>> InPortSnapshots { get; }

        public List<IDataSnapshot<T>> OutPortSnapshots { get; }

        public List<IDataSnapshot<T>> TPortSnapshots { get; }
    }
}
