#pragma warning disable 1591

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt {
    
    
    /// <summary>
    /// Provides the translation items of the plug-in.
    /// </summary>
    public partial class CMMOSTTranslationTable : global::Zallevia.TORNETOR.PlugInBase.Drives.DrivesTranslationTable {
        /// <summary>
        /// Gets the translation of the wizard steps axis motor unit configuration motor.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationMotor {
            get {
                return this.wizardStepsAxisMotorUnitConfigurationMotor;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps axis motor unit configuration brake.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationBrake {
            get {
                return this.wizardStepsAxisMotorUnitConfigurationBrake;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps axis motor unit configuration encoder.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationEncoder {
            get {
                return this.wizardStepsAxisMotorUnitConfigurationEncoder;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps axis motor unit configuration present.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationPresent {
            get {
                return this.wizardStepsAxisMotorUnitConfigurationPresent;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps axis motor unit configuration no data.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationNoData {
            get {
                return this.wizardStepsAxisMotorUnitConfigurationNoData;
            }
        }
        
        /// <summary>
        /// Gets the translation of the element part number (title).
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberTitle {
            get {
                return this.wizardStepsAxisMotorUnitConfigurationPartNumberTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the element part number (label).
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberLabel {
            get {
                return this.wizardStepsAxisMotorUnitConfigurationPartNumberLabel;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps motor controller configuration title.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMotorControllerConfigurationTitle {
            get {
                return this.wizardStepsMotorControllerConfigurationTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps motor controller configuration motor controller.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMotorControllerConfigurationMotorController {
            get {
                return this.wizardStepsMotorControllerConfigurationMotorController;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration title.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationTitle {
            get {
                return this.wizardStepsDirectDriveConfigurationTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration direct drive.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationDirectDrive {
            get {
                return this.wizardStepsDirectDriveConfigurationDirectDrive;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration type.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationType {
            get {
                return this.wizardStepsDirectDriveConfigurationType;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration size.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationSize {
            get {
                return this.wizardStepsDirectDriveConfigurationSize;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration variant.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationVariant {
            get {
                return this.wizardStepsDirectDriveConfigurationVariant;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration brake.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationBrake {
            get {
                return this.wizardStepsDirectDriveConfigurationBrake;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration working stroke.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationWorkingStroke {
            get {
                return this.wizardStepsDirectDriveConfigurationWorkingStroke;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration motor cable.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMotorCable {
            get {
                return this.wizardStepsDirectDriveConfigurationMotorCable;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration cable length.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationCableLength {
            get {
                return this.wizardStepsDirectDriveConfigurationCableLength;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration no data.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationNoData {
            get {
                return this.wizardStepsDirectDriveConfigurationNoData;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system title.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemTitle {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring systemencoder type.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderType {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system encoder default.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system encoder digital.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system encoder analogue.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system encoder serial end dat 2 1.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21 {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system encoder serial end dat 2 2.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22 {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system encoder serial hiperface.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system power supply.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system line count.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemLineCount {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemLineCount;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system option with aB track.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system option with index track.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system option with reference pulse.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system option with z 0 track.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system option with z 1 track.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps direct drive configuration measuring system option yaskawa.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa {
            get {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive configuration title.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationTitle {
            get {
                return this.wizardStepsSpecialDriveConfigurationTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive configuration special drive.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationSpecialDrive {
            get {
                return this.wizardStepsSpecialDriveConfigurationSpecialDrive;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive type.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationType {
            get {
                return this.wizardStepsSpecialDriveConfigurationType;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive size.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationSize {
            get {
                return this.wizardStepsSpecialDriveConfigurationSize;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive brake.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationBrake {
            get {
                return this.wizardStepsSpecialDriveConfigurationBrake;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive variant.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationVariant {
            get {
                return this.wizardStepsSpecialDriveConfigurationVariant;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive gear type.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationGearType {
            get {
                return this.wizardStepsSpecialDriveConfigurationGearType;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive ratio.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationRatio {
            get {
                return this.wizardStepsSpecialDriveConfigurationRatio;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive working stroke.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationWorkingStroke {
            get {
                return this.wizardStepsSpecialDriveConfigurationWorkingStroke;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive unlimited.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationUnlimited {
            get {
                return this.wizardStepsSpecialDriveConfigurationUnlimited;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive integral.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationIntegral {
            get {
                return this.wizardStepsSpecialDriveConfigurationIntegral;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive no data.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationNoData {
            get {
                return this.wizardStepsSpecialDriveConfigurationNoData;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive motor cable.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationMotorCable {
            get {
                return this.wizardStepsSpecialDriveConfigurationMotorCable;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps special drive cable length.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSpecialDriveConfigurationCableLength {
            get {
                return this.wizardStepsSpecialDriveConfigurationCableLength;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary title.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryTitle {
            get {
                return this.wizardStepsSummaryTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotor {
            get {
                return this.wizardStepsSummaryMotor;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor controller.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorController {
            get {
                return this.wizardStepsSummaryMotorController;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor type.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorType {
            get {
                return this.wizardStepsSummaryMotorType;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor controller type.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorControllerType {
            get {
                return this.wizardStepsSummaryMotorControllerType;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor gear.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorGear {
            get {
                return this.wizardStepsSummaryMotorGear;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor brake.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorBrake {
            get {
                return this.wizardStepsSummaryMotorBrake;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor cable length.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorCableLength {
            get {
                return this.wizardStepsSummaryMotorCableLength;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor cable length invalid.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorCableLengthInvalid {
            get {
                return this.wizardStepsSummaryMotorCableLengthInvalid;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary motor encoder.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryMotorEncoder {
            get {
                return this.wizardStepsSummaryMotorEncoder;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary user defined motor.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryUserDefinedMotor {
            get {
                return this.wizardStepsSummaryUserDefinedMotor;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary axis.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryAxis {
            get {
                return this.wizardStepsSummaryAxis;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary axis type.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryAxisType {
            get {
                return this.wizardStepsSummaryAxisType;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary present.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryPresent {
            get {
                return this.wizardStepsSummaryPresent;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary not present.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryNotPresent {
            get {
                return this.wizardStepsSummaryNotPresent;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary none.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryNone {
            get {
                return this.wizardStepsSummaryNone;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary unlimited.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryUnlimited {
            get {
                return this.wizardStepsSummaryUnlimited;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary user defined linear axis.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryUserDefinedLinearAxis {
            get {
                return this.wizardStepsSummaryUserDefinedLinearAxis;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps summary user defined rotative axis.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsSummaryUserDefinedRotativeAxis {
            get {
                return this.wizardStepsSummaryUserDefinedRotativeAxis;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device not found caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceNotFoundCaption {
            get {
                return this.wizardStepsMessagesFindDeviceNotFoundCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device not found message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceNotFoundMessage {
            get {
                return this.wizardStepsMessagesFindDeviceNotFoundMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device not supported caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceNotSupportedCaption {
            get {
                return this.wizardStepsMessagesFindDeviceNotSupportedCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device not supported message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceNotSupportedMessage {
            get {
                return this.wizardStepsMessagesFindDeviceNotSupportedMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device not released caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceNotReleasedCaption {
            get {
                return this.wizardStepsMessagesFindDeviceNotReleasedCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device not released message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceNotReleasedMessage {
            get {
                return this.wizardStepsMessagesFindDeviceNotReleasedMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device invalid drive system caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceInvalidDriveSystemCaption {
            get {
                return this.wizardStepsMessagesFindDeviceInvalidDriveSystemCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device invalid device type caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceInvalidDeviceTypeCaption {
            get {
                return this.wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device invalid motion type caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceInvalidMotionTypeCaption {
            get {
                return this.wizardStepsMessagesFindDeviceInvalidMotionTypeCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device drive system and wizard panel message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage {
            get {
                return this.wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device wizard panel message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceWizardPanelMessage {
            get {
                return this.wizardStepsMessagesFindDeviceWizardPanelMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device wizard panel controller.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceWizardPanelController {
            get {
                return this.wizardStepsMessagesFindDeviceWizardPanelController;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device apply caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceApplyCaption {
            get {
                return this.wizardStepsMessagesFindDeviceApplyCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device controller message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceApplyControllerMessage {
            get {
                return this.wizardStepsMessagesFindDeviceApplyControllerMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device motor message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceApplyMotorMessage {
            get {
                return this.wizardStepsMessagesFindDeviceApplyMotorMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device axis message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceApplyAxisMessage {
            get {
                return this.wizardStepsMessagesFindDeviceApplyAxisMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device apply motor controller message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesFindDeviceApplyMotorControllerMessage {
            get {
                return this.wizardStepsMessagesFindDeviceApplyMotorControllerMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the wizard steps closed loop data warning hint.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMessagesClosedLoopDataWarningHint {
            get {
                return this.wizardStepsMessagesClosedLoopDataWarningHint;
            }
        }
        
        /// <summary>
        /// Gets the translation of the enable developer mode dialog title.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem EnableDeveloperModeDialogTitle {
            get {
                return this.enableDeveloperModeDialogTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the enable developer mode dialog message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem EnableDeveloperModeDialogMessage {
            get {
                return this.enableDeveloperModeDialogMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the enable developer mode dialog enable.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem EnableDeveloperModeDialogEnable {
            get {
                return this.enableDeveloperModeDialogEnable;
            }
        }
        
        /// <summary>
        /// Gets the translation of the enable developer mode dialog success caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem EnableDeveloperModeDialogMessagesSuccessCaption {
            get {
                return this.enableDeveloperModeDialogMessagesSuccessCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the enable developer mode dialog success text.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem EnableDeveloperModeDialogMessagesSuccessText {
            get {
                return this.enableDeveloperModeDialogMessagesSuccessText;
            }
        }
        
        /// <summary>
        /// Gets the translation of the enable developer mode dialog error caption.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem EnableDeveloperModeDialogMessagesErrorCaption {
            get {
                return this.enableDeveloperModeDialogMessagesErrorCaption;
            }
        }
        
        /// <summary>
        /// Gets the translation of the enable developer mode dialog error text.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem EnableDeveloperModeDialogMessagesErrorText {
            get {
                return this.enableDeveloperModeDialogMessagesErrorText;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device multiple results dialog title.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem FindDeviceMultipleResultsDialogTitle {
            get {
                return this.findDeviceMultipleResultsDialogTitle;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device multiple results dialog message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem FindDeviceMultipleResultsDialogMessage {
            get {
                return this.findDeviceMultipleResultsDialogMessage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the find device multiple results dialog unknown.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem FindDeviceMultipleResultsDialogUnknown {
            get {
                return this.findDeviceMultipleResultsDialogUnknown;
            }
        }
        
        /// <summary>
        /// Gets the translation of the greater than zero error message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem ErrorProviderGreaterThanZero {
            get {
                return this.errorProviderGreaterThanZero;
            }
        }
        
        /// <summary>
        /// Gets the translation of the between error message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem ErrorProviderBetween {
            get {
                return this.errorProviderBetween;
            }
        }
        
        /// <summary>
        /// Gets the translation of the cable lenght error message.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem ErrorProviderCableLenght {
            get {
                return this.errorProviderCableLenght;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units current.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsCurrent {
            get {
                return this.unitsCurrent;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units degree.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsDegree {
            get {
                return this.unitsDegree;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units feed constant metric.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsFeedConstantMetric {
            get {
                return this.unitsFeedConstantMetric;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units feed constant imperial.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsFeedConstantImperial {
            get {
                return this.unitsFeedConstantImperial;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units inch.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsInch {
            get {
                return this.unitsInch;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units inductance.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsInductance {
            get {
                return this.unitsInductance;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units millimeter.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsMillimeter {
            get {
                return this.unitsMillimeter;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units meter.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsMeter {
            get {
                return this.unitsMeter;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units moment of inertia imperial.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsMomentOfInertiaImperial {
            get {
                return this.unitsMomentOfInertiaImperial;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units moment of inertia metric.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsMomentOfInertiaMetric {
            get {
                return this.unitsMomentOfInertiaMetric;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units resistance.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsResistance {
            get {
                return this.unitsResistance;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units revolution.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsRevolution {
            get {
                return this.unitsRevolution;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units temperature.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsTemperature {
            get {
                return this.unitsTemperature;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units torque metric.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsTorqueMetric {
            get {
                return this.unitsTorqueMetric;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units torque imperial.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsTorqueImperial {
            get {
                return this.unitsTorqueImperial;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units torque constant metric.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsTorqueConstantMetric {
            get {
                return this.unitsTorqueConstantMetric;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units torque constant imperial.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsTorqueConstantImperial {
            get {
                return this.unitsTorqueConstantImperial;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units velocity rotative revolution.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsVelocityRotativeRevolution {
            get {
                return this.unitsVelocityRotativeRevolution;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units velocity rotative degree.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsVelocityRotativeDegree {
            get {
                return this.unitsVelocityRotativeDegree;
            }
        }
        
        /// <summary>
        /// Gets the translation of the units voltage.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem UnitsVoltage {
            get {
                return this.unitsVoltage;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database gear none.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGearNone {
            get {
                return this.drivesDatabaseGearNone;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database gear special.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGearSpecial {
            get {
                return this.drivesDatabaseGearSpecial;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database gear ratio configurable.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGearRatioConfigurable {
            get {
                return this.drivesDatabaseGearRatioConfigurable;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database gear user defined.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGearUserDefined {
            get {
                return this.drivesDatabaseGearUserDefined;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor user defined.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorUserDefined {
            get {
                return this.drivesDatabaseMotorUserDefined;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis user defined.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisUserDefined {
            get {
                return this.drivesDatabaseAxisUserDefined;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database working stroke custom.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseWorkingStrokeCustom {
            get {
                return this.drivesDatabaseWorkingStrokeCustom;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor type unkown.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorTypeUnkown {
            get {
                return this.drivesDatabaseMotorTypeUnkown;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor type stepper.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorTypeStepper {
            get {
                return this.drivesDatabaseMotorTypeStepper;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor type servo.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorTypeServo {
            get {
                return this.drivesDatabaseMotorTypeServo;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor type brushed DC.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorTypeBrushedDC {
            get {
                return this.drivesDatabaseMotorTypeBrushedDC;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor type linear.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorTypeLinear {
            get {
                return this.drivesDatabaseMotorTypeLinear;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor type commuted DC.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorTypeCommutedDC {
            get {
                return this.drivesDatabaseMotorTypeCommutedDC;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motor type commuted maxon DC.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotorTypeCommutedMaxonDC {
            get {
                return this.drivesDatabaseMotorTypeCommutedMaxonDC;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motion type unkown.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotionTypeUnkown {
            get {
                return this.drivesDatabaseMotionTypeUnkown;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motion type linear motion.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotionTypeLinearMotion {
            get {
                return this.drivesDatabaseMotionTypeLinearMotion;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motion type rotary motion.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotionTypeRotaryMotion {
            get {
                return this.drivesDatabaseMotionTypeRotaryMotion;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database motion type linear rotary motion.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseMotionTypeLinearRotaryMotion {
            get {
                return this.drivesDatabaseMotionTypeLinearRotaryMotion;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis type unkown.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisTypeUnkown {
            get {
                return this.drivesDatabaseAxisTypeUnkown;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis type portal.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisTypePortal {
            get {
                return this.drivesDatabaseAxisTypePortal;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis type cantilever fix.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisTypeCantileverFix {
            get {
                return this.drivesDatabaseAxisTypeCantileverFix;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis type drive electro cylinder.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisTypeDriveElectroCylinder {
            get {
                return this.drivesDatabaseAxisTypeDriveElectroCylinder;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis type drive mini slide.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisTypeDriveMiniSlide {
            get {
                return this.drivesDatabaseAxisTypeDriveMiniSlide;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis type cantivlever open.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisTypeCantivleverOpen {
            get {
                return this.drivesDatabaseAxisTypeCantivleverOpen;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database axis type rotary module.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseAxisTypeRotaryModule {
            get {
                return this.drivesDatabaseAxisTypeRotaryModule;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database encoder no encoder.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseEncoderNoEncoder {
            get {
                return this.drivesDatabaseEncoderNoEncoder;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database encoder single turn.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseEncoderSingleTurn {
            get {
                return this.drivesDatabaseEncoderSingleTurn;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database encoder multi turn.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseEncoderMultiTurn {
            get {
                return this.drivesDatabaseEncoderMultiTurn;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database encoder single or multi turn.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseEncoderSingleOrMultiTurn {
            get {
                return this.drivesDatabaseEncoderSingleOrMultiTurn;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database encoder resolver.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseEncoderResolver {
            get {
                return this.drivesDatabaseEncoderResolver;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database encoder bi ss interface.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseEncoderBiSSInterface {
            get {
                return this.drivesDatabaseEncoderBiSSInterface;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle unkown.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleUnkown {
            get {
                return this.drivesDatabaseForceTransferPrincipleUnkown;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle toothbelt.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleToothbelt {
            get {
                return this.drivesDatabaseForceTransferPrincipleToothbelt;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle spindle ball.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBall {
            get {
                return this.drivesDatabaseForceTransferPrincipleSpindleBall;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle spindle lead.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleSpindleLead {
            get {
                return this.drivesDatabaseForceTransferPrincipleSpindleLead;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle spindle ball central support.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallCentralSupport {
            get {
                return this.drivesDatabaseForceTransferPrincipleSpindleBallCentralSupport;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle axis direct.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleAxisDirect {
            get {
                return this.drivesDatabaseForceTransferPrincipleAxisDirect;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle spindle ball race.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleSpindleBallRace {
            get {
                return this.drivesDatabaseForceTransferPrincipleSpindleBallRace;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle cogwheel.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrincipleCogwheel {
            get {
                return this.drivesDatabaseForceTransferPrincipleCogwheel;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database force transfer principle pneumatical.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseForceTransferPrinciplePneumatical {
            get {
                return this.drivesDatabaseForceTransferPrinciplePneumatical;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database guidance no guidance.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGuidanceNoGuidance {
            get {
                return this.drivesDatabaseGuidanceNoGuidance;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database guidance guide ball.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGuidanceGuideBall {
            get {
                return this.drivesDatabaseGuidanceGuideBall;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database guidance guide roller.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGuidanceGuideRoller {
            get {
                return this.drivesDatabaseGuidanceGuideRoller;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database guidance guide slide.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGuidanceGuideSlide {
            get {
                return this.drivesDatabaseGuidanceGuideSlide;
            }
        }
        
        /// <summary>
        /// Gets the translation of the drives database guidance guide heavy.
        /// </summary>
        public global::Zallevia.EditorSDK.Translation.TranslationItem DrivesDatabaseGuidanceGuideHeavy {
            get {
                return this.drivesDatabaseGuidanceGuideHeavy;
            }
        }
    }
}

#pragma warning restore 1591
