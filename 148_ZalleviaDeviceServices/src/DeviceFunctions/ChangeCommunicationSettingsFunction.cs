/*
 * Implements a device function that rewrites a scanned device's IPv4 settings and its device name.
 * WriteCommunicationSettingsAsync starts from the device's current address values and takes
 * gateway and DNS from GetTypeSpecificInfo. It then overlays any values from the caller's
 * parameters and contacts the device only for the parts that differ. OnConcurrenciesChanged sets
 * the CanExecute flag from global firmware counters, once in the constructor and again whenever
 * the OnConcurrenciesChanged mediator message is delivered. That flag blocks every write while a
 * firmware update or pending firmware transfer is counted.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Data;
using Zallevia.Scan;
using Zallevia.Scan.CIX;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.TaltetoMulticast;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.NFSNetscan;
using Zallevia.Scan.SBOxMulticast;
using Zallevia.Scan.WhereAreYou;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace Zallevia.DeviceServices.DeviceFunctions
{
    class ChangeCommunicationSettingsFunction : BaseDeviceFunction, IChangeCommunicationSettings
    {
        public ChangeCommunicationSettingsFunction(ScannedDevice scannedDevice, string name = "Network Settings")
            : base(scannedDevice, name)
        {
            // Holds one Password entry, empty at first; each device write looks it up by key and
            // passes its value as the device password.
            Headers = new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>("Password", string.Empty)
            };

            // Initializes CanExecute from the current counters so the flag is valid before any
            // mediator message arrives.
            OnConcurrenciesChanged(true);
        }

        /// <summary>
        /// Returns gateway then DNS, chosen by the concrete scan information type. WAY and
        /// DeviceInformationVar entries and unknown types give two nulls, only the generic
        /// multicast type supplies DNS, and the Talteto type reads its gateway from
        /// IPConfiguration. The result is both the default and the baseline for change detection.
        /// </summary>
        private string[] GetTypeSpecificInfo(ScanInformationVar device)
        {
            WAYInformationVar wi = device as WAYInformationVar;
            if (wi != null)
            {
                return new string[] { null, null };
            }
            DeviceInformationVar ca = device as DeviceInformationVar;
            if (ca != null)
            {
                return new string[] { null, null };
            }
            Zallevia.Scan.SBOxMulticast.NetInformationVar sb = device as Zallevia.Scan.SBOxMulticast.NetInformationVar;
            if (sb != null)
            {
                return new string[] { sb.Gateway, null };
            }
            Zallevia.Scan.NFSNetscan.NetInformationVar nf = device as Zallevia.Scan.NFSNetscan.NetInformationVar;
            if (nf != null)
            {
                return new string[] { nf.Gateway, null };
            }
            Zallevia.Scan.TaltetoMulticast.TaltetoInformationVar ke = device as Zallevia.Scan.TaltetoMulticast.TaltetoInformationVar;
            if (ke != null)
            {
                return new string[] { ke.IPConfiguration.Gateway, null };
            }
            Zallevia.Scan.GenericMulticast.NetInformationVar gm = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
            if (gm != null)
            {
                return new string[] { gm.Gateway, gm.DNSserver };
            }
            return new string[] { null, null };
        }

        public Task WriteCommunicationSettingsAsync(ConnectionString settings)
        {
            // Checked here so a blocked call fails synchronously, before any task is created.
            if (!CanExecute)
            {
                throw new Exception("Settings change not allowed during firmware transfer to any device!");
            };
            return Task.Run(() =>
            {
                // Checked again inside the task because the counters can change between the call
                // and the moment the task runs.
                if (!CanExecute)
                {
                    throw new Exception("Settings change not allowed during firmware transfer to any device!");
                }

                // Only IPv4 settings for the eth0 interface are accepted; both comparisons are
                // exact and case-sensitive.
                if (settings.Type != "IPv4")
                {
                    throw new ArgumentException($"Communication settings type {settings.Type} not supported!");
                }

                if (settings.Name != "eth0")
                {
                    throw new ArgumentException($"Communication settings '{settings.Name}' not supported for device '{ScannedDevice.Name}'!");
                }

                // Determine values
                string deviceName = ScannedDevice.Device.DeviceName;
                // The new address always comes from settings.Value; no parameter can override it.
                string address = settings.Value;
                string subnetMask = ScannedDevice.Device.Subnetmask;
                bool isDhcp = ScannedDevice.Device.AddressType == IPUtils.IPAddressConfig.DHCP;
                var typeSpecificInfo = GetTypeSpecificInfo(ScannedDevice.Device);
                string gateway = typeSpecificInfo[0];
                string dns = typeSpecificInfo[1];

                // No bits are preset, so the early exit is reached only once every field has been
                // given by the caller.
                uint setFields = 0u; // Bit 0: DeviceName, Bit 1: SubnetMask, Bit 2: DHCP, Bit 3: Gateway, Bit 4: DNS 
                // Unknown keys are ignored and a repeated key overwrites the earlier value; a DHCP
                // value that bool.Parse cannot read throws out of the task.
                foreach (var kv in settings.Parameters)
                {
                    switch (kv.Key)
                    {
                        case "DeviceName":
                            deviceName = kv.Value;
                            setFields |= (1 << 0);
                            break;
                        case "Subnetmask":
                            subnetMask = kv.Value;
                            setFields |= (1 << 1);
                            break;
                        case "DHCP":
                            isDhcp = bool.Parse(kv.Value);
                            setFields |= (1 << 2);
                            break;
                        case "Gateway":
                            gateway = kv.Value;
                            setFields |= (1 << 3);
                            break;
                        case "DNS":
                            dns = kv.Value;
                            setFields |= (1 << 4);
                            break;
                        default:
                            break;
                    }
                    // All fields set, no need to iterate further
                    if (setFields > 30)
                    {
                        // Only all five bits together give a value above 30 (1+2+4+8+16 = 31), so
                        // any later duplicate keys are not applied.
                        break;
                    }
                }

                // The device name is not part of this comparison. For example, a changed
                // DeviceName with every other value equal to the device's skips this block and is
                // handled only by the rename step below. DHCP uses XOR, which is true when exactly
                // one side is DHCP.
                bool isChanged =
                        address != ScannedDevice.Device.Address ||
                        subnetMask != ScannedDevice.Device.Subnetmask ||
                        (isDhcp ^ (ScannedDevice.Device.AddressType == IPUtils.IPAddressConfig.DHCP)) ||
                        gateway != typeSpecificInfo[0] ||
                        dns != typeSpecificInfo[1];
                if (isChanged)
                {
                    try
                    {
                        // With the name unchanged, the container performs the whole IP change, and
                        // the device is then always removed from the identify list.
                        if (deviceName == ScannedDevice.Device.DeviceName)
                        {
                            ScannedDevice.Container.SetIPAddress(ScannedDevice.Device, address, subnetMask, gateway, dns, isDhcp, false, Headers.FirstOrDefault(o => o.Key == "Password").Value);
                            IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                        }
                        else
                        {
                            // When a rename follows, the IP is written on the device directly
                            // instead. Console mode is set on both the container and the device's
                            // scan handler, and the write happens only after the address passes
                            // validation and both device-type checks.
                            ScannedDevice.Container.ConsoleMode = true;
                            IScanHandler scanHandler = ScannedDevice.Container.GetScanHandlers().GetScanHandler(ScannedDevice.Device);
                            scanHandler.ConsoleMode = true;
                            string nout = null;
                            if (!NetworkPropertiesManager.IsIPAddressValid(address, subnetMask, ScannedDevice.Container.ServiceProvider, ref nout))
                            {
                                Console.WriteLine(nout);
                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.InvalidIPAddress, nout);
                            }
                            if (!ScannedDevice.Device.DeviceTypeAttached.IsIPAddressSettingPossible(ScannedDevice.Device))
                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressChangePolicyProhibit, ScannedDevice.Container.ServiceProvider.TransTable.Translate("IPAddressSettingNotPossible", ScannedDevice.Device.Address));
                            if (!ScannedDevice.Device.DeviceTypeAttached.EnableIPAddressSetting)
                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressChangeValidationFailed, ScannedDevice.Container.ServiceProvider.TransTable.Translate("IPAddressSettingNotEnabled", ScannedDevice.Device.Address));
                            ScannedDevice.Device.UpdateIP(address, subnetMask, gateway, dns, isDhcp, Headers.FirstOrDefault(o => o.Key == "Password").Value);
                            // On this path the device is removed only if its type reports a reboot
                            // after the change.
                            if (ScannedDevice.Device.DeviceTypeAttached.NeedsToRebootAfterIPAddressSetting(ScannedDevice.Device)) IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                        }
                    }
                    catch (ScanHandlerContainerException e)
                    {
                        // Container errors are rethrown as a plain Exception that keeps only the
                        // message, so callers cannot catch ScanHandlerContainerException here.
                        throw new Exception(e.Message);
                    }
                }
                // Runs after any IP change, so when both differ the rename reaches the device
                // after its address update.
                if (deviceName != ScannedDevice.Device.DeviceName)
                {
                    try
                    {
                        ScannedDevice.Container.SetDeviceName(ScannedDevice.Device, deviceName, true);
                        IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                    }
                    catch (ScanHandlerContainerException e)
                    {
                        throw new Exception(e.Message);
                    }
                }
            });
        }

        [Zallevia.ToolSuite.SDK.Messenger.MediatorMessageSink("OnConcurrenciesChanged")]
        private void OnConcurrenciesChanged(bool dummy)
        {
            // True only while both the "Update Firmware" counter and the
            // FirmwarePendingConcurrency counter are zero.
            CanExecute = ServiceBase.GlobalConcurrencies["Update Firmware"] == 0 &&
                ServiceBase.GlobalConcurrencies[FirmwarePendingConcurrency] == 0;
        }
    }
}
