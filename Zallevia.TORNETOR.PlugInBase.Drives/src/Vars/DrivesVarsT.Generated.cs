// The Drives variable tree in the form of the generated variable sets (typed interfaces over the members of complex
// variables). The drive plug-ins read and set these variables.
using System.Collections;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public partial class DrivesVarsT : VariableCollection, IDrivesVarsT
    {
        public interface IDrivesT
        {
            DrivesVarsT.DrivesT.IDeviceT Device { get; }
            DrivesVarsT.DrivesT.IFHPPMonitorT FHPPMonitor { get; }
            DrivesVarsT.DrivesT.IFHPPPlusEditorT FHPPPlusEditor { get; }
            DrivesVarsT.DrivesT.IFHPPPlusMonitorT FHPPPlusMonitor { get; }
            DrivesVarsT.DrivesT.IPluginT Plugin { get; }
            IntVar PositionTableDetailsDisplayIndex { get; }
            DrivesVarsT.DrivesT.IMultiDeviceT MultiDevice { get; }
            DrivesVarsT.DrivesT.IMultiPluginT MultiPlugin { get; }
            DrivesT GetVar();
        }

        public interface IFHPPPlusMessageT
        {
            DrivesVarsT.FHPPPlusMessageT.IFHPPObjectsT FHPPObjects { get; }
            BoolVar ParameterChannelUsed { get; }
            FHPPPlusMessageT GetVar();
        }

        public interface IFHPPPlusMonitorMessageT
        {
            DrivesVarsT.FHPPPlusMonitorMessageT.IFHPPObjectsT FHPPObjects { get; }
            /// <summary>Per object: whether it is in the telegram (the monitor decodes only those).</summary>
            DrivesVarsT.FHPPPlusMonitorMessageT.IActiveStatesT ActiveStates { get; }
            /// <summary>Per object: its value decoded from the monitor data.</summary>
            DrivesVarsT.FHPPPlusMonitorMessageT.IValuesT Values { get; }
            FHPPPlusMonitorMessageT GetVar();
        }

        public interface IFHPPObjectT
        {
            IntVar Index { get; }
            IntVar PNU { get; }
            FHPPObjectT GetVar();
        }

        public partial class DrivesT : GenBaseComplexVar, DrivesVarsT.IDrivesT
        {
            public interface IDeviceT
            {
                DrivesVarsT.DrivesT.DeviceT.IDataT Data { get; }
                DrivesVarsT.DrivesT.DeviceT.IStatusT Status { get; }
                DeviceT GetVar();
            }

            public interface IFHPPMonitorT
            {
                BoolVar Enabled { get; }
                FHPPMonitorT GetVar();
            }

            public interface IFHPPPlusEditorT
            {
                BoolVar ParameterChannelUsed { get; }
                DrivesVarsT.IFHPPPlusMessageT Request { get; }
                DrivesVarsT.IFHPPPlusMessageT Response { get; }
                FHPPPlusEditorT GetVar();
            }

            public interface IFHPPPlusMonitorT
            {
                DrivesVarsT.IFHPPPlusMonitorMessageT Request { get; }
                DrivesVarsT.IFHPPPlusMonitorMessageT Response { get; }
                FHPPPlusMonitorT GetVar();
            }

            public interface IPluginT
            {
                DrivesVarsT.DrivesT.PluginT.IConfigurationT Configuration { get; }
                DrivesVarsT.DrivesT.PluginT.IDataT Data { get; }
                DrivesVarsT.DrivesT.PluginT.IStatusT Status { get; }
                PluginT GetVar();
            }

            private DeviceT device;
            private FHPPMonitorT fHPPMonitor;
            private FHPPPlusEditorT fHPPPlusEditor;
            private FHPPPlusMonitorT fHPPPlusMonitor;
            private PluginT plugin;

            private IntVar positionTableDetailsDisplayIndex;

            private MultiDeviceT multiDevice;

            private MultiPluginT multiPlugin;

            public DrivesT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(device = new DeviceT("Device", varFactory));
                Add(fHPPMonitor = new FHPPMonitorT("FHPPMonitor", varFactory));
                Add(fHPPPlusEditor = new FHPPPlusEditorT("FHPPPlusEditor", varFactory));
                Add(fHPPPlusMonitor = new FHPPPlusMonitorT("FHPPPlusMonitor", varFactory));
                Add(plugin = new PluginT("Plugin", varFactory));
                Add(positionTableDetailsDisplayIndex = new IntVar("PositionTableDetailsDisplayIndex"));
                positionTableDetailsDisplayIndex.DefaultSaveData = true;
                Add(multiDevice = new MultiDeviceT("MultiDevice", varFactory));
                Add(multiPlugin = new MultiPluginT("MultiPlugin", varFactory));
                Fixed = true;
            }

            public DrivesT(DrivesT source)
                : base(source)
            {
                SetFields();
            }

            protected DrivesT(DrivesT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                device = (DeviceT)Members["Device"];
                fHPPMonitor = (FHPPMonitorT)Members["FHPPMonitor"];
                fHPPPlusEditor = (FHPPPlusEditorT)Members["FHPPPlusEditor"];
                fHPPPlusMonitor = (FHPPPlusMonitorT)Members["FHPPPlusMonitor"];
                plugin = (PluginT)Members["Plugin"];
                positionTableDetailsDisplayIndex = (IntVar)Members["PositionTableDetailsDisplayIndex"];
                multiDevice = (MultiDeviceT)Members["MultiDevice"];
                multiPlugin = (MultiPluginT)Members["MultiPlugin"];
            }

            DrivesVarsT.DrivesT.IDeviceT DrivesVarsT.IDrivesT.Device
            {
                get { return device; }
            }

            DrivesVarsT.DrivesT.IFHPPMonitorT DrivesVarsT.IDrivesT.FHPPMonitor
            {
                get { return fHPPMonitor; }
            }

            DrivesVarsT.DrivesT.IFHPPPlusEditorT DrivesVarsT.IDrivesT.FHPPPlusEditor
            {
                get { return fHPPPlusEditor; }
            }

            DrivesVarsT.DrivesT.IFHPPPlusMonitorT DrivesVarsT.IDrivesT.FHPPPlusMonitor
            {
                get { return fHPPPlusMonitor; }
            }

            DrivesVarsT.DrivesT.IPluginT DrivesVarsT.IDrivesT.Plugin
            {
                get { return plugin; }
            }

            IntVar DrivesVarsT.IDrivesT.PositionTableDetailsDisplayIndex
            {
                get { return positionTableDetailsDisplayIndex; }
            }

            DrivesVarsT.DrivesT.IMultiDeviceT DrivesVarsT.IDrivesT.MultiDevice
            {
                get { return multiDevice; }
            }

            DrivesVarsT.DrivesT.IMultiPluginT DrivesVarsT.IDrivesT.MultiPlugin
            {
                get { return multiPlugin; }
            }

            DrivesT DrivesVarsT.IDrivesT.GetVar()
            {
                return this;
            }

            public partial class DeviceT : GenBaseComplexVar, DrivesVarsT.DrivesT.IDeviceT
            {
                public interface IDataT
                {
                    StringVar DeviceName { get; }
                    IntVar ErrorCode { get; }
                    IntVar ModeOfOperation { get; }
                    IntVar WarningCode { get; }
                    UIntVar DigitalInputs { get; }
                    UIntVar DigitalOutputs { get; }
                    DataT GetVar();
                }

                public interface IStatusT
                {
                    BoolVar EnableOperation { get; }
                    BoolVar Error { get; }
                    BoolVar MotionComplete { get; }
                    BoolVar Offline { get; }
                    BoolVar Online { get; }
                    BoolVar Ready { get; }
                    BoolVar TORNETORControl { get; }
                    BoolVar TORNETORControlAndEnableOperation { get; }
                    BoolVar Warning { get; }
                    StringVar ErrorDescription { get; }
                    StringVar WarningDescription { get; }
                    BoolVar Stop { get; }
                    IntVar ModeOfOperationIndex { get; }
                    StatusT GetVar();
                }

                private DataT data;
                private StatusT status;

                public DeviceT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(data = new DataT("Data", varFactory));
                    Add(status = new StatusT("Status", varFactory));
                    Fixed = true;
                }

                public DeviceT(DeviceT source)
                    : base(source)
                {
                    SetFields();
                }

                protected DeviceT(DeviceT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                private void SetFields()
                {
                    data = (DataT)Members["Data"];
                    status = (StatusT)Members["Status"];
                }

                DrivesVarsT.DrivesT.DeviceT.IDataT DrivesVarsT.DrivesT.IDeviceT.Data
                {
                    get { return data; }
                }

                DrivesVarsT.DrivesT.DeviceT.IStatusT DrivesVarsT.DrivesT.IDeviceT.Status
                {
                    get { return status; }
                }

                DeviceT DrivesVarsT.DrivesT.IDeviceT.GetVar()
                {
                    return this;
                }

                public partial class DataT : GenBaseComplexVar, DrivesVarsT.DrivesT.DeviceT.IDataT
                {
                    private StringVar deviceName;
                    private IntVar errorCode;
                    private IntVar modeOfOperation;
                    private IntVar warningCode;
                    private UIntVar digitalInputs;
                    private UIntVar digitalOutputs;

                    public DataT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(deviceName = new StringVar("DeviceName"));
                        deviceName.DefaultSaveData = true;
                        Add(errorCode = new IntVar("ErrorCode"));
                        errorCode.DefaultSaveData = true;
                        Add(modeOfOperation = new IntVar("ModeOfOperation"));
                        modeOfOperation.DefaultSaveData = true;
                        Add(warningCode = new IntVar("WarningCode"));
                        warningCode.DefaultSaveData = true;
                        Add(digitalInputs = new UIntVar("DigitalInputs"));
                        digitalInputs.DefaultSaveData = true;
                        Add(digitalOutputs = new UIntVar("DigitalOutputs"));
                        digitalOutputs.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public DataT(DataT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected DataT(DataT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        deviceName = (StringVar)Members["DeviceName"];
                        errorCode = (IntVar)Members["ErrorCode"];
                        modeOfOperation = (IntVar)Members["ModeOfOperation"];
                        warningCode = (IntVar)Members["WarningCode"];
                        digitalInputs = (UIntVar)Members["DigitalInputs"];
                        digitalOutputs = (UIntVar)Members["DigitalOutputs"];
                    }

                    StringVar DrivesVarsT.DrivesT.DeviceT.IDataT.DeviceName
                    {
                        get { return deviceName; }
                    }

                    IntVar DrivesVarsT.DrivesT.DeviceT.IDataT.ErrorCode
                    {
                        get { return errorCode; }
                    }

                    IntVar DrivesVarsT.DrivesT.DeviceT.IDataT.ModeOfOperation
                    {
                        get { return modeOfOperation; }
                    }

                    IntVar DrivesVarsT.DrivesT.DeviceT.IDataT.WarningCode
                    {
                        get { return warningCode; }
                    }

                    UIntVar DrivesVarsT.DrivesT.DeviceT.IDataT.DigitalInputs
                    {
                        get { return digitalInputs; }
                    }

                    UIntVar DrivesVarsT.DrivesT.DeviceT.IDataT.DigitalOutputs
                    {
                        get { return digitalOutputs; }
                    }

                    DataT DrivesVarsT.DrivesT.DeviceT.IDataT.GetVar()
                    {
                        return this;
                    }
                }

                public partial class StatusT : GenBaseComplexVar, DrivesVarsT.DrivesT.DeviceT.IStatusT
                {
                    private BoolVar enableOperation;
                    private BoolVar error;
                    private BoolVar motionComplete;
                    private BoolVar offline;
                    private BoolVar online;
                    private BoolVar ready;
                    private BoolVar tORNETORControl;
                    private BoolVar tORNETORControlAndEnableOperation;
                    private BoolVar warning;
                    private StringVar errorDescription;
                    private StringVar warningDescription;
                    private BoolVar stop;
                    private IntVar modeOfOperationIndex;

                    public StatusT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(enableOperation = new BoolVar("EnableOperation"));
                        enableOperation.DefaultSaveData = true;
                        Add(error = new BoolVar("Error"));
                        error.DefaultSaveData = true;
                        Add(motionComplete = new BoolVar("MotionComplete"));
                        motionComplete.DefaultSaveData = true;
                        Add(offline = new BoolVar("Offline"));
                        offline.DefaultSaveData = true;
                        Add(online = new BoolVar("Online"));
                        online.DefaultSaveData = true;
                        Add(ready = new BoolVar("Ready"));
                        ready.DefaultSaveData = true;
                        Add(tORNETORControl = new BoolVar("TORNETORControl"));
                        tORNETORControl.DefaultSaveData = true;
                        Add(tORNETORControlAndEnableOperation = new BoolVar("TORNETORControlAndEnableOperation"));
                        tORNETORControlAndEnableOperation.DefaultSaveData = true;
                        Add(warning = new BoolVar("Warning"));
                        warning.DefaultSaveData = true;
                        Add(errorDescription = new StringVar("ErrorDescription"));
                        errorDescription.DefaultSaveData = true;
                        Add(warningDescription = new StringVar("WarningDescription"));
                        warningDescription.DefaultSaveData = true;
                        Add(stop = new BoolVar("Stop"));
                        stop.DefaultSaveData = true;
                        Add(modeOfOperationIndex = new IntVar("ModeOfOperationIndex"));
                        modeOfOperationIndex.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public StatusT(StatusT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected StatusT(StatusT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        enableOperation = (BoolVar)Members["EnableOperation"];
                        error = (BoolVar)Members["Error"];
                        motionComplete = (BoolVar)Members["MotionComplete"];
                        offline = (BoolVar)Members["Offline"];
                        online = (BoolVar)Members["Online"];
                        ready = (BoolVar)Members["Ready"];
                        tORNETORControl = (BoolVar)Members["TORNETORControl"];
                        tORNETORControlAndEnableOperation = (BoolVar)Members["TORNETORControlAndEnableOperation"];
                        warning = (BoolVar)Members["Warning"];
                        errorDescription = (StringVar)Members["ErrorDescription"];
                        warningDescription = (StringVar)Members["WarningDescription"];
                        stop = (BoolVar)Members["Stop"];
                        modeOfOperationIndex = (IntVar)Members["ModeOfOperationIndex"];
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.EnableOperation
                    {
                        get { return enableOperation; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.Error
                    {
                        get { return error; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.MotionComplete
                    {
                        get { return motionComplete; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.Offline
                    {
                        get { return offline; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.Online
                    {
                        get { return online; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.Ready
                    {
                        get { return ready; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.TORNETORControl
                    {
                        get { return tORNETORControl; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.TORNETORControlAndEnableOperation
                    {
                        get { return tORNETORControlAndEnableOperation; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.Warning
                    {
                        get { return warning; }
                    }

                    StringVar DrivesVarsT.DrivesT.DeviceT.IStatusT.ErrorDescription
                    {
                        get { return errorDescription; }
                    }

                    StringVar DrivesVarsT.DrivesT.DeviceT.IStatusT.WarningDescription
                    {
                        get { return warningDescription; }
                    }

                    BoolVar DrivesVarsT.DrivesT.DeviceT.IStatusT.Stop
                    {
                        get { return stop; }
                    }

                    IntVar DrivesVarsT.DrivesT.DeviceT.IStatusT.ModeOfOperationIndex
                    {
                        get { return modeOfOperationIndex; }
                    }

                    StatusT DrivesVarsT.DrivesT.DeviceT.IStatusT.GetVar()
                    {
                        return this;
                    }
                }
            }

            public partial class FHPPMonitorT : GenBaseComplexVar, DrivesVarsT.DrivesT.IFHPPMonitorT
            {
                private BoolVar enabled;

                public FHPPMonitorT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(enabled = new BoolVar("Enabled"));
                    enabled.DefaultSaveData = true;
                    Fixed = true;
                }

                public FHPPMonitorT(FHPPMonitorT source)
                    : base(source)
                {
                    SetFields();
                }

                protected FHPPMonitorT(FHPPMonitorT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                private void SetFields()
                {
                    enabled = (BoolVar)Members["Enabled"];
                }

                BoolVar DrivesVarsT.DrivesT.IFHPPMonitorT.Enabled
                {
                    get { return enabled; }
                }

                FHPPMonitorT DrivesVarsT.DrivesT.IFHPPMonitorT.GetVar()
                {
                    return this;
                }
            }

            public partial class FHPPPlusEditorT : GenBaseComplexVar, DrivesVarsT.DrivesT.IFHPPPlusEditorT
            {
                private BoolVar parameterChannelUsed;
                private FHPPPlusMessageT request;
                private FHPPPlusMessageT response;

                public FHPPPlusEditorT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(parameterChannelUsed = new BoolVar("ParameterChannelUsed"));
                    parameterChannelUsed.DefaultSaveData = true;
                    Add(request = new FHPPPlusMessageT("Request", varFactory));
                    Add(response = new FHPPPlusMessageT("Response", varFactory));
                    Fixed = true;
                }

                public FHPPPlusEditorT(FHPPPlusEditorT source)
                    : base(source)
                {
                    SetFields();
                }

                protected FHPPPlusEditorT(FHPPPlusEditorT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                private void SetFields()
                {
                    parameterChannelUsed = (BoolVar)Members["ParameterChannelUsed"];
                    request = (FHPPPlusMessageT)Members["Request"];
                    response = (FHPPPlusMessageT)Members["Response"];
                }

                BoolVar DrivesVarsT.DrivesT.IFHPPPlusEditorT.ParameterChannelUsed
                {
                    get { return parameterChannelUsed; }
                }

                DrivesVarsT.IFHPPPlusMessageT DrivesVarsT.DrivesT.IFHPPPlusEditorT.Request
                {
                    get { return request; }
                }

                DrivesVarsT.IFHPPPlusMessageT DrivesVarsT.DrivesT.IFHPPPlusEditorT.Response
                {
                    get { return response; }
                }

                FHPPPlusEditorT DrivesVarsT.DrivesT.IFHPPPlusEditorT.GetVar()
                {
                    return this;
                }
            }

            public partial class FHPPPlusMonitorT : GenBaseComplexVar, DrivesVarsT.DrivesT.IFHPPPlusMonitorT
            {
                private FHPPPlusMonitorMessageT request;
                private FHPPPlusMonitorMessageT response;

                public FHPPPlusMonitorT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(request = new FHPPPlusMonitorMessageT("Request", varFactory));
                    Add(response = new FHPPPlusMonitorMessageT("Response", varFactory));
                    Fixed = true;
                }

                public FHPPPlusMonitorT(FHPPPlusMonitorT source)
                    : base(source)
                {
                    SetFields();
                }

                protected FHPPPlusMonitorT(FHPPPlusMonitorT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                private void SetFields()
                {
                    request = (FHPPPlusMonitorMessageT)Members["Request"];
                    response = (FHPPPlusMonitorMessageT)Members["Response"];
                }

                DrivesVarsT.IFHPPPlusMonitorMessageT DrivesVarsT.DrivesT.IFHPPPlusMonitorT.Request
                {
                    get { return request; }
                }

                DrivesVarsT.IFHPPPlusMonitorMessageT DrivesVarsT.DrivesT.IFHPPPlusMonitorT.Response
                {
                    get { return response; }
                }

                FHPPPlusMonitorT DrivesVarsT.DrivesT.IFHPPPlusMonitorT.GetVar()
                {
                    return this;
                }
            }

            public partial class PluginT : GenBaseComplexVar, DrivesVarsT.DrivesT.IPluginT
            {
                public interface IConfigurationT
                {
                    StringVar ActiveComport { get; }
                    StringVar ActiveComportDescription { get; }
                    BoolVar EnableOperationDesired { get; }
                    BoolVar EthernetPortChangeSupported { get; }
                    BoolVar EthernetScanSupported { get; }
                    BoolVar UsesEthernet { get; }
                    BoolVar UsesRS232 { get; }
                    BoolVar UsesStandardPassword { get; }
                    BoolVar UsesUSB { get; }
                    BoolVar WarningSupported { get; }
                    IntVar Baudrate { get; }
                    BoolVar BaudrateChangeSupported { get; }
                    ConfigurationT GetVar();
                }

                public interface IDataT
                {
                    StringVar MasterPassword { get; }
                    StringVar TORNETORPassword { get; }
                    DataT GetVar();
                }

                public interface IStatusT
                {
                    BoolVar LastUploadDownloadSyncStoreOperationSucceeded { get; }
                    BoolVar WriteAccess { get; }
                    BoolVar StoreNecessary { get; }
                    BoolVar TORNETORPasswordEnteredCorrect { get; }
                    BoolVar Uploading { get; }
                    BoolVar Syncing { get; }
                    StatusT GetVar();
                }

                private ConfigurationT configuration;
                private DataT data;
                private StatusT status;

                public PluginT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(configuration = new ConfigurationT("Configuration", varFactory));
                    Add(data = new DataT("Data", varFactory));
                    Add(status = new StatusT("Status", varFactory));
                    Fixed = true;
                }

                public PluginT(PluginT source)
                    : base(source)
                {
                    SetFields();
                }

                protected PluginT(PluginT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                private void SetFields()
                {
                    configuration = (ConfigurationT)Members["Configuration"];
                    data = (DataT)Members["Data"];
                    status = (StatusT)Members["Status"];
                }

                DrivesVarsT.DrivesT.PluginT.IConfigurationT DrivesVarsT.DrivesT.IPluginT.Configuration
                {
                    get { return configuration; }
                }

                DrivesVarsT.DrivesT.PluginT.IDataT DrivesVarsT.DrivesT.IPluginT.Data
                {
                    get { return data; }
                }

                DrivesVarsT.DrivesT.PluginT.IStatusT DrivesVarsT.DrivesT.IPluginT.Status
                {
                    get { return status; }
                }

                PluginT DrivesVarsT.DrivesT.IPluginT.GetVar()
                {
                    return this;
                }

                public partial class ConfigurationT : GenBaseComplexVar, DrivesVarsT.DrivesT.PluginT.IConfigurationT
                {
                    private StringVar activeComport;
                    private StringVar activeComportDescription;
                    private BoolVar enableOperationDesired;
                    private BoolVar ethernetPortChangeSupported;
                    private BoolVar ethernetScanSupported;
                    private BoolVar usesEthernet;
                    private BoolVar usesRS232;
                    private BoolVar usesStandardPassword;
                    private BoolVar usesUSB;

                    private BoolVar warningSupported;

                    private IntVar baudrate;
                    private BoolVar baudrateChangeSupported;

                    public ConfigurationT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(activeComport = new StringVar("ActiveComport"));
                        activeComport.DefaultSaveData = true;
                        Add(activeComportDescription = new StringVar("ActiveComportDescription"));
                        activeComportDescription.DefaultSaveData = true;
                        Add(enableOperationDesired = new BoolVar("EnableOperationDesired"));
                        enableOperationDesired.DefaultSaveData = true;
                        Add(ethernetPortChangeSupported = new BoolVar("EthernetPortChangeSupported"));
                        ethernetPortChangeSupported.DefaultSaveData = true;
                        Add(ethernetScanSupported = new BoolVar("EthernetScanSupported"));
                        ethernetScanSupported.DefaultSaveData = true;
                        Add(usesEthernet = new BoolVar("UsesEthernet"));
                        usesEthernet.DefaultSaveData = true;
                        Add(usesRS232 = new BoolVar("UsesRS232"));
                        usesRS232.DefaultSaveData = true;
                        Add(usesStandardPassword = new BoolVar("UsesStandardPassword"));
                        usesStandardPassword.DefaultSaveData = true;
                        Add(usesUSB = new BoolVar("UsesUSB"));
                        usesUSB.DefaultSaveData = true;
                        Add(warningSupported = new BoolVar("WarningSupported"));
                        warningSupported.DefaultSaveData = true;
                        Add(baudrate = new IntVar("Baudrate"));
                        baudrate.DefaultSaveData = true;
                        Add(baudrateChangeSupported = new BoolVar("BaudrateChangeSupported"));
                        baudrateChangeSupported.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public ConfigurationT(ConfigurationT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        activeComport = (StringVar)Members["ActiveComport"];
                        activeComportDescription = (StringVar)Members["ActiveComportDescription"];
                        enableOperationDesired = (BoolVar)Members["EnableOperationDesired"];
                        ethernetPortChangeSupported = (BoolVar)Members["EthernetPortChangeSupported"];
                        ethernetScanSupported = (BoolVar)Members["EthernetScanSupported"];
                        usesEthernet = (BoolVar)Members["UsesEthernet"];
                        usesRS232 = (BoolVar)Members["UsesRS232"];
                        usesStandardPassword = (BoolVar)Members["UsesStandardPassword"];
                        usesUSB = (BoolVar)Members["UsesUSB"];
                        warningSupported = (BoolVar)Members["WarningSupported"];
                        baudrate = (IntVar)Members["Baudrate"];
                        baudrateChangeSupported = (BoolVar)Members["BaudrateChangeSupported"];
                    }

                    StringVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.ActiveComport
                    {
                        get { return activeComport; }
                    }

                    StringVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.ActiveComportDescription
                    {
                        get { return activeComportDescription; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.EnableOperationDesired
                    {
                        get { return enableOperationDesired; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.EthernetPortChangeSupported
                    {
                        get { return ethernetPortChangeSupported; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.EthernetScanSupported
                    {
                        get { return ethernetScanSupported; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.UsesEthernet
                    {
                        get { return usesEthernet; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.UsesRS232
                    {
                        get { return usesRS232; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.UsesStandardPassword
                    {
                        get { return usesStandardPassword; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.UsesUSB
                    {
                        get { return usesUSB; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.WarningSupported
                    {
                        get { return warningSupported; }
                    }

                    IntVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.Baudrate
                    {
                        get { return baudrate; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IConfigurationT.BaudrateChangeSupported
                    {
                        get { return baudrateChangeSupported; }
                    }

                    ConfigurationT DrivesVarsT.DrivesT.PluginT.IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }

                public partial class DataT : GenBaseComplexVar, DrivesVarsT.DrivesT.PluginT.IDataT
                {
                    private StringVar masterPassword;
                    private StringVar tORNETORPassword;

                    public DataT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(masterPassword = new StringVar("MasterPassword"));
                        masterPassword.DefaultSaveData = true;
                        Add(tORNETORPassword = new StringVar("TORNETORPassword"));
                        tORNETORPassword.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public DataT(DataT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected DataT(DataT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        masterPassword = (StringVar)Members["MasterPassword"];
                        tORNETORPassword = (StringVar)Members["TORNETORPassword"];
                    }

                    StringVar DrivesVarsT.DrivesT.PluginT.IDataT.MasterPassword
                    {
                        get { return masterPassword; }
                    }

                    StringVar DrivesVarsT.DrivesT.PluginT.IDataT.TORNETORPassword
                    {
                        get { return tORNETORPassword; }
                    }

                    DataT DrivesVarsT.DrivesT.PluginT.IDataT.GetVar()
                    {
                        return this;
                    }
                }

                public partial class StatusT : GenBaseComplexVar, DrivesVarsT.DrivesT.PluginT.IStatusT
                {
                    private BoolVar lastUploadDownloadSyncStoreOperationSucceeded;
                    private BoolVar writeAccess;

                    private BoolVar storeNecessary;

                    private BoolVar tORNETORPasswordEnteredCorrect;
                    private BoolVar uploading;
                    private BoolVar syncing;

                    public StatusT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(lastUploadDownloadSyncStoreOperationSucceeded = new BoolVar("LastUploadDownloadSyncStoreOperationSucceeded"));
                        lastUploadDownloadSyncStoreOperationSucceeded.DefaultSaveData = true;
                        Add(writeAccess = new BoolVar("WriteAccess"));
                        writeAccess.DefaultSaveData = true;
                        Add(storeNecessary = new BoolVar("StoreNecessary"));
                        storeNecessary.DefaultSaveData = true;
                        Add(tORNETORPasswordEnteredCorrect = new BoolVar("TORNETORPasswordEnteredCorrect"));
                        tORNETORPasswordEnteredCorrect.DefaultSaveData = true;
                        Add(uploading = new BoolVar("Uploading"));
                        uploading.DefaultSaveData = true;
                        Add(syncing = new BoolVar("Syncing"));
                        syncing.DefaultSaveData = true;
                        Fixed = true;
                    }

                    public StatusT(StatusT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected StatusT(StatusT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    private void SetFields()
                    {
                        lastUploadDownloadSyncStoreOperationSucceeded = (BoolVar)Members["LastUploadDownloadSyncStoreOperationSucceeded"];
                        writeAccess = (BoolVar)Members["WriteAccess"];
                        storeNecessary = (BoolVar)Members["StoreNecessary"];
                        tORNETORPasswordEnteredCorrect = (BoolVar)Members["TORNETORPasswordEnteredCorrect"];
                        uploading = (BoolVar)Members["Uploading"];
                        syncing = (BoolVar)Members["Syncing"];
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IStatusT.LastUploadDownloadSyncStoreOperationSucceeded
                    {
                        get { return lastUploadDownloadSyncStoreOperationSucceeded; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IStatusT.WriteAccess
                    {
                        get { return writeAccess; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IStatusT.StoreNecessary
                    {
                        get { return storeNecessary; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IStatusT.TORNETORPasswordEnteredCorrect
                    {
                        get { return tORNETORPasswordEnteredCorrect; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IStatusT.Uploading
                    {
                        get { return uploading; }
                    }

                    BoolVar DrivesVarsT.DrivesT.PluginT.IStatusT.Syncing
                    {
                        get { return syncing; }
                    }

                    StatusT DrivesVarsT.DrivesT.PluginT.IStatusT.GetVar()
                    {
                        return this;
                    }
                }
            }
        }

        public partial class FHPPPlusMessageT : GenBaseComplexVar, DrivesVarsT.IFHPPPlusMessageT
        {
            public interface IFHPPObjectsT : IEnumerable
            {
                DrivesVarsT.IFHPPObjectT this[int i] { get; }
                int GetCount();
                FHPPObjectsT GetVar();
            }

            private FHPPObjectsT fHPPObjects;
            private BoolVar parameterChannelUsed;

            public FHPPPlusMessageT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(fHPPObjects = new FHPPObjectsT("FHPPObjects", varFactory));
                Add(parameterChannelUsed = new BoolVar("ParameterChannelUsed"));
                parameterChannelUsed.DefaultSaveData = true;
                Fixed = true;
            }

            public FHPPPlusMessageT(FHPPPlusMessageT source)
                : base(source)
            {
                SetFields();
            }

            protected FHPPPlusMessageT(FHPPPlusMessageT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                fHPPObjects = (FHPPObjectsT)Members["FHPPObjects"];
                parameterChannelUsed = (BoolVar)Members["ParameterChannelUsed"];
            }

            DrivesVarsT.FHPPPlusMessageT.IFHPPObjectsT DrivesVarsT.IFHPPPlusMessageT.FHPPObjects
            {
                get { return fHPPObjects; }
            }

            BoolVar DrivesVarsT.IFHPPPlusMessageT.ParameterChannelUsed
            {
                get { return parameterChannelUsed; }
            }

            FHPPPlusMessageT DrivesVarsT.IFHPPPlusMessageT.GetVar()
            {
                return this;
            }

            public class FHPPObjectsT : GenBaseArrayVar, DrivesVarsT.FHPPPlusMessageT.IFHPPObjectsT
            {
                public FHPPObjectsT(string name, VariantFactory varFactory)
                    : base(name, new FHPPObjectT("Item", varFactory))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                    for (int i = 0; i < 16; i++)
                    {
                        Add(new FHPPObjectT("Item" + i, varFactory));
                    }
                }

                public FHPPObjectsT(FHPPObjectsT source)
                    : base(source)
                {
                }

                protected FHPPObjectsT(FHPPObjectsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                DrivesVarsT.IFHPPObjectT DrivesVarsT.FHPPPlusMessageT.IFHPPObjectsT.this[int i]
                {
                    get { return (DrivesVarsT.IFHPPObjectT)Members[i]; }
                }

                int DrivesVarsT.FHPPPlusMessageT.IFHPPObjectsT.GetCount()
                {
                    return Count;
                }

                FHPPObjectsT DrivesVarsT.FHPPPlusMessageT.IFHPPObjectsT.GetVar()
                {
                    return this;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }
            }
        }

        public partial class FHPPPlusMonitorMessageT : GenBaseComplexVar, DrivesVarsT.IFHPPPlusMonitorMessageT
        {
            public interface IFHPPObjectsT : IEnumerable
            {
                DrivesVarsT.IFHPPObjectT this[int i] { get; }
                int GetCount();
                FHPPObjectsT GetVar();
            }

            public interface IActiveStatesT : IEnumerable
            {
                BoolVar this[int i] { get; }
                int GetCount();
            }

            public interface IValuesT : IEnumerable
            {
                IntVar this[int i] { get; }
                int GetCount();
            }

            private FHPPObjectsT fHPPObjects;
            private ActiveStatesT activeStates;
            private ValuesT values;

            public FHPPPlusMonitorMessageT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(fHPPObjects = new FHPPObjectsT("FHPPObjects", varFactory));
                Add(activeStates = new ActiveStatesT("ActiveStates"));
                Add(values = new ValuesT("Values"));
                Fixed = true;
            }

            public FHPPPlusMonitorMessageT(FHPPPlusMonitorMessageT source)
                : base(source)
            {
                SetFields();
            }

            protected FHPPPlusMonitorMessageT(FHPPPlusMonitorMessageT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                fHPPObjects = (FHPPObjectsT)Members["FHPPObjects"];
                activeStates = (ActiveStatesT)Members["ActiveStates"];
                values = (ValuesT)Members["Values"];
            }

            DrivesVarsT.FHPPPlusMonitorMessageT.IFHPPObjectsT DrivesVarsT.IFHPPPlusMonitorMessageT.FHPPObjects
            {
                get { return fHPPObjects; }
            }

            DrivesVarsT.FHPPPlusMonitorMessageT.IActiveStatesT DrivesVarsT.IFHPPPlusMonitorMessageT.ActiveStates
            {
                get { return activeStates; }
            }

            DrivesVarsT.FHPPPlusMonitorMessageT.IValuesT DrivesVarsT.IFHPPPlusMonitorMessageT.Values
            {
                get { return values; }
            }

            public class ActiveStatesT : GenBaseArrayVar, DrivesVarsT.FHPPPlusMonitorMessageT.IActiveStatesT
            {
                public ActiveStatesT(string name)
                    : base(name, new BoolVar("Item"))
                {
                    TemplateMember.BeginInit();
                    for (int i = 0; i < 16; i++) Add(new BoolVar("Item" + i));
                }

                public ActiveStatesT(ActiveStatesT source)
                    : base(source)
                {
                }

                protected ActiveStatesT(ActiveStatesT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                BoolVar DrivesVarsT.FHPPPlusMonitorMessageT.IActiveStatesT.this[int i]
                {
                    get { return (BoolVar)Members[i]; }
                }

                int DrivesVarsT.FHPPPlusMonitorMessageT.IActiveStatesT.GetCount()
                {
                    return Count;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }
            }

            public class ValuesT : GenBaseArrayVar, DrivesVarsT.FHPPPlusMonitorMessageT.IValuesT
            {
                public ValuesT(string name)
                    : base(name, new IntVar("Item"))
                {
                    TemplateMember.BeginInit();
                    for (int i = 0; i < 16; i++) Add(new IntVar("Item" + i));
                }

                public ValuesT(ValuesT source)
                    : base(source)
                {
                }

                protected ValuesT(ValuesT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                IntVar DrivesVarsT.FHPPPlusMonitorMessageT.IValuesT.this[int i]
                {
                    get { return (IntVar)Members[i]; }
                }

                int DrivesVarsT.FHPPPlusMonitorMessageT.IValuesT.GetCount()
                {
                    return Count;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }
            }

            FHPPPlusMonitorMessageT DrivesVarsT.IFHPPPlusMonitorMessageT.GetVar()
            {
                return this;
            }

            public class FHPPObjectsT : GenBaseArrayVar, DrivesVarsT.FHPPPlusMonitorMessageT.IFHPPObjectsT
            {
                public FHPPObjectsT(string name, VariantFactory varFactory)
                    : base(name, new FHPPObjectT("Item", varFactory))
                {
                    DefaultSaveData = true;
                    TemplateMember.BeginInit();
                    for (int i = 0; i < 16; i++)
                    {
                        Add(new FHPPObjectT("Item" + i, varFactory));
                    }
                }

                public FHPPObjectsT(FHPPObjectsT source)
                    : base(source)
                {
                }

                protected FHPPObjectsT(FHPPObjectsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                }

                DrivesVarsT.IFHPPObjectT DrivesVarsT.FHPPPlusMonitorMessageT.IFHPPObjectsT.this[int i]
                {
                    get { return (DrivesVarsT.IFHPPObjectT)Members[i]; }
                }

                int DrivesVarsT.FHPPPlusMonitorMessageT.IFHPPObjectsT.GetCount()
                {
                    return Count;
                }

                FHPPObjectsT DrivesVarsT.FHPPPlusMonitorMessageT.IFHPPObjectsT.GetVar()
                {
                    return this;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return Members.GetEnumerator();
                }
            }
        }

        public partial class FHPPObjectT : GenBaseComplexVar, DrivesVarsT.IFHPPObjectT
        {
            private IntVar index;
            private IntVar pNU;

            public FHPPObjectT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                Add(index = new IntVar("Index"));
                index.DefaultSaveData = true;
                Add(pNU = new IntVar("PNU"));
                pNU.DefaultSaveData = true;
                Fixed = true;
            }

            public FHPPObjectT(FHPPObjectT source)
                : base(source)
            {
                SetFields();
            }

            protected FHPPObjectT(FHPPObjectT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            private void SetFields()
            {
                index = (IntVar)Members["Index"];
                pNU = (IntVar)Members["PNU"];
            }

            IntVar DrivesVarsT.IFHPPObjectT.Index
            {
                get { return index; }
            }

            IntVar DrivesVarsT.IFHPPObjectT.PNU
            {
                get { return pNU; }
            }

            FHPPObjectT DrivesVarsT.IFHPPObjectT.GetVar()
            {
                return this;
            }
        }

    }
}
