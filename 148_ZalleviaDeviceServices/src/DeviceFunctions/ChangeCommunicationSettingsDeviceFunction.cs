/*
 * Changes the IPv4 address settings and the name of a scanned device from a ConnectionString whose
 * Type must be "IPv4" and whose Name must be "eth0". WriteCommunicationSettingsAsync starts from
 * the device's current values, takes gateway and DNS from GetTypeSpecificInfo, and then overrides
 * them with the recognized entries in settings.Parameters. Network values are written first,
 * either through the container or, when the name also changes, through the device's own UpdateIP
 * after validation; the name is written last. The successful writes also remove the device from
 * IdentifyDeviceFunction's shared list, except that UpdateIP removes it only when the device type
 * reboots afterwards. CanExecute is refreshed from the global concurrency counts and blocks all of
 * this during a firmware transfer.
 */
using Zallevia.Scan;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.EditorSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Scan.CIX;
using Zallevia.Scan.GenericMulticast;
using Zallevia.Scan.TaltetoMulticast;
using Zallevia.Scan.NFSNetscan;
using Zallevia.Scan.SBOxMulticast;
using Zallevia.Scan.WhereAreYou;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    /// <summary>
    ///   Change communication settings device function implementation for scanned devices.
    /// </summary>
    internal class ChangeCommunicationSettingsDeviceFunction : ScannedDeviceFunction, IChangeCommunicationSettings
    {
        public ChangeCommunicationSettingsDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider, string name = "Network Settings")
            : base(scannedDevice, serviceProvider, name)
        {
            // The only header is "Password", with an empty value. Both IP write paths look it up
            // by key and send its value with the new settings; if the entry were absent,
            // FirstOrDefault would give a default pair with a null value.
            Headers = new[] { new KeyValuePair<string, string>("Password", string.Empty) };
            // Sets CanExecute from the current concurrency counts, so the very first call is
            // already checked.
            OnGlobalConcurrenciesChanged();
        }

        /// <summary>
        /// Returns a two-element array holding the gateway and then the DNS server for the concrete
        /// scan information type. Only the GenericMulticast type supplies a DNS value. The WAY and
        /// CIX types, and any unmatched type, give two nulls. The caller uses these nulls both to
        /// preset settingsChanged bits and to compare against the requested values.
        /// </summary>
        private string[] GetTypeSpecificInfo(ScanInformationVar device)
        {
            switch (device)
            {
                case WAYInformationVar _:
                case Zallevia.Scan.CIX.DeviceInformationVar _:
                    return new string[2] { null, null };
                case Zallevia.Scan.SBOxMulticast.NetInformationVar info:
                    return new string[2] { info.Gateway, null };
                case Zallevia.Scan.NFSNetscan.NetInformationVar serialInfo:
                    return new string[2] { serialInfo.Gateway, null };
                case TaltetoInformationVar _:
                    return new string[2] { (device as TaltetoInformationVar).IPConfiguration.Gateway, null };
                case Zallevia.Scan.GenericMulticast.NetInformationVar _:
                    var gmNetInfo = device as Zallevia.Scan.GenericMulticast.NetInformationVar;
                    return new string[2] { gmNetInfo.Gateway, gmNetInfo.DNSserver };
                default:
                    return new string[2] { null, null };
            }
        }

        public Task WriteCommunicationSettingsAsync(ConnectionString settings)
        {
            // Checked here so that a blocked call throws synchronously to the caller instead of
            // returning a faulted task.
            if (!CanExecute)
            {
                throw new Exception("Settings change not allowed during firmware transfer to any device!");
            }

            return Task.Run(() =>
            {
                string name;
                string address;
                string subnetMask;
                string gateway;
                bool DHCP;
                string dns;
                int settingsChanged;

                // Checked again on the worker thread, because a firmware transfer may have started
                // between the call and the moment the task runs.
                if (!CanExecute)
                {
                    throw new Exception("Settings change not allowed during firmware transfer to any device!");
                }

                // Only one interface is accepted: Type "IPv4" with Name "eth0". Anything else is
                // rejected before any device value is read.
                if (settings.Type != "IPv4")
                {
                    throw new ArgumentException($"Communication settings type {settings.Type} not supported!");
                }
                else if (settings.Name != "eth0")
                {
                    throw new ArgumentException($"Communication settings '{settings.Name}' not supported for device '{ScannedDevice.Name}'!");
                }

                name = ScannedDevice.Device.DeviceName;
                // settings.Value is the new address. The other values start from the device's
                // current state and change only through parameters.
                address = settings.Value;
                subnetMask = ScannedDevice.Device.Subnetmask;
                DHCP = (ScannedDevice.Device.AddressType == Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig.Dhcp);

                var info = GetTypeSpecificInfo(ScannedDevice.Device);
                gateway = info[0];
                dns = info[1];

                // Presets bits for values the device type does not report. Both gateway and DNS
                // known gives 0, gateway only gives 16 (the DNS bit), and neither gives 24 (the
                // gateway and DNS bits). For example, a CIX device starts at 24.
                settingsChanged = (info[0] != null) ? ((info[1] != null) ? 0 : 16) : 24;
            

                var pwdRequired = ScannedDevice.Device.DeviceTypeAttached.IsPwdRequired(ScannedDevice.Device);
                // Each recognized key overwrites its value and sets its own bit: DeviceName 1,
                // Subnetmask 2, DHCP 4, Gateway 8, DNS 16, IsPwdRequired 32. Unknown keys are
                // ignored, and a repeated key overwrites the earlier value. bool.Parse throws
                // FormatException for DHCP or IsPwdRequired values that are not a boolean literal.
                foreach (var parameter in settings.Parameters)
                {
                    switch (parameter.Key)
                    {
                        case "DeviceName":
                            name = parameter.Value;
                            settingsChanged |= 0b000_0001;
                            break;
                        case "Subnetmask":
                            subnetMask = parameter.Value;
                            settingsChanged |= 0b000_0010;
                            break;
                        case "DHCP":
                            DHCP = bool.Parse(parameter.Value);
                            settingsChanged |= 0b000_0100;
                            break;
                        case "Gateway":
                            gateway = parameter.Value;
                            settingsChanged |= 0b0000_1000;
                            break;
                        case "DNS":
                            dns = parameter.Value;
                            settingsChanged |= 0b0001_0000;
                            break;
                        case "IsPwdRequired":
                            pwdRequired = bool.Parse(parameter.Value);
                            settingsChanged |= 0b0010_0000;
                            break;
                        default:
                            break;
                    }
                    // Only 63, with all six bits set, exceeds 62, so the loop stops once every bit
                    // is set. Example: a CIX device starts at 24; after DeviceName, Subnetmask,
                    // DHCP and IsPwdRequired it reaches 63, and any later entries are not read.
                    if (settingsChanged > 0b0011_1110)
                    {
                        break;
                    }
                }
                // Writes the network settings if the address, mask, DHCP flag, gateway or DNS
                // differs from the device's current value, or whenever pwdRequired is true, even
                // with nothing changed. The name is not part of this test.
                if ((address != ScannedDevice.Device.Address ||
                     subnetMask != ScannedDevice.Device.Subnetmask ||
                     DHCP != (ScannedDevice.Device.AddressType == Zallevia.Scan.Net.Utils.IPUtils.IPAddressConfig.Dhcp) ||
                     gateway != info[0] ||
                     dns != info[1]) ||
                     pwdRequired)
                {
                    try
                    {
                        // With the name unchanged, the container handles the write. Otherwise the
                        // checks and UpdateIP run here, with console mode set on both the
                        // container and the device's scan handler.
                        if (name == ScannedDevice.Device.DeviceName)
                        {
                            ScannedDevice.Container.SetIPAddress(ScannedDevice.Device, address, subnetMask, gateway, dns, DHCP, false, Headers.FirstOrDefault(o => o.Key == "Password").Value);
                            IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                        }
                        else
                        {
                            ScannedDevice.Container.ConsoleMode = true;
                            var scanHandler = ScannedDevice.Container.GetScanHandlers().GetScanHandler(ScannedDevice.Device);
                            scanHandler.ConsoleMode = true;
                            string message = "";
                            //check if IP address is valid
                            if (!Zallevia.Scan.NetworkPropertiesManager.IsIPAddressValid(address, subnetMask, ScannedDevice.Container.ServiceProvider, out message))
                            {
                                Console.WriteLine(message);
                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IpAddressNotValid, message);
                            }
                            // The address check and both device-type checks all run before
                            // UpdateIP is called, so any rejection throws before the device is
                            // written.
                            if (!ScannedDevice.Device.DeviceTypeAttached.IsIPAddressSettingPossible(ScannedDevice.Device))
                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotPossible, ScannedDevice.Container.ServiceProvider.TransTable.Translate("IPAddressSettingNotPossible", ScannedDevice.Device.Address));
                            if (!ScannedDevice.Device.DeviceTypeAttached.EnableIPAddressSetting)
                                throw new ScanHandlerContainerException(ScanHandlerContainerException.Errors.IPAddressSettingNotEnabled, ScannedDevice.Container.ServiceProvider.TransTable.Translate("IPAddressSettingNotEnabled", ScannedDevice.Device.Address));

                            ScannedDevice.Device.UpdateIP(address, subnetMask, gateway, dns, DHCP, Headers.FirstOrDefault(o => o.Key == "Password").Value);
                            // On this path the device leaves the identify list only when its type
                            // needs a reboot after an IP change.
                            if (ScannedDevice.Device.DeviceTypeAttached.NeedsToRebootAfterIPAddressSetting(ScannedDevice.Device))
                                IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                        }
                    }
                    catch (ScanHandlerContainerException ex)
                    {
                        // Rethrown as a plain Exception carrying only the message, so callers see
                        // neither the error code nor the original stack.
                        throw new Exception(ex.Message);
                    }
                }
                // has to be executed last, because the device will reboot and search for the new IP address (cannot work if we don't know the IP address yet)
                if (name != ScannedDevice.Device.DeviceName)
                {
                    try
                    {
                        ScannedDevice.Container.SetDeviceName(ScannedDevice.Device, name, true);
                        IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                    }
                    catch (ScanHandlerContainerException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            });
        }

        /// <summary>
        /// Blocks this function while any "Update Firmware" count or the pending-firmware count is
        /// non-zero.
        /// </summary>
        protected override void OnGlobalConcurrenciesChanged()
        {
            CanExecute = GlobalConcurrencies["Update Firmware"] == 0 && GlobalConcurrencies[FirmwarePendingConcurrency] == 0;
        }
    }
}
