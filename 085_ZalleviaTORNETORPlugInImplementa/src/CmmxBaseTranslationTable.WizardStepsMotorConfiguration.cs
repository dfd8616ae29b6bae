/*
 * Exposes a fixed set of TranslationItem objects through read-only properties on the translation
 * table. Each getter hands back its backing field unchanged: nothing is looked up, built, cached
 * or validated when the getter runs, and there are no setters. A caller therefore gets whatever
 * item the field currently refers to. That is null if the field was never assigned, since no
 * getter checks for it. The properties share no state with one another beyond the table instance,
 * carry no call order, and can be read any number of times without side effects. They fall into
 * groups by name prefix: two short motor configuration lists, then a long list for user-defined
 * motors that runs through its messages, data fields, measuring system, temperature monitoring,
 * cable set and dialogs.
 */
using System.Windows;
using System.Windows.Forms;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// Table containing Translation items.
    /// </summary>
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// The first three getters carry the WizardStepsZalleviaMotorConfiguration prefix. Like
        /// every getter below, each one returns its own field as is, so two reads give the same
        /// reference unless the field has been reassigned between them. The `this.` qualifier used
        /// in this getter alone changes nothing. It reads the same field an unqualified name would,
        /// as in the getters that follow.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationNoData
        {
            get
            {
                return this.wizardStepsZalleviaMotorConfigurationNoData;
            }
        }

        /// <summary>
        /// This item and WizardStepsUserDefinedMotorConfigurationCableSetMotorCable read different
        /// fields. Assigning one does not change what the other returns, even though the two names
        /// end alike.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationMotorCable
        {
            get
            {
                return wizardStepsZalleviaMotorConfigurationMotorCable;
            }
        }

        /// <summary>
        /// This item is separate from WizardStepsUserDefinedMotorConfigurationCableSetCableLength.
        /// Each getter returns its own field, so the two can hold different items.
        /// </summary>
        public TranslationItem WizardStepsZalleviaMotorConfigurationCableLength
        {
            get
            {
                return wizardStepsZalleviaMotorConfigurationCableLength;
            }
        }

        /// <summary>
        /// This getter starts the WizardStepsMotorGearConfiguration group of five items, a title
        /// followed by four gear entries. A new entry in this group needs its own field and a
        /// getter of the same shape. If two properties returned one field, they would always give
        /// the same item.
        /// </summary>
        public TranslationItem WizardStepsMotorGearConfigurationTitle
        {
            get
            {
                return wizardStepsMotorGearConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsMotorGearConfigurationGear
        {
            get
            {
                return wizardStepsMotorGearConfigurationGear;
            }
        }

        public TranslationItem WizardStepsMotorGearConfigurationGearType
        {
            get
            {
                return wizardStepsMotorGearConfigurationGearType;
            }
        }

        public TranslationItem WizardStepsMotorGearConfigurationGearExtension
        {
            get
            {
                return wizardStepsMotorGearConfigurationGearExtension;
            }
        }

        public TranslationItem WizardStepsMotorGearConfigurationGearRatio
        {
            get
            {
                return wizardStepsMotorGearConfigurationGearRatio;
            }
        }

        /// <summary>
        /// The WizardStepsUserDefinedMotorConfiguration prefix starts here and runs to the end of
        /// the class. The first getters are plain labels: title, motor, motor name, brake and
        /// present, then save, load and reset, and the motor list.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotor
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotor;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorName
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorName;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationBrake
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationBrake;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationPresent
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationPresent;
            }
        }

        /// <summary>
        /// The Save, Load and Reset items are three independent fields. Reading one never touches
        /// the other two, so the getters can be called in any order.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationSave
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationSave;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoad
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationLoad;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationReset
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationReset;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorList
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorList;
            }
        }

        /// <summary>
        /// Two error items for the motor name follow, named Invalid and AlreadyExists. They are
        /// separate fields and separate from the SaveMotorAlreadyExists and
        /// ImportMotorAlreadyExists items further down, so each can differ.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorNameErrorInvalid;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorNameErrorAlreadyExists;
            }
        }

        /// <summary>
        /// The Messages items begin here. Most come as a Caption getter directly followed by a
        /// Message getter with the same middle part, as with SaveMotorSuccess,
        /// SaveMotorAlreadyExists and SaveMotorFailed. Each half still reads its own field, so a
        /// caption and its message are never tied together by this code.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorSuccessMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorAlreadyExistsMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorFailedMessage;
            }
        }

        /// <summary>
        /// SaveMotorUnauthorizedMessage has no Caption counterpart in this list. The same holds for
        /// the Unauthorized messages of Rename, Delete, Import and Export.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesSaveMotorUnauthorizedMessage;
            }
        }

        /// <summary>
        /// DeleteMotorData and DeleteMotor, a few getters further on, are two distinct caption and
        /// message pairs backed by four fields. Editing one pair leaves the other unchanged.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorDataMessage;
            }
        }

        /// <summary>
        /// The RenameMotorFailed caption and message, plus the RenameMotorUnauthorizedMessage that
        /// follows, read three fields of their own. They are separate from RenameDialogTitle at the
        /// end of the class.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorFailedMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesRenameMotorUnauthorizedMessage;
            }
        }

        /// <summary>
        /// The DeleteMotor caption and message pair is followed by DeleteMotorFailed as a caption
        /// and message pair and then by DeleteMotorUnauthorizedMessage, giving five items for this
        /// action in all.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorFailedMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesDeleteMotorUnauthorizedMessage;
            }
        }

        /// <summary>
        /// Import messages cover four cases by name: AlreadyExists as a caption and message pair,
        /// Failed as a pair, and the standalone Unauthorized and Invalid messages. Each is its own
        /// field.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorAlreadyExistsMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorFailedMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorUnauthorizedMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesImportMotorInvalidMessage;
            }
        }

        /// <summary>
        /// The export messages include only Failed, as a caption and message pair, and the
        /// Unauthorized message. No AlreadyExists or Invalid getter exists for export in this list.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedCaption;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorFailedMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMessagesExportMotorUnauthorizedMessage;
            }
        }

        /// <summary>
        /// The MotorData group starts with its title and continues with one label per motor
        /// quantity, from maximum torque through pole pairs. Each getter returns a field of its
        /// own, so no two labels share an item.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumTorque;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataNominalVoltage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataControllerVoltage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataMaximumCurrent;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataRatedCurrent;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataVelocityLimit;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataTorqueConstant;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataMotorResistance;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataMotorInductance;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataRotorMomentOfInertia;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataPolePairs
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataPolePairs;
            }
        }

        /// <summary>
        /// The two Hint items, for rotor moment of inertia and pole pairs, are fields separate from
        /// the plain labels of the same quantities above. A label and its hint can therefore hold
        /// different items.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataHintRotorMomentOfInertia;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMotorDataHintPolePairs;
            }
        }

        /// <summary>
        /// The MeasuringSystem group follows. After its title come encoder type and its choices:
        /// Resolver, Digital, Analogue and the three Serial variants. These are followed by labels
        /// for input, properties, power supply and line count.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderType;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderResolver;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderDigital;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderAnalogue;
            }
        }

        /// <summary>
        /// The EnDat21, EnDat22 and Hiperface suffixes are used as they stand. Each of the three
        /// getters reads a distinct field.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat21;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialEnDat22;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemEncoderSerialHiperface;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemInput
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemInput;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemProperties;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemPowerSupply;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemLineCount;
            }
        }

        /// <summary>
        /// Options is a label, and the getters after it up to WithoutCommutation are the individual
        /// option items. Each option reads its own field, and none depends on another.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptions;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithABTrack;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithIndexTrack;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithReferencePulse;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ0Track;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithZ1Track;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionYaskawa;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemOptionWithoutCommutation;
            }
        }

        /// <summary>
        /// NoEncoderSelectedError and ChangeWarning close the measuring system group. Like the
        /// rest, they only return their fields and do no checking of their own.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemNoEncoderSelectedError;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationMeasuringSystemChangeWarning;
            }
        }

        /// <summary>
        /// The TemperatureMonitoring group starts with a title and sensor label. It then lists the
        /// Inactive, Digital and Analogue sensor choices and a settings label.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorLabel;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorInactive;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorDigital;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorAnalogue;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSettings;
            }
        }

        /// <summary>
        /// SensorTypeLabel comes first, followed by one getter per sensor type: four named KTY
        /// types taken as they stand, then UserDefined. Each reads its own field.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeLabel;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81822xx;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY81821xx;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY831xx;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeKTY841xx;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSensorTypeUserDefined;
            }
        }

        /// <summary>
        /// SwitchType comes before the NO and NC items. Those two suffixes are used as they stand
        /// and back two independent fields.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringSwitchType;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNO;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNC;
            }
        }

        /// <summary>
        /// The getters from OvertemperatureMotor through WireBreakMonitoring return five separate
        /// items, one per monitoring label. None is derived from another.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringOvertemperatureMotor;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringActive;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringMotorTemperatureWarning;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringShortCircuitMonitoring;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringWireBreakMonitoring;
            }
        }

        /// <summary>
        /// CharacteristicCurve, Resistance25 and Resistance100 are plain getters. The numeric
        /// suffixes are part of the property names only, since no number is computed or checked
        /// here.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringCharacteristicCurve;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance25;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistance100;
            }
        }

        /// <summary>
        /// ResistanceDifferenceMessage and NoSensorSelectedError close the temperature group. They
        /// do no checking and only return their items.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringResistanceDifferenceMessage;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationTemperatureMonitoringNoSensorSelectedError;
            }
        }

        /// <summary>
        /// The CableSet group's MotorCable and CableLength getters read fields distinct from the
        /// WizardStepsZalleviaMotorConfiguration getters of similar names at the top of the class.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationCableSetTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetMotorCable
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationCableSetMotorCable;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationCableSetCableLength
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationCableSetCableLength;
            }
        }

        /// <summary>
        /// The LoadDialog items are a title, a no-motors text and the Ok, Cancel and Help labels.
        /// Its Help item is a different field from ManageDialogHelp further down.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationLoadDialogTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationLoadDialogNoMotors;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogOk
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationLoadDialogOk;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogCancel
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationLoadDialogCancel;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationLoadDialogHelp
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationLoadDialogHelp;
            }
        }

        /// <summary>
        /// The ManageDialog group lists a title, then Rename, Delete, Import, Export, Close and
        /// Help, and then a file filter plus separate import and export titles.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogRename
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogRename;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogDelete
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogDelete;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImport
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogImport;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExport
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogExport;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogClose
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogClose;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogHelp
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogHelp;
            }
        }

        /// <summary>
        /// FileFilter is returned as a TranslationItem like the others. This getter neither builds
        /// nor parses filter text.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogFileFilter
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogFileFilter;
            }
        }

        /// <summary>
        /// ImportTitle and ExportTitle are two fields apart from the ManageDialog Import and Export
        /// items above. Changing a title does not change the matching button item.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogImportTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogImportTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationManageDialogExportTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationManageDialogExportTitle;
            }
        }

        /// <summary>
        /// RenameDialogTitle is the last item. Its field is separate from ManageDialogRename and
        /// from the RenameMotor messages, so each of those can hold a different item.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogTitle
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationRenameDialogTitle;
            }
        }

    }
}
