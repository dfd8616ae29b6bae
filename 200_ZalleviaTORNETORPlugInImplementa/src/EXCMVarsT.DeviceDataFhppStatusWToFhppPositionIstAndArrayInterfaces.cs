/*
 * Declares typed array variables nested in EXCMVarsT.CmmoBaseT.DeviceDataT, plus the read
 * interfaces for these and related arrays. Each array is a GenBaseArrayVar whose elements are a
 * nested ItemT built on UIntVar or IntVar. Every array class follows one pattern: its name-based
 * constructor hands the base a template ItemT named "Item", marks the array for default saving,
 * calls BeginInit on the template member, then adds a fixed number of named items. The interface
 * members are implemented explicitly and return the array's Members entry cast to ItemT, its
 * Count, or the array itself. The copy constructors on both arrays and items forward straight to
 * the base types.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using System.Xml.Schema;
    using System.Collections;
    using System.Windows.Forms;
    using Zallevia.Common;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    
    public partial class EXCMVarsT
    {
        #region CmmoBaseT Generated Types
        public partial class CmmoBaseT : GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        {
            public partial class DeviceDataT : GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceDataT
            {
                /// <summary>
                /// Four-element array implementing IFhppStatusWT, declared further down. It is the
                /// only array here whose ItemT derives from UIntVar rather than IntVar; the other
                /// five differ only in that and in having two elements. Code holding the interface
                /// reaches these items without naming this concrete class.
                /// </summary>
                public class FhppStatusWT : GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppStatusWT
                {
                    /// <summary>
                    /// Element type for this array. Each array nests its own ItemT, so each
                    /// interface indexer returns a distinct, strongly typed element, and an item
                    /// from another array fails the cast in this array's indexer even when both
                    /// derive from the same base.
                    /// </summary>
                    public class ItemT : UIntVar
                    {
                        
                        /// <summary>
                        /// Name-based constructor used by the array both for its template and for
                        /// its numbered items. It passes only the name to the base, then sets the
                        /// item's default-save flag.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name)
                        {
                            // Only this constructor sets DefaultSaveData. Both copy constructors
                            // leave the flag to whatever the base copy does, so a copied item does
                            // not have it reassigned here.
                            this.DefaultSaveData = true;
                        }
                        
                        /// <summary>
                        /// Public copy constructor that adds nothing to the base copy. Any state
                        /// added to this item type later must be copied here or in the base, or
                        /// copies will lose it.
                        /// </summary>
                        public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT source) : 
                                base(source)
                        {
                        }
                        
                        /// <summary>
                        /// Protected copy variant that passes beginInit and excludeExpressions
                        /// unchanged to the base. Being protected, it can be called only from this
                        /// class or from types derived from it, not by ordinary callers.
                        /// </summary>
                        protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                    
                    /// <summary>
                    /// Builds a fresh array. The base receives a separate ItemT named "Item" as its
                    /// template, a different object from the four indexed items added below. If Add
                    /// appends in call order, a new instance maps index 0 to Item0 and index 3 to
                    /// Item3.
                    /// </summary>
                    public FhppStatusWT(string name, VariantFactory varFactory) : 
                            base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT("Item", varFactory))
                    {
                        // Marks the array itself for default saving, as each ItemT name
                        // constructor does for its item.
                        this.DefaultSaveData = true;
                        // BeginInit is called on the template held by the base, not on the array
                        // or on the indexed items. It runs after the base constructor has stored
                        // the template and before any Add.
                        TemplateMember.BeginInit();
                        // Items are added in index order, so Members position i holds the item
                        // named Item{i}. After the four Add calls, GetCount on a fresh array
                        // reports 4, provided Count reflects the added members.
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT("Item0", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT("Item1", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT("Item2", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT("Item3", varFactory));
                    }
                    
                    /// <summary>
                    /// Copy constructor for an existing array. No items are added here, so the
                    /// element count and contents come only from the base copy of source, not from
                    /// the four Add calls above.
                    /// </summary>
                    public FhppStatusWT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT source) : 
                            base(source)
                    {
                    }
                    
                    /// <summary>
                    /// Protected copy variant with the base's beginInit and excludeExpressions
                    /// options. Like the public copy, it adds no items of its own.
                    /// </summary>
                    protected FhppStatusWT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                    }
                    
                    /// <summary>
                    /// Explicit interface indexer, so it is reachable only through an IFhppStatusWT
                    /// reference, not through a FhppStatusWT variable. It casts Members[i] to this
                    /// array's ItemT. An entry of any other type throws InvalidCastException, and a
                    /// null entry comes back as null.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppStatusWT.this[int i]
                    {
                        get
                        {
                            // No range check is done here, so an index outside the items is
                            // handled by Members. Example: on a fresh array, index 2 returns the
                            // item named Item2.
                            return ((EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// No length is stored in this class. The value is whatever the base's Count
                    /// reports at the moment of the call.
                    /// </summary>
                    int EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppStatusWT.GetCount()
                    {
                        return this.Count;
                    }
                    
                    /// <summary>
                    /// Returns this array as the concrete class. This gives interface holders the
                    /// full GenBaseArrayVar surface, and the result can be passed as source to the
                    /// public copy constructor.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppStatusWT.GetVar()
                    {
                        return this;
                    }
                }
                
                /// <summary>
                /// Two-element signed array implementing ISystemRegelabwStromIstT. Apart from its
                /// element count and IntVar items, it repeats the FhppStatusWT pattern line for
                /// line. The six arrays share nothing but their base classes, so a change to the
                /// pattern must be made in each one.
                /// </summary>
                public class SystemRegelabwStromIstT : GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemRegelabwStromIstT
                {
                    /// <summary>
                    /// Signed counterpart of FhppStatusWT.ItemT, with the same three constructors
                    /// built on IntVar.
                    /// </summary>
                    public class ItemT : IntVar
                    {
                        
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name)
                        {
                            this.DefaultSaveData = true;
                        }
                        
                        public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT.ItemT source) : 
                                base(source)
                        {
                        }
                        
                        protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT.ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                    
                    /// <summary>
                    /// The template "Item" goes to the base, then only Item0 and Item1 are added. A
                    /// fresh instance therefore has items at index 0 and 1, and index 2 has no
                    /// member to cast.
                    /// </summary>
                    public SystemRegelabwStromIstT(string name, VariantFactory varFactory) : 
                            base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT.ItemT("Item", varFactory))
                    {
                        // Same ordering as in FhppStatusWT: set the save flag, call BeginInit on
                        // the template, then add the items.
                        this.DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT.ItemT("Item0", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT.ItemT("Item1", varFactory));
                    }
                    
                    /// <summary>
                    /// Copies source through the base only. The two items come from that copy, not
                    /// from new Add calls.
                    /// </summary>
                    public SystemRegelabwStromIstT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT source) : 
                            base(source)
                    {
                    }
                    
                    protected SystemRegelabwStromIstT(EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                    }
                    
                    /// <summary>
                    /// Same explicit cast indexer as above, bound to this class's own interface and
                    /// its own ItemT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemRegelabwStromIstT.this[int i]
                    {
                        get
                        {
                            return ((EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Reports the base Count. A fresh instance gives 2, provided Count reflects
                    /// the two added items.
                    /// </summary>
                    int EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemRegelabwStromIstT.GetCount()
                    {
                        return this.Count;
                    }
                    
                    /// <summary>
                    /// Returns the concrete array so interface holders can reach members the
                    /// interface does not expose.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemRegelabwStromIstT EXCMVarsT.CmmoBaseT.DeviceDataT.ISystemRegelabwStromIstT.GetVar()
                    {
                        return this;
                    }
                }
                
                /// <summary>
                /// Two-element signed array implementing IFhppProjektNullPunktT, declared below.
                /// Its construction and access match SystemRegelabwStromIstT; only the type names
                /// differ.
                /// </summary>
                public class FhppProjektNullPunktT : GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppProjektNullPunktT
                {
                    public class ItemT : IntVar
                    {
                        
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name)
                        {
                            this.DefaultSaveData = true;
                        }
                        
                        public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT source) : 
                                base(source)
                        {
                        }
                        
                        protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                    
                    /// <summary>
                    /// The template and item names ("Item", "Item0", "Item1") are literals reused
                    /// in every array here. They identify an item only within its own array, not
                    /// across arrays.
                    /// </summary>
                    public FhppProjektNullPunktT(string name, VariantFactory varFactory) : 
                            base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT("Item", varFactory))
                    {
                        // The array's save flag is set before BeginInit and the Add calls,
                        // matching every other array in this file.
                        this.DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT("Item0", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT("Item1", varFactory));
                    }
                    
                    /// <summary>
                    /// Copy constructor; the contents come from the base copy of source, and no
                    /// items are added.
                    /// </summary>
                    public FhppProjektNullPunktT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT source) : 
                            base(source)
                    {
                    }
                    
                    protected FhppProjektNullPunktT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                    }
                    
                    /// <summary>
                    /// The cast targets FhppProjektNullPunktT.ItemT, so a member created as another
                    /// array's ItemT fails here even though both derive from IntVar.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppProjektNullPunktT.this[int i]
                    {
                        get
                        {
                            return ((EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Count is read at call time and is not cached in this class.
                    /// </summary>
                    int EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppProjektNullPunktT.GetCount()
                    {
                        return this.Count;
                    }
                    
                    /// <summary>
                    /// Returns this, typed as FhppProjektNullPunktT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppProjektNullPunktT.GetVar()
                    {
                        return this;
                    }
                }
                
                /// <summary>
                /// Two-element signed array implementing IFhppPositionZielT. It is structurally
                /// identical to FhppProjektNullPunktT and differs only in type names.
                /// </summary>
                public class FhppPositionZielT : GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionZielT
                {
                    public class ItemT : IntVar
                    {
                        
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name)
                        {
                            this.DefaultSaveData = true;
                        }
                        
                        public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT source) : 
                                base(source)
                        {
                        }
                        
                        protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                    
                    /// <summary>
                    /// A new instance gets a separate template named "Item" plus the indexed items
                    /// Item0 and Item1, added in that order.
                    /// </summary>
                    public FhppPositionZielT(string name, VariantFactory varFactory) : 
                            base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT("Item0", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT("Item1", varFactory));
                    }
                    
                    /// <summary>
                    /// Public copy; element count and values follow source through the base copy.
                    /// </summary>
                    public FhppPositionZielT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT source) : 
                            base(source)
                    {
                    }
                    
                    protected FhppPositionZielT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                    }
                    
                    /// <summary>
                    /// The explicit indexer returns Members[i] as FhppPositionZielT.ItemT. Index 1
                    /// on a fresh instance yields Item1.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionZielT.this[int i]
                    {
                        get
                        {
                            return ((EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Base Count, read when called.
                    /// </summary>
                    int EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionZielT.GetCount()
                    {
                        return this.Count;
                    }
                    
                    /// <summary>
                    /// Exposes the concrete array behind the interface.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionZielT.GetVar()
                    {
                        return this;
                    }
                }
                
                /// <summary>
                /// Two-element signed array implementing IFhppPositionSollT, with the same
                /// construction and access as the arrays above.
                /// </summary>
                public class FhppPositionSollT : GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionSollT
                {
                    public class ItemT : IntVar
                    {
                        
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name)
                        {
                            this.DefaultSaveData = true;
                        }
                        
                        public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT source) : 
                                base(source)
                        {
                        }
                        
                        protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                    
                    /// <summary>
                    /// The template "Item" goes to the base, and Item0 and Item1 become indexes 0
                    /// and 1 in Members.
                    /// </summary>
                    public FhppPositionSollT(string name, VariantFactory varFactory) : 
                            base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT("Item0", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT("Item1", varFactory));
                    }
                    
                    /// <summary>
                    /// Public copy constructor; no Add calls run on this path.
                    /// </summary>
                    public FhppPositionSollT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT source) : 
                            base(source)
                    {
                    }
                    
                    protected FhppPositionSollT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                    }
                    
                    /// <summary>
                    /// Casts to FhppPositionSollT.ItemT. This indexer is visible only through
                    /// IFhppPositionSollT.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionSollT.this[int i]
                    {
                        get
                        {
                            return ((EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Returns the base Count at call time.
                    /// </summary>
                    int EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionSollT.GetCount()
                    {
                        return this.Count;
                    }
                    
                    /// <summary>
                    /// Returns this so callers can reach the full array from the interface.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionSollT.GetVar()
                    {
                        return this;
                    }
                }
                
                /// <summary>
                /// Two-element signed array implementing IFhppPositionIstT, the last array class
                /// here. It follows the same pattern as the four IntVar arrays before it.
                /// </summary>
                public class FhppPositionIstT : GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionIstT
                {
                    public class ItemT : IntVar
                    {
                        
                        public ItemT(string name, VariantFactory varFactory) : 
                                base(name)
                        {
                            this.DefaultSaveData = true;
                        }
                        
                        public ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT source) : 
                                base(source)
                        {
                        }
                        
                        protected ItemT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT source, bool beginInit, bool excludeExpressions) : 
                                base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                    
                    /// <summary>
                    /// Builds the template and the two indexed items. Item0 is added before Item1,
                    /// so index order matches the name suffix.
                    /// </summary>
                    public FhppPositionIstT(string name, VariantFactory varFactory) : 
                            base(name, new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT("Item0", varFactory));
                        this.Add(new EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT("Item1", varFactory));
                    }
                    
                    /// <summary>
                    /// Copy constructor; the contents come only from the base copy of source.
                    /// </summary>
                    public FhppPositionIstT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT source) : 
                            base(source)
                    {
                    }
                    
                    protected FhppPositionIstT(EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT source, bool beginInit, bool excludeExpressions) : 
                            base(source, beginInit, excludeExpressions)
                    {
                    }
                    
                    /// <summary>
                    /// The explicit indexer casts the Members entry to FhppPositionIstT.ItemT and
                    /// does no bounds check of its own.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionIstT.this[int i]
                    {
                        get
                        {
                            return ((EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT)(this.Members[i]));
                        }
                    }
                    
                    /// <summary>
                    /// Reports the base Count. A fresh instance gives 2, provided Count reflects
                    /// the added items.
                    /// </summary>
                    int EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionIstT.GetCount()
                    {
                        return this.Count;
                    }
                    
                    /// <summary>
                    /// Returns this array as its concrete type.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT EXCMVarsT.CmmoBaseT.DeviceDataT.IFhppPositionIstT.GetVar()
                    {
                        return this;
                    }
                }
                /// <summary>
                /// Read-only contract for one array variable: an int indexer returning the array's
                /// ItemT, a count, and the concrete array. Every interface below has this same
                /// shape. None of them exposes a way to add, remove or replace elements.
                /// </summary>
                public interface IAntriebsfunktionenPositionZielAktuellT : System.Collections.IEnumerable
                {
                    /// <summary>
                    /// In this file's implementations, index 0 is the first added item, Item0, and
                    /// the getter is the explicit cast over Members.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT.ItemT this[int index] {
                        get;
                    }
                    /// <summary>
                    /// A method, not a property. The implementations shown return the array's Count
                    /// when called.
                    /// </summary>
                    int GetCount();
                    /// <summary>
                    /// Returns the concrete array, which is the only path from the interface to the
                    /// array's full API.
                    /// </summary>
                    EXCMVarsT.CmmoBaseT.DeviceDataT.AntriebsfunktionenPositionZielAktuellT GetVar();
                }
                
                /// <summary>
                /// Same shape, for TornetorDatenLetztePlugInVersionT. Because the indexer and
                /// GetVar both name concrete nested types, each interface is tied to exactly one
                /// array class.
                /// </summary>
                public interface ITornetorDatenLetztePlugInVersionT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.TornetorDatenLetztePlugInVersionT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.TornetorDatenLetztePlugInVersionT GetVar();
                }
                
                /// <summary>
                /// Same contract, for TornetorDatenMinPlugInVersionT.
                /// </summary>
                public interface ITornetorDatenMinPlugInVersionT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.TornetorDatenMinPlugInVersionT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.TornetorDatenMinPlugInVersionT GetVar();
                }
                
                /// <summary>
                /// Extending IEnumerable means every implementation must provide GetEnumerator. The
                /// six classes above declare none, so theirs comes from GenBaseArrayVar or its
                /// bases.
                /// </summary>
                public interface IFehlerhandlerAktiveFehlerT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveFehlerT GetVar();
                }
                
                /// <summary>
                /// Same contract, for FehlerhandlerAktiveStoerungenT.
                /// </summary>
                public interface IFehlerhandlerAktiveStoerungenT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveStoerungenT GetVar();
                }
                
                /// <summary>
                /// Same contract, for FehlerhandlerAktiveWarnungenT.
                /// </summary>
                public interface IFehlerhandlerAktiveWarnungenT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveWarnungenT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerAktiveWarnungenT GetVar();
                }
                
                /// <summary>
                /// Same contract, for FehlerhandlerFehlerReaktZul01T.
                /// </summary>
                public interface IFehlerhandlerFehlerReaktZul01T : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktZul01T.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktZul01T GetVar();
                }
                
                /// <summary>
                /// Same contract, for FehlerhandlerFehlerReaktion01T.
                /// </summary>
                public interface IFehlerhandlerFehlerReaktion01T : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerFehlerReaktion01T GetVar();
                }
                
                /// <summary>
                /// Same contract, for FehlerhandlerI2tMotFuellstandT.
                /// </summary>
                public interface IFehlerhandlerI2tMotFuellstandT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerI2tMotFuellstandT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerI2tMotFuellstandT GetVar();
                }
                
                /// <summary>
                /// Same contract, for FehlerhandlerStoerbehandlung01T.
                /// </summary>
                public interface IFehlerhandlerStoerbehandlung01T : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerStoerbehandlung01T.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FehlerhandlerStoerbehandlung01T GetVar();
                }
                
                /// <summary>
                /// Same contract, for FhppControlWT.
                /// </summary>
                public interface IFhppControlWT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppControlWT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppControlWT GetVar();
                }
                
                /// <summary>
                /// Same contract, for FhppKmZaehlerT.
                /// </summary>
                public interface IFhppKmZaehlerT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppKmZaehlerT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppKmZaehlerT GetVar();
                }
                
                /// <summary>
                /// Implemented by FhppPositionIstT above. On a fresh instance the indexer accepts 0
                /// and 1, and GetCount returns 2 if Count reflects the added items.
                /// </summary>
                public interface IFhppPositionIstT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionIstT GetVar();
                }
                
                /// <summary>
                /// Implemented by FhppPositionSollT above, a two-element signed array.
                /// </summary>
                public interface IFhppPositionSollT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionSollT GetVar();
                }
                
                /// <summary>
                /// Implemented by FhppPositionZielT above, a two-element signed array.
                /// </summary>
                public interface IFhppPositionZielT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppPositionZielT GetVar();
                }
                
                /// <summary>
                /// Implemented by FhppProjektNullPunktT above, a two-element signed array.
                /// </summary>
                public interface IFhppProjektNullPunktT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppProjektNullPunktT GetVar();
                }
                
                /// <summary>
                /// Same contract, for FhppSWEndlageNegT.
                /// </summary>
                public interface IFhppSWEndlageNegT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppSWEndlageNegT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppSWEndlageNegT GetVar();
                }
                
                /// <summary>
                /// Same contract, for FhppSWEndlagePosT.
                /// </summary>
                public interface IFhppSWEndlagePosT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppSWEndlagePosT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppSWEndlagePosT GetVar();
                }
                
                /// <summary>
                /// Implemented by FhppStatusWT above, the four-element UIntVar array. After the
                /// name-based constructor, indexes 0 through 3 hold Item0 to Item3.
                /// </summary>
                public interface IFhppStatusWT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.FhppStatusWT GetVar();
                }
                
                /// <summary>
                /// Same contract, for IdentifikationAchslaengeT.
                /// </summary>
                public interface IIdentifikationAchslaengeT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationAchslaengeT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationAchslaengeT GetVar();
                }
                
                /// <summary>
                /// Same contract, for IdentifikationFirmwareVersionT.
                /// </summary>
                public interface IIdentifikationFirmwareVersionT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.IdentifikationFirmwareVersionT GetVar();
                }
                
                /// <summary>
                /// Same contract, for MessdatenMesswertMaskeT.
                /// </summary>
                public interface IMessdatenMesswertMaskeT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.MessdatenMesswertMaskeT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.MessdatenMesswertMaskeT GetVar();
                }
                
                /// <summary>
                /// Same contract, for MessdatenMesswertQuelleT.
                /// </summary>
                public interface IMessdatenMesswertQuelleT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.MessdatenMesswertQuelleT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.MessdatenMesswertQuelleT GetVar();
                }
                
                /// <summary>
                /// Same contract, for RegelungAktuelleBahngenPhaseT.
                /// </summary>
                public interface IRegelungAktuelleBahngenPhaseT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.RegelungAktuelleBahngenPhaseT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.RegelungAktuelleBahngenPhaseT GetVar();
                }
                
                /// <summary>
                /// Same contract, for RegelungSpannungStrangSollT.
                /// </summary>
                public interface IRegelungSpannungStrangSollT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.RegelungSpannungStrangSollT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.RegelungSpannungStrangSollT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemBeschlIstT.
                /// </summary>
                public interface ISystemBeschlIstT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemBeschlIstT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemBeschlIstT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemBeschlSollT.
                /// </summary>
                public interface ISystemBeschlSollT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemBeschlSollT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemBeschlSollT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemCapturePositionT.
                /// </summary>
                public interface ISystemCapturePositionT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemCapturePositionT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemCapturePositionT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemEncoderPosT.
                /// </summary>
                public interface ISystemEncoderPosT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemEncoderPosT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemEncoderPosT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemFunktionBasisAusgT.
                /// </summary>
                public interface ISystemFunktionBasisAusgT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemFunktionBasisAusgT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemGeschwBahnSollT.
                /// </summary>
                public interface ISystemGeschwBahnSollT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwBahnSollT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemGeschwIstT.
                /// </summary>
                public interface ISystemGeschwIstT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwIstT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemGeschwSollT.
                /// </summary>
                public interface ISystemGeschwSollT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemGeschwSollT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemPositionIstAnpT.
                /// </summary>
                public interface ISystemPositionIstAnpT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstAnpT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemPositionIstT.
                /// </summary>
                public interface ISystemPositionIstT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionIstT GetVar();
                }
                
                /// <summary>
                /// Same contract, for SystemPositionSollAnpT, the last interface in DeviceDataT
                /// here.
                /// </summary>
                public interface ISystemPositionSollAnpT : System.Collections.IEnumerable
                {
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionSollAnpT.ItemT this[int index] {
                        get;
                    }
                    int GetCount();
                    EXCMVarsT.CmmoBaseT.DeviceDataT.SystemPositionSollAnpT GetVar();
                }
            }
        }
        #endregion
    }
}
