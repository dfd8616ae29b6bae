namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Util
{
    /// <summary>
    /// Enum with all possible bareword varaible collections.
    /// </summary>
    public enum ChangingItems
    {
        #region 24x24
        /// <summary>
        /// Controller Family variable collection.
        /// </summary>
        ControllerFamily,

        /// <summary>
        /// Controller variable collection.
        /// </summary>
        Controller,

        /// <summary>
        /// Option Slot 1 variable collection.
        /// </summary>
        OptionSlot1,

        /// <summary>
        /// Option Slot 2 variable collection.
        /// </summary>
        OptionSlot2,

        /// <summary>
        /// Option Slot 3 Switch variable collection.
        /// </summary>
        OptionSlot3Switch,

        /// <summary>
        /// Option Slot 3 STO variable collection.
        /// </summary>
        OptionSlot3Sto,

        /// <summary>
        /// Option Slot 3 MOV variable collection.
        /// </summary>
        OptionSlot3Mov,

        /// <summary>
        /// The members have implicit values in declaration order, so inserting or reordering one
        /// shifts the numbers of all that follow.
        /// </summary>
        ControllerPowerSupply,

        /// <summary>
        /// Control interface variable collection.
        /// </summary>
        ControlInterface,

        /// <summary>
        /// Analog Positioning variable collection.
        /// </summary>
        AnalogPositionig,

        /// <summary>
        /// User defined motor name variable collection.
        /// </summary>
        UserDefinedMotorName,

        /// <summary>
        /// Motor variable collection.
        /// </summary>
        Motor,

        /// <summary>
        /// Brake option variable collection.
        /// </summary>
        Brake,

        /// <summary>
        /// Motor cable length variable collection.
        /// </summary>
        MotorCableLength,

        /// <summary>
        /// Direct drive encoder type variable collection.
        /// </summary>
        DirectDriveEncoderType,

        /// <summary>
        /// Direct drive encoder settings variable collection.
        /// </summary>
        DirectDriveEncoderSettings,

        /// <summary>
        /// Direct drive encoder line count variable collection.
        /// </summary>
        DirectDriveEncoderLineCount,

        /// <summary>
        /// Motor gear variable collection.
        /// </summary>
        MotorGear,

        /// <summary>
        /// Axis variable collection.
        /// </summary>
        Axis,

        /// <summary>
        /// Working stroke length variable collection.
        /// </summary>
        WorkingStroke,

        /// <summary>
        /// Feed constant variable collection.
        /// </summary>
        FeedConstant,

        /// <summary>
        /// External gear variable collection.
        /// </summary>
        ExternalGear,

        /// <summary>
        /// Mounting kit type variable collection.
        /// </summary>
        MountingKit,

        /// <summary>
        /// Axis Setup variable collection.
        /// </summary>
        AxisSetup,

        /// <summary>
        /// Connection shaft length variable collection.
        /// </summary>
        ConnectionShaftLength,

        /// <summary>
        /// Homing destination variable collection.
        /// </summary>
        HomingDestination,

        /// <summary>
        /// Homing direction variable collection.
        /// </summary>
        HomingDirection,

        /// <summary>
        /// Homing mode variable collection.
        /// </summary>
        HomingMode,

        /// <summary>
        /// Cam function variable collection.
        /// </summary>
        CamFunction,

        /// <summary>
        /// Position Trigger variable collection.
        /// </summary>
        PositionTrigger,

        /// <summary>
        /// Course program variable collection.
        /// </summary>
        CourseProgram,

        /// <summary>
        /// Profile torque mode variable collection.
        /// </summary>
        ProfileTorqueMode,

        /// <summary>
        /// Profile force mode variable collection.
        /// </summary>
        ProfileForceMode,

        /// <summary>
        /// Profile velocity mode variable collection.
        /// </summary>
        ProfileVelocityMode,

        /// <summary>
        /// Profile position mode variable collection.
        /// </summary>
        ProfilePositionMode,

        /// <summary>
        /// External measuring system variable collection.
        /// </summary>
        ExternalMeasuringSystem,

        /// <summary>
        /// Synchronization variable collection.
        /// </summary>
        Synchronization,

        /// <summary>
        /// Encoder emulation variable collection.
        /// </summary>
        EncoderEmulation
        #endregion
    }

    /// <summary>
    /// Enum with all valid Reset DataManager apis.
    /// </summary>
    public enum ResetDataItems
    {
        #region 24x24
        /// <summary>
        /// Reset axis.
        /// </summary>
        Axis,

        /// <summary>
        /// Reset work range.
        /// </summary>
        Limits,

        /// <summary>
        /// Reset control interface.
        /// </summary>
        ControlInterface,

        /// <summary>
        /// Reset operation modes.
        /// </summary>
        OperationModes,

        /// <summary>
        /// Reset operation modes and dependencies.
        /// </summary>
        OperationModesAndDependencies,

        /// <summary>
        /// Reset setpoint selection.
        /// </summary>
        SetpointSelection,

        /// <summary>
        /// Reset motor data set.
        /// </summary>
        MotorData,

        /// <summary>
        /// Reset closed loop settings.
        /// </summary>
        ClosedLoopSettings,

        /// <summary>
        /// Reset homing method.
        /// </summary>
        HomingMethod,

        /// <summary>
        /// Reset software lmits.
        /// </summary>
        SoftwareLimits,

        /// <summary>
        /// Reset project zero point settings.
        /// </summary>
        ProjectZeroPoint,

        /// <summary>
        /// Reset fieldbus mode.
        /// </summary>
        Fieldbus,

        /// <summary>
        /// Reset IO mode.
        /// </summary>
        IoDigitalMode,

        /// <summary>
        /// Reset digital outputs.
        /// </summary>
        DigitalOutputs,

        /// <summary>
        /// Reset safety digital outputs.
        /// </summary>
        DigitalOutputsSafety,

        /// <summary>
        /// Reset direct mode.
        /// </summary>
        DirectMode,

        /// <summary>
        /// Reset jog mode.
        /// </summary>
        JogMode,

        /// <summary>
        /// Reset homing.
        /// </summary>
        Homing,

        /// <summary>
        /// Reset measure mode.
        /// </summary>
        Measure,

        /// <summary>
        /// Reset analog I/O settings.
        /// </summary>
        AnalogIo,

        /// <summary>
        /// Reset Options in postion table mode to defaults.
        /// </summary>
        OptionsInPositionTable,

        /// <summary>
        /// Reset items in position table.
        /// </summary>
        ItemsInPositionTable,

        /// <summary>
        /// Reset record sequence.
        /// </summary>
        RecordSequence,

        /// <summary>
        /// Reset encoder emulation.
        /// </summary>
        EncoderEmulation,

        /// <summary>
        /// Reset cam function.
        /// </summary>
        CamFunction,

        /// <summary>
        /// Reset position trigger.
        /// </summary>
        PositionTrigger,

        /// <summary>
        /// Reset controller.
        /// </summary>
        Controller,

        /// <summary>
        /// Reset trace safety.
        /// </summary>
        TraceSafety,

        /// <summary>
        /// Reset measuring systems.
        /// </summary>
        MeasuringSystems,

        /// <summary>
        /// Reset brake safety.
        /// </summary>
        BrakeSafety
        #endregion
    }
}
