using Zallevia.EditorSDK.Data;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    /// <summary>
    /// Container for variables
    /// </summary>
    
    /// <summary>
    ///     <para>
    ///         Container for all global used variables.
    ///     </para>
    /// </summary>
    public partial class CMAXVarsT: Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMAXVarsT
    {

        /// <summary>
        ///		<para>
        ///			'Container for attribute 'TypeOfMeasurement'
        ///		</para>
        /// </summary>
        public partial class TypeSystemOfMeasurementT: GenBaseComplexVar, ITypeSystemOfMeasurementT
        {
            /// <summary>
            /// Container for acceleration
            /// </summary>
            public partial class AccelerationT: GenBaseComplexVar, TypeSystemOfMeasurementT.IAccelerationT
            {
                /// <summary>
                /// Container for configuration
                /// </summary>
                public class ConfigurationT: GenBaseComplexVar, TypeSystemOfMeasurementT.AccelerationT.IConfigurationT
                {
                    private TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
                    private TypeSystemOfMeasurementUnitAccelerationT unit;

                    /// <summary>
                    /// Constructor for a container
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Variable factory to create variable objects</param>
                    public ConfigurationT(string name, VariantFactory varFactory): base(name)
                    {
                        // Marks this container as saved with the project by default.
                        DefaultSaveData = true;

                        //add primitive (leaf) variables
                        Add(decimalPlaces = new TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
                        Add(unit = new TypeSystemOfMeasurementUnitAccelerationT("Unit", varFactory));
                        // Fixed is set only after every member has been added. New members belong
                        // above this line, and each needs a matching lookup in SetFields.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy-Constructor used for Polymorphy
                    /// </summary>
                    /// <param name="source">Source used for polymorphy</param>
                    public ConfigurationT(ConfigurationT source): base(source)
                    {
                        // The base copy constructor fills Members first, so SetFields must run
                        // after it.
                        SetFields();
                    }

                    /// <summary>
                    /// Real Copy-Constructor
                    /// </summary>
                    /// <param name="source">Source used for copying</param>
                    /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                    /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                    {
                        // The same field rebinding is needed whichever copy path the base takes.
                        SetFields();
                    }

                   
                    /// <summary>
                    /// Called by both copy constructors because the base copy builds new member
                    /// objects, so the cached fields must be looked up again by name. The keys must
                    /// match the names passed to Add in the name constructor, or the lookup and
                    /// cast fail.
                    /// </summary>
                    private void SetFields()
                    {
                        // The cast requires the copied member under this name to keep the type it
                        // was created with. Renaming or retyping a member in the constructor means
                        // changing it here as well.
                        decimalPlaces = (TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
                        unit = (TypeSystemOfMeasurementUnitAccelerationT)Members["Unit"];
                    }

                   /// <summary>
                   /// These getters are explicit interface members, so callers reach them only
                   /// through IConfigurationT.
                   /// </summary>
                   TypeSystemOfMeasurementDecimalPlacesT TypeSystemOfMeasurementT.AccelerationT.IConfigurationT.DecimalPlaces
                   {
                        get { return decimalPlaces; }
                    }
                   TypeSystemOfMeasurementUnitAccelerationT TypeSystemOfMeasurementT.AccelerationT.IConfigurationT.Unit
                   {
                        get { return unit; }
                    }

                    /// <summary>
                    /// Returns this same object, giving interface callers the concrete type without
                    /// a cast.
                    /// </summary>
                    ConfigurationT TypeSystemOfMeasurementT.AccelerationT.IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Interface for configuration
                /// </summary>
                public interface IConfigurationT
                {
                    TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
                    TypeSystemOfMeasurementUnitAccelerationT Unit { get; }
                    /// <summary>
                    /// GetVar lets an interface holder reach the concrete configuration object.
                    /// </summary>
                    ConfigurationT GetVar();
                }

                /// <summary>
                /// Constructor for a container
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Variable factory to create variable objects</param>                
                public AccelerationT(string name, VariantFactory varFactory) : base(name)
                {
                    // Marks this container as saved with the project by default.
                    DefaultSaveData = true;

                    //add primitive (leaf) variables
                    Add(index = new TypeSystemOfMeasurementAccelerationT("Index", varFactory));
                    // OldIndex has the same type as Index, so it can hold any value Index can.
                    Add(oldIndex = new TypeSystemOfMeasurementAccelerationT("OldIndex", varFactory));
                    // Factor is created through the same factory as the other leaves, with the
                    // shared factor type.
                    Add(factor = new TypeSystemOfMeasurementFactorT("Factor", varFactory));
                    // The nested configuration is itself a fixed container holding DecimalPlaces
                    // and Unit.
                    Add(configuration = new TypeSystemOfMeasurementT.AccelerationT.ConfigurationT("Configuration", varFactory));
                    // All four members are added before Fixed is set. Keep any new Add above it
                    // and give it a matching lookup in SetFields.
                    Fixed = true;
                }

                /// <summary>
                /// Copy-Constructor used for Polymorphy
                /// </summary>
                /// <param name="source">Source used for polymorphy</param>
                public AccelerationT(AccelerationT source): base(source)
                {
                    // The base copy constructor fills Members first, so SetFields must run after
                    // it.
                    SetFields();
                }

                /// <summary>
                /// Real Copy-Constructor
                /// </summary>
                /// <param name="source">Source used for copying</param>
                /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                protected AccelerationT(AccelerationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                {
                    // The same field rebinding is needed whichever copy path the base takes.
                    SetFields();
                }

                /// <summary>
                /// Rebinds the cached fields to the members of this copy. Without it, the fields
                /// would stay unset after a copy and the interface getters would return nothing
                /// useful.
                /// </summary>
                private void SetFields()
                {
                    // Index and OldIndex share one type, so each cast only checks the type, not
                    // which of the two entries was found. A swapped key would not be caught.
                    index = (TypeSystemOfMeasurementAccelerationT)Members["Index"];
                    oldIndex = (TypeSystemOfMeasurementAccelerationT)Members["OldIndex"];
                    factor = (TypeSystemOfMeasurementFactorT)Members["Factor"];
                    configuration = (TypeSystemOfMeasurementT.AccelerationT.ConfigurationT)Members["Configuration"];
                }

                TypeSystemOfMeasurementAccelerationT TypeSystemOfMeasurementT.IAccelerationT.Index
                {
                    get { return index; }
                }
                TypeSystemOfMeasurementAccelerationT TypeSystemOfMeasurementT.IAccelerationT.OldIndex
                {
                    get { return oldIndex; }
                }
                /// <summary>
                /// Returns the factor through its interface type, while the field keeps the
                /// concrete type.
                /// </summary>
                ITypeSystemOfMeasurementFactorT TypeSystemOfMeasurementT.IAccelerationT.Factor
                {
                    get { return factor; }
                }
                TypeSystemOfMeasurementT.AccelerationT.IConfigurationT TypeSystemOfMeasurementT.IAccelerationT.Configuration
                {
                    get { return configuration; }
                }

                /// <summary>
                /// Returns this same object, giving interface callers the concrete type.
                /// </summary>
                AccelerationT TypeSystemOfMeasurementT.IAccelerationT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Container for amplification
            /// </summary>
            public class AmplificationT: GenBaseComplexVar, TypeSystemOfMeasurementT.IAmplificationT
            {
                private TypeSystemOfMeasurementFactorT factor;
                private TypeSystemOfMeasurementT.AmplificationT.ConfigurationT configuration;

                /// <summary>
                /// Container for configuration
                /// </summary>
                public class ConfigurationT: GenBaseComplexVar, TypeSystemOfMeasurementT.AmplificationT.IConfigurationT
                {
                    private TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
                    private IntVar unit;

                    /// <summary>
                    /// Constructor for a container
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Variable factory to create variable objects</param>
                    public ConfigurationT(string name, VariantFactory varFactory): base(name)
                    {
                        DefaultSaveData = true;

                        //add primitive (leaf) variables
                        Add(decimalPlaces = new TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
                        // Unlike the other quantities, the amplification unit is a bare IntVar
                        // built without the variable factory. For that reason it gets its save
                        // flag set directly on the next line.
                        Add(unit = new IntVar("Unit"));
                        // Set on the leaf itself, because this IntVar is not created through the
                        // factory like the other leaves. The container flag is set separately.
                        unit.DefaultSaveData = true;
                        // Both members are added before Fixed is set. Keep any new Add above it.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy-Constructor used for Polymorphy
                    /// </summary>
                    /// <param name="source">Source used for polymorphy</param>
                    public ConfigurationT(ConfigurationT source): base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Real Copy-Constructor
                    /// </summary>
                    /// <param name="source">Source used for copying</param>
                    /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                    /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only hands initialization to the base class. It adds no behaviour of its own
                    /// here.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }
                    /// <summary>
                    /// Unit is cast to IntVar here, because amplification stores its unit as a
                    /// plain integer variable and not as a typed unit variable.
                    /// </summary>
                    private void SetFields()
                    {
                        decimalPlaces = (TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
                        unit = (IntVar)Members["Unit"];
                    }

                    TypeSystemOfMeasurementDecimalPlacesT TypeSystemOfMeasurementT.AmplificationT.IConfigurationT.DecimalPlaces
                    {
                        get { return decimalPlaces; }
                    }
                    IntVar TypeSystemOfMeasurementT.AmplificationT.IConfigurationT.Unit
                    {
                        get { return unit; }
                    }

                    /// <summary>
                    /// Returns this same object, giving interface callers the concrete type.
                    /// </summary>
                    ConfigurationT TypeSystemOfMeasurementT.AmplificationT.IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Interface for configuration
                /// </summary>
                public interface IConfigurationT
                {
                    TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
                    /// <summary>
                    /// Unit is exposed as a plain IntVar here, unlike the typed unit members of the
                    /// other quantities.
                    /// </summary>
                    IntVar Unit { get; }
                    ConfigurationT GetVar();
                }

                /// <summary>
                /// Constructor for a container
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Variable factory to create variable objects</param> 
                public AmplificationT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;

                    //add primitive (leaf) variables
                    Add(factor = new TypeSystemOfMeasurementFactorT("Factor", varFactory));
                    Add(configuration = new TypeSystemOfMeasurementT.AmplificationT.ConfigurationT("Configuration", varFactory));
                    // AmplificationT holds only a factor and a configuration. It has no Index or
                    // OldIndex pair.
                    Fixed = true;
                }

                /// <summary>
                /// Copy-Constructor used for Polymorphy
                /// </summary>
                /// <param name="source">Source used for polymorphy</param>
                public AmplificationT(AmplificationT source): base(source)
                {
                    // The base copy constructor fills Members first, so SetFields must run after
                    // it.
                    SetFields();
                }

                /// <summary>
                /// Real Copy-Constructor
                /// </summary>
                /// <param name="source">Source used for copying</param>
                /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                protected AmplificationT(AmplificationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                {
                    // The same field rebinding is needed whichever copy path the base takes.
                    SetFields();
                }

              
                /// <summary>
                /// Only Factor and Configuration are looked up here, because AmplificationT creates
                /// no Index or OldIndex members.
                /// </summary>
                private void SetFields()
                {
                    factor = (TypeSystemOfMeasurementFactorT)Members["Factor"];
                    configuration = (TypeSystemOfMeasurementT.AmplificationT.ConfigurationT)Members["Configuration"];
                }

                ITypeSystemOfMeasurementFactorT TypeSystemOfMeasurementT.IAmplificationT.Factor
                {
                    get { return factor; }
                }
                TypeSystemOfMeasurementT.AmplificationT.IConfigurationT TypeSystemOfMeasurementT.IAmplificationT.Configuration
                {
                    get { return configuration; }
                }

                /// <summary>
                /// Returns this same object, giving interface callers the concrete type.
                /// </summary>
                AmplificationT TypeSystemOfMeasurementT.IAmplificationT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Container for position
            /// </summary>
            public class PositionT: GenBaseComplexVar, TypeSystemOfMeasurementT.IPositionT
            {
                private TypeSystemOfMeasurementPositionT index;
                private TypeSystemOfMeasurementPositionT oldIndex;
                private TypeSystemOfMeasurementFactorT factor;
                private TypeSystemOfMeasurementT.PositionT.ConfigurationT configuration;

                /// <summary>
                /// Container for configuration
                /// </summary>
                public class ConfigurationT: GenBaseComplexVar, TypeSystemOfMeasurementT.PositionT.IConfigurationT
                {
                    private TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
                    private TypeSystemOfMeasurementUnitPositionT unit;

                    /// <summary>
                    /// Constructor for a container
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Variable factory to create variable objects</param>
                    public ConfigurationT(string name, VariantFactory varFactory): base(name)
                    {
                        DefaultSaveData = true;

                        //add primitive (leaf) variables
                        Add(decimalPlaces = new TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
                        Add(unit = new TypeSystemOfMeasurementUnitPositionT("Unit", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy-Constructor used for Polymorphy
                    /// </summary>
                    /// <param name="source">Source used for polymorphy</param>
                    public ConfigurationT(ConfigurationT source): base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Real Copy-Constructor
                    /// </summary>
                    /// <param name="source">Source used for copying</param>
                    /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                    /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                   

                    /// <summary>
                    /// Reads back the two members created under these names by the name
                    /// constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        decimalPlaces = (TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
                        unit = (TypeSystemOfMeasurementUnitPositionT)Members["Unit"];
                    }

                    TypeSystemOfMeasurementDecimalPlacesT TypeSystemOfMeasurementT.PositionT.IConfigurationT.DecimalPlaces
                    {
                        get { return decimalPlaces; }
                    }
                    TypeSystemOfMeasurementUnitPositionT TypeSystemOfMeasurementT.PositionT.IConfigurationT.Unit
                    {
                        get { return unit; }
                    }

                    ConfigurationT TypeSystemOfMeasurementT.PositionT.IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Interface for configuration
                /// </summary>
                public interface IConfigurationT
                {
                    TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
                    TypeSystemOfMeasurementUnitPositionT Unit { get; }
                    ConfigurationT GetVar();
                }

                /// <summary>
                /// Constructor for a container
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Variable factory to create variable objects</param>                
                public PositionT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;

                    //add primitive (leaf) variables
                    Add(index = new TypeSystemOfMeasurementPositionT("Index", varFactory));
                    // OldIndex has the same type as Index, so it can hold any value Index can.
                    Add(oldIndex = new TypeSystemOfMeasurementPositionT("OldIndex", varFactory));
                    Add(factor = new TypeSystemOfMeasurementFactorT("Factor", varFactory));
                    Add(configuration = new TypeSystemOfMeasurementT.PositionT.ConfigurationT("Configuration", varFactory));
                    // All four members are added before Fixed is set. Keep any new Add above it
                    // and give it a matching lookup in SetFields.
                    Fixed = true;
                }

                /// <summary>
                /// Copy-Constructor used for Polymorphy
                /// </summary>
                /// <param name="source">Source used for polymorphy</param>
                public PositionT(PositionT source): base(source)
                {
                     // The base copy constructor fills Members first, so SetFields must run after
                     // it.
                     SetFields();
                }

                /// <summary>
                /// Real Copy-Constructor
                /// </summary>
                /// <param name="source">Source used for copying</param>
                /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                protected PositionT(PositionT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                {
                    // The same field rebinding is needed whichever copy path the base takes.
                    SetFields();
                }

                
                /// <summary>
                /// Same lookup-by-name rule as the other containers. The four keys here must match
                /// the names added in the PositionT constructor.
                /// </summary>
                private void SetFields()
                {
                    index = (TypeSystemOfMeasurementPositionT)Members["Index"];
                    oldIndex = (TypeSystemOfMeasurementPositionT)Members["OldIndex"];
                    factor = (TypeSystemOfMeasurementFactorT)Members["Factor"];
                    configuration = (TypeSystemOfMeasurementT.PositionT.ConfigurationT)Members["Configuration"];
                }

                TypeSystemOfMeasurementPositionT TypeSystemOfMeasurementT.IPositionT.Index
                {
                    get { return index; }
                }
                TypeSystemOfMeasurementPositionT TypeSystemOfMeasurementT.IPositionT.OldIndex
                {
                    get { return oldIndex; }
                }
                ITypeSystemOfMeasurementFactorT TypeSystemOfMeasurementT.IPositionT.Factor
                {
                    get { return factor; }
                }
                TypeSystemOfMeasurementT.PositionT.IConfigurationT TypeSystemOfMeasurementT.IPositionT.Configuration
                {
                    get { return configuration; }
                }

                /// <summary>
                /// Returns this same object, giving interface callers the concrete type.
                /// </summary>
                PositionT TypeSystemOfMeasurementT.IPositionT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Container for force
            /// </summary>
            public class ForceT: GenBaseComplexVar, TypeSystemOfMeasurementT.IForceT
            {
                private TypeSystemOfMeasurementForceT index;
                private TypeSystemOfMeasurementForceT oldIndex;
                private TypeSystemOfMeasurementFactorT factor;
                private TypeSystemOfMeasurementT.ForceT.ConfigurationT configuration;

                /// <summary>
                /// Container for configuration
                /// </summary>
                public class ConfigurationT: GenBaseComplexVar, TypeSystemOfMeasurementT.ForceT.IConfigurationT
                {
                    private TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
                    private TypeSystemOfMeasurementUnitForceT unit;

                    /// <summary>
                    /// Constructor for a container
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Variable factory to create variable objects</param>
                    public ConfigurationT(string name, VariantFactory varFactory): base(name)
                    {
                        DefaultSaveData = true;

                        //add primitive (leaf) variables
                        Add(decimalPlaces = new TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
                        Add(unit = new TypeSystemOfMeasurementUnitForceT("Unit", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy-Constructor used for Polymorphy
                    /// </summary>
                    /// <param name="source">Source used for polymorphy</param>
                    public ConfigurationT(ConfigurationT source): base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Real Copy-Constructor
                    /// </summary>
                    /// <param name="source">Source used for copying</param>
                    /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                    /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                           

                    /// <summary>
                    /// Reads back the two members created under these names by the name
                    /// constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        decimalPlaces = (TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
                        unit = (TypeSystemOfMeasurementUnitForceT)Members["Unit"];
                    }

                    TypeSystemOfMeasurementDecimalPlacesT TypeSystemOfMeasurementT.ForceT.IConfigurationT.DecimalPlaces
                    {
                        get { return decimalPlaces; }
                    }
                    TypeSystemOfMeasurementUnitForceT TypeSystemOfMeasurementT.ForceT.IConfigurationT.Unit
                    {
                        get { return unit; }
                    }

                    ConfigurationT TypeSystemOfMeasurementT.ForceT.IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Interface for configuration
                /// </summary>
                public interface IConfigurationT
                {
                    TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
                    TypeSystemOfMeasurementUnitForceT Unit { get; }
                    ConfigurationT GetVar();
                }

                /// <summary>
                /// Constructor for a container
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Variable factory to create variable objects</param>                
                public ForceT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;

                    //add primitive (leaf) variables
                    Add(index = new TypeSystemOfMeasurementForceT("Index", varFactory));
                    // OldIndex has the same type as Index, so it can hold any value Index can.
                    Add(oldIndex = new TypeSystemOfMeasurementForceT("OldIndex", varFactory));
                    Add(factor = new TypeSystemOfMeasurementFactorT("Factor", varFactory));
                    Add(configuration = new TypeSystemOfMeasurementT.ForceT.ConfigurationT("Configuration", varFactory));
                    // All four members are added before Fixed is set. Keep any new Add above it
                    // and give it a matching lookup in SetFields.
                    Fixed = true;
                }

                /// <summary>
                /// Copy-Constructor used for Polymorphy
                /// </summary>
                /// <param name="source">Source used for polymorphy</param>
                public ForceT(ForceT source): base(source)
                {
                    // The base copy constructor fills Members first, so SetFields must run after
                    // it.
                    SetFields();
                }

                /// <summary>
                /// Real Copy-Constructor
                /// </summary>
                /// <param name="source">Source used for copying</param>
                /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                protected ForceT(ForceT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                {
                    // The same field rebinding is needed whichever copy path the base takes.
                    SetFields();
                }

                
                /// <summary>
                /// Same lookup-by-name rule as the other containers. The four keys here must match
                /// the names added in the ForceT constructor.
                /// </summary>
                private void SetFields()
                {
                    index = (TypeSystemOfMeasurementForceT)Members["Index"];
                    oldIndex = (TypeSystemOfMeasurementForceT)Members["OldIndex"];
                    factor = (TypeSystemOfMeasurementFactorT)Members["Factor"];
                    configuration = (TypeSystemOfMeasurementT.ForceT.ConfigurationT)Members["Configuration"];
                }

                TypeSystemOfMeasurementForceT TypeSystemOfMeasurementT.IForceT.Index
                {
                    get { return index; }
                }
                TypeSystemOfMeasurementForceT TypeSystemOfMeasurementT.IForceT.OldIndex
                {
                    get { return oldIndex; }
                }
                ITypeSystemOfMeasurementFactorT TypeSystemOfMeasurementT.IForceT.Factor
                {
                    get { return factor; }
                }
                TypeSystemOfMeasurementT.ForceT.IConfigurationT TypeSystemOfMeasurementT.IForceT.Configuration
                {
                    get { return configuration; }
                }

                /// <summary>
                /// Returns this same object, giving interface callers the concrete type.
                /// </summary>
                ForceT TypeSystemOfMeasurementT.IForceT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Container for velocity
            /// </summary>
            public class VelocityT: GenBaseComplexVar, TypeSystemOfMeasurementT.IVelocityT
            {
                private TypeSystemOfMeasurementVelocityT index;
                private TypeSystemOfMeasurementVelocityT oldIndex;
                private TypeSystemOfMeasurementFactorT factor;
                private TypeSystemOfMeasurementT.VelocityT.ConfigurationT configuration;

                /// <summary>
                /// Container for configuration
                /// </summary>
                public class ConfigurationT: GenBaseComplexVar, TypeSystemOfMeasurementT.VelocityT.IConfigurationT
                {
                    private TypeSystemOfMeasurementDecimalPlacesT decimalPlaces;
                    private TypeSystemOfMeasurementUnitVelocityT unit;

                    /// <summary>
                    /// Constructor for a container
                    /// </summary>
                    /// <param name="name">Name of the variable</param>
                    /// <param name="varFactory">Variable factory to create variable objects</param>
                    public ConfigurationT(string name, VariantFactory varFactory): base(name)
                    {
                        DefaultSaveData = true;

                        //add primitive (leaf) variables
                        Add(decimalPlaces = new TypeSystemOfMeasurementDecimalPlacesT("DecimalPlaces", varFactory));
                        Add(unit = new TypeSystemOfMeasurementUnitVelocityT("Unit", varFactory));
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy-Constructor used for Polymorphy
                    /// </summary>
                    /// <param name="source">Source used for polymorphy</param>
                    public ConfigurationT(ConfigurationT source): base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Real Copy-Constructor
                    /// </summary>
                    /// <param name="source">Source used for copying</param>
                    /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                    /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                    protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    
                    /// <summary>
                    /// Reads back the two members created under these names by the name
                    /// constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        decimalPlaces = (TypeSystemOfMeasurementDecimalPlacesT)Members["DecimalPlaces"];
                        unit = (TypeSystemOfMeasurementUnitVelocityT)Members["Unit"];
                    }

                    TypeSystemOfMeasurementDecimalPlacesT TypeSystemOfMeasurementT.VelocityT.IConfigurationT.DecimalPlaces
                    {
                        get { return decimalPlaces; }
                    }
                    TypeSystemOfMeasurementUnitVelocityT TypeSystemOfMeasurementT.VelocityT.IConfigurationT.Unit
                    {
                        get { return unit; }
                    }

                    ConfigurationT TypeSystemOfMeasurementT.VelocityT.IConfigurationT.GetVar()
                    {
                        return this;
                    }
                }

                /// <summary>
                /// Interface for configuration
                /// </summary>
                public interface IConfigurationT
                {
                    TypeSystemOfMeasurementDecimalPlacesT DecimalPlaces { get; }
                    TypeSystemOfMeasurementUnitVelocityT Unit { get; }
                    ConfigurationT GetVar();
                }

                /// <summary>
                /// Constructor for a container
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Variable factory to create variable objects</param>
                public VelocityT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;

                    //add primitive (leaf) variables
                    Add(index = new TypeSystemOfMeasurementVelocityT("Index", varFactory));
                    // OldIndex has the same type as Index, so it can hold any value Index can.
                    Add(oldIndex = new TypeSystemOfMeasurementVelocityT("OldIndex", varFactory));
                    Add(factor = new TypeSystemOfMeasurementFactorT("Factor", varFactory));
                    Add(configuration = new TypeSystemOfMeasurementT.VelocityT.ConfigurationT("Configuration", varFactory));
                    // All four members are added before Fixed is set. Keep any new Add above it
                    // and give it a matching lookup in SetFields.
                    Fixed = true;
                }

                /// <summary>
                /// Copy-Constructor used for Polymorphy
                /// </summary>
                /// <param name="source">Source used for polymorphy</param>
                public VelocityT(VelocityT source): base(source)
                {
                    // The base copy constructor fills Members first, so SetFields must run after
                    // it.
                    SetFields();
                }

                /// <summary>
                /// Real Copy-Constructor
                /// </summary>
                /// <param name="source">Source used for copying</param>
                /// <param name="beginInit">If true, begin the name space when doing a Copy Constructor. if false, begin the name space when doing the initilization and when copying expressions</param>
                /// <param name="excludeExpressions">Disables the Copying of Expressions</param>
                protected VelocityT(VelocityT source, bool beginInit, bool excludeExpressions): base(source, beginInit, excludeExpressions)
                {
                    // The same field rebinding is needed whichever copy path the base takes.
                    SetFields();
                }

                
                /// <summary>
                /// Same lookup-by-name rule as the other containers. The four keys here must match
                /// the names added in the VelocityT constructor.
                /// </summary>
                private void SetFields()
                {
                    index = (TypeSystemOfMeasurementVelocityT)Members["Index"];
                    oldIndex = (TypeSystemOfMeasurementVelocityT)Members["OldIndex"];
                    factor = (TypeSystemOfMeasurementFactorT)Members["Factor"];
                    configuration = (TypeSystemOfMeasurementT.VelocityT.ConfigurationT)Members["Configuration"];
                }

                TypeSystemOfMeasurementVelocityT TypeSystemOfMeasurementT.IVelocityT.Index
                {
                    get { return index; }
                }
                TypeSystemOfMeasurementVelocityT TypeSystemOfMeasurementT.IVelocityT.OldIndex
                {
                    get { return oldIndex; }
                }
                ITypeSystemOfMeasurementFactorT TypeSystemOfMeasurementT.IVelocityT.Factor
                {
                    get { return factor; }
                }
                TypeSystemOfMeasurementT.VelocityT.IConfigurationT TypeSystemOfMeasurementT.IVelocityT.Configuration
                {
                    get { return configuration; }
                }

                /// <summary>
                /// Returns this same object, giving interface callers the concrete type.
                /// </summary>
                VelocityT TypeSystemOfMeasurementT.IVelocityT.GetVar()
                {
                    return this;
                }
            }

            /// <summary>
            /// Container for time
            /// </summary>
            public partial class TimeT: GenBaseComplexVar, TypeSystemOfMeasurementT.ITimeT
            {
                private TypeSystemOfMeasurementFactorT factor;
                private TypeSystemOfMeasurementT.TimeT.ConfigurationT configuration;

                /// <summary>
                /// Constructor for a container
                /// </summary>
                /// <param name="name">Name of the variable</param>
                /// <param name="varFactory">Variable factory to create variable objects</param>
                public TimeT(string name, VariantFactory varFactory) : base(name)
                {
                    DefaultSaveData = true;

                    //add primitive (leaf) variables
                    Add(factor = new TypeSystemOfMeasurementFactorT("Factor", varFactory));
                    Add(configuration = new TypeSystemOfMeasurementT.TimeT.ConfigurationT("Configuration", varFactory));
                    // TimeT, like AmplificationT, holds only a factor and a configuration.
                    Fixed = true;
                }

                /// <summary>
                /// Copy-Constructor used for Polymorphy
                /// </summary>
                /// <param name="source">Source used for polymorphy</param>
                public TimeT(TimeT source): base(source)
                {
                    // The base copy constructor fills Members first, so the fields are rebound
                    // after it.
                    SetFields();
                }
            }
        }
    }
}
