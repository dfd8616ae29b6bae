/*
 * Defines a table of named parameter addresses as static read-only properties. Each property
 * builds a ParameterAddress from a type-name string and four integers; the first integer is 1 and
 * the third is 0 in every entry. Each property name is P followed by the four integers joined by
 * underscores, so a name and its arguments must be edited together. Entries run in numeric order
 * of the second integer, then of the last. Every property is expression-bodied, so nothing is
 * stored and each read constructs a fresh value.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        #region Constants

        /// <summary>
        /// This run, P1_11280043_0_27 through P1_11280043_0_63, shares the type "UINT32" and the
        /// integers 1, 11280043, 0. Only the last integer changes, rising by one per line, which
        /// gives 63 − 27 + 1 = 37 entries. For example, P1_11280043_0_40 passes 40 as its final
        /// argument. Adding or removing an entry here means changing both the name suffix and that
        /// argument so they match.
        /// </summary>
        public static ParameterAddress P1_11280043_0_27 => new ParameterAddress("UINT32", 1, 11280043, 0, 27);
        public static ParameterAddress P1_11280043_0_28 => new ParameterAddress("UINT32", 1, 11280043, 0, 28);
        public static ParameterAddress P1_11280043_0_29 => new ParameterAddress("UINT32", 1, 11280043, 0, 29);
        public static ParameterAddress P1_11280043_0_30 => new ParameterAddress("UINT32", 1, 11280043, 0, 30);
        public static ParameterAddress P1_11280043_0_31 => new ParameterAddress("UINT32", 1, 11280043, 0, 31);
        public static ParameterAddress P1_11280043_0_32 => new ParameterAddress("UINT32", 1, 11280043, 0, 32);
        public static ParameterAddress P1_11280043_0_33 => new ParameterAddress("UINT32", 1, 11280043, 0, 33);
        public static ParameterAddress P1_11280043_0_34 => new ParameterAddress("UINT32", 1, 11280043, 0, 34);
        public static ParameterAddress P1_11280043_0_35 => new ParameterAddress("UINT32", 1, 11280043, 0, 35);
        public static ParameterAddress P1_11280043_0_36 => new ParameterAddress("UINT32", 1, 11280043, 0, 36);
        public static ParameterAddress P1_11280043_0_37 => new ParameterAddress("UINT32", 1, 11280043, 0, 37);
        public static ParameterAddress P1_11280043_0_38 => new ParameterAddress("UINT32", 1, 11280043, 0, 38);
        public static ParameterAddress P1_11280043_0_39 => new ParameterAddress("UINT32", 1, 11280043, 0, 39);
        public static ParameterAddress P1_11280043_0_40 => new ParameterAddress("UINT32", 1, 11280043, 0, 40);
        public static ParameterAddress P1_11280043_0_41 => new ParameterAddress("UINT32", 1, 11280043, 0, 41);
        public static ParameterAddress P1_11280043_0_42 => new ParameterAddress("UINT32", 1, 11280043, 0, 42);
        public static ParameterAddress P1_11280043_0_43 => new ParameterAddress("UINT32", 1, 11280043, 0, 43);
        public static ParameterAddress P1_11280043_0_44 => new ParameterAddress("UINT32", 1, 11280043, 0, 44);
        public static ParameterAddress P1_11280043_0_45 => new ParameterAddress("UINT32", 1, 11280043, 0, 45);
        public static ParameterAddress P1_11280043_0_46 => new ParameterAddress("UINT32", 1, 11280043, 0, 46);
        public static ParameterAddress P1_11280043_0_47 => new ParameterAddress("UINT32", 1, 11280043, 0, 47);
        public static ParameterAddress P1_11280043_0_48 => new ParameterAddress("UINT32", 1, 11280043, 0, 48);
        public static ParameterAddress P1_11280043_0_49 => new ParameterAddress("UINT32", 1, 11280043, 0, 49);
        public static ParameterAddress P1_11280043_0_50 => new ParameterAddress("UINT32", 1, 11280043, 0, 50);
        public static ParameterAddress P1_11280043_0_51 => new ParameterAddress("UINT32", 1, 11280043, 0, 51);
        public static ParameterAddress P1_11280043_0_52 => new ParameterAddress("UINT32", 1, 11280043, 0, 52);
        public static ParameterAddress P1_11280043_0_53 => new ParameterAddress("UINT32", 1, 11280043, 0, 53);
        public static ParameterAddress P1_11280043_0_54 => new ParameterAddress("UINT32", 1, 11280043, 0, 54);
        public static ParameterAddress P1_11280043_0_55 => new ParameterAddress("UINT32", 1, 11280043, 0, 55);
        public static ParameterAddress P1_11280043_0_56 => new ParameterAddress("UINT32", 1, 11280043, 0, 56);
        public static ParameterAddress P1_11280043_0_57 => new ParameterAddress("UINT32", 1, 11280043, 0, 57);
        public static ParameterAddress P1_11280043_0_58 => new ParameterAddress("UINT32", 1, 11280043, 0, 58);
        public static ParameterAddress P1_11280043_0_59 => new ParameterAddress("UINT32", 1, 11280043, 0, 59);
        public static ParameterAddress P1_11280043_0_60 => new ParameterAddress("UINT32", 1, 11280043, 0, 60);
        public static ParameterAddress P1_11280043_0_61 => new ParameterAddress("UINT32", 1, 11280043, 0, 61);
        public static ParameterAddress P1_11280043_0_62 => new ParameterAddress("UINT32", 1, 11280043, 0, 62);
        public static ParameterAddress P1_11280043_0_63 => new ParameterAddress("UINT32", 1, 11280043, 0, 63);
        /// <summary>
        /// From here to the end, every entry passes 0 as its last two integers, so each name ends
        /// in _0_0. Between these lines, only the type string and the second integer vary.
        /// </summary>
        public static ParameterAddress P1_11280046_0_0 => new ParameterAddress("UINT16", 1, 11280046, 0, 0);
        public static ParameterAddress P1_11280050_0_0 => new ParameterAddress("UINT32", 1, 11280050, 0, 0);
        public static ParameterAddress P1_11280060_0_0 => new ParameterAddress("UINT16", 1, 11280060, 0, 0);
        public static ParameterAddress P1_11280061_0_0 => new ParameterAddress("UINT16", 1, 11280061, 0, 0);
        public static ParameterAddress P1_11280062_0_0 => new ParameterAddress("UINT16", 1, 11280062, 0, 0);
        public static ParameterAddress P1_11280063_0_0 => new ParameterAddress("UINT16", 1, 11280063, 0, 0);
        /// <summary>
        /// Type strings are not limited to primitive names such as "UINT16" or "FLOAT32". Entries
        /// like this one pass a named type, such as "PDBaseState" and later "PDAC1State" or
        /// "ProfileModuloPosMode". The constructor receives these as plain text, so the compiler
        /// does not catch a misspelled type string.
        /// </summary>
        public static ParameterAddress P1_11280102_0_0 => new ParameterAddress("PDBaseState", 1, 11280102, 0, 0);
        public static ParameterAddress P1_11280109_0_0 => new ParameterAddress("PDApplicationClass", 1, 11280109, 0, 0);
        public static ParameterAddress P1_11280110_0_0 => new ParameterAddress("DiagnosisLevel", 1, 11280110, 0, 0);
        public static ParameterAddress P1_11280111_0_0 => new ParameterAddress("DiagnosisOptions", 1, 11280111, 0, 0);
        public static ParameterAddress P1_11280112_0_0 => new ParameterAddress("FLOAT32", 1, 11280112, 0, 0);
        public static ParameterAddress P1_11280113_0_0 => new ParameterAddress("FLOAT32", 1, 11280113, 0, 0);
        public static ParameterAddress P1_11280114_0_0 => new ParameterAddress("FLOAT32", 1, 11280114, 0, 0);
        public static ParameterAddress P1_11280115_0_0 => new ParameterAddress("FLOAT32", 1, 11280115, 0, 0);
        public static ParameterAddress P1_11280116_0_0 => new ParameterAddress("UINT16", 1, 11280116, 0, 0);
        /// <summary>
        /// "DiagnosisLevel" and "DiagnosisOptions" appear as pairs at 11280110/11280111,
        /// 11280117/11280118 and 11280119/11280120. Each member of a pair is a separate property
        /// with its own second integer, and each has to be read on its own.
        /// </summary>
        public static ParameterAddress P1_11280117_0_0 => new ParameterAddress("DiagnosisLevel", 1, 11280117, 0, 0);
        public static ParameterAddress P1_11280118_0_0 => new ParameterAddress("DiagnosisOptions", 1, 11280118, 0, 0);
        public static ParameterAddress P1_11280119_0_0 => new ParameterAddress("DiagnosisLevel", 1, 11280119, 0, 0);
        public static ParameterAddress P1_11280120_0_0 => new ParameterAddress("DiagnosisOptions", 1, 11280120, 0, 0);
        public static ParameterAddress P1_11280402_0_0 => new ParameterAddress("FLOAT32", 1, 11280402, 0, 0);
        public static ParameterAddress P1_11280403_0_0 => new ParameterAddress("FLOAT32", 1, 11280403, 0, 0);
        public static ParameterAddress P1_11280404_0_0 => new ParameterAddress("FLOAT32", 1, 11280404, 0, 0);
        public static ParameterAddress P1_11280405_0_0 => new ParameterAddress("FLOAT32", 1, 11280405, 0, 0);
        public static ParameterAddress P1_11280406_0_0 => new ParameterAddress("FLOAT32", 1, 11280406, 0, 0);
        public static ParameterAddress P1_11280407_0_0 => new ParameterAddress("FLOAT32", 1, 11280407, 0, 0);
        /// <summary>
        /// The two "SINT64" entries sit among the "FLOAT32" ones only because of their numbers. The
        /// second integer alone decides where an entry goes, never its type string.
        /// </summary>
        public static ParameterAddress P1_11280408_0_0 => new ParameterAddress("SINT64", 1, 11280408, 0, 0);
        public static ParameterAddress P1_11280409_0_0 => new ParameterAddress("SINT64", 1, 11280409, 0, 0);
        public static ParameterAddress P1_11280410_0_0 => new ParameterAddress("FLOAT32", 1, 11280410, 0, 0);
        public static ParameterAddress P1_11280411_0_0 => new ParameterAddress("FLOAT32", 1, 11280411, 0, 0);
        public static ParameterAddress P1_11280412_0_0 => new ParameterAddress("FLOAT32", 1, 11280412, 0, 0);
        public static ParameterAddress P1_11280501_0_0 => new ParameterAddress("PDAC1State", 1, 11280501, 0, 0);
        public static ParameterAddress P1_11280502_0_0 => new ParameterAddress("FLOAT32", 1, 11280502, 0, 0);
        public static ParameterAddress P1_11280503_0_0 => new ParameterAddress("FLOAT32", 1, 11280503, 0, 0);
        public static ParameterAddress P1_11280504_0_0 => new ParameterAddress("FLOAT32", 1, 11280504, 0, 0);
        public static ParameterAddress P1_11280505_0_0 => new ParameterAddress("FLOAT32", 1, 11280505, 0, 0);
        public static ParameterAddress P1_11280506_0_0 => new ParameterAddress("FLOAT32", 1, 11280506, 0, 0);
        public static ParameterAddress P1_11280531_0_0 => new ParameterAddress("PDAC4State", 1, 11280531, 0, 0);
        public static ParameterAddress P1_11280533_0_0 => new ParameterAddress("FLOAT32", 1, 11280533, 0, 0);
        public static ParameterAddress P1_11280540_0_0 => new ParameterAddress("UINT16", 1, 11280540, 0, 0);
        public static ParameterAddress P1_11280541_0_0 => new ParameterAddress("UINT16", 1, 11280541, 0, 0);
        /// <summary>
        /// "BOOL" is used for 11280542 through 11280544 and again for 11280550. No property in this
        /// list covers the numbers 11280545 to 11280549 between them.
        /// </summary>
        public static ParameterAddress P1_11280542_0_0 => new ParameterAddress("BOOL", 1, 11280542, 0, 0);
        public static ParameterAddress P1_11280543_0_0 => new ParameterAddress("BOOL", 1, 11280543, 0, 0);
        public static ParameterAddress P1_11280544_0_0 => new ParameterAddress("BOOL", 1, 11280544, 0, 0);
        public static ParameterAddress P1_11280550_0_0 => new ParameterAddress("BOOL", 1, 11280550, 0, 0);
        public static ParameterAddress P1_11280601_0_0 => new ParameterAddress("PDAC3State", 1, 11280601, 0, 0);
        public static ParameterAddress P1_11280604_0_0 => new ParameterAddress("SINT64", 1, 11280604, 0, 0);
        public static ParameterAddress P1_11280605_0_0 => new ParameterAddress("FLOAT32", 1, 11280605, 0, 0);
        public static ParameterAddress P1_11280606_0_0 => new ParameterAddress("FLOAT32", 1, 11280606, 0, 0);
        public static ParameterAddress P1_11280607_0_0 => new ParameterAddress("FLOAT32", 1, 11280607, 0, 0);
        public static ParameterAddress P1_11280609_0_0 => new ParameterAddress("SINT64", 1, 11280609, 0, 0);
        public static ParameterAddress P1_11280610_0_0 => new ParameterAddress("UINT16", 1, 11280610, 0, 0);
        public static ParameterAddress P1_11280611_0_0 => new ParameterAddress("SINT16", 1, 11280611, 0, 0);
        /// <summary>
        /// "ProfileModuloPosMode" is another named type string, passed as text like the others. Its
        /// address follows the same 1, number, 0, 0 pattern as the primitive-typed entries around
        /// it.
        /// </summary>
        public static ParameterAddress P1_11280612_0_0 => new ParameterAddress("ProfileModuloPosMode", 1, 11280612, 0, 0);
        public static ParameterAddress P1_11280701_0_0 => new ParameterAddress("FLOAT32", 1, 11280701, 0, 0);
        public static ParameterAddress P1_11280702_0_0 => new ParameterAddress("FLOAT32", 1, 11280702, 0, 0);
        public static ParameterAddress P1_11280703_0_0 => new ParameterAddress("FLOAT32", 1, 11280703, 0, 0);
        /// <summary>
        /// This is the only entry whose second integer starts with 1129 rather than 1128. It still
        /// follows the numeric order, because 11290701 is larger than 11280703 on the line above.
        /// </summary>
        public static ParameterAddress P1_11290701_0_0 => new ParameterAddress("FLOAT32", 1, 11290701, 0, 0);
        /// <summary>
        /// Ordering is numeric, not textual. The nine-digit 112411000 comes after the eight-digit
        /// 11290701 because it is the larger number, although as text "1124…" would sort before
        /// "1129…". New entries should go in their numeric position to keep the sequence
        /// consistent. This entry is also the only one that uses the type string "UINT08".
        /// </summary>
        public static ParameterAddress P1_112411000_0_0 => new ParameterAddress("UINT08", 1, 112411000, 0, 0);
        public static ParameterAddress P1_112411080_0_0 => new ParameterAddress("BOOL", 1, 112411080, 0, 0);
        /// <summary>
        /// The last entry, P1_112411090_0_0, ends the range named in the file path and uses the
        /// named type "PDPositioningDirection". Like every property here, it builds a new value on
        /// each read. Callers should therefore not expect two reads to return the same instance,
        /// and changing one result does not affect the next read.
        /// </summary>
        public static ParameterAddress P1_112411090_0_0 => new ParameterAddress("PDPositioningDirection", 1, 112411090, 0, 0);
        #endregion
    }
}
