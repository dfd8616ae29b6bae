/*
 * Declares typed access contracts for array-valued device data, and builds the runtime variable
 * group of the device as a named tree of variables. Each array interface exposes three things: an
 * indexer that returns the nested ItemT of its concrete container, GetVar to reach that container,
 * and GetCount for its size, while plain enumeration comes from the non-generic IEnumerable. The
 * RuntimeT constructor creates every child variable and registers it with base.Add under a string
 * name. The copy constructors let the base class copy the member collection and then call
 * SetFields, which looks each child up again by that same name. The names used in the constructor
 * and in SetFields, and the types in the casts, must therefore stay in step. The explicit
 * IRuntimeT properties simply hand out the cached fields.
 */
using System.Collections;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInInterface;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.Cmmo;
using Zallevia.TORNETOR.PlugInImplementation.Common;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.Common;
using Zallevia.Common.Service;
using Zallevia.Common.CommunicationChannel;
using Zallevia.Common.CommunicationProtocol.ZalleviaSignalService;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication.SvcRpc;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DriveCommunication;
using Zallevia.TORNETOR.PlugInBase.Drives.PositioningRecords;
using Zallevia.TORNETOR.PlugInBase.Drives.Jogging;
using Zallevia.TORNETOR.PlugInBase.Drives.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.ManualMoveOld;
using Zallevia.TORNETOR.PlugInBase.Drives.Measure;
using Zallevia.TORNETOR.PlugInBase.Drives.Pages;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.DriveImplementation;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.Operation;
using Zallevia.TORNETOR.PlugInBase.Drives.Oscilloscope;
using Zallevia.TORNETOR.PlugInBase.Drives.Restore;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.Download;
using Zallevia.TORNETOR.PlugInBase.Drives.AutomaticMove;
using ImplementationCode.Communications;
using ImplementationCode.Communications.FceFeps;
using ImplementationCode.Communications.Can;
using ImplementationCode.Communications.Tcp;
using ImplementationCode.Communications.SerialPort;
using ImplementationCode.Utilities;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Reset;

#pragma warning disable 1591

namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
  public partial class EXCMVarsT: DrivesVarsT, IEXCMVarsT
  {



    public partial class CmmoBaseT: GenBaseComplexVar, ICmmoBaseT
    {

      public partial class DeviceDataT: GenBaseComplexVar, IDeviceDataT
      {

        /// <summary>
        /// Every interface from here to the end of DeviceDataT has the same shape and differs only
        /// in the container type it names. An implementer returns elements of that container's
        /// ItemT by position and reports the element count, so callers can loop from 0 to
        /// GetCount() - 1 without knowing the container's internals.
        /// </summary>
        public interface ISystemPositionSollT: IEnumerable
        {
          /// <summary>
          /// Returns the element at a position as the concrete ItemT rather than object, so callers
          /// need no cast; the valid index range is whatever the container allows, from 0 up to
          /// GetCount() - 1.
          /// </summary>
          new  SystemPositionSollT.ItemT this[int index] {get;}
          /// <summary>
          /// Gives access to the concrete container behind the interface, for callers that need
          /// members the interface does not expose.
          /// </summary>
          SystemPositionSollT GetVar();
          /// <summary>
          /// Supplies the element count used to bound the indexer, since the non-generic
          /// IEnumerable offers no count of its own.
          /// </summary>
          int GetCount();
        }


        /// <summary>
        /// Same element-access contract as ISystemPositionSollT, bound to SystemRegelabwGeschwIstT.
        /// </summary>
        public interface ISystemRegelabwGeschwIstT: IEnumerable
        {
          new  SystemRegelabwGeschwIstT.ItemT this[int index] {get;}
          SystemRegelabwGeschwIstT GetVar();
          int GetCount();
        }


        public interface ISystemRegelabwStromIstT: IEnumerable
        {
          new  SystemRegelabwStromIstT.ItemT this[int index] {get;}
          SystemRegelabwStromIstT GetVar();
          int GetCount();
        }


        /// <summary>
        /// Same indexer/GetVar/GetCount contract, bound to SystemSchleppfehlerIstT and its ItemT.
        /// </summary>
        public interface ISystemSchleppfehlerIstT: IEnumerable
        {
          new  SystemSchleppfehlerIstT.ItemT this[int index] {get;}
          SystemSchleppfehlerIstT GetVar();
          int GetCount();
        }


        /// <summary>
        /// The two SystemSpeicherZugriff interfaces are declared separately, one per container
        /// type, so each indexer returns its own ItemT and the two are not interchangeable.
        /// </summary>
        public interface ISystemSpeicherZugriffAdrT: IEnumerable
        {
          new  SystemSpeicherZugriffAdrT.ItemT this[int index] {get;}
          SystemSpeicherZugriffAdrT GetVar();
          int GetCount();
        }


        public interface ISystemSpeicherZugriffDataT: IEnumerable
        {
          new  SystemSpeicherZugriffDataT.ItemT this[int index] {get;}
          SystemSpeicherZugriffDataT GetVar();
          int GetCount();
        }


        public interface ISystemStromIstStrangT: IEnumerable
        {
          new  SystemStromIstStrangT.ItemT this[int index] {get;}
          SystemStromIstStrangT GetVar();
          int GetCount();
        }


        public interface ISystemStromIstT: IEnumerable
        {
          new  SystemStromIstT.ItemT this[int index] {get;}
          SystemStromIstT GetVar();
          int GetCount();
        }


        public interface ISystemStromSollT: IEnumerable
        {
          new  SystemStromSollT.ItemT this[int index] {get;}
          SystemStromSollT GetVar();
          int GetCount();
        }


        /// <summary>
        /// The Verfahrsatz interfaces that follow all share the same contract, and each one is tied
        /// to its own container type. Adding another array means declaring one more interface in
        /// this shape with a matching container class.
        /// </summary>
        public interface IVerfahrsatzBeschlMaxT: IEnumerable
        {
          new  VerfahrsatzBeschlMaxT.ItemT this[int index] {get;}
          VerfahrsatzBeschlMaxT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzFolgeSatzNrT: IEnumerable
        {
          new  VerfahrsatzFolgeSatzNrT.ItemT this[int index] {get;}
          VerfahrsatzFolgeSatzNrT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzGeschwEndT: IEnumerable
        {
          new  VerfahrsatzGeschwEndT.ItemT this[int index] {get;}
          VerfahrsatzGeschwEndT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzGeschwMaxT: IEnumerable
        {
          new  VerfahrsatzGeschwMaxT.ItemT this[int index] {get;}
          VerfahrsatzGeschwMaxT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzKommentarT: IEnumerable
        {
          new  VerfahrsatzKommentarT.ItemT this[int index] {get;}
          VerfahrsatzKommentarT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzKraftMaxT: IEnumerable
        {
          new  VerfahrsatzKraftMaxT.ItemT this[int index] {get;}
          VerfahrsatzKraftMaxT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzMCWeiterschaltT: IEnumerable
        {
          new  VerfahrsatzMCWeiterschaltT.ItemT this[int index] {get;}
          VerfahrsatzMCWeiterschaltT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzMZusatzT: IEnumerable
        {
          new  VerfahrsatzMZusatzT.ItemT this[int index] {get;}
          VerfahrsatzMZusatzT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzMomentenVorstAnteilT: IEnumerable
        {
          new  VerfahrsatzMomentenVorstAnteilT.ItemT this[int index] {get;}
          VerfahrsatzMomentenVorstAnteilT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzPositionZielXT: IEnumerable
        {
          new  VerfahrsatzPositionZielXT.ItemT this[int index] {get;}
          VerfahrsatzPositionZielXT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzPositionZielYT: IEnumerable
        {
          new  VerfahrsatzPositionZielYT.ItemT this[int index] {get;}
          VerfahrsatzPositionZielYT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzRegelabwMaxT: IEnumerable
        {
          new  VerfahrsatzRegelabwMaxT.ItemT this[int index] {get;}
          VerfahrsatzRegelabwMaxT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzRuckBeschlMaxT: IEnumerable
        {
          new  VerfahrsatzRuckBeschlMaxT.ItemT this[int index] {get;}
          VerfahrsatzRuckBeschlMaxT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzRuckVerzMaxT: IEnumerable
        {
          new  VerfahrsatzRuckVerzMaxT.ItemT this[int index] {get;}
          VerfahrsatzRuckVerzMaxT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzSatzStartVerzT: IEnumerable
        {
          new  VerfahrsatzSatzStartVerzT.ItemT this[int index] {get;}
          VerfahrsatzSatzStartVerzT GetVar();
          int GetCount();
        }


        /// <summary>
        /// Same contract, bound to VerfahrsatzSatztypT; the indexer yields
        /// VerfahrsatzSatztypT.ItemT values.
        /// </summary>
        public interface IVerfahrsatzSatztypT: IEnumerable
        {
          new  VerfahrsatzSatztypT.ItemT this[int index] {get;}
          VerfahrsatzSatztypT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzStartbedingungT: IEnumerable
        {
          new  VerfahrsatzStartbedingungT.ItemT this[int index] {get;}
          VerfahrsatzStartbedingungT GetVar();
          int GetCount();
        }


        public interface IVerfahrsatzVerzMaxT: IEnumerable
        {
          new  VerfahrsatzVerzMaxT.ItemT this[int index] {get;}
          VerfahrsatzVerzMaxT GetVar();
          int GetCount();
        }


        /// <summary>
        /// Last array interface in DeviceDataT, following the same indexer/GetVar/GetCount pattern
        /// as the others.
        /// </summary>
        public interface IVerfahrsatzWeiterschaltBedT: IEnumerable
        {
          new  VerfahrsatzWeiterschaltBedT.ItemT this[int index] {get;}
          VerfahrsatzWeiterschaltBedT GetVar();
          int GetCount();
        }




      } // DeviceDataT

      public partial class RuntimeT: GenBaseComplexVar, IRuntimeT
      {

        /// <summary>
        /// Cached references to the children registered in Members. They are assigned either while
        /// the constructor adds each child or by SetFields in the copy constructors, and after that
        /// they point to the same objects that Members holds.
        /// </summary>
        private UIntVar statusWord;
        private UIntVar controlWord;
        private IntVar hardwareRelease;
        private IntVar deviceAccess;
        private ModeOfOperationT modeOfOperation;
        private UIntVar recordNumber;
        private UIntVar switchStatus;
        private UIntVar zustandBasisAusgaenge;
        private BoolVar torqueOff;
        private BoolVar externStop;
        private TypeConnectionTimeoutLimitedT connectionTimeout;
        private FHPPPlusTelegramT fHPPPlusTelegram;
        private Raw32T fHPPPlusMonitorDataRequest;
        private Raw32T fHPPPlusMonitorDataResponse;
        private BoolVar fHPPCCONReadable;
        private TraceStatesT traceState;
        private BrakeT brake;
        private StringVar forceTorque;
        private StringVar forceTorqueLowerCase;
        private StringVar forceTorquePlural;
        private StringVar axisSwitch;
        private BoolVar axisInputsResetRunning;
        private BusProtocolsT torneTorControlInterface;
        private BoolVar torneTorControlLock;
        private BoolVar cyclicTraceStarted;
        private PrintT print;
        private ConfigurationT configuration;
        private NetworkSettingsT networkSettings;
        private CanOpenSettingsT canOpenSettings;
        private ProfiNetSettingsT profiNetSettings;
        private IpConfigurationT ipConfiguration;
        private LimitsT limits;
        private MeasurementsT measurements;
        private RecordTableT recordTable;
        private TestModeT testMode;
        private PermanentTraceT permanentTrace;
        private FirmwareDownloadT firmwareDownload;

        /// <summary>
        /// Builds a fresh group. Complex children receive varFactory, while simple UIntVar, IntVar,
        /// BoolVar and StringVar children take only a name. The order of Add calls fixes the order
        /// in which children are registered.
        /// </summary>
        public RuntimeT(string name, VariantFactory varFactory): base(name)
        {
          // Marks the group itself for default saving and sets its save mode before any child is
          // added.
          DefaultSaveData = true;
          SaveMode = Variable.SaveModes.Default;

          // The string passed to each constructor is the key that SetFields later uses to find the
          // child in Members. Renaming one here without renaming it there makes copies fail to
          // rebind.
          base.Add(statusWord = new UIntVar("StatusWord"));
          base.Add(controlWord = new UIntVar("ControlWord"));
          base.Add(hardwareRelease = new IntVar("HardwareRelease"));
          base.Add(deviceAccess = new IntVar("DeviceAccess"));
          // Complex children are built with varFactory so they can create their own sub-variables;
          // which types those are depends on each child class.
          base.Add(modeOfOperation = new ModeOfOperationT("ModeOfOperation", varFactory));
          base.Add(recordNumber = new UIntVar("RecordNumber"));
          base.Add(switchStatus = new UIntVar("SwitchStatus"));
          base.Add(zustandBasisAusgaenge = new UIntVar("ZustandBasisAusgaenge"));
          base.Add(torqueOff = new BoolVar("TorqueOff"));
          base.Add(externStop = new BoolVar("ExternStop"));
          base.Add(connectionTimeout = new TypeConnectionTimeoutLimitedT("ConnectionTimeout", varFactory));
          base.Add(fHPPPlusTelegram = new FHPPPlusTelegramT("FHPPPlusTelegram", varFactory));
          base.Add(fHPPPlusMonitorDataRequest = new Raw32T("FHPPPlusMonitorDataRequest", varFactory));
          base.Add(fHPPPlusMonitorDataResponse = new Raw32T("FHPPPlusMonitorDataResponse", varFactory));
          base.Add(fHPPCCONReadable = new BoolVar("FHPPCCONReadable"));
          base.Add(traceState = new TraceStatesT("TraceState", varFactory));
          base.Add(brake = new BrakeT("Brake", varFactory));
          base.Add(forceTorque = new StringVar("ForceTorque"));
          base.Add(forceTorqueLowerCase = new StringVar("ForceTorqueLowerCase"));
          base.Add(forceTorquePlural = new StringVar("ForceTorquePlural"));
          base.Add(axisSwitch = new StringVar("AxisSwitch"));
          base.Add(axisInputsResetRunning = new BoolVar("AxisInputsResetRunning"));
          // The member key "TORNETORControlInterface" is spelled differently from the field name
          // torneTorControlInterface. The key at SetFields must match this string, not the field
          // name.
          base.Add(torneTorControlInterface = new BusProtocolsT("TORNETORControlInterface", varFactory));
          base.Add(torneTorControlLock = new BoolVar("TORNETORControlLock"));
          base.Add(cyclicTraceStarted = new BoolVar("CyclicTraceStarted"));
          base.Add(print = new PrintT("Print", varFactory));
          base.Add(configuration = new ConfigurationT("Configuration", varFactory));
          base.Add(networkSettings = new NetworkSettingsT("NetworkSettings", varFactory));
          base.Add(canOpenSettings = new CanOpenSettingsT("CanOpenSettings", varFactory));
          base.Add(profiNetSettings = new ProfiNetSettingsT("ProfiNetSettings", varFactory));
          base.Add(ipConfiguration = new IpConfigurationT("IpConfiguration", varFactory));
          base.Add(limits = new LimitsT("Limits", varFactory));
          base.Add(measurements = new MeasurementsT("Measurements", varFactory));
          base.Add(recordTable = new RecordTableT("RecordTable", varFactory));
          base.Add(testMode = new TestModeT("TestMode", varFactory));
          base.Add(permanentTrace = new PermanentTraceT("PermanentTrace", varFactory));
          base.Add(firmwareDownload = new FirmwareDownloadT("FirmwareDownload", varFactory));
          // Flags each of the 17 simple children for default saving, one by one. The complex
          // children such as ModeOfOperation, ConnectionTimeout or RecordTable are not flagged
          // here, so their setting comes from their own types. Since each line touches a different
          // child, the order of these assignments does not matter.
          cyclicTraceStarted.DefaultSaveData = true;
          torneTorControlLock.DefaultSaveData = true;
          axisInputsResetRunning.DefaultSaveData = true;
          axisSwitch.DefaultSaveData = true;
          forceTorquePlural.DefaultSaveData = true;
          forceTorqueLowerCase.DefaultSaveData = true;
          forceTorque.DefaultSaveData = true;
          fHPPCCONReadable.DefaultSaveData = true;
          externStop.DefaultSaveData = true;
          torqueOff.DefaultSaveData = true;
          zustandBasisAusgaenge.DefaultSaveData = true;
          switchStatus.DefaultSaveData = true;
          recordNumber.DefaultSaveData = true;
          deviceAccess.DefaultSaveData = true;
          hardwareRelease.DefaultSaveData = true;
          controlWord.DefaultSaveData = true;
          statusWord.DefaultSaveData = true;
          // Set only after every child has been added and flagged, so it comes last in the
          // constructor.
          Fixed = true;
        }

        /// <summary>
        /// Copy constructor. The base call copies the member collection, but it cannot assign this
        /// class's private fields, so without SetFields every field would stay null here even
        /// though Members is populated.
        /// </summary>
        public RuntimeT(RuntimeT source): base(source)
        {
          SetFields();
        }

        /// <summary>
        /// Variant used by derived or internal copy paths. It forwards beginInit and
        /// excludeExpressions unchanged to the base copy, and then rebinds the fields just as the
        /// public copy constructor does.
        /// </summary>
        protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions): 
          base(source, beginInit, excludeExpressions)
        {
          SetFields();
        }

        /// <summary>
        /// Adds no setup of its own; all initialisation with the calculator factory happens in the
        /// base class and in the children it reaches.
        /// </summary>
        protected override void DoInit(CalculatorFactory calcFactory)
        {
          base.DoInit(calcFactory);

        }

        /// <summary>
        /// Rebinds every cached field to the child stored under the same key in the copied Members
        /// collection. Each cast throws InvalidCastException if the stored child is of a different
        /// type than the field, so a type change in the constructor needs the matching change here.
        /// </summary>
        private void SetFields()
        {
          statusWord = (UIntVar)Members["StatusWord"];
          controlWord = (UIntVar)Members["ControlWord"];
          hardwareRelease = (IntVar)Members["HardwareRelease"];
          deviceAccess = (IntVar)Members["DeviceAccess"];
          modeOfOperation = (ModeOfOperationT)Members["ModeOfOperation"];
          recordNumber = (UIntVar)Members["RecordNumber"];
          switchStatus = (UIntVar)Members["SwitchStatus"];
          zustandBasisAusgaenge = (UIntVar)Members["ZustandBasisAusgaenge"];
          torqueOff = (BoolVar)Members["TorqueOff"];
          externStop = (BoolVar)Members["ExternStop"];
          connectionTimeout = (TypeConnectionTimeoutLimitedT)Members["ConnectionTimeout"];
          fHPPPlusTelegram = (FHPPPlusTelegramT)Members["FHPPPlusTelegram"];
          fHPPPlusMonitorDataRequest = (Raw32T)Members["FHPPPlusMonitorDataRequest"];
          fHPPPlusMonitorDataResponse = (Raw32T)Members["FHPPPlusMonitorDataResponse"];
          fHPPCCONReadable = (BoolVar)Members["FHPPCCONReadable"];
          traceState = (TraceStatesT)Members["TraceState"];
          brake = (BrakeT)Members["Brake"];
          forceTorque = (StringVar)Members["ForceTorque"];
          forceTorqueLowerCase = (StringVar)Members["ForceTorqueLowerCase"];
          forceTorquePlural = (StringVar)Members["ForceTorquePlural"];
          axisSwitch = (StringVar)Members["AxisSwitch"];
          axisInputsResetRunning = (BoolVar)Members["AxisInputsResetRunning"];
          // Uses the "TORNETORControlInterface" key from the constructor, not the field name.
          torneTorControlInterface = (BusProtocolsT)Members["TORNETORControlInterface"];
          torneTorControlLock = (BoolVar)Members["TORNETORControlLock"];
          cyclicTraceStarted = (BoolVar)Members["CyclicTraceStarted"];
          print = (PrintT)Members["Print"];
          configuration = (ConfigurationT)Members["Configuration"];
          networkSettings = (NetworkSettingsT)Members["NetworkSettings"];
          canOpenSettings = (CanOpenSettingsT)Members["CanOpenSettings"];
          profiNetSettings = (ProfiNetSettingsT)Members["ProfiNetSettings"];
          ipConfiguration = (IpConfigurationT)Members["IpConfiguration"];
          limits = (LimitsT)Members["Limits"];
          measurements = (MeasurementsT)Members["Measurements"];
          recordTable = (RecordTableT)Members["RecordTable"];
          testMode = (TestModeT)Members["TestMode"];
          permanentTrace = (PermanentTraceT)Members["PermanentTrace"];
          firmwareDownload = (FirmwareDownloadT)Members["FirmwareDownload"];
        }

        // IRuntimeT implementation
        UIntVar IRuntimeT.StatusWord {get {return statusWord;}}
        /// <summary>
        /// Explicit implementations, so these accessors are reachable only through an IRuntimeT
        /// reference. Each one returns the cached field, so on a copy it yields the copy's own
        /// child rather than the source's.
        /// </summary>
        UIntVar IRuntimeT.ControlWord {get {return controlWord;}}
        IntVar IRuntimeT.HardwareRelease {get {return hardwareRelease;}}
        IntVar IRuntimeT.DeviceAccess {get {return deviceAccess;}}
        ModeOfOperationT IRuntimeT.ModeOfOperation {get {return modeOfOperation;}}
        UIntVar IRuntimeT.RecordNumber {get {return recordNumber;}}
        UIntVar IRuntimeT.SwitchStatus {get {return switchStatus;}}
        UIntVar IRuntimeT.ZustandBasisAusgaenge {get {return zustandBasisAusgaenge;}}
        BoolVar IRuntimeT.TorqueOff {get {return torqueOff;}}
        BoolVar IRuntimeT.ExternStop {get {return externStop;}}
        /// <summary>
        /// Exposes the concrete TypeConnectionTimeoutLimitedT child directly, with no interface
        /// wrapper.
        /// </summary>
        TypeConnectionTimeoutLimitedT IRuntimeT.ConnectionTimeout {get {return connectionTimeout;}}
        /// <summary>
        /// The field is of type FHPPPlusTelegramT but is returned as
        /// CmmoBaseT.RuntimeT.IFHPPPlusTelegramT. This compiles only because the concrete type
        /// implements that interface.
        /// </summary>
        CmmoBaseT.RuntimeT.IFHPPPlusTelegramT IRuntimeT.FHPPPlusTelegram {get {return fHPPPlusTelegram;}}
        /// <summary>
        /// Returns the request and response Raw32T children through IRaw32T, so callers see only
        /// the interface surface of the 32-bit raw values.
        /// </summary>
        IRaw32T IRuntimeT.FHPPPlusMonitorDataRequest {get {return fHPPPlusMonitorDataRequest;}}
        IRaw32T IRuntimeT.FHPPPlusMonitorDataResponse {get {return fHPPPlusMonitorDataResponse;}}
        /// <summary>
        /// Returns the simple flag child itself rather than its value, so callers read or write it
        /// through the BoolVar API.
        /// </summary>
        BoolVar IRuntimeT.FHPPCCONReadable {get {return fHPPCCONReadable;}}
      } // RuntimeT

    } // CmmoBaseT

  } // EXCMVarsT

} // Zallevia.TORNETOR.PlugInImplementation.Excm
