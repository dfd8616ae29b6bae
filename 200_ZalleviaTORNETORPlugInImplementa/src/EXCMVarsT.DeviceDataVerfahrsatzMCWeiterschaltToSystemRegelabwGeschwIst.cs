/*
 * Defines four fixed-size array variables, each a GenBaseArrayVar whose elements are its own
 * nested ItemT of one scalar kind. Each named constructor hands the base a separate template ItemT
 * named "Item", calls BeginInit on that template, then appends the indexed elements. Three arrays
 * get 32 elements each (unsigned, signed and string), while the fourth gets two signed ones. Code
 * holding the interface reaches elements through an explicitly implemented indexer, a count and
 * GetVar, and copies go through constructors that forward straight to the base.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Event.Argument;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm {
    //############################################################
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT {
            public partial class DeviceDataT : GenBaseComplexVar, IDeviceDataT {
                /// <summary>
                /// Array of 32 unsigned elements; its ItemT is distinct from the ItemT classes of
                /// the sibling arrays, so each indexer's cast refers to its own element type.
                /// </summary>
                public class VerfahrsatzMCWeiterschaltT : GenBaseArrayVar, IVerfahrsatzMCWeiterschaltT {
                    /// <summary>
                    /// Builds the array from scratch: the base receives the template, then the loop
                    /// fills the indexed slots.
                    /// </summary>
                    public VerfahrsatzMCWeiterschaltT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory)) {
                        DefaultSaveData = true;
                        // The template passed to the base is a separate object named "Item", not
                        // one of the numbered elements, so BeginInit here touches only that
                        // template.
                        TemplateMember.BeginInit();
                        // Element names come from concatenation; for example i = 0 gives "Item0"
                        // and i = 31 gives "Item31", so names run without gaps and match their
                        // index.
                        for (int i = 0; i < 32; i++) {
                            Add(new ItemT("Item" + i, varFactory));
                        }
                    }

                    /// <summary>
                    /// Copies an existing array through the base; DefaultSaveData is set only by
                    /// the named constructor, so a copy keeps whatever the base copy carries over.
                    /// </summary>
                    public VerfahrsatzMCWeiterschaltT(VerfahrsatzMCWeiterschaltT source) : base(source) {
                    }

                    /// <summary>
                    /// Passes the beginInit and excludeExpressions flags to the base unchanged, so
                    /// subclasses can choose how the copy is set up.
                    /// </summary>
                    protected VerfahrsatzMCWeiterschaltT(VerfahrsatzMCWeiterschaltT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions) {
                    }

                    /// <summary>
                    /// Explicit interface members are reachable only through an
                    /// IVerfahrsatzMCWeiterschaltT reference; the cast throws InvalidCastException
                    /// if the stored member is not this class's ItemT.
                    /// </summary>
                    ItemT IVerfahrsatzMCWeiterschaltT.this[int i] {
                        get { return (ItemT)Members[i]; }
                    }

                    /// <summary>
                    /// Returns the base Count, so anything added to or removed from the base list
                    /// shows up here.
                    /// </summary>
                    int IVerfahrsatzMCWeiterschaltT.GetCount() {
                        return Count;
                    }

                    /// <summary>
                    /// Returns the same instance, letting interface holders get back the concrete
                    /// array without a cast.
                    /// </summary>
                    VerfahrsatzMCWeiterschaltT IVerfahrsatzMCWeiterschaltT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// Element type: an unsigned value marked for saving; only the name reaches the
                    /// base constructor.
                    /// </summary>
                    public class ItemT : UIntVar {
                        public ItemT(string name, VariantFactory varFactory) : base(name) {
                            DefaultSaveData = true;
                        }

                        public ItemT(ItemT source) : base(source) {
                        }

                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
                /// <summary>
                /// Same 32-element layout as the array above, but its elements are signed.
                /// </summary>
                public class VerfahrsatzKraftMaxT : GenBaseArrayVar, IVerfahrsatzKraftMaxT {
                    public VerfahrsatzKraftMaxT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory)) {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        for (int i = 0; i < 32; i++) {
                            Add(new ItemT("Item" + i, varFactory));
                        }
                    }

                    public VerfahrsatzKraftMaxT(VerfahrsatzKraftMaxT source) : base(source) {
                    }

                    protected VerfahrsatzKraftMaxT(VerfahrsatzKraftMaxT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions) {
                    }

                    /// <summary>
                    /// The cast targets this class's own signed ItemT, not the unsigned one of the
                    /// previous array.
                    /// </summary>
                    ItemT IVerfahrsatzKraftMaxT.this[int i] {
                        get { return (ItemT)Members[i]; }
                    }

                    int IVerfahrsatzKraftMaxT.GetCount() {
                        return Count;
                    }

                    VerfahrsatzKraftMaxT IVerfahrsatzKraftMaxT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// Signed element marked for saving, as in the other arrays.
                    /// </summary>
                    public class ItemT : IntVar {
                        public ItemT(string name, VariantFactory varFactory) : base(name) {
                            DefaultSaveData = true;
                        }

                        public ItemT(ItemT source) : base(source) {
                        }

                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
                /// <summary>
                /// Same 32-element layout, with elements that hold strings.
                /// </summary>
                public class VerfahrsatzKommentarT : GenBaseArrayVar, IVerfahrsatzKommentarT {
                    public VerfahrsatzKommentarT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory)) {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        for (int i = 0; i < 32; i++) {
                            Add(new ItemT("Item" + i, varFactory));
                        }
                    }

                    public VerfahrsatzKommentarT(VerfahrsatzKommentarT source) : base(source) {
                    }

                    protected VerfahrsatzKommentarT(VerfahrsatzKommentarT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions) {
                    }

                    ItemT IVerfahrsatzKommentarT.this[int i] {
                        get { return (ItemT)Members[i]; }
                    }

                    int IVerfahrsatzKommentarT.GetCount() {
                        return Count;
                    }

                    VerfahrsatzKommentarT IVerfahrsatzKommentarT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// String element; DefaultSaveData is set here as well, so each comment entry
                    /// is saved like the numeric ones.
                    /// </summary>
                    public class ItemT : StringVar {
                        public ItemT(string name, VariantFactory varFactory) : base(name) {
                            DefaultSaveData = true;
                        }

                        public ItemT(ItemT source) : base(source) {
                        }

                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
                /// <summary>
                /// Unlike the other three arrays, this one holds just two signed elements.
                /// </summary>
                public class SystemRegelabwGeschwIstT : GenBaseArrayVar, ISystemRegelabwGeschwIstT {
                    public SystemRegelabwGeschwIstT(string name, VariantFactory varFactory)
                        : base(name, new ItemT("Item", varFactory)) {
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        // The two elements are added by hand instead of in a loop, named "Item0"
                        // and "Item1", which keeps the same naming pattern as the 32-element
                        // arrays.
                        Add(new ItemT("Item0", varFactory));
                        Add(new ItemT("Item1", varFactory));
                    }

                    public SystemRegelabwGeschwIstT(SystemRegelabwGeschwIstT source) : base(source) {
                    }

                    protected SystemRegelabwGeschwIstT(SystemRegelabwGeschwIstT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions) {
                    }

                    /// <summary>
                    /// Valid interface indexes here are the two added in the constructor, 0 and 1,
                    /// unless more members are added to the base later.
                    /// </summary>
                    ItemT ISystemRegelabwGeschwIstT.this[int i] {
                        get { return (ItemT)Members[i]; }
                    }

                    int ISystemRegelabwGeschwIstT.GetCount() {
                        return Count;
                    }

                    SystemRegelabwGeschwIstT ISystemRegelabwGeschwIstT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// Signed element type local to this two-element array.
                    /// </summary>
                    public class ItemT : IntVar {
                        public ItemT(string name, VariantFactory varFactory) : base(name) {
                            DefaultSaveData = true;
                        }

                        public ItemT(ItemT source) : base(source) {
                        }

                        protected ItemT(ItemT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions) {
                        }
                    }
                }
            }
        }
    }
}
