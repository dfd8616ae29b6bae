namespace Zallevia.Scan.WhereAreYou.Devices
{
   using System;
   using System.Collections.Generic;
   using System.Text.RegularExpressions;

   using Zallevia.EditorSDK;
   using Zallevia.Scan.Firmware;
   using Zallevia.Scan.GenericMulticast.Devices;
   using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS;
   using Zallevia.Scan.Protocol.WAY;

   /// <summary>filter support for CMMT-AS-x-PN-x</summary>
   public class DeviceCMMT_AS_PN : DeviceBase
   {
      /// <summary>
      /// Identity of this filter, passed to the base constructor as a Guid; the string must stay a
      /// valid Guid format or construction throws.
      /// </summary>
      private const string ID = "AFF01298-473E-4E7B-81EC-5D7635A0CCAA";

      /// <summary>
      /// Set by IsDevice from the text between the first '(' and ')' of the driver string; stays
      /// null until a matching reply has been seen, and keeps the value of the last match, so one
      /// instance reflects only the most recently matched device. Getters that are passed a device
      /// read its own driver string instead and use this value only when it has none.
      /// </summary>
      private string _partNumber;

      /// <summary>Initializes a new instance of the <see cref="DeviceCMMT_AS_PN"/> class.</summary>
      /// <param name="scanHandler">instance of scan handler</param>
      /// <param name="commandManager">command manager instance</param>
      public DeviceCMMT_AS_PN(IScanHandler scanHandler, ICommandManager commandManager)
          : base(commandManager, "27", new Guid(ID), Scan.GenericMulticast.Devices.DeviceCMMT_AS_PN.ProductGroup, true, scanHandler, Scan.GenericMulticast.Devices.DeviceCMMT_AS_PN.SupportedDevices())
      {
      }

      /// <summary>Gets a value indicating whether the firmware upload from internet is supported on this device.</summary>
      /// <value><c>true</c> if it is supported; otherwise, <c>false</c>.</value>
      public override bool SupportsInternetUpdate
      {
         get
         {
            return true;
         }
      }

      /// <summary>Determines whether [is IP address setting possible] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is IP address setting possible] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsIPAddressSettingPossible(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>Check if reboot is necessary after the IP setting</summary>
      /// <param name="device">information about the device</param>
      /// <returns>True: After the IP setting a reboot is necessary</returns>
      public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>Determines whether [is firmware download possible for] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns>true if firmware download is possible.</returns>
      public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>Determines whether [is physical device] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is physical device] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsPhysicalDevice(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>
      /// Determines if this device is a device that is supported by this DLL
      /// </summary>
      /// <param name="device">The device information of the device as returned from a WAY scan.</param>
      /// <returns>
      ///   <c>true</c> if [is device the specified device]; otherwise, <c>false</c>.
      /// </returns>
      public override bool IsDevice(WAYInfoV7 device)
      {
         // Upper-cased so the pattern below, written in capitals, matches regardless of the case
         // the device reports. A null Driver gives null here and is rejected by the next check.
         string upperDriver = device.Driver?.ToUpperInvariant();
         if (string.IsNullOrEmpty(upperDriver))
         {
            return false;
         }

         // Requires the family prefix, a "-PN" segment, a bracketed decimal number and the
         // "PROFINET IO V" marker, e.g. "CMMT-AS-C2-3A-PN-S1 (8101234) PROFINET IO V2.1".
         Regex driverPattern = new Regex("^CMMT-AS-.+-PN.+ \\([0-9]+\\) PROFINET IO V.+");
         Match match = driverPattern.Match(upperDriver);
         if (match.Success)
         {
            // The regex only guarantees some '(' and ')' exist; the first of each is taken, so a
            // parenthesis earlier in the type text would shift the part number.
            int startIndex = upperDriver.IndexOf('(');
            int endIndex = upperDriver.IndexOf(')');
            // Guards against a ')' before the first '('; then the part number is left unchanged
            // but the device is still accepted.
            if (startIndex < endIndex)
            {
               // For "... (8101234) ..." start is the '(' and the length excludes both brackets,
               // giving "8101234".
               this._partNumber = upperDriver.Substring(startIndex + 1, endIndex - startIndex - 1);
            }

            return true;
         }
         else
         {
            return false;
         }
      }

      /// <summary>Gets the name of the product from the WAY response.</summary>
      /// <param name="device">The device.</param>
      /// <returns>the product name</returns>
      public override string GetProductName(ScanInformationVar device)
      {
         // The product name is the order code looked up from the device's part number.
         string partNumber = this.GetPartNumber(device);
         foreach (ProductInfo productInfo in GetProductInformations(null))
         {
            if (productInfo.PartNumber.Equals(partNumber))
            {
               return productInfo.OrderCode;
            }
         }

         return this.HardwareTypeName;
      }

      /// <summary>
      /// Gets the Part Number of the product
      /// </summary>
      /// <param name="device">The Device</param>
      /// <returns>The Part Number of the WAY response</returns>
      public override string GetPartNumber(ScanInformationVar device)
      {
         string driver = (device as WAYInformationVar)?.WayInfo?.Driver;
         return driver != null ? ReadPartNumber(driver) : _partNumber;
      }

      /// <summary>Gets the text between the first '(' and ')' of a driver string, or null.</summary>
      /// <param name="driver">The driver string of a WAY response.</param>
      /// <returns>The part number</returns>
      private static string ReadPartNumber(string driver)
      {
         int startIndex = driver?.IndexOf('(') ?? -1;
         int endIndex = driver?.IndexOf(')') ?? -1;
         return startIndex < endIndex ? driver.Substring(startIndex + 1, endIndex - startIndex - 1) : null;
      }

      /// <summary>Get Device Type description</summary>
      /// <param name="appTypeId">the device type</param>
      /// <returns>The device type defined by the resource editor.</returns>
      public override string GetDeviceTypeName(uint appTypeId)
      {
         foreach (ProductInfo productInfo in GetProductInformations(null))
         {
            // String equality against the part number captured in IsDevice; a null or unknown part
            // number matches nothing.
            if (productInfo.PartNumber.Equals(_partNumber))
            {
               return productInfo.OrderCode;
            }
         }

         // Falls back to the hardware type name when no product entry carries the stored part
         // number.
         return this.HardwareTypeName;
      }

      /// <summary>Get Device Type description</summary>
      /// <param name="appTypeId">the device type</param>
      /// <returns>The device type defined by the resource editor.</returns>
      public override string GetDeviceTypeDisplayName(uint appTypeId)
      {
         return GetDeviceTypeName(appTypeId);
      }

      /// <inheritdoc />
      protected override ProductInfo GetProductInfo(WAYInfoV7 wayInfo)
      {
         // assume no BIOS support for CMMT-AS-PN devices, thus the only identification is the part number
         if (wayInfo == null)
         {
            // A null reply yields no product info.
            return null;
         }

         string partNumber = ReadPartNumber(wayInfo.Driver);
         foreach (ProductInfo productInfo in GetProductInformations(null))
         {
            // Identification relies only on the part number in the reply's driver string.
            if (productInfo.PartNumber.Equals(partNumber))
            {
               return productInfo;
            }
         }

         // no part number or unknown part number given
         return null;
      }

      /// <inheritdoc />
      public override string GetProductFamilyName(ScanInformationVar device)
      {
         return "CMMT-AS";
      }

      /// <inheritdoc />
      public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
      {
         return new List<string>() { "pck" };
      }

      /// <summary>Returns a firmware handler instance of the type the ServiceProvider uses.</summary>
      /// <param name="serviceProvider">The service provider for communication with the studio.</param>
      /// <param name="lateBindingPath">The late binding path.</param>
      /// <param name="device">The info about the device which device firmware shall be exchanged</param>
      /// <returns>a base firmware handler instance</returns>
      public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
      {
         // The handler takes the first and only extension from GetFirmwareFileExtensions, so that
         // list must never be empty.
         IFirmwareHandler firmwareHandler = new FirmwareHandler(this.GetFirmwareFileExtensions(device)[0]);
         this.AttachFirmwareHandlerProperties(firmwareHandler, serviceProvider, lateBindingPath, device);

         return firmwareHandler;
      }

      /// <summary>Returns a firmware handler instance </summary>
      /// <param name="device">The info about the device which device firmware shall be exchanged</param>
      /// <returns>a base firmware handler instance</returns>
      public override IFirmwareHandler CreateFirmwareHandler(ScanInformationVar device)
      {
         IFirmwareHandler firmwareHandler = new FirmwareHandler(this.GetFirmwareFileExtensions(device)[0]);
         this.AttachBaseFirmwareHandlerProperties(firmwareHandler, device);

         return firmwareHandler;
      }

      /// <summary>Returns a firmware handler instance.</summary>
      /// <returns>a base firmware handler instance</returns>
      public override IFirmwareHandler CreateFirmwareHandler()
      {
         // Passes null as device; this works because GetFirmwareFileExtensions ignores its
         // argument.
         IFirmwareHandler firmwareHandler = new FirmwareHandler(this.GetFirmwareFileExtensions(null)[0]);
         this.AttachBaseFirmwareHandlerProperties(firmwareHandler, null);

         return firmwareHandler;
      }
   }
}
