/*
 * Defines four array variables nested under the CMMO DeviceData level of EXCMVarsT, each a
 * GenBaseArrayVar whose elements are its own nested ItemT. VerfahrsatzFolgeSatzNrT and
 * RegelungAktuelleBahngenPhaseT hold UIntVar elements, and VerfahrsatzPositionZielXT and
 * VerfahrsatzGeschwMaxT hold IntVar elements. RegelungAktuelleBahngenPhaseT gets 2 elements and
 * the other three get 32 each. Every name constructor follows the same steps: it hands the base a
 * template ItemT named "Item", sets DefaultSaveData, calls BeginInit on TemplateMember, and then
 * adds elements named from Item0 upward. The copy constructors only forward to the base, and the
 * explicit interface members give callers holding the interface typed index access, the count and
 * the concrete instance.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using System.Collections.Generic;
    using System.Collections;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        /// <summary>
        /// Represents CMMO level
        /// </summary>
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            /// <summary>
            /// Represents CMMO -> DeviceData level
            /// </summary>
            public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT
            {
                /// <summary>
                /// Initializes a new instance of the <see cref="VerfahrsatzFolgeSatzNrT"/> class
                /// </summary>
                /// <param name="name">The name of variable.</param>
                /// <param name="varFactory">The variable factory used to create new variables.</param>
                public class VerfahrsatzFolgeSatzNrT : GenBaseArrayVar, IVerfahrsatzFolgeSatzNrT, IEnumerable
                {
                    /// <summary>
                    /// The base receives a separate ItemT named "Item" as its template before any
                    /// element exists. The body then adds 32 more ItemT objects, each built with
                    /// its own new call, so none of them is the template object.
                    /// </summary>
                    public VerfahrsatzFolgeSatzNrT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        // The flag is set on the array itself, and each ItemT sets the same flag
                        // on itself in its own constructor, so the container and every element
                        // carry it.
                        DefaultSaveData = true;

                        // TemplateMember comes from the base class, and this call sits after the
                        // base constructor and before the first Add. Every element added below is
                        // therefore created after BeginInit has run.
                        TemplateMember.BeginInit();

                        // Elements are numbered from 0 in the order they are added, so the element
                        // named ItemN comes from the (N+1)th Add call. With 32 calls, the names
                        // run from Item0 to Item31.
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
                        // This is the last of the 32 elements. No loop or constant sets the count,
                        // so changing the number of elements means adding or removing Add lines by
                        // hand and keeping the names consecutive.
                        Add(new ItemT("Item31", varFactory));
                    }
                    
                    /// <summary>
                    /// Copy constructor that passes source to the base unchanged and adds no
                    /// elements itself, so whatever elements the new instance holds come from the
                    /// base's handling of source.
                    /// </summary>
                    public VerfahrsatzFolgeSatzNrT(VerfahrsatzFolgeSatzNrT source)
                        : base(source)
                    {
                    }
                    
                    /// <summary>
                    /// Protected variant that forwards beginInit and excludeExpressions to the base
                    /// exactly as given, with no checks or extra steps here.
                    /// </summary>
                    protected VerfahrsatzFolgeSatzNrT(VerfahrsatzFolgeSatzNrT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Gets the item by the index.
                    /// </summary>        
                    ItemT IVerfahrsatzFolgeSatzNrT.this[int i]
                    {
                        // Reachable only through an IVerfahrsatzFolgeSatzNrT reference because it
                        // is an explicit interface member. The cast narrows the base's member to
                        // ItemT, so a member of any other type at index i would throw
                        // InvalidCastException.
                        get { return (ItemT)Members[i]; }                        
                    }

                    /// <summary>
                    /// Gets number of items in array.
                    /// </summary>   
                    int IVerfahrsatzFolgeSatzNrT.GetCount()
                    {
                        // Reads the base's Count on every call rather than storing a number, so
                        // the result follows any later change to the members.
                        return Count;
                    }

                    /// <summary>
                    /// Gets variable
                    /// </summary>
                    /// <returns>The variable</returns>
                    VerfahrsatzFolgeSatzNrT IVerfahrsatzFolgeSatzNrT.GetVar()
                    {
                        // Returns the same instance, not a copy, so a caller holding only the
                        // interface gets the concrete type and can reach members the interface
                        // does not expose.
                        return this;
                    }

                    /// <summary>
                    /// Element type of VerfahrsatzFolgeSatzNrT, derived from UIntVar. This differs
                    /// from the IntVar elements of VerfahrsatzPositionZielXT and
                    /// VerfahrsatzGeschwMaxT even though all four nested types share the name
                    /// ItemT.
                    /// </summary>
                    public class ItemT : UIntVar
                    {
                        /// <summary>
                        /// Initializes a new instance of the <see cref="ItemT"/> class
                        /// </summary>
                        /// <param name="name">The name of variable.</param>
                        /// <param name="varFactory">The variable factory used to create new variables.</param>
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Each element marks itself for default saving in the same way as its
                            // containing array. Only the name argument is passed on to UIntVar.
                            DefaultSaveData = true;
                        }

                        /// <summary>
                        /// Copy constructor that passes source straight to UIntVar and sets nothing
                        /// itself.
                        /// </summary>
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }

                        /// <summary>
                        /// Protected variant that forwards both flags to UIntVar unchanged.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="VerfahrsatzPositionZielXT"/> class
                /// </summary>
                /// <param name="name">The name of variable.</param>
                /// <param name="varFactory">The variable factory used to create new variables.</param>
                public class VerfahrsatzPositionZielXT : GenBaseArrayVar, IVerfahrsatzPositionZielXT, IEnumerable
                {
                    /// <summary>
                    /// Follows the same order as VerfahrsatzFolgeSatzNrT: a template ItemT named
                    /// "Item" goes to the base, then the flag is set, then BeginInit runs, then 32
                    /// elements are added. The only difference is that ItemT here derives from
                    /// IntVar.
                    /// </summary>
                    public VerfahrsatzPositionZielXT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        // Sets the array-level flag, and each element below repeats it on itself.
                        DefaultSaveData = true;

                        // Stays between the base constructor and the first Add, the same position
                        // it has in the other three arrays.
                        TemplateMember.BeginInit();

                        // The template's name "Item" carries no number, which sets it apart from
                        // the elements named Item0 to Item31.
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
                        // This Add makes the 32nd element. Keeping the count equal to that of
                        // VerfahrsatzFolgeSatzNrT and VerfahrsatzGeschwMaxT depends on editing
                        // each list by hand.
                        Add(new ItemT("Item31", varFactory));
                    }
                    
                    /// <summary>
                    /// Copy constructor that forwards source to the base and adds nothing further.
                    /// </summary>
                    public VerfahrsatzPositionZielXT(VerfahrsatzPositionZielXT source)
                        : base(source)
                    {
                    }
                    
                    /// <summary>
                    /// Protected variant that passes beginInit and excludeExpressions through
                    /// unchanged.
                    /// </summary>
                    protected VerfahrsatzPositionZielXT(VerfahrsatzPositionZielXT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Gets the item by the index.
                    /// </summary>        
                    ItemT IVerfahrsatzPositionZielXT.this[int i]
                    {
                        // Casts the base's member at index i to this class's IntVar-based ItemT.
                        // That type is distinct from the ItemT nested in VerfahrsatzFolgeSatzNrT,
                        // so the element types of the two arrays cannot be swapped for each other.
                        get { return (ItemT)Members[i]; }                        
                    }

                    /// <summary>
                    /// Gets number of items in array.
                    /// </summary>   
                    int IVerfahrsatzPositionZielXT.GetCount()
                    {
                        // Returns the live base Count each time it is called.
                        return Count;
                    }

                    /// <summary>
                    /// Gets variable
                    /// </summary>
                    /// <returns>The variable</returns>
                    VerfahrsatzPositionZielXT IVerfahrsatzPositionZielXT.GetVar()
                    {
                        // Gives interface holders the concrete VerfahrsatzPositionZielXT instance
                        // itself.
                        return this;
                    }

                    /// <summary>
                    /// Element type of VerfahrsatzPositionZielXT, derived from IntVar.
                    /// </summary>
                    public class ItemT : IntVar
                    {
                        /// <summary>
                        /// Initializes a new instance of the <see cref="ItemT"/> class
                        /// </summary>
                        /// <param name="name">The name of variable.</param>
                        /// <param name="varFactory">The variable factory used to create new variables.</param>
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Sets the save flag per element. The name goes to IntVar through the
                            // base call above.
                            DefaultSaveData = true;
                        }

                        /// <summary>
                        /// Copy constructor that forwards source to IntVar.
                        /// </summary>
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }

                        /// <summary>
                        /// Protected variant that forwards both flags to IntVar as given.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="RegelungAktuelleBahngenPhaseT"/> class
                /// </summary>
                /// <param name="name">The name of variable.</param>
                /// <param name="varFactory">The variable factory used to create new variables.</param>
                public class RegelungAktuelleBahngenPhaseT : GenBaseArrayVar, IRegelungAktuelleBahngenPhaseT, IEnumerable
                {
                    /// <summary>
                    /// Uses the same construction order as the other arrays in this file but adds
                    /// only two elements, so any code that assumes 32 elements per DeviceData array
                    /// does not hold for this one.
                    /// </summary>
                    public RegelungAktuelleBahngenPhaseT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        // Sets the save flag on the container, matching the flag each element sets
                        // on itself.
                        DefaultSaveData = true;

                        // Called after the base constructor and before the two Add calls.
                        TemplateMember.BeginInit();

                        // Numbering starts at 0 here as well, so the first element is Item0.
                        Add(new ItemT("Item0", varFactory));
                        // Item1 is the last element this constructor adds, two in total against 32
                        // in the other three arrays.
                        Add(new ItemT("Item1", varFactory));
                    }
                    
                    /// <summary>
                    /// Copy constructor that forwards source to the base and adds no elements.
                    /// </summary>
                    public RegelungAktuelleBahngenPhaseT(RegelungAktuelleBahngenPhaseT source)
                        : base(source)
                    {
                    }
                    
                    /// <summary>
                    /// Protected variant that forwards beginInit and excludeExpressions unchanged.
                    /// </summary>
                    protected RegelungAktuelleBahngenPhaseT(RegelungAktuelleBahngenPhaseT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Gets the item by the index.
                    /// </summary>        
                    ItemT IRegelungAktuelleBahngenPhaseT.this[int i]
                    {
                        // Casts the base's member at index i to this class's UIntVar-based ItemT.
                        // A member of another type would throw InvalidCastException.
                        get { return (ItemT)Members[i]; }                        
                    }

                    /// <summary>
                    /// Gets number of items in array.
                    /// </summary>   
                    int IRegelungAktuelleBahngenPhaseT.GetCount()
                    {
                        // Reads the base Count directly, so it reflects the members as they are at
                        // the time of the call.
                        return Count;
                    }

                    /// <summary>
                    /// Gets variable
                    /// </summary>
                    /// <returns>The variable</returns>
                    RegelungAktuelleBahngenPhaseT IRegelungAktuelleBahngenPhaseT.GetVar()
                    {
                        // Returns this instance so interface holders can reach the concrete
                        // RegelungAktuelleBahngenPhaseT.
                        return this;
                    }

                    /// <summary>
                    /// Element type of RegelungAktuelleBahngenPhaseT, derived from UIntVar like the
                    /// elements of VerfahrsatzFolgeSatzNrT.
                    /// </summary>
                    public class ItemT : UIntVar
                    {
                        /// <summary>
                        /// Initializes a new instance of the <see cref="ItemT"/> class
                        /// </summary>
                        /// <param name="name">The name of variable.</param>
                        /// <param name="varFactory">The variable factory used to create new variables.</param>
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Sets the per-element save flag, and the name goes to UIntVar.
                            DefaultSaveData = true;
                        }

                        /// <summary>
                        /// Copy constructor that forwards source to UIntVar.
                        /// </summary>
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }

                        /// <summary>
                        /// Protected variant that passes both flags through to UIntVar.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }

                /// <summary>
                /// Initializes a new instance of the <see cref="VerfahrsatzGeschwMaxT"/> class
                /// </summary>
                /// <param name="name">The name of variable.</param>
                /// <param name="varFactory">The variable factory used to create new variables.</param>
                public class VerfahrsatzGeschwMaxT : GenBaseArrayVar, IVerfahrsatzGeschwMaxT, IEnumerable
                {
                    /// <summary>
                    /// Uses the same steps as VerfahrsatzPositionZielXT, with an IntVar-based
                    /// template named "Item" followed by 32 IntVar-based elements. The two classes
                    /// differ only in their type names and the interface they implement.
                    /// </summary>
                    public VerfahrsatzGeschwMaxT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory))
                    {
                        // Sets the array-level save flag, and each element sets its own as well.
                        DefaultSaveData = true;

                        // Placed after the base constructor and before the first Add, as in every
                        // array here.
                        TemplateMember.BeginInit();

                        // Element names run from Item0 upward in the order the Add calls appear.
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
                        // This Add makes the 32nd and last element, named Item31.
                        Add(new ItemT("Item31", varFactory));
                    }
                    
                    /// <summary>
                    /// Copy constructor that forwards source to the base and adds nothing.
                    /// </summary>
                    public VerfahrsatzGeschwMaxT(VerfahrsatzGeschwMaxT source)
                        : base(source)
                    {
                    }
                    
                    /// <summary>
                    /// Protected variant that forwards beginInit and excludeExpressions unchanged.
                    /// </summary>
                    protected VerfahrsatzGeschwMaxT(VerfahrsatzGeschwMaxT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                    }

                    /// <summary>
                    /// Gets the item by the index.
                    /// </summary>        
                    ItemT IVerfahrsatzGeschwMaxT.this[int i]
                    {
                        // Reachable only through IVerfahrsatzGeschwMaxT. The cast to the nested
                        // IntVar-based ItemT throws InvalidCastException if the member at index i
                        // has another type.
                        get { return (ItemT)Members[i]; }                        
                    }

                    /// <summary>
                    /// Gets number of items in array.
                    /// </summary>   
                    int IVerfahrsatzGeschwMaxT.GetCount()
                    {
                        // Returns the base Count on each call rather than a stored value.
                        return Count;
                    }

                    /// <summary>
                    /// Gets variable
                    /// </summary>
                    /// <returns>The variable</returns>
                    VerfahrsatzGeschwMaxT IVerfahrsatzGeschwMaxT.GetVar()
                    {
                        // Returns the same object, so the interface hands back the concrete
                        // VerfahrsatzGeschwMaxT.
                        return this;
                    }

                    /// <summary>
                    /// Element type of VerfahrsatzGeschwMaxT, derived from IntVar.
                    /// </summary>
                    public class ItemT : IntVar
                    {
                        /// <summary>
                        /// Initializes a new instance of the <see cref="ItemT"/> class
                        /// </summary>
                        /// <param name="name">The name of variable.</param>
                        /// <param name="varFactory">The variable factory used to create new variables.</param>
                        public ItemT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // Sets the per-element save flag, matching the one set on the
                            // containing array.
                            DefaultSaveData = true;
                        }

                        /// <summary>
                        /// Copy constructor that passes source straight to IntVar.
                        /// </summary>
                        public ItemT(ItemT source)
                            : base(source)
                        {
                        }

                        /// <summary>
                        /// Protected variant that forwards both flags unchanged to IntVar.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }
            }
        }
    }
}
