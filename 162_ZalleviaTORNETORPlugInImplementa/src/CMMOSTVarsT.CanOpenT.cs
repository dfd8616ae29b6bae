/*
 * Defines the CanOpenT node of the CMMOSTVarsT variable tree. It is a fixed complex variable with
 * three typed children named Baudrate, CanID and Profile, and the ICanOpenT interface gives
 * read-only access to them. The name-and-factory constructor builds the children, registers them
 * and gives CanID and Profile a start value. The two copy constructors hand the work to the base
 * and then rebind the private fields by looking each child up by name in Members. Callers reach
 * the children only through the interface, and GetVar turns an ICanOpenT reference back into the
 * concrete CanOpenT.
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
                               /// <summary>
                               /// Nested inside FieldbusT, so its full name runs through
                               /// CMMOSTVarsT, CmmoBaseT, DataT, ControllerT and FieldbusT. The
                               /// interface it implements, ICanOpenT, is declared beside it in the
                               /// same enclosing class.
                               /// </summary>
                               public class CanOpenT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT
                               {
                                   /// <summary>
                                   /// These three fields are typed shortcuts to children that also
                                   /// live in the Members collection. Every constructor must leave
                                   /// them pointing at those same child objects, or the interface
                                   /// getters would return objects that are not part of this node.
                                   /// </summary>
                                   private CanOpenBaudratesT baudrate;
                                   private TypeCanOpenNodeIdLimitedT canID;
                                   private CanOpenProfilesT profile;

                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="CanOpenT"/> class.
                                   /// </summary>
                                   /// <param name="name">The name of this variable.</param>
                                   /// <param name="varFactory">The variable factory.</param>
                                   public CanOpenT(string name, VariantFactory varFactory) : base(name)
                                   {
                                       // DefaultSaveData is set on this node only. None of the
                                       // three children gets its own DefaultSaveData assignment
                                       // here, unlike the BoolVar child in FhppSettingsT, so each
                                       // child keeps whatever its own type sets.
                                       DefaultSaveData = true;
                                       // Each line stores the child in its field and registers it
                                       // with Add in one expression. The name string given to the
                                       // child is the key SetFields later looks up, so renaming it
                                       // here without renaming it there breaks both copy
                                       // constructors.
                                       this.Add(this.baudrate = new CanOpenBaudratesT("Baudrate", varFactory));
                                       this.Add(this.canID = new TypeCanOpenNodeIdLimitedT("CanID", varFactory));
                                       this.Add(this.profile = new CanOpenProfilesT("Profile", varFactory));
                                       // CanID and Profile both start from the same hex-notation
                                       // string, each passed with a null second argument. Baudrate
                                       // is not assigned here and keeps whatever value its own
                                       // type starts with.
                                       this.canID.SetValue("0x1", null);
                                       this.profile.SetValue("0x1", null);
                                       // Fixed is turned on only after all three children are
                                       // added and the start values are set.
                                       this.Fixed = true;
                                   }
                                
           
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="CanOpenT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   public CanOpenT(CanOpenT source) : base(source)
                                   {
                                       // The base constructor works from source, and SetFields
                                       // then reads the children from this instance's Members. The
                                       // fields are private to this class, so without this call
                                       // they stay null and every interface getter returns null.
                                       this.SetFields();
                                   }
                                
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="CanOpenT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   /// <param name="beginInit">The begin init.</param>
                                   /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                   protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                   {
                                       // Rebinds the fields the same way as the public copy
                                       // constructor. The beginInit and excludeExpressions flags
                                       // are passed to the base unchanged and are not read here.
                                       this.SetFields();
                                   }
                                       
           
                                   /// <summary>
                                   /// Initializes the <see cref="CanOpenT"/> from the assigned values.
                                   /// </summary>
                                   /// <param name="calcFactory">The calc factory.</param>
                                   protected override void DoInit(CalculatorFactory calcFactory)
                                   {
                                       // Adds nothing to the base initialisation. ProfiNetT
                                       // attaches validators to its children at this same point,
                                       // after base.DoInit has run.
                                       base.DoInit(calcFactory);
                                   }
                                   
                                   /// <summary>
                                   /// Sets the fields.
                                   /// </summary>
                                   private void SetFields()
                                   {
                                       // Each cast assumes that the member stored under that key
                                       // has exactly the field's type. The keys must stay
                                       // identical to the names given to the children in the first
                                       // constructor.
                                       this.baudrate = (CanOpenBaudratesT)this.Members["Baudrate"];
                                       this.canID = (TypeCanOpenNodeIdLimitedT)this.Members["CanID"];
                                       this.profile = (CanOpenProfilesT)this.Members["Profile"];
                                   }
       
                                   /// <summary>
                                   /// Explicit interface implementation: Baudrate, CanID and
                                   /// Profile are visible only through an ICanOpenT reference, not
                                   /// on a variable typed as CanOpenT.
                                   /// </summary>
                                   CanOpenBaudratesT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT.Baudrate
                                   {
                                       get { return baudrate; }
                                   }
                                 
                                   TypeCanOpenNodeIdLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT.CanID
                                   {
                                       get { return canID; }
                                   }
                                 
                                   CanOpenProfilesT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT.Profile
                                   {
                                       get { return profile; }
                                   }
                                        
                                   /// <summary>
                                   /// Returns the same instance, so code that holds only an
                                   /// ICanOpenT can get the concrete CanOpenT and its base-class
                                   /// members.
                                   /// </summary>
                                   Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.CanOpenT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ICanOpenT.GetVar()
                                   {
                                       return this;
                                   }
                               }  /* CanOpenT */

                               /// <summary>
                               /// Read-only view of the CanOpenT node. It has no setters, so a
                               /// child cannot be replaced through it; values change through the
                               /// child objects themselves.
                               /// </summary>
                               public interface ICanOpenT
                               {
                                   CanOpenBaudratesT Baudrate { get; }

                                   TypeCanOpenNodeIdLimitedT CanID { get; }

                                   CanOpenProfilesT Profile { get; }

                                   CanOpenT GetVar();
                               }
                          }  /* FieldbusT */
                       }  /* ControllerT */
                   }  /* DataT */
               }  /* CmmoBaseT */
        }
   }
