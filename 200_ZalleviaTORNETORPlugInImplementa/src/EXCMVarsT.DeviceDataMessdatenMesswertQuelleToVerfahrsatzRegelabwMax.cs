/*
 * Defines fixed-size editor array variables whose elements are unsigned-integer variables, nested
 * inside the device-data structure of the base variable tree. Each array's name constructor hands
 * the base class a template element called "Item", marks the array for saving by default, calls
 * BeginInit on that template, and then adds a fixed run of elements named Item0, Item1 and so on.
 * The mask array gets eight elements, and each of the three other arrays gets thirty-two. Copy
 * constructors only forward to the base class. Explicit interface members give typed access to
 * elements by index, plus the element count and the array itself.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Expressions.EQL;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Drives.MPFPProtocol;
using Zallevia.TORNETOR.PlugInImplementation.CMMOBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT
            {
                public partial class MessdatenMesswertQuelleT : GenBaseArrayVar, IMessdatenMesswertQuelleT
                {
                    public new partial class ItemT : UIntVar
                    {
                        /// <summary>
                        /// Copy constructor for the element type of the measured-value source
                        /// array, left to derived types and the base class. The upcast of source
                        /// binds the call to the UIntVar overload that takes the beginInit and
                        /// excludeExpressions flags; this constructor adds no state of its own.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base((UIntVar) source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }


                /// <summary>
                /// Eight-slot array of unsigned-integer elements, reached through
                /// IMessdatenMesswertMaskeT as typed elements with a count.
                /// </summary>
                public class MessdatenMesswertMaskeT : GenBaseArrayVar, IMessdatenMesswertMaskeT
                {
                    /// <summary>
                    /// The "Item" template passed to the base constructor is a separate object from
                    /// the eight elements added below, so changing the template after construction
                    /// does not change Item0 through Item7.
                    /// </summary>
                    public MessdatenMesswertMaskeT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory))
                    {
                        // Set before any element is added, so the array's own save default is in
                        // place while it is being filled.
                        this.DefaultSaveData = true;
                        // BeginInit is called on the template only and is never called on the
                        // added elements, so the template and the real elements can start in
                        // different init states.
                        this.TemplateMember.BeginInit();
                        // Each element gets its own new ItemT, so no two slots share an instance;
                        // the name suffix runs from 0 to 7 in the order the elements are added.
                        this.Add(new ItemT("Item0", varFactory));
                        this.Add(new ItemT("Item1", varFactory));
                        this.Add(new ItemT("Item2", varFactory));
                        this.Add(new ItemT("Item3", varFactory));
                        this.Add(new ItemT("Item4", varFactory));
                        this.Add(new ItemT("Item5", varFactory));
                        this.Add(new ItemT("Item6", varFactory));
                        this.Add(new ItemT("Item7", varFactory));
                    }

                    /// <summary>
                    /// Public copy constructor that passes source to the base array constructor; no
                    /// members are set here, so what gets copied depends fully on GenBaseArrayVar.
                    /// </summary>
                    public MessdatenMesswertMaskeT(MessdatenMesswertMaskeT source) : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected copy overload; the explicit cast to GenBaseArrayVar binds the call
                    /// to the base overload taking the beginInit and excludeExpressions flags
                    /// rather than the single-argument one.
                    /// </summary>
                    protected MessdatenMesswertMaskeT(MessdatenMesswertMaskeT source, bool beginInit, bool excludeExpressions) : base((GenBaseArrayVar) source, beginInit, excludeExpressions)
                    {
                    }

                    #region IMessdatenMesswertMaskeT Members

                    /// <summary>
                    /// Reached only through an IMessdatenMesswertMaskeT reference, because this is
                    /// an explicit interface implementation. ItemT here means this class's nested
                    /// element type, not the one it hides.
                    /// </summary>
                    ItemT IMessdatenMesswertMaskeT.this[int i]
                    {
                        // The cast throws InvalidCastException if the member at i is some other
                        // type, and yields null if that slot holds null; the range check is left
                        // to Members.
                        get { return (ItemT) Members[i]; }
                    }

                    /// <summary>
                    /// Gives back the base Count, which is 8 right after the name constructor runs,
                    /// provided nothing has been added or removed since.
                    /// </summary>
                    int IMessdatenMesswertMaskeT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns this same instance, so interface callers get the concrete array type
                    /// without casting and any changes they make affect this object.
                    /// </summary>
                    MessdatenMesswertMaskeT IMessdatenMesswertMaskeT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    /// <summary>
                    /// The new modifier hides an inherited member named ItemT, so inside this class
                    /// ItemT always means this unsigned-integer element type.
                    /// </summary>
                    public new class ItemT : UIntVar
                    {
                        /// <summary>
                        /// Only the name reaches the UIntVar base; the element then marks itself
                        /// for saving by default, matching the array that holds it.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : base(name)
                        {
                            this.DefaultSaveData = true;
                        }

                        /// <summary>
                        /// Public copy constructor that relies fully on the UIntVar copy logic and
                        /// sets nothing of its own.
                        /// </summary>
                        public ItemT(ItemT source) : base(source)
                        {
                        }

                        /// <summary>
                        /// Protected copy overload; the upcast picks the base constructor that
                        /// takes the beginInit and excludeExpressions flags.
                        /// </summary>
                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base((UIntVar) source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }


                /// <summary>
                /// Thirty-two-slot array of unsigned-integer elements, built the same way as the
                /// mask array and exposed through IVerfahrsatzRuckVerzMaxT.
                /// </summary>
                public class VerfahrsatzRuckVerzMaxT : GenBaseArrayVar, IVerfahrsatzRuckVerzMaxT
                {
                    /// <summary>
                    /// Same steps as the mask constructor: a template named "Item", saving enabled
                    /// by default, BeginInit on the template, then elements Item0 through Item31
                    /// added in order.
                    /// </summary>
                    public VerfahrsatzRuckVerzMaxT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;
                        this.TemplateMember.BeginInit();
                        // Thirty-two elements are added one by one, so the valid indices for the
                        // interface indexer run from 0 to 31, matching the count.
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

                    /// <summary>
                    /// Public copy constructor that only passes source to the base array class.
                    /// </summary>
                    public VerfahrsatzRuckVerzMaxT(VerfahrsatzRuckVerzMaxT source) : base(source)
                    {
                    }

                    /// <summary>
                    /// Protected copy overload that forwards the two flags to the matching
                    /// GenBaseArrayVar constructor through the explicit upcast.
                    /// </summary>
                    protected VerfahrsatzRuckVerzMaxT(VerfahrsatzRuckVerzMaxT source, bool beginInit, bool excludeExpressions) : base((GenBaseArrayVar) source, beginInit, excludeExpressions)
                    {
                    }

                    #region IVerfahrsatzRuckVerzMaxT Members

                    /// <summary>
                    /// Typed indexer for interface callers; an element that is not this class's
                    /// ItemT causes an InvalidCastException.
                    /// </summary>
                    ItemT IVerfahrsatzRuckVerzMaxT.this[int i]
                    {
                        get { return (ItemT) Members[i]; }
                    }

                    /// <summary>
                    /// Returns 32 right after the name constructor, provided the array has not been
                    /// changed since.
                    /// </summary>
                    int IVerfahrsatzRuckVerzMaxT.GetCount()
                    {
                        return Count;
                    }

                    /// <summary>
                    /// Returns this instance as its concrete type, so the interface and the
                    /// concrete array always refer to the same object.
                    /// </summary>
                    VerfahrsatzRuckVerzMaxT IVerfahrsatzRuckVerzMaxT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    /// <summary>
                    /// Element type for this array; hides any inherited ItemT in the same way as
                    /// the mask's element type.
                    /// </summary>
                    public new class ItemT : UIntVar
                    {
                        /// <summary>
                        /// Marks the element for saving by default after the base has stored the
                        /// name.
                        /// </summary>
                        public ItemT(string name, VariantFactory varFactory) : base(name)
                        {
                            this.DefaultSaveData = true;
                        }

                        public ItemT(ItemT source) : base(source)
                        {
                        }

                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base((UIntVar) source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }


                /// <summary>
                /// Another thirty-two-slot unsigned-integer array, with the same build steps and
                /// interface pattern as the array above.
                /// </summary>
                public class VerfahrsatzRuckBeschlMaxT : GenBaseArrayVar, IVerfahrsatzRuckBeschlMaxT
                {
                    /// <summary>
                    /// Builds the template element, enables saving by default and calls BeginInit
                    /// on the template, in that order, before any real element is added.
                    /// </summary>
                    public VerfahrsatzRuckBeschlMaxT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;
                        this.TemplateMember.BeginInit();
                        // The names Item0 through Item31 are the suffixes that the interface
                        // indexer's positions 0 to 31 are expected to match.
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

                    public VerfahrsatzRuckBeschlMaxT(VerfahrsatzRuckBeschlMaxT source) : base(source)
                    {
                    }

                    protected VerfahrsatzRuckBeschlMaxT(VerfahrsatzRuckBeschlMaxT source, bool beginInit, bool excludeExpressions) : base((GenBaseArrayVar) source, beginInit, excludeExpressions)
                    {
                    }

                    #region IVerfahrsatzRuckBeschlMaxT Members

                    /// <summary>
                    /// The explicit interface indexer casts the stored member to this class's
                    /// ItemT.
                    /// </summary>
                    ItemT IVerfahrsatzRuckBeschlMaxT.this[int i]
                    {
                        get { return (ItemT) Members[i]; }
                    }

                    int IVerfahrsatzRuckBeschlMaxT.GetCount()
                    {
                        return Count;
                    }

                    VerfahrsatzRuckBeschlMaxT IVerfahrsatzRuckBeschlMaxT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                    /// <summary>
                    /// Unsigned-integer element that stores its name in the base and is marked for
                    /// saving by default.
                    /// </summary>
                    public new class ItemT : UIntVar
                    {
                        public ItemT(string name, VariantFactory varFactory) : base(name)
                        {
                            this.DefaultSaveData = true;
                        }

                        public ItemT(ItemT source) : base(source)
                        {
                        }

                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions) : base((UIntVar) source, beginInit, excludeExpressions)
                        {
                        }
                    }
                }


                public partial class VerfahrsatzRegelabwMaxT : GenBaseArrayVar, IVerfahrsatzRegelabwMaxT
                {
                    /// <summary>
                    /// Name constructor for a thirty-two-slot array: a template named "Item",
                    /// saving on by default, BeginInit on the template, then elements added in
                    /// order.
                    /// </summary>
                    public VerfahrsatzRegelabwMaxT(string name, VariantFactory varFactory) : base(name, new ItemT("Item", varFactory))
                    {
                        this.DefaultSaveData = true;
                        this.TemplateMember.BeginInit();
                        // Elements Item0 to Item31 are added one at a time; each is its own new
                        // ItemT instance.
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
                }
            }
        }

    }
}
