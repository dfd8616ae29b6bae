using System.Linq;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CACN.Data
{
    /// <summary>
    /// Controller info of the CACN for the multiprotocol compatibility check (as the EMCT's): a NOC belongs to it when one of its
    /// '-' separated segments is "CACN"; infos are compatible only with infos of the same type. The CACN reports no safety function.
    /// </summary>
    internal class ControllerInfo : IControllerInfo, IInfoBase
    {
        private const char Separator = '-';
        private const string ControllerName = "CACN";

        public ControllerInfo(string noc = "")
        {
            NOC = noc;
        }

        public ScanLogger Logger { get; set; }
        public string NOC { get; set; }
        public uint ControllerPartNumber { get; set; }
        public uint CompatibilityIndex { get; set; }
        public string FirmwareVersion { get; set; }
        public string FirmwarePackageVersion { get; set; }

        public CMMT_AS_MP.Enums.ControllerSafetyType SafetyType => CMMT_AS_MP.Enums.ControllerSafetyType.Unknown;

        public bool IsCompatible(IInfoBase info)
        {
            bool isCompatible = info != null && GetType() == info.GetType();
            Logger?.LogDebug($"Controller info 'IsCompatible' {isCompatible} this: {GetType()} check against {info?.GetType()} ");
            return isCompatible;
        }

        public bool IsInstance(string noc, out string reason)
        {
            reason = string.Empty;
            Logger?.LogDebug($"Controller info (CACN) 'IsInstance' with NOC: {noc}.");
            if (noc.ToUpper().Split(Separator).Contains(ControllerName))
                return true;
            reason = $"'CACN' not found within NOC: {noc}.";
            return false;
        }

        public IInfoBase Create(string noc)
        {
            return new ControllerInfo(noc) { Logger = Logger };
        }
    }
}
