/*
 * Builds a fixed tree of named limit variables for one application of a drive, nested inside the
 * type limits of CMAXVarsT. The name-based constructor asks the shared VariantFactory for each
 * child, adds the children to the node's Members collection under string names, and only then sets
 * Fixed. The copy constructors let the base class fill Members from the source, and SetFields then
 * looks each child up by the same string name so that the typed fields point at the objects now
 * held in Members. Callers reach the children only through the explicit IApplicationT and nested
 * interface properties, which return these cached fields.
 */
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT, IDrivesVarsT, IPlugInVars
    {
        public partial class TypeLimitsT : GenBaseComplexVar, ITypeLimitsT
        {
            public partial class ApplicationT : GenBaseComplexVar, IApplicationT
            {
                #region << IApplicationT Members >>
                /// <summary>
                /// Each of these 27 fields caches a reference to one child held in Members, so that
                /// the interface getters below return it directly instead of looking it up by name
                /// and casting on every call.
                /// </summary>
                private PositionT position;          
                private OffsetAxisZeroPointT offsetAxisZeroPoint;
                private StrokeLimitT strokeLimit;    
                private LengthT length;              
                private DiameterT diameter;          
                private PistonRodDiameterT pistonRodDiameter;
                private VelocityT velocity;          
                private VelocityJogCrawlingT velocityJogCrawling;
                private VelocityJogMaxT velocityJogMax;
                private VelocityHomingT velocityHoming;
                private VelocityMaxPermittedT velocityMaxPermitted;
                private AccelerationT acceleration;   
                private TolerancePositionT tolerancePosition;
                private VelocityForceT velocityForce; 
                private MassT mass;                   
                private MassWithoutWorkPieceT massWithoutWorkPiece;
                private PressureT pressure;         
                private FittingPositionT fittingPosition;
                private AmplificationPositionT amplificationPosition;
                private AmplificationForceT amplificationForce;
                private TimeT time;                      
                private SlowMovingTimeT slowMovingTime;  
                private AttentionTimeT attentionTime;    
                private TimeOutT timeOut;                
                private ForceT force;                  
                private ForceToleranceT forceTolerance;
                private ForceRampT forceRamp;            

                #region Constructors


                /// <summary>
                /// Creates the full set of 27 child variables, passing the same varFactory to every
                /// child so that all of them are built through one factory.
                /// </summary>
                public ApplicationT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                    : base(name)
                {
                    // Set on this node before any child is added; every nested limit class below
                    // follows the same order of DefaultSaveData first, then the Add calls, then
                    // Fixed.
                    DefaultSaveData = true;

                    // Each line assigns the field and passes the same object to Add, so the field
                    // and the entry in Members refer to one instance. The string given here is the
                    // key SetFields later uses to find the child again, so the two spellings must
                    // stay identical.
                    Add(this.position = new PositionT("Position", varFactory));
                    Add(this.offsetAxisZeroPoint = new OffsetAxisZeroPointT("OffsetAxisZeroPoint", varFactory));
                    Add(this.strokeLimit = new StrokeLimitT("StrokeLimit", varFactory));
                    Add(this.length = new LengthT("Length", varFactory));
                    Add(this.diameter = new DiameterT("Diameter", varFactory));
                    Add(this.pistonRodDiameter = new PistonRodDiameterT("PistonRodDiameter", varFactory));
                    Add(this.velocity = new VelocityT("Velocity", varFactory));
                    Add(this.velocityJogCrawling = new VelocityJogCrawlingT("VelocityJogCrawling", varFactory));
                    Add(this.velocityJogMax = new VelocityJogMaxT("VelocityJogMax", varFactory));
                    Add(this.velocityHoming = new VelocityHomingT("VelocityHoming", varFactory));
                    Add(this.velocityMaxPermitted = new VelocityMaxPermittedT("VelocityMaxPermitted", varFactory));
                    Add(this.acceleration = new AccelerationT("Acceleration", varFactory));
                    Add(this.tolerancePosition = new TolerancePositionT("TolerancePosition", varFactory));
                    Add(this.velocityForce = new VelocityForceT("VelocityForce", varFactory));
                    Add(this.mass = new MassT("Mass", varFactory));
                    Add(this.massWithoutWorkPiece = new MassWithoutWorkPieceT("MassWithoutWorkPiece", varFactory));
                    Add(this.pressure = new PressureT("Pressure", varFactory));
                    Add(this.fittingPosition = new FittingPositionT("FittingPosition", varFactory));
                    Add(this.amplificationPosition = new AmplificationPositionT("AmplificationPosition", varFactory));
                    Add(this.amplificationForce = new AmplificationForceT("AmplificationForce", varFactory));
                    Add(this.time = new TimeT("Time", varFactory));
                    Add(this.slowMovingTime = new SlowMovingTimeT("SlowMovingTime", varFactory));
                    Add(this.attentionTime = new AttentionTimeT("AttentionTime", varFactory));
                    Add(this.timeOut = new TimeOutT("TimeOut", varFactory));
                    Add(this.force = new ForceT("Force", varFactory));
                    Add(this.forceTolerance = new ForceToleranceT("ForceTolerance", varFactory));
                    Add(this.forceRamp = new ForceRampT("ForceRamp", varFactory));
                    // Set only after the 27th Add, so the member set is complete by the time the
                    // node is flagged as fixed.
                    Fixed = true;
                }
                
                #endregion
                #region copy constructors


                /// <summary>
                /// Copies through the base constructor, which fills Members from the source. The
                /// fields of this class start out null, so without the SetFields call every
                /// interface getter on the copy would return null.
                /// </summary>
                public ApplicationT(ApplicationT source)
                    : base(source)
                {
                    SetFields();
                }
                /// <summary>
                /// Passes beginInit and excludeExpressions to the base constructor unchanged and
                /// then rebinds the fields in the same way as the public copy constructor. Being
                /// protected, it can only be called from this class or from derived classes.
                /// </summary>
                protected ApplicationT(ApplicationT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// Rebinds every cached field by looking up the name used in the first constructor
                /// and casting to the concrete child type. For example, Members["StrokeLimit"] must
                /// hold a StrokeLimitT. If it holds any other type, the cast throws
                /// InvalidCastException and the copy is never completed.
                /// </summary>
                private void SetFields()
                {
                    // Each lookup key has to match the name given to Add in the name-based
                    // constructor. Renaming a child in only one of the two places makes the copy
                    // look up a different key than the one the original stored.
                    this.position = (PositionT)Members["Position"];
                    this.offsetAxisZeroPoint = (OffsetAxisZeroPointT)Members["OffsetAxisZeroPoint"];
                    this.strokeLimit = (StrokeLimitT)Members["StrokeLimit"];
                    this.length = (LengthT)Members["Length"];
                    this.diameter = (DiameterT)Members["Diameter"];
                    this.pistonRodDiameter = (PistonRodDiameterT)Members["PistonRodDiameter"];
                    this.velocity = (VelocityT)Members["Velocity"];
                    this.velocityJogCrawling = (VelocityJogCrawlingT)Members["VelocityJogCrawling"];
                    this.velocityJogMax = (VelocityJogMaxT)Members["VelocityJogMax"];
                    this.velocityHoming = (VelocityHomingT)Members["VelocityHoming"];
                    this.velocityMaxPermitted = (VelocityMaxPermittedT)Members["VelocityMaxPermitted"];
                    this.acceleration = (AccelerationT)Members["Acceleration"];
                    this.tolerancePosition = (TolerancePositionT)Members["TolerancePosition"];
                    this.velocityForce = (VelocityForceT)Members["VelocityForce"];
                    this.mass = (MassT)Members["Mass"];
                    this.massWithoutWorkPiece = (MassWithoutWorkPieceT)Members["MassWithoutWorkPiece"];
                    this.pressure = (PressureT)Members["Pressure"];
                    this.fittingPosition = (FittingPositionT)Members["FittingPosition"];
                    this.amplificationPosition = (AmplificationPositionT)Members["AmplificationPosition"];
                    this.amplificationForce = (AmplificationForceT)Members["AmplificationForce"];
                    this.time = (TimeT)Members["Time"];
                    this.slowMovingTime = (SlowMovingTimeT)Members["SlowMovingTime"];
                    this.attentionTime = (AttentionTimeT)Members["AttentionTime"];
                    this.timeOut = (TimeOutT)Members["TimeOut"];
                    this.force = (ForceT)Members["Force"];
                    this.forceTolerance = (ForceToleranceT)Members["ForceTolerance"];
                    this.forceRamp = (ForceRampT)Members["ForceRamp"];
                }
                #endregion


                /// <summary>
                /// These properties are explicit interface implementations, so they can only be
                /// reached through an IApplicationT reference and not through an ApplicationT
                /// variable. Each one returns the cached field without checking for null.
                /// </summary>
                IPositionT IApplicationT.Position
                {
                    get { return this.position; }
                }
                IOffsetAxisZeroPointT IApplicationT.OffsetAxisZeroPoint
                {
                    get { return this.offsetAxisZeroPoint; }
                }
                IStrokeLimitT IApplicationT.StrokeLimit
                {
                    get { return this.strokeLimit; }
                }
                ILengthT IApplicationT.Length
                {
                    get { return this.length; }
                }
                IDiameterT IApplicationT.Diameter
                {
                    get { return this.diameter; }
                }
                IPistonRodDiameterT IApplicationT.PistonRodDiameter
                {
                    get { return this.pistonRodDiameter; }
                }
                IVelocityT IApplicationT.Velocity
                {
                    get { return this.velocity; }
                }
                IVelocityJogCrawlingT IApplicationT.VelocityJogCrawling
                {
                    get { return this.velocityJogCrawling; }
                }
                IVelocityJogMaxT IApplicationT.VelocityJogMax
                {
                    get { return this.velocityJogMax; }
                }
                IVelocityHomingT IApplicationT.VelocityHoming
                {
                    get { return this.velocityHoming; }
                }
                IVelocityMaxPermittedT IApplicationT.VelocityMaxPermitted
                {
                    get { return this.velocityMaxPermitted; }
                }
                IAccelerationT IApplicationT.Acceleration
                {
                    get { return this.acceleration; }
                }
                ITolerancePositionT IApplicationT.TolerancePosition
                {
                    get { return this.tolerancePosition; }
                }
                IVelocityForceT IApplicationT.VelocityForce
                {
                    get { return this.velocityForce; }
                }
                IMassT IApplicationT.Mass
                {
                    get { return this.mass; }
                }
                IMassWithoutWorkPieceT IApplicationT.MassWithoutWorkPiece
                {
                    get { return this.massWithoutWorkPiece; }
                }
                IPressureT IApplicationT.Pressure
                {
                    get { return this.pressure; }
                }
                IFittingPositionT IApplicationT.FittingPosition
                {
                    get { return this.fittingPosition; }
                }
                IAmplificationPositionT IApplicationT.AmplificationPosition
                {
                    get { return this.amplificationPosition; }
                }
                IAmplificationForceT IApplicationT.AmplificationForce
                {
                    get { return this.amplificationForce; }
                }
                ITimeT IApplicationT.Time
                {
                    get { return this.time; }
                }
                ISlowMovingTimeT IApplicationT.SlowMovingTime
                {
                    get { return this.slowMovingTime; }
                }
                IAttentionTimeT IApplicationT.AttentionTime
                {
                    get { return this.attentionTime; }
                }
                ITimeOutT IApplicationT.TimeOut
                {
                    get { return this.timeOut; }
                }
                IForceT IApplicationT.Force
                {
                    get { return this.force; }
                }
                IForceToleranceT IApplicationT.ForceTolerance
                {
                    get { return this.forceTolerance; }
                }
                IForceRampT IApplicationT.ForceRamp
                {
                    get { return this.forceRamp; }
                }
                
                /// <summary>
                /// Gives interface callers the concrete ApplicationT behind the IApplicationT
                /// reference by returning this object itself, not a copy.
                /// </summary>
                ApplicationT IApplicationT.GetVar()
                {
                    return this;
                }

                #endregion

                #region local variable classes  
                /// <summary>
                /// Holds a pair of limits, Minimum and Maximum, both of type
                /// TypeVelocityUnlimitedT. It is built the same way as ApplicationT: named
                /// construction through the factory, then copy constructors that rebind fields from
                /// Members.
                /// </summary>
                public class VelocityT : GenBaseComplexVar, IVelocityT
                {
                    #region << IVelocityT Members >>
                    /// <summary>
                    /// These two fields cache the two children added in the constructor. They are
                    /// only assigned by that constructor or by SetFields.
                    /// </summary>
                    private TypeVelocityUnlimitedT minimum;
                    private TypeVelocityUnlimitedT maximum;

                    /// <summary>
                    /// Creates the Minimum and Maximum children through the given factory. The name
                    /// argument becomes this node's own name, which for the instance made by
                    /// ApplicationT is "Velocity".
                    /// </summary>
                    public VelocityT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        TypeVelocityUnlimitedT e;
                        // The same object is assigned to the field and to the local e before it is
                        // added. Only the field and the entry in Members are read afterwards in
                        // this class.
                        Add(this.minimum = e = new TypeVelocityUnlimitedT("Minimum", varFactory));
                        Add(this.maximum = e = new TypeVelocityUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }
                    /// <summary>
                    /// The base constructor fills Members from the source, and SetFields then
                    /// points minimum and maximum at the entries found under "Minimum" and
                    /// "Maximum".
                    /// </summary>
                    public VelocityT(VelocityT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Forwards both flags to the base class unchanged, then rebinds the two fields
                    /// the same way as the public copy constructor.
                    /// </summary>
                    protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Both lookups cast to TypeVelocityUnlimitedT, so a Members entry of another
                    /// type under either name makes the copy constructor throw.
                    /// </summary>
                    private void SetFields()
                    {
                        this.minimum = (TypeVelocityUnlimitedT)Members["Minimum"];
                        this.maximum = (TypeVelocityUnlimitedT)Members["Maximum"];
                    }


                    /// <summary>
                    /// Exposes the cached child only through IVelocityT. The value is whatever
                    /// object SetFields or the constructor last stored in the field.
                    /// </summary>
                    TypeVelocityUnlimitedT IVelocityT.Minimum
                    {
                        get { return this.minimum; }
                    }
                    TypeVelocityUnlimitedT IVelocityT.Maximum
                    {
                        get { return this.maximum; }
                    }
                    
                    /// <summary>
                    /// Returns this node itself, letting interface callers get back to the concrete
                    /// VelocityT.
                    /// </summary>
                    VelocityT IVelocityT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                }

                /// <summary>
                /// Same Minimum and Maximum layout as VelocityT, but both children are
                /// TypeMassUnlimitedT. ApplicationT creates it under the name "Mass".
                /// </summary>
                public class MassT : GenBaseComplexVar, IMassT
                {
                    #region << IMassT Members >>
                    private TypeMassUnlimitedT minimum;
                    private TypeMassUnlimitedT maximum;

                    /// <summary>
                    /// Creates the two children through the factory in the order Minimum then
                    /// Maximum, and only after both are added sets Fixed.
                    /// </summary>
                    public MassT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        TypeMassUnlimitedT e;
                        Add(this.minimum = e = new TypeMassUnlimitedT("Minimum", varFactory));
                        Add(this.maximum = e = new TypeMassUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }
                    /// <summary>
                    /// Relies on the base copy to put children named "Minimum" and "Maximum" into
                    /// Members. SetFields then reads them back with a cast to TypeMassUnlimitedT.
                    /// </summary>
                    public MassT(MassT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected MassT(MassT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// The keys and the cast type here must match those used in the name-based
                    /// constructor above, or the copy fails at the cast.
                    /// </summary>
                    private void SetFields()
                    {
                        this.minimum = (TypeMassUnlimitedT)Members["Minimum"];
                        this.maximum = (TypeMassUnlimitedT)Members["Maximum"];
                    }


                    TypeMassUnlimitedT IMassT.Minimum
                    {
                        get { return this.minimum; }
                    }
                    TypeMassUnlimitedT IMassT.Maximum
                    {
                        get { return this.maximum; }
                    }
                    
                    MassT IMassT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                }

                /// <summary>
                /// A Minimum and Maximum pair of TypePressureUnlimitedT children, created by
                /// ApplicationT under the name "Pressure" and built and copied by the same steps as
                /// VelocityT.
                /// </summary>
                public class PressureT : GenBaseComplexVar, IPressureT
                {
                    #region << IPressureT Members >>
                    private TypePressureUnlimitedT minimum;
                    private TypePressureUnlimitedT maximum;

                    /// <summary>
                    /// Sets DefaultSaveData, adds the two pressure children built by varFactory,
                    /// then marks the node Fixed.
                    /// </summary>
                    public PressureT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        TypePressureUnlimitedT e;
                        Add(this.minimum = e = new TypePressureUnlimitedT("Minimum", varFactory));
                        Add(this.maximum = e = new TypePressureUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }
                    public PressureT(PressureT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected PressureT(PressureT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Rebinds both fields after a copy. If this step is left out, the IPressureT
                    /// getters return null on copied instances.
                    /// </summary>
                    private void SetFields()
                    {
                        this.minimum = (TypePressureUnlimitedT)Members["Minimum"];
                        this.maximum = (TypePressureUnlimitedT)Members["Maximum"];
                    }


                    TypePressureUnlimitedT IPressureT.Minimum
                    {
                        get { return this.minimum; }
                    }
                    TypePressureUnlimitedT IPressureT.Maximum
                    {
                        get { return this.maximum; }
                    }
                    
                    PressureT IPressureT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                }

                /// <summary>
                /// A Minimum and Maximum pair of TypeLengthUnlimitedT children, created by
                /// ApplicationT under the name "Length".
                /// </summary>
                public class LengthT : GenBaseComplexVar, ILengthT
                {
                    #region << ILengthT Members >>
                    private TypeLengthUnlimitedT minimum;
                    private TypeLengthUnlimitedT maximum;

                    /// <summary>
                    /// Builds the two length children through the factory and adds them before
                    /// Fixed is set, in the same order as the other pair classes.
                    /// </summary>
                    public LengthT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        TypeLengthUnlimitedT e;
                        Add(this.minimum = e = new TypeLengthUnlimitedT("Minimum", varFactory));
                        Add(this.maximum = e = new TypeLengthUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }
                    public LengthT(LengthT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected LengthT(LengthT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Looks both children up under the names given in the constructor and casts
                    /// them to TypeLengthUnlimitedT, so renaming a child in only one place breaks
                    /// copying.
                    /// </summary>
                    private void SetFields()
                    {
                        this.minimum = (TypeLengthUnlimitedT)Members["Minimum"];
                        this.maximum = (TypeLengthUnlimitedT)Members["Maximum"];
                    }


                    TypeLengthUnlimitedT ILengthT.Minimum
                    {
                        get { return this.minimum; }
                    }
                    TypeLengthUnlimitedT ILengthT.Maximum
                    {
                        get { return this.maximum; }
                    }
                    
                    LengthT ILengthT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                }

                /// <summary>
                /// Shares its child type, TypeVelocityUnlimitedT, with VelocityT, but it is a
                /// distinct class, registered by ApplicationT under its own name
                /// "VelocityMaxPermitted" and implementing its own interface.
                /// </summary>
                public class VelocityMaxPermittedT : GenBaseComplexVar, IVelocityMaxPermittedT
                {
                    #region << IVelocityMaxPermittedT Members >>
                    private TypeVelocityUnlimitedT minimum;
                    private TypeVelocityUnlimitedT maximum;

                    /// <summary>
                    /// Follows the same steps as VelocityT: DefaultSaveData, then Minimum and
                    /// Maximum from the factory, then Fixed.
                    /// </summary>
                    public VelocityMaxPermittedT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        TypeVelocityUnlimitedT e;
                        Add(this.minimum = e = new TypeVelocityUnlimitedT("Minimum", varFactory));
                        Add(this.maximum = e = new TypeVelocityUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }
                    public VelocityMaxPermittedT(VelocityMaxPermittedT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected VelocityMaxPermittedT(VelocityMaxPermittedT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// After a copy, points the two fields at the Members entries named "Minimum"
                    /// and "Maximum", casting each to TypeVelocityUnlimitedT.
                    /// </summary>
                    private void SetFields()
                    {
                        this.minimum = (TypeVelocityUnlimitedT)Members["Minimum"];
                        this.maximum = (TypeVelocityUnlimitedT)Members["Maximum"];
                    }


                    TypeVelocityUnlimitedT IVelocityMaxPermittedT.Minimum
                    {
                        get { return this.minimum; }
                    }
                    TypeVelocityUnlimitedT IVelocityMaxPermittedT.Maximum
                    {
                        get { return this.maximum; }
                    }
                    
                    VelocityMaxPermittedT IVelocityMaxPermittedT.GetVar()
                    {
                        return this;
                    }

                    #endregion

                }

                public partial class StrokeLimitT : GenBaseComplexVar, IStrokeLimitT
                {
                    #region << IStrokeLimitT Members >>
                    /// <summary>
                    /// The stroke limit bounds are TypePositionUnlimitedT values, unlike the
                    /// velocity, mass, pressure and length pairs above, which each use their own
                    /// unlimited type.
                    /// </summary>
                    private TypePositionUnlimitedT minimum;
                    private TypePositionUnlimitedT maximum;

                    /// <summary>
                    /// Creates the Minimum and Maximum position children through the factory, then
                    /// sets Fixed. ApplicationT registers this node under the name "StrokeLimit".
                    /// </summary>
                    public StrokeLimitT(string name, Zallevia.EditorSDK.Data.VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        TypePositionUnlimitedT e;
                        Add(this.minimum = e = new TypePositionUnlimitedT("Minimum", varFactory));
                        Add(this.maximum = e = new TypePositionUnlimitedT("Maximum", varFactory));
                        Fixed = true;
                    }
                    /// <summary>
                    /// Copies through the base class and then calls SetFields to rebind minimum and
                    /// maximum from Members, as the other pair classes do.
                    /// </summary>
                    public StrokeLimitT(StrokeLimitT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// Passes beginInit and excludeExpressions to the base copy unchanged before
                    /// rebinding the fields.
                    /// </summary>
                    protected StrokeLimitT(StrokeLimitT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    #endregion

                }

                #endregion
            }
        }
    }
}
