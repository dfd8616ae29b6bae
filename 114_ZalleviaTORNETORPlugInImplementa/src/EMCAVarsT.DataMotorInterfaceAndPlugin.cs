/*
 * Defines the editor-side variable tree for the motor brake, motor operation and current,
 * messages, the network interface, the trace paths and manual moves under a CmmoBaseT object, plus
 * the interfaces through which the rest of the plug-in reads it. Every class shown follows one
 * pattern: a naming constructor builds the child variables with base.Add and then sets Fixed, a
 * copy constructor lets the base copy the members, and SetFields then looks the children up again
 * by name. The interfaces expose those children as read-only properties, and GetVar hands back the
 * concrete object. ManualMoveT is the only class here that adds an expression during DoInit.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca {
    public partial class EMCAVarsT : DrivesVarsT, IEMCAVarsT {

        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EMCAVarsT.ICmmoBaseT {
            
            public partial class DataT : GenBaseComplexVar, CmmoBaseT.IDataT {

                public partial class MotorT : GenBaseComplexVar, DataT.IMotorT {
                    /// <summary>
                    /// Complex variable grouping the two brake timing values. It is reached through
                    /// IBrakeControlT, because its public surface consists only of explicit
                    /// interface members.
                    /// </summary>
                    public class BrakeControlT : GenBaseComplexVar, DataT.MotorT.IBrakeControlT {
                        /// <summary>
                        /// Both delay fields hold the same child objects that are stored in the
                        /// base Members collection, so reading a field and reading Members by name
                        /// give the same variable.
                        /// </summary>
                        private EMCAVarsT.TypeTimeLimitedT lockDelay;
                        private EMCAVarsT.TypeTimeLimitedT unlockDelay;

                        /// <summary>
                        /// Builds a fresh instance. Each child is named by a string literal, and
                        /// SetFields depends on those literals to find the children again in a
                        /// copy.
                        /// </summary>
                        public BrakeControlT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
                                base(name)
                        {
                            // Turns on default saving for this group. The children are built by
                            // TypeTimeLimitedT with the same factory, so this class does not set
                            // their save flags itself.
                            DefaultSaveData = true;
                            // The assignment inside the Add call stores the new child in the
                            // private field and registers it with the base in one step, so the
                            // field and the Members entry are one object.
                            base.Add(lockDelay = new EMCAVarsT.TypeTimeLimitedT("LockDelay", varFactory));
                            base.Add(unlockDelay = new EMCAVarsT.TypeTimeLimitedT("UnlockDelay", varFactory));
                            // Fixed is set only after both children have been added. The copy
                            // constructors do not set it here.
                            Fixed = true;
                        }
                        /// <summary>
                        /// Copy constructor. The base copies the members first, and only then can
                        /// SetFields point the private fields at the copy's own children rather
                        /// than at the source's.
                        /// </summary>
                        public BrakeControlT(MotorT.BrakeControlT source) :
                                base(source)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Copy variant that passes the beginInit and excludeExpressions choices
                        /// through to the base. Field binding afterwards is identical to the public
                        /// copy path.
                        /// </summary>
                        protected BrakeControlT(MotorT.BrakeControlT source, bool beginInit, bool excludeExpressions) :
                                base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Rebinds the fields by looking up member names. If a name here differs
                        /// from the one used in the naming constructor, the lookup fails, and if
                        /// the stored member has another type the cast throws InvalidCastException.
                        /// </summary>
                        private void SetFields() {
                            lockDelay = (EMCAVarsT.TypeTimeLimitedT)Members["LockDelay"];
                            unlockDelay = (EMCAVarsT.TypeTimeLimitedT)Members["UnlockDelay"];
                        }
                
                        /// <summary>
                        /// Explicit interface implementation, so callers need an IBrakeControlT
                        /// reference to read LockDelay. The getter returns the live child object,
                        /// not a snapshot of its value.
                        /// </summary>
                        EMCAVarsT.TypeTimeLimitedT DataT.MotorT.IBrakeControlT.LockDelay {
                            get { return lockDelay; }
                        }
                        EMCAVarsT.TypeTimeLimitedT DataT.MotorT.IBrakeControlT.UnlockDelay {
                            get { return unlockDelay; }
                        }

                        /// <summary>
                        /// Returns this instance typed as the concrete class, so code holding only
                        /// the interface can get back to the full variable object.
                        /// </summary>
                        MotorT.BrakeControlT DataT.MotorT.IBrakeControlT.GetVar() {
                            return this;
                        }
                    }
                    public partial class OperationT : GenBaseComplexVar, DataT.MotorT.IOperationT {

                        /// <summary>
                        /// The IOperationT getters return the operationMode, motorCurrent and
                        /// messages fields of this partial class. MotorCurrent and Messages are
                        /// typed as the nested interfaces, not the concrete classes.
                        /// </summary>
                        MotorOperationModesT DataT.MotorT.IOperationT.OperationMode {
                            get { return operationMode; }
                        }
                        MotorT.OperationT.IMotorCurrentT DataT.MotorT.IOperationT.MotorCurrent {
                            get { return motorCurrent; }
                        }
                        MotorT.OperationT.IMessagesT DataT.MotorT.IOperationT.Messages {
                            get { return messages; }
                        }
                        /// <summary>
                        /// Same round trip as the other GetVar methods: the interface reference
                        /// resolves back to this OperationT object.
                        /// </summary>
                        MotorT.OperationT DataT.MotorT.IOperationT.GetVar() {
                            return this;
                        }
                        #region internal types

                        /// <summary>
                        /// Complex variable for the three current-related values of motor
                        /// operation. Each child has a distinct limited type, so a swapped name in
                        /// SetFields shows up as a cast failure rather than going unnoticed.
                        /// </summary>
                        public class MotorCurrentT : GenBaseComplexVar, DataT.MotorT.OperationT.IMotorCurrentT {
                            private EMCAVarsT.TypeCurrentLimitedT maximumCurrent;
                            private EMCAVarsT.TypeCurrentUserLimitedT basisCurrent;
                            private EMCAVarsT.TypeHoldForceUserLimitedT holdForce;

                            public MotorCurrentT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
                                    base(name)
                            {
                                DefaultSaveData = true;
                                // The children are added in this order, MaximumCurrent,
                                // BasisCurrent and then HoldForce, and each is stored in its field
                                // by the same assignment-inside-Add idiom.
                                base.Add(maximumCurrent = new EMCAVarsT.TypeCurrentLimitedT("MaximumCurrent", varFactory));
                                base.Add(basisCurrent = new EMCAVarsT.TypeCurrentUserLimitedT("BasisCurrent", varFactory));
                                base.Add(holdForce = new EMCAVarsT.TypeHoldForceUserLimitedT("HoldForce", varFactory));
                                // Fixed comes last, after all three members exist.
                                Fixed = true;
                            }
                            /// <summary>
                            /// Public copy path. The base copies the members, and SetFields then
                            /// rebinds all three fields to the copies.
                            /// </summary>
                            public MotorCurrentT(MotorT.OperationT.MotorCurrentT source) :
                                    base(source)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Protected copy path that forwards the beginInit and
                            /// excludeExpressions flags unchanged to the base constructor.
                            /// </summary>
                            protected MotorCurrentT(MotorT.OperationT.MotorCurrentT source, bool beginInit, bool excludeExpressions) :
                                    base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Each lookup uses the same literal as the naming constructor, and
                            /// each cast names the exact type created there. Keep both sides in
                            /// step when renaming or retyping a child.
                            /// </summary>
                            private void SetFields() {
                                maximumCurrent = (EMCAVarsT.TypeCurrentLimitedT)Members["MaximumCurrent"];
                                basisCurrent = (EMCAVarsT.TypeCurrentUserLimitedT)Members["BasisCurrent"];
                                holdForce = (EMCAVarsT.TypeHoldForceUserLimitedT)Members["HoldForce"];
                            }
                
                            /// <summary>
                            /// The three getters expose the bound children only through
                            /// IMotorCurrentT.
                            /// </summary>
                            EMCAVarsT.TypeCurrentLimitedT MotorT.OperationT.IMotorCurrentT.MaximumCurrent {
                                get { return maximumCurrent; }
                            }
                            EMCAVarsT.TypeCurrentUserLimitedT MotorT.OperationT.IMotorCurrentT.BasisCurrent {
                                get { return basisCurrent; }
                            }
                            EMCAVarsT.TypeHoldForceUserLimitedT MotorT.OperationT.IMotorCurrentT.HoldForce {
                                get { return holdForce; }
                            }
                            /// <summary>
                            /// Gives interface holders the concrete MotorCurrentT back.
                            /// </summary>
                            MotorT.OperationT.MotorCurrentT MotorT.OperationT.IMotorCurrentT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// Complex variable holding a single voltage-limited child. It uses the
                        /// same construct, copy and rebind pattern as its siblings, only with one
                        /// member.
                        /// </summary>
                        public class MessagesT : GenBaseComplexVar, DataT.MotorT.OperationT.IMessagesT {
                            private EMCAVarsT.TypeVoltageLimitedT undervoltageControl;

                            public MessagesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
                                    base(name)
                            {
                                DefaultSaveData = true;
                                // The sole child, named UndervoltageControl. It is created with
                                // the shared variant factory like the other limited types.
                                base.Add(undervoltageControl = new EMCAVarsT.TypeVoltageLimitedT("UndervoltageControl", varFactory));
                                Fixed = true;
                            }
                            /// <summary>
                            /// Copy constructor. After the base copy, SetFields rebinds the one
                            /// field so it does not keep referring to the source's child.
                            /// </summary>
                            public MessagesT(MotorT.OperationT.MessagesT source) :
                                    base(source)
                            {
                                SetFields();
                            }
                            protected MessagesT(MotorT.OperationT.MessagesT source, bool beginInit, bool excludeExpressions) :
                                    base(source, beginInit, excludeExpressions)
                            {
                                SetFields();
                            }
                            /// <summary>
                            /// Looks up the single member by its construction-time name and casts
                            /// it to TypeVoltageLimitedT.
                            /// </summary>
                            private void SetFields() {
                                undervoltageControl = (EMCAVarsT.TypeVoltageLimitedT)Members["UndervoltageControl"];
                            }
                
                            /// <summary>
                            /// Returns the bound child through IMessagesT only.
                            /// </summary>
                            EMCAVarsT.TypeVoltageLimitedT MotorT.OperationT.IMessagesT.UndervoltageControl {
                                get { return undervoltageControl; }
                            }
                            MotorT.OperationT.MessagesT MotorT.OperationT.IMessagesT.GetVar() {
                                return this;
                            }
                        }
                        #endregion

                        /// <summary>
                        /// Read-only view of MessagesT. The property returns the variable object
                        /// itself, so callers change values on that object rather than through a
                        /// setter here.
                        /// </summary>
                        public interface IMessagesT {
                            EMCAVarsT.TypeVoltageLimitedT UndervoltageControl {
                                get;
                            }
                            MotorT.OperationT.MessagesT GetVar();
                        }
                        /// <summary>
                        /// Read-only view of MotorCurrentT. It has three child properties plus
                        /// GetVar, matching the three members the class adds.
                        /// </summary>
                        public interface IMotorCurrentT {
                            EMCAVarsT.TypeCurrentLimitedT MaximumCurrent {
                                get;
                            }
                            EMCAVarsT.TypeCurrentUserLimitedT BasisCurrent {
                                get;
                            }
                            EMCAVarsT.TypeHoldForceUserLimitedT HoldForce {
                                get;
                            }
                            MotorT.OperationT.MotorCurrentT GetVar();
                        }
                    }

                    /// <summary>
                    /// Read-only view of the brake group. The property names match the member names
                    /// used in BrakeControlT.
                    /// </summary>
                    public interface IBrakeControlT {
                        EMCAVarsT.TypeTimeLimitedT LockDelay {
                            get;
                        }
                        EMCAVarsT.TypeTimeLimitedT UnlockDelay {
                            get;
                        }
                        MotorT.BrakeControlT GetVar();
                    }
                    /// <summary>
                    /// Read-only view of OperationT. OperationMode is returned as a
                    /// MotorOperationModesT, while the two sub-groups are returned as their nested
                    /// interfaces.
                    /// </summary>
                    public interface IOperationT {
                        MotorOperationModesT OperationMode {
                            get;
                        }
                        MotorT.OperationT.IMotorCurrentT MotorCurrent {
                            get;
                        }
                        MotorT.OperationT.IMessagesT Messages {
                            get;
                        }
                        MotorT.OperationT GetVar();
                    }
                }

                /// <summary>
                /// Contract for an application-data group. It exposes two typed selections, two
                /// nested sub-groups and the usual GetVar back to the concrete class.
                /// </summary>
                public interface IApplicationDataT {
                    EMCAVarsT.ControlProfilesT ControlProfile {
                        get;
                    }
                    EMCAVarsT.ControlInterfacesT ControlInterface {
                        get;
                    }
                    CmmoBaseT.DataT.ApplicationDataT.ISettingsT Settings {
                        get;
                    }
                    CmmoBaseT.DataT.ApplicationDataT.IUsedFunctionsT UsedFunctions {
                        get;
                    }
                    CmmoBaseT.DataT.ApplicationDataT GetVar();
                }

                /// <summary>
                /// Contract for an axis group with four nested sub-group views.
                /// </summary>
                public interface IAxisT {
                    CmmoBaseT.DataT.AxisT.IAxisLimitsT AxisLimits {
                        get;
                    }
                    CmmoBaseT.DataT.AxisT.IOptionsT Options {
                        get;
                    }
                    CmmoBaseT.DataT.AxisT.IHomingT Homing {
                        get;
                    }
                    CmmoBaseT.DataT.AxisT.IMeasurementsT Measurements {
                        get;
                    }
                    CmmoBaseT.DataT.AxisT GetVar();
                }

                /// <summary>
                /// Contract for a configuration group, split into controller, motor, axis and
                /// mounting-kit views. These are nested under ConfigurationT, so they are separate
                /// from the DataT-level IControllerT, IMotorT and IAxisT interfaces of the same
                /// names.
                /// </summary>
                public interface IConfigurationT {
                    CmmoBaseT.DataT.ConfigurationT.IControllerT Controller {
                        get;
                    }
                    CmmoBaseT.DataT.ConfigurationT.IMotorT Motor {
                        get;
                    }
                    CmmoBaseT.DataT.ConfigurationT.IAxisT Axis {
                        get;
                    }
                    CmmoBaseT.DataT.ConfigurationT.IMountingKitT MountingKit {
                        get;
                    }
                    CmmoBaseT.DataT.ConfigurationT GetVar();
                }

                public interface IControllerT {
                    Zallevia.EditorSDK.Data.IntVar ControllerDummy {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.INetworkSettingsT NetworkSettings {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.IDigitalIOT DigitalIO {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.IJogModeT JogMode {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.IFieldbusT Fieldbus {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.IDirectModeT DirectMode {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.IRecordTableT RecordTable {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.IMessagesT Messages {
                        get;
                    }
                    /// <summary>
                    /// The ClosedLoop view is typed by EMCAVarsT.IClosedLoopT rather than by a
                    /// ControllerT-nested interface.
                    /// </summary>
                    EMCAVarsT.IClosedLoopT ClosedLoop {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT.IErrorManagementT ErrorManagement {
                        get;
                    }
                    CmmoBaseT.DataT.ControllerT GetVar();
                }

                /// <summary>
                /// Contract for identification values. ProductType is a LongVar, BusProtocol has
                /// its own EMCAVarsT type, and every other entry is a UIntVar.
                /// </summary>
                public interface IIdentificationT {
                    Zallevia.EditorSDK.Data.LongVar ProductType {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar MotorTechnology {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar NominalCurrent {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar InputVoltage {
                        get;
                    }
                    EMCAVarsT.BusProtocolsT BusProtocol {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar SwitchInputOutput {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar CountPhases {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar Panel {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar MeasuringUnit {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar Design {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar FlangeSize {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar ConstructionSize {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar ElectricConnection {
                        get;
                    }
                    Zallevia.EditorSDK.Data.UIntVar Brake {
                        get;
                    }
                    CmmoBaseT.DataT.IdentificationT GetVar();
                }

                /// <summary>
                /// Contract for the motor group that is implemented by MotorT. It exposes the
                /// operation and brake views declared above, together with a BoolVar flag.
                /// </summary>
                public interface IMotorT {
                    DataT.MotorT.IOperationT Operation {
                        get;
                    }
                    DataT.MotorT.IBrakeControlT BrakeControl {
                        get;
                    }
                    /// <summary>
                    /// MotorValuesEditable is exposed directly as a BoolVar object rather than
                    /// wrapped in a sub-group.
                    /// </summary>
                    Zallevia.EditorSDK.Data.BoolVar MotorValuesEditable {
                        get;
                    }
                    MotorT GetVar();
                }

                /// <summary>
                /// Contract for a trace group with one nested configuration view.
                /// </summary>
                public interface ITraceT {
                    CmmoBaseT.DataT.TraceT.IConfigurationT Configuration {
                        get;
                    }
                    CmmoBaseT.DataT.TraceT GetVar();
                }
            }

            /// <summary>
            /// Complex variable holding an address and a port, both with preset default values.
            /// </summary>
            public class InterfaceT : GenBaseComplexVar, CmmoBaseT.IInterfaceT {
                /// <summary>
                /// iP holds a LongVar and port holds an IntVar. Both are rebound by SetFields in
                /// copies.
                /// </summary>
                private Zallevia.EditorSDK.Data.LongVar iP;
                private Zallevia.EditorSDK.Data.IntVar port;

                public InterfaceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
                        base(name)
                {
                    DefaultSaveData = true;
                    // Unlike the limited types elsewhere, these children are built directly as
                    // plain SDK variables without the variant factory, so their save settings are
                    // set just below.
                    base.Add(iP = new Zallevia.EditorSDK.Data.LongVar("IP"));
                    base.Add(port = new Zallevia.EditorSDK.Data.IntVar("Port"));
                    iP.DefaultSaveData = true;
                    // HexCode save mode makes the IP value be saved in hexadecimal form, matching
                    // the hex literal given as its default.
                    iP.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.HexCode;
                    // The default value is passed as a string, so the LongVar has to parse the
                    // 0x-prefixed hex text.
                    iP.SetValue("0xC0A8B201");
                    port.DefaultSaveData = true;
                    // The port default is likewise set from a string literal.
                    port.SetValue("7508");
                    // Fixed is set only after both children and their defaults are in place.
                    Fixed = true;
                }
                /// <summary>
                /// Copy constructor. The base copies the members, and SetFields then rebinds iP and
                /// port to the copied children.
                /// </summary>
                public InterfaceT(CmmoBaseT.InterfaceT source) :
                        base(source)
                {
                    SetFields();
                }
                protected InterfaceT(CmmoBaseT.InterfaceT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// Overrides DoInit but only calls the base, adding no expressions of its own.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory) {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// The member names IP and Port must match the literals passed to the LongVar and
                /// IntVar constructors.
                /// </summary>
                private void SetFields() {
                    iP = (Zallevia.EditorSDK.Data.LongVar)Members["IP"];
                    port = (Zallevia.EditorSDK.Data.IntVar)Members["Port"];
                }
                /// <summary>
                /// Returns the IP variable through IInterfaceT only.
                /// </summary>
                Zallevia.EditorSDK.Data.LongVar CmmoBaseT.IInterfaceT.IP {
                    get { return iP; }
                }
                Zallevia.EditorSDK.Data.IntVar CmmoBaseT.IInterfaceT.Port {
                    get { return port; }
                }

                /// <summary>
                /// Returns this InterfaceT to callers holding the interface.
                /// </summary>
                CmmoBaseT.InterfaceT CmmoBaseT.IInterfaceT.GetVar() {
                    return this;
                }
            }

            public partial class PluginT : GenBaseComplexVar, CmmoBaseT.IPluginT {
                /// <summary>
                /// Ten sub-group fields. Each is filled both in the naming constructor and in
                /// SetFields, and the names must agree in both places.
                /// </summary>
                private CmmoBaseT.PluginT.ConfigurationT configuration;
                private CmmoBaseT.PluginT.SystemOfMeasurementsT systemOfMeasurements;
                private CmmoBaseT.PluginT.ValueMappingT valueMapping;
                private CmmoBaseT.PluginT.TorqueFeedForewardT torqueFeedForeward;
                private CmmoBaseT.PluginT.FieldWeakeningT fieldWeakening;
                private CmmoBaseT.PluginT.TraceT trace;
                private CmmoBaseT.PluginT.StatusT status;
                private CmmoBaseT.PluginT.ManualMoveT manualMove;
                private CmmoBaseT.PluginT.DynamicDataT dynamicData;
                private CmmoBaseT.PluginT.TerminalT terminal;

                /// <summary>
                /// Builds all ten sub-groups with the same variant factory and adds them in a fixed
                /// order, from Configuration through Terminal.
                /// </summary>
                public PluginT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
                        base(name)
                {
                    DefaultSaveData = true;
                    base.Add(configuration = new CmmoBaseT.PluginT.ConfigurationT("Configuration", varFactory));
                    base.Add(systemOfMeasurements = new CmmoBaseT.PluginT.SystemOfMeasurementsT("SystemOfMeasurements", varFactory));
                    base.Add(valueMapping = new CmmoBaseT.PluginT.ValueMappingT("ValueMapping", varFactory));
                    // The member name TorqueFeedForeward is spelled the same way in the field, the
                    // type, the literal and SetFields, so a lookup only works if that exact
                    // spelling is kept in every place.
                    base.Add(torqueFeedForeward = new CmmoBaseT.PluginT.TorqueFeedForewardT("TorqueFeedForeward", varFactory));
                    base.Add(fieldWeakening = new CmmoBaseT.PluginT.FieldWeakeningT("FieldWeakening", varFactory));
                    base.Add(trace = new CmmoBaseT.PluginT.TraceT("Trace", varFactory));
                    base.Add(status = new CmmoBaseT.PluginT.StatusT("Status", varFactory));
                    base.Add(manualMove = new CmmoBaseT.PluginT.ManualMoveT("ManualMove", varFactory));
                    base.Add(dynamicData = new CmmoBaseT.PluginT.DynamicDataT("DynamicData", varFactory));
                    base.Add(terminal = new CmmoBaseT.PluginT.TerminalT("Terminal", varFactory));
                    // Fixed is set after the tenth child has been added.
                    Fixed = true;
                }
                /// <summary>
                /// Copy constructor. The base copies all sub-groups, and SetFields rebinds the ten
                /// fields to them.
                /// </summary>
                public PluginT(CmmoBaseT.PluginT source) :
                        base(source)
                {
                    SetFields();
                }
                protected PluginT(CmmoBaseT.PluginT source, bool beginInit, bool excludeExpressions) :
                        base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// Rebinds every sub-group by name and casts each one to its concrete type. Any
                /// mismatch with the constructor's literals or types fails at copy time.
                /// </summary>
                private void SetFields() {
                    configuration = (CmmoBaseT.PluginT.ConfigurationT)Members["Configuration"];
                    systemOfMeasurements = (CmmoBaseT.PluginT.SystemOfMeasurementsT)Members["SystemOfMeasurements"];
                    valueMapping = (CmmoBaseT.PluginT.ValueMappingT)Members["ValueMapping"];
                    torqueFeedForeward = (CmmoBaseT.PluginT.TorqueFeedForewardT)Members["TorqueFeedForeward"];
                    fieldWeakening = (CmmoBaseT.PluginT.FieldWeakeningT)Members["FieldWeakening"];
                    trace = (CmmoBaseT.PluginT.TraceT)Members["Trace"];
                    status = (CmmoBaseT.PluginT.StatusT)Members["Status"];
                    manualMove = (CmmoBaseT.PluginT.ManualMoveT)Members["ManualMove"];
                    dynamicData = (CmmoBaseT.PluginT.DynamicDataT)Members["DynamicData"];
                    terminal = (CmmoBaseT.PluginT.TerminalT)Members["Terminal"];
                }
                /// <summary>
                /// Each getter returns the concrete child typed as its nested interface, so callers
                /// see only the interface surface.
                /// </summary>
                CmmoBaseT.PluginT.IConfigurationT CmmoBaseT.IPluginT.Configuration {
                    get { return configuration; }
                }
                CmmoBaseT.PluginT.ISystemOfMeasurementsT CmmoBaseT.IPluginT.SystemOfMeasurements {
                    get { return systemOfMeasurements; }
                }
                CmmoBaseT.PluginT.IValueMappingT CmmoBaseT.IPluginT.ValueMapping {
                    get { return valueMapping; }
                }
                CmmoBaseT.PluginT.ITorqueFeedForewardT CmmoBaseT.IPluginT.TorqueFeedForeward {
                    get { return torqueFeedForeward; }
                }
                CmmoBaseT.PluginT.IFieldWeakeningT CmmoBaseT.IPluginT.FieldWeakening {
                    get { return fieldWeakening; }
                }
                CmmoBaseT.PluginT.ITraceT CmmoBaseT.IPluginT.Trace {
                    get { return trace; }
                }
                CmmoBaseT.PluginT.IStatusT CmmoBaseT.IPluginT.Status {
                    get { return status; }
                }
                CmmoBaseT.PluginT.IManualMoveT CmmoBaseT.IPluginT.ManualMove {
                    get { return manualMove; }
                }
                CmmoBaseT.PluginT.IDynamicDataT CmmoBaseT.IPluginT.DynamicData {
                    get { return dynamicData; }
                }
                CmmoBaseT.PluginT.ITerminalT CmmoBaseT.IPluginT.Terminal {
                    get { return terminal; }
                }

                /// <summary>
                /// Returns this PluginT, so a holder of IPluginT can reach the concrete variable.
                /// </summary>
                CmmoBaseT.PluginT CmmoBaseT.IPluginT.GetVar() {
                    return this;
                }

                #region internal types

                public partial class FieldWeakeningT : GenBaseComplexVar, CmmoBaseT.PluginT.IFieldWeakeningT {
                    /// <summary>
                    /// The field-weakening group keeps one nested sub-group and three IntVar values
                    /// as fields.
                    /// </summary>
                    private FieldWeakeningT.MaximumPreliminaryControlAngleT maximumPreliminaryControlAngle;
                    private Zallevia.EditorSDK.Data.IntVar startSpeed;
                    private Zallevia.EditorSDK.Data.IntVar endSpeed;
                    private Zallevia.EditorSDK.Data.IntVar maximumCurrent;
                }

                
                /// <summary>
                /// Complex variable holding two string paths.
                /// </summary>
                public class TraceT : GenBaseComplexVar, CmmoBaseT.PluginT.ITraceT {
                    private Zallevia.EditorSDK.Data.StringVar dataPath;
                    private Zallevia.EditorSDK.Data.StringVar persistencePath;

                    public TraceT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
                            base(name)
                    {
                        DefaultSaveData = true;
                        // Collapsed is set on the group's own SaveMode before its children are
                        // added.
                        base.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Collapsed;
                        // The two paths are added as plain StringVar objects, in the order
                        // DataPath then PersistencePath.
                        base.Add(dataPath = new Zallevia.EditorSDK.Data.StringVar("DataPath"));
                        base.Add(persistencePath = new Zallevia.EditorSDK.Data.StringVar("PersistencePath"));
                        // Default saving is turned on for each path child explicitly, because
                        // these plain variables are not built through the factory.
                        persistencePath.DefaultSaveData = true;
                        dataPath.DefaultSaveData = true;
                        Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor. After the base copy, SetFields rebinds both path fields.
                    /// </summary>
                    public TraceT(CmmoBaseT.PluginT.TraceT source) :
                            base(source)
                    {
                        SetFields();
                    }
                    protected TraceT(CmmoBaseT.PluginT.TraceT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Calls only the base DoInit and adds no expressions.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }
                    /// <summary>
                    /// The names must match DataPath and PersistencePath from the naming
                    /// constructor.
                    /// </summary>
                    private void SetFields() {
                        dataPath = (Zallevia.EditorSDK.Data.StringVar)Members["DataPath"];
                        persistencePath = (Zallevia.EditorSDK.Data.StringVar)Members["PersistencePath"];
                    }
                    /// <summary>
                    /// Both path getters are reachable only through ITraceT.
                    /// </summary>
                    Zallevia.EditorSDK.Data.StringVar CmmoBaseT.PluginT.ITraceT.DataPath {
                        get { return dataPath; }
                    }
                    Zallevia.EditorSDK.Data.StringVar CmmoBaseT.PluginT.ITraceT.PersistencePath {
                        get { return persistencePath; }
                    }

                    CmmoBaseT.PluginT.TraceT CmmoBaseT.PluginT.ITraceT.GetVar() {
                        return this;
                    }
                }
                
                /// <summary>
                /// Complex variable for manual moves: two position values and one velocity.
                /// Decrement is tied to Increment by an expression.
                /// </summary>
                public class ManualMoveT : GenBaseComplexVar, CmmoBaseT.PluginT.IManualMoveT {
                    private EMCAVarsT.TypePositionManualMoveLimitedT increment;
                    private EMCAVarsT.TypePositionManualMoveLimitedT decrement;
                    private EMCAVarsT.TypeVelocityManualMoveLimitedT velocity;

                    public ManualMoveT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) :
                            base(name)
                    {
                        DefaultSaveData = true;
                        // Uses the same Collapsed save mode on the group as TraceT.
                        base.SaveMode = Zallevia.EditorSDK.Data.Variable.SaveModes.Collapsed;
                        base.Add(increment = new EMCAVarsT.TypePositionManualMoveLimitedT("Increment", varFactory));
                        // Decrement uses the same limited position type as Increment, so both
                        // share one kind of bounds.
                        base.Add(decrement = new EMCAVarsT.TypePositionManualMoveLimitedT("Decrement", varFactory));
                        base.Add(velocity = new EMCAVarsT.TypeVelocityManualMoveLimitedT("Velocity", varFactory));
                        Fixed = true;
                    }
                    /// <summary>
                    /// Copy constructor. SetFields must run here so that DoInit later attaches the
                    /// expression to this copy's Decrement, not the source's.
                    /// </summary>
                    public ManualMoveT(CmmoBaseT.PluginT.ManualMoveT source) :
                            base(source)
                    {
                        SetFields();
                    }
                    protected ManualMoveT(CmmoBaseT.PluginT.ManualMoveT source, bool beginInit, bool excludeExpressions) :
                            base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Runs the base initialisation first and then attaches the Decrement
                    /// expression. The expression depends on calcFactory, which is only available
                    /// here and not in the constructors.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                        // The expression refers to the sibling member named Increment inside
                        // braces and negates it. For example, an Increment of 5 makes the
                        // expression read -5. Renaming Increment without updating this string
                        // breaks the reference.
                        decrement.AddExpression("-{Increment}", calcFactory);
                    }
                    /// <summary>
                    /// Rebinds the three fields. The decrement field must point at this object's
                    /// own member before DoInit uses it.
                    /// </summary>
                    private void SetFields() {
                        increment = (EMCAVarsT.TypePositionManualMoveLimitedT)Members["Increment"];
                        decrement = (EMCAVarsT.TypePositionManualMoveLimitedT)Members["Decrement"];
                        velocity = (EMCAVarsT.TypeVelocityManualMoveLimitedT)Members["Velocity"];
                    }
                    /// <summary>
                    /// The three getters expose the bound children only through IManualMoveT.
                    /// </summary>
                    EMCAVarsT.TypePositionManualMoveLimitedT CmmoBaseT.PluginT.IManualMoveT.Increment {
                        get { return increment; }
                    }
                    EMCAVarsT.TypePositionManualMoveLimitedT CmmoBaseT.PluginT.IManualMoveT.Decrement {
                        get { return decrement; }
                    }
                    EMCAVarsT.TypeVelocityManualMoveLimitedT CmmoBaseT.PluginT.IManualMoveT.Velocity {
                        get { return velocity; }
                    }

                    /// <summary>
                    /// Returns this ManualMoveT to callers holding the interface.
                    /// </summary>
                    CmmoBaseT.PluginT.ManualMoveT CmmoBaseT.PluginT.IManualMoveT.GetVar() {
                        return this;
                    }
                }
                #endregion
            }
        }
    }
}
