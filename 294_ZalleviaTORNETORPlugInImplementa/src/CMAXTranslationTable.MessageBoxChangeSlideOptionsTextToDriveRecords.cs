using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Gets the translation item message box change slide options text.
        /// </summary>
        /// <value>The translation item message box change slide options text.</value>
        public TranslationItem MessageBoxChangeSlideOptionsText
        {
            // The getters in this table are read-only, so the items can only be assigned from
            // inside the class; callers read them and never replace them.
            get
            {
                return this.messageBoxChangeSlideOptionsText;
            }
        }

        /// <summary>
        /// Gets the translation item configuration info configuration name.
        /// </summary>
        /// <value>The translation item configuration info configuration name.</value>
        public TranslationItem ConfigurationName
        {
            get
            {
                return this.configurationName;
            }
        }

        /// <summary>
        /// Gets the translation item configuration info title.
        /// </summary>
        /// <value>The translation item configuration info title.</value>
        public TranslationItem ConfigurationInfoTitle
        {
            get
            {
                return this.configurationInfoTitle;
            }
        }

        /// <summary>
        /// Gets the translation item configuration actuator group box.
        /// </summary>
        /// <value>The translation item configuration actuator group box.</value>
        public TranslationItem ConfigurationActuatorGroupBox
        {
            get
            {
                return this.configurationActuatorGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration options group box.
        /// </summary>
        /// <value>The translation item configuration options group box.</value>
        public TranslationItem ConfigurationOptionsGroupBox
        {
            get
            {
                return this.configurationOptionsGroupBox;
            }
        }
        
        /// <summary>
        /// Gets the translation item configuration options D GCI group box.
        /// </summary>
        /// <value>The translation item configuration options D GCI group box.</value>
        public TranslationItem ConfigurationDGCIOptionsGroupBox
        {
            get
            {
                return this.configurationDGCIOptionsGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration cylinder type combo.
        /// </summary>
        /// <value>The translation item configuration cylinder type combo.</value>
        public TranslationItem ConfigurationCylinderTypeComboPanel
        {
            get
            {
                return this.configurationCylinderTypeComboPanel;
            }
        }

        /// <summary>
        /// Gets the translation item configuration cylinder diameter value.
        /// </summary>
        /// <value>The translation item configuration cylinder diameter value.</value>
        public TranslationItem ConfigurationCylinderDiameterValuePanel
        {
            get
            {
                return this.configurationCylinderDiameterValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item configuration cylinder length value.
        /// </summary>
        /// <value>The translation item configuration cylinder length value.</value>
        public TranslationItem ConfigurationCylinderLengthValuePanel
        {
            get
            {
                return this.configurationCylinderLengthValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item configuration piston rod diameter value.
        /// </summary>
        /// <value>The translation item configuration piston rod diameter value.</value>
        public TranslationItem ConfigurationPistonRodDiameterValuePanel
        {
            get
            {
                return this.configurationPistonRodDiameterValuePanel;
            }
        }        

        /// <summary>
        /// Gets the translation item configuration through piston rod check box.
        /// </summary>
        /// <value>The translation item configuration through piston rod check box.</value>
        public TranslationItem ConfigurationThroughPistonRodCheckBox
        {
            get
            {
                return this.configurationThroughPistonRodCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration swivel angle value.
        /// </summary>
        /// <value>The translation item configuration swivel angle value.</value>
        public TranslationItem ConfigurationSwivelAngleValuePanel
        {
            get
            {
                return this.configurationSwivelAngleValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item configuration sensor type combo.
        /// </summary>
        /// <value>The translation item configuration sensor type combo.</value>
        public TranslationItem ConfigurationSensorTypeComboPanel
        {
            get
            {
                return this.configurationSensorTypeComboPanel;
            }
        }

        /// <summary>
        /// Gets the translation item configuration sensor length value.
        /// </summary>
        /// <value>The translation item configuration sensor length value.</value>
        public TranslationItem ConfigurationSensorLengthValuePanel
        {
            get
            {
                return this.configurationSensorLengthValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item configuration sensor radius value.
        /// </summary>
        /// <value>The translation item configuration sensor radius value.</value>
        public TranslationItem ConfigurationSensorRadiusValuePanel
        {
            get
            {
                return this.configurationSensorRadiusValuePanel;
            }
        }        
        
        /// <summary>
        /// Gets the translation item configuration valve type combo.
        /// </summary>
        /// <value>The translation item configuration valve type combo.</value>
        public TranslationItem ConfigurationValveTypeComboPanel
        {
            get
            {
                return this.configurationValveTypeComboPanel;
            }
        }

        /// <summary>
        /// Gets the translation item configuration details button.
        /// </summary>
        /// <value>The translation item configuration details button.</value>
        public TranslationItem ConfigurationDetailsButton
        {
            get
            {
                return this.configurationDetailsButton;
            }
        }
        /// <summary>
        /// Gets the translation item configuration cylinder diameter imperial.
        /// </summary>
        /// <value>The translation item configuration cylinder diameter imperial.</value>
        public TranslationItem ConfigurationCylinderDiameterImperial
        {
            get
            {
                return this.configurationCylinderDiameterImperial;
            }
        }
        
        /// <summary>
        /// Gets the translation item configuration cylinder length imperial.
        /// </summary>
        /// <value>The translation item configuration cylinder length imperial.</value>
        public TranslationItem ConfigurationCylinderLengthImperial
        {
            get
            {
                return this.configurationCylinderLengthImperial;
            }
        }
        
        /// <summary>
        /// Gets the translation item configuration piston rod diameter imperial.
        /// </summary>
        /// <value>The translation item configuration piston rod diameter imperial.</value>
        public TranslationItem ConfigurationPistonRodDiameterImperial
        {
            get
            {
                return this.configurationPistonRodDiameterImperial;
            }
        }

        
        /// <summary>
        /// Gets the translation item configuration sensor length imperial.
        /// </summary>
        /// <value>The translation item configuration sensor length imperial.</value>
        public TranslationItem ConfigurationSensorLengthImperial
        {
            get
            {
                return this.configurationSensorLengthImperial;
            }
        }

        /// <summary>
        /// Gets the translation item configuration double axis check box.
        /// </summary>
        /// <value>The translation item configuration double axis check box.</value>
        public TranslationItem ConfigurationDoubleAxisCheckBox
        {
            get
            {
                return this.configurationDoubleAxisCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration clamping unit check box.
        /// </summary>
        /// <value>The translation item configuration clamping unit check box.</value>
        public TranslationItem ConfigurationClampingUnitCheckBox
        {
            get
            {
                return this.configurationClampingUnitCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration DGCI clamping unit check box.
        /// </summary>
        /// <value>The translation item configuration DGCI clamping unit check box.</value>
        public TranslationItem ConfigurationDGCIClampingUnitCheckBox
        {
            get
            {
                return this.configurationDGCIClampingUnitCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration additional slide on left check box.
        /// </summary>
        /// <value>The translation item configuration additional slide on left check box.</value>
        public TranslationItem ConfigurationAdditionalSlideOnLeftCheckBox
        {
            get
            {
                return this.configurationAdditionalSlideOnLeftCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration additional slide on right check box.
        /// </summary>
        /// <value>The translation item configuration additional slide on right check box.</value>
        public TranslationItem ConfigurationAdditionalSlideOnRightCheckBox
        {
            get
            {
                return this.configurationAdditionalSlideOnRightCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration lubrication adapter check box.
        /// </summary>
        /// <value>The translation item configuration lubrication adapter check box.</value>
        public TranslationItem ConfigurationLubricationAdapterCheckBox
        {
            get
            {
                return this.configurationLubricationAdapterCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration protected recirculating ball bearing guide check box.
        /// </summary>
        /// <value>The translation item configuration protected recirculating ball bearing guide check box.</value>
        public TranslationItem ConfigurationProtectedRecirculatingBallBearingGuideCheckBox
        {
            get
            {
                return this.configurationProtectedRecirculatingBallBearingGuideCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item configuration info help link.
        /// </summary>
        /// <value>The translation item configuration info help link.</value>
        public TranslationItem ConfigurationInfoHelpLink
        {
            get
            {
                return this.configurationInfoHelpLink;
            }
        }

        /// <summary>
        /// Gets the translation item configuration info nominal length.
        /// </summary>
        /// <value>The translation item configuration info nominal length.</value>
        
        public TranslationItem ConfigurationInfoNominalLength
        {
            get
            {
                return this.configurationInfoNominalLength;
            }
        }
        
        /// <summary>
        /// Gets the translation item sensor length.
        /// </summary>
        /// <value>The translation item sensor length.</value>
        public TranslationItem ConfigurationInfoSensorLength
        {
            get
            {
                return this.configurationInfoSensorLength;
            }
        }

        /// <summary>
        /// Gets the translation item application data name.
        /// </summary>
        /// <value>The translation item application data name.</value>
        public TranslationItem ApplicationDataName
        {
            get
            {
                return this.applicationDataName;
            }
        }

        /// <summary>
        /// Gets the translation item application data info title.
        /// </summary>
        /// <value>The translation item application data info title.</value>
        public TranslationItem ApplicationDataInfoTitle
        {
            get
            {
                return this.applicationDataInfoTitle;
            }
        }

        /// <summary>
        /// Gets the translation item application data base data.
        /// </summary>
        /// <value>The translation item application data base data.</value>
        public TranslationItem ApplicationDataBaseDataGroupBox
        {
            get
            {
                return this.applicationDataBaseDataGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item application data mass without workpiece value.
        /// </summary>
        /// <value>The translation item application data mass without workpiece value.</value>
        public TranslationItem ApplicationDataMassWithoutWorkPieceValuePanel
        {
            get
            {
                return this.applicationDataMassWithoutWorkPieceValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data moment without workpiece value.
        /// </summary>
        /// <value>The translation item application data moment without workpiece value.</value>
        public TranslationItem ApplicationDataMomentWithoutWorkPieceValuePanel
        {
            get
            {
                return this.applicationDataMomentWithoutWorkPieceValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data auxiliary mass value.
        /// </summary>
        /// <value>The translation item application data auxiliary mass value.</value>
        public TranslationItem ApplicationDataAuxiliaryMassValuePanel
        {
            get
            {
                return this.applicationDataAuxiliaryMassValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data auxiliary moment value.
        /// </summary>
        /// <value>The translation item application data auxiliary moment value.</value>
        public TranslationItem ApplicationDataAuxiliaryMomentValuePanel
        {
            get
            {
                return this.applicationDataAuxiliaryMomentValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data workpiece loaded at power on check box.
        /// </summary>
        /// <value>The translation item application data workpiece loaded at power on check box.</value>
        public TranslationItem ApplicationDataWorkPieceLoadedAtPowerOnCheckBox
        {
            get
            {
                return this.applicationDataWorkPieceLoadedAtPowerOnCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item application data supply pressure value.
        /// </summary>
        /// <value>The translation item application data supply pressure value.</value>
        public TranslationItem ApplicationDataSupplyPressureValuePanel
        {
            get
            {
                return this.applicationDataSupplyPressureValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data fitting position value.
        /// </summary>
        /// <value>The translation item application data fitting position value.</value>
        public TranslationItem ApplicationDataFittingPositionValuePanel
        {
            get
            {
                return this.applicationDataFittingPositionValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data position control.
        /// </summary>
        /// <value>The translation item application data position control.</value>
        public TranslationItem ApplicationDataPositionControlGroupBox
        {
            get
            {
                return this.applicationDataPositionControlGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item application data position control speed value.
        /// </summary>
        /// <value>The translation item application data position control speed value.</value>
        public TranslationItem ApplicationDataPositionControlSpeedValuePanel
        {
            get
            {
                return this.applicationDataPositionControlSpeedValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data position control acceleration value.
        /// </summary>
        /// <value>The translation item application data position control acceleration value.</value>
        public TranslationItem ApplicationDataPositionControlAccelerationValuePanel
        {
            get
            {
                return this.applicationDataPositionControlAccelerationValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data position control deceleration value.
        /// </summary>
        /// <value>The translation item application data position control deceleration value.</value>
        public TranslationItem ApplicationDataPositionControlDecelerationValuePanel
        {
            get
            {
                return this.applicationDataPositionControlDecelerationValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data position control tolerance value.
        /// </summary>
        /// <value>The translation item application data position control tolerance value.</value>
        public TranslationItem ApplicationDataPositionControlToleranceValuePanel
        {
            get
            {
                return this.applicationDataPositionControlToleranceValuePanel;
            }
        }

        /// <summary>
        /// This getter returns the item for the stop ramp value panel in the position control
        /// group. It follows the same pattern as its neighbours, and the name keeps the spelling
        /// "Rampe" exactly as used elsewhere.
        /// </summary>
        public TranslationItem ApplicationDataPositionControlStopRampeValuePanel
        {
            get
            {
                return this.applicationDataPositionControlStopRampeValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data force control.
        /// </summary>
        /// <value>The translation item application data force control.</value>
        public TranslationItem ApplicationDataForceControlGroupBox
        {
            get
            {
                return this.applicationDataForceControlGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item application data force control speed value.
        /// </summary>
        /// <value>The translation item application data force control speed value.</value>
        public TranslationItem ApplicationDataForceControlSpeedValuePanel
        {
            get
            {
                return this.applicationDataForceControlSpeedValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data force control force ramp value.
        /// </summary>
        /// <value>The translation item application data force control force ramp value.</value>
        public TranslationItem ApplicationDataForceControlForceRampValuePanel
        {
            get
            {
                return this.applicationDataForceControlForceRampValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item application data force control tolerance value.
        /// </summary>
        /// <value>The translation item application data force control tolerance value.</value>
        public TranslationItem ApplicationDataForceControlToleranceValuePanel
        {
            get
            {
                return this.applicationDataForceControlToleranceValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure name.
        /// </summary>
        /// <value>The translation item measure name.</value>
        public TranslationItem MeasureName
        {
            get
            {
                return this.measureName;
            }
        }

        /// <summary>
        /// Gets the translation item measure info title.
        /// </summary>
        /// <value>The translation item measure info title.</value>
        public TranslationItem MeasureInfoTitle
        {
            get
            {
                return this.measureInfoTitle;
            }
        }

        /// <summary>
        /// Gets the translation item measure position control tab page.
        /// </summary>
        /// <value>The translation item measure position control tab page.</value>
        public TranslationItem MeasurePositionControlTabPage
        {
            get
            {
                return this.measurePositionControlTabPage;
            }
        }

        /// <summary>
        /// Gets the translation item measure force control tab page.
        /// </summary>
        /// <value>The translation item measure force control tab page.</value>
        public TranslationItem MeasureForceControlTabPage
        {
            get
            {
                return this.measureForceControlTabPage;
            }
        }

        /// <summary>
        /// Gets the translation item measure working stroke value.
        /// </summary>
        /// <value>The translation item measure working stroke value.</value>
        public TranslationItem MeasureWorkingStrokeValuePanel
        {
            get
            {
                return this.measureWorkingStrokeValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure offset axis zero point value.
        /// </summary>
        /// <value>The translation item measure offset axis zero point value.</value>
        public TranslationItem MeasureOffsetAxisZeroPointValuePanel
        {
            get
            {
                return this.measureOffsetAxisZeroPointValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure project zero point value.
        /// </summary>
        /// <value>The translation item measure project zero point value.</value>
        public TranslationItem MeasureProjectZeroPointValuePanel
        {
            get
            {
                return this.measureProjectZeroPointValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure upper software end position value.
        /// </summary>
        /// <value>The translation item measure upper software end position value.</value>
        public TranslationItem MeasureUpperSoftwareEndPositionValuePanel
        {
            get
            {
                return this.measureUpperSoftwareEndPositionValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure lower software end position value.
        /// </summary>
        /// <value>The translation item measure lower software end position value.</value>
        public TranslationItem MeasureLowerSoftwareEndPositionValuePanel
        {
            get
            {
                return this.measureLowerSoftwareEndPositionValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure usable stroke value.
        /// </summary>
        /// <value>The translation item measure usable stroke value.</value>
        public TranslationItem MeasureUsableStrokeValuePanel
        {
            get
            {
                return this.measureUsableStrokeValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure distance KR value.
        /// </summary>
        /// <value>The translation item measure distance KR value.</value>
        public TranslationItem MeasureDistanceKRValuePanel
        {
            get
            {
                return this.measureDistanceKRValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure distance KL value.
        /// </summary>
        /// <value>The translation item measure distance KL value.</value>
        public TranslationItem MeasureDistanceKLValuePanel
        {
            get
            {
                return this.measureDistanceKLValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure positive direction.
        /// </summary>
        /// <value>The translation item measure positive direction.</value>
        public TranslationItem MeasurePositiveDirectionGroupBox
        {
            get
            {
                return this.measurePositiveDirectionGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item measure negative direction.
        /// </summary>
        /// <value>The translation item measure negative direction.</value>
        public TranslationItem MeasureNegativeDirectionGroupBox
        {
            get
            {
                return this.measureNegativeDirectionGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item measure maximum force value.
        /// </summary>
        /// <value>The translation item measure maximum force value.</value>
        public TranslationItem MeasureMaximumForceValuePanel
        {
            get
            {
                return this.measureMaximumForceValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure permissible force value.
        /// </summary>
        /// <value>The translation item measure permissible force value.</value>
        public TranslationItem MeasurePermissibleForceValuePanel
        {
            get
            {
                return this.measurePermissibleForceValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item measure maximum force description.
        /// </summary>
        /// <value>The translation item measure maximum force description.</value>
        public TranslationItem MeasureMaximumForceDescription
        {
            get
            {
                return this.measureMaximumForceDescription;
            }
        }

        /// <summary>
        /// Gets the translation item measure permissible force description.
        /// </summary>
        /// <value>The translation item measure permissible force description.</value>
        public TranslationItem MeasurePermissibleForceDescription
        {
            get
            {
                return this.measurePermissibleForceDescription;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode name.
        /// </summary>
        /// <value>The translation item jog mode name.</value>
        public TranslationItem JogModeName
        {
            get
            {
                return this.jogModeName;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode info title.
        /// </summary>
        /// <value>The translation item jog mode info title.</value>
        public TranslationItem JogModeInfoTitle
        {
            get
            {
                return this.jogModeInfoTitle;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode crawling velocity value.
        /// </summary>
        /// <value>The translation item jog mode crawling velocity value.</value>
        public TranslationItem JogModeCrawlingVelocityValuePanel
        {
            get
            {
                return this.jogModeCrawlingVelocityValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode max velocity value.
        /// </summary>
        /// <value>The translation item jog mode max velocity value.</value>
        public TranslationItem JogModeMaxVelocityValuePanel
        {
            get
            {
                return this.jogModeMaxVelocityValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode acceleration value.
        /// </summary>
        /// <value>The translation item jog mode acceleration value.</value>
        public TranslationItem JogModeAccelerationValuePanel
        {
            get
            {
                return this.jogModeAccelerationValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode deceleration value.
        /// </summary>
        /// <value>The translation item jog mode deceleration value.</value>
        public TranslationItem JogModeDecelerationValuePanel
        {
            get
            {
                return this.jogModeDecelerationValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode slow moving time value.
        /// </summary>
        /// <value>The translation item jog mode slow moving time value.</value>
        public TranslationItem JogModeSlowMovingTimeValuePanel
        {
            get
            {
                return this.jogModeSlowMovingTimeValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode auxiliary mass value.
        /// </summary>
        /// <value>The translation item jog mode auxiliary mass value.</value>
        public TranslationItem JogModeAuxiliaryMassValuePanel
        {
            get
            {
                return this.jogModeAuxiliaryMassValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode auxiliary moment value.
        /// </summary>
        /// <value>The translation item jog mode auxiliary moment value.</value>
        public TranslationItem JogModeAuxiliaryMomentValuePanel
        {
            get
            {
                return this.jogModeAuxiliaryMomentValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item jog mode reset auxiliary mass button.
        /// </summary>
        /// <value>The translation item jog mode reset auxiliary mass button.</value>
        public TranslationItem JogModeResetAuxiliaryMassButton
        {
            get
            {
                return this.jogModeResetAuxiliaryMassButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode name.
        /// </summary>
        /// <value>The translation item direct mode name.</value>
        public TranslationItem DirectModeName
        {
            get
            {
                return this.directModeName;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode info title.
        /// </summary>
        /// <value>The translation item direct mode info title.</value>
        public TranslationItem DirectModeInfoTitle
        {
            get
            {
                return this.directModeInfoTitle;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode position mode tab page.
        /// </summary>
        /// <value>The translation item direct mode position mode tab page.</value>
        public TranslationItem DirectModePositionModeTabPage
        {
            get
            {
                return this.directModePositionModeTabPage;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode position mode speed value.
        /// </summary>
        /// <value>The translation item direct mode position mode speed value.</value>
        public TranslationItem DirectModePositionModeSpeedValuePanel
        {
            get
            {
                return this.directModePositionModeSpeedValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode position mode acceleration value.
        /// </summary>
        /// <value>The translation item direct mode position mode acceleration value.</value>
        public TranslationItem DirectModePositionModeAccelerationValuePanel
        {
            get
            {
                return this.directModePositionModeAccelerationValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode position mode deceleration value.
        /// </summary>
        /// <value>The translation item direct mode position mode deceleration value.</value>
        public TranslationItem DirectModePositionModeDecelerationValuePanel
        {
            get
            {
                return this.directModePositionModeDecelerationValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode force mode tab page.
        /// </summary>
        /// <value>The translation item direct mode force mode tab page.</value>
        public TranslationItem DirectModeForceModeTabPage
        {
            get
            {
                return this.directModeForceModeTabPage;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode force mode speed value.
        /// </summary>
        /// <value>The translation item direct mode force mode speed value.</value>
        public TranslationItem DirectModeForceModeSpeedValuePanel
        {
            get
            {
                return this.directModeForceModeSpeedValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode force tolerance value.
        /// </summary>
        /// <value>The translation item direct mode force tolerance value.</value>
        public TranslationItem DirectModeForceToleranceValuePanel
        {
            get
            {
                return this.directModeForceToleranceValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode tolerance value.
        /// </summary>
        /// <value>The translation item direct mode tolerance value.</value>
        public TranslationItem DirectModeToleranceValuePanel
        {
            get
            {
                return this.directModeToleranceValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode auxiliary mass value.
        /// </summary>
        /// <value>The translation item direct mode auxiliary mass value.</value>
        public TranslationItem DirectModeAuxiliaryMassValuePanel
        {
            get
            {
                return this.directModeAuxiliaryMassValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode auxiliary moment value.
        /// </summary>
        /// <value>The translation item direct mode auxiliary moment value.</value>
        public TranslationItem DirectModeAuxiliaryMomentValuePanel
        {
            get
            {
                return this.directModeAuxiliaryMomentValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode force ramp value.
        /// </summary>
        /// <value>The translation item direct mode force ramp value.</value>
        public TranslationItem DirectModeForceRampValuePanel
        {
            get
            {
                return this.directModeForceRampValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset auxiliary mass button.
        /// </summary>
        /// <value>The translation item direct mode reset auxiliary mass button.</value>
        public TranslationItem DirectModeResetAuxiliaryMassButton
        {
            get
            {
                return this.directModeResetAuxiliaryMassButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset position control velocity button.
        /// </summary>
        /// <value>The translation item direct mode reset position control velocity button.</value>
        public TranslationItem DirectModeResetPositionControlVelocityButton
        {
            get
            {
                return this.directModeResetPositionControlVelocityButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset position control acceleration button.
        /// </summary>
        /// <value>The translation item direct mode reset position control acceleration button.</value>
        public TranslationItem DirectModeResetPositionControlAccelerationButton
        {
            get
            {
                return this.directModeResetPositionControlAccelerationButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset position control deceleration button.
        /// </summary>
        /// <value>The translation item direct mode reset position control deceleration button.</value>
        public TranslationItem DirectModeResetPositionControlDecelerationButton
        {
            get
            {
                return this.directModeResetPositionControlDecelerationButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset position control Tolerance button.
        /// </summary>
        /// <value>The translation item direct mode reset position control Tolerance button.</value>
        public TranslationItem DirectModeResetPositionControlToleranceButton
        {
            get
            {
                return this.directModeResetPositionControlToleranceButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset force control velocity button.
        /// </summary>
        /// <value>The translation item direct mode reset force control velocity button.</value>
        public TranslationItem DirectModeResetForceControlVelocityButton
        {
            get
            {
                return this.directModeResetForceControlVelocityButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset force control tolerance button.
        /// </summary>
        /// <value>The translation item direct mode reset force control tolerance button.</value>
        public TranslationItem DirectModeResetForceControlToleranceButton
        {
            get
            {
                return this.directModeResetForceControlToleranceButton;
            }
        }

        /// <summary>
        /// Gets the translation item direct mode reset force control force ramp button.
        /// </summary>
        /// <value>The translation item direct mode reset force control force ramp button.</value>
        public TranslationItem DirectModeResetForceControlForceRampButton
        {
            get
            {
                return this.directModeResetForceControlForceRampButton;
            }
        }

        /// <summary>
        /// Gets the translation item homing name.
        /// </summary>
        /// <value>The translation item homing name.</value>
        public TranslationItem HomingName
        {
            get
            {
                return this.homingName;
            }
        }

        /// <summary>
        /// Gets the translation item homing info title.
        /// </summary>
        /// <value>The translation item homing info title.</value>
        public TranslationItem HomingInfoTitle
        {
            get
            {
                return this.homingInfoTitle;
            }
        }

        /// <summary>
        /// Gets the translation item homing method combo.
        /// </summary>
        /// <value>The translation item homing method combo.</value>
        public TranslationItem HomingMethodComboPanel
        {
            get
            {
                return this.homingMethodComboPanel;
            }
        }

        /// <summary>
        /// Gets the translation item homing method current position.
        /// </summary>
        /// <value>The translation item homing method current position.</value>
        public TranslationItem HomingMethodCurrentPosition
        {
            get
            {
                return this.homingMethodCurrentPosition;
            }
        }

        /// <summary>
        /// Gets the translation item homing method block negative.
        /// </summary>
        /// <value>The translation item homing method block negative.</value>
        public TranslationItem HomingMethodBlockNegative
        {
            get
            {
                return this.homingMethodBlockNegative;
            }
        }

        /// <summary>
        /// Gets the translation item homing method block positive.
        /// </summary>
        /// <value>The translation item homing method block positive.</value>
        public TranslationItem HomingMethodBlockPositive
        {
            get
            {
                return this.homingMethodBlockPositive;
            }
        }

        /// <summary>
        /// Gets the translation item homing.
        /// </summary>
        /// <value>The translation item homing.</value>
        public TranslationItem HomingGroupBox
        {
            get
            {
                return this.homingGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item homing offset axis zero point value.
        /// </summary>
        /// <value>The translation item homing offset axis zero point value.</value>
        public TranslationItem HomingOffsetAxisZeroPointValuePanel
        {
            get
            {
                return this.homingOffsetAxisZeroPointValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item homing velocity value.
        /// </summary>
        /// <value>The translation item homing velocity value.</value>
        public TranslationItem HomingVelocityValuePanel
        {
            get
            {
                return this.homingVelocityValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item homing auxiliary mass value.
        /// </summary>
        /// <value>The translation item homing auxiliary mass value.</value>
        public TranslationItem HomingAuxiliaryMassValuePanel
        {
            get
            {
                return this.homingAuxiliaryMassValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item homing auxiliary moment value.
        /// </summary>
        /// <value>The translation item homing auxiliary moment value.</value>
        public TranslationItem HomingAuxiliaryMomentValuePanel
        {
            get
            {
                return this.homingAuxiliaryMomentValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item homing reset auxiliary mass button.
        /// </summary>
        /// <value>The translation item homing reset auxiliary mass button.</value>
        public TranslationItem HomingResetAuxiliaryMassButton
        {
            get
            {
                return this.homingResetAuxiliaryMassButton;
            }
        }

        /// <summary>
        /// Gets the translation item homing start button.
        /// </summary>
        /// <value>The translation item homing start button.</value>
        public TranslationItem HomingStartButton
        {
            get
            {
                return this.homingStartButton;
            }
        }

        /// <summary>
        /// Gets the translation item homing stop button.
        /// </summary>
        /// <value>The translation item homing stop button.</value>
        public TranslationItem HomingStopButton
        {
            get
            {
                return this.homingStopButton;
            }
        }

        /// <summary>
        /// Gets the translation item movement test movement test group box.
        /// </summary>
        /// <value>The translation item movement test movement test group box.</value>
        public TranslationItem MovementTestMovementTestGroupBox
        {
            get
            {
                return this.movementTestMovementTestGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item movement test start movement test button.
        /// </summary>
        /// <value>The translation item movement test start movement test button.</value>
        public TranslationItem MovementTestStartMovementTestButton
        {
            get
            {
                return this.movementTestStartMovementTestButton;
            }
        }

        /// <summary>
        /// Gets the translation item movement test skip movement test button.
        /// </summary>
        /// <value>The translation item movement test skip movement test button.</value>
        public TranslationItem MovementTestSkipMovementTestButton
        {
            get
            {
                return this.movementTestSkipMovementTestButton;
            }
        }

        /// <summary>
        /// Gets the translation item movement test reset movement test button.
        /// </summary>
        /// <value>The translation item movement test reset movement test button.</value>
        public TranslationItem MovementTestResetMovementTestButton
        {
            get
            {
                return this.movementTestResetMovementTestButton;
            }
        }

        /// <summary>
        /// Gets the translation item movement test start movement test.
        /// </summary>
        /// <value>The translation item movement test start movement test.</value>
        public TranslationItem MovementTestStartMovementTest
        {
            get
            {
                return this.movementTestStartMovementTest;
            }
        }

        /// <summary>
        /// Gets the translation item movement test stop movement test.
        /// </summary>
        /// <value>The translation item movement test stop movement test.</value>
        public TranslationItem MovementTestStopMovementTest
        {
            get
            {
                return this.movementTestStopMovementTest;
            }
        }

        /// <summary>
        /// Gets the translation item movement test movement test needed.
        /// </summary>
        /// <value>The translation item movement test movement test needed.</value>
        public TranslationItem MovementTestMovementTestNeeded
        {
            get
            {
                return this.movementTestMovementTestNeeded;
            }
        }

        /// <summary>
        /// Gets the translation item movement test movement test executed.
        /// </summary>
        /// <value>The translation item movement test movement test executed.</value>
        public TranslationItem MovementTestMovementTestExecuted
        {
            get
            {
                return this.movementTestMovementTestExecuted;
            }
        }

        /// <summary>
        /// Gets the translation item movement test hardware exchanged.
        /// </summary>
        /// <value>The translation item movement test hardware exchanged.</value>
        public TranslationItem MovementTestHardwareExchanged
        {
            get
            {
                return this.movementTestHardwareExchanged;
            }
        }

        /// <summary>
        /// Gets the translation item movement test movement test ambiguous.
        /// </summary>
        /// <value>The translation item movement test movement test ambiguous.</value>
        public TranslationItem MovementTestMovementTestAmbiguous
        {
            get
            {
                return this.movementTestMovementTestAmbiguous;
            }
        }

        /// <summary>
        /// Gets the translation item movement test movement test failed.
        /// </summary>
        /// <value>The translation item movement test movement test failed.</value>
        public TranslationItem MovementTestMovementTestFailed
        {
            get
            {
                return this.movementTestMovementTestFailed;
            }
        }

        /// <summary>
        /// Gets the translation item movement test movement test successful.
        /// </summary>
        /// <value>The translation item movement test movement test successful.</value>
        public TranslationItem MovementTestMovementTestSuccessful
        {
            get
            {
                return this.movementTestMovementTestSuccessful;
            }
        }

        /// <summary>
        /// Gets the translation item movement test movement test skipped.
        /// </summary>
        /// <value>The translation item movement test movement test skipped.</value>
        public TranslationItem MovementTestMovementTestSkipped
        {
            get
            {
                return this.movementTestMovementTestSkipped;
            }
        }

        /// <summary>
        /// Gets the translation item movement test valve control value.
        /// </summary>
        /// <value>The translation item movement test valve control value.</value>
        public TranslationItem MovementTestValveControlValue
        {
            get
            {
                return this.movementTestValveControlValue;
            }
        }

        /// <summary>
        /// Gets the translation item identification identification group box.
        /// </summary>
        /// <value>The translation item identification identification group box.</value>
        public TranslationItem IdentificationIdentificationGroupBox
        {
            get
            {
                return this.identificationIdentificationGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item identification characteristics group box.
        /// </summary>
        /// <value>The translation item identification characteristics group box.</value>
        public TranslationItem IdentificationCharacteristicsGroupBox
        {
            get
            {
                return this.identificationCharacteristicsGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item identification reached velocity.
        /// </summary>
        /// <value>The translation item identification reached velocity.</value>
        public TranslationItem IdentificationReachedVelocity
        {
            get
            {
                return this.identificationReachedVelocity;
            }
        }

        /// <summary>
        /// Gets the translation item identification reached acceleration.
        /// </summary>
        /// <value>The translation item identification reached acceleration.</value>
        public TranslationItem IdentificationReachedAcceleration
        {
            get
            {
                return this.identificationReachedAcceleration;
            }
        }

        /// <summary>
        /// Gets the translation item identification reached deceleration.
        /// </summary>
        /// <value>The translation item identification reached deceleration.</value>
        public TranslationItem IdentificationReachedDeceleration
        {
            get
            {
                return this.identificationReachedDeceleration;
            }
        }

        /// <summary>
        /// Gets the translation item identification reached velocity old, w/o unit.
        /// </summary>
        /// <value>The translation item identification reached velocity old, w/o unit.</value>
        public TranslationItem IdentificationReachedVelocityOld
        {
            // This item and the other two "Old" items are kept apart from the plain reached
            // velocity, acceleration and deceleration items. Code that shows a unit beside a value
            // should pick the matching pair and not swap them.
            get
            {
                return this.identificationReachedVelocityOld;
            }
        }

        /// <summary>
        /// Gets the translation item identification reached acceleration old, w/o unit.
        /// </summary>
        /// <value>The translation item identification reached acceleration old, w/o unit.</value>
        public TranslationItem IdentificationReachedAccelerationOld
        {
            get
            {
                return this.identificationReachedAccelerationOld;
            }
        }

        /// <summary>
        /// Gets the translation item identification reached deceleration old, w/o unit.
        /// </summary>
        /// <value>The translation item identification reached deceleration old, w/o unit.</value>
        public TranslationItem IdentificationReachedDecelerationOld
        {
            get
            {
                return this.identificationReachedDecelerationOld;
            }
        }

        /// <summary>
        /// Gets the translation item identification positive direction.
        /// </summary>
        /// <value>The translation item identification positive direction.</value>
        public TranslationItem IdentificationPositiveDirection
        {
            get
            {
                return this.identificationPositiveDirection;
            }
        }

        /// <summary>
        /// Gets the translation item identification negative direction.
        /// </summary>
        /// <value>The translation item identification negative direction.</value>
        public TranslationItem IdentificationNegativeDirection
        {
            get
            {
                return this.identificationNegativeDirection;
            }
        }

        /// <summary>
        /// Gets the translation item identification identification.
        /// </summary>
        /// <value>The translation item identification identification button.</value>
        public TranslationItem IdentificationIdentificationButton
        {
            get
            {
                return this.identificationIdentificationButton;
            }
        }

        /// <summary>
        /// Gets the translation item reset identification identification.
        /// </summary>
        /// <value>The translation item reset identification identification button.</value>
        public TranslationItem IdentificationResetIdentificationButton
        {
            get
            {
                return this.identificationResetIdentificationButton;
            }
        }

        /// <summary>
        /// Gets the translation item identification mode 0.
        /// </summary>
        /// <value>The translation item identification mode 0.</value>
        public TranslationItem IdentificationMode0
        {
            get
            {
                return this.identificationMode0;
            }
        }

        /// <summary>
        /// Gets the translation item identification mode 1.
        /// </summary>
        /// <value>The translation item identification mode 1.</value>
        public TranslationItem IdentificationMode1
        {
            get
            {
                return this.identificationMode1;
            }
        }

        /// <summary>
        /// Gets the translation item identification mode unknown.
        /// </summary>
        /// <value>The translation item identification mode unknown.</value>
        public TranslationItem UnknownIdentificationMode
        {
            // This getter is listed next to the mode 0 and mode 1 items but has its own name. A
            // caller that looks up these three items by name pattern will not find it under the
            // identification prefix.
            get
            {
                return this.unknownIdentificationMode;
            }
        }

        /// <summary>
        /// Gets the translation item identification start identification.
        /// </summary>
        /// <value>The translation item identification start identification.</value>
        public TranslationItem IdentificationStartIdentification
        {
            get
            {
                return this.identificationStartIdentification;
            }
        }

        /// <summary>
        /// Gets the translation item identification stop identification.
        /// </summary>
        /// <value>The translation item identification stop identification.</value>
        public TranslationItem IdentificationStopIdentification
        {
            get
            {
                return this.identificationStopIdentification;
            }
        }

        /// <summary>
        /// Gets the translation item identification workpiece mass.
        /// </summary>
        /// <value>The translation item identification workpiece mass.</value>
        public TranslationItem IdentificationWorkPieceMass
        {
            get
            {
                return this.identificationWorkPieceMass;
            }
        }

        /// <summary>
        /// Gets the translation item controller data name.
        /// </summary>
        /// <value>The translation item controller data name.</value>
        public TranslationItem ControllerDataName
        {
            get
            {
                return this.controllerDataName;
            }
        }

        /// <summary>
        /// Gets the translation item controller data info title.
        /// </summary>
        /// <value>The translation item controller data info title.</value>
        public TranslationItem ControllerDataInfoTitle
        {
            get
            {
                return this.controllerDataInfoTitle;
            }
        }

        /// <summary>
        /// Gets the translation item controller data position control tab page.
        /// </summary>
        /// <value>The translation item controller data position control tab page.</value>
        public TranslationItem ControllerDataPositionControlTabPage
        {
            get
            {
                return this.controllerDataPositionControlTabPage;
            }
        }

        /// <summary>
        /// Gets the translation item controller data force control tab page.
        /// </summary>
        /// <value>The translation item controller data force control tab page.</value>
        public TranslationItem ControllerDataForceControlTabPage
        {
            get
            {
                return this.controllerDataForceControlTabPage;
            }
        }

        /// <summary>
        /// Gets the translation item controller data controller settings.
        /// </summary>
        /// <value>The translation item controller data controller settings.</value>
        public TranslationItem ControllerDataControllerSettingsGroupBox
        {
            get
            {
                return this.controllerDataControllerSettingsGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item controller data monitoring.
        /// </summary>
        /// <value>The translation item controller data monitoring.</value>
        public TranslationItem ControllerDataMonitoringGroupBox
        {
            get
            {
                return this.controllerDataMonitoringGroupBox;
            }
        }

        /// <summary>
        /// Gets the translation item controller data gain factor value.
        /// </summary>
        /// <value>The translation item controller data gain factor value.</value>
        public TranslationItem ControllerDataGainFactorValuePanel
        {
            get
            {
                return this.controllerDataGainFactorValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data damping factor value.
        /// </summary>
        /// <value>The translation item controller data damping factor value.</value>
        public TranslationItem ControllerDataDampingFactorValuePanel
        {
            get
            {
                return this.controllerDataDampingFactorValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data filter factor value.
        /// </summary>
        /// <value>The translation item controller data filter factor value.</value>
        public TranslationItem ControllerDataFilterFactorValuePanel
        {
            get
            {
                return this.controllerDataFilterFactorValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data dynamic amplification value.
        /// </summary>
        /// <value>The translation item controller data dynamic amplification value.</value>
        public TranslationItem ControllerDataDynamicAmplificationValuePanel
        {
            get
            {
                return this.controllerDataDynamicAmplificationValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data attention time value.
        /// </summary>
        /// <value>The translation item controller data attention time value.</value>
        public TranslationItem ControllerDataAttentionTimeValuePanel
        {
            get
            {
                return this.controllerDataAttentionTimeValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data positioning time out value.
        /// </summary>
        /// <value>The translation item controller data positioning time out value.</value>
        public TranslationItem ControllerDataPositioningTimeOutValuePanel
        {
            get
            {
                return this.controllerDataPositioningTimeOutValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data time out value.
        /// </summary>
        /// <value>The translation item controller data time out value.</value>
        public TranslationItem ControllerDataTimeOutValuePanel
        {
            get
            {
                return this.controllerDataTimeOutValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data adaption disabled check box.
        /// </summary>
        /// <value>The translation item controller data adaption disabled check box.</value>
        public TranslationItem ControllerDataAdaptionDisabledCheckBox
        {
            get
            {
                return this.controllerDataAdaptionDisabledCheckBox;
            }
        }
        /// <summary>
        /// Gets the translation item CMAXTranslationTable adaption disabled warning message title.
        /// </summary>
        public TranslationItem ControllerDataAdaptionDisabledMessageBoxTitle
        {
            get
            {
                return this.controllerDataAdaptionDisabledMessageBoxTitle;
            }
        }

        /// <summary>
        /// Gets the translation item controller data adaption disabled warning message text.
        /// </summary>
        public TranslationItem ControllerDataAdaptionDisabledMessageBoxMessage
        {
            get
            {
                return this.controllerDataAdaptionDisabledMessageBoxMessage;
            }
        }

        /// <summary>
        /// Gets the translation item controller data identification only static check box.
        /// </summary>
        /// <value>The translation item controller data identification only static check box.</value>
        public TranslationItem ControllerDataIdentificationOnlyStaticCheckBox
        {
            get
            {
                return this.controllerDataIdentificationOnlyStaticCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item controller data deavticate standstill control check box.
        /// </summary>
        /// <value>The translation item controller data deavticate standstill control check box.</value>
        public TranslationItem ControllerDataDeactivateStandstillControlCheckBox
        {
            get
            {
                return this.controllerDataDeactivateStandstillControlCheckBox;
            }
        }

        /// <summary>
        /// Gets the translation item controller data stroke limit value.
        /// </summary>
        /// <value>The translation item controller data stroke limit value.</value>
        public TranslationItem ControllerDataStrokeLimitValuePanel
        {
            get
            {
                return this.controllerDataStrokeLimitValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item controller data permitted velocity value.
        /// </summary>
        /// <value>The translation item controller data permitted velocity value.</value>
        public TranslationItem ControllerDataPermittedVelocityValuePanel
        {
            get
            {
                return this.controllerDataPermittedVelocityValuePanel;
            }
        }

        /// <summary>
        /// Gets the translation item enable editing.
        /// </summary>
        /// <value>The translation item enable editing.</value>
        public TranslationItem EnableEditing
        {
            // This item stands apart from the controller data enable and disable items that
            // follow. Renaming one of them does not rename the others.
            get
            {
                return this.enableEditing;
            }
        }
        
        /// <summary>
        /// Gets the translation item controller data enable editing.
        /// </summary>
        /// <value>The translation item controller data enable editing.</value>
        public TranslationItem ControllerDataEnableEditing
        {
            get
            {
                return this.controllerDataEnableEditing;
            }
        }

        /// <summary>
        /// Gets the translation item controller data disable editing.
        /// </summary>
        /// <value>The translation item controller data disable editing.</value>
        public TranslationItem ControllerDataDisableEditing
        {
            get
            {
                return this.controllerDataDisableEditing;
            }
        }

        /// <summary>
        /// Gets the translation item controller data default values.
        /// </summary>
        /// <value>The translation item controller data default values.</value>
        public TranslationItem ControllerDataDefaultValues
        {
            get
            {
                return this.controllerDataDefaultValues;
            }
        }

        /// <summary>
        /// Gets the translation item controller data warning text controller parameter.
        /// </summary>
        /// <value>The translation item controller data warning text controller parameter.</value>
        public TranslationItem ControllerDataWarningTextControllerParameter
        {
            get
            {
                return this.controllerDataWarningTextControllerParameter;
            }
        }

        #region Drive Records
        /// <summary>
        /// Gets the name of the drive records.
        /// </summary>
        /// <value>The name of the drive records.</value>
        public TranslationItem DriveRecordsName
        {
            get
            {
                return this.driveRecordsName;
            }
        }

        /// <summary>
        /// Gets the drive records into title.
        /// </summary>
        /// <value>The drive records into title.</value>
        public TranslationItem DriveRecordsInfoTitle
        {
            get
            {
                return this.driveRecordsInfoTitle;
            }
        }

        /// <summary>
        /// Gets the drive records drive records tab page.
        /// </summary>
        /// <value>The drive records drive records tab page.</value>
        public TranslationItem DriveRecordsDriveRecordsTabPage
        {
            get
            {
                return this.driveRecordsDriveRecordsTabPage;
            }
        }

        /// <summary>
        /// Gets the drive records profile tab page.
        /// </summary>
        /// <value>The drive records profile tab page.</value>
        public TranslationItem DriveRecordsProfileTabPage
        {
            get
            {
                return this.driveRecordsProfileTabPage;
            }
        }

        /// <summary>
        /// Gets the drive records monitoring tab page.
        /// </summary>
        /// <value>The drive records monitoring tab page.</value>
        public TranslationItem DriveRecordsMonitoringTabPage
        {
            get
            {
                return this.driveRecordsMonitoringTabPage;
            }
        }

        /// <summary>
        /// Gets the drive records record switching tab page.
        /// </summary>
        /// <value>The drive records record switching tab page.</value>
        public TranslationItem DriveRecordsRecordSwitchingTabPage
        {
            get
            {
                return this.driveRecordsRecordSwitchingTabPage;
            }
        }

        /// <summary>
        /// Gets the drive records PNU tab page.
        /// </summary>
        /// <value>The drive records PNU tab page.</value>
        public TranslationItem DriveRecordsPNUTabPage
        {
            get
            {
                return this.driveRecordsPNUTabPage;
            }
        }

        /// <summary>
        /// Gets the nummer caption.
        /// </summary>
        /// <value>The nummer caption.</value>
        public TranslationItem DriveRecordsNumberCaption
        {
            get
            {
                return this.driveRecordsNumberCaption;
            }
        }

        /// <summary>
        /// Gets the drive records active caption.
        /// </summary>
        /// <value>The drive records active caption.</value>
        public TranslationItem DriveRecordsActiveCaption
        {
            get
            {
                return this.driveRecordsActiveCaption;
            }
        }

        /// <summary>
        /// Gets the drive records control type caption.
        /// </summary>
        /// <value>The drive records control type caption.</value>
        public TranslationItem DriveRecordsControlTypeCaption
        {
            get
            {
                return this.driveRecordsControlTypeCaption;
            }
        }

        /// <summary>
        /// Gets the translation item control type position.
        /// </summary>
        /// <value>The translation item control type position.</value>
        public TranslationItem ControlTypePosition
        {
            get
            {
                return this.controlTypePosition;
            }
        }

        /// <summary>
        /// Gets the translation item control type force.
        /// </summary>
        /// <value>The translation item control type force.</value>
        public TranslationItem ControlTypeForce
        {
            get
            {
                return this.controlTypeForce;
            }
        }

        /// <summary>
        /// Gets the drive records reference caption.
        /// </summary>
        /// <value>The drive records reference caption.</value>
        public TranslationItem DriveRecordsReferenceCaption
        {
            get
            {
                return this.driveRecordsReferenceCaption;
            }
        }

        /// <summary>
        /// Gets the drive records drive profile caption.
        /// </summary>
        /// <value>The drive records drive profile caption.</value>
        public TranslationItem DriveRecordsDriveProfileCaption
        {
            get
            {
                return this.driveRecordsDriveProfileCaption;
            }
        }

        /// <summary>
        /// Gets the translation item drive profile standard.
        /// </summary>
        /// <value>The translation item drive profile standard.</value>
        public TranslationItem DriveProfileStandard
        {
            get
            {
                return this.driveProfileStandard;
            }
        }

        /// <summary>
        /// Gets the translation item drive profile optimized.
        /// </summary>
        /// <value>The translation item drive profile optimized.</value>
        public TranslationItem DriveProfileOptimized
        {
            get
            {
                return this.driveProfileOptimized;
            }
        }

        /// <summary>
        /// Gets the translation item reference absolute.
        /// </summary>
        /// <value>The translation item reference absolute.</value>
        public TranslationItem ReferenceAbsolute
        {
            get
            {
                return this.referenceAbsolute;
            }
        }

        /// <summary>
        /// Gets the translation item reference relative.
        /// </summary>
        /// <value>The translation item reference relative.</value>
        public TranslationItem ReferenceRelative
        {
            get
            {
                return this.referenceRelative;
            }
        }

        /// <summary>
        /// Gets the drive records set point caption.
        /// </summary>
        /// <value>The drive records set point caption.</value>
        public TranslationItem DriveRecordsSetPointCaption
        {
            get
            {
                return this.driveRecordsSetPointCaption;
            }
        }

        /// <summary>
        /// Gets the drive records unit caption.
        /// </summary>
        /// <value>The drive records unit caption.</value>
        public TranslationItem DriveRecordsUnitCaption
        {
            get
            {
                return this.driveRecordsUnitCaption;
            }
        }

        /// <summary>
        /// Gets the drive records velocity caption.
        /// </summary>
        /// <value>The drive records velocity caption.</value>
        public TranslationItem DriveRecordsVelocityCaption
        {
            get
            {
                return this.driveRecordsVelocityCaption;
            }
        }

        /// <summary>
        /// Gets the drive records acceleration caption.
        /// </summary>
        /// <value>The drive records acceleration caption.</value>
        public TranslationItem DriveRecordsAccelerationCaption
        {
            get
            {
                return this.driveRecordsAccelerationCaption;
            }
        }

        #endregion Drive Records
    }
}
