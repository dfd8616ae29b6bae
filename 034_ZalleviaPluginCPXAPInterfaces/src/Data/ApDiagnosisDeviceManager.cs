// The diagnosis device list: the bootstrapper creates it, the logic initialises it and hands it on to the diagnosis
// pages through INeedApDiagnosisDeviceManager.
using System.Collections.ObjectModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    public class ApDiagnosisDeviceManager : IApDiagnosisDeviceManager, System.IDisposable
    {
        public ObservableCollection<ApTopologyDeviceExtended> APList { get; set; }

        /// <summary>
        /// Starts with an empty device list; a list set before stays.
        /// </summary>
        public void Initialise()
        {
            APList ??= new ObservableCollection<ApTopologyDeviceExtended>();
        }

        /// <summary>
        /// Lets go of the device list.
        /// </summary>
        public void Dispose()
        {
            APList?.Clear();
        }
    }
}
