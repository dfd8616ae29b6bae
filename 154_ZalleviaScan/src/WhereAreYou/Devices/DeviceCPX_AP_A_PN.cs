namespace Zallevia.Scan.WhereAreYou.Devices
{
   using System;
   using System.Collections.Generic;
   using System.Globalization;
   using System.Linq;

   using Zallevia.EditorSDK;
   using Zallevia.Scan.Firmware;
   using Zallevia.Scan.Protocol.WAY;
   using Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet;

   /// <summary>
   /// Device filter for CPX-AP-A-PN
   /// </summary>
   public class DeviceCPX_AP_A_PN : DeviceBase
   {
      private const string ID = "B36038C8-0AF0-44DB-8AD7-8E643BB96898";
      private const string HARDWARE_TYPE_NAME = "CPX-AP-A-PN";
      private const string ProductGroup = "CPX-AP-A-PN";
      private const string ProductGroupDescription = "CPX-AP-A PROFINET interface";
      /// <summary>
      /// Overwritten by each IsDevice call: set to the matched part number, or to null when nothing
      /// matches.
      /// </summary>
      private string _partNumber = string.Empty;
      /// <summary>
      /// Not referenced in this class; the product entries below use their part numbers as numeric
      /// ids.
      /// </summary>
      private enum Device { CPX_AP_A_PN_CU = 1 }

      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_A_PN"/> class.
      /// </summary>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="commandManager">The command manager.</param>
      public DeviceCPX_AP_A_PN(IScanHandler scanHandler, ICommandManager commandManager) :
         base(commandManager, "38", new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler,
            new List<ProductInfo>() {
               new ProductInfo(new Guid("{A412BE63-89BC-440A-9157-0AA086DC04BC}"), 8129241, "8129241", "CPX-AP-A-PN-M12", ProductGroup, ProductGroupDescription),
               new ProductInfo(new Guid("{B8F7BC88-4484-4CB9-9B96-B52ACFD74B62}"), 8129245, "8129245", "CPX-AP-A-PN-CU", ProductGroup, ProductGroupDescription),
               new ProductInfo(new Guid("{600C86DE-AC55-4C71-A54E-53D5BBAC8F64}"), 8129246, "8129246", "CPX-AP-A-PN-FO", ProductGroup, ProductGroupDescription) })
      {
      }

      /// <summary>
      /// Gets a value indicating whether the firmware upload from internet is supported on this device.
      /// </summary>
      /// <value><c>true</c> if it is supported; otherwise, <c>false</c>.</value>
      public override bool SupportsInternetUpdate { get => false; }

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

      /// <summary>Gets a string holding the application protocol supported by the device.</summary>
      /// <returns>Application protocol.</returns>
      public override string GetApplication() => "Profinet";

      /// <summary>Determines whether [is firmware download possible for] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns>true if firmware download is possible.</returns>
      public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>
      /// Determines whether hardware is supported by this device filter
      /// </summary>
      /// <param name="wayInfo">The way information.</param>
      /// <returns>
      ///   <c>true</c> if [is device] [the specified device]; otherwise, <c>false</c>.
      /// </returns>
      public override bool IsDevice(WAYInfoV7 wayInfo)
      {
         // Matches when the raw driver text contains one of the listed part numbers,
         // case-sensitively; list order decides if several occur. A null Driver throws.
         ProductInfo matchingDevice = GetProductInformations(null).FirstOrDefault(supportedDevice => wayInfo.Driver.Contains(supportedDevice.PartNumber));
         // Remembers the match for GetDeviceTypeName, which reads only this field, and for
         // GetPartNumber when the device carries no driver text.
         this._partNumber = matchingDevice?.PartNumber;
         return matchingDevice != null;
      }

      /// <summary>Determines whether [is physical device] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is physical device] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsPhysicalDevice(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>
      /// Gets the description defined in WAY service discovery
      /// </summary>
      /// <param name="device">The device information.</param>
      /// <returns>
      /// The description defined in WAY service discovery
      /// </returns>
      public override string GetDescription(ScanInformationVar device)
      {
         return ProductGroupDescription;
      }

      /// <inheritdoc />
      public override string GetProductFamilyName(ScanInformationVar device)
      {
         return "CPX-AP-A";
      }

      /// <summary>Determines whether [is home page launch possible] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is home page launch possible] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsHomePageLaunchPossible(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>Determines whether [is IP address setting possible] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is IP address setting possible] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsIPAddressSettingPossible(ScanInformationVar device)
      {
         return true;
      }

      /// <summary>Determines whether [is telnet session possible] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is telnet session possible] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsTelnetSessionPossible(ScanInformationVar device)
      {
         return false;
      }

      /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
      /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
      public override string ToString()
      {
         return HARDWARE_TYPE_NAME;
      }

      /// <summary>Gets the part number of the product.</summary>
      /// <param name="device">The device.</param>
      /// <returns>the part number</returns>
      public override string GetPartNumber(ScanInformationVar device)
      {
         string driver = (device as WAYInformationVar)?.WayInfo?.Driver;
         return driver != null
            ? GetProductInformations(null).FirstOrDefault(supportedDevice => driver.Contains(supportedDevice.PartNumber))?.PartNumber
            : _partNumber;
      }

      /// <summary>Get Device Type description</summary>
      /// <param name="appTypeId">the device type</param>
      /// <returns>The device type defined by the resource editor.</returns>
      public override string GetDeviceTypeName(uint appTypeId)
      {
         foreach(ProductInfo productInfo in GetProductInformations(null))
         {
            // Compares against the part number from the last IsDevice call; null matches no entry.
            if (productInfo.PartNumber.Equals(_partNumber))
            {
               return productInfo.OrderCode;
            }
         }
         return HardwareTypeName;
      }

      /// <summary>Get Device Type description</summary>
      /// <param name="appTypeId">the device type</param>
      /// <returns>The device type defined by the resource editor.</returns>
      public override string GetDeviceTypeDisplayName(uint appTypeId)
      {
         return GetDeviceTypeName(appTypeId);
      }

      /// <summary>Parses the protocol specific application version.</summary>
      /// <param name="wayInfo">WAY info.</param>
      /// <returns>Application version.</returns>
      public override string GetAppVersion(WAYInfoV7 wayInfo)
      {
         // Line breaks become spaces so a multi-line driver text splits into the same tokens.
         string order = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
         string[] splitString = order.Split(new char[] { ' ' });
         // String.Split never returns an empty array, so this branch is never taken.
         if (splitString.Length == 0)
         {
            return order;
         }
         else if (splitString.Length == 5)
         {
            return splitString[3];
         }

         return order;
      }

      /// <summary>Tries to determines whether the device supports PoverENG or PoverENGT.</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if the device does support PoverENGT; otherwise <c>false</c>.</returns>
      public override bool SupportsENGPoverENGT(ScanInformationVar device)
      {
         // The cast throws if the device is not a WAYInformationVar. The bracketed "[ENGT]" marker
         // is searched after upper-casing, so its case in the reply does not matter.
         return ((WAYInformationVar)device).WayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).Contains("[ENGT]");
      }

      /// <inheritdoc />
      public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
      {
         return new List<string>() { "ap-i-pn" };
      }
   }
}
