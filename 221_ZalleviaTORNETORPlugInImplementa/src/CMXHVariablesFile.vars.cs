/*
 * Builds a nested tree of configuration variable groups under
 * CMXHVarsT.CmmoBaseT.DataT.ControllerT, with every group derived from the editor SDK's
 * GenBaseComplexVar. Each group's name-and-factory constructor creates its children, registers
 * them with Add under fixed string names, sets DefaultSaveData and ends by setting Fixed. The copy
 * constructors instead let the base class do the copying and then call SetFields, which reads the
 * children back from Members by those same names and casts them to their typed fields. Children
 * are reached from outside only through explicit interface properties, and most groups also offer
 * a GetVar that returns the concrete object. The names passed to Add and the keys read in
 * SetFields must stay identical. Compiler warning CS1591 (missing XML comment on a public member)
 * is switched off for the whole tree and switched back on at the end.
 */
#pragma warning disable 1591

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh {
    
    
    /// <summary>
    /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT in the schema.
    /// </summary>
    public partial class CMXHVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.Cmxh.ICMXHVarsT {
        
        /// <summary>
        /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBase_T in the schema.
        /// </summary>
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.ICmmoBaseT {
            
            /// <summary>
            /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.DataT in the schema.
            /// </summary>
            public partial class DataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.IDataT {
                
                /// <summary>
                /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.DataT.ControllerT in the schema.
                /// </summary>
                public partial class ControllerT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT {
                    
                    /// <summary>
                    /// Builds a fresh controller group named by the caller and passes the one
                    /// VariantFactory down to all six child groups, so every subgroup below is
                    /// built from the same factory. Each child name used here is the key SetFields
                    /// looks up later, so renaming one side without the other breaks copies.
                    /// </summary>
                    public ControllerT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                            base(name) {
                        // The flag is set on the controller group object itself, before any child
                        // exists.
                        this.DefaultSaveData = true;
                        // The assignment inside Add both keeps a typed reference in the field and
                        // registers the same object in Members under "Fieldbus". This is the link
                        // SetFields relies on when a copy is made.
                        this.Add(this.fieldbus = new FieldbusT("Fieldbus", varFactory));
                        this.Add(this.recordTable = new RecordTableT("RecordTable", varFactory));
                        this.Add(this.jogMode = new JogModeT("JogMode", varFactory));
                        this.Add(this.messages = new MessagesT("Messages", varFactory));
                        // ClosedLoopT is the only child here whose interface type, IClosedLoopT,
                        // is declared at CMXHVarsT level rather than under ControllerT (see the
                        // ClosedLoop getter below).
                        this.Add(this.closedLoop = new ClosedLoopT("ClosedLoop", varFactory));
                        this.Add(this.errorManagement = new ErrorManagementT("ErrorManagement", varFactory));
                        // Set as the last step, after all six Add calls have put the children in
                        // place.
                        this.Fixed = true;
                    }
                    
                    /// <summary>
                    /// Copy path: base(source) does the copying and this constructor adds no
                    /// children of its own. The typed fields start out unset, so SetFields has to
                    /// run before any interface getter is used, or those getters would return null.
                    /// </summary>
                    public ControllerT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT source) : 
                            base(source) {
                        // Re-binds the six typed fields to the objects base(source) put into
                        // Members.
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Protected copy constructor that passes beginInit and excludeExpressions to
                    /// the base unchanged. Like the public copy constructor, it has to re-bind the
                    /// fields afterwards.
                    /// </summary>
                    protected ControllerT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                        this.SetFields();
                    }
                    
                    /// <summary>
                    /// Binds each typed field to the Members entry stored under the name used in
                    /// the first constructor. Each lookup is followed by an explicit cast, so if an
                    /// entry under that name is not of the expected type, the cast throws
                    /// InvalidCastException.
                    /// </summary>
                    private void SetFields() {
                        // Example: after a copy, Members["Fieldbus"] holds whatever object
                        // base(source) stored under that key; the cast to FieldbusT lets the
                        // Fieldbus getter return it as IFieldbusT.
                        this.fieldbus = ((FieldbusT)(this.Members["Fieldbus"]));
                        this.recordTable = ((RecordTableT)(this.Members["RecordTable"]));
                        this.jogMode = ((JogModeT)(this.Members["JogMode"]));
                        this.messages = ((MessagesT)(this.Members["Messages"]));
                        this.closedLoop = ((ClosedLoopT)(this.Members["ClosedLoop"]));
                        this.errorManagement = ((ErrorManagementT)(this.Members["ErrorManagement"]));
                    }
                    
                    /// <summary>
                    /// Explicit implementation, so Fieldbus is visible only through an IControllerT
                    /// reference, not on ControllerT itself. It returns the cached field and does
                    /// not read Members again.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT.Fieldbus {
                        get {
                            return this.fieldbus;
                        }
                    }
                    
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT.RecordTable {
                        get {
                            return this.recordTable;
                        }
                    }
                    
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IJogModeT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT.JogMode {
                        get {
                            return this.jogMode;
                        }
                    }
                    
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT.Messages {
                        get {
                            return this.messages;
                        }
                    }
                    
                    /// <summary>
                    /// The return type here is the outer CMXHVarsT.IClosedLoopT, unlike the sibling
                    /// getters, which return interfaces nested under ControllerT.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IClosedLoopT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT.ClosedLoop {
                        get {
                            return this.closedLoop;
                        }
                    }
                    
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IErrorManagementT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT.ErrorManagement {
                        get {
                            return this.errorManagement;
                        }
                    }
                    
                    /// <summary>
                    /// Gives callers that hold only the IControllerT interface a way back to the
                    /// concrete ControllerT; it returns this object, not a copy.
                    /// </summary>
                    Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.IControllerT.GetVar() {
                        return this;
                    }
                    
                    /// <summary>
                    /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.Fieldbus_T in the schema.
                    /// </summary>
                    public partial class FieldbusT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT {
                        
                        /// <summary>
                        /// Profile child, typed with the FhppProfilesT group defined at CMXHVarsT
                        /// level; it is added first in the constructor.
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.FhppProfilesT profile;
                        
                        /// <summary>
                        /// Plain LongVar child; it is the only member of this group that is not a
                        /// complex group.
                        /// </summary>
                        private Zallevia.EditorSDK.Data.LongVar profileTemp;
                        
                        /// <summary>
                        /// Nested CanOpenT group holding Baudrate and CanID.
                        /// </summary>
                        private CanOpenT canOpen;
                        
                        /// <summary>
                        /// Nested ModbusTCPT group holding Port, the two timeouts and
                        /// TimeoutActive.
                        /// </summary>
                        private ModbusTCPT modbusTCP;
                        
                        /// <summary>
                        /// Creates the fieldbus group with four Add calls and hands varFactory to
                        /// the three complex children. The LongVar is built from its name alone.
                        /// </summary>
                        public FieldbusT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            // Registers Profile under the key "Profile", which SetFields reads
                            // back on copies.
                            this.Add(this.profile = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.FhppProfilesT("Profile", varFactory));
                            // LongVar takes only a name here; varFactory is not passed to it.
                            this.Add(this.profileTemp = new Zallevia.EditorSDK.Data.LongVar("ProfileTemp"));
                            this.Add(this.canOpen = new CanOpenT("CanOpen", varFactory));
                            this.Add(this.modbusTCP = new ModbusTCPT("ModbusTCP", varFactory));
                            // The save flag is set on the ProfileTemp child itself, after it has
                            // been added. The flag set at the top of the constructor was set on
                            // the group object, not on its members.
                            this.profileTemp.DefaultSaveData = true;
                            // Fixed comes after all four Add calls and after the ProfileTemp flag.
                            this.Fixed = true;
                        }
                        
                        /// <summary>
                        /// Copy constructor that relies on base(source) for the children and then
                        /// re-binds the four typed fields by name.
                        /// </summary>
                        public FieldbusT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT source) : 
                                base(source) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Protected copy variant that forwards both flags to the base before
                        /// re-binding fields.
                        /// </summary>
                        protected FieldbusT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Passes calcFactory to the base DoInit and adds nothing, so this group
                        /// initialises exactly as GenBaseComplexVar does. Extra setup for this
                        /// group would go after the base call.
                        /// </summary>
                        protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                        }
                        
                        /// <summary>
                        /// Looks up four keys, "Profile", "ProfileTemp", "CanOpen" and "ModbusTCP",
                        /// matching the constructor's Add names exactly, including case.
                        /// </summary>
                        private void SetFields() {
                            this.profile = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.FhppProfilesT)(this.Members["Profile"]));
                            this.profileTemp = ((Zallevia.EditorSDK.Data.LongVar)(this.Members["ProfileTemp"]));
                            this.canOpen = ((CanOpenT)(this.Members["CanOpen"]));
                            this.modbusTCP = ((ModbusTCPT)(this.Members["ModbusTCP"]));
                        }
                        
                        /// <summary>
                        /// Returns the concrete FhppProfilesT rather than an interface, unlike
                        /// CanOpen and ModbusTCP below.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.FhppProfilesT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.Profile {
                            get {
                                return this.profile;
                            }
                        }
                        
                        /// <summary>
                        /// Returns the raw LongVar, so callers change ProfileTemp directly through
                        /// this reference.
                        /// </summary>
                        Zallevia.EditorSDK.Data.LongVar Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.ProfileTemp {
                            get {
                                return this.profileTemp;
                            }
                        }
                        
                        /// <summary>
                        /// Hands out the CanOpen group as ICanOpenT; use GetVar on it to reach the
                        /// concrete CanOpenT.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.CanOpen {
                            get {
                                return this.canOpen;
                            }
                        }
                        
                        /// <summary>
                        /// Hands out the ModbusTCP group as IModbusTCPT, backed by the field that
                        /// SetFields or the constructor assigned.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IModbusTCPT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.ModbusTCP {
                            get {
                                return this.modbusTCP;
                            }
                        }
                        
                        /// <summary>
                        /// Returns this FieldbusT itself, for callers that hold only IFieldbusT.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT.GetVar() {
                            return this;
                        }
                        
                        /// <summary>
                        /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.CanOpen_T in the schema.
                        /// </summary>
                        public partial class CanOpenT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT {
                            
                            /// <summary>
                            /// Baudrate child, typed with the CanOpenBaudratesT defined at
                            /// CMXHVarsT level.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CanOpenBaudratesT baudrate;
                            
                            /// <summary>
                            /// CanID child, typed with TypeCanOpenNodeIdLimitedT; the constructor
                            /// gives it a starting value.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeCanOpenNodeIdLimitedT canID;
                            
                            /// <summary>
                            /// Creates the CANopen group with two children, both built from the
                            /// shared varFactory, and sets a starting CanID before the group is
                            /// fixed.
                            /// </summary>
                            public CanOpenT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                    base(name) {
                                this.DefaultSaveData = true;
                                this.Add(this.baudrate = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CanOpenBaudratesT("Baudrate", varFactory));
                                this.Add(this.canID = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeCanOpenNodeIdLimitedT("CanID", varFactory));
                                // Gives CanID its starting value as the text "0x1", in hex
                                // notation, with null as SetValue's second argument. It runs after
                                // CanID is added and before Fixed is set. Copy constructors skip
                                // this line, so a copy's CanID is whatever base(source) gives it.
                                this.canID.SetValue("0x1", null);
                                // Fixed is set only after both children exist and CanID has its
                                // starting value.
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Copy constructor. It does not reapply the "0x1" default and only
                            /// re-binds the two fields from Members.
                            /// </summary>
                            public CanOpenT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT source) : 
                                    base(source) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Protected copy variant. beginInit and excludeExpressions pass
                            /// straight through to GenBaseComplexVar.
                            /// </summary>
                            protected CanOpenT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Forwards to the base DoInit unchanged, so CANopen settings
                            /// initialise the same way as any GenBaseComplexVar.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                            }
                            
                            /// <summary>
                            /// Reads "Baudrate" and "CanID" back from Members; both keys must match
                            /// the names given in the first constructor.
                            /// </summary>
                            private void SetFields() {
                                this.baudrate = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CanOpenBaudratesT)(this.Members["Baudrate"]));
                                this.canID = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeCanOpenNodeIdLimitedT)(this.Members["CanID"]));
                            }
                            
                            /// <summary>
                            /// Exposes Baudrate as the concrete CanOpenBaudratesT, read-only at the
                            /// reference level through ICanOpenT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CanOpenBaudratesT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT.Baudrate {
                                get {
                                    return this.baudrate;
                                }
                            }
                            
                            /// <summary>
                            /// Exposes the CanID child whose starting value the constructor set to
                            /// "0x1".
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeCanOpenNodeIdLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT.CanID {
                                get {
                                    return this.canID;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this CanOpenT, the same object the caller reached through
                            /// ICanOpenT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.ModbusTCP_T in the schema.
                        /// </summary>
                        public partial class ModbusTCPT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IModbusTCPT {
                            
                            /// <summary>
                            /// Port child of type TypeNetworkPortLimitedT.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeNetworkPortLimitedT port;
                            
                            /// <summary>
                            /// Timeout child; TimeoutBackup below shares its type,
                            /// TypeTimeCommunicationTimeoutLimitedT.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT timeout;
                            
                            /// <summary>
                            /// Second child of the same timeout type, kept under its own key
                            /// "TimeoutBackup" so that SetFields does not confuse it with
                            /// "Timeout".
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT timeoutBackup;
                            
                            /// <summary>
                            /// Plain BoolVar child; like ProfileTemp in FieldbusT, it gets its save
                            /// flag set separately.
                            /// </summary>
                            private Zallevia.EditorSDK.Data.BoolVar timeoutActive;
                            
                            /// <summary>
                            /// Creates the Modbus TCP group with four Add calls: three typed
                            /// children built from varFactory and one BoolVar built from its name
                            /// alone.
                            /// </summary>
                            public ModbusTCPT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                    base(name) {
                                this.DefaultSaveData = true;
                                this.Add(this.port = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeNetworkPortLimitedT("Port", varFactory));
                                this.Add(this.timeout = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT("Timeout", varFactory));
                                // Builds a second, separate timeout object; Timeout and
                                // TimeoutBackup are distinct instances even though they share a
                                // type.
                                this.Add(this.timeoutBackup = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT("TimeoutBackup", varFactory));
                                this.Add(this.timeoutActive = new Zallevia.EditorSDK.Data.BoolVar("TimeoutActive"));
                                // The save flag is set on the TimeoutActive child after it is
                                // added. The three typed children get no such call here.
                                this.timeoutActive.DefaultSaveData = true;
                                // Fixed is set once all four members and the TimeoutActive flag
                                // are in place.
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Copy constructor that re-binds Port, Timeout, TimeoutBackup and
                            /// TimeoutActive from the members base(source) produced.
                            /// </summary>
                            public ModbusTCPT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ModbusTCPT source) : 
                                    base(source) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Protected copy variant that forwards its two flags and then re-binds
                            /// the four fields.
                            /// </summary>
                            protected ModbusTCPT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ModbusTCPT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Passes calcFactory through to the base DoInit with no added work.
                            /// </summary>
                            protected override void DoInit(Zallevia.EditorSDK.Data.CalculatorFactory calcFactory) {
                                base.DoInit(calcFactory);
                            }
                            
                            /// <summary>
                            /// The two timeout fields are told apart only by their keys "Timeout"
                            /// and "TimeoutBackup". Swapping these strings would cross the fields
                            /// without any cast error, because both have the same type.
                            /// </summary>
                            private void SetFields() {
                                this.port = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeNetworkPortLimitedT)(this.Members["Port"]));
                                this.timeout = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT)(this.Members["Timeout"]));
                                this.timeoutBackup = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT)(this.Members["TimeoutBackup"]));
                                this.timeoutActive = ((Zallevia.EditorSDK.Data.BoolVar)(this.Members["TimeoutActive"]));
                            }
                            
                            /// <summary>
                            /// Returns the cached Port child as its concrete limited type.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeNetworkPortLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IModbusTCPT.Port {
                                get {
                                    return this.port;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the Timeout child; TimeoutBackup is a separate object of the
                            /// same type.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IModbusTCPT.Timeout {
                                get {
                                    return this.timeout;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the TimeoutBackup child, bound from the "TimeoutBackup" key.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IModbusTCPT.TimeoutBackup {
                                get {
                                    return this.timeoutBackup;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the raw BoolVar, so callers read or set TimeoutActive
                            /// directly on it.
                            /// </summary>
                            Zallevia.EditorSDK.Data.BoolVar Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IModbusTCPT.TimeoutActive {
                                get {
                                    return this.timeoutActive;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this ModbusTCPT for holders of IModbusTCPT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ModbusTCPT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IModbusTCPT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// Read-only view of the CANopen group. Both properties return concrete
                        /// variable types, and GetVar leads back to CanOpenT.
                        /// </summary>
                        public interface ICanOpenT {
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CanOpenBaudratesT Baudrate {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeCanOpenNodeIdLimitedT CanID {
                                get;
                            }
                            
                            /// <summary>
                            /// Lets interface holders reach the concrete CanOpenT, for example to
                            /// use members not declared on ICanOpenT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT GetVar();
                        }
                        
                        /// <summary>
                        /// Read-only view of the Modbus TCP group, with four getters and a GetVar.
                        /// </summary>
                        public interface IModbusTCPT {
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeNetworkPortLimitedT Port {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT Timeout {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeCommunicationTimeoutLimitedT TimeoutBackup {
                                get;
                            }
                            
                            Zallevia.EditorSDK.Data.BoolVar TimeoutActive {
                                get;
                            }
                            
                            /// <summary>
                            /// Returns the concrete ModbusTCPT behind this interface.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ModbusTCPT GetVar();
                        }
                    }
                    
                    /// <summary>
                    /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.Messages_T in the schema.
                    /// </summary>
                    public partial class MessagesT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT {
                        
                        /// <summary>
                        /// FollowingError subgroup, holding Window and Delay.
                        /// </summary>
                        private FollowingErrorT followingError;
                        
                        /// <summary>
                        /// Standstillwarning subgroup; the lower-case "w" is part of the registered
                        /// key "Standstillwarning" and must match in SetFields.
                        /// </summary>
                        private StandstillwarningT standstillwarning;
                        
                        /// <summary>
                        /// MotionComplete subgroup, holding three window values and a Delay.
                        /// </summary>
                        private MotionCompleteT motionComplete;
                        
                        /// <summary>
                        /// Creates the messages group from three subgroups, each built from the
                        /// shared varFactory, then fixes it.
                        /// </summary>
                        public MessagesT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            // Registers FollowingError first. The Add order here differs from the
                            // field order, but SetFields reads members by key, not by position.
                            this.Add(this.followingError = new FollowingErrorT("FollowingError", varFactory));
                            this.Add(this.standstillwarning = new StandstillwarningT("Standstillwarning", varFactory));
                            this.Add(this.motionComplete = new MotionCompleteT("MotionComplete", varFactory));
                            this.Fixed = true;
                        }
                        
                        /// <summary>
                        /// Copy constructor that re-binds the three subgroup fields after
                        /// base(source).
                        /// </summary>
                        public MessagesT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT source) : 
                                base(source) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Protected copy variant that forwards beginInit and excludeExpressions.
                        /// </summary>
                        protected MessagesT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Reads the keys "FollowingError", "Standstillwarning" and
                        /// "MotionComplete" and casts each entry to its nested class.
                        /// </summary>
                        private void SetFields() {
                            this.followingError = ((FollowingErrorT)(this.Members["FollowingError"]));
                            this.standstillwarning = ((StandstillwarningT)(this.Members["Standstillwarning"]));
                            this.motionComplete = ((MotionCompleteT)(this.Members["MotionComplete"]));
                        }
                        
                        /// <summary>
                        /// Returns the FollowingError subgroup as its interface; GetVar on it
                        /// returns the concrete class.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IFollowingErrorT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT.FollowingError {
                            get {
                                return this.followingError;
                            }
                        }
                        
                        /// <summary>
                        /// Returns the Standstillwarning subgroup bound under the key with the
                        /// lower-case "w".
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IStandstillwarningT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT.Standstillwarning {
                            get {
                                return this.standstillwarning;
                            }
                        }
                        
                        /// <summary>
                        /// Returns the MotionComplete subgroup through IMotionCompleteT.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT.MotionComplete {
                            get {
                                return this.motionComplete;
                            }
                        }
                        
                        /// <summary>
                        /// Returns this MessagesT for callers that hold IMessagesT.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IMessagesT.GetVar() {
                            return this;
                        }
                        
                        /// <summary>
                        /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.Standstillwarning_T in the schema.
                        /// </summary>
                        public partial class StandstillwarningT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IStandstillwarningT {
                            
                            /// <summary>
                            /// Window child typed with TypePositionStandstillWarningLimitedT;
                            /// FollowingErrorT uses a different window type under the same key
                            /// "Window".
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionStandstillWarningLimitedT window;
                            
                            /// <summary>
                            /// Delay child typed with TypeTimeLimitedT, the same type that
                            /// FollowingErrorT and MotionCompleteT use for their delays.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT delay;
                            
                            /// <summary>
                            /// Creates a Window and a Delay child from varFactory and then fixes
                            /// the group; it sets no starting values.
                            /// </summary>
                            public StandstillwarningT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                    base(name) {
                                this.DefaultSaveData = true;
                                this.Add(this.window = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionStandstillWarningLimitedT("Window", varFactory));
                                this.Add(this.delay = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT("Delay", varFactory));
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Copy constructor that re-binds Window and Delay by key.
                            /// </summary>
                            public StandstillwarningT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.StandstillwarningT source) : 
                                    base(source) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Protected copy variant that forwards its flags before re-binding.
                            /// </summary>
                            protected StandstillwarningT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.StandstillwarningT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// The key "Window" is also used in FollowingErrorT. That is harmless
                            /// because each group has its own Members, but the cast type differs
                            /// between the two.
                            /// </summary>
                            private void SetFields() {
                                this.window = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionStandstillWarningLimitedT)(this.Members["Window"]));
                                this.delay = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT)(this.Members["Delay"]));
                            }
                            
                            /// <summary>
                            /// Returns the standstill window as its concrete limited position type.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionStandstillWarningLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IStandstillwarningT.Window {
                                get {
                                    return this.window;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the Delay child as TypeTimeLimitedT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IStandstillwarningT.Delay {
                                get {
                                    return this.delay;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this StandstillwarningT for IStandstillwarningT holders.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.StandstillwarningT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IStandstillwarningT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.FollowingError_T in the schema.
                        /// </summary>
                        public partial class FollowingErrorT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IFollowingErrorT {
                            
                            /// <summary>
                            /// Window child typed with TypePositionFollowingErrorLimitedT. Its key
                            /// "Window" is the same as in StandstillwarningT, but its type is
                            /// different.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionFollowingErrorLimitedT window;
                            
                            /// <summary>
                            /// Delay child, of the same TypeTimeLimitedT used by the sibling
                            /// message groups.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT delay;
                            
                            /// <summary>
                            /// Creates Window and Delay from varFactory; the layout matches
                            /// StandstillwarningT except for the window type.
                            /// </summary>
                            public FollowingErrorT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                    base(name) {
                                this.DefaultSaveData = true;
                                this.Add(this.window = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionFollowingErrorLimitedT("Window", varFactory));
                                this.Add(this.delay = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT("Delay", varFactory));
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Copy constructor that re-binds the two fields from Members.
                            /// </summary>
                            public FollowingErrorT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.FollowingErrorT source) : 
                                    base(source) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Protected copy variant that forwards beginInit and
                            /// excludeExpressions unchanged.
                            /// </summary>
                            protected FollowingErrorT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.FollowingErrorT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// If Members["Window"] held a standstill-type window instead, the cast
                            /// to TypePositionFollowingErrorLimitedT would throw
                            /// InvalidCastException.
                            /// </summary>
                            private void SetFields() {
                                this.window = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionFollowingErrorLimitedT)(this.Members["Window"]));
                                this.delay = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT)(this.Members["Delay"]));
                            }
                            
                            /// <summary>
                            /// Returns the following-error window through IFollowingErrorT.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionFollowingErrorLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IFollowingErrorT.Window {
                                get {
                                    return this.window;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the Delay child bound from the key "Delay".
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IFollowingErrorT.Delay {
                                get {
                                    return this.delay;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this FollowingErrorT, the object behind the interface.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.FollowingErrorT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IFollowingErrorT.GetVar() {
                                return this;
                            }
                        }
                        
                        /// <summary>
                        /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.MotionComplete_T in the schema.
                        /// </summary>
                        public partial class MotionCompleteT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT {
                            
                            /// <summary>
                            /// Position window, typed with TypePositionMessagesLimitedT; this is a
                            /// third position type, distinct from the two other message groups.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionMessagesLimitedT positionWindow;
                            
                            /// <summary>
                            /// Velocity window, typed with TypeVelocityUserLimitedT.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityUserLimitedT velocityWindow;
                            
                            /// <summary>
                            /// Force window, typed with TypeForceTechnicalLimitedT.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeForceTechnicalLimitedT forceWindow;
                            
                            /// <summary>
                            /// Delay child, of the same TypeTimeLimitedT as the other message
                            /// groups.
                            /// </summary>
                            private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT delay;
                            
                            /// <summary>
                            /// Creates four children from varFactory (position, velocity and force
                            /// windows plus a delay) and fixes the group afterwards.
                            /// </summary>
                            public MotionCompleteT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                    base(name) {
                                this.DefaultSaveData = true;
                                this.Add(this.positionWindow = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionMessagesLimitedT("PositionWindow", varFactory));
                                this.Add(this.velocityWindow = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityUserLimitedT("VelocityWindow", varFactory));
                                this.Add(this.forceWindow = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeForceTechnicalLimitedT("ForceWindow", varFactory));
                                this.Add(this.delay = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT("Delay", varFactory));
                                this.Fixed = true;
                            }
                            
                            /// <summary>
                            /// Copy constructor that re-binds all four fields after base(source).
                            /// </summary>
                            public MotionCompleteT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.MotionCompleteT source) : 
                                    base(source) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Protected copy variant that forwards both flags to
                            /// GenBaseComplexVar.
                            /// </summary>
                            protected MotionCompleteT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.MotionCompleteT source, bool beginInit, bool excludeExpressions) : 
                                    base(source, beginInit, excludeExpressions) {
                                this.SetFields();
                            }
                            
                            /// <summary>
                            /// Looks up four distinct keys, each cast to a different window or time
                            /// type, so a mismatched key fails at the cast.
                            /// </summary>
                            private void SetFields() {
                                this.positionWindow = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionMessagesLimitedT)(this.Members["PositionWindow"]));
                                this.velocityWindow = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityUserLimitedT)(this.Members["VelocityWindow"]));
                                this.forceWindow = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeForceTechnicalLimitedT)(this.Members["ForceWindow"]));
                                this.delay = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT)(this.Members["Delay"]));
                            }
                            
                            /// <summary>
                            /// Returns the position window bound from "PositionWindow".
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionMessagesLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT.PositionWindow {
                                get {
                                    return this.positionWindow;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the velocity window bound from "VelocityWindow".
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityUserLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT.VelocityWindow {
                                get {
                                    return this.velocityWindow;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the force window bound from "ForceWindow".
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeForceTechnicalLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT.ForceWindow {
                                get {
                                    return this.forceWindow;
                                }
                            }
                            
                            /// <summary>
                            /// Returns the Delay child of this group.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT.Delay {
                                get {
                                    return this.delay;
                                }
                            }
                            
                            /// <summary>
                            /// Returns this MotionCompleteT for IMotionCompleteT holders.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.MotionCompleteT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.IMotionCompleteT.GetVar() {
                                return this;
                            }
                        }

                        /// <summary>
                        /// View of FollowingErrorT: the window, the delay and the way back to the
                        /// concrete class.
                        /// </summary>
                        public interface IFollowingErrorT {
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionFollowingErrorLimitedT Window {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT Delay {
                                get;
                            }
                            
                            /// <summary>
                            /// Returns the concrete FollowingErrorT behind the interface.
                            /// </summary>
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.FollowingErrorT GetVar();
                        }
                        
                        /// <summary>
                        /// View of MotionCompleteT with its three windows, its delay and GetVar.
                        /// </summary>
                        public interface IMotionCompleteT {
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionMessagesLimitedT PositionWindow {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeVelocityUserLimitedT VelocityWindow {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeForceTechnicalLimitedT ForceWindow {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT Delay {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.MotionCompleteT GetVar();
                        }
                        
                        /// <summary>
                        /// View of StandstillwarningT. Its shape matches IFollowingErrorT, but
                        /// Window has a different type.
                        /// </summary>
                        public interface IStandstillwarningT {
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypePositionStandstillWarningLimitedT Window {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.TypeTimeLimitedT Delay {
                                get;
                            }
                            
                            Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.MessagesT.StandstillwarningT GetVar();
                        }
                    }
                    
                    /// <summary>
                    /// There are no comments for Zallevia.TORNETOR.PlugInImplementation.Cmxh.RecordTable_T in the schema.
                    /// </summary>
                    public partial class RecordTableT : Zallevia.EditorSDK.Data.GenBaseComplexVar, Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT {
                        
                        /// <summary>
                        /// List child, of the nested ListT type.
                        /// </summary>
                        private ListT list;
                        
                        /// <summary>
                        /// Defaults record, of the RecordT type declared at CMXHVarsT level.
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.RecordT defaults;
                        
                        /// <summary>
                        /// Temp record, a second RecordT instance, registered under the key "Temp".
                        /// </summary>
                        private Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.RecordT temp;
                        
                        /// <summary>
                        /// Creates the record table from three children: a list plus two separate
                        /// RecordT objects, all built from varFactory.
                        /// </summary>
                        public RecordTableT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory) : 
                                base(name) {
                            this.DefaultSaveData = true;
                            this.Add(this.list = new ListT("List", varFactory));
                            // Defaults and Temp are two separate RecordT objects; their keys,
                            // "Defaults" and "Temp", are all that tells them apart in Members.
                            this.Add(this.defaults = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.RecordT("Defaults", varFactory));
                            // Temp is added last, before Fixed is set.
                            this.Add(this.temp = new Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.RecordT("Temp", varFactory));
                            this.Fixed = true;
                        }
                        
                        /// <summary>
                        /// Copy constructor that re-binds List, Defaults and Temp by key after
                        /// base(source).
                        /// </summary>
                        public RecordTableT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT source) : 
                                base(source) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Protected copy variant that forwards its flags and then re-binds the
                        /// three fields.
                        /// </summary>
                        protected RecordTableT(Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                            this.SetFields();
                        }
                        
                        /// <summary>
                        /// Defaults and Temp are cast to the same RecordT type, so swapping their
                        /// keys here would cross the fields without any cast error.
                        /// </summary>
                        private void SetFields() {
                            this.list = ((ListT)(this.Members["List"]));
                            this.defaults = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.RecordT)(this.Members["Defaults"]));
                            this.temp = ((Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.RecordT)(this.Members["Temp"]));
                        }
                        
                        /// <summary>
                        /// Returns the List child as IListT through IRecordTableT.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.RecordTableT.IListT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.List {
                            get {
                                return this.list;
                            }
                        }

                        /// <summary>
                        /// Returns the Defaults record as the outer CMXHVarsT.IRecordT interface
                        /// type.
                        /// </summary>
                        Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.IRecordT Zallevia.TORNETOR.PlugInImplementation.Cmxh.CMXHVarsT.CmmoBaseT.DataT.ControllerT.IRecordTableT.Defaults {
                            get {
                                return this.defaults;
                            }
                        }
                    }
                }
            }
        }
    }
}
#pragma warning restore 1591
