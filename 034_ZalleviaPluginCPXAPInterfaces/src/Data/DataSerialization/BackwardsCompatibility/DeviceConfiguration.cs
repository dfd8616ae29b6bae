/*
 * Serializable record that groups a list of DeviceData entries under Devices.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct DeviceConfiguration
   {
      public IList<DeviceData> Devices { get; set; }
   }
}
