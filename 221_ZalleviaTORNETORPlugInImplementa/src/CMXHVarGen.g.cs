using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        /// <summary>
        /// ist der Typ für: CmmoBase
        /// </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            /// <summary>
            /// ist der Typ für: Runtime
            /// </summary>
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                /// <summary>
                /// ist der Typ für: Limits
                /// </summary>
                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {
                    /// <summary>
                    /// ist der Typ für: Force
                    /// </summary>
                    public partial class ForceT : GenBaseComplexVar, IForceT
                    {
                        /// <summary>
                        /// ist der Typ für: Homing
                        /// </summary>
                        public interface IHomingT
                        {
                            /// <summary>
                            /// Mindestwert der Variablen Force.Homing.
                            /// </summary>
                            TypeForceT Minimum { get; }

                            /// <summary>
                            /// Maximalwert der Variablen Force.Homing.
                            /// </summary>
                            TypeForceT Maximum { get; }

                            HomingT GetVar();
                        }
                        /// <summary>
                        /// ist der Typ für: Trace
                        /// </summary>
                        public interface ITraceT
                        {
                            /// <summary>
                            /// Mindestwert der Variablen Force.Trace.
                            /// </summary>
                            TypeForceT Minimum { get; }

                            /// <summary>
                            /// Maximalwert der Variablen Force.Trace.
                            /// </summary>
                            TypeForceT Maximum { get; }

                            TraceT GetVar();
                        }
                    }
                    /// <summary>
                    /// ist der Typ für: Acceleration
                    /// </summary>
                    public interface IAccelerationT
                    {
                        /// <summary>
                        /// Die Variable Acceleration.Technical steht für die Beschleunigung der einzelnen Antriebsachsen in Meter pro Sekunde².
                        /// </summary>
                        AccelerationT.ITechnicalT Technical { get; }

                        /// <summary>
                        /// Die Variable Acceleration.User steht für die minimale und maximale Beschleunigung der einzelnen Antriebsachsen in Meter pro Sekunde².
                        /// </summary>
                        AccelerationT.IUserT User { get; }

                        /// <summary>
                        /// Die Variable Acceleration.DirectMode steht für den Wertebereich der Beschleunigung im Direktmodus in Meter pro Sekunde².
                        /// </summary>
                        AccelerationT.IDirectModeT DirectMode { get; }

                        /// <summary>
                        /// Die Variable Acceleration.UserNegative steht für den Wertebereich der Beschleunigung für eine negative Bewegungsrichtung in Meter pro Sekunde².
                        /// </summary>
                        AccelerationT.IUserNegativeT UserNegative { get; }

                        AccelerationT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: CanOpenNodeId
                    /// </summary>
                    public interface ICanOpenNodeIdT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen CanOpenNodeId.
                        /// </summary>
                        TypeCanOpenNodeIdT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen CanOpenNodeId.
                        /// </summary>
                        TypeCanOpenNodeIdT Maximum { get; }

                        CanOpenNodeIdT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: ConnectionTimeout
                    /// </summary>
                    public interface IConnectionTimeoutT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen ConnectionTimeout.
                        /// </summary>
                        TypeConnectionTimeoutT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen ConnectionTimeout.
                        /// </summary>
                        TypeConnectionTimeoutT Maximum { get; }

                        ConnectionTimeoutT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Current
                    /// </summary>
                    public interface ICurrentT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Current.
                        /// </summary>
                        TypeCurrentT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Current.
                        /// </summary>
                        TypeCurrentT Maximum { get; }

                        /// <summary>
                        /// Die Variable Current.Trace steht für das Filterverhalten des Stroms.
                        /// </summary>
                        CurrentT.ITraceT Trace { get; }

                        CurrentT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: FeedConstant
                    /// </summary>
                    public interface IFeedConstantT
                    {
                        /// <summary>
                        /// Die Variable FeedConstant.Technical steht für die minimale und maximale Vorschubkonstante der einzelnen Antriebsachsen in Meter pro Motorumdrehung.
                        /// </summary>
                        FeedConstantT.ITechnicalT Technical { get; }

                        /// <summary>
                        /// Die Variable FeedConstant.Measured steht für die Vorschubkonstante pro Achse.
                        /// </summary>
                        FeedConstantT.IMeasuredT Measured { get; }

                        FeedConstantT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: FollowingSet
                    /// </summary>
                    public interface IFollowingSetT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen FollowingSet.
                        /// </summary>
                        TypeFollowingSetT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen FollowingSet.
                        /// </summary>
                        TypeFollowingSetT Maximum { get; }

                        FollowingSetT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Force
                    /// </summary>
                    public interface IForceT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Force.
                        /// </summary>
                        TypeForceT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Force.
                        /// </summary>
                        TypeForceT Maximum { get; }

                        /// <summary>
                        /// Die Variable Force.ForceRecord steht für die Kraft, die bei den Messsätzen der Pneumatikachsen verwendet wird.
                        /// </summary>
                        ForceT.IForceRecordT ForceRecord { get; }

                        /// <summary>
                        /// Die Variable Force.Trace steht für das Filterverhalten der Kraft.
                        /// </summary>
                        ForceT.ITraceT Trace { get; }

                        /// <summary>
                        /// Die Variable Force.Homing steht für die Kraft mit der in den Referenzfahrmethoden, die durch Anfahren einer mechanischen Grenze arbeiten, gegen die mechanische Grenze gefahren wird.
                        /// </summary>
                        ForceT.IHomingT Homing { get; }

                        ForceT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Gain
                    /// </summary>
                    public interface IGainT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Gain.
                        /// </summary>
                        TypeGainT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Gain.
                        /// </summary>
                        TypeGainT Maximum { get; }

                        GainT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: I2TLevel
                    /// </summary>
                    public interface II2TLevelT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen I2TLevel.
                        /// </summary>
                        TypeI2TLevelT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen I2TLevel.
                        /// </summary>
                        TypeI2TLevelT Maximum { get; }

                        I2TLevelT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Jerk
                    /// </summary>
                    public interface IJerkT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Jerk.
                        /// </summary>
                        TypeJerkT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Jerk.
                        /// </summary>
                        TypeJerkT Maximum { get; }

                        JerkT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Mass
                    /// </summary>
                    public interface IMassT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Mass.
                        /// </summary>
                        TypeMassT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Mass.
                        /// </summary>
                        TypeMassT Maximum { get; }

                        MassT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: NetworkPort
                    /// </summary>
                    public interface INetworkPortT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen NetworkPort.
                        /// </summary>
                        TypeNetworkPortT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen NetworkPort.
                        /// </summary>
                        TypeNetworkPortT Maximum { get; }

                        NetworkPortT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: OperationMode
                    /// </summary>
                    public interface IOperationModeT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen OperationMode.
                        /// </summary>
                        TypeI2TLevelT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen OperationMode.
                        /// </summary>
                        TypeI2TLevelT Maximum { get; }

                        OperationModeT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Position
                    /// </summary>
                    public interface IPositionT
                    {
                        /// <summary>
                        /// Die Variable Position.Technical steht für die minimalen und maximalen mechanischen Positionsgrenzen der Antriebsachsen.
                        /// </summary>
                        PositionT.ITechnicalT Technical { get; }

                        /// <summary>
                        /// Die Variable Position.Messages steht für die einzelnen Meldungen in der Manager-Nachrichtenbox, die sich auf die Positionsgrenzen der Antriebsachsen beziehen.
                        /// </summary>
                        PositionT.IMessagesT Messages { get; }

                        /// <summary>
                        /// Die Variable Position.Trace steht für das Filterverhalten der Position.
                        /// </summary>
                        PositionT.ITraceT Trace { get; }

                        /// <summary>
                        /// Die Variable Position.AxisZeroPoint steht für den Nullpunkt der Achsengemeinsamen Position.
                        /// </summary>
                        PositionT.IAxisZeroPointT AxisZeroPoint { get; }

                        /// <summary>
                        /// Die Variable Position.FollowingError steht für die Überwachung der maximalen Abweichung zwischen einer Soll- und Istposition.
                        /// </summary>
                        PositionT.IFollowingErrorT FollowingError { get; }

                        /// <summary>
                        /// Die Variable Position.SoftwareLimitNegativeX steht für den Wertebereich der Position zum Überwachen des negativen Bewegungsbereiches..
                        /// </summary>
                        PositionT.ISoftwareLimitNegativeXT SoftwareLimitNegativeX { get; }

                        /// <summary>
                        /// Die Variable Position.SoftwareLimitPositiveX steht für den Wertebereich der Position zum Überwachen des positiven Bewegungsbereiches.
                        /// </summary>
                        PositionT.ISoftwareLimitPositiveXT SoftwareLimitPositiveX { get; }

                        /// <summary>
                        /// Die Variable Position.SoftwareLimitNegativeY steht für den Wertebereich der Position zum Überwachen des negativen Bewegungsbereiches.
                        /// </summary>
                        PositionT.ISoftwareLimitNegativeYT SoftwareLimitNegativeY { get; }

                        /// <summary>
                        /// Die Variable Position.SoftwareLimitPositiveY steht für den Wertebereich der Position zum Überwachen des positiven Bewegungsbereiches.
                        /// </summary>
                        PositionT.ISoftwareLimitPositiveYT SoftwareLimitPositiveY { get; }

                        /// <summary>
                        /// Die Variable Position.AbsoluteX steht für den Wertebereich der Position für absolute Bewegungen in x-Richtung.
                        /// </summary>
                        PositionT.IAbsoluteXT AbsoluteX { get; }

                        /// <summary>
                        /// Die Variable Position.RelativeX steht für den Wertebereich der Position für relative Bewegungen in x-Richtung.
                        /// </summary>
                        PositionT.IRelativeXT RelativeX { get; }

                        /// <summary>
                        /// Die Variable Position.AbsoluteY steht für den Wertebereich der Position für absolute Bewegungen in y-Richtung.
                        /// </summary>
                        PositionT.IAbsoluteYT AbsoluteY { get; }

                        /// <summary>
                        /// Die Variable Position.RelativeY steht für den Wertebereich der Position für relative Bewegungen in y-Richtung.
                        /// </summary>
                        PositionT.IRelativeYT RelativeY { get; }

                        /// <summary>
                        /// Die Variable Position.WorkspaceXWizard steht für den Wertebereich der Position für den Arbeitsraum in x-Richtung.
                        /// </summary>
                        PositionT.IWorkspaceXWizardT WorkspaceXWizard { get; }

                        /// <summary>
                        /// Die Variable Position.WorkspaceYWizard steht für den Wertebereich der Position für den Arbeitsraum in y-Richtung.
                        /// </summary>
                        PositionT.IWorkspaceYWizardT WorkspaceYWizard { get; }

                        /// <summary>
                        /// Die Variable Position.IncrementManualMove steht für das Verfahren um eine bestimmte Distanz per Knopfdruck.
                        /// </summary>
                        PositionT.IIncrementManualMoveT IncrementManualMove { get; }

                        PositionT.IProjectZeroPointXT ProjectZeroPointX { get; }

                        PositionT.IProjectZeroPointYT ProjectZeroPointY { get; }

                        PositionT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: RecordNumber
                    /// </summary>
                    public interface IRecordNumberT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen RecordNumber.
                        /// </summary>
                        TypeRecordNumberT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen RecordNumber.
                        /// </summary>
                        TypeRecordNumberT Maximum { get; }

                        RecordNumberT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Temperature
                    /// </summary>
                    public interface ITemperatureT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Temperature.
                        /// </summary>
                        TypeTemperatureT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Temperature.
                        /// </summary>
                        TypeTemperatureT Maximum { get; }

                        TemperatureT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Time
                    /// </summary>
                    public interface ITimeT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Time.
                        /// </summary>
                        TypeTimeT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Time.
                        /// </summary>
                        TypeTimeT Maximum { get; }

                        /// <summary>
                        /// Die Variable Time.ActualVelocityFilter steht für die Totzeit des Ist-Geschwindigkeitswertes.
                        /// </summary>
                        TimeT.IActualVelocityFilterT ActualVelocityFilter { get; }

                        /// <summary>
                        /// Die Variable Time.Timeout steht für den Zeitwert, bis zum Erkennen eines Timeouts.
                        /// </summary>
                        TimeT.ITimeoutT Timeout { get; }

                        /// <summary>
                        /// Die Variable Time.CommunicationTimeout steht für den Timeout des Heartbeat.
                        /// </summary>
                        TimeT.ICommunicationTimeoutT CommunicationTimeout { get; }

                        /// <summary>
                        /// Die Variable Time.Trace steht für das Filterverhalten der Zeit.
                        /// </summary>
                        TimeT.ITraceT Trace { get; }

                        /// <summary>
                        /// Die Variable Time.TimeConstant steht für die Zeitgrößen der einzelnen Achsen.
                        /// </summary>
                        TimeT.ITimeConstantT TimeConstant { get; }

                        TimeT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: TorqueFeedForward
                    /// </summary>
                    public interface ITorqueFeedForwardT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen TorqueFeedForward.
                        /// </summary>
                        TypeTorqueFeedForwardT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen TorqueFeedForward.
                        /// </summary>
                        TypeTorqueFeedForwardT Maximum { get; }

                        TorqueFeedForwardT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Torque
                    /// </summary>
                    public interface ITorqueT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Torque.
                        /// </summary>
                        TypeTorqueT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Torque.
                        /// </summary>
                        TypeTorqueT Maximum { get; }

                        TorqueT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: VelocityControlGain
                    /// </summary>
                    public interface IVelocityControlGainT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen VelocityControlGain.
                        /// </summary>
                        TypeGainT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen VelocityControlGain.
                        /// </summary>
                        TypeGainT Maximum { get; }

                        VelocityControlGainT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Velocity
                    /// </summary>
                    public interface IVelocityT
                    {
                        /// <summary>
                        /// Die Variable Velocity.Technical steht für die Geschwindigkeit der einzelnen Antriebsachsen in Meter pro Sekunde?.
                        /// </summary>
                        VelocityT.ITechnicalT Technical { get; }

                        /// <summary>
                        /// Die Variable Velocity.User steht für die minimale und maximale Geschwindigkeit der einzelnen Antriebsachsen.
                        /// </summary>
                        VelocityT.IUserT User { get; }

                        /// <summary>
                        /// Die Variable Velocity.UserNegative steht für die minimale und maximale Geschwindigkeit der einzelnen Antriebsachsen in negativer Bewegungsrichtung.
                        /// </summary>
                        VelocityT.IUserNegativeT UserNegative { get; }

                        /// <summary>
                        /// Die Variable Velocity.Trace steht für das Filterverhalten der Geschwindigkeit.
                        /// </summary>
                        VelocityT.ITraceT Trace { get; }

                        /// <summary>
                        /// Die Variable Velocity.Homing steht für die Geschwindigkeit für Referenzfahrt mit den einzelnen Antriebsachsen.
                        /// </summary>
                        VelocityT.IHomingT Homing { get; }

                        VelocityT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: Voltage
                    /// </summary>
                    public interface IVoltageT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen Voltage.
                        /// </summary>
                        TypeVoltageT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen Voltage.
                        /// </summary>
                        TypeVoltageT Maximum { get; }

                        /// <summary>
                        /// Die Variable Voltage.IntermediateCircuit steht für die Spannungsüberwachung im Zwischenkreis.
                        /// </summary>
                        VoltageT.IIntermediateCircuitT IntermediateCircuit { get; }

                        VoltageT GetVar();
                    }
                    /// <summary>
                    /// ist der Typ für: WarningError
                    /// </summary>
                    public interface IWarningErrorT
                    {
                        /// <summary>
                        /// Mindestwert der Variablen WarningError.
                        /// </summary>
                        TypeErrorT Minimum { get; }

                        /// <summary>
                        /// Maximalwert der Variablen WarningError.
                        /// </summary>
                        TypeErrorT Maximum { get; }

                        WarningErrorT GetVar();
                    }
                }
                /// <summary>
                /// ist der Typ für: FHPPPlusTelegram
                /// </summary>
                public class FHPPPlusTelegramT : GenBaseComplexVar, IFHPPPlusTelegramT
                {
                    private FHPPPlusMessageT request;
                    private FHPPPlusMessageT response;

                    public FHPPPlusTelegramT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(request = new FHPPPlusMessageT("Request", varFactory));
                        Add(response = new FHPPPlusMessageT("Response", varFactory));
                        Fixed = true;
                    }

                    public FHPPPlusTelegramT(FHPPPlusTelegramT source) : base(source)
                    {
                        SetFields();
                    }

                    protected FHPPPlusTelegramT(FHPPPlusTelegramT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        request = (FHPPPlusMessageT)Members["Request"];
                        response = (FHPPPlusMessageT)Members["Response"];
                    }

                    /// <summary>
                    /// Die Variable FHPPPlusTelegram.Request steht für Telegramme vom ZALLEVIA Handling and Positioning Profile Plus an eine Achse.
                    /// </summary>
                    IFHPPPlusMessageT IFHPPPlusTelegramT.Request
                    {
                        get { return request; }
                    }

                    /// <summary>
                    /// Die Variable FHPPPlusTelegram.Response steht für Telegramme vom ZALLEVIA Handling and Positioning Profile Plus von einer Achse.
                    /// </summary>
                    IFHPPPlusMessageT IFHPPPlusTelegramT.Response
                    {
                        get { return response; }
                    }

                    FHPPPlusTelegramT IFHPPPlusTelegramT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// ist der Typ für: TestMode
                /// </summary>
                public class TestModeT : GenBaseComplexVar, ITestModeT
                {
                    private TestModeUserControlDataT testModeData;
                    private IntVar currentPositionIndex;
                    private BoolVar testModeStarted;
                    private BoolVar buttonAddEnabled;
                    private BoolVar buttonSequenceEnabled;
                    private BoolVar positionSetFinished;

                    public TestModeT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(testModeData = new TestModeUserControlDataT("TestModeData", varFactory));
                        Add(currentPositionIndex = new IntVar("CurrentPositionIndex"));
                        Add(testModeStarted = new BoolVar("TestModeStarted"));
                        Add(buttonAddEnabled = new BoolVar("ButtonAddEnabled"));
                        Add(buttonSequenceEnabled = new BoolVar("ButtonSequenceEnabled"));
                        Add(positionSetFinished = new BoolVar("PositionSetFinished"));
                        testModeData.SaveMode = Variable.SaveModes.SaveModeOnlySave;
                        testModeStarted.DefaultSaveData = true;
                        testModeStarted.SaveMode = Variable.SaveModes.SaveModeOnlySave;
                        positionSetFinished.DefaultSaveData = true;
                        positionSetFinished.SaveMode = Variable.SaveModes.SaveModeOnlySave;
                        buttonSequenceEnabled.DefaultSaveData = true;
                        buttonSequenceEnabled.SaveMode = Variable.SaveModes.SaveModeOnlySave;
                        currentPositionIndex.DefaultSaveData = true;
                        currentPositionIndex.SaveMode = Variable.SaveModes.SaveModeOnlySave;
                        buttonAddEnabled.DefaultSaveData = true;
                        buttonAddEnabled.SaveMode = Variable.SaveModes.SaveModeOnlySave;
                        Fixed = true;
                    }

                    public TestModeT(TestModeT source) : base(source)
                    {
                        SetFields();
                    }

                    protected TestModeT(TestModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        positionSetFinished.AddExpression(@"!{CmmoBase.Plugin.Status.Motion.Moving}", calcFactory);
                        buttonSequenceEnabled.AddExpression(@"{Drives.Device.Status.TORNETORControlAndEnableOperation} & {CmmoBase.Device.Status.HomingValid} & ({Drives.Device.Status.Stop} | {CmmoBase.Runtime.TestMode.TestModeStarted})", calcFactory);
                    }

                    private void SetFields()
                    {
                        testModeData = (TestModeUserControlDataT)Members["TestModeData"];
                        currentPositionIndex = (IntVar)Members["CurrentPositionIndex"];
                        testModeStarted = (BoolVar)Members["TestModeStarted"];
                        buttonAddEnabled = (BoolVar)Members["ButtonAddEnabled"];
                        buttonSequenceEnabled = (BoolVar)Members["ButtonSequenceEnabled"];
                        positionSetFinished = (BoolVar)Members["PositionSetFinished"];
                    }

                    ITestModeUserControlDataT ITestModeT.TestModeData
                    {
                        get { return testModeData; }
                    }

                    IntVar ITestModeT.CurrentPositionIndex
                    {
                        get { return currentPositionIndex; }
                    }

                    BoolVar ITestModeT.TestModeStarted
                    {
                        get { return testModeStarted; }
                    }

                    BoolVar ITestModeT.ButtonAddEnabled
                    {
                        get { return buttonAddEnabled; }
                    }

                    BoolVar ITestModeT.ButtonSequenceEnabled
                    {
                        get { return buttonSequenceEnabled; }
                    }

                    BoolVar ITestModeT.PositionSetFinished
                    {
                        get { return positionSetFinished; }
                    }

                    TestModeT ITestModeT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// ist der Typ für: PermanentTrace
                /// </summary>
                public class PermanentTraceT : GenBaseComplexVar, IPermanentTraceT
                {
                    private DoubleVar i2TLevelMotor1;
                    private DoubleVar i2TLevelMotor2;

                    public PermanentTraceT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(i2TLevelMotor1 = new DoubleVar("I2TLevelMotor1"));
                        Add(i2TLevelMotor2 = new DoubleVar("I2TLevelMotor2"));
                        i2TLevelMotor1.DefaultSaveData = true;
                        i2TLevelMotor2.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public PermanentTraceT(PermanentTraceT source) : base(source)
                    {
                        SetFields();
                    }

                    protected PermanentTraceT(PermanentTraceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        i2TLevelMotor1 = (DoubleVar)Members["I2TLevelMotor1"];
                        i2TLevelMotor2 = (DoubleVar)Members["I2TLevelMotor2"];
                    }

                    DoubleVar IPermanentTraceT.I2TLevelMotor1
                    {
                        get { return i2TLevelMotor1; }
                    }

                    DoubleVar IPermanentTraceT.I2TLevelMotor2
                    {
                        get { return i2TLevelMotor2; }
                    }

                    PermanentTraceT IPermanentTraceT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// ist der Typ für: Configuration
                /// </summary>
                public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
                {
                    private BoolVar present;
                    private StringVar controllerDescription;
                    private StringVar motorDescription;
                    private StringVar excmTypeCode;
                    private StringVar controllerTypeCode;
                    private BoolVar deviceNameValid;

                    public ConfigurationT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(present = new BoolVar("Present"));
                        Add(controllerDescription = new StringVar("ControllerDescription"));
                        Add(motorDescription = new StringVar("MotorDescription"));
                        Add(excmTypeCode = new StringVar("ExcmTypeCode"));
                        Add(controllerTypeCode = new StringVar("ControllerTypeCode"));
                        Add(deviceNameValid = new BoolVar("DeviceNameValid"));
                        controllerDescription.DefaultSaveData = true;
                        present.DefaultSaveData = true;
                        controllerTypeCode.DefaultSaveData = true;
                        excmTypeCode.DefaultSaveData = true;
                        deviceNameValid.DefaultSaveData = true;
                        motorDescription.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public ConfigurationT(ConfigurationT source) : base(source)
                    {
                        SetFields();
                    }

                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        present.AddExpression(@"{CmmoBase.Data.Configuration.Motor.TypeID} != -1 & {CmmoBase.Data.Configuration.Axis.TypeID} != -1", calcFactory);
                    }

                    private void SetFields()
                    {
                        present = (BoolVar)Members["Present"];
                        controllerDescription = (StringVar)Members["ControllerDescription"];
                        motorDescription = (StringVar)Members["MotorDescription"];
                        excmTypeCode = (StringVar)Members["ExcmTypeCode"];
                        controllerTypeCode = (StringVar)Members["ControllerTypeCode"];
                        deviceNameValid = (BoolVar)Members["DeviceNameValid"];
                    }

                    /// <summary>
                    /// Die Variable Configuration.Present steht für die Erkennung einer Achse.
                    /// </summary>
                    BoolVar IConfigurationT.Present
                    {
                        get { return present; }
                    }

                    /// <summary>
                    /// Die Variable Configuration.ControllerDescription steht für den Typcode des Controllers.
                    /// </summary>
                    StringVar IConfigurationT.ControllerDescription
                    {
                        get { return controllerDescription; }
                    }

                    /// <summary>
                    /// Die Variable Configuration.MotorDescription steht für die Beschreibung des Motors.
                    /// </summary>
                    StringVar IConfigurationT.MotorDescription
                    {
                        get { return motorDescription; }
                    }

                    /// <summary>
                    /// Die Variable Configuration.ExcmTypeCode steht für den Typcode des Applikationsmoduls.
                    /// </summary>
                    StringVar IConfigurationT.ExcmTypeCode
                    {
                        get { return excmTypeCode; }
                    }

                    /// <summary>
                    /// Die Variable Configuration.ControllerTypeCode steht für den Typcode des Controllers.
                    /// </summary>
                    StringVar IConfigurationT.ControllerTypeCode
                    {
                        get { return controllerTypeCode; }
                    }
                }
            }
        }
    }
}
