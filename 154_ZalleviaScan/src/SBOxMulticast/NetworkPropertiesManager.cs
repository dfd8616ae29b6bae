/*
 * Drives the SBOx network properties dialog. On OK it checks the entered settings, writes them
 * into the device's network record and asks for a login before reporting the OK result. The base
 * manager opens the view named SBOxMulticast.NetworkPropertiesDialog.
 */
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.SBOxMulticast
{
    public class NetworkPropertiesManager : Zallevia.Scan.NetworkPropertiesManager
    {
        public NetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider):base(scanInformationVar, serviceProvider, "SBOxMulticast.NetworkPropertiesDialog")
        {

        }

        public new INetworkPropertiesView View => base.View;

        /// <summary>
        /// Casts the base variable, so the manager must be given a NetInformationVar or this throws
        /// InvalidCastException.
        /// </summary>
        public NetInformationVar ScanInformationVar => (NetInformationVar)base.ScanInformationVar;

        protected override bool OnOKButtonPressed()
        {
            if (ScanInformationVar.AddressType == IPUtils.IPAddressConfig.DHCP)
            {
                // For DHCP nothing is validated; DHCP is set again after GetOldValues so the
                // address type stays DHCP.
                GetOldValues();
                ScanInformationVar.AddressType = IPUtils.IPAddressConfig.DHCP;
            }
            else
            {
                // Only address and subnet mask are validated; the gateway is passed as an empty
                // string.
                NetworkPropertiesValidationArgs valuesToValidate =
                    new NetworkPropertiesValidationArgs(ScanInformationVar.IPAddress.ToString(),
                                                        ScanInformationVar.Subnetmask,
                                                        string.Empty);
                Validate(valuesToValidate);
                if (!valuesToValidate.IsAddressValid)
                {
                    SystemInstances.MessageService.DisplayMessage(valuesToValidate.ResultAdrMessage + " " + valuesToValidate.ResultHostMessage,
                        View.ServiceProvider.TransTable.Translate("NetworkProperties"), MsgBoxButtons.OK, MsgBoxIcon.Error);

                    // Returning false keeps the dialog open after the error message.
                    return false;
                }
                ScanInformationVar.UpDownLoadNetInformation.NetInformation.IPv4Address = ScanInformationVar.Address;
                ScanInformationVar.UpDownLoadNetInformation.NetInformation.IPv4Netmask = ScanInformationVar.Subnetmask;
                ScanInformationVar.UpDownLoadNetInformation.NetInformation.IPv4Gateway = ScanInformationVar.Gateway;
            }
            // Both branches end here, writing the address type back by casting to the protocol
            // enum.
            ScanInformationVar.UpDownLoadNetInformation.NetInformation.IPAddressType = (Zallevia.Scan.Protocol.Multicast.Packet.IPAddressType)ScanInformationVar.AddressType;

            using (ILoginView login = (ILoginView)SystemInstances
                .ViewFactory.Create("Login", new object[] { View.ServiceProvider }))
            {
                if (login.ShowDialog(SystemInstances.ViewInfo.ActiveWindow) == DialogViewResult.OK)
                {
                    ScanInformationVar.Password = login.Password;
                    View.Enabled = false;
                    OnDialogResult(DialogViewResult.OK);
                }
            }
            // Returns true even when the login is cancelled; only OK stores the password, disables
            // the view and reports the OK result.
            return true;
        }
    }
}
