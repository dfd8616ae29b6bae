using System;
using System.Text;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca
{
    /// <summary>
    /// EMCATranslationTable translation table to manage translations for EMCA plugin.
    /// </summary>
    public partial class EMCATranslationTable : DrivesTranslationTable
    {
        #region Wizade resources
        #region Connection
        /// <summary>
        /// Setup EMCA Connection. Direct shaft connection.
        /// </summary>
        public TranslationItem WizardStepsAxisSetupConnectionShaft
        {
            // Getter only, with no setter, so callers can read this item but never swap it for
            // another; the same rule holds for every property in this class.
            get { return wizardStepsAxisSetupConnectionShaft; }
        }
        #endregion
        #region Linear Axis
        /// <summary>
        /// Configure linear axis. Title.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTitle
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationTitle; }
        }
        /// <summary>
        /// Configure linear axis. Select linear axis.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxis
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxis; }
        }
        /// <summary>
        /// Configure linear axis. Type.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisType
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxisType; }
        }
        /// <summary>
        /// Configure linear axis. Technology.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTechnology
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationTechnology; }
        }
        /// <summary>
        /// Configure linear axis. Size.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSize
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxisSize; }
        }
        /// <summary>
        /// Configure linear axis. Guidance.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuidance
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationGuidance; }
        }
        /// <summary>
        /// Configure linear axis. Variant.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationVariant
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationVariant; }
        }
        /// <summary>
        /// Configure linear axis. Working stroke.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationWorkingStroke
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationWorkingStroke; }
        }
        /// <summary>
        /// Configure linear axis. Feed Constant.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationFeedConstant
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationFeedConstant; }
        }
        /// <summary>
        /// Configure linear axis. Internal Gear.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternalGear
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationInternalGear; }
        }
        /// <summary>
        /// Configure linear axis. Not present.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNotPresent
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationNotPresent; }
        }
        /// <summary>
        /// Configure linear axis. Internal.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternal
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationInternal; }
        }
        /// <summary>
        /// Configure linear axis. No Data.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNoData
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationNoData; }
        }
        /// <summary>
        /// Configure linear axis. Axis set-up.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSetup
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxisSetup; }
        }
        /// <summary>
        /// Configure linear axis. Standard.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationStandard
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationStandard; }
        }
        /// <summary>
        /// Configure linear axis. Guided.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuided
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationGuided; }
        }
        /// <summary>
        /// Configure linear axis. Synchronized.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationSynchronized
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationSynchronized; }
        }
        /// <summary>
        /// Configure linear axis. Connection.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationConnectionShaft
        {
            // This returns its own field, not the one behind WizardStepsAxisSetupConnectionShaft,
            // so changing that text leaves this one as it is.
            get { return wizardStepsZalleviaLinearAxisConfigurationConnectionShaft; }
        }
        #endregion
        #region Rotative Axis
        /// <summary>
        /// Configure rotative axis. Title.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTitle
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationTitle; }
        }
        /// <summary>
        /// Configure rotative axis. Select rotative axis.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxis
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationAxis; }
        }
        /// <summary>
        /// Configure rotative axis. Type.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisType
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationAxisType; }
        }
        /// <summary>
        /// Configure rotative axis. Size.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisSize
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationAxisSize; }
        }
        /// <summary>
        /// Configure rotative axis. Variant.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationVariant
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationVariant; }
        }
        /// <summary>
        /// Configure rotative axis. Working stroke.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke; }
        }
        /// <summary>
        /// Configure rotative axis. Unlimited.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationUnlimited
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationUnlimited; }
        }
        /// <summary>
        /// Configure rotative axis. Technology.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTechnology
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationTechnology; }
        }
        /// <summary>
        /// Configure rotative axis. Guidance.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationGuidance
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationGuidance; }
        }
        /// <summary>
        /// Configure rotative axis. Internal Gear.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationInternalGear
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationInternalGear; }
        }
        /// <summary>
        /// Configure rotative axis. Present.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationPresent
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationPresent; }
        }
        /// <summary>
        /// Configure rotative axis. No Data.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationNoData
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationNoData; }
        }
        #endregion
        #region User Linear Axis
        /// <summary>
        /// Configure user defined linear axis. Title.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTitle
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationTitle; }
        }
        /// <summary>
        /// Configure user defined linear axis. Select linear axis.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAxis
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationAxis; }
        }
        /// <summary>
        /// Configure user defined linear axis. Construction.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationConstruction
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationConstruction; }
        }
        /// <summary>
        /// Configure user defined linear axis. Technology.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTechnology
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationTechnology; }
        }
        /// <summary>
        /// Configure user defined linear axis. Working stroke.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke; }
        }
        /// <summary>
        /// Configure user defined linear axis. Unlimited.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationUnlimited
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationUnlimited; }
        }
        /// <summary>
        /// Configure user defined linear axis. Feed Constant.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationFeedConstant
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationFeedConstant; }
        }
        /// <summary>
        /// Configure user defined linear axis. Accept
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAccept
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationAccept; }
        }
        #endregion
        #region User Rotative Axis
        /// <summary>
        /// Configure user defined rotative axis. Title.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationTitle
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationTitle; }
        }
        /// <summary>
        /// Configure user defined rotative axis. Select rotative axis.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAxis
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationAxis; }
        }
        /// <summary>
        /// Configure user defined rotative axis. Working stroke.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke; }
        }
        /// <summary>
        /// Configure user defined rotative axis. Unlimited.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationUnlimited
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationUnlimited; }
        }
        /// <summary>
        /// Configure user defined rotative axis. Accept
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAccept
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationAccept; }
        }
        #endregion
        #region Motor unit (linear and rotative)
        /// <summary>
        /// Configure motor unit. Title.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTitle
        {
            get { return wizardStepsAxisMotorUnitConfigurationTitle; }
        }
        /// <summary>
        /// Configure motor unit. Select motor unit.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationAxisMotorUnit
        {
            get { return wizardStepsAxisMotorUnitConfigurationAxisMotorUnit; }
        }
        /// <summary>
        /// Configure motor unit. Type.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationType
        {
            get { return wizardStepsAxisMotorUnitConfigurationType; }
        }
        /// <summary>
        /// Configure motor unit. Technology.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTechnology
        {
            get { return wizardStepsAxisMotorUnitConfigurationTechnology; }
        }
        /// <summary>
        /// Configure motor unit. Size.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationSize
        {
            get { return wizardStepsAxisMotorUnitConfigurationSize; }
        }
        /// <summary>
        /// Configure motor unit. Guidance.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationGuidance
        {
            get { return wizardStepsAxisMotorUnitConfigurationGuidance; }
        }
        /// <summary>
        /// Configure motor unit. Variant.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationVariant
        {
            get { return wizardStepsAxisMotorUnitConfigurationVariant; }
        }
        /// <summary>
        /// Configure motor unit. Working stroke.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStroke
        {
            get { return wizardStepsAxisMotorUnitConfigurationWorkingStroke; }
        }
        /// <summary>
        /// Configure motor unit. Unlimited.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationUnlimited
        {
            get { return wizardStepsAxisMotorUnitConfigurationUnlimited; }
        }
        /// <summary>
        /// Confiigure motor unit. Feed constant.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationFeedConstant
        {
            get { return wizardStepsAxisMotorUnitConfigurationFeedConstant; }
        }
        /// <summary>
        /// Configure motor unit. Working stroke [°].
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative
        {
            // This is a separate item from WizardStepsAxisMotorUnitConfigurationWorkingStroke, so
            // the rotative working-stroke text can carry its own unit without touching the linear
            // one.
            get { return wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative; }
        }
        /// <summary>
        /// Configure motor unit. Internal gear.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationInternalGear
        {
            get { return wizardStepsAxisMotorUnitConfigurationInternalGear; }
        }
        /// <summary>
        /// Configure motor unit. Motor.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationMotor
        {
            get { return wizardStepsAxisMotorUnitConfigurationMotor; }
        }
        /// <summary>
        /// Configure motor unit. Brake.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationBrake
        {
            get { return wizardStepsAxisMotorUnitConfigurationBrake; }
        }
        /// <summary>
        /// Configure motor unit. Encoder.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationEncoder
        {
            get { return wizardStepsAxisMotorUnitConfigurationEncoder; }
        }
        /// <summary>
        /// Configure motor unit. Present.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationPresent
        {
            get { return wizardStepsAxisMotorUnitConfigurationPresent; }
        }
        /// <summary>
        /// Configure motor unit. No Data.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationNoData
        {
            get { return wizardStepsAxisMotorUnitConfigurationNoData; }
        }
        /// <summary>
        /// Configure motor unit. Part Number.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberTitle
        {
            // The Title and Label properties share the same summary, but each returns its own
            // field, so the two texts are kept apart.
            get { return wizardStepsAxisMotorUnitConfigurationPartNumberTitle; }
        }
        /// <summary>
        /// Configure motor unit. Part Number.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberLabel
        {
            // This is the label counterpart of
            // WizardStepsAxisMotorUnitConfigurationPartNumberTitle and is backed by a different
            // field.
            get { return wizardStepsAxisMotorUnitConfigurationPartNumberLabel; }
        }

        #endregion
        #region MotorController
        /// <summary>
        /// Configure motor controller. Title.
        /// </summary>
        public TranslationItem WizardStepsMotorControllerConfigurationTitle
        {
            get { return wizardStepsMotorControllerConfigurationTitle; }
        }
        /// <summary>
        /// Configure motor controller. Select motor controller.
        /// </summary>
        public TranslationItem WizardStepsMotorControllerConfigurationMotorController
        {
            get { return wizardStepsMotorControllerConfigurationMotorController; }
        }
        #endregion
        #region Direct Drive
        /// <summary>
        /// Configure direct drive. Title.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationTitle
        {
            get { return wizardStepsDirectDriveConfigurationTitle; }
        }
        /// <summary>
        /// Configure direct drive. Select direct drive.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationDirectDrive
        {
            get { return wizardStepsDirectDriveConfigurationDirectDrive; }
        }
        /// <summary>
        /// Configure direct drive. Type.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationType
        {
            get { return wizardStepsDirectDriveConfigurationType; }
        }
        /// <summary>
        /// Configure direct drive. Size.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationSize
        {
            get { return wizardStepsDirectDriveConfigurationSize; }
        }
        /// <summary>
        /// Configure direct drive. Variant.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationVariant
        {
            get { return wizardStepsDirectDriveConfigurationVariant; }
        }
        /// <summary>
        /// Configure direct drive. Brake.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationBrake
        {
            get { return wizardStepsDirectDriveConfigurationBrake; }
        }
        /// <summary>
        /// Configure direct drive. Working stroke.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationWorkingStroke
        {
            get { return wizardStepsDirectDriveConfigurationWorkingStroke; }
        }
        /// <summary>
        /// Configure direct drive. Motor cable.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMotorCable
        {
            get { return wizardStepsDirectDriveConfigurationMotorCable; }
        }
        /// <summary>
        /// Configure direct drive. Cable Length.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationCableLength
        {
            get { return wizardStepsDirectDriveConfigurationCableLength; }
        }
        /// <summary>
        /// Configure direct drive. No data.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationNoData
        {
            get { return wizardStepsDirectDriveConfigurationNoData; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemTitle
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemTitle; }
        }
        /// <summary>
        ///  Configure direct drive. EncoderType.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderType
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType; }
        }
        /// <summary>
        /// Configure direct drive. EncoderTypeDefault.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault; }
        }
        /// <summary>
        /// Configure direct drive. EncoderTypeDigital.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital; }
        }
        /// <summary>
        /// Configure direct drive. EncoderTypeAnalogue.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue; }
        }
        /// <summary>
        /// Configure direct drive. EncoderTypeSerialEnDat21.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21; }
        }
        /// <summary>
        /// Configure direct drive. EncoderTypeSerialEnDat22.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22; }
        }
        /// <summary>
        /// Configure direct drive. EncoderTypeSerialHiperface.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface; }
        }
        /// <summary>
        ///  Configure direct drive. MeasuringSystem PowerSupply.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem LineCount.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemLineCount
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemLineCount; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem OptionWithABTrack.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem OptionWithIndexTrack.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem OptionWithReferencePulse.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem OptionWithZ0Track.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem OptionWithZ1Track.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track; }
        }
        /// <summary>
        /// Configure direct drive. MeasuringSystem OptionYaskawa.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa; }
        }
        #endregion
        #region Special Drive
        /// <summary>
        /// Configure special drive. Title.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationTitle
        {
            get { return wizardStepsSpecialDriveConfigurationTitle; }
        }
        /// <summary>
        /// Configure special drive. Select special drive.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationSpecialDrive
        {
            get { return wizardStepsSpecialDriveConfigurationSpecialDrive; }
        }
        /// <summary>
        /// Configure special drive. Type.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationType
        {
            get { return wizardStepsSpecialDriveConfigurationType; }
        }
        /// <summary>
        /// Configure special drive. Size.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationSize
        {
            get { return wizardStepsSpecialDriveConfigurationSize; }
        }
        /// <summary>
        /// Configure special drive. Brake.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationBrake
        {
            get { return wizardStepsSpecialDriveConfigurationBrake; }
        }
        /// <summary>
        /// Configure special drive. Variant.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationVariant
        {
            get { return wizardStepsSpecialDriveConfigurationVariant; }
        }
        /// <summary>
        /// Configure special drive. Gear Type.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationGearType
        {
            get { return wizardStepsSpecialDriveConfigurationGearType; }
        }
        /// <summary>
        /// Configure special drive. Ratio.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationRatio
        {
            get { return wizardStepsSpecialDriveConfigurationRatio; }
        }
        /// <summary>
        /// Configure special drive. Working Stroke.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationWorkingStroke
        {
            get { return wizardStepsSpecialDriveConfigurationWorkingStroke; }
        }
        /// <summary>
        /// Configure special drive. Unlimited.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationUnlimited
        {
            get { return wizardStepsSpecialDriveConfigurationUnlimited; }
        }
        /// <summary>
        /// Configure special drive. Integral.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationIntegral
        {
            get { return wizardStepsSpecialDriveConfigurationIntegral; }
        }
        /// <summary>
        /// Configure special drive. No data.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationNoData
        {
            get { return wizardStepsSpecialDriveConfigurationNoData; }
        }
        /// <summary>
        /// Configure special drive. Motor Cable
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationMotorCable
        {
            get { return wizardStepsSpecialDriveConfigurationMotorCable; }
        }
        /// <summary>
        /// Configure special drive. Cable Length.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationCableLength
        {
            get { return wizardStepsSpecialDriveConfigurationCableLength; }
        }
        #endregion
        #region Summary Items
        /// <summary>
        /// Summary Title.
        /// </summary>
        public TranslationItem WizardStepsSummaryTitle
        {
            get { return wizardStepsSummaryTitle; }
        }
        /// <summary>
        /// Summary Motor.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotor
        {
            get { return wizardStepsSummaryMotor; }
        }
        /// <summary>
        /// Summary Motor Controller.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorController
        {
            get { return wizardStepsSummaryMotorController; }
        }
        /// <summary>
        /// Summary Motor Type.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorType
        {
            get { return wizardStepsSummaryMotorType; }
        }
        /// <summary>
        /// Summary Motor Controller Type
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorControllerType
        {
            get { return wizardStepsSummaryMotorControllerType; }
        }
        /// <summary>
        /// Summary Motor Gear.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorGear
        {
            get { return wizardStepsSummaryMotorGear; }
        }
        /// <summary>
        /// Summary Motor Brake.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorBrake
        {
            get { return wizardStepsSummaryMotorBrake; }
        }
        /// <summary>
        /// Summary Motor CableLength
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorCableLength
        {
            get { return wizardStepsSummaryMotorCableLength; }
        }
        /// <summary>
        /// Summary Motor CableLength Invalid
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorCableLengthInvalid
        {
            // This text is kept apart from WizardStepsSummaryMotorCableLength, so the invalid case
            // can read differently from a valid length.
            get { return wizardStepsSummaryMotorCableLengthInvalid; }
        }
        /// <summary>
        /// Summary Motor Encoder.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorEncoder
        {
            get { return wizardStepsSummaryMotorEncoder; }
        }
        /// <summary>
        /// Summary User defined motor.
        /// </summary>
        public TranslationItem WizardStepsSummaryUserDefinedMotor
        {
            get { return wizardStepsSummaryUserDefinedMotor; }
        }
        /// <summary>
        /// Summary Axis.
        /// </summary>
        public TranslationItem WizardStepsSummaryAxis
        {
            get { return wizardStepsSummaryAxis; }
        }
        /// <summary>
        /// Summary Axis Type.
        /// </summary>
        public TranslationItem WizardStepsSummaryAxisType
        {
            get { return wizardStepsSummaryAxisType; }
        }

        /// <summary>
        /// Summary Present.
        /// </summary>
        public TranslationItem WizardStepsSummaryPresent
        {
            get { return wizardStepsSummaryPresent; }
        }
        /// <summary>
        /// Summary Not Present.
        /// </summary>
        public TranslationItem WizardStepsSummaryNotPresent
        {
            get { return wizardStepsSummaryNotPresent; }
        }
        /// <summary>
        /// Summary None.
        /// </summary>
        public TranslationItem WizardStepsSummaryNone
        {
            get { return wizardStepsSummaryNone; }
        }
        /// <summary>
        /// Summary Unlimited.
        /// </summary>
        public TranslationItem WizardStepsSummaryUnlimited
        {
            get { return wizardStepsSummaryUnlimited; }
        }
        /// <summary>
        /// Summary User Defined Linear Axis
        /// </summary>
        public TranslationItem WizardStepsSummaryUserDefinedLinearAxis
        {
            get { return wizardStepsSummaryUserDefinedLinearAxis; }
        }
        /// <summary>
        /// Summary User Defined Rotative Axis
        /// </summary>
        public TranslationItem WizardStepsSummaryUserDefinedRotativeAxis
        {
            get { return wizardStepsSummaryUserDefinedRotativeAxis; }
        }

        #endregion
        #region Find device
        #region MessageBoxes
        /// <summary>
        /// MessageBox Device not found caption.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotFoundCaption
        {
            get { return wizardStepsMessagesFindDeviceNotFoundCaption; }
        }
        /// <summary>
        /// MessageBox Device not found message.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotFoundMessage
        {
            get { return wizardStepsMessagesFindDeviceNotFoundMessage; }
        }
        /// <summary>
        /// MessageBox Device not supported caption.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedCaption
        {
            get { return wizardStepsMessagesFindDeviceNotSupportedCaption; }
        }
        /// <summary>
        /// MessageBox Device not supported message.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedMessage
        {
            get { return wizardStepsMessagesFindDeviceNotSupportedMessage; }
        }
        /// <summary>
        /// MessageBox Device not released caption.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedCaption
        {
            get { return wizardStepsMessagesFindDeviceNotReleasedCaption; }          
        }
        /// <summary>
        /// MessageBox Device not released message.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedMessage
        {
            get { return wizardStepsMessagesFindDeviceNotReleasedMessage; }
        }
        /// <summary>
        /// MessageBox Invalid drive system caption.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidDriveSystemCaption
        {
            get { return wizardStepsMessagesFindDeviceInvalidDriveSystemCaption; }
        }
        /// <summary>
        /// MessageBox Invalid device type caption.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidDeviceTypeCaption
        {
            get { return wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption; }
        }
        /// <summary>
        /// MessageBox Invalid motion type caption.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidMotionTypeCaption
        {
            get { return wizardStepsMessagesFindDeviceInvalidMotionTypeCaption; }
        }
        /// <summary>
        /// MessageBox Detect axis message but not detect drive system.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage
        {
            // This returns a different field than WizardStepsMessagesFindDeviceWizardPanelMessage,
            // so the two texts can be edited on their own.
            get { return wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage; }
        }

        /// <summary>
        /// MessageBox WizardPanel message.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelMessage
        {
            get { return wizardStepsMessagesFindDeviceWizardPanelMessage; }
        }
        /// <summary>
        /// MessageBox WizardPanel message controller.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelController
        {
            get { return wizardStepsMessagesFindDeviceWizardPanelController; }
        }
        /// <summary>
        /// MessageBox Apply caption.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyCaption
        {
            get { return wizardStepsMessagesFindDeviceApplyCaption; }
        }
        /// <summary>
        /// MessageBox Apply message controller.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyControllerMessage
        {
            // This returns a field that is not the one behind
            // WizardStepsMessagesFindDeviceApplyMotorControllerMessage, so each of the two
            // controller texts needs its own edit.
            get { return wizardStepsMessagesFindDeviceApplyControllerMessage; }
        }
        /// <summary>
        /// MessageBox Apply message Motor.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorMessage
        {
            get { return wizardStepsMessagesFindDeviceApplyMotorMessage; }
        }
        /// <summary>
        /// MessageBox Apply message axis.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyAxisMessage
        {
            get { return wizardStepsMessagesFindDeviceApplyAxisMessage; }
        }
        /// <summary>
        /// MessageBox Apply message MotorController.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorControllerMessage
        {
            // This is separate from WizardStepsMessagesFindDeviceApplyControllerMessage; changing
            // one text does not change the other.
            get { return wizardStepsMessagesFindDeviceApplyMotorControllerMessage; }
        }
        #endregion
        #endregion
        /// <summary>
        /// Closed loop warning. Needs to write the closed loop data.
        /// </summary>
        public TranslationItem WizardStepsMessagesClosedLoopDataWarningHint
        {
            get { return wizardStepsMessagesClosedLoopDataWarningHint; }
        }
        #endregion

        #region Dialog resources
        /// <summary>
        /// EnableDeveloperModeDialog Title.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogTitle
        {
            get { return enableDeveloperModeDialogTitle; }
        }
        /// <summary>
        /// EnableDeveloperModeDialog Message.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessage
        {
            get { return enableDeveloperModeDialogMessage; }
        }
        /// <summary>
        /// EnableDeveloperModeDialog Text - Enable Button.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogEnable
        {
            get { return enableDeveloperModeDialogEnable; }
        }
        /// <summary>
        /// EnableDeveloperModeDialog Messages Success caption.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesSuccessCaption
        {
            get { return enableDeveloperModeDialogMessagesSuccessCaption; }
        }
        /// <summary>
        /// EnableDeveloperModeDialog Messages Success text.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesSuccessText
        {
            get { return enableDeveloperModeDialogMessagesSuccessText; }
        }
        /// <summary>
        /// EnableDeveloperModeDialog Messages Error caption.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesErrorCaption
        {
            get { return enableDeveloperModeDialogMessagesErrorCaption; }
        }
        /// <summary>
        /// EnableDeveloperModeDialog Messages Error text.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogMessagesErrorText
        {
            get { return enableDeveloperModeDialogMessagesErrorText; }
        }
        /// <summary>
        /// FindDeviceMultipleResultsDialog Title.
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogTitle
        {
            get { return findDeviceMultipleResultsDialogTitle; }
        }
        /// <summary>
        /// FindDeviceMultipleResultsDialog Message.
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogMessage
        {
            get { return findDeviceMultipleResultsDialogMessage; }
        }
        /// <summary>
        /// FindDeviceMultipleResultsDialog Unknown.
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogUnknown
        {
            get { return findDeviceMultipleResultsDialogUnknown; }
        }
        #endregion
    }
}
