/*
 * Exposes a fixed table of ParameterAddress values as static get-only properties, each built from
 * a type-name string and four numbers. Every property is expression-bodied, so each read
 * constructs a new ParameterAddress rather than returning a cached one. No state is shared between
 * reads and no call order is needed. The property name mirrors the last four constructor arguments
 * in order: P1_977_0_4 passes 1, 977, 0 and 4. The first argument is either a numeric or boolean
 * type name such as FLOAT32, UINT32, SINT64 or BOOL, or another name such as DiagnosisLevel, and
 * it is passed as written.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// Contains static properties of all available ParameterAddress objects.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each read allocates a new object, so two reads of this property give two distinct
        /// instances. Whether they compare equal depends on how ParameterAddress defines equality,
        /// and changes made to one returned instance never reach a later read.
        /// </summary>
        public static ParameterAddress P1_977_0_4 => new ParameterAddress("FLOAT32", 1, 977u, 0, 4);

        /// <summary>
        /// From P1_977_0_4 to P1_977_0_15 the first four arguments stay FLOAT32, 1, 977u and 0.
        /// Only the fifth changes, rising by one per property from 4 up to 15.
        /// </summary>
        public static ParameterAddress P1_977_0_5 => new ParameterAddress("FLOAT32", 1, 977u, 0, 5);

        public static ParameterAddress P1_977_0_6 => new ParameterAddress("FLOAT32", 1, 977u, 0, 6);

        public static ParameterAddress P1_977_0_7 => new ParameterAddress("FLOAT32", 1, 977u, 0, 7);

        public static ParameterAddress P1_977_0_8 => new ParameterAddress("FLOAT32", 1, 977u, 0, 8);

        public static ParameterAddress P1_977_0_9 => new ParameterAddress("FLOAT32", 1, 977u, 0, 9);

        public static ParameterAddress P1_977_0_10 => new ParameterAddress("FLOAT32", 1, 977u, 0, 10);

        public static ParameterAddress P1_977_0_11 => new ParameterAddress("FLOAT32", 1, 977u, 0, 11);

        public static ParameterAddress P1_977_0_12 => new ParameterAddress("FLOAT32", 1, 977u, 0, 12);

        public static ParameterAddress P1_977_0_13 => new ParameterAddress("FLOAT32", 1, 977u, 0, 13);

        public static ParameterAddress P1_977_0_14 => new ParameterAddress("FLOAT32", 1, 977u, 0, 14);

        public static ParameterAddress P1_977_0_15 => new ParameterAddress("FLOAT32", 1, 977u, 0, 15);

        /// <summary>
        /// The third argument is now 978 and the type string is UINT32. From here to the end of the
        /// class, every property passes 0 as the fifth argument; the second argument is 1 and the
        /// fourth is 0 throughout the class.
        /// </summary>
        public static ParameterAddress P1_978_0_0 => new ParameterAddress("UINT32", 1, 978u, 0, 0);

        /// <summary>
        /// Declaration order is not numeric: 100 comes after 978, and 102201 comes after 107. When
        /// adding or checking an entry, search by name rather than relying on sorted order.
        /// </summary>
        public static ParameterAddress P1_100_0_0 => new ParameterAddress("SINT64", 1, 100u, 0, 0);

        public static ParameterAddress P1_101_0_0 => new ParameterAddress("FLOAT32", 1, 101u, 0, 0);

        public static ParameterAddress P1_102_0_0 => new ParameterAddress("FLOAT32", 1, 102u, 0, 0);

        public static ParameterAddress P1_103_0_0 => new ParameterAddress("FLOAT32", 1, 103u, 0, 0);

        public static ParameterAddress P1_104_0_0 => new ParameterAddress("FLOAT32", 1, 104u, 0, 0);

        public static ParameterAddress P1_105_0_0 => new ParameterAddress("FLOAT32", 1, 105u, 0, 0);

        /// <summary>
        /// FineInterpolationMode is passed as the type string instead of a numeric type name. The
        /// string goes into the constructor unchanged, as with FLOAT32 above.
        /// </summary>
        public static ParameterAddress P1_106_0_0 => new ParameterAddress("FineInterpolationMode", 1, 106u, 0, 0);

        public static ParameterAddress P1_107_0_0 => new ParameterAddress("UINT32", 1, 107u, 0, 0);

        /// <summary>
        /// The u suffix makes each third argument a uint literal. Six-digit values such as 102201
        /// sit well inside the uint range of 0 to 4,294,967,295, so no cast or overflow is
        /// involved.
        /// </summary>
        public static ParameterAddress P1_102201_0_0 => new ParameterAddress("BOOL", 1, 102201u, 0, 0);

        public static ParameterAddress P1_102202_0_0 => new ParameterAddress("BOOL", 1, 102202u, 0, 0);

        public static ParameterAddress P1_102203_0_0 => new ParameterAddress("FLOAT32", 1, 102203u, 0, 0);

        public static ParameterAddress P1_102204_0_0 => new ParameterAddress("FLOAT32", 1, 102204u, 0, 0);

        public static ParameterAddress P1_102205_0_0 => new ParameterAddress("FLOAT32", 1, 102205u, 0, 0);

        public static ParameterAddress P1_102206_0_0 => new ParameterAddress("FLOAT32", 1, 102206u, 0, 0);

        public static ParameterAddress P1_102207_0_0 => new ParameterAddress("FLOAT32", 1, 102207u, 0, 0);

        public static ParameterAddress P1_102208_0_0 => new ParameterAddress("BOOL", 1, 102208u, 0, 0);

        public static ParameterAddress P1_102209_0_0 => new ParameterAddress("FLOAT32", 1, 102209u, 0, 0);

        public static ParameterAddress P1_102210_0_0 => new ParameterAddress("FLOAT32", 1, 102210u, 0, 0);

        public static ParameterAddress P1_102211_0_0 => new ParameterAddress("FLOAT32", 1, 102211u, 0, 0);

        /// <summary>
        /// Address 820 takes UINT32. It is followed by 821, 822 and 823, each with its own named
        /// type string: DiagnosisLevel, DiagnosisOptions and FsmAction.
        /// </summary>
        public static ParameterAddress P1_820_0_0 => new ParameterAddress("UINT32", 1, 820u, 0, 0);

        public static ParameterAddress P1_821_0_0 => new ParameterAddress("DiagnosisLevel", 1, 821u, 0, 0);

        public static ParameterAddress P1_822_0_0 => new ParameterAddress("DiagnosisOptions", 1, 822u, 0, 0);

        public static ParameterAddress P1_823_0_0 => new ParameterAddress("FsmAction", 1, 823u, 0, 0);

        public static ParameterAddress P1_890_0_0 => new ParameterAddress("UINT32", 1, 890u, 0, 0);

        /// <summary>
        /// Two neighbouring addresses, 101100 and 101101, both pass HLSwitchConfiguration. Each
        /// property carries its own string literal, so editing one leaves the other as it is.
        /// </summary>
        public static ParameterAddress P1_101100_0_0 => new ParameterAddress("HLSwitchConfiguration", 1, 101100u, 0, 0);

        public static ParameterAddress P1_101101_0_0 => new ParameterAddress("HLSwitchConfiguration", 1, 101101u, 0, 0);

        /// <summary>
        /// From 101102 to 101111 the type strings alternate. Even third arguments get
        /// DiagnosisLevel and odd ones get DiagnosisOptions; for example, 101104 is DiagnosisLevel
        /// and 101105 is DiagnosisOptions. The pair 821 and 822 earlier in the class has the same
        /// two strings in the same order.
        /// </summary>
        public static ParameterAddress P1_101102_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101102u, 0, 0);

        public static ParameterAddress P1_101103_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101103u, 0, 0);

        public static ParameterAddress P1_101104_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101104u, 0, 0);

        public static ParameterAddress P1_101105_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101105u, 0, 0);

        public static ParameterAddress P1_101106_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101106u, 0, 0);

        public static ParameterAddress P1_101107_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101107u, 0, 0);

        public static ParameterAddress P1_101108_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101108u, 0, 0);

        public static ParameterAddress P1_101109_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101109u, 0, 0);

        public static ParameterAddress P1_101110_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101110u, 0, 0);

        public static ParameterAddress P1_101111_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101111u, 0, 0);

        public static ParameterAddress P1_101112_0_0 => new ParameterAddress("BOOL", 1, 101112u, 0, 0);

        public static ParameterAddress P1_101113_0_0 => new ParameterAddress("BOOL", 1, 101113u, 0, 0);

        public static ParameterAddress P1_101114_0_0 => new ParameterAddress("SINT64", 1, 101114u, 0, 0);

        public static ParameterAddress P1_101115_0_0 => new ParameterAddress("SINT64", 1, 101115u, 0, 0);

        public static ParameterAddress P1_101116_0_0 => new ParameterAddress("BOOL", 1, 101116u, 0, 0);

        /// <summary>
        /// MMHomingStatus opens a run from 840 to 8423. That run mixes BOOL, FLOAT32, SINT64,
        /// UINT32 and MMHomingMethod, so the type must be read per line, not inferred from its
        /// neighbours.
        /// </summary>
        public static ParameterAddress P1_840_0_0 => new ParameterAddress("MMHomingStatus", 1, 840u, 0, 0);

        public static ParameterAddress P1_841_0_0 => new ParameterAddress("BOOL", 1, 841u, 0, 0);

        public static ParameterAddress P1_842_0_0 => new ParameterAddress("FLOAT32", 1, 842u, 0, 0);

        public static ParameterAddress P1_843_0_0 => new ParameterAddress("FLOAT32", 1, 843u, 0, 0);

        public static ParameterAddress P1_844_0_0 => new ParameterAddress("FLOAT32", 1, 844u, 0, 0);

        public static ParameterAddress P1_845_0_0 => new ParameterAddress("FLOAT32", 1, 845u, 0, 0);

        public static ParameterAddress P1_846_0_0 => new ParameterAddress("FLOAT32", 1, 846u, 0, 0);

        public static ParameterAddress P1_847_0_0 => new ParameterAddress("FLOAT32", 1, 847u, 0, 0);

        public static ParameterAddress P1_848_0_0 => new ParameterAddress("FLOAT32", 1, 848u, 0, 0);

        public static ParameterAddress P1_849_0_0 => new ParameterAddress("FLOAT32", 1, 849u, 0, 0);

        /// <summary>
        /// After 849 the next value is 8410, not 850. The third argument is exactly the literal
        /// written here, so P1_8410_0_0 passes 8410u, and the name is just that number with the
        /// fixed segments around it.
        /// </summary>
        public static ParameterAddress P1_8410_0_0 => new ParameterAddress("FLOAT32", 1, 8410u, 0, 0);

        public static ParameterAddress P1_8411_0_0 => new ParameterAddress("FLOAT32", 1, 8411u, 0, 0);

        public static ParameterAddress P1_8412_0_0 => new ParameterAddress("SINT64", 1, 8412u, 0, 0);

        public static ParameterAddress P1_8413_0_0 => new ParameterAddress("SINT64", 1, 8413u, 0, 0);

        public static ParameterAddress P1_8414_0_0 => new ParameterAddress("FLOAT32", 1, 8414u, 0, 0);

        public static ParameterAddress P1_8415_0_0 => new ParameterAddress("FLOAT32", 1, 8415u, 0, 0);

        public static ParameterAddress P1_8416_0_0 => new ParameterAddress("SINT64", 1, 8416u, 0, 0);

        /// <summary>
        /// MMHomingMethod is the only entry in this run with a non-numeric, non-boolean type string
        /// other than MMHomingStatus. The UINT32 entry at 8418 and the BOOL entries from 8419 to
        /// 8423 follow it.
        /// </summary>
        public static ParameterAddress P1_8417_0_0 => new ParameterAddress("MMHomingMethod", 1, 8417u, 0, 0);

        public static ParameterAddress P1_8418_0_0 => new ParameterAddress("UINT32", 1, 8418u, 0, 0);

        public static ParameterAddress P1_8419_0_0 => new ParameterAddress("BOOL", 1, 8419u, 0, 0);

        public static ParameterAddress P1_8420_0_0 => new ParameterAddress("BOOL", 1, 8420u, 0, 0);

        public static ParameterAddress P1_8421_0_0 => new ParameterAddress("BOOL", 1, 8421u, 0, 0);

        public static ParameterAddress P1_8422_0_0 => new ParameterAddress("BOOL", 1, 8422u, 0, 0);

        public static ParameterAddress P1_8423_0_0 => new ParameterAddress("BOOL", 1, 8423u, 0, 0);

        /// <summary>
        /// The DiagnosisLevel and DiagnosisOptions alternation from 101102 appears again from 8450
        /// to 8455. Here too, even third arguments take DiagnosisLevel and odd ones take
        /// DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P1_8450_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8450u, 0, 0);

        public static ParameterAddress P1_8451_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8451u, 0, 0);

        public static ParameterAddress P1_8452_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8452u, 0, 0);

        public static ParameterAddress P1_8453_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8453u, 0, 0);

        public static ParameterAddress P1_8454_0_0 => new ParameterAddress("DiagnosisLevel", 1, 8454u, 0, 0);

        public static ParameterAddress P1_8455_0_0 => new ParameterAddress("DiagnosisOptions", 1, 8455u, 0, 0);

        /// <summary>
        /// From here to the end of the class every property passes FLOAT32, 1 and 0 with 0 as the
        /// last argument. Only the third argument varies, running 631 to 639 and then continuing
        /// with four-digit values from 6310.
        /// </summary>
        public static ParameterAddress P1_631_0_0 => new ParameterAddress("FLOAT32", 1, 631u, 0, 0);

        public static ParameterAddress P1_632_0_0 => new ParameterAddress("FLOAT32", 1, 632u, 0, 0);

        public static ParameterAddress P1_633_0_0 => new ParameterAddress("FLOAT32", 1, 633u, 0, 0);

        public static ParameterAddress P1_634_0_0 => new ParameterAddress("FLOAT32", 1, 634u, 0, 0);

        public static ParameterAddress P1_635_0_0 => new ParameterAddress("FLOAT32", 1, 635u, 0, 0);

        public static ParameterAddress P1_636_0_0 => new ParameterAddress("FLOAT32", 1, 636u, 0, 0);

        public static ParameterAddress P1_637_0_0 => new ParameterAddress("FLOAT32", 1, 637u, 0, 0);

        public static ParameterAddress P1_638_0_0 => new ParameterAddress("FLOAT32", 1, 638u, 0, 0);

        public static ParameterAddress P1_639_0_0 => new ParameterAddress("FLOAT32", 1, 639u, 0, 0);

        public static ParameterAddress P1_6310_0_0 => new ParameterAddress("FLOAT32", 1, 6310u, 0, 0);

        public static ParameterAddress P1_6311_0_0 => new ParameterAddress("FLOAT32", 1, 6311u, 0, 0);

        public static ParameterAddress P1_6313_0_0 => new ParameterAddress("FLOAT32", 1, 6313u, 0, 0);

        public static ParameterAddress P1_6314_0_0 => new ParameterAddress("FLOAT32", 1, 6314u, 0, 0);

        /// <summary>
        /// This is the last entry in the class. A new address follows the same pattern: a get-only
        /// expression-bodied property whose name repeats the last four constructor arguments, so
        /// that callers cannot assign to it and each read still builds a new object.
        /// </summary>
        public static ParameterAddress P1_6315_0_0 => new ParameterAddress("FLOAT32", 1, 6315u, 0, 0);
    }
}
