/*
 * Builds the Configuration branch of the Cmmx variable tree: a ConfigurationT node holding a
 * ControllerT (which in turn holds an InformationT), a controller type, two option slots, a
 * computed total rated current, a computed validator flag and a command request, next to a sibling
 * PluginConfigurationT of five flags. Each node's name-based constructor creates its children,
 * registers them with Add under string keys and sets their save flags. Its copy constructors let
 * the base class copy the members and then rebind every typed field by looking up the same keys in
 * Members. The two computed members get their expressions only in ConfigurationT.DoInit. Each node
 * exposes its children only through explicit interface members, and GetVar hands back the concrete
 * node.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    // Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CmmxT.ConfigurationT


    public partial class CMMXBaseVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMXBaseVarsT
    {
        #region Type CmmxT

        // Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CmmxT

        public partial class CmmxT : GenBaseComplexVar, ICmmxT
        {
            #region Type ConfigurationT


            public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
            {
                /// <summary>
                /// Builds a fresh node: each child is created, stored in its typed field and
                /// registered with Add in one expression, so field and member always refer to the
                /// same object; the varFactory is passed on to the composite children only, not to
                /// the plain DoubleVar and BoolVar.
                /// </summary>
                public ConfigurationT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Set before the children are added, so the node's own flag is in place when
                    // its members are registered.
                    DefaultSaveData = true;
                    // The string key given here is the key SetFields later looks up in Members;
                    // renaming one without the other makes the copy constructors fail when they
                    // cast or index.
                    Add(controller = new ControllerT("Controller", varFactory));
                    Add(controllerType = new TypeControllerTypeT("ControllerType", varFactory));
                    Add(optionSlot0 = new TypeConfigurationOptionSlotT("OptionSlot0", varFactory));
                    Add(optionSlot1 = new TypeConfigurationOptionSlotT("OptionSlot1", varFactory));
                    Add(totalRatedCurrent = new DoubleVar("TotalRatedCurrent"));
                    Add(deactivateValidator = new BoolVar("DeactivateValidator"));
                    Add(commandControlRequest = new TypeCommandControlRequestT("CommandControlRequest", varFactory));

                    // Only these two members get SaveModes.None; the other members instead keep or
                    // get DefaultSaveData set to true.
                    controllerType.SaveMode = Variable.SaveModes.None;
                    commandControlRequest.SaveMode = Variable.SaveModes.None;
                    // The two simple members get DefaultSaveData explicitly, while the composite
                    // children set it themselves in their own constructors.
                    deactivateValidator.DefaultSaveData = true;
                    totalRatedCurrent.DefaultSaveData = true;
                    // Set only after every Add call, so the full set of members is registered
                    // first.
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: the base copies the members, and SetFields then points the
                /// typed fields at the copied members rather than at those of the source.
                /// </summary>
                public ConfigurationT(ConfigurationT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Variant of the copy constructor that forwards beginInit and excludeExpressions
                /// to the base; it is protected, so it is reachable only from this class and
                /// classes derived from it.
                /// </summary>
                protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Calls the base first, then attaches the two expressions to the members created
                /// in the constructor; the expressions depend on variables elsewhere in the tree
                /// reached by their braced paths.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                    // The validator flag is the logical negation of the referenced Exists
                    // variable, so it is true whenever that variable is false.
                    deactivateValidator.AddExpression("!{Cmmx.Axis.Configuration.Exists}", calcFactory);
                    // The total is an expression over the referenced RatedCurrent, with the same
                    // term written on both sides of the plus.
                    totalRatedCurrent.AddExpression("{Cmmx.Axis.Motor.Current.RatedCurrent} + {Cmmx.Axis.Motor.Current.RatedCurrent}", calcFactory);
                }

                /// <summary>
                /// Rebinds every typed field by key; a missing key or a member of another type
                /// fails at the index or the cast, so this list must match the Add calls in the
                /// name-based constructor.
                /// </summary>
                private void SetFields()
                {
                    controller = (ControllerT)Members["Controller"];
                    controllerType = (TypeControllerTypeT)Members["ControllerType"];
                    optionSlot0 = (TypeConfigurationOptionSlotT)Members["OptionSlot0"];
                    optionSlot1 = (TypeConfigurationOptionSlotT)Members["OptionSlot1"];
                    totalRatedCurrent = (DoubleVar)Members["TotalRatedCurrent"];
                    deactivateValidator = (BoolVar)Members["DeactivateValidator"];
                    commandControlRequest = (TypeCommandControlRequestT)Members["CommandControlRequest"];
                }

                /// <summary>
                /// Explicit interface members are visible only through IConfigurationT, and each
                /// one returns the field that SetFields or the constructor bound.
                /// </summary>
                IControllerT IConfigurationT.Controller
                {
                    get { return controller; }
                }

                TypeControllerTypeT IConfigurationT.ControllerType
                {
                    get { return controllerType; }
                }

                TypeConfigurationOptionSlotT IConfigurationT.OptionSlot0
                {
                    get { return optionSlot0; }
                }

                TypeConfigurationOptionSlotT IConfigurationT.OptionSlot1
                {
                    get { return optionSlot1; }
                }

                DoubleVar IConfigurationT.TotalRatedCurrent
                {
                    get { return totalRatedCurrent; }
                }

                BoolVar IConfigurationT.DeactivateValidator
                {
                    get { return deactivateValidator; }
                }

                TypeCommandControlRequestT IConfigurationT.CommandControlRequest
                {
                    get { return commandControlRequest; }
                }

                /// <summary>
                /// Gives code that holds only the interface a way back to the concrete
                /// ConfigurationT node, which is this same object.
                /// </summary>
                ConfigurationT IConfigurationT.GetVar()
                {
                    return this;
                }

                #region Type ControllerT

                // Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CmmxT.ConfigurationT.ControllerT

                public class ControllerT : GenBaseComplexVar, IControllerT
                {
                    /// <summary>
                    /// The five fields are bound either in the name-based constructor or by
                    /// SetFields after a copy.
                    /// </summary>
                    private IntVar id;
                    private StringVar description;
                    private StringVar name;
                    private TypeConfigurationLoadVoltageT loadVoltage;
                    private InformationT information;

                    /// <summary>
                    /// The parameter name hides the field of the same name here, which is why the
                    /// Name member is stored through this.name.
                    /// </summary>
                    public ControllerT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        DefaultSaveData = true;
                        Add(id = new IntVar("Id"));
                        Add(description = new StringVar("Description"));
                        // this.name is the StringVar field; the bare name in the StringVar call is
                        // the constructor parameter holding this node's own name.
                        Add(this.name = new StringVar("Name"));
                        Add(loadVoltage = new TypeConfigurationLoadVoltageT("LoadVoltage", varFactory));
                        Add(information = new InformationT("Information", varFactory));

                        description.DefaultSaveData = true;
                        this.name.DefaultSaveData = true;
                        id.DefaultSaveData = true;
                        // Gives the Id the starting value -1; the cast on null picks the SetValue
                        // overload whose second parameter is a string.
                        id.SetValue("-1", (string)null);
                        // As in the other nodes, Fixed is set only after all five members are
                        // added and their flags set.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Copy constructor: after the base copy, SetFields rebinds the five fields to
                    /// the copied members.
                    /// </summary>
                    public ControllerT(ControllerT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    protected ControllerT(ControllerT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Adds nothing beyond the base initialisation; ControllerT attaches no
                    /// expressions of its own.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// The keys must match the ones used in the name-based constructor; here name
                    /// needs no this because no parameter hides the field.
                    /// </summary>
                    private void SetFields()
                    {
                        id = (IntVar)Members["Id"];
                        description = (StringVar)Members["Description"];
                        name = (StringVar)Members["Name"];
                        loadVoltage = (TypeConfigurationLoadVoltageT)Members["LoadVoltage"];
                        information = (InformationT)Members["Information"];
                    }

                    /// <summary>
                    /// Explicit members of IControllerT; each returns the bound field unchanged.
                    /// </summary>
                    IntVar IControllerT.Id
                    {
                        get { return id; }
                    }

                    StringVar IControllerT.Description
                    {
                        get { return description; }
                    }

                    StringVar IControllerT.Name
                    {
                        get { return name; }
                    }

                    TypeConfigurationLoadVoltageT IControllerT.LoadVoltage
                    {
                        get { return loadVoltage; }
                    }

                    /// <summary>
                    /// The field is the concrete InformationT, but callers of IControllerT see it
                    /// only as IInformationT.
                    /// </summary>
                    IInformationT IControllerT.Information
                    {
                        get { return information; }
                    }

                    /// <summary>
                    /// Returns this node as its concrete type for callers that hold only
                    /// IControllerT.
                    /// </summary>
                    ControllerT IControllerT.GetVar()
                    {
                        return this;
                    }

                    #region Type InformationT

                    // Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CmmxT.ConfigurationT.ControllerT.InformationT

                    /// <summary>
                    ///Usage: internal.
                    /// </summary>
                    public class InformationT : GenBaseComplexVar, IInformationT
                    {
                        /// <summary>
                        /// Eleven LongVar members: version values, a serial number, and three High,
                        /// Mid and Low parts for each of the two option slots.
                        /// </summary>
                        private LongVar hardwareVersion;
                        private LongVar firmwareVersion;
                        private LongVar firmwareVersionRazor;
                        private LongVar firmwareVersionApplication;
                        private LongVar serialNumber;
                        private LongVar optionSlot0SerialNumberHigh;
                        private LongVar optionSlot0SerialNumberMid;
                        private LongVar optionSlot0SerialNumberLow;
                        private LongVar optionSlot1SerialNumberHigh;
                        private LongVar optionSlot1SerialNumberMid;
                        private LongVar optionSlot1SerialNumberLow;

                        /// <summary>
                        /// Adds all eleven LongVar members under keys matching their field names,
                        /// then gives each of them DefaultSaveData.
                        /// </summary>
                        public InformationT(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            DefaultSaveData = true;
                            Add(hardwareVersion = new LongVar("HardwareVersion"));
                            Add(firmwareVersion = new LongVar("FirmwareVersion"));
                            Add(firmwareVersionRazor = new LongVar("FirmwareVersionRazor"));
                            Add(firmwareVersionApplication = new LongVar("FirmwareVersionApplication"));
                            Add(serialNumber = new LongVar("SerialNumber"));
                            Add(optionSlot0SerialNumberHigh = new LongVar("OptionSlot0SerialNumberHigh"));
                            Add(optionSlot0SerialNumberMid = new LongVar("OptionSlot0SerialNumberMid"));
                            Add(optionSlot0SerialNumberLow = new LongVar("OptionSlot0SerialNumberLow"));
                            Add(optionSlot1SerialNumberHigh = new LongVar("OptionSlot1SerialNumberHigh"));
                            Add(optionSlot1SerialNumberMid = new LongVar("OptionSlot1SerialNumberMid"));
                            Add(optionSlot1SerialNumberLow = new LongVar("OptionSlot1SerialNumberLow"));

                            hardwareVersion.DefaultSaveData = true;
                            firmwareVersion.DefaultSaveData = true;
                            firmwareVersionRazor.DefaultSaveData = true;
                            firmwareVersionApplication.DefaultSaveData = true;
                            serialNumber.DefaultSaveData = true;
                            optionSlot0SerialNumberHigh.DefaultSaveData = true;
                            optionSlot0SerialNumberMid.DefaultSaveData = true;
                            optionSlot0SerialNumberLow.DefaultSaveData = true;
                            optionSlot1SerialNumberHigh.DefaultSaveData = true;
                            optionSlot1SerialNumberMid.DefaultSaveData = true;
                            optionSlot1SerialNumberLow.DefaultSaveData = true;
                            // Set only after all eleven members are added and flagged.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Copy constructor: rebinds the eleven fields through SetFields after the
                        /// base copy.
                        /// </summary>
                        public InformationT(InformationT source)
                            : base(source)
                        {
                            SetFields();
                        }

                        protected InformationT(InformationT source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Adds nothing beyond the base initialisation; no expressions are attached
                        /// to these values.
                        /// </summary>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);
                        }

                        /// <summary>
                        /// Each key here must equal the string passed to the matching LongVar in
                        /// the name-based constructor, or the lookup or the cast fails after a
                        /// copy.
                        /// </summary>
                        private void SetFields()
                        {
                            hardwareVersion = (LongVar)Members["HardwareVersion"];
                            firmwareVersion = (LongVar)Members["FirmwareVersion"];
                            firmwareVersionRazor = (LongVar)Members["FirmwareVersionRazor"];
                            firmwareVersionApplication = (LongVar)Members["FirmwareVersionApplication"];
                            serialNumber = (LongVar)Members["SerialNumber"];
                            optionSlot0SerialNumberHigh = (LongVar)Members["OptionSlot0SerialNumberHigh"];
                            optionSlot0SerialNumberMid = (LongVar)Members["OptionSlot0SerialNumberMid"];
                            optionSlot0SerialNumberLow = (LongVar)Members["OptionSlot0SerialNumberLow"];
                            optionSlot1SerialNumberHigh = (LongVar)Members["OptionSlot1SerialNumberHigh"];
                            optionSlot1SerialNumberMid = (LongVar)Members["OptionSlot1SerialNumberMid"];
                            optionSlot1SerialNumberLow = (LongVar)Members["OptionSlot1SerialNumberLow"];
                        }

                        /// <summary>
                        /// Explicit members of IInformationT; each returns the matching field.
                        /// </summary>
                        LongVar IInformationT.HardwareVersion
                        {
                            get { return hardwareVersion; }
                        }

                        LongVar IInformationT.FirmwareVersion
                        {
                            get { return firmwareVersion; }
                        }

                        LongVar IInformationT.FirmwareVersionRazor
                        {
                            get { return firmwareVersionRazor; }
                        }

                        LongVar IInformationT.FirmwareVersionApplication
                        {
                            get { return firmwareVersionApplication; }
                        }

                        LongVar IInformationT.SerialNumber
                        {
                            get { return serialNumber; }
                        }

                        LongVar IInformationT.OptionSlot0SerialNumberHigh
                        {
                            get { return optionSlot0SerialNumberHigh; }
                        }

                        LongVar IInformationT.OptionSlot0SerialNumberMid
                        {
                            get { return optionSlot0SerialNumberMid; }
                        }

                        LongVar IInformationT.OptionSlot0SerialNumberLow
                        {
                            get { return optionSlot0SerialNumberLow; }
                        }

                        LongVar IInformationT.OptionSlot1SerialNumberHigh
                        {
                            get { return optionSlot1SerialNumberHigh; }
                        }

                        LongVar IInformationT.OptionSlot1SerialNumberMid
                        {
                            get { return optionSlot1SerialNumberMid; }
                        }

                        LongVar IInformationT.OptionSlot1SerialNumberLow
                        {
                            get { return optionSlot1SerialNumberLow; }
                        }

                        /// <summary>
                        /// Returns this node as its concrete type for callers that hold only
                        /// IInformationT.
                        /// </summary>
                        InformationT IInformationT.GetVar()
                        {
                            return this;
                        }
                    }

                    /// <summary>
                    /// The read-only view of InformationT that IControllerT.Information hands out;
                    /// it offers no setters, only the LongVar members themselves.
                    /// </summary>
                    public interface IInformationT
                    {
                        LongVar HardwareVersion { get; }
                        LongVar FirmwareVersion { get; }
                        LongVar FirmwareVersionRazor { get; }
                        LongVar FirmwareVersionApplication { get; }
                        LongVar SerialNumber { get; }
                        LongVar OptionSlot0SerialNumberHigh { get; }
                        LongVar OptionSlot0SerialNumberMid { get; }
                        LongVar OptionSlot0SerialNumberLow { get; }
                        LongVar OptionSlot1SerialNumberHigh { get; }
                        LongVar OptionSlot1SerialNumberMid { get; }
                        LongVar OptionSlot1SerialNumberLow { get; }
                        InformationT GetVar();
                    }

                    #endregion
                }

                /// <summary>
                /// The view of ControllerT returned by IConfigurationT.Controller; Information is
                /// typed as the nested IInformationT, not as the concrete class.
                /// </summary>
                public interface IControllerT
                {
                    IntVar Id { get; }
                    StringVar Description { get; }
                    StringVar Name { get; }
                    TypeConfigurationLoadVoltageT LoadVoltage { get; }
                    ControllerT.IInformationT Information { get; }
                    ControllerT GetVar();
                }


                #endregion

                
            }

            #endregion

            #region Type PluginConfigurationT

            // Zallevia.TORNETOR.PlugInImplementation.CmmxBase.CmmxT.PluginConfigurationT

            public class PluginConfigurationT : GenBaseComplexVar, IPluginConfigurationT
            {
                /// <summary>
                /// The five BoolVar flags of this node; none is given a starting value here.
                /// </summary>
                private BoolVar stepperMotorsSupported;
                private BoolVar loadVoltageSupported;
                private BoolVar ignoreMotorOverheatErrorSupported;
                private BoolVar statorSettingsNeeded;
                private BoolVar temperatureSensorDisabled;

                /// <summary>
                /// Adds the five flags under keys matching their field names, gives each
                /// DefaultSaveData and sets Fixed last.
                /// </summary>
                public PluginConfigurationT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(stepperMotorsSupported = new BoolVar("StepperMotorsSupported"));
                    Add(loadVoltageSupported = new BoolVar("LoadVoltageSupported"));
                    Add(ignoreMotorOverheatErrorSupported = new BoolVar("IgnoreMotorOverheatErrorSupported"));
                    Add(statorSettingsNeeded = new BoolVar("StatorSettingsNeeded"));
                    Add(temperatureSensorDisabled = new BoolVar("TemperatureSensorDisabled"));

                    stepperMotorsSupported.DefaultSaveData = true;
                    loadVoltageSupported.DefaultSaveData = true;
                    ignoreMotorOverheatErrorSupported.DefaultSaveData = true;
                    statorSettingsNeeded.DefaultSaveData = true;
                    temperatureSensorDisabled.DefaultSaveData = true;
                    Fixed = true;
                }

                /// <summary>
                /// Copy constructor: rebinds the five flags through SetFields after the base copy.
                /// </summary>
                public PluginConfigurationT(PluginConfigurationT source)
                    : base(source)
                {
                    SetFields();
                }

                protected PluginConfigurationT(PluginConfigurationT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Adds nothing beyond the base initialisation; none of the flags gets an
                /// expression.
                /// </summary>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);
                }

                /// <summary>
                /// The keys must match the constructor's BoolVar names, or indexing or casting
                /// fails after a copy.
                /// </summary>
                private void SetFields()
                {
                    stepperMotorsSupported = (BoolVar)Members["StepperMotorsSupported"];
                    loadVoltageSupported = (BoolVar)Members["LoadVoltageSupported"];
                    ignoreMotorOverheatErrorSupported = (BoolVar)Members["IgnoreMotorOverheatErrorSupported"];
                    statorSettingsNeeded = (BoolVar)Members["StatorSettingsNeeded"];
                    temperatureSensorDisabled = (BoolVar)Members["TemperatureSensorDisabled"];
                }

                /// <summary>
                /// Explicit members of IPluginConfigurationT; each returns the matching flag.
                /// </summary>
                BoolVar IPluginConfigurationT.StepperMotorsSupported
                {
                    get { return stepperMotorsSupported; }
                }

                BoolVar IPluginConfigurationT.LoadVoltageSupported
                {
                    get { return loadVoltageSupported; }
                }

                BoolVar IPluginConfigurationT.IgnoreMotorOverheatErrorSupported
                {
                    get { return ignoreMotorOverheatErrorSupported; }
                }

                BoolVar IPluginConfigurationT.StatorSettingsNeeded
                {
                    get { return statorSettingsNeeded; }
                }

                BoolVar IPluginConfigurationT.TemperatureSensorDisabled
                {
                    get { return temperatureSensorDisabled; }
                }

                /// <summary>
                /// Returns this node as its concrete type for callers that hold only
                /// IPluginConfigurationT.
                /// </summary>
                PluginConfigurationT IPluginConfigurationT.GetVar()
                {
                    return this;
                }
            }

            #endregion

            /// <summary>
            /// The view that ConfigurationT implements explicitly; Controller is typed as
            /// IControllerT, while the other members are typed as the concrete variable classes.
            /// </summary>
            public interface IConfigurationT
            {
                ConfigurationT.IControllerT Controller { get; }
                TypeControllerTypeT ControllerType { get; }
                TypeConfigurationOptionSlotT OptionSlot0 { get; }
                TypeConfigurationOptionSlotT OptionSlot1 { get; }
                DoubleVar TotalRatedCurrent { get; }
                BoolVar DeactivateValidator { get; }
                TypeCommandControlRequestT CommandControlRequest { get; }
                ConfigurationT GetVar();
            }

            /// <summary>
            /// The view that PluginConfigurationT implements explicitly, giving read access to its
            /// five flags and the node itself.
            /// </summary>
            public interface IPluginConfigurationT
            {
                BoolVar StepperMotorsSupported { get; }
                BoolVar LoadVoltageSupported { get; }
                BoolVar IgnoreMotorOverheatErrorSupported { get; }
                BoolVar StatorSettingsNeeded { get; }
                BoolVar TemperatureSensorDisabled { get; }
                PluginConfigurationT GetVar();
            }
            
        }

        #endregion

    }
}
