/*
 * Builds a fixed tree of named configuration variables for the motor and controller data of a
 * CmmoBase node, where every level is a GenBaseComplexVar holding typed children. Each node type
 * repeats one pattern: a constructor taking a name and a VariantFactory creates every child,
 * registers it with base.Add under a string name and then sets Fixed. Copy constructors pass the
 * source to the base and then call SetFields, which rebinds the typed private fields from
 * base.Members using those same names. Explicit interface properties hand the children out, and
 * GetVar returns the node itself. The record table also seeds a default entry count and, during
 * DoInit, attaches a range validator to its force offset.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Generators;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT, IDrivesVarsT, IPlugInVars
    {
        // Nested Types
        public partial class CmmoBaseT : GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT
        {
            // Nested Types
            public partial class DataT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IDataT
            {
                // Nested Types
                public partial class MotorT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.IMotorT
                {
                    // Methods
                    private void SetFields()
                    {
                        // Rebinds the three typed fields from base.Members by key; each key must
                        // equal the name its child was registered under, and if the member stored
                        // under a key has another type the cast throws InvalidCastException.
                        this.operation = (CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT) base.Members["Operation"];
                        this.brakeControl = (CMMOSTVarsT.CmmoBaseT.DataT.MotorT.BrakeControlT) base.Members["BrakeControl"];
                        this.motorValuesEditable = (BoolVar) base.Members["MotorValuesEditable"];
                    }

                    // Properties
                    CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IOperationT CMMOSTVarsT.CmmoBaseT.DataT.IMotorT.Operation
                    {
                        // The interface is implemented explicitly, so this getter is reached only
                        // through an IMotorT reference, not through a plain MotorT variable.
                        get
                        {
                            return this.operation;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IBrakeControlT CMMOSTVarsT.CmmoBaseT.DataT.IMotorT.BrakeControl
                    {
                        get
                        {
                            return this.brakeControl;
                        }
                    }

                    /// <summary>
                    /// Returns whatever SetFields last stored, so on a copied MotorT the value is
                    /// only meaningful once the copy path has called SetFields.
                    /// </summary>
                    BoolVar CMMOSTVarsT.CmmoBaseT.DataT.IMotorT.MotorValuesEditable
                    {
                        get
                        {
                            return this.motorValuesEditable;
                        }
                    }

                    // Methods
                    CMMOSTVarsT.CmmoBaseT.DataT.MotorT CMMOSTVarsT.CmmoBaseT.DataT.IMotorT.GetVar()
                    {
                        // Gives code that holds only the IMotorT interface the concrete MotorT; it
                        // returns this same object, not a new one.
                        return this;
                    }

                    // Nested Types
                    public class BrakeControlT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IBrakeControlT
                    {
                        // Fields
                        private CMMOSTVarsT.TypeTimeLimitedT lockDelay;
                        /// <summary>
                        /// Both delay fields share the TypeTimeLimitedT type, so SetFields can tell
                        /// them apart only by the keys LockDelay and UnlockDelay.
                        /// </summary>
                        private CMMOSTVarsT.TypeTimeLimitedT unlockDelay;

                        // Methods
                        public BrakeControlT(string name, VariantFactory varFactory) : base(name)
                        {
                            base.DefaultSaveData = true;
                            // Each child is built with the caller's VariantFactory, and the name
                            // string given here is the key SetFields uses later, so renaming a
                            // child means changing both places together.
                            base.Add(this.lockDelay = new CMMOSTVarsT.TypeTimeLimitedT("LockDelay", varFactory));
                            base.Add(this.unlockDelay = new CMMOSTVarsT.TypeTimeLimitedT("UnlockDelay", varFactory));
                            // Fixed is set as the last step, after both delays are added; neither
                            // copy constructor sets it in this class.
                            base.Fixed = true;
                        }

                        /// <summary>
                        /// Nothing else in this class assigns the two delay fields on the copy
                        /// path, so without SetFields both interface getters would return null
                        /// after copying.
                        /// </summary>
                        public BrakeControlT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.BrakeControlT source) : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Passes beginInit and excludeExpressions to the base unchanged and
                        /// rebinds the fields the same way as the public copy constructor.
                        /// </summary>
                        protected BrakeControlT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.BrakeControlT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        private void SetFields()
                        {
                            // Both lookups use the names given in the naming constructor, so the
                            // two lists must stay in step when a child is added, removed or
                            // renamed.
                            this.lockDelay = (CMMOSTVarsT.TypeTimeLimitedT) base.Members["LockDelay"];
                            this.unlockDelay = (CMMOSTVarsT.TypeTimeLimitedT) base.Members["UnlockDelay"];
                        }

                        // Properties
                        CMMOSTVarsT.TypeTimeLimitedT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IBrakeControlT.LockDelay
                        {
                            // The getters do no lookup of their own; they return the field set by
                            // the constructor or by SetFields.
                            get
                            {
                                return this.lockDelay;
                            }
                        }

                        CMMOSTVarsT.TypeTimeLimitedT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IBrakeControlT.UnlockDelay
                        {
                            get
                            {
                                return this.unlockDelay;
                            }
                        }

                        // Methods
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.BrakeControlT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IBrakeControlT.GetVar()
                        {
                            // Returns this, so the concrete BrakeControlT and the interface refer
                            // to one object.
                            return this;
                        }
                    }

                    /// <summary>
                    /// Groups the motor's operation mode, current settings and messages, and is
                    /// built and copied with the same name-keyed pattern as BrakeControlT.
                    /// </summary>
                    public class OperationT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IOperationT
                    {
                        // Fields
                        private CMMOSTVarsT.MotorOperationModesT operationMode;
                        /// <summary>
                        /// MotorCurrentT and MessagesT are nested inside OperationT, while the
                        /// operation mode uses a type shared at the CMMOSTVarsT level.
                        /// </summary>
                        private CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MotorCurrentT motorCurrent;
                        private CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MessagesT messages;

                        // Methods
                        public OperationT(string name, VariantFactory varFactory) : base(name)
                        {
                            base.DefaultSaveData = true;
                            // The names OperationMode, MotorCurrent and Messages given to the
                            // three children are the keys SetFields looks up, so a copy depends on
                            // them matching exactly.
                            base.Add(this.operationMode = new CMMOSTVarsT.MotorOperationModesT("OperationMode", varFactory));
                            base.Add(this.motorCurrent = new CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MotorCurrentT("MotorCurrent", varFactory));
                            base.Add(this.messages = new CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MessagesT("Messages", varFactory));
                            // Fixed is raised only after all three children are registered.
                            base.Fixed = true;
                        }

                        /// <summary>
                        /// After the base has run with the source, SetFields points the three
                        /// fields at this instance's members; skipping it would leave every getter
                        /// below returning null.
                        /// </summary>
                        public OperationT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT source) : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Same rebinding as the public copy constructor, with the two flags
                        /// forwarded to the base untouched.
                        /// </summary>
                        protected OperationT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        private void SetFields()
                        {
                            // Each cast must match the type created for that name in the naming
                            // constructor, or it throws InvalidCastException.
                            this.operationMode = (CMMOSTVarsT.MotorOperationModesT) base.Members["OperationMode"];
                            this.motorCurrent = (CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MotorCurrentT) base.Members["MotorCurrent"];
                            this.messages = (CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MessagesT) base.Members["Messages"];
                        }

                        // Properties
                        CMMOSTVarsT.MotorOperationModesT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IOperationT.OperationMode
                        {
                            // Unlike the other two getters, this one exposes the concrete mode
                            // type rather than an interface, as IOperationT declares.
                            get
                            {
                                return this.operationMode;
                            }
                        }

                        /// <summary>
                        /// Hands out the MotorCurrentT through its IMotorCurrentT interface;
                        /// callers who need the concrete node go through GetVar on that interface.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMotorCurrentT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IOperationT.MotorCurrent
                        {
                            get
                            {
                                return this.motorCurrent;
                            }
                        }

                        /// <summary>
                        /// Returns the MessagesT through IMessagesT, the same object held in
                        /// base.Members under Messages.
                        /// </summary>
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMessagesT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IOperationT.Messages
                        {
                            get
                            {
                                return this.messages;
                            }
                        }

                        // Methods
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.IOperationT.GetVar()
                        {
                            // Returns this, giving interface holders the concrete OperationT
                            // without copying.
                            return this;
                        }

                        // Nested Types
                        public class MessagesT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMessagesT
                        {
                            // Fields
                            private CMMOSTVarsT.TypeVoltageLimitedT undervoltageControl;

                            // Methods
                            public MessagesT(string name, VariantFactory varFactory) : base(name)
                            {
                                // MessagesT holds a single child, so the naming constructor does
                                // three things: mark save data, add UndervoltageControl, then set
                                // Fixed.
                                base.DefaultSaveData = true;
                                // The name UndervoltageControl is also the key SetFields uses, so
                                // the two strings must stay identical.
                                base.Add(this.undervoltageControl = new CMMOSTVarsT.TypeVoltageLimitedT("UndervoltageControl", varFactory));
                                base.Fixed = true;
                            }

                            /// <summary>
                            /// Without SetFields after the base copy, the one field would stay null
                            /// and UndervoltageControl would return null.
                            /// </summary>
                            public MessagesT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MessagesT source) : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Forwards beginInit and excludeExpressions to the base and then
                            /// rebinds the single field.
                            /// </summary>
                            protected MessagesT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MessagesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }

                            private void SetFields()
                            {
                                // The cast throws InvalidCastException if the member stored under
                                // UndervoltageControl is not a TypeVoltageLimitedT.
                                this.undervoltageControl = (CMMOSTVarsT.TypeVoltageLimitedT) base.Members["UndervoltageControl"];
                            }

                            // Properties
                            CMMOSTVarsT.TypeVoltageLimitedT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMessagesT.UndervoltageControl
                            {
                                // Returns the field bound by the constructor or by SetFields; no
                                // lookup happens here.
                                get
                                {
                                    return this.undervoltageControl;
                                }
                            }

                            // Methods
                            CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MessagesT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMessagesT.GetVar()
                            {
                                // Returns this object itself as the concrete MessagesT.
                                return this;
                            }
                        }

                        /// <summary>
                        /// Holds the two current-related settings of the motor, the maximum current
                        /// and the hold force, under the same build-and-rebind pattern.
                        /// </summary>
                        public class MotorCurrentT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMotorCurrentT
                        {
                            // Fields
                            private CMMOSTVarsT.TypeCurrentLimitedT maximumCurrent;
                            /// <summary>
                            /// The two fields have different types, so a mix-up between the keys
                            /// MaximumCurrent and HoldForce in SetFields would show up as an
                            /// InvalidCastException.
                            /// </summary>
                            private CMMOSTVarsT.TypeHoldForceUserLimitedT holdForce;

                            // Methods
                            public MotorCurrentT(string name, VariantFactory varFactory) : base(name)
                            {
                                base.DefaultSaveData = true;
                                // MaximumCurrent is added before HoldForce, and both are
                                // registered before Fixed is set.
                                base.Add(this.maximumCurrent = new CMMOSTVarsT.TypeCurrentLimitedT("MaximumCurrent", varFactory));
                                base.Add(this.holdForce = new CMMOSTVarsT.TypeHoldForceUserLimitedT("HoldForce", varFactory));
                                base.Fixed = true;
                            }

                            /// <summary>
                            /// SetFields runs after the base constructor so both fields refer to
                            /// this copy's members, not to null.
                            /// </summary>
                            public MotorCurrentT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MotorCurrentT source) : base(source)
                            {
                                this.SetFields();
                            }

                            /// <summary>
                            /// Same rebinding path with the two flags passed straight to the base.
                            /// </summary>
                            protected MotorCurrentT(CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MotorCurrentT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                                this.SetFields();
                            }

                            private void SetFields()
                            {
                                // Keys here must match the names used in the naming constructor
                                // exactly.
                                this.maximumCurrent = (CMMOSTVarsT.TypeCurrentLimitedT) base.Members["MaximumCurrent"];
                                this.holdForce = (CMMOSTVarsT.TypeHoldForceUserLimitedT) base.Members["HoldForce"];
                            }

                            // Properties
                            CMMOSTVarsT.TypeCurrentLimitedT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMotorCurrentT.MaximumCurrent
                            {
                                // Getter returns the bound field and does no lookup of its own.
                                get
                                {
                                    return this.maximumCurrent;
                                }
                            }

                            /// <summary>
                            /// Returns the hold force setting typed as TypeHoldForceUserLimitedT,
                            /// exactly as IMotorCurrentT declares it.
                            /// </summary>
                            CMMOSTVarsT.TypeHoldForceUserLimitedT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMotorCurrentT.HoldForce
                            {
                                get
                                {
                                    return this.holdForce;
                                }
                            }

                            // Methods
                            CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MotorCurrentT CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMotorCurrentT.GetVar()
                            {
                                // Returns this, so interface callers reach the concrete
                                // MotorCurrentT object.
                                return this;
                            }
                        }

                        /// <summary>
                        /// Interface through which callers reach the messages node: its one setting
                        /// plus GetVar for the concrete type.
                        /// </summary>
                        public interface IMessagesT
                        {
                            // Properties
                            CMMOSTVarsT.TypeVoltageLimitedT UndervoltageControl { get; }

                            // Methods
                            CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MessagesT GetVar();
                        }

                        /// <summary>
                        /// Interface for the motor current node, exposing both settings and a way
                        /// back to the concrete MotorCurrentT.
                        /// </summary>
                        public interface IMotorCurrentT
                        {
                            // Properties
                            CMMOSTVarsT.TypeCurrentLimitedT MaximumCurrent { get; }
                            CMMOSTVarsT.TypeHoldForceUserLimitedT HoldForce { get; }

                            // Methods
                            CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.MotorCurrentT GetVar();
                        }
                    }

                    /// <summary>
                    /// Interface for the brake node, exposing the lock and unlock delays, both as
                    /// TypeTimeLimitedT.
                    /// </summary>
                    public interface IBrakeControlT
                    {
                        // Properties
                        CMMOSTVarsT.TypeTimeLimitedT LockDelay { get; }
                        CMMOSTVarsT.TypeTimeLimitedT UnlockDelay { get; }

                        // Methods
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.BrakeControlT GetVar();
                    }

                    /// <summary>
                    /// Interface for the operation node; OperationMode is exposed as a concrete
                    /// type, while the two sub-groups are exposed through their own interfaces.
                    /// </summary>
                    public interface IOperationT
                    {
                        // Properties
                        CMMOSTVarsT.MotorOperationModesT OperationMode { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMotorCurrentT MotorCurrent { get; }
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT.IMessagesT Messages { get; }

                        // Methods
                        CMMOSTVarsT.CmmoBaseT.DataT.MotorT.OperationT GetVar();
                    }
                }

                public partial class ControllerT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.IControllerT
                {
                    // Fields
                    private IntVar controllerDummy;
                    /// <summary>
                    /// Every field below is assigned both by the naming constructor and by
                    /// SetFields, which covers all ten children.
                    /// </summary>
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.NetworkSettingsT networkSettings;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DigitalIOT digitalIO;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT jogMode;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT fieldbus;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DirectModeT directMode;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT recordTable;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT messages;
                    /// <summary>
                    /// ClosedLoopT is a type defined at the CMMOSTVarsT level rather than nested in
                    /// ControllerT, and it is handed out through IClosedLoopT.
                    /// </summary>
                    private CMMOSTVarsT.ClosedLoopT closedLoop;
                    private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT errorManagement;

                    // Methods
                    public ControllerT(string name, VariantFactory varFactory) : base(name)
                    {
                        base.DefaultSaveData = true;
                        // ControllerDummy is a plain IntVar, so it is built with only a name and
                        // no VariantFactory, unlike the complex children that follow.
                        base.Add(this.controllerDummy = new IntVar("ControllerDummy"));
                        base.Add(this.networkSettings = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.NetworkSettingsT("NetworkSettings", varFactory));
                        base.Add(this.digitalIO = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DigitalIOT("DigitalIO", varFactory));
                        base.Add(this.jogMode = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT("JogMode", varFactory));
                        base.Add(this.fieldbus = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT("Fieldbus", varFactory));
                        base.Add(this.directMode = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DirectModeT("DirectMode", varFactory));
                        base.Add(this.recordTable = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT("RecordTable", varFactory));
                        base.Add(this.messages = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT("Messages", varFactory));
                        base.Add(this.closedLoop = new CMMOSTVarsT.ClosedLoopT("ClosedLoop", varFactory));
                        base.Add(this.errorManagement = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT("ErrorManagement", varFactory));
                        // The plain IntVar gets DefaultSaveData here, after it has already been
                        // added.
                        this.controllerDummy.DefaultSaveData = true;
                        // Fixed is set only after all ten children are registered.
                        base.Fixed = true;
                    }

                    /// <summary>
                    /// After the base has run with the source, SetFields rebinds all ten fields;
                    /// without it every interface getter on the copy would return null.
                    /// </summary>
                    public ControllerT(CMMOSTVarsT.CmmoBaseT.DataT.ControllerT source) : base(source)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Forwards beginInit and excludeExpressions to the base and then rebinds
                    /// fields like the public copy constructor.
                    /// </summary>
                    protected ControllerT(CMMOSTVarsT.CmmoBaseT.DataT.ControllerT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                    {
                        this.SetFields();
                    }

                    /// <summary>
                    /// Adds nothing beyond the base initialization; it only forwards the
                    /// CalculatorFactory.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    private void SetFields()
                    {
                        // Each of the ten lookups must use the name given to that child in the
                        // naming constructor, and the cast must match the type created there.
                        this.controllerDummy = (IntVar) base.Members["ControllerDummy"];
                        this.networkSettings = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.NetworkSettingsT) base.Members["NetworkSettings"];
                        this.digitalIO = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DigitalIOT) base.Members["DigitalIO"];
                        this.jogMode = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.JogModeT) base.Members["JogMode"];
                        this.fieldbus = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT) base.Members["Fieldbus"];
                        this.directMode = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DirectModeT) base.Members["DirectMode"];
                        this.recordTable = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT) base.Members["RecordTable"];
                        this.messages = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.MessagesT) base.Members["Messages"];
                        this.closedLoop = (CMMOSTVarsT.ClosedLoopT) base.Members["ClosedLoop"];
                        this.errorManagement = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT) base.Members["ErrorManagement"];
                    }

                    // Properties
                    IntVar CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.ControllerDummy
                    {
                        // Getter returns the bound IntVar directly; like the others it is
                        // reachable only through IControllerT.
                        get
                        {
                            return this.controllerDummy;
                        }
                    }

                    /// <summary>
                    /// Returns the network settings node through its interface; the concrete node
                    /// is the same object stored under NetworkSettings.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.INetworkSettingsT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.NetworkSettings
                    {
                        get
                        {
                            return this.networkSettings;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IDigitalIOT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.DigitalIO
                    {
                        get
                        {
                            return this.digitalIO;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IJogModeT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.JogMode
                    {
                        get
                        {
                            return this.jogMode;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.Fieldbus
                    {
                        get
                        {
                            return this.fieldbus;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IDirectModeT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.DirectMode
                    {
                        get
                        {
                            return this.directMode;
                        }
                    }

                    /// <summary>
                    /// Exposes the record table through IRecordTableT; its default count and
                    /// force-offset validation are set up in the nested class below.
                    /// </summary>
                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.RecordTable
                    {
                        get
                        {
                            return this.recordTable;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.Messages
                    {
                        get
                        {
                            return this.messages;
                        }
                    }

                    /// <summary>
                    /// Returns the closed loop settings through the shared IClosedLoopT interface.
                    /// </summary>
                    CMMOSTVarsT.IClosedLoopT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.ClosedLoop
                    {
                        get
                        {
                            return this.closedLoop;
                        }
                    }

                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IErrorManagementT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.ErrorManagement
                    {
                        get
                        {
                            return this.errorManagement;
                        }
                    }

                    // Methods
                    CMMOSTVarsT.CmmoBaseT.DataT.ControllerT CMMOSTVarsT.CmmoBaseT.DataT.IControllerT.GetVar()
                    {
                        // Returns this object itself as the concrete ControllerT.
                        return this;
                    }

                    public partial class RecordTableT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT
                    {
                        // Fields
                        private CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT list;
                        /// <summary>
                        /// Holds the table's entry count; new tables start it at 64, set in the
                        /// naming constructor.
                        /// </summary>
                        private IntVar count;
                        private CMMOSTVarsT.DefaultRecordT defaults;
                        private CMMOSTVarsT.TypePositionMaximumOffsetLimitedT maximumOffsetPosition;
                        private CMMOSTVarsT.TypeVelocityMaximumOffsetLimitedT maximumOffsetVelocity;
                        /// <summary>
                        /// Unlike the position and velocity offsets, which use dedicated limited
                        /// types, the force offset is a plain DoubleVar whose range comes only from
                        /// the validator added in DoInit.
                        /// </summary>
                        private DoubleVar maximumOffsetForce;
                        /// <summary>
                        /// Temp is a RecordT child registered under the name Temp alongside the
                        /// list and defaults.
                        /// </summary>
                        private CMMOSTVarsT.RecordT temp;

                        // Methods
                        public RecordTableT(string name, VariantFactory varFactory) : base(name)
                        {
                            base.DefaultSaveData = true;
                            // All seven children are added before any value or flag is set on the
                            // plain Count and MaximumOffsetForce variables.
                            base.Add(this.list = new CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT("List", varFactory));
                            base.Add(this.count = new IntVar("Count"));
                            base.Add(this.defaults = new CMMOSTVarsT.DefaultRecordT("Defaults", varFactory));
                            base.Add(this.maximumOffsetPosition = new CMMOSTVarsT.TypePositionMaximumOffsetLimitedT("MaximumOffsetPosition", varFactory));
                            base.Add(this.maximumOffsetVelocity = new CMMOSTVarsT.TypeVelocityMaximumOffsetLimitedT("MaximumOffsetVelocity", varFactory));
                            base.Add(this.maximumOffsetForce = new DoubleVar("MaximumOffsetForce"));
                            base.Add(this.temp = new CMMOSTVarsT.RecordT("Temp", varFactory));
                            // Count and MaximumOffsetForce are plain variables, so their
                            // DefaultSaveData flag is set here explicitly.
                            this.count.DefaultSaveData = true;
                            // Seeds Count from the text 64, so a newly named table reports 64
                            // entries; the copy constructors do not run this step.
                            this.count.SetValue("64", null);
                            this.maximumOffsetForce.DefaultSaveData = true;
                            // Fixed is set last, after the initial count and flags.
                            base.Fixed = true;
                        }

                        /// <summary>
                        /// Relies on SetFields to rebind all seven fields, including Count, once
                        /// the base has run with the source.
                        /// </summary>
                        public RecordTableT(CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT source) : base(source)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// Same rebinding path with both flags forwarded to the base.
                        /// </summary>
                        protected RecordTableT(CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                        {
                            this.SetFields();
                        }

                        /// <summary>
                        /// The validator is attached here rather than in the constructor because it
                        /// needs the CalculatorFactory, which only DoInit receives; base.DoInit
                        /// runs first.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                            // The first expression bounds the value symmetrically by the runtime
                            // force maximum: with a maximum of 50, values from -50 to 50 inclusive
                            // pass, while 50.5 or -51 do not. The third expression is true only
                            // while DeactivateValidator is false and Runtime.Configuration.Present
                            // is true.
                            this.maximumOffsetForce.AddValidator(new Validator("{this} >= -{CmmoBase.Runtime.Limits.Force.Maximum} & {this} <= {CmmoBase.Runtime.Limits.Force.Maximum}", "", "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & {CmmoBase.Runtime.Configuration.Present}", true, calcFactory));
                        }

                        private void SetFields()
                        {
                            // The keys must match the names given in the naming constructor; a
                            // wrong type under any key makes its cast throw.
                            this.list = (CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.ListT) base.Members["List"];
                            this.count = (IntVar) base.Members["Count"];
                            this.defaults = (CMMOSTVarsT.DefaultRecordT) base.Members["Defaults"];
                            this.maximumOffsetPosition = (CMMOSTVarsT.TypePositionMaximumOffsetLimitedT) base.Members["MaximumOffsetPosition"];
                            this.maximumOffsetVelocity = (CMMOSTVarsT.TypeVelocityMaximumOffsetLimitedT) base.Members["MaximumOffsetVelocity"];
                            this.maximumOffsetForce = (DoubleVar) base.Members["MaximumOffsetForce"];
                            this.temp = (CMMOSTVarsT.RecordT) base.Members["Temp"];
                        }

                        // Properties
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.IListT CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.List
                        {
                            get
                            {
                                return this.list;
                            }
                        }

                        /// <summary>
                        /// Returns the Count variable itself, not its value, so callers read or
                        /// change the count through the IntVar.
                        /// </summary>
                        IntVar CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.Count
                        {
                            get
                            {
                                return this.count;
                            }
                        }

                        CMMOSTVarsT.IDefaultRecordT CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.Defaults
                        {
                            get
                            {
                                return this.defaults;
                            }
                        }

                        CMMOSTVarsT.TypePositionMaximumOffsetLimitedT CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.MaximumOffsetPosition
                        {
                            get
                            {
                                return this.maximumOffsetPosition;
                            }
                        }

                        CMMOSTVarsT.TypeVelocityMaximumOffsetLimitedT CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.MaximumOffsetVelocity
                        {
                            get
                            {
                                return this.maximumOffsetVelocity;
                            }
                        }

                        /// <summary>
                        /// Returns the DoubleVar that carries the range validator added in DoInit.
                        /// </summary>
                        DoubleVar CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.MaximumOffsetForce
                        {
                            get
                            {
                                return this.maximumOffsetForce;
                            }
                        }

                        CMMOSTVarsT.IRecordT CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.Temp
                        {
                            get
                            {
                                return this.temp;
                            }
                        }

                        // Methods
                        CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.GetVar()
                        {
                            // Returns this, so callers holding IRecordTableT can reach the
                            // concrete RecordTableT.
                            return this;
                        }
                    }
                }
            }
        }
    }
}
