/*
 * Serializable record that holds a list of device descriptions as strings.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct OnlineDeviceDescriptions
   {
      public IList<string> DeviceDescriptions { get; set; }
   }
}
