/*
 * Drives the WhereAreYou network properties dialog on top of the shared manager, viewing the scan
 * information as WAYInformationVar. On OK, DHCP is accepted as it is, while a static address must
 * pass validation before the dialog reports OK. A failed check shows the validation message and
 * returns false without setting a dialog result.
 */
using Zallevia.Scan.Interfaces;
using Zallevia.EditorSDK;
using Zallevia.Scan.Net.Utils;
using System.Windows.Forms;
using Zallevia.Common;

namespace Zallevia.Scan.WhereAreYou
{
    public class NetworkPropertiesManager : Scan.NetworkPropertiesManager
    {
        public NetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
            : base(scanInformationVar, serviceProvider, "WhereAreYou.NetworkPropertiesDialog")
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base holds scan information of another type.
        /// </summary>
        public WAYInformationVar ScanInformationVar => (WAYInformationVar) base.ScanInformationVar;

        protected override bool OnOKButtonPressed()
        {
            if (ScanInformationVar.AddressType == IPUtils.IPAddressConfig.DHCP)
            {
                GetOldValues();
                // AddressType is set again after GetOldValues, so it stays DHCP whatever that call
                // leaves in it.
                ScanInformationVar.AddressType = IPUtils.IPAddressConfig.DHCP;
            }
            else
            {
                // Only the address and subnet mask are checked; the third argument is passed
                // empty.
                var validationArgs =
                    new NetworkPropertiesValidationArgs(ScanInformationVar.IPAddress.ToString(),
                        ScanInformationVar.Subnetmask, string.Empty);

                Validate(validationArgs);
              
                if (validationArgs.IsAddressValid)
                {
                    View.Enabled = false;
                }
                else
                {
                    SystemInstances.MessageService.DisplayMessage(validationArgs.ResultAdrMessage,
                        View.ServiceProvider.TransTable.Translate("NetworkProperties"), MsgBoxButtons.OK,
                        MsgBoxIcon.Error);

                    return false;
                }
            }

            OnDialogResult(DialogViewResult.OK);
            return true;
        }
    }
}
