/*
 * Exposes a set of TranslationItem objects as read-only properties of CMMOSTTranslationTable, a
 * partial class deriving from DrivesTranslationTable. Regions group them into online diagnosis,
 * terminal and permanent trace pages, menu commands, progress handler texts and several dialogs.
 * Each property is a plain getter that returns the field whose name is the property name with a
 * lower-case first letter, so a caller receives whatever that field holds at the moment of the
 * call. No getter assigns a field, reads other state or calls another getter, so they can be read
 * in any order and any number of times without side effects.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region OnlinePageDiagnosis

        /// <summary>
        /// The getters in this region share the OnlinePageDiagnosis prefix. The first three cover
        /// Copy: the item itself, its title and its empty message. Having no setter means consumers
        /// can read the item but can't swap it out, so any change to the text has to go through the
        /// field this getter returns.
        /// </summary>
        public TranslationItem OnlinePageDiagnosisCopy { get { return onlinePageDiagnosisCopy; } }

        public TranslationItem OnlinePageDiagnosisCopyTitle { get { return onlinePageDiagnosisCopyTitle; } }

        public TranslationItem OnlinePageDiagnosisCopyEmptyMessage { get { return onlinePageDiagnosisCopyEmptyMessage; } }

        /// <summary>
        /// The Export group repeats the Copy pattern of item, title and empty message, and adds one
        /// more item, Filter. Each reads its own field, so changing the Export items has no effect
        /// on the Copy items, even where the two names match apart from their prefix.
        /// </summary>
        public TranslationItem OnlinePageDiagnosisExport { get { return onlinePageDiagnosisExport; } }

        public TranslationItem OnlinePageDiagnosisExportTitle { get { return onlinePageDiagnosisExportTitle; } }

        public TranslationItem OnlinePageDiagnosisExportFilter { get { return onlinePageDiagnosisExportFilter; } }

        public TranslationItem OnlinePageDiagnosisExportEmptyMessage { get { return onlinePageDiagnosisExportEmptyMessage; } }


        /// <summary>
        /// A blank line sets FaultNumber through Counter apart from the Copy and Export items as a
        /// second block of six. To add a new entry, add a property and a field whose names match by
        /// the lower-case rule, because the getter names its field directly and nothing looks it up
        /// by a string key.
        /// </summary>
        public TranslationItem OnlinePageDiagnosisFaultNumber { get { return onlinePageDiagnosisFaultNumber; } }

        public TranslationItem OnlinePageDiagnosisType { get { return onlinePageDiagnosisType; } }

        public TranslationItem OnlinePageDiagnosisMessage { get { return onlinePageDiagnosisMessage; } }

        public TranslationItem OnlinePageDiagnosisTimestamp { get { return onlinePageDiagnosisTimestamp; } }

        public TranslationItem OnlinePageDiagnosisAdditionalInfo { get { return onlinePageDiagnosisAdditionalInfo; } }

        public TranslationItem OnlinePageDiagnosisCounter { get { return onlinePageDiagnosisCounter; } }
        #endregion OnlinePageDiagnosis

        #region OnlinePageTerminal

        /// <summary>
        /// The OnlinePageTerminal region has nine getters. The bare OnlinePageTerminal item is
        /// followed by items for a group box, two buttons (Read and Write), four labels (Object,
        /// Index, SubIndex and Answer) and an activation warning. The Button and Label infixes are
        /// part of the property names, so callers must use them exactly as written.
        /// </summary>
        public TranslationItem OnlinePageTerminal { get { return onlinePageTerminal; } }

        public TranslationItem OnlinePageTerminalGroupBoxTerminal { get { return onlinePageTerminalGroupBoxTerminal; } }

        public TranslationItem OnlinePageTerminalButtonRead { get { return onlinePageTerminalButtonRead; } }

        public TranslationItem OnlinePageTerminalButtonWrite { get { return onlinePageTerminalButtonWrite; } }

        public TranslationItem OnlinePageTerminalLabelObject { get { return onlinePageTerminalLabelObject; } }

        public TranslationItem OnlinePageTerminalLabelIndex { get { return onlinePageTerminalLabelIndex; } }

        public TranslationItem OnlinePageTerminalLabelSubIndex { get { return onlinePageTerminalLabelSubIndex; } }

        public TranslationItem OnlinePageTerminalLabelAnswer { get { return onlinePageTerminalLabelAnswer; } }

        /// <summary>
        /// ActivationWarning is the only terminal item without a GroupBox, Button or Label infix.
        /// It comes last in the region and, like the rest, is returned straight from its field.
        /// </summary>
        public TranslationItem OnlinePageTerminalActivationWarning { get { return onlinePageTerminalActivationWarning; } }
     
        #endregion OnlinePageTerminal
     

        #region OnlinePagePermanentTrace

        /// <summary>
        /// The permanent trace region holds just two items: the page item and
        /// ControllerTemperature. It follows the same getter-to-field pattern as the regions above
        /// it.
        /// </summary>
        public TranslationItem OnlinePagePermanentTrace { get { return onlinePagePermanentTrace; } }

        public TranslationItem OnlinePagePermanentTraceControllerTemperature { get { return onlinePagePermanentTraceControllerTemperature; } }

        #endregion OnlinePagePermanentTrace

        #region MenuCommands

        /// <summary>
        /// The MenuCommands region has fifteen getters, from Online down to the three
        /// Generation...ParameterFiles items. Each reads a separate field, so a menu item and a
        /// dialog item with a similar name, such as RestartController, can't affect each other
        /// through this code.
        /// </summary>
        public TranslationItem MenuCommandOnline { get { return menuCommandOnline; } }

        public TranslationItem MenuCommandLogin { get { return menuCommandLogin; } }

        public TranslationItem MenuCommandLogout { get { return menuCommandLogout; } }

        public TranslationItem MenuCommandMeasurements { get { return menuCommandMeasurements; } }

        public TranslationItem MenuCommandNetworkSettings { get { return menuCommandNetworkSettings; } }

        public TranslationItem MenuCommandRestartController { get { return menuCommandRestartController; } }

        public TranslationItem MenuCommandRestoreFactorySettings { get { return menuCommandRestoreFactorySettings; } }

        /// <summary>
        /// ImportExport sits directly before ImportDeviceData and ExportDeviceData, with the three
        /// sharing the Import and Export words in their names. They are still three independent
        /// fields, so changing one doesn't change the others.
        /// </summary>
        public TranslationItem MenuCommandImportExport { get { return menuCommandImportExport; } }

        public TranslationItem MenuCommandImportDeviceData { get { return menuCommandImportDeviceData; } }

        public TranslationItem MenuCommandExportDeviceData { get { return menuCommandExportDeviceData; } }

        public TranslationItem MenuCommandBackupRecovery { get { return menuCommandBackupRecovery; } }

        public TranslationItem MenuCommandFirmwareDownload { get { return menuCommandFirmwareDownload; } }

        /// <summary>
        /// Epco, Elgr and Ermo are kept as they appear in the property names. The three getters
        /// differ only in that infix, so a typo in any of them, in either the property or the
        /// field, would break the build because the getter names the field directly.
        /// </summary>
        public TranslationItem MenuCommandGenerationEpcoParameterFiles { get { return menuCommandGenerationEpcoParameterFiles; } }

        public TranslationItem MenuCommandGenerationElgrParameterFiles { get { return menuCommandGenerationElgrParameterFiles; } }

        public TranslationItem MenuCommandGenerationErmoParameterFiles { get { return menuCommandGenerationErmoParameterFiles; } }

        #endregion MenuCommands

        #region ProgressHandler

        /// <summary>
        /// The four ProgressHandler items pair up as a Title and a Message for reading the
        /// diagnostic memory and the same pair for deleting it. The read pair and the delete pair
        /// read different fields.
        /// </summary>
        public TranslationItem ProgressHandlerReadDiagnosticMemoryTitle { get { return progressHandlerReadDiagnosticMemoryTitle; } }

        public TranslationItem ProgressHandlerReadDiagnosticMemoryMessage { get { return progressHandlerReadDiagnosticMemoryMessage; } }
   
        public TranslationItem ProgressHandlerDeleteDiagnosticMemoryTitle { get { return progressHandlerDeleteDiagnosticMemoryTitle; } }

        public TranslationItem ProgressHandlerDeleteDiagnosticMemoryMessage { get { return progressHandlerDeleteDiagnosticMemoryMessage; } }

        #endregion ProgressHandler

        #region Dialog

        #region Dialog AskUserDialog

        /// <summary>
        /// The AskUserDialog items start with Actions, Title and Text. After a blank line come
        /// three items named ResetAllPages, ResetAffectedPages and DeletePositionTable.
        /// </summary>
        public TranslationItem DialogAskUserDialogActions { get { return dialogAskUserDialogActions; } }

        public TranslationItem DialogAskUserDialogTitle { get { return dialogAskUserDialogTitle; } }

        public TranslationItem DialogAskUserDialogText { get { return dialogAskUserDialogText; } }


        public TranslationItem DialogAskUserDialogResetAllPages { get { return dialogAskUserDialogResetAllPages; } }

        public TranslationItem DialogAskUserDialogResetAffectedPages { get { return dialogAskUserDialogResetAffectedPages; } }
        
        public TranslationItem DialogAskUserDialogDeletePositionTable { get { return dialogAskUserDialogDeletePositionTable; } }


        /// <summary>
        /// Ok, Cancel and Help here are spelled with a lower-case k in Ok. The RecordDetailsDialog
        /// and MeasurementsDialog regions spell it OK, so callers have to match the exact casing of
        /// the dialog they read from.
        /// </summary>
        public TranslationItem DialogAskUserDialogOk { get { return dialogAskUserDialogOk; } }

        public TranslationItem DialogAskUserDialogCancel { get { return dialogAskUserDialogCancel; } }

        public TranslationItem DialogAskUserDialogHelp { get { return dialogAskUserDialogHelp; } }

        /// <summary>
        /// This run of ResetData getters holds 32 items, from ApplicationData to ErrorManagement,
        /// all under the DialogAskUserDialogResetData prefix. Their order here is only declaration
        /// order: nothing in this code iterates them or depends on their position.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetDataApplicationData { get { return dialogAskUserDialogResetDataApplicationData; } }

        public TranslationItem DialogAskUserDialogResetDataMotorData { get { return dialogAskUserDialogResetDataMotorData; } }

        public TranslationItem DialogAskUserDialogResetDataClosedLoopSettings { get { return dialogAskUserDialogResetDataClosedLoopSettings; } }

        public TranslationItem DialogAskUserDialogResetDataMeasurements { get { return dialogAskUserDialogResetDataMeasurements; } }

        public TranslationItem DialogAskUserDialogResetDataFieldBus { get { return dialogAskUserDialogResetDataFieldBus; } }

        public TranslationItem DialogAskUserDialogResetDataDigitalIo { get { return dialogAskUserDialogResetDataDigitalIo; } }

        public TranslationItem DialogAskUserDialogResetDataLimits { get { return dialogAskUserDialogResetDataLimits; } }

        public TranslationItem DialogAskUserDialogResetDataAxis { get { return dialogAskUserDialogResetDataAxis; } }

        public TranslationItem DialogAskUserDialogResetDataHoming { get { return dialogAskUserDialogResetDataHoming; } }

        /// <summary>
        /// HomingDirection and HomingSettings extend the plain Homing item in name only. Each reads
        /// its own field, and AutomaticHoming further down is a fourth, separate item.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetDataHomingDirection { get { return dialogAskUserDialogResetDataHomingDirection; } }

        public TranslationItem DialogAskUserDialogResetDataHomingSettings { get { return dialogAskUserDialogResetDataHomingSettings; } }

        public TranslationItem DialogAskUserDialogResetDataJogMode { get { return dialogAskUserDialogResetDataJogMode; } }

        public TranslationItem DialogAskUserDialogResetDataAsymmetricRampGenerator { get { return dialogAskUserDialogResetDataAsymmetricRampGenerator; } }

        public TranslationItem DialogAskUserDialogResetDataInverseRotationPolarity { get { return dialogAskUserDialogResetDataInverseRotationPolarity; } }

        public TranslationItem DialogAskUserDialogResetDataForceComparator { get { return dialogAskUserDialogResetDataForceComparator; } }

        public TranslationItem DialogAskUserDialogResetDataPositionComparator { get { return dialogAskUserDialogResetDataPositionComparator; } }

        public TranslationItem DialogAskUserDialogResetDataRecordSequence { get { return dialogAskUserDialogResetDataRecordSequence; } }

        public TranslationItem DialogAskUserDialogResetDataTimeComparator { get { return dialogAskUserDialogResetDataTimeComparator; } }

        public TranslationItem DialogAskUserDialogResetDataVelocityComparator { get { return dialogAskUserDialogResetDataVelocityComparator; } }

        /// <summary>
        /// The RecordTable items include EnlargeCmmo and MinimizeCmmo, with the Cmmo suffix kept as
        /// it stands. They are followed by Count, ForceRecords, VelocityRecords and MaxForce.
        /// RecordTableDefaults is declared later, after RecordSequenceCondition, rather than with
        /// this group.
        /// </summary>
        public TranslationItem DialogAskUserDialogResetDataRecordTableEnlargeCmmo { get { return dialogAskUserDialogResetDataRecordTableEnlargeCmmo; } }

        public TranslationItem DialogAskUserDialogResetDataRecordTableMinimizeCmmo { get { return dialogAskUserDialogResetDataRecordTableMinimizeCmmo; } }

        public TranslationItem DialogAskUserDialogResetDataRecordTableCount { get { return dialogAskUserDialogResetDataRecordTableCount; } }

        public TranslationItem DialogAskUserDialogResetDataRecordTableForceRecords { get { return dialogAskUserDialogResetDataRecordTableForceRecords; } }

        public TranslationItem DialogAskUserDialogResetDataRecordTableVelocityRecords { get { return dialogAskUserDialogResetDataRecordTableVelocityRecords; } }

        public TranslationItem DialogAskUserDialogResetDataRecordTableMaxForce { get { return dialogAskUserDialogResetDataRecordTableMaxForce; } }

        public TranslationItem DialogAskUserDialogResetDataForceValueDeactivation { get { return dialogAskUserDialogResetDataForceValueDeactivation; } }

        public TranslationItem DialogAskUserDialogResetDataTraceConfiguration { get { return dialogAskUserDialogResetDataTraceConfiguration; } }

        public TranslationItem DialogAskUserDialogResetDataAutomaticHoming { get { return dialogAskUserDialogResetDataAutomaticHoming; } }

        public TranslationItem DialogAskUserDialogResetDataRecordSequenceCondition { get { return dialogAskUserDialogResetDataRecordSequenceCondition; } }

        public TranslationItem DialogAskUserDialogResetDataRecordTableDefaults { get { return dialogAskUserDialogResetDataRecordTableDefaults; } }

        public TranslationItem DialogAskUserDialogResetDataDirectMode { get { return dialogAskUserDialogResetDataDirectMode; } }

        public TranslationItem DialogAskUserDialogResetDataErrorManagement { get { return dialogAskUserDialogResetDataErrorManagement; } }
        
        #endregion Dialog AskUserDialog

        #region Dialog RecordDetailsDialog

        /// <summary>
        /// The RecordDetailsDialog region opens with Title and RecordNumber, then follows the
        /// groups marked by the existing comments. Every getter in it carries the
        /// DialogRecordDetailsDialog prefix, which keeps its names apart from the AskUserDialog and
        /// MeasurementsDialog items.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogTitle { get { return dialogRecordDetailsDialogTitle; } }

        public TranslationItem DialogRecordDetailsDialogRecordNumber { get { return dialogRecordDetailsDialogRecordNumber; } }

        //Group Common
        public TranslationItem DialogRecordDetailsDialogCommon { get { return dialogRecordDetailsDialogCommon; } }

        public TranslationItem DialogRecordDetailsDialogCommonSetType { get { return dialogRecordDetailsDialogCommonSetType; } }

        public TranslationItem DialogRecordDetailsDialogCommonTarget { get { return dialogRecordDetailsDialogCommonTarget; } }

        public TranslationItem DialogRecordDetailsDialogCommonComment { get { return dialogRecordDetailsDialogCommonComment; } }


        //Group BasicData
        public TranslationItem DialogRecordDetailsDialogBasicData { get { return dialogRecordDetailsDialogBasicData; } }

        /// <summary>
        /// The BasicData getters run from Limits to JerkfreeTime. Acceleration, Deceleration and
        /// AccelerationDeceleration, together with their three Smoothing counterparts, are six
        /// distinct items, not combinations of one another.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogBasicDataLimits { get { return dialogRecordDetailsDialogBasicDataLimits; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataStartCondition { get { return dialogRecordDetailsDialogBasicDataStartCondition; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataVelocity { get { return dialogRecordDetailsDialogBasicDataVelocity; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataAcceleration { get { return dialogRecordDetailsDialogBasicDataAcceleration; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataDeceleration { get { return dialogRecordDetailsDialogBasicDataDeceleration; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataAccelerationDeceleration { get { return dialogRecordDetailsDialogBasicDataAccelerationDeceleration; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataSmoothingAcceleration { get { return dialogRecordDetailsDialogBasicDataSmoothingAcceleration; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataSmoothingDeceleration { get { return dialogRecordDetailsDialogBasicDataSmoothingDeceleration; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataSmoothingAccelerationDeceleration { get { return dialogRecordDetailsDialogBasicDataSmoothingAccelerationDeceleration; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataMaximumForce { get { return dialogRecordDetailsDialogBasicDataMaximumForce; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataMaximumDistance { get { return dialogRecordDetailsDialogBasicDataMaximumDistance; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataMaximumOffset { get { return dialogRecordDetailsDialogBasicDataMaximumOffset; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataExtraLoad { get { return dialogRecordDetailsDialogBasicDataExtraLoad; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataTorqueFeedForward { get { return dialogRecordDetailsDialogBasicDataTorqueFeedForward; } }

        public TranslationItem DialogRecordDetailsDialogBasicDataJerkfreeTime { get { return dialogRecordDetailsDialogBasicDataJerkfreeTime; } }

        /// <summary>
        /// SetMessages is a group item followed by Comparators, Minimum, Maximum and WindowTime.
        /// After those come four items named Position, Velocity, Time and Force. These are separate
        /// from the ResetData comparator items in the AskUserDialog region.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogSetMessages { get { return dialogRecordDetailsDialogSetMessages; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesComparators { get { return dialogRecordDetailsDialogSetMessagesComparators; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesMinimum { get { return dialogRecordDetailsDialogSetMessagesMinimum; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesMaximum { get { return dialogRecordDetailsDialogSetMessagesMaximum; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesWindowTime { get { return dialogRecordDetailsDialogSetMessagesWindowTime; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesPosition { get { return dialogRecordDetailsDialogSetMessagesPosition; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesVelocity { get { return dialogRecordDetailsDialogSetMessagesVelocity; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesTime { get { return dialogRecordDetailsDialogSetMessagesTime; } }

        public TranslationItem DialogRecordDetailsDialogSetMessagesForce { get { return dialogRecordDetailsDialogSetMessagesForce; } }

        /// <summary>
        /// SetSequence and its five items, from Condition to FollowingSet, close the record data
        /// part of this dialog. MCVisible is kept exactly as written, with its capital C.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogSetSequence { get { return dialogRecordDetailsDialogSetSequence; } }

        public TranslationItem DialogRecordDetailsDialogSetSequenceCondition { get { return dialogRecordDetailsDialogSetSequenceCondition; } }

        public TranslationItem DialogRecordDetailsDialogSetSequenceStartDelay { get { return dialogRecordDetailsDialogSetSequenceStartDelay; } }

        public TranslationItem DialogRecordDetailsDialogSetSequenceMCVisible { get { return dialogRecordDetailsDialogSetSequenceMCVisible; } }

        public TranslationItem DialogRecordDetailsDialogSetSequenceEndVelocity { get { return dialogRecordDetailsDialogSetSequenceEndVelocity; } }

        public TranslationItem DialogRecordDetailsDialogSetSequenceFollowingSet { get { return dialogRecordDetailsDialogSetSequenceFollowingSet; } }

        //Group EditDefaults
        public TranslationItem DialogRecordDetailsDialogEditDefaults { get { return dialogRecordDetailsDialogEditDefaults; } }

        /// <summary>
        /// SetAsDefault and DefaultValues sit under the EditDefaults group. They have matching
        /// ToolTip items further down, ToolTipSetDefaults and ToolTipDefaultValues, which read
        /// different fields from these.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogSetAsDefault { get { return dialogRecordDetailsDialogSetAsDefault; } }

        public TranslationItem DialogRecordDetailsDialogDefaultValues { get { return dialogRecordDetailsDialogDefaultValues; } }


        /// <summary>
        /// This dialog's OK, Cancel, Apply and Help items have ToolTip partners for OK, Cancel and
        /// Apply but not for Help. A tooltip for Help would need its own property and field.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogOK { get { return dialogRecordDetailsDialogOK; } }

        public TranslationItem DialogRecordDetailsDialogCancel { get { return dialogRecordDetailsDialogCancel; } }

        public TranslationItem DialogRecordDetailsDialogApply { get { return dialogRecordDetailsDialogApply; } }

        public TranslationItem DialogRecordDetailsDialogHelp { get { return dialogRecordDetailsDialogHelp; } }

        //ToolTips
        public TranslationItem DialogRecordDetailsDialogToolTipPrevious { get { return dialogRecordDetailsDialogToolTipPrevious; } }

        /// <summary>
        /// The ToolTip getters cover Previous, Next, StartMovement, SetDefaults, DefaultValues, OK,
        /// Cancel and Apply, which is eight items. Each is independent of the button item with the
        /// matching name above.
        /// </summary>
        public TranslationItem DialogRecordDetailsDialogToolTipNext { get { return dialogRecordDetailsDialogToolTipNext; } }

        public TranslationItem DialogRecordDetailsDialogToolTipStartMovement { get { return dialogRecordDetailsDialogToolTipStartMovement; } }

        public TranslationItem DialogRecordDetailsDialogToolTipSetDefaults { get { return dialogRecordDetailsDialogToolTipSetDefaults; } }

        public TranslationItem DialogRecordDetailsDialogToolTipDefaultValues { get { return dialogRecordDetailsDialogToolTipDefaultValues; } }

        public TranslationItem DialogRecordDetailsDialogToolTipOK { get { return dialogRecordDetailsDialogToolTipOK; } }

        public TranslationItem DialogRecordDetailsDialogToolTipCancel { get { return dialogRecordDetailsDialogToolTipCancel; } }

        public TranslationItem DialogRecordDetailsDialogToolTipApply { get { return dialogRecordDetailsDialogToolTipApply; } }

        //message box
        public TranslationItem DialogRecordDetailsDialogSaveMessageText { get { return dialogRecordDetailsDialogSaveMessageText; } }

        #endregion Dialog RecordDetailsDialog

        #region Dialog MeasurementsDialog

        /// <summary>
        /// The MeasurementsDialog region has eleven getters. They are Title; LinearAxes and
        /// RotativeAxes; MeasurementUnit and DecimalPlaces; Position, Velocity and Acceleration;
        /// Reset; and OK, Cancel and Help.
        /// </summary>
        public TranslationItem DialogMeasurementsDialogTitle { get { return dialogMeasurementsDialogTitle; } }

        public TranslationItem DialogMeasurementsDialogLinearAxes { get { return dialogMeasurementsDialogLinearAxes; } }

        public TranslationItem DialogMeasurementsDialogRotativeAxes { get { return dialogMeasurementsDialogRotativeAxes; } }

        public TranslationItem DialogMeasurementsDialogMeasurementUnit { get { return dialogMeasurementsDialogMeasurementUnit; } }

        public TranslationItem DialogMeasurementsDialogDecimalPlaces { get { return dialogMeasurementsDialogDecimalPlaces; } }

        public TranslationItem DialogMeasurementsDialogPosition { get { return dialogMeasurementsDialogPosition; } }

        public TranslationItem DialogMeasurementsDialogVelocity { get { return dialogMeasurementsDialogVelocity; } }

        public TranslationItem DialogMeasurementsDialogAcceleration { get { return dialogMeasurementsDialogAcceleration; } }


        /// <summary>
        /// Reset stands alone between the measurement quantities and the OK, Cancel and Help items.
        /// It is separate from every ResetData item in the AskUserDialog region.
        /// </summary>
        public TranslationItem DialogMeasurementsDialogReset { get { return dialogMeasurementsDialogReset; } }


        public TranslationItem DialogMeasurementsDialogOK { get { return dialogMeasurementsDialogOK; } }

        public TranslationItem DialogMeasurementsDialogCancel { get { return dialogMeasurementsDialogCancel; } }

        public TranslationItem DialogMeasurementsDialogHelp { get { return dialogMeasurementsDialogHelp; } }    
        #endregion Dialog MeasurementsDialog

        #region UndockedDialog

        /// <summary>
        /// The undocked dialog region holds a single Title item, which reads a field different from
        /// the other dialogs' Title items.
        /// </summary>
        public TranslationItem DialogUndockedDialogTitle { get { return dialogUndockedDialogTitle; } }

        #endregion UndockedDialog

        #region Dialog FatalCommunicationError

        /// <summary>
        /// The FatalCommunicationError region has Title, Header, OfflineMessage, Information, Close
        /// and Help. After those come Template, ParameterTemplate and ten Service items, seventeen
        /// getters in all.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorTitle { get { return dialogFatalCommunicationErrorTitle; } }

        public TranslationItem DialogFatalCommunicationErrorHeader { get { return dialogFatalCommunicationErrorHeader; } }


        public TranslationItem DialogFatalCommunicationErrorOfflineMessage { get { return dialogFatalCommunicationErrorOfflineMessage; } }


        public TranslationItem DialogFatalCommunicationErrorInformation { get { return dialogFatalCommunicationErrorInformation; } }


        public TranslationItem DialogFatalCommunicationErrorClose { get { return dialogFatalCommunicationErrorClose; } }

        public TranslationItem DialogFatalCommunicationErrorHelp { get { return dialogFatalCommunicationErrorHelp; } }


        /// <summary>
        /// Template and ParameterTemplate are two separate items. Nothing in this code combines
        /// them with the Service items below, so any joining happens wherever the items are read.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorTemplate { get { return dialogFatalCommunicationErrorTemplate; } }


        public TranslationItem DialogFatalCommunicationErrorParameterTemplate { get { return dialogFatalCommunicationErrorParameterTemplate; } }


        /// <summary>
        /// The ten Service items are GetInformation, Write and Read for single parameters and for
        /// parameters, Start and End of a block transfer, ReadTraceData, ReadFile and WriteFile.
        /// Read and Write pairs that share a subject read different fields.
        /// </summary>
        public TranslationItem DialogFatalCommunicationErrorServiceGetInformation { get { return dialogFatalCommunicationErrorServiceGetInformation; } }


        public TranslationItem DialogFatalCommunicationErrorServiceWriteSingleParameter { get { return dialogFatalCommunicationErrorServiceWriteSingleParameter; } }


        public TranslationItem DialogFatalCommunicationErrorServiceReadSingleParameter { get { return dialogFatalCommunicationErrorServiceReadSingleParameter; } }


        public TranslationItem DialogFatalCommunicationErrorServiceWriteParameter { get { return dialogFatalCommunicationErrorServiceWriteParameter; } }


        public TranslationItem DialogFatalCommunicationErrorServiceReadParameter { get { return dialogFatalCommunicationErrorServiceReadParameter; } }


        public TranslationItem DialogFatalCommunicationErrorServiceStartBlockTransfer { get { return dialogFatalCommunicationErrorServiceStartBlockTransfer; } }


        public TranslationItem DialogFatalCommunicationErrorServiceEndBlockTransfer { get { return dialogFatalCommunicationErrorServiceEndBlockTransfer; } }


        public TranslationItem DialogFatalCommunicationErrorServiceReadTraceData { get { return dialogFatalCommunicationErrorServiceReadTraceData; } }


        public TranslationItem DialogFatalCommunicationErrorServiceReadFile { get { return dialogFatalCommunicationErrorServiceReadFile; } }


        public TranslationItem DialogFatalCommunicationErrorServiceWriteFile { get { return dialogFatalCommunicationErrorServiceWriteFile; } }

        #endregion Dialog FatalCommunicationError

        #region Dialog RestartController

        /// <summary>
        /// The RestartController dialog has three items: Title, Question and Success.
        /// MenuCommandRestartController in the MenuCommands region reads a different field, so
        /// these dialog texts and that menu item have to be changed separately.
        /// </summary>
        public TranslationItem DialogRestartControllerTitle { get { return dialogRestartControllerTitle; } }

        public TranslationItem DialogRestartControllerQuestion { get { return dialogRestartControllerQuestion; } }

        public TranslationItem DialogRestartControllerSuccess { get { return dialogRestartControllerSuccess; } }

        #endregion Dialog RestartController

        #endregion Dialog
    }
}
