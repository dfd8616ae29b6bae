/*
 * Serializable record of one channel: identifier, index and the parameter groups that belong to
 * it.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct ChannelData
   {
      public uint Id { get; set; }
      public IList<ParameterGroupData> ParameterGroups { get; set; }
      public ushort Index { get; set; }
   }
}
