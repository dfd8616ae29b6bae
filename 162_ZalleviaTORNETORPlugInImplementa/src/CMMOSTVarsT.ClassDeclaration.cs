namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using Zallevia.Common;
   using Zallevia.Common.Logger;

   using Zallevia.EditorSDK;
   using Zallevia.EditorSDK.Data;
   using Zallevia.ClosedLoopSimulation;
   using Zallevia.TORNETOR.PlugInBase.Drives;

   using Zallevia.TORNETOR.PlugInBase;

   /// <summary>
   /// Plugin-Klasse für den CMMOST
   /// </summary>
   public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
   {
   
   } // end class CMMOSTVarsT
} // end namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
