/*
 * Holds the fixed string keys that name the tool's navigation pages, debug and test pages,
 * optional data sources and dialogs, grouped by that use. The class has no state or behaviour:
 * callers read these values to pick a target. The values are C# const fields, so they are copied
 * into any assembly that uses them when it is compiled, and changing a value needs those
 * assemblies to be rebuilt.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Static and made only of constants, so it can't be instantiated and no call order applies.
    /// </summary>
    public static class NavigationKeys
    {
        /// <summary>
        /// PageKey is used to find the corresponding Page/View/ViewModel
        /// </summary>
        public const string CamControllerNavigationKey = "CamController";
        /// <summary>
        /// The base key and its numbered variants, "0" and "1", are three separate strings: code
        /// using one of them does not get the others.
        /// </summary>
        public const string CamSwitchNavigationKey = "CamSwitch";
        public const string CamSwitch0NavigationKey = "CamSwitch0";
        public const string CamSwitch1NavigationKey = "CamSwitch1";
        public const string TouchProbeMainNavigationKey = "TouchProbeMain";
        /// <summary>
        /// The same base-plus-"0"/"1" pattern as the cam switch keys, next to a separate main key.
        /// </summary>
        public const string TouchProbeNavigationKey = "TouchProbe";
        public const string TouchProbe0NavigationKey = "TouchProbe0";
        public const string TouchProbe1NavigationKey = "TouchProbe1";
        public const string BasicSettingsPageKey = "BasicSettings";
        public const string DriveConfigurationNavigationKey = "DriveConfiguration";
        public const string FirstSetupWizardNavigationKey = "FirstSetupWizard";
        public const string DeviceSettingsNavigationKey = "DeviceSettings";
        public const string DeviceStateNavigationKey = "DeviceState";
        /// <summary>
        /// The value is upper case, "FHPP2", while the constant name is mixed case, so a key must
        /// match the value exactly.
        /// </summary>
        public const string Fhpp2NavigationKey = "FHPP2";
        public const string DigitalIoNavigationKey = "DigitalIo";
        public const string AnalogueIoNavigationKey = "AnalogueIo";
        public const string EncoderInterfaceNavigationKey = "EncoderInterface";
        public const string AxisStringNavigationKey = "AxisString";
        public const string MotorNavigationKey = "Motor";
        public const string GearboxNavigationKey = "Gearbox";
        public const string MountingKitNavigationKey = "MountingKit";
        public const string AxisNavigationKey = "Axis";
        public const string HomingNavigationKey = "Homing";
        public const string JogModeNavigationKey = "JogMode";
        public const string DirectModeNavigationKey = "DirectMode";
        public const string RecordTableNavigationKey = "RecordTable";
        public const string ClosedLoopNavigationKey = "ClosedLoop";
        public const string VibrationCompensationNavigationKey = "VibrationCompensation";
        public const string AutotuningNavigationKey = "Autotuning";
        public const string AutotuningWizardNavigationKey = "AutotuningWizard";
        public const string MonitoringFunctionsNavigationKey = "MonitoringFunctions";
        public const string FeedForwardControlNavigationKey = "FeedForwardControl";
        public const string PositionTriggerNavigationKey = "PositionTrigger";
        public const string ModuloNavigationKey = "Modulo";
        public const string SynchronousProcessingNavigationKey = "SynchronousProcessing";
        public const string SafetyNavigationKey = "Safety";
        public const string ControlModuleHmiNavigationKey = "ControlModuleHmi";
        public const string MasterSlaveNavigationKey = "MasterSlave";
        public const string ParameterSetMaintenanceNavigationKey = "ParameterSetMaintenance";
        public const string TraceNavigationKey = "Trace";
        public const string SoftMotionNavigationKey = "SoftMotion";
        public const string CustomNavigationKey = "Custom";
        public const string ConfigureTraceKey = "ConfigureTrace";
        /// <summary>
        /// The value "TraceRecording" does not follow this constant's name, so search by value when
        /// tracing where this key is used.
        /// </summary>
        public const string VisualiseTraceKey = "TraceRecording";
        public const string AutotuningResultKey = "AutotuningResult";
        public const string DiagnosisManagementNavigationKey = "DiagnosisManagement";
        /// <summary>
        /// The value drops the "Diagnosis" prefix found in the constant name.
        /// </summary>
        public const string DiagnosisIoStateNavigationKey = "IoState";
        public const string ManualMovementNavigationKey = "ManualMovement";


        /// <summary>
        /// These keys name optional XML or CSV inputs, or a common XML set, rather than pages.
        /// </summary>
        public const string OptionalDeviceXmlKey = "OptionalDeviceXml";
        public const string OptionalTranslationCsvKey = "OptionalTranslationCsv";
        public const string CommonXmlKey = "Common";

        /// <summary>
        /// This value ends in "Navigation", unlike the other debug keys beside it.
        /// </summary>
        public const string DebugConnectionQualityKey = "DebugConnectionQualityNavigation";
        public const string DebugDeviceWithoutFileSystemKey = "DebugDeviceWithoutFileSystem";
        public const string DebugTiaKey = "DebugTia";
        /// <summary>
        /// Test-Page for exchanging KeyValues between Tool and App
        /// </summary>
        public const string KeyValueTransmissionPageKey = "KeyValueTransmissionPage";
        /// <summary>
        /// The key ends in "PageKey" in its name but not in its value, "MessengerState".
        /// </summary>
        public const string MessengerStatePageKey = "MessengerState";
        /// <summary>
        /// Test-Page for exchanging KeyValues between Tool and App
        /// </summary>
        public const string ToolValuesTestKey = "ToolValues";

        /// <summary>
        /// Here the key values drop the "Page" suffix that is in the constant names.
        /// </summary>
        public const string DebugPageKey = "Debug";
        public const string DeviceDataPageKey = "DeviceData";
        public const string DeviceCommunicationPageKey = "DeviceCommunication";
        public const string PluginInternalsPageKey = "PluginInternals";

        /// <summary>
        /// This value, "FirstSetup", differs from FirstSetupWizardNavigationKey's value, so the two
        /// keys are distinct.
        /// </summary>
        public const string FirstSetupPageNavigationKey = "FirstSetup";

        /// <summary>
        /// PageKey is used to find the corresponding Dialog/View/ViewModel
        /// </summary>
        public const string InsertPasswordDialogKey = "InsertPassword";
        /// <summary>
        /// Like the password key above, this dialog key's value leaves out the "Dialog" suffix.
        /// </summary>
        public const string CompareParametersDialogKey = "CompareParameters";
        /// <summary>
        /// The letter case of "EPROM" in the value has to be kept exactly as written.
        /// </summary>
        public const string CompareEPROMDataDialogKey = "CompareEPROMData";
    }
}
