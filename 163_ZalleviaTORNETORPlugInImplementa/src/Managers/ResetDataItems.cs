namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers
{
    /// <summary>
    /// Enum identifying the reset datagroups. 
    /// </summary>
    /// <remarks>A few structural information there are some data for CMMO-ST for historical reasons.</remarks>
    public enum ResetDataItems
    {
        /// <summary>
        /// Dealing with properties of Axis. 
        /// </summary>
        Axis, 

        /// <summary>
        /// Dealing with properties of Limits. 
        /// </summary>
        Limits,

        /// <summary>
        /// Dealing with properties of AccessDataTable. 
        /// </summary>
        ApplicationData,

        /// <summary>
        /// Dealing with properties of Application. 
        /// </summary>
        MotorData, 

        /// <summary>
        /// Dealing with Classes of Configuration. 
        /// </summary>
        ClosedLoopSettings,

        /// <summary>
        /// Dealing with Control. 
        /// </summary>
        Measurements,

        /// <summary>
        /// Dealing with properties of Fieldbus. 
        /// </summary>
        Fieldbus,

        /// <summary>
        /// Dealing with properties of InputOutput. 
        /// </summary>
        DigitalIo,

        /// <summary>
        /// Dealing with properties of JogMode. 
        /// </summary>
        JogMode,

        /// <summary>
        /// Dealing with properties of Homing for CMMO-ST. 
        /// </summary>
        Homing,

        /// <summary>
        /// Dealing with properties of Homing for CMMO-ST, too. 
        /// </summary>
        HomingDirection,

        /// <summary>
        /// Dealing with properties of HomingSettings. 
        /// </summary>
        HomingSettings,

        /// <summary>
        /// Dealing with Classes of Operation. 
        /// </summary>
        AsymmetricRampGenerator,

        /// <summary>
        /// Dealing with Parameter . Operation. 
        /// </summary>
        PolarityInverse,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.ForceComparitor
        /// </summary>
        ForceComparator,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.PositionComparitor
        /// </summary>
        PositionComparator,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.MotionSequence
        /// </summary>
        RecordSequence,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.TimeComparitor
        /// </summary>
        TimeComparator,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.VelocityComparitor
        /// </summary>
        VelocityComparator,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.Methods
        /// </summary>
        RecordTableEnlargeCmmo,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.Methods
        /// </summary>
        RecordTableMinimizeCmmo,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.ForceRecord
        /// </summary>
        RecordTableForceRecords,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.VelocityRecord
        /// </summary>
        RecordTableVelocityRecords,

        /// <summary>
        /// Dealing with Classes of Runtime RecordTable.MaxForce
        /// </summary>
        RecordTableMaxForce,

        /// <summary>
        /// To directly reset Force Values, not the Deactivate Flags. 
        /// </summary>
        ForceValuesDeactivation,

        /// <summary>
        /// To configure the trace. 
        /// </summary>
        TraceConfiguration,

        /// <summary>
        /// Dealing with StartingMode. 
        /// </summary>
        AutomaticHoming,

        /// <summary>
        /// Dealing with Classes of Runtime Record Sequence As written Conditions. 
        /// </summary>
        RecordSequenceCondition, 

        /// <summary>
        /// All data of record table stored as defaults in controller (= both: CMMO-ST and CMMO-C5). 
        /// </summary>
        RecordTableDefaults, 

        /// <summary>
        /// DirectMode. 
        /// </summary>
        /// <remarks>For ControlProfileType = ValveType and OperationMode = Directmode, since it is a RT-Function.</remarks>
        DirectMode,

        /// <summary>
        /// Avoid regenerating status message, while resetting. 
        /// </summary>
        ErrorManagement
    }
}
