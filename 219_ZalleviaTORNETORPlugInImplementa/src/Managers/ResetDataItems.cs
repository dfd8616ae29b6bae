namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// Only Axis has an explicit value, so each later member is numbered by its position. Inserting
    /// or reordering members shifts every number after that point, which matters anywhere these
    /// values are stored or compared as integers.
    /// </summary>
    public enum ResetDataItems : int
    {
        // for "ControlNode"
        Axis = 0,
        Limits,
        ControlInterface,
        OperationModes,
        OperationModesAndDependencies,
        SetpointSelection,

        //for "ClosedLoopNode"
        MotorData,
        ClosedLoopSettings,

        // for "HomingNode"
        HomingMethod,

        // for "FunctionsNode"
        SoftwareLimits,

        // for "SynchronizationNode"
        Synchronization,

        // for "FieldbusNode"
        Fieldbus,

        // for "InputsOutputsNode"
        IoDigitalMode,
        DigitalOutputs,
        DigitalOutputsSafety,

        // for "OperationModesNode"
        DirectMode,
        JogMode,
        Homing,

        // for "AnalogIoNode"
        Measure,
        AnalogIo,

        // for "PositionsRecords"
        OptionsInPositionTable,
        RecordSequence,

        // for "EncoderEmulation"
        EncoderEmulation,
        
        // for "SecondEncoder"
        SecondEncoder,

        // for "Function Unit"
        CamFunction,

        // for "Function Unit"
        PositionTrigger,

        // for "Course Program"
        Controller,

        // for "Safety Functions"
        SafetyFunction
    }
}
