/*
 * Keeps one drive axis's parameter set consistent while its motor, axis, homing, operation-mode,
 * factor and message settings are edited. Initialize subscribes handlers to many parameter change
 * events and registers two command handlers; each handler recomputes derived parameters or
 * broadcasts named reset commands, suffixed with the axis index, through the data manager, and
 * Dispose removes the same subscriptions. On a fresh configuration Initialize also seeds defaults
 * and runs a fixed sequence of resets before the common finishing steps. The upload, download and
 * sync hooks convert between the device's packed error bit fields and raw analog scaling values
 * and the per-message reactions and display values the editor shows. Simulation builds a
 * closed-loop calculation from the controller, Motor, Axis and clutch records and writes the
 * resulting controller gains after clamping them to the configured limits.
 */
#region

using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.ClosedLoopSimulation;
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ExtensionMethods;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// Lifecycle: construct with the plugin, call Initialize once to load database records and hook
    /// events, and call Dispose to unhook them. Every parameter access goes through the plugin's
    /// data manager at call time, so Dispose must run while the same global variables are still
    /// attached, or the handlers stay subscribed to the old tree.
    /// </summary>
    public class AxisDataManager : IDisposable
    {
        #region Members

        /// <summary>
        /// Set to 0 in the constructor and never changed. SendResetCommand appends it to every
        /// command name, so "ResetLimits" is sent as "ResetLimits0". MapDeviceValuesToErrorBitfield
        /// receives this value as its index, and index 0 is the case in which master-only messages
        /// are decoded too.
        /// </summary>
        private readonly int _axisIndex;
        private readonly CmmxBasePlugIn _plugin;
        /// <summary>
        /// ResetAxisData sets this to true while it runs and restores the previous value
        /// afterwards. The reset commands it sends may change TotalLoad, and
        /// TotalLoadDisplayValueValueChanged skips its confirmation dialog while the flag is set.
        /// Saving and restoring the old value keeps an outer caller's setting intact if the calls
        /// nest.
        /// </summary>
        private bool _hideTotalLoadMessage;
        /// <summary>
        /// Written by AxisValueChanging before the axis Id changes and read by AxisValueChanged
        /// after the change. It decides whether ResetAxisData also resets the direct mode, jog mode
        /// and analog interface pages. It defaults to true whenever either axis record cannot be
        /// found.
        /// </summary>
        private bool _axisResetNecessary;

        #endregion // Members

        #region Constructor/Destructor

        /// <summary>
        /// Only stores the plugin. No parameter is read or subscribed here, so nothing reacts to
        /// parameter changes until Initialize runs.
        /// </summary>
        public AxisDataManager(CmmxBasePlugIn plugin)
        {
            _plugin = plugin;
            _axisIndex = 0;
        }

        #endregion // Constructor/Destructor

        #region Properties

        /// <summary>
        /// Motor record looked up by the configured motor Id. UpdateMotorDataFromDatabase leaves it
        /// unchanged when the data manager has no controller, so it can be null or stale until a
        /// controller exists. SimulateWorker dereferences it without a null check.
        /// </summary>
        public Motor Motor
        {
            get;
            set;
        }

        /// <summary>
        /// Axis record looked up by the configured axis Id, or null when the repository has none.
        /// UpdateSystemOfMeasurementIndex treats a null Axis like a linear axis. SimulateWorker and
        /// the description logic read its fields.
        /// </summary>
        public Axis Axis
        {
            get;
            set;
        }

        /// <summary>
        /// Read from the runtime configuration on every access, so it always reflects the current
        /// choice. Many handlers call ResetPages only while this is true. Initialize sets it to
        /// true for a new configuration, and UpdateSystemOfMeasurement clears it for certain index
        /// changes.
        /// </summary>
        protected Boolean UserWantsToReset
        {
            get
            {
                return Params.Runtime.Plugin.Configuration.UserWantsToReset.Value;
            }
        }

        /// <summary>
        /// Also read fresh on each access. When it is true, handlers that change the axis, motor,
        /// homing or operation modes additionally send "ResetPositionSetTable".
        /// </summary>
        protected Boolean UserWantsToDeletePositionTable
        {
            get
            {
                return Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value;
            }
        }

        /// <summary>
        /// Hard cast of the plugin's data manager; any other data manager type throws
        /// InvalidCastException at the first access.
        /// </summary>
        private CmmxBaseDataManager DataManager
        {
            get
            {
                return (CmmxBaseDataManager)_plugin.DataManager;
            }
        }

        private RepositoryFactory RepositoryFactory
        {
            get
            {
                return DataManager.RepositoryFactory;
            }
        }

        /// <summary>
        /// Typed view of the plugin's global variables, evaluated again on every access. Nearly
        /// every method reads and writes the live parameter tree through this property.
        /// </summary>
        private ICMMXBaseVarsT Params
        {
            get
            {
                return (ICMMXBaseVarsT)_plugin.DataManager.GlobalVariables;
            }
        }

        /// <summary>
        /// Each read calls GetGlobalVariablesClone again. BeforeSync and UpdateCloneRecalculations
        /// pass what it returns to the same mapping routines used for the live parameters, so the
        /// sync comparison works on derived values computed the same way.
        /// </summary>
        private ICMMXBaseVarsT ParamsClone
        {
            get
            {
                return ((CmmxBaseDataManager)_plugin.DataManager).GetGlobalVariablesClone();
            }
        }

        /// <summary>
        /// Translation table cast to its concrete type, so the Force, Torque, message-box and
        /// trace-signal keys can be accessed as typed members.
        /// </summary>
        private CMMXBaseTranslationTable Translations
        {
            get
            {
                return (CMMXBaseTranslationTable)_plugin.DataManager.TransTable;
            }
        }

        #endregion

        // Properties

        #region Methods

        #region Public methods

        /// <summary>
        /// Maps homing destinaion and direction into a single method value used in the device
        /// </summary>
        /// <param name="destination">Destination</param>
        /// <param name="direction">Direction</param>
        /// <returns>Mapped value</returns>
        public static CMMXBaseVarsT.AxisHomingMethodEnum MapHomingMethod(CMMXBaseVarsT.AxisHomingDestinationEnum destination, CMMXBaseVarsT.AxisHomingDirectionEnum direction)
        {
            // Fallback used only when destination matches none of the six cases below, for example
            // an out-of-range enum value.
            CMMXBaseVarsT.AxisHomingMethodEnum method = CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative;

            // Each destination except ActualPosition splits into a Negative or Positive method by
            // direction. For example, Block with Positive gives BlockPositive and ZeroPulse with
            // Negative gives ZeroPulseNegative. ActualPosition ignores direction entirely.
            switch (destination)
            {
                case CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitch:
                    method = (direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative) ? CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative : CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchPositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.Block:
                    method = (direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative) ? CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative : CMMXBaseVarsT.AxisHomingMethodEnum.BlockPositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.ActualPosition:
                    method = CMMXBaseVarsT.AxisHomingMethodEnum.ActualPosition;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitchWithZeroPulse:
                    method = (direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative) ? CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative : CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.BlockWithZeroPulse:
                    method = (direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative) ? CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative : CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.ZeroPulse:
                    method = (direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative) ? CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative : CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulsePositive;
                    break;
            }

            return method;
        }

        /// <summary>
        /// Maps a homing method value used in the device to a destination
        /// </summary>
        /// <param name="method">Method</param>
        /// <returns>Mapped value</returns>
        public static CMMXBaseVarsT.AxisHomingDestinationEnum MapHomingDestination(CMMXBaseVarsT.AxisHomingMethodEnum method)
        {
            // Inverse of MapHomingMethod for the destination part: both directional variants
            // collapse onto one destination. The default branch covers ActualPosition and any
            // unknown value. For each of the six destinations,
            // MapHomingDestination(MapHomingMethod(d, x)) returns d for either direction x.
            switch (method)
            {
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchPositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitch;
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockPositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.Block;
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitchWithZeroPulse;
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.BlockWithZeroPulse;
                case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulsePositive:
                case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.ZeroPulse;
                default:
                    return CMMXBaseVarsT.AxisHomingDestinationEnum.ActualPosition;
            }
        }

        /// <summary>
        /// Maps a homing method value used in the device to a direction
        /// </summary>
        /// <param name="method">Method</param>
        /// <returns>Mapped value</returns>
        public static CMMXBaseVarsT.AxisHomingDirectionEnum MapHomingDirection(CMMXBaseVarsT.AxisHomingMethodEnum method)
        {
            // ActualPosition is grouped with the Negative methods. Because MapHomingMethod ignores
            // direction for ActualPosition, reading Negative back still maps to the same method.
            // Every method not listed here, meaning the five Positive variants, returns Positive.
            switch (method)
            {
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative:
                case CMMXBaseVarsT.AxisHomingMethodEnum.ActualPosition:
                    return CMMXBaseVarsT.AxisHomingDirectionEnum.Negative;
                default:
                    return CMMXBaseVarsT.AxisHomingDirectionEnum.Positive;
            }
        }

        /// <summary>
        /// virgin is true for a newly created configuration. The order matters. Factor group values
        /// are derived first, defaults are seeded with events suspended, handlers and commands are
        /// hooked, and database records are loaded. A new configuration then runs its reset
        /// sequence, and both paths finish with the unit index, trace lists and message list.
        /// </summary>
        public void Initialize(Boolean virgin)
        {
            UpdateFactorGroup();
            if (virgin)
            {
                // AskUser is one of the conditions TotalLoadDisplayValueValueChanged checks before
                // showing its dialog. Keeping it false while defaults are written means those
                // writes raise no prompt; it is set back to true afterwards.
                Params.Cmmx.Axis.Configuration.AskUser.Value = false;
                // Value-changed events are suspended while default motor and axis values are
                // written, then resumed with false.
                _plugin.DataManager.GlobalVariables.SuspendValueChangedEvents();
                SetDefaultMotor();
                SetDefaultAxis();
                _plugin.DataManager.GlobalVariables.ResumeValueChangedEvents(false);
                Params.Cmmx.Axis.Configuration.AskUser.Value = true;
                // Both IsConfigured flags start as false on a new configuration, so the motor and
                // axis still count as not yet chosen.
                Params.Cmmx.Axis.Configuration.Motor.IsConfigured.Value = false;
                Params.Cmmx.Axis.Configuration.Axis.IsConfigured.Value = false;
            }
            // Every subscription added here has a matching removal in Dispose. A handler added to
            // this list must also be removed there, or it keeps firing after disposal.
            Params.Cmmx.Axis.SystemOfMeasurement.Index.ValueChanged += SystemOfMeasurementIndexValueChanged;
            Params.Cmmx.Axis.FactorGroup.Ratio.ValueChanged += RatioValueChanged;
            // ---------
            Params.Cmmx.Axis.Configuration.Motor.Id.ValueChanged += MotorValueChanged;
            Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.ValueChanged += BrakeInstalledValueChanged;
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.ValueChanged += EncoderInstalledValueChanged;
            Params.Cmmx.Axis.Configuration.Motor.Gear.GetVar().ValueChanged += MotorGearValueChanged;
            // ---------
            Params.Cmmx.Axis.Configuration.Axis.Id.ValueChanging += AxisValueChanging;
            Params.Cmmx.Axis.Configuration.Axis.Id.ValueChanged += AxisValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.ValueChanged += WorkingStrokeValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.ValueChanged += AxisUnlimitedValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.IsLinear.ValueChanged += AxisLinearValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.ExternalGear.GetVar().ValueChanged += ExternalGearValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.ParallelMount.ValueChanged += ParallelMountValueChanged;
            // FeedConstant.Ratio also gets FeedConstantValueChanged further down, so one change
            // both resets axis data and recalculates the interface factors.
            Params.Cmmx.Axis.Configuration.Axis.FeedConstant.Ratio.ValueChanged += FeedConstantRatioValueChanged;
            // ---------
            Params.Cmmx.Axis.Homing.Direction.ValueChanged += HomingDirectionValueChanged;
            Params.Cmmx.Axis.Homing.Destination.ValueChanged += HomingDestinationValueChanged;
            // ---------
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterfaceValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged += ProfileTorqueModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged += ProfileVelocityModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used.ValueChanged += HomingModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.ValueChanged += FlyingMeasureUsedValueChanged;
            Params.Cmmx.Configuration.Controller.LoadVoltage.ValueChanged += LoadVoltageValueChanged;
            // EncoderSyncMode.Used and EncoderSyncVariants share one handler, because both lead to
            // the same page reset.
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.ValueChanged += EncoderSyncModeValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.ValueChanged += EncoderSyncModeValueChanged;
            Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad.ValueChanged += TotalLoadDisplayValueValueChanged;
            // ---------
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.ValueChanged += AnalogOutputFunctionValueChanged;
            // ---------
            Params.Cmmx.Axis.Controller.Interface.Factors.Enabled.ValueChanged += FactorsEnabledValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.Unit.ValueChanged += FactorsUnitValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.ExponentPosition.ValueChanged += FactorsExponentPositionValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.ExponentVelocity.ValueChanged += FactorsExponentVelocityValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.ExponentAcceleration.ValueChanged += FactorsExponentAccelerationValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.Gear.Ratio.ValueChanged += FactorsGearValueChanged;
            // ---------
            Params.Cmmx.Axis.Configuration.Axis.FeedConstant.Ratio.ValueChanged += FeedConstantValueChanged;
            Params.Cmmx.Axis.Controller.PositionTable.GetVar().ValueChanged += PositionTableValueChanged;
            Params.Cmmx.Axis.Motor.Current.RatedCurrent.ValueChanged += RatedCurrentValueChanged;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.ValueChanged += DefaultsVelocityValueChanged;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.ValueChanged += DefaultsAccelerationValueChanged;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage.ValueChanged += DefaultsJerkValueChanged;
            // ---
            Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().ValueChanged += PositionListValueChanged;
            Params.Cmmx.Axis.Plugin.PositionListIndex.ValueChanged += PositionListIndexValueChanged;
            Params.Cmmx.Axis.TestMode.Data.DelayTime.ValidChanged += TestModeDelayTimeValidChanged;
            // ---------
            Params.System.CurrentLanguageIndex.ValueChanged += CurrentLanguageIndex_ValueChanged;
            // Registered under "ResetPages0" because the axis index is appended.
            // UpdateAxisDescription is registered without a suffix. Dispose unregisters both under
            // the same names.
            DataManager.RegCommandHandler("ResetPages" + _axisIndex, ResetPages);
            DataManager.RegCommandHandler("UpdateAxisDescription", UpdateAxisDescription);

            // Motor and Axis are loaded before the reset sequence because the reset commands and
            // UpdateSystemOfMeasurementIndex below read these records.
            UpdateMotorDataFromDatabase();
            UpdateAxisDataFromDatabase();
            if (virgin)
            {
                // copy %UNIT% to %UNIT%_inuse values, to prevent message on first connection
                Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value = (CMMXBaseVarsT.UnitTypeLinearEnum)Params.System.SystemOfMeasurementIndex.Value.IntValue;
                // user wants to reset pages on new configuration
                Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = true;
                // user wants to delete position table
                Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                // The device instance name is cut to at most 8 characters before it is used as the
                // memory-card file name. For example, "ConveyorAxis01" becomes "Conveyor", and a
                // 5-character name is kept whole.
                string name = Params.System.DeviceInstanceName.Value.StringValue;
                if (name.Length > 8) name = name.Substring(0, 8);
                Params.Runtime.Plugin.MemoryCard.FileNameCurrent.Value = name;
                Params.Runtime.Plugin.MemoryCard.FileNameNew.Value = name;

                // update controller and motor
                UpdateMotorDataFromDatabase();
                // update motor
                SendResetCommand("ResetMotorBaseData");
                SendResetCommand("ResetMotorCurrent");
                SendResetCommand("ResetPageMotorEncoder");
                // update application data
                // operation modes
                UpdateOperationModesEnabled();

                // software limits
                SendResetCommand("ResetSoftwareLimits");

                // update system of measurement index
                UpdateSystemOfMeasurementIndex();

                // update axis
                UpdateAxisDataFromDatabase();
                // update closed loop settings
                SendResetCommand("ResetClosedLoopSettingsDefaults");
                SendResetCommand("ResetLimits");
                // Resets the application data page and the axis limit page, then forces inverse
                // polarity if the axis is mounted in parallel.
                ResetApplicationData();

                // page axis - homing
                SendResetCommand("ResetPageHoming");

                // update defaults
                SendResetCommand("ResetDefaults");

                // ResetPages ends by setting AskUser to false again, so later automatic total-load
                // updates raise no dialog until something sets AskUser back to true.
                ResetPages();

                SendResetCommand("ResetPositionSetTable");
                ((CmmxBaseDefaultsManager)_plugin.DefaultsManager).UpdateInertiaRatio(_axisIndex);

                // explicitly set initial values for params which
                // are not used by skeleton
                for (int i = 0; i < Params.GetVariables().Count; ++i)
                {
                    Params.GetVariables()[i].Validate();
                }
                // Recomputed last, so the homing method matches the destination and direction
                // after the homing page reset.
                UpdateHomingMethod();
            }
            else
            {
                // An existing configuration keeps its stored values, and only the enabled state of
                // the operation modes is recomputed from the current control interface.
                UpdateOperationModesEnabled();
            }
            // Runs on both paths so that the unit index matches the linear or rotary Axis record
            // loaded above.
            UpdateSystemOfMeasurementIndex();
            UpdateTraceComboBoxes();
            // InitMessages must run before AddLinkedRootChangedEvents, because the latter finds
            // the entries for error codes 400 and 430 that InitMessages creates or refreshes.
            InitMessages();
            AddLinkedRootChangedEvents();
        }

        /// <summary>
        /// Removes exactly the subscriptions and command handlers Initialize added, in the same
        /// grouping. The linked-root handlers are found again by error code, so entries whose
        /// ErrorCode changed in between would keep their handler.
        /// </summary>
        public void Dispose()
        {
            Params.Cmmx.Axis.SystemOfMeasurement.Index.ValueChanged -= SystemOfMeasurementIndexValueChanged;
            Params.Cmmx.Axis.FactorGroup.Ratio.ValueChanged -= RatioValueChanged;
            // ---------
            Params.Cmmx.Axis.Configuration.Motor.Id.ValueChanged -= MotorValueChanged;
            Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.ValueChanged -= BrakeInstalledValueChanged;
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.ValueChanged -= EncoderInstalledValueChanged;
            Params.Cmmx.Axis.Configuration.Motor.Gear.GetVar().ValueChanged -= MotorGearValueChanged;
            // ---------
            Params.Cmmx.Axis.Configuration.Axis.Id.ValueChanging -= AxisValueChanging;
            Params.Cmmx.Axis.Configuration.Axis.Id.ValueChanged -= AxisValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.ValueChanged -= WorkingStrokeValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.ValueChanged -= AxisUnlimitedValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.IsLinear.ValueChanged -= AxisLinearValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.ExternalGear.GetVar().ValueChanged -= ExternalGearValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.ParallelMount.ValueChanged -= ParallelMountValueChanged;
            Params.Cmmx.Axis.Configuration.Axis.FeedConstant.Ratio.ValueChanged -= FeedConstantRatioValueChanged;
            // ---------
            Params.Cmmx.Axis.Homing.Direction.ValueChanged -= HomingDirectionValueChanged;
            Params.Cmmx.Axis.Homing.Destination.ValueChanged -= HomingDestinationValueChanged;
            // ---------
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterfaceValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.ValueChanged -= ProfileTorqueModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.ValueChanged -= ProfileVelocityModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used.ValueChanged -= HomingModeUsedValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.ValueChanged -= FlyingMeasureUsedValueChanged;
            Params.Cmmx.Configuration.Controller.LoadVoltage.ValueChanged -= LoadVoltageValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.ValueChanged -= EncoderSyncModeValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.ValueChanged -= EncoderSyncModeValueChanged;
            Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad.ValueChanged -= TotalLoadDisplayValueValueChanged;
            // ---------
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.ValueChanged -= AnalogOutputFunctionValueChanged;
            // ---------
            Params.Cmmx.Axis.Controller.Interface.Factors.Enabled.ValueChanged -= FactorsEnabledValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.Unit.ValueChanged -= FactorsUnitValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.ExponentPosition.ValueChanged -= FactorsExponentPositionValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.ExponentVelocity.ValueChanged -= FactorsExponentVelocityValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.ExponentAcceleration.ValueChanged -= FactorsExponentAccelerationValueChanged;
            Params.Cmmx.Axis.Controller.Interface.Factors.Gear.Ratio.ValueChanged -= FactorsGearValueChanged;
            // ---------
            Params.Cmmx.Axis.Configuration.Axis.FeedConstant.Ratio.ValueChanged -= FeedConstantValueChanged;
            Params.Cmmx.Axis.Controller.PositionTable.GetVar().ValueChanged -= PositionTableValueChanged;
            Params.Cmmx.Axis.Motor.Current.RatedCurrent.ValueChanged -= RatedCurrentValueChanged;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.ValueChanged -= DefaultsVelocityValueChanged;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.ValueChanged -= DefaultsAccelerationValueChanged;
            Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage.ValueChanged -= DefaultsJerkValueChanged;
            Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().ValueChanged -= PositionListValueChanged;
            Params.Cmmx.Axis.Plugin.PositionListIndex.ValueChanged -= PositionListIndexValueChanged;
            Params.Cmmx.Axis.TestMode.Data.DelayTime.ValidChanged -= TestModeDelayTimeValidChanged;
            // ---------
            Params.System.CurrentLanguageIndex.ValueChanged -= CurrentLanguageIndex_ValueChanged;
            DataManager.UnregCommandHandler("ResetPages" + _axisIndex, ResetPages);
            DataManager.UnregCommandHandler("UpdateAxisDescription", UpdateAxisDescription);
            RemoveLinkedRootChangedEvents();
        }

        /// <summary>
        /// Broadcasts the page reset commands in a fixed order, each suffixed with the axis index.
        /// It also runs as the handler for the "ResetPages" command. Because it ends with AskUser
        /// set to false, later total-load changes are applied without a confirmation dialog.
        /// </summary>
        public void ResetPages()
        {
            SendResetCommand("ResetMotorCurrent");
            SendResetCommand("ResetPageMotorEncoder");
            SendResetCommand("ResetUndervoltageLevel");
            SendResetCommand("ResetPageMotorResonanceFilter");
            SendResetCommand("ResetPageMotorBrake");
            SendResetCommand("ResetPageHoming");
            SendResetCommand("ResetPageMeasure");
            SendResetCommand("ResetPageInterfaceSetpointSelection");
            SendResetCommand("ResetPageInterfaceDigital");
            SendResetCommand("ResetPageInterfaceDigitalOptionCard");
            SendResetCommand("ResetPageInterfaceAnalog");
            SendResetCommand("ResetPageInterfaceFieldbus");
            SendResetCommand("ResetPageDirectMode");
            SendResetCommand("ResetPageJogMode");
            SendResetCommand("ResetClosedLoopSettings");
            SendResetCommand("ResetSoftwareLimits");
            SendResetCommand("ResetMessages");

            Params.Cmmx.Axis.Configuration.AskUser.Value = false;
        }

        /// <summary>
        /// Picks the force texts for a linear axis and the torque texts otherwise. It is called
        /// when IsLinear changes and when the UI language changes, so the labels follow both the
        /// axis type and the language.
        /// </summary>
        public void UpdateForceTorque()
        {
            if (Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value)
            {
                Params.Runtime.ForceTorque.Value = Translations.Force.TranslatedMsg;
                Params.Runtime.ForceTorqueLowerCase.Value = Translations.ForceLowerCase.TranslatedMsg;
                Params.Runtime.ForceTorquePlural.Value = Translations.Force.TranslatedMsg;
            }
            else
            {
                Params.Runtime.ForceTorque.Value = Translations.Torque.TranslatedMsg;
                Params.Runtime.ForceTorqueLowerCase.Value = Translations.TorqueLowerCase.TranslatedMsg;
                Params.Runtime.ForceTorquePlural.Value = Translations.TorquePlural.TranslatedMsg;
            }
        }

        #endregion

        #region Statics

        /// <summary>
        /// Fills a hidden position-table row with starter values the first time a cell in it is
        /// edited, and makes the row visible. The column being edited is skipped, so the user's
        /// entry is not overwritten: column 2 guards Position, 3 Profile, 4 the course program
        /// command and 5 the course program position. Rows that are already visible are left
        /// untouched. A null serviceProvider throws ArgumentNullException.
        /// </summary>
        internal static void SetDefaultsForRowIfRequired(IEditorServiceProvider serviceProvider, int axisIndex, int row, int column)
        {
            if (serviceProvider == null)
            {
                throw new ArgumentNullException("serviceProvider");
            }
            // if entry is not displayed, load some default values
            if (!ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].DisplayEnable.Value)
            {
                ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].DisplayEnable.Value = true;
                if (column != 2)
                {
                    // Position starts at the negative software limit only if that limit is above
                    // zero, otherwise at 0.0. For example, a limit of 12.5 gives 12.5, while a
                    // limit of -10 gives 0.0.
                    double res = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Measure.SoftwareLimitNegative.Value;
                    if (res > 0)
                    {
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].Position.Value = res;
                    }
                    else
                    {
                        ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].Position.Value = 0.0;
                    }
                }
                if (column != 3)
                {
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].Profile.Value = CMMXBaseVarsT.SelectedProfileEnum.Entry0;
                }
                if (column != 4)
                {
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].CourseProgramCommand.Value = CMMXBaseVarsT.CourseProgramCommandEnum.EndOfProgram;
                }
                if (column != 5)
                {
                    // The course program position defaults to the row after next, counting from 1.
                    // Row 5 gives 7. Row 61 gives 63, the largest kept value, and row 62 gives 64,
                    // which exceeds 63 and wraps to 1.
                    int confEntryValue = 2 + row;
                    if (confEntryValue > 63)
                    {
                        confEntryValue = 1;
                    }
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[row].CourseProgramPosition.Value = confEntryValue;
                }
            }
        }

        /// <summary>
        /// Puts every field of one position-table entry back to its blank state and hides it
        /// through DisplayEnable false. The entry index is used without bounds checking.
        /// </summary>
        internal static void ClearPositionTableEntry(IEditorServiceProvider serviceProvider, int axisIndex, int entry)
        {
            CMMXBaseVarsT.IPositionListItemT posEntry = ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Controller.PositionTable.PositionList[entry];
            posEntry.CourseProgramCommand.Value = CMMXBaseVarsT.CourseProgramCommandEnum.EndOfProgram;
            posEntry.Profile.Value = CMMXBaseVarsT.SelectedProfileEnum.Entry0;
            posEntry.CourseProgramNext.Value = CMMXBaseVarsT.CourseProgramNextEnum.Entry1;
            posEntry.CourseProgramPosition.Value = 1;
            posEntry.DisplayEnable.Value = false;
            posEntry.Mode.Value = CMMXBaseVarsT.PositioningModeEnum.Absolute;
            posEntry.Position.Value = 0.0;
            posEntry.Comment.Value = string.Empty;
        }

        #endregion // Statics

        #region Internal methods

        /// <summary>
        /// Automatic simulation, triggered after a confirmed total-load change. It returns at once
        /// while a simulation is pending or while any of the controller, motor or axis default data
        /// is missing. Unlike Simulate, it first sets the adjustment value to 50. It treats a
        /// simulation error like invalid data, and it shows the unsupported-configuration message
        /// only while BeforeResetUnsupported is false.
        /// </summary>
        internal void SimulateSilently()
        {
            if (Params.Runtime.Plugin.Configuration.SimulationPending.Value)
            {
                return;
            }

            var defaultManager = (CmmxBaseDefaultsManager)_plugin.DefaultsManager;
            if (defaultManager.CurrentControllerData == null ||
                defaultManager.GetCurrentMotorData(_axisIndex) == null ||
                defaultManager.GetCurrentAxisData(_axisIndex) == null) return;

            if (Params.Cmmx.Axis.Configuration.Axis.IsSimulationSupported.Value)
            {
                // default 50;
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.AdjustmentValue.Value = 50;

                // Maps the simulation outcome to the closed-loop condition and edit mode. Ok marks
                // the values as calculated, unsupported configuration and a missing clutch mark
                // them as unsupported, and invalid data or a simulation error mark them as
                // invalid.
                switch (DoSimulate())
                {
                    case SimulationArgs.SimulationResult.Ok:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.CalculatedValues;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.CalculatedValues;
                        break;
                    case SimulationArgs.SimulationResult.UnsupportedConfiguration:
                    case SimulationArgs.SimulationResult.ClutchNotFound:
                        // The information dialog needs both BeforeResetUnsupported to be false and
                        // an active GUI. The flag is cleared right afterwards in either case.
                        if (!Params.Cmmx.Axis.Controller.ClosedLoopSettings.BeforeResetUnsupported.Value && _plugin.GuiActivated)
                        {
                            _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogSimulationIdealized.ID, Translations.MessageDialogSimulationUnsupportedTitle.ID, MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Information);
                        }
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.BeforeResetUnsupported.Value = false;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UnsupportedValues;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.UnsupportedValues;
                        break;
                    case SimulationArgs.SimulationResult.InvalidData:
                    case SimulationArgs.SimulationResult.Simulationerror:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.InvalidValues;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.InvalidValues;
                        if (_plugin.GuiActivated)
                        {
                            _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogSimulationInvalid.ID, Translations.MessageDialogSimulationInvalidTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// User-requested simulation. It neither checks for a pending simulation nor resets the
        /// adjustment value, so the current adjustment is used. Here a simulation error marks the
        /// values as unsupported with a warning dialog. When the axis does not support simulation
        /// at all, only an information dialog is shown and the closed-loop values stay unchanged.
        /// </summary>
        internal void Simulate()
        {
            if (Params.Cmmx.Axis.Configuration.Axis.IsSimulationSupported.Value)
            {
                switch (DoSimulate())
                {
                    case SimulationArgs.SimulationResult.Ok:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.CalculatedValues;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.CalculatedValues;
                        break;
                    case SimulationArgs.SimulationResult.InvalidData:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.InvalidValues;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.InvalidValues;
                        if (_plugin.GuiActivated)
                        {
                            _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogSimulationInvalid.ID, Translations.MessageDialogSimulationInvalidTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    case SimulationArgs.SimulationResult.UnsupportedConfiguration:
                    case SimulationArgs.SimulationResult.ClutchNotFound:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UnsupportedValues;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.UnsupportedValues;
                        if (_plugin.GuiActivated)
                        {
                            _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogSimulationIdealized.ID, Translations.MessageDialogSimulationUnsupportedTitle.ID, MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Information);
                        }
                        break;
                    case SimulationArgs.SimulationResult.Simulationerror:
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.UnsupportedValues;
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.UnsupportedValues;
                        if (_plugin.GuiActivated)
                        {
                            _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogSimulationUnsupported.ID, Translations.MessageDialogSimulationUnsupportedTitle.ID, MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning);
                        }
                        break;
                }
            }
            else
            {
                if (_plugin.GuiActivated)
                {
                    _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogSimulationUnsupported.ID, Translations.MessageDialogSimulationUnsupportedTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Order after an upload: comment texts are cleared in both tables, the uploaded software
        /// limits are copied into their Valid counterparts, the raw analog scaling is converted to
        /// a display value, and the error bit fields are decoded into per-message reactions.
        /// Defaults are reset only after the uploaded values are in place, and finally the table is
        /// marked unmodified and the edit mode set to uploaded.
        /// </summary>
        internal void AfterUpload()
        {
            UpdatePositionTableEntries(true);
            UpdateValidSoftwareLimits();
            UpdateAnalogOutputScaling(Params);
            UpdateProfileTableEntries(true);
            MapDeviceValuesToErrorBitfield(Params, _axisIndex);
            SendResetCommand("ResetDefaults");
            Params.Cmmx.Axis.Controller.PositionTable.PositionTableModified.Value = false;
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.UploadedValues;
        }

        /// <summary>
        /// Converts the editable values back into their device forms, the raw analog scaling value
        /// and the four error bit fields, so they are current before transfer. It always returns
        /// true, so it never blocks the download.
        /// </summary>
        internal Boolean BeforeDownload()
        {
            UpdateAnalogOutputScalingDeviceValue();
            MapErrorBitfieldToDeviceValues(Params);

            return true;
        }

        internal void AfterDownload()
        {
            Params.Cmmx.Axis.Controller.PositionTable.PositionTableModified.Value = false;
        }

        /// <summary>
        /// Decodes the error bit fields of the cloned parameter set, so the per-message reactions
        /// there are comparable with the live set. It always returns true.
        /// </summary>
        internal Boolean BeforeSync()
        {
            MapDeviceValuesToErrorBitfield(ParamsClone, _axisIndex);
            return true;
        }

        /// <summary>
        /// Ends by calling AfterDownload, which clears PositionTableModified a second time; both
        /// paths end with the table marked unmodified.
        /// </summary>
        internal void AfterSync()
        {
            SendResetCommand("ResetDefaults");
            Params.Cmmx.Axis.Controller.PositionTable.PositionTableModified.Value = false;
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.SyncValues;

            AfterDownload();
        }

        /// <summary>
        /// Recomputes the current values, the force threshold and the homing torque threshold after
        /// an upload, so they match the uploaded base values.
        /// </summary>
        internal void RecalculateVariablesAfterUpload()
        {
            Params.Cmmx.Axis.Motor.Current.RatedCurrent.Recalc();
            Params.Cmmx.Axis.Motor.Current.BoostCurrent.Recalc();
            Params.Cmmx.Axis.Motor.Current.ThermicCurrent.Recalc();

            Params.Cmmx.Axis.ApplicationData.Messages.ForceAchieved.Recalc();
            Params.Cmmx.Axis.Homing.TorqueThreshold.Recalc();
        }

        /// <summary>
        /// Applies the same two derivations that AfterUpload applies to the live set to the cloned
        /// set, so display values and message reactions can be compared side by side.
        /// </summary>
        internal void UpdateCloneRecalculations()
        {
            UpdateAnalogOutputScaling(ParamsClone);
            MapDeviceValuesToErrorBitfield(ParamsClone, _axisIndex);
        }

        internal void ResetAxisLimitData()
        {
            SendResetCommand("ResetPageAxis");
        }

        /// <summary>
        /// Same two conversions as BeforeDownload, without a return value.
        /// </summary>
        internal void SyncPostUpload()
        {
            UpdateAnalogOutputScalingDeviceValue();
            MapErrorBitfieldToDeviceValues(Params);
        }

        /// <summary>
        /// Reads the control interface once and passes it to every mode rule. Profile position and
        /// homing modes are always disabled here; the other modes depend on the interface, and
        /// torque mode also on the encoder.
        /// </summary>
        internal void UpdateOperationModesEnabled()
        {
            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface = Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value;
            UpdateOperationProfilePositionModeEnabled();
            UpdateOperationHomingModeEnabled();
            UpdateOperationInterpolatedPositionModeEnabled(controlInterface);
            UpdateOperationProfileVelocityModeEnabled(controlInterface);
            UpdateOperationProfileTorqueModeEnabled(controlInterface);
            UpdateEncoderSyncModeEnabled(controlInterface);
            UpdateFlyingMeasureEnabled(controlInterface);
        }

        /// <summary>
        /// Sets the unit index from the runtime unit type: the rotation unit for a known rotary
        /// axis, and the linear unit when Axis is null or linear. Global events are suspended
        /// around the write. The index's own events are resumed with true and suspended again
        /// before global events are resumed with true.
        /// </summary>
        internal void UpdateSystemOfMeasurementIndex()
        {
            _plugin.DataManager.GlobalVariables.SuspendValueChangedEvents();
            if ((Axis != null) && !Axis.Linear)
            {
                Params.Cmmx.Axis.SystemOfMeasurement.Index.Value = (Int32)Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeRotation.Value;
            }
            else
            {
                Params.Cmmx.Axis.SystemOfMeasurement.Index.Value = (Int32)Params.Runtime.Plugin.Configuration.SystemOfMeasurement.UnitTypeLinear.Value;
            }
            Params.Cmmx.Axis.SystemOfMeasurement.Index.ResumeValueChangedEvents(true);
            Params.Cmmx.Axis.SystemOfMeasurement.Index.SuspendValueChangedEvents();
            _plugin.DataManager.GlobalVariables.ResumeValueChangedEvents(true);
        }

        /// <summary>
        /// Walks the unit items of unitType until position oldIndex, takes that item's factor and
        /// divides it by the unit type's own factor. For example, items with factors 1.0 and 25.4,
        /// oldIndex 1 and a type factor of 1.0 give 25.4. If oldIndex is past the last item, the
        /// item factor stays 1.0.
        /// </summary>
        private static Double CalculateFactor(UnitType unitType, Int32 oldIndex)
        {
            var factor = 1.0;
            var unitTypeCount = 0;
            foreach (UnitItem unitItem in unitType)
            {
                if (unitTypeCount == oldIndex)
                {
                    factor = unitItem.Factor;
                    break;
                }
                unitTypeCount++;
            }
            return factor / unitType.Factor;
        }

        /// <summary>
        /// Stored exponent values are offset by 7: 7 gives 10^0 = 1, 4 gives 10^-3 = 0.001 and 10
        /// gives 10^3 = 1000.
        /// </summary>
        private static Double MapExponent(Int32 exponentEnum)
        {
            Int32 exponent = exponentEnum - 7;
            return Math.Pow(10, exponent);
        }

        /// <summary>
        /// Every reset goes out as the command name plus the axis index with empty arguments, for
        /// example "ResetLimits0". The work is done by whatever handlers are registered under that
        /// name.
        /// </summary>
        private void SendResetCommand(String command)
        {
            DataManager.SendCommand(command + _axisIndex, CommandEventArgs.Empty);
        }

        /// <summary>
        /// Turns a floating factor into two integers with ContinuedFraction.Fractonize, using the
        /// fixed arguments 10 and 5000000, and stores the results as the gear's Shaft and Motor
        /// values. Nothing else in the plugin sees the double itself, only the integer pair.
        /// </summary>
        private void SetFactor(CMMXBaseVarsT.ITypeFactorExponentT gear, Double factor)
        {
            Int32 shaft, motor;
            ContinuedFraction.Fractonize(factor, 10, 5000000, out motor, out shaft);
            gear.Shaft.Value = shaft;
            gear.Motor.Value = motor;
        }

        private void SetDefaultMotor()
        {
        }

        private void SetDefaultAxis()
        {
        }

        /// <summary>
        /// The page and axis limit resets come first; inverse polarity is then forced for a
        /// parallel-mounted axis, so the reset cannot overwrite it.
        /// </summary>
        private void ResetApplicationData()
        {
            SendResetCommand("ResetPageApplicationData");
            ResetAxisLimitData();
            if (Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value)
            {
                Params.Cmmx.Axis.ApplicationData.Environment.PolarityInverse.Value = true;
            }
        }

        /// <summary>
        /// Derives the three factor-group values from one ratio. For example, ratio 2 gives
        /// Position 65536 × 2 = 131072, Velocity 245760 × 2 = 491520 and Acceleration 15360 × 2 =
        /// 30720. It then broadcasts the technical-limits reset.
        /// </summary>
        private void UpdateFactorGroup()
        {
            Double ratio = Params.Cmmx.Axis.FactorGroup.Ratio.Value;
            Params.Cmmx.Axis.FactorGroup.Position.Value = 65536 * ratio;
            Params.Cmmx.Axis.FactorGroup.Velocity.Value = 245760 * ratio;
            Params.Cmmx.Axis.FactorGroup.Acceleration.Value = 15360 * ratio;

            SendResetCommand("ResetTechnicalLimits");
        }

        /// <summary>
        /// Copies the new rated current into OldRatedCurrent on every change, so OldRatedCurrent
        /// holds the latest value and not the previous one.
        /// </summary>
        private void UpdateRatedCurrent()
        {
            Double ratedCurrent = Params.Cmmx.Axis.Motor.Current.RatedCurrent.Value;
            Params.Cmmx.Axis.Motor.Current.OldRatedCurrent.Value = ratedCurrent;
        }

        /// <summary>
        /// Scales one variable tree by factor. A factor within 1e-6 of 1.0 does nothing. Complex
        /// variables recurse into their children, and simple variables are changed only when they
        /// are instances of baseType. Each scaled value is rounded to precision digits. For
        /// example, 100.0 × 25.4 with precision 2 gives 2540.0.
        /// </summary>
        private void RecalculateValues(Variable variable, Type baseType, Double factor, Int32 precision)
        {
            if (!(Math.Abs(factor - 1.0) > 0.000001)) return;
            if (variable is ComplexVar)
            {
                foreach (Variable child in ((ComplexVar)variable))
                {
                    RecalculateValues(child, baseType, factor, precision);
                }
            }
            if (variable is SimpleVar)
            {
                if (baseType.IsInstanceOfType(variable))
                {
                    Double result = Math.Round(variable.Value.DoubleValue * factor, precision);
                    variable.Value = result;
                }
            }
        }

        /// <summary>
        /// Converts stored position, velocity and acceleration values when the unit index changes.
        /// While the configuration is changing, only OldIndex is brought up to date and nothing is
        /// converted. Otherwise events are suspended, the Changeing flag is set, values are
        /// rescaled with factors taken from the old index, events are resumed, OldIndex is updated
        /// and the unit feed constant is set for the new index.
        /// </summary>
        private void UpdateSystemOfMeasurement()
        {
            Int32 oldSystem = Params.Cmmx.Axis.SystemOfMeasurement.OldIndex.Value;
            Int32 newSystem = Params.Cmmx.Axis.SystemOfMeasurement.Index.Value;
            if (Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value)
            {
                Params.Cmmx.Axis.SystemOfMeasurement.OldIndex.Value = Params.Cmmx.Axis.SystemOfMeasurement.Index.Value;
                return;
            }
            _plugin.DataManager.GlobalVariables.SuspendValueChangedEvents();
            Params.Cmmx.Axis.SystemOfMeasurement.Changeing.Value = true;
            // reset preferences
            switch (oldSystem + newSystem)
            {
                case 1:
                case 5:
                    Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = false;
                    Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = false;
                    break;
            }
            UnitType unitType = DataManager.UnitTable[UnitTypeManager.GetPositionUnitType(_axisIndex)];
            // Each unit type is converted with the factor of the old index's unit item relative to
            // that type's own factor, and rounded to the type's edit precision.
            Double factorPosition = CalculateFactor(unitType, oldSystem);
            // Every global variable is walked three times, once per quantity. Each walk tests the
            // variable against that quantity's base types, for example position together with
            // working stroke.
            foreach (Variable v in Params.GetVariables())
            {
                RecalculateValues(v, typeof(CMMXBaseVarsT.TypePositionBaseT), factorPosition, unitType.EditPrecision);
                RecalculateValues(v, typeof(CMMXBaseVarsT.TypeWorkingStrokeBaseT), factorPosition, unitType.EditPrecision);
            }
            unitType = DataManager.UnitTable[UnitTypeManager.GetVelocityUnitType(_axisIndex)];
            Double factorVelocity = CalculateFactor(unitType, oldSystem);
            foreach (Variable v in Params.GetVariables())
            {
                RecalculateValues(v, typeof(CMMXBaseVarsT.TypeVelocityBaseT), factorVelocity, unitType.EditPrecision);
                RecalculateValues(v, typeof(CMMXBaseVarsT.TypeVoltagePerVelocityBaseT), factorVelocity, unitType.EditPrecision);
            }
            unitType = DataManager.UnitTable[UnitTypeManager.GetAccelerationUnitType(_axisIndex)];
            Double factorAcceleration = CalculateFactor(unitType, oldSystem);
            foreach (Variable v in Params.GetVariables())
            {
                RecalculateValues(v, typeof(CMMXBaseVarsT.TypeAccelerationBaseT), factorAcceleration, unitType.EditPrecision);
            }

            // Events are resumed before OldIndex and the feed constant are written.
            _plugin.DataManager.GlobalVariables.ResumeValueChangedEvents();

            Params.Cmmx.Axis.SystemOfMeasurement.OldIndex.Value = Params.Cmmx.Axis.SystemOfMeasurement.Index.Value;

            switch (Params.Cmmx.Axis.SystemOfMeasurement.Index.Value)
            {
                // Index 1 sets the unit feed constant to 25.4; every other index, including 2 and
                // 3, sets it to 1.0.
                case 1:
                    Params.Cmmx.Axis.UnitFactorGroup.FeedConstant.Value = 25.4;
                    break;
                case 2:
                    Params.Cmmx.Axis.UnitFactorGroup.FeedConstant.Value = 1.0;
                    break;
                case 3:
                    Params.Cmmx.Axis.UnitFactorGroup.FeedConstant.Value = 1.0;
                    break;
                default:
                    Params.Cmmx.Axis.UnitFactorGroup.FeedConstant.Value = 1.0;
                    break;
            }
            Params.Cmmx.Axis.SystemOfMeasurement.Changeing.Value = false;
        }

        /// <summary>
        /// Always disabled here, whatever the control interface.
        /// </summary>
        private void UpdateOperationHomingModeEnabled()
        {
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Enabled.Value = false;
        }

        /// <summary>
        /// Enabled only for the DriveBus and CanOpen interfaces.
        /// </summary>
        private void UpdateOperationInterpolatedPositionModeEnabled(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface)
        {
            Boolean enabled = (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
                                     || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Enabled.Value = enabled;
        }

        private void UpdateOperationProfilePositionModeEnabled()
        {
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Enabled.Value = false;
        }

        /// <summary>
        /// Disabled for the Synchronisation, DigitalIO and DriveBus interfaces. Without an
        /// installed encoder it is disabled whatever the interface, and its Used flag is cleared
        /// too. For example, AnalogInput with an encoder is enabled, while AnalogInput without an
        /// encoder is disabled with Used set to false, which can raise
        /// ProfileTorqueModeUsedValueChanged.
        /// </summary>
        private void UpdateOperationProfileTorqueModeEnabled(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface)
        {
            Boolean enabled = !((controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation)
                                       || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO)
                                       || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus));

            if (!Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value)
            {
                // disable torque control if no encoder is installed
                enabled = false;
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value = false;
            }

            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Enabled.Value = enabled;
        }

        /// <summary>
        /// Same interface rule as torque mode, but with no encoder requirement.
        /// </summary>
        private void UpdateOperationProfileVelocityModeEnabled(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface)
        {
            Boolean enabled = !((controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation)
                                       || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO)
                                       || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus));
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Enabled.Value = enabled;
        }

        /// <summary>
        /// Enabled for every interface except Synchronisation.
        /// </summary>
        private void UpdateEncoderSyncModeEnabled(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface)
        {
            Boolean enabled = (controlInterface != CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Enabled.Value = enabled;
        }

        /// <summary>
        /// Disabled for the AnalogInput, DigitalIO, Synchronisation and DriveBus interfaces and
        /// enabled for any other, for example CanOpen.
        /// </summary>
        private void UpdateFlyingMeasureEnabled(CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface)
        {
            if ((controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput)
                || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO)
                || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation)
                || (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus))
            {
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.Value = false;
            }
            else
            {
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Enabled.Value = true;
            }
        }

        /// <summary>
        /// Keeps the single device-side homing method in step with the separately edited
        /// destination and direction.
        /// </summary>
        private void UpdateHomingMethod()
        {
            CMMXBaseVarsT.AxisHomingDestinationEnum destination = Params.Cmmx.Axis.Homing.Destination.Value;
            CMMXBaseVarsT.AxisHomingDirectionEnum direction = Params.Cmmx.Axis.Homing.Direction.Value;
            Params.Cmmx.Axis.Homing.Method.Value = MapHomingMethod(destination, direction);
        }

        /// <summary>
        /// With factors enabled and a unit other than Custom, a base factor is computed for each
        /// quantity from the feed constant and the gear ratio. The base is divided by 10^(exponent
        /// − 7) and stored as an integer pair. For example, Mm with feed constant 10, gear 2 and
        /// velocity exponent 4 gives 10 / 2 / 60 = 0.08333, and 0.08333 / 0.001 = 83.33. Custom
        /// leaves the stored pairs alone, and disabled factors reset all three to 1.0.
        /// </summary>
        private void RecalculateFactors()
        {
            if (Params.Cmmx.Axis.Controller.Interface.Factors.Enabled.Value)
            {
                CMMXBaseVarsT.FactorGroupUnitEnum unit = Params.Cmmx.Axis.Controller.Interface.Factors.Unit.Value;
                if (unit != CMMXBaseVarsT.FactorGroupUnitEnum.Custom)
                {
                    Double position = 1.0, velocity = 1.0, acceleration = 1.0;
                    Double gear = Params.Cmmx.Axis.Controller.Interface.Factors.Gear.Ratio.Value;
                    Double feedConstant = Params.Cmmx.Axis.Configuration.Axis.FeedConstant.Ratio.Value;
                    switch (unit)
                    {
                        case CMMXBaseVarsT.FactorGroupUnitEnum.Mm:
                            position = feedConstant / gear / 65536;
                            velocity = feedConstant / gear / 60;
                            // 15360 equals 60 × 256, the same divisor the Inch branch uses for
                            // acceleration before its extra division by 25.4.
                            acceleration = feedConstant / gear / 15360;
                            break;
                        case CMMXBaseVarsT.FactorGroupUnitEnum.Inch:
                            position = feedConstant / gear / (65536.0 * 25.4);
                            velocity = feedConstant / gear / (60.0 * 25.4);
                            acceleration = feedConstant / gear / (60.0 * 256 * 25.4);
                            break;
                        case CMMXBaseVarsT.FactorGroupUnitEnum.Revolution:
                            // Revolution ignores the feed constant. With gear 4, position is 1 / 4
                            // / 65536, velocity is 0.25 and acceleration is 0.25 / 256.
                            position = 1 / gear / 65536;
                            velocity = 1 / gear;
                            acceleration = 1 / gear / 256.0;
                            break;
                        case CMMXBaseVarsT.FactorGroupUnitEnum.Degree:
                            // Degree uses 360 per gear unit. With gear 1, position is 360 / 65536
                            // ≈ 0.00549 and velocity is 360 / 60 = 6.
                            position = (360 / gear) / 65536;
                            velocity = (360 / gear) / 60;
                            acceleration = (360 / gear) / (60.0 * 256);
                            break;
                    }

                    Int32 expPos = ((Int32)Params.Cmmx.Axis.Controller.Interface.Factors.ExponentPosition.Value);
                    Int32 expVel = ((Int32)Params.Cmmx.Axis.Controller.Interface.Factors.ExponentVelocity.Value);
                    Int32 expAcc = ((Int32)Params.Cmmx.Axis.Controller.Interface.Factors.ExponentAcceleration.Value);

                    // The integer enum value of each exponent is used directly as the offset input
                    // to MapExponent.
                    SetFactor(Params.Cmmx.Axis.Controller.Interface.Factors.Position, (position / MapExponent(expPos)));
                    SetFactor(Params.Cmmx.Axis.Controller.Interface.Factors.Velocity, (velocity / MapExponent(expVel)));
                    SetFactor(Params.Cmmx.Axis.Controller.Interface.Factors.Acceleration, (acceleration / MapExponent(expAcc)));
                }
            }
            else
            {
                SetFactor(Params.Cmmx.Axis.Controller.Interface.Factors.Position, 1.0);
                SetFactor(Params.Cmmx.Axis.Controller.Interface.Factors.Velocity, 1.0);
                SetFactor(Params.Cmmx.Axis.Controller.Interface.Factors.Acceleration, 1.0);
            }
        }

        /// <summary>
        /// With clearComments true, every comment is wiped; with false, only the comments of hidden
        /// rows are. The only caller here passes true, right after an upload.
        /// </summary>
        private void UpdatePositionTableEntries(Boolean clearComments)
        {
            CMMXBaseVarsT.ITypePositionListT positionList = Params.Cmmx.Axis.Controller.PositionTable.PositionList;

            for (Int32 i = 0; i < positionList.GetCount(); ++i)
            {
                if (clearComments || !positionList[i].DisplayEnable.Value) // only clear unused slots
                {
                    positionList[i].Comment.Value = String.Empty;
                }
            }
        }

        /// <summary>
        /// Copies the live software limits and project zero point into their Valid copies, so the
        /// values uploaded from the device become the reference values.
        /// </summary>
        private void UpdateValidSoftwareLimits()
        {
            Params.Cmmx.Axis.Measure.ValidProjectZeroPoint.Value = Params.Cmmx.Axis.Measure.ProjectZeroPoint.Value;
            Params.Cmmx.Axis.Measure.ValidSoftwareLimitPositive.Value = Params.Cmmx.Axis.Measure.SoftwareLimitPositive.Value;
            Params.Cmmx.Axis.Measure.ValidSoftwareLimitNegative.Value = Params.Cmmx.Axis.Measure.SoftwareLimitNegative.Value;
        }

        /// <summary>
        /// Clears every profile comment when clearComments is true and does nothing otherwise.
        /// </summary>
        private void UpdateProfileTableEntries(Boolean clearComments)
        {
            CMMXBaseVarsT.ITypeProfileListT profileList = Params.Cmmx.Axis.Controller.PositionTable.ProfileList;

            for (Int32 i = 0; i < profileList.GetCount(); ++i)
            {
                if (clearComments)
                {
                    profileList[i].Comment.Value = String.Empty;
                }
            }
        }

        /// <summary>
        /// Converts the display value that belongs to the analog output function's type into the
        /// raw device value. Velocity and position need the data manager and axis index for their
        /// conversion; current, degree and voltage need only the value. A type outside these five
        /// writes 0.
        /// </summary>
        private void UpdateAnalogOutputScalingDeviceValue()
        {
            CMMXBaseVarsT.AnalogOutFunctionEnum analogOut = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.Value;
            Int64 deviceAnalogOutVal = 0;
            switch (AnalogOutput.GetAnalogeOutputType(analogOut))
            {
                case AnalogOutputType.Velocity:
                    deviceAnalogOutVal = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDeviceValueVelocity.CalculateDeviceValue(DataManager, _axisIndex, Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Velocity.Value);
                    break;

                case AnalogOutputType.Position:
                    deviceAnalogOutVal = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDeviceValuePosition.CalculateDeviceValue(DataManager, _axisIndex, Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Position.Value);
                    break;

                case AnalogOutputType.Current:
                    deviceAnalogOutVal = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDeviceValueCurrent.CalculateDeviceValue(Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Current.Value);
                    break;

                case AnalogOutputType.Degree:
                    deviceAnalogOutVal = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDeviceValueDegree.CalculateDeviceValue(Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Degree.Value);
                    break;

                case AnalogOutputType.Voltage:
                    deviceAnalogOutVal = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDeviceValueVoltage.CalculateDeviceValue(Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Voltage.Value);
                    break;
            }
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.DeviceValue.Value = deviceAnalogOutVal;
        }

        /// <summary>
        /// Reverse direction of the above: the raw device value is turned into the display value of
        /// the matching type in the given parameter set, which can be the live set or the clone. A
        /// type outside the five leaves every display value unchanged.
        /// </summary>
        private void UpdateAnalogOutputScaling(ICMMXBaseVarsT parameters)
        {
            CMMXBaseVarsT.AnalogOutFunctionEnum analogOut = parameters.Cmmx.Axis.Controller.Interface.Analog.Output.Function.Value;
            Int64 deviceAnalogOutVal = parameters.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.DeviceValue.Value;
            switch (AnalogOutput.GetAnalogeOutputType(analogOut))
            {
                case AnalogOutputType.Velocity:
                    parameters.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Velocity.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDisplayValueVelocity.CalculateDisplayValue(DataManager, _axisIndex, deviceAnalogOutVal);
                    break;

                case AnalogOutputType.Position:
                    parameters.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Position.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDisplayValuePosition.CalculateDisplayValue(DataManager, _axisIndex, deviceAnalogOutVal);
                    break;

                case AnalogOutputType.Current:
                    parameters.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Current.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDisplayValueCurrent.CalculateDisplayValue(DataManager, deviceAnalogOutVal);
                    break;

                case AnalogOutputType.Degree:
                    parameters.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Degree.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDisplayValueDegree.CalculateDisplayValue(DataManager, deviceAnalogOutVal);
                    break;

                case AnalogOutputType.Voltage:
                    parameters.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Voltage.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDisplayValueVoltage.CalculateDisplayValue(DataManager, deviceAnalogOutVal);
                    break;
            }
        }

        /// <summary>
        /// The motor lookup needs the controller, so without one Motor keeps its previous record.
        /// </summary>
        private void UpdateMotorDataFromDatabase()
        {
            if (DataManager.Controller != null)
            {
                Motor = RepositoryFactory.GetMotorRepository().GetMotorById(DataManager.Controller, Params.Cmmx.Axis.Configuration.Motor.Id.Value);
            }
        }

        /// <summary>
        /// Reloads Axis by the configured Id and fills a missing FeedConstant or WorkingStroke on
        /// the record from the parameters. It then updates the unit index, because the new axis may
        /// switch between linear and rotary.
        /// </summary>
        private void UpdateAxisDataFromDatabase()
        {
            // hole Axis Datensatz und speicher ihn im Dataman ab
            Axis = RepositoryFactory.GetAxisRepository().GetAxisById(Params.Cmmx.Axis.Configuration.Axis.Id.Value);
            if ((Axis != null) && (Axis.FeedConstant == null))
            {
                Axis.FeedConstant = Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio.Value;
            }
            if ((Axis != null) && (Axis.WorkingStroke == null))
            {
                Axis.WorkingStroke = Params.Cmmx.Axis.Configuration.Axis.FeedConstant.DisplayRatio.Value;
            }
            UpdateSystemOfMeasurementIndex();
        }

        /// <summary>
        /// First pass: for every root entry (LinkId −1) that applies to this axis, read two bits at
        /// the entry's Id, p0 from a priority word and p1 from a warn word. Ids 0 to 31 use the low
        /// words and Ids 32 and up use the high words at Id − 32, so Id 35 reads bit 3 of the high
        /// words. The second pass copies each root's reaction to its linked entries.
        /// </summary>
        private void MapDeviceValuesToErrorBitfield(ICMMXBaseVarsT parameters, Int32 index)
        {
            // master only error will not be set for axis != 0
            Int32 error_bitfield_priority0_low = (Int32)parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldPriority0.Value;
            Int32 error_bitfield_priority1_low = (Int32)parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldPriority1.Value;
            Int32 error_bitfield_warn0_low = (Int32)parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldWarn0.Value;
            Int32 error_bitfield_warn1_low = (Int32)parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldWarn1.Value;
            Int32 size = parameters.Cmmx.Axis.Controller.Messages.List.GetCount();
            for (Int32 iMessage = 0; iMessage < size; iMessage++)
            {
                //only interpret higher values of multiple priority bits and do not interpret Root entries
                if (((index == 0) || !parameters.Cmmx.Axis.Controller.Messages.List[iMessage].MasterOnly.Value) && (parameters.Cmmx.Axis.Controller.Messages.List[iMessage].LinkId.Value == -1))
                {
                    Int32 id = parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Id.Value;
                    Int32 priority0_int, priority1_int;
                    if (id < 32)
                    {
                        // The fields are cast to Int32 first; the & 1 isolates the single bit, so
                        // sign extension from the cast does not change the result.
                        priority0_int = ((error_bitfield_priority0_low) >> id) & 1;
                        priority1_int = ((error_bitfield_warn0_low) >> id) & 1;
                    }
                    else
                    {
                        id -= 32;
                        priority0_int = ((error_bitfield_priority1_low) >> id) & 1;
                        priority1_int = ((error_bitfield_warn1_low) >> id) & 1;
                    }

                    // Bit pair to reaction: p1 alone gives StopControlled and both bits give
                    // StopImmediate. p0 alone gives ShowWarning if a warning is allowed, otherwise
                    // StopImmediate. Neither bit gives Ignore if allowed, else ShowWarning if
                    // allowed, else StopImmediate. This is the inverse of the encoding in
                    // MapErrorBitfieldToDeviceValues.
                    if (priority1_int == 1 && priority0_int == 0)
                    {
                        // 0 1
                        parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = CMMXBaseVarsT.ErrorMessageReactionEnum.StopControlled;
                    }
                    else if (priority1_int == 1 && priority0_int == 1)
                    {
                        // 1 1
                        parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate;
                    }
                    else if (priority0_int == 1)
                    {
                        // 010
                        if (parameters.Cmmx.Axis.Controller.Messages.List[iMessage].WarningAllowed.Value)
                        {
                            parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning;
                        }
                        else
                        {
                            // invalid configuration (001) set to stop immediate
                            parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate;
                        }
                    }
                    else
                    {
                        // 0 0 0
                        if (parameters.Cmmx.Axis.Controller.Messages.List[iMessage].IgnoreAllowed.Value)
                        {
                            parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = CMMXBaseVarsT.ErrorMessageReactionEnum.Ignore;
                        }
                        else if (parameters.Cmmx.Axis.Controller.Messages.List[iMessage].WarningAllowed.Value)
                        {
                            parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning;
                        }
                        else
                        {
                            // invalid configuration (000) set to stop immediate
                            parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate;
                        }
                    }
                }
            }

            // Linked entries take the reaction of the root whose Id equals their LinkId. For
            // example, error code 401 carries LinkId 31 and copies the reaction of the root entry
            // with Id 31, which InitMessages creates for error code 400. An entry whose link
            // target is missing keeps its current reaction.
            for (Int32 iMessage = 0; iMessage < size; iMessage++)
            {
                Int32 linkId = parameters.Cmmx.Axis.Controller.Messages.List[iMessage].LinkId.Value;
                if (linkId >= 0)
                {
                    for (Int32 jMessage = 0; jMessage < size; jMessage++)
                    {
                        if ((parameters.Cmmx.Axis.Controller.Messages.List[jMessage].LinkId.Value == -1) && (parameters.Cmmx.Axis.Controller.Messages.List[jMessage].Id.Value == linkId))
                        {
                            parameters.Cmmx.Axis.Controller.Messages.List[iMessage].Reaction.Value = parameters.Cmmx.Axis.Controller.Messages.List[jMessage].Reaction.Value;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Encodes the reactions into the four device words. All bits start as 1, so an Id with no
        /// root entry keeps both of its bits set. Each root entry clears its bit in the pair of
        /// words and writes its own value: ShowWarning sets p0, StopControlled sets p1,
        /// StopImmediate sets both and Ignore sets neither. Linked entries are skipped because
        /// their reaction only mirrors their root's.
        /// </summary>
        private void MapErrorBitfieldToDeviceValues(ICMMXBaseVarsT parameters)
        {
            UInt32 errorBitfieldPrioLow = 0xffffffff;
            UInt32 errorBitfieldPrioHigh = 0xffffffff;
            UInt32 errorBitfieldWarnLow = 0xffffffff;
            UInt32 errorBitfieldWarnHigh = 0xffffffff;
            Int32 size = parameters.Cmmx.Axis.Controller.Messages.List.GetCount();
            for (Int32 i = 0; i < size; i++)
            {
                if (parameters.Cmmx.Axis.Controller.Messages.List[i].LinkId.Value == -1)
                {
                    UInt32 priority0 = 0;
                    UInt32 priority1 = 0;
                    switch (parameters.Cmmx.Axis.Controller.Messages.List[i].Reaction.Value)
                    {
                        case CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning:
                            priority0 = 1;
                            break;
                        case CMMXBaseVarsT.ErrorMessageReactionEnum.StopControlled:
                            priority1 = 1;
                            break;
                        case CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate:
                            priority0 = 1;
                            priority1 = 1;
                            break;
                    }

                    Int32 id = parameters.Cmmx.Axis.Controller.Messages.List[i].Id.Value;
                    if (id < 32)
                    {
                        // The mask has every bit set except bit Id. Since the masked bit is 0,
                        // adding the shifted priority sets it, the same as a bitwise OR. For
                        // example, Id 3 with StopControlled leaves bit 3 of the priority word at 0
                        // and bit 3 of the warn word at 1. For Id 31, 1 << 31 is int.MinValue, and
                        // the cast gives 0x80000000.
                        UInt32 mask = 0xffffffff - (UInt32)(1 << id);
                        errorBitfieldPrioLow = (errorBitfieldPrioLow & mask) + (priority0 << (id));
                        errorBitfieldWarnLow = (errorBitfieldWarnLow & mask) + (priority1 << (id));
                    }
                    else
                    {
                        id -= 32;
                        UInt32 mask = 0xffffffff - (UInt32)(1 << id);
                        errorBitfieldPrioHigh = (errorBitfieldPrioHigh & mask) + (priority0 << (id));
                        errorBitfieldWarnHigh = (errorBitfieldWarnHigh & mask) + (priority1 << (id));
                    }
                }
            }

            parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldPriority0.Value = errorBitfieldPrioLow;
            parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldWarn0.Value = errorBitfieldWarnLow;
            parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldPriority1.Value = errorBitfieldPrioHigh;
            parameters.Cmmx.Axis.Controller.Messages.ErrorBitfieldWarn1.Value = errorBitfieldWarnHigh;
        }

        /// <summary>
        /// Makes sure the message list holds one entry for each known error code, with its bit Id,
        /// translation key, flags, default reaction and link. An existing entry is found by error
        /// code and keeps its Reaction; only entries created here start at the default. Linked
        /// entries share their root's Id: 31 for codes 400 to 403 and 30 for 430, 431 and 439.
        /// Afterwards every entry still holding Id −1 is removed.
        /// </summary>
        private void InitMessages()
        {
            CMMXBaseVarsT.ITypeErrorMessageconfigurationListT list = Params.Cmmx.Axis.Controller.Messages.List;

            InsertMessage(14, 20, Constants.Errors.UnderVoltageIntermediateCircuit, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            // The default reaction for motor overheating depends on whether the plugin
            // configuration supports ignoring it: Ignore if it does, StopImmediate if not.
            if (_plugin.Configuration.IgnoreMotorOverheatErrorSupported)
            {
                InsertMessage(2, 31, Constants.Errors.OverheatingMotor, true, true, false,
                              CMMXBaseVarsT.ErrorMessageReactionEnum.Ignore);
            }
            else
            {
                InsertMessage(2, 31, Constants.Errors.OverheatingMotor, true, true, false,
                              CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            }
            InsertMessage(3, 40, Constants.Errors.TemperaturePowerStage, false, false, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            InsertMessage(54, 122, Constants.Errors.CanOpenCommunication, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            InsertMessage(28, 170, Constants.Errors.Following, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            InsertMessage(26, 180, Constants.Errors.TemperatureMotor, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.Ignore);
            InsertMessage(27, 181, Constants.Errors.TemperatureOutputStage, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            InsertMessage(25, 190, Constants.Warnings.I2tController80, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning);

            InsertMessage(47, 220, Constants.Errors.ProfibusInit, false, false, true,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            InsertMessage(48, 290, Constants.Errors.MemoryCardMissing, true, true, true,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning);
            InsertMessage(49, 291, Constants.Errors.MemoryCardInit, false, false, true,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            InsertMessage(50, 292, Constants.Errors.MemoryCardParameterSet, false, false, true,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            InsertMessage(18, 310, Constants.Errors.I2tMotor100, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning);
            InsertMessage(19, 311, Constants.Errors.I2tController100, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            InsertMessage(31, 400, Constants.Errors.SoftwarelimitNegative, true, false, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning);
            // Each linked entry must follow its root, because AddMessage looks up the root by Id
            // to copy its default reaction.
            InsertMessageLinked(31, 401, Constants.Errors.SoftwarelimitPositive, true, false, false);
            InsertMessageLinked(31, 402, Constants.Errors.TargetPositionBehindSoftwarelimitNegative, true, false, false);
            InsertMessageLinked(31, 403, Constants.Errors.TargetPositionBehindSoftwarelimitPositive, true, false, false);

            InsertMessage(42, 418, Constants.Errors.CourseProgramUnknownCommand, false, false,
                          false, CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            InsertMessage(43, 419, Constants.Errors.CourseProgramInvalidBranch, false,
                          false, false, CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            InsertMessage(59, 421, Constants.Errors.PositionPreComputation, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            InsertMessage(29, 424, Constants.Errors.EnforceHomingRun, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning);

            InsertMessage(30, 430, Constants.Errors.LimitSwitchNegative, true, false, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopControlled);
            InsertMessageLinked(30, 431, Constants.Errors.LimitSwitchPositive, true, false, false);
            InsertMessageLinked(30, 439, Constants.Errors.LimitSwitchBoth, true, false, false);

            InsertMessage(44, 650, Constants.Errors.DeviceNetPiggy, false, false, true,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);
            InsertMessage(45, 651, Constants.Errors.DeviceNetInitialization, false, false, true,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            InsertMessage(57, 703, Constants.Errors.Operation, true, true, false,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            InsertMessage(55, 790, Constants.Errors.Rs232Communication, true, true, true,
                          CMMXBaseVarsT.ErrorMessageReactionEnum.StopImmediate);

            //delete unused entries from list
            for (int i = 0; i < list.GetCount(); ++i)
            {
                if (list[i].Id.Value == -1)
                {
                    RemoveMessage(i);
                    --i;
                }
            }
        }

        /// <summary>
        /// Error codes 400 and 430 are the roots of the two linked groups. Only those roots get the
        /// handler that spreads reaction changes to the rest of the group.
        /// </summary>
        private void AddLinkedRootChangedEvents()
        {
            for (Int32 i = 0, size = Params.Cmmx.Axis.Controller.Messages.List.GetCount(); i < size; ++i)
            {
                if ((Params.Cmmx.Axis.Controller.Messages.List[i].ErrorCode.Value == 400) || (Params.Cmmx.Axis.Controller.Messages.List[i].ErrorCode.Value == 430))
                {
                    Params.Cmmx.Axis.Controller.Messages.List[i].Reaction.ValueChanged += ReactionValueChanged;
                }
            }
        }

        private void RemoveLinkedRootChangedEvents()
        {
            for (Int32 i = 0, size = Params.Cmmx.Axis.Controller.Messages.List.GetCount(); i < size; ++i)
            {
                if ((Params.Cmmx.Axis.Controller.Messages.List[i].ErrorCode.Value == 400) || (Params.Cmmx.Axis.Controller.Messages.List[i].ErrorCode.Value == 430))
                {
                    Params.Cmmx.Axis.Controller.Messages.List[i].Reaction.ValueChanged -= ReactionValueChanged;
                }
            }
        }

        /// <summary>
        /// Reads the new reaction through the global variable with the sender's full name and the
        /// group Id through the sibling ".Id" variable under the same parent. It then writes that
        /// reaction to every entry with the same Id, the root included. For example, setting code
        /// 430 to StopImmediate also sets codes 431 and 439, which share Id 30.
        /// </summary>
        private void ReactionValueChanged(Object sender, EventArgs e)
        {
            var variable = sender as Variable;
            if (variable != null)
            {
                Int32 newReaction = _plugin.DataManager.GlobalVariables[variable.FullName].Value.IntValue;
                Int32 id = Params.Cmmx.Axis.Controller.Messages.List[0].Id.Value;
                id = _plugin.DataManager.GlobalVariables[variable.Parent.FullName + ".Id"].Value.IntValue;
                for (Int32 i = 0, size = Params.Cmmx.Axis.Controller.Messages.List.GetCount(); i < size; ++i)
                {
                    if (Params.Cmmx.Axis.Controller.Messages.List[i].Id.Value == id)
                    {
                        Params.Cmmx.Axis.Controller.Messages.List[i].Reaction.Value = (CMMXBaseVarsT.ErrorMessageReactionEnum)newReaction;
                    }
                }
            }
        }

        /// <summary>
        /// Root entries carry LinkId −1, which both bit-field mappers use to tell roots from linked
        /// entries.
        /// </summary>
        private void InsertMessage(Int32 index, Int32 errorCode, DeviceError error, Boolean warningAllowed, Boolean ignoreAllowed, Boolean masterOnly,
                                   CMMXBaseVarsT.ErrorMessageReactionEnum reaction)
        {
            AddMessage(index, -1, errorCode, error, warningAllowed, ignoreAllowed, masterOnly, reaction);
        }

        /// <summary>
        /// The link Id equals the root's bit Id. The Ignore passed here is replaced in AddMessage
        /// by the root's Default whenever a root with that Id is found.
        /// </summary>
        private void InsertMessageLinked(Int32 index, Int32 errorCode, DeviceError error, Boolean warningAllowed, Boolean ignoreAllowed, Boolean masterOnly)
        {
            AddMessage(index, index, errorCode, error, warningAllowed, ignoreAllowed, masterOnly, CMMXBaseVarsT.ErrorMessageReactionEnum.Ignore);
        }

        /// <summary>
        /// Removes one entry by copying each later entry's values one slot down and then dropping
        /// the last slot, so the removal costs time proportional to the entries after index.
        /// </summary>
        private void RemoveMessage(Int32 index)
        {
            CMMXBaseVarsT.ITypeErrorMessageconfigurationListT list = Params.Cmmx.Axis.Controller.Messages.List;
            for (Int32 i = index; i < list.GetCount() - 1; i++)
            {
                list[i].GetVar().GetValueFrom(list[i + 1].GetVar());
            }
            list.GetVar().RemoveAt(list.GetCount() - 1);
        }

        /// <summary>
        /// Finds the entry by error code or appends a new one. A new entry gets its error code and
        /// the default reaction, while an existing entry keeps its current reaction. Every other
        /// field, including Id, Name, Default, the allowed flags, LinkId and MasterOnly, is
        /// overwritten on each call, so the code's table wins over stored values.
        /// </summary>
        private void AddMessage(Int32 index, Int32 linkIndex, Int32 errorCode, DeviceError error, Boolean warningAllowed, Boolean ignoreAllowed, Boolean masterOnly,
                                CMMXBaseVarsT.ErrorMessageReactionEnum reaction)
        {
            var defaultReaction = reaction;
            CMMXBaseVarsT.ITypeErrorMessageconfigurationListT list = Params.Cmmx.Axis.Controller.Messages.List;
            int entryIndex = -1;
            for (Int32 i = 0; i < list.GetCount(); i++)
            {
                if (Params.Cmmx.Axis.Controller.Messages.List[i].ErrorCode.Value == errorCode)
                {
                    entryIndex = i;
                    break;
                }
            }
            if (linkIndex >= 0)
            {
                // For a linked entry, the default reaction comes from the first entry whose Id
                // equals the root's Id, which the preceding InsertMessage call for the root has
                // set.
                for (Int32 i = 0; i < list.GetCount(); i++)
                {
                    if (Params.Cmmx.Axis.Controller.Messages.List[i].Id.Value == index)
                    {
                        defaultReaction = Params.Cmmx.Axis.Controller.Messages.List[i].Default.Value;
                        break;
                    }
                }
            }
            CMMXBaseVarsT.ITypeErrorMessageconfigurationT entry;

            if (entryIndex == -1)
            {
                // element doesn't exist
                list.GetVar().AddNew();
                entry = Params.Cmmx.Axis.Controller.Messages.List[list.GetCount() - 1];
                entry.ErrorCode.Value = errorCode;
                entry.Reaction.Value = defaultReaction;
            }
            else
            {
                entry = Params.Cmmx.Axis.Controller.Messages.List[entryIndex];
            }
            entry.Id.Value = index;
            entry.Name.Value = error.TranslationKey;
            entry.Default.Value = defaultReaction;
            entry.WarningAllowed.Value = warningAllowed;
            entry.IgnoreAllowed.Value = ignoreAllowed;
            entry.LinkId.Value = linkIndex;
            entry.MasterOnly.Value = masterOnly;
        }

        /// <summary>
        /// While the configuration is changing, it returns Ok without simulating. Otherwise the
        /// worker runs inside a progress dialog when the GUI is active and directly otherwise. The
        /// worker reports through the mutable SimulationArgs object, whose Result is read once the
        /// dialog has been disposed.
        /// </summary>
        private SimulationArgs.SimulationResult DoSimulate()
        {
            if (Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value)
            {
                return SimulationArgs.SimulationResult.Ok;
            }

            var parameters = new SimulationArgs() { ClosedLoopAdjustment = Params.Cmmx.Axis.Controller.ClosedLoopSettings.AdjustmentValue.Value };
            using (var dlg = new Dialogs.MemoryAccessDialog(DataManager, Translations.MemoryAccessDialogCalculateClosedLoopSettings.ID))
            {
                if (_plugin.GuiActivated)
                {
                    dlg.Progress(_plugin.DrivesGuiManager.FrameworkForm, SimulateWorker, parameters);
                }
                else
                {
                    SimulateWorker(parameters);
                }
            }
            return parameters.Result;
        }

        /// <summary>
        /// Result starts as Ok. A missing clutch record sets ClutchNotFound without stopping the
        /// run, and later steps can still replace it with InvalidData or Simulationerror. Any
        /// exception during simulation or write-back sets Simulationerror.
        /// </summary>
        private void SimulateWorker(Object simulationArguments)
        {
            var result = (SimulationArgs)simulationArguments;
            result.Result = SimulationArgs.SimulationResult.Ok;
            var manager = new SimulationManager();
            Double workingStroke = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;

            // With unit index 1 the working stroke is multiplied by 25.4 before the simulation, so
            // 10 becomes 254.
            if (Params.Cmmx.Axis.SystemOfMeasurement.Index.Value == 1)
            {
                workingStroke *= 25.4;
            }
            Double gear = Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value;
            Double externalGear = Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value;
            Double totalLoad = Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad.Value;
            // The speed filter value is divided by 1000 before it is passed to the simulation.
            Double filter = (Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.Value / 1000);

            Int32 motorId = Params.Cmmx.Axis.Configuration.Motor.Id.Value;
            Int32 axisId = Params.Cmmx.Axis.Configuration.Axis.Id.Value;
            Boolean isParallelMount = Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value;

            Clutch clutch = RepositoryFactory.GetClutchRepository().GetClutch(motorId, axisId, isParallelMount);
            if (clutch == null)
            {
                if (!_plugin.IsBuildServerGenerated() && _plugin.GuiActivated)
                {
                    _plugin.AddItemToOutputWindow(COutputWindowMessage.eMessageType.Info, "Axis/Motor (" + axisId + "/" + motorId + ") not found!");
                }
                result.Result = SimulationArgs.SimulationResult.ClutchNotFound;
            }

            try
            {
                // Without an installed encoder the simulation runs in Idealized mode instead of
                // Nominal.
                ClosedLoopSimulation.OperatingMode mode = ClosedLoopSimulation.OperatingMode.Nominal;
                if (!Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value)
                {
                    mode = ClosedLoopSimulation.OperatingMode.Idealized;
                }

                Stopwatch stopwatch = Stopwatch.StartNew();
                // The stopwatch only feeds the elapsed time in seconds to the debug output and has
                // no effect on the result.
                IClosedLoopData data = manager.Simulate(DataManager.Controller.Convert(), Motor.Convert(), Axis.Convert(), clutch.Convert(), workingStroke, gear, externalGear, totalLoad, filter, true,
                                                        result.ClosedLoopAdjustment, mode, default(AxisSetup), null, null, null, false, null, 0.0, 0.0, 0.0);
                stopwatch.Stop();
                var time = stopwatch.ElapsedMilliseconds;
                Debug.WriteLine("SimulateWorker Simulate: Time  elapsed:{0}", time * 0.001);

                UnitType kgain = DataManager.UnitTable["Gain"];
                UnitType ktimefine = DataManager.UnitTable["TimeFine"];

                Double currentcontrol_gain = data.CurrentControlGain;
                Double speedcontrol_gain = data.SpeedControlGain;
                Double positioncontrol_gain = data.PositionControlGain;

                Double gain_limits_min_val = Params.Cmmx.Axis.Limits.Application.Gain.Minimum.Value;
                Double gain_limits_max_val = Params.Cmmx.Axis.Limits.Application.Gain.Maximum.Value;
                Double speedcontrolgain_limits_min_val = Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Minimum.Value;
                Double speedcontrolgain_limits_max_val = Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Maximum.Value;

                // At a load voltage of 48, within 0.01, the current control gain is halved before
                // clamping; for example, 120 becomes 60.
                if (DataManager.Controller.LoadVoltage != null &&
                    (Math.Abs(DataManager.Controller.LoadVoltage.Value - 48) < 0.01))
                {
                    currentcontrol_gain = (currentcontrol_gain / 2);
                }

                // Current and position gains are clamped to the general gain limits, and the speed
                // gain to its own limits. For example, with limits 10 and 100 a position gain of
                // 150 becomes 100 and a gain of 4 becomes 10.
                if (currentcontrol_gain < gain_limits_min_val)
                {
                    currentcontrol_gain = gain_limits_min_val;
                }
                if (currentcontrol_gain > gain_limits_max_val)
                {
                    currentcontrol_gain = gain_limits_max_val;
                }

                if (speedcontrol_gain < speedcontrolgain_limits_min_val)
                {
                    speedcontrol_gain = speedcontrolgain_limits_min_val;
                }
                if (speedcontrol_gain > speedcontrolgain_limits_max_val)
                {
                    speedcontrol_gain = speedcontrolgain_limits_max_val;
                }

                if (positioncontrol_gain < gain_limits_min_val)
                {
                    positioncontrol_gain = gain_limits_min_val;
                }
                if (positioncontrol_gain > gain_limits_max_val)
                {
                    positioncontrol_gain = gain_limits_max_val;
                }

                // Gains are rounded to the display precision of the Gain unit and time constants
                // to that of the TimeFine unit, so they show without extra digits.
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain.Value = Math.Round(currentcontrol_gain, kgain.DisplayPrecision);
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.Value = Math.Round(data.CurrentControlTime, ktimefine.DisplayPrecision);
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain.Value = Math.Round(speedcontrol_gain, kgain.DisplayPrecision);
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.Value = Math.Round(data.SpeedControlTime, ktimefine.DisplayPrecision);
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.Value = Math.Round(data.SpeedControlFilter, ktimefine.DisplayPrecision);
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain.Value = Math.Round(positioncontrol_gain, kgain.DisplayPrecision);
                // The correction speed is the smaller of the default correction speed and the
                // general velocity limit. Both are compared as device values and the result is
                // converted back to a display value, so the comparison uses the device's own
                // scaling.
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.Value = Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDisplayValueVelocity.CalculateDisplayValue(DataManager, _axisIndex,
                                                                                               Math.Min(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDeviceValueVelocity.CalculateDeviceValue(DataManager,_axisIndex,
                                                                                                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.
                                                                                                                PositionControl.
                                                                                                                CorrectionSpeed.Value),
                                                                                                        Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator.MapToDeviceValueVelocity.CalculateDeviceValue(DataManager,_axisIndex,
                                                                                                                Params.Cmmx.Axis.LimitSettings.GeneralLimitations.
                                                                                                                        Velocity.Value)));
                // The dead range is copied unchanged from the defaults, without any simulated
                // value.
                Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange.Value =
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.
                                DeadRange.Value;
                // Marked InvalidData when the simulation reports invalid data or when the axis
                // ident code has the fixed prefix or contains the fixed marker checked here, even
                // if gains were already written above.
                if (!data.Valid || Axis.IdentCode.StartsWith("EPCC") || Axis.IdentCode.Contains("PU2"))
                {
                    result.Result = SimulationArgs.SimulationResult.InvalidData;
                }
            }
            catch
            {
                // The error dialog appears only with an active GUI; without one the failure shows
                // up only in the result.
                if (_plugin.GuiActivated)
                {
                    _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogSimulationError.ID, Translations.MessageDialogSimulationErrorTitle.ID,
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                result.Result = SimulationArgs.SimulationResult.Simulationerror;
            }
        }

        /// <summary>
        /// Sequence for a motor-related change: reload the motor record, reset the motor, encoder,
        /// brake, closed-loop default and limit data, then the axis and homing pages.
        /// ResetClosedLoopSettings is sent directly only when no full reset is wanted, because
        /// ResetPages already sends it otherwise. The inertia ratio is updated last.
        /// </summary>
        private void ResetMotorData()
        {
            UpdateMotorDataFromDatabase();
            SendResetCommand("ResetMotorBaseData");
            SendResetCommand("ResetMotorCurrent");
            SendResetCommand("ResetPageMotorEncoder");
            SendResetCommand("ResetPageMotorBrake");
            SendResetCommand("ResetClosedLoopSettingsDefaults");
            SendResetCommand("ResetLimits");
            if (!UserWantsToReset) SendResetCommand("ResetClosedLoopSettings");

            if (UserWantsToReset)
            {
                ResetApplicationData();
            }


            SendResetCommand("ResetPageAxis");
            SendResetCommand("ResetAxisSwitchType");

            SendResetCommand("ResetPageHoming");

            if (UserWantsToReset)
            {
                ResetPages();
            }

            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }

            
            ((CmmxBaseDefaultsManager)_plugin.DefaultsManager).UpdateInertiaRatio(_axisIndex);
        }

        /// <summary>
        /// Sequence for an axis-related change. The total-load dialog is suppressed for the whole
        /// call and the previous flag value is restored at the end. axisChanged additionally resets
        /// the direct mode, jog mode and analog interface pages. The axis record is reloaded here
        /// even when the caller has just reloaded it.
        /// </summary>
        private void ResetAxisData(Boolean axisChanged)
        {
            Boolean oldTotalLoad = _hideTotalLoadMessage;
            _hideTotalLoadMessage = true;
            UpdateAxisDataFromDatabase();
            SendResetCommand("ResetClosedLoopSettingsDefaults");
            SendResetCommand("ResetLimits");
            SendResetCommand("ResetClosedLoopSettings");
            if (UserWantsToReset)
            {
                ResetApplicationData();
            }
            SendResetCommand("ResetPageAxis");
            SendResetCommand("ResetAxisSwitchType");
            SendResetCommand("ResetPageHoming");
            SendResetCommand("ResetDefaults");
            if (axisChanged)
            {
                SendResetCommand("ResetPageDirectMode");
                SendResetCommand("ResetPageJogMode");
                SendResetCommand("ResetPageInterfaceAnalog");
            }
            if (UserWantsToReset)
            {
                ResetPages();
            }

            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }
            ((CmmxBaseDefaultsManager)_plugin.DefaultsManager).UpdateInertiaRatio(_axisIndex);
            _hideTotalLoadMessage = oldTotalLoad;
        }

        /// <summary>
        /// First, any trace channel or trigger signal that is invalid in both checked variants for
        /// the current encoder state is set to Inactive. Then every signal list is rebuilt so that
        /// the entries with values 193 and 195 keep their numbers but get encoder-dependent labels,
        /// while all other entries are copied unchanged.
        /// </summary>
        private void UpdateTraceComboBoxes()
        {
            Boolean encoder = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;

            SimpleVar[] traceEnums = new SimpleVar[] { Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType, Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType, Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType };

            if (!CmmxBaseLogic.IsValidTraceSignal(Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType.Value, false, true, encoder) &&
                !CmmxBaseLogic.IsValidTraceSignal(Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType.Value, false, false, encoder))
            {
                Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[0].SignalType.Value = CMMXBaseVarsT.TraceSignalEnum.Inactive;
            }
            if (!CmmxBaseLogic.IsValidTraceSignal(Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType.Value, false, true, encoder) &&
                !CmmxBaseLogic.IsValidTraceSignal(Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType.Value, false, false, encoder))
            {
                Params.Cmmx.Axis.Controller.TraceConfiguration.Channels[1].SignalType.Value = CMMXBaseVarsT.TraceSignalEnum.Inactive;
            }
            if (!CmmxBaseLogic.IsValidTraceSignal(Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value, true, true, encoder) &&
                !CmmxBaseLogic.IsValidTraceSignal(Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value, true, false, encoder))
            {
                Params.Cmmx.Axis.Controller.TraceConfiguration.Trigger.SignalType.Value = CMMXBaseVarsT.TraceSignalEnum.Inactive;
            }

            for (Int32 i = 0; i < traceEnums.Length; ++i)
            {
                // The entries are cloned before Clear, because clearing empties the collection the
                // copy is read from.
                ParaEnum copy = (ParaEnum)traceEnums[i].EnumEntries.Clone();
                traceEnums[i].EnumEntries.Clear();
                for (Int32 j = 0; j < copy.Count; ++j)
                {
                    if (copy[j].Value == 193)
                    {
                        if (encoder)
                        {
                            traceEnums[i].EnumEntries.Add(Translations.TraceSignalReactiveCurrentActualValue.ID, 193);
                        }
                        else
                        {
                            traceEnums[i].EnumEntries.Add(Translations.TraceSignalMotorCurrentActualValue.ID, 193);
                        }
                    }
                    else if (copy[j].Value == 195)
                    {
                        if (encoder)
                        {
                            traceEnums[i].EnumEntries.Add(Translations.TraceSignalReactiveCurrentSetpoint.ID, 195);
                        }
                        else
                        {
                            traceEnums[i].EnumEntries.Add(Translations.TraceSignalMotorCurrentSetpoint.ID, 195);
                        }
                    }
                    else
                    {
                        traceEnums[i].EnumEntries.Add(copy[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Adding a test-mode position needs a selected row with an index of 0 or more, valid row
        /// data, a visible row and a valid delay time. A negative index disables it without
        /// indexing the list.
        /// </summary>
        private void UpdateTestModeAddPositionEnabled()
        {
            Int32 i = Params.Cmmx.Axis.Plugin.PositionListIndex.Value;
            if (i >= 0)
            {
                Boolean validPositionList =
                 Params.Cmmx.Axis.Controller.PositionTable.PositionList[i].GetVar().Valid;
                Boolean enabled =
                        Params.Cmmx.Axis.Controller.PositionTable.PositionList[i].DisplayEnable.Value;
                Boolean validDelayTime = Params.Cmmx.Axis.TestMode.Data.DelayTime.Valid;
                Params.Cmmx.Axis.TestMode.AddPositionEnabled.Value = validDelayTime && enabled && validPositionList;
            }
            else
            {
                Params.Cmmx.Axis.TestMode.AddPositionEnabled.Value = false;
            }
        }

        #endregion

        #region Events

        private void SystemOfMeasurementIndexValueChanged(Object sender, EventArgs e)
        {
            UpdateSystemOfMeasurement();
        }


        private void RatioValueChanged(Object sender, EventArgs e)
        {
            UpdateFactorGroup();
        }

        /// <summary>
        /// Assumes a reset is needed and clears that only when both the old and the new axis record
        /// exist and have equal internal data, so changes between equivalent axes skip the extra
        /// page resets.
        /// </summary>
        private void AxisValueChanging(Object sender, VariableChangingEventArgs e)
        {
            _axisResetNecessary = true;
            Axis oldaxis = RepositoryFactory.GetAxisRepository().GetAxisById(e.OldValue.IntValue);
            Axis newaxis = RepositoryFactory.GetAxisRepository().GetAxisById(e.NewValue.IntValue);
            if (oldaxis != null && newaxis != null)
            {
                _axisResetNecessary = !oldaxis.IsInternalDataSetEqualWith(newaxis);
            }
        }

        /// <summary>
        /// The record is reloaded, ResetAxisData runs with the flag set before the change, and then
        /// the motor current is reset.
        /// </summary>
        private void AxisValueChanged(Object sender, EventArgs e)
        {
            UpdateAxisDataFromDatabase();
            ResetAxisData(_axisResetNecessary);
            SendResetCommand("ResetMotorCurrent");
        }

        /// <summary>
        /// Outside a measurement-system change, a new working stroke resets software limits, dead
        /// range, axis data and motor current. During a change, the converted value is only rounded
        /// to the coarse position edit precision. Any limit the rounding pushed it past is rounded
        /// as well, and the positive software limit is lowered by any amount the rounding removed.
        /// The description is then rebuilt.
        /// </summary>
        private void WorkingStrokeValueChanged(Object sender, EventArgs e)
        {
            if (!Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value)
            {
                SendResetCommand("ResetSoftwareLimits");
                SendResetCommand("ResetDeadRange");
                ResetAxisData(false);
                SendResetCommand("ResetMotorCurrent");
            }
            else
            {
                // change working stroke to a valid display value
                // to prevent warnings
                Int32 precision = DataManager.UnitTable[UnitTypeManager.GetPositionCoarseUnitType(0)].EditPrecision;
                Double oldInternalWorkingStroke = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;
                Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value = Math.Round(Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value, precision);
                Double newInternalWorkingStroke = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;

                // Only applies when the value was within the smaller of the application and
                // technical maximum before rounding and above it after. For example, with
                // precision 1, 99.96 rounds to 100.0; an application maximum of 99.96 then rounds
                // to 100.0 too, and the rounded stroke stays within it.
                if (
                    oldInternalWorkingStroke.CompareTo(Math.Min(Params.Cmmx.Axis.Limits.Application.WorkingStroke.Maximum.Value,
                                                            Params.Cmmx.Axis.Limits.Technical.Position.Maximum.Value)) <= 0
                     &&
                    newInternalWorkingStroke.CompareTo(Math.Min(Params.Cmmx.Axis.Limits.Application.WorkingStroke.Maximum.Value,
                                                            Params.Cmmx.Axis.Limits.Technical.Position.Maximum.Value)) > 0
                   )
                {
                    if ((oldInternalWorkingStroke.CompareTo(Params.Cmmx.Axis.Limits.Application.WorkingStroke.Maximum.Value) <= 0
                         && newInternalWorkingStroke.CompareTo(Params.Cmmx.Axis.Limits.Application.WorkingStroke.Maximum.Value) > 0))
                    {
                        Params.Cmmx.Axis.Limits.Application.WorkingStroke.Maximum.Value =
                            Math.Round(Params.Cmmx.Axis.Limits.Application.WorkingStroke.Maximum.Value, precision);
                    }
                    if ((oldInternalWorkingStroke.CompareTo(Params.Cmmx.Axis.Limits.Technical.Position.Maximum.Value) <= 0
                         && newInternalWorkingStroke.CompareTo(Params.Cmmx.Axis.Limits.Technical.Position.Maximum.Value) > 0))
                    {
                        Params.Cmmx.Axis.Limits.Technical.Position.Maximum.Value =
                            Math.Round(Params.Cmmx.Axis.Limits.Technical.Position.Maximum.Value, precision);
                    }
                }
                // For example, 100.04 rounded to 100.0 lowers the positive software limit by 0.04,
                // so the limit's distance to the stroke end stays the same.
                if (oldInternalWorkingStroke > newInternalWorkingStroke)
                {
                    Params.Cmmx.Axis.Measure.SoftwareLimitPositive.Value = Params.Cmmx.Axis.Measure.SoftwareLimitPositive.Value - (oldInternalWorkingStroke - newInternalWorkingStroke);
                }
                UpdateAxisDescription(String.Empty, null);
            }
        }

        /// <summary>
        /// Also runs as the "UpdateAxisDescription" command handler, whose arguments are ignored. A
        /// user-defined axis gets the linear or rotation label followed by the stroke and the
        /// translated position unit in parentheses, or the unlimited text, for example "(250
        /// &lt;unit&gt;)". For other axes the repository text is translated when the table contains
        /// it and used as it is otherwise. Without an axis record the no-configuration text is
        /// shown.
        /// </summary>
        private void UpdateAxisDescription(String command, CommandEventArgs commandEventArgs)
        {
            Int32 id = Params.Cmmx.Axis.Configuration.Axis.Id.Value;
            Axis axis = RepositoryFactory.GetAxisRepository().GetAxisById(id);
            if (axis != null)
            {
                String desc = RepositoryFactory.GetAxisRepository().GetAxisDescription(id, Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value, Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value, DataManager.UnitTable[UnitTypeManager.GetPositionUnitType(_axisIndex)].Factor);
                Params.Cmmx.Axis.Configuration.Axis.Description.Value = desc;
                if (axis.IsUserDefinedAxis)
                {
                    if (axis.Linear)
                    {
                        desc = Translations.AxisTypeCustomerSpecifiedLinear.TranslatedMsg;
                    }
                    else
                    {
                        desc = Translations.AxisTypeCustomerSpecifiedRotation.TranslatedMsg;
                    }
                    UnitType unitType = DataManager.UnitTable["PositionTranslation"];
                    desc = desc + " (";
                    if (Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value)
                    {
                        desc += Translations.Unlimited;
                    }
                    else
                    {
                        // The working stroke is appended with the default double formatting of the
                        // current culture, not rounded to an edit precision.
                        desc += Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;
                        desc += " ";
                        desc += unitType.TranslatedText;
                    }
                    desc += ")";
                    Params.Cmmx.Axis.Configuration.Axis.Description.Value = desc;
                }
                else if (DataManager.TransTable.Contains(desc))
                {
                    Params.Cmmx.Axis.Configuration.Axis.Description.Value = DataManager.TransTable.Translate(desc);
                }
                else
                {
                    Params.Cmmx.Axis.Configuration.Axis.Description.Value = desc;
                }
            }
            else
            {
                Params.Cmmx.Axis.Configuration.Axis.Description.Value = DataManager.TransTable.Translate(Translations.ConfigurationPanelNoConfiguration.ID);
            }
        }


        /// <summary>
        /// The unlimited flag changes which software limits apply, so limits and dead range are
        /// reset before the axis data.
        /// </summary>
        private void AxisUnlimitedValueChanged(Object sender, EventArgs e)
        {
            SendResetCommand("ResetSoftwareLimits");
            SendResetCommand("ResetDeadRange");
            ResetAxisData(false);
        }

        private void AxisLinearValueChanged(Object sender, EventArgs e)
        {
            UpdateForceTorque();
        }

        /// <summary>
        /// A change of external gear counts as an axis change, so the direct, jog and analog pages
        /// are reset too, followed by the motor current.
        /// </summary>
        private void ExternalGearValueChanged(Object sender, EventArgs e)
        {
            ResetAxisData(true);
            SendResetCommand("ResetMotorCurrent");
        }

        /// <summary>
        /// The unit index is updated before the axis reset, so the resets work with the linear or
        /// rotary unit that applies.
        /// </summary>
        private void ParallelMountValueChanged(Object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementIndex();
            ResetAxisData(true);
            SendResetCommand("ResetMotorCurrent");
        }

        /// <summary>
        /// Skipped entirely during a measurement-system change, where the ratio is only being
        /// converted. A user-defined axis keeps its data and only the homing page is reset.
        /// </summary>
        private void FeedConstantRatioValueChanged(Object sender, EventArgs e)
        {
            if (!Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value)
            {
                if (!Params.Cmmx.Axis.Configuration.Axis.IsUserDefined.Value)
                {
                    ResetAxisData(false);
                    SendResetCommand("ResetMotorCurrent");
                }
                SendResetCommand("ResetPageHoming");
            }
        }

        /// <summary>
        /// Operation modes are updated before the motor reset, so the reset commands see the
        /// enabled state for the new motor.
        /// </summary>
        private void MotorValueChanged(Object sender, EventArgs e)
        {
            // update operation modes first to enable panels
            UpdateOperationModesEnabled();
            ResetMotorData();
            UpdateTraceComboBoxes();
        }

        private void BrakeInstalledValueChanged(Object sender, EventArgs e)
        {
            ResetMotorData();
        }

        /// <summary>
        /// The trace lists are rebuilt first, because their labels and validity depend on the
        /// encoder; operation modes follow, since torque mode needs an encoder.
        /// </summary>
        private void EncoderInstalledValueChanged(Object sender, EventArgs e)
        {
            UpdateTraceComboBoxes();
            // update operation modes to disable / enable panels
            UpdateOperationModesEnabled();
        }

        private void MotorGearValueChanged(Object sender, EventArgs e)
        {
            ResetMotorData();
        }

        /// <summary>
        /// The homing method is recomputed before the resets. HomingDirectionChanging stays set
        /// only while ResetPages runs, so page handlers can tell a direction change apart from
        /// other resets.
        /// </summary>
        private void HomingDirectionValueChanged(Object sender, EventArgs e)
        {
            UpdateHomingMethod();

            SendResetCommand("ResetLimits");
            SendResetCommand("ResetHomingParameterAndOptions");
            SendResetCommand("ResetSoftwareLimits");
            if (UserWantsToReset)
            {
                Params.Runtime.Plugin.Configuration.HomingDirectionChanging.Value = true;
                ResetPages();
                Params.Runtime.Plugin.Configuration.HomingDirectionChanging.Value = false;

            }

            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }
        }

        /// <summary>
        /// Unlike the direction handler, this one sends "ResetHomingDirection", so a new
        /// destination also resets the direction.
        /// </summary>
        private void HomingDestinationValueChanged(Object sender, EventArgs e)
        {
            UpdateHomingMethod();

            SendResetCommand("ResetLimits");
            SendResetCommand("ResetHomingDirection");
            SendResetCommand("ResetSoftwareLimits");
            if (UserWantsToReset)
            {
                ResetPages();
            }

            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }
        }

        /// <summary>
        /// Mode availability and the project zero point are updated before the mode and interface
        /// pages are reset, so those resets see the new interface.
        /// </summary>
        private void ControlInterfaceValueChanged(Object sender, EventArgs e)
        {
            UpdateOperationModesEnabled();
            UpdateProjectZeroPoint();
            SendResetCommand("ResetOperationModesUsed");
            SendResetCommand("ResetPageInterfaceSetpointSelection");
            SendResetCommand("ResetPageInterfaceFieldbus");
            SendResetCommand("ResetPageInterfaceDigitalModeSelection");

            if (UserWantsToReset)
            {
                ResetPages();
            }

            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }
        }

        /// <summary>
        /// On DriveBus the project zero point is forced to 0; other interfaces leave it as it is.
        /// </summary>
        private void UpdateProjectZeroPoint()
        {
            if (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
            {
                Params.Cmmx.Axis.Measure.ProjectZeroPoint.Value = 0;
            }
        }

        /// <summary>
        /// With the AnalogInput or DigitalIO interface, using torque mode resets the velocity
        /// mode's Used flag, so only one of the two is in use. Without a full reset only the
        /// setpoint selection page is reset.
        /// </summary>
        private void ProfileTorqueModeUsedValueChanged(Object sender, EventArgs e)
        {
            Boolean used = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;
            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum ctrlIf = Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value;
            if (used && ((ctrlIf == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput) || (ctrlIf == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO)))
            {
                SendResetCommand("ResetProfileVelocityModeUsed");
            }
            if (UserWantsToReset)
            {
                ResetPages();
            }
            else
            {
                SendResetCommand("ResetPageInterfaceSetpointSelection");
            }

            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }
        }

        /// <summary>
        /// Mirror of the torque handler: with AnalogInput or DigitalIO, using velocity mode resets
        /// the torque mode's Used flag.
        /// </summary>
        private void ProfileVelocityModeUsedValueChanged(Object sender, EventArgs e)
        {
            Boolean used = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum ctrlIf = Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value;
            if (used && ((ctrlIf == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput) || (ctrlIf == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO)))
            {
                SendResetCommand("ResetProfileTorqueModeUsed");
            }
            if (UserWantsToReset)
            {
                ResetPages();
            }
            else
            {
                SendResetCommand("ResetPageInterfaceSetpointSelection");
            }

            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }
        }

        /// <summary>
        /// The homing page is reset only when homing mode is switched off.
        /// </summary>
        private void HomingModeUsedValueChanged(Object sender, EventArgs e)
        {
            if (!Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used.Value)
            {
                SendResetCommand("ResetPageHoming");
            }
        }

        /// <summary>
        /// Turning flying measure off also disables the digital mode selection; turning it on
        /// changes nothing here.
        /// </summary>
        private void FlyingMeasureUsedValueChanged(Object sender, EventArgs e)
        {
            if (!Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.Value)
            {
                Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection.Value = false;
            }
        }

        /// <summary>
        /// The load voltage affects motor data and, in SimulateWorker, the current gain, so the
        /// motor data is reset before the DC bus and brake chopper thresholds.
        /// </summary>
        private void LoadVoltageValueChanged(Object sender, EventArgs e)
        {
            ResetMotorData();
            SendResetCommand("ResetDcBusMonitoringVoltage");
            SendResetCommand("ResetBrakeChopperThreshold");
        }

        private void EncoderSyncModeValueChanged(Object sender, EventArgs e)
        {
            SendResetCommand("ResetPageInterfaceSynchronisation");
            if (UserWantsToReset)
            {
                ResetPages();
            }
            if (UserWantsToDeletePositionTable)
            {
                SendResetCommand("ResetPositionSetTable");
            }
        }

        /// <summary>
        /// Does nothing while copying is active. The confirmation dialog, defaulting to No, appears
        /// only outside upload, sync, the first workflow, configuration and measurement changes,
        /// with AskUser set, the dialog not suppressed and a GUI active. In every other case the
        /// answer counts as Yes. Yes updates the inertia ratio and limits, clears AskUser and may
        /// start a silent simulation; No leaves the data unchanged.
        /// </summary>
        private void TotalLoadDisplayValueValueChanged(Object sender, EventArgs e)
        {
            if (!Params.Runtime.Plugin.Status.CopyingActive.Value)
            {
                // show message if total load is changed
                String text = ((Params.Runtime.Plugin.Configuration.SystemOfMeasurement.Index.Value > 1) ? Translations.ApplicationDataMassMomentText.ID : Translations.ApplicationDataTotalLoadText.ID);
                text =
                          String.Format(CultureInfo.CurrentCulture, DataManager.TransTable[Translations.ApplicationDataChangedResetToDefaultsText.ID].TranslatedMsg, DataManager.TransTable[text].TranslatedMsg);
                DialogResult dialogResult;
                if (!Params.Runtime.Device.State.Mode.Uploading.Value && !Params.Runtime.Device.State.Mode.Syncing.Value && !Params.Cmmx.Axis.Configuration.FirstWorkflow.Value && Params.Cmmx.Axis.Configuration.AskUser.Value && !Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value && !Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value && !_hideTotalLoadMessage && _plugin.GuiActivated)
                {
                    dialogResult = _plugin.DrivesGuiManager.ShowMessageBox(text, Translations.ApplicationDataChangedResetToDefaultsCaption.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                }
                else
                {
                    dialogResult = DialogResult.Yes;
                }
                if (dialogResult == DialogResult.Yes)
                {
                    ((CmmxBaseDefaultsManager)_plugin.DefaultsManager).UpdateInertiaRatio(_axisIndex);
                    SendResetCommand("ResetLimits");
                    ResetAxisLimitData();

                    // Clearing AskUser means later total-load changes apply without asking until
                    // something sets AskUser back to true.
                    Params.Cmmx.Axis.Configuration.AskUser.Value = false;

                    if (!Params.Runtime.Device.State.Mode.Uploading.Value &&
                        !Params.Runtime.Device.State.Mode.Syncing.Value &&
                        !Params.Runtime.Plugin.Configuration.ConfigurationChanging.Value &&
                        !Params.Runtime.Plugin.Configuration.ChangingMeasurementSystem.Value)
                    {
                        SimulateSilently();
                    }
                }
            }
        }

        private void AnalogOutputFunctionValueChanged(Object sender, EventArgs e)
        {
            SendResetCommand("ResetAnalogOutputScaling");
        }

        /// <summary>
        /// Every factor-related change recomputes all three integer pairs, because each pair
        /// depends on the enabled flag, the unit, the gear and the feed constant.
        /// </summary>
        private void FactorsEnabledValueChanged(Object sender, EventArgs e)
        {
            RecalculateFactors();
        }

        private void FactorsExponentAccelerationValueChanged(Object sender, EventArgs e)
        {
            RecalculateFactors();
        }

        private void FactorsExponentPositionValueChanged(Object sender, EventArgs e)
        {
            RecalculateFactors();
        }

        private void FactorsExponentVelocityValueChanged(Object sender, EventArgs e)
        {
            RecalculateFactors();
        }

        /// <summary>
        /// A gear change also resets the limits before the factors are recomputed.
        /// </summary>
        private void FactorsGearValueChanged(Object sender, EventArgs e)
        {
            SendResetCommand("ResetLimits");
            RecalculateFactors();
        }

        private void FactorsUnitValueChanged(Object sender, EventArgs e)
        {
            RecalculateFactors();
        }

        private void FeedConstantValueChanged(Object sender, EventArgs e)
        {
            RecalculateFactors();
        }

        private void RatedCurrentValueChanged(Object sender, EventArgs e)
        {
            UpdateRatedCurrent();
        }

        private void DefaultsAccelerationValueChanged(Object sender, EventArgs e)
        {
            SendResetCommand("ResetProfileToDefaults");
        }

        private void DefaultsJerkValueChanged(Object sender, EventArgs e)
        {
            SendResetCommand("ResetProfileToDefaults");
        }

        private void DefaultsVelocityValueChanged(Object sender, EventArgs e)
        {
            SendResetCommand("ResetProfileToDefaults");
        }

        /// <summary>
        /// Any change inside the position table marks it modified; upload, download and sync clear
        /// the flag again.
        /// </summary>
        private void PositionTableValueChanged(Object sender, EventArgs e)
        {
            Params.Cmmx.Axis.Controller.PositionTable.PositionTableModified.Value = true;
        }

        private void PositionListIndexValueChanged(Object sender, EventArgs e)
        {
            UpdateTestModeAddPositionEnabled();
        }

        private void PositionListValueChanged(Object sender, EventArgs e)
        {
            UpdateTestModeAddPositionEnabled();
        }

        private void TestModeDelayTimeValidChanged(Object sender, EventArgs e)
        {
            UpdateTestModeAddPositionEnabled();
        }

        private void CurrentLanguageIndex_ValueChanged(Object sender, EventArgs e)
        {
            UpdateForceTorque();
        }

        /// <summary>
        /// Matches the command handler signature and ignores both arguments.
        /// </summary>
        private void ResetPages(String command, CommandEventArgs e)
        {
            ResetPages();
        }

        #endregion Events

        #endregion Methods

        #region SimulationArgs

        /// <summary>
        /// Passed to the worker as an object, so it carries the adjustment value in and the result
        /// out across the progress dialog call.
        /// </summary>
        public class SimulationArgs
        {
            /// <summary>
            /// SimulateSilently and Simulate map these results to different closed-loop conditions
            /// and dialogs; most notably Simulationerror counts as invalid in the first and as
            /// unsupported in the second.
            /// </summary>
            public enum SimulationResult
            {
                Ok = 0,
                InvalidData = 1,
                UnsupportedConfiguration = 2,
                ClutchNotFound = 3,
                Simulationerror = 4
            }

            public Int32 ClosedLoopAdjustment
            {
                get;
                set;
            }

            public SimulationResult Result
            {
                get;
                set;
            }
        }
        #endregion //SimulationParameters
    }
}
