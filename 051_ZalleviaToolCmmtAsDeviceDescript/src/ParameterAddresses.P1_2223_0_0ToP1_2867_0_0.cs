/*
 * Exposes a fixed table of device parameter addresses as static, read-only properties on a static
 * partial class, so callers write a named member instead of repeating the constructor arguments.
 * Each getter runs the ParameterAddress constructor again on every read, passing a type token
 * string and four integers. The property name spells those integers in argument order, so
 * P1_2841_0_2 yields ("FLOAT32", 1, 2841, 0, 2). In every property shown, the first integer is 1
 * and the third is 0. Only the second and fourth integers and the type token vary.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    /// <summary>
    /// ParameterAddresses for Zallevia Controller.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The getter holds no backing field and caches nothing, so each access builds a new
        /// ParameterAddress from the literals below. This opens a run where each second number from
        /// 2223 to 2229 has three properties, with last index 0, 1 and 2. Every entry in that run
        /// passes "FLOAT32". When adding or editing an entry, keep the four numbers in the name
        /// equal to the four integer arguments in the same order, because callers choose a member
        /// by its name and nothing in this code checks the two against each other.
        /// </summary>
        public static ParameterAddress P1_2223_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2223, 0, 0);
            }
        }

        /// <summary>
        /// This entry differs from P1_2223_0_0 only in its last argument, 1 instead of 0. The type
        /// token and the first three integers are the same, which is how the three entries of each
        /// triple relate.
        /// </summary>
        public static ParameterAddress P1_2223_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2223, 0, 1);
            }
        }

        /// <summary>
        /// This entry closes the 2223 triple with last index 2. No entry in this file uses a last
        /// index above 2.
        /// </summary>
        public static ParameterAddress P1_2223_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2223, 0, 2);
            }
        }

        /// <summary>
        /// Here the second integer steps to 2224, and the same three-entry pattern with "FLOAT32"
        /// and last indices 0, 1, 2 starts again.
        /// </summary>
        public static ParameterAddress P1_2224_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2224, 0, 0);
            }
        }

        public static ParameterAddress P1_2224_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2224, 0, 1);
            }
        }

        public static ParameterAddress P1_2224_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2224, 0, 2);
            }
        }

        public static ParameterAddress P1_2225_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2225, 0, 0);
            }
        }

        public static ParameterAddress P1_2225_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2225, 0, 1);
            }
        }

        public static ParameterAddress P1_2225_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2225, 0, 2);
            }
        }

        public static ParameterAddress P1_2226_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2226, 0, 0);
            }
        }

        public static ParameterAddress P1_2226_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2226, 0, 1);
            }
        }

        public static ParameterAddress P1_2226_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2226, 0, 2);
            }
        }

        public static ParameterAddress P1_2227_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2227, 0, 0);
            }
        }

        public static ParameterAddress P1_2227_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2227, 0, 1);
            }
        }

        public static ParameterAddress P1_2227_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2227, 0, 2);
            }
        }

        public static ParameterAddress P1_2228_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2228, 0, 0);
            }
        }

        public static ParameterAddress P1_2228_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2228, 0, 1);
            }
        }

        public static ParameterAddress P1_2228_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2228, 0, 2);
            }
        }

        /// <summary>
        /// This is the last number in the run of consecutive triples. From 2223 up to here, each
        /// number has three entries and every one passes "FLOAT32".
        /// </summary>
        public static ParameterAddress P1_2229_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2229, 0, 0);
            }
        }

        public static ParameterAddress P1_2229_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2229, 0, 1);
            }
        }

        public static ParameterAddress P1_2229_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2229, 0, 2);
            }
        }

        /// <summary>
        /// This is the first entry whose type token is not "FLOAT32". It passes "BOOL" and has a
        /// single entry with last index 0, not a triple.
        /// </summary>
        public static ParameterAddress P1_2424_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2424, 0, 0);
            }
        }

        /// <summary>
        /// From 2800 to 2805 the type token alternates. Even numbers pass "CHAR" and odd numbers
        /// pass "UINT16", each as a single entry with last index 0. For example, 2802 gets "CHAR"
        /// and 2803 gets "UINT16".
        /// </summary>
        public static ParameterAddress P1_2800_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 2800, 0, 0);
            }
        }

        /// <summary>
        /// This is the "UINT16" partner of 2800. The token is passed as the literal string, so the
        /// type is chosen by the text, not by a typed constant.
        /// </summary>
        public static ParameterAddress P1_2801_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 1, 2801, 0, 0);
            }
        }

        public static ParameterAddress P1_2802_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 2802, 0, 0);
            }
        }

        public static ParameterAddress P1_2803_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 1, 2803, 0, 0);
            }
        }

        public static ParameterAddress P1_2804_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 2804, 0, 0);
            }
        }

        public static ParameterAddress P1_2805_0_0
        {
            get
            {
                return new ParameterAddress("UINT16", 1, 2805, 0, 0);
            }
        }

        /// <summary>
        /// After the CHAR and UINT16 block, the token returns to "FLOAT32" for 2810 and 2811. These
        /// are single entries with last index 0.
        /// </summary>
        public static ParameterAddress P1_2810_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2810, 0, 0);
            }
        }

        public static ParameterAddress P1_2811_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2811, 0, 0);
            }
        }

        /// <summary>
        /// The token here is written with a leading zero as "UINT08". Because the type is a plain
        /// string argument, writing it another way, such as "UINT8", passes a different value to
        /// the constructor.
        /// </summary>
        public static ParameterAddress P1_2816_0_0
        {
            get
            {
                return new ParameterAddress("UINT08", 1, 2816, 0, 0);
            }
        }

        /// <summary>
        /// From 2817 the entries are single "FLOAT32" addresses again. The second integer rises by
        /// one per property, except where a number has no property in this file.
        /// </summary>
        public static ParameterAddress P1_2817_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2817, 0, 0);
            }
        }

        public static ParameterAddress P1_2818_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2818, 0, 0);
            }
        }

        public static ParameterAddress P1_2819_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2819, 0, 0);
            }
        }

        public static ParameterAddress P1_2822_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2822, 0, 0);
            }
        }

        public static ParameterAddress P1_2823_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2823, 0, 0);
            }
        }

        public static ParameterAddress P1_2824_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2824, 0, 0);
            }
        }

        public static ParameterAddress P1_2825_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2825, 0, 0);
            }
        }

        public static ParameterAddress P1_2826_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2826, 0, 0);
            }
        }

        /// <summary>
        /// This "BOOL" entry sits between "FLOAT32" neighbours 2826 and 2829. The token has to be
        /// checked entry by entry and cannot be inferred from the position in the number range.
        /// </summary>
        public static ParameterAddress P1_2827_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2827, 0, 0);
            }
        }

        public static ParameterAddress P1_2829_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2829, 0, 0);
            }
        }

        public static ParameterAddress P1_2830_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2830, 0, 0);
            }
        }

        /// <summary>
        /// This is another single "BOOL" entry inside the run of "FLOAT32" numbers, with last index
        /// 0 like its neighbours.
        /// </summary>
        public static ParameterAddress P1_2831_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2831, 0, 0);
            }
        }

        /// <summary>
        /// Numbers 2832 through 2838 form a consecutive run of single "FLOAT32" entries. Each
        /// passes last index 0.
        /// </summary>
        public static ParameterAddress P1_2832_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2832, 0, 0);
            }
        }

        public static ParameterAddress P1_2833_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2833, 0, 0);
            }
        }

        public static ParameterAddress P1_2834_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2834, 0, 0);
            }
        }

        public static ParameterAddress P1_2835_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2835, 0, 0);
            }
        }

        public static ParameterAddress P1_2836_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2836, 0, 0);
            }
        }

        public static ParameterAddress P1_2837_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2837, 0, 0);
            }
        }

        public static ParameterAddress P1_2838_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2838, 0, 0);
            }
        }

        /// <summary>
        /// This is the only triple in the file that passes "BOOL". As with the FLOAT32 triples, the
        /// three entries share the second number 2839 and differ only in the last index, 0, 1 or 2.
        /// </summary>
        public static ParameterAddress P1_2839_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2839, 0, 0);
            }
        }

        public static ParameterAddress P1_2839_0_1
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2839, 0, 1);
            }
        }

        public static ParameterAddress P1_2839_0_2
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2839, 0, 2);
            }
        }

        /// <summary>
        /// The type argument here is "SwitchingFrequency", a descriptive word instead of a
        /// width-style token like "FLOAT32" or "UINT16". It is passed to the constructor as is, and
        /// all three entries of this triple use it.
        /// </summary>
        public static ParameterAddress P1_2840_0_0
        {
            get
            {
                return new ParameterAddress("SwitchingFrequency", 1, 2840, 0, 0);
            }
        }

        public static ParameterAddress P1_2840_0_1
        {
            get
            {
                return new ParameterAddress("SwitchingFrequency", 1, 2840, 0, 1);
            }
        }

        /// <summary>
        /// This closes the "SwitchingFrequency" triple with last index 2. Its first three integers,
        /// 1, 2840 and 0, match the other two entries.
        /// </summary>
        public static ParameterAddress P1_2840_0_2
        {
            get
            {
                return new ParameterAddress("SwitchingFrequency", 1, 2840, 0, 2);
            }
        }

        /// <summary>
        /// A new run of "FLOAT32" triples starts here. It covers the consecutive numbers 2841 to
        /// 2845, each with last indices 0, 1 and 2.
        /// </summary>
        public static ParameterAddress P1_2841_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2841, 0, 0);
            }
        }

        public static ParameterAddress P1_2841_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2841, 0, 1);
            }
        }

        public static ParameterAddress P1_2841_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2841, 0, 2);
            }
        }

        public static ParameterAddress P1_2842_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2842, 0, 0);
            }
        }

        public static ParameterAddress P1_2842_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2842, 0, 1);
            }
        }

        public static ParameterAddress P1_2842_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2842, 0, 2);
            }
        }

        public static ParameterAddress P1_2843_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2843, 0, 0);
            }
        }

        public static ParameterAddress P1_2843_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2843, 0, 1);
            }
        }

        public static ParameterAddress P1_2843_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2843, 0, 2);
            }
        }

        public static ParameterAddress P1_2844_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2844, 0, 0);
            }
        }

        public static ParameterAddress P1_2844_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2844, 0, 1);
            }
        }

        public static ParameterAddress P1_2844_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2844, 0, 2);
            }
        }

        /// <summary>
        /// This is the final number of the 2841 to 2845 triple run. The next triple in the file
        /// starts at 2847.
        /// </summary>
        public static ParameterAddress P1_2845_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2845, 0, 0);
            }
        }

        public static ParameterAddress P1_2845_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2845, 0, 1);
            }
        }

        public static ParameterAddress P1_2845_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2845, 0, 2);
            }
        }

        /// <summary>
        /// The triples from 2847 to 2849 follow the same shape, passing "FLOAT32" with last indices
        /// 0, 1 and 2. For example, P1_2848_0_1 yields ("FLOAT32", 1, 2848, 0, 1).
        /// </summary>
        public static ParameterAddress P1_2847_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2847, 0, 0);
            }
        }

        public static ParameterAddress P1_2847_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2847, 0, 1);
            }
        }

        public static ParameterAddress P1_2847_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2847, 0, 2);
            }
        }

        public static ParameterAddress P1_2848_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2848, 0, 0);
            }
        }

        public static ParameterAddress P1_2848_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2848, 0, 1);
            }
        }

        public static ParameterAddress P1_2848_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2848, 0, 2);
            }
        }

        public static ParameterAddress P1_2849_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2849, 0, 0);
            }
        }

        public static ParameterAddress P1_2849_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2849, 0, 1);
            }
        }

        public static ParameterAddress P1_2849_0_2
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2849, 0, 2);
            }
        }

        /// <summary>
        /// From 2850 onward every entry is single, with last index 0. The numbers run consecutively
        /// to the end of the file.
        /// </summary>
        public static ParameterAddress P1_2850_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2850, 0, 0);
            }
        }

        public static ParameterAddress P1_2851_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2851, 0, 0);
            }
        }

        public static ParameterAddress P1_2852_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2852, 0, 0);
            }
        }

        public static ParameterAddress P1_2853_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2853, 0, 0);
            }
        }

        /// <summary>
        /// This single "BOOL" entry interrupts the "FLOAT32" entries from 2850 to 2853.
        /// </summary>
        public static ParameterAddress P1_2854_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2854, 0, 0);
            }
        }

        /// <summary>
        /// Like "SwitchingFrequency", the token "CoolingType" is a descriptive name instead of a
        /// width-style token. It is passed through unchanged as the first constructor argument,
        /// here for a single entry.
        /// </summary>
        public static ParameterAddress P1_2855_0_0
        {
            get
            {
                return new ParameterAddress("CoolingType", 1, 2855, 0, 0);
            }
        }

        /// <summary>
        /// Numbers 2856 to 2862 are consecutive single "FLOAT32" entries. Each follows the rule
        /// that the name's four numbers equal the arguments.
        /// </summary>
        public static ParameterAddress P1_2856_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2856, 0, 0);
            }
        }

        public static ParameterAddress P1_2857_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2857, 0, 0);
            }
        }

        public static ParameterAddress P1_2858_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2858, 0, 0);
            }
        }

        public static ParameterAddress P1_2859_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2859, 0, 0);
            }
        }

        public static ParameterAddress P1_2860_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2860, 0, 0);
            }
        }

        public static ParameterAddress P1_2861_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2861, 0, 0);
            }
        }

        public static ParameterAddress P1_2862_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2862, 0, 0);
            }
        }

        /// <summary>
        /// Numbers 2863, 2864 and 2865 each pass "BOOL", but unlike the 2839 triple they differ in
        /// the second integer and keep last index 0. Two addresses with the same token can
        /// therefore be told apart by either position.
        /// </summary>
        public static ParameterAddress P1_2863_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2863, 0, 0);
            }
        }

        public static ParameterAddress P1_2864_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2864, 0, 0);
            }
        }

        public static ParameterAddress P1_2865_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 2865, 0, 0);
            }
        }

        /// <summary>
        /// After the "BOOL" entries, the type token returns to "FLOAT32" for the last two numbers.
        /// </summary>
        public static ParameterAddress P1_2866_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2866, 0, 0);
            }
        }

        /// <summary>
        /// This is the highest second number in the file, and its getter follows the same pattern.
        /// Each read constructs a new ParameterAddress, here ("FLOAT32", 1, 2867, 0, 0).
        /// </summary>
        public static ParameterAddress P1_2867_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 2867, 0, 0);
            }
        }

    }
}
