/*
 * Builds part of a fixed tree of editor variables for the drive: a ProfiNet address block with a
 * nested runtime block holding the same three address strings, a firmware download block holding
 * firmware file descriptors and two integer timeouts, and the fields of a limits block. Every
 * complex node follows one scheme: the named constructor creates each child, registers it with Add
 * under a string key, marks it for saving and then sets Fixed. The copy constructors let the base
 * class build the copy and then call SetFields, which rebinds the typed fields by those same keys.
 * Callers reach the children through explicitly implemented interfaces, whose GetVar returns the
 * concrete node.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Emca {
    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;

    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT
    {
        /// <summary>
        /// CmmoBase
        /// </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            /// <summary>
            /// Runtime
            /// </summary>
            public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
            {
                /// <summary>
                /// Print
                /// </summary>
                public partial class PrintT : GenBaseComplexVar, IPrintT
                {
                    /// <summary>
                    /// ProfiNet
                    /// </summary>
                    public class ProfiNetT : GenBaseComplexVar, IProfiNetT
                    {
                        /// <summary>
                        /// Typed shortcuts to children that are also held in Members. In the named
                        /// constructor they are assigned directly; in the copy constructors only
                        /// SetFields assigns them, from this node's own Members.
                        /// </summary>
                        private StringVar ipAddress;
                        private StringVar subnetMask;
                        private StringVar defaultGateway;
                        /// <summary>
                        /// Inside ProfiNetT the name RuntimeT resolves to the nested
                        /// ProfiNetT.RuntimeT declared below, not to the enclosing
                        /// CmmoBaseT.RuntimeT, because the inner declaration hides the outer one.
                        /// </summary>
                        private RuntimeT runtime;

                        /// <summary>
                        /// Builds a new node from scratch. Each child is created with the key that
                        /// SetFields later looks up, so a key changed here must be changed there
                        /// too, or copies will look up a member that was never added.
                        /// </summary>
                        public ProfiNetT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;  // I.e. value is saved to project file
                            ipAddress = new StringVar("IpAddress");
                            Add(ipAddress);
                            subnetMask = new StringVar("SubnetMask");
                            Add(subnetMask);
                            defaultGateway = new StringVar("DefaultGateway");
                            Add(defaultGateway);
                            // The runtime child gets no DefaultSaveData line here because RuntimeT
                            // sets that flag on itself in its own constructor.
                            runtime = new RuntimeT("Runtime", varFactory);
                            Add(runtime);


                            // These flags are set after all Add calls. All three address strings
                            // of this node are flagged; the runtime child is flagged inside its
                            // own constructor.
                            subnetMask.DefaultSaveData = true;
                            defaultGateway.DefaultSaveData = true;
                            ipAddress.DefaultSaveData = true;

                            // Set only after the last Add, so the member list is complete by the
                            // time the node is closed.
                            Fixed = true;  // Costumer cannot add or remove members
                        }

                        /// <summary>
                        /// Copy path: the named constructor does not run here, so the private
                        /// fields stay null until SetFields fills them from the members the base
                        /// copy provides. Without this call every interface getter would return
                        /// null.
                        /// </summary>
                        public ProfiNetT(ProfiNetT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Same rebinding as the public copy constructor. beginInit and
                        /// excludeExpressions are only passed on to the base and are not read in
                        /// this class.
                        /// </summary>
                        protected ProfiNetT(ProfiNetT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Only forwards calcFactory to the base initialization and adds no setup
                        /// of its own.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Looks up each child by key and casts it to the expected type. A member
                        /// under one of these keys that has another type makes the cast throw
                        /// InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            ipAddress = (StringVar)this.Members["IpAddress"];
                            subnetMask = (StringVar)this.Members["SubnetMask"];
                            defaultGateway = (StringVar)this.Members["DefaultGateway"];
                            runtime = (RuntimeT)this.Members["Runtime"];
                        }

                        #region IProfiNet Members

                        /// <summary>
                        /// Explicit interface implementations: these children can be reached
                        /// through an IProfiNetT reference only, not through a ProfiNetT reference.
                        /// </summary>
                        StringVar IProfiNetT.IpAddress
                        {
                            get { return ipAddress; }
                        }

                        StringVar IProfiNetT.SubnetMask
                        {
                            get { return subnetMask; }
                        }

                        StringVar IProfiNetT.DefaultGateway
                        {
                            get { return defaultGateway; }
                        }

                        /// <summary>
                        /// Returns the nested node typed as ProfiNetT.IRuntimeT, the qualified type
                        /// that IProfiNetT declares for Runtime.
                        /// </summary>
                        IRuntimeT IProfiNetT.Runtime
                        {
                            get { return runtime; }
                        }

                        /// <summary>
                        /// Gives holders of the interface the concrete node, for example to pass it
                        /// to the copy constructor.
                        /// </summary>
                        ProfiNetT IProfiNetT.GetVar()
                        {
                            return this;
                        }

                        #endregion

                        /// <summary>
                        /// Runtime
                        /// </summary>
                        public class RuntimeT : GenBaseComplexVar, IRuntimeT
                        {
                            /// <summary>
                            /// The same three address strings as the parent ProfiNetT, but held by
                            /// a separate node, so the parent's values and these values are kept
                            /// apart.
                            /// </summary>
                            private StringVar ipAddress;
                            private StringVar subnetMask;
                            private StringVar defaultGateway;

                            /// <summary>
                            /// Creates the three strings under the same keys that the parent uses.
                            /// This node keeps its own Members, so each pair of equal keys belongs
                            /// to a different node.
                            /// </summary>
                            public RuntimeT(string name, VariantFactory varFactory)
                                : base(name)
                            {
                                DefaultSaveData = true;  // I.e. value is saved to project file
                                ipAddress = new StringVar("IpAddress");
                                Add(ipAddress);
                                subnetMask = new StringVar("SubnetMask");
                                Add(subnetMask);
                                defaultGateway = new StringVar("DefaultGateway");
                                Add(defaultGateway);

                                // Each child is flagged as well, in addition to the node-level
                                // flag set at the top of the constructor.
                                defaultGateway.DefaultSaveData = true;
                                subnetMask.DefaultSaveData = true;
                                ipAddress.DefaultSaveData = true;

                                // As in the parent, this is set only after all three children have
                                // been added.
                                Fixed = true;  // Costumer cannot add or remove members
                            }

                            /// <summary>
                            /// The fields are null on this path until SetFields binds them to the
                            /// copy's members.
                            /// </summary>
                            public RuntimeT(RuntimeT source)
                                : base(source)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Passes both flags on to the base unchanged, then rebinds the fields
                            /// exactly as the public copy constructor does.
                            /// </summary>
                            protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// Only forwards to the base initialization.
                            /// </summary>
                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            /// <summary>
                            /// The keys must match the names given to the children in the named
                            /// constructor; a member of another type under one of these keys makes
                            /// the cast throw.
                            /// </summary>
                            private void SetFields()
                            {
                                ipAddress = (StringVar)this.Members["IpAddress"];
                                subnetMask = (StringVar)this.Members["SubnetMask"];
                                defaultGateway = (StringVar)this.Members["DefaultGateway"];
                            }

                            #region IRuntimeT Members

                            /// <summary>
                            /// Exposed only through IRuntimeT, the interface nested in ProfiNetT.
                            /// </summary>
                            StringVar IRuntimeT.IpAddress
                            {
                                get { return ipAddress; }
                            }

                            StringVar IRuntimeT.SubnetMask
                            {
                                get { return subnetMask; }
                            }

                            StringVar IRuntimeT.DefaultGateway
                            {
                                get { return defaultGateway; }
                            }

                            /// <summary>
                            /// Returns this node as its concrete ProfiNetT.RuntimeT type.
                            /// </summary>
                            RuntimeT IRuntimeT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        /// <summary>
                        /// Read-only view of the runtime address block. Because it is declared
                        /// inside ProfiNetT, it is a different type from the IRuntimeT that
                        /// EthernetIpT uses.
                        /// </summary>
                        public interface IRuntimeT
                        {
                            StringVar IpAddress { get; }
                            StringVar SubnetMask { get; }
                            StringVar DefaultGateway { get; }
                            RuntimeT GetVar();
                        }
                    }

                    /// <summary>
                    /// Contract with the same shape as IProfiNetT, for EthernetIpT: three address
                    /// strings, a runtime block typed by EthernetIpT's own nested IRuntimeT, and a
                    /// GetVar that returns EthernetIpT.
                    /// </summary>
                    public interface IEthernetIpT
                    {
                        StringVar IpAddress { get; }
                        StringVar SubnetMask { get; }
                        StringVar DefaultGateway { get; }
                        EthernetIpT.IRuntimeT Runtime { get; }
                        EthernetIpT GetVar();
                    }

                    /// <summary>
                    /// Request and Response share the type EMCAVarsT.IFHPPPlusMessagePrintT, so
                    /// both messages expose the same layout.
                    /// </summary>
                    public interface IFHPPPlusT
                    {
                        EMCAVarsT.IFHPPPlusMessagePrintT Request { get; }
                        EMCAVarsT.IFHPPPlusMessagePrintT Response { get; }
                        FHPPPlusT GetVar();
                    }

                    /// <summary>
                    /// Implemented explicitly by ProfiNetT. Runtime is qualified as
                    /// ProfiNetT.IRuntimeT because this interface is declared in PrintT, where a
                    /// bare IRuntimeT would not name the interface nested in ProfiNetT.
                    /// </summary>
                    public interface IProfiNetT
                    {
                        StringVar IpAddress { get; }
                        StringVar SubnetMask { get; }
                        StringVar DefaultGateway { get; }
                        ProfiNetT.IRuntimeT Runtime { get; }
                        ProfiNetT GetVar();
                    }
                }

                /// <summary>
                /// FirmwareDownload
                /// </summary>
                public class FirmwareDownloadT : GenBaseComplexVar, IFirmwareDownloadT
                {
                    /// <summary>
                    /// The firmware file descriptor node and the two integer timeouts. All three
                    /// are registered in Members under the keys that SetFields uses.
                    /// </summary>
                    private FirmwareFileT firmwareFile;
                    private IntVar fileTransferTimeout;
                    private IntVar waitingOnDeviceTimeout;

                    /// <summary>
                    /// Creates the file node with the shared factory, then both timeouts, and gives
                    /// the timeouts their starting values.
                    /// </summary>
                    public FirmwareDownloadT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;  // I.e. value is saved to project file
                        firmwareFile = new FirmwareFileT("FirmwareFile", varFactory);
                        Add(firmwareFile);
                        fileTransferTimeout = new IntVar("FileTransferTimeout");
                        Add(fileTransferTimeout);
                        waitingOnDeviceTimeout = new IntVar("WaitingOnDeviceTimeout");
                        Add(waitingOnDeviceTimeout);

                        waitingOnDeviceTimeout.DefaultSaveData = true;
                        // The starting values are passed as strings: 120000 for
                        // WaitingOnDeviceTimeout and 90000 for FileTransferTimeout. They are set
                        // only in this constructor; the copy constructors do not set them again.
                        waitingOnDeviceTimeout.SetValue("120000", null);
                        fileTransferTimeout.DefaultSaveData = true;
                        fileTransferTimeout.SetValue("90000", null);

                        // Closed after all three children have been added and given their values.
                        Fixed = true;  // Costumer cannot add or remove members
                    }

                    /// <summary>
                    /// The fields are null on this path until SetFields binds them to the copy's
                    /// members.
                    /// </summary>
                    public FirmwareDownloadT(FirmwareDownloadT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Passes both flags on to the base unchanged, then rebinds the fields exactly
                    /// as the public copy constructor does.
                    /// </summary>
                    protected FirmwareDownloadT(FirmwareDownloadT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base initialization.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// FirmwareFile is cast to the nested FirmwareFileT and the timeouts to IntVar,
                    /// so a copied member under any of these keys must have that exact type.
                    /// </summary>
                    private void SetFields()
                    {
                        firmwareFile = (FirmwareFileT)this.Members["FirmwareFile"];
                        fileTransferTimeout = (IntVar)this.Members["FileTransferTimeout"];
                        waitingOnDeviceTimeout = (IntVar)this.Members["WaitingOnDeviceTimeout"];
                    }

                    #region IFirmwareDownloadT Members

                    /// <summary>
                    /// Returns the file node typed as its interface; the concrete FirmwareFileT can
                    /// be reached through IFirmwareFileT.GetVar.
                    /// </summary>
                    IFirmwareFileT IFirmwareDownloadT.FirmwareFile
                    {
                        get { return firmwareFile; }
                    }

                    IntVar IFirmwareDownloadT.FileTransferTimeout
                    {
                        get { return fileTransferTimeout; }
                    }

                    IntVar IFirmwareDownloadT.WaitingOnDeviceTimeout
                    {
                        get { return waitingOnDeviceTimeout; }
                    }

                    /// <summary>
                    /// Returns this node as its concrete type for holders of the interface.
                    /// </summary>
                    FirmwareDownloadT IFirmwareDownloadT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    /// <summary>
                    /// FirmwareFile
                    /// </summary>
                    public class FirmwareFileT : GenBaseComplexVar, IFirmwareFileT
                    {
                        /// <summary>
                        /// Fourteen descriptors of a firmware file. All are StringVar, including
                        /// the version, the creation date and every FCC min and max entry.
                        /// </summary>
                        private StringVar firmwareVersion;
                        private StringVar firmwareCreationDate;
                        private StringVar devicePartNumber;
                        private StringVar minPluginVersion;
                        private StringVar circuitBoardPartNumber;
                        private StringVar circuitBoardFCCMin;
                        private StringVar circuitBoardFCCMax;
                        private StringVar busProtocol;
                        private StringVar powerCircuitBoardPartNumber;
                        private StringVar powerCircuitBoardFCCMin;
                        private StringVar powerCircuitBoardFCCMax;
                        private StringVar encoderCircuitBoardPartNumber;
                        private StringVar encoderCircuitBoardFCCMin;
                        private StringVar encoderCircuitBoardFCCMax;

                        /// <summary>
                        /// Adds the fourteen strings in the order they are declared. Unlike the
                        /// timeouts in FirmwareDownloadT, none of them is given a starting value.
                        /// </summary>
                        public FirmwareFileT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;  // I.e. value is saved to project file
                            firmwareVersion = new StringVar("FirmwareVersion");
                            Add(firmwareVersion);
                            firmwareCreationDate = new StringVar("FirmwareCreationDate");
                            Add(firmwareCreationDate);
                            devicePartNumber = new StringVar("DevicePartNumber");
                            Add(devicePartNumber);
                            minPluginVersion = new StringVar("MinPluginVersion");
                            Add(minPluginVersion);
                            circuitBoardPartNumber = new StringVar("CircuitBoardPartNumber");
                            Add(circuitBoardPartNumber);
                            circuitBoardFCCMin = new StringVar("CircuitBoardFCCMin");
                            Add(circuitBoardFCCMin);
                            circuitBoardFCCMax = new StringVar("CircuitBoardFCCMax");
                            Add(circuitBoardFCCMax);
                            busProtocol = new StringVar("BusProtocol");
                            Add(busProtocol);
                            powerCircuitBoardPartNumber = new StringVar("PowerCircuitBoardPartNumber");
                            Add(powerCircuitBoardPartNumber);
                            powerCircuitBoardFCCMin = new StringVar("PowerCircuitBoardFCCMin");
                            Add(powerCircuitBoardFCCMin);
                            powerCircuitBoardFCCMax = new StringVar("PowerCircuitBoardFCCMax");
                            Add(powerCircuitBoardFCCMax);
                            encoderCircuitBoardPartNumber = new StringVar("EncoderCircuitBoardPartNumber");
                            Add(encoderCircuitBoardPartNumber);
                            encoderCircuitBoardFCCMin = new StringVar("EncoderCircuitBoardFCCMin");
                            Add(encoderCircuitBoardFCCMin);
                            encoderCircuitBoardFCCMax = new StringVar("EncoderCircuitBoardFCCMax");
                            Add(encoderCircuitBoardFCCMax);

                            // All fourteen children are flagged, but not in the Add order. When
                            // you add a member, also add it to this list; any member missing here
                            // is simply left unflagged.
                            busProtocol.DefaultSaveData = true;
                            firmwareVersion.DefaultSaveData = true;
                            powerCircuitBoardPartNumber.DefaultSaveData = true;
                            encoderCircuitBoardPartNumber.DefaultSaveData = true;
                            devicePartNumber.DefaultSaveData = true;
                            powerCircuitBoardFCCMax.DefaultSaveData = true;
                            encoderCircuitBoardFCCMin.DefaultSaveData = true;
                            circuitBoardFCCMax.DefaultSaveData = true;
                            encoderCircuitBoardFCCMax.DefaultSaveData = true;
                            minPluginVersion.DefaultSaveData = true;
                            powerCircuitBoardFCCMin.DefaultSaveData = true;
                            circuitBoardPartNumber.DefaultSaveData = true;
                            firmwareCreationDate.DefaultSaveData = true;
                            circuitBoardFCCMin.DefaultSaveData = true;

                            // Closed only after all fourteen children have been added and flagged.
                            Fixed = true;  // Costumer cannot add or remove members
                        }

                        /// <summary>
                        /// All fourteen fields stay null on this path until SetFields binds them to
                        /// the copy's members.
                        /// </summary>
                        public FirmwareFileT(FirmwareFileT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Passes both flags on to the base unchanged, then rebinds the fields
                        /// exactly as the public copy constructor does.
                        /// </summary>
                        protected FirmwareFileT(FirmwareFileT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Only forwards to the base initialization.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Each key must match the name given to that child in the named
                        /// constructor. A member of another type under one of these keys makes the
                        /// cast throw.
                        /// </summary>
                        private void SetFields()
                        {
                            firmwareVersion = (StringVar)this.Members["FirmwareVersion"];
                            firmwareCreationDate = (StringVar)this.Members["FirmwareCreationDate"];
                            devicePartNumber = (StringVar)this.Members["DevicePartNumber"];
                            minPluginVersion = (StringVar)this.Members["MinPluginVersion"];
                            circuitBoardPartNumber = (StringVar)this.Members["CircuitBoardPartNumber"];
                            circuitBoardFCCMin = (StringVar)this.Members["CircuitBoardFCCMin"];
                            circuitBoardFCCMax = (StringVar)this.Members["CircuitBoardFCCMax"];
                            busProtocol = (StringVar)this.Members["BusProtocol"];
                            powerCircuitBoardPartNumber = (StringVar)this.Members["PowerCircuitBoardPartNumber"];
                            powerCircuitBoardFCCMin = (StringVar)this.Members["PowerCircuitBoardFCCMin"];
                            powerCircuitBoardFCCMax = (StringVar)this.Members["PowerCircuitBoardFCCMax"];
                            encoderCircuitBoardPartNumber = (StringVar)this.Members["EncoderCircuitBoardPartNumber"];
                            encoderCircuitBoardFCCMin = (StringVar)this.Members["EncoderCircuitBoardFCCMin"];
                            encoderCircuitBoardFCCMax = (StringVar)this.Members["EncoderCircuitBoardFCCMax"];
                        }

                        #region IFirmwareFileT Members

                        /// <summary>
                        /// Every getter below returns the field that SetFields or the named
                        /// constructor bound, and is reachable through IFirmwareFileT only.
                        /// </summary>
                        StringVar IFirmwareFileT.FirmwareVersion
                        {
                            get { return firmwareVersion; }
                        }

                        StringVar IFirmwareFileT.FirmwareCreationDate
                        {
                            get { return firmwareCreationDate; }
                        }

                        StringVar IFirmwareFileT.DevicePartNumber
                        {
                            get { return devicePartNumber; }
                        }

                        StringVar IFirmwareFileT.MinPluginVersion
                        {
                            get { return minPluginVersion; }
                        }

                        StringVar IFirmwareFileT.CircuitBoardPartNumber
                        {
                            get { return circuitBoardPartNumber; }
                        }

                        StringVar IFirmwareFileT.CircuitBoardFCCMin
                        {
                            get { return circuitBoardFCCMin; }
                        }

                        StringVar IFirmwareFileT.CircuitBoardFCCMax
                        {
                            get { return circuitBoardFCCMax; }
                        }

                        StringVar IFirmwareFileT.BusProtocol
                        {
                            get { return busProtocol; }
                        }

                        StringVar IFirmwareFileT.PowerCircuitBoardPartNumber
                        {
                            get { return powerCircuitBoardPartNumber; }
                        }

                        StringVar IFirmwareFileT.PowerCircuitBoardFCCMin
                        {
                            get { return powerCircuitBoardFCCMin; }
                        }

                        StringVar IFirmwareFileT.PowerCircuitBoardFCCMax
                        {
                            get { return powerCircuitBoardFCCMax; }
                        }

                        StringVar IFirmwareFileT.EncoderCircuitBoardPartNumber
                        {
                            get { return encoderCircuitBoardPartNumber; }
                        }

                        StringVar IFirmwareFileT.EncoderCircuitBoardFCCMin
                        {
                            get { return encoderCircuitBoardFCCMin; }
                        }

                        StringVar IFirmwareFileT.EncoderCircuitBoardFCCMax
                        {
                            get { return encoderCircuitBoardFCCMax; }
                        }

                        /// <summary>
                        /// Returns this node as its concrete FirmwareFileT type.
                        /// </summary>
                        FirmwareFileT IFirmwareFileT.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }

                    /// <summary>
                    /// Read-only view of the fourteen firmware file descriptors plus GetVar;
                    /// FirmwareDownloadT returns its file node typed as this interface.
                    /// </summary>
                    public interface IFirmwareFileT
                    {
                        StringVar FirmwareVersion { get; }
                        StringVar FirmwareCreationDate { get; }
                        StringVar DevicePartNumber { get; }
                        StringVar MinPluginVersion { get; }
                        StringVar CircuitBoardPartNumber { get; }
                        StringVar CircuitBoardFCCMin { get; }
                        StringVar CircuitBoardFCCMax { get; }
                        StringVar BusProtocol { get; }
                        StringVar PowerCircuitBoardPartNumber { get; }
                        StringVar PowerCircuitBoardFCCMin { get; }
                        StringVar PowerCircuitBoardFCCMax { get; }
                        StringVar EncoderCircuitBoardPartNumber { get; }
                        StringVar EncoderCircuitBoardFCCMin { get; }
                        StringVar EncoderCircuitBoardFCCMax { get; }
                        FirmwareFileT GetVar();
                    }
                }

                /// <summary>
                /// Limits
                /// </summary>
                /// <remarks>
                /// Limits
                /// </remarks>
                public partial class LimitsT : GenBaseComplexVar, ILimitsT
                {
                    /// <summary>
                    /// Typed fields for the limit categories, from position, velocity and
                    /// acceleration through I2T level, torque feed forward and feed constant. Each
                    /// field has its own node type.
                    /// </summary>
                    private PositionT position;
                    private VelocityT velocity;
                    private AccelerationT acceleration;
                    private ForceT force;
                    private CurrentT current;
                    private TorqueT torque;
                    private VoltageT voltage;
                    private TemperatureT temperature;
                    private MassT mass;
                    private TimeT time;
                    private SmoothingT smoothing;
                    private GainT gain;
                    private VelocityControlGainT velocityControlGain;
                    /// <summary>
                    /// Bus and network settings (CANopen node id, network port, connection timeout)
                    /// are kept in this same node, beside the physical limits.
                    /// </summary>
                    private CanOpenNodeIdT canOpenNodeId;
                    private NetworkPortT networkPort;
                    private ConnectionTimeoutT connectionTimeout;
                    private FollowingSetT followingSet;
                    private RecordNumberT recordNumber;
                    private WarningErrorT warningError;
                    private I2TLevelT i2TLevel;
                    private OperationModeT operationMode;
                    private TorqueFeedForwardT torqueFeedForward;
                    private FeedConstantT feedConstant;
                }
            }
        }
    }
}
