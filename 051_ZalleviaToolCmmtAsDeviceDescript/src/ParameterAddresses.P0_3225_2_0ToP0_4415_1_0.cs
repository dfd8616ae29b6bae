/*
 * Defines named static accessors that each build a ParameterAddress from a type-name string and
 * four integers. The second and last integers are 0 in every entry, and the third runs from 3225
 * to 4415. Every property is expression-bodied, so each read constructs a new instance instead of
 * returning a cached one. Two reads of the same property therefore give distinct objects unless
 * ParameterAddress defines its own equality. The class is static and partial, so these members
 * merge with any other partial declarations of ParameterAddresses in this namespace, and nothing
 * here holds shared state or needs a call order.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The property name spells out the integer arguments in order, separated by underscores:
        /// P0_3225_2_0 maps to 0, 3225, 2, 0. Nothing ties the name to the arguments, so an edit
        /// must change both together or the name will point at a different address than it claims.
        /// The leading string is passed exactly as written and the compiler does not check it, so a
        /// misspelled type name still compiles.
        /// </summary>
        public static ParameterAddress P0_3225_2_0 => new ParameterAddress("BOOL", 0, 3225, 2, 0);

        /// <summary>
        /// Each number from 3226 through 3251 that appears here has three entries whose fourth
        /// argument is 0, 1 and 2, with the string and the other integers unchanged.
        /// </summary>
        public static ParameterAddress P0_3226_0_0 => new ParameterAddress("BOOL", 0, 3226, 0, 0);

        public static ParameterAddress P0_3226_1_0 => new ParameterAddress("BOOL", 0, 3226, 1, 0);

        public static ParameterAddress P0_3226_2_0 => new ParameterAddress("BOOL", 0, 3226, 2, 0);

        public static ParameterAddress P0_3227_0_0 => new ParameterAddress("BOOL", 0, 3227, 0, 0);

        public static ParameterAddress P0_3227_1_0 => new ParameterAddress("BOOL", 0, 3227, 1, 0);

        public static ParameterAddress P0_3227_2_0 => new ParameterAddress("BOOL", 0, 3227, 2, 0);

        public static ParameterAddress P0_3228_0_0 => new ParameterAddress("BOOL", 0, 3228, 0, 0);

        public static ParameterAddress P0_3228_1_0 => new ParameterAddress("BOOL", 0, 3228, 1, 0);

        public static ParameterAddress P0_3228_2_0 => new ParameterAddress("BOOL", 0, 3228, 2, 0);

        public static ParameterAddress P0_3229_0_0 => new ParameterAddress("BOOL", 0, 3229, 0, 0);

        public static ParameterAddress P0_3229_1_0 => new ParameterAddress("BOOL", 0, 3229, 1, 0);

        public static ParameterAddress P0_3229_2_0 => new ParameterAddress("BOOL", 0, 3229, 2, 0);

        public static ParameterAddress P0_3230_0_0 => new ParameterAddress("BOOL", 0, 3230, 0, 0);

        public static ParameterAddress P0_3230_1_0 => new ParameterAddress("BOOL", 0, 3230, 1, 0);

        public static ParameterAddress P0_3230_2_0 => new ParameterAddress("BOOL", 0, 3230, 2, 0);

        /// <summary>
        /// Here the first argument switches from a primitive-style name to DiagnosisLevel. The
        /// three entries for 3232 share that string and differ only in the fourth argument.
        /// </summary>
        public static ParameterAddress P0_3232_0_0 => new ParameterAddress("DiagnosisLevel", 0, 3232, 0, 0);

        public static ParameterAddress P0_3232_1_0 => new ParameterAddress("DiagnosisLevel", 0, 3232, 1, 0);

        public static ParameterAddress P0_3232_2_0 => new ParameterAddress("DiagnosisLevel", 0, 3232, 2, 0);

        /// <summary>
        /// Each DiagnosisOptions number sits one above a DiagnosisLevel number: 3232 then 3233. The
        /// same pairing recurs at 3241/3242, 3243/3244, 3245/3246 and 4413/4414.
        /// </summary>
        public static ParameterAddress P0_3233_0_0 => new ParameterAddress("DiagnosisOptions", 0, 3233, 0, 0);

        public static ParameterAddress P0_3233_1_0 => new ParameterAddress("DiagnosisOptions", 0, 3233, 1, 0);

        public static ParameterAddress P0_3233_2_0 => new ParameterAddress("DiagnosisOptions", 0, 3233, 2, 0);

        public static ParameterAddress P0_3234_0_0 => new ParameterAddress("FLOAT32", 0, 3234, 0, 0);

        public static ParameterAddress P0_3234_1_0 => new ParameterAddress("FLOAT32", 0, 3234, 1, 0);

        public static ParameterAddress P0_3234_2_0 => new ParameterAddress("FLOAT32", 0, 3234, 2, 0);

        public static ParameterAddress P0_3235_0_0 => new ParameterAddress("FLOAT32", 0, 3235, 0, 0);

        public static ParameterAddress P0_3235_1_0 => new ParameterAddress("FLOAT32", 0, 3235, 1, 0);

        public static ParameterAddress P0_3235_2_0 => new ParameterAddress("FLOAT32", 0, 3235, 2, 0);

        public static ParameterAddress P0_3236_0_0 => new ParameterAddress("BOOL", 0, 3236, 0, 0);

        public static ParameterAddress P0_3236_1_0 => new ParameterAddress("BOOL", 0, 3236, 1, 0);

        public static ParameterAddress P0_3236_2_0 => new ParameterAddress("BOOL", 0, 3236, 2, 0);

        public static ParameterAddress P0_3237_0_0 => new ParameterAddress("BOOL", 0, 3237, 0, 0);

        public static ParameterAddress P0_3237_1_0 => new ParameterAddress("BOOL", 0, 3237, 1, 0);

        public static ParameterAddress P0_3237_2_0 => new ParameterAddress("BOOL", 0, 3237, 2, 0);

        /// <summary>
        /// The type string is stored exactly as written, so an entry added with UINT32 spelled
        /// differently produces a different string for the same integers.
        /// </summary>
        public static ParameterAddress P0_3238_0_0 => new ParameterAddress("UINT32", 0, 3238, 0, 0);

        public static ParameterAddress P0_3238_1_0 => new ParameterAddress("UINT32", 0, 3238, 1, 0);

        public static ParameterAddress P0_3238_2_0 => new ParameterAddress("UINT32", 0, 3238, 2, 0);

        public static ParameterAddress P0_3239_0_0 => new ParameterAddress("CHAR", 0, 3239, 0, 0);

        public static ParameterAddress P0_3239_1_0 => new ParameterAddress("CHAR", 0, 3239, 1, 0);

        public static ParameterAddress P0_3239_2_0 => new ParameterAddress("CHAR", 0, 3239, 2, 0);

        public static ParameterAddress P0_3240_0_0 => new ParameterAddress("CHAR", 0, 3240, 0, 0);

        public static ParameterAddress P0_3240_1_0 => new ParameterAddress("CHAR", 0, 3240, 1, 0);

        public static ParameterAddress P0_3240_2_0 => new ParameterAddress("CHAR", 0, 3240, 2, 0);

        public static ParameterAddress P0_3241_0_0 => new ParameterAddress("DiagnosisLevel", 0, 3241, 0, 0);

        public static ParameterAddress P0_3241_1_0 => new ParameterAddress("DiagnosisLevel", 0, 3241, 1, 0);

        public static ParameterAddress P0_3241_2_0 => new ParameterAddress("DiagnosisLevel", 0, 3241, 2, 0);

        public static ParameterAddress P0_3242_0_0 => new ParameterAddress("DiagnosisOptions", 0, 3242, 0, 0);

        public static ParameterAddress P0_3242_1_0 => new ParameterAddress("DiagnosisOptions", 0, 3242, 1, 0);

        public static ParameterAddress P0_3242_2_0 => new ParameterAddress("DiagnosisOptions", 0, 3242, 2, 0);

        public static ParameterAddress P0_3243_0_0 => new ParameterAddress("DiagnosisLevel", 0, 3243, 0, 0);

        public static ParameterAddress P0_3243_1_0 => new ParameterAddress("DiagnosisLevel", 0, 3243, 1, 0);

        public static ParameterAddress P0_3243_2_0 => new ParameterAddress("DiagnosisLevel", 0, 3243, 2, 0);

        public static ParameterAddress P0_3244_0_0 => new ParameterAddress("DiagnosisOptions", 0, 3244, 0, 0);

        public static ParameterAddress P0_3244_1_0 => new ParameterAddress("DiagnosisOptions", 0, 3244, 1, 0);

        public static ParameterAddress P0_3244_2_0 => new ParameterAddress("DiagnosisOptions", 0, 3244, 2, 0);

        public static ParameterAddress P0_3245_0_0 => new ParameterAddress("DiagnosisLevel", 0, 3245, 0, 0);

        public static ParameterAddress P0_3245_1_0 => new ParameterAddress("DiagnosisLevel", 0, 3245, 1, 0);

        public static ParameterAddress P0_3245_2_0 => new ParameterAddress("DiagnosisLevel", 0, 3245, 2, 0);

        public static ParameterAddress P0_3246_0_0 => new ParameterAddress("DiagnosisOptions", 0, 3246, 0, 0);

        public static ParameterAddress P0_3246_1_0 => new ParameterAddress("DiagnosisOptions", 0, 3246, 1, 0);

        public static ParameterAddress P0_3246_2_0 => new ParameterAddress("DiagnosisOptions", 0, 3246, 2, 0);

        public static ParameterAddress P0_3247_0_0 => new ParameterAddress("BOOL", 0, 3247, 0, 0);

        public static ParameterAddress P0_3247_1_0 => new ParameterAddress("BOOL", 0, 3247, 1, 0);

        public static ParameterAddress P0_3247_2_0 => new ParameterAddress("BOOL", 0, 3247, 2, 0);

        /// <summary>
        /// SINT64 is the only 64-bit signed type name used in this file. As elsewhere, all three
        /// entries for 3248 carry the same string.
        /// </summary>
        public static ParameterAddress P0_3248_0_0 => new ParameterAddress("SINT64", 0, 3248, 0, 0);

        public static ParameterAddress P0_3248_1_0 => new ParameterAddress("SINT64", 0, 3248, 1, 0);

        public static ParameterAddress P0_3248_2_0 => new ParameterAddress("SINT64", 0, 3248, 2, 0);

        public static ParameterAddress P0_3249_0_0 => new ParameterAddress("BOOL", 0, 3249, 0, 0);

        public static ParameterAddress P0_3249_1_0 => new ParameterAddress("BOOL", 0, 3249, 1, 0);

        public static ParameterAddress P0_3249_2_0 => new ParameterAddress("BOOL", 0, 3249, 2, 0);

        public static ParameterAddress P0_3250_0_0 => new ParameterAddress("BOOL", 0, 3250, 0, 0);

        public static ParameterAddress P0_3250_1_0 => new ParameterAddress("BOOL", 0, 3250, 1, 0);

        public static ParameterAddress P0_3250_2_0 => new ParameterAddress("BOOL", 0, 3250, 2, 0);

        /// <summary>
        /// UINT08 keeps a zero-padded width, so "UINT8" would be a different string and would not
        /// match these entries.
        /// </summary>
        public static ParameterAddress P0_3251_0_0 => new ParameterAddress("UINT08", 0, 3251, 0, 0);

        public static ParameterAddress P0_3251_1_0 => new ParameterAddress("UINT08", 0, 3251, 1, 0);

        public static ParameterAddress P0_3251_2_0 => new ParameterAddress("UINT08", 0, 3251, 2, 0);

        /// <summary>
        /// From 3347 on, each number has a single entry with fourth argument 0, and the numbers are
        /// no longer consecutive: 3347, 3352, 3357, 3367 and so on.
        /// </summary>
        public static ParameterAddress P0_3347_0_0 => new ParameterAddress("FLOAT32", 0, 3347, 0, 0);

        public static ParameterAddress P0_3352_0_0 => new ParameterAddress("FLOAT32", 0, 3352, 0, 0);

        public static ParameterAddress P0_3357_0_0 => new ParameterAddress("FLOAT32", 0, 3357, 0, 0);

        public static ParameterAddress P0_3367_0_0 => new ParameterAddress("FLOAT32", 0, 3367, 0, 0);

        /// <summary>
        /// SINT32 entries at 3368 and 3373 sit one above the FLOAT32 entries at 3367 and 3372, so
        /// the type can change between neighbouring numbers.
        /// </summary>
        public static ParameterAddress P0_3368_0_0 => new ParameterAddress("SINT32", 0, 3368, 0, 0);

        public static ParameterAddress P0_3372_0_0 => new ParameterAddress("FLOAT32", 0, 3372, 0, 0);

        public static ParameterAddress P0_3373_0_0 => new ParameterAddress("SINT32", 0, 3373, 0, 0);

        /// <summary>
        /// The entries for 3400, 3401 and 3402 use TraceState, TriggerType and TraceType, and each
        /// of these strings appears only once in this file.
        /// </summary>
        public static ParameterAddress P0_3400_0_0 => new ParameterAddress("TraceState", 0, 3400, 0, 0);

        public static ParameterAddress P0_3401_0_0 => new ParameterAddress("TriggerType", 0, 3401, 0, 0);

        public static ParameterAddress P0_3402_0_0 => new ParameterAddress("TraceType", 0, 3402, 0, 0);

        /// <summary>
        /// The 4410–4415 block has two entries per number, with fourth argument 0 and 1, rather
        /// than three. A name such as P0_4410_2_0 is not declared here, so referencing it fails at
        /// compile time unless another part of the partial class declares it.
        /// </summary>
        public static ParameterAddress P0_4410_0_0 => new ParameterAddress("FLOAT32", 0, 4410, 0, 0);

        public static ParameterAddress P0_4410_1_0 => new ParameterAddress("FLOAT32", 0, 4410, 1, 0);

        public static ParameterAddress P0_4411_0_0 => new ParameterAddress("FLOAT32", 0, 4411, 0, 0);

        public static ParameterAddress P0_4411_1_0 => new ParameterAddress("FLOAT32", 0, 4411, 1, 0);

        public static ParameterAddress P0_4412_0_0 => new ParameterAddress("FLOAT32", 0, 4412, 0, 0);

        public static ParameterAddress P0_4412_1_0 => new ParameterAddress("FLOAT32", 0, 4412, 1, 0);

        /// <summary>
        /// This DiagnosisLevel pair follows the same name-to-argument rule: P0_4413_1_0 passes 0,
        /// 4413, 1, 0.
        /// </summary>
        public static ParameterAddress P0_4413_0_0 => new ParameterAddress("DiagnosisLevel", 0, 4413, 0, 0);

        public static ParameterAddress P0_4413_1_0 => new ParameterAddress("DiagnosisLevel", 0, 4413, 1, 0);

        public static ParameterAddress P0_4414_0_0 => new ParameterAddress("DiagnosisOptions", 0, 4414, 0, 0);

        public static ParameterAddress P0_4414_1_0 => new ParameterAddress("DiagnosisOptions", 0, 4414, 1, 0);

        /// <summary>
        /// Like every entry, this one builds a fresh object on each read, so repeated reads inside
        /// a loop each allocate.
        /// </summary>
        public static ParameterAddress P0_4415_0_0 => new ParameterAddress("FLOAT32", 0, 4415, 0, 0);

        /// <summary>
        /// P0_4415_1_0 builds ("FLOAT32", 0, 4415, 1, 0). Store the result in a local when the same
        /// instance must be reused or compared by reference.
        /// </summary>
        public static ParameterAddress P0_4415_1_0 => new ParameterAddress("FLOAT32", 0, 4415, 1, 0);
    }
}
