/*
 * Serializable variant record identified by module code, holding variant-level parameter groups
 * and the channel groups below it.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct VariantData
   {
      public uint ModuleCode { get; set; }
      public IList<ParameterGroupData> ParameterGroups { get; set; }
      public IList<ChannelGroupData> ChannelGroups { get; set; }
   }
}
