/*
 * Builds nested groups of typed editor variables and gives them their starting values: one group
 * of 26 on/off flags, and a wizard group that holds a flag plus controller, motor and axis
 * sub-groups. Each name constructor creates its members under fixed string keys, adds them to the
 * container, marks them with DefaultSaveData, sets some start values from text or init-data
 * objects, and sets Fixed last. The copy constructors do not create members. They rely on the base
 * copy and then rebind each private field by looking up the same keys in Members. Callers read the
 * members through explicit interface properties, and GetVar gives back the concrete object. In
 * this file, C. stands for Zallevia.EditorSDK.Data and P. for Zallevia.Common.Parameter.
 */
using Zallevia.EditorSDK.Expressions;
using Zallevia.EditorSDK.Verification;
using C = Zallevia.EditorSDK.Data;
using P = Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHVarsT 
        : DrivesVarsT, ICMXHVarsT    
    {
        public partial class CmmoBaseT 
            : C.GenBaseComplexVar, ICmmoBaseT
        {
            public partial class PluginT 
                : C.GenBaseComplexVar, IPluginT
            {
                public partial class DynamicDataT 
                    : C.GenBaseComplexVar, IDynamicDataT
                {
                    /// <summary>
                    /// Builds the flag group from scratch. Each flag is assigned to its field and
                    /// handed to Add in one expression, so the field and the container hold the
                    /// same BoolVar object. Flags are added in the order written here.
                    /// </summary>
                    public DynamicDataT(string name, C.VariantFactory varFactory) 
                        : base(name)
                    {	
                        // Marks the group itself. Each flag below also gets its own
                        // DefaultSaveData line, so a new flag needs one too if it should match the
                        // other 26.
                        DefaultSaveData = true;

                        // add variables
                        this.Add(this.enableRecordNumber = 
                            new C.BoolVar("EnableRecordNumber"));
                        // The string given to each BoolVar is the member key that SetFields looks
                        // up after a copy. "EnableTargetPositionM1" here must match the key in
                        // SetFields character for character, or a copied group cannot rebind this
                        // field.
                        this.Add(this.enableTargetPositionM1 = 
                            new C.BoolVar("EnableTargetPositionM1"));
                        this.Add(this.enableTargetPositionM2 = 
                            new C.BoolVar("EnableTargetPositionM2"));
                        this.Add(this.enableTargetPositionX = 
                            new C.BoolVar("EnableTargetPositionX"));
                        this.Add(this.enableTargetPositionY = 
                            new C.BoolVar("EnableTargetPositionY"));
                        this.Add(this.enableActualPositionM1 = 
                            new C.BoolVar("EnableActualPositionM1"));
                        this.Add(this.enableActualPositionM2 = 
                            new C.BoolVar("EnableActualPositionM2"));
                        this.Add(this.enableActualPositionX = 
                            new C.BoolVar("EnableActualPositionX"));
                        this.Add(this.enableActualPositionY = 
                            new C.BoolVar("EnableActualPositionY"));
                        // From here on, the motion flags exist only as M1/M2 pairs. Position,
                        // above, is the only quantity with all four of M1, M2, X and Y.
                        this.Add(this.enableTargetVelocityM1 = 
                            new C.BoolVar("EnableTargetVelocityM1"));
                        this.Add(this.enableTargetVelocityM2 = 
                            new C.BoolVar("EnableTargetVelocityM2"));
                        this.Add(this.enableActualVelocityM1 = 
                            new C.BoolVar("EnableActualVelocityM1"));
                        this.Add(this.enableActualVelocityM2 = 
                            new C.BoolVar("EnableActualVelocityM2"));
                        this.Add(this.enableTargetAccelerationM1 = 
                            new C.BoolVar("EnableTargetAccelerationM1"));
                        this.Add(this.enableTargetAccelerationM2 = 
                            new C.BoolVar("EnableTargetAccelerationM2"));
                        this.Add(this.enableActualAccelerationM1 = 
                            new C.BoolVar("EnableActualAccelerationM1"));
                        this.Add(this.enableActualAccelerationM2 = 
                            new C.BoolVar("EnableActualAccelerationM2"));
                        this.Add(this.enableMotorCurrentM1 = 
                            new C.BoolVar("EnableMotorCurrentM1"));
                        this.Add(this.enableMotorCurrentM2 = 
                            new C.BoolVar("EnableMotorCurrentM2"));
                        this.Add(this.enableContouringErrorM1 = 
                            new C.BoolVar("EnableContouringErrorM1"));
                        this.Add(this.enableContouringErrorM2 = 
                            new C.BoolVar("EnableContouringErrorM2"));
                        // The km counters are the only X/Y-only pair. The voltage and I2T flags
                        // after them are single flags with no axis suffix.
                        this.Add(this.enableKmCounterX = 
                            new C.BoolVar("EnableKmCounterX"));
                        this.Add(this.enableKmCounterY = 
                            new C.BoolVar("EnableKmCounterY"));
                        this.Add(this.enableIntermediateCircuitVoltage = 
                            new C.BoolVar("EnableIntermediateCircuitVoltage"));
                        this.Add(this.enableLogicVoltage = 
                            new C.BoolVar("EnableLogicVoltage"));
                        this.Add(this.enableI2TLevel = 
                            new C.BoolVar("EnableI2TLevel"));
                        // explicit initialize variables
                        this.enableActualPositionM2.DefaultSaveData = true;

                        // use complex statement
                        this.enableActualPositionX.DefaultSaveData = true;
                        // The start value is passed as the text "true", with null as the second
                        // argument. Only seven flags get a value this way: ActualPositionX,
                        // ActualPositionY, TargetPositionX, TargetPositionY, KmCounterX,
                        // KmCounterY and RecordNumber. The other nineteen keep whatever value a
                        // new BoolVar starts with.
                        this.enableActualPositionX.SetValue("true", null);

                        // use complex statement
                        this.enableActualPositionY.DefaultSaveData = true;
                        // Same pattern as ActualPositionX: mark the flag first, then give it the
                        // text value "true".
                        this.enableActualPositionY.SetValue("true", null);
                        // These statements do not follow the order of the Add calls above, and
                        // each one touches only its own flag. To find or change a flag's start-up
                        // handling, search by its field name rather than by position.
                        this.enableActualVelocityM1.DefaultSaveData = true;
                        this.enableTargetVelocityM2.DefaultSaveData = true;

                        // use complex statement
                        this.enableTargetPositionY.DefaultSaveData = true;
                        // TargetPositionY gets "true" here, but TargetPositionM1 and
                        // TargetPositionM2 only get DefaultSaveData.
                        this.enableTargetPositionY.SetValue("true", null);

                        // MotorCurrentM1 is marked here and MotorCurrentM2 further down; neither
                        // gets a start value.
                        this.enableMotorCurrentM1.DefaultSaveData = true;
                        // Of the two contouring-error flags, M2 is handled here and M1 later. Both
                        // only get DefaultSaveData.
                        this.enableContouringErrorM2.DefaultSaveData = true;

                        // use complex statement
                        this.enableKmCounterX.DefaultSaveData = true;
                        // Both km counter flags start as "true". KmCounterY gets the same two
                        // steps further down.
                        this.enableKmCounterX.SetValue("true", null);
                        // The intermediate-circuit voltage, logic voltage and I2T flags only get
                        // DefaultSaveData, with no start value.
                        this.enableIntermediateCircuitVoltage.DefaultSaveData = true;

                        // use complex statement
                        this.enableTargetPositionX.DefaultSaveData = true;
                        // TargetPositionX gets "true" like TargetPositionY above, which leaves
                        // TargetPositionM1 and M2 as the only target-position flags without a
                        // start value.
                        this.enableTargetPositionX.SetValue("true", null);
                        // Both acceleration pairs, target and actual, only get DefaultSaveData,
                        // spread over the following lines.
                        this.enableTargetAccelerationM2.DefaultSaveData = true;
                        this.enableLogicVoltage.DefaultSaveData = true;
                        this.enableI2TLevel.DefaultSaveData = true;
                        this.enableActualAccelerationM1.DefaultSaveData = true;
                        this.enableActualAccelerationM2.DefaultSaveData = true;
                        // TargetPositionM2 only gets DefaultSaveData, unlike the X and Y target
                        // flags.
                        this.enableTargetPositionM2.DefaultSaveData = true;

                        // use complex statement
                        this.enableKmCounterY.DefaultSaveData = true;
                        // Second of the two km counter flags set to "true", matching KmCounterX.
                        this.enableKmCounterY.SetValue("true", null);
                        // ActualVelocityM2 and the other flags marked from here until Fixed only
                        // get DefaultSaveData.
                        this.enableActualVelocityM2.DefaultSaveData = true;
                        this.enableTargetAccelerationM1.DefaultSaveData = true;
                        this.enableContouringErrorM1.DefaultSaveData = true;
                        this.enableMotorCurrentM2.DefaultSaveData = true;
                        this.enableTargetVelocityM1.DefaultSaveData = true;
                        // RecordNumber is the last of the seven flags that start as "true". It is
                        // marked first and its value is set on the next statement.
                        this.enableRecordNumber.DefaultSaveData = true;

                        // use complex statement
                        this.enableRecordNumber.SetValue("true", null);
                        // The last two statements mark TargetPositionM1 and ActualPositionM1.
                        // After them, all 26 flags created above carry DefaultSaveData.
                        this.enableTargetPositionM1.DefaultSaveData = true;
                        this.enableActualPositionM1.DefaultSaveData = true;
                        // Comes last, after every flag has been added and given its settings. New
                        // Add calls or start values belong above this line.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copies an existing group through the base copy constructor. No Add calls run
                    /// here, so the private fields stay null until SetFields binds them to the
                    /// copied members, and it must run before any interface property is read.
                    /// </summary>
                    public DynamicDataT(DynamicDataT source) 
                        : base(source) 
                    {	
                        SetFields();
                    }

                    /// <summary>
                    /// Passes beginInit and excludeExpressions to the base copy unchanged, then
                    /// rebinds the fields the same way as the public copy constructor.
                    /// </summary>
                    protected DynamicDataT(DynamicDataT source, bool beginInit, bool excludeExpressions) 
                        : base(source, beginInit, excludeExpressions) 
                    {	
                        SetFields();
                    }
                    
                    /// <summary>
                    /// Forwards calcFactory to the base DoInit unchanged; this group does no setup
                    /// of its own at this step.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // perfom base operation
                        base.DoInit(calcFactory);
                    }
                    
                    /// <summary>
                    /// Looks up each member by the key used in the name constructor and casts it to
                    /// BoolVar. If a member of another type sits under that key, the cast throws
                    /// InvalidCastException. Member lookup works here because base(source) has
                    /// already run when the copy constructor body calls this.
                    /// </summary>
                    private void SetFields()
                    {
                        this.enableRecordNumber = 
                            (C.BoolVar)this.Members["EnableRecordNumber"];
                        this.enableTargetPositionM1 = 
                            (C.BoolVar)this.Members["EnableTargetPositionM1"];
                        this.enableTargetPositionM2 = 
                            (C.BoolVar)this.Members["EnableTargetPositionM2"];
                        this.enableTargetPositionX = 
                            (C.BoolVar)this.Members["EnableTargetPositionX"];
                        this.enableTargetPositionY = 
                            (C.BoolVar)this.Members["EnableTargetPositionY"];
                        this.enableActualPositionM1 = 
                            (C.BoolVar)this.Members["EnableActualPositionM1"];
                        this.enableActualPositionM2 = 
                            (C.BoolVar)this.Members["EnableActualPositionM2"];
                        this.enableActualPositionX = 
                            (C.BoolVar)this.Members["EnableActualPositionX"];
                        this.enableActualPositionY = 
                            (C.BoolVar)this.Members["EnableActualPositionY"];
                        this.enableTargetVelocityM1 = 
                            (C.BoolVar)this.Members["EnableTargetVelocityM1"];
                        this.enableTargetVelocityM2 = 
                            (C.BoolVar)this.Members["EnableTargetVelocityM2"];
                        this.enableActualVelocityM1 = 
                            (C.BoolVar)this.Members["EnableActualVelocityM1"];
                        this.enableActualVelocityM2 = 
                            (C.BoolVar)this.Members["EnableActualVelocityM2"];
                        this.enableTargetAccelerationM1 = 
                            (C.BoolVar)this.Members["EnableTargetAccelerationM1"];
                        this.enableTargetAccelerationM2 = 
                            (C.BoolVar)this.Members["EnableTargetAccelerationM2"];
                        this.enableActualAccelerationM1 = 
                            (C.BoolVar)this.Members["EnableActualAccelerationM1"];
                        this.enableActualAccelerationM2 = 
                            (C.BoolVar)this.Members["EnableActualAccelerationM2"];
                        this.enableMotorCurrentM1 = 
                            (C.BoolVar)this.Members["EnableMotorCurrentM1"];
                        this.enableMotorCurrentM2 = 
                            (C.BoolVar)this.Members["EnableMotorCurrentM2"];
                        this.enableContouringErrorM1 = 
                            (C.BoolVar)this.Members["EnableContouringErrorM1"];
                        this.enableContouringErrorM2 = 
                            (C.BoolVar)this.Members["EnableContouringErrorM2"];
                        this.enableKmCounterX = 
                            (C.BoolVar)this.Members["EnableKmCounterX"];
                        this.enableKmCounterY = 
                            (C.BoolVar)this.Members["EnableKmCounterY"];
                        this.enableIntermediateCircuitVoltage = 
                            (C.BoolVar)this.Members["EnableIntermediateCircuitVoltage"];
                        this.enableLogicVoltage = 
                            (C.BoolVar)this.Members["EnableLogicVoltage"];
                        this.enableI2TLevel = 
                            (C.BoolVar)this.Members["EnableI2TLevel"];
                    }


                    /// <summary>
                    /// Explicit interface members: each getter returns the field bound by the
                    /// constructor or by SetFields. They can be reached only through an
                    /// IDynamicDataT reference, not through a DynamicDataT variable.
                    /// </summary>
                    C.BoolVar IDynamicDataT.EnableRecordNumber
                    { 
                        get { return enableRecordNumber; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetPositionM1
                    { 
                        get { return enableTargetPositionM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetPositionM2
                    { 
                        get { return enableTargetPositionM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetPositionX
                    { 
                        get { return enableTargetPositionX; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetPositionY
                    { 
                        get { return enableTargetPositionY; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualPositionM1
                    { 
                        get { return enableActualPositionM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualPositionM2
                    { 
                        get { return enableActualPositionM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualPositionX
                    { 
                        get { return enableActualPositionX; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualPositionY
                    { 
                        get { return enableActualPositionY; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetVelocityM1
                    { 
                        get { return enableTargetVelocityM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetVelocityM2
                    { 
                        get { return enableTargetVelocityM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualVelocityM1
                    { 
                        get { return enableActualVelocityM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualVelocityM2
                    { 
                        get { return enableActualVelocityM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetAccelerationM1
                    { 
                        get { return enableTargetAccelerationM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableTargetAccelerationM2
                    { 
                        get { return enableTargetAccelerationM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualAccelerationM1
                    { 
                        get { return enableActualAccelerationM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableActualAccelerationM2
                    { 
                        get { return enableActualAccelerationM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableMotorCurrentM1
                    { 
                        get { return enableMotorCurrentM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableMotorCurrentM2
                    { 
                        get { return enableMotorCurrentM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableContouringErrorM1
                    { 
                        get { return enableContouringErrorM1; }
                    }
                    C.BoolVar IDynamicDataT.EnableContouringErrorM2
                    { 
                        get { return enableContouringErrorM2; }
                    }
                    C.BoolVar IDynamicDataT.EnableKmCounterX
                    { 
                        get { return enableKmCounterX; }
                    }
                    C.BoolVar IDynamicDataT.EnableKmCounterY
                    { 
                        get { return enableKmCounterY; }
                    }
                    C.BoolVar IDynamicDataT.EnableIntermediateCircuitVoltage
                    { 
                        get { return enableIntermediateCircuitVoltage; }
                    }
                    C.BoolVar IDynamicDataT.EnableLogicVoltage
                    { 
                        get { return enableLogicVoltage; }
                    }
                    C.BoolVar IDynamicDataT.EnableI2TLevel
                    { 
                        get { return enableI2TLevel; }
                    }

                    /// <summary>
                    /// Lets a caller that holds only the IDynamicDataT view get the concrete
                    /// DynamicDataT without a cast.
                    /// </summary>
                    DynamicDataT IDynamicDataT.GetVar()
                    {
                        return this;
                    }
                }
                public partial class ConfigurationWizardT 
                    : C.GenBaseComplexVar, IConfigurationWizardT
                {
                    /// <summary>
                    /// The wizard's own flag. Like the child-group fields below, it is set in the
                    /// name constructor and rebound by SetFields after a copy.
                    /// </summary>
                    private C.BoolVar createConfiguration;
                    
                    /// <summary>
                    /// Holds the controller sub-group under the key "Controller". It is typed as
                    /// ControllerT, and the interface property hands it out as IControllerT.
                    /// </summary>
                    private ControllerT controller;

                    
                    /// <summary>
                    /// Holds the motor sub-group under the key "Motor". It is typed as MotorT, and
                    /// the interface property hands it out as IMotorT.
                    /// </summary>
                    private MotorT motor;

                    
                    /// <summary>
                    /// Holds the axis sub-group under the key "Axis".
                    /// </summary>
                    private AxisT axis;

                    /// <summary>
                    /// Builds the wizard: one flag, then three child groups. The same varFactory is
                    /// passed to each child constructor. ControllerT and MotorT then set their own
                    /// start values, such as TypeID "-1", before this constructor continues.
                    /// </summary>
                    public ConfigurationWizardT(string name, C.VariantFactory varFactory) 
                        : base(name)
                    {	
                        // Marks the wizard group; the CreateConfiguration flag is marked
                        // separately below and gets no start value.
                        DefaultSaveData = true;

                        // add variables
                        this.Add(this.createConfiguration = 
                            new C.BoolVar("CreateConfiguration"));
                        // The child groups are added in the order controller, motor, axis. The key
                        // strings given here are the ones SetFields casts back to ControllerT,
                        // MotorT and AxisT.
                        this.Add(this.controller = 
                            new ControllerT("Controller", varFactory));
                        this.Add(this.motor = 
                            new MotorT("Motor", varFactory));
                        this.Add(this.axis = 
                            new AxisT("Axis", varFactory));
                        // explicit initialize variables
                        this.createConfiguration.DefaultSaveData = true;
                        // Set after the flag and all three child groups have been added.
                        this.Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: the base copy supplies the members, and SetFields rebinds
                    /// the flag and the three child-group fields to them.
                    /// </summary>
                    public ConfigurationWizardT(ConfigurationWizardT source) 
                        : base(source) 
                    {	
                        SetFields();
                    }

                    /// <summary>
                    /// Forwards beginInit and excludeExpressions to the base copy unchanged, then
                    /// rebinds the fields.
                    /// </summary>
                    protected ConfigurationWizardT(ConfigurationWizardT source, bool beginInit, bool excludeExpressions) 
                        : base(source, beginInit, excludeExpressions) 
                    {	
                        SetFields();
                    }
                    
                    /// <summary>
                    /// Forwards calcFactory to the base DoInit unchanged, with no wizard-specific
                    /// work.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        // perfom base operation
                        base.DoInit(calcFactory);
                    }
                    
                    /// <summary>
                    /// Rebinds each field by key. Each cast must match the type used in the name
                    /// constructor, for example "Motor" to MotorT, or it throws
                    /// InvalidCastException.
                    /// </summary>
                    private void SetFields()
                    {
                        this.createConfiguration = 
                            (C.BoolVar)this.Members["CreateConfiguration"];
                        this.controller = 
                            (ControllerT)this.Members["Controller"];
                        this.motor = 
                            (MotorT)this.Members["Motor"];
                        this.axis = 
                            (AxisT)this.Members["Axis"];
                    }


                    /// <summary>
                    /// Explicit interface getters. The child groups are handed out as IControllerT,
                    /// IMotorT and IAxisT, so callers see the interface view unless they use the
                    /// child's GetVar.
                    /// </summary>
                    C.BoolVar IConfigurationWizardT.CreateConfiguration
                    { 
                        get { return createConfiguration; }
                    }
                    IControllerT IConfigurationWizardT.Controller
                    { 
                        get { return controller; }
                    }
                    IMotorT IConfigurationWizardT.Motor
                    { 
                        get { return motor; }
                    }
                    IAxisT IConfigurationWizardT.Axis
                    { 
                        get { return axis; }
                    }

                    /// <summary>
                    /// Gives a caller that holds only IConfigurationWizardT the concrete wizard
                    /// object.
                    /// </summary>
                    ConfigurationWizardT IConfigurationWizardT.GetVar()
                    {
                        return this;
                    }
                    
                    
                    /// <summary>
                    /// Motor sub-group with a numeric type id, a brake flag and a position group.
                    /// Unlike its siblings it is not partial, so all of its members are declared
                    /// here.
                    /// </summary>
                    public class MotorT 
                        : C.GenBaseComplexVar, IMotorT
                    {
                        /// <summary>
                        /// IntVar whose start value is the text "-1", set in the name constructor.
                        /// </summary>
                        private C.IntVar typeID;
                        
                        /// <summary>
                        /// Brake flag: marked with DefaultSaveData but given no start value.
                        /// </summary>
                        private C.BoolVar isBrakeInstalled;
                        
                        /// <summary>
                        /// Position sub-group. Its start data comes from a
                        /// MotorPositionTMemberInitData object rather than SetValue.
                        /// </summary>
                        private MotorPositionsT motorPosition;

                        /// <summary>
                        /// Adds the type id, brake flag and position group. It then sets TypeID
                        /// from the text "-1", loads the position group from a new
                        /// MotorPositionTMemberInitData whose Value is "0", and sets Fixed last.
                        /// </summary>
                        public MotorT(string name, C.VariantFactory varFactory) 
                            : base(name)
                        {	
                            DefaultSaveData = true;

                            // add variables
                            this.Add(this.typeID = 
                                new C.IntVar("TypeID"));
                            this.Add(this.isBrakeInstalled = 
                                new C.BoolVar("IsBrakeInstalled"));
                            this.Add(this.motorPosition = 
                                new MotorPositionsT("MotorPosition", varFactory));
                            // explicit initialize variables
                            this.typeID.DefaultSaveData = true;

                            // use initialization data
                            this.typeID.SetValue("-1", null);
                            // The brake flag only gets DefaultSaveData here; it keeps whatever
                            // value a new BoolVar starts with.
                            this.isBrakeInstalled.DefaultSaveData = true;

                            // use member initialization data
                            this.motorPosition.LoadData(new MotorPositionTMemberInitData());
                            // Set after the LoadData call above, so the position group already
                            // holds its start data when the motor group is fixed.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: rebinds the three fields to the members copied by
                        /// base(source).
                        /// </summary>
                        public MotorT(MotorT source) 
                            : base(source) 
                        {	
                            SetFields();
                        }

                        /// <summary>
                        /// Forwards beginInit and excludeExpressions to the base copy unchanged,
                        /// then rebinds the fields.
                        /// </summary>
                        protected MotorT(MotorT source, bool beginInit, bool excludeExpressions) 
                            : base(source, beginInit, excludeExpressions) 
                        {	
                            SetFields();
                        }
                        
                        /// <summary>
                        /// Forwards to the base DoInit with no motor-specific work.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // perfom base operation
                            base.DoInit(calcFactory);
                        }
                        
                        /// <summary>
                        /// TypeID is cast to IntVar rather than BoolVar, matching the type it was
                        /// created with. MotorPosition must come back as MotorPositionsT.
                        /// </summary>
                        private void SetFields()
                        {
                            this.typeID = 
                                (C.IntVar)this.Members["TypeID"];
                            this.isBrakeInstalled = 
                                (C.BoolVar)this.Members["IsBrakeInstalled"];
                            this.motorPosition = 
                                (MotorPositionsT)this.Members["MotorPosition"];
                        }


                        /// <summary>
                        /// Explicit IMotorT getters that return the bound fields; MotorPosition is
                        /// handed out as the concrete MotorPositionsT.
                        /// </summary>
                        C.IntVar IMotorT.TypeID
                        { 
                            get { return typeID; }
                        }
                        C.BoolVar IMotorT.IsBrakeInstalled
                        { 
                            get { return isBrakeInstalled; }
                        }
                        MotorPositionsT IMotorT.MotorPosition
                        { 
                            get { return motorPosition; }
                        }

                        /// <summary>
                        /// Gives a caller that holds only IMotorT the concrete motor object.
                        /// </summary>
                        MotorT IMotorT.GetVar()
                        {
                            return this;
                        }
                        
                        /// <summary>
                        /// Init data for the position group. It is a ctSimpleData whose Value is
                        /// set when the object is created, and the motor constructor builds a fresh
                        /// instance for each LoadData call.
                        /// </summary>
                        public class MotorPositionTMemberInitData 
                            : P.ctSimpleData
                        {
                            public MotorPositionTMemberInitData()
                            {
                                // The value is stored as the text "0", not as a number, matching
                                // the text start values used with SetValue elsewhere.
                                this.Value = "0";
                            }                
                        }
                    }
                    
                    public partial class ControllerT 
                        : C.GenBaseComplexVar, IControllerT
                    {
                        /// <summary>
                        /// Controller type id. Like the motor's, it starts from the text "-1".
                        /// </summary>
                        private C.IntVar typeID;
                        
                        /// <summary>
                        /// Typecode sub-group of type CmxhControllersT, loaded from its own
                        /// init-data object in the constructor.
                        /// </summary>
                        private CmxhControllersT typecode;
                        
                        /// <summary>
                        /// Load-voltage sub-group, loaded from its own init-data object in the
                        /// constructor.
                        /// </summary>
                        private ControllerLoadVoltagesT loadVoltage;
                        
                        /// <summary>
                        /// Control-interface sub-group, loaded from its own init-data object in the
                        /// constructor.
                        /// </summary>
                        private ControlInterfacesT controlInterface;

                        /// <summary>
                        /// Adds the type id and three sub-groups, passing varFactory on to each
                        /// sub-group's constructor. Then it sets the start values and sets Fixed
                        /// last.
                        /// </summary>
                        public ControllerT(string name, C.VariantFactory varFactory) 
                            : base(name)
                        {	
                            DefaultSaveData = true;

                            // add variables
                            this.Add(this.typeID = 
                                new C.IntVar("TypeID"));
                            this.Add(this.typecode = 
                                new CmxhControllersT("Typecode", varFactory));
                            this.Add(this.loadVoltage = 
                                new ControllerLoadVoltagesT("LoadVoltage", varFactory));
                            this.Add(this.controlInterface = 
                                new ControlInterfacesT("ControlInterface", varFactory));
                            // explicit initialize variables
                            this.typeID.DefaultSaveData = true;
                            // Same "-1" text start value as the motor's TypeID. Only TypeID is
                            // marked with DefaultSaveData here; the three sub-groups get no such
                            // line in this constructor.
                            this.typeID.SetValue("-1", null);
                            // Each sub-group gets a new init-data object through LoadData. This
                            // runs after the Add calls, so every sub-group exists by now.
                            this.typecode.LoadData(new TypecodeTMemberInitData());
                            this.loadVoltage.LoadData(new LoadVoltageTMemberInitData());
                            this.controlInterface.LoadData(new ControlInterfaceTMemberInitData());
                            // Set after all three LoadData calls.
                            this.Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: rebinds the type id and the three sub-group fields
                        /// after base(source).
                        /// </summary>
                        public ControllerT(ControllerT source) 
                            : base(source) 
                        {	
                            SetFields();
                        }

                        /// <summary>
                        /// Forwards beginInit and excludeExpressions to the base copy unchanged,
                        /// then rebinds the fields.
                        /// </summary>
                        protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions) 
                            : base(source, beginInit, excludeExpressions) 
                        {	
                            SetFields();
                        }
                        
                        /// <summary>
                        /// Forwards to the base DoInit with no controller-specific work.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            // perfom base operation
                            base.DoInit(calcFactory);
                        }
                        
                        /// <summary>
                        /// The casts must match the constructor's types: IntVar, CmxhControllersT,
                        /// ControllerLoadVoltagesT and ControlInterfacesT. A mismatch throws
                        /// InvalidCastException.
                        /// </summary>
                        private void SetFields()
                        {
                            this.typeID = 
                                (C.IntVar)this.Members["TypeID"];
                            this.typecode = 
                                (CmxhControllersT)this.Members["Typecode"];
                            this.loadVoltage = 
                                (ControllerLoadVoltagesT)this.Members["LoadVoltage"];
                            this.controlInterface = 
                                (ControlInterfacesT)this.Members["ControlInterface"];
                        }


                        /// <summary>
                        /// Explicit IControllerT getters that return the bound fields; the
                        /// sub-groups are handed out as their concrete types.
                        /// </summary>
                        C.IntVar IControllerT.TypeID
                        { 
                            get { return typeID; }
                        }
                        CmxhControllersT IControllerT.Typecode
                        { 
                            get { return typecode; }
                        }
                        ControllerLoadVoltagesT IControllerT.LoadVoltage
                        { 
                            get { return loadVoltage; }
                        }
                        ControlInterfacesT IControllerT.ControlInterface
                        { 
                            get { return controlInterface; }
                        }

                        /// <summary>
                        /// Gives a caller that holds only IControllerT the concrete controller
                        /// object.
                        /// </summary>
                        ControllerT IControllerT.GetVar()
                        {
                            return this;
                        }
                    }
                }
            }
        }
	}
}
