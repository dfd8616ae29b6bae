/*
 * Exposes a fixed table of parameter addresses as static read-only properties on a static class.
 * Each getter builds a ParameterAddress from a type label string and four integers. The property
 * name spells those integers after "P", joined by underscores. Nothing is cached or shared between
 * properties, and no call order is needed, because every getter only constructs and returns a new
 * value. The entries run in several numeric blocks, ending with a block of fifty entries that
 * differ only in the last integer.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name maps straight to the constructor arguments: P1_121_0_0 yields (1, 121, 0, 0).
        /// The same rule holds for every property here, so a maintainer can read the numbers off
        /// the name. When adding an entry, the name and the literal arguments must be kept in step
        /// by hand, since nothing checks that they agree.
        /// </summary>
        public static ParameterAddress P1_121_0_0
        {
            get
            {
                // The constructor runs again on each read, so two reads of the same property
                // produce separate results. Anything a caller changes on one returned object does
                // not carry over to the next read.
                return new ParameterAddress("UINT32", 1, 121, 0, 0);
            }
        }
        public static ParameterAddress P1_122_0_0
        {
            get
            {
                // This is the first of six properties, 122 through 127, that share the "AmSources"
                // label and differ only in the second integer. The label is a plain string
                // literal, so a misspelling compiles without error.
                return new ParameterAddress("AmSources", 1, 122, 0, 0);
            }
        }
        public static ParameterAddress P1_123_0_0
        {
            get
            {
                return new ParameterAddress("AmSources", 1, 123, 0, 0);
            }
        }
        public static ParameterAddress P1_124_0_0
        {
            get
            {
                return new ParameterAddress("AmSources", 1, 124, 0, 0);
            }
        }
        public static ParameterAddress P1_125_0_0
        {
            get
            {
                return new ParameterAddress("AmSources", 1, 125, 0, 0);
            }
        }
        public static ParameterAddress P1_126_0_0
        {
            get
            {
                return new ParameterAddress("AmSources", 1, 126, 0, 0);
            }
        }
        public static ParameterAddress P1_127_0_0
        {
            get
            {
                // 127 closes the "AmSources" run. The next entries, 128 and 129, switch to the
                // "SINT64" label with the other three integers unchanged.
                return new ParameterAddress("AmSources", 1, 127, 0, 0);
            }
        }
        public static ParameterAddress P1_128_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 128, 0, 0);
            }
        }
        public static ParameterAddress P1_129_0_0
        {
            get
            {
                // 129 is the last of the three-digit numbers in this block. The block then
                // continues with four-digit numbers from 1210 upward rather than 130.
                return new ParameterAddress("SINT64", 1, 129, 0, 0);
            }
        }
        /// <summary>
        /// The name differs from P1_121_0_0 only by an extra digit, yet the second argument is
        /// 1210, not 121. Because the digits run together in the name, P1_1210_0_0 and P1_121_0_0
        /// are easy to confuse when scanning or auto-completing, though they address different
        /// numbers.
        /// </summary>
        public static ParameterAddress P1_1210_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 1210, 0, 0);
            }
        }
        public static ParameterAddress P1_1211_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 1211, 0, 0);
            }
        }
        public static ParameterAddress P1_1212_0_0
        {
            get
            {
                // 1212 carries "UINT32" while its neighbours 1211 and 1213 carry "FLOAT32". The
                // label is set per entry, not per range, so adjacent numbers cannot be assumed to
                // share a type.
                return new ParameterAddress("UINT32", 1, 1212, 0, 0);
            }
        }
        public static ParameterAddress P1_1213_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 1213, 0, 0);
            }
        }
        public static ParameterAddress P1_1214_0_0
        {
            get
            {
                // 1214 is the only "BOOL" entry in the 121x block. 8619 is the only other "BOOL"
                // entry in the whole table.
                return new ParameterAddress("BOOL", 1, 1214, 0, 0);
            }
        }
        public static ParameterAddress P1_1215_0_0
        {
            get
            {
                // 1215 closes the 121x block with "UINT32", the same label as the block's first
                // entry, 121.
                return new ParameterAddress("UINT32", 1, 1215, 0, 0);
            }
        }
        public static ParameterAddress P1_860_0_0
        {
            get
            {
                // 860 is a three-digit number, and the entries that follow use four-digit numbers
                // starting with 8601. The same digit-running pattern as 121 and 1210 applies here:
                // P1_860_0_0 and P1_8601_0_0 carry unrelated second arguments.
                return new ParameterAddress("AutotuningStatus", 1, 860, 0, 0);
            }
        }
        public static ParameterAddress P1_8601_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8601, 0, 0);
            }
        }
        public static ParameterAddress P1_8602_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8602, 0, 0);
            }
        }
        public static ParameterAddress P1_8603_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8603, 0, 0);
            }
        }
        public static ParameterAddress P1_8604_0_0
        {
            get
            {
                // 8604 and 8605 form a "DiagnosisLevel" then "DiagnosisOptions" pair. The same
                // pairing recurs at 8636/8637, 8638/8639 and 8640/8641, each time with the even
                // number first.
                return new ParameterAddress("DiagnosisLevel", 1, 8604, 0, 0);
            }
        }
        public static ParameterAddress P1_8605_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 8605, 0, 0);
            }
        }
        /// <summary>
        /// The properties appear out of numeric order here: 8615 to 8617 come before 8611 to 8614.
        /// Declaration order has no effect on any value returned, so new entries can go anywhere in
        /// the class. Finding an existing one by scanning for a numeric position is unreliable,
        /// however.
        /// </summary>
        public static ParameterAddress P1_8615_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8615, 0, 0);
            }
        }
        public static ParameterAddress P1_8616_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8616, 0, 0);
            }
        }
        public static ParameterAddress P1_8617_0_0
        {
            get
            {
                // 8617 is the only entry with the "TypeNoiseSignal" label in this table.
                return new ParameterAddress("TypeNoiseSignal", 1, 8617, 0, 0);
            }
        }
        public static ParameterAddress P1_8611_0_0
        {
            get
            {
                // 8611 through 8614 are four consecutive "FLOAT32" entries placed after 8617. The
                // gap left between 8605 and 8611 (8606 to 8610) has no property in this class.
                return new ParameterAddress("FLOAT32", 1, 8611, 0, 0);
            }
        }
        public static ParameterAddress P1_8612_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8612, 0, 0);
            }
        }
        public static ParameterAddress P1_8613_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8613, 0, 0);
            }
        }
        public static ParameterAddress P1_8614_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8614, 0, 0);
            }
        }
        public static ParameterAddress P1_8618_0_0
        {
            get
            {
                // 8618 continues the "FLOAT32" entries, bridging the out-of-order 8611 to 8614
                // block and the "BOOL" at 8619.
                return new ParameterAddress("FLOAT32", 1, 8618, 0, 0);
            }
        }
        public static ParameterAddress P1_8619_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 8619, 0, 0);
            }
        }
        public static ParameterAddress P1_8620_0_0
        {
            get
            {
                // 8620 opens a run with the label sequence "UINT08", "SINT64", then four "FLOAT32"
                // for 8622 to 8625. The block at 8630 to 8635 repeats exactly the same label
                // sequence ten numbers higher.
                return new ParameterAddress("UINT08", 1, 8620, 0, 0);
            }
        }
        public static ParameterAddress P1_8621_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 8621, 0, 0);
            }
        }
        public static ParameterAddress P1_8622_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8622, 0, 0);
            }
        }
        public static ParameterAddress P1_8623_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8623, 0, 0);
            }
        }
        public static ParameterAddress P1_8624_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8624, 0, 0);
            }
        }
        public static ParameterAddress P1_8625_0_0
        {
            get
            {
                // 8625 ends the first of the two parallel runs. Numbers 8626 to 8629 are skipped
                // before the second run starts at 8630.
                return new ParameterAddress("FLOAT32", 1, 8625, 0, 0);
            }
        }
        public static ParameterAddress P1_8630_0_0
        {
            get
            {
                // This is the second "UINT08" entry. Its pattern lines up with 8620: second
                // argument 8630 against 8620, followed by "SINT64" at 8631 and "FLOAT32" at 8632
                // to 8635.
                return new ParameterAddress("UINT08", 1, 8630, 0, 0);
            }
        }
        public static ParameterAddress P1_8631_0_0
        {
            get
            {
                return new ParameterAddress("SINT64", 1, 8631, 0, 0);
            }
        }
        public static ParameterAddress P1_8632_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8632, 0, 0);
            }
        }
        public static ParameterAddress P1_8633_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8633, 0, 0);
            }
        }
        public static ParameterAddress P1_8634_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8634, 0, 0);
            }
        }
        public static ParameterAddress P1_8635_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 8635, 0, 0);
            }
        }
        public static ParameterAddress P1_8636_0_0
        {
            get
            {
                // 8636 begins three consecutive "DiagnosisLevel"/"DiagnosisOptions" pairs that run
                // through 8641. Each pair occupies an even number and the odd number after it.
                return new ParameterAddress("DiagnosisLevel", 1, 8636, 0, 0);
            }
        }
        public static ParameterAddress P1_8637_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 8637, 0, 0);
            }
        }
        public static ParameterAddress P1_8638_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 8638, 0, 0);
            }
        }
        public static ParameterAddress P1_8639_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 8639, 0, 0);
            }
        }
        public static ParameterAddress P1_8640_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 8640, 0, 0);
            }
        }
        public static ParameterAddress P1_8641_0_0
        {
            get
            {
                // 8641 is the highest second argument in the table and closes the last
                // "DiagnosisOptions" entry.
                return new ParameterAddress("DiagnosisOptions", 1, 8641, 0, 0);
            }
        }
        public static ParameterAddress P1_1191_0_0
        {
            get
            {
                // 1191 is a single "UINT32" entry that precedes the 1192 block. Like every entry
                // before the 1192 block, its last two integers are zero.
                return new ParameterAddress("UINT32", 1, 1191, 0, 0);
            }
        }
        /// <summary>
        /// From here to the end, all fifty properties use "CHAR" with (1, 1192, 0, n), where n runs
        /// from 0 to 49 with no gaps. Reaching the kth element means naming P1_1192_0_k directly.
        /// No indexer or collection covers this block, so code that needs every element must read
        /// each property by name.
        /// </summary>
        public static ParameterAddress P1_1192_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 0);
            }
        }
        public static ParameterAddress P1_1192_0_1
        {
            get
            {
                // This is the first entry in the table whose last argument is nonzero. Only the
                // 1192 block varies that position, and the third argument stays 0 throughout.
                return new ParameterAddress("CHAR", 1, 1192, 0, 1);
            }
        }
        public static ParameterAddress P1_1192_0_2
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 2);
            }
        }
        public static ParameterAddress P1_1192_0_3
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 3);
            }
        }
        public static ParameterAddress P1_1192_0_4
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 4);
            }
        }
        public static ParameterAddress P1_1192_0_5
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 5);
            }
        }
        public static ParameterAddress P1_1192_0_6
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 6);
            }
        }
        public static ParameterAddress P1_1192_0_7
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 7);
            }
        }
        public static ParameterAddress P1_1192_0_8
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 8);
            }
        }
        public static ParameterAddress P1_1192_0_9
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 9);
            }
        }
        public static ParameterAddress P1_1192_0_10
        {
            get
            {
                // From n = 10 the suffix has two digits, as in P1_1192_0_10, giving (1, 1192, 0,
                // 10). Because the parts are separated by underscores, this name cannot be
                // confused with P1_1192_0_1.
                return new ParameterAddress("CHAR", 1, 1192, 0, 10);
            }
        }
        public static ParameterAddress P1_1192_0_11
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 11);
            }
        }
        public static ParameterAddress P1_1192_0_12
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 12);
            }
        }
        public static ParameterAddress P1_1192_0_13
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 13);
            }
        }
        public static ParameterAddress P1_1192_0_14
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 14);
            }
        }
        public static ParameterAddress P1_1192_0_15
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 15);
            }
        }
        public static ParameterAddress P1_1192_0_16
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 16);
            }
        }
        public static ParameterAddress P1_1192_0_17
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 17);
            }
        }
        public static ParameterAddress P1_1192_0_18
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 18);
            }
        }
        public static ParameterAddress P1_1192_0_19
        {
            get
            {
                // At n = 19 the pattern is unchanged. Every step in this block raises only the
                // last argument by one, with no skipped values, so its thirtieth entry, for
                // example, is P1_1192_0_29.
                return new ParameterAddress("CHAR", 1, 1192, 0, 19);
            }
        }
        public static ParameterAddress P1_1192_0_20
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 20);
            }
        }
        public static ParameterAddress P1_1192_0_21
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 21);
            }
        }
        public static ParameterAddress P1_1192_0_22
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 22);
            }
        }
        public static ParameterAddress P1_1192_0_23
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 23);
            }
        }
        public static ParameterAddress P1_1192_0_24
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 24);
            }
        }
        public static ParameterAddress P1_1192_0_25
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 25);
            }
        }
        public static ParameterAddress P1_1192_0_26
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 26);
            }
        }
        public static ParameterAddress P1_1192_0_27
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 27);
            }
        }
        public static ParameterAddress P1_1192_0_28
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 28);
            }
        }
        public static ParameterAddress P1_1192_0_29
        {
            get
            {
                // n = 29 marks the thirtieth element of the block, counting from zero.
                return new ParameterAddress("CHAR", 1, 1192, 0, 29);
            }
        }
        public static ParameterAddress P1_1192_0_30
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 30);
            }
        }
        public static ParameterAddress P1_1192_0_31
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 31);
            }
        }
        public static ParameterAddress P1_1192_0_32
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 32);
            }
        }
        public static ParameterAddress P1_1192_0_33
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 33);
            }
        }
        public static ParameterAddress P1_1192_0_34
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 34);
            }
        }
        public static ParameterAddress P1_1192_0_35
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 35);
            }
        }
        public static ParameterAddress P1_1192_0_36
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 36);
            }
        }
        public static ParameterAddress P1_1192_0_37
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 37);
            }
        }
        public static ParameterAddress P1_1192_0_38
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 38);
            }
        }
        public static ParameterAddress P1_1192_0_39
        {
            get
            {
                // n = 39 leaves ten more entries, 40 through 49, before the block ends.
                return new ParameterAddress("CHAR", 1, 1192, 0, 39);
            }
        }
        public static ParameterAddress P1_1192_0_40
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 40);
            }
        }
        public static ParameterAddress P1_1192_0_41
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 41);
            }
        }
        public static ParameterAddress P1_1192_0_42
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 42);
            }
        }
        public static ParameterAddress P1_1192_0_43
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 43);
            }
        }
        public static ParameterAddress P1_1192_0_44
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 44);
            }
        }
        public static ParameterAddress P1_1192_0_45
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 45);
            }
        }
        public static ParameterAddress P1_1192_0_46
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 46);
            }
        }
        public static ParameterAddress P1_1192_0_47
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 47);
            }
        }
        public static ParameterAddress P1_1192_0_48
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 1192, 0, 48);
            }
        }
        public static ParameterAddress P1_1192_0_49
        {
            get
            {
                // n = 49 is the last element, which makes fifty entries in the 1192 block. Any
                // address with a higher last argument has no property here and would need a new
                // getter written in the same form.
                return new ParameterAddress("CHAR", 1, 1192, 0, 49);
            }
        }
    }
}
