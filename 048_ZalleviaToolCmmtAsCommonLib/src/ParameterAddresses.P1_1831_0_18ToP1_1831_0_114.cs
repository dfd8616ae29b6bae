/*
 * Provides a run of static, read-only ParameterAddress values that differ only in their last
 * constructor argument, which climbs by one from 18 to 114, for 97 properties in all. Every
 * property passes the same text "MMComparatorType" and the same leading values 0x01, 1831 and
 * 0x00, and each property name spells those numbers out as P1_1831_0_ followed by the last
 * argument. Each getter builds its value when it is read, so no state is shared between reads and
 * the order of calls does not matter.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        #region Properties

        /// <summary>
        /// First entry of the run: its name suffix 18 equals its last argument, and that pairing
        /// holds for every property through P1_1831_0_114. The expression body constructs a new
        /// ParameterAddress on each read instead of storing one. Anything a caller changes on the
        /// returned object is therefore not seen by the next read, and two reads can only be
        /// matched through how ParameterAddress compares its values.
        /// </summary>
        public static ParameterAddress P1_1831_0_18 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 18);

        /// <summary>
        /// Differs from the entry above only in the last argument, 19 instead of 18. The text, the
        /// 0x01, the 1831 and the 0x00 are written out in full on every line, so changing one of
        /// those shared values means changing all 97 lines alike to keep the run consistent.
        /// </summary>
        public static ParameterAddress P1_1831_0_19 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 19);

        public static ParameterAddress P1_1831_0_20 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 20);

        public static ParameterAddress P1_1831_0_21 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 21);

        public static ParameterAddress P1_1831_0_22 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 22);

        public static ParameterAddress P1_1831_0_23 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 23);

        public static ParameterAddress P1_1831_0_24 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 24);

        public static ParameterAddress P1_1831_0_25 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 25);

        public static ParameterAddress P1_1831_0_26 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 26);

        public static ParameterAddress P1_1831_0_27 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 27);

        /// <summary>
        /// None of these getters checks its arguments, because they are literal constants. Whatever
        /// ParameterAddress does with its inputs happens identically on every read, so a value that
        /// the constructor accepts once is accepted every time.
        /// </summary>
        public static ParameterAddress P1_1831_0_28 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 28);

        public static ParameterAddress P1_1831_0_29 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 29);

        public static ParameterAddress P1_1831_0_30 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 30);

        public static ParameterAddress P1_1831_0_31 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 31);

        public static ParameterAddress P1_1831_0_32 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 32);

        /// <summary>
        /// Worked example of the naming rule: P1_1831_0_40 splits into 1, 1831, 0 and 40. These
        /// match the arguments 0x01, 1831, 0x00 and 40 in order, since 0x01 is 1 and 0x00 is 0. A
        /// maintainer picking an entry by name can read its arguments straight from the name.
        /// </summary>
        public static ParameterAddress P1_1831_0_33 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 33);

        public static ParameterAddress P1_1831_0_34 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 34);

        public static ParameterAddress P1_1831_0_35 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 35);

        public static ParameterAddress P1_1831_0_36 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 36);

        public static ParameterAddress P1_1831_0_37 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 37);

        public static ParameterAddress P1_1831_0_38 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 38);

        public static ParameterAddress P1_1831_0_39 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 39);

        public static ParameterAddress P1_1831_0_40 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 40);

        public static ParameterAddress P1_1831_0_41 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 41);

        public static ParameterAddress P1_1831_0_42 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 42);

        public static ParameterAddress P1_1831_0_43 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 43);

        public static ParameterAddress P1_1831_0_44 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 44);

        public static ParameterAddress P1_1831_0_45 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 45);

        public static ParameterAddress P1_1831_0_46 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 46);

        public static ParameterAddress P1_1831_0_47 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 47);

        /// <summary>
        /// A property read is not a compile-time constant. These addresses can be used anywhere an
        /// ordinary expression is allowed, but not as a const initializer, an attribute argument or
        /// a constant case label.
        /// </summary>
        public static ParameterAddress P1_1831_0_48 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 48);

        public static ParameterAddress P1_1831_0_49 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 49);

        public static ParameterAddress P1_1831_0_50 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 50);

        public static ParameterAddress P1_1831_0_51 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 51);

        public static ParameterAddress P1_1831_0_52 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 52);

        public static ParameterAddress P1_1831_0_53 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 53);

        public static ParameterAddress P1_1831_0_54 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 54);

        public static ParameterAddress P1_1831_0_55 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 55);

        public static ParameterAddress P1_1831_0_56 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 56);

        public static ParameterAddress P1_1831_0_57 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 57);

        public static ParameterAddress P1_1831_0_58 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 58);

        public static ParameterAddress P1_1831_0_59 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 59);

        public static ParameterAddress P1_1831_0_60 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 60);

        public static ParameterAddress P1_1831_0_61 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 61);

        public static ParameterAddress P1_1831_0_62 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 62);

        public static ParameterAddress P1_1831_0_63 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 63);

        public static ParameterAddress P1_1831_0_64 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 64);

        public static ParameterAddress P1_1831_0_65 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 65);

        /// <summary>
        /// Midpoint of the run: 48 entries come before it (18 to 65) and 48 come after it (67 to
        /// 114). Reaching any entry costs the same single constructor call; no entry depends on
        /// another.
        /// </summary>
        public static ParameterAddress P1_1831_0_66 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 66);

        public static ParameterAddress P1_1831_0_67 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 67);

        public static ParameterAddress P1_1831_0_68 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 68);

        public static ParameterAddress P1_1831_0_69 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 69);

        public static ParameterAddress P1_1831_0_70 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 70);

        public static ParameterAddress P1_1831_0_71 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 71);

        public static ParameterAddress P1_1831_0_72 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 72);

        public static ParameterAddress P1_1831_0_73 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 73);

        public static ParameterAddress P1_1831_0_74 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 74);

        public static ParameterAddress P1_1831_0_75 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 75);

        public static ParameterAddress P1_1831_0_76 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 76);

        public static ParameterAddress P1_1831_0_77 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 77);

        public static ParameterAddress P1_1831_0_78 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 78);

        public static ParameterAddress P1_1831_0_79 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 79);

        public static ParameterAddress P1_1831_0_80 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 80);

        public static ParameterAddress P1_1831_0_81 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 81);

        public static ParameterAddress P1_1831_0_82 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 82);

        /// <summary>
        /// Because every read constructs afresh, a caller that needs the same address many times,
        /// for example inside a loop, can read it once into a local. Reading it each time gives
        /// equal arguments but a separately built value.
        /// </summary>
        public static ParameterAddress P1_1831_0_83 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 83);

        public static ParameterAddress P1_1831_0_84 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 84);

        public static ParameterAddress P1_1831_0_85 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 85);

        public static ParameterAddress P1_1831_0_86 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 86);

        public static ParameterAddress P1_1831_0_87 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 87);

        public static ParameterAddress P1_1831_0_88 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 88);

        public static ParameterAddress P1_1831_0_89 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 89);

        public static ParameterAddress P1_1831_0_90 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 90);

        public static ParameterAddress P1_1831_0_91 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 91);

        public static ParameterAddress P1_1831_0_92 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 92);

        public static ParameterAddress P1_1831_0_93 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 93);

        public static ParameterAddress P1_1831_0_94 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 94);

        public static ParameterAddress P1_1831_0_95 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 95);

        public static ParameterAddress P1_1831_0_96 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 96);

        public static ParameterAddress P1_1831_0_97 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 97);

        public static ParameterAddress P1_1831_0_98 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 98);

        public static ParameterAddress P1_1831_0_99 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 99);

        /// <summary>
        /// The suffix has three digits from here on, and nothing pads the shorter names. If these
        /// names are ever sorted as plain text, P1_1831_0_100 comes before P1_1831_0_99, even
        /// though its last argument 100 is larger than 99. Numeric order has to come from the last
        /// argument, not from the name string.
        /// </summary>
        public static ParameterAddress P1_1831_0_100 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 100);

        public static ParameterAddress P1_1831_0_101 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 101);

        public static ParameterAddress P1_1831_0_102 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 102);

        public static ParameterAddress P1_1831_0_103 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 103);

        public static ParameterAddress P1_1831_0_104 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 104);

        public static ParameterAddress P1_1831_0_105 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 105);

        public static ParameterAddress P1_1831_0_106 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 106);

        public static ParameterAddress P1_1831_0_107 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 107);

        public static ParameterAddress P1_1831_0_108 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 108);

        public static ParameterAddress P1_1831_0_109 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 109);

        public static ParameterAddress P1_1831_0_110 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 110);

        public static ParameterAddress P1_1831_0_111 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 111);

        public static ParameterAddress P1_1831_0_112 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 112);

        public static ParameterAddress P1_1831_0_113 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 113);

        /// <summary>
        /// Last entry: 114 is the upper end, so the run holds 114 − 18 + 1 = 97 addresses. To
        /// extend the run, add a property P1_1831_0_115 whose last argument is 115 and whose
        /// leading arguments are the same. Keeping the suffix and the argument equal preserves the
        /// one-step sequence that the rest of the run follows.
        /// </summary>
        public static ParameterAddress P1_1831_0_114 => new ParameterAddress("MMComparatorType", 0x01, 1831, 0x00, 114);



        #endregion



    }
}
