using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Used for creating <see cref="ParameterAddress"/> of <see cref="ParameterImageObject"/> to get the Value that for a special address <br/>
    /// e.g.:
    /// <example>
    /// ParameterImageObject parameterImageObject = imageObject.Data.GetParameterValue(addresses.P11_2249_0_5.ToString() ... <br/>
    /// or use ToString()
    /// </example>
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Operation unit for movement (Min) is ( -3.4E+38 - -1.175E-38) (1.175E-38-3.4E+38)
        /// </summary>
        public static ParameterAddress P0_901_0_9 { get { return new ParameterAddress("CHAR", 0, 901, 0, 9); } }

        /// <summary>
        /// Operation unit for movement (Max) is ( -3.4E+38 - -1.175E-38) (1.175E-38-3.4E+38)
        /// </summary>
        public static ParameterAddress P0_901_0_10 { get { return new ParameterAddress("CHAR", 0, 901, 0, 10); } }

        /// <summary>
        /// Operation unit for speed (Min) is ( -3.4E+38 - -1.175E-38) (1.175E-38-3.4E+38)
        /// </summary>
        public static ParameterAddress P0_901_0_11 { get { return new ParameterAddress("CHAR", 0, 901, 0, 11); } }

        /// <summary>
        /// Operation unit for speed (Max) is ( -3.4E+38 - -1.175E-38) (1.175E-38-3.4E+38)
        /// </summary>
        public static ParameterAddress P0_901_0_12 { get { return new ParameterAddress("CHAR", 0, 901, 0, 12); } }

        /// <summary>
        /// Operation unit for acc./dec. (Min) is [-3.4E+38 - -1.175E-38](1.175E-38-3.4E+38)
        /// </summary>
        public static ParameterAddress P0_901_0_13 { get { return new ParameterAddress("CHAR", 0, 901, 0, 13); } }

        /// <summary>
        /// Operation unit for acc./dec. (Max) is(-3.4E+38 - -1.175E-38)[1.175E-38-3.4E+38]
        /// </summary>
        public static ParameterAddress P0_901_0_14 { get { return new ParameterAddress("CHAR", 0, 901, 0, 14); } }

        /// <summary>
        /// Operation unit for Peak Torque (Min) is ( -3.4E+38 - -1.175E-38) (1.175E-38-3.4E+38)
        /// </summary>
        public static ParameterAddress P0_901_0_15 { get { return new ParameterAddress("CHAR", 0, 901, 0, 15); } }

        /// <summary>
        /// Operation unit for Peak Torque (Max)  is ( -3.4E+38 - -1.175E-38) (1.175E-38-3.4E+38)
        /// </summary>
        public static ParameterAddress P0_901_0_16 { get { return new ParameterAddress("CHAR", 0, 901, 0, 16); } }

        /// <summary>
        /// Position unit in [user unit] for digit position (Min) is [-2147483648 - -1]( 1 - 2147483647 )
        /// </summary>
        public static ParameterAddress P0_901_0_17 { get { return new ParameterAddress("CHAR", 0, 901, 0, 17); } }

        /// <summary>
        /// Position unit in [user unit] for digit position (Max) is ( -2147483648 - -1 ) [1- 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_18 { get { return new ParameterAddress("CHAR", 0, 901, 0, 18); } }

        /// <summary>
        /// Movement span setting(4th reduction ratio) (Min) is [-2147483648 - -1] (1- 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_19 { get { return new ParameterAddress("CHAR", 0, 901, 0, 19); } }

        /// <summary>
        /// Movement span setting(4th reduction ratio) (Max) is (-2147483648 - -1) [1- 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_20 { get { return new ParameterAddress("CHAR", 0, 901, 0, 20); } }

        /// <summary>
        /// Torque command filter time (Min) is [-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_21 { get { return new ParameterAddress("CHAR", 0, 901, 0, 21); } }

        /// <summary>
        /// Torque command filter time (Max) is (-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_22 { get { return new ParameterAddress("CHAR", 0, 901, 0, 22); } }

        /// <summary>
        /// Command Fre.(Min)( -32768 - -1)(0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_23 { get { return new ParameterAddress("CHAR", 0, 901, 0, 23); } }

        /// <summary>
        /// Command Fre. (Max)( -32768 - -1)(0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_24 { get { return new ParameterAddress("CHAR", 0, 901, 0, 24); } }

        /// <summary>
        /// Feedback Fre. (Min)( -32768 - -1)(0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_25 { get { return new ParameterAddress("CHAR", 0, 901, 0, 25); } }

        /// <summary>
        /// Feedback Fre. (Max)( -32768 - -1)(0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_26 { get { return new ParameterAddress("CHAR", 0, 901, 0, 26); } }

        /// <summary>
        /// Resolution &lt; A,B&gt; (Min)( -32768 - -1)(1 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_27 { get { return new ParameterAddress("CHAR", 0, 901, 0, 27); } }

        /// <summary>
        /// Resolution &lt; A,B&gt; (Max)( -32768 - -1)(1 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_28 { get { return new ParameterAddress("CHAR", 0, 901, 0, 28); } }

        /// <summary>
        /// Velocity feedback filter time (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_29 { get { return new ParameterAddress("CHAR", 0, 901, 0, 29); } }

        /// <summary>
        /// Velocity feedback filter time (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_30 { get { return new ParameterAddress("CHAR", 0, 901, 0, 30); } }

        /// <summary>
        /// Denominator of scaling factor (Min)[-32768 - -1] (2147483648 - 2147483647 )
        /// </summary>
        public static ParameterAddress P0_901_0_31 { get { return new ParameterAddress("CHAR", 0, 901, 0, 31); } }

        /// <summary>
        /// Denominator of scaling factor (Max)[-32768 - -1] (2147483648 - 2147483647 )
        /// </summary>
        public static ParameterAddress P0_901_0_32 { get { return new ParameterAddress("CHAR", 0, 901, 0, 32); } }

        /// <summary>
        /// Nominal motor current (Min)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_33 { get { return new ParameterAddress("CHAR", 0, 901, 0, 33); } }

        /// <summary>
        /// Nominal motor current (Max)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_34 { get { return new ParameterAddress("CHAR", 0, 901, 0, 34); } }

        /// <summary>
        /// Controller Allowed peak current (Min)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_35 { get { return new ParameterAddress("CHAR", 0, 901, 0, 35); } }

        /// <summary>
        /// Controller Allowed peak current (Max)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_36 { get { return new ParameterAddress("CHAR", 0, 901, 0, 36); } }

        /// <summary>
        /// Actual motor current (Min)[-2147483648 - -1] (-2147483648 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_37 { get { return new ParameterAddress("CHAR", 0, 901, 0, 37); } }

        /// <summary>
        /// Actual motor current (Max)[-2147483648 - -1] (-2147483648 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_38 { get { return new ParameterAddress("CHAR", 0, 901, 0, 38); } }

        /// <summary>
        /// Scaling factor of current (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_39 { get { return new ParameterAddress("CHAR", 0, 901, 0, 39); } }

        /// <summary>
        /// Scaling factor of current (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_40 { get { return new ParameterAddress("CHAR", 0, 901, 0, 40); } }

        /// <summary>
        /// Thermal motor time constant (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_41 { get { return new ParameterAddress("CHAR", 0, 901, 0, 41); } }

        /// <summary>
        /// Thermal motor time constant (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_42 { get { return new ParameterAddress("CHAR", 0, 901, 0, 42); } }

        /// <summary>
        /// Motor speed limitation (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_43 { get { return new ParameterAddress("CHAR", 0, 901, 0, 43); } }

        /// <summary>
        /// Motor speed limitation (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_44 { get { return new ParameterAddress("CHAR", 0, 901, 0, 44); } }

        /// <summary>
        /// Current model characteristic (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_45 { get { return new ParameterAddress("CHAR", 0, 901, 0, 45); } }

        /// <summary>
        /// Current model characteristic (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_46 { get { return new ParameterAddress("CHAR", 0, 901, 0, 46); } }

        /// <summary>
        /// Velocity model characteristic (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_47 { get { return new ParameterAddress("CHAR", 0, 901, 0, 47); } }

        /// <summary>
        /// Velocity model characteristic (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_48 { get { return new ParameterAddress("CHAR", 0, 901, 0, 48); } }

        /// <summary>
        /// Current normalization (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_49 { get { return new ParameterAddress("CHAR", 0, 901, 0, 49); } }

        /// <summary>
        /// Current normalization (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_50 { get { return new ParameterAddress("CHAR", 0, 901, 0, 50); } }

        /// <summary>
        /// Thermal motor resistance (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_51 { get { return new ParameterAddress("CHAR", 0, 901, 0, 51); } }

        /// <summary>
        /// Thermal motor resistance (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_52 { get { return new ParameterAddress("CHAR", 0, 901, 0, 52); } }

        /// <summary>
        /// Sampling time of positioning control (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_53 { get { return new ParameterAddress("CHAR", 0, 901, 0, 53); } }

        /// <summary>
        /// Sampling time of positioning control (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_54 { get { return new ParameterAddress("CHAR", 0, 901, 0, 54); } }

        /// <summary>
        /// Torque command sampling time (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_55 { get { return new ParameterAddress("CHAR", 0, 901, 0, 55); } }

        /// <summary>
        /// Torque command sampling time (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_56 { get { return new ParameterAddress("CHAR", 0, 901, 0, 56); } }

        /// <summary>
        /// Feedback sampling period (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_57 { get { return new ParameterAddress("CHAR", 0, 901, 0, 57); } }

        /// <summary>
        /// Feedback sampling period (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_58 { get { return new ParameterAddress("CHAR", 0, 901, 0, 58); } }

        /// <summary>
        /// Minimum acceleration / deceleration (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_59 { get { return new ParameterAddress("CHAR", 0, 901, 0, 59); } }

        /// <summary>
        /// Minimum acceleration / deceleration (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_60 { get { return new ParameterAddress("CHAR", 0, 901, 0, 60); } }

        /// <summary>
        /// Max Digit speed(Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_61 { get { return new ParameterAddress("CHAR", 0, 901, 0, 61); } }

        /// <summary>
        /// Max Digit speed(Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_62 { get { return new ParameterAddress("CHAR", 0, 901, 0, 62); } }

        /// <summary>
        /// Overcurrent occurring limitation (Min)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_63 { get { return new ParameterAddress("CHAR", 0, 901, 0, 63); } }

        /// <summary>
        /// Overcurrent occurring limitation (Max)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_64 { get { return new ParameterAddress("CHAR", 0, 901, 0, 64); } }

        /// <summary>
        /// Motor thermal time constant (Min)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_65 { get { return new ParameterAddress("CHAR", 0, 901, 0, 65); } }

        /// <summary>
        /// Motor thermal time constant (Max)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_66 { get { return new ParameterAddress("CHAR", 0, 901, 0, 66); } }

        /// <summary>
        /// Controller thermal time constant (Min)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_67 { get { return new ParameterAddress("CHAR", 0, 901, 0, 67); } }

        /// <summary>
        /// Controller thermal time constant (Max)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_68 { get { return new ParameterAddress("CHAR", 0, 901, 0, 68); } }

        /// <summary>
        /// Resolution &lt;A,B&gt; (Min)(-32768 - -1) [1 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_69 { get { return new ParameterAddress("CHAR", 0, 901, 0, 69); } }

        /// <summary>
        /// Resolution &lt;A,B&gt; (Max)(-32768 - -1) [1 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_70 { get { return new ParameterAddress("CHAR", 0, 901, 0, 70); } }

        /// <summary>
        /// Actual Fre. (Min)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_71 { get { return new ParameterAddress("CHAR", 0, 901, 0, 71); } }

        /// <summary>
        /// Actual Fre. (Max)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_72 { get { return new ParameterAddress("CHAR", 0, 901, 0, 72); } }

        /// <summary>
        /// Current control sampling time (Min)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_73 { get { return new ParameterAddress("CHAR", 0, 901, 0, 73); } }

        /// <summary>
        /// Current control sampling time (Max)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_74 { get { return new ParameterAddress("CHAR", 0, 901, 0, 74); } }

        /// <summary>
        /// Minimum position difference value (Min)[-2147483648 - -1] (1 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_75 { get { return new ParameterAddress("CHAR", 0, 901, 0, 75); } }

        /// <summary>
        /// Minimum position difference value (Max)[-2147483648 - -1] (1 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_76 { get { return new ParameterAddress("CHAR", 0, 901, 0, 76); } }

        /// <summary>
        /// DC-bus Link Voltage (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_77 { get { return new ParameterAddress("CHAR", 0, 901, 0, 77); } }

        /// <summary>
        /// DC-bus Link Voltage (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_78 { get { return new ParameterAddress("CHAR", 0, 901, 0, 78); } }

        /// <summary>
        /// RdLim A.ctrl piOut (Min)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_79 { get { return new ParameterAddress("CHAR", 0, 901, 0, 79); } }

        /// <summary>
        /// RdLim A.ctrl piOut (Max)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_80 { get { return new ParameterAddress("CHAR", 0, 901, 0, 80); } }

        /// <summary>
        /// otRst (Min)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_81 { get { return new ParameterAddress("CHAR", 0, 901, 0, 81); } }

        /// <summary>
        /// otRst (Max)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_82 { get { return new ParameterAddress("CHAR", 0, 901, 0, 82); } }

        /// <summary>
        /// DC-bus error level (Overvoltage) (Min)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_83 { get { return new ParameterAddress("CHAR", 0, 901, 0, 83); } }

        /// <summary>
        /// DC-bus error level (Overvoltage) (Max)[-2147483648 - -1] (0 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_84 { get { return new ParameterAddress("CHAR", 0, 901, 0, 84); } }

        /// <summary>
        /// Maximum peak current of controller (Min)[-2147483648 - -1] (1 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_85 { get { return new ParameterAddress("CHAR", 0, 901, 0, 85); } }

        /// <summary>
        /// Maximum peak current of controller (Max)[-2147483648 - -1] (1 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_86 { get { return new ParameterAddress("CHAR", 0, 901, 0, 86); } }

        /// <summary>
        /// Speed proportional gain  (Min)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_87 { get { return new ParameterAddress("CHAR", 0, 901, 0, 87); } }

        /// <summary>
        /// Speed proportional gain  (Max)(-2147483648 - -1) [0 - 2147483647]
        /// </summary>
        public static ParameterAddress P0_901_0_88 { get { return new ParameterAddress("CHAR", 0, 901, 0, 88); } }

        /// <summary>
        /// Speed integral time constant (Min)[-32768 - -1] (-2147483648 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_89 { get { return new ParameterAddress("CHAR", 0, 901, 0, 89); } }

        /// <summary>
        /// Speed integral time constant (Max)[-32768 - -1] (-2147483648 - 2147483647)
        /// </summary>
        public static ParameterAddress P0_901_0_90 { get { return new ParameterAddress("CHAR", 0, 901, 0, 90); } }

        /// <summary>
        /// Position proportional gain (Min)[-32768 - -1] (0 - 65535)
        /// </summary>
        public static ParameterAddress P0_901_0_91 { get { return new ParameterAddress("CHAR", 0, 901, 0, 91); } }

        /// <summary>
        /// Position proportional gain (Max)[-32768 - -1] (0 - 65535)
        /// </summary>
        public static ParameterAddress P0_901_0_92 { get { return new ParameterAddress("CHAR", 0, 901, 0, 92); } }

        /// <summary>
        /// E_OverCurrent_Behavior (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_93 { get { return new ParameterAddress("CHAR", 0, 901, 0, 93); } }

        /// <summary>
        /// AutoTunning Position proportional gain (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_94 { get { return new ParameterAddress("CHAR", 0, 901, 0, 94); } }

        /// <summary>
        /// AutoTunning Position proportional gain (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_95 { get { return new ParameterAddress("CHAR", 0, 901, 0, 95); } }

        /// <summary>
        /// AutoTunning Speed proportional gain (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_96 { get { return new ParameterAddress("CHAR", 0, 901, 0, 96); } }

        /// <summary>
        /// AutoTunning Speed proportional gain (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_97 { get { return new ParameterAddress("CHAR", 0, 901, 0, 97); } }

        /// <summary>
        /// AutoTunning Speed integral time constant (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_98 { get { return new ParameterAddress("CHAR", 0, 901, 0, 98); } }

        /// <summary>
        /// AutoTunning Speed integral time constant (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_99 { get { return new ParameterAddress("CHAR", 0, 901, 0, 99); } }

        /// <summary>
        /// AutoTunning Position proportional gain OS (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_100 { get { return new ParameterAddress("CHAR", 0, 901, 0, 100); } }

        /// <summary>
        /// AutoTunning Position proportional gain OS (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_101 { get { return new ParameterAddress("CHAR", 0, 901, 0, 101); } }

        /// <summary>
        /// AutoTunning Speed proportional gain OS (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_102 { get { return new ParameterAddress("CHAR", 0, 901, 0, 102); } }

        /// <summary>
        /// AutoTunning Speed proportional gain OS (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_103 { get { return new ParameterAddress("CHAR", 0, 901, 0, 103); } }

        /// <summary>
        /// AutoTunning Speed integral time constant OS (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_104 { get { return new ParameterAddress("CHAR", 0, 901, 0, 104); } }

        /// <summary>
        /// AutoTunning Speed integral time constant OS (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_105 { get { return new ParameterAddress("CHAR", 0, 901, 0, 105); } }

        /// <summary>
        /// AutoTunning OS Percent (Min)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_106 { get { return new ParameterAddress("CHAR", 0, 901, 0, 106); } }

        /// <summary>
        /// AutoTunning OS Percent (Max)(-32768 - -1) [0 - 32767]
        /// </summary>
        public static ParameterAddress P0_901_0_107 { get { return new ParameterAddress("CHAR", 0, 901, 0, 107); } }

        /// <summary>
        /// AutoTunning Controller Gain (Min)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_108 { get { return new ParameterAddress("CHAR", 0, 901, 0, 108); } }

        /// <summary>
        /// AutoTunning Controller Gain (Max)[-32768 - -1] (0 - 32767)
        /// </summary>
        public static ParameterAddress P0_901_0_109 { get { return new ParameterAddress("CHAR", 0, 901, 0, 109); } }

    }
}
