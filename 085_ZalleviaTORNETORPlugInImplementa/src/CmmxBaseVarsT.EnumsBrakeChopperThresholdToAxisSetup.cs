namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    /// <summary>
    /// This is the main variable structure (tree).
    /// All objects in this structure that need to be accessed by the user interface have to be
    /// VariableManager.Variable objects. The structure can be arbitrarily deep.
    /// When defining embedded structures the structure definition should be in a separated class.
    /// </summary>
    public partial class CMMXBaseVarsT : DrivesVarsT, ICMMXBaseVarsT
    {
        #region enum types

        /// <summary>
        /// Enumeration BrakeChopperThreshold ( name, default, literal ).
        /// Different levels of voltage when brake chopper is on.
        /// </summary>
        public enum BrakeChopperThresholdEnum : int
        {
            /// <summary>
            /// Zero is reserved for an unset or unrecognised threshold, so a freshly created value
            /// never matches a real chopper level.
            /// </summary>
            InvalidEnumEntry = 0,
            /// <summary>
            /// The two thresholds are raw device codes, not volts, and must be sent unchanged; they
            /// cannot be ordered or compared as voltages.
            /// </summary>
            Entry30 = 1966196,
            Entry58 = 3801087
        }


        /// <summary>
        /// Enumeration BaudrateDeviceNet ( name, default, literal ).
        /// DeviceNet baudrate in BPS 125K=125000 250K=250000 500K=500000
        /// </summary>
        public enum BaudrateDeviceNetEnum : int
        {
            /// <summary>
            /// DeviceNet rates are stored as indices 0 to 2 rather than bits per second, unlike the
            /// Profibus list, and -1 marks an unknown rate.
            /// </summary>
            Entry500000 = 2,
            Entry250000 = 1,
            Entry125000 = 0,
            Invalid = -1
        }

        /// <summary>
        /// Enumeration BaudrateProfibus ( name, default, literal ).
        /// </summary>
        public enum BaudrateProfibusEnum : int
        {
            /// <summary>
            /// Profibus members hold the rate in bits per second, so a member's value can be shown
            /// or compared directly as a speed.
            /// </summary>
            InvalidEnumEntry = 0,
            Entry12000K = 12000000,
            Entry6000K = 6000000,
            Entry3000K = 3000000,
            Entry1500K = 1500000,
            Entry500000 = 500000,
            Entry187500 = 187500,
            Entry93750 = 93750,
            Entry45450 = 45450,
            Entry19200 = 19200,
            Entry9600 = 9600,
            Invalid = -1
        }

        /// <summary>
        /// Enumeration Baudrate ( name, default, literal ).
        /// </summary>
        public enum BaudrateEnum : int
        {
            /// <summary>
            /// These values are the rate in kilobits per second; for example Entry500000 is 500,
            /// and 500 times 1000 gives 500000 bits per second.
            /// </summary>
            InvalidEnumEntry = 0,
            Entry1000K = 1000,
            Entry800000 = 800,
            Entry500000 = 500,
            Entry250000 = 250,
            Entry125000 = 125,
            Entry100000 = 100,
            Entry50000 = 50,
            Entry20000 = 20,
            Invalid = -1
        }

        /// <summary>
        /// Enumeration AxisHomingMethod ( name, default, literal ).
        /// </summary>
        public enum AxisHomingMethodEnum : int
        {
            /// <summary>
            /// Values are signed method codes. The limit switch and block variants of each pair
            /// differ only in sign, for example 18 and -18, so the sign must be kept when the value
            /// is stored or converted.
            /// </summary>
            InvalidEnumEntry = 0,
            LimitSwitchPositive = 18,
            LimitSwitchNegative = 17,
            BlockPositive = -18,
            BlockNegative = -17,
            /// <summary>
            /// Homing on the actual position has a single code with no direction variant.
            /// </summary>
            ActualPosition = 35,
            LimitSwitchWithZeroPulsePositive = 2,
            LimitSwitchWithZeroPulseNegative = 1,
            BlockWithZeroPulsePositive = -2,
            BlockWithZeroPulseNegative = -1,
            ZeroPulsePositive = 34,
            ZeroPulseNegative = 33,
            // The names the CMMS-ST plug-in (194) sets; the same codes where the method is the same.
            CalibrationTo_0__Neg_End_POS = BlockPositive,
            CalibrationTo_0__Neg_End_NEG = BlockNegative,
            CalibrationTo_0__LimitSwitch_POS = LimitSwitchPositive,
            CalibrationTo_0__LimitSwitch_NEG = LimitSwitchNegative,
            CalibrationTo_0__IndexPulse_POS = ZeroPulsePositive,
            CalibrationTo_0__IndexPulse_NEG = ZeroPulseNegative,
            CalibrationTo_0__Current_Pos = ActualPosition,
            // CMMS-ST methods with no counterpart above: codes of their own, distinct from the others.
            CalibrationTo_0__Pos_End_POS = -34,
            CalibrationTo_0__Pos_End_NEG = -33,
            CalibrationTo_0__In_Place_POS = 37,
            CalibrationTo_0__In_Place_NEG = 36
        }

        /// <summary>
        /// Enumeration AxisHomingDirection ( name, default, literal ).
        /// 0    Positive
        /// 1    Negative
        /// </summary>
        public enum AxisHomingDirectionEnum : int
        {
            /// <summary>
            /// Direction and destination below split a homing method into two choices; both must be
            /// kept consistent with the combined method code above.
            /// </summary>
            Positive = 0,
            Negative = 1,
            // The CMMS-ST plug-in (194) names the directions so.
            HomingThenPos = Positive,
            HomingThenNeg = Negative
        }

        /// <summary>
        /// Enumeration AxisHomingDestination ( name, default, literal ).
        ///0     Limit Switch
        ///1     Block
        ///2     Actual Position
        ///3     Limit Switch with Zero Pulse
        ///4     Block with Zero Pulse
        ///5     Zero Pulse
        /// </summary>
        public enum AxisHomingDestinationEnum : int
        {
            LimitSwitch = 0,
            Block = 1,
            ActualPosition = 2,
            LimitSwitchWithZeroPulse = 3,
            BlockWithZeroPulse = 4,
            ZeroPulse = 5,
            // The CMMS-ST plug-in (194) names the destinations so; the last two have no counterpart (their values are chosen
            // because no file names them).
            HomePosition = Block,
            IndexPulse = ZeroPulse,
            CurrentPosition = ActualPosition,
            StopperHomePosition = 6,
            CenterReferenceTravel = 7
        }

        /// <summary>
        /// Enumeration ApplicationDataControlInterface ( name, default, literal ).
        /// ApplicationData: Control Interface enum
        ///0x0000    D-IO / [-10 .. 10 V]
        ///0x0100    Fieldbus / Profibus
        ///0x0200    Fieldbus / CANopen
        ///0x0300    Fieldbus / DeviceNet
        ///0x0400    Fieldbus / RS485
        ///0x0500    Fieldbus / DriveBus
        ///0x0600    Fieldbus / Sync signal
        ///0x0700    Analog [-10 .. 10 V]
        /// </summary>
        public enum ApplicationDataControlInterfaceEnum : int
        {
            /// <summary>
            /// Each interface occupies the upper byte, in steps of 0x100, which leaves the low byte
            /// free; orientation (0x4) lives there, so the two can be combined into one word
            /// without overlap.
            /// </summary>
            DigitalIO = 0,
            Profibus = 0x100, 
            CanOpen = 0x200,
            DeviceNet = 0x300, 
            RS485 = 0x400,
            DriveBus = 0x500, 
            Synchronisation = 0x600,
            AnalogInput = 0x700,
            // The CMMS-ST plug-in (194) names the interfaces so; EtherCAT takes the next free step, chosen because no file
            // names it.
            IO = DigitalIO,
            PROFIBUS = Profibus,
            CANOpen = CanOpen,
            EtherCAT = 0x800
        }

        /// <summary>
        /// Enumeration ApplicationDataOrientation ( name, default, literal ).
        /// Application Data: Orientation enum 
        ///0x0   horizontal installation  
        ///0x4   vertical installation 
        /// </summary>
        public enum ApplicationDataOrientationEnum : int
        {
            Horizontal = 0,
            /// <summary>
            /// Vertical is bit 2 rather than 1, so it can share a word with the control interface
            /// value without clashing.
            /// </summary>
            Vertical = 0x4
        }

        /// <summary>
        /// Enumeration CanOpenProtocol ( name, default, literal ).
        ///CanOpen Protocol enum
        ///0x0   DS 402
        ///0x100    FHPP (Zallevia Handling & Positioning Profile)
        /// </summary>
        public enum CanOpenProtocolEnum : int
        {
            Ds402 = 0,
            /// <summary>
            /// The protocol also sits in the upper byte, so it can be combined with low-byte flags
            /// like the other application data values.
            /// </summary>
            Fhpp = 0x100
        }

        /// <summary>
        /// Enumeration AnalogOutFunction ( name, default, literal ).
        /// Analog Output Functions (for CMMX)
        /// </summary>
        public enum AnalogOutFunctionEnum : int
        {
            /// <summary>
            /// Members are raw signal selector codes and are not in numeric order; new entries must
            /// use the code the device expects, not the next free number.
            /// </summary>
            InvalidEnumEntry = 0,
            SpeedSetpoint = 0xE0,
            SpeedActualValueRaw = 0xE1,
            SpeedActualValueFiltered = 0x100,
            
            PositionSetpoint = 0x130,
            PositionActualValue = 0x110,
            
            ActiveCurrentSetpoint = 0xC2,
            ActiveCurrentActualValue = 0xC0,
            
            ReactiveCurrentSetpoint = 0xC3,
            ReactiveCurrentActualValue = 0xC1,

            PhaseCurrentU = 0x80,
            PhaseCurrentV = 0x81,

            RotorPosition = 0xA0,
            
            FollowingError = 0x137,
            DCBusVoltage = 0x82,

            /// <summary>
            /// Selects a fixed voltage on the output instead of a measured signal.
            /// </summary>
            FixedVoltageValue = 0x40
        }

        /// <summary>
        /// Enumeration AxisSetup( name, default, literal ).
        /// enumeration for axis setup
        /// </summary>
        public enum AxisSetupEnum
        {
            /// <summary>
            /// Plain enum, so the underlying type defaults to int like the others.
            /// </summary>
            Standard = 0x00,
            Guided = 0x01,
            Synchronized = 0x02,
            // The CMMS-ST plug-in (194) names the standard axis so, and the axis with connection shaft
            // (synchronised with its second axis through the shaft).
            STD_AXIS = Standard,
            HorizontalOrVertical = Standard,
            WCS = Synchronized
        }
        #endregion
    }

}
