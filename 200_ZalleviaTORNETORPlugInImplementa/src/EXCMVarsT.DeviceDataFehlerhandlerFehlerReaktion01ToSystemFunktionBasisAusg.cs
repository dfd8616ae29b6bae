namespace Zallevia.TORNETOR.PlugInImplementation.Excm { // default namespace

using Zallevia.EditorSDK.Data;

/// <summary>
/// TORNETOR Data Class: EXCMVarsT
/// </summary>

    public partial class EXCMVarsT : global::Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT { // Class EXCMVarsT

        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT
        /// </summary>

        public partial class CmmoBaseT : GenBaseComplexVar,ICmmoBaseT {
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT
        /// </summary>

        public partial class DeviceDataT : GenBaseComplexVar,IDeviceDataT {
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T
        /// </summary>

            public partial class FehlerhandlerFehlerReaktion01T : GenBaseArrayVar,IFehlerhandlerFehlerReaktion01T { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T

                #region Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.
                /// </summary>
                public FehlerhandlerFehlerReaktion01T(FehlerhandlerFehlerReaktion01T source): base(source) {
                }
                #endregion

                #region Protected Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.
                /// </summary>
                protected FehlerhandlerFehlerReaktion01T(FehlerhandlerFehlerReaktion01T source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                }
                #endregion

                #region Indexer
                /// <summary>
                /// Gets child instance by index.
                /// </summary>
                FehlerhandlerFehlerReaktion01T.ItemT IFehlerhandlerFehlerReaktion01T.this[int i] { get { return (FehlerhandlerFehlerReaktion01T.ItemT)Members[i];}
                }
                #endregion

                #region Interface Methods
                /// <summary>
                /// Returns the number of items in the array.
                /// </summary>
                int IFehlerhandlerFehlerReaktion01T.GetCount() {
                    // The count is read from the base array at call time, not stored in this
                    // class. For the error reaction array it depends on whatever filled Members,
                    // because its name-based constructor is not in this part of the class.
                    return Count;
                }

                /// <summary>
                /// Returns the concrete variable class (used for nested arrays and structures).
                /// </summary>
                FehlerhandlerFehlerReaktion01T IFehlerhandlerFehlerReaktion01T.GetVar() {
                    // The array returns itself, so the interface and the concrete class refer to
                    // the same object. Changes made through either one affect the same members.
                    return this;
                }
                #endregion

                #region Public Classe
                /// <summary>
                /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT
                /// </summary>
                public class ItemT : UIntVar { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT

                    #region Constructor
                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT.
                    /// </summary>
                    public ItemT(string name, VariantFactory varFactory) : base(name) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT

                        // Error reaction items are unsigned (UIntVar). The speed items in this
                        // class are signed (IntVar), so a negative value fits only in the speed
                        // arrays.
                        DefaultSaveData = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT.
                    /// </summary>
                    public ItemT(ItemT source) : base(source) {
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT.
                    /// </summary>
                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                    }

                    #endregion

                } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT

                #endregion

            } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T
            #endregion
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT
        /// </summary>

            public class SystemGeschwSollT : GenBaseArrayVar,ISystemGeschwSollT { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT

                #region Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.
                /// </summary>
                public SystemGeschwSollT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory)) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT

                    // The array is marked so that its data is saved by default. Each element
                    // constructor sets the same flag on its own item, so the array and its items
                    // are stored together.
                    DefaultSaveData = true;
                    // BeginInit is called on the template member right after the base constructor
                    // receives it, and nothing in this constructor ends that state. The template
                    // only describes the item type and is kept apart from the Item0 and Item1
                    // elements added next.
                    TemplateMember.BeginInit();
                    // The array length is set only by these Add calls, so this speed array has
                    // exactly two elements, Item0 and Item1. GetCount on the interface returns 2,
                    // and the indexer accepts only 0 and 1. Adding or removing a call here changes
                    // the element count seen by every caller of ISystemGeschwSollT.
                    Add(new ItemT("Item0", varFactory));
                    Add(new ItemT("Item1", varFactory));
                }

                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.
                /// </summary>
                public SystemGeschwSollT(SystemGeschwSollT source): base(source) {
                }
                #endregion

                #region Protected Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.
                /// </summary>
                protected SystemGeschwSollT(SystemGeschwSollT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                }
                #endregion

                #region Indexer
                /// <summary>
                /// Gets child instance by index.
                /// </summary>
                SystemGeschwSollT.ItemT ISystemGeschwSollT.this[int i] { get { return (SystemGeschwSollT.ItemT)Members[i];}
                }
                #endregion

                #region Interface Methods
                /// <summary>
                /// Returns the number of items in the array.
                /// </summary>
                int ISystemGeschwSollT.GetCount() {
                    // This returns the live element count. After the name-based constructor it is
                    // 2, and a copy made with the copy constructor has whatever count its source
                    // had.
                    return Count;
                }

                /// <summary>
                /// Returns the concrete variable class (used for nested arrays and structures).
                /// </summary>
                SystemGeschwSollT ISystemGeschwSollT.GetVar() {
                    // The array returns itself, not a copy. Use the copy constructor when an
                    // independent instance is needed.
                    return this;
                }
                #endregion

                #region Public Classe
                /// <summary>
                /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT
                /// </summary>
                public class ItemT : IntVar { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT

                    #region Constructor
                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT.
                    /// </summary>
                    public ItemT(string name, VariantFactory varFactory) : base(name) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT

                        // The target speed items are signed (IntVar), so they can hold negative
                        // values, while the fault arrays use UIntVar. Each item marks its own data
                        // to be saved, apart from the flag on its array.
                        DefaultSaveData = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT.
                    /// </summary>
                    public ItemT(ItemT source) : base(source) {
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT.
                    /// </summary>
                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                    }

                    #endregion

                } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT

                #endregion

            } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT
            #endregion
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT
        /// </summary>

            public class FehlerhandlerAktiveStoerungenT : GenBaseArrayVar,IFehlerhandlerAktiveStoerungenT { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT

                #region Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.
                /// </summary>
                public FehlerhandlerAktiveStoerungenT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory)) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT

                    // The fault array and each of its 32 items are marked so that their data is
                    // saved by default.
                    DefaultSaveData = true;
                    // The template member goes into its initialization state before the 32 real
                    // elements are added, the same as in the speed arrays. It is a separate ItemT
                    // named "Item", not one of the counted elements.
                    TemplateMember.BeginInit();
                    // Thirty-two elements, Item0 to Item31, give this array a fixed length of 32,
                    // so valid indexes run from 0 to 31. The names carry the index as a suffix; an
                    // element added out of sequence would make a name disagree with its position
                    // in Members.
                    Add(new ItemT("Item0", varFactory));
                    Add(new ItemT("Item1", varFactory));
                    Add(new ItemT("Item2", varFactory));
                    Add(new ItemT("Item3", varFactory));
                    Add(new ItemT("Item4", varFactory));
                    Add(new ItemT("Item5", varFactory));
                    Add(new ItemT("Item6", varFactory));
                    Add(new ItemT("Item7", varFactory));
                    Add(new ItemT("Item8", varFactory));
                    Add(new ItemT("Item9", varFactory));
                    Add(new ItemT("Item10", varFactory));
                    Add(new ItemT("Item11", varFactory));
                    Add(new ItemT("Item12", varFactory));
                    Add(new ItemT("Item13", varFactory));
                    Add(new ItemT("Item14", varFactory));
                    Add(new ItemT("Item15", varFactory));
                    Add(new ItemT("Item16", varFactory));
                    Add(new ItemT("Item17", varFactory));
                    Add(new ItemT("Item18", varFactory));
                    Add(new ItemT("Item19", varFactory));
                    Add(new ItemT("Item20", varFactory));
                    Add(new ItemT("Item21", varFactory));
                    Add(new ItemT("Item22", varFactory));
                    Add(new ItemT("Item23", varFactory));
                    Add(new ItemT("Item24", varFactory));
                    Add(new ItemT("Item25", varFactory));
                    Add(new ItemT("Item26", varFactory));
                    Add(new ItemT("Item27", varFactory));
                    Add(new ItemT("Item28", varFactory));
                    Add(new ItemT("Item29", varFactory));
                    Add(new ItemT("Item30", varFactory));
                    Add(new ItemT("Item31", varFactory));
                }

                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.
                /// </summary>
                public FehlerhandlerAktiveStoerungenT(FehlerhandlerAktiveStoerungenT source): base(source) {
                }
                #endregion

                #region Protected Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.
                /// </summary>
                protected FehlerhandlerAktiveStoerungenT(FehlerhandlerAktiveStoerungenT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                }
                #endregion

                #region Indexer
                /// <summary>
                /// Gets child instance by index.
                /// </summary>
                FehlerhandlerAktiveStoerungenT.ItemT IFehlerhandlerAktiveStoerungenT.this[int i] { get { return (FehlerhandlerAktiveStoerungenT.ItemT)Members[i];}
                }
                #endregion

                #region Interface Methods
                /// <summary>
                /// Returns the number of items in the array.
                /// </summary>
                int IFehlerhandlerAktiveStoerungenT.GetCount() {
                    // This returns the live element count, 32 after construction.
                    return Count;
                }

                /// <summary>
                /// Returns the concrete variable class (used for nested arrays and structures).
                /// </summary>
                FehlerhandlerAktiveStoerungenT IFehlerhandlerAktiveStoerungenT.GetVar() {
                    return this;
                }
                #endregion

                #region Public Classe
                /// <summary>
                /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT
                /// </summary>
                public class ItemT : UIntVar { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT

                    #region Constructor
                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT.
                    /// </summary>
                    public ItemT(string name, VariantFactory varFactory) : base(name) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT

                        // Fault items are unsigned, and each item marks its own data to be saved.
                        DefaultSaveData = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT.
                    /// </summary>
                    public ItemT(ItemT source) : base(source) {
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT.
                    /// </summary>
                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                    }

                    #endregion

                } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT

                #endregion

            } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT
            #endregion
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT
        /// </summary>

            public class FehlerhandlerAktiveFehlerT : GenBaseArrayVar,IFehlerhandlerAktiveFehlerT { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT

                #region Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.
                /// </summary>
                public FehlerhandlerAktiveFehlerT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory)) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT

                    // The error array and each of its 32 items are marked so that their data is
                    // saved by default.
                    DefaultSaveData = true;
                    // The template member goes into its initialization state before the real
                    // elements are added, as in the other arrays of DeviceDataT.
                    TemplateMember.BeginInit();
                    // This array also holds exactly 32 unsigned elements, Item0 to Item31, with
                    // the same layout as FehlerhandlerAktiveStoerungenT. Each element's name
                    // suffix equals its index, from 0 up to 31.
                    Add(new ItemT("Item0", varFactory));
                    Add(new ItemT("Item1", varFactory));
                    Add(new ItemT("Item2", varFactory));
                    Add(new ItemT("Item3", varFactory));
                    Add(new ItemT("Item4", varFactory));
                    Add(new ItemT("Item5", varFactory));
                    Add(new ItemT("Item6", varFactory));
                    Add(new ItemT("Item7", varFactory));
                    Add(new ItemT("Item8", varFactory));
                    Add(new ItemT("Item9", varFactory));
                    Add(new ItemT("Item10", varFactory));
                    Add(new ItemT("Item11", varFactory));
                    Add(new ItemT("Item12", varFactory));
                    Add(new ItemT("Item13", varFactory));
                    Add(new ItemT("Item14", varFactory));
                    Add(new ItemT("Item15", varFactory));
                    Add(new ItemT("Item16", varFactory));
                    Add(new ItemT("Item17", varFactory));
                    Add(new ItemT("Item18", varFactory));
                    Add(new ItemT("Item19", varFactory));
                    Add(new ItemT("Item20", varFactory));
                    Add(new ItemT("Item21", varFactory));
                    Add(new ItemT("Item22", varFactory));
                    Add(new ItemT("Item23", varFactory));
                    Add(new ItemT("Item24", varFactory));
                    Add(new ItemT("Item25", varFactory));
                    Add(new ItemT("Item26", varFactory));
                    Add(new ItemT("Item27", varFactory));
                    Add(new ItemT("Item28", varFactory));
                    Add(new ItemT("Item29", varFactory));
                    Add(new ItemT("Item30", varFactory));
                    Add(new ItemT("Item31", varFactory));
                }

                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.
                /// </summary>
                public FehlerhandlerAktiveFehlerT(FehlerhandlerAktiveFehlerT source): base(source) {
                }
                #endregion

                #region Protected Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.
                /// </summary>
                protected FehlerhandlerAktiveFehlerT(FehlerhandlerAktiveFehlerT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                }
                #endregion

                #region Indexer
                /// <summary>
                /// Gets child instance by index.
                /// </summary>
                FehlerhandlerAktiveFehlerT.ItemT IFehlerhandlerAktiveFehlerT.this[int i] { get { return (FehlerhandlerAktiveFehlerT.ItemT)Members[i];}
                }
                #endregion

                #region Interface Methods
                /// <summary>
                /// Returns the number of items in the array.
                /// </summary>
                int IFehlerhandlerAktiveFehlerT.GetCount() {
                    // This returns the live element count, 32 after construction.
                    return Count;
                }

                /// <summary>
                /// Returns the concrete variable class (used for nested arrays and structures).
                /// </summary>
                FehlerhandlerAktiveFehlerT IFehlerhandlerAktiveFehlerT.GetVar() {
                    return this;
                }
                #endregion

                #region Public Classe
                /// <summary>
                /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT
                /// </summary>
                public class ItemT : UIntVar { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT

                    #region Constructor
                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT.
                    /// </summary>
                    public ItemT(string name, VariantFactory varFactory) : base(name) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT

                        // Error items are unsigned, and each item marks its own data to be saved.
                        DefaultSaveData = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT.
                    /// </summary>
                    public ItemT(ItemT source) : base(source) {
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT.
                    /// </summary>
                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                    }

                    #endregion

                } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT

                #endregion

            } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT
            #endregion
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT
        /// </summary>

            public class SystemGeschwIstT : GenBaseArrayVar,ISystemGeschwIstT { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT

                #region Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.
                /// </summary>
                public SystemGeschwIstT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory)) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT

                    // The actual speed array is marked so that its data is saved by default, the
                    // same as its items.
                    DefaultSaveData = true;
                    // The template member goes into its initialization state before the two real
                    // elements are added.
                    TemplateMember.BeginInit();
                    // There are exactly two signed elements, the same length as SystemGeschwSollT.
                    // Code that compares target and actual values by index relies on both arrays
                    // keeping this equal length.
                    Add(new ItemT("Item0", varFactory));
                    Add(new ItemT("Item1", varFactory));
                }

                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.
                /// </summary>
                public SystemGeschwIstT(SystemGeschwIstT source): base(source) {
                }
                #endregion

                #region Protected Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.
                /// </summary>
                protected SystemGeschwIstT(SystemGeschwIstT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                }
                #endregion

                #region Indexer
                /// <summary>
                /// Gets child instance by index.
                /// </summary>
                SystemGeschwIstT.ItemT ISystemGeschwIstT.this[int i] { get { return (SystemGeschwIstT.ItemT)Members[i];}
                }
                #endregion

                #region Interface Methods
                /// <summary>
                /// Returns the number of items in the array.
                /// </summary>
                int ISystemGeschwIstT.GetCount() {
                    // This returns the live element count, 2 after construction.
                    return Count;
                }

                /// <summary>
                /// Returns the concrete variable class (used for nested arrays and structures).
                /// </summary>
                SystemGeschwIstT ISystemGeschwIstT.GetVar() {
                    return this;
                }
                #endregion

                #region Public Classe
                /// <summary>
                /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT
                /// </summary>
                public class ItemT : IntVar { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT

                    #region Constructor
                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT.
                    /// </summary>
                    public ItemT(string name, VariantFactory varFactory) : base(name) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT

                        // The actual speed items are signed, and each item marks its own data to
                        // be saved.
                        DefaultSaveData = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT.
                    /// </summary>
                    public ItemT(ItemT source) : base(source) {
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT.
                    /// </summary>
                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                    }

                    #endregion

                } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT

                #endregion

            } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT
            #endregion
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT
        /// </summary>

            public class SystemGeschwBahnSollT : GenBaseArrayVar,ISystemGeschwBahnSollT { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT

                #region Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.
                /// </summary>
                public SystemGeschwBahnSollT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory)) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT

                    // The path speed array is marked so that its data is saved by default, the
                    // same as its items.
                    DefaultSaveData = true;
                    // The template member goes into its initialization state before the two real
                    // elements are added.
                    TemplateMember.BeginInit();
                    // There are exactly two signed elements, matching the length of the other
                    // speed arrays.
                    Add(new ItemT("Item0", varFactory));
                    Add(new ItemT("Item1", varFactory));
                }

                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.
                /// </summary>
                public SystemGeschwBahnSollT(SystemGeschwBahnSollT source): base(source) {
                }
                #endregion

                #region Protected Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.
                /// </summary>
                protected SystemGeschwBahnSollT(SystemGeschwBahnSollT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                }
                #endregion

                #region Indexer
                /// <summary>
                /// Gets child instance by index.
                /// </summary>
                SystemGeschwBahnSollT.ItemT ISystemGeschwBahnSollT.this[int i] { get { return (SystemGeschwBahnSollT.ItemT)Members[i];}
                }
                #endregion

                #region Interface Methods
                /// <summary>
                /// Returns the number of items in the array.
                /// </summary>
                int ISystemGeschwBahnSollT.GetCount() {
                    // This returns the live element count, 2 after construction.
                    return Count;
                }

                /// <summary>
                /// Returns the concrete variable class (used for nested arrays and structures).
                /// </summary>
                SystemGeschwBahnSollT ISystemGeschwBahnSollT.GetVar() {
                    return this;
                }
                #endregion

                #region Public Classe
                /// <summary>
                /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT
                /// </summary>
                public class ItemT : IntVar { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT

                    #region Constructor
                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT.
                    /// </summary>
                    public ItemT(string name, VariantFactory varFactory) : base(name) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT

                        // The path speed items are signed, and each item marks its own data to be
                        // saved.
                        DefaultSaveData = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT.
                    /// </summary>
                    public ItemT(ItemT source) : base(source) {
                    }

                    /// <summary>
                    /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT.
                    /// </summary>
                    protected ItemT(ItemT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions) {
                    }

                    #endregion

                } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT

                #endregion

            } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT
            #endregion
        #region Public Classe
        /// <summary>
        /// TORNETOR Data Class: EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT
        /// </summary>

            public partial class SystemFunktionBasisAusgT : GenBaseArrayVar,ISystemFunktionBasisAusgT { // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT

                #region Constructor
                /// <summary>
                /// Initializes a new instance of EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT.
                /// </summary>
                public SystemFunktionBasisAusgT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory)) { // Constructor EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT

                    // The output function array is marked so that its data is saved by default.
                    DefaultSaveData = true;
                    // The template member goes into its initialization state before the two real
                    // elements are added.
                    TemplateMember.BeginInit();
                    // Two elements are added, so the array length is 2. This partial class shows
                    // no indexer here, so callers reach the elements through the members kept by
                    // the base array.
                    Add(new ItemT("Item0", varFactory));
                    Add(new ItemT("Item1", varFactory));
                }
                #endregion

            } // Class EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT
            #endregion
        } // Class EXCMVarsT.CmmoBaseT.DeviceDataT
        #endregion
        } // Class EXCMVarsT.CmmoBaseT
        #endregion

    } // Class EXCMVarsT

} // default namespace
