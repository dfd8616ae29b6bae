/*
 * Manages the plug-in's parameter set for a single drive axis. It opens a controller database,
 * keeps device status texts in step with incoming error, warning, mode-of-operation and control
 * values, and routes editor commands to one AxisDataManager. The host's lifecycle overrides set
 * the order: BeforeOpen creates the repository factory, and AfterOpen subscribes to variable
 * change events, builds the axis manager and registers command handlers. BeforeClose and
 * AfterClose undo those steps again. Between AfterOpen and AfterClose, most upload, download, sync
 * and command paths delegate to the axis manager, so calling them outside that window meets a null
 * reference.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations.Calculators;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInBase.Drives.Limits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// The data manager class provides all technical used functions and methods for the client application.
    /// </summary>
    /// <remarks>
    /// The data manager contains the UI logic of the client application. 
    /// It attains the user interface independency.
    /// </remarks>
    public abstract class CmmxBaseDataManager : DrivesDataManager
    {
        /// <summary>
        /// Filled once in the constructor and handed to the base class through GetCalcFactory.
        /// </summary>
        private readonly CalculatorFactory _calculatorFactory;
        private readonly CmmxBasePlugIn _plugin;
        /// <summary>
        /// Exists only between AfterOpen, which creates it, and AfterClose, which disposes it and
        /// sets it back to null. Every delegating method here dereferences it without a null check.
        /// </summary>
        private AxisDataManager _axisDataManager;
        /// <summary>
        /// Set in BeforeOpen from whether the test database file was found. It also decides whether
        /// developer mode is switched on in the repository.
        /// </summary>
        private bool _testDataBaseExists;

        /// <summary>
        /// Cache behind the Controller property. Null means the next read loads the initial
        /// controller again.
        /// </summary>
        private Controller _controller;

        /// <summary>
        /// Called first in AfterOpen, before any event subscriptions or database lookups, so the
        /// controller type is already in place when UpdateControllerFromDataBase reads it.
        /// </summary>
        protected abstract void SetControllerType();

        /// <summary>
        /// Builds the calculator factory, then registers every concrete FunctionCalc subclass found
        /// by reflection, keyed by its simple type name.
        /// </summary>
        protected CmmxBaseDataManager(CmmxBasePlugIn plugin)
        {
            _plugin = plugin;
            _calculatorFactory = new DrivesCalculatorFactory(this);

            // GetExecutingAssembly returns the assembly that holds this class. Calculators defined
            // in a derived plug-in's own assembly are therefore not picked up by this scan.
            var currentAssembly = Assembly.GetExecutingAssembly();

            foreach (Type type in currentAssembly.GetTypes())
            {
                // IsSubclassOf also matches indirect subclasses. Abstract types are skipped
                // because they cannot be created.
                if (type.IsSubclassOf(typeof(FunctionCalc)) && !type.IsAbstract)
                {
                    _calculatorFactory.AddFunction(type.Name, type);
                }
            }
        }

        public bool TestDataBaseExists
        {
            get { return _testDataBaseExists; }
        }

        /// <summary>
        /// Stays null until BeforeOpen assigns it, and it is disposed in BeforeClose. Controller
        /// lookups only work between those two points.
        /// </summary>
        public Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.RepositoryFactory RepositoryFactory { get; private set; }

        /// <summary>
        /// Always 0, whatever the current state.
        /// </summary>
        public int DisableAskUser
        {
            get { return 0; }
        }

        /// <summary>
        /// The cast holds because CreateVariables builds the global variables as CMMXBaseVarsT.
        /// </summary>
        public ICMMXBaseVarsT Params
        {
            get { return (ICMMXBaseVarsT) GlobalVariables; }
        }

        /// <summary>
        /// The cast holds because CreateGlobalVariableClone returns a CMMXBaseVarsT.
        /// </summary>
        public ICMMXBaseVarsT ParamsClone
        {
            get { return (ICMMXBaseVarsT) GlobalVariablesClone; }
        }

        public CMMXBaseTranslationTable Translations
        {
            get { return (CMMXBaseTranslationTable)TransTable; }
        }

        public Controller Controller
        {
            get
            {
                // Loads lazily by the configured initial controller name. Because of the ??
                // operator, a null assigned through the setter, as UpdateControllerFromDataBase
                // can do, is replaced by that initial controller on the next read. Reading before
                // BeforeOpen fails, since RepositoryFactory is still null.
                return _controller ?? (_controller = RepositoryFactory.GetControllerRepository().GetController(_plugin.Configuration.InitialControllerName));
            }
            set
            {
                _controller = value;
            }
        }

        public override bool MotionComplete
        {
            // Reads the flag of device entry 0 only; the setter ignores assigned values.
            get { return Params.Drives.MultiDevice[0].Status.MotionComplete.Value; }
            set { }
        }

        public override bool StoreNecessary
        {
            get { return Params.Drives.Plugin.Status.StoreNecessary.Value; }
            // A false value is dropped while the command control request is Store, so the
            // store-necessary flag stays set in that mode. A true value, and a false value under
            // any other request, are written through.
            set
            {
                // Skip setting to false, when "database" save semantic is used and the target is "store device".
                if (!value && Params.Cmmx.Configuration.CommandControlRequest.Value == CMMXBaseVarsT.CommandControlRequestEnum.Store)
                {
                    return;
                }
                Params.Drives.Plugin.Status.StoreNecessary.Value = value;
            }
        }

        protected bool UserWantsToReset
        {
            get { return Params.Runtime.Plugin.Configuration.UserWantsToReset.Value; }
        }

        protected bool UserWantsToDeletePositionTable
        {
            get { return Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value; }
        }

        /// <summary>
        /// Virtual hook, so derived managers can change the limit. Here it delegates to
        /// VelocityLimits with the same controller and motor.
        /// </summary>
        public virtual double GetMaximumVelocity(Controller controllerData, Motor motorData)
        {
            return VelocityLimits.GetMaximumVelocity(controllerData, motorData);
        }

        public override bool IsValid()
        {
            return true;
        }

        public override void UpdateCloneRecalculations()
        {
            base.UpdateCloneRecalculations();
            
            // The base recalculation runs first, then the axis manager's own. This throws if it is
            // called before AfterOpen or after AfterClose.
            _axisDataManager.UpdateCloneRecalculations();
        }

        public override void StoreChanges()
        {
            // The save format is forced to Xml before the base store runs, so the store always
            // writes XML. The trace-data command is sent only after the base store returns.
            SaveFormat = SaveFormats.Xml;
            base.StoreChanges();
            SendCommand("SavePersistentTraceData", CommandEventArgs.Empty);
        }

        #region Plugin init and clean up methods

        /// <summary>
        /// Switches TORNETOR control on the given axis, reads it back, and throws if enabling did
        /// not take effect.
        /// </summary>
        public void SetTornetorControlInDevice(int axisIndex, bool enable)
        {
            // No device traffic happens when the cached status already equals the requested state.
            if (Params.Drives.MultiDevice[axisIndex].Status.TORNETORControl.Value != enable)
            {
                // Enabling uses the CmmxBaseCommManager-specific call with a 3000 timeout
                // argument, so DrivesCommManager must be of that type or the cast throws
                // InvalidCastException. Disabling uses the base synchronous call.
                if (enable)
                {
                    ((CmmxBaseCommManager) DrivesCommManager).ExecuteMethodSync(CommunicationMethodsManager.GetMethodWriteTORNETORControlEnable(axisIndex), 3000);
                }
                else
                {
                    DrivesCommManager.ExecuteSyncMethod(CommunicationMethodsManager.GetMethodWriteTORNETORControlDisable(axisIndex));
                }

                // Read back the set status and check the result
                DrivesCommManager.ExecuteSyncMethod(CommunicationMethodsManager.GetMethodReadTORNETORControl(axisIndex));
                // Copies the read-back IOControl into TORNETORControl, so the check below sees the
                // device's real state.
                OnIOControlChanged(axisIndex);

                // Only the enable path is checked after the read-back. A failed disable leaves the
                // status as read and raises nothing.
                if (enable)
                {
                    if (!Params.Drives.MultiDevice[axisIndex].Status.TORNETORControl.Value)
                    {
                        throw new EnableTornetorException("Tornetor control could not be set/reset");
                    }
                }
            }
        }

        /// <summary>
        /// Like UpdateSystemOfMeasurementIndex below, this passes straight through to the single
        /// axis manager and needs it to exist.
        /// </summary>
        public void SyncPostUpload()
        {
            _axisDataManager.SyncPostUpload();
        }

        public void UpdateSystemOfMeasurementIndex()
        {
            _axisDataManager.UpdateSystemOfMeasurementIndex();
        }

        #endregion
        
        public ICMMXBaseVarsT GetGlobalVariablesClone()
        {
            return (ICMMXBaseVarsT) GlobalVariablesClone;
        }

        /// <summary>
        /// Only axis index 0 is backed by a manager. Any other index, including 1, throws
        /// ArgumentException.
        /// </summary>
        public AxisDataManager GetAxisDataManager(int axisIndex)
        {
            switch (axisIndex)
            {
                case 0:
                    return _axisDataManager;
            }
            throw new ArgumentException();
        }

        protected override bool VerifyPassword(string password)
        {
            if (password.ToUpper() == "XXXXXXXX")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the live variable tree as CMMXBaseVarsT. The Params property casts to that type
        /// and depends on this.
        /// </summary>
        protected override VariableCollection CreateVariables()
        {
            return new CMMXBaseVarsT(string.Empty, GetVariantFactory());
        }

        /// <summary>
        /// Builds the clone as a fresh CMMXBaseVarsT and copies every original variable with
        /// Clone(true, false). The adds are bracketed by BeginInit and EndInit.
        /// </summary>
        protected override VariableCollection CreateGlobalVariableClone(VariableCollection originalVariables)
        {
            var clonedVariables = new CMMXBaseVarsT(new VariableCollection());

            clonedVariables.BeginInit();
            foreach (Variable variable in originalVariables)
            {
                clonedVariables.Add(variable.Clone(true, false));
            }
            clonedVariables.EndInit();

            return clonedVariables;
        }

        /// <summary>
        /// The translation table carries exactly two language columns, EN and DE.
        /// </summary>
        protected override TranslationTable CreateTransTable()
        {
            return new CMMXBaseTranslationTable(new[] { "EN", "DE" });
        }
        
        protected override void Init()
        {
            base.Init();
            // One multi-index entry is created. This matches the many places here that address
            // MultiDevice[0] and MultiPlugin[0] directly.
            SetMultiIndexCount(1);
            // The running plug-in's version, which the configuration page shows beside the
            // version that created the project.
            Params.Runtime.Plugin.Version.Value = Plugin.GetType().Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Base processing runs first, then the axis manager's post-download step.
        /// </summary>
        protected override void AfterDownload()
        {
            base.AfterDownload();

            _axisDataManager.AfterDownload();
        }

        protected override void AfterInit()
        {
            base.AfterInit();
            // Copies the plug-in configuration's feature flags into the parameter set after base
            // initialisation has created the variables.
            SetPluginConfigurationSettings();
        }

        /// <summary>
        /// Chooses the database file, creates the repository factory and, for the test database
        /// only, enables developer mode.
        /// </summary>
        protected override void BeforeOpen()
        {
            base.BeforeOpen();

            try
            {
                // A file named TestDatabase.sdf in the device family folder takes precedence over
                // the regular drives.sdf.
                var databaseFilePath = Path.Combine(Plugin.DeviceFamilyPath, "TestDatabase.sdf");
                _testDataBaseExists = File.Exists(databaseFilePath);

                if (!_testDataBaseExists)
                {
                    databaseFilePath = Path.Combine(Plugin.DeviceFamilyPath, "drives.sdf");
                }
                
                // Here RepositoryFactory on the right names the type, and the assignment goes to
                // the property of the same name.
                RepositoryFactory = new RepositoryFactory(_plugin.Configuration.DatabaseControllerName, databaseFilePath, false);
                if (_testDataBaseExists)
                {
                    RepositoryFactory.GetDeveloperModeRepository().EnableDeveloperMode("00000000-0000-0000-0000-000000000000");
                }
            }
            catch (InvalidOperationException e)
            {
                // An InvalidOperationException from opening the database is wrapped in a plain
                // Exception with a fixed message, keeping the original as inner exception. Other
                // exception types pass through unchanged.
                throw new Exception("Bitte installieren Sie Microsoft SQL Server Compact 3.5!", e);
            }
        }

        /// <summary>
        /// The order matters. The controller type is set first, controller-id and control-interface
        /// handlers are attached before base.AfterOpen runs, and the axis manager is created only
        /// after the controller has been read from the database.
        /// </summary>
        protected override void AfterOpen()
        {
            SetControllerType();

            Params.System.SystemOfMeasurementIndex.ValueChanged += OriginalSystemOfMeasurementIndexValueChanged;
            Params.Cmmx.Configuration.Controller.Id.ValueChanged += ControllerIdValueChanged;
			Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged += ControlInterfaceValueChanged;

			// Must be set before base.AfterOpen so the base class already sees warning support
			// while it opens.
			Params.Drives.Plugin.Configuration.WarningSupported.Value = true;

            base.AfterOpen();

            // Default triggers are enabled only after base.AfterOpen has finished.
            Plugin.DefaultsManager.EnableTriggers();

            SendCommand("ResetExpectedManufacturerDeviceName", CommandEventArgs.Empty);

            // These subscriptions come after base.AfterOpen. Value changes raised during the base
            // open do not reach these handlers.
            Params.Cmmx.Configuration.OptionSlot0.ValueChanged += OptionSlotValueChanged;
            Params.Cmmx.Configuration.OptionSlot1.ValueChanged += OptionSlotValueChanged;

            Params.Cmmx.Configuration.Controller.Information.HardwareVersion.ValueChanged += HardwareVersionValueChanged;
            Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.ValueChanged += FirmwareVersionValueChanged;
            Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.ValueChanged += FirmwareVersionValueChanged;
            Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.ValueChanged += FirmwareVersionValueChanged;

            // Every device entry gets the same seven handlers. Each handler later works out its
            // entry's index from the variable tree, so one handler instance serves all entries.
            foreach (var device in Params.Drives.MultiDevice)
            {
                device.Status.TORNETORControl.ValueChanged += IndexedTornetorControlValueChanged;
                device.Status.TORNETORControl.AsyncValueChanged += IndexedTornetorControlAsyncValueChanged;
                device.Status.Error.AsyncValueChanged += IndexedStatusErrorAsyncValueChanged;
                device.Status.Warning.AsyncValueChanged += IndexedStatusWarningAsyncValueChanged;
                device.Data.ErrorCode.ValueChanged += IndexedErrorCodeValueChanged;
                device.Data.WarningCode.ValueChanged += IndexedWarningCodeValueChanged;
                device.Data.ModeOfOperation.ValueChanged += IndexedModeOfOperationValueChanged;
            }

            // RepositoryFactory was created in BeforeOpen, so the controller lookup by id can run
            // here before the axis manager is built.
            UpdateControllerFromDataBase();

            _axisDataManager = new AxisDataManager(_plugin);
            _axisDataManager.Initialize(Virgin);

            // Virgin selects the first-open path: option slots and decimal places are reset, and
            // both reset flags are raised. Those flags are consumed later by
            // OptionSlotValueChanged and ResetPagesAndPositionTable.
            if (Virgin)
            {
                SendCommand("ResetOptionSlots", null);
                SetDecimalDefaults(null, null);
                SetDecimalMinMax();
                Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = true;
                Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = true;
                Params.Cmmx.Axis.Configuration.FirstWorkflow.Value = true;
            }
            else
            {
                Params.Cmmx.Axis.Configuration.FirstWorkflow.Value = false;
            }

            // Runs after the decimal defaults may have been written, so the unit format strings
            // reflect the current decimal places.
            RefreshUnitSettings(null, null);

            SendCommand("ResetControlInterface", null);

            // Each registration here has a matching UnregCommandHandler call in AfterClose.
            RegCommandHandler("Simulate", Simulate);
            RegCommandHandler("SimulateSilently", SimulateSilently);
            RegCommandHandler("ResetClosedLoopSettings", ResetClosedLoopSettings);
            RegCommandHandler("ResetPagesAndPositionTable", ResetPagesAndPositionTable);
            RegCommandHandler("ClearPositionTableEntry", ClearPositionTableEntryCommand);
            RegCommandHandler("ResetAxisLimitData", ResetAxisLimitDataCommand);
            RegCommandHandler("SetMotorSelection", SetMotorSelection);
            RegCommandHandler("SetAxisSelection", SetAxisSelection);
            RegCommandHandler("SetDecimalDefaults", SetDecimalDefaults);
            RegCommandHandler("RefreshUnitSettings", RefreshUnitSettings);

			// Set control interface variables due to possible time shift between setting the control interface (showing plugin dialog)
			// and creation of CMMXBasePlugIn which is before CMMXBaseDataManager
			UpdateControlInterface();

			// Update force/torque
	        _axisDataManager.UpdateForceTorque();
        }
        
        /// <summary>
        /// The repository factory is disposed before the per-device handlers are removed. A handler
        /// that reaches the database in between would hit a disposed factory.
        /// </summary>
        protected override void BeforeClose()
        {
            RepositoryFactory.Dispose();

            // Removes exactly the seven per-device handlers that AfterOpen added. The remaining
            // subscriptions are removed in AfterClose.
            foreach (var device in Params.Drives.MultiDevice)
            {
                device.Status.TORNETORControl.ValueChanged -= IndexedTornetorControlValueChanged;
                device.Status.TORNETORControl.AsyncValueChanged -= IndexedTornetorControlAsyncValueChanged;
                device.Status.Error.AsyncValueChanged -= IndexedStatusErrorAsyncValueChanged;
                device.Status.Warning.AsyncValueChanged -= IndexedStatusWarningAsyncValueChanged;
                device.Data.ErrorCode.ValueChanged -= IndexedErrorCodeValueChanged;
                device.Data.WarningCode.ValueChanged -= IndexedWarningCodeValueChanged;
                device.Data.ModeOfOperation.ValueChanged -= IndexedModeOfOperationValueChanged;
            }

            base.BeforeClose();
        }

        /// <summary>
        /// Removes the remaining event subscriptions and command handlers from AfterOpen, then
        /// disposes the axis manager and clears the field, so later delegating calls throw until
        /// the next open.
        /// </summary>
        protected override void AfterClose()
        {
            Params.System.SystemOfMeasurementIndex.ValueChanged -= OriginalSystemOfMeasurementIndexValueChanged;

            Params.Cmmx.Configuration.Controller.Id.ValueChanged -= ControllerIdValueChanged;
            Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.ValueChanged -= ControlInterfaceValueChanged;

            Params.Cmmx.Configuration.OptionSlot0.ValueChanged -= OptionSlotValueChanged;
            Params.Cmmx.Configuration.OptionSlot1.ValueChanged -= OptionSlotValueChanged;

            Params.Cmmx.Configuration.Controller.Information.HardwareVersion.ValueChanged -= HardwareVersionValueChanged;
            Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.ValueChanged -= FirmwareVersionValueChanged;
            Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.ValueChanged -= FirmwareVersionValueChanged;
            Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.ValueChanged -= FirmwareVersionValueChanged;

            UnregCommandHandler("Simulate", Simulate);
            UnregCommandHandler("SimulateSilently", SimulateSilently);
            UnregCommandHandler("ResetClosedLoopSettings", ResetClosedLoopSettings);
            UnregCommandHandler("ResetPagesAndPositionTable", ResetPagesAndPositionTable);
            UnregCommandHandler("ClearPositionTableEntry", ClearPositionTableEntryCommand);
            UnregCommandHandler("ResetAxisLimitData", ResetAxisLimitDataCommand);
            UnregCommandHandler("SetMotorSelection", SetMotorSelection);
            UnregCommandHandler("SetAxisSelection", SetAxisSelection);
            UnregCommandHandler("SetDecimalDefaults", SetDecimalDefaults);
            UnregCommandHandler("RefreshUnitSettings", RefreshUnitSettings);

            _axisDataManager.Dispose();
            _axisDataManager = null;

            base.AfterClose();
        }

        protected override void AfterSync()
        {
            base.AfterSync();

            // Base sync handling runs first, then the axis manager's.
            _axisDataManager.AfterSync();
        }

        /// <summary>
        /// After the axis manager processes the upload, the plug-in takes the device's trimmed
        /// name, but only when the host accepts that name as valid and unique; otherwise the old
        /// name stays. The base AfterUpload is not called here.
        /// </summary>
        protected override void AfterUpload()
        {
            _axisDataManager.AfterUpload();

            var newName = Params.Drives.Device.Data.DeviceName.Value.Trim();
            if (Plugin.CheckPlugInNameIsValidAndUnique(newName))
            {
                Plugin.PluginName = newName;
            }

            // A completed upload ends the first-workflow state and asks the user again.
            Params.Cmmx.Axis.Configuration.FirstWorkflow.Value = false;
            Params.Cmmx.Axis.Configuration.AskUser.Value = true;
        }

        /// <summary>
        /// The axis manager prepares the download. The method then always returns true and does not
        /// consult the base implementation.
        /// </summary>
        protected override bool BeforeDownload()
        {
            _axisDataManager.BeforeDownload();
            return true;
        }

        protected override bool BeforeSync()
        {
            _axisDataManager.BeforeSync();
            // The axis manager's preparation runs before the base decides whether the sync may go
            // ahead.
            return base.BeforeSync();
        }

        protected override CalculatorFactory GetCalcFactory()
        {
            // Returns the factory filled in the constructor.
            return _calculatorFactory;
        }
        
        protected override void OnIOControlChanged()
        {
            // The parameterless notification is treated as a change on device entry 0.
            OnIOControlChanged(0);
        }

        protected override void OnIOControlChanged(int multiIndex)
        {
            var status = Params.Drives.MultiDevice[multiIndex].Data.IOControl.Value;
            // Only an IOControl value of 1 counts as TORNETOR control. For example, 0 and 2 both
            // give false.
            Params.Drives.MultiDevice[multiIndex].Status.TORNETORControl.Value = (status == 1);
        }

        /// <summary>
        /// When the connection drops, axis status values are zeroed and the memory card is marked
        /// uninitialised. Error, warning and mode texts are then refreshed in both directions, and
        /// offline they fall back to their empty descriptions.
        /// </summary>
        protected override void OnOnlineChanged()
        {
            base.OnOnlineChanged();

            if (!Online)
            {
                ResetAxisStatus();
                Params.Runtime.Device.Data.MemoryCard.Initialized.Value = false;
            }
            
            // These are the base class's parameterless text updates, not the private per-index
            // UpdateErrorText and UpdateWarningText further down.
            base.UpdateErrorText();
            base.UpdateWarningText();
            UpdateModeOfOperationText();
        }

        protected override void RecalculateVariablesAfterUpload()
        {
            // The axis manager recalculates before the base class does.
            _axisDataManager.RecalculateVariablesAfterUpload();
            base.RecalculateVariablesAfterUpload();
        }

        protected void UpdateModeOfOperationText()
        {
            // Offline writes index 0 directly. Online maps device 0's mode bits through
            // MapModeOfOperationCode.
            Params.Drives.MultiDevice[0].Status.ModeOfOperationIndex.Value = Online ? MapModeOfOperationCode() : 0;
        }

        /// <summary>
        /// Reuses the error table. A code unknown there becomes the warning-side unknown entry, so
        /// 999 yields Constants.Warnings.UnknownDriveUnit0. A known code keeps its error entry,
        /// except 190, which the table already maps to a warning.
        /// </summary>
        private static DeviceError MapWarningCode(int code)
        {
            DeviceError deviceError = MapErrorCode(code);
            if (deviceError == Constants.Errors.UnknownDriveUnit0)
            {
                return Constants.Warnings.UnknownDriveUnit0;
            }

            return deviceError;
        }

        /// <summary>
        /// Fixed lookup from a device code to a DeviceError whose TranslationKey becomes the shown
        /// description. Some codes share one entry, and any code not listed falls to
        /// UnknownDriveUnit0.
        /// </summary>
        private static DeviceError MapErrorCode(int code)
        {
            switch (code)
            {
                case 0:
                    return Constants.Errors.Nothing;
                case 10:
                    return Constants.Errors.StackOverflow;
                case 20:
                    return Constants.Errors.UnderVoltageIntermediateCircuit;
                // Several codes map to one entry, as here. Later groups include 122 and 123, 450
                // to 452, and 640 to 646.
                case 30:
                case 31:
                    return Constants.Errors.OverheatingMotor;
                case 40:
                    return Constants.Errors.TemperaturePowerStage;
                case 50:
                    return Constants.Errors.InternalSupply5V;
                case 51:
                    return Constants.Errors.InternalSupply24V;
                case 52:
                    return Constants.Errors.InternalSupply12V;
                case 60:
                    return Constants.Errors.OverCurrentIntermediateCircuit;
                case 70:
                    return Constants.Errors.OverVoltageIntermediateCircuit;
                case 80:
                    return Constants.Errors.CarrierMalfunction;
                case 82:
                    return Constants.Errors.EncoderSupply;
                case 86:
                    return Constants.Errors.CommunicationSincosRs485;
                case 88:
                    return Constants.Errors.TrackSignalSincos;
                case 111:
                    return Constants.Errors.Homing;
                case 120:
                    return Constants.Errors.GeneralCanError;
                case 121:
                    return Constants.Errors.CanBusOffline;
                case 122:
                case 123:
                    return Constants.Errors.CanOpenCommunication;
                case 125:
                    return Constants.Errors.CanInterpolator;
                case 124:
                    return Constants.Errors.TimeoutNodeGuarding;
                case 149:
                    return Constants.Errors.MotorIdentification;
                case 160:
                    return Constants.Errors.ProgramExecution;
                case 161:
                    return Constants.Errors.IllegalInterrupt;
                case 162:
                    return Constants.Errors.Initialization;
                case 163:
                    return Constants.Errors.UnexpectedState;
                case 170:
                    return Constants.Errors.Following;
                case 171:
                    return Constants.Errors.PolarWheelAngleMonitoring;
                case 180:
                    return Constants.Errors.TemperatureMotor;
                case 181:
                    return Constants.Errors.TemperatureOutputStage;
                case 190:
                    return Constants.Warnings.I2tController80;
                case 210:
                    return Constants.Errors.CurrentMeasuring;
                case 220:
                    return Constants.Errors.ProfibusPiggy;
                case 222:
                    return Constants.Errors.ProfibusCommunication;
                case 251:
                    return Constants.Errors.Hardware;
                case 261:
                    return Constants.Errors.Checksum;
                case 290:
                    return Constants.Errors.MemoryCardMissing;
                case 291:
                    return Constants.Errors.MemoryCardInit;
                case 292:
                    return Constants.Errors.MemoryCardParameterSet;
                case 293:
                    return Constants.Errors.MemoryCardFull;
                case 310:
                    return Constants.Errors.I2tMotor100;
                case 311:
                    return Constants.Errors.I2tController100;
                case 320:
                    return Constants.Errors.LoadingTimeLink;
                case 328:
                    return Constants.Errors.PowerSupplyOnControllerEnable;
                case 351:
                    return Constants.Errors.TimeoutQuickStop;
                case 400:
                    return Constants.Errors.SoftwarelimitNegative;
                case 401:
                    return Constants.Errors.SoftwarelimitPositive;
                case 402:
                    return Constants.Errors.TargetPositionBehindSoftwarelimitNegative;
                case 403:
                    return Constants.Errors.TargetPositionBehindSoftwarelimitPositive;
                case 418:
                    return Constants.Errors.CourseProgramUnknownCommand;
                case 419:
                    return Constants.Errors.CourseProgramInvalidBranch;
                case 421:
                    return Constants.Errors.PositionPreComputation;
                case 424:
                    return Constants.Errors.EnforceHomingRun;
                case 429:
                    return Constants.Errors.PositionSet;
                case 430:
                    return Constants.Errors.LimitSwitchNegative;
                case 431:
                    return Constants.Errors.LimitSwitchPositive;
                case 439:
                    return Constants.Errors.LimitSwitchBoth;
                // These three codes share the InternalSupply12V entry with code 52.
                case 450:
                case 451:
                case 452:
                    return Constants.Errors.InternalSupply12V;
                case 453:
                    return Constants.Errors.PlausibilityDIN4;
                case 640:
                case 641:
                case 642:
                case 643:
                case 644:
                case 645:
                case 646:
                    return Constants.Errors.DeviceNetInitialization;
                case 650:
                    return Constants.Errors.DeviceNetPiggy;
                case 651:
                    return Constants.Errors.DeviceNetCommunication;
                case 702:
                    return Constants.Errors.Arithmetic;
                case 703:
                    return Constants.Errors.Operation;
                case 760:
                    return Constants.Errors.SSIOCommunicationMasterSlave;
                case 761:
                    return Constants.Errors.SSIOCommunicationPartner;
                case 790:
                    return Constants.Errors.Rs232Communication;
                // Covers every unlisted value, including negative numbers. MapWarningCode relies
                // on this exact entry to detect unknown codes.
                default:
                    return Constants.Errors.UnknownDriveUnit0;
            }
        }

        /// <summary>
        /// Formats a version number holding its major part in the upper and its minor part in the lower 16 bits.
        /// </summary>
        private static string FormatVersion(long version)
        {
            // The shift takes the upper part and the mask the lower 16 bits. For example, 131077
            // (0x00020005) gives "2" and "5", so "2.5".
            return (version >> 16) + "." + (version & 0xFFFF);
        }

        /// <summary>
        /// Set plugin settings for all types of controllers at start-up.
        /// </summary>
        private void SetPluginConfigurationSettings()
        {
            // Each supported-feature flag is copied one to one from the plug-in configuration. No
            // values are derived.
            Params.Cmmx.PluginConfiguration.StepperMotorsSupported.Value = _plugin.Configuration.StepperMotorsSupported;
            Params.Cmmx.PluginConfiguration.LoadVoltageSupported.Value = _plugin.Configuration.LoadVoltageSupported;
            Params.Cmmx.PluginConfiguration.IgnoreMotorOverheatErrorSupported.Value = _plugin.Configuration.IgnoreMotorOverheatErrorSupported;
            Params.Cmmx.PluginConfiguration.StatorSettingsNeeded.Value = _plugin.Configuration.StatorSettingsNeeded;
            Params.Cmmx.PluginConfiguration.TemperatureSensorDisabled.Value = _plugin.Configuration.TemperatureSensorDisabled;
        }

        /// <summary>
        /// Writes the default decimal places for the four Definition entries. Every value lies
        /// inside the Min and Max range that SetDecimalMinMax sets, for example 2 within 2 to 3 for
        /// Definition[0].Position.
        /// </summary>
        private void SetDecimalDefaults(string command, CommandEventArgs e)
        {
            // Decimal places for displayed positions, velocities and accelerations
            Params.Cmmx.Decimals.Definition[0].Position.Places.Value = 2;
            Params.Cmmx.Decimals.Definition[0].Velocity.Places.Value = 2;
            Params.Cmmx.Decimals.Definition[0].Acceleration.Places.Value = 3;
            Params.Cmmx.Decimals.Definition[1].Position.Places.Value = 3;
            Params.Cmmx.Decimals.Definition[1].Velocity.Places.Value = 3;
            Params.Cmmx.Decimals.Definition[1].Acceleration.Places.Value = 3;
            Params.Cmmx.Decimals.Definition[2].Position.Places.Value = 3;
            Params.Cmmx.Decimals.Definition[2].Velocity.Places.Value = 3;
            Params.Cmmx.Decimals.Definition[2].Acceleration.Places.Value = 3;
            Params.Cmmx.Decimals.Definition[3].Position.Places.Value = 2;
            Params.Cmmx.Decimals.Definition[3].Velocity.Places.Value = 2;
            Params.Cmmx.Decimals.Definition[3].Acceleration.Places.Value = 1;
        }

        /// <summary>
        /// Sets the allowed range of decimal places for each Definition entry and quantity. It is
        /// called only on the Virgin path, directly after SetDecimalDefaults.
        /// </summary>
        private void SetDecimalMinMax()
        {
            Params.Cmmx.Decimals.Definition[0].Position.Min.Value = 2;
            Params.Cmmx.Decimals.Definition[0].Position.Max.Value = 3;
            Params.Cmmx.Decimals.Definition[0].Velocity.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[0].Velocity.Max.Value = 3;
            Params.Cmmx.Decimals.Definition[0].Acceleration.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[0].Acceleration.Max.Value = 3;
            Params.Cmmx.Decimals.Definition[1].Position.Min.Value = 2;
            Params.Cmmx.Decimals.Definition[1].Position.Max.Value = 4;
            Params.Cmmx.Decimals.Definition[1].Velocity.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[1].Velocity.Max.Value = 4;
            Params.Cmmx.Decimals.Definition[1].Acceleration.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[1].Acceleration.Max.Value = 4;
            Params.Cmmx.Decimals.Definition[2].Position.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[2].Position.Max.Value = 5;
            Params.Cmmx.Decimals.Definition[2].Velocity.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[2].Velocity.Max.Value = 4;
            Params.Cmmx.Decimals.Definition[2].Acceleration.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[2].Acceleration.Max.Value = 4;
            Params.Cmmx.Decimals.Definition[3].Position.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[3].Position.Max.Value = 3;
            Params.Cmmx.Decimals.Definition[3].Velocity.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[3].Velocity.Max.Value = 3;
            Params.Cmmx.Decimals.Definition[3].Acceleration.Min.Value = 0;
            Params.Cmmx.Decimals.Definition[3].Acceleration.Max.Value = 3;
        }

        /// <summary>
        /// Re-applies decimal formats to the nine position, velocity and acceleration unit types,
        /// one after another. Each call refreshes its unit type on its own.
        /// </summary>
        private void RefreshUnitSettings(string command, CommandEventArgs e)
        {
            UnitType unitType = UnitTable["PositionDriveUnit0"];
            SetUnits(unitType);
            unitType = UnitTable["PositionDriveUnit1"];
            SetUnits(unitType);
            unitType = UnitTable["PositionTranslation"];
            SetUnits(unitType);
            unitType = UnitTable["VelocityDriveUnit0"];
            SetUnits(unitType);
            unitType = UnitTable["VelocityDriveUnit1"];
            SetUnits(unitType);
            unitType = UnitTable["VelocityTranslation"];
            SetUnits(unitType);
            unitType = UnitTable["AccelerationDriveUnit0"];
            SetUnits(unitType);
            unitType = UnitTable["AccelerationDriveUnit1"];
            SetUnits(unitType);
            unitType = UnitTable["AccelerationTranslation"];
            SetUnits(unitType);
        }

        /// <summary>
        /// Gives each unit item a CF format string whose precision comes from the Decimals
        /// definition at the item's position in the unit type, and mirrors it into the matching
        /// UnitTypes variable.
        /// </summary>
        private void SetUnits(UnitType unitType)
        {
            // Counts unit items, so that item n reads Definition[n].
            int decimalsIndex = 0;

            foreach (UnitItem unitItem in unitType)
            {
                // The three formats are made writable before FormatString is assigned below.
                unitItem.DisplayFormat.SetWritable();
                unitItem.EditFormat.SetWritable();
                unitItem.PrintFormat.SetWritable();

                int decimals;
                // The unit type name selects which quantity's decimal places apply. For example,
                // item 1 of VelocityDriveUnit0 uses Definition[1].Velocity.Places, which has a
                // default of 3, giving "CF3".
                switch (unitType.Name)
                {
                    case "PositionDriveUnit0":
                    case "PositionDriveUnit1":
                    case "PositionTranslation":
                        decimals = Params.Cmmx.Decimals.Definition[decimalsIndex++].Position.Places.Value;
                        break;
                    case "VelocityDriveUnit0":
                    case "VelocityDriveUnit1":
                    case "VelocityTranslation":
                        decimals = Params.Cmmx.Decimals.Definition[decimalsIndex++].Velocity.Places.Value;
                        break;
                    case "AccelerationDriveUnit0":
                    case "AccelerationDriveUnit1":
                    case "AccelerationTranslation":
                        decimals = Params.Cmmx.Decimals.Definition[decimalsIndex++].Acceleration.Places.Value;
                        break;
                    // Not reached from this class, because RefreshUnitSettings passes only the
                    // nine names above. On this path decimalsIndex is not incremented, and the
                    // index below would become -1.
                    default:
                        decimals = 0;
                        break;
                }

                // Concatenating the int gives "CF" followed by the digit count, for example "CF2"
                // for two places.
                unitItem.DisplayFormat.FormatString = "CF" + decimals;
                unitItem.EditFormat.FormatString = "CF" + decimals;
                unitItem.PrintFormat.FormatString = "CF" + decimals;

                // decimalsIndex was already incremented in the switch, so decimalsIndex - 1 is the
                // current item's position. The variable copy is written with invariant-culture
                // text.
                var unitItemVariable = (UnitItemVar) ((UnitTypeVar) GlobalVariables["UnitTypes"][unitType.Name]).UnitItemVars[decimalsIndex - 1];
                unitItemVariable.DisplayFormat.TextValue = "CF" + decimals.ToString(CultureInfo.InvariantCulture);
                unitItemVariable.DisplayPrecision.TextValue = decimals.ToString(CultureInfo.InvariantCulture);
                unitItemVariable.EditFormat.TextValue = "CF" + decimals.ToString(CultureInfo.InvariantCulture);
                unitItemVariable.EditPrecision.TextValue = decimals.ToString(CultureInfo.InvariantCulture);
            }

            // Refreshes once after all items of this unit type have been updated.
            unitType.UnitRefresh();
        }

        /// <summary>
        /// Called when the connection goes offline, so stale inputs, outputs and state flags of
        /// axis 0 and the option card are not shown as live values.
        /// </summary>
        private void ResetAxisStatus()
        {
            Params.Drives.MultiDevice[0].Data.DigitalInputs.Value = 0;
            Params.Drives.MultiDevice[0].Data.DigitalOutputs.Value = 0;

            Params.Cmmx.Axis.Device.State.PowerStageActive.Value = false;
            Params.Cmmx.Axis.Device.State.SwitchLow.Value = false;
            Params.Cmmx.Axis.Device.State.SwitchHigh.Value = false;
            Params.Cmmx.Axis.Device.State.HomingValid.Value = false;
            Params.Cmmx.Axis.Device.State.MotionCompleteHoming.Value = false;
            Params.Cmmx.Axis.Device.State.MotionCompleteEx.Value = false;
            Params.Cmmx.Axis.Device.State.CourseProgrammActive.Value = false;

            Params.Cmmx.Axis.Device.EA88OptionCard.DigitalInputs.Value = 0;
            Params.Cmmx.Axis.Device.EA88OptionCard.DigitalOutputs.Value = 0;
        }

        private void ControllerIdValueChanged(object sender, EventArgs e)
        {
            UpdateControllerFromDataBase();
        }

		private void ControlInterfaceValueChanged(object sender, EventArgs e)
		{
			UpdateControlInterface();
		}
        
        /// <summary>
        /// When the user asked for a reset, a change to either option slot resets the axis pages,
        /// clears the position tables of axes 0 and 1, and always resets the control interface of
        /// axis 0. The flags are read here but not cleared.
        /// </summary>
        private void OptionSlotValueChanged(object sender, EventArgs e)
        {
            // Update all pages and delete the whole position table if is neccessary
            if (UserWantsToReset)		
            {
                _axisDataManager.ResetPages();
                // AskUser is cleared together with the page reset, so the user is not asked again
                // about that reset.
                Params.Cmmx.Axis.Configuration.AskUser.Value = false;
            }

            if (UserWantsToDeletePositionTable)
            {
                // SendAxisResetCommand appends the index, so this sends ResetPositionSetTable0 and
                // then ResetPositionSetTable1.
                SendAxisResetCommand("ResetPositionSetTable", 0);
                SendAxisResetCommand("ResetPositionSetTable", 1);
            }

            SendAxisResetCommand("ResetControlInterface", 0);
        }

        private void OriginalSystemOfMeasurementIndexValueChanged(object sender, EventArgs e)
        {
            UpdateSystemOfMeasurementIndex();
        }

        /// <summary>
        /// Converts the packed hardware version to text on every change. For example, 65537 becomes
        /// "1.1".
        /// </summary>
        private void HardwareVersionValueChanged(object sender, EventArgs e)
        {
            long version = Params.Cmmx.Configuration.Controller.Information.HardwareVersion.Value;
            string versionText = FormatVersion(version);
            Params.Runtime.Device.Data.HardwareVersionText.Value = versionText;
        }

        /// <summary>
        /// Reacts to any of the three firmware parts and always rebuilds the whole text from all
        /// three. For example, version 65539, application 7 and razor 131072 give "1.3" + ".7." +
        /// "2.0", which is "1.3.7.2.0".
        /// </summary>
        private void FirmwareVersionValueChanged(object sender, EventArgs e)
        {
            long version = Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.Value;
            long application = Params.Cmmx.Configuration.Controller.Information.FirmwareVersionApplication.Value;
            long razor = Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.Value;
            string versionText = FormatVersion(version) + "." + application + "." + FormatVersion(razor);
            Params.Runtime.Device.Data.FirmwareVersionText.Value = versionText;
        }

        /// <summary>
        /// Mirrors a device entry's TORNETOR control status into the global device status.
        /// UpdateGlobalTornetorControl does this only for entry 0.
        /// </summary>
        private void IndexedTornetorControlValueChanged(object sender, EventArgs e)
        {
            var ev = e as VariableChangedEventArgs;
            if (ev != null)
            {
                // The changed variable sits in Status or Data, whose parent is the device entry.
                // The array that holds the entry gives its index.
                var parentVariable = ev.Variable.Parent.Parent;

                // If the entry is not inside an ArrayVar, no index can be found and the change is
                // ignored. The same pattern repeats in the indexed handlers below.
                var parentArrayVariable = parentVariable.Parent as ArrayVar;
                if (parentArrayVariable != null)
                {
                     UpdateGlobalTornetorControl(parentArrayVariable.IndexOf(parentVariable));
                }
            }
        }

        /// <summary>
        /// Asynchronous counterpart that may clear the desired enable operation when control was
        /// lost.
        /// </summary>
        private void IndexedTornetorControlAsyncValueChanged(object sender, EventArgs e)
        {
            var ev = e as VariableChangedEventArgs;
            if (ev != null)
            {
                var parentVariable = ev.Variable.Parent.Parent;

                var parentArrayVariable = parentVariable.Parent as ArrayVar;
                if (parentArrayVariable != null)
                {
                    ResetEnableOperationDesired(parentArrayVariable.IndexOf(parentVariable));
                }
            }
        }

        /// <summary>
        /// The error flag and the error code both lead to the same text update, so the description
        /// follows whichever of the two changes last. The warning handlers follow the same pattern.
        /// </summary>
        private void IndexedStatusErrorAsyncValueChanged(object sender, EventArgs e)
        {
            var ev = e as VariableChangedEventArgs;
            if (ev != null)
            {
                var parentVariable = ev.Variable.Parent.Parent;

                var parentArrayVariable = parentVariable.Parent as ArrayVar;
                if (parentArrayVariable != null)
                {
                    var index = parentArrayVariable.IndexOf(parentVariable);
                    UpdateErrorText(index);
                }
            }
        }

        private void IndexedStatusWarningAsyncValueChanged(object sender, EventArgs e)
        {
            var ev = e as VariableChangedEventArgs;
            if (ev != null)
            {
                var parentVariable = ev.Variable.Parent.Parent;

                var parentArrayVariable = parentVariable.Parent as ArrayVar;
                if (parentArrayVariable != null)
                {
                    var index = parentArrayVariable.IndexOf(parentVariable);
                    UpdateWarningText(index);
                }
            }
        }

        private void IndexedErrorCodeValueChanged(object sender, EventArgs e)
        {
            var ev = e as VariableChangedEventArgs;
            if (ev != null)
            {
                var parentVariable = ev.Variable.Parent.Parent;

                var parentArrayVariable = parentVariable.Parent as ArrayVar;
                if (parentArrayVariable != null)
                {
                    var index = parentArrayVariable.IndexOf(parentVariable);
                    UpdateErrorText(index);
                }
            }
        }

        private void IndexedWarningCodeValueChanged(object sender, EventArgs e)
        {
            var ev = e as VariableChangedEventArgs;
            if (ev != null)
            {
                var parentVariable = ev.Variable.Parent.Parent;

                var parentArrayVariable = parentVariable.Parent as ArrayVar;
                if (parentArrayVariable != null)
                {
                    var index = parentArrayVariable.IndexOf(parentVariable);
                    UpdateWarningText(index);
                }
            }
        }

        /// <summary>
        /// The entry index is only checked for, not used. Any device entry's mode change recomputes
        /// the text from device 0.
        /// </summary>
        private void IndexedModeOfOperationValueChanged(object sender, EventArgs e)
        {
            var ev = e as VariableChangedEventArgs;
            if (ev != null)
            {
                var parentVariable = ev.Variable.Parent.Parent;

                var parentArrayVariable = parentVariable.Parent as ArrayVar;
                if (parentArrayVariable != null)
                {
                    UpdateModeOfOperationText();
                }
            }
        }

        /// <summary>
        /// A stored controller id other than -1 is looked up in the database. Otherwise, only the
        /// dAs controller type loads the initial controller by name, and every other type sets
        /// null.
        /// </summary>
        private void UpdateControllerFromDataBase()
        {
            if (Params.Cmmx.Configuration.Controller.Id.Value != -1)
            {
                Controller controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.Cmmx.Configuration.Controller.Id.Value);

                // The controller record from the database is adjusted with the configured load
                // voltage. Entry24 means 24, and every other enum value is treated as 48. An id
                // that the database no longer holds leaves Controller null.
                if (controller != null)
                {
                    // For example, a setting of Entry24 yields 24, and any other setting yields
                    // 48. The database record object itself is changed.
                    controller.LoadVoltage = Params.Cmmx.Configuration.Controller.LoadVoltage.Value == CMMXBaseVarsT.ConfigurationLoadVoltageEnum.Entry24 ? 24 : 48;
                }
                Controller = controller; 
            }
            else
            {
                // Assigning null here does not keep Controller null. The property getter then
                // reloads the initial controller on its next read.
                Controller = Params.Cmmx.Configuration.ControllerType.Value == CMMXBaseVarsT.ControllerTypeEnum.dAs ? RepositoryFactory.GetControllerRepository().GetController(_plugin.Configuration.InitialControllerName) : null;
            }
        }

        private void UpdateGlobalTornetorControl(int multiIndex)
        {
            if (multiIndex == 0)
            {
                // Only device 0 is mirrored into the global TORNETOR control status.
                Params.Drives.Device.Status.TORNETORControl.Value = Params.Drives.MultiDevice[multiIndex].Status.TORNETORControl.Value;
            }
        }

        /// <summary>
        /// Runs asynchronously after a TORNETOR control change and acts only when control has
        /// become false.
        /// </summary>
        private void ResetEnableOperationDesired(int multiIndex)
        {
            if (!Params.Drives.MultiDevice[multiIndex].Status.TORNETORControl.Value)
            {
                // Losing TORNETOR control on any device clears the desired enable operation of plug-in
                // entry 0.
                Params.Drives.MultiPlugin[0].Configuration.EnableOperationDesired.Value = false;
            }
        }

        /// <summary>
        /// An empty description is shown when offline or when the error flag is clear. Otherwise
        /// the code is mapped. For example, code 121 while online with the error flag set yields
        /// the CanBusOffline key.
        /// </summary>
        private void UpdateErrorText(int multiIndex)
        {
            if (!Online || !Params.Drives.MultiDevice[multiIndex].Status.Error.Value)
            {
                Params.Drives.MultiDevice[multiIndex].Status.ErrorDescription.Value = Constants.Errors.Nothing.TranslationKey;
            }
            else
            {
                Params.Drives.MultiDevice[multiIndex].Status.ErrorDescription.Value = MapErrorCode(Params.Drives.MultiDevice[multiIndex].Data.ErrorCode.Value).TranslationKey;
            }
        }

        /// <summary>
        /// Same rule as for errors, but with the warning flag and code and the warning mapping. An
        /// unknown code such as 999 shows the warning-side unknown entry.
        /// </summary>
        private void UpdateWarningText(int multiIndex)
        {
            if (!Online || !Params.Drives.MultiDevice[multiIndex].Status.Warning.Value)
            {
                Params.Drives.MultiDevice[multiIndex].Status.WarningDescription.Value = Constants.Warnings.Nothing.TranslationKey;
            }
            else
            {
                Params.Drives.MultiDevice[multiIndex].Status.WarningDescription.Value = MapWarningCode(Params.Drives.MultiDevice[multiIndex].Data.WarningCode.Value).TranslationKey;
            }
        }

		/// <summary>
		/// Exactly one bus flag is set, chosen by the configured control interface. Any value other
		/// than CanOpen, Profibus or DeviceNet sets IsMultipol.
		/// </summary>
		private void UpdateControlInterface()
        {
			switch (Params.Cmmx.Axis.ApplicationData.Operation.ControlInterface.Value)
			{
				case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                    IsCan = true;
					break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                    IsProfibus = true;
					break;
                case CMMXBaseVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                    IsDeviceNet = true;
					break;
				default:
                    IsMultipol = true;
					break;
			}
		}

        /// <summary>
        /// The bits are checked in a fixed order: 32, then 4, then 8, then 2. The first match wins.
        /// For example, 36 (32 and 4) gives Motion, 12 (8 and 4) gives Linear or Rotary depending
        /// on IsLinear, 10 gives ControlVelocity, and 1 gives Off.
        /// </summary>
        private DrivesVarsT.ModeOfOperationIndexEnum MapModeOfOperationCode()
        {
            var code = Params.Drives.MultiDevice[0].Data.ModeOfOperation.Value;

            // drive unit's detailed state either has any one of the motion modes or not.
            if ((code & 32) == 32)
            {
                return DrivesVarsT.ModeOfOperationIndexEnum.Motion;
            }
            if ((code & 4) == 4)
            {
                if (!Params.Cmmx.Axis.Configuration.Axis.IsLinear.Value)
                {
                    return DrivesVarsT.ModeOfOperationIndexEnum.Rotary;
                }
                return DrivesVarsT.ModeOfOperationIndexEnum.Linear;
            }
            if ((code & 8) == 8)
            {
                return DrivesVarsT.ModeOfOperationIndexEnum.ControlVelocity;
            }
            if ((code & 2) == 2)
            {
                return DrivesVarsT.ModeOfOperationIndexEnum.ControlCurrent;
            }
            return DrivesVarsT.ModeOfOperationIndexEnum.Off;
        }

        private void SendAxisResetCommand(string command, int axisIndex)
        {
            // Builds the per-axis command name by appending the index. For example,
            // ("ResetControlInterface", 0) sends "ResetControlInterface0".
            SendCommand(command + axisIndex, CommandEventArgs.Empty);
        }

        private AxisDataManager GetAxisDataManager(CommandEventArgs e)
        {
            // The event arguments must be AxisCommandEventArgs, or the cast throws
            // InvalidCastException. Only axis index 0 resolves to a manager.
            return GetAxisDataManager(((AxisCommandEventArgs)e).AxisIndex);
        }

        private void ClearPositionTableEntryCommand(string command, CommandEventArgs e)
        {
            // The entry number is unboxed from e.Parameter, so the sender must pass a boxed int.
            AxisDataManager.ClearPositionTableEntry(this, ((AxisCommandEventArgs) e).AxisIndex, (int) e.Parameter);
        }

        private void Simulate(string command, CommandEventArgs e)
        {
            GetAxisDataManager(e).Simulate();
        }

        private void SimulateSilently(string command, CommandEventArgs e)
        {
            GetAxisDataManager(e).SimulateSilently();
        }

        private void ResetClosedLoopSettings(string command, CommandEventArgs e)
        {
            // The appended axis index gives a separate command name, for example
            // ResetClosedLoopSettings0, so this handler does not receive its own forwarded
            // command.
            SendAxisResetCommand("ResetClosedLoopSettings", ((AxisCommandEventArgs)e).AxisIndex);
        }

        /// <summary>
        /// Each request flag is cleared after it has been acted on, so every requested reset runs
        /// once until the flag is raised again, as on the Virgin path in AfterOpen.
        /// </summary>
        private void ResetPagesAndPositionTable(string command, CommandEventArgs e)
        {
            if (Params.Runtime.Plugin.Configuration.UserWantsToReset.Value)
            {
                GetAxisDataManager(e).ResetPages();
                Params.Runtime.Plugin.Configuration.UserWantsToReset.Value = false;
            }
            if (Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value)
            {
                SendAxisResetCommand("ResetPositionSetTable", ((AxisCommandEventArgs) e).AxisIndex);
                Params.Runtime.Plugin.Configuration.UserWantsToDeletePositionTable.Value = false;
            }
        }

        private void ResetAxisLimitDataCommand(string command, CommandEventArgs e)
        {
            // Resolves the axis from the command arguments and resets that axis's limit data.
            GetAxisDataManager(e).ResetAxisLimitData();
        }

        private void SetMotorSelection(string command, CommandEventArgs e)
        {
        }

        private void SetAxisSelection(string command, CommandEventArgs e)
        {
        }
    }
}
