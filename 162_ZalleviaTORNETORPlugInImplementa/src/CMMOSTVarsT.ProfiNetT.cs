/*
 * Defines ProfiNetT under FieldbusT, a fixed complex variable with four children. DeviceName is a
 * StringVar, and IpAddress, SubnetMask and DefaultGateway are LongVar numbers; all four are marked
 * with DefaultSaveData. The constructors build or rebind these children, and the IProfiNetT
 * interface exposes them read-only. Unlike its sibling nodes, ProfiNetT uses DoInit to attach
 * expression-based validators to SubnetMask and DeviceName after the base initialisation has run.
 * Those fields must already be bound when DoInit runs, which the constructors ensure through
 * SetFields.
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
                               /// Same nested pattern as CanOpenT and FhppSettingsT, with explicit
                               /// interface members and a GetVar that returns this instance.
                               /// </summary>
                               public class ProfiNetT : GenBaseComplexVar, CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT
                               {
                                   /// <summary>
                                   /// Typed shortcuts to the four children. subnetMask and
                                   /// deviceName are also used by DoInit to attach validators, so
                                   /// they must never be left null.
                                   /// </summary>
                                   private StringVar deviceName;
                                   /// <summary>
                                   /// The three address children are held as LongVar values rather
                                   /// than strings, so their values are numbers.
                                   /// </summary>
                                   private LongVar ipAddress;
                                   private LongVar subnetMask;
                                   private LongVar defaultGateway;

                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="ProfiNetT"/> class.
                                   /// </summary>
                                   /// <param name="name">The name of this variable.</param>
                                   /// <param name="varFactory">The variable factory.</param>
                                   public ProfiNetT(string name, VariantFactory varFactory) : base(name)
                                   {
                                       // DefaultSaveData is set on the node here, and on each of
                                       // the four children below.
                                       DefaultSaveData = true;
                                       this.Add(this.deviceName = new StringVar("DeviceName"));
                                       this.Add(this.ipAddress = new LongVar("IpAddress"));
                                       this.Add(this.subnetMask = new LongVar("SubnetMask"));
                                       this.Add(this.defaultGateway = new LongVar("DefaultGateway"));
                                       // All four children get DefaultSaveData; the order of these
                                       // lines does not follow the order in which the children
                                       // were added.
                                       this.subnetMask.DefaultSaveData = true;
                                       this.deviceName.DefaultSaveData = true;
                                       this.defaultGateway.DefaultSaveData = true;
                                       this.ipAddress.DefaultSaveData = true;
                                       // Fixed is set only after every child is added and flagged.
                                       this.Fixed = true;
                                   }
                                
           
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="ProfiNetT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   public ProfiNetT(ProfiNetT source) : base(source)
                                   {
                                       // Binds the fields to this instance's children. Without
                                       // this, DoInit would call AddValidator on a null subnetMask
                                       // and throw a NullReferenceException.
                                       this.SetFields();
                                   }
                                
                                   /// <summary>
                                   /// Initializes a new instance of the <see cref="ProfiNetT"/> class.
                                   /// </summary>
                                   /// <param name="source">The source.</param>
                                   /// <param name="beginInit">The begin init.</param>
                                   /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                                   protected ProfiNetT(ProfiNetT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
                                   {
                                       // Same binding as the public copy constructor; it is just
                                       // as necessary here because DoInit uses subnetMask and
                                       // deviceName.
                                       this.SetFields();
                                   }
           
                                   /// <summary>
                                   /// Initializes the <see cref="ProfiNetT"/> from the assigned values.
                                   /// </summary>
                                   /// <param name="calcFactory">The calc factory.</param>
                                   protected override void DoInit(CalculatorFactory calcFactory)
                                   {
                                       // Runs the base initialisation first, then attaches the
                                       // validators, each built with the same calcFactory.
                                       base.DoInit(calcFactory);
                                       // The check IsValidSubnetmask(this) applies only while its
                                       // condition expression holds: DeactivateValidator is false,
                                       // Configuration.Present is true, BusProtocol equals 6, and
                                       // the mask is not 0. For example, with all the other terms
                                       // true, a mask of 0 makes the condition false and the check
                                       // is not applied, while any nonzero mask is checked. The
                                       // second argument is the error key used for this validator.
                                       subnetMask.AddValidator(new Validator("IsValidSubnetmask(this)", "ErrorProvider_SubnetmaskValidator"
                                                                           , "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & " + " {CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 6) & (this != 0)", true, calcFactory));
// Uses the same condition as the subnet mask validator but without the nonzero term, so
// IsValidProfinetDeviceName(this) applies whenever the validator is not deactivated, the
// configuration is present and BusProtocol equals 6. IpAddress and DefaultGateway get no validator
// here.
deviceName.AddValidator(new Validator("IsValidProfinetDeviceName(this)", "ErrorProvider_ProfiNetDeviceNameValidator"
                                                                           , "!{CmmoBase.Plugin.Configuration.DeactivateValidator} & " + "{CmmoBase.Runtime.Configuration.Present} & ({CmmoBase.Data.Identification.BusProtocol} == 6)", true, calcFactory));
                                   }
                                   
                                   /// <summary>
                                   /// Sets the fields.
                                   /// </summary>
                                   private void SetFields()
                                   {
                                       // Each key matches a name from the first constructor;
                                       // DeviceName is cast to StringVar and the other three to
                                       // LongVar.
                                       this.deviceName = (StringVar)this.Members["DeviceName"];
                                       this.ipAddress = (LongVar)this.Members["IpAddress"];
                                       this.subnetMask = (LongVar)this.Members["SubnetMask"];
                                       this.defaultGateway = (LongVar)this.Members["DefaultGateway"];
                                   }
       
                                   /// <summary>
                                   /// Explicit implementations, so these children are reachable
                                   /// only through an IProfiNetT reference.
                                   /// </summary>
                                   StringVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.DeviceName
                                   {
                                       get { return deviceName; }
                                   }
                                 
                                   LongVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.IpAddress
                                   {
                                       get { return ipAddress; }
                                   }
                                 
                                   LongVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.SubnetMask
                                   {
                                       get { return subnetMask; }
                                   }
                                 
                                   LongVar Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.DefaultGateway
                                   {
                                       get { return defaultGateway; }
                                   }
                                        
                                   /// <summary>
                                   /// Returns this instance, so an IProfiNetT holder can get the
                                   /// concrete ProfiNetT.
                                   /// </summary>
                                   Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.ProfiNetT Zallevia.TORNETOR.PlugInImplementation.CmmoSt.CMMOSTVarsT.CmmoBaseT.DataT.ControllerT.FieldbusT.IProfiNetT.GetVar()
                                   {
                                       return this;
                                   }
                               }  /* ProfiNetT */

                               /// <summary>
                               /// Read-only view of ProfiNetT, with one getter for each registered
                               /// child plus GetVar.
                               /// </summary>
                               public interface IProfiNetT
                               {
                                   StringVar DeviceName { get; }

                                   LongVar IpAddress { get; }

                                   LongVar SubnetMask { get; }

                                   LongVar DefaultGateway { get; }

                                   ProfiNetT GetVar();
                               }
                          }  /* FieldbusT */
                       }  /* ControllerT */
                   }  /* DataT */
               }  /* CmmoBaseT */
        }
   }
