// TargetFramework: .NET 4.0

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Managers
{
    #region Using Directives

    using System.Diagnostics;
    using Zallevia.ClosedLoopSimulation;
    using Zallevia.ClosedLoopSimulation.Contracts;
    using Zallevia.EditorSDK.Unit;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
    using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
    using Zallevia.TORNETOR.PlugInImplementation.Emca.ExtensionMethods;
    using System;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
    using OperatingMode = Zallevia.ClosedLoopSimulation.OperatingMode;
    using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
    using AxisSetup = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup;

    #endregion

    #region EmcaDefaultsManager

    /// <summary>
    /// The EMCA-specific defaults manager.
    /// </summary>
    public class EmcaDefaultsManager : CmmoBaseDefaultsManager
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EmcaDefaultsManager"/> class.
        /// </summary>
        /// <param name="plugin">The EMCA Plugin.</param>
        public EmcaDefaultsManager(CmmoBasePlugIn plugin)
            : base(plugin)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets open shaft closed loop data.
        /// </summary>
        /// <value>
        /// The open shaft closed loop data.
        /// </value>
        private IClosedLoopData ClosedLoopDataWithOpenShaft { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Resets the motor.
        /// </summary>
        /// <param name="suspendedVariables">The suspended variables.</param>
        public override void ResetMotor(SuspendedVariableTable suspendedVariables)
        {
            // Defaults only take over here when the controller is missing, or when motor and axis
            // are both missing. One of motor or axis alone is enough to skip this block. The base
            // reset runs in every case afterwards.
            if (this.DataManager.Controller == null || (this.DataManager.Motor == null && (this.DataManager.Axis == null)))
            {
                //flag: Velocity mode is preferable when motor is not valid - because this will result in switching off the 
                // active control tab
                suspendedVariables.SuspendVariable(this.Params.CmmoBase.Data.Motor.Operation.OperationMode);
                // The mode is written before the base reset runs, so the base class sees Velocity
                // when it resets the rest of the motor settings.
                this.Params.CmmoBase.Data.Motor.Operation.OperationMode.Value = MotorOperationModesEnum.Velocity;
            } 

            // This runs after the EMCA-specific mode override, whether or not the override
            // happened.
            base.ResetMotor(suspendedVariables);
        }

        /// <summary>
        /// Resets the motor data.
        /// </summary>
        /// <param name="suspendedVariables">The suspended variables.</param>
        public override void ResetMotorData(SuspendedVariableTable suspendedVariables)
        {
            // All three of controller, motor and axis are needed to compute the current limit. If
            // any one is null, the else branch writes the fixed fallback instead.
            if (this.DataManager.Controller != null && this.DataManager.Motor != null && this.DataManager.Axis != null)
            {
                //get mountingKit
                var mountingKit = RepositoryFactory.GetMountingKitRepository().GetMountingKitById(Params.CmmoBase.Data.Configuration.MountingKit.TypeID.Value);
                // a project without a mounting kit (the configuration an upload takes from the device) has no clutch
                Clutch clutch = mountingKit?.Clutch;

                // If either current rating is null, MaximumCurrent is left untouched, even though
                // controller, motor and axis are all present.
                if (this.DataManager.Motor.MaximumCurrent != null && this.DataManager.Controller.MaximumCurrent != null)
                {
                    // The starting limit is the smaller of the two ratings. For example, a motor
                    // at 5.0 and a controller at 4.0 give 4.0.
                    var maxCurrentAlternative = Math.Min((double)this.DataManager.Motor.MaximumCurrent, (double)this.DataManager.Controller.MaximumCurrent);
                    // This seed is passed into GetMaximumCurrent as its alternative value. The
                    // call's result then replaces it.
                    double minCurrentAlternative = maxCurrentAlternative;

                    // Both parts are cast to double before dividing, so a ratio such as 3/2 gives
                    // 1.5 rather than the integer result 1.
                    double gearRatioIntern = (double)Params.CmmoBase.Data.Configuration.Motor.GearRatio.Numerator.Value / (double)Params.CmmoBase.Data.Configuration.Motor.GearRatio.Denominator.Value;
                    double gearRatioExtern = (double)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Numerator.Value / (double)Params.CmmoBase.Data.Configuration.Axis.ExternalGearRatio.Denominator.Value;
                    // This is false only when there is no parallel-mount clutch, no external gear,
                    // and an internal ratio within 1e-6 of 1. For example, with no mounting kit,
                    // ExternalGear false and a 1/1 ratio, it is false. With a 3/1 ratio it becomes
                    // true.
                    bool criteria = !((clutch == null || !clutch.ParallelMount) && (!Params.CmmoBase.Data.Configuration.Axis.ExternalGear.Value)) || (Math.Abs(1 - gearRatioIntern) > 0.000001);

                        // current limits defaults
                    var workingStroke = ((DoubleVar)Params.CmmoBase.Data.Configuration.Axis.WorkingStroke).Value * this.DataManager.SystemOfUnitsConverter.InternationalPositionFactor;
                        // The call gets the combined ratio (internal times external), the
                        // technical maximum acceleration, the current minimum, the criteria flag,
                        // the seed, and the working stroke converted by the international position
                        // factor. It uses the Performance setup and passes Gear and MountingKit as
                        // null.
                        minCurrentAlternative = CurrentLimits.GetMaximumCurrent(this.DataManager.Motor, this.DataManager.Axis, gearRatioIntern * gearRatioExtern, ((DoubleVar)Params.CmmoBase.Runtime.Limits.Acceleration.Technical.Maximum).Value,
                                                                                                   ((DoubleVar)Params.CmmoBase.Runtime.Limits.Current.Minimum).Value, criteria,
                                                                                                     minCurrentAlternative,
                                                                                                     workingStroke, AxisSetup.Performance, (Gear)null, (MountingKit)null);
                        // The computed value may exceed the controller's rating, so it is capped
                        // at that rating here.
                        if (minCurrentAlternative > this.DataManager.Controller.MaximumCurrent)
                        {
                            // For example, a computed 6.0 against a 4.0 controller becomes 4.0.
                            minCurrentAlternative = (double)this.DataManager.Controller.MaximumCurrent;
                        }

                        // For example, with a seed of 4.0 and a computed 3.2, the result is 3.2.
                        // With a computed 6.0 (capped to 4.0) it stays 4.0.
                        maxCurrentAlternative = Math.Min(maxCurrentAlternative, minCurrentAlternative); //keep the smaller current
                        // As with every write in this class, the variable is first registered in
                        // the suspended table, and only then assigned.
                        suspendedVariables.SuspendVariable(this.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent);
                        ((DoubleVar)Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent).Value = maxCurrentAlternative;
                    }
            }
            else
            {
                // This fallback is written whenever controller, motor or axis is missing.
                suspendedVariables.SuspendVariable(this.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent);
                ((DoubleVar)this.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.MaximumCurrent).Value = 8.0d;
            }

            //set basis current
            suspendedVariables.SuspendVariable(this.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.BasisCurrent);
            ((DoubleVar)this.Params.CmmoBase.Data.Motor.Operation.MotorCurrent.BasisCurrent).Value = ((DoubleVar)Params.CmmoBase.Data.Configuration.Motor.RatedCurrent).Value;

            // This write and the basis current write just above run on every call, whichever
            // branch was taken. The basis current is copied from the configured rated current.
            suspendedVariables.SuspendVariable(this.Params.CmmoBase.Data.Motor.Operation.Messages.UndervoltageControl);
            ((DoubleVar)this.Params.CmmoBase.Data.Motor.Operation.Messages.UndervoltageControl).Value = 19.0d;   // start up the CmmoSt controller not upper than 19.0 VDC 
        }

        /// <summary>
        /// Resets the closed loop settings.
        /// </summary>
        /// <param name="closedLoop">The closed loop.</param>
        /// <param name="suspendedVariables">The suspended variables.</param>
        protected override void ResetClosedLoopSettings(CmmoBase.CMMOBaseVarsT.IClosedLoopT closedLoop, SuspendedVariableTable suspendedVariables)
        {
            // Only controller and motor are required here; the axis is not used. Without both,
            // none of the closed loop values are changed.
            if (this.DataManager.Controller != null && this.DataManager.Motor != null)
            {
                // A new simulation manager is created on each call, but it is only used when a
                // simulation is actually run below.
                var simulationManager = new SimulationManager();

                // Orientation is fixed to Horizontal, so after the first simulation only a change
                // of controller or motor Id triggers a rerun.
                Orientation orientation = Orientation.Horizontal;
                // Local copies are taken so the cache comparison and the simulation both use the
                // same objects.
                var controller = this.DataManager.Controller;
                var motor = this.DataManager.Motor;

                //0.002 filtertime works well with CMMT, CMMP.
                if (ClosedLoopDataWithOpenShaft == null)
                {
                      // The first call always simulates. Both ratios are 1 and the weight is 0, an
                      // unloaded open shaft, with a 0.002 s filter, optimize on and immediate
                      // start.
                      SimulateWithOpenShaftAndSaveState(simulationManager, controller, motor,1, 1, 0, 0.002, true, OperatingMode.ImmediateStart, orientation);
                } 
                else if (_lastControllerId != controller.Id || _lastMotorId != motor.Id || _lastOrientation != orientation)       //recalculate only when motor, controller or orientation changes
                {
                      // The same arguments as the first simulation are used. Only the cache keys
                      // decide whether it runs again.
                      SimulateWithOpenShaftAndSaveState(simulationManager, controller, motor, 1, 1, 0, 0.002, true, OperatingMode.ImmediateStart, orientation);
                }

                // The property holds whatever the simulation returned. When it is null, the
                // current control gain and time constant keep their previous values.
                if (ClosedLoopDataWithOpenShaft != null)
                {
                    // Each unit's DisplayPrecision sets how many decimals are kept. For example,
                    // 1.23456 with precision 2 becomes 1.23. Math.Round's default rounds midpoints
                    // to even.
                    UnitType gainUnit = this.ServiceProvider.UnitTable["Gain"];
                    // The time constant is rounded with the TimeFine unit's precision, not the
                    // Gain unit's.
                    UnitType timeFineUnit = this.ServiceProvider.UnitTable["TimeFine"];

                    (closedLoop.CurrentControl.Gain as DoubleVar).Value = Math.Round(ClosedLoopDataWithOpenShaft.CurrentControlGain, gainUnit.DisplayPrecision);
                    (closedLoop.CurrentControl.TimeConstant as DoubleVar).Value = Math.Round(ClosedLoopDataWithOpenShaft.CurrentControlTime, timeFineUnit.DisplayPrecision);
                }
                
                //set velocity control values what the CMMP98 does by default:
                if(this.DataManager.Motor.Size.Contains("42-S"))
                {
                    // Sizes whose string contains "42-S" (an ordinal, case-sensitive match) get
                    // 0.2. All other sizes get 0.4.
                    suspendedVariables.SuspendVariable(closedLoop.VelocityControl.Gain);
                    (closedLoop.VelocityControl.Gain as DoubleVar).Value = 0.2d;
                }
                else
                {
                    // This is the gain for every motor size not matched above.
                    suspendedVariables.SuspendVariable(closedLoop.VelocityControl.Gain);
                    (closedLoop.VelocityControl.Gain as DoubleVar).Value = 0.4d;
                }
               
                // The time constant, filter and position gain below are fixed values that do not
                // depend on motor or controller.
                suspendedVariables.SuspendVariable(closedLoop.VelocityControl.TimeConstant);
                (closedLoop.VelocityControl.TimeConstant as DoubleVar).Value = 8.0d;
               
                // It is written the same way as the other fixed velocity control settings.
                suspendedVariables.SuspendVariable(closedLoop.VelocityControl.ActualVelocityFilter);
                (closedLoop.VelocityControl.ActualVelocityFilter as DoubleVar).Value = 1.2d;
               
                // This is the same for all motors.
                suspendedVariables.SuspendVariable(closedLoop.PositionControl.Gain);
                (closedLoop.PositionControl.Gain as DoubleVar).Value = 0.2d;
                
                // The correction velocity is 30 % of the user maximum velocity. For example, a
                // maximum of 500 gives 150. It therefore depends on the velocity limit having been
                // set before this runs.
                suspendedVariables.SuspendVariable(closedLoop.PositionControl.CorrectionVelocity);
                (closedLoop.PositionControl.CorrectionVelocity as DoubleVar).Value = 0.3d * (this.Params.CmmoBase.Runtime.Limits.Velocity.User.Maximum as DoubleVar).Value;
               
                
                //end set velocity control values

            }
        }


        /// <summary>
        /// The minimum is set to 0 and the maximum to Int32.MaxValue (2147483647, stored as a
        /// double), so any gain from 0 up to that bound is inside the limits.
        /// </summary>
        protected override void ResetGainLimits(SuspendedVariableTable suspendedVariables)
        {
            // The minimum is registered before being set to zero.
            suspendedVariables.SuspendVariable(this.Params.CmmoBase.Runtime.Limits.Gain.Minimum);
            (this.Params.CmmoBase.Runtime.Limits.Gain.Minimum as DoubleVar).Value = 0;

            // The integer maximum is widened to double on assignment.
            suspendedVariables.SuspendVariable(this.Params.CmmoBase.Runtime.Limits.Gain.Maximum);
            (this.Params.CmmoBase.Runtime.Limits.Gain.Maximum as DoubleVar).Value = Int32.MaxValue;
        }

        /// <summary>
        /// The minimum current is always reset to 0.2. The maximum is always suspended but only
        /// written when both ratings exist.
        /// </summary>
        protected override void ResetCurrentLimits(SuspendedVariableTable suspendedVariables)
        {
            // This value does not depend on motor or controller.
            suspendedVariables.SuspendVariable(this.Params.CmmoBase.Runtime.Limits.Current.Minimum);
            (this.Params.CmmoBase.Runtime.Limits.Current.Minimum as DoubleVar).Value = 0.2;
            
            // The variable is suspended even if the block below does not write it, in which case
            // it keeps its previous value.
            suspendedVariables.SuspendVariable(this.Params.CmmoBase.Runtime.Limits.Current.Maximum);

            // Both ratings must be non-null to form a maximum.
            if (this.DataManager.Motor.MaximumCurrent != null && this.DataManager.Controller.MaximumCurrent != null)
            {
                // The same min rule as in ResetMotorData applies. For example, a motor at 6 and a
                // controller at 5 give 5.
                var maxCurrentAlternative = Math.Min((double)this.DataManager.Motor.MaximumCurrent,
                                                     (double)this.DataManager.Controller.MaximumCurrent);
                (this.Params.CmmoBase.Runtime.Limits.Current.Maximum as DoubleVar).Value = maxCurrentAlternative;
            }
        }
        /// <summary>
        /// Simulates with open shaft and saves last state parameters.
        /// </summary>
        /// <param name="simulationManager">The simulation manager.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight [kg].</param>
        /// <param name="filterTime">The filter time [s].</param>
        /// <param name="optimize">The optimize [if true, than temperature GainValues are treated as resistance modifiers].</param>
        /// <param name="operatingMode">The operating mode.</param>
        /// <param name="orientation">The orientation.</param>
        private void SimulateWithOpenShaftAndSaveState(
            SimulationManager simulationManager,
            Controller controller,
            Motor motor,
            int gearRatioIntern,
            int gearRatioExtern,
            int weight,
            double filterTime,
            bool optimize,
            OperatingMode operatingMode,
            Orientation orientation)
        {
            // The stopwatch exists only to time the simulation for the debug output below.
            Stopwatch sw = Stopwatch.StartNew();
            // Controller and motor are passed through the Convert extension before the call. The
            // result is stored directly, so a null return clears the cached data.
            ClosedLoopDataWithOpenShaft = simulationManager.SimulateWithOpenShaft(controller.Convert(), motor.Convert(), gearRatioIntern, gearRatioExtern,
                                                           weight, filterTime, optimize,
                                                           operatingMode, orientation, 0, 0, 0);
            // Stopping immediately keeps the field updates out of the measured time.
            sw.Stop();
            // The elapsed time is taken in whole milliseconds.
            long elapsedTime = sw.ElapsedMilliseconds;
            // Milliseconds times 0.001 gives seconds, so 1530 ms prints 1.53. Debug.WriteLine is
            // only compiled in when DEBUG is defined.
            Debug.WriteLine("ResetClosedLoopSettings SimulateWithOpenShaft: Time  elapsed:{0}", elapsedTime * 0.001);        //enabled debug

            // The cache keys are updated only after the simulation returns. If it throws, the
            // previous keys and data remain.
            _lastControllerId = controller.Id;
            // This pairs with the controller Id in the recalculation check.
            _lastMotorId = motor.Id;
            // This is stored for the orientation part of the recalculation check.
            _lastOrientation = orientation;
        }

        /// <summary>
        /// Until the first simulation this holds 0. The first run is decided by the null data
        /// property, not by this value.
        /// </summary>
        private int _lastControllerId;
        /// <summary>
        /// This is compared against the current motor Id to decide whether to simulate again.
        /// </summary>
        private int _lastMotorId;
        /// <summary>
        /// This starts at the enum's default until the first simulation stores Horizontal.
        /// </summary>
        private Orientation _lastOrientation;

        #endregion
    }

    #endregion
}
