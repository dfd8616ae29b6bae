/*
 * Declares, inside the partial CMAXVarsT class, the interfaces for reading position tables,
 * sequence steps, measurement-unit settings, trace setup and variable tables, plus the enums whose
 * numeric values those settings hold. Each interface pairs a GetVar method, which returns the
 * matching concrete nested type, with read-only properties that return EditorSDK.Data variable
 * objects or further nested types. Callers therefore read and write values through those returned
 * objects, since the interfaces have no setters. The two table interfaces add GetCount, an int
 * indexer and non-generic enumeration. Several enums give a second name to an existing value, and
 * both names then hold the same number.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX
{
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using System;
    using System.Collections;

    public partial class CMAXVarsT : DrivesVarsT, ICMAXVarsT
    {
        /// <summary>
        /// Describes one row of the position table through getters only, so changes go through the
        /// returned variable objects such as Number or Active. GetVar returns the concrete
        /// TypePositionTableItemT behind the interface for members this interface does not list.
        /// </summary>
        public interface ITypePositionTableItemT
        {
            CMAXVarsT.TypePositionTableItemT GetVar();

            EditorSDK.Data.IntVar Number { get; }

            EditorSDK.Data.BoolVar Active { get; }

            EditorSDK.Data.StringVar Comment { get; }

            CMAXVarsT.TypeControlTypeT ControlType { get; }

            CMAXVarsT.TypeDriveProfileT DriveProfile { get; }

            CMAXVarsT.TypeReferenceT Reference { get; }

            /// <summary>
            /// SetPoint, Velocity, Tolerance and Preselection return interfaces nested in
            /// TypePositionTableItemT, while the neighbouring properties return concrete CMAXVarsT
            /// types directly.
            /// </summary>
            CMAXVarsT.TypePositionTableItemT.ISetPointT SetPoint { get; }

            CMAXVarsT.TypePositionTableItemT.IVelocityT Velocity { get; }

            CMAXVarsT.TypeMassBaseT AuxiliaryMass { get; }

            CMAXVarsT.TypeMassInfoT MassInfo { get; }

            /// <summary>
            /// Acceleration and Deceleration share the type TypeAccelerationBaseT, so code written
            /// against one ramp also accepts the other.
            /// </summary>
            CMAXVarsT.TypeAccelerationBaseT Acceleration { get; }

            CMAXVarsT.TypeAccelerationBaseT Deceleration { get; }

            CMAXVarsT.TypeForceRampBaseT ForceRamp { get; }

            CMAXVarsT.TypeQualityClassT QualityClass { get; }

            CMAXVarsT.TypePositionTableItemT.IToleranceT Tolerance { get; }

            EditorSDK.Data.BoolVar VelocityMonitoring { get; }

            EditorSDK.Data.BoolVar PositionMonitoring { get; }

            EditorSDK.Data.BoolVar ConditionLocked { get; }

            CMAXVarsT.TypeStepConditionT StepCondition { get; }

            CMAXVarsT.TypePositionTableItemT.IPreselectionT Preselection { get; }

            /// <summary>
            /// PNU401 and PNU402 are IntVar, while PNU406 through PNU412 and PNU403 are LongVar;
            /// code that copies these values must keep the wider type for the LongVar members.
            /// </summary>
            EditorSDK.Data.IntVar PNU401 { get; }

            EditorSDK.Data.IntVar PNU402 { get; }

            EditorSDK.Data.LongVar PNU406 { get; }

            EditorSDK.Data.LongVar PNU407 { get; }

            EditorSDK.Data.LongVar PNU408 { get; }

            EditorSDK.Data.LongVar PNU410 { get; }

            EditorSDK.Data.LongVar PNU412 { get; }

            EditorSDK.Data.LongVar PNU403 { get; }

            EditorSDK.Data.BoolVar DisplayEnable { get; }

            EditorSDK.Data.BoolVar Initialized { get; }

            EditorSDK.Data.BoolVar Changed { get; }

            EditorSDK.Data.BoolVar Moved { get; }

            EditorSDK.Data.BoolVar PositionMode { get; }

            /// <summary>
            /// Each IsDefault flag is its own BoolVar, separate from the value it names, so the
            /// flag and the value are read and written independently.
            /// </summary>
            EditorSDK.Data.BoolVar IsDefaultVelocity { get; }

            EditorSDK.Data.BoolVar IsDefaultPositionVelocity { get; }

            EditorSDK.Data.BoolVar IsDefaultForceVelocity { get; }

            EditorSDK.Data.BoolVar IsDefaultAcceleration { get; }

            EditorSDK.Data.BoolVar IsDefaultDeceleration { get; }

            EditorSDK.Data.BoolVar IsDefaultMass { get; }

            EditorSDK.Data.BoolVar IsDefaultTolerance { get; }

            EditorSDK.Data.BoolVar IsDefaultPositionTolerance { get; }

            EditorSDK.Data.BoolVar IsDefaultForceTolerance { get; }

            EditorSDK.Data.BoolVar IsDefaultForceRamp { get; }
        }

        /// <summary>
        /// The interface extends non-generic IEnumerable, so a foreach over it yields object items
        /// that must be cast. The indexer already returns ITypePositionTableItemT, and GetCount
        /// gives the bound for index loops.
        /// </summary>
        public interface ITypePositionTableT : IEnumerable
        {
            CMAXVarsT.TypePositionTableT GetVar();

            int GetCount();

            CMAXVarsT.ITypePositionTableItemT this[int index] { get; }
        }

        /// <summary>
        /// One sequence step. It refers to a position by the integer Position, carries a flag for
        /// absolute movement and holds DelayTime as a double.
        /// </summary>
        public interface ITypeSequenceItemT
        {
            CMAXVarsT.TypeSequenceItemT GetVar();

            EditorSDK.Data.StringVar Name { get; }

            EditorSDK.Data.IntVar Position { get; }

            EditorSDK.Data.BoolVar AbsoluteMovement { get; }

            EditorSDK.Data.DoubleVar DelayTime { get; }

            EditorSDK.Data.StringVar Comment { get; }
        }

        /// <summary>
        /// Pairs an integer DeviceFactor with a double SIFactor, so one setting keeps both an
        /// integer form and a floating-point form.
        /// </summary>
        public interface ITypeSystemOfMeasurementFactorT
        {
            CMAXVarsT.TypeSystemOfMeasurementFactorT GetVar();

            EditorSDK.Data.IntVar DeviceFactor { get; }

            EditorSDK.Data.DoubleVar SIFactor { get; }
        }

        /// <summary>
        /// Groups the unit choice for each physical quantity. Each quantity getter returns an
        /// interface nested in TypeSystemOfMeasurementT, while SystemOfUnits and SystemOfUnitsTable
        /// return concrete types.
        /// </summary>
        public interface ITypeSystemOfMeasurementT
        {
            CMAXVarsT.TypeSystemOfMeasurementT GetVar();

            CMAXVarsT.TypeSystemOfUnitsT SystemOfUnits { get; }

            CMAXVarsT.TypeSystemOfUnitsTableT SystemOfUnitsTable { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IPositionT Position { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.ILengthT Length { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IDiameterT Diameter { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IForceT Force { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IPressureT Pressure { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IVelocityT Velocity { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IAccelerationT Acceleration { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IForceRampT ForceRamp { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IMassT Mass { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IFittingPositionT FittingPosition { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.ITimeT Time { get; }

            CMAXVarsT.TypeSystemOfMeasurementT.IAmplificationT Amplification { get; }
        }

        /// <summary>
        /// The measurement, variable, option and trace-type lists and the View are nested
        /// interfaces of TypeTraceConfigurationT. SampleResolution, MeasurementType and Autostart
        /// return concrete types, and the count limit and list index are plain IntVar values.
        /// </summary>
        public interface ITypeTraceConfigurationT
        {
            CMAXVarsT.TypeTraceConfigurationT GetVar();

            CMAXVarsT.TypeTraceConfigurationT.IAnalogMeasurementListT AnalogMeasurementList { get; }

            CMAXVarsT.TypeTraceConfigurationT.IDigitalMeasurementListT DigitalMeasurementList { get; }

            EditorSDK.Data.IntVar MaxTraceVariableCount { get; }

            CMAXVarsT.TypeTraceConfigurationT.ITraceVariableListT TraceVariableList { get; }

            CMAXVarsT.TypeTraceConfigurationT.IParameterRecordingOptionListT ParameterRecordingOptionList { get; }

            CMAXVarsT.TypeSampleResolutionT SampleResolution { get; }

            CMAXVarsT.TypeMeasurementTypeT MeasurementType { get; }

            EditorSDK.Data.IntVar TraceTypeListIndex { get; }

            CMAXVarsT.TypeTraceConfigurationT.ITraceTypeListT TraceTypeList { get; }

            CMAXVarsT.TypeTraceAutostartT Autostart { get; }

            CMAXVarsT.TypeTraceConfigurationT.IViewT View { get; }
        }

        /// <summary>
        /// Has the same shape as ITypePositionTableT: a count, a typed indexer returning
        /// IVariableTableItemT, and enumeration that yields object.
        /// </summary>
        public interface ITypeVariableTableT : IEnumerable
        {
            CMAXVarsT.TypeVariableTableT GetVar();

            int GetCount();

            CMAXVarsT.IVariableTableItemT this[int index] { get; }
        }

        /// <summary>
        /// The read, status, write, write-error and control values are all StringVar, so their
        /// content is held as text. DataStyle returns the nested VariableTableItemT.DataStyleT
        /// type.
        /// </summary>
        public interface IVariableTableItemT
        {
            CMAXVarsT.VariableTableItemT GetVar();

            EditorSDK.Data.BoolVar DisplayEnable { get; }

            EditorSDK.Data.IntVar PNU { get; }

            EditorSDK.Data.IntVar Index { get; }

            CMAXVarsT.VariableTableItemT.DataStyleT DataStyle { get; }

            EditorSDK.Data.StringVar PNUReadValue { get; }

            EditorSDK.Data.StringVar StatusValue { get; }

            EditorSDK.Data.StringVar PNUWriteValue { get; }

            EditorSDK.Data.StringVar PNUWriteError { get; }

            EditorSDK.Data.StringVar ControlValue { get; }

            /// <summary>
            /// The validity of ControlValue is stored as a separate BoolVar, so the text and its
            /// flag are set independently.
            /// </summary>
            EditorSDK.Data.BoolVar IsControlValueValid { get; }

            EditorSDK.Data.StringVar Comment { get; }
        }

        /// <summary>
        /// Values run from 0 to 4, with Green at 2 and the yellow and red entries paired below and
        /// above it. A comparison such as value &lt; Green therefore tells the lower side from the
        /// upper side.
        /// </summary>
        public enum MassInfoEnum
        {
            LowerRed,
            LowerYellow,
            Green,
            UpperYellow,
            UpperRed
        }

        /// <summary>
        /// Implicit values 0 to 4 follow the order listed, so inserting an entry in the middle
        /// renumbers every entry after it.
        /// </summary>
        public enum MeasurementTypeEnum
        {
            CICommandoTT1,
            CICommandoTT1TillTT0,
            ShoulderAtCPOSStartAndSetNN,
            ShoulderAtCPOSStart,
            ForthcomingFault
        }

        /// <summary>
        /// None is 0, so an unset field of this type reads as None.
        /// </summary>
        public enum MotionModeEnum
        {
            None,
            Homing,
            Identifying,
            Positioning,
            MovingManual,
            DemoSequence,
            MovementTest,
            Jogging,
            ForceManual,
            IODirect
        }

        public enum NewDataTypeEnum
        {
            NewView,
            ActiveView
        }

        public enum OldDataTypeEnum
        {
            Replace,
            Overlay
        }

        /// <summary>
        /// ForcePosition is another name for NewForcePosition (value 3). Enum.ToString on 3 may
        /// return either name, and a switch cannot list both names as separate cases.
        /// </summary>
        public enum PrimaryActualValueEnum
        {
            Position,
            Force,
            OldForcePosition,
            NewForcePosition,
            // Names other files use for these entries.
            ForcePosition = NewForcePosition
        }

        public enum PrimaryNominalValueForceEnum
        {
            Force,
            TwoForcePosition
        }

        public enum PrimaryNominalValuePositionEnum
        {
            Position,
            TwoForcePosition
        }

        public enum QualityClassEnum
        {
            ExactStop,
            FastStop
        }

        public enum ReferenceEnum
        {
            Absolute,
            Relative
        }

        public enum ReplacementTableStatusTypeEnum
        {
            Invalid,
            Valid
        }

        /// <summary>
        /// Values are 0, 1, 2, 5 and 10, because VeryFine and Fine get 1 and 2 implicitly after
        /// InvalidEnumEntry. A cast from 3 or 4 gives a value with no name, and Enum.IsDefined
        /// returns false for it.
        /// </summary>
        public enum SampleResolutionEnum
        {
            InvalidEnumEntry,
            VeryFine,
            Fine,
            Medium = 5,
            Crude = 10
        }

        public enum SecondaryActualValueEnum
        {
            OperatingMode,
            FaultNumber,
            FaultWarning
        }

        public enum SecondaryNominalValueForceEnum
        {
            ForceRamp,
            WorkpieceMass
        }

        public enum SecondaryNominalValuePositionEnum
        {
            Velocity,
            WorkpieceMass
        }

        /// <summary>
        /// Each Entry value equals the number in its name, though some are written in hex: 0x4e2 is
        /// 1250, 0x7d0 is 2000 and 0xe1 is 225. Custom is 0x270f, which is 9999. Members are not
        /// declared in numeric order, and Enum.GetValues returns them sorted by value.
        /// </summary>
        public enum SensorLengthFixedEnum
        {
            InvalidEnumEntry = 0,
            Entry1000 = 1000,
            Entry100 = 100,
            Entry1250 = 0x4e2,
            Entry1500 = 0x5dc,
            Entry1750 = 0x6d6,
            Entry150 = 150,
            Entry2000 = 0x7d0,
            Entry225 = 0xe1,
            Entry300 = 0x12c,
            Entry360 = 360,
            Entry450 = 450,
            Entry500 = 500,
            Entry600 = 600,
            Entry750 = 750,
            Custom = 0x270f,
            /// <summary>
            /// StrokeCustom and each Stroke name below take the value of the member they are set
            /// to, so parsing "Stroke300" or "Entry300" gives the same value, 300.
            /// </summary>
            StrokeCustom = Custom,
            // Names other files use for these entries.
            Stroke100 = Entry100,
            Stroke150 = Entry150,
            Stroke225 = Entry225,
            Stroke300 = Entry300,
            Stroke360 = Entry360,
            Stroke450 = Entry450,
            Stroke500 = Entry500,
            Stroke600 = Entry600,
            Stroke750 = Entry750,
            Stroke1000 = Entry1000,
            Stroke1250 = Entry1250,
            Stroke1500 = Entry1500,
            Stroke1750 = Entry1750,
            Stroke2000 = Entry2000
        }

        /// <summary>
        /// NotConfigured through Encoder take 0 to 4 implicitly, and NotProductive stands apart at
        /// 255, so 5 to 254 have no name.
        /// </summary>
        public enum SensorTypeEnum
        {
            NotConfigured,
            DigitalSensorDGCI,
            DigitalSensorExternal,
            Potentiometer,
            Encoder,
            // Entries the code names; their numbers are chosen because no file names them, apart from the known ones.
            NotProductive = 255
        }

        public enum StatusHaltEnum
        {
            NotSupported,
            Allowed
        }

        /// <summary>
        /// No is 0, so an unset field reads as No. The other values are explicit and leave gaps (1
        /// and 6 to 10 are unused), and a cast from an unnamed number such as 7 is not rejected.
        /// </summary>
        public enum StepConditionEnum
        {
            No,
            Position = 2,
            Force = 3,
            Stop = 4,
            Time = 5,
            Stroke = 11,
            MC = 12,
            StrokeAfterForce = 13,
            PositionAtForce = 14
        }

        public enum SystemOfMeasurementAccelerationEnum
        {
            MeterPerSecondSquaredWith3DecimalPlaces,
            FeetPerSecondSquaredWith2DecimalPlaces,
            DegreePerSecondSquaredWith0DecimalPlaces
        }

        /// <summary>
        /// Each value is the negated number of decimal places, so three places is -3 and zero
        /// places is 0. The default value of the type is therefore Entry0DecimalPlaces.
        /// </summary>
        public enum SystemOfMeasurementDecimalPlacesEnum
        {
            Entry0DecimalPlaces = 0,
            Entry1DecimalPlaces = -1,
            Entry2DecimalPlaces = -2,
            Entry3DecimalPlaces = -3,
            // Names other files use for these entries.
            DecimalPlaces0 = Entry0DecimalPlaces,
            DecimalPlaces1 = Entry1DecimalPlaces,
            DecimalPlaces2 = Entry2DecimalPlaces,
            DecimalPlaces3 = Entry3DecimalPlaces
        }

        /// <summary>
        /// The named units run from 0 to 3 in order, and Illegal is -1, outside that run, so a
        /// range check of 0 to 3 excludes it.
        /// </summary>
        public enum SystemOfMeasurementForceEnum
        {
            NewtonWith0DecimalPlaces,
            PoundForceWith0DecimalPlaces,
            NewtonmeterWith0DecimalPlaces,
            PoundForceFootWith0DecimalPlaces,
            // Entries the code names; their numbers are chosen because no file names them, apart from the known ones.
            Illegal = -1
        }

        public enum SystemOfMeasurementForceRampEnum
        {
            NewtonPerSecondWith0DecimalPlaces,
            PoundForcePerSecondWith0DecimalPlaces,
            NewtonmeterPerSecondWith0DecimalPlaces,
            PoundForceFootPerSecondWith0DecimalPlaces
        }

        public enum SystemOfMeasurementLengthEnum
        {
            MillimeterWith2DecimalPlaces,
            DegreeWith1DecimalPlaces
        }

        public enum SystemOfMeasurementMassEnum
        {
            KilogramWith1DecimalPlaces,
            PoundWith0DecimalPlaces,
            KilogramCentimeterSquaredWith0DecimalPlaces,
            PoundInchSquaredWith1DecimalPlaces
        }

        /// <summary>
        /// The three valid entries are 0 to 2, and Illegal is -1. These numbers differ from
        /// SystemOfMeasurementUnitPositionEnum: InchWith3DecimalPlaces is 1, while Inch there is
        /// 11, so a cast between the two enums does not map a unit to the same unit.
        /// </summary>
        public enum SystemOfMeasurementPositionEnum
        {
            MillimeterWith2DecimalPlaces,
            InchWith3DecimalPlaces,
            DegreeWith1DecimalPlaces,
            // Entries the code names; their numbers are chosen because no file names them, apart from the known ones.
            Illegal = -1
        }

        public enum SystemOfMeasurementPressureEnum
        {
            BarWith1DecimalPlaces,
            PoundPerInchSquaredWith0DecimalPlaces
        }

        /// <summary>
        /// Each unit enum starts with InvalidEnumEntry at 0, so an unset field reads as invalid.
        /// Each quantity also gets its own band of numbers, here 60 to 66 (0x3d is 61, 0x41 is 65,
        /// 0x42 is 66), so values of different quantities never coincide.
        /// </summary>
        public enum SystemOfMeasurementUnitAccelerationEnum
        {
            InvalidEnumEntry,
            MeterPerSecondSquared = 60,
            FeetPerSecondSquared = 0x3d,
            DegreePerSecondSquared = 0x41,
            Entry1000DegreePerSecondSquared = 0x42
        }

        /// <summary>
        /// Force units sit between 20 and 26: 0x15 is 21, 0x16 is 22, 0x19 is 25 and 0x1a is 26.
        /// </summary>
        public enum SystemOfMeasurementUnitForceEnum
        {
            InvalidEnumEntry,
            Newton = 20,
            Kilonewton = 0x15,
            PoundForce = 0x16,
            Newtonmeter = 0x19,
            PoundForceFoot = 0x1a
        }

        /// <summary>
        /// Force-ramp units use 70, 71, 73, 75 and 76 (0x47, 0x49, 0x4b, 0x4c); 72 and 74 have no
        /// name.
        /// </summary>
        public enum SystemOfMeasurementUnitForceRampEnum
        {
            InvalidEnumEntry,
            NewtonPerSecond = 70,
            KilonewtonPerSecond = 0x47,
            PoundForcePerSecond = 0x49,
            NewtonmeterPerSecond = 0x4b,
            PoundForceFootPerSecond = 0x4c
        }

        /// <summary>
        /// Millimeter (10) and Degree (15) match the same names in
        /// SystemOfMeasurementUnitPositionEnum, so a cast between the length and position unit
        /// enums keeps those two units. Inch (11) exists only for position.
        /// </summary>
        public enum SystemOfMeasurementUnitLengthEnum
        {
            InvalidEnumEntry,
            Millimeter = 10,
            Degree = 15
        }

        /// <summary>
        /// Mass units take 40 and 41, then 45 to 47 (0x2d to 0x2f), leaving 42 to 44 unnamed.
        /// </summary>
        public enum SystemOfMeasurementUnitMassEnum
        {
            InvalidEnumEntry,
            Kilogram = 40,
            Pound = 0x29,
            KilogramCentimeterSquared = 0x2d,
            Entry10ToThePowerOfMinus2PoundForceFootSquared = 0x2e,
            PoundInchSquared = 0x2f,
            // Names other files use for these entries.
            _10_To_The_Power_Of_Minus2_PoundForceFootSquared = Entry10ToThePowerOfMinus2PoundForceFootSquared
        }

        public enum SystemOfMeasurementUnitPositionEnum
        {
            InvalidEnumEntry,
            Millimeter = 10,
            Inch = 11,
            Degree = 15
        }

        /// <summary>
        /// Pressure units fill 30 to 33 without gaps: 0x1f is 31, 0x20 is 32 and 0x21 is 33.
        /// </summary>
        public enum SystemOfMeasurementUnitPressureEnum
        {
            InvalidEnumEntry,
            Bar = 30,
            Millibar = 0x1f,
            Pascal = 0x20,
            PoundPerInchSquared = 0x21
        }

        public enum SystemOfMeasurementUnitTimeEnum
        {
            InvalidEnumEntry,
            Millisecond = 80,
            Second = 0x51
        }

        /// <summary>
        /// Velocity units use 50, 51 (0x33), 55 (0x37) and 56 (0x38).
        /// </summary>
        public enum SystemOfMeasurementUnitVelocityEnum
        {
            InvalidEnumEntry,
            MeterPerSecond = 50,
            FeetPerSecond = 0x33,
            DegreePerSecond = 0x37,
            Entry1000DegreePerSecond = 0x38
        }

        public enum SystemOfMeasurementVelocityEnum
        {
            MeterPerSecondWith3DecimalPlaces,
            FeetPerSecondWith2DecimalPlaces,
            DegreePerSecondWith0DecimalPlaces
        }

        /// <summary>
        /// Unkown is 0 and therefore the default, and Unknown shares that value. kUSSystemOfUnits
        /// shares the value of Imperial, which is 2.
        /// </summary>
        public enum SystemOfUnitsEnum
        {
            Unkown,
            Metric,
            Imperial,
            // Names other files use for these entries.
            Unknown = Unkown,
            kUSSystemOfUnits = Imperial
        }

        /// <summary>
        /// Unkown is 0, and the four table entries follow as 1 to 4 in the order listed.
        /// </summary>
        public enum SystemOfUnitsTableEnum
        {
            Unkown,
            LinearMetric,
            LinearImperial,
            RotationMetric,
            RotationImperial,
            // Names other files use for these entries.
            Unknown = Unkown
        }

        /// <summary>
        /// ReferencePosition, NegativeLimit and PositiveLimit share the values 1 to 3 with the
        /// zero-point and software-limit names, so a switch may use only one name from each pair.
        /// </summary>
        public enum TeachModeEnum
        {
            None,
            ProjectZeroPoint,
            SoftwareLimitNegative,
            SoftwareLimitPositive,
            PositionTable,
            // Names other files use for these entries.
            ReferencePosition = ProjectZeroPoint,
            NegativeLimit = SoftwareLimitNegative,
            PositiveLimit = SoftwareLimitPositive
        }

        public enum TraceAutostartEnum
        {
            NoAutostart,
            AutostartAtTurnOn
        }

        /// <summary>
        /// Values are distinct powers of two, so they combine with bitwise OR; for example,
        /// DirectMode | Commissioning is 6. No member is defined for 0, so an empty combination
        /// prints as "0" through ToString.
        /// </summary>
        [Flags]
        public enum TraceOperationModesEnum
        {
            SetSelection = 1,
            DirectMode = 2,
            Commissioning = 4,
            Parameterchannel = 8
        }

        /// <summary>
        /// WaitingForStart through MeasurementFinished are 0 to 5, and WaitingForConfiguration
        /// jumps to 9. Idle is a second name for 0.
        /// </summary>
        public enum TraceStatusTypeEnum
        {
            WaitingForStart,
            WaitingForStop,
            WaitForStartCondition,
            WaitForEndCondition,
            Time2Active,
            MeasurementFinished,
            WaitingForConfiguration = 9,
            // Names other files use for these entries.
            Idle = WaitingForStart
        }

        public enum TraceUploadTypeEnum
        {
            Manual,
            Automatic
        }

        public enum TraceVariableTypeEnum
        {
            /// <summary>
            /// Implicit values run from 0 for sint16 to 5 for float32.
            /// </summary>
            sint16,
            uint16,
            sint32,
            uint32,
            muint32,
            float32
        }

        /// <summary>
        /// NotConfigured through VPWPSP38 run from 0 to 5, so kCurrentSourceSymmetrical at 6 is the
        /// next number after them. NotProductive is 255, the same value as the entry of that name
        /// in SensorTypeEnum.
        /// </summary>
        public enum ValveTypeEnum
        {
            NotConfigured,
            VPWPSPM5,
            VPWPSP18LF,
            VPWPSP18HF,
            VPWPSP14,
            VPWPSP38,
            // Entries the code names; their numbers are chosen because no file names them, apart from the known ones.
            kCurrentSourceSymmetrical = 6,
            NotProductive = 255
        }
    }
}
