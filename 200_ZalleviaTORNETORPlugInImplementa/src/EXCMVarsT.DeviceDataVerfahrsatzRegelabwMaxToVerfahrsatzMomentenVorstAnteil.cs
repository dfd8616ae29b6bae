/*
 * Declares fixed-size array variables nested inside the device-data container of EXCMVarsT, each
 * built from GenBaseArrayVar with a typed item class. A named constructor hands the base a
 * template item called "Item", flags the array for default saving, begins initialization on the
 * template member, then adds a fixed run of items named Item0 upward. The sizes are 4 unsigned
 * entries for SystemSpeicherZugriffAdrT, 2 signed for SystemSchleppfehlerIstT, and 32 unsigned
 * each for VerfahrsatzMZusatzT and VerfahrsatzMomentenVorstAnteilT. Code holding only the
 * interface types reaches each array through explicit interface members: a casting indexer, a
 * count read from the base, and GetVar returning the concrete instance. Every copy constructor
 * passes its arguments to the base unchanged.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.Common;
    using Zallevia.Common.Scan;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Communication;
    using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
    using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
    using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
    using Zallevia.TORNETOR.PlugInBase.Drives.UI;
    using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;
    
    
    /// <summary>
    /// Variables container definition.
    /// </summary>
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT {
        
        /// <summary>
        ///This class declares the CmmoBase I/O container.
        /// </summary>
        [System.SerializableAttribute()]
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.ICmmoBaseT {
            
            /// <summary>
            ///This class declares the DeviceData I/O container.
            /// </summary>
            [System.SerializableAttribute()]
            public partial class DeviceDataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, IDeviceDataT {
                
                /// <summary>
                ///This class declares the VerfahrsatzRegelabwMax I/O container.
                /// </summary>
                [System.SerializableAttribute()]
                public partial class VerfahrsatzRegelabwMaxT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzRegelabwMaxT {
                    
                    /// <summary>
                    ///The array copy constructor.
                    /// </summary>
                    public VerfahrsatzRegelabwMaxT(VerfahrsatzRegelabwMaxT source) : 
                            base(source) {
                    }
                    
                    /// <summary>
                    ///Implements the copy constructor with extended initialization options.
                    /// </summary>
                    protected VerfahrsatzRegelabwMaxT(VerfahrsatzRegelabwMaxT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                    }
                    
                    /// <summary>
                    ///Returns the item at the given index.
                    /// </summary>
                    VerfahrsatzRegelabwMaxT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzRegelabwMaxT.this[int i] {
                        // This is an explicit interface implementation, so it can be called only
                        // through a reference typed as IVerfahrsatzRegelabwMaxT, not through a
                        // plain VerfahrsatzRegelabwMaxT variable. It hands back the stored member
                        // as this array's IntVar-based ItemT, so callers do not need to cast it
                        // themselves.
                        get {
                            // The explicit reference cast requires the stored member to be a
                            // VerfahrsatzRegelabwMaxT.ItemT. A member of any other class makes it
                            // throw InvalidCastException rather than yield null.
                            return ((VerfahrsatzRegelabwMaxT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Reads the inherited Count directly and keeps no field of its own. Whatever
                    /// size the base reports is the size interface callers see.
                    /// </summary>
                    int  EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzRegelabwMaxT.GetCount() {
                        return base.Count;
                    }
                    /// <summary>
                    /// Returning the instance itself lets code that holds only the interface
                    /// recover the concrete array type. For example, it can then call the public
                    /// copy constructor.
                    /// </summary>
                    VerfahrsatzRegelabwMaxT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzRegelabwMaxT.GetVar() {
                        return this;
                    }
                    
                    /// <summary>
                    ///The item member variable type.
                    /// </summary>
                    public partial class ItemT : Zallevia.EditorSDK.Data.IntVar {
                        
                        /// <summary>
                        ///The default named constructor.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name) {
                            // Each item sets DefaultSaveData when it is created, so individual
                            // entries carry the same flag as their containing arrays.
                            this.DefaultSaveData = true;
                        }
                        
                        /// <summary>
                        ///The default copy constructor.
                        /// </summary>
                        public ItemT(ItemT source) : 
                                base(source) {
                        }
                        
                        /// <summary>
                        ///Implements the copy constructor with extended initialization options.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
                
                /// <summary>
                ///This class declares the SystemSpeicherZugriffAdr I/O container.
                /// </summary>
                [System.SerializableAttribute()]
                public partial class SystemSpeicherZugriffAdrT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSpeicherZugriffAdrT {
                    
                    /// <summary>
                    ///The default named constructor.
                    /// </summary>
                    public SystemSpeicherZugriffAdrT(string name, VariantFactory varFactory) : 
                            base(name, new SystemSpeicherZugriffAdrT.ItemT("Item", varFactory)) {
                        // The template item named Item already exists before this body runs,
                        // because base constructor arguments are evaluated before the constructor
                        // body. The flag is set after that and before any real entries are added.
                        this.DefaultSaveData = true;
                        // Initialization is begun on the template member before the Add calls.
                        // Each addition below builds its own new ItemT instead of reusing the
                        // template instance.
                        this.TemplateMember.BeginInit();
                        // Entries are added one call each in ascending name order, Item0 to Item3.
                        // Every entry is an unsigned item built from the same varFactory this
                        // constructor received.
                        this.Add(new SystemSpeicherZugriffAdrT.ItemT("Item0", varFactory));
                        this.Add(new SystemSpeicherZugriffAdrT.ItemT("Item1", varFactory));
                        this.Add(new SystemSpeicherZugriffAdrT.ItemT("Item2", varFactory));
                        // This is the fourth and last addition. The size is fixed by the number of
                        // Add lines, not by a loop or a size argument, so changing it means adding
                        // or removing lines here.
                        this.Add(new SystemSpeicherZugriffAdrT.ItemT("Item3", varFactory));
                    }
                    
                    /// <summary>
                    ///The array copy constructor.
                    /// </summary>
                    public SystemSpeicherZugriffAdrT(SystemSpeicherZugriffAdrT source) : 
                            base(source) {
                    }
                    
                    /// <summary>
                    ///Implements the copy constructor with extended initialization options.
                    /// </summary>
                    protected SystemSpeicherZugriffAdrT(SystemSpeicherZugriffAdrT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                    }
                    
                    /// <summary>
                    ///Returns the item at the given index.
                    /// </summary>
                    SystemSpeicherZugriffAdrT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSpeicherZugriffAdrT.this[int i] {
                        // The same explicit-interface indexer pattern applies here, returning the
                        // UIntVar-based SystemSpeicherZugriffAdrT.ItemT. After the named
                        // constructor, four Add calls have been made, named Item0 to Item3.
                        get {
                            // The cast succeeds only when the stored member is this array's own
                            // ItemT. All four entries added by the named constructor are of that
                            // class.
                            return ((SystemSpeicherZugriffAdrT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// The count is taken straight from the base. An instance fresh from the named
                    /// constructor has had exactly four Add calls, so a loop from 0 to GetCount() -
                    /// 1 expects four steps when nothing else has changed the array.
                    /// </summary>
                    int  EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSpeicherZugriffAdrT.GetCount() {
                        return base.Count;
                    }
                    /// <summary>
                    /// Gives interface holders the concrete SystemSpeicherZugriffAdrT without a
                    /// cast on their side.
                    /// </summary>
                    SystemSpeicherZugriffAdrT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSpeicherZugriffAdrT.GetVar() {
                        return this;
                    }
                    
                    /// <summary>
                    ///The item member variable type.
                    /// </summary>
                    public partial class ItemT : Zallevia.EditorSDK.Data.UIntVar {
                        
                        /// <summary>
                        ///The default named constructor.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name) {
                            // Unsigned entries of this array set the default-save flag
                            // individually, matching the array-level setting made in the array
                            // constructor.
                            this.DefaultSaveData = true;
                        }
                        
                        /// <summary>
                        ///The default copy constructor.
                        /// </summary>
                        public ItemT(ItemT source) : 
                                base(source) {
                        }
                        
                        /// <summary>
                        ///Implements the copy constructor with extended initialization options.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
                
                /// <summary>
                ///This class declares the SystemSchleppfehlerIst I/O container.
                /// </summary>
                [System.SerializableAttribute()]
                public partial class SystemSchleppfehlerIstT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSchleppfehlerIstT {
                    
                    /// <summary>
                    ///The default named constructor.
                    /// </summary>
                    public SystemSchleppfehlerIstT(string name, VariantFactory varFactory) : 
                            base(name, new SystemSchleppfehlerIstT.ItemT("Item", varFactory)) {
                        // This array follows the same construction order as the others: template
                        // first, then the default-save flag, then template initialization, then
                        // the additions. Its template is a signed IntVar item.
                        this.DefaultSaveData = true;
                        // Template initialization is started here, before the two entries are
                        // added, just as in the other arrays of this container.
                        this.TemplateMember.BeginInit();
                        // Only Item0 and Item1 are added. A freshly built instance therefore holds
                        // two signed entries, the smallest fixed size declared in this file.
                        this.Add(new SystemSchleppfehlerIstT.ItemT("Item0", varFactory));
                        this.Add(new SystemSchleppfehlerIstT.ItemT("Item1", varFactory));
                    }
                    
                    /// <summary>
                    ///The array copy constructor.
                    /// </summary>
                    public SystemSchleppfehlerIstT(SystemSchleppfehlerIstT source) : 
                            base(source) {
                    }
                    
                    /// <summary>
                    ///Implements the copy constructor with extended initialization options.
                    /// </summary>
                    protected SystemSchleppfehlerIstT(SystemSchleppfehlerIstT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                    }
                    
                    /// <summary>
                    ///Returns the item at the given index.
                    /// </summary>
                    SystemSchleppfehlerIstT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSchleppfehlerIstT.this[int i] {
                        // Interface callers get SystemSchleppfehlerIstT.ItemT, a signed IntVar,
                        // rather than the unsigned item type used by the neighbouring arrays.
                        get {
                            // A member of a class other than SystemSchleppfehlerIstT.ItemT makes
                            // this cast throw InvalidCastException. The two constructor-added
                            // entries meet the requirement.
                            return ((SystemSchleppfehlerIstT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// The base count is passed through unchanged. After the named constructor, two
                    /// Add calls have been made, so a caller expects entries at positions 0 and 1.
                    /// </summary>
                    int  EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSchleppfehlerIstT.GetCount() {
                        return base.Count;
                    }
                    /// <summary>
                    /// The same self-return as the other arrays, typed to SystemSchleppfehlerIstT.
                    /// </summary>
                    SystemSchleppfehlerIstT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemSchleppfehlerIstT.GetVar() {
                        return this;
                    }
                    
                    /// <summary>
                    ///The item member variable type.
                    /// </summary>
                    public partial class ItemT : Zallevia.EditorSDK.Data.IntVar {
                        
                        /// <summary>
                        ///The default named constructor.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name) {
                            // Signed entries set the default-save flag on construction, like every
                            // other item class here.
                            this.DefaultSaveData = true;
                        }
                        
                        /// <summary>
                        ///The default copy constructor.
                        /// </summary>
                        public ItemT(ItemT source) : 
                                base(source) {
                        }
                        
                        /// <summary>
                        ///Implements the copy constructor with extended initialization options.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
                
                /// <summary>
                ///This class declares the VerfahrsatzMZusatz I/O container.
                /// </summary>
                [System.SerializableAttribute()]
                public partial class VerfahrsatzMZusatzT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMZusatzT {
                    
                    /// <summary>
                    ///The default named constructor.
                    /// </summary>
                    public VerfahrsatzMZusatzT(string name, VariantFactory varFactory) : 
                            base(name, new VerfahrsatzMZusatzT.ItemT("Item", varFactory)) {
                        // The default-save flag is set before template initialization and the 32
                        // additions that follow, the same order the smaller arrays use.
                        this.DefaultSaveData = true;
                        // The template member is put into initialization before any of the 32 real
                        // entries are created.
                        this.TemplateMember.BeginInit();
                        // Thirty-two unsigned entries are added with one call each, named Item0
                        // through Item31. The numeric suffix counts up in step with the order of
                        // the calls, starting at 0.
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item0", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item1", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item2", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item3", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item4", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item5", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item6", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item7", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item8", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item9", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item10", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item11", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item12", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item13", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item14", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item15", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item16", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item17", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item18", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item19", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item20", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item21", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item22", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item23", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item24", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item25", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item26", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item27", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item28", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item29", varFactory));
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item30", varFactory));
                        // Item31 completes the run of 32 additions. The name suffix is one less
                        // than the count, so the highest suffix is 31 for a count of 32.
                        this.Add(new VerfahrsatzMZusatzT.ItemT("Item31", varFactory));
                    }
                    
                    /// <summary>
                    ///The array copy constructor.
                    /// </summary>
                    public VerfahrsatzMZusatzT(VerfahrsatzMZusatzT source) : 
                            base(source) {
                    }
                    
                    /// <summary>
                    ///Implements the copy constructor with extended initialization options.
                    /// </summary>
                    protected VerfahrsatzMZusatzT(VerfahrsatzMZusatzT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                    }
                    
                    /// <summary>
                    ///Returns the item at the given index.
                    /// </summary>
                    VerfahrsatzMZusatzT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMZusatzT.this[int i] {
                        // The explicit indexer returns VerfahrsatzMZusatzT.ItemT, the unsigned
                        // item class, for interface-typed callers.
                        get {
                            // The cast holds for the 32 entries this array's named constructor
                            // adds. Any member of another class makes it throw
                            // InvalidCastException.
                            return ((VerfahrsatzMZusatzT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Reports the inherited count. After the named constructor, 32 Add calls have
                    /// been made, so a fresh instance expects 32 steps in a 0-based loop.
                    /// </summary>
                    int  EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMZusatzT.GetCount() {
                        return base.Count;
                    }
                    /// <summary>
                    /// Lets interface holders work with the concrete VerfahrsatzMZusatzT, for
                    /// example to copy it through the public copy constructor.
                    /// </summary>
                    VerfahrsatzMZusatzT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMZusatzT.GetVar() {
                        return this;
                    }
                    
                    /// <summary>
                    ///The item member variable type.
                    /// </summary>
                    public partial class ItemT : Zallevia.EditorSDK.Data.UIntVar {
                        
                        /// <summary>
                        ///The default named constructor.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name) {
                            // Unsigned entries of this 32-item array each set the default-save
                            // flag themselves.
                            this.DefaultSaveData = true;
                        }
                        
                        /// <summary>
                        ///The default copy constructor.
                        /// </summary>
                        public ItemT(ItemT source) : 
                                base(source) {
                        }
                        
                        /// <summary>
                        ///Implements the copy constructor with extended initialization options.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
                
                /// <summary>
                ///This class declares the VerfahrsatzMomentenVorstAnteil I/O container.
                /// </summary>
                [System.SerializableAttribute()]
                public partial class VerfahrsatzMomentenVorstAnteilT : Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMomentenVorstAnteilT {
                    
                    /// <summary>
                    ///The default named constructor.
                    /// </summary>
                    public VerfahrsatzMomentenVorstAnteilT(string name, VariantFactory varFactory) : 
                            base(name, new VerfahrsatzMomentenVorstAnteilT.ItemT("Item", varFactory)) {
                        // Construction follows the same sequence as VerfahrsatzMZusatzT: template
                        // item, then the default-save flag, then template initialization, then 32
                        // additions.
                        this.DefaultSaveData = true;
                        // Template initialization comes first, so it is already under way when the
                        // entries below are created from the same varFactory.
                        this.TemplateMember.BeginInit();
                        // Entries Item0 to Item31 are added in ascending order, 32 unsigned items
                        // in total. This matches the size of VerfahrsatzMZusatzT, though the two
                        // arrays keep separate item classes.
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item0", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item1", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item2", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item3", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item4", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item5", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item6", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item7", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item8", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item9", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item10", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item11", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item12", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item13", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item14", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item15", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item16", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item17", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item18", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item19", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item20", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item21", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item22", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item23", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item24", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item25", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item26", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item27", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item28", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item29", varFactory));
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item30", varFactory));
                        // This is the 32nd and final addition. A fresh array therefore ends with
                        // Item31 as its last named entry.
                        this.Add(new VerfahrsatzMomentenVorstAnteilT.ItemT("Item31", varFactory));
                    }
                    
                    /// <summary>
                    ///The array copy constructor.
                    /// </summary>
                    public VerfahrsatzMomentenVorstAnteilT(VerfahrsatzMomentenVorstAnteilT source) : 
                            base(source) {
                    }
                    
                    /// <summary>
                    ///Implements the copy constructor with extended initialization options.
                    /// </summary>
                    protected VerfahrsatzMomentenVorstAnteilT(VerfahrsatzMomentenVorstAnteilT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions) {
                    }
                    
                    /// <summary>
                    ///Returns the item at the given index.
                    /// </summary>
                    VerfahrsatzMomentenVorstAnteilT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMomentenVorstAnteilT.this[int i] {
                        // Interface-typed callers receive VerfahrsatzMomentenVorstAnteilT.ItemT.
                        // This is a distinct class from VerfahrsatzMZusatzT.ItemT even though both
                        // derive from UIntVar.
                        get {
                            // The cast requires this array's own item class. Because the two
                            // 32-entry arrays use different ItemT classes, an entry of one placed
                            // in the other makes this cast throw InvalidCastException.
                            return ((VerfahrsatzMomentenVorstAnteilT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Passes the base count through. A freshly constructed instance has had 32 Add
                    /// calls.
                    /// </summary>
                    int  EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMomentenVorstAnteilT.GetCount() {
                        return base.Count;
                    }
                    /// <summary>
                    /// Returns this instance typed as the concrete VerfahrsatzMomentenVorstAnteilT
                    /// for callers that started from the interface.
                    /// </summary>
                    VerfahrsatzMomentenVorstAnteilT EXCMVarsT.CmmoBaseT.DeviceDataT.IVerfahrsatzMomentenVorstAnteilT.GetVar() {
                        return this;
                    }
                    
                    /// <summary>
                    ///The item member variable type.
                    /// </summary>
                    public partial class ItemT : Zallevia.EditorSDK.Data.UIntVar {
                        
                        /// <summary>
                        ///The default named constructor.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name) {
                            // Like every other item class in this container, each unsigned entry
                            // sets the default-save flag at construction.
                            this.DefaultSaveData = true;
                        }
                        
                        /// <summary>
                        ///The default copy constructor.
                        /// </summary>
                        public ItemT(ItemT source) : 
                                base(source) {
                        }
                        
                        /// <summary>
                        ///Implements the copy constructor with extended initialization options.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
            }
        }
    }
}
