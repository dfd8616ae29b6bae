using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription
{
   /// <summary>
   /// Fixed values shared by the plugin for reading device descriptions.
   /// </summary>
   public static class Constants
   {
      /// <summary>
      /// Defines the default culture that shall be used to read out the Apdd (Meta)data
      /// </summary>
      public static readonly CultureInfo DefaultApddCulture = new CultureInfo("en");

      /// <summary>
      /// Defines the Profibus identifier within the Apdd Profile
      /// </summary>
      public static readonly string ProfibusPortIdentifier = "DP";

      /// <summary>
      /// Defines the pattern for Vacuum in device description
      /// </summary>
      public static readonly string VacuumRegEx = @"^VABX-A-S-V.*$";

      /// <summary>
      /// Defines the part numbers for EPLI
      /// </summary>
      public static readonly List<uint> EpliDevicesPartNumber = new List<uint> { 8129249,8129250 };
   }
}
