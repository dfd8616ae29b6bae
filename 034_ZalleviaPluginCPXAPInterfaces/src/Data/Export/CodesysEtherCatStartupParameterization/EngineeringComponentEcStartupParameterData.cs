/*
 * Serializable pairing of one engineering component's Guid with its array of
 * EcStartupParameterData; EcStartupParameterDataExport collects these in its Data array.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization
{
   [Serializable]
   [IgnoreType]
   public class EngineeringComponentEcStartupParameterData
   {
      public Guid EngineeringComponentId
      {
         get;
         set;
      }
      public EcStartupParameterData[] Data
      {
         get;
         set;
      }
   }
}
