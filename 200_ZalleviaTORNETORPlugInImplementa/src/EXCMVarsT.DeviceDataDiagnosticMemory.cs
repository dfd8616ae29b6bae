/*
 * Models a diagnostic memory as an array variable of diagnostic memory items, nested inside the
 * device data diagnosis variable. A new instance is filled with a fixed set of items. Callers
 * reach the array through the IDiagnosticMemoryT interface, which gives indexed access to items,
 * their count, and a way back to the concrete variable. IDiagnosisT exposes the diagnostic memory
 * the same way.
 */
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using System.Windows.Forms;
using System.Collections;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.ICmmoBaseT
        {
            public partial class DeviceT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.IDeviceT
            {
                public partial class DataT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.IDataT
                {
                    public partial class DiagnosisT : Zallevia.EditorSDK.Data.GenBaseComplexVar, EXCMVarsT.CmmoBaseT.DeviceT.DataT.IDiagnosisT
                    {
                        public class DiagnosticMemoryT : global::Zallevia.EditorSDK.Data.GenBaseArrayVar, EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT
                        {
                            #region Constructor

                            /// <summary>
                            /// The base receives a template item named "Item". The loop then
                            /// appends 200 separately built items, so a fresh array holds entries
                            /// at indexes 0 to 199.
                            /// </summary>
                            public DiagnosticMemoryT(string name, VariantFactory varFactory)
                                : base(name, new EXCMVarsT.DiagnosticMemoryItemT("Item", varFactory))
                            {
                                DefaultSaveData = true;

                                // BeginInit is called on the template only. The items added below
                                // are new instances, not copies of the template.
                                TemplateMember.BeginInit();

                                for (int i = 0; i < 200; i++)
                                {
                                    // Names run from "Item0" on the first pass to "Item199" on the
                                    // last.
                                    Add(new EXCMVarsT.DiagnosticMemoryItemT("Item" + i, varFactory));
                                }
                            }

                            /// <summary>
                            /// Copy construction is left entirely to the base class.
                            /// </summary>
                            public DiagnosticMemoryT(EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT source)
                                : base(source)
                            {
                            }

                            /// <summary>
                            /// Passes both flags to the base unchanged.
                            /// </summary>
                            protected DiagnosticMemoryT(EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT source, bool beginInit, bool excludeExpressions)
                                : base(source, beginInit, excludeExpressions)
                            {
                            }
                            #endregion

                            #region IDiagnosticMemoryT Members

                            /// <summary>
                            /// Casts the base member at position i to the item interface. Index
                            /// checking is left to base.Members.
                            /// </summary>
                            EXCMVarsT.IDiagnosticMemoryItemT EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT.this[int i]
                            {
                                get { return (EXCMVarsT.IDiagnosticMemoryItemT)base.Members[i]; }
                            }

                            /// <summary>
                            /// Gives 200 right after the first constructor, unless items are later
                            /// added or removed.
                            /// </summary>
                            int EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT.GetCount()
                            {
                                return base.Count;
                            }

                            /// <summary>
                            /// Returns this same instance, so code holding only the interface can
                            /// reach the concrete class.
                            /// </summary>
                            EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT.GetVar()
                            {
                                return this;
                            }

                            #endregion
                        }

                        /// <summary>
                        /// DiagnosticMemoryT declares no enumerator, so its base class must meet
                        /// the IEnumerable requirement.
                        /// </summary>
                        public interface IDiagnosticMemoryT : IEnumerable
                        {
                            EXCMVarsT.IDiagnosticMemoryItemT this[int index] { get; }

                            int GetCount();

                            EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.DiagnosticMemoryT GetVar();
                        }
                    }

                    public interface IDiagnosisT
                    {
                        #region publicly accessible members of DiagnosisT

                        EXCMVarsT.CmmoBaseT.DeviceT.DataT.DiagnosisT.IDiagnosticMemoryT DiagnosticMemory { get; }

                        #endregion

                        #region additional members

                        /// <summary>
                        /// Lets interface holders get the concrete DiagnosisT variable.
                        /// </summary>
                        DiagnosisT GetVar();

                        #endregion
                    }
                }
            }
        }
    }
}
