/*
 * Builds and owns an ENGT stack for ENGP use. The constructor fills in the network configuration,
 * interface provider, topology manager, package-id and device providers, then creates the ENGT
 * library and its channel provider. It initializes the library with a per-instance id and only
 * after that creates the device manager. Properties expose these parts through narrower
 * interfaces, some backed by the same object. Disposal releases the library after the base class
 * cleanup.
 */
using System;
using System.Net;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Engp.Workflows;
using Zallevia.Engt;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.Communication;
using Zallevia.Engt.LibEngtWrapper;
using Zallevia.Engt.LibEngtWrapper.ENGTHandler;
using Zallevia.Engt.LibEngtWrapper.Network;

namespace Zallevia.Engp.Engt
{
    public class LibEngpEngt : DisposableBase
    {
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            LibEngt?.Dispose();
        }

        /// <summary>
        /// Passes null for the device provider, configuration and interface provider, so the
        /// protected constructor falls back to its defaults, including a device provider bound to
        /// this instance.
        /// </summary>
        public LibEngpEngt(IEngpPackageIdProvider engpPackageIdProvider = null, bool serializeAsyncSendRequest = true)
            : this(engpPackageIdProvider, null, null, null, serializeAsyncSendRequest)
        {
        }

        /// <summary>
        /// Taken from the UTC tick count when the instance is created and handed to
        /// LibEngt.Initialize.
        /// </summary>
        private readonly ulong _instanceId = (ulong)DateTime.UtcNow.Ticks;

        protected LibEngpEngt(
            IEngpPackageIdProvider engpPackageIdProvider,
            IEngpDeviceProvider engpDeviceProvider,
            INetworkConfiguration<IPEndPoint> networkConfig,
            INetworkInterfaceProvider networkInterfaceProvider,
            bool serializeAsyncSendRequest)
        {
            NetworkConfiguration = networkConfig ?? new IpNetworkConfiguration();
            // The default interface provider is built on the already resolved configuration, so a
            // supplied configuration is still used when the provider is defaulted.
            NetworkInterfaceProvider = networkInterfaceProvider ?? new IpNetworkHandler(NetworkConfiguration);

            TopologyDataManager = new EngtTopologyDataManager();

            EngpPackageIdProvider = engpPackageIdProvider ?? new EngpPackageIdProvider();

            // The default device provider receives this while construction is still running,
            // before LibEngt and DeviceManager are assigned.
            EngpDeviceProvider = engpDeviceProvider ?? new EngpDeviceProvider(this);
            LibEngt = new LibEngt(NetworkInterfaceProvider, serializeAsyncSendRequest);
            // Must follow the creation of LibEngt, which it wraps.
            EngtComChannelProvider = new EngtComChannelProvider(LibEngt);

            // A nonzero return aborts construction before DeviceManager is set; the library
            // created above is disposed on that path.
            var initLibEngtReturnCode = LibEngt.Initialize(_instanceId);
            _logger.Info(() => $"LibEngt init: {initLibEngtReturnCode}");

            // 0: OK
            if (initLibEngtReturnCode != 0)
            {
                LibEngt.Dispose();
                throw new Exception("Initialization of ENGT library failed.");
            }

            // Created last because it needs the initialized library and every provider assigned
            // above.
            DeviceManager = new EngtDeviceManager(LibEngt, NetworkConfiguration, TopologyDataManager, EngpPackageIdProvider, EngpDeviceProvider);
        }

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("EngtDeviceManager");

        public IEngpDeviceProvider EngpDeviceProvider { get; }

        /// <summary>
        /// Casts on each access and throws InvalidCastException if the interface provider does not
        /// implement IIpConnectionService.
        /// </summary>
        public IIpConnectionService ConnectionService => (IIpConnectionService) NetworkInterfaceProvider;

        /// <summary>
        /// Returns the same object as TopologyDataManager, viewed as an address resolver.
        /// </summary>
        public IEngtAddressResolver<IPEndPoint> AddressResolver => TopologyDataManager;

        /// <summary>
        /// The library object itself, exposed as the communication service.
        /// </summary>
        public IEngtComService EngtComService => LibEngt;

        public IEngtComChannelProvider EngtComChannelProvider { get; }

        public IEngtDeviceManager DeviceManager { get; }

        public IEngpPackageIdProvider EngpPackageIdProvider { get; }

        public INetworkConfiguration<IPEndPoint> NetworkConfiguration { get; }

        public IEngtTopologyDataProvider TopologyDataProvider => TopologyDataManager;
        public IEngtTopologyDataManager<IPEndPoint> TopologyDataManager { get; }

        protected INetworkInterfaceProvider NetworkInterfaceProvider { get; }

        protected ILibEngt LibEngt { get; }

        /// <summary>
        /// A fixed constant that does not depend on the network configuration.
        /// </summary>
        public uint MaximumEngpFrameSize => 1414;

    }
}
