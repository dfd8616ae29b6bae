/*
 * Supplies fixed ParameterAddress values as static read-only properties, so callers write
 * ParameterAddresses.P1_1836_0_71 rather than building the address by hand. Each getter calls the
 * ParameterAddress constructor with a type name string, followed by four numbers that repeat the
 * digits in the property name: P1_1838_0_5 passes 1, 1838, 0 and 5. The properties share no state
 * and need no call order, since every read builds a new value from literals alone. Three groups
 * appear: 1836 with last numbers 71 to 127 and type name "RecordTableDataFieldUnion", a single
 * 1837 entry with "SINT32", and 1838 with 0 to 35 and "MMBufferMode".
 */
using System;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// This class consists of known addresses. You can use this class instead of a String like "P1/2909/0/32"
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Returns the address 1, 1836, 0, 71 with the type name "RecordTableDataFieldUnion". The
        /// casts fix the numeric literals as ushort, uint, ushort and ushort, in that order. Only
        /// the third argument is a uint, so only it could hold a value above 65535, which is the
        /// ushort maximum; the second, third-position zero and last numbers must stay within 0 to
        /// 65535.
        /// </summary>
        public static ParameterAddress P1_1836_0_71
        {
            // The property has only a getter and no setter, so callers can read the address but
            // can never assign a different one. Because the class is static, there is no instance
            // to create before reading it.
            get
            {
                // A new ParameterAddress is constructed on every read and nothing is cached, so
                // two reads of this property never share one stored value. A caller that uses the
                // same address many times in a loop can read it once into a local variable.
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)71);
            }
        }
        /// <summary>
        /// The property name lists the four numbers in argument order, separated by underscores:
        /// P1_1836_0_72 becomes 1, 1836, 0, 72. Callers choose a property by its name and never see
        /// the literals, so a name and its arguments that drift apart would hand out a different
        /// address than the name promises, with no compile error.
        /// </summary>
        public static ParameterAddress P1_1836_0_72
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)72);
            }
        }
        public static ParameterAddress P1_1836_0_73
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)73);
            }
        }
        /// <summary>
        /// From P1_1836_0_71 onward, the last number rises by exactly one per property while the
        /// type name and the first three numbers stay fixed. P1_1836_0_74 therefore differs from
        /// its neighbours only in the fourth argument, 74.
        /// </summary>
        public static ParameterAddress P1_1836_0_74
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)74);
            }
        }
        public static ParameterAddress P1_1836_0_75
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)75);
            }
        }
        public static ParameterAddress P1_1836_0_76
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)76);
            }
        }
        /// <summary>
        /// The last argument is the only part that changes within this group. Here it is 77, which
        /// sits between 76 in the property above and 78 in the one below.
        /// </summary>
        public static ParameterAddress P1_1836_0_77
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)77);
            }
        }
        public static ParameterAddress P1_1836_0_78
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)78);
            }
        }
        public static ParameterAddress P1_1836_0_79
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)79);
            }
        }
        /// <summary>
        /// In the slash form that the class summary uses, this property stands for "P1/1836/0/80".
        /// The leading P1 matches the first argument 1, and the remaining segments map to 1836, 0
        /// and 80, in that order.
        /// </summary>
        public static ParameterAddress P1_1836_0_80
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)80);
            }
        }
        public static ParameterAddress P1_1836_0_81
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)81);
            }
        }
        public static ParameterAddress P1_1836_0_82
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)82);
            }
        }
        public static ParameterAddress P1_1836_0_83
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)83);
            }
        }
        /// <summary>
        /// The first argument is the type name string, and every 1836 entry in this file uses the
        /// same one. Because it is a plain literal, a misspelling here would still compile, since
        /// the compiler does not check the content of a string.
        /// </summary>
        public static ParameterAddress P1_1836_0_84
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)84);
            }
        }
        public static ParameterAddress P1_1836_0_85
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)85);
            }
        }
        public static ParameterAddress P1_1836_0_86
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)86);
            }
        }
        public static ParameterAddress P1_1836_0_87
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)87);
            }
        }
        /// <summary>
        /// Each block is self-contained and does not refer to any other property, so reordering or
        /// deleting one block leaves the addresses that the remaining properties return unchanged.
        /// </summary>
        public static ParameterAddress P1_1836_0_88
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)88);
            }
        }
        public static ParameterAddress P1_1836_0_89
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)89);
            }
        }
        public static ParameterAddress P1_1836_0_90
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)90);
            }
        }
        public static ParameterAddress P1_1836_0_91
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)91);
            }
        }
        /// <summary>
        /// To add an address to this group, copy a property block, then change the name suffix and
        /// the fourth literal together. If only one of them is changed, P1_1836_0_92 could end up
        /// returning a last number other than 92, and no check in this class would catch it.
        /// </summary>
        public static ParameterAddress P1_1836_0_92
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)92);
            }
        }
        public static ParameterAddress P1_1836_0_93
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)93);
            }
        }
        public static ParameterAddress P1_1836_0_94
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)94);
            }
        }
        public static ParameterAddress P1_1836_0_95
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)95);
            }
        }
        public static ParameterAddress P1_1836_0_96
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)96);
            }
        }
        public static ParameterAddress P1_1836_0_97
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)97);
            }
        }
        public static ParameterAddress P1_1836_0_98
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)98);
            }
        }
        public static ParameterAddress P1_1836_0_99
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)99);
            }
        }
        /// <summary>
        /// Three-digit last numbers start here: P1_1836_0_100 passes (ushort)100. The fourth
        /// argument is a ushort, so any value from 0 to 65535 would fit, but this group stops at
        /// 127.
        /// </summary>
        public static ParameterAddress P1_1836_0_100
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)100);
            }
        }
        public static ParameterAddress P1_1836_0_101
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)101);
            }
        }
        public static ParameterAddress P1_1836_0_102
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)102);
            }
        }
        public static ParameterAddress P1_1836_0_103
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)103);
            }
        }
        public static ParameterAddress P1_1836_0_104
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)104);
            }
        }
        public static ParameterAddress P1_1836_0_105
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)105);
            }
        }
        /// <summary>
        /// Like its neighbours, this property passes 1 as the first number and 0 as the third. Only
        /// 1836 and 106 place it in the sequence.
        /// </summary>
        public static ParameterAddress P1_1836_0_106
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)106);
            }
        }
        public static ParameterAddress P1_1836_0_107
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)107);
            }
        }
        public static ParameterAddress P1_1836_0_108
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)108);
            }
        }
        public static ParameterAddress P1_1836_0_109
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)109);
            }
        }
        public static ParameterAddress P1_1836_0_110
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)110);
            }
        }
        public static ParameterAddress P1_1836_0_111
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)111);
            }
        }
        public static ParameterAddress P1_1836_0_112
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)112);
            }
        }
        public static ParameterAddress P1_1836_0_113
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)113);
            }
        }
        /// <summary>
        /// The type name "RecordTableDataFieldUnion" is repeated literally in every 1836 getter
        /// rather than held in a shared constant. A rename therefore has to touch each block in the
        /// group, here 114 included.
        /// </summary>
        public static ParameterAddress P1_1836_0_114
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)114);
            }
        }
        public static ParameterAddress P1_1836_0_115
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)115);
            }
        }
        public static ParameterAddress P1_1836_0_116
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)116);
            }
        }
        public static ParameterAddress P1_1836_0_117
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)117);
            }
        }
        public static ParameterAddress P1_1836_0_118
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)118);
            }
        }
        public static ParameterAddress P1_1836_0_119
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)119);
            }
        }
        public static ParameterAddress P1_1836_0_120
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)120);
            }
        }
        public static ParameterAddress P1_1836_0_121
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)121);
            }
        }
        /// <summary>
        /// The address is 1, 1836, 0, 122. The pattern is the same as before: the name suffix 122
        /// and the final cast literal carry the same number.
        /// </summary>
        public static ParameterAddress P1_1836_0_122
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)122);
            }
        }
        public static ParameterAddress P1_1836_0_123
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)123);
            }
        }
        public static ParameterAddress P1_1836_0_124
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)124);
            }
        }
        public static ParameterAddress P1_1836_0_125
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)125);
            }
        }
        public static ParameterAddress P1_1836_0_126
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)126);
            }
        }
        /// <summary>
        /// Returns 1, 1836, 0, 127, the highest 1836 entry in this file. The 1836 entries here form
        /// one unbroken run of 57 properties, from 71 through 127, and all share the type name
        /// "RecordTableDataFieldUnion".
        /// </summary>
        public static ParameterAddress P1_1836_0_127
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", (ushort)1, (uint)1836, (ushort)0, (ushort)127);
            }
        }
        /// <summary>
        /// Returns 1, 1837, 0, 0. It is the only 1837 address in this file and the only one with
        /// the type name "SINT32". Unlike the groups on either side, it has a single entry, so its
        /// last number is 0 and no run follows.
        /// </summary>
        public static ParameterAddress P1_1837_0_0
        {
            get
            {
                return new ParameterAddress("SINT32", (ushort)1, (uint)1837, (ushort)0, (ushort)0);
            }
        }
        /// <summary>
        /// Starts the 1838 run. Its last number begins at 0 and counts up by one to 35, which gives
        /// 36 properties that all pass the type name "MMBufferMode".
        /// </summary>
        public static ParameterAddress P1_1838_0_0
        {
            get
            {
                // Here the third and fourth numbers are both 0, so the call passes 1, 1838, 0, 0.
                // The two zeros are separate arguments in separate positions, and the property
                // name shows them in that same order.
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)0);
            }
        }
        public static ParameterAddress P1_1838_0_1
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)1);
            }
        }
        public static ParameterAddress P1_1838_0_2
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)2);
            }
        }
        public static ParameterAddress P1_1838_0_3
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)3);
            }
        }
        public static ParameterAddress P1_1838_0_4
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)4);
            }
        }
        public static ParameterAddress P1_1838_0_5
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)5);
            }
        }
        public static ParameterAddress P1_1838_0_6
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)6);
            }
        }
        public static ParameterAddress P1_1838_0_7
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)7);
            }
        }
        public static ParameterAddress P1_1838_0_8
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)8);
            }
        }
        public static ParameterAddress P1_1838_0_9
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)9);
            }
        }
        /// <summary>
        /// P1_1838_0_10 passes 1, 1838, 0, 10. Property names carry the numbers without padding, so
        /// sorting the names as text puts P1_1838_0_10 before P1_1838_0_2, while the literal
        /// arguments keep their numeric order.
        /// </summary>
        public static ParameterAddress P1_1838_0_10
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)10);
            }
        }
        public static ParameterAddress P1_1838_0_11
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)11);
            }
        }
        public static ParameterAddress P1_1838_0_12
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)12);
            }
        }
        public static ParameterAddress P1_1838_0_13
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)13);
            }
        }
        public static ParameterAddress P1_1838_0_14
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)14);
            }
        }
        public static ParameterAddress P1_1838_0_15
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)15);
            }
        }
        /// <summary>
        /// Returns 1, 1838, 0, 16 with the type name "MMBufferMode". The second argument 1838 and
        /// the type name are the same as in every other getter of this group.
        /// </summary>
        public static ParameterAddress P1_1838_0_16
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)16);
            }
        }
        public static ParameterAddress P1_1838_0_17
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)17);
            }
        }
        public static ParameterAddress P1_1838_0_18
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)18);
            }
        }
        public static ParameterAddress P1_1838_0_19
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)19);
            }
        }
        public static ParameterAddress P1_1838_0_20
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)20);
            }
        }
        public static ParameterAddress P1_1838_0_21
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)21);
            }
        }
        public static ParameterAddress P1_1838_0_22
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)22);
            }
        }
        public static ParameterAddress P1_1838_0_23
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)23);
            }
        }
        /// <summary>
        /// The value is built fresh on each access, exactly like the properties before it, so
        /// reading P1_1838_0_24 has no effect on any other property in the class.
        /// </summary>
        public static ParameterAddress P1_1838_0_24
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)24);
            }
        }
        public static ParameterAddress P1_1838_0_25
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)25);
            }
        }
        public static ParameterAddress P1_1838_0_26
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)26);
            }
        }
        public static ParameterAddress P1_1838_0_27
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)27);
            }
        }
        public static ParameterAddress P1_1838_0_28
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)28);
            }
        }
        public static ParameterAddress P1_1838_0_29
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)29);
            }
        }
        public static ParameterAddress P1_1838_0_30
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)30);
            }
        }
        /// <summary>
        /// The last number is 31. The remaining 1838 properties continue one step at a time up to
        /// 35, with nothing else changing in the constructor call.
        /// </summary>
        public static ParameterAddress P1_1838_0_31
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)31);
            }
        }
        public static ParameterAddress P1_1838_0_32
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)32);
            }
        }
        public static ParameterAddress P1_1838_0_33
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)33);
            }
        }
        public static ParameterAddress P1_1838_0_34
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)34);
            }
        }
        /// <summary>
        /// This is the last property in the file and the end of the 1838 run. It passes 1, 1838, 0,
        /// 35 with the type name "MMBufferMode", matching every 1838 entry before it except for the
        /// final number.
        /// </summary>
        public static ParameterAddress P1_1838_0_35
        {
            get
            {
                return new ParameterAddress("MMBufferMode", (ushort)1, (uint)1838, (ushort)0, (ushort)35);
            }
        }
    }
}
