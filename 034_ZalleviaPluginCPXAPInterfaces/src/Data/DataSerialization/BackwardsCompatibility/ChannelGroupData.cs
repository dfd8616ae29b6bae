/*
 * Serializable channel group record holding its own parameter groups and the ChannelData entries
 * it contains.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct ChannelGroupData
   {
      public uint Id { get; set; }
      public IList<ParameterGroupData> ParameterGroups { get; set; }
      public IList<ChannelData> Channels { get; set; }
   }
}
