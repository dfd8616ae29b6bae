/*
 * Exposes a fixed table of parameter addresses as static read-only properties, each of which
 * builds a ParameterAddress from a string label and four integers when read. Nothing is cached or
 * shared: every get runs the constructor again, so each access yields a new instance, and there is
 * no state to set up or call order to follow. Each property name spells out the four integers in
 * order after the letter P, joined by underscores, so P1_1171_0_3 passes 1, 1171, 0 and 3. In
 * every entry here the first integer is 1 and the third is 0; only the second and fourth vary, and
 * the second rises from 1150 to 1414.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The first two entries share the label UserUnit and differ only in the second integer,
        /// 1150 versus 1151. The label is passed through as written, so different addresses can
        /// carry the same label string. Because each getter calls new, reading this property twice
        /// produces two separate objects rather than one shared instance.
        /// </summary>
        public static ParameterAddress P1_1150_0_0 { get { return new ParameterAddress("UserUnit", 1, 1150, 0,0); } }
        public static ParameterAddress P1_1151_0_0 { get { return new ParameterAddress("UserUnit", 1, 1151, 0,0); } }
        /// <summary>
        /// Labels are not limited to primitive names such as FLOAT32 or BOOL. UnitManagerState
        /// here, like UserUnit above and DiagnosisLevel and AxisSetup below, is passed the same way
        /// as a plain string literal.
        /// </summary>
        public static ParameterAddress P1_1152_0_0 { get { return new ParameterAddress("UnitManagerState", 1, 1152, 0,0); } }
        public static ParameterAddress P1_1153_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1153, 0,0); } }
        public static ParameterAddress P1_1154_0_0 { get { return new ParameterAddress("UINT32", 1, 1154, 0,0); } }
        public static ParameterAddress P1_1155_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1155, 0,0); } }
        /// <summary>
        /// From 1155 to 1158, each second integer gets three FLOAT32 properties whose fourth
        /// integer runs 0, 1 and 2. Nothing derives the arguments from the property name, so adding
        /// a member such as the one for 1155 with fourth integer 3 needs a new property named
        /// P1_1155_0_3 whose last argument is typed as 3 by hand.
        /// </summary>
        public static ParameterAddress P1_1155_0_1 { get { return new ParameterAddress("FLOAT32", 1, 1155, 0,1); } }
        public static ParameterAddress P1_1155_0_2 { get { return new ParameterAddress("FLOAT32", 1, 1155, 0,2); } }
        public static ParameterAddress P1_1156_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1156, 0,0); } }
        public static ParameterAddress P1_1156_0_1 { get { return new ParameterAddress("FLOAT32", 1, 1156, 0,1); } }
        public static ParameterAddress P1_1156_0_2 { get { return new ParameterAddress("FLOAT32", 1, 1156, 0,2); } }
        public static ParameterAddress P1_1157_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1157, 0,0); } }
        public static ParameterAddress P1_1157_0_1 { get { return new ParameterAddress("FLOAT32", 1, 1157, 0,1); } }
        public static ParameterAddress P1_1157_0_2 { get { return new ParameterAddress("FLOAT32", 1, 1157, 0,2); } }
        public static ParameterAddress P1_1158_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1158, 0,0); } }
        public static ParameterAddress P1_1158_0_1 { get { return new ParameterAddress("FLOAT32", 1, 1158, 0,1); } }
        public static ParameterAddress P1_1158_0_2 { get { return new ParameterAddress("FLOAT32", 1, 1158, 0,2); } }
        /// <summary>
        /// After 1159 the second integer jumps to 1170. The list ascends but is not contiguous, so
        /// a number that does not appear here has no property, and referring to such a name fails
        /// at compile time rather than at run time.
        /// </summary>
        public static ParameterAddress P1_1159_0_0 { get { return new ParameterAddress("DiagnosisLevel", 1, 1159, 0,0); } }
        public static ParameterAddress P1_1170_0_0 { get { return new ParameterAddress("BOOL", 1, 1170, 0,0); } }
        /// <summary>
        /// Both 1171 and 1174 expand into ten BOOL properties whose fourth integer runs 0 through
        /// 9. Their neighbours 1170, 1172, 1173 and 1175 have only the form ending in _0_0.
        /// </summary>
        public static ParameterAddress P1_1171_0_0 { get { return new ParameterAddress("BOOL", 1, 1171, 0,0); } }
        public static ParameterAddress P1_1171_0_1 { get { return new ParameterAddress("BOOL", 1, 1171, 0,1); } }
        public static ParameterAddress P1_1171_0_2 { get { return new ParameterAddress("BOOL", 1, 1171, 0,2); } }
        public static ParameterAddress P1_1171_0_3 { get { return new ParameterAddress("BOOL", 1, 1171, 0,3); } }
        public static ParameterAddress P1_1171_0_4 { get { return new ParameterAddress("BOOL", 1, 1171, 0,4); } }
        public static ParameterAddress P1_1171_0_5 { get { return new ParameterAddress("BOOL", 1, 1171, 0,5); } }
        public static ParameterAddress P1_1171_0_6 { get { return new ParameterAddress("BOOL", 1, 1171, 0,6); } }
        public static ParameterAddress P1_1171_0_7 { get { return new ParameterAddress("BOOL", 1, 1171, 0,7); } }
        public static ParameterAddress P1_1171_0_8 { get { return new ParameterAddress("BOOL", 1, 1171, 0,8); } }
        public static ParameterAddress P1_1171_0_9 { get { return new ParameterAddress("BOOL", 1, 1171, 0,9); } }
        public static ParameterAddress P1_1172_0_0 { get { return new ParameterAddress("BOOL", 1, 1172, 0,0); } }
        public static ParameterAddress P1_1173_0_0 { get { return new ParameterAddress("BOOL", 1, 1173, 0,0); } }
        public static ParameterAddress P1_1174_0_0 { get { return new ParameterAddress("BOOL", 1, 1174, 0,0); } }
        public static ParameterAddress P1_1174_0_1 { get { return new ParameterAddress("BOOL", 1, 1174, 0,1); } }
        public static ParameterAddress P1_1174_0_2 { get { return new ParameterAddress("BOOL", 1, 1174, 0,2); } }
        public static ParameterAddress P1_1174_0_3 { get { return new ParameterAddress("BOOL", 1, 1174, 0,3); } }
        public static ParameterAddress P1_1174_0_4 { get { return new ParameterAddress("BOOL", 1, 1174, 0,4); } }
        public static ParameterAddress P1_1174_0_5 { get { return new ParameterAddress("BOOL", 1, 1174, 0,5); } }
        public static ParameterAddress P1_1174_0_6 { get { return new ParameterAddress("BOOL", 1, 1174, 0,6); } }
        public static ParameterAddress P1_1174_0_7 { get { return new ParameterAddress("BOOL", 1, 1174, 0,7); } }
        public static ParameterAddress P1_1174_0_8 { get { return new ParameterAddress("BOOL", 1, 1174, 0,8); } }
        public static ParameterAddress P1_1174_0_9 { get { return new ParameterAddress("BOOL", 1, 1174, 0,9); } }
        public static ParameterAddress P1_1175_0_0 { get { return new ParameterAddress("BOOL", 1, 1175, 0,0); } }
        /// <summary>
        /// From 1191 down to the last entry, every fourth integer is 0. Each second integer in that
        /// range therefore maps to exactly one property.
        /// </summary>
        public static ParameterAddress P1_1191_0_0 { get { return new ParameterAddress("UINT32", 1, 1191, 0,0); } }
        /// <summary>
        /// CHAR entries appear singly between UINT32 entries at 1192, 1201, 1203 and 1205. Here too
        /// the label is only a string argument, and the constructor call keeps the same shape
        /// whichever label it carries.
        /// </summary>
        public static ParameterAddress P1_1192_0_0 { get { return new ParameterAddress("CHAR", 1, 1192, 0,0); } }
        public static ParameterAddress P1_1193_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1193, 0,0); } }
        public static ParameterAddress P1_1194_0_0 { get { return new ParameterAddress("UINT32", 1, 1194, 0,0); } }
        public static ParameterAddress P1_1195_0_0 { get { return new ParameterAddress("UINT32", 1, 1195, 0,0); } }
        /// <summary>
        /// SINT64 first appears at 1196 and comes back at 1313, 1314, 1411 and 1414. As with every
        /// other label, it changes only the first argument.
        /// </summary>
        public static ParameterAddress P1_1196_0_0 { get { return new ParameterAddress("SINT64", 1, 1196, 0,0); } }
        /// <summary>
        /// AxisSetup, like DiagnosisLevel at 1159, is a non-primitive label that occurs once in
        /// this list.
        /// </summary>
        public static ParameterAddress P1_1197_0_0 { get { return new ParameterAddress("AxisSetup", 1, 1197, 0,0); } }
        public static ParameterAddress P1_1198_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1198, 0,0); } }
        public static ParameterAddress P1_1199_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1199, 0,0); } }
        public static ParameterAddress P1_1200_0_0 { get { return new ParameterAddress("UINT32", 1, 1200, 0,0); } }
        public static ParameterAddress P1_1201_0_0 { get { return new ParameterAddress("CHAR", 1, 1201, 0,0); } }
        public static ParameterAddress P1_1202_0_0 { get { return new ParameterAddress("UINT32", 1, 1202, 0,0); } }
        public static ParameterAddress P1_1203_0_0 { get { return new ParameterAddress("CHAR", 1, 1203, 0,0); } }
        public static ParameterAddress P1_1204_0_0 { get { return new ParameterAddress("UINT32", 1, 1204, 0,0); } }
        public static ParameterAddress P1_1205_0_0 { get { return new ParameterAddress("CHAR", 1, 1205, 0,0); } }
        public static ParameterAddress P1_1206_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1206, 0,0); } }
        public static ParameterAddress P1_1207_0_0 { get { return new ParameterAddress("BOOL", 1, 1207, 0,0); } }
        public static ParameterAddress P1_1208_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1208, 0,0); } }
        public static ParameterAddress P1_1209_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1209, 0,0); } }
        public static ParameterAddress P1_1210_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1210, 0,0); } }
        public static ParameterAddress P1_1211_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1211, 0,0); } }
        public static ParameterAddress P1_1212_0_0 { get { return new ParameterAddress("UINT32", 1, 1212, 0,0); } }
        public static ParameterAddress P1_1213_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1213, 0,0); } }
        public static ParameterAddress P1_1214_0_0 { get { return new ParameterAddress("BOOL", 1, 1214, 0,0); } }
        public static ParameterAddress P1_1215_0_0 { get { return new ParameterAddress("UINT32", 1, 1215, 0,0); } }
        /// <summary>
        /// Numbering resumes at 1230 after 1215. It continues without gaps to 1243 and uses only
        /// UINT32 and CHAR labels, with CHAR at 1231, 1235 and 1239.
        /// </summary>
        public static ParameterAddress P1_1230_0_0 { get { return new ParameterAddress("UINT32", 1, 1230, 0,0); } }
        public static ParameterAddress P1_1231_0_0 { get { return new ParameterAddress("CHAR", 1, 1231, 0,0); } }
        public static ParameterAddress P1_1232_0_0 { get { return new ParameterAddress("UINT32", 1, 1232, 0,0); } }
        public static ParameterAddress P1_1233_0_0 { get { return new ParameterAddress("UINT32", 1, 1233, 0,0); } }
        public static ParameterAddress P1_1234_0_0 { get { return new ParameterAddress("UINT32", 1, 1234, 0,0); } }
        public static ParameterAddress P1_1235_0_0 { get { return new ParameterAddress("CHAR", 1, 1235, 0,0); } }
        public static ParameterAddress P1_1236_0_0 { get { return new ParameterAddress("UINT32", 1, 1236, 0,0); } }
        public static ParameterAddress P1_1237_0_0 { get { return new ParameterAddress("UINT32", 1, 1237, 0,0); } }
        public static ParameterAddress P1_1238_0_0 { get { return new ParameterAddress("UINT32", 1, 1238, 0,0); } }
        public static ParameterAddress P1_1239_0_0 { get { return new ParameterAddress("CHAR", 1, 1239, 0,0); } }
        public static ParameterAddress P1_1240_0_0 { get { return new ParameterAddress("UINT32", 1, 1240, 0,0); } }
        public static ParameterAddress P1_1241_0_0 { get { return new ParameterAddress("UINT32", 1, 1241, 0,0); } }
        public static ParameterAddress P1_1242_0_0 { get { return new ParameterAddress("UINT32", 1, 1242, 0,0); } }
        public static ParameterAddress P1_1243_0_0 { get { return new ParameterAddress("UINT32", 1, 1243, 0,0); } }
        /// <summary>
        /// The next run starts at 1301 and goes without gaps to 1315. It holds three BOOL entries,
        /// nine FLOAT32 entries from 1304 to 1312, two SINT64 entries at 1313 and 1314, and a final
        /// BOOL at 1315.
        /// </summary>
        public static ParameterAddress P1_1301_0_0 { get { return new ParameterAddress("BOOL", 1, 1301, 0,0); } }
        public static ParameterAddress P1_1302_0_0 { get { return new ParameterAddress("BOOL", 1, 1302, 0,0); } }
        public static ParameterAddress P1_1303_0_0 { get { return new ParameterAddress("BOOL", 1, 1303, 0,0); } }
        public static ParameterAddress P1_1304_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1304, 0,0); } }
        public static ParameterAddress P1_1305_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1305, 0,0); } }
        public static ParameterAddress P1_1306_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1306, 0,0); } }
        public static ParameterAddress P1_1307_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1307, 0,0); } }
        public static ParameterAddress P1_1308_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1308, 0,0); } }
        public static ParameterAddress P1_1309_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1309, 0,0); } }
        public static ParameterAddress P1_1310_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1310, 0,0); } }
        public static ParameterAddress P1_1311_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1311, 0,0); } }
        public static ParameterAddress P1_1312_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1312, 0,0); } }
        /// <summary>
        /// Adjacent SINT64 entries such as 1313 and 1314 are built by independent getters. Changing
        /// the label or number of one does not affect the other.
        /// </summary>
        public static ParameterAddress P1_1313_0_0 { get { return new ParameterAddress("SINT64", 1, 1313, 0,0); } }
        public static ParameterAddress P1_1314_0_0 { get { return new ParameterAddress("SINT64", 1, 1314, 0,0); } }
        public static ParameterAddress P1_1315_0_0 { get { return new ParameterAddress("BOOL", 1, 1315, 0,0); } }
        /// <summary>
        /// The second integer skips from 1315 to 1411 and then from 1412 to 1414, so 1413 has no
        /// property. The compiler does not require the ascending order of the list. Inserting an
        /// entry needs one new line of the same shape, with a name and arguments that agree.
        /// </summary>
        public static ParameterAddress P1_1411_0_0 { get { return new ParameterAddress("SINT64", 1, 1411, 0,0); } }
        public static ParameterAddress P1_1412_0_0 { get { return new ParameterAddress("FLOAT32", 1, 1412, 0,0); } }
        /// <summary>
        /// This last entry follows the same rule as all the others: its name P1_1414_0_0 must stay
        /// in step with the arguments 1, 1414, 0 and 0, because no code checks that they match.
        /// </summary>
        public static ParameterAddress P1_1414_0_0 { get { return new ParameterAddress("SINT64", 1, 1414, 0,0); } }
    }
}
