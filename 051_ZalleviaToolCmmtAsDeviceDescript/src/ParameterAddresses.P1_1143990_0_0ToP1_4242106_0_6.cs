/*
 * Supplies a fixed catalogue of ParameterAddress values as static read-only properties, each of
 * which builds a new ParameterAddress from a type name string and four numbers when it is read. No
 * state is kept between reads, and no call order matters, because every getter is a single
 * constructor call with literal arguments. Each property name spells out its last four arguments
 * in order, so P1_1145081_0_0 yields ("BOOL", 1, 1145081u, 0, 0). The type names used here are
 * "BOOL", "UINT08", "UINT16" and "UINT32", and the second argument is 1 throughout.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Properties are listed in ascending order of the third argument, then the fourth, then
        /// the fifth. This keeps the mapping from name to arguments easy to check by eye. When
        /// adding an entry, keep the name and the literals in step by hand, because nothing in the
        /// code ties one to the other.
        /// </summary>
        public static ParameterAddress P1_1143990_0_0
        {
            // Because this is a getter and not a static readonly field, the constructor runs on
            // every read. Two reads of P1_1143990_0_0 give two separately built values, so code
            // that caches or compares them should not count on getting the same object back.
            get { return new ParameterAddress("UINT16", 1, 1143990u, 0, 0); }
        }
        /// <summary>
        /// Differs from P1_1143990_0_0 only in the fourth argument, 1 instead of 0. The same
        /// pairing of 0 and 1 in the fourth argument comes back for every number from 1149000
        /// onward.
        /// </summary>
        public static ParameterAddress P1_1143990_1_0
        {
            get { return new ParameterAddress("UINT16", 1, 1143990u, 1, 0); }
        }
        /// <summary>
        /// The type name is a plain string literal, so the compiler cannot catch a misspelling.
        /// Keep it identical to the spellings already used in this file, for example "UINT08" with
        /// a leading zero rather than "UINT8".
        /// </summary>
        public static ParameterAddress P1_1145000_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145000u, 0, 0); }
        }
        public static ParameterAddress P1_1145010_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145010u, 0, 0); }
        }
        public static ParameterAddress P1_1145020_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145020u, 0, 0); }
        }
        public static ParameterAddress P1_1145030_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145030u, 0, 0); }
        }
        public static ParameterAddress P1_1145040_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145040u, 0, 0); }
        }
        public static ParameterAddress P1_1145050_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145050u, 0, 0); }
        }
        public static ParameterAddress P1_1145060_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145060u, 0, 0); }
        }
        public static ParameterAddress P1_1145070_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145070u, 0, 0); }
        }
        public static ParameterAddress P1_1145080_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145080u, 0, 0); }
        }
        /// <summary>
        /// Consecutive numbers such as 1145080 and 1145081 are separate entries, each with its own
        /// property. Nothing here derives one from the other, so each needs its own literal and its
        /// own matching name.
        /// </summary>
        public static ParameterAddress P1_1145081_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145081u, 0, 0); }
        }
        public static ParameterAddress P1_1145090_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145090u, 0, 0); }
        }
        public static ParameterAddress P1_1145100_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145100u, 0, 0); }
        }
        public static ParameterAddress P1_1145101_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145101u, 0, 0); }
        }
        public static ParameterAddress P1_1145110_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145110u, 0, 0); }
        }
        public static ParameterAddress P1_1145111_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145111u, 0, 0); }
        }
        public static ParameterAddress P1_1145120_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145120u, 0, 0); }
        }
        public static ParameterAddress P1_1145121_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145121u, 0, 0); }
        }
        public static ParameterAddress P1_1145130_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145130u, 0, 0); }
        }
        public static ParameterAddress P1_1145131_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145131u, 0, 0); }
        }
        public static ParameterAddress P1_1145140_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145140u, 0, 0); }
        }
        public static ParameterAddress P1_1145141_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145141u, 0, 0); }
        }
        public static ParameterAddress P1_1145150_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145150u, 0, 0); }
        }
        public static ParameterAddress P1_1145151_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1145151u, 0, 0); }
        }
        /// <summary>
        /// 1145990 breaks the run of "BOOL" entries with a "UINT16" type. Every number ending in
        /// 990 or 991 in this file (1143990, 1145990, 1146990, 1147990, 1148990, 1149990, 1149991)
        /// carries "UINT16".
        /// </summary>
        public static ParameterAddress P1_1145990_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1145990u, 0, 0); }
        }
        public static ParameterAddress P1_1146070_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1146070u, 0, 0); }
        }
        public static ParameterAddress P1_1146080_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1146080u, 0, 0); }
        }
        public static ParameterAddress P1_1146110_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1146110u, 0, 0); }
        }
        /// <summary>
        /// 1146120 uses "UINT08" while its neighbour 1146110 is "BOOL". The type cannot be inferred
        /// from the number range and must be read entry by entry.
        /// </summary>
        public static ParameterAddress P1_1146120_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 1146120u, 0, 0); }
        }
        public static ParameterAddress P1_1146990_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1146990u, 0, 0); }
        }
        /// <summary>
        /// The 1147xxx entries do not simply copy the 1145xxx ones. 1147xxx has partners ending in
        /// 1 for 040, 050 and 060 that 1145xxx lacks, and it lacks the 081 and 101 entries that
        /// 1145xxx has. Check each number on its own rather than assuming the blocks match.
        /// </summary>
        public static ParameterAddress P1_1147000_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147000u, 0, 0); }
        }
        public static ParameterAddress P1_1147010_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147010u, 0, 0); }
        }
        public static ParameterAddress P1_1147020_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147020u, 0, 0); }
        }
        public static ParameterAddress P1_1147030_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147030u, 0, 0); }
        }
        public static ParameterAddress P1_1147040_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147040u, 0, 0); }
        }
        public static ParameterAddress P1_1147041_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147041u, 0, 0); }
        }
        public static ParameterAddress P1_1147050_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147050u, 0, 0); }
        }
        public static ParameterAddress P1_1147051_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147051u, 0, 0); }
        }
        public static ParameterAddress P1_1147060_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147060u, 0, 0); }
        }
        public static ParameterAddress P1_1147061_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147061u, 0, 0); }
        }
        public static ParameterAddress P1_1147070_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147070u, 0, 0); }
        }
        public static ParameterAddress P1_1147080_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147080u, 0, 0); }
        }
        public static ParameterAddress P1_1147090_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147090u, 0, 0); }
        }
        public static ParameterAddress P1_1147100_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147100u, 0, 0); }
        }
        public static ParameterAddress P1_1147110_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147110u, 0, 0); }
        }
        public static ParameterAddress P1_1147111_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147111u, 0, 0); }
        }
        public static ParameterAddress P1_1147120_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147120u, 0, 0); }
        }
        public static ParameterAddress P1_1147121_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147121u, 0, 0); }
        }
        public static ParameterAddress P1_1147130_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147130u, 0, 0); }
        }
        public static ParameterAddress P1_1147131_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147131u, 0, 0); }
        }
        public static ParameterAddress P1_1147140_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147140u, 0, 0); }
        }
        public static ParameterAddress P1_1147141_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147141u, 0, 0); }
        }
        public static ParameterAddress P1_1147150_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147150u, 0, 0); }
        }
        public static ParameterAddress P1_1147151_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1147151u, 0, 0); }
        }
        public static ParameterAddress P1_1147990_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1147990u, 0, 0); }
        }
        /// <summary>
        /// The 1148xxx entries repeat the shape of the 1146xxx ones: 070, 080 and 110 as "BOOL",
        /// 120 as "UINT08", and 990 as "UINT16". Each has five entries, and none has a partner
        /// ending in 1.
        /// </summary>
        public static ParameterAddress P1_1148070_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1148070u, 0, 0); }
        }
        public static ParameterAddress P1_1148080_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1148080u, 0, 0); }
        }
        public static ParameterAddress P1_1148110_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1148110u, 0, 0); }
        }
        public static ParameterAddress P1_1148120_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 1148120u, 0, 0); }
        }
        public static ParameterAddress P1_1148990_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1148990u, 0, 0); }
        }
        /// <summary>
        /// From here on, every number has one entry with fourth argument 0 and one with fourth
        /// argument 1. For example, P1_1149000_1_0 builds ("UINT08", 1, 1149000u, 1, 0).
        /// </summary>
        public static ParameterAddress P1_1149000_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 1149000u, 0, 0); }
        }
        public static ParameterAddress P1_1149000_1_0
        {
            get { return new ParameterAddress("UINT08", 1, 1149000u, 1, 0); }
        }
        public static ParameterAddress P1_1149040_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 1149040u, 0, 0); }
        }
        public static ParameterAddress P1_1149040_1_0
        {
            get { return new ParameterAddress("UINT08", 1, 1149040u, 1, 0); }
        }
        public static ParameterAddress P1_1149070_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149070u, 0, 0); }
        }
        public static ParameterAddress P1_1149070_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149070u, 1, 0); }
        }
        public static ParameterAddress P1_1149110_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149110u, 0, 0); }
        }
        public static ParameterAddress P1_1149110_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149110u, 1, 0); }
        }
        public static ParameterAddress P1_1149120_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149120u, 0, 0); }
        }
        public static ParameterAddress P1_1149120_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149120u, 1, 0); }
        }
        public static ParameterAddress P1_1149130_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149130u, 0, 0); }
        }
        public static ParameterAddress P1_1149130_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149130u, 1, 0); }
        }
        public static ParameterAddress P1_1149140_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149140u, 0, 0); }
        }
        public static ParameterAddress P1_1149140_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149140u, 1, 0); }
        }
        public static ParameterAddress P1_1149150_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149150u, 0, 0); }
        }
        public static ParameterAddress P1_1149150_1_0
        {
            get { return new ParameterAddress("BOOL", 1, 1149150u, 1, 0); }
        }
        /// <summary>
        /// 1149990 and 1149991 are both "UINT16", and each has the 0 and 1 pair in the fourth
        /// argument. That gives four properties for these two numbers.
        /// </summary>
        public static ParameterAddress P1_1149990_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1149990u, 0, 0); }
        }
        public static ParameterAddress P1_1149990_1_0
        {
            get { return new ParameterAddress("UINT16", 1, 1149990u, 1, 0); }
        }
        public static ParameterAddress P1_1149991_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1149991u, 0, 0); }
        }
        public static ParameterAddress P1_1149991_1_0
        {
            get { return new ParameterAddress("UINT16", 1, 1149991u, 1, 0); }
        }
        /// <summary>
        /// The 4242xxx numbers form a separate group after the 1149xxx block. 4242101 and 4242102
        /// are "UINT08" with zero fourth and fifth arguments. The u suffix, used on every third
        /// argument, types the literal as uint.
        /// </summary>
        public static ParameterAddress P1_4242101_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 4242101u, 0, 0); }
        }
        public static ParameterAddress P1_4242102_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 4242102u, 0, 0); }
        }
        /// <summary>
        /// 4242105 is the first number whose fifth argument varies. It has eight "UINT16"
        /// properties with fifth arguments 0 through 7, all with fourth argument 0, so
        /// P1_4242105_0_3 builds ("UINT16", 1, 4242105u, 0, 3).
        /// </summary>
        public static ParameterAddress P1_4242105_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 0); }
        }
        /// <summary>
        /// Each value of the fifth argument has its own property, and there is no indexed accessor.
        /// A caller that needs a computed fifth argument must pick the property by name itself.
        /// </summary>
        public static ParameterAddress P1_4242105_0_1
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 1); }
        }
        public static ParameterAddress P1_4242105_0_2
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 2); }
        }
        public static ParameterAddress P1_4242105_0_3
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 3); }
        }
        public static ParameterAddress P1_4242105_0_4
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 4); }
        }
        public static ParameterAddress P1_4242105_0_5
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 5); }
        }
        public static ParameterAddress P1_4242105_0_6
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 6); }
        }
        public static ParameterAddress P1_4242105_0_7
        {
            get { return new ParameterAddress("UINT16", 1, 4242105u, 0, 7); }
        }
        /// <summary>
        /// 4242106 repeats the pattern with "UINT32" but has seven entries, with fifth arguments 0
        /// through 6, one fewer than 4242105.
        /// </summary>
        public static ParameterAddress P1_4242106_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 4242106u, 0, 0); }
        }
        public static ParameterAddress P1_4242106_0_1
        {
            get { return new ParameterAddress("UINT32", 1, 4242106u, 0, 1); }
        }
        public static ParameterAddress P1_4242106_0_2
        {
            get { return new ParameterAddress("UINT32", 1, 4242106u, 0, 2); }
        }
        public static ParameterAddress P1_4242106_0_3
        {
            get { return new ParameterAddress("UINT32", 1, 4242106u, 0, 3); }
        }
        public static ParameterAddress P1_4242106_0_4
        {
            get { return new ParameterAddress("UINT32", 1, 4242106u, 0, 4); }
        }
        public static ParameterAddress P1_4242106_0_5
        {
            get { return new ParameterAddress("UINT32", 1, 4242106u, 0, 5); }
        }
        /// <summary>
        /// Last entry, ("UINT32", 1, 4242106u, 0, 6). A new entry belongs at the place its third,
        /// fourth and fifth arguments give in the ascending order used throughout.
        /// </summary>
        public static ParameterAddress P1_4242106_0_6
        {
            get { return new ParameterAddress("UINT32", 1, 4242106u, 0, 6); }
        }
    }
}
