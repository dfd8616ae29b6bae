/*
 * Defines the runtime branch of the CmmoBase variable tree and its nested test-mode group. Each
 * group is a named composite of scalar values, protocol settings and nested complex groups. A
 * group is built in one of two ways. The name-and-factory constructor creates every member,
 * registers it with Add under a string name and keeps a typed field for it. The copy constructors
 * leave member duplication to the base class and then rebind the fields by looking each name up in
 * Members, and the explicit interface properties hand out those fields; test-mode flags get
 * computed expressions in DoInit, attached with the supplied calculator factory.
 */
using System.Diagnostics.CodeAnalysis;

using Zallevia.Common;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.UI;
using Zallevia.EditorSDK.Scope;
using Zallevia.TORNETOR.PlugInBase.ThrowAssert;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.DataCapture;
using Zallevia.TORNETOR.PlugInBase.Drives.Helper;
using Zallevia.TORNETOR.PlugInBase.Resources;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {
        #region CmmoBase data
        
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class RuntimeT : GenBaseComplexVar, CmmoBaseT.IRuntimeT
            {
                /// <summary>
                /// Builds the runtime group from scratch: each member is created under a literal
                /// name, stored in its field and registered with Add. The same literal is later the
                /// key SetFields uses, so a name changed here but not there breaks the copy
                /// constructors. The factory is passed on only to the complex members, which build
                /// their own subtrees from it.
                /// </summary>
                public RuntimeT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // The group itself is marked for default saving and given the default save
                    // mode, which is the enum member with underlying value zero; scalar members
                    // get their own DefaultSaveData flag further down.
                    DefaultSaveData = true;
                    SaveMode = default(Variable.SaveModes);
                    Add(statusWord = new UIntVar("StatusWord"));
                    Add(controlWord = new UIntVar("ControlWord"));
                    Add(hardwareRelease = new UIntVar("HardwareRelease"));
                    Add(deviceAccess = new IntVar("DeviceAccess"));
                    Add(modeOfOperation = new ModeOfOperationT("ModeOfOperation", varFactory));
                    Add(recordNumber = new UIntVar("RecordNumber"));
                    Add(switchStatus = new UIntVar("SwitchStatus"));
                    Add(stoStatus = new BoolVar("StoStatus"));
                    Add(feldbusProzAktiv = new UIntVar("FeldbusProzAktiv"));
                    Add(fHPPPlusTelegram = new FHPPPlusTelegramT("FHPPPlusTelegram", varFactory));
                    Add(fHPPPlusMonitorDataRequest = new Raw32T("FHPPPlusMonitorDataRequest", varFactory));
                    Add(fHPPPlusMonitorDataResponse = new Raw32T("FHPPPlusMonitorDataResponse", varFactory));
                    Add(fHPPCCONReadable = new BoolVar("FHPPCCONReadable"));
                    Add(traceState = new TraceStatesT("TraceState", varFactory));
                    Add(brake = new BrakeT("Brake", varFactory));
                    Add(dOUT2 = new StringVar("DOUT2"));
                    Add(forceTorque = new StringVar("ForceTorque"));
                    Add(forceTorqueInitial = new StringVar("ForceTorqueInitial"));
                    Add(forceTorqueLowerCase = new StringVar("ForceTorqueLowerCase"));
                    Add(forceTorquePlural = new StringVar("ForceTorquePlural"));
                    Add(axisSwitch = new StringVar("AxisSwitch"));
                    Add(axisInputsResetRunning = new BoolVar("AxisInputsResetRunning"));
                    // The member name is spelled "TORNETORControlInterface" while the field is
                    // torneTorControlInterface; SetFields looks it up by exactly this spelling, so
                    // the two strings must stay identical.
                    Add(torneTorControlInterface = new BusProtocolsT("TORNETORControlInterface", varFactory));
                    Add(torneTorControlLock = new BoolVar("TORNETORControlLock"));
                    Add(cyclicTraceStarted = new BoolVar("CyclicTraceStarted"));
                    Add(newConnectionInvalid = new BoolVar("NewConnectionInvalid"));
                    Add(flyingMeasureModeImmediatelyActive = new BoolVar("FlyingMeasureModeImmediatelyActive"));
                    Add(print = new PrintT("Print", varFactory));
                    Add(configuration = new ConfigurationT("Configuration", varFactory));
                    Add(canOpenSettings = new CanOpenSettingsT("CanOpenSettings", varFactory));
                    Add(fhppSettings = new FhppSettingsT("FhppSettings", varFactory));
                    Add(etherCATSettings = new EtherCATSettingsT("EtherCATSettings", varFactory));
                    Add(profiNetSettings = new ProfiNetSettingsT("ProfiNetSettings", varFactory));
                    Add(ethernetIpSettings = new EthernetIpSettingsT("EthernetIpSettings", varFactory));
                    Add(ipConfiguration = new IpConfigurationT("IpConfiguration", varFactory));
                    Add(limits = new LimitsT("Limits", varFactory));
                    Add(measurements = new MeasurementsT("Measurements", varFactory));
                    Add(recordTable = new RecordTableT("RecordTable", varFactory));
                    Add(testMode = new TestModeT("TestMode", varFactory));
                    Add(permanentTrace = new PermanentTraceT("PermanentTrace", varFactory));
                    Add(firmwareDownload = new FirmwareDownloadT("FirmwareDownload", varFactory));
                    // The order of these assignments does not matter. Only the scalar members are
                    // flagged here, and ModeOfOperation, TORNETORControlInterface, the Raw32 pair and
                    // the complex members are not touched.
                    controlWord.DefaultSaveData = true;
                    dOUT2.DefaultSaveData = true;
                    axisSwitch.DefaultSaveData = true;
                    feldbusProzAktiv.DefaultSaveData = true;
                    forceTorque.DefaultSaveData = true;
                    cyclicTraceStarted.DefaultSaveData = true;
                    hardwareRelease.DefaultSaveData = true;
                    recordNumber.DefaultSaveData = true;
                    axisInputsResetRunning.DefaultSaveData = true;
                    flyingMeasureModeImmediatelyActive.DefaultSaveData = true;
                    deviceAccess.DefaultSaveData = true;
                    stoStatus.DefaultSaveData = true;
                    newConnectionInvalid.DefaultSaveData = true;
                    torneTorControlLock.DefaultSaveData = true;
                    statusWord.DefaultSaveData = true;
                    forceTorquePlural.DefaultSaveData = true;
                    fHPPCCONReadable.DefaultSaveData = true;
                    switchStatus.DefaultSaveData = true;
                    forceTorqueLowerCase.DefaultSaveData = true;
                    forceTorqueInitial.DefaultSaveData = true;
                    // Fixed is set only after every Add and every save flag, making it the last
                    // step of construction, so new members belong above it to keep that order.
                    Fixed = true;
                }

                /// <summary>
                /// The base constructor receives the source, and SetFields then relies on Members
                /// of this new instance holding entries under the same names; without that call
                /// every typed field stays null and so does every interface property.
                /// </summary>
                public RuntimeT(RuntimeT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Same rebinding as the public copy constructor; beginInit and excludeExpressions
                /// are only passed through, so their effect is decided by the base class.
                /// </summary>
                protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Adds nothing beyond the base initialisation; unlike TestModeT, this group
                /// attaches no expressions of its own.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Rebinds every field by the name used in the name-and-factory constructor and
                /// casts it to the type created there. A member of another type under one of these
                /// names makes the cast throw, so the two lists must stay in step one for one.
                /// </summary>
                private void SetFields()
                {
                    statusWord = (UIntVar)Members["StatusWord"];
                    controlWord = (UIntVar)Members["ControlWord"];
                    hardwareRelease = (UIntVar)Members["HardwareRelease"];
                    deviceAccess = (IntVar)Members["DeviceAccess"];
                    modeOfOperation = (ModeOfOperationT)Members["ModeOfOperation"];
                    recordNumber = (UIntVar)Members["RecordNumber"];
                    switchStatus = (UIntVar)Members["SwitchStatus"];
                    stoStatus = (BoolVar)Members["StoStatus"];
                    feldbusProzAktiv = (UIntVar)Members["FeldbusProzAktiv"];
                    fHPPPlusTelegram = (FHPPPlusTelegramT)Members["FHPPPlusTelegram"];
                    fHPPPlusMonitorDataRequest = (Raw32T)Members["FHPPPlusMonitorDataRequest"];
                    fHPPPlusMonitorDataResponse = (Raw32T)Members["FHPPPlusMonitorDataResponse"];
                    fHPPCCONReadable = (BoolVar)Members["FHPPCCONReadable"];
                    traceState = (TraceStatesT)Members["TraceState"];
                    brake = (BrakeT)Members["Brake"];
                    dOUT2 = (StringVar)Members["DOUT2"];
                    forceTorque = (StringVar)Members["ForceTorque"];
                    forceTorqueInitial = (StringVar)Members["ForceTorqueInitial"];
                    forceTorqueLowerCase = (StringVar)Members["ForceTorqueLowerCase"];
                    forceTorquePlural = (StringVar)Members["ForceTorquePlural"];
                    axisSwitch = (StringVar)Members["AxisSwitch"];
                    axisInputsResetRunning = (BoolVar)Members["AxisInputsResetRunning"];
                    torneTorControlInterface = (BusProtocolsT)Members["TORNETORControlInterface"];
                    torneTorControlLock = (BoolVar)Members["TORNETORControlLock"];
                    cyclicTraceStarted = (BoolVar)Members["CyclicTraceStarted"];
                    newConnectionInvalid = (BoolVar)Members["NewConnectionInvalid"];
                    flyingMeasureModeImmediatelyActive = (BoolVar)Members["FlyingMeasureModeImmediatelyActive"];
                    print = (PrintT)Members["Print"];
                    configuration = (ConfigurationT)Members["Configuration"];
                    canOpenSettings = (CanOpenSettingsT)Members["CanOpenSettings"];
                    fhppSettings = (FhppSettingsT)Members["FhppSettings"];
                    etherCATSettings = (EtherCATSettingsT)Members["EtherCATSettings"];
                    profiNetSettings = (ProfiNetSettingsT)Members["ProfiNetSettings"];
                    ethernetIpSettings = (EthernetIpSettingsT)Members["EthernetIpSettings"];
                    ipConfiguration = (IpConfigurationT)Members["IpConfiguration"];
                    limits = (LimitsT)Members["Limits"];
                    measurements = (MeasurementsT)Members["Measurements"];
                    recordTable = (RecordTableT)Members["RecordTable"];
                    testMode = (TestModeT)Members["TestMode"];
                    permanentTrace = (PermanentTraceT)Members["PermanentTrace"];
                    firmwareDownload = (FirmwareDownloadT)Members["FirmwareDownload"];
                }

                #region IRuntimeT implementation

                /// <summary>
                /// Explicit implementations, reachable only through IRuntimeT; each returns the
                /// same object held in the field that a constructor bound.
                /// </summary>
                UIntVar CmmoBaseT.IRuntimeT.StatusWord { get { return statusWord; } }
                UIntVar CmmoBaseT.IRuntimeT.ControlWord { get { return controlWord; } }
                UIntVar CmmoBaseT.IRuntimeT.HardwareRelease { get { return hardwareRelease; } }
                IntVar CmmoBaseT.IRuntimeT.DeviceAccess { get { return deviceAccess; } }
                ModeOfOperationT CmmoBaseT.IRuntimeT.ModeOfOperation { get { return modeOfOperation; } }
                UIntVar CmmoBaseT.IRuntimeT.RecordNumber { get { return recordNumber; } }
                UIntVar CmmoBaseT.IRuntimeT.SwitchStatus { get { return switchStatus; } }
                BoolVar CmmoBaseT.IRuntimeT.StoStatus { get { return stoStatus; } }
                UIntVar CmmoBaseT.IRuntimeT.FeldbusProzAktiv { get { return feldbusProzAktiv; } }
                /// <summary>
                /// Complex members are handed out through their interfaces. Scalars and the
                /// ModeOfOperation, TraceState and TORNETORControlInterface members keep their
                /// concrete types.
                /// </summary>
                IFHPPPlusTelegramT CmmoBaseT.IRuntimeT.FHPPPlusTelegram { get { return fHPPPlusTelegram; } }
                IRaw32T CmmoBaseT.IRuntimeT.FHPPPlusMonitorDataRequest { get { return fHPPPlusMonitorDataRequest; } }
                IRaw32T CmmoBaseT.IRuntimeT.FHPPPlusMonitorDataResponse { get { return fHPPPlusMonitorDataResponse; } }
                BoolVar CmmoBaseT.IRuntimeT.FHPPCCONReadable { get { return fHPPCCONReadable; } }
                TraceStatesT CmmoBaseT.IRuntimeT.TraceState { get { return traceState; } }
                IBrakeT CmmoBaseT.IRuntimeT.Brake { get { return brake; } }
                StringVar CmmoBaseT.IRuntimeT.DOUT2 { get { return dOUT2; } }
                StringVar CmmoBaseT.IRuntimeT.ForceTorque { get { return forceTorque; } }
                StringVar CmmoBaseT.IRuntimeT.ForceTorqueInitial { get { return forceTorqueInitial; } }
                StringVar CmmoBaseT.IRuntimeT.ForceTorqueLowerCase { get { return forceTorqueLowerCase; } }
                StringVar CmmoBaseT.IRuntimeT.ForceTorquePlural { get { return forceTorquePlural; } }
                StringVar CmmoBaseT.IRuntimeT.AxisSwitch { get { return axisSwitch; } }
                BoolVar CmmoBaseT.IRuntimeT.AxisInputsResetRunning { get { return axisInputsResetRunning; } }
                BusProtocolsT CmmoBaseT.IRuntimeT.TORNETORControlInterface { get { return torneTorControlInterface; } }
                BoolVar CmmoBaseT.IRuntimeT.TORNETORControlLock { get { return torneTorControlLock; } }
                BoolVar CmmoBaseT.IRuntimeT.CyclicTraceStarted { get { return cyclicTraceStarted; } }
                BoolVar CmmoBaseT.IRuntimeT.NewConnectionInvalid { get { return newConnectionInvalid; } }
                BoolVar CmmoBaseT.IRuntimeT.FlyingMeasureModeImmediatelyActive { get { return flyingMeasureModeImmediatelyActive; } }
                IPrintT CmmoBaseT.IRuntimeT.Print { get { return print; } }
                IConfigurationT CmmoBaseT.IRuntimeT.Configuration { get { return configuration; } }
                ICanOpenSettingsT CmmoBaseT.IRuntimeT.CanOpenSettings { get { return canOpenSettings; } }
                IFhppSettingsT CmmoBaseT.IRuntimeT.FhppSettings { get { return fhppSettings; } }
                IEtherCATSettingsT CmmoBaseT.IRuntimeT.EtherCATSettings { get { return etherCATSettings; } }
                IProfiNetSettingsT CmmoBaseT.IRuntimeT.ProfiNetSettings { get { return profiNetSettings; } }
                IEthernetIpSettingsT CmmoBaseT.IRuntimeT.EthernetIpSettings { get { return ethernetIpSettings; } }
                IIpConfigurationT CmmoBaseT.IRuntimeT.IpConfiguration { get { return ipConfiguration; } }
                ILimitsT CmmoBaseT.IRuntimeT.Limits { get { return limits; } }
                IMeasurementsT CmmoBaseT.IRuntimeT.Measurements { get { return measurements; } }
                IRecordTableT CmmoBaseT.IRuntimeT.RecordTable { get { return recordTable; } }
                ITestModeT CmmoBaseT.IRuntimeT.TestMode { get { return testMode; } }
                IPermanentTraceT CmmoBaseT.IRuntimeT.PermanentTrace { get { return permanentTrace; } }
                IFirmwareDownloadT CmmoBaseT.IRuntimeT.FirmwareDownload { get { return firmwareDownload; } }
                /// <summary>
                /// Gives a caller holding only the interface the concrete RuntimeT itself.
                /// </summary>
                RuntimeT CmmoBaseT.IRuntimeT.GetVar() { return this; }

                #endregion

                /// <summary>
                /// Test-mode group under Runtime: an index, four boolean flags and a
                /// TestModeUserControlDataT. It is wired like RuntimeT, with a name-and-factory
                /// constructor, copy constructors that rebind through SetFields, and DoInit
                /// expressions for two of the flags.
                /// </summary>
                public class TestModeT : GenBaseComplexVar, RuntimeT.ITestModeT
                {
                    /// <summary>
                    /// This type is the one nested in DrivesVarsT, the base class of EMCAVarsT.
                    /// </summary>
                    private Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.TestModeUserControlDataT testModeData;
                    private Zallevia.EditorSDK.Data.IntVar currentPositionIndex;
                    private Zallevia.EditorSDK.Data.BoolVar testModeStarted;
                    private Zallevia.EditorSDK.Data.BoolVar buttonAddEnabled;
                    private Zallevia.EditorSDK.Data.BoolVar buttonSequenceEnabled;
                    private Zallevia.EditorSDK.Data.BoolVar positionSetFinished;

                    /// <summary>
                    /// Creates the six members under literal names that SetFields and the DoInit
                    /// expression paths reuse. The path {CmmoBase.Runtime.TestMode.TestModeStarted}
                    /// names this group and its flag by these strings, so renaming TestMode or
                    /// TestModeStarted means editing that expression too.
                    /// </summary>
                    public TestModeT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(testModeData = new Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.TestModeUserControlDataT("TestModeData", varFactory));
                        Add(currentPositionIndex = new IntVar("CurrentPositionIndex"));
                        Add(testModeStarted = new BoolVar("TestModeStarted"));
                        Add(buttonAddEnabled = new BoolVar("ButtonAddEnabled"));
                        Add(buttonSequenceEnabled = new BoolVar("ButtonSequenceEnabled"));
                        Add(positionSetFinished = new BoolVar("PositionSetFinished"));
                        // Each of the five scalar members gets default saving and the zero-valued
                        // save mode; TestModeData is left with whatever its own constructor sets.
                        buttonAddEnabled.DefaultSaveData = true;
                        buttonAddEnabled.SaveMode = default(Variable.SaveModes);
                        currentPositionIndex.DefaultSaveData = true;
                        currentPositionIndex.SaveMode = default(Variable.SaveModes);
                        testModeStarted.DefaultSaveData = true;
                        testModeStarted.SaveMode = default(Variable.SaveModes);
                        buttonSequenceEnabled.DefaultSaveData = true;
                        buttonSequenceEnabled.SaveMode = default(Variable.SaveModes);
                        positionSetFinished.DefaultSaveData = true;
                        positionSetFinished.SaveMode = default(Variable.SaveModes);
                        Fixed = true;
                    }

                    /// <summary>
                    /// As in RuntimeT, this depends on the base filling Members under the
                    /// constructor's names; SetFields then restores the six typed fields, which
                    /// would otherwise stay null.
                    /// </summary>
                    public TestModeT(TestModeT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Passes beginInit and excludeExpressions unchanged to the base and rebinds
                    /// the fields the same way.
                    /// </summary>
                    protected TestModeT(TestModeT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Expressions are attached here, after base.DoInit, with the calculator
                    /// factory passed to this step, which the constructors never receive.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                        // The sequence button is enabled only while the device is in TORNETOR control
                        // with operation enabled and homing is valid, and then only if the drive
                        // is stopped or a test run is already started. The TestModeStarted term
                        // keeps the button usable during a run, while the drive is no longer
                        // stopped.
                        buttonSequenceEnabled.AddExpression("{Drives.Device.Status.TORNETORControlAndEnableOperation} & {CmmoBase.Device.Status.HomingValid} & ({Drives.Device.Status.Stop} | {CmmoBase.Runtime.TestMode.TestModeStarted})", calcFactory);
                        // Plain negation of the plug-in Moving status: Moving true gives false and
                        // Moving false gives true, so the flag follows every change of Moving.
                        positionSetFinished.AddExpression("!{CmmoBase.Plugin.Status.Motion.Moving}", calcFactory);
                    }

                    /// <summary>
                    /// Looks each of the six members up by its constructor name and casts it to the
                    /// type created there, so names and types here must match the constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        testModeData = (Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.TestModeUserControlDataT)Members["TestModeData"];
                        currentPositionIndex = (IntVar)Members["CurrentPositionIndex"];
                        testModeStarted = (BoolVar)Members["TestModeStarted"];
                        buttonAddEnabled = (BoolVar)Members["ButtonAddEnabled"];
                        buttonSequenceEnabled = (BoolVar)Members["ButtonSequenceEnabled"];
                        positionSetFinished = (BoolVar)Members["PositionSetFinished"];
                    }

                    #region ITestModeT implementation

                    /// <summary>
                    /// Explicit interface members; TestModeData is exposed through its interface
                    /// while the index and flags keep their concrete SDK types.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.ITestModeUserControlDataT RuntimeT.ITestModeT.TestModeData { get { return testModeData; } }
                    Zallevia.EditorSDK.Data.IntVar RuntimeT.ITestModeT.CurrentPositionIndex { get { return currentPositionIndex; } }
                    BoolVar RuntimeT.ITestModeT.TestModeStarted { get { return testModeStarted; } }
                    BoolVar RuntimeT.ITestModeT.ButtonAddEnabled { get { return buttonAddEnabled; } }
                    BoolVar RuntimeT.ITestModeT.ButtonSequenceEnabled { get { return buttonSequenceEnabled; } }
                    BoolVar RuntimeT.ITestModeT.PositionSetFinished { get { return positionSetFinished; } }
                    /// <summary>
                    /// Returns this same TestModeT instance to callers holding only ITestModeT.
                    /// </summary>
                    RuntimeT.TestModeT RuntimeT.ITestModeT.GetVar() { return this; }

                    #endregion
                }
            }
        }
        #endregion
    }
}
