/*
 * Exposes a fixed table of ParameterAddress values as static read-only properties, each built from
 * a type string followed by four integer literals. Every property name spells out the last four
 * constructor arguments in order, joined by underscores after the leading P, so a name and its
 * arguments must change together. Three runs appear: 11280041 with a final argument of 57 to 63
 * and 11280043 with 0 to 26 pass "UINT32", while 11280042 with 0 to 63 passes "UINT16". The
 * properties share no state and can be read in any order, since each one builds its value on its
 * own.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// As an expression-bodied getter, this runs the constructor on every access and keeps
        /// nothing. A caller that wants one object across many uses should read the property once
        /// and hold the result. Whether two separate reads compare equal depends on how
        /// ParameterAddress defines equality, not on anything here.
        /// </summary>
        public static ParameterAddress P1_11280041_0_57 => new ParameterAddress("UINT32", 1, 11280041, 0, 57);


        /// <summary>
        /// Neighbouring entries within a run differ only in the final argument, which rises by
        /// exactly one per property with no gaps. This lets a maintainer find the entry for a given
        /// final value by counting from the first entry of its run.
        /// </summary>
        public static ParameterAddress P1_11280041_0_58 => new ParameterAddress("UINT32", 1, 11280041, 0, 58);


        public static ParameterAddress P1_11280041_0_59 => new ParameterAddress("UINT32", 1, 11280041, 0, 59);


        public static ParameterAddress P1_11280041_0_60 => new ParameterAddress("UINT32", 1, 11280041, 0, 60);


        /// <summary>
        /// The first, second and fourth constructor arguments stay at "UINT32", 1 and 0 across this
        /// run. Only the final integer changes, so a new entry copied from here needs just that
        /// value and its name suffix edited.
        /// </summary>
        public static ParameterAddress P1_11280041_0_61 => new ParameterAddress("UINT32", 1, 11280041, 0, 61);


        public static ParameterAddress P1_11280041_0_62 => new ParameterAddress("UINT32", 1, 11280041, 0, 62);


        /// <summary>
        /// This is the last entry of the 11280041 run, which holds seven properties ending at a
        /// final argument of 63. The run that follows changes both the third argument and the type
        /// string.
        /// </summary>
        public static ParameterAddress P1_11280041_0_63 => new ParameterAddress("UINT32", 1, 11280041, 0, 63);


        /// <summary>
        /// The type string changes from "UINT32" to "UINT16" here, and the final argument starts
        /// again at 0. The compiler treats the first argument as an ordinary string literal, so an
        /// entry copied from the run above with its type left unchanged would build and run without
        /// any warning.
        /// </summary>
        public static ParameterAddress P1_11280042_0_0 => new ParameterAddress("UINT16", 1, 11280042, 0, 0);


        public static ParameterAddress P1_11280042_0_1 => new ParameterAddress("UINT16", 1, 11280042, 0, 1);


        public static ParameterAddress P1_11280042_0_2 => new ParameterAddress("UINT16", 1, 11280042, 0, 2);


        public static ParameterAddress P1_11280042_0_3 => new ParameterAddress("UINT16", 1, 11280042, 0, 3);


        public static ParameterAddress P1_11280042_0_4 => new ParameterAddress("UINT16", 1, 11280042, 0, 4);


        public static ParameterAddress P1_11280042_0_5 => new ParameterAddress("UINT16", 1, 11280042, 0, 5);


        public static ParameterAddress P1_11280042_0_6 => new ParameterAddress("UINT16", 1, 11280042, 0, 6);


        public static ParameterAddress P1_11280042_0_7 => new ParameterAddress("UINT16", 1, 11280042, 0, 7);


        public static ParameterAddress P1_11280042_0_8 => new ParameterAddress("UINT16", 1, 11280042, 0, 8);


        public static ParameterAddress P1_11280042_0_9 => new ParameterAddress("UINT16", 1, 11280042, 0, 9);


        public static ParameterAddress P1_11280042_0_10 => new ParameterAddress("UINT16", 1, 11280042, 0, 10);


        public static ParameterAddress P1_11280042_0_11 => new ParameterAddress("UINT16", 1, 11280042, 0, 11);


        /// <summary>
        /// The naming rule maps back to arguments as follows. For this property, the group after P
        /// gives 1, the next groups give 11280042 and 0, and the suffix gives the final argument
        /// 12. The type string is the only argument that the name does not record, so it has to be
        /// checked against the run the entry belongs to.
        /// </summary>
        public static ParameterAddress P1_11280042_0_12 => new ParameterAddress("UINT16", 1, 11280042, 0, 12);


        public static ParameterAddress P1_11280042_0_13 => new ParameterAddress("UINT16", 1, 11280042, 0, 13);


        public static ParameterAddress P1_11280042_0_14 => new ParameterAddress("UINT16", 1, 11280042, 0, 14);


        public static ParameterAddress P1_11280042_0_15 => new ParameterAddress("UINT16", 1, 11280042, 0, 15);


        public static ParameterAddress P1_11280042_0_16 => new ParameterAddress("UINT16", 1, 11280042, 0, 16);


        public static ParameterAddress P1_11280042_0_17 => new ParameterAddress("UINT16", 1, 11280042, 0, 17);


        public static ParameterAddress P1_11280042_0_18 => new ParameterAddress("UINT16", 1, 11280042, 0, 18);


        public static ParameterAddress P1_11280042_0_19 => new ParameterAddress("UINT16", 1, 11280042, 0, 19);


        public static ParameterAddress P1_11280042_0_20 => new ParameterAddress("UINT16", 1, 11280042, 0, 20);


        public static ParameterAddress P1_11280042_0_21 => new ParameterAddress("UINT16", 1, 11280042, 0, 21);


        public static ParameterAddress P1_11280042_0_22 => new ParameterAddress("UINT16", 1, 11280042, 0, 22);


        public static ParameterAddress P1_11280042_0_23 => new ParameterAddress("UINT16", 1, 11280042, 0, 23);


        public static ParameterAddress P1_11280042_0_24 => new ParameterAddress("UINT16", 1, 11280042, 0, 24);


        public static ParameterAddress P1_11280042_0_25 => new ParameterAddress("UINT16", 1, 11280042, 0, 25);


        public static ParameterAddress P1_11280042_0_26 => new ParameterAddress("UINT16", 1, 11280042, 0, 26);


        public static ParameterAddress P1_11280042_0_27 => new ParameterAddress("UINT16", 1, 11280042, 0, 27);


        public static ParameterAddress P1_11280042_0_28 => new ParameterAddress("UINT16", 1, 11280042, 0, 28);


        public static ParameterAddress P1_11280042_0_29 => new ParameterAddress("UINT16", 1, 11280042, 0, 29);


        public static ParameterAddress P1_11280042_0_30 => new ParameterAddress("UINT16", 1, 11280042, 0, 30);


        public static ParameterAddress P1_11280042_0_31 => new ParameterAddress("UINT16", 1, 11280042, 0, 31);


        /// <summary>
        /// Halfway through the 11280042 run, the value 32 sits 32 entries after the run's first
        /// property, because the final argument started at 0. Inserting or removing an entry in the
        /// middle would break that one-to-one count without any compiler error.
        /// </summary>
        public static ParameterAddress P1_11280042_0_32 => new ParameterAddress("UINT16", 1, 11280042, 0, 32);


        public static ParameterAddress P1_11280042_0_33 => new ParameterAddress("UINT16", 1, 11280042, 0, 33);


        public static ParameterAddress P1_11280042_0_34 => new ParameterAddress("UINT16", 1, 11280042, 0, 34);


        public static ParameterAddress P1_11280042_0_35 => new ParameterAddress("UINT16", 1, 11280042, 0, 35);


        public static ParameterAddress P1_11280042_0_36 => new ParameterAddress("UINT16", 1, 11280042, 0, 36);


        public static ParameterAddress P1_11280042_0_37 => new ParameterAddress("UINT16", 1, 11280042, 0, 37);


        public static ParameterAddress P1_11280042_0_38 => new ParameterAddress("UINT16", 1, 11280042, 0, 38);


        public static ParameterAddress P1_11280042_0_39 => new ParameterAddress("UINT16", 1, 11280042, 0, 39);


        public static ParameterAddress P1_11280042_0_40 => new ParameterAddress("UINT16", 1, 11280042, 0, 40);


        public static ParameterAddress P1_11280042_0_41 => new ParameterAddress("UINT16", 1, 11280042, 0, 41);


        public static ParameterAddress P1_11280042_0_42 => new ParameterAddress("UINT16", 1, 11280042, 0, 42);


        public static ParameterAddress P1_11280042_0_43 => new ParameterAddress("UINT16", 1, 11280042, 0, 43);


        public static ParameterAddress P1_11280042_0_44 => new ParameterAddress("UINT16", 1, 11280042, 0, 44);


        public static ParameterAddress P1_11280042_0_45 => new ParameterAddress("UINT16", 1, 11280042, 0, 45);


        public static ParameterAddress P1_11280042_0_46 => new ParameterAddress("UINT16", 1, 11280042, 0, 46);


        /// <summary>
        /// The fourth argument is 0 in every entry of all three runs. Any future entry that needs a
        /// different value there must also carry that value in the third underscore-separated group
        /// of its name, so the name still matches its arguments.
        /// </summary>
        public static ParameterAddress P1_11280042_0_47 => new ParameterAddress("UINT16", 1, 11280042, 0, 47);


        public static ParameterAddress P1_11280042_0_48 => new ParameterAddress("UINT16", 1, 11280042, 0, 48);


        public static ParameterAddress P1_11280042_0_49 => new ParameterAddress("UINT16", 1, 11280042, 0, 49);


        public static ParameterAddress P1_11280042_0_50 => new ParameterAddress("UINT16", 1, 11280042, 0, 50);


        public static ParameterAddress P1_11280042_0_51 => new ParameterAddress("UINT16", 1, 11280042, 0, 51);


        public static ParameterAddress P1_11280042_0_52 => new ParameterAddress("UINT16", 1, 11280042, 0, 52);


        public static ParameterAddress P1_11280042_0_53 => new ParameterAddress("UINT16", 1, 11280042, 0, 53);


        public static ParameterAddress P1_11280042_0_54 => new ParameterAddress("UINT16", 1, 11280042, 0, 54);


        public static ParameterAddress P1_11280042_0_55 => new ParameterAddress("UINT16", 1, 11280042, 0, 55);


        public static ParameterAddress P1_11280042_0_56 => new ParameterAddress("UINT16", 1, 11280042, 0, 56);


        public static ParameterAddress P1_11280042_0_57 => new ParameterAddress("UINT16", 1, 11280042, 0, 57);


        public static ParameterAddress P1_11280042_0_58 => new ParameterAddress("UINT16", 1, 11280042, 0, 58);


        public static ParameterAddress P1_11280042_0_59 => new ParameterAddress("UINT16", 1, 11280042, 0, 59);


        public static ParameterAddress P1_11280042_0_60 => new ParameterAddress("UINT16", 1, 11280042, 0, 60);


        public static ParameterAddress P1_11280042_0_61 => new ParameterAddress("UINT16", 1, 11280042, 0, 61);


        public static ParameterAddress P1_11280042_0_62 => new ParameterAddress("UINT16", 1, 11280042, 0, 62);


        /// <summary>
        /// This closes the 11280042 run at a final argument of 63. That gives 64 "UINT16" entries
        /// numbered 0 through 63 without a gap.
        /// </summary>
        public static ParameterAddress P1_11280042_0_63 => new ParameterAddress("UINT16", 1, 11280042, 0, 63);


        /// <summary>
        /// The type string returns to "UINT32" and the final argument starts again at 0 under the
        /// new third argument 11280043. Lookups by name stay unambiguous, because the
        /// third-argument group in each name keeps this 0 apart from the one in the run above.
        /// </summary>
        public static ParameterAddress P1_11280043_0_0 => new ParameterAddress("UINT32", 1, 11280043, 0, 0);


        public static ParameterAddress P1_11280043_0_1 => new ParameterAddress("UINT32", 1, 11280043, 0, 1);


        public static ParameterAddress P1_11280043_0_2 => new ParameterAddress("UINT32", 1, 11280043, 0, 2);


        public static ParameterAddress P1_11280043_0_3 => new ParameterAddress("UINT32", 1, 11280043, 0, 3);


        public static ParameterAddress P1_11280043_0_4 => new ParameterAddress("UINT32", 1, 11280043, 0, 4);


        public static ParameterAddress P1_11280043_0_5 => new ParameterAddress("UINT32", 1, 11280043, 0, 5);


        public static ParameterAddress P1_11280043_0_6 => new ParameterAddress("UINT32", 1, 11280043, 0, 6);


        public static ParameterAddress P1_11280043_0_7 => new ParameterAddress("UINT32", 1, 11280043, 0, 7);


        public static ParameterAddress P1_11280043_0_8 => new ParameterAddress("UINT32", 1, 11280043, 0, 8);


        public static ParameterAddress P1_11280043_0_9 => new ParameterAddress("UINT32", 1, 11280043, 0, 9);


        public static ParameterAddress P1_11280043_0_10 => new ParameterAddress("UINT32", 1, 11280043, 0, 10);


        public static ParameterAddress P1_11280043_0_11 => new ParameterAddress("UINT32", 1, 11280043, 0, 11);


        public static ParameterAddress P1_11280043_0_12 => new ParameterAddress("UINT32", 1, 11280043, 0, 12);


        /// <summary>
        /// Worked example of reading an entry: P1_11280043_0_13 yields "UINT32", 1, 11280043, 0 and
        /// 13, the thirteenth step after this run's first entry. The type string comes from the
        /// run, not from the name.
        /// </summary>
        public static ParameterAddress P1_11280043_0_13 => new ParameterAddress("UINT32", 1, 11280043, 0, 13);


        public static ParameterAddress P1_11280043_0_14 => new ParameterAddress("UINT32", 1, 11280043, 0, 14);


        public static ParameterAddress P1_11280043_0_15 => new ParameterAddress("UINT32", 1, 11280043, 0, 15);


        public static ParameterAddress P1_11280043_0_16 => new ParameterAddress("UINT32", 1, 11280043, 0, 16);


        public static ParameterAddress P1_11280043_0_17 => new ParameterAddress("UINT32", 1, 11280043, 0, 17);


        public static ParameterAddress P1_11280043_0_18 => new ParameterAddress("UINT32", 1, 11280043, 0, 18);


        public static ParameterAddress P1_11280043_0_19 => new ParameterAddress("UINT32", 1, 11280043, 0, 19);


        public static ParameterAddress P1_11280043_0_20 => new ParameterAddress("UINT32", 1, 11280043, 0, 20);


        public static ParameterAddress P1_11280043_0_21 => new ParameterAddress("UINT32", 1, 11280043, 0, 21);


        public static ParameterAddress P1_11280043_0_22 => new ParameterAddress("UINT32", 1, 11280043, 0, 22);


        public static ParameterAddress P1_11280043_0_23 => new ParameterAddress("UINT32", 1, 11280043, 0, 23);


        public static ParameterAddress P1_11280043_0_24 => new ParameterAddress("UINT32", 1, 11280043, 0, 24);


        public static ParameterAddress P1_11280043_0_25 => new ParameterAddress("UINT32", 1, 11280043, 0, 25);


        /// <summary>
        /// This is the final entry, ending the 11280043 run at 26, so that run has 27 properties
        /// numbered 0 through 26. Adding a 27 would mean a new property that follows the same
        /// naming rule and passes "UINT32".
        /// </summary>
        public static ParameterAddress P1_11280043_0_26 => new ParameterAddress("UINT32", 1, 11280043, 0, 26);
    
    }

}
