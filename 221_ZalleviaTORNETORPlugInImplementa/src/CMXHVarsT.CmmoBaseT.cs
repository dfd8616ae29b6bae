/*
 * Builds a tree of editor variables for a drive device, where each composite node derives from
 * GenBaseComplexVar and holds its children as named members. A fresh node is made from a name and
 * a VariantFactory: it creates each child, registers it with Add, flags it for saving and then
 * marks the node Fixed. A copied node instead gets its children through the base copy constructor,
 * and SetFields then looks each one up in Members by the same name string to refill the typed
 * fields. Explicit interface properties return those fields, and GetVar hands back the concrete
 * node so interface holders can reach the full type.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DataT : GenBaseComplexVar, IDataT
            {
                /// <summary>
                /// Read-only view of an identification node. ProductType is a LongVar while most
                /// other entries are IntVar, so a caller that reads it through this interface must
                /// handle the wider value type.
                /// </summary>
                public interface IIdentificationT
                {
                    LongVar ProductType { get; }
                    IntVar MotorTechnology { get; }
                    IntVar NominalCurrent { get; }
                    IntVar InputVoltage { get; }
                    /// <summary>
                    /// Unlike its neighbours, the bus protocol is exposed as its own BusProtocolsT
                    /// node rather than a plain IntVar, so callers get that type's own members.
                    /// </summary>
                    BusProtocolsT BusProtocol { get; }
                    IntVar SwitchInputOutput { get; }
                    IntVar CountPhases { get; }
                    IntVar Panel { get; }
                    IntVar MeasuringUnit { get; }
                    IntVar Design { get; }
                    IntVar FlangeSize { get; }
                    IntVar ConstructionSize { get; }
                    IntVar ElectricConnection { get; }
                    IntVar Brake { get; }
                    /// <summary>
                    /// Returns the concrete IdentificationT behind this view, so code holding only
                    /// the interface can reach members the interface does not list.
                    /// </summary>
                    IdentificationT GetVar();
                }

                /// <summary>
                /// Motor view that mixes nested node views (Operation, BrakeControl) with a plain
                /// flag. The nested views are typed through MotorT's own interfaces, so MotorT must
                /// declare IOperationT and IBrakeControlT.
                /// </summary>
                public interface IMotorT
                {
                    MotorT.IOperationT Operation { get; }
                    MotorT.IBrakeControlT BrakeControl { get; }
                    BoolVar MotorValuesEditable { get; }
                    MotorT GetVar();
                }

                /// <summary>
                /// Trace view that exposes only the configuration subtree and the concrete node.
                /// </summary>
                public interface ITraceT
                {
                    TraceT.IConfigurationT Configuration { get; }
                    TraceT GetVar();
                }
            }
            
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            {
                /// <summary>
                /// Each field points to the same object that is registered in Members under the
                /// matching name. This gives typed access without a dictionary lookup and cast on
                /// every read, but the two must be kept in step.
                /// </summary>
                private StringVar projectIdentifier;
                private ConnectionInformationT connectionInformation;
                private InformationT information;
                private FirmwareSupportedFeaturesT firmwareSupportedFeatures;
                private IdentificationT identification;
                private SystemOfMeasurementsT systemOfMeasurements;
                private StatusT status;
                private DataT data;
                private ConfigurationT configuration;
                private ApplicationDataT applicationData;
                private AxisT axis;
                private MotorT motor;
                private ControllerT controller;
                private ValueMappingT valueMapping;
                private HomingT homing;
                /// <summary>
                /// The name is qualified so that this child is the ClosedLoopT declared in
                /// CMXHVarsT. An unqualified name would follow C# nested-scope lookup from DeviceT
                /// outward and take the nearest enclosing declaration first.
                /// </summary>
                private CMXHVarsT.ClosedLoopT closedLoop;

                /// <summary>
                /// Builds a new device subtree. Every child gets its member name here, and
                /// SetFields later relies on exactly these strings to find the children again in a
                /// copy.
                /// </summary>
                public DeviceT(string name, VariantFactory varFactory) : base(name)
                {
                    // The container is flagged for saving before any child is added. Each complex
                    // child class in this file sets the same flag in its own constructor.
                    DefaultSaveData = true;
                    // The assignment inside Add both stores the typed reference in the field and
                    // registers the same instance as a member, so the field and Members agree from
                    // the start.
                    Add(projectIdentifier = new StringVar("ProjectIdentifier"));
                    Add(connectionInformation = new ConnectionInformationT("ConnectionInformation", varFactory));
                    Add(information = new InformationT("Information", varFactory));
                    Add(firmwareSupportedFeatures = new FirmwareSupportedFeaturesT("FirmwareSupportedFeatures", varFactory));
                    Add(identification = new IdentificationT("Identification", varFactory));
                    Add(systemOfMeasurements = new SystemOfMeasurementsT("SystemOfMeasurements", varFactory));
                    Add(status = new StatusT("Status", varFactory));
                    Add(data = new DataT("Data", varFactory));
                    Add(configuration = new ConfigurationT("Configuration", varFactory));
                    Add(applicationData = new ApplicationDataT("ApplicationData", varFactory));
                    Add(axis = new AxisT("Axis", varFactory));
                    Add(motor = new MotorT("Motor", varFactory));
                    Add(controller = new ControllerT("Controller", varFactory));
                    Add(valueMapping = new ValueMappingT("ValueMapping", varFactory));
                    Add(homing = new HomingT("Homing", varFactory));
                    // The child is named "ClosedLoop" like the controller's own closed-loop child.
                    // There is no clash because each name is a key only within its own container's
                    // Members.
                    Add(closedLoop = new CMXHVarsT.ClosedLoopT("ClosedLoop", varFactory));
                    // Plain variables built inline do not set the save flag themselves here, so it
                    // is set explicitly after Add for the project identifier.
                    projectIdentifier.DefaultSaveData = true;
                    // Fixed is set only after the last Add, so the complete child set is in place
                    // before the node is marked fixed.
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor. The base fills Members from the source, but this constructor
                /// does not assign the typed fields, so they would stay null and every interface
                /// getter would return null until SetFields runs.
                /// </summary>
                public DeviceT(DeviceT source) : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Copy variant that passes beginInit and excludeExpressions through to the base
                /// unchanged. Like the public copy constructor, it must end with SetFields to
                /// rebind the typed fields.
                /// </summary>
                protected DeviceT(DeviceT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Rebinds every typed field from Members by name after a copy. Each key must match
                /// the name given in the name-based constructor, and each cast must match the type
                /// created there, or the cast fails with an InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    // The order of the lookups does not matter, because each one reads an
                    // independent key. It is kept parallel to the constructor so that a missing
                    // entry is easy to spot.
                    projectIdentifier = (StringVar)Members["ProjectIdentifier"];
                    connectionInformation = (ConnectionInformationT)Members["ConnectionInformation"];
                    information = (InformationT)Members["Information"];
                    firmwareSupportedFeatures = (FirmwareSupportedFeaturesT)Members["FirmwareSupportedFeatures"];
                    identification = (IdentificationT)Members["Identification"];
                    systemOfMeasurements = (SystemOfMeasurementsT)Members["SystemOfMeasurements"];
                    status = (StatusT)Members["Status"];
                    data = (DataT)Members["Data"];
                    configuration = (ConfigurationT)Members["Configuration"];
                    applicationData = (ApplicationDataT)Members["ApplicationData"];
                    axis = (AxisT)Members["Axis"];
                    motor = (MotorT)Members["Motor"];
                    controller = (ControllerT)Members["Controller"];
                    valueMapping = (ValueMappingT)Members["ValueMapping"];
                    homing = (HomingT)Members["Homing"];
                    closedLoop = (CMXHVarsT.ClosedLoopT)Members["ClosedLoop"];
                }

                /// <summary>
                /// Explicit interface implementation: the property is visible only through an
                /// IDeviceT reference, not on DeviceT itself. The same pattern is used for every
                /// child below.
                /// </summary>
                StringVar IDeviceT.ProjectIdentifier
                {
                    get { return projectIdentifier; }
                }

                IConnectionInformationT IDeviceT.ConnectionInformation
                {
                    get { return connectionInformation; }
                }

                IInformationT IDeviceT.Information
                {
                    get { return information; }
                }

                IFirmwareSupportedFeaturesT IDeviceT.FirmwareSupportedFeatures
                {
                    get { return firmwareSupportedFeatures; }
                }

                IIdentificationT IDeviceT.Identification
                {
                    get { return identification; }
                }

                ISystemOfMeasurementsT IDeviceT.SystemOfMeasurements
                {
                    get { return systemOfMeasurements; }
                }

                IStatusT IDeviceT.Status
                {
                    get { return status; }
                }

                IDataT IDeviceT.Data
                {
                    get { return data; }
                }

                IConfigurationT IDeviceT.Configuration
                {
                    get { return configuration; }
                }

                IApplicationDataT IDeviceT.ApplicationData
                {
                    get { return applicationData; }
                }

                IAxisT IDeviceT.Axis
                {
                    get { return axis; }
                }

                IMotorT IDeviceT.Motor
                {
                    get { return motor; }
                }

                IControllerT IDeviceT.Controller
                {
                    get { return controller; }
                }

                IValueMappingT IDeviceT.ValueMapping
                {
                    get { return valueMapping; }
                }

                IHomingT IDeviceT.Homing
                {
                    get { return homing; }
                }

                /// <summary>
                /// Returns the explicitly qualified outer closed-loop node, so its interface type
                /// is also qualified as CMXHVarsT.IClosedLoopT.
                /// </summary>
                CMXHVarsT.IClosedLoopT IDeviceT.ClosedLoop
                {
                    get { return closedLoop; }
                }

                /// <summary>
                /// Returns the node itself, which lets code that holds IDeviceT recover DeviceT
                /// without a cast.
                /// </summary>
                DeviceT IDeviceT.GetVar()
                {
                    return this;
                }

                public partial class ControllerT : GenBaseComplexVar, DeviceT.IControllerT
                {
                    /// <summary>
                    /// Typed shortcuts to the controller's three children, kept in step with
                    /// Members in the same way as in DeviceT.
                    /// </summary>
                    private FieldbusT fieldbus;
                    private MessagesT messages;
                    /// <summary>
                    /// Unqualified, so the type comes from nested-scope lookup starting at
                    /// ControllerT. The device-level field names CMXHVarsT.ClosedLoopT explicitly,
                    /// so the two fields need not share a type.
                    /// </summary>
                    private ClosedLoopT closedLoop;

                    /// <summary>
                    /// Creates the controller subtree in the order fieldbus, messages, closed loop,
                    /// then fixes the node. The member names here are the keys SetFields uses.
                    /// </summary>
                    public ControllerT(string name, VariantFactory varFactory) : base(name)
                    {
                        DefaultSaveData = true;
                        Add(fieldbus = new FieldbusT("Fieldbus", varFactory));
                        Add(messages = new MessagesT("Messages", varFactory));
                        Add(closedLoop = new ClosedLoopT("ClosedLoop", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy path: the base supplies the children, and SetFields restores the typed
                    /// fields so the interface getters do not return null.
                    /// </summary>
                    public ControllerT(ControllerT source) : base(source)
                    {
                        SetFields();
                    }

                    protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Each key must match the name passed to the corresponding constructor call
                    /// above, and each cast must match the type created there.
                    /// </summary>
                    private void SetFields()
                    {
                        fieldbus = (FieldbusT)Members["Fieldbus"];
                        messages = (MessagesT)Members["Messages"];
                        closedLoop = (ClosedLoopT)Members["ClosedLoop"];
                    }

                    IFieldbusT IControllerT.Fieldbus
                    {
                        get { return fieldbus; }
                    }

                    IMessagesT IControllerT.Messages
                    {
                        get { return messages; }
                    }

                    IClosedLoopT IControllerT.ClosedLoop
                    {
                        get { return closedLoop; }
                    }

                    ControllerT IControllerT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Fieldbus node that groups the profile selection, a separate long value and
                    /// the per-bus settings for CANopen and Modbus TCP.
                    /// </summary>
                    public class FieldbusT : GenBaseComplexVar, ControllerT.IFieldbusT
                    {
                        private FhppProfilesT profile;
                        /// <summary>
                        /// Kept alongside profile as an independent LongVar member. Both are
                        /// exposed through IFieldbusT, and nothing shown here links their values.
                        /// </summary>
                        private LongVar profileTemp;
                        private CanOpenT canOpen;
                        private ModbusTCPT modbusTCP;

                        public FieldbusT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            // The profile node is created through the factory like the other
                            // complex children, while ProfileTemp below is a plain LongVar built
                            // directly.
                            Add(profile = new FhppProfilesT("Profile", varFactory));
                            Add(profileTemp = new LongVar("ProfileTemp"));
                            Add(canOpen = new CanOpenT("CanOpen", varFactory));
                            Add(modbusTCP = new ModbusTCPT("ModbusTCP", varFactory));
                            // As with the device's project identifier, the inline plain variable
                            // is flagged for saving explicitly after Add.
                            profileTemp.DefaultSaveData = true;
                            Fixed = true;
                        }

                        public FieldbusT(FieldbusT source) : base(source)
                        {
                            SetFields();
                        }

                        protected FieldbusT(FieldbusT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        private void SetFields()
                        {
                            profile = (FhppProfilesT)Members["Profile"];
                            // The cast to LongVar must match the type created in the constructor.
                            // A different variable type stored under "ProfileTemp" would make this
                            // line throw.
                            profileTemp = (LongVar)Members["ProfileTemp"];
                            canOpen = (CanOpenT)Members["CanOpen"];
                            modbusTCP = (ModbusTCPT)Members["ModbusTCP"];
                        }

                        /// <summary>
                        /// Exposes the concrete FhppProfilesT rather than an interface, so callers
                        /// get the full profile type directly.
                        /// </summary>
                        FhppProfilesT IFieldbusT.Profile
                        {
                            get { return profile; }
                        }

                        LongVar IFieldbusT.ProfileTemp
                        {
                            get { return profileTemp; }
                        }

                        ICanOpenT IFieldbusT.CanOpen
                        {
                            get { return canOpen; }
                        }

                        IModbusTCPT IFieldbusT.ModbusTCP
                        {
                            get { return modbusTCP; }
                        }

                        FieldbusT IFieldbusT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// CANopen settings node holding the baud rate selection and a node ID
                        /// whose type carries its own limits.
                        /// </summary>
                        public class CanOpenT : GenBaseComplexVar, FieldbusT.ICanOpenT
                        {
                            private CanOpenBaudratesT baudrate;
                            /// <summary>
                            /// The node ID field keeps a reference to the limited type, so a value
                            /// assigned later is checked against that type's own range, which is
                            /// not defined here.
                            /// </summary>
                            private TypeCanOpenNodeIdLimitedT canID;

                            public CanOpenT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(baudrate = new CanOpenBaudratesT("Baudrate", varFactory));
                                Add(canID = new TypeCanOpenNodeIdLimitedT("CanID", varFactory));
                                // Gives a newly built node a node ID of 0x1, which is hexadecimal
                                // for 1. The cast on null picks the SetValue overload whose second
                                // parameter is a string. This default is applied only in the
                                // name-based constructor, while copies take the value from their
                                // source.
                                canID.SetValue("0x1", (string)null);
                                Fixed = true;
                            }

                            /// <summary>
                            /// Copying does not reapply the 0x1 default, because the copied CanID
                            /// keeps whatever value the source held.
                            /// </summary>
                            public CanOpenT(CanOpenT source) : base(source)
                            {
                                SetFields();
                            }

                            protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            protected override void DoInit(CalculatorFactory calcFactory)
                            {
                                base.DoInit(calcFactory);
                            }

                            private void SetFields()
                            {
                                baudrate = (CanOpenBaudratesT)Members["Baudrate"];
                                canID = (TypeCanOpenNodeIdLimitedT)Members["CanID"];
                            }

                            CanOpenBaudratesT ICanOpenT.Baudrate
                            {
                                get { return baudrate; }
                            }

                            TypeCanOpenNodeIdLimitedT ICanOpenT.CanID
                            {
                                get { return canID; }
                            }

                            CanOpenT ICanOpenT.GetVar()
                            {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// Modbus TCP settings node with a port and a communication timeout, both
                        /// limited types. Unlike its siblings it has no DoInit override, so base
                        /// initialization applies unchanged.
                        /// </summary>
                        public class ModbusTCPT : GenBaseComplexVar, FieldbusT.IModbusTCPT
                        {
                            private TypeNetworkPortLimitedT port;
                            private TypeTimeCommunicationTimeoutLimitedT timeout;

                            /// <summary>
                            /// No default value is set for the port or timeout here, so a new node
                            /// starts with whatever the limited types themselves provide.
                            /// </summary>
                            public ModbusTCPT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(port = new TypeNetworkPortLimitedT("Port", varFactory));
                                Add(timeout = new TypeTimeCommunicationTimeoutLimitedT("Timeout", varFactory));
                                // Fixed is set after both children are added, matching the order
                                // used by every other node in this file.
                                Fixed = true;
                            }

                            public ModbusTCPT(ModbusTCPT source) : base(source)
                            {
                                SetFields();
                            }

                            protected ModbusTCPT(ModbusTCPT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            private void SetFields()
                            {
                                port = (TypeNetworkPortLimitedT)Members["Port"];
                                timeout = (TypeTimeCommunicationTimeoutLimitedT)Members["Timeout"];
                            }

                            TypeNetworkPortLimitedT IModbusTCPT.Port
                            {
                                get { return port; }
                            }

                            TypeTimeCommunicationTimeoutLimitedT IModbusTCPT.Timeout
                            {
                                get { return timeout; }
                            }

                            ModbusTCPT IModbusTCPT.GetVar()
                            {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// Read-only view of the CANopen node. GetVar returns the concrete CanOpenT
                        /// for callers that need more than the two settings.
                        /// </summary>
                        public interface ICanOpenT
                        {
                            CanOpenBaudratesT Baudrate { get; }
                            TypeCanOpenNodeIdLimitedT CanID { get; }
                            CanOpenT GetVar();
                        }
                        
                        /// <summary>
                        /// Read-only view of the Modbus TCP node. Port and Timeout are returned as
                        /// the concrete limited types.
                        /// </summary>
                        public interface IModbusTCPT
                        {
                            TypeNetworkPortLimitedT Port { get; }
                            TypeTimeCommunicationTimeoutLimitedT Timeout { get; }
                            ModbusTCPT GetVar();
                        }
                    }
                    
                    public partial class MessagesT : GenBaseComplexVar, ControllerT.IMessagesT
                    {
                        /// <summary>
                        /// Typed shortcuts to the two message-window nodes, which are also
                        /// registered in Members under "FollowingError" and "MotionComplete".
                        /// </summary>
                        private FollowingErrorT followingError;
                        private MotionCompleteT motionComplete;

                        /// <summary>
                        /// Creates the following-error and motion-complete children through the
                        /// factory, flags the node for saving, then fixes it.
                        /// </summary>
                        public MessagesT(string name, VariantFactory varFactory) : base(name)
                        {
                            DefaultSaveData = true;
                            Add(followingError = new FollowingErrorT("FollowingError", varFactory));
                            Add(motionComplete = new MotionCompleteT("MotionComplete", varFactory));
                            Fixed = true;
                        }

                        public MessagesT(MessagesT source) : base(source)
                        {
                            SetFields();
                        }

                        protected MessagesT(MessagesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Restores the typed fields after a copy. The keys must equal the names
                        /// used in the constructor above.
                        /// </summary>
                        private void SetFields()
                        {
                            followingError = (FollowingErrorT)Members["FollowingError"];
                            motionComplete = (MotionCompleteT)Members["MotionComplete"];
                        }

                        IFollowingErrorT IMessagesT.FollowingError
                        {
                            get { return followingError; }
                        }

                        IMotionCompleteT IMessagesT.MotionComplete
                        {
                            get { return motionComplete; }
                        }

                        MessagesT IMessagesT.GetVar()
                        {
                            return this;
                        }

                        /// <summary>
                        /// Motion-complete settings node pairing a velocity window, in a user unit
                        /// type, with a force window, in a technical unit type. Each window carries
                        /// the limits of its own type.
                        /// </summary>
                        public class MotionCompleteT : GenBaseComplexVar, MessagesT.IMotionCompleteT
                        {
                            private TypeVelocityUserLimitedT velocityWindow;
                            private TypeForceTechnicalLimitedT forceWindow;

                            /// <summary>
                            /// Creates both window children with no explicit default values, then
                            /// fixes the node.
                            /// </summary>
                            public MotionCompleteT(string name, VariantFactory varFactory) : base(name)
                            {
                                DefaultSaveData = true;
                                Add(velocityWindow = new TypeVelocityUserLimitedT("VelocityWindow", varFactory));
                                Add(forceWindow = new TypeForceTechnicalLimitedT("ForceWindow", varFactory));
                                Fixed = true;
                            }

                            public MotionCompleteT(MotionCompleteT source) : base(source)
                            {
                                SetFields();
                            }

                            protected MotionCompleteT(MotionCompleteT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }

                            /// <summary>
                            /// As in the other nodes, this must run in both copy constructors, or
                            /// the two window fields stay null.
                            /// </summary>
                            private void SetFields()
                            {
                                velocityWindow = (TypeVelocityUserLimitedT)Members["VelocityWindow"];
                                forceWindow = (TypeForceTechnicalLimitedT)Members["ForceWindow"];
                            }

                            TypeVelocityUserLimitedT IMotionCompleteT.VelocityWindow
                            {
                                get { return velocityWindow; }
                            }

                            TypeForceTechnicalLimitedT IMotionCompleteT.ForceWindow
                            {
                                get { return forceWindow; }
                            }

                            /// <summary>
                            /// Returns the node itself so holders of IMotionCompleteT can reach the
                            /// concrete MotionCompleteT.
                            /// </summary>
                            MotionCompleteT IMotionCompleteT.GetVar()
                            {
                                return this;
                            }
                        }
                    }
                }
            }
        }
    }
}
