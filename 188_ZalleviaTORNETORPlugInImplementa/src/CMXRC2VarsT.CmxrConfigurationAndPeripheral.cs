namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase;

    /// <summary>
    /// This class holds the variables of the controller.
    /// </summary>
    public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
    {
        #region Types

        #region CmxrT
        /// <summary>
        /// This class holds internal Cmxr variables.
        /// </summary>
        public partial class CmxrT : GenBaseComplexVar, ICmxrT
        {
            /// <summary>
            /// This class holds static configuration of system.
            /// </summary>
            public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
            {
                /// <summary>
                /// This class holds the CPU parameter configuration.
                /// </summary>
                public partial class CpuParametersT : GenBaseComplexVar, ICpuParametersT
                {
                    #region NIC1T
                    /// <summary>
                    /// This class holds the NIC1 parameter configuration.
                    /// </summary>
                    public partial class NIC1T : GenBaseComplexVar, INIC1T
                    {
                        LongVar ipAddress;
                        LongVar subnetMask;
                        LongVar gatewayAddress;

                        /// <summary>
                        /// Initializes a new instance of <see cref="NIC1T"/>.
                        /// </summary>
                        /// <param name="name">The name.</param>
                        /// <param name="varFactory">The variable factory.</param>
                        public NIC1T(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // DefaultSaveData is set on the container and on each address member,
                            // so all three are saved even while they hold default values.
                            DefaultSaveData = true;
                            Add(ipAddress = new LongVar("IpAddress"));
                            Add(subnetMask = new LongVar("SubnetMask"));
                            Add(gatewayAddress = new LongVar("GatewayAddress"));

                            subnetMask.DefaultSaveData = true;
                            ipAddress.DefaultSaveData = true;
                            gatewayAddress.DefaultSaveData = true;

                            // Fixed is set after all members are added, which closes the member
                            // set. Any further Add must go above this line.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Initializes a new instance of <see cref="NIC1T"/> which
                        /// will be a deep copy of <paramref name="source"/>.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        public NIC1T(NIC1T source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Copy constructor.
                        /// </summary>
                        /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                        /// <see cref="VarStateDefinition"/>
                        /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                        /// <param name="source">Source object.</param>
                        /// <param name="beginInit">Beginn initialization or copy var
                        /// in state <see cref="VarStateReady"/></param>
                        /// <param name="excludeExpressions">Do not copy expressions.</param>
                        protected NIC1T(NIC1T source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Initializes the member.
                        /// </summary>
                        /// <param name="calcFactory">The calculation factory.</param>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // A zero mask counts as invalid. This rule has no condition, so NIC1
                            // is always checked.
                            subnetMask.AddValidator(new Validator("{this} != 0", "ValidationMessage_InvalidNetworkAddress", null, true, calcFactory));

                            // A zero address counts as invalid. The network rule below also reads
                            // this address.
                            ipAddress.AddValidator(new Validator("{this} != 0", "ValidationMessage_InvalidNetworkAddress", null, true, calcFactory));
                            // NIC1 must sit in a different network than NIC2, judged with both
                            // subnet masks. The condition limits this check to when NIC2Active is
                            // set, so a lone NIC1 is never compared against an unused NIC2.
                            ipAddress.AddValidator(new Validator("IsDifferentNetwork({this}, {NIC2.IpAddress}, {SubnetMask}, {NIC2.SubnetMask})", "ValidationMessage_NetworksMustDiffer", "{NIC2Active}", true, calcFactory));
                        }

                        /// <summary>
                        /// Re-binds the typed fields after a copy: the base copy constructor
                        /// rebuilds Members, so fields set by the name constructor would not point
                        /// into the copy. The keys must match the names passed to the LongVar
                        /// constructors, or the cast lookup fails.
                        /// </summary>
                        void SetFields()
                        {
                            ipAddress = (LongVar)Members["IpAddress"];
                            subnetMask = (LongVar)Members["SubnetMask"];
                            gatewayAddress = (LongVar)Members["GatewayAddress"];
                        }

                        #region INIC1T

                        LongVar INIC1T.IpAddress
                        {
                            get { return ipAddress; }
                        }

                        #endregion
                    }
                    #endregion

                    #region NIC2T
                    /// <summary>
                    /// This class holds the NIC2 parameter configuration.
                    /// </summary>
                    public class NIC2T : GenBaseComplexVar, INIC2T
                    {
                        LongVar ipAddress;
                        LongVar subnetMask;

                        /// <summary>
                        /// Initializes a new instance of <see cref="NIC2T"/>.
                        /// </summary>
                        /// <param name="name">The name.</param>
                        /// <param name="varFactory">The variable factory.</param>
                        public NIC2T(string name, VariantFactory varFactory)
                            : base(name)
                        {
                            // NIC2 has no gateway member, unlike NIC1. Its interface exposes only
                            // the address and the mask.
                            DefaultSaveData = true;
                            Add(ipAddress = new LongVar("IpAddress"));
                            Add(subnetMask = new LongVar("SubnetMask"));

                            subnetMask.DefaultSaveData = true;
                            ipAddress.DefaultSaveData = true;

                            // Closes the member set. Add further members above this line.
                            Fixed = true;
                        }

                        /// <summary>
                        /// Initializes a new instance of <see cref="NIC2T"/> which
                        /// will be a deep copy of <paramref name="source"/>.
                        /// </summary>
                        /// <param name="source">The source.</param>
                        public NIC2T(NIC2T source)
                            : base(source)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Copy constructor.
                        /// </summary>
                        /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                        /// <see cref="VarStateDefinition"/>
                        /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                        /// <param name="source">Source object.</param>
                        /// <param name="beginInit">Beginn initialization or copy var
                        /// in state <see cref="VarStateReady"/></param>
                        /// <param name="excludeExpressions">Do not copy expressions.</param>
                        protected NIC2T(NIC2T source, bool beginInit, bool excludeExpressions)
                            : base(source, beginInit, excludeExpressions)
                        {
                            SetFields();
                        }

                        /// <summary>
                        /// Initializes the member.
                        /// </summary>
                        /// <param name="calcFactory">The calculation factory.</param>
                        protected override void DoInit(CalculatorFactory calcFactory)
                        {
                            base.DoInit(calcFactory);

                            // Unlike NIC1, the NIC2 checks apply only while NIC2Active is set, so
                            // a zero mask or address on an inactive second card is accepted.
                            subnetMask.AddValidator(new Validator("{this} != 0", "ValidationMessage_InvalidNetworkAddress", "{NIC2Active}", true, calcFactory));

                            ipAddress.AddValidator(new Validator("{this} != 0", "ValidationMessage_InvalidNetworkAddress", "{NIC2Active}", true, calcFactory));
                            // The mirror of the NIC1 rule, so both addresses are flagged when the
                            // two networks overlap. Both checks use the same NIC2Active condition.
                            ipAddress.AddValidator(new Validator("IsDifferentNetwork({this}, {NIC1.IpAddress}, {SubnetMask}, {NIC1.SubnetMask})", "ValidationMessage_NetworksMustDiffer", "{NIC2Active}", true, calcFactory));
                        }

                        /// <summary>
                        /// Re-binds the typed fields to the copied members. Each key must equal the
                        /// name given in the constructor, or the lookup breaks every copy.
                        /// </summary>
                        void SetFields()
                        {
                            ipAddress = (LongVar)Members["IpAddress"];
                            subnetMask = (LongVar)Members["SubnetMask"];
                        }

                        #region INIC2T

                        LongVar INIC2T.IpAddress
                        {
                            get { return ipAddress; }
                        }

                        LongVar INIC2T.SubnetMask
                        {
                            get { return subnetMask; }
                        }

                        NIC2T INIC2T.GetVar()
                        {
                            return this;
                        }

                        #endregion
                    }
                    #endregion

                    NIC1T nIC1;
                    BoolVar nIC2Active;
                    NIC2T nIC2;
                    StringVar deviceName;
                    StringVar interfaceName;
                    IntVar watchdogTimeout;
                    TypeLanguageT cdsaStartupLanguage;

                    /// <summary>
                    /// Initializes a new instance of <see cref="CpuParametersT"/>.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The variable factory.</param>
                    public CpuParametersT(string name, VariantFactory varFactory)
                        : base(name)
                    {
                        // Member names given here are the keys SetFields uses for lookup. Renaming
                        // one means changing both places.
                        DefaultSaveData = true;
                        Add(nIC1 = new NIC1T("NIC1", varFactory));
                        Add(nIC2Active = new BoolVar("NIC2Active"));
                        Add(nIC2 = new NIC2T("NIC2", varFactory));

                        Add(deviceName = new StringVar("DeviceName"));
                        Add(interfaceName = new StringVar("InterfaceName"));
                        Add(watchdogTimeout = new IntVar("WatchdogTimeout"));
                        Add(cdsaStartupLanguage = new TypeLanguageT("CdsaStartupLanguage", varFactory));

                        // Gives the timeout a default of 1000, which lies inside the 0 to 10000
                        // range checked in DoInit.
                        watchdogTimeout.DefaultSaveData = true;
                        watchdogTimeout.SetValue("1000", null);

                        interfaceName.DefaultSaveData = true;
                        interfaceName.SetValue("PLC", null);

                        deviceName.DefaultSaveData = true;
                        deviceName.SetValue("CMXR-C2", null);

                        // NIC2Active has no explicit value here. Its default is what decides
                        // whether the NIC2 rules and the NIC1 network rule are evaluated.
                        nIC2Active.DefaultSaveData = true;

                        // Fixed is set last, after all members and defaults.
                        Fixed = true;
                    }

                    /// <summary>
                    /// Initializes a new instance of <see cref="CpuParametersT"/> which
                    /// will be a deep copy of <paramref name="source"/>.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public CpuParametersT(CpuParametersT source)
                        : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Copy constructor.
                    /// </summary>
                    /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                    /// <see cref="VarStateDefinition"/>
                    /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                    /// <param name="source">Source object.</param>
                    /// <param name="beginInit">Beginn initialization or copy var
                    /// in state <see cref="VarStateReady"/></param>
                    /// <param name="excludeExpressions">Do not copy expressions.</param>
                    protected CpuParametersT(CpuParametersT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Initializes the member.
                    /// </summary>
                    /// <param name="calcFactory">The calculation factory.</param>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);

                        // Together with the next rule this keeps the timeout within 0 to 10000
                        // inclusive. The default of 1000 set in the constructor lies inside that
                        // range.
                        watchdogTimeout.AddValidator(new Validator("{this} >= 0", "ValidationMessage_InvalidWatchdogTimeout", null, true, calcFactory));
                        watchdogTimeout.AddValidator(new Validator("{this} <= 10000", "ValidationMessage_InvalidWatchdogTimeout", null, true, calcFactory));

                        // The three interface name rules apply only while ControllerInterface is
                        // non-zero. With the interface at zero, an empty or reserved name passes.
                        interfaceName.AddValidator(new Validator("StrLen({this}) > 0", "ValidationMessage_InputNecessary", "{Cmxr.Configuration.ControllerInterface} != 0", true, calcFactory));
                        interfaceName.AddValidator(new Validator("IsValidTaltetoName({this})", "ValidationMessage_NameContainsIncorrectCharacters", "{Cmxr.Configuration.ControllerInterface} != 0", true, calcFactory));
                        // The name must not be one of the runtime's reserved identifiers. The list
                        // is read from Runtime.ReservedIdentifiers when the rule is evaluated.
                        interfaceName.AddValidator(new Validator("!IsReservedIdentifier({this}, {Runtime.ReservedIdentifiers})", "ValidationMessage_NameIsReservedIdentifier", "{Cmxr.Configuration.ControllerInterface} != 0", true, calcFactory));

                        // The device name is always required and must be a valid NetBIOS name. The
                        // default "CMXR-C2" is set in the constructor.
                        deviceName.AddValidator(new Validator("StrLen({this}) > 0", "ValidationMessage_InputNecessary", null, true, calcFactory));
                        deviceName.AddValidator(new Validator("IsValidNetBiosName({this})", "ValidationMessage_NameContainsIncorrectCharacters", null, true, calcFactory));
                    }

                    /// <summary>
                    /// Re-binds every typed field to the members the base copy brought over. Add an
                    /// entry here for each member added in the name constructor, keyed by that
                    /// member's name, or the field stays unset in copies.
                    /// </summary>
                    void SetFields()
                    {
                        nIC1 = (NIC1T)Members["NIC1"];
                        nIC2Active = (BoolVar)Members["NIC2Active"];
                        nIC2 = (NIC2T)Members["NIC2"];
                        deviceName = (StringVar)Members["DeviceName"];
                        interfaceName = (StringVar)Members["InterfaceName"];
                        watchdogTimeout = (IntVar)Members["WatchdogTimeout"];
                        cdsaStartupLanguage = (TypeLanguageT)Members["CdsaStartupLanguage"];
                    }

                    #region ICpuParametersT

                    INIC1T ICpuParametersT.NIC1
                    {
                        get { return nIC1; }
                    }

                    BoolVar ICpuParametersT.NIC2Active
                    {
                        get { return nIC2Active; }
                    }

                    INIC2T ICpuParametersT.NIC2
                    {
                        get { return nIC2; }
                    }

                    StringVar ICpuParametersT.DeviceName
                    {
                        get { return deviceName; }
                    }

                    StringVar ICpuParametersT.InterfaceName
                    {
                        get { return interfaceName; }
                    }

                    IntVar ICpuParametersT.WatchdogTimeout
                    {
                        get { return watchdogTimeout; }
                    }

                    TypeLanguageT ICpuParametersT.CdsaStartupLanguage
                    {
                        get { return cdsaStartupLanguage; }
                    }

                    CpuParametersT ICpuParametersT.GetVar()
                    {
                        return this;
                    }

                    #endregion
                }
                #region OptionCardsT
                /// <summary>
                /// This class holds the option card configuration.
                /// </summary>
                public class OptionCardsT : GenBaseArrayVar, IOptionCardsT
                {
                    /// <summary>
                    /// Initializes a new instance of <see cref="OptionCardsT"/>.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The variable factory.</param>
                    public OptionCardsT(string name, VariantFactory varFactory)
                    : base(name, new TypeCardT("Card", varFactory))
                    {
                        // The TypeCardT passed to base is the template for entries. This
                        // constructor adds no cards, so the list starts empty.
                        DefaultSaveData = true;
                        // BeginInit is called on the template, the same as in the other array
                        // types here.
                        TemplateMember.BeginInit();
                    }

                    /// <summary>
                    /// Initializes a new instance of <see cref="OptionCardsT"/> which
                    /// will be a deep copy of <paramref name="source"/>.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public OptionCardsT(OptionCardsT source)
                        : base(source) { }

                    /// <summary>
                    /// Copy constructor.
                    /// </summary>
                    /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                    /// <see cref="VarStateDefinition"/>
                    /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                    /// <param name="source">Source object.</param>
                    /// <param name="beginInit">Beginn initialization or copy var
                    /// in state <see cref="VarStateReady"/></param>
                    /// <param name="excludeExpressions">Do not copy expressions.</param>
                    protected OptionCardsT(OptionCardsT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions) { }

                    #region IOptionCardsT
                    /// <summary>
                    /// Indexes straight into Members with no range check. The index must be from 0
                    /// to GetCount() - 1.
                    /// </summary>
                    ITypeCardT IOptionCardsT.this[int i]
                    {
                        get { return (ITypeCardT)base.Members[i]; }
                    }

                    int IOptionCardsT.GetCount()
                    {
                        return base.Count;
                    }

                    OptionCardsT IOptionCardsT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion
                TypeControllerInterfaceT controllerInterface;
                TypeOperatingModeT operatingMode;
                BoolVar enableCodesys;
                CpuParametersT cpuParameters;
                OptionCardsT optionCards;
                SignalSelectionT signalSelection;


                /// <summary>
                /// Initializes a new instance of <see cref="ConfigurationT"/>.
                /// </summary>
                /// <param name="name">The name of variable.</param>
                /// <param name="varFactory">The variable factory.</param>
                public ConfigurationT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    DefaultSaveData = true;
                    Add(controllerInterface = new TypeControllerInterfaceT("ControllerInterface", varFactory));
                    Add(operatingMode = new TypeOperatingModeT("OperatingMode", varFactory));
                    Add(enableCodesys = new BoolVar("EnableCodesys"));
                    Add(cpuParameters = new CpuParametersT("CpuParameters", varFactory));
                    Add(optionCards = new OptionCardsT("OptionCards", varFactory));
                    Add(signalSelection = new SignalSelectionT("SignalSelection", varFactory));
                    enableCodesys.DefaultSaveData = true;
                    // Codesys is enabled by default and is saved with the default value.
                    enableCodesys.SetValue("true", null);

                    // Closes the member set once all six members are added.
                    Fixed = true;
                }

                /// <summary>
                /// Initializes a new instance of <see cref="ConfigurationT"/> which
                /// will be a deep copy of <paramref name="source"/>.
                /// </summary>
                /// <param name="source">The source.</param>
                public ConfigurationT(ConfigurationT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Copy constructor.
                /// </summary>
                /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                /// <see cref="VarStateDefinition"/>
                /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                /// <param name="source">Source object.</param>
                /// <param name="beginInit">Beginn initialization or copy var
                /// in state <see cref="VarStateReady"/></param>
                /// <param name="excludeExpressions">Do not copy expressions.</param>
                protected ConfigurationT(ConfigurationT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Initializes the member.
                /// </summary>
                /// <param name="calcFactory">The calculation factory.</param>
                protected override void DoInit(CalculatorFactory calcFactory)
                {
                    base.DoInit(calcFactory);

                }

                /// <summary>
                /// Re-binds the typed fields after a copy. Keys must match the names used in the
                /// name constructor, and the casts must match the types built there.
                /// </summary>
                void SetFields()
                {
                    controllerInterface = (TypeControllerInterfaceT)Members["ControllerInterface"];
                    operatingMode = (TypeOperatingModeT)Members["OperatingMode"];
                    enableCodesys = (BoolVar)Members["EnableCodesys"];
                    cpuParameters = (CpuParametersT)Members["CpuParameters"];
                    optionCards = (OptionCardsT)Members["OptionCards"];
                    signalSelection = (SignalSelectionT)Members["SignalSelection"];
                }

                #region IConfigurationT

                TypeControllerInterfaceT IConfigurationT.ControllerInterface
                {
                    get { return controllerInterface; }
                }

                TypeOperatingModeT IConfigurationT.OperatingMode
                {
                    get { return operatingMode; }
                }

                BoolVar IConfigurationT.EnableCodesys
                {
                    get { return enableCodesys; }
                }

                ICpuParametersT IConfigurationT.CpuParameters
                {
                    get { return cpuParameters; }
                }

                IOptionCardsT IConfigurationT.OptionCards
                {
                    get { return optionCards; }
                }

                ISignalSelectionT IConfigurationT.SignalSelection
                {
                    get { return signalSelection; }
                }

                ConfigurationT IConfigurationT.GetVar()
                {
                    return this;
                }

                #endregion
            }

            #region DynamicValuesT
            /// <summary>
            /// This class holds dynamic configuration of system.
            /// </summary>
            public partial class DynamicValuesT : GenBaseComplexVar, IDynamicValuesT
            {
                #region PtpT
                /// <summary>
                /// This class holds the ptp speed dynamic values.
                /// </summary>
                public class PtpT : GenBaseArrayVar, IPtpT
                {
                    /// <summary>
                    /// Initializes a new instance of <see cref="PtpT"/>.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The variable factory.</param>
                    public PtpT(string name, VariantFactory varFactory)
                        : base(name, new TypeHandlingLimitsT("Entry", varFactory))
                    {
                        // The template TypeHandlingLimitsT("Entry") describes new entries. The
                        // three entries below make a fresh table start with Entry0 to Entry2, so
                        // GetCount() returns 3 until entries are added or removed.
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        Add(new TypeHandlingLimitsT("Entry0", varFactory));
                        Add(new TypeHandlingLimitsT("Entry1", varFactory));
                        Add(new TypeHandlingLimitsT("Entry2", varFactory));
                    }

                    /// <summary>
                    /// Initializes a new instance of <see cref="PtpT"/> which
                    /// will be a deep copy of <paramref name="source"/>.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public PtpT(PtpT source)
                        : base(source) { }

                    /// <summary>
                    /// Copy constructor.
                    /// </summary>
                    /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                    /// <see cref="VarStateDefinition"/>
                    /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                    /// <param name="source">Source object.</param>
                    /// <param name="beginInit">Beginn initialization or copy var
                    /// in state <see cref="VarStateReady"/></param>
                    /// <param name="excludeExpressions">Do not copy expressions.</param>
                    protected PtpT(PtpT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions) { }

                    #region IPtpT
                    /// <summary>
                    /// No range check is done here. Valid indexes are 0 to GetCount() - 1, which is
                    /// 0 to 2 for a new table.
                    /// </summary>
                    ITypeHandlingLimitsT IPtpT.this[int i]
                    {
                        get { return (ITypeHandlingLimitsT)base.Members[i]; }
                    }

                    int IPtpT.GetCount()
                    {
                        return base.Count;
                    }

                    PtpT IPtpT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion

                #region CartesianT
                /// <summary>
                /// This class holds the cartesian speed dynamic values.
                /// </summary>
                public partial class CartesianT : GenBaseArrayVar, ICartesianT
                {
                    #region ICartesianT
                    /// <summary>
                    /// Casts each member to ITypeHandlingLimitsT, so every element must implement
                    /// that interface.
                    /// </summary>
                    ITypeHandlingLimitsT ICartesianT.this[int i]
                    {
                        get { return (ITypeHandlingLimitsT)Members[i]; }
                    }

                    int ICartesianT.GetCount()
                    {
                        return Count;
                    }

                    CartesianT ICartesianT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion

                /// <summary>
                /// This interface provides the properties of <see cref="PtpT"/>.
                /// </summary>
                public interface IPtpT : System.Collections.IEnumerable
                {
                    /// <summary>
                    /// Gets the <see cref="ITypeHandlingLimitsT"/> at the specified index.
                    /// </summary>
                    ITypeHandlingLimitsT this[int index] { get; }

                    /// <summary>
                    /// Gets the count.
                    /// </summary>
                    int GetCount();

                    /// <summary>
                    /// Gets the members of this instance.
                    /// </summary>
                    PtpT GetVar();


                }

                /// <summary>
                /// This interface provides the properties of <see cref="SetupModeT"/>.
                /// </summary>
                public interface ISetupModeT
                {
                    /// <summary>
                    /// This property returns the reduced cartesian speed.
                    /// </summary>
                    ITypeHandlingLimitsEntryT ReducedCartesianSpeed { get; }

                    /// <summary>
                    /// This property returns the redcued orientation speed.
                    /// </summary>
                    ITypeHandlingLimitsEntryT ReducedOrientationSpeed { get; }

                    /// <summary>
                    /// Gets the members of this instance.
                    /// </summary>
                    SetupModeT GetVar();

                }

                /// <summary>
                /// This interface provides the properties of <see cref="CartesianT"/>.
                /// </summary>
                public interface ICartesianT : System.Collections.IEnumerable
                {
                    /// <summary>
                    /// Gets the <see cref="ITypeHandlingLimitsT"/> at the specified index.
                    /// </summary>
                    ITypeHandlingLimitsT this[int index] { get; }

                    /// <summary>
                    /// Gets the count.
                    /// </summary>
                    int GetCount();

                    /// <summary>
                    /// Gets the members of this instance.
                    /// </summary>
                    CartesianT GetVar();


                }

                /// <summary>
                /// This interface provides the properties of <see cref="OrientationT"/>.
                /// </summary>
                public interface IOrientationT : System.Collections.IEnumerable
                {
                    /// <summary>
                    /// Gets the <see cref="ITypeHandlingLimitsT"/> at the specified index.
                    /// </summary>
                    ITypeHandlingLimitsT this[int index] { get; }

                    /// <summary>
                    /// Gets the count.
                    /// </summary>
                    int GetCount();

                    /// <summary>
                    /// Gets the members of this instance.
                    /// </summary>
                    OrientationT GetVar();


                }
            }
            #endregion

            /// <summary>
            /// This class holds the peripheral configuration.
            /// </summary>
            public class PeripheralT : GenBaseComplexVar, IPeripheralT
            {
                #region DeviceListT
                /// <summary>
                /// This class holds the peripheral devices.
                /// </summary>
                public class DeviceListT : GenBaseArrayVar, IDeviceListT
                {
                    /// <summary>
                    /// Initializes a new instance of <see cref="DeviceListT"/>.
                    /// </summary>
                    /// <param name="name">The name.</param>
                    /// <param name="varFactory">The variable factory.</param>
                    public DeviceListT(string name, VariantFactory varFactory)
                        : base(name, new TypeDeviceListEntryT("Item", varFactory))
                    {
                        // The template TypeDeviceListEntryT("Item") describes new entries. The
                        // constructor adds Item0 to Item4, so a new list holds five devices.
                        DefaultSaveData = true;
                        TemplateMember.BeginInit();
                        Add(new TypeDeviceListEntryT("Item0", varFactory));
                        Add(new TypeDeviceListEntryT("Item1", varFactory));
                        Add(new TypeDeviceListEntryT("Item2", varFactory));
                        Add(new TypeDeviceListEntryT("Item3", varFactory));
                        Add(new TypeDeviceListEntryT("Item4", varFactory));
                    }

                    /// <summary>
                    /// Initializes a new instance of <see cref="DeviceListT"/> which
                    /// will be a deep copy of <paramref name="source"/>.
                    /// </summary>
                    /// <param name="source">The source.</param>
                    public DeviceListT(DeviceListT source)
                        : base(source) { }

                    /// <summary>
                    /// Copy constructor.
                    /// </summary>
                    /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                    /// <see cref="VarStateDefinition"/>
                    /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                    /// <param name="source">Source object.</param>
                    /// <param name="beginInit">Beginn initialization or copy var
                    /// in state <see cref="VarStateReady"/></param>
                    /// <param name="excludeExpressions">Do not copy expressions.</param>
                    protected DeviceListT(DeviceListT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions) { }

                    #region IDeviceListT
                    /// <summary>
                    /// No range check is done here. Valid indexes are 0 to GetCount() - 1, which is
                    /// 0 to 4 for a new list.
                    /// </summary>
                    ITypeDeviceListEntryT IDeviceListT.this[int i]
                    {
                        get { return (ITypeDeviceListEntryT)base.Members[i]; }
                    }

                    int IDeviceListT.GetCount()
                    {
                        return base.Count;
                    }

                    DeviceListT IDeviceListT.GetVar()
                    {
                        return this;
                    }
                    #endregion
                }
                #endregion


                /// <summary>
                /// This interface provides the properties of <see cref="DeviceListT"/>.
                /// </summary>
                public interface IDeviceListT : System.Collections.IEnumerable
                {
                    /// <summary>
                    /// Gets the <see cref="ITypeDeviceListEntryT"/> at the specified index.
                    /// </summary>
                    ITypeDeviceListEntryT this[int index] { get; }

                    /// <summary>
                    /// Gets the count.
                    /// </summary>
                    int GetCount();

                    /// <summary>
                    /// Gets the members of this instance.
                    /// </summary>
                    DeviceListT GetVar();


                }
                TypeCANBaudrateT cANBaudrate;

                DeviceListT deviceList;

                /// <summary>
                /// Initializes a new instance of <see cref="PeripheralT"/>.
                /// </summary>
                /// <param name="name">The name.</param>
                /// <param name="varFactory">The variable factory.</param>
                public PeripheralT(string name, VariantFactory varFactory)
                    : base(name)
                {
                    // Only the baud rate and the device list are held here. Fixed closes the set
                    // below.
                    DefaultSaveData = true;
                    Add(cANBaudrate = new TypeCANBaudrateT("CANBaudrate", varFactory));
                    Add(deviceList = new DeviceListT("DeviceList", varFactory));

                    // Closes the member set. Add further members above this line.
                    Fixed = true;
                }

                /// <summary>
                /// Initializes a new instance of <see cref="PeripheralT"/> which
                /// will be a deep copy of <paramref name="source"/>.
                /// </summary>
                /// <param name="source">The source.</param>
                public PeripheralT(PeripheralT source)
                    : base(source)
                {
                    SetFields();
                }

                /// <summary>
                /// Copy constructor.
                /// </summary>
                /// <remarks>If the <see cref="GenBaseVar.VarState"/> is the 
                /// <see cref="VarStateDefinition"/>
                /// then <paramref name="beginInit"/> must be <c>true</c>!</remarks>
                /// <param name="source">Source object.</param>
                /// <param name="beginInit">Beginn initialization or copy var
                /// in state <see cref="VarStateReady"/></param>
                /// <param name="excludeExpressions">Do not copy expressions.</param>
                protected PeripheralT(PeripheralT source, bool beginInit, bool excludeExpressions)
                    : base(source, beginInit, excludeExpressions)
                {
                    SetFields();
                }

                /// <summary>
                /// Re-binds the typed fields after a copy. The keys must match the member names
                /// given in the name constructor.
                /// </summary>
                void SetFields()
                {
                    cANBaudrate = (TypeCANBaudrateT)Members["CANBaudrate"];
                    deviceList = (DeviceListT)Members["DeviceList"];
                }


                #region IPeripheralT

                TypeCANBaudrateT IPeripheralT.CANBaudrate
                {
                    get { return cANBaudrate; }
                }

                IDeviceListT IPeripheralT.DeviceList
                {
                    get { return deviceList; }
                }

                PeripheralT IPeripheralT.GetVar()
                {
                    return this;
                }
                #endregion
            }
        }
        #endregion

        #endregion
    }
}
