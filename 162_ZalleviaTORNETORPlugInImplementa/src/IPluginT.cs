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
         /// Typed view of the plug-in section: tool-side settings and state that belong to the
         /// plug-in rather than the device.
         /// </summary>
         public interface IPluginT
         {
            /// <summary>
            /// Gets the configuration.
            /// </summary>
            PluginT.IConfigurationT Configuration { get; }

            /// <summary>
            /// Gets the system of measurements.
            /// </summary>
            /// <value>
            /// The system of measurements.
            /// </value>
            PluginT.ISystemOfMeasurementsT SystemOfMeasurements { get; }

            /// <summary>
            /// Gets the value mapping.
            /// </summary>
            /// <value>
            /// The value mapping.
            /// </value>
            PluginT.IValueMappingT ValueMapping { get; }

            /// <summary>
            /// Gets the torque feed foreward.
            /// </summary>
            /// <value>
            /// The torque feed foreward.
            /// </value>
            PluginT.ITorqueFeedForewardT TorqueFeedForeward { get; }

            /// <summary>
            /// Gets the field weakening.
            /// </summary>
            /// <value>
            /// The field weakening.
            /// </value>
            PluginT.IFieldWeakeningT FieldWeakening { get; }

            /// <summary>
            /// Gets the trace.
            /// </summary>
            /// <value>
            /// The trace.
            /// </value>
            PluginT.ITraceT Trace { get; }

            /// <summary>
            /// Gets the status.
            /// </summary>
            /// <value>
            /// The status.
            /// </value>
            PluginT.IStatusT Status { get; }

            /// <summary>
            /// Gets the manual move.
            /// </summary>
            /// <value>
            /// The manual move.
            /// </value>
            PluginT.IManualMoveT ManualMove { get; }

            /// <summary>
            /// Gets the dynamic data.
            /// </summary>
            /// <value>
            /// The dynamic data.
            /// </value>
            PluginT.IDynamicDataT DynamicData { get; }

            /// <summary>
            /// Gets the terminal.
            /// </summary>
            /// <value>
            /// The terminal.
            /// </value>
            PluginT.ITerminalT Terminal { get; }

            /// <summary>
            /// Returns the underlying plug-in variable behind this view.
            /// </summary>
            PluginT GetVar();
         }
      }
   }
}
