namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// A message enumeration that signals which data element is changing in the file.
    /// </summary>
    public enum ChangingItems
    {

        /// <summary>
        /// A new file is used as the base settings for the controller.
        /// </summary>
        Controller,

        /// <summary>
        /// A new Option Slot Type is being used.
        /// </summary>
        OptionSlot,

        /// <summary>
        /// A new Control Interface is being used.
        /// </summary>
        ControlInterface,

        /// <summary>
        /// A new motor is configured with the system.
        /// </summary>
        Motor,

        /// <summary>
        /// A new internal gear setting is used.
        /// </summary>
        InternalGear,

        /// <summary>
        /// A new brake installed setting is used.
        /// </summary>
        BrakeInstalled,

        /// <summary>
        /// A new axis type is being used.
        /// </summary>
        Axis,

        /// <summary>
        /// A new working stroke setting is being used.
        /// </summary>		
        WorkingStroke,

        /// <summary>
        /// A new feed constant setting is being used.
        /// </summary>
        FeedConstant,

        /// <summary>
        /// A new external gear is being used, either the external gear type or the
        /// external gear factor (i2).
        /// </summary>
        ExternalGear,

        /// <summary>
        /// A new parallel mount setting is used.
        /// </summary>
        ParallelMount,

        /// <summary>
        /// A new axis setup is specified.
        /// </summary>
        AxisSetup,

        /// <summary>
        /// A new mounting kit is used. This controls things like whether the
        /// connection shaft setting or not.
        /// </summary>
        MountingKit,

        /// <summary>
        /// A new mounting kit connection shaft setting is used.
        /// </summary>
        MountingKitConnectionShaft,

        /// <summary>
        /// A new connection shaft length is specified or used.
        /// </summary>
        ConnectionShaftLength,

        /// <summary>
        /// A new homing destination is chosen.
        /// </summary>
        HomingDestination,

        /// <summary>
        /// A new homing direction is chosen.
        /// </summary>
        HomingDirection,

        /// <summary>
        /// A new profile mode setting is used.
        /// </summary>
        ProfileTorqueMode,

        /// <summary>
        /// A new profile mode setting is used.
        /// </summary>
        ProfileVelocityMode,

        /// <summary>
        /// A new X10 synchronisation setting is used.
        /// </summary>
        X10Synchronication,

        /// <summary>
        /// A new X10 encoder emulation setting is used.
        /// </summary>
        X10EncoderEmulation,

        /// <summary>
        /// A new load voltage setting is used. Values are implicit and positional, so new members
        /// belong at the end if numeric values are kept anywhere.
        /// </summary>
        LoadVoltage,

        /// <summary>
        /// A new homing mode usage setting is used.
        /// </summary>
        HomingModeUsed,

        /// <summary>
        /// A new flying measure usage setting is used.
        /// </summary>
        FlyingMeasureUsed,

        /// <summary>
        /// A new total load is used.
        /// </summary>
        TotalLoad,

		/// <summary>
		/// HONFCTN-1564 - changes in analog output function
		/// </summary>
		AnalogOutputFunction,

        /// <summary>
        /// A new default acceleration is used.
        /// </summary>
        DefaultsAcceleration,

        /// <summary>
        /// A new default jerk is used.
        /// </summary>
        DefaultsJerk,

        /// <summary>
        /// A new default velocity is used.
        /// </summary>
        DefaultsVelocity,
        /// <summary>
        /// A change in the field reduction enable flag. This is the last member and holds the
        /// highest implicit value.
        /// </summary>
        FieldReductionEnable,

        // The names the CMMS-ST plug-in (194) uses for the same changes.
        ControllerIdChanged = Controller,
        OptionSlot0Changed = OptionSlot,
        ControllerLoadVoltageChanged = LoadVoltage,
        MotorIdChanged = Motor,
        MotorGearChanged = InternalGear,
        IsBrakeInstalledChanged = BrakeInstalled,
        AxisIdChanged = Axis,
        AxisWorkingStrokeChanged = WorkingStroke,
        AxisFeedChanged = FeedConstant,
        AxisExternalGearChanged = ExternalGear,
        AxisParallelMountChanged = ParallelMount,
        AxisSetupChanged = AxisSetup,
        MountingKitChanged = MountingKit,
        MountingKitConnectionShaftChanged = MountingKitConnectionShaft,
        AxisConnectionShaftLengthChanged = ConnectionShaftLength,
    }
}
