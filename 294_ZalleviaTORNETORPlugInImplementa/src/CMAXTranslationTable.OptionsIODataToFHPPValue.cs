/*
 * Exposes a long run of TranslationItem values as get-only properties on the partial
 * CMAXTranslationTable class, which derives from DrivesTranslationTable and is reached through
 * this using directive. Each getter only returns the backing field whose name is the property name
 * with its first character lower-cased, for example OptionsIODataLifeBitTime returning
 * optionsIODataLifeBitTime. The result is whatever that field holds at the moment of the call,
 * with no check, caching or lazy creation. Every property reads its own distinct field, so the
 * properties share no state beyond the instance, and this code needs no particular order of calls.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    public partial class CMAXTranslationTable : DrivesTranslationTable
    {
        #region Online Tab

        /// <summary>
        /// Like every property in this class section, this one has only a getter. Callers can read
        /// the item but cannot replace it through the property, so any change has to be made by
        /// assigning the backing field itself.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataSecondaryNominalValueForceMode
        {
            get
            {
                // The getter adds no logic of its own. The caller receives the field's current
                // value exactly as it stands, so the field must be set before this property is
                // read.
                return optionsIODataSecondaryNominalValueForceMode;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataPrimaryNominalValuePosition
        {
            get
            {
                return optionsIODataPrimaryNominalValuePosition;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataPrimaryNominalValueForce
        {
            get
            {
                return optionsIODataPrimaryNominalValueForce;
            }
        }

        /// <summary>
        /// The name differs from OptionsIODataPrimaryNominalValueForce only by the TwoForcePosition
        /// suffix. The two properties read different fields, so they can hold unrelated items.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataPrimaryNominalValueTwoForcePosition
        {
            get
            {
                return optionsIODataPrimaryNominalValueTwoForcePosition;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataSecondaryNominalValueForceRampVelocity
        {
            get
            {
                return optionsIODataSecondaryNominalValueForceRampVelocity;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataSecondaryNominalValueForceRamp
        {
            get
            {
                return optionsIODataSecondaryNominalValueForceRamp;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataSecondaryNominalValueVelocity
        {
            get
            {
                return optionsIODataSecondaryNominalValueVelocity;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataSecondaryNominalValueWorkpieceMass
        {
            get
            {
                return optionsIODataSecondaryNominalValueWorkpieceMass;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataSecondaryNominalValueWorkpieceMoment
        {
            get
            {
                return optionsIODataSecondaryNominalValueWorkpieceMoment;
            }
        }

        /// <summary>
        /// This item and the four OptionsIODataResolution properties below share the Resolution
        /// part of their names. They are still independent fields, and nothing here links them.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataResolutionGroupBox
        {
            get
            {
                return optionsIODataResolutionGroupBox;
            }
        }

        /// <summary>
        /// The three Byte3 properties (LabelText, Function, Progress) are separate fields. Renaming
        /// or removing one leaves the other two untouched, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataActualValueByte3LabelText
        {
            get
            {
                return optionsIODataActualValueByte3LabelText;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataActualValueByte3Function
        {
            get
            {
                return optionsIODataActualValueByte3Function;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataActualValueByte3Progress
        {
            get
            {
                return optionsIODataActualValueByte3Progress;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataResolutionActualPosition
        {
            get
            {
                return optionsIODataResolutionActualPosition;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataResolutionActualForce
        {
            get
            {
                return optionsIODataResolutionActualForce;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataResolutionNominalPosition
        {
            get
            {
                return optionsIODataResolutionNominalPosition;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataResolutionNominalForce
        {
            get
            {
                return optionsIODataResolutionNominalForce;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataMoreSettings
        {
            get
            {
                return optionsIODataMoreSettings;
            }
        }

        /// <summary>
        /// This is the last property of the first region. Adding a new item here means adding both
        /// a field and a matching getter that follows the lower-cased first-letter rule.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem OptionsIODataLifeBitTime
        {
            get
            {
                return optionsIODataLifeBitTime;
            }
        }
        #endregion

        #region Diagnosis Tab

        /// <summary>
        /// This property starts the region grouped under the Diagnosis tab. The same Diagnosis
        /// prefix appears again in a later region, and member names must stay unique across the
        /// whole class because C# rejects duplicate members even when they are split over partial
        /// declarations.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisErrorMemory
        {
            get
            {
                return diagnosisErrorMemory;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisMemoryRead
        {
            get
            {
                return diagnosisMemoryRead;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisMemoryCopy
        {
            get
            {
                return diagnosisMemoryCopy;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisMemoryClear
        {
            get
            {
                return diagnosisMemoryClear;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFirstFaultDisplay
        {
            get
            {
                return diagnosisFirstFaultDisplay;
            }
        }

        /// <summary>
        /// DiagnosisEntries and DiagnosisAutomaticRead are plain item getters like the rest. Any
        /// reading or refreshing of data that these names suggest does not happen in this code.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisEntries
        {
            get
            {
                return diagnosisEntries;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisAutomaticRead
        {
            get
            {
                return diagnosisAutomaticRead;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisMemoryTabPage
        {
            get
            {
                return diagnosisDiagnosisMemoryTabPage;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisActiveMessagesTabPage
        {
            get
            {
                return diagnosisActiveMessagesTabPage;
            }
        }

        /// <summary>
        /// The message type, status type and action type properties below follow the same getter
        /// shape. Each reads its own field, so a caller mapping a type value to one of these items
        /// has to make that choice itself.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisMessageTypeError
        {
            get
            {
                return diagnosisMessageTypeError;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisMessageTypeWarning
        {
            get
            {
                return diagnosisMessageTypeWarning;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisStatusTypeEnded
        {
            get
            {
                return diagnosisStatusTypeEnded;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisStatusTypeActive
        {
            get
            {
                return diagnosisStatusTypeActive;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisStatusTypeResolved
        {
            get
            {
                return diagnosisStatusTypeResolved;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisActionTypeAcknowledge
        {
            get
            {
                return diagnosisActionTypeAcknowledge;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisActionTypeResolve
        {
            get
            {
                return diagnosisActionTypeResolve;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisActionTypePowerOff
        {
            get
            {
                return diagnosisActionTypePowerOff;
            }
        }

        /// <summary>
        /// ErrorGoing and WarningGoing are two separate items, read from two separate fields. They
        /// are not derived from DiagnosisMessageTypeError or DiagnosisMessageTypeWarning.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisTypeErrorGoing
        {
            get
            {
                return diagnosisDiagnosisTypeErrorGoing;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisTypeWarningGoing
        {
            get
            {
                return diagnosisDiagnosisTypeWarningGoing;
            }
        }

        /// <summary>
        /// Type0 through Type8 are nine distinct properties, not an indexer or array. Code that
        /// picks one from a numeric value must map the number to the property itself, and a number
        /// outside 0 to 8 has no matching item here.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType0
        {
            get
            {
                return diagnosisDiagnosisType0;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType1
        {
            get
            {
                return diagnosisDiagnosisType1;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType2
        {
            get
            {
                return diagnosisDiagnosisType2;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType3
        {
            get
            {
                return diagnosisDiagnosisType3;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType4
        {
            get
            {
                return diagnosisDiagnosisType4;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType5
        {
            get
            {
                return diagnosisDiagnosisType5;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType6
        {
            get
            {
                return diagnosisDiagnosisType6;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType7
        {
            get
            {
                return diagnosisDiagnosisType7;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisDiagnosisType8
        {
            get
            {
                // This getter returns the field ending in Type8, the highest of the numbered
                // diagnosis types. A new number would need both a new field and a new property.
                return diagnosisDiagnosisType8;
            }
        }
        #endregion

        #region Firmware Download

        /// <summary>
        /// This property starts the firmware download group. All of its members return their own
        /// field unchanged, and so does every property in the other regions.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadTitle
        {
            get
            {
                return firmwareDownloadTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadHardwareVersion
        {
            get
            {
                return firmwareDownloadHardwareVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadPluginVersion
        {
            get
            {
                return firmwareDownloadPluginVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadBootloaderVersion
        {
            get
            {
                return firmwareDownloadBootloaderVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadButtonDownload
        {
            get
            {
                return firmwareDownloadButtonDownload;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadButtonCancel
        {
            get
            {
                return firmwareDownloadButtonCancel;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadButtonImport
        {
            get
            {
                return firmwareDownloadButtonImport;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadButtonDelete
        {
            get
            {
                return firmwareDownloadButtonDelete;
            }
        }

        /// <summary>
        /// The question text and its Caption partner below are two independent items. A caller that
        /// shows both has to read both properties.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadQuestionDelete
        {
            get
            {
                return firmwareDownloadQuestionDelete;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadQuestionDeleteCaption
        {
            get
            {
                return firmwareDownloadQuestionDeleteCaption;
            }
        }

        /// <summary>
        /// The unauthorized access text and its Caption partner follow the same pairing as the
        /// delete question. Each reads its own field.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadUnauthorizedAccess
        {
            get
            {
                return firmwareDownloadUnauthorizedAccess;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadUnauthorizedAccessCaption
        {
            get
            {
                return firmwareDownloadUnauthorizedAccessCaption;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadGroupFirmwareFilesAvailable
        {
            get
            {
                return firmwareDownloadGroupFirmwareFilesAvailable;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadHeaderFileName
        {
            get
            {
                return firmwareDownloadHeaderFileName;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadHeaderVersion
        {
            get
            {
                return firmwareDownloadHeaderVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadHeaderCreationDate
        {
            get
            {
                return firmwareDownloadHeaderCreationDate;
            }
        }

        /// <summary>
        /// The four Applicability items and the three Compatibility items after them are separate
        /// getters. Nothing here orders or ranks them, so any mapping from a computed state to one
        /// of them is done by the caller.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadApplicabilityIncompatible
        {
            get
            {
                return firmwareDownloadApplicabilityIncompatible;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadApplicabilityUnknown
        {
            get
            {
                return firmwareDownloadApplicabilityUnknown;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadApplicabilityUsable
        {
            get
            {
                return firmwareDownloadApplicabilityUsable;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadApplicabilityOptimal
        {
            get
            {
                return firmwareDownloadApplicabilityOptimal;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadCompatibilityHigherThanMaximalVersion
        {
            get
            {
                return firmwareDownloadCompatibilityHigherThanMaximalVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadCompatibilityLowerThanMinimalVersion
        {
            get
            {
                return firmwareDownloadCompatibilityLowerThanMinimalVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadCompatibilityNotOptimal
        {
            get
            {
                return firmwareDownloadCompatibilityNotOptimal;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadUpdate
        {
            get
            {
                return firmwareDownloadUpdate;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadCompatibility
        {
            get
            {
                return firmwareDownloadCompatibility;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadInfo
        {
            get
            {
                return firmwareDownloadInfo;
            }
        }

        /// <summary>
        /// The three FirmwareDownloadUpdate variants (Compatible, CompatibleNoCurrentFirmware,
        /// Incompatible) are unrelated fields. They are not built from FirmwareDownloadUpdate above
        /// them.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadUpdateCompatible
        {
            get
            {
                return firmwareDownloadUpdateCompatible;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadUpdateCompatibleNoCurrentFirmware
        {
            get
            {
                return firmwareDownloadUpdateCompatibleNoCurrentFirmware;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadUpdateIncompatible
        {
            get
            {
                return firmwareDownloadUpdateIncompatible;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadImportVersion
        {
            get
            {
                return firmwareDownloadImportVersion;
            }
        }

        /// <summary>
        /// This pair sits in the firmware download region but does not use the FirmwareDownload
        /// prefix, so a search by that prefix will miss it. Its field name still follows the
        /// lower-cased first-letter rule (errorTextFirmwareFileInvalid).
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem ErrorTextFirmwareFileInvalid
        {
            get
            {
                return errorTextFirmwareFileInvalid;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem ErrorTextFirmwareFileInvalidCaption
        {
            get
            {
                return errorTextFirmwareFileInvalidCaption;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FirmwareDownloadWarning
        {
            get
            {
                return firmwareDownloadWarning;
            }
        }
        #endregion

        #region Messages and Dialogs

        /// <summary>
        /// This property starts the dialog group. The DialogHardwareSynchronization items here and
        /// the DialogHardwareDetails items in the next region share words such as CylinderType and
        /// SensorType, but they read different fields, so changing one leaves the other as it was.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationUnidentified
        {
            get
            {
                return dialogHardwareSynchronizationUnidentified;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationUnidentifiedType
        {
            get
            {
                return dialogHardwareSynchronizationUnidentifiedType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationUnsupported
        {
            get
            {
                return dialogHardwareSynchronizationUnsupported;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationDetectedHeader
        {
            get
            {
                return dialogHardwareSynchronizationDetectedHeader;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationDeviceHeader
        {
            get
            {
                return dialogHardwareSynchronizationDeviceHeader;
            }
        }

        /// <summary>
        /// TORNETOR stays exactly as written in both the property and its field name,
        /// tornetor-style lower-casing applies only to the first character of the whole identifier.
        /// The field is therefore dialogHardwareSynchronizationTORNETORHeader.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationTORNETORHeader
        {
            get
            {
                return dialogHardwareSynchronizationTORNETORHeader;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationCurrentHeader
        {
            get
            {
                return dialogHardwareSynchronizationCurrentHeader;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationNewHeader
        {
            get
            {
                return dialogHardwareSynchronizationNewHeader;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationCylinderType
        {
            get
            {
                return dialogHardwareSynchronizationCylinderType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationCylinderDiameter
        {
            get
            {
                return dialogHardwareSynchronizationCylinderDiameter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationCylinderLength
        {
            get
            {
                return dialogHardwareSynchronizationCylinderLength;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationPistonRodDiameter
        {
            get
            {
                return dialogHardwareSynchronizationPistonRodDiameter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationSensorType
        {
            get
            {
                return dialogHardwareSynchronizationSensorType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationSensorLength
        {
            get
            {
                return dialogHardwareSynchronizationSensorLength;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationSensorSerialNumber
        {
            get
            {
                return dialogHardwareSynchronizationSensorSerialNumber;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationValveType
        {
            get
            {
                return dialogHardwareSynchronizationValveType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationValveSerialNumber
        {
            get
            {
                return dialogHardwareSynchronizationValveSerialNumber;
            }
        }

        /// <summary>
        /// The Options items below are one getter per field. Nothing here combines them, so a
        /// caller that lists several options has to read each property separately.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsThroughPistonRod
        {
            get
            {
                return dialogHardwareSynchronizationOptionsThroughPistonRod;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsInstalledClampingUnit
        {
            get
            {
                return dialogHardwareSynchronizationOptionsInstalledClampingUnit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsIntegratedClampingUnit
        {
            get
            {
                return dialogHardwareSynchronizationOptionsIntegratedClampingUnit;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsAdditionalSlideOnLeft
        {
            get
            {
                return dialogHardwareSynchronizationOptionsAdditionalSlideOnLeft;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsAdditionalSlideOnRight
        {
            get
            {
                return dialogHardwareSynchronizationOptionsAdditionalSlideOnRight;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsLubricationAdapter
        {
            get
            {
                return dialogHardwareSynchronizationOptionsLubricationAdapter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsProtectedRecirculatingBallBearingGuide
        {
            get
            {
                return dialogHardwareSynchronizationOptionsProtectedRecirculatingBallBearingGuide;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationOptionsDoubleAxis
        {
            get
            {
                return dialogHardwareSynchronizationOptionsDoubleAxis;
            }
        }

        /// <summary>
        /// Yes and No are kept as items specific to this dialog group. They read their own fields
        /// and are not shared with any other group in this class section.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationYes
        {
            get
            {
                return dialogHardwareSynchronizationYes;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareSynchronizationNo
        {
            get
            {
                return dialogHardwareSynchronizationNo;
            }
        }

        /// <summary>
        /// The SystemOfUnits items form their own group within the same region. They follow the
        /// same direct-return rule, with no dependency on the hardware synchronization items above.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DialogSystemOfUnitsSynchronizationTitle
        {
            get
            {
                return dialogSystemOfUnitsSynchronizationTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogSystemOfUnitsSynchronizationMessage
        {
            get
            {
                return dialogSystemOfUnitsSynchronizationMessage;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogSystemOfUnitsSynchronizationDeviceLabel
        {
            get
            {
                return dialogSystemOfUnitsSynchronizationDeviceLabel;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogSystemOfUnitsSynchronizationProjectLabel
        {
            get
            {
                return dialogSystemOfUnitsSynchronizationProjectLabel;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogSystemOfUnitsSynchronizationAcceptSystemOfUnits
        {
            get
            {
                return dialogSystemOfUnitsSynchronizationAcceptSystemOfUnits;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogSystemOfUnitsSynchronizationResetDevice
        {
            get
            {
                return dialogSystemOfUnitsSynchronizationResetDevice;
            }
        }
        #endregion

        #region Hardware Details


        /// <summary>
        /// This property starts the hardware details group. Its members mirror several
        /// synchronization names but keep their own backing fields.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsTitle
        {
            get
            {
                return dialogHardwareDetailsTitle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsCylinder
        {
            get
            {
                return dialogHardwareDetailsCylinder;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsCylinderType
        {
            get
            {
                return dialogHardwareDetailsCylinderType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsDiameter
        {
            get
            {
                return dialogHardwareDetailsDiameter;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsCylinderUsableLength
        {
            get
            {
                return dialogHardwareDetailsCylinderUsableLength;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsPistonRodDiameter
        {
            get
            {
                return dialogHardwareDetailsPistonRodDiameter;
            }
        }

        /// <summary>
        /// CylinderUsableLength and CylinderNominalLength are two separate items. Neither is
        /// derived from the other in this code.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsCylinderNominalLength
        {
            get
            {
                return dialogHardwareDetailsCylinderNominalLength;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsSensor
        {
            get
            {
                return dialogHardwareDetailsSensor;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsSensorType
        {
            get
            {
                return dialogHardwareDetailsSensorType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsSensorLength
        {
            get
            {
                return dialogHardwareDetailsSensorLength;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsSensorSerialNumber
        {
            get
            {
                return dialogHardwareDetailsSensorSerialNumber;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsSensorResolution
        {
            get
            {
                return dialogHardwareDetailsSensorResolution;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsSamplingTime
        {
            get
            {
                return dialogHardwareDetailsSamplingTime;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsAdditionalInfo
        {
            get
            {
                return dialogHardwareDetailsAdditionalInfo;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsFirmwareVersion
        {
            get
            {
                return dialogHardwareDetailsFirmwareVersion;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsValve
        {
            get
            {
                return dialogHardwareDetailsValve;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsValveType
        {
            get
            {
                return dialogHardwareDetailsValveType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsValveSerialNumber
        {
            get
            {
                return dialogHardwareDetailsValveSerialNumber;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DialogHardwareDetailsHardwareVersion
        {
            get
            {
                return dialogHardwareDetailsHardwareVersion;
            }
        }
        #endregion

        #region Diagnose

        /// <summary>
        /// This region reuses the Diagnosis prefix from the earlier Diagnosis tab region. A new
        /// member added here must not repeat a name used there.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultNumber
        {
            get
            {
                return diagnosisFaultNumber;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultType
        {
            get
            {
                return diagnosisFaultType;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisTypeText
        {
            get
            {
                return diagnosisTypeText;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultLayer
        {
            get
            {
                return diagnosisFaultLayer;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultStatus
        {
            get
            {
                return diagnosisFaultStatus;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultAction
        {
            get
            {
                return diagnosisFaultAction;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultText
        {
            get
            {
                return diagnosisFaultText;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisAdditionalInformationText
        {
            get
            {
                return diagnosisAdditionalInformationText;
            }
        }

        /// <summary>
        /// DiagnosisFaultText0 through DiagnosisFaultText2 are three distinct properties. They are
        /// separate from DiagnosisFaultText above them, and a numeric choice outside 0 to 2 has no
        /// item here.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultText0
        {
            get
            {
                return diagnosisFaultText0;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultText1
        {
            get
            {
                return diagnosisFaultText1;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem DiagnosisFaultText2
        {
            get
            {
                return diagnosisFaultText2;
            }
        }
        #endregion

        #region Variable Table

       /// <summary>
       /// This property starts the variable table group. Its members are read-only getters like the
       /// others, so the items cannot be replaced from outside through these properties.
       /// </summary>
       public Zallevia.EditorSDK.Translation.TranslationItem VariableTableNumber
        {
            get
            {
                return variableTableNumber;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTablePNU
        {
            get
            {
                return variableTablePNU;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableIndex
        {
            get
            {
                return variableTableIndex;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableDataStyle
        {
            get
            {
                return variableTableDataStyle;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableStatusValue
        {
            get
            {
                return variableTableStatusValue;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableControlValue
        {
            get
            {
                return variableTableControlValue;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableComment
        {
            get
            {
                return variableTableComment;
            }
        }

        /// <summary>
        /// Read, Observe and Write are separate items. This code carries no behaviour tied to those
        /// words and only returns fields.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableRead
        {
            get
            {
                return variableTableRead;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableObserve
        {
            get
            {
                return variableTableObserve;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableWrite
        {
            get
            {
                return variableTableWrite;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableLoad
        {
            get
            {
                return variableTableLoad;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableSave
        {
            get
            {
                return variableTableSave;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableClear
        {
            get
            {
                return variableTableClear;
            }
        }

        /// <summary>
        /// The four DataStyle variants (Dec, Hex, Bin, Txt) are individual getters. A caller
        /// selecting one from a display mode must do the mapping itself, because there is no lookup
        /// here.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableDataStyleDec
        {
            get
            {
                return variableTableDataStyleDec;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableDataStyleHex
        {
            get
            {
                return variableTableDataStyleHex;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableDataStyleBin
        {
            get
            {
                return variableTableDataStyleBin;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem VariableTableDataStyleTxt
        {
            get
            {
                return variableTableDataStyleTxt;
            }
        }
        #endregion

        #region CPX Dialog

        /// <summary>
        /// This region holds only two items, and each returns its own field unchanged.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem CpxDataFormatMotorola
        {
            get
            {
                return cpxDataFormatMotorola;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem CpxDataFormatIntel
        {
            get
            {
                return cpxDataFormatIntel;
            }
        }
        #endregion

        #region FHPP Commands and Dialog

        // FHPP Command Line
        public Zallevia.EditorSDK.Translation.TranslationItem FHPPIODataDirectMode
        {
            // The backing field is spelled fHPPIODataDirectMode, since only the first character of
            // the property name is lower-cased and HPP stays upper case. A case-sensitive search
            // for an all-lower-case prefix would not find these fields.
            get
            {
                return fHPPIODataDirectMode;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPDirectModeActivate
        {
            get
            {
                return fHPPDirectModeActivate;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPDirectModeDeactivate
        {
            get
            {
                return fHPPDirectModeDeactivate;
            }
        }

        // FHPP Direct Mode
        public Zallevia.EditorSDK.Translation.TranslationItem FHPPShortName
        {
            get
            {
                return fHPPShortName;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPLongName
        {
            get
            {
                return fHPPLongName;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPShortLongNameTipText
        {
            get
            {
                return fHPPShortLongNameTipText;
            }
        }

        /// <summary>
        /// CIFN and SIFN appear only as name parts here. Each property returns its own field, and
        /// nothing in this code relates the two.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FHPPNameCIFN
        {
            get
            {
                return fHPPNameCIFN;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPNameSIFN
        {
            get
            {
                return fHPPNameSIFN;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPFaultNumber
        {
            get
            {
                return fHPPFaultNumber;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPFaultWarning
        {
            get
            {
                return fHPPFaultWarning;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPDirectModeInfo
        {
            get
            {
                return fHPPDirectModeInfo;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPOutputData
        {
            get
            {
                return fHPPOutputData;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPInputData
        {
            get
            {
                return fHPPInputData;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPRecordNumber
        {
            get
            {
                return fHPPRecordNumber;
            }
        }

        /// <summary>
        /// OutValue1 and OutValue2 are separate fields, with no shared base item between them.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FHPPOutValue1
        {
            get
            {
                return fHPPOutValue1;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPOutValue2
        {
            get
            {
                return fHPPOutValue2;
            }
        }

        /// <summary>
        /// InpValue, InpValue1 and InpValue2 are three independent items. The unnumbered one is not
        /// an alias of either numbered one, because each reads its own field.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FHPPInpValue
        {
            get
            {
                return fHPPInpValue;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPInpValue1
        {
            get
            {
                return fHPPInpValue1;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPInpValue2
        {
            get
            {
                return fHPPInpValue2;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPPosition
        {
            get
            {
                return fHPPPosition;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPFunction
        {
            get
            {
                return fHPPFunction;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPSubIndex
        {
            get
            {
                return fHPPSubIndex;
            }
        }

        /// <summary>
        /// RequestID and ResponseID are a pair of unrelated getters in this code. Any pairing of a
        /// request with a response is left to the caller.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FHPPRequestID
        {
            get
            {
                return fHPPRequestID;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPResponseID
        {
            get
            {
                return fHPPResponseID;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPPNU
        {
            get
            {
                return fHPPPNU;
            }
        }

        public Zallevia.EditorSDK.Translation.TranslationItem FHPPParameter
        {
            get
            {
                return fHPPParameter;
            }
        }

        /// <summary>
        /// This is the last property of the class section. Like every getter above it, it returns
        /// its field unchanged and depends on that field being set beforehand.
        /// </summary>
        public Zallevia.EditorSDK.Translation.TranslationItem FHPPValue
        {
            get
            {
                return fHPPValue;
            }
        }
        #endregion
    }
}
