using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// CMMXBaseTranslationTable
    /// </summary>    
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Returns the translation item for the module unitAccelerationMm.
        /// </summary>
        public TranslationItem UnitAccelerationMm { get { return unitAccelerationMm; } }

        /// <summary>
        /// Returns the translation item for the module unitAccelerationRevolution.
        /// </summary>
        public TranslationItem UnitAccelerationRevolution { get { return unitAccelerationRevolution; } }

        /// <summary>
        /// Returns the translation item for the module unitCurrent.
        /// </summary>
        public TranslationItem UnitCurrent { get { return unitCurrent; } }

        /// <summary>
        /// Returns the translation item for the module unitDegree.
        /// </summary>
        public TranslationItem UnitDegree { get { return unitDegree; } }

        /// <summary>
        /// Returns the translation item for the module unitFeedConstantMm.
        /// </summary>
        public TranslationItem UnitFeedConstantMm { get { return unitFeedConstantMm; } }

        /// <summary>
        /// Returns the translation item for the module unitFeedConstantInch.
        /// </summary>
        public TranslationItem UnitFeedConstantInch { get { return unitFeedConstantInch; } }

        /// <summary>
        /// Returns the translation item for the module unitFeedConstantRevolution.
        /// </summary>
        public TranslationItem UnitFeedConstantRevolution { get { return unitFeedConstantRevolution; } }

        /// <summary>
        /// Returns the translation item for the module unitFeedConstantDegree.
        /// </summary>
        public TranslationItem UnitFeedConstantDegree { get { return unitFeedConstantDegree; } }

        /// <summary>
        /// Returns the translation item for the module unitGain.
        /// </summary>
        public TranslationItem UnitGain { get { return unitGain; } }

        /// <summary>
        /// Returns the translation item for the module unitPercent.
        /// </summary>
        public TranslationItem UnitPercent { get { return unitPercent; } }

        /// <summary>
        /// Returns the translation item for the module unitPositionCustom.
        /// </summary>
        public TranslationItem UnitPositionCustom { get { return unitPositionCustom; } }

        /// <summary>
        /// Returns the translation item for the module unitPositionDegree.
        /// </summary>
        public TranslationItem UnitPositionDegree { get { return unitPositionDegree; } }

        /// <summary>
        /// Returns the translation item for the module unitPositionInch.
        /// </summary>
        public TranslationItem UnitPositionInch { get { return unitPositionInch; } }

        /// <summary>
        /// Returns the translation item for the module unitPositionMm.
        /// </summary>
        public TranslationItem UnitPositionMm { get { return unitPositionMm; } }

        /// <summary>
        /// Returns the translation item for the module unitPositionRevolution.
        /// </summary>
        public TranslationItem UnitPositionRevolution { get { return unitPositionRevolution; } }

        /// <summary>
        /// Returns the translation item for the module unitTemperature.
        /// </summary>
        public TranslationItem UnitTemperature { get { return unitTemperature; } }

        /// <summary>
        /// Returns the translation item for the module unitTime.
        /// </summary>
        public TranslationItem UnitTime { get { return unitTime; } }

        /// <summary>
        /// Returns the translation item for the module unitTimeSeconds.
        /// </summary>
        public TranslationItem UnitTimeSeconds { get { return unitTimeSeconds; } }

        /// <summary>
        /// Returns the translation item for the module unitTypeLinearImperial.
        /// </summary>
        public TranslationItem UnitTypeLinearImperial { get { return unitTypeLinearImperial; } }

        /// <summary>
        /// Returns the translation item for the module unitTypeLinearMetric.
        /// </summary>
        public TranslationItem UnitTypeLinearMetric { get { return unitTypeLinearMetric; } }

        /// <summary>
        /// Returns the translation item for the module unitTypeRotationDegree.
        /// </summary>
        public TranslationItem UnitTypeRotationDegree { get { return unitTypeRotationDegree; } }

        /// <summary>
        /// Returns the translation item for the module unitTypeRotationRevolution.
        /// </summary>
        public TranslationItem UnitTypeRotationRevolution { get { return unitTypeRotationRevolution; } }

        /// <summary>
        /// Returns the translation item for the module unitVelocityDegree.
        /// </summary>
        public TranslationItem UnitVelocityDegree { get { return unitVelocityDegree; } }

        /// <summary>
        /// Returns the translation item for the module unitVelocityInch.
        /// </summary>
        public TranslationItem UnitVelocityInch { get { return unitVelocityInch; } }

        /// <summary>
        /// Returns the translation item for the module unitVelocityMm.
        /// </summary>
        public TranslationItem UnitVelocityMm { get { return unitVelocityMm; } }

        /// <summary>
        /// Returns the translation item for the module unitVelocityRevolution.
        /// </summary>
        public TranslationItem UnitVelocityRevolution { get { return unitVelocityRevolution; } }

        /// <summary>
        /// Returns the translation item for the module unitVoltage.
        /// </summary>
        public TranslationItem UnitVoltage { get { return unitVoltage; } }

        /// <summary>
        /// Returns the translation item for the module unitWeightKg.
        /// </summary>
        public TranslationItem UnitWeightKg { get { return unitWeightKg; } }

        /// <summary>
        /// Returns the translation item for the module unitWeightKgCm.
        /// </summary>
        public TranslationItem UnitWeightKgCm { get { return unitWeightKgCm; } }

        /// <summary>
        /// Returns the translation item for the module variantEncoderEmulation.
        /// </summary>
        public TranslationItem VariantEncoderEmulation { get { return variantEncoderEmulation; } }

        /// <summary>
        /// Returns the translation item for the module variantSynchronization.
        /// </summary>
        public TranslationItem VariantSynchronization { get { return variantSynchronization; } }

        /// <summary>
        /// Returns the translation item for the module warningTextDangerousModificationMotorParameter.
        /// </summary>
        public TranslationItem WarningTextDangerousModificationMotorParameter { get { return warningTextDangerousModificationMotorParameter; } }

        /// <summary>
        /// Returns the translation item for the module warningTextDangerousModificationAxisParameter.
        /// </summary>
        public TranslationItem WarningTextDangerousModificationAxisParameter { get { return warningTextDangerousModificationAxisParameter; } }

        /// <summary>
        /// Returns the translation item for the module warningTextDangerousModificationClosedLoop.
        /// </summary>
        public TranslationItem WarningTextDangerousModificationClosedLoop { get { return warningTextDangerousModificationClosedLoop; } }

        /// <summary>
        /// Returns the translation item for the module warningTextAxisParameter.
        /// </summary>
        public TranslationItem WarningTextAxisParameter { get { return warningTextAxisParameter; } }

        /// <summary>
        /// Returns the translation item for the module warningTextMotorParameter.
        /// </summary>
        public TranslationItem WarningTextMotorParameter { get { return warningTextMotorParameter; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke25.
        /// </summary>
        public TranslationItem WorkingStroke25 { get { return workingStroke25; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke50.
        /// </summary>
        public TranslationItem WorkingStroke50 { get { return workingStroke50; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke75.
        /// </summary>
        public TranslationItem WorkingStroke75 { get { return workingStroke75; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke125.
        /// </summary>
        public TranslationItem WorkingStroke125 { get { return workingStroke125; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke150.
        /// </summary>
        public TranslationItem WorkingStroke150 { get { return workingStroke150; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke130.
        /// </summary>
        public TranslationItem WorkingStroke130 { get { return workingStroke130; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke230.
        /// </summary>
        public TranslationItem WorkingStroke230 { get { return workingStroke230; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke330.
        /// </summary>
        public TranslationItem WorkingStroke330 { get { return workingStroke330; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke430.
        /// </summary>
        public TranslationItem WorkingStroke430 { get { return workingStroke430; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke530.
        /// </summary>
        public TranslationItem WorkingStroke530 { get { return workingStroke530; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke630.
        /// </summary>
        public TranslationItem WorkingStroke630 { get { return workingStroke630; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke240.
        /// </summary>
        public TranslationItem WorkingStroke240 { get { return workingStroke240; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke340.
        /// </summary>
        public TranslationItem WorkingStroke340 { get { return workingStroke340; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke440.
        /// </summary>
        public TranslationItem WorkingStroke440 { get { return workingStroke440; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke540.
        /// </summary>
        public TranslationItem WorkingStroke540 { get { return workingStroke540; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke640.
        /// </summary>
        public TranslationItem WorkingStroke640 { get { return workingStroke640; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke840.
        /// </summary>
        public TranslationItem WorkingStroke840 { get { return workingStroke840; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke100.
        /// </summary>
        public TranslationItem WorkingStroke100 { get { return workingStroke100; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke1000.
        /// </summary>
        public TranslationItem WorkingStroke1000 { get { return workingStroke1000; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke12.
        /// </summary>
        public TranslationItem WorkingStroke12 { get { return workingStroke12; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke120.
        /// </summary>
        public TranslationItem WorkingStroke120 { get { return workingStroke120; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke1400.
        /// </summary>
        public TranslationItem WorkingStroke1400 { get { return workingStroke1400; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke1500.
        /// </summary>
        public TranslationItem WorkingStroke1500 { get { return workingStroke1500; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke16.
        /// </summary>
        public TranslationItem WorkingStroke16 { get { return workingStroke16; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke1800.
        /// </summary>
        public TranslationItem WorkingStroke1800 { get { return workingStroke1800; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke20.
        /// </summary>
        public TranslationItem WorkingStroke20 { get { return workingStroke20; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke200.
        /// </summary>
        public TranslationItem WorkingStroke200 { get { return workingStroke200; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke2000.
        /// </summary>
        public TranslationItem WorkingStroke2000 { get { return workingStroke2000; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke24.
        /// </summary>
        public TranslationItem WorkingStroke24 { get { return workingStroke24; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke250.
        /// </summary>
        public TranslationItem WorkingStroke250 { get { return workingStroke250; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke2500.
        /// </summary>
        public TranslationItem WorkingStroke2500 { get { return workingStroke2500; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke300.
        /// </summary>
        public TranslationItem WorkingStroke300 { get { return workingStroke300; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke3000.
        /// </summary>
        public TranslationItem WorkingStroke3000 { get { return workingStroke3000; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke32.
        /// </summary>
        public TranslationItem WorkingStroke32 { get { return workingStroke32; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke4.
        /// </summary>
        public TranslationItem WorkingStroke4 { get { return workingStroke4; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke40.
        /// </summary>
        public TranslationItem WorkingStroke40 { get { return workingStroke40; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke400.
        /// </summary>
        public TranslationItem WorkingStroke400 { get { return workingStroke400; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke500.
        /// </summary>
        public TranslationItem WorkingStroke500 { get { return workingStroke500; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke56.
        /// </summary>
        public TranslationItem WorkingStroke56 { get { return workingStroke56; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke60.
        /// </summary>
        public TranslationItem WorkingStroke60 { get { return workingStroke60; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke600.
        /// </summary>
        public TranslationItem WorkingStroke600 { get { return workingStroke600; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke72.
        /// </summary>
        public TranslationItem WorkingStroke72 { get { return workingStroke72; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke8.
        /// </summary>
        public TranslationItem WorkingStroke8 { get { return workingStroke8; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke80.
        /// </summary>
        public TranslationItem WorkingStroke80 { get { return workingStroke80; } }

        /// <summary>
        /// Returns the translation item for the module workingStroke800.
        /// </summary>
        public TranslationItem WorkingStroke800 { get { return workingStroke800; } }

        /// <summary>
        /// Returns the translation item for the module workingStrokeCustom.
        /// </summary>
        public TranslationItem WorkingStrokeCustom { get { return workingStrokeCustom; } }

        /// <summary>
        /// Returns the translation item for the module deviceErrorUnknownDriveUnit0.
        /// </summary>
        public TranslationItem DeviceErrorUnknownDriveUnit0 { get { return deviceErrorUnknownDriveUnit0; } }

        /// <summary>
        /// Returns the translation item for the module deviceWarningUnknownDriveUnit0.
        /// </summary>
        public TranslationItem DeviceWarningUnknownDriveUnit0 { get { return deviceWarningUnknownDriveUnit0; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogTitle.
        /// </summary>
        public TranslationItem MotorSelectionDialogTitle { get { return motorSelectionDialogTitle; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogGroupBoxMotorTypeEdit.
        /// </summary>
        public TranslationItem MotorSelectionDialogGroupBoxMotorTypeEdit { get { return motorSelectionDialogGroupBoxMotorTypeEdit; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogRadioButtonMotorTypeEdit.
        /// </summary>
        public TranslationItem MotorSelectionDialogRadioButtonMotorTypeEdit { get { return motorSelectionDialogRadioButtonMotorTypeEdit; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogMotorTypeEdit.
        /// </summary>
        public TranslationItem MotorSelectionDialogMotorTypeEdit { get { return motorSelectionDialogMotorTypeEdit; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogGroupBoxMotorTypeSelect.
        /// </summary>
        public TranslationItem MotorSelectionDialogGroupBoxMotorTypeSelect { get { return motorSelectionDialogGroupBoxMotorTypeSelect; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogRadioButtonMotorTypeSelect.
        /// </summary>
        public TranslationItem MotorSelectionDialogRadioButtonMotorTypeSelect { get { return motorSelectionDialogRadioButtonMotorTypeSelect; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogGroupBoxGear.
        /// </summary>
        public TranslationItem MotorSelectionDialogGroupBoxGear { get { return motorSelectionDialogGroupBoxGear; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogGearType.
        /// </summary>
        public TranslationItem MotorSelectionDialogGearType { get { return motorSelectionDialogGearType; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogGearRatio.
        /// </summary>
        public TranslationItem MotorSelectionDialogGearRatio { get { return motorSelectionDialogGearRatio; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogAccept.
        /// </summary>
        public TranslationItem MotorSelectionDialogAccept { get { return motorSelectionDialogAccept; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogOk.
        /// </summary>
        public TranslationItem MotorSelectionDialogOk { get { return motorSelectionDialogOk; } }

        /// <summary>
        /// Returns the translation item for the module motorSelectionDialogCancel.
        /// </summary>
        public TranslationItem MotorSelectionDialogCancel { get { return motorSelectionDialogCancel; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogTitle.
        /// </summary>
        public TranslationItem AxisSelectionDialogTitle { get { return axisSelectionDialogTitle; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogGroupBoxAxisTypeEdit.
        /// </summary>
        public TranslationItem AxisSelectionDialogGroupBoxAxisTypeEdit { get { return axisSelectionDialogGroupBoxAxisTypeEdit; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogRadioButtonAxisTypeEdit.
        /// </summary>
        public TranslationItem AxisSelectionDialogRadioButtonAxisTypeEdit { get { return axisSelectionDialogRadioButtonAxisTypeEdit; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogAxisTypeEdit.
        /// </summary>
        public TranslationItem AxisSelectionDialogAxisTypeEdit { get { return axisSelectionDialogAxisTypeEdit; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogGroupBoxAxisTypeSelect.
        /// </summary>
        public TranslationItem AxisSelectionDialogGroupBoxAxisTypeSelect { get { return axisSelectionDialogGroupBoxAxisTypeSelect; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogRadioButtonAxisFamilySelect.
        /// </summary>
        public TranslationItem AxisSelectionDialogRadioButtonAxisFamilySelect { get { return axisSelectionDialogRadioButtonAxisFamilySelect; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogRadioButtonAxisTypeSelect.
        /// </summary>
        public TranslationItem AxisSelectionDialogRadioButtonAxisTypeSelect { get { return axisSelectionDialogRadioButtonAxisTypeSelect; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogGroupBoxAccessories.
        /// </summary>
        public TranslationItem AxisSelectionDialogGroupBoxAccessories { get { return axisSelectionDialogGroupBoxAccessories; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogIntegratedGearBox.
        /// </summary>
        public TranslationItem AxisSelectionDialogIntegratedGearBox { get { return axisSelectionDialogIntegratedGearBox; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogAccept.
        /// </summary>
        public TranslationItem AxisSelectionDialogAccept { get { return axisSelectionDialogAccept; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogOk.
        /// </summary>
        public TranslationItem AxisSelectionDialogOk { get { return axisSelectionDialogOk; } }

        /// <summary>
        /// Returns the translation item for the module axisSelectionDialogCancel.
        /// </summary>
        public TranslationItem AxisSelectionDialogCancel { get { return axisSelectionDialogCancel; } }

        /// <summary>
        /// Returns the translation item for the module configurationSlideType.
        /// </summary>
        public TranslationItem ConfigurationSlideType { get { return configurationSlideType; } }

        /// <summary>
        /// Returns the translation item for the module configurationSlideTypeNone.
        /// </summary>
        public TranslationItem ConfigurationSlideTypeNone { get { return configurationSlideTypeNone; } }

        /// <summary>
        /// Returns the translation item for the module configurationSlideTypeGK.
        /// </summary>
        public TranslationItem ConfigurationSlideTypeGK { get { return configurationSlideTypeGK; } }

        /// <summary>
        /// Returns the translation item for the module configurationSlideTypeGV.
        /// </summary>
        public TranslationItem ConfigurationSlideTypeGV { get { return configurationSlideTypeGV; } }

        /// <summary>
        /// Returns the translation item for the module configurationSlideTypeGP.
        /// </summary>
        public TranslationItem ConfigurationSlideTypeGP { get { return configurationSlideTypeGP; } }

        /// <summary>
        /// Returns the translation item for the module configurationSlideTypeGQ.
        /// </summary>
        public TranslationItem ConfigurationSlideTypeGQ { get { return configurationSlideTypeGQ; } }

        /// <summary>
        /// Returns the translation item for the module configurationSlideTypeGA.
        /// </summary>
        public TranslationItem ConfigurationSlideTypeGA { get { return configurationSlideTypeGA; } }

        /// <summary>
        /// Returns the translation item for the module dockingToolTipUndock.
        /// </summary>
        public TranslationItem DockingToolTipUndock { get { return dockingToolTipUndock; } }

        /// <summary>
        /// Returns the translation item for the module dockingToolTipDock.
        /// </summary>
        public TranslationItem DockingToolTipDock { get { return dockingToolTipDock; } }

        /// <summary>
        /// Returns the translation item for the module testModeControlLabelUndocked.
        /// </summary>
        public TranslationItem TestModeControlLabelUndocked { get { return testModeControlLabelUndocked; } }

        /// <summary>
        /// Returns the translation item for the module commandControlDialogBothAxes.
        /// </summary>
        public TranslationItem CommandControlDialogBothAxes { get { return commandControlDialogBothAxes; } }

        /// <summary>
        /// Returns the translation item for the module commandControlDialogYes.
        /// </summary>
        public TranslationItem CommandControlDialogYes { get { return commandControlDialogYes; } }

        /// <summary>
        /// Returns the translation item for the module commandControlDialogNo.
        /// </summary>
        public TranslationItem CommandControlDialogNo { get { return commandControlDialogNo; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogTitle.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogTitle { get { return deviceDataInvalidDialogTitle; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogDescription.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogDescription { get { return deviceDataInvalidDialogDescription; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogMessage.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogMessage { get { return deviceDataInvalidDialogMessage; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogHint.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogHint { get { return deviceDataInvalidDialogHint; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogButtonDownloadTitle.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogButtonDownloadTitle { get { return deviceDataInvalidDialogButtonDownloadTitle; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogButtonDownloadDescription.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogButtonDownloadDescription { get { return deviceDataInvalidDialogButtonDownloadDescription; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogButtonHelp.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogButtonHelp { get { return deviceDataInvalidDialogButtonHelp; } }

        /// <summary>
        /// Returns the translation item for the module deviceDataInvalidDialogButtonCancel.
        /// </summary>
        public TranslationItem DeviceDataInvalidDialogButtonCancel { get { return deviceDataInvalidDialogButtonCancel; } }

        /// <summary>
        /// Returns the translation item for the module calibrateEncoderPleaseEnablePowerStage.
        /// </summary>
        public TranslationItem CalibrateEncoderPleaseEnablePowerStage { get { return calibrateEncoderPleaseEnablePowerStage; } }

        /// <summary>
        /// Returns the translation item for the module messageDialogDetectionFailed.
        /// </summary>
        public TranslationItem MessageDialogDetectionFailed { get { return messageDialogDetectionFailed; } }

        /// <summary>
        /// Returns the translation item for the module messageDialogDetectionFailedTitle.
        /// </summary>
        public TranslationItem MessageDialogDetectionFailedTitle { get { return messageDialogDetectionFailedTitle; } }

        /// <summary>
        /// Returns the translation item for the module messageDialogDetectionAborted.
        /// </summary>
        public TranslationItem MessageDialogDetectionAborted { get { return messageDialogDetectionAborted; } }

        /// <summary>
        /// Returns the translation item for the module messageDialogDetectionAbortedTitle.
        /// </summary>
        public TranslationItem MessageDialogDetectionAbortedTitle { get { return messageDialogDetectionAbortedTitle; } }

        /// <summary>
        /// Returns the translation item for the module messageBoxPluginVersionNotCompatibleTitle.
        /// </summary>
        public TranslationItem MessageBoxPluginVersionNotCompatibleTitle { get { return messageBoxPluginVersionNotCompatibleTitle; } }

        /// <summary>
        /// Returns the translation item for the module messageBoxPluginVersionNotCompatible.
        /// </summary>
        public TranslationItem MessageBoxPluginVersionNotCompatible { get { return messageBoxPluginVersionNotCompatible; } }

        /// <summary>
        /// Returns the translation item for the module messageBoxPluginVersionNotRecommendedTitle.
        /// </summary>
        public TranslationItem MessageBoxPluginVersionNotRecommendedTitle { get { return messageBoxPluginVersionNotRecommendedTitle; } }

        /// <summary>
        /// Returns the translation item for the module messageBoxPluginVersionNotRecommended.
        /// </summary>
        public TranslationItem MessageBoxPluginVersionNotRecommended { get { return messageBoxPluginVersionNotRecommended; } }

        /// <summary>
        /// Returns the translation item for the module configurationResetAllDataWarningCaption.
        /// </summary>
        public TranslationItem ConfigurationResetAllDataWarningCaption { get { return configurationResetAllDataWarningCaption; } }

        /// <summary>
        /// Returns the translation item for the module configurationResetAllDataWarning.
        /// </summary>
        public TranslationItem ConfigurationResetAllDataWarning { get { return configurationResetAllDataWarning; } }

        /// <summary>
        /// Returns the translation item for the module hintMaximumCurrentExceeded.
        /// </summary>
        public TranslationItem HintMaximumCurrentExceeded { get { return hintMaximumCurrentExceeded; } }

        /// <summary>
        /// Returns the translation item for the module hintBoostCurrentExceeded.
        /// </summary>
        public TranslationItem HintBoostCurrentExceeded { get { return hintBoostCurrentExceeded; } }

        /// <summary>
        /// Returns the translation item for the module hintRatedCurrentExceeded.
        /// </summary>
        public TranslationItem HintRatedCurrentExceeded { get { return hintRatedCurrentExceeded; } }

        /// <summary>
        /// Returns the translation item for the module checkRestartFromMemoryCard.
        /// </summary>
        public TranslationItem CheckRestartFromMemoryCard { get { return checkRestartFromMemoryCard; } }

        /// <summary>
        /// Returns the translation item for the module waitDialogResetController.
        /// </summary>
        public TranslationItem WaitDialogResetController { get { return waitDialogResetController; } }

        /// <summary>
        /// Returns the translation item for the module traceClose.
        /// </summary>
        public TranslationItem TraceClose { get { return traceClose; } }

        /// <summary>
        /// Returns the translation item for the module traceUnZoom.
        /// </summary>
        public TranslationItem TraceUnZoom { get { return traceUnZoom; } }

        /// <summary>
        /// Returns the translation item for the module traceShowSignal.
        /// </summary>
        public TranslationItem TraceShowSignal { get { return traceShowSignal; } }

        /// <summary>
        /// Returns the translation item for the module traceHideSignal.
        /// </summary>
        public TranslationItem TraceHideSignal { get { return traceHideSignal; } }

        /// <summary>
        /// Returns the translation item for the module traceInsertCam.
        /// </summary>
        public TranslationItem TraceInsertCam { get { return traceInsertCam; } }

        /// <summary>
        /// Returns the translation item for the module traceDeleteCam.
        /// </summary>
        public TranslationItem TraceDeleteCam { get { return traceDeleteCam; } }

        /// <summary>
        /// Returns the translation item for the module traceCurveSmooth.
        /// </summary>
        public TranslationItem TraceCurveSmooth { get { return traceCurveSmooth; } }

        /// <summary>
        /// Returns the translation item for the module traceLineWidth.
        /// </summary>
        public TranslationItem TraceLineWidth { get { return traceLineWidth; } }

        /// <summary>
        /// Returns the translation item for the module traceLineStyle.
        /// </summary>
        public TranslationItem TraceLineStyle { get { return traceLineStyle; } }

        /// <summary>
        /// Returns the translation item for the module traceExport.
        /// </summary>
        public TranslationItem TraceExport { get { return traceExport; } }

        /// <summary>
        /// Returns the translation item for the module traceExportCSVToClipboard.
        /// </summary>
        public TranslationItem TraceExportCSVToClipboard { get { return traceExportCSVToClipboard; } }

        /// <summary>
        /// Returns the translation item for the module traceExportDiagramAsImage.
        /// </summary>
        public TranslationItem TraceExportDiagramAsImage { get { return traceExportDiagramAsImage; } }

        /// <summary>
        /// Returns the translation item for the module traceExportAllDiagramsAsImage.
        /// </summary>
        public TranslationItem TraceExportAllDiagramsAsImage { get { return traceExportAllDiagramsAsImage; } }

        /// <summary>
        /// Returns the translation item for the module traceOriginalSize.
        /// </summary>
        public TranslationItem TraceOriginalSize { get { return traceOriginalSize; } }

        /// <summary>
        /// Returns the translation item for the module trace640Height.
        /// </summary>
        public TranslationItem Trace640Height { get { return trace640Height; } }

        /// <summary>
        /// Returns the translation item for the module trace800Height.
        /// </summary>
        public TranslationItem Trace800Height { get { return trace800Height; } }

        /// <summary>
        /// Returns the translation item for the module trace1024Height.
        /// </summary>
        public TranslationItem Trace1024Height { get { return trace1024Height; } }

        /// <summary>
        /// Returns the translation item for the module traceLeftAxis.
        /// </summary>
        public TranslationItem TraceLeftAxis { get { return traceLeftAxis; } }

        /// <summary>
        /// Returns the translation item for the module traceRightAxis.
        /// </summary>
        public TranslationItem TraceRightAxis { get { return traceRightAxis; } }

        /// <summary>
        /// Returns the translation item for the module traceDigitalDiagram.
        /// </summary>
        public TranslationItem TraceDigitalDiagram { get { return traceDigitalDiagram; } }

        /// <summary>
        /// Returns the translation item for the module traceAnalogDiagram.
        /// </summary>
        public TranslationItem TraceAnalogDiagram { get { return traceAnalogDiagram; } }

        /// <summary>
        /// Returns the translation item for the module traceMarkers.
        /// </summary>
        public TranslationItem TraceMarkers { get { return traceMarkers; } }

        /// <summary>
        /// Returns the translation item for the module traceColor.
        /// </summary>
        public TranslationItem TraceColor { get { return traceColor; } }

        /// <summary>
        /// Returns the translation item for the module traceDeltaTime.
        /// </summary>
        public TranslationItem TraceDeltaTime { get { return traceDeltaTime; } }

        /// <summary>
        /// Returns the translation item for the module traceDeltaX.
        /// </summary>
        public TranslationItem TraceDeltaX { get { return traceDeltaX; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalPosition.
        /// </summary>
        public TranslationItem TraceNominalPosition { get { return traceNominalPosition; } }

        /// <summary>
        /// Returns the translation item for the module traceActualPosition.
        /// </summary>
        public TranslationItem TraceActualPosition { get { return traceActualPosition; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalVelocity.
        /// </summary>
        public TranslationItem TraceNominalVelocity { get { return traceNominalVelocity; } }

        /// <summary>
        /// Returns the translation item for the module traceActualVelocity.
        /// </summary>
        public TranslationItem TraceActualVelocity { get { return traceActualVelocity; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalAcceleration.
        /// </summary>
        public TranslationItem TraceNominalAcceleration { get { return traceNominalAcceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceActualAcceleration.
        /// </summary>
        public TranslationItem TraceActualAcceleration { get { return traceActualAcceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalDeceleration.
        /// </summary>
        public TranslationItem TraceNominalDeceleration { get { return traceNominalDeceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceActualDeceleration.
        /// </summary>
        public TranslationItem TraceActualDeceleration { get { return traceActualDeceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalJerk.
        /// </summary>
        public TranslationItem TraceNominalJerk { get { return traceNominalJerk; } }

        /// <summary>
        /// Returns the translation item for the module traceActualJerk.
        /// </summary>
        public TranslationItem TraceActualJerk { get { return traceActualJerk; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalPositionRotative.
        /// </summary>
        public TranslationItem TraceNominalPositionRotative { get { return traceNominalPositionRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceActualPositionRotative.
        /// </summary>
        public TranslationItem TraceActualPositionRotative { get { return traceActualPositionRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalVelocityRotative.
        /// </summary>
        public TranslationItem TraceNominalVelocityRotative { get { return traceNominalVelocityRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceActualVelocityRotative.
        /// </summary>
        public TranslationItem TraceActualVelocityRotative { get { return traceActualVelocityRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalAccelerationRotative.
        /// </summary>
        public TranslationItem TraceNominalAccelerationRotative { get { return traceNominalAccelerationRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceActualAccelerationRotative.
        /// </summary>
        public TranslationItem TraceActualAccelerationRotative { get { return traceActualAccelerationRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalDecelerationRotative.
        /// </summary>
        public TranslationItem TraceNominalDecelerationRotative { get { return traceNominalDecelerationRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceActualDecelerationRotative.
        /// </summary>
        public TranslationItem TraceActualDecelerationRotative { get { return traceActualDecelerationRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalCurrent.
        /// </summary>
        public TranslationItem TraceNominalCurrent { get { return traceNominalCurrent; } }

        /// <summary>
        /// Returns the translation item for the module traceActualCurrent.
        /// </summary>
        public TranslationItem TraceActualCurrent { get { return traceActualCurrent; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalVoltage.
        /// </summary>
        public TranslationItem TraceNominalVoltage { get { return traceNominalVoltage; } }

        /// <summary>
        /// Returns the translation item for the module traceActualVoltage.
        /// </summary>
        public TranslationItem TraceActualVoltage { get { return traceActualVoltage; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalAngle.
        /// </summary>
        public TranslationItem TraceNominalAngle { get { return traceNominalAngle; } }

        /// <summary>
        /// Returns the translation item for the module traceActualAngle.
        /// </summary>
        public TranslationItem TraceActualAngle { get { return traceActualAngle; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalAngularVelocity.
        /// </summary>
        public TranslationItem TraceNominalAngularVelocity { get { return traceNominalAngularVelocity; } }

        /// <summary>
        /// Returns the translation item for the module traceActualAngularVelocity.
        /// </summary>
        public TranslationItem TraceActualAngularVelocity { get { return traceActualAngularVelocity; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalAngularAcceleration.
        /// </summary>
        public TranslationItem TraceNominalAngularAcceleration { get { return traceNominalAngularAcceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceActualAngularAcceleration.
        /// </summary>
        public TranslationItem TraceActualAngularAcceleration { get { return traceActualAngularAcceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalAngularDeceleration.
        /// </summary>
        public TranslationItem TraceNominalAngularDeceleration { get { return traceNominalAngularDeceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceActualAngularDeceleration.
        /// </summary>
        public TranslationItem TraceActualAngularDeceleration { get { return traceActualAngularDeceleration; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalPressure.
        /// </summary>
        public TranslationItem TraceNominalPressure { get { return traceNominalPressure; } }

        /// <summary>
        /// Returns the translation item for the module traceActualPressure.
        /// </summary>
        public TranslationItem TraceActualPressure { get { return traceActualPressure; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalForceRelative.
        /// </summary>
        public TranslationItem TraceNominalForceRelative { get { return traceNominalForceRelative; } }

        /// <summary>
        /// Returns the translation item for the module traceActualForceRelative.
        /// </summary>
        public TranslationItem TraceActualForceRelative { get { return traceActualForceRelative; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalForceAbsolute.
        /// </summary>
        public TranslationItem TraceNominalForceAbsolute { get { return traceNominalForceAbsolute; } }

        /// <summary>
        /// Returns the translation item for the module traceActualForceAbsolute.
        /// </summary>
        public TranslationItem TraceActualForceAbsolute { get { return traceActualForceAbsolute; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalForceAbsoluteRotative.
        /// </summary>
        public TranslationItem TraceNominalForceAbsoluteRotative { get { return traceNominalForceAbsoluteRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceActualForceAbsoluteRotative.
        /// </summary>
        public TranslationItem TraceActualForceAbsoluteRotative { get { return traceActualForceAbsoluteRotative; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalTorqueRelative.
        /// </summary>
        public TranslationItem TraceNominalTorqueRelative { get { return traceNominalTorqueRelative; } }

        /// <summary>
        /// Returns the translation item for the module traceActualTorqueRelative.
        /// </summary>
        public TranslationItem TraceActualTorqueRelative { get { return traceActualTorqueRelative; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalTorqueAbsolute.
        /// </summary>
        public TranslationItem TraceNominalTorqueAbsolute { get { return traceNominalTorqueAbsolute; } }

        /// <summary>
        /// Returns the translation item for the module traceActualTorqueAbsolute.
        /// </summary>
        public TranslationItem TraceActualTorqueAbsolute { get { return traceActualTorqueAbsolute; } }

        /// <summary>
        /// Returns the translation item for the module traceNominalPower.
        /// </summary>
        public TranslationItem TraceNominalPower { get { return traceNominalPower; } }

        /// <summary>
        /// Returns the translation item for the module traceActualPower.
        /// </summary>
        public TranslationItem TraceActualPower { get { return traceActualPower; } }

        /// <summary>
        /// Returns the translation item for the module traceMotionComplete.
        /// </summary>
        public TranslationItem TraceMotionComplete { get { return traceMotionComplete; } }
    }
}
