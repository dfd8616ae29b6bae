using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization
{
   /// <summary>
   /// Data-Transfer-Object that contains parameter data for EtherCAT startup parameters that shall be exported for use in the Codesys project
   /// </summary>
   [System.Serializable]
   [IgnoreType]
   public class EcStartupParameterDataExport
   {
      /// <summary>
      /// Gets or sets the startup parameter data per engineering component.
      /// </summary>
      /// <value>
      /// The startup parameter data per engineering component.
      /// </value>
      public EngineeringComponentEcStartupParameterData[] Data
      {
         // Root object of the startup parameter export, one entry per engineering component.
         get;
         set;
      }
   }
}
