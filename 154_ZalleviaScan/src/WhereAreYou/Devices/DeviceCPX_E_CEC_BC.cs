namespace Zallevia.Scan.WhereAreYou.Devices
{
   using System;
   using System.Collections.Generic;
   using System.Globalization;

   using Zallevia.Scan.GenericUnicast.Devices;
   using Zallevia.Scan.Protocol.WAY;

   /// <summary>
   /// Device filter for the CPX-E-CEC-BC device.
   /// </summary>
   public class DeviceCPX_E_CEC_BC : DeviceCPX
   {
      /// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
      /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
      public override string ToString() => "CPX-E-CEC-...-BC";
      /// <summary>
      /// Hardware type "22"; the supported product list comes from the unicast device definition of
      /// the same name.
      /// </summary>
      public DeviceCPX_E_CEC_BC(IScanHandler scanHandler, ICommandManager commandManager) : base(commandManager, "22", new Guid("2B5923DB-EEC1-4C13-9F08-C758CB934729"), "CPX-E-CEC-x-BC", true, scanHandler, Scan.GenericUnicast.Devices.DeviceCPX_E_CEC_BC.SupportedDevices())
      {
      }

      public override string GetApplication()
      {
         return "CoDeSys V3";
      }

      /// <summary>Determines whether [is physical device] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is physical device] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsPhysicalDevice(ScanInformationVar device)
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

      /// <summary>Determines whether [is home page launch possible] [the specified device].</summary>
      /// <param name="device">The device.</param>
      /// <returns><c>true</c> if [is home page launch possible] [the specified device]; otherwise, <c>false</c>.</returns>
      public override bool IsHomePageLaunchPossible(ScanInformationVar device)
      {
         return true;
      }
      #region Categories

      protected override void AppendCategories(List<DeviceCategory> catList)
      {
         base.AppendCategories(catList);

         // The base categories are added first, so Controller is appended after them.
         catList.Add(DeviceCategory.Controller);
      }

      #endregion


      /// <summary>Parses the protocol specific application version.</summary>
      /// <param name="wayInfo">WAY info.</param>
      /// <returns>Application version.</returns>
      public override string GetAppVersion(WAYInfoV7 wayInfo)
      {
         string order = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');
         string[] splitString = order.Split(new char[] { ' ' });
         if (splitString.Length == 0)
         {
            return order;
         }
         else if (splitString.Length == 2)
         {
            return splitString[1];
         }

         return order;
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
         // Accepts every CPX-E-CEC driver except the C1/M1 PN and EP variants, which start with
         // the same prefix and would otherwise also be claimed here. Matching is by prefix, so
         // leading text prevents a match; a null Driver throws.
         bool result = wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-E-CEC")
             && !wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-E-CEC-C1-PN")
             && !wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-E-CEC-C1-EP")
             && !wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-E-CEC-M1-PN")
             && !wayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).StartsWith("CPX-E-CEC-M1-EP");
         return result;
      }


      /// <inheritdoc />
      public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
      {
         // Sets bit value 2 in addition to whatever the base class reports; other bits are kept.
         return base.IPAddressConfigPossibility(wayInfo) | 2;
      }
   }
}
