/*
 * Publishes a fixed set of TranslationItem entries as get-only properties, grouped by region into
 * unit labels, memo dialog texts, trace configuration dialog texts, configuration panel texts and
 * wizard step texts. Each property body only returns the field whose name is the property name
 * with a lower-case first letter, so no getter creates, caches, converts or alters an item. The
 * class derives from DrivesTranslationTable and is declared partial, so other declarations of
 * CMMOSTTranslationTable join with this one to form a single type. The getters need no call order,
 * and each read returns whatever its field holds at that moment.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    /// <summary>
    /// Contains translated items.
    /// Contains Properties instead of variables to add some security by preventing user to set variables.
    /// </summary>
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region Memo Presenter

        /// <summary>
        /// Only a get accessor is declared, so code outside the class cannot assign this property.
        /// Each call reads traceDegreePerSecondSquared again rather than a value captured earlier,
        /// so if the field is reassigned, the next call returns the new item.
        /// </summary>
        public TranslationItem TraceDegreePerSecondSquared
        {
            get { return traceDegreePerSecondSquared; }
        }

        public TranslationItem TraceKiloDegreePerSecondSquared
        {
            get { return traceKiloDegreePerSecondSquared; }
        }

        public TranslationItem TraceMinuteOfArcPerSecondSquared
        {
            get { return traceMinuteOfArcPerSecondSquared; }
        }

        public TranslationItem TraceSecondOfArcPerSecondSquared
        {
            get { return traceSecondOfArcPerSecondSquared; }
        }

        public TranslationItem TraceRadianPerSecondSquared
        {
            get { return traceRadianPerSecondSquared; }
        }

        /// <summary>
        /// This name ends in PerMinutePerSecond, unlike the Squared names around it, but the getter
        /// works the same way and returns the field of the same name with a lower-case first
        /// letter.
        /// </summary>
        public TranslationItem TraceRevolutionsPerMinutePerSecond
        {
            get { return traceRevolutionsPerMinutePerSecond; }
        }

        /// <summary>
        /// The pressure names here, through TracePoundPerSquareInch, and the temperature, force,
        /// time, torque, ratio and power names after them are read-only in the same way. No getter
        /// converts between these units or formats a value; each one hands back its stored item and
        /// nothing more.
        /// </summary>
        public TranslationItem TraceMegapascal
        {
            get { return traceMegapascal; }
        }

        public TranslationItem TraceMillibar
        {
            get { return traceMillibar; }
        }

        public TranslationItem TraceBar
        {
            get { return traceBar; }
        }

        public TranslationItem TracePoundPerSquareInch
        {
            get { return tracePoundPerSquareInch; }
        }

        /// <summary>
        /// TraceDegreeCelsius, TraceDegreeFahrenheit and TraceKelvin are three independent entries.
        /// No getter looks at another, so picking the label that fits a temperature value is up to
        /// the caller.
        /// </summary>
        public TranslationItem TraceDegreeCelsius
        {
            get { return traceDegreeCelsius; }
        }

        public TranslationItem TraceDegreeFahrenheit
        {
            get { return traceDegreeFahrenheit; }
        }

        public TranslationItem TraceKelvin
        {
            get { return traceKelvin; }
        }

        public TranslationItem TracePoundForce
        {
            get { return tracePoundForce; }
        }

        public TranslationItem TraceNewton
        {
            get { return traceNewton; }
        }

        public TranslationItem TraceKilonewton
        {
            get { return traceKilonewton; }
        }

        /// <summary>
        /// TraceMicrosecond through TraceWeek are seven separate properties with no ordering or
        /// comparison between them. Code that chooses a time label by magnitude, for example
        /// seconds for short spans and minutes for longer ones, has to make that choice itself.
        /// </summary>
        public TranslationItem TraceMicrosecond
        {
            get { return traceMicrosecond; }
        }

        public TranslationItem TraceMillisecond
        {
            get { return traceMillisecond; }
        }

        public TranslationItem TraceSecond
        {
            get { return traceSecond; }
        }

        public TranslationItem TraceMinute
        {
            get { return traceMinute; }
        }

        public TranslationItem TraceHour
        {
            get { return traceHour; }
        }

        public TranslationItem TraceDay
        {
            get { return traceDay; }
        }

        public TranslationItem TraceWeek
        {
            get { return traceWeek; }
        }

        /// <summary>
        /// The torque names mix metric and imperial forms, namely NewtonMillimeter, NewtonMeter,
        /// MilliNewtonMeter, PoundForceInch and PoundForceFoot. Each getter names its own field, so
        /// renaming one field without its property stops only that getter from compiling.
        /// </summary>
        public TranslationItem TraceNewtonMillimeter
        {
            get { return traceNewtonMillimeter; }
        }

        public TranslationItem TraceNewtonMeter
        {
            get { return traceNewtonMeter; }
        }

        public TranslationItem TraceMilliNewtonMeter
        {
            get { return traceMilliNewtonMeter; }
        }

        public TranslationItem TracePoundForceInch
        {
            get { return tracePoundForceInch; }
        }

        public TranslationItem TracePoundForceFoot
        {
            get { return tracePoundForceFoot; }
        }

        /// <summary>
        /// TracePercent and TracePermill are two unrelated fields. Neither getter scales a value,
        /// so a ratio such as 0.5 has to be turned into 50 or 500 by the code that shows it.
        /// </summary>
        public TranslationItem TracePercent
        {
            get { return tracePercent; }
        }

        public TranslationItem TracePermill
        {
            get { return tracePermill; }
        }

        public TranslationItem TraceWatt
        {
            get { return traceWatt; }
        }

        public TranslationItem TraceMilliwatt
        {
            get { return traceMilliwatt; }
        }

        /// <summary>
        /// TraceNumericUnit, TraceNumericIntegerUnit, TraceDigitalUnit and TraceUndefinedUnit end
        /// the region. This class has no lookup from a unit value to an entry, so a caller that
        /// finds no matching unit must choose TraceUndefinedUnit itself.
        /// </summary>
        public TranslationItem TraceNumericUnit
        {
            get { return traceNumericUnit; }
        }

        public TranslationItem TraceNumericIntegerUnit
        {
            get { return traceNumericIntegerUnit; }
        }

        public TranslationItem TraceDigitalUnit
        {
            get { return traceDigitalUnit; }
        }

        public TranslationItem TraceUndefinedUnit
        {
            get { return traceUndefinedUnit; }
        }
        #endregion

        #region Memo
        /// <summary>
        /// The memo region holds seven entries: dialog, OK, Cancel, title, subject, author and
        /// comment. Each is a plain field read with no link to the others, so a dialog built from
        /// them has to fetch each label through its own property.
        /// </summary>
        public TranslationItem TraceMemoDialog
        {
            get { return traceMemoDialog; }
        }
        public TranslationItem TraceMemoOK
        {
            get { return traceMemoOK; }
        }
        public TranslationItem TraceMemoCancel
        {
            get { return traceMemoCancel; }
        }
        public TranslationItem TraceMemoTitle
        {
            get { return traceMemoTitle; }
        }
        public TranslationItem TraceMemoSubject
        {
            get { return traceMemoSubject; }
        }
        public TranslationItem TraceMemoAuthor
        {
            get { return traceMemoAuthor; }
        }
        public TranslationItem TraceMemoComment
        {
            get { return traceMemoComment; }
        }
        #endregion


        #region Trace Configuration Dialog
        /// <summary>
        /// The trace configuration dialog entries start here. Like the earlier regions, each getter
        /// returns its field unchanged, and the region directives only group the source; they play
        /// no part at run time.
        /// </summary>
        public TranslationItem TraceConfigConfiguration
        {
            get { return traceConfigConfiguration; }
        }
        public TranslationItem TraceConfigDetails
        {
            get { return traceConfigDetails; }
        }
        public TranslationItem TraceConfigDeleteSignal
        {
            get { return traceConfigDeleteSignal; }
        }
        public TranslationItem TraceConfigOpenFile
        {
            get { return traceConfigOpenFile; }
        }
        public TranslationItem TraceConfigColor
        {
            get { return traceConfigColor; }
        }
        public TranslationItem TraceConfigClose
        {
            get { return traceConfigClose; }
        }
        public TranslationItem TraceConfigTraceView
        {
            get { return traceConfigTraceView; }
        }
        public TranslationItem TraceConfigImportSignals
        {
            get { return traceConfigImportSignals; }
        }
        /// <summary>
        /// The axis-limit names keep a lower-case axis letter after TraceConfig, as in
        /// TraceConfigyMin with its field traceConfigyMin. The property and field therefore differ
        /// only in their first letter, and a case-sensitive search for YMin will not find them.
        /// </summary>
        public TranslationItem TraceConfigyMin
        {
            get { return traceConfigyMin; }
        }
        public TranslationItem TraceConfigyMax
        {
            get { return traceConfigyMax; }
        }
        public TranslationItem TraceConfigxMin
        {
            get { return traceConfigxMin; }
        }
        public TranslationItem TraceConfigxMax
        {
            get { return traceConfigxMax; }
        }
        /// <summary>
        /// There are three separate properties, one for each pixel count in the name, and no
        /// indexed accessor. Code that picks an entry from a width such as 2 has to branch to
        /// TraceConfig2px itself.
        /// </summary>
        public TranslationItem TraceConfig1px
        {
            get { return traceConfig1px; }
        }
        public TranslationItem TraceConfig2px
        {
            get { return traceConfig2px; }
        }
        public TranslationItem TraceConfig3px
        {
            get { return traceConfig3px; }
        }
        /// <summary>
        /// The four Exceed entries pair each axis, X and Y, with a Max and a Min bound. The two
        /// MinSmallerMax entries that follow cover the order of the bounds for each axis. Only the
        /// texts are held here; no limit is compared or checked in this class.
        /// </summary>
        public TranslationItem TraceConfigXValueExceedMax
        {
            get { return traceConfigXValueExceedMax; }
        }
        public TranslationItem TraceConfigXValueExceedMin
        {
            get { return traceConfigXValueExceedMin; }
        }
        public TranslationItem TraceConfigYValueExceedMax
        {
            get { return traceConfigYValueExceedMax; }
        }
        public TranslationItem TraceConfigYValueExceedMin
        {
            get { return traceConfigYValueExceedMin; }
        }
        public TranslationItem TraceConfigYValueMinSmallerMax
        {
            get { return traceConfigYValueMinSmallerMax; }
        }
        public TranslationItem TraceConfigXValueMinSmallerMax
        {
            get { return traceConfigXValueMinSmallerMax; }
        }
        #endregion

        #region ConfigurationPanel
        /// <summary>
        /// The first four panel entries, NoConfiguration, CurrentConfiguration,
        /// NewConfigurationTitle and EditConfigurationTitle, each have a DeveloperMode twin further
        /// down. A caller that switches modes has to read the matching twin, because no getter here
        /// looks at any mode flag.
        /// </summary>
        public TranslationItem ConfigurationPanelNoConfiguration
        {
            get { return configurationPanelNoConfiguration; }
        }
        public TranslationItem ConfigurationPanelCurrentConfiguration
        {
            get { return configurationPanelCurrentConfiguration; }
        }
        /// <summary>
        /// InvalidConfiguration has no DeveloperMode twin. The invalid case is covered instead by
        /// the two ConfigurationPanelMessageInvalidConfiguration entries at the end of this region.
        /// </summary>
        public TranslationItem ConfigurationPanelInvalidConfiguration
        {
            get { return configurationPanelInvalidConfiguration; }
        }
        public TranslationItem ConfigurationPanelNewConfigurationTitle
        {
            get { return configurationPanelNewConfigurationTitle; }
        }
        public TranslationItem ConfigurationPanelEditConfigurationTitle
        {
            get { return configurationPanelEditConfigurationTitle; }
        }
        public TranslationItem ConfigurationPanelDeveloperModeNoConfiguration
        {
            get { return configurationPanelDeveloperModeNoConfiguration; }
        }
        public TranslationItem ConfigurationPanelDeveloperModeCurrentConfiguration
        {
            get { return configurationPanelDeveloperModeCurrentConfiguration; }
        }
        public TranslationItem ConfigurationPanelDeveloperModeNewConfigurationTitle
        {
            get { return configurationPanelDeveloperModeNewConfigurationTitle; }
        }
        public TranslationItem ConfigurationPanelDeveloperModeEditConfigurationTitle
        {
            get { return configurationPanelDeveloperModeEditConfigurationTitle; }
        }
        /// <summary>
        /// The Create, Change and Delete entries each have a ToolTip counterpart below,
        /// ConfigurationPanelToolTipCreate, ConfigurationPanelToolTipChange and
        /// ConfigurationPanelToolTipDelete. The two sets are independent fields, so changing one
        /// set does not affect the other.
        /// </summary>
        public TranslationItem ConfigurationPanelCreate
        {
            get { return configurationPanelCreate; }
        }
        public TranslationItem ConfigurationPanelEnableDeveloperMode
        {
            get { return configurationPanelEnableDeveloperMode; }
        }
        public TranslationItem ConfigurationPanelChange
        {
            get { return configurationPanelChange; }
        }
        public TranslationItem ConfigurationPanelDelete
        {
            get { return configurationPanelDelete; }
        }
        public TranslationItem ConfigurationPanelToolTipCreate
        {
            get { return configurationPanelToolTipCreate; }
        }
        public TranslationItem ConfigurationPanelToolTipChange
        {
            get { return configurationPanelToolTipChange; }
        }
        public TranslationItem ConfigurationPanelToolTipDelete
        {
            get { return configurationPanelToolTipDelete; }
        }
        /// <summary>
        /// The two message entries, NewerPlugInVersion and DeveloperMode, are separate fields.
        /// Showing one or the other depends entirely on the caller, because this class holds no
        /// configuration state.
        /// </summary>
        public TranslationItem ConfigurationPanelMessageInvalidConfigurationNewerPlugInVersion
        {
            get { return configurationPanelMessageInvalidConfigurationNewerPlugInVersion; }
        }
        public TranslationItem ConfigurationPanelMessageInvalidConfigurationDeveloperMode
        {
            get { return configurationPanelMessageInvalidConfigurationDeveloperMode; }
        }
        #endregion

        #region ConfigurationWizardUserControl
        /// <summary>
        /// ConfigurationWizardUserControlSearching is the only entry in its region and follows the
        /// same field-returning pattern as every other property.
        /// </summary>
        public TranslationItem ConfigurationWizardUserControlSearching
        {
            get { return configurationWizardUserControlSearching; }
        }
        #endregion

        #region WizardSteps
        // WizardStepPartNumberUserControl
        public TranslationItem PartNumberUserControlTitle
        {
            // The title, part number and search entries in this group each read their own field.
            // They share nothing but their name prefix.
            get { return partNumberUserControlTitle; }
        }
        public TranslationItem PartNumberUserControlPartNumber
        {
            get { return partNumberUserControlPartNumber; }
        }
        public TranslationItem PartNumberUserControlSearch
        {
            get { return partNumberUserControlSearch; }
        }
        // ConfigurationWizardDialog
        public TranslationItem ConfigurationWizardDialogDeveloperModeEnabled
        {
            // This entry keeps the ConfigurationWizardDialog prefix, while the entries after it
            // switch to the WizardSteps prefix. The field names follow the same split, which
            // matters when you search for a wizard text by its prefix.
            get { return configurationWizardDialogDeveloperModeEnabled; }
        }
        public TranslationItem WizardStepsCommonResult
        {
            get { return wizardStepsCommonResult; }
        }
        /// <summary>
        /// The drive system decision group begins with a title and an instruction, followed by one
        /// entry for each choice. Each getter is independent, so adding a choice means adding a new
        /// field and property pair.
        /// </summary>
        public TranslationItem WizardStepsDriveSystemDecisionTitle
        {
            get { return wizardStepsDriveSystemDecisionTitle; }
        }

        public TranslationItem WizardStepsDriveSystemDecisionInstruction
        {
            get { return wizardStepsDriveSystemDecisionInstruction; }
        }

        /// <summary>
        /// The two MotorAxisCombination entries differ only by their suffix. Both return their own
        /// fields, so renaming either one leaves the other unchanged.
        /// </summary>
        public TranslationItem WizardStepsDriveSystemDecisionMotorAxisCombinationZallevia
        {
            get { return wizardStepsDriveSystemDecisionMotorAxisCombinationZallevia; }
        }

        public TranslationItem WizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined
        {
            get { return wizardStepsDriveSystemDecisionMotorAxisCombinationUserDefined; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionAxisMotorUnit
        {
            get { return wizardStepsDriveSystemDecisionAxisMotorUnit; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionMotorController
        {
            get { return wizardStepsDriveSystemDecisionMotorController; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionDirectDrive
        {
            get { return wizardStepsDriveSystemDecisionDirectDrive; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionSpecialDrive
        {
            get { return wizardStepsDriveSystemDecisionSpecialDrive; }
        }

        /// <summary>
        /// Description entries exist for three of the drive choices: DirectDrive, SpecialDrive and
        /// MotorController. Each is read separately from its short label above.
        /// </summary>
        public TranslationItem WizardStepsDriveSystemDecisionDirectDriveDescription
        {
            get { return wizardStepsDriveSystemDecisionDirectDriveDescription; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionSpecialDriveDescription
        {
            get { return wizardStepsDriveSystemDecisionSpecialDriveDescription; }
        }
        public TranslationItem WizardStepsDriveSystemDecisionMotorControllerDescription
        {
            get { return wizardStepsDriveSystemDecisionMotorControllerDescription; }
        }
        /// <summary>
        /// The axis decision group has a title, an instruction and four choice entries, made up of
        /// linear and rotative, each in two suffixed forms.
        /// </summary>
        public TranslationItem WizardStepsAxisDecisionTitle
        {
            get { return wizardStepsAxisDecisionTitle; }
        }

        public TranslationItem WizardStepsAxisDecisionInstruction
        {
            get { return wizardStepsAxisDecisionInstruction; }
        }

        public TranslationItem WizardStepsAxisDecisionLinearAxisZallevia
        {
            get { return wizardStepsAxisDecisionLinearAxisZallevia; }
        }

        public TranslationItem WizardStepsAxisDecisionLinearAxisUserDefined
        {
            get { return wizardStepsAxisDecisionLinearAxisUserDefined; }
        }
        public TranslationItem WizardStepsAxisDecisionRotativeAxisZallevia
        {
            get { return wizardStepsAxisDecisionRotativeAxisZallevia; }
        }
        public TranslationItem WizardStepsAxisDecisionRotativeAxisUserDefined
        {
            get { return wizardStepsAxisDecisionRotativeAxisUserDefined; }
        }

        /// <summary>
        /// The motor configuration entries run from the title through motor, family, size, control
        /// interface, extension, brake, no-data, cable and cable length. Each getter reads one
        /// field and does not check whether data is present.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationTitle
        {
            get { return wizardStepsZalleviaMotorConfigurationTitle; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotor
        {
            get { return wizardStepsZalleviaMotorConfigurationMotor; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorFamily
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorFamily; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorSize
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorSize; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorControlInterface
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorControlInterface; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorExtension
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorExtension; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationBrake
        {
            get { return wizardStepsZalleviaMotorConfigurationBrake; }
        }
        /// <summary>
        /// WizardStepsZalleviaMotorConfigurationNoData is only a text. Deciding when data is
        /// missing, and so when this label applies, is left to the code that reads it.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationNoData
        {
            get { return wizardStepsZalleviaMotorConfigurationNoData; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorCable
        {
            get { return wizardStepsZalleviaMotorConfigurationMotorCable; }
        }
        public TranslationItem WizardStepsZalleviaMotorConfigurationCableLength
        {
            get { return wizardStepsZalleviaMotorConfigurationCableLength; }
        }

        /// <summary>
        /// The gear configuration entries cover a title, gear, gear type, extension and gear ratio.
        /// The ratio entry returns a label only; no ratio value is stored or formatted here.
        /// </summary>
        public TranslationItem WizardStepsMotorGearConfigurationTitle
        {
            get { return wizardStepsMotorGearConfigurationTitle; }
        }
        public TranslationItem WizardStepsMotorGearConfigurationGear
        {
            get { return wizardStepsMotorGearConfigurationGear; }
        }
        public TranslationItem WizardStepsMotorGearConfigurationGearType
        {
            get { return wizardStepsMotorGearConfigurationGearType; }
        }
        public TranslationItem WizardStepsMotorGearConfigurationGearExtension
        {
            get { return wizardStepsMotorGearConfigurationGearExtension; }
        }
        public TranslationItem WizardStepsMotorGearConfigurationGearRatio
        {
            get { return wizardStepsMotorGearConfigurationGearRatio; }
        }

        /// <summary>
        /// The user-defined motor entries start with title, motor, name, brake and present labels,
        /// followed by save, load and reset actions and a motor list label.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTitle
        {
            get { return wizardStepsUserDefinedMotorConfigurationTitle; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotor
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotor; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorName
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorName; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationBrake
        {
            get { return wizardStepsUserDefinedMotorConfigurationBrake; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationPresent
        {
            get { return wizardStepsUserDefinedMotorConfigurationPresent; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationSave
        {
            get { return wizardStepsUserDefinedMotorConfigurationSave; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoad
        {
            get { return wizardStepsUserDefinedMotorConfigurationLoad; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationReset
        {
            get { return wizardStepsUserDefinedMotorConfigurationReset; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorList
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorList; }
        }
        /// <summary>
        /// The two motor name errors, Invalid and AlreadyExists, are separate texts. This class
        /// does not check names, so the code that validates a name must choose which error to show.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists; }
        }
        /// <summary>
        /// The Messages entries mostly come in Caption and Message pairs for each outcome. Here
        /// there are pairs for save success, save already exists and save failed.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage; }
        }
        /// <summary>
        /// For save, rename, delete, import and export, the Unauthorized outcome has only a Message
        /// entry in this class and no Caption entry with the same stem.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage; }
        }
        /// <summary>
        /// DeleteMotorData and DeleteMotor are two different pairs, each with its own caption and
        /// message field. Swapping one for the other at a call site still compiles, so take care to
        /// use the intended pair.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage; }
        }
        /// <summary>
        /// The rename entries are a failure pair and an unauthorized message. There is no success
        /// entry for rename among these properties.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage; }
        }


        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage; }
        }
        /// <summary>
        /// The import entries cover the already-exists, failed and unauthorized outcomes. The
        /// Invalid message below is the only import outcome with no caption entry and no
        /// Unauthorized in its name.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage; }
        }
        /// <summary>
        /// The export entries are a failed pair and an unauthorized message, built the same way as
        /// the other Messages entries.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage; }
        }
        /// <summary>
        /// The motor data group starts with its title and then has one label for each motor
        /// quantity, from maximum torque to rotor moment of inertia. No getter here stores a value,
        /// a unit or a limit.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTitle
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataTitle; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance; }
        }
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance; }
        }
        /// <summary>
        /// WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia is the last entry
        /// in the class. A new entry added after it needs a field of the same name with a
        /// lower-case first letter, so the getter pattern stays the same.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia
        {
            get { return wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia; }
        }
        #endregion
    }
}
