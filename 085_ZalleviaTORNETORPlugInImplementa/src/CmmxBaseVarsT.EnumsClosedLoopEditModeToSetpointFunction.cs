/*
 * Declares, inside the partial CMMXBaseVarsT, the enums that name drive setting codes and the
 * read-only interfaces through which groups of typed variables (BoolVar, IntVar, LongVar,
 * DoubleVar, StringVar and wrapper types) are reached. The interfaces nest into a tree: ICmmxT
 * leads through Axis to ITypeDriveUnitT, which leads on to device, controller, motor, homing,
 * limits and plug-in groups, and several of those lead to further nested groups. Every interface
 * here also declares a GetVar that returns its matching concrete class. Several enums carry alias
 * members that reuse an existing value, so other naming schemes compile against the same numbers.
 * Nothing here holds state or needs calls in a set order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    #region CMMXBaseVarsT
    public partial class CMMXBaseVarsT : Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT, ICMMXBaseVarsT
    {
        /// <summary>
        /// Members take implicit values 0 to 7 in declaration order, so inserting or reordering a
        /// member shifts every later value and changes what a stored integer means. The first four
        /// names and values match ClosedLoopSettingsConditionEnum, but from 4 on they part: casting
        /// ManuallyValues (4) to the other enum gives DefaultValuesManuallyChanged, and
        /// UnsupportedValues is 6 here but 7 there. Converting between the two by name keeps the
        /// meaning wherever the names match.
        /// </summary>
        public enum ClosedLoopEditModeEnum
        {
            DefaultValues,
            CalculatedValues,
            OnlineOptimizedValues,
            UploadedValues,
            ManuallyValues,
            SyncValues,
            UnsupportedValues,
            InvalidValues,
        }

        /// <summary>
        /// The named members take implicit values 0 to 10. Each "ManuallyChanged" member is its own
        /// value rather than a flag added to its base state. The alias at the end reuses 7 and adds
        /// no new number, so ToString or Enum.GetName on 7 may return either name; compare by
        /// value, not by string.
        /// </summary>
        public enum ClosedLoopSettingsConditionEnum
        {
            DefaultValues,
            CalculatedValues,
            OnlineOptimizedValues,
            UploadedValues,
            DefaultValuesManuallyChanged,
            CalculatedValuesManuallyChanged,
            UploadedValuesManuallyChanged,
            UnsupportedValues,
            UnsupportedValuesManuallyChanged,
            OnlineOptimizedValuesManuallyChanged,
            InvalidValues,
            // The CMMS-ST plug-in (194) names the unsupported values so.
            ClosedLoopUnsupported = UnsupportedValues,
        }

        /// <summary>
        /// None is 0, so a newly created or zeroed field of this type reads as no request.
        /// </summary>
        public enum CommandControlRequestEnum
        {
            None,
            Upload,
            Download,
            Store,
        }

        /// <summary>
        /// There are only three distinct values; the six extra names are aliases of Entry24 and
        /// Entry48. A switch therefore can't have case labels for both Entry24 and V24, because C#
        /// rejects duplicate case constants. InvalidEnumEntry is 0 and so is the default.
        /// </summary>
        public enum ConfigurationLoadVoltageEnum
        {
            InvalidEnumEntry = 0,
            /// <summary>
            /// The values are not small indices, so casting a list position such as 1 gives an
            /// unnamed value, not Entry24.
            /// </summary>
            Entry24 = 1572864,
            Entry48 = 3145728,
            // The CMMS-ST plug-in (194) names the voltages so.
            CVL_24 = Entry24,
            CVL_48 = Entry48,
            V24 = Entry24,
            V48 = Entry48,
            VarLoadVoltage24 = Entry24,
            VarLoadVoltage48 = Entry48,
        }

        /// <summary>
        /// Invalid (0) is the default and is distinct from Empty. The values are not contiguous, so
        /// a raw value not listed here, such as 600, still casts without error to an unnamed value
        /// that Enum.IsDefined reports as false. Enum.GetValues lists a value once for each of its
        /// names, so 65535 and 512 each appear twice in it.
        /// </summary>
        public enum ConfigurationOptionSlotEnum
        {
            Invalid = 0,
            Empty = 65535,
            Profibus = 512,
            DeviceNet = 560,
            // The CMMS-ST plug-in (194) names the empty slot and Profibus so, and adds two modules (their values are chosen
            // because no file names them).
            None = Empty,
            PROFIBUS = Profibus,
            EthernetCAN = 528,
            EtherCAT = 544,
            // The I/O extension card's value is chosen here: no file names it.
            IOExtension = 576,
        }

        /// <summary>
        /// Open is 0 and so is the default. NC and NO are aliases, so a value of 4 is Closed and NC
        /// at once.
        /// </summary>
        public enum ConfigurationSwitchTypeEnum
        {
            Open = 0,
            Closed = 4,
            // The CMMS-ST plug-in (194) names them normally closed / normally open.
            NC = Closed,
            NO = Open,
        }

        /// <summary>
        /// The values run 0 to 2, and the alias points at 0, which is also the default.
        /// </summary>
        public enum ControllerTypeEnum
        {
            sSt = 0,
            sAs = 1,
            dAs = 2,
            // The CMMS-ST plug-in (194) names its controller type so.
            CMMS_ST = sSt,
        }

        /// <summary>
        /// The values 2, 3 and 8 have no name. EndOfProgram is 0, so a default-initialized command
        /// reads as the end of the program.
        /// </summary>
        public enum CourseProgramCommandEnum
        {
            EndOfProgram = 0,
            MotionComplete = 1,
            Halt = 4,
            Time = 5,
            RisingNextImmediate = 6,
            FallingNextImmediate = 7,
            RisingNext = 9,
            FallingNext = 10,
        }

        /// <summary>
        /// Each name is one above its value: Entry1 is 0 and Entry2 is 1, so (int)value + 1 gives
        /// the number in the name.
        /// </summary>
        public enum CourseProgramNextEnum
        {
            Entry1 = 0,
            Entry2 = 1,
        }

        /// <summary>
        /// The values run 0 to 31 without gaps, and FMStart is the only alias (28). A new function
        /// needs a code above 31, or it will collide with an existing one.
        /// </summary>
        public enum DigitalInputFunctionEnum
        {
            Deactivated = 0,
            RecordSelection0 = 1,
            RecordSelection1 = 2,
            RecordSelection2 = 3,
            RecordSelection3 = 4,
            RecordSelection4 = 5,
            RecordSelection5 = 6,
            EnablePower = 7,
            EnableControl = 8,
            LimitSwitch0 = 9,
            LimitSwitch1 = 10,
            Stop = 11,
            ModeSelect0 = 12,
            ModeSelect1 = 13,
            StartCourseProgram = 14,
            Teach = 15,
            StartPositioning = 16,
            JogPositive = 17,
            JogNegative = 18,
            Next1 = 19,
            Next2 = 20,
            ActivateSync = 21,
            StartSync = 22,
            AnalogInput = 23,
            AnalogInputGround = 24,
            HaltCourseProgram = 25,
            CLK24 = 26,
            DIR24 = 27,
            FlyingMeasure = 28,
            // The functions the digital interface page (DigitalPanel) assigns. FMStart is the flying measure input; the
            // others take the next free codes, chosen because no file names them.
            FMStart = FlyingMeasure,
            ReferenceSwitch = 29,
            LimitSwitchMin = 30,
            JogToPosition = 31,
        }

        /// <summary>
        /// On (12) is written last, but it sits between PositioningStarted (11) and
        /// TargetVelocityReached (13) by value, and Enum.GetValues returns members sorted by value.
        /// The value 8 has no name. The numbers match DigitalOutFunctionSyncEnum except at 15,
        /// where this enum has TargetPositionReached.
        /// </summary>
        public enum DigitalOutFunctionEnum
        {
            Off = 0,
            OutputStageActive = 1,
            I2TServomotor = 2,
            Warning = 3,
            FollowingError = 4,
            RemainingDistanceMessage = 5,
            TargetReached = 6,
            HomingModeComplete = 7,
            DeclaredSpeedAchieved = 9,
            Error = 10,
            PositioningStarted = 11,
            TargetVelocityReached = 13,
            ZeroVelocityReached = 14,
            TargetPositionReached = 15,
            EnableGranted = 16,
            SecureHalteActive = 17,
            AcknowledgeTeach = 50,
            AcknowledgeStart = 51,
            On = 12,
        }

        /// <summary>
        /// The values match DigitalOutFunctionEnum except that 15 is PositionSynchron here. A cast
        /// between the two enums therefore maps TargetPositionReached to PositionSynchron and keeps
        /// every other name.
        /// </summary>
        public enum DigitalOutFunctionSyncEnum
        {
            Off = 0,
            OutputStageActive = 1,
            I2TServomotor = 2,
            Warning = 3,
            FollowingError = 4,
            RemainingDistanceMessage = 5,
            TargetReached = 6,
            HomingModeComplete = 7,
            DeclaredSpeedAchieved = 9,
            Error = 10,
            PositioningStarted = 11,
            On = 12,
            TargetVelocityReached = 13,
            ZeroVelocityReached = 14,
            PositionSynchron = 15,
            EnableGranted = 16,
            SecureHalteActive = 17,
            AcknowledgeTeach = 50,
            AcknowledgeStart = 51,
        }

        /// <summary>
        /// The values 4 and 5 have no name. IO (0) is the default.
        /// </summary>
        public enum EnableLogicEnum
        {
            IO = 0,
            Serial = 1,
            CanOpen = 2,
            Profibus = 3,
            DeviceNet = 6,
        }

        /// <summary>
        /// Only 0 and 64 are named; any other value cast to this type has no name.
        /// </summary>
        public enum EncoderSyncVariantsEnum
        {
            EncoderEmulation = 0,
            Synchronization = 64,
        }

        /// <summary>
        /// The values run 0 to 3, so the default is StopImmediate. ITypeErrorMessageconfigurationT
        /// holds both a current Reaction and a Default of the wrapper type, next to separate
        /// WarningAllowed and IgnoreAllowed flags.
        /// </summary>
        public enum ErrorMessageReactionEnum
        {
            StopImmediate = 0,
            StopControlled = 1,
            ShowWarning = 2,
            Ignore = 3,
        }

        /// <summary>
        /// The exponent in each name equals the value minus 7: Negative3 is 4, and 4 - 7 = -3;
        /// Entry6 is 13, and 13 - 7 = 6. A zeroed field therefore reads as Negative7, not Entry0.
        /// </summary>
        public enum FactorGroupExponentEnum
        {
            Negative7 = 0,
            Negative6 = 1,
            Negative5 = 2,
            Negative4 = 3,
            Negative3 = 4,
            Negative2 = 5,
            Negative1 = 6,
            Entry0 = 7,
            Entry1 = 8,
            Entry2 = 9,
            Entry3 = 10,
            Entry4 = 11,
            Entry5 = 12,
            Entry6 = 13,
        }

        /// <summary>
        /// InvalidEnumEntry (0) is the default. The values 5 to 14 have no name.
        /// </summary>
        public enum FactorGroupUnitEnum
        {
            InvalidEnumEntry = 0,
            Mm = 1,
            Inch = 2,
            Revolution = 3,
            Degree = 4,
            Custom = 15,
        }

        /// <summary>
        /// Falling (0) is the default, and the value 1 has no name.
        /// </summary>
        public enum FlyingMeasureEdgeEnum
        {
            Falling = 0,
            Rising = 2,
        }

        /// <summary>
        /// Its properties are get-only, so a caller holding this interface can read each variable
        /// object but can't replace it. Axis is the entry into the per-axis drive unit tree.
        /// </summary>
        public interface ICmmxT
        {
            ITypeDecimalDefinitionListT Decimals { get; }
            CmmxT.IPluginConfigurationT PluginConfiguration { get; }
            CmmxT.IConfigurationT Configuration { get; }

            ITypeDriveUnitT Axis { get; }

            StringVar TraceDataPath { get; }

            StringVar TracePersistencePath { get; }

            CmmxT GetVar();
        }

        /// <summary>
        /// The members of one position table row: the positioning mode, target, and selected
        /// profile, plus three course program fields (the command, a position and the next-step
        /// choice) that describe the step as part of a course program.
        /// </summary>
        public interface IPositionListItemT
        {
            TypePositioningModeT Mode { get; }

            TypePositionTablePositionT Position { get; }

            TypeSelectedProfileT Profile { get; }

            TypeCourseProgramCommandT CourseProgramCommand { get; }

            IntVar CourseProgramPosition { get; }

            TypeCourseProgramNextT CourseProgramNext { get; }

            StringVar Comment { get; }

            BoolVar DisplayEnable { get; }

            PositionListItemT GetVar();
        }

        /// <summary>
        /// Velocity, Acceleration, Deceleration and Jerk each have a matching Default* BoolVar
        /// beside them. Deceleration reuses the acceleration type, while the two timing fields and
        /// FinalVelocity have types of their own.
        /// </summary>
        public interface IProfileListItemT
        {
            TypeVelocityT Velocity { get; }

            BoolVar DefaultVelocity { get; }

            TypeAccelerationT Acceleration { get; }

            BoolVar DefaultAcceleration { get; }

            TypeAccelerationT Deceleration { get; }

            BoolVar DefaultDeceleration { get; }

            ITypeJerkT Jerk { get; }

            BoolVar DefaultJerk { get; }

            TypeCourseProgramTimeT CourseProgramTime { get; }

            TypeStartDelayT StartDelay { get; }

            TypeStartDuringPositioningT StartDuringPositioning { get; }

            TypeEndVelocityT FinalVelocity { get; }

            StringVar Comment { get; }

            ProfileListItemT GetVar();
        }

        /// <summary>
        /// Runtime values kept apart from the per-axis tree. The three ForceTorque strings are
        /// separate members, each stored and read on its own.
        /// </summary>
        public interface IRuntimeT
        {
            UIntVar ErrorPrio1 { get; }

            UIntVar Bitfield1 { get; }

            IntVar OnlineAxisIndex { get; }

            RuntimeT.IDeviceT Device { get; }

            RuntimeT.IPluginT Plugin { get; }

            StringVar ForceTorque { get; }

            StringVar ForceTorqueLowerCase { get; }

            StringVar ForceTorquePlural { get; }

            RuntimeT.IPrintT Print { get; }

            RuntimeT GetVar();
        }

        /// <summary>
        /// Shaped like ITypeTriggerThresholdT, with one raw DeviceValue shown as velocity,
        /// position, current, voltage and degree. The two differ in the width of DeviceValue
        /// (LongVar here, IntVar there) and in the degree type.
        /// </summary>
        public interface ITypeAnalogOutputScalingT
        {
            LongVar DeviceValue { get; }

            TypeVelocityBaseT Velocity { get; }

            TypePositionBaseT Position { get; }

            TypeCurrentUnlimitedT Current { get; }

            TypeVoltageT Voltage { get; }

            TypeDegreeBaseT Degree { get; }

            TypeAnalogOutputScalingT GetVar();
        }

        public interface ITypeApplicationDataOperationModeDataT
        {
            BoolVar Used { get; }

            BoolVar Enabled { get; }

            TypeApplicationDataOperationModeDataT GetVar();
        }

        public interface ITypeApplicationDataT
        {
            TypeApplicationDataT.IOperationT Operation { get; }

            TypeApplicationDataT.IEnvironmentT Environment { get; }

            TypeApplicationDataT.IMessagesT Messages { get; }

            TypeApplicationDataT GetVar();
        }

        public interface ITypeConfigurationT
        {
            BoolVar Exists { get; }

            BoolVar AskUser { get; }

            BoolVar FirstWorkflow { get; }

            BoolVar DeviceNameValid { get; }

            TypeConfigurationT.IMotorT Motor { get; }

            TypeConfigurationT.IAxisT Axis { get; }

            TypeConfigurationT.IMountingKitT MountingKit { get; }

            TypeConfigurationT.IMountingKitConnectionShaftT MountingKitConnectionShaft { get; }

            TypeConfigurationT GetVar();
        }

        public interface ITypeControllerT
        {
            TypeControllerT.IInterfaceT Interface { get; }

            TypeControllerT.IDirectModeT DirectMode { get; }

            TypeControllerT.IJogModeT JogMode { get; }

            TypeControllerT.IPositionTableT PositionTable { get; }

            TypeControllerT.IClosedLoopSettingsT ClosedLoopSettings { get; }

            TypeControllerT.IMessagesT Messages { get; }

            TypeControllerT.ITraceConfigurationT TraceConfiguration { get; }

            TypeControllerT GetVar();
        }

        public interface ITypeDecimalDefinitionItemT
        {
            ITypeDigitT Position { get; }

            ITypeDigitT Velocity { get; }

            ITypeDigitT Acceleration { get; }

            TypeDecimalDefinitionItemT GetVar();
        }

        public interface ITypeDecimalDefinitionListT
        {
            TypeDecimalDefinitionListT.IDefinitionT Definition { get; }

            TypeDecimalDefinitionListT GetVar();
        }

        /// <summary>
        /// Most measured values come in pairs: the value and a *Visible BoolVar. A new actual value
        /// usually needs both members added together. The long configuration words and the nested
        /// groups have no such flag.
        /// </summary>
        public interface ITypeDeviceT
        {
            BoolVar Initialized { get; }

            IntVar PositionIndex { get; }

            BoolVar PositionIndexVisible { get; }

            TypeCurrentUnlimitedT ActualMotorCurrent { get; }

            BoolVar ActualMotorCurrentVisible { get; }

            TypeTemperatureT ActualTemperature { get; }

            BoolVar ActualTemperatureVisible { get; }

            TypePositionBaseT ActualMeasuredPosition { get; }

            BoolVar ActualMeasuredPositionVisible { get; }

            TypePositionBaseT TargetPosition { get; }

            BoolVar TargetPositionVisible { get; }

            TypePositionBaseT ActualPosition { get; }

            BoolVar ActualPositionVisible { get; }

            TypeVelocityBaseT ActualVelocity { get; }

            BoolVar ActualVelocityVisible { get; }

            TypeVoltageT ActualBusVoltage { get; }

            BoolVar ActualBusVoltageVisible { get; }

            TypeI2tBaseT ActualI2tPowerStage { get; }

            BoolVar ActualI2tPowerStageVisible { get; }

            TypeI2tBaseT ActualI2tMotor { get; }

            BoolVar ActualI2tMotorVisible { get; }

            ITypeManualPositioningT ManualPositioning { get; }

            TypeDeviceT.IOptimizeT Optimize { get; }

            TypeDeviceT.IFactorGroupCanT FactorGroupCan { get; }

            TypeDeviceT.IMotorAndAxisConfigurationT MotorAndAxisConfiguration { get; }

            LongVar ControllerConfiguration { get; }

            LongVar CanBusConfiguration { get; }

            LongVar CalibrationStatusCode { get; }

            IntVar TraceStatus { get; }

            TypeDeviceT.IStateT State { get; }

            TypeDeviceT.IEA88OptionCardT EA88OptionCard { get; }

            TypeDeviceT GetVar();
        }

        /// <summary>
        /// Places, Min and Max are each an IntVar. ITypeDecimalDefinitionItemT uses one such set
        /// for position, velocity and acceleration.
        /// </summary>
        public interface ITypeDigitT
        {
            IntVar Places { get; }

            IntVar Min { get; }

            IntVar Max { get; }

            TypeDigitT GetVar();
        }

        public interface ITypeDigitalOutOptionCardT
        {
            TypeDigitalOutFunctionT Function { get; }

            BoolVar OtherAxis { get; }

            TypeDigitalOutOptionCardT GetVar();
        }

        /// <summary>
        /// The hub of the per-axis tree. Its indexer returns the same interface type, so a drive
        /// unit can be reached both through ICmmxT.Axis and by index.
        /// </summary>
        public interface ITypeDriveUnitT
        {
            TypeDriveUnitT.ISystemOfMeasurementT SystemOfMeasurement { get; }

            ITypeDeviceT Device { get; }

            ITypePluginT Plugin { get; }

            ITypeLimitsT Limits { get; }

            ITypeFactorGroupT FactorGroup { get; }

            ITypeUnitFactorGroupT UnitFactorGroup { get; }

            ITypeConfigurationT Configuration { get; }

            ITypeApplicationDataT ApplicationData { get; }

            ITypeMotorT Motor { get; }

            ITypeLimitSettingsT LimitSettings { get; }

            ITypeHomingT Homing { get; }

            ITypeMeasureT Measure { get; }

            ITypeControllerT Controller { get; }

            TypeDriveUnitT.ITestModeT TestMode { get; }

            Zallevia.TORNETOR.PlugInBase.Drives.DrivesVarsT.ICITerminalUserControlDataT CITerminalData { get; }

            /// <summary>The drive unit of an axis index (the CMMX plug-ins have the one axis).</summary>
            ITypeDriveUnitT this[int axisIndex] { get; }

            TypeDriveUnitT GetVar();
        }

        /// <summary>
        /// It extends only the non-generic IEnumerable, so foreach yields object and each element
        /// needs a cast to ITypeErrorMessageconfigurationT. The typed indexer avoids that cast.
        /// Count is read through the GetCount method, not a property.
        /// </summary>
        public interface ITypeErrorMessageconfigurationListT : IEnumerable
        {
            ITypeErrorMessageconfigurationT this[int index] { get; }

            int GetCount();

            TypeErrorMessageconfigurationListT GetVar();
        }

        public interface ITypeErrorMessageconfigurationT
        {
            IntVar Id { get; }

            IntVar ErrorCode { get; }

            BoolVar MasterOnly { get; }

            IntVar LinkId { get; }

            StringVar Name { get; }

            TypeErrorMessageReactionT Reaction { get; }

            TypeErrorMessageReactionT Default { get; }

            BoolVar WarningAllowed { get; }

            BoolVar IgnoreAllowed { get; }

            TypeErrorMessageconfigurationT GetVar();
        }

        /// <summary>
        /// Same shape as ITypeFactorT: Motor and Shaft as IntVar with Ratio as a StringVar.
        /// ITypeGearT and ITypeFactorGroupGearT hold Ratio as a DoubleVar instead.
        /// </summary>
        public interface ITypeFactorExponentT
        {
            IntVar Motor { get; }

            IntVar Shaft { get; }

            StringVar Ratio { get; }

            TypeFactorExponentT GetVar();
        }

        public interface ITypeFactorGroupCanItemT
        {
            ITypeGearT Gear { get; }

            DoubleVar OldRatio { get; }

            TypeFactorGroupCanItemT GetVar();
        }

        public interface ITypeFactorGroupGearT
        {
            IntVar Motor { get; }

            IntVar Shaft { get; }

            DoubleVar Ratio { get; }

            TypeFactorGroupGearT GetVar();
        }

        public interface ITypeFactorGroupT
        {
            DoubleVar Position { get; }

            DoubleVar Velocity { get; }

            DoubleVar Acceleration { get; }

            DoubleVar TriggerRatio { get; }

            DoubleVar Ratio { get; }

            TypeFactorGroupT GetVar();
        }

        public interface ITypeFactorT
        {
            IntVar Motor { get; }

            IntVar Shaft { get; }

            StringVar Ratio { get; }

            TypeFactorT GetVar();
        }

        public interface ITypeFeedConstantT
        {
            DoubleVar Ratio { get; }

            DoubleVar DisplayRatio { get; }

            TypeFeedConstantT GetVar();
        }

        /// <summary>
        /// Quotient is its own DoubleVar next to Numerator and Denominator rather than a computed
        /// member of this interface.
        /// </summary>
        public interface ITypeFractionT
        {
            LongVar Numerator { get; }

            LongVar Denominator { get; }

            DoubleVar Quotient { get; }

            TypeFractionT GetVar();
        }

        public interface ITypeFrameT
        {
            TypeFrequencyT Frequency { get; }

            TypeRangeT Range { get; }

            TypeFrameT GetVar();
        }

        public interface ITypeGearT
        {
            IntVar Motor { get; }

            IntVar Shaft { get; }

            DoubleVar Ratio { get; }

            TypeGearT GetVar();
        }

        public interface ITypeHomingT
        {
            TypeAxisHomingMethodT Method { get; }

            TypeAxisHomingDestinationT Destination { get; }

            TypeAxisHomingDirectionT Direction { get; }

            TypeHomingT.ISearchT Search { get; }

            TypeHomingT.ICrawlT Crawl { get; }

            TypeHomingT.IRunningT Running { get; }

            TypeTorqueThresholdT TorqueThreshold { get; }

            TypeAxisZeroPointT AxisZeroPoint { get; }

            BoolVar EnableGotoZeroPoint { get; }

            BoolVar EnableAutoHoming { get; }

            TypeHomingT GetVar();
        }

        /// <summary>
        /// Both Percentage and DisplayValue are integers, so any conversion between them rounds to
        /// whole numbers.
        /// </summary>
        public interface ITypeJerkT
        {
            IntVar Percentage { get; }

            IntVar DisplayValue { get; }

            TypeJerkT GetVar();
        }

        public interface ITypeLimitSettingsT
        {
            BoolVar ExpertMode { get; }

            TypeConfigurationSwitchTypeT SwitchType { get; }

            TypeLimitSettingsT.IGeneralLimitationsT GeneralLimitations { get; }

            TypeLimitSettingsT.IStopDecelerationsT StopDecelerations { get; }

            TypeLimitSettingsT GetVar();
        }

        public interface ITypeLimitsT
        {
            TypeLimitsT.IApplicationT Application { get; }

            TypeLimitsT.ITechnicalT Technical { get; }

            TypeLimitsT GetVar();
        }

        public interface ITypeManualDataT
        {
            TypeManualDataPositionT Position { get; }

            TypeManualDataVelocityT Velocity { get; }

            TypeManualDataT GetVar();
        }

        public interface ITypeManualPositioningT
        {
            IntVar Index { get; }

            TypePositionFieldbusT Position { get; }

            TypeVelocityFieldbusT Velocity { get; }

            TypePositioningModeT Mode { get; }

            TypeAccelerationFieldbusT Acceleration { get; }

            TypeAccelerationFieldbusT Deceleration { get; }

            ITypeJerkT Jerk { get; }

            TypeStartDelayT StartDelay { get; }

            TypeManualPositioningT GetVar();
        }

        /// <summary>
        /// Project zero point and both software limits each have a Valid* twin of the same type, so
        /// each setting is held twice.
        /// </summary>
        public interface ITypeMeasureT
        {
            TypePositionUnlimitedT ProjectZeroPoint { get; }

            TypePositionUnlimitedT ValidProjectZeroPoint { get; }

            TypeSoftwareLimitPositiveT SoftwareLimitPositive { get; }

            TypeSoftwareLimitPositiveT ValidSoftwareLimitPositive { get; }

            TypeSoftwareLimitNegativeT SoftwareLimitNegative { get; }

            TypeSoftwareLimitNegativeT ValidSoftwareLimitNegative { get; }

            TypePositionUnlimitedT UsableStroke { get; }

            TypeMeasureT GetVar();
        }

        public interface ITypeMotorT
        {
            BoolVar ExpertMode { get; }

            TypeMotorT.ICurrentT Current { get; }

            TypeMotorT.IFieldReductionT FieldReduction { get; }

            TypeMotorT.IBrakeT Brake { get; }

            TypeMotorT.IDataT Data { get; }

            TypeMotorT.IEncoderT Encoder { get; }

            TypeMotorT.IResonanceFilterT ResonanceFilter { get; }

            TypeMotorT GetVar();
        }

        public interface ITypePluginT
        {
            TypePluginT.IProfileModesT ProfileModes { get; }

            IntVar PositionListIndex { get; }

            IntVar CourseProgramIndex { get; }

            IntVar ProfileListIndex { get; }

            IntVar PositionListNumber { get; }

            BoolVar PositionTableSelected { get; }

            BoolVar DirectPositioningMode { get; }

            ITypeManualDataT ManualData { get; }

            TypePluginT.IPositionDetailsDataT PositionDetailsData { get; }

            TypePluginT.IDefaultsT Defaults { get; }

            TypePluginT GetVar();
        }

        /// <summary>
        /// Like the error message list, it uses the non-generic IEnumerable, so foreach yields
        /// object. Use the indexer for typed IPositionListItemT access and GetCount for the number
        /// of rows.
        /// </summary>
        public interface ITypePositionListT : IEnumerable
        {
            IPositionListItemT this[int index] { get; }

            int GetCount();

            TypePositionListT GetVar();
        }

        public interface ITypePrintT
        {
            StringVar InternalGear { get; }

            StringVar ExternalGear { get; }

            StringVar FactorGroupGear { get; }

            StringVar SynchronisationGear { get; }

            StringVar MountingKit { get; }

            StringVar MountingKitConnectionShaft { get; }

            StringVar ConnectionShaftLength { get; }

            TypePrintT GetVar();
        }

        /// <summary>
        /// It follows the same list pattern: foreach yields object, while the indexer returns
        /// IProfileListItemT.
        /// </summary>
        public interface ITypeProfileListT : IEnumerable
        {
            IProfileListItemT this[int index] { get; }

            int GetCount();

            TypeProfileListT GetVar();
        }

        public interface ITypeTempLimitsT
        {
            TypeTempLimitsT.IApplicationT Application { get; }

            TypeTempLimitsT.ITechnicalT Technical { get; }

            TypeTempLimitsT GetVar();
        }

        public interface ITypeTriggerThresholdT
        {
            IntVar DeviceValue { get; }

            TypeVelocityBaseT Velocity { get; }

            TypePositionBaseT Position { get; }

            TypeCurrentUnlimitedT Current { get; }

            TypeVoltageT Voltage { get; }

            TypeDegreeT Degree { get; }

            TypeTriggerThresholdT GetVar();
        }

        public interface ITypeUnitFactorGroupT
        {
            DoubleVar FeedConstant { get; }

            TypeUnitFactorGroupT GetVar();
        }

        /// <summary>
        /// The values run 0 to 3, so the default is SinglePositionSet.
        /// </summary>
        public enum InterfaceDigitalModeEnum
        {
            SinglePositionSet = 0,
            JoggingTeaching = 1,
            SequencedPositionSets = 2,
            SynchronizationMode = 3,
        }

        /// <summary>
        /// This enum has no [Flags] attribute. AccelerationDeceleration (3) equals Acceleration |
        /// Deceleration, but All is 4 rather than 7. A bit test such as (value &amp; Acceleration)
        /// != 0 is therefore false for All, so these values should be compared for equality.
        /// </summary>
        public enum InterfaceRampConnectionsEnum
        {
            None = 0,
            Acceleration = 1,
            Deceleration = 2,
            AccelerationDeceleration = 3,
            All = 4,
        }

        public enum PhaseSequenceEnum
        {
            Left = 0,
            Right = 1,
        }

        /// <summary>
        /// Absolute (0) is the default. The other values are 64 and 128, not 1 and 2, so casting a
        /// list position gives an unnamed value.
        /// </summary>
        public enum PositioningModeEnum
        {
            Absolute = 0,
            RelativeNominal = 64,
            RelativeActual = 128,
        }

        /// <summary>
        /// Each value equals the digit in its name, covering eight entries from 0 to 7, and Entry0
        /// is the default.
        /// </summary>
        public enum SelectedProfileEnum
        {
            Entry0 = 0,
            Entry1 = 1,
            Entry2 = 2,
            Entry3 = 3,
            Entry4 = 4,
            Entry5 = 5,
            Entry6 = 6,
            Entry7 = 7,
        }

        /// <summary>
        /// The value 2 has no name, and Inactive (0) is the default.
        /// </summary>
        public enum SetpointFunctionEnum
        {
            Inactive = 0,
            AnalogIn = 1,
            Serial = 3,
            CanOpen = 4,
        }
    }
    #endregion // CMMXBaseVarsT
}
