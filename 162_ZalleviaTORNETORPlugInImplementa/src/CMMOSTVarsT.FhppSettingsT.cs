/*
 * Defines FhppSettingsT under FieldbusT, a fixed complex variable with four children:
 * DeviceProfile, Port, Timeout and TimeoutActive. The IFhppSettingsT interface exposes the four
 * children read-only. Three children are typed variables built with the variable factory, while
 * TimeoutActive is a plain BoolVar built from its name alone. The copy constructors rely on the
 * base and then rebind all four fields from Members by the same names the first constructor used.
 * DoInit is overridden but adds nothing to the base initialisation.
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
                               /// Declared inside FieldbusT next to CanOpenT and ProfiNetT, and
                               /// built on the same GenBaseComplexVar pattern with explicit
                               /// interface members.
                               /// </summary>
                               public class FhppSettingsT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT
                               {
                                   /// <summary>
                                   /// The four fields mirror the four registered children and are
                                   /// the only way the interface getters reach them; they are never
                                   /// set anywhere other than the constructors.
                                   /// </summary>
                                   private FhppProfilesT deviceProfile;
                                   private TypeNetworkPortLimitedT port;
                                   private TypeTimeCommunicationTimeoutLimitedT timeout;
                                   private BoolVar timeoutActive;

                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="FhppSettingsT"/> class.
                                   /// </summary>
                                   /// <param name="name">The name of this variable.</param>
                                   /// <param name="varFactory">The variable factory.</param>
                                   public FhppSettingsT(string name, VariantFactory varFactory) : base(name)
                                   {
                                       // DefaultSaveData is set on the node here. Among the
                                       // children, only TimeoutActive gets its own assignment
                                       // below.
                                       DefaultSaveData = true;
                                       // The three typed children take varFactory, and each name
                                       // string here doubles as the lookup key in SetFields.
                                       this.Add(this.deviceProfile = new FhppProfilesT("DeviceProfile", varFactory));
                                       this.Add(this.port = new TypeNetworkPortLimitedT("Port", varFactory));
                                       this.Add(this.timeout = new TypeTimeCommunicationTimeoutLimitedT("Timeout", varFactory));
                                       // BoolVar is constructed from its name alone, with no
                                       // factory argument, unlike the three children above.
                                       this.Add(this.timeoutActive = new BoolVar("TimeoutActive"));
                                       // Set explicitly on the BoolVar, while DeviceProfile, Port
                                       // and Timeout keep whatever their own types set.
                                       this.timeoutActive.DefaultSaveData = true;
                                       // Fixed is turned on last, after all four children are
                                       // registered.
                                       this.Fixed = true;
                                   }
                                
           
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="FhppSettingsT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   public FhppSettingsT(FhppSettingsT source) : base(source)
                                   {
                                       // SetFields is required here because the private fields are
                                       // null after the base constructor; skipping it would make
                                       // every getter return null.
                                       this.SetFields();
                                   }
                                
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="FhppSettingsT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   /// <param name="beginInit">The begin init.</param>
                                   /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                   protected FhppSettingsT(FhppSettingsT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                   {
                                       // Same rebinding as the public copy constructor; the two
                                       // flags go only to the base.
                                       this.SetFields();
                                   }
                                       
           
                                   /// <summary>
                                   /// Initializes the <see cref="FhppSettingsT"/> from the assigned values.
                                   /// </summary>
                                   /// <param name="calcFactory">The calc factory.</param>
                                   protected override void DoInit(CalculatorFactory calcFactory)
                                   {
                                       // Only forwards to the base; no validators or expressions
                                       // are attached to the children here.
                                       base.DoInit(calcFactory);
                                   }
                                   
                                   /// <summary>
                                   /// Sets the fields.
                                   /// </summary>
                                   private void SetFields()
                                   {
                                       // Each lookup casts to the field's exact type, so the type
                                       // registered under each key must not change without
                                       // changing the cast.
                                       this.deviceProfile = (FhppProfilesT)this.Members["DeviceProfile"];
                                       this.port = (TypeNetworkPortLimitedT)this.Members["Port"];
                                       this.timeout = (TypeTimeCommunicationTimeoutLimitedT)this.Members["Timeout"];
                                       // TimeoutActive is read back as a BoolVar, matching the
                                       // plain BoolVar created in the first constructor.
                                       this.timeoutActive = (BoolVar)this.Members["TimeoutActive"];
                                   }
       
                                   /// <summary>
                                   /// Explicit implementation, so DeviceProfile and its siblings
                                   /// are visible only through an IFhppSettingsT reference.
                                   /// </summary>
                                   FhppProfilesT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT.DeviceProfile
                                   {
                                       get { return deviceProfile; }
                                   }
                                 
                                   TypeNetworkPortLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT.Port
                                   {
                                       get { return port; }
                                   }
                                 
                                   TypeTimeCommunicationTimeoutLimitedT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT.Timeout
                                   {
                                       get { return timeout; }
                                   }
                                 
                                   /// <summary>
                                   /// Exposes the BoolVar child directly, so callers read and
                                   /// change it through the BoolVar itself.
                                   /// </summary>
                                   BoolVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT.TimeoutActive
                                   {
                                       get { return timeoutActive; }
                                   }
                                        
                                   /// <summary>
                                   /// Returns this instance, so code holding the interface can get
                                   /// back the concrete FhppSettingsT.
                                   /// </summary>
                                   Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.FhppSettingsT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IFhppSettingsT.GetVar()
                                   {
                                       return this;
                                   }
                               }  /* FhppSettingsT */

                               /// <summary>
                               /// Read-only view of FhppSettingsT. Its four getters match the four
                               /// registered children one to one.
                               /// </summary>
                               public interface IFhppSettingsT
                               {
                                   FhppProfilesT DeviceProfile { get; }

                                   TypeNetworkPortLimitedT Port { get; }

                                   TypeTimeCommunicationTimeoutLimitedT Timeout { get; }

                                   BoolVar TimeoutActive { get; }

                                   FhppSettingsT GetVar();
                               }
                          }  /* FieldbusT */
                       }  /* ControllerT */
                   }  /* DataT */
               }  /* CmmoBaseT */
        }
   }
