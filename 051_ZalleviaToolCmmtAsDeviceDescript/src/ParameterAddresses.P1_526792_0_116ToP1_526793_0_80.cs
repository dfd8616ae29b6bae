/*
 * Supplies fixed parameter addresses as static read-only properties, each returning a
 * ParameterAddress built from the same text label, a first number of 1, a second number of 526792
 * or 526793, a third number of 0 and a final number that steps by one from entry to entry. The
 * entries form one unbroken run: the final number goes from 116 to 127 with 526792, then restarts
 * at 0 with 526793 and climbs to 80. No field or other state is shared between the properties, so
 * callers may read them in any order and any number of times.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;


namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// List of parameter addresses for device description
    /// </summary>
    public static partial class ParameterAddresses
    {
        #region -- record table --

        /// <summary>
        /// Each getter runs a constructor call on every read, so two reads of the same property
        /// give two separate objects; a change made to one returned object never reaches a later
        /// read, and any equality test between two reads depends on how ParameterAddress defines
        /// equality, not on object identity.
        /// </summary>
        public static ParameterAddress P1_526792_0_116 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 116); } }
        /// <summary>
        /// The property name is P followed by the four numbers in argument order, joined by
        /// underscores; for example, this entry's name P1_526792_0_117 maps to the arguments 1,
        /// 526792, 0, 117, which is how a maintainer can check each line against its name.
        /// </summary>
        public static ParameterAddress P1_526792_0_117 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 117); } }
        public static ParameterAddress P1_526792_0_118 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 118); } }
        public static ParameterAddress P1_526792_0_119 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 119); } }
        public static ParameterAddress P1_526792_0_120 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 120); } }
        public static ParameterAddress P1_526792_0_121 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 121); } }
        public static ParameterAddress P1_526792_0_122 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 122); } }
        public static ParameterAddress P1_526792_0_123 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 123); } }
        public static ParameterAddress P1_526792_0_124 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 124); } }
        public static ParameterAddress P1_526792_0_125 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 125); } }
        public static ParameterAddress P1_526792_0_126 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 126); } }
        /// <summary>
        /// Last entry with 526792; the next line switches to 526793 and resets the final number to
        /// 0, so the final number alone does not single out an entry and must always be read
        /// together with the second number.
        /// </summary>
        public static ParameterAddress P1_526792_0_127 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 127); } }
        /// <summary>
        /// First entry with 526793: only the second number changes and the final number restarts at
        /// 0, while the label, the leading 1 and the 0 stay as in the entries above.
        /// </summary>
        public static ParameterAddress P1_526793_0_0 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 0); } }
        public static ParameterAddress P1_526793_0_1 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 1); } }
        public static ParameterAddress P1_526793_0_2 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 2); } }
        public static ParameterAddress P1_526793_0_3 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 3); } }
        public static ParameterAddress P1_526793_0_4 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 4); } }
        public static ParameterAddress P1_526793_0_5 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 5); } }
        public static ParameterAddress P1_526793_0_6 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 6); } }
        public static ParameterAddress P1_526793_0_7 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 7); } }
        public static ParameterAddress P1_526793_0_8 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 8); } }
        public static ParameterAddress P1_526793_0_9 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 9); } }
        public static ParameterAddress P1_526793_0_10 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 10); } }
        public static ParameterAddress P1_526793_0_11 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 11); } }
        public static ParameterAddress P1_526793_0_12 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 12); } }
        public static ParameterAddress P1_526793_0_13 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 13); } }
        /// <summary>
        /// The label is written out as a literal on every entry rather than taken from one shared
        /// constant, so renaming it means editing each line, and a typo in a single entry yields a
        /// different string without any compile error.
        /// </summary>
        public static ParameterAddress P1_526793_0_14 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 14); } }
        public static ParameterAddress P1_526793_0_15 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 15); } }
        public static ParameterAddress P1_526793_0_16 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 16); } }
        public static ParameterAddress P1_526793_0_17 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 17); } }
        public static ParameterAddress P1_526793_0_18 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 18); } }
        public static ParameterAddress P1_526793_0_19 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 19); } }
        public static ParameterAddress P1_526793_0_20 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 20); } }
        public static ParameterAddress P1_526793_0_21 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 21); } }
        public static ParameterAddress P1_526793_0_22 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 22); } }
        public static ParameterAddress P1_526793_0_23 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 23); } }
        public static ParameterAddress P1_526793_0_24 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 24); } }
        public static ParameterAddress P1_526793_0_25 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 25); } }
        public static ParameterAddress P1_526793_0_26 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 26); } }
        public static ParameterAddress P1_526793_0_27 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 27); } }
        public static ParameterAddress P1_526793_0_28 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 28); } }
        public static ParameterAddress P1_526793_0_29 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 29); } }
        public static ParameterAddress P1_526793_0_30 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 30); } }
        public static ParameterAddress P1_526793_0_31 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 31); } }
        public static ParameterAddress P1_526793_0_32 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 32); } }
        public static ParameterAddress P1_526793_0_33 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 33); } }
        /// <summary>
        /// Entries run in ascending order of the final number with no gaps, and nothing checks that
        /// a property name agrees with its arguments, so when adding or moving an entry the name
        /// and the last argument must be kept in step by hand.
        /// </summary>
        public static ParameterAddress P1_526793_0_34 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 34); } }
        public static ParameterAddress P1_526793_0_35 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 35); } }
        public static ParameterAddress P1_526793_0_36 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 36); } }
        public static ParameterAddress P1_526793_0_37 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 37); } }
        public static ParameterAddress P1_526793_0_38 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 38); } }
        public static ParameterAddress P1_526793_0_39 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 39); } }
        public static ParameterAddress P1_526793_0_40 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 40); } }
        public static ParameterAddress P1_526793_0_41 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 41); } }
        public static ParameterAddress P1_526793_0_42 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 42); } }
        public static ParameterAddress P1_526793_0_43 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 43); } }
        public static ParameterAddress P1_526793_0_44 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 44); } }
        public static ParameterAddress P1_526793_0_45 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 45); } }
        public static ParameterAddress P1_526793_0_46 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 46); } }
        public static ParameterAddress P1_526793_0_47 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 47); } }
        public static ParameterAddress P1_526793_0_48 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 48); } }
        public static ParameterAddress P1_526793_0_49 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 49); } }
        public static ParameterAddress P1_526793_0_50 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 50); } }
        public static ParameterAddress P1_526793_0_51 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 51); } }
        public static ParameterAddress P1_526793_0_52 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 52); } }
        public static ParameterAddress P1_526793_0_53 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 53); } }
        /// <summary>
        /// Getters take no parameters and pass only constants, so nothing a caller supplies can
        /// make a read fail; any exception raised here would come from the ParameterAddress
        /// constructor itself.
        /// </summary>
        public static ParameterAddress P1_526793_0_54 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 54); } }
        public static ParameterAddress P1_526793_0_55 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 55); } }
        public static ParameterAddress P1_526793_0_56 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 56); } }
        public static ParameterAddress P1_526793_0_57 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 57); } }
        public static ParameterAddress P1_526793_0_58 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 58); } }
        public static ParameterAddress P1_526793_0_59 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 59); } }
        public static ParameterAddress P1_526793_0_60 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 60); } }
        public static ParameterAddress P1_526793_0_61 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 61); } }
        public static ParameterAddress P1_526793_0_62 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 62); } }
        public static ParameterAddress P1_526793_0_63 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 63); } }
        public static ParameterAddress P1_526793_0_64 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 64); } }
        public static ParameterAddress P1_526793_0_65 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 65); } }
        public static ParameterAddress P1_526793_0_66 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 66); } }
        public static ParameterAddress P1_526793_0_67 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 67); } }
        public static ParameterAddress P1_526793_0_68 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 68); } }
        public static ParameterAddress P1_526793_0_69 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 69); } }
        public static ParameterAddress P1_526793_0_70 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 70); } }
        public static ParameterAddress P1_526793_0_71 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 71); } }
        public static ParameterAddress P1_526793_0_72 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 72); } }
        public static ParameterAddress P1_526793_0_73 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 73); } }
        public static ParameterAddress P1_526793_0_74 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 74); } }
        public static ParameterAddress P1_526793_0_75 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 75); } }
        public static ParameterAddress P1_526793_0_76 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 76); } }
        public static ParameterAddress P1_526793_0_77 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 77); } }
        public static ParameterAddress P1_526793_0_78 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 78); } }
        public static ParameterAddress P1_526793_0_79 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 79); } }
        /// <summary>
        /// Highest address in the run, 526793 with final number 80; any entry added after it needs
        /// a property name that is unique across every declaration of the partial class, since two
        /// members with the same name in different parts fail to compile.
        /// </summary>
        public static ParameterAddress P1_526793_0_80 { get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 80); } }

        #endregion

    }
}
