/*
 * Exposes a fixed list of static ParameterAddress values, each built from the same text label, the
 * number 1, a third argument of 1817 or 1818, the number 0 and a last argument that counts up.
 * Every property is an expression-bodied getter, so each read calls the ParameterAddress
 * constructor again with its literal arguments and keeps no shared state. The entries run in
 * order: 1817 with last arguments 104 through 127, then 1818 with last arguments 0 through 68.
 * Each member depends only on its own constants, so the members can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name spells out the four numeric arguments in order, separated by underscores after
        /// the letter P, so P1_1817_0_104 builds 1, 1817, 0 and 104. Keeping the name and the
        /// arguments in step is what lets a reader find an address by its numbers. Editing only one
        /// side makes the name describe a different address from the one it builds.
        /// </summary>
        public static ParameterAddress P1_1817_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 104);

        public static ParameterAddress P1_1817_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 105);

        public static ParameterAddress P1_1817_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 106);

        /// <summary>
        /// Nothing is cached here. Two reads of the same property produce two separately
        /// constructed results, so code that needs one shared instance must store it itself.
        /// </summary>
        public static ParameterAddress P1_1817_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 107);

        public static ParameterAddress P1_1817_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 108);

        public static ParameterAddress P1_1817_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 109);

        public static ParameterAddress P1_1817_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 110);

        public static ParameterAddress P1_1817_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 111);

        /// <summary>
        /// The string argument is the same literal in every entry and is passed to the constructor
        /// as written, so a change to the label has to be made in each property to keep the entries
        /// uniform.
        /// </summary>
        public static ParameterAddress P1_1817_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 112);

        public static ParameterAddress P1_1817_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 113);

        public static ParameterAddress P1_1817_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 114);

        public static ParameterAddress P1_1817_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 115);

        public static ParameterAddress P1_1817_0_116 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 116);

        public static ParameterAddress P1_1817_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 117);

        /// <summary>
        /// In the 1817 run the last argument rises by exactly one from entry to entry, so each
        /// neighbour's name follows from this one: 118 comes after 117 and before 119.
        /// </summary>
        public static ParameterAddress P1_1817_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 118);

        public static ParameterAddress P1_1817_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 119);

        public static ParameterAddress P1_1817_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 120);

        public static ParameterAddress P1_1817_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 121);

        public static ParameterAddress P1_1817_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 122);

        public static ParameterAddress P1_1817_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 123);

        public static ParameterAddress P1_1817_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 124);

        public static ParameterAddress P1_1817_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 125);

        public static ParameterAddress P1_1817_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 126);

        /// <summary>
        /// Index 127 is the last entry with 1817 here. The next property switches the third
        /// argument to 1818 and restarts the last argument at 0.
        /// </summary>
        public static ParameterAddress P1_1817_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 127);

        /// <summary>
        /// Worked trace: reading P1_1818_0_0 calls the constructor with the label, 1, 1818, 0 and
        /// 0. Only the third and last arguments differ from the entry before, with 1817 becoming
        /// 1818 and 127 becoming 0.
        /// </summary>
        public static ParameterAddress P1_1818_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 0);

        public static ParameterAddress P1_1818_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 1);

        public static ParameterAddress P1_1818_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 2);

        public static ParameterAddress P1_1818_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 3);

        public static ParameterAddress P1_1818_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 4);

        public static ParameterAddress P1_1818_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 5);

        public static ParameterAddress P1_1818_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 6);

        public static ParameterAddress P1_1818_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 7);

        public static ParameterAddress P1_1818_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 8);

        public static ParameterAddress P1_1818_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 9);

        /// <summary>
        /// From index 10 the names have two-digit suffixes, so an ordinal string sort of the names
        /// places P1_1818_0_10 ahead of P1_1818_0_2. Putting these in numeric order requires
        /// parsing the final segment of the name.
        /// </summary>
        public static ParameterAddress P1_1818_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 10);

        public static ParameterAddress P1_1818_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 11);

        public static ParameterAddress P1_1818_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 12);

        public static ParameterAddress P1_1818_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 13);

        public static ParameterAddress P1_1818_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 14);

        public static ParameterAddress P1_1818_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 15);

        public static ParameterAddress P1_1818_0_16 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 16);

        public static ParameterAddress P1_1818_0_17 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 17);

        public static ParameterAddress P1_1818_0_18 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 18);

        public static ParameterAddress P1_1818_0_19 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 19);

        public static ParameterAddress P1_1818_0_20 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 20);

        public static ParameterAddress P1_1818_0_21 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 21);

        /// <summary>
        /// Each member is a property, not a field, so it cannot be passed by ref or out and has no
        /// static initializer. Its value exists only from the caller's access onward.
        /// </summary>
        public static ParameterAddress P1_1818_0_22 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 22);

        public static ParameterAddress P1_1818_0_23 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 23);

        public static ParameterAddress P1_1818_0_24 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 24);

        public static ParameterAddress P1_1818_0_25 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 25);

        public static ParameterAddress P1_1818_0_26 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 26);

        public static ParameterAddress P1_1818_0_27 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 27);

        public static ParameterAddress P1_1818_0_28 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 28);

        public static ParameterAddress P1_1818_0_29 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 29);

        public static ParameterAddress P1_1818_0_30 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 30);

        public static ParameterAddress P1_1818_0_31 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 31);

        /// <summary>
        /// A property is evaluated only when it is accessed, so any exception the constructor
        /// throws for these arguments appears at the caller's access, not when the class is first
        /// loaded.
        /// </summary>
        public static ParameterAddress P1_1818_0_32 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 32);

        public static ParameterAddress P1_1818_0_33 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 33);

        public static ParameterAddress P1_1818_0_34 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 34);

        public static ParameterAddress P1_1818_0_35 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 35);

        public static ParameterAddress P1_1818_0_36 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 36);

        /// <summary>
        /// The values 1 and 0 in the second and fourth positions are the same in every entry shown,
        /// while the third and fifth positions are the ones that vary across the list.
        /// </summary>
        public static ParameterAddress P1_1818_0_37 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 37);

        public static ParameterAddress P1_1818_0_38 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 38);

        public static ParameterAddress P1_1818_0_39 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 39);

        public static ParameterAddress P1_1818_0_40 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 40);

        public static ParameterAddress P1_1818_0_41 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 41);

        public static ParameterAddress P1_1818_0_42 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 42);

        public static ParameterAddress P1_1818_0_43 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 43);

        public static ParameterAddress P1_1818_0_44 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 44);

        public static ParameterAddress P1_1818_0_45 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 45);

        public static ParameterAddress P1_1818_0_46 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 46);

        public static ParameterAddress P1_1818_0_47 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 47);

        public static ParameterAddress P1_1818_0_48 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 48);

        public static ParameterAddress P1_1818_0_49 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 49);

        public static ParameterAddress P1_1818_0_50 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 50);

        public static ParameterAddress P1_1818_0_51 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 51);

        /// <summary>
        /// No two entries pass the same set of arguments. Adding a property that repeats an
        /// existing set would give one address two names.
        /// </summary>
        public static ParameterAddress P1_1818_0_52 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 52);

        public static ParameterAddress P1_1818_0_53 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 53);

        public static ParameterAddress P1_1818_0_54 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 54);

        public static ParameterAddress P1_1818_0_55 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 55);

        public static ParameterAddress P1_1818_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 56);

        public static ParameterAddress P1_1818_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 57);

        public static ParameterAddress P1_1818_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 58);

        public static ParameterAddress P1_1818_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 59);

        public static ParameterAddress P1_1818_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 60);

        public static ParameterAddress P1_1818_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 61);

        public static ParameterAddress P1_1818_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 62);

        public static ParameterAddress P1_1818_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 63);

        public static ParameterAddress P1_1818_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 64);

        public static ParameterAddress P1_1818_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 65);

        public static ParameterAddress P1_1818_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 66);

        public static ParameterAddress P1_1818_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 67);

        /// <summary>
        /// Index 68 is the last 1818 entry here, and the run from 0 to 68 has no gaps, so an entry
        /// for 69 would follow this one using the same naming and argument pattern.
        /// </summary>
        public static ParameterAddress P1_1818_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 68);
    }
}
