/*
 * Exposes a fixed catalog of parameter addresses as static read-only properties of
 * ParameterAddresses, each getter returning a freshly constructed ParameterAddress built from a
 * leading string and four integer literals. The four integers are repeated, in order, in the
 * property name after the letter P: P1_40_0_2 is built with 1, 40, 0 and 2. Nothing is cached and
 * no state is shared between properties, so the getters can be read in any order and any number of
 * times. Each read allocates a new object, so two reads of the same property are separate
 * instances.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        // VALUE=1, INDEX=4679, INSTANCE=0
        public static ParameterAddress P1_4679_0_0
        {
            get
            {
                // Every getter here has this one-statement shape. The second through fifth
                // arguments copy the numbers in the property name: P1_4679_0_0 passes 1, 4679, 0
                // and 0. The leading string is the only part that the name does not encode. Here
                // it is "DiagnosisOptions", so it must be read from the call and cannot be derived
                // from the name.
                return new ParameterAddress("DiagnosisOptions", 1, 4679, 0, 0);
            }
        }
        // VALUE=1, INDEX=4682, INSTANCE=0
        public static ParameterAddress P1_4682_0_0
        {
            // The getter has no backing field, so nothing is stored between calls. A caller that
            // keeps a reference and later compares it with a fresh read will hold two distinct
            // objects, unless ParameterAddress supplies its own equality.
            get
            {
                // Indices 4682 and 4683 both pass "FLOAT32" and differ only in the third argument.
                // That integer alone separates the two addresses, so it must stay in step with the
                // property name when entries are edited.
                return new ParameterAddress("FLOAT32", 1, 4682, 0, 0);
            }
        }
        // VALUE=1, INDEX=4683, INSTANCE=0
        public static ParameterAddress P1_4683_0_0
        {
            get
            {
                // Same pattern as the entry above it. The name P1_4683_0_0 maps to the arguments
                // 1, 4683, 0, 0, with "FLOAT32" as the leading string.
                return new ParameterAddress("FLOAT32", 1, 4683, 0, 0);
            }
        }
        // VALUE=1, INDEX=4684, INSTANCE=0
        public static ParameterAddress P1_4684_0_0
        {
            get
            {
                // Indices 4684 and 4685 are the adjacent pair here that carry "SINT64". The
                // leading string changes from entry to entry, so the type of one index cannot be
                // inferred from its neighbours.
                return new ParameterAddress("SINT64", 1, 4684, 0, 0);
            }
        }
        // VALUE=1, INDEX=4685, INSTANCE=0
        public static ParameterAddress P1_4685_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 4685, 0, 0);
            }
        }
        // VALUE=1, INDEX=4686, INSTANCE=0
        public static ParameterAddress P1_4686_0_0
        {
            get
            {
                // Wherever "DiagnosisLevel" appears here, the next index up carries
                // "DiagnosisOptions". Here that pair is 4686 and 4687, and 4691 and 4692 follow
                // the same rule further down. Keeping that pairing avoids giving a level index the
                // options string.
                return new ParameterAddress("DiagnosisLevel", 1, 4686, 0, 0);
            }
        }
        // VALUE=1, INDEX=4687, INSTANCE=0
        public static ParameterAddress P1_4687_0_0
        {
            get
            {
                // Second half of the 4686/4687 pair. The "DiagnosisOptions" entry sits exactly one
                // index above its "DiagnosisLevel" partner.
                return new ParameterAddress("DiagnosisOptions", 1, 4687, 0, 0);
            }
        }
        // VALUE=1, INDEX=4688, INSTANCE=0
        public static ParameterAddress P1_4688_0_0
        {
            get
            {
                // Indices 4688 and 4689 both pass "UINT32". The last two arguments are 0 and 0, as
                // the name suffix _0_0 states.
                return new ParameterAddress("UINT32", 1, 4688, 0, 0);
            }
        }
        // VALUE=1, INDEX=4689, INSTANCE=0
        public static ParameterAddress P1_4689_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 4689, 0, 0);
            }
        }
        // VALUE=1, INDEX=4690, INSTANCE=0
        public static ParameterAddress P1_4690_0_0
        {
            get
            {
                // The index 4690 lies between the 4688/4689 "UINT32" entries and the 4691 level
                // entry, yet it passes "FLOAT32". This again shows the string is chosen per index,
                // not per range.
                return new ParameterAddress("FLOAT32", 1, 4690, 0, 0);
            }
        }
        // VALUE=1, INDEX=4691, INSTANCE=0
        public static ParameterAddress P1_4691_0_0
        {
            get
            {
                // Start of another level/options pair: 4691 with "DiagnosisLevel" here, then 4692
                // with "DiagnosisOptions" in the next property.
                return new ParameterAddress("DiagnosisLevel", 1, 4691, 0, 0);
            }
        }
        // VALUE=1, INDEX=4692, INSTANCE=0
        public static ParameterAddress P1_4692_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 4692, 0, 0);
            }
        }
        // VALUE=1, INDEX=40, INSTANCE=0
        public static ParameterAddress P1_40_0_0
        {
            get
            {
                // First of three entries for index 40. Only the fifth argument changes across
                // them: P1_40_0_0 passes 0, P1_40_0_1 passes 1 and P1_40_0_2 passes 2. The fourth
                // argument stays 0.
                return new ParameterAddress("FLOAT32", 1, 40, 0, 0);
            }
        }
        // VALUE=1, INDEX=40, INSTANCE=1
        public static ParameterAddress P1_40_0_1
        {
            get
            {
                // Worked example of the last name part: the trailing _1 in P1_40_0_1 becomes the
                // fifth constructor argument 1. The other arguments match P1_40_0_0 exactly.
                return new ParameterAddress("FLOAT32", 1, 40, 0, 1);
            }
        }
        // VALUE=1, INDEX=40, INSTANCE=2
        public static ParameterAddress P1_40_0_2
        {
            get
            {
                // Completes the index 40 group with fifth argument 2. Only indices 40, 49, 50 and
                // 51 have such three-entry groups here, each running from 0 to 2. Every other
                // entry passes 0.
                return new ParameterAddress("FLOAT32", 1, 40, 0, 2);
            }
        }
        // VALUE=1, INDEX=41, INSTANCE=0
        public static ParameterAddress P1_41_0_0
        {
            get
            {
                // The string "MocSt" is passed unchanged as the leading argument, like the numeric
                // type strings. Index 41 has only this one entry.
                return new ParameterAddress("MocSt", 1, 41, 0, 0);
            }
        }
        // VALUE=1, INDEX=42, INSTANCE=0
        public static ParameterAddress P1_42_0_0
        {
            get
            {
                // "MocOp" at index 42 follows "MocSt" at 41. Each of these strings is used by one
                // index only in this class.
                return new ParameterAddress("MocOp", 1, 42, 0, 0);
            }
        }
        // VALUE=1, INDEX=47, INSTANCE=0
        public static ParameterAddress P1_47_0_0
        {
            get
            {
                // Level/options pair at indices 47 and 48. It follows the same one-apart rule as
                // the larger indices above.
                return new ParameterAddress("DiagnosisLevel", 1, 47, 0, 0);
            }
        }
        // VALUE=1, INDEX=48, INSTANCE=0
        public static ParameterAddress P1_48_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 48, 0, 0);
            }
        }
        // VALUE=1, INDEX=49, INSTANCE=0
        public static ParameterAddress P1_49_0_0
        {
            get
            {
                // Index 49 repeats the three-entry scheme of index 40. The fifth argument counts
                // 0, 1, 2 while the string stays "FLOAT32".
                return new ParameterAddress("FLOAT32", 1, 49, 0, 0);
            }
        }
        // VALUE=1, INDEX=49, INSTANCE=1
        public static ParameterAddress P1_49_0_1
        {
            get
            {
                // Middle entry of the index 49 group: P1_49_0_1 passes 1, 49, 0, 1.
                return new ParameterAddress("FLOAT32", 1, 49, 0, 1);
            }
        }
        // VALUE=1, INDEX=49, INSTANCE=2
        public static ParameterAddress P1_49_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 49, 0, 2);
            }
        }
        // VALUE=1, INDEX=50, INSTANCE=0
        public static ParameterAddress P1_50_0_0
        {
            get
            {
                // Index 50 is another "FLOAT32" group of three. Its names and arguments line up
                // the same way as index 49.
                return new ParameterAddress("FLOAT32", 1, 50, 0, 0);
            }
        }
        // VALUE=1, INDEX=50, INSTANCE=1
        public static ParameterAddress P1_50_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 50, 0, 1);
            }
        }
        // VALUE=1, INDEX=50, INSTANCE=2
        public static ParameterAddress P1_50_0_2
        {
            get
            {
                // The last index 50 entry passes fifth argument 2. This matches the _2 ending of
                // P1_50_0_2.
                return new ParameterAddress("FLOAT32", 1, 50, 0, 2);
            }
        }
        // VALUE=1, INDEX=51, INSTANCE=0
        public static ParameterAddress P1_51_0_0
        {
            get
            {
                // The index 51 group uses "BOOL" rather than "FLOAT32". This shows the three-entry
                // groups do not share one leading string.
                return new ParameterAddress("BOOL", 1, 51, 0, 0);
            }
        }
        // VALUE=1, INDEX=51, INSTANCE=1
        public static ParameterAddress P1_51_0_1
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 51, 0, 1);
            }
        }
        // VALUE=1, INDEX=51, INSTANCE=2
        public static ParameterAddress P1_51_0_2
        {
            get
            {
                // Closes the index 51 group. After this, index 52 returns to a single "FLOAT32"
                // entry with fifth argument 0.
                return new ParameterAddress("BOOL", 1, 51, 0, 2);
            }
        }
        // VALUE=1, INDEX=52, INSTANCE=0
        public static ParameterAddress P1_52_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 52, 0, 0);
            }
        }
        // VALUE=1, INDEX=4119, INSTANCE=0
        public static ParameterAddress P1_4119_0_0
        {
            get
            {
                // Level/options pair at 4119 and 4120. The same adjacency rule as 4686/4687 holds
                // here.
                return new ParameterAddress("DiagnosisLevel", 1, 4119, 0, 0);
            }
        }
        // VALUE=1, INDEX=4120, INSTANCE=0
        public static ParameterAddress P1_4120_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 4120, 0, 0);
            }
        }
        // VALUE=1, INDEX=52675, INSTANCE=0
        public static ParameterAddress P1_52675_0_0
        {
            get
            {
                // Indices 52675 and 52676 both pass "BOOL". They are followed by a level/options
                // pair at 52677 and 52678.
                return new ParameterAddress("BOOL", 1, 52675, 0, 0);
            }
        }
        // VALUE=1, INDEX=52676, INSTANCE=0
        public static ParameterAddress P1_52676_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 52676, 0, 0);
            }
        }
        // VALUE=1, INDEX=52677, INSTANCE=0
        public static ParameterAddress P1_52677_0_0
        {
            get
            {
                // Here the level index 52677 is paired with options index 52678 one above it.
                return new ParameterAddress("DiagnosisLevel", 1, 52677, 0, 0);
            }
        }
        // VALUE=1, INDEX=52678, INSTANCE=0
        public static ParameterAddress P1_52678_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 52678, 0, 0);
            }
        }
        // VALUE=1, INDEX=526794, INSTANCE=0
        public static ParameterAddress P1_526794_0_0
        {
            get
            {
                // The third argument is the literal 526794, and the property name repeats exactly
                // that value. Name and argument stay consistent, whatever order the surrounding
                // indices appear in.
                return new ParameterAddress("FLOAT32", 1, 526794, 0, 0);
            }
        }
        // VALUE=1, INDEX=220, INSTANCE=0
        public static ParameterAddress P1_220_0_0
        {
            get
            {
                // A run from 220 to 225 starts here. All of these pass "FLOAT32" except 221, which
                // is "SINT64".
                return new ParameterAddress("FLOAT32", 1, 220, 0, 0);
            }
        }
        // VALUE=1, INDEX=221, INSTANCE=0
        public static ParameterAddress P1_221_0_0
        {
            get
            {
                // Index 221 is the single "SINT64" entry within the 220–225 run. Its neighbours on
                // both sides pass "FLOAT32".
                return new ParameterAddress("SINT64", 1, 221, 0, 0);
            }
        }
        // VALUE=1, INDEX=222, INSTANCE=0
        public static ParameterAddress P1_222_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 222, 0, 0);
            }
        }
        // VALUE=1, INDEX=223, INSTANCE=0
        public static ParameterAddress P1_223_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 223, 0, 0);
            }
        }
        // VALUE=1, INDEX=224, INSTANCE=0
        public static ParameterAddress P1_224_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 224, 0, 0);
            }
        }
        // VALUE=1, INDEX=225, INSTANCE=0
        public static ParameterAddress P1_225_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 225, 0, 0);
            }
        }
        // VALUE=1, INDEX=2215, INSTANCE=0
        public static ParameterAddress P1_2215_0_0
        {
            get
            {
                // The run from 2215 to 2222 mixes strings. 2215, 2216 and 2218–2220 are "FLOAT32"
                // and 2217 is "SINT64". It ends with the level/options pair at 2221 and 2222.
                return new ParameterAddress("FLOAT32", 1, 2215, 0, 0);
            }
        }
        // VALUE=1, INDEX=2216, INSTANCE=0
        public static ParameterAddress P1_2216_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2216, 0, 0);
            }
        }
        // VALUE=1, INDEX=2217, INSTANCE=0
        public static ParameterAddress P1_2217_0_0
        {
            get
            {
                // Index 2217 is the only "SINT64" value among 2215–2220.
                return new ParameterAddress("SINT64", 1, 2217, 0, 0);
            }
        }
        // VALUE=1, INDEX=2218, INSTANCE=0
        public static ParameterAddress P1_2218_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2218, 0, 0);
            }
        }
        // VALUE=1, INDEX=2219, INSTANCE=0
        public static ParameterAddress P1_2219_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2219, 0, 0);
            }
        }
        // VALUE=1, INDEX=2220, INSTANCE=0
        public static ParameterAddress P1_2220_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2220, 0, 0);
            }
        }
        // VALUE=1, INDEX=2221, INSTANCE=0
        public static ParameterAddress P1_2221_0_0
        {
            get
            {
                // Level half of the 2221/2222 pair.
                return new ParameterAddress("DiagnosisLevel", 1, 2221, 0, 0);
            }
        }
        // VALUE=1, INDEX=2222, INSTANCE=0
        public static ParameterAddress P1_2222_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 2222, 0, 0);
            }
        }
        // VALUE=1, INDEX=526772, INSTANCE=0
        public static ParameterAddress P1_526772_0_0
        {
            get
            {
                // Indices 526772 and 526773 both pass "IpsOp". Only the index tells them apart.
                return new ParameterAddress("IpsOp", 1, 526772, 0, 0);
            }
        }
        // VALUE=1, INDEX=526773, INSTANCE=0
        public static ParameterAddress P1_526773_0_0
        {
            get
            {
                return new ParameterAddress("IpsOp", 1, 526773, 0, 0);
            }
        }
        // VALUE=1, INDEX=113100, INSTANCE=0
        public static ParameterAddress P1_113100_0_0
        {
            get
            {
                // A block from 113100 to 113112 starts here. "ModuloPositionMode" appears at
                // 113100 and again at 113105. Between and after these, the strings are "SINT64",
                // with 113108 as "UINT32" and 113109 as "BOOL".
                return new ParameterAddress("ModuloPositionMode", 1, 113100, 0, 0);
            }
        }
        // VALUE=1, INDEX=113101, INSTANCE=0
        public static ParameterAddress P1_113101_0_0
        {
            get
            {
                // First of four consecutive "SINT64" entries, 113101 to 113104, which sit between
                // the two "ModuloPositionMode" indices.
                return new ParameterAddress("SINT64", 1, 113101, 0, 0);
            }
        }
        // VALUE=1, INDEX=113102, INSTANCE=0
        public static ParameterAddress P1_113102_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113102, 0, 0);
            }
        }
        // VALUE=1, INDEX=113103, INSTANCE=0
        public static ParameterAddress P1_113103_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113103, 0, 0);
            }
        }
        // VALUE=1, INDEX=113104, INSTANCE=0
        public static ParameterAddress P1_113104_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113104, 0, 0);
            }
        }
        // VALUE=1, INDEX=113105, INSTANCE=0
        public static ParameterAddress P1_113105_0_0
        {
            get
            {
                // Second "ModuloPositionMode" entry, at 113105. It is followed by "SINT64" at
                // 113106 and 113107.
                return new ParameterAddress("ModuloPositionMode", 1, 113105, 0, 0);
            }
        }
        // VALUE=1, INDEX=113106, INSTANCE=0
        public static ParameterAddress P1_113106_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113106, 0, 0);
            }
        }
        // VALUE=1, INDEX=113107, INSTANCE=0
        public static ParameterAddress P1_113107_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113107, 0, 0);
            }
        }
        // VALUE=1, INDEX=113108, INSTANCE=0
        public static ParameterAddress P1_113108_0_0
        {
            get
            {
                // Index 113108 is the only "UINT32" in the 113100 block. It breaks the run of
                // "SINT64" entries.
                return new ParameterAddress("UINT32", 1, 113108, 0, 0);
            }
        }
        // VALUE=1, INDEX=113109, INSTANCE=0
        public static ParameterAddress P1_113109_0_0
        {
            get
            {
                // Index 113109 is the only "BOOL" in the 113100 block.
                return new ParameterAddress("BOOL", 1, 113109, 0, 0);
            }
        }
        // VALUE=1, INDEX=113110, INSTANCE=0
        public static ParameterAddress P1_113110_0_0
        {
            get
            {
                // Indices 113110 to 113112 close the block with three more "SINT64" entries.
                return new ParameterAddress("SINT64", 1, 113110, 0, 0);
            }
        }
        // VALUE=1, INDEX=113111, INSTANCE=0
        public static ParameterAddress P1_113111_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113111, 0, 0);
            }
        }
        // VALUE=1, INDEX=113112, INSTANCE=0
        public static ParameterAddress P1_113112_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 113112, 0, 0);
            }
        }
        // VALUE=1, INDEX=171, INSTANCE=0
        public static ParameterAddress P1_171_0_0
        {
            get
            {
                // Indices 171, 172 and 173 pass "MMStatus", "MMJobType" and "MMMotionStatus", one
                // string each. These strings appear nowhere else here.
                return new ParameterAddress("MMStatus", 1, 171, 0, 0);
            }
        }
        // VALUE=1, INDEX=172, INSTANCE=0
        public static ParameterAddress P1_172_0_0
        {
            get
            {
                return new ParameterAddress("MMJobType", 1, 172, 0, 0);
            }
        }
        // VALUE=1, INDEX=173, INSTANCE=0
        public static ParameterAddress P1_173_0_0
        {
            get
            {
                return new ParameterAddress("MMMotionStatus", 1, 173, 0, 0);
            }
        }
        // VALUE=1, INDEX=1710, INSTANCE=0
        public static ParameterAddress P1_1710_0_0
        {
            get
            {
                // A long series of level/options pairs starts at 1710. The pairs run at 1710/1711
                // up to 1718/1719, then 1732/1733, 1734/1735, 1737/1738, 1739/1740 and 1741/1742.
                // In each pair the level index is the lower one.
                return new ParameterAddress("DiagnosisLevel", 1, 1710, 0, 0);
            }
        }
        // VALUE=1, INDEX=1711, INSTANCE=0
        public static ParameterAddress P1_1711_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1711, 0, 0);
            }
        }
        // VALUE=1, INDEX=1712, INSTANCE=0
        public static ParameterAddress P1_1712_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 1712, 0, 0);
            }
        }
        // VALUE=1, INDEX=1713, INSTANCE=0
        public static ParameterAddress P1_1713_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1713, 0, 0);
            }
        }
        // VALUE=1, INDEX=1714, INSTANCE=0
        public static ParameterAddress P1_1714_0_0
        {
            get
            {
                // Pair 1714/1715: this level entry matches the options entry one index above it.
                return new ParameterAddress("DiagnosisLevel", 1, 1714, 0, 0);
            }
        }
        // VALUE=1, INDEX=1715, INSTANCE=0
        public static ParameterAddress P1_1715_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1715, 0, 0);
            }
        }
        // VALUE=1, INDEX=1716, INSTANCE=0
        public static ParameterAddress P1_1716_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 1716, 0, 0);
            }
        }
        // VALUE=1, INDEX=1717, INSTANCE=0
        public static ParameterAddress P1_1717_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1717, 0, 0);
            }
        }
        // VALUE=1, INDEX=1718, INSTANCE=0
        public static ParameterAddress P1_1718_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 1718, 0, 0);
            }
        }
        // VALUE=1, INDEX=1719, INSTANCE=0
        public static ParameterAddress P1_1719_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1719, 0, 0);
            }
        }
        // VALUE=1, INDEX=1732, INSTANCE=0
        public static ParameterAddress P1_1732_0_0
        {
            get
            {
                // Pair 1732/1733. Indices 1720 to 1731 have no property here, so the next level
                // entry follows directly after 1719.
                return new ParameterAddress("DiagnosisLevel", 1, 1732, 0, 0);
            }
        }
        // VALUE=1, INDEX=1733, INSTANCE=0
        public static ParameterAddress P1_1733_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1733, 0, 0);
            }
        }
        // VALUE=1, INDEX=1734, INSTANCE=0
        public static ParameterAddress P1_1734_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 1734, 0, 0);
            }
        }
        // VALUE=1, INDEX=1735, INSTANCE=0
        public static ParameterAddress P1_1735_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1735, 0, 0);
            }
        }
        // VALUE=1, INDEX=1737, INSTANCE=0
        public static ParameterAddress P1_1737_0_0
        {
            get
            {
                // Pair 1737/1738. Index 1736 has no property, so pairing is by adjacency to the
                // options entry, not by an even or odd index.
                return new ParameterAddress("DiagnosisLevel", 1, 1737, 0, 0);
            }
        }
        // VALUE=1, INDEX=1738, INSTANCE=0
        public static ParameterAddress P1_1738_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1738, 0, 0);
            }
        }
        // VALUE=1, INDEX=1739, INSTANCE=0
        public static ParameterAddress P1_1739_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 1739, 0, 0);
            }
        }
        // VALUE=1, INDEX=1740, INSTANCE=0
        public static ParameterAddress P1_1740_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1740, 0, 0);
            }
        }
        // VALUE=1, INDEX=1741, INSTANCE=0
        public static ParameterAddress P1_1741_0_0
        {
            get
            {
                // Last pair of the series: level at 1741, options at 1742.
                return new ParameterAddress("DiagnosisLevel", 1, 1741, 0, 0);
            }
        }
        // VALUE=1, INDEX=1742, INSTANCE=0
        public static ParameterAddress P1_1742_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 1742, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280020, INSTANCE=0
        public static ParameterAddress P1_11280020_0_0
        {
            get
            {
                // Ten consecutive indices, 11280020 to 11280029, all pass "UINT32" with last two
                // arguments 0, 0. Each literal is written as a plain integer and fits in a C# int.
                return new ParameterAddress("UINT32", 1, 11280020, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280021, INSTANCE=0
        public static ParameterAddress P1_11280021_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 11280021, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280022, INSTANCE=0
        public static ParameterAddress P1_11280022_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 11280022, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280023, INSTANCE=0
        public static ParameterAddress P1_11280023_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 11280023, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280024, INSTANCE=0
        public static ParameterAddress P1_11280024_0_0
        {
            get
            {
                // Middle of the "UINT32" run. P1_11280024_0_0 passes 1, 11280024, 0, 0.
                return new ParameterAddress("UINT32", 1, 11280024, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280025, INSTANCE=0
        public static ParameterAddress P1_11280025_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 11280025, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280026, INSTANCE=0
        public static ParameterAddress P1_11280026_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 11280026, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280027, INSTANCE=0
        public static ParameterAddress P1_11280027_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 11280027, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280028, INSTANCE=0
        public static ParameterAddress P1_11280028_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 11280028, 0, 0);
            }
        }
        // VALUE=1, INDEX=11280029, INSTANCE=0
        public static ParameterAddress P1_11280029_0_0
        {
            get
            {
                // Final entry of the catalog and of the "UINT32" run. Like every other getter, it
                // builds a new object on each read.
                return new ParameterAddress("UINT32", 1, 11280029, 0, 0);
            }
        }
    }
}
