/*
 * Runs a DHCP server on the addresses of the machine's up network interfaces and reports each
 * accepted client message as a new DhcpDevice through DeviceDataReceived. Start subscribes to
 * network changes and incoming data, binds the addresses and starts the server, and Stop reverses
 * this. While the server runs, network changes rebind it to the current address set. Start, Stop
 * and the change handler share _syncRoot, so their binding changes never overlap.
 */
using System;
using System.Linq;
using System.Net;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Scan;
using Zallevia.EditorSDK;
using Zallevia.Scan;
using Zallevia.Scan.Net;
using Zallevia.Scan.Net.Dhcp;
using Zallevia.Scan.Net.Udp;
using log4net;
using DeviceEventArgs = Zallevia.Connection.Contract.Scan.DeviceEventArgs;

namespace Zallevia.FunctionTool.DeviceServices.Dhcp
{
    public class DhcpService : IDhcpService, IDeviceDataListener
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(DhcpService));
        private readonly DhcpServer _server = new DhcpServer();
        private readonly object _syncRoot = new object();
        private readonly NetworkManager _networkManager = NetworkManager.GetInstance();

        public DhcpService(IEditorServiceProvider sp)
        {
            ServiceProvider = sp;
        }

        public IDeviceDataListener Listener => this;

        public void Start()
        {
            lock (_syncRoot)
            {
                _networkManager.NetworkChanged += DhcpService_NetworkChanged;
                _server.DataReceived += OnDataReceived;

                // A failed bind is logged and skipped, so one unusable address does not stop the
                // server from starting on the others.
                foreach (var ipAddress in _networkManager.GetUpNetworkInterfaces().SelectMany(n => _networkManager.GetIPAddresses(n)))
                {
                    TryBind(ipAddress);
                }

                _server.Start();
            }
        }

        public void Stop()
        {
            lock (_syncRoot)
            {
                try
                {
                    _server.Stop();
                    _server.UnbindAll();
                }
                finally
                {
                    // Handlers are removed even when stopping or unbinding throws, so no further
                    // data or network events reach this instance.
                    _server.DataReceived -= OnDataReceived;
                    _networkManager.NetworkChanged -= DhcpService_NetworkChanged;
                }
            }
        }

        /// <summary>
        /// Each non-null byte must equal the hardware address byte at the same position, while null
        /// bytes match anything. Only the shorter of the two lengths is compared; for example, a
        /// filter of 0x00, null, 0x1A accepts any address starting 00, anything, 1A.
        /// </summary>
        public byte?[] MacFilter { get; set; }
        public DhcpServer Server => _server;
        public IEditorServiceProvider ServiceProvider { get; }
        public event EventHandler<DeviceEventArgs> DeviceDataReceived;

        private void OnDataReceived(object sender, DhcpDataEventArgs e)
        {
            // Read once so a concurrent change to MacFilter cannot alter the filter in the middle
            // of the check.
            var filter = MacFilter;
            if (filter != null)
            {
                var hardwareAddress = e.Message.ClientHardwareAddress;
                // With a filter set, messages without a hardware address are dropped; without a
                // filter, every message is passed on.
                if (hardwareAddress == null)
                {
                    return;
                }

                var minLength = Math.Min(filter.Length, hardwareAddress.Length);
                for (var i = 0; i < minLength; i++)
                {
                    if (filter[i].HasValue && filter[i] != hardwareAddress[i])
                    {
                        return;
                    }
                }
            }

            DeviceDataReceived?.Invoke(this, new DeviceEventArgs(new DhcpDevice(this, e.LocalEndPoint, e.RemoteEndpoint, e.Message)));
        }

        private void DhcpService_NetworkChanged(object sender, EventArgs e)
        {
            lock (_syncRoot)
            {
                // Bindings change only while the server runs, so after Stop nothing is rebound.
                if (_server.Running)
                {
                    // Addresses that are active but not bound get bound, and bound addresses that
                    // are no longer active get unbound; unchanged ones are left alone.
                    var boundAddresses = new System.Collections.Generic.HashSet<IPAddress>(_server.BoundLocalEndPoints.Select(ep => ep.Address));
                    var networkManager = NetworkManager.GetInstance();
                    var activeAddresses = new System.Collections.Generic.HashSet<IPAddress>(networkManager.GetUpNetworkInterfaces().SelectMany(n => networkManager.GetIPAddresses(n)));
                    foreach (var activeAddress in activeAddresses.Where(ip => !boundAddresses.Contains(ip)))
                    {
                        TryBind(activeAddress);
                    }

                    foreach (var boundAddress in boundAddresses.Where(ip => !activeAddresses.Contains(ip)))
                    {
                        TryUnbind(boundAddress);
                    }
                }
            }
        }

        private bool TryBind(IPAddress ipAddress)
        {
            try
            {
                _server.Bind(ipAddress);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Warn($"TryBind(): {ex.GetType().Name} '{ex.Message}' occurred!");
                return false;
            }
        }

        private bool TryUnbind(IPAddress ipAddress)
        {
            try
            {
                _server.Unbind(ipAddress);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Warn($"TryUnbind(): {ex.GetType().Name} '{ex.Message}' occurred!");
                return false;
            }
        }
    }
}
