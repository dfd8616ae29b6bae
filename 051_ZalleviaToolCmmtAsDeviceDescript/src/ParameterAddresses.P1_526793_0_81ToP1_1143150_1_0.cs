/*
 * Exposes fixed parameter addresses as read-only static properties, so callers name an address in
 * code instead of repeating its numbers. Each getter builds a new ParameterAddress from a string
 * label and four integers. The property name spells out those integers after the letter P, joined
 * by underscores: P1_526793_0_81 passes 1, 526793, 0 and 81. The properties declare no backing
 * fields and share no state, so they can be read in any order. Because each read calls the
 * constructor again, whether two reads compare equal depends on how ParameterAddress itself
 * defines equality.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {         
        /// <summary>
        /// Starts a run of entries that share the label RecordTableDataFieldUnion, the id 526793
        /// and a third argument of 0. Only the last argument changes, rising by one per property
        /// from 81 here. Anyone adding or renaming an entry must keep the name and the arguments in
        /// step, because nothing checks that P1_526793_0_81 really passes 81.
        /// </summary>
        public static ParameterAddress P1_526793_0_81 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 81); } }
        public static ParameterAddress P1_526793_0_82 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 82); } }
        public static ParameterAddress P1_526793_0_83 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 83); } }
        public static ParameterAddress P1_526793_0_84 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 84); } }
        public static ParameterAddress P1_526793_0_85 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 85); } }
        public static ParameterAddress P1_526793_0_86 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 86); } }
        public static ParameterAddress P1_526793_0_87 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 87); } }
        public static ParameterAddress P1_526793_0_88 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 88); } }
        public static ParameterAddress P1_526793_0_89 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 89); } }
        public static ParameterAddress P1_526793_0_90 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 90); } }
        public static ParameterAddress P1_526793_0_91 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 91); } }
        public static ParameterAddress P1_526793_0_92 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 92); } }
        public static ParameterAddress P1_526793_0_93 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 93); } }
        public static ParameterAddress P1_526793_0_94 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 94); } }
        public static ParameterAddress P1_526793_0_95 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 95); } }
        public static ParameterAddress P1_526793_0_96 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 96); } }
        public static ParameterAddress P1_526793_0_97 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 97); } }
        public static ParameterAddress P1_526793_0_98 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 98); } }
        public static ParameterAddress P1_526793_0_99 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 99); } }
        /// <summary>
        /// Crossing from 99 to 100 only lengthens the name. The argument list keeps the same shape,
        /// and the last value stays a plain int literal.
        /// </summary>
        public static ParameterAddress P1_526793_0_100 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 100); } }
        public static ParameterAddress P1_526793_0_101 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 101); } }
        public static ParameterAddress P1_526793_0_102 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 102); } }
        public static ParameterAddress P1_526793_0_103 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 103); } }
        public static ParameterAddress P1_526793_0_104 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 104); } }
        public static ParameterAddress P1_526793_0_105 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 105); } }
        public static ParameterAddress P1_526793_0_106 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 106); } }
        public static ParameterAddress P1_526793_0_107 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 107); } }
        public static ParameterAddress P1_526793_0_108 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 108); } }
        public static ParameterAddress P1_526793_0_109 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 109); } }
        public static ParameterAddress P1_526793_0_110 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 110); } }
        public static ParameterAddress P1_526793_0_111 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 111); } }
        public static ParameterAddress P1_526793_0_112 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 112); } }
        public static ParameterAddress P1_526793_0_113 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 113); } }
        public static ParameterAddress P1_526793_0_114 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 114); } }
        public static ParameterAddress P1_526793_0_115 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 115); } }
        public static ParameterAddress P1_526793_0_116 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 116); } }
        public static ParameterAddress P1_526793_0_117 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 117); } }
        public static ParameterAddress P1_526793_0_118 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 118); } }
        public static ParameterAddress P1_526793_0_119 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 119); } }
        public static ParameterAddress P1_526793_0_120 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 120); } }
        public static ParameterAddress P1_526793_0_121 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 121); } }
        public static ParameterAddress P1_526793_0_122 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 122); } }
        public static ParameterAddress P1_526793_0_123 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 123); } }
        public static ParameterAddress P1_526793_0_124 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 124); } }
        public static ParameterAddress P1_526793_0_125 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 125); } }
        public static ParameterAddress P1_526793_0_126 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 126); } }
        /// <summary>
        /// Ends the run at 127, so the run covers 47 consecutive values, 81 through 127 inclusive.
        /// A value outside that span has no property in this list.
        /// </summary>
        public static ParameterAddress P1_526793_0_127 { get {return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 127); } }
        /// <summary>
        /// From here each entry has both trailing arguments set to 0, and the ids are no longer
        /// consecutive. For example, 526794 is followed by 526796, so 526795 has no entry in this
        /// list.
        /// </summary>
        public static ParameterAddress P1_526794_0_0 { get {return new ParameterAddress("FLOAT32", 1, 526794, 0, 0); } }
        public static ParameterAddress P1_526796_0_0 { get {return new ParameterAddress("FLOAT32", 1, 526796, 0, 0); } }
        /// <summary>
        /// The label here is RecordTableManagerState rather than a fixed-width name such as
        /// FLOAT32, so labels are not limited to one naming style. Because the label is passed as
        /// an ordinary string, a typo in it still compiles.
        /// </summary>
        public static ParameterAddress P1_526797_0_0 { get {return new ParameterAddress("RecordTableManagerState", 1, 526797, 0, 0); } }
        public static ParameterAddress P1_526801_0_0 { get {return new ParameterAddress("FLOAT32", 1, 526801, 0, 0); } }
        public static ParameterAddress P1_526917_0_0 { get {return new ParameterAddress("MMDirection", 1, 526917, 0, 0); } }
        public static ParameterAddress P1_545454_0_0 { get {return new ParameterAddress("FLOAT32", 1, 545454, 0, 0); } }
        /// <summary>
        /// The SINT64 and UINT08 entries sit next to each other. In the call, only the label tells
        /// them apart, since the other arguments follow the same pattern of 1, id, 0, 0.
        /// </summary>
        public static ParameterAddress P1_545455_0_0 { get {return new ParameterAddress("SINT64", 1, 545455, 0, 0); } }
        public static ParameterAddress P1_545456_0_0 { get {return new ParameterAddress("UINT08", 1, 545456, 0, 0); } }
        public static ParameterAddress P1_545457_0_0 { get {return new ParameterAddress("UINT08", 1, 545457, 0, 0); } }
        /// <summary>
        /// The id jumps from 545457 to 586844 here. Entries stay sorted by ascending id, so a new
        /// entry belongs where its id fits.
        /// </summary>
        public static ParameterAddress P1_586844_0_0 { get {return new ParameterAddress("UINT32", 1, 586844, 0, 0); } }
        public static ParameterAddress P1_586846_0_0 { get {return new ParameterAddress("SINT64", 1, 586846, 0, 0); } }
        public static ParameterAddress P1_586847_0_0 { get {return new ParameterAddress("BOOL", 1, 586847, 0, 0); } }
        public static ParameterAddress P1_586848_0_0 { get {return new ParameterAddress("FLOAT32", 1, 586848, 0, 0); } }
        /// <summary>
        /// Ids grow past a million from here. They still fit easily in a 32-bit int, whose maximum
        /// is 2147483647, so the literal needs no suffix.
        /// </summary>
        public static ParameterAddress P1_1124900_0_0 { get {return new ParameterAddress("BOOL", 1, 1124900, 0, 0); } }
        public static ParameterAddress P1_1126990_0_0 { get {return new ParameterAddress("SINT16", 1, 1126990, 0, 0); } }
        public static ParameterAddress P1_1127990_0_0 { get {return new ParameterAddress("SINT32", 1, 1127990, 0, 0); } }
        public static ParameterAddress P1_1129990_0_0 { get {return new ParameterAddress("SINT32", 1, 1129990, 0, 0); } }
        public static ParameterAddress P1_1130224_0_0 { get {return new ParameterAddress("BOOL", 1, 1130224, 0, 0); } }
        /// <summary>
        /// DiagnosisLevel and DiagnosisOptions alternate over the four ids 1130225 to 1130228, so
        /// neighbouring ids carry different labels. Copying the previous line when adding an entry
        /// can silently keep the wrong label.
        /// </summary>
        public static ParameterAddress P1_1130225_0_0 { get {return new ParameterAddress("DiagnosisLevel", 1, 1130225, 0, 0); } }
        public static ParameterAddress P1_1130226_0_0 { get {return new ParameterAddress("DiagnosisOptions", 1, 1130226, 0, 0); } }
        public static ParameterAddress P1_1130227_0_0 { get {return new ParameterAddress("DiagnosisLevel", 1, 1130227, 0, 0); } }
        public static ParameterAddress P1_1130228_0_0 { get {return new ParameterAddress("DiagnosisOptions", 1, 1130228, 0, 0); } }
        /// <summary>
        /// Every id from here to the end appears twice, once with third argument 0 and once with 1.
        /// The property name follows the same change, as in P1_1141990_0_0 and P1_1141990_1_0. Both
        /// members of each pair carry the same label.
        /// </summary>
        public static ParameterAddress P1_1141990_0_0 { get {return new ParameterAddress("UINT32", 1, 1141990, 0, 0); } }
        public static ParameterAddress P1_1141990_1_0 { get {return new ParameterAddress("UINT32", 1, 1141990, 1, 0); } }
        /// <summary>
        /// The pair for 1142990 is followed directly by the pair for 1142991, so ids in this
        /// stretch are not evenly spaced. Do not infer a step from neighbouring entries.
        /// </summary>
        public static ParameterAddress P1_1142990_0_0 { get {return new ParameterAddress("UINT32", 1, 1142990, 0, 0); } }
        public static ParameterAddress P1_1142990_1_0 { get {return new ParameterAddress("UINT32", 1, 1142990, 1, 0); } }
        public static ParameterAddress P1_1142991_0_0 { get {return new ParameterAddress("SINT64", 1, 1142991, 0, 0); } }
        public static ParameterAddress P1_1142991_1_0 { get {return new ParameterAddress("SINT64", 1, 1142991, 1, 0); } }
        /// <summary>
        /// The UINT08 pairs for 1143000 and 1143040 follow the same 0 and 1 pattern as the SINT64
        /// and UINT32 pairs, so the third argument does not depend on the label.
        /// </summary>
        public static ParameterAddress P1_1143000_0_0 { get {return new ParameterAddress("UINT08", 1, 1143000, 0, 0); } }
        public static ParameterAddress P1_1143000_1_0 { get {return new ParameterAddress("UINT08", 1, 1143000, 1, 0); } }
        public static ParameterAddress P1_1143040_0_0 { get {return new ParameterAddress("UINT08", 1, 1143040, 0, 0); } }
        public static ParameterAddress P1_1143040_1_0 { get {return new ParameterAddress("UINT08", 1, 1143040, 1, 0); } }
        /// <summary>
        /// BOOL pairs fill the rest of the list, from 1143080 to 1143150. The gaps between ids are
        /// mostly 10, with 20 between 1143090 and 1143110 and 5 for the last two steps.
        /// </summary>
        public static ParameterAddress P1_1143080_0_0 { get {return new ParameterAddress("BOOL", 1, 1143080, 0, 0); } }
        public static ParameterAddress P1_1143080_1_0 { get {return new ParameterAddress("BOOL", 1, 1143080, 1, 0); } }
        public static ParameterAddress P1_1143090_0_0 { get {return new ParameterAddress("BOOL", 1, 1143090, 0, 0); } }
        public static ParameterAddress P1_1143090_1_0 { get {return new ParameterAddress("BOOL", 1, 1143090, 1, 0); } }
        public static ParameterAddress P1_1143110_0_0 { get {return new ParameterAddress("BOOL", 1, 1143110, 0, 0); } }
        public static ParameterAddress P1_1143110_1_0 { get {return new ParameterAddress("BOOL", 1, 1143110, 1, 0); } }
        public static ParameterAddress P1_1143120_0_0 { get {return new ParameterAddress("BOOL", 1, 1143120, 0, 0); } }
        public static ParameterAddress P1_1143120_1_0 { get {return new ParameterAddress("BOOL", 1, 1143120, 1, 0); } }
        public static ParameterAddress P1_1143130_0_0 { get {return new ParameterAddress("BOOL", 1, 1143130, 0, 0); } }
        public static ParameterAddress P1_1143130_1_0 { get {return new ParameterAddress("BOOL", 1, 1143130, 1, 0); } }
        public static ParameterAddress P1_1143140_0_0 { get {return new ParameterAddress("BOOL", 1, 1143140, 0, 0); } }
        public static ParameterAddress P1_1143140_1_0 { get {return new ParameterAddress("BOOL", 1, 1143140, 1, 0); } }
        public static ParameterAddress P1_1143145_0_0 { get {return new ParameterAddress("BOOL", 1, 1143145, 0, 0); } }
        public static ParameterAddress P1_1143145_1_0 { get {return new ParameterAddress("BOOL", 1, 1143145, 1, 0); } }
        public static ParameterAddress P1_1143150_0_0 { get {return new ParameterAddress("BOOL", 1, 1143150, 0, 0); } }
        /// <summary>
        /// The pair for 1143150 closes the BOOL run and the list. A new address with a larger id
        /// goes after it to keep the ascending order.
        /// </summary>
        public static ParameterAddress P1_1143150_1_0 { get {return new ParameterAddress("BOOL", 1, 1143150, 1, 0); } }
    }
}
