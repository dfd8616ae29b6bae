/*
 * Exposes a fixed table of parameter addresses as static read-only properties, each building a new
 * XMLInterpreterBase.Data.ParameterAddress from a data type name string and four integers. Every
 * property name repeats those four integers in order, joined by underscores, so P0_750_0_3 yields
 * ("UINT08", 0, 750, 0, 3). The class keeps no state and needs no set-up or call order. Each read
 * runs the constructor again, so a caller gets a fresh value, and nothing done to it carries over
 * into later reads of the same property.
 */
using XMLInterpreterBase = Zallevia.Tool.XMLHandler.XMLInterpreterBase;

// ReSharper disable once CheckNamespace
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The type string and the four integers go to the constructor exactly as written. The
        /// property name restates the integers. For each property here, the name matches its
        /// arguments, so changing one argument without renaming the property breaks the only link
        /// between a name and the address it produces.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112411120_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112411120, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112411140_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112411140, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112411150_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112411150, 0, 0);
        /// <summary>
        /// The type string changes between neighbouring entries, here UINT16 between runs of BOOL.
        /// Each entry's type must therefore be checked on its own and never copied from the line
        /// above when an address is added or moved.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112411990_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112411990, 0, 0);
        /// <summary>
        /// This is the first UINT08 entry. With BOOL and UINT16, it makes three different type
        /// names among entries whose third integers share the same leading digits. The type is not
        /// tied to any range of the third integer.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412000_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 1, 112412000, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412080_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112412080, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412090_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112412090, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412100_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112412100, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412110_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112412110, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412130_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112412130, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412140_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112412140, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412150_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112412150, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112412990_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112412990, 0, 0);
        /// <summary>
        /// The third integer jumps from 112412990 to 112413000 here. The table keeps only the
        /// addresses it lists, so skipped values have no property, and a lookup by name for them
        /// fails at compile time rather than at run time.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413000_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413000, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413010_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413010, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413020_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413020, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413040_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413040, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413050_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413050, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413060_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413060, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413070_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413070, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413080_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413080, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413090_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413090, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413100_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413100, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413110_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413110, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413120_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413120, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413130_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413130, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413140_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413140, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413150_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112413150, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112413990_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112413990, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414000_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112414000, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414010_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112414010, 0, 0);
        /// <summary>
        /// The third integers are not evenly spaced. For example, 112414010 is followed by
        /// 112414050 and then 112414100, so a new entry cannot be placed by assuming a fixed step
        /// between neighbours.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414050_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112414050, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414100_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112414100, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414110_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112414110, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414140_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112414140, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414150_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112414150, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112414990_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112414990, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112415000_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 1, 112415000, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112415150_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112415150, 0, 0);
        /// <summary>
        /// This entry and the next differ only in the last digit of the third integer, 112415990
        /// against 112415991. Both are UINT16, so the two properties are easy to swap by mistake.
        /// Only their names show which address each one builds.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112415990_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112415990, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112415991_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112415991, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112416000_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 1, 112416000, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112416150_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112416150, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112416990_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112416990, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112417000_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("BOOL", 1, 112417000, 0, 0);
        /// <summary>
        /// The type name here is not a fixed-width name like BOOL or UINT16. It is passed through
        /// unchanged like every other type string in this table, so the constructor receives
        /// exactly this spelling.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112417010_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("PDPositioningDirection", 1, 112417010, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112417990_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112417990, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P1_112417991_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 1, 112417991, 0, 0);
        /// <summary>
        /// This is the last entry whose first integer is 1. It is also the only CHAR entry. The
        /// third integer, 112800017, is outside the run of values just above it.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P1_112800017_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("CHAR", 1, 112800017, 0, 0);
        /// <summary>
        /// From here on the first integer is 0 and the third integers are short numbers. The table
        /// is not sorted by first integer, because the entries with 1 come before those with 0, so
        /// code that scans these values in order cannot assume they ascend.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_3_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("FLOAT32", 0, 3, 0, 0);
        /// <summary>
        /// The type string names a value that is not a primitive width. Like PDPositioningDirection
        /// above, it reaches the constructor as written, with no check in this class that the name
        /// is known.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_720_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("EcEsmState", 0, 720, 0, 0);
        /// <summary>
        /// Five entries share type UINT08 and the integers 0, 750, 0, and differ only in the last
        /// integer, which runs 0 to 4. Adding a sixth means adding P0_750_0_5 with 5 as the last
        /// argument, keeping name and argument in step.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_750_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 750, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_750_0_1
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 750, 0, 1);
        public static XMLInterpreterBase.Data.ParameterAddress P0_750_0_2
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 750, 0, 2);
        public static XMLInterpreterBase.Data.ParameterAddress P0_750_0_3
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 750, 0, 3);
        public static XMLInterpreterBase.Data.ParameterAddress P0_750_0_4
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 750, 0, 4);
        public static XMLInterpreterBase.Data.ParameterAddress P0_751_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 751, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_752_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 752, 0, 0);
        /// <summary>
        /// From 753 to 759 the type strings alternate. DiagnosisLevel is used at 753, 755 and 758,
        /// and DiagnosisOptions at 754, 756 and 759, with SINT16 at 757 breaking the rhythm. Each
        /// pair's type must be read from its own line.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_753_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 753, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_754_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 754, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_755_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 755, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_756_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 756, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_757_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("SINT16", 0, 757, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_758_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("DiagnosisLevel", 0, 758, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_759_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 0, 759, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_760_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 760, 0, 0);
        /// <summary>
        /// Sixteen UINT32 entries follow for third integer 761. The last integer counts 0 to 15
        /// while the fourth stays 0. P0_761_0_9, for example, passes ("UINT32", 0, 761, 0, 9).
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_1
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 1);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_2
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 2);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_3
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 3);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_4
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 4);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_5
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 5);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_6
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 6);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_7
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 7);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_8
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 8);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_9
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 9);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_10
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 10);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_11
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 11);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_12
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 12);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_13
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 13);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_14
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 14);
        public static XMLInterpreterBase.Data.ParameterAddress P0_761_0_15
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 761, 0, 15);
        /// <summary>
        /// Here the fourth integer varies, 0 then 1, while the last stays 0. This is the opposite
        /// of the 750 and 761 runs, so the position of a varying number in the name shows which
        /// constructor argument changes.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_770_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 770, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_770_1_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 770, 1, 0);
        /// <summary>
        /// Six UINT16 entries for 771 vary both trailing integers, with the fourth at 0 or 1 and
        /// the last at 0 to 2. P0_771_1_2, for example, passes ("UINT16", 0, 771, 1, 2). Each
        /// combination needs its own property because nothing here computes addresses from indices.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_771_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 771, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_771_0_1
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 771, 0, 1);
        public static XMLInterpreterBase.Data.ParameterAddress P0_771_0_2
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 771, 0, 2);
        public static XMLInterpreterBase.Data.ParameterAddress P0_771_1_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 771, 1, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_771_1_1
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 771, 1, 1);
        public static XMLInterpreterBase.Data.ParameterAddress P0_771_1_2
            => new XMLInterpreterBase.Data.ParameterAddress("UINT16", 0, 771, 1, 2);
        /// <summary>
        /// Three UINT08 entries for 880 vary only the fourth integer, from 0 to 2, with the last
        /// fixed at 0. This follows the 770 pattern rather than the 750 one.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_880_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 880, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_880_1_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 880, 1, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_880_2_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT08", 0, 880, 2, 0);
        /// <summary>
        /// Six UINT32 entries for 881 close the table. They vary only the last integer, from 0 to
        /// 5, with the fourth fixed at 0. P0_881_0_3, for example, passes ("UINT32", 0, 881, 0, 3).
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_881_0_0
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 881, 0, 0);
        public static XMLInterpreterBase.Data.ParameterAddress P0_881_0_1
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 881, 0, 1);
        public static XMLInterpreterBase.Data.ParameterAddress P0_881_0_2
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 881, 0, 2);
        public static XMLInterpreterBase.Data.ParameterAddress P0_881_0_3
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 881, 0, 3);
        public static XMLInterpreterBase.Data.ParameterAddress P0_881_0_4
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 881, 0, 4);
        /// <summary>
        /// This is the final entry. As with every property above, reading it twice runs the
        /// constructor twice, so callers that compare results should compare the values and not
        /// depend on getting the same instance back.
        /// </summary>
        public static XMLInterpreterBase.Data.ParameterAddress P0_881_0_5
            => new XMLInterpreterBase.Data.ParameterAddress("UINT32", 0, 881, 0, 5);
    }
}
