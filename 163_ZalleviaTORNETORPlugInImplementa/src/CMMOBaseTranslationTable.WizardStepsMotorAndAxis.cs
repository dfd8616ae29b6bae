using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    using Zallevia.TORNETOR.PlugInBase.Drives;
    
    /// <summary>
    /// Class holding all translations for CMMO base.
    /// </summary>
    public partial class CMMOBaseTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring sensor label.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel
        {
            // The getter only hands back the stored field, with no lookup, fallback or copy, so
            // every call returns whatever that field holds at the moment.
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration sensor settings group box Inactive
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive
        {
            get
            {
                // Inactive, Digital and Analogue are three separate items, so a caller that lists
                // sensor choices has to pick up all three; adding a choice means adding another
                // property of this kind.
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration sensor settings group box Digital
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration sensor settings group box Analogue
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring settings label.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature sensor type label
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature sensor type KTY 81-822.xx
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx
        {
            get
            {
                // The KTY sensor type names are kept only in the property names; nothing in this
                // getter checks or formats them.
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature sensor type KTY 81-821.xx
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature sensor type KTY 83-1xx
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature sensor type KTY 84-1.xx
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature sensor type user defined
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined
        {
            get
            {
                // User defined is kept as its own entry alongside the fixed sensor types, so it
                // has to be added to any list of types built from these properties.
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring switch type
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring switch con-NO
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO
        {
            get
            {
                // NO and NC are two separate items that are read independently; nothing here keeps
                // them paired or mutually exclusive.
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring switch con-NC
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring overtemperature motor
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring active checkbox
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring motor temperature warning
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring short circuit monitoring
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring wire break monitoring
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring characteristic curve title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring characteristic curve resitance 25
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25
        {
            get
            {
                // Resistance25 and Resistance100 are separate entries; any rule that relates the
                // two values is not enforced by this class.
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring characteristic curve resitance 100
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring characteristic curve resistance message when value not correct
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage
        {
            get
            {
                // This item only supplies the message text; it does not check any resistance value
                // itself.
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage;
            }
        }
        
        /// <summary>
        /// Gets wizard steps user defined motor configuration temperature monitoring no sensor selected error message
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration cable set title by the actual context
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetTitle
        {
            get
            {
                // Like every property here, this is read-only, so the text can only change through
                // the stored field, never through this property.
                return this.wizardStepsUserDefinedMotorConfigurationCableSetTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration cable set motor cable label
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetMotorCable
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationCableSetMotorCable;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration cable set cable length label
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetCableLength
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationCableSetCableLength;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration load dialog title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogTitle
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration load dialog no motors text
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration load dialog ok button
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogOk
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogOk;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration load dialog cancel button
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogCancel
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogCancel;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration load dialog help button
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogHelp
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationLoadDialogHelp;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogTitle
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog rename
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogRename
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogRename;
            }
        }

        
        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog delete
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogDelete
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogDelete;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog import
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImport
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogImport;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog export
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExport
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogExport;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog close
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogClose
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogClose;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog help
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogHelp
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogHelp;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog file filter
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter
        {
            get
            {
                // This is returned like any other item; the getter does not check that the text it
                // holds is a valid file dialog filter.
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog import dialog title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration manage dialog export dialog title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration rename dialog title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogTitle
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationRenameDialogTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration rename dialog ok button
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogOk
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationRenameDialogOk;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration rename dialog cancel button
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogCancel
        {
            get
            {
                return this.wizardStepsUserDefinedMotorConfigurationRenameDialogCancel;
            }
        }

        /// <summary>
        /// Gets wizard steps axis options title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisOptionsTitle
        {
            get
            {
                return this.wizardStepsAxisOptionsTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps axis options external gear
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisOptionsExternalGear
        {
            get
            {
                return this.wizardStepsAxisOptionsExternalGear;
            }
        }

        /// <summary>
        /// Gets wizard steps axis options gear
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisOptionsGear
        {
            get
            {
                return this.wizardStepsAxisOptionsGear;
            }
        }

        /// <summary>
        /// Gets wizard steps axis options axis options present
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisOptionsPresent
        {
            get
            {
                return this.wizardStepsAxisOptionsPresent;
            }
        }

        /// <summary>
        /// Gets wizard steps axis options setup
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisOptionsSetup
        {
            get
            {
                return this.wizardStepsAxisOptionsSetup;
            }
        }

        /// <summary>
        /// Gets wizard steps mounting kit title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMountingKitTitle
        {
            get
            {
                return this.wizardStepsMountingKitTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps mounting kit text
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMountingKitText
        {
            get
            {
                return this.wizardStepsMountingKitText;
            }
        }

        /// <summary>
        /// Gets wizard steps axis setup connection shaft
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisSetupConnectionShaft
        {
            get
            {
                return this.wizardStepsAxisSetupConnectionShaft;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationTitle
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration axis
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxis
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxis;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration axis type
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisType
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxisType;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration technology
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationTechnology
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationTechnology;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration axis size
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSize
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxisSize;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration guidance
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuidance
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationGuidance;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration variant
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationVariant
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationVariant;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration working stroke
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationWorkingStroke
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationWorkingStroke;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration feed constant
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationFeedConstant
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationFeedConstant;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration internal gear
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternalGear
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationInternalGear;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration internal gear not present
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationNotPresent
        {
            get
            {
                // Axis types, guidance and gear variants each have their own entry, so linear and
                // rotative steps do not share items even where the names match.
                return this.wizardStepsZalleviaLinearAxisConfigurationNotPresent;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration of type internal
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternal
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationInternal;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration no data in the table for the selected axis
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationNoData
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationNoData;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration axis setup
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSetup
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationAxisSetup;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration of type standard
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationStandard
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationStandard;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration guidance of type guided
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuided
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationGuided;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration guidance of type synchronized
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationSynchronized
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationSynchronized;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia linear axis configuration connection shaft
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaLinearAxisConfigurationConnectionShaft
        {
            get
            {
                return this.wizardStepsZalleviaLinearAxisConfigurationConnectionShaft;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTitle
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration axis
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxis
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationAxis;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration axis type
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisType
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationAxisType;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration axis size
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisSize
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationAxisSize;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration variant
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationVariant
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationVariant;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration working stroke
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration unlimited
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationUnlimited
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationUnlimited;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration technology
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTechnology
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationTechnology;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration guidance
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationGuidance
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationGuidance;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration internal gear
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationInternalGear
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationInternalGear;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration present
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationPresent
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationPresent;
            }
        }

        /// <summary>
        /// Gets wizard steps zallevia rotative axis configuration no data
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsZalleviaRotativeAxisConfigurationNoData
        {
            get
            {
                return this.wizardStepsZalleviaRotativeAxisConfigurationNoData;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTitle
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration axis
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAxis
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationAxis;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration construction
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationConstruction
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationConstruction;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration technology
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTechnology
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationTechnology;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration working stroke
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration unlimited
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationUnlimited
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationUnlimited;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration feed constant
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationFeedConstant
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationFeedConstant;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined linear axis configuration accept
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAccept
        {
            get
            {
                return this.wizardStepsUserDefinedLinearAxisConfigurationAccept;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined rotative axis configuration title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationTitle
        {
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined rotative axis configuration axis
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAxis
        {
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationAxis;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined rotative axis configuration working stroke
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke
        {
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined rotative axis configuration unlimited
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationUnlimited
        {
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationUnlimited;
            }
        }

        /// <summary>
        /// Gets wizard steps user defined rotative axis configuration accept
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAccept
        {
            get
            {
                return this.wizardStepsUserDefinedRotativeAxisConfigurationAccept;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationTitle
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration axis motor unit
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationAxisMotorUnit
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationAxisMotorUnit;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration type
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationType
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationType;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration technology
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationTechnology
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationTechnology;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration size
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationSize
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationSize;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration guidance
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationGuidance
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationGuidance;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration variant
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationVariant
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationVariant;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration working stroke
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStroke
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationWorkingStroke;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration unlimited
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationUnlimited
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationUnlimited;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration feed constant
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationFeedConstant
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationFeedConstant;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration working stroke rotative
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative
        {
            get
            {
                // This is a separate item from the linear working stroke entry, so a rotative step
                // has to read this one and not the linear one.
                return this.wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration internal gear
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationInternalGear
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationInternalGear;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration motor
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationMotor
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationMotor;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration brake
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationBrake
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationBrake;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration encoder
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationEncoder
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationEncoder;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration present
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationPresent
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationPresent;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration no data
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationNoData
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationNoData;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration part number title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberTitle
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationPartNumberTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps axis motor unit configuration part number label
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberLabel
        {
            get
            {
                return this.wizardStepsAxisMotorUnitConfigurationPartNumberLabel;
            }
        }

        /// <summary>
        /// Gets wizard steps motor controller configuration title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMotorControllerConfigurationTitle
        {
            get
            {
                return this.wizardStepsMotorControllerConfigurationTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps motor controller configuration motor controller
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsMotorControllerConfigurationMotorController
        {
            get
            {
                return this.wizardStepsMotorControllerConfigurationMotorController;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationTitle
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration direct drive
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationDirectDrive
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationDirectDrive;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration type
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationType
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationType;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration size
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationSize
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationSize;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration variant
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationVariant
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationVariant;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration brake
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationBrake
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationBrake;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration working stroke
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationWorkingStroke
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationWorkingStroke;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration motor cable
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMotorCable
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMotorCable;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration cable length
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationCableLength
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationCableLength;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration no data
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationNoData
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationNoData;
            }
        }

        
        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system title
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemTitle
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemTitle;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system encoder
        /// type
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderType
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system encoder
        /// default
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system encoder
        /// digital
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system encoder
        /// analog
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system encoder
        /// serial enDat21
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            get
            {
                // Each serial encoder kind is its own entry; a list of encoder options has to
                // include every one of them.
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system encoder
        /// serial enDat22
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system encoder
        /// serial hiperface
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface;
            }
        }

        
        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system power
        /// supply
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system line
        /// count
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemLineCount
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemLineCount;
            }
        }
        
        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system option with AB track
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack
        {
            get
            {
                // The AB track and Index track options are two independent items; this getter does
                // not tie them together.
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack;
            }
        }

        /// <summary>
        /// Gets wizard steps direct drive configuration measuring system option with Index track
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get
            {
                return this.wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack;
            }
        }
    }
}
