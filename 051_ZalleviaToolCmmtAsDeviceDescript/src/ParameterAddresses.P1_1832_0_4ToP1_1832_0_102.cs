/*
 * Declares a run of static read-only properties, each of which builds a ParameterAddress from the
 * text "SINT32" and four integers, of which only the last differs between properties, running 4
 * through 102 in steps of one. Nothing is stored: every property is expression-bodied, so each
 * read calls the constructor afresh and no field or other state is shared between reads or between
 * properties. The property names repeat the integer arguments in order after the letter P, joined
 * by underscores, so a caller picks an address by name and gets the matching values without any
 * lookup table. The class is static and partial, so these members are reached through the class
 * name and may sit beside members from other declarations of the same class.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// First of the 99 properties in this part, whose last segments run from 4 to 102 with no
        /// gaps. Arguments go to the constructor in the same order as the name segments: for
        /// P1_1832_0_4 that is "SINT32", then 1, 1832, 0 and 4. Because the body follows =&gt;,
        /// rather than being an initializer after { get; } =, no value is cached, and a caller that
        /// needs the same object on repeated use must keep the one it read.
        /// </summary>
        public static ParameterAddress P1_1832_0_4 => new ParameterAddress("SINT32", 1, 1832, 0, 4);

        /// <summary>
        /// From here on only the fifth argument changes, rising by one per property. The text and
        /// the first three integers stay "SINT32", 1, 1832 and 0 for every member shown, so editing
        /// any of those shared values means changing each line alike.
        /// </summary>
        public static ParameterAddress P1_1832_0_5 => new ParameterAddress("SINT32", 1, 1832, 0, 5);

        public static ParameterAddress P1_1832_0_6 => new ParameterAddress("SINT32", 1, 1832, 0, 6);

        public static ParameterAddress P1_1832_0_7 => new ParameterAddress("SINT32", 1, 1832, 0, 7);

        public static ParameterAddress P1_1832_0_8 => new ParameterAddress("SINT32", 1, 1832, 0, 8);

        public static ParameterAddress P1_1832_0_9 => new ParameterAddress("SINT32", 1, 1832, 0, 9);

        public static ParameterAddress P1_1832_0_10 => new ParameterAddress("SINT32", 1, 1832, 0, 10);

        public static ParameterAddress P1_1832_0_11 => new ParameterAddress("SINT32", 1, 1832, 0, 11);

        public static ParameterAddress P1_1832_0_12 => new ParameterAddress("SINT32", 1, 1832, 0, 12);

        public static ParameterAddress P1_1832_0_13 => new ParameterAddress("SINT32", 1, 1832, 0, 13);

        public static ParameterAddress P1_1832_0_14 => new ParameterAddress("SINT32", 1, 1832, 0, 14);

        public static ParameterAddress P1_1832_0_15 => new ParameterAddress("SINT32", 1, 1832, 0, 15);

        public static ParameterAddress P1_1832_0_16 => new ParameterAddress("SINT32", 1, 1832, 0, 16);

        public static ParameterAddress P1_1832_0_17 => new ParameterAddress("SINT32", 1, 1832, 0, 17);

        public static ParameterAddress P1_1832_0_18 => new ParameterAddress("SINT32", 1, 1832, 0, 18);

        public static ParameterAddress P1_1832_0_19 => new ParameterAddress("SINT32", 1, 1832, 0, 19);

        /// <summary>
        /// A worked lookup: ParameterAddresses.P1_1832_0_20 yields a new ParameterAddress built
        /// from ("SINT32", 1, 1832, 0, 20). Reading it twice runs the constructor twice, and
        /// whether the two results count as equal is decided by ParameterAddress, not here.
        /// </summary>
        public static ParameterAddress P1_1832_0_20 => new ParameterAddress("SINT32", 1, 1832, 0, 20);

        public static ParameterAddress P1_1832_0_21 => new ParameterAddress("SINT32", 1, 1832, 0, 21);

        public static ParameterAddress P1_1832_0_22 => new ParameterAddress("SINT32", 1, 1832, 0, 22);

        public static ParameterAddress P1_1832_0_23 => new ParameterAddress("SINT32", 1, 1832, 0, 23);

        public static ParameterAddress P1_1832_0_24 => new ParameterAddress("SINT32", 1, 1832, 0, 24);

        public static ParameterAddress P1_1832_0_25 => new ParameterAddress("SINT32", 1, 1832, 0, 25);

        public static ParameterAddress P1_1832_0_26 => new ParameterAddress("SINT32", 1, 1832, 0, 26);

        public static ParameterAddress P1_1832_0_27 => new ParameterAddress("SINT32", 1, 1832, 0, 27);

        public static ParameterAddress P1_1832_0_28 => new ParameterAddress("SINT32", 1, 1832, 0, 28);

        public static ParameterAddress P1_1832_0_29 => new ParameterAddress("SINT32", 1, 1832, 0, 29);

        public static ParameterAddress P1_1832_0_30 => new ParameterAddress("SINT32", 1, 1832, 0, 30);

        public static ParameterAddress P1_1832_0_31 => new ParameterAddress("SINT32", 1, 1832, 0, 31);

        public static ParameterAddress P1_1832_0_32 => new ParameterAddress("SINT32", 1, 1832, 0, 32);

        public static ParameterAddress P1_1832_0_33 => new ParameterAddress("SINT32", 1, 1832, 0, 33);

        public static ParameterAddress P1_1832_0_34 => new ParameterAddress("SINT32", 1, 1832, 0, 34);

        public static ParameterAddress P1_1832_0_35 => new ParameterAddress("SINT32", 1, 1832, 0, 35);

        public static ParameterAddress P1_1832_0_36 => new ParameterAddress("SINT32", 1, 1832, 0, 36);

        public static ParameterAddress P1_1832_0_37 => new ParameterAddress("SINT32", 1, 1832, 0, 37);

        public static ParameterAddress P1_1832_0_38 => new ParameterAddress("SINT32", 1, 1832, 0, 38);

        public static ParameterAddress P1_1832_0_39 => new ParameterAddress("SINT32", 1, 1832, 0, 39);

        public static ParameterAddress P1_1832_0_40 => new ParameterAddress("SINT32", 1, 1832, 0, 40);

        public static ParameterAddress P1_1832_0_41 => new ParameterAddress("SINT32", 1, 1832, 0, 41);

        public static ParameterAddress P1_1832_0_42 => new ParameterAddress("SINT32", 1, 1832, 0, 42);

        public static ParameterAddress P1_1832_0_43 => new ParameterAddress("SINT32", 1, 1832, 0, 43);

        public static ParameterAddress P1_1832_0_44 => new ParameterAddress("SINT32", 1, 1832, 0, 44);

        public static ParameterAddress P1_1832_0_45 => new ParameterAddress("SINT32", 1, 1832, 0, 45);

        public static ParameterAddress P1_1832_0_46 => new ParameterAddress("SINT32", 1, 1832, 0, 46);

        public static ParameterAddress P1_1832_0_47 => new ParameterAddress("SINT32", 1, 1832, 0, 47);

        public static ParameterAddress P1_1832_0_48 => new ParameterAddress("SINT32", 1, 1832, 0, 48);

        public static ParameterAddress P1_1832_0_49 => new ParameterAddress("SINT32", 1, 1832, 0, 49);

        /// <summary>
        /// The first argument is the same literal text "SINT32" in every property. It is passed as
        /// a string, so the compiler would accept a misspelled copy on any one line without
        /// complaint.
        /// </summary>
        public static ParameterAddress P1_1832_0_50 => new ParameterAddress("SINT32", 1, 1832, 0, 50);

        public static ParameterAddress P1_1832_0_51 => new ParameterAddress("SINT32", 1, 1832, 0, 51);

        public static ParameterAddress P1_1832_0_52 => new ParameterAddress("SINT32", 1, 1832, 0, 52);

        public static ParameterAddress P1_1832_0_53 => new ParameterAddress("SINT32", 1, 1832, 0, 53);

        public static ParameterAddress P1_1832_0_54 => new ParameterAddress("SINT32", 1, 1832, 0, 54);

        public static ParameterAddress P1_1832_0_55 => new ParameterAddress("SINT32", 1, 1832, 0, 55);

        public static ParameterAddress P1_1832_0_56 => new ParameterAddress("SINT32", 1, 1832, 0, 56);

        public static ParameterAddress P1_1832_0_57 => new ParameterAddress("SINT32", 1, 1832, 0, 57);

        public static ParameterAddress P1_1832_0_58 => new ParameterAddress("SINT32", 1, 1832, 0, 58);

        public static ParameterAddress P1_1832_0_59 => new ParameterAddress("SINT32", 1, 1832, 0, 59);

        /// <summary>
        /// A new address in this series follows the same shape. The name's last segment and the
        /// last argument must be changed together, since nothing in this code checks that a name
        /// agrees with the values it passes.
        /// </summary>
        public static ParameterAddress P1_1832_0_60 => new ParameterAddress("SINT32", 1, 1832, 0, 60);

        public static ParameterAddress P1_1832_0_61 => new ParameterAddress("SINT32", 1, 1832, 0, 61);

        public static ParameterAddress P1_1832_0_62 => new ParameterAddress("SINT32", 1, 1832, 0, 62);

        public static ParameterAddress P1_1832_0_63 => new ParameterAddress("SINT32", 1, 1832, 0, 63);

        public static ParameterAddress P1_1832_0_64 => new ParameterAddress("SINT32", 1, 1832, 0, 64);

        public static ParameterAddress P1_1832_0_65 => new ParameterAddress("SINT32", 1, 1832, 0, 65);

        public static ParameterAddress P1_1832_0_66 => new ParameterAddress("SINT32", 1, 1832, 0, 66);

        public static ParameterAddress P1_1832_0_67 => new ParameterAddress("SINT32", 1, 1832, 0, 67);

        public static ParameterAddress P1_1832_0_68 => new ParameterAddress("SINT32", 1, 1832, 0, 68);

        public static ParameterAddress P1_1832_0_69 => new ParameterAddress("SINT32", 1, 1832, 0, 69);

        public static ParameterAddress P1_1832_0_70 => new ParameterAddress("SINT32", 1, 1832, 0, 70);

        public static ParameterAddress P1_1832_0_71 => new ParameterAddress("SINT32", 1, 1832, 0, 71);

        public static ParameterAddress P1_1832_0_72 => new ParameterAddress("SINT32", 1, 1832, 0, 72);

        public static ParameterAddress P1_1832_0_73 => new ParameterAddress("SINT32", 1, 1832, 0, 73);

        public static ParameterAddress P1_1832_0_74 => new ParameterAddress("SINT32", 1, 1832, 0, 74);

        /// <summary>
        /// Since every read returns a newly constructed value, any change a caller makes to what it
        /// got back does not carry into the next read of this or any other property.
        /// </summary>
        public static ParameterAddress P1_1832_0_75 => new ParameterAddress("SINT32", 1, 1832, 0, 75);

        public static ParameterAddress P1_1832_0_76 => new ParameterAddress("SINT32", 1, 1832, 0, 76);

        public static ParameterAddress P1_1832_0_77 => new ParameterAddress("SINT32", 1, 1832, 0, 77);

        public static ParameterAddress P1_1832_0_78 => new ParameterAddress("SINT32", 1, 1832, 0, 78);

        public static ParameterAddress P1_1832_0_79 => new ParameterAddress("SINT32", 1, 1832, 0, 79);

        public static ParameterAddress P1_1832_0_80 => new ParameterAddress("SINT32", 1, 1832, 0, 80);

        public static ParameterAddress P1_1832_0_81 => new ParameterAddress("SINT32", 1, 1832, 0, 81);

        public static ParameterAddress P1_1832_0_82 => new ParameterAddress("SINT32", 1, 1832, 0, 82);

        public static ParameterAddress P1_1832_0_83 => new ParameterAddress("SINT32", 1, 1832, 0, 83);

        public static ParameterAddress P1_1832_0_84 => new ParameterAddress("SINT32", 1, 1832, 0, 84);

        public static ParameterAddress P1_1832_0_85 => new ParameterAddress("SINT32", 1, 1832, 0, 85);

        public static ParameterAddress P1_1832_0_86 => new ParameterAddress("SINT32", 1, 1832, 0, 86);

        public static ParameterAddress P1_1832_0_87 => new ParameterAddress("SINT32", 1, 1832, 0, 87);

        public static ParameterAddress P1_1832_0_88 => new ParameterAddress("SINT32", 1, 1832, 0, 88);

        public static ParameterAddress P1_1832_0_89 => new ParameterAddress("SINT32", 1, 1832, 0, 89);

        public static ParameterAddress P1_1832_0_90 => new ParameterAddress("SINT32", 1, 1832, 0, 90);

        public static ParameterAddress P1_1832_0_91 => new ParameterAddress("SINT32", 1, 1832, 0, 91);

        public static ParameterAddress P1_1832_0_92 => new ParameterAddress("SINT32", 1, 1832, 0, 92);

        public static ParameterAddress P1_1832_0_93 => new ParameterAddress("SINT32", 1, 1832, 0, 93);

        public static ParameterAddress P1_1832_0_94 => new ParameterAddress("SINT32", 1, 1832, 0, 94);

        public static ParameterAddress P1_1832_0_95 => new ParameterAddress("SINT32", 1, 1832, 0, 95);

        public static ParameterAddress P1_1832_0_96 => new ParameterAddress("SINT32", 1, 1832, 0, 96);

        public static ParameterAddress P1_1832_0_97 => new ParameterAddress("SINT32", 1, 1832, 0, 97);

        public static ParameterAddress P1_1832_0_98 => new ParameterAddress("SINT32", 1, 1832, 0, 98);

        public static ParameterAddress P1_1832_0_99 => new ParameterAddress("SINT32", 1, 1832, 0, 99);

        /// <summary>
        /// The last segment reaches three digits here. Names are not zero-padded, so sorting the
        /// names as text puts P1_1832_0_100 before P1_1832_0_11 and P1_1832_0_4, while the integer
        /// argument keeps the numeric order.
        /// </summary>
        public static ParameterAddress P1_1832_0_100 => new ParameterAddress("SINT32", 1, 1832, 0, 100);

        public static ParameterAddress P1_1832_0_101 => new ParameterAddress("SINT32", 1, 1832, 0, 101);

        /// <summary>
        /// Last property in this part, ending the series at 102. Naming P1_1832_0_103, or any
        /// segment below 4 for this prefix, will not compile unless another declaration of the
        /// partial class supplies that member.
        /// </summary>
        public static ParameterAddress P1_1832_0_102 => new ParameterAddress("SINT32", 1, 1832, 0, 102);
    }
}
