/*
 * Provides a fixed catalogue of ParameterAddress values as static read-only properties, each
 * getter building a new ParameterAddress from a string label and four integers. The property name
 * spells out those integers in order: P1_112708_0_3 yields the arguments 1, 112708, 0 and 3. The
 * first argument is a label such as SINT08, FLOAT32 or PositionTriggerDirection. Nothing is cached
 * and no state is shared, so properties can be read in any order. The first integer is 1
 * throughout, and the last two are zero everywhere except in the 112700 to 112722 range.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The label is SINT32 with address 1, 11, 0, 0. Like every entry below 112700, only the
        /// second integer distinguishes it from its neighbours.
        /// </summary>
        public static ParameterAddress P1_11_0_0
        {
            // Each read runs the constructor again, so two reads of the same property give two
            // distinct instances. Whether those instances compare equal depends on how
            // ParameterAddress defines equality.
            get { return new ParameterAddress("SINT32", 1, 11, 0, 0); }
        }

        /// <summary>
        /// 45 and 46 form a pair labelled DiagnosisLevel and DiagnosisOptions, with the level label
        /// on the lower number. The same pair of labels reappears at 238 and 239.
        /// </summary>
        public static ParameterAddress P1_45_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 45, 0, 0); }
        }

        public static ParameterAddress P1_46_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 46, 0, 0); }
        }

        /// <summary>
        /// 7841 to 7844 are four consecutive numbers sharing the SINT08 label. They sit between 46
        /// and 233, so properties in this class are not sorted by number, and a lookup by number
        /// has to search by name rather than by position.
        /// </summary>
        public static ParameterAddress P1_7841_0_0
        {
            get { return new ParameterAddress("SINT08", 1, 7841, 0, 0); }
        }

        public static ParameterAddress P1_7842_0_0
        {
            get { return new ParameterAddress("SINT08", 1, 7842, 0, 0); }
        }

        public static ParameterAddress P1_7843_0_0
        {
            get { return new ParameterAddress("SINT08", 1, 7843, 0, 0); }
        }

        public static ParameterAddress P1_7844_0_0
        {
            get { return new ParameterAddress("SINT08", 1, 7844, 0, 0); }
        }
        /// <summary>
        /// 233 opens a run up to 239: one UINT16, then four UINT32 entries at 234 to 237, then
        /// another DiagnosisLevel/DiagnosisOptions pair.
        /// </summary>
        public static ParameterAddress P1_233_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 233, 0, 0);  }
        }

        public static ParameterAddress P1_234_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 234, 0, 0); }
        }

        public static ParameterAddress P1_235_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 235, 0, 0); }
        }

        public static ParameterAddress P1_236_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 236, 0, 0); }
        }

        public static ParameterAddress P1_237_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 237, 0, 0); }
        }

        public static ParameterAddress P1_238_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 238, 0, 0); }
        }

        public static ParameterAddress P1_239_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 239, 0, 0); }
        }
        /// <summary>
        /// Here the order of the diagnosis pair is reversed: DiagnosisOptions takes the lower
        /// number 4891 and DiagnosisLevel takes 4892. Select these by number, not by assuming the
        /// level entry comes first.
        /// </summary>
        public static ParameterAddress P1_4891_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 4891, 0, 0); }
        }
        public static ParameterAddress P1_4892_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 4892, 0, 0); }
        }
        /// <summary>
        /// From 112700 on, the third integer is no longer fixed. 112700 to 112707 each have two
        /// entries, with the third integer 0 or 1 and the fourth still 0. For example,
        /// P1_112700_1_0 passes 1, 112700, 1, 0.
        /// </summary>
        public static ParameterAddress P1_112700_0_0
        {
            get { return new ParameterAddress("PositionTriggerTrackOpMode", 1, 112700, 0, 0); }
        }
        public static ParameterAddress P1_112700_1_0
        {
            get { return new ParameterAddress("PositionTriggerTrackOpMode", 1, 112700, 1, 0); }
        }
        public static ParameterAddress P1_112701_0_0
        {
            get { return new ParameterAddress("PositionTriggerSource", 1, 112701, 0, 0); }
        }
        public static ParameterAddress P1_112701_1_0
        {
            get { return new ParameterAddress("PositionTriggerSource", 1, 112701, 1, 0); }
        }
        /// <summary>
        /// Within each number, both variants carry the same label. A new variant should copy its
        /// sibling's label, not the label of the neighbouring number.
        /// </summary>
        public static ParameterAddress P1_112702_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112702, 0, 0); }
        }
        public static ParameterAddress P1_112702_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112702, 1, 0); }
        }
        public static ParameterAddress P1_112703_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112703, 0, 0); }
        }
        public static ParameterAddress P1_112703_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112703, 1, 0); }
        }
        /// <summary>
        /// The label alternates along this run: 112704 and 112705 are FLOAT32, 112706 is SINT64 and
        /// 112707 is FLOAT32 again. The label cannot be inferred from position in the range.
        /// </summary>
        public static ParameterAddress P1_112704_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112704, 0, 0); }
        }
        public static ParameterAddress P1_112704_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112704, 1, 0); }
        }
        public static ParameterAddress P1_112705_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112705, 0, 0); }
        }
        public static ParameterAddress P1_112705_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112705, 1, 0); }
        }
        public static ParameterAddress P1_112706_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112706, 0, 0); }
        }
        public static ParameterAddress P1_112706_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112706, 1, 0); }
        }
        public static ParameterAddress P1_112707_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112707, 0, 0); }
        }
        public static ParameterAddress P1_112707_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112707, 1, 0); }
        }
        /// <summary>
        /// 112708 widens to eight entries, with the third integer 0 or 1 and the fourth 0 to 3,
        /// giving names _0_0 through _1_3. The fourth integer is non-zero only for 112708 to 112712
        /// and for 112721.
        /// </summary>
        public static ParameterAddress P1_112708_0_0
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 0); }
        }
        /// <summary>
        /// P1_112708_0_1 differs from P1_112708_0_0 only in its final argument, 1 instead of 0.
        /// </summary>
        public static ParameterAddress P1_112708_0_1
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 1); }
        }
        public static ParameterAddress P1_112708_0_2
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 2); }
        }
        public static ParameterAddress P1_112708_0_3
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 3); }
        }
        /// <summary>
        /// The second group of four starts here with the third integer at 1. Throughout these
        /// eight-entry blocks, the third integer is the outer loop and the fourth the inner one.
        /// </summary>
        public static ParameterAddress P1_112708_1_0
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 0); }
        }
        public static ParameterAddress P1_112708_1_1
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 1); }
        }
        public static ParameterAddress P1_112708_1_2
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 2); }
        }
        public static ParameterAddress P1_112708_1_3
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 3); }
        }
        /// <summary>
        /// 112709 repeats the eight-entry layout of 112708 with the PositionTriggerMode label.
        /// </summary>
        public static ParameterAddress P1_112709_0_0
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 0); }
        }
        public static ParameterAddress P1_112709_0_1
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 1); }
        }
        public static ParameterAddress P1_112709_0_2
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 2); }
        }
        public static ParameterAddress P1_112709_0_3
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 3); }
        }
        public static ParameterAddress P1_112709_1_0
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 0); }
        }
        public static ParameterAddress P1_112709_1_1
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 1); }
        }
        public static ParameterAddress P1_112709_1_2
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 2); }
        }
        public static ParameterAddress P1_112709_1_3
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 3); }
        }
        /// <summary>
        /// 112710 and 112711 use the same two-by-four layout with SINT64 labels, giving sixteen
        /// properties between them.
        /// </summary>
        public static ParameterAddress P1_112710_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 0, 0); }
        }
        public static ParameterAddress P1_112710_0_1
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 0, 1); }
        }
        public static ParameterAddress P1_112710_0_2
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 0, 2); }
        }
        public static ParameterAddress P1_112710_0_3
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 0, 3); }
        }
        public static ParameterAddress P1_112710_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 1, 0); }
        }
        public static ParameterAddress P1_112710_1_1
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 1, 1); }
        }
        public static ParameterAddress P1_112710_1_2
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 1, 2); }
        }
        public static ParameterAddress P1_112710_1_3
        {
            get { return new ParameterAddress("SINT64", 1, 112710, 1, 3); }
        }
        public static ParameterAddress P1_112711_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 0); }
        }
        public static ParameterAddress P1_112711_0_1
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 1); }
        }
        public static ParameterAddress P1_112711_0_2
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 2); }
        }
        public static ParameterAddress P1_112711_0_3
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 0, 3); }
        }
        public static ParameterAddress P1_112711_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 0); }
        }
        public static ParameterAddress P1_112711_1_1
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 1); }
        }
        public static ParameterAddress P1_112711_1_2
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 2); }
        }
        public static ParameterAddress P1_112711_1_3
        {
            get { return new ParameterAddress("SINT64", 1, 112711, 1, 3); }
        }
        /// <summary>
        /// 112712 closes the eight-entry blocks with FLOAT32. From 112713 the fourth integer drops
        /// back to 0 until 112721.
        /// </summary>
        public static ParameterAddress P1_112712_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 0); }
        }
        public static ParameterAddress P1_112712_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 1); }
        }
        public static ParameterAddress P1_112712_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 2); }
        }
        public static ParameterAddress P1_112712_0_3
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 0, 3); }
        }
        public static ParameterAddress P1_112712_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 0); }
        }
        public static ParameterAddress P1_112712_1_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 1); }
        }
        public static ParameterAddress P1_112712_1_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 2); }
        }
        public static ParameterAddress P1_112712_1_3
        {
            get { return new ParameterAddress("FLOAT32", 1, 112712, 1, 3); }
        }
        /// <summary>
        /// A second run starts here whose labels match the run from 112700 entry by entry, offset
        /// by 13. For example, 112713 matches 112700 (PositionTriggerTrackOpMode), 112714 matches
        /// 112701 and 112721 matches 112708. Like 112700 to 112707, 112713 to 112720 have two
        /// entries each, with the third integer 0 or 1.
        /// </summary>
        public static ParameterAddress P1_112713_0_0
        {
            get { return new ParameterAddress("PositionTriggerTrackOpMode", 1, 112713, 0, 0); }
        }
        public static ParameterAddress P1_112713_1_0
        {
            get { return new ParameterAddress("PositionTriggerTrackOpMode", 1, 112713, 1, 0); }
        }
        /// <summary>
        /// PositionTriggerSource again, as at 112701, with variants 0 and 1 in the third argument.
        /// </summary>
        public static ParameterAddress P1_112714_0_0
        {
            get { return new ParameterAddress("PositionTriggerSource", 1, 112714, 0, 0); }
        }
        public static ParameterAddress P1_112714_1_0
        {
            get { return new ParameterAddress("PositionTriggerSource", 1, 112714, 1, 0); }
        }
        /// <summary>
        /// 112715 and 112716 are SINT64 pairs, matching 112702 and 112703 thirteen numbers earlier.
        /// </summary>
        public static ParameterAddress P1_112715_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112715, 0, 0); }
        }
        public static ParameterAddress P1_112715_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112715, 1, 0); }
        }
        public static ParameterAddress P1_112716_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112716, 0, 0); }
        }
        public static ParameterAddress P1_112716_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112716, 1, 0); }
        }
        /// <summary>
        /// 112717, 112718 and 112720 are FLOAT32 while 112719 is SINT64, the same alternation as
        /// 112704 to 112707.
        /// </summary>
        public static ParameterAddress P1_112717_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112717, 0, 0); }
        }
        public static ParameterAddress P1_112717_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112717, 1, 0); }
        }
        public static ParameterAddress P1_112718_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112718, 0, 0); }
        }
        public static ParameterAddress P1_112718_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112718, 1, 0); }
        }
        public static ParameterAddress P1_112719_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 112719, 0, 0); }
        }
        public static ParameterAddress P1_112719_1_0
        {
            get { return new ParameterAddress("SINT64", 1, 112719, 1, 0); }
        }
        public static ParameterAddress P1_112720_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112720, 0, 0); }
        }
        public static ParameterAddress P1_112720_1_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 112720, 1, 0); }
        }
        /// <summary>
        /// 112721 brings back the eight-entry layout, labelled PositionTriggerDirection like
        /// 112708. The fourth integer again runs 0 to 3 for each value of the third.
        /// </summary>
        public static ParameterAddress P1_112721_0_0
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 0); }
        }
        public static ParameterAddress P1_112721_0_1
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 1); }
        }
        public static ParameterAddress P1_112721_0_2
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 2); }
        }
        public static ParameterAddress P1_112721_0_3
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 0, 3); }
        }
        /// <summary>
        /// Third integer 1, fourth 0 to 3, as in the second half of the 112708 block.
        /// </summary>
        public static ParameterAddress P1_112721_1_0
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 0); }
        }
        public static ParameterAddress P1_112721_1_1
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 1); }
        }
        public static ParameterAddress P1_112721_1_2
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 2); }
        }
        public static ParameterAddress P1_112721_1_3
        {
            get { return new ParameterAddress("PositionTriggerDirection", 1, 112721, 1, 3); }
        }
        /// <summary>
        /// The last property has the PositionTriggerMode label, the same label used at 112709, and
        /// the arguments 1, 112722, 0, 0.
        /// </summary>
        public static ParameterAddress P1_112722_0_0
        {
            get { return new ParameterAddress("PositionTriggerMode", 1, 112722, 0, 0); }
        }
    }
}
