/*
 * Exposes a fixed table of parameter addresses as static read-only properties, each pairing a
 * type-name string with four integers. The property name is built from those four integers in
 * order, so P1_8412_0_0 yields ("SINT64", 1, 8412, 0, 0). Each property is expression-bodied with
 * new, so every read constructs a fresh ParameterAddress; two reads of the same property give
 * separate objects, and whether they compare equal depends on ParameterAddress itself. No state is
 * shared between properties and no call order is required. The entries are sorted ascending by the
 * second integer, then by the fourth.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Nothing ties a property name to its arguments, so a mistyped number in either place
        /// still compiles; when adding or editing an entry, keep the name and the four integers
        /// matching exactly. In this file every DiagnosisLevel entry is immediately followed by a
        /// DiagnosisOptions entry at the next second integer, as 6327 and 6328 show here.
        /// </summary>
        public static ParameterAddress P1_6327_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6327, 0, 0);
        public static ParameterAddress P1_6328_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6328, 0, 0);
        public static ParameterAddress P1_6329_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6329, 0, 0);
        public static ParameterAddress P1_6330_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6330, 0, 0);
        /// <summary>
        /// Four consecutive FLOAT32 entries, 6331 to 6334, sit between two DiagnosisLevel and
        /// DiagnosisOptions pairs. The first argument is passed as a plain string, so a misspelled
        /// type name is not caught when the code is built.
        /// </summary>
        public static ParameterAddress P1_6331_0_0 => new ParameterAddress("FLOAT32", 1, 6331, 0, 0);
        public static ParameterAddress P1_6332_0_0 => new ParameterAddress("FLOAT32", 1, 6332, 0, 0);
        public static ParameterAddress P1_6333_0_0 => new ParameterAddress("FLOAT32", 1, 6333, 0, 0);
        public static ParameterAddress P1_6334_0_0 => new ParameterAddress("FLOAT32", 1, 6334, 0, 0);
        public static ParameterAddress P1_6335_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6335, 0, 0);
        public static ParameterAddress P1_6336_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6336, 0, 0);
        /// <summary>
        /// The second integer jumps from 6336 to 6650 here; the table only lists the addresses
        /// given in it, and an address that is not declared has no property at all.
        /// </summary>
        public static ParameterAddress P1_6650_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6650, 0, 0);
        public static ParameterAddress P1_6651_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6651, 0, 0);
        public static ParameterAddress P1_6691_0_0 => new ParameterAddress("FLOAT32", 1, 6691, 0, 0);
        public static ParameterAddress P1_6692_0_0 => new ParameterAddress("FLOAT32", 1, 6692, 0, 0);
        public static ParameterAddress P1_6693_0_0 => new ParameterAddress("FLOAT32", 1, 6693, 0, 0);
        public static ParameterAddress P1_6694_0_0 => new ParameterAddress("FLOAT32", 1, 6694, 0, 0);
        /// <summary>
        /// From 7111 to 7148 the FLOAT32 entries mostly come in runs of two with one number skipped
        /// between runs, for example 7111 and 7112, then 7114 and 7115, then 7117 and 7118. The
        /// entries left out are simply absent, not placeholders.
        /// </summary>
        public static ParameterAddress P1_7111_0_0 => new ParameterAddress("FLOAT32", 1, 7111, 0, 0);
        public static ParameterAddress P1_7112_0_0 => new ParameterAddress("FLOAT32", 1, 7112, 0, 0);
        public static ParameterAddress P1_7114_0_0 => new ParameterAddress("BOOL", 1, 7114, 0, 0);
        public static ParameterAddress P1_7115_0_0 => new ParameterAddress("BOOL", 1, 7115, 0, 0);
        public static ParameterAddress P1_7117_0_0 => new ParameterAddress("FLOAT32", 1, 7117, 0, 0);
        public static ParameterAddress P1_7118_0_0 => new ParameterAddress("FLOAT32", 1, 7118, 0, 0);
        public static ParameterAddress P1_7120_0_0 => new ParameterAddress("FLOAT32", 1, 7120, 0, 0);
        public static ParameterAddress P1_7121_0_0 => new ParameterAddress("FLOAT32", 1, 7121, 0, 0);
        public static ParameterAddress P1_7123_0_0 => new ParameterAddress("FLOAT32", 1, 7123, 0, 0);
        public static ParameterAddress P1_7124_0_0 => new ParameterAddress("FLOAT32", 1, 7124, 0, 0);
        public static ParameterAddress P1_7126_0_0 => new ParameterAddress("FLOAT32", 1, 7126, 0, 0);
        public static ParameterAddress P1_7127_0_0 => new ParameterAddress("FLOAT32", 1, 7127, 0, 0);
        public static ParameterAddress P1_7129_0_0 => new ParameterAddress("FLOAT32", 1, 7129, 0, 0);
        public static ParameterAddress P1_7130_0_0 => new ParameterAddress("FLOAT32", 1, 7130, 0, 0);
        public static ParameterAddress P1_7132_0_0 => new ParameterAddress("FLOAT32", 1, 7132, 0, 0);
        public static ParameterAddress P1_7133_0_0 => new ParameterAddress("FLOAT32", 1, 7133, 0, 0);
        public static ParameterAddress P1_7135_0_0 => new ParameterAddress("FLOAT32", 1, 7135, 0, 0);
        public static ParameterAddress P1_7136_0_0 => new ParameterAddress("FLOAT32", 1, 7136, 0, 0);
        public static ParameterAddress P1_7139_0_0 => new ParameterAddress("FLOAT32", 1, 7139, 0, 0);
        public static ParameterAddress P1_7142_0_0 => new ParameterAddress("FLOAT32", 1, 7142, 0, 0);
        public static ParameterAddress P1_7144_0_0 => new ParameterAddress("FLOAT32", 1, 7144, 0, 0);
        public static ParameterAddress P1_7145_0_0 => new ParameterAddress("FLOAT32", 1, 7145, 0, 0);
        public static ParameterAddress P1_7147_0_0 => new ParameterAddress("FLOAT32", 1, 7147, 0, 0);
        public static ParameterAddress P1_7148_0_0 => new ParameterAddress("FLOAT32", 1, 7148, 0, 0);
        /// <summary>
        /// Two adjacent entries share the TemperatureSensorType string, showing that the first
        /// argument can be a named type and not only a fixed-width name such as FLOAT32.
        /// </summary>
        public static ParameterAddress P1_7153_0_0 => new ParameterAddress("TemperatureSensorType", 1, 7153, 0, 0);
        public static ParameterAddress P1_7154_0_0 => new ParameterAddress("TemperatureSensorType", 1, 7154, 0, 0);
        public static ParameterAddress P1_7156_0_0 => new ParameterAddress("FLOAT32", 1, 7156, 0, 0);
        /// <summary>
        /// Only here and at 7157 does the fourth integer differ from zero: P1_7156_0_0 and
        /// P1_7156_0_1 pass identical arguments except 0 versus 1 in the last position. Code that
        /// picks an address must therefore use all four integers, not the second alone.
        /// </summary>
        public static ParameterAddress P1_7156_0_1 => new ParameterAddress("FLOAT32", 1, 7156, 0, 1);
        public static ParameterAddress P1_7157_0_0 => new ParameterAddress("FLOAT32", 1, 7157, 0, 0);
        public static ParameterAddress P1_7157_0_1 => new ParameterAddress("FLOAT32", 1, 7157, 0, 1);
        public static ParameterAddress P1_7159_0_0 => new ParameterAddress("BOOL", 1, 7159, 0, 0);
        public static ParameterAddress P1_7160_0_0 => new ParameterAddress("BOOL", 1, 7160, 0, 0);
        public static ParameterAddress P1_7162_0_0 => new ParameterAddress("FLOAT32", 1, 7162, 0, 0);
        public static ParameterAddress P1_7163_0_0 => new ParameterAddress("FLOAT32", 1, 7163, 0, 0);
        public static ParameterAddress P1_7165_0_0 => new ParameterAddress("FLOAT32", 1, 7165, 0, 0);
        public static ParameterAddress P1_7166_0_0 => new ParameterAddress("FLOAT32", 1, 7166, 0, 0);
        /// <summary>
        /// CHAR and UINT32 entries alternate unevenly in this block: 7182 is CHAR, 7184 and 7185
        /// are UINT32, 7188 is CHAR, then 7189 and 7191 are UINT32.
        /// </summary>
        public static ParameterAddress P1_7182_0_0 => new ParameterAddress("CHAR", 1, 7182, 0, 0);
        public static ParameterAddress P1_7184_0_0 => new ParameterAddress("UINT32", 1, 7184, 0, 0);
        public static ParameterAddress P1_7185_0_0 => new ParameterAddress("UINT32", 1, 7185, 0, 0);
        public static ParameterAddress P1_7188_0_0 => new ParameterAddress("CHAR", 1, 7188, 0, 0);
        public static ParameterAddress P1_7189_0_0 => new ParameterAddress("UINT32", 1, 7189, 0, 0);
        public static ParameterAddress P1_7191_0_0 => new ParameterAddress("UINT32", 1, 7191, 0, 0);
        /// <summary>
        /// Four SINT08 entries, 7841 to 7844, have consecutive second integers with no gaps.
        /// </summary>
        public static ParameterAddress P1_7841_0_0 => new ParameterAddress("SINT08", 1, 7841, 0, 0);
        public static ParameterAddress P1_7842_0_0 => new ParameterAddress("SINT08", 1, 7842, 0, 0);
        public static ParameterAddress P1_7843_0_0 => new ParameterAddress("SINT08", 1, 7843, 0, 0);
        public static ParameterAddress P1_7844_0_0 => new ParameterAddress("SINT08", 1, 7844, 0, 0);
        /// <summary>
        /// The 8410 to 8423 block mixes FLOAT32 and SINT64 entries, the single MMHomingMethod entry
        /// at 8417, one UINT32 and five BOOL entries; each keeps the same (1, n, 0, 0) shape as the
        /// rest of the table.
        /// </summary>
        public static ParameterAddress P1_8410_0_0 => new ParameterAddress("FLOAT32", 1, 8410, 0, 0);
        public static ParameterAddress P1_8411_0_0 => new ParameterAddress("FLOAT32", 1, 8411, 0, 0);
        public static ParameterAddress P1_8412_0_0 => new ParameterAddress("SINT64", 1, 8412, 0, 0);
        public static ParameterAddress P1_8413_0_0 => new ParameterAddress("SINT64", 1, 8413, 0, 0);
        public static ParameterAddress P1_8414_0_0 => new ParameterAddress("FLOAT32", 1, 8414, 0, 0);
        public static ParameterAddress P1_8415_0_0 => new ParameterAddress("FLOAT32", 1, 8415, 0, 0);
        public static ParameterAddress P1_8416_0_0 => new ParameterAddress("SINT64", 1, 8416, 0, 0);
        public static ParameterAddress P1_8417_0_0 => new ParameterAddress("MMHomingMethod", 1, 8417, 0, 0);
        public static ParameterAddress P1_8418_0_0 => new ParameterAddress("UINT32", 1, 8418, 0, 0);
        public static ParameterAddress P1_8419_0_0 => new ParameterAddress("BOOL", 1, 8419, 0, 0);
        public static ParameterAddress P1_8420_0_0 => new ParameterAddress("BOOL", 1, 8420, 0, 0);
        public static ParameterAddress P1_8421_0_0 => new ParameterAddress("BOOL", 1, 8421, 0, 0);
        public static ParameterAddress P1_8422_0_0 => new ParameterAddress("BOOL", 1, 8422, 0, 0);
        public static ParameterAddress P1_8423_0_0 => new ParameterAddress("BOOL", 1, 8423, 0, 0);
        /// <summary>
        /// Three DiagnosisLevel and DiagnosisOptions pairs, 8450 to 8455, follow the same
        /// level-then-options order seen in the 6327 block.
        /// </summary>
        public static ParameterAddress P1_8450_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8450, 0, 0);
        public static ParameterAddress P1_8451_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8451, 0, 0);
        public static ParameterAddress P1_8452_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8452, 0, 0);
        public static ParameterAddress P1_8453_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8453, 0, 0);
        public static ParameterAddress P1_8454_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8454, 0, 0);
        public static ParameterAddress P1_8455_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8455, 0, 0);
        /// <summary>
        /// The three FLOAT32 entries 8601 to 8603 lead into another diagnosis pair at 8604 and
        /// 8605, and the 8611 to 8616 entries that follow are all FLOAT32.
        /// </summary>
        public static ParameterAddress P1_8601_0_0 => new ParameterAddress("FLOAT32", 1, 8601, 0, 0);
        public static ParameterAddress P1_8602_0_0 => new ParameterAddress("FLOAT32", 1, 8602, 0, 0);
        public static ParameterAddress P1_8603_0_0 => new ParameterAddress("FLOAT32", 1, 8603, 0, 0);
        public static ParameterAddress P1_8604_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8604, 0, 0);
        public static ParameterAddress P1_8605_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8605, 0, 0);
        public static ParameterAddress P1_8611_0_0 => new ParameterAddress("FLOAT32", 1, 8611, 0, 0);
        public static ParameterAddress P1_8612_0_0 => new ParameterAddress("FLOAT32", 1, 8612, 0, 0);
        public static ParameterAddress P1_8613_0_0 => new ParameterAddress("FLOAT32", 1, 8613, 0, 0);
        public static ParameterAddress P1_8614_0_0 => new ParameterAddress("FLOAT32", 1, 8614, 0, 0);
        public static ParameterAddress P1_8615_0_0 => new ParameterAddress("FLOAT32", 1, 8615, 0, 0);
        public static ParameterAddress P1_8616_0_0 => new ParameterAddress("FLOAT32", 1, 8616, 0, 0);
        /// <summary>
        /// TypeNoiseSignal is the only entry in this file that uses that type-name string.
        /// </summary>
        public static ParameterAddress P1_8617_0_0 => new ParameterAddress("TypeNoiseSignal", 1, 8617, 0, 0);
        public static ParameterAddress P1_8618_0_0 => new ParameterAddress("FLOAT32", 1, 8618, 0, 0);
        public static ParameterAddress P1_8619_0_0 => new ParameterAddress("BOOL", 1, 8619, 0, 0);
        public static ParameterAddress P1_8620_0_0 => new ParameterAddress("UINT08", 1, 8620, 0, 0);
        /// <summary>
        /// This last entry, 8621, is the highest second integer in the file. A new address above it
        /// belongs at the end to keep the ascending order; a lower one belongs at its sorted
        /// position.
        /// </summary>
        public static ParameterAddress P1_8621_0_0 => new ParameterAddress("SINT64", 1, 8621, 0, 0);
    }
}
