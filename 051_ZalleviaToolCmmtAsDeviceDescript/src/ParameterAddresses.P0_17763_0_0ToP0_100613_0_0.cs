/*
 * Provides a fixed, ascending table of parameter addresses as static read-only properties, each of
 * which builds a new ParameterAddress from literal values whenever it is read. Each property name
 * is P0_ followed by the third constructor argument and a trailing pair of numbers. The suffix
 * _0_0 goes with the three-argument constructor. Any other suffix passes its two trailing numbers
 * as the fourth and fifth arguments. Every property passes 0 as the second argument. No state is
 * kept between reads and the properties can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// ParameterAddresses.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_17763_0_0
        {
            // The getter stores nothing and caches nothing, so every read of P0_17763_0_0 runs the
            // constructor again with ("DiagnosisOptions", 0, 17763). Callers that need one shared
            // instance must keep the returned value themselves.
            get { return new ParameterAddress("DiagnosisOptions", 0, 17763); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_17764_0_0
        {
            // The labels DiagnosisLevel and DiagnosisOptions alternate over 17763 to 17767 and
            // recur at many later numbers. The label alone therefore never picks out an entry; the
            // third argument together with the trailing pair does.
            get { return new ParameterAddress("DiagnosisLevel", 0, 17764); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_17765_0_0
        {
            // The property name and the third argument hold the same number, 17765, only by
            // convention. The compiler cannot check that they agree, so a copied entry must have
            // both edited together.
            get { return new ParameterAddress("DiagnosisOptions", 0, 17765); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_17766_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 0, 17766); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_17767_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 17767); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_20810_0_0
        {
            // Numbering jumps from 17767 to 20810. The values between have no property in this
            // table, and entries stay in ascending numeric order.
            get { return new ParameterAddress("DiagnosisLevel", 0, 20810); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_20811_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 20811); }
        }
        /// <summary>
        /// BOOL_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_20812_0_0
        {
            // Two consecutive numbers, 20812 and 20813, carry the label BOOL. The getter passes
            // the literals through unchanged and does no check of its own on the label or the
            // number.
            get { return new ParameterAddress("BOOL", 0, 20812); }
        }
        /// <summary>
        /// BOOL_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_20813_0_0
        {
            get { return new ParameterAddress("BOOL", 0, 20813); }
        }
        /// <summary>
        /// CHAR_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_26781_0_0
        {
            // 26781 and 26782 form a CHAR pair in the same base form: label, 0, number and no
            // trailing pair.
            get { return new ParameterAddress("CHAR", 0, 26781); }
        }
        /// <summary>
        /// CHAR_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_26782_0_0
        {
            get { return new ParameterAddress("CHAR", 0, 26782); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_28140_0_0
        {
            // After 28140 the next number is 28150, a gap of ten. Entries are placed by number
            // only, so the gap leaves no empty property.
            get { return new ParameterAddress("FLOAT32", 0, 28140); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_28150_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 28150); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_28151_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 28151); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_28152_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 28152); }
        }
        /// <summary>
        /// SINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_31220_0_0
        {
            // Three SINT32 entries sit on consecutive numbers 31220 to 31222. Each is a separate
            // number in base form, not an index under one number.
            get { return new ParameterAddress("SINT32", 0, 31220); }
        }
        /// <summary>
        /// SINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_31221_0_0
        {
            get { return new ParameterAddress("SINT32", 0, 31221); }
        }
        /// <summary>
        /// SINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_31222_0_0
        {
            get { return new ParameterAddress("SINT32", 0, 31222); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_31235_0_0
        {
            // 31235 is a lone FLOAT32 entry between the SINT32 run and the 33310 block.
            get { return new ParameterAddress("FLOAT32", 0, 31235); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_33310_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 33310); }
        }
        /// <summary>
        /// CHAR_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_33311_0_0
        {
            // 33311 uses CHAR between a FLOAT32 at 33310 and a UINT16 at 33312. Each property
            // picks its label independently of its neighbours.
            get { return new ParameterAddress("CHAR", 0, 33311); }
        }
        /// <summary>
        /// UINT16_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_33312_0_0
        {
            // This is the only UINT16 label in the table.
            get { return new ParameterAddress("UINT16", 0, 33312); }
        }
        /// <summary>
        /// BOOL_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34010_0_0
        {
            // 34010 is the last plain entry before three numbers that each have eight indexed
            // members.
            get { return new ParameterAddress("BOOL", 0, 34010); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_0
        {
            // The index-0 member of the 34011 group uses the three-argument form, while its
            // siblings _0_1 to _0_7 spell out the trailing pair. Keep this split in mind when
            // searching for five-argument calls only.
            get { return new ParameterAddress("UINT32", 0, 34011); }
        }
        /// <summary>
        /// UINT32_Self_1 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_1
        {
            // Worked example: the name P0_34011_0_1 yields ("UINT32", 0, 34011, 0, 1). Across this
            // group the fourth argument stays 0 and the fifth counts from 1 up to 7.
            get { return new ParameterAddress("UINT32", 0, 34011, 0, 1); }
        }
        /// <summary>
        /// UINT32_Self_2 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_2
        {
            get { return new ParameterAddress("UINT32", 0, 34011, 0, 2); }
        }
        /// <summary>
        /// UINT32_Self_3 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_3
        {
            get { return new ParameterAddress("UINT32", 0, 34011, 0, 3); }
        }
        /// <summary>
        /// UINT32_Self_4 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_4
        {
            get { return new ParameterAddress("UINT32", 0, 34011, 0, 4); }
        }
        /// <summary>
        /// UINT32_Self_5 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_5
        {
            // The fifth argument 5 repeats the last digit of the property name, the same pattern
            // as every other member of this group.
            get { return new ParameterAddress("UINT32", 0, 34011, 0, 5); }
        }
        /// <summary>
        /// UINT32_Self_6 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_6
        {
            get { return new ParameterAddress("UINT32", 0, 34011, 0, 6); }
        }
        /// <summary>
        /// UINT32_Self_7 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34011_0_7
        {
            // Index 7 is the highest member of the 34011 group. A further member would follow this
            // pattern as _0_8 with a fifth argument of 8.
            get { return new ParameterAddress("UINT32", 0, 34011, 0, 7); }
        }
        /// <summary>
        /// UINT08_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_0
        {
            // 34012 repeats the eight-member layout with the label UINT08: a base-form entry for
            // index 0, then five-argument entries for indices 1 to 7.
            get { return new ParameterAddress("UINT08", 0, 34012); }
        }
        /// <summary>
        /// UINT08_Self_1 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_1
        {
            get { return new ParameterAddress("UINT08", 0, 34012, 0, 1); }
        }
        /// <summary>
        /// UINT08_Self_2 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_2
        {
            get { return new ParameterAddress("UINT08", 0, 34012, 0, 2); }
        }
        /// <summary>
        /// UINT08_Self_3 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_3
        {
            get { return new ParameterAddress("UINT08", 0, 34012, 0, 3); }
        }
        /// <summary>
        /// UINT08_Self_4 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_4
        {
            // Worked example: P0_34012_0_4 yields ("UINT08", 0, 34012, 0, 4). The fourth argument
            // is 0 and the fifth is the index from the name.
            get { return new ParameterAddress("UINT08", 0, 34012, 0, 4); }
        }
        /// <summary>
        /// UINT08_Self_5 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_5
        {
            get { return new ParameterAddress("UINT08", 0, 34012, 0, 5); }
        }
        /// <summary>
        /// UINT08_Self_6 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_6
        {
            get { return new ParameterAddress("UINT08", 0, 34012, 0, 6); }
        }
        /// <summary>
        /// UINT08_Self_7 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34012_0_7
        {
            get { return new ParameterAddress("UINT08", 0, 34012, 0, 7); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_0
        {
            // 34013 is the third eight-member group, labelled TriggerThresholdUnion. The same
            // label appears again at 60012, but there only as a single base-form entry.
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_1 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_1
        {
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013, 0, 1); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_2 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_2
        {
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013, 0, 2); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_3 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_3
        {
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013, 0, 3); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_4 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_4
        {
            // Index 4 of 34013 passes (0, 4) as the trailing pair, in the same position as in the
            // two preceding groups.
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013, 0, 4); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_5 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_5
        {
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013, 0, 5); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_6 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_6
        {
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013, 0, 6); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_7 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_34013_0_7
        {
            // This closes the three indexed groups. From here on most entries are single base-form
            // addresses until the 71500 block.
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 34013, 0, 7); }
        }
        /// <summary>
        /// ProfiNetState_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_54543_0_0
        {
            // 54543 and 54544 both use the ProfiNetState label, again showing that labels repeat
            // while numbers stay unique.
            get { return new ParameterAddress("ProfiNetState", 0, 54543); }
        }
        /// <summary>
        /// ProfiNetState_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_54544_0_0
        {
            get { return new ParameterAddress("ProfiNetState", 0, 54544); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_54545_0_0
        {
            // The DiagnosisLevel and DiagnosisOptions pairing resumes at 54545 and 54546.
            get { return new ParameterAddress("DiagnosisLevel", 0, 54545); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_54546_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 54546); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56783_0_0
        {
            // 56783 is a FLOAT32 entry. The next number present is 56798, so the values in between
            // have no property.
            get { return new ParameterAddress("FLOAT32", 0, 56783); }
        }
        /// <summary>
        /// DcLinkState_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56798_0_0
        {
            // DcLinkState occurs only at 56798 in this table.
            get { return new ParameterAddress("DcLinkState", 0, 56798); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56799_0_0
        {
            // Four FLOAT32 entries run consecutively from 56799 to 56802, each in base form under
            // its own number.
            get { return new ParameterAddress("FLOAT32", 0, 56799); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56800_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 56800); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56801_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 56801); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56802_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 56802); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56803_0_0
        {
            // Another DiagnosisLevel and DiagnosisOptions pair, at 56803 and 56804, follows the
            // FLOAT32 run.
            get { return new ParameterAddress("DiagnosisLevel", 0, 56803); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_56804_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 56804); }
        }
        /// <summary>
        /// TriggerThresholdUnion_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_60012_0_0
        {
            // Unlike 34013, which carries the same label, 60012 has only a base-form entry and no
            // indexed siblings.
            get { return new ParameterAddress("TriggerThresholdUnion", 0, 60012); }
        }
        /// <summary>
        /// UINT64_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_60013_0_0
        {
            // UINT64 appears only at 60013.
            get { return new ParameterAddress("UINT64", 0, 60013); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71500_0_0
        {
            // The 71500 block indexes differently from the 34011 to 34013 groups. Here the fourth
            // argument varies from 0 to 2 and the fifth stays 0, matching name suffixes _0_0, _1_0
            // and _2_0.
            get { return new ParameterAddress("FLOAT32", 0, 71500); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71500_1_0
        {
            // Worked example: P0_71500_1_0 yields ("FLOAT32", 0, 71500, 1, 0). The summary's
            // trailing digit follows the fifth argument, so it reads Self_0 for all three members.
            get { return new ParameterAddress("FLOAT32", 0, 71500, 1, 0); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71500_2_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71500, 2, 0); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71501_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71501); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71501_1_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71501, 1, 0); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71501_2_0
        {
            // This is index 2 of 71501, the highest fourth argument used anywhere in the table.
            // Each of 71500 to 71503 has exactly three members.
            get { return new ParameterAddress("FLOAT32", 0, 71501, 2, 0); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71502_0_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71502); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71502_1_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71502, 1, 0); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71502_2_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71502, 2, 0); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71503_0_0
        {
            // 71503 is the last of the four three-member FLOAT32 groups and uses the same
            // base-form start.
            get { return new ParameterAddress("FLOAT32", 0, 71503); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71503_1_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71503, 1, 0); }
        }
        /// <summary>
        /// FLOAT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_71503_2_0
        {
            get { return new ParameterAddress("FLOAT32", 0, 71503, 2, 0); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100101_0_0
        {
            // Numbers reach six digits from 100101 on. They are still plain integer literals in
            // the same constructor position, well inside the int range.
            get { return new ParameterAddress("DiagnosisLevel", 0, 100101); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100102_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 100102); }
        }
        /// <summary>
        /// DiagnosisLogStorageStatus_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100500_0_0
        {
            // DiagnosisLogStorageStatus appears once, at 100500, before a short run of UINT32
            // entries.
            get { return new ParameterAddress("DiagnosisLogStorageStatus", 0, 100500); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100501_0_0
        {
            // 100501 to 100503 are three consecutive UINT32 base-form entries.
            get { return new ParameterAddress("UINT32", 0, 100501); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100502_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 100502); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100503_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 100503); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100504_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 0, 100504); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100505_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 100505); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100508_0_0
        {
            // 100506 and 100507 have no property. The table moves from 100505 straight to the
            // DiagnosisLevel entry at 100508.
            get { return new ParameterAddress("DiagnosisLevel", 0, 100508); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100509_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 100509); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100510_0_0
        {
            // 100510 is a single UINT32 entry that ends the 1005xx range.
            get { return new ParameterAddress("UINT32", 0, 100510); }
        }
        /// <summary>
        /// FpgaLoaderState_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100601_0_0
        {
            // FpgaLoaderState appears only at 100601, which starts the final range.
            get { return new ParameterAddress("FpgaLoaderState", 0, 100601); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100602_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 0, 100602); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100603_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 100603); }
        }
        /// <summary>
        /// DiagnosisLevel_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100604_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 0, 100604); }
        }
        /// <summary>
        /// DiagnosisOptions_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100605_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 100605); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100606_0_0
        {
            // 100606 to 100613 are eight UINT32 entries, each on its own number in base form. In
            // contrast, the 34011 group keeps eight members under one number and tells them apart
            // by the fifth argument.
            get { return new ParameterAddress("UINT32", 0, 100606); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100607_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 100607); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100608_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 100608); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100609_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 100609); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100610_0_0
        {
            // As elsewhere, the number in the name, 100610, must match the third argument by hand.
            get { return new ParameterAddress("UINT32", 0, 100610); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100611_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 100611); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100612_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 100612); }
        }
        /// <summary>
        /// UINT32_Self_0 <br />
        /// .
        /// </summary>
        public static ParameterAddress P0_100613_0_0
        {
            // 100613 is the highest number in this table. New entries keep the ascending order,
            // and the name suffix must match the constructor form chosen.
            get { return new ParameterAddress("UINT32", 0, 100613); }
        }
    }
}
