/*
 * Supplies a fixed catalogue of ParameterAddress values as static read-only properties, each of
 * which builds a new ParameterAddress from a type-name string and four numbers every time it is
 * read. Nothing is stored or shared between reads, so callers never see state left by another
 * caller, and there is no initialisation order to respect. Every entry here passes 1 as the second
 * argument and 0 as the fourth. The third argument is a uint, and the fifth ranges from 0 to 14.
 * Property names are built from those same numbers, and entries appear in ascending numeric order
 * of the third argument, then the fifth.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name spells out the constructor arguments in order after the type string: P1_286_0_2
        /// becomes 1, 286u, 0, 2. Anyone adding or renaming an entry must keep the name and the
        /// arguments in step, since the compiler checks neither against the other. The run for 286
        /// starts at a fifth argument of 2 and climbs by one up to 14, and every entry in it is
        /// typed CHAR.
        /// </summary>
        public static ParameterAddress P1_286_0_2
        {
            // The type is passed as a plain string literal, so a misspelling would still compile,
            // and nothing in this getter checks the text. Because a new object is created on each
            // read, two reads of this property yield separate instances rather than one cached
            // value.
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 2); }
        }

        public static ParameterAddress P1_286_0_3
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 3); }
        }

        public static ParameterAddress P1_286_0_4
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 4); }
        }

        public static ParameterAddress P1_286_0_5
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 5); }
        }

        public static ParameterAddress P1_286_0_6
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 6); }
        }

        public static ParameterAddress P1_286_0_7
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 7); }
        }

        public static ParameterAddress P1_286_0_8
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 8); }
        }

        public static ParameterAddress P1_286_0_9
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 9); }
        }

        public static ParameterAddress P1_286_0_10
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 10); }
        }

        public static ParameterAddress P1_286_0_11
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 11); }
        }

        public static ParameterAddress P1_286_0_12
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 12); }
        }

        public static ParameterAddress P1_286_0_13
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 13); }
        }

        public static ParameterAddress P1_286_0_14
        {
            get { return new ParameterAddress("CHAR", 1, 286u, 0, 14); }
        }

        /// <summary>
        /// From here the fifth argument drops back to 0 and the third advances by one per entry.
        /// 287 through 289 are FLOAT32 entries with exactly one property each.
        /// </summary>
        public static ParameterAddress P1_287_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 287u, 0, 0); }
        }

        public static ParameterAddress P1_288_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 288u, 0, 0); }
        }

        public static ParameterAddress P1_289_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 289u, 0, 0); }
        }

        /// <summary>
        /// The third argument jumps from 289 to 2800 here. Ordering follows the number's value, not
        /// its text, which is why 2800 comes after 289 even though the string 2800 sorts before
        /// 289. Entries 2800 and 2802 each have two CHAR properties, with fifth arguments 0 and 1.
        /// </summary>
        public static ParameterAddress P1_2800_0_0
        {
            get { return new ParameterAddress("CHAR", 1, 2800u, 0, 0); }
        }

        public static ParameterAddress P1_2800_0_1
        {
            get { return new ParameterAddress("CHAR", 1, 2800u, 0, 1); }
        }

        /// <summary>
        /// 2801 and 2803 are UINT16 and sit between the CHAR pairs at 2800 and 2802. The type
        /// string therefore alternates entry by entry in this stretch and cannot simply be copied
        /// from a neighbour.
        /// </summary>
        public static ParameterAddress P1_2801_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 2801u, 0, 0); }
        }

        public static ParameterAddress P1_2802_0_0
        {
            get { return new ParameterAddress("CHAR", 1, 2802u, 0, 0); }
        }

        public static ParameterAddress P1_2802_0_1
        {
            get { return new ParameterAddress("CHAR", 1, 2802u, 0, 1); }
        }

        public static ParameterAddress P1_2803_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 2803u, 0, 0); }
        }

        /// <summary>
        /// 2810 and 2811 are the only entries between 2803 and 2816. No property in this file uses
        /// 2804 through 2809 or 2812 through 2815.
        /// </summary>
        public static ParameterAddress P1_2810_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2810u, 0, 0); }
        }

        public static ParameterAddress P1_2811_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2811u, 0, 0); }
        }

        /// <summary>
        /// This is the only entry typed UINT08, spelled with a leading zero in its digits. A copy
        /// of it needs that exact spelling, because this getter passes the literal as written.
        /// </summary>
        public static ParameterAddress P1_2816_0_0
        {
            get { return new ParameterAddress("UINT08", 1, 2816u, 0, 0); }
        }

        public static ParameterAddress P1_2817_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2817u, 0, 0); }
        }

        public static ParameterAddress P1_2818_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2818u, 0, 0); }
        }

        public static ParameterAddress P1_2819_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2819u, 0, 0); }
        }

        /// <summary>
        /// The FLOAT32 run that began at 2817 resumes at 2822 after skipping 2820 and 2821, and it
        /// continues to 2826.
        /// </summary>
        public static ParameterAddress P1_2822_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2822u, 0, 0); }
        }

        public static ParameterAddress P1_2823_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2823u, 0, 0); }
        }

        public static ParameterAddress P1_2824_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2824u, 0, 0); }
        }

        public static ParameterAddress P1_2825_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2825u, 0, 0); }
        }

        public static ParameterAddress P1_2826_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2826u, 0, 0); }
        }

        /// <summary>
        /// From here on, BOOL entries are interleaved with FLOAT32 ones, at 2827, 2831, 2839, 2854,
        /// 2863 to 2865 and 2868. The type of each entry has to be read individually rather than
        /// inferred from its position.
        /// </summary>
        public static ParameterAddress P1_2827_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2827u, 0, 0); }
        }

        /// <summary>
        /// No property uses 2828; the sequence moves straight from 2827 to 2829.
        /// </summary>
        public static ParameterAddress P1_2829_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2829u, 0, 0); }
        }

        public static ParameterAddress P1_2830_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2830u, 0, 0); }
        }

        public static ParameterAddress P1_2831_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2831u, 0, 0); }
        }

        public static ParameterAddress P1_2832_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2832u, 0, 0); }
        }

        public static ParameterAddress P1_2833_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2833u, 0, 0); }
        }

        public static ParameterAddress P1_2834_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2834u, 0, 0); }
        }

        public static ParameterAddress P1_2835_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2835u, 0, 0); }
        }

        public static ParameterAddress P1_2836_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2836u, 0, 0); }
        }

        public static ParameterAddress P1_2837_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2837u, 0, 0); }
        }

        public static ParameterAddress P1_2838_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2838u, 0, 0); }
        }

        /// <summary>
        /// 2839 holds three BOOL properties with fifth arguments 0, 1 and 2. It is the first of
        /// several consecutive third arguments that come in threes.
        /// </summary>
        public static ParameterAddress P1_2839_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2839u, 0, 0); }
        }

        public static ParameterAddress P1_2839_0_1
        {
            get { return new ParameterAddress("BOOL", 1, 2839u, 0, 1); }
        }

        public static ParameterAddress P1_2839_0_2
        {
            get { return new ParameterAddress("BOOL", 1, 2839u, 0, 2); }
        }

        /// <summary>
        /// SwitchingFrequency is passed where other entries pass a primitive type name. The first
        /// argument is therefore not limited to the CHAR, FLOAT32, UINT16, UINT08 and BOOL names,
        /// and like the others it is a bare literal this file does not validate. All three of its
        /// entries, with fifth arguments 0 to 2, share that type.
        /// </summary>
        public static ParameterAddress P1_2840_0_0
        {
            get { return new ParameterAddress("SwitchingFrequency", 1, 2840u, 0, 0); }
        }

        public static ParameterAddress P1_2840_0_1
        {
            get { return new ParameterAddress("SwitchingFrequency", 1, 2840u, 0, 1); }
        }

        public static ParameterAddress P1_2840_0_2
        {
            get { return new ParameterAddress("SwitchingFrequency", 1, 2840u, 0, 2); }
        }

        /// <summary>
        /// 2841 through 2845 each have three FLOAT32 properties with fifth arguments 0 to 2. That
        /// gives fifteen entries whose names and arguments differ only in those two numbers.
        /// </summary>
        public static ParameterAddress P1_2841_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2841u, 0, 0); }
        }

        public static ParameterAddress P1_2841_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2841u, 0, 1); }
        }

        public static ParameterAddress P1_2841_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2841u, 0, 2); }
        }

        public static ParameterAddress P1_2842_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2842u, 0, 0); }
        }

        public static ParameterAddress P1_2842_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2842u, 0, 1); }
        }

        public static ParameterAddress P1_2842_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2842u, 0, 2); }
        }

        public static ParameterAddress P1_2843_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2843u, 0, 0); }
        }

        public static ParameterAddress P1_2843_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2843u, 0, 1); }
        }

        public static ParameterAddress P1_2843_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2843u, 0, 2); }
        }

        public static ParameterAddress P1_2844_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2844u, 0, 0); }
        }

        public static ParameterAddress P1_2844_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2844u, 0, 1); }
        }

        public static ParameterAddress P1_2844_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2844u, 0, 2); }
        }

        public static ParameterAddress P1_2845_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2845u, 0, 0); }
        }

        public static ParameterAddress P1_2845_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2845u, 0, 1); }
        }

        public static ParameterAddress P1_2845_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2845u, 0, 2); }
        }

        /// <summary>
        /// The threefold pattern continues at 2847 after skipping 2846 and runs through 2849, again
        /// with fifth arguments 0, 1 and 2.
        /// </summary>
        public static ParameterAddress P1_2847_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2847u, 0, 0); }
        }

        public static ParameterAddress P1_2847_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2847u, 0, 1); }
        }

        public static ParameterAddress P1_2847_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2847u, 0, 2); }
        }

        public static ParameterAddress P1_2848_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2848u, 0, 0); }
        }

        public static ParameterAddress P1_2848_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2848u, 0, 1); }
        }

        public static ParameterAddress P1_2848_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2848u, 0, 2); }
        }

        public static ParameterAddress P1_2849_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2849u, 0, 0); }
        }

        public static ParameterAddress P1_2849_0_1
        {
            get { return new ParameterAddress("FLOAT32", 1, 2849u, 0, 1); }
        }

        public static ParameterAddress P1_2849_0_2
        {
            get { return new ParameterAddress("FLOAT32", 1, 2849u, 0, 2); }
        }

        /// <summary>
        /// From 2850 onward, every entry has a fifth argument of 0 and a single property per third
        /// argument, through to the end of the class.
        /// </summary>
        public static ParameterAddress P1_2850_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2850u, 0, 0); }
        }

        public static ParameterAddress P1_2851_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2851u, 0, 0); }
        }

        public static ParameterAddress P1_2852_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2852u, 0, 0); }
        }

        public static ParameterAddress P1_2853_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2853u, 0, 0); }
        }

        public static ParameterAddress P1_2854_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2854u, 0, 0); }
        }

        /// <summary>
        /// CoolingType is the second non-primitive type name in this file, after
        /// SwitchingFrequency. Unlike that one, it appears for a single entry only.
        /// </summary>
        public static ParameterAddress P1_2855_0_0
        {
            get { return new ParameterAddress("CoolingType", 1, 2855u, 0, 0); }
        }

        public static ParameterAddress P1_2856_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2856u, 0, 0); }
        }

        public static ParameterAddress P1_2857_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2857u, 0, 0); }
        }

        public static ParameterAddress P1_2858_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2858u, 0, 0); }
        }

        public static ParameterAddress P1_2859_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2859u, 0, 0); }
        }

        public static ParameterAddress P1_2860_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2860u, 0, 0); }
        }

        public static ParameterAddress P1_2861_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2861u, 0, 0); }
        }

        public static ParameterAddress P1_2862_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2862u, 0, 0); }
        }

        /// <summary>
        /// 2863, 2864 and 2865 form the longest run of consecutive third arguments typed BOOL in
        /// this file.
        /// </summary>
        public static ParameterAddress P1_2863_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2863u, 0, 0); }
        }

        public static ParameterAddress P1_2864_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2864u, 0, 0); }
        }

        public static ParameterAddress P1_2865_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2865u, 0, 0); }
        }

        public static ParameterAddress P1_2866_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2866u, 0, 0); }
        }

        public static ParameterAddress P1_2867_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2867u, 0, 0); }
        }

        /// <summary>
        /// 2868 is the last BOOL entry; every entry after it, up to 2873, is FLOAT32.
        /// </summary>
        public static ParameterAddress P1_2868_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 2868u, 0, 0); }
        }

        public static ParameterAddress P1_2869_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2869u, 0, 0); }
        }

        public static ParameterAddress P1_2870_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2870u, 0, 0); }
        }

        public static ParameterAddress P1_2871_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2871u, 0, 0); }
        }

        public static ParameterAddress P1_2872_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2872u, 0, 0); }
        }

        /// <summary>
        /// This entry closes the span named in the file name, which runs from P1_286_0_2 to
        /// P1_2873_0_0. An entry with a higher third argument would fall outside that span.
        /// </summary>
        public static ParameterAddress P1_2873_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 2873u, 0, 0); }
        }
    }
}
