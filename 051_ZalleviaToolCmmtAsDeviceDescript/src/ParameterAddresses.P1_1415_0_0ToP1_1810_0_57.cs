/*
 * Exposes fixed device parameter addresses as static, read-only properties, each built from a
 * string label and four integers passed straight to the ParameterAddress constructor. Every
 * property name spells out the four integers in constructor order, so P1_1415_0_0 passes 1, 1415,
 * 0 and 0. Each getter is expression-bodied with new, so every read constructs a fresh
 * ParameterAddress and nothing is cached. Two reads of the same property are never the same
 * reference, and changing one returned instance leaves later reads unaffected. The class keeps no
 * state and its properties can be read in any order.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// In the 1415 to 1429 group the second argument is 1 and the last two are 0. Only the
        /// third argument and the label change, so an entry is found by its number alone.
        /// </summary>
        public static ParameterAddress P1_1415_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1415, 0, 0);
        public static ParameterAddress P1_1416_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1416, 0, 0);
        /// <summary>
        /// The label is passed through unchanged. Entries that share a label, such as the SINT64
        /// ones at 1417, 1421, 1424 and 1427, differ only in the third argument.
        /// </summary>
        public static ParameterAddress P1_1417_0_0 => new ParameterAddress("SINT64", 1, 1417, 0, 0);
        public static ParameterAddress P1_1419_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1419, 0, 0);
        public static ParameterAddress P1_1421_0_0 => new ParameterAddress("SINT64", 1, 1421, 0, 0);
        /// <summary>
        /// This is the only FLOAT32 label among the numbers from 1415 to 1429. The others there use
        /// DiagnosisLevel, DiagnosisOptions or SINT64, so a label is chosen per number, not per
        /// range.
        /// </summary>
        public static ParameterAddress P1_1422_0_0 => new ParameterAddress("FLOAT32", 1, 1422, 0, 0);
        public static ParameterAddress P1_1424_0_0 => new ParameterAddress("SINT64", 1, 1424, 0, 0);
        public static ParameterAddress P1_1425_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1425, 0, 0);
        public static ParameterAddress P1_1426_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1426, 0, 0);
        public static ParameterAddress P1_1427_0_0 => new ParameterAddress("SINT64", 1, 1427, 0, 0);
        public static ParameterAddress P1_1429_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1429, 0, 0);
        /// <summary>
        /// The numbers 1510 to 1516 form a run of seven consecutive values that share one label.
        /// Adding a neighbour, such as 1517, means another property whose name and third argument
        /// both end in that number.
        /// </summary>
        public static ParameterAddress P1_1510_0_0 => new ParameterAddress("FLOAT32", 1, 1510, 0, 0);
        public static ParameterAddress P1_1511_0_0 => new ParameterAddress("FLOAT32", 1, 1511, 0, 0);
        public static ParameterAddress P1_1512_0_0 => new ParameterAddress("FLOAT32", 1, 1512, 0, 0);
        public static ParameterAddress P1_1513_0_0 => new ParameterAddress("FLOAT32", 1, 1513, 0, 0);
        public static ParameterAddress P1_1514_0_0 => new ParameterAddress("FLOAT32", 1, 1514, 0, 0);
        public static ParameterAddress P1_1515_0_0 => new ParameterAddress("FLOAT32", 1, 1515, 0, 0);
        public static ParameterAddress P1_1516_0_0 => new ParameterAddress("FLOAT32", 1, 1516, 0, 0);
        /// <summary>
        /// Only the numbers 1555 and 1556 appear between 1516 and 1710. Both keep the last two
        /// arguments at 0, like every entry before the 1810 group.
        /// </summary>
        public static ParameterAddress P1_1555_0_0 => new ParameterAddress("FLOAT32", 1, 1555, 0, 0);
        public static ParameterAddress P1_1556_0_0 => new ParameterAddress("FLOAT32", 1, 1556, 0, 0);
        /// <summary>
        /// From 1710 to 1719 the labels alternate by parity. Even numbers get DiagnosisLevel and
        /// odd numbers get DiagnosisOptions. So 1714 yields DiagnosisLevel and 1715 yields
        /// DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P1_1710_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1710, 0, 0);
        public static ParameterAddress P1_1711_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1711, 0, 0);
        public static ParameterAddress P1_1712_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1712, 0, 0);
        public static ParameterAddress P1_1713_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1713, 0, 0);
        public static ParameterAddress P1_1714_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1714, 0, 0);
        public static ParameterAddress P1_1715_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1715, 0, 0);
        public static ParameterAddress P1_1716_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1716, 0, 0);
        public static ParameterAddress P1_1717_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1717, 0, 0);
        public static ParameterAddress P1_1718_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1718, 0, 0);
        public static ParameterAddress P1_1719_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1719, 0, 0);
        /// <summary>
        /// From 1732 to 1735 the same parity rule holds, with 1732 Level and 1733 Options. No
        /// property is declared for 1736, so from 1737 on the parity flips. Odd numbers then get
        /// DiagnosisLevel, and 1737 yields Level while 1738 yields Options, up to 1742.
        /// </summary>
        public static ParameterAddress P1_1732_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1732, 0, 0);
        public static ParameterAddress P1_1733_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1733, 0, 0);
        public static ParameterAddress P1_1734_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1734, 0, 0);
        public static ParameterAddress P1_1735_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1735, 0, 0);
        public static ParameterAddress P1_1737_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1737, 0, 0);
        public static ParameterAddress P1_1738_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1738, 0, 0);
        public static ParameterAddress P1_1739_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1739, 0, 0);
        public static ParameterAddress P1_1740_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1740, 0, 0);
        public static ParameterAddress P1_1741_0_0 => new ParameterAddress("DiagnosisLevel", 1, 1741, 0, 0);
        public static ParameterAddress P1_1742_0_0 => new ParameterAddress("DiagnosisOptions", 1, 1742, 0, 0);
        /// <summary>
        /// The 1810 group is the only one whose fourth argument varies. All its entries share the
        /// label MMJobType and the values 1, 1810 and 0, and the fourth argument runs from 0 to 57.
        /// That gives fifty-eight properties, each named with its fourth argument as the suffix.
        /// </summary>
        public static ParameterAddress P1_1810_0_0 => new ParameterAddress("MMJobType", 1, 1810, 0, 0);
        public static ParameterAddress P1_1810_0_1 => new ParameterAddress("MMJobType", 1, 1810, 0, 1);
        public static ParameterAddress P1_1810_0_2 => new ParameterAddress("MMJobType", 1, 1810, 0, 2);
        public static ParameterAddress P1_1810_0_3 => new ParameterAddress("MMJobType", 1, 1810, 0, 3);
        public static ParameterAddress P1_1810_0_4 => new ParameterAddress("MMJobType", 1, 1810, 0, 4);
        public static ParameterAddress P1_1810_0_5 => new ParameterAddress("MMJobType", 1, 1810, 0, 5);
        public static ParameterAddress P1_1810_0_6 => new ParameterAddress("MMJobType", 1, 1810, 0, 6);
        public static ParameterAddress P1_1810_0_7 => new ParameterAddress("MMJobType", 1, 1810, 0, 7);
        public static ParameterAddress P1_1810_0_8 => new ParameterAddress("MMJobType", 1, 1810, 0, 8);
        public static ParameterAddress P1_1810_0_9 => new ParameterAddress("MMJobType", 1, 1810, 0, 9);
        /// <summary>
        /// The suffix is the decimal value itself, with no padding, so P1_1810_0_10 passes 10. An
        /// entry is found by its plain number rather than a fixed-width code.
        /// </summary>
        public static ParameterAddress P1_1810_0_10 => new ParameterAddress("MMJobType", 1, 1810, 0, 10);
        public static ParameterAddress P1_1810_0_11 => new ParameterAddress("MMJobType", 1, 1810, 0, 11);
        public static ParameterAddress P1_1810_0_12 => new ParameterAddress("MMJobType", 1, 1810, 0, 12);
        public static ParameterAddress P1_1810_0_13 => new ParameterAddress("MMJobType", 1, 1810, 0, 13);
        public static ParameterAddress P1_1810_0_14 => new ParameterAddress("MMJobType", 1, 1810, 0, 14);
        public static ParameterAddress P1_1810_0_15 => new ParameterAddress("MMJobType", 1, 1810, 0, 15);
        public static ParameterAddress P1_1810_0_16 => new ParameterAddress("MMJobType", 1, 1810, 0, 16);
        public static ParameterAddress P1_1810_0_17 => new ParameterAddress("MMJobType", 1, 1810, 0, 17);
        public static ParameterAddress P1_1810_0_18 => new ParameterAddress("MMJobType", 1, 1810, 0, 18);
        /// <summary>
        /// Each entry differs from the one before it by exactly one in the last argument. Here
        /// P1_1810_0_19 passes 19, right after 18, with nothing skipped inside the group.
        /// </summary>
        public static ParameterAddress P1_1810_0_19 => new ParameterAddress("MMJobType", 1, 1810, 0, 19);
        public static ParameterAddress P1_1810_0_20 => new ParameterAddress("MMJobType", 1, 1810, 0, 20);
        public static ParameterAddress P1_1810_0_21 => new ParameterAddress("MMJobType", 1, 1810, 0, 21);
        public static ParameterAddress P1_1810_0_22 => new ParameterAddress("MMJobType", 1, 1810, 0, 22);
        public static ParameterAddress P1_1810_0_23 => new ParameterAddress("MMJobType", 1, 1810, 0, 23);
        public static ParameterAddress P1_1810_0_24 => new ParameterAddress("MMJobType", 1, 1810, 0, 24);
        public static ParameterAddress P1_1810_0_25 => new ParameterAddress("MMJobType", 1, 1810, 0, 25);
        public static ParameterAddress P1_1810_0_26 => new ParameterAddress("MMJobType", 1, 1810, 0, 26);
        public static ParameterAddress P1_1810_0_27 => new ParameterAddress("MMJobType", 1, 1810, 0, 27);
        public static ParameterAddress P1_1810_0_28 => new ParameterAddress("MMJobType", 1, 1810, 0, 28);
        public static ParameterAddress P1_1810_0_29 => new ParameterAddress("MMJobType", 1, 1810, 0, 29);
        public static ParameterAddress P1_1810_0_30 => new ParameterAddress("MMJobType", 1, 1810, 0, 30);
        public static ParameterAddress P1_1810_0_31 => new ParameterAddress("MMJobType", 1, 1810, 0, 31);
        public static ParameterAddress P1_1810_0_32 => new ParameterAddress("MMJobType", 1, 1810, 0, 32);
        /// <summary>
        /// As with the rest of the file, each read here builds a new object. A caller that needs
        /// one stable instance must keep the value it read rather than reading the property again.
        /// </summary>
        public static ParameterAddress P1_1810_0_33 => new ParameterAddress("MMJobType", 1, 1810, 0, 33);
        public static ParameterAddress P1_1810_0_34 => new ParameterAddress("MMJobType", 1, 1810, 0, 34);
        public static ParameterAddress P1_1810_0_35 => new ParameterAddress("MMJobType", 1, 1810, 0, 35);
        public static ParameterAddress P1_1810_0_36 => new ParameterAddress("MMJobType", 1, 1810, 0, 36);
        public static ParameterAddress P1_1810_0_37 => new ParameterAddress("MMJobType", 1, 1810, 0, 37);
        public static ParameterAddress P1_1810_0_38 => new ParameterAddress("MMJobType", 1, 1810, 0, 38);
        public static ParameterAddress P1_1810_0_39 => new ParameterAddress("MMJobType", 1, 1810, 0, 39);
        public static ParameterAddress P1_1810_0_40 => new ParameterAddress("MMJobType", 1, 1810, 0, 40);
        public static ParameterAddress P1_1810_0_41 => new ParameterAddress("MMJobType", 1, 1810, 0, 41);
        public static ParameterAddress P1_1810_0_42 => new ParameterAddress("MMJobType", 1, 1810, 0, 42);
        public static ParameterAddress P1_1810_0_43 => new ParameterAddress("MMJobType", 1, 1810, 0, 43);
        public static ParameterAddress P1_1810_0_44 => new ParameterAddress("MMJobType", 1, 1810, 0, 44);
        /// <summary>
        /// Renaming a property without changing its last argument would break the rule that the
        /// name mirrors the arguments. A lookup by name would then reach a different address than
        /// its suffix suggests.
        /// </summary>
        public static ParameterAddress P1_1810_0_45 => new ParameterAddress("MMJobType", 1, 1810, 0, 45);
        public static ParameterAddress P1_1810_0_46 => new ParameterAddress("MMJobType", 1, 1810, 0, 46);
        public static ParameterAddress P1_1810_0_47 => new ParameterAddress("MMJobType", 1, 1810, 0, 47);
        public static ParameterAddress P1_1810_0_48 => new ParameterAddress("MMJobType", 1, 1810, 0, 48);
        public static ParameterAddress P1_1810_0_49 => new ParameterAddress("MMJobType", 1, 1810, 0, 49);
        public static ParameterAddress P1_1810_0_50 => new ParameterAddress("MMJobType", 1, 1810, 0, 50);
        public static ParameterAddress P1_1810_0_51 => new ParameterAddress("MMJobType", 1, 1810, 0, 51);
        public static ParameterAddress P1_1810_0_52 => new ParameterAddress("MMJobType", 1, 1810, 0, 52);
        public static ParameterAddress P1_1810_0_53 => new ParameterAddress("MMJobType", 1, 1810, 0, 53);
        public static ParameterAddress P1_1810_0_54 => new ParameterAddress("MMJobType", 1, 1810, 0, 54);
        public static ParameterAddress P1_1810_0_55 => new ParameterAddress("MMJobType", 1, 1810, 0, 55);
        public static ParameterAddress P1_1810_0_56 => new ParameterAddress("MMJobType", 1, 1810, 0, 56);
        /// <summary>
        /// This is the highest fourth argument in the group, 57. Adding entry 58 means one more
        /// property named P1_1810_0_58 that passes 58, keeping the name and value in step.
        /// </summary>
        public static ParameterAddress P1_1810_0_57 => new ParameterAddress("MMJobType", 1, 1810, 0, 57);
    }
}
