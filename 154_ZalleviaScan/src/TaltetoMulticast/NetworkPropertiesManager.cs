/*
 * Handles the OK button of the network properties dialog bound to the
 * "TaltetoMulticast.NetworkPropertiesDialog" view for a TaltetoInformationVar. With DHCP it copies
 * the old values into the IP fields, keeps DHCP and reports OK. With a fixed address it validates
 * IP, subnet and name and reports OK only when both the address and the hostname pass. A failed
 * check shows one warning with both result messages.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Net.Utils;

namespace Zallevia.Scan.TaltetoMulticast
{
  public class NetworkPropertiesManager : Scan.NetworkPropertiesManager
  {
    public NetworkPropertiesManager(ScanInformationVar scanInformationVar, IEditorServiceProvider serviceProvider)
      : base(scanInformationVar, serviceProvider, "TaltetoMulticast.NetworkPropertiesDialog")
    {
    }

    public new INetworkPropertiesView View
    {
      get { return base.View; }
    }

    public new TaltetoInformationVar ScanInformationVar
    {
      // The cast throws InvalidCastException if the base holds any other ScanInformationVar type.
      get { return (TaltetoInformationVar) base.ScanInformationVar; }
    }

    protected override bool OnOKButtonPressed()
    {
      if (ScanInformationVar.AddressType == IPUtils.IPAddressConfig.DHCP)
      {
        // Write the new values into the IPcomponents of the member 'ScanInformationVar'
        GetOldValues();

        // AddressType is set to DHCP again after GetOldValues, so the DHCP choice stands whatever
        // that call wrote.
        ScanInformationVar.AddressType = IPUtils.IPAddressConfig.DHCP;
      }
      else
      {
        //Validation based on data type
        var validationArgs = new NetworkPropertiesValidationArgs(ScanInformationVar.IPConfiguration.IP, ScanInformationVar.IPConfiguration.Subnet, ScanInformationVar.IPConfiguration.Name);
        Validate(validationArgs);

        if (validationArgs.IsAddressValid && validationArgs.IsHostnameValid)
        {
          // The view is disabled only on this valid fixed-address path; the DHCP path reaches
          // OnDialogResult with the view still enabled.
          View.Enabled = false;
        }
        else
        {
          SystemInstances.MessageService.DisplayMessage(validationArgs.ResultAdrMessage + " " + (validationArgs.ResultHostMessage),
                                                        View.ServiceProvider.TransTable.Translate("NetworkProperties"), MsgBoxButtons.OK, MsgBoxIcon.Warning);
          // Returning false skips OnDialogResult, so no OK result is raised for invalid input.
          return false;
        }
      }

      OnDialogResult(DialogViewResult.OK);

      return true;
    }
  }
}
