/*
 * Exposes a fixed catalogue of ParameterAddress values as static read-only properties, each built
 * only from literals and taking no input. The property name spells out the four integers passed to
 * the constructor, joined by underscores after the leading P. The first constructor argument is a
 * type-name string such as "FLOAT32" or "DiagnosisLevel". No field backs any property, so every
 * read constructs a new ParameterAddress, nothing is cached between reads, and the properties can
 * be read in any order. In every property here the first integer is 1 and the third is 0; only the
 * second and fourth integers vary.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        #region Static Properties

        /// <summary>
        /// Opens the run for 1841, whose last integer climbs from 3 to 15 in steps of one, all with
        /// the type string "MMComparatorType". The name and the literals must stay in step:
        /// renaming a property or editing one literal on its own would leave the name describing a
        /// different address than the one it builds.
        /// </summary>
        public static ParameterAddress P1_1841_0_3
        {
            // Worked example: reading P1_1841_0_3 calls the constructor with ("MMComparatorType",
            // 1, 1841, 0, 3). The digits after P map to the four integers in order, so P1 gives 1,
            // 1841 gives 1841, and the last two segments give 0 and 3.
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 3); }
        }

        public static ParameterAddress P1_1841_0_4
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 4); }
        }

        public static ParameterAddress P1_1841_0_5
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 5); }
        }

        public static ParameterAddress P1_1841_0_6
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 6); }
        }

        public static ParameterAddress P1_1841_0_7
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 7); }
        }

        public static ParameterAddress P1_1841_0_8
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 8); }
        }

        public static ParameterAddress P1_1841_0_9
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 9); }
        }

        public static ParameterAddress P1_1841_0_10
        {
            // From 10 upward the last integer has two digits, which only lengthens the name; the
            // mapping is unchanged, so P1_1841_0_10 still yields 1, 1841, 0, 10.
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 10); }
        }

        public static ParameterAddress P1_1841_0_11
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 11); }
        }

        public static ParameterAddress P1_1841_0_12
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 12); }
        }

        public static ParameterAddress P1_1841_0_13
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 13); }
        }

        public static ParameterAddress P1_1841_0_14
        {
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 14); }
        }

        public static ParameterAddress P1_1841_0_15
        {
            // The 1841 run ends at 15, the same upper bound the following runs use, which gives
            // 1841 thirteen properties in all.
            get { return new ParameterAddress("MMComparatorType", 1, 1841, 0, 15); }
        }

        /// <summary>
        /// The 1842 run has sixteen properties, with the last integer running from 0 through 15,
        /// all typed "SINT32". Within each run the type string stays the same and only the last
        /// integer changes.
        /// </summary>
        public static ParameterAddress P1_1842_0_0
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 0); }
        }

        public static ParameterAddress P1_1842_0_1
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 1); }
        }

        public static ParameterAddress P1_1842_0_2
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 2); }
        }

        public static ParameterAddress P1_1842_0_3
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 3); }
        }

        public static ParameterAddress P1_1842_0_4
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 4); }
        }

        public static ParameterAddress P1_1842_0_5
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 5); }
        }

        public static ParameterAddress P1_1842_0_6
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 6); }
        }

        public static ParameterAddress P1_1842_0_7
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 7); }
        }

        public static ParameterAddress P1_1842_0_8
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 8); }
        }

        public static ParameterAddress P1_1842_0_9
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 9); }
        }

        public static ParameterAddress P1_1842_0_10
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 10); }
        }

        public static ParameterAddress P1_1842_0_11
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 11); }
        }

        public static ParameterAddress P1_1842_0_12
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 12); }
        }

        public static ParameterAddress P1_1842_0_13
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 13); }
        }

        public static ParameterAddress P1_1842_0_14
        {
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 14); }
        }

        public static ParameterAddress P1_1842_0_15
        {
            // The final 1842 entry passes 15, matching the upper bound of the 1841 run above.
            get { return new ParameterAddress("SINT32", 1, 1842, 0, 15); }
        }

        /// <summary>
        /// The 1843 run has the same shape, sixteen properties from 0 to 15, but passes "FLOAT32"
        /// as the type string. Its entries therefore differ from the 1842 entries at the same
        /// position in both the second integer and the type.
        /// </summary>
        public static ParameterAddress P1_1843_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 0); }
        }

        public static ParameterAddress P1_1843_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 1); }
        }

        public static ParameterAddress P1_1843_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 2); }
        }

        public static ParameterAddress P1_1843_0_3
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 3); }
        }

        public static ParameterAddress P1_1843_0_4
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 4); }
        }

        public static ParameterAddress P1_1843_0_5
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 5); }
        }

        public static ParameterAddress P1_1843_0_6
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 6); }
        }

        public static ParameterAddress P1_1843_0_7
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 7); }
        }

        public static ParameterAddress P1_1843_0_8
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 8); }
        }

        public static ParameterAddress P1_1843_0_9
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 9); }
        }

        public static ParameterAddress P1_1843_0_10
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 10); }
        }

        public static ParameterAddress P1_1843_0_11
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 11); }
        }

        public static ParameterAddress P1_1843_0_12
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 12); }
        }

        public static ParameterAddress P1_1843_0_13
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 13); }
        }

        public static ParameterAddress P1_1843_0_14
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 14); }
        }

        public static ParameterAddress P1_1843_0_15
        {
            get { return new ParameterAddress("FLOAT32", 1, 1843, 0, 15); }
        }

        /// <summary>
        /// The 1844 run covers 0 to 15 with the type string "RecordTableDataFieldUnion". The 1845
        /// run below passes the same string, so the type alone does not tell two addresses apart;
        /// only the second integer distinguishes P1_1844_0_n from P1_1845_0_n.
        /// </summary>
        public static ParameterAddress P1_1844_0_0
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 0); }
        }

        public static ParameterAddress P1_1844_0_1
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 1); }
        }

        public static ParameterAddress P1_1844_0_2
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 2); }
        }

        public static ParameterAddress P1_1844_0_3
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 3); }
        }

        public static ParameterAddress P1_1844_0_4
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 4); }
        }

        public static ParameterAddress P1_1844_0_5
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 5); }
        }

        public static ParameterAddress P1_1844_0_6
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 6); }
        }

        public static ParameterAddress P1_1844_0_7
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 7); }
        }

        public static ParameterAddress P1_1844_0_8
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 8); }
        }

        public static ParameterAddress P1_1844_0_9
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 9); }
        }

        public static ParameterAddress P1_1844_0_10
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 10); }
        }

        public static ParameterAddress P1_1844_0_11
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 11); }
        }

        public static ParameterAddress P1_1844_0_12
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 12); }
        }

        public static ParameterAddress P1_1844_0_13
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 13); }
        }

        public static ParameterAddress P1_1844_0_14
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 14); }
        }

        public static ParameterAddress P1_1844_0_15
        {
            // The 1844 run closes at 15, with sixteen entries like the 1842 and 1843 runs.
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1844, 0, 15); }
        }

        /// <summary>
        /// The 1845 run mirrors 1844 exactly: the same type string and the same 0 to 15 range for
        /// the last integer. A change made to one of these two runs has to be checked against the
        /// other if they are meant to stay parallel.
        /// </summary>
        public static ParameterAddress P1_1845_0_0
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 0); }
        }

        public static ParameterAddress P1_1845_0_1
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 1); }
        }

        public static ParameterAddress P1_1845_0_2
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 2); }
        }

        public static ParameterAddress P1_1845_0_3
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 3); }
        }

        public static ParameterAddress P1_1845_0_4
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 4); }
        }

        public static ParameterAddress P1_1845_0_5
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 5); }
        }

        public static ParameterAddress P1_1845_0_6
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 6); }
        }

        public static ParameterAddress P1_1845_0_7
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 7); }
        }

        public static ParameterAddress P1_1845_0_8
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 8); }
        }

        public static ParameterAddress P1_1845_0_9
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 9); }
        }

        public static ParameterAddress P1_1845_0_10
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 10); }
        }

        public static ParameterAddress P1_1845_0_11
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 11); }
        }

        public static ParameterAddress P1_1845_0_12
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 12); }
        }

        public static ParameterAddress P1_1845_0_13
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 13); }
        }

        public static ParameterAddress P1_1845_0_14
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 14); }
        }

        public static ParameterAddress P1_1845_0_15
        {
            get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1845, 0, 15); }
        }

        /// <summary>
        /// 1846 gets a single property with last integer 0 instead of a run, and it carries its own
        /// type string, "MMMotionStatus".
        /// </summary>
        public static ParameterAddress P1_1846_0_0
        {
            get { return new ParameterAddress("MMMotionStatus", 1, 1846, 0, 0); }
        }

        /// <summary>
        /// Four single entries for 1850 to 1853 alternate between "DiagnosisLevel" and
        /// "DiagnosisOptions". The even second integers, 1850 and 1852, carry the level type, and
        /// the odd ones, 1851 and 1853, carry the options type, so each level entry is followed by
        /// an options entry one number higher.
        /// </summary>
        public static ParameterAddress P1_1850_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 1850, 0, 0); }
        }

        public static ParameterAddress P1_1851_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 1851, 0, 0); }
        }

        public static ParameterAddress P1_1852_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 1852, 0, 0); }
        }

        public static ParameterAddress P1_1853_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 1853, 0, 0); }
        }

        /// <summary>
        /// The 2210 group has only three properties, with the last integer running from 0 to 2, all
        /// typed "FLOAT32". Code that walks the last integer must stop at 2 here rather than at 15.
        /// </summary>
        public static ParameterAddress P1_2210_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2210, 0, 0); }
        }

        public static ParameterAddress P1_2210_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2210, 0, 1); }
        }

        public static ParameterAddress P1_2210_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2210, 0, 2); }
        }

        /// <summary>
        /// 2211 repeats the 2210 shape: three "FLOAT32" entries whose last integer is 0, 1 and 2.
        /// </summary>
        public static ParameterAddress P1_2211_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2211, 0, 0); }
        }

        public static ParameterAddress P1_2211_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2211, 0, 1); }
        }

        public static ParameterAddress P1_2211_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2211, 0, 2); }
        }

        /// <summary>
        /// From 2215 on, each second integer has a single property whose last integer is 0. Most of
        /// these pass "FLOAT32", so the few that pass another type string need attention when an
        /// entry is added or moved.
        /// </summary>
        public static ParameterAddress P1_2215_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2215, 0, 0); }
        }

        public static ParameterAddress P1_2216_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2216, 0, 0); }
        }

        /// <summary>
        /// 2217 is the only entry in this stretch typed "SINT64"; its neighbours at 2216 and 2218
        /// are both "FLOAT32". Copying a neighbouring line to create a new entry would carry the
        /// wrong type string unless it is edited.
        /// </summary>
        public static ParameterAddress P1_2217_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 2217, 0, 0); }
        }

        public static ParameterAddress P1_2218_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2218, 0, 0); }
        }

        /// <summary>
        /// For 2219, as for 2215 and 2216 above, only the second integer sets the entry apart from
        /// its "FLOAT32" neighbours.
        /// </summary>
        public static ParameterAddress P1_2219_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2219, 0, 0); }
        }

        public static ParameterAddress P1_2220_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2220, 0, 0); }
        }

        /// <summary>
        /// The closing pair again puts "DiagnosisLevel" on one second integer and
        /// "DiagnosisOptions" on the next, as at 1850 to 1853. Here the level entry falls on the
        /// odd number 2221, so the even-for-level pattern of that earlier block does not carry
        /// over.
        /// </summary>
        public static ParameterAddress P1_2221_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 1, 2221, 0, 0); }
        }

        /// <summary>
        /// The last property follows the same rule as the rest: P1_2222_0_0 reads as 1, 2222, 0, 0,
        /// paired with the type string "DiagnosisOptions".
        /// </summary>
        public static ParameterAddress P1_2222_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 2222, 0, 0); }
        }

        #endregion
    }
}
