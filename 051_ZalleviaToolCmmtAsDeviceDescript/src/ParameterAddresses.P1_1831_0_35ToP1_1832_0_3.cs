/*
 * Supplies a fixed set of ParameterAddress values through static read-only properties, one per
 * address, in two consecutive runs. Each getter calls the ParameterAddress constructor with a
 * string and four numbers, and the property name spells out those four numbers joined by
 * underscores, so P1_1831_0_35 yields 1, 1831, 0 and 35. The first run keeps 1, 1831 and 0 with
 * the string "MMComparatorType" and steps the last number from 35 to 127. The second run keeps 1,
 * 1832 and 0 with "SINT32" and steps the last number from 0 to 3. Nothing is cached or shared
 * between the properties, so they can be read in any order and any number of times.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Predefined parameter addresses (e.g. 1_1122_3_1)
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The getter body runs again on every access, so each read returns a newly constructed
        /// object rather than a stored one. A caller that changes the returned instance affects
        /// only that instance, and later reads of the same property start fresh. For the same
        /// reason, a reference comparison between two reads of this property is always false, so
        /// lookups must not rely on object identity.
        /// </summary>
        public static ParameterAddress P1_1831_0_35 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)35); } }
        /// <summary>
        /// Only the first and last numbers carry an explicit (ushort) cast, while 1831 and 0 are
        /// passed as plain int literals. That compiles because constant literals convert implicitly
        /// to any numeric parameter type whose range holds them. If a new entry puts a constant
        /// there that falls outside a narrower parameter type, compilation fails instead of the
        /// value wrapping.
        /// </summary>
        public static ParameterAddress P1_1831_0_36 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)36); } }
        public static ParameterAddress P1_1831_0_37 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)37); } }
        public static ParameterAddress P1_1831_0_38 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)38); } }
        public static ParameterAddress P1_1831_0_39 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)39); } }
        public static ParameterAddress P1_1831_0_40 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)40); } }
        public static ParameterAddress P1_1831_0_41 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)41); } }
        public static ParameterAddress P1_1831_0_42 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)42); } }
        public static ParameterAddress P1_1831_0_43 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)43); } }
        public static ParameterAddress P1_1831_0_44 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)44); } }
        public static ParameterAddress P1_1831_0_45 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)45); } }
        public static ParameterAddress P1_1831_0_46 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)46); } }
        public static ParameterAddress P1_1831_0_47 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)47); } }
        public static ParameterAddress P1_1831_0_48 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)48); } }
        public static ParameterAddress P1_1831_0_49 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)49); } }
        public static ParameterAddress P1_1831_0_50 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)50); } }
        /// <summary>
        /// Keep the name and the arguments in step when adding or editing an entry. P1_1831_0_51
        /// must pass 51 as its last number, and nothing in the code checks the match. A
        /// copy-and-paste slip would still compile and would hand out a different address under a
        /// correct-looking name.
        /// </summary>
        public static ParameterAddress P1_1831_0_51 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)51); } }
        public static ParameterAddress P1_1831_0_52 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)52); } }
        public static ParameterAddress P1_1831_0_53 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)53); } }
        public static ParameterAddress P1_1831_0_54 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)54); } }
        public static ParameterAddress P1_1831_0_55 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)55); } }
        public static ParameterAddress P1_1831_0_56 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)56); } }
        public static ParameterAddress P1_1831_0_57 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)57); } }
        public static ParameterAddress P1_1831_0_58 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)58); } }
        public static ParameterAddress P1_1831_0_59 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)59); } }
        public static ParameterAddress P1_1831_0_60 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)60); } }
        public static ParameterAddress P1_1831_0_61 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)61); } }
        public static ParameterAddress P1_1831_0_62 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)62); } }
        public static ParameterAddress P1_1831_0_63 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)63); } }
        /// <summary>
        /// The 1831 run has no gaps: every last number from 35 through 127 appears exactly once,
        /// which gives 93 properties. Removing or renaming one breaks every caller that refers to
        /// it by name at compile time, since the properties are resolved statically.
        /// </summary>
        public static ParameterAddress P1_1831_0_64 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)64); } }
        public static ParameterAddress P1_1831_0_65 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)65); } }
        public static ParameterAddress P1_1831_0_66 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)66); } }
        public static ParameterAddress P1_1831_0_67 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)67); } }
        public static ParameterAddress P1_1831_0_68 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)68); } }
        public static ParameterAddress P1_1831_0_69 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)69); } }
        public static ParameterAddress P1_1831_0_70 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)70); } }
        public static ParameterAddress P1_1831_0_71 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)71); } }
        public static ParameterAddress P1_1831_0_72 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)72); } }
        public static ParameterAddress P1_1831_0_73 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)73); } }
        public static ParameterAddress P1_1831_0_74 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)74); } }
        public static ParameterAddress P1_1831_0_75 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)75); } }
        public static ParameterAddress P1_1831_0_76 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)76); } }
        public static ParameterAddress P1_1831_0_77 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)77); } }
        public static ParameterAddress P1_1831_0_78 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)78); } }
        public static ParameterAddress P1_1831_0_79 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)79); } }
        public static ParameterAddress P1_1831_0_80 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)80); } }
        public static ParameterAddress P1_1831_0_81 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)81); } }
        public static ParameterAddress P1_1831_0_82 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)82); } }
        public static ParameterAddress P1_1831_0_83 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)83); } }
        /// <summary>
        /// Worked example of the naming rule: P1_1831_0_84 splits on its underscores into 1, 1831,
        /// 0 and 84 after the leading P. Those are exactly the second through fifth constructor
        /// arguments below, in the same order, with "MMComparatorType" as the first argument.
        /// </summary>
        public static ParameterAddress P1_1831_0_84 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)84); } }
        public static ParameterAddress P1_1831_0_85 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)85); } }
        public static ParameterAddress P1_1831_0_86 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)86); } }
        public static ParameterAddress P1_1831_0_87 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)87); } }
        public static ParameterAddress P1_1831_0_88 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)88); } }
        public static ParameterAddress P1_1831_0_89 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)89); } }
        public static ParameterAddress P1_1831_0_90 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)90); } }
        public static ParameterAddress P1_1831_0_91 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)91); } }
        public static ParameterAddress P1_1831_0_92 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)92); } }
        public static ParameterAddress P1_1831_0_93 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)93); } }
        public static ParameterAddress P1_1831_0_94 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)94); } }
        public static ParameterAddress P1_1831_0_95 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)95); } }
        public static ParameterAddress P1_1831_0_96 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)96); } }
        public static ParameterAddress P1_1831_0_97 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)97); } }
        public static ParameterAddress P1_1831_0_98 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)98); } }
        public static ParameterAddress P1_1831_0_99 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)99); } }
        /// <summary>
        /// From 100 onward the last number gains a third digit, which only lengthens the property
        /// name. The cast value still fits well inside the ushort range of 0 to 65535, so no entry
        /// in this run comes near an out-of-range cast.
        /// </summary>
        public static ParameterAddress P1_1831_0_100 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)100); } }
        public static ParameterAddress P1_1831_0_101 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)101); } }
        public static ParameterAddress P1_1831_0_102 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)102); } }
        public static ParameterAddress P1_1831_0_103 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)103); } }
        public static ParameterAddress P1_1831_0_104 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)104); } }
        public static ParameterAddress P1_1831_0_105 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)105); } }
        public static ParameterAddress P1_1831_0_106 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)106); } }
        public static ParameterAddress P1_1831_0_107 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)107); } }
        public static ParameterAddress P1_1831_0_108 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)108); } }
        public static ParameterAddress P1_1831_0_109 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)109); } }
        public static ParameterAddress P1_1831_0_110 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)110); } }
        public static ParameterAddress P1_1831_0_111 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)111); } }
        public static ParameterAddress P1_1831_0_112 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)112); } }
        public static ParameterAddress P1_1831_0_113 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)113); } }
        /// <summary>
        /// Like its neighbours, this entry differs from the one above only in the last number and
        /// the matching name suffix. The string, the leading 1, the 1831 and the 0 are repeated
        /// literally in every line rather than taken from a shared constant. A change to any of
        /// those values therefore has to be made in each line of the run to stay consistent.
        /// </summary>
        public static ParameterAddress P1_1831_0_114 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)114); } }
        public static ParameterAddress P1_1831_0_115 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)115); } }
        public static ParameterAddress P1_1831_0_116 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)116); } }
        public static ParameterAddress P1_1831_0_117 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)117); } }
        public static ParameterAddress P1_1831_0_118 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)118); } }
        public static ParameterAddress P1_1831_0_119 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)119); } }
        public static ParameterAddress P1_1831_0_120 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)120); } }
        public static ParameterAddress P1_1831_0_121 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)121); } }
        public static ParameterAddress P1_1831_0_122 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)122); } }
        public static ParameterAddress P1_1831_0_123 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)123); } }
        public static ParameterAddress P1_1831_0_124 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)124); } }
        public static ParameterAddress P1_1831_0_125 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)125); } }
        public static ParameterAddress P1_1831_0_126 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)126); } }
        /// <summary>
        /// Last entry with 1831 and the "MMComparatorType" string. In this file the string changes
        /// only at the point where 1831 becomes 1832, so the string follows the second number
        /// rather than the last one.
        /// </summary>
        public static ParameterAddress P1_1831_0_127 { get { return new ParameterAddress("MMComparatorType", (ushort)1, 1831, 0, (ushort)127); } }
        /// <summary>
        /// The 1832 run restarts the last number at 0 and pairs it with the string "SINT32". The
        /// zero is still cast to ushort, like every other last argument here. Because all calls
        /// pass the same argument types in the same order, every property binds to the same
        /// constructor overload.
        /// </summary>
        public static ParameterAddress P1_1832_0_0 { get { return new ParameterAddress("SINT32", (ushort)1, 1832, 0, (ushort)0); } }
        public static ParameterAddress P1_1832_0_1 { get { return new ParameterAddress("SINT32", (ushort)1, 1832, 0, (ushort)1); } }
        public static ParameterAddress P1_1832_0_2 { get { return new ParameterAddress("SINT32", (ushort)1, 1832, 0, (ushort)2); } }
        /// <summary>
        /// Closes the 1832 run at 3, for four entries numbered 0 through 3. Like every property
        /// here it has only a getter, so callers can read the address but cannot replace what the
        /// property returns.
        /// </summary>
        public static ParameterAddress P1_1832_0_3 { get { return new ParameterAddress("SINT32", (ushort)1, 1832, 0, (ushort)3); } }
    }
}
