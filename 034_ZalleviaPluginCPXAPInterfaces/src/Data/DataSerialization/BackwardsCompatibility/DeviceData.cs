/*
 * Serializable device record pairing a device description file version with its list of
 * VariantData.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct DeviceData
   {
      public int DeviceDescriptionFileVersion { get; set; }
      public IList<VariantData> Variants { get; set; }
   }
}
