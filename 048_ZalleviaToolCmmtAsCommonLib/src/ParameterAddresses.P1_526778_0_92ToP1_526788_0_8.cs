/*
 * Provides a fixed set of ParameterAddress values as static get-only properties. Each getter
 * builds a new ParameterAddress from five literal constants every time it is read. Every property
 * passes the same string, "RecordTableDataFieldUnion", with 1 as the second argument and 0 as the
 * fourth, so only the third and fifth arguments differ between properties. Each name spells out
 * those numbers in order: P1_526778_0_92 stands for the arguments 1, 526778, 0, 92, so a caller
 * picks an address by name at compile time. Nothing is cached or stored in the class, so the
 * properties share no state and can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib {
    public static partial class ParameterAddresses {
        /// <summary>
        /// First of 36 properties whose third argument is 526778; their last argument runs from 92
        /// through 127 with no gaps, one property per value. The getter has no backing field, so
        /// two reads of P1_526778_0_92 run the ParameterAddress constructor twice. A caller that
        /// needs one instance across several uses has to hold on to it.
        /// </summary>
        public static ParameterAddress P1_526778_0_92 {
            get {
                // The arguments are literal constants, so the result depends on nothing outside
                // this line. Changing the property name without changing these numbers, or the
                // reverse, breaks the name-to-arguments match that every property in this class
                // keeps.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 92);
            }
        }

        public static ParameterAddress P1_526778_0_93 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 93);
            }
        }

        public static ParameterAddress P1_526778_0_94 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 94);
            }
        }

        public static ParameterAddress P1_526778_0_95 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 95);
            }
        }

        public static ParameterAddress P1_526778_0_96 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 96);
            }
        }

        public static ParameterAddress P1_526778_0_97 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 97);
            }
        }

        public static ParameterAddress P1_526778_0_98 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 98);
            }
        }

        public static ParameterAddress P1_526778_0_99 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 99);
            }
        }

        /// <summary>
        /// From here the last argument has three digits and the name grows with it: P1_526778_0_100
        /// yields ("RecordTableDataFieldUnion", 1, 526778, 0, 100). The number in the name is
        /// written without padding.
        /// </summary>
        public static ParameterAddress P1_526778_0_100 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 100);
            }
        }

        public static ParameterAddress P1_526778_0_101 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 101);
            }
        }

        public static ParameterAddress P1_526778_0_102 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 102);
            }
        }

        public static ParameterAddress P1_526778_0_103 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 103);
            }
        }

        public static ParameterAddress P1_526778_0_104 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 104);
            }
        }

        public static ParameterAddress P1_526778_0_105 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 105);
            }
        }

        public static ParameterAddress P1_526778_0_106 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 106);
            }
        }

        public static ParameterAddress P1_526778_0_107 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 107);
            }
        }

        public static ParameterAddress P1_526778_0_108 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 108);
            }
        }

        public static ParameterAddress P1_526778_0_109 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 109);
            }
        }

        public static ParameterAddress P1_526778_0_110 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 110);
            }
        }

        /// <summary>
        /// Mid-group example of the pattern: the name ends in 111, and the last constructor
        /// argument is 111, with the other four arguments unchanged from the rest of the 526778
        /// group.
        /// </summary>
        public static ParameterAddress P1_526778_0_111 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 111);
            }
        }

        public static ParameterAddress P1_526778_0_112 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 112);
            }
        }

        public static ParameterAddress P1_526778_0_113 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 113);
            }
        }

        public static ParameterAddress P1_526778_0_114 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 114);
            }
        }

        public static ParameterAddress P1_526778_0_115 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 115);
            }
        }

        public static ParameterAddress P1_526778_0_116 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 116);
            }
        }

        public static ParameterAddress P1_526778_0_117 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 117);
            }
        }

        public static ParameterAddress P1_526778_0_118 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 118);
            }
        }

        /// <summary>
        /// Only the last argument separates this property from its neighbours: P1_526778_0_118
        /// passes 118 and P1_526778_0_120 passes 120, and all else is identical.
        /// </summary>
        public static ParameterAddress P1_526778_0_119 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 119);
            }
        }

        public static ParameterAddress P1_526778_0_120 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 120);
            }
        }

        public static ParameterAddress P1_526778_0_121 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 121);
            }
        }

        public static ParameterAddress P1_526778_0_122 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 122);
            }
        }

        public static ParameterAddress P1_526778_0_123 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 123);
            }
        }

        public static ParameterAddress P1_526778_0_124 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 124);
            }
        }

        public static ParameterAddress P1_526778_0_125 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 125);
            }
        }

        public static ParameterAddress P1_526778_0_126 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 126);
            }
        }

        /// <summary>
        /// Last property with 526778 as its third argument, and 127 is the highest last argument in
        /// this group. The next property moves the third argument to 526779 and starts the last
        /// argument again at 0.
        /// </summary>
        public static ParameterAddress P1_526778_0_127 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 127);
            }
        }

        /// <summary>
        /// Opens the 526779 group of 16 properties, whose last argument runs from 0 to 15. Apart
        /// from the third argument, the calls match the 526778 group, so the third and fifth
        /// numbers alone tell the resulting addresses apart.
        /// </summary>
        public static ParameterAddress P1_526779_0_0 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 0);
            }
        }

        public static ParameterAddress P1_526779_0_1 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 1);
            }
        }

        public static ParameterAddress P1_526779_0_2 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 2);
            }
        }

        public static ParameterAddress P1_526779_0_3 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 3);
            }
        }

        public static ParameterAddress P1_526779_0_4 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 4);
            }
        }

        public static ParameterAddress P1_526779_0_5 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 5);
            }
        }

        public static ParameterAddress P1_526779_0_6 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 6);
            }
        }

        public static ParameterAddress P1_526779_0_7 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 7);
            }
        }

        /// <summary>
        /// Example from this group: P1_526779_0_8 yields ("RecordTableDataFieldUnion", 1, 526779,
        /// 0, 8). It differs from P1_526778_0_8's pattern only in the third argument.
        /// </summary>
        public static ParameterAddress P1_526779_0_8 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 8);
            }
        }

        public static ParameterAddress P1_526779_0_9 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 9);
            }
        }

        public static ParameterAddress P1_526779_0_10 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 10);
            }
        }

        public static ParameterAddress P1_526779_0_11 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 11);
            }
        }

        public static ParameterAddress P1_526779_0_12 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 12);
            }
        }

        public static ParameterAddress P1_526779_0_13 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 13);
            }
        }

        public static ParameterAddress P1_526779_0_14 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 14);
            }
        }

        /// <summary>
        /// Closes the 526779 group at 15. The next property jumps the third argument from 526779 to
        /// 526786, and the name follows the jump exactly, so a name alone tells which constructor
        /// arguments it produces.
        /// </summary>
        public static ParameterAddress P1_526779_0_15 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526779, 0, 15);
            }
        }

        /// <summary>
        /// Opens the 526786 group, again 16 properties with last arguments 0 to 15, built the same
        /// way: P1_526786_0_3 yields ("RecordTableDataFieldUnion", 1, 526786, 0, 3).
        /// </summary>
        public static ParameterAddress P1_526786_0_0 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 0);
            }
        }

        public static ParameterAddress P1_526786_0_1 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 1);
            }
        }

        public static ParameterAddress P1_526786_0_2 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 2);
            }
        }

        public static ParameterAddress P1_526786_0_3 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 3);
            }
        }

        public static ParameterAddress P1_526786_0_4 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 4);
            }
        }

        public static ParameterAddress P1_526786_0_5 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 5);
            }
        }

        public static ParameterAddress P1_526786_0_6 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 6);
            }
        }

        public static ParameterAddress P1_526786_0_7 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 7);
            }
        }

        /// <summary>
        /// Like every getter here, this one takes no input and cannot fail on bad data of its own.
        /// Whatever checks ParameterAddress makes on its arguments apply equally to every property
        /// in the class.
        /// </summary>
        public static ParameterAddress P1_526786_0_8 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 8);
            }
        }

        public static ParameterAddress P1_526786_0_9 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 9);
            }
        }

        public static ParameterAddress P1_526786_0_10 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 10);
            }
        }

        public static ParameterAddress P1_526786_0_11 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 11);
            }
        }

        public static ParameterAddress P1_526786_0_12 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 12);
            }
        }

        public static ParameterAddress P1_526786_0_13 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 13);
            }
        }

        public static ParameterAddress P1_526786_0_14 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 14);
            }
        }

        /// <summary>
        /// Ends the 526786 group. P1_526786_0_15 and P1_526779_0_15 share every argument except the
        /// third, which is 526786 against 526779.
        /// </summary>
        public static ParameterAddress P1_526786_0_15 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526786, 0, 15);
            }
        }

        /// <summary>
        /// Opens the 526787 group, the third group in this file whose 16 properties cover last
        /// arguments 0 through 15.
        /// </summary>
        public static ParameterAddress P1_526787_0_0 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 0);
            }
        }

        public static ParameterAddress P1_526787_0_1 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 1);
            }
        }

        public static ParameterAddress P1_526787_0_2 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 2);
            }
        }

        public static ParameterAddress P1_526787_0_3 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 3);
            }
        }

        public static ParameterAddress P1_526787_0_4 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 4);
            }
        }

        public static ParameterAddress P1_526787_0_5 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 5);
            }
        }

        public static ParameterAddress P1_526787_0_6 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 6);
            }
        }

        public static ParameterAddress P1_526787_0_7 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 7);
            }
        }

        /// <summary>
        /// Example: P1_526787_0_8 yields ("RecordTableDataFieldUnion", 1, 526787, 0, 8). The same
        /// last argument appears in the 526779, 526786 and 526788 groups, so both numbers are
        /// needed to name one address.
        /// </summary>
        public static ParameterAddress P1_526787_0_8 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 8);
            }
        }

        public static ParameterAddress P1_526787_0_9 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 9);
            }
        }

        public static ParameterAddress P1_526787_0_10 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 10);
            }
        }

        public static ParameterAddress P1_526787_0_11 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 11);
            }
        }

        public static ParameterAddress P1_526787_0_12 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 12);
            }
        }

        public static ParameterAddress P1_526787_0_13 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 13);
            }
        }

        public static ParameterAddress P1_526787_0_14 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 14);
            }
        }

        /// <summary>
        /// Ends the 526787 group at 15. The next group keeps the same pattern but has fewer
        /// properties.
        /// </summary>
        public static ParameterAddress P1_526787_0_15 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526787, 0, 15);
            }
        }

        /// <summary>
        /// Opens the 526788 group, which in this file has 9 properties with last arguments 0
        /// through 8, rather than the 16 of the three groups before it.
        /// </summary>
        public static ParameterAddress P1_526788_0_0 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 0);
            }
        }

        public static ParameterAddress P1_526788_0_1 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 1);
            }
        }

        public static ParameterAddress P1_526788_0_2 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 2);
            }
        }

        public static ParameterAddress P1_526788_0_3 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 3);
            }
        }

        /// <summary>
        /// Example: P1_526788_0_4 yields ("RecordTableDataFieldUnion", 1, 526788, 0, 4), following
        /// the same name-to-arguments rule as every other property here.
        /// </summary>
        public static ParameterAddress P1_526788_0_4 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 4);
            }
        }

        public static ParameterAddress P1_526788_0_5 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 5);
            }
        }

        public static ParameterAddress P1_526788_0_6 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 6);
            }
        }

        public static ParameterAddress P1_526788_0_7 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 7);
            }
        }

        /// <summary>
        /// Final property in this file, building ("RecordTableDataFieldUnion", 1, 526788, 0, 8).
        /// Like all the others, it is get-only and rebuilds its value on each read. Across the five
        /// groups, the file holds 36 + 16 + 16 + 16 + 9 = 93 properties.
        /// </summary>
        public static ParameterAddress P1_526788_0_8 {
            get {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 8);
            }
        }
    }
}
