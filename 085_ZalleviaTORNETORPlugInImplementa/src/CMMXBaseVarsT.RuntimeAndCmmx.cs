/*
 * Builds a nested tree of named runtime variables: a firmware-download result group, a device
 * state group with its mode flags, and the CmmxT group with its configuration, axis and trace
 * paths. Each named constructor creates its children, stores each one in a field, adds it to the
 * base group's Members under a string name, sets save flags and only then sets Fixed. The copy
 * constructors let the base copy the members and then call SetFields, which finds the children
 * again by those same names. DoInit attaches the expressions that compute Moving, MovementAllowed
 * and PositioningAllowed. Interfaces expose each child read-only through explicit implementations.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase {
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT {
        public partial class RuntimeT : GenBaseComplexVar, IRuntimeT {
            public partial class DeviceT : GenBaseComplexVar, IDeviceT {
                public partial class FirmwareDownloadT : GenBaseComplexVar, IFirmwareDownloadT {
                    /// <summary>
                    /// Creates ten leaf variables, each stored in its field and added under a
                    /// string name; those names are the only link SetFields uses on copies, so a
                    /// name changed here must also change in SetFields.
                    /// </summary>
                    public FirmwareDownloadT(string name, VariantFactory varFactory) : base(name) {
                        // The group is flagged for default saving here, and each child is flagged
                        // further down after all Add calls, so the flags land on the very
                        // instances the group already holds.
                        base.DefaultSaveData = true;
                        StringVar firmwareFileVar = this.firmwareFile = new StringVar("FirmwareFile");
                        base.Add(firmwareFileVar);
                        StringVar rawDataFileVar = this.rawDataFile = new StringVar("RawDataFile");
                        base.Add(rawDataFileVar);
                        StringVar rawDataFileFullPathVar = this.rawDataFileFullPath = new StringVar("RawDataFileFullPath");
                        base.Add(rawDataFileFullPathVar);
                        StringVar messageVar = this.message = new StringVar("Message");
                        base.Add(messageVar);
                        StringVar actualVersionVar = this.actualVersion = new StringVar("ActualVersion");
                        base.Add(actualVersionVar);
                        StringVar newVersionVar = this.newVersion = new StringVar("NewVersion");
                        base.Add(newVersionVar);
                        BoolVar successVar = this.success = new BoolVar("Success");
                        base.Add(successVar);
                        BoolVar deviceWithoutFirmwareVar = this.deviceWithoutFirmware = new BoolVar("DeviceWithoutFirmware");
                        base.Add(deviceWithoutFirmwareVar);
                        BoolVar serviceModeVar = this.serviceMode = new BoolVar("ServiceMode");
                        base.Add(serviceModeVar);
                        BoolVar threadAbortedVar = this.threadAborted = new BoolVar("ThreadAborted");
                        base.Add(threadAbortedVar);
                        // These assignments run in a different order than creation, which is
                        // harmless because each line touches a separate child; all ten children
                        // end up with DefaultSaveData set.
                        this.rawDataFile.DefaultSaveData = true;
                        this.success.DefaultSaveData = true;
                        this.firmwareFile.DefaultSaveData = true;
                        this.message.DefaultSaveData = true;
                        this.actualVersion.DefaultSaveData = true;
                        this.deviceWithoutFirmware.DefaultSaveData = true;
                        this.newVersion.DefaultSaveData = true;
                        this.threadAborted.DefaultSaveData = true;
                        this.serviceMode.DefaultSaveData = true;
                        this.rawDataFileFullPath.DefaultSaveData = true;
                        // Fixed is set only after all ten children are added and flagged, so the
                        // group's member set is complete before it is marked fixed.
                        base.Fixed = true;
                    }
                    /// <summary>
                    /// The base copies the members, but this instance's fields start as null, so
                    /// SetFields rebinds them to the copy's own children; without it every
                    /// interface property would return null.
                    /// </summary>
                    public FirmwareDownloadT(FirmwareDownloadT source) : base(source) {
                        SetFields();
                    }
                    /// <summary>
                    /// Same rebinding as the public copy constructor, with beginInit and
                    /// excludeExpressions passed through to the base unchanged.
                    /// </summary>
                    protected FirmwareDownloadT(FirmwareDownloadT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                        SetFields();
                    }
                    /// <summary>
                    /// This group attaches no expressions of its own; its initialization is only
                    /// the base behaviour.
                    /// </summary>
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        base.DoInit(calcFactory);
                    }
                    /// <summary>
                    /// Each lookup uses the name given in the named constructor, and each cast must
                    /// match the type created there; an explicit cast to an incompatible type
                    /// throws InvalidCastException.
                    /// </summary>
                    private void SetFields() {
                        firmwareFile = (StringVar)base.Members["FirmwareFile"];
                        rawDataFile = (StringVar)base.Members["RawDataFile"];
                        rawDataFileFullPath = (StringVar)base.Members["RawDataFileFullPath"];
                        message = (StringVar)base.Members["Message"];
                        actualVersion = (StringVar)base.Members["ActualVersion"];
                        newVersion = (StringVar)base.Members["NewVersion"];
                        success = (BoolVar)base.Members["Success"];
                        deviceWithoutFirmware = (BoolVar)base.Members["DeviceWithoutFirmware"];
                        serviceMode = (BoolVar)base.Members["ServiceMode"];
                        threadAborted = (BoolVar)base.Members["ThreadAborted"];
                    }
                    /// <summary>
                    /// Explicit implementations hide these children from callers that hold the
                    /// class type; they are reachable only through IFirmwareDownloadT.
                    /// </summary>
                    StringVar IFirmwareDownloadT.FirmwareFile => this.firmwareFile;
                    StringVar IFirmwareDownloadT.RawDataFile => this.rawDataFile;
                    StringVar IFirmwareDownloadT.RawDataFileFullPath => this.rawDataFileFullPath;
                    StringVar IFirmwareDownloadT.Message => this.message;
                    StringVar IFirmwareDownloadT.ActualVersion => this.actualVersion;
                    StringVar IFirmwareDownloadT.NewVersion => this.newVersion;
                    BoolVar IFirmwareDownloadT.Success => this.success;
                    BoolVar IFirmwareDownloadT.DeviceWithoutFirmware => this.deviceWithoutFirmware;
                    BoolVar IFirmwareDownloadT.ServiceMode => this.serviceMode;
                    BoolVar IFirmwareDownloadT.ThreadAborted => this.threadAborted;
                    /// <summary>
                    /// Returns this same instance, so code holding only the interface can get back
                    /// the concrete group.
                    /// </summary>
                    FirmwareDownloadT IFirmwareDownloadT.GetVar() {
                        return this;
                    }
                }
                /// <summary>
                /// Device state group: a nested Mode group, one plain flag and two flags that
                /// DoInit computes through expressions.
                /// </summary>
                public class StateT : GenBaseComplexVar, IStateT {

					// Instance members
					private ModeT mode;
                    /// <summary>
                    /// Like mode, these fields are set by the named constructor or, on copies, by
                    /// SetFields.
                    /// </summary>
                    private BoolVar downloadRequired;
                    private BoolVar movementAllowed;
                    private BoolVar positioningAllowed;

                    // Constructor, copy constructors
                    public StateT(string name, VariantFactory varFactory) : base(name) {
                        // Mode is built with the same varFactory and added first, so it sits
                        // before the three flags in Members.
                        base.DefaultSaveData = true;
                        ModeT modeVar = this.mode = new ModeT("Mode", varFactory);
                        base.Add(modeVar);
                        BoolVar downloadRequiredVar = this.downloadRequired = new BoolVar("DownloadRequired");
                        base.Add(downloadRequiredVar);
                        BoolVar movementAllowedVar = this.movementAllowed = new BoolVar("MovementAllowed");
                        base.Add(movementAllowedVar);
                        BoolVar positioningAllowedVar = this.positioningAllowed = new BoolVar("PositioningAllowed");
                        base.Add(positioningAllowedVar);
                        this.downloadRequired.DefaultSaveData = true;
                        this.movementAllowed.DefaultSaveData = true;
                        // Only the two computed flags get SaveMode LikeParent; downloadRequired
                        // keeps the save mode BoolVar gives it by default.
                        this.movementAllowed.SaveMode = Variable.SaveModes.LikeParent;
                        this.positioningAllowed.DefaultSaveData = true;
                        this.positioningAllowed.SaveMode = Variable.SaveModes.LikeParent;
                        base.Fixed = true;
                    }
                    public StateT(StateT source) : base(source) {
                        SetFields();
                    }
                    protected StateT(StateT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                        SetFields();
                    }

                    // Overridable methods
                    protected override void DoInit(CalculatorFactory calcFactory) {
                        // The expressions are attached after base initialization, using the
                        // calcFactory passed in.
                        base.DoInit(calcFactory);
                        // MovementAllowed is recomputed from the online flag and from the
                        // EnableOperation, TORNETORControl and DigitalInputs status of the axis
                        // selected by Runtime.OnlineAxisIndex, so changing that index re-points
                        // the whole expression to another device entry.
                        this.movementAllowed.AddExpression("IsMovementAllowed({Drives.Device.Status.Online},{Drives.MultiDevice[{Runtime.OnlineAxisIndex}].Status.EnableOperation},{Drives.MultiDevice[{Runtime.OnlineAxisIndex}].Status.TORNETORControl},{Drives.MultiDevice[{Runtime.OnlineAxisIndex}].Data.DigitalInputs})", calcFactory);
                        // {MovementAllowed} refers to the sibling flag above, so
                        // PositioningAllowed follows that computed result combined by & with
                        // HomingValid of Cmmx.Axis.Device.State; when read as a logical and,
                        // movement allowed but homing not valid gives false.
                        this.positioningAllowed.AddExpression("{MovementAllowed} & {Cmmx.Axis.Device.State.HomingValid}", calcFactory);
                    }
                    /// <summary>
                    /// Mode must be found as a ModeT and the three flags as BoolVar, matching what
                    /// the named constructor created under these names.
                    /// </summary>
                    private void SetFields() {
                        mode = (ModeT)base.Members["Mode"];
                        downloadRequired = (BoolVar)base.Members["DownloadRequired"];
                        movementAllowed = (BoolVar)base.Members["MovementAllowed"];
                        positioningAllowed = (BoolVar)base.Members["PositioningAllowed"];
                    }

                    // IStateT implementation
                    IModeT IStateT.Mode => this.mode;
                    BoolVar IStateT.DownloadRequired => this.downloadRequired;
                    BoolVar IStateT.MovementAllowed => this.movementAllowed;
                    BoolVar IStateT.PositioningAllowed => this.positioningAllowed;
                    StateT IStateT.GetVar() {
                        return this;
                    }

                    /// <summary>
                    /// Mode flags of the device state: ten flags set from outside this class, plus
                    /// Moving, which DoInit computes from six of them.
                    /// </summary>
                    public class ModeT : GenBaseComplexVar, IModeT {

						// Instance members
						private BoolVar homing;
                        private BoolVar movingManual;
                        private BoolVar positioning;
                        private BoolVar downloading;
                        private BoolVar uploading;
                        private BoolVar syncing;
                        private BoolVar demoMode;
                        private BoolVar demoModeSetActive;
                        private BoolVar velocityProfile;
                        private BoolVar torqueProfile;
                        private BoolVar moving;
						
						// Constructor
                        public ModeT(string name, VariantFactory varFactory) : base(name) {
                            // Each flag is created and added in turn, and its field keeps the same
                            // instance that the group holds.
                            base.DefaultSaveData = true;
                            BoolVar homingVar = this.homing = new BoolVar("Homing");
                            base.Add(homingVar);
                            BoolVar movingManualVar = this.movingManual = new BoolVar("MovingManual");
                            base.Add(movingManualVar);
                            BoolVar positioningVar = this.positioning = new BoolVar("Positioning");
                            base.Add(positioningVar);
                            BoolVar downloadingVar = this.downloading = new BoolVar("Downloading");
                            base.Add(downloadingVar);
                            BoolVar uploadingVar = this.uploading = new BoolVar("Uploading");
                            base.Add(uploadingVar);
                            BoolVar syncingVar = this.syncing = new BoolVar("Syncing");
                            base.Add(syncingVar);
                            BoolVar demoModeVar = this.demoMode = new BoolVar("DemoMode");
                            base.Add(demoModeVar);
                            BoolVar demoModeSetActiveVar = this.demoModeSetActive = new BoolVar("DemoModeSetActive");
                            base.Add(demoModeSetActiveVar);
                            BoolVar velocityProfileVar = this.velocityProfile = new BoolVar("VelocityProfile");
                            base.Add(velocityProfileVar);
                            BoolVar torqueProfileVar = this.torqueProfile = new BoolVar("TorqueProfile");
                            base.Add(torqueProfileVar);
                            BoolVar movingVar = this.moving = new BoolVar("Moving");
                            base.Add(movingVar);
                            // All eleven flags, the computed Moving included, are flagged for
                            // default saving.
                            this.syncing.DefaultSaveData = true;
                            this.positioning.DefaultSaveData = true;
                            this.homing.DefaultSaveData = true;
                            this.downloading.DefaultSaveData = true;
                            this.demoMode.DefaultSaveData = true;
                            this.uploading.DefaultSaveData = true;
                            this.demoModeSetActive.DefaultSaveData = true;
                            this.torqueProfile.DefaultSaveData = true;
                            this.velocityProfile.DefaultSaveData = true;
                            this.movingManual.DefaultSaveData = true;
                            this.moving.DefaultSaveData = true;
                            // Fixed comes last, after all eleven flags are added and flagged.
                            base.Fixed = true;
                        }
                        /// <summary>
                        /// Rebinds the fields to the copied members by name, as in the other
                        /// groups.
                        /// </summary>
                        public ModeT(ModeT source) : base(source) {
                            SetFields();
                        }
                        protected ModeT(ModeT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                            SetFields();
                        }

						// Overridable methods
                        protected override void DoInit(CalculatorFactory calcFactory) {
                            base.DoInit(calcFactory);
                            // Moving joins six flags with |; taken as an or, Homing false and
                            // Positioning true gives true. Downloading, Uploading, Syncing and
                            // DemoModeSetActive are not part of it, so a download on its own
                            // leaves Moving false.
                            this.moving.AddExpression("{Homing} | {MovingManual} | {Positioning} | {DemoMode} | {VelocityProfile} | {TorqueProfile}", calcFactory);
                        }
                        /// <summary>
                        /// Each name here must match one used in the constructor; a flag added
                        /// there but missing here stays null on copies.
                        /// </summary>
                        private void SetFields() {
                            homing = (BoolVar)base.Members["Homing"];
                            movingManual = (BoolVar)base.Members["MovingManual"];
                            positioning = (BoolVar)base.Members["Positioning"];
                            downloading = (BoolVar)base.Members["Downloading"];
                            uploading = (BoolVar)base.Members["Uploading"];
                            syncing = (BoolVar)base.Members["Syncing"];
                            demoMode = (BoolVar)base.Members["DemoMode"];
                            demoModeSetActive = (BoolVar)base.Members["DemoModeSetActive"];
                            velocityProfile = (BoolVar)base.Members["VelocityProfile"];
                            torqueProfile = (BoolVar)base.Members["TorqueProfile"];
                            moving = (BoolVar)base.Members["Moving"];
                        }

                        // IModeT implementation
                        BoolVar IModeT.Homing => this.homing;
                        BoolVar IModeT.MovingManual => this.movingManual;
                        BoolVar IModeT.Positioning => this.positioning;
                        BoolVar IModeT.Downloading => this.downloading;
                        BoolVar IModeT.Uploading => this.uploading;
                        BoolVar IModeT.Syncing => this.syncing;
                        BoolVar IModeT.DemoMode => this.demoMode;
                        BoolVar IModeT.DemoModeSetActive => this.demoModeSetActive;
                        BoolVar IModeT.VelocityProfile => this.velocityProfile;
                        BoolVar IModeT.TorqueProfile => this.torqueProfile;
                        BoolVar IModeT.Moving => this.moving;
                        /// <summary>
                        /// Returns this instance for callers that need the concrete ModeT.
                        /// </summary>
                        ModeT IModeT.GetVar() {
                            return this;
                        }
                    }
                    /// <summary>
                    /// Read-only view of the mode flags that StateT exposes as its Mode property;
                    /// every property is a BoolVar.
                    /// </summary>
                    public interface IModeT {
                        BoolVar Homing { get; }
                        BoolVar MovingManual { get; }
                        BoolVar Positioning { get; }
                        BoolVar Downloading { get; }
                        BoolVar Uploading { get; }
                        BoolVar Syncing { get; }
                        BoolVar DemoMode { get; }
                        BoolVar DemoModeSetActive { get; }
                        BoolVar VelocityProfile { get; }
                        BoolVar TorqueProfile { get; }
                        BoolVar Moving { get; }
                        ModeT GetVar();
                    }
                }
                /// <summary>
                /// Read-only view of a device data group: text and long values, two option-slot
                /// entries and a memory-card subgroup, with GetVar returning the concrete DataT.
                /// </summary>
                public interface IDataT {
                    StringVar Manufacturer { get; }
                    StringVar ExpectedManufacturer { get; }
                    StringVar HardwareVersionText { get; }
                    LongVar MinimumRequiredSoftwareVersion { get; }
                    LongVar RecommendedRequiredSoftwareVersion { get; }
                    StringVar FirmwareVersionText { get; }
                    LongVar ControlInterface { get; }
                    TypeConfigurationOptionSlotT OptionSlot0 { get; }
                    TypeConfigurationOptionSlotT OptionSlot1 { get; }
                    DataT.IMemoryCardT MemoryCard { get; }
                    new DataT GetVar();
                }
                /// <summary>
                /// FirmwareDownloadT implements this view explicitly above; each property returns
                /// the child instance the group holds, not a copy.
                /// </summary>
                public interface IFirmwareDownloadT {
                    StringVar FirmwareFile { get; }
                    StringVar RawDataFile { get; }
                    StringVar RawDataFileFullPath { get; }
                    StringVar Message { get; }
                    StringVar ActualVersion { get; }
                    StringVar NewVersion { get; }
                    BoolVar Success { get; }
                    BoolVar DeviceWithoutFirmware { get; }
                    BoolVar ServiceMode { get; }
                    BoolVar ThreadAborted { get; }
                    new FirmwareDownloadT GetVar();
                }
                /// <summary>
                /// Mode is typed as StateT.IModeT, so the mode flags are read through a second
                /// interface level.
                /// </summary>
                public interface IStateT {
                    StateT.IModeT Mode { get; }
                    BoolVar DownloadRequired { get; }
                    BoolVar MovementAllowed { get; }
                    BoolVar PositioningAllowed { get; }
                    new StateT GetVar();
                }
            }
            /// <summary>
            /// Device view joining the data, state and firmware-download groups with one extra
            /// flag.
            /// </summary>
            public interface IDeviceT {
                DeviceT.IDataT Data { get; }
                DeviceT.IStateT State { get; }
                DeviceT.IFirmwareDownloadT FirmwareDownload { get; }
                BoolVar IgnoreMotorOverheatError { get; }
                new DeviceT GetVar();
            }
            /// <summary>
            /// Plugin view made of configuration, memory card, status and docking subgroups plus a
            /// version string.
            /// </summary>
            public interface IPluginT {
                PluginT.IConfigurationT Configuration { get; }
                PluginT.IMemoryCardT MemoryCard { get; }
                PluginT.IStatusT Status { get; }
                PluginT.IDockingT Docking { get; }
                StringVar Version { get; }
                new PluginT GetVar();
            }
            /// <summary>
            /// Print view exposing a single Axis entry and the concrete PrintT.
            /// </summary>
            public interface IPrintT {
                ITypePrintT Axis { get; }
                new PrintT GetVar();
            }
        }
        public partial class CmmxT : GenBaseComplexVar, ICmmxT {

			// Instance members
			private TypeDecimalDefinitionListT decimals;
			/// <summary>
			/// These fields are set by the named constructor or, on copies, by SetFields, and are
			/// exposed only through ICmmxT.
			/// </summary>
			private PluginConfigurationT pluginConfiguration;
			private ConfigurationT configuration;
			private TypeDriveUnitT axis;
			private StringVar traceDataPath;
			private StringVar tracePersistencePath;
			
			// Constructor, copy constructors
			public CmmxT(string name, VariantFactory varFactory) : base(name) {
                base.DefaultSaveData = true;
                // The group itself uses SaveMode ParentAlwaysSave; the two trace paths below take
                // LikeParent and so follow this setting, while the four complex children keep
                // whatever their own constructors set.
                base.SaveMode = Variable.SaveModes.ParentAlwaysSave;
                // The four complex children are built with the same varFactory and added before
                // the two trace-path strings.
                TypeDecimalDefinitionListT decimalsVar = this.decimals = new TypeDecimalDefinitionListT("Decimals", varFactory);
                base.Add(decimalsVar);
                PluginConfigurationT pluginConfigurationVar = this.pluginConfiguration = new PluginConfigurationT("PluginConfiguration", varFactory);
                base.Add(pluginConfigurationVar);
                ConfigurationT configurationVar = this.configuration = new ConfigurationT("Configuration", varFactory);
                base.Add(configurationVar);
                TypeDriveUnitT axisVar = this.axis = new TypeDriveUnitT("Axis", varFactory);
                base.Add(axisVar);
                StringVar traceDataPathVar = this.traceDataPath = new StringVar("TraceDataPath");
                base.Add(traceDataPathVar);
                StringVar tracePersistencePathVar = this.tracePersistencePath = new StringVar("TracePersistencePath");
                base.Add(tracePersistencePathVar);
                this.traceDataPath.DefaultSaveData = true;
                // Both trace paths get DefaultSaveData and LikeParent; no other child's save mode
                // is changed here.
                this.traceDataPath.SaveMode = Variable.SaveModes.LikeParent;
                this.tracePersistencePath.DefaultSaveData = true;
                this.tracePersistencePath.SaveMode = Variable.SaveModes.LikeParent;
                // Fixed is set after all six children are added and configured.
                base.Fixed = true;
            }
			/// <summary>
			/// The base copies the members, and SetFields then rebinds the six fields to the copy's
			/// children by name.
			/// </summary>
			public CmmxT(CmmxT source) : base(source) {
                SetFields();
            }
            protected CmmxT(CmmxT source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions) {
                SetFields();
            }

			// Overridable methods
			protected override void DoInit(CalculatorFactory calcFactory) {
                // CmmxT adds no expressions here; any computed values come from its children's own
                // initialization.
                base.DoInit(calcFactory);
            }
            /// <summary>
            /// The casts must match the types created in the named constructor: four complex types
            /// and two StringVar.
            /// </summary>
            private void SetFields() {
                decimals = (TypeDecimalDefinitionListT)base.Members["Decimals"];
                pluginConfiguration = (PluginConfigurationT)base.Members["PluginConfiguration"];
                configuration = (ConfigurationT)base.Members["Configuration"];
                axis = (TypeDriveUnitT)base.Members["Axis"];
                traceDataPath = (StringVar)base.Members["TraceDataPath"];
                tracePersistencePath = (StringVar)base.Members["TracePersistencePath"];
            }
			
			// ICmmxT implementation
			ITypeDecimalDefinitionListT ICmmxT.Decimals => this.decimals;
			IPluginConfigurationT ICmmxT.PluginConfiguration => this.pluginConfiguration;
			IConfigurationT ICmmxT.Configuration => this.configuration;
			ITypeDriveUnitT ICmmxT.Axis => this.axis;
			StringVar ICmmxT.TraceDataPath => this.traceDataPath;
			StringVar ICmmxT.TracePersistencePath => this.tracePersistencePath;
			/// <summary>
			/// Returns this instance so interface holders can reach the concrete CmmxT.
			/// </summary>
			CmmxT ICmmxT.GetVar() {
				return this;
			}

			public partial class ConfigurationT : GenBaseComplexVar, IConfigurationT {

				/// <summary>
				/// Configuration group children: a controller group, a controller type, two
				/// option-slot entries of the type IDataT also uses, a DoubleVar totalRatedCurrent,
				/// a BoolVar deactivateValidator and a command-control request entry.
				/// </summary>
				private ControllerT controller;
				private TypeControllerTypeT controllerType;
				private TypeConfigurationOptionSlotT optionSlot0;
				private TypeConfigurationOptionSlotT optionSlot1;
				private DoubleVar totalRatedCurrent;
				private BoolVar deactivateValidator;
				private TypeCommandControlRequestT commandControlRequest;
			}
		}
	}
}
