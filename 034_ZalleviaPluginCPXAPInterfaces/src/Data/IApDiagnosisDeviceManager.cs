using System.Collections.ObjectModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for the diagnosis ap communication management.
    /// </summary>
    public interface IApDiagnosisDeviceManager
    {
        /// <summary>
        /// Gets or sets the list of devices
        /// </summary>
        ObservableCollection<ApTopologyDeviceExtended> APList { get; set; }
    }
}
