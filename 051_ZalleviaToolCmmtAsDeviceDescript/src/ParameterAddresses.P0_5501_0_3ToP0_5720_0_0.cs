/*
 * Defines a fixed table of parameter addresses as static read-only properties, each building a new
 * ParameterAddress from a data type string and four integers. A property name spells out the four
 * integers in order, so P0_5502_0_4 passes 0, 5502, 0, 4; the type string is the only argument a
 * caller cannot read off the name. Every property is expression-bodied, so each read constructs a
 * fresh object. Nothing is cached or shared between reads, the class keeps no state, and
 * properties can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// These 5501 entries differ only in the last argument, 3 through 7, and all use the UINT16
        /// type string. When adding or renaming an entry, keep the name and the argument list in
        /// step by hand, since nothing in this code checks that they agree. A property named
        /// P0_5501_0_6 that passed 5 as its last argument would compile and quietly point to a
        /// different address.
        /// </summary>
        public static ParameterAddress P0_5501_0_3 => new ParameterAddress(@"UINT16", 0, 5501, 0, 3);
        public static ParameterAddress P0_5501_0_4 => new ParameterAddress(@"UINT16", 0, 5501, 0, 4);
        public static ParameterAddress P0_5501_0_5 => new ParameterAddress(@"UINT16", 0, 5501, 0, 5);
        public static ParameterAddress P0_5501_0_6 => new ParameterAddress(@"UINT16", 0, 5501, 0, 6);
        public static ParameterAddress P0_5501_0_7 => new ParameterAddress(@"UINT16", 0, 5501, 0, 7);

        /// <summary>
        /// For 5502 the last argument runs 0 through 7 with the UINT32 type string, so P0_5502_0_7
        /// yields new ParameterAddress("UINT32", 0, 5502, 0, 7). The type here differs from the
        /// UINT16 groups on either side, so a line copied from a neighbouring group needs its type
        /// string changed as well as its numbers.
        /// </summary>
        public static ParameterAddress P0_5502_0_0 => new ParameterAddress(@"UINT32", 0, 5502, 0, 0);
        public static ParameterAddress P0_5502_0_1 => new ParameterAddress(@"UINT32", 0, 5502, 0, 1);
        public static ParameterAddress P0_5502_0_2 => new ParameterAddress(@"UINT32", 0, 5502, 0, 2);
        public static ParameterAddress P0_5502_0_3 => new ParameterAddress(@"UINT32", 0, 5502, 0, 3);
        public static ParameterAddress P0_5502_0_4 => new ParameterAddress(@"UINT32", 0, 5502, 0, 4);
        public static ParameterAddress P0_5502_0_5 => new ParameterAddress(@"UINT32", 0, 5502, 0, 5);
        public static ParameterAddress P0_5502_0_6 => new ParameterAddress(@"UINT32", 0, 5502, 0, 6);
        public static ParameterAddress P0_5502_0_7 => new ParameterAddress(@"UINT32", 0, 5502, 0, 7);

        /// <summary>
        /// The 5503 group repeats the eight-entry pattern with last argument 0 through 7 and type
        /// UINT16.
        /// </summary>
        public static ParameterAddress P0_5503_0_0 => new ParameterAddress(@"UINT16", 0, 5503, 0, 0);
        public static ParameterAddress P0_5503_0_1 => new ParameterAddress(@"UINT16", 0, 5503, 0, 1);
        public static ParameterAddress P0_5503_0_2 => new ParameterAddress(@"UINT16", 0, 5503, 0, 2);
        public static ParameterAddress P0_5503_0_3 => new ParameterAddress(@"UINT16", 0, 5503, 0, 3);
        public static ParameterAddress P0_5503_0_4 => new ParameterAddress(@"UINT16", 0, 5503, 0, 4);
        public static ParameterAddress P0_5503_0_5 => new ParameterAddress(@"UINT16", 0, 5503, 0, 5);
        public static ParameterAddress P0_5503_0_6 => new ParameterAddress(@"UINT16", 0, 5503, 0, 6);
        public static ParameterAddress P0_5503_0_7 => new ParameterAddress(@"UINT16", 0, 5503, 0, 7);

        /// <summary>
        /// The 5504 group matches the 5503 group entry for entry, type included; only the third
        /// argument tells the two apart.
        /// </summary>
        public static ParameterAddress P0_5504_0_0 => new ParameterAddress(@"UINT16", 0, 5504, 0, 0);
        public static ParameterAddress P0_5504_0_1 => new ParameterAddress(@"UINT16", 0, 5504, 0, 1);
        public static ParameterAddress P0_5504_0_2 => new ParameterAddress(@"UINT16", 0, 5504, 0, 2);
        public static ParameterAddress P0_5504_0_3 => new ParameterAddress(@"UINT16", 0, 5504, 0, 3);
        public static ParameterAddress P0_5504_0_4 => new ParameterAddress(@"UINT16", 0, 5504, 0, 4);
        public static ParameterAddress P0_5504_0_5 => new ParameterAddress(@"UINT16", 0, 5504, 0, 5);
        public static ParameterAddress P0_5504_0_6 => new ParameterAddress(@"UINT16", 0, 5504, 0, 6);
        public static ParameterAddress P0_5504_0_7 => new ParameterAddress(@"UINT16", 0, 5504, 0, 7);

        /// <summary>
        /// The 5505 group is the only run of eight in this set that carries the BOOL type string.
        /// All other arguments follow the same pattern as the groups around it.
        /// </summary>
        public static ParameterAddress P0_5505_0_0 => new ParameterAddress(@"BOOL", 0, 5505, 0, 0);
        public static ParameterAddress P0_5505_0_1 => new ParameterAddress(@"BOOL", 0, 5505, 0, 1);
        public static ParameterAddress P0_5505_0_2 => new ParameterAddress(@"BOOL", 0, 5505, 0, 2);
        public static ParameterAddress P0_5505_0_3 => new ParameterAddress(@"BOOL", 0, 5505, 0, 3);
        public static ParameterAddress P0_5505_0_4 => new ParameterAddress(@"BOOL", 0, 5505, 0, 4);
        public static ParameterAddress P0_5505_0_5 => new ParameterAddress(@"BOOL", 0, 5505, 0, 5);
        public static ParameterAddress P0_5505_0_6 => new ParameterAddress(@"BOOL", 0, 5505, 0, 6);
        public static ParameterAddress P0_5505_0_7 => new ParameterAddress(@"BOOL", 0, 5505, 0, 7);

        /// <summary>
        /// The 5506 group returns to UINT16, with last argument 0 through 7.
        /// </summary>
        public static ParameterAddress P0_5506_0_0 => new ParameterAddress(@"UINT16", 0, 5506, 0, 0);
        public static ParameterAddress P0_5506_0_1 => new ParameterAddress(@"UINT16", 0, 5506, 0, 1);
        public static ParameterAddress P0_5506_0_2 => new ParameterAddress(@"UINT16", 0, 5506, 0, 2);
        public static ParameterAddress P0_5506_0_3 => new ParameterAddress(@"UINT16", 0, 5506, 0, 3);
        public static ParameterAddress P0_5506_0_4 => new ParameterAddress(@"UINT16", 0, 5506, 0, 4);
        public static ParameterAddress P0_5506_0_5 => new ParameterAddress(@"UINT16", 0, 5506, 0, 5);
        public static ParameterAddress P0_5506_0_6 => new ParameterAddress(@"UINT16", 0, 5506, 0, 6);
        public static ParameterAddress P0_5506_0_7 => new ParameterAddress(@"UINT16", 0, 5506, 0, 7);

        /// <summary>
        /// The 5507 group uses UINT32, like the 5502 group, again with last argument 0 through 7.
        /// </summary>
        public static ParameterAddress P0_5507_0_0 => new ParameterAddress(@"UINT32", 0, 5507, 0, 0);
        public static ParameterAddress P0_5507_0_1 => new ParameterAddress(@"UINT32", 0, 5507, 0, 1);
        public static ParameterAddress P0_5507_0_2 => new ParameterAddress(@"UINT32", 0, 5507, 0, 2);
        public static ParameterAddress P0_5507_0_3 => new ParameterAddress(@"UINT32", 0, 5507, 0, 3);
        public static ParameterAddress P0_5507_0_4 => new ParameterAddress(@"UINT32", 0, 5507, 0, 4);
        public static ParameterAddress P0_5507_0_5 => new ParameterAddress(@"UINT32", 0, 5507, 0, 5);
        public static ParameterAddress P0_5507_0_6 => new ParameterAddress(@"UINT32", 0, 5507, 0, 6);
        public static ParameterAddress P0_5507_0_7 => new ParameterAddress(@"UINT32", 0, 5507, 0, 7);

        /// <summary>
        /// The 5508 group is another eight UINT16 entries with last argument 0 through 7.
        /// </summary>
        public static ParameterAddress P0_5508_0_0 => new ParameterAddress(@"UINT16", 0, 5508, 0, 0);
        public static ParameterAddress P0_5508_0_1 => new ParameterAddress(@"UINT16", 0, 5508, 0, 1);
        public static ParameterAddress P0_5508_0_2 => new ParameterAddress(@"UINT16", 0, 5508, 0, 2);
        public static ParameterAddress P0_5508_0_3 => new ParameterAddress(@"UINT16", 0, 5508, 0, 3);
        public static ParameterAddress P0_5508_0_4 => new ParameterAddress(@"UINT16", 0, 5508, 0, 4);
        public static ParameterAddress P0_5508_0_5 => new ParameterAddress(@"UINT16", 0, 5508, 0, 5);
        public static ParameterAddress P0_5508_0_6 => new ParameterAddress(@"UINT16", 0, 5508, 0, 6);
        public static ParameterAddress P0_5508_0_7 => new ParameterAddress(@"UINT16", 0, 5508, 0, 7);

        /// <summary>
        /// The 5509 group is eight more UINT16 entries. It is the last run of eight in this set.
        /// </summary>
        public static ParameterAddress P0_5509_0_0 => new ParameterAddress(@"UINT16", 0, 5509, 0, 0);
        public static ParameterAddress P0_5509_0_1 => new ParameterAddress(@"UINT16", 0, 5509, 0, 1);
        public static ParameterAddress P0_5509_0_2 => new ParameterAddress(@"UINT16", 0, 5509, 0, 2);
        public static ParameterAddress P0_5509_0_3 => new ParameterAddress(@"UINT16", 0, 5509, 0, 3);
        public static ParameterAddress P0_5509_0_4 => new ParameterAddress(@"UINT16", 0, 5509, 0, 4);
        public static ParameterAddress P0_5509_0_5 => new ParameterAddress(@"UINT16", 0, 5509, 0, 5);
        public static ParameterAddress P0_5509_0_6 => new ParameterAddress(@"UINT16", 0, 5509, 0, 6);
        public static ParameterAddress P0_5509_0_7 => new ParameterAddress(@"UINT16", 0, 5509, 0, 7);

        /// <summary>
        /// From here on, each third-argument value has a single entry whose last argument is 0. The
        /// type string changes from line to line: SINT32 for 5513, then UINT32 for 5514 through
        /// 5516.
        /// </summary>
        public static ParameterAddress P0_5513_0_0 => new ParameterAddress(@"SINT32", 0, 5513, 0, 0);
        public static ParameterAddress P0_5514_0_0 => new ParameterAddress(@"UINT32", 0, 5514, 0, 0);
        public static ParameterAddress P0_5515_0_0 => new ParameterAddress(@"UINT32", 0, 5515, 0, 0);
        public static ParameterAddress P0_5516_0_0 => new ParameterAddress(@"UINT32", 0, 5516, 0, 0);
        /// <summary>
        /// 5517 and the entry after it are the only ones in this set with the FLOAT32 and SINT64
        /// type strings, so the value size and kind differ from their UINT32 neighbours.
        /// </summary>
        public static ParameterAddress P0_5517_0_0 => new ParameterAddress(@"FLOAT32", 0, 5517, 0, 0);
        public static ParameterAddress P0_5518_0_0 => new ParameterAddress(@"SINT64", 0, 5518, 0, 0);

        /// <summary>
        /// 5600 and 5601 are single UINT32 entries with the same 0, number, 0, 0 argument pattern.
        /// </summary>
        public static ParameterAddress P0_5600_0_0 => new ParameterAddress(@"UINT32", 0, 5600, 0, 0);
        public static ParameterAddress P0_5601_0_0 => new ParameterAddress(@"UINT32", 0, 5601, 0, 0);

        /// <summary>
        /// From 5700 onward the type string is a named type rather than a numeric one, and it
        /// alternates by number. Even numbers take DiagnosisLevel and odd numbers take
        /// DiagnosisOptions, so 5700 pairs with 5701, 5702 with 5703, and 5704 with 5705. Inserting
        /// an entry out of turn would break this alternation.
        /// </summary>
        public static ParameterAddress P0_5700_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5700, 0, 0);
        public static ParameterAddress P0_5701_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5701, 0, 0);
        public static ParameterAddress P0_5702_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5702, 0, 0);
        public static ParameterAddress P0_5703_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5703, 0, 0);
        public static ParameterAddress P0_5704_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5704, 0, 0);
        public static ParameterAddress P0_5705_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5705, 0, 0);

        /// <summary>
        /// The same even-Level, odd-Options alternation continues across 5706 through 5711.
        /// </summary>
        public static ParameterAddress P0_5706_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5706, 0, 0);
        public static ParameterAddress P0_5707_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5707, 0, 0);
        public static ParameterAddress P0_5708_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5708, 0, 0);
        public static ParameterAddress P0_5709_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5709, 0, 0);
        public static ParameterAddress P0_5710_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5710, 0, 0);
        public static ParameterAddress P0_5711_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5711, 0, 0);

        /// <summary>
        /// The alternation holds through 5712 to 5719.
        /// </summary>
        public static ParameterAddress P0_5712_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5712, 0, 0);
        public static ParameterAddress P0_5713_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5713, 0, 0);
        public static ParameterAddress P0_5714_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5714, 0, 0);
        public static ParameterAddress P0_5715_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5715, 0, 0);
        public static ParameterAddress P0_5716_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5716, 0, 0);
        public static ParameterAddress P0_5717_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5717, 0, 0);
        public static ParameterAddress P0_5718_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5718, 0, 0);
        public static ParameterAddress P0_5719_0_0 => new ParameterAddress(@"DiagnosisOptions", 0, 5719, 0, 0);
        /// <summary>
        /// 5720 is an even number, so it takes DiagnosisLevel, as the alternation requires.
        /// </summary>
        public static ParameterAddress P0_5720_0_0 => new ParameterAddress(@"DiagnosisLevel", 0, 5720, 0, 0);
    }
}
