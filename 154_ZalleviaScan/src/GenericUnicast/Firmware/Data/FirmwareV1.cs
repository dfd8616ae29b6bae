/*
 * Firmware root for the version 1 file layout, in which one head whitelist and one applications
 * element describe a single firmware. The constructor copies the head's whitelist into the
 * inherited GlobalEnvironment, so GetDetailInformation includes it. Each application element is
 * wrapped in an Application that this object disposes.
 */
using System.Collections.Generic;
using Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    public class FirmwareV1 : Firmware, IFirmware
    {
        private readonly List<Application> _applications;

        public FirmwareV1(FirmwareV1Proxy firmwareProxy) : base(firmwareProxy)
        {
            _applications = new List<Application>();
            InitializeGlobalWhitelistEnvironment(firmwareProxy);
            InitializeApplications(firmwareProxy);
        }

        public List<Application> GetApplications()
        {
            // A copy of the list whose Application instances are shared; Dispose here deletes
            // their temporary files.
            return new List<Application>(_applications);
        }

        private void InitializeGlobalWhitelistEnvironment(FirmwareV1Proxy firmwareProxy)
        {
            if (firmwareProxy.Head == null || firmwareProxy.Head.Environments == null) return;
            // A head without a whitelist element leaves Environments null, so there is nothing
            // to add.
            foreach (Proxy.EnvironmentProxy environment in firmwareProxy.Head.Environments)
            {
                // A duplicate key makes Dictionary.Add throw ArgumentException during
                // construction.
                GlobalEnvironment.Add(environment.Key, environment.Match);
            }
        }

        private void InitializeApplications(FirmwareV1Proxy firmwareProxy)
        {
            if (firmwareProxy.Applications == null || firmwareProxy.Applications.ApplicationList.Count == 0) return;
            foreach (Proxy.ApplicationProxy currentApplication in firmwareProxy.Applications.ApplicationList)
            {
                _applications.Add(new Application(currentApplication));
            }
        }

        /// <summary>
        /// The base Dispose is empty, so not calling it changes nothing.
        /// </summary>
        public override void Dispose()
        {
            foreach (Application currentApplication in _applications)
            {
                currentApplication.Dispose();
            }
        }
    }
}
