/*
 * Maps fixed names to parameter addresses: each read-only static property builds a
 * ParameterAddress from a type string and four integers. The integers are the ones spelled in the
 * property name, in the same order. For example, P0_5775_0_3 returns new ParameterAddress("CHAR",
 * 0, 5775, 0, 3). The class holds no fields and no shared state, so the members can be read in any
 * order and from any thread without setup. Nothing is cached, and every read runs the constructor
 * again.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// In this run, the 5774 entries start at a last argument of 7 and end at 19, giving
        /// thirteen properties. Each one passes "CHAR" with 0, 5774 and 0 before that last
        /// argument. When adding or renaming an entry, keep the name and the constructor arguments
        /// identical. A name such as P0_5774_0_7 that disagrees with its arguments would quietly
        /// hand callers a different address than the name suggests.
        /// </summary>
        public static ParameterAddress P0_5774_0_7 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 7); } }
        public static ParameterAddress P0_5774_0_8 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 8); } }
        public static ParameterAddress P0_5774_0_9 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 9); } }
        public static ParameterAddress P0_5774_0_10 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 10); } }
        public static ParameterAddress P0_5774_0_11 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 11); } }
        public static ParameterAddress P0_5774_0_12 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 12); } }
        public static ParameterAddress P0_5774_0_13 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 13); } }
        public static ParameterAddress P0_5774_0_14 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 14); } }
        public static ParameterAddress P0_5774_0_15 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 15); } }
        public static ParameterAddress P0_5774_0_16 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 16); } }
        public static ParameterAddress P0_5774_0_17 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 17); } }
        public static ParameterAddress P0_5774_0_18 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 18); } }
        public static ParameterAddress P0_5774_0_19 { get { return new ParameterAddress("CHAR", 0, 5774, 0, 19); } }
        /// <summary>
        /// The 5775 run is complete here. It covers last arguments 0 through 19, twenty properties
        /// in all, each typed "CHAR". Only the final argument changes between neighbours, and the
        /// third argument stays 5775 throughout.
        /// </summary>
        public static ParameterAddress P0_5775_0_0 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 0); } }
        public static ParameterAddress P0_5775_0_1 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 1); } }
        public static ParameterAddress P0_5775_0_2 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 2); } }
        public static ParameterAddress P0_5775_0_3 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 3); } }
        public static ParameterAddress P0_5775_0_4 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 4); } }
        public static ParameterAddress P0_5775_0_5 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 5); } }
        public static ParameterAddress P0_5775_0_6 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 6); } }
        public static ParameterAddress P0_5775_0_7 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 7); } }
        public static ParameterAddress P0_5775_0_8 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 8); } }
        public static ParameterAddress P0_5775_0_9 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 9); } }
        public static ParameterAddress P0_5775_0_10 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 10); } }
        public static ParameterAddress P0_5775_0_11 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 11); } }
        public static ParameterAddress P0_5775_0_12 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 12); } }
        public static ParameterAddress P0_5775_0_13 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 13); } }
        public static ParameterAddress P0_5775_0_14 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 14); } }
        public static ParameterAddress P0_5775_0_15 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 15); } }
        public static ParameterAddress P0_5775_0_16 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 16); } }
        public static ParameterAddress P0_5775_0_17 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 17); } }
        public static ParameterAddress P0_5775_0_18 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 18); } }
        public static ParameterAddress P0_5775_0_19 { get { return new ParameterAddress("CHAR", 0, 5775, 0, 19); } }
        /// <summary>
        /// The 5776 run follows the same layout as 5775. It has twenty "CHAR" entries with the last
        /// argument counting 0 to 19, and every other argument stays unchanged.
        /// </summary>
        public static ParameterAddress P0_5776_0_0 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 0); } }
        public static ParameterAddress P0_5776_0_1 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 1); } }
        public static ParameterAddress P0_5776_0_2 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 2); } }
        public static ParameterAddress P0_5776_0_3 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 3); } }
        public static ParameterAddress P0_5776_0_4 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 4); } }
        public static ParameterAddress P0_5776_0_5 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 5); } }
        public static ParameterAddress P0_5776_0_6 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 6); } }
        public static ParameterAddress P0_5776_0_7 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 7); } }
        public static ParameterAddress P0_5776_0_8 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 8); } }
        public static ParameterAddress P0_5776_0_9 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 9); } }
        public static ParameterAddress P0_5776_0_10 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 10); } }
        public static ParameterAddress P0_5776_0_11 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 11); } }
        public static ParameterAddress P0_5776_0_12 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 12); } }
        public static ParameterAddress P0_5776_0_13 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 13); } }
        public static ParameterAddress P0_5776_0_14 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 14); } }
        public static ParameterAddress P0_5776_0_15 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 15); } }
        public static ParameterAddress P0_5776_0_16 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 16); } }
        public static ParameterAddress P0_5776_0_17 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 17); } }
        public static ParameterAddress P0_5776_0_18 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 18); } }
        public static ParameterAddress P0_5776_0_19 { get { return new ParameterAddress("CHAR", 0, 5776, 0, 19); } }
        /// <summary>
        /// The 5777 run is laid out the same way: twenty "CHAR" entries with the last argument
        /// going 0 through 19. The property suffix always repeats that last argument, so
        /// P0_5777_0_12 passes 12.
        /// </summary>
        public static ParameterAddress P0_5777_0_0 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 0); } }
        public static ParameterAddress P0_5777_0_1 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 1); } }
        public static ParameterAddress P0_5777_0_2 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 2); } }
        public static ParameterAddress P0_5777_0_3 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 3); } }
        public static ParameterAddress P0_5777_0_4 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 4); } }
        public static ParameterAddress P0_5777_0_5 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 5); } }
        public static ParameterAddress P0_5777_0_6 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 6); } }
        public static ParameterAddress P0_5777_0_7 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 7); } }
        public static ParameterAddress P0_5777_0_8 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 8); } }
        public static ParameterAddress P0_5777_0_9 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 9); } }
        public static ParameterAddress P0_5777_0_10 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 10); } }
        public static ParameterAddress P0_5777_0_11 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 11); } }
        public static ParameterAddress P0_5777_0_12 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 12); } }
        public static ParameterAddress P0_5777_0_13 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 13); } }
        public static ParameterAddress P0_5777_0_14 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 14); } }
        public static ParameterAddress P0_5777_0_15 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 15); } }
        public static ParameterAddress P0_5777_0_16 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 16); } }
        public static ParameterAddress P0_5777_0_17 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 17); } }
        public static ParameterAddress P0_5777_0_18 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 18); } }
        public static ParameterAddress P0_5777_0_19 { get { return new ParameterAddress("CHAR", 0, 5777, 0, 19); } }
        /// <summary>
        /// The 11280052 run keeps the twenty-entry "CHAR" pattern from 0 to 19 even though its
        /// third argument is far larger than its neighbours. The value is written as a plain
        /// integer literal in both the name and the call. Any edit has to change both places
        /// together.
        /// </summary>
        public static ParameterAddress P0_11280052_0_0 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 0); } }
        public static ParameterAddress P0_11280052_0_1 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 1); } }
        public static ParameterAddress P0_11280052_0_2 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 2); } }
        public static ParameterAddress P0_11280052_0_3 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 3); } }
        public static ParameterAddress P0_11280052_0_4 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 4); } }
        public static ParameterAddress P0_11280052_0_5 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 5); } }
        public static ParameterAddress P0_11280052_0_6 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 6); } }
        public static ParameterAddress P0_11280052_0_7 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 7); } }
        public static ParameterAddress P0_11280052_0_8 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 8); } }
        public static ParameterAddress P0_11280052_0_9 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 9); } }
        public static ParameterAddress P0_11280052_0_10 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 10); } }
        public static ParameterAddress P0_11280052_0_11 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 11); } }
        public static ParameterAddress P0_11280052_0_12 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 12); } }
        public static ParameterAddress P0_11280052_0_13 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 13); } }
        public static ParameterAddress P0_11280052_0_14 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 14); } }
        public static ParameterAddress P0_11280052_0_15 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 15); } }
        public static ParameterAddress P0_11280052_0_16 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 16); } }
        public static ParameterAddress P0_11280052_0_17 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 17); } }
        public static ParameterAddress P0_11280052_0_18 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 18); } }
        public static ParameterAddress P0_11280052_0_19 { get { return new ParameterAddress("CHAR", 0, 11280052, 0, 19); } }
        /// <summary>
        /// This is the only entry in the file whose type string is "UINT32" rather than "CHAR". It
        /// is also the only 250 address, with a single property and both trailing arguments at 0.
        /// Copying a neighbouring line to make a new entry would bring along the wrong type string
        /// unless it is changed by hand.
        /// </summary>
        public static ParameterAddress P0_250_0_0 { get { return new ParameterAddress("UINT32", 0, 250, 0, 0); } }
        /// <summary>
        /// The 251 run returns to "CHAR" and covers only last arguments 0 through 4 here, five
        /// properties. Like the others, each getter allocates a new address on every access.
        /// </summary>
        public static ParameterAddress P0_251_0_0 { get { return new ParameterAddress("CHAR", 0, 251, 0, 0); } }
        public static ParameterAddress P0_251_0_1 { get { return new ParameterAddress("CHAR", 0, 251, 0, 1); } }
        public static ParameterAddress P0_251_0_2 { get { return new ParameterAddress("CHAR", 0, 251, 0, 2); } }
        public static ParameterAddress P0_251_0_3 { get { return new ParameterAddress("CHAR", 0, 251, 0, 3); } }
        /// <summary>
        /// P0_251_0_4 is the highest 251 entry in this file and passes ("CHAR", 0, 251, 0, 4).
        /// Appending further 251 entries means continuing the last argument at 5 with a matching
        /// name. Otherwise callers that look up a property by its numbers would find a gap or a
        /// mismatch.
        /// </summary>
        public static ParameterAddress P0_251_0_4 { get { return new ParameterAddress("CHAR", 0, 251, 0, 4); } }
    }
}
