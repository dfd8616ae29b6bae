/*
 * Exposes a fixed set of TranslationItem objects as read-only instance properties of
 * EXCMTranslationTable, which extends DrivesTranslationTable. Every property has only a getter,
 * and each getter does nothing but return the instance field named like the property with its
 * first letter in lower case. Reading a property therefore never creates, checks, caches or
 * changes anything; the caller gets whatever the field holds at that moment. Callers reach an
 * entry by its property name on a table instance. The entries are grouped by name prefix, running
 * from the wizard step entries through the message entries, the developer mode and find device
 * dialog entries, the error provider entries, the unit names and the drives database terms.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    using Zallevia.EditorSDK.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class EXCMTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// The first group is the entries whose names start with
        /// WizardStepsUserDefinedMotorConfigurationLoadDialog. Each property in this file follows
        /// one pattern: a public get-only TranslationItem property whose getter returns this plus
        /// the camel-case form of the same name. A new entry must keep that pattern, and it needs a
        /// field of exactly that name in EXCMTranslationTable. If the field is missing or
        /// misspelled, the class does not compile.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors
        {
            // The field is read through this, so each EXCMTranslationTable instance answers with
            // its own field. Two tables can hand out different items for the same property name.
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors; }
        }

        /// <summary>
        /// The Ok, Cancel and Help entries here are separate from the identically ending entries of
        /// the manage and rename groups below. Changing one of them leaves the others as they are.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogOk
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogOk; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogCancel
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogCancel; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogHelp
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationLoadDialogHelp; }
        }

        /// <summary>
        /// Entries whose names start with WizardStepsUserDefinedMotorConfigurationManageDialog
        /// begin here. They run through ExportTitle. The title comes first, then the actions, then
        /// Close and Help.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogTitle; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogRename
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogRename; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogDelete
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogDelete; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImport
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogImport; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExport
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogExport; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogClose
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogClose; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogHelp
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogHelp; }
        }

        /// <summary>
        /// FileFilter is an ordinary TranslationItem like its neighbours. Nothing in the getter
        /// shapes or validates its content, so any format a consumer expects must already be in the
        /// item the field holds.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter; }
        }

        /// <summary>
        /// ImportTitle and ExportTitle are kept apart from the Import and Export entries above.
        /// Callers can therefore label an action and title a follow-up window with different texts.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle; }
        }

        /// <summary>
        /// The rename entries have only a title, Ok and Cancel, with no Help entry, unlike the load
        /// and manage groups. A caller that asks for a rename help item finds no property for it
        /// here.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogTitle
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationRenameDialogTitle; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogOk
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationRenameDialogOk; }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogCancel
        {
            get { return this.wizardStepsUserDefinedMotorConfigurationRenameDialogCancel; }
        }

        /// <summary>
        /// The entries starting with WizardStepsAxisOptions begin here: a title followed by
        /// ExternalGear, Gear, ParallelMount and Present. Like every getter in the file, these
        /// return their fields unchanged and depend on no other property.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsTitle
        {
            get { return this.wizardStepsAxisOptionsTitle; }
        }

        public TranslationItem WizardStepsAxisOptionsExternalGear
        {
            get { return this.wizardStepsAxisOptionsExternalGear; }
        }

        public TranslationItem WizardStepsAxisOptionsGear
        {
            get { return this.wizardStepsAxisOptionsGear; }
        }

        public TranslationItem WizardStepsAxisOptionsParallelMount
        {
            get { return this.wizardStepsAxisOptionsParallelMount; }
        }

        public TranslationItem WizardStepsAxisOptionsPresent
        {
            get { return this.wizardStepsAxisOptionsPresent; }
        }

        /// <summary>
        /// The WizardStepsZalleviaLinearAxisConfiguration entries start here. Their order is not
        /// significant to any lookup, because each property is reached by its name and none refers
        /// to another.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTitle
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationTitle; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxis
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationAxis; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisType
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationAxisType; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTechnology
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationTechnology; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSize
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationAxisSize; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuidance
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationGuidance; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationVariant
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationVariant; }
        }

        /// <summary>
        /// WorkingStroke and FeedConstant appear in this linear group and again in the user-defined
        /// linear and motor unit groups under their own prefixes. Each is a separate property
        /// backed by its own field.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationWorkingStroke
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationWorkingStroke; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationFeedConstant
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationFeedConstant; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternalGear
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationInternalGear; }
        }

        /// <summary>
        /// The linear group ends with NotPresent and NoData, while the rotative group below has
        /// Present instead of NotPresent. The summary group has both, so the spelling of the prefix
        /// decides which field a caller actually reads.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNotPresent
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationNotPresent; }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNoData
        {
            get { return this.wizardStepsZalleviaLinearAxisConfigurationNoData; }
        }

        /// <summary>
        /// The WizardStepsZalleviaRotativeAxisConfiguration entries start here. They share most
        /// suffixes with the linear group, in a different order, and add Unlimited and Present.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTitle
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationTitle; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxis
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationAxis; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisType
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationAxisType; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisSize
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationAxisSize; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationVariant
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationVariant; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke; }
        }

        /// <summary>
        /// Unlimited appears under several prefixes: Zallevia rotative, user-defined linear,
        /// user-defined rotative, axis motor unit, special drive and summary. Each occurrence is
        /// its own property and field, so a text can differ per group.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationUnlimited
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationUnlimited; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTechnology
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationTechnology; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationGuidance
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationGuidance; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationInternalGear
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationInternalGear; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationPresent
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationPresent; }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationNoData
        {
            get { return this.wizardStepsZalleviaRotativeAxisConfigurationNoData; }
        }

        /// <summary>
        /// The WizardStepsUserDefinedLinearAxisConfiguration entries begin here. They include
        /// Construction, which no other axis group in this file has, and they have no Present,
        /// NotPresent or NoData entry.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTitle
        {
            get { return this.wizardStepsUserDefinedLinearAxisConfigurationTitle; }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAxis
        {
            get { return this.wizardStepsUserDefinedLinearAxisConfigurationAxis; }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationConstruction
        {
            get { return this.wizardStepsUserDefinedLinearAxisConfigurationConstruction; }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTechnology
        {
            get { return this.wizardStepsUserDefinedLinearAxisConfigurationTechnology; }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke
        {
            get { return this.wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke; }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationUnlimited
        {
            get { return this.wizardStepsUserDefinedLinearAxisConfigurationUnlimited; }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationFeedConstant
        {
            get { return this.wizardStepsUserDefinedLinearAxisConfigurationFeedConstant; }
        }

        /// <summary>
        /// The user-defined rotative group is the smallest axis group: a title plus Axis,
        /// WorkingStroke and Unlimited.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationTitle
        {
            get { return this.wizardStepsUserDefinedRotativeAxisConfigurationTitle; }
        }

        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAxis
        {
            get { return this.wizardStepsUserDefinedRotativeAxisConfigurationAxis; }
        }

        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke
        {
            get { return this.wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke; }
        }

        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationUnlimited
        {
            get { return this.wizardStepsUserDefinedRotativeAxisConfigurationUnlimited; }
        }

        /// <summary>
        /// The WizardStepsAxisMotorUnitConfiguration entries begin here. The set combines axis
        /// terms (type, technology, size, guidance, variant, working stroke, unlimited, feed
        /// constant) with drive terms (motor, brake, encoder), followed by Present and NoData.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTitle
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationTitle; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationAxisMotorUnit
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationAxisMotorUnit; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationType
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationType; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationTechnology
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationTechnology; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationSize
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationSize; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationGuidance
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationGuidance; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationVariant
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationVariant; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStroke
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationWorkingStroke; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationUnlimited
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationUnlimited; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationFeedConstant
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationFeedConstant; }
        }

        /// <summary>
        /// Motor, Brake and Encoder in this group are independent of the summary entries with
        /// similar suffixes further down, such as WizardStepsSummaryMotorBrake and
        /// WizardStepsSummaryMotorEncoder.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationMotor
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationMotor; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationBrake
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationBrake; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationEncoder
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationEncoder; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationPresent
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationPresent; }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationNoData
        {
            get { return this.wizardStepsAxisMotorUnitConfigurationNoData; }
        }

        /// <summary>
        /// The motor controller group has only two entries, a title and the controller label.
        /// </summary>
        public TranslationItem WizardStepsMotorControllerConfigurationTitle
        {
            get { return this.wizardStepsMotorControllerConfigurationTitle; }
        }

        public TranslationItem WizardStepsMotorControllerConfigurationMotorController
        {
            get { return this.wizardStepsMotorControllerConfigurationMotorController; }
        }

        /// <summary>
        /// The WizardStepsDirectDriveConfiguration entries begin here: a title, a label, then Type,
        /// Size, Variant, Brake, WorkingStroke and NoData.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationTitle
        {
            get { return this.wizardStepsDirectDriveConfigurationTitle; }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationDirectDrive
        {
            get { return this.wizardStepsDirectDriveConfigurationDirectDrive; }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationType
        {
            get { return this.wizardStepsDirectDriveConfigurationType; }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationSize
        {
            get { return this.wizardStepsDirectDriveConfigurationSize; }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationVariant
        {
            get { return this.wizardStepsDirectDriveConfigurationVariant; }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationBrake
        {
            get { return this.wizardStepsDirectDriveConfigurationBrake; }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationWorkingStroke
        {
            get { return this.wizardStepsDirectDriveConfigurationWorkingStroke; }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationNoData
        {
            get { return this.wizardStepsDirectDriveConfigurationNoData; }
        }

        /// <summary>
        /// The WizardStepsSpecialDriveConfiguration entries begin here. This group adds GearType,
        /// Ratio and Integral to the terms it shares with the direct drive group.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationTitle
        {
            get { return this.wizardStepsSpecialDriveConfigurationTitle; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationSpecialDrive
        {
            get { return this.wizardStepsSpecialDriveConfigurationSpecialDrive; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationType
        {
            get { return this.wizardStepsSpecialDriveConfigurationType; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationSize
        {
            get { return this.wizardStepsSpecialDriveConfigurationSize; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationBrake
        {
            get { return this.wizardStepsSpecialDriveConfigurationBrake; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationVariant
        {
            get { return this.wizardStepsSpecialDriveConfigurationVariant; }
        }

        /// <summary>
        /// GearType and Ratio are plain items like the rest. Any number a caller wants to show next
        /// to the Ratio text has to be combined with it outside this getter, which returns only the
        /// stored item.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationGearType
        {
            get { return this.wizardStepsSpecialDriveConfigurationGearType; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationRatio
        {
            get { return this.wizardStepsSpecialDriveConfigurationRatio; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationWorkingStroke
        {
            get { return this.wizardStepsSpecialDriveConfigurationWorkingStroke; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationUnlimited
        {
            get { return this.wizardStepsSpecialDriveConfigurationUnlimited; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationIntegral
        {
            get { return this.wizardStepsSpecialDriveConfigurationIntegral; }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationNoData
        {
            get { return this.wizardStepsSpecialDriveConfigurationNoData; }
        }

        /// <summary>
        /// The WizardStepsSummary entries begin here. They run through UserDefinedRotativeAxis and
        /// cover motor, controller, axis and the generic Present, NotPresent, None and Unlimited
        /// values.
        /// </summary>
        public TranslationItem WizardStepsSummaryTitle
        {
            get { return this.wizardStepsSummaryTitle; }
        }

        public TranslationItem WizardStepsSummaryMotor
        {
            get { return this.wizardStepsSummaryMotor; }
        }

        public TranslationItem WizardStepsSummaryMotorController
        {
            get { return this.wizardStepsSummaryMotorController; }
        }

        public TranslationItem WizardStepsSummaryMotorType
        {
            get { return this.wizardStepsSummaryMotorType; }
        }

        public TranslationItem WizardStepsSummaryMotorControllerType
        {
            get { return this.wizardStepsSummaryMotorControllerType; }
        }

        public TranslationItem WizardStepsSummaryMotorGear
        {
            get { return this.wizardStepsSummaryMotorGear; }
        }

        public TranslationItem WizardStepsSummaryMotorBrake
        {
            get { return this.wizardStepsSummaryMotorBrake; }
        }

        public TranslationItem WizardStepsSummaryMotorCableLength
        {
            get { return this.wizardStepsSummaryMotorCableLength; }
        }

        public TranslationItem WizardStepsSummaryMotorEncoder
        {
            get { return this.wizardStepsSummaryMotorEncoder; }
        }

        public TranslationItem WizardStepsSummaryUserDefinedMotor
        {
            get { return this.wizardStepsSummaryUserDefinedMotor; }
        }

        public TranslationItem WizardStepsSummaryAxis
        {
            get { return this.wizardStepsSummaryAxis; }
        }

        public TranslationItem WizardStepsSummaryAxisType
        {
            get { return this.wizardStepsSummaryAxisType; }
        }

        /// <summary>
        /// Present, NotPresent, None and Unlimited in this group carry no motor or axis word in
        /// their names. This sets them apart from the group-specific entries of the same suffix
        /// above.
        /// </summary>
        public TranslationItem WizardStepsSummaryPresent
        {
            get { return this.wizardStepsSummaryPresent; }
        }

        public TranslationItem WizardStepsSummaryNotPresent
        {
            get { return this.wizardStepsSummaryNotPresent; }
        }

        public TranslationItem WizardStepsSummaryNone
        {
            get { return this.wizardStepsSummaryNone; }
        }

        public TranslationItem WizardStepsSummaryUnlimited
        {
            get { return this.wizardStepsSummaryUnlimited; }
        }

        public TranslationItem WizardStepsSummaryUserDefinedLinearAxis
        {
            get { return this.wizardStepsSummaryUserDefinedLinearAxis; }
        }

        public TranslationItem WizardStepsSummaryUserDefinedRotativeAxis
        {
            get { return this.wizardStepsSummaryUserDefinedRotativeAxis; }
        }

        /// <summary>
        /// The WizardStepsMessagesFindDevice entries begin here. NotFound, NotSupported and
        /// NotReleased each come as a Caption property followed by a Message property, and the pair
        /// is reached through two separate getters.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotFoundCaption
        {
            get { return this.wizardStepsMessagesFindDeviceNotFoundCaption; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotFoundMessage
        {
            get { return this.wizardStepsMessagesFindDeviceNotFoundMessage; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedCaption
        {
            get { return this.wizardStepsMessagesFindDeviceNotSupportedCaption; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedMessage
        {
            get { return this.wizardStepsMessagesFindDeviceNotSupportedMessage; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedCaption
        {
            get { return this.wizardStepsMessagesFindDeviceNotReleasedCaption; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedMessage
        {
            get { return this.wizardStepsMessagesFindDeviceNotReleasedMessage; }
        }

        /// <summary>
        /// The three Invalid entries exist only as captions in this list. The two properties after
        /// them end in Message without naming one of those captions, so the getters alone do not
        /// pair them.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidDriveSystemCaption
        {
            get { return this.wizardStepsMessagesFindDeviceInvalidDriveSystemCaption; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceInvalidDeviceTypeCaption
        {
            get { return this.wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceInvalidMotionTypeCaption
        {
            get { return this.wizardStepsMessagesFindDeviceInvalidMotionTypeCaption; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage
        {
            get { return this.wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelMessage
        {
            get { return this.wizardStepsMessagesFindDeviceWizardPanelMessage; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelController
        {
            get { return this.wizardStepsMessagesFindDeviceWizardPanelController; }
        }

        /// <summary>
        /// Apply has one caption followed by three messages, for the controller, the motor and the
        /// axis. A caller chooses the message by property name; none of the getters chooses among
        /// them.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyCaption
        {
            get { return this.wizardStepsMessagesFindDeviceApplyCaption; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceApplyControllerMessage
        {
            get { return this.wizardStepsMessagesFindDeviceApplyControllerMessage; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorMessage
        {
            get { return this.wizardStepsMessagesFindDeviceApplyMotorMessage; }
        }

        public TranslationItem WizardStepsMessagesFindDeviceApplyAxisMessage
        {
            get { return this.wizardStepsMessagesFindDeviceApplyAxisMessage; }
        }

        /// <summary>
        /// The EnableDeveloperModeDialog entries begin here: title, message and the enable label,
        /// then a success caption and text and an error caption and text.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogTitle
        {
            get { return this.enableDeveloperModeDialogTitle; }
        }

        public TranslationItem EnableDeveloperModeDialogMessage
        {
            get { return this.enableDeveloperModeDialogMessage; }
        }

        public TranslationItem EnableDeveloperModeDialogEnable
        {
            get { return this.enableDeveloperModeDialogEnable; }
        }

        public TranslationItem EnableDeveloperModeDialogMessagesSuccessCaption
        {
            get { return this.enableDeveloperModeDialogMessagesSuccessCaption; }
        }

        public TranslationItem EnableDeveloperModeDialogMessagesSuccessText
        {
            get { return this.enableDeveloperModeDialogMessagesSuccessText; }
        }

        public TranslationItem EnableDeveloperModeDialogMessagesErrorCaption
        {
            get { return this.enableDeveloperModeDialogMessagesErrorCaption; }
        }

        public TranslationItem EnableDeveloperModeDialogMessagesErrorText
        {
            get { return this.enableDeveloperModeDialogMessagesErrorText; }
        }

        /// <summary>
        /// The two FindDeviceMultipleResultsDialog entries are separate from the
        /// WizardStepsMessagesFindDevice group. Despite the shared words, neither getter refers to
        /// the other group.
        /// </summary>
        public TranslationItem FindDeviceMultipleResultsDialogTitle
        {
            get { return this.findDeviceMultipleResultsDialogTitle; }
        }

        public TranslationItem FindDeviceMultipleResultsDialogMessage
        {
            get { return this.findDeviceMultipleResultsDialogMessage; }
        }

        /// <summary>
        /// The getters for ErrorProviderGreaterThanZero and ErrorProviderBetween hold no bounds and
        /// perform no comparison. They only return the stored items, so any numeric check lives
        /// with the caller.
        /// </summary>
        public TranslationItem ErrorProviderGreaterThanZero
        {
            get { return this.errorProviderGreaterThanZero; }
        }

        public TranslationItem ErrorProviderBetween
        {
            get { return this.errorProviderBetween; }
        }

        /// <summary>
        /// The unit entries begin here and run through UnitsVoltage. They are listed alphabetically
        /// except where a metric and an imperial form sit together.
        /// </summary>
        public TranslationItem UnitsCurrent
        {
            get { return this.unitsCurrent; }
        }

        public TranslationItem UnitsDegree
        {
            get { return this.unitsDegree; }
        }

        /// <summary>
        /// FeedConstant, MomentOfInertia, Torque and TorqueConstant each come as a metric property
        /// and an imperial property. Nothing here selects one of the pair; the caller must read the
        /// one matching its unit system.
        /// </summary>
        public TranslationItem UnitsFeedConstantMetric
        {
            get { return this.unitsFeedConstantMetric; }
        }

        public TranslationItem UnitsFeedConstantImperial
        {
            get { return this.unitsFeedConstantImperial; }
        }

        public TranslationItem UnitsInch
        {
            get { return this.unitsInch; }
        }

        public TranslationItem UnitsInductance
        {
            get { return this.unitsInductance; }
        }

        public TranslationItem UnitsMillimeter
        {
            get { return this.unitsMillimeter; }
        }

        public TranslationItem UnitsMeter
        {
            get { return this.unitsMeter; }
        }

        public TranslationItem UnitsMomentOfInertiaImperial
        {
            get { return this.unitsMomentOfInertiaImperial; }
        }

        public TranslationItem UnitsMomentOfInertiaMetric
        {
            get { return this.unitsMomentOfInertiaMetric; }
        }

        public TranslationItem UnitsResistance
        {
            get { return this.unitsResistance; }
        }

        public TranslationItem UnitsRevolution
        {
            get { return this.unitsRevolution; }
        }

        public TranslationItem UnitsTemperature
        {
            get { return this.unitsTemperature; }
        }

        public TranslationItem UnitsTorqueMetric
        {
            get { return this.unitsTorqueMetric; }
        }

        public TranslationItem UnitsTorqueImperial
        {
            get { return this.unitsTorqueImperial; }
        }

        public TranslationItem UnitsTorqueConstantMetric
        {
            get { return this.unitsTorqueConstantMetric; }
        }

        public TranslationItem UnitsTorqueConstantImperial
        {
            get { return this.unitsTorqueConstantImperial; }
        }

        /// <summary>
        /// The two rotative velocity entries are told apart only by the Revolution or Degree
        /// suffix, mirroring UnitsRevolution and UnitsDegree above.
        /// </summary>
        public TranslationItem UnitsVelocityRotativeRevolution
        {
            get { return this.unitsVelocityRotativeRevolution; }
        }

        public TranslationItem UnitsVelocityRotativeDegree
        {
            get { return this.unitsVelocityRotativeDegree; }
        }

        public TranslationItem UnitsVoltage
        {
            get { return this.unitsVoltage; }
        }

        /// <summary>
        /// The last three entries start with DrivesDatabase: two gear terms, None and Special, and
        /// one motor term, UserDefined.
        /// </summary>
        public TranslationItem DrivesDatabaseGearNone
        {
            get { return this.drivesDatabaseGearNone; }
        }

        public TranslationItem DrivesDatabaseGearSpecial
        {
            get { return this.drivesDatabaseGearSpecial; }
        }

        /// <summary>
        /// DrivesDatabaseMotorUserDefined is unrelated to WizardStepsSummaryUserDefinedMotor in the
        /// getters. Each returns its own field, so changing one text does not change the other.
        /// </summary>
        public TranslationItem DrivesDatabaseMotorUserDefined
        {
            get { return this.drivesDatabaseMotorUserDefined; }
        }
    }
}
