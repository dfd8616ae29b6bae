/*
 * Runs the GenericMulticast network properties dialog for one device. The constructor validates
 * the stored static address, subnet mask and device name. If the host name is invalid, it shows
 * the combined error text and clears the name. When OK is pressed, the values are validated again,
 * and any invalid address or host name shows an error and returns false. Otherwise a login view
 * asks for a password if the device type requires one, and the dialog result OK is reported.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Services;

namespace Zallevia.Scan.GenericMulticast
{
    public class NetworkPropertiesManager : Zallevia.Scan.NetworkPropertiesManager
    {
        public NetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider) :
            base(scanInformationVar, serviceProvider, "GenericMulticast.NetworkPropertiesDialog")
        {
            // Validate fills the flags and the result messages of this args object, which are read
            // right after the call.
            var validationArgs = new NetworkPropertiesValidationArgs(ScanInformationVar.StaticIpAddress, ScanInformationVar.StaticSubnetmask, ScanInformationVar.DeviceName);
            Validate(validationArgs);

            // Only the host name flag is checked here, but the message shows both the address text
            // and the host text.
            if (!validationArgs.IsHostnameValid)
            {
                SystemInstances.MessageService.DisplayMessage(validationArgs.ResultAdrMessage + " " + validationArgs.ResultHostMessage,
                    serviceProvider.TransTable.Translate("NetworkProperties"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                ScanInformationVar.DeviceName = string.Empty;
            }
        }

        public new INetworkPropertiesView View
        {
            get { return base.View; }
        }
        /// <summary>
        /// Hides the base property with a cast to NetInformationVar, which throws
        /// InvalidCastException if the base holds another ScanInformationVar type.
        /// </summary>
        public new NetInformationVar ScanInformationVar
        {
            get { return (NetInformationVar)base.ScanInformationVar; }
        }
        protected override bool OnOKButtonPressed()
        {
            var strHostName = ScanInformationVar.DeviceName;
            if (ScanInformationVar.AddressType == IPUtils.IPAddressConfig.Static)
            {
                ScanInformationVar.AddressType = IPUtils.IPAddressConfig.Static;
            }
            ScanInformationVar.DeviceName = strHostName;

            var validationArgs = new NetworkPropertiesValidationArgs(ScanInformationVar.StaticIpAddress, ScanInformationVar.StaticSubnetmask, ScanInformationVar.DeviceName);
            Validate(validationArgs);
            // Either failed check returns false before the password step, and no dialog result is
            // reported.
            if (validationArgs.IsAddressValid == false || validationArgs.IsHostnameValid == false)
            {
                SystemInstances.MessageService.DisplayMessage(validationArgs.ResultAdrMessage + " " + validationArgs.ResultHostMessage,
                    View.ServiceProvider.TransTable.Translate("NetworkProperties"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                return false;
            }

            if (ScanInformationVar.DeviceTypeAttached.IsPwdRequired(ScanInformationVar))
            {
                // The view factory creates the view by the name "Login", and the using block
                // disposes it after the dialog closes.
                using (ILoginView loginView = (ILoginView)SystemInstances.ViewFactory.Create("Login", new object[] { View.ServiceProvider }))
                {
                    if (loginView.ShowDialog(SystemInstances.ViewInfo.ActiveWindow) == DialogViewResult.OK)
                    {
                        // The view is disabled before the password is stored and OK is reported.
                        // If the login is cancelled, no result is reported and the method still
                        // returns true.
                        View.Enabled = false;

                        ScanInformationVar["DevicePassword"].Value = loginView.Password;

                        OnDialogResult(DialogViewResult.OK);
                    }
                }
            }
            else
            {
                OnDialogResult(DialogViewResult.OK);
            }
            return true;
        }
    }
}
