/*
 * Exposes a long series of TranslationItem values as read-only properties on
 * CMMXBaseTranslationTable, which derives from DrivesTranslationTable. Each property has only a
 * getter, and that getter returns the field with the same name apart from a lowercase first
 * letter. Nothing in these lines creates, checks or changes those fields. Because each getter
 * reads its field at the moment of the call, a caller gets whatever the field holds at that time.
 * The class is partial, so these members join the class's other declarations in one type, and no
 * property here relies on another or needs calls in any order.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase {
					public partial class CMMXBaseTranslationTable :  DrivesTranslationTable {
        /// <summary>
        /// The DeviceError run of properties starts here and continues through
        /// DeviceErrorPlausibilityDIN4. Like every property in these lines, it has no setter. Code
        /// outside the class can read the item through it but cannot replace the item, so any
        /// change to what it returns must come from an assignment to the field inside the class.
        /// </summary>
        public TranslationItem DeviceErrorTargetPositionBehindSoftwarelimitPositive {
            get {
                return deviceErrorTargetPositionBehindSoftwarelimitPositive;
            }
        }
        /// <summary>
        /// The getter adds no null check, fallback or default. Whatever deviceErrorTemperatureMotor
        /// holds is handed back as it is. A caller that displays or formats the result therefore
        /// depends on the field already holding a usable item when the property is read.
        /// </summary>
        public TranslationItem DeviceErrorTemperatureMotor {
            get {
                return deviceErrorTemperatureMotor;
            }
        }
        /// <summary>
        /// DeviceErrorTemperatureOutputStage and DeviceErrorTemperaturePowerStage have similar
        /// names but use two separate fields. The code links them in no way. Assigning one field
        /// leaves the other untouched, and a caller must name the exact property it wants.
        /// </summary>
        public TranslationItem DeviceErrorTemperatureOutputStage {
            get {
                return deviceErrorTemperatureOutputStage;
            }
        }
        public TranslationItem DeviceErrorTemperaturePowerStage {
            get {
                return deviceErrorTemperaturePowerStage;
            }
        }
        /// <summary>
        /// Each timeout item reads its own field. Nothing here stores a shared timeout text that
        /// both properties draw from, so a change to deviceErrorTimeoutNodeGuarding has no effect
        /// on DeviceErrorTimeoutQuickStop.
        /// </summary>
        public TranslationItem DeviceErrorTimeoutNodeGuarding {
            get {
                return deviceErrorTimeoutNodeGuarding;
            }
        }
        public TranslationItem DeviceErrorTimeoutQuickStop {
            get {
                return deviceErrorTimeoutQuickStop;
            }
        }
        public TranslationItem DeviceErrorTrackSignalSincos {
            get {
                return deviceErrorTrackSignalSincos;
            }
        }
        public TranslationItem DeviceErrorUnderVoltageIntermediateCircuit {
            get {
                return deviceErrorUnderVoltageIntermediateCircuit;
            }
        }
        public TranslationItem DeviceErrorUnexpectedState {
            get {
                return deviceErrorUnexpectedState;
            }
        }
        /// <summary>
        /// The SSIO properties keep that short form exactly as their fields spell it. Across all
        /// the properties shown, the property and field names match letter for letter apart from
        /// the case of the first letter. That pattern lets a maintainer find the field behind any
        /// property, or the property for any field, from the name alone.
        /// </summary>
        public TranslationItem DeviceErrorSSIOCommunicationPartner {
            get {
                return deviceErrorSSIOCommunicationPartner;
            }
        }
        public TranslationItem DeviceErrorSSIOCommunicationMasterSlave {
            get {
                return deviceErrorSSIOCommunicationMasterSlave;
            }
        }
        public TranslationItem DeviceErrorPlausibilityDIN4 {
            get {
                return deviceErrorPlausibilityDIN4;
            }
        }
        /// <summary>
        /// DeviceWarningI2tController80 is the only property here whose name starts with
        /// DeviceWarning. It is still a plain TranslationItem with the same getter shape as the
        /// error items, so nothing in its type or code separates a warning from an error.
        /// </summary>
        public TranslationItem DeviceWarningI2tController80 {
            get {
                return deviceWarningI2tController80;
            }
        }
        /// <summary>
        /// The Differs properties start here and run through DiffersConnectionShaftLength. They
        /// form a group by name only: the code attaches no key, collection or order to them, and a
        /// caller reaches each one solely through its own property.
        /// </summary>
        public TranslationItem DiffersAxis {
            get {
                return differsAxis;
            }
        }
        public TranslationItem DiffersAxisSize {
            get {
                return differsAxisSize;
            }
        }
        public TranslationItem DiffersAxisType {
            get {
                return differsAxisType;
            }
        }
        public TranslationItem DiffersAxisSlide {
            get {
                return differsAxisSlide;
            }
        }
        public TranslationItem DiffersAxisUnlimited {
            get {
                return differsAxisUnlimited;
            }
        }
        public TranslationItem DiffersParallelMount {
            get {
                return differsParallelMount;
            }
        }
        public TranslationItem DiffersBrakeInstalled {
            get {
                return differsBrakeInstalled;
            }
        }
        /// <summary>
        /// DiffersBrakeInstalledFalse and DiffersBrakeInstalledTrue sit beside
        /// DiffersBrakeInstalled as three independent items. No member here takes a boolean and
        /// picks one of them. A caller that holds the flag must choose the matching property
        /// itself, for example the True item for true and the False item for false.
        /// </summary>
        public TranslationItem DiffersBrakeInstalledFalse {
            get {
                return differsBrakeInstalledFalse;
            }
        }
        public TranslationItem DiffersBrakeInstalledTrue {
            get {
                return differsBrakeInstalledTrue;
            }
        }
        /// <summary>
        /// The DiffersSyncMessageController names differ only in their suffixes, and each suffix
        /// leads to its own field. No lookup that combines the parts exists here. A caller that
        /// needs a particular combination, such as the OptionSlotWrong variant, must name that
        /// exact property.
        /// </summary>
        public TranslationItem DiffersSyncMessageControllerNotInitialized {
            get {
                return differsSyncMessageControllerNotInitialized;
            }
        }
        public TranslationItem DiffersSyncMessageControllerNotInitializedMotorAxisNotSelected {
            get {
                return differsSyncMessageControllerNotInitializedMotorAxisNotSelected;
            }
        }
        public TranslationItem DiffersSyncMessageControllerNotInitializedOptionSlotWrong {
            get {
                return differsSyncMessageControllerNotInitializedOptionSlotWrong;
            }
        }
        public TranslationItem DiffersControllerNotInitialized {
            get {
                return differsControllerNotInitialized;
            }
        }
        public TranslationItem DiffersControllerMotorAxisNotSelected {
            get {
                return differsControllerMotorAxisNotSelected;
            }
        }
        public TranslationItem DiffersSyncMessageControllerMotorAxisNotSelected {
            get {
                return differsSyncMessageControllerMotorAxisNotSelected;
            }
        }
        public TranslationItem DiffersControlInterface {
            get {
                return differsControlInterface;
            }
        }
        public TranslationItem DiffersDeviceName {
            get {
                return differsDeviceName;
            }
        }
        public TranslationItem DiffersSyncMessage {
            get {
                return differsSyncMessage;
            }
        }
        /// <summary>
        /// Both DiffersNoActionMessage items are separate from the DiffersSyncMessage items above.
        /// They share no field with them, so giving one item a new value leaves the other text
        /// unchanged.
        /// </summary>
        public TranslationItem DiffersNoActionMessageFirmwareOutdated {
            get {
                return differsNoActionMessageFirmwareOutdated;
            }
        }
        public TranslationItem DiffersNoActionMessageControllerNotInitializedOptionSlotWrong {
            get {
                return differsNoActionMessageControllerNotInitializedOptionSlotWrong;
            }
        }
        public TranslationItem DiffersErrorNotInitialized {
            get {
                return differsErrorNotInitialized;
            }
        }
        public TranslationItem DiffersErrorMotorAxisNotSelected {
            get {
                return differsErrorMotorAxisNotSelected;
            }
        }
        public TranslationItem DiffersExternalGear {
            get {
                return differsExternalGear;
            }
        }
        public TranslationItem DiffersFeedConstant {
            get {
                return differsFeedConstant;
            }
        }
        /// <summary>
        /// DiffersGearDisabled and DiffersGearEnabled form a pair of separate items, in the same
        /// way as the brake True/False items. A caller turns an enabled or disabled state into text
        /// by picking one of the two properties, because none here takes the state as input.
        /// </summary>
        public TranslationItem DiffersGearDisabled {
            get {
                return differsGearDisabled;
            }
        }
        public TranslationItem DiffersGearEnabled {
            get {
                return differsGearEnabled;
            }
        }
        public TranslationItem DiffersInternalGear {
            get {
                return differsInternalGear;
            }
        }
        public TranslationItem DiffersLoadVoltage {
            get {
                return differsLoadVoltage;
            }
        }
        public TranslationItem DiffersMotor {
            get {
                return differsMotor;
            }
        }
        public TranslationItem DiffersMotorSize {
            get {
                return differsMotorSize;
            }
        }
        public TranslationItem DiffersMotorType {
            get {
                return differsMotorType;
            }
        }
        public TranslationItem DiffersOptionsSlot {
            get {
                return differsOptionsSlot;
            }
        }
        public TranslationItem DiffersSwitchType {
            get {
                return differsSwitchType;
            }
        }
        public TranslationItem DiffersWorkingStroke {
            get {
                return differsWorkingStroke;
            }
        }
        public TranslationItem DiffersIncompatible {
            get {
                return differsIncompatible;
            }
        }
        public TranslationItem DiffersIncompatibleMessage {
            get {
                return differsIncompatibleMessage;
            }
        }
        public TranslationItem DiffersInvalidConfiguration {
            get {
                return differsInvalidConfiguration;
            }
        }
        /// <summary>
        /// DiffersConfigured, DiffersNotConfigured and DiffersConfiguredWithIncompatiblePlugin are
        /// three unrelated fields from the code's point of view. Neither negation nor a suffix
        /// links them in code, so each must hold its own item.
        /// </summary>
        public TranslationItem DiffersConfigured {
            get {
                return differsConfigured;
            }
        }
        public TranslationItem DiffersNotConfigured {
            get {
                return differsNotConfigured;
            }
        }
        public TranslationItem DiffersConfiguredWithIncompatiblePlugin {
            get {
                return differsConfiguredWithIncompatiblePlugin;
            }
        }
        public TranslationItem DiffersAxisSetup {
            get {
                return differsAxisSetup;
            }
        }
        public TranslationItem DiffersMountingKit {
            get {
                return differsMountingKit;
            }
        }
        public TranslationItem DiffersMountingKitConnectionShaft {
            get {
                return differsMountingKitConnectionShaft;
            }
        }
        /// <summary>
        /// DeviceDataSyncDialogNoMountingKit sits among the Differs mounting-kit items even though
        /// its prefix is different. Its getter has the same shape and reads
        /// deviceDataSyncDialogNoMountingKit. Moving or renaming it changes the public surface that
        /// code outside the class reads.
        /// </summary>
        public TranslationItem DeviceDataSyncDialogNoMountingKit {
            get {
                return deviceDataSyncDialogNoMountingKit;
            }
        }
        public TranslationItem DiffersConnectionShaftLength {
            get {
                return differsConnectionShaftLength;
            }
        }
        /// <summary>
        /// The DigitalInputFunction properties start here and continue through
        /// DigitalInputFunctionTeach. Each property exposes one item and is read on its own. No
        /// member here maps an input or its setting to one of these properties.
        /// </summary>
        public TranslationItem DigitalInputFunctionActivateSync {
            get {
                return digitalInputFunctionActivateSync;
            }
        }
        public TranslationItem DigitalInputFunctionAnalogInput {
            get {
                return digitalInputFunctionAnalogInput;
            }
        }
        public TranslationItem DigitalInputFunctionAnalogInputGround {
            get {
                return digitalInputFunctionAnalogInputGround;
            }
        }
        /// <summary>
        /// The CLK24 and DIR24 suffixes are kept exactly as written in their fields. Like the other
        /// items, these properties only return their fields and do no formatting or lookup on the
        /// way.
        /// </summary>
        public TranslationItem DigitalInputFunctionCLK24 {
            get {
                return digitalInputFunctionCLK24;
            }
        }
        public TranslationItem DigitalInputFunctionDeactivated {
            get {
                return digitalInputFunctionDeactivated;
            }
        }
        public TranslationItem DigitalInputFunctionDIR24 {
            get {
                return digitalInputFunctionDIR24;
            }
        }
        public TranslationItem DigitalInputFunctionFlyingMeasure {
            get {
                return digitalInputFunctionFlyingMeasure;
            }
        }
        public TranslationItem DigitalInputFunctionEnableControl {
            get {
                return digitalInputFunctionEnableControl;
            }
        }
        public TranslationItem DigitalInputFunctionEnablePower {
            get {
                return digitalInputFunctionEnablePower;
            }
        }
        public TranslationItem DigitalInputFunctionHaltCourseProgram {
            get {
                return digitalInputFunctionHaltCourseProgram;
            }
        }
        public TranslationItem DigitalInputFunctionJogNegative {
            get {
                return digitalInputFunctionJogNegative;
            }
        }
        public TranslationItem DigitalInputFunctionJogPositive {
            get {
                return digitalInputFunctionJogPositive;
            }
        }
        /// <summary>
        /// Numbered suffixes such as LimitSwitch0/1, ModeSelect0/1 and Next1/2 exist only as parts
        /// of names. There is no index parameter or array here. Code that holds a number must map
        /// it to the property itself; for example, 1 leads to DigitalInputFunctionLimitSwitch1, and
        /// 2 has no LimitSwitch item at all.
        /// </summary>
        public TranslationItem DigitalInputFunctionLimitSwitch0 {
            get {
                return digitalInputFunctionLimitSwitch0;
            }
        }
        public TranslationItem DigitalInputFunctionLimitSwitch1 {
            get {
                return digitalInputFunctionLimitSwitch1;
            }
        }
        public TranslationItem DigitalInputFunctionModeSelect0 {
            get {
                return digitalInputFunctionModeSelect0;
            }
        }
        public TranslationItem DigitalInputFunctionModeSelect1 {
            get {
                return digitalInputFunctionModeSelect1;
            }
        }
        public TranslationItem DigitalInputFunctionNext1 {
            get {
                return digitalInputFunctionNext1;
            }
        }
        public TranslationItem DigitalInputFunctionNext2 {
            get {
                return digitalInputFunctionNext2;
            }
        }
        /// <summary>
        /// DigitalInputFunctionRecordSelection0 through DigitalInputFunctionRecordSelection5 are
        /// six fields behind six properties. A caller that holds the number 3 reaches its text only
        /// through the RecordSelection3 property. Supporting 6 would mean adding both a new field
        /// and a new getter of the same shape.
        /// </summary>
        public TranslationItem DigitalInputFunctionRecordSelection0 {
            get {
                return digitalInputFunctionRecordSelection0;
            }
        }
        public TranslationItem DigitalInputFunctionRecordSelection1 {
            get {
                return digitalInputFunctionRecordSelection1;
            }
        }
        public TranslationItem DigitalInputFunctionRecordSelection2 {
            get {
                return digitalInputFunctionRecordSelection2;
            }
        }
        public TranslationItem DigitalInputFunctionRecordSelection3 {
            get {
                return digitalInputFunctionRecordSelection3;
            }
        }
        public TranslationItem DigitalInputFunctionRecordSelection4 {
            get {
                return digitalInputFunctionRecordSelection4;
            }
        }
        public TranslationItem DigitalInputFunctionRecordSelection5 {
            get {
                return digitalInputFunctionRecordSelection5;
            }
        }
        public TranslationItem DigitalInputFunctionStartCourseProgram {
            get {
                return digitalInputFunctionStartCourseProgram;
            }
        }
        public TranslationItem DigitalInputFunctionStartPositioning {
            get {
                return digitalInputFunctionStartPositioning;
            }
        }
        public TranslationItem DigitalInputFunctionStartSync {
            get {
                return digitalInputFunctionStartSync;
            }
        }
        public TranslationItem DigitalInputFunctionStop {
            get {
                return digitalInputFunctionStop;
            }
        }
        public TranslationItem DigitalInputFunctionTeach {
            get {
                return digitalInputFunctionTeach;
            }
        }
        /// <summary>
        /// The DigitalOutFunction properties start here and run through
        /// DigitalOutFunctionAcknowledgeTeach. They follow the same getter-only pattern as the
        /// input functions. No member here connects an input item to an output item.
        /// </summary>
        public TranslationItem DigitalOutFunctionAcknowledgeStart {
            get {
                return digitalOutFunctionAcknowledgeStart;
            }
        }
        public TranslationItem DigitalOutFunctionControllerReadyForOperation {
            get {
                return digitalOutFunctionControllerReadyForOperation;
            }
        }
        public TranslationItem DigitalOutFunctionDeclaredSpeedAchieved {
            get {
                return digitalOutFunctionDeclaredSpeedAchieved;
            }
        }
        public TranslationItem DigitalOutFunctionError {
            get {
                return digitalOutFunctionError;
            }
        }
        public TranslationItem DigitalOutFunctionFollowingError {
            get {
                return digitalOutFunctionFollowingError;
            }
        }
        public TranslationItem DigitalOutFunctionHomingModeComplete {
            get {
                return digitalOutFunctionHomingModeComplete;
            }
        }
        public TranslationItem DigitalOutFunctionI2TServomotor {
            get {
                return digitalOutFunctionI2TServomotor;
            }
        }
        /// <summary>
        /// DigitalOutFunctionOff and DigitalOutFunctionOn are independent items. A caller with an
        /// on/off state chooses between them itself, because nothing in this class takes the state
        /// and returns the matching text.
        /// </summary>
        public TranslationItem DigitalOutFunctionOff {
            get {
                return digitalOutFunctionOff;
            }
        }
        public TranslationItem DigitalOutFunctionOn {
            get {
                return digitalOutFunctionOn;
            }
        }
        public TranslationItem DigitalOutFunctionOutputStageActive {
            get {
                return digitalOutFunctionOutputStageActive;
            }
        }
        public TranslationItem DigitalOutFunctionPositioningStarted {
            get {
                return digitalOutFunctionPositioningStarted;
            }
        }
        public TranslationItem DigitalOutFunctionPositionSynchron {
            get {
                return digitalOutFunctionPositionSynchron;
            }
        }
        public TranslationItem DigitalOutFunctionRemainingDistanceMessage {
            get {
                return digitalOutFunctionRemainingDistanceMessage;
            }
        }
        public TranslationItem DigitalOutFunctionTargetReached {
            get {
                return digitalOutFunctionTargetReached;
            }
        }
        public TranslationItem DigitalOutFunctionWarning {
            get {
                return digitalOutFunctionWarning;
            }
        }
        public TranslationItem DigitalOutFunctionZeroVelocityReached {
            get {
                return digitalOutFunctionZeroVelocityReached;
            }
        }
        public TranslationItem DigitalOutFunctionTargetVelocityReached {
            get {
                return digitalOutFunctionTargetVelocityReached;
            }
        }
        public TranslationItem DigitalOutFunctionTargetPositionReached {
            get {
                return digitalOutFunctionTargetPositionReached;
            }
        }
        public TranslationItem DigitalOutFunctionEnableGranted {
            get {
                return digitalOutFunctionEnableGranted;
            }
        }
        public TranslationItem DigitalOutFunctionSecureHalteActive {
            get {
                return digitalOutFunctionSecureHalteActive;
            }
        }
        public TranslationItem DigitalOutFunctionAcknowledgeTeach {
            get {
                return digitalOutFunctionAcknowledgeTeach;
            }
        }
        /// <summary>
        /// DigitalOutFunction has no suffix and reads digitalOutFunction. It is a separate item
        /// from each suffixed DigitalOutFunction property above it. It is not a prefix or parent
        /// from which those texts are built, so changing it affects only this property.
        /// </summary>
        public TranslationItem DigitalOutFunction {
            get {
                return digitalOutFunction;
            }
        }
        /// <summary>
        /// DigitalOutOtherDriveUnit0 and DigitalOutOtherDriveUnit1 are numbered by name only. A
        /// caller with the number 1 uses the Unit1 property, and any other number has no item among
        /// these properties.
        /// </summary>
        public TranslationItem DigitalOutOtherDriveUnit0 {
            get {
                return digitalOutOtherDriveUnit0;
            }
        }
        public TranslationItem DigitalOutOtherDriveUnit1 {
            get {
                return digitalOutOtherDriveUnit1;
            }
        }
        /// <summary>
        /// The DirectMode properties for acceleration, base value, deceleration and jerk each
        /// return their own field. Nothing here orders them or groups them into one object, so a
        /// caller that shows all four must read each property.
        /// </summary>
        public TranslationItem DirectModeAcceleration {
            get {
                return directModeAcceleration;
            }
        }
        public TranslationItem DirectModeBaseValue {
            get {
                return directModeBaseValue;
            }
        }
        public TranslationItem DirectModeDeceleration {
            get {
                return directModeDeceleration;
            }
        }
        public TranslationItem DirectModeJerk {
            get {
                return directModeJerk;
            }
        }
        /// <summary>
        /// DisableEditing and EnableEditing are two separate items rather than one item with a
        /// state. A caller that switches between the two labels reads whichever property matches
        /// its current state.
        /// </summary>
        public TranslationItem DisableEditing {
            get {
                return disableEditing;
            }
        }
        public TranslationItem EnableEditing {
            get {
                return enableEditing;
            }
        }
        /// <summary>
        /// The Exponent properties are named after values but carry no number in code. For example,
        /// a caller that holds -3 must map it to ExponentNegative3 itself, and 0 maps only to
        /// Exponent0. Values above 6 or below -7 have no item among these properties.
        /// </summary>
        public TranslationItem Exponent0 {
            get {
                return exponent0;
            }
        }
        public TranslationItem Exponent1 {
            get {
                return exponent1;
            }
        }
        public TranslationItem Exponent2 {
            get {
                return exponent2;
            }
        }
        public TranslationItem Exponent3 {
            get {
                return exponent3;
            }
        }
        public TranslationItem Exponent4 {
            get {
                return exponent4;
            }
        }
        public TranslationItem Exponent5 {
            get {
                return exponent5;
            }
        }
        public TranslationItem Exponent6 {
            get {
                return exponent6;
            }
        }
        /// <summary>
        /// The negative run starts at ExponentNegative1, not at a negative zero. Together with
        /// Exponent0 through Exponent6, it covers the whole numbers from -7 to 6, each with exactly
        /// one property.
        /// </summary>
        public TranslationItem ExponentNegative1 {
            get {
                return exponentNegative1;
            }
        }
        public TranslationItem ExponentNegative2 {
            get {
                return exponentNegative2;
            }
        }
        public TranslationItem ExponentNegative3 {
            get {
                return exponentNegative3;
            }
        }
        public TranslationItem ExponentNegative4 {
            get {
                return exponentNegative4;
            }
        }
        public TranslationItem ExponentNegative5 {
            get {
                return exponentNegative5;
            }
        }
        public TranslationItem ExponentNegative6 {
            get {
                return exponentNegative6;
            }
        }
        public TranslationItem ExponentNegative7 {
            get {
                return exponentNegative7;
            }
        }
        /// <summary>
        /// The FactorGroup items run from here through FactorGroupVelocityFactor. The Exponent and
        /// Factor items for acceleration, position and velocity come in separate pairs. A caller
        /// that labels both parts of one quantity reads two properties, for example
        /// FactorGroupPositionExponent and FactorGroupPositionFactor.
        /// </summary>
        public TranslationItem FactorGroupAccelerationExponent {
            get {
                return factorGroupAccelerationExponent;
            }
        }
        public TranslationItem FactorGroupAccelerationFactor {
            get {
                return factorGroupAccelerationFactor;
            }
        }
        public TranslationItem FactorGroupEnabled {
            get {
                return factorGroupEnabled;
            }
        }
        public TranslationItem FactorGroupFeedConstant {
            get {
                return factorGroupFeedConstant;
            }
        }
        public TranslationItem FactorGroupGear {
            get {
                return factorGroupGear;
            }
        }
        public TranslationItem FactorGroupPositionExponent {
            get {
                return factorGroupPositionExponent;
            }
        }
        public TranslationItem FactorGroupPositionFactor {
            get {
                return factorGroupPositionFactor;
            }
        }
        public TranslationItem FactorGroupTitle {
            get {
                return factorGroupTitle;
            }
        }
        public TranslationItem FactorGroupUnit {
            get {
                return factorGroupUnit;
            }
        }
        public TranslationItem FactorGroupVelocityExponent {
            get {
                return factorGroupVelocityExponent;
            }
        }
        public TranslationItem FactorGroupVelocityFactor {
            get {
                return factorGroupVelocityFactor;
            }
        }
        /// <summary>
        /// FactoryReset items come as titles paired with texts or messages for the error, question
        /// and success dialogs. Because each part is its own property, building one dialog takes
        /// two reads: for example, FactoryResetQuestionDialogTitle and
        /// FactoryResetQuestionDialogText.
        /// </summary>
        public TranslationItem FactoryResetErrorDialogTitle {
            get {
                return factoryResetErrorDialogTitle;
            }
        }
        public TranslationItem FactoryResetErrorDialogUnknownCommand {
            get {
                return factoryResetErrorDialogUnknownCommand;
            }
        }
        public TranslationItem FactoryResetErrorDialogNotAvailable {
            get {
                return factoryResetErrorDialogNotAvailable;
            }
        }
        public TranslationItem FactoryResetQuestionDialogTitle {
            get {
                return factoryResetQuestionDialogTitle;
            }
        }
        public TranslationItem FactoryResetQuestionDialogText {
            get {
                return factoryResetQuestionDialogText;
            }
        }
        public TranslationItem FactoryResetSuccessDialogTitle {
            get {
                return factoryResetSuccessDialogTitle;
            }
        }
        public TranslationItem FactoryResetSuccessDialogText {
            get {
                return factoryResetSuccessDialogText;
            }
        }
        /// <summary>
        /// The FirmwareDialog items cover close, download, file name, open and title, each read on
        /// its own. They share no field with the FirmwareImportDialog or FirmwareDownloadWizard
        /// items that follow.
        /// </summary>
        public TranslationItem FirmwareDialogClose {
            get {
                return firmwareDialogClose;
            }
        }
        public TranslationItem FirmwareDialogDownload {
            get {
                return firmwareDialogDownload;
            }
        }
        public TranslationItem FirmwareDialogFileName {
            get {
                return firmwareDialogFileName;
            }
        }
        public TranslationItem FirmwareDialogOpen {
            get {
                return firmwareDialogOpen;
            }
        }
        public TranslationItem FirmwareDialogTitle {
            get {
                return firmwareDialogTitle;
            }
        }
        public TranslationItem FirmwareImportDialogCaption {
            get {
                return firmwareImportDialogCaption;
            }
        }
        public TranslationItem FirmwareImportDialogGroupFirmwareFiles {
            get {
                return firmwareImportDialogGroupFirmwareFiles;
            }
        }
        public TranslationItem FirmwareImportDialogButtonImport {
            get {
                return firmwareImportDialogButtonImport;
            }
        }
        public TranslationItem FirmwareImportDialogButtonRemove {
            get {
                return firmwareImportDialogButtonRemove;
            }
        }
        public TranslationItem FirmwareImportDialogButtonClose {
            get {
                return firmwareImportDialogButtonClose;
            }
        }
        /// <summary>
        /// FirmwareImportDialogInvalidChecksum is a single item. By contrast, the
        /// invalid-firmware-file case is split into a Caption property and a Message property. A
        /// caller that shows both cases must handle that difference in shape.
        /// </summary>
        public TranslationItem FirmwareImportDialogInvalidChecksum {
            get {
                return firmwareImportDialogInvalidChecksum;
            }
        }
        public TranslationItem FirmwareImportDialogInvalidFirmwareFileCaption {
            get {
                return firmwareImportDialogInvalidFirmwareFileCaption;
            }
        }
        public TranslationItem FirmwareImportDialogInvalidFirmwareFileMessage {
            get {
                return firmwareImportDialogInvalidFirmwareFileMessage;
            }
        }
        public TranslationItem FirmwareImportDialogRemoveFirmwareQuestionCaption {
            get {
                return firmwareImportDialogRemoveFirmwareQuestionCaption;
            }
        }
        public TranslationItem FirmwareImportDialogRemoveFirmwareQuestionMessage {
            get {
                return firmwareImportDialogRemoveFirmwareQuestionMessage;
            }
        }
        /// <summary>
        /// The FirmwareDownloadWizard items start here and run to the end of the class. Banner
        /// items and Text items are kept apart. Showing a result such as a failed download takes
        /// the Banner item and the Text item from separate properties.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardAborted {
            get {
                return firmwareDownloadWizardAborted;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerAttention {
            get {
                return firmwareDownloadWizardBannerAttention;
            }
        }
        /// <summary>
        /// Two separate items are named for empty and nonempty available-firmware lists. Nothing
        /// here takes a list or a count, so the caller decides; for example, zero entries would
        /// lead it to read the EmptyList property and two entries the NonemptyList property.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareEmptyList {
            get {
                return firmwareDownloadWizardBannerAvailableFirmwareEmptyList;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareFirmware {
            get {
                return firmwareDownloadWizardBannerAvailableFirmwareFirmware;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareNonemptyList {
            get {
                return firmwareDownloadWizardBannerAvailableFirmwareNonemptyList;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerAvailableFirmwareRawDataFile {
            get {
                return firmwareDownloadWizardBannerAvailableFirmwareRawDataFile;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerDownload {
            get {
                return firmwareDownloadWizardBannerDownload;
            }
        }
        /// <summary>
        /// DownloadFailed and DownloadSuccessfull banners are independent of each other. The names
        /// are kept exactly as their fields spell them. Their matching texts are separate
        /// properties further down, so a caller that shows a result reads one banner property and
        /// one text property.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardBannerDownloadFailed {
            get {
                return firmwareDownloadWizardBannerDownloadFailed;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerDownloadSuccessfull {
            get {
                return firmwareDownloadWizardBannerDownloadSuccessfull;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerError {
            get {
                return firmwareDownloadWizardBannerError;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerNoCompatibilityCheck {
            get {
                return firmwareDownloadWizardBannerNoCompatibilityCheck;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerWait {
            get {
                return firmwareDownloadWizardBannerWait;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerWarning {
            get {
                return firmwareDownloadWizardBannerWarning;
            }
        }
        public TranslationItem FirmwareDownloadWizardBannerReadDeviceDataError {
            get {
                return firmwareDownloadWizardBannerReadDeviceDataError;
            }
        }
        public TranslationItem FirmwareDownloadWizardDownloadFailedText {
            get {
                return firmwareDownloadWizardDownloadFailedText;
            }
        }
        public TranslationItem FirmwareDownloadWizardDownloadMessage {
            get {
                return firmwareDownloadWizardDownloadMessage;
            }
        }
        public TranslationItem FirmwareDownloadWizardDownloadSucceededText {
            get {
                return firmwareDownloadWizardDownloadSucceededText;
            }
        }
        /// <summary>
        /// The ST, AS and Unknown firmware-type items are three separate properties. No mapping
        /// from a firmware type value to them exists here. The caller picks one, and the Unknown
        /// item is available for values that match neither named type.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardFirmwareTypeST {
            get {
                return firmwareDownloadWizardFirmwareTypeST;
            }
        }
        public TranslationItem FirmwareDownloadWizardFirmwareTypeAS {
            get {
                return firmwareDownloadWizardFirmwareTypeAS;
            }
        }
        public TranslationItem FirmwareDownloadWizardFirmwareTypeUnknown {
            get {
                return firmwareDownloadWizardFirmwareTypeUnknown;
            }
        }
        public TranslationItem FirmwareDownloadWizardNoCompatibilityCheckText {
            get {
                return firmwareDownloadWizardNoCompatibilityCheckText;
            }
        }
        public TranslationItem FirmwareDownloadWizardReadDeviceDataErrorText {
            get {
                return firmwareDownloadWizardReadDeviceDataErrorText;
            }
        }
        public TranslationItem FirmwareDownloadWizardStartText {
            get {
                return firmwareDownloadWizardStartText;
            }
        }
        /// <summary>
        /// The two UnableTo items are independent properties, like all the others. A caller that
        /// reports a failure to communicate and a failure to read the device name picks one or the
        /// other.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardUnableToCommunicateWithController {
            get {
                return firmwareDownloadWizardUnableToCommunicateWithController;
            }
        }
        public TranslationItem FirmwareDownloadWizardUnableToReadManufacturerDeviceName {
            get {
                return firmwareDownloadWizardUnableToReadManufacturerDeviceName;
            }
        }
        public TranslationItem FirmwareDownloadWizardUnknownFirmware {
            get {
                return firmwareDownloadWizardUnknownFirmware;
            }
        }
        public TranslationItem FirmwareDownloadWizardUnknownHeaderVersion {
            get {
                return firmwareDownloadWizardUnknownHeaderVersion;
            }
        }
        /// <summary>
        /// Adding a new wizard text means adding a field and a getter of the same shape. The
        /// property name should match the field apart from the case of the first letter, so that
        /// the pattern holding across all these properties stays intact.
        /// </summary>
        public TranslationItem FirmwareDownloadWizardWaitForDeviceDataText {
            get {
                return firmwareDownloadWizardWaitForDeviceDataText;
            }
        }
    }
}
