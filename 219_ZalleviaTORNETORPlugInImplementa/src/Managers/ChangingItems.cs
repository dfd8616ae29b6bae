using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// All ChangingItems in the whole CMMP-AS-UiPlugin.
    /// Type ChangType enum will be not enough to differ the changes.
    /// </summary>
    public enum ChangingItems : int
    {
        
        /// <summary>
        /// Changing of the controller family
        /// </summary>
        ControllerFamily = 0,

        /// <summary>
        /// Changing of the controller
        /// </summary>
        Controller,

        /// <summary>
        /// Changing of the first option slot
        /// </summary>
        OptionSlot1,

        /// <summary>
        /// Changing of the second option slot
        /// </summary>
        OptionSlot2,

        /// <summary>
        /// Changing of the third option slot
        /// </summary>
        OptionSlot3,

        /// <summary>
        /// Changing of the controller power supply
        /// </summary>
        ControllerPowerSupply,

        /// <summary>
        /// Changing of the control interface
        /// </summary>
        ControlInterface,

        /// <summary>
        /// Changing setting for analog positioning
        /// </summary>
        AnalogPositionig,

        /// <summary>
        /// Changing setting for user defined motor name
        /// </summary>
        UserDefinedMotorName,

        /// <summary>
        /// Changing of the motor
        /// </summary>
        Motor,

        /// <summary>
        /// Changing of the brake settings
        /// </summary>
        Brake,

        /// <summary>
        /// Changing of the motor gear settings
        /// </summary>
        MotorGear,

        /// <summary>
        /// Changing settings releated to the axis
        /// </summary>
        Axis,

        /// <summary>
        /// Changing of the working stroke
        /// </summary>
        WorkingStroke,

        /// <summary>
        /// Changing of the feed constant
        /// </summary>
        FeedConstant,
        
        /// <summary>
        /// Changing the type of the limit switches
        /// </summary>
        LimitSwitchType,

        /// <summary>
        /// Changing of the external gear
        /// </summary>
        ExternalGear,

        /// <summary>
        /// Changing the parallel mount dependencies
        /// </summary>
        ParallelMount,

        /// <summary>
        /// Changing the position for the homing procedure
        /// </summary>
        HomingDestination,

        /// <summary>
        /// Changing the direction for the homing procedure
        /// </summary>
        HomingDirection,

        /// <summary>
        /// Changing the mode for the homing procedure
        /// </summary>
        HomingMode,

        /// <summary>
        /// Changing settings releated to the cam function
        /// </summary>
        CamFunction,

        /// <summary>
        /// Changing settings related to the position trigger
        /// </summary>
        PositionTrigger,

        /// <summary>
        /// Changing settings related to the course program
        /// </summary>
        CourseProgram,

        /// <summary>
        /// Changing settings releated to the torque mode of the profile
        /// </summary>
        ProfileTorqueMode,

        /// <summary>
        /// Changing settings related to the force mode of the profile
        /// </summary>
        ProfileForceMode,

        /// <summary>
        /// Changing setting related to the velocity mode of the profile
        /// </summary>
        ProfileVelocityMode,

        /// <summary>
        /// Changing setting releated to the position mode of the profile
        /// </summary>
        ProfilePositionMode,

        /// <summary>
        /// Changing setting related to the second encoder
        /// </summary>
        SecondEncoder,

        /// <summary>
        /// Changing setting related to the synchronisation
        /// </summary>
        Synchronisation,

        /// <summary>
        /// Changing setting related to the encoder emulation
        /// </summary>
        EncoderEmulation,

        // named by the pages (the changes they report)
        ActiveAxis,
        AdjustingGearToMasterVelocity,
        EndlessLoop,
        EventSelection,
        EventType,
        FaultMaxVelocityError,
        FirstPositionNumber,
        FreeAxisResolutionNumber,
        GearRatioEncoderEmulation,
        GearRatioSlaveEncoder,
        LimitsMonitoring,
        Mirrored,
        ModuloJogDistance,
        MonitoringInPositionWindow,
        MonitoringStandStillWindow,
        MotorBrakeRelay,
        PauseReaction,
        ProgramAdvance,
        ReferencingActive,
        Reversed,
        SfeInputLogic,
        SlewRateTime,
        SoftwareLimit1,
        SoftwareLimit2,
        StartInputLogic,
        StartMode,
        StoInputLogic,
        StoReaction,
        WithinModuloJogDistanceLimitProtocol
    }
}
