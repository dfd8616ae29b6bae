using System;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
     public partial class CMXHTranslationTable : DrivesTranslationTable 
    {
        #region WizardStepsUserDefinedMotorConfiguration
        /// <summary>
        /// Temperature monitoring sensor label
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel
        {
            // The property has no setter, so callers can only read the item this field holds.
            // Every property below follows the same pattern and returns its matching
            // lower-camel-case field unchanged.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel; }
        }

        /// <summary>
        /// Temperature monitoring sensor inactive
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive
        {
            // The Inactive, Digital and Analogue items are sibling choices under the sensor label
            // above. Keep them together if the set of sensor choices changes.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive; }
        }

        /// <summary>
        /// Temperature monitoring sensor digital
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital; }
        }

        /// <summary>
        /// Temperature monitoring sensor analogue
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue; }
        }

        /// <summary>
        /// Temperature monitoring Settings
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings; }
        }

        /// <summary>
        /// Temperature monitoring sensor type
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel; }
        }

        /// <summary>
        /// Temperature monitoring sensor type KTY81822xx
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx
        {
            // The KTY entries and the UserDefined entry below form one list of sensor-type
            // choices. Adding a type means adding both a property here and its backing field.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx; }
        }

        /// <summary>
        /// Temperature monitoring sensor type KTY81821xx
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx; }
        }

        /// <summary>
        /// Temperature monitoring sensor type KTY831xx
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx; }
        }

        /// <summary>
        /// Temperature monitoring sensor type KTY841xx
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx; }
        }

        /// <summary>
        /// Temperature monitoring sensor type User defined
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined
        {
            // UserDefined is kept separate from the fixed KTY types. It goes with the
            // characteristic curve and resistance items further down.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined; }
        }

        /// <summary>
        /// Temperature monitoring switch type
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType; }
        }

        /// <summary>
        /// Temperature monitoring NO
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO
        {
            // NO and NC are the two switch-type options under the switch-type item above.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO; }
        }

        /// <summary>
        /// Temperature monitoring NC
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC; }
        }

        /// <summary>
        /// Temperature monitoring Overtemperature motor
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor; }
        }

        /// <summary>
        /// Temperature monitoring Active
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive; }
        }

        /// <summary>
        /// Temperature monitoring Motor temperature warning 
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning; }
        }

        /// <summary>
        /// Temperature monitoring Short circuit monitoring
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring; }
        }

        /// <summary>
        /// Temperature monitoring Wire break monitoring
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring; }
        }

        /// <summary>
        /// Temperature monitoring Characteristic curve
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve; }
        }

        /// <summary>
        /// Temperature monitoring Resistance at 25°C
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25
        {
            // The 25°C resistance and the 100°C resistance items below are a pair. The difference
            // message after them refers to both values.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25; }
        }

        /// <summary>
        /// Temperature monitoring Resistance at 100°C
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100
        {
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100; }
        }

        /// <summary>
        /// Temperature monitoring Resistance different message
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage
        {
            // This message text relates the two resistance items above, so it must stay worded
            // consistently with them.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage; }
        }

        /// <summary>
        /// Temperature monitoring No sensor selected error
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError
        {
            // This is an error text rather than a label. It belongs to the sensor choice above,
            // not to any single sensor type.
            get { return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError; }
        }

        /// <summary>
        /// Cableset Title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetTitle
        {
            get { return wizardStepsUserDefinedMotorConfigurationCableSetTitle; }
        }

        /// <summary>
        /// Cableset motor cable
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetMotorCable
        {
            get { return wizardStepsUserDefinedMotorConfigurationCableSetMotorCable; }
        }

        /// <summary>
        /// Cableset cable length
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetCableLength
        {
            get { return wizardStepsUserDefinedMotorConfigurationCableSetCableLength; }
        }

        /// <summary>
        /// User defined motor Load user defined motor dialog title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogTitle
        {
            // The load dialog items run from here to the Help button. Title, empty-list text and
            // buttons are separate items so each can be translated on its own.
            get { return wizardStepsUserDefinedMotorConfigurationLoadDialogTitle; }
        }

        /// <summary>
        /// Load dialog No motors
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors
        {
            get { return wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors; }
        }

        /// <summary>
        /// User defined motor Load user defined motor dialog OK button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogOk
        {
            get { return wizardStepsUserDefinedMotorConfigurationLoadDialogOk; }
        }

        /// <summary>
        /// User defined motor Load user defined motor dialog CANCEL button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogCancel
        {
            get { return wizardStepsUserDefinedMotorConfigurationLoadDialogCancel; }
        }

        /// <summary>
        /// User defined motor Load user defined motor dialog Help button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogHelp
        {
            get { return wizardStepsUserDefinedMotorConfigurationLoadDialogHelp; }
        }

        /// <summary>
        /// User defined motor Manage user defined motor dialog title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogTitle
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogTitle; }
        }

        /// <summary>
        /// Manage User defined motor Rename user defined motor button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogRename
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogRename; }
        }

        /// <summary>
        /// Manage User defined motor Delete user defined motor button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogDelete
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogDelete; }
        }

        /// <summary>
        /// Import User defined motor Import user defined motor button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImport
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogImport; }
        }

        /// <summary>
        /// Export User defined motor Export user defined motor button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExport
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogExport; }
        }

        /// <summary>
        /// Manage User defined motor Close user defined motor button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogClose
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogClose; }
        }

        /// <summary>
        /// Manage User defined motor Help user defined motor button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogHelp
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogHelp; }
        }

        /// <summary>
        /// Manage User defined motor Users defined motor and AST object file
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter
        {
            // The name marks this as a file filter text. If it is assigned to a Windows Forms
            // FileDialog.Filter, the translated text must keep the pipe-separated description and
            // pattern pairs. Otherwise that property throws an ArgumentException.
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter; }
        }

        /// <summary>
        /// Import User defined motor Import user defined motor title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle
        {
            // Import and Export each have a button text above and a separate dialog title here.
            // Changing one does not change the other.
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle; }
        }

        /// <summary>
        /// Export User defined motor Export user defined motor title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle
        {
            get { return wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle; }
        }

        /// <summary>
        /// User defined motor Rename user defined motor title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogTitle
        {
            get { return wizardStepsUserDefinedMotorConfigurationRenameDialogTitle; }
        }

        /// <summary>
        /// User defined motor Rename user defined motor dialog OK button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogOk
        {
            get { return wizardStepsUserDefinedMotorConfigurationRenameDialogOk; }
        }

        /// <summary>
        /// User defined motor Rename user defined motor dialog CANCEL button
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogCancel
        {
            get { return wizardStepsUserDefinedMotorConfigurationRenameDialogCancel; }
        }
        #endregion

        #region WizardStepsAxisOptions
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsTitle
        {
            // This region starts the axis option items. They are independent of the user-defined
            // motor items above.
            get { return wizardStepsAxisOptionsTitle; }
        }

        /// <summary>
        /// External gear
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsExternalGear
        {
            get { return wizardStepsAxisOptionsExternalGear; }
        }

        /// <summary>
        /// Gear
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsGear
        {
            get { return wizardStepsAxisOptionsGear; }
        }

        /// <summary>
        /// Present
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsPresent
        {
            get { return wizardStepsAxisOptionsPresent; }
        }

        /// <summary>
        /// Setup
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsSetup
        {
            get { return wizardStepsAxisOptionsSetup; }
        }
        #endregion

        #region WizardStepsMountingKit
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsMountingKitTitle
        {
            get { return wizardStepsMountingKitTitle; }
        }

        /// <summary>
        /// Text
        /// </summary>
        public TranslationItem WizardStepsMountingKitText
        {
            get { return wizardStepsMountingKitText; }
        }
        #endregion

        #region WizardStepsAxisSetup
        /// <summary>
        /// ConnectionShaft
        /// </summary>
        public TranslationItem WizardStepsAxisSetupConnectionShaft
        {
            get { return wizardStepsAxisSetupConnectionShaft; }
        }
        #endregion

        #region WizardStepsZalleviaLinearAxisConfiguration
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTitle
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationTitle; }
        }

        /// <summary>
        /// Axis
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxis
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxis; }
        }

        /// <summary>
        /// Axis type
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisType
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxisType; }
        }

        /// <summary>
        /// Technology
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTechnology
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationTechnology; }
        }

        /// <summary>
        /// Size
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSize
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxisSize; }
        }

        /// <summary>
        /// Guidance
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuidance
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationGuidance; }
        }

        /// <summary>
        /// Variant
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationVariant
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationVariant; }
        }

        /// <summary>
        /// Working stroke (mm)
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationWorkingStroke
        {
            // The linear working stroke is labelled in millimetres. The rotative counterparts are
            // in degrees, so the two must not be swapped.
            get { return wizardStepsZalleviaLinearAxisConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Feed constant (mm/rev)
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationFeedConstant
        {
            // The feed constant is labelled in mm/rev. It appears only for linear axes and the
            // axis motor unit, never in the rotative regions.
            get { return wizardStepsZalleviaLinearAxisConfigurationFeedConstant; }
        }

        /// <summary>
        /// Internal gear
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternalGear
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationInternalGear; }
        }

        /// <summary>
        /// Not present
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNotPresent
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationNotPresent; }
        }

        /// <summary>
        /// Internal
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternal
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationInternal; }
        }

        /// <summary>
        /// No data
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNoData
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationNoData; }
        }

        /// <summary>
        /// Axis setup
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSetup
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationAxisSetup; }
        }

        /// <summary>
        /// Standard
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationStandard
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationStandard; }
        }

        /// <summary>
        /// Guided
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuided
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationGuided; }
        }

        /// <summary>
        /// Synchronized
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationSynchronized
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationSynchronized; }
        }

        /// <summary>
        /// Connection shaft
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationConnectionShaft
        {
            get { return wizardStepsZalleviaLinearAxisConfigurationConnectionShaft; }
        }
        #endregion

        #region WizardStepsZalleviaRotativeAxisConfiguration
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTitle
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationTitle; }
        }

        /// <summary>
        /// Axis
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxis
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationAxis; }
        }

        /// <summary>
        /// Axis type
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisType
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationAxisType; }
        }

        /// <summary>
        /// Axis size
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisSize
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationAxisSize; }
        }

        /// <summary>
        /// Variant
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationVariant
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationVariant; }
        }

        /// <summary>
        /// Working stroke (°)
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Unlimited
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationUnlimited
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationUnlimited; }
        }

        /// <summary>
        /// Technology
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTechnology
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationTechnology; }
        }

        /// <summary>
        /// Guidance
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationGuidance
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationGuidance; }
        }

        /// <summary>
        /// Internal gear
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationInternalGear
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationInternalGear; }
        }

        /// <summary>
        /// Present
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationPresent
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationPresent; }
        }

        /// <summary>
        /// No data
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationNoData
        {
            get { return wizardStepsZalleviaRotativeAxisConfigurationNoData; }
        }
        #endregion

        #region WizardStepsUserDefinedLinearAxisConfiguration
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTitle
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationTitle; }
        }

        /// <summary>
        /// Axis
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAxis
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationAxis; }
        }

        /// <summary>
        /// Construction
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationConstruction
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationConstruction; }
        }

        /// <summary>
        /// Technology
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTechnology
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationTechnology; }
        }

        /// <summary>
        /// Working stroke (mm)
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Unlimited
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationUnlimited
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationUnlimited; }
        }

        /// <summary>
        /// Feed constant (mm/rev)
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationFeedConstant
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationFeedConstant; }
        }

        /// <summary>
        /// Accept
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAccept
        {
            get { return wizardStepsUserDefinedLinearAxisConfigurationAccept; }
        }
        #endregion

        #region WizardStepsUserDefinedRotativeAxisConfiguration
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationTitle
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationTitle; }
        }

        /// <summary>
        /// Axis
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAxis
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationAxis; }
        }

        /// <summary>
        /// Working stroke (°)
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Unlimited
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationUnlimited
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationUnlimited; }
        }

        /// <summary>
        /// Accept
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAccept
        {
            get { return wizardStepsUserDefinedRotativeAxisConfigurationAccept; }
        }
        #endregion

        #region WizardStepsAxisMotorUnitConfiguration
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTitle
        {
            get { return wizardStepsAxisMotorUnitConfigurationTitle; }
        }

        /// <summary>
        /// Axis motor unit
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationAxisMotorUnit
        {
            get { return wizardStepsAxisMotorUnitConfigurationAxisMotorUnit; }
        }

        /// <summary>
        /// Type
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationType
        {
            get { return wizardStepsAxisMotorUnitConfigurationType; }
        }

        /// <summary>
        /// Technology
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTechnology
        {
            get { return wizardStepsAxisMotorUnitConfigurationTechnology; }
        }

        /// <summary>
        /// Size
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationSize
        {
            get { return wizardStepsAxisMotorUnitConfigurationSize; }
        }

        /// <summary>
        /// Guidance
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationGuidance
        {
            get { return wizardStepsAxisMotorUnitConfigurationGuidance; }
        }

        /// <summary>
        /// Variant
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationVariant
        {
            get { return wizardStepsAxisMotorUnitConfigurationVariant; }
        }

        /// <summary>
        /// Working stroke (mm)
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStroke
        {
            // The axis motor unit has both a millimetre stroke and a degree stroke
            // (WorkingStrokeRotative below). Callers choose between them by axis kind.
            get { return wizardStepsAxisMotorUnitConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Unlimited
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationUnlimited
        {
            get { return wizardStepsAxisMotorUnitConfigurationUnlimited; }
        }

        /// <summary>
        /// Feed constant (mm/rev)
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationFeedConstant
        {
            get { return wizardStepsAxisMotorUnitConfigurationFeedConstant; }
        }

        /// <summary>
        /// Working stroke (°)
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative
        {
            // This is the degree counterpart of WorkingStroke above, kept as a separate item so
            // each unit label is translated on its own.
            get { return wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative; }
        }

        /// <summary>
        /// Internal gear
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationInternalGear
        {
            get { return wizardStepsAxisMotorUnitConfigurationInternalGear; }
        }

        /// <summary>
        /// Motor
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationMotor
        {
            get { return wizardStepsAxisMotorUnitConfigurationMotor; }
        }

        /// <summary>
        /// Brake
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationBrake
        {
            get { return wizardStepsAxisMotorUnitConfigurationBrake; }
        }

        /// <summary>
        /// Encoder
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationEncoder
        {
            get { return wizardStepsAxisMotorUnitConfigurationEncoder; }
        }

        /// <summary>
        /// Present
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationPresent
        {
            get { return wizardStepsAxisMotorUnitConfigurationPresent; }
        }

        /// <summary>
        /// No data
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationNoData
        {
            get { return wizardStepsAxisMotorUnitConfigurationNoData; }
        }

        /// <summary>
        /// Part Number
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberTitle
        {
            // The part number has a title and a separate label. Both exist so a heading and a
            // field caption can differ.
            get { return wizardStepsAxisMotorUnitConfigurationPartNumberTitle; }
        }

        /// <summary>
        /// Part number
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberLabel
        {
            get { return wizardStepsAxisMotorUnitConfigurationPartNumberLabel; }
        }
        #endregion

        #region WizardStepsMotorControllerConfiguration
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsMotorControllerConfigurationTitle
        {
            get { return wizardStepsMotorControllerConfigurationTitle; }            
        }
        /// <summary>
        /// Motor controller
        /// </summary>
        public TranslationItem WizardStepsMotorControllerConfigurationMotorController
        {
            get { return wizardStepsMotorControllerConfigurationMotorController; }            
        }
        #endregion

        #region WizardStepsDirectDriveConfiguration
        /// <summary>
        /// Title
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationTitle
        {
            get { return wizardStepsDirectDriveConfigurationTitle; }
        }

        /// <summary>
        /// Direct drive
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationDirectDrive
        {
            get { return wizardStepsDirectDriveConfigurationDirectDrive; }
        }

        /// <summary>
        /// Type
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationType
        {
            get { return wizardStepsDirectDriveConfigurationType; }
        }

        /// <summary>
        /// Size
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationSize
        {
            get { return wizardStepsDirectDriveConfigurationSize; }
        }

        /// <summary>
        /// Variant
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationVariant
        {
            get { return wizardStepsDirectDriveConfigurationVariant; }
        }

        /// <summary>
        /// Brake
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationBrake
        {
            get { return wizardStepsDirectDriveConfigurationBrake; }
        }

        /// <summary>
        /// Working stroke
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationWorkingStroke
        {
            get { return wizardStepsDirectDriveConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Motor cable
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMotorCable
        {
            get { return wizardStepsDirectDriveConfigurationMotorCable; }
        }

        /// <summary>
        /// Cable length
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationCableLength
        {
            get { return wizardStepsDirectDriveConfigurationCableLength; }
        }

        /// <summary>
        /// No data
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationNoData
        {
            get { return wizardStepsDirectDriveConfigurationNoData; }
        }

        /// <summary>
        /// Measuring System Title
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemTitle
        {
            // The measuring system items run from here to the end of the region. The encoder
            // choices Default, Digital, Analogue, EnDat 2.1, EnDat 2.2 and Hiperface form one
            // option list.
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemTitle; }
        }

        /// <summary>
        /// Measuring system encoder type
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderType
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType; }
        }

        /// <summary>
        /// Measuring system encoder type default
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault; }
        }

        /// <summary>
        /// Measuring system encoder digital
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital; }
        }

        /// <summary>
        /// Measuring system encoder analogue
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue; }
        }

        /// <summary>
        /// Measuring system encoder serial EnDat 2.1
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            // The EnDat 2.1 and 2.2 items are distinct entries. Their texts must stay
            // distinguishable by version.
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21; }
        }

        /// <summary>
        /// Measuring system encoder serial EnDat 2.2
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22; }
        }

        /// <summary>
        /// Measuring system encoder serial Hiperface
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface; }
        }

        /// <summary>
        /// Measuring system power supply
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply; }
        }

        /// <summary>
        /// Measuring system line count
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemLineCount
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemLineCount; }
        }

        /// <summary>
        /// Measuring system option with AB track        
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack
        {
            // The AB-track and index-track options are independent items, so both may be shown at
            // once.
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack; }
        }

        /// <summary>
        /// Measuring system option with index track
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get { return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack; }
        }
        #endregion

    }
}
