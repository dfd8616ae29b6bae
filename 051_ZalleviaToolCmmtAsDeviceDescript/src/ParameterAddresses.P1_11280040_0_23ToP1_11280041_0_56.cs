/*
 * Supplies named parameter address values that other code reads as static properties. Each
 * property passes five arguments to the ParameterAddress constructor: a type string, the constant
 * 1, a uint value, the constant 0 and a running index. The entries fall into two runs. The first
 * has 41 entries with "UINT16" and 11280040U, covering indices 23 through 63. The second has 57
 * entries with "UINT32" and 11280041U, covering indices 0 through 56. No state is shared and no
 * call order matters, because every property is expression-bodied and builds its value on each
 * read.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The property name spells out four of the five constructor arguments in order, separated
        /// by underscores: P followed by the second argument, then the uint without its suffix,
        /// then the fourth and fifth arguments. The type string is the only argument not in the
        /// name, so P1_11280040_0_23 stands for ("UINT16", 1, 11280040U, 0, 23). Keep the name and
        /// the arguments in step when editing, since nothing here checks that they agree.
        /// </summary>
        public static ParameterAddress P1_11280040_0_23 => new ParameterAddress("UINT16", 1, 11280040U, 0, 23);
        /// <summary>
        /// Because the getter is an expression body, each read of this property runs the
        /// constructor again and nothing is cached. A change a caller makes to the returned value
        /// never shows up on a later read. If ParameterAddress is a class, two reads yield distinct
        /// objects, and a reference comparison between them is false.
        /// </summary>
        public static ParameterAddress P1_11280040_0_24 => new ParameterAddress("UINT16", 1, 11280040U, 0, 24);
        public static ParameterAddress P1_11280040_0_25 => new ParameterAddress("UINT16", 1, 11280040U, 0, 25);
        public static ParameterAddress P1_11280040_0_26 => new ParameterAddress("UINT16", 1, 11280040U, 0, 26);
        public static ParameterAddress P1_11280040_0_27 => new ParameterAddress("UINT16", 1, 11280040U, 0, 27);
        public static ParameterAddress P1_11280040_0_28 => new ParameterAddress("UINT16", 1, 11280040U, 0, 28);
        public static ParameterAddress P1_11280040_0_29 => new ParameterAddress("UINT16", 1, 11280040U, 0, 29);
        public static ParameterAddress P1_11280040_0_30 => new ParameterAddress("UINT16", 1, 11280040U, 0, 30);
        public static ParameterAddress P1_11280040_0_31 => new ParameterAddress("UINT16", 1, 11280040U, 0, 31);
        public static ParameterAddress P1_11280040_0_32 => new ParameterAddress("UINT16", 1, 11280040U, 0, 32);
        public static ParameterAddress P1_11280040_0_33 => new ParameterAddress("UINT16", 1, 11280040U, 0, 33);
        public static ParameterAddress P1_11280040_0_34 => new ParameterAddress("UINT16", 1, 11280040U, 0, 34);
        /// <summary>
        /// Within this run only the last argument changes, rising by one per line while the other
        /// four stay fixed. Counting 23 as the first entry, index 35 is the thirteenth entry,
        /// because 35 - 23 + 1 = 13.
        /// </summary>
        public static ParameterAddress P1_11280040_0_35 => new ParameterAddress("UINT16", 1, 11280040U, 0, 35);
        public static ParameterAddress P1_11280040_0_36 => new ParameterAddress("UINT16", 1, 11280040U, 0, 36);
        public static ParameterAddress P1_11280040_0_37 => new ParameterAddress("UINT16", 1, 11280040U, 0, 37);
        public static ParameterAddress P1_11280040_0_38 => new ParameterAddress("UINT16", 1, 11280040U, 0, 38);
        public static ParameterAddress P1_11280040_0_39 => new ParameterAddress("UINT16", 1, 11280040U, 0, 39);
        public static ParameterAddress P1_11280040_0_40 => new ParameterAddress("UINT16", 1, 11280040U, 0, 40);
        public static ParameterAddress P1_11280040_0_41 => new ParameterAddress("UINT16", 1, 11280040U, 0, 41);
        public static ParameterAddress P1_11280040_0_42 => new ParameterAddress("UINT16", 1, 11280040U, 0, 42);
        public static ParameterAddress P1_11280040_0_43 => new ParameterAddress("UINT16", 1, 11280040U, 0, 43);
        public static ParameterAddress P1_11280040_0_44 => new ParameterAddress("UINT16", 1, 11280040U, 0, 44);
        /// <summary>
        /// The second and fourth arguments are 1 and 0 on every line of both runs. Only the type
        /// string, the uint and the index vary between entries.
        /// </summary>
        public static ParameterAddress P1_11280040_0_45 => new ParameterAddress("UINT16", 1, 11280040U, 0, 45);
        public static ParameterAddress P1_11280040_0_46 => new ParameterAddress("UINT16", 1, 11280040U, 0, 46);
        public static ParameterAddress P1_11280040_0_47 => new ParameterAddress("UINT16", 1, 11280040U, 0, 47);
        public static ParameterAddress P1_11280040_0_48 => new ParameterAddress("UINT16", 1, 11280040U, 0, 48);
        public static ParameterAddress P1_11280040_0_49 => new ParameterAddress("UINT16", 1, 11280040U, 0, 49);
        public static ParameterAddress P1_11280040_0_50 => new ParameterAddress("UINT16", 1, 11280040U, 0, 50);
        public static ParameterAddress P1_11280040_0_51 => new ParameterAddress("UINT16", 1, 11280040U, 0, 51);
        public static ParameterAddress P1_11280040_0_52 => new ParameterAddress("UINT16", 1, 11280040U, 0, 52);
        public static ParameterAddress P1_11280040_0_53 => new ParameterAddress("UINT16", 1, 11280040U, 0, 53);
        public static ParameterAddress P1_11280040_0_54 => new ParameterAddress("UINT16", 1, 11280040U, 0, 54);
        public static ParameterAddress P1_11280040_0_55 => new ParameterAddress("UINT16", 1, 11280040U, 0, 55);
        /// <summary>
        /// The same index can appear in both runs. P1_11280040_0_56 here and P1_11280041_0_56
        /// further down both end in 56, but this one is built with "UINT16" and 11280040U, the
        /// other with "UINT32" and 11280041U.
        /// </summary>
        public static ParameterAddress P1_11280040_0_56 => new ParameterAddress("UINT16", 1, 11280040U, 0, 56);
        public static ParameterAddress P1_11280040_0_57 => new ParameterAddress("UINT16", 1, 11280040U, 0, 57);
        public static ParameterAddress P1_11280040_0_58 => new ParameterAddress("UINT16", 1, 11280040U, 0, 58);
        public static ParameterAddress P1_11280040_0_59 => new ParameterAddress("UINT16", 1, 11280040U, 0, 59);
        public static ParameterAddress P1_11280040_0_60 => new ParameterAddress("UINT16", 1, 11280040U, 0, 60);
        public static ParameterAddress P1_11280040_0_61 => new ParameterAddress("UINT16", 1, 11280040U, 0, 61);
        public static ParameterAddress P1_11280040_0_62 => new ParameterAddress("UINT16", 1, 11280040U, 0, 62);
        /// <summary>
        /// Index 63 closes the "UINT16" run. The next entry switches both the type string and the
        /// uint, and its index restarts at 0 instead of continuing at 64.
        /// </summary>
        public static ParameterAddress P1_11280040_0_63 => new ParameterAddress("UINT16", 1, 11280040U, 0, 63);
        /// <summary>
        /// This is the first entry of the "UINT32" run: from here the uint is 11280041U and the
        /// index starts at 0. An entry's index therefore no longer equals its position in the run
        /// plus 23, as it does in the run above. The U suffix types each of these literals as uint.
        /// </summary>
        public static ParameterAddress P1_11280041_0_0 => new ParameterAddress("UINT32", 1, 11280041U, 0, 0);
        public static ParameterAddress P1_11280041_0_1 => new ParameterAddress("UINT32", 1, 11280041U, 0, 1);
        public static ParameterAddress P1_11280041_0_2 => new ParameterAddress("UINT32", 1, 11280041U, 0, 2);
        public static ParameterAddress P1_11280041_0_3 => new ParameterAddress("UINT32", 1, 11280041U, 0, 3);
        public static ParameterAddress P1_11280041_0_4 => new ParameterAddress("UINT32", 1, 11280041U, 0, 4);
        public static ParameterAddress P1_11280041_0_5 => new ParameterAddress("UINT32", 1, 11280041U, 0, 5);
        public static ParameterAddress P1_11280041_0_6 => new ParameterAddress("UINT32", 1, 11280041U, 0, 6);
        public static ParameterAddress P1_11280041_0_7 => new ParameterAddress("UINT32", 1, 11280041U, 0, 7);
        public static ParameterAddress P1_11280041_0_8 => new ParameterAddress("UINT32", 1, 11280041U, 0, 8);
        public static ParameterAddress P1_11280041_0_9 => new ParameterAddress("UINT32", 1, 11280041U, 0, 9);
        public static ParameterAddress P1_11280041_0_10 => new ParameterAddress("UINT32", 1, 11280041U, 0, 10);
        /// <summary>
        /// Lookups across both runs must use the whole name. P1_11280040_0_30 and P1_11280041_0_30
        /// share the 1, the 0 and the index 30, so the index alone does not identify an entry.
        /// </summary>
        public static ParameterAddress P1_11280041_0_11 => new ParameterAddress("UINT32", 1, 11280041U, 0, 11);
        public static ParameterAddress P1_11280041_0_12 => new ParameterAddress("UINT32", 1, 11280041U, 0, 12);
        public static ParameterAddress P1_11280041_0_13 => new ParameterAddress("UINT32", 1, 11280041U, 0, 13);
        public static ParameterAddress P1_11280041_0_14 => new ParameterAddress("UINT32", 1, 11280041U, 0, 14);
        public static ParameterAddress P1_11280041_0_15 => new ParameterAddress("UINT32", 1, 11280041U, 0, 15);
        public static ParameterAddress P1_11280041_0_16 => new ParameterAddress("UINT32", 1, 11280041U, 0, 16);
        public static ParameterAddress P1_11280041_0_17 => new ParameterAddress("UINT32", 1, 11280041U, 0, 17);
        public static ParameterAddress P1_11280041_0_18 => new ParameterAddress("UINT32", 1, 11280041U, 0, 18);
        public static ParameterAddress P1_11280041_0_19 => new ParameterAddress("UINT32", 1, 11280041U, 0, 19);
        public static ParameterAddress P1_11280041_0_20 => new ParameterAddress("UINT32", 1, 11280041U, 0, 20);
        public static ParameterAddress P1_11280041_0_21 => new ParameterAddress("UINT32", 1, 11280041U, 0, 21);
        public static ParameterAddress P1_11280041_0_22 => new ParameterAddress("UINT32", 1, 11280041U, 0, 22);
        public static ParameterAddress P1_11280041_0_23 => new ParameterAddress("UINT32", 1, 11280041U, 0, 23);
        public static ParameterAddress P1_11280041_0_24 => new ParameterAddress("UINT32", 1, 11280041U, 0, 24);
        public static ParameterAddress P1_11280041_0_25 => new ParameterAddress("UINT32", 1, 11280041U, 0, 25);
        public static ParameterAddress P1_11280041_0_26 => new ParameterAddress("UINT32", 1, 11280041U, 0, 26);
        public static ParameterAddress P1_11280041_0_27 => new ParameterAddress("UINT32", 1, 11280041U, 0, 27);
        public static ParameterAddress P1_11280041_0_28 => new ParameterAddress("UINT32", 1, 11280041U, 0, 28);
        public static ParameterAddress P1_11280041_0_29 => new ParameterAddress("UINT32", 1, 11280041U, 0, 29);
        public static ParameterAddress P1_11280041_0_30 => new ParameterAddress("UINT32", 1, 11280041U, 0, 30);
        public static ParameterAddress P1_11280041_0_31 => new ParameterAddress("UINT32", 1, 11280041U, 0, 31);
        public static ParameterAddress P1_11280041_0_32 => new ParameterAddress("UINT32", 1, 11280041U, 0, 32);
        public static ParameterAddress P1_11280041_0_33 => new ParameterAddress("UINT32", 1, 11280041U, 0, 33);
        public static ParameterAddress P1_11280041_0_34 => new ParameterAddress("UINT32", 1, 11280041U, 0, 34);
        public static ParameterAddress P1_11280041_0_35 => new ParameterAddress("UINT32", 1, 11280041U, 0, 35);
        public static ParameterAddress P1_11280041_0_36 => new ParameterAddress("UINT32", 1, 11280041U, 0, 36);
        public static ParameterAddress P1_11280041_0_37 => new ParameterAddress("UINT32", 1, 11280041U, 0, 37);
        public static ParameterAddress P1_11280041_0_38 => new ParameterAddress("UINT32", 1, 11280041U, 0, 38);
        public static ParameterAddress P1_11280041_0_39 => new ParameterAddress("UINT32", 1, 11280041U, 0, 39);
        public static ParameterAddress P1_11280041_0_40 => new ParameterAddress("UINT32", 1, 11280041U, 0, 40);
        public static ParameterAddress P1_11280041_0_41 => new ParameterAddress("UINT32", 1, 11280041U, 0, 41);
        public static ParameterAddress P1_11280041_0_42 => new ParameterAddress("UINT32", 1, 11280041U, 0, 42);
        public static ParameterAddress P1_11280041_0_43 => new ParameterAddress("UINT32", 1, 11280041U, 0, 43);
        public static ParameterAddress P1_11280041_0_44 => new ParameterAddress("UINT32", 1, 11280041U, 0, 44);
        public static ParameterAddress P1_11280041_0_45 => new ParameterAddress("UINT32", 1, 11280041U, 0, 45);
        public static ParameterAddress P1_11280041_0_46 => new ParameterAddress("UINT32", 1, 11280041U, 0, 46);
        public static ParameterAddress P1_11280041_0_47 => new ParameterAddress("UINT32", 1, 11280041U, 0, 47);
        public static ParameterAddress P1_11280041_0_48 => new ParameterAddress("UINT32", 1, 11280041U, 0, 48);
        public static ParameterAddress P1_11280041_0_49 => new ParameterAddress("UINT32", 1, 11280041U, 0, 49);
        public static ParameterAddress P1_11280041_0_50 => new ParameterAddress("UINT32", 1, 11280041U, 0, 50);
        public static ParameterAddress P1_11280041_0_51 => new ParameterAddress("UINT32", 1, 11280041U, 0, 51);
        public static ParameterAddress P1_11280041_0_52 => new ParameterAddress("UINT32", 1, 11280041U, 0, 52);
        public static ParameterAddress P1_11280041_0_53 => new ParameterAddress("UINT32", 1, 11280041U, 0, 53);
        public static ParameterAddress P1_11280041_0_54 => new ParameterAddress("UINT32", 1, 11280041U, 0, 54);
        public static ParameterAddress P1_11280041_0_55 => new ParameterAddress("UINT32", 1, 11280041U, 0, 55);
        /// <summary>
        /// Index 56 is the highest in this run, so the run holds 57 entries, 0 through 56. Together
        /// with the 41 "UINT16" entries, this gives 98 properties declared here in all.
        /// </summary>
        public static ParameterAddress P1_11280041_0_56 => new ParameterAddress("UINT32", 1, 11280041U, 0, 56);
      }
    }
