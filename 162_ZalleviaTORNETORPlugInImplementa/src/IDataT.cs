namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using Zallevia.Common;
   using Zallevia.Common.Logger;
   using Zallevia.EditorSDK;
   
   using Zallevia.EditorSDK.Data;
   using Zallevia.EditorSDK.Rules;
   using Zallevia.TORNETOR.PlugInBase;
   using Zallevia.ClosedLoopSimulation;
   using Zallevia.TORNETOR.PlugInBase.Drives;
   using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;


   public partial class CMMOSTVarsT 
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         /// <summary>
         /// Typed view of the data section of the device model; each property exposes one child
         /// variable of the tree.
         /// </summary>
         public interface IDataT
         {
            /// <summary>
            /// Gets the project identifier.
            /// </summary>
            /// <value>
            /// The project identifier.
            /// </value>
            StringVar ProjectIdentifier { get; }

            /// <summary>
            /// Gets the configuration.
            /// </summary>
            /// <value>
            /// The configuration.
            /// </value>
            CmmoBaseT.DataT.IConfigurationT Configuration { get; }

            /// <summary>
            /// Gets the application data.
            /// </summary>
            /// <value>
            /// The application data.
            /// </value>
            CmmoBaseT.DataT.IApplicationDataT ApplicationData { get; }

            /// <summary>
            /// Gets the axis.
            /// </summary>
            /// <value>
            /// The axis.
            /// </value>
            CmmoBaseT.DataT.IAxisT Axis { get; }

            /// <summary>
            /// Gets the motor.
            /// </summary>
            /// <value>
            /// The motor.
            /// </value>
            CmmoBaseT.DataT.IMotorT Motor { get; }

            /// <summary>
            /// Gets the controller.
            /// </summary>
            /// <value>
            /// The controller.
            /// </value>
            CmmoBaseT.DataT.IControllerT Controller { get; }

            /// <summary>
            /// Gets the trace.
            /// </summary>
            /// <value>
            /// The trace.
            /// </value>
            CmmoBaseT.DataT.ITraceT Trace { get; }

            /// <summary>
            /// Gets the identification.
            /// </summary>
            /// <value>
            /// The identification.
            /// </value>
            CmmoBaseT.DataT.IIdentificationT Identification { get; }

            /// <summary>
            /// Returns the underlying variable behind this view, so callers can reach members the
            /// interface does not list.
            /// </summary>
            CmmoBaseT.DataT GetVar();
         }
      }
   }
}
