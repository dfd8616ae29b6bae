using System.Collections.Generic;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using Zallevia.Scan.GenericMulticast.Firmware.EMCT;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;
using IControllerInfo = Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces.IControllerInfo;
using SwitchingInAndOutputType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.SwitchingInAndOutputType;
using MotorControllerType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.MotorControllerType;
using CoolingMethodType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.CoolingMethodType;
using BusprotocolAndControlType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.BusprotocolAndControlType;

namespace Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices
{
    class ControllerInfoFactory
    {
        public static ScanLogger Logger { get; set; }

        static bool _initialized = false;
        static readonly List<IControllerInfo> ControllerInfos = new List<IControllerInfo>();

        private static void Initialize()
        {
            if (_initialized) return;
            _initialized = true;

            ControllerInfos.Add(new CMMT_AS_MP.Data.ControllerInfo(string.Empty, ControllerSafetyType.Unknown, MotorControllerType.Undefined, 0, 0, 0, 1,
                ControllerUnitType.NoDisplay, CoolingMethodType.InternalHeatsink, BusprotocolAndControlType.Undefined, SwitchingInAndOutputType.Undefined, 
                string.Empty, string.Empty, string.Empty, 0) { Logger = Logger });


            ControllerInfos.Add(new EMCT.Data.ControllerInfo(string.Empty) { Logger = Logger });
            ControllerInfos.Add(new CACN.Data.ControllerInfo(string.Empty) { Logger = Logger });
            ControllerInfos.Add(new CAMF.Data.ControllerInfo(string.Empty) { Logger = Logger });
        }

        //Returns the first Controller Info matched with entered noc
        internal static IControllerInfo GetMatchingControllerBasedOnDeviceNoc(string noc, out string reason)
        {   
            if (!_initialized) Initialize();

            Logger?.LogDebug("ControllerFactory (GetMatchingControllerBasedOnDeviceNoc) ====================================");
            Logger?.LogDebug("ControllerFactory (GetMatchingControllerBasedOnDeviceNoc) with " + noc + ".");
            reason = string.Empty;
            
            foreach (var controllerInfo in ControllerInfos)
            {
                if (controllerInfo.IsInstance(noc, out reason))
                    return (IControllerInfo)controllerInfo.Create(noc);
            }

            Logger?.LogDebug("ControllerFactory (GetMatchingControllerBasedOnDeviceNoc): no controller found for noc " + noc + ".");
            Logger?.LogDebug("ControllerFactory (GetMatchingControllerBasedOnDeviceNoc) ====================================");
            return null;
        }

        //Returns a list of Controller Info matched with entered noc
        private static IReadOnlyCollection<IControllerInfo> GetMatchingControllerInfoForPassedNOC(string noc, ScanLogger logger, out string reason)
        {
            if (!_initialized) Initialize();

            reason = string.Empty;
            List<IControllerInfo> matchedControllerInfo = new List<IControllerInfo>();

            foreach (var controllerInfo in ControllerInfos)
            {
                if (controllerInfo.IsInstance(noc, out reason)) matchedControllerInfo.Add((IControllerInfo)controllerInfo.Create(noc));
            }

            if (matchedControllerInfo.Count == 0)
            {
                logger?.LogDebug("ControllerFactory (GetMatchingControllerInfoForPassedNOC): no controller found for noc " + noc + ".");
            }

            return matchedControllerInfo;
        }

        //Returns a list of Controller Info matched with firmware file info
        internal static IReadOnlyCollection<IControllerInfo> GetMatchingControllersBasedOnAFirmware(IFirmwareFileInfo firmwareFileInfo, ScanLogger logger, out string reason)
        {
            if (!_initialized) Initialize();

            logger?.LogInformation("ControllerFactory (GetMatchingControllersBasedOnAFirmware) ---------------------------------------------");
            reason = string.Empty;
            var matchedControllerInfos = new List<IControllerInfo>(GetMatchingControllerInfoForPassedNOC(firmwareFileInfo.NOC, logger, out reason));
            if (firmwareFileInfo.ProductIdentifiers == null) return matchedControllerInfos;
            //Loops for all ProductIdentifiers to find a matched controller info
            foreach(var item in firmwareFileInfo.ProductIdentifiers)
            {
                //Loops for all ControllerInfo to find ControllerInfo matching with current ProductIdentifier
                foreach (var controllerInfo in GetMatchingControllerInfoForPassedNOC(item.ProductGroup, logger, out reason))
                {
                    if (!matchedControllerInfos.Contains(controllerInfo))
                    {
                        matchedControllerInfos.Add((IControllerInfo)controllerInfo.Create(item.TypeCode));
                    }
                }
            }

            logger?.LogInformation("ControllerFactory (GetMatchingControllersBasedOnAFirmware) ---------------------------------------------");
            return matchedControllerInfos;
        }
    }
}
