namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    /// <summary>
    /// Source codes of a recorded trace channel, as the device stores them in a trace document.
    /// They are the codes of the numeric and digital trace data the device offers. Sources that
    /// the device does not report keep small codes of their own, which no recorded channel holds.
    /// </summary>
    public enum TracedData
    {
        Iactual_PowerStage = 1,
        Inominal_PowerStage = 2,
        IErrorFilt = 3,
        ActualPositionFeedbackEncoder1 = 4,
        ActualPositionProfiler = 5,
        ActualPositionControler = 6,
        PosSetpointFilt = 7,
        NominalPositionControler = 8,
        NominalPositionProfiler = 9,
        PosErrorFilt = 10,
        ActualVelocityControler = 11,
        NominalVelocityControler = 12,
        VErrorFilt = 13,
        SpeedActual = 14,
        ActualSetSpeed = 15,
        Aactual = 16,
        PowerStageActive = 17,

        PosActual = 16791552,
        Vactual = 16791808,
        Iactual = 16792064,
        PosSetpoint = 16792576,
        VNominal = 16792832,
        Inominal = 16793088,
        Temperature = 16794112,
        ANominal = 16795648,
        PosError = 16801792,
        VError = 16802048,
        IError = 16802304,
        PressureDataLogBuffer = 16785152,
        CompensatedForceValue = 16813312,
        PressureSetpoint = 16826112,
        Faults = 16831744,
        I2TLevel = 16850688,

        Enable = 33554434,
        Error = 33554435,
        QuickStop = 33554437,
        Warning = 33554439,
        PositionComparatorActive = 33554441,
        MotionComplete = 33554442,
        VelocityComparatorActive = 33554443,
        ForceComparatorActive = 33554445,
        TimeComparatorActive = 33554448,
        ForceLimitReached = 33554452,
        StrokeLimitReached = 33554453,
        VelocityLimitReached = 33554454,
        LimitSwitchNegative = 50331648,
        LimitSwitchPositive = 50331649,
        HomingSwitch = 50331650,
        EncoderIndexPulse = 50331652,
    }
}
