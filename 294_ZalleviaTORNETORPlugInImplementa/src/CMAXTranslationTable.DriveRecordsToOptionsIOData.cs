/*
 * Exposes read-only TranslationItem properties for the plug-in's interface texts, grouped by
 * regions: drive record captions and their choice values, position list entry dialog controls,
 * position list popup menu commands, trace dialog texts, common dialog buttons, and the options
 * dialog's diagnosis and IO data pages. Every getter returns its backing field directly, with no
 * lazy creation, lookup or check, so a caller sees whatever item the field holds at the moment of
 * reading, null included. No property has a setter, so code outside the class can read an item but
 * cannot swap it through these members. The class derives from DrivesTranslationTable.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
	/// <summary>
	/// This class holds all translatable texts of the plug-in.
	/// </summary>
	public partial class CMAXTranslationTable : DrivesTranslationTable
	{
		#region Public properties

		#region ToolStripComboPanel texts

		/// <summary>
		/// Each getter returns the field reference itself, so two reads give the same object unless
		/// the field is reassigned between them. Comparing items by reference is therefore only
		/// reliable while the field stays unchanged.
		/// </summary>
		public TranslationItem DriveRecordsAccelerationSync
		{
			get {
				return driveRecordsAccelerationSync;
			}
		}

		public TranslationItem DriveRecordsAuxiliaryMassCaption
		{
			get
			{
				return driveRecordsAuxiliaryMassCaption;
			}
		}

		public TranslationItem DriveRecordsAuxiliaryMomentCaption
		{
			get
			{
				return driveRecordsAuxiliaryMomentCaption;
			}
		}

		public TranslationItem DriveRecordsCommentCaption
		{
			get
			{
				return driveRecordsCommentCaption;
			}
		}

		public TranslationItem DriveRecordsToleranceCaption
		{
			get
			{
				return driveRecordsToleranceCaption;
			}
		}

		public TranslationItem DriveRecordsQualityClassCaption
		{
			get
			{
				return driveRecordsQualityClassCaption;
			}
		}

		/// <summary>
		/// Exact stop and fast stop are the only quality class items in this table. Any code that
		/// offers quality class choices from it has exactly these two to pick from.
		/// </summary>
		public TranslationItem QualityClassExactStop
		{
			get
			{
				return qualityClassExactStop;
			}
		}

		/// <summary>
		/// Kept as a separate item from the exact stop text, so the two can be translated
		/// independently.
		/// </summary>
		public TranslationItem QualityClassFastStop
		{
			get
			{
				return qualityClassFastStop;
			}
		}

		public TranslationItem DriveRecordsDecelerationCaption
		{
			get
			{
				return driveRecordsDecelerationCaption;
			}
		}

		public TranslationItem DriveRecordsPositionMonitoringCaption
		{
			get
			{
				return driveRecordsPositionMonitoringCaption;
			}
		}

		public TranslationItem DriveRecordsPositionMonitoringSync
		{
			get
			{
				return driveRecordsPositionMonitoringSync;
			}
		}

		public TranslationItem DriveRecordsVelocityMonitoringCaption
		{
			get
			{
				return driveRecordsVelocityMonitoringCaption;
			}
		}

		public TranslationItem DriveRecordsForceRampCaption
		{
			get
			{
				return driveRecordsForceRampCaption;
			}
		}

		/// <summary>
		/// Condition locked and step condition are two distinct captions. The step condition values
		/// follow as their own items, starting at StepConditionNo.
		/// </summary>
		public TranslationItem DriveRecordsConditionLockedCaption
		{
			get
			{
				return driveRecordsConditionLockedCaption;
			}
		}

		public TranslationItem DriveRecordsStepConditionCaption
		{
			get
			{
				return driveRecordsStepConditionCaption;
			}
		}

		/// <summary>
		/// StepConditionNo is the first of nine StepCondition items, running from No through
		/// PositionAtForce. Adding a new step condition means adding another such property, since
		/// nothing here builds these texts from a list.
		/// </summary>
		public TranslationItem StepConditionNo
		{
			get
			{
				return stepConditionNo;
			}
		}

		/// <summary>
		/// The MC suffix is used as it stands in the name.
		/// </summary>
		public TranslationItem StepConditionMC
		{
			get
			{
				return stepConditionMC;
			}
		}

		public TranslationItem StepConditionStroke
		{
			get
			{
				return stepConditionStroke;
			}
		}

		public TranslationItem StepConditionPosition
		{
			get
			{
				return stepConditionPosition;
			}
		}

		public TranslationItem StepConditionForce
		{
			get
			{
				return stepConditionForce;
			}
		}

		public TranslationItem StepConditionStop
		{
			get
			{
				return stepConditionStop;
			}
		}

		public TranslationItem StepConditionTime
		{
			get
			{
				return stepConditionTime;
			}
		}

		/// <summary>
		/// StrokeAfterForce and PositionAtForce are separate items from the plain Stroke and
		/// Position items above. They must not be merged with them when texts are reorganised.
		/// </summary>
		public TranslationItem StepConditionStrokeAfterForce
		{
			get
			{
				return stepConditionStrokeAfterForce;
			}
		}

		public TranslationItem StepConditionPositionAtForce
		{
			get
			{
				return stepConditionPositionAtForce;
			}
		}

		public TranslationItem DriveRecordsPreselectionCaption
		{
			get
			{
				return driveRecordsPreselectionCaption;
			}
		}

		/// <summary>
		/// The numbered PNU captions run from 401 to 408 and then from 410 to 412, eleven items in
		/// all. Code that builds a property name from a number cannot assume every number in that
		/// span has a property.
		/// </summary>
		public TranslationItem DriveRecordsPNU401Caption
		{
			get
			{
				return driveRecordsPNU401Caption;
			}
		}

		public TranslationItem DriveRecordsPNU402Caption
		{
			get
			{
				return driveRecordsPNU402Caption;
			}
		}

		public TranslationItem DriveRecordsPNU403Caption
		{
			get
			{
				return driveRecordsPNU403Caption;
			}
		}

		public TranslationItem DriveRecordsPNU404Caption
		{
			get
			{
				return driveRecordsPNU404Caption;
			}
		}

		public TranslationItem DriveRecordsPNU405Caption
		{
			get
			{
				return driveRecordsPNU405Caption;
			}
		}

		public TranslationItem DriveRecordsPNU406Caption
		{
			get
			{
				return driveRecordsPNU406Caption;
			}
		}

		public TranslationItem DriveRecordsPNU407Caption
		{
			get
			{
				return driveRecordsPNU407Caption;
			}
		}

		public TranslationItem DriveRecordsPNU408Caption
		{
			get
			{
				return driveRecordsPNU408Caption;
			}
		}

		public TranslationItem DriveRecordsPNU410Caption
		{
			get
			{
				return driveRecordsPNU410Caption;
			}
		}

		public TranslationItem DriveRecordsPNU411Caption
		{
			get
			{
				return driveRecordsPNU411Caption;
			}
		}

		public TranslationItem DriveRecordsPNU412Caption
		{
			get
			{
				return driveRecordsPNU412Caption;
			}
		}

		/// <summary>
		/// The four group box items (DriveRecord, Profile, Monitoring, RecordSwitching) belong to
		/// the same dialog as the panel, check box and button items that follow. They are separate
		/// from the DriveRecords caption items above, even where the wording may overlap.
		/// </summary>
		public TranslationItem PositionListEntryDialogDriveRecordGroupBox
		{
			get
			{
				return positionListEntryDialogDriveRecordGroupBox;
			}
		}

		public TranslationItem PositionListEntryDialogProfileGroupBox
		{
			get
			{
				return positionListEntryDialogProfileGroupBox;
			}
		}

		public TranslationItem PositionListEntryDialogMonitoringGroupBox
		{
			get
			{
				return positionListEntryDialogMonitoringGroupBox;
			}
		}

		public TranslationItem PositionListEntryDialogRecordSwitchingGroupBox
		{
			get
			{
				return positionListEntryDialogRecordSwitchingGroupBox;
			}
		}

		public TranslationItem PositionListEntryDialogControlTypeComboPanel
		{
			get
			{
				return positionListEntryDialogControlTypeComboPanel;
			}
		}

		public TranslationItem PositionListEntryDialogDriveProfileComboPanel
		{
			get
			{
				return positionListEntryDialogDriveProfileComboPanel;
			}
		}

		public TranslationItem PositionListEntryDialogReferenceComboPanel
		{
			get
			{
				return positionListEntryDialogReferenceComboPanel;
			}
		}

		/// <summary>
		/// SetPoint carries no control-type suffix, unlike the neighbouring ComboPanel, ValuePanel
		/// and CheckBox items.
		/// </summary>
		public TranslationItem PositionListEntryDialogSetPoint
		{
			get
			{
				return positionListEntryDialogSetPoint;
			}
		}

		public TranslationItem PositionListEntryDialogVelocityValuePanel
		{
			get
			{
				return positionListEntryDialogVelocityValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogAccelerationValuePanel
		{
			get
			{
				return positionListEntryDialogAccelerationValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogAuxiliaryMassValuePanel
		{
			get
			{
				return positionListEntryDialogAuxiliaryMassValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogAuxiliaryMomentValuePanel
		{
			get
			{
				return positionListEntryDialogAuxiliaryMomentValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogCommentValuePanel
		{
			get
			{
				return positionListEntryDialogCommentValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogToleranceValuePanel
		{
			get
			{
				return positionListEntryDialogToleranceValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogQualityClassComboPanel
		{
			get
			{
				return positionListEntryDialogQualityClassComboPanel;
			}
		}

		public TranslationItem PositionListEntryDialogDecelerationValuePanel
		{
			get
			{
				return positionListEntryDialogDecelerationValuePanel;
			}
		}

		/// <summary>
		/// There are four CheckBox items for the entry dialog: velocity monitoring, position
		/// monitoring, condition locked and active.
		/// </summary>
		public TranslationItem PositionListEntryDialogVelocityMonitoringCheckBox
		{
			get
			{
				return positionListEntryDialogVelocityMonitoringCheckBox;
			}
		}

		public TranslationItem PositionListEntryDialogPositionMonitoringCheckBox
		{
			get
			{
				return positionListEntryDialogPositionMonitoringCheckBox;
			}
		}

		public TranslationItem PositionListEntryDialogForceRampValuePanel
		{
			get
			{
				return positionListEntryDialogForceRampValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogConditionLockedCheckBox
		{
			get
			{
				return positionListEntryDialogConditionLockedCheckBox;
			}
		}

		public TranslationItem PositionListEntryDialogStepConditionComboPanel
		{
			get
			{
				return positionListEntryDialogStepConditionComboPanel;
			}
		}

		public TranslationItem PositionListEntryDialogPreselectionValuePanel
		{
			get
			{
				return positionListEntryDialogPreselectionValuePanel;
			}
		}

		public TranslationItem PositionListEntryDialogActiveCheckBox
		{
			get
			{
				return positionListEntryDialogActiveCheckBox;
			}
		}

		/// <summary>
		/// There are eight reset button items: one for auxiliary mass, four for position control
		/// (velocity, acceleration, deceleration, tolerance) and three for force control (velocity,
		/// tolerance, force ramp). Position control and force control each have their own velocity
		/// and tolerance items, so those texts can differ between the two modes.
		/// </summary>
		public TranslationItem PositionListEntryDialogResetAuxiliaryMassButton
		{
			get
			{
				return positionListEntryDialogResetAuxiliaryMassButton;
			}
		}

		public TranslationItem PositionListEntryDialogResetPositionControlVelocityButton
		{
			get
			{
				return positionListEntryDialogResetPositionControlVelocityButton;
			}
		}

		public TranslationItem PositionListEntryDialogResetPositionControlAccelerationButton
		{
			get
			{
				return positionListEntryDialogResetPositionControlAccelerationButton;
			}
		}

		public TranslationItem PositionListEntryDialogResetPositionControlDecelerationButton
		{
			get
			{
				return positionListEntryDialogResetPositionControlDecelerationButton;
			}
		}

		public TranslationItem PositionListEntryDialogResetPositionControlToleranceButton
		{
			get
			{
				return positionListEntryDialogResetPositionControlToleranceButton;
			}
		}

		public TranslationItem PositionListEntryDialogResetForceControlVelocityButton
		{
			get
			{
				return positionListEntryDialogResetForceControlVelocityButton;
			}
		}

		public TranslationItem PositionListEntryDialogResetForceControlToleranceButton
		{
			get
			{
				return positionListEntryDialogResetForceControlToleranceButton;
			}
		}

		public TranslationItem PositionListEntryDialogResetForceControlForceRampButton
		{
			get
			{
				return positionListEntryDialogResetForceControlForceRampButton;
			}
		}

		#endregion

		#region Position list popup menu

		/// <summary>
		/// The position list popup has thirteen items, from CutRecord through DetailsView.
		/// </summary>
		public TranslationItem PositionListPopupCutRecord
		{
			get
			{
				return positionListPopupCutRecord;
			}
		}

		public TranslationItem PositionListPopupCopyRecord
		{
			get
			{
				return positionListPopupCopyRecord;
			}
		}

		public TranslationItem PositionListPopupPasteRecord
		{
			get
			{
				return positionListPopupPasteRecord;
			}
		}

		public TranslationItem PositionListPopupInsertNewRecord
		{
			get
			{
				return positionListPopupInsertNewRecord;
			}
		}

		public TranslationItem PositionListPopupInsertCopiedRecord
		{
			get
			{
				return positionListPopupInsertCopiedRecord;
			}
		}

		public TranslationItem PositionListPopupDeleteRecord
		{
			get
			{
				return positionListPopupDeleteRecord;
			}
		}

		public TranslationItem PositionListPopupDeleteRecordData
		{
			get
			{
				return positionListPopupDeleteRecordData;
			}
		}

		/// <summary>
		/// SetDefault, SetDefaults and SetAllDefault are three separate items, as are DeleteRecord,
		/// DeleteRecordData and DeleteAll. Each can carry its own wording, so they should not be
		/// folded into one.
		/// </summary>
		public TranslationItem PositionListPopupSetDefault
		{
			get
			{
				return positionListPopupSetDefault;
			}
		}

		public TranslationItem PositionListPopupSetDefaults
		{
			get
			{
				return positionListPopupSetDefaults;
			}
		}

		public TranslationItem PositionListPopupRecordTable
		{
			get
			{
				return positionListPopupRecordTable;
			}
		}

		public TranslationItem PositionListPopupSetAllDefault
		{
			get
			{
				return positionListPopupSetAllDefault;
			}
		}

		public TranslationItem PositionListPopupDeleteAll
		{
			get
			{
				return positionListPopupDeleteAll;
			}
		}

		/// <summary>
		/// The brace layout differs from the other properties, but the behaviour is the same: the
		/// field is returned unchanged.
		/// </summary>
		public TranslationItem PositionListPopupDetailsView {
			get {
				return positionListPopupDetailsView;
			}
		}
		#endregion

		#region Data list trace dialog

		/// <summary>
		/// The trace region has seven items, covering data, configuration, the container title and
		/// optimized data. TraceDataWrongDataFormat is the only one whose name describes a
		/// condition rather than a title or label.
		/// </summary>
		public TranslationItem TraceDataName
		{
			get
			{
				return traceDataName;
			}
		}

		public TranslationItem TraceDataInfoTitle
		{
			get
			{
				return traceDataInfoTitle;
			}
		}

		public TranslationItem TraceDataWrongDataFormat
		{
			get
			{
				return traceDataWrongDataFormat;
			}
		}

		public TranslationItem TraceConfigurationName
		{
			get
			{
				return traceConfigurationName;
			}
		}

		public TranslationItem TraceConfigurationInfoTitle
		{
			get
			{
				return traceConfigurationInfoTitle;
			}
		}

		public TranslationItem TraceContainerTitle
		{
			get
			{
				return traceContainerTitle;
			}
		}

		public TranslationItem TraceDataOptimizedData
		{
			get
			{
				return traceDataOptimizedData;
			}
		}

		#endregion
		#endregion

		#region Other properties

		public TranslationItem MeasuringTime
		{
			get
			{
				return measuringTime;
			}
		}

		/// <summary>
		/// The generic button texts (Okay, Apply, Cancel, Close) sit outside the dialog-specific
		/// regions. Any dialog that reads them shows the same wording.
		/// </summary>
		public TranslationItem Okay
		{
			get
			{
				return okay;
			}
		}

		public TranslationItem Apply
		{
			get
			{
				return apply;
			}
		}

		public TranslationItem Cancel
		{
			get
			{
				return cancel;
			}
		}

		public TranslationItem Close
		{
			get
			{
				return close;
			}
		}

		#endregion

		#region Options Dialog

		public TranslationItem OptionsName
		{
			get
			{
				return optionsName;
			}
		}

		public TranslationItem OptionsInfoTitle
		{
			get
			{
				return optionsInfoTitle;
			}
		}

		/// <summary>
		/// Three tab page items belong to the diagnosis part of the options dialog: filter, config
		/// and configure messages. The IO data tab page is a separate item further down.
		/// </summary>
		public TranslationItem OptionsDiagnosisFilterTabPage
		{
			get
			{
				return optionsDiagnosisFilterTabPage;
			}
		}

		public TranslationItem OptionsDiagnosisConfigTabPage
		{
			get
			{
				return optionsDiagnosisConfigTabPage;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesTabPage
		{
			get
			{
				return optionsDiagnosisConfigureMessagesTabPage;
			}
		}

		public TranslationItem DiagnosisEventFilterGroupBox
		{
			get
			{
				return diagnosisEventFilterGroupBox;
			}
		}

		public TranslationItem DiagnosisEventFilterDescription
		{
			get
			{
				return diagnosisEventFilterDescription;
			}
		}

		public TranslationItem DiagnosisFaultFilterGroupBox
		{
			get
			{
				return diagnosisFaultFilterGroupBox;
			}
		}

		public TranslationItem DiagnosisFaultFilterDescription
		{
			get
			{
				return diagnosisFaultFilterDescription;
			}
		}

		public TranslationItem DiagnosisConfigurationGroupBox
		{
			get
			{
				return diagnosisConfigurationGroupBox;
			}
		}

		public TranslationItem DiagnosisConfigurationDescription
		{
			get
			{
				return diagnosisConfigurationDescription;
			}
		}

		public TranslationItem OptionsDiagnosisConfigurationEventCaption
		{
			get
			{
				return optionsDiagnosisConfigurationEventCaption;
			}
		}

		public TranslationItem OptionsDiagnosisConfigurationStatusCaption
		{
			get
			{
				return optionsDiagnosisConfigurationStatusCaption;
			}
		}

		public TranslationItem OptionsDiagnosisConfigurationFaultCaption
		{
			get
			{
				return optionsDiagnosisConfigurationFaultCaption;
			}
		}

		public TranslationItem OptionsDiagnosisConfigurationWarningCaption
		{
			get
			{
				return optionsDiagnosisConfigurationWarningCaption;
			}
		}

		/// <summary>
		/// The event filter items are numbered by bit from 0 to 3, four in all. The fault filter
		/// items run from 0 to 6, seven in all. Both start at zero, unlike the IO data byte items,
		/// which start at one.
		/// </summary>
		public TranslationItem OptionsDiagnosisEventFilterBit0
		{
			get
			{
				return optionsDiagnosisEventFilterBit0;
			}
		}

		public TranslationItem OptionsDiagnosisEventFilterBit1
		{
			get
			{
				return optionsDiagnosisEventFilterBit1;
			}
		}

		public TranslationItem OptionsDiagnosisEventFilterBit2
		{
			get
			{
				return optionsDiagnosisEventFilterBit2;
			}
		}

		public TranslationItem OptionsDiagnosisEventFilterBit3
		{
			get
			{
				return optionsDiagnosisEventFilterBit3;
			}
		}

		public TranslationItem OptionsDiagnosisFaultFilterBit0
		{
			get
			{
				return optionsDiagnosisFaultFilterBit0;
			}
		}

		public TranslationItem OptionsDiagnosisFaultFilterBit1
		{
			get
			{
				return optionsDiagnosisFaultFilterBit1;
			}
		}

		public TranslationItem OptionsDiagnosisFaultFilterBit2
		{
			get
			{
				return optionsDiagnosisFaultFilterBit2;
			}
		}

		public TranslationItem OptionsDiagnosisFaultFilterBit3
		{
			get
			{
				return optionsDiagnosisFaultFilterBit3;
			}
		}

		public TranslationItem OptionsDiagnosisFaultFilterBit4
		{
			get
			{
				return optionsDiagnosisFaultFilterBit4;
			}
		}

		public TranslationItem OptionsDiagnosisFaultFilterBit5
		{
			get
			{
				return optionsDiagnosisFaultFilterBit5;
			}
		}

		public TranslationItem OptionsDiagnosisFaultFilterBit6
		{
			get
			{
				return optionsDiagnosisFaultFilterBit6;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesOperatingPressureTooLowGroupBox
		{
			get
			{
				return optionsDiagnosisConfigureMessagesOperatingPressureTooLowGroupBox;
			}
		}

		/// <summary>
		/// E50 is used as it stands in these names. The delay label, the not-supported text and the
		/// two info-time items all refer to it.
		/// </summary>
		public TranslationItem OptionsDiagnosisConfigureMessagesDelayE50Label
		{
			get
			{
				return optionsDiagnosisConfigureMessagesDelayE50Label;
			}
		}

		/// <summary>
		/// The low and high labels are separate items, so each end of a range can be worded
		/// independently.
		/// </summary>
		public TranslationItem OptionsDiagnosisConfigureMessagesLowLabel
		{
			get
			{
				return optionsDiagnosisConfigureMessagesLowLabel;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesHighLabel
		{
			get
			{
				return optionsDiagnosisConfigureMessagesHighLabel;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesSetDefault
		{
			get
			{
				return optionsDiagnosisConfigureMessagesSetDefault;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesMaxTimeForPressureRiseValuePanel
		{
			get
			{
				return optionsDiagnosisConfigureMessagesMaxTimeForPressureRiseValuePanel;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesMaxTimeForMinimumPressureValuePanel
		{
			get
			{
				return optionsDiagnosisConfigureMessagesMaxTimeForMinimumPressureValuePanel;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesE50NotSupported
		{
			get
			{
				return optionsDiagnosisConfigureMessagesE50NotSupported;
			}
		}

		/// <summary>
		/// InfoTime1 and InfoTime2 are two separate items rather than one text, so a caller that
		/// shows both combines them itself.
		/// </summary>
		public TranslationItem OptionsDiagnosisConfigureMessagesE50InfoTime1
		{
			get
			{
				return optionsDiagnosisConfigureMessagesE50InfoTime1;
			}
		}

		public TranslationItem OptionsDiagnosisConfigureMessagesE50InfoTime2
		{
			get
			{
				return optionsDiagnosisConfigureMessagesE50InfoTime2;
			}
		}

		#endregion

		#region Options Dialog IO Data

		public TranslationItem OptionsIODataTabPage
		{
			get
			{
				return optionsIODataTabPage;
			}
		}

		/// <summary>
		/// Halt allowed and halt not supported are two separate status texts. The caller chooses
		/// which one to read.
		/// </summary>
		public TranslationItem OptionsIODataStatusHaltAllowed
		{
			get
			{
				return optionsIODataStatusHaltAllowed;
			}
		}


		public TranslationItem OptionsIODataStatusHaltNotSupported
		{
			get
			{
				return optionsIODataStatusHaltNotSupported;
			}
		}

		public TranslationItem OptionsIODataActualValuesGroupBox
		{
			get
			{
				return optionsIODataActualValuesGroupBox;
			}
		}

		/// <summary>
		/// The actual values byte items are numbered from Byte1 to Byte8, eight items counted from
		/// one.
		/// </summary>
		public TranslationItem OptionsIODataActualValuesByte1
		{
			get
			{
				return optionsIODataActualValuesByte1;
			}
		}

		public TranslationItem OptionsIODataActualValuesByte2
		{
			get
			{
				return optionsIODataActualValuesByte2;
			}
		}

		public TranslationItem OptionsIODataActualValuesByte3
		{
			get
			{
				return optionsIODataActualValuesByte3;
			}
		}

		public TranslationItem OptionsIODataActualValuesByte4
		{
			get
			{
				return optionsIODataActualValuesByte4;
			}
		}

		public TranslationItem OptionsIODataActualValuesByte5
		{
			get
			{
				return optionsIODataActualValuesByte5;
			}
		}

		public TranslationItem OptionsIODataActualValuesByte6
		{
			get
			{
				return optionsIODataActualValuesByte6;
			}
		}

		public TranslationItem OptionsIODataActualValuesByte7
		{
			get
			{
				return optionsIODataActualValuesByte7;
			}
		}

		public TranslationItem OptionsIODataActualValuesByte8
		{
			get
			{
				return optionsIODataActualValuesByte8;
			}
		}

		public TranslationItem OptionsIODataActualValuesPosition
		{
			get
			{
				return optionsIODataActualValuesPosition;
			}
		}

		public TranslationItem OptionsIODataActualValuesForce
		{
			get
			{
				return optionsIODataActualValuesForce;
			}
		}

		/// <summary>
		/// The position and force status byte items mirror the position and force control byte
		/// items in the nominal values group.
		/// </summary>
		public TranslationItem OptionsIODataActualValuesPositionStatusBytes
		{
			get
			{
				return optionsIODataActualValuesPositionStatusBytes;
			}
		}

		public TranslationItem OptionsIODataActualValuesForceStatusBytes
		{
			get
			{
				return optionsIODataActualValuesForceStatusBytes;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValue
		{
			get
			{
				return optionsIODataSecondaryActualValue;
			}
		}

		public TranslationItem OptionsIODataPrimaryActualValue
		{
			get
			{
				return optionsIODataPrimaryActualValue;
			}
		}

		/// <summary>
		/// The primary and secondary actual value items each have a position mode and a force mode
		/// variant, four mode items in all.
		/// </summary>
		public TranslationItem OptionsIODataPrimaryActualValuePositionMode
		{
			get
			{
				return optionsIODataPrimaryActualValuePositionMode;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValuePositionMode
		{
			get
			{
				return optionsIODataSecondaryActualValuePositionMode;
			}
		}

		public TranslationItem OptionsIODataPrimaryActualValueForceMode
		{
			get
			{
				return optionsIODataPrimaryActualValueForceMode;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValueForceMode
		{
			get
			{
				return optionsIODataSecondaryActualValueForceMode;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValueForce
		{
			get
			{
				return optionsIODataSecondaryActualValueForce;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValueVelocity
		{
			get
			{
				return optionsIODataSecondaryActualValueVelocity;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValueOperatingMode
		{
			get
			{
				return optionsIODataSecondaryActualValueOperatingMode;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValueFaultNumber
		{
			get
			{
				return optionsIODataSecondaryActualValueFaultNumber;
			}
		}

		public TranslationItem OptionsIODataSecondaryActualValueFaultWarning
		{
			get
			{
				return optionsIODataSecondaryActualValueFaultWarning;
			}
		}

		public TranslationItem OptionsIODataPrimaryActualValueComboPanel
		{
			get
			{
				return optionsIODataPrimaryActualValueComboPanel;
			}
		}

		public TranslationItem OptionsIODataPrimaryActualValueForce
		{
			get
			{
				return optionsIODataPrimaryActualValueForce;
			}
		}

		public TranslationItem OptionsIODataPrimaryActualValuePosition
		{
			get
			{
				return optionsIODataPrimaryActualValuePosition;
			}
		}

		/// <summary>
		/// Old and new force position are separate items alongside the plain force and position
		/// primary choices.
		/// </summary>
		public TranslationItem OptionsIODataPrimaryActualValueOldForcePosition
		{
			get
			{
				return optionsIODataPrimaryActualValueOldForcePosition;
			}
		}

		public TranslationItem OptionsIODataPrimaryActualValueNewForcePosition
		{
			get
			{
				return optionsIODataPrimaryActualValueNewForcePosition;
			}
		}

		/// <summary>
		/// InfoByteOrder is an explanatory text next to the primary actual value choices, not a
		/// selectable value.
		/// </summary>
		public TranslationItem OptionsIODataPrimaryActualValueInfoByteOrder
		{
			get
			{
				return optionsIODataPrimaryActualValueInfoByteOrder;
			}
		}

		public TranslationItem OptionsIODataBrakeGroupBox
		{
			get
			{
				return optionsIODataBrakeGroupBox;
			}
		}

		public TranslationItem OptionsIODataBrakeActivationComboPanel
		{
			get
			{
				return optionsIODataBrakeActivationComboPanel;
			}
		}

		/// <summary>
		/// Reset and Set are the two brake activation items, listed after the combo panel caption
		/// that uses the same BrakeActivation prefix.
		/// </summary>
		public TranslationItem OptionsIODataBrakeActivationReset
		{
			get
			{
				return optionsIODataBrakeActivationReset;
			}
		}

		public TranslationItem OptionsIODataBrakeActivationSet
		{
			get
			{
				return optionsIODataBrakeActivationSet;
			}
		}


		public TranslationItem OptionsIODataNominalValuesGroupBox
		{
			get
			{
				return optionsIODataNominalValuesGroupBox;
			}
		}

		/// <summary>
		/// The nominal values byte items are also numbered from Byte1 to Byte8, matching the actual
		/// values group one for one.
		/// </summary>
		public TranslationItem OptionsIODataNominalValuesByte1
		{
			get
			{
				return optionsIODataNominalValuesByte1;
			}
		}

		public TranslationItem OptionsIODataNominalValuesByte2
		{
			get
			{
				return optionsIODataNominalValuesByte2;
			}
		}

		public TranslationItem OptionsIODataNominalValuesByte3
		{
			get
			{
				return optionsIODataNominalValuesByte3;
			}
		}

		public TranslationItem OptionsIODataNominalValuesByte4
		{
			get
			{
				return optionsIODataNominalValuesByte4;
			}
		}

		public TranslationItem OptionsIODataNominalValuesByte5
		{
			get
			{
				return optionsIODataNominalValuesByte5;
			}
		}

		public TranslationItem OptionsIODataNominalValuesByte6
		{
			get
			{
				return optionsIODataNominalValuesByte6;
			}
		}

		public TranslationItem OptionsIODataNominalValuesByte7
		{
			get
			{
				return optionsIODataNominalValuesByte7;
			}
		}

		public TranslationItem OptionsIODataNominalValuesByte8
		{
			get
			{
				return optionsIODataNominalValuesByte8;
			}
		}

		public TranslationItem OptionsIODataNominalValuesPosition
		{
			get
			{
				return optionsIODataNominalValuesPosition;
			}
		}

		public TranslationItem OptionsIODataNominalValuesForce
		{
			get
			{
				return optionsIODataNominalValuesForce;
			}
		}

		/// <summary>
		/// The nominal group names its byte items ControlBytes, whereas the actual group names them
		/// StatusBytes. Keep that difference when looking up the matching text.
		/// </summary>
		public TranslationItem OptionsIODataNominalValuesPositionControlBytes
		{
			get
			{
				return optionsIODataNominalValuesPositionControlBytes;
			}
		}

		public TranslationItem OptionsIODataNominalValuesForceControlBytes
		{
			get
			{
				return optionsIODataNominalValuesForceControlBytes;
			}
		}

		public TranslationItem OptionsIODataSecondaryNominalValue
		{
			get
			{
				return optionsIODataSecondaryNominalValue;
			}
		}

		public TranslationItem OptionsIODataPrimaryNominalValue
		{
			get
			{
				return optionsIODataPrimaryNominalValue;
			}
		}

		/// <summary>
		/// The nominal value mode items are a primary position mode, a secondary position mode and
		/// a primary force mode, three in this group.
		/// </summary>
		public TranslationItem OptionsIODataPrimaryNominalValuePositionMode
		{
			get
			{
				return optionsIODataPrimaryNominalValuePositionMode;
			}
		}

		public TranslationItem OptionsIODataSecondaryNominalValuePositionMode
		{
			get
			{
				return optionsIODataSecondaryNominalValuePositionMode;
			}
		}

		public TranslationItem OptionsIODataPrimaryNominalValueForceMode
		{
			get
			{
				return optionsIODataPrimaryNominalValueForceMode;
			}
		}


		#endregion

	}
}
