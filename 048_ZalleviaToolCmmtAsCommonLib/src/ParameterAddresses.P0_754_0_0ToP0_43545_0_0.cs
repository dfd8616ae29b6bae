/*
 * Defines a fixed set of named ParameterAddress values. Each one is built from a type string and
 * four integers, and those four integers also make up the property name. Every property is
 * expression-bodied, so each read runs the constructor again and returns a new object rather than
 * a stored one. Two reads of the same property therefore give two separate instances, and whether
 * they compare equal depends on ParameterAddress itself. No field is shared between the
 * properties, and no call order is needed.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Book of the parameter addresses.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name P0_754_0_0 copies the integer arguments in order: 0, 754, 0, 0. Every entry
        /// here keeps the name and the arguments in step. A new or edited entry must change both
        /// together, or a caller picking a property by its name gets an address whose numbers
        /// differ from that name.
        /// </summary>
        public static ParameterAddress P0_754_0_0 => new ParameterAddress("DiagnosisOptions", 0, 754, 0, 0);

        public static ParameterAddress P0_755_0_0 => new ParameterAddress("DiagnosisLevel", 0, 755, 0, 0);

        public static ParameterAddress P0_756_0_0 => new ParameterAddress("DiagnosisOptions", 0, 756, 0, 0);

        /// <summary>
        /// The type string differs from one address to the next. 754 to 759 alternate
        /// DiagnosisOptions and DiagnosisLevel, with SINT16 placed at 757, so no entry's string can
        /// be inferred from its neighbours.
        /// </summary>
        public static ParameterAddress P0_757_0_0 => new ParameterAddress("SINT16", 0, 757, 0, 0);

        public static ParameterAddress P0_758_0_0 => new ParameterAddress("DiagnosisLevel", 0, 758, 0, 0);

        public static ParameterAddress P0_759_0_0 => new ParameterAddress("DiagnosisOptions", 0, 759, 0, 0);

        /// <summary>
        /// 760 is a single UINT08 entry with both trailing numbers 0.
        /// </summary>
        public static ParameterAddress P0_760_0_0 => new ParameterAddress("UINT08", 0, 760, 0, 0);

        /// <summary>
        /// 761 is written out as sixteen separate properties whose last number runs from 0 to 15,
        /// all UINT32 with third number 0. For example, P0_761_0_9 builds ("UINT32", 0, 761, 0, 9).
        /// No loop or array produces these, so reaching index 16 would need its own property.
        /// </summary>
        public static ParameterAddress P0_761_0_0 => new ParameterAddress("UINT32", 0, 761, 0, 0);
        public static ParameterAddress P0_761_0_1 => new ParameterAddress("UINT32", 0, 761, 0, 1);
        public static ParameterAddress P0_761_0_2 => new ParameterAddress("UINT32", 0, 761, 0, 2);
        public static ParameterAddress P0_761_0_3 => new ParameterAddress("UINT32", 0, 761, 0, 3);
        public static ParameterAddress P0_761_0_4 => new ParameterAddress("UINT32", 0, 761, 0, 4);
        public static ParameterAddress P0_761_0_5 => new ParameterAddress("UINT32", 0, 761, 0, 5);
        public static ParameterAddress P0_761_0_6 => new ParameterAddress("UINT32", 0, 761, 0, 6);
        public static ParameterAddress P0_761_0_7 => new ParameterAddress("UINT32", 0, 761, 0, 7);
        public static ParameterAddress P0_761_0_8 => new ParameterAddress("UINT32", 0, 761, 0, 8);
        public static ParameterAddress P0_761_0_9 => new ParameterAddress("UINT32", 0, 761, 0, 9);
        public static ParameterAddress P0_761_0_10 => new ParameterAddress("UINT32", 0, 761, 0, 10);
        public static ParameterAddress P0_761_0_11 => new ParameterAddress("UINT32", 0, 761, 0, 11);
        public static ParameterAddress P0_761_0_12 => new ParameterAddress("UINT32", 0, 761, 0, 12);
        public static ParameterAddress P0_761_0_13 => new ParameterAddress("UINT32", 0, 761, 0, 13);
        public static ParameterAddress P0_761_0_14 => new ParameterAddress("UINT32", 0, 761, 0, 14);
        /// <summary>
        /// P0_761_0_15 is the highest last number defined for 761; nothing here serves a larger
        /// index.
        /// </summary>
        public static ParameterAddress P0_761_0_15 => new ParameterAddress("UINT32", 0, 761, 0, 15);

        /// <summary>
        /// Unlike 761, address 880 varies the third number instead of the last. It has entries 0, 1
        /// and 2, each with last number 0 and type UINT08.
        /// </summary>
        public static ParameterAddress P0_880_0_0 => new ParameterAddress("UINT08", 0, 880, 0, 0);

        public static ParameterAddress P0_880_1_0 => new ParameterAddress("UINT08", 0, 880, 1, 0);

        public static ParameterAddress P0_880_2_0 => new ParameterAddress("UINT08", 0, 880, 2, 0);

        /// <summary>
        /// 881 combines both patterns: third number 0 to 2 by last number 0 to 15. That gives 3 ×
        /// 16 = 48 UINT32 properties, in rows of sixteen ordered first by third number, then by
        /// last number.
        /// </summary>
        public static ParameterAddress P0_881_0_0 => new ParameterAddress("UINT32", 0, 881, 0, 0);
        public static ParameterAddress P0_881_0_1 => new ParameterAddress("UINT32", 0, 881, 0, 1);
        public static ParameterAddress P0_881_0_2 => new ParameterAddress("UINT32", 0, 881, 0, 2);
        public static ParameterAddress P0_881_0_3 => new ParameterAddress("UINT32", 0, 881, 0, 3);
        public static ParameterAddress P0_881_0_4 => new ParameterAddress("UINT32", 0, 881, 0, 4);
        public static ParameterAddress P0_881_0_5 => new ParameterAddress("UINT32", 0, 881, 0, 5);
        public static ParameterAddress P0_881_0_6 => new ParameterAddress("UINT32", 0, 881, 0, 6);
        public static ParameterAddress P0_881_0_7 => new ParameterAddress("UINT32", 0, 881, 0, 7);
        public static ParameterAddress P0_881_0_8 => new ParameterAddress("UINT32", 0, 881, 0, 8);
        public static ParameterAddress P0_881_0_9 => new ParameterAddress("UINT32", 0, 881, 0, 9);
        public static ParameterAddress P0_881_0_10 => new ParameterAddress("UINT32", 0, 881, 0, 10);
        public static ParameterAddress P0_881_0_11 => new ParameterAddress("UINT32", 0, 881, 0, 11);
        public static ParameterAddress P0_881_0_12 => new ParameterAddress("UINT32", 0, 881, 0, 12);
        public static ParameterAddress P0_881_0_13 => new ParameterAddress("UINT32", 0, 881, 0, 13);
        public static ParameterAddress P0_881_0_14 => new ParameterAddress("UINT32", 0, 881, 0, 14);
        public static ParameterAddress P0_881_0_15 => new ParameterAddress("UINT32", 0, 881, 0, 15);
        /// <summary>
        /// Second row of 881, with third number 1 and last number again running 0 to 15.
        /// </summary>
        public static ParameterAddress P0_881_1_0 => new ParameterAddress("UINT32", 0, 881, 1, 0);
        public static ParameterAddress P0_881_1_1 => new ParameterAddress("UINT32", 0, 881, 1, 1);
        public static ParameterAddress P0_881_1_2 => new ParameterAddress("UINT32", 0, 881, 1, 2);
        public static ParameterAddress P0_881_1_3 => new ParameterAddress("UINT32", 0, 881, 1, 3);
        public static ParameterAddress P0_881_1_4 => new ParameterAddress("UINT32", 0, 881, 1, 4);
        public static ParameterAddress P0_881_1_5 => new ParameterAddress("UINT32", 0, 881, 1, 5);
        public static ParameterAddress P0_881_1_6 => new ParameterAddress("UINT32", 0, 881, 1, 6);
        public static ParameterAddress P0_881_1_7 => new ParameterAddress("UINT32", 0, 881, 1, 7);
        public static ParameterAddress P0_881_1_8 => new ParameterAddress("UINT32", 0, 881, 1, 8);
        public static ParameterAddress P0_881_1_9 => new ParameterAddress("UINT32", 0, 881, 1, 9);
        public static ParameterAddress P0_881_1_10 => new ParameterAddress("UINT32", 0, 881, 1, 10);
        public static ParameterAddress P0_881_1_11 => new ParameterAddress("UINT32", 0, 881, 1, 11);
        public static ParameterAddress P0_881_1_12 => new ParameterAddress("UINT32", 0, 881, 1, 12);
        public static ParameterAddress P0_881_1_13 => new ParameterAddress("UINT32", 0, 881, 1, 13);
        public static ParameterAddress P0_881_1_14 => new ParameterAddress("UINT32", 0, 881, 1, 14);
        public static ParameterAddress P0_881_1_15 => new ParameterAddress("UINT32", 0, 881, 1, 15);
        /// <summary>
        /// Third and final row of 881. Its last entry, P0_881_2_15, builds ("UINT32", 0, 881, 2,
        /// 15).
        /// </summary>
        public static ParameterAddress P0_881_2_0 => new ParameterAddress("UINT32", 0, 881, 2, 0);
        public static ParameterAddress P0_881_2_1 => new ParameterAddress("UINT32", 0, 881, 2, 1);
        public static ParameterAddress P0_881_2_2 => new ParameterAddress("UINT32", 0, 881, 2, 2);
        public static ParameterAddress P0_881_2_3 => new ParameterAddress("UINT32", 0, 881, 2, 3);
        public static ParameterAddress P0_881_2_4 => new ParameterAddress("UINT32", 0, 881, 2, 4);
        public static ParameterAddress P0_881_2_5 => new ParameterAddress("UINT32", 0, 881, 2, 5);
        public static ParameterAddress P0_881_2_6 => new ParameterAddress("UINT32", 0, 881, 2, 6);
        public static ParameterAddress P0_881_2_7 => new ParameterAddress("UINT32", 0, 881, 2, 7);
        public static ParameterAddress P0_881_2_8 => new ParameterAddress("UINT32", 0, 881, 2, 8);
        public static ParameterAddress P0_881_2_9 => new ParameterAddress("UINT32", 0, 881, 2, 9);
        public static ParameterAddress P0_881_2_10 => new ParameterAddress("UINT32", 0, 881, 2, 10);
        public static ParameterAddress P0_881_2_11 => new ParameterAddress("UINT32", 0, 881, 2, 11);
        public static ParameterAddress P0_881_2_12 => new ParameterAddress("UINT32", 0, 881, 2, 12);
        public static ParameterAddress P0_881_2_13 => new ParameterAddress("UINT32", 0, 881, 2, 13);
        public static ParameterAddress P0_881_2_14 => new ParameterAddress("UINT32", 0, 881, 2, 14);
        public static ParameterAddress P0_881_2_15 => new ParameterAddress("UINT32", 0, 881, 2, 15);

        /// <summary>
        /// 770 and 771 come after 881 in the listing. Member order has no effect, since callers
        /// reach each property by name.
        /// </summary>
        public static ParameterAddress P0_770_0_0 => new ParameterAddress("UINT08", 0, 770, 0, 0);

        public static ParameterAddress P0_770_1_0 => new ParameterAddress("UINT08", 0, 770, 1, 0);

        /// <summary>
        /// 771 is a 2 × 3 grid of UINT16 entries: third number 0 or 1, last number 0 to 2, six
        /// properties in all. For example, P0_771_1_2 builds ("UINT16", 0, 771, 1, 2).
        /// </summary>
        public static ParameterAddress P0_771_0_0 => new ParameterAddress("UINT16", 0, 771, 0, 0);
        public static ParameterAddress P0_771_0_1 => new ParameterAddress("UINT16", 0, 771, 0, 1);
        public static ParameterAddress P0_771_0_2 => new ParameterAddress("UINT16", 0, 771, 0, 2);
        public static ParameterAddress P0_771_1_0 => new ParameterAddress("UINT16", 0, 771, 1, 0);
        public static ParameterAddress P0_771_1_1 => new ParameterAddress("UINT16", 0, 771, 1, 1);
        public static ParameterAddress P0_771_1_2 => new ParameterAddress("UINT16", 0, 771, 1, 2);


        /// <summary>
        /// 1050 to 1063 are fourteen consecutive single entries, each with both trailing numbers 0.
        /// Their type strings change from one number to the next (RteSyncMode, FLOAT32, UINT16,
        /// BOOL), so each string has to be checked against its own number when editing.
        /// </summary>
        public static ParameterAddress P0_1050_0_0 => new ParameterAddress("RteSyncMode", 0, 1050, 0, 0);
        public static ParameterAddress P0_1051_0_0 => new ParameterAddress("FLOAT32", 0, 1051, 0, 0);
        public static ParameterAddress P0_1052_0_0 => new ParameterAddress("FLOAT32", 0, 1052, 0, 0);
        public static ParameterAddress P0_1053_0_0 => new ParameterAddress("UINT16", 0, 1053, 0, 0);
        public static ParameterAddress P0_1054_0_0 => new ParameterAddress("FLOAT32", 0, 1054, 0, 0);
        public static ParameterAddress P0_1055_0_0 => new ParameterAddress("FLOAT32", 0, 1055, 0, 0);
        public static ParameterAddress P0_1056_0_0 => new ParameterAddress("UINT16", 0, 1056, 0, 0);
        public static ParameterAddress P0_1057_0_0 => new ParameterAddress("FLOAT32", 0, 1057, 0, 0);
        public static ParameterAddress P0_1058_0_0 => new ParameterAddress("FLOAT32", 0, 1058, 0, 0);
        public static ParameterAddress P0_1059_0_0 => new ParameterAddress("UINT16", 0, 1059, 0, 0);
        public static ParameterAddress P0_1060_0_0 => new ParameterAddress("UINT16", 0, 1060, 0, 0);
        /// <summary>
        /// 1061 is the only entry in this group typed BOOL.
        /// </summary>
        public static ParameterAddress P0_1061_0_0 => new ParameterAddress("BOOL", 0, 1061, 0, 0);
        public static ParameterAddress P0_1062_0_0 => new ParameterAddress("FLOAT32", 0, 1062, 0, 0);
        public static ParameterAddress P0_1063_0_0 => new ParameterAddress("FLOAT32", 0, 1063, 0, 0);

        /// <summary>
        /// 7602 stands alone between the 1000 range and the 43000 range. It is UINT08 with trailing
        /// numbers 0, 0.
        /// </summary>
        public static ParameterAddress P0_7602_0_0 => new ParameterAddress("UINT08", 0, 7602, 0, 0);

        /// <summary>
        /// 43543, 43544 and 43545 are consecutive numbers whose type strings run UINT32, UINT16 and
        /// UINT08 in that order.
        /// </summary>
        public static ParameterAddress P0_43543_0_0 => new ParameterAddress("UINT32", 0, 43543, 0, 0);
        public static ParameterAddress P0_43544_0_0 => new ParameterAddress("UINT16", 0, 43544, 0, 0);
        /// <summary>
        /// The first integer is 0 in every property here, which matches the shared P0 prefix of the
        /// names.
        /// </summary>
        public static ParameterAddress P0_43545_0_0 => new ParameterAddress("UINT08", 0, 43545, 0, 0);
    }

}
