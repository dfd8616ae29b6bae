namespace Zallevia.Scan.WhereAreYou.Devices
{
   using System;
   using System.Collections.Generic;
   using System.Globalization;

   using Zallevia.EditorSDK;
   using Zallevia.Scan.Firmware;
   using Zallevia.Scan.Protocol.WAY;
   using Zallevia.Scan.WhereAreYou.Firmware.Devices.CPX_Profinet;

   /// <summary>
   /// Device filter for CPX-AP-I-... (EtherCat, Ethernet/IP, PROFINET)
   /// </summary>
   public class DeviceCPX_AP_I_Base : DeviceBase
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_I_Base"/> class.
      /// </summary>
      /// <param name="commandManager">The command manager.</param>
      /// <param name="hardwareTypeId">The hardware type identifier.</param>
      /// <param name="guid">The GUID.</param>
      /// <param name="hardwareTypeName">Name of the hardware type.</param>
      /// <param name="visible">if set to <c>true</c> [visible].</param>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="productInfos">[OPT] ProductInformations</param>
      public DeviceCPX_AP_I_Base(ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible, IScanHandler scanHandler, List<ProductInfo> productInfos)
          : base(commandManager, hardwareTypeId, guid, hardwareTypeName, visible, scanHandler, productInfos)
      {
      }

      /// <summary>Determines whether [is physical device] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is physical device] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsPhysicalDevice(ScanInformationVar device)
      {
         return true;
      }

      /// <inheritdoc />
      public override string GetProductFamilyName(ScanInformationVar device)
      {
         return "CPX-AP-I";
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

      /// <summary>Gets the part number of the product.</summary>
      /// <param name="device">The device.</param>
      /// <returns>the part number</returns>
      public override string GetPartNumber(ScanInformationVar device)
      {
         List<ProductInfo> productInfos = this.GetProductInformations(device);
         // A part number is only taken from the product list when exactly one entry applies; with
         // none or several, the base class decides.
         return (productInfos != null && productInfos.Count == 1) ? productInfos[0].PartNumber : base.GetPartNumber(device);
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
         List<ProductInfo> productInfos = GetProductInformations(device);
         // The first entry's description is used when any exist; the fixed text marks a filter
         // built without product entries.
         return (productInfos != null && productInfos.Count > 0) ? productInfos[0].Description : "NO GROUP DESCRIPTION DEFINED";
      }

      /// <summary>Parses the protocol specific application version.</summary>
      /// <param name="wayInfo">WAY info.</param>
      /// <returns>Application version.</returns>
      public override string GetAppVersion(WAYInfoV7 wayInfo)
      {
         string order = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
         string[] splitString = order.Split(new char[] { ' ' });
         // String.Split never returns an empty array, so this branch is never taken.
         if (splitString.Length == 0)
         {
            return order;
         }
         else if (splitString.Length == 2)
         {
            string temp = splitString[1];
            int colonLocation = temp.IndexOf('[');
            if (colonLocation != -1)
            {
               temp = temp.Substring(0, colonLocation);
            }
            // With no '[' the whole second token is returned.
            return temp;
         }

         // Any other token count returns the whole normalised text.
         return order;
      }

      /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
      /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
      public override string ToString()
      {
         List<ProductInfo> productInfos = GetProductInformations(null);
         // Uses the group of the first product entry, with a fixed text when the list is null or
         // empty.
         return (productInfos != null && productInfos.Count > 0) ? productInfos[0].ProductGroup : "NO PRODUCT GROUP DEFINED";
      }
   }

   /// <summary>
   /// Device filter for CPX-AP-I-EP
   /// </summary>
   public class DeviceCPX_AP_I_EP : DeviceCPX_AP_I_Base
   {
      private const string ID = "54C4422A-5FFD-4B71-A62B-7125AD72D430";
      private const string HARDWARE_TYPE_NAME = "CPX-AP-I-EP";
      private const string ProductGroup = "CPX-AP-I-EP";
      private const string ProductGroupDescription = "CPX-AP-I Ethernet/IP interface";
      private enum Device { CPX_AP_I_EP_M12 = 1 }

      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_I_EP" /> class.
      /// </summary>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="commandManager">The command manager.</param>
      public DeviceCPX_AP_I_EP(IScanHandler scanHandler, ICommandManager commandManager)
          : base(commandManager, "25", new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler, new List<ProductInfo>() { new ProductInfo(new Guid(ID), (int)Device.CPX_AP_I_EP_M12, "8086610", "CPX-AP-I-EP-M12", ProductGroup, ProductGroupDescription) })
      {
      }

      /// <summary>
      /// Gets a value indicating whether the firmware upload from internet is supported on this device.
      /// </summary>
      /// <value><c>true</c> if it is supported; otherwise, <c>false</c>.</value>
      public override bool SupportsInternetUpdate { get { return true; } }

      /// <summary>
      /// Determines whether hardware is supported by this device filter
      /// </summary>
      /// <param name="wayInfo">The way information.</param>
      /// <returns>
      ///   <c>true</c> if [is device] [the specified device]; otherwise, <c>false</c>.
      /// </returns>
      public override bool IsDevice(WAYInfoV7 wayInfo)
      {
         // The second search for the shorter "AP-I-EP" also accepts any driver containing the full
         // name, so it alone decides the result. A null Driver throws here.
         return wayInfo.Driver.ToUpperInvariant().IndexOf("CPX-AP-I-EP", StringComparison.InvariantCulture) != -1 || !wayInfo.Driver.ToUpperInvariant().IndexOf("AP-I-EP", StringComparison.InvariantCulture).Equals(-1);
      }
   }

   /// <summary>
   /// Device filter for CPX-AP-I-EC
   /// </summary>
   public class DeviceCPX_AP_I_EC : DeviceCPX_AP_I_Base
   {
      private const string ID = "A87CCC71-700E-40FE-9156-43A8E1894515";
      private const string HARDWARE_TYPE_NAME = "CPX-AP-I-EC";
      private const string ProductGroup = "CPX-AP-I-EC";
      private const string ProductGroupDescription = "CPX-AP-I EtherCat interface";
      private enum Devices { CPX_AP_I_EC_M12 = 1 }
      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_I_EC"/> class.
      /// </summary>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="commandManager">The command manager.</param>
      public DeviceCPX_AP_I_EC(IScanHandler scanHandler, ICommandManager commandManager)
          : base(commandManager, "29", new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler, new List<ProductInfo>() { new ProductInfo(new Guid(ID), (int)Devices.CPX_AP_I_EC_M12, "8086609", "CPX-AP-I-EC-M12", ProductGroup, ProductGroupDescription) })
      {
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
         // The second search for the shorter "AP-I-EC" also accepts any driver containing the full
         // name, so it alone decides the result. A null Driver throws here.
         return wayInfo.Driver.ToUpperInvariant().IndexOf("CPX-AP-I-EC", StringComparison.InvariantCulture) != -1 || !wayInfo.Driver.ToUpperInvariant().IndexOf("AP-I-EC", StringComparison.InvariantCulture).Equals(-1);
      }
   }

   /// <summary>
   /// Device filter for CPX-AP-I-PN
   /// </summary>
   public class DeviceCPX_AP_I_PN : DeviceCPX_AP_I_Base
   {
      private const string ID = "DDAA65B8-B935-4DCF-95D2-E3529103B01C";
      private const string HARDWARE_TYPE_NAME = "CPX-AP-I-PN";
      private const string ProductGroup = "CPX-AP-I-PN";
      private const string ProductGroupDescription = "CPX-AP-I PROFINET interface";
      private enum Device { CPX_AP_I_PN_M12 = 1 }

      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_I_PN"/> class.
      /// </summary>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="commandManager">The command manager.</param>
      public DeviceCPX_AP_I_PN(IScanHandler scanHandler, ICommandManager commandManager) :
         base(commandManager, "26", new Guid(ID), HARDWARE_TYPE_NAME, true, scanHandler,
            new List<ProductInfo>() { new ProductInfo(new Guid(ID), (int)Device.CPX_AP_I_PN_M12, "8086607", "CPX-AP-I-PN-M12", ProductGroup, ProductGroupDescription) })
      {
      }

      /// <summary>
      /// Gets a value indicating whether the firmware upload from internet is supported on this device.
      /// </summary>
      /// <value><c>true</c> if it is supported; otherwise, <c>false</c>.</value>
      public override bool SupportsInternetUpdate { get { return true; } }

      /// <summary>Returns a firmware handler instance of the type the ServiceProvider uses.</summary>
      /// <param name="serviceProvider">The service provider for communication with the studio.</param>
      /// <param name="lateBindingPath">The late binding path.</param>
      /// <param name="device">The info about the device which device firmware shall be exchanged</param>
      /// <returns>a base firmware handler instance</returns>
      public override IFirmwareHandler CreateFirmwareHandler(IEditorServiceProvider serviceProvider, string lateBindingPath, ScanInformationVar device)
      {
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
         // Searches for "CPX-AP-PN", not the hardware type name "CPX-AP-I-PN"; the comparison is
         // after upper-casing.
         return wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).IndexOf("CPX-AP-PN", StringComparison.InvariantCulture).Equals(-1) == false;
      }

      /// <summary>Tries to determines whether the device supports PoverENG or PoverENGT.</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if the device does support PoverENGT; otherwise <c>false</c>.</returns>
      public override bool SupportsENGPoverENGT(ScanInformationVar device)
      {
         // The cast throws if the device is not a WAYInformationVar.
         return ((WAYInformationVar)device).WayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).Contains("[ENGT]");
      }

      /// <inheritdoc />
      public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
      {
         return new List<string>() { "ap-i-pn" };
      }

      /// <summary>Parses the protocol specific application version.</summary>
      /// <param name="wayInfo">WAY info.</param>
      /// <returns>Application version.</returns>
      public override string GetAppVersion(WAYInfoV7 wayInfo)
      {
         string order = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
         // This override replaces the base parser: here a five-token text gives the fourth token,
         // otherwise the whole text.
         string[] splitString = order.Split(new char[] { ' ' });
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
   }
}
