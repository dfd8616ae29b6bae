/*
 * Defines the two scaling nodes inside FactorsT, NormedT and ProjectT, together with their
 * interfaces and the IFactorsT interface that gathers them. Each node is a fixed complex variable
 * with four StringVar children under the same keys: ExponentPosition, ExponentVelocity,
 * ExponentAcceleration and ExponentSmoothing. Each child is marked with DefaultSaveData. The
 * name-and-factory constructors create and register the children. The copy constructors let the
 * base do its work and then rebind the four fields from Members. Both classes override DoInit but
 * only call the base. IFactorsT returns the nodes as INormedT and IProjectT and offers GetVar to
 * reach the concrete FactorsT.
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
                          public  partial class FieldbusT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.IFieldbusT
                          {
                                   public partial class FactorsT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFactorsT
                                   {
                                       public partial class NormedT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT
                                       {
                                           /// <summary>
                                           /// Initializes a new instance of the <see cref="NormedT"/> class.
                                           /// </summary>
                                           /// <param name="name">The name of this variable.</param>
                                           /// <param name="varFactory">The variable factory.</param>
                                           public NormedT(string name, VariantFactory varFactory) : base(name)
                                           {
                                               // DefaultSaveData is set on the NormedT node, and
                                               // then on each of its four children further down.
                                               DefaultSaveData = true;
                                               // StringVar children take only a name, not the
                                               // variable factory, unlike the typed children in
                                               // CanOpenT or FhppSettingsT. Each name is also the
                                               // key SetFields reads back.
                                               this.Add(this.exponentPosition = new StringVar("ExponentPosition"));
                                               this.Add(this.exponentVelocity = new StringVar("ExponentVelocity"));
                                               this.Add(this.exponentAcceleration = new StringVar("ExponentAcceleration"));
                                               this.Add(this.exponentSmoothing = new StringVar("ExponentSmoothing"));
                                               // All four children get DefaultSaveData. The order
                                               // differs from the Add calls above, but each child
                                               // is set exactly once.
                                               this.exponentPosition.DefaultSaveData = true;
                                               this.exponentVelocity.DefaultSaveData = true;
                                               this.exponentSmoothing.DefaultSaveData = true;
                                               this.exponentAcceleration.DefaultSaveData = true;
                                               // Fixed is set only after all four children are
                                               // added and flagged.
                                               this.Fixed = true;
                                           }
                                
           
                                           /// <summary>
                                           /// Initializes a new instance of the <see cref="NormedT"/> class.
                                           /// </summary>
                                           /// <param name="source">The source.</param>
                                           public NormedT(NormedT source) : base(source)
                                           {
                                               // Without SetFields the four private fields stay
                                               // null after the base constructor, and every
                                               // INormedT getter would return null for the copy.
                                               this.SetFields();
                                           }
                                
                                           /// <summary>
                                           /// Initializes a new instance of the <see cref="NormedT"/> class.
                                           /// </summary>
                                           /// <param name="source">The source.</param>
                                           /// <param name="beginInit">The begin init.</param>
                                           /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                           protected NormedT(NormedT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                           {
                                               // Same rebinding as the public copy constructor;
                                               // beginInit and excludeExpressions reach only the
                                               // base.
                                               this.SetFields();
                                           }
                                           
           
                                           /// <summary>
                                           /// Initializes the <see cref="NormedT"/> from the assigned values.
                                           /// </summary>
                                           /// <param name="calcFactory">The calc factory.</param>
                                           protected override void DoInit(CalculatorFactory calcFactory)
                                           {
                                               // Only forwards to the base; no validator or
                                               // expression is attached to the exponent children
                                               // here.
                                               base.DoInit(calcFactory);
                                           }
                                   
                                           /// <summary>
                                           /// Sets the fields.
                                           /// </summary>
                                           private void SetFields()
                                           {
                                               // Each key must match the name used in the
                                               // constructor exactly, and the stored member must be
                                               // a StringVar for the cast to succeed.
                                               this.exponentPosition = (StringVar)this.Members["ExponentPosition"];
                                               this.exponentVelocity = (StringVar)this.Members["ExponentVelocity"];
                                               this.exponentAcceleration = (StringVar)this.Members["ExponentAcceleration"];
                                               this.exponentSmoothing = (StringVar)this.Members["ExponentSmoothing"];
                                           }
       
                                           /// <summary>
                                           /// The four getters are explicit implementations, so the
                                           /// exponent children are reachable only through an
                                           /// INormedT reference.
                                           /// </summary>
                                           StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentPosition
                                           {
                                               get { return exponentPosition; }
                                           }
                                 
                                           StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentVelocity
                                           {
                                               get { return exponentVelocity; }
                                           }
                                 
                                           StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentAcceleration
                                           {
                                               get { return exponentAcceleration; }
                                           }
                                 
                                           StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.ExponentSmoothing
                                           {
                                               get { return exponentSmoothing; }
                                           }
                                        
                                             /// <summary>
                                             /// Returns this instance, giving an INormedT holder
                                             /// the concrete NormedT.
                                             /// </summary>
                                             Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.NormedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.INormedT.GetVar()
                                             {
                                                 return this;
                                             }
                                       }  /* NormedT */

                                   /// <summary>
                                   /// Declared in FactorsT next to NormedT, not inside it, so its
                                   /// full name is FactorsT.ProjectT. It has the same four keys and
                                   /// types as NormedT, so code can read either node with the same
                                   /// member names.
                                   /// </summary>
                                   public class ProjectT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT
                                   {
                                       /// <summary>
                                       /// Typed shortcuts to the four StringVar children; every
                                       /// constructor leaves them equal to the matching Members
                                       /// entries.
                                       /// </summary>
                                       private StringVar exponentPosition;
                                       private StringVar exponentVelocity;
                                       private StringVar exponentAcceleration;
                                       private StringVar exponentSmoothing;

                                       /// <summary>
                                       /// Initializes a new instance of the <see cref="ProjectT"/> class.
                                       /// </summary>
                                       /// <param name="name">The name of this variable.</param>
                                       /// <param name="varFactory">The variable factory.</param>
                                       public ProjectT(string name, VariantFactory varFactory) : base(name)
                                       {
                                           // Same construction sequence as NormedT: set
                                           // DefaultSaveData on the node, add four StringVar
                                           // children by name, flag each child, then set Fixed.
                                           DefaultSaveData = true;
                                           this.Add(this.exponentPosition = new StringVar("ExponentPosition"));
                                           this.Add(this.exponentVelocity = new StringVar("ExponentVelocity"));
                                           this.Add(this.exponentAcceleration = new StringVar("ExponentAcceleration"));
                                           this.Add(this.exponentSmoothing = new StringVar("ExponentSmoothing"));
                                           // All four children get DefaultSaveData; as in NormedT,
                                           // the order of these lines does not follow the Add
                                           // order.
                                           this.exponentSmoothing.DefaultSaveData = true;
                                           this.exponentAcceleration.DefaultSaveData = true;
                                           this.exponentPosition.DefaultSaveData = true;
                                           this.exponentVelocity.DefaultSaveData = true;
                                           // Fixed is turned on only after all children are
                                           // registered.
                                           this.Fixed = true;
                                       }
                                
           
                                       /// <summary>
                                       /// Initializes a new instance of the <see cref="ProjectT"/> class.
                                       /// </summary>
                                       /// <param name="source">The source.</param>
                                       public ProjectT(ProjectT source) : base(source)
                                       {
                                           // Rebinding is needed because the private fields are
                                           // null after the base constructor.
                                           this.SetFields();
                                       }
                                
                                       /// <summary>
                                       /// Initializes a new instance of the <see cref="ProjectT"/> class.
                                       /// </summary>
                                       /// <param name="source">The source.</param>
                                       /// <param name="beginInit">The begin init.</param>
                                       /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                       protected ProjectT(ProjectT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                       {
                                           // Same rebinding; the two flags are passed only to the
                                           // base constructor.
                                           this.SetFields();
                                       }
                                       
           
                                       /// <summary>
                                       /// Initializes the <see cref="ProjectT"/> from the assigned values.
                                       /// </summary>
                                       /// <param name="calcFactory">The calc factory.</param>
                                       protected override void DoInit(CalculatorFactory calcFactory)
                                       {
                                           // Only forwards to the base initialisation.
                                           base.DoInit(calcFactory);
                                       }
                                   
                                       /// <summary>
                                       /// Sets the fields.
                                       /// </summary>
                                       private void SetFields()
                                       {
                                           // The keys repeat the names given in the ProjectT
                                           // constructor, and each cast expects a StringVar.
                                           this.exponentPosition = (StringVar)this.Members["ExponentPosition"];
                                           this.exponentVelocity = (StringVar)this.Members["ExponentVelocity"];
                                           this.exponentAcceleration = (StringVar)this.Members["ExponentAcceleration"];
                                           this.exponentSmoothing = (StringVar)this.Members["ExponentSmoothing"];
                                       }
       
                                       /// <summary>
                                       /// Explicit implementation, so these getters are reachable
                                       /// only through an IProjectT reference.
                                       /// </summary>
                                       StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentPosition
                                       {
                                           get { return exponentPosition; }
                                       }
                                 
                                       StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentVelocity
                                       {
                                           get { return exponentVelocity; }
                                       }
                                 
                                       StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentAcceleration
                                       {
                                           get { return exponentAcceleration; }
                                       }
                                 
                                       StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.ExponentSmoothing
                                       {
                                           get { return exponentSmoothing; }
                                       }
                                        
                                             /// <summary>
                                             /// Returns this instance as the concrete ProjectT.
                                             /// </summary>
                                             Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.ProjectT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FactorsT.IProjectT.GetVar()
                                             {
                                                 return this;
                                             }
                                       }  /* ProjectT */

                                       /// <summary>
                                       /// INormedT and IProjectT below declare the same four
                                       /// StringVar getters and differ only in the type GetVar
                                       /// returns.
                                       /// </summary>
                                       public interface INormedT
                                       {
                                           StringVar ExponentPosition { get; }

                                           StringVar ExponentVelocity { get; }

                                           StringVar ExponentAcceleration { get; }

                                           StringVar ExponentSmoothing { get; }

                                           NormedT GetVar();
                                       }

                                       /// <summary>
                                       /// Read-only view of ProjectT; its members have the same
                                       /// names as INormedT's, but the two interfaces are separate
                                       /// types.
                                       /// </summary>
                                       public interface IProjectT
                                       {
                                           StringVar ExponentPosition { get; }

                                           StringVar ExponentVelocity { get; }

                                           StringVar ExponentAcceleration { get; }

                                           StringVar ExponentSmoothing { get; }

                                           ProjectT GetVar();
                                       }
                                   }  /* FactorsT */

                                   /// <summary>
                                   /// Gathers the two scaling nodes of FactorsT behind their
                                   /// interfaces.
                                   /// </summary>
                                   public interface IFactorsT
                                   {
                                       /// <summary>
                                       /// Normed and Project are typed by the nested interfaces, so
                                       /// callers see only the four exponent getters and GetVar of
                                       /// each node.
                                       /// </summary>
                                       FactorsT.INormedT Normed { get; }

                                       FactorsT.IProjectT Project { get; }

                                       /// <summary>
                                       /// Returns the concrete FactorsT for code that holds only an
                                       /// IFactorsT.
                                       /// </summary>
                                       FactorsT GetVar();
                                   }
                          }  /* FieldbusT */
                       }  /* ControllerT */
                   }  /* DataT */
               }  /* CmmoBaseT */
        }
   }
