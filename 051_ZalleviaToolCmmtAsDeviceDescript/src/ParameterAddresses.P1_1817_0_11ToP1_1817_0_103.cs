/*
 * Exposes a contiguous run of read-only static properties, each returning a ParameterAddress built
 * from the text "RecordTableDataFieldUnion", the numbers 1, 1817 and 0, and a final number that
 * runs from 11 to 103. Each property's name spells out those four numbers in the same order as the
 * constructor arguments, so callers can pick an address by name instead of writing the raw
 * numbers. No state is shared: every getter builds its value from literals alone, and no property
 * reads another, so they may be used in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The expression-bodied getter runs on every read, so each access calls the constructor
        /// again and yields a new value rather than a cached one. Two reads of the same property
        /// are therefore distinct objects (object.ReferenceEquals on them is false), and changing
        /// what one read returned does not alter the arguments the next read is built from. Callers
        /// that need the address many times in a loop can store it in a local to avoid repeated
        /// construction. Traced example: reading this property evaluates new
        /// ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 11).
        /// </summary>
        public static ParameterAddress P1_1817_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 11);
        /// <summary>
        /// Only the final argument changes from one property to the next, going up by exactly one
        /// per line. The first four arguments are the same literals in every property of this run,
        /// and the name suffix after the last underscore matches the final argument in each case.
        /// </summary>
        public static ParameterAddress P1_1817_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 12);
        public static ParameterAddress P1_1817_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 13);
        public static ParameterAddress P1_1817_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 14);
        public static ParameterAddress P1_1817_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 15);
        public static ParameterAddress P1_1817_0_16 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 16);
        public static ParameterAddress P1_1817_0_17 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 17);
        public static ParameterAddress P1_1817_0_18 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 18);
        public static ParameterAddress P1_1817_0_19 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 19);
        /// <summary>
        /// The name and the final argument are tied only by convention, and the compiler does not
        /// check it. A property named P1_1817_0_20 that passed 21 would build and run without error
        /// but hand out a different address than its name states. Keep both in step when editing or
        /// adding a line.
        /// </summary>
        public static ParameterAddress P1_1817_0_20 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 20);
        public static ParameterAddress P1_1817_0_21 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 21);
        public static ParameterAddress P1_1817_0_22 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 22);
        public static ParameterAddress P1_1817_0_23 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 23);
        public static ParameterAddress P1_1817_0_24 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 24);
        public static ParameterAddress P1_1817_0_25 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 25);
        public static ParameterAddress P1_1817_0_26 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 26);
        public static ParameterAddress P1_1817_0_27 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 27);
        public static ParameterAddress P1_1817_0_28 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 28);
        public static ParameterAddress P1_1817_0_29 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 29);
        public static ParameterAddress P1_1817_0_30 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 30);
        public static ParameterAddress P1_1817_0_31 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 31);
        public static ParameterAddress P1_1817_0_32 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 32);
        public static ParameterAddress P1_1817_0_33 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 33);
        public static ParameterAddress P1_1817_0_34 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 34);
        public static ParameterAddress P1_1817_0_35 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 35);
        public static ParameterAddress P1_1817_0_36 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 36);
        public static ParameterAddress P1_1817_0_37 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 37);
        public static ParameterAddress P1_1817_0_38 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 38);
        public static ParameterAddress P1_1817_0_39 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 39);
        public static ParameterAddress P1_1817_0_40 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 40);
        public static ParameterAddress P1_1817_0_41 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 41);
        public static ParameterAddress P1_1817_0_42 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 42);
        public static ParameterAddress P1_1817_0_43 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 43);
        public static ParameterAddress P1_1817_0_44 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 44);
        public static ParameterAddress P1_1817_0_45 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 45);
        public static ParameterAddress P1_1817_0_46 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 46);
        public static ParameterAddress P1_1817_0_47 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 47);
        public static ParameterAddress P1_1817_0_48 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 48);
        public static ParameterAddress P1_1817_0_49 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 49);
        /// <summary>
        /// The string literal is repeated on every line rather than taken from a shared constant,
        /// so a spelling change in one line would alter only that property's first argument. The
        /// compiler would not flag the difference, so any rename has to touch every line in the
        /// run.
        /// </summary>
        public static ParameterAddress P1_1817_0_50 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 50);
        public static ParameterAddress P1_1817_0_51 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 51);
        public static ParameterAddress P1_1817_0_52 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 52);
        public static ParameterAddress P1_1817_0_53 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 53);
        public static ParameterAddress P1_1817_0_54 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 54);
        public static ParameterAddress P1_1817_0_55 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 55);
        public static ParameterAddress P1_1817_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 56);
        public static ParameterAddress P1_1817_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 57);
        public static ParameterAddress P1_1817_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 58);
        public static ParameterAddress P1_1817_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 59);
        public static ParameterAddress P1_1817_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 60);
        public static ParameterAddress P1_1817_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 61);
        public static ParameterAddress P1_1817_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 62);
        public static ParameterAddress P1_1817_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 63);
        public static ParameterAddress P1_1817_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 64);
        public static ParameterAddress P1_1817_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 65);
        public static ParameterAddress P1_1817_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 66);
        public static ParameterAddress P1_1817_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 67);
        public static ParameterAddress P1_1817_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 68);
        public static ParameterAddress P1_1817_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 69);
        public static ParameterAddress P1_1817_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 70);
        public static ParameterAddress P1_1817_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 71);
        public static ParameterAddress P1_1817_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 72);
        public static ParameterAddress P1_1817_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 73);
        public static ParameterAddress P1_1817_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 74);
        public static ParameterAddress P1_1817_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 75);
        public static ParameterAddress P1_1817_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 76);
        public static ParameterAddress P1_1817_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 77);
        public static ParameterAddress P1_1817_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 78);
        public static ParameterAddress P1_1817_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 79);
        public static ParameterAddress P1_1817_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 80);
        public static ParameterAddress P1_1817_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 81);
        public static ParameterAddress P1_1817_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 82);
        public static ParameterAddress P1_1817_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 83);
        public static ParameterAddress P1_1817_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 84);
        public static ParameterAddress P1_1817_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 85);
        public static ParameterAddress P1_1817_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 86);
        public static ParameterAddress P1_1817_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 87);
        public static ParameterAddress P1_1817_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 88);
        public static ParameterAddress P1_1817_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 89);
        public static ParameterAddress P1_1817_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 90);
        /// <summary>
        /// Because the run has no gaps, a caller can rely on a property existing for each final
        /// value from 11 through 103 inclusive, 93 in all. Values outside that range have no
        /// matching property here.
        /// </summary>
        public static ParameterAddress P1_1817_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 91);
        public static ParameterAddress P1_1817_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 92);
        public static ParameterAddress P1_1817_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 93);
        public static ParameterAddress P1_1817_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 94);
        public static ParameterAddress P1_1817_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 95);
        public static ParameterAddress P1_1817_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 96);
        public static ParameterAddress P1_1817_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 97);
        public static ParameterAddress P1_1817_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 98);
        public static ParameterAddress P1_1817_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 99);
        /// <summary>
        /// From here on the suffix has three digits and names carry no leading zeros. Sorted as
        /// text, which is how reflection listings or editor completion may order members,
        /// P1_1817_0_100 comes before P1_1817_0_11, so text order does not follow numeric order.
        /// Sort by the final constructor argument, not by name, when numeric order matters.
        /// </summary>
        public static ParameterAddress P1_1817_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 100);
        public static ParameterAddress P1_1817_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 101);
        public static ParameterAddress P1_1817_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 102);
        /// <summary>
        /// This is the highest final value in the run. A new address for 104 would follow the same
        /// pattern, with the name suffix and the last argument both set to 104 and the first four
        /// arguments left unchanged.
        /// </summary>
        public static ParameterAddress P1_1817_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 103);
    }
}
