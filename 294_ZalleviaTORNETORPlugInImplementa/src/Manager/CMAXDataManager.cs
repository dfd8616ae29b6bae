/*
 * Supplies the CMAX variable set, its clone, translation table and calculator functions to the
 * DrivesDataManager base class, and keeps derived status data in step with raw device values while
 * a project is open. AfterOpen fixes the communication options, creates the position-table
 * observer, page observer and firmware header manager, and attaches change handlers that decode
 * status bytes and bit fields into LED, identification, movement-test and axis flags. BeforeClose
 * detaches those handlers and releases the helpers again. Raw version and serial numbers become
 * hex text, the firmware version switches feature flags on, and firmware headers fill the lists of
 * available and projected firmware versions. Uploads, downloads and dialogs are started by sending
 * named commands rather than by direct calls.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.Threading;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using System.Globalization;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.EditorSDK.Translation;
using static Zallevia.TORNETOR.PlugInBase.Drives.DrivesConstants.Enums;
using System.Windows.Forms;
using System.Reflection;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Communication.CIProtocol;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager
{
    /// <summary>
    /// Derives from DrivesDataManager and overrides its factory and lifecycle hooks to plug
    /// CMAX-specific data into the shared drive framework. It holds the helper objects that live
    /// between AfterOpen and BeforeClose. It implements IDisposable so those helpers can still be
    /// released if BeforeClose is never reached; the finalizer path releases nothing managed.
    /// </summary>
    public class CMAXDataManager : DrivesDataManager, IDisposable
    {
        #region 1. Fields

        /// <summary>
        /// One logger is shared by all instances and named after the declaring type's full name,
        /// found via reflection. MapErrorCode uses it to record codes that have no matching
        /// Constants.Errors field.
        /// </summary>
        private static readonly ILogger logger = LoggerFactory.GetLogger( MethodBase.GetCurrentMethod().DeclaringType.FullName );
        /// <summary>
        /// Only written by SetSynchronizing and only read through IsSynchronizing. This class never
        /// branches on it, so its meaning is set entirely by callers.
        /// </summary>
        private bool m_synchronizing = false;
        /// <summary>
        /// Built once in the constructor and returned by GetCalcFactory on every call, so all
        /// calculations of this manager share the same function registrations.
        /// </summary>
        private CalculatorFactory calculatorFactory;

        /// <summary>
        /// Created in BeforeOpen and disposed and cleared in BeforeClose; Dispose also releases it
        /// if it is still set.
        /// </summary>
        private AxisDataManager m_axisDataManager = null;
        /// <summary>
        /// Created near the end of AfterOpen and stays null until then, so the
        /// PageDataChangeObserver property returns null before opening and after closing.
        /// </summary>
        private PageDataChangeObserver m_pageDataChangeObserver = null;

        /// <summary>
        /// Observer over the live variables (Params), created in AfterOpen. SetPositionTableChanged
        /// dereferences it without a null test, so it may only be called while the manager is open.
        /// </summary>
        private PositionTableChangeObserver m_positionTableChangeObserver = null;
        /// <summary>
        /// Second observer bound to the cloned variables (ParamsClone). It exists only after
        /// InitCloneGlobalVariables has made the clone, which is why BeforeClose and Dispose both
        /// allow it to be null.
        /// </summary>
        private PositionTableChangeObserver m_positionTableChangeObserverClone = null;

        /// <summary>
        /// Created in AfterOpen. The firmware handlers and UpdateFirmwareVersions rely on it, and
        /// BeforeClose unsubscribes from its CollectionChanged event.
        /// </summary>
        private CMAXFirmwareHeaderManager m_FirmwareHeaderManager;

        /// <summary>
        /// Both paths are filled by SetupFilesPath during BeforeInit; cpxFilesPath is always the
        /// CPX subfolder of infFilesPath.
        /// </summary>
        private string cpxFilesPath;
        private string infFilesPath;
        #endregion


        #region 2. Constructor

        /// <summary>
        /// Registers every function name that calculations of this manager can call, each mapped to
        /// the Calculator type that implements it. The string key and the type are independent of
        /// each other, so a key renamed here no longer resolves for callers that use the old name.
        /// </summary>
        public CMAXDataManager()
        {
            // The factory must exist before the AddFunction calls below, and before the base class
            // asks for it through GetCalcFactory.
            this.calculatorFactory = new CalculatorFactory();
            //functions:
            calculatorFactory.AddFunction("GetAxisIndex", typeof(Calculator.GetAxisIndex));
            calculatorFactory.AddFunction("GetDgciOption", typeof(Calculator.GetDgciOption));
            calculatorFactory.AddFunction("GetMaximumForce", typeof(Calculator.GetMaximumForce));
            calculatorFactory.AddFunction("GetActualForceResolution", typeof(Calculator.GetActualForceResolution));
            calculatorFactory.AddFunction("GetActualPositionResolution", typeof(Calculator.GetActualPositionResolution));
            calculatorFactory.AddFunction("GetNominalForceResolution", typeof(Calculator.GetNominalForceResolution));
            calculatorFactory.AddFunction("GetNominalPositionResolution", typeof(Calculator.GetNominalPositionResolution));
            calculatorFactory.AddFunction("Log10", typeof(Calculator.Log10));
            calculatorFactory.AddFunction("SignedByte", typeof(Calculator.SignedByte));
            calculatorFactory.AddFunction("GetShortValue", typeof(Calculator.GetShortValue));
            calculatorFactory.AddFunction("MapToDeviceValue", typeof(Calculator.MapToDeviceValue));
            calculatorFactory.AddFunction("MapSensorLengthToDeviceValue", typeof(Calculator.MapSensorLengthToDeviceValue));
            calculatorFactory.AddFunction("MapToDisplayValue", typeof(Calculator.MapToDisplayValue));
            calculatorFactory.AddFunction("MapSensorLengthToDisplayValue", typeof(Calculator.MapSensorLengthToDisplayValue));
            calculatorFactory.AddFunction("IsValidString", typeof(Calculator.IsValidString));
            calculatorFactory.AddFunction("GetMin", typeof(Calculator.GetMin));
            calculatorFactory.AddFunction("GetResetType", typeof(Calculator.GetResetType));
            calculatorFactory.AddFunction("ResetCylinderType", typeof(Calculator.ResetCylinderType));
            calculatorFactory.AddFunction("IsDefaultAuxiliaryMass", typeof(Calculator.IsDefaultAuxiliaryMass));
            calculatorFactory.AddFunction("IsDefaultVelocityPosition", typeof(Calculator.IsDefaultVelocityPosition));
            calculatorFactory.AddFunction("IsDefaultAcceleration", typeof(Calculator.IsDefaultAcceleration));
            calculatorFactory.AddFunction("IsDefaultDeceleration", typeof(Calculator.IsDefaultDeceleration));
            calculatorFactory.AddFunction("IsDefaultTolerancePosition", typeof(Calculator.IsDefaultTolerancePosition));
            calculatorFactory.AddFunction("IsDefaultVelocityForce", typeof(Calculator.IsDefaultVelocityForce));
            calculatorFactory.AddFunction("IsDefaultToleranceForce", typeof(Calculator.IsDefaultToleranceForce));
            calculatorFactory.AddFunction("IsDefaultForceRamp", typeof(Calculator.IsDefaultForceRamp));
            calculatorFactory.AddFunction("IsValidDiameter", typeof(Calculator.IsValidDiameter));
            calculatorFactory.AddFunction("IsValidLanguage", typeof(Calculator.IsValidLanguage));
            calculatorFactory.AddFunction("GetMassInfo", typeof(Calculator.GetMassInfo));
            calculatorFactory.AddFunction("GetMassInfoDefault", typeof(Calculator.GetMassInfoDefault));
            calculatorFactory.AddFunction("GetSmoothedCylinderLength", typeof(Calculator.GetSmoothedCylinderLength));
            calculatorFactory.AddFunction("GetMeasurePictureIndex", typeof(Calculator.GetMeasurePictureIndex));
            calculatorFactory.AddFunction("PercentageDisplayValue", typeof(Calculator.PercentageDisplayValue));
            calculatorFactory.AddFunction("IsValidNominalFirmware", typeof(Calculator.IsValidNominalFirmware));
            calculatorFactory.AddFunction("SetSecondaryNominalValue", typeof(Calculator.SetSecondaryNominalValue));            
        }

        /// <summary>
        /// Finalizer path: passes false, so Dispose(bool) skips all managed helpers and only marks
        /// the instance disposed.
        /// </summary>
        ~CMAXDataManager()
        {
            Dispose(false);
        }

        #endregion

        #region 3. Properties
        /// <summary>
        /// Typed view of the base GlobalVariables. Every handler in this class reads and writes
        /// device data through it, and the cast expects the collection that CreateVariables builds.
        /// </summary>
        private ICMAXVarsT Params
        {
            get
            {
                return (ICMAXVarsT)this.GlobalVariables;
            }
        }

        /// <summary>
        /// The same typed view over GlobalVariablesClone, which CreateGlobalVariableClone builds.
        /// Until a clone exists it yields null, so only InitCloneGlobalVariables uses it, and only
        /// after the clone has been made.
        /// </summary>
        private ICMAXVarsT ParamsClone
        {
            get
            {
                return (ICMAXVarsT)this.GlobalVariablesClone;
            }
        }

        /// <summary>
        /// Typed view of the table built by CreateTransTable; message boxes and output-window texts
        /// are looked up by the IDs of its entries.
        /// </summary>
        private CMAXTranslationTable Translations
        {
            get
            {
                return (CMAXTranslationTable)this.TransTable;
            }
        }

        #endregion

        #region IsSynchronizing

        /// <summary>
        /// Mirrors m_synchronizing; callers toggle it with SetSynchronizing.
        /// </summary>
        public bool IsSynchronizing
        {
            get { return m_synchronizing; }
        }

        #endregion

        #region FirmwareHeaderManager

        /// <summary>
        /// Null until AfterOpen has run.
        /// </summary>
        public CMAXFirmwareHeaderManager CMAXFirmwareHeaderManager
        {
            get { return m_FirmwareHeaderManager; }
        }

        #endregion

        #region PageDataChangeObserver

        public PageDataChangeObserver PageDataChangeObserver
        {
            get { return m_pageDataChangeObserver; }
        }

        #endregion

        /// <summary>
        /// Derived in SetupFilesPath as the INF path plus a CPX subfolder.
        /// </summary>
        public string CPXFilesPath
        {
            get { return cpxFilesPath; }
        }

        /// <summary>
        /// The plugin data folder combined with the assembly's three-part version, set in
        /// SetupFilesPath.
        /// </summary>
        public string INFFilesPath
        {
            get { return infFilesPath; }
        }
        #region 4. Methods
        /// <summary>
        /// Factory hook that the base class uses to build the live variable collection; the result
        /// is what Params casts.
        /// </summary>
        protected override VariableCollection CreateVariables()
        {
            return new CMAXVarsT(string.Empty, this.GetVariantFactory());
        }

        /// <summary>
        /// Builds a second collection holding one cloned entry for each variable of the original,
        /// in the order the original enumerates them. The adds sit between BeginInit and EndInit;
        /// keep that pairing if more setup steps are added here.
        /// </summary>
        protected override VariableCollection CreateGlobalVariableClone(VariableCollection originalVariables)
        {
            CMAXVarsT global_vars = new CMAXVarsT(new VariableCollection());
            global_vars.BeginInit();
            foreach (Variable v in originalVariables)
            {
                global_vars.Add(v.Clone(true, false));
            }
            global_vars.EndInit();

            return global_vars;
        }

        protected override Zallevia.EditorSDK.Translation.TranslationTable CreateTransTable()
        {
            return new CMAXTranslationTable(new string[4] { "EN", "DE", "", "JA" });
        }

        /// <summary>
        /// Returns the factory filled in the constructor rather than creating a new one, so every
        /// call sees the same registrations.
        /// </summary>
        protected override CalculatorFactory GetCalcFactory()
        {
            return this.calculatorFactory;
        }

        /// <summary>
        /// Runs the base setup first and then computes the file paths, so CPXFilesPath and
        /// INFFilesPath are filled once this hook returns.
        /// </summary>
        protected override void BeforeInit()
        {
            base.BeforeInit();

            //init base class
            this.SetupFilesPath();
        }

        protected override void BeforeOpen()
        {
            base.BeforeOpen();
            // A fresh axis helper is created on each open, with 0 as its second argument, and is
            // torn down again in BeforeClose, so each open/close cycle gets its own instance.
            this.m_axisDataManager = new AxisDataManager((CMAXPlugIn)this.Plugin, 0);
        }

        protected override void AfterFirstOpen()
        {
            // Both communication channels are flagged before the base call, so base.AfterFirstOpen
            // already sees RS232 and Ethernet as in use.
            this.UsesRS232 = true;
            this.UsesEthernet = true;

            //init base class
            base.AfterFirstOpen();
            
        }

        /// <summary>
        /// Brings the opened project into its CMAX running state. Order matters here: configuration
        /// flags are set first, then the position-table observer, then all change handlers, then
        /// the first LED and axis-name refresh. Only after that are the page observer and the
        /// firmware header manager created.
        /// </summary>
        protected override void AfterOpen()
        {
            base.AfterOpen();

            // The DefaultsManager triggers are enabled only after base.AfterOpen has finished.
            Plugin.DefaultsManager.EnableTriggers();

            // Hides/shows Ethernet port selection controls on GUI, depending on driver box index.
            // DA-1224 #2: not changeable in a CMAX device, because no mulitple ethernet port is supported. Driver box index can't be selected.
            Params.Drives.Plugin.Configuration.EthernetPortChangeSupported.Value = false;

            // Scan button below ethernet port selection is always shown.
            Params.Drives.Plugin.Configuration.EthernetScanSupported.Value = true;

            // Hides/shows baud rate selection controls on GUI, depending on driver box index.
            Params.Drives.Plugin.Configuration.BaudrateChangeSupported.Value = false;

            // Set communication baud rate.
            Params.Drives.Plugin.Configuration.Baudrate.Value = 57600;

            // create position table change observer
            this.m_positionTableChangeObserver = new
                PositionTableChangeObserver(this.Params, this.Translations, 0);
            // The observer's defaults are filled right after it is created, before any handler
            // attached below can change position-table data.
            this.m_positionTableChangeObserver.InitializeDefaultValues();

            // set value change handlers
            this.Params.Runtime.ActualAxisIndex.ValueChanged += ActualAxisIndex_ValueChanged;
            // Every handler attached from here down to the mass validators has a matching removal
            // in BeforeClose. A handler added here without its removal there keeps this manager
            // referenced from the variables after closing.
            this.Params.CMAX.Axis[0].Name.ValueChanged += AxisNameX_ValueChanged;
            this.Params.CMAX.Axis[1].Name.ValueChanged += AxisNameY_ValueChanged;
            this.Params.Runtime.ForceMode.AsyncValueChanged += ForceMode_ValueChanged;
            this.Params.Runtime.Mode.Optimizing.ValueChanged += Optimizing_ValueChanged;
            this.Params.Drives.Device.Status.EnableOperation.ValueChanged += EnableValueChanged;
            this.Params.Runtime.EnhancedStatus.Enable.ValueChanged += EnableValueChanged;
            this.Params.Drives.Device.Status.TORNETORControl.ValueChanged += TornetorControlValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte1.Value.ValueChanged += LEDStatusValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte2.Value.ValueChanged += LEDStatusValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte3.Value.ValueChanged += ProgressValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte4.Value.ValueChanged += ProgressValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte1.Value.ValueChanged += LEDStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.IdentificationStatus.ValueChanged += IdentificationStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.MovementTestStatus.ValueChanged += MovementTestStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.EnhancedAxisInformation.ValueChanged += EnhancedAxisInformationValueChanged;
            // OutputData.Byte1 already drives LEDStatusValueChanged above. This second
            // subscription also sends the change to the device, so one change of Byte1 runs both
            // handlers.
            this.Params.Runtime.DeviceStatus.OutputData.Byte1.Value.ValueChanged += OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte2.Value.ValueChanged += OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte3.Value.ValueChanged += OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte4.Value.ValueChanged += OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte5.Value.ValueChanged += OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte6.Value.ValueChanged += OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte7.Value.ValueChanged += OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte8.Value.ValueChanged += OutputValueChanged;
            this.Params.CMAX.Info.RevisionRaw.ValueChanged += OnRevisionRaw_ValueChanged;
            this.Params.CMAX.Info.HardwareVersionRaw.ValueChanged += OnHardwareVersionRaw_ValueChanged;
            // FirmwareVersionRaw and BootloaderVersionRaw use the 32-bit long format, while
            // FHPPVersionRaw on the next line shares the two-byte hardware format.
            this.Params.CMAX.Info.FirmwareVersionRaw.ValueChanged += OnLongHardwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.FHPPVersionRaw.ValueChanged += OnHardwareVersionRaw_ValueChanged;
            // Both required-software versions go through FormatSoftwareVersion, which lays out the
            // value exactly like FormatHardwareVersion.
            this.Params.CMAX.Info.MinimumRequiredSoftwareVersionRaw.ValueChanged += OnSoftwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.RecommendedRequiredSoftwareVersionRaw.ValueChanged += OnSoftwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.BootloaderVersionRaw.ValueChanged += OnLongHardwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.SerialNumberRaw.ValueChanged += OnSerialNumberRaw_ValueChanged;
            // IdentificationStatus and EnhancedAxisInformation already have their own decoding
            // handlers above. These extra subscriptions make each change also refresh the LEDs.
            this.Params.Runtime.EnhancedStatus.IdentificationStatus.ValueChanged += LEDStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.EnhancedAxisInformation.ValueChanged += LEDStatusValueChanged;
            // Online, trace status, error, error code, warning, brake and force mode are attached
            // to AsyncValueChanged rather than ValueChanged. ForceMode_ValueChanged, attached the
            // same way, checks InvokeRequired before sending its upload command.
            this.Params.Drives.Device.Status.Online.AsyncValueChanged += Online_ValueChanged;
            this.Params.Runtime.Trace.Status.AsyncValueChanged += TraceStatusChanged;
            this.Params.Drives.Device.Status.Error.AsyncValueChanged += Error_AsyncValueChanged;
            this.Params.Drives.Device.Data.ErrorCode.AsyncValueChanged += ErrorCode_AsyncValueChanged;
            this.Params.Drives.Device.Status.Warning.AsyncValueChanged += Warning_AsyncValueChanged;
            this.Params.CMAX.Axis[0].OptionsData.IOData.BrakeActivation.AsyncValueChanged += BrakeActivation_ValueChanged;
            this.Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged += ProgressValueChanged;
            this.Params.CMAX.Axis[0].ApplicationData.MassWithoutWorkPiece.Validating += MassValidating;
            this.Params.CMAX.Axis[0].ApplicationData.Defaults.WorkPieceMass.Validating += MassValidating;
            // Passwords are fixed in TORNETOR for CMAX.
            this.Params.Drives.Plugin.Configuration.UsesStandardPassword.Value = true;
            // Warning Bit
            this.Params.Drives.Plugin.Configuration.WarningSupported.Value = true;

            // The first refresh of the LEDs and the axis name uses the values present at open,
            // because the handlers above only react to later changes.
            this.UpdateStatusLEDs();
            this.UpdateActualAxisName();

            // Create Observer only after device is ONLINE to avoid
            // WRITING UNSENT data to device after ONLINE has been activated.
            this.m_pageDataChangeObserver = new PageDataChangeObserver(this);

            // Firmware handling
            this.m_FirmwareHeaderManager = new CMAXFirmwareHeaderManager(this);

            //read dat files
            m_FirmwareHeaderManager.RestoreProjectFirmware(Params.Runtime.Plugin.ProjectFirmwareVersionPath.Value, this.FirmwareFilesPath);

            // Add Callback function when FW header changed
            this.m_FirmwareHeaderManager.CollectionChanged += FirmwareHeaderManager_ValueChanged;
            // Read Firmware headers
            this.m_FirmwareHeaderManager.ReadFirmwareHeaders(FirmwareFilesPath);

            // We need to update files if user chooses files.
            this.Params.CMAX.Configuration.ProjectFirmwareVersion.ValueChanged += ProjectFirmwareVersion_ValueChanged;
        }

        /// <summary>
        /// Re-runs the project-version sync whenever the selected project firmware changes. This
        /// handler is attached only at the end of AfterOpen.
        /// </summary>
        private void ProjectFirmwareVersion_ValueChanged(object sender, EventArgs e)
        {
            UpdateFirmwareVersions();
        }
        
        /// <summary>
        /// The collection-changed event carries the header list in CommandEventArgs.Parameter. The
        /// overload taking EventArgs unpacks it and rebuilds both version enums.
        /// </summary>
        private void FirmwareHeaderManager_ValueChanged(object sender, EventArgs e)
        {
            UpdateFirmwareVersions(e);
        }
        private void MassValidating(object sender, ValidatingEventArgs e)
        {
            double massWithoutWorkPiece = Params.CMAX.Axis[0].ApplicationData.MassWithoutWorkPiece.Value;
            double workPieceMass = Params.CMAX.Axis[0].ApplicationData.Defaults.WorkPieceMass.Value;
            double totalMass = massWithoutWorkPiece + workPieceMass;

            if (totalMass < 2.5)
            {
            }
            else if (totalMass >= 2.5 && totalMass < 3.5)
            {
            }
            else if (totalMass >= 3.5 && totalMass <= 48.0)
            {
            }
            else if (totalMass > 48 && totalMass <= 55)
            {
            }
        }

        /// <summary>
        /// Undoes AfterOpen: detaches each handler added there, then disposes the helpers and
        /// clears their fields before the base class closes. The page observer and axis manager are
        /// disposed without null tests, so this hook relies on BeforeOpen and AfterOpen having run.
        /// </summary>
        protected override void BeforeClose()
        {
            // remove value change handlers
            this.Params.Runtime.ActualAxisIndex.ValueChanged -= ActualAxisIndex_ValueChanged;
            this.Params.CMAX.Axis[0].Name.ValueChanged -= AxisNameX_ValueChanged;
            this.Params.CMAX.Axis[1].Name.ValueChanged -= AxisNameY_ValueChanged;
            this.Params.Runtime.ForceMode.AsyncValueChanged -= ForceMode_ValueChanged;
            this.Params.Runtime.Mode.Optimizing.ValueChanged -= Optimizing_ValueChanged;
            this.Params.Drives.Device.Status.EnableOperation.ValueChanged -= EnableValueChanged;
            this.Params.Runtime.EnhancedStatus.Enable.ValueChanged -= EnableValueChanged;
            this.Params.Drives.Device.Status.TORNETORControl.ValueChanged -= TornetorControlValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte1.Value.ValueChanged -= LEDStatusValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte2.Value.ValueChanged -= LEDStatusValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte3.Value.ValueChanged -= ProgressValueChanged;
            this.Params.Runtime.DeviceStatus.InputData.Byte4.Value.ValueChanged -= ProgressValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte1.Value.ValueChanged -= LEDStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.IdentificationStatus.ValueChanged -= IdentificationStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.MovementTestStatus.ValueChanged -= MovementTestStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.EnhancedAxisInformation.ValueChanged -= EnhancedAxisInformationValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte1.Value.ValueChanged -= OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte2.Value.ValueChanged -= OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte3.Value.ValueChanged -= OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte4.Value.ValueChanged -= OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte5.Value.ValueChanged -= OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte6.Value.ValueChanged -= OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte7.Value.ValueChanged -= OutputValueChanged;
            this.Params.Runtime.DeviceStatus.OutputData.Byte8.Value.ValueChanged -= OutputValueChanged;
            this.Params.CMAX.Info.RevisionRaw.ValueChanged -= OnRevisionRaw_ValueChanged;
            this.Params.CMAX.Info.HardwareVersionRaw.ValueChanged -= OnHardwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.FirmwareVersionRaw.ValueChanged -= OnLongHardwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.FHPPVersionRaw.ValueChanged -= OnHardwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.MinimumRequiredSoftwareVersionRaw.ValueChanged -= OnSoftwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.RecommendedRequiredSoftwareVersionRaw.ValueChanged -= OnSoftwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.BootloaderVersionRaw.ValueChanged -= OnLongHardwareVersionRaw_ValueChanged;
            this.Params.CMAX.Info.SerialNumberRaw.ValueChanged -= OnSerialNumberRaw_ValueChanged;
            this.Params.Runtime.EnhancedStatus.IdentificationStatus.ValueChanged -= LEDStatusValueChanged;
            this.Params.Runtime.EnhancedStatus.EnhancedAxisInformation.ValueChanged -= LEDStatusValueChanged;
            this.Params.Drives.Device.Status.Online.AsyncValueChanged -= Online_ValueChanged;
            this.Params.Runtime.Trace.Status.AsyncValueChanged -= TraceStatusChanged;
            this.Params.Drives.Device.Status.Error.AsyncValueChanged -= Error_AsyncValueChanged;
            this.Params.Drives.Device.Data.ErrorCode.AsyncValueChanged -= ErrorCode_AsyncValueChanged;
            this.Params.Drives.Device.Status.Warning.AsyncValueChanged -= Warning_AsyncValueChanged;
            this.Params.CMAX.Axis[0].OptionsData.IOData.BrakeActivation.AsyncValueChanged -= BrakeActivation_ValueChanged;
            this.Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged -= ProgressValueChanged;
            this.Params.CMAX.Axis[0].ApplicationData.MassWithoutWorkPiece.Validating -= MassValidating;
            this.Params.CMAX.Axis[0].ApplicationData.Defaults.WorkPieceMass.Validating -= MassValidating;
            this.Params.CMAX.Configuration.ProjectFirmwareVersion.ValueChanged -= ProjectFirmwareVersion_ValueChanged;
            // Remove Call back function when FW header changed
            this.m_FirmwareHeaderManager.CollectionChanged -= FirmwareHeaderManager_ValueChanged;

            // remove page change observer
            this.m_pageDataChangeObserver.Dispose();
            // Setting these fields to null lets a later Dispose see that the helpers are already
            // released and skip them.
            this.m_pageDataChangeObserver = null;

            // remove axis data manager
            this.m_axisDataManager.Dispose();
            this.m_axisDataManager = null;

            // remove position change observer
            if (this.m_positionTableChangeObserver != null)
            {
                this.m_positionTableChangeObserver.Dispose();
                this.m_positionTableChangeObserver = null;
            }
            // The clone observer exists only if InitCloneGlobalVariables has run, hence the null
            // test.
            if (null != this.m_positionTableChangeObserverClone)
            {
                this.m_positionTableChangeObserverClone.Dispose();
                this.m_positionTableChangeObserverClone = null;
            }

            //close base class
            base.BeforeClose();
        }

        /// <summary>
        /// Reacts to the connection going up or down. Going online zeroes the eight input bytes so
        /// that no values from an earlier session remain. Going offline resets the trace status and
        /// forces a new replacement-table download on the next connect.
        /// </summary>
        void Online_ValueChanged(object sender, EventArgs e)
        {
            // Each input byte variable is addressed by a name built from the InputData group's
            // full name. For example, i = 3 gives "<InputData>.Byte3.Value", and the bound of 8
            // covers Byte1 through Byte8.
            if (this.Params.Drives.Device.Status.Online.Value)
            {
                // set input data to 0
                for (int i = 1; i <= 8; ++i)
                    this.GlobalVariables[this.Params.Runtime.DeviceStatus.InputData.GetVar().FullName + ".Byte" + i.ToString(CultureInfo.InvariantCulture) + ".Value"].Value = 0;
            }
            else
            {
                // This write can itself raise the trace status AsyncValueChanged event, which runs
                // TraceStatusChanged.
                this.Params.Runtime.Trace.Status.Value = CMAXVarsT.TraceStatusTypeEnum.WaitingForConfiguration;
                // Must be done to not jump directly to Multiplexer Mode if Connect of Disconnect.
                // other wise Warning  -55 due to tolerance field
                CheckReplacementTableWorker.ForceDownload = true;
            }
            // Runs for both online and offline. Each of the four updaters branches on Online
            // itself, and their offline branches clear the flags they own.
            this.UpdateStatusLEDs();
            this.UpdateIdentificationStatus();
            this.UpdateMovementTestStatus();
            this.UpdateEnhancedAxisInformation();
        }

        /// <summary>
        /// The brake setting decides whether UpdateControlStatusLEDs reads CCON bit 0x4 directly or
        /// inverted as clamping, so the LEDs are refreshed through UpdateStatusLEDs.
        /// </summary>
        void BrakeActivation_ValueChanged(object sender, EventArgs e)
        {
            UpdateStatusLEDs();
        }

        protected override void OnIOControlChanged()
        {
        }

        /// <summary>
        /// Takes or releases TORNETOR control in the device only when bit 0 of ForceMode is set.
        /// For example, ForceMode 3 (binary 11) passes, while 2 (binary 10) throws
        /// EnableTornetorException without touching the device. After the base switch, and only
        /// while control is now held, an open block download is detected and closed. A synchronize
        /// command follows when the change was requested by a user.
        /// </summary>
        public override void SetTORNETORControlInDevice(bool enable, bool userInitiated)
        {
            // enable / disable TORNETOR control (also) in DRIVES
            //     Multiplexer/Direct
            bool modeValid = ((Params.Runtime.ForceMode.Value & 1) == 1);
            if (modeValid)
            {
                // The base class performs the actual switch. Everything below reads the resulting
                // TORNETORControl state, so it must stay after this call.
                base.SetTORNETORControlInDevice(enable, userInitiated);

                //    Block Download - do NOT use a Manage corresponding Manager because code has to be executed ONLY on TORNETOR_PROJECT_CONTROL flank
                if (Params.Drives.Device.Status.TORNETORControl.Value)
                {
                    // DA-1224 #3: Are open downloads in the device: read downloadStatus
                    Plugin.DrivesCommManager.ExecuteSyncMethodExtended("ReadBlockDownloadStatus");

                    // DA-1115: Block Download open -> disable Blockdownload
                    if (Params.Runtime.DeviceStatus.BlockDownloadStatus.Value == 1)
                    {
                        // A BlockDownloadStatus of 1 is the only value treated as an open
                        // download. The warning goes to the output window first, and then the
                        // download is closed in the device.
                        Plugin.WriteToOutputWindow(OutputMessageType.Warning, TransTable.Translate(Translations.OutputWindowsDisabledActiveBlockDownload.ID));

                        //    Block Download - close currently open download procedure
                        Plugin.DrivesCommManager.ExecuteSyncMethodExtended("DisableBlockDownload");
                    }

                    // CMAX DA-1313 : Fix Enhancedstatus if control change
                    if (userInitiated) this.SendCommand("TORNETORSynchronizeCommand", CommandEventArgs.Empty);
                }
            }
            else
                throw new EnableTornetorException("Tornetor control could not be set/reset");
        }

        /// <summary>
        /// Updates the LEDs in CMAX Plugin GUI. Must be called after reading any
        /// digital output data.
        /// </summary>
        protected override void UpdateStatusLEDs()
        {
            // The base LEDs are updated first. When offline, the CMAX-only enhanced flags are then
            // forced to false so no stale state shows while disconnected.
            base.UpdateStatusLEDs();
            if (!Online)
            {
                Params.Runtime.EnhancedStatus.LoadVoltage.Value = false;
                Params.Runtime.EnhancedStatus.Referenced.Value = false;
                Params.Runtime.EnhancedStatus.StandStillWarning.Value = false;
                Params.Runtime.EnhancedStatus.BrakeOpen.Value = false;
                Params.Runtime.EnhancedStatus.ClampingActive.Value = false;
                Params.Runtime.EnhancedStatus.Enable.Value = false;
            }
        }

        /// <summary>
        /// Both control-status hooks of the base class map to the same decoder, so TORNETOR control
        /// and IO control refresh the same LED set.
        /// </summary>
        protected override void TORNETORControlStatusLEDs()
        {
            this.UpdateControlStatusLEDs();
        }

        protected override void IOControlStatusLEDs()
        {
            this.UpdateControlStatusLEDs();
        }

        public override bool IsValid()
        {
            bool valid = true;
            return valid;
        }

        /// <summary>
        /// Persists through the base first and then asks for persistent trace data to be saved, so
        /// trace data is stored with every StoreChanges.
        /// </summary>
        public override void StoreChanges()
        {
            base.StoreChanges();

            base.SendCommand("SavePersistentTraceDataCommand", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Reads the current device error code and maps it through the shared reflection lookup
        /// below.
        /// </summary>
        protected override DeviceError MapErrorCode()
        {
            int eC = Params.Drives.Device.Data.ErrorCode.Value;
            return MapErrorCode(eC);
        }

        /// <summary>
        /// Warning codes are looked up in the same Constants.Errors table as errors. Only the
        /// not-found result is swapped, so an unknown warning reports Constants.Warnings.Unknown
        /// instead of the error placeholder.
        /// </summary>
        protected override DeviceError MapWarningCode()
        {
            int wC = Params.Drives.Device.Data.WarningCode.Value;
            DeviceError DEC = MapErrorCode(wC);
            if (DEC == Constants.Errors.Unknown)
            {
                return Constants.Warnings.Unknown;
            }
            else
                return DEC;
        }

        /// <summary>
        /// Finds the DeviceError held in the Constants.Errors static field named "Id" plus the
        /// code; for example, 58 looks up field Id58. A negative code produces a name such as
        /// "Id-55", which cannot be a field name, so it falls back to Unknown and logs a warning.
        /// </summary>
        internal static DeviceError MapErrorCode(int code)
        {
            Type t = typeof(Constants.Errors);
            FieldInfo f = t.GetField("Id" + code);
            if (f != null)
                return (DeviceError)f.GetValue(null);
            else
            {
                logger.Log(LogLevel.Warn, string.Format(CultureInfo.InvariantCulture, "Unkown error code {0}",code));
                return Constants.Errors.Unknown;
            }
        }

        /// <summary>
        /// Asks a freshly constructed IOBytesParameterManager for the active mode and translates it
        /// member by member. Any value without a case becomes Undefined.
        /// </summary>
        protected override ModeOfOperationIndex MapModeOfOperationCode()
        {
            IOBytesParameterManager iobpm = new IOBytesParameterManager(this, 0);
            switch (iobpm.ActiveModeOfOperation)
            {
                case IOBytesParameterManager.ModeOfOperation.RecordSelection:
                    return ModeOfOperationIndex.RecordSelection;
                case IOBytesParameterManager.ModeOfOperation.DirectMode:
                    return ModeOfOperationIndex.DirectMode;
                case IOBytesParameterManager.ModeOfOperation.Commissioning:
                    return ModeOfOperationIndex.Commissioning;
                case IOBytesParameterManager.ModeOfOperation.ParameterChannelActive:
                    return ModeOfOperationIndex.ParameterChannelActive;
                default:
                    return ModeOfOperationIndex.Undefined;
            }
        }



        // change event handler for actual axis index
        private void ActualAxisIndex_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateActualAxisName();
        }

        // change event handler for axis names
        private void AxisNameX_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateActualAxisName();
        }

        // change event handler for axis names
        private void AxisNameY_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateActualAxisName();
        }

        // change event handler for force mode
        private void ForceMode_ValueChanged(object sender, EventArgs e)
        {
            // Acts only when both bit 1 (value 2) and bit 6 (value 64) of ForceMode are set. For
            // example, 66 or 67 pass, but 64 or 2 alone do not. It then blocks partial downloads
            // and asks whether to upload the device data; declining calls DeviateProjectIdentifier
            // instead.
            if ((Params.Runtime.ForceMode.Value & 66) == 66)
            {
                // Partial download is disabled before the question is shown and stays disabled
                // whatever the answer.
                Params.Runtime.Device.PartialDownloadPossible.Value = false;

                if (Plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogCMAXDataChanged.ID, Translations.MessageDialogCMAXDataChangedTitle.ID,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // This handler is attached to AsyncValueChanged and may run outside the GUI
                    // thread. In that case Invoke runs the upload on the framework form's thread
                    // and waits until it finishes.
                    if (Plugin.DrivesGuiManager.FrameworkForm.InvokeRequired)
                    {
                        Plugin.DrivesGuiManager.FrameworkForm.Invoke(new MethodInvoker(
                        delegate()
                        {
                            SendCommand("UploadCommand", CommandEventArgs.Empty);
                        }));
                    }
                    else
                    {
                        SendCommand("UploadCommand", CommandEventArgs.Empty);
                    }
                }
                else
                {
                    ((CMAXCommManager)this.Plugin.CommManager).DeviateProjectIdentifier();
                }
            }
        }

        // change event handler for optimizing nominal force direkt
        private void Optimizing_ValueChanged(object sender, EventArgs e)
        {
            // The dialog appears only when Optimizing has just turned false, at least one
            // optimized value differs from its Original copy, and all three optimize groups are
            // valid; otherwise nothing happens.
            if (!Params.Runtime.Mode.Optimizing.Value &&
                IsOptimizedDataChanged() &&
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.GetVar().Valid &&
                Params.Runtime.OptimizeData.PositionController.GetVar().Valid &&
                Params.Runtime.OptimizeData.ForceController.GetVar().Valid)
            {
                CommandEventArgs param = CommandEventArgs.Empty;
                this.SendCommand("ShowOptimizeDataChangedDialogCommand", param);
                // The dialog command reports the user's choice through ReturnValue of the args it
                // was given. Only Yes accepts; any other result resets all three groups.
                DialogResult rtn = (DialogResult)param.ReturnValue;
                if (rtn == DialogResult.Yes)
                {
                    this.SendCommand("AcceptPositionDataCommand", CommandEventArgs.Empty);
                    this.SendCommand("AcceptPositionControllerCommand", CommandEventArgs.Empty);
                    this.SendCommand("AcceptForceControllerCommand", CommandEventArgs.Empty);
                }
                else
                {
                    this.SendCommand("ResetPositionDataCommand", CommandEventArgs.Empty);
                    this.SendCommand("ResetPositionControllerCommand", CommandEventArgs.Empty);
                    this.SendCommand("ResetForceControllerCommand", CommandEventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Compares ten optimized values with their Original copies: four position-table entries,
        /// three position-controller factors and three force-controller factors. The OR chain skips
        /// the remaining comparisons once one differs; for example, a changed Acceleration skips
        /// the other seven checks.
        /// </summary>
        private bool IsOptimizedDataChanged()
        {
            bool rtn = false;
            rtn = rtn || (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.PNU403.Value !=
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.PNU403.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.AuxiliaryMass.Value !=
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.AuxiliaryMass.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Acceleration.Value !=
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Acceleration.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Deceleration.Value !=
                Params.Runtime.OptimizeData.PositionData.PositionTableEntry.Original.Deceleration.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.PositionController.DampingFactor.Value !=
                Params.Runtime.OptimizeData.PositionController.Original.DampingFactor.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.PositionController.FilterFactor.Value !=
                Params.Runtime.OptimizeData.PositionController.Original.FilterFactor.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.PositionController.GainFactor.Value !=
                Params.Runtime.OptimizeData.PositionController.Original.GainFactor.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.ForceController.DynamicAmplification.Value !=
                Params.Runtime.OptimizeData.ForceController.Original.DynamicAmplification.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.ForceController.FilterFactor.Value !=
                Params.Runtime.OptimizeData.ForceController.Original.FilterFactor.Value);
            rtn = rtn || (Params.Runtime.OptimizeData.ForceController.GainFactor.Value !=
                Params.Runtime.OptimizeData.ForceController.Original.GainFactor.Value);
            return rtn;
        }

        /// <summary>
        /// Shared by the EnableOperation and EnhancedStatus.Enable handlers.
        /// </summary>
        private void EnableValueChanged(object sender, EventArgs e)
        {
            this.UpdateEnableOperationDesired();
        }

        private void TornetorControlValueChanged(object sender, EventArgs e)
        {
            if (this.Params != null)
            {
                this.UpdateEnableOperationDesired();
            }
        }

        private void UpdateEnableOperationDesired()
        {
            // The desired enable state follows the device's enable bit only while TORNETOR holds
            // control.
            if (this.TORNETORControl)
            {
                this.Params.Drives.Plugin.Configuration.EnableOperationDesired.Value = this.Params.Runtime.EnhancedStatus.Enable.Value;
            }
        }

        /// <summary>
        /// The target name is the source's full name with every "Raw" removed, so a name ending in
        /// "SerialNumberRaw" becomes one ending in "SerialNumber". Replace removes all occurrences,
        /// so this pairing holds only while "Raw" appears nowhere else in the path.
        /// </summary>
        private void OnSerialNumberRaw_ValueChanged(object sender, EventArgs e)
        {
            String sourceName = ((Variable)sender).FullName;
            String destinationName = sourceName.Replace("Raw", String.Empty);
            FormatSerialNumber(sourceName, destinationName);
        }

        /// <summary>
        /// Unlike the other raw handlers, the revision is copied as its plain ToString text,
        /// without hex formatting.
        /// </summary>
        private void OnRevisionRaw_ValueChanged(object sender, EventArgs e)
        {
            Params.CMAX.Info.Revision.Value = Params.CMAX.Info.RevisionRaw.Value.ToString();
        }

        /// <summary>
        /// Shared by HardwareVersionRaw and FHPPVersionRaw; the sender decides which target
        /// variable is written.
        /// </summary>
        private void OnHardwareVersionRaw_ValueChanged(object sender, EventArgs e)
        {
            String sourceName = ((Variable)sender).FullName;
            String destinationName = sourceName.Replace("Raw", String.Empty);
            FormatHardwareVersion(sourceName, destinationName);
        }

        /// <summary>
        /// Shared by both required-software-version raw variables and uses the same "Raw" naming
        /// rule as the serial number handler.
        /// </summary>
        private void OnSoftwareVersionRaw_ValueChanged(object sender, EventArgs e)
        {
            String sourceName = ((Variable)sender).FullName;
            String destinationName = sourceName.Replace("Raw", String.Empty);
            FormatSoftwareVersion(sourceName, destinationName);
        }

        /// <summary>
        /// Shared by FirmwareVersionRaw and BootloaderVersionRaw, which both carry 32-bit values.
        /// </summary>
        private void OnLongHardwareVersionRaw_ValueChanged(object sender, EventArgs e)
        {
            String sourceName = ((Variable)sender).FullName;
            String destinationName = sourceName.Replace("Raw", String.Empty);
            FormatLongHardwareVersion(sourceName, destinationName);
        }


        /// <summary>
        /// Fed by InputData Byte3, Byte4 and the motion mode. Progress comes from Byte3 when
        /// IoDataSecondaryActualValue is nonzero and from Byte4 otherwise. It is copied only into
        /// the data of the mode that is running now.
        /// </summary>
        private void ProgressValueChanged(object sender, EventArgs e)
        {
            CMAXVarsT.MotionModeEnum motionMode = Params.Runtime.DeviceStatus.Motion.Mode.Value;
            int progress = ((int)Params.Runtime.DeviceStatus.IoDataSecondaryActualValue.Value != 0) ? Params.Runtime.DeviceStatus.InputData.Byte3.Value.Value : Params.Runtime.DeviceStatus.InputData.Byte4.Value.Value;

            if (motionMode == CMAXVarsT.MotionModeEnum.Identifying)
            {
                int lastProgress = Params.Runtime.IdentificationData.Progress.Value;
                // Progress only moves forward or resets. With a stored 40, a new 35 is ignored, 60
                // is stored, and 0 resets the value to 0 so a new run can start counting.
                if (lastProgress < progress || progress == 0)
                {
                    Params.Runtime.IdentificationData.Progress.Value = progress;
                }
            }
            if (motionMode == CMAXVarsT.MotionModeEnum.MovementTest)
            {
                int lastProgress = Params.Runtime.MovementTestData.Progress.Value;
                // Same forward-or-reset rule as the identification progress above.
                if (lastProgress < progress || progress == 0)
                {
                    Params.Runtime.MovementTestData.Progress.Value = progress;
                }
            }
        }

        /// <summary>
        /// Fires once per changed output byte, so changing several of Byte1 through Byte8 sends one
        /// download command each. The args passed are null rather than CommandEventArgs.Empty.
        /// </summary>
        private void OutputValueChanged(object sender, EventArgs e)
        {
            this.SendCommand("DownloadOutputDataCommandCommand", null);
        }

        /// <summary>
        /// Uploads trace data only when all three conditions hold: the measurement is finished, the
        /// axis trace view is set to automatic upload, and auto upload is enabled. The cyclic
        /// status polling is ended on every status change, whatever the new status.
        /// </summary>
        void TraceStatusChanged(object sender, EventArgs e)
        {
            if (this.Params.Runtime.Trace.Status.Value == CMAXVarsT.TraceStatusTypeEnum.MeasurementFinished &&
                this.Params.CMAX.Axis[0].TraceConfiguration.View.Upload.Value == CMAXVarsT.TraceUploadTypeEnum.Automatic &&
                this.Params.Runtime.AutoTraceUploadEnabled.Value == true)
            {
                this.SendCommand("UploadTraceDataCommand", null);
            }

            ((CMAXCommManager)this.Plugin.CommManager).EndCyclicTraceStatusCalling();
        }

        void LEDStatusValueChanged(object sender, EventArgs e)
        {
            this.UpdateStatusLEDs();
        }

        /// <summary>
        /// Refreshes the base error text on each change of the Error status bit.
        /// </summary>
        void Error_AsyncValueChanged(object sender, EventArgs e)
        {
            base.UpdateErrorText();
        }

        /// <summary>
        /// Codes 72 and 73 both open the same error message box; for any other code this handler
        /// shows nothing.
        /// </summary>
        void ErrorCode_AsyncValueChanged(object sender, EventArgs e)
        {
            int errorCode = this.Params.Drives.Device.Data.ErrorCode.Value;
            if (errorCode == 72 || errorCode == 73)
            {
                Plugin.DrivesGuiManager.ShowMessageBoxAsync(this.Translations.MessageBoxError72.ID, this.Translations.MessageBoxError72Title.ID, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the base warning text on each change of the Warning status bit.
        /// </summary>
        void Warning_AsyncValueChanged(object sender, EventArgs e)
        {
            base.UpdateWarningText();
        }

        void IdentificationStatusValueChanged(object sender, EventArgs e)
        {
            this.UpdateIdentificationStatus();
        }

        private void MovementTestStatusValueChanged(object sender, EventArgs e)
        {
            this.UpdateMovementTestStatus();
        }

        private void EnhancedAxisInformationValueChanged(object sender, EventArgs e)
        {
            UpdateEnhancedAxisInformation();
        }


        /// <summary>
        /// Splits the low 16 bits into two bytes and prints them in hex without padding. For
        /// example, 0x0123 gives "1.23" and 0x1A05 gives "1A.5"; bits above 15 are dropped.
        /// </summary>
        private void FormatHardwareVersion(string source, string target)
        {
            int value = base.GlobalVariables[source].Value.IntValue;
            int version = (value & 0xff00) >> 8;
            int revision = value & 0x00ff;
            string result = string.Format(CultureInfo.InvariantCulture, "{0:X}.{1:X}", version, revision);
            base.GlobalVariables[target].Value = result;
        }

        /// <summary>
        /// Uses the same two-byte hex layout as FormatHardwareVersion; for example, 0x0210 gives
        /// "2.10".
        /// </summary>
        private void FormatSoftwareVersion(string source, string target)
        {
            int value = base.GlobalVariables[source].Value.IntValue;
            int version = (value & 0xff00) >> 8;
            int revision = value & 0x00ff;
            string result = string.Format(CultureInfo.InvariantCulture, "{0:X}.{1:X}", version, revision);
            base.GlobalVariables[target].Value = result;
        }

        /// <summary>
        /// Starts from the text that CMAXFirmwareHeader.ConvertToVersion returns for the whole
        /// value. Up to version 2.1, the upper 16 bits are appended as one hex number; above 2.1,
        /// the top two bytes are appended separately. For example, upper bits 0x0503 give ".503" in
        /// the first case and ".5.3" in the second.
        /// </summary>
        private void FormatLongHardwareVersion(string source, string target)
        {
            uint value = base.GlobalVariables[source].Value.UIntValue;
            string version = CMAXFirmwareHeader.ConvertToVersion(value);
            string result;
            if (CMAXLogic.CompareVersion(version, "2.1") <= 0)
            {
               result = string.Format(CultureInfo.InvariantCulture, "{0}.{1:X}", version, (value & 0xffff0000) >> 16);
            }
            else
            {
               result = string.Format(CultureInfo.InvariantCulture, "{0}.{1:X}.{2:X}", version, (value & 0xff000000) >> 24, (value & 0x00ff0000) >> 16);
            }

            base.GlobalVariables[target].Value = result;
        }

        /// <summary>
        /// Prints eight uppercase hex digits with leading zeros; for example, 0x00AB12CD gives
        /// "00AB12CD".
        /// </summary>
        private void FormatSerialNumber(string source, string target)
        {
            uint value = base.GlobalVariables[source].Value.UIntValue;
            string result = string.Format(CultureInfo.InvariantCulture, "{0:X8}", value);
            base.GlobalVariables[target].Value = result;
        }

        protected void SetupFilesPath()
        {
            string pluginFilesPath = GetPluginApplicationDataDirectory();
            //FMT-343 Make Data fully Download Capable Controller Version Folder
            string localFilterPath = this.GetType().Assembly.GetName().Version.ToString(3);
            infFilesPath = Path.Combine(pluginFilesPath, localFilterPath);
            cpxFilesPath = infFilesPath + "\\CPX";
        }

        // updates the actual axis name displayed in TORNETOR and also updates the
        // shadow variable of the global variable space
        private void UpdateActualAxisName()
        {
            // The axis is picked by ActualAxisIndex, so that index must address an existing Axis
            // entry. A name made only of spaces counts as empty, while a real name is copied
            // untrimmed, so " X1 " stays " X1 ".
            if (Params.CMAX.Axis[Params.Runtime.ActualAxisIndex.Value].Name.Value.Trim().Length != 0)
            {
                Params.Runtime.ActualAxisName.Value = Params.CMAX.Axis[Params.Runtime.ActualAxisIndex.Value].Name.Value;
            }
            else
            {
                Params.Runtime.ActualAxisName.Value = string.Empty;
            }
        }

        /// <summary>
        /// Decodes the CCON and SCON bytes of a fresh IOBytesParameterManager into status flags.
        /// For example, SCON 0x43 gives enabled and ready, no warning, error or load voltage, and
        /// mode of operation 1 from bits 6 and 7. CCON 0x05 gives enable and brake open, with stop
        /// false.
        /// </summary>
        private void UpdateControlStatusLEDs()
        {
            IOBytesParameterManager iobpm = new IOBytesParameterManager(this, 0);
            // CCON .ControllerEnable
            Params.Runtime.EnhancedStatus.Enable.Value = ((iobpm.CCON & 0x1) != 0);
            // SCON.ControllerEnabled
            Params.Drives.Device.Status.EnableOperation.Value = ((iobpm.SCON & 0x1) != 0);
            // SCON.Ready
            Params.Drives.Device.Status.Ready.Value = ((iobpm.SCON & 0x2) != 0);
            // SCON.Warning
            Params.Drives.Device.Status.Warning.Value = ((iobpm.SCON & 0x4) != 0);
            // SCON.Error
            Params.Drives.Device.Status.Error.Value = ((iobpm.SCON & 0x8) != 0);

            // SCON.LoadVoltageSupply
            Params.Runtime.EnhancedStatus.LoadVoltage.Value = ((iobpm.SCON & 0x10) != 0);

            // SCON.ModeOfOperationActive
            Params.Drives.Device.Data.ModeOfOperation.Value = (iobpm.SCON & 0xC0) >> 6;

            // CCON.ControllerStop
            Params.Drives.Device.Status.Stop.Value = ((iobpm.CCON & 0x2) != 0);
            // CCON.BrakeOpen
            Params.Runtime.EnhancedStatus.BrakeOpen.Value = ((iobpm.CCON & 0x4) != 0);

            // SCON.ClampingActive
            if (Params.Runtime.DeviceStatus.IODataBrakeActivation.Value == CMAXVarsT.BrakeActivationEnum.Set)
            {
                // With brake activation Set, CCON bit 0x4 counts as clamping when it is set; the
                // Reset branch below reads the same bit inverted. For example, CCON 0x04 gives
                // clamping true here and false there. The EnhancedStatus flag is written only when
                // a clamping unit is installed; otherwise it keeps its previous value.
                Params.Runtime.DeviceStatus.Clamping.Value = ((iobpm.CCON & 0x4) != 0);

                // clamping information only valid if device has clamping unit
                if (Params.CMAX.Axis[0].Configuration.InstalledClampingUnit.Value)
                {
                    Params.Runtime.EnhancedStatus.ClampingActive.Value = ((iobpm.CCON & 0x4) != 0);
                }
            }
            else // BrakeActivationEnum.Reset
            {
                // The inverted reading applies to every brake activation value other than Set.
                Params.Runtime.DeviceStatus.Clamping.Value = ((iobpm.CCON & 0x4) == 0);

                // clamping information only valid if device has clamping unit
                if (Params.CMAX.Axis[0].Configuration.InstalledClampingUnit.Value)
                {
                    Params.Runtime.EnhancedStatus.ClampingActive.Value = ((iobpm.CCON & 0x4) == 0);
                }
            }
        }

        /// <summary>
        /// Online, bits 0x2 and 0x4 of IdentificationStatus become the static and dynamic flags;
        /// for example, 0x6 sets both and 0x2 only the static one. Bit 0x1 is not read. Offline,
        /// the raw status and both flags are cleared.
        /// </summary>
        private void UpdateIdentificationStatus()
        {
            if (Online)
            {
                uint iStatus = Params.Runtime.EnhancedStatus.IdentificationStatus.Value;

                ((Variable)Params.Runtime.EnhancedStatus.GetVar()).SuspendValueChangedEvents(); 

                // These flag writes sit between suspending and resuming change events of the
                // EnhancedStatus group; keep the two calls paired when adding flags here.
                Params.Runtime.EnhancedStatus.StaticIdentified.Value = ((iStatus & 0x2) != 0);
                Params.Runtime.EnhancedStatus.DynamicIdentified.Value = ((iStatus & 0x4) != 0);

                ((Variable)Params.Runtime.EnhancedStatus.GetVar()).ResumeValueChangedEvents();
            }
            else
            {
                Params.Runtime.EnhancedStatus.IdentificationStatus.Value = 0;
                Params.Runtime.EnhancedStatus.StaticIdentified.Value = false;
                Params.Runtime.EnhancedStatus.DynamicIdentified.Value = false;
            }
        }

        /// <summary>
        /// Online, the low six bits of MovementTestStatus map in order, from 0x1 to 0x20, onto the
        /// six flags below; for example, 0x0A sets only executed and successful. Offline, the raw
        /// status and all six flags are cleared.
        /// </summary>
        private void UpdateMovementTestStatus()
        {
            if (Online)
            {
                uint mtStatus = Params.Runtime.EnhancedStatus.MovementTestStatus.Value;

                ((Variable)Params.Runtime.EnhancedStatus.GetVar()).SuspendValueChangedEvents();

                Params.Runtime.EnhancedStatus.MovementTestNotNeeded.Value = ((mtStatus & 0x1) != 0);
                Params.Runtime.EnhancedStatus.MovementTestExecuted.Value = ((mtStatus & 0x2) != 0);
                Params.Runtime.EnhancedStatus.MovementTestUnambiguous.Value = ((mtStatus & 0x4) != 0);
                Params.Runtime.EnhancedStatus.MovementTestSuccessful.Value = ((mtStatus & 0x8) != 0);
                Params.Runtime.EnhancedStatus.MovementTestSkipped.Value = ((mtStatus & 0x10) != 0);
                Params.Runtime.EnhancedStatus.MovementTestHardwareExchanged.Value = ((mtStatus & 0x20) != 0);

                ((Variable)Params.Runtime.EnhancedStatus.GetVar()).ResumeValueChangedEvents();
            }
            else
            {
                Params.Runtime.EnhancedStatus.MovementTestStatus.Value = 0;
                Params.Runtime.EnhancedStatus.MovementTestNotNeeded.Value = false;
                Params.Runtime.EnhancedStatus.MovementTestExecuted.Value = false;
                Params.Runtime.EnhancedStatus.MovementTestUnambiguous.Value = false;
                Params.Runtime.EnhancedStatus.MovementTestSuccessful.Value = false;
                Params.Runtime.EnhancedStatus.MovementTestSkipped.Value = false;
                Params.Runtime.EnhancedStatus.MovementTestHardwareExchanged.Value = false;
            }
        }

        /// <summary>
        /// Online, bits 0x1, 0x2, 0x20 and 0x4000 of EnhancedAxisInformation become referenced,
        /// motion complete, standstill warning and force control; for example, 0x4003 sets all of
        /// these except the standstill warning. Offline, only the raw value, the standstill warning
        /// and force control are cleared here. Referenced is cleared by UpdateStatusLEDs, and
        /// MotionComplete keeps its value.
        /// </summary>
        private void UpdateEnhancedAxisInformation()
        {
            if (Online)
            {
                int eAI = Params.Runtime.EnhancedStatus.EnhancedAxisInformation.Value;

                ((Variable)Params.Runtime.EnhancedStatus.GetVar()).SuspendValueChangedEvents();

                Params.Drives.Device.Status.MotionComplete.Value = ((eAI & 0x2) != 0);
                Params.Runtime.EnhancedStatus.Referenced.Value = ((eAI & 0x1) != 0);
                Params.Runtime.EnhancedStatus.StandStillWarning.Value = ((eAI & 0x20) != 0);
                Params.Runtime.EnhancedStatus.ForceControl.Value = ((eAI & 0x4000) != 0);

                ((Variable)Params.Runtime.EnhancedStatus.GetVar()).ResumeValueChangedEvents();
            }
            else
            {
                Params.Runtime.EnhancedStatus.EnhancedAxisInformation.Value = 0;
                Params.Runtime.EnhancedStatus.StandStillWarning.Value = false;
                Params.Runtime.EnhancedStatus.ForceControl.Value = false;
            }
        }

        /// <summary>
        /// Creates the variable clone only once; later calls do nothing while a clone exists.
        /// CloneGlobalVariables runs on a new thread, but Join blocks the caller until that thread
        /// ends, so the clone observer below is built only after the cloning call has returned.
        /// </summary>
        public void InitCloneGlobalVariables()
        {
            if (this.GlobalVariablesClone == null)
            {
                ThreadStart threadStart = new ThreadStart(CloneGlobalVariables);
                Thread thread = new Thread(threadStart);
                thread.Start();
                thread.Join();

                this.m_positionTableChangeObserverClone = new PositionTableChangeObserver(this.ParamsClone, this.Translations, 0);
            }
        }

        /// <summary>
        /// Only stores the flag; no event or update is triggered.
        /// </summary>
        public void SetSynchronizing(bool status)
        {
            this.m_synchronizing = status;
        }

        /// <summary>
        /// Requires the manager to be open, because the live observer exists only between AfterOpen
        /// and BeforeClose.
        /// </summary>
        public void SetPositionTableChanged()
        {
            this.m_positionTableChangeObserver.SetChanged();
        }

        /// <summary>
        /// Refreshes all formatted version texts at once from their raw values, using the same
        /// formatters as the raw-value handlers, and then sets CheckFirmwareCompatibility.
        /// </summary>
        public void UpdateVersionNumbers()
        {
            Params.CMAX.Info.Revision.Value = Params.CMAX.Info.RevisionRaw.Value.ToString();

            this.FormatHardwareVersion(Params.CMAX.Info.HardwareVersionRaw.FullName, Params.CMAX.Info.HardwareVersion.FullName);
            this.FormatLongHardwareVersion(Params.CMAX.Info.FirmwareVersionRaw.FullName, Params.CMAX.Info.FirmwareVersion.FullName);
            this.FormatHardwareVersion(Params.CMAX.Info.FHPPVersionRaw.FullName, Params.CMAX.Info.FHPPVersion.FullName);

            this.FormatSoftwareVersion(Params.CMAX.Info.MinimumRequiredSoftwareVersionRaw.FullName, Params.CMAX.Info.MinimumRequiredSoftwareVersion.FullName);
            this.FormatSoftwareVersion(Params.CMAX.Info.RecommendedRequiredSoftwareVersionRaw.FullName, Params.CMAX.Info.RecommendedRequiredSoftwareVersion.FullName);

            this.FormatLongHardwareVersion(Params.CMAX.Info.BootloaderVersionRaw.FullName, Params.CMAX.Info.BootloaderVersion.FullName);
            this.FormatSerialNumber(Params.CMAX.Info.SerialNumberRaw.FullName, Params.CMAX.Info.SerialNumber.FullName);
            // Set only after every formatted value above has been written.
            Params.Runtime.CheckFirmwareCompatibility.Value = true;
        }

        /// <summary>
        /// Turns the formatted firmware version into feature flags by comparing it with fixed
        /// thresholds through CMAXLogic.CompareVersion. It must run after FirmwareVersion has been
        /// set, for example by UpdateVersionNumbers.
        /// </summary>
        public void UpdateDeviceSupport()
        {
            // Format {major}.{minor}
            string firmwareVersion = Params.CMAX.Info.FirmwareVersion.Value;
            firmwareVersion = firmwareVersion.Substring(0, firmwareVersion.LastIndexOf('.'));

            // Each flag is true from its threshold version on, except this one, which needs a
            // version strictly above 1.0. For example, "2.2" enables the flags up to the 2.2 group
            // but none of the 2.3 ones.
            Params.Runtime.DeviceSupports.DiagnosisOptionsFaultNumber58.Value = (CMAXLogic.CompareVersion(firmwareVersion, "1.0") > 0);
            Params.Runtime.DeviceSupports.CylinderDiameterDSMI63.Value = (CMAXLogic.CompareVersion(firmwareVersion, "1.8") >= 0);
            Params.Runtime.DeviceSupports.CylinderDDLI.Value = (CMAXLogic.CompareVersion(firmwareVersion, "1.8") >= 0);
            Params.Runtime.DeviceSupports.CylinderDDPC.Value = (CMAXLogic.CompareVersion(firmwareVersion, "1.8") >= 0);
            Params.Runtime.DeviceSupports.DeactivateStandstillControl.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.0") >= 0);
            Params.Runtime.DeviceSupports.DiagnosisOptionsE50Configuration.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.0") >= 0);
            Params.Runtime.DeviceSupports.FHPPSetpointsAndActualValuesExtension.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.2") >= 0);
            Params.Runtime.DeviceSupports.ControllerVariantCode.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.2") >= 0);
            Params.Runtime.DeviceSupports.HomingWorkPieceMass.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.2") >= 0);
            Params.Runtime.DeviceSupports.ActivateE55.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.2") >= 0);
            Params.Runtime.DeviceSupports.DGCIOptions.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.2") >= 0);
            Params.Runtime.DeviceSupports.Languages.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.2.3") >= 0);
            Params.Runtime.DeviceSupports.FHPPSetpointsAndActualValuesEvlelix.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.3") >= 0);
            Params.Runtime.DeviceSupports.DriveRecordsExtension.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.3") >= 0);
            Params.Runtime.DeviceSupports.LiveBit.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.3") >= 0);
            Params.Runtime.DeviceSupports.ProjectFirmwareVersion.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.3.1") >= 0);
            Params.Runtime.DeviceSupports.ErrorWarning.Value = (CMAXLogic.CompareVersion(firmwareVersion, "2.3.1") >= 0);
        }

        /// <summary>
        /// Rebuilds both firmware version enums from the header collection carried in the event
        /// args. The projected list always starts with the ControllerFirmwareNotFixed entry at
        /// value 0. When the args carry no collection, that entry is all it gets before the
        /// overload adds the current project version.
        /// </summary>
        private void UpdateFirmwareVersions(EventArgs e)
        {
            CommandEventArgs Args = e as CommandEventArgs;

            CMAXFirmwareHeaderCollection headers = null;

            if (Args != null)
            {
                headers = Args.Parameter as CMAXFirmwareHeaderCollection;
            }

            ParaEnum availableVersionEnum = Params.Runtime.Plugin.AvailableFirmwareVersions.EnumEntries;
            ParaEnum projectedVersionEnum = Params.CMAX.Configuration.ProjectFirmwareVersion.EnumEntries;

            // Both lists are cleared first, so each call replaces the previous header set instead
            // of adding to it.
            availableVersionEnum.Clear();
            projectedVersionEnum.Clear();

            projectedVersionEnum.Add(this.Translations.ControllerFirmwareNotFixed.ID, 0);
            for (int i = 0; headers != null && i < headers.Count; i++)
            {
                CMAXFirmwareHeader header = headers[i];

                ParaEnumEntry entry = new ParaEnumEntry(header.FirmwareVersion, (int)CMAXFirmwareHeader.ConvertVersionToRaw(header.FirmwareVersion));

                // Headers are deduplicated by raw value or by text, so two headers with the same
                // firmware version add a single entry to both lists.
                if (!availableVersionEnum.Contains(entry.Value) && !availableVersionEnum.Contains(entry.Text))
                {
                    availableVersionEnum.Add(entry);
                    projectedVersionEnum.Add(entry);
                }
            }

            UpdateFirmwareVersions();
        }

        /// <summary>
        /// Makes sure the project's current firmware value is selectable even when no header
        /// matches it. It then sends the firmware versions command and copies the chosen firmware
        /// into the project path.
        /// </summary>
        private void UpdateFirmwareVersions()
        {
            CMAXVarsT.TypeFirmwareVersionT Version = Params.CMAX.Configuration.ProjectFirmwareVersion;
            ParaEnum projectedVersionEnum = Params.CMAX.Configuration.ProjectFirmwareVersion.EnumEntries;
            // In DAT Files 000000 are saved with no value
            uint firmwareValue = (uint)(Version.IntValue);
            // Takes bits 16 to 23 of the raw value, so 0x00020301 gives 2; this is passed to
            // ConvertToVersion together with the raw value.
            uint major = (uint)((firmwareValue >> 16) & 255);

            string firmwareVersion = CMAXFirmwareHeader.ConvertToVersion(firmwareValue, major);
            // Project File has a firmware version which is not found therefore we take the number
            if (!projectedVersionEnum.Contains(Version.IntValue) && !(projectedVersionEnum.Contains(firmwareVersion)))
            {
                // The added entry pairs the converted text with the raw IntValue, so the project's
                // stored value appears in the list under its converted text.
                projectedVersionEnum.Add(firmwareVersion, Version.IntValue);
            }

            // CMAX DA-916: Trigger Firmware Versions
            SendCommand("UpdateFirmwareVersionsCommand", CommandEventArgs.Empty);
            // Needs m_FirmwareHeaderManager, so this runs correctly only after AfterOpen has
            // created it.
            m_FirmwareHeaderManager.CopyFirmwareVersion(Version, FirmwareFilesPath, Params.Runtime.Plugin.ProjectFirmwareVersionPath.Value);
        }

        #endregion

        #region dispose methods

        /// <summary>
        /// Set once by Dispose(bool); after that, further Dispose calls release nothing.
        /// </summary>
        bool disposed;

        #region IDisposable Members

        /// <summary>
        /// Dispose all managed resourcses
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize follows the managed release, so the finalizer no longer runs for an
            // instance disposed this way.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed helpers are released only when disposing is true, each behind a null test,
        /// because BeforeClose may already have disposed and cleared them. The disposed flag is set
        /// on both paths, so neither the finalizer nor a second Dispose call releases anything
        /// twice.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // free managed resources
                    if (this.m_axisDataManager != null)
                    {
                        this.m_axisDataManager.Dispose();
                        this.m_axisDataManager = null;
                    }
                    if (null != this.m_pageDataChangeObserver)
                    {
                        this.m_pageDataChangeObserver.Dispose();
                        this.m_pageDataChangeObserver = null;
                    }
                    if (null != this.m_positionTableChangeObserver)
                    {
                        this.m_positionTableChangeObserver.Dispose();
                        this.m_positionTableChangeObserver = null;
                    }
                    if (null != this.m_positionTableChangeObserverClone)
                    {
                        this.m_positionTableChangeObserverClone.Dispose();
                        this.m_positionTableChangeObserverClone = null;
                    }
                }

                this.disposed = true;
            }
        }

        #endregion

        #endregion
    }
}
