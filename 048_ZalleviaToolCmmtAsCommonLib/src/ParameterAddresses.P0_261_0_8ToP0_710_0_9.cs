/*
 * Supplies a fixed set of ParameterAddress values as static read-only properties of a partial
 * static class, each getter building its value from a literal type name ("CHAR", "UINT16", "BOOL"
 * or "FLOAT32") and four integers. Every property name repeats those four integers in order after
 * the leading P, joined by underscores, so P0_271_0_3 passes 0, 271, 0 and 3. The members share no
 * state and need no call order: each read runs the constructor again and nothing is cached or
 * looked up at run time.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each read of this getter constructs a new object, so two reads are separate instances: a
        /// reference comparison between them will not match, and changes made to one returned
        /// instance are not seen by later reads. The name's four numbers, 0, 261, 0 and 8, are
        /// exactly the constructor's integer arguments, which is the rule every other property in
        /// the class keeps.
        /// </summary>
        public static ParameterAddress P0_261_0_8 { get { return new ParameterAddress("CHAR", 0, 261, 0, 8); } }

        /// <summary>
        /// Within the run whose third argument is 261, only the last argument changes, rising by
        /// one per property. The run ends at 49 with P0_261_0_49, so this stretch holds 42 CHAR
        /// entries from 8 to 49.
        /// </summary>
        public static ParameterAddress P0_261_0_9 { get { return new ParameterAddress("CHAR", 0, 261, 0, 9); } }

        public static ParameterAddress P0_261_0_10 { get { return new ParameterAddress("CHAR", 0, 261, 0, 10); } }

        public static ParameterAddress P0_261_0_11 { get { return new ParameterAddress("CHAR", 0, 261, 0, 11); } }

        public static ParameterAddress P0_261_0_12 { get { return new ParameterAddress("CHAR", 0, 261, 0, 12); } }

        public static ParameterAddress P0_261_0_13 { get { return new ParameterAddress("CHAR", 0, 261, 0, 13); } }

        public static ParameterAddress P0_261_0_14 { get { return new ParameterAddress("CHAR", 0, 261, 0, 14); } }

        public static ParameterAddress P0_261_0_15 { get { return new ParameterAddress("CHAR", 0, 261, 0, 15); } }

        public static ParameterAddress P0_261_0_16 { get { return new ParameterAddress("CHAR", 0, 261, 0, 16); } }

        public static ParameterAddress P0_261_0_17 { get { return new ParameterAddress("CHAR", 0, 261, 0, 17); } }

        public static ParameterAddress P0_261_0_18 { get { return new ParameterAddress("CHAR", 0, 261, 0, 18); } }

        public static ParameterAddress P0_261_0_19 { get { return new ParameterAddress("CHAR", 0, 261, 0, 19); } }

        public static ParameterAddress P0_261_0_20 { get { return new ParameterAddress("CHAR", 0, 261, 0, 20); } }

        public static ParameterAddress P0_261_0_21 { get { return new ParameterAddress("CHAR", 0, 261, 0, 21); } }

        public static ParameterAddress P0_261_0_22 { get { return new ParameterAddress("CHAR", 0, 261, 0, 22); } }

        public static ParameterAddress P0_261_0_23 { get { return new ParameterAddress("CHAR", 0, 261, 0, 23); } }

        public static ParameterAddress P0_261_0_24 { get { return new ParameterAddress("CHAR", 0, 261, 0, 24); } }

        public static ParameterAddress P0_261_0_25 { get { return new ParameterAddress("CHAR", 0, 261, 0, 25); } }

        public static ParameterAddress P0_261_0_26 { get { return new ParameterAddress("CHAR", 0, 261, 0, 26); } }

        public static ParameterAddress P0_261_0_27 { get { return new ParameterAddress("CHAR", 0, 261, 0, 27); } }

        public static ParameterAddress P0_261_0_28 { get { return new ParameterAddress("CHAR", 0, 261, 0, 28); } }

        /// <summary>
        /// The compiler does not check that a name matches its arguments, so a copy-and-paste slip
        /// in one of these near-identical lines builds cleanly but hands callers an address that
        /// disagrees with the name they asked for.
        /// </summary>
        public static ParameterAddress P0_261_0_29 { get { return new ParameterAddress("CHAR", 0, 261, 0, 29); } }

        public static ParameterAddress P0_261_0_30 { get { return new ParameterAddress("CHAR", 0, 261, 0, 30); } }

        public static ParameterAddress P0_261_0_31 { get { return new ParameterAddress("CHAR", 0, 261, 0, 31); } }

        public static ParameterAddress P0_261_0_32 { get { return new ParameterAddress("CHAR", 0, 261, 0, 32); } }

        public static ParameterAddress P0_261_0_33 { get { return new ParameterAddress("CHAR", 0, 261, 0, 33); } }

        public static ParameterAddress P0_261_0_34 { get { return new ParameterAddress("CHAR", 0, 261, 0, 34); } }

        public static ParameterAddress P0_261_0_35 { get { return new ParameterAddress("CHAR", 0, 261, 0, 35); } }

        public static ParameterAddress P0_261_0_36 { get { return new ParameterAddress("CHAR", 0, 261, 0, 36); } }

        public static ParameterAddress P0_261_0_37 { get { return new ParameterAddress("CHAR", 0, 261, 0, 37); } }

        public static ParameterAddress P0_261_0_38 { get { return new ParameterAddress("CHAR", 0, 261, 0, 38); } }

        public static ParameterAddress P0_261_0_39 { get { return new ParameterAddress("CHAR", 0, 261, 0, 39); } }

        public static ParameterAddress P0_261_0_40 { get { return new ParameterAddress("CHAR", 0, 261, 0, 40); } }

        public static ParameterAddress P0_261_0_41 { get { return new ParameterAddress("CHAR", 0, 261, 0, 41); } }

        public static ParameterAddress P0_261_0_42 { get { return new ParameterAddress("CHAR", 0, 261, 0, 42); } }

        public static ParameterAddress P0_261_0_43 { get { return new ParameterAddress("CHAR", 0, 261, 0, 43); } }

        public static ParameterAddress P0_261_0_44 { get { return new ParameterAddress("CHAR", 0, 261, 0, 44); } }

        public static ParameterAddress P0_261_0_45 { get { return new ParameterAddress("CHAR", 0, 261, 0, 45); } }

        public static ParameterAddress P0_261_0_46 { get { return new ParameterAddress("CHAR", 0, 261, 0, 46); } }

        public static ParameterAddress P0_261_0_47 { get { return new ParameterAddress("CHAR", 0, 261, 0, 47); } }

        public static ParameterAddress P0_261_0_48 { get { return new ParameterAddress("CHAR", 0, 261, 0, 48); } }

        public static ParameterAddress P0_261_0_49 { get { return new ParameterAddress("CHAR", 0, 261, 0, 49); } }

        /// <summary>
        /// The third argument moves to 263 here, with a run of only two CHAR entries whose last
        /// argument is 0 and 1.
        /// </summary>
        public static ParameterAddress P0_263_0_0 { get { return new ParameterAddress("CHAR", 0, 263, 0, 0); } }

        public static ParameterAddress P0_263_0_1 { get { return new ParameterAddress("CHAR", 0, 263, 0, 1); } }

        /// <summary>
        /// This is the first entry in the file whose type name is "UINT16" rather than "CHAR". It
        /// stands alone for the third argument 264, with 0 as the last argument.
        /// </summary>
        public static ParameterAddress P0_264_0_0 { get { return new ParameterAddress("UINT16", 0, 264, 0, 0); } }

        /// <summary>
        /// The third argument 267 starts a run of nine CHAR entries, the last argument counting
        /// from 0 to 8.
        /// </summary>
        public static ParameterAddress P0_267_0_0 { get { return new ParameterAddress("CHAR", 0, 267, 0, 0); } }

        public static ParameterAddress P0_267_0_1 { get { return new ParameterAddress("CHAR", 0, 267, 0, 1); } }

        public static ParameterAddress P0_267_0_2 { get { return new ParameterAddress("CHAR", 0, 267, 0, 2); } }

        public static ParameterAddress P0_267_0_3 { get { return new ParameterAddress("CHAR", 0, 267, 0, 3); } }

        public static ParameterAddress P0_267_0_4 { get { return new ParameterAddress("CHAR", 0, 267, 0, 4); } }

        public static ParameterAddress P0_267_0_5 { get { return new ParameterAddress("CHAR", 0, 267, 0, 5); } }

        public static ParameterAddress P0_267_0_6 { get { return new ParameterAddress("CHAR", 0, 267, 0, 6); } }

        public static ParameterAddress P0_267_0_7 { get { return new ParameterAddress("CHAR", 0, 267, 0, 7); } }

        public static ParameterAddress P0_267_0_8 { get { return new ParameterAddress("CHAR", 0, 267, 0, 8); } }

        /// <summary>
        /// The third argument 271 carries the longest run after 261: fifteen CHAR entries with last
        /// argument 0 through 14.
        /// </summary>
        public static ParameterAddress P0_271_0_0 { get { return new ParameterAddress("CHAR", 0, 271, 0, 0); } }

        public static ParameterAddress P0_271_0_1 { get { return new ParameterAddress("CHAR", 0, 271, 0, 1); } }

        public static ParameterAddress P0_271_0_2 { get { return new ParameterAddress("CHAR", 0, 271, 0, 2); } }

        public static ParameterAddress P0_271_0_3 { get { return new ParameterAddress("CHAR", 0, 271, 0, 3); } }

        public static ParameterAddress P0_271_0_4 { get { return new ParameterAddress("CHAR", 0, 271, 0, 4); } }

        public static ParameterAddress P0_271_0_5 { get { return new ParameterAddress("CHAR", 0, 271, 0, 5); } }

        public static ParameterAddress P0_271_0_6 { get { return new ParameterAddress("CHAR", 0, 271, 0, 6); } }

        public static ParameterAddress P0_271_0_7 { get { return new ParameterAddress("CHAR", 0, 271, 0, 7); } }

        public static ParameterAddress P0_271_0_8 { get { return new ParameterAddress("CHAR", 0, 271, 0, 8); } }

        public static ParameterAddress P0_271_0_9 { get { return new ParameterAddress("CHAR", 0, 271, 0, 9); } }

        public static ParameterAddress P0_271_0_10 { get { return new ParameterAddress("CHAR", 0, 271, 0, 10); } }

        public static ParameterAddress P0_271_0_11 { get { return new ParameterAddress("CHAR", 0, 271, 0, 11); } }

        public static ParameterAddress P0_271_0_12 { get { return new ParameterAddress("CHAR", 0, 271, 0, 12); } }

        public static ParameterAddress P0_271_0_13 { get { return new ParameterAddress("CHAR", 0, 271, 0, 13); } }

        public static ParameterAddress P0_271_0_14 { get { return new ParameterAddress("CHAR", 0, 271, 0, 14); } }

        /// <summary>
        /// This is the only "BOOL" entry in the file, a single address for the third argument 2178
        /// with last argument 0.
        /// </summary>
        public static ParameterAddress P0_2178_0_0 { get { return new ParameterAddress("BOOL", 0, 2178, 0, 0); } }

        /// <summary>
        /// The "FLOAT32" entries each stand alone with last argument 0. The third argument runs
        /// 2179 and 2180, then jumps to 2197 through 2200, so consecutive properties here do not
        /// have consecutive numbers.
        /// </summary>
        public static ParameterAddress P0_2179_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2179, 0, 0); } }

        public static ParameterAddress P0_2180_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2180, 0, 0); } }

        /// <summary>
        /// The four FLOAT32 entries 2197, 2198, 2199 and 2200 follow one another with third
        /// arguments that increase by one each time.
        /// </summary>
        public static ParameterAddress P0_2197_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2197, 0, 0); } }

        public static ParameterAddress P0_2198_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2198, 0, 0); } }

        public static ParameterAddress P0_2199_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2199, 0, 0); } }

        public static ParameterAddress P0_2200_0_0 { get { return new ParameterAddress("FLOAT32", 0, 2200, 0, 0); } }

        /// <summary>
        /// The third argument 2201 returns to the "CHAR" type for two entries, with last argument 0
        /// and 1.
        /// </summary>
        public static ParameterAddress P0_2201_0_0 { get { return new ParameterAddress("CHAR", 0, 2201, 0, 0); } }

        public static ParameterAddress P0_2201_0_1 { get { return new ParameterAddress("CHAR", 0, 2201, 0, 1); } }

        /// <summary>
        /// The third arguments 2202 and 2203 are single "UINT16" entries, matching the type used
        /// for 264 earlier, each with last argument 0.
        /// </summary>
        public static ParameterAddress P0_2202_0_0 { get { return new ParameterAddress("UINT16", 0, 2202, 0, 0); } }

        public static ParameterAddress P0_2203_0_0 { get { return new ParameterAddress("UINT16", 0, 2203, 0, 0); } }

        /// <summary>
        /// The third argument 26781 gives ten CHAR entries, last argument 0 to 9. It is the largest
        /// third argument in the file and still fits easily in an int.
        /// </summary>
        public static ParameterAddress P0_26781_0_0 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 0); } }

        public static ParameterAddress P0_26781_0_1 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 1); } }

        public static ParameterAddress P0_26781_0_2 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 2); } }

        public static ParameterAddress P0_26781_0_3 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 3); } }

        public static ParameterAddress P0_26781_0_4 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 4); } }

        public static ParameterAddress P0_26781_0_5 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 5); } }

        public static ParameterAddress P0_26781_0_6 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 6); } }

        public static ParameterAddress P0_26781_0_7 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 7); } }

        public static ParameterAddress P0_26781_0_8 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 8); } }

        public static ParameterAddress P0_26781_0_9 { get { return new ParameterAddress("CHAR", 0, 26781, 0, 9); } }

        /// <summary>
        /// The run for 710 comes after 26781, so the properties are not sorted by their numbers.
        /// Position in the file has no effect on behaviour, because every property is reached by
        /// its own name and none refers to another.
        /// </summary>
        public static ParameterAddress P0_710_0_0 { get { return new ParameterAddress("CHAR", 0, 710, 0, 0); } }

        /// <summary>
        /// These ten CHAR entries for 710 follow the same pattern as the run for 26781, with the
        /// last argument stepping by one from 0.
        /// </summary>
        public static ParameterAddress P0_710_0_1 { get { return new ParameterAddress("CHAR", 0, 710, 0, 1); } }

        public static ParameterAddress P0_710_0_2 { get { return new ParameterAddress("CHAR", 0, 710, 0, 2); } }

        public static ParameterAddress P0_710_0_3 { get { return new ParameterAddress("CHAR", 0, 710, 0, 3); } }

        public static ParameterAddress P0_710_0_4 { get { return new ParameterAddress("CHAR", 0, 710, 0, 4); } }

        public static ParameterAddress P0_710_0_5 { get { return new ParameterAddress("CHAR", 0, 710, 0, 5); } }

        public static ParameterAddress P0_710_0_6 { get { return new ParameterAddress("CHAR", 0, 710, 0, 6); } }

        public static ParameterAddress P0_710_0_7 { get { return new ParameterAddress("CHAR", 0, 710, 0, 7); } }

        public static ParameterAddress P0_710_0_8 { get { return new ParameterAddress("CHAR", 0, 710, 0, 8); } }

        /// <summary>
        /// This is the final property in the file and it ends the 710 run at last argument 9, the
        /// same bound as P0_710_0_9 in the file name. Any entry added to the class should keep the
        /// name and the four arguments in step.
        /// </summary>
        public static ParameterAddress P0_710_0_9 { get { return new ParameterAddress("CHAR", 0, 710, 0, 9); } }
    }
}
