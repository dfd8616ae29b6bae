/*
 * Exposes a set of read-only TranslationItem properties on the CMMX translation table, which
 * derives from DrivesTranslationTable and is split across partial class declarations. The
 * properties are grouped by region: mounting kit, axis setup choices, axis types, force and torque
 * wording, print texts, unit definitions, application data, the ask-user dialog, axis rendering,
 * closed-loop tuning and configuration axis sizes. Every property has only a getter, and each
 * getter returns its matching field unchanged. Callers therefore read whatever instance the field
 * holds at the moment of the call; nothing here creates, checks or caches a value.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// The _CMMX translation table. use this class to provide access on all translations for this project
    /// </summary>
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        #region CMMXBase translations

        #region TranslationItem noMountingKit
        /// <summary>
        /// Translation item for "noMountingKit"
        /// </summary>
        public TranslationItem NoMountingKit
        {
            // This getter and every one below it returns its field directly, with no null check
            // and no lazy creation. If the field is still null when the property is read, the
            // caller receives null.
            get
            {
                return noMountingKit;
            }
        }
        #endregion

        #region TranslationItem internalMountingKit
        /// <summary>
        /// Translation item for "internalMountingKit"
        /// </summary>
        public TranslationItem InternalMountingKit
        {
            // NoMountingKit and InternalMountingKit are two separate items, each with its own
            // field. Choosing which text applies to a configuration is left to the calling code.
            get
            {
                return internalMountingKit;
            }
        }
        #endregion

        #region enum CmmxEnumTypeAxisSetup
        #region TranslationItem cmmxEnumTypeAxisSetupStandard
        /// <summary>
        /// Translation item for "Standard"
        /// </summary>
        public TranslationItem CmmxEnumTypeAxisSetupStandard
        {
            // The CmmxEnumTypeAxisSetup region holds three items, one per setup choice: Standard,
            // Guided and Synchronized. A further choice would need its own field and a getter like
            // these, because this class holds no enum-to-item mapping.
            get
            {
                return cmmxEnumTypeAxisSetupStandard;
            }
        }
        #endregion

        #region TranslationItem cmmxEnumTypeAxisSetupGuided
        /// <summary>
        /// Translation item for "Guided"
        /// </summary>
        public TranslationItem CmmxEnumTypeAxisSetupGuided
        {
            get
            {
                return cmmxEnumTypeAxisSetupGuided;
            }
        }
        #endregion

        #region TranslationItem cmmxEnumTypeAxisSetupSynchronized
        /// <summary>
        /// Translation item for "Synchronized"
        /// </summary>
        public TranslationItem CmmxEnumTypeAxisSetupSynchronized
        {
            get
            {
                return cmmxEnumTypeAxisSetupSynchronized;
            }
        }
        #endregion
		#endregion

        #region TranslationItem axisTypeCustomerSpecifiedLinear
        /// <summary>
        /// Translation item for "axisTypeCustomerSpecifiedLinear"
        /// </summary>
        public TranslationItem AxisTypeCustomerSpecifiedLinear
        {
            // The linear and rotation customer-specified axis types are separate items. Nothing
            // here selects between them based on the axis kind.
            get
            {
                return axisTypeCustomerSpecifiedLinear;
            }
        }
        #endregion

        #region TranslationItem axisTypeCustomerSpecifiedRotation
        /// <summary>
        /// Translation item for "axisTypeCustomerSpecifiedRotation"
        /// </summary>
        public TranslationItem AxisTypeCustomerSpecifiedRotation
        {
            get
            {
                return axisTypeCustomerSpecifiedRotation;
            }
        }
        #endregion

        #region TranslationItem unlimited
        /// <summary>
        /// Translation item for "unlimited"
        /// </summary>
        public TranslationItem Unlimited
        {
            get
            {
                return unlimited;
            }
        }
        #endregion

        #region Warningfvalidator

        /// <summary>
        /// Unlike its neighbours, this property has no summary. It still behaves the same way and
        /// returns warningValidator as it is.
        /// </summary>
        public TranslationItem WarningValidator
        {
            get
            {
                return warningValidator;
            }
        }
        #endregion

        #region TranslationItem force
        /// <summary>
        /// Translation item for "force"
        /// </summary>
        public TranslationItem Force
        {
            // Force, ForceLowerCase, Torque, TorqueLowerCase and TorquePlural are each stored as a
            // separate translation. Casing and plural forms are therefore separate items rather
            // than strings derived from one another in this class.
            get
            {
                return force;
            }
        }
        #endregion

        #region TranslationItem torque
        /// <summary>
        /// Translation item for "torque"
        /// </summary>
        public TranslationItem Torque
        {
            get
            {
                return torque;
            }
        }
        #endregion

        #region TranslationItem forceLowerCase
        /// <summary>
        /// Translation item for "forceLowerCase"
        /// </summary>
        public TranslationItem ForceLowerCase
        {
            get
            {
                return forceLowerCase;
            }
        }
        #endregion

        #region TranslationItem torqueLowerCase
        /// <summary>
        /// Translation item for "torqueLowerCase"
        /// </summary>
        public TranslationItem TorqueLowerCase
        {
            get
            {
                return torqueLowerCase;
            }
        }
        #endregion

        #region TranslationItem torquePlural
        /// <summary>
        /// Translation item for "torquePlural"
        /// </summary>
        public TranslationItem TorquePlural
        {
            get
            {
                return torquePlural;
            }
        }
        #endregion

        #region TranslationItem printEmpty
        /// <summary>
        /// Translation item for "printEmpty"
        /// </summary>
        public TranslationItem PrintEmpty
        {
            // The print items come in paired opposites (Present/NotPresent, Active/Inactive,
            // Yes/No) plus PrintEmpty, and each is read from its own field. A caller formatting a
            // flag picks the property that matches the value.
            get
            {
                return printEmpty;
            }
        }
        #endregion

        #region TranslationItem printPresent
        /// <summary>
        /// Translation item for "printPresent"
        /// </summary>
        public TranslationItem PrintPresent
        {
            get
            {
                return printPresent;
            }
        }
        #endregion

        #region TranslationItem printNotPresent
        /// <summary>
        /// Translation item for "printNotPresent"
        /// </summary>
        public TranslationItem PrintNotPresent
        {
            get
            {
                return printNotPresent;
            }
        }
        #endregion

        #region TranslationItem printActive
        /// <summary>
        /// Translation item for "printActive"
        /// </summary>
        public TranslationItem PrintActive
        {
            get
            {
                return printActive;
            }
        }
        #endregion

        #region TranslationItem printInactive
        /// <summary>
        /// Translation item for "printInactive"
        /// </summary>
        public TranslationItem PrintInactive
        {
            get
            {
                return printInactive;
            }
        }
        #endregion

        #region TranslationItem printYes
        /// <summary>
        /// Translation item for "printYes"
        /// </summary>
        public TranslationItem PrintYes
        {
            get
            {
                return printYes;
            }
        }
        #endregion

        #region TranslationItem printNo
        /// <summary>
        /// Translation item for "printNo"
        /// </summary>
        public TranslationItem PrintNo
        {
            get
            {
                return printNo;
            }
        }
        #endregion

        #region UnitDefinition
        #region TranslationItem unitDefinitionImperial
        /// <summary>
        /// Translation item for "Imperial Unitsystem"
        /// </summary>
        public TranslationItem UnitDefinitionImperial
        {
            // The UnitDefinition region covers the unit system, the axis kind, dimension names,
            // revolution/degree/division and the motion quantities. They are grouped only by
            // region; the class does no conversion or unit logic.
            get
            {
                return unitDefinitionImperial;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionMetric
        /// <summary>
        /// Translation item for "metrical unitsystem"
        /// </summary>
        public TranslationItem UnitDefinitionMetric
        {
            get
            {
                return unitDefinitionMetric;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionAxisLinear
        /// <summary>
        /// Translation item for "Linear Axis"
        /// </summary>
        public TranslationItem UnitDefinitionAxisLinear
        {
            get
            {
                return unitDefinitionAxisLinear;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionAxisRotation
        /// <summary>
        /// Translation item for "Rotating Axis"
        /// </summary>
        public TranslationItem UnitDefinitionAxisRotation
        {
            get
            {
                return unitDefinitionAxisRotation;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionMeasurements
        /// <summary>
        /// Translation item for "Dimension"
        /// </summary>
        public TranslationItem UnitDefinitionMeasurements
        {
            get
            {
                return unitDefinitionMeasurements;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionRevolution
        /// <summary>
        /// Translation item for "Revolution"
        /// </summary>
        public TranslationItem UnitDefinitionRevolution
        {
            get
            {
                return unitDefinitionRevolution;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionDegree
        /// <summary>
        /// Translation item for "Degree"
        /// </summary>
        public TranslationItem UnitDefinitionDegree
        {
            get
            {
                return unitDefinitionDegree;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionDivision
        /// <summary>
        /// Translation item for "Division"
        /// </summary>
        public TranslationItem UnitDefinitionDivision
        {
            get
            {
                return unitDefinitionDivision;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionGroupBoxDigits
        /// <summary>
        /// Translation item for "Decimal digits or increment"
        /// </summary>
        public TranslationItem UnitDefinitionGroupBoxDigits
        {
            get
            {
                return unitDefinitionGroupBoxDigits;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionPosition
        /// <summary>
        /// Translation item for "Position"
        /// </summary>
        public TranslationItem UnitDefinitionPosition
        {
            get
            {
                return unitDefinitionPosition;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionVelocity
        /// <summary>
        /// Translation item for "Velocity"
        /// </summary>
        public TranslationItem UnitDefinitionVelocity
        {
            get
            {
                return unitDefinitionVelocity;
            }
        }
        #endregion
        #region TranslationItem unitDefinitionAcceleration
        /// <summary>
        /// Translation item for "Acceleration"
        /// </summary>
        public TranslationItem UnitDefinitionAcceleration
        {
            get
            {
                return unitDefinitionAcceleration;
            }
        }
        #endregion
        #endregion
        #region TranslationItem unitResistance
        /// <summary>
        /// Translation item for "Resistance"
        /// </summary>
        public TranslationItem UnitResistance
        {
            // UnitResistance sits outside the UnitDefinition region but works the same way: it
            // simply returns its field.
            get
            {
                return unitResistance;
            }
        }
        #endregion
        #region TranslationItem waitDialogAbort
        /// <summary>
        /// Translation item for "Abort"
        /// </summary>
        public TranslationItem WaitDialogAbort
        {
            get
            {
                return waitDialogAbort;
            }
        }
        #endregion

        #region ApplicationData
        #region TranslationItem applicationDataAxisType
        /// <summary>
        /// Translation item for "AxisType"
        /// </summary>
        public TranslationItem ApplicationDataAxisType
        {
            // The ApplicationData region exposes one item per application-data label, covering
            // operating modes, orientation, message groups and their window and delay settings,
            // and load values.
            get
            {
                return applicationDataAxisType;
            }
        }
        #endregion
        #region TranslationItem applicationDataControlInterface
        /// <summary>
        /// Translation item for "ControlInterface"
        /// </summary>
        public TranslationItem ApplicationDataControlInterface
        {
            get
            {
                return applicationDataControlInterface;
            }
        }
        #endregion
        #region TranslationItem applicationDataEncoderSyncMode
        /// <summary>
        /// Translation item for "EncoderSyncMode"
        /// </summary>
        public TranslationItem ApplicationDataEncoderSyncMode
        {
            get
            {
                return applicationDataEncoderSyncMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataX10Active
        /// <summary>
        /// Translation item for "X10Active"
        /// </summary>
        public TranslationItem ApplicationDataX10Active
        {
            get
            {
                return applicationDataX10Active;
            }
        }
        #endregion
        #region TranslationItem applicationDataEnvironment
        /// <summary>
        /// Translation item for "Environment"
        /// </summary>
        public TranslationItem ApplicationDataEnvironment
        {
            get
            {
                return applicationDataEnvironment;
            }
        }
        #endregion
        #region TranslationItem applicationDataFlyingMeasure
        /// <summary>
        /// Translation item for "FlyingMeasure"
        /// </summary>
        public TranslationItem ApplicationDataFlyingMeasure
        {
            get
            {
                return applicationDataFlyingMeasure;
            }
        }
        #endregion
        #region TranslationItem applicationDataHomingMode
        /// <summary>
        /// Translation item for "HomingMode"
        /// </summary>
        public TranslationItem ApplicationDataHomingMode
        {
            get
            {
                return applicationDataHomingMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataInterpolatedPositionMode
        /// <summary>
        /// Translation item for "InterpolatedPositionMode"
        /// </summary>
        public TranslationItem ApplicationDataInterpolatedPositionMode
        {
            get
            {
                return applicationDataInterpolatedPositionMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataInverseRotationPolarity
        /// <summary>
        /// Translation item for "InverseRotationPolarity"
        /// </summary>
        public TranslationItem ApplicationDataInverseRotationPolarity
        {
            get
            {
                return applicationDataInverseRotationPolarity;
            }
        }
        #endregion
        #region TranslationItem applicationDataLabelRecalcClosedLoopSettings
        /// <summary>
        /// Translation item for "LabelRecalcClosedLoopSettings"
        /// </summary>
        public TranslationItem ApplicationDataLabelRecalcClosedLoopSettings
        {
            get
            {
                return applicationDataLabelRecalcClosedLoopSettings;
            }
        }
        #endregion
        #region TranslationItem applicationDataMessages
        /// <summary>
        /// Translation item for "Messages"
        /// </summary>
        public TranslationItem ApplicationDataMessages
        {
            get
            {
                return applicationDataMessages;
            }
        }
        #endregion
        #region TranslationItem applicationDataOperatingModeSettings
        /// <summary>
        /// Translation item for "OperatingModeSettings"
        /// </summary>
        public TranslationItem ApplicationDataOperatingModeSettings
        {
            get
            {
                return applicationDataOperatingModeSettings;
            }
        }
        #endregion
        #region TranslationItem applicationDataOrientation
        /// <summary>
        /// Translation item for "Orientation"
        /// </summary>
        public TranslationItem ApplicationDataOrientation
        {
            get
            {
                return applicationDataOrientation;
            }
        }
        #endregion
        #region TranslationItem applicationDataOrientationHorizontal
        /// <summary>
        /// Translation item for "OrientationHorizontal"
        /// </summary>
        public TranslationItem ApplicationDataOrientationHorizontal
        {
            get
            {
                return applicationDataOrientationHorizontal;
            }
        }
        #endregion
        #region TranslationItem applicationDataOrientationVertical
        /// <summary>
        /// Translation item for "OrientationVertical"
        /// </summary>
        public TranslationItem ApplicationDataOrientationVertical
        {
            get
            {
                return applicationDataOrientationVertical;
            }
        }
        #endregion
        #region TranslationItem applicationDataParameterGroup
        /// <summary>
        /// Translation item for "ParameterGroup"
        /// </summary>
        public TranslationItem ApplicationDataParameterGroup
        {
            get
            {
                return applicationDataParameterGroup;
            }
        }
        #endregion
        #region TranslationItem applicationDataProfilePositionMode
        /// <summary>
        /// Translation item for "ProfilePositionMode"
        /// </summary>
        public TranslationItem ApplicationDataProfilePositionMode
        {
            get
            {
                return applicationDataProfilePositionMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataProfileForceMode
        /// <summary>
        /// Translation item for "ProfileForceMode"
        /// </summary>
        public TranslationItem ApplicationDataProfileForceMode
        {
            get
            {
                return applicationDataProfileForceMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataProfileTorqueMode
        /// <summary>
        /// Translation item for "ProfileTorqueMode"
        /// </summary>
        public TranslationItem ApplicationDataProfileTorqueMode
        {
            get
            {
                return applicationDataProfileTorqueMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataProfileForceTorqueMode
        /// <summary>
        /// Translation item for "ProfileForceTorqueMode"
        /// </summary>
        public TranslationItem ApplicationDataProfileForceTorqueMode
        {
            get
            {
                return applicationDataProfileForceTorqueMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataProfileVelocityMode
        /// <summary>
        /// Translation item for "ProfileVelocityMode"
        /// </summary>
        public TranslationItem ApplicationDataProfileVelocityMode
        {
            get
            {
                return applicationDataProfileVelocityMode;
            }
        }
        #endregion
        #region TranslationItem applicationDataSimulationData
        /// <summary>
        /// Translation item for "SimulationData"
        /// </summary>
        public TranslationItem ApplicationDataSimulationData
        {
            get
            {
                return applicationDataSimulationData;
            }
        }
        #endregion
        #region TranslationItem applicationDataMessageGroupTargetReached
        /// <summary>
        /// Translation item for "MessageGroupTargetReached"
        /// </summary>
        public TranslationItem ApplicationDataMessageGroupTargetReached
        {
            get
            {
                return applicationDataMessageGroupTargetReached;
            }
        }
        #endregion
        #region TranslationItem applicationDataMessageGroupFollowingError
        /// <summary>
        /// Translation item for "MessageGroupFollowingError"
        /// </summary>
        public TranslationItem ApplicationDataMessageGroupFollowingError
        {
            get
            {
                return applicationDataMessageGroupFollowingError;
            }
        }
        #endregion
        #region TranslationItem applicationDataMessageGroupMotorSpeed
        /// <summary>
        /// Translation item for "MessageGroupMotorSpeed"
        /// </summary>
        public TranslationItem ApplicationDataMessageGroupMotorSpeed
        {
            get
            {
                return applicationDataMessageGroupMotorSpeed;
            }
        }
        #endregion
        #region TranslationItem applicationDataMessageGroupRemainingDistance
        /// <summary>
        /// Translation item for "MessageGroupRemainingDistance"
        /// </summary>
        public TranslationItem ApplicationDataMessageGroupRemainingDistance
        {
            get
            {
                return applicationDataMessageGroupRemainingDistance;
            }
        }
        #endregion
        #region TranslationItem applicationDataMessageGroupForceAchieved
        /// <summary>
        /// Translation item for "MessageGroupForceAchieved"
        /// </summary>
        public TranslationItem ApplicationDataMessageGroupForceAchieved
        {
            get
            {
                return applicationDataMessageGroupForceAchieved;
            }
        }
        #endregion
        #region TranslationItem applicationDataMessageGroupTorqueAchieved
        /// <summary>
        /// Translation item for "MessageGroupTorqueAchieved"
        /// </summary>
        public TranslationItem ApplicationDataMessageGroupTorqueAchieved
        {
            get
            {
                return applicationDataMessageGroupTorqueAchieved;
            }
        }
        #endregion
        #region TranslationItem applicationDataMotorSpeedDeclaredVelocity
        /// <summary>
        /// Translation item for "MotorSpeedDeclaredVelocity"
        /// </summary>
        public TranslationItem ApplicationDataMotorSpeedDeclaredVelocity
        {
            get
            {
                return applicationDataMotorSpeedDeclaredVelocity;
            }
        }
        #endregion
        #region TranslationItem applicationDataTargetReachedMessageWindow
        /// <summary>
        /// Translation item for "TargetReachedMessageWindow"
        /// </summary>
        public TranslationItem ApplicationDataTargetReachedMessageWindow
        {
            get
            {
                return applicationDataTargetReachedMessageWindow;
            }
        }
        #endregion
        #region TranslationItem applicationDataTargetReachedMessageDelay
        /// <summary>
        /// Translation item for "TargetReachedMessageDelay"
        /// </summary>
        public TranslationItem ApplicationDataTargetReachedMessageDelay
        {
            get
            {
                return applicationDataTargetReachedMessageDelay;
            }
        }
        #endregion
        #region TranslationItem applicationDataFollowingErrorMessageWindow
        /// <summary>
        /// Translation item for "FollowingErrorMessageWindow"
        /// </summary>
        public TranslationItem ApplicationDataFollowingErrorMessageWindow
        {
            get
            {
                return applicationDataFollowingErrorMessageWindow;
            }
        }
        #endregion
        #region TranslationItem applicationDataMotorSpeedMessageWindow
        /// <summary>
        /// Translation item for "MotorSpeedMessageWindow"
        /// </summary>
        public TranslationItem ApplicationDataMotorSpeedMessageWindow
        {
            get
            {
                return applicationDataMotorSpeedMessageWindow;
            }
        }
        #endregion
        #region TranslationItem applicationDataRemainingDistanceMessageWindow
        /// <summary>
        /// Translation item for "RemainingDistanceMessageWindow"
        /// </summary>
        public TranslationItem ApplicationDataRemainingDistanceMessageWindow
        {
            get
            {
                return applicationDataRemainingDistanceMessageWindow;
            }
        }
        #endregion
        #region TranslationItem applicationDataForceReachedMessageWindow
        /// <summary>
        /// Translation item for "ForceReachedMessageWindow"
        /// </summary>
        public TranslationItem ApplicationDataForceReachedMessageWindow
        {
            get
            {
                return applicationDataForceReachedMessageWindow;
            }
        }
        #endregion
        #region TranslationItem applicationDataFollowingErrorMessageDelay
        /// <summary>
        /// Translation item for "applicationDataFollowingErrorMessageDelay"
        /// </summary>
        public TranslationItem ApplicationDataFollowingErrorMessageDelay
        {
            get
            {
                return applicationDataFollowingErrorMessageDelay;
            }
        }
        #endregion
        #region TranslationItem applicationDataTotalLoad
        /// <summary>
        /// Translation item for "TotalLoad"
        /// </summary>
        public TranslationItem ApplicationDataTotalLoad
        {
            get
            {
                return applicationDataTotalLoad;
            }
        }
        #endregion
        #region TranslationItem applicationDataMassMoment
        /// <summary>
        /// Translation item for "MassMoment"
        /// </summary>
        public TranslationItem ApplicationDataMassMoment
        {
            get
            {
                return applicationDataMassMoment;
            }
        }
        #endregion
        #region TranslationItem applicationDataTotalLoadText
        /// <summary>
        /// Translation item for "TotalLoad [kg]"
        /// </summary>
        public TranslationItem ApplicationDataTotalLoadText
        {
            // ApplicationDataTotalLoadText and ApplicationDataMassMomentText are distinct from
            // ApplicationDataTotalLoad and ApplicationDataMassMoment, each with its own field.
            // Code that needs the labelled form must read the Text variant.
            get
            {
                return applicationDataTotalLoadText;
            }
        }
        #endregion
        #region TranslationItem applicationDataMassMomentText
        /// <summary>
        /// Translation item for "MassMoment [kgm²]"
        /// </summary>
        public TranslationItem ApplicationDataMassMomentText
        {
            get
            {
                return applicationDataMassMomentText;
            }
        }
        #endregion
        #region TranslationItem applicationDataChangedResetToDefaultsCaption
        /// <summary>
        /// Translation item for "applicationDataChangedResetToDefaultsCaption"
        /// </summary>
        public TranslationItem ApplicationDataChangedResetToDefaultsCaption
        {
            // The caption and text for the reset-to-defaults notice are two items, so a dialog
            // showing them reads both properties.
            get
            {
                return applicationDataChangedResetToDefaultsCaption;
            }
        }
        #endregion
        #region TranslationItem applicationDataChangedResetToDefaultsText
        /// <summary>
        /// Translation item for "ApplicationData_ApplicationDataChanged_ResetToDefaults_Text"
        /// </summary>
        public TranslationItem ApplicationDataChangedResetToDefaultsText
        {
            get
            {
                return applicationDataChangedResetToDefaultsText;
            }
        }
        #endregion
        #region TranslationItem applicationDataUsedFunctionsGroup
        /// <summary>
        /// Translation item for "applicationDataUsedFunctionsGroup"
        /// </summary>
        public TranslationItem ApplicationDataUsedFunctionsGroup
        {
            get
            {
                return applicationDataUsedFunctionsGroup;
            }
        }
        #endregion
        #region TranslationItem applicationDataUsedOperatingModesGroup
        /// <summary>
        /// Translation item for "applicationDataUsedOperatingModesGroup"
        /// </summary>
        public TranslationItem ApplicationDataUsedOperatingModesGroup
        {
            get
            {
                return applicationDataUsedOperatingModesGroup;
            }
        }
        #endregion
        #endregion

        #region AskUserDialog
        #region TranslationItem askUserDialogActions
        /// <summary>
        /// Translation item for "Actions:"
        /// </summary>
        public TranslationItem AskUserDialogActions
        {
            // The AskUserDialog region supplies the dialog's labels and its action choices: reload
            // all pages, reload affected pages and delete position table, plus Ok and Cancel.
            get
            {
                return askUserDialogActions;
            }
        }
        #endregion
        #region TranslationItem askUserDialogTitle
        /// <summary>
        /// Translation item for "Title"
        /// </summary>
        public TranslationItem AskUserDialogTitle
        {
            get
            {
                return askUserDialogTitle;
            }
        }
        #endregion
        #region TranslationItem askUserDialogText
        /// <summary>
        /// Translation item for "Text"
        /// </summary>
        public TranslationItem AskUserDialogText
        {
            get
            {
                return askUserDialogText;
            }
        }
        #endregion
        #region TranslationItem askUserDialogResetAllPages
        /// <summary>
        /// Translation item for "Reload all pages"
        /// </summary>
        public TranslationItem AskUserDialogResetAllPages
        {
            get
            {
                return askUserDialogResetAllPages;
            }
        }
        #endregion
        #region TranslationItem askUserDialogResetAffectedPages
        /// <summary>
        /// Translation item for "Reload affected pages"
        /// </summary>
        public TranslationItem AskUserDialogResetAffectedPages
        {
            get
            {
                return askUserDialogResetAffectedPages;
            }
        }
        #endregion
        #region TranslationItem askUserDialogDeletePositionTable
        /// <summary>
        /// Translation item for "Delete position table"
        /// </summary>
        public TranslationItem AskUserDialogDeletePositionTable
        {
            get
            {
                return askUserDialogDeletePositionTable;
            }
        }
        #endregion
        #region TranslationItem askUserDialogOk
        /// <summary>
        /// Translation item for "Ok"
        /// </summary>
        public TranslationItem AskUserDialogOk
        {
            get
            {
                return askUserDialogOk;
            }
        }
        #endregion
        #region TranslationItem askUserDialogCancel
        /// <summary>
        /// Translation item for "Cancel"
        /// </summary>
        public TranslationItem AskUserDialogCancel
        {
            get
            {
                return askUserDialogCancel;
            }
        }
        #endregion
        #endregion
        #region Axis
        #region Render
        #region TranslationItem axisAxisSelector
        /// <summary>
        /// Translation item for "axisAxisSelector"
        /// </summary>
        public TranslationItem AxisAxisSelector
        {
            // The Axis region nests a Render region. Its items include the homing destinations,
            // the homing methods in negative and positive variants, the zero points, the software
            // limits and the strokes.
            get
            {
                return axisAxisSelector;
            }
        }
        #endregion
        #region TranslationItem axisAxisZeroPoint
        /// <summary>
        /// Translation item for "axisAxisZeroPoint"
        /// </summary>
        public TranslationItem AxisAxisZeroPoint
        {
            get
            {
                return axisAxisZeroPoint;
            }
        }
        #endregion
        #region TranslationItem axisFeedFactor
        /// <summary>
        /// Translation item for "axisFeedFactor"
        /// </summary>
        public TranslationItem AxisFeedFactor
        {
            get
            {
                return axisFeedFactor;
            }
        }
        #endregion
        #region TranslationItem axisGearFactorExtern
        /// <summary>
        /// Translation item for "axisGearFactorExtern"
        /// </summary>
        public TranslationItem AxisGearFactorExtern
        {
            get
            {
                return axisGearFactorExtern;
            }
        }
        #endregion
        #region TranslationItem axisGearFactorIntern
        /// <summary>
        /// Translation item for "axisGearFactorIntern"
        /// </summary>
        public TranslationItem AxisGearFactorIntern
        {
            get
            {
                return axisGearFactorIntern;
            }
        }
        #endregion
        #region TranslationItem axisHomingDestinationActualPosition
        /// <summary>
        /// Translation item for "axisHomingDestinationActualPosition"
        /// </summary>
        public TranslationItem AxisHomingDestinationActualPosition
        {
            get
            {
                return axisHomingDestinationActualPosition;
            }
        }
        #endregion
        #region TranslationItem axisHomingDestinationBlock
        /// <summary>
        /// Translation item for "axisHomingDestinationBlock"
        /// </summary>
        public TranslationItem AxisHomingDestinationBlock
        {
            get
            {
                return axisHomingDestinationBlock;
            }
        }
        #endregion
        #region TranslationItem axisHomingDestinationBlockWithZeroPulse
        /// <summary>
        /// Translation item for "axisHomingDestinationBlockWithZeroPulse"
        /// </summary>
        public TranslationItem AxisHomingDestinationBlockWithZeroPulse
        {
            get
            {
                return axisHomingDestinationBlockWithZeroPulse;
            }
        }
        #endregion
        #region TranslationItem axisHomingDestinationLimitSwitch
        /// <summary>
        /// Translation item for "axisHomingDestinationLimitSwitch"
        /// </summary>
        public TranslationItem AxisHomingDestinationLimitSwitch
        {
            get
            {
                return axisHomingDestinationLimitSwitch;
            }
        }
        #endregion
        #region TranslationItem axisHomingDestinationLimitSwitchWithZeroPulse
        /// <summary>
        /// Translation item for "axisHomingDestinationLimitSwitchWithZeroPulse"
        /// </summary>
        public TranslationItem AxisHomingDestinationLimitSwitchWithZeroPulse
        {
            get
            {
                return axisHomingDestinationLimitSwitchWithZeroPulse;
            }
        }
        #endregion
        #region TranslationItem axisHomingDestinationZeroPulse
        /// <summary>
        /// Translation item for "axisHomingDestinationZeroPulse"
        /// </summary>
        public TranslationItem AxisHomingDestinationZeroPulse
        {
            get
            {
                return axisHomingDestinationZeroPulse;
            }
        }
        #endregion
        #region TranslationItem axisHomingDirectionNegative
        /// <summary>
        /// Translation item for "axisHomingDirectionNegative"
        /// </summary>
        public TranslationItem AxisHomingDirectionNegative
        {
            get
            {
                return axisHomingDirectionNegative;
            }
        }
        #endregion
        #region TranslationItem axisHomingDirectionPositive
        /// <summary>
        /// Translation item for "axisHomingDirectionPositive"
        /// </summary>
        public TranslationItem AxisHomingDirectionPositive
        {
            get
            {
                return axisHomingDirectionPositive;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodActualPosition
        /// <summary>
        /// Translation item for "axisHomingMethodActualPosition"
        /// </summary>
        public TranslationItem AxisHomingMethodActualPosition
        {
            // Homing methods are stored once per direction, for example BlockNegative and
            // BlockPositive. A caller combining a method with a direction selects the matching
            // property rather than joining two items.
            get
            {
                return axisHomingMethodActualPosition;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodBlockNegative
        /// <summary>
        /// Translation item for "axisHomingMethodBlockNegative"
        /// </summary>
        public TranslationItem AxisHomingMethodBlockNegative
        {
            get
            {
                return axisHomingMethodBlockNegative;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodBlockPositive
        /// <summary>
        /// Translation item for "axisHomingMethodBlockPositive"
        /// </summary>
        public TranslationItem AxisHomingMethodBlockPositive
        {
            get
            {
                return axisHomingMethodBlockPositive;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodBlockWithZeroPulseNegative
        /// <summary>
        /// Translation item for "axisHomingMethodBlockWithZeroPulseNegative"
        /// </summary>
        public TranslationItem AxisHomingMethodBlockWithZeroPulseNegative
        {
            get
            {
                return axisHomingMethodBlockWithZeroPulseNegative;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodBlockWithZeroPulsePositive
        /// <summary>
        /// Translation item for "axisHomingMethodBlockWithZeroPulsePositive"
        /// </summary>
        public TranslationItem AxisHomingMethodBlockWithZeroPulsePositive
        {
            get
            {
                return axisHomingMethodBlockWithZeroPulsePositive;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodLimitSwitchNegative
        /// <summary>
        /// Translation item for "axisHomingMethodLimitSwitchNegative"
        /// </summary>
        public TranslationItem AxisHomingMethodLimitSwitchNegative
        {
            get
            {
                return axisHomingMethodLimitSwitchNegative;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodLimitSwitchPositive
        /// <summary>
        /// Translation item for "axisHomingMethodLimitSwitchPositive"
        /// </summary>
        public TranslationItem AxisHomingMethodLimitSwitchPositive
        {
            get
            {
                return axisHomingMethodLimitSwitchPositive;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodLimitSwitchWithZeroPulseNegative
        /// <summary>
        /// Translation item for "axisHomingMethodLimitSwitchWithZeroPulseNegative"
        /// </summary>
        public TranslationItem AxisHomingMethodLimitSwitchWithZeroPulseNegative
        {
            get
            {
                return axisHomingMethodLimitSwitchWithZeroPulseNegative;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodLimitSwitchWithZeroPulsePositive
        /// <summary>
        /// Translation item for "axisHomingMethodLimitSwitchWithZeroPulsePositive"
        /// </summary>
        public TranslationItem AxisHomingMethodLimitSwitchWithZeroPulsePositive
        {
            get
            {
                return axisHomingMethodLimitSwitchWithZeroPulsePositive;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodZeroPulseNegative
        /// <summary>
        /// Translation item for "axisHomingMethodZeroPulseNegative"
        /// </summary>
        public TranslationItem AxisHomingMethodZeroPulseNegative
        {
            get
            {
                return axisHomingMethodZeroPulseNegative;
            }
        }
        #endregion
        #region TranslationItem axisHomingMethodZeroPulsePositive
        /// <summary>
        /// Translation item for "axisHomingMethodZeroPulsePositive"
        /// </summary>
        public TranslationItem AxisHomingMethodZeroPulsePositive
        {
            get
            {
                return axisHomingMethodZeroPulsePositive;
            }
        }
        #endregion

        #region TranslationItem axisProjectZeroPoint
        /// <summary>
        /// Translation item for "axisProjectZeroPoint"
        /// </summary>
        public TranslationItem AxisProjectZeroPoint
        {
            get
            {
                return axisProjectZeroPoint;
            }
        }
        #endregion
        #region TranslationItem axisSoftwareLimitNegative
        /// <summary>
        /// Translation item for "axisSoftwareLimitNegative"
        /// </summary>
        public TranslationItem AxisSoftwareLimitNegative
        {
            get
            {
                return axisSoftwareLimitNegative;
            }
        }
        #endregion
        #region TranslationItem axisSoftwareLimitPositive
        /// <summary>
        /// Translation item for "axisSoftwareLimitPositive"
        /// </summary>
        public TranslationItem AxisSoftwareLimitPositive
        {
            get
            {
                return axisSoftwareLimitPositive;
            }
        }
        #endregion
        #region TranslationItem axisUsableStroke
        /// <summary>
        /// Translation item for "axisUsableStroke"
        /// </summary>
        public TranslationItem AxisUsableStroke
        {
            get
            {
                return axisUsableStroke;
            }
        }
        #endregion
        #region TranslationItem axisWorkingStroke
        /// <summary>
        /// Translation item for "axisWorkingStroke"
        /// </summary>
        public TranslationItem AxisWorkingStroke
        {
            get
            {
                return axisWorkingStroke;
            }
        }
        #endregion
        #endregion
        #endregion
        #region ClosedLoop
        #region TranslationItem closedLoopCurrentControl
        /// <summary>
        /// Translation item for "closedLoopCurrentControl"
        /// </summary>
        public TranslationItem ClosedLoopCurrentControl
        {
            get
            {
                return closedLoopCurrentControl;
            }
        }
        #endregion
        #region TranslationItem closedLoopCurrentControlGain
        /// <summary>
        /// Translation item for "closedLoopCurrentControlGain"
        /// </summary>
        public TranslationItem ClosedLoopCurrentControlGain
        {
            get
            {
                return closedLoopCurrentControlGain;
            }
        }
        #endregion
        #region TranslationItem closedLoopCurrentControlTimeConstant
        /// <summary>
        /// Translation item for "closedLoopCurrentControlTimeConstant"
        /// </summary>
        public TranslationItem ClosedLoopCurrentControlTimeConstant
        {
            get
            {
                return closedLoopCurrentControlTimeConstant;
            }
        }
        #endregion
        #region TranslationItem closedLoopHard
        /// <summary>
        /// Translation item for "closedLoopHard"
        /// </summary>
        public TranslationItem ClosedLoopHard
        {
            get
            {
                return closedLoopHard;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintDefaultValues
        /// <summary>
        /// Translation item for "closedLoopHintDefaultValues"
        /// </summary>
        public TranslationItem ClosedLoopHintDefaultValues
        {
            // The closed-loop hint items come as a base item plus a ManuallyChanged variant for
            // the default, calculated, online-optimized, uploaded and unsupported values.
            // ClosedLoopHintInvalidValues has no ManuallyChanged counterpart in this class.
            get
            {
                return closedLoopHintDefaultValues;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintDefaultValuesManuallyChanged
        /// <summary>
        /// Translation item for "closedLoopHintDefaultValuesManuallyChanged"
        /// </summary>
        public TranslationItem ClosedLoopHintDefaultValuesManuallyChanged
        {
            get
            {
                return closedLoopHintDefaultValuesManuallyChanged;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintCalculatedValues
        /// <summary>
        /// Translation item for "closedLoopHintCalculatedValues"
        /// </summary>
        public TranslationItem ClosedLoopHintCalculatedValues
        {
            get
            {
                return closedLoopHintCalculatedValues;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintCalculatedValuesManuallyChanged
        /// <summary>
        /// Translation item for "closedLoopHintCalculatedValuesManuallyChanged"
        /// </summary>
        public TranslationItem ClosedLoopHintCalculatedValuesManuallyChanged
        {
            get
            {
                return closedLoopHintCalculatedValuesManuallyChanged;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintOnlineOptimizedValues
        /// <summary>
        /// Translation item for "closedLoopHintOnlineOptimizedValues"
        /// </summary>
        public TranslationItem ClosedLoopHintOnlineOptimizedValues
        {
            get
            {
                return closedLoopHintOnlineOptimizedValues;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintOnlineOptimizedValuesManuallyChanged
        /// <summary>
        /// Translation item for "closedLoopHintOnlineOptimizedValuesManuallyChanged"
        /// </summary>
        public TranslationItem ClosedLoopHintOnlineOptimizedValuesManuallyChanged
        {
            get
            {
                return closedLoopHintOnlineOptimizedValuesManuallyChanged;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintUploadedValues
        /// <summary>
        /// Translation item for "closedLoopHintUploadedValues"
        /// </summary>
        public TranslationItem ClosedLoopHintUploadedValues
        {
            get
            {
                return closedLoopHintUploadedValues;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintUploadedValuesManuallyChanged
        /// <summary>
        /// Translation item for "closedLoopHintUploadedValuesManuallyChanged"
        /// </summary>
        public TranslationItem ClosedLoopHintUploadedValuesManuallyChanged
        {
            get
            {
                return closedLoopHintUploadedValuesManuallyChanged;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintUnsupportedValues
        /// <summary>
        /// Translation item for "closedLoopHintUnsupportedValues"
        /// </summary>
        public TranslationItem ClosedLoopHintUnsupportedValues
        {
            get
            {
                return closedLoopHintUnsupportedValues;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintUnsupportedValuesManuallyChanged
        /// <summary>
        /// Translation item for "closedLoopHintUnsupportedValuesManuallyChanged"
        /// </summary>
        public TranslationItem ClosedLoopHintUnsupportedValuesManuallyChanged
        {
            get
            {
                return closedLoopHintUnsupportedValuesManuallyChanged;
            }
        }
        #endregion
        #region TranslationItem closedLoopHintInvalidValues
        /// <summary>
        /// Translation item for "closedLoopHintInvalidValues"
        /// </summary>
        public TranslationItem ClosedLoopHintInvalidValues
        {
            get
            {
                return closedLoopHintInvalidValues;
            }
        }
        #endregion
        #region TranslationItem closedLoopMiddle
        /// <summary>
        /// Translation item for "closedLoopMiddle"
        /// </summary>
        public TranslationItem ClosedLoopMiddle
        {
            // ClosedLoopSoft, ClosedLoopMiddle and ClosedLoopHard are separate items interleaved
            // with the control-parameter items, since members are not ordered by group.
            get
            {
                return closedLoopMiddle;
            }
        }
        #endregion
        #region TranslationItem closedLoopPositionControl
        /// <summary>
        /// Translation item for "closedLoopPositionControl"
        /// </summary>
        public TranslationItem ClosedLoopPositionControl
        {
            get
            {
                return closedLoopPositionControl;
            }
        }
        #endregion
        #region TranslationItem closedLoopPositionControlCorrectionSpeed
        /// <summary>
        /// Translation item for "closedLoopPositionControlCorrectionSpeed"
        /// </summary>
        public TranslationItem ClosedLoopPositionControlCorrectionSpeed
        {
            get
            {
                return closedLoopPositionControlCorrectionSpeed;
            }
        }
        #endregion
        #region TranslationItem closedLoopPositionControlDeadRange
        /// <summary>
        /// Translation item for "closedLoopPositionControlDeadRange"
        /// </summary>
        public TranslationItem ClosedLoopPositionControlDeadRange
        {
            get
            {
                return closedLoopPositionControlDeadRange;
            }
        }
        #endregion
        #region TranslationItem closedLoopPositionControlGain
        /// <summary>
        /// Translation item for "closedLoopPositionControlGain"
        /// </summary>
        public TranslationItem ClosedLoopPositionControlGain
        {
            get
            {
                return closedLoopPositionControlGain;
            }
        }
        #endregion
        #region TranslationItem closedLoopSoft
        /// <summary>
        /// Translation item for "closedLoopSoft"
        /// </summary>
        public TranslationItem ClosedLoopSoft
        {
            get
            {
                return closedLoopSoft;
            }
        }
        #endregion
        #region TranslationItem closedLoopSpeedControl
        /// <summary>
        /// Translation item for "closedLoopSpeedControl"
        /// </summary>
        public TranslationItem ClosedLoopSpeedControl
        {
            get
            {
                return closedLoopSpeedControl;
            }
        }
        #endregion
        #region TranslationItem closedLoopSpeedControlFilter
        /// <summary>
        /// Translation item for "closedLoopSpeedControlFilter"
        /// </summary>
        public TranslationItem ClosedLoopSpeedControlFilter
        {
            get
            {
                return closedLoopSpeedControlFilter;
            }
        }
        #endregion
        #region TranslationItem closedLoopSpeedControlGain
        /// <summary>
        /// Translation item for "closedLoopSpeedControlGain"
        /// </summary>
        public TranslationItem ClosedLoopSpeedControlGain
        {
            get
            {
                return closedLoopSpeedControlGain;
            }
        }
        #endregion
        #region TranslationItem closedLoopSpeedControlTimeConstant
        /// <summary>
        /// Translation item for "closedLoopSpeedControlTimeConstant"
        /// </summary>
        public TranslationItem ClosedLoopSpeedControlTimeConstant
        {
            get
            {
                return closedLoopSpeedControlTimeConstant;
            }
        }
        #endregion
        #region TranslationItem closedLoopInertiaRatio
        /// <summary>
        /// Translation item for "closedLoopInertiaRatio"
        /// </summary>
        public TranslationItem ClosedLoopInertiaRatio
        {
            get
            {
                return closedLoopInertiaRatio;
            }
        }
        #endregion
        #endregion
        #region Configuration
        #region TranslationItem configurationAxisSize
        /// <summary>
        /// Translation item for "configurationAxisSize"
        /// </summary>
        public TranslationItem ConfigurationAxisSize
        {
            // ConfigurationAxisSize is the general item, and each property after it is one size
            // variant. The variants are not in numeric order, so a size is found by its property
            // name.
            get
            {
                return configurationAxisSize;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize100
        /// <summary>
        /// Translation item for "configurationAxisSize100"
        /// </summary>
        public TranslationItem ConfigurationAxisSize100
        {
            get
            {
                return configurationAxisSize100;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize12
        /// <summary>
        /// Translation item for "configurationAxisSize12"
        /// </summary>
        public TranslationItem ConfigurationAxisSize12
        {
            get
            {
                return configurationAxisSize12;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize120
        /// <summary>
        /// Translation item for "configurationAxisSize120"
        /// </summary>
        public TranslationItem ConfigurationAxisSize120
        {
            get
            {
                return configurationAxisSize120;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize12010P
        /// <summary>
        /// Translation item for "configurationAxisSize12010P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize12010P
        {
            get
            {
                return configurationAxisSize12010P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize12025P
        /// <summary>
        /// Translation item for "configurationAxisSize12025P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize12025P
        {
            get
            {
                return configurationAxisSize12025P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize18
        /// <summary>
        /// Translation item for "configurationAxisSize18"
        /// </summary>
        public TranslationItem ConfigurationAxisSize18
        {
            get
            {
                return configurationAxisSize18;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize35
        /// <summary>
        /// Translation item for "configurationAxisSize35"
        /// </summary>
        public TranslationItem ConfigurationAxisSize35
        {
            get
            {
                return configurationAxisSize35;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize45
        /// <summary>
        /// Translation item for "configurationAxisSize45"
        /// </summary>
        public TranslationItem ConfigurationAxisSize45
        {
            get
            {
                return configurationAxisSize45;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize55
        /// <summary>
        /// Translation item for "configurationAxisSize55"
        /// </summary>
        public TranslationItem ConfigurationAxisSize55
        {
            get
            {
                return configurationAxisSize55;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize65
        /// <summary>
        /// Translation item for "configurationAxisSize65"
        /// </summary>
        public TranslationItem ConfigurationAxisSize65
        {
            get
            {
                return configurationAxisSize65;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize75
        /// <summary>
        /// Translation item for "configurationAxisSize75"
        /// </summary>
        public TranslationItem ConfigurationAxisSize75
        {
            get
            {
                return configurationAxisSize75;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize185
        /// <summary>
        /// Translation item for "configurationAxisSize185"
        /// </summary>
        public TranslationItem ConfigurationAxisSize185
        {
            get
            {
                return configurationAxisSize185;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize18540P
        /// <summary>
        /// Translation item for "configurationAxisSize18540P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize18540P
        {
            get
            {
                return configurationAxisSize18540P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize20
        /// <summary>
        /// Translation item for "configurationAxisSize20"
        /// </summary>
        public TranslationItem ConfigurationAxisSize20
        {
            get
            {
                return configurationAxisSize20;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize200
        /// <summary>
        /// Translation item for "configurationAxisSize200"
        /// </summary>
        public TranslationItem ConfigurationAxisSize200
        {
            get
            {
                return configurationAxisSize200;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize25
        /// <summary>
        /// Translation item for "configurationAxisSize25"
        /// </summary>
        public TranslationItem ConfigurationAxisSize25
        {
            get
            {
                return configurationAxisSize25;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize30
        /// <summary>
        /// Translation item for "configurationAxisSize30"
        /// </summary>
        public TranslationItem ConfigurationAxisSize30
        {
            get
            {
                return configurationAxisSize30;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize32
        /// <summary>
        /// Translation item for "configurationAxisSize32"
        /// </summary>
        public TranslationItem ConfigurationAxisSize32
        {
            get
            {
                return configurationAxisSize32;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize32BS100
        /// <summary>
        /// Translation item for "configurationAxisSize32BS100"
        /// </summary>
        public TranslationItem ConfigurationAxisSize32BS100
        {
            // Size variants sharing a base number, such as 32, 32BS100, 32BS30 and 32LS15, are
            // independent items. No item is derived from another by suffix.
            get
            {
                return configurationAxisSize32BS100;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize32BS30
        /// <summary>
        /// Translation item for "configurationAxisSize32BS30"
        /// </summary>
        public TranslationItem ConfigurationAxisSize32BS30
        {
            get
            {
                return configurationAxisSize32BS30;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize32LS15
        /// <summary>
        /// Translation item for "configurationAxisSize32LS15"
        /// </summary>
        public TranslationItem ConfigurationAxisSize32LS15
        {
            get
            {
                return configurationAxisSize32LS15;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize40
        /// <summary>
        /// Translation item for "configurationAxisSize40"
        /// </summary>
        public TranslationItem ConfigurationAxisSize40
        {
            get
            {
                return configurationAxisSize40;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize40BS127
        /// <summary>
        /// Translation item for "configurationAxisSize40BS127"
        /// </summary>
        public TranslationItem ConfigurationAxisSize40BS127
        {
            get
            {
                return configurationAxisSize40BS127;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize40BS50
        /// <summary>
        /// Translation item for "configurationAxisSize40BS50"
        /// </summary>
        public TranslationItem ConfigurationAxisSize40BS50
        {
            get
            {
                return configurationAxisSize40BS50;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize40LS25
        /// <summary>
        /// Translation item for "configurationAxisSize40LS25"
        /// </summary>
        public TranslationItem ConfigurationAxisSize40LS25
        {
            get
            {
                return configurationAxisSize40LS25;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize50
        /// <summary>
        /// Translation item for "configurationAxisSize50"
        /// </summary>
        public TranslationItem ConfigurationAxisSize50
        {
            get
            {
                return configurationAxisSize50;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize60
        /// <summary>
        /// Translation item for "configurationAxisSize60"
        /// </summary>
        public TranslationItem ConfigurationAxisSize60
        {
            get
            {
                return configurationAxisSize60;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize63
        /// <summary>
        /// Translation item for "configurationAxisSize63"
        /// </summary>
        public TranslationItem ConfigurationAxisSize63
        {
            get
            {
                return configurationAxisSize63;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize63BS100
        /// <summary>
        /// Translation item for "configurationAxisSize63BS100"
        /// </summary>
        public TranslationItem ConfigurationAxisSize63BS100
        {
            get
            {
                return configurationAxisSize63BS100;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize63BS200
        /// <summary>
        /// Translation item for "configurationAxisSize63BS200"
        /// </summary>
        public TranslationItem ConfigurationAxisSize63BS200
        {
            get
            {
                return configurationAxisSize63BS200;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize63LS40
        /// <summary>
        /// Translation item for "configurationAxisSize63LS40"
        /// </summary>
        public TranslationItem ConfigurationAxisSize63LS40
        {
            get
            {
                return configurationAxisSize63LS40;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize70
        /// <summary>
        /// Translation item for "configurationAxisSize70"
        /// </summary>
        public TranslationItem ConfigurationAxisSize70
        {
            get
            {
                return configurationAxisSize70;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize7010P
        /// <summary>
        /// Translation item for "configurationAxisSize7010P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize7010P
        {
            get
            {
                return configurationAxisSize7010P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize8
        /// <summary>
        /// Translation item for "configurationAxisSize8"
        /// </summary>
        public TranslationItem ConfigurationAxisSize8
        {
            get
            {
                return configurationAxisSize8;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize80
        /// <summary>
        /// Translation item for "configurationAxisSize80"
        /// </summary>
        public TranslationItem ConfigurationAxisSize80
        {
            get
            {
                return configurationAxisSize80;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize8010P
        /// <summary>
        /// Translation item for "configurationAxisSize8010P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize8010P
        {
            get
            {
                return configurationAxisSize8010P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize8020P
        /// <summary>
        /// Translation item for "configurationAxisSize8020P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize8020P
        {
            get
            {
                return configurationAxisSize8020P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize151P
        /// <summary>
        /// Translation item for "configurationAxisSize151P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize151P
        {
            get
            {
                return configurationAxisSize151P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize152P
        /// <summary>
        /// Translation item for "configurationAxisSize152P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize152P
        {
            get
            {
                return configurationAxisSize152P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize201P
        /// <summary>
        /// Translation item for "configurationAxisSize201P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize201P
        {
            get
            {
                return configurationAxisSize201P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize206P
        /// <summary>
        /// Translation item for "configurationAxisSize206P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize206P
        {
            get
            {
                return configurationAxisSize206P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize262P
        /// <summary>
        /// Translation item for "configurationAxisSize262P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize262P
        {
            get
            {
                return configurationAxisSize262P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize266P
        /// <summary>
        /// Translation item for "configurationAxisSize266P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize266P
        {
            get
            {
                return configurationAxisSize266P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize336P
        /// <summary>
        /// Translation item for "configurationAxisSize336P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize336P
        {
            get
            {
                return configurationAxisSize336P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize336PS
        /// <summary>
        /// Translation item for "configurationAxisSize336PS"
        /// </summary>
        public TranslationItem ConfigurationAxisSize336PS
        {
            get
            {
                return configurationAxisSize336PS;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize3310PS
        /// <summary>
        /// Translation item for "configurationAxisSize3310PS"
        /// </summary>
        public TranslationItem ConfigurationAxisSize3310PS
        {
            get
            {
                return configurationAxisSize3310PS;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize3310P
        /// <summary>
        /// Translation item for "configurationAxisSize3310P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize3310P
        {
            get
            {
                return configurationAxisSize3310P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize3320P
        /// <summary>
        /// Translation item for "configurationAxisSize3320P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize3320P
        {
            get
            {
                return configurationAxisSize3320P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize35BS8
        /// <summary>
        /// Translation item for "configurationAxisSize35BS8"
        /// </summary>
        public TranslationItem ConfigurationAxisSize35BS8
        {
            get
            {
                return configurationAxisSize35BS8;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize45BS3
        /// <summary>
        /// Translation item for "configurationAxisSize45BS3"
        /// </summary>
        public TranslationItem ConfigurationAxisSize45BS3
        {
            get
            {
                return configurationAxisSize45BS3;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize45BS10
        /// <summary>
        /// Translation item for "configurationAxisSize45BS10"
        /// </summary>
        public TranslationItem ConfigurationAxisSize45BS10
        {
            get
            {
                return configurationAxisSize45BS10;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize55BS5
        /// <summary>
        /// Translation item for "configurationAxisSize55BS5"
        /// </summary>
        public TranslationItem ConfigurationAxisSize55BS5
        {
            get
            {
                return configurationAxisSize55BS5;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize55BS127
        /// <summary>
        /// Translation item for "configurationAxisSize55BS127"
        /// </summary>
        public TranslationItem ConfigurationAxisSize55BS127
        {
            get
            {
                return configurationAxisSize55BS127;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize75BS10
        /// <summary>
        /// Translation item for "configurationAxisSize75BS10"
        /// </summary>
        public TranslationItem ConfigurationAxisSize75BS10
        {
            get
            {
                return configurationAxisSize75BS10;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize75BS20
        /// <summary>
        /// Translation item for "configurationAxisSize75BS20"
        /// </summary>
        public TranslationItem ConfigurationAxisSize75BS20
        {
            get
            {
                return configurationAxisSize75BS20;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize4610P
        /// <summary>
        /// Translation item for "configurationAxisSize4610P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize4610P
        {
            get
            {
                return configurationAxisSize4610P;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize4610PS
        /// <summary>
        /// Translation item for "configurationAxisSize4610PS"
        /// </summary>
        public TranslationItem ConfigurationAxisSize4610PS
        {
            get
            {
                return configurationAxisSize4610PS;
            }
        }
        #endregion
        #region TranslationItem configurationAxisSize4620P
        /// <summary>
        /// Translation item for "configurationAxisSize4620P"
        /// </summary>
        public TranslationItem ConfigurationAxisSize4620P
        {
            // configurationAxisSize4620P is returned unchanged, like every other getter in the
            // class.
            get
            {
                return configurationAxisSize4620P;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
