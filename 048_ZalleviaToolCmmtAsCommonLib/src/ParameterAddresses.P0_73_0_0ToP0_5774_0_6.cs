/*
 * Provides named, read-only accessors that each build a ParameterAddress from a type string and
 * four integers, using the type imported from the XMLHandler data namespace. Every getter runs the
 * constructor again on each read, with no caching, field or shared state, so no instance is handed
 * out twice by these getters. Each property name repeats the four integers in order, so
 * P0_5772_0_3 yields ("CHAR", 0, 5772, 0, 3). CHAR addresses come in runs that count the last
 * integer up from 0, while UINT16 and UINT32 addresses each appear once with a last integer of 0.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// In every entry here the first and third of the four integers are 0; only the second and
        /// the last vary. The integer 73 has two CHAR entries, with last integers 0 and 1. The name
        /// and the arguments are separate literals and nothing checks that they agree, so an edit
        /// must change both.
        /// </summary>
        public static ParameterAddress P0_73_0_0 { get { return new ParameterAddress("CHAR", 0, 73, 0, 0); } }

        public static ParameterAddress P0_73_0_1 { get { return new ParameterAddress("CHAR", 0, 73, 0, 1); } }

        /// <summary>
        /// The integer 79 has five CHAR entries, with last integers 0 through 4. Each is its own
        /// property, and this class offers no collection or loop over a run, so code that needs the
        /// whole run must name every property itself.
        /// </summary>
        public static ParameterAddress P0_79_0_0 { get { return new ParameterAddress("CHAR", 0, 79, 0, 0); } }

        public static ParameterAddress P0_79_0_1 { get { return new ParameterAddress("CHAR", 0, 79, 0, 1); } }

        public static ParameterAddress P0_79_0_2 { get { return new ParameterAddress("CHAR", 0, 79, 0, 2); } }

        public static ParameterAddress P0_79_0_3 { get { return new ParameterAddress("CHAR", 0, 79, 0, 3); } }

        public static ParameterAddress P0_79_0_4 { get { return new ParameterAddress("CHAR", 0, 79, 0, 4); } }

        /// <summary>
        /// This is the only UINT32 entry in this file. Like the UINT16 entries, it stands alone
        /// with a last integer of 0 rather than forming a run.
        /// </summary>
        public static ParameterAddress P0_269_0_0 { get { return new ParameterAddress("UINT32", 0, 269, 0, 0); } }

        /// <summary>
        /// The UINT16 entries for 739 and 748 are single addresses. Only the type string sets them
        /// apart from a CHAR address of the same shape, so a mistyped type string would still
        /// compile and still build an object.
        /// </summary>
        public static ParameterAddress P0_739_0_0 { get { return new ParameterAddress("UINT16", 0, 739, 0, 0); } }

        public static ParameterAddress P0_748_0_0 { get { return new ParameterAddress("UINT16", 0, 748, 0, 0); } }

        /// <summary>
        /// The integer 790 runs from 0 to 8, nine CHAR entries. The run for 791 that follows goes
        /// from 0 to 14, fifteen entries.
        /// </summary>
        public static ParameterAddress P0_790_0_0 { get { return new ParameterAddress("CHAR", 0, 790, 0, 0); } }

        public static ParameterAddress P0_790_0_1 { get { return new ParameterAddress("CHAR", 0, 790, 0, 1); } }

        public static ParameterAddress P0_790_0_2 { get { return new ParameterAddress("CHAR", 0, 790, 0, 2); } }

        public static ParameterAddress P0_790_0_3 { get { return new ParameterAddress("CHAR", 0, 790, 0, 3); } }

        public static ParameterAddress P0_790_0_4 { get { return new ParameterAddress("CHAR", 0, 790, 0, 4); } }

        public static ParameterAddress P0_790_0_5 { get { return new ParameterAddress("CHAR", 0, 790, 0, 5); } }

        public static ParameterAddress P0_790_0_6 { get { return new ParameterAddress("CHAR", 0, 790, 0, 6); } }

        public static ParameterAddress P0_790_0_7 { get { return new ParameterAddress("CHAR", 0, 790, 0, 7); } }

        public static ParameterAddress P0_790_0_8 { get { return new ParameterAddress("CHAR", 0, 790, 0, 8); } }

        public static ParameterAddress P0_791_0_0 { get { return new ParameterAddress("CHAR", 0, 791, 0, 0); } }

        public static ParameterAddress P0_791_0_1 { get { return new ParameterAddress("CHAR", 0, 791, 0, 1); } }

        public static ParameterAddress P0_791_0_2 { get { return new ParameterAddress("CHAR", 0, 791, 0, 2); } }

        public static ParameterAddress P0_791_0_3 { get { return new ParameterAddress("CHAR", 0, 791, 0, 3); } }

        public static ParameterAddress P0_791_0_4 { get { return new ParameterAddress("CHAR", 0, 791, 0, 4); } }

        public static ParameterAddress P0_791_0_5 { get { return new ParameterAddress("CHAR", 0, 791, 0, 5); } }

        public static ParameterAddress P0_791_0_6 { get { return new ParameterAddress("CHAR", 0, 791, 0, 6); } }

        public static ParameterAddress P0_791_0_7 { get { return new ParameterAddress("CHAR", 0, 791, 0, 7); } }

        public static ParameterAddress P0_791_0_8 { get { return new ParameterAddress("CHAR", 0, 791, 0, 8); } }

        public static ParameterAddress P0_791_0_9 { get { return new ParameterAddress("CHAR", 0, 791, 0, 9); } }

        /// <summary>
        /// Two-digit last integers appear in the name exactly as passed, with no padding in either
        /// place. For example, P0_791_0_10 builds ("CHAR", 0, 791, 0, 10).
        /// </summary>
        public static ParameterAddress P0_791_0_10 { get { return new ParameterAddress("CHAR", 0, 791, 0, 10); } }

        public static ParameterAddress P0_791_0_11 { get { return new ParameterAddress("CHAR", 0, 791, 0, 11); } }

        public static ParameterAddress P0_791_0_12 { get { return new ParameterAddress("CHAR", 0, 791, 0, 12); } }

        public static ParameterAddress P0_791_0_13 { get { return new ParameterAddress("CHAR", 0, 791, 0, 13); } }

        public static ParameterAddress P0_791_0_14 { get { return new ParameterAddress("CHAR", 0, 791, 0, 14); } }

        /// <summary>
        /// The integer 2213 has two CHAR entries and is followed directly by a single UINT16 entry
        /// at 2214.
        /// </summary>
        public static ParameterAddress P0_2213_0_0 { get { return new ParameterAddress("CHAR", 0, 2213, 0, 0); } }

        public static ParameterAddress P0_2213_0_1 { get { return new ParameterAddress("CHAR", 0, 2213, 0, 1); } }

        public static ParameterAddress P0_2214_0_0 { get { return new ParameterAddress("UINT16", 0, 2214, 0, 0); } }

        /// <summary>
        /// From 5760 to 5771 the entries repeat a three-number pattern four times: a pair of CHAR
        /// entries at one number, then single UINT16 entries at each of the next two. The first
        /// repetition is the 5760 pair, then 5761 and 5762.
        /// </summary>
        public static ParameterAddress P0_5760_0_0 { get { return new ParameterAddress("CHAR", 0, 5760, 0, 0); } }

        public static ParameterAddress P0_5760_0_1 { get { return new ParameterAddress("CHAR", 0, 5760, 0, 1); } }

        public static ParameterAddress P0_5761_0_0 { get { return new ParameterAddress("UINT16", 0, 5761, 0, 0); } }

        public static ParameterAddress P0_5762_0_0 { get { return new ParameterAddress("UINT16", 0, 5762, 0, 0); } }

        /// <summary>
        /// This is the second repetition of the pattern: a CHAR pair at 5763, then UINT16 entries
        /// at 5764 and 5765.
        /// </summary>
        public static ParameterAddress P0_5763_0_0 { get { return new ParameterAddress("CHAR", 0, 5763, 0, 0); } }

        public static ParameterAddress P0_5763_0_1 { get { return new ParameterAddress("CHAR", 0, 5763, 0, 1); } }

        public static ParameterAddress P0_5764_0_0 { get { return new ParameterAddress("UINT16", 0, 5764, 0, 0); } }

        public static ParameterAddress P0_5765_0_0 { get { return new ParameterAddress("UINT16", 0, 5765, 0, 0); } }

        /// <summary>
        /// This is the third repetition: a CHAR pair at 5766, then UINT16 entries at 5767 and 5768.
        /// </summary>
        public static ParameterAddress P0_5766_0_0 { get { return new ParameterAddress("CHAR", 0, 5766, 0, 0); } }

        public static ParameterAddress P0_5766_0_1 { get { return new ParameterAddress("CHAR", 0, 5766, 0, 1); } }

        public static ParameterAddress P0_5767_0_0 { get { return new ParameterAddress("UINT16", 0, 5767, 0, 0); } }

        public static ParameterAddress P0_5768_0_0 { get { return new ParameterAddress("UINT16", 0, 5768, 0, 0); } }

        /// <summary>
        /// This is the fourth and last repetition: a CHAR pair at 5769, then UINT16 entries at 5770
        /// and 5771.
        /// </summary>
        public static ParameterAddress P0_5769_0_0 { get { return new ParameterAddress("CHAR", 0, 5769, 0, 0); } }

        public static ParameterAddress P0_5769_0_1 { get { return new ParameterAddress("CHAR", 0, 5769, 0, 1); } }

        public static ParameterAddress P0_5770_0_0 { get { return new ParameterAddress("UINT16", 0, 5770, 0, 0); } }

        public static ParameterAddress P0_5771_0_0 { get { return new ParameterAddress("UINT16", 0, 5771, 0, 0); } }

        /// <summary>
        /// The integers 5772 and 5773 hold the longest runs in this file, twenty CHAR entries each,
        /// with last integers 0 through 19.
        /// </summary>
        public static ParameterAddress P0_5772_0_0 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 0); } }

        public static ParameterAddress P0_5772_0_1 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 1); } }

        public static ParameterAddress P0_5772_0_2 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 2); } }

        public static ParameterAddress P0_5772_0_3 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 3); } }

        public static ParameterAddress P0_5772_0_4 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 4); } }

        public static ParameterAddress P0_5772_0_5 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 5); } }

        public static ParameterAddress P0_5772_0_6 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 6); } }

        public static ParameterAddress P0_5772_0_7 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 7); } }

        public static ParameterAddress P0_5772_0_8 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 8); } }

        public static ParameterAddress P0_5772_0_9 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 9); } }

        /// <summary>
        /// From here on the last integer has two digits, and it is written the same way in the name
        /// and the argument.
        /// </summary>
        public static ParameterAddress P0_5772_0_10 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 10); } }

        public static ParameterAddress P0_5772_0_11 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 11); } }

        public static ParameterAddress P0_5772_0_12 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 12); } }

        public static ParameterAddress P0_5772_0_13 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 13); } }

        public static ParameterAddress P0_5772_0_14 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 14); } }

        public static ParameterAddress P0_5772_0_15 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 15); } }

        public static ParameterAddress P0_5772_0_16 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 16); } }

        public static ParameterAddress P0_5772_0_17 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 17); } }

        public static ParameterAddress P0_5772_0_18 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 18); } }

        public static ParameterAddress P0_5772_0_19 { get { return new ParameterAddress("CHAR", 0, 5772, 0, 19); } }

        /// <summary>
        /// The 5773 run matches 5772 in length and type. It differs only in the second integer and
        /// the matching part of the name.
        /// </summary>
        public static ParameterAddress P0_5773_0_0 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 0); } }

        public static ParameterAddress P0_5773_0_1 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 1); } }

        public static ParameterAddress P0_5773_0_2 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 2); } }

        public static ParameterAddress P0_5773_0_3 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 3); } }

        public static ParameterAddress P0_5773_0_4 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 4); } }

        public static ParameterAddress P0_5773_0_5 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 5); } }

        public static ParameterAddress P0_5773_0_6 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 6); } }

        public static ParameterAddress P0_5773_0_7 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 7); } }

        public static ParameterAddress P0_5773_0_8 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 8); } }

        public static ParameterAddress P0_5773_0_9 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 9); } }

        /// <summary>
        /// As in the 5772 run, the two-digit last integers 10 through 19 keep the name and the
        /// arguments in step.
        /// </summary>
        public static ParameterAddress P0_5773_0_10 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 10); } }

        public static ParameterAddress P0_5773_0_11 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 11); } }

        public static ParameterAddress P0_5773_0_12 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 12); } }

        public static ParameterAddress P0_5773_0_13 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 13); } }

        public static ParameterAddress P0_5773_0_14 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 14); } }

        public static ParameterAddress P0_5773_0_15 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 15); } }

        public static ParameterAddress P0_5773_0_16 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 16); } }

        public static ParameterAddress P0_5773_0_17 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 17); } }

        public static ParameterAddress P0_5773_0_18 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 18); } }

        public static ParameterAddress P0_5773_0_19 { get { return new ParameterAddress("CHAR", 0, 5773, 0, 19); } }

        /// <summary>
        /// The integer 5774 has a shorter CHAR run, from 0 through 6, seven entries.
        /// </summary>
        public static ParameterAddress P0_5774_0_0 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 0); } }

        public static ParameterAddress P0_5774_0_1 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 1); } }

        public static ParameterAddress P0_5774_0_2 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 2); } }

        public static ParameterAddress P0_5774_0_3 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 3); } }

        public static ParameterAddress P0_5774_0_4 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 4); } }

        public static ParameterAddress P0_5774_0_5 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 5); } }

        /// <summary>
        /// This is the highest address in this file and matches the upper end of the range given in
        /// the file name.
        /// </summary>
        public static ParameterAddress P0_5774_0_6 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 6); } }
    }
}
