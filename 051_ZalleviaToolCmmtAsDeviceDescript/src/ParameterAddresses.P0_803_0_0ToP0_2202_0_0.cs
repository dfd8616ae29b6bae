/*
 * Names device parameters as static properties. Each getter builds a new ParameterAddress from a
 * type string and four integers, and the property name spells out those four integers in order,
 * separated by underscores. Because the getter calls the constructor on every read, no instance is
 * cached or shared between callers. The class is partial, so these members join those declared
 * elsewhere and every property name must stay unique across all parts. Within this part, entries
 * are ordered by the second integer and then by the third and fourth.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Reading this property twice gives two separate objects. Whether they compare equal
        /// depends on how ParameterAddress defines equality, so callers that compare addresses
        /// should keep this in mind.
        /// </summary>
        public static ParameterAddress P0_803_0_0 { get { return new ParameterAddress("FLOAT32", 0, 803, 0, 0); } }
        /// <summary>
        /// The naming pattern is P, then the four constructor integers. For example, P0_900_0_0
        /// passes 0, 900, 0, 0. Any new entry must keep the name and the arguments in step, because
        /// callers rely on the name alone.
        /// </summary>
        public static ParameterAddress P0_900_0_0 { get { return new ParameterAddress("CHAR", 0, 900, 0, 0); } }
        public static ParameterAddress P0_901_0_0 { get { return new ParameterAddress("CHAR", 0, 901, 0, 0); } }
        public static ParameterAddress P0_902_0_0 { get { return new ParameterAddress("CHAR", 0, 902, 0, 0); } }
        public static ParameterAddress P0_903_0_0 { get { return new ParameterAddress("CHAR", 0, 903, 0, 0); } }
        /// <summary>
        /// The type string varies from entry to entry even when the other three integers follow the
        /// same shape. This one is UINT32 where its neighbours 900 to 903 are CHAR.
        /// </summary>
        public static ParameterAddress P0_904_0_0 { get { return new ParameterAddress("UINT32", 0, 904, 0, 0); } }
        public static ParameterAddress P0_920_0_0 { get { return new ParameterAddress("FLOAT32", 0, 920, 0, 0); } }
        /// <summary>
        /// Besides plain type strings such as FLOAT32 or CHAR, some entries pass a named type such
        /// as MonitorStatus here. The string is forwarded unchanged, so it must match a name that
        /// ParameterAddress or its consumers recognise.
        /// </summary>
        public static ParameterAddress P0_921_0_0 { get { return new ParameterAddress("MonitorStatus", 0, 921, 0, 0); } }
        /// <summary>
        /// From 922 to 929 the type strings alternate between DiagnosisLevel on even numbers and
        /// DiagnosisOptions on odd numbers. The same pairing repeats from 932 to 939 after the
        /// FLOAT32 and MonitorStatus pair at 930 and 931.
        /// </summary>
        public static ParameterAddress P0_922_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 922, 0, 0); } }
        public static ParameterAddress P0_923_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 923, 0, 0); } }
        public static ParameterAddress P0_924_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 924, 0, 0); } }
        public static ParameterAddress P0_925_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 925, 0, 0); } }
        public static ParameterAddress P0_926_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 926, 0, 0); } }
        public static ParameterAddress P0_927_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 927, 0, 0); } }
        public static ParameterAddress P0_928_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 928, 0, 0); } }
        public static ParameterAddress P0_929_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 929, 0, 0); } }
        public static ParameterAddress P0_930_0_0 { get { return new ParameterAddress("FLOAT32", 0, 930, 0, 0); } }
        public static ParameterAddress P0_931_0_0 { get { return new ParameterAddress("MonitorStatus", 0, 931, 0, 0); } }
        public static ParameterAddress P0_932_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 932, 0, 0); } }
        public static ParameterAddress P0_933_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 933, 0, 0); } }
        public static ParameterAddress P0_934_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 934, 0, 0); } }
        public static ParameterAddress P0_935_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 935, 0, 0); } }
        public static ParameterAddress P0_936_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 936, 0, 0); } }
        public static ParameterAddress P0_937_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 937, 0, 0); } }
        public static ParameterAddress P0_938_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 938, 0, 0); } }
        public static ParameterAddress P0_939_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 939, 0, 0); } }
        /// <summary>
        /// The sequence has gaps. After 939 the next number is 960, and no property is declared for
        /// the numbers in between in this part.
        /// </summary>
        public static ParameterAddress P0_960_0_0 { get { return new ParameterAddress("CHAR", 0, 960, 0, 0); } }
        public static ParameterAddress P0_961_0_0 { get { return new ParameterAddress("UINT32", 0, 961, 0, 0); } }
        public static ParameterAddress P0_962_0_0 { get { return new ParameterAddress("UINT32", 0, 962, 0, 0); } }
        public static ParameterAddress P0_963_0_0 { get { return new ParameterAddress("UINT32", 0, 963, 0, 0); } }
        public static ParameterAddress P0_964_0_0 { get { return new ParameterAddress("UINT32", 0, 964, 0, 0); } }
        /// <summary>
        /// Another named type string sits among the UINT32 entries 961 to 966. Changing it alters
        /// only the string passed to the constructor, not the integers.
        /// </summary>
        public static ParameterAddress P0_965_0_0 { get { return new ParameterAddress("FirmwareManagementState", 0, 965, 0, 0); } }
        public static ParameterAddress P0_966_0_0 { get { return new ParameterAddress("UINT32", 0, 966, 0, 0); } }
        public static ParameterAddress P0_970_0_0 { get { return new ParameterAddress("UINT32", 0, 970, 0, 0); } }
        public static ParameterAddress P0_971_0_0 { get { return new ParameterAddress("UINT32", 0, 971, 0, 0); } }
        public static ParameterAddress P0_972_0_0 { get { return new ParameterAddress("UINT32", 0, 972, 0, 0); } }
        /// <summary>
        /// BOOL entries use the same constructor shape as the numeric ones, with only the first
        /// argument differing.
        /// </summary>
        public static ParameterAddress P0_980_0_0 { get { return new ParameterAddress("BOOL", 0, 980, 0, 0); } }
        public static ParameterAddress P0_982_0_0 { get { return new ParameterAddress("UINT32", 0, 982, 0, 0); } }
        public static ParameterAddress P0_1000_0_0 { get { return new ParameterAddress("UINT32", 0, 1000, 0, 0); } }
        public static ParameterAddress P0_1001_0_0 { get { return new ParameterAddress("UINT32", 0, 1001, 0, 0); } }
        public static ParameterAddress P0_1002_0_0 { get { return new ParameterAddress("UINT32", 0, 1002, 0, 0); } }
        public static ParameterAddress P0_1003_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1003, 0, 0); } }
        public static ParameterAddress P0_1004_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1004, 0, 0); } }
        /// <summary>
        /// The alternating DiagnosisLevel and DiagnosisOptions pairing appears again at 1005 and
        /// 1006, and at 1010 to 1013.
        /// </summary>
        public static ParameterAddress P0_1005_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 1005, 0, 0); } }
        public static ParameterAddress P0_1006_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 1006, 0, 0); } }
        public static ParameterAddress P0_1010_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 1010, 0, 0); } }
        public static ParameterAddress P0_1011_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 1011, 0, 0); } }
        public static ParameterAddress P0_1012_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 1012, 0, 0); } }
        public static ParameterAddress P0_1013_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 1013, 0, 0); } }
        public static ParameterAddress P0_1100_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1100, 0, 0); } }
        /// <summary>
        /// From 1110 to 1123 the type strings cycle SINT32, FLOAT32, UINT32. 1110 is SINT32, 1111
        /// is FLOAT32, 1112 is UINT32, 1113 starts the cycle again, and the run ends on FLOAT32 at
        /// 1123.
        /// </summary>
        public static ParameterAddress P0_1110_0_0 { get { return new ParameterAddress("SINT32", 0, 1110, 0, 0); } }
        public static ParameterAddress P0_1111_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1111, 0, 0); } }
        public static ParameterAddress P0_1112_0_0 { get { return new ParameterAddress("UINT32", 0, 1112, 0, 0); } }
        public static ParameterAddress P0_1113_0_0 { get { return new ParameterAddress("SINT32", 0, 1113, 0, 0); } }
        public static ParameterAddress P0_1114_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1114, 0, 0); } }
        public static ParameterAddress P0_1115_0_0 { get { return new ParameterAddress("UINT32", 0, 1115, 0, 0); } }
        public static ParameterAddress P0_1116_0_0 { get { return new ParameterAddress("SINT32", 0, 1116, 0, 0); } }
        public static ParameterAddress P0_1117_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1117, 0, 0); } }
        public static ParameterAddress P0_1118_0_0 { get { return new ParameterAddress("UINT32", 0, 1118, 0, 0); } }
        public static ParameterAddress P0_1119_0_0 { get { return new ParameterAddress("SINT32", 0, 1119, 0, 0); } }
        public static ParameterAddress P0_1120_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1120, 0, 0); } }
        public static ParameterAddress P0_1121_0_0 { get { return new ParameterAddress("UINT32", 0, 1121, 0, 0); } }
        public static ParameterAddress P0_1122_0_0 { get { return new ParameterAddress("SINT32", 0, 1122, 0, 0); } }
        public static ParameterAddress P0_1123_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1123, 0, 0); } }
        /// <summary>
        /// 1130, 1160 and 1190 are single FLOAT32 entries spaced 30 apart with nothing between them
        /// here.
        /// </summary>
        public static ParameterAddress P0_1130_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1130, 0, 0); } }
        public static ParameterAddress P0_1160_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1160, 0, 0); } }
        public static ParameterAddress P0_1190_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1190, 0, 0); } }
        public static ParameterAddress P0_1250_0_0 { get { return new ParameterAddress("UINT32", 0, 1250, 0, 0); } }
        public static ParameterAddress P0_1251_0_0 { get { return new ParameterAddress("UINT32", 0, 1251, 0, 0); } }
        public static ParameterAddress P0_1252_0_0 { get { return new ParameterAddress("UINT32", 0, 1252, 0, 0); } }
        public static ParameterAddress P0_1253_0_0 { get { return new ParameterAddress("UINT32", 0, 1253, 0, 0); } }
        public static ParameterAddress P0_1254_0_0 { get { return new ParameterAddress("BOOL", 0, 1254, 0, 0); } }
        /// <summary>
        /// 1255 and 1256 each have three entries that differ only in the fourth integer, 0, 1 and
        /// 2. For example, P0_1255_0_2 passes 0, 1255, 0, 2.
        /// </summary>
        public static ParameterAddress P0_1255_0_0 { get { return new ParameterAddress("UINT16", 0, 1255, 0, 0); } }
        /// <summary>
        /// Only the last name segment and the last constructor argument change from the line above.
        /// Both must be edited together when adding or renumbering an entry.
        /// </summary>
        public static ParameterAddress P0_1255_0_1 { get { return new ParameterAddress("UINT16", 0, 1255, 0, 1); } }
        public static ParameterAddress P0_1255_0_2 { get { return new ParameterAddress("UINT16", 0, 1255, 0, 2); } }
        public static ParameterAddress P0_1256_0_0 { get { return new ParameterAddress("UINT16", 0, 1256, 0, 0); } }
        public static ParameterAddress P0_1256_0_1 { get { return new ParameterAddress("UINT16", 0, 1256, 0, 1); } }
        public static ParameterAddress P0_1256_0_2 { get { return new ParameterAddress("UINT16", 0, 1256, 0, 2); } }
        /// <summary>
        /// After the two triples, the entries return to a fourth integer of 0, and the type strings
        /// switch between UINT32 and SINT32.
        /// </summary>
        public static ParameterAddress P0_1257_0_0 { get { return new ParameterAddress("UINT32", 0, 1257, 0, 0); } }
        public static ParameterAddress P0_1258_0_0 { get { return new ParameterAddress("SINT32", 0, 1258, 0, 0); } }
        public static ParameterAddress P0_1259_0_0 { get { return new ParameterAddress("UINT32", 0, 1259, 0, 0); } }
        public static ParameterAddress P0_1420_0_0 { get { return new ParameterAddress("UINT32", 0, 1420, 0, 0); } }
        public static ParameterAddress P0_1423_0_0 { get { return new ParameterAddress("FLOAT32", 0, 1423, 0, 0); } }
        /// <summary>
        /// 2011, 2012 and 2013 each have a pair that differs in the third integer, 0 and 1, while
        /// the fourth stays 0. This is the only place in this part where the third integer is not
        /// 0.
        /// </summary>
        public static ParameterAddress P0_2011_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2011, 0, 0); } }
        /// <summary>
        /// The name P0_2011_1_0 maps its third segment to the third constructor argument. Swapping
        /// it with the fourth segment would address a different parameter.
        /// </summary>
        public static ParameterAddress P0_2011_1_0 { get { return new ParameterAddress("FLOAT32", 0, 2011, 1, 0); } }
        public static ParameterAddress P0_2012_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2012, 0, 0); } }
        public static ParameterAddress P0_2012_1_0 { get { return new ParameterAddress("FLOAT32", 0, 2012, 1, 0); } }
        public static ParameterAddress P0_2013_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2013, 0, 0); } }
        public static ParameterAddress P0_2013_1_0 { get { return new ParameterAddress("FLOAT32", 0, 2013, 1, 0); } }
        /// <summary>
        /// A BOOL entry is followed by FLOAT32 entries at 2179 and 2180, then a jump to 2197.
        /// </summary>
        public static ParameterAddress P0_2178_0_0 { get { return new ParameterAddress("BOOL", 0, 2178, 0, 0); } }
        public static ParameterAddress P0_2179_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2179, 0, 0); } }
        public static ParameterAddress P0_2180_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2180, 0, 0); } }
        public static ParameterAddress P0_2197_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2197, 0, 0); } }
        public static ParameterAddress P0_2198_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2198, 0, 0); } }
        public static ParameterAddress P0_2199_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2199, 0, 0); } }
        public static ParameterAddress P0_2200_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2200, 0, 0); } }
        /// <summary>
        /// 2201 is the only CHAR entry after 960 in this part.
        /// </summary>
        public static ParameterAddress P0_2201_0_0 { get { return new ParameterAddress("CHAR", 0, 2201, 0, 0); } }
        /// <summary>
        /// This entry closes the range named in the file name, ending on a UINT16 type string with
        /// the same four-integer shape as the rest.
        /// </summary>
        public static ParameterAddress P0_2202_0_0 { get { return new ParameterAddress("UINT16", 0, 2202, 0, 0); } }
    }
}
