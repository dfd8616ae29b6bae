/*
 * Exposes the CMXH plug-in's localized texts as read-only TranslationItem properties, grouped by
 * the progress handler, selection lists, configuration, reset and record dialogs, measurement
 * settings, communication-error reports, controller operations and device-data synchronization.
 * Every property is a getter that returns its private field directly. Nothing here creates,
 * caches, copies or checks an item, so a caller sees whatever the field holds at the moment of the
 * call. There are no setters, so consumers can read items through these members but cannot replace
 * them. The class extends DrivesTranslationTable, so it can be passed wherever that base table
 * type is expected.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        #region Progress Handler
        /// <summary>
        /// Title for the diagnostic-memory read progress display. Like every getter in this class,
        /// it hands back the field as it is, and a null field is returned as null because there is
        /// no fallback text.
        /// </summary>
        public TranslationItem ProgressHandlerReadDiagnosticMemoryTitle
        {
            get { return progressHandlerReadDiagnosticMemoryTitle; }
        }

        /// <summary>
        /// Message body paired with the read title above. Keeping title and message as separate
        /// items lets a progress view set its caption and its body on their own.
        /// </summary>
        public TranslationItem ProgressHandlerReadDiagnosticMemoryMessage
        {
            get { return progressHandlerReadDiagnosticMemoryMessage; }
        }

        /// <summary>
        /// Title for the diagnostic-memory delete progress. It follows the same title-and-message
        /// split as the read pair, so a caller switching between reading and deleting swaps both
        /// items together.
        /// </summary>
        public TranslationItem ProgressHandlerDeleteDiagnosticMemoryTitle
        {
            get { return progressHandlerDeleteDiagnosticMemoryTitle; }
        }

        public TranslationItem ProgressHandlerDeleteDiagnosticMemoryMessage
        {
            get { return progressHandlerDeleteDiagnosticMemoryMessage; }
        }
        #endregion

        #region Selection lists
        /// <summary>
        /// Start of the selection-list items. Each property supplies the display text for one
        /// choice, and the choice is identified only by the property name as it stands, so a list
        /// builder must pick the property that matches its value.
        /// </summary>
        public TranslationItem EmumCmxhControllerDIOP
        {
            get { return emumCmxhControllerDIOP; }
        }

        public TranslationItem EmumCmxhControllerDION
        {
            get { return emumCmxhControllerDION; }
        }

        public TranslationItem EmumCmxhControllerLNK
        {
            get { return emumCmxhControllerLNK; }
        }
        /// <summary>
        /// Selection-list text for the axis motor unit choice named EXCM. It sits beside the
        /// controller choices but belongs to a different list, judged by its name.
        /// </summary>
        public TranslationItem EnumAxisMotorUnitEXCM
        {
            get { return enumAxisMotorUnitEXCM; }
        }
        #endregion

        #region Control:Configuration
        /// <summary>
        /// Configuration-page texts for the planar surface gantry motor unit. This item and the
        /// Groupline item below are separate, so a page can show a configure label and a group
        /// heading that differ from each other.
        /// </summary>
        public TranslationItem ConfigureAxisMotorUnitPlanarSurfaceGantry
        {
            get { return configureAxisMotorUnitPlanarSurfaceGantry; }
        }

        public TranslationItem GrouplineAxisMotorUnitPlanarSurfaceGantry
        {
            get { return grouplineAxisMotorUnitPlanarSurfaceGantry; }
        }

        /// <summary>
        /// Text and caption of the reset-configuration prompt are separate items. A message box
        /// caller passes each one to its own argument, so swapping them would put the long text in
        /// the title bar.
        /// </summary>
        public TranslationItem DialogResetConfigurationText
        {
            get { return dialogResetConfigurationText; }
        }

        public TranslationItem DialogResetConfigurationCaption
        {
            get { return dialogResetConfigurationCaption; }
        }
        #endregion

        #region Control: DataReset Dialog
        /// <summary>
        /// First of three data-reset reasons, one for each change that can trigger a reset: planar
        /// surface gantry, control interface or intermediate circuit voltage. The caller picks the
        /// one matching the change the user made.
        /// </summary>
        public TranslationItem DialogDataResetDialogChangingPlanarSurfaceGantry
        {
            get { return dialogDataResetDialogChangingPlanarSurfaceGantry; }
        }

        public TranslationItem DialogDataResetDialogChangingControlInterface
        {
            get { return dialogDataResetDialogChangingControlInterface; }
        }

        public TranslationItem DialogDataResetDialogChangingIntermediateCircuitVoltage
        {
            get { return dialogDataResetDialogChangingIntermediateCircuitVoltage; }
        }

        /// <summary>
        /// First of four data-reset action texts: reset all pages, reset fieldbus, reset
        /// closed-loop settings and delete the position table. These name what will be reset, while
        /// the three items above name why.
        /// </summary>
        public TranslationItem DialogDataResetDialogResetAllPages
        {
            get { return dialogDataResetDialogResetAllPages; }
        }

        public TranslationItem DialogDataResetDialogResetFieldbus
        {
            get { return dialogDataResetDialogResetFieldbus; }
        }

        public TranslationItem DialogDataResetDialogResetClosedLoopSettings
        {
            get { return dialogDataResetDialogResetClosedLoopSettings; }
        }

        public TranslationItem DialogDataResetDialogDeletePositionTable
        {
            get { return dialogDataResetDialogDeletePositionTable; }
        }

        /// <summary>
        /// Window title and button texts for the data-reset dialog. The dialog needs OK, Cancel and
        /// Help, each as its own item.
        /// </summary>
        public TranslationItem DialogDataResetDialogTitle
        {
            get { return dialogDataResetDialogTitle; }
        }

        public TranslationItem DialogDataResetDialogOk
        {
            get { return dialogDataResetDialogOk; }
        }

        public TranslationItem DialogDataResetDialogCancel
        {
            get { return dialogDataResetDialogCancel; }
        }

        public TranslationItem DialogDataResetDialogHelp
        {
            get { return dialogDataResetDialogHelp; }
        }
        #endregion

        #region Dialog: AskUserDialog
        /// <summary>
        /// Header texts of the ask-user dialog: an actions label, a title and an explanatory text.
        /// The option and button items follow, and after them the ResetData items.
        /// </summary>
        public TranslationItem DialogAskUserDialogActions
        {
            get { return dialogAskUserDialogActions; }
        }

        public TranslationItem DialogAskUserDialogTitle
        {
            get { return dialogAskUserDialogTitle; }
        }

        public TranslationItem DialogAskUserDialogText
        {
            get { return dialogAskUserDialogText; }
        }

        /// <summary>
        /// Choice between resetting all pages and only the affected pages, plus deleting the
        /// position table. These mirror the data-reset dialog's actions but are separate items, so
        /// each dialog can be worded on its own.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetAllPages
        {
            get { return dialogAskUserDialogResetAllPages; }
        }

        public TranslationItem DialogAskUserDialogResetAffectedPages
        {
            get { return dialogAskUserDialogResetAffectedPages; }
        }

        public TranslationItem DialogAskUserDialogDeletePositionTable
        {
            get { return dialogAskUserDialogDeletePositionTable; }
        }

        /// <summary>
        /// Button texts for the ask-user dialog, independent of the data-reset dialog's buttons
        /// even though their labels match.
        /// </summary>
        public TranslationItem DialogAskUserDialogOk
        {
            get { return dialogAskUserDialogOk; }
        }

        public TranslationItem DialogAskUserDialogCancel
        {
            get { return dialogAskUserDialogCancel; }
        }

        public TranslationItem DialogAskUserDialogHelp
        {
            get { return dialogAskUserDialogHelp; }
        }

        /// <summary>
        /// First of the ResetData items. Each one names a single data area that a reset can touch,
        /// so the dialog can list exactly the areas concerned. There is one property per area, from
        /// application data through record sequence condition.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetDataApplicationData
        {
            get { return dialogAskUserDialogResetDataApplicationData; }
        }

        public TranslationItem DialogAskUserDialogResetDataMotorData
        {
            get { return dialogAskUserDialogResetDataMotorData; }
        }

        public TranslationItem DialogAskUserDialogResetDataClosedLoopSettings
        {
            get { return dialogAskUserDialogResetDataClosedLoopSettings; }
        }

        public TranslationItem DialogAskUserDialogResetDataMeasurements
        {
            get { return dialogAskUserDialogResetDataMeasurements; }
        }

        public TranslationItem DialogAskUserDialogResetDataFieldBus
        {
            get { return dialogAskUserDialogResetDataFieldBus; }
        }

        public TranslationItem DialogAskUserDialogResetDataDigitalIo
        {
            get { return dialogAskUserDialogResetDataDigitalIo; }
        }

        public TranslationItem DialogAskUserDialogResetDataLimits
        {
            get { return dialogAskUserDialogResetDataLimits; }
        }

        public TranslationItem DialogAskUserDialogResetDataAxis
        {
            get { return dialogAskUserDialogResetDataAxis; }
        }

        /// <summary>
        /// Homing and homing settings are two distinct items, so a list can name the homing data
        /// and its settings as separate entries.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetDataHoming
        {
            get { return dialogAskUserDialogResetDataHoming; }
        }

        public TranslationItem DialogAskUserDialogResetDataHomingSettings
        {
            get { return dialogAskUserDialogResetDataHomingSettings; }
        }

        public TranslationItem DialogAskUserDialogResetDataJogMode
        {
            get { return dialogAskUserDialogResetDataJogMode; }
        }

        public TranslationItem DialogAskUserDialogResetDataAsymmetricRampGenerator
        {
            get { return dialogAskUserDialogResetDataAsymmetricRampGenerator; }
        }

        public TranslationItem DialogAskUserDialogResetDataForceComparator
        {
            get { return dialogAskUserDialogResetDataForceComparator; }
        }

        public TranslationItem DialogAskUserDialogResetDataPositionComparator
        {
            get { return dialogAskUserDialogResetDataPositionComparator; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordSequence
        {
            get { return dialogAskUserDialogResetDataRecordSequence; }
        }

        public TranslationItem DialogAskUserDialogResetDataTimeComparator
        {
            get { return dialogAskUserDialogResetDataTimeComparator; }
        }

        public TranslationItem DialogAskUserDialogResetDataVelocityComparator
        {
            get { return dialogAskUserDialogResetDataVelocityComparator; }
        }

        /// <summary>
        /// Record-table entries cover enlarging and minimizing the table, force and velocity
        /// records, and maximum force, so each record-table change can be named precisely.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetDataRecordTableEnlarge
        {
            get { return dialogAskUserDialogResetDataRecordTableEnlarge; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableMinimize
        {
            get { return dialogAskUserDialogResetDataRecordTableMinimize; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableForceRecords
        {
            get { return dialogAskUserDialogResetDataRecordTableForceRecords; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableVelocityRecords
        {
            get { return dialogAskUserDialogResetDataRecordTableVelocityRecords; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordTableMaxForce
        {
            get { return dialogAskUserDialogResetDataRecordTableMaxForce; }
        }

        public TranslationItem DialogAskUserDialogResetDataForceValueDeactivation
        {
            get { return dialogAskUserDialogResetDataForceValueDeactivation; }
        }

        /// <summary>
        /// Trace configuration and automatic homing are separate areas in the same ResetData
        /// series. The list ends with the record sequence condition item below.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetDataTraceConfiguration
        {
            get { return dialogAskUserDialogResetDataTraceConfiguration; }
        }

        public TranslationItem DialogAskUserDialogResetDataAutomaticHoming
        {
            get { return dialogAskUserDialogResetDataAutomaticHoming; }
        }

        public TranslationItem DialogAskUserDialogResetDataRecordSequenceCondition
        {
            get { return dialogAskUserDialogResetDataRecordSequenceCondition; }
        }
        #endregion

        #region Dialog Record Defaults
        /// <summary>
        /// Record-defaults dialog: title, a reset command and the standard OK, Cancel and Help
        /// buttons. The motion labels for velocity, acceleration, deceleration and jerk follow,
        /// then maximal force and maximal distance.
        /// </summary>
        public TranslationItem DialogRecordDefaultsDialogTitle
        {
            get { return dialogRecordDefaultsDialogTitle; }
        }

        public TranslationItem DialogRecordDefaultsDialogReset
        {
            get { return dialogRecordDefaultsDialogReset; }
        }

        public TranslationItem DialogRecordDefaultsDialogOK
        {
            get { return dialogRecordDefaultsDialogOK; }
        }

        public TranslationItem DialogRecordDefaultsDialogCancel
        {
            get { return dialogRecordDefaultsDialogCancel; }
        }

        public TranslationItem DialogRecordDefaultsDialogHelp
        {
            get { return dialogRecordDefaultsDialogHelp; }
        }

        /// <summary>
        /// Field labels for the default motion values. Deceleration has its own item here, while
        /// the record-details dialog below offers no deceleration label.
        /// </summary>
        public TranslationItem DialogRecordDefaultsDialogVelocity
        {
            get { return dialogRecordDefaultsDialogVelocity; }
        }

        public TranslationItem DialogRecordDefaultsDialogAcceleration
        {
            get { return dialogRecordDefaultsDialogAcceleration; }
        }

        public TranslationItem DialogRecordDefaultsDialogDeceleration
        {
            get { return dialogRecordDefaultsDialogDeceleration; }
        }

        public TranslationItem DialogRecordDefaultsDialogJerk
        {
            get { return dialogRecordDefaultsDialogJerk; }
        }

        /// <summary>
        /// Force and distance limit labels for the record defaults. They belong only to this
        /// dialog, since the record-details items provide no matching labels.
        /// </summary>
        public TranslationItem DialogRecordDefaultsDialogMaximalForce
        {
            get { return dialogRecordDefaultsDialogMaximalForce; }
        }

        public TranslationItem DialogRecordDefaultsDialogMaximalDistance
        {
            get { return dialogRecordDefaultsDialogMaximalDistance; }
        }
        #endregion

        #region Dialog Record Details
        /// <summary>
        /// Record-details dialog: title, then labels for record number, type, X and Y targets,
        /// jerk, acceleration, velocity and comment. Command texts, buttons and tooltips follow.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogTitle
        {
            get { return dialogRecordDetailsDialogTitle; }
        }

        public TranslationItem DialogRecordDetailsDialogRecordNumber
        {
            get { return dialogRecordDetailsDialogRecordNumber; }
        }

        public TranslationItem DialogRecordDetailsDialogRecordType
        {
            get { return dialogRecordDetailsDialogRecordType; }
        }

        /// <summary>
        /// The X and Y targets are separate labels, so the dialog can show two target fields side
        /// by side.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogTargetX
        {
            get { return dialogRecordDetailsDialogTargetX; }
        }

        public TranslationItem DialogRecordDetailsDialogTargetY
        {
            get { return dialogRecordDetailsDialogTargetY; }
        }

        public TranslationItem DialogRecordDetailsDialogJerk
        {
            get { return dialogRecordDetailsDialogJerk; }
        }

        public TranslationItem DialogRecordDetailsDialogAcceleration
        {
            get { return dialogRecordDetailsDialogAcceleration; }
        }

        public TranslationItem DialogRecordDetailsDialogVelocity
        {
            get { return dialogRecordDetailsDialogVelocity; }
        }

        public TranslationItem DialogRecordDetailsDialogComment
        {
            get { return dialogRecordDetailsDialogComment; }
        }

        /// <summary>
        /// Edit Defaults and Set As Default are separate commands. The first opens the defaults,
        /// while the second, judging by its name, stores the current record's values as the
        /// defaults.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogEditDefaults
        {
            get { return dialogRecordDetailsDialogEditDefaults; }
        }

        public TranslationItem DialogRecordDetailsDialogSetAsDefault
        {
            get { return dialogRecordDetailsDialogSetAsDefault; }
        }

        /// <summary>
        /// Button captions for the details dialog: OK, Cancel, Apply and Help. The tooltip items
        /// below are separate texts for the same buttons, so a caption and its hover text can
        /// differ.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogOK
        {
            get { return dialogRecordDetailsDialogOK; }
        }

        public TranslationItem DialogRecordDetailsDialogCancel
        {
            get { return dialogRecordDetailsDialogCancel; }
        }

        public TranslationItem DialogRecordDetailsDialogApply
        {
            get { return dialogRecordDetailsDialogApply; }
        }

        public TranslationItem DialogRecordDetailsDialogHelp
        {
            get { return dialogRecordDetailsDialogHelp; }
        }

        /// <summary>
        /// Tooltips for moving to the previous or next record, for starting a movement and for
        /// setting defaults. These actions have tooltip items only and no caption items in this
        /// group.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogToolTipPrevious
        {
            get { return dialogRecordDetailsDialogToolTipPrevious; }
        }

        public TranslationItem DialogRecordDetailsDialogToolTipNext
        {
            get { return dialogRecordDetailsDialogToolTipNext; }
        }

        public TranslationItem DialogRecordDetailsDialogToolTipStartMovement
        {
            get { return dialogRecordDetailsDialogToolTipStartMovement; }
        }

        public TranslationItem DialogRecordDetailsDialogToolTipSetDefaults
        {
            get { return dialogRecordDetailsDialogToolTipSetDefaults; }
        }

        public TranslationItem DialogRecordDetailsDialogToolTipOK
        {
            get { return dialogRecordDetailsDialogToolTipOK; }
        }

        public TranslationItem DialogRecordDetailsDialogToolTipCancel
        {
            get { return dialogRecordDetailsDialogToolTipCancel; }
        }

        public TranslationItem DialogRecordDetailsDialogToolTipApply
        {
            get { return dialogRecordDetailsDialogToolTipApply; }
        }

        /// <summary>
        /// Text shown when the record details have changes to save. The blank line inside the
        /// getter does not change what it returns.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogSaveMessageText
        {
            get { return dialogRecordDetailsDialogSaveMessageText; }

        }
        #endregion

        #region Dialog Measurements
        /// <summary>
        /// Measurements dialog: title, then headings for linear and rotative axes. Each section
        /// uses the shared labels for unit, decimal places, position, velocity and acceleration.
        /// </summary>
        public TranslationItem DialogMeasurementsDialogTitle
        {
            get { return dialogMeasurementsDialogTitle; }
        }

        public TranslationItem DialogMeasurementsDialogLinearAxes
        {
            get { return dialogMeasurementsDialogLinearAxes; }
        }

        public TranslationItem DialogMeasurementsDialogRotativeAxes
        {
            get { return dialogMeasurementsDialogRotativeAxes; }
        }

        /// <summary>
        /// Column or field labels shared by both axis sections, so a single set of items serves
        /// linear and rotative axes alike.
        /// </summary>
        public TranslationItem DialogMeasurementsDialogMeasurementUnit
        {
            get { return dialogMeasurementsDialogMeasurementUnit; }
        }

        public TranslationItem DialogMeasurementsDialogDecimalPlaces
        {
            get { return dialogMeasurementsDialogDecimalPlaces; }
        }

        public TranslationItem DialogMeasurementsDialogPosition
        {
            get { return dialogMeasurementsDialogPosition; }
        }

        public TranslationItem DialogMeasurementsDialogVelocity
        {
            get { return dialogMeasurementsDialogVelocity; }
        }

        public TranslationItem DialogMeasurementsDialogAcceleration
        {
            get { return dialogMeasurementsDialogAcceleration; }
        }

        /// <summary>
        /// Reset command and buttons for the measurements dialog, kept apart from the
        /// record-defaults buttons even where the wording matches.
        /// </summary>
        public TranslationItem DialogMeasurementsDialogReset
        {
            get { return dialogMeasurementsDialogReset; }
        }

        public TranslationItem DialogMeasurementsDialogOK
        {
            get { return dialogMeasurementsDialogOK; }
        }

        public TranslationItem DialogMeasurementsDialogCancel
        {
            get { return dialogMeasurementsDialogCancel; }
        }

        public TranslationItem DialogMeasurementsDialogHelp
        {
            get { return dialogMeasurementsDialogHelp; }
        }
        #endregion

        #region Dialog Undocked
        /// <summary>
        /// Title for the undocked window, the only item in its group.
        /// </summary>
        public TranslationItem DialogUndockedDialogTitle
        {
            get { return dialogUndockedDialogTitle; }
        }
        #endregion

        #region Dialog FatalCommunicationError
        /// <summary>
        /// Fatal communication-error dialog: title, header, offline message, information, Close and
        /// Help. Template items and one item per failed service follow.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorTitle
        {
            get { return dialogFatalCommunicationErrorTitle; }
        }

        public TranslationItem DialogFatalCommunicationErrorHeader
        {
            get { return dialogFatalCommunicationErrorHeader; }
        }

        public TranslationItem DialogFatalCommunicationErrorOfflineMessage
        {
            get { return dialogFatalCommunicationErrorOfflineMessage; }
        }

        public TranslationItem DialogFatalCommunicationErrorInformation
        {
            get { return dialogFatalCommunicationErrorInformation; }
        }

        public TranslationItem DialogFatalCommunicationErrorClose
        {
            get { return dialogFatalCommunicationErrorClose; }
        }

        public TranslationItem DialogFatalCommunicationErrorHelp
        {
            get { return dialogFatalCommunicationErrorHelp; }
        }

        /// <summary>
        /// Two template items, one general and one for parameter-related failures. A caller chooses
        /// the parameter template when the failing service concerns a parameter, judging by their
        /// names.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorTemplate
        {
            get { return dialogFatalCommunicationErrorTemplate; }
        }

        public TranslationItem DialogFatalCommunicationErrorParameterTemplate
        {
            get { return dialogFatalCommunicationErrorParameterTemplate; }
        }

        /// <summary>
        /// First of the service names used in the error report, one item per communication service,
        /// from get-information through file writing. The dialog can then say which service failed.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorServiceGetInformation
        {
            get { return dialogFatalCommunicationErrorServiceGetInformation; }
        }

        public TranslationItem DialogFatalCommunicationErrorServiceWriteSingleParameter
        {
            get { return dialogFatalCommunicationErrorServiceWriteSingleParameter; }
        }

        public TranslationItem DialogFatalCommunicationErrorServiceReadSingleParameter
        {
            get { return dialogFatalCommunicationErrorServiceReadSingleParameter; }
        }

        /// <summary>
        /// Single-parameter and general parameter services have separate read and write items, so
        /// the report can tell them apart.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorServiceWriteParameter
        {
            get { return dialogFatalCommunicationErrorServiceWriteParameter; }
        }

        public TranslationItem DialogFatalCommunicationErrorServiceReadParameter
        {
            get { return dialogFatalCommunicationErrorServiceReadParameter; }
        }

        /// <summary>
        /// Start and end of a block transfer are two separate service names, so the report can show
        /// which phase of the transfer failed.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorServiceStartBlockTransfer
        {
            get { return dialogFatalCommunicationErrorServiceStartBlockTransfer; }
        }

        public TranslationItem DialogFatalCommunicationErrorServiceEndBlockTransfer
        {
            get { return dialogFatalCommunicationErrorServiceEndBlockTransfer; }
        }

        public TranslationItem DialogFatalCommunicationErrorServiceReadTraceData
        {
            get { return dialogFatalCommunicationErrorServiceReadTraceData; }
        }

        public TranslationItem DialogFatalCommunicationErrorServiceReadFile
        {
            get { return dialogFatalCommunicationErrorServiceReadFile; }
        }

        public TranslationItem DialogFatalCommunicationErrorServiceWriteFile
        {
            get { return dialogFatalCommunicationErrorServiceWriteFile; }
        }
        #endregion

        #region Dialog Reset Fault
        /// <summary>
        /// Title and text for the reset-fault prompt, read as a pair.
        /// </summary>
        public TranslationItem DialogResetFaultTitle
        {
            get { return dialogResetFaultTitle; }
        }

        public TranslationItem DialogResetFaultText
        {
            get { return dialogResetFaultText; }
        }
        #endregion

        #region DownloadAndUpload
        /// <summary>
        /// Restart-controller texts: title, question, success, and two refusals, one for when the
        /// device is not online and one for a passive connection status. The caller picks the
        /// refusal that matches the state that blocked the restart.
        /// </summary>
        public TranslationItem DialogRestartControllerTitle
        {
            get { return dialogRestartControllerTitle; }
        }

        public TranslationItem DialogRestartControllerQuestion
        {
            get { return dialogRestartControllerQuestion; }
        }

        public TranslationItem DialogRestartControllerSuccess
        {
            get { return dialogRestartControllerSuccess; }
        }

        public TranslationItem DialogRestartControllerNotOnline
        {
            get { return dialogRestartControllerNotOnline; }
        }

        public TranslationItem DialogRestartControllerNotPossibleInPassiveConnectionStatus
        {
            get { return dialogRestartControllerNotPossibleInPassiveConnectionStatus; }
        }

        /// <summary>
        /// Store-data-in-device title and error. There is no success item for storing, unlike
        /// restarting and restoring factory settings.
        /// </summary>
        public TranslationItem DialogStoreDataInDeviceTitle
        {
            get { return dialogStoreDataInDeviceTitle; }
        }

        public TranslationItem DialogStoreDataInDeviceError
        {
            get { return dialogStoreDataInDeviceError; }
        }

        /// <summary>
        /// Restore-factory-settings texts follow the restart pattern: title, question, success,
        /// error and a passive-connection refusal. Unlike restarting, this set has no not-online
        /// item.
        /// </summary>
        public TranslationItem DialogRestoreFactorySettingsTitle
        {
            get { return dialogRestoreFactorySettingsTitle; }
        }

        public TranslationItem DialogRestoreFactorySettingsQuestion
        {
            get { return dialogRestoreFactorySettingsQuestion; }
        }

        public TranslationItem DialogRestoreFactorySettingsSuccess
        {
            get { return dialogRestoreFactorySettingsSuccess; }
        }

        public TranslationItem DialogRestoreFactorySettingsError
        {
            get { return dialogRestoreFactorySettingsError; }
        }

        public TranslationItem DialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus
        {
            get { return dialogRestoreFactorySettingsNotPossibleInPassiveConnectionStatus; }
        }
        #endregion

        #region TORNETOR Control
        /// <summary>
        /// Title and message shown when the base load has changed.
        /// </summary>
        public TranslationItem DialogBaseLoadChangedTitle
        {
            get { return dialogBaseLoadChangedTitle; }
        }

        public TranslationItem DialogBaseLoadChangedMessage
        {
            get { return dialogBaseLoadChangedMessage; }
        }

        /// <summary>
        /// Each EnableTornetorControl item names one operation, so the wording can match the action the
        /// user asked for.
        /// </summary>
        public TranslationItem DialogEnableTornetorControlRestartController
        {
            get { return dialogEnableTornetorControlRestartController; }
        }

        public TranslationItem DialogEnableTornetorControlFirmwareUpdate
        {
            get { return dialogEnableTornetorControlFirmwareUpdate; }
        }

        public TranslationItem DialogEnableTornetorControlRestoreFactorySettings
        {
            get { return dialogEnableTornetorControlRestoreFactorySettings; }
        }

        public TranslationItem DialogEnableTornetorControlAcknowledgeError
        {
            get { return dialogEnableTornetorControlAcknowledgeError; }
        }

        /// <summary>
        /// Enable/disable-operation dialog: a title, one item each for download, store, restart
        /// controller, firmware update and restore factory settings, and a failure text. Download
        /// and store appear here but not among the EnableTornetorControl items above, while
        /// acknowledge-error appears only there.
        /// </summary>
        public TranslationItem DialogDisableEnableOperationTitle
        {
            get { return dialogDisableEnableOperationTitle; }
        }
        public TranslationItem DialogDisableEnableOperationDownload
        {
            get { return dialogDisableEnableOperationDownload; }
        }
        public TranslationItem DialogDisableEnableOperationStore
        {
            get { return dialogDisableEnableOperationStore; }
        }
        public TranslationItem DialogDisableEnableOperationRestartController
        {
            get { return dialogDisableEnableOperationRestartController; }
        }
        public TranslationItem DialogDisableEnableOperationFirmwareUpdate
        {
            get { return dialogDisableEnableOperationFirmwareUpdate; }
        }
        public TranslationItem DialogDisableEnableOperationRestoreFactorySettings
        {
            get { return dialogDisableEnableOperationRestoreFactorySettings; }
        }
        /// <summary>
        /// Failure text for the enable/disable operation. It is shared by every operation listed
        /// above rather than held as one per operation.
        /// </summary>
        public TranslationItem DialogDisableEnableOperationFailed
        {
            get { return dialogDisableEnableOperationFailed; }
        }
        #endregion

        #region DeviceDataSync

        /// <summary>
        /// Device-data-sync texts for three not-initialized cases: the device, the plug-in, or
        /// both. Each case has a sync message and a description, but only the device and plug-in
        /// cases have a separate message, and the combined case has none.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogDeviceNotInitializedSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogPlugInNotInitializedSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedSyncMessage; }
        }

        /// <summary>
        /// Descriptions for the three not-initialized cases, kept apart from the sync messages
        /// above so a dialog can show a short message and a longer explanation.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDeviceNotInitializedDescription
        {
            get { return dialogDeviceDataSyncDialogDeviceNotInitializedDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogPlugInNotInitializedDescription
        {
            get { return dialogDeviceDataSyncDialogPlugInNotInitializedDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription
        {
            get { return dialogDeviceDataSyncDialogDeviceAndPlugInNotInitializedDescription; }
        }

        /// <summary>
        /// Plain messages exist for the device and for the plug-in alone; a caller handling the
        /// combined case has no matching item here.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDeviceNotInitializedMessage
        {
            get { return dialogDeviceDataSyncDialogDeviceNotInitializedMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogPlugInNotInitializedMessage
        {
            get { return dialogDeviceDataSyncDialogPlugInNotInitializedMessage; }
        }

        /// <summary>
        /// Sync messages for the kinds of difference found: general differences, an EXCM
        /// configuration that allows upload or download only, general differences under write
        /// protection, and an unsupported feature.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogGeneralDifferencesSyncMessage
        {
            get { return dialogDeviceDataSyncDialogGeneralDifferencesSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly
        {
            get { return dialogDeviceDataSyncDialogExcmConfigurationSyncMessageUploadDownloadOnly; }
        }

        public TranslationItem DialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage
        {
            get { return dialogDeviceDataSyncDialogGeneralDiffWriteProtectSyncMessage; }
        }

        public TranslationItem DialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage
        {
            get { return dialogDeviceDataSyncDialogFeatureNotSupportedSyncMessage; }
        }

        /// <summary>
        /// First of the per-item difference descriptions: device names, EXCM configuration, feed
        /// constants, control interface, intermediate circuit voltage and point of origin. Each
        /// describes one value that can differ between device and plug-in.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogDeviceNamesDifferDescription
        {
            get { return dialogDeviceDataSyncDialogDeviceNamesDifferDescription; }
        }

        public TranslationItem DialogDeviceDataSyncDialogExcmConfigurationDescription
        { 
            get { return dialogDeviceDataSyncDialogExcmConfigurationDescription; }
        }

        /// <summary>
        /// Feed constant descriptions come as separate M1 and M2 items, so a difference in each can
        /// be reported on its own.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogFeedConstantM1Description
        {
            get { return dialogDeviceDataSyncDialogFeedConstantM1Description; }
        }

        public TranslationItem DialogDeviceDataSyncDialogFeedConstantM2Description
        {
            get { return dialogDeviceDataSyncDialogFeedConstantM2Description; }
        }

        public TranslationItem DialogDeviceDataSyncDialogControlInterfaceDescription
        {
            get { return dialogDeviceDataSyncDialogControlInterfaceDescription; }
        }

        /// <summary>
        /// Describes a difference in intermediate circuit voltage. The same change also has a
        /// data-reset reason item in the data-reset dialog group.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription
        {
            get { return dialogDeviceDataSyncDialogIntermediateCiruitVoltageDescription; }
        }

        /// <summary>
        /// Point-of-origin difference description, the last device-data-sync item.
        /// </summary>
        public TranslationItem DialogDeviceDataSyncDialogPointOfOriginDescription
        {
            get { return dialogDeviceDataSyncDialogPointOfOriginDescription; }
        }
        #endregion
    }
}
