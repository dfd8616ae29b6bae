namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
   using Zallevia.EditorSDK.Data;

   public partial class CMMOSTVarsT 
   {
      public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
      {
         public partial class PluginT : GenBaseComplexVar, IPluginT
         {
            /// <summary>
            /// Switches for the recording of dynamic data.
            /// </summary>
            public interface IDynamicDataT
            {
               /// <summary>
               /// Each flag switches recording of one dynamic value, here the record number, on or
               /// off.
               /// </summary>
               BoolVar EnableRecordNumber { get; }

               BoolVar EnableTargetPosition { get; }

               BoolVar EnableActualPosition { get; }

               BoolVar EnableTargetVelocity { get; }

               BoolVar EnableActualVelocity { get; }

               BoolVar EnableTargetAcceleration { get; }

               BoolVar EnableActualAcceleration { get; }

               BoolVar EnableTargetForce { get; }

               BoolVar EnableActualForce { get; }

               BoolVar EnableMotorCurrent { get; }

               BoolVar EnableContouringError { get; }

               BoolVar EnablePowerStageTemperature { get; }

               BoolVar EnableCpuTemperature { get; }

               BoolVar EnableIntermediateCircuitVoltage { get; }

               BoolVar EnableLogicVoltage { get; }

               BoolVar EnableI2TLevel { get; }

               /// <summary>
               /// Returns the underlying dynamic data variable behind this view.
               /// </summary>
               DynamicDataT GetVar();
            }

            /// <summary>
            /// Field weakening settings.
            /// </summary>
            public interface IFieldWeakeningT
            {
               /// <summary>
               /// Gets the maximum preliminary control angle.
               /// </summary>
               FieldWeakeningT.IMaximumPreliminaryControlAngleT MaximumPreliminaryControlAngle { get; }

               /// <summary>
               /// Gets the start speed.
               /// </summary>
               IntVar StartSpeed { get; }

               /// <summary>
               /// Gets the end speed.
               /// </summary>
               IntVar EndSpeed { get; }

               /// <summary>
               /// Gets the maximum current.
               /// </summary>
               IntVar MaximumCurrent { get; }

               /// <summary>
               /// Returns the underlying field weakening variable behind this view.
               /// </summary>
               FieldWeakeningT GetVar();
            }

            /// <summary>
            /// Manual move settings.
            /// </summary>
            public interface IManualMoveT
            {
               /// <summary>
               /// Gets the increment.
               /// </summary>
               TypePositionManualMoveLimitedT Increment { get; }

               /// <summary>
               /// Gets the decrement.
               /// </summary>
               TypePositionManualMoveLimitedT Decrement { get; }

               /// <summary>
               /// Gets the velocity.
               /// </summary>
               TypeVelocityManualMoveLimitedT Velocity { get; }

               /// <summary>
               /// Returns the underlying manual move variable behind this view.
               /// </summary>
               ManualMoveT GetVar();
            }

            /// <summary>
            /// Status of the plug-in.
            /// </summary>
            public interface IStatusT
            {
               /// <summary>
               /// Gets the online flag.
               /// </summary>
               BoolVar Online { get; }

               /// <summary>
               /// Gets the firmware outdated flag.
               /// </summary>
               BoolVar FirmwareOutdated { get; }

               /// <summary>
               /// Gets the docking.
               /// </summary>
               StatusT.IDockingT Docking { get; }

               /// <summary>
               /// Gets the motion.
               /// </summary>
               StatusT.IMotionT Motion { get; }

               /// <summary>
               /// Returns the underlying status variable behind this view.
               /// </summary>
               StatusT GetVar();
            }

            /// <summary>
            /// System of measurements.
            /// </summary>
            public interface ISystemOfMeasurementsT
            {
               /// <summary>
               /// Gets the index.
               /// </summary>
               IntVar Index { get; }

               /// <summary>
               /// Gets the accuracy.
               /// </summary>
               IntVar Accuracy { get; }

               /// <summary>
               /// Gets the old index.
               /// </summary>
               IntVar OldIndex { get; }

               /// <summary>
               /// Gets the linear measurements.
               /// </summary>
               LinearMeasurementsT Linear { get; }

               /// <summary>
               /// Gets the rotative measurements.
               /// </summary>
               RotativeMeasurementsT Rotative { get; }

               /// <summary>
               /// Gets the decimal places.
               /// </summary>
               SystemOfMeasurementsT.IDecimalPlacesT DecimalPlaces { get; }

               /// <summary>
               /// Returns the underlying system of measurements variable behind this view.
               /// </summary>
               SystemOfMeasurementsT GetVar();
            }

            /// <summary>
            /// Torque feed forward settings.
            /// </summary>
            public interface ITorqueFeedForewardT
            {
               /// <summary>
               /// Gets the base.
               /// </summary>
               TorqueFeedForewardT.IBaseT Base { get; }

               /// <summary>
               /// Gets the velocity.
               /// </summary>
               TorqueFeedForewardT.IVelocityT Velocity { get; }

               /// <summary>
               /// Returns the underlying torque feed forward variable behind this view.
               /// </summary>
               TorqueFeedForewardT GetVar();
            }

            /// <summary>
            /// Trace settings.
            /// </summary>
            public interface ITraceT
            {
               /// <summary>
               /// Gets the data path.
               /// </summary>
               StringVar DataPath { get; }

               /// <summary>
               /// Gets the persistence path.
               /// </summary>
               StringVar PersistencePath { get; }

               /// <summary>
               /// Returns the underlying trace variable behind this view.
               /// </summary>
               TraceT GetVar();
            }

            /// <summary>
            /// Value mapping settings.
            /// </summary>
            public interface IValueMappingT
            {
               /// <summary>
               /// Gets the feed constant.
               /// </summary>
               ValueMappingT.IFeedConstantT FeedConstant { get; }

               /// <summary>
               /// Returns the underlying value mapping variable behind this view.
               /// </summary>
               ValueMappingT GetVar();
            }
         } // end class PluginT
      } // end class CmmoBaseT
   } // end class CMMOSTVarsT
} // end namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
