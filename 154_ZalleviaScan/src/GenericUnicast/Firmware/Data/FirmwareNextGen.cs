/*
 * Wraps one firmware element of the multi-firmware layout. Its attributes are converted from XML
 * strings on every read, its whitelist entries are copied into a key-to-match dictionary, and each
 * application element becomes an Application. The proxy must not be null, because both
 * initializers dereference it even though the property getters tolerate null. The instance owns
 * its Application objects, and its Dispose deletes their temporary data files.
 */
using System;
using System.Collections.Generic;
using Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    public class FirmwareNextGen : IFirmware
    {
        private FirmwareNextGenProxy FirmwareProxy { get; }
        private Dictionary<string, string> Environment { get; }
        private readonly List<Application> _applications;

        public string Name { get { return FirmwareProxy?.Name; } }
        /// <summary>
        /// Convert gives 0 for a missing attribute and throws FormatException for non-numeric text.
        /// For example, index "2" gives 2.
        /// </summary>
        public uint Index { get { return Convert.ToUInt32(FirmwareProxy?.Index); } }
        public bool Mandatory { get { return Convert.ToBoolean(FirmwareProxy?.Mandatory); } }
        /// <summary>
        /// Boolean attributes must read true or false in any letter case. A missing attribute gives
        /// false.
        /// </summary>
        public bool Reboot { get { return Convert.ToBoolean(FirmwareProxy?.Reboot); } }
        public int RebootTime { get { return Convert.ToInt32(FirmwareProxy?.RebootTime); } }

        public FirmwareNextGen(FirmwareNextGenProxy firmwareProxy)
        {
            FirmwareProxy = firmwareProxy;
            Environment = new Dictionary<string, string>();
            InitializeWhitelistEnvironment();
            _applications = new List<Application>();
            InitializeApplications(firmwareProxy);
        }

        public Dictionary<string, string> GetWhitelistEnvironment()
        {
            return new Dictionary<string, string>(Environment);
        }

        /// <summary>
        /// Copies only the list. The Application objects are shared, so Dispose here also affects
        /// the instances callers hold.
        /// </summary>
        public List<Application> GetApplications()
        {
            return new List<Application>(_applications);
        }

        private void InitializeWhitelistEnvironment()
        {
            if (FirmwareProxy.Environments == null) return;
            foreach (Proxy.EnvironmentProxy currentEnvironment in FirmwareProxy.Environments)
            {
                // A repeated key makes Dictionary.Add throw ArgumentException and stops
                // construction.
                Environment.Add(currentEnvironment.Key, currentEnvironment.Match);
            }

        }

        private void InitializeApplications(FirmwareNextGenProxy firmwareProxy)
        {
            if (firmwareProxy.ApplicationList == null || firmwareProxy.ApplicationList.Count == 0) return;
            foreach (Proxy.ApplicationProxy currentApplication in firmwareProxy.ApplicationList)
            {
                _applications.Add(new Application(currentApplication));
            }

        }

        public void Dispose()
        {
            foreach (Application currentApplication in _applications)
            {
                currentApplication.Dispose();
            }
        }
    }
}
