/*
 * Exposes wizard texts as read-only TranslationItem properties on the plugin's translation table,
 * which derives from DrivesTranslationTable. Every getter returns its own private field unchanged,
 * with no computation, caching, null check or fallback. A caller therefore gets whatever the field
 * holds at the moment of the read. No property has a setter, so the items can only be replaced
 * from inside the class. Names follow a WizardSteps, group, item pattern, and the properties are
 * laid out group by group, so all items of one step sit together.
 */
using System.Windows.Forms;

using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    /// <summary>
    /// The CMMXBaseTranslationTable contains all plugin-specific property items in contrast to the PlugInBase, which 
    /// contains all plugin indepentent items and the Framework, which contains all framework items.
    /// </summary>
    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// The rename dialog group has exactly two items, Ok and Cancel. A read made before the
        /// backing field is assigned yields the field's default value, because the getter performs
        /// no check.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogOk
        {
            get
            {
                // The field is read on every access rather than captured once, so a reassignment
                // made inside the class is visible on the next read of the property.
                return wizardStepsUserDefinedMotorConfigurationRenameDialogOk;
            }
        }

        public TranslationItem WizardStepsUserDefinedMotorConfigurationRenameDialogCancel
        {
            get
            {
                return wizardStepsUserDefinedMotorConfigurationRenameDialogCancel;
            }
        }

        /// <summary>
        /// Five axis option items start here: Title, ExternalGear, Gear, Present and Setup.
        /// Presence labels recur across groups as separate properties. The linear axis group has
        /// NotPresent, the rotative and motor unit groups have Present, and the summary group has
        /// both.
        /// </summary>
        public TranslationItem WizardStepsAxisOptionsTitle
        {
            get
            {
                return wizardStepsAxisOptionsTitle;
            }
        }

        public TranslationItem WizardStepsAxisOptionsExternalGear
        {
            get
            {
                return wizardStepsAxisOptionsExternalGear;
            }
        }

        public TranslationItem WizardStepsAxisOptionsGear
        {
            get
            {
                return wizardStepsAxisOptionsGear;
            }
        }

        public TranslationItem WizardStepsAxisOptionsPresent
        {
            get
            {
                return wizardStepsAxisOptionsPresent;
            }
        }

        public TranslationItem WizardStepsAxisOptionsSetup
        {
            get
            {
                return wizardStepsAxisOptionsSetup;
            }
        }

        /// <summary>
        /// The mounting kit group holds just two items, Title and Text, with no other labels.
        /// </summary>
        public TranslationItem WizardStepsMountingKitTitle
        {
            get
            {
                return wizardStepsMountingKitTitle;
            }
        }

        public TranslationItem WizardStepsMountingKitText
        {
            get
            {
                return wizardStepsMountingKitText;
            }
        }

        /// <summary>
        /// ConnectionShaft appears twice, here under AxisSetup and again in the linear axis
        /// configuration group. Each property reads a different field, so editing one getter leaves
        /// the other unaffected.
        /// </summary>
        public TranslationItem WizardStepsAxisSetupConnectionShaft
        {
            get
            {
                return wizardStepsAxisSetupConnectionShaft;
            }
        }

        /// <summary>
        /// Eighteen linear axis configuration items run from Title to ConnectionShaft. Besides the
        /// field captions, the group also holds NotPresent, Internal, NoData, AxisSetup, Standard,
        /// Guided and Synchronized as separate items.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTitle
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxis
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationAxis;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisType
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationAxisType;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationTechnology
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationTechnology;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSize
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationAxisSize;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuidance
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationGuidance;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationVariant
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationVariant;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationWorkingStroke
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationWorkingStroke;
            }
        }

        /// <summary>
        /// FeedConstant exists in the linear, user-defined linear and motor unit groups. The
        /// rotative groups have no FeedConstant property.
        /// </summary>
        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationFeedConstant
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationFeedConstant;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternalGear
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationInternalGear;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNotPresent
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationNotPresent;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationInternal
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationInternal;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationNoData
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationNoData;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationAxisSetup
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationAxisSetup;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationStandard
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationStandard;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationGuided
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationGuided;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationSynchronized
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationSynchronized;
            }
        }

        public TranslationItem WizardStepsZalleviaLinearAxisConfigurationConnectionShaft
        {
            get
            {
                return wizardStepsZalleviaLinearAxisConfigurationConnectionShaft;
            }
        }

        /// <summary>
        /// Twelve rotative axis configuration items start here. The set differs from the linear
        /// group: it has Unlimited and Present but no FeedConstant, NotPresent, Internal,
        /// AxisSetup, Standard, Guided, Synchronized or ConnectionShaft property. Code that picks
        /// between the linear and rotative groups cannot assume a matching property exists in both.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTitle
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxis
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationAxis;
            }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisType
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationAxisType;
            }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationAxisSize
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationAxisSize;
            }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationVariant
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationVariant;
            }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationWorkingStroke
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationWorkingStroke;
            }
        }
        
        /// <summary>
        /// Unlimited recurs as its own property in the rotative, both user-defined, motor unit,
        /// special drive and summary groups. The linear axis configuration group has none.
        /// </summary>
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationUnlimited
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationUnlimited;
            }
        }        

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationTechnology
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationTechnology;
            }
        }
        
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationGuidance
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationGuidance;
            }
        }
        
        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationInternalGear
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationInternalGear;
            }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationPresent
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationPresent;
            }
        }

        public TranslationItem WizardStepsZalleviaRotativeAxisConfigurationNoData
        {
            get
            {
                return wizardStepsZalleviaRotativeAxisConfigurationNoData;
            }
        }

        /// <summary>
        /// Eight user-defined linear axis items start here. Construction exists only in this group,
        /// and Accept exists only here and in the user-defined rotative group.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTitle
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAxis
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationAxis;
            }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationConstruction
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationConstruction;
            }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationTechnology
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationTechnology;
            }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationWorkingStroke
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationWorkingStroke;
            }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationUnlimited
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationUnlimited;
            }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationFeedConstant
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationFeedConstant;
            }
        }

        public TranslationItem WizardStepsUserDefinedLinearAxisConfigurationAccept
        {
            get
            {
                return wizardStepsUserDefinedLinearAxisConfigurationAccept;
            }
        }

        /// <summary>
        /// The five user-defined rotative items are Title, Axis, WorkingStroke, Unlimited and
        /// Accept. These match the user-defined linear group minus Construction, Technology and
        /// FeedConstant.
        /// </summary>
        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationTitle
        {
            get
            {
                return wizardStepsUserDefinedRotativeAxisConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAxis
        {
            get
            {
                return wizardStepsUserDefinedRotativeAxisConfigurationAxis;
            }
        }

        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke
        {
            get
            {
                return wizardStepsUserDefinedRotativeAxisConfigurationWorkingStroke;
            }
        }

        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationUnlimited
        {
            get
            {
                return wizardStepsUserDefinedRotativeAxisConfigurationUnlimited;
            }
        }

        public TranslationItem WizardStepsUserDefinedRotativeAxisConfigurationAccept
        {
            get
            {
                return wizardStepsUserDefinedRotativeAxisConfigurationAccept;
            }
        }

        /// <summary>
        /// Nineteen motor unit configuration items start here, tying with the summary group as the
        /// largest groups. The group covers axis captions, motor captions (Motor, Brake, Encoder),
        /// Present and NoData, and two part number items.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationTitle
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationAxisMotorUnit
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationAxisMotorUnit;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationType
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationType;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationTechnology
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationTechnology;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationSize
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationSize;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationGuidance
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationGuidance;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationVariant
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationVariant;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStroke
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationWorkingStroke;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationUnlimited
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationUnlimited;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationFeedConstant
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationFeedConstant;
            }
        }

        /// <summary>
        /// WorkingStrokeRotative is the only property whose name ends in Rotative. Elsewhere the
        /// linear and rotative split is expressed through separate group names, while this group
        /// keeps both WorkingStroke and WorkingStrokeRotative side by side.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationWorkingStrokeRotative;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationInternalGear
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationInternalGear;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationMotor
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationMotor;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationBrake
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationBrake;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationEncoder
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationEncoder;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationPresent
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationPresent;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationNoData
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationNoData;
            }
        }

        /// <summary>
        /// PartNumberTitle and PartNumberLabel close the motor unit group. They are the only
        /// PartNumber items among these properties.
        /// </summary>
        public TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberTitle
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationPartNumberTitle;
            }
        }

        public TranslationItem WizardStepsAxisMotorUnitConfigurationPartNumberLabel
        {
            get
            {
                return wizardStepsAxisMotorUnitConfigurationPartNumberLabel;
            }
        }
        /// <summary>
        /// The motor controller group has just two items, Title and MotorController.
        /// </summary>
        public TranslationItem WizardStepsMotorControllerConfigurationTitle
        {
            get
            {
                return wizardStepsMotorControllerConfigurationTitle;
            }
        }
        
        public TranslationItem WizardStepsMotorControllerConfigurationMotorController
        {
            get
            {
                return wizardStepsMotorControllerConfigurationMotorController;
            }
        }

        /// <summary>
        /// Ten direct drive configuration items start here, ending with NoData. MotorCable and
        /// CableLength also appear in the special drive group as separate properties.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationTitle
        {
            get
            {
                return wizardStepsDirectDriveConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationDirectDrive
        {
            get
            {
                return wizardStepsDirectDriveConfigurationDirectDrive;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationType
        {
            get
            {
                return wizardStepsDirectDriveConfigurationType;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationSize
        {
            get
            {
                return wizardStepsDirectDriveConfigurationSize;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationVariant
        {
            get
            {
                return wizardStepsDirectDriveConfigurationVariant;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationBrake
        {
            get
            {
                return wizardStepsDirectDriveConfigurationBrake;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationWorkingStroke
        {
            get
            {
                return wizardStepsDirectDriveConfigurationWorkingStroke;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMotorCable
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMotorCable;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationCableLength
        {
            get
            {
                return wizardStepsDirectDriveConfigurationCableLength;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationNoData
        {
            get
            {
                return wizardStepsDirectDriveConfigurationNoData;
            }
        }

        /// <summary>
        /// Sixteen measuring system items follow, all under the direct drive prefix. They comprise
        /// a Title, EncoderType, six encoder kind items (Default, Digital, Analogue and three
        /// Serial ones), PowerSupply, LineCount and six Option items.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemTitle
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemTitle;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderType
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderType;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDefault;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderDigital;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderAnalogue;
            }
        }

        /// <summary>
        /// The two EnDat items differ only in the trailing digits of their names, 21 and 22. Each
        /// reads its own field, so choosing the wrong one is not caught by the compiler.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat21;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialEnDat22;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemEncoderSerialHiperface;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemPowerSupply;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemLineCount
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemLineCount;
            }
        }

        /// <summary>
        /// The six Option items start here, and each name begins with OptionWith except the last.
        /// </summary>
        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithABTrack;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithIndexTrack;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithReferencePulse;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ0Track;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemOptionWithZ1Track;
            }
        }

        public TranslationItem WizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa
        {
            get
            {
                return wizardStepsDirectDriveConfigurationMeasuringSystemOptionYaskawa;
            }
        }

        /// <summary>
        /// Fourteen special drive configuration items start here. GearType, Ratio and Integral
        /// occur only in this group.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationTitle
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationTitle;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationSpecialDrive
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationSpecialDrive;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationType
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationType;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationSize
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationSize;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationBrake
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationBrake;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationVariant
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationVariant;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationGearType
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationGearType;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationRatio
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationRatio;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationWorkingStroke
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationWorkingStroke;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationUnlimited
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationUnlimited;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationIntegral
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationIntegral;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationNoData
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationNoData;
            }
        }

        /// <summary>
        /// MotorCable and CableLength close the special drive group. They mirror the direct drive
        /// pair by name but read separate fields.
        /// </summary>
        public TranslationItem WizardStepsSpecialDriveConfigurationMotorCable
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationMotorCable;
            }
        }

        public TranslationItem WizardStepsSpecialDriveConfigurationCableLength
        {
            get
            {
                return wizardStepsSpecialDriveConfigurationCableLength;
            }
        }

        /// <summary>
        /// Nineteen summary items start here. Motor entries come first, then axis entries, then
        /// presence and limit words, then the two user-defined axis labels.
        /// </summary>
        public TranslationItem WizardStepsSummaryTitle
        {
            get
            {
                return wizardStepsSummaryTitle;
            }
        }

        public TranslationItem WizardStepsSummaryMotor
        {
            get
            {
                return wizardStepsSummaryMotor;
            }
        }
        
        public TranslationItem WizardStepsSummaryMotorController
        {
            get
            {
                return wizardStepsSummaryMotorController;
            }
        }

        public TranslationItem WizardStepsSummaryMotorType
        {
            get
            {
                return wizardStepsSummaryMotorType;
            }
        }

        public TranslationItem WizardStepsSummaryMotorControllerType
        {
            get
            {
                return wizardStepsSummaryMotorControllerType;
            }
        }

        public TranslationItem WizardStepsSummaryMotorGear
        {
            get
            {
                return wizardStepsSummaryMotorGear;
            }
        }

        public TranslationItem WizardStepsSummaryMotorBrake
        {
            get
            {
                return wizardStepsSummaryMotorBrake;
            }
        }

        public TranslationItem WizardStepsSummaryMotorCableLength
        {
            get
            {
                return wizardStepsSummaryMotorCableLength;
            }
        }

        /// <summary>
        /// CableLengthInvalid is the only Invalid item in the summary group. The other Invalid
        /// items are find-device captions.
        /// </summary>
        public TranslationItem WizardStepsSummaryMotorCableLengthInvalid
        {
            get
            {
                return wizardStepsSummaryMotorCableLengthInvalid;
            }
        }

        public TranslationItem WizardStepsSummaryMotorEncoder
        {
            get
            {
                return wizardStepsSummaryMotorEncoder;
            }
        }

        public TranslationItem WizardStepsSummaryUserDefinedMotor
        {
            get
            {
                return wizardStepsSummaryUserDefinedMotor;
            }
        }

        public TranslationItem WizardStepsSummaryAxis
        {
            get
            {
                return wizardStepsSummaryAxis;
            }
        }

        public TranslationItem WizardStepsSummaryAxisType
        {
            get
            {
                return wizardStepsSummaryAxisType;
            }
        }

        public TranslationItem WizardStepsSummaryPresent
        {
            get
            {
                return wizardStepsSummaryPresent;
            }
        }

        public TranslationItem WizardStepsSummaryNotPresent
        {
            get
            {
                return wizardStepsSummaryNotPresent;
            }
        }

        public TranslationItem WizardStepsSummaryNone
        {
            get
            {
                return wizardStepsSummaryNone;
            }
        }        

        public TranslationItem WizardStepsSummaryUnlimited
        {
            get
            {
                return wizardStepsSummaryUnlimited;
            }
        }

        public TranslationItem WizardStepsSummaryUserDefinedLinearAxis
        {
            get
            {
                return wizardStepsSummaryUserDefinedLinearAxis;
            }
        }

        public TranslationItem WizardStepsSummaryUserDefinedRotativeAxis
        {
            get
            {
                return wizardStepsSummaryUserDefinedRotativeAxis;
            }
        }

        /// <summary>
        /// Seventeen find-device message items start here. NotFound, NotSupported and NotReleased
        /// each come as a Caption and Message pair.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceNotFoundCaption
        {
            get
            {
                return wizardStepsMessagesFindDeviceNotFoundCaption;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotFoundMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceNotFoundMessage;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedCaption
        {
            get
            {
                return wizardStepsMessagesFindDeviceNotSupportedCaption;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotSupportedMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceNotSupportedMessage;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedCaption
        {
            get
            {
                return wizardStepsMessagesFindDeviceNotReleasedCaption;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceNotReleasedMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceNotReleasedMessage;
            }
        }

        /// <summary>
        /// The three Invalid captions (DriveSystem, DeviceType, MotionType) have no same-named
        /// Message property. The messages that follow them are named
        /// DriveSystemAndWizardPanelMessage and WizardPanelMessage instead.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceInvalidDriveSystemCaption
        {
            get
            {
                return wizardStepsMessagesFindDeviceInvalidDriveSystemCaption;
            }
        }
        
        public TranslationItem WizardStepsMessagesFindDeviceInvalidDeviceTypeCaption
        {
            get
            {
                return wizardStepsMessagesFindDeviceInvalidDeviceTypeCaption;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceInvalidMotionTypeCaption
        {
            get
            {
                return wizardStepsMessagesFindDeviceInvalidMotionTypeCaption;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceDriveSystemAndWizardPanelMessage;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceWizardPanelMessage;
            }
        }        

        /// <summary>
        /// WizardPanelController is the only find-device item ending in neither Caption nor
        /// Message.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceWizardPanelController
        {
            get
            {
                return wizardStepsMessagesFindDeviceWizardPanelController;
            }
        }

        /// <summary>
        /// A single ApplyCaption serves four Apply messages: Controller, Motor, Axis and
        /// MotorController.
        /// </summary>
        public TranslationItem WizardStepsMessagesFindDeviceApplyCaption
        {
            get
            {
                return wizardStepsMessagesFindDeviceApplyCaption;
            }
        }        

        public TranslationItem WizardStepsMessagesFindDeviceApplyControllerMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceApplyControllerMessage;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceApplyMotorMessage;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceApplyAxisMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceApplyAxisMessage;
            }
        }

        public TranslationItem WizardStepsMessagesFindDeviceApplyMotorControllerMessage
        {
            get
            {
                return wizardStepsMessagesFindDeviceApplyMotorControllerMessage;
            }
        }

        /// <summary>
        /// ClosedLoopDataWarningHint is the only item with a Hint suffix. It is also the only
        /// Messages item outside the FindDevice subgroup.
        /// </summary>
        public TranslationItem WizardStepsMessagesClosedLoopDataWarningHint
        {
            get
            {
                return wizardStepsMessagesClosedLoopDataWarningHint;
            }
        }

        /// <summary>
        /// Returns the EnableDeveloperModeDialogTitle.
        /// </summary>
        public TranslationItem EnableDeveloperModeDialogTitle
        {
            // This is the only property in the file without the WizardSteps prefix. It still
            // follows the same pattern of returning its field unchanged.
            get
            {
                return enableDeveloperModeDialogTitle;
            }
        }
    }
}
