using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Properties;
using Zallevia.SuiteFundamentals.DiagnosticsAndTracing;
using Zallevia.ToolSuite.Core;
using Zallevia.DeviceServices.Model;
using DesignDialogButtons = Zallevia.Suite.Design.DialogButtons;

namespace Zallevia.ToolSuite.DeviceServices
{
    /// <summary>
    /// Device wrapper for global device usage (directly and via interfaces / base classes).
    /// </summary>
    /// <seealso cref="Zallevia.DeviceServices.Model.EthernetDevice" />
    public class DeviceWrapper : EthernetDevice
    {
        /// <summary>
        /// Supplies the dialog service and tool manager used by the update methods.
        /// </summary>
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceWrapper" /> class.
        /// </summary>
        /// <param name="innerDevice">The scanned device.</param>
        /// <param name="systemInstances">The system instances.</param>
        public DeviceWrapper(IDevice innerDevice, SystemInstances systemInstances) : base(innerDevice)
        {
            _systemInstances = systemInstances;
        }


        /// <summary>
        /// Updates the network settings.
        /// </summary>
        /// <param name="newSubnetMask">The new subnet mask.</param>
        /// <param name="newIP">The new ip.</param>
        /// <param name="newDNS">The new DNS.</param>
        /// <param name="newGateway">The new gateway.</param>
        /// <param name="newDHCPEnabled">The new dhcp enabled.</param>
        /// <returns> A task with bool parameter if network setting are updated. </returns>
        public Task<bool> UpdateNetworkSettings(System.Net.IPAddress newSubnetMask, System.Net.IPAddress newIP, System.Net.IPAddress newDNS, System.Net.IPAddress newGateway, bool newDHCPEnabled)
        {
            // Without a password no Password header is set.
            return UpdateNetworkSettings(null, newSubnetMask, newIP, newDNS, newGateway, newDHCPEnabled);
        }


        /// <summary>
        /// Updates the network settings.
        /// </summary>
        /// <param name="password"> password </param>
        /// <param name="newSubnetMask">The new subnet mask.</param>
        /// <param name="newIP">The new ip.</param>
        /// <param name="newDNS">The new DNS.</param>
        /// <param name="newGateway">The new gateway.</param>
        /// <param name="newDHCPEnabled">The new dhcp enabled.</param>
        /// <returns> A task with bool parameter if network setting are updated. </returns>
        public async Task<bool> UpdateNetworkSettings(SecureString password, System.Net.IPAddress newSubnetMask, System.Net.IPAddress newIP, System.Net.IPAddress newDNS, System.Net.IPAddress newGateway, bool newDHCPEnabled)
        {
            // Check if requested values are valid (for example dns3 != null etc.)
            if ((newIP == null) ||
                (newSubnetMask == null) ||
                (IsDnsVisible && (newDNS == null)) ||
                (IsGatewayVisible && (newGateway == null)))
            {
                // DNS and gateway are required only when the device shows those fields.
                return false;
            }

            var result = await _systemInstances.DialogService.ShowMessageDialogAsync(
                Resources.Suite_ScanPoosibleReboot,
                Resources.Suite_ScanNetworkSettingTitle,
                DialogIcon.Hand,
                DesignDialogButtons.OkCancelDialogButtons);

            // Result values 0 and 1 both mean stop: the user cancelled or the dialog could not be
            // shown.
            if (result == 0 || result == 1)
            {
                return false; // Aborted by user or error while showing the dialog window
            }

            if (UpdateNetworkSettingsFunction == null)
            {
                return false;
            }

            // Starts from a copy of the current parameters, so keys that are not replaced are
            // kept.
            var newConnectionStringParameters = ConnectionString.Parameters.ToList();

            if (IsDhcpPossible && IsDhcpPossible)
            {
                changeParameter(newConnectionStringParameters,
                    "DHCP",
                    newDHCPEnabled.ToString());
            }

            if (IsGatewayVisible)
            {
                // With DHCP enabled the gateway, subnet mask and DNS are left as they were; only
                // the DHCP flag and the IP value are written.
                if (!newDHCPEnabled)
                changeParameter(newConnectionStringParameters,
                    "Gateway",
                    newGateway.ToString());
            }

            if (!newDHCPEnabled)
            {
                changeParameter(newConnectionStringParameters,
                    "Subnetmask",
                    newSubnetMask.ToString());
            }

            if (!newDHCPEnabled && IsDnsVisible)
            {
                changeParameter(newConnectionStringParameters,
                    "DNS",
                    newDNS.ToString());
            }

            // The new IP becomes the connection string value; the name and type stay the same.
            var newConnectionstring = new ConnectionString(ConnectionString.Name, ConnectionString.Type, newIP.ToString(),
                newConnectionStringParameters.ToArray());

            // The password is sent only when the function already has headers; with an empty or
            // null header array it is not used.
            if (password != null && UpdateNetworkSettingsFunction.Headers != null && UpdateNetworkSettingsFunction.Headers.Length > 0)
                SetHeaderPWUpdateNetworkSettinsFunction(password.ConvertToUnsecureString());

            try
            {
                await UpdateNetworkSettingsFunction.WriteCommunicationSettingsAsync(newConnectionstring);

                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    Resources.Suite_ScanDeviceUpdated,
                    Resources.Suite_ScanUpdateSuccessfull,
                    DialogIcon.Hand,
                    DialogButtons.Ok);
            }
            catch (Exception ex)
            {
                // With a password, any failure is shown as an invalid password, whatever the
                // cause.
                if(password != null)
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Resources.Suite_ScanPasswordInvalid,
                        Resources.Suite_ScanPasswordInvalid,
                        DialogIcon.Hand,
                        DesignDialogButtons.OkCancelDialogButtons);
                else
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Resources.Suite_ScanUpdatingNetworksettingsFailed,
                        Resources.Suite_ScanDeviceCouldNotBeUpdated,
                        DialogIcon.Hand,
                        DialogButtons.Ok);

                return false;
            }
            finally
            {
                // The Password header is set to null after every attempt, and the caller's
                // SecureString is disposed, so the caller must not use it afterwards.
                if (password != null)
                {
                    if (UpdateNetworkSettingsFunction.Headers != null)
                        SetHeaderPWUpdateNetworkSettinsFunction(null);
                    password.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Updates the name of the device.
        /// </summary>
        /// <param name="newDeviceName"> The new device name.</param>
        /// <returns>A task with bool parameter if the device name was set right. </returns>
        public Task<bool> UpdateDeviceName(string newDeviceName)
        {
            return UpdateDeviceName(newDeviceName, null);
        }


        /// <summary>
        /// Updates the name of the device.
        /// </summary>
        /// <param name="newDeviceName"> The new device name.</param>
        /// <param name="password"> The device password.</param>
        /// <returns>A task with bool parameter if the device name was set right. </returns>
        public async Task<bool> UpdateDeviceName(string newDeviceName, SecureString password)
        {
            // The same confirmation and header steps as the network update, but only DeviceName
            // changes and the address stays the same.
            var result = await _systemInstances.DialogService.ShowMessageDialogAsync(
                Resources.Suite_ScanPoosibleReboot,
                Resources.Suite_ScanDeviceNameTitle,
                DialogIcon.Hand,
                DesignDialogButtons.OkCancelDialogButtons);

            if (result == 0 || result == 1)
            {
                return false; // Aborted by user or error while showing the dialog window
            }

            if (UpdateNetworkSettingsFunction == null)
            {
                return false;
            }

            var newConnectionStringParameters = ConnectionString.Parameters.ToList();

            changeParameter(newConnectionStringParameters,
                "DeviceName",
                newDeviceName);

            var newConnectionstring = new ConnectionString(
                ConnectionString.Name,
                ConnectionString.Type,
                ConnectionString.Value,
                newConnectionStringParameters.ToArray());

            if (password != null && UpdateNetworkSettingsFunction.Headers != null && UpdateNetworkSettingsFunction.Headers.Length > 0)
                SetHeaderPWUpdateNetworkSettinsFunction(password.ConvertToUnsecureString());

            try
            {
                await UpdateNetworkSettingsFunction.WriteCommunicationSettingsAsync(newConnectionstring);

                await _systemInstances.DialogService.ShowMessageDialogAsync(
                    Resources.Suite_ScanDeviceUpdated,
                    Resources.Suite_ScanUpdateSuccessfull,
                    DialogIcon.Hand,
                    DialogButtons.Ok);
            }
            catch (Exception ex)
            {
                // Without a password a failure is reported as an invalid host name.
                if (password != null)
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        Resources.Suite_ScanPasswordInvalid,
                        Resources.Suite_ScanPasswordInvalid,
                        DialogIcon.Hand,
                        DesignDialogButtons.OkCancelDialogButtons);
                else
                    await _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Resources.Suite_InvalidHostName, newDeviceName),
                        Resources.Suite_DeviceRenamingError,
                        DialogIcon.Exclamation,
                        DialogButtons.Ok);

                return false;
            }
            finally
            {
                if (password != null)
                {
                    if (UpdateNetworkSettingsFunction.Headers != null)
                        SetHeaderPWUpdateNetworkSettinsFunction(null);
                    password.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Replaces any existing Password header rather than adding a second one; a null pw still
        /// adds the key, with a null value.
        /// </summary>
        private void SetHeaderPWUpdateNetworkSettinsFunction(string pw)
        {
            var newHeaders = UpdateNetworkSettingsFunction.Headers.ToList();

            if (newHeaders.Exists(pair => pair.Key == "Password"))
            {
                var pwPair = newHeaders.First(pair => pair.Key == "Password");
                newHeaders.Remove(pwPair);
            }

            newHeaders.Add(new KeyValuePair<string, string>("Password", pw));

            UpdateNetworkSettingsFunction.Headers = newHeaders.ToArray();
        }

        /// <summary>
        /// Keeps at most one entry per key: the first match is removed and the new pair is added at
        /// the end. Example: [A=1, B=2] with B=3 gives [A=1, B=3].
        /// </summary>
        private void changeParameter(List<KeyValuePair<string, string>> parameterList, string key, string newValue)
        {
            if (parameterList.Any(pair => pair.Key == key))
            {
                parameterList.Remove(parameterList.First(pair => pair.Key == key));
            }

            var item = new KeyValuePair<string, string>(key, newValue);
            parameterList.Add(item);
        }

        /// <summary>
        /// Does the device have a Codesys device
        /// </summary>
        /// <param name="deviceType">Type of the device.</param>
        /// <returns></returns>
        public bool HasCoDeSysDevice(int deviceType)
        {
            return DeviceHelper.HasCoDeSysDevice(this, deviceType, _systemInstances.ToolManager);
        }
    }
}
