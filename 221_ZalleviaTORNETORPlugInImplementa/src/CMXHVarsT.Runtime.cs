/*
 * Builds a runtime branch of a variable tree: RuntimeT, nested in CMXHVarsT.CmmoBaseT, owns named
 * scalar and complex child variables, and its FirmwareDownloadT child owns a FirmwareFileT group
 * of string fields. Each node's main constructor creates its children, registers each one with Add
 * under a string key, and keeps a typed field pointing at it. The last step of each main
 * constructor sets Fixed. The copy constructors let the base class copy the node and then call
 * SetFields, which looks each child up again in Members by the same key so the typed fields refer
 * to the new node's members. Callers reach the children only through explicit IRuntimeT and
 * IFirmwareDownloadT properties, and GetVar returns the concrete node itself.
 */
#region Used namespaces

using Zallevia.EditorSDK.Data;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// </summary>
    public partial class CMXHVarsT :  DrivesVarsT, ICMXHVarsT
    {
        /// <summary>
        /// </summary>
        public partial class CmmoBaseT :  GenBaseComplexVar, ICmmoBaseT
        {
            /// <summary>
            /// </summary>
            public partial class RuntimeT :  GenBaseComplexVar, IRuntimeT
            {
                #region Variables

                /// <summary>
                /// Typed handles to the children of this node. Each is also stored in Members under
                /// the name string given in the constructor, and SetFields rebuilds these handles
                /// from Members by that name on every copy. A field added here therefore needs a
                /// matching Add in the constructor, a matching lookup in SetFields and, if it is
                /// exposed, an interface property.
                /// </summary>
                UIntVar statusWord;
                UIntVar controlWord;
                IntVar hardwareRelease;
                IntVar deviceAccess;
                ModeOfOperationT modeOfOperation;
                UIntVar recordNumber;
                UIntVar switchStatus;
                UIntVar zustandBasisAusgaenge;
                BoolVar stoStatus;
                BoolVar externStop;
                /// <summary>
                /// Complex children such as this one are built with the VariantFactory and have
                /// their own members. Scalar children like the UIntVar, IntVar, BoolVar and
                /// StringVar fields above take only a name.
                /// </summary>
                TypeConnectionTimeoutLimitedT connectionTimeout;
                FHPPPlusTelegramT fHPPPlusTelegram;
                Raw32T fHPPPlusMonitorDataRequest;
                Raw32T fHPPPlusMonitorDataResponse;
                BoolVar fHPPCCONReadable;
                TraceStatesT traceState;
                BrakeT brake;
                StringVar forceTorque;
                StringVar forceTorqueLowerCase;
                StringVar forceTorquePlural;
                StringVar axisSwitch;
                BoolVar axisInputsResetRunning;
                /// <summary>
                /// Registered under the key "TORNETORControlInterface", which is cased differently
                /// from this field name. Any lookup must use the key's spelling, not the field's.
                /// </summary>
                BusProtocolsT torneTorControlInterface;
                BoolVar torneTorControlLock;
                BoolVar newConnectionInvalid;
                BoolVar cyclicTraceStarted;
                PrintT print;
                ConfigurationT configuration;
                NetworkSettingsT networkSettings;
                ProfiNetSettingsT profiNetSettings;
                IpConfigurationT ipConfiguration;
                FieldbusStatusT fieldbusStatus;
                LimitsT limits;
                MeasurementsT measurements;
                RecordTableT recordTable;
                TestModeT testMode;
                PermanentTraceT permanentTrace;
                FirmwareDownloadT firmwareDownload;
                #endregion

                #region Constructor

                /// <summary>
                /// </summary>
                public RuntimeT(string name, VariantFactory varFactory)
                    :base(name)
                {
                    // The node's own save settings are set before any child is added.
                    // DefaultSaveData is turned on here and SaveMode is set to SaveNever, and both
                    // apply to this container itself, not to its children.
                    DefaultSaveData = true;
                    SaveMode =  SaveModes.SaveNever;
					// The assignment inside each Add call stores the typed reference and registers
					// the same object in one step, so the constructor needs no lookup by name. The
					// order of the Add calls sets the order in which children are registered.
					Add(statusWord = new UIntVar("StatusWord"));
					Add(controlWord = new UIntVar("ControlWord"));
					Add(hardwareRelease = new IntVar("HardwareRelease"));
					Add(deviceAccess = new IntVar("DeviceAccess"));
					// varFactory is passed through unchanged to every complex child, so each one
					// gets the same factory that was given to this node.
					Add(modeOfOperation = new ModeOfOperationT("ModeOfOperation", varFactory));
					Add(recordNumber = new UIntVar("RecordNumber"));
					Add(switchStatus = new UIntVar("SwitchStatus"));
					Add(zustandBasisAusgaenge = new UIntVar("ZustandBasisAusgaenge"));
					Add(stoStatus = new BoolVar("StoStatus"));
					Add(externStop = new BoolVar("ExternStop"));
					Add(connectionTimeout = new TypeConnectionTimeoutLimitedT("ConnectionTimeout", varFactory));
					Add(fHPPPlusTelegram = new FHPPPlusTelegramT("FHPPPlusTelegram", varFactory));
					Add(fHPPPlusMonitorDataRequest = new Raw32T("FHPPPlusMonitorDataRequest", varFactory));
					Add(fHPPPlusMonitorDataResponse = new Raw32T("FHPPPlusMonitorDataResponse", varFactory));
					Add(fHPPCCONReadable = new BoolVar("FHPPCCONReadable"));
					Add(traceState = new TraceStatesT("TraceState", varFactory));
					Add(brake = new BrakeT("Brake", varFactory));
					Add(forceTorque = new StringVar("ForceTorque"));
					Add(forceTorqueLowerCase = new StringVar("ForceTorqueLowerCase"));
					Add(forceTorquePlural = new StringVar("ForceTorquePlural"));
					Add(axisSwitch = new StringVar("AxisSwitch"));
					Add(axisInputsResetRunning = new BoolVar("AxisInputsResetRunning"));
					// The name passed here is the key that SetFields and any other lookup by name
					// must use.
					Add(torneTorControlInterface = new BusProtocolsT("TORNETORControlInterface", varFactory));
					Add(torneTorControlLock = new BoolVar("TORNETORControlLock"));
					Add(newConnectionInvalid = new BoolVar("NewConnectionInvalid"));
					Add(cyclicTraceStarted = new BoolVar("CyclicTraceStarted"));
					Add(print = new PrintT("Print", varFactory));
					Add(configuration = new ConfigurationT("Configuration", varFactory));
					Add(networkSettings = new NetworkSettingsT("NetworkSettings", varFactory));
					Add(profiNetSettings = new ProfiNetSettingsT("ProfiNetSettings", varFactory));
					Add(ipConfiguration = new IpConfigurationT("IpConfiguration", varFactory));
					Add(fieldbusStatus = new FieldbusStatusT("FieldbusStatus", varFactory));
					Add(limits = new LimitsT("Limits", varFactory));
					Add(measurements = new MeasurementsT("Measurements", varFactory));
					Add(recordTable = new RecordTableT("RecordTable", varFactory));
					Add(testMode = new TestModeT("TestMode", varFactory));
					Add(permanentTrace = new PermanentTraceT("PermanentTrace", varFactory));
					Add(firmwareDownload = new FirmwareDownloadT("FirmwareDownload", varFactory));
					// Turns on DefaultSaveData for all 18 scalar children, that is, every child
					// built from a name alone. The complex children built with varFactory keep
					// whatever their own constructors set. The order of these lines does not
					// follow the Add order and has no effect, because each line sets a flag on a
					// child that already exists.
					newConnectionInvalid.DefaultSaveData = true;
					forceTorquePlural.DefaultSaveData = true;
					controlWord.DefaultSaveData = true;
					cyclicTraceStarted.DefaultSaveData = true;
					stoStatus.DefaultSaveData = true;
					fHPPCCONReadable.DefaultSaveData = true;
					statusWord.DefaultSaveData = true;
					forceTorqueLowerCase.DefaultSaveData = true;
					externStop.DefaultSaveData = true;
					switchStatus.DefaultSaveData = true;
					hardwareRelease.DefaultSaveData = true;
					deviceAccess.DefaultSaveData = true;
					axisInputsResetRunning.DefaultSaveData = true;
					torneTorControlLock.DefaultSaveData = true;
					zustandBasisAusgaenge.DefaultSaveData = true;
					forceTorque.DefaultSaveData = true;
					axisSwitch.DefaultSaveData = true;
					recordNumber.DefaultSaveData = true;
					// Fixed is set only after the last Add and after the per-child flags, so every
					// child is in place before the flag changes.
					Fixed = true;
                }

                /// <summary>
                /// </summary>
                public RuntimeT(RuntimeT source)
                :base(source)
                {
                //here all fields are only references to the fields in the cloned object,
                //so we need a special copy-constructor
                   SetFields();
                }

                /// <summary>
                /// </summary>
                protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions)
                :base(source, beginInit, excludeExpressions)
                {
                   // Both copy constructors run the base copy first, and at that point the typed
                   // fields are still null. SetFields then fills them from Members. Without this
                   // call, every interface property on a copied node would return null even though
                   // Members holds the children. The beginInit and excludeExpressions flags are
                   // only passed on to the base.
                   SetFields();
                }
                #endregion

                #region CloneInitializer

                /// <summary>
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    // Adds no work of its own and forwards the same calculator factory to the base
                    // implementation.
                    base.DoInit(calcFactory);
                }
                #endregion

                #region SetFields
          
                /// <summary>
                /// </summary>
                void SetFields()
                {
                     // Each line looks up a child by the key used in the constructor and casts it
                     // to the field's type. If the object stored under that key has a different
                     // type, the explicit cast throws InvalidCastException. This keeps the key
                     // strings and child types here in step with the Add calls.
                     statusWord = (UIntVar)Members["StatusWord"];
                     controlWord = (UIntVar)Members["ControlWord"];
                     hardwareRelease = (IntVar)Members["HardwareRelease"];
                     deviceAccess = (IntVar)Members["DeviceAccess"];
                     modeOfOperation = (ModeOfOperationT)Members["ModeOfOperation"];
                     recordNumber = (UIntVar)Members["RecordNumber"];
                     switchStatus = (UIntVar)Members["SwitchStatus"];
                     zustandBasisAusgaenge = (UIntVar)Members["ZustandBasisAusgaenge"];
                     stoStatus = (BoolVar)Members["StoStatus"];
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
                     // Uses the uppercase key "TORNETORControlInterface", as registered in the
                     // constructor, not the field's own casing.
                     torneTorControlInterface = (BusProtocolsT)Members["TORNETORControlInterface"];
                     torneTorControlLock = (BoolVar)Members["TORNETORControlLock"];
                     newConnectionInvalid = (BoolVar)Members["NewConnectionInvalid"];
                     cyclicTraceStarted = (BoolVar)Members["CyclicTraceStarted"];
                     print = (PrintT)Members["Print"];
                     configuration = (ConfigurationT)Members["Configuration"];
                     networkSettings = (NetworkSettingsT)Members["NetworkSettings"];
                     profiNetSettings = (ProfiNetSettingsT)Members["ProfiNetSettings"];
                     ipConfiguration = (IpConfigurationT)Members["IpConfiguration"];
                     fieldbusStatus = (FieldbusStatusT)Members["FieldbusStatus"];
                     limits = (LimitsT)Members["Limits"];
                     measurements = (MeasurementsT)Members["Measurements"];
                     recordTable = (RecordTableT)Members["RecordTable"];
                     testMode = (TestModeT)Members["TestMode"];
                     permanentTrace = (PermanentTraceT)Members["PermanentTrace"];
                     firmwareDownload = (FirmwareDownloadT)Members["FirmwareDownload"];

                }
                #endregion

                /// <summary>
                /// Explicit interface implementations, so these members can be reached only through
                /// an IRuntimeT reference, not through a RuntimeT variable. Each getter returns the
                /// stored child object itself, so changes made through it reach the variable held
                /// in Members.
                /// </summary>
                UIntVar IRuntimeT.StatusWord
                {
                    get { return statusWord; }
                }

                UIntVar IRuntimeT.ControlWord
                {
                    get { return controlWord; }
                }

                IntVar IRuntimeT.HardwareRelease
                {
                    get { return hardwareRelease; }
                }

                IntVar IRuntimeT.DeviceAccess
                {
                    get { return deviceAccess; }
                }

                /// <summary>
                /// Some complex children, such as ModeOfOperationT here and
                /// TypeConnectionTimeoutLimitedT, TraceStatesT and BusProtocolsT below, are exposed
                /// as their concrete types. Others are exposed through an interface type.
                /// </summary>
                ModeOfOperationT IRuntimeT.ModeOfOperation
                {
                    get { return modeOfOperation; }
                }

                UIntVar IRuntimeT.RecordNumber
                {
                    get { return recordNumber; }
                }

                UIntVar IRuntimeT.SwitchStatus
                {
                    get { return switchStatus; }
                }

                UIntVar IRuntimeT.ZustandBasisAusgaenge
                {
                    get { return zustandBasisAusgaenge; }
                }

                BoolVar IRuntimeT.StoStatus
                {
                    get { return stoStatus; }
                }

                BoolVar IRuntimeT.ExternStop
                {
                    get { return externStop; }
                }

                TypeConnectionTimeoutLimitedT IRuntimeT.ConnectionTimeout
                {
                    get { return connectionTimeout; }
                }

                /// <summary>
                /// Exposed as IFHPPPlusTelegramT rather than the concrete FHPPPlusTelegramT, so
                /// callers see only that interface's members. The Raw32T, BrakeT and other group
                /// children below follow the same pattern.
                /// </summary>
                IFHPPPlusTelegramT IRuntimeT.FHPPPlusTelegram
                {
                    get { return fHPPPlusTelegram; }
                }

                IRaw32T IRuntimeT.FHPPPlusMonitorDataRequest
                {
                    get { return fHPPPlusMonitorDataRequest; }
                }

                IRaw32T IRuntimeT.FHPPPlusMonitorDataResponse
                {
                    get { return fHPPPlusMonitorDataResponse; }
                }

                BoolVar IRuntimeT.FHPPCCONReadable
                {
                    get { return fHPPCCONReadable; }
                }

                TraceStatesT IRuntimeT.TraceState
                {
                    get { return traceState; }
                }

                IBrakeT IRuntimeT.Brake
                {
                    get { return brake; }
                }

                StringVar IRuntimeT.ForceTorque
                {
                    get { return forceTorque; }
                }

                StringVar IRuntimeT.ForceTorqueLowerCase
                {
                    get { return forceTorqueLowerCase; }
                }

                StringVar IRuntimeT.ForceTorquePlural
                {
                    get { return forceTorquePlural; }
                }

                StringVar IRuntimeT.AxisSwitch
                {
                    get { return axisSwitch; }
                }

                BoolVar IRuntimeT.AxisInputsResetRunning
                {
                    get { return axisInputsResetRunning; }
                }

                BusProtocolsT IRuntimeT.TORNETORControlInterface
                {
                    get { return torneTorControlInterface; }
                }

                BoolVar IRuntimeT.TORNETORControlLock
                {
                    get { return torneTorControlLock; }
                }

                BoolVar IRuntimeT.NewConnectionInvalid
                {
                    get { return newConnectionInvalid; }
                }

                BoolVar IRuntimeT.CyclicTraceStarted
                {
                    get { return cyclicTraceStarted; }
                }

                IPrintT IRuntimeT.Print
                {
                    get { return print; }
                }

                IConfigurationT IRuntimeT.Configuration
                {
                    get { return configuration; }
                }

                INetworkSettingsT IRuntimeT.NetworkSettings
                {
                    get { return networkSettings; }
                }

                IProfiNetSettingsT IRuntimeT.ProfiNetSettings
                {
                    get { return profiNetSettings; }
                }

                IIpConfigurationT IRuntimeT.IpConfiguration
                {
                    get { return ipConfiguration; }
                }

                IFieldbusStatusT IRuntimeT.FieldbusStatus
                {
                    get { return fieldbusStatus; }
                }

                ILimitsT IRuntimeT.Limits
                {
                    get { return limits; }
                }

                IMeasurementsT IRuntimeT.Measurements
                {
                    get { return measurements; }
                }

                IRecordTableT IRuntimeT.RecordTable
                {
                    get { return recordTable; }
                }

                ITestModeT IRuntimeT.TestMode
                {
                    get { return testMode; }
                }

                IPermanentTraceT IRuntimeT.PermanentTrace
                {
                    get { return permanentTrace; }
                }

                IFirmwareDownloadT IRuntimeT.FirmwareDownload
                {
                    get { return firmwareDownload; }
                }

                /// <summary>
                /// Returns the node itself, so code holding only an IRuntimeT can get the concrete
                /// RuntimeT, for example to reach members that IRuntimeT does not expose.
                /// </summary>
                RuntimeT IRuntimeT.GetVar()
                {
                    return this;
                }
                /// <summary>
                /// </summary>
                public partial class FirmwareDownloadT :  GenBaseComplexVar, IFirmwareDownloadT
                {
                    /// <summary>
                    /// The one child of this node. It is kept as a typed handle and also registered
                    /// in Members under "FirmwareFile".
                    /// </summary>
                    FirmwareFileT firmwareFile;

                    /// <summary>
                    /// </summary>
                    public FirmwareDownloadT(string name, VariantFactory varFactory)
                        :base(name)
                    {
                        // Unlike RuntimeT, this constructor turns on DefaultSaveData but sets no
                        // SaveMode, so SaveMode keeps whatever value the base gives it.
                        DefaultSaveData = true;
                        // FirmwareFileT receives the same varFactory that was passed to this node.
                        // The key "FirmwareFile" must match the lookup in SetFields.
                        Add(firmwareFile = new FirmwareFileT("FirmwareFile", varFactory));
                        // As in RuntimeT, Fixed is set only after the single child has been added.
                        Fixed = true;
                    }

                    /// <summary>
                    /// </summary>
                    public FirmwareDownloadT(FirmwareDownloadT source)
                    :base(source)
                    {
                    //here all fields are only references to the fields in the cloned object,
                    //so we need a special copy-constructor
                       SetFields();
                    }

                    /// <summary>
                    /// </summary>
                    protected FirmwareDownloadT(FirmwareDownloadT source, bool beginInit, bool excludeExpressions)
                    :base(source, beginInit, excludeExpressions)
                    {
                       // The base copy runs first and SetFields then rebinds firmwareFile from
                       // Members. Without that call, FirmwareFile would return null on a copied
                       // node.
                       SetFields();
                    }
                    #region SetFields
          
                    /// <summary>
                    /// </summary>
                    void SetFields()
                    {
                         // If the member stored under this key is not a FirmwareFileT, the
                         // explicit cast throws InvalidCastException.
                         firmwareFile = (FirmwareFileT)Members["FirmwareFile"];
        
                    }
                    #endregion

                    /// <summary>
                    /// Reachable only through IFirmwareDownloadT, and it returns the stored child
                    /// object, not a copy.
                    /// </summary>
                    IFirmwareFileT IFirmwareDownloadT.FirmwareFile
                    {
                        get { return firmwareFile; }
                    }

                    /// <summary>
                    /// Lets a holder of IFirmwareDownloadT get back the concrete FirmwareDownloadT
                    /// instance.
                    /// </summary>
                    FirmwareDownloadT IFirmwareDownloadT.GetVar()
                    {
                        return this;
                    }
                    /// <summary>
                    /// </summary>
                    public partial class FirmwareFileT :  GenBaseComplexVar, IFirmwareFileT
                    {
                        #region Variables

                        /// <summary>
                        /// Fourteen string fields. The first four are single values. The circuit
                        /// board, power circuit board and encoder circuit board each have a
                        /// PartNumber field and an FCCMin/FCCMax pair, with busProtocol placed
                        /// between the first board's group and the second.
                        /// </summary>
                        StringVar firmwareVersion;
                        StringVar firmwareCreationDate;
                        StringVar devicePartNumber;
                        StringVar minPluginVersion;
                        StringVar circuitBoardPartNumber;
                        StringVar circuitBoardFCCMin;
                        StringVar circuitBoardFCCMax;
                        StringVar busProtocol;
                        StringVar powerCircuitBoardPartNumber;
                        StringVar powerCircuitBoardFCCMin;
                        StringVar powerCircuitBoardFCCMax;
                        StringVar encoderCircuitBoardPartNumber;
                        StringVar encoderCircuitBoardFCCMin;
                        StringVar encoderCircuitBoardFCCMax;
                        #endregion
                    }
                }
            }
        }
    }
}
