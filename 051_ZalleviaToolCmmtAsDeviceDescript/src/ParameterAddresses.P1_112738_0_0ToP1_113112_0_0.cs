/*
 * Supplies a fixed table of ParameterAddress values as static get-only properties, each getter
 * building a new ParameterAddress from a type name string and four integers. The property name
 * spells out the four integers in order, so P1_113003_1_0 passes 1, 113003, 1 and 0, and any edit
 * must change the name and the arguments together. Every entry passes 1 as the first integer and 0
 * as the last, and the entries run in ascending order of the second integer. Nothing is cached or
 * shared, so every read allocates a fresh object and no call order applies.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The first argument is the type name tied to the address. Wherever a number appears with
        /// both third-argument values 0 and 1, the two entries carry the same type name, as FLOAT32
        /// does here for 112738.
        /// </summary>
        public static ParameterAddress P1_112738_0_0 { get { return new ParameterAddress("FLOAT32", 1, 112738, 0, 0); } }
        /// <summary>
        /// Because the getter runs new on each read, reading P1_112738_1_0 twice yields two
        /// separate objects, and object.ReferenceEquals on them is false; any comparison of
        /// addresses depends on the equality ParameterAddress itself defines.
        /// </summary>
        public static ParameterAddress P1_112738_1_0 { get { return new ParameterAddress("FLOAT32", 1, 112738, 1, 0); } }
        /// <summary>
        /// Numbers 112738 through 112741 are consecutive and all FLOAT32, giving four pairs, eight
        /// properties in all.
        /// </summary>
        public static ParameterAddress P1_112739_0_0 { get { return new ParameterAddress("FLOAT32", 1, 112739, 0, 0); } }
        public static ParameterAddress P1_112739_1_0 { get { return new ParameterAddress("FLOAT32", 1, 112739, 1, 0); } }
        public static ParameterAddress P1_112740_0_0 { get { return new ParameterAddress("FLOAT32", 1, 112740, 0, 0); } }
        public static ParameterAddress P1_112740_1_0 { get { return new ParameterAddress("FLOAT32", 1, 112740, 1, 0); } }
        /// <summary>
        /// 112741 closes the FLOAT32 run; the next number listed is 112819, so the second integer
        /// is not contiguous across the table.
        /// </summary>
        public static ParameterAddress P1_112741_0_0 { get { return new ParameterAddress("FLOAT32", 1, 112741, 0, 0); } }
        public static ParameterAddress P1_112741_1_0 { get { return new ParameterAddress("FLOAT32", 1, 112741, 1, 0); } }
        /// <summary>
        /// Only the third-argument value 0 is listed for 112819, unlike the paired entries around
        /// it, so there is no P1_112819_1_0 in this table.
        /// </summary>
        public static ParameterAddress P1_112819_0_0 { get { return new ParameterAddress("BOOL", 1, 112819, 0, 0); } }
        /// <summary>
        /// 113000, 113001 and 113002 use three named types rather than primitive names. The same
        /// sequence of three names appears again at 113007 to 113009, each sequence followed by a
        /// run of SINT64 numbers.
        /// </summary>
        public static ParameterAddress P1_113000_0_0 { get { return new ParameterAddress("PositionCaptureMode", 1, 113000, 0, 0); } }
        public static ParameterAddress P1_113000_1_0 { get { return new ParameterAddress("PositionCaptureMode", 1, 113000, 1, 0); } }
        public static ParameterAddress P1_113001_0_0 { get { return new ParameterAddress("PositionCaptureSource", 1, 113001, 0, 0); } }
        public static ParameterAddress P1_113001_1_0 { get { return new ParameterAddress("PositionCaptureSource", 1, 113001, 1, 0); } }
        public static ParameterAddress P1_113002_0_0 { get { return new ParameterAddress("PositionCaptureSlope", 1, 113002, 0, 0); } }
        public static ParameterAddress P1_113002_1_0 { get { return new ParameterAddress("PositionCaptureSlope", 1, 113002, 1, 0); } }
        /// <summary>
        /// SINT64 covers 113003 through 113006, four numbers and eight properties, before the
        /// named-type sequence restarts.
        /// </summary>
        public static ParameterAddress P1_113003_0_0 { get { return new ParameterAddress("SINT64", 1, 113003, 0, 0); } }
        public static ParameterAddress P1_113003_1_0 { get { return new ParameterAddress("SINT64", 1, 113003, 1, 0); } }
        public static ParameterAddress P1_113004_0_0 { get { return new ParameterAddress("SINT64", 1, 113004, 0, 0); } }
        public static ParameterAddress P1_113004_1_0 { get { return new ParameterAddress("SINT64", 1, 113004, 1, 0); } }
        public static ParameterAddress P1_113005_0_0 { get { return new ParameterAddress("SINT64", 1, 113005, 0, 0); } }
        public static ParameterAddress P1_113005_1_0 { get { return new ParameterAddress("SINT64", 1, 113005, 1, 0); } }
        public static ParameterAddress P1_113006_0_0 { get { return new ParameterAddress("SINT64", 1, 113006, 0, 0); } }
        public static ParameterAddress P1_113006_1_0 { get { return new ParameterAddress("SINT64", 1, 113006, 1, 0); } }
        /// <summary>
        /// Same type names as 113000 to 113002, exactly seven numbers later: 113000 plus 7 gives
        /// 113007, 113001 plus 7 gives 113008, and 113002 plus 7 gives 113009.
        /// </summary>
        public static ParameterAddress P1_113007_0_0 { get { return new ParameterAddress("PositionCaptureMode", 1, 113007, 0, 0); } }
        public static ParameterAddress P1_113007_1_0 { get { return new ParameterAddress("PositionCaptureMode", 1, 113007, 1, 0); } }
        public static ParameterAddress P1_113008_0_0 { get { return new ParameterAddress("PositionCaptureSource", 1, 113008, 0, 0); } }
        public static ParameterAddress P1_113008_1_0 { get { return new ParameterAddress("PositionCaptureSource", 1, 113008, 1, 0); } }
        public static ParameterAddress P1_113009_0_0 { get { return new ParameterAddress("PositionCaptureSlope", 1, 113009, 0, 0); } }
        public static ParameterAddress P1_113009_1_0 { get { return new ParameterAddress("PositionCaptureSlope", 1, 113009, 1, 0); } }
        /// <summary>
        /// This SINT64 run spans 113010 through 113014, five numbers, one longer than the run after
        /// the first named-type sequence.
        /// </summary>
        public static ParameterAddress P1_113010_0_0 { get { return new ParameterAddress("SINT64", 1, 113010, 0, 0); } }
        public static ParameterAddress P1_113010_1_0 { get { return new ParameterAddress("SINT64", 1, 113010, 1, 0); } }
        public static ParameterAddress P1_113011_0_0 { get { return new ParameterAddress("SINT64", 1, 113011, 0, 0); } }
        public static ParameterAddress P1_113011_1_0 { get { return new ParameterAddress("SINT64", 1, 113011, 1, 0); } }
        public static ParameterAddress P1_113012_0_0 { get { return new ParameterAddress("SINT64", 1, 113012, 0, 0); } }
        public static ParameterAddress P1_113012_1_0 { get { return new ParameterAddress("SINT64", 1, 113012, 1, 0); } }
        public static ParameterAddress P1_113013_0_0 { get { return new ParameterAddress("SINT64", 1, 113013, 0, 0); } }
        public static ParameterAddress P1_113013_1_0 { get { return new ParameterAddress("SINT64", 1, 113013, 1, 0); } }
        public static ParameterAddress P1_113014_0_0 { get { return new ParameterAddress("SINT64", 1, 113014, 0, 0); } }
        public static ParameterAddress P1_113014_1_0 { get { return new ParameterAddress("SINT64", 1, 113014, 1, 0); } }
        /// <summary>
        /// 113015 is UINT64, after which the type changes every few numbers: BOOL for 113016 and
        /// 113017, UINT32 for 113018 to 113020, and BOOL again for 113021 and 113022.
        /// </summary>
        public static ParameterAddress P1_113015_0_0 { get { return new ParameterAddress("UINT64", 1, 113015, 0, 0); } }
        public static ParameterAddress P1_113015_1_0 { get { return new ParameterAddress("UINT64", 1, 113015, 1, 0); } }
        public static ParameterAddress P1_113016_0_0 { get { return new ParameterAddress("BOOL", 1, 113016, 0, 0); } }
        public static ParameterAddress P1_113016_1_0 { get { return new ParameterAddress("BOOL", 1, 113016, 1, 0); } }
        public static ParameterAddress P1_113017_0_0 { get { return new ParameterAddress("BOOL", 1, 113017, 0, 0); } }
        public static ParameterAddress P1_113017_1_0 { get { return new ParameterAddress("BOOL", 1, 113017, 1, 0); } }
        /// <summary>
        /// UINT32 here covers three consecutive numbers, 113018, 113019 and 113020, each with third
        /// argument 0 and then 1.
        /// </summary>
        public static ParameterAddress P1_113018_0_0 { get { return new ParameterAddress("UINT32", 1, 113018, 0, 0); } }
        public static ParameterAddress P1_113018_1_0 { get { return new ParameterAddress("UINT32", 1, 113018, 1, 0); } }
        public static ParameterAddress P1_113019_0_0 { get { return new ParameterAddress("UINT32", 1, 113019, 0, 0); } }
        public static ParameterAddress P1_113019_1_0 { get { return new ParameterAddress("UINT32", 1, 113019, 1, 0); } }
        public static ParameterAddress P1_113020_0_0 { get { return new ParameterAddress("UINT32", 1, 113020, 0, 0); } }
        public static ParameterAddress P1_113020_1_0 { get { return new ParameterAddress("UINT32", 1, 113020, 1, 0); } }
        public static ParameterAddress P1_113021_0_0 { get { return new ParameterAddress("BOOL", 1, 113021, 0, 0); } }
        public static ParameterAddress P1_113021_1_0 { get { return new ParameterAddress("BOOL", 1, 113021, 1, 0); } }
        public static ParameterAddress P1_113022_0_0 { get { return new ParameterAddress("BOOL", 1, 113022, 0, 0); } }
        public static ParameterAddress P1_113022_1_0 { get { return new ParameterAddress("BOOL", 1, 113022, 1, 0); } }
        /// <summary>
        /// 113023 to 113026 are SINT64, followed by UINT64 at 113027 and 113028 and SINT64 again at
        /// 113029 and 113030.
        /// </summary>
        public static ParameterAddress P1_113023_0_0 { get { return new ParameterAddress("SINT64", 1, 113023, 0, 0); } }
        public static ParameterAddress P1_113023_1_0 { get { return new ParameterAddress("SINT64", 1, 113023, 1, 0); } }
        public static ParameterAddress P1_113024_0_0 { get { return new ParameterAddress("SINT64", 1, 113024, 0, 0); } }
        public static ParameterAddress P1_113024_1_0 { get { return new ParameterAddress("SINT64", 1, 113024, 1, 0); } }
        public static ParameterAddress P1_113025_0_0 { get { return new ParameterAddress("SINT64", 1, 113025, 0, 0); } }
        public static ParameterAddress P1_113025_1_0 { get { return new ParameterAddress("SINT64", 1, 113025, 1, 0); } }
        public static ParameterAddress P1_113026_0_0 { get { return new ParameterAddress("SINT64", 1, 113026, 0, 0); } }
        public static ParameterAddress P1_113026_1_0 { get { return new ParameterAddress("SINT64", 1, 113026, 1, 0); } }
        public static ParameterAddress P1_113027_0_0 { get { return new ParameterAddress("UINT64", 1, 113027, 0, 0); } }
        public static ParameterAddress P1_113027_1_0 { get { return new ParameterAddress("UINT64", 1, 113027, 1, 0); } }
        public static ParameterAddress P1_113028_0_0 { get { return new ParameterAddress("UINT64", 1, 113028, 0, 0); } }
        public static ParameterAddress P1_113028_1_0 { get { return new ParameterAddress("UINT64", 1, 113028, 1, 0); } }
        public static ParameterAddress P1_113029_0_0 { get { return new ParameterAddress("SINT64", 1, 113029, 0, 0); } }
        public static ParameterAddress P1_113029_1_0 { get { return new ParameterAddress("SINT64", 1, 113029, 1, 0); } }
        public static ParameterAddress P1_113030_0_0 { get { return new ParameterAddress("SINT64", 1, 113030, 0, 0); } }
        public static ParameterAddress P1_113030_1_0 { get { return new ParameterAddress("SINT64", 1, 113030, 1, 0); } }
        /// <summary>
        /// UINT32 returns for 113031 and 113032, the second UINT32 run in the paired part of the
        /// table.
        /// </summary>
        public static ParameterAddress P1_113031_0_0 { get { return new ParameterAddress("UINT32", 1, 113031, 0, 0); } }
        public static ParameterAddress P1_113031_1_0 { get { return new ParameterAddress("UINT32", 1, 113031, 1, 0); } }
        public static ParameterAddress P1_113032_0_0 { get { return new ParameterAddress("UINT32", 1, 113032, 0, 0); } }
        public static ParameterAddress P1_113032_1_0 { get { return new ParameterAddress("UINT32", 1, 113032, 1, 0); } }
        /// <summary>
        /// 113033 is the only number in this table with the UINT16 type name, listed for both
        /// third-argument values.
        /// </summary>
        public static ParameterAddress P1_113033_0_0 { get { return new ParameterAddress("UINT16", 1, 113033, 0, 0); } }
        public static ParameterAddress P1_113033_1_0 { get { return new ParameterAddress("UINT16", 1, 113033, 1, 0); } }
        public static ParameterAddress P1_113034_0_0 { get { return new ParameterAddress("SINT64", 1, 113034, 0, 0); } }
        public static ParameterAddress P1_113034_1_0 { get { return new ParameterAddress("SINT64", 1, 113034, 1, 0); } }
        public static ParameterAddress P1_113035_0_0 { get { return new ParameterAddress("SINT64", 1, 113035, 0, 0); } }
        public static ParameterAddress P1_113035_1_0 { get { return new ParameterAddress("SINT64", 1, 113035, 1, 0); } }
        /// <summary>
        /// 113036 and 113037 are FLOAT32 and are the last numbers with both third-argument values;
        /// the next number, 113100, skips 63 past 113037.
        /// </summary>
        public static ParameterAddress P1_113036_0_0 { get { return new ParameterAddress("FLOAT32", 1, 113036, 0, 0); } }
        public static ParameterAddress P1_113036_1_0 { get { return new ParameterAddress("FLOAT32", 1, 113036, 1, 0); } }
        public static ParameterAddress P1_113037_0_0 { get { return new ParameterAddress("FLOAT32", 1, 113037, 0, 0); } }
        public static ParameterAddress P1_113037_1_0 { get { return new ParameterAddress("FLOAT32", 1, 113037, 1, 0); } }
        /// <summary>
        /// From 113100 to the end, each number has only the third-argument value 0, so each
        /// property here stands alone rather than as half of a pair.
        /// </summary>
        public static ParameterAddress P1_113100_0_0 { get { return new ParameterAddress("ModuloPositionMode", 1, 113100, 0, 0); } }
        /// <summary>
        /// 113101 to 113104 are SINT64, four single entries between the two ModuloPositionMode
        /// numbers.
        /// </summary>
        public static ParameterAddress P1_113101_0_0 { get { return new ParameterAddress("SINT64", 1, 113101, 0, 0); } }
        public static ParameterAddress P1_113102_0_0 { get { return new ParameterAddress("SINT64", 1, 113102, 0, 0); } }
        public static ParameterAddress P1_113103_0_0 { get { return new ParameterAddress("SINT64", 1, 113103, 0, 0); } }
        public static ParameterAddress P1_113104_0_0 { get { return new ParameterAddress("SINT64", 1, 113104, 0, 0); } }
        /// <summary>
        /// ModuloPositionMode appears at 113100 and again at 113105, five numbers apart, and
        /// nowhere else in this table.
        /// </summary>
        public static ParameterAddress P1_113105_0_0 { get { return new ParameterAddress("ModuloPositionMode", 1, 113105, 0, 0); } }
        public static ParameterAddress P1_113106_0_0 { get { return new ParameterAddress("SINT64", 1, 113106, 0, 0); } }
        public static ParameterAddress P1_113107_0_0 { get { return new ParameterAddress("SINT64", 1, 113107, 0, 0); } }
        /// <summary>
        /// 113108 is UINT32 and 113109 is BOOL, each a single entry between SINT64 numbers.
        /// </summary>
        public static ParameterAddress P1_113108_0_0 { get { return new ParameterAddress("UINT32", 1, 113108, 0, 0); } }
        public static ParameterAddress P1_113109_0_0 { get { return new ParameterAddress("BOOL", 1, 113109, 0, 0); } }
        /// <summary>
        /// The closing SINT64 run covers 113110, 113111 and 113112, three single entries.
        /// </summary>
        public static ParameterAddress P1_113110_0_0 { get { return new ParameterAddress("SINT64", 1, 113110, 0, 0); } }
        public static ParameterAddress P1_113111_0_0 { get { return new ParameterAddress("SINT64", 1, 113111, 0, 0); } }
        /// <summary>
        /// Last entry of the table. A new entry follows the existing layout if it keeps ascending
        /// order of the second integer and its name matches its four arguments, as P1_113112_0_0
        /// matches 1, 113112, 0 and 0.
        /// </summary>
        public static ParameterAddress P1_113112_0_0 { get { return new ParameterAddress("SINT64", 1, 113112, 0, 0); } }
    }
}
