namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    /// <summary>
    /// Enum identifying changes for each item. 
    /// </summary>
    public enum ChangingItems
    {
        /// <summary>
        /// The controller type changes. 
        /// </summary>
        Controller = 0, 

        /// <summary>
        /// The motor type changes. 
        /// </summary>
        Motor,

        /// <summary>
        /// The motor gear changes. 
        /// </summary>
        MotorGear, 

        /// <summary>
        /// The bus protocol changes. 
        /// </summary>
        BusProtocol,

        /// <summary>
        /// The bus I/O mapping to DIO changes. 
        /// </summary>
        BusProtocolToDio,

        /// <summary>
        /// The bus I/O mapping from DIO changes. 
        /// </summary>
        BusProtocolFromDio, 

        /// <summary>
        /// The axis changes. 
        /// </summary>
        Axis,

        /// <summary>
        /// The axis working stroke changes.
        /// </summary>
        WorkingStroke,

        /// <summary>
        /// The axis feed constant changes. 
        /// </summary>
        FeedConstant,

        /// <summary>
        /// The axis external gear changes. 
        /// </summary>
        ExternalGear,

        /// <summary>
        /// The mounting kit configuration changes. 
        /// </summary>
        MountingKit,

        /// <summary>
        /// The asymmetric ramp generator configuration changes. 
        /// </summary>
        AsymmetricRampGenerator,

        /// <summary>
        /// The force comparator configuration changes. 
        /// </summary>
        ForceComparator,

        /// <summary>
        /// The position comparator configuration changes. 
        /// </summary>
        PositionComparator,

        /// <summary>
        /// The record sequence configuration changes. 
        /// </summary>
        RecordSequence,

        /// <summary>
        /// The time comparator configuration changes. 
        /// </summary>
        TimeComparator,

        /// <summary>
        /// The velocity comparator comfiguration changes. 
        /// </summary>
        VelocityComparator,

        /// <summary>
        /// The record table type for control profile valve type changes. 
        /// </summary>
        ControlProfileValveType,

        /// <summary>
        /// The record table type for control profile bcd changes. 
        /// </summary>
        ControlProfileBcd,

        /// <summary>
        /// The record table type for operation mode controlled position control changes.
        /// </summary>
        MotorOperationModeControlled,

        /// <summary>
        /// The record table type for operation mode operated position control changes.
        /// </summary>
        MotorOperationModeOperated,

        /// <summary>
        /// The assignment of axis input functions changes. 
        /// </summary>
        AxisInputs,

        /// <summary>
        /// The homing method configuration changes. 
        /// </summary>
        HomingMethodTarget,

        /// <summary>
        /// The homing method direction configuration changes. 
        /// </summary>
        HomingMethodDirection,

        /// <summary>
        /// The CAN open profile changes. 
        /// </summary>
        CanOpenProfile,
        // the names the CMMO-ST plug-in gives them
        ControllerId = Controller,
        MotorId = Motor,
        ControllerBusProtocol = BusProtocol,
        ControllerBusProtocolToDIO = BusProtocolToDio,
        ControllerBusProtocolFromDIO = BusProtocolFromDio,
        AxisId = Axis,
        AxisWorkingStroke = WorkingStroke,
        AxisFeed = FeedConstant,
        AxisExternalGear = ExternalGear,
        AxisMountingKit = MountingKit,
        // the names the EMCA plug-in gives them: a motor of another extension changes the bus protocol (into or out of
        // digital I/O), the EtherCAT profile resets as the CANopen profile does
        MotorWithExtension = BusProtocol,
        ResetDriveControlMode = BusProtocolToDio,
        DriveControlModeFromDIO = BusProtocolFromDio,
        AxisFeedConstant = FeedConstant,
        AxisInput1Type = AxisInputs,
        EmCatProfile = CanOpenProfile
    }
}
