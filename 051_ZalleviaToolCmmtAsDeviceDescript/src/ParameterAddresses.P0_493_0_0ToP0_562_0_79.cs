/*
 * Exposes a fixed table of ParameterAddress values as static read-only properties, each built from
 * a type-name string followed by four integers. The property name repeats those four integers in
 * order, separated by underscores, so P0_523_0_0 yields ("FLOAT32", 0, 523, 0, 0). Every getter is
 * an expression body, so each read constructs a new instance instead of returning a stored one,
 * and two reads of the same property give two separate objects. The table holds no state, so it
 * needs no initialization and no particular order of access.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// For every entry from here through P0_561_0_0 the first, third and fourth integers are
        /// all 0, so these entries differ only in the second integer and the type string. The
        /// second integers rise but skip values, for example from 495 to 501, so a new entry's
        /// numbers cannot be worked out from its neighbours.
        /// </summary>
        public static ParameterAddress P0_493_0_0 => new ParameterAddress("FLOAT32", 0, 493, 0, 0);
        public static ParameterAddress P0_494_0_0 => new ParameterAddress("FLOAT32", 0, 494, 0, 0);
        public static ParameterAddress P0_495_0_0 => new ParameterAddress("FLOAT32", 0, 495, 0, 0);
        /// <summary>
        /// The first argument is passed as a literal string and is not limited to primitive names
        /// such as FLOAT32; here it names DiagnosisLevel and DiagnosisOptions. Because the string
        /// is taken verbatim, its spelling and case have to be copied exactly when an entry is
        /// added or changed.
        /// </summary>
        public static ParameterAddress P0_501_0_0 => new ParameterAddress("DiagnosisLevel", 0, 501, 0, 0);
        /// <summary>
        /// From 501 to 518 the entries come in DiagnosisLevel/DiagnosisOptions pairs on consecutive
        /// numbers: 501 with 502, 503 with 504, and 517 with 518.
        /// </summary>
        public static ParameterAddress P0_502_0_0 => new ParameterAddress("DiagnosisOptions", 0, 502, 0, 0);
        public static ParameterAddress P0_503_0_0 => new ParameterAddress("DiagnosisLevel", 0, 503, 0, 0);
        public static ParameterAddress P0_504_0_0 => new ParameterAddress("DiagnosisOptions", 0, 504, 0, 0);
        public static ParameterAddress P0_517_0_0 => new ParameterAddress("DiagnosisLevel", 0, 517, 0, 0);
        public static ParameterAddress P0_518_0_0 => new ParameterAddress("DiagnosisOptions", 0, 518, 0, 0);
        /// <summary>
        /// P0_519_0_0 is a DiagnosisLevel with no DiagnosisOptions on the next number. Entry 520 is
        /// FLOAT32, so the pairing seen above does not continue here.
        /// </summary>
        public static ParameterAddress P0_519_0_0 => new ParameterAddress("DiagnosisLevel", 0, 519, 0, 0);
        /// <summary>
        /// Four FLOAT32 entries sit on the consecutive numbers 520 through 523, which is the only
        /// unbroken run of one type in this part of the table.
        /// </summary>
        public static ParameterAddress P0_520_0_0 => new ParameterAddress("FLOAT32", 0, 520, 0, 0);
        public static ParameterAddress P0_521_0_0 => new ParameterAddress("FLOAT32", 0, 521, 0, 0);
        public static ParameterAddress P0_522_0_0 => new ParameterAddress("FLOAT32", 0, 522, 0, 0);
        public static ParameterAddress P0_523_0_0 => new ParameterAddress("FLOAT32", 0, 523, 0, 0);
        /// <summary>
        /// TraceState appears at both 556 and 561. Between them lie one SINT32 entry and three
        /// UINT32 entries, so in this stretch an entry's type cannot be inferred from its position.
        /// </summary>
        public static ParameterAddress P0_556_0_0 => new ParameterAddress("TraceState", 0, 556, 0, 0);
        public static ParameterAddress P0_557_0_0 => new ParameterAddress("SINT32", 0, 557, 0, 0);
        /// <summary>
        /// Entries 558, 559 and 560 share the UINT32 type string and differ only in the second
        /// integer.
        /// </summary>
        public static ParameterAddress P0_558_0_0 => new ParameterAddress("UINT32", 0, 558, 0, 0);
        public static ParameterAddress P0_559_0_0 => new ParameterAddress("UINT32", 0, 559, 0, 0);
        public static ParameterAddress P0_560_0_0 => new ParameterAddress("UINT32", 0, 560, 0, 0);
        public static ParameterAddress P0_561_0_0 => new ParameterAddress("TraceState", 0, 561, 0, 0);
        /// <summary>
        /// From here to the end, 80 BOOL entries share the leading integers 0, 562, 0 and differ
        /// only in the fourth integer, which runs from 0 to 79 without gaps. This is the only place
        /// in the table where the fourth integer is ever non-zero.
        /// </summary>
        public static ParameterAddress P0_562_0_0 => new ParameterAddress("BOOL", 0, 562, 0, 0);
        /// <summary>
        /// The suffix after the last underscore must match the last constructor argument. For
        /// P0_562_0_1 both are 1. When a line is copied to make a new entry, both the name and the
        /// argument have to be edited together, or the name will point at a different address than
        /// it states.
        /// </summary>
        public static ParameterAddress P0_562_0_1 => new ParameterAddress("BOOL", 0, 562, 0, 1);
        public static ParameterAddress P0_562_0_2 => new ParameterAddress("BOOL", 0, 562, 0, 2);
        public static ParameterAddress P0_562_0_3 => new ParameterAddress("BOOL", 0, 562, 0, 3);
        public static ParameterAddress P0_562_0_4 => new ParameterAddress("BOOL", 0, 562, 0, 4);
        public static ParameterAddress P0_562_0_5 => new ParameterAddress("BOOL", 0, 562, 0, 5);
        public static ParameterAddress P0_562_0_6 => new ParameterAddress("BOOL", 0, 562, 0, 6);
        public static ParameterAddress P0_562_0_7 => new ParameterAddress("BOOL", 0, 562, 0, 7);
        public static ParameterAddress P0_562_0_8 => new ParameterAddress("BOOL", 0, 562, 0, 8);
        public static ParameterAddress P0_562_0_9 => new ParameterAddress("BOOL", 0, 562, 0, 9);
        public static ParameterAddress P0_562_0_10 => new ParameterAddress("BOOL", 0, 562, 0, 10);
        public static ParameterAddress P0_562_0_11 => new ParameterAddress("BOOL", 0, 562, 0, 11);
        public static ParameterAddress P0_562_0_12 => new ParameterAddress("BOOL", 0, 562, 0, 12);
        public static ParameterAddress P0_562_0_13 => new ParameterAddress("BOOL", 0, 562, 0, 13);
        public static ParameterAddress P0_562_0_14 => new ParameterAddress("BOOL", 0, 562, 0, 14);
        public static ParameterAddress P0_562_0_15 => new ParameterAddress("BOOL", 0, 562, 0, 15);
        public static ParameterAddress P0_562_0_16 => new ParameterAddress("BOOL", 0, 562, 0, 16);
        public static ParameterAddress P0_562_0_17 => new ParameterAddress("BOOL", 0, 562, 0, 17);
        public static ParameterAddress P0_562_0_18 => new ParameterAddress("BOOL", 0, 562, 0, 18);
        public static ParameterAddress P0_562_0_19 => new ParameterAddress("BOOL", 0, 562, 0, 19);
        public static ParameterAddress P0_562_0_20 => new ParameterAddress("BOOL", 0, 562, 0, 20);
        public static ParameterAddress P0_562_0_21 => new ParameterAddress("BOOL", 0, 562, 0, 21);
        public static ParameterAddress P0_562_0_22 => new ParameterAddress("BOOL", 0, 562, 0, 22);
        public static ParameterAddress P0_562_0_23 => new ParameterAddress("BOOL", 0, 562, 0, 23);
        public static ParameterAddress P0_562_0_24 => new ParameterAddress("BOOL", 0, 562, 0, 24);
        public static ParameterAddress P0_562_0_25 => new ParameterAddress("BOOL", 0, 562, 0, 25);
        public static ParameterAddress P0_562_0_26 => new ParameterAddress("BOOL", 0, 562, 0, 26);
        public static ParameterAddress P0_562_0_27 => new ParameterAddress("BOOL", 0, 562, 0, 27);
        public static ParameterAddress P0_562_0_28 => new ParameterAddress("BOOL", 0, 562, 0, 28);
        public static ParameterAddress P0_562_0_29 => new ParameterAddress("BOOL", 0, 562, 0, 29);
        public static ParameterAddress P0_562_0_30 => new ParameterAddress("BOOL", 0, 562, 0, 30);
        public static ParameterAddress P0_562_0_31 => new ParameterAddress("BOOL", 0, 562, 0, 31);
        /// <summary>
        /// Numbering continues past 31 with the same pattern. Each name's final segment still
        /// equals its last argument, so P0_562_0_32 yields ("BOOL", 0, 562, 0, 32).
        /// </summary>
        public static ParameterAddress P0_562_0_32 => new ParameterAddress("BOOL", 0, 562, 0, 32);
        public static ParameterAddress P0_562_0_33 => new ParameterAddress("BOOL", 0, 562, 0, 33);
        public static ParameterAddress P0_562_0_34 => new ParameterAddress("BOOL", 0, 562, 0, 34);
        public static ParameterAddress P0_562_0_35 => new ParameterAddress("BOOL", 0, 562, 0, 35);
        public static ParameterAddress P0_562_0_36 => new ParameterAddress("BOOL", 0, 562, 0, 36);
        public static ParameterAddress P0_562_0_37 => new ParameterAddress("BOOL", 0, 562, 0, 37);
        public static ParameterAddress P0_562_0_38 => new ParameterAddress("BOOL", 0, 562, 0, 38);
        public static ParameterAddress P0_562_0_39 => new ParameterAddress("BOOL", 0, 562, 0, 39);
        public static ParameterAddress P0_562_0_40 => new ParameterAddress("BOOL", 0, 562, 0, 40);
        public static ParameterAddress P0_562_0_41 => new ParameterAddress("BOOL", 0, 562, 0, 41);
        public static ParameterAddress P0_562_0_42 => new ParameterAddress("BOOL", 0, 562, 0, 42);
        public static ParameterAddress P0_562_0_43 => new ParameterAddress("BOOL", 0, 562, 0, 43);
        public static ParameterAddress P0_562_0_44 => new ParameterAddress("BOOL", 0, 562, 0, 44);
        public static ParameterAddress P0_562_0_45 => new ParameterAddress("BOOL", 0, 562, 0, 45);
        public static ParameterAddress P0_562_0_46 => new ParameterAddress("BOOL", 0, 562, 0, 46);
        public static ParameterAddress P0_562_0_47 => new ParameterAddress("BOOL", 0, 562, 0, 47);
        public static ParameterAddress P0_562_0_48 => new ParameterAddress("BOOL", 0, 562, 0, 48);
        public static ParameterAddress P0_562_0_49 => new ParameterAddress("BOOL", 0, 562, 0, 49);
        public static ParameterAddress P0_562_0_50 => new ParameterAddress("BOOL", 0, 562, 0, 50);
        public static ParameterAddress P0_562_0_51 => new ParameterAddress("BOOL", 0, 562, 0, 51);
        public static ParameterAddress P0_562_0_52 => new ParameterAddress("BOOL", 0, 562, 0, 52);
        public static ParameterAddress P0_562_0_53 => new ParameterAddress("BOOL", 0, 562, 0, 53);
        public static ParameterAddress P0_562_0_54 => new ParameterAddress("BOOL", 0, 562, 0, 54);
        public static ParameterAddress P0_562_0_55 => new ParameterAddress("BOOL", 0, 562, 0, 55);
        public static ParameterAddress P0_562_0_56 => new ParameterAddress("BOOL", 0, 562, 0, 56);
        public static ParameterAddress P0_562_0_57 => new ParameterAddress("BOOL", 0, 562, 0, 57);
        public static ParameterAddress P0_562_0_58 => new ParameterAddress("BOOL", 0, 562, 0, 58);
        public static ParameterAddress P0_562_0_59 => new ParameterAddress("BOOL", 0, 562, 0, 59);
        public static ParameterAddress P0_562_0_60 => new ParameterAddress("BOOL", 0, 562, 0, 60);
        public static ParameterAddress P0_562_0_61 => new ParameterAddress("BOOL", 0, 562, 0, 61);
        public static ParameterAddress P0_562_0_62 => new ParameterAddress("BOOL", 0, 562, 0, 62);
        public static ParameterAddress P0_562_0_63 => new ParameterAddress("BOOL", 0, 562, 0, 63);
        /// <summary>
        /// The fourth integer keeps rising by exactly one per line. A duplicated or skipped value
        /// in this block would show up as two names ending in the same number, or as a gap in the
        /// sequence.
        /// </summary>
        public static ParameterAddress P0_562_0_64 => new ParameterAddress("BOOL", 0, 562, 0, 64);
        public static ParameterAddress P0_562_0_65 => new ParameterAddress("BOOL", 0, 562, 0, 65);
        public static ParameterAddress P0_562_0_66 => new ParameterAddress("BOOL", 0, 562, 0, 66);
        public static ParameterAddress P0_562_0_67 => new ParameterAddress("BOOL", 0, 562, 0, 67);
        public static ParameterAddress P0_562_0_68 => new ParameterAddress("BOOL", 0, 562, 0, 68);
        public static ParameterAddress P0_562_0_69 => new ParameterAddress("BOOL", 0, 562, 0, 69);
        public static ParameterAddress P0_562_0_70 => new ParameterAddress("BOOL", 0, 562, 0, 70);
        public static ParameterAddress P0_562_0_71 => new ParameterAddress("BOOL", 0, 562, 0, 71);
        public static ParameterAddress P0_562_0_72 => new ParameterAddress("BOOL", 0, 562, 0, 72);
        public static ParameterAddress P0_562_0_73 => new ParameterAddress("BOOL", 0, 562, 0, 73);
        public static ParameterAddress P0_562_0_74 => new ParameterAddress("BOOL", 0, 562, 0, 74);
        public static ParameterAddress P0_562_0_75 => new ParameterAddress("BOOL", 0, 562, 0, 75);
        public static ParameterAddress P0_562_0_76 => new ParameterAddress("BOOL", 0, 562, 0, 76);
        public static ParameterAddress P0_562_0_77 => new ParameterAddress("BOOL", 0, 562, 0, 77);
        public static ParameterAddress P0_562_0_78 => new ParameterAddress("BOOL", 0, 562, 0, 78);
        /// <summary>
        /// This is the last entry. Because indexing starts at 0, the 80 BOOL entries for 562 end at
        /// 79, one less than their count. Each access still allocates a new ParameterAddress, just
        /// like every other property in the table.
        /// </summary>
        public static ParameterAddress P0_562_0_79 => new ParameterAddress("BOOL", 0, 562, 0, 79);
    }
}
