/*
 * Exposes a fixed set of ParameterAddress values as static properties, each built from a type-name
 * string and four integers. Every property is expression-bodied, so each read runs the
 * ParameterAddress constructor again instead of returning a stored object. The properties share no
 * state and can be read in any order. Each property name spells out its four integers in order,
 * and the first integer is 0 in every entry here, so picking a property by name fixes exactly
 * those numbers.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Worked example: P0_10061_2_0 reads as 0, 10061, 2, 0, so the name's third number becomes
        /// the fourth constructor argument. It is the only entry below 11600 whose third number is
        /// not zero.
        /// </summary>
        public static ParameterAddress P0_10061_2_0 => new ParameterAddress("DiagnosisLevel",  0, 10061, 2, 0);

        /// <summary>
        /// The string is handed to the constructor as written. Entries 10151 to 10153 and 10300 to
        /// 10316 all pass "UINT32" with zero in the last two positions, so they differ only in the
        /// second integer.
        /// </summary>
        public static ParameterAddress P0_10151_0_0 => new ParameterAddress("UINT32",  0, 10151, 0, 0);

        public static ParameterAddress P0_10152_0_0 => new ParameterAddress("UINT32",  0, 10152, 0, 0);

        public static ParameterAddress P0_10153_0_0 => new ParameterAddress("UINT32",  0, 10153, 0, 0);

        /// <summary>
        /// The string argument is not limited to primitive names such as "UINT32". Here it is
        /// "DiagnosisLevel", the next entry passes "DiagnosisOptions", and both go in the same
        /// position.
        /// </summary>
        public static ParameterAddress P0_10171_0_0 => new ParameterAddress("DiagnosisLevel",  0, 10171, 0, 0);

        public static ParameterAddress P0_10172_0_0 => new ParameterAddress("DiagnosisOptions",  0, 10172, 0, 0);

        /// <summary>
        /// 10191 is the only entry passing "IoMode".
        /// </summary>
        public static ParameterAddress P0_10191_0_0 => new ParameterAddress("IoMode",  0, 10191, 0, 0);

        public static ParameterAddress P0_10300_0_0 => new ParameterAddress("UINT32",  0, 10300, 0, 0);

        public static ParameterAddress P0_10301_0_0 => new ParameterAddress("UINT32",  0, 10301, 0, 0);

        public static ParameterAddress P0_10302_0_0 => new ParameterAddress("UINT32",  0, 10302, 0, 0);

        public static ParameterAddress P0_10303_0_0 => new ParameterAddress("UINT32",  0, 10303, 0, 0);

        public static ParameterAddress P0_10304_0_0 => new ParameterAddress("UINT32",  0, 10304, 0, 0);

        public static ParameterAddress P0_10305_0_0 => new ParameterAddress("UINT32",  0, 10305, 0, 0);

        public static ParameterAddress P0_10306_0_0 => new ParameterAddress("UINT32",  0, 10306, 0, 0);

        public static ParameterAddress P0_10307_0_0 => new ParameterAddress("UINT32",  0, 10307, 0, 0);

        public static ParameterAddress P0_10308_0_0 => new ParameterAddress("UINT32",  0, 10308, 0, 0);

        public static ParameterAddress P0_10309_0_0 => new ParameterAddress("UINT32",  0, 10309, 0, 0);

        public static ParameterAddress P0_10310_0_0 => new ParameterAddress("UINT32",  0, 10310, 0, 0);

        public static ParameterAddress P0_10311_0_0 => new ParameterAddress("UINT32",  0, 10311, 0, 0);

        public static ParameterAddress P0_10312_0_0 => new ParameterAddress("UINT32",  0, 10312, 0, 0);

        public static ParameterAddress P0_10313_0_0 => new ParameterAddress("UINT32",  0, 10313, 0, 0);

        public static ParameterAddress P0_10314_0_0 => new ParameterAddress("UINT32",  0, 10314, 0, 0);

        public static ParameterAddress P0_10315_0_0 => new ParameterAddress("UINT32",  0, 10315, 0, 0);

        public static ParameterAddress P0_10316_0_0 => new ParameterAddress("UINT32",  0, 10316, 0, 0);

        /// <summary>
        /// The four 10320 entries differ only in the last argument, 0 to 3. For example,
        /// P0_10320_0_2 yields ("InitReturnCode", 0, 10320, 0, 2). When adding another entry, keep
        /// the name's last number equal to that argument, because callers select the address by the
        /// property name alone.
        /// </summary>
        public static ParameterAddress P0_10320_0_0 => new ParameterAddress("InitReturnCode",  0, 10320, 0, 0);

        public static ParameterAddress P0_10320_0_1 => new ParameterAddress("InitReturnCode",  0, 10320, 0, 1);

        public static ParameterAddress P0_10320_0_2 => new ParameterAddress("InitReturnCode",  0, 10320, 0, 2);

        public static ParameterAddress P0_10320_0_3 => new ParameterAddress("InitReturnCode",  0, 10320, 0, 3);

        /// <summary>
        /// 10321 goes back to a last argument of 0 while keeping the same type string as the 10320
        /// group, so sharing a type string does not imply sharing a number.
        /// </summary>
        public static ParameterAddress P0_10321_0_0 => new ParameterAddress("InitReturnCode",  0, 10321, 0, 0);

        /// <summary>
        /// 10322 to 10324 are three adjacent "BOOL" entries. They are followed by DiagnosisLevel
        /// and DiagnosisOptions pairs at 10325/10326 and 10327/10328, with Level always on the
        /// lower number in those pairs.
        /// </summary>
        public static ParameterAddress P0_10322_0_0 => new ParameterAddress("BOOL",  0, 10322, 0, 0);

        public static ParameterAddress P0_10323_0_0 => new ParameterAddress("BOOL",  0, 10323, 0, 0);

        public static ParameterAddress P0_10324_0_0 => new ParameterAddress("BOOL",  0, 10324, 0, 0);

        public static ParameterAddress P0_10325_0_0 => new ParameterAddress("DiagnosisLevel",  0, 10325, 0, 0);

        public static ParameterAddress P0_10326_0_0 => new ParameterAddress("DiagnosisOptions",  0, 10326, 0, 0);

        public static ParameterAddress P0_10327_0_0 => new ParameterAddress("DiagnosisLevel",  0, 10327, 0, 0);

        public static ParameterAddress P0_10328_0_0 => new ParameterAddress("DiagnosisOptions",  0, 10328, 0, 0);

        public static ParameterAddress P0_10329_0_0 => new ParameterAddress("UINT32",  0, 10329, 0, 0);

        public static ParameterAddress P0_10330_0_0 => new ParameterAddress("UINT32",  0, 10330, 0, 0);

        /// <summary>
        /// In this pair the order is reversed: 10426 carries "DiagnosisOptions" and 10427
        /// "DiagnosisLevel". Read the string on each line rather than inferring it from the
        /// numbering pattern above.
        /// </summary>
        public static ParameterAddress P0_10426_0_0 => new ParameterAddress("DiagnosisOptions",  0, 10426, 0, 0);

        public static ParameterAddress P0_10427_0_0 => new ParameterAddress("DiagnosisLevel",  0, 10427, 0, 0);

        /// <summary>
        /// 11000 to 11003 mix "UINT32", "FLOAT32" and "SINT32", so neighbouring numbers do not
        /// share a type string. Copying a neighbour's line as a template needs the string checked.
        /// </summary>
        public static ParameterAddress P0_11000_0_0 => new ParameterAddress("UINT32",  0, 11000, 0, 0);

        public static ParameterAddress P0_11001_0_0 => new ParameterAddress("FLOAT32",  0, 11001, 0, 0);

        public static ParameterAddress P0_11002_0_0 => new ParameterAddress("SINT32",  0, 11002, 0, 0);

        public static ParameterAddress P0_11003_0_0 => new ParameterAddress("FLOAT32",  0, 11003, 0, 0);

        public static ParameterAddress P0_11150_0_0 => new ParameterAddress("FLOAT32",  0, 11150, 0, 0);

        public static ParameterAddress P0_11180_0_0 => new ParameterAddress("FLOAT32",  0, 11180, 0, 0);

        public static ParameterAddress P0_11240_0_0 => new ParameterAddress("UINT32",  0, 11240, 0, 0);

        /// <summary>
        /// 11301 to 11307 pass "InputFunctionId", except 11303 and 11304, which pass
        /// "OutputFunctionId".
        /// </summary>
        public static ParameterAddress P0_11301_0_0 => new ParameterAddress("InputFunctionId",  0, 11301, 0, 0);

        public static ParameterAddress P0_11302_0_0 => new ParameterAddress("InputFunctionId",  0, 11302, 0, 0);

        public static ParameterAddress P0_11303_0_0 => new ParameterAddress("OutputFunctionId",  0, 11303, 0, 0);

        public static ParameterAddress P0_11304_0_0 => new ParameterAddress("OutputFunctionId",  0, 11304, 0, 0);

        public static ParameterAddress P0_11305_0_0 => new ParameterAddress("InputFunctionId",  0, 11305, 0, 0);

        public static ParameterAddress P0_11306_0_0 => new ParameterAddress("InputFunctionId",  0, 11306, 0, 0);

        public static ParameterAddress P0_11307_0_0 => new ParameterAddress("InputFunctionId",  0, 11307, 0, 0);

        /// <summary>
        /// 11308 and 11309 form one more Level/Options pair, and 11310 is the only entry passing
        /// "UINT16".
        /// </summary>
        public static ParameterAddress P0_11308_0_0 => new ParameterAddress("DiagnosisLevel",  0, 11308, 0, 0);

        public static ParameterAddress P0_11309_0_0 => new ParameterAddress("DiagnosisOptions",  0, 11309, 0, 0);

        public static ParameterAddress P0_11310_0_0 => new ParameterAddress("UINT16",  0, 11310, 0, 0);

        /// <summary>
        /// From 11600 on, each number appears with the third argument 0, 1 and 2, and all entries
        /// under one number share a type string. For example, P0_11602_1_0 gives ("FLOAT32", 0,
        /// 11602, 1, 0). The last argument stays 0 throughout this block.
        /// </summary>
        public static ParameterAddress P0_11600_0_0 => new ParameterAddress("SINT64",  0, 11600, 0, 0);

        public static ParameterAddress P0_11600_1_0 => new ParameterAddress("SINT64",  0, 11600, 1, 0);

        public static ParameterAddress P0_11600_2_0 => new ParameterAddress("SINT64",  0, 11600, 2, 0);

        public static ParameterAddress P0_11601_0_0 => new ParameterAddress("SINT64",  0, 11601, 0, 0);

        public static ParameterAddress P0_11601_1_0 => new ParameterAddress("SINT64",  0, 11601, 1, 0);

        public static ParameterAddress P0_11601_2_0 => new ParameterAddress("SINT64",  0, 11601, 2, 0);

        /// <summary>
        /// 11602 and 11603 both use "FLOAT32", following two "SINT64" numbers, so the type changes
        /// at 11602 index 0 and not within a triple.
        /// </summary>
        public static ParameterAddress P0_11602_0_0 => new ParameterAddress("FLOAT32",  0, 11602, 0, 0);

        public static ParameterAddress P0_11602_1_0 => new ParameterAddress("FLOAT32",  0, 11602, 1, 0);

        public static ParameterAddress P0_11602_2_0 => new ParameterAddress("FLOAT32",  0, 11602, 2, 0);

        public static ParameterAddress P0_11603_0_0 => new ParameterAddress("FLOAT32",  0, 11603, 0, 0);

        public static ParameterAddress P0_11603_1_0 => new ParameterAddress("FLOAT32",  0, 11603, 1, 0);

        public static ParameterAddress P0_11603_2_0 => new ParameterAddress("FLOAT32",  0, 11603, 2, 0);

        /// <summary>
        /// 11604 switches to "UINT32" and 11605 back to "FLOAT32". Each change again lands on a new
        /// number rather than a new index.
        /// </summary>
        public static ParameterAddress P0_11604_0_0 => new ParameterAddress("UINT32",  0, 11604, 0, 0);

        public static ParameterAddress P0_11604_1_0 => new ParameterAddress("UINT32",  0, 11604, 1, 0);

        public static ParameterAddress P0_11604_2_0 => new ParameterAddress("UINT32",  0, 11604, 2, 0);

        public static ParameterAddress P0_11605_0_0 => new ParameterAddress("FLOAT32",  0, 11605, 0, 0);

        public static ParameterAddress P0_11605_1_0 => new ParameterAddress("FLOAT32",  0, 11605, 1, 0);

        public static ParameterAddress P0_11605_2_0 => new ParameterAddress("FLOAT32",  0, 11605, 2, 0);

        /// <summary>
        /// From 11606 to 11613 the type strings repeat in a cycle of three: SINT32, UINT32, SINT64.
        /// For example, 11606 is SINT32, 11607 UINT32 and 11608 SINT64, then 11609 starts the cycle
        /// again.
        /// </summary>
        public static ParameterAddress P0_11606_0_0 => new ParameterAddress("SINT32",  0, 11606, 0, 0);

        public static ParameterAddress P0_11606_1_0 => new ParameterAddress("SINT32",  0, 11606, 1, 0);

        public static ParameterAddress P0_11606_2_0 => new ParameterAddress("SINT32",  0, 11606, 2, 0);

        public static ParameterAddress P0_11607_0_0 => new ParameterAddress("UINT32",  0, 11607, 0, 0);

        public static ParameterAddress P0_11607_1_0 => new ParameterAddress("UINT32",  0, 11607, 1, 0);

        public static ParameterAddress P0_11607_2_0 => new ParameterAddress("UINT32",  0, 11607, 2, 0);

        /// <summary>
        /// 11608 closes the first SINT32/UINT32/SINT64 cycle. Its three entries differ only in the
        /// fourth constructor argument, as in the other triples.
        /// </summary>
        public static ParameterAddress P0_11608_0_0 => new ParameterAddress("SINT64",  0, 11608, 0, 0);

        public static ParameterAddress P0_11608_1_0 => new ParameterAddress("SINT64",  0, 11608, 1, 0);

        public static ParameterAddress P0_11608_2_0 => new ParameterAddress("SINT64",  0, 11608, 2, 0);

        public static ParameterAddress P0_11609_0_0 => new ParameterAddress("SINT32",  0, 11609, 0, 0);

        public static ParameterAddress P0_11609_1_0 => new ParameterAddress("SINT32",  0, 11609, 1, 0);

        public static ParameterAddress P0_11609_2_0 => new ParameterAddress("SINT32",  0, 11609, 2, 0);

        public static ParameterAddress P0_11610_0_0 => new ParameterAddress("UINT32",  0, 11610, 0, 0);

        public static ParameterAddress P0_11610_1_0 => new ParameterAddress("UINT32",  0, 11610, 1, 0);

        public static ParameterAddress P0_11610_2_0 => new ParameterAddress("UINT32",  0, 11610, 2, 0);

        /// <summary>
        /// 11611 is the third SINT64 number of the block, after 11600/11601 and 11608, and keeps
        /// the same three-index layout.
        /// </summary>
        public static ParameterAddress P0_11611_0_0 => new ParameterAddress("SINT64",  0, 11611, 0, 0);

        public static ParameterAddress P0_11611_1_0 => new ParameterAddress("SINT64",  0, 11611, 1, 0);

        public static ParameterAddress P0_11611_2_0 => new ParameterAddress("SINT64",  0, 11611, 2, 0);

        public static ParameterAddress P0_11612_0_0 => new ParameterAddress("SINT32",  0, 11612, 0, 0);

        public static ParameterAddress P0_11612_1_0 => new ParameterAddress("SINT32",  0, 11612, 1, 0);

        public static ParameterAddress P0_11612_2_0 => new ParameterAddress("SINT32",  0, 11612, 2, 0);

        /// <summary>
        /// 11613 carries "UINT32", continuing the cycle, but is listed with third argument 0 and 1
        /// only. So unlike the numbers before it, it yields two addresses rather than three.
        /// </summary>
        public static ParameterAddress P0_11613_0_0 => new ParameterAddress("UINT32",  0, 11613, 0, 0);

        public static ParameterAddress P0_11613_1_0 => new ParameterAddress("UINT32",  0, 11613, 1, 0);
    }
}
