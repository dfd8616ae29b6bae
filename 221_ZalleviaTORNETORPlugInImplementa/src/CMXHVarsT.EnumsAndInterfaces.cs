using System;
using System.Collections.Generic;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    // This is the implementation of the variable container interface.
    // It allows access to parameters and gives the runtime variables of the plug-in at run-time.
    public partial class CMXHVarsT : DrivesVarsT, ICMXHVarsT
    {
        #region Enums

        /// <summary>
        /// Member order fixes the underlying values 0, 1 and 2. Inserting or reordering members
        /// changes what a stored number means.
        /// </summary>
        public enum NetworkIpModeEnum
        {
            DhcpServer,
            DhcpClient,
            ConstantIp
        }

        public enum MotorOperationModesEnum
        {
            Controlled = 0,
            Operated
        }

        public enum LinearMeasurementsEnum
        {
            Metric = 0,
            Inch
        }

        public enum RotativeMeasurementsEnum
        {
            /// <summary>
            /// Value 1 has no member. Revolutions starts at 2 and Degree follows as 3, so 0 is the
            /// only value marked invalid.
            /// </summary>
            InvalidEnumEntry = 0,
            Revolutions = 2,
            Degree
        }

        public enum MotorTypesEnum
        {
            Unkown = 0,
            Stepper,
            Servo
        }

        public enum PointOfOriginEnum
        {
            InvalidEnumEntry = 0,
            LowerLeftCorner1,
            LowerRightCorner2,
            UpperLeftCorner3,
            UpperRightCorner4
        }

        public enum MotorPositionsEnum
        {
            Bottom = 0,
            Top
        };

        /// <summary>
        /// Values are explicit and have gaps (2 and 5 unused). The jogging modes are negative, one
        /// per axis and direction, so they are never confused with the positive standard modes.
        /// </summary>
        public enum ModeOfOperationEnum
        {
            None = 0,
            Position = 1,
            Velocity = 3,
            Torque = 4,
            Homing = 6,
            JoggingPositiveX = -3,
            JoggingNegativeX = -4,
            JoggingPositiveY = -5,
            JoggingNegativeY = -6
        }


        public enum MotionModeEnum
        {
            None = 0,
            Homing,
            Positioning,
            DemoSequence,
            Jogging,
            MovingManual,
        }

        /// <summary>
        /// Record types are 0x10 to 0x12 (16 to 18), with 0 for an inactive record. Anything else
        /// has no named member.
        /// </summary>
        public enum RecordTypesEnum
        {
            Inactive = 0,
            PosAbsolute = 0x10,
            PosRelativeN = 0x11,
            PosRelativeA = 0x12
        }

        /// <summary>
        /// Each option is a single bit (1, 2, 4, 8). A value combining several bits matches no
        /// named member.
        /// </summary>
        public enum MotionEndOptionsEnum
        {
            InvalidEnumEntry = 0,
            NoRamp = 1,
            QSBrakeRamp = 2,
            BrakeRamp = 4,
            PositioningEnd = 8,
        }

        public enum SetSequenceConditionsEnum
        {
            Inactive = 0,
            MCActive = 1,
            PositionComparatorActive = 2,
            VelocityComparatorActive = 3,
            ForceComparatorActive = 4,
            TimeComparatorActive = 5
        }

        public enum RecordStartConditionsEnum
        {
            Ignore = 0,
            Interrupt = 1,
            Delay = 2
        }

        public enum TeachTargetEnum
        {
            InvalidEnumEntry = 0,
            SelectedRecordTarget,
            AxisZeroPoint,
            ProjectZeroPoint,
            SoftwareLimitPositive,
            SoftwareLimitNegative,
            SelectedRecordComparatorPositionMaximum,
            SelectedRecordComparatorPositionMinimum
        }

        /// <summary>
        /// Values are explicit with gaps at 3 and 6, so they cannot be renumbered by position.
        /// </summary>
        public enum RestartParametersEnum
        {
            None = 0,
            ErrorManagement = 1,
            ControlInterface = 2,
            CanOpenBaudrate = 4,
            CanOpenNodeId = 5,
            Profile = 7,
            ModbusPort = 8,
            ModbusTimeout = 9
        }

        public enum VariantBrakeAvailableEnum
        {
            SWithoutBrake = 0,
            BWithBrake
        }

        // details see Software Interface: Trace Service
        public enum TraceDataTypesEnum
        {
            Numeric = 0,
            Digital = 1
        }

        // details see Software Interface: Trace Service
        public enum TraceDigitalDataEnum
        {
            /// <summary>
            /// Digital trace signals put a group in the top byte and an index in the low bits.
            /// Shift binds tighter than OR, so 0x02 &lt;&lt; 24 | 1 is 0x02000001.
            /// </summary>
            Inactive = 0, // 0
            PowerStageActive = 0x02 << 24 | 1,
            /// <summary>
            /// Implicit values follow the previous member: ControllerEnable is 0x02000002 and
            /// GeneralError is 0x02000003. A member inserted above them shifts both.
            /// </summary>
            ControllerEnable,
            GeneralError,
            GeneralWarning = 0x02 << 24 | 7,
            PositionComparatorActive = 0x02 << 24 | 9,
            VelocityComparatorActive = 0x02 << 24 | 11,
            ForceComparatorActive = 0x02 << 24 | 13,
            TimeComparatorActive = 0x02 << 24 | 16,
            MotionComplete = 0x02 << 24 | 10,
            ForceLimitReached = 0x02 << 24 | 20,
            /// <summary>
            /// Implicit values follow ForceLimitReached: StrokeLimitReached is 0x02000015 and
            /// VelocityLimitReached is 0x02000016.
            /// </summary>
            StrokeLimitReached,
            VelocityLimitReached,
            QuickStop = 0x02 << 24 | 5,
            LimitSwitchNegative = 0x03 << 24 | 0,
            /// <summary>
            /// Group 0x03 counts up from 0: LimitSwitchPositive is 0x03000001 and HomingSwitch is
            /// 0x03000002. EncoderIndexPulse jumps to 4.
            /// </summary>
            LimitSwitchPositive,
            HomingSwitch,
            EncoderIndexPulse = 0x03 << 24 | 4
        }

        public enum TraceNumericDataEnum
        {
            Inactive = 0, // 0
            /// <summary>
            /// Each motor 1 and motor 2 pair differs only in the lowest byte (00 and 01), matching
            /// the trailing comments.
            /// </summary>
            PositionActualM1 = 0x01003800, //Position actual, motor 1              
            PositionActualM2 = 0x01003801, //Position actual, motor 2
            PositionSetpointM1 = 0x01003C00, //Position setpoint, motor 1
            PositionSetpointM2 = 0x01003C01, //Position setpoint, motor 2
            FollowingErrorM1 = 0x01006000, //Following error, motor 1
            FollowingErrorM2 = 0x01006001, //Following error, motor 2

            PositionActualX = 0x01012F00, //Position actual, axes system -> x axis
            PositionActualY = 0x01012F01, //Position actual, axes system -> y axis
            PositionSetpointX = 0x01013000, //Position setpoint, axes system -> x axis
            PositionSetpointY = 0x01013001, //Position setpoint, axes system -> y axis
            VelocityActualM1 = 0x01003900, //Velocity actual, motor 1
            VelocityActualM2 = 0x01003901, //Velocity actual, motor 2
            VelocitySetpointM1 = 0x01003D00, //Velocity setpoint, motor 1
            VelocitySetpointM2 = 0x01003D01, //Velocity setpoint, motor 2
            DeviationVelocityM1 = 0x01006100, //Deviation velocity, motor 1
            DeviationVelocityM2 = 0x01006101, //Deviation velocity, motor 2

            VelocitySetpointTrajectoryGeneratorM1 = 0x01016E00, //Velocity setpoint, trajectory generator, motor 1
            VelocitySetpointTrajectoryGeneratorM2 = 0x01016E01, //Velocity setpoint, trajectory generator, motor 2

            AccelerationSetpointM1 = 0x01004800, //Acceleration setpoint, motor 1	
            AccelerationSetpointM2 = 0x01004801, //Acceleration setpoint, motor 2

            MotorCurrentActualM1 = 0x01003A00, //Motor current actual, motor 1
            MotorCurrentActualM2 = 0x01003A01, //Motor current actual, motor 2
            MotorCurrentSetpointM1 = 0x01003E00, //Motor current setpoint, motor 1
            MotorCurrentSetpointM2 = 0x01003E01, //Motor current setpoint, motor 2
            DeviationMotorCurrentM1 = 0x01006200, //Deviation, motor current, motor 1
            DeviationMotorCurrentM2 = 0x01006201, //Deviation, motor current, motor 2

            PowerStageTemperature = 0x01004200, //Power stage temperature	 	

            RecordNumberActual = 0x01008D00, //Actual record number
            RecordNumberSetpoint = 0x01001F00, //Record number setpoint

            ErrorActual = 0x0100BF00, // Error actual

            WarningActual = 0x0100D500, // Warning actual

            I2TLevel = 0x01011F00,

            OperationMode = 0x01007900 // operation mode present at internal drives profile		
        }

        // details see Software Interface: Trace Service
        public enum TraceStatesEnum
        {
            /// <summary>
            /// Active states step by 2 from 0x10 to 0x1E. Error stands apart at 0x7F.
            /// </summary>
            Init = 0,
            Idle = 0x10,
            Start = 0x12,
            Pretrigger = 0x14,
            Running = 0x16,
            WriteData = 0x18,
            Finish = 0x1A,
            GetData = 0x1C,
            ResetMemory = 0x1E,
            Error = 0x7F
        }

        public enum TraceCurveModesEnum
        {
            Overwrite = 0,
            Add
        }

        /// <summary>
        /// Indexing/Declaration of the enum values from the plug-in startup file
        /// </summary>
        public enum TraceTriggerEdgesEnum
        {
            /// <summary>
            /// 0 is reserved as invalid, so the usable edges start at 1.
            /// </summary>
            InvalidEnumEntry = 0,
            Rising,
            Trailing,
            Both
        }

        /// <summary>
        /// Indexing/Declaration of the enum values from the plug-in startup file
        /// </summary>
        public enum TraceTriggerModesEnum
        {
            Normal = 0,
            Single
        }

        /// <summary>
        /// Indexing/Declaration of the enum values from the plug-in startup file
        /// </summary>
        public enum TraceDisplayModeEnum
        {
            /// <summary>
            /// This enum has three modes and the next one has only two. The two share the value 0
            /// for NewPage but are separate types and are not interchangeable.
            /// </summary>
            NewPage = 0,
            SameViewReplace,
            SameViewOverlay
        }

        /// <summary>
        /// Indexing/Declaration of the enum values from the plug-in startup file
        /// </summary>
        public enum TraceDisplayModesEnum
        {
            NewPage = 0,
            CurrentPage
        }
        #endregion

        /// <summary>
        /// Each member returns a typed variable of one motion record. GetVar returns the record
        /// variable as a whole.
        /// </summary>
        public interface IRecordT
        {
            RecordTypesT Type { get; }
            TypePositionXRecordLimitedT TargetX { get; }
            TypePositionYRecordLimitedT TargetY { get; }
            TypeVelocityRecordLimitedT Velocity { get; }
            TypeAccelerationRecordLimitedT Acceleration { get; }
            TypeJerkRecordLimitedT Jerk { get; }
            StringVar Comment { get; }
            BoolVar Visible { get; }
            RecordT GetVar();
        }

        /// <summary>
        /// Items are read by index; GetCount gives the bound.
        /// </summary>
        public interface IRaw16T : System.Collections.IEnumerable
        {
            Raw16T.ItemT this[int index] { get; }
            int GetCount();
            Raw16T GetVar();
        }

        public interface IRaw32T : System.Collections.IEnumerable
        {
            Raw32T.ItemT this[int index] { get; }
            int GetCount();
            Raw32T GetVar();
        }

        public interface IRaw64T : System.Collections.IEnumerable
        {
            Raw64T.ItemT this[int index] { get; }
            int GetCount();
            Raw64T GetVar();
        }

        public interface IGearRatioT
        {
            LongVar Numerator { get; }
            LongVar Denominator { get; }
            GearRatioT GetVar();
        }

        public interface ITraceChannelT
        {
            TraceDataTypesT DataType { get; }
            TraceDigitalDataT DigitalData { get; }
            TraceNumericDataT NumericData { get; }
            TraceChannelT GetVar();
        }
    }
}
