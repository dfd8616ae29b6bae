using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows.AP.Topology;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class EngtApTopologyFunction : EngtFunction, ITopologyFunction
    {
        public EngtApTopologyFunction(IDevice engtGateway, LibEngpEngt libEngpEngt) : base(engtGateway, libEngpEngt)
        {
            Name = "EngtApTopology";
        }

        /// <summary>
        /// Is executed, if type T ComponentGraph is requested.
        /// </summary>
        /// <typeparam name="T">The requested topology type.</typeparam>
        /// <returns>An awaitable task that returns the topology data in form of the requested type.</returns>
        public Task<T> GetTopologyAsync<T>()
        {
            // Ensure requested type T is supported
            VerifyTopologyType<T>();

            // Load topology
            return GetTopologyImplAsync<T>();
        }

        /// <summary>
        /// Connects and disconnects afterwards only when the connection was not already open
        /// before the call.
        /// </summary>
        protected virtual Task<T> GetTopologyImplAsync<T>()
        {
            return TaskRunner.Run(async () =>
            {
                var wasConnected = IsConnected;
                try
                {
                    if (!wasConnected)
                        await ConnectAsync();
                    if (IsConnected)
                    {
                        // Determine logic address
                        var logicAddressPath =
                            LibEngpEngt.AddressResolver.GetLogicAddressPath(Connection.Address);
                        var engpDevice = await LibEngpEngt.EngpDeviceProvider.GetEngpDeviceAsync(logicAddressPath);
                        var getApTopologyWorkflow = new ScanApTopologyWorkflow(LibEngpEngt.EngpPackageIdProvider);

                        var raw = await getApTopologyWorkflow.ExecuteAsync(engpDevice);

                        // A failed workflow becomes NotSupportedException with a localized message
                        // naming the gateway and the device's reason.
                        if (!raw.Successful)
                            throw new NotSupportedException(Regex.Unescape(
                                string.Format(Properties.Resources.DeviceServices_APTopologyImportNotSupportedByDevice,
                                    EngtGateway.Name, raw.Message.UIValue)));

                        return (T)TopologyHelper.ConvertTo<T>(raw.Data);
                    }
                }
                finally
                {
                    if (!wasConnected)
                        await DisconnectAsync();
                }

                // Reached only when the connect attempt leaves the function unconnected.
                return default(T);
            });
        }

        /// <summary>
        /// Verifies whether the given topology type is supported by the implementation.
        /// The default implementation inspects the return value of the <see cref="GetSupportedTopologyTypes" /> method.
        /// </summary>
        /// <typeparam name="T">The topology type to get as output format.</typeparam>
        /// <exception cref="InvalidOperationException">
        /// Thrown, if the given topology type T is not supported by the function.
        /// </exception>
        protected void VerifyTopologyType<T>()
        {
            // Compared by the short type name only, so any type named ComponentGraphData or
            // ApTopology passes, whatever its namespace.
            var supportedTypes = GetSupportedTopologyTypes();
            var topologyTypeName = typeof(T).Name;
            if (!Array.Exists(supportedTypes, type => type == topologyTypeName))
                throw new InvalidOperationException("Unknown topology type '" + topologyTypeName + "'");
        }

        /// <summary>
        /// Gets the supported topology type formats (ComponentGraphData, ApTopology).
        /// </summary>
        /// <returns>String array of supported formats.</returns>
        public string[] GetSupportedTopologyTypes()
        {
            return new[] { "ComponentGraphData", "ApTopology" };
        }
    }
}
