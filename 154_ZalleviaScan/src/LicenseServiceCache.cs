/*
 * Finds out, per device, whether a Wibu license service can be reached, and remembers the answer.
 * Devices that return a license version get their service object cached. Devices that return none
 * are recorded as unsupported. A lazily created singleton serves the lookups. The result sets are
 * static and guarded by LockObject. The instance's _searchList marks devices whose probe is still
 * running, so other callers for the same device wait for that probe instead of starting their own.
 */
using System.Collections.Generic;
using Zallevia.Scan.Services.LicenseService;
using Zallevia.Scan.GenericUnicast.Services;
using log4net;

namespace Zallevia.Scan
{
    public class LicenseServiceCache
    {
        private static volatile LicenseServiceCache instance;

        private static Dictionary<string, IWibuLicenseService> SupportedLicenseDevices = new Dictionary<string, IWibuLicenseService>();
        private static IList<string> UnSupportedLicenseDevices = new List<string>();
        private static readonly object LockObject = new object();

        private readonly ILog _logger = LogManager.GetLogger("LicenseServiceCache");
        private readonly HashSet<string> _searchList = new HashSet<string>();

        public static LicenseServiceCache Instance
        {
            get
            {
                // Double-checked locking: the volatile field lets later calls skip the lock once
                // it is set. The second check under the lock stops two first callers from creating
                // two instances.
                if (instance != null)
                {
                    return instance;
                }

                lock (LockObject)
                {
                    if (instance == null)
                    {
                        instance = new LicenseServiceCache();
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Returns an instance of <see cref="IWibuLicenseService"/> for the given device if the protocol supports the service or null otherwise.
        /// </summary>
        /// <param name="device"><see cref="ScanInformationVar"/> Information about the device the IWibuLicenseService is for.</param>
        public IWibuLicenseService GetLicenseService(ScanInformationVar device)
        {
            string deviceIdentifier = $"{device.IPAddress}-{device.MAC}";
            lock (LockObject)
            {
                if (SupportedLicenseDevices.TryGetValue(deviceIdentifier, out var service))
                {
                    return service;
                }
                if (UnSupportedLicenseDevices.Contains(deviceIdentifier))
                {
                    return null;
                }
            }

            lock (_searchList)
            {
                if (_searchList.Contains(deviceIdentifier))
                {
                    // Wait releases _searchList until the prober pulses. The loop checks again
                    // because PulseAll wakes the waiters for every device. Afterwards the
                    // recursive call reads the stored answer from the result sets.
                    while (_searchList.Contains(deviceIdentifier))
                    {
                        System.Threading.Monitor.Wait(_searchList);
                    }

                    return GetLicenseService(device);
                }

                _searchList.Add(deviceIdentifier);
            }

            var licenseService = new WibuLicenseService(device);

            // A null license version marks the device as unsupported. On both paths the entry is
            // removed from _searchList and the waiters are woken; without that they would block
            // forever.
            if (licenseService.GetLicenseVersion() == null)
            {
                lock (LockObject)
                {
                    if (!UnSupportedLicenseDevices.Contains(deviceIdentifier))
                    {
                        UnSupportedLicenseDevices.Add(deviceIdentifier);
                    }
                }

                _logger.Info($"WibuLicenseService not available ({deviceIdentifier}, {device.ProtocolName}) {device.DeviceName}");

                lock (_searchList)
                {
                    _searchList.Remove(deviceIdentifier);
                    System.Threading.Monitor.PulseAll(_searchList);
                }

                return null;
            }


            lock (LockObject)
            {
                if (!SupportedLicenseDevices.TryGetValue(deviceIdentifier, out var _))
                {
                    SupportedLicenseDevices.Add(deviceIdentifier, licenseService);
                }
            }

            _logger.Info($"WibuLicenseService exists ({deviceIdentifier}, {device.ProtocolName}) {device.DeviceName}");

            lock (_searchList)
            {
                _searchList.Remove(deviceIdentifier);
                System.Threading.Monitor.PulseAll(_searchList);
            }

            return licenseService;
        }
    }
}
