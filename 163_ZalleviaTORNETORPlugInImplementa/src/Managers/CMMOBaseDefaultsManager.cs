/*
 * Resets the CMMO drive parameter tree to default values when named editor commands arrive. Init
 * registers one trigger per reset command. Each trigger pairs a command source of the same name
 * with a DelegateAction that forwards the suspended-variable table to a reset method. Each reset
 * method passes the variable group it is about to rewrite to that table, then writes fixed values
 * or values derived from the EXCM size, the controller load voltage, the system of measurements
 * and the plug-in's common restrictions. Composite resets such as ResetAxis and ResetController
 * call smaller resets in a fixed order, because later steps read values that earlier ones write.
 * Derived device managers change the results through the virtual motor, closed-loop and limit
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults.Sources;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    /// <summary>
    /// Abstract base for the CMMO defaults managers; a derived manager is built with the owning
    /// plug-in and inherits every registered reset command. Init binds the delegates to the method
    /// groups, so overrides of ResetMotorData, ResetMotor, ResetCurrentLimits and ResetGainLimits
    /// take effect through the same triggers. The closed-loop overload is reached through private
    /// wrappers, so its overrides do as well.
    /// </summary>
    public abstract class CmmoBaseDefaultsManager : DefaultsManager
    {
        /// <summary>
        /// Source of the data manager and of the common restrictions. The properties below read
        /// through it on every access, so nothing derived from it is kept in this class.
        /// </summary>
        private readonly CmmoBasePlugIn _plugin;

        public CmmoBaseDefaultsManager(CmmoBasePlugIn plugin)
        {
            _plugin = plugin;
        }

        /// <summary>
        /// Casts the plug-in's global variables to the CMMO variable tree on every read. If the
        /// data manager holds variables of another type, the cast throws InvalidCastException, and
        /// every reset method that touches Params fails with it.
        /// </summary>
        protected ICMMOBaseVarsT Params
        {
            get { return (ICMMOBaseVarsT)_plugin.DataManager.GlobalVariables; }
        }

        /// <summary>
        /// Same pattern for the data manager: the cast throws InvalidCastException unless the
        /// plug-in's DataManager is a CmmoBaseDataManager. Its Controller, Motor and Axis may be
        /// null, which ResetMotor, ResetMeasurements and ResetLimits check before use.
        /// </summary>
        protected CmmoBaseDataManager DataManager
        {
            get { return (CmmoBaseDataManager)_plugin.DataManager; }
        }

        /// <summary>
        /// Forwards the data manager's repository factory to derived managers.
        /// </summary>
        protected PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory RepositoryFactory
        {
            get { return DataManager.RepositoryFactory; }
        }

        /// <summary>
        /// Runs the base initialisation first, then registers the reset commands. Each string is
        /// used both as the trigger's command and as its SourceCommand.
        /// </summary>
        public override void Init(string file, IEditorServiceProvider provider)
        {
            base.Init(file, provider);

            // ResetAxis and ResetController are composites; narrower commands such as
            // ResetAxisLimits or ResetRecordTable reach a single step. Private steps like
            // ResetAxisSetpoints, ResetAxisOptions, ResetHoming, ResetJogMode and ResetMessages
            // have no command of their own and run only inside a composite.
            AddTrigger("ResetConfiguration", ResetConfiguration);
            AddTrigger("ResetAxis", ResetAxis);
            AddTrigger("ResetAxisLimits", ResetAxisLimits);
            AddTrigger("ResetMotor", ResetMotor);
            AddTrigger("ResetMotorData", ResetMotorData);
            AddTrigger("ResetFieldbus", ResetFieldbus);
            AddTrigger("ResetApplicationData", ResetApplicationData);
            AddTrigger("ResetController", ResetController);
            AddTrigger("ResetControllerExceptRecordTable", ResetControllerExceptRecordTable);
            AddTrigger("ResetTraceConfiguration", ResetTraceConfiguration);
            AddTrigger("ResetMeasurements", ResetMeasurements);
            AddTrigger("ResetRecordTable", ResetRecordTable);
            AddTrigger("ResetRecordTableDefaults", ResetRecordTableDefaults);
            AddTrigger("ResetClosedLoopSettings", ResetClosedLoopSettings);
            AddTrigger("ResetOptimizedClosedLoopSettings", ResetOptimizedClosedLoopSettings);
            AddTrigger("ResetLimits", ResetLimits);
            AddTrigger("ResetManualMove", ResetManualMove);
        }

        /// <summary>
        /// Builds one trigger per command, holding a single SourceCommand named after the command
        /// and a single DelegateAction around the target. The trigger is added to the inherited
        /// Triggers collection.
        /// </summary>
        private void AddTrigger(string command, ActionDelegate target)
        {
            Triggers.Add(new Trigger(command, new ISource[] { new SourceCommand(command) }, new IAction[] { new DelegateAction(target) }));
        }
        
        /// <summary>
        /// Adapter from the private ActionDelegate to the IAction interface a trigger expects; it
        /// holds no state beyond the delegate.
        /// </summary>
        private class DelegateAction : IAction
        {
            private readonly ActionDelegate _actionDelegate;

            public DelegateAction(ActionDelegate actionDelegate)
            {
                _actionDelegate = actionDelegate;
            }

            /// <summary>
            /// Hands the trigger's suspended-variable table straight to the reset method, so every
            /// step of a composite reset writes into that same table.
            /// </summary>
            public void Execute(SuspendedVariableTable suspendedVariables)
            {
                _actionDelegate(suspendedVariables);
            }
        }

        #region Defaults for Configuration (Axis, Motor, Excm, Controller)
        /// <summary>
        /// Signature shared by every trigger target: one SuspendedVariableTable, no result.
        /// </summary>
        private delegate void ActionDelegate(SuspendedVariableTable suspendedVariables);

        /// <summary>
        /// Rewrites the configuration in the order EXCM, controller, motor, axis. Only the first
        /// two receive the table and suspend their groups; the motor and axis configuration values
        /// are written without a SuspendVariable call of their own.
        /// </summary>
        private void ResetConfiguration(SuspendedVariableTable suspendedVariables)
        {
            ResetConfigurationExcm(suspendedVariables);
            ResetConfigurationController(suspendedVariables);
            ResetConfigurationMotor();
            ResetConfigurationAxis();
        }

        private void ResetConfigurationExcm(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Configuration.Excm.GetVar());
            // The size is not set to a real size. ResetAxisSetpoints, ResetMeasurements,
            // ResetClosedLoopSettings and ResetMessages all switch on it. With this value,
            // setpoint velocity and acceleration become 0, the axis zero point becomes 0,
            // closed-loop gains keep their previous values, and the following-error window takes
            // the non-size-40 value 5.
            Params.CmmoBase.Data.Configuration.Excm.Size.Value = CMMOBaseVarsT.ExcmSizesEnum.InvalidEnumEntry;
            // These workspace sizes feed ResetMeasurements, which copies them into the positive
            // software limits and so yields usable strokes of 150 in X and 110 in Y.
            // ResetAxisSetpoints also reads WorkspaceY, but only for size 40.
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value = 150.0;
            Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value = 110.0;
            Params.CmmoBase.Data.Configuration.Excm.MotorPosition.Value = CMMOBaseVarsT.MotorPositionsEnum.Bottom;
            Params.CmmoBase.Data.Configuration.Excm.PolarityInverse.Value = false;
        }

        private void ResetConfigurationController(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Configuration.Controller.GetVar());
            Params.CmmoBase.Data.Configuration.Controller.TypeID.Value = 52196;
            Params.CmmoBase.Data.Configuration.Controller.EncoderResolution.Value = 2000;
            // With the 48 V entry, later resets take their non-24V branches: setpoint velocity and
            // acceleration, direct-mode and record jerk, and the current-control gain.
            Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value =
                CMMOBaseVarsT.ControllerLoadVoltagesEnum.Entry48V;
            Params.CmmoBase.Data.Configuration.Controller.ControlInterface.Value =
                CMMOBaseVarsT.ControlInterfacesEnum.DigitalIo;
        }

        /// <summary>
        /// Clears the motor configuration: type ID -1, unknown type and zero electrical values. The
        /// gear ratio becomes 1 over 1 rather than 0, which leaves a non-zero denominator.
        /// </summary>
        private void ResetConfigurationMotor()
        {
            Params.CmmoBase.Data.Configuration.Motor.TypeID.Value = -1;
            Params.CmmoBase.Data.Configuration.Motor.Type.Value = CMMOBaseVarsT.MotorTypesEnum.Unkown;
            Params.CmmoBase.Data.Configuration.Motor.PolePairs.Value = 0;
            Params.CmmoBase.Data.Configuration.Motor.I2TUp.Value = 0.0;
            Params.CmmoBase.Data.Configuration.Motor.I2TDown.Value = 0.0;
            Params.CmmoBase.Data.Configuration.Motor.RatedCurrent.Value = 0.0;
            Params.CmmoBase.Data.Configuration.Motor.Inductance.Value = 0.0;
            Params.CmmoBase.Data.Configuration.Motor.Resistance.Value = 0.0;
            Params.CmmoBase.Data.Configuration.Motor.IsBrakeInstalled.Value = false;
            Params.CmmoBase.Data.Configuration.Motor.HasEncoder.Value = false;
            Params.CmmoBase.Data.Configuration.Motor.NominalTorque.Value = 0.0;
            Params.CmmoBase.Data.Configuration.Motor.Commutation.Angle.Value = 0;
            Params.CmmoBase.Data.Configuration.Motor.Commutation.StartVelocity.Value = 0;
            Params.CmmoBase.Data.Configuration.Motor.Commutation.MaxVelocity.Value = 0;
            Params.CmmoBase.Data.Configuration.Motor.GearID.Value = 0;
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value = 1;
            Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value = 1;
        }

        /// <summary>
        /// Same pattern for the axis: type ID -1, feed 0 and every ratio set to 1 over 1.
        /// ResetMeasurements overwrites Feed and Linear with 38 and true, or with the axis' feed
        /// constant, whenever it runs afterwards.
        /// </summary>
        private void ResetConfigurationAxis()
        {
            Params.CmmoBase.Data.Configuration.Axis.TypeID.Value = -1;
            Params.CmmoBase.Data.Configuration.Axis.Unlimited.Value = false;
            Params.CmmoBase.Data.Configuration.Axis.Feed.Value = 0.0;
            Params.CmmoBase.Data.Configuration.Axis.Linear.Value = false;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value = false;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value = 1;
            Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value = 1;
            Params.CmmoBase.Data.Configuration.Axis.ParallelMount.Value = false;
            Params.CmmoBase.Data.Configuration.Axis.ParallelMountRatio.Numerator.Value = 1;
            Params.CmmoBase.Data.Configuration.Axis.ParallelMountRatio.Denominator.Value = 1;
        }
        #endregion

        #region Defaults for Axis (Setpoints, Options, Homings, Measurements)
        /// <summary>
        /// Order matters here. ResetHoming must precede ResetMeasurements, because the measurement
        /// reset reads the homing direction that ResetHoming has just set to positive.
        /// </summary>
        private void ResetAxis(SuspendedVariableTable suspendedvariables)
        {
            ResetAxisSetpoints(suspendedvariables);
            ResetAxisLimits(suspendedvariables);
            ResetAxisOptions(suspendedvariables);
            ResetHoming(suspendedvariables);
            ResetMeasurements(suspendedvariables);
        }

        /// <summary>
        /// Chooses setpoint velocity and acceleration from the EXCM size. The values are reduced
        /// for a 24 V load voltage and, for size 30, for a brake. Any other size, including
        /// InvalidEnumEntry, leaves both at 0.
        /// </summary>
        private void ResetAxisSetpoints(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Axis.Setpoints.GetVar());
            var isSmallLoadVoltage = Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value ==
                                     CMMOBaseVarsT.ControllerLoadVoltagesEnum.Entry24V;
            var hasBrakeInstalled = Params.CmmoBase.Data.Configuration.Excm.BrakeAvailable.Value ==
                                     CMMOBaseVarsT.VariantBrakeAvailableEnum.BWithBrake;
            var v = 0d;
            var a = 0d;

            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    v = 300;
                    a = 3;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    // Worked example for size 30: at 48 V without a brake, v is 1000 and a is 20.
                    // At 48 V with a brake, v drops to 500 while a stays 20. At 24 V they are 500
                    // and 10 whatever the brake.
                    v = isSmallLoadVoltage || hasBrakeInstalled ? 500 : 1000;
                    a = isSmallLoadVoltage ? 10 : 20;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    v = isSmallLoadVoltage ? 600 : 1000;
                    a = 10;
                    break;
            }

            // Rounding to one decimal leaves these whole-number choices unchanged. It matters for
            // the size-40 acceleration computed below, which replaces the value written here.
            Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity.Value = Math.Round(v, 1);
            Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration.Value = Math.Round(a, 1);
            
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.Entry40)
            {
                // For size 40 the acceleration falls linearly with the Y workspace instead of
                // staying at the fixed 10. With the reset workspace of 110: 8.75 - 0.00375 * 110 =
                // 8.3375, which is rounded to 8.3.
                var maxA40 = 8.75 - 0.00375 * Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value;
                maxA40 = maxA40 > 10 ? 10 : maxA40; // a cannot exceed 10
                // The lower clamp applies once the Y workspace exceeds about 2307; for example,
                // 2400 gives -0.25 and so 0.1. The upper clamp is reached only for a negative Y
                // workspace.
                maxA40 = maxA40 < 0.1 ? 0.1 : maxA40; // a has to be positive
                Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration.Value = Math.Round(maxA40, 1);
            }

            // Quick stop and direct mode are copied after the size-40 override. They therefore
            // take the final rounded acceleration, 8.3 in the example above, rather than 10.
            Params.CmmoBase.Data.Axis.Setpoints.StopDecelerations.QuickStop.Value =
                Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration.Value;
            Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Velocity.Value =
                Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Velocity.Value;
            Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Acceleration.Value =
                Params.CmmoBase.Data.Axis.Setpoints.CommonRestrictions.Acceleration.Value;

            // Jerk is 0 for every size but 40; size 40 gets 250 at 24 V and 100 otherwise. The
            // record-table defaults choose their own jerk separately in ResetRecordTableDefaults.
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value != CMMOBaseVarsT.ExcmSizesEnum.Entry40)
            {
                Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Jerk.Value = 0;
            }
            else
            {
                Params.CmmoBase.Data.Axis.Setpoints.DirectMode.Jerk.Value = isSmallLoadVoltage ? 250 : 100;
            }
        }
        
        /// <summary>
        /// The axis limits are the technical maxima of controller, motor and axis (and the EXCM's size), set again
        /// first. Quick stop decelerates with 70 % of the acceleration, as the project generator sets it.
        /// </summary>
        private void ResetAxisLimits(SuspendedVariableTable suspendedVariables)
        {
            DataManager.UpdateVelocityAccelerationLimits();
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Axis.AxisLimits.GetVar());
            // Velocity is rounded to the number of decimals the unit table gives for Velocity; for
            // example, a maximum of 1234.567 with precision 1 becomes 1234.6. Acceleration is
            // copied unrounded.
            Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Velocity.Value =
                Math.Round(Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value, DataManager.UnitTable["Velocity"].EditPrecision);
            Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration.Value =
                Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value;
            // Example: a technical acceleration maximum of 20 gives a quick-stop limit of 14.
            Params.CmmoBase.Data.Axis.AxisLimits.StopDelays.QuickStop.Value =
                0.7 * Params.CmmoBase.Data.Axis.AxisLimits.CommonRestrictions.Acceleration.Value;
        }

        /// <summary>
        /// Clears both digital input functions: Type, TypeSpecial and SelectedType all go to None
        /// for Input1 and for Input2.
        /// </summary>
        private void ResetAxisOptions(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Axis.Options.GetVar());
            Params.CmmoBase.Data.Axis.Options.Input1.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.None;
            Params.CmmoBase.Data.Axis.Options.Input1.TypeSpecial.Value =
                CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.None;
            Params.CmmoBase.Data.Axis.Options.Input1.SelectedType.Value =
                CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.None;
            Params.CmmoBase.Data.Axis.Options.Input2.Type.Value = CMMOBaseVarsT.AxisOptionsInputTypesEnum.None;
            Params.CmmoBase.Data.Axis.Options.Input2.TypeSpecial.Value =
                CMMOBaseVarsT.AxisOptionsInputTypesSpecialEnum.None;
            Params.CmmoBase.Data.Axis.Options.Input2.SelectedType.Value =
                CMMOBaseVarsT.AxisOptionsInputSelectedTypeEnum.None;
        }

        /// <summary>
        /// Homing goes to a block in the positive direction, X before Y. The direction written here
        /// is what ResetMeasurements reads to sign the axis zero point.
        /// </summary>
        private void ResetHoming(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Axis.Homing.GetVar());
            Params.CmmoBase.Data.Axis.Homing.Method.Target.Value = CMMOBaseVarsT.HomingMethodTargetsEnum.Block;
            Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value =
                CMMOBaseVarsT.HomingMethodDirectionsEnum.Positive;
            Params.CmmoBase.Data.Axis.Homing.Method.ExecutionOrder.Value =
                CMMOBaseVarsT.HomingExecutionOrderEnum.XThenY;

            double a, v;
            var gSizeKGD = Params.CmmoBase.Data.Configuration.Excm.Size.Value ==
                           CMMOBaseVarsT.ExcmSizesEnum.Entry10;
            // Index 0 takes the metric values, as the case labels in ResetManualMove name it;
            // every other index takes the imperial branch.
            if (Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value == 0)
            {
                // 3m/s^2 KGD Size 10 / 5m/s^2 else
                a = gSizeKGD ? 3 : 5;
                // 50mm/s
                v = 50d;
            }
            else
            {
                // 40in/s^2 KGD Size 10 / 200 in/s^2 else
                a = gSizeKGD ? 40 : 200;
                // 2in/s 
                v = 2;
            }

            // Prevent maximum exceeding possible limits
            if (a > _plugin.CommonRestrictions.Acceleration.Value)
            {
                // Example: imperial size 30 gives a = 200, and a common-restriction acceleration
                // of 20 lowers it to 20. A restriction of 0 gives a homing acceleration of 0.
                a = _plugin.CommonRestrictions.Acceleration.Value;
            }

            Params.CmmoBase.Data.Axis.Homing.Parameters.SearchVelocity.Value = v;
            Params.CmmoBase.Data.Axis.Homing.Parameters.MaxAcceleration.Value = a;
            Params.CmmoBase.Data.Axis.Homing.Parameters.ForceLimit.Value = 75d;
            // Crawling and drive velocity repeat the search velocity, 50 in metric or 2 in
            // imperial. The velocity limit and message delay stay at 50 in both systems, and the
            // force limit 75 and timeout 600 do not depend on units either.
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.CrawlingVelocity.Value = v;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.DriveVelocity.Value = v;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.VelocityLimit.Value = 50d;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.MessageDelay.Value = 50d;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.GoToAxisZeroPoint.Value = true;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.AutomaticHoming.Value = false;
            Params.CmmoBase.Data.Axis.Homing.ExtraParameters.Timeout.Value = 600d;
        }

        /// <summary>
        /// Lays out the measurement frame. It writes a size-dependent zero point signed against the
        /// homing direction, software limits spanning the EXCM workspace from 0, and the usable
        /// strokes derived from them. It also writes the feed constants, including into the axis
        /// configuration.
        /// </summary>
        private void ResetMeasurements(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Axis.Measurements.GetVar());

            // Homing direction
            var dir = 1;
            // The zero point lies opposite the homing direction: positive homing, as ResetHoming
            // sets it, gives dir = -1, and any other direction gives +1.
            if (Params.CmmoBase.Data.Axis.Homing.Method.Direction.Value == CMMOBaseVarsT.HomingMethodDirectionsEnum.Positive)
            {
                dir = -1;
            }

            // Axis zero position depends on size
            var v = 0d;
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    v = 2.8;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    v = 4;
                    break;
            }

            // Worked values: size 10 or 30 with positive homing gives -2.8, and size 40 gives -4.
            // An unknown size leaves v at 0, so the zero point is 0 regardless of direction.
            Params.CmmoBase.Data.Axis.Measurements.AxisZeroPoint.Value = dir * v;
            Params.CmmoBase.Data.Axis.Measurements.PointOfOrigin.Value =
                                CMMOBaseVarsT.PointOfOriginEnum.LowerLeftCorner1;
            Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX.Value = 0;
            Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY.Value = 0;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX.Value = 0;
            // The positive limits copy whatever workspace is set now; after ResetConfiguration
            // that is 150 in X and 110 in Y.
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX.Value =
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceX.Value;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY.Value = 0;
            Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY.Value =
                Params.CmmoBase.Data.Configuration.Excm.WorkspaceY.Value;

            // Usable stroke is the positive minus the negative limit. Here it equals the workspace
            // because both negative limits are 0: 150 - 0 and 110 - 0 after a configuration reset.
            Params.CmmoBase.Runtime.Measurements.UsableStrokeX.Value =
                Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX.Value -
                Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX.Value;
            Params.CmmoBase.Runtime.Measurements.UsableStrokeY.Value =
                Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY.Value -
                Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY.Value;

            //Feedconstant restriction for default values
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value = 38;
            // The fallback 38 goes to both measured feed constants and to the configured feed.
            // ResetLimits later derives the measured feed-constant window from
            // Configuration.Axis.Feed: outside developer's mode, 38 gives 37.24 to 38.76.
            Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value = 38;
            Params.CmmoBase.Data.Configuration.Axis.Feed.Value = 38;
            Params.CmmoBase.Data.Configuration.Axis.Linear.Value = true;
            // A known axis with a feed constant replaces all three 38 values with its own. A null
            // axis, or an axis without a value, keeps the fallback.
            if (DataManager.Axis != null)
            {
                if (DataManager.Axis.FeedConstant.HasValue)
                {
                    Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM1.Value =
                        DataManager.Axis.FeedConstant.Value;
                    Params.CmmoBase.Data.Axis.Measurements.FeedConstantMeasuredM2.Value =
                        DataManager.Axis.FeedConstant.Value;
                    Params.CmmoBase.Data.Configuration.Axis.Feed.Value = DataManager.Axis.FeedConstant.Value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Nothing except the suspension is written unless a controller, a motor and an axis are
        /// all present. In that case the motor values keep their previous contents.
        /// </summary>
        /// <summary>The motor data page's reset: the motor's defaults (a device plug-in resets more of its motor data).</summary>
        public virtual void ResetMotorData(SuspendedVariableTable suspendedVariables)
        {
            ResetMotor(suspendedVariables);
        }

        /// <summary>
        /// Virtual so a device plug-in can write further motor defaults. It is reached from the
        /// ResetMotor command and, unless overridden, from ResetMotorData.
        /// </summary>
        public virtual void ResetMotor(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Motor.GetVar());
            if (DataManager.Controller != null && DataManager.Motor != null && DataManager.Axis != null)
            {
                // The operating current limit is the smaller of the motor's rated current and the
                // controller's maximum current; for example, 3 and 5 give 3. ResetCurrentLimits
                // uses the controller's rated current instead.
                var maxcurrent = Math.Min(DataManager.Motor.RatedCurrent.Value,
                                          DataManager.Controller.MaximumCurrent.Value);
                Params.CmmoBase.Data.Motor.Operation.OperationMode.Value =
                    CMMOBaseVarsT.MotorOperationModesEnum.Controlled;
                Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent.Value = maxcurrent;
                Params.CmmoBase.Data.Motor.Operation.MotorCurrent.HoldForce.Value = 100;
                // The 24 V and 48 V warning windows are each 0.85 and 1.15 times the nominal
                // value: 20.4 to 27.6 and 40.8 to 55.2.
                Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VLow.Value = 20.4;
                Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit24VHigh.Value = 27.6;
                Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VLow.Value = 40.8;
                Params.CmmoBase.Data.Motor.Operation.Messages.VoltageLimit48VHigh.Value = 55.2;
                // Brake lock and unlock delays are both 150. They are written whether or not a
                // brake is configured.
                Params.CmmoBase.Data.Motor.BrakeControl.LockDelay.Value = 150;
                Params.CmmoBase.Data.Motor.BrakeControl.UnlockDelay.Value = 150;
            }
        }

        #region Defaults for ApplicationData (Settings, UsedFunctions)
        /// <summary>
        /// Sets the load to 0, switches off every optional function and both digital outputs DOUT6
        /// and DOUT7, and turns automatic saving after teach on. Nothing here depends on the
        /// configuration.
        /// </summary>
        private void ResetApplicationData(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.ApplicationData.GetVar());
            Params.CmmoBase.Data.ApplicationData.Settings.Load.Value = 0.0;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.RecordSequence.Value = false;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value = false;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value = false;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value = false;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value = false;
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value = false;
            Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT6.Value =
                CMMOBaseVarsT.DigitalOutputMappingEnum.Inactive;
            Params.CmmoBase.Data.ApplicationData.DigitalIO.DOUT7.Value =
                CMMOBaseVarsT.DigitalOutputMappingEnum.Inactive;
            Params.CmmoBase.Data.ApplicationData.DigitalIO.AutomaticSaveAfterTeach.Value = true;
        }
        #endregion

        #region Defaults for Controller (RecordTable.Defaults, RecordTable, Fieldbus, JogMode, ClosedLoop, Messages)
        /// <summary>
        /// Record table defaults copy the common restrictions' velocity and acceleration, and jog mode caps to
        /// them, so the axis (setpoints or limits) should already be reset. Error management is reset last,
        /// through a command to the service provider.
        /// </summary>
        private void ResetController(SuspendedVariableTable suspendedVariables)
        {
            ResetRecordTableDefaults(suspendedVariables);
            ResetRecordTable(suspendedVariables);
            ResetFieldbus(suspendedVariables);
            ResetJogMode(suspendedVariables);
            ResetClosedLoopSettings(suspendedVariables);
            ResetOptimizedClosedLoopSettings(suspendedVariables);
            ResetMessages(suspendedVariables);
            
            // reset error management
            ServiceProvider.SendCommand("ResetErrorManagement", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Same steps as ResetController except that the records in the table stay. Record
        /// defaults, fieldbus, jog mode, both closed-loop groups and messages are still reset, and
        /// the error-management command is still sent last.
        /// </summary>
        private void ResetControllerExceptRecordTable(SuspendedVariableTable suspendedVariables)
        {
            ResetRecordTableDefaults(suspendedVariables);
            ResetFieldbus(suspendedVariables);
            ResetJogMode(suspendedVariables);
            ResetClosedLoopSettings(suspendedVariables);
            ResetOptimizedClosedLoopSettings(suspendedVariables);
            ResetMessages(suspendedVariables);
            
            // reset error management
            ServiceProvider.SendCommand("ResetErrorManagement", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Velocity and acceleration come from the plug-in's common restrictions as they are now. If
        /// they are 0, for example because an EXCM's size is unknown, the defaults are 0 too.
        /// </summary>
        private void ResetRecordTableDefaults(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Controller.RecordTable.Defaults.GetVar());
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.Type.Value =
                CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.TargetX.Value = 0;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.TargetY.Value = 0;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value =
                _plugin.CommonRestrictions.Velocity.Value;
            Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value =
                _plugin.CommonRestrictions.Acceleration.Value;
            // Jerk depends only on size 40 and the load voltage: 250 at 24 V, 50 otherwise, and 0
            // for every other size.
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value != CMMOBaseVarsT.ExcmSizesEnum.Entry40)
            {
                Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.Value = 0;
            }
            else
            {
                if (Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value ==
                    CMMOBaseVarsT.ControllerLoadVoltagesEnum.Entry24V)
                {
                    Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.Value = 250;
                }
                else
                {
                    Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.Value = 50;
                }
            }
        }

        /// <summary>
        /// Suspends the whole record table, then hands each record of its list, together with the
        /// parameter tree, to RecordTableHelper.DeleteRecord. With an empty list, only the
        /// suspension happens.
        /// </summary>
        private void ResetRecordTable(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Controller.RecordTable.GetVar());
            foreach (var record in Params.CmmoBase.Data.Controller.RecordTable.List)
            {
                RecordTableHelper.DeleteRecord(Params,record);
            }
        }

        /// <summary>
        /// Fieldbus defaults: CANopen at 1 MBaud with node ID 1, the FHPP profile, and Modbus TCP
        /// on port 502. Node ID and port fall within the CanOpenNodeId range 1 to 127 and the
        /// NetworkPort range 1 to 65535 that ResetLimits sets.
        /// </summary>
        private void ResetFieldbus(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Controller.Fieldbus.GetVar());
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.Baudrate.Value =
                CMMOBaseVarsT.CanOpenBaudratesEnum.Entry1MBaud;
            Params.CmmoBase.Data.Controller.Fieldbus.CanOpen.CanID.Value = 1;
            Params.CmmoBase.Data.Controller.Fieldbus.Profile.Value =
                CMMOBaseVarsT.FhppProfilesEnum.Entry0FHPP;
            Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Port.Value = 502; // def=502
            // The Modbus timeout starts at 0 and inactive. The backup value 2000 lies inside the
            // 1000 to 5000 ConnectionTimeout range from ResetLimits.
            Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.Timeout.Value = 0.0;
            Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutBackup.Value = 2000.0; //backup value for the timeout characteristic curve
            Params.CmmoBase.Data.Controller.Fieldbus.ModbusTCP.TimeoutActive.Value = false;
        }

        /// <summary>
        /// Jog mode defaults depend on the unit system: metric gets 10 crawling velocity, 100
        /// maximum velocity and 1 acceleration; imperial gets 0.4, 4 and 40.
        /// </summary>
        private void ResetJogMode(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Controller.JogMode.GetVar());
            if ((int)Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value == 0)
            {
                Params.CmmoBase.Data.Controller.JogMode.Crawling.Velocity.Value = 10;
                Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 100;
                Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value = 1;
            }
            else
            {
                Params.CmmoBase.Data.Controller.JogMode.Crawling.Velocity.Value = 0.4;
                Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity.Value = 4;
                Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value = 40;
            }

            // Prevent maximum exceeding possible limits
            if (Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value >
                _plugin.CommonRestrictions.Acceleration.Value)
            {
                // Example: imperial 40 against a common-restriction acceleration of 20 becomes 20.
                // The metric 1 is capped only by a restriction below 1, such as 0.
                Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration.Value =
                    _plugin.CommonRestrictions.Acceleration.Value;
            }

            // The crawling time of 1000 is the same in both unit systems and is not capped.
            Params.CmmoBase.Data.Controller.JogMode.CrawlingTime.Value = 1000;
        }

        /// <summary>
        /// Applies the closed-loop defaults to the controller's data group.
        /// ResetOptimizedClosedLoopSettings sends the device group through the same overload, so
        /// both groups get the same values unless a derived manager overrides it.
        /// </summary>
        private void ResetClosedLoopSettings(SuspendedVariableTable suspendedVariables)
        {
            ResetClosedLoopSettings(Params.CmmoBase.Data.Controller.ClosedLoop, suspendedVariables);
        }



        /// <summary>
        /// Overridable core of both closed-loop resets: it suspends the group it is given, sets the
        /// default data mode and writes size-dependent gains. For a size that matches no case,
        /// including InvalidEnumEntry after a configuration reset, the gains and feed-forward keep
        /// their previous values; only data mode, inertia ratio and the editable flag change.
        /// </summary>
        protected virtual void ResetClosedLoopSettings(CMMOBaseVarsT.IClosedLoopT closedLoop, SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)closedLoop.GetVar());
            closedLoop.DataMode.Value = CMMOBaseVarsT.ClosedLoopDataModesEnum.Default;
            bool is24VLoadVoltage = Params.CmmoBase.Data.Configuration.Controller.LoadVoltage.Value ==
                                    CMMOBaseVarsT.ControllerLoadVoltagesEnum.Entry24V;
            switch (Params.CmmoBase.Data.Configuration.Excm.Size.Value)
            {
                case CMMOBaseVarsT.ExcmSizesEnum.Entry10:
                    // Only the current-control gain depends on load voltage. At 24 V it doubles
                    // for sizes 10 and 30 (3.6 against 1.8, 2.4 against 1.2) and rises from 1.2 to
                    // 2.6 for size 40.
                    closedLoop.CurrentControl.Gain.Value = is24VLoadVoltage ? 3.6 : 1.8;
                    closedLoop.CurrentControl.TimeConstant.Value = 0.6;
                    closedLoop.VelocityControl.Gain.Value = 0.8;
                    closedLoop.VelocityControl.TimeConstant.Value = 8;
                    closedLoop.VelocityControl.ActualVelocityFilter.Value = 1;
                    closedLoop.PositionControl.Gain.Value = 1;
                    closedLoop.PositionControl.CorrectionVelocity.Value = 300;
                    // Torque feed-forward terms are stored as a numerator over a denominator of
                    // 1000000000. Sizes 30 and 40 share the same pair of fractions; size 10 has
                    // its own.
                    closedLoop.TorqueFeedForeward.Base.Numerator.Value = 99208189;
                    closedLoop.TorqueFeedForeward.Base.Denominator.Value = 1000000000;
                    closedLoop.TorqueFeedForeward.Velocity.Numerator.Value = 2015962612;
                    closedLoop.TorqueFeedForeward.Velocity.Denominator.Value = 1000000000;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry30:
                    closedLoop.CurrentControl.Gain.Value = is24VLoadVoltage ? 2.4 : 1.2;
                    closedLoop.CurrentControl.TimeConstant.Value = 1.5;
                    closedLoop.VelocityControl.Gain.Value = 2.8;
                    closedLoop.VelocityControl.TimeConstant.Value = 12;
                    closedLoop.VelocityControl.ActualVelocityFilter.Value = 1.2;
                    closedLoop.PositionControl.Gain.Value = 0.6;
                    closedLoop.PositionControl.CorrectionVelocity.Value = 500;
                    closedLoop.TorqueFeedForeward.Base.Numerator.Value = 97950798;
                    closedLoop.TorqueFeedForeward.Base.Denominator.Value = 1000000000;
                    closedLoop.TorqueFeedForeward.Velocity.Numerator.Value = 436919654;
                    closedLoop.TorqueFeedForeward.Velocity.Denominator.Value = 1000000000;
                    break;
                case CMMOBaseVarsT.ExcmSizesEnum.Entry40:
                    closedLoop.CurrentControl.Gain.Value = is24VLoadVoltage ? 2.6 : 1.2;
                    closedLoop.CurrentControl.TimeConstant.Value = 2.4;
                    closedLoop.VelocityControl.Gain.Value = 8.2;
                    closedLoop.VelocityControl.TimeConstant.Value = 23.5;
                    closedLoop.VelocityControl.ActualVelocityFilter.Value = 1.5;
                    closedLoop.PositionControl.Gain.Value = 0.1;
                    closedLoop.PositionControl.CorrectionVelocity.Value = 600;
                    closedLoop.TorqueFeedForeward.Base.Numerator.Value = 97950798;
                    closedLoop.TorqueFeedForeward.Base.Denominator.Value = 1000000000;
                    closedLoop.TorqueFeedForeward.Velocity.Numerator.Value = 436919654;
                    closedLoop.TorqueFeedForeward.Velocity.Denominator.Value = 1000000000;
                    break;
            }
            closedLoop.InertiaRatio.Value = "";
            // The editable flag is cleared on every call, whether or not a size case ran.
            closedLoop.ClosedLoopValuesEditable.Value = false;
        }

        /// <summary>
        /// The following-error window is 10 for size 40 and 5 for every other size, unknown
        /// included. All delays are 100, and the standstill and motion-complete windows do not
        /// depend on size.
        /// </summary>
        private void ResetMessages(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Controller.Messages.GetVar());
            if (Params.CmmoBase.Data.Configuration.Excm.Size.Value == CMMOBaseVarsT.ExcmSizesEnum.Entry40)
            {
                Params.CmmoBase.Data.Controller.Messages.FollowingError.Window.Value = 10;
                Params.CmmoBase.Data.Controller.Messages.FollowingError.Delay.Value = 100;
            }
            else
            {
                Params.CmmoBase.Data.Controller.Messages.FollowingError.Window.Value = 5;
                Params.CmmoBase.Data.Controller.Messages.FollowingError.Delay.Value = 100;
            }

            Params.CmmoBase.Data.Controller.Messages.Standstillwarning.Window.Value = 2;
            Params.CmmoBase.Data.Controller.Messages.Standstillwarning.Delay.Value = 100;

            Params.CmmoBase.Data.Controller.Messages.MotionComplete.PositionWindow.Value = 0.2;
            Params.CmmoBase.Data.Controller.Messages.MotionComplete.Delay.Value = 100;
            Params.CmmoBase.Data.Controller.Messages.MotionComplete.VelocityWindow.Value = 5;
            Params.CmmoBase.Data.Controller.Messages.MotionComplete.ForceWindow.Value = 10;
        }
        #endregion

        #region Reset for Trace
        /// <summary>
        /// Returns the trace to an idle state: all four channels numeric and inactive in both
        /// digital and numeric data, the trigger inactive on a trailing edge at threshold 0 in
        /// normal mode, and tracing switched off.
        /// </summary>
        private void ResetTraceConfiguration(SuspendedVariableTable suspendedVariables)
        {
            // Only channels 0 to 3 are written; if the channel collection holds more, those keep
            // their settings.
            suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Data.Trace.Configuration.GetVar());
            // Channels
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DataType.Value =
                CMMOBaseVarsT.TraceDataTypesEnum.Numeric;
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].DigitalData.Value =
                CMMOBaseVarsT.TraceDigitalDataEnum.Inactive;
            Params.CmmoBase.Data.Trace.Configuration.Channel[0].NumericData.Value =
                CMMOBaseVarsT.TraceNumericDataEnum.Inactive;

            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DataType.Value =
                CMMOBaseVarsT.TraceDataTypesEnum.Numeric;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].DigitalData.Value =
                CMMOBaseVarsT.TraceDigitalDataEnum.Inactive;
            Params.CmmoBase.Data.Trace.Configuration.Channel[1].NumericData.Value =
                CMMOBaseVarsT.TraceNumericDataEnum.Inactive;

            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DataType.Value =
                CMMOBaseVarsT.TraceDataTypesEnum.Numeric;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].DigitalData.Value =
                CMMOBaseVarsT.TraceDigitalDataEnum.Inactive;
            Params.CmmoBase.Data.Trace.Configuration.Channel[2].NumericData.Value =
                CMMOBaseVarsT.TraceNumericDataEnum.Inactive;

            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DataType.Value =
                CMMOBaseVarsT.TraceDataTypesEnum.Numeric;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].DigitalData.Value =
                CMMOBaseVarsT.TraceDigitalDataEnum.Inactive;
            Params.CmmoBase.Data.Trace.Configuration.Channel[3].NumericData.Value =
                CMMOBaseVarsT.TraceNumericDataEnum.Inactive;

            // TraceSettings
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Resolution.Value = 1;
            // With resolution 1, the value counts 1000 and 50 equal the duration and the delay
            // numerically. ResetLimits allows resolutions from 1 to 4294967.
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Duration.Value = 1000;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.Delay.Value = 50;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.ValueCount.Value = 1000;
            Params.CmmoBase.Data.Trace.Configuration.TraceSettings.ValueCountDelay.Value = 50;


            // Trigger
            Params.CmmoBase.Data.Trace.Configuration.Trigger.DataType.Value =
                CMMOBaseVarsT.TraceDataTypesEnum.Numeric;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.DigitalData.Value =
                CMMOBaseVarsT.TraceDigitalDataEnum.Inactive;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.NumericData.Value =
                CMMOBaseVarsT.TraceNumericDataEnum.Inactive;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.Edge.Value =
                CMMOBaseVarsT.TraceTriggerEdgesEnum.Trailing;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.Threshold.Value = 0;
            Params.CmmoBase.Data.Trace.Configuration.Trigger.Mode.Value =
                CMMOBaseVarsT.TraceTriggerModesEnum.Normal;

            Params.CmmoBase.Data.Trace.Configuration.TraceActive.Value = false;
        }
        #endregion

        #region Defaults for Manual Move
        /// <summary>
        /// Derives the manual-move settings from the record-table defaults and the unit system. The
        /// velocity follows the default record velocity, and both position steps follow the
        /// increment.
        /// </summary>
        private void ResetManualMove(SuspendedVariableTable suspendedVariables)
        {
            suspendedVariables.SuspendVariable((Variable) Params.CmmoBase.Plugin.ManualMove.GetVar());
            // A record default velocity below 0.0001 counts as zero. The defaults are rebuilt only
            // when the common restrictions' velocity is positive, so that the manual move does not start at 0.
            if (Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value < 0.0001 &&
                _plugin.CommonRestrictions.Velocity.Value > 0.0001)
            {
                //A wizard may have limited the velocity of the record table defaults if it had a larger limitation at first
                // we have to correct this mistake
                ResetRecordTableDefaults(suspendedVariables);
            }
            // The velocity is copied after the possible rebuild. A default record velocity of 0 is
            // therefore replaced by the common-restriction velocity when that is positive; if both
            // are 0, the manual-move velocity stays 0.
            Params.CmmoBase.Plugin.ManualMove.Velocity.Value =
                Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value;

            // Only indices 0 and 1 are handled. Any other index leaves the increment as it was,
            // and the deltas below still copy it.
            switch ((int) Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value)
            {
                case 0: // Metric
                    Params.CmmoBase.Plugin.ManualMove.Increment.Value = 1;
                    break;
                case 1: // Imperial
                    Params.CmmoBase.Plugin.ManualMove.Increment.Value = 0.04;
                    break;
            }

            // Both axes step by the same increment: 1 in metric, 0.04 in imperial.
            Params.CmmoBase.Plugin.ManualMove.DeltaPosX.Value = Params.CmmoBase.Plugin.ManualMove.Increment.Value;
            Params.CmmoBase.Plugin.ManualMove.DeltaPosY.Value = Params.CmmoBase.Plugin.ManualMove.Increment.Value;
        }
        #endregion

        #region Defaults for Runtime.Limits
        /// <summary>
        /// Writes the runtime minimum and maximum pairs, then calls the data manager's update
        /// methods. It requires a controller and a motor but not an axis; without both, nothing
        /// happens, not even the suspension.
        /// </summary>
        private void ResetLimits(SuspendedVariableTable suspendedVariables)
        {
            if (DataManager.Controller != null && DataManager.Motor != null)
            {
                suspendedVariables.SuspendVariable((Variable)Params.CmmoBase.Runtime.Limits.GetVar());
                // The technical position, velocity and acceleration ranges start at plus and minus
                // Int32.MaxValue. -Int32.MaxValue is -2147483647, one above Int32.MinValue, so
                // each range is symmetric.
                Params.CmmoBase.Runtime.Limits.Position.Technical.Minimum.Value = -Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.Position.Technical.Maximum.Value = Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.Velocity.Technical.Minimum.Value = -Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.Velocity.Technical.Maximum.Value = Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Minimum.Value = -Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum.Value = Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.Force.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.Force.Maximum.Value = 100;
                // Homing force range: 0 to 100 in developer's mode. Otherwise it is 50 to 100 if
                // the firmware feature flag for a homing force limit is set, and a fixed 90 if it
                // is not.
                if (Params.CmmoBase.Data.DevelopersMode.Value)
                {
                    Params.CmmoBase.Runtime.Limits.Force.Homing.Minimum.Value = 0;
                    Params.CmmoBase.Runtime.Limits.Force.Homing.Maximum.Value = 100;
                }
                else
                {
                    if (Params.CmmoBase.Device.FirmwareSupportedFeatures.HomingForceLimit.Value)
                    {
                        Params.CmmoBase.Runtime.Limits.Force.Homing.Minimum.Value = 50;
                        Params.CmmoBase.Runtime.Limits.Force.Homing.Maximum.Value = 100;
                    }
                    else
                    {
                        Params.CmmoBase.Runtime.Limits.Force.Homing.Minimum.Value = 90;
                        Params.CmmoBase.Runtime.Limits.Force.Homing.Maximum.Value = 90;
                    }
                }
                Params.CmmoBase.Runtime.Limits.Force.ForceRecord.Minimum.Value = -100;
                Params.CmmoBase.Runtime.Limits.Force.ForceRecord.Maximum.Value = 100;
                // The current and gain limits come from the virtual hooks. They are called inside
                // the guard, so they may use DataManager.Motor and DataManager.Controller without
                // a null check.
                ResetCurrentLimits(suspendedVariables);
                ResetGainLimits(suspendedVariables);
                Params.CmmoBase.Runtime.Limits.Torque.Minimum.Value = 0;
                // The torque maximum is the motor's own maximum torque, available because the
                // guard has checked the motor.
                Params.CmmoBase.Runtime.Limits.Torque.Maximum.Value = DataManager.Motor.MaximumTorque.Value;
                Params.CmmoBase.Runtime.Limits.Voltage.Minimum.Value = 19;
                Params.CmmoBase.Runtime.Limits.Voltage.Maximum.Value = 24;
                Params.CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Minimum.Value = 5;
                Params.CmmoBase.Runtime.Limits.Voltage.IntermediateCircuit.Maximum.Value = 35;
                Params.CmmoBase.Runtime.Limits.Temperature.Minimum.Value = -50;
                Params.CmmoBase.Runtime.Limits.Temperature.Maximum.Value = 120;
                Params.CmmoBase.Runtime.Limits.Mass.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.Mass.Maximum.Value = 10000;
                Params.CmmoBase.Runtime.Limits.Time.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.Time.Maximum.Value = 65535;
                Params.CmmoBase.Runtime.Limits.Time.Timeout.Minimum.Value = 1000;
                Params.CmmoBase.Runtime.Limits.Time.Timeout.Maximum.Value = 65535;
                Params.CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Minimum.Value = 1;
                Params.CmmoBase.Runtime.Limits.Time.ActualVelocityFilter.Maximum.Value = 65535;
                // The jerk maximum is 10000 for the metric index 0 and 393700787 for any other
                // index.
                double jerkmax = (int)Params.CmmoBase.Plugin.SystemOfMeasurements.Index.Value == 0
                                 ? 10000
                                 : 393700787;
                Params.CmmoBase.Runtime.Limits.Jerk.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.Jerk.Maximum.Value = jerkmax;
                Params.CmmoBase.Runtime.Limits.VelocityControlGain.Minimum.Value = -Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.VelocityControlGain.Maximum.Value = Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.CanOpenNodeId.Minimum.Value = 1;
                Params.CmmoBase.Runtime.Limits.CanOpenNodeId.Maximum.Value = 127;
                Params.CmmoBase.Runtime.Limits.NetworkPort.Minimum.Value = 1;
                Params.CmmoBase.Runtime.Limits.NetworkPort.Maximum.Value = 65535;
                Params.CmmoBase.Runtime.Limits.ConnectionTimeout.Minimum.Value = 1000;
                Params.CmmoBase.Runtime.Limits.ConnectionTimeout.Maximum.Value = 5000;
                Params.CmmoBase.Runtime.Limits.WarningError.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.WarningError.Maximum.Value = 65535;
                Params.CmmoBase.Runtime.Limits.I2TLevel.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.I2TLevel.Maximum.Value = 100;
                Params.CmmoBase.Runtime.Limits.TorqueFeedForward.Minimum.Value = 0;
                Params.CmmoBase.Runtime.Limits.TorqueFeedForward.Maximum.Value = 100;
                Params.CmmoBase.Runtime.Limits.OperationMode.Minimum.Value = -6;
                Params.CmmoBase.Runtime.Limits.OperationMode.Maximum.Value = 6;
                Params.CmmoBase.Runtime.Limits.FeedConstant.Technical.Minimum.Value = -Int32.MaxValue;
                Params.CmmoBase.Runtime.Limits.FeedConstant.Technical.Maximum.Value = Int32.MaxValue;

                if (!Params.CmmoBase.Data.DevelopersMode.Value)
                {
                    // Outside developer's mode, the measured feed constant may deviate 2 % from
                    // the configured feed. A feed of 38 gives 37.24 to 38.76, while a feed of 0
                    // collapses the window to 0 to 0.
                    Params.CmmoBase.Runtime.Limits.FeedConstant.Measured.Minimum.Value =
                        0.98 * Params.CmmoBase.Data.Configuration.Axis.Feed.Value;
                    Params.CmmoBase.Runtime.Limits.FeedConstant.Measured.Maximum.Value =
                        1.02 * Params.CmmoBase.Data.Configuration.Axis.Feed.Value;
                }
                else
                {
                    Params.CmmoBase.Runtime.Limits.FeedConstant.Measured.Minimum.Value = 0.01;
                    Params.CmmoBase.Runtime.Limits.FeedConstant.Measured.Maximum.Value = 1000;
                }

                Params.CmmoBase.Runtime.Limits.Time.Trace.Resolution.Minimum.Value = 1;
                Params.CmmoBase.Runtime.Limits.Time.Trace.Resolution.Maximum.Value = 4294967;

                // The update calls run last, so they see every range written above.
                // ResetAxisLimits also calls UpdateVelocityAccelerationLimits itself before
                // copying the technical maxima.
                DataManager.UpdatePositionLimits();
                DataManager.UpdateVelocityAccelerationLimits();
                DataManager.UpdateMessagesPositionLimits();
                DataManager.UpdateTraceLimits();
                DataManager.UpdateTraceConfiguration();
            }
        }
        /// <summary>
        /// The range of the motor current (the device plug-ins have their own).
        /// </summary>
        protected virtual void ResetCurrentLimits(SuspendedVariableTable suspendedVariables)
        {
            // The minimum is 0.2; the maximum is twice the smaller of the motor and controller
            // rated currents, so 2.5 and 3 give 5. ResetLimits is the only caller here, and its
            // guard provides a non-null Motor and Controller; any override or other caller has to
            // keep that precondition.
            Params.CmmoBase.Runtime.Limits.Current.Minimum.Value = 0.2;
            Params.CmmoBase.Runtime.Limits.Current.Maximum.Value = 2 *
                                                                   Math.Min(
                                                                       DataManager.Motor.RatedCurrent.Value,
                                                                       DataManager.Controller.RatedCurrent.
                                                                           Value);
        }

        /// <summary>
        /// The range of the closed-loop gains: the base keeps the range it has; the device plug-ins set theirs.
        /// </summary>
        protected virtual void ResetGainLimits(SuspendedVariableTable suspendedVariables)
        {
        }
        #endregion
        
        /// <summary>
        /// Resets the device's closed-loop group through the same virtual overload as the
        /// controller's group. The controller reset runs it right after ResetClosedLoopSettings.
        /// </summary>
        private void ResetOptimizedClosedLoopSettings(SuspendedVariableTable suspendedVariables)
        {
            ResetClosedLoopSettings(Params.CmmoBase.Device.ClosedLoop, suspendedVariables);
        }
    }
}
