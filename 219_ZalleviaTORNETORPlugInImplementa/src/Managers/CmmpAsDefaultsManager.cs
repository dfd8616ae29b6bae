/*
 * Resets the parameters of a drive configuration to computed defaults when the editor fires named
 * commands, and it derives the velocity, acceleration, current and load limits that those defaults
 * depend on. Init registers each command as a trigger. The trigger's single action calls one reset
 * method and passes it the framework's SuspendedVariableTable, and every method writes into the
 * shared variable tree reached through Params. The Update methods cache the selected controller,
 * motor and axis records in fields, and several resets skip their work while a record is null.
 * Homing, jog and default motion resets read Params.Limits back, so they see whatever the last
 * limit reset wrote.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults.Sources;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculators.Velocity;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.IO;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util;
using AxisSetup = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data.AxisSetup;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    // ReSharper disable RedundantDelegateCreation
    public partial class CmmpAsDefaultsManager : DefaultsManager
    {
        /// <summary>
        /// Signature that every reset method shares. Methods call SuspendVariable on the table for
        /// selected variables just before writing them.
        /// </summary>
        public delegate void ActionDelegate(SuspendedVariableTable suspendTable);

        /// <summary>
        /// Adapts an ActionDelegate to the IAction interface that Trigger expects, so that ordinary
        /// methods of this class can serve as trigger actions.
        /// </summary>
        public class DelegateAction : IAction
        {
            /// <summary>
            /// Set once in the constructor and never replaced. Execute invokes it without a null
            /// check, so a null delegate only fails when the trigger fires.
            /// </summary>
            private readonly ActionDelegate actionDelegate;

            /// <summary>
            /// Stores the delegate that Execute runs. It does no other work.
            /// </summary>
            public DelegateAction(ActionDelegate actionDelegate)
            {
                this.actionDelegate = actionDelegate;
            }

            /// <summary>
            /// Forwards the framework's table unchanged to the wrapped method.
            /// </summary>
            public void Execute(SuspendedVariableTable suspendTable)
            {
                actionDelegate(suspendTable);
            }
        }

        //---- Fields -----------------------------------------------------------------------------
        private readonly CmmpAsPlugIn plugin;
        /// <summary>
        /// Controller record cached by UpdateControllerFromDataBase. It is null until that runs,
        /// and the closed-loop, current and limit resets test it or depend on it.
        /// </summary>
        private Controller controller;
        /// <summary>
        /// Motor record cached by UpdateMotorDataFromDatabase. For a user-defined motor, it is
        /// overwritten with the user's data by UpdateUserDefinedMotorData.
        /// </summary>
        private Motor motor;
        /// <summary>
        /// Axis record cached by UpdateAxisDataFromDatabase, which also fills its missing feed
        /// constant and working stroke from the parameters.
        /// </summary>
        private Axis axis;
        /// <summary>
        /// Matches ident codes that begin with EMMS-AS, followed by a dash, a run of digits
        /// captured as Size, a dash, word characters, a dash, and the rest captured as Extension.
        /// ExplicitCapture keeps only these named groups. The encoder and brake resets read Size,
        /// so for an ident code EMMS-AS-100-x-y, Size is 100.
        /// </summary>
        private readonly Regex emmsAsSizeRegex = new Regex(@"(?<Design>^EMMS-AS)-(?<Size>\d+)-\w+-(?<Extension>.*)", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);
        /// <summary>
        /// Rebuilt together with the controller in UpdateControllerFromDataBase. ResetMotorCurrent
        /// calls Select on it without a null check.
        /// </summary>
        private ControllerFormulaSelector controllerFormulaSelector;

        //---- Properties -------------------------------------------------------------------------

        protected RepositoryFactory RepositoryFactory
        {
            // Casts the plugin's data manager on every access, so the plugin must carry a
            // CmmpAsDataManager.
            get { return ((CmmpAsDataManager)plugin.DataManager).RepositoryFactory; }
        }

        /// <summary>
        /// Typed view of the plugin's global variables. Every reset reads and writes through this
        /// cast, evaluated again on each access.
        /// </summary>
        protected ICMMPASVarsT Params
        {
            get { return (ICMMPASVarsT)plugin.DataManager.GlobalVariables; }
        }

        /// <summary>
        /// Public read access only. The value changes solely through UpdateControllerFromDataBase.
        /// </summary>
        public Controller Controller
        {
            get { return controller; }
            private set { controller = value; }
        }

        public Motor Motor
        {
            get { return motor; }
            private set { motor = value; }
        }

        public Axis Axis
        {
            get { return axis; }
            private set { axis = value; }
        }

        /// <summary>
        /// Public read access to the selector that ResetMotorCurrent uses. It is replaced only when
        /// the controller is reloaded.
        /// </summary>
        public ControllerFormulaSelector ControllerFormulaSelector
        {
            get { return controllerFormulaSelector; }
            private set { controllerFormulaSelector = value; }
        }

        //---- Constructors -----------------------------------------------------------------------

        public CmmpAsDefaultsManager(CmmpAsPlugIn plugin)
        {
            // Only stores the plugin. The controller, motor, axis and selector stay null until the
            // Update methods run.
            this.plugin = plugin;
        }


        //---- Methods ----------------------------------------------------------------------------

        /// <summary>
        /// Called by framework. 
        /// Defines all triggers between plugin variables and defaults actions.
        /// </summary>
        /// <param name="file">
        /// The to default binded <see cref="System.String"/>.
        /// </param>
        public override void Init(String file, IEditorServiceProvider provider)
        {
            // Default
            base.Init(file, provider);

            // Each command string below becomes both the trigger's name and its only source. The
            // command name therefore decides which method runs, even where the names differ, as
            // with ResetMotorAutoBrakeDelay and ResetPageMotorEncoder.
            AddTrigger(Commands.ResetParallelMount, ResetParallelMount);
            AddTrigger(Commands.ResetFeedConstant, ResetFeedConstant);
            AddTrigger(Commands.ResetAxisUnlimited, ResetIsUnlimited);
            AddTrigger(Commands.ResetControlInterface, ResetControlInterface);
            AddTrigger(Commands.ResetOperationModesUsed, ResetOperationModesUsed);
            AddTrigger(Commands.ResetOperationModesUsedIfRequired, ResetOperationModesUsedIfRequired);
            AddTrigger(Commands.ResetProfileTorqueModeUsed, ResetProfileTorqueModeUsed);
            // This command's name has no Reset prefix, but its method clears the profile velocity
            // mode Used flag just like a reset.
            AddTrigger(Commands.ProfileVelocityModeUsed, ProfileVelocityModeUsed);
            AddTrigger(Commands.ResetHomingAcceleration, ResetHomingAcceleration);
            AddTrigger(Commands.ResetHomingDirection, ResetHomingDirection);
            AddTrigger(Commands.ResetHomingMethod, ResetHomingMethod);
            AddTrigger(Commands.ResetHomingVelocity, ResetHomingVelocity);
            AddTrigger(Commands.ResetSoftwareLimits, ResetSoftwareLimits);
            AddTrigger(Commands.ResetProjectZeroPoint, ResetProjectZeroPoint);
            AddTrigger(Commands.ResetMotorCurrent, ResetMotorCurrent);
            AddTrigger(Commands.ResetMotorBaseData, ResetMotorBaseData);
            AddTrigger(Commands.ResetMotorBrake, ResetMotorBrake);
            AddTrigger(Commands.ResetMotorAutoBrakeDelay, ResetBrakePanelAutoDelay);
            AddTrigger(Commands.ResetPageFieldBusCANopen, ResetPageFieldBusCANopen);
            AddTrigger(Commands.ResetInterfaceEnableLogic, ResetInterfaceEnableLogic);
            AddTrigger(Commands.ResetAnalogOutput0Scaling, ResetAnalogOutput0Scaling);
            AddTrigger(Commands.ResetAnalogOutput1Scaling, ResetAnalogOutput1Scaling);
            AddTrigger(Commands.ResetFhppEntries, ResetFhppEntries);
            AddTrigger(Commands.ResetDigitalOutputsSafety, ResetDigitalOutputsSafety);
            AddTrigger(Commands.ResetTraceConfigurationSafety, ResetTraceConfigurationSafety);
            AddTrigger(Commands.ResetPageAxisDataSafety, ResetPageAxisDataSafety);
            AddTrigger(Commands.ResetClosedLoopSettings, ResetClosedLoopSettings);
            // ResetCalculatedLimits also resets the total load limits, so firing it makes a
            // separate ResetTotalLoadLimits unnecessary.
            AddTrigger(Commands.ResetCalculatedLimits, ResetCalculatedLimits);
            AddTrigger(Commands.ResetQuickStopAccelerationMinimum, ResetQuickStopAccelerationMinimum);
            AddTrigger(Commands.ResetVelocityLimits, ResetVelocityLimits);
            AddTrigger(Commands.ResetManualData, ResetManualData);
            AddTrigger(Commands.ResetDefaults, ResetDefaults);
            AddTrigger(Commands.ResetDefaultsTemporary, ResetDefaultsTemporary);
            AddTrigger(Commands.ResetPositionsToDefaults, ResetPositionsToDefaults);
            AddTrigger(Commands.ResetPageMotorEncoder, ResetMotorEncoder);
            AddTrigger(Commands.ResetJogMode, ResetJogMode);
            AddTrigger(Commands.ResetCamList, ResetCamList);
            AddTrigger(Commands.ResetPhysicalCamMasterSettings, ResetPhysicalCamMasterSettings);
            AddTrigger(Commands.ResetCamMasterModuloPositions, ResetCamMasterModuloPositions);
            // Goes through a wrapper because UpdateTorqueFeedForwardFactor is public and takes no
            // table argument.
            AddTrigger(Commands.UpdateTorqueFeedForwardFactor, UpdateTorqueFeedForwardFactorCommand);
            AddTrigger(Commands.ResetTotalLoadLimits, ResetTotalLoadLimits);
        }

        /// <summary>
        /// Public so that other code can register more command-to-method pairs. Each call appends a
        /// new Trigger, so registering a command twice adds a second trigger rather than replacing
        /// the first.
        /// </summary>
        public void AddTrigger(String command, ActionDelegate target)
        {
            Triggers.Add(new Trigger(command, new ISource[] {new SourceCommand(command)}, new IAction[] {new DelegateAction(target)}));
        }

        /// <summary>
        /// Clears only the parallel mount flag. The mounting kit and clutch lookups elsewhere read
        /// this flag.
        /// </summary>
        private void ResetParallelMount(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value = false;
        }

        /// <summary>
        /// Picks a homing acceleration one fiftieth of the way from the application minimum to the
        /// maximum. It rounds that value as coarsely as possible while it still lies inside the
        /// range, and the same value goes to all three homing phases.
        /// </summary>
        private void ResetHomingAcceleration(SuspendedVariableTable suspendTable)
        {
            // Stays 0 if the loop body never runs, for example when the first rounding already
            // falls outside the range.
            var minValue = 0d;
            var editPrecision = ServiceProvider.UnitTable["Acceleration"].EditPrecision;
            var defaultMinAcceleration = Params.Limits.Application.Acceleration.Minimum.Value;
            var defaultMaxAcceleration = Params.Limits.Application.Acceleration.Maximum.Value;
            // Example: a minimum of 0.1 and a maximum of 10 give steps = 9.9 / 50 = 0.198, so the
            // target is 0.298.
            var steps = (defaultMaxAcceleration - defaultMinAcceleration)/50;
            // Each pass drops one decimal, and the loop stops at the first rounding that leaves
            // the range or when precision would go negative. Testing editPrecision >= 0 first
            // keeps Math.Round from getting negative digits. With a target of 0.298 and precision
            // 2, the values go 0.30, then 0.3, then 0 at precision 0, which is below 0.1, so 0.3
            // is kept.
            while (editPrecision >= 0 && Math.Round(defaultMinAcceleration + steps, editPrecision) <= defaultMaxAcceleration && Math.Round(defaultMinAcceleration + steps, editPrecision) >= defaultMinAcceleration)
            {
                minValue = Math.Round(defaultMinAcceleration + steps, editPrecision);
                editPrecision--;
            }

            Params.CmmpAs.Axis.Homing.Method.Crawl.Acceleration.Value = minValue;
            Params.CmmpAs.Axis.Homing.Method.Search.Acceleration.Value = minValue;
            Params.CmmpAs.Axis.Homing.Method.Running.Acceleration.Value = minValue;
        }

        /// <summary>
        /// Restores limit-switch homing in the negative direction with reversal allowed on
        /// blocking. ResetHomingDirection writes only the direction part of this.
        /// </summary>
        private void ResetHomingMethod(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.Axis.Homing.Method.Destination.Value = CMMPASVarsT.AxisHomingDestinationEnum.LimitSwitch;
            Params.CmmpAs.Axis.Homing.Method.Direction.Value = CMMPASVarsT.AxisHomingDirectionEnum.Negative;
            Params.CmmpAs.Axis.Homing.Method.NoReversionWhenBlocking.Value = false;
        }

        private void ResetHomingDirection(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.Axis.Homing.Method.Direction.Value = CMMPASVarsT.AxisHomingDirectionEnum.Negative;
        }

        /// <summary>
        /// Clears every cam entry in place, keeping the count: hidden, named "", with no data or
        /// valid course, 1000 for cycle time and 200 points.
        /// </summary>
        private void ResetCamList(SuspendedVariableTable suspendTable)
        {
            var camCount = Params.CamMotionPlanData.CamTable.CamList.GetCount();

            for (var i = 0; i < camCount; i++)
            {
                Params.CamMotionPlanData.CamTable.CamList[i].DisplayEnable.Value = false;
                Params.CamMotionPlanData.CamTable.CamList[i].CycleTime.Value = 1000;
                Params.CamMotionPlanData.CamTable.CamList[i].ValidCourse.Value = 0;
                Params.CamMotionPlanData.CamTable.CamList[i].Name.Value = "";
                Params.CamMotionPlanData.CamTable.CamList[i].NolteData.Value = "";
                Params.CamMotionPlanData.CamTable.CamList[i].Points.Value = 200;
            }
        }

        /// <summary>
        /// Skipped while the device is uploading or syncing, so values read from the device are not
        /// overwritten during the transfer.
        /// </summary>
        private void ResetPhysicalCamMasterSettings(SuspendedVariableTable suspendTable)
        {
            if (!Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value)
            {
                var masterType = Params.CamMotionPlanData.MasterSettings.Type.Value;
                var masterConstructionType = Params.CamMotionPlanData.MasterSettings.ConstructionType.Value;
                // A master of type Master0 or of rotative construction gets a feed constant ratio
                // of 1. The virtual-master check below is independent, so a master that meets both
                // conditions gets both writes.
                if (masterType == CMMPASVarsT.MasterTypeEnum.Master0 || masterConstructionType == CMMPASVarsT.MasterConstructionTypeEnum.Rotative)
                {
                    Params.CamMotionPlanData.MasterSettings.FeedConstant.Ratio.Value = 1d;
                }
                if (masterType == CMMPASVarsT.MasterTypeEnum.Virtual)
                {
                    Params.CamMotionPlanData.MasterSettings.AutoResetSetpoint.Value = false;
                }
            }
        }

        /// <summary>
        /// Only when rotating axis mode is inactive does this put the modulo range back to 0..1. An
        /// active modulo setup is left unchanged.
        /// </summary>
        private void ResetCamMasterModuloPositions(SuspendedVariableTable suspendTable)
        {
            var invalid = Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.Value == CMMPASVarsT.RotatingAxisModeEnum.Inactive;
            if (invalid)
            {
                Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitNegative.Value = 0;
                Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitPositive.Value = 1;
            }
        }

        private void ResetBrakePanelAutoDelay(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.Motor.Brake.AutoBrakeActivationDelay.Value = 1000;
        }

        /// <summary>
        /// Sets baudrate, protocol and cycle time to fixed values, and sets the node base from the
        /// controller variant.
        /// </summary>
        private void ResetPageFieldBusCANopen(SuspendedVariableTable suspendedVariableTable)
        {
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Baudrate.Value = CMMPASVarsT.CANopenBaudrateEnum.Entry125k;

            // The M3 and M0 controller variants number nodes from 0, and all others from 1.
            if (CmmpAsLogic.IsM3OrM0Controller(Params.CmmpAs.Configuration.Controller.Description.Value))
            {
                Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.NodeBase.Value = 0;
            }
            else
            {
                Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.NodeBase.Value = 1;
            }
            
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.Protocol.Value = CMMPASVarsT.CANopenProtocolEnum.FHPP;
            Params.CmmpAs.Controller.FieldBus.CANopen.OperationParameters.CycleTime.Value = 2;
        }

        /// <summary>
        /// Derives three homing velocities from the span between the application minimum velocity
        /// and the axis's positive velocity limit, divided into 100 steps. Crawl gets min + 1 step,
        /// search gets min + 2 steps and running gets min + 4 steps. All three are rounded to the
        /// same coarsest precision that still fits.
        /// </summary>
        private void ResetHomingVelocity(SuspendedVariableTable suspendTable)
        {
            var slowVelocityValue = 0d;
            var mediumVelocityValue = 0d;
            var fastVelocityValue = 0d;
            var editPrecision = ServiceProvider.UnitTable["Velocity"].EditPrecision;
            var defaultMinVelocity = Params.Limits.Application.Velocity.Minimum.Value;
            var defaultMaxVelocity = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;
            // Example: a minimum of 1 and a limit of 501 give steps = 5, so crawl = 6, search = 11
            // and running = 21.
            var steps = (defaultMaxVelocity - defaultMinVelocity)/100;
            // The upper bound is tested on the largest value (four steps) and the lower bound on
            // the smallest (one step), so all three values stay inside the range at the accepted
            // precision.
            while (editPrecision >= 0 && Math.Round(defaultMinVelocity + (steps*4), editPrecision) <= defaultMaxVelocity && Math.Round(defaultMinVelocity + steps, editPrecision) >= defaultMinVelocity)
            {
                mediumVelocityValue = Math.Round(defaultMinVelocity + steps, editPrecision);
                slowVelocityValue = Math.Round(defaultMinVelocity + (steps*2), editPrecision);
                fastVelocityValue = Math.Round(defaultMinVelocity + (steps*4), editPrecision);
                editPrecision--;
            }

            Params.CmmpAs.Axis.Homing.Method.Crawl.Velocity.Value = mediumVelocityValue;
            Params.CmmpAs.Axis.Homing.Method.Search.Velocity.Value = slowVelocityValue;
            Params.CmmpAs.Axis.Homing.Method.Running.Velocity.Value = fastVelocityValue;
        }

        /// <summary>
        /// Sets the jog parameters with three separate coarsest-rounding searches: velocity at
        /// 1/100 of the velocity span, maximum velocity at 1/25 of the span, and acceleration at
        /// 1/50 of the acceleration span. Positive and negative directions get identical values.
        /// </summary>
        private void ResetJogMode(SuspendedVariableTable suspendTable)
        {
            var velocity = 0d;
            var acceleration = 0d;
            var editPrecision = ServiceProvider.UnitTable["Velocity"].EditPrecision;
            var defaultMinVelocity = Params.Limits.Application.Velocity.Minimum.Value;
            var defaultMaxVelocity = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;
            var defaultMinAcceleration = Params.Limits.Application.Acceleration.Minimum.Value;
            var defaultMaxAcceleration = Params.Limits.Application.Acceleration.Maximum.Value;
            // Example: a minimum of 0 and a limit of 1000 give a velocity step of 10, and below a
            // maximum step of 40.
            var steps = (defaultMaxVelocity - defaultMinVelocity)/100;
            while (editPrecision >= 0 && Math.Round(defaultMinVelocity + steps, editPrecision) <= defaultMaxVelocity && Math.Round(defaultMinVelocity + steps, editPrecision) >= defaultMinVelocity)
            {
                velocity = Math.Round(defaultMinVelocity + steps, editPrecision);
                editPrecision--;
            }

            Params.CmmpAs.Controller.JogMode.Positive.Velocity.Value = velocity;
            Params.CmmpAs.Controller.JogMode.Negative.Velocity.Value = velocity;

            // Precision is reloaded here because the previous loop left it one below the last
            // accepted value.
            editPrecision = ServiceProvider.UnitTable["Velocity"].EditPrecision;
            steps = (defaultMaxVelocity - defaultMinVelocity)/25;
            // If this loop never runs, velocity keeps the jog velocity from the first search, and
            // that value becomes MaxVelocity.
            while (editPrecision >= 0 && Math.Round(defaultMinVelocity + steps, editPrecision) <= defaultMaxVelocity && Math.Round(defaultMinVelocity + steps, editPrecision) >= defaultMinVelocity)
            {
                velocity = Math.Round(defaultMinVelocity + steps, editPrecision);
                editPrecision--;
            }

            Params.CmmpAs.Controller.JogMode.Positive.MaxVelocity.Value = velocity;
            Params.CmmpAs.Controller.JogMode.Negative.MaxVelocity.Value = velocity;

            editPrecision = ServiceProvider.UnitTable["Acceleration"].EditPrecision;
            // Uses the application acceleration limits, not the velocity span, and the
            // Acceleration unit's precision. The same result is written to acceleration and
            // deceleration.
            var steps2 = (defaultMaxAcceleration - defaultMinAcceleration)/50;
            while (editPrecision >= 0 && Math.Round(defaultMinAcceleration + steps2, editPrecision) <= defaultMaxAcceleration && Math.Round(defaultMinAcceleration + steps2, editPrecision) >= defaultMinAcceleration)
            {
                acceleration = Math.Round(defaultMinAcceleration + steps2, editPrecision);
                editPrecision--;
            }

            Params.CmmpAs.Controller.JogMode.Positive.Acceleration.Value = acceleration;
            Params.CmmpAs.Controller.JogMode.Positive.Deceleration.Value = acceleration;
            Params.CmmpAs.Controller.JogMode.Negative.Acceleration.Value = acceleration;
            Params.CmmpAs.Controller.JogMode.Negative.Deceleration.Value = acceleration;
        }

        /// <summary>
        /// Does nothing without an axis. Linear axes copy the database feed constant into the
        /// configured, nominal and real ratios, and rotary axes set all three to 1.
        /// </summary>
        private void ResetFeedConstant(SuspendedVariableTable suspendTable)
        {
            if (Axis != null)
            {
                if (Axis.Linear)
                {
                    // A linear axis with a missing or non-positive feed constant throws, which
                    // stops this reset before any ratio is written.
                    if (!Axis.FeedConstant.HasValue || Axis.FeedConstant.Value <= 0d)
                    {
                        throw new Exception("Invalid feed constant!");
                    }

                    // The nominal and configured ratios round to the FeedConstant unit's
                    // precision, but the real ratio uses FeedConstantReal's precision, so the two
                    // can differ in decimals.
                    Params.CmmpAs.Configuration.FeedConstant.Ratio.Value = Math.Round(Axis.FeedConstant.Value, ServiceProvider.UnitTable["FeedConstant"].EditPrecision);
                    Params.CmmpAs.Configuration.FeedConstantNominal.Ratio.Value = Math.Round(Axis.FeedConstant.Value, ServiceProvider.UnitTable["FeedConstant"].EditPrecision);

                    // Only the real ratio is passed to the suspend table before its write, in both
                    // branches.
                    suspendTable.SuspendVariable(Params.CmmpAs.Configuration.FeedConstantReal.Ratio);
                    Params.CmmpAs.Configuration.FeedConstantReal.Ratio.Value = Math.Round(Axis.FeedConstant.Value, ServiceProvider.UnitTable["FeedConstantReal"].EditPrecision);
                }
                else
                {
                    Params.CmmpAs.Configuration.FeedConstant.Ratio.Value = 1d;
                    Params.CmmpAs.Configuration.FeedConstantNominal.Ratio.Value = 1d;

                    suspendTable.SuspendVariable(Params.CmmpAs.Configuration.FeedConstantReal.Ratio);
                    Params.CmmpAs.Configuration.FeedConstantReal.Ratio.Value = 1d;
                }
            }
        }

        private void ResetIsUnlimited(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.Configuration.Axis.IsUnlimited.Value = false;
        }

        /// <summary>
        /// Recomputes both software limits from the working stroke and the axis zero point.
        /// Unlimited axes get 0 for both limits.
        /// </summary>
        private void ResetSoftwareLimits(SuspendedVariableTable suspendTable)
        {
            // Both limits are suspended before either branch writes them.
            suspendTable.SuspendVariable(Params.CmmpAs.Axis.Measure.SoftwareLimitNegative);
            suspendTable.SuspendVariable(Params.CmmpAs.Axis.Measure.SoftwareLimitPositive);

            if (Params.CmmpAs.Configuration.Axis.IsUnlimited.Value)
            {
                Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value = 0;
                Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value = 0;
            }
            else
            {
                var homingMethod = Params.CmmpAs.Axis.Homing.Method.Destination.Value;
                var workingStroke = Params.CmmpAs.Configuration.Axis.WorkingStroke.Value;
                var axisZeroPoint = 0d;

                // Homing to the actual position uses the built-in default zero point for the
                // measurement system, negated for negative homing direction. Every other homing
                // destination takes the configured zero point.
                if (homingMethod == CMMPASVarsT.AxisHomingDestinationEnum.ActualPosition)
                {
                    axisZeroPoint = Params.CmmpAs.Axis.Homing.Method.Direction.Value == CMMPASVarsT.AxisHomingDirectionEnum.Negative ? -1 * GetDefaultAxisZeroPoint() : GetDefaultAxisZeroPoint();
                }
                else
                {
                    axisZeroPoint = Params.CmmpAs.Axis.Homing.Method.AxisZeroPoint.Value;
                }

                var homingDirection = Params.CmmpAs.Axis.Homing.Method.Direction.Value;
                // Negative homing puts the stroke on the positive side of the zero point. Example:
                // stroke 100 and zero point 5 give limits -5 and 95. Positive homing with the same
                // numbers gives -105 and -5.
                if (homingDirection == CMMPASVarsT.AxisHomingDirectionEnum.Negative)
                {
                    // With actual-position homing in the negative direction, axisZeroPoint is
                    // already negative, so metric index 0 (default 3) gives limits 3 and 103.
                    Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value = -axisZeroPoint;
                    Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value = workingStroke - axisZeroPoint;
                }
                else
                {
                    Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value = -workingStroke - axisZeroPoint;
                    Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value = -axisZeroPoint;
                }
            }
        }

        private void ResetProjectZeroPoint(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.Axis.Measure.ProjectZeroPoint.Value = 0d;
        }

        /// <summary>
        /// Maps the measurement system index to a fixed default zero point: 3, 0.1, 0.03 or 10 for
        /// indices 0 to 3. Any other index returns 0.
        /// </summary>
        private double GetDefaultAxisZeroPoint()
        {
            var axisZeroPoint = 0d;

            switch (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value)
            {
                case 0:
                    axisZeroPoint = 3;
                    break;
                case 1:
                    axisZeroPoint = 0.1;
                    break;
                case 2:
                    axisZeroPoint = 0.03;
                    break;
                case 3:
                    axisZeroPoint = 10;
                    break;
            }

            return axisZeroPoint;
        }

        /// <summary>
        /// Only runs when a motor is cached. It sets the controller's sampling times from the
        /// configured cycle times and simulates the current controller in horizontal orientation.
        /// Current gain and time always come from the simulation, while speed and position settings
        /// come from it only for ELGL motors and are fixed values otherwise.
        /// </summary>
        private void ResetClosedLoopSettings(SuspendedVariableTable suspendTable)
        {
            if (Motor == null)
            {
                return;
            }

            var factory = new ClosedLoopSimulationFactory();
            IClosedLoopSimulationManager simulationManager = factory.CreateSimulationManager(RepositoryFactory);

            // The sampling times have to be on the controller object before the simulation call,
            // because the simulation receives that object.
            Controller.SamplingTimeCurrent = Params.CmmpAs.Configuration.Controller.CycleTimeCurrent.Value;
            Controller.SamplingTimeVelocity = Params.CmmpAs.Configuration.Controller.CycleTimeVelocity.Value;
            Controller.SamplingTimePosition = Params.CmmpAs.Configuration.Controller.CycleTimePosition.Value;

            var simulationResult = simulationManager.SimulateCurrentController(Controller, Motor, ClosedLoopDataElgl.Orientation.Horizontal);
            var gainUnit = ServiceProvider.UnitTable["Gain"];
            var timeUnit = ServiceProvider.UnitTable["TimeFine"];
            // The current gain is rounded to display precision and then capped at 32.
            Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.Gain.Value = Math.Min(32d, Math.Round(simulationResult.CurrentControlGain, gainUnit.DisplayPrecision));
            Params.CmmpAs.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.Value = Math.Round(simulationResult.CurrentControlTime, timeUnit.DisplayPrecision);

            if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain.Value = simulationResult.SpeedControlGain;
                Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.Value = simulationResult.SpeedControlTime;
                Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter.Value = simulationResult.SpeedControlFilter;
                Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain.Value = simulationResult.PositionControlGain;
                Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.Value = simulationResult.PositionControlCorrectionVelocity;
                Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange.Value = simulationResult.PositionControlDeadRange;
            }
            else
            {
                // If no maximum velocity is known, or it is at least 500, the value is 500.
                // Otherwise the cast to long happens before the integer division, so 301.7 becomes
                // 301 / 2 = 150.
                var limitedVelocity = (Motor.MaximumVelocity >= 500 || !Motor.MaximumVelocity.HasValue) ? 500 : (long)Motor.MaximumVelocity / 2;

                Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Gain.Value = 1d;
                Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.Value = 2d;
                Params.CmmpAs.Controller.ClosedLoopSettings.SpeedControl.Filter.Value = DetermineFilterTime();
                Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.Gain.Value = 0.4;
                // The limited velocity times 4096 goes through MapVelocity for display. For
                // example, 500 becomes a raw value of 2048000.
                Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.Value = MapVelocity.CalculateDisplayValue(ServiceProvider, limitedVelocity * 4096);
                Params.CmmpAs.Controller.ClosedLoopSettings.PositionControl.DeadRange.Value = 0d;
            }
        }

        /// <summary>
        /// Runs an open-shaft simulation with zero load behind a progress dialog and returns
        /// rounded, capped controller settings. Unlike ResetClosedLoopSettings, it writes no
        /// parameters; the caller gets a CmmpAsClosedLoopData to apply or show.
        /// </summary>
        public CmmpAsClosedLoopData CalculateDefaultClosedLoopData()
        {
            ClosedLoopSimulationFactory factory = new ClosedLoopSimulationFactory();
            var simulationManager = factory.CreateSimulationManager(RepositoryFactory);

            var filterTime = DetermineFilterTime();
            // The snapshot holds references to the current controller and motor together with the
            // gear quotients. Filter time is divided by 1000 before the simulation, so 2.0 becomes
            // 0.002.
            var simulationData = new {Controller, Motor, GearRatioInternal = Params.CmmpAs.Configuration.Motor.Gear.Factor.Quotient.Value, GearRatioExternal = Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Quotient.Value, Weight = 0, FilterTime = filterTime / 1000};
            // These writes come after the snapshot but reach the simulation, because the snapshot
            // shares the same Controller object.
            Controller.SamplingTimeCurrent = Params.CmmpAs.Configuration.Controller.CycleTimeCurrent.Value;
            Controller.SamplingTimeVelocity = Params.CmmpAs.Configuration.Controller.CycleTimeVelocity.Value;
            Controller.SamplingTimePosition = Params.CmmpAs.Configuration.Controller.CycleTimePosition.Value;

            ClosedLoopData calculatedClosedLoopData = null;

            // The simulation runs inside the dialog's Progress callback. calculatedClosedLoopData
            // is only assigned there, so it stays null if the callback never runs.
            using (var memoryAccessDialog = new MemoryAccessDialog(ServiceProvider, "CmmpAs.Managers.CmmpAsDataManager.Messages.ReCalculateClosedLoopSettings"))
            {
                memoryAccessDialog.Progress(plugin.DrivesGuiManager.FrameworkForm,
                    delegate
                    {
                        calculatedClosedLoopData = simulationManager.SimulateWithOpenShaft(simulationData.Controller, simulationData.Motor, simulationData.GearRatioInternal, simulationData.GearRatioExternal, simulationData.Weight, simulationData.FilterTime, true, OperatingMode.Hardware);
                    }, null);
            }

            var limitedVelocity = (Motor.MaximumVelocity >= 500 || !Motor.MaximumVelocity.HasValue) ? 500 : (long)Motor.MaximumVelocity / 2;

            var gainUnit = ServiceProvider.UnitTable["Gain"];
            var timeUnit = ServiceProvider.UnitTable["TimeFine"];

            // Caps after rounding: current gain 32, position gain 64, speed gain 4096. Correction
            // velocity uses the same 500 or half-maximum rule as ResetClosedLoopSettings, and dead
            // range is always 0.
            var closedLoopData = new
                                 {
                                     CurrentControlGain = Math.Min(32d, Math.Round(calculatedClosedLoopData.CurrentControlGain, gainUnit.DisplayPrecision)),
                                     CurrentControlTime = Math.Round(calculatedClosedLoopData.CurrentControlTime, timeUnit.DisplayPrecision),
                                     PositionControlGain = Math.Min(64d, Math.Round(calculatedClosedLoopData.PositionControlGain, gainUnit.DisplayPrecision)),
                                     PositionControlCorrectionVelocity = MapVelocity.CalculateDisplayValue(ServiceProvider, limitedVelocity*4096),
                                     PositionControlDeadRange = 0,
                                     SpeedControlGain = Math.Min(4096d, Math.Round(calculatedClosedLoopData.SpeedControlGain, gainUnit.DisplayPrecision)),
                                     SpeedControlTime = Math.Round(calculatedClosedLoopData.SpeedControlTime, timeUnit.DisplayPrecision),
                                     SpeedControlFilter = Math.Round(calculatedClosedLoopData.SpeedControlFilter, timeUnit.DisplayPrecision)
                                 };

            var retorno = new CmmpAsClosedLoopData(closedLoopData.CurrentControlGain, closedLoopData.CurrentControlTime, closedLoopData.PositionControlGain, closedLoopData.PositionControlCorrectionVelocity, closedLoopData.PositionControlDeadRange, closedLoopData.SpeedControlGain, closedLoopData.SpeedControlTime, closedLoopData.SpeedControlFilter);
            return retorno;
        }

        /// <summary>
        /// Chooses the speed filter time from motor and load size. A large motor gives 2.0 with a
        /// large load and 1.0 without, and a smaller motor gives 1.0 or 0.25. With no motor or no
        /// axis cached, it returns 0.
        /// </summary>
        private double DetermineFilterTime()
        {
            double filterTime = 0.0;

            if (Motor != null && Axis != null)
            {
                // Motors count as large when they are EMME motors or user-defined.
                bool isLargeMotor = CmmpAsLogic.IsMotorEmme(Motor) || Motor.IsUserDefinedMotor;
                // User-defined axes count as a large load, as does any mechanical type other than
                // 2, 4 or 6. An axis with no mechanical type that is not user-defined counts as
                // small.
                bool isLargeLoad = Axis.IsUserDefinedAxis || (Axis.MechanicalType.HasValue &&
                                                             Axis.MechanicalType.Value != 2 &&
                                                             Axis.MechanicalType.Value != 4 &&
                                                             Axis.MechanicalType.Value != 6);

                if (isLargeMotor)
                {
                    filterTime = isLargeLoad ? 2.0 : 1.0;
                }
                else
                {
                    filterTime = isLargeLoad ? 1.0 : 0.25;
                }
            }

            return filterTime;
        }

        /// <summary>
        /// Derives the control interface from the two option slots. EtherCAT in slot 2 overrides
        /// everything. Otherwise slot 1 decides, and when slot 1 holds no fieldbus, slot 2 decides.
        /// </summary>
        private void ResetControlInterface(SuspendedVariableTable suspendTable)
        {
            var slot1 = Params.CmmpAs.Configuration.OptionSlot1.Value;
            var slot2 = Params.CmmpAs.Configuration.OptionSlot2.Value;
            var controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.DigitalIO;

            if (slot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT)
            {
                controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT;
            }
            else
            {
                // A slot 1 value not listed below, or a slot 2 value the inner switch does not
                // list, leaves the DigitalIO default.
                switch (slot1)
                {
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.IOExtension:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.EthernetDiagnostics:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Empty:
                        switch (slot2)
                        {
                            case CMMPASVarsT.ConfigurationOptionSlotEnum.IOExtension:
                            case CMMPASVarsT.ConfigurationOptionSlotEnum.Empty:
                                controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.DigitalIO;
                                break;
                            case CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus:
                                controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus;
                                break;
                            case CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS:
                                controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos;
                                break;
                            case CMMPASVarsT.ConfigurationOptionSlotEnum.EthernetIP:
                                controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP;
                                break;
                            case CMMPASVarsT.ConfigurationOptionSlotEnum.ProfiNet:
                                controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet;
                                break;
                        }
                        break;
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus:
                        controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus;
                        break;
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.DeviceNet:
                        controlInterface = CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet;
                        break;

                    default:
                        break;
                }
            }

            Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value = controlInterface;
        }

        /// <summary>
        /// Rebuilds the Used flag of every operation mode from the control interface. Profile
        /// position and homing follow their Enabled flags, and each interface-specific mode is on
        /// only for its own interface. All optional functions are switched off.
        /// </summary>
        private void ResetOperationModesUsed(SuspendedVariableTable suspendTable)
        {
            var controlInterface = Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value;

            var profilePositionModeEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Enabled.Value;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value = profilePositionModeEnabled;

            var homingModeEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.HomingMode.Enabled.Value;
            // Synchronization forces homing off even when it is enabled.
            if (controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Synchronization)
            {
                homingModeEnabled = false;
            }
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.HomingMode.Used.Value = homingModeEnabled;

            var interpolatedPositionModeUsed = controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Used.Value = interpolatedPositionModeUsed;

            var profileVelocityModeUsed = controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.AnalogInput;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value = profileVelocityModeUsed;

            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value = false;

            var synchronizationModeUsed = controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.Synchronization;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronization.Used.Value = synchronizationModeUsed;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.EncoderEmulation.Used.Value = false;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ExternalMeasuringSystem.Used.Value = false;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Used.Value = false;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.Value = false;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value = false;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.PositionTrigger.Used.Value = false;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Used.Value = false;
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.StorePermanentPosition.Used.Value = false;

            var fieldbusParameterisationUsed = false;
            // Fieldbus parameterisation can only be on for M0 controllers, and then only with
            // DriveBus or CanOpen as the interface.
            if (CmmpAsLogic.IsM0Controller(Params.CmmpAs.Configuration.Controller.Description.Value))
            {
                fieldbusParameterisationUsed = controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus || controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen;
            }
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.FieldbusParameterisation.Used.Value = fieldbusParameterisationUsed;
        }

        /// <summary>
        /// Removes modes whose prerequisite is gone. Course program and analog positioning need
        /// profile position. Flying saw needs both profile position and synchronization, so losing
        /// either clears it.
        /// </summary>
        private void ResetOperationModesUsedIfRequired(SuspendedVariableTable suspendTable)
        {
            var cyclicSynchronousModeEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.Synchronization.Used.Value;
            var profilePositionModeEnabled = Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value;

            if (profilePositionModeEnabled == false)
            {
                Params.CmmpAs.ApplicationData.Operation.OperationModeData.CourseProgram.Used.Value = false;
                Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Used.Value = false;
            }

            if (profilePositionModeEnabled == false || cyclicSynchronousModeEnabled == false)
            {
                Params.CmmpAs.ApplicationData.Operation.OperationModeData.FlyingSaw.Used.Value = false;
            }
        }

        private void ResetProfileTorqueModeUsed(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value = false;
        }

        /// <summary>
        /// Sets the manual move to position 1 at one fifth of the smaller velocity limit magnitude.
        /// Example: limits 1000 and -800 give a velocity of 160.
        /// </summary>
        private void ResetManualData(SuspendedVariableTable suspendTable)
        {
            var positiveSoftwareLimit = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;
            var negativeSoftwareLimit = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityNegative.Value;

            Params.Runtime.Plugin.Configuration.ManualData.Position.Value = 1;
            Params.Runtime.Plugin.Configuration.ManualData.Velocity.Value = Math.Min(Math.Abs(positiveSoftwareLimit), Math.Abs(negativeSoftwareLimit))/5;
        }

        private void ProfileVelocityModeUsed(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value = false;
        }

        /// <summary>
        /// Recalculates velocity limits only when controller, motor and axis are all cached, and
        /// does nothing otherwise.
        /// </summary>
        private void ResetVelocityLimits(SuspendedVariableTable suspendTable)
        {
            if ((controller != null) && (motor != null) && (axis != null))
            {
                ResetCalculatedLimitsVelocity();
            }
        }

        /// <summary>
        /// Needs all three records. The order matters only inside the acceleration step, where the
        /// quick stop minimum reads the acceleration minimum written just before it. The switching
        /// threshold range is 0..1000, with the minimum raised to 100 for M3 and M0 controllers.
        /// </summary>
        private void ResetCalculatedLimits(SuspendedVariableTable suspendTable)
        {
            if ((controller != null) && (motor != null) && (axis != null))
            {
                ResetCalculatedLimitsVelocity();
                ResetCalculatedLimitsAcceleration(suspendTable);
                ResetTotalLoadLimits(suspendTable);
                Params.Limits.Application.SwitchingThreshold.Maximum.Value = 1000;
                Params.Limits.Application.SwitchingThreshold.Minimum.Value = 0;

                if (CmmpAsLogic.IsM3OrM0Controller(controller.Name))
                {
                    Params.Limits.Application.SwitchingThreshold.Minimum.Value = 100;
                }
            }
        }

        /// <summary>
        /// Writes the application velocity range in user units. Values are converted from motor
        /// units by dividing by trigger ratio × velocity factor. ELGL motors also get an overspeed
        /// difference range whose maximum is twice the maximum velocity.
        /// </summary>
        private void ResetCalculatedLimitsVelocity()
        {
            var positionTriggerRatio = Params.FactorGroup.Ratio.Value;
            var velocityFactor = Params.UnitFactorGroup.Velocity.Value;
            var velocity = ServiceProvider.UnitTable["Velocity"];

            if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                // For ELGL, the minimum is one motor unit converted to user units. Example: ratio
                // × factor = 50 and display precision 2 give 0.02.
                Params.Limits.Application.Velocity.Minimum.Value = Math.Round(1 / (positionTriggerRatio * velocityFactor), velocity.DisplayPrecision);
                Params.Limits.Application.Velocity.Maximum.Value = GetMaximumVelocity(Params.CmmpAs.Controller.Settings.PowerStateOptions.EnhancedSineCommutation.Value, Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorCorrection.Value);
                Params.Limits.Application.OverspeedDifferenceVelocity.Minimum.Value = Math.Round(1 / (velocity.Factor), velocity.DisplayPrecision);
                Params.Limits.Application.OverspeedDifferenceVelocity.Maximum.Value = 2 * GetMaximumVelocity(Params.CmmpAs.Controller.Settings.PowerStateOptions.EnhancedSineCommutation.Value,Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorCorrection.Value);
            }
            else
            {
                // we cannot set the limit lower than 0.5 rpm, so we lower the minimum resolution
                var limitVelocity = Math.Max((1/Math.Pow(10, velocity.DisplayPrecision))*(positionTriggerRatio * velocityFactor), 0.5);

                Params.Limits.Application.Velocity.Minimum.Value = Math.Round(limitVelocity / (positionTriggerRatio * velocityFactor), velocity.DisplayPrecision);


                Params.Limits.Application.Velocity.Maximum.Value = GetMaximumVelocity(Params.CmmpAs.Controller.Settings.PowerStateOptions.EnhancedSineCommutation.Value, Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorCorrection.Value);

                // special case in rotary systems with low accuracy
                if (Params.Limits.Application.Velocity.Minimum.Value > Params.Limits.Application.Velocity.Maximum.Value)
                {
                    Params.Limits.Application.Velocity.Minimum.Value = Params.Limits.Application.Velocity.Maximum.Value;
                }
            }
        }

        /// <summary>
        /// Calculate the maximum velocity in user unit for further calculations or setting variables.
        /// </summary>
        public double GetMaximumVelocity(bool enhancedSineCommutation, bool powerFactorCorrection)
        {
            var velocity = ServiceProvider.UnitTable["Velocity"];
            // This local lookup hides the controller field. The voltage change below is made on
            // the object returned here.
            var controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);

            double maximumVelocity;

            if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                maximumVelocity = Math.Round(VelocityLimits.GetMaximumVelocity(controller, Motor) * 1000d / velocity.Factor, velocity.DisplayPrecision);
            }
            else
            {
                // The working stroke is converted with the position factor. For linear axes it is
                // divided by 1000 before the axis limit uses it, a step repeated in the
                // acceleration and current resets.
                var maxStroke = Math.Round(Params.CmmpAs.Configuration.Axis.WorkingStroke.Value*Params.UnitFactorGroup.Position.Value, ServiceProvider.UnitTable["PositionCoarse"].DisplayPrecision);
                if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
                {
                    maxStroke = maxStroke/1000;
                }

                var controllerOperationMode = ControllerOperationMode.Trapezoidal;
                if (enhancedSineCommutation)
                {
                    controllerOperationMode = ControllerOperationMode.Sinusodial;
                }

                // Single-phase controllers without power factor correction are calculated at a
                // load voltage of 320.
                if (!CmmpAsLogic.IsThreePhaseController(controller.Name) && !powerFactorCorrection)
                {
                    controller.LoadVoltage = 320;
                }
                var maximumVelocityMotorController = VelocityLimits.GetMaximumVelocity(controller, controllerOperationMode, Motor);

                var gearType = RepositoryFactory.GetMotorRepository().GetGearById(Params.CmmpAs.Configuration.Motor.Gear.Id.Value);
                var axisSetup = Params.CmmpAs.Configuration.Axis.Setup.Value;
                var connectionShaftLength = Params.CmmpAs.Configuration.Axis.ConnectionShaftLength.Value;
                MountingKit connectionShaft = RepositoryFactory.GetMountingKitRepository().GetConnectionShaft(Axis);
                var mountingKit = RepositoryFactory.GetMountingKitRepository().GetMountingKit(Motor, Axis, gearType, Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value);
                var positionTriggerRatio = Params.FactorGroup.Ratio.Value;

                var maximumVelocityAxis = VelocityLimits.GetMaximumVelocity(Axis, positionTriggerRatio, maxStroke, axisSetup, connectionShaft, connectionShaftLength, gearType, mountingKit);

                // The axis limit and the motor-controller limit are both in motor units, so the
                // smaller one decides. Example: 4500 and 3000 give 3000.
                var maximumVelocityValue = Math.Min(maximumVelocityMotorController, maximumVelocityAxis);

                LimitMaxVelocityForSinglePhaseController(ref maximumVelocityValue);

                var velocityFactor = Params.UnitFactorGroup.Velocity.Value;
                // Example: 3000 with ratio × factor 10 gives a maximum of 300 in user units.
                maximumVelocity = Math.Round(maximumVelocityValue / (positionTriggerRatio * velocityFactor), velocity.DisplayPrecision);
            }

            return maximumVelocity;
        }

        /// <summary>
        /// Computes the application acceleration range and its load-dependent default from motor
        /// and axis limits. It also refreshes the quick stop minimum, maximum and default, which
        /// are derived from these values.
        /// </summary>
        private void ResetCalculatedLimitsAcceleration(SuspendedVariableTable suspendTable)
        {
            // Max acceleration in motor unit
            var maxStroke = Math.Round(Params.CmmpAs.Configuration.Axis.WorkingStroke.Value*Params.UnitFactorGroup.Position.Value, ServiceProvider.UnitTable["PositionCoarse"].DisplayPrecision);
            if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
            {
                maxStroke = maxStroke/1000;
            }
            var gearFactor = Params.FactorGroup.Ratio.Value;
            var gearFactorExternal = Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Quotient.Value;
            var accelerationWithoutLoad = AccelerationLimits.GetMaximumAcceleration(Motor);
            var accelerationWithIndividualLoad = accelerationWithoutLoad;
            var positionFactor = Params.UnitFactorGroup.Position.Value;
            var accelerationFactor = Params.UnitFactorGroup.Acceleration.Value;
            var axisSetup = Params.CmmpAs.Configuration.Axis.Setup.Value;
            // The axis limit is computed twice, once with zero load for the maximum and once with
            // the configured total load for MaximumDefault. Both are compared against the same
            // motor acceleration.
            var maxSystemAccelerationWidoutLoad = AccelerationLimits.GetMaximumAcceleration(Axis, 0, gearFactorExternal, gearFactor, maxStroke, axisSetup);
            var maxSystemAccelerationWidIndividualLoad = AccelerationLimits.GetMaximumAcceleration(Axis, Params.CmmpAs.ApplicationData.Environment.TotalLoad.Value, gearFactorExternal, gearFactor, maxStroke, axisSetup);

            // we need to limit the max acceleration depending on the axis characteristics 
            // as well as depending on the controller device specific maximum, for both models without a load and with a specific load

            if (accelerationWithoutLoad > maxSystemAccelerationWidoutLoad)
            {
                accelerationWithoutLoad = maxSystemAccelerationWidoutLoad;
            }

            if (accelerationWithIndividualLoad > maxSystemAccelerationWidIndividualLoad)
            {
                accelerationWithIndividualLoad = maxSystemAccelerationWidIndividualLoad;
            }

            // Both values are capped at 3e6 in motor units, whatever the motor and axis allow.
            if (accelerationWithIndividualLoad > 3e6)
            {
                accelerationWithIndividualLoad = 3e6;
            }

            if (accelerationWithoutLoad > 3e6)
            {
                accelerationWithoutLoad = 3e6;
            }

            var acceleration = ServiceProvider.UnitTable["Acceleration"];

            // we cannot set the limit lower than 1 or 0.1 or 0.01, so we lower the minimum resolution
            double limitAcceleration;
            // Precisions above 2 all use 0.004 as the smallest step.
            switch (acceleration.DisplayPrecision)
            {
                case 0:
                    limitAcceleration = 1;
                    break;
                case 1:
                    limitAcceleration = 0.1;
                    break;
                case 2:
                    limitAcceleration = 0.01;
                    break;
                default:
                    limitAcceleration = 0.004;
                    break;
            }

            Params.Limits.Application.Acceleration.Minimum.Value = Math.Round(limitAcceleration, acceleration.DisplayPrecision);
            // Example: 600000 in motor units with gear factor × acceleration factor 1000 and
            // precision 1 gives 600.0.
            Params.Limits.Application.Acceleration.Maximum.Value = Math.Round(accelerationWithoutLoad/(gearFactor*accelerationFactor), acceleration.DisplayPrecision);

            // special case in rotary systems with low accuracy and low gear factors
            if (Params.Limits.Application.Acceleration.Minimum.Value > Params.Limits.Application.Acceleration.Maximum.Value)
            {
                Params.Limits.Application.Acceleration.Minimum.Value = Params.Limits.Application.Acceleration.Maximum.Value;
            }

            Params.Limits.Application.Acceleration.MaximumDefault.Value = Math.Round(accelerationWithIndividualLoad/(gearFactor*accelerationFactor), acceleration.DisplayPrecision);

            // Special handling for ELGL
            if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                Params.Limits.Application.Acceleration.Minimum.Value = 0.01;
                Params.Limits.Application.Acceleration.Maximum.Value = Math.Round(AccelerationLimits.GetMaximumAcceleration(Motor) / acceleration.Factor * 1000, acceleration.EditPrecision); // Has to be recalculated with increased accuracy
                Params.Limits.Application.Acceleration.MaximumDefault.Value = Math.Round(15.4 / acceleration.Factor * 1000, acceleration.EditPrecision); // Has to be recalculated with increased accuracy
            }

            // Has to come after the acceleration minimum is final, because the quick stop minimum
            // is raised to at least that value.
            ResetQuickStopAccelerationMinimum(suspendTable);

            Params.Limits.Application.QuickStopAcceleration.Maximum.Value = Params.Limits.Application.Acceleration.Maximum.Value;

            Params.Limits.Application.QuickStopAcceleration.MaximumDefault.Value = Params.Limits.Application.Acceleration.MaximumDefault.Value;
        }

        /// <summary>
        /// For M3 and M0 controllers, this derives a minimum quick stop acceleration from the
        /// current controller cycle time and the gear chain. For other controllers, it uses the
        /// acceleration minimum. The result is never below the application acceleration minimum.
        /// </summary>
        private void ResetQuickStopAccelerationMinimum(SuspendedVariableTable suspendTable)
        {
            var newMinValue = Params.Limits.Application.Acceleration.Minimum.Value;

            if (CmmpAsLogic.IsM3OrM0Controller(Params.CmmpAs.Configuration.Controller.Description.Value))
            {
                // Example: a cycle time value of 0.125 gives 0.125 × 1000 × 8 = 1000, and the next
                // line gives 625000 / 1000 + 1 = 626.
                var cycleTimeCurrentControllerInMs = Params.CmmpAs.Configuration.Controller.CycleTimeCurrent.Value*1000*8;

                var quickstopAccelerationEffectiveValue = 625000d/cycleTimeCurrentControllerInMs + 1;

                // get Acceleration unit
                var acceleration = ServiceProvider.UnitTable["Acceleration"];

                // Feed constant divided by the product of external and motor gear quotients.
                // Example: feed 100 with both quotients 1 scales 626 to 62600.
                var externalGearFactor = Params.CmmpAs.Configuration.FeedConstant.Ratio.Value/(Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Quotient.Value*Params.CmmpAs.Configuration.Motor.Gear.Factor.Quotient.Value);

                var quickstopAccelerationEffectiveValueExternalGear = quickstopAccelerationEffectiveValue*externalGearFactor;

                // for linear axes
                if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
                {
                    // Linear axes divide by 60000. Measurement system index 0 keeps that value,
                    // and other indices scale it by 1000 over the unit factor.
                    var quickstopAccelerationEffectiveValueExternalGearMS3 = quickstopAccelerationEffectiveValueExternalGear/60000d;

                    if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 0)
                    {
                        newMinValue = Math.Round(quickstopAccelerationEffectiveValueExternalGearMS3, acceleration.EditPrecision);
                    }
                    else
                    {
                        newMinValue = Math.Round(quickstopAccelerationEffectiveValueExternalGearMS3*1000/acceleration.Factor, acceleration.EditPrecision);
                    }
                }
                else
                    // for rotary axes
                {
                    // Rotary axes keep the value only for measurement index 2. Otherwise they
                    // divide by the helper factor times the unit factor and then by 10.
                    if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 2)
                    {
                        newMinValue = Math.Round(quickstopAccelerationEffectiveValueExternalGear, acceleration.EditPrecision);
                    }
                    else
                    {
                        var factor = CmmpAsDataManager.CalculateFactor(acceleration, 2)*acceleration.Factor;

                        newMinValue = Math.Round(quickstopAccelerationEffectiveValueExternalGear/factor/10.0d, acceleration.EditPrecision);
                    }
                }
            }

            // the quickstop acceleration is always limited by the overall minimum acceleration value
            Params.Limits.Application.QuickStopAcceleration.Minimum.Value = newMinValue >= Params.Limits.Application.Acceleration.Minimum.Value ? newMinValue : Params.Limits.Application.Acceleration.Minimum.Value;
        }

        /// <summary>
        /// Changes the velocity only for single-phase controllers with an MTR motor of size 100-5S,
        /// where it caps it at 3130. Every other case returns the value untouched.
        /// </summary>
        private void LimitMaxVelocityForSinglePhaseController(ref double velocity)
        {
            if (!CmmpAsLogic.IsSinglePhaseController(Params.CmmpAs.Configuration.Controller.Description.Value))
            {
                return;
            }

            // Controller and motor are looked up again here rather than taken from the cached
            // fields.
            Controller controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);
            Motor motor = RepositoryFactory.GetMotorRepository().GetMotorById(controller, Params.CmmpAs.Configuration.Motor.Id.Value);

            if (Params.Runtime.Plugin.Configuration.Motor.IsMtr.Value && motor.Size == "100-5S")
            {
                velocity = velocity > 3130d ? 3130d : velocity;
            }
        }

        /// <summary>
        /// Two triggers share the calculation and differ only in target, writing either the current
        /// or the temporary default set.
        /// </summary>
        private void ResetDefaults(SuspendedVariableTable suspendTable)
        {
            ResetDefaults(Params.Runtime.Plugin.Defaults.Current);
        }

        private void ResetDefaultsTemporary(SuspendedVariableTable suspendTable)
        {
            ResetDefaults(Params.Runtime.Plugin.Defaults.Temporary);
        }

        /// <summary>
        /// Derives default velocity and acceleration from the application limits with the shared
        /// default calculators. Deceleration equals acceleration, and both ramp times are velocity
        /// divided by acceleration. Example: 100 and 1000 give 0.1. Smoothing and the remaining
        /// extras are zeroed.
        /// </summary>
        private void ResetDefaults(CMMPASVarsT.ITypeDefaultT defaults)
        {
            var velocityPrecision = ServiceProvider.UnitTable["Velocity"].EditPrecision;
            var accelerationPrecision = ServiceProvider.UnitTable["Acceleration"].EditPrecision;
            var minimumVelocity = Params.Limits.Application.Velocity.Minimum.Value;
            var maximumVelocity = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;
            var minimumAcceleration = Params.Limits.Application.Acceleration.Minimum.Value;
            var maximumAcceleration = Params.Limits.Application.Acceleration.Maximum.Value;

            defaults.Velocity.Value = Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Defaults.Velocity.GetDefault(velocityPrecision, minimumVelocity, maximumVelocity);

            var defaultAcceleration = Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Defaults.Acceleration.GetDefault(accelerationPrecision, minimumAcceleration, maximumAcceleration);
            defaults.Acceleration.Value = defaultAcceleration;
            defaults.Deceleration.Value = defaultAcceleration;
            defaults.AccelerationTime.Value = defaults.Velocity.Value/defaultAcceleration;
            defaults.DecelerationTime.Value = defaults.Velocity.Value/defaultAcceleration;
            defaults.Smoothing.DisplayValue.Value = 0;
            defaults.EndVelocity.Value = 0;
            defaults.RemainingDistance.Value = 0;
            defaults.TorqueFeedForward.Value = 0;
            defaults.TorqueLimitation.Value = 0;
            defaults.StartDelay.Value = 0;
            // Sets every bit from 0 through 27, which covers every mask bit that
            // ResetPositionsToDefaults tests.
            defaults.DefaultMask.Value = (CMMPASVarsT.DefaultMaskEnum) 0x0FFFFFFF;
        }

        /// <summary>
        /// Copies the current default set into each position record, but only the fields whose bit
        /// is set in that record's own DefaultMask. Fields with a cleared bit keep their individual
        /// values.
        /// </summary>
        private void ResetPositionsToDefaults(SuspendedVariableTable suspendTable)
        {
            var countPositionSet = Params.CmmpAs.Controller.PositionTable.PositionList.GetVar().Count;
            var defaultVelocity = Params.Runtime.Plugin.Defaults.Current.Velocity.Value;
            var defaultAcceleration = Params.Runtime.Plugin.Defaults.Current.Acceleration.Value;
            var defaultDeceleration = Params.Runtime.Plugin.Defaults.Current.Deceleration.Value;
            var defaultSmoothing = Params.Runtime.Plugin.Defaults.Current.Smoothing.DisplayValue.Value;
            var defaultEndVelocity = Params.Runtime.Plugin.Defaults.Current.EndVelocity.Value;
            var defaultRemainingDistance = Params.Runtime.Plugin.Defaults.Current.RemainingDistance.Value;
            var defaultTorqeFeedForward = Params.Runtime.Plugin.Defaults.Current.TorqueFeedForward.Value;
            var defaultTorqueLimitation = Params.Runtime.Plugin.Defaults.Current.TorqueLimitation.Value;
            var defaultStartDelay = Params.Runtime.Plugin.Defaults.Current.StartDelay.Value;
            // The smoothing share of the ramp time, computed from acceleration and added to both
            // ramp times. Example: velocity 100, acceleration 1000, deceleration 500 and smoothing
            // 50 give 0.05, so the acceleration time is 0.15 and the deceleration time is 0.25.
            var accelerationTimeCalculation = defaultVelocity/defaultAcceleration*(defaultSmoothing/100);
            var defaultAccelerationTime = defaultVelocity/defaultAcceleration + accelerationTimeCalculation;
            var defaultDecelerationTime = defaultVelocity/defaultDeceleration + accelerationTimeCalculation;

            // set all parameters as far as indicated by the indiv defaultmask to default values
            for (var i = 0; i < countPositionSet; i++)
            {
                var ipositionItem = Params.CmmpAs.Controller.PositionTable.PositionList[i];

                // Bit 0x02 controls velocity, 0x04 acceleration, 0x08 deceleration, 0x10
                // smoothing, 0x40 end velocity, 0x80 remaining distance, 0x100 torque feed
                // forward, 0x200 torque limitation, 0x400 start delay, 0x800 acceleration time and
                // 0x1000 deceleration time. Bits 0x01 and 0x20 are not tested.
                var imask = (int) ipositionItem.DefaultMask.Value;

                if ((imask & 0x00000002) > 0)
                {
                    ipositionItem.Velocity.Value = defaultVelocity;
                }
                if ((imask & 0x00000004) > 0)
                {
                    ipositionItem.Acceleration.Value = defaultAcceleration;
                }
                if ((imask & 0x00000008) > 0)
                {
                    ipositionItem.Deceleration.Value = defaultDeceleration;
                }
                if ((imask & 0x00000010) > 0)
                {
                    ipositionItem.Smoothing.DisplayValue.Value = defaultSmoothing;
                }
                if ((imask & 0x00000040) > 0)
                {
                    ipositionItem.EndVelocity.Value = defaultEndVelocity;
                }
                if ((imask & 0x00000080) > 0)
                {
                    ipositionItem.RemainingDistance.Value = defaultRemainingDistance;
                }
                if ((imask & 0x00000100) > 0)
                {
                    ipositionItem.TorqueFeedForward.Value = defaultTorqeFeedForward;
                }
                if ((imask & 0x00000200) > 0)
                {
                    ipositionItem.TorqueLimitation.Value = defaultTorqueLimitation;
                }
                if ((imask & 0x00000400) > 0)
                {
                    ipositionItem.StartDelay.Value = defaultStartDelay;
                }
                if ((imask & 0x00000800) > 0)
                {
                    ipositionItem.AccelerationTime.Value = defaultAccelerationTime;
                }
                if ((imask & 0x00001000) > 0)
                {
                    ipositionItem.DecelerationTime.Value = defaultDecelerationTime;
                }
            }
        }

        /// <summary>
        /// Resets phase sequence and encoder offset from the motor family and size. It then applies
        /// ELGL commutation defaults or the FHA offset override, and always zeroes the absolute
        /// value range offset.
        /// </summary>
        private void ResetMotorEncoder(SuspendedVariableTable suspendTable)
        {
            suspendTable.SuspendVariable(Params.CmmpAs.Motor.Encoder.PhaseSequence);
            Params.CmmpAs.Motor.Encoder.PhaseSequence.Value = CMMPASVarsT.PhaseSequenceEnum.Left;

            suspendTable.SuspendVariable(Params.CmmpAs.Motor.Encoder.Offset);
            {
                var motorRepository = RepositoryFactory.GetMotorRepository();
                var controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);
                // No controller means no motor lookup, and the offset falls to 0 below.
                var selectedMotor = (controller != null ? motorRepository.GetMotorById(controller, Params.CmmpAs.Configuration.Motor.Id.Value) : null);

                if (selectedMotor != null)
                {
                    // Stays Match.Empty, whose Success is false, when the ident code is null or
                    // empty, so the resolver branch below is skipped.
                    var emmsAsMatch = Match.Empty;
                    if (!string.IsNullOrEmpty(selectedMotor.IdentCode))
                    {
                        emmsAsMatch = emmsAsSizeRegex.Match(selectedMotor.IdentCode);
                    }

                    if (Params.Runtime.Plugin.Configuration.Motor.IsMtr.Value)
                    {
                        // MTR sizes 40, 55 and 70-3S use -157.2, sizes 100-3S and 100-5S use 165,
                        // and all other sizes use 0.
                        switch (selectedMotor.Size)
                        {
                            case "40-3S":
                            case "55-3S":
                            case "70-3S":
                                Params.CmmpAs.Motor.Encoder.Offset.Value = -157.2;
                                break;
                            case "100-3S":
                            case "100-5S":
                                Params.CmmpAs.Motor.Encoder.Offset.Value = 165;
                                break;
                            default:
                                Params.CmmpAs.Motor.Encoder.Offset.Value = 0;
                                break;
                        }
                    }
                        // Checking if using emms-as selected with resovler as encoder
                    else if (Params.Runtime.Plugin.Configuration.Motor.IsEmms.Value &&
                        CmmpAsLogic.IsMotorWithResolver(selectedMotor, Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value) &&
                        emmsAsMatch.Success)
                    {
                        // Size holds only digits because of the pattern. Sizes up to 70 take
                        // -157.2 and larger ones take 165, the same split as the MTR sizes.
                        var emmsAsSize = int.Parse(emmsAsMatch.Groups["Size"].Value);

                        if (emmsAsSize <= 70)
                        {
                            Params.CmmpAs.Motor.Encoder.Offset.Value = -157.2;
                        }
                        else
                        {
                            Params.CmmpAs.Motor.Encoder.Offset.Value = 165;
                        }
                    }
                    else
                    {
                        Params.CmmpAs.Motor.Encoder.Offset.Value = 0;
                    }
                }
                else
                {
                    Params.CmmpAs.Motor.Encoder.Offset.Value = 0;
                }
            }

            // ELGL additional setting
            if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                suspendTable.SuspendVariable(Params.CmmpAs.Motor.PositionEncoder.CommutationType);
                Params.CmmpAs.Motor.PositionEncoder.CommutationType.Value = CMMPASVarsT.CmmpAsT.MotorT.PositionEncoderT.CommutationTypeEnum.SelfAdjustment;

                // Rotate protection is copied from the current application velocity maximum, so it
                // reflects the last velocity limit reset.
                var rotateProtection = Params.Limits.Application.Velocity.Maximum.Value;
                suspendTable.SuspendVariable(Params.CmmpAs.Motor.PositionEncoder.RotateProtection);
                Params.CmmpAs.Motor.PositionEncoder.RotateProtection.Value = rotateProtection;

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.PositionEncoder.SettlingTime);
                Params.CmmpAs.Motor.PositionEncoder.SettlingTime.Value = 1000d;

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.PositionEncoder.SearchRange);
                Params.CmmpAs.Motor.PositionEncoder.SearchRange.Value = 0.5;

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.PositionEncoder.CheckThreshold);
                Params.CmmpAs.Motor.PositionEncoder.CheckThreshold.Value = 25d;

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.PositionEncoder.SearchSpeed);
                Params.CmmpAs.Motor.PositionEncoder.SearchSpeed.Value = 2.5;

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.PositionEncoder.ScalingTestCurrent);
                Params.CmmpAs.Motor.PositionEncoder.ScalingTestCurrent.Value = 50d;
            }
            else if (Params.Runtime.Plugin.Configuration.Motor.IsFha.Value)
            {
                // FHA can never use power factor correction!
                Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorCorrection.Value = false;

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.Encoder.Offset);
                Params.CmmpAs.Motor.Encoder.Offset.Value = -30;
            }

            // reset the absolute value range offset
            suspendTable.SuspendVariable(Params.CmmpAs.Motor.Encoder.AbsoluteValueRangeOffset.DisplayValue);
            Params.CmmpAs.Motor.Encoder.AbsoluteValueRangeOffset.DisplayValue.Value = 0;
        }

        /// <summary>
        /// Needs both controller and motor. It derives motor current limits, chooses the current
        /// controller cycle time and half-frequency option through the formula selector, and
        /// computes controller current limits and the I2T time. It then clamps the motor's rated
        /// and peak current into those limits.
        /// </summary>
        private void ResetMotorCurrent(SuspendedVariableTable suspendTable)
        {
            if (Controller == null || Motor == null)
            {
                return;
            }

            var cableLength = Params.CmmpAs.Configuration.CableSet.MotorCableLength.Value;
            var maxStroke = Math.Round(Params.CmmpAs.Configuration.Axis.WorkingStroke.Value*Params.UnitFactorGroup.Position.Value, ServiceProvider.UnitTable["PositionCoarse"].DisplayPrecision);
            if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
            {
                maxStroke = maxStroke/1000;
            }

            // The acceleration maximum is scaled for measurement indices 1 and 3 before it goes
            // into the peak current calculation. Other indices use it unchanged.
            var maximum = Params.Limits.Application.Acceleration.Maximum.Value;

            if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 1)
            {
                maximum *= 0.0254;
            }
            else if (Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value == 3)
            {
                maximum *= 1d / 6d;
            }

            var gear = RepositoryFactory.GetMotorRepository().GetGearById(Params.CmmpAs.Configuration.Motor.Gear.Id.Value);
            var mountingKit = RepositoryFactory.GetMountingKitRepository().GetMountingKit(Motor, Axis, gear, Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value);

            // Counts as a special gear when an external gear is present, when the repository flags
            // the gear, or when a parallel mount has no matching mounting kit.
            var specialGear = Params.CmmpAs.Configuration.Axis.ExternalGear.Present.Value || RepositoryFactory.GetMotorRepository().IsSpecialGear(gear) || (mountingKit == null && Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value);
            var axisSetup = Params.CmmpAs.Configuration.Axis.Setup.Value;

            var ratedCurrentMotor = CurrentLimits.GetRatedCurrent(Motor, Axis, Params.FactorGroup.TriggerRatio.Value, Params.Limits.Application.Current.Minimum.Value, specialGear, Motor.RatedCurrent.Value, maxStroke, axisSetup, gear, mountingKit);

            var peakCurrentMotor = CurrentLimits.GetMaximumCurrent(Motor, Axis, Params.FactorGroup.TriggerRatio.Value, maximum, Params.Limits.Application.Current.Minimum.Value, specialGear, Motor.MaximumCurrent.Value, maxStroke, axisSetup, gear, mountingKit);

            try
            {
                // get and set rated current motor unit
                controllerFormulaSelector.Select(ratedCurrentMotor, peakCurrentMotor);

                // check of fast option possible
                var startValueCurrentCyleTime = CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125;

                // The faster cycle time is chosen only with a 16 PWM frequency and a motor cable
                // of length 25 or less.
                if (controllerFormulaSelector.PwmFrequency == 16 && cableLength <= 25)
                {
                    startValueCurrentCyleTime = CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry62;
                }

                suspendTable.SuspendVariable(Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal);
                Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.Value = startValueCurrentCyleTime;

                suspendTable.SuspendVariable(Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency);

                Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.Value = true;

                // The frequency follows the cycle time just written. Because the half-frequency
                // flag was set true just before, the next check halves it.
                var frequency = PwmFrequencyMapping.GetFrequencyFromCycleTime(Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.Value);

                if (Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.Value)
                {
                    frequency = frequency/2;
                }

                Controller.CalculateRatedCurrent(frequency);
                Controller.CalculateMaximumCurrent(frequency, 0.5);

                var currentUnitDisplayPrecision = ServiceProvider.UnitTable["Current"].DisplayPrecision;

                Params.Limits.Application.RatedCurrent.Maximum.Value = (Math.Round(Controller.RatedCurrent.Value, currentUnitDisplayPrecision));
                Params.Limits.Application.Current.Maximum.Value = (Math.Round(Controller.MaximumCurrent.Value, currentUnitDisplayPrecision));

                // Seconds to milliseconds, truncated by the int cast. Example: 2.5 gives 2500.
                Params.Limits.Application.I2TTime.Maximum.Value = (int) (controllerFormulaSelector.I2tTime*1000);

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.Current.I2TTime);
                Params.CmmpAs.Motor.Current.I2TTime.Value = Params.Limits.Application.I2TTime.Maximum.Value;
            }
            catch (NotSupportedException)
            {
                // take default parameters
                Params.Limits.Application.I2TTime.Maximum.Value = 25000;

                suspendTable.SuspendVariable(Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal);
                Params.CmmpAs.Configuration.Controller.CycleTimeCurrentNominal.Value = CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125;

                suspendTable.SuspendVariable(Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency);
                Params.CmmpAs.Controller.Settings.PowerStateOptions.HalfPowerStageFrequency.Value = false;

                suspendTable.SuspendVariable(Params.CmmpAs.Motor.Current.I2TTime);

                if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
                {
                    Params.CmmpAs.Motor.Current.I2TTime.Value = 2000d;
                }
                else
                {
                    Params.CmmpAs.Motor.Current.I2TTime.Value = 1000d;
                }
            }

            // adjust motor properties to selected controller
            var motorMaximumCurrent = Math.Min(Motor.MaximumCurrent.Value, Params.Limits.Application.Current.Maximum.Value);
            var motorRatedCurrent = Math.Min(Motor.RatedCurrent.Value, Params.Limits.Application.RatedCurrent.Maximum.Value);

            motorMaximumCurrent = CurrentLimits.GetMaximumCurrent(Motor, Axis, Params.FactorGroup.TriggerRatio.Value, maximum, Params.Limits.Application.Current.Minimum.Value, specialGear, motorMaximumCurrent, maxStroke, axisSetup, gear, mountingKit);

            motorRatedCurrent = CurrentLimits.GetRatedCurrent(Motor, Axis, Params.FactorGroup.TriggerRatio.Value, Params.Limits.Application.Current.Minimum.Value, specialGear, motorRatedCurrent, maxStroke, axisSetup, gear, mountingKit);

            if (motorRatedCurrent > motorMaximumCurrent)
            {
                motorRatedCurrent = motorMaximumCurrent;
            }

            // Keeps peak at least 0.01 above rated. Example: rated 3.0 and peak 3.0 become peak
            // 3.01.
            if (motorMaximumCurrent - motorRatedCurrent < 0.01)
            {
                motorMaximumCurrent = motorRatedCurrent + 0.01;
            }

            suspendTable.SuspendVariable(Params.CmmpAs.Motor.Current.MaximumCurrent);
            Params.CmmpAs.Motor.Current.MaximumCurrent.Value = motorMaximumCurrent;

            suspendTable.SuspendVariable(Params.CmmpAs.Motor.Current.RatedCurrent);
            Params.CmmpAs.Motor.Current.RatedCurrent.Value = motorRatedCurrent;
        }

        /// <summary>
        /// Copies pole pairs and torque constant from the motor record only when the record has
        /// them. Missing values leave the parameters unchanged.
        /// </summary>
        private void ResetMotorBaseData(SuspendedVariableTable suspendTable)
        {
            if (Motor != null)
            {
                if (Motor.PolePairs.HasValue)
                {
                    suspendTable.SuspendVariable(Params.CmmpAs.Motor.Data.PolePairs);
                    Params.CmmpAs.Motor.Data.PolePairs.Value = Motor.PolePairs.Value;
                }
                if (Motor.TorqueConstant.HasValue)
                {
                    suspendTable.SuspendVariable(Params.CmmpAs.Motor.Data.TorqueConstant);
                    Params.CmmpAs.Motor.Data.TorqueConstant.Value = Motor.TorqueConstant.Value;
                }
            }
        }

        /// <summary>
        /// Picks one delay value for both lock and unlock by motor family. EMMS motors get 150 for
        /// sizes up to 70 and 200 otherwise. MTR motors get 150 for sizes 40, 55 and 70-3S and 200
        /// otherwise. Every other family gets 150. The auto brake is switched off with a delay of
        /// 1000.
        /// </summary>
        private void ResetMotorBrake(SuspendedVariableTable suspendTable)
        {
            var motorRepository = RepositoryFactory.GetMotorRepository();
            var controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);
            var selectedMotor = (controller != null ? motorRepository.GetMotorById(controller, Params.CmmpAs.Configuration.Motor.Id.Value) : null);

            int defaultValue;
            if (Params.Runtime.Plugin.Configuration.Motor.IsEmms.Value)
            {
                if (selectedMotor != null)
                {
                    var emmsAsMatch = Match.Empty;
                    if (!string.IsNullOrEmpty(selectedMotor.IdentCode))
                    {
                        emmsAsMatch = emmsAsSizeRegex.Match(selectedMotor.IdentCode);
                    }

                    // Checking if using emms-as to set value to 150 instead of 200
                    if (emmsAsMatch.Success)
                    {
                        // Only reached when the ident code matched, so the Size group holds
                        // digits. An EMMS motor that is missing or does not match gets 200.
                        var emmsAsSize = int.Parse(emmsAsMatch.Groups["Size"].Value);

                        defaultValue = (emmsAsSize <= 70 ? 150 : 200);
                    }
                    else
                    {
                        defaultValue = 200;
                    }
                }
                else
                {
                    defaultValue = 200;
                }
            }
            else if (Params.Runtime.Plugin.Configuration.Motor.IsMtr.Value)
            {
                if (selectedMotor != null)
                {
                    switch (selectedMotor.Size)
                    {
                        case "40-3S":
                        case "55-3S":
                        case "70-3S":
                            defaultValue = 150;
                            break;
                        default:
                            defaultValue = 200;
                            break;
                    }
                }
                else
                {
                    defaultValue = 200;
                }
            }
            else if (Params.Runtime.Plugin.Configuration.Motor.IsUserDefined.Value)
            {
                defaultValue = 150;
            }
            else if (Params.Runtime.Plugin.Configuration.Motor.IsElgl.Value)
            {
                defaultValue = 150;
            }
            else
            {
                defaultValue = 150;
            }

            Params.CmmpAs.Motor.Brake.LockDelay.Value = defaultValue;
            Params.CmmpAs.Motor.Brake.UnlockDelay.Value = defaultValue;
            Params.CmmpAs.Motor.Brake.AutoBrakeEnable.Value = false;
            Params.CmmpAs.Motor.Brake.AutoBrakeActivationDelay.Value = 1000;
        }

        /// <summary>
        /// Maps the control interface to the enable logic the drive expects. Interfaces not listed,
        /// such as digital I/O, keep the DIN5-only default.
        /// </summary>
        internal void ResetInterfaceEnableLogic(SuspendedVariableTable suspendTable)
        {
            var enableLogic = CMMPASVarsT.ControllerEnableLogicEnum.OnlyDIN5;
            switch (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value)
            {
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                    enableLogic = CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndCANBus;
                    break;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP:
                    enableLogic = CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndDeviceNetOrEtherNetIp;
                    break;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet:
                    enableLogic = CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndProfibusOrPROFINET;
                    break;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485:
                    enableLogic = CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndTORNETOR;
                    break;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
                    enableLogic = CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndSERCOS;
                    break;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ModbusTCP:
                    enableLogic = CMMPASVarsT.ControllerEnableLogicEnum.DIN5AndModbusTcp;
                    break;
            }

            Params.CmmpAs.Controller.Settings.EnableLogic.EnabledBy.Value = enableLogic;
        }

        /// <summary>
        /// Writes the first FHPP request and response object with PNU 1 and index 1, and objects 1
        /// to 9 with PNU 22 and index 1. Both lists need at least ten entries.
        /// </summary>
        internal void ResetFhppEntries(SuspendedVariableTable suspendedVariableTable)
        {
            // Read Request and Response
            Params.Drives.FHPPPlusEditor.Request.FHPPObjects[0].PNU.Value = 1;
            Params.Drives.FHPPPlusEditor.Request.FHPPObjects[0].Index.Value = 1;
            Params.Drives.FHPPPlusEditor.Response.FHPPObjects[0].PNU.Value = 1;
            Params.Drives.FHPPPlusEditor.Response.FHPPObjects[0].Index.Value = 1;

            // Write Request and Response
            for (var i = 1; i < 10; i++)
            {
                Params.Drives.FHPPPlusEditor.Request.FHPPObjects[i].PNU.Value = 22;
                Params.Drives.FHPPPlusEditor.Request.FHPPObjects[i].Index.Value = 1;
                Params.Drives.FHPPPlusEditor.Response.FHPPObjects[i].PNU.Value = 22;
                Params.Drives.FHPPPlusEditor.Response.FHPPObjects[i].Index.Value = 1;
            }
        }

        /// <summary>
        /// Both analog output triggers share ResetAnalogOutputScaling and differ only in the output
        /// passed.
        /// </summary>
        internal void ResetAnalogOutput0Scaling(SuspendedVariableTable suspendTable)
        {
            ResetAnalogOutputScaling(Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput0);
        }

        internal void ResetAnalogOutput1Scaling(SuspendedVariableTable suspendTable)
        {
            ResetAnalogOutputScaling(Params.CmmpAs.Controller.IOConfiguration.AnalogOutputs.AnalogOutput1);
        }

        private void ResetPageAxisDataSafety(SuspendedVariableTable suspendTable)
        {
            Params.CmmpAs.Axis.LimitSettings.StopDecelerations.FollowingErrorSuppression.Value = false;
        }

        /// <summary>
        /// Channels 0 to 3 are checked one by one.
        /// </summary>
        private void ResetTraceConfigurationSafety(SuspendedVariableTable suspendTable)
        {
            ResetIfSafetyValue(Params.CmmpAs.TraceConfiguration.Channels[0]);
            ResetIfSafetyValue(Params.CmmpAs.TraceConfiguration.Channels[1]);
            ResetIfSafetyValue(Params.CmmpAs.TraceConfiguration.Channels[2]);
            ResetIfSafetyValue(Params.CmmpAs.TraceConfiguration.Channels[3]);
        }

        /// <summary>
        /// Outputs 1 to 3 fall back to fixed functions when they carry a safety mapping. All others
        /// fall back to Off.
        /// </summary>
        private void ResetDigitalOutputsSafety(SuspendedVariableTable suspendTable)
        {
            // These digital outputs have special types for safety controller
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput1, CMMPASVarsT.DigitalOutputMappingEnum.MotionComplete);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput2, CMMPASVarsT.DigitalOutputMappingEnum.BrakeUnlocked);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput3, CMMPASVarsT.DigitalOutputMappingEnum.FollowingError);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput010);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput011);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput012);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput013);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput014);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput015);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput016);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput017);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput020);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput021);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput022);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput023);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput024);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput025);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput026);
            ResetIfSafetyValue(Params.CmmpAs.Controller.IOConfiguration.DigitalOutputs.DigitalOutput027);
        }

        private void ResetIfSafetyValue(CMMPASVarsT.TypeDigitalOutputMappingT digitalOutputVar)
        {
            ResetIfSafetyValue(digitalOutputVar, CMMPASVarsT.DigitalOutputMappingEnum.Off);
        }

        /// <summary>
        /// Replaces the mapping only when it is one of the listed safety-related functions. Any
        /// other mapping is left as it is.
        /// </summary>
        private void ResetIfSafetyValue(CMMPASVarsT.TypeDigitalOutputMappingT digitalOutputVar, CMMPASVarsT.DigitalOutputMappingEnum digitalOutputValue)
        {
            switch (digitalOutputVar.Value)
            {
                case CMMPASVarsT.DigitalOutputMappingEnum.STOActive:
                case CMMPASVarsT.DigitalOutputMappingEnum.STORequested:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutReady:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutService:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutSfr:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutSsr:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutError:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutScv:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutWarn:
                case CMMPASVarsT.DigitalOutputMappingEnum.MovVoutPsEn:
                    digitalOutputVar.Value = digitalOutputValue;
                    break;
            }
        }

        /// <summary>
        /// Only when slot 3 does not hold the safety module are channels that trace a Mov signal
        /// switched to an inactive numeric signal with every selector zeroed. With the module
        /// present, channels stay unchanged.
        /// </summary>
        private void ResetIfSafetyValue(CMMPASVarsT.CmmpAsT.TraceConfigurationT.ChannelsT.IChannelT traceChannelVar)
        {
            if (Params.CmmpAs.Configuration.OptionSlot3.Value != CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.MovModule)
            {
                if (traceChannelVar.SignalType.Value == CMMPASVarsT.TraceSignalTypeEnum.MovNumeric ||
                    traceChannelVar.SignalType.Value == CMMPASVarsT.TraceSignalTypeEnum.MovDigital)
                {
                    traceChannelVar.SignalType.Value = CMMPASVarsT.TraceSignalTypeEnum.Numeric;
                    traceChannelVar.NumericSignal.Value = CMMPASVarsT.TraceSignalNumericEnum.Inactive;
                    traceChannelVar.DigitalSignal.Value = CMMPASVarsT.TraceSignalDigitalEnum.Inactive;
                    traceChannelVar.CommandObject.Value = 0;
                    traceChannelVar.Filter.Value = 0;
                    traceChannelVar.FsmDiagChCommandObject.Value = 0;
                    traceChannelVar.UnitType.Value = CMMPASVarsT.TraceUnitTypeEnum.Numeric;
                }
            }
        }

        /// <summary>
        /// Resets only the scaling field that matches the monitored quantity. Velocity, position,
        /// current and degree take their application minimum, Voltage takes 400, VoltageFixed takes
        /// 0, and other types write nothing.
        /// </summary>
        private void ResetAnalogOutputScaling(CMMPASVarsT.ITypeAnalogOutputT analogOutput)
        {
            var analogMonitor = analogOutput.AnalogMonitor.Value;
            var analogType = AnalogOutput.GetAnalogOutputType(analogMonitor);

            switch (analogType)
            {
                case AnalogOutput.Type.Velocity:
                    var scalingVelocityMinimum = Params.Limits.Application.AnalogOutputs.ScalingVelocity.Minimum.Value;
                    analogOutput.Scaling.Velocity.Value = Math.Round(scalingVelocityMinimum, ServiceProvider.UnitTable["Velocity"].EditPrecision);
                    break;
                case AnalogOutput.Type.Position:
                    var scalingPositionMinimum = Params.Limits.Application.AnalogOutputs.ScalingPosition.Minimum.Value;
                    analogOutput.Scaling.Position.Value = Math.Round(scalingPositionMinimum, ServiceProvider.UnitTable["Position"].EditPrecision);
                    break;
                case AnalogOutput.Type.Current:
                    var scalingCurrentMinimum = Params.Limits.Application.AnalogOutputs.ScalingCurrent.Minimum.Value;
                    analogOutput.Scaling.Current.Value = Math.Round(scalingCurrentMinimum, ServiceProvider.UnitTable["Current"].EditPrecision);
                    break;
                case AnalogOutput.Type.Degree:
                    var scalingDegreeMinimum = Params.Limits.Application.AnalogOutputs.ScalingDegree.Minimum.Value;
                    analogOutput.Scaling.Degree.Value = Math.Round(scalingDegreeMinimum, ServiceProvider.UnitTable["Degree"].EditPrecision);
                    break;
                case AnalogOutput.Type.Voltage:
                    analogOutput.Scaling.Voltage.Value = Math.Round(400d, ServiceProvider.UnitTable["Voltage"].EditPrecision);
                    break;
                case AnalogOutput.Type.VoltageFixed:
                    analogOutput.Scaling.VoltageFixed.Value = Math.Round(0d, ServiceProvider.UnitTable["Voltage"].EditPrecision);
                    break;
            }
        }


        /// <summary>
        /// Not a trigger action, so other code calls this directly. Power factor correction is set
        /// by phase count first and then forced off for intermediate-circuit coupling, so the
        /// coupling check must stay after the phase branch.
        /// </summary>
        public void ResetPageController()
        {
            Params.CmmpAs.Controller.Settings.PowerStateOptions.EnhancedSineCommutation.Value = true;
            Params.CmmpAs.Controller.Settings.PowerStateOptions.ExternalResistor.Value = false;

            if (CmmpAsLogic.IsSinglePhaseController(Params.CmmpAs.Configuration.Controller.Description.Value))
            {
                Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorCorrection.Value = true;
                // Single-phase controllers use a switching threshold of 280 and all others use
                // 500.
                Params.CmmpAs.Controller.Settings.UndervoltageDetection.SwitchingThreshold.Value = 280d;
            }
            else
            {
                Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorCorrection.Value = false;
                Params.CmmpAs.Controller.Settings.UndervoltageDetection.SwitchingThreshold.Value = 500d;
            }

            if (Params.CmmpAs.Configuration.Controller.PowerSupply.Value == CMMPASVarsT.ControllerIntermediateCircuitCouplingEnum.Yes)
            {
                // in the case IC-coupling, we have to set power factor correction to false
                Params.CmmpAs.Controller.Settings.PowerStateOptions.PowerFactorCorrection.Value = false;
            }

            ResetControllerSettingsBrakeOuput();
        }

        public void ResetControllerSettingsBrakeOuput()
        {
            Params.CmmpAs.Controller.Settings.BrakeOutput.ControlByCAMCGS3.Value = false;
            Params.CmmpAs.Controller.Settings.BrakeOutput.SuppressErrorBrake.Value = false;
        }

        private void ResetTotalLoadLimits(SuspendedVariableTable suspendTable)
        {
            // Without an axis nothing is changed; missing force values default to 50000.
            if (Axis == null)
            {
                return;
            }

            var value = (Params.CmmpAs.ApplicationData.Environment.Orientation.Value ==
                         CMMPASVarsT.ApplicationDataOrientationEnum.Vertical
                             ? Axis.UsableForce.GetValueOrDefault(50000)
                             : Axis.PermissibleForceZAxis.GetValueOrDefault(50000));

            Params.Limits.Application.Weight.Minimum.Value = 0;
            // Linear axes allow up to the axis force value; rotary axes allow up to 2147483.647.
            Params.Limits.Application.Weight.Maximum.Value = Axis.Linear ? value : 2147483.647;
        }

        /// <summary>
        /// Updates the Controller field with the data from the datamamager controller
        /// </summary>
        internal void UpdateControllerFromDataBase()
        {
            // Replaces the selector together with the controller, so ResetMotorCurrent always
            // works with a selector built for the cached controller.
            Controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);
            ControllerFormulaSelector = new ControllerFormulaSelector(Controller);
        }

        /// <summary>
        /// updates the motor field with the data from the database.
        /// </summary>
        internal void UpdateMotorDataFromDatabase()
        {
            // The motor lookup needs a controller, so a missing controller record leaves Motor
            // null.
            var motorRepository = RepositoryFactory.GetMotorRepository();
            Controller controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmpAs.Configuration.Controller.Id.Value);
            Motor = (controller != null) ? motorRepository.GetMotorById(controller, Params.CmmpAs.Configuration.Motor.Id.Value) : null;

            if (Motor != null)
            {
                // User-defined motors have their record overwritten with parameter data. That step
                // reads the Controller field, so the controller should be updated before the
                // motor.
                if (Motor.IsUserDefinedMotor)
                {
                    UpdateUserDefinedMotorData();
                }
            }
        }

        /// <summary>
        /// updates the axis field with the data from the database.
        /// </summary>
        internal void UpdateAxisDataFromDatabase()
        {
            Axis = RepositoryFactory.GetAxisRepository().GetAxisById(Params.CmmpAs.Configuration.Axis.Id.Value);

            // Missing feed constant and working stroke are filled from the current parameters,
            // which changes the Axis object that the repository returned.
            if (Axis != null && !Axis.FeedConstant.HasValue)
            {
                Axis.FeedConstant = Params.CmmpAs.Configuration.FeedConstant.Ratio.Value;
            }
               
            if (Axis != null && !Axis.WorkingStroke.HasValue)
            {
                Axis.WorkingStroke = Params.CmmpAs.Configuration.Axis.WorkingStroke.Value;
            }

            UpdateAxisDescription();
        }

        /// <summary>
        /// Builds the axis description shown to the user. Before configuration it is a Select
        /// prompt, for FHA motors and user-defined axes it is a fixed text, and for catalogue axes
        /// it comes from the repository. Unlimited, user-defined or FHA axes get a bracketed
        /// suffix.
        /// </summary>
        internal void UpdateAxisDescription()
        {
            var translateId = "CmmpAs.Managers.CmmpAsDefaultsManager.Text.Select";

            if (Params.CmmpAs.Configuration.Exists.Value)
            {
                if (Params.Runtime.Plugin.Configuration.Motor.IsFha.Value)
                {
                    translateId = "CmmpAs.Managers.CmmpAsDefaultsManager.Text.AxisTypeFHA";
                }
                else if (Params.CmmpAs.Configuration.Axis.IsUserDefined.Value)
                {
                    if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
                    {
                        translateId = "CmmpAs.Managers.CmmpAsDefaultsManager.Text.UserDefinedLinearAxis";
                    }
                    else
                    {
                        translateId = "CmmpAs.Managers.CmmpAsDefaultsManager.Text.UserDefinedRotativeAxis";
                    }
                }
                else
                {
                    translateId = RepositoryFactory.GetAxisRepository().GetAxisDescription(Params.CmmpAs.Configuration.Axis.Id.Value, Params.CmmpAs.Configuration.Axis.WorkingStroke.Value, Params.CmmpAs.Configuration.Axis.IsUnlimited.Value, ServiceProvider.UnitTable["Position"].Factor);
                }
            }

            // An id with no translation is used as the text itself, which covers repository
            // descriptions returned as plain text.
            if (ServiceProvider.TransTable.Contains(translateId))
            {
                Params.CmmpAs.Configuration.Axis.Description.Value = ServiceProvider.TransTable.Translate(translateId);
            }
            else
            {
                Params.CmmpAs.Configuration.Axis.Description.Value = translateId;
            }

            if (Params.CmmpAs.Configuration.Axis.IsUnlimited.Value || Params.CmmpAs.Configuration.Axis.IsUserDefined.Value || Params.Runtime.Plugin.Configuration.Motor.IsFha.Value)
            {
                // Example: a stroke of 500 gives a description of the form Text (500 unit), while
                // unlimited axes replace the stroke with the translated Unlimited text.
                var unbegrenzterAchsenHub = Math.Round(Params.CmmpAs.Configuration.Axis.WorkingStroke.Value, ServiceProvider.UnitTable["PositionCoarse"].DisplayPrecision);
                var addition = string.Format("{0} {1}", unbegrenzterAchsenHub, ServiceProvider.UnitTable["PositionCoarse"].TranslatedText);
                if (Params.CmmpAs.Configuration.Axis.IsUnlimited.Value)
                {
                    addition = ServiceProvider.TransTable["CmmpAs.Managers.CmmpAsDefaultsManager.Text.Unlimited"].TranslatedMsg;
                }
                Params.CmmpAs.Configuration.Axis.Description.Value = string.Format("{0} ({1})", Params.CmmpAs.Configuration.Axis.Description.Value, addition);
            }
        }

        private void UpdateTorqueFeedForwardFactorCommand(SuspendedVariableTable suspendTable)
        {
            UpdateTorqueFeedForwardFactor();
        }

        /// <summary>
        /// Recalculates the torque feed forward factor and the inertia ratio.
        /// </summary>
        public void UpdateTorqueFeedForwardFactor()
        {
            if (Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value)
            {
                // If the property configuration changing is set, this reset method should not be executed.
                return;
            }

            // Stays 1 unless the simulation below succeeds, so any skipped guard writes a factor
            // of 1.
            double torqueFeedForwardFactor = 1d;

            if (Controller != null && Motor != null && Axis != null)
            {
                Controller.SamplingTimeCurrent = Params.CmmpAs.Configuration.Controller.CycleTimeCurrent.Value;
                Controller.SamplingTimeVelocity = Params.CmmpAs.Configuration.Controller.CycleTimeVelocity.Value;
                Controller.SamplingTimePosition = Params.CmmpAs.Configuration.Controller.CycleTimePosition.Value;

                // A user-defined motor is simulated only when its parameter block is valid.
                if ((Motor.IsUserDefinedMotor == false) ||
                    (Motor.IsUserDefinedMotor && Params.CmmpAs.Configuration.UserDefinedMotor.GetVar().Valid))
                {
                    // Both motor and axis must support simulation or be user-defined.
                    if ((Motor.SimulationSupported.Value || Motor.IsUserDefinedMotor) &&
                        (Axis.SimulationSupported.Value || Axis.IsUserDefinedAxis))
                    {
                        try
                        {
                            var factory = new ClosedLoopSimulationFactory();
                            var simulationManager = factory.CreateSimulationManager(RepositoryFactory);

                            var workingStroke = Math.Round(Params.CmmpAs.Configuration.Axis.WorkingStroke.Value*Params.UnitFactorGroup.Position.Value, ServiceProvider.UnitTable["PositionCoarse"].DisplayPrecision);
                            var gearRatioInternal = Params.CmmpAs.Configuration.Motor.Gear.Factor.Quotient.Value;
                            var gearRatioExternal = Params.CmmpAs.Configuration.Axis.ExternalGear.Factor.Quotient.Value;
                            var weight = Params.CmmpAs.ApplicationData.Environment.TotalLoad.Value;
                            var parallelMount = Params.CmmpAs.Configuration.Axis.ParallelMount.Present.Value;
                            var clutch = RepositoryFactory.GetClutchRepository().GetClutch(Motor, Axis, parallelMount);
                            var axisSetup = Params.CmmpAs.Configuration.Axis.Setup.Value;
                            var connectionShaft = RepositoryFactory.GetMountingKitRepository().GetConnectionShaft(Axis);
                            var currentGear = RepositoryFactory.GetMotorRepository().GetGearByDataId(Params.CmmpAs.Configuration.Motor.Gear.Id.Value);
                            torqueFeedForwardFactor = simulationManager.GetTorqueFeedForewardFactor(Controller, Motor, clutch, Axis, workingStroke, gearRatioInternal, gearRatioExternal, weight, axisSetup, connectionShaft, currentGear);

                            // Cleared first, so an exception thrown after this point leaves it
                            // empty.
                            Params.CmmpAs.Controller.ClosedLoopSettings.InertiaRatio.Value = "";

                            // A user-defined linear axis, or a zero inertia ratio, is shown as 0
                            // with one decimal. Otherwise the simulated ratio is shown with one
                            // decimal, so 2.345 becomes 2.3.
                            if ((!Params.CmmpAs.Configuration.Axis.IsUserDefined.Value ||
                                 !Params.CmmpAs.Configuration.Axis.IsLinear.Value) &&
                                simulationManager.InertiaRatio != 0)
                            {
                                Params.CmmpAs.Controller.ClosedLoopSettings.InertiaRatio.Value = string.Format("{0:F1}", simulationManager.InertiaRatio);
                            }
                            else
                            {
                                Params.CmmpAs.Controller.ClosedLoopSettings.InertiaRatio.Value = string.Format("{0:F1}", 0);
                            }
                        }
                        catch (Exception x)
                        {
                            // Errors only reach the output window. The factor keeps its value at
                            // the moment of failure, which is 1 if the simulation call itself
                            // threw.
                            plugin.AddItemToOutputWindow(COutputWindowMessage.eMessageType.Error, x.Message);
                        }
                    }
                }
            }

            Params.FactorGroup.TorqueFeedForeward.Value = torqueFeedForwardFactor;
        }

        /// <summary>
        /// Overwrites the cached motor record with the user-defined motor parameters. It also
        /// derives maximum acceleration, a voltage-based velocity cap and the encoder computing
        /// time. Nothing is written back to the parameters.
        /// </summary>
        public void UpdateUserDefinedMotorData()
        {
            if (Motor != null)
            {
                Motor.MotorType = MotorType.SlottedServoMotor;
                Motor.Name = Params.CmmpAs.Configuration.UserDefinedMotor.MotorName.Value;
                Motor.MaximumRotationSpeed = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.VelocityLimit.Value;
                Motor.MaximumCurrent = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumCurrent.Value;
                Motor.RatedCurrent = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RatedCurrent.Value;
                Motor.MaximumTorque = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.Value;
                Motor.TorqueConstant = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.TorqueConstant.Value;
                Motor.MotorInductor = (Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorInductance.Value/1000); // we need H instead mH!
                Motor.MotorResistor = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MotorResistance.Value;
                Motor.EMKConstant = 0;
                Motor.PolePairs = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.PolePairs.Value;
                Motor.RotorMomentOfInertia = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.RotorMomentOfInertia.Value;

                var userMotorMaximumTorque = Params.CmmpAs.Configuration.UserDefinedMotor.MotorData.MaximumTorque.Value;
                // Dividing by 10000 converts the entered inertia before the acceleration formula.
                // Example: torque 2 and inertia 1 give 60 × 2 / 0.0001 / (2π) ≈ 190986.
                var userRotorMomentOfInertia = Motor.RotorMomentOfInertia/10000;
                Motor.MaximumAcceleration = (60*userMotorMaximumTorque/userRotorMomentOfInertia)/(2*Math.PI);


                // With no controller, the cap is double.MaxValue, so the maximum velocity equals
                // the entered rotation speed limit.
                var maximumCurrent = (double?) double.MaxValue;

                if (Controller != null)
                {
                    // Velocity cap from half the efficiency-weighted load voltage over the torque
                    // constant. Example: efficiency 1, voltage 320 and torque constant 1 give
                    // about 3241.
                    maximumCurrent = ((Controller.EfficiencyLoadVoltage/2) * Controller.LoadVoltage) * 60 * Math.Sqrt(2) * 1.5 / (2 * Math.PI * Motor.TorqueConstant);
                }

                Motor.MaximumVelocity = Math.Min(maximumCurrent.Value, Motor.MaximumRotationSpeed.Value);

                // Analog encoders take 0, resolvers take 250e-6 and every other type takes 60e-6.
                switch (Params.CmmpAs.Configuration.UserDefinedMotor.MeasuringSystem.EncoderType.Value)
                {
                    case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Analogue:
                        Motor.ComputingTimeMeasuringSystem = 0;
                        break;
                    case CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Resolver:
                        Motor.ComputingTimeMeasuringSystem = 250e-6;
                        break;
                    default:
                        Motor.ComputingTimeMeasuringSystem = 60e-6;
                        break;
                }
            }
        }
    }
    // ReSharper restore RedundantDelegateCreation
}
