/*
 * Supplies a fixed run of ParameterAddress values as static read-only properties on a static
 * partial class, so callers refer to them by name instead of repeating constructor arguments.
 * Every property passes the same four leading arguments ("RecordTableDataFieldUnion", 1, 526792,
 * 0), and only the fifth changes, from 23 up to 115 in steps of one, giving 93 entries with no
 * gaps. Each property is expression-bodied, so its getter runs the constructor again on every read
 * and nothing is cached or shared between reads. No property depends on another, and no order of
 * access is required.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each identifier spells out the numeric constructor arguments joined by underscores, so
        /// P1_526792_0_23 passes 1, 526792, 0 and 23. The compiler does not tie the name to the
        /// arguments. Anyone adding or editing an entry has to keep the two in step by hand, or the
        /// name will point at a different address than it claims.
        /// </summary>
        public static ParameterAddress P1_526792_0_23 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 23);

        /// <summary>
        /// Reading this property twice yields two separately constructed objects. Whether they
        /// compare equal therefore depends on how ParameterAddress defines equality, not on
        /// reference identity. If ParameterAddress is a class without value equality, a check like
        /// ReferenceEquals or == between two reads may be false even though the arguments match.
        /// </summary>
        public static ParameterAddress P1_526792_0_24 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 24);

        public static ParameterAddress P1_526792_0_25 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 25);

        public static ParameterAddress P1_526792_0_26 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 26);

        public static ParameterAddress P1_526792_0_27 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 27);

        public static ParameterAddress P1_526792_0_28 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 28);

        public static ParameterAddress P1_526792_0_29 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 29);

        public static ParameterAddress P1_526792_0_30 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 30);

        public static ParameterAddress P1_526792_0_31 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 31);

        public static ParameterAddress P1_526792_0_32 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 32);

        public static ParameterAddress P1_526792_0_33 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 33);

        public static ParameterAddress P1_526792_0_34 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 34);

        public static ParameterAddress P1_526792_0_35 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 35);

        public static ParameterAddress P1_526792_0_36 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 36);

        public static ParameterAddress P1_526792_0_37 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 37);

        public static ParameterAddress P1_526792_0_38 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 38);

        /// <summary>
        /// Because this is a partial class, member names must be unique across every part of
        /// ParameterAddresses. Declaring another P1_526792_0_39 anywhere else in the class is a
        /// compile-time error rather than an override or a silent replacement. That holds for any
        /// of the names here.
        /// </summary>
        public static ParameterAddress P1_526792_0_39 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 39);

        public static ParameterAddress P1_526792_0_40 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 40);

        public static ParameterAddress P1_526792_0_41 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 41);

        public static ParameterAddress P1_526792_0_42 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 42);

        public static ParameterAddress P1_526792_0_43 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 43);

        public static ParameterAddress P1_526792_0_44 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 44);

        public static ParameterAddress P1_526792_0_45 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 45);

        public static ParameterAddress P1_526792_0_46 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 46);

        public static ParameterAddress P1_526792_0_47 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 47);

        public static ParameterAddress P1_526792_0_48 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 48);

        /// <summary>
        /// Declaration order has no effect on behaviour. Each getter is independent, and no static
        /// constructor or field initializer runs, so reading this entry before or after its
        /// neighbours makes no difference.
        /// </summary>
        public static ParameterAddress P1_526792_0_49 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 49);

        public static ParameterAddress P1_526792_0_50 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 50);

        public static ParameterAddress P1_526792_0_51 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 51);

        public static ParameterAddress P1_526792_0_52 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 52);

        public static ParameterAddress P1_526792_0_53 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 53);

        public static ParameterAddress P1_526792_0_54 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 54);

        public static ParameterAddress P1_526792_0_55 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 55);

        public static ParameterAddress P1_526792_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 56);

        public static ParameterAddress P1_526792_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 57);

        public static ParameterAddress P1_526792_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 58);

        public static ParameterAddress P1_526792_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 59);

        public static ParameterAddress P1_526792_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 60);

        public static ParameterAddress P1_526792_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 61);

        public static ParameterAddress P1_526792_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 62);

        public static ParameterAddress P1_526792_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 63);

        public static ParameterAddress P1_526792_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 64);

        public static ParameterAddress P1_526792_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 65);

        public static ParameterAddress P1_526792_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 66);

        public static ParameterAddress P1_526792_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 67);

        public static ParameterAddress P1_526792_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 68);

        /// <summary>
        /// If ParameterAddress has settable state, changing the object returned here affects only
        /// that one object. The next read of P1_526792_0_69 constructs a new one from the literal
        /// arguments, so callers that need a modified address must keep their own reference.
        /// </summary>
        public static ParameterAddress P1_526792_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 69);

        public static ParameterAddress P1_526792_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 70);

        public static ParameterAddress P1_526792_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 71);

        public static ParameterAddress P1_526792_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 72);

        public static ParameterAddress P1_526792_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 73);

        public static ParameterAddress P1_526792_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 74);

        public static ParameterAddress P1_526792_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 75);

        public static ParameterAddress P1_526792_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 76);

        public static ParameterAddress P1_526792_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 77);

        public static ParameterAddress P1_526792_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 78);

        public static ParameterAddress P1_526792_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 79);

        public static ParameterAddress P1_526792_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 80);

        public static ParameterAddress P1_526792_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 81);

        public static ParameterAddress P1_526792_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 82);

        public static ParameterAddress P1_526792_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 83);

        public static ParameterAddress P1_526792_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 84);

        public static ParameterAddress P1_526792_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 85);

        public static ParameterAddress P1_526792_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 86);

        public static ParameterAddress P1_526792_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 87);

        public static ParameterAddress P1_526792_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 88);

        public static ParameterAddress P1_526792_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 89);

        public static ParameterAddress P1_526792_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 90);

        public static ParameterAddress P1_526792_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 91);

        public static ParameterAddress P1_526792_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 92);

        public static ParameterAddress P1_526792_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 93);

        public static ParameterAddress P1_526792_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 94);

        public static ParameterAddress P1_526792_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 95);

        public static ParameterAddress P1_526792_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 96);

        public static ParameterAddress P1_526792_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 97);

        public static ParameterAddress P1_526792_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 98);

        /// <summary>
        /// Entries 23 through 99 have a two-digit last segment and the entries from the next one
        /// onward have three digits. Code that sorts these property names as strings, for example
        /// when enumerating them through reflection, puts P1_526792_0_100 before P1_526792_0_23
        /// because the character '1' sorts before '2'. Ordering by the fifth argument avoids that.
        /// </summary>
        public static ParameterAddress P1_526792_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 99);

        /// <summary>
        /// The first entry with a three-digit final segment. The name grows by one character, but
        /// the constructor call has the same shape as every other entry, with only the last integer
        /// differing.
        /// </summary>
        public static ParameterAddress P1_526792_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 100);

        public static ParameterAddress P1_526792_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 101);

        public static ParameterAddress P1_526792_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 102);

        public static ParameterAddress P1_526792_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 103);

        public static ParameterAddress P1_526792_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 104);

        public static ParameterAddress P1_526792_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 105);

        public static ParameterAddress P1_526792_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 106);

        public static ParameterAddress P1_526792_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 107);

        public static ParameterAddress P1_526792_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 108);

        public static ParameterAddress P1_526792_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 109);

        public static ParameterAddress P1_526792_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 110);

        public static ParameterAddress P1_526792_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 111);

        public static ParameterAddress P1_526792_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 112);

        public static ParameterAddress P1_526792_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 113);

        /// <summary>
        /// The string argument is the same literal in all 93 entries. Changing it in one place
        /// would make that entry differ from the rest without the name showing it, because the name
        /// encodes only the numbers.
        /// </summary>
        public static ParameterAddress P1_526792_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 114);

        /// <summary>
        /// Last entry of the contiguous run; the fifth argument ends at 115 here. Extending the run
        /// means adding P1_526792_0_116 with 116 as its final argument, and any further entries
        /// must not reuse a name already declared in another part of the class.
        /// </summary>
        public static ParameterAddress P1_526792_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 526792, 0, 115);
    }
}
