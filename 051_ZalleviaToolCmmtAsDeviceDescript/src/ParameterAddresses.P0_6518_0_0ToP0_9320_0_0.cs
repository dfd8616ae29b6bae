/*
 * Exposes a fixed table of device parameter addresses as static read-only properties of the
 * ParameterAddresses class, each built from constants passed to the ParameterAddress constructor.
 * Each name encodes its own arguments: in P0_X_Y_Z, the leading 0 matches the second argument (0
 * in every entry here), X is the decimal form of the hex third argument, Y is the fourth argument
 * and Z the fifth. The first argument is a type-name string such as UINT32, FLOAT32 or
 * DiagnosisOptions. No state is kept and no call order is needed, because each getter builds its
 * value from literals alone.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// A getter body runs on each read, so each access builds a new ParameterAddress rather
        /// than returning a stored one. Callers that compare two reads should not expect the same
        /// instance if ParameterAddress is a class. As a worked check of the naming rule,
        /// 0x00001976 is 1·4096 + 9·256 + 7·16 + 6 = 6518, which matches the 6518 in the name.
        /// </summary>
        public static ParameterAddress P0_6518_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)0, (uint)0x00001976, (ushort)0, (ushort)0); } }
        /// <summary>
        /// The first argument is a plain string, so the compiler does not check the spelling of
        /// UINT32 or any other type name against anything. A typo would build and only show up
        /// wherever the string is later read. Entries from here through 6921 take the hex values
        /// 0x1AFE to 0x1B09 in steps of one, so the names run 6910 to 6921 with no gaps.
        /// </summary>
        public static ParameterAddress P0_6910_0_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001AFE, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6911_0_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001AFF, (ushort)0, (ushort)0); } }
        /// <summary>
        /// The (ushort) and (uint) casts are applied to constant literals, so C# checks them at
        /// compile time. A literal too large for ushort in the second, fourth or fifth position
        /// would fail to build instead of wrapping. When adding an entry, keep every argument
        /// inside these ranges and keep the name's parts equal to the arguments.
        /// </summary>
        public static ParameterAddress P0_6912_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001B00, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6913_0_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x00001B01, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6914_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001B02, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6915_0_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001B03, (ushort)0, (ushort)0); } }
        /// <summary>
        /// The type string need not be a primitive name. Entries such as EncoderStates,
        /// DiagnosisOptions, TemperatureSensorType, MotorType and DiagnosisLevel pass other names
        /// in the same position, and the constructor receives them unchanged as text.
        /// </summary>
        public static ParameterAddress P0_6916_0_0 { get { return new ParameterAddress("EncoderStates", (ushort)0, (uint)0x00001B04, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6917_0_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x00001B05, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6918_0_0 { get { return new ParameterAddress("SINT16", (ushort)0, (uint)0x00001B06, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6919_0_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001B07, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6920_0_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001B08, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_6921_0_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x00001B09, (ushort)0, (ushort)0); } }
        /// <summary>
        /// From here on, most addresses come in pairs that share one hex third argument and differ
        /// only in the fourth argument, 0 or 1. For example, P0_7110_0_0 and P0_7110_1_0 both pass
        /// 0x00001BC6 (4096 + 11·256 + 12·16 + 6 = 7110).
        /// </summary>
        public static ParameterAddress P0_7110_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BC6, (ushort)0, (ushort)0); } }
        /// <summary>
        /// This entry differs from the one above only in the fourth argument, now 1. The name's
        /// third part changes from 0 to 1 to match, while the type string and hex value stay the
        /// same. Keep both members of a pair on the same type string and hex value if either is
        /// edited.
        /// </summary>
        public static ParameterAddress P0_7110_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BC6, (ushort)1, (ushort)0); } }
        /// <summary>
        /// The hex values in this block step by three, with 0x1BC6, 0x1BC9 and 0x1BCC giving 7110,
        /// 7113 and 7116. The names therefore skip numbers, and the skipped numbers have no
        /// property in this table.
        /// </summary>
        public static ParameterAddress P0_7113_0_0 { get { return new ParameterAddress("BOOL", (ushort)0, (uint)0x00001BC9, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7113_1_0 { get { return new ParameterAddress("BOOL", (ushort)0, (uint)0x00001BC9, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7116_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BCC, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7116_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BCC, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7119_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BCF, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7119_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BCF, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7122_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BD2, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7122_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BD2, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7125_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BD5, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7125_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BD5, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7128_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BD8, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7128_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BD8, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7131_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BDB, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7131_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BDB, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7134_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BDE, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7134_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BDE, (ushort)1, (ushort)0); } }
        /// <summary>
        /// The sequence jumps from 0x1BDE (7134) to 0x1BE7 (7143). The nine values in between have
        /// no entry here, and listing order still follows the hex value.
        /// </summary>
        public static ParameterAddress P0_7143_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BE7, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7143_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BE7, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7146_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BEA, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7146_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BEA, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7149_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BED, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7149_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BED, (ushort)1, (ushort)0); } }
        /// <summary>
        /// CHAR entries are paired on the fourth argument in the same way as the numeric ones, with
        /// 0x1BEE giving 7150.
        /// </summary>
        public static ParameterAddress P0_7150_0_0 { get { return new ParameterAddress("CHAR", (ushort)0, (uint)0x00001BEE, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7150_1_0 { get { return new ParameterAddress("CHAR", (ushort)0, (uint)0x00001BEE, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7151_0_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x00001BEF, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7151_1_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x00001BEF, (ushort)1, (ushort)0); } }
        /// <summary>
        /// Both members of this pair use the TemperatureSensorType string rather than a primitive
        /// name. The shared hex value 0x1BF0 equals 4096 + 11·256 + 15·16 = 7152.
        /// </summary>
        public static ParameterAddress P0_7152_0_0 { get { return new ParameterAddress("TemperatureSensorType", (ushort)0, (uint)0x00001BF0, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7152_1_0 { get { return new ParameterAddress("TemperatureSensorType", (ushort)0, (uint)0x00001BF0, (ushort)1, (ushort)0); } }
        /// <summary>
        /// Of all the entries here, only 7155 uses a fifth argument other than 0. It has four
        /// properties covering every combination of fourth and fifth argument in 0 and 1, all at
        /// 0x1BF3.
        /// </summary>
        public static ParameterAddress P0_7155_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BF3, (ushort)0, (ushort)0); } }
        /// <summary>
        /// Only the last argument changes here, to 1, and the name's final part follows it. This is
        /// the first of just two entries where the name ends in _1.
        /// </summary>
        public static ParameterAddress P0_7155_0_1 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BF3, (ushort)0, (ushort)1); } }
        public static ParameterAddress P0_7155_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BF3, (ushort)1, (ushort)0); } }
        /// <summary>
        /// This entry has 1 in both the fourth and fifth positions and closes the 7155 group. The
        /// next entry returns to the paired pattern with only the fourth argument varying.
        /// </summary>
        public static ParameterAddress P0_7155_1_1 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BF3, (ushort)1, (ushort)1); } }
        public static ParameterAddress P0_7158_0_0 { get { return new ParameterAddress("BOOL", (ushort)0, (uint)0x00001BF6, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7158_1_0 { get { return new ParameterAddress("BOOL", (ushort)0, (uint)0x00001BF6, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7161_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BF9, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7161_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BF9, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7164_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BFC, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7164_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001BFC, (ushort)1, (ushort)0); } }
        /// <summary>
        /// The hex value 0x1C03 is 4096 + 12·256 + 3 = 7171. Crossing the 0x1BFF boundary does not
        /// change how names are formed, since the decimal in the name simply follows the hex value.
        /// </summary>
        public static ParameterAddress P0_7171_0_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001C03, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7171_1_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001C03, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7181_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001C0D, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7181_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001C0D, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7183_0_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001C0F, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7183_1_0 { get { return new ParameterAddress("UINT32", (ushort)0, (uint)0x00001C0F, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7186_0_0 { get { return new ParameterAddress("CHAR", (ushort)0, (uint)0x00001C12, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7186_1_0 { get { return new ParameterAddress("CHAR", (ushort)0, (uint)0x00001C12, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7187_0_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x00001C13, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7187_1_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x00001C13, (ushort)1, (ushort)0); } }
        /// <summary>
        /// This pair starts at 0x1D04 = 4096 + 13·256 + 4 = 7428, after a jump from 7187. The pairs
        /// at 7428, 7429 and 7430 sit on consecutive hex values.
        /// </summary>
        public static ParameterAddress P0_7428_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001D04, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7428_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001D04, (ushort)1, (ushort)0); } }
        public static ParameterAddress P0_7429_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001D05, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7429_1_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00001D05, (ushort)1, (ushort)0); } }
        /// <summary>
        /// The MotorType pair is the last pair in the table, with 0x1D06 equal to 7430. Every entry
        /// after it has only a fourth argument of 0.
        /// </summary>
        public static ParameterAddress P0_7430_0_0 { get { return new ParameterAddress("MotorType", (ushort)0, (uint)0x00001D06, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7430_1_0 { get { return new ParameterAddress("MotorType", (ushort)0, (uint)0x00001D06, (ushort)1, (ushort)0); } }
        /// <summary>
        /// SINT64 appears only in this entry and the next. Both are single entries with 0 in the
        /// fourth and fifth positions, at 0x1D6E = 7534 and 0x1D6F = 7535.
        /// </summary>
        public static ParameterAddress P0_7534_0_0 { get { return new ParameterAddress("SINT64", (ushort)0, (uint)0x00001D6E, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_7535_0_0 { get { return new ParameterAddress("SINT64", (ushort)0, (uint)0x00001D6F, (ushort)0, (ushort)0); } }
        /// <summary>
        /// Here the type string is UINT08, with a zero in its width, unlike the other integer names
        /// in this file. Copy it exactly as written when reusing it, since the string is passed
        /// as-is. The hex value 0x2329 equals 2·4096 + 3·256 + 2·16 + 9 = 9001.
        /// </summary>
        public static ParameterAddress P0_9001_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x00002329, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9002_0_0 { get { return new ParameterAddress("UINT16", (ushort)0, (uint)0x0000232A, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9003_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x0000232B, (ushort)0, (ushort)0); } }
        /// <summary>
        /// Entries 9004 to 9007 alternate between the DiagnosisLevel and DiagnosisOptions strings
        /// on consecutive hex values 0x232C to 0x232F.
        /// </summary>
        public static ParameterAddress P0_9004_0_0 { get { return new ParameterAddress("DiagnosisLevel", (ushort)0, (uint)0x0000232C, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9005_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)0, (uint)0x0000232D, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9006_0_0 { get { return new ParameterAddress("DiagnosisLevel", (ushort)0, (uint)0x0000232E, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9007_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)0, (uint)0x0000232F, (ushort)0, (ushort)0); } }
        /// <summary>
        /// The block starting here restarts at 0x2455 = 2·4096 + 4·256 + 5·16 + 5 = 9301. Its first
        /// two entries repeat the DiagnosisLevel and DiagnosisOptions pattern before seven UINT08
        /// entries.
        /// </summary>
        public static ParameterAddress P0_9301_0_0 { get { return new ParameterAddress("DiagnosisLevel", (ushort)0, (uint)0x00002455, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9302_0_0 { get { return new ParameterAddress("DiagnosisOptions", (ushort)0, (uint)0x00002456, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9303_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x00002457, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9304_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x00002458, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9305_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x00002459, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9306_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x0000245A, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9307_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x0000245B, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9308_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x0000245C, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9309_0_0 { get { return new ParameterAddress("UINT08", (ushort)0, (uint)0x0000245D, (ushort)0, (ushort)0); } }
        /// <summary>
        /// The FLOAT32 entries from 9310 to 9320 are consecutive single entries on hex values
        /// 0x245E to 0x2468. None of them has a fourth or fifth argument other than 0.
        /// </summary>
        public static ParameterAddress P0_9310_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x0000245E, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9311_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x0000245F, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9312_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002460, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9313_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002461, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9314_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002462, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9315_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002463, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9316_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002464, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9317_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002465, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9318_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002466, (ushort)0, (ushort)0); } }
        public static ParameterAddress P0_9319_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002467, (ushort)0, (ushort)0); } }
        /// <summary>
        /// This is the entry with the largest hex value in the table, 0x2468 = 2·4096 + 4·256 +
        /// 6·16 + 8 = 9320. Any entry added after it should keep the ascending hex order and the
        /// matching decimal in its name.
        /// </summary>
        public static ParameterAddress P0_9320_0_0 { get { return new ParameterAddress("FLOAT32", (ushort)0, (uint)0x00002468, (ushort)0, (ushort)0); } }
    }
}
