/*
 * Resets the drive parameters of this plug-in to default values, layered on the base defaults
 * manager. Each reset step suspends a variable in the supplied table and then assigns its new
 * value. The closed-loop reset runs an open-shaft simulation for the database controller and
 * motor. It caches the result along with the controller id, motor id and orientation, and runs the
 * simulation again when nothing is cached or one of those keys changes. Current-control values
 * come from that simulation, while velocity, position and limit values are fixed numbers chosen by
 * motor size, motor description prefix or axis mechanical type.
 */
using System.Diagnostics;
using Zallevia.ClosedLoopSimulation;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using static Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ExtensionMethods;
using Controller = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Controller;
using Motor = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Motor;
using OperatingMode = Zallevia.ClosedLoopSimulation.OperatingMode;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.Managers
{
    public class CmmoStDefaultsManager : CmmoBaseDefaultsManager
    {
        /// <summary>
        /// Key of the last simulation run: the controller id, motor id and orientation, which are
        /// compared with the current ones to decide whether the cached result is stale.
        /// </summary>
        private int _lastControllerId;
        private int _lastMotorId;
        private Orientation _lastOrientation;

        public CmmoStDefaultsManager(CmmoBasePlugIn plugin)
            : base(plugin)
        {
        }

        /// <summary>
        /// Result of the last open-shaft simulation; it is null until a simulation runs and stays
        /// null if the simulation returns null, which makes the next reset simulate again.
        /// </summary>
        private IClosedLoopData ClosedLoopDataWithOpenShaft { get; set; }

        public override void ResetMotor(SuspendedVariableTable suspendedVariables)
        {
            // With no controller, or with neither a motor nor an axis, the operation mode is set
            // to current control before the base reset runs.
            if (DataManager.Controller == null || (DataManager.Motor == null && DataManager.Axis == null))
            {
                //add the motor operation mode of the databasemanager
                suspendedVariables.SuspendVariable(Params.CmmoBase.Data.Motor.Operation.OperationMode);
                Params.CmmoBase.Data.Motor.Operation.OperationMode.Value = MotorOperationModesEnum.CurrentControl;
            }

            base.ResetMotor(suspendedVariables);
        }

        protected override void ResetClosedLoopSettings(IClosedLoopT closedLoop, SuspendedVariableTable suspendedVariables)
        {
            // Without a database motor, the whole closed-loop reset is skipped and every loop
            // value keeps its present setting.
            if (DataManager.Motor != null)
            {
                SimulationManager controller = new SimulationManager();
                // Orientation is always horizontal here, so after the first simulation only a
                // change of controller or motor triggers a new run.
                Orientation orientation = Orientation.Horizontal;

                Controller databaseController = DataManager.Controller;
                Motor databaseMotor = DataManager.Motor;

                if (databaseController != null && ClosedLoopDataWithOpenShaft == null)
                {
                    // First simulation, with nothing cached: gear ratios 1 and 1, weight 0, filter
                    // time 0.002, optimisation on and rotatory mode.
                    SimulateWithOpenShaftAndSaveState(controller, databaseController, databaseMotor, 1,
                        1, 0, 0.002, true, OperatingMode.Rotatory, orientation);
                }
                else if (databaseController != null && (_lastControllerId != databaseController.Id || _lastMotorId != databaseMotor.Id || _lastOrientation != orientation))
                {
                    // Simulates again when the cached result belongs to a different controller,
                    // motor or orientation; otherwise the cached data is reused.
                    SimulateWithOpenShaftAndSaveState(controller, databaseController, databaseMotor, 1,
                        1, 0, 0.002, true, OperatingMode.Rotatory, orientation);
                }

                // If there is no controller or the simulation gave no data, the current control gain
                // and time constant keep their present values and are not suspended.
                if (databaseController != null && ClosedLoopDataWithOpenShaft != null)
                {
                    // The unit table supplies display precisions, and the simulated gain and time
                    // are rounded to those decimal places, so a precision of 2 turns 0.1234 into
                    // 0.12.
                    var gainPrecision = ServiceProvider.UnitTable["Gain"];
                    var timePrecision = ServiceProvider.UnitTable["TimeFine"];

                    suspendedVariables.SuspendVariable(closedLoop.CurrentControl.Gain);
                    closedLoop.CurrentControl.Gain.Value = System.Math.Round(ClosedLoopDataWithOpenShaft.CurrentControlGain, gainPrecision.DisplayPrecision);
                    suspendedVariables.SuspendVariable(closedLoop.CurrentControl.TimeConstant);
                    closedLoop.CurrentControl.TimeConstant.Value = System.Math.Round(ClosedLoopDataWithOpenShaft.CurrentControlTime, timePrecision.DisplayPrecision);
                }

                //reseting velocity control

                //resetting velocity control gain
                if (DataManager.Motor.Size.Contains("42-S"))
                {
                    // A motor whose size text contains "42-S" gets velocity gain 0.2, and every
                    // other size gets 0.4 in the else branch.
                    suspendedVariables.SuspendVariable(closedLoop.VelocityControl.Gain);
                    closedLoop.VelocityControl.Gain.Value = 0.2;
                }
                else
                {
                    suspendedVariables.SuspendVariable(closedLoop.VelocityControl.Gain);
                    closedLoop.VelocityControl.Gain.Value = 0.4;
                }

                //resetting velocity control integral time
                suspendedVariables.SuspendVariable(closedLoop.VelocityControl.TimeConstant);
                // The velocity integral time is 8 for every motor.
                closedLoop.VelocityControl.TimeConstant.Value = 8;

                //resetting velocity filter
                suspendedVariables.SuspendVariable(closedLoop.VelocityControl.ActualVelocityFilter);
                // A null axis gives a null mechanical type, and the filter then depends only on
                // the motor description.
                int? mechanicType = DataManager.Axis?.MechanicalType;
                int motorBrakeType = 7;
                // Mechanical type 7 sets the actual-velocity filter to 2, whatever the motor
                // description is.
                if (mechanicType != null && mechanicType == motorBrakeType)
                    closedLoop.VelocityControl.ActualVelocityFilter.Value = 2;
                else
                {
                    // A description starting with the EhmdGe prefix gets filter 1.5, and any other
                    // description gets 1.
                    if (Params.CmmoBase.Runtime.Configuration.MotorDescription.Value.StartsWith(CmmoBaseLogic.EhmdGe))
                        closedLoop.VelocityControl.ActualVelocityFilter.Value = 1.5;
                    else
                        closedLoop.VelocityControl.ActualVelocityFilter.Value = 1;
                }

                //reseting position control

                //resetting position control gain
                suspendedVariables.SuspendVariable(closedLoop.PositionControl.Gain);
                closedLoop.PositionControl.Gain.Value = 0.2;

                //resetting position control correction velocity
                suspendedVariables.SuspendVariable(closedLoop.PositionControl.CorrectionVelocity);
                // The correction velocity is 30% of the user maximum velocity, so a maximum of 500
                // gives 150.
                closedLoop.PositionControl.CorrectionVelocity.Value = 0.3 * Params.CmmoBase.Runtime.Limits.Velocity.User.Maximum.Value;
            }
        }

        protected override void ResetGainLimits(SuspendedVariableTable suspendedVariables)
        {
            //resetting minimum gain limit
            suspendedVariables.SuspendVariable(Params.CmmoBase.Runtime.Limits.Gain.Minimum);
            // The gain limit range is opened to 0 through int.MaxValue (2147483647).
            Params.CmmoBase.Runtime.Limits.Gain.Minimum.Value = 0;

            // resetting maximum gain limit
            suspendedVariables.SuspendVariable(Params.CmmoBase.Runtime.Limits.Gain.Maximum);
            Params.CmmoBase.Runtime.Limits.Gain.Maximum.Value = 2147483647;
        }

        protected override void ResetCurrentLimits(SuspendedVariableTable suspendedVariables)
        {
            //resetting minimum current limit
            suspendedVariables.SuspendVariable(Params.CmmoBase.Runtime.Limits.Current.Minimum);
            Params.CmmoBase.Runtime.Limits.Current.Minimum.Value = 0.2;

            //resetting maximum current limit
            suspendedVariables.SuspendVariable(Params.CmmoBase.Runtime.Limits.Current.Maximum);
            // The maximum current is assigned only when the motor rated current and the controller
            // maximum current are both known; otherwise it stays suspended with its old value.
            if (DataManager.Motor.RatedCurrent != null && DataManager.Controller.MaximumCurrent != null)
            {
                // There are three cases. An EhmdGe description takes the smaller of the motor and
                // controller maximum currents, and only if the motor maximum is known. Another
                // Ehmd description takes the smaller of rated and controller maximum. A non-Ehmd
                // description takes twice rated, capped by the controller, so rated 3 with a
                // controller at 5 gives min(6, 5) = 5.
                if (Params.CmmoBase.Runtime.Configuration.MotorDescription.Value.StartsWith(CmmoBaseLogic.Ehmd))
                {
                    if (Params.CmmoBase.Runtime.Configuration.MotorDescription.Value.StartsWith(CmmoBaseLogic.EhmdGe))
                    {
                        if (DataManager.Motor.MaximumCurrent != null)
                            Params.CmmoBase.Runtime.Limits.Current.Maximum.Value = System.Math.Min(DataManager.Motor.MaximumCurrent.Value, DataManager.Controller.MaximumCurrent.Value);
                    }
                    else
                    {
                        Params.CmmoBase.Runtime.Limits.Current.Maximum.Value = System.Math.Min(DataManager.Motor.RatedCurrent.Value, DataManager.Controller.MaximumCurrent.Value);
                    }
                }
                else
                {
                    Params.CmmoBase.Runtime.Limits.Current.Maximum.Value = System.Math.Min(2 * DataManager.Motor.RatedCurrent.Value, DataManager.Controller.MaximumCurrent.Value);
                }
            }
        }

        private void SimulateWithOpenShaftAndSaveState(
            SimulationManager simulationManager, Controller controller, Motor motor, int gearRatioIntern, 
            int gearRatioExtern, int weight, double filterTime, bool optimize, OperatingMode operatingMode,
            Orientation orientation)
        {
            // Times the simulation and writes it to debug output in seconds, with milliseconds
            // multiplied by 0.001.
            Stopwatch sw = Stopwatch.StartNew();
            
            // The controller is converted using its control-loop dead time, and the three trailing
            // zeros are passed as they stand.
            ClosedLoopDataWithOpenShaft = simulationManager.SimulateWithOpenShaft(
                    controller.Convert(controller.DeadTimeControlLoop.Value),
                    motor.Convert(),
                    gearRatioIntern,
                    gearRatioExtern,
                    weight,
                    filterTime,
                    optimize,
                    operatingMode,
                    orientation, 0, 0, 0);
            
            sw.Stop();
            var calcTime = sw.ElapsedMilliseconds;
            Debug.WriteLine("ResetClosedLoopSettings SimulateWithOpenShaft: Time  elapsed:{0}", calcTime * 0.001);

            // The key is saved after every run, even when the result is null.
            _lastControllerId = controller.Id;
            _lastMotorId = motor.Id;
            _lastOrientation = orientation;
        }
    }
}
