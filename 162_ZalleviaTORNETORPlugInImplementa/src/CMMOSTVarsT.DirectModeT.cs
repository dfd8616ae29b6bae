/*
 * Defines DirectModeT, a fixed complex variable declared directly under ControllerT. It has a
 * single child, named Record, of type DirectModeRecordT, and the IDirectModeT interface exposes
 * that child as an IDirectModeRecordT. The name-and-factory constructor builds and registers the
 * child. The copy constructors leave the copying to the base and then rebind the field by looking
 * up Record in Members. Unlike CanOpenT, FhppSettingsT and ProfiNetT, it does not override DoInit.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

   namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
   {
        public  partial class CMMOSTVarsT : DrivesVarsT, Zallevia.TORNETOR.PlugInImplementation.CmmoSt.ICMMOSTVarsT
        {
               public partial class CmmoBaseT : GenBaseComplexVar, CMMOSTVarsT.ICmmoBaseT
               {
                   public partial class DataT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.IDataT
                   {
                       public partial class ControllerT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.IControllerT
                       {
                               public class DirectModeT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IDirectModeT
                               {
                                   /// <summary>
                                   /// Typed shortcut to the Record child held in Members. The
                                   /// constructors keep it pointing at that child.
                                   /// </summary>
                                   private DirectModeRecordT record;

                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="DirectModeT"/> class.
                                   /// </summary>
                                   /// <param name="name">The name of this variable.</param>
                                   /// <param name="varFactory">The variable factory.</param>
                                   public DirectModeT(string name, VariantFactory varFactory) : base(name)
                                   {
                                       DefaultSaveData = true;
                                       // The key Record passed here is the one SetFields looks up
                                       // later, so both strings must match.
                                       this.Add(this.record = new DirectModeRecordT("Record", varFactory));
                                       this.Fixed = true;
                                   }
                                
           
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="DirectModeT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   public DirectModeT(DirectModeT source) : base(source)
                                   {
                                       // Without this rebinding the private field would stay null,
                                       // and the Record getter would return null for every copied
                                       // instance.
                                       this.SetFields();
                                   }
                                
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="DirectModeT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   /// <param name="beginInit">The begin init.</param>
                                   /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                   protected DirectModeT(DirectModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                   {
                                       // Rebinds the field the same way. beginInit and
                                       // excludeExpressions only reach the base constructor.
                                       this.SetFields();
                                   }
                                   
                                   /// <summary>
                                   /// Sets the fields.
                                   /// </summary>
                                   private void SetFields()
                                   {
                                       // The cast assumes the member registered under Record is a
                                       // DirectModeRecordT.
                                       this.record = (DirectModeRecordT)this.Members["Record"];
                                   }
       
                                   /// <summary>
                                   /// Hands out the concrete field as its interface type
                                   /// IDirectModeRecordT. It is reachable only through an
                                   /// IDirectModeT reference.
                                   /// </summary>
                                   IDirectModeRecordT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IDirectModeT.Record
                                   {
                                       get { return record; }
                                   }
                                        
                                   /// <summary>
                                   /// Returns this instance, so code that holds an IDirectModeT can
                                   /// get back to the concrete DirectModeT.
                                   /// </summary>
                                   Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.DirectModeT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IDirectModeT.GetVar()
                                   {
                                       return this;
                                   }
                               }  /* DirectModeT */
                       }  /* ControllerT */
                   }  /* DataT */
               }  /* CmmoBaseT */
        }
   }
