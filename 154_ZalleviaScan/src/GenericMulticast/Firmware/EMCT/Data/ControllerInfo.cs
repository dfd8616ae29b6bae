/*
 * Identifies EMCT controllers from their NOC string. IsInstance checks the NOC, Create builds a
 * fresh instance carrying only the NOC and the shared Logger, and IsCompatible compares runtime
 * types. Logging goes through the optional Logger and is skipped when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.EMCT.Data
{
    internal class ControllerInfo : IControllerInfo, IInfoBase
    {

        private const char Separator = '-';
        private const string ControllerName = "EMCT";
        public ScanLogger Logger { get; set; }

        public ControllerInfo(string noc = "")
        {
            NOC = noc;
        }

        public string NOC { get; set; }
        public uint ControllerPartNumber { get; set; }
        public uint CompatibilityIndex { get; set; }
        public string FirmwareVersion { get; set; }

        public string FirmwarePackageVersion { get; set; }

        /// <summary>
        /// The EMCT reports no safety function.
        /// </summary>
        public CMMT_AS_MP.Enums.ControllerSafetyType SafetyType => CMMT_AS_MP.Enums.ControllerSafetyType.Unknown;

        public bool IsCompatible(IInfoBase info)
        {
            if (info == null)
                return false;

            // Only runtime types are compared, so any two EMCT infos match whatever their NOC,
            // part number or firmware version.
            var isCompatible = GetType() == info.GetType();
            Logger?.LogDebug($"Controller info 'IsCompatible' {isCompatible} this: {GetType()} check against {info.GetType()} ");
            return isCompatible;
        }

        public bool IsInstance(string noc, out string reason)
        {
            reason = string.Empty;
            // For example, "emct-a-1" splits into EMCT, A and 1 and matches, while "EMCTX-1" does
            // not, because a segment must equal EMCT exactly. A null noc throws.
            List<string> nocList = noc.ToUpper().Split(Separator).ToList();
            Logger?.LogDebug($"Controller info (EMCT) 'IsInstance' with NOC: {noc}.");
            
            if (nocList.Contains(ControllerName))
            {
                return true;
            }
            else
            {
                reason = $"'EMCT' not found within NOC: {noc}.";
                return false;
            }
        }

        public IInfoBase Create(string noc)
        {
            var info = new ControllerInfo {Logger = Logger};
            info.Initialize(noc);
            return info;
        }

        private void Initialize(string noc)
        {
            NOC = noc;
        }
    }
}
