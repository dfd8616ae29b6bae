/*
 * Defines static, read-only properties on ParameterAddresses, each returning a ParameterAddress
 * built from one fixed text label and four numbers. Every property name spells out its four
 * numbers in the same order as the constructor arguments: P1_1815_0_7 passes 1, 1815, 0 and 7. In
 * this file the label is always "RecordTableDataFieldUnion", the first number is always 1 and the
 * third is always 0. The second number is 1814 for the last-number values 116 to 127, then 1815
 * for 0 to 80. No field, cache or mutable state is involved, so the properties can be read in any
 * order.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The 1814 run starts here at last-number 116 and holds 12 entries, 116 through 127. Trace
        /// for this line: the name P1_1814_0_116 splits at the underscores into 1, 1814, 0 and 116,
        /// and those are the four numeric arguments in the same order after the label. Keep each
        /// name and its arguments matched when editing. The compiler does not link the two, so a
        /// mismatch would build without error and return the wrong address under a name that looks
        /// right.
        /// </summary>
        public static ParameterAddress P1_1814_0_116 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)116);
        public static ParameterAddress P1_1814_0_117 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)117);
        /// <summary>
        /// The first and last numbers are cast to ushort while 1814 and 0 are passed as plain
        /// literals. Because every argument is a compile-time constant, an out-of-range cast such
        /// as (ushort)70000 fails to compile instead of wrapping silently.
        /// </summary>
        public static ParameterAddress P1_1814_0_118 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)118);
        public static ParameterAddress P1_1814_0_119 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)119);
        public static ParameterAddress P1_1814_0_120 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)120);
        public static ParameterAddress P1_1814_0_121 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)121);
        /// <summary>
        /// Each property is expression-bodied, with no backing field, so every read runs the
        /// constructor again with the same five arguments. Reading P1_1814_0_122 twice performs two
        /// separate constructions instead of returning one stored instance.
        /// </summary>
        public static ParameterAddress P1_1814_0_122 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)122);
        public static ParameterAddress P1_1814_0_123 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)123);
        public static ParameterAddress P1_1814_0_124 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)124);
        public static ParameterAddress P1_1814_0_125 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)125);
        public static ParameterAddress P1_1814_0_126 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)126);
        /// <summary>
        /// This is the highest last-number in the 1814 run, at 127. The next line moves the second
        /// number to 1815 and restarts the last number at 0.
        /// </summary>
        public static ParameterAddress P1_1814_0_127 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1814, 0, (ushort)127);

        /// <summary>
        /// The 1815 run starts here and holds 81 entries, with last-numbers 0 through 80. Apart
        /// from the 1815 and the last number, each line passes the same label and the same first
        /// and third numbers as the 1814 lines above.
        /// </summary>
        public static ParameterAddress P1_1815_0_0 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)0);
        public static ParameterAddress P1_1815_0_1 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)1);
        public static ParameterAddress P1_1815_0_2 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)2);
        public static ParameterAddress P1_1815_0_3 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)3);
        public static ParameterAddress P1_1815_0_4 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)4);
        public static ParameterAddress P1_1815_0_5 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)5);
        public static ParameterAddress P1_1815_0_6 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)6);
        public static ParameterAddress P1_1815_0_7 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)7);
        public static ParameterAddress P1_1815_0_8 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)8);
        public static ParameterAddress P1_1815_0_9 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)9);
        /// <summary>
        /// Names are not zero-padded, so P1_1815_0_10 sorts before P1_1815_0_2 as a string. Any
        /// ordering of these members by name text differs from ordering by the last constructor
        /// argument.
        /// </summary>
        public static ParameterAddress P1_1815_0_10 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)10);
        public static ParameterAddress P1_1815_0_11 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)11);
        public static ParameterAddress P1_1815_0_12 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)12);
        public static ParameterAddress P1_1815_0_13 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)13);
        public static ParameterAddress P1_1815_0_14 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)14);
        public static ParameterAddress P1_1815_0_15 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)15);
        public static ParameterAddress P1_1815_0_16 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)16);
        public static ParameterAddress P1_1815_0_17 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)17);
        public static ParameterAddress P1_1815_0_18 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)18);
        public static ParameterAddress P1_1815_0_19 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)19);
        /// <summary>
        /// Each property name is unique within the class. Copying a line to add an entry without
        /// changing its name causes a duplicate-member compile error rather than a silent override.
        /// </summary>
        public static ParameterAddress P1_1815_0_20 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)20);
        public static ParameterAddress P1_1815_0_21 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)21);
        public static ParameterAddress P1_1815_0_22 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)22);
        public static ParameterAddress P1_1815_0_23 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)23);
        public static ParameterAddress P1_1815_0_24 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)24);
        public static ParameterAddress P1_1815_0_25 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)25);
        public static ParameterAddress P1_1815_0_26 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)26);
        public static ParameterAddress P1_1815_0_27 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)27);
        public static ParameterAddress P1_1815_0_28 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)28);
        public static ParameterAddress P1_1815_0_29 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)29);
        public static ParameterAddress P1_1815_0_30 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)30);
        public static ParameterAddress P1_1815_0_31 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)31);
        /// <summary>
        /// Trace for this line: the name suffix 32 equals the last argument. The entry sits 32
        /// places after P1_1815_0_0 and 49 places before P1_1815_0_80, which is the last entry in
        /// the run.
        /// </summary>
        public static ParameterAddress P1_1815_0_32 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)32);
        public static ParameterAddress P1_1815_0_33 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)33);
        public static ParameterAddress P1_1815_0_34 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)34);
        public static ParameterAddress P1_1815_0_35 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)35);
        public static ParameterAddress P1_1815_0_36 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)36);
        public static ParameterAddress P1_1815_0_37 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)37);
        public static ParameterAddress P1_1815_0_38 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)38);
        public static ParameterAddress P1_1815_0_39 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)39);
        public static ParameterAddress P1_1815_0_40 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)40);
        public static ParameterAddress P1_1815_0_41 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)41);
        public static ParameterAddress P1_1815_0_42 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)42);
        /// <summary>
        /// The label text is repeated literally on every line instead of coming from one shared
        /// constant. Renaming it means changing all 93 occurrences, and a misspelling on one line
        /// would still compile.
        /// </summary>
        public static ParameterAddress P1_1815_0_43 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)43);
        public static ParameterAddress P1_1815_0_44 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)44);
        public static ParameterAddress P1_1815_0_45 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)45);
        public static ParameterAddress P1_1815_0_46 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)46);
        public static ParameterAddress P1_1815_0_47 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)47);
        public static ParameterAddress P1_1815_0_48 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)48);
        public static ParameterAddress P1_1815_0_49 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)49);
        public static ParameterAddress P1_1815_0_50 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)50);
        public static ParameterAddress P1_1815_0_51 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)51);
        public static ParameterAddress P1_1815_0_52 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)52);
        public static ParameterAddress P1_1815_0_53 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)53);
        /// <summary>
        /// The third number is 0 on every line of both runs. Only the second and last numbers vary
        /// here, the second in two steps and the last in steps of one.
        /// </summary>
        public static ParameterAddress P1_1815_0_54 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)54);
        public static ParameterAddress P1_1815_0_55 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)55);
        public static ParameterAddress P1_1815_0_56 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)56);
        public static ParameterAddress P1_1815_0_57 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)57);
        public static ParameterAddress P1_1815_0_58 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)58);
        public static ParameterAddress P1_1815_0_59 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)59);
        public static ParameterAddress P1_1815_0_60 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)60);
        public static ParameterAddress P1_1815_0_61 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)61);
        public static ParameterAddress P1_1815_0_62 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)62);
        public static ParameterAddress P1_1815_0_63 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)63);
        /// <summary>
        /// Trace for this line: P1_1815_0_64 yields the label, then 1, 1815, 0 and 64. This is the
        /// same as P1_1814_0_116 except for the second and last numbers.
        /// </summary>
        public static ParameterAddress P1_1815_0_64 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)64);
        public static ParameterAddress P1_1815_0_65 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)65);
        public static ParameterAddress P1_1815_0_66 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)66);
        public static ParameterAddress P1_1815_0_67 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)67);
        public static ParameterAddress P1_1815_0_68 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)68);
        public static ParameterAddress P1_1815_0_69 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)69);
        public static ParameterAddress P1_1815_0_70 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)70);
        public static ParameterAddress P1_1815_0_71 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)71);
        public static ParameterAddress P1_1815_0_72 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)72);
        public static ParameterAddress P1_1815_0_73 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)73);
        public static ParameterAddress P1_1815_0_74 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)74);
        public static ParameterAddress P1_1815_0_75 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)75);
        public static ParameterAddress P1_1815_0_76 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)76);
        public static ParameterAddress P1_1815_0_77 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)77);
        public static ParameterAddress P1_1815_0_78 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)78);
        public static ParameterAddress P1_1815_0_79 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)79);
        /// <summary>
        /// This is the highest last-number in the 1815 run, at 80. The class ends after this line,
        /// so no address with second number 1815 and last number above 80 is reachable through
        /// these properties.
        /// </summary>
        public static ParameterAddress P1_1815_0_80 => new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, 1815, 0, (ushort)80);
    }
}
