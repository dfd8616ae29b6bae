/*
 * Groups ParameterData entries under one identifier; used by channels, channel groups and
 * variants.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DataSerialization.BackwardsCompatibility
{
   [System.Serializable]
   public struct ParameterGroupData
   {
      public uint Id { get; set; }
      public IList<ParameterData> Parameters { get; set; }
   }
}
