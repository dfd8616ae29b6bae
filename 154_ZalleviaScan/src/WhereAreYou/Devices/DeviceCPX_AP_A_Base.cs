namespace Zallevia.Scan.WhereAreYou.Devices
{
   using System;
   using System.Collections.Generic;

   using Zallevia.Scan.Protocol.WAY;

   /// <summary>
   /// Device filter for CPX-AP-A-... (EtherCat, Ethernet/IP, PROFINET)
   /// </summary>
   public class DeviceCPX_AP_A_Base : DeviceBase
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_A_Base"/> class.
      /// </summary>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="commandManager">The command manager.</param>
      /// <param name="hardwareTypeId">The hardware type identifier.</param>
      /// <param name="guid">The GUID.</param>
      /// <param name="hardwareTypeName">Name of the hardware type.</param>
      /// <param name="visible">if set to <c>true</c> [visible].</param>
      /// <param name="productInfos">The product informations.</param>
      public DeviceCPX_AP_A_Base(IScanHandler scanHandler, ICommandManager commandManager, string hardwareTypeId, Guid guid, string hardwareTypeName, bool visible, List<ProductInfo> productInfos)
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
   }

   /// <summary>
   /// Device filter for CPX-AP-A-EP
   /// </summary>
   public class DeviceCPX_AP_A_EP : DeviceCPX_AP_A_Base
   {
      /// <summary>
      /// Used both as the filter identity and as the Guid of its single product entry.
      /// </summary>
      private const string ID = "{CA25ECE4-3F90-4C82-B627-BD9D3F01B65B}";

      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_A_EP" /> class.
      /// </summary>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="commandManager">The command manager.</param>
      public DeviceCPX_AP_A_EP(IScanHandler scanHandler, ICommandManager commandManager)
          : base(scanHandler, commandManager, "34", new Guid(ID), "CPX-AP-A-EP", true, new List<ProductInfo>() { new ProductInfo(new Guid(ID), 1, "8129244", "CPX-AP-A-EP-M12", "CPX-AP-A-EP", "CPX-AP-I Ethernet/IP interface") })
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
         // The second search for the shorter "AP-A-EP" also accepts any driver containing the full
         // name, so it alone decides the result. A null Driver throws here.
         return wayInfo.Driver.ToUpperInvariant().IndexOf("CPX-AP-A-EP", StringComparison.InvariantCulture) != -1 || !wayInfo.Driver.ToUpperInvariant().IndexOf("AP-A-EP", StringComparison.InvariantCulture).Equals(-1);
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
         return "CPX-AP-I Ethernet/IP interface";
      }

      /// <inheritdoc />
      public override string GetProductFamilyName(ScanInformationVar device)
      {
         return "CPX-AP-A";
      }

      /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
      /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
      public override string ToString()
      {
         return "CPX-AP-A-EP";
      }
   }

   /// <summary>
   /// Device filter for CPX-AP-A-EC
   /// </summary>
   public class DeviceCPX_AP_A_EC : DeviceCPX_AP_A_Base
   {
      /// <summary>
      /// Used both as the filter identity and as the Guid of its single product entry.
      /// </summary>
      private const string ID = "{D6815DF7-2852-4D4D-AA4C-E8BAE658DDA3}";

      /// <summary>
      /// Initializes a new instance of the <see cref="DeviceCPX_AP_A_EC" /> class.
      /// </summary>
      /// <param name="scanHandler">The scan handler.</param>
      /// <param name="commandManager">The command manager.</param>
      public DeviceCPX_AP_A_EC(IScanHandler scanHandler, ICommandManager commandManager)
          : base(scanHandler, commandManager, "33", new Guid(ID), "CPX-AP-A-EC", true, new List<ProductInfo>() { new ProductInfo(new Guid(ID), 1, "8129243", "CPX-AP-A-EC-M12", "CPX-AP-A-EC", "CPX-AP-A EtherCat interface") })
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
         // The second search for the shorter "AP-A-EC" also accepts any driver containing the full
         // name, so it alone decides the result. A null Driver throws here.
         return wayInfo.Driver.ToUpperInvariant().IndexOf("CPX-AP-A-EC", StringComparison.InvariantCulture) != -1 || !wayInfo.Driver.ToUpperInvariant().IndexOf("AP-A-EC", StringComparison.InvariantCulture).Equals(-1);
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
         return "CPX-AP-A EtherCat interface";
      }

      /// <inheritdoc />
      public override string GetProductFamilyName(ScanInformationVar device)
      {
         return "CPX-AP-A";
      }

      /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
      /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
      public override string ToString()
      {
         return "CPX-AP-A-EC";
      }
   }
}
