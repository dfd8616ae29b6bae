/*
 * Specializes the Profinet firmware manager for the CTEU-PN device. The constructor hands the base
 * a wrapper set to the CTEU_PN device type and this namespace's file manager. The overrides then
 * adjust how the serial number and the version reply are parsed, and what device information is
 * reported. Connect runs the base connection and then switches off module-code support.
 * GetFirmwareInformation likewise drops the module-code entry from the base result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.Firmware.CPX.Devices.Profinet;
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.CTEU_PN;

public class FirmwareManager : CPX.Devices.Profinet.FirmwareManager
{
   public FirmwareManager()
       : base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.CTEU_PN), new FirmwareFileManager())
   {
   }

   public override string DisplaySerialNumber => SerialNumber.ToString(CultureInfo.InvariantCulture);

   public override string DeviceType => "CTEU-PN";

   protected override void GetSerialNumberFromDevice()
   {
      var response = ExcecuteCICommand("SJS0");
      try
      {
         // Drops the first character of the reply. If the reply is null or empty, this throws; the
         // message goes to LastError and SerialNumber keeps its previous value.
         SerialNumber = response.Substring(1);
      }
      catch (Exception e)
      {
         LastError = e.Message;
      }
   }

   protected override void ExtractFromDVResponse(string response, ref string swRevision, ref int hwRevision, ref string protocol)
   {
      if (string.IsNullOrEmpty(response)) return;

      var splittedResponse = response.Split(',');

      // Any reply without exactly three comma-separated fields leaves all three ref values
      // untouched.
      if (splittedResponse.Length != 3) return;

      // Takes the text after the first colon, so "SW:1.2" gives "1.2". A field with no colon is
      // used whole, because IndexOf returns -1.
      swRevision = splittedResponse[0].Substring(splittedResponse[0].IndexOf(':') + 1);
      hwRevision = Convert.ToInt32(splittedResponse[1].Substring(splittedResponse[1].IndexOf(':') + 1));
      // Matches the third field against "CTEU-PN" ignoring case but not whitespace, so " CTEU-PN"
      // yields "?".
      protocol = string.Equals(splittedResponse[2], DeviceType, StringComparison.InvariantCultureIgnoreCase) ? "PROFINET IO" : "?";
   }

   public override Dictionary<string, object> GetDeviceInformation()
   {
      // When disconnected, each entry gets a placeholder: an empty string, "?" or int.MinValue.
      var informations = new Dictionary<string, object>
      {
         {"DeviceType", DeviceIsConnected ? DeviceType : string.Empty},
         {"SWRevision", DeviceIsConnected ? SWRevision : "?"},
         {"HWRevision", DeviceIsConnected ? HWRevision : int.MinValue},
         {"Serialnumber", DeviceIsConnected ? DisplaySerialNumber : string.Empty},
         {"ProtocolName", DeviceIsConnected ? ProtocolName : string.Empty}
      };

      return informations;
   }

   public override void GetFirmwareInformation(Dictionary<string, object> informations, out DateTime releaseDate, out string shortReleaseInformation, out string longReleaseInformation, string language)
   {
      base.GetFirmwareInformation(informations, out releaseDate, out shortReleaseInformation, out longReleaseInformation, language);
      informations.Remove("SupportedModuleCodes");
   }

   public override int Connect(string ipAddress, bool disableFirmwareCheck, out ICPXDeviceInformation icpxDeviceInfo)
   {
      var returnValue = base.Connect(ipAddress, disableFirmwareCheck, out icpxDeviceInfo);

      //disable feature on device
      IsModuleCodeSupported = false;
      // The base return value passes through unchanged, and the flag is cleared whatever it was.
      return returnValue;
   }
}
