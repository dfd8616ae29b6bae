/*
 * Builds a fixed tree of named configuration variables for a device. A DeviceT node adds seventeen
 * children in its constructor, and below it ApplicationDataT (Settings, UsedFunctions, DigitalIO)
 * and MotorT (Operation, BrakeControl) add their own. Every node type follows one pattern. The
 * name-and-factory constructor creates each child, stores it in a typed field and registers it
 * with Add under a literal name. The copy constructors pass the source to the base, and SetFields
 * then rebinds each typed field by looking up that same name in Members. Callers reach children
 * only through explicit interface properties, and GetVar hands back the concrete node.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    public partial class EXCMVarsT : DrivesVarsT, IEXCMVarsT
    {
        public partial class CmmoBaseT : GenBaseComplexVar, ICmmoBaseT
        {
            public partial class DeviceT : GenBaseComplexVar, IDeviceT
            {
                /// <summary>
                /// Typed shortcuts to the children held in Members. The name-and-factory
                /// constructor sets each one in the same expression that adds it, and SetFields
                /// sets them again on copies. Only ProjectIdentifier is a simple StringVar. Every
                /// other field is a complex child node built with the variant factory.
                /// </summary>
                private StringVar projectIdentifier;
                private ConnectionInformationT connectionInformation;
                private InformationT information;
                private FirmwareSupportedFeaturesT firmwareSupportedFeatures;
                private IdentificationT identification;
                private SystemOfMeasurementsT systemOfMeasurements;
                private StatusT status;
                private DataT data;
                private ConfigurationT configuration;
                private ControlInterfaceT controlInterface;
                private ApplicationDataT applicationData;
                private AxisT axis;
                private MotorT motor;
                private ControllerT controller;
                private ValueMappingT valueMapping;
                private HomingT homing;
                private ClosedLoopT closedLoop;
                /// <summary>
                /// Builds the node from scratch. DefaultSaveData is set on the node first, then
                /// each child is created, assigned to its field and added under the literal name
                /// that SetFields later uses to find it. The varFactory is passed only to the
                /// complex children; the StringVar is built from its name alone.
                /// </summary>
                public DeviceT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add((Variable)(projectIdentifier = new StringVar("ProjectIdentifier")));
                    Add((Variable)(connectionInformation = new ConnectionInformationT("ConnectionInformation", varFactory)));
                    Add((Variable)(information = new InformationT("Information", varFactory)));
                    Add((Variable)(firmwareSupportedFeatures = new FirmwareSupportedFeaturesT("FirmwareSupportedFeatures", varFactory)));
                    Add((Variable)(identification = new IdentificationT("Identification", varFactory)));
                    Add((Variable)(systemOfMeasurements = new SystemOfMeasurementsT("SystemOfMeasurements", varFactory)));
                    Add((Variable)(status = new StatusT("Status", varFactory)));
                    Add((Variable)(data = new DataT("Data", varFactory)));
                    Add((Variable)(configuration = new ConfigurationT("Configuration", varFactory)));
                    Add((Variable)(controlInterface = new ControlInterfaceT("ControlInterface", varFactory)));
                    Add((Variable)(applicationData = new ApplicationDataT("ApplicationData", varFactory)));
                    Add((Variable)(axis = new AxisT("Axis", varFactory)));
                    Add((Variable)(motor = new MotorT("Motor", varFactory)));
                    Add((Variable)(controller = new ControllerT("Controller", varFactory)));
                    Add((Variable)(valueMapping = new ValueMappingT("ValueMapping", varFactory)));
                    Add((Variable)(homing = new HomingT("Homing", varFactory)));
                    Add((Variable)(closedLoop = new ClosedLoopT("ClosedLoop", varFactory)));
                    ((Variable)projectIdentifier).DefaultSaveData = true;
                    // In every name-and-factory constructor in this file, Fixed is set after the
                    // last Add. Any new child should be added above this line.
                    Fixed = true;
                }
                /// <summary>
                /// Copy constructor: the base copy fills Members from the source. SetFields then
                /// points every typed field at the entries in this instance's Members, so the
                /// interface properties read this node's members and not the source's fields.
                /// </summary>
                public DeviceT(DeviceT source)
                    : base(source)
                {
                    SetFields();
                }
                /// <summary>
                /// Copy variant with two flags. The flags go straight to the base constructor and
                /// are not read here. Field rebinding works exactly as in the public copy
                /// constructor.
                /// </summary>
                protected DeviceT(DeviceT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }
                /// <summary>
                /// Does no work of its own; all initialisation with the calculator factory is left
                /// to the base class.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }
                /// <summary>
                /// Looks up each child by the exact string its constructor used, then casts it
                /// through object to the field's type. If a name is changed in only one of the two
                /// places, this lookup no longer finds the child. If a member of another type sits
                /// under a name, the explicit cast throws InvalidCastException.
                /// </summary>
                private void SetFields()
                {
                    projectIdentifier = (StringVar)(object)base.Members["ProjectIdentifier"];
                    connectionInformation = (ConnectionInformationT)(object)base.Members["ConnectionInformation"];
                    information = (InformationT)(object)base.Members["Information"];
                    firmwareSupportedFeatures = (FirmwareSupportedFeaturesT)(object)base.Members["FirmwareSupportedFeatures"];
                    identification = (IdentificationT)(object)base.Members["Identification"];
                    systemOfMeasurements = (SystemOfMeasurementsT)(object)base.Members["SystemOfMeasurements"];
                    status = (StatusT)(object)base.Members["Status"];
                    data = (DataT)(object)base.Members["Data"];
                    configuration = (ConfigurationT)(object)base.Members["Configuration"];
                    controlInterface = (ControlInterfaceT)(object)base.Members["ControlInterface"];
                    applicationData = (ApplicationDataT)(object)base.Members["ApplicationData"];
                    axis = (AxisT)(object)base.Members["Axis"];
                    motor = (MotorT)(object)base.Members["Motor"];
                    controller = (ControllerT)(object)base.Members["Controller"];
                    valueMapping = (ValueMappingT)(object)base.Members["ValueMapping"];
                    homing = (HomingT)(object)base.Members["Homing"];
                    closedLoop = (ClosedLoopT)(object)base.Members["ClosedLoop"];
                }
                /// <summary>
                /// Children are exposed only as explicit IDeviceT members, so callers must hold the
                /// node as IDeviceT to reach them. Each getter returns the stored field and creates
                /// nothing, so the result is whatever the constructor or SetFields last assigned.
                /// </summary>
                StringVar IDeviceT.ProjectIdentifier { get { return projectIdentifier; } }
                IConnectionInformationT IDeviceT.ConnectionInformation { get { return connectionInformation; } }
                IInformationT IDeviceT.Information { get { return information; } }
                IFirmwareSupportedFeaturesT IDeviceT.FirmwareSupportedFeatures { get { return firmwareSupportedFeatures; } }
                IIdentificationT IDeviceT.Identification { get { return identification; } }
                ISystemOfMeasurementsT IDeviceT.SystemOfMeasurements { get { return systemOfMeasurements; } }
                IStatusT IDeviceT.Status { get { return status; } }
                IDataT IDeviceT.Data { get { return data; } }
                IConfigurationT IDeviceT.Configuration { get { return configuration; } }
                IControlInterfaceT IDeviceT.ControlInterface { get { return controlInterface; } }
                IApplicationDataT IDeviceT.ApplicationData { get { return applicationData; } }
                IAxisT IDeviceT.Axis { get { return axis; } }
                IMotorT IDeviceT.Motor { get { return motor; } }
                IControllerT IDeviceT.Controller { get { return controller; } }
                IValueMappingT IDeviceT.ValueMapping { get { return valueMapping; } }
                IHomingT IDeviceT.Homing { get { return homing; } }
                IClosedLoopT IDeviceT.ClosedLoop { get { return closedLoop; } }
                /// <summary>
                /// Lets a caller holding only the interface get back the concrete DeviceT; it
                /// returns this same instance.
                /// </summary>
                DeviceT IDeviceT.GetVar()
                {
                    return this;
                }
                /// <summary>
                /// Groups three complex children and has no simple members of its own. It uses the
                /// same build, copy and rebind pattern as DeviceT.
                /// </summary>
                public class ApplicationDataT : GenBaseComplexVar, IApplicationDataT
                {
                    private SettingsT settings;
                    private UsedFunctionsT usedFunctions;
                    private DigitalIOT digitalIO;
                    /// <summary>
                    /// The varFactory is handed unchanged to each of the three children; the node
                    /// itself only sets flags and registers them.
                    /// </summary>
                    public ApplicationDataT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add((Variable)(settings = new SettingsT("Settings", varFactory)));
                        Add((Variable)(usedFunctions = new UsedFunctionsT("UsedFunctions", varFactory)));
                        Add((Variable)(digitalIO = new DigitalIOT("DigitalIO", varFactory)));
                        Fixed = true;
                    }
                    public ApplicationDataT(ApplicationDataT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected ApplicationDataT(ApplicationDataT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// These names must match the ones in the name-and-factory constructor exactly:
                    /// Settings, UsedFunctions and DigitalIO.
                    /// </summary>
                    private void SetFields()
                    {
                        settings = (SettingsT)(object)base.Members["Settings"];
                        usedFunctions = (UsedFunctionsT)(object)base.Members["UsedFunctions"];
                        digitalIO = (DigitalIOT)(object)base.Members["DigitalIO"];
                    }
                    ISettingsT IApplicationDataT.Settings { get { return settings; } }
                    IUsedFunctionsT IApplicationDataT.UsedFunctions { get { return usedFunctions; } }
                    IDigitalIOT IApplicationDataT.DigitalIO { get { return digitalIO; } }
                    /// <summary>
                    /// Returns this instance, so the interface and the concrete type refer to one
                    /// object.
                    /// </summary>
                    ApplicationDataT IApplicationDataT.GetVar()
                    {
                        return this;
                    }
                    /// <summary>
                    /// Holds a single complex child, Load, of the mass-limited type, which is built
                    /// with the factory.
                    /// </summary>
                    public class SettingsT : GenBaseComplexVar, ISettingsT
                    {
                        private TypeMassLimitedT load;
                        public SettingsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add((Variable)(load = new TypeMassLimitedT("Load", varFactory)));
                            Fixed = true;
                        }
                        public SettingsT(SettingsT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        protected SettingsT(SettingsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// One lookup, by the name Load used in the constructor.
                        /// </summary>
                        private void SetFields()
                        {
                            load = (TypeMassLimitedT)(object)base.Members["Load"];
                        }
                        /// <summary>
                        /// Returns the concrete TypeMassLimitedT rather than an interface, unlike
                        /// the DeviceT properties.
                        /// </summary>
                        TypeMassLimitedT ISettingsT.Load { get { return load; } }
                        SettingsT ISettingsT.GetVar()
                        {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Two output mappings of the same type, told apart only by their names DOUT6
                    /// and DOUT7. It also holds a boolean flag, which is the only member in this
                    /// file given a starting value.
                    /// </summary>
                    public class DigitalIOT : GenBaseComplexVar, IDigitalIOT
                    {
                        private DigitalOutputMappingT dOUT6;
                        private DigitalOutputMappingT dOUT7;
                        private BoolVar automaticSaveAfterTeach;
                        public DigitalIOT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add((Variable)(dOUT6 = new DigitalOutputMappingT("DOUT6", varFactory)));
                            Add((Variable)(dOUT7 = new DigitalOutputMappingT("DOUT7", varFactory)));
                            // After the flag is added, it gets its own DefaultSaveData and a
                            // starting value parsed from the text true, with null as the second
                            // argument. Only this constructor does that; the copy constructors do
                            // not call SetValue, so a copy holds whatever the base copy placed in
                            // Members.
                            Add((Variable)(automaticSaveAfterTeach = new BoolVar("AutomaticSaveAfterTeach")));
                            ((Variable)automaticSaveAfterTeach).DefaultSaveData = true;
                            ((SimpleVar)automaticSaveAfterTeach).SetValue("true", (string)null);
                            Fixed = true;
                        }
                        /// <summary>
                        /// Same rebind-after-copy as DeviceT; no starting value is applied here.
                        /// </summary>
                        public DigitalIOT(DigitalIOT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        protected DigitalIOT(DigitalIOT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Does no work of its own; initialisation is left to the base class.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// The BoolVar cast must agree with the type created in the constructor,
                        /// and both mappings use the same DigitalOutputMappingT type.
                        /// </summary>
                        private void SetFields()
                        {
                            dOUT6 = (DigitalOutputMappingT)(object)base.Members["DOUT6"];
                            dOUT7 = (DigitalOutputMappingT)(object)base.Members["DOUT7"];
                            automaticSaveAfterTeach = (BoolVar)(object)base.Members["AutomaticSaveAfterTeach"];
                        }
                        DigitalOutputMappingT IDigitalIOT.DOUT6 { get { return dOUT6; } }
                        DigitalOutputMappingT IDigitalIOT.DOUT7 { get { return dOUT7; } }
                        BoolVar IDigitalIOT.AutomaticSaveAfterTeach { get { return automaticSaveAfterTeach; } }
                        DigitalIOT IDigitalIOT.GetVar()
                        {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Six boolean switches, each created from its name alone without the factory.
                    /// Each is given DefaultSaveData after all six are added. Unlike
                    /// AutomaticSaveAfterTeach, none of them is given a starting value here.
                    /// </summary>
                    public class UsedFunctionsT : GenBaseComplexVar, IUsedFunctionsT
                    {
                        private BoolVar recordSequence;
                        private BoolVar asymmetricRampGenerator;
                        private BoolVar positionComparator;
                        private BoolVar velocityComparator;
                        private BoolVar timeComparator;
                        private BoolVar forceComparator;
                        /// <summary>
                        /// The node's own DefaultSaveData is set first, then the six flags are
                        /// added in order, and Fixed is set last, as in the other nodes.
                        /// </summary>
                        public UsedFunctionsT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add((Variable)(recordSequence = new BoolVar("RecordSequence")));
                            Add((Variable)(asymmetricRampGenerator = new BoolVar("AsymmetricRampGenerator")));
                            Add((Variable)(positionComparator = new BoolVar("PositionComparator")));
                            Add((Variable)(velocityComparator = new BoolVar("VelocityComparator")));
                            Add((Variable)(timeComparator = new BoolVar("TimeComparator")));
                            Add((Variable)(forceComparator = new BoolVar("ForceComparator")));
                            ((Variable)forceComparator).DefaultSaveData = true;
                            ((Variable)timeComparator).DefaultSaveData = true;
                            ((Variable)velocityComparator).DefaultSaveData = true;
                            ((Variable)positionComparator).DefaultSaveData = true;
                            ((Variable)asymmetricRampGenerator).DefaultSaveData = true;
                            ((Variable)recordSequence).DefaultSaveData = true;
                            Fixed = true;
                        }
                        public UsedFunctionsT(UsedFunctionsT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        protected UsedFunctionsT(UsedFunctionsT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Adds no work of its own; initialisation is left to the base class.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }
                        /// <summary>
                        /// Six lookups by the same names used in the constructor. Every one is cast
                        /// to BoolVar, so a renamed or retyped flag must be changed in both places.
                        /// </summary>
                        private void SetFields()
                        {
                            recordSequence = (BoolVar)(object)base.Members["RecordSequence"];
                            asymmetricRampGenerator = (BoolVar)(object)base.Members["AsymmetricRampGenerator"];
                            positionComparator = (BoolVar)(object)base.Members["PositionComparator"];
                            velocityComparator = (BoolVar)(object)base.Members["VelocityComparator"];
                            timeComparator = (BoolVar)(object)base.Members["TimeComparator"];
                            forceComparator = (BoolVar)(object)base.Members["ForceComparator"];
                        }
                        /// <summary>
                        /// Each property returns the concrete BoolVar held in its field.
                        /// </summary>
                        BoolVar IUsedFunctionsT.RecordSequence { get { return recordSequence; } }
                        BoolVar IUsedFunctionsT.AsymmetricRampGenerator { get { return asymmetricRampGenerator; } }
                        BoolVar IUsedFunctionsT.PositionComparator { get { return positionComparator; } }
                        BoolVar IUsedFunctionsT.VelocityComparator { get { return velocityComparator; } }
                        BoolVar IUsedFunctionsT.TimeComparator { get { return timeComparator; } }
                        BoolVar IUsedFunctionsT.ForceComparator { get { return forceComparator; } }
                        UsedFunctionsT IUsedFunctionsT.GetVar()
                        {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Interfaces through which callers read the nested nodes. Each property
                    /// returns a concrete child type, and GetVar returns the node itself.
                    /// </summary>
                    public interface IDigitalIOT
                    {
                        DigitalOutputMappingT DOUT6 { get; }
                        DigitalOutputMappingT DOUT7 { get; }
                        BoolVar AutomaticSaveAfterTeach { get; }
                        DigitalIOT GetVar();
                    }
                    public interface ISettingsT
                    {
                        TypeMassLimitedT Load { get; }
                        SettingsT GetVar();
                    }
                    /// <summary>
                    /// Lists the six switches in the same order the constructor adds them.
                    /// </summary>
                    public interface IUsedFunctionsT
                    {
                        BoolVar RecordSequence { get; }
                        BoolVar AsymmetricRampGenerator { get; }
                        BoolVar PositionComparator { get; }
                        BoolVar VelocityComparator { get; }
                        BoolVar TimeComparator { get; }
                        BoolVar ForceComparator { get; }
                        UsedFunctionsT GetVar();
                    }
                }
                public partial class MotorT : GenBaseComplexVar, IMotorT
                {
                    /// <summary>
                    /// Typed shortcuts to the two complex children; they are set in the constructor
                    /// and rebound by SetFields on copies.
                    /// </summary>
                    private OperationT operation;
                    private BrakeControlT brakeControl;
                    /// <summary>
                    /// Same build pattern as the other nodes: the node's DefaultSaveData is set
                    /// first, both children are built with the factory, and Fixed is set last.
                    /// </summary>
                    public MotorT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add((Variable)(operation = new OperationT("Operation", varFactory)));
                        Add((Variable)(brakeControl = new BrakeControlT("BrakeControl", varFactory)));
                        Fixed = true;
                    }
                    /// <summary>
                    /// The base copy fills Members, and SetFields rebinds the two fields by name.
                    /// </summary>
                    public MotorT(MotorT source)
                        : base(source)
                    {
                        SetFields();
                    }
                    protected MotorT(MotorT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }
                    /// <summary>
                    /// The names Operation and BrakeControl must match the constructor.
                    /// </summary>
                    private void SetFields()
                    {
                        operation = (OperationT)(object)base.Members["Operation"];
                        brakeControl = (BrakeControlT)(object)base.Members["BrakeControl"];
                    }
                    IOperationT IMotorT.Operation { get { return operation; } }
                    IBrakeControlT IMotorT.BrakeControl { get { return brakeControl; } }
                    /// <summary>
                    /// Returns this same MotorT instance.
                    /// </summary>
                    MotorT IMotorT.GetVar()
                    {
                        return this;
                    }
                    public partial class BrakeControlT : GenBaseComplexVar, IBrakeControlT
                    {
                        /// <summary>
                        /// Two delays of the same time-limited type, distinguished only by their
                        /// names LockDelay and UnlockDelay.
                        /// </summary>
                        private TypeTimeLimitedT lockDelay;
                        private TypeTimeLimitedT unlockDelay;
                        /// <summary>
                        /// Creates both delays with the factory after setting the node's
                        /// DefaultSaveData, then sets Fixed.
                        /// </summary>
                        public BrakeControlT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add((Variable)(lockDelay = new TypeTimeLimitedT("LockDelay", varFactory)));
                            Add((Variable)(unlockDelay = new TypeTimeLimitedT("UnlockDelay", varFactory)));
                            Fixed = true;
                        }
                        /// <summary>
                        /// Rebinds both delay fields from Members after the base copy.
                        /// </summary>
                        public BrakeControlT(BrakeControlT source)
                            : base(source)
                        {
                            SetFields();
                        }
                        protected BrakeControlT(BrakeControlT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }
                        /// <summary>
                        /// Both lookups cast to TypeTimeLimitedT. Swapping the two name strings
                        /// would silently exchange the delays, because the types match and the cast
                        /// cannot catch it.
                        /// </summary>
                        private void SetFields()
                        {
                            lockDelay = (TypeTimeLimitedT)(object)base.Members["LockDelay"];
                            unlockDelay = (TypeTimeLimitedT)(object)base.Members["UnlockDelay"];
                        }
                        /// <summary>
                        /// Returns the field that the constructor or SetFields last assigned, typed
                        /// as the concrete TypeTimeLimitedT.
                        /// </summary>
                        TypeTimeLimitedT IBrakeControlT.LockDelay { get { return lockDelay; } }
                    }
                }
            }
        }
    }
}
