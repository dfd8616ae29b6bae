using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Engp.Workflows.AP.Topology;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Table
{
    /// <summary>
    /// Base of the diagnosis tables (online system state and offline diagnosis): the connector rules both read the
    /// topology with.
    /// </summary>
    public abstract class TableViewModelBase : ObservableBase
    {
        /// <summary>
        /// A connector of the given role that leads to a device.
        /// </summary>
        protected static bool IsRelevantConnector(ApTopologyDeviceConnector connector, ConnectorRole role)
        {
            return connector != null && connector.Role == role && connector.TargetDevice != null;
        }

        /// <summary>
        /// The cable length of the device's In connection in millimetres; -1 when it has none or the length is unknown.
        /// </summary>
        protected static double GetCableLengthOfInConnector(ApTopologyDevice device)
        {
            return device.Connectors.FirstOrDefault(x => IsRelevantConnector(x, ConnectorRole.In))?.CableLengthInMillimeter ?? -1;
        }
    }
}
