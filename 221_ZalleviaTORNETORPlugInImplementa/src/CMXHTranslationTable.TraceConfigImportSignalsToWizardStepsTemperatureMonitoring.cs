using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Translation.Creation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using System.Resources;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    /// <summary>
    /// Contains the definition of names used for translateable elements.
    /// </summary>
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Gets the item trace config import signals.
        /// </summary>
        /// <value>Item trace config import signals.</value>
        public TranslationItem TraceConfigImportSignals
        {
            get { return this.traceConfigImportSignals; }
        }

        /// <summary>
        /// Gets the item trace config y min.
        /// </summary>
        /// <value>Item trace config y min.</value>
        public TranslationItem TraceConfigyMin
        {
            get { return this.traceConfigyMin; }
        }

        /// <summary>
        /// Gets the item trace config y max.
        /// </summary>
        /// <value>Item trace config y max.</value>
        public TranslationItem TraceConfigyMax
        {
            get { return this.traceConfigyMax; }
        }

        /// <summary>
        /// Gets the item trace config x min.
        /// </summary>
        /// <value>Item trace config x min.</value>
        public TranslationItem TraceConfigxMin
        {
            get { return this.traceConfigxMin;}
        }

        /// <summary>
        /// Gets the item trace config x max.
        /// </summary>
        /// <value>Item trace config x max.</value>
        public TranslationItem TraceConfigxMax
        {
            get { return this.traceConfigxMax; }
        }

        /// <summary>
        /// Gets the item trace config 1px.
        /// </summary>
        /// <value>Item trace config 1px.</value>
        public TranslationItem TraceConfig1px
        {
            get { return this.traceConfig1px; }
        }

        /// <summary>
        /// Gets the item trace config 2px.
        /// </summary>
        /// <value>Item trace config 2px.</value>
        public TranslationItem TraceConfig2px
        {
            get { return this.traceConfig2px; }
        }

        /// <summary>
        /// Gets the item trace config 3px.
        /// </summary>
        /// <value>Item trace config 3px.</value>
        public TranslationItem TraceConfig3px
        {
            get { return this.traceConfig3px; }
        }

        /// <summary>
        /// Gets the item trace config x value exceed max.
        /// </summary>
        /// <value>Item trace config x value exceed max.</value>
        public TranslationItem TraceConfigXValueExceedMax
        {
            get { return this.traceConfigXValueExceedMax; }
        }

        /// <summary>
        /// Gets the item trace config x value exceed min.
        /// </summary>
        /// <value>Item trace config x value exceed min.</value>
        public TranslationItem TraceConfigXValueExceedMin
        {
            get { return this.traceConfigXValueExceedMin; }
        }

        /// <summary>
        /// Gets the item trace config y value exceed max.
        /// </summary>
        /// <value>Item trace config y value exceed max.</value>
        public TranslationItem TraceConfigYValueExceedMax
        {
            get { return this.traceConfigYValueExceedMax; }
        }

        /// <summary>
        /// Gets the item trace config y value exceed min.
        /// </summary>
        /// <value>Item trace config y value exceed min.</value>
        public TranslationItem TraceConfigYValueExceedMin
        {
            get { return this.traceConfigYValueExceedMin; }
        }

        /// <summary>
        /// Gets the item trace config y value min smaller max.
        /// </summary>
        /// <value>Item trace config y value min smaller max.</value>
        public TranslationItem TraceConfigYValueMinSmallerMax
        {
            get { return this.traceConfigYValueMinSmallerMax; }
        }

        /// <summary>
        /// Gets the item trace config x value min smaller max.
        /// </summary>
        /// <value>Item trace config x value min smaller max.</value>
        public TranslationItem TraceConfigXValueMinSmallerMax
        {
            get { return this.traceConfigXValueMinSmallerMax; }
        }

        /// <summary>
        /// Gets item configuration panel no configuration.
        /// </summary>
        /// <value>Item configuration panel no configuration.</value>
        public TranslationItem ConfigurationPanelNoConfiguration
        {
            get { return this.configurationPanelNoConfiguration; }
        }

        /// <summary>
        /// Gets item configuration panel current configuration.
        /// </summary>
        /// <value>Item configuration panel current configuration.</value>
        public TranslationItem ConfigurationPanelCurrentConfiguration
        {
            get { return this.configurationPanelCurrentConfiguration; }
        }

        /// <summary>
        /// Gets the configuration panel invalid configuration.
        /// </summary>
        /// <value>The configuration panel invalid configuration.</value>
        public TranslationItem ConfigurationPanelInvalidConfiguration
        {
            get { return this.configurationPanelInvalidConfiguration; }
        }

        /// <summary>
        /// Gets item configuration panel new configuration title.
        /// </summary>
        /// <value>Item configuration panel new configuration title.</value>
        public TranslationItem ConfigurationPanelNewConfigurationTitle
        {
            get { return this.configurationPanelNewConfigurationTitle; }
        }

        /// <summary>
        /// Gets item configuration panel edit configuration title.
        /// </summary>
        /// <value>Item configuration panel edit configuration title.</value>
        public TranslationItem ConfigurationPanelEditConfigurationTitle
        {
            get { return this.configurationPanelEditConfigurationTitle; }
        }

        /// <summary>
        /// Gets the configuration panel developer mode no configuration.
        /// </summary>
        /// <value>The configuration panel developer mode no configuration.</value>
        public TranslationItem ConfigurationPanelDeveloperModeNoConfiguration
        {
            get { return this.configurationPanelDeveloperModeNoConfiguration; }
        }

        /// <summary>
        /// Gets the configuration panel developer mode current configuration.
        /// </summary>
        /// <value>The configuration panel developer mode current configuration.</value>
        public TranslationItem ConfigurationPanelDeveloperModeCurrentConfiguration
        {
            get { return this.configurationPanelDeveloperModeCurrentConfiguration; }
        }

        /// <summary>
        /// Gets the configuration panel developer mode new configuration title.
        /// </summary>
        /// <value>The configuration panel developer mode new configuration title.</value>
        public TranslationItem ConfigurationPanelDeveloperModeNewConfigurationTitle
        {
            get { return this.configurationPanelDeveloperModeNewConfigurationTitle; }
        }

        /// <summary>
        /// Gets the configuration panel developer mode edit configuration title.
        /// </summary>
        /// <value>The configuration panel developer mode edit configuration title.</value>
        public TranslationItem ConfigurationPanelDeveloperModeEditConfigurationTitle
        {
            get { return this.configurationPanelDeveloperModeEditConfigurationTitle; }
        }

        /// <summary>
        /// Gets item configuration panel create.
        /// </summary>
        /// <value>Item configuration panel create.</value>
        public TranslationItem ConfigurationPanelCreate
        {
            get { return this.configurationPanelCreate; }
        }

        /// <summary>
        /// Gets item configuration panel enable developer mode.
        /// </summary>
        /// <value>Item configuration panel enable developer mode.</value>
        public TranslationItem ConfigurationPanelEnableDeveloperMode
        {
            get { return this.configurationPanelEnableDeveloperMode; }
        }

        /// <summary>
        /// Gets item configuration panel change.
        /// </summary>
        /// <value>Item configuration panel change.</value>
        public TranslationItem ConfigurationPanelChange
        {
            get { return this.configurationPanelChange; }
        }

        /// <summary>
        /// Gets item configuration panel delete.
        /// </summary>
        /// <value>Item configuration panel delete.</value>
        public TranslationItem ConfigurationPanelDelete
        {
            get { return this.configurationPanelDelete; }
        }

        /// <summary>
        /// Gets the configuration panel tool tip create.
        /// </summary>
        /// <value>The configuration panel tool tip create.</value>
        public TranslationItem ConfigurationPanelToolTipCreate
        {
            get { return this.configurationPanelToolTipCreate; }
        }

        /// <summary>
        /// Gets the configuration panel tool tip change.
        /// </summary>
        /// <value>The configuration panel tool tip change.</value>
        public TranslationItem ConfigurationPanelToolTipChange
        {
            get { return this.configurationPanelToolTipChange; }
        }

        /// <summary>
        /// Gets the configuration panel tool tip delete.
        /// </summary>
        /// <value>The configuration panel tool tip delete.</value>
        public TranslationItem ConfigurationPanelToolTipDelete
        {
            get { return this.configurationPanelToolTipDelete; }
        }

        /// <summary>
        /// Gets item ConfigurationPanelMessageInvalidConfigurationNewerPlugInVersion.
        /// </summary>
        /// <value>Item configuration panel message invalid configuration newer PlugIn version.</value>
        public TranslationItem ConfigurationPanelMessageInvalidConfigurationNewerPlugInVersion
        {
            get { return this.configurationPanelMessageInvalidConfigurationNewerPlugInVersion; }
        }

        /// <summary>
        /// Gets item ConfigurationPanelMessageInvalidConfigurationDeveloperMode.
        /// </summary>
        /// <value>Item configuration panel message invalid configuration developer mode.</value>
        public TranslationItem ConfigurationPanelMessageInvalidConfigurationDeveloperMode
        {
            get { return this.configurationPanelMessageInvalidConfigurationDeveloperMode; }
        }

        /// <summary>
        /// Gets item ConfigurationWizardUserControlSearching.
        /// </summary>
        /// <value>Item configuration wizard user control searching.</value>
        public TranslationItem ConfigurationWizardUserControlSearching
        {
            get { return this.configurationWizardUserControlSearching; }
        }

        public TranslationItem PartNumberUserControlTitle
        {
            get { return this.partNumberUserControlTitle; }
        }

        public TranslationItem PartNumberUserControlPartNumber
        {
            get { return this.partNumberUserControlPartNumber; }
        }

        public TranslationItem PartNumberUserControlSearch
        {
            get { return this.partNumberUserControlSearch; }
        }

        /// <summary>
        /// Gets item configuration wizard dialog developer mode enabled.
        /// </summary>
        /// <value>Item configuration wizard dialog developer mode enabled.</value>
        public TranslationItem ConfigurationWizardDialogDeveloperModeEnabled
        {
            get { return this.configurationWizardDialogDeveloperModeEnabled; }
        }

        /// <summary>
        /// Gets item wizard steps common result.
        /// </summary>
        /// <value>Item wizard steps common result.</value>
        public TranslationItem WizardStepsCommonResult
        {
            get { return this.wizardStepsCommonResult; }
        }

        /// <summary>
        /// Gets item wizard steps drive system decision title.
        /// </summary>
        /// <value>Item wizard steps drive system decision title.</value>
        public TranslationItem WizardStepsDriveSystemDecisionTitle
        {
            get { return this.wizardStepsDriveSystemDecisionTitle; }
        }

        /// <summary>
        /// Gets item wizard steps drive system decision instruction.
        /// </summary>
        /// <value>Item wizard steps drive system decision instruction.</value>
        public TranslationItem WizardStepsDriveSystemDecisionInstruction
        {
            get { return this.wizardStepsDriveSystemDecisionInstruction; }
        }

        /// <summary>
        /// Gets the wizard steps drive system decision motor axis combination Zallevia.
        /// </summary>
        /// <value>The wizard steps drive system decision motor axis combination Zallevia.</value>
        public TranslationItem WizardStepsDriveSystemDecisionMotorAxisCombinationZallevia
        {
            get { return this.wizardStepsDriveSystemDecisionMotorAxisCombinationZallevia; }
        }

        /// <summary>
        /// Gets the wizard steps drive system decision motor axis combination user defined.
        /// </summary>
        /// <value>The wizard steps drive system decision motor axis combination user defined.</value>
        public TranslationItem WizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined
        {
            get { return this.wizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined; }
        }

        /// <summary>
        /// Gets item wizard steps drive system decision axis motor unit.
        /// </summary>
        /// <value>Item wizard steps drive system decision axis motor unit.</value>
        public TranslationItem WizardStepsDriveSystemDecisionAxisMotorUnit
        {
            get { return this.wizardStepsDriveSystemDecisionAxisMotorUnit; }
        }

        /// <summary>
        /// Gets item wizard steps drive system decision motor controller.
        /// </summary>
        /// <value>Item wizard steps drive system decision motor controller.</value>
        public TranslationItem WizardStepsDriveSystemDecisionMotorController
        {
            get { return this.wizardStepsDriveSystemDecisionMotorController; }
        }

        /// <summary>
        /// Gets item wizard steps drive system decision direct drive.
        /// </summary>
        /// <value>Item wizard steps drive system decision direct drive.</value>
        public TranslationItem WizardStepsDriveSystemDecisionDirectDrive
        {
            get { return this.wizardStepsDriveSystemDecisionDirectDrive; }
        }

        /// <summary>
        /// Gets item wizard steps drive system decision special drive.
        /// </summary>
        /// <value>Item wizard steps drive system decision special drive.</value>
        public TranslationItem WizardStepsDriveSystemDecisionSpecialDrive
        {
            get { return this.wizardStepsDriveSystemDecisionSpecialDrive; }
        }

        /// <summary>
        /// Gets the wizard steps drive system decision direct drive description.
        /// </summary>
        /// <value>The wizard steps drive system decision direct drive description.</value>
        public TranslationItem WizardStepsDriveSystemDecisionDirectDriveDescription
        {
            get { return this.wizardStepsDriveSystemDecisionDirectDriveDescription; }
        }

        /// <summary>
        /// Gets the wizard steps drive system decision special drive description.
        /// </summary>
        /// <value>The wizard steps drive system decision special drive description.</value>
        public TranslationItem WizardStepsDriveSystemDecisionSpecialDriveDescription
        {
            get { return this.wizardStepsDriveSystemDecisionSpecialDriveDescription; }
        }

        /// <summary>
        /// Gets the wizard steps drive system decision motor controller description.
        /// </summary>
        /// <value>The wizard steps drive system decision motor controller description.</value>
        public TranslationItem WizardStepsDriveSystemDecisionMotorControllerDescription
        {
            get { return this.wizardStepsDriveSystemDecisionMotorControllerDescription; }
        }

        /// <summary>
        /// Gets item wizard steps axis decision title.
        /// </summary>
        /// <value>Item wizard steps axis decision title.</value>
        public TranslationItem WizardStepsAxisDecisionTitle
        {
            get { return this.wizardStepsAxisDecisionTitle; }
        }

        /// <summary>
        /// Gets item wizard steps axis decision instruction.
        /// </summary>
        /// <value>Item wizard steps axis decision instruction.</value>
        public TranslationItem WizardStepsAxisDecisionInstruction
        {
            get { return this.wizardStepsAxisDecisionInstruction; }
        }

        /// <summary>
        /// Gets the item wizard steps axis decision linear axis Zallevia.
        /// </summary>
        /// <value>The item wizard steps axis decision linear axis Zallevia.</value>
        public TranslationItem WizardStepsAxisDecisionLinearAxisZallevia
        {
            get { return this.wizardStepsAxisDecisionLinearAxisZallevia; }
        }

        /// <summary>
        /// Gets the item wizard steps axis decision linear axis user defined.
        /// </summary>
        /// <value>The item wizard steps axis decision linear axis user defined.</value>
        public TranslationItem WizardStepsAxisDecisionLinearAxisUserDefined
        {
            get { return this.wizardStepsAxisDecisionLinearAxisUserDefined; }
        }

        /// <summary>
        /// Gets the item wizard steps axis decision rotative axis Zallevia.
        /// </summary>
        /// <value>The item wizard steps axis decision rotative axis Zallevia.</value>
        public TranslationItem WizardStepsAxisDecisionRotativeAxisZallevia
        {
            get { return this.wizardStepsAxisDecisionRotativeAxisZallevia; }
        }

        /// <summary>
        /// Gets the item wizard steps axis decision rotative axis user defined.
        /// </summary>
        /// <value>The item wizard steps axis decision rotative axis user defined.</value>
        public TranslationItem WizardStepsAxisDecisionRotativeAxisUserDefined
        {
            get { return this.wizardStepsAxisDecisionRotativeAxisUserDefined; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration title.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration title.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationTitle
        {
            get { return this.wizardStepsZalleviaMotorConfigurationTitle; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration motor.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration motor.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotor
        {
            get { return this.wizardStepsZalleviaMotorConfigurationMotor; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration motor family.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration motor family.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorFamily
        {
            get { return this.wizardStepsZalleviaMotorConfigurationMotorFamily; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration motor size.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration motor size.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorSize
        {
            get { return this.wizardStepsZalleviaMotorConfigurationMotorSize; }
        }

        /// <summary>
        /// Gets Zallevia motor configuration motor control interface.
        /// </summary>
        /// <value>Zallevia motor configuration motor control interface.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorControlInterface
        {
            get { return this.wizardStepsZalleviaMotorConfigurationMotorControlInterface; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration motor extension.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration motor extension.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorExtension
        {
            get { return this.wizardStepsZalleviaMotorConfigurationMotorExtension; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration brake.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration brake.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationBrake
        {
            get { return this.wizardStepsZalleviaMotorConfigurationBrake; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration no data.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration no data.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationNoData
        {
            get { return this.wizardStepsZalleviaMotorConfigurationNoData; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration motor cable.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration motor cable.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorCable
        {
            get { return this.wizardStepsZalleviaMotorConfigurationMotorCable; }
        }

        /// <summary>
        /// Gets item wizard steps Zallevia motor configuration cable length.
        /// </summary>
        /// <value>Item wizard steps Zallevia motor configuration cable length.</value>
        public TranslationItem WizardStepsZalleviaMotorConfigurationCableLength
        {
            get { return this.wizardStepsZalleviaMotorConfigurationCableLength; }
        }

        /// <summary>
        /// Gets item wizard steps motor gear configuration title.
        /// </summary>
        /// <value>Item wizard steps motor gear configuration title.</value>
        public TranslationItem WizardStepsMotorGearConfigurationTitle
        {
            get { return this.wizardStepsMotorGearConfigurationTitle; }
        }

        /// <summary>
        /// Gets item wizard steps motor gear configuration gear.
        /// </summary>
        /// <value>Item wizard steps motor gear configuration gear.</value>
        public TranslationItem WizardStepsMotorGearConfigurationGear
        {
            get { return this.wizardStepsMotorGearConfigurationGear; }
        }

        /// <summary>
        /// Gets item wizard steps motor gear configuration gear type.
        /// </summary>
        /// <value>Item wizard steps motor gear configuration gear type.</value>
        public TranslationItem WizardStepsMotorGearConfigurationGearType
        {
            get { return this.wizardStepsMotorGearConfigurationGearType; }
        }

        /// <summary>
        /// Gets item wizard steps motor gear configuration gear extension.
        /// </summary>
        /// <value>Item wizard steps motor gear configuration gear extension.</value>
        public TranslationItem WizardStepsMotorGearConfigurationGearExtension
        {
            get { return this.wizardStepsMotorGearConfigurationGearExtension; }
        }

        /// <summary>
        /// Gets item wizard steps motor gear configuration gear ratio.
        /// </summary>
        /// <value>Item wizard steps motor gear configuration gear ratio.</value>
        public TranslationItem WizardStepsMotorGearConfigurationGearRatio
        {
            get { return this.wizardStepsMotorGearConfigurationGearRatio; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration title.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration title.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTitle; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotor
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotor; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor name.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor name.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorName
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorName; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration brake.
        /// </summary>
        /// <value>User defined motor configuration brake.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationBrake
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationBrake; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration present.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration present.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationPresent
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationPresent; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration save.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration save.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationSave
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationSave; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration load.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration load.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoad
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoad; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration reset.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration reset.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationReset
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationReset; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor list.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor list.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorList
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorList; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration motor name error invalid.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration motor name error invalid.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration motor name error already exists.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration motor name error already exists.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages save motor success caption.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages save motor success caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages save motor success message.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages save motor success message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage; }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration messages save motor already exists caption.
        /// </summary>
        /// <value>Wizard steps user defined motor configuration messages save motor already exists caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages save motor already exists message.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages save motor already exists message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages save motor failed caption.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages save motor failed caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages save motor failed message.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages save motor failed message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages save motor unauthorized message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages save motor unauthorized message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages delete motor data caption.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages delete motor data caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages delete motor data message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages delete motor data message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages rename motor failed caption.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages rename motor failed caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages rename motor failed message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages rename motor failed message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages rename motor unauthorized message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages rename motor unauthorized message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages delete motor caption.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages delete motor caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages delete motor message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages delete motor message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages delete motor failed caption.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages delete motor failed caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages delete motor failed message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages delete motor failed message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages delete motor unauthorized message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages delete motor unauthorized message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets wizard steps user defined motor configuration messages import motor already exists caption.
        /// </summary>
        /// <value>Wizard steps user defined motor configuration messages import motor already exists caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages import motor already exists message.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages import motor already exists message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages import motor failed caption.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages import motor failed caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages import motor failed message.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages import motor failed message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages import motor unauthorized message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages import motor unauthorized message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages import motor invalid message.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages import motor invalid message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages export motor failed caption.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages export motor failed caption.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration messages export motor failed message.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration messages export motor failed message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration messages export motor unauthorized message.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration messages export motor unauthorized message.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data title.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data title.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataTitle; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data maximum torque.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data maximum torque.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data nominal voltage.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data nominal voltage.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data controller voltage.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data controller voltage.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data maximum current.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data maximum current.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data rated current.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data rated current.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data velocity limit.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data velocity limit.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data torque constant.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data torque constant.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data motor resistance.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data motor resistance.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data motor inductance.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data motor inductance.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data rotor moment of inertia.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data rotor moment of inertia.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data pole pairs.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data pole pairs.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data hint rotor moment of inertia.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data hint rotor moment of inertia.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration motor data hint pole pairs.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration motor data hint pole pairs.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system title.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system title.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system encoder type.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system encoder type.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system encoder resolver.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system encoder resolver.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system encoder digital.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system encoder digital.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system encoder analogue.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system encoder analogue.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system encoder serial EnDat 2.1.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system encoder serial En dat 2.1.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system encoder serial EnDat 2.2.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system encoder serial EnDat 2.2.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22; }
        }

        /// <summary>
        /// Gets the item wizard steps user defined motor configuration measuring system encoder serial hiperface.
        /// </summary>
        /// <value>The item wizard steps user defined motor configuration measuring system encoder serial hiperface.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system input.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system input.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemInput
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemInput; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system properties.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system properties.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system power supply.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system power supply.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system line count.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system line count.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system options.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system options.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system option with AB track.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system option with AB track.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system option with index track.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system option with index track.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system option with reference pulse.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system option with reference pulse.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system option with Z0 track.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system option with Z0 track.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system option with Z1 track.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system option with Z1 track.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system option yaskawa.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system option yaskawa.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system option without commutation.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system option without commutation.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system no encoder selected error.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system no encoder selected error.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration measuring system change warning.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration measuring system change warning.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning; }
        }

        /// <summary>
        /// Gets item wizard steps user defined motor configuration temperature monitoring title.
        /// </summary>
        /// <value>Item wizard steps user defined motor configuration temperature monitoring title.</value>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle; }
        }
    }
}
