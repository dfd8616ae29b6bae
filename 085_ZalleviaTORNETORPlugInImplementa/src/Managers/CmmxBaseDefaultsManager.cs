/*
 * Resets the plugin's editor variables to default values and derives limit ranges from the
 * selected controller, motor and axis data. Init registers named triggers: a plain trigger calls
 * its handler with only the suspended-variable table, while an axis trigger is registered twice,
 * with suffixes 0 and 1, so its handler also gets that axis index. Most handlers suspend a
 * variable before writing its new value, and many return at once while copying is active. Several
 * handlers call one another in a fixed order because later steps read values that earlier steps
 * just wrote.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults.Sources;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Calculator;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.ExtensionMethods;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.ClosedLoopSimulation;
using Zallevia.ClosedLoopSimulation.Contracts;
using OperatingMode = Zallevia.ClosedLoopSimulation.OperatingMode;
using System.Linq;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// Provides centralized storage and emission of default variable values.
    /// Currently known as "User defaults storage" and "Default storage".
    /// </summary>
    /// <remarks>
    /// The sole responsibility of this class is to provide default values in a uniform way, adapted to the changing
    /// measurement system of the plugin and controller. It is assumed that the default values have been taken from
    /// respective Excel or Word documents and were documented in the UTP and DMK.
    /// </remarks>
    public class CmmxBaseDefaultsManager : DefaultsManager
    {

        #region Constants
        /// <summary>
        /// The average (estimated) idling velocity of all RDL220, EMSH(10/16/19) motors in mm/min.
        /// </summary>
        private const int IdlingVelocity = 600;
        #endregion

        #region Fields

        /// <summary>
        /// Reference to the plugin instance.
        /// </summary>
        private readonly CmmxBasePlugIn _plugin;
        /// <summary>
        /// These three fields record the inputs of the most recent open-shaft simulation.
        /// ResetClosedLoopSettingsDefaults compares them with the current controller id, motor id
        /// and orientation to decide whether the cached simulation result can be reused or must be
        /// computed again.
        /// </summary>
        private int _lastControllerId;
        private int _lastMotorId;
        private Orientation _lastOrientation;

        #endregion

        #region .ctor, init
        /// <summary>
        /// This method is called by the constructor of its base( class.
        /// </summary>
        /// <param name="plugin">The plugin referenced by the storage.</param>
        /// <remarks>
        /// This constructor serves as a placeholder, only used to store a reference to the plugin. Actual
        /// initialization happens in the Init method.
        /// </remarks>
        public CmmxBaseDefaultsManager(CmmxBasePlugIn plugin)
        {
            // Only the plugin reference is stored. Every property below reaches the data manager,
            // variable table and configuration through it on each access, so none of those objects
            // is cached in this manager.
            _plugin = plugin;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current controller data from the data manager.
        /// </summary>
        /// <value>The current controller data from the data manager.</value>
        protected internal Controller CurrentControllerData
        {
            // The handlers that compute from controller data test this value for null before they
            // use it.
            get { return DataManager.Controller; }
        }

        /// <summary>
        /// Gets the data manager from the plugin object.
        /// </summary>
        /// <value>The current RepositoryFactory.</value>
        protected RepositoryFactory RepositoryFactory
        {
            // The cast throws InvalidCastException if the plugin's data manager is not a
            // CmmxBaseDataManager; the DataManager property below casts the same way.
            get { return ((CmmxBaseDataManager)_plugin.DataManager).RepositoryFactory; }
        }

        /// <summary>
        /// Gets the variable table.
        /// </summary>
        /// <value>The current variable table.</value>
        protected ICMMXBaseVarsT Params
        {
            // Params is fetched again on every access, and every variable path in this class goes
            // through it, so each read or write addresses the plugin's current global variable
            // table.
            get { return (ICMMXBaseVarsT)_plugin.DataManager.GlobalVariables; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user wants to reset.
        /// </summary>
        /// <value>
        /// <c>true</c> if the user wants to reset; otherwise, <c>false</c>.
        /// </value>
        protected bool UserWantsToReset
        {
            // Read by ResetControlInterface: when true, an empty option slot forces the control
            // interface back to digital I/O, even when the current interface would otherwise be
            // kept.
            get { return Params.Runtime.Plugin.Configuration.UserWantsToReset.Value; }
        }

        /// <summary>
        /// Gets the data manager as derived type.
        /// </summary>
        /// <value>The CMMX data manager.</value>
        protected CmmxBaseDataManager DataManager
        {
            get { return (CmmxBaseDataManager)_plugin.DataManager; }
        }

        /// <summary>
        /// Cached result of the last open-shaft simulation. It stays null until
        /// SimulateWithOpenShaftAndSaveState first returns, and only that method replaces it. One
        /// cache serves both axis indices, so a motor change between axes causes a new simulation.
        /// </summary>
        private IClosedLoopData ClosedLoopDataWithOpenShaft { get; set; }

        #endregion

        #region Methods

        #region public overrides

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="file">The path to the plugin XML file that declares the defaults.</param>
        /// <param name="provider">A reference to an object that provides editor services.</param>
        public override void Init(string file, Zallevia.EditorSDK.IEditorServiceProvider provider)
        {
            // Base initialisation runs first with the defaults file and editor services. The
            // triggers below are then added to the inherited Triggers collection, and
            // ServiceProvider is used by the handlers afterwards.
            base.Init(file, provider);

            // Plain triggers carry no axis index; both of these handlers act on device-wide
            // variables rather than on one axis.
            AddTrigger("ResetExpectedManufacturerDeviceName", ResetExpectedManufacturerDeviceName);
            AddTrigger("ResetOptionSlots", ResetOptionSlots);
            // Reset on controller page
            AddAxisTrigger("ResetTechnicalLimits", ResetTechnicalLimits);
            // Each AddAxisTrigger call registers two commands, for example "ResetLimits0" and
            // "ResetLimits1". A command raised for the second axis therefore reaches the same
            // handler with axisIndex 1.
            AddAxisTrigger("ResetLimits", ResetLimits);
            AddAxisTrigger("ResetDeadRange", ResetDeadRange);
            AddAxisTrigger("ResetManualData", ResetManualData);
            AddAxisTrigger("ResetPageApplicationData", ResetPageApplicationData);
            AddAxisTrigger("ResetPageAxis", ResetPageAxis);
            AddAxisTrigger("ResetAxisSwitchType", ResetAxisSwitchType);
            AddAxisTrigger("ResetPageHoming", ResetPageHoming);
            AddAxisTrigger("ResetHomingParameterAndOptions", ResetHomingParameterAndOptions);
            AddAxisTrigger("ResetHomingDirection", ResetHomingDirection);
            AddAxisTrigger("ResetPageMeasure", ResetPageMeasure);
            AddAxisTrigger("ResetUndervoltageLevel", ResetUndervoltageLevel);
            AddAxisTrigger("ResetPageMotorResonanceFilter", ResetPageMotorResonanceFilter);
            AddAxisTrigger("ResetPageMotorBrake", ResetPageMotorBrake);
            AddAxisTrigger("ResetPageInterfaceDigital", ResetPageInterfaceDigital);
            AddAxisTrigger("ResetPageInterfaceDigitalOptionCard", ResetPageInterfaceDigitalOptionCard);
            AddAxisTrigger("ResetPageInterfaceDigitalModeSelection", ResetPageInterfaceDigitalModeSelection);
            AddAxisTrigger("ResetPageInterfaceAnalog", ResetPageInterfaceAnalog);
            AddAxisTrigger("ResetPageInterfaceSynchronisation", ResetPageInterfaceSynchronisation);
            AddAxisTrigger("ResetPageDirectMode", ResetPageDirectMode);
            AddAxisTrigger("ResetPageJogMode", ResetPageJogMode);
            AddAxisTrigger("ResetPageInterfaceFieldbus", ResetPageInterfaceFieldbus);
            AddAxisTrigger("ResetFactorGroup", ResetFactorGroup);
            AddAxisTrigger("ResetControlInterface", ResetControlInterface);
            AddAxisTrigger("ResetOperationModesUsed", ResetOperationModesUsed);
            AddAxisTrigger("ResetProfileVelocityModeUsed", ResetProfileVelocityModeUsed);
            AddAxisTrigger("ResetProfileTorqueModeUsed", ResetProfileTorqueModeUsed);
            AddAxisTrigger("ResetMotorCurrent", ResetMotorCurrent);
            AddAxisTrigger("ResetMotorBaseData", ResetMotorBaseData);
            AddAxisTrigger("ResetDcBusMonitoringVoltage", ResetDcBusMonitoringVoltage);
            AddAxisTrigger("ResetBrakeChopperThreshold", ResetBrakeChopperThreshold);
            // The command name and the handler name differ here: the commands
            // "ResetPageMotorEncoder0" and "ResetPageMotorEncoder1" are bound to
            // ResetMotorEncoder.
            AddAxisTrigger("ResetPageMotorEncoder", ResetMotorEncoder);
            AddAxisTrigger("ResetSoftwareLimits", ResetSoftwareLimits);
            AddAxisTrigger("ResetPageInterfaceSetpointSelection", ResetPageInterfaceSetpointSelection);
            AddAxisTrigger("ResetAnalogOutputScaling", ResetAnalogOutputScaling);
            AddAxisTrigger("ResetClosedLoopSettings", ResetClosedLoopSettings);
            AddAxisTrigger("ResetClosedLoopSettingsDefaults", ResetClosedLoopSettingsDefaults);
            AddAxisTrigger("ResetPositionSetTable", ResetPositionSetTable);
            AddAxisTrigger("ResetProfileToDefaults", ResetProfileToDefaults);

            // ResetCalculatedLimits is also called directly from ResetLimits. Registering it as a
            // trigger as well lets that step be raised on its own, next to the message and profile
            // default resets.
            AddAxisTrigger("ResetMessages", ResetMessages);
            AddAxisTrigger("ResetCalculatedLimits", ResetCalculatedLimits);
            AddAxisTrigger("ResetDefaults", ResetDefaults);

        }

        /// <summary>
        /// Computes the inertia ratio shown in the closed-loop settings from the controller, motor,
        /// clutch and axis data of the given axis. It writes the ratio as text with one decimal, or
        /// as an empty string when the ratio is undefined or zero. Nothing happens when motor or
        /// axis data is missing. Any exception during the lookup or the simulation is reported to
        /// the output window as an error and does not propagate.
        /// </summary>
        internal void UpdateInertiaRatio(int axisIndex)
        {
            if (this.GetCurrentMotorData(axisIndex) != null && GetCurrentAxisData(axisIndex) != null)
            {
                try
                {
                    // A new SimulationManager is created on each call, so no simulation state
                    // carries over from one update to the next.
                    var simulationManager = new SimulationManager();
                    double currentWorkingStroke = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;

                    // The simulation is given the working stroke in millimetres. Index 1 is the
                    // inch system, which ResetFactorGroup also maps to Inch, so a stroke of 10 in
                    // becomes 254 mm.
                    if (Params.Cmmx.Axis.SystemOfMeasurement.Index.Value == 1)
                    {
                        currentWorkingStroke *= 25.4;
                    }

                    double currentMotorRatio = Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value;
                    double currentExternalRatio = Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value;
                    double currentTotalLoad = Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad.Value;
                    // The clutch is looked up again from the repository on each call. It depends
                    // on the motor, the axis and whether the motor is mounted in parallel.
                    Clutch clutch = RepositoryFactory.GetClutchRepository().GetClutch(this.GetCurrentMotorData(axisIndex), this.GetCurrentAxisData(axisIndex), Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value);
                    // The return value of this call is not used. The ratio is read afterwards from
                    // simulationManager.InertiaRatio, so this call has to stay before that read.
                    simulationManager.GetTorqueFeedForewardFactor(this.CurrentControllerData.Convert(), this.GetCurrentMotorData(axisIndex).Convert(), clutch.Convert(), this.GetCurrentAxisData(axisIndex).Convert(), currentWorkingStroke, currentMotorRatio, currentExternalRatio, currentTotalLoad);
                    // For an axis that is both user-defined and linear, the ratio is cleared
                    // whatever the simulation produced.
                    if (Params.Cmmx.Axis.Configuration.Axis.IsUserDefined.Value && Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value)
                    {
                        // axis is user defined and linear -> inertia ratio is undefined
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.InertiaRatio.Value = string.Empty;
                    }
                    else
                    {
                        // Values within 0.00001 of zero count as no result and show as empty.
                        // Otherwise the F1 format rounds to one decimal in the current culture, so
                        // 3.456 becomes "3.5", or "3,5" under a culture that uses a comma as
                        // decimal separator.
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.InertiaRatio.Value = (Math.Abs(simulationManager.InertiaRatio - 0) > 0.00001) ? string.Format("{0:F1}", simulationManager.InertiaRatio) : string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    // Only the message text is reported. The exception is swallowed, and the
                    // inertia ratio text written by an earlier call stays in place.
                    _plugin.AddItemToOutputWindow(Interfaces.PlugInInterface.COutputWindowMessage.eMessageType.Error, ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the analog output scaling that belongs to the output type of the current analog
        /// output function. Velocity, current and voltage use twice their allowed minimum, position
        /// uses the minimum times 1000, and each is capped at its allowed maximum. Degree is fixed
        /// at 2. Types outside these five cases leave every scaling unchanged. Example: a velocity
        /// range of 50 to 80 gives min(100, 80) = 80, and a range of 20 to 80 gives 40.
        /// </summary>
        internal void ResetAnalogOutputScaling(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            CMMXBaseVarsT.AnalogOutFunctionEnum analogOutputFunction = Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.Value;
            // The branch follows the function value already stored. ResetPageInterfaceAnalog
            // therefore writes the function before it calls this method.
            switch (AnalogOutput.GetAnalogeOutputType(analogOutputFunction))
            {
                case AnalogOutputType.Velocity:
                    {
                        double scalingVelocityMinimum = Params.Cmmx.Axis.Limits.Application.ScalingVelocity.Minimum.Value;
                        double scalingVelocityMaximum = Params.Cmmx.Axis.Limits.Application.ScalingVelocity.Maximum.Value;
                        Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Velocity.Value = Math.Min(scalingVelocityMinimum * 2, scalingVelocityMaximum);
                        break;
                    }
                case AnalogOutputType.Position:
                    {
                        double scalingVelocityMinimum = Params.Cmmx.Axis.Limits.Application.ScalingPosition.Minimum.Value;
                        double scalingVelocityMaximum = Params.Cmmx.Axis.Limits.Application.ScalingPosition.Maximum.Value;
                        // Position scaling uses a factor of 1000 instead of 2: a minimum of 1 and
                        // a maximum of 5000 give 1000, while a minimum of 10 and the same maximum
                        // give 5000.
                        Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Position.Value = Math.Min(scalingVelocityMinimum * 1000, scalingVelocityMaximum);
                        break;
                    }
                case AnalogOutputType.Current:
                    {
                        double scalingCurrentMinimum = Params.Cmmx.Axis.Limits.Application.ScalingCurrent.Minimum.Value;
                        double scalingCurrentMaximum = Params.Cmmx.Axis.Limits.Application.ScalingCurrent.Maximum.Value;
                        Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Current.Value = Math.Min(scalingCurrentMinimum * 2, scalingCurrentMaximum);
                        break;
                    }
                case AnalogOutputType.Degree:
                    {
                        // Degree scaling ignores the range limits and is always set to 2.
                        Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Degree.Value = 2;
                        break;
                    }
                case AnalogOutputType.Voltage:
                    {
                        double scalingVoltageMinimum = Params.Cmmx.Axis.Limits.Application.ScalingVoltage.Minimum.Value;
                        double scalingVoltageMaximum = Params.Cmmx.Axis.Limits.Application.ScalingVoltage.Maximum.Value;
                        Params.Cmmx.Axis.Controller.Interface.Analog.Output.Scaling.Voltage.Value = Math.Min(scalingVoltageMinimum * 2, scalingVoltageMaximum);
                        break;
                    }
            }
        }

        /// <summary>
        /// Get the axis data from the data manager.
        /// </summary>
        ///<param name="axisIndex">The axis index.</param>
        /// <returns>The current axis data.</returns>
        protected internal Axis GetCurrentAxisData(int axisIndex)
        {
            // The data manager is asked for the axis data manager of this index on each call.
            // Callers such as ResetMotorCurrent treat the returned axis as possibly null.
            return DataManager.GetAxisDataManager(axisIndex).Axis;
        }

        /// <summary>
        /// Get the motor data from the data manager.
        /// </summary>
        ///<param name="axisIndex">The axis index.</param>
        /// <returns>The current motor data.</returns>
        protected internal Motor GetCurrentMotorData(int axisIndex)
        {
            // Motor data is fetched the same way. GetMaxAccelerationDefault, ResetMotorCurrent,
            // ResetMotorBaseData and ResetCalculatedLimits test it for null before they compute
            // anything.
            return DataManager.GetAxisDataManager(axisIndex).Motor;
        }
        #region protected

        /// <summary>
        /// Adds a trigger for a command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        protected void AddTrigger(string command, ActionDelegate target)
        {
            // The trigger name and its single source command are the same string, so raising that
            // command runs the one DelegateAction that wraps target.
            Triggers.Add(new Trigger(command, new[]
                                              {
                                                  new SourceCommand(command)
                                              },
                new[] { new DelegateAction(target) }));
        }

        /// <summary>
        /// Resets the control interface.
        /// </summary>
        /// <param name="suspendedVariables">The suspended variables.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        protected virtual void ResetControlInterface(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            // The variable is suspended even when the switch below leaves its value unchanged.
            // That happens for an empty slot with no reset request and an interface other than
            // DeviceNet or Profibus, and for any slot value not listed.
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface);
            // The interface follows the card in option slot 0. A DeviceNet or Profibus card forces
            // that interface, and an empty slot removes those two choices.
            switch (Params.Cmmx.Configuration.OptionSlot0.Value)
            {
                case CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty:
                    // With no card, DeviceNet and Profibus cannot be kept, so they fall back to
                    // DigitalIO. Any other current interface is kept unless the user explicitly
                    // asked for a reset.
                    if (UserWantsToReset ||
                        Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value ==
                        CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet ||
                        Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value ==
                        CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus)
                    {
                        Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value =
                            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO;
                    }
                    break;
                case CMMXBaseVarsT.ConfigurationOptionSlotEnum.DeviceNet:
                    Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value =
                        CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet;
                    break;
                case CMMXBaseVarsT.ConfigurationOptionSlotEnum.Profibus:
                    Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value =
                        CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus;
                    break;
            }
        }

        #endregion

        #region private

        /// <summary>
        /// Resets the variable suspend table based on the controller state.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="unitIndex">Index of the unit.</param>
        /// <param name="defaults">The defaults.</param>
        private static void ResetVariable(SuspendedVariableTable suspendTable, DoubleVar variable, Zallevia.EditorSDK.Data.IntVar unitIndex, params double[] defaults)
        {
            // The variable is suspended first, then the default is picked by the unit index:
            // defaults[0] for index 0, defaults[1] for index 1, and so on. With defaults 10.0,
            // 0.04, 0.5, 180 and index 1, the value becomes 0.04. An index at or beyond the number
            // of defaults passed throws IndexOutOfRangeException.
            suspendTable.SuspendVariable(variable);
            variable.Value = defaults[unitIndex.Value];
        }

        /// <summary>
        /// Resets the variable suspend table based on the controller state.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="unitIndex">Index of the unit.</param>
        /// <param name="defaults">The defaults.</param>
        private static void ResetVariable(SuspendedVariableTable suspendTable, CMMXBaseVarsT.TypeFactorGroupExponentT variable, Zallevia.EditorSDK.Data.IntVar unitIndex, params CMMXBaseVarsT.FactorGroupExponentEnum[] defaults)
        {
            // Same selection by measurement-system index as the double overload, for the factor
            // group exponent enumeration.
            suspendTable.SuspendVariable(variable);
            variable.Value = defaults[unitIndex.Value];
        }

        /// <summary>
        /// Resets the variable suspend table based on the controller state.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="variable">The variable.</param>
        /// <param name="unitIndex">Index of the unit.</param>
        /// <param name="defaults">The defaults.</param>
        private static void ResetVariable(SuspendedVariableTable suspendTable, CMMXBaseVarsT.TypeFactorGroupUnitT variable, Zallevia.EditorSDK.Data.IntVar unitIndex, params CMMXBaseVarsT.FactorGroupUnitEnum[] defaults)
        {
            // Same selection for the factor group unit enumeration; ResetFactorGroup passes one
            // unit for each measurement-system index.
            suspendTable.SuspendVariable(variable);
            variable.Value = defaults[unitIndex.Value];
        }

        /// <summary>
        /// Adds a trigger for two tabs of axis dependent variable items (def0 / def1).
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        private void AddAxisTrigger(string command, AxisActionDelegate target)
        {
            // The int is appended to the string, giving names such as "ResetLimits0". The trigger
            // name and its source command are identical, and the AxisDelegateAction carries the
            // fixed axis index 0.
            Triggers.Add(new Trigger(command + 0, new[]
            {
                new SourceCommand(command + 0)
            },
                new[] { new AxisDelegateAction(target, 0) }));
            // The second registration binds suffix 1 to axis index 1. Only these two indices are
            // registered, so a handler reached through a trigger never sees any other axis index.
            Triggers.Add(new Trigger(command + 1, new[]
            {
                new SourceCommand(command + 1)
            },
                new[] { new AxisDelegateAction(target, 1) }));
        }

        /// <summary>
        /// Suspends and resets the Option Slots nodes to the empty setting
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        private void ResetOptionSlots(SuspendedVariableTable suspendTable)
        {
            // Both slots are suspended before either one is written, and both end as Empty. This
            // handler has no copying check.
            suspendTable.SuspendVariable(Params.Cmmx.Configuration.OptionSlot0);
            suspendTable.SuspendVariable(Params.Cmmx.Configuration.OptionSlot1);

            Params.Cmmx.Configuration.OptionSlot0.Value = CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty;
            Params.Cmmx.Configuration.OptionSlot1.Value = CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty;
        }


        /// <summary>
        /// Resets the application data values.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageApplicationData(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // The control interface is reset first, under the option-slot rules of
            // ResetControlInterface. Handlers such as ResetPageInterfaceDigital,
            // ResetPageInterfaceFieldbus and ResetOperationModesUsed branch on the interface it
            // leaves behind.
            this.ResetControlInterface(suspendTable, axisIndex);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Environment.Orientation);
            Params.Cmmx.Axis.ApplicationData.Environment.Orientation.Value =
                CMMXBaseVarsT.ApplicationDataOrientationEnum.Horizontal;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Environment.PolarityInverse);
            Params.Cmmx.Axis.ApplicationData.Environment.PolarityInverse.Value = false;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad);
            // The default total load of 2.5 is the value that GetMaxAccelerationDefault and
            // UpdateInertiaRatio later read for their acceleration and inertia calculations.
            Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad.Value = 2.5;

            // Following error distance for measurement-system indices 0 to 3 is 10.0, 0.04, 0.5
            // and 180; index 3, for example, gives 180.
            ResetVariable(suspendTable, Params.Cmmx.Axis.ApplicationData.Messages.FollowingError.Distance, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                10.0, 0.04, 0.5, 180);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Messages.FollowingError.MessageDelay);
            Params.Cmmx.Axis.ApplicationData.Messages.FollowingError.MessageDelay.Value = 100;

            // Tolerance window distance for indices 0 to 3 is 0.2, 0.008, 0.1 and 40, selected the
            // same way as the following error distance.
            ResetVariable(suspendTable, Params.Cmmx.Axis.ApplicationData.Messages.ToleranceWindow.Distance, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                0.2, 0.008, 0.1, 40);

            suspendTable.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Messages.ToleranceWindow.DampingTime);
            Params.Cmmx.Axis.ApplicationData.Messages.ToleranceWindow.DampingTime.Value = 100;

            suspendTable.SuspendVariable(
                Params.Cmmx.Axis.ApplicationData.Messages.MotorVelocityMessage.DeclaredVelocity);
            Params.Cmmx.Axis.ApplicationData.Messages.MotorVelocityMessage.DeclaredVelocity.Value = 0;

            suspendTable.SuspendVariable(
                Params.Cmmx.Axis.ApplicationData.Messages.MotorVelocityMessage.MessageWindow);
            Params.Cmmx.Axis.ApplicationData.Messages.MotorVelocityMessage.MessageWindow.Value = 0;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Messages.RemainingDistance);
            Params.Cmmx.Axis.ApplicationData.Messages.RemainingDistance.Value = 0;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Messages.ForceAchieved);
            Params.Cmmx.Axis.ApplicationData.Messages.ForceAchieved.Value = 5.0;
        }

        /// <summary>
        /// Computes the maximum acceleration default for an axis (reasoned on a motor).
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        /// <returns>
        /// The maximum acceleration.
        /// </returns>
        private double GetMaxAccelerationDefault(int axisIndex)
        {
            // When either the motor or the axis data is missing, the method returns 0.0 without
            // reading any unit data. ResetPageAxis then writes 0 as the general acceleration and
            // as all three stop decelerations.
            Motor motorDataObject = this.GetCurrentMotorData(axisIndex);
            Axis axisDataObject = this.GetCurrentAxisData(axisIndex);

            if ((motorDataObject == null) || (axisDataObject == null))
            {
                return 0.0;
            }
            else
            {
                // The motor limit and the axis limit are computed separately, and the smaller of
                // the two is used.
                double maximumAccelerationFromMotor = AccelerationLimits.GetMaximumAcceleration(motorDataObject);
                double accelerationUnitFactor = base.ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)].Factor;
                double triggerRatioValue = Params.Cmmx.Axis.FactorGroup.Ratio.Value;
                double externalGearValue = Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value;
                double workingStrokeValue = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;
                EditorSDK.Unit.UnitType accelerationUnitType = base.ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)];
                double positionUnitFactor = base.ServiceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)].Factor;

                // The axis limit gets the current total load, the external gear quotient, the
                // factor group ratio and the working stroke divided by 1000 and by the position
                // unit factor. A stroke of 500 with a factor of 1 is passed as 0.5.
                double maximumAccelerationFromAxis = AccelerationLimits.GetMaximumAcceleration(axisDataObject,
                    Params.Cmmx.Axis.ApplicationData.Environment.TotalLoad.Value, externalGearValue, triggerRatioValue,
                   (workingStrokeValue / 1000) / positionUnitFactor);

                if (maximumAccelerationFromMotor > maximumAccelerationFromAxis)
                {
                    maximumAccelerationFromMotor = maximumAccelerationFromAxis;
                }

                // The limit is converted to the display unit by dividing by 60 × ratio × unit
                // factor, then rounded to display precision. Example: motor 12000 and axis 9000
                // with ratio 1, factor 1 and precision 0 give 9000 / 60 = 150. With a ratio of 0
                // the double division gives infinity or NaN rather than an exception.
                maximumAccelerationFromMotor = Math.Round(maximumAccelerationFromMotor / (60 * triggerRatioValue * accelerationUnitFactor), accelerationUnitType.DisplayPrecision);

                return maximumAccelerationFromMotor;
            }
        }

        /// <summary>
        /// Resets the user defaults values for the application data page.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageAxis(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // Unit types are looked up once for rounding: the velocity limit is rounded to the
            // velocity edit precision, the acceleration to the acceleration display precision.
            var velocityUnitType = base.ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];
            var accelerationUnitType = base.ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)];
            double maximumApplicationVelocity = Params.Cmmx.Axis.Limits.Application.Velocity.Maximum.Value;

            // Reset general limitations and options
            suspendTable.SuspendVariable(Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity);
            // The general velocity limit is 80 % of the application maximum, so 500 becomes 400.
            // ResetManualData below, and ResetHomingVelocity, ResetDefaults and
            // ResetClosedLoopSettings elsewhere, read this limit, so it must be set before they
            // run.
            Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value = Math.Round(maximumApplicationVelocity * 0.8, velocityUnitType.EditPrecision);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Acceleration);
            // GetMaxAccelerationDefault already rounds to display precision, so rounding again
            // leaves the value unchanged.
            Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Acceleration.Value = Math.Round(GetMaxAccelerationDefault(axisIndex), accelerationUnitType.DisplayPrecision);

            suspendTable.SuspendVariable(Params.Cmmx.Axis.LimitSettings.StopDecelerations.StopInputSignal);
            // The three stop decelerations copy the acceleration written just above, so they must
            // come after it. With missing motor or axis data they all become 0.
            Params.Cmmx.Axis.LimitSettings.StopDecelerations.StopInputSignal.Value =Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Acceleration.Value;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.LimitSettings.StopDecelerations.LimitSwitch);
            Params.Cmmx.Axis.LimitSettings.StopDecelerations.LimitSwitch.Value = Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Acceleration.Value;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.LimitSettings.StopDecelerations.QuickStop);
            Params.Cmmx.Axis.LimitSettings.StopDecelerations.QuickStop.Value = Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Acceleration.Value;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.LimitSettings.StopDecelerations.MaxStopDelay);
            Params.Cmmx.Axis.LimitSettings.StopDecelerations.MaxStopDelay.Value = 500;

            // Reset current ramp
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage);
            // This jerk percentage is the current default that ResetPositionSetTable and
            // ResetProfileToDefaults copy into the profiles.
            Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage.Value = 0;

            // Reset defaults for manual movement
            ResetManualData(suspendTable, axisIndex);
        }

        /// <summary>
        /// Resets the user defaults values for axis switch type variables.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetAxisSwitchType(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // No copying check applies; the switch type is set to Open for the axis.
            suspendTable.SuspendVariable(Params.Cmmx.Axis.LimitSettings.SwitchType);
            Params.Cmmx.Axis.LimitSettings.SwitchType.Value = CMMXBaseVarsT.ConfigurationSwitchTypeEnum.Open;
        }

        /// <summary>
        /// Resets the user defaults values for the page homing.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageHoming(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // The method returns before suspending anything while copying is active, so all homing
            // values stay as copied.
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // While the homing direction is being changed, destination and direction are left
            // alone, so this reset does not undo the new direction. The dependent homing
            // parameters below are still recomputed.
            if (!Params.Runtime.Plugin.Configuration.HomingDirectionChanging.Value)
            {
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Homing.Destination);
                Params.Cmmx.Axis.Homing.Destination.Value = CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitch;

                suspendTable.SuspendVariable(Params.Cmmx.Axis.Homing.Direction);
                Params.Cmmx.Axis.Homing.Direction.Value = CMMXBaseVarsT.AxisHomingDirectionEnum.Negative;
            }

            // This call must come after the direction is set, because the sign of the axis zero
            // point default depends on the direction.
            ResetHomingParameterAndOptions(suspendTable, axisIndex);
        }

        /// <summary>
        /// Resets the user defaults values for the homing direction.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetHomingDirection(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // Same structure as ResetPageHoming, except that the homing destination is not
            // touched.
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            if (!Params.Runtime.Plugin.Configuration.HomingDirectionChanging.Value)
            {
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Homing.Direction);
                Params.Cmmx.Axis.Homing.Direction.Value = CMMXBaseVarsT.AxisHomingDirectionEnum.Negative;
            }

            ResetHomingParameterAndOptions(suspendTable, axisIndex);
        }

        /// <summary>
        /// Resets the homing parameter and options using the ResetHomingDirection.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetHomingParameterAndOptions(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // The copying check is repeated because this method is also a trigger of its own, not
            // only a step of the two homing resets.
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // These two helpers write the crawl, search and running velocities and accelerations
            // directly, without suspending them. The velocity helper reads the general velocity
            // limit set by ResetPageAxis.
            ResetHomingVelocity(axisIndex);
            ResetHomingAcceleration(axisIndex);

            // Despite its name, this holds the raw working stroke. A negative stroke is replaced
            // by 1, so each clamp below stays between its fixed default and zero.
            double workingStrokeMinimumBy1000 = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;
            // must not pass negative values
            if (workingStrokeMinimumBy1000 < 0)
                workingStrokeMinimumBy1000 = 1;

            // For positive homing the zero point default is negative and never below minus the
            // stroke: a stroke of 2 at index 0 gives max(-3, -2) = -2. Otherwise the default is
            // positive and never above the stroke: a stroke of 50 gives min(3, 50) = 3.
            if (Params.Cmmx.Axis.Homing.Direction.Value == CMMXBaseVarsT.AxisHomingDirectionEnum.Positive)
            {
                // All four candidates are computed, but ResetVariable keeps only the one at the
                // current measurement-system index.
                ResetVariable(suspendTable, Params.Cmmx.Axis.Homing.AxisZeroPoint, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                    Math.Max(-3, -workingStrokeMinimumBy1000),
                    Math.Max(-0.1, -workingStrokeMinimumBy1000),
                    Math.Max(-0.03, -workingStrokeMinimumBy1000),
                    Math.Max(-10, -workingStrokeMinimumBy1000));
            }
            else
            {
                ResetVariable(suspendTable, Params.Cmmx.Axis.Homing.AxisZeroPoint, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                    Math.Min(3, workingStrokeMinimumBy1000),
                    Math.Min(0.1, workingStrokeMinimumBy1000),
                    Math.Min(0.03, workingStrokeMinimumBy1000),
                    Math.Min(10, workingStrokeMinimumBy1000));
            }

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Homing.TorqueThreshold);
            Params.Cmmx.Axis.Homing.TorqueThreshold.Value = 100;


            suspendTable.SuspendVariable(Params.Cmmx.Axis.Homing.EnableGotoZeroPoint);
            Params.Cmmx.Axis.Homing.EnableGotoZeroPoint.Value = true;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Homing.EnableAutoHoming);
            Params.Cmmx.Axis.Homing.EnableAutoHoming.Value = false;

        }

        /// <summary>
        /// Resets the user defaults values for the measure.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageMeasure(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // Only the project zero point is reset, to 0, and the copying check leaves it as
            // copied.
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Measure.ProjectZeroPoint);
            Params.Cmmx.Axis.Measure.ProjectZeroPoint.Value = 0.0;
        }

        /// <summary>
        /// Resets the user defaults values for the undervoltage level.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetUndervoltageLevel(SuspendedVariableTable suspendTable, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.Current.Undervoltage);
            // The undervoltage level is a fixed 248 for every controller. ResetMotorCurrent also
            // calls this method as its last step.
            Params.Cmmx.Axis.Motor.Current.Undervoltage.Value = 248;
        }

        /// <summary>
        /// Resets the user defaults values for the resonance filter
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageMotorResonanceFilter(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // The device value for display value 0 is computed once and written to both the
            // frequency and the range of all three filter frames.
            long deviceValue100 = MapToDeviceValueVelocity.CalculateDeviceValue(
                _plugin.DataManager, axisIndex, 0 /* displayValue */);

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.Frame1.Frequency);
            Params.Cmmx.Axis.Motor.ResonanceFilter.Frame1.Frequency.Value = deviceValue100;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.Frame1.Range);
            Params.Cmmx.Axis.Motor.ResonanceFilter.Frame1.Range.Value = deviceValue100;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.Frame2.Frequency);
            Params.Cmmx.Axis.Motor.ResonanceFilter.Frame2.Frequency.Value = deviceValue100;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.Frame2.Range);
            Params.Cmmx.Axis.Motor.ResonanceFilter.Frame2.Range.Value = deviceValue100;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.Frame3.Frequency);
            Params.Cmmx.Axis.Motor.ResonanceFilter.Frame3.Frequency.Value = deviceValue100;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.Frame3.Range);
            Params.Cmmx.Axis.Motor.ResonanceFilter.Frame3.Range.Value = deviceValue100;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.MaxFrequency);
            // The maximum frequency and range are fixed device values converted to this axis's
            // display unit, so the displayed limits change with the unit system.
            Params.Cmmx.Axis.Motor.ResonanceFilter.MaxFrequency.Value =
                MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0x07FFF000);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.ResonanceFilter.MaxRange);
            Params.Cmmx.Axis.Motor.ResonanceFilter.MaxRange.Value =
                MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0x01000000);
        }

        /// <summary>
        /// Resets motor brake related sequence values for the page motor brake
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageMotorBrake(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // While copying is active, the brake delays stay as copied and the motor description
            // is not refreshed.
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.Brake.LockDelay);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Motor.Brake.UnlockDelay);

            int motorId = Params.Cmmx.Axis.Configuration.Motor.Id.Value;
            // An id of -1 is treated as no motor. Only with a real id and a controller present is
            // the description refreshed from the repository's type code, because the brake delays
            // below are chosen from that text.
            if ((-1 != motorId) && (null != (this.DataManager as CmmxBaseDataManager).Controller))
            {
                Motor motor =
                    this.RepositoryFactory.GetMotorRepository().GetMotorById((this.DataManager as CmmxBaseDataManager).Controller, motorId);
                Params.Cmmx.Axis.Configuration.Motor.Description.Value = motor.TypeCode;
            }

            if (Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.Value)
            {
                // The check is ordinal and case-sensitive and matches "100" anywhere in the
                // description. Such a motor gets 200 for both delays, any other motor with a brake
                // gets 150, and a motor without a brake gets 0.
                if (Params.Cmmx.Axis.Configuration.Motor.Description.Value.Contains("100"))
                {
                    Params.Cmmx.Axis.Motor.Brake.LockDelay.Value = 200;
                    Params.Cmmx.Axis.Motor.Brake.UnlockDelay.Value = 200;
                }
                else
                {
                    Params.Cmmx.Axis.Motor.Brake.LockDelay.Value = 150;
                    Params.Cmmx.Axis.Motor.Brake.UnlockDelay.Value = 150;
                }
            }
            else
            {
                Params.Cmmx.Axis.Motor.Brake.LockDelay.Value = 0;
                Params.Cmmx.Axis.Motor.Brake.UnlockDelay.Value = 0;
            }
        }

        /// <summary>
        /// Resets the user defaults values for the page interface digital.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageInterfaceDigital(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // While copying, no digital output or offline mode is touched, including when this
            // method is reached through ResetPageInterfaceDigitalModeSelection.
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Only the synchronisation interface changes the offline mode. For every other
            // interface that variable is neither suspended nor changed.
            if (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value ==
                CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation)
            {
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.SelectedOfflineMode);
                Params.Cmmx.Axis.Controller.Interface.Digital.SelectedOfflineMode.Value =
                    CMMXBaseVarsT.InterfaceDigitalModeEnum.SynchronizationMode;
            }

            // The standard outputs are reset for every interface: output 1 to target reached, 2 to
            // acknowledge start and 3 to error, followed by the two synchronisation outputs and
            // the teach output.
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.Output1);
            Params.Cmmx.Axis.Controller.Interface.Digital.Output1.Value =
                CMMXBaseVarsT.DigitalOutFunctionEnum.TargetReached;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.Output2);
            Params.Cmmx.Axis.Controller.Interface.Digital.Output2.Value =
                CMMXBaseVarsT.DigitalOutFunctionEnum.AcknowledgeStart;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.Output3);
            Params.Cmmx.Axis.Controller.Interface.Digital.Output3.Value =
                CMMXBaseVarsT.DigitalOutFunctionEnum.Error;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.OutputSync1);
            Params.Cmmx.Axis.Controller.Interface.Digital.OutputSync1.Value =
                CMMXBaseVarsT.DigitalOutFunctionSyncEnum.ZeroVelocityReached;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.OutputSync2);
            Params.Cmmx.Axis.Controller.Interface.Digital.OutputSync2.Value =
                CMMXBaseVarsT.DigitalOutFunctionSyncEnum.PositionSynchron;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.OutputTeach2);
            Params.Cmmx.Axis.Controller.Interface.Digital.OutputTeach2.Value =
                CMMXBaseVarsT.DigitalOutFunctionEnum.AcknowledgeTeach;
        }

        /// <summary>
        /// Resets the option card outputs on the interface 
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageInterfaceDigitalOptionCard(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // The eight option card outputs, 0 to 7, each go through the same helper, and no
            // copying check applies.
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard0, suspendTable);
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard1, suspendTable);
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard2, suspendTable);
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard3, suspendTable);
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard4, suspendTable);
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard5, suspendTable);
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard6, suspendTable);
            this.ResetDigitalOutOptionCard(Params.Cmmx.Axis.Controller.Interface.Digital.OutputOptionCard7, suspendTable);
        }

        private void ResetDigitalOutOptionCard(CMMXBaseVarsT.ITypeDigitalOutOptionCardT optionCard, SuspendedVariableTable suspendTable)
        {
            // Both the function and the other-axis flag are suspended before being set, so each
            // output ends with function Off and OtherAxis false.
            suspendTable.SuspendVariable(optionCard.Function);
            optionCard.Function.Value = CMMXBaseVarsT.DigitalOutFunctionEnum.Off;
            suspendTable.SuspendVariable(optionCard.OtherAxis);
            optionCard.OtherAxis.Value = false;
        }

        /// <summary>
        /// Resets the user defaults values for the digital mode selection.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageInterfaceDigitalModeSelection(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // Mode selection is enabled only for the DigitalIO interface, so the control interface
            // should already hold its reset value when this runs.
            if (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value ==
                CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO)
            {
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection);
                Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection.Value = true;
            }
            else
            {
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection);
                Params.Cmmx.Axis.Controller.Interface.Digital.EnableModeSelection.Value = false;
            }

            // The digital page reset follows. If copying is active it returns early, but the mode
            // selection above has already been written.
            ResetPageInterfaceDigital(suspendTable, axisIndex);
        }

        /// <summary>
        /// Resets the analog interface data.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageInterfaceAnalog(SuspendedVariableTable suspendTable, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Despite its name, this is the current default profile velocity computed by
            // ResetDefaults, and the speed setpoint scaling takes it unchanged.
            double maximumVelocity = Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.Value;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Analog.Input.SpeedSetpointScaling);
            Params.Cmmx.Axis.Controller.Interface.Analog.Input.SpeedSetpointScaling.Value = maximumVelocity;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Analog.Input.TorqueSetpointScaling);
            Params.Cmmx.Axis.Controller.Interface.Analog.Input.TorqueSetpointScaling.Value = 20;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Analog.Input.Offset);
            Params.Cmmx.Axis.Controller.Interface.Analog.Input.Offset.Value = 0;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Analog.Input.SafeZone);
            Params.Cmmx.Axis.Controller.Interface.Analog.Input.SafeZone.Value = 0;

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function);
            // The output function is set before the scaling reset at the end, so
            // ResetAnalogOutputScaling picks its branch from SpeedSetpoint.
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.Function.Value =
                CMMXBaseVarsT.AnalogOutFunctionEnum.SpeedSetpoint;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Analog.Output.Offset);
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.Offset.Value = 0;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Analog.Output.NumericOverflowLimitation);
            Params.Cmmx.Axis.Controller.Interface.Analog.Output.NumericOverflowLimitation.Value = false;

            ResetAnalogOutputScaling(suspendTable, axisIndex);
        }

        /// <summary>
        /// Resets the user defaults values for synchronization interface data.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageInterfaceSynchronisation(SuspendedVariableTable suspendTable, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Fixed synchronisation defaults: AB signal form, input X10, 1024 increments, a 1:1
            // gear, zero pulse not suppressed and direction not inverted.
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Synchronisation.SignalForm);
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.SignalForm.Value =
                CMMXBaseVarsT.SynchronisationSignalFormEnum.AB;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Synchronisation.Input);
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.Input.Value = CMMXBaseVarsT.SynchronisationInputEnum.X10;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Synchronisation.NumberOfIncrements);
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.NumberOfIncrements.Value = 1024;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Motor);
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Motor.Value = 1;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Shaft);
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Shaft.Value = 1;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Synchronisation.SuppressZeroPulse);
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.SuppressZeroPulse.Value = false;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Synchronisation.InvertDirection);
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.InvertDirection.Value = false;
        }

        /// <summary>
        /// Resets the user defaults values for direct movement.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageDirectMode(SuspendedVariableTable suspendTable, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // The direct-mode base value is half the application maximum velocity, so 300 gives
            // 150. Acceleration and deceleration both take the current default acceleration.
            var maximumVelocity = Params.Cmmx.Axis.Limits.Application.Velocity.Maximum.Value;
            var currentAcceleration = Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.DirectMode.BaseValue);
            Params.Cmmx.Axis.Controller.DirectMode.BaseValue.Value = maximumVelocity * 0.5; // half the maximum velocity
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.DirectMode.Acceleration);
            Params.Cmmx.Axis.Controller.DirectMode.Acceleration.Value = currentAcceleration; // default value
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.DirectMode.Deceleration);
            Params.Cmmx.Axis.Controller.DirectMode.Deceleration.Value = currentAcceleration; // default value
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.DirectMode.Jerk.Percentage);
            Params.Cmmx.Axis.Controller.DirectMode.Jerk.Percentage.Value = 0; // default value
        }

        /// <summary>
        /// Resets the user defaults values for the jog mode.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPageJogMode(SuspendedVariableTable suspendTable, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Velocity1 is a quarter of the current default velocity but at least 1.2 times the
            // application minimum: a default of 100 and a minimum of 30 give max(25, 36) = 36.
            // Velocity2 takes the default velocity itself.
            double minimumVelocity = Params.Cmmx.Axis.Limits.Application.Velocity.Minimum.Value;
            double maximumVelocityHalf = Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.Value;
            double maximumVelocityQuarter = Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.Value;
            double currentAcceleration = Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.JogMode.Velocity1);
            Params.Cmmx.Axis.Controller.JogMode.Velocity1.Value =
                Math.Max(maximumVelocityQuarter * 0.25, minimumVelocity * 1.2);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.JogMode.Velocity2);
            Params.Cmmx.Axis.Controller.JogMode.Velocity2.Value =
                maximumVelocityHalf;
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.JogMode.Acceleration);
            Params.Cmmx.Axis.Controller.JogMode.Acceleration.Value = currentAcceleration; // default value
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.JogMode.Deceleration);
            Params.Cmmx.Axis.Controller.JogMode.Deceleration.Value = currentAcceleration; // default value
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.JogMode.SwitchingTime);
            Params.Cmmx.Axis.Controller.JogMode.SwitchingTime.Value = 100; // default value
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.JogMode.SlowMovingTime);
            Params.Cmmx.Axis.Controller.JogMode.SlowMovingTime.Value = 2000; // default value
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage);
            Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage.Value = 100; // default value
        }

        /// <summary>
        /// Sets the CANopen protocol from the control interface, disables the factor group and then
        /// resets the factor group units and exponents; nothing happens while copying is active.
        /// </summary>
        private void ResetPageInterfaceFieldbus(SuspendedVariableTable suspendTable, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Only DriveBus selects Ds402. Every other interface, including CanOpen itself, gets
            // Fhpp.
            if (
                Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value ==
                CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
            {
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.CanOpen.Protocol);
                Params.Cmmx.Axis.Controller.Interface.CanOpen.Protocol.Value =
                    CMMXBaseVarsT.CanOpenProtocolEnum.Ds402;
            }
            else
            {
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.CanOpen.Protocol);
                Params.Cmmx.Axis.Controller.Interface.CanOpen.Protocol.Value =
                    CMMXBaseVarsT.CanOpenProtocolEnum.Fhpp;
            }

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Controller.Interface.Factors.Enabled);
            Params.Cmmx.Axis.Controller.Interface.Factors.Enabled.Value = false;

            // ResetFactorGroup repeats the copying check, which cannot trigger here because this
            // method has already returned in that case.
            ResetFactorGroup(suspendTable, axisIndex);
        }

        #region Factor Group Reset Default Functions

        /// <summary>
        /// Resets the factor group unit to match the measurement system and sets all three
        /// exponents to Entry0 for every system; nothing happens while copying is active.
        /// </summary>
        private void ResetFactorGroup(SuspendedVariableTable suspendTable, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return; // no default change! 

            // Indices 0 to 3 map to Mm, Inch, Revolution and Degree. The other per-index default
            // lists in this class are selected by the same index.
            ResetVariable(suspendTable, Params.Cmmx.Axis.Controller.Interface.Factors.Unit, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                  CMMXBaseVarsT.FactorGroupUnitEnum.Mm,
                  CMMXBaseVarsT.FactorGroupUnitEnum.Inch,
                  CMMXBaseVarsT.FactorGroupUnitEnum.Revolution,
                  CMMXBaseVarsT.FactorGroupUnitEnum.Degree);

            ResetVariable(suspendTable, Params.Cmmx.Axis.Controller.Interface.Factors.ExponentPosition, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0);

            ResetVariable(suspendTable, Params.Cmmx.Axis.Controller.Interface.Factors.ExponentVelocity, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0);

            ResetVariable(suspendTable, Params.Cmmx.Axis.Controller.Interface.Factors.ExponentAcceleration, Params.Cmmx.Axis.SystemOfMeasurement.Index,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0,
                  CMMXBaseVarsT.FactorGroupExponentEnum.Entry0);
        }
        #endregion

        /// <summary>
        /// Resets the expected manufacturer device name.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        private void ResetExpectedManufacturerDeviceName(SuspendedVariableTable suspendTable)
        {
            // The expected manufacturer comes from the device family short name in the plugin
            // configuration and is converted to a Variant by the cast.
            Variable variable = Params.Runtime.Device.Data.ExpectedManufacturer;
            Variant defaultValue = (Variant)_plugin.Configuration.DeviceFamilyShortName;
            suspendTable.SuspendVariable(variable);
            variable.Value = defaultValue;
        }

        /// <summary>
        /// Resets Page Controller->Technical Limits user defaults values
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetTechnicalLimits(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // Velocity
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Velocity.Minimum);
            // For each quantity, the minimum and the maximum come from the same fixed device value
            // with opposite signs. The mapper for that quantity converts it for this axis, so the
            // technical ranges follow the current unit system.
            Params.Cmmx.Axis.Limits.Technical.Velocity.Minimum.Value =
                MapToDisplayValueVelocity.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, -0x7FFF0000);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Velocity.Maximum);
            Params.Cmmx.Axis.Limits.Technical.Velocity.Maximum.Value =
                MapToDisplayValueVelocity.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, 0x7FFF0000);
            // Acceleration
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Acceleration.Minimum);
            Params.Cmmx.Axis.Limits.Technical.Acceleration.Minimum.Value =
                MapToDisplayValueAcceleration.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, -0x7FFF0000);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Acceleration.Maximum);
            Params.Cmmx.Axis.Limits.Technical.Acceleration.Maximum.Value =
                MapToDisplayValueAcceleration.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, 0x7FFF0000);
            // Position
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Position.Minimum);
            Params.Cmmx.Axis.Limits.Technical.Position.Minimum.Value =
                MapToDisplayValuePosition.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, -0x7FFF0000);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Position.Maximum);
            Params.Cmmx.Axis.Limits.Technical.Position.Maximum.Value =
                MapToDisplayValuePosition.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, 0x7FFF0000);
            // Weight
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Weight.Minimum);
            Params.Cmmx.Axis.Limits.Technical.Weight.Minimum.Value =
                MapToDisplayValueWeight.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, -0x7FFF0000);
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Technical.Weight.Maximum);
            Params.Cmmx.Axis.Limits.Technical.Weight.Maximum.Value =
                MapToDisplayValueWeight.CalculateTechnicalLimit(_plugin.DataManager, axisIndex, 0x7FFF0000);
        }

        /// <summary>
        /// Resets Page Controller->Limits user defaults values
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetLimits(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // Stop Deceleration Default Minimum
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.StopDeceleration.Minimum);
            // This is written first because ResetCalculatedLimits, called below, reads it to keep
            // the acceleration minimum above it.
            Params.Cmmx.Axis.Limits.Application.StopDeceleration.Minimum.Value =
                MapToDisplayValueAcceleration.CalculateDisplayValue(_plugin.DataManager, axisIndex, 48128L); /* (running_deceleration_dc + 1) * 64 */

            // Velocity (ranges)
            // Acceleration (ranges)
            ResetCalculatedLimits(suspendTable, axisIndex);

            // FeedConstant range - Minimum [mm/rotation][inch/rotation]
            ResetVariable(suspendTable, Params.Cmmx.Axis.Limits.Application.FeedConstant.Minimum,
                Params.Cmmx.Axis.SystemOfMeasurement.Index, 0.01, 0.001, 0, 0);
            // FeedConstant range - Maximum [mm/rotation][inch/rotation]
            ResetVariable(suspendTable, Params.Cmmx.Axis.Limits.Application.FeedConstant.Maximum,
                Params.Cmmx.Axis.SystemOfMeasurement.Index, 999.99, 999.99, 10, 10);

            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.Jerk.TimeBase);
            Params.Cmmx.Axis.Limits.Application.Jerk.TimeBase.Value = 50; // 50ms

            // The working stroke limits come from the Default tables by measurement-system index,
            // so each table needs an entry for every index in use.
            Params.Cmmx.Axis.Limits.Application.WorkingStroke.Minimum.Value = Default.WorkingStrokeMin[Params.Cmmx.Axis.SystemOfMeasurement.Index.Value];
            Params.Cmmx.Axis.Limits.Application.WorkingStroke.Maximum.Value = Default.WorkingStrokeMax[Params.Cmmx.Axis.SystemOfMeasurement.Index.Value];

            // Current - range - Minimum [A]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.Current.Minimum);
            Params.Cmmx.Axis.Limits.Application.Current.Minimum.Value = 0.2; // current value
            // Current - range - Maximum [A]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.Current.Maximum);
            // The current maximum is the controller's maximum current, read from the current
            // controller data.
            Params.Cmmx.Axis.Limits.Application.Current.Maximum.Value = CurrentControllerData.MaximumCurrent.Value;
            // RatedCurrent - range - Minimum [A]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.RatedCurrent.Minimum);
            // The rated current minimum copies the current minimum written just above (0.2), so
            // these two must stay in this order.
            Params.Cmmx.Axis.Limits.Application.RatedCurrent.Minimum.Value =
                Params.Cmmx.Axis.Limits.Application.Current.Minimum.Value;
            // RatedCurrent - range - Maximum [A]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.RatedCurrent.Maximum);
            Params.Cmmx.Axis.Limits.Application.RatedCurrent.Maximum.Value =
                CurrentControllerData.RatedCurrent.Value;
            // RatedCurrent - range - SharedMaximum [A]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum);
            // Only axis 0 of a dAs controller type gets a shared rated current maximum of 7. Axis
            // 1, and every other controller type, use the controller's rated current.
            if ((axisIndex == 0) && (Params.Cmmx.Configuration.ControllerType.Value == CMMXBaseVarsT.ControllerTypeEnum.dAs))
            {
                Params.Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum.Value = 7;
            }
            else
            {
                Params.Cmmx.Axis.Limits.Application.RatedCurrent.SharedMaximum.Value =
                    CurrentControllerData.RatedCurrent.Value;
            }
            // InputScalingVelocity - range - Minimum [rpm][mm/s][inch/s]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.InputScalingVelocity.Minimum);
            Params.Cmmx.Axis.Limits.Application.InputScalingVelocity.Minimum.Value =
                MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, -130183160L);
            // InputScalingVelocity - range - Maximum [rpm][mm/s][inch/s]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.InputScalingVelocity.Maximum);
            Params.Cmmx.Axis.Limits.Application.InputScalingVelocity.Maximum.Value =
                MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, 130183160L);
            // The application minimum velocity written by ResetCalculatedLimits above is converted
            // to device units, so it can be compared with the fixed device value below.
            long minimumVelocityDevice = MapToDeviceValueVelocity.CalculateDeviceValue(_plugin.DataManager, axisIndex, Params.Cmmx.Axis.Limits.Application.Velocity.Minimum.Value);
            // ScalingVelocity - range - Minimum [rpm][mm/s][inch/s]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingVelocity.Minimum);
            // The scaling minimum takes the larger of a fixed device value and the device value of
            // the minimum velocity, then converts it back to display units.
            Params.Cmmx.Axis.Limits.Application.ScalingVelocity.Minimum.Value =
                MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, Math.Max(1105920, minimumVelocityDevice));
            // ScalingVelocity - range - Maximum [rpm][mm/s][inch/s]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingVelocity.Maximum);
            Params.Cmmx.Axis.Limits.Application.ScalingVelocity.Maximum.Value =
            MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0x0FFFF000);
            // ScalingPosition - range - Minimum [increments]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingPosition.Minimum);
            Params.Cmmx.Axis.Limits.Application.ScalingPosition.Minimum.Value =
                MapToDisplayValuePosition.CalculateDisplayValue(_plugin.DataManager, axisIndex, 1024);
            // ScalingPosition - range - Maximum [increments]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingPosition.Maximum);
            Params.Cmmx.Axis.Limits.Application.ScalingPosition.Maximum.Value =
                MapToDisplayValuePosition.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0x7FFF0000);
            // ScalingCurrent - range - Minimum [A]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingCurrent.Minimum);
            Params.Cmmx.Axis.Limits.Application.ScalingCurrent.Minimum.Value = 1.81; // from analog interface variable tables
            // ScalingCurrent - range - Maximum [A]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingCurrent.Maximum);
            Params.Cmmx.Axis.Limits.Application.ScalingCurrent.Maximum.Value = 20; // from analog interface variable tables
            // ScalingVoltage - range - Minimum [mV]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingVoltage.Minimum);
            // The voltage scaling range comes from the plugin configuration, not from controller
            // or motor data.
            Params.Cmmx.Axis.Limits.Application.ScalingVoltage.Minimum.Value = _plugin.Configuration.ScalingVoltageMinimum;
            // ScalingVoltage - range - Maximum [mV]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.ScalingVoltage.Maximum);
            Params.Cmmx.Axis.Limits.Application.ScalingVoltage.Maximum.Value = _plugin.Configuration.ScalingVoltageMaximum;
            // StartDelay - range - Minimum 
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.StartDelay.Minimum);
            Params.Cmmx.Axis.Limits.Application.StartDelay.Minimum.Value = 0;
            // StartDelay - range - Maximum 
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.StartDelay.Maximum);
            Params.Cmmx.Axis.Limits.Application.StartDelay.Maximum.Value = 50000;
            // CourseProgramTime - range - Minimum 
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.CourseProgramTime.Minimum);
            Params.Cmmx.Axis.Limits.Application.CourseProgramTime.Minimum.Value = 0;
            // CourseProgramTime - range - Maximum 
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.CourseProgramTime.Maximum);
            Params.Cmmx.Axis.Limits.Application.CourseProgramTime.Maximum.Value = 210000;
            // CorrectionSpeed - range - Minimum [rpm][mm/s][inch/s]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.CorrectionSpeed.Minimum);
            Params.Cmmx.Axis.Limits.Application.CorrectionSpeed.Minimum.Value =
                MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0);
            // CorrectionSpeed - range - Maximum [rpm][mm/s][inch/s]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.CorrectionSpeed.Maximum);
            Params.Cmmx.Axis.Limits.Application.CorrectionSpeed.Maximum.Value =
                MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0x07FFF000);

            // The dead range reset reads only the working stroke and the unlimited flag, and
            // nothing written earlier in this method, so its position here does not matter.
            this.ResetDeadRange(suspendTable, axisIndex);

            // SpeedControlGain - range - Minimum
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Minimum);
            Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Minimum.Value =
                0.02;
            // SpeedControlGain - range - Maximum
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Maximum);
            Params.Cmmx.Axis.Limits.Application.SpeedControlGain.Maximum.Value = 64;

            // Manual movement - range
            ResetManualData(suspendTable, axisIndex);

        }

        /// <summary>
        /// Resets the user defaults values for the manual values.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetManualData(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // Manual movement - Position
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Plugin.ManualData.Position);
            // The manual movement position defaults to 1 in the axis's current position unit.
            Params.Cmmx.Axis.Plugin.ManualData.Position.Value = 1;

            // Manual movement - Velocity [rpm][mm/s][inch/s]
            double defaultManualVelocity = Math.Min((Params.Cmmx.Axis.SystemOfMeasurement.Index.Value == 1) ? 5.0 : 100.0,
                Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value * 0.2);
            // The manual velocity is the smaller of a fixed value and 20 % of the general velocity
            // limit. The fixed value is 5.0 in the inch system (index 1) and 100 otherwise, so
            // index 0 with a limit of 400 gives min(100, 80) = 80. ResetPageAxis sets the limit
            // before calling this.
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Plugin.ManualData.Velocity);
            Params.Cmmx.Axis.Plugin.ManualData.Velocity.Value = defaultManualVelocity;
        }

        /// <summary>
        /// Resets the user defaults values for the dead range.
        /// </summary>
        /// <param name="suspendTable">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetDeadRange(SuspendedVariableTable suspendTable, int axisIndex)
        {
            // DeadRange - range - Minimum [mm][inch][rotations][degree]
            suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.DeadRange.Minimum);
            // The minimum dead range is the display value of device value 0.
            Params.Cmmx.Axis.Limits.Application.DeadRange.Minimum.Value =
                MapToDisplayValuePosition.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0);

            // An unlimited axis gets a fixed device value as its maximum. A limited axis uses its
            // working stroke, converted to device units and back through the position mapping.
            if (Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value)
            {
                // Unlimited axis -> max value
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.DeadRange.Maximum);
                Params.Cmmx.Axis.Limits.Application.DeadRange.Maximum.Value =
                    MapToDisplayValuePosition.CalculateDisplayValue(_plugin.DataManager, axisIndex, 0x7FFF8000);
            }
            else
            {
                // The working stroke mapper takes the service provider, while the display mapper
                // below takes the data manager.
                long positiveDeviceValue = MapToDeviceValueWorkingStroke.CalculateDeviceValue(ServiceProvider, axisIndex, Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value);
                // DeadRange - range - Maximum [mm][inch][rotations][degree]
                suspendTable.SuspendVariable(Params.Cmmx.Axis.Limits.Application.DeadRange.Maximum);
                Params.Cmmx.Axis.Limits.Application.DeadRange.Maximum.Value =
                    MapToDisplayValuePosition.CalculateDisplayValue(_plugin.DataManager, axisIndex, positiveDeviceValue);
            }
        }

        /// <summary>
        /// Resets the user defaults values for the motor current.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetMotorCurrent(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            // Nothing happens while copying is active or when controller, motor or axis data is
            // missing. In those cases the currents, DC bus, brake chopper, I2T, field reduction
            // and undervoltage values are all left untouched.
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            if ((CurrentControllerData != null) &&
                (this.GetCurrentMotorData(axisIndex) != null) &&
                (this.GetCurrentAxisData(axisIndex) != null))
            {
                // Boost and Rated
                var boostCurrent = Math.Min(this.GetCurrentMotorData(axisIndex).MaximumCurrent.Value,
                                      CurrentControllerData.MaximumCurrent.Value);
                // Start values: boost is the lower of the motor and controller maximum currents,
                // rated the lower of their rated currents. A motor with 8 A and 3 A and a
                // controller with 5 A and 2.5 A give boost 5 and rated 2.5.
                var ratedCurrent = Math.Min(this.GetCurrentMotorData(axisIndex).RatedCurrent.Value,
                                      CurrentControllerData.RatedCurrent.Value);

                // Voltage-related defaults are reset as part of every current reset, before the
                // current limits are computed.
                this.ResetDcBusMonitoringVoltage(suspendedVariables, axisIndex);
                this.ResetBrakeChopperThreshold(suspendedVariables, axisIndex);


                double maximumCurrent = boostCurrent;
                // The motor counts as external when it is mounted in parallel, when an external
                // gear is present, or when its own gear quotient differs from 1 by more than
                // 0.0001; a quotient of 3 sets it.
                bool motorIsExternal = ((Params.Cmmx.Axis.Configuration.Axis.ParallelMount.Value) || (Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Present.Value)) ||
                                        (Math.Abs(1 - Params.Cmmx.Axis.Configuration.Motor.Gear.Factor.Quotient.Value) > 0.0001);

                // MaximumCurrent is also affected by the clutch settings
                // axis setup is none; clutch and mounting kit are null
                // external gear may affect the setup; therefore the real axis setup cannot be used!
                
                double workingStrokeValue = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;
                // The working stroke is passed as stroke / 1000 / position unit factor, the same
                // conversion the acceleration limits use.
                double positionUnitFactor = base.ServiceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)].Factor;

                // The boost limit from CurrentLimits uses the trigger ratio, the application
                // acceleration maximum and the current minimum, and starts from the boost value
                // computed above.
                maximumCurrent = CurrentLimits.GetMaximumCurrent(
                    this.GetCurrentMotorData(axisIndex),
                    this.GetCurrentAxisData(axisIndex),
                    Params.Cmmx.Axis.FactorGroup.TriggerRatio.Value,
                    Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value,
                    Params.Cmmx.Axis.Limits.Application.Current.Minimum.Value,
                    motorIsExternal,
                    maximumCurrent,
                    workingStrokeValue / 1000 / positionUnitFactor);
          
                double ratedCurr = CurrentLimits.GetRatedCurrent(
                    this.GetCurrentMotorData(axisIndex),
                    this.GetCurrentAxisData(axisIndex),
                    Params.Cmmx.Axis.FactorGroup.TriggerRatio.Value,
                    Params.Cmmx.Axis.Limits.Application.Current.Minimum.Value,
                    motorIsExternal,
                    ratedCurrent,
                    workingStrokeValue / 1000 / positionUnitFactor);

                // Each calculated limit can only lower the start values, never raise them.
                boostCurrent = Math.Min(boostCurrent, maximumCurrent);
                ratedCurrent = Math.Min(ratedCurrent, ratedCurr);

                // Rated current must stay at least 0.05 below boost. Equal or reversed values end
                // with rated = boost − 0.05, so boost 5 and rated 5 give 4.95.
                if (ratedCurrent > boostCurrent)
                {
                    ratedCurrent = boostCurrent;
                }
                if ((boostCurrent - ratedCurrent) < 0.05)// dezimalhandling (0,050000004 czss 0,05)
                {
                    ratedCurrent = boostCurrent - 0.05;
                }
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.RatedCurrent);
                Params.Cmmx.Axis.Motor.Current.RatedCurrent.Value = ratedCurrent;

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.BoostCurrent);
                Params.Cmmx.Axis.Motor.Current.BoostCurrent.Value = boostCurrent;

                // With an encoder installed, the thermal current follows the rated current.
                // Without one, it takes the boost current written just above.
                if (Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value)
                {
                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.ThermicCurrent);
                    Params.Cmmx.Axis.Motor.Current.ThermicCurrent.Value = ratedCurrent;
                }
                else
                {
                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.ThermicCurrent);
                    Params.Cmmx.Axis.Motor.Current.ThermicCurrent.Value = Params.Cmmx.Axis.Motor.Current.BoostCurrent.Value;
                }

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.StandstillCurrent);
                // Standstill current is 20 % of rated current but at least the application current
                // minimum: rated 2.5 gives 0.5, while rated 0.8 gives 0.16, which is raised to a
                // minimum of 0.2.
                var standstill = ratedCurrent * 0.2;
                if (standstill < Params.Cmmx.Axis.Limits.Application.Current.Minimum.Value)
                {
                    standstill = Params.Cmmx.Axis.Limits.Application.Current.Minimum.Value;
                }
                Params.Cmmx.Axis.Motor.Current.StandstillCurrent.Value = standstill;

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.I2TTime);
                // A controller with no maximum-power time limit counts as 10000. The motor's peak
                // torque time, times 1000, is used only when it is present and not above that
                // limit; otherwise I2T time is 1000. A peak time of 2 gives 2000, and 20000 gives
                // 1000.
                double controllerTime = CurrentControllerData.TimeLimitMaximumPower ?? 10000;
                Params.Cmmx.Axis.Motor.Current.I2TTime.Value = GetCurrentMotorData(axisIndex).TimeLimitPeakTorque.HasValue && (GetCurrentMotorData(axisIndex).TimeLimitPeakTorque.Value <= controllerTime) ? (GetCurrentMotorData(axisIndex).TimeLimitPeakTorque.Value * 1000) : 1000;

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.FieldReduction.Enable);
                Params.Cmmx.Axis.Motor.FieldReduction.Enable.Value = false;
                // Undervoltage is reset last. Its own copying check cannot trigger here, because
                // this method has already returned in that case.
                ResetUndervoltageLevel(suspendedVariables, axisIndex);
            }
        }

        /// <summary>
        /// Resets the user defaults values for the motors base data.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetMotorBaseData(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Without motor data, none of the four values is suspended or changed.
            if (this.GetCurrentMotorData(axisIndex) != null)
            {
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Data.TorqueConstant);
                Params.Cmmx.Axis.Motor.Data.TorqueConstant.Value = this.GetCurrentMotorData(axisIndex).TorqueConstant.Value;

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Data.IdlingVelocity);
                // The idling velocity is a fixed device value converted with the unit-independent
                // velocity mapper, not a value taken from the motor record.
                Params.Cmmx.Axis.Motor.Data.IdlingVelocity.Value =
                    MapToDisplayValueVelocityIndependent.CalculateDisplayValue(ServiceProvider, axisIndex, 360000L);

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Data.StatorInductance);
                // The stator inductance is the motor's inductor value times 1000, so 0.0025
                // becomes 2.5. The resistance is copied unchanged.
                Params.Cmmx.Axis.Motor.Data.StatorInductance.Value = this.GetCurrentMotorData(axisIndex).MotorInductor.Value * 1000;

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Data.StatorResistance);
                Params.Cmmx.Axis.Motor.Data.StatorResistance.Value = this.GetCurrentMotorData(axisIndex).MotorResistor.Value;
            }
        }

        /// <summary>
        /// Resets the user defaults values for the brake chopper threshold.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetBrakeChopperThreshold(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            // Only the Entry24 load voltage selects threshold Entry30; every other load voltage
            // gets Entry58.
            if (Params.Cmmx.Configuration.Controller.LoadVoltage.Value == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry24)
            {
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold);
                Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold.Value = CMMXBaseVarsT.BrakeChopperThresholdEnum.Entry30;
            }
            else
            {
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold);
                Params.Cmmx.Axis.Motor.Current.BrakeChopperThreshold.Value = CMMXBaseVarsT.BrakeChopperThresholdEnum.Entry58;
            }
        }

        /// <summary>
        /// Resets the user defaults values for the encoder.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetMotorEncoder(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            // No copying check applies: phase sequence Left and offset 0 are always written.
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Encoder.PhaseSequence);
            Params.Cmmx.Axis.Motor.Encoder.PhaseSequence.Value = CMMXBaseVarsT.PhaseSequenceEnum.Left;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Encoder.Offset);
            Params.Cmmx.Axis.Motor.Encoder.Offset.Value = 0;
        }

        /// <summary>
        /// Resets the user defaults values for the dc bus monitoring voltage.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetDcBusMonitoringVoltage(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            // The enum's numeric value is multiplied by 0.8, and the int cast truncates towards
            // zero: an underlying value of 48 gives 38.4, stored as 38, which is then mapped to
            // the display voltage.
            int dcBusMonitoring =
                // load voltage *0,8
                (int)((int)Params.Cmmx.Configuration.Controller.LoadVoltage.Value * 0.8);
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Motor.Current.DcBusMonitoring);
            Params.Cmmx.Axis.Motor.Current.DcBusMonitoring.Value =
                MapToDisplayValueVoltage.CalculateDisplayValue(ServiceProvider, dcBusMonitoring);
        }

        /// <summary>
        /// Resets the user defaults values for software limits.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetSoftwareLimits(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // An unlimited axis gets 0 for both limits. A limited axis derives them from the
            // working stroke, the axis zero point and the homing direction, so the homing reset
            // should run first to supply the zero point.
            bool isUnlimited = Params.Cmmx.Axis.Configuration.Axis.IsUnlimited.Value;

            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Measure.SoftwareLimitNegative);
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Measure.SoftwareLimitPositive);
            if (isUnlimited)
            {
                Params.Cmmx.Axis.Measure.SoftwareLimitNegative.Value = 0;
                Params.Cmmx.Axis.Measure.SoftwareLimitPositive.Value = 0;
            }
            else
            {
                double workingStroke = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;
                double axisZeroPoint = Params.Cmmx.Axis.Homing.AxisZeroPoint.Value;
                bool directionIsNeg = Params.Cmmx.Axis.Homing.Direction.Value == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative;

                // Negative homing with stroke 100 and zero point 3 gives −3 and 97. Positive
                // homing with stroke 100 and zero point −3 gives −97 and 3. In both cases the
                // distance between the two limits equals the stroke.
                if (directionIsNeg)
                {
                    Params.Cmmx.Axis.Measure.SoftwareLimitNegative.Value = -axisZeroPoint; // valid (0..-workingStroke)
                    Params.Cmmx.Axis.Measure.SoftwareLimitPositive.Value = workingStroke - axisZeroPoint; // valid (0..workingStroke)
                }
                else
                {
                    Params.Cmmx.Axis.Measure.SoftwareLimitNegative.Value = -workingStroke - axisZeroPoint;// valid (0..-workingStroke)
                    Params.Cmmx.Axis.Measure.SoftwareLimitPositive.Value = -axisZeroPoint; // valid (0..workingStroke)
                }
            }
        }

        /// <summary>
        /// Resets the homing acceleration.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        public void ResetHomingAcceleration(int axisIndex = 0)
        {
            // The search starts at the acceleration edit precision and keeps lowering it while the
            // rounded first step still lies inside the range. The last value that passed is used,
            // so the result has as few decimals as the range allows.
            int editPrecision = ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)].EditPrecision;
            double value = 0;
            double rangeMin = Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.Value;
            double rangeMax = Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value;
            // One step is a fiftieth of the application acceleration range, and the candidate is
            // always the minimum plus one step.
            double tstep = ((rangeMax - rangeMin) / 50);

            // The editPrecision >= 0 test comes first, so Math.Round is never called with negative
            // digits, which would throw. Example: range 10 to 1000 at precision 2 gives step 19.8
            // and candidate 29.8, which passes at precisions 2 and 1. It rounds to 30 at 0 and
            // passes, then −1 ends the loop, so 30 is used. If the first test fails, 0 is written.
            while (editPrecision >= 0 && Math.Round(rangeMin + 1 * tstep, editPrecision) <= rangeMax && Math.Round(rangeMin + 1 * tstep, editPrecision) >= rangeMin)
            {
                value = Math.Round(rangeMin + 1 * tstep, editPrecision);
                editPrecision--;
            }

            // The same acceleration goes to crawl, search and running, written without suspending.
            Params.Cmmx.Axis.Homing.Crawl.Acceleration.Value = value;
            Params.Cmmx.Axis.Homing.Search.Acceleration.Value = value;
            Params.Cmmx.Axis.Homing.Running.Acceleration.Value = value;
        }

        /// <summary>
        /// Resets the homing velocity.
        /// </summary>
        /// <param name="axisIndex">Index of the axis.</param>
        public void ResetHomingVelocity(int axisIndex = 0)
        {
            // The same precision search as the acceleration, over the range from the application
            // minimum velocity to the general velocity limit, so ResetPageAxis must have set that
            // limit.
            int editPrecision = ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)].EditPrecision;
            double running = 0;
            double search = 0;
            double crawl = 0;
            double rangeMin = Params.Cmmx.Axis.Limits.Application.Velocity.Minimum.Value;
            double rangeMax = Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value;
            // Crawl, search and running lie one, two and four hundredths of the range above the
            // minimum.
            double tstep = ((rangeMax - rangeMin) / 100);

            // At each precision the loop checks that running stays at or below the maximum and
            // crawl at or above the minimum. Range 1 to 201 gives step 2, so crawl 3, search 5 and
            // running 9 at every precision. If the first test fails, all three stay 0.
            while (editPrecision >= 0 && Math.Round(rangeMin + 4 * tstep, editPrecision) <= rangeMax && Math.Round(rangeMin + 1 * tstep, editPrecision) >= rangeMin)
            {
                crawl = Math.Round(rangeMin + 1 * tstep, editPrecision);
                search = Math.Round(rangeMin + 2 * tstep, editPrecision);
                running = Math.Round(rangeMin + 4 * tstep, editPrecision);
                editPrecision--;
            }

            Params.Cmmx.Axis.Homing.Crawl.Velocity.Value = crawl;
            Params.Cmmx.Axis.Homing.Search.Velocity.Value = search;
            Params.Cmmx.Axis.Homing.Running.Velocity.Value = running;
        }

        /// <summary>
        /// Resets profiles and positions to defaults.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetPositionSetTable(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Each position entry is cleared through AxisDataManager, which takes the service
            // provider and the axis index instead of this method's suspended table.
            int positionList = Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetCount();

            for (int position = 0; position < positionList; position++)
            {
                AxisDataManager.ClearPositionTableEntry(ServiceProvider, axisIndex, position);
            }

            int profileList = Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetCount();
            // The profile defaults are read once before the loop, from the current defaults set by
            // ResetDefaults and ResetPageAxis.
            double defaultProfileVelocity = Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.Value;
            double defaultProfileAcceleration = Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value;
            int defaultProfileJerkPercentage = Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage.Value;
            for (int profile = 0; profile < profileList; profile++)
            {
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Velocity);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Velocity.Value = defaultProfileVelocity;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Acceleration);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Acceleration.Value = defaultProfileAcceleration;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Deceleration);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Deceleration.Value = defaultProfileAcceleration;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].CourseProgramTime);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].CourseProgramTime.Value = 0;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].FinalVelocity);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].FinalVelocity.Value = 0;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Jerk.Percentage);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Jerk.Percentage.Value = defaultProfileJerkPercentage;

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].StartDelay);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].StartDelay.Value = 0;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].StartDuringPositioning);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].StartDuringPositioning.Value = CMMXBaseVarsT.StartDuringPositioningEnum.Ignore;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Comment);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Comment.Value = string.Empty;

                // All four default flags are set, so a later ResetProfileToDefaults overwrites
                // velocity, acceleration, deceleration and jerk of every profile with the new
                // defaults.
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultAcceleration);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultAcceleration.Value = true;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultDeceleration);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultDeceleration.Value = true;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultJerk);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultJerk.Value = true;
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultVelocity);
                Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultVelocity.Value = true;
            }
        }

        /// <summary>
        /// Resets the user defaults profile values.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetProfileToDefaults(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            int profileList = Params.Cmmx.Axis.Controller.PositionTable.ProfileList.GetCount();
            // While uploading from the device nothing is changed, so uploaded profile values are
            // kept.
            bool uploading = Params.Runtime.Device.State.Mode.Uploading.Value;
            double defaultProfileVelocity = Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.Value;
            double defaultProfileAcceleration = Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value;
            int defaultProfileJerkPercentage = Params.Cmmx.Axis.Plugin.Defaults.Current.Jerk.Percentage.Value;
            if (!uploading)
            {
                for (int profile = 0; profile < profileList; profile++)
                {
                    // Only fields whose Default flag is set take the new defaults; a profile with
                    // DefaultVelocity false keeps its own velocity. Deceleration takes the default
                    // acceleration.
                    if (Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultVelocity.Value)
                    {
                        suspendedVariables.SuspendVariable(
                            Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Velocity);
                        Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Velocity.Value =
                            defaultProfileVelocity;
                    }
                    if (Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultAcceleration.Value)
                    {
                        suspendedVariables.SuspendVariable(
                            Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Acceleration);
                        Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Acceleration.Value =
                            defaultProfileAcceleration;
                    }
                    if (Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultDeceleration.Value)
                    {
                        suspendedVariables.SuspendVariable(
                            Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Deceleration);
                        Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Deceleration.Value =
                            defaultProfileAcceleration;
                    }
                    if (Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].DefaultJerk.Value)
                    {
                        suspendedVariables.SuspendVariable(
                            Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Jerk.Percentage);
                        Params.Cmmx.Axis.Controller.PositionTable.ProfileList[profile].Jerk.Percentage.Value =
                            defaultProfileJerkPercentage;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the user defaults values for the controller messages.
        /// </summary>
        /// <param name="suspendedVariables">The suspend table.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        private void ResetMessages(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // Each message reaction returns to its Default, except on axis index 1, where a
            // MasterOnly message keeps its current reaction. Such a reaction is still suspended
            // and written back with the same value.
            int messagesList = Params.Cmmx.Axis.Controller.Messages.List.GetCount();
            for (int messageIdx = 0; messageIdx < messagesList; messageIdx++)
            {
                var messageDefaultValue = Params.Cmmx.Axis.Controller.Messages.List[messageIdx].Default.Value;
                if ((axisIndex == 1) && (Params.Cmmx.Axis.Controller.Messages.List[messageIdx].MasterOnly.Value))
                {
                    messageDefaultValue = Params.Cmmx.Axis.Controller.Messages.List[messageIdx].Reaction.Value;
                }
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.Messages.List[messageIdx].Reaction);
                Params.Cmmx.Axis.Controller.Messages.List[messageIdx].Reaction.Value = messageDefaultValue;
            }
        }

        private void ResetCalculatedLimits(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            // Computes the application velocity and acceleration ranges from the controller, motor
            // and axis limits. If any of the three data objects is missing, nothing is written and
            // the table is not resumed.
            if ((CurrentControllerData != null) &&
                (this.GetCurrentMotorData(axisIndex) != null) &&
                (this.GetCurrentAxisData(axisIndex) != null))
            {
                // This uses FactorGroup.Ratio, the same value as GetMaxAccelerationDefault, while
                // ResetMotorCurrent passes FactorGroup.TriggerRatio.
                double triggerRatioValue = Params.Cmmx.Axis.FactorGroup.Ratio.Value;
                double externalGearValue = Params.Cmmx.Axis.Configuration.Axis.ExternalGear.Factor.Quotient.Value;
                double workingStrokeValue = Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value;

                double positionUnitFactor = base.ServiceProvider.UnitTable[UnitTypeManager.GetPositionUnitType(axisIndex)].Factor;
                double velocityUnitFactor = base.ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)].Factor;
                double accelerationUnitFactor = base.ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)].Factor;

                // first velCapability is for MOTOR, second one for AXIS -> then take minimum
                var maximumVelocityMotor = DataManager.GetMaximumVelocity(CurrentControllerData, GetCurrentMotorData(axisIndex));
                // The motor's maximum velocity comes from the data manager using controller and
                // motor together; its maximum acceleration comes from the motor alone.
                var maximumAccelerationMotor = AccelerationLimits.GetMaximumAcceleration(GetCurrentMotorData(axisIndex));
                // The axis velocity is lowered to the motor velocity, so after this line it
                // already holds the smaller of the two.
                var maximumVelocityAxis = VelocityLimits.GetMaximumVelocity(GetCurrentAxisData(axisIndex), triggerRatioValue, Params.Cmmx.Axis.Configuration.Axis.WorkingStroke.Value / positionUnitFactor / 1000);
                maximumVelocityAxis = Math.Min(maximumVelocityMotor, maximumVelocityAxis);

                // The axis acceleration limit is computed with a load of 0, whereas
                // GetMaxAccelerationDefault passes the total load.
                double maximumAccelerationAxis = AccelerationLimits.GetMaximumAcceleration(GetCurrentAxisData(axisIndex), 0, externalGearValue, triggerRatioValue,
                    (workingStrokeValue / 1000) / positionUnitFactor);

                // After these two tests, maximumVelocityMotor and maximumAccelerationMotor hold
                // the combined motor and axis limits in device units.
                if (maximumVelocityMotor > maximumVelocityAxis)
                {
                    maximumVelocityMotor = maximumVelocityAxis;
                }
                if (maximumAccelerationMotor > maximumAccelerationAxis)
                {
                    maximumAccelerationMotor = maximumAccelerationAxis;
                }

                EditorSDK.Unit.UnitType velocityUnitType = base.ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)];
                EditorSDK.Unit.UnitType accelerationUnitType = base.ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)];

                double stopDeceleration = Params.Cmmx.Axis.Limits.Application.StopDeceleration.Minimum.Value;
                // The minimum acceleration in device units is derived from the maximum velocity
                // and is at least 1. A velocity of 6400 gives 6400 × 0.078125 + 0.5 = 500.5, and
                // Math.Round rounds halves to even, giving 500.
                double maximumAccelerationDeviceValue = Math.Max(1.0, Math.Round(maximumVelocityMotor * 0.078125 + 0.5));
                // It is then raised to at least two display steps in device units. With display
                // precision 0, ratio 1 and factor 1 that is 2 × 60 = 120, so 500 stays.
                maximumAccelerationDeviceValue = Math.Max(2.0 / Math.Pow(10, accelerationUnitType.DisplayPrecision) * (60 * triggerRatioValue * accelerationUnitFactor), maximumAccelerationDeviceValue);
                // The minimum velocity is one display step in device units and at least 1;
                // precision 0, ratio 1 and factor 1 give 60, which displays as 1.
                double minimumVelocityDeviceValue = Math.Max(1.0 / Math.Pow(10, velocityUnitType.DisplayPrecision) * (60 * triggerRatioValue * velocityUnitFactor), 1);

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Limits.Application.Velocity.Minimum);
                // Each display value is a device value divided by 60 × ratio × unit factor and
                // rounded to display precision. A maximum velocity of 6400 gives 106.67 at
                // precision 2.
                Params.Cmmx.Axis.Limits.Application.Velocity.Minimum.Value = Math.Round(
                    minimumVelocityDeviceValue / (60 * triggerRatioValue * velocityUnitFactor), velocityUnitType.DisplayPrecision);

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Limits.Application.Velocity.Maximum);
                Params.Cmmx.Axis.Limits.Application.Velocity.Maximum.Value = Math.Round(
                    maximumVelocityMotor / (60 * triggerRatioValue * velocityUnitFactor), velocityUnitType.DisplayPrecision);

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum);
                // The acceleration minimum must lie one display step above the stop deceleration
                // minimum. A stop deceleration of 10 at precision 0 gives at least 11, even though
                // the derived value, 500 / 60 rounded to 8, is lower.
                Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.Value = Math.Max(
                    stopDeceleration + 1 / Math.Pow(10, accelerationUnitType.DisplayPrecision), Math.Round(
                    maximumAccelerationDeviceValue / (60 * triggerRatioValue * accelerationUnitFactor), accelerationUnitType.DisplayPrecision));

                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum);
                Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value = Math.Round(
                    maximumAccelerationMotor / (60 * triggerRatioValue * accelerationUnitFactor), accelerationUnitType.DisplayPrecision);

                // ResumeAllVariables is called on the table the caller passed in. When ResetLimits
                // is the caller, this happens in the middle of its own suspensions, and only on
                // the branch where all data is present.
                suspendedVariables.ResumeAllVariables();
            }
        }

        private void ResetDefaults(SuspendedVariableTable suspendTable, int axisIndex)
        {

            // Both defaults come from the shared Calculations.Defaults helpers, given an edit
            // precision and a range. The velocity range ends at the general velocity limit and the
            // acceleration range at the application maximum, so values from ResetPageAxis and
            // ResetCalculatedLimits feed into them.
            int velocityEditPrecision = ServiceProvider.UnitTable[UnitTypeManager.GetVelocityUnitType(axisIndex)].EditPrecision;
            int accelerationEditPrecision = ServiceProvider.UnitTable[UnitTypeManager.GetAccelerationUnitType(axisIndex)].EditPrecision;

            double velocityRangeMin = Params.Cmmx.Axis.Limits.Application.Velocity.Minimum.Value;
            double velocityRangeMax = Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value;
            double accelerationRangeMin = Params.Cmmx.Axis.Limits.Application.Acceleration.Minimum.Value;
            double accelerationRangeMax = Params.Cmmx.Axis.Limits.Application.Acceleration.Maximum.Value;

            // Set default values for profile velocity
            suspendTable.SuspendVariable(
                Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity);
            // The result becomes the current default velocity that the profile, jog and analog
            // resets copy; the acceleration below is read by the profile, jog and direct-mode
            // resets.
            Params.Cmmx.Axis.Plugin.Defaults.Current.Velocity.Value = Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Defaults.Velocity.GetDefault(velocityEditPrecision, velocityRangeMin, velocityRangeMax);

            // Set default values for profile acceleration
            suspendTable.SuspendVariable(
                Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration);
            Params.Cmmx.Axis.Plugin.Defaults.Current.Acceleration.Value = Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Defaults.Acceleration.GetDefault(accelerationEditPrecision, accelerationRangeMin, accelerationRangeMax);

        }

        private void ResetPageInterfaceSetpointSelection(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            if (Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            // The mode flags are read once. A speed or torque setpoint source is assigned only
            // when the matching profile mode is used; otherwise that setpoint is Inactive.
            bool profileVelocityModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value;
            bool profileTorqueModeUsed = Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value;

            // The ramp is disabled for every interface, and the setpoint selections below are
            // written without suspending.
            Params.Cmmx.Axis.Controller.Interface.SetpointSelection.RampEnabled.Value = false;

            switch (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value)
            {
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput:
                    // Analog input feeds the setpoints from AnalogIn: with velocity mode used and
                    // torque mode unused, speed is AnalogIn and torque Inactive.
                    Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.Value = profileVelocityModeUsed ? CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn : CMMXBaseVarsT.SetpointFunctionEnum.Inactive;
                    Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.Value = profileTorqueModeUsed ? CMMXBaseVarsT.SetpointFunctionEnum.AnalogIn : CMMXBaseVarsT.SetpointFunctionEnum.Inactive;
                    break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.RS485:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus:
                    // All five fieldbus interfaces share the CanOpen setpoint source.
                    Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.Value = profileVelocityModeUsed ? CMMXBaseVarsT.SetpointFunctionEnum.CanOpen : CMMXBaseVarsT.SetpointFunctionEnum.Inactive;
                    Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.Value = profileTorqueModeUsed ? CMMXBaseVarsT.SetpointFunctionEnum.CanOpen : CMMXBaseVarsT.SetpointFunctionEnum.Inactive;
                    break;
                default:
                    // Any other interface, such as DigitalIO or Synchronisation, sets both
                    // setpoints to Inactive.
                    Params.Cmmx.Axis.Controller.Interface.SetpointSelection.SpeedSetpoint.Value = CMMXBaseVarsT.SetpointFunctionEnum.Inactive;
                    Params.Cmmx.Axis.Controller.Interface.SetpointSelection.TorqueSetpoint.Value = CMMXBaseVarsT.SetpointFunctionEnum.Inactive;
                    break;

            }
        }

        private void ResetClosedLoopSettings(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            // Skipped while the measurement system is changing or copying is active, so existing
            // tuning values are kept through a unit change.
            if (Params.Cmmx.Axis.SystemOfMeasurement.Changeing.Value ||
                Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain);
            // Each active setting is copied from the stored Defaults, which
            // ResetClosedLoopSettingsDefaults computes, so running that reset first gives fresh
            // values here.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.Gain.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain.Value;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.CurrentControl.TimeConstant.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant.Value;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Gain.Value =Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain.Value;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.TimeConstant.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant.Value;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.SpeedControl.Filter.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter.Value;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.Gain.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain.Value;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed);
            // The correction speed is capped at the general velocity limit: a default of 50 with a
            // limit of 40 gives 40.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.CorrectionSpeed.Value = Math.Min(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed.Value, Params.Cmmx.Axis.LimitSettings.GeneralLimitations.Velocity.Value);
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.PositionControl.DeadRange.Value = Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange.Value;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition);
            // Condition and edit mode are both marked DefaultValues to match the copied settings.
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopSettingsCondition.Value = CMMXBaseVarsT.ClosedLoopSettingsConditionEnum.DefaultValues;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode);
            Params.Cmmx.Axis.Controller.ClosedLoopSettings.ClosedLoopEditMode.Value = CMMXBaseVarsT.ClosedLoopEditModeEnum.DefaultValues;
        }

        private void ResetClosedLoopSettingsDefaults(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            if (Params.Cmmx.Axis.SystemOfMeasurement.Changeing.Value ||
                Params.Runtime.Plugin.Status.CopyingActive.Value)
                return;

            if ((this.CurrentControllerData != null) &&
                (this.GetCurrentMotorData(axisIndex) != null) &&
                (this.GetCurrentAxisData(axisIndex) != null))
            {
                // Only configurations that support stepper motors compute defaults here; otherwise
                // the stored Defaults are left as they are.
                if (_plugin.Configuration.StepperMotorsSupported)
                {
                    // calculate new defaults for step motors
                    SimulationManager simulationManager = new SimulationManager();
                    // The orientation is fixed to Horizontal, so among the cache keys only a
                    // change of controller id or motor id causes a new simulation.
                    var orientation = Orientation.Horizontal;
                    Controller controller = DataManager.Controller;
                    Motor motor = this.GetCurrentMotorData(axisIndex);
                    
                    // The first call, or a change of controller or motor id, runs the open-shaft
                    // simulation with internal and external ratio 1, weight 0, filter time 0.002,
                    // optimisation on and torque mode with current ripple. Otherwise the cached
                    // result is reused.
                    if (ClosedLoopDataWithOpenShaft == null)
                    {
                        // first simulation
                        SimulateWithOpenShaftAndSaveState(simulationManager, controller, motor, 1, 1, 0, 0.002, true, OperatingMode.TorqueModeWithCurrentRipple, orientation);
                    }
                    else
                    {
                        // if changed normal simulation is necessary
                        if (_lastControllerId != controller.Id || _lastMotorId != motor.Id || _lastOrientation != orientation)
                        {
                            SimulateWithOpenShaftAndSaveState(simulationManager, controller, motor, 1, 1, 0, 0.002, true, OperatingMode.TorqueModeWithCurrentRipple, orientation);
                        }
                    }

                    // Without a simulation result, the current control gain and time constant
                    // defaults keep their previous values.
                    if (ClosedLoopDataWithOpenShaft != null)
                    {
                        EditorSDK.Unit.UnitType gainUnit = base.ServiceProvider.UnitTable["Gain"];
                        EditorSDK.Unit.UnitType timeFineUnit = base.ServiceProvider.UnitTable["TimeFine"];
                        // The gain is rounded to the Gain unit's display precision, and the time
                        // constant to the TimeFine unit's; both are written without suspending.
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain.Value =
                            Math.Round(ClosedLoopDataWithOpenShaft.CurrentControlGain, gainUnit.DisplayPrecision);
                        // At a 48 V load voltage, within 0.01, the gain is halved after rounding,
                        // so 1.6 becomes 0.8.
                        if (controller.LoadVoltage.HasValue && Math.Abs(controller.LoadVoltage.Value - 48) < 0.01) // should work always (setting hard coded 48V)
                        {
                            Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.Gain.Value /= 2;
                        }
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.CurrentControl.TimeConstant.Value = Math.Round(ClosedLoopDataWithOpenShaft.CurrentControlTime, timeFineUnit.DisplayPrecision);
                    }

                    // The speed gain default is 0.2 when IsMotorEmmsSt42S accepts the motor
                    // description, and 0.4 otherwise.
                    if (CmmxBaseLogic.IsMotorEmmsSt42S(Params.Cmmx.Axis.Configuration.Motor.Description.Value))
                    {
                        suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain);
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain.Value = 0.2;
                    }
                    else
                    {
                        suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain);
                        Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Gain.Value = 0.4;
                    }

                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant);
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.TimeConstant.Value = 8;

                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter);
                    // The speed filter is 0.2 when IsMotorErmo12Or16 accepts the description, and
                    // 2 otherwise.
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.SpeedControl.Filter.Value = CmmxBaseLogic.IsMotorErmo12Or16(Params.Cmmx.Axis.Configuration.Motor.Description.Value) ? 0.2 : 2;
                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain);
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.Gain.Value = 0.2;
                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed);
                    // The expression is evaluated in int: 32000 × 65536 = 2,097,152,000 still
                    // fits, and dividing by 1000 truncates to 2,097,152, which is then converted
                    // to the display velocity.
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.CorrectionSpeed.Value = MapToDisplayValueVelocity.CalculateDisplayValue(_plugin.DataManager, axisIndex, 32000 * 65536 / 1000);
                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange);
                    Params.Cmmx.Axis.Controller.ClosedLoopSettings.Defaults.PositionControl.DeadRange.Value = 0;
                }
            }
        }

        /// <summary>
        /// Runs the open-shaft simulation, stores its result in the cache and records controller
        /// id, motor id and orientation as the cache keys. If the simulation throws, the assignment
        /// and the key updates are skipped, so the previous cache and keys remain.
        /// </summary>
        private void SimulateWithOpenShaftAndSaveState(SimulationManager simulationManager, Controller controller, Motor motor, int gearRatioIntern, int gearRatioExtern, int weight, double filterTime, bool optimize, OperatingMode operatingMode, Orientation orientation)
        {
            // The stopwatch only feeds the Debug output below, which prints the elapsed time in
            // seconds (milliseconds × 0.001) and has effect only in builds that define DEBUG.
            var stopWatch = Stopwatch.StartNew();
            ClosedLoopDataWithOpenShaft = simulationManager.SimulateWithOpenShaft(controller.Convert(), motor.Convert(),
                gearRatioIntern, gearRatioExtern, weight,
                filterTime, optimize,
                operatingMode, orientation);
            stopWatch.Stop();
            var elapsedMs = stopWatch.ElapsedMilliseconds;
            System.Diagnostics.Debug.WriteLine("ResetClosedLoopSettings SimulateWithOpenShaft: Time  elapsed:{0}", elapsedMs * 0.001);
            // The keys are stored after the result, so ResetClosedLoopSettingsDefaults sees
            // matching ids only once a simulation has finished.
            _lastControllerId = controller.Id;
            _lastMotorId = motor.Id;
            _lastOrientation = orientation;
        }

        /// <summary>
        /// Derives which operation modes are marked as used from the control interface, then sets
        /// fixed values for flying measure.
        /// </summary>
        private void ResetOperationModesUsed(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            CMMXBaseVarsT.ApplicationDataControlInterfaceEnum controlInterface =
                Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value;
            // Profile position and homing modes are used for digital I/O and the five fieldbus
            // interfaces. AnalogInput, Synchronisation and any other interface clear both.
            switch (controlInterface)
            {
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DigitalIO:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.RS485:
                    suspendedVariables.SuspendVariable(
                        Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used);
                    Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value = true;
                    suspendedVariables.SuspendVariable(
                        Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used);
                    Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used.Value = true;
                    break;
                default:
                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used);
                    Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfilePositionMode.Used.Value = false;
                    suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used);
                    Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.HomingMode.Used.Value = false;
                    break;
            }

            // InterpolatedPositionMode
            if (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DriveBus)
            {
                // Only DriveBus uses interpolated position mode.
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Used);
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Used.Value = true;
            }
            else
            {
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Used);
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.InterpolatedPositionMode.Used.Value = false;
            }

            // Velocity
            if ((Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Enabled.Value) &&
                (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.AnalogInput))
            {
                // Profile velocity mode is used only when it is enabled and the interface is
                // AnalogInput.
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used);
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value = true;
            }
            else
            {
                suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used);
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value = false;
            }
            // Torque mode is always cleared here, without being suspended.
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value = false;

            // Variants
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used);
            // Synchronisation enables encoder sync with the Synchronization variant; any other
            // interface clears it and selects EncoderEmulation.
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants);
            if (controlInterface == CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Synchronisation)
            {
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.Value = true;
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.Value =
                    CMMXBaseVarsT.EncoderSyncVariantsEnum.Synchronization;
            }
            else
            {
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncMode.Used.Value = false;
                Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.EncoderSyncVariants.Value =
                    CMMXBaseVarsT.EncoderSyncVariantsEnum.EncoderEmulation;
            }

            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used);
            // Flying measure is switched off, with the falling edge preset.
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasure.Used.Value = false;
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasureEdge);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.FlyingMeasureEdge.Value =
                CMMXBaseVarsT.FlyingMeasureEdgeEnum.Falling;
        }

        /// <summary>
        /// Clears only the profile velocity mode flag, without the interface rules of
        /// ResetOperationModesUsed.
        /// </summary>
        private void ResetProfileVelocityModeUsed(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileVelocityMode.Used.Value = false;
        }

        /// <summary>
        /// Clears only the profile torque mode flag, the same way ResetOperationModesUsed always
        /// does.
        /// </summary>
        private void ResetProfileTorqueModeUsed(SuspendedVariableTable suspendedVariables, int axisIndex)
        {
            suspendedVariables.SuspendVariable(Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used);
            Params.Cmmx.Axis.ApplicationData.Operation.OperationModeData.ProfileTorqueMode.Used.Value = false;
        }
        #endregion
        #endregion
    }
}
