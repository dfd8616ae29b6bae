/*
 * Defines the diagnostic memory variable inside the nested CMMOSTVarsT hierarchy as an array
 * variable holding 200 DiagnosticMemoryItemT elements. The constructor that takes a name and a
 * factory gives the base array a template element named Item and starts initialisation of that
 * template. It then appends Item0 through Item199, each built from the same VariantFactory. Two
 * copy constructors pass an existing instance straight to GenBaseArrayVar and add no state of
 * their own; the protected one also passes its beginInit and excludeExpressions flags. Callers
 * holding the IDiagnosticMemoryT interface reach elements through an integer indexer that reads
 * Members and casts each entry to IDiagnosticMemoryItemT.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
// ReSharper disable UnusedMember.Global
// ReSharper disable AssignNullToNotNullAttribute

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTVarsT : DrivesVarsT, ICMMOSTVarsT
    {
        #region CLASSES

        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            {
                public partial class DataT : GenBaseComplexVar, IDataT
                {
                    public partial class DiagnosisT : GenBaseComplexVar, IDiagnosisT
                    {
                        public partial class DiagnosticMemoryT : GenBaseArrayVar, IDiagnosticMemoryT
                        {
                            /// <summary>
                            /// Builds a fresh array. The base receives the array's own name plus a
                            /// separate DiagnosticMemoryItemT called Item, passed as a Variable.
                            /// That object is what TemplateMember refers to below, and it is not
                            /// one of the elements added by the Add calls. The same varFactory is
                            /// handed to the template and to every element, so all 201 item objects
                            /// created here draw on one factory: the template plus 200 elements.
                            /// Passing a different factory changes how each of them is built.
                            /// </summary>
                            public DiagnosticMemoryT(string name, VariantFactory varFactory) : base(name, (Variable)new DiagnosticMemoryItemT("Item", varFactory))
                            {
                                // Sets the inherited DefaultSaveData flag to true on the array as
                                // a whole before any element is added, so the flag is already in
                                // place while the 200 Add calls below run.
                                DefaultSaveData = true;
                                // BeginInit is called only on the template created in the
                                // constructor initializer, which is reached here through
                                // TemplateMember. The elements added below are separate new
                                // DiagnosticMemoryItemT objects rather than copies of that
                                // template, so this call is made on the one template object alone.
                                TemplateMember.BeginInit();

                                // Appends the first element, Item0. The calls below run in strict
                                // ascending order up to Item199, which gives 200 elements in all,
                                // since 199 - 0 + 1 = 200. Each element is a new
                                // DiagnosticMemoryItemT built from the same varFactory, so no two
                                // slots share an object. Inserting, removing or reordering a call
                                // changes the order in which every later element is added.
                                this.Add(new DiagnosticMemoryItemT("Item0", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item1", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item2", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item3", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item4", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item5", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item6", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item7", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item8", varFactory));
                                // Item9 is the last single-digit name. Items 0 to 9 give 10 names
                                // of five characters, items 10 to 99 give 90 names of six, and
                                // items 100 to 199 give 100 names of seven, which makes 10 + 90 +
                                // 100 = 200 elements.
                                this.Add(new DiagnosticMemoryItemT("Item9", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item10", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item11", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item12", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item13", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item14", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item15", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item16", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item17", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item18", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item19", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item20", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item21", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item22", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item23", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item24", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item25", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item26", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item27", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item28", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item29", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item30", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item31", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item32", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item33", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item34", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item35", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item36", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item37", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item38", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item39", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item40", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item41", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item42", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item43", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item44", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item45", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item46", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item47", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item48", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item49", varFactory));
                                // Item50 is the 51st element added. Because the suffix counts from
                                // zero, an element named ItemN is always the (N+1)th Add call in
                                // this constructor, here 50 + 1 = 51.
                                this.Add(new DiagnosticMemoryItemT("Item50", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item51", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item52", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item53", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item54", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item55", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item56", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item57", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item58", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item59", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item60", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item61", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item62", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item63", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item64", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item65", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item66", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item67", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item68", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item69", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item70", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item71", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item72", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item73", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item74", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item75", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item76", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item77", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item78", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item79", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item80", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item81", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item82", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item83", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item84", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item85", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item86", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item87", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item88", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item89", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item90", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item91", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item92", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item93", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item94", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item95", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item96", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item97", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item98", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item99", varFactory));
                                // From here the suffix has three digits. The names carry no zero
                                // padding, so in plain ordinal string order Item100 sorts before
                                // Item2, even though it is added much later. Code that looks
                                // elements up by name must use the exact unpadded form, such as
                                // Item7 and not Item007.
                                this.Add(new DiagnosticMemoryItemT("Item100", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item101", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item102", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item103", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item104", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item105", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item106", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item107", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item108", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item109", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item110", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item111", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item112", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item113", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item114", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item115", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item116", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item117", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item118", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item119", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item120", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item121", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item122", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item123", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item124", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item125", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item126", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item127", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item128", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item129", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item130", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item131", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item132", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item133", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item134", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item135", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item136", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item137", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item138", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item139", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item140", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item141", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item142", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item143", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item144", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item145", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item146", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item147", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item148", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item149", varFactory));
                                // Item150 is added as the 151st element. After it, 49 more follow,
                                // Item151 to Item199, since 199 - 151 + 1 = 49.
                                this.Add(new DiagnosticMemoryItemT("Item150", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item151", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item152", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item153", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item154", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item155", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item156", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item157", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item158", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item159", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item160", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item161", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item162", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item163", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item164", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item165", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item166", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item167", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item168", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item169", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item170", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item171", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item172", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item173", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item174", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item175", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item176", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item177", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item178", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item179", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item180", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item181", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item182", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item183", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item184", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item185", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item186", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item187", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item188", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item189", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item190", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item191", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item192", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item193", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item194", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item195", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item196", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item197", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item198", varFactory));
                                // Item199 is the last and 200th element, and the constructor adds
                                // nothing after this call. If Members holds exactly these elements
                                // in the order they were added, the indexes usable through the
                                // indexer below run from 0 to 199.
                                this.Add(new DiagnosticMemoryItemT("Item199", varFactory));
                            }

                            /// <summary>
                            /// Public copy constructor. The explicit cast to GenBaseArrayVar
                            /// selects the base constructor that takes a single source array. This
                            /// body adds nothing, so what is taken over from source is decided
                            /// entirely by GenBaseArrayVar. Unlike the constructor above, it
                            /// creates no new DiagnosticMemoryItemT objects, sets no
                            /// DefaultSaveData and makes no BeginInit call itself.
                            /// </summary>
                            public DiagnosticMemoryT(CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT source) : base((GenBaseArrayVar)source)
                            {
                            }

                            /// <summary>
                            /// Protected variant that forwards source, beginInit and
                            /// excludeExpressions unchanged to the matching GenBaseArrayVar
                            /// constructor. Being protected, it can be called only from this class
                            /// or from classes derived from it. It adds no behaviour of its own, so
                            /// the effect of both flags lies wholly in the base constructor.
                            /// </summary>
                            protected DiagnosticMemoryT(CMMOSTVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT source, bool beginInit, bool excludeExpressions) : base((GenBaseArrayVar)source, beginInit, excludeExpressions)
                            {
                            }

                            /// <summary>
                            /// Explicit implementation of the IDiagnosticMemoryT indexer. It can be
                            /// called only through a reference typed as that interface, not through
                            /// a variable typed as DiagnosticMemoryT. It returns each element typed
                            /// as IDiagnosticMemoryItemT.
                            /// </summary>
                            IDiagnosticMemoryItemT IDiagnosticMemoryT.this[int i]
                            {
                                // Only a getter exists, so through this interface an element can
                                // be read but a slot cannot be replaced.
                                get
                                {
                                    // Reads Members at position i and applies a direct cast. An
                                    // entry that does not implement IDiagnosticMemoryItemT throws
                                    // InvalidCastException, while a null entry passes through as
                                    // null. No range check is made here, so an index below zero or
                                    // past the last element, for example i = 200 after Item199,
                                    // gets whatever Members does with such an index.
                                    return (IDiagnosticMemoryItemT) Members[i];
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
