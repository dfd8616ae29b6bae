/*
 * Exposes the CMXHTranslationTable's translation items for the drive's choice lists through
 * read-only properties, one per choice. The lists covered are digital output mappings, motion end
 * options, error reactions and types, homing, axis input types, measurement units, record types,
 * sequence conditions, teach targets, trace settings, motor operation modes and bus protocols.
 * Each getter returns the field with the same name but a lowercase first letter, exactly as it is:
 * there is no lookup, lazy creation, copying or null check. What a caller receives is whatever
 * that field holds at the moment of the call. No property has a setter, and the getters share no
 * state, so they can be read in any order and any number of times.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        
        /// <summary>
        /// The digital output mapping entries start here. Because the getter only reads its field,
        /// two reads give the same reference unless the field itself was reassigned between them,
        /// and a field still holding null reaches the caller as null.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingOvervoltageLoad
        {
            get { return enumDigitalOutputMappingOvervoltageLoad; }
        }

        /// <summary>
        /// Overvoltage and undervoltage each have their own field, so replacing one of them never
        /// changes what the other getter returns.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingUndervoltageLoad
        {
            get { return enumDigitalOutputMappingUndervoltageLoad; }
        }

        /// <summary>
        /// This item is separate from EnumDigitalOutputMappingI2TWarning further down. The two
        /// getters read different fields, so code that needs both must read both properties.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingI2TError
        {
            get { return enumDigitalOutputMappingI2TError; }
        }

        /// <summary>
        /// The four comparator entries (position, velocity, force, time) are four unrelated fields
        /// behind four identical one-line getters. Adding another comparator means adding both a
        /// field and a getter of this same shape.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingPositionComparator
        {
            get { return enumDigitalOutputMappingPositionComparator; }
        }

        public TranslationItem EnumDigitalOutputMappingVelocityComparator
        {
            get { return enumDigitalOutputMappingVelocityComparator; }
        }

        public TranslationItem EnumDigitalOutputMappingForceComparator
        {
            get { return enumDigitalOutputMappingForceComparator; }
        }

        public TranslationItem EnumDigitalOutputMappingTimeComparator
        {
            get { return enumDigitalOutputMappingTimeComparator; }
        }

        /// <summary>
        /// The force limit entry follows the same pattern and is read directly from its field with
        /// no condition or fallback.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingForceLimitReached
        {
            get { return enumDigitalOutputMappingForceLimitReached; }
        }

        /// <summary>
        /// OutputHigh and OutputLow are named for a fixed output level rather than a drive
        /// condition. They are still ordinary items, each fetched from its own field like every
        /// other mapping entry.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingOutputHigh
        {
            get { return enumDigitalOutputMappingOutputHigh; }
        }
        public TranslationItem EnumDigitalOutputMappingOutputLow
        {
            get { return enumDigitalOutputMappingOutputLow; }
        }

        /// <summary>
        /// This warning item and the I2T error item above come from separate fields, so they can
        /// differ without any coupling in this class.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingI2TWarning
        {
            get { return enumDigitalOutputMappingI2TWarning; }
        }

        /// <summary>
        /// The Velocity0 warning is the last leaf mapping entry before the Node items, giving
        /// twelve leaf getters from OvervoltageLoad to here.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingVelocity0Warning
        {
            get { return enumDigitalOutputMappingVelocity0Warning; }
        }

        /// <summary>
        /// The four getters whose names end in Node return items exactly as the leaf getters do.
        /// Nothing in this code links a Node item to the entries whose names it shares, so any
        /// grouping is left to the code that reads these properties.
        /// </summary>
        public TranslationItem EnumDigitalOutputMappingMotionNode
        {
            get { return enumDigitalOutputMappingMotionNode; }
        }

        public TranslationItem EnumDigitalOutputMappingHomingNode
        {
            get { return enumDigitalOutputMappingHomingNode; }
        }

        public TranslationItem EnumDigitalOutputMappingComparatorsNode
        {
            get { return enumDigitalOutputMappingComparatorsNode; }
        }

        public TranslationItem EnumDigitalOutputMappingErrorWarningsNode
        {
            get { return enumDigitalOutputMappingErrorWarningsNode; }
        }

        /// <summary>
        /// Motion end options: four items, from NoRamp to PositioningEnd, each returned straight
        /// from its field.
        /// </summary>
        public TranslationItem EnumMotionEndOptionsNoRamp
        {
            get { return enumMotionEndOptionsNoRamp; }
        }

        /// <summary>
        /// QSBrakeRamp and BrakeRamp are distinct fields and distinct items, even though their
        /// names differ only by the QS prefix.
        /// </summary>
        public TranslationItem EnumMotionEndOptionsQSBrakeRamp
        {
            get { return enumMotionEndOptionsQSBrakeRamp; }
        }

        public TranslationItem EnumMotionEndOptionsBrakeRamp
        {
            get { return enumMotionEndOptionsBrakeRamp; }
        }

        public TranslationItem EnumMotionEndOptionsPositioningEnd
        {
            get { return enumMotionEndOptionsPositioningEnd; }
        }

        /// <summary>
        /// Error reactions A to G are seven getters lettered as they stand. The braces are laid out
        /// differently from the getters above, but the behaviour is identical: return the field.
        /// </summary>
        public TranslationItem EnumErrorReactionsA
        {
            get {
                return enumErrorReactionsA;
            }
        }
        public TranslationItem EnumErrorReactionsB
        {
            get {
                return enumErrorReactionsB;
            }
        }
        public TranslationItem EnumErrorReactionsC
        {
            get {
                return enumErrorReactionsC;
            }
        }
        public TranslationItem EnumErrorReactionsD
        {
            get {
                return enumErrorReactionsD;
            }
        }
        public TranslationItem EnumErrorReactionsE
        {
            get {
                return enumErrorReactionsE;
            }
        }
        public TranslationItem EnumErrorReactionsF
        {
            get {
                return enumErrorReactionsF;
            }
        }
        /// <summary>
        /// G is the last lettered reaction. A new letter needs its own field and getter, because
        /// nothing here builds these items from a letter or an index.
        /// </summary>
        public TranslationItem EnumErrorReactionsG
        {
            get {
                return enumErrorReactionsG;
            }
        }

        /// <summary>
        /// Error types come in three items: Error, Warning and Ignore. Like the rest, each is a
        /// plain field read with no mapping from a numeric code.
        /// </summary>
        public TranslationItem EnumErrorTypesError
        {
            get
            {
                return enumErrorTypesError;
            }
        }
        public TranslationItem EnumErrorTypesWarning
        {
            get
            {
                return enumErrorTypesWarning;
            }
        }
        public TranslationItem EnumErrorTypesIgnore
        {
            get
            {
                return enumErrorTypesIgnore;
            }
        }

        /// <summary>
        /// Homing method directions are two items, Negative and Positive, read independently of the
        /// homing targets below.
        /// </summary>
        public TranslationItem EnumHomingMethodDirectionsNegative
        {
            get {
                return enumHomingMethodDirectionsNegative;
            }
        }
        public TranslationItem EnumHomingMethodDirectionsPositive
        {
            get {
                return enumHomingMethodDirectionsPositive;
            }
        }

        /// <summary>
        /// The six homing targets include a switch with an index and a switch without an index for
        /// both the limit and the homing switch. These are separate items, not one item with a
        /// flag, and their order in the source has no effect on behaviour.
        /// </summary>
        public TranslationItem EnumHomingMethodTargetsBlock
        {
            get { return enumHomingMethodTargetsBlock; }
        }
        public TranslationItem EnumHomingMethodTargetsLimitSwitchIndex
        {
            get { return enumHomingMethodTargetsLimitSwitchIndex; }
        }
        public TranslationItem EnumHomingMethodTargetsHomingSwitchIndex
        {
            get { return enumHomingMethodTargetsHomingSwitchIndex; }
        }
        /// <summary>
        /// CurrentPosition sits between the indexed and non-indexed switch targets in the source,
        /// but that placement has no meaning in code.
        /// </summary>
        public TranslationItem EnumHomingMethodTargetsCurrentPosition
        {
            get { return enumHomingMethodTargetsCurrentPosition; }
        }
        public TranslationItem EnumHomingMethodTargetsLimitSwitchWithoutIndex
        {
            get { return enumHomingMethodTargetsLimitSwitchWithoutIndex; }
        }
        public TranslationItem EnumHomingMethodTargetsHomingSwitchWithoutIndex
        {
            get { return enumHomingMethodTargetsHomingSwitchWithoutIndex; }
        }

        /// <summary>
        /// Homing execution order offers two items, X then Y or Y then X, each read from its own
        /// field.
        /// </summary>
        public TranslationItem EnumHomingExecutionOrderFirstXThenY
        {
            get { return enumHomingExecutionOrderFirstXThenY; }
        }
        public TranslationItem EnumHomingExecutionOrderFirstYThenX
        {
            get { return enumHomingExecutionOrderFirstYThenX; }
        }

        /// <summary>
        /// The axis input types list holds seven items. Note that None here and SpecialNone below
        /// are two different fields, so a caller must pick the property that matches the list it is
        /// filling.
        /// </summary>
        public TranslationItem EnumAxisOptionsInputTypesNone
        {
            get
            {
                return enumAxisOptionsInputTypesNone;
            }
        }
        public TranslationItem EnumAxisOptionsInputTypesLimitSwitchNegative
        {
            get
            {
                return enumAxisOptionsInputTypesLimitSwitchNegative;
            }
        }
        public TranslationItem EnumAxisOptionsInputTypesLimitSwitchPositive
        {
            get
            {
                return enumAxisOptionsInputTypesLimitSwitchPositive;
            }
        }
        public TranslationItem EnumAxisOptionsInputTypesHomingSwitch
        {
            get
            {
                return enumAxisOptionsInputTypesHomingSwitch;
            }
        }
        /// <summary>
        /// The Special variants (None, Open, Closed) form a second set within the same name prefix.
        /// They are read exactly like the four plain input types before them.
        /// </summary>
        public TranslationItem EnumAxisOptionsInputTypesSpecialNone
        {
            get
            {
                return enumAxisOptionsInputTypesSpecialNone;
            }
        }
        public TranslationItem EnumAxisOptionsInputTypesSpecialOpen
        {
            get
            {
                return enumAxisOptionsInputTypesSpecialOpen;
            }
        }
        public TranslationItem EnumAxisOptionsInputTypesSpecialClosed
        {
            get
            {
                return enumAxisOptionsInputTypesSpecialClosed;
            }
        }

        /// <summary>
        /// The selected input types encode the switch kind, direction and contact state in a single
        /// item per combination. For example, LimitSwitchNegativeClosed and LimitSwitchNegativeOpen
        /// are two fields rather than one item with a state.
        /// </summary>
        public TranslationItem EnumAxisOptionsInputSelectedTypeNone
        {
            get
            {
                return enumAxisOptionsInputSelectedTypeNone;
            }
        }
        public TranslationItem EnumAxisOptionsInputSelectedTypeLimitSwitchNegativeClosed
        {
            get
            {
                return enumAxisOptionsInputSelectedTypeLimitSwitchNegativeClosed;
            }
        }
        public TranslationItem EnumAxisOptionsInputSelectedTypeLimitSwitchNegativeOpen
        {
            get
            {
                return enumAxisOptionsInputSelectedTypeLimitSwitchNegativeOpen;
            }
        }
        public TranslationItem EnumAxisOptionsInputSelectedTypeLimitSwitchPositiveClosed
        {
            get
            {
                return enumAxisOptionsInputSelectedTypeLimitSwitchPositiveClosed;
            }
        }
        public TranslationItem EnumAxisOptionsInputSelectedTypeLimitSwitchPositiveOpen
        {
            get
            {
                return enumAxisOptionsInputSelectedTypeLimitSwitchPositiveOpen;
            }
        }
        /// <summary>
        /// The homing switch selections follow the same naming scheme of kind, direction and Closed
        /// or Open, each with its own field.
        /// </summary>
        public TranslationItem EnumAxisOptionsInputSelectedTypeHomingSwitchNegativeClosed
        {
            get
            {
                return enumAxisOptionsInputSelectedTypeHomingSwitchNegativeClosed;
            }
        }
        public TranslationItem EnumAxisOptionsInputSelectedTypeHomingSwitchNegativeOpen
        {
            get
            {
                return enumAxisOptionsInputSelectedTypeHomingSwitchNegativeOpen;
            }
        }

        /// <summary>
        /// Linear measurement units come as two items, Metric and Inch, each returned directly.
        /// </summary>
        public TranslationItem EnumLinearMeasurementsMetric
        {
            get
            {
                return enumLinearMeasurementsMetric;
            }
        }
        public TranslationItem EnumLinearMeasurementsInch
        {
            get
            {
                return enumLinearMeasurementsInch;
            }
        }

        /// <summary>
        /// Record start conditions have three items: Ignore, Delay and Interrupt.
        /// </summary>
        public TranslationItem EnumRecordStartConditionsIgnore
        {
            get { return enumRecordStartConditionsIgnore; }
        }

        public TranslationItem EnumRecordStartConditionsDelay
        {
            get { return enumRecordStartConditionsDelay; }
        }

        public TranslationItem EnumRecordStartConditionsInterrupt
        {
            get { return enumRecordStartConditionsInterrupt; }
        }

        /// <summary>
        /// Record types are eight items, from Inactive through the position, velocity and force
        /// variants. SL and SLO are used as they stand in the names.
        /// </summary>
        public TranslationItem EnumRecordTypesInactive
        {
            get { return enumRecordTypesInactive; }
        }

        public TranslationItem EnumRecordTypesPosAbsolute
        {
            get { return enumRecordTypesPosAbsolute; }
        }

        /// <summary>
        /// PosRelativeN and PosRelativeA are separate fields. Their suffixes are kept as they
        /// stand, and nothing here relates one to the other.
        /// </summary>
        public TranslationItem EnumRecordTypesPosRelativeN
        {
            get { return enumRecordTypesPosRelativeN; }
        }

        public TranslationItem EnumRecordTypesPosRelativeA
        {
            get { return enumRecordTypesPosRelativeA; }
        }

        public TranslationItem EnumRecordTypesVelocitySL
        {
            get { return enumRecordTypesVelocitySL; }
        }

        public TranslationItem EnumRecordTypesVelocitySLO
        {
            get { return enumRecordTypesVelocitySLO; }
        }

        public TranslationItem EnumRecordTypesForceSL
        {
            get { return enumRecordTypesForceSL; }
        }

        public TranslationItem EnumRecordTypesForceSLO
        {
            get { return enumRecordTypesForceSLO; }
        }

        /// <summary>
        /// The Enhanced record types repeat the same eight suffixes through their own eight fields.
        /// Nothing here chooses between the plain set and the Enhanced set, so the caller decides
        /// which family of properties to read.
        /// </summary>
        public TranslationItem EnhancedEnumRecordTypesInactive
        {
            get { return enhancedEnumRecordTypesInactive; }
        }

        public TranslationItem EnhancedEnumRecordTypesPosAbsolute
        {
            get { return enhancedEnumRecordTypesPosAbsolute; }
        }

        public TranslationItem EnhancedEnumRecordTypesPosRelativeN
        {
            get { return enhancedEnumRecordTypesPosRelativeN; }
        }

        public TranslationItem EnhancedEnumRecordTypesPosRelativeA
        {
            get { return enhancedEnumRecordTypesPosRelativeA; }
        }

        public TranslationItem EnhancedEnumRecordTypesVelocitySL
        {
            get { return enhancedEnumRecordTypesVelocitySL; }
        }

        public TranslationItem EnhancedEnumRecordTypesVelocitySLO
        {
            get { return enhancedEnumRecordTypesVelocitySLO; }
        }

        public TranslationItem EnhancedEnumRecordTypesForceSL
        {
            get { return enhancedEnumRecordTypesForceSL; }
        }

        /// <summary>
        /// This is the last Enhanced entry. It pairs by name with EnumRecordTypesForceSLO, but the
        /// two share no field.
        /// </summary>
        public TranslationItem EnhancedEnumRecordTypesForceSLO
        {
            get { return enhancedEnumRecordTypesForceSLO; }
        }

        /// <summary>
        /// Rotative measurement units come as two items, Revolutions and Degree, separate from the
        /// linear units above.
        /// </summary>
        public TranslationItem EnumRotativeMeasurementsRevolutions
        {
            get { return enumRotativeMeasurementsRevolutions; }
        }

        public TranslationItem EnumRotativeMeasurementsDegree
        {
            get { return enumRotativeMeasurementsDegree; }
        }

        /// <summary>
        /// Set sequence conditions are six items: Inactive, MCActive and one for each of the four
        /// comparators. MC is kept as it stands.
        /// </summary>
        public TranslationItem EnumSetSequenceConditionsInactive
        {
            get { return enumSetSequenceConditionsInactive; }
        }
        public TranslationItem EnumSetSequenceConditionsMCActive
        {
            get { return enumSetSequenceConditionsMCActive; }
        }
        public TranslationItem EnumSetSequenceConditionsPositionComparatorActive
        {
            get { return enumSetSequenceConditionsPositionComparatorActive; }
        }
        public TranslationItem EnumSetSequenceConditionsVelocityComparatorActive
        {
            get { return enumSetSequenceConditionsVelocityComparatorActive; }
        }
        public TranslationItem EnumSetSequenceConditionsTimeComparatorActive
        {
            get { return enumSetSequenceConditionsTimeComparatorActive; }
        }
        public TranslationItem EnumSetSequenceConditionsForceComparatorActive
        {
            get { return enumSetSequenceConditionsForceComparatorActive; }
        }

        /// <summary>
        /// Teach targets are seven items covering the selected record target, two zero points, both
        /// software limits, and the comparator position maximum and minimum of the selected record.
        /// </summary>
        public TranslationItem EnumTeachTargetSelectedRecordTarget
        {
            get { return enumTeachTargetSelectedRecordTarget; }
        }
        public TranslationItem EnumTeachTargetAxisZeroPoint
        {
            get { return enumTeachTargetAxisZeroPoint; }
        }
        public TranslationItem EnumTeachTargetProjectZeroPoint
        {
            get { return enumTeachTargetProjectZeroPoint; }
        }
        public TranslationItem EnumTeachTargetSoftwareLimitPositive
        {
            get { return enumTeachTargetSoftwareLimitPositive; }
        }
        public TranslationItem EnumTeachTargetSoftwareLimitNegative
        {
            get { return enumTeachTargetSoftwareLimitNegative; }
        }
        /// <summary>
        /// The comparator maximum and minimum teach targets are separate fields, so each getter
        /// returns only its own item.
        /// </summary>
        public TranslationItem EnumTeachTargetSelectedRecordComparatorPositionMaximum
        {
            get { return enumTeachTargetSelectedRecordComparatorPositionMaximum; }
        }
        public TranslationItem EnumTeachTargetSelectedRecordComparatorPositionMinimum
        {
            get { return enumTeachTargetSelectedRecordComparatorPositionMinimum; }
        }

        /// <summary>
        /// Trace curve modes are two items, Overwrite and Add, each read from its field.
        /// </summary>
        public TranslationItem EnumTraceCurveModesOverwrite
        {
            get { return enumTraceCurveModesOverwrite; }
        }

        public TranslationItem EnumTraceCurveModesAdd
        {
            get { return enumTraceCurveModesAdd; }
        }

        /// <summary>
        /// Trace data types are Numeric and Digital, matching by name the two large trace data
        /// families that follow. No code here ties a data type item to either family.
        /// </summary>
        public TranslationItem EnumTraceDataTypesNumeric
        {
            get { return enumTraceDataTypesNumeric; }
        }

        public TranslationItem EnumTraceDataTypesDigital
        {
            get { return enumTraceDataTypesDigital; }
        }

        /// <summary>
        /// Trace trigger modes are three items: Normal, Cyclic and Single.
        /// </summary>
        public TranslationItem EnumTraceTriggerModesNormal
        {
            get { return enumTraceTriggerModesNormal; }
        }

        public TranslationItem EnumTraceTriggerModesCyclic
        {
            get { return enumTraceTriggerModesCyclic; }
        }

        public TranslationItem EnumTraceTriggerModesSingle
        {
            get { return enumTraceTriggerModesSingle; }
        }

        /// <summary>
        /// The trace digital data entries start here. There are eighteen leaf getters, from
        /// Inactive to EncoderIndexPulse, followed by three Node getters. Every one of them returns
        /// its field directly.
        /// </summary>
        public TranslationItem EnumTraceDigitalDataInactive
        {
            get { return enumTraceDigitalDataInactive; }
        }

        public TranslationItem EnumTraceDigitalDataPowerStageActive
        {
            get { return enumTraceDigitalDataPowerStageActive; }
        }
       
        public TranslationItem EnumTraceDigitalDataControllerEnable
        {
            get { return enumTraceDigitalDataControllerEnable; }
        }
        public TranslationItem EnumTraceDigitalDataGeneralError
        {
            get { return enumTraceDigitalDataGeneralError; }
        }
        public TranslationItem EnumTraceDigitalDataGeneralWarning
        {
            get { return enumTraceDigitalDataGeneralWarning; }
        }
        /// <summary>
        /// The four comparator-active trace entries mirror the comparator mapping entries above by
        /// name, but they read different fields and return different items.
        /// </summary>
        public TranslationItem EnumTraceDigitalDataPositionComparatorActive
        {
            get { return enumTraceDigitalDataPositionComparatorActive; }
        }
        public TranslationItem EnumTraceDigitalDataVelocityComparatorActive
        {
            get { return enumTraceDigitalDataVelocityComparatorActive; }
        }
        public TranslationItem EnumTraceDigitalDataForceComparatorActive
        {
            get { return enumTraceDigitalDataForceComparatorActive; }
        }
        public TranslationItem EnumTraceDigitalDataTimeComparatorActive
        {
            get { return enumTraceDigitalDataTimeComparatorActive; }
        }

        /// <summary>
        /// The motion complete and limit-reached entries are independent fields. Adding another
        /// reached-limit entry needs its own field and getter.
        /// </summary>
        public TranslationItem EnumTraceDigitalDataMotionComplete
        {
            get { return enumTraceDigitalDataMotionComplete; }
        }

        public TranslationItem EnumTraceDigitalDataForceLimitReached
        {
            get { return enumTraceDigitalDataForceLimitReached; }
        }

        public TranslationItem EnumTraceDigitalDataStrokeLimitReached
        {
            get { return enumTraceDigitalDataStrokeLimitReached; }
        }

        public TranslationItem EnumTraceDigitalDataVelocityLimitReached
        {
            get { return enumTraceDigitalDataVelocityLimitReached; }
        }

        public TranslationItem EnumTraceDigitalDataQuickStop
        {
            get { return enumTraceDigitalDataQuickStop; }
        }
        /// <summary>
        /// The switch and encoder index pulse entries end the leaf list for digital trace data.
        /// </summary>
        public TranslationItem EnumTraceDigitalDataLimitSwitchNegative
        {
            get { return enumTraceDigitalDataLimitSwitchNegative; }
        }
        public TranslationItem EnumTraceDigitalDataLimitSwitchPositive
        {
            get { return enumTraceDigitalDataLimitSwitchPositive; }
        }
        public TranslationItem EnumTraceDigitalDataHomingSwitch
        {
            get { return enumTraceDigitalDataHomingSwitch; }
        }
        public TranslationItem EnumTraceDigitalDataEncoderIndexPulse
        {
            get { return enumTraceDigitalDataEncoderIndexPulse; }
        }

        /// <summary>
        /// These three Node getters behave exactly like the leaf getters. Any grouping of digital
        /// trace entries under them is up to the reader of these properties.
        /// </summary>
        public TranslationItem EnumTraceDigitalDataOperationStateNode
        {
            get { return enumTraceDigitalDataOperationStateNode; }
        }

        public TranslationItem EnumTraceDigitalDataComparatorsNode
        {
            get { return enumTraceDigitalDataComparatorsNode; }
        }

        public TranslationItem EnumTraceDigitalDataMotionNode
        {
            get { return enumTraceDigitalDataMotionNode; }
        }

        /// <summary>
        /// Trace display modes are two items, NewPage and CurrentPage.
        /// </summary>
        public TranslationItem EnumTraceDisplayModesNewPage
        {
            get { return enumTraceDisplayModesNewPage; }
        }

        public TranslationItem EnumTraceDisplayModesCurrentPage
        {
            get { return enumTraceDisplayModesCurrentPage; }
        }

        /// <summary>
        /// The trace numeric data entries start with Inactive. Most measured values then come in M1
        /// and M2 pairs, each half with its own field, so the two halves of a pair can be read
        /// independently.
        /// </summary>
        public TranslationItem EnumTraceNumericDataInactive
        {
            get { return enumTraceNumericDataInactive; }
        }
        public TranslationItem EnumTraceNumericDataPositionActualM1
        {
            get { return enumTraceNumericDataPositionActualM1; }
        }
        public TranslationItem EnumTraceNumericDataPositionActualM2
        {
            get { return enumTraceNumericDataPositionActualM2; }
        }
        public TranslationItem EnumTraceNumericDataPositionSetpointM1
        {
            get { return enumTraceNumericDataPositionSetpointM1; }
        }
        public TranslationItem EnumTraceNumericDataPositionSetpointM2
        {
            get { return enumTraceNumericDataPositionSetpointM2; }
        }

        public TranslationItem EnumTraceNumericDataFollowingErrorM1
        {
            get { return enumTraceNumericDataFollowingErrorM1; }
        }

        public TranslationItem EnumTraceNumericDataFollowingErrorM2
        {
            get { return enumTraceNumericDataFollowingErrorM2; }
        }

        /// <summary>
        /// The X and Y position entries are a separate pair family from M1 and M2, again one field
        /// per item.
        /// </summary>
        public TranslationItem EnumTraceNumericDataPositionActualX
        {
            get { return enumTraceNumericDataPositionActualX; }
        }

        public TranslationItem EnumTraceNumericDataPositionActualY
        {
            get { return enumTraceNumericDataPositionActualY; }
        }

        public TranslationItem EnumTraceNumericDataPositionSetpointX
        {
            get { return enumTraceNumericDataPositionSetpointX; }
        }

        public TranslationItem EnumTraceNumericDataPositionSetpointY
        {
            get { return enumTraceNumericDataPositionSetpointY; }
        }


        /// <summary>
        /// The velocity, acceleration and motor current entries keep the M1 and M2 pairing
        /// throughout. The getters follow no order of their own, and each one only reads its field.
        /// </summary>
        public TranslationItem EnumTraceNumericDataVelocityActualM1
        {
            get { return enumTraceNumericDataVelocityActualM1; }
        }
        public TranslationItem EnumTraceNumericDataVelocityActualM2
        {
            get { return enumTraceNumericDataVelocityActualM2; }
        }
        public TranslationItem EnumTraceNumericDataVelocitySetpointM1
        {
            get { return enumTraceNumericDataVelocitySetpointM1; }
        }
        public TranslationItem EnumTraceNumericDataVelocitySetpointM2
        {
            get { return enumTraceNumericDataVelocitySetpointM2; }
        }
        public TranslationItem EnumTraceNumericDataDeviationVelocityM1
        {
            get { return enumTraceNumericDataDeviationVelocityM1; }
        }
        public TranslationItem EnumTraceNumericDataDeviationVelocityM2
        {
            get { return enumTraceNumericDataDeviationVelocityM2; }
        }
        /// <summary>
        /// The trajectory generator velocity setpoint has its own M1 and M2 fields, distinct from
        /// the plain velocity setpoint pair above.
        /// </summary>
        public TranslationItem EnumTraceNumericDataVelocitySetpointTrajectoryGeneratorM1
        {
            get { return enumTraceNumericDataVelocitySetpointTrajectoryGeneratorM1; }
        }
        public TranslationItem EnumTraceNumericDataVelocitySetpointTrajectoryGeneratorM2
        {
            get { return enumTraceNumericDataVelocitySetpointTrajectoryGeneratorM2; }
        }
        public TranslationItem EnumTraceNumericDataAccelerationSetpointM1
        {
            get { return enumTraceNumericDataAccelerationSetpointM1; }
        }
        public TranslationItem EnumTraceNumericDataAccelerationSetpointM2
        {
            get { return enumTraceNumericDataAccelerationSetpointM2; }
        }
        public TranslationItem EnumTraceNumericDataMotorCurrentActualM1
        {
            get { return enumTraceNumericDataMotorCurrentActualM1; }
        }
        public TranslationItem EnumTraceNumericDataMotorCurrentActualM2
        {
            get { return enumTraceNumericDataMotorCurrentActualM2; }
        }
        public TranslationItem EnumTraceNumericDataMotorCurrentSetpointM1
        {
            get { return enumTraceNumericDataMotorCurrentSetpointM1; }
        }
        public TranslationItem EnumTraceNumericDataMotorCurrentSetpointM2
        {
            get { return enumTraceNumericDataMotorCurrentSetpointM2; }
        }
        public TranslationItem EnumTraceNumericDataDeviationMotorCurrentM1
        {
            get { return enumTraceNumericDataDeviationMotorCurrentM1; }
        }
        public TranslationItem EnumTraceNumericDataDeviationMotorCurrentM2
        {
            get { return enumTraceNumericDataDeviationMotorCurrentM2; }
        }
        /// <summary>
        /// From here on, the numeric entries carry no M1 or M2 suffix: temperature, record numbers,
        /// error and warning, and the I2T level each come from a single field.
        /// </summary>
        public TranslationItem EnumTraceNumericDataPowerStageTemperature
        {
            get { return enumTraceNumericDataPowerStageTemperature; }
        }
        public TranslationItem EnumTraceNumericDataRecordNumberActual
        {
            get { return enumTraceNumericDataRecordNumberActual; }
        }
        public TranslationItem EnumTraceNumericDataRecordNumberSetpoint
        {
            get { return enumTraceNumericDataRecordNumberSetpoint; }
        }
        public TranslationItem EnumTraceNumericDataErrorActual
        {
            get { return enumTraceNumericDataErrorActual; }
        }
        public TranslationItem EnumTraceNumericDataWarningActual
        {
            get { return enumTraceNumericDataWarningActual; }
        }
        public TranslationItem EnumTraceNumericDataI2TLevel
        {
            get { return enumTraceNumericDataI2TLevel; }
        }
        /// <summary>
        /// Six Node getters follow, one each for motor position, axis position, velocity, motor
        /// current, force or torque, and record number. They are read exactly like the value
        /// entries, with no link to them in this code.
        /// </summary>
        public TranslationItem EnumTraceNumericDataPositionNodeMotor
        {
            get { return enumTraceNumericDataPositionNodeMotor; }
        }
        public TranslationItem EnumTraceNumericDataPositionNodeAxis
        {
            get { return enumTraceNumericDataPositionNodeAxis; }
        }
        public TranslationItem EnumTraceNumericDataVelocityNode
        {
            get { return enumTraceNumericDataVelocityNode; }
        }
        public TranslationItem EnumTraceNumericDataMotorCurrentNode
        {
            get { return enumTraceNumericDataMotorCurrentNode; }
        }
        public TranslationItem EnumTraceNumericDataForceTorqueNode
        {
            get { return enumTraceNumericDataForceTorqueNode; }
        }
        public TranslationItem EnumTraceNumericDataRecordNumberNode
        {
            get { return enumTraceNumericDataRecordNumberNode; }
        }

        /// <summary>
        /// OperationMode comes after the Node getters in the source but is an ordinary numeric
        /// entry read from its field.
        /// </summary>
        public TranslationItem EnumTraceNumericDataOperationMode
        {
            get { return enumTraceNumericDataOperationMode; }
        }

        /// <summary>
        /// Trace trigger edges are three items: Trailing, Rising and Both.
        /// </summary>
        public TranslationItem EnumTraceTriggerEdgesTrailing
        {
            get { return enumTraceTriggerEdgesTrailing; }
        }

        public TranslationItem EnumTraceTriggerEdgesRising
        {
            get { return enumTraceTriggerEdgesRising; }
        }

        public TranslationItem EnumTraceTriggerEdgesBoth
        {
            get { return enumTraceTriggerEdgesBoth; }
        }

        /// <summary>
        /// Motor operation modes are two items, Controlled and Operated. The opening brace sits on
        /// the declaration line, which changes nothing in behaviour.
        /// </summary>
        public TranslationItem EnumMotorOperationModesControlled {
            get { return enumMotorOperationModesControlled; }
        }
        public TranslationItem EnumMotorOperationModesOperated {
            get { return enumMotorOperationModesOperated; }
        }

        /// <summary>
        /// The bus protocol items are nine, starting with Invalid and ending with EP. The
        /// abbreviated names are kept as they stand, and each getter returns only its own field.
        /// </summary>
        public TranslationItem EnumBusProtocolsInvalid
        {
            get { return enumBusProtocolsInvalid; }
        }
        public TranslationItem EnumBusProtocolsDIO
        {
            get { return enumBusProtocolsDIO; }
        }
        /// <summary>
        /// The TORNETOR protocol item is read like its neighbours, with no special handling
        /// compared with the other protocols.
        /// </summary>
        public TranslationItem EnumBusProtocolsTORNETOR
        {
            get { return enumBusProtocolsTORNETOR; }
        }
        public TranslationItem EnumBusProtocolsWeb
        {
            get { return enumBusProtocolsWeb; }
        }
        public TranslationItem EnumBusProtocolsCO
        {
            get { return enumBusProtocolsCO; }
        }
        public TranslationItem EnumBusProtocolsPB
        {
            get { return enumBusProtocolsPB; }
        }
        public TranslationItem EnumBusProtocolsPN
        {
            get { return enumBusProtocolsPN; }
        }
        public TranslationItem EnumBusProtocolsEC
        {
            get { return enumBusProtocolsEC; }
        }
        public TranslationItem EnumBusProtocolsEP
        {
            get { return enumBusProtocolsEP; }
        }


    }

   
}
