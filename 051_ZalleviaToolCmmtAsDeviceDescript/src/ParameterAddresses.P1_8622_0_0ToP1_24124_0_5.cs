/*
 * Defines a fixed table of ParameterAddress values, one static read-only property per entry, each
 * built on every read from a type-name string followed by four integers. Each property name spells
 * those four integers in order after a P, joined by underscores, so P1_8622_0_0 passes 1, 8622, 0,
 * 0. In this part the first integer is always 1 and the third always 0. Entries run in ascending
 * order of the second integer, then the fourth. No state is shared and no call order is needed,
 * because each getter only constructs and returns a new object.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// This is an expression-bodied getter, so the object is created again on each access. Two
        /// reads of this property give two distinct instances, and object.ReferenceEquals between
        /// them is false.
        /// </summary>
        public static ParameterAddress P1_8622_0_0 => new ParameterAddress("FLOAT32", 1, 8622, 0, 0);

        public static ParameterAddress P1_8623_0_0 => new ParameterAddress("FLOAT32", 1, 8623, 0, 0);

        public static ParameterAddress P1_8624_0_0 => new ParameterAddress("FLOAT32", 1, 8624, 0, 0);

        public static ParameterAddress P1_8625_0_0 => new ParameterAddress("FLOAT32", 1, 8625, 0, 0);

        /// <summary>
        /// The first argument is a plain string literal, so the compiler checks neither its
        /// spelling nor whether it names a known type. UINT08 here sits among FLOAT32 neighbours,
        /// so the type cannot be inferred from adjacent numbers.
        /// </summary>
        public static ParameterAddress P1_8630_0_0 => new ParameterAddress("UINT08", 1, 8630, 0, 0);

        /// <summary>
        /// SINT64 appears between UINT08 and FLOAT32 entries. Within one numbering run the type
        /// names are not uniform, and each entry's string must be read on its own.
        /// </summary>
        public static ParameterAddress P1_8631_0_0 => new ParameterAddress("SINT64", 1, 8631, 0, 0);

        public static ParameterAddress P1_8632_0_0 => new ParameterAddress("FLOAT32", 1, 8632, 0, 0);

        public static ParameterAddress P1_8633_0_0 => new ParameterAddress("FLOAT32", 1, 8633, 0, 0);

        public static ParameterAddress P1_8634_0_0 => new ParameterAddress("FLOAT32", 1, 8634, 0, 0);

        public static ParameterAddress P1_8635_0_0 => new ParameterAddress("FLOAT32", 1, 8635, 0, 0);

        /// <summary>
        /// Type names are not limited to sized primitives such as FLOAT32 or UINT08. Names like
        /// DiagnosisLevel are passed the same way, as the single string argument.
        /// </summary>
        public static ParameterAddress P1_8636_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8636, 0, 0);

        /// <summary>
        /// Here and in many later places a DiagnosisLevel entry is followed by a DiagnosisOptions
        /// entry at the next number, for example 8636 then 8637. The pairing exists only in this
        /// listing, and nothing in the code links the two objects.
        /// </summary>
        public static ParameterAddress P1_8637_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8637, 0, 0);

        public static ParameterAddress P1_8638_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8638, 0, 0);

        public static ParameterAddress P1_8639_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8639, 0, 0);

        public static ParameterAddress P1_8640_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8640, 0, 0);

        public static ParameterAddress P1_8641_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8641, 0, 0);

        /// <summary>
        /// Numbering jumps from 8641 to 9111 in this part. The name must still carry the exact
        /// second integer, 9111, that the constructor receives.
        /// </summary>
        public static ParameterAddress P1_9111_0_0 => new ParameterAddress("DiagnosisLevel", 1, 9111, 0, 0);

        public static ParameterAddress P1_9112_0_0 => new ParameterAddress("DiagnosisOptions", 1, 9112, 0, 0);

        /// <summary>
        /// Three FLOAT32 entries at 9410 to 9412 come before a run of three DiagnosisLevel and
        /// DiagnosisOptions pairs that ends at 9420.
        /// </summary>
        public static ParameterAddress P1_9410_0_0 => new ParameterAddress("FLOAT32", 1, 9410, 0, 0);

        public static ParameterAddress P1_9411_0_0 => new ParameterAddress("FLOAT32", 1, 9411, 0, 0);

        public static ParameterAddress P1_9412_0_0 => new ParameterAddress("FLOAT32", 1, 9412, 0, 0);

        public static ParameterAddress P1_9413_0_0 => new ParameterAddress("DiagnosisLevel", 1, 9413, 0, 0);

        public static ParameterAddress P1_9414_0_0 => new ParameterAddress("DiagnosisOptions", 1, 9414, 0, 0);

        public static ParameterAddress P1_9415_0_0 => new ParameterAddress("DiagnosisLevel", 1, 9415, 0, 0);

        public static ParameterAddress P1_9416_0_0 => new ParameterAddress("DiagnosisOptions", 1, 9416, 0, 0);

        public static ParameterAddress P1_9417_0_0 => new ParameterAddress("DiagnosisLevel", 1, 9417, 0, 0);

        public static ParameterAddress P1_9418_0_0 => new ParameterAddress("DiagnosisOptions", 1, 9418, 0, 0);

        public static ParameterAddress P1_9419_0_0 => new ParameterAddress("DiagnosisLevel", 1, 9419, 0, 0);

        public static ParameterAddress P1_9420_0_0 => new ParameterAddress("DiagnosisOptions", 1, 9420, 0, 0);

        /// <summary>
        /// UINT32 at 9421 closes the 9410 run, and the next entry starts at 9910.
        /// </summary>
        public static ParameterAddress P1_9421_0_0 => new ParameterAddress("UINT32", 1, 9421, 0, 0);

        public static ParameterAddress P1_9910_0_0 => new ParameterAddress("BOOL", 1, 9910, 0, 0);

        public static ParameterAddress P1_9911_0_0 => new ParameterAddress("FLOAT32", 1, 9911, 0, 0);

        public static ParameterAddress P1_9912_0_0 => new ParameterAddress("FLOAT32", 1, 9912, 0, 0);

        public static ParameterAddress P1_9913_0_0 => new ParameterAddress("DiagnosisLevel", 1, 9913, 0, 0);

        public static ParameterAddress P1_9914_0_0 => new ParameterAddress("DiagnosisOptions", 1, 9914, 0, 0);

        public static ParameterAddress P1_10201_0_0 => new ParameterAddress("FLOAT32", 1, 10201, 0, 0);

        /// <summary>
        /// IobEnableStatus and IobEnableMode at 10231 and 10232 are followed by MMJobType at 10234,
        /// so no entry exists for 10233 in this part.
        /// </summary>
        public static ParameterAddress P1_10231_0_0 => new ParameterAddress("IobEnableStatus", 1, 10231, 0, 0);

        public static ParameterAddress P1_10232_0_0 => new ParameterAddress("IobEnableMode", 1, 10232, 0, 0);

        public static ParameterAddress P1_10234_0_0 => new ParameterAddress("MMJobType", 1, 10234, 0, 0);

        public static ParameterAddress P1_10235_0_0 => new ParameterAddress("FLOAT32", 1, 10235, 0, 0);

        public static ParameterAddress P1_10236_0_0 => new ParameterAddress("FLOAT32", 1, 10236, 0, 0);

        public static ParameterAddress P1_10237_0_0 => new ParameterAddress("FLOAT32", 1, 10237, 0, 0);

        public static ParameterAddress P1_10238_0_0 => new ParameterAddress("SINT32", 1, 10238, 0, 0);

        /// <summary>
        /// Three consecutive numbers, 10351 to 10353, share the type name
        /// DirectionalMotionLockState. They differ only in the second integer and are separate
        /// objects.
        /// </summary>
        public static ParameterAddress P1_10351_0_0 => new ParameterAddress("DirectionalMotionLockState", 1, 10351, 0, 0);

        public static ParameterAddress P1_10352_0_0 => new ParameterAddress("DirectionalMotionLockState", 1, 10352, 0, 0);

        public static ParameterAddress P1_10353_0_0 => new ParameterAddress("DirectionalMotionLockState", 1, 10353, 0, 0);

        public static ParameterAddress P1_10354_0_0 => new ParameterAddress("DiagnosisLevel", 1, 10354, 0, 0);

        public static ParameterAddress P1_10355_0_0 => new ParameterAddress("DiagnosisOptions", 1, 10355, 0, 0);

        /// <summary>
        /// From 10361 to 10371 the types mix SINT64, FLOAT32 and BOOL with no regular pattern, so
        /// each string has to be kept exactly as written.
        /// </summary>
        public static ParameterAddress P1_10361_0_0 => new ParameterAddress("SINT64", 1, 10361, 0, 0);

        public static ParameterAddress P1_10362_0_0 => new ParameterAddress("FLOAT32", 1, 10362, 0, 0);

        public static ParameterAddress P1_10363_0_0 => new ParameterAddress("FLOAT32", 1, 10363, 0, 0);

        public static ParameterAddress P1_10364_0_0 => new ParameterAddress("FLOAT32", 1, 10364, 0, 0);

        public static ParameterAddress P1_10365_0_0 => new ParameterAddress("FLOAT32", 1, 10365, 0, 0);

        public static ParameterAddress P1_10366_0_0 => new ParameterAddress("FLOAT32", 1, 10366, 0, 0);

        public static ParameterAddress P1_10367_0_0 => new ParameterAddress("BOOL", 1, 10367, 0, 0);

        public static ParameterAddress P1_10368_0_0 => new ParameterAddress("SINT64", 1, 10368, 0, 0);

        public static ParameterAddress P1_10369_0_0 => new ParameterAddress("SINT64", 1, 10369, 0, 0);

        public static ParameterAddress P1_10370_0_0 => new ParameterAddress("FLOAT32", 1, 10370, 0, 0);

        public static ParameterAddress P1_10371_0_0 => new ParameterAddress("FLOAT32", 1, 10371, 0, 0);

        /// <summary>
        /// SynchInterpolationState is passed as a type name just like the primitive names, and it
        /// occurs only once in this part.
        /// </summary>
        public static ParameterAddress P1_11410_0_0 => new ParameterAddress("SynchInterpolationState", 1, 11410, 0, 0);

        public static ParameterAddress P1_11411_0_0 => new ParameterAddress("UINT32", 1, 11411, 0, 0);

        public static ParameterAddress P1_11415_0_0 => new ParameterAddress("DiagnosisLevel", 1, 11415, 0, 0);

        public static ParameterAddress P1_11416_0_0 => new ParameterAddress("DiagnosisOptions", 1, 11416, 0, 0);

        public static ParameterAddress P1_11417_0_0 => new ParameterAddress("SINT32", 1, 11417, 0, 0);

        public static ParameterAddress P1_11418_0_0 => new ParameterAddress("SINT32", 1, 11418, 0, 0);

        /// <summary>
        /// DiagnosisOptions at 11590 has no DiagnosisLevel entry before it, so the
        /// level-then-options pairing seen elsewhere cannot be assumed from the type name. The same
        /// holds at 14110 and 14210.
        /// </summary>
        public static ParameterAddress P1_11590_0_0 => new ParameterAddress("DiagnosisOptions", 1, 11590, 0, 0);

        public static ParameterAddress P1_11591_0_0 => new ParameterAddress("UINT32", 1, 11591, 0, 0);

        /// <summary>
        /// From 11591 to 11594 each number has two UINT32 entries that differ only in the fourth
        /// integer, 0 and 1. The name's last segment follows it, so P1_11591_0_1 passes 1, 11591,
        /// 0, 1.
        /// </summary>
        public static ParameterAddress P1_11591_0_1 => new ParameterAddress("UINT32", 1, 11591, 0, 1);

        public static ParameterAddress P1_11592_0_0 => new ParameterAddress("UINT32", 1, 11592, 0, 0);

        public static ParameterAddress P1_11592_0_1 => new ParameterAddress("UINT32", 1, 11592, 0, 1);

        public static ParameterAddress P1_11593_0_0 => new ParameterAddress("UINT32", 1, 11593, 0, 0);

        public static ParameterAddress P1_11593_0_1 => new ParameterAddress("UINT32", 1, 11593, 0, 1);

        public static ParameterAddress P1_11594_0_0 => new ParameterAddress("UINT32", 1, 11594, 0, 0);

        public static ParameterAddress P1_11594_0_1 => new ParameterAddress("UINT32", 1, 11594, 0, 1);

        /// <summary>
        /// Entries 12101, 12111 and 12112 are all FLOAT32. Between them the numbers skip, and only
        /// the listed values have properties here.
        /// </summary>
        public static ParameterAddress P1_12101_0_0 => new ParameterAddress("FLOAT32", 1, 12101, 0, 0);

        public static ParameterAddress P1_12111_0_0 => new ParameterAddress("FLOAT32", 1, 12111, 0, 0);

        public static ParameterAddress P1_12112_0_0 => new ParameterAddress("FLOAT32", 1, 12112, 0, 0);

        public static ParameterAddress P1_12201_0_0 => new ParameterAddress("SINT64", 1, 12201, 0, 0);

        public static ParameterAddress P1_12202_0_0 => new ParameterAddress("FLOAT32", 1, 12202, 0, 0);

        public static ParameterAddress P1_12203_0_0 => new ParameterAddress("DiagnosisLevel", 1, 12203, 0, 0);

        public static ParameterAddress P1_12204_0_0 => new ParameterAddress("DiagnosisOptions", 1, 12204, 0, 0);

        /// <summary>
        /// StmoStatus at 12205 is another non-primitive type name, placed after the 12203 and 12204
        /// level and options pair.
        /// </summary>
        public static ParameterAddress P1_12205_0_0 => new ParameterAddress("StmoStatus", 1, 12205, 0, 0);

        public static ParameterAddress P1_12206_0_0 => new ParameterAddress("FLOAT32", 1, 12206, 0, 0);

        public static ParameterAddress P1_14110_0_0 => new ParameterAddress("DiagnosisOptions", 1, 14110, 0, 0);

        /// <summary>
        /// The 14110 group holds options, a SINT64, then a level and options pair at 14113 and
        /// 14114, with no entry at 14112. The 14210 group repeats exactly that layout a hundred
        /// numbers higher.
        /// </summary>
        public static ParameterAddress P1_14111_0_0 => new ParameterAddress("SINT64", 1, 14111, 0, 0);

        public static ParameterAddress P1_14113_0_0 => new ParameterAddress("DiagnosisLevel", 1, 14113, 0, 0);

        public static ParameterAddress P1_14114_0_0 => new ParameterAddress("DiagnosisOptions", 1, 14114, 0, 0);

        public static ParameterAddress P1_14210_0_0 => new ParameterAddress("DiagnosisOptions", 1, 14210, 0, 0);

        public static ParameterAddress P1_14211_0_0 => new ParameterAddress("SINT64", 1, 14211, 0, 0);

        public static ParameterAddress P1_14213_0_0 => new ParameterAddress("DiagnosisLevel", 1, 14213, 0, 0);

        public static ParameterAddress P1_14214_0_0 => new ParameterAddress("DiagnosisOptions", 1, 14214, 0, 0);

        /// <summary>
        /// The last six entries share 24124 and UINT16 and differ only in the fourth integer,
        /// counting 0 to 5. Adding one needs both a new property name and matching constructor
        /// arguments, because nothing derives one from the other.
        /// </summary>
        public static ParameterAddress P1_24124_0_0 => new ParameterAddress("UINT16", 1, 24124, 0, 0);

        public static ParameterAddress P1_24124_0_1 => new ParameterAddress("UINT16", 1, 24124, 0, 1);

        public static ParameterAddress P1_24124_0_2 => new ParameterAddress("UINT16", 1, 24124, 0, 2);

        public static ParameterAddress P1_24124_0_3 => new ParameterAddress("UINT16", 1, 24124, 0, 3);

        public static ParameterAddress P1_24124_0_4 => new ParameterAddress("UINT16", 1, 24124, 0, 4);

        /// <summary>
        /// This is the last entry in this part. Because the class is partial, another part that
        /// declared a property with a name already used here, such as P1_24124_0_5, would not
        /// compile.
        /// </summary>
        public static ParameterAddress P1_24124_0_5 => new ParameterAddress("UINT16", 1, 24124, 0, 5);
    }
}
