/*
 * Declares a tree of nested editor variables for a controller data set: array variables (ToolsT,
 * ReferenceSystemsInUseT, ToolsInUseT, MainAxesT, WristAxesT, AuxiliaryAxesT) and fixed-member
 * complex variables (AxisLinkT, FtlEncryptionT, PathLimitationsT, PatchEditorT). Each array hands
 * its base a template element and may pre-add numbered elements. Each complex variable adds named
 * children in its building constructor and keeps them in private fields. Every type also has copy
 * constructors that let the base duplicate the data. The complex types then rebind their fields
 * from Members by the same names. Explicit interface implementations expose the children under
 * concrete element types, and FtlEncryptionT adds a password validator during DoInit.
 */
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    ///    Class containing the CMXR-Controller specific variables (extensions to Drives)
    /// </summary>
    public partial class CMXRC2VarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMXRC2VarsT
    {
        /// <summary>
        ///    A class that represents an RNA data set.
        /// </summary>
        public partial class CmxrT : GenBaseComplexVar, ICmxrT
        {
            /// <summary>
            ///    A class that represents an RNA data set for other FTL systems.
            /// </summary>
            public partial class FtlSystemsT : GenBaseComplexVar, IFtlSystemsT
            {
                /// <summary>
                ///    A class that represents TypeFtlSystemT.
                /// </summary>
                public class ToolsT : GenBaseArrayVar, IToolsT
                {
                    /// <summary>
                    /// Building constructor: the base receives a template element named "Tool",
                    /// then exactly 64 elements named Tool0 to Tool63 are added in ascending order,
                    /// each from the same factory. Because the name suffix matches the add order,
                    /// index i holds "Tool" + i; for example, index 10 is "Tool10". Reordering,
                    /// skipping or inserting an Add breaks that match and changes what GetCount
                    /// reports for a fresh instance.
                    /// </summary>
                    public ToolsT(string name, VariantFactory varFactory)
                        : base(name, new TypeFtlSystemT("Tool", varFactory))
                    {
                        // DefaultSaveData is set on the array container before any element exists;
                        // none of the 64 elements has it set individually here.
                        DefaultSaveData = true;
                        // BeginInit is called on the template element given to the base
                        // constructor, not on the added elements, which are separate
                        // TypeFtlSystemT instances.
                        TemplateMember.BeginInit();
                        // First of the 64 sequential adds, at index 0; every element is a new
                        // instance, so no two share state.
                        this.Add(new TypeFtlSystemT("Tool0", varFactory));
                        this.Add(new TypeFtlSystemT("Tool1", varFactory));
                        this.Add(new TypeFtlSystemT("Tool2", varFactory));
                        this.Add(new TypeFtlSystemT("Tool3", varFactory));
                        this.Add(new TypeFtlSystemT("Tool4", varFactory));
                        this.Add(new TypeFtlSystemT("Tool5", varFactory));
                        this.Add(new TypeFtlSystemT("Tool6", varFactory));
                        this.Add(new TypeFtlSystemT("Tool7", varFactory));
                        this.Add(new TypeFtlSystemT("Tool8", varFactory));
                        this.Add(new TypeFtlSystemT("Tool9", varFactory));
                        this.Add(new TypeFtlSystemT("Tool10", varFactory));
                        this.Add(new TypeFtlSystemT("Tool11", varFactory));
                        this.Add(new TypeFtlSystemT("Tool12", varFactory));
                        this.Add(new TypeFtlSystemT("Tool13", varFactory));
                        this.Add(new TypeFtlSystemT("Tool14", varFactory));
                        this.Add(new TypeFtlSystemT("Tool15", varFactory));
                        this.Add(new TypeFtlSystemT("Tool16", varFactory));
                        this.Add(new TypeFtlSystemT("Tool17", varFactory));
                        this.Add(new TypeFtlSystemT("Tool18", varFactory));
                        this.Add(new TypeFtlSystemT("Tool19", varFactory));
                        this.Add(new TypeFtlSystemT("Tool20", varFactory));
                        this.Add(new TypeFtlSystemT("Tool21", varFactory));
                        this.Add(new TypeFtlSystemT("Tool22", varFactory));
                        this.Add(new TypeFtlSystemT("Tool23", varFactory));
                        this.Add(new TypeFtlSystemT("Tool24", varFactory));
                        this.Add(new TypeFtlSystemT("Tool25", varFactory));
                        this.Add(new TypeFtlSystemT("Tool26", varFactory));
                        this.Add(new TypeFtlSystemT("Tool27", varFactory));
                        this.Add(new TypeFtlSystemT("Tool28", varFactory));
                        this.Add(new TypeFtlSystemT("Tool29", varFactory));
                        // Index 30 of 64, named "Tool30"; any added element must be a
                        // TypeFtlSystemT or the interface indexer cast fails.
                        this.Add(new TypeFtlSystemT("Tool30", varFactory));
                        this.Add(new TypeFtlSystemT("Tool31", varFactory));
                        this.Add(new TypeFtlSystemT("Tool32", varFactory));
                        this.Add(new TypeFtlSystemT("Tool33", varFactory));
                        this.Add(new TypeFtlSystemT("Tool34", varFactory));
                        this.Add(new TypeFtlSystemT("Tool35", varFactory));
                        this.Add(new TypeFtlSystemT("Tool36", varFactory));
                        this.Add(new TypeFtlSystemT("Tool37", varFactory));
                        this.Add(new TypeFtlSystemT("Tool38", varFactory));
                        this.Add(new TypeFtlSystemT("Tool39", varFactory));
                        this.Add(new TypeFtlSystemT("Tool40", varFactory));
                        this.Add(new TypeFtlSystemT("Tool41", varFactory));
                        this.Add(new TypeFtlSystemT("Tool42", varFactory));
                        this.Add(new TypeFtlSystemT("Tool43", varFactory));
                        this.Add(new TypeFtlSystemT("Tool44", varFactory));
                        this.Add(new TypeFtlSystemT("Tool45", varFactory));
                        this.Add(new TypeFtlSystemT("Tool46", varFactory));
                        this.Add(new TypeFtlSystemT("Tool47", varFactory));
                        this.Add(new TypeFtlSystemT("Tool48", varFactory));
                        this.Add(new TypeFtlSystemT("Tool49", varFactory));
                        this.Add(new TypeFtlSystemT("Tool50", varFactory));
                        this.Add(new TypeFtlSystemT("Tool51", varFactory));
                        this.Add(new TypeFtlSystemT("Tool52", varFactory));
                        this.Add(new TypeFtlSystemT("Tool53", varFactory));
                        this.Add(new TypeFtlSystemT("Tool54", varFactory));
                        this.Add(new TypeFtlSystemT("Tool55", varFactory));
                        this.Add(new TypeFtlSystemT("Tool56", varFactory));
                        this.Add(new TypeFtlSystemT("Tool57", varFactory));
                        this.Add(new TypeFtlSystemT("Tool58", varFactory));
                        this.Add(new TypeFtlSystemT("Tool59", varFactory));
                        this.Add(new TypeFtlSystemT("Tool60", varFactory));
                        this.Add(new TypeFtlSystemT("Tool61", varFactory));
                        this.Add(new TypeFtlSystemT("Tool62", varFactory));
                        // Last add, at index 63; after this line Count is 64 for a freshly built
                        // instance.
                        this.Add(new TypeFtlSystemT("Tool63", varFactory));
                    }

                    /// <summary>
                    /// Copy constructor: all duplication is left to base(source). ToolsT holds no
                    /// fields of its own, so unlike the complex variables below it needs no
                    /// SetFields step.
                    /// </summary>
                    public ToolsT(ToolsT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected copy variant used by the base's copy machinery; both flags are
                    /// passed through unchanged and ToolsT adds no handling of its own.
                    /// </summary>
                    protected ToolsT(ToolsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #region IToolsT -------------------------------------

                    /// <summary>
                    /// Reads the base member at position i and casts it to the concrete element
                    /// type. An explicit reference cast throws InvalidCastException if that member
                    /// is of another type. The valid range of i is whatever Members holds, 0 to 63
                    /// on a fresh instance.
                    /// </summary>
                    ITypeFtlSystemT IToolsT.this[int i]
                    {
                        get
                        {
                            return (TypeFtlSystemT) Members[i];
                        }
                    }

                    /// <summary>
                    /// Forwards the base Count, so the result tracks any later additions or
                    /// removals rather than the fixed 64 added at construction.
                    /// </summary>
                    int IToolsT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns this same instance, so interface callers reach the concrete ToolsT
                    /// without a cast.
                    /// </summary>
                    ToolsT IToolsT.GetVar()
                    {
                        return this;
                    }

                    #endregion --------------------------
                }
                /// <summary>
                ///    A class that represents TypeFtlSystemInformationPairT.
                /// </summary>
                public class ReferenceSystemsInUseT : GenBaseArrayVar, IReferenceSystemsInUseT
                {
                    /// <summary>
                    /// Same pattern as ToolsT, except that only the template
                    /// "ReferenceSystemInformationPair" is supplied and no elements are pre-added.
                    /// A fresh instance therefore has Count 0, and every element must be added
                    /// later before the indexer can return anything.
                    /// </summary>
                    public ReferenceSystemsInUseT(string name, VariantFactory varFactory)
                        : base(name, new TypeFtlSystemInformationPairT("ReferenceSystemInformationPair", varFactory))
                    {
                        DefaultSaveData = true;
                        // BeginInit applies to the template element only; with no elements added,
                        // the template is the only TypeFtlSystemInformationPairT that exists at
                        // this point.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy constructor: the base copies the elements and the template; no fields
                    /// need rebinding.
                    /// </summary>
                    public ReferenceSystemsInUseT(ReferenceSystemsInUseT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected copy variant; the flags pass straight through to the base.
                    /// </summary>
                    protected ReferenceSystemsInUseT(ReferenceSystemsInUseT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #region IReferenceSystemsInUseT -------------------------------------

                    /// <summary>
                    /// Casts the base member to TypeFtlSystemInformationPairT; on a fresh, empty
                    /// instance there is no valid index at all.
                    /// </summary>
                    ITypeFtlSystemInformationPairT IReferenceSystemsInUseT.this[int i]
                    {
                        get
                        {
                            return (TypeFtlSystemInformationPairT) Members[i];
                        }
                    }

                    /// <summary>
                    /// Returns the base Count, which is 0 until elements are added.
                    /// </summary>
                    int IReferenceSystemsInUseT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns this same instance as its concrete type for interface callers.
                    /// </summary>
                    ReferenceSystemsInUseT IReferenceSystemsInUseT.GetVar()
                    {
                        return this;
                    }

                    #endregion --------------------------
                }
                /// <summary>
                ///    A class that represents TypeFtlSystemInformationPairT.
                /// </summary>
                public class ToolsInUseT : GenBaseArrayVar, IToolsInUseT
                {
                    /// <summary>
                    /// Structure matches ReferenceSystemsInUseT, down to the same element type;
                    /// only the template name "ToolInformationPair" and the interface differ. It
                    /// also starts with no elements, so GetCount is 0 on a fresh instance.
                    /// </summary>
                    public ToolsInUseT(string name, VariantFactory varFactory)
                        : base(name, new TypeFtlSystemInformationPairT("ToolInformationPair", varFactory))
                    {
                        DefaultSaveData = true;
                        // Only the template is put through BeginInit, because no element has been
                        // added yet.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy constructor: the base does the copying and no fields need rebinding.
                    /// </summary>
                    public ToolsInUseT(ToolsInUseT source)
                        : base(source)
                    {
                    }

                    protected ToolsInUseT(ToolsInUseT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #region IToolsInUseT -------------------------------------

                    /// <summary>
                    /// Same cast as in the other arrays: any member that is not a
                    /// TypeFtlSystemInformationPairT makes this getter throw.
                    /// </summary>
                    ITypeFtlSystemInformationPairT IToolsInUseT.this[int i]
                    {
                        get
                        {
                            return (TypeFtlSystemInformationPairT) Members[i];
                        }
                    }

                    /// <summary>
                    /// Reports the live base Count.
                    /// </summary>
                    int IToolsInUseT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Gives interface callers the concrete ToolsInUseT.
                    /// </summary>
                    ToolsInUseT IToolsInUseT.GetVar()
                    {
                        return this;
                    }

                    #endregion --------------------------
                }

                #region IFtlSystems -------------------------------------

                /// <summary>
                ///    IReferenceSystemsInUseT interface
                /// </summary>
                public interface IReferenceSystemsInUseT : System.Collections.IEnumerable
                {
                    /// <summary>
                    ///    default indexer
                    /// </summary>
                    ITypeFtlSystemInformationPairT this[int index] { get; }
                    /// <summary>
                    ///    Gets the number of elements in the Array.
                    /// </summary>
                    int GetCount();
                    /// <summary>
                    ///    Get the variable itself.
                    /// </summary>
                    ReferenceSystemsInUseT GetVar();
                }
                /// <summary>
                ///    IReferenceSystems interface
                /// </summary>
                public interface IReferenceSystemsT : System.Collections.IEnumerable
                {
                    /// <summary>
                    ///    default indexer
                    /// </summary>
                    ITypeFtlSystemT this[int index] { get; }
                    /// <summary>
                    ///    Gets the number of elements in the Array.
                    /// </summary>
                    int GetCount();
                    /// <summary>
                    ///    Get the variable itself.
                    /// </summary>
                    ReferenceSystemsT GetVar();
                }
                /// <summary>
                ///    IToolsInUseT interface
                /// </summary>
                public interface IToolsInUseT : System.Collections.IEnumerable
                {
                    /// <summary>
                    ///    default indexer
                    /// </summary>
                    ITypeFtlSystemInformationPairT this[int index] { get; }
                    /// <summary>
                    ///    Gets the number of elements in the Array.
                    /// </summary>
                    int GetCount();
                    /// <summary>
                    ///    Get the variable itself.
                    /// </summary>
                    ToolsInUseT GetVar();
                }
                /// <summary>
                ///    IToolsT interface
                /// </summary>
                public interface IToolsT : System.Collections.IEnumerable
                {
                    /// <summary>
                    ///    default indexer
                    /// </summary>
                    ITypeFtlSystemT this[int index] { get; }
                    /// <summary>
                    ///    Gets the number of elements in the Array.
                    /// </summary>
                    int GetCount();
                    /// <summary>
                    ///    Get the variable itself.
                    /// </summary>
                    ToolsT GetVar();
                };

                #endregion ------------------------
            }
            /// <summary>
            ///    A class that represents an RNA data set for axis coupling.
            /// </summary>
            public class AxisLinkT : GenBaseComplexVar, IAxisLinkT
            {
                /// <summary>
                /// Cached references to the three child arrays; they are the same objects stored in
                /// Members. The building constructor assigns them inside each Add call, and the
                /// copy constructors assign them through SetFields.
                /// </summary>
                private MainAxesT mainAxes;
                private WristAxesT wristAxes;
                private AuxiliaryAxesT auxiliaryAxes;

                /// <summary>
                ///    A class that represents TypeAxisParametersT.
                /// </summary>
                public class AuxiliaryAxesT : GenBaseArrayVar, IAuxiliaryAxesT
                {
                    /// <summary>
                    /// Starts with no elements: only the template "Axis" is passed to the base, so
                    /// GetCount is 0 until axes are added.
                    /// </summary>
                    public AuxiliaryAxesT(string name, VariantFactory varFactory)
                        : base(name, new TypeAxisParametersT("Axis", varFactory))
                    {
                        DefaultSaveData = true;
                        // BeginInit is called on the template element, the only
                        // TypeAxisParametersT that exists here.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy constructor: the base copies the elements; no own fields.
                    /// </summary>
                    public AuxiliaryAxesT(AuxiliaryAxesT source)
                        : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected copy variant; the flags pass through unchanged.
                    /// </summary>
                    protected AuxiliaryAxesT(AuxiliaryAxesT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #region IAuxiliaryAxesT -------------------------------------

                    /// <summary>
                    /// Casts to TypeAxisParametersT; every element added to this array must be of
                    /// that type, or this getter throws InvalidCastException.
                    /// </summary>
                    ITypeAxisParametersT IAuxiliaryAxesT.this[int i]
                    {
                        get
                        {
                            return (TypeAxisParametersT) Members[i];
                        }
                    }

                    /// <summary>
                    /// Returns the base Count, 0 on a fresh instance.
                    /// </summary>
                    int IAuxiliaryAxesT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns this instance as AuxiliaryAxesT.
                    /// </summary>
                    AuxiliaryAxesT IAuxiliaryAxesT.GetVar()
                    {
                        return this;
                    }

                    #endregion --------------------------
                }
                /// <summary>
                ///    A class that represents TypeAxisParametersT.
                /// </summary>
                public class WristAxesT : GenBaseArrayVar, IWristAxesT
                {
                    /// <summary>
                    /// Identical in construction to AuxiliaryAxesT, using the same template name
                    /// "Axis" and the same element type. It also starts empty; the two differ only
                    /// in type and interface.
                    /// </summary>
                    public WristAxesT(string name, VariantFactory varFactory)
                        : base(name, new TypeAxisParametersT("Axis", varFactory))
                    {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Copy constructor: the base copies everything.
                    /// </summary>
                    public WristAxesT(WristAxesT source)
                        : base(source)
                    {
                    }

                    protected WristAxesT(WristAxesT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #region IWristAxesT -------------------------------------

                    /// <summary>
                    /// Casts to TypeAxisParametersT; the valid index range follows Members.
                    /// </summary>
                    ITypeAxisParametersT IWristAxesT.this[int i]
                    {
                        get
                        {
                            return (TypeAxisParametersT) Members[i];
                        }
                    }

                    /// <summary>
                    /// Returns the live base Count.
                    /// </summary>
                    int IWristAxesT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns this instance as WristAxesT.
                    /// </summary>
                    WristAxesT IWristAxesT.GetVar()
                    {
                        return this;
                    }

                    #endregion --------------------------
                }
                /// <summary>
                ///    A class that represents TypeAxisParametersT.
                /// </summary>
                public class MainAxesT : GenBaseArrayVar, IMainAxesT
                {
                    /// <summary>
                    /// Unlike the wrist and auxiliary arrays, this one pre-adds two elements, Axis0
                    /// at index 0 and Axis1 at index 1, so a fresh instance has Count 2. All three
                    /// axis arrays share the template name "Axis".
                    /// </summary>
                    public MainAxesT(string name, VariantFactory varFactory)
                        : base(name, new TypeAxisParametersT("Axis", varFactory))
                    {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        // Element names carry their index: "Axis0" sits at position 0 and "Axis1"
                        // at position 1.
                        this.Add(new TypeAxisParametersT("Axis0", varFactory));
                        this.Add(new TypeAxisParametersT("Axis1", varFactory));
                    }

                    /// <summary>
                    /// Copy constructor: the two pre-added axes, and any added later, are copied by
                    /// the base.
                    /// </summary>
                    public MainAxesT(MainAxesT source)
                        : base(source)
                    {
                    }

                    protected MainAxesT(MainAxesT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    #region IMainAxesT -------------------------------------

                    /// <summary>
                    /// Casts to TypeAxisParametersT; on a fresh instance only indices 0 and 1 hold
                    /// elements.
                    /// </summary>
                    ITypeAxisParametersT IMainAxesT.this[int i]
                    {
                        get
                        {
                            return (TypeAxisParametersT) Members[i];
                        }
                    }

                    /// <summary>
                    /// Returns the base Count, 2 on a fresh instance.
                    /// </summary>
                    int IMainAxesT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns this instance as MainAxesT.
                    /// </summary>
                    MainAxesT IMainAxesT.GetVar()
                    {
                        return this;
                    }

                    #endregion --------------------------
                }

                #region Constructors -------------------------------------

                /// <summary>
                /// Building constructor: each child is assigned to its field inside the base.Add
                /// call, so field and member are one object. The names "MainAxes", "WristAxes" and
                /// "AuxiliaryAxes" must stay identical to the keys SetFields looks up; otherwise
                /// copies cannot rebind their fields.
                /// </summary>
                public AxisLinkT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    base.Add(mainAxes = new MainAxesT("MainAxes", varFactory));
                    base.Add(wristAxes = new WristAxesT("WristAxes", varFactory));
                    base.Add(auxiliaryAxes = new AuxiliaryAxesT("AuxiliaryAxes", varFactory));
                    // Fixed is set only after all three children are added; keep any new child
                    // additions above this line.
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: the base duplicates the members, then SetFields points the
                /// fields at the copy's members. Without this, the fields would keep their default
                /// null, and every interface property of the copy would return null.
                /// </summary>
                public AxisLinkT(AxisLinkT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Protected copy variant; it needs the same SetFields step for the same reason.
                /// </summary>
                protected AxisLinkT(AxisLinkT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Looks each child up in Members by its string name and casts it to the concrete
                /// array type. A child stored under that name with a different type makes the cast
                /// throw InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    mainAxes = (MainAxesT) Members["MainAxes"];
                    wristAxes = (WristAxesT) Members["WristAxes"];
                    auxiliaryAxes = (AuxiliaryAxesT) Members["AuxiliaryAxes"];
                }

                #endregion --------------------------

                #region IAxisLinkT -------------------------------------
                /// <summary>
                /// Interface properties return the cached fields instead of searching Members on
                /// every access. That is why the fields must always refer to the current instance's
                /// own members.
                /// </summary>
                IMainAxesT IAxisLinkT.MainAxes
                {
                    get
                    {
                        return mainAxes;
                    }
                }

                IWristAxesT IAxisLinkT.WristAxes
                {
                    get
                    {
                        return wristAxes;
                    }
                }

                IAuxiliaryAxesT IAxisLinkT.AuxiliaryAxes
                {
                    get
                    {
                        return auxiliaryAxes;
                    }
                }

                /// <summary>
                /// Returns this instance as AxisLinkT.
                /// </summary>
                AxisLinkT IAxisLinkT.GetVar()
                {
                    return this;
                }
                #endregion --------------------------

                /// <summary>
                ///    IAuxiliaryAxes interface
                /// </summary>
                public interface IAuxiliaryAxesT : System.Collections.IEnumerable
                {
                    /// <summary>
                    ///    default indexer
                    /// </summary>
                    ITypeAxisParametersT this[int index] { get; }

                    /// <summary>
                    ///    Gets the number of elements in the Array.
                    /// </summary>
                    int GetCount();

                    /// <summary>
                    ///    Get the variable itself.
                    /// </summary>
                    AuxiliaryAxesT GetVar();
                };

                /// <summary>
                ///    IMainAxes interface
                /// </summary>
                public interface IMainAxesT : System.Collections.IEnumerable
                {
                    /// <summary>
                    ///    default indexer
                    /// </summary>
                    ITypeAxisParametersT this[int index] { get; }

                    /// <summary>
                    ///    Gets the number of elements in the Array.
                    /// </summary>
                    int GetCount();

                    /// <summary>
                    ///    Get the variable itself.
                    /// </summary>
                    MainAxesT GetVar();
                };

                /// <summary>
                ///    IWristAxes interface
                /// </summary>
                public interface IWristAxesT : System.Collections.IEnumerable
                {
                    /// <summary>
                    ///    default indexer
                    /// </summary>
                    ITypeAxisParametersT this[int index] { get; }

                    /// <summary>
                    ///    Gets the number of elements in the Array.
                    /// </summary>
                    int GetCount();

                    /// <summary>
                    ///    Get the variable itself.
                    /// </summary>
                    WristAxesT GetVar();
                };
            }
            /// <summary>
            ///    A class that represents an RNA data set for TP access encryption.
            /// </summary>
            public class FtlEncryptionT : GenBaseComplexVar, IFtlEncryptionT
            {
                /// <summary>
                /// Cached references to the two child variables; both building and copy
                /// constructors set them, and DoInit relies on password being set.
                /// </summary>
                private BoolVar encryptionEnabled;
                private StringVar password;

                /// <summary>
                /// Runs the base initialisation first, then attaches a validator to the password
                /// child. Each instance gets its own validator through the calculator factory
                /// passed in.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);

                    // The rule text requires the password's string length to be above zero; an
                    // empty password gives StrLen 0, so "0 > 0" is false. The third argument names
                    // the sibling "{parent.EncryptionEnabled}" by its member name, so renaming
                    // EncryptionEnabled in the constructor also requires changing this string.
                    password.AddValidator(new Validator("StrLen({this}) > 0",
                        "ValidationMessage_InvalidPassword", "{parent.EncryptionEnabled}", true, calcFactory));
                }

                #region Constructors -------------------------------------

                /// <summary>
                /// Adds the two children and sets DefaultSaveData on the container and on both
                /// children. Fixed is set last, after both adds.
                /// </summary>
                public FtlEncryptionT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    base.Add(encryptionEnabled = new BoolVar("EncryptionEnabled"));
                    base.Add(password = new StringVar("Password"));
                    password.DefaultSaveData = true;
                    encryptionEnabled.DefaultSaveData = true;
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: after the base copies the children, SetFields rebinds the
                /// fields. Without this step, password would stay null, and the AddValidator call
                /// in DoInit would throw NullReferenceException.
                /// </summary>
                public FtlEncryptionT(FtlEncryptionT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Protected copy variant; it rebinds the fields in the same way.
                /// </summary>
                protected FtlEncryptionT(FtlEncryptionT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Looks up "EncryptionEnabled" and "Password" by the names used in the building
                /// constructor and casts them to BoolVar and StringVar.
                /// </summary>
                private void SetFields()
                {
                    encryptionEnabled = (BoolVar) Members["EncryptionEnabled"];
                    password = (StringVar) Members["Password"];
                }

                #endregion --------------------------

                #region IFtlEncryptionT -------------------------------------
                /// <summary>
                /// Returns the cached child rather than looking it up in Members.
                /// </summary>
                BoolVar IFtlEncryptionT.EncryptionEnabled
                {
                    get
                    {
                        return encryptionEnabled;
                    }
                }

                /// <summary>
                /// Returns the cached password child, the one the validator from DoInit is attached
                /// to.
                /// </summary>
                StringVar IFtlEncryptionT.Password
                {
                    get
                    {
                        return password;
                    }
                }

                /// <summary>
                /// Returns this instance as FtlEncryptionT.
                /// </summary>
                FtlEncryptionT IFtlEncryptionT.GetVar()
                {
                    return this;
                }
                #endregion --------------------------
            }
            /// <summary>
            ///    A class that represents an RNA data set for TP-program path limitations.
            /// </summary>
            public class PathLimitationsT : GenBaseComplexVar, IPathLimitationsT
            {
                /// <summary>
                /// Cached references to the three numeric children, set by the building constructor
                /// or, in copies, by SetFields.
                /// </summary>
                private DoubleVar speed;
                private DoubleVar acceleration;
                private DoubleVar jerk;

                #region Constructors -------------------------------------

                /// <summary>
                /// Adds Speed, Acceleration and Jerk, then sets DefaultSaveData on each child (in
                /// reverse order) and on the container. Fixed is set after all three adds.
                /// </summary>
                public PathLimitationsT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    base.Add(speed = new DoubleVar("Speed"));
                    base.Add(acceleration = new DoubleVar("Acceleration"));
                    base.Add(jerk = new DoubleVar("Jerk"));
                    jerk.DefaultSaveData = true;
                    acceleration.DefaultSaveData = true;
                    speed.DefaultSaveData = true;
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: the base copies the children and SetFields rebinds the three
                /// fields; otherwise the interface properties of the copy would return null.
                /// </summary>
                public PathLimitationsT(PathLimitationsT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Protected copy variant with the same rebinding.
                /// </summary>
                protected PathLimitationsT(PathLimitationsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Only forwards to the base; unlike FtlEncryptionT, no validators are added, so no
                /// range rule is attached to Speed, Acceleration or Jerk here.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// Looks up each child by the same name used when it was added and casts it to
                /// DoubleVar; a renamed member breaks this lookup.
                /// </summary>
                private void SetFields()
                {
                    speed = (DoubleVar) Members["Speed"];
                    acceleration = (DoubleVar) Members["Acceleration"];
                    jerk = (DoubleVar) Members["Jerk"];
                }

                #endregion --------------------------

                #region IPathLimitationsT -------------------------------------
                /// <summary>
                /// Returns the cached Speed child.
                /// </summary>
                DoubleVar IPathLimitationsT.Speed
                {
                    get
                    {
                        return speed;
                    }
                }

                /// <summary>
                /// Returns the cached Acceleration child.
                /// </summary>
                DoubleVar IPathLimitationsT.Acceleration
                {
                    get
                    {
                        return acceleration;
                    }
                }

                /// <summary>
                /// Returns the cached Jerk child.
                /// </summary>
                DoubleVar IPathLimitationsT.Jerk
                {
                    get
                    {
                        return jerk;
                    }
                }

                /// <summary>
                /// Returns this instance as PathLimitationsT.
                /// </summary>
                PathLimitationsT IPathLimitationsT.GetVar()
                {
                    return this;
                }
                #endregion --------------------------
            }
            /// <summary>
            ///    A class that represents an RNA data set for the patch editor.
            /// </summary>
            public partial class PatchEditorT : GenBaseComplexVar, IPatchEditorT
            {
                /// <summary>
                /// Cached reference to the single PatchData child.
                /// </summary>
                private StringVar patchData;

                #region Constructors -------------------------------------

                /// <summary>
                /// Adds one string child and sets DefaultSaveData on it and on the container; Fixed
                /// is set after the add.
                /// </summary>
                public PatchEditorT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    base.Add(patchData = new StringVar("PatchData"));
                    patchData.DefaultSaveData = true;
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: the base copies the child, then SetFields rebinds patchData to
                /// the copy's own member.
                /// </summary>
                public PatchEditorT(PatchEditorT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Protected copy variant; it also rebinds the field after the base copy.
                /// </summary>
                protected PatchEditorT(PatchEditorT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                #endregion --------------------------
            }
        }
    }
}
