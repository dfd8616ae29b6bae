/*
 * Supplies fixed ParameterAddress values as read-only static properties of ParameterAddresses.
 * Each expression-bodied property runs the ParameterAddress constructor again on every read, so
 * nothing is cached and no instance is kept between calls. The arguments are always a type name
 * string, then 0, then a number, and for some entries two more numbers. The property name spells
 * those numbers out: three-argument entries are all named P0_N_0_0, and five-argument entries
 * carry their last two arguments in the name's last two fields. No field, method or shared state
 * links the entries, so a caller simply picks one by name.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// This entry shows the naming rule on its first example: the name fields 0 and 43546 are
        /// the second and third arguments, and the trailing _0_0 goes with a call that passes only
        /// three arguments. The five entries 43546 to 43550 differ only in their type string and
        /// number.
        /// </summary>
        public static ParameterAddress P0_43546_0_0 =>
            new ParameterAddress
            (
                "UINT08",
                0,
                43546
            );
        public static ParameterAddress P0_43547_0_0 =>
            new ParameterAddress
            (
                "UINT08",
                0,
                43547
            );
        public static ParameterAddress P0_43548_0_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                43548
            );
        public static ParameterAddress P0_43549_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                43549
            );
        /// <summary>
        /// This is the only entry in the class that passes UINT64, just as SINT64 is used only by
        /// the last two pairs, 3219 and 3220.
        /// </summary>
        public static ParameterAddress P0_43550_0_0 =>
            new ParameterAddress
            (
                "UINT64",
                0,
                43550
            );
        /// <summary>
        /// Declaration order has no effect, because callers reach each property by name. That is
        /// why the entries for 1 and 2 can follow 43550. Here the first argument is a name such as
        /// DiagnosisLevel rather than a numeric type name, but it is still passed as a plain string
        /// in the same slot.
        /// </summary>
        public static ParameterAddress P0_1_0_0 =>
            new ParameterAddress
            (
                "DiagnosisLevel",
                0,
                1
            );
        public static ParameterAddress P0_2_0_0 =>
            new ParameterAddress
            (
                "DiagnosisOptions",
                0,
                2
            );
        /// <summary>
        /// The type strings from P0_60_0_0 through P0_615_0_0 are repeated in the same order by
        /// P0_1250_0_0 through P0_12514_0_0. Both runs include two three-member UINT16 sets, so an
        /// edit to one run can be checked against the other.
        /// </summary>
        public static ParameterAddress P0_60_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                60
            );
        public static ParameterAddress P0_61_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                61
            );
        public static ParameterAddress P0_62_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                62
            );
        public static ParameterAddress P0_63_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                63
            );
        public static ParameterAddress P0_64_0_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                64
            );
        /// <summary>
        /// P0_65_0_0, P0_65_0_1 and P0_65_0_2 all pass UINT16, 0, 65 and 0, and differ only in the
        /// last argument: 0, 1 or 2. The last field of each name follows that argument. These calls
        /// pass five arguments even where the last two are 0 and 0.
        /// </summary>
        public static ParameterAddress P0_65_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                65,
                0,
                0
            );
        public static ParameterAddress P0_65_0_1 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                65,
                0,
                1
            );
        public static ParameterAddress P0_65_0_2 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                65,
                0,
                2
            );
        /// <summary>
        /// The 66 set mirrors the 65 set entry for entry: the same UINT16 string, 0 as the fourth
        /// argument, and 0, 1 and 2 as the last. The 1255 and 1256 sets follow the same pattern
        /// further down.
        /// </summary>
        public static ParameterAddress P0_66_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                66,
                0,
                0
            );
        public static ParameterAddress P0_66_0_1 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                66,
                0,
                1
            );
        public static ParameterAddress P0_66_0_2 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                66,
                0,
                2
            );
        public static ParameterAddress P0_67_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                67
            );
        /// <summary>
        /// SINT32 is the only signed type in the 60 run. Its counterpart in the later run,
        /// P0_1258_0_0, passes the same string.
        /// </summary>
        public static ParameterAddress P0_68_0_0 =>
            new ParameterAddress
            (
                "SINT32",
                0,
                68
            );
        public static ParameterAddress P0_69_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                69
            );
        /// <summary>
        /// 610 is passed as one number, not as 6 followed by 10. The underscores in the name
        /// separate the fields, so P0_610_0_0 and P0_61_0_0 stay distinct even though their digits
        /// overlap.
        /// </summary>
        public static ParameterAddress P0_610_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                610
            );
        public static ParameterAddress P0_611_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                611
            );
        /// <summary>
        /// DiagnosisLevel and DiagnosisOptions always sit on adjacent numbers: 612 and 613 here, 1
        /// and 2 above, and 12512 and 12513 below. Each is a three-argument entry.
        /// </summary>
        public static ParameterAddress P0_612_0_0 =>
            new ParameterAddress
            (
                "DiagnosisLevel",
                0,
                612
            );
        public static ParameterAddress P0_613_0_0 =>
            new ParameterAddress
            (
                "DiagnosisOptions",
                0,
                613
            );
        public static ParameterAddress P0_615_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                615
            );
        /// <summary>
        /// P0_6910_0_0 to P0_6921_0_0 cover the consecutive numbers 6910 to 6921, all as
        /// three-argument entries. Their types mix UINT32, FLOAT32, UINT16, SINT16 and the
        /// EncoderStates name. As with 610, a number such as 6910 is a single argument, distinct
        /// from 69 in P0_69_0_0.
        /// </summary>
        public static ParameterAddress P0_6910_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                6910
            );
        public static ParameterAddress P0_6911_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                6911
            );
        public static ParameterAddress P0_6912_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                6912
            );
        public static ParameterAddress P0_6913_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                6913
            );
        public static ParameterAddress P0_6914_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                6914
            );
        public static ParameterAddress P0_6915_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                6915
            );
        /// <summary>
        /// The EncoderStates string is used twice in this class, here and at P0_125918_0_0. Both
        /// are three-argument entries.
        /// </summary>
        public static ParameterAddress P0_6916_0_0 =>
            new ParameterAddress
            (
                "EncoderStates",
                0,
                6916
            );
        public static ParameterAddress P0_6917_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                6917
            );
        public static ParameterAddress P0_6918_0_0 =>
            new ParameterAddress
            (
                "SINT16",
                0,
                6918
            );
        public static ParameterAddress P0_6919_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                6919
            );
        public static ParameterAddress P0_6920_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                6920
            );
        public static ParameterAddress P0_6921_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                6921
            );
        /// <summary>
        /// This run repeats the type order of P0_60_0_0 to P0_615_0_0: four UINT32 entries, one
        /// BOOL, two UINT16 sets, then UINT32, SINT32, UINT32, two more UINT32 entries,
        /// DiagnosisLevel, DiagnosisOptions and FLOAT32.
        /// </summary>
        public static ParameterAddress P0_1250_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                1250
            );
        public static ParameterAddress P0_1251_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                1251
            );
        public static ParameterAddress P0_1252_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                1252
            );
        public static ParameterAddress P0_1253_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                1253
            );
        public static ParameterAddress P0_1254_0_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                1254
            );
        /// <summary>
        /// This is the first of the 1255 and 1256 sets, built like the 65 set. The last argument,
        /// and the last name field, runs 0, 1, 2 while every other argument stays the same.
        /// </summary>
        public static ParameterAddress P0_1255_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                1255,
                0,
                0
            );
        public static ParameterAddress P0_1255_0_1 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                1255,
                0,
                1
            );
        public static ParameterAddress P0_1255_0_2 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                1255,
                0,
                2
            );
        public static ParameterAddress P0_1256_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                1256,
                0,
                0
            );
        public static ParameterAddress P0_1256_0_1 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                1256,
                0,
                1
            );
        public static ParameterAddress P0_1256_0_2 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                1256,
                0,
                2
            );
        public static ParameterAddress P0_1257_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                1257
            );
        public static ParameterAddress P0_1258_0_0 =>
            new ParameterAddress
            (
                "SINT32",
                0,
                1258
            );
        public static ParameterAddress P0_1259_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                1259
            );
        /// <summary>
        /// 12510 is passed as a single number. Only the underscore before the suffix keeps the name
        /// P0_12510_0_0 apart from P0_1251_0_0, whose number is 1251.
        /// </summary>
        public static ParameterAddress P0_12510_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                12510
            );
        public static ParameterAddress P0_12511_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                12511
            );
        public static ParameterAddress P0_12512_0_0 =>
            new ParameterAddress
            (
                "DiagnosisLevel",
                0,
                12512
            );
        public static ParameterAddress P0_12513_0_0 =>
            new ParameterAddress
            (
                "DiagnosisOptions",
                0,
                12513
            );
        public static ParameterAddress P0_12514_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                12514
            );
        /// <summary>
        /// P0_125910_0_0 through P0_125918_0_0 are all three-argument entries. Their type strings
        /// do not match the 6910 run one for one: for example, 125915 passes FLOAT32 and 125916
        /// passes UINT32. So that run cannot serve as a pattern for these entries.
        /// </summary>
        public static ParameterAddress P0_125910_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                125910
            );
        public static ParameterAddress P0_125911_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                125911
            );
        public static ParameterAddress P0_125912_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                125912
            );
        public static ParameterAddress P0_125913_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                125913
            );
        public static ParameterAddress P0_125915_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                125915
            );
        public static ParameterAddress P0_125916_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                125916
            );
        public static ParameterAddress P0_125917_0_0 =>
            new ParameterAddress
            (
                "UINT16",
                0,
                125917
            );
        public static ParameterAddress P0_125918_0_0 =>
            new ParameterAddress
            (
                "EncoderStates",
                0,
                125918
            );
        /// <summary>
        /// From P0_320_0_0 to the end, each number comes as a pair. One is a three-argument entry
        /// named _0_0, and the other is a five-argument entry named _1_0 that passes 1 and 0 as its
        /// last two arguments. Both entries of every pair pass the same type string, so changing
        /// one without the other would make the pair disagree.
        /// </summary>
        public static ParameterAddress P0_320_0_0 =>
            new ParameterAddress
            (
                "Enci_EncoderTypes",
                0,
                320
            );
        /// <summary>
        /// P0_320_1_0 shows the five-argument form used by every pair: 0, 320, 1, 0. Here the 1
        /// sits in the fourth argument. In the 65, 66, 1255 and 1256 sets, by contrast, only the
        /// last argument varies.
        /// </summary>
        public static ParameterAddress P0_320_1_0 =>
            new ParameterAddress
            (
                "Enci_EncoderTypes",
                0,
                320,
                1,
                0
            );
        public static ParameterAddress P0_321_0_0 =>
            new ParameterAddress
            (
                "Enci_EncoderTypes",
                0,
                321
            );
        public static ParameterAddress P0_321_1_0 =>
            new ParameterAddress
            (
                "Enci_EncoderTypes",
                0,
                321,
                1,
                0
            );
        public static ParameterAddress P0_322_0_0 =>
            new ParameterAddress
            (
                "Enci_EncoderTypes",
                0,
                322
            );
        public static ParameterAddress P0_322_1_0 =>
            new ParameterAddress
            (
                "Enci_EncoderTypes",
                0,
                322,
                1,
                0
            );
        /// <summary>
        /// The three FLOAT32 pairs, 323 to 325, follow the same pair rule. The _1_0 entry of each
        /// pair passes 1 and 0 after the number.
        /// </summary>
        public static ParameterAddress P0_323_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                323
            );
        public static ParameterAddress P0_323_1_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                323,
                1,
                0
            );
        public static ParameterAddress P0_324_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                324
            );
        public static ParameterAddress P0_324_1_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                324,
                1,
                0
            );
        public static ParameterAddress P0_325_0_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                325
            );
        public static ParameterAddress P0_325_1_0 =>
            new ParameterAddress
            (
                "FLOAT32",
                0,
                325,
                1,
                0
            );
        /// <summary>
        /// After 325 the pairs pick up again at 329 and continue from 3210 to 3217. 3210 is a
        /// single number, separate from 321 and from its pair P0_321_1_0.
        /// </summary>
        public static ParameterAddress P0_329_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                329
            );
        public static ParameterAddress P0_329_1_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                329,
                1,
                0
            );
        public static ParameterAddress P0_3210_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3210
            );
        public static ParameterAddress P0_3210_1_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3210,
                1,
                0
            );
        public static ParameterAddress P0_3211_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3211
            );
        public static ParameterAddress P0_3211_1_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3211,
                1,
                0
            );
        /// <summary>
        /// The three BOOL pairs, 3212 to 3214, sit between UINT32 pairs. Like every entry in the
        /// class, each passes 0 as its second argument, which matches the P0 at the start of each
        /// name.
        /// </summary>
        public static ParameterAddress P0_3212_0_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                3212
            );
        public static ParameterAddress P0_3212_1_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                3212,
                1,
                0
            );
        public static ParameterAddress P0_3213_0_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                3213
            );
        public static ParameterAddress P0_3213_1_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                3213,
                1,
                0
            );
        public static ParameterAddress P0_3214_0_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                3214
            );
        public static ParameterAddress P0_3214_1_0 =>
            new ParameterAddress
            (
                "BOOL",
                0,
                3214,
                1,
                0
            );
        public static ParameterAddress P0_3215_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3215
            );
        public static ParameterAddress P0_3215_1_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3215,
                1,
                0
            );
        public static ParameterAddress P0_3216_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3216
            );
        public static ParameterAddress P0_3216_1_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3216,
                1,
                0
            );
        public static ParameterAddress P0_3217_0_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3217
            );
        public static ParameterAddress P0_3217_1_0 =>
            new ParameterAddress
            (
                "UINT32",
                0,
                3217,
                1,
                0
            );
        /// <summary>
        /// SINT64 is used only by the last two pairs, 3219 and 3220. As elsewhere, both entries of
        /// each pair pass the same string.
        /// </summary>
        public static ParameterAddress P0_3219_0_0 =>
            new ParameterAddress
            (
                "SINT64",
                0,
                3219
            );
        public static ParameterAddress P0_3219_1_0 =>
            new ParameterAddress
            (
                "SINT64",
                0,
                3219,
                1,
                0
            );
        public static ParameterAddress P0_3220_0_0 =>
            new ParameterAddress
            (
                "SINT64",
                0,
                3220
            );
        /// <summary>
        /// P0_3220_1_0 closes the class. Like every property here it has only a getter, so callers
        /// cannot replace an address. They can only read a freshly built one.
        /// </summary>
        public static ParameterAddress P0_3220_1_0 =>
            new ParameterAddress
            (
                "SINT64",
                0,
                3220,
                1,
                0
            );
    }
}
