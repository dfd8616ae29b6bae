/*
 * Provides a fixed catalogue of named ParameterAddress values, each built from a type-name string
 * and four integers. Each property is expression-bodied, so every read constructs a new
 * ParameterAddress. Two reads of the same property therefore give separate objects, which compare
 * equal only if ParameterAddress defines value equality. Each property name is a leading P
 * followed by the four integers joined by underscores, so P1_40_0_2 wraps 1, 40, 0 and 2. Nothing
 * here reads or writes a field, so there is no shared state and callers can use the properties in
 * any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Entries are sorted by the first integer and then by the second and last integers, and
        /// the third integer is 0 in every entry of this class. A new address with first integer 0
        /// belongs among these lines at the place its second integer gives it. Keeping the name and
        /// the arguments in step matters because nothing checks that P0_560803_0_0 really passes 0,
        /// 560803, 0 and 0.
        /// </summary>
        public static ParameterAddress P0_560803_0_0 => new ParameterAddress("DiagnosisLevel", 0, 560803, 0, 0);
        public static ParameterAddress P0_560804_0_0 => new ParameterAddress("DiagnosisOptions", 0, 560804, 0, 0);
        public static ParameterAddress P0_1130121_0_0 => new ParameterAddress("UINT32", 0, 1130121, 0, 0);
        public static ParameterAddress P0_1130122_0_0 => new ParameterAddress("UINT32", 0, 1130122, 0, 0);
        public static ParameterAddress P0_1130123_0_0 => new ParameterAddress("UINT32", 0, 1130123, 0, 0);
        public static ParameterAddress P0_1130124_0_0 => new ParameterAddress("UINT32", 0, 1130124, 0, 0);
        /// <summary>
        /// Neighbouring entries often share a type string: 1130125 to 1130127 are all CHAR, while
        /// 1130121 to 1130124 are all UINT32. The string is a plain literal, so the compiler will
        /// not catch a misspelling.
        /// </summary>
        public static ParameterAddress P0_1130125_0_0 => new ParameterAddress("CHAR", 0, 1130125, 0, 0);
        public static ParameterAddress P0_1130126_0_0 => new ParameterAddress("CHAR", 0, 1130126, 0, 0);
        public static ParameterAddress P0_1130127_0_0 => new ParameterAddress("CHAR", 0, 1130127, 0, 0);
        public static ParameterAddress P0_1174200_0_0 => new ParameterAddress("BOOL", 0, 1174200, 0, 0);
        public static ParameterAddress P0_1174201_0_0 => new ParameterAddress("UINT16", 0, 1174201, 0, 0);
        public static ParameterAddress P0_1174202_0_0 => new ParameterAddress("UINT32", 0, 1174202, 0, 0);
        public static ParameterAddress P0_1174203_0_0 => new ParameterAddress("UINT16", 0, 1174203, 0, 0);
        public static ParameterAddress P0_1174204_0_0 => new ParameterAddress("UINT16", 0, 1174204, 0, 0);
        /// <summary>
        /// The type string is not always a primitive name. TriggerThresholdUnion, PDTelegram,
        /// BMStatus and the Diagnosis names appear next to UINT16 and FLOAT32, and this class
        /// passes them all on the same way. The blocks at 1174200 to 1174207 and 1174210 to 1174217
        /// use the same run of types, BOOL, UINT16, UINT32, UINT16, UINT16, TriggerThresholdUnion
        /// twice and FLOAT32.
        /// </summary>
        public static ParameterAddress P0_1174205_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174205, 0, 0);
        public static ParameterAddress P0_1174206_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174206, 0, 0);
        public static ParameterAddress P0_1174207_0_0 => new ParameterAddress("FLOAT32", 0, 1174207, 0, 0);
        /// <summary>
        /// The second integer jumps from 1174207 to 1174210, so no property exists for the skipped
        /// values, and a reference to P0_1174208_0_0 would fail to compile.
        /// </summary>
        public static ParameterAddress P0_1174210_0_0 => new ParameterAddress("BOOL", 0, 1174210, 0, 0);
        public static ParameterAddress P0_1174211_0_0 => new ParameterAddress("UINT16", 0, 1174211, 0, 0);
        public static ParameterAddress P0_1174212_0_0 => new ParameterAddress("UINT32", 0, 1174212, 0, 0);
        public static ParameterAddress P0_1174213_0_0 => new ParameterAddress("UINT16", 0, 1174213, 0, 0);
        public static ParameterAddress P0_1174214_0_0 => new ParameterAddress("UINT16", 0, 1174214, 0, 0);
        public static ParameterAddress P0_1174215_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174215, 0, 0);
        public static ParameterAddress P0_1174216_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174216, 0, 0);
        public static ParameterAddress P0_1174217_0_0 => new ParameterAddress("FLOAT32", 0, 1174217, 0, 0);
        public static ParameterAddress P0_1174220_0_0 => new ParameterAddress("BOOL", 0, 1174220, 0, 0);
        /// <summary>
        /// DiagnosisLevel and DiagnosisOptions entries mostly come as consecutive pairs, such as
        /// 1174230 with 1174231 or 5261794 with 5261795. P0_11290101_0_0 and P0_12591906_0_0
        /// further down stand alone.
        /// </summary>
        public static ParameterAddress P0_1174230_0_0 => new ParameterAddress("DiagnosisLevel", 0, 1174230, 0, 0);
        public static ParameterAddress P0_1174231_0_0 => new ParameterAddress("DiagnosisOptions", 0, 1174231, 0, 0);
        public static ParameterAddress P0_5261794_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5261794, 0, 0);
        public static ParameterAddress P0_5261795_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5261795, 0, 0);
        public static ParameterAddress P0_5261798_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5261798, 0, 0);
        public static ParameterAddress P0_5261799_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5261799, 0, 0);
        public static ParameterAddress P0_5261800_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5261800, 0, 0);
        public static ParameterAddress P0_5261801_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5261801, 0, 0);
        public static ParameterAddress P0_11280019_0_0 => new ParameterAddress("UINT32", 0, 11280019, 0, 0);
        public static ParameterAddress P0_11280052_0_0 => new ParameterAddress("CHAR", 0, 11280052, 0, 0);
        /// <summary>
        /// PDTelegram entries are spread out. 11280201 and 11280204 are separated by a diagnosis
        /// pair, and 11280210 follows with four sub-entries.
        /// </summary>
        public static ParameterAddress P0_11280201_0_0 => new ParameterAddress("PDTelegram", 0, 11280201, 0, 0);
        public static ParameterAddress P0_11280202_0_0 => new ParameterAddress("DiagnosisLevel", 0, 11280202, 0, 0);
        public static ParameterAddress P0_11280203_0_0 => new ParameterAddress("DiagnosisOptions", 0, 11280203, 0, 0);
        public static ParameterAddress P0_11280204_0_0 => new ParameterAddress("PDTelegram", 0, 11280204, 0, 0);
        /// <summary>
        /// These four properties differ only in the last integer, which runs from 0 to 3, while the
        /// type string and the other integers stay the same. The class offers no indexed or
        /// collection access, so code that handles all four has to name each property.
        /// </summary>
        public static ParameterAddress P0_11280210_0_0 => new ParameterAddress("PDTelegram", 0, 11280210, 0, 0);
        public static ParameterAddress P0_11280210_0_1 => new ParameterAddress("PDTelegram", 0, 11280210, 0, 1);
        public static ParameterAddress P0_11280210_0_2 => new ParameterAddress("PDTelegram", 0, 11280210, 0, 2);
        public static ParameterAddress P0_11280210_0_3 => new ParameterAddress("PDTelegram", 0, 11280210, 0, 3);
        public static ParameterAddress P0_11280801_0_0 => new ParameterAddress("UINT16", 0, 11280801, 0, 0);
        public static ParameterAddress P0_11280802_0_0 => new ParameterAddress("BOOL", 0, 11280802, 0, 0);
        public static ParameterAddress P0_11290101_0_0 => new ParameterAddress("DiagnosisLevel", 0, 11290101, 0, 0);
        public static ParameterAddress P0_11295001_0_0 => new ParameterAddress("CHAR", 0, 11295001, 0, 0);
        public static ParameterAddress P0_11295002_0_0 => new ParameterAddress("CHAR", 0, 11295002, 0, 0);
        public static ParameterAddress P0_11295003_0_0 => new ParameterAddress("CHAR", 0, 11295003, 0, 0);
        public static ParameterAddress P0_11295004_0_0 => new ParameterAddress("CHAR", 0, 11295004, 0, 0);
        public static ParameterAddress P0_11295005_0_0 => new ParameterAddress("CHAR", 0, 11295005, 0, 0);
        public static ParameterAddress P0_12591906_0_0 => new ParameterAddress("DiagnosisOptions", 0, 12591906, 0, 0);
        /// <summary>
        /// From here on the first integer is 1, and the second integer starts again at small
        /// values. All entries with first integer 0 come before all entries with first integer 1,
        /// even though 11 is smaller than every second integer above.
        /// </summary>
        public static ParameterAddress P1_11_0_0 => new ParameterAddress("SINT32", 1, 11, 0, 0);
        public static ParameterAddress P1_14_0_0 => new ParameterAddress("BOOL", 1, 14, 0, 0);
        public static ParameterAddress P1_18_0_0 => new ParameterAddress("DiagnosisOptions", 1, 18, 0, 0);
        public static ParameterAddress P1_20_0_0 => new ParameterAddress("FLOAT32", 1, 20, 0, 0);
        public static ParameterAddress P1_21_0_0 => new ParameterAddress("FLOAT32", 1, 21, 0, 0);
        public static ParameterAddress P1_22_0_0 => new ParameterAddress("FLOAT32", 1, 22, 0, 0);
        public static ParameterAddress P1_23_0_0 => new ParameterAddress("FLOAT32", 1, 23, 0, 0);
        /// <summary>
        /// BMStatus at 24 to 26, BMSelector at 29, IpsOp at 34 and 35, and MocSt and MocOp at 41 to
        /// 43 are further non-primitive type strings that are passed through as literals.
        /// </summary>
        public static ParameterAddress P1_24_0_0 => new ParameterAddress("BMStatus", 1, 24, 0, 0);
        public static ParameterAddress P1_25_0_0 => new ParameterAddress("BMStatus", 1, 25, 0, 0);
        public static ParameterAddress P1_26_0_0 => new ParameterAddress("BMStatus", 1, 26, 0, 0);
        public static ParameterAddress P1_27_0_0 => new ParameterAddress("BOOL", 1, 27, 0, 0);
        public static ParameterAddress P1_28_0_0 => new ParameterAddress("BOOL", 1, 28, 0, 0);
        public static ParameterAddress P1_29_0_0 => new ParameterAddress("BMSelector", 1, 29, 0, 0);
        public static ParameterAddress P1_30_0_0 => new ParameterAddress("UINT32", 1, 30, 0, 0);
        public static ParameterAddress P1_31_0_0 => new ParameterAddress("FLOAT32", 1, 31, 0, 0);
        public static ParameterAddress P1_32_0_0 => new ParameterAddress("FLOAT32", 1, 32, 0, 0);
        public static ParameterAddress P1_33_0_0 => new ParameterAddress("FLOAT32", 1, 33, 0, 0);
        public static ParameterAddress P1_34_0_0 => new ParameterAddress("IpsOp", 1, 34, 0, 0);
        public static ParameterAddress P1_35_0_0 => new ParameterAddress("IpsOp", 1, 35, 0, 0);
        public static ParameterAddress P1_36_0_0 => new ParameterAddress("FLOAT32", 1, 36, 0, 0);
        public static ParameterAddress P1_37_0_0 => new ParameterAddress("FLOAT32", 1, 37, 0, 0);
        public static ParameterAddress P1_38_0_0 => new ParameterAddress("FLOAT32", 1, 38, 0, 0);
        public static ParameterAddress P1_39_0_0 => new ParameterAddress("FLOAT32", 1, 39, 0, 0);
        public static ParameterAddress P1_40_0_0 => new ParameterAddress("FLOAT32", 1, 40, 0, 0);
        /// <summary>
        /// P1_40 has three entries with last integer 0, 1 and 2 and otherwise identical arguments.
        /// P1_49, P1_50 and P1_51 follow the same pattern below.
        /// </summary>
        public static ParameterAddress P1_40_0_1 => new ParameterAddress("FLOAT32", 1, 40, 0, 1);
        public static ParameterAddress P1_40_0_2 => new ParameterAddress("FLOAT32", 1, 40, 0, 2);
        public static ParameterAddress P1_41_0_0 => new ParameterAddress("MocSt", 1, 41, 0, 0);
        public static ParameterAddress P1_42_0_0 => new ParameterAddress("MocOp", 1, 42, 0, 0);
        public static ParameterAddress P1_43_0_0 => new ParameterAddress("MocSt", 1, 43, 0, 0);
        public static ParameterAddress P1_44_0_0 => new ParameterAddress("BOOL", 1, 44, 0, 0);
        /// <summary>
        /// 45 with 46 and 47 with 48 form two DiagnosisLevel and DiagnosisOptions pairs, while
        /// P1_18_0_0 above is a DiagnosisOptions entry with no matching DiagnosisLevel.
        /// </summary>
        public static ParameterAddress P1_45_0_0 => new ParameterAddress("DiagnosisLevel", 1, 45, 0, 0);
        public static ParameterAddress P1_46_0_0 => new ParameterAddress("DiagnosisOptions", 1, 46, 0, 0);
        public static ParameterAddress P1_47_0_0 => new ParameterAddress("DiagnosisLevel", 1, 47, 0, 0);
        public static ParameterAddress P1_48_0_0 => new ParameterAddress("DiagnosisOptions", 1, 48, 0, 0);
        public static ParameterAddress P1_49_0_0 => new ParameterAddress("FLOAT32", 1, 49, 0, 0);
        public static ParameterAddress P1_49_0_1 => new ParameterAddress("FLOAT32", 1, 49, 0, 1);
        public static ParameterAddress P1_49_0_2 => new ParameterAddress("FLOAT32", 1, 49, 0, 2);
        public static ParameterAddress P1_50_0_0 => new ParameterAddress("FLOAT32", 1, 50, 0, 0);
        public static ParameterAddress P1_50_0_1 => new ParameterAddress("FLOAT32", 1, 50, 0, 1);
        public static ParameterAddress P1_50_0_2 => new ParameterAddress("FLOAT32", 1, 50, 0, 2);
        /// <summary>
        /// The three BOOL entries at 51 match the three FLOAT32 groups at 49 and 50 in their last
        /// integers, 0, 1 and 2.
        /// </summary>
        public static ParameterAddress P1_51_0_0 => new ParameterAddress("BOOL", 1, 51, 0, 0);
        public static ParameterAddress P1_51_0_1 => new ParameterAddress("BOOL", 1, 51, 0, 1);
        public static ParameterAddress P1_51_0_2 => new ParameterAddress("BOOL", 1, 51, 0, 2);
        public static ParameterAddress P1_52_0_0 => new ParameterAddress("FLOAT32", 1, 52, 0, 0);
        /// <summary>
        /// P1_53_0_0 is the final entry and has the highest second integer for first integer 1.
        /// Unlike the pairs at 45 to 48, it has no DiagnosisOptions partner in this class.
        /// </summary>
        public static ParameterAddress P1_53_0_0 => new ParameterAddress("DiagnosisLevel", 1, 53, 0, 0);
    }
}
