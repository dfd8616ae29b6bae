/*
 * Builds the controller's interface settings as a tree of editable variables: an analog interface
 * with input and output groups, CANopen and DeviceNet bus settings, setpoint selection and scaling
 * factors. Each node is a GenBaseComplexVar whose naming constructor creates its children,
 * registers each one with Add under a string key and then sets Fixed. The copy constructors let
 * the base copy the members and then re-bind the typed fields by looking those same keys up in
 * Members. Callers reach children only through explicit interface getters, and GetVar hands back
 * the concrete node. Only the analog input attaches an expression in DoInit, deriving its used
 * flag from the two setpoint functions of the setpoint selection.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        #region members: Construction and Initialization  
        
    /// <summary>
    /// settings of the controller
    /// </summary>
    public partial class TypeControllerT : GenBaseComplexVar, ITypeControllerT
    {

        /// <summary>
        /// interface settings of the controller
        /// </summary>
        public partial class InterfaceT : GenBaseComplexVar, IInterfaceT
        {
            /// <summary>
            /// details of analog interface
            /// </summary>
            public class AnalogT : GenBaseComplexVar, InterfaceT.IAnalogT
            {
                /// <summary>
                /// Typed shortcut to the child stored in Members under "Input"; the naming
                /// constructor assigns it inside the Add call and SetFields re-binds it after a
                /// copy, so it always names the same object as that Members entry.
                /// </summary>
                private InputT input;
                /// <summary>
                /// Typed shortcut to the "Output" child, kept in step with Members the same way as
                /// input; both fields are read only through the explicit IAnalogT getters.
                /// </summary>
                private OutputT output;

                #region Construktors : Construction and Initializing

                /// <summary>
                /// Builds a fresh analog node: it saves data by default, creates the Input and
                /// Output groups with the shared factory and then sets Fixed; the names given here
                /// are the keys SetFields reads back after a copy.
                /// </summary>
                public AnalogT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    // Assigning inside the Add argument makes the field and the registered child
                    // one object from the start, so no separate lookup is needed on this path;
                    // Input is added before Output.
                    Add(input = new InputT("Input", varFactory));
                    Add(output = new OutputT("Output", varFactory));

                    // Fixed is set only after every child has been added; any new child belongs
                    // above this line so it is registered before the node is marked fixed.
                    Fixed = true;
                }// public AnalogT(string name, VariantFactory varFactory)

                /// <summary>
                /// copy constructor
                /// </summary>
                /// <param name="source">the AnalogT that should be copied</param>
                public AnalogT(AnalogT source)
                    : base(source)
                {
                    // The base copy constructor fills Members but this class's naming constructor
                    // never runs, so input and output would stay null; SetFields looks the copied
                    // children up by key and assigns them.
                    SetFields();
                }//public AnalogT(AnalogT source)

                /// <summary>
                /// Creates a copy of the analog interface.
                /// </summary>
                /// <param name="source">the source</param>
                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                protected AnalogT(AnalogT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Same re-binding for the protected copy path; beginInit and
                    // excludeExpressions are only passed to the base, and this class reads neither
                    // of them.
                    SetFields();
                }

                #endregion 
                /// <summary>
                /// The keys must match the names used in the naming constructor exactly; if a child
                /// under a key has another type, the cast throws InvalidCastException when the copy
                /// is made.
                /// </summary>
                private void SetFields()
                {
                    input = (InputT)Members["Input"];
                    output = (OutputT)Members["Output"];
                }//private void SetFields()

                #region IAnalogT Members

                /// <summary>
                /// Gets the input.
                /// </summary>
                /// <value>The input.</value>
                AnalogT.IInputT InterfaceT.IAnalogT.Input
                {
                    // Explicit implementation, so Input is visible only through an
                    // InterfaceT.IAnalogT reference and not on an AnalogT variable.
                    get { return input; }
                }//public AnalogT.IInputT Input
                

                /// <summary>
                /// Gets the output.
                /// </summary>
                /// <value>The output.</value>
                AnalogT.IOutputT InterfaceT.IAnalogT.Output
                {
                    get { return output; }
                }//public AnalogT.IOutputT Output

                #endregion

                #region IGenBaseDialogVariable Members

                /// <summary>
                /// Gets this variable.
                /// </summary>
                /// <returns></returns>
                AnalogT InterfaceT.IAnalogT.GetVar()
                {
                    // Returns the node itself, so a caller holding only the interface can get the
                    // concrete AnalogT, for instance to hand it to the public copy constructor.
                    return this;
                }//AnalogT GetVar()



                #endregion

                #region AnalogT.OutputT : output class for analog objects
                /// <summary> 
                /// output class for analog objects
                /// </summary> 
                public class OutputT : GenBaseComplexVar, AnalogT.IOutputT
                {
                    #region Members : Construction and Initialization
                    /// <summary>
                    /// function of analog output
                    /// </summary>
                    private CMMXBaseVarsT.TypeAnalogOutFunctionT function;

                    /// <summary>
                    /// scaling of the setpoint
                    /// </summary>
                    private CMMXBaseVarsT.TypeAnalogOutputScalingT scaling;

                    /// <summary>
                    /// offset voltage of output
                    /// </summary>
                    private CMMXBaseVarsT.TypeVoltagePositiveT offset;

                    ///<summary>
                    ///Limits output setpoint to a value that can be converted by the output circuit.
                    ///</summary>
                    private BoolVar numericOverflowLimitation;
                    #endregion

                    #region Constructors

                    /// <summary>
                    /// Creates the four output children; function, scaling and offset are built
                    /// with the factory, while the overflow flag is a plain BoolVar made from its
                    /// name alone.
                    /// </summary>
                    public OutputT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(function = new TypeAnalogOutFunctionT("Function", varFactory));
                        Add(scaling = new TypeAnalogOutputScalingT("Scaling", varFactory));
                        Add(offset = new TypeVoltagePositiveT("Offset", varFactory));
                        Add(numericOverflowLimitation = new BoolVar("NumericOverflowLimitation"));
                        // Only the overflow flag gets DefaultSaveData here, right after its Add;
                        // the other three children keep whatever their own constructors set.
                        numericOverflowLimitation.DefaultSaveData = true;

                        // Set after all four Add calls, matching the order used by every node in
                        // this tree.
                        Fixed = true;
                    }// public OutputT(string name, VariantFactory varFactory)

                    /// <summary>
                    /// copy constructor
                    /// </summary>
                    /// <param name="source">the AnalogT.OutputT that should be copied</param>
                    public OutputT(OutputT source)
                        : base(source)
                    {
                        // Without this call the four private fields would stay null after a copy,
                        // since only the naming constructor assigns them directly.
                        SetFields();
                    }//public OutputT(AnalogT.OutputT source)

                    /// <summary>
                    /// Protected copy path that forwards beginInit and excludeExpressions to the
                    /// base, then re-binds the fields like the public copy constructor.
                    /// </summary>
                    protected OutputT(OutputT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion constructor

                    #region Methods

                    /// <summary>
                    /// Only forwards to the base; the output attaches no expressions of its own,
                    /// unlike InputT.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    #endregion

                    /// <summary>
                    /// Keys and cast types must mirror the four Add calls in the naming
                    /// constructor; renaming a child in only one of the two places breaks every
                    /// copy.
                    /// </summary>
                    private void SetFields()
                    {
                        function = (TypeAnalogOutFunctionT)Members["Function"];
                        scaling = (TypeAnalogOutputScalingT)Members["Scaling"];
                        offset = (TypeVoltagePositiveT)Members["Offset"];
                        numericOverflowLimitation = (BoolVar)Members["NumericOverflowLimitation"];
                    }//private void SetFields()

                    #region IOutputT Members
                    /// <summary>
                    /// Function is handed out as its concrete type, so callers can use all of
                    /// TypeAnalogOutFunctionT directly.
                    /// </summary>
                    TypeAnalogOutFunctionT AnalogT.IOutputT.Function
                    {
                        get { return function; }
                    }//public TypeAnalogOutFunctionT Function
                    /// <summary>
                    /// The field holds the concrete scaling type but is exposed as
                    /// ITypeAnalogOutputScalingT, so interface callers see only what that interface
                    /// declares.
                    /// </summary>
                    ITypeAnalogOutputScalingT AnalogT.IOutputT.Scaling
                    {
                        get { return scaling; }
                    }//public ITypeAnalogOutputScalingT Scaling

                    /// <summary>
                    /// Returns the positive-voltage offset; InputT has its own, differently typed
                    /// Offset under the same key in its own Members.
                    /// </summary>
                    TypeVoltagePositiveT AnalogT.IOutputT.Offset
                    {
                        get { return offset; }
                    }//public TypeVoltagePositiveT Offset

                    /// <summary>
                    /// Gives access to the overflow flag created in the naming constructor, the
                    /// only child here that sets DefaultSaveData explicitly.
                    /// </summary>
                    BoolVar AnalogT.IOutputT.NumericOverflowLimitation
                    {
                        get { return numericOverflowLimitation; }
                    }//public BoolVar NumericOverflowLimitation

                    #endregion

                    #region IGenBaseDialogVariable Members

                    /// <summary>
                    /// Returns this, letting a holder of IOutputT reach the concrete OutputT.
                    /// </summary>
                    AnalogT.OutputT AnalogT.IOutputT.GetVar()
                    {
                        return this;
                    }//AnalogT.OutputT GetVar()

                    #endregion
                }//public class OutputT
                #endregion AnalogT.OutputT : Output class for analog objects

                #region AnalogT.InputT : Input class for analog objects
                /// <summary> 
                /// Input class for analog objects
                /// </summary> 
                public class InputT : GenBaseComplexVar, AnalogT.IInputT
                {
                    #region Members : Construction and Initialization
                    
                    /// <summary>
                    /// indicates, if the hardware signal is used in the motion block
                    /// </summary>
                    private BoolVar analogInputUsed;


                    /// <summary>
                    /// voltage setpoint per velocity
                    /// </summary>
                    private CMMXBaseVarsT.TypeVoltagePerVelocityT speedSetpointScaling;

                    /// <summary>
                    /// torque setpoint per velocity
                    /// </summary>
                    private CMMXBaseVarsT.TypeTorquePerVelocityT torqueSetpointScaling;

                    /// <summary>
                    /// Offset voltage of input
                    /// </summary>
                    private CMMXBaseVarsT.TypeVoltageLimitedT offset;

                    /// <summary>
                    /// Safe zone for the input voltage.
                    /// </summary>
                    private CMMXBaseVarsT.TypeVoltagePositiveT safeZone;
                    #endregion

                    #region Constructors
                    /// <summary>
                    /// Creates the five input children; the used flag is a plain BoolVar and the
                    /// scalings, offset and safe zone come from the factory-taking types.
                    /// </summary>
                    public InputT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;

                        Add(analogInputUsed = new BoolVar("AnalogInputUsed"));
                        Add(speedSetpointScaling = new TypeVoltagePerVelocityT("SpeedSetpointScaling", varFactory));
                        Add(torqueSetpointScaling = new TypeTorquePerVelocityT("TorqueSetpointScaling", varFactory));
                        Add(offset = new TypeVoltageLimitedT("Offset", varFactory));
                        Add(safeZone = new TypeVoltagePositiveT("SafeZone", varFactory));

                        // Set after the Add calls and only on the used flag; the scaling, offset
                        // and safe zone children keep whatever their own constructors set.
                        analogInputUsed.DefaultSaveData = true;

                        // Fixed goes last, after all five children are registered.
                        Fixed = true;
                    }// public InputT(string name, VariantFactory varFactory)

                    /// <summary>
                    /// copy constructor
                    /// </summary>
                    /// <param name="source">the AnalogT.InputT that should be copied</param>
                    public InputT(InputT source)
                        : base(source)
                    {
                        // Re-binds the five typed fields, which the base copy leaves unassigned.
                        SetFields();
                    }//public InputT(AnalogT.InputT source)

                    /// <summary>
                    /// Creates a copy of the analog input.
                    /// </summary>
                    /// <param name="source">the source</param>
                    /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                    /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                    protected InputT(InputT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        // Protected copy path; like the public one it depends on SetFields because
                        // no field is assigned by the base.
                        SetFields();
                    }

                    #endregion

                    

                    /// <summary>
                    /// Runs the base initialisation first and only then attaches the expression, so
                    /// the expression is added after whatever the base sets up.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        // The path climbs three parent levels and then names SetpointSelection, so
                        // this input must stay at that depth under the node holding it. The two
                        // comparisons are joined with |: SpeedSetpoint 1 with TorqueSetpoint 0
                        // gives true, and both at 0 gives false.
                        analogInputUsed.AddExpression("({parent.parent.parent.SetpointSelection.SpeedSetpoint} == 1) | ({parent.parent.parent.SetpointSelection.TorqueSetpoint} == 1)", calcFactory);
                    }

                    /// <summary>
                    /// Same key lookup as the other nodes; the keys must match the names in the
                    /// naming constructor, and AnalogInputUsed must stay a BoolVar because DoInit
                    /// attaches its expression to that field.
                    /// </summary>
                    private void SetFields()
                    {
                        analogInputUsed = (BoolVar)Members["AnalogInputUsed"];
                        speedSetpointScaling = (TypeVoltagePerVelocityT)Members["SpeedSetpointScaling"];
                        torqueSetpointScaling = (TypeTorquePerVelocityT)Members["TorqueSetpointScaling"];
                        offset = (TypeVoltageLimitedT)Members["Offset"];
                        safeZone = (TypeVoltagePositiveT)Members["SafeZone"];
                    }//private void SetFields()

                    #region IInputT Members
                    /// <summary>
                    /// Returns the flag whose value comes from the expression set in DoInit, not
                    /// from a value stored here.
                    /// </summary>
                    BoolVar AnalogT.IInputT.AnalogInputUsed
                    {
                        get { return analogInputUsed; }
                    }//public BoolVar AnalogInputUsed

                   
                    /// <summary>
                    /// Exposes the speed setpoint scaling as its concrete type, like the other
                    /// input getters.
                    /// </summary>
                    TypeVoltagePerVelocityT AnalogT.IInputT.SpeedSetpointScaling
                    {
                        get { return speedSetpointScaling; }
                    }//public TypeVoltagePerVelocityT SpeedSetpointScaling

                    /// <summary>
                    /// Exposes the torque setpoint scaling, held beside the speed scaling so both
                    /// setpoint kinds have their own factor.
                    /// </summary>
                    TypeTorquePerVelocityT AnalogT.IInputT.TorqueSetpointScaling
                    {
                        get { return torqueSetpointScaling; }
                    } //public TypeTorquePerVelocityT TorqueSetpointScaling

                    /// <summary>
                    /// Offset here is TypeVoltageLimitedT, unlike the output's TypeVoltagePositiveT
                    /// offset.
                    /// </summary>
                    TypeVoltageLimitedT AnalogT.IInputT.Offset
                    {
                        get { return offset; }
                    }//public TypeVoltageLimitedT Offset

                    /// <summary>
                    /// Returns the safe zone child, which shares its TypeVoltagePositiveT type with
                    /// the output offset.
                    /// </summary>
                    TypeVoltagePositiveT AnalogT.IInputT.SafeZone
                    {
                        get { return safeZone; }
                    }//public TypeVoltagePositiveT SafeZone
                    #endregion

                    #region IGenBaseDialogVariable Members

                    /// <summary>
                    /// Returns this so an IInputT holder can reach the concrete InputT.
                    /// </summary>
                    AnalogT.InputT AnalogT.IInputT.GetVar()
                    {
                        return this;
                    }//AnalogT.InputT GetVar()

                    #endregion
                }//public class InputT
                #endregion AnalogT.InputT : Input class for analog objects

                /// <summary>
                /// access to the analog input
                /// </summary>
                public interface IInputT
                {
                    /// <summary>
                    /// The interface has getters only; callers cannot swap a child, only act on the
                    /// variable object returned.
                    /// </summary>
                    BoolVar AnalogInputUsed { get; }

                    TypeVoltagePerVelocityT SpeedSetpointScaling { get; }

                    TypeTorquePerVelocityT TorqueSetpointScaling { get; }

                    TypeVoltageLimitedT Offset { get; }

                    TypeVoltagePositiveT SafeZone { get; }

                    /// <summary>
                    /// Lets code that works through IInputT get back the concrete node.
                    /// </summary>
                    AnalogT.InputT GetVar();
                }//public interface IInputT

                /// <summary>
                /// access to the analog output
                /// </summary>
                public interface IOutputT
                {
                    /// <summary>
                    /// Function is declared with the concrete type, while Scaling below is declared
                    /// through an interface.
                    /// </summary>
                    TypeAnalogOutFunctionT Function { get; }

                    /// <summary>
                    /// Declared as ITypeAnalogOutputScalingT, so OutputT has to return its concrete
                    /// field through that interface.
                    /// </summary>
                    ITypeAnalogOutputScalingT Scaling { get; }

                    TypeVoltagePositiveT Offset { get; }

                    /// <summary>
                    /// Matches the overflow flag created in OutputT's naming constructor.
                    /// </summary>
                    BoolVar NumericOverflowLimitation { get; }

                    /// <summary>
                    /// Same concrete-node access as IInputT.GetVar.
                    /// </summary>
                    AnalogT.OutputT GetVar();
                }//public interface IOutputT
            }//public class AnalogT


            /// <summary>
            /// details of CanOpen interface
            /// </summary>
            public class CanOpenT : GenBaseComplexVar, InterfaceT.ICanOpenT
            {
                #region Members : Construction and Initialization
                

                /// <summary>
                /// the address of the bus interface of the device
                /// </summary>
                private IntVar address;
                
                /// <summary>
                /// The CANopen baudrate child; the naming constructor sets its SaveMode to
                /// DontSave.
                /// </summary>
                private CMMXBaseVarsT.TypeBaudrateT baudrate;

                /// <summary>
                /// Protocol is the only CANopen child whose SaveMode stays at its default.
                /// </summary>
                private CMMXBaseVarsT.TypeCanOpenProtocolT protocol;

                /// <summary>
                /// Sync time child, also set to DontSave in the naming constructor.
                /// </summary>
                private CMMXBaseVarsT.TypeCyclicTimeT syncTime;
                #endregion

                #region Constructors
                
                /// <summary>
                /// Builds the CANopen node with four children, then sets SaveMode on three of them
                /// before setting Fixed.
                /// </summary>
                public CanOpenT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(address = new IntVar("Address"));
                    Add(baudrate = new TypeBaudrateT("Baudrate", varFactory));
                    Add(protocol = new TypeCanOpenProtocolT("Protocol", varFactory));
                    Add(syncTime = new TypeCyclicTimeT("SyncTime", varFactory));

                    // The baudrate and the sync time get DontSave; the protocol is not changed
                    // here.
                    baudrate.SaveMode = Variable.SaveModes.DontSave;
                    syncTime.SaveMode = Variable.SaveModes.DontSave;

                    // The address gets both DefaultSaveData and SaveMode DontSave, the only
                    // CANopen child given both settings.
                    address.DefaultSaveData = true;
                    address.SaveMode = Variable.SaveModes.DontSave;

                    // Fixed is set after the children are added and their save settings are
                    // applied.
                    Fixed = true;
                }// public CanOpenT(string name, VariantFactory varFactory)

                /// <summary>
                /// copy constructor
                /// </summary>
                /// <param name="source">the CanOpenT that should be copied</param>
                public CanOpenT(CanOpenT source)
                    : base(source)
                {
                    // Re-binds the four fields after the base copy; SaveMode is not set again
                    // here, so a copy relies on the base to carry those settings.
                    SetFields();
                }//public CanOpenT(CanOpenT source)

                /// <summary>
                /// Creates a copy of the CANopen interface.
                /// </summary>
                /// <param name="source">the CAnOpen interface.</param>
                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Protected copy path with the same re-binding as the public one.
                    SetFields();
                }//protected CanOpenT(CanOpenT source, bool beginInit, bool excludeExpressions)

                #endregion

                /// <summary>
                /// Only forwards to the base; no expressions are attached to the CANopen children.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }
                /// <summary>
                /// The keys must match the four names used in the naming constructor.
                /// </summary>
                private void SetFields()
                {
                    address = (IntVar)Members["Address"];
                    baudrate = (TypeBaudrateT)Members["Baudrate"];
                    protocol = (TypeCanOpenProtocolT)Members["Protocol"];
                    syncTime = (TypeCyclicTimeT)Members["SyncTime"];
                }//private void SetFields()

                #region ICanOpenT Members

                /// <summary>
                /// Gives interface callers the bus address child.
                /// </summary>
                IntVar InterfaceT.ICanOpenT.Address
                {
                    get { return address; }
                }

                /// <summary>
                /// Returns the CANopen baudrate type, which differs from the DeviceNet one.
                /// </summary>
                TypeBaudrateT InterfaceT.ICanOpenT.Baudrate
                {
                    get { return baudrate; }
                }

                /// <summary>
                /// Returns the protocol child, the one left at its default SaveMode.
                /// </summary>
                TypeCanOpenProtocolT InterfaceT.ICanOpenT.Protocol
                {
                    get { return protocol; }
                }

                /// <summary>
                /// Returns the sync time child.
                /// </summary>
                TypeCyclicTimeT InterfaceT.ICanOpenT.SyncTime
                {
                    get { return syncTime; }
                }
                #endregion

                #region IGenBaseDialogVariable Members

                /// <summary>
                /// Returns this so an ICanOpenT holder can reach the concrete CanOpenT.
                /// </summary>
                CanOpenT InterfaceT.ICanOpenT.GetVar()
                {
                    return this;
                }//CanOpenT GetVar()


                #endregion
            }//public class CanOpenT


            /// <summary>
            /// details of DeviceNet interface
            /// </summary>
            public class DeviceNetT : GenBaseComplexVar, InterfaceT.IDeviceNetT
            {
                #region Members : Construction and Initialization

                /// <summary>
                /// the address of the bus interface of the device
                /// </summary>
                private IntVar address;

                /// <summary>
                /// DeviceNet uses TypeBaudrateDeviceNetT rather than the CANopen TypeBaudrateT, so
                /// the two buses keep separate baudrate types.
                /// </summary>
                private CMMXBaseVarsT.TypeBaudrateDeviceNetT baudrate;
                #endregion
                
                #region Constructors

                /// <summary>
                /// Builds the DeviceNet node with only an address and a baudrate, handling their
                /// save settings the same way as the matching CANopen children.
                /// </summary>
                public DeviceNetT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;

                    Add(address = new IntVar("Address"));
                    Add(baudrate = new TypeBaudrateDeviceNetT("Baudrate", varFactory));

                    // As with CANopen, the baudrate gets DontSave.
                    baudrate.SaveMode = Variable.SaveModes.DontSave;

                    // The address again gets both DefaultSaveData and DontSave.
                    address.DefaultSaveData = true;
                    address.SaveMode = Variable.SaveModes.DontSave;

                    // Fixed is set after both children and their settings are in place.
                    Fixed = true;
                }// public DeviceNetT(string name, VariantFactory varFactory)

                /// <summary>
                /// copy constructor
                /// </summary>
                /// <param name="source">the DeviceNetT that should be copied</param>
                public DeviceNetT(DeviceNetT source)
                    : base(source)
                {
                    // Re-binds the two fields after the base copy.
                    SetFields();
                }//public DeviceNetT(DeviceNetT source)

                /// <summary>
                /// Creates a copy of the DeviceNet interface.
                /// </summary>
                /// <param name="source">the DeviceNet interface.</param>
                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                protected DeviceNetT(DeviceNetT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Protected copy path; flags go to the base unchanged.
                    SetFields();
                }//protected DeviceNetT(DeviceNetT source, bool beginInit, bool excludeExpressions)

                #endregion

                /// <summary>
                /// Only forwards to the base.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// The keys must match "Address" and "Baudrate" from the naming constructor.
                /// </summary>
                private void SetFields()
                {
                    address = (IntVar)Members["Address"];
                    baudrate = (TypeBaudrateDeviceNetT)Members["Baudrate"];
                }//private void SetFields()

                #region IDeviceNetT Members

                /// <summary>
                /// Returns the DeviceNet address child.
                /// </summary>
                IntVar InterfaceT.IDeviceNetT.Address
                {
                    get { return address; }
                }

                /// <summary>
                /// Returns the DeviceNet-specific baudrate type.
                /// </summary>
                TypeBaudrateDeviceNetT InterfaceT.IDeviceNetT.Baudrate
                {
                    get { return baudrate; }
                }

                #endregion

                #region IGenBaseDialogVariable Members

                /// <summary>
                /// Returns this so an IDeviceNetT holder can reach the concrete DeviceNetT.
                /// </summary>
                DeviceNetT InterfaceT.IDeviceNetT.GetVar()
                {
                    return this;
                }//DeviceNetT GetVar()

                #endregion
            }//public class DeviceNetT

            /// <summary>
            /// details of setpoint selection
            /// </summary>
            public partial class SetpointSelectionT : GenBaseComplexVar, InterfaceT.ISetpointSelectionT
            {
                /// <summary>
                /// Speed and torque setpoints share TypeSetpointFunctionT; InputT's expression
                /// reads both of them by name.
                /// </summary>
                private CMMXBaseVarsT.TypeSetpointFunctionT speedSetpoint;
                private CMMXBaseVarsT.TypeSetpointFunctionT torqueSetpoint;
                /// <summary>
                /// Switch for the ramp settings below; it is the only child given DefaultSaveData
                /// explicitly.
                /// </summary>
                private BoolVar rampEnabled;
                private CMMXBaseVarsT.TypeInterfaceRampConnectionsT rampConnections;
                /// <summary>
                /// The four ramp rates share TypeAccelerationT and differ only by their keys.
                /// </summary>
                private CMMXBaseVarsT.TypeAccelerationT positiveAcceleration;
                private CMMXBaseVarsT.TypeAccelerationT positiveDeceleration;
                private CMMXBaseVarsT.TypeAccelerationT negativeAcceleration;
                private CMMXBaseVarsT.TypeAccelerationT negativeDeceleration;

                /// <summary>
                /// Builds the setpoint selection with eight children and sets Fixed last.
                /// </summary>
                public SetpointSelectionT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    
                    // The keys "SpeedSetpoint" and "TorqueSetpoint" also appear in InputT's
                    // expression text, so renaming either one must be done in both places.
                    Add(speedSetpoint = new TypeSetpointFunctionT("SpeedSetpoint", varFactory));
                    Add(torqueSetpoint = new TypeSetpointFunctionT("TorqueSetpoint", varFactory));
                    Add(rampEnabled = new BoolVar("RampEnabled"));
                    Add(rampConnections = new TypeInterfaceRampConnectionsT("RampConnections", varFactory));
                    // Acceleration and deceleration for each direction are separate children, all
                    // of one type.
                    Add(positiveAcceleration = new TypeAccelerationT("PositiveAcceleration", varFactory));
                    Add(positiveDeceleration = new TypeAccelerationT("PositiveDeceleration", varFactory));
                    Add(negativeAcceleration = new TypeAccelerationT("NegativeAcceleration", varFactory));
                    Add(negativeDeceleration = new TypeAccelerationT("NegativeDeceleration", varFactory));

                    // Set after the Add calls, on the ramp switch only.
                    rampEnabled.DefaultSaveData = true;

                    Fixed = true;
                }// public SetpointSelectionT(string name, VariantFactory varFactory)


                /// <summary>
                /// copy constructor
                /// </summary>
                /// <param name="source">the SetpointSelectionT that should be copied</param>
                public SetpointSelectionT(SetpointSelectionT source)
                    : base(source)
                {
                    // Re-binds all eight fields after the base copy.
                    SetFields();
                }//public SetpointSelectionT(SetpointSelectionT source)

                /// <summary>
                /// Creates a copy of the setpoint selection.
                /// </summary>
                /// <param name="source">the setpoint selection.</param>
                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                protected SetpointSelectionT(SetpointSelectionT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Protected copy path with the same re-binding.
                    SetFields();
                }//protected SetpointSelectionT(SetpointSelectionT source, bool beginInit, bool excludeExpressions)

                /// <summary>
                /// Only forwards to the base; the expression that reads these setpoints is attached
                /// by InputT, not here.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// The keys must match the eight names in the naming constructor.
                /// </summary>
                private void SetFields()
                {
                    speedSetpoint = (TypeSetpointFunctionT)Members["SpeedSetpoint"];
                    torqueSetpoint = (TypeSetpointFunctionT)Members["TorqueSetpoint"];
                    rampEnabled = (BoolVar)Members["RampEnabled"];
                    rampConnections = (TypeInterfaceRampConnectionsT)Members["RampConnections"];
                    positiveAcceleration = (TypeAccelerationT)Members["PositiveAcceleration"];
                    positiveDeceleration = (TypeAccelerationT)Members["PositiveDeceleration"];
                    negativeAcceleration = (TypeAccelerationT)Members["NegativeAcceleration"];
                    negativeDeceleration = (TypeAccelerationT)Members["NegativeDeceleration"];
                }//private void SetFields()

                /// <summary>
                /// Returns the speed setpoint function that InputT's expression compares with 1.
                /// </summary>
                TypeSetpointFunctionT InterfaceT.ISetpointSelectionT.SpeedSetpoint
                {
                    get { return speedSetpoint; }
                }

                /// <summary>
                /// Returns the torque setpoint function, the second operand of that expression.
                /// </summary>
                TypeSetpointFunctionT InterfaceT.ISetpointSelectionT.TorqueSetpoint
                {
                    get { return torqueSetpoint; }
                }

                /// <summary>
                /// Returns the ramp switch.
                /// </summary>
                BoolVar InterfaceT.ISetpointSelectionT.RampEnabled
                {
                    get { return rampEnabled; }
                }

                /// <summary>
                /// Returns the ramp connections child.
                /// </summary>
                TypeInterfaceRampConnectionsT InterfaceT.ISetpointSelectionT.RampConnections
                {
                    get { return rampConnections; }
                }

                /// <summary>
                /// Returns the positive acceleration ramp rate.
                /// </summary>
                TypeAccelerationT InterfaceT.ISetpointSelectionT.PositiveAcceleration
                {
                    get { return positiveAcceleration; }
                }
            }

            /// <summary>
            /// details of scaling factors
            /// </summary>
            public class FactorsT : GenBaseComplexVar, InterfaceT.IFactorsT
            {
                /// <summary>
                /// Switch for the factor group; the only child here given DefaultSaveData
                /// explicitly.
                /// </summary>
                private BoolVar enabled;
                private CMMXBaseVarsT.TypeFactorGroupUnitT unit;
                /// <summary>
                /// Position, velocity and acceleration each have an exponent of the same group
                /// type, kept apart only by key.
                /// </summary>
                private CMMXBaseVarsT.TypeFactorGroupExponentT exponentPosition;
                private CMMXBaseVarsT.TypeFactorGroupExponentT exponentVelocity;
                private CMMXBaseVarsT.TypeFactorGroupExponentT exponentAcceleration;
                /// <summary>
                /// Gear child, exposed through ITypeFactorGroupGearT.
                /// </summary>
                private CMMXBaseVarsT.TypeFactorGroupGearT gear;
                /// <summary>
                /// Per-quantity factor exponents, one type shared by all three and exposed through
                /// ITypeFactorExponentT.
                /// </summary>
                private CMMXBaseVarsT.TypeFactorExponentT position;
                private CMMXBaseVarsT.TypeFactorExponentT velocity;
                private CMMXBaseVarsT.TypeFactorExponentT acceleration;

                /// <summary>
                /// Builds the scaling factors with nine children, sets DefaultSaveData on the
                /// switch and then sets Fixed.
                /// </summary>
                public FactorsT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    
                    Add(enabled = new BoolVar("Enabled"));
                    Add(unit = new TypeFactorGroupUnitT("Unit", varFactory));
                    // The three exponent children are built in the same order as the three factor
                    // children further down: position, velocity, acceleration.
                    Add(exponentPosition = new TypeFactorGroupExponentT("ExponentPosition", varFactory));
                    Add(exponentVelocity = new TypeFactorGroupExponentT("ExponentVelocity", varFactory));
                    Add(exponentAcceleration = new TypeFactorGroupExponentT("ExponentAcceleration", varFactory));
                    Add(gear = new TypeFactorGroupGearT("Gear", varFactory));
                    Add(position = new TypeFactorExponentT("Position", varFactory));
                    Add(velocity = new TypeFactorExponentT("Velocity", varFactory));
                    Add(acceleration = new TypeFactorExponentT("Acceleration", varFactory));

                    // Applied after the Add calls, only to the switch.
                    enabled.DefaultSaveData = true;

                    Fixed = true;
                }// public FactorsT(string name, VariantFactory varFactory)


                /// <summary>
                /// copy constructor
                /// </summary>
                /// <param name="source">the FactorsT that should be copied</param>
                public FactorsT(FactorsT source)
                    : base(source)
                {
                    // Re-binds the nine fields after the base copy.
                    SetFields();
                }//public FactorsT(FactorsT source)

                /// <summary>
                /// Creates a copy of the scaling factors.
                /// </summary>
                /// <param name="source">the scaling factors.</param>
                /// <param name="beginInit">if set to <c>true</c> [begin init].</param>
                /// <param name="excludeExpressions">if set to <c>true</c> [exclude expressions].</param>
                protected FactorsT(FactorsT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    // Protected copy path; flags are passed to the base unchanged.
                    SetFields();
                }//protected FactorsT(FactorsT source, bool beginInit, bool excludeExpressions)

                /// <summary>
                /// Only forwards to the base.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// The keys must match the nine names used in the naming constructor.
                /// </summary>
                private void SetFields()
                {
                    enabled = (BoolVar)Members["Enabled"];
                    unit = (TypeFactorGroupUnitT)Members["Unit"];
                    exponentPosition = (TypeFactorGroupExponentT)Members["ExponentPosition"];
                    exponentVelocity = (TypeFactorGroupExponentT)Members["ExponentVelocity"];
                    exponentAcceleration = (TypeFactorGroupExponentT)Members["ExponentAcceleration"];
                    gear = (TypeFactorGroupGearT)Members["Gear"];
                    position = (TypeFactorExponentT)Members["Position"];
                    velocity = (TypeFactorExponentT)Members["Velocity"];
                    acceleration = (TypeFactorExponentT)Members["Acceleration"];
                }//private void SetFields()

                /// <summary>
                /// Returns the factor switch.
                /// </summary>
                BoolVar InterfaceT.IFactorsT.Enabled
                {
                    get { return enabled; }
                }

                /// <summary>
                /// Returns the unit child.
                /// </summary>
                TypeFactorGroupUnitT InterfaceT.IFactorsT.Unit
                {
                    get { return unit; }
                }

                /// <summary>
                /// Returns the exponent for position.
                /// </summary>
                TypeFactorGroupExponentT InterfaceT.IFactorsT.ExponentPosition
                {
                    get { return exponentPosition; }
                }

                /// <summary>
                /// Returns the exponent for velocity.
                /// </summary>
                TypeFactorGroupExponentT InterfaceT.IFactorsT.ExponentVelocity
                {
                    get { return exponentVelocity; }
                }

                /// <summary>
                /// Returns the exponent for acceleration.
                /// </summary>
                TypeFactorGroupExponentT InterfaceT.IFactorsT.ExponentAcceleration
                {
                    get { return exponentAcceleration; }
                }

                /// <summary>
                /// The concrete gear field is exposed through its interface type.
                /// </summary>
                ITypeFactorGroupGearT InterfaceT.IFactorsT.Gear
                {
                    get { return gear; }
                }

                /// <summary>
                /// Position, velocity and acceleration factors are all returned as
                /// ITypeFactorExponentT.
                /// </summary>
                ITypeFactorExponentT InterfaceT.IFactorsT.Position
                {
                    get { return position; }
                }

                /// <summary>
                /// Returns the velocity factor through the shared interface type.
                /// </summary>
                ITypeFactorExponentT InterfaceT.IFactorsT.Velocity
                {
                    get { return velocity; }
                }

                /// <summary>
                /// Returns the acceleration factor through the shared interface type.
                /// </summary>
                ITypeFactorExponentT InterfaceT.IFactorsT.Acceleration
                {
                    get { return acceleration; }
                }

                /// <summary>
                /// Returns this so an IFactorsT holder can reach the concrete FactorsT.
                /// </summary>
                FactorsT InterfaceT.IFactorsT.GetVar()
                {
                    return this;
                }
            }
        }
    }
    #endregion
    }
}
