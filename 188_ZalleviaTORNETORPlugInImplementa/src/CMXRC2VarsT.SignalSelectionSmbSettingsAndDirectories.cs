/*
 * Builds named groups of typed configuration variables (string, bool, int, long and nested group
 * values) and exposes each group through a read-only interface. Every concrete group follows the
 * same pattern. The name constructor creates its child values and registers them with Add, marks
 * them with DefaultSaveData, may set defaults, and sets Fixed last. The copy constructors let the
 * base constructor build the members and then re-bind the cached fields by name in SetFields.
 * DoInit attaches validators or expressions once a CalculatorFactory is available, and each
 * interface's GetVar hands back the concrete group object.
 */
#region
using System.Collections;
using System.Collections.Generic;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
#endregion
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
	public partial class CMXRC2VarsT : DrivesVarsT, ICMXRC2VarsT
	{
        public partial class CmxrT : GenBaseComplexVar, ICmxrT
        {
		    public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT
            {
                /// <summary>
                /// Read-only view of the six signal names held by SignalSelectionT; every signal is
                /// a StringVar.
                /// </summary>
                public interface ISignalSelectionT
                {
                    StringVar EmergencyStop { get; }
                    StringVar AcknowlegeButton { get; }
                    StringVar SetupMode { get; }
                    StringVar AutomaticMode { get; }
                    StringVar FeedbackSetupMode { get; }
                    StringVar FeedbackAutomaticMode { get; }
                    SignalSelectionT GetVar();
                }
                /// <summary>
                /// Read-only view of the CPU parameter group; the two network interface groups are
                /// typed through CpuParametersT's nested interfaces, and their addresses are
                /// LongVar values.
                /// </summary>
                public interface ICpuParametersT
                {
                    CpuParametersT.INIC1T NIC1 { get; }
                    BoolVar NIC2Active { get; }
                    CpuParametersT.INIC2T NIC2 { get; }
                    StringVar DeviceName { get; }
                    StringVar InterfaceName { get; }
                    IntVar WatchdogTimeout { get; }
                    TypeLanguageT CdsaStartupLanguage { get; }
                    CpuParametersT GetVar();
                }
                /// <summary>
                /// Collection view over option cards: callers can enumerate it via IEnumerable or
                /// read single ITypeCardT entries through the indexer, with GetCount giving the
                /// number of entries.
                /// </summary>
                public interface IOptionCardsT : IEnumerable
                {
                    ITypeCardT this[int index] { get; }

                    int GetCount();
                    OptionCardsT GetVar();
                }

                public partial class CpuParametersT : GenBaseComplexVar, ICpuParametersT
                {
                    /// <summary>
                    /// The first network interface group carries a gateway address; INIC2T below
                    /// offers only address and mask.
                    /// </summary>
                    public interface INIC1T
                    {
                        LongVar IpAddress { get; }
                        LongVar SubnetMask { get; }
                        LongVar GatewayAddress { get; }
                        NIC1T GetVar();
                    }

                    /// <summary>
                    /// Second network interface view, with no gateway member, unlike INIC1T.
                    /// </summary>
                    public interface INIC2T
                    {
                        LongVar IpAddress { get; }
                        LongVar SubnetMask { get; }
                        NIC2T GetVar();
                    }

                    public partial class NIC1T : GenBaseComplexVar, INIC1T
                    {
                        /// <summary>
                        /// Explicit interface implementation, so SubnetMask is reachable only
                        /// through an INIC1T reference and not on NIC1T directly.
                        /// </summary>
                        LongVar INIC1T.SubnetMask
                        {
                            get { return subnetMask; }
                        }

                        LongVar INIC1T.GatewayAddress
                        {
                            get { return gatewayAddress; }
                        }

                        /// <summary>
                        /// Returns the same object typed as NIC1T, so code holding only the
                        /// interface can get at the concrete group.
                        /// </summary>
                        NIC1T INIC1T.GetVar()
                        {
                            return this;
                        }
                    }
                }

                public class SignalSelectionT : GenBaseComplexVar, ISignalSelectionT
                {
                    /// <summary>
                    /// Cached references to the child values so the interface getters need no name
                    /// lookup; the name constructor assigns them inside the Add calls, and the copy
                    /// constructors assign them through SetFields.
                    /// </summary>
                    private StringVar emergencyStop,
                                      acknowlegeButton,
                                      setupMode,
                                      automaticMode,
                                      feedbackSetupMode,
                                      feedbackAutomaticMode;

                    /// <summary>
                    /// Creates the six signal values under fixed member names; those names are the
                    /// keys SetFields later looks up, so a rename must be made in both places.
                    /// </summary>
                    public SignalSelectionT(string name, VariantFactory varFactory) : base(name)
                    {
                        // The group itself is flagged for default saving as well as each child
                        // below.
                        DefaultSaveData = true;
                        Add(emergencyStop = new StringVar("EmergencyStop"));
                        Add(acknowlegeButton = new StringVar("AcknowlegeButton"));
                        Add(setupMode = new StringVar("SetupMode"));
                        Add(automaticMode = new StringVar("AutomaticMode"));
                        Add(feedbackSetupMode = new StringVar("FeedbackSetupMode"));
                        Add(feedbackAutomaticMode = new StringVar("FeedbackAutomaticMode"));

                        // No SetValue call follows for any of the six, so unlike SmbSettingsT this
                        // group sets no default values here.
                        feedbackAutomaticMode.DefaultSaveData = true;
                        feedbackSetupMode.DefaultSaveData = true;
                        automaticMode.DefaultSaveData = true;
                        setupMode.DefaultSaveData = true;
                        acknowlegeButton.DefaultSaveData = true;
                        emergencyStop.DefaultSaveData = true;

                        // Fixed is set only after every Add, so any new member must be added above
                        // this line.
                        Fixed = true;
                    }

                    /// <summary>
                    /// SetFields runs after base(source) and reads Members by name, so it relies on
                    /// the base constructor having filled Members with the same six names.
                    /// </summary>
                    public SignalSelectionT(SignalSelectionT source) : base(source)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Protected copy variant that passes beginInit and excludeExpressions straight
                    /// to the base constructor; the fields are re-bound the same way as in the
                    /// public copy constructor.
                    /// </summary>
                    protected SignalSelectionT(SignalSelectionT source, bool beginInit, bool excludeExpressions)
                        : base(source, beginInit, excludeExpressions)
                    {
                        SetFields();
                    }

                    /// <summary>
                    /// Only forwards to the base class; this group adds no validators or
                    /// expressions, in contrast to InterfaceSettingsT and RuntimeT.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory)
                    {
                        base.DoInit(calcFactory);
                    }

                    /// <summary>
                    /// Each key must match the name given to the StringVar constructor character
                    /// for character. A missing key or a member of another type makes the lookup or
                    /// the cast fail.
                    /// </summary>
                    private void SetFields()
                    {
                        emergencyStop = (StringVar)Members["EmergencyStop"];
                        acknowlegeButton = (StringVar)Members["AcknowlegeButton"];
                        setupMode = (StringVar)Members["SetupMode"];
                        automaticMode = (StringVar)Members["AutomaticMode"];
                        feedbackSetupMode = (StringVar)Members["FeedbackSetupMode"];
                        feedbackAutomaticMode = (StringVar)Members["FeedbackAutomaticMode"];
                    }

                    /// <summary>
                    /// Each explicit getter returns its cached field, which is valid only after one
                    /// of the constructors has assigned it.
                    /// </summary>
                    StringVar ISignalSelectionT.EmergencyStop
                    {
                        get { return emergencyStop; }
                    }

                    StringVar ISignalSelectionT.AcknowlegeButton
                    {
                        get { return acknowlegeButton; }
                    }

                    StringVar ISignalSelectionT.SetupMode
                    {
                        get { return setupMode; }
                    }

                    StringVar ISignalSelectionT.AutomaticMode
                    {
                        get { return automaticMode; }
                    }

                    StringVar ISignalSelectionT.FeedbackSetupMode
                    {
                        get { return feedbackSetupMode; }
                    }

                    StringVar ISignalSelectionT.FeedbackAutomaticMode
                    {
                        get { return feedbackAutomaticMode; }
                    }

                    /// <summary>
                    /// Returns this, typed as the concrete group, for callers that hold only
                    /// ISignalSelectionT.
                    /// </summary>
                    ConfigurationT.SignalSelectionT ISignalSelectionT.GetVar()
                    {
                        return this;
                    }
                }
            }

            /// <summary>
            /// Aggregate view of the configuration group, combining enum-like type values, a bool
            /// flag and three nested subgroup interfaces.
            /// </summary>
            public interface IConfigurationT
            {
                TypeControllerInterfaceT ControllerInterface { get; }
                TypeOperatingModeT OperatingMode { get; }
                BoolVar EnableCodesys { get; }
                ConfigurationT.ICpuParametersT CpuParameters { get; }
                ConfigurationT.IOptionCardsT OptionCards { get; }
                ConfigurationT.ISignalSelectionT SignalSelection { get; }
                ConfigurationT GetVar();
            }
            /// <summary>
            /// View of the user message settings: two language selections, a bool switch between
            /// them and the nested message collection.
            /// </summary>
            public interface IUserMessagesT
            {
                TypeUserErrorMessageLanguageT MainLanguage { get; }
                BoolVar TranslationModeEnabled { get; }
                TypeUserErrorMessageLanguageT TranslationLanguage { get; }
                UserMessagesT.IMessagesT Messages { get; }
                UserMessagesT GetVar();
            }
            /// <summary>
            /// View of an enable flag and a password string, both exposed as variables rather than
            /// plain values.
            /// </summary>
            public interface IFtlEncryptionT
            {
                BoolVar EncryptionEnabled { get; }
                StringVar Password { get; }
                FtlEncryptionT GetVar();
            }
            public interface IPeripheralT
            {
                TypeCANBaudrateT CANBaudrate { get; }
                PeripheralT.IDeviceListT DeviceList { get; }
                PeripheralT GetVar();
            }
            /// <summary>
            /// Program list collection, accessed the same way as IOptionCardsT: enumeration, an
            /// indexer returning entry views, and GetCount.
            /// </summary>
            public interface IProgramListT : IEnumerable
            {
                ProgramListT.IEntryT this[int index] { get; }

                int GetCount();
                ProgramListT GetVar();
            }
            /// <summary>
            /// The handling view holds each axis count as a separate UIntVar; TotalAxesCount is its
            /// own member, and this interface does not derive it from the others.
            /// </summary>
            public interface IHandlingT
            {
                StringVar HandlingName { get; }
                TypeHandlingTypeT HandlingType { get; }
                TypeTripodSizeT TripodSize { get; }
                UIntVar KinematicAxesCount { get; }
                UIntVar WristAxesCount { get; }
                UIntVar AuxiliaryAxesCount { get; }
                UIntVar TotalAxesCount { get; }
                TypeKinematicSizeExchT KinematicSizeExch { get; }
                TypeKinematicSizeExctT KinematicSizeExct { get; }
                BoolVar KinematicOrientationIsHorizontal { get; }
                CmxrT.HandlingT.ISoftwareLimitsT SoftwareLimits { get; }
                CmxrT.HandlingT.IFeedConstantT FeedConstant { get; }
                CmxrT.HandlingT GetVar();
            }
            /// <summary>
            /// Groups the dynamic limits by motion kind as nested views, plus one stop deceleration
            /// factor as an unsigned value.
            /// </summary>
            public interface IDynamicValuesT
            {
                CmxrT.DynamicValuesT.IPtpT Ptp { get; }
                CmxrT.DynamicValuesT.ICartesianT Cartesian { get; }
                CmxrT.DynamicValuesT.IOrientationT Orientation { get; }
                CmxrT.DynamicValuesT.ISetupModeT SetupMode { get; }
                UIntVar StopDecelerationFactor { get; }
                DynamicValuesT GetVar();
            }
            public interface IPathLimitationsT
            {
                DoubleVar Speed { get; }
                DoubleVar Acceleration { get; }
                DoubleVar Jerk { get; }
                CmxrT.PathLimitationsT GetVar();
            }
            public interface ITransformationsT
            {
                CmxrT.TransformationsT.IDHT DH { get; }
                CmxrT.TransformationsT.ITripodT Tripod { get; }
                TransformationsT GetVar();
            }
            /// <summary>
            /// Both Base and Tool share the ITypeCoordinatesT shape.
            /// </summary>
            public interface ICoordinatesT
            {
                ITypeCoordinatesT Base { get; }
                ITypeCoordinatesT Tool { get; }
                CmxrT.CoordinatesT GetVar();
            }
            public interface IFtlSystemsT
            {
                CmxrT.FtlSystemsT.IToolsInUseT ToolsInUse { get; }
                CmxrT.FtlSystemsT.IReferenceSystemsInUseT ReferenceSystemsInUse { get; }
                CmxrT.FtlSystemsT.IToolsT Tools { get; }
                CmxrT.FtlSystemsT.IReferenceSystemsT ReferenceSystems { get; }
                CmxrT.FtlSystemsT GetVar();
            }
            public interface IAxisLinkT
            {
                CmxrT.AxisLinkT.IMainAxesT MainAxes { get; }
                CmxrT.AxisLinkT.IWristAxesT WristAxes { get; }
                CmxrT.AxisLinkT.IAuxiliaryAxesT AuxiliaryAxes { get; }
                AxisLinkT GetVar();
            }
            public interface IPatchEditorT
            {
                StringVar PatchData { get; }
                CmxrT.PatchEditorT GetVar();
            }
            /// <summary>
            /// Status values for the Codesys integration; the write time and project hash are held
            /// as strings rather than as typed time or numeric values.
            /// </summary>
            public interface ICodesysT
            {
                BoolVar UpToDate { get; }
                StringVar LastWriteTimeUtc { get; }
                StringVar LastTornetorWrittenProjectHash { get; }
                BoolVar CodesysChangedConfig { get; }
                BoolVar UseNIC1AsInterface { get; }
                BoolVar CodesysAvailable { get; }
                CodesysT GetVar();
            }
        }

        /// <summary>
        /// User name and password group for SMB access; it is the only group in this file besides
        /// InterfaceSettingsT and RuntimeT that sets default values at construction.
        /// </summary>
        public class SmbSettingsT : GenBaseComplexVar, ISmbSettingsT
		{
			private StringVar user;
			private StringVar password;

			public SmbSettingsT(string name, VariantFactory varFactory)
				: base(name)
			{
				DefaultSaveData = true;
				Add(user = new StringVar("User"));
				Add(password = new StringVar("Password"));

				password.DefaultSaveData = true;
				// SetValue takes the value as text; every SetValue call in this file passes null
				// as the second argument.
				password.SetValue("<smb-password>", null);
				user.DefaultSaveData = true;
				// The user name default is set after its DefaultSaveData flag, just as for the
				// password above.
				user.SetValue("deviceuser", null);

				// As in every group here, Fixed comes after all members are added and their
				// defaults are set.
				Fixed = true;
			}

			/// <summary>
			/// SetFields re-binds the user and password fields after base(source), using the names
			/// "User" and "Password" from the name constructor.
			/// </summary>
			public SmbSettingsT(SmbSettingsT source)
				: base(source)
			{
				SetFields();
			}

			protected SmbSettingsT(SmbSettingsT source, bool beginInit, bool excludeExpressions)
				: base(source, beginInit, excludeExpressions)
			{
				SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
				base.DoInit(calcFactory);
			}

			/// <summary>
			/// The keys must match the names passed to the StringVar constructors; otherwise the
			/// lookup or the cast fails.
			/// </summary>
			private void SetFields()
			{
				user = (StringVar)Members["User"];
				password = (StringVar)Members["Password"];
			}

			/// <summary>
			/// Explicit getters, reachable only through ISmbSettingsT.
			/// </summary>
			StringVar ISmbSettingsT.User
			{
				get { return user; }
			}

			StringVar ISmbSettingsT.Password
			{
				get { return password; }
			}

			SmbSettingsT ISmbSettingsT.GetVar()
			{
				return this;
			}
		}

        /// <summary>
        /// Single address group whose one LongVar gets a nonzero default at construction and a
        /// nonzero validator in DoInit.
        /// </summary>
        public class InterfaceSettingsT : GenBaseComplexVar, IInterfaceSettingsT
        {
            private LongVar ipAddress;

            public InterfaceSettingsT(string name, VariantFactory varFactory) : base(name)
            {
                DefaultSaveData = true;
                Add(ipAddress = new LongVar("IpAddress"));
                ipAddress.DefaultSaveData = true;
                // The default is passed as a decimal string because SetValue takes text; the
                // LongVar holds it as a number.
                ipAddress.SetValue("3232261220", null);
                Fixed = true;
            }

            public InterfaceSettingsT(InterfaceSettingsT source) : base(source)
            {
                SetFields();
            }

            protected InterfaceSettingsT(InterfaceSettingsT source, bool beginInit, bool excludeExpressions)
                : base(source, beginInit, excludeExpressions)
            {
                SetFields();
            }

            protected override void DoInit(CalculatorFactory calcFactory)
            {
                base.DoInit(calcFactory);
                // The validator is added in DoInit because it needs the calcFactory, which the
                // constructors do not receive. "{this}" refers to ipAddress itself, so a value of
                // 0 makes the expression false and reports ValidationMessage_InvalidIPAddress. The
                // nonzero default set in the constructor passes.
                ipAddress.AddValidator(new Validator("{this} != 0", "ValidationMessage_InvalidIPAddress", null, true, calcFactory));
            }

			private void SetFields()
			{
				// Re-binds the cached field after a copy; the key must stay "IpAddress" to match
				// the name constructor.
				ipAddress = (LongVar) Members["IpAddress"];
			}

			/// <summary>
			/// Explicit getter, reachable only through IInterfaceSettingsT.
			/// </summary>
			LongVar IInterfaceSettingsT.IpAddress
			{
				get { return ipAddress; }
			}

			InterfaceSettingsT IInterfaceSettingsT.GetVar()
			{
				return this;
			}
		}

        /// <summary>
        /// Three directory path strings with no defaults, validators or expressions; the paths
        /// start as whatever StringVar holds without SetValue.
        /// </summary>
        public class DirectoriesT : GenBaseComplexVar, IDirectoriesT
        {
            private StringVar uploadDownload;
            private StringVar flashCard;
            private StringVar importExport;

            public DirectoriesT(string name, VariantFactory varFactory) : base(name)
            {
                // The group and each of the three paths are flagged for default saving.
                DefaultSaveData = true;
                Add(uploadDownload = new StringVar("UploadDownload"));
                Add(flashCard = new StringVar("FlashCard"));
                Add(importExport = new StringVar("ImportExport"));

                importExport.DefaultSaveData = true;
                flashCard.DefaultSaveData = true;
                uploadDownload.DefaultSaveData = true;

				// Fixed is set after the three Add calls, as in the other groups.
				Fixed = true;
			}

			/// <summary>
			/// SetFields re-binds the three paths by name after the base copy.
			/// </summary>
			public DirectoriesT(DirectoriesT source): base(source)
			{
			    SetFields();
			}

			protected DirectoriesT(DirectoriesT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			    SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
			    base.DoInit(calcFactory);
			}
        	
        	/// <summary>
        	/// The keys must match the names passed to the StringVar constructors in the name
        	/// constructor.
        	/// </summary>
        	private void SetFields()
			{
				uploadDownload = (StringVar)Members["UploadDownload"];
				flashCard = (StringVar)Members["FlashCard"];
				importExport = (StringVar)Members["ImportExport"];
			}

			/// <summary>
			/// Explicit getters return the cached fields, reachable only through IDirectoriesT.
			/// </summary>
			StringVar IDirectoriesT.UploadDownload
			{
				get { return uploadDownload; }
			}

			StringVar IDirectoriesT.FlashCard
			{
				get { return flashCard; }
			}

			StringVar IDirectoriesT.ImportExport
			{
				get { return importExport; }
			}

			DirectoriesT IDirectoriesT.GetVar()
			{
			    return this;
			}
		}

		public partial class RuntimeT : GenBaseComplexVar, IRuntimeT
		{
		    /// <summary>
		    /// Runtime state values. Simple flags, counters and strings sit next to nested runtime
		    /// groups, each cached for access by the rest of the class.
		    /// </summary>
		    private BoolVar avoidTripodTransformationWarning;
		    private RuntimeT.CommunicationContentT communicationContent;
            private RuntimeT.GuiT gui;
            private RuntimeT.DeviceDataT deviceData;
            private BoolVar uploadSyncRunning;
            private BoolVar downloadSyncRunning;
            private BoolVar reInitializeEditorNecessary;
            private BoolVar iPAddressChanged;
            private BoolVar writeAccess;
            private TypeFirmwareVersionT firmwareVersionLocal;
            private RuntimeT.ReservedIdentifiersT reservedIdentifiers;
            private RuntimeT.ProgramIndexDefaultT programIndexDefault;
            private RuntimeT.ProgramIndexProfibusT programIndexProfibus;
            private BoolVar programTableChanged;
            private BoolVar programTableSelected;
            private IntVar programTableCount;
            private RuntimeT.ProgramActiveListT programActiveList;
            private IntVar numberOfOptionCards;
            private StringVar dummy;
            private RuntimeT.FtlSystemsT ftlSystems;
            private StringVar componentDataDirectory;

            /// <summary>
            /// Registers twenty-one members in one fixed order, passing varFactory to each nested
            /// group and to the firmware version type, but not to the plain BoolVar, IntVar and
            /// StringVar values.
            /// </summary>
            public RuntimeT(string name, VariantFactory varFactory)
                : base(name)
            {
                DefaultSaveData = true;
                // Unlike the other groups here, RuntimeT sets SaveMode to SaveModes.DontSave. The
                // DefaultSaveData flags below are still set on its simple members.
                SaveMode = SaveModes.DontSave;

                Add(avoidTripodTransformationWarning = new BoolVar("AvoidTripodTransformationWarning"));
                Add(communicationContent = new RuntimeT.CommunicationContentT("CommunicationContent", varFactory));
                Add(gui = new RuntimeT.GuiT("Gui", varFactory));
                Add(deviceData = new RuntimeT.DeviceDataT("DeviceData", varFactory));
                Add(uploadSyncRunning = new BoolVar("UploadSyncRunning"));
                Add(downloadSyncRunning = new BoolVar("DownloadSyncRunning"));
                Add(reInitializeEditorNecessary = new BoolVar("ReInitializeEditorNecessary"));
                Add(iPAddressChanged = new BoolVar("IPAddressChanged"));
                Add(writeAccess = new BoolVar("WriteAccess"));
                Add(firmwareVersionLocal = new TypeFirmwareVersionT("FirmwareVersionLocal", varFactory));
                Add(reservedIdentifiers = new RuntimeT.ReservedIdentifiersT("ReservedIdentifiers", varFactory));
                Add(programIndexDefault = new RuntimeT.ProgramIndexDefaultT("ProgramIndexDefault", varFactory));
                Add(programIndexProfibus = new RuntimeT.ProgramIndexProfibusT("ProgramIndexProfibus", varFactory));
                Add(programTableChanged = new BoolVar("ProgramTableChanged"));
                Add(programTableSelected = new BoolVar("ProgramTableSelected"));
                Add(programTableCount = new IntVar("ProgramTableCount"));
                Add(programActiveList = new RuntimeT.ProgramActiveListT("ProgramActiveList", varFactory));
                Add(numberOfOptionCards = new IntVar("NumberOfOptionCards"));
                Add(dummy = new StringVar("Dummy"));
                Add(ftlSystems = new RuntimeT.FtlSystemsT("FtlSystems", varFactory));
                Add(componentDataDirectory = new StringVar("ComponentDataDirectory"));

                // The flag is set on every BoolVar, IntVar and StringVar member, but not on the
                // nested runtime groups or on firmwareVersionLocal.
                uploadSyncRunning.DefaultSaveData = true;
                componentDataDirectory.DefaultSaveData = true;
                dummy.DefaultSaveData = true;
                numberOfOptionCards.DefaultSaveData = true;
                avoidTripodTransformationWarning.DefaultSaveData = true;
                programTableCount.DefaultSaveData = true;
                programTableSelected.DefaultSaveData = true;
                programTableChanged.DefaultSaveData = true;
                writeAccess.DefaultSaveData = true;
                iPAddressChanged.DefaultSaveData = true;
                reInitializeEditorNecessary.DefaultSaveData = true;
                // This is the only default value set in RuntimeT: the editor re-initialization
                // flag starts as true.
                reInitializeEditorNecessary.SetValue("true", null);
                downloadSyncRunning.DefaultSaveData = true;

                // Fixed is set last, after all twenty-one members and the
                // reInitializeEditorNecessary default.
                Fixed = true;
            }

            /// <summary>
            /// Both copy constructors call SetFields to re-bind the cached member fields after
            /// base(source).
            /// </summary>
            public RuntimeT(RuntimeT source) : base(source)
            {
                SetFields();
            }

			protected RuntimeT(RuntimeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
			{
			    SetFields();
			}

			protected override void DoInit(CalculatorFactory calcFactory)
			{
			    base.DoInit(calcFactory);
			    // Ties componentDataDirectory to an expression, so its value is computed from the
			    // System.DevicePath variable through NormalizeDirectoryPath instead of being set
			    // directly. It is added in DoInit because the expression needs the calcFactory.
			    componentDataDirectory.AddExpression("NormalizeDirectoryPath({System.DevicePath})", calcFactory);
			}
		}
	}
}
