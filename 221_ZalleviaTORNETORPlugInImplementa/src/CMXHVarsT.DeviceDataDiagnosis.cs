/*
 * Builds a configuration variable that models a device's diagnostic memory as an array of 200
 * entries, nested under the CmmoBase, Device, Data and Diagnosis nodes of the CMXH plug-in
 * variable tree. The main constructor passes the base array class a template entry named Item. It
 * then marks the array for default saving, calls BeginInit on that template and adds entries Item0
 * through Item199 one at a time. Both copy constructors pass everything to the base class, so
 * copying works exactly as GenBaseArrayVar defines it. Code holding the IDiagnosticMemoryT
 * interface gets the same object through GetVar, reads the entry count through GetCount and
 * fetches entries by position through an indexer that casts each stored member to
 * IDiagnosticMemoryItemT, while IDiagnosisT declares how the enclosing diagnosis node exposes
 * itself and this array.
 */
using System;
using System.Collections;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{

    /// <summary>
    /// The PlugIn configuration variables interface class
    /// </summary>
    public partial class CMXHVarsT: DrivesVarsT, ICMXHVarsT
    {


        #region CmmoBase_Var
        public partial class CmmoBaseT: GenBaseComplexVar, ICmmoBaseT
        {

            public partial class DeviceT: GenBaseComplexVar, CmmoBaseT.IDeviceT
            {


                public partial class DataT: GenBaseComplexVar, CmmoBaseT.DeviceT.IDataT
                {

                    public partial class DiagnosisT: GenBaseComplexVar, CmmoBaseT.DeviceT.DataT.IDiagnosisT
                    {

                        /// <summary>
                        /// Array variable whose entries are DiagnosticMemoryItemT instances. The
                        /// class is not partial and declares no GetEnumerator of its own, so the
                        /// IEnumerable it lists must be satisfied by a member inherited from
                        /// GenBaseArrayVar for this declaration to compile.
                        /// </summary>
                        public class DiagnosticMemoryT: GenBaseArrayVar, CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT, IEnumerable
                        {

                            #region Construction
                            /// <summary>
                            /// Constructor
                            /// </summary>
                            public DiagnosticMemoryT(String name, VariantFactory varFactory) : base(name, new DiagnosticMemoryItemT("Item", varFactory))
                            {
                                // DefaultSaveData is set first, ahead of the template call and all
                                // 200 Add calls. Keep that order if the base class reads the flag
                                // while entries are being added.
                                this.DefaultSaveData = true;
                                // BeginInit acts on the template entry that was handed to the base
                                // constructor, the one named Item. It does not act on the array
                                // itself or on any of the numbered entries added below.
                                this.TemplateMember.BeginInit();
                        
                                // Each entry is a separate DiagnosticMemoryItemT built from the
                                // same varFactory, and its name carries its zero-based place in
                                // the sequence. With 200 Add calls the names run Item0 to Item199,
                                // and GetCount reports 200 right after construction, provided the
                                // inherited Count counts only the added entries and not the
                                // template.
                                this.Add(new DiagnosticMemoryItemT("Item0", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item1", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item2", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item3", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item4", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item5", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item6", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item7", varFactory));
                                this.Add(new DiagnosticMemoryItemT("Item8", varFactory));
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
                                // The names are literal strings written out one per line rather
                                // than built in a loop. A name matches its place in the sequence
                                // only while every line stays in order; for example, Item50 is the
                                // fifty-first Add call, so reordering or deleting a line in the
                                // middle breaks the match for every later entry.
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
                                // Last of the 200 entries. To change the array length, add or
                                // remove lines at the end so that the numeric suffixes stay
                                // contiguous from zero. Otherwise a caller that indexes from 0 to
                                // GetCount minus 1 would meet names that skip or repeat numbers.
                                this.Add(new DiagnosticMemoryItemT("Item199", varFactory));
                            }

                            /// <summary>
                            /// Copy constructor for DiagnosticMemoryT
                            /// </summary>
                            public DiagnosticMemoryT(CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT source) : base(source)
                            {
                            }


                            /// <summary>
                            /// Copy constructor for DiagnosticMemoryT
                            /// </summary>
                            protected DiagnosticMemoryT(CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                            {
                            }
                            #endregion
                            /// <summary>
                            /// Explicit interface implementation, so it can only be called through
                            /// an IDiagnosticMemoryT reference, not directly on a
                            /// DiagnosticMemoryT. It returns this same instance rather than a new
                            /// object, so any change made through the result affects this array.
                            /// </summary>
                            CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT.GetVar()
                            {
                                return this;
                            }
                
                            /// <summary>
                            /// Reads the inherited Count at the moment of the call instead of
                            /// returning a stored number, so it follows any change in membership
                            /// made through the base class. If Count and Members describe the same
                            /// collection, the valid indexer positions run from 0 to this value
                            /// minus 1; for example, 0 to 199 after the main constructor.
                            /// </summary>
                            int CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT.GetCount()
                            {
                                return this.Count;
                            }
                
                         /// <summary>
                         /// Looks up the entry by position in the inherited Members collection and
                         /// casts it to the item interface. A member of any other type raises
                         /// InvalidCastException, and an out-of-range position fails in whatever
                         /// way Members rejects it. The entries added by the main constructor are
                         /// all DiagnosticMemoryItemT, so the cast succeeds for them as long as
                         /// that class implements IDiagnosticMemoryItemT.
                         /// </summary>
                         IDiagnosticMemoryItemT CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT.this[int i] { get { return (IDiagnosticMemoryItemT)this.Members[i]; }}
                        }
                        /// <summary>
                        /// Contract that other code uses to reach this array without depending on
                        /// the concrete class. Because it inherits IEnumerable, callers can loop
                        /// over it with foreach, but each element comes back typed only as object
                        /// and needs a cast.
                        /// </summary>
                        public interface IDiagnosticMemoryT: IEnumerable
                        {
                            /// <summary>
                            /// Returns the concrete DiagnosticMemoryT behind the interface, for
                            /// code that needs base-class members this interface does not declare.
                            /// </summary>
                            DiagnosticMemoryT GetVar();
                            /// <summary>
                            /// Number of entries in the array. Use it as the upper bound,
                            /// exclusive, for position-based loops over the indexer.
                            /// </summary>
                            int GetCount();
                            /// <summary>
                            /// Read-only: entries can be fetched by zero-based position but cannot
                            /// be replaced through this interface, since only a getter is declared.
                            /// </summary>
                            IDiagnosticMemoryItemT this[int index] { get; }
                        }
                     }
                    /// <summary>
                    /// Contract for the diagnosis node that owns the diagnostic memory array. It
                    /// lets callers walk from that node down to the array through interface types
                    /// alone.
                    /// </summary>
                    public interface IDiagnosisT
                    {
                        /// <summary>
                        /// Returns the concrete DiagnosisT behind the interface, mirroring GetVar
                        /// on the array interface.
                        /// </summary>
                        DiagnosisT GetVar();
                        /// <summary>
                        /// Exposes the array only through its interface type, so callers get
                        /// GetVar, GetCount, the indexer and enumeration. No setter is declared, so
                        /// the array instance itself cannot be swapped through this interface.
                        /// </summary>
                        DiagnosisT.IDiagnosticMemoryT DiagnosticMemory { get;	}
                    }
                }
            }
        }
        #endregion CmmoBase_Var

    }
}
