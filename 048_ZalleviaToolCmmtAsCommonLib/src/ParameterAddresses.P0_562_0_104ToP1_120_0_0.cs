/*
 * Supplies named ParameterAddress values: each static property builds a new ParameterAddress from
 * a string literal and four integers, and the property name repeats those four integers in order
 * after the letter P. Nothing is stored in the class, so no state is shared between properties or
 * between calls, and the properties can be read in any order at any time. The string differs from
 * entry to entry, so it cannot be inferred from the name and has to be read from each line. Most
 * entries pass 0 as the first integer. The P1 entries at the end pass 1.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// This starts a run of sixteen BOOL entries that share the arguments 0, 562 and 0 and
        /// differ only in the last one, which runs from 104 to 119. The final name segment must
        /// match that last argument: P0_562_0_104 passes 104, and P0_562_0_119 passes 119.
        /// </summary>
        public static ParameterAddress P0_562_0_104
        {
            // Because the getter is expression-bodied, each read runs the constructor again and
            // nothing is cached. A caller that needs one instance kept across several uses must
            // hold on to the value it got back.
            get => new ParameterAddress("BOOL", 0, 562, 0, 104);
        }
        public static ParameterAddress P0_562_0_105
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 105);
        }
        public static ParameterAddress P0_562_0_106
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 106);
        }
        public static ParameterAddress P0_562_0_107
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 107);
        }
        public static ParameterAddress P0_562_0_108
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 108);
        }
        public static ParameterAddress P0_562_0_109
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 109);
        }
        public static ParameterAddress P0_562_0_110
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 110);
        }
        public static ParameterAddress P0_562_0_111
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 111);
        }
        /// <summary>
        /// In this run, adding an entry means bumping the last argument and the name together.
        /// P0_562_0_112 passes 112, and a mismatch between the two would still compile.
        /// </summary>
        public static ParameterAddress P0_562_0_112
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 112);
        }
        public static ParameterAddress P0_562_0_113
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 113);
        }
        public static ParameterAddress P0_562_0_114
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 114);
        }
        public static ParameterAddress P0_562_0_115
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 115);
        }
        public static ParameterAddress P0_562_0_116
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 116);
        }
        public static ParameterAddress P0_562_0_117
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 117);
        }
        public static ParameterAddress P0_562_0_118
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 118);
        }
        public static ParameterAddress P0_562_0_119
        {
            get => new ParameterAddress("BOOL", 0, 562, 0, 119);
        }
        /// <summary>
        /// Entries are not in numeric order here: 5600 follows 562, and later 11240 follows 103107.
        /// Members are reached by name, so their order has no effect on behaviour, but each
        /// property name must stay unique within the class.
        /// </summary>
        public static ParameterAddress P0_5600_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5600, 0, 0);
        }
        public static ParameterAddress P0_5601_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5601, 0, 0);
        }
        /// <summary>
        /// In the 103100 to 103105 run, the string does not follow a simple pattern. 103101 and
        /// 103104 pass UINT32, and the other four pass UINT16. Check the string before copying a
        /// neighbouring line to add an entry.
        /// </summary>
        public static ParameterAddress P0_103100_0_0
        {
            get => new ParameterAddress("UINT16", 0, 103100, 0, 0);
        }
        public static ParameterAddress P0_103101_0_0
        {
            get => new ParameterAddress("UINT32", 0, 103101, 0, 0);
        }
        public static ParameterAddress P0_103102_0_0
        {
            get => new ParameterAddress("UINT16", 0, 103102, 0, 0);
        }
        public static ParameterAddress P0_103103_0_0
        {
            get => new ParameterAddress("UINT16", 0, 103103, 0, 0);
        }
        public static ParameterAddress P0_103104_0_0
        {
            get => new ParameterAddress("UINT32", 0, 103104, 0, 0);
        }
        public static ParameterAddress P0_103105_0_0
        {
            get => new ParameterAddress("UINT16", 0, 103105, 0, 0);
        }
        public static ParameterAddress P0_103106_0_0
        {
            // The compiler does not check the text of string literals, so a misspelt value such as
            // the one passed for 103106 and 103107 would still build.
            get => new ParameterAddress("DiagnosisTriggerEvent", 0, 103106, 0, 0);
        }
        public static ParameterAddress P0_103107_0_0
        {
            get => new ParameterAddress("DiagnosisTriggerEvent", 0, 103107, 0, 0);
        }
        public static ParameterAddress P0_11240_0_0
        {
            get => new ParameterAddress("UINT32", 0, 11240, 0, 0);
        }
        /// <summary>
        /// Four consecutive FLOAT32 entries, 520 through 523, all with the other arguments 0, 0 and
        /// 0.
        /// </summary>
        public static ParameterAddress P0_520_0_0
        {
            get => new ParameterAddress("FLOAT32", 0, 520, 0, 0);
        }
        public static ParameterAddress P0_521_0_0
        {
            get => new ParameterAddress("FLOAT32", 0, 521, 0, 0);
        }
        public static ParameterAddress P0_522_0_0
        {
            get => new ParameterAddress("FLOAT32", 0, 522, 0, 0);
        }
        public static ParameterAddress P0_523_0_0
        {
            get => new ParameterAddress("FLOAT32", 0, 523, 0, 0);
        }
        /// <summary>
        /// From 5214 to 5229, the string alternates with the number. Even numbers pass
        /// DiagnosisLevel and odd numbers pass DiagnosisOptions: 5214 is DiagnosisLevel, 5215 is
        /// DiagnosisOptions, and so on up to 5229, which is DiagnosisOptions. That gives eight
        /// Level-then-Options pairs.
        /// </summary>
        public static ParameterAddress P0_5214_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5214, 0, 0);
        }
        public static ParameterAddress P0_5215_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5215, 0, 0);
        }
        public static ParameterAddress P0_5216_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5216, 0, 0);
        }
        public static ParameterAddress P0_5217_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5217, 0, 0);
        }
        public static ParameterAddress P0_5218_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5218, 0, 0);
        }
        public static ParameterAddress P0_5219_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5219, 0, 0);
        }
        public static ParameterAddress P0_5220_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5220, 0, 0);
        }
        public static ParameterAddress P0_5221_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5221, 0, 0);
        }
        public static ParameterAddress P0_5222_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5222, 0, 0);
        }
        public static ParameterAddress P0_5223_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5223, 0, 0);
        }
        public static ParameterAddress P0_5224_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5224, 0, 0);
        }
        public static ParameterAddress P0_5225_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5225, 0, 0);
        }
        public static ParameterAddress P0_5226_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5226, 0, 0);
        }
        public static ParameterAddress P0_5227_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5227, 0, 0);
        }
        public static ParameterAddress P0_5228_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 5228, 0, 0);
        }
        public static ParameterAddress P0_5229_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5229, 0, 0);
        }
        /// <summary>
        /// Eight UINT32 entries with consecutive numbers from 5230 to 5237 follow the Level/Options
        /// pairs.
        /// </summary>
        public static ParameterAddress P0_5230_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5230, 0, 0);
        }
        public static ParameterAddress P0_5231_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5231, 0, 0);
        }
        public static ParameterAddress P0_5232_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5232, 0, 0);
        }
        public static ParameterAddress P0_5233_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5233, 0, 0);
        }
        public static ParameterAddress P0_5234_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5234, 0, 0);
        }
        public static ParameterAddress P0_5235_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5235, 0, 0);
        }
        public static ParameterAddress P0_5236_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5236, 0, 0);
        }
        public static ParameterAddress P0_5237_0_0
        {
            get => new ParameterAddress("UINT32", 0, 5237, 0, 0);
        }
        /// <summary>
        /// The same Level-then-Options pairing appears for 4 and 5 and for 6 and 7. The lower
        /// number passes DiagnosisLevel and the next one passes DiagnosisOptions.
        /// </summary>
        public static ParameterAddress P0_4_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 4, 0, 0);
        }
        public static ParameterAddress P0_5_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 5, 0, 0);
        }
        public static ParameterAddress P0_6_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 6, 0, 0);
        }
        public static ParameterAddress P0_7_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 7, 0, 0);
        }
        public static ParameterAddress P0_112601_0_0
        {
            get => new ParameterAddress("BOOL", 0, 112601, 0, 0);
        }
        public static ParameterAddress P0_112602_0_0
        {
            get => new ParameterAddress("UINT32", 0, 112602, 0, 0);
        }
        /// <summary>
        /// The 9301 and 9302 pair follows the same Level-then-Options order even though 9301 is
        /// odd. So the pairing depends on position within the pair, not on whether the number is
        /// even or odd.
        /// </summary>
        public static ParameterAddress P0_9301_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 9301, 0, 0);
        }
        public static ParameterAddress P0_9302_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 9302, 0, 0);
        }
        /// <summary>
        /// Seven UINT08 entries, 9303 through 9309, follow the 9301 and 9302 pair.
        /// </summary>
        public static ParameterAddress P0_9303_0_0
        {
            get => new ParameterAddress("UINT08", 0, 9303, 0, 0);
        }
        public static ParameterAddress P0_9304_0_0
        {
            get => new ParameterAddress("UINT08", 0, 9304, 0, 0);
        }
        public static ParameterAddress P0_9305_0_0
        {
            get => new ParameterAddress("UINT08", 0, 9305, 0, 0);
        }
        public static ParameterAddress P0_9306_0_0
        {
            get => new ParameterAddress("UINT08", 0, 9306, 0, 0);
        }
        public static ParameterAddress P0_9307_0_0
        {
            get => new ParameterAddress("UINT08", 0, 9307, 0, 0);
        }
        public static ParameterAddress P0_9308_0_0
        {
            get => new ParameterAddress("UINT08", 0, 9308, 0, 0);
        }
        public static ParameterAddress P0_9309_0_0
        {
            get => new ParameterAddress("UINT08", 0, 9309, 0, 0);
        }
        /// <summary>
        /// 5812 is the only entry in this class that passes SyncModes.
        /// </summary>
        public static ParameterAddress P0_5812_0_0
        {
            get => new ParameterAddress("SyncModes", 0, 5812, 0, 0);
        }
        /// <summary>
        /// 800 to 803 mixes strings within one run. 800 is UINT32, 801 and 802 form a
        /// Level-then-Options pair, and 803 is FLOAT32.
        /// </summary>
        public static ParameterAddress P0_800_0_0
        {
            get => new ParameterAddress("UINT32", 0, 800, 0, 0);
        }
        public static ParameterAddress P0_801_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 801, 0, 0);
        }
        public static ParameterAddress P0_802_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 802, 0, 0);
        }
        public static ParameterAddress P0_803_0_0
        {
            get => new ParameterAddress("FLOAT32", 0, 803, 0, 0);
        }
        /// <summary>
        /// 20810 and 20811 form another Level-then-Options pair, and the two BOOL entries 20812 and
        /// 20813 follow it.
        /// </summary>
        public static ParameterAddress P0_20810_0_0
        {
            get => new ParameterAddress("DiagnosisLevel", 0, 20810, 0, 0);
        }
        public static ParameterAddress P0_20811_0_0
        {
            get => new ParameterAddress("DiagnosisOptions", 0, 20811, 0, 0);
        }
        public static ParameterAddress P0_20812_0_0
        {
            get => new ParameterAddress("BOOL", 0, 20812, 0, 0);
        }
        public static ParameterAddress P0_20813_0_0
        {
            get => new ParameterAddress("BOOL", 0, 20813, 0, 0);
        }
        /// <summary>
        /// 526783 is above 65535, so the constructor parameter that receives the second integer
        /// cannot be a 16-bit type. The int literal has to convert implicitly to that parameter's
        /// type.
        /// </summary>
        public static ParameterAddress P0_526783_0_0
        {
            get => new ParameterAddress("FLOAT32", 0, 526783, 0, 0);
        }
        public static ParameterAddress P0_526784_0_0
        {
            get => new ParameterAddress("FLOAT32", 0, 526784, 0, 0);
        }
        /// <summary>
        /// From here to the end, the first integer is 1, and the name's P1 prefix tracks it. For
        /// 201, 202, 206 and 26848, a second entry passes 1 as the third integer: P1_201_1_0 passes
        /// 1, 201, 1 and 0, while P1_201_0_0 passes 1, 201, 0 and 0.
        /// </summary>
        public static ParameterAddress P1_201_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 201, 0, 0);
        }
        public static ParameterAddress P1_201_1_0
        {
            get => new ParameterAddress("FLOAT32", 1, 201, 1, 0);
        }
        public static ParameterAddress P1_202_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 202, 0, 0);
        }
        public static ParameterAddress P1_202_1_0
        {
            get => new ParameterAddress("FLOAT32", 1, 202, 1, 0);
        }
        public static ParameterAddress P1_206_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 206, 0, 0);
        }
        public static ParameterAddress P1_206_1_0
        {
            get => new ParameterAddress("FLOAT32", 1, 206, 1, 0);
        }
        /// <summary>
        /// Both entries for 26848 pass FeedForwardSink and differ only in the third integer, 0 and
        /// 1. The name's third segment must follow that value.
        /// </summary>
        public static ParameterAddress P1_26848_0_0
        {
            get => new ParameterAddress("FeedForwardSink", 1, 26848, 0, 0);
        }
        public static ParameterAddress P1_26848_1_0
        {
            get => new ParameterAddress("FeedForwardSink", 1, 26848, 1, 0);
        }
        /// <summary>
        /// 1301 to 1303 pass BOOL and 1304 to 1308 pass FLOAT32. The string changes partway through
        /// one numeric run.
        /// </summary>
        public static ParameterAddress P1_1301_0_0
        {
            get => new ParameterAddress("BOOL", 1, 1301, 0, 0);
        }
        public static ParameterAddress P1_1302_0_0
        {
            get => new ParameterAddress("BOOL", 1, 1302, 0, 0);
        }
        public static ParameterAddress P1_1303_0_0
        {
            get => new ParameterAddress("BOOL", 1, 1303, 0, 0);
        }
        public static ParameterAddress P1_1304_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 1304, 0, 0);
        }
        public static ParameterAddress P1_1305_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 1305, 0, 0);
        }
        public static ParameterAddress P1_1306_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 1306, 0, 0);
        }
        public static ParameterAddress P1_1307_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 1307, 0, 0);
        }
        public static ParameterAddress P1_1308_0_0
        {
            get => new ParameterAddress("FLOAT32", 1, 1308, 0, 0);
        }
        /// <summary>
        /// Like every entry here, P1_120_0_0 builds a fresh instance on each read. Its name and its
        /// four integers (1, 120, 0 and 0) must be edited together.
        /// </summary>
        public static ParameterAddress P1_120_0_0
        {
            get => new ParameterAddress("UINT32", 1, 120, 0, 0);
        }
    }
}
