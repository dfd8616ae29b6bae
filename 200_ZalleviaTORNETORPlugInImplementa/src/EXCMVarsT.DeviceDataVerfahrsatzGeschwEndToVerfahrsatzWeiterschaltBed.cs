/*
 * Defines four fixed-size array variables nested in the device data node, each holding a set of
 * integer items. Each array's main constructor gives the base class a template item named "Item",
 * calls BeginInit on that template, and then adds named items in order. The two position arrays
 * add Item0 and Item1, and the two record-table arrays add Item0 through Item31. Each array
 * implements its interface explicitly, so callers holding the interface get typed item access, the
 * item count and the concrete array object. Copy constructors pass straight to the base class,
 * which handles any copying.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Communication;


using Zallevia.TORNETOR.Interfaces.PlugInInterface;

using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm    
{
    /// <summary>
    /// Root vars node of the plug-In Vars tree.
    /// </summary>
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        #region Pflichtenheft 5/2007, 8.5.7 (vgl: VAR_MC.xls, Folder VAR_MC.doc; C++ Plugin.cpp)
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            #region 8.5.7.1 VAR_EXCM_DeviceData
            public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT
            {
                /// <summary>
                /// Array of 32 signed integer items; the items are IntVar, unlike the unsigned
                /// items of the condition array further down.
                /// </summary>
                public class VerfahrsatzGeschwEndT : GenBaseArrayVar, IVerfahrsatzGeschwEndT
                {
                    /// <summary>
                    /// Builds the array from scratch: the template named "Item" goes to the base
                    /// constructor, separate from the 32 named items added below.
                    /// </summary>
                    public VerfahrsatzGeschwEndT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        // The array itself is marked for saving by default, and each ItemT
                        // constructor sets the same flag on every item.
                        this.DefaultSaveData = true;

                        // BeginInit is called on the template before any items are added; keep
                        // this call ahead of the Add calls when changing the list.
                        this.TemplateMember.BeginInit();
                        // Items are added one by one with names matching their order, Item0 first;
                        // changing the array size means adding or removing calls here.
                        this.Add(new ItemT("Item0", varFactory));
                        this.Add(new ItemT("Item1", varFactory));
                        this.Add(new ItemT("Item2", varFactory));
                        this.Add(new ItemT("Item3", varFactory));
                        this.Add(new ItemT("Item4", varFactory));
                        this.Add(new ItemT("Item5", varFactory));
                        this.Add(new ItemT("Item6", varFactory));
                        this.Add(new ItemT("Item7", varFactory));
                        this.Add(new ItemT("Item8", varFactory));
                        this.Add(new ItemT("Item9", varFactory));

                        this.Add(new ItemT("Item10", varFactory));
                        this.Add(new ItemT("Item11", varFactory));
                        this.Add(new ItemT("Item12", varFactory));
                        this.Add(new ItemT("Item13", varFactory));
                        this.Add(new ItemT("Item14", varFactory));
                        this.Add(new ItemT("Item15", varFactory));
                        this.Add(new ItemT("Item16", varFactory));
                        this.Add(new ItemT("Item17", varFactory));
                        this.Add(new ItemT("Item18", varFactory));
                        this.Add(new ItemT("Item19", varFactory));

                        this.Add(new ItemT("Item20", varFactory));
                        this.Add(new ItemT("Item21", varFactory));
                        this.Add(new ItemT("Item22", varFactory));
                        this.Add(new ItemT("Item23", varFactory));
                        this.Add(new ItemT("Item24", varFactory));
                        this.Add(new ItemT("Item25", varFactory));
                        this.Add(new ItemT("Item26", varFactory));
                        this.Add(new ItemT("Item27", varFactory));
                        this.Add(new ItemT("Item28", varFactory));
                        this.Add(new ItemT("Item29", varFactory));

                        this.Add(new ItemT("Item30", varFactory));
                        // Item31 is the last of the 32 items, since Item0 through Item31 are
                        // added.
                        this.Add(new ItemT("Item31", varFactory));
                    }
                    /// <summary>
                    /// Copy constructor; all copying work is done by the base class.
                    /// </summary>
                    public VerfahrsatzGeschwEndT(VerfahrsatzGeschwEndT source)
                        : base(source)
                    {
                    }
                    /// <summary>
                    /// Protected copy variant that passes the beginInit and excludeExpressions
                    /// flags unchanged to the base constructor.
                    /// </summary>
                    protected VerfahrsatzGeschwEndT(VerfahrsatzGeschwEndT source, bool beginInit, bool excludeExpressions)
                      : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Explicit interface indexer, reachable only through an IVerfahrsatzGeschwEndT
                    /// reference; it returns this array's own nested ItemT.
                    /// </summary>
                    ItemT IVerfahrsatzGeschwEndT.this[int i]
                    {
                        // The cast throws InvalidCastException if a member at index i is not this
                        // class's ItemT, for example an item from another array's ItemT type.
                        get { return (ItemT)this.Members[i]; }
                    }

                    /// <summary>
                    /// Returns the base Count, so the result reflects whatever the base class
                    /// counts.
                    /// </summary>
                    int IVerfahrsatzGeschwEndT.GetCount()
                    {
                        return this.Count;
                    }
                    /// <summary>
                    /// Gives interface callers the concrete array object, letting them reach
                    /// members that are not on the interface.
                    /// </summary>
                    VerfahrsatzGeschwEndT IVerfahrsatzGeschwEndT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Signed integer item; each array here nests its own class named ItemT, so
                    /// these are four distinct types even though they share a name.
                    /// </summary>
                    public class ItemT : IntVar
                    {
                        /// <summary>
                        /// The varFactory argument is accepted for a uniform signature with the
                        /// array constructors and is not passed to the base.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Every item built through this constructor is marked for saving by
                            // default, matching the array.
                            this.DefaultSaveData = true;
                        }
                        /// <summary>
                        /// Copy constructor for a single item, delegating fully to IntVar.
                        /// </summary>
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                          : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }
                /// <summary>
                /// Two-item array of signed integers, built the same way as the 32-item array but
                /// with only Item0 and Item1.
                /// </summary>
                public class SystemPositionSollAnpT : GenBaseArrayVar, ISystemPositionSollAnpT
                {
                    /// <summary>
                    /// The template "Item" is given to the base, and the two named items are added
                    /// after BeginInit on it.
                    /// </summary>
                    public SystemPositionSollAnpT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;

                        // BeginInit on the template comes before the two Add calls, in the same
                        // order as the other arrays.
                        this.TemplateMember.BeginInit();
                        this.Add(new ItemT("Item0", varFactory));
                        this.Add(new ItemT("Item1", varFactory));
                    }
                    public SystemPositionSollAnpT(SystemPositionSollAnpT source)
                        : base(source)
                    {
                    }
                    protected SystemPositionSollAnpT(SystemPositionSollAnpT source, bool beginInit, bool excludeExpressions)
                      : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Typed access through ISystemPositionSollAnpT; the cast target is this
                    /// class's nested ItemT.
                    /// </summary>
                    ItemT ISystemPositionSollAnpT.this[int i]
                    {
                        get { return (ItemT)this.Members[i]; }
                    }
                    int ISystemPositionSollAnpT.GetCount()
                    {
                        return this.Count;
                    }
                    /// <summary>
                    /// Returns the array itself so callers holding the interface can reach the
                    /// concrete SystemPositionSollAnpT.
                    /// </summary>
                    SystemPositionSollAnpT ISystemPositionSollAnpT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Signed item type for this array only; it cannot be cast to the ItemT of a
                    /// different array class.
                    /// </summary>
                    public class ItemT : IntVar
                    {
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;
                        }
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                          : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }
                /// <summary>
                /// Another two-item array of signed integers with the same shape as
                /// SystemPositionSollAnpT but its own type and interface.
                /// </summary>
                public class SystemPositionSollT : GenBaseArrayVar, ISystemPositionSollT
                {
                    /// <summary>
                    /// Passes the template to the base, marks the array for saving, then adds Item0
                    /// and Item1 after BeginInit on the template.
                    /// </summary>
                    public SystemPositionSollT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;

                        this.TemplateMember.BeginInit();
                        this.Add(new ItemT("Item0", varFactory));
                        this.Add(new ItemT("Item1", varFactory));
                    }
                    public SystemPositionSollT(SystemPositionSollT source)
                        : base(source)
                    {
                    }
                    protected SystemPositionSollT(SystemPositionSollT source, bool beginInit, bool excludeExpressions)
                      : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Indexer exposed only through ISystemPositionSollT; the result is cast to
                    /// this class's own ItemT.
                    /// </summary>
                    ItemT ISystemPositionSollT.this[int i]
                    {
                        get { return (ItemT)this.Members[i]; }
                    }
                    int ISystemPositionSollT.GetCount()
                    {
                        return this.Count;
                    }
                    SystemPositionSollT ISystemPositionSollT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Signed integer item private to this array's type; it is built the same way
                    /// as the other IntVar items.
                    /// </summary>
                    public class ItemT : IntVar
                    {
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            this.DefaultSaveData = true;
                        }
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                          : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }
                /// <summary>
                /// Array of 32 unsigned integer items; apart from the item base type it matches
                /// VerfahrsatzGeschwEndT.
                /// </summary>
                public class VerfahrsatzWeiterschaltBedT : GenBaseArrayVar, IVerfahrsatzWeiterschaltBedT
                {
                    /// <summary>
                    /// Same construction order as the other arrays: template to the base, save
                    /// flag, BeginInit on the template, then 32 named items.
                    /// </summary>
                    public VerfahrsatzWeiterschaltBedT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;

                        this.TemplateMember.BeginInit();
                        // Item0 through Item31 are added in order, so the item names follow the
                        // order in which they are added.
                        this.Add(new ItemT("Item0", varFactory));
                        this.Add(new ItemT("Item1", varFactory));
                        this.Add(new ItemT("Item2", varFactory));
                        this.Add(new ItemT("Item3", varFactory));
                        this.Add(new ItemT("Item4", varFactory));
                        this.Add(new ItemT("Item5", varFactory));
                        this.Add(new ItemT("Item6", varFactory));
                        this.Add(new ItemT("Item7", varFactory));
                        this.Add(new ItemT("Item8", varFactory));
                        this.Add(new ItemT("Item9", varFactory));

                        this.Add(new ItemT("Item10", varFactory));
                        this.Add(new ItemT("Item11", varFactory));
                        this.Add(new ItemT("Item12", varFactory));
                        this.Add(new ItemT("Item13", varFactory));
                        this.Add(new ItemT("Item14", varFactory));
                        this.Add(new ItemT("Item15", varFactory));
                        this.Add(new ItemT("Item16", varFactory));
                        this.Add(new ItemT("Item17", varFactory));
                        this.Add(new ItemT("Item18", varFactory));
                        this.Add(new ItemT("Item19", varFactory));

                        this.Add(new ItemT("Item20", varFactory));
                        this.Add(new ItemT("Item21", varFactory));
                        this.Add(new ItemT("Item22", varFactory));
                        this.Add(new ItemT("Item23", varFactory));
                        this.Add(new ItemT("Item24", varFactory));
                        this.Add(new ItemT("Item25", varFactory));
                        this.Add(new ItemT("Item26", varFactory));
                        this.Add(new ItemT("Item27", varFactory));
                        this.Add(new ItemT("Item28", varFactory));
                        this.Add(new ItemT("Item29", varFactory));

                        this.Add(new ItemT("Item30", varFactory));
                        this.Add(new ItemT("Item31", varFactory));
                    }
                    public VerfahrsatzWeiterschaltBedT(VerfahrsatzWeiterschaltBedT source)
                        : base(source)
                    {
                    }
                    protected VerfahrsatzWeiterschaltBedT(VerfahrsatzWeiterschaltBedT source, bool beginInit, bool excludeExpressions)
                      : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Explicit interface indexer returning this array's UIntVar-based ItemT; a
                    /// member of any other type fails the cast.
                    /// </summary>
                    ItemT IVerfahrsatzWeiterschaltBedT.this[int i]
                    {
                        get { return (ItemT)this.Members[i]; }
                    }
                    int IVerfahrsatzWeiterschaltBedT.GetCount()
                    {
                        return this.Count;
                    }
                    VerfahrsatzWeiterschaltBedT IVerfahrsatzWeiterschaltBedT.GetVar()
                    {
                        return this;
                    }

                    /// <summary>
                    /// Unsigned item type; it uses UIntVar where the other three arrays use IntVar.
                    /// </summary>
                    public class ItemT : UIntVar
                    {
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Each unsigned item is marked for saving by default, like the items
                            // of the other arrays.
                            this.DefaultSaveData = true;
                        }
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }
                        /// <summary>
                        /// Protected copy constructor that forwards both flags to UIntVar
                        /// unchanged.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                          : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
    }
}
