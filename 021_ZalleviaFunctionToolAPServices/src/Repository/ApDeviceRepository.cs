using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;

namespace Zallevia.FunctionTool.APServices.Repository
{
    /// <summary>
    /// The AP device description repository: its tree of nodes with their device descriptions.
    /// </summary>
    public class ApDeviceRepository
    {
        public ApNodeList Nodes { get; } = new ApNodeList();

        /// <summary>
        /// Takes the descriptions out of their nodes; a node left empty removes itself from the tree.
        /// </summary>
        public Task UninstallDeviceDescriptionsAsync(IEnumerable<DeviceDescription> deviceDescriptions, CancellationToken ct,
            IAsyncProgress<DeviceProgress> progress)
        {
            foreach (var deviceDescription in deviceDescriptions.OfType<ApDeviceDescription>().ToList())
            {
                ct.ThrowIfCancellationRequested();
                deviceDescription.Node?.DeviceDescriptions.Remove(deviceDescription);
            }

            return Task.CompletedTask;
        }
    }
}
