/*
 * Firmware root for the multi-firmware layout. The head supplies the shared whitelist and the
 * header values, and each firmware element becomes a FirmwareNextGen with its own whitelist and
 * applications. GetDetailInformation extends the base map with one Firmware.<index> entry per
 * firmware, holding its name. Dispose is passed on to every contained firmware.
 */
using System.Collections.Generic;
using Zallevia.Scan.GenericUnicast.Firmware.Data.Proxy;

namespace Zallevia.Scan.GenericUnicast.Firmware.Data
{
    public class FirmwaresNextGen : Firmware
    {
        private readonly List<FirmwareNextGen> _firmwares;

        public FirmwaresNextGen(FirmwaresProxy firmwaresProxy) : base(firmwaresProxy)
        {
            _firmwares = new List<FirmwareNextGen>();
            // A missing head, or a head without a whitelist, leaves the global whitelist empty.
            InitializeGlobalWhitelistEnvironment(firmwaresProxy);
            InitializeFirmwares(firmwaresProxy);
        }

        public List<FirmwareNextGen> GetFirmwares()
        {
            // A copy of the list; the FirmwareNextGen objects themselves are shared.
            return new List<FirmwareNextGen>(_firmwares);
        }

        public override Dictionary<string, object> GetDetailInformation(out System.DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language)
        {
            var resultMap = base.GetDetailInformation(out releaseDate, out shortReleaseInformation, out longReleaseInformation, language);
            foreach (FirmwareNextGen firmware in GetFirmwares())
            {
                // For example, index 2 named app adds "Firmware.2" = "app". Two firmwares with the
                // same index, including two with no index that both read 0, make Add throw
                // ArgumentException.
                resultMap.Add(string.Format("Firmware.{0}", firmware.Index), firmware.Name);
            }

            return resultMap;
        }

        public override void Dispose()
        {
            foreach (FirmwareNextGen firmware in _firmwares)
            {
                firmware.Dispose();
            }
        }


        private void InitializeGlobalWhitelistEnvironment(FirmwaresProxy firmwaresProxy)
        {
            if (firmwaresProxy.Head == null || firmwaresProxy.Head.Environments == null) return;
            foreach (Proxy.EnvironmentProxy environment in firmwaresProxy.Head.Environments)
            {
                // A duplicate whitelist key throws ArgumentException from Dictionary.Add.
                GlobalEnvironment.Add(environment.Key, environment.Match);
            }

        }

        private void InitializeFirmwares(FirmwaresProxy firmwaresProxy)
        {
            // A null list leaves the firmware list empty.
            if (firmwaresProxy.Firmwares == null) return;
            foreach (FirmwareNextGenProxy firmware in firmwaresProxy.Firmwares)
            {
                _firmwares.Add(new FirmwareNextGen(firmware));
            }
        }
    }
}
