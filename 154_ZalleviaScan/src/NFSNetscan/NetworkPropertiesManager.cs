using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;

namespace Zallevia.Scan.NFSNetscan
{
    /// <summary>
    /// Network dialog of NFS Netscan devices (the view "NFSNetscan.NetworkPropertiesDialog" edits the static settings and
    /// the address type): OK checks a static address, asks for the device password when the device reports one, and
    /// takes the settings into the configuration the scan handler sends.
    /// </summary>
    public class NetworkPropertiesManager : Scan.NetworkPropertiesManager
    {
        public NetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
            : base(scanInformationVar, serviceProvider, "NFSNetscan.NetworkPropertiesDialog")
        {
        }

        public new NetInformationVar ScanInformationVar => (NetInformationVar)base.ScanInformationVar;

        protected override bool OnOKButtonPressed()
        {
            var info = ScanInformationVar;
            bool dhcp = info.AddressType != IPUtils.IPAddressConfig.Static;
            string address = info[NetInformationVar.StaticIpAddressConst].Value.ToString(VariantFormat.IpFormat);
            string subnetmask = info[NetInformationVar.StaticSubnetmaskConst].Value.ToString(VariantFormat.IpFormat);
            string gateway = info[NetInformationVar.StaticGatewayConst].Value.ToString(VariantFormat.IpFormat);

            if (!dhcp)
            {
                var validationArgs = new NetworkPropertiesValidationArgs(address, subnetmask, string.Empty);
                Validate(validationArgs);
                if (!validationArgs.IsAddressValid)
                {
                    SystemInstances.MessageService.DisplayMessage(validationArgs.ResultAdrMessage,
                        View.ServiceProvider.TransTable.Translate("NetworkProperties"), MsgBoxButtons.OK, MsgBoxIcon.Error);
                    return false;
                }
            }

            // A device that reports a password status takes new settings only with its password.
            string password = string.Empty;
            if (info.Device != null && info.Device.PasswordStatus != 0)
            {
                using (ILoginView login = (ILoginView)SystemInstances.ViewFactory.Create("Login", new object[] { View.ServiceProvider }))
                {
                    if (login.ShowDialog(SystemInstances.ViewInfo.ActiveWindow) != DialogViewResult.OK)
                        return false;
                    password = login.Password;
                }
            }

            info.UpdateIP(address, subnetmask, gateway, null, dhcp, password);
            View.Enabled = false;
            OnDialogResult(DialogViewResult.OK);
            return true;
        }
    }
}
