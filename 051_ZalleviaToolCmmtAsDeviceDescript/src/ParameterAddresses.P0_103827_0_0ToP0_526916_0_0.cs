/*
 * Defines a table of named ParameterAddress values as get-only static properties, each built from
 * a type-name string and four integers. Each property is expression-bodied, so every read runs the
 * constructor again and returns a new instance; nothing is cached, no property reads another, and
 * call order does not matter. Each name encodes the integer arguments: P0_103827_0_0 passes 0,
 * 103827, 0, 0. The directive on this line turns off nullable-reference annotations and warnings
 * for the whole file.
 */
#nullable disable

using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The first argument is plain text, so the compiler does not check it; a misspelled type
        /// name such as "BOOl" still builds and only surfaces wherever ParameterAddress or its
        /// consumers read the string. Entries run in ascending order of the third argument, which
        /// also appears in the property name. Keep the two in step when adding or editing an entry.
        /// </summary>
        public static ParameterAddress P0_103827_0_0 => new ParameterAddress("BOOL", 0, 103827, 0, 0);
        public static ParameterAddress P0_103828_0_0 => new ParameterAddress("BOOL", 0, 103828, 0, 0);
        public static ParameterAddress P0_103829_0_0 => new ParameterAddress("BOOL", 0, 103829, 0, 0);
        public static ParameterAddress P0_103830_0_0 => new ParameterAddress("BOOL", 0, 103830, 0, 0);
        public static ParameterAddress P0_103831_0_0 => new ParameterAddress("BOOL", 0, 103831, 0, 0);
        /// <summary>
        /// The type string changes within a contiguous number run: 103827 to 103831 pass "BOOL",
        /// while 103832 passes "FLOAT32". Numbers that sit next to each other therefore do not
        /// imply a shared type, and each entry has to be checked on its own.
        /// </summary>
        public static ParameterAddress P0_103832_0_0 => new ParameterAddress("FLOAT32", 0, 103832, 0, 0);
        public static ParameterAddress P0_111200_0_0 => new ParameterAddress("FLOAT32", 0, 111200, 0, 0);
        public static ParameterAddress P0_112100_0_0 => new ParameterAddress("FLOAT32", 0, 112100, 0, 0);
        /// <summary>
        /// From 112400 through 112443 the type strings repeat a four-step cycle of UINT32, FLOAT32,
        /// SINT32, FLOAT32. For example, 112400 is UINT32, 112401 FLOAT32, 112402 SINT32 and 112403
        /// FLOAT32, and 112404 starts the cycle again. The run holds 44 entries, which is eleven
        /// full cycles. An entry's position in the cycle is (number - 112400) mod 4; 112441 gives
        /// 1, so it is FLOAT32.
        /// </summary>
        public static ParameterAddress P0_112400_0_0 => new ParameterAddress("UINT32", 0, 112400, 0, 0);
        public static ParameterAddress P0_112401_0_0 => new ParameterAddress("FLOAT32", 0, 112401, 0, 0);
        public static ParameterAddress P0_112402_0_0 => new ParameterAddress("SINT32", 0, 112402, 0, 0);
        public static ParameterAddress P0_112403_0_0 => new ParameterAddress("FLOAT32", 0, 112403, 0, 0);
        public static ParameterAddress P0_112404_0_0 => new ParameterAddress("UINT32", 0, 112404, 0, 0);
        public static ParameterAddress P0_112405_0_0 => new ParameterAddress("FLOAT32", 0, 112405, 0, 0);
        public static ParameterAddress P0_112406_0_0 => new ParameterAddress("SINT32", 0, 112406, 0, 0);
        public static ParameterAddress P0_112407_0_0 => new ParameterAddress("FLOAT32", 0, 112407, 0, 0);
        public static ParameterAddress P0_112408_0_0 => new ParameterAddress("UINT32", 0, 112408, 0, 0);
        public static ParameterAddress P0_112409_0_0 => new ParameterAddress("FLOAT32", 0, 112409, 0, 0);
        public static ParameterAddress P0_112410_0_0 => new ParameterAddress("SINT32", 0, 112410, 0, 0);
        public static ParameterAddress P0_112411_0_0 => new ParameterAddress("FLOAT32", 0, 112411, 0, 0);
        public static ParameterAddress P0_112412_0_0 => new ParameterAddress("UINT32", 0, 112412, 0, 0);
        public static ParameterAddress P0_112413_0_0 => new ParameterAddress("FLOAT32", 0, 112413, 0, 0);
        public static ParameterAddress P0_112414_0_0 => new ParameterAddress("SINT32", 0, 112414, 0, 0);
        public static ParameterAddress P0_112415_0_0 => new ParameterAddress("FLOAT32", 0, 112415, 0, 0);
        public static ParameterAddress P0_112416_0_0 => new ParameterAddress("UINT32", 0, 112416, 0, 0);
        public static ParameterAddress P0_112417_0_0 => new ParameterAddress("FLOAT32", 0, 112417, 0, 0);
        public static ParameterAddress P0_112418_0_0 => new ParameterAddress("SINT32", 0, 112418, 0, 0);
        public static ParameterAddress P0_112419_0_0 => new ParameterAddress("FLOAT32", 0, 112419, 0, 0);
        public static ParameterAddress P0_112420_0_0 => new ParameterAddress("UINT32", 0, 112420, 0, 0);
        public static ParameterAddress P0_112421_0_0 => new ParameterAddress("FLOAT32", 0, 112421, 0, 0);
        public static ParameterAddress P0_112422_0_0 => new ParameterAddress("SINT32", 0, 112422, 0, 0);
        public static ParameterAddress P0_112423_0_0 => new ParameterAddress("FLOAT32", 0, 112423, 0, 0);
        public static ParameterAddress P0_112424_0_0 => new ParameterAddress("UINT32", 0, 112424, 0, 0);
        public static ParameterAddress P0_112425_0_0 => new ParameterAddress("FLOAT32", 0, 112425, 0, 0);
        public static ParameterAddress P0_112426_0_0 => new ParameterAddress("SINT32", 0, 112426, 0, 0);
        public static ParameterAddress P0_112427_0_0 => new ParameterAddress("FLOAT32", 0, 112427, 0, 0);
        /// <summary>
        /// Still inside the four-step cycle: 112428 - 112400 = 28, and 28 mod 4 = 0, so the type is
        /// UINT32, as at 112400.
        /// </summary>
        public static ParameterAddress P0_112428_0_0 => new ParameterAddress("UINT32", 0, 112428, 0, 0);
        public static ParameterAddress P0_112429_0_0 => new ParameterAddress("FLOAT32", 0, 112429, 0, 0);
        public static ParameterAddress P0_112430_0_0 => new ParameterAddress("SINT32", 0, 112430, 0, 0);
        public static ParameterAddress P0_112431_0_0 => new ParameterAddress("FLOAT32", 0, 112431, 0, 0);
        public static ParameterAddress P0_112432_0_0 => new ParameterAddress("UINT32", 0, 112432, 0, 0);
        public static ParameterAddress P0_112433_0_0 => new ParameterAddress("FLOAT32", 0, 112433, 0, 0);
        public static ParameterAddress P0_112434_0_0 => new ParameterAddress("SINT32", 0, 112434, 0, 0);
        public static ParameterAddress P0_112435_0_0 => new ParameterAddress("FLOAT32", 0, 112435, 0, 0);
        public static ParameterAddress P0_112436_0_0 => new ParameterAddress("UINT32", 0, 112436, 0, 0);
        public static ParameterAddress P0_112437_0_0 => new ParameterAddress("FLOAT32", 0, 112437, 0, 0);
        public static ParameterAddress P0_112438_0_0 => new ParameterAddress("SINT32", 0, 112438, 0, 0);
        public static ParameterAddress P0_112439_0_0 => new ParameterAddress("FLOAT32", 0, 112439, 0, 0);
        public static ParameterAddress P0_112440_0_0 => new ParameterAddress("UINT32", 0, 112440, 0, 0);
        public static ParameterAddress P0_112441_0_0 => new ParameterAddress("FLOAT32", 0, 112441, 0, 0);
        public static ParameterAddress P0_112442_0_0 => new ParameterAddress("SINT32", 0, 112442, 0, 0);
        /// <summary>
        /// This is the last entry of the cycle: 112443 - 112400 = 43, and 43 mod 4 = 3, so the type
        /// is FLOAT32, which closes the eleventh group.
        /// </summary>
        public static ParameterAddress P0_112443_0_0 => new ParameterAddress("FLOAT32", 0, 112443, 0, 0);
        /// <summary>
        /// Some first arguments name a domain type, such as DiagnosisLevel, DiagnosisOptions or
        /// EncoderStates, rather than a width-style primitive like UINT32. So the string can hold
        /// any type name, and the same constructor shape serves both kinds.
        /// </summary>
        public static ParameterAddress P0_112446_0_0 => new ParameterAddress("DiagnosisLevel", 0, 112446, 0, 0);
        public static ParameterAddress P0_112447_0_0 => new ParameterAddress("DiagnosisOptions", 0, 112447, 0, 0);
        /// <summary>
        /// The type strings turn back to primitive names after the two named-type entries. That is
        /// why the type has to be read from each entry and cannot be guessed from its neighbours.
        /// </summary>
        public static ParameterAddress P0_112448_0_0 => new ParameterAddress("BOOL", 0, 112448, 0, 0);
        public static ParameterAddress P0_112601_0_0 => new ParameterAddress("BOOL", 0, 112601, 0, 0);
        public static ParameterAddress P0_112602_0_0 => new ParameterAddress("UINT32", 0, 112602, 0, 0);
        /// <summary>
        /// This run of three entries all pass "UINT16". It is the first 16-bit width in the table;
        /// the entries above use BOOL or 32-bit names.
        /// </summary>
        public static ParameterAddress P0_112901_0_0 => new ParameterAddress("UINT16", 0, 112901, 0, 0);
        public static ParameterAddress P0_112902_0_0 => new ParameterAddress("UINT16", 0, 112902, 0, 0);
        public static ParameterAddress P0_112903_0_0 => new ParameterAddress("UINT16", 0, 112903, 0, 0);
        /// <summary>
        /// From 125910 through 125920 the types mix UINT32, FLOAT32, UINT16 and one named type.
        /// There is no cycle here, unlike the 1124xx run.
        /// </summary>
        public static ParameterAddress P0_125910_0_0 => new ParameterAddress("UINT32", 0, 125910, 0, 0);
        public static ParameterAddress P0_125911_0_0 => new ParameterAddress("UINT32", 0, 125911, 0, 0);
        public static ParameterAddress P0_125912_0_0 => new ParameterAddress("FLOAT32", 0, 125912, 0, 0);
        public static ParameterAddress P0_125913_0_0 => new ParameterAddress("UINT16", 0, 125913, 0, 0);
        public static ParameterAddress P0_125915_0_0 => new ParameterAddress("FLOAT32", 0, 125915, 0, 0);
        public static ParameterAddress P0_125916_0_0 => new ParameterAddress("UINT32", 0, 125916, 0, 0);
        public static ParameterAddress P0_125917_0_0 => new ParameterAddress("UINT16", 0, 125917, 0, 0);
        /// <summary>
        /// This is the only entry that passes "EncoderStates". Every other named-type entry uses
        /// DiagnosisLevel or DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P0_125918_0_0 => new ParameterAddress("EncoderStates", 0, 125918, 0, 0);
        public static ParameterAddress P0_125919_0_0 => new ParameterAddress("UINT16", 0, 125919, 0, 0);
        public static ParameterAddress P0_125920_0_0 => new ParameterAddress("UINT32", 0, 125920, 0, 0);
        /// <summary>
        /// Above 125920 the numbers jump well apart, for example to 281520, 324234 and 342435.
        /// Ordering is still ascending by the third argument, which is the rule to keep when
        /// inserting.
        /// </summary>
        public static ParameterAddress P0_281520_0_0 => new ParameterAddress("FLOAT32", 0, 281520, 0, 0);
        /// <summary>
        /// The named types alternate irregularly in this part of the table. 324234 passes
        /// DiagnosisOptions while 342435 passes DiagnosisLevel, so the type cannot be inferred from
        /// the order.
        /// </summary>
        public static ParameterAddress P0_324234_0_0 => new ParameterAddress("DiagnosisOptions", 0, 324234, 0, 0);
        public static ParameterAddress P0_342435_0_0 => new ParameterAddress("DiagnosisLevel", 0, 342435, 0, 0);
        public static ParameterAddress P0_526774_0_0 => new ParameterAddress("DiagnosisLevel", 0, 526774, 0, 0);
        public static ParameterAddress P0_526775_0_0 => new ParameterAddress("DiagnosisLevel", 0, 526775, 0, 0);
        public static ParameterAddress P0_526776_0_0 => new ParameterAddress("DiagnosisOptions", 0, 526776, 0, 0);
        public static ParameterAddress P0_526777_0_0 => new ParameterAddress("DiagnosisOptions", 0, 526777, 0, 0);
        /// <summary>
        /// 526783 through 526785 form a short consecutive FLOAT32 run between DiagnosisOptions and
        /// DiagnosisLevel entries.
        /// </summary>
        public static ParameterAddress P0_526783_0_0 => new ParameterAddress("FLOAT32", 0, 526783, 0, 0);
        public static ParameterAddress P0_526784_0_0 => new ParameterAddress("FLOAT32", 0, 526784, 0, 0);
        public static ParameterAddress P0_526785_0_0 => new ParameterAddress("FLOAT32", 0, 526785, 0, 0);
        public static ParameterAddress P0_526798_0_0 => new ParameterAddress("DiagnosisLevel", 0, 526798, 0, 0);
        public static ParameterAddress P0_526900_0_0 => new ParameterAddress("DiagnosisOptions", 0, 526900, 0, 0);
        /// <summary>
        /// From 526901 through 526913 every entry passes "UINT32", which is thirteen consecutive
        /// numbers with the same type.
        /// </summary>
        public static ParameterAddress P0_526901_0_0 => new ParameterAddress("UINT32", 0, 526901, 0, 0);
        public static ParameterAddress P0_526902_0_0 => new ParameterAddress("UINT32", 0, 526902, 0, 0);
        public static ParameterAddress P0_526903_0_0 => new ParameterAddress("UINT32", 0, 526903, 0, 0);
        public static ParameterAddress P0_526904_0_0 => new ParameterAddress("UINT32", 0, 526904, 0, 0);
        public static ParameterAddress P0_526905_0_0 => new ParameterAddress("UINT32", 0, 526905, 0, 0);
        public static ParameterAddress P0_526906_0_0 => new ParameterAddress("UINT32", 0, 526906, 0, 0);
        public static ParameterAddress P0_526907_0_0 => new ParameterAddress("UINT32", 0, 526907, 0, 0);
        public static ParameterAddress P0_526908_0_0 => new ParameterAddress("UINT32", 0, 526908, 0, 0);
        public static ParameterAddress P0_526909_0_0 => new ParameterAddress("UINT32", 0, 526909, 0, 0);
        public static ParameterAddress P0_526910_0_0 => new ParameterAddress("UINT32", 0, 526910, 0, 0);
        public static ParameterAddress P0_526911_0_0 => new ParameterAddress("UINT32", 0, 526911, 0, 0);
        public static ParameterAddress P0_526912_0_0 => new ParameterAddress("UINT32", 0, 526912, 0, 0);
        public static ParameterAddress P0_526913_0_0 => new ParameterAddress("UINT32", 0, 526913, 0, 0);
        /// <summary>
        /// The final three entries each use a different type: FLOAT32, DiagnosisOptions and
        /// DiagnosisLevel. This breaks the preceding UINT32 run.
        /// </summary>
        public static ParameterAddress P0_526914_0_0 => new ParameterAddress("FLOAT32", 0, 526914, 0, 0);
        public static ParameterAddress P0_526915_0_0 => new ParameterAddress("DiagnosisOptions", 0, 526915, 0, 0);
        /// <summary>
        /// This property has the highest third argument in the table (526916) and keeps the same
        /// zero first, fourth and fifth arguments as every other entry.
        /// </summary>
        public static ParameterAddress P0_526916_0_0 => new ParameterAddress("DiagnosisLevel", 0, 526916, 0, 0);
    }
}
