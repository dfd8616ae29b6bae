/*
 * Supplies ready-made ParameterAddress values for drive 1 and drive 0. Each one is a static
 * expression-bodied property that passes a type name, a drive number, a parameter index, a
 * subindex and an array index to the ParameterAddress constructor. No state is shared and no call
 * order matters, because every read of a property runs its `new` expression again and so yields a
 * separate instance. The class is partial, so these properties join members declared in its other
 * parts, and each property name must be unique across all of them or the build fails.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Contains pre-populated ParameterAddress objects.
    /// Properties are named P-Drive_ParameterIndex_Subindex_ArrayIndex.
    /// </summary>
    public static partial class ParameterAddresses
    {
        #region "P1"
        /// <summary>
        /// Each property's name mirrors its arguments: P1_6692_0_0 passes drive 1, index 6692,
        /// subindex 0 and array index 0. Changing a name without its arguments, or the arguments
        /// without the name, breaks that match silently.
        /// </summary>
        public static ParameterAddress P1_6692_0_0 => new ParameterAddress("FLOAT32", 1, 6692, 0, 0);
        public static ParameterAddress P1_6693_0_0 => new ParameterAddress("FLOAT32", 1, 6693, 0, 0);
        /// <summary>
        /// The first argument is not always a primitive name such as FLOAT32; here it is
        /// DiagnosisLevel, and the next index, 526781, carries DiagnosisOptions, a
        /// level-then-options pairing on adjacent indices that also appears several times for drive
        /// 0.
        /// </summary>
        public static ParameterAddress P1_526780_0_0 => new ParameterAddress("DiagnosisLevel", 1, 526780, 0, 0);
        public static ParameterAddress P1_526781_0_0 => new ParameterAddress("DiagnosisOptions", 1, 526781, 0, 0);
        /// <summary>
        /// Indices 545454 to 545457 sit together but use three different type names, so each
        /// entry's type has to be set on its own rather than copied from its neighbour.
        /// </summary>
        public static ParameterAddress P1_545454_0_0 => new ParameterAddress("FLOAT32", 1, 545454, 0, 0);
        public static ParameterAddress P1_545455_0_0 => new ParameterAddress("SINT64", 1, 545455, 0, 0);
        public static ParameterAddress P1_545456_0_0 => new ParameterAddress("UINT08", 1, 545456, 0, 0);
        public static ParameterAddress P1_545457_0_0 => new ParameterAddress("UINT08", 1, 545457, 0, 0);
        #endregion

        #region "P0"
        /// <summary>
        /// Drive 0 entries pass 0 as the second argument to match the P0 prefix, where the entries
        /// above pass 1 for P1; 56803 and 56804 repeat the level-then-options pairing.
        /// </summary>
        public static ParameterAddress P0_56803_0_0 => new ParameterAddress("DiagnosisLevel", 0, 56803, 0, 0);
        public static ParameterAddress P0_56804_0_0 => new ParameterAddress("DiagnosisOptions", 0, 56804, 0, 0);
        public static ParameterAddress P0_560803_0_0 => new ParameterAddress("DiagnosisLevel", 0, 560803, 0, 0);
        public static ParameterAddress P0_560804_0_0 => new ParameterAddress("DiagnosisOptions", 0, 560804, 0, 0);
        /// <summary>
        /// Indices 1174200 to 1174207 use the type sequence BOOL, UINT16, UINT32, UINT16, UINT16,
        /// TriggerThresholdUnion, TriggerThresholdUnion, FLOAT32, and the group starting at 1174210
        /// repeats it ten indices on, so 1174205 and 1174215 both carry TriggerThresholdUnion.
        /// </summary>
        public static ParameterAddress P0_1174200_0_0 => new ParameterAddress("BOOL", 0, 1174200, 0, 0);
        public static ParameterAddress P0_1174201_0_0 => new ParameterAddress("UINT16", 0, 1174201, 0, 0);
        public static ParameterAddress P0_1174202_0_0 => new ParameterAddress("UINT32", 0, 1174202, 0, 0);
        public static ParameterAddress P0_1174203_0_0 => new ParameterAddress("UINT16", 0, 1174203, 0, 0);
        public static ParameterAddress P0_1174204_0_0 => new ParameterAddress("UINT16", 0, 1174204, 0, 0);
        public static ParameterAddress P0_1174205_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174205, 0, 0);
        public static ParameterAddress P0_1174206_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174206, 0, 0);
        public static ParameterAddress P0_1174207_0_0 => new ParameterAddress("FLOAT32", 0, 1174207, 0, 0);
        /// <summary>
        /// Second group of the same eight-type layout, offset by 10 from the first; keeping the
        /// offsets aligned is what makes 1174212 match 1174202 as UINT32 and 1174217 match 1174207
        /// as FLOAT32.
        /// </summary>
        public static ParameterAddress P0_1174210_0_0 => new ParameterAddress("BOOL", 0, 1174210, 0, 0);
        public static ParameterAddress P0_1174211_0_0 => new ParameterAddress("UINT16", 0, 1174211, 0, 0);
        public static ParameterAddress P0_1174212_0_0 => new ParameterAddress("UINT32", 0, 1174212, 0, 0);
        public static ParameterAddress P0_1174213_0_0 => new ParameterAddress("UINT16", 0, 1174213, 0, 0);
        public static ParameterAddress P0_1174214_0_0 => new ParameterAddress("UINT16", 0, 1174214, 0, 0);
        public static ParameterAddress P0_1174215_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174215, 0, 0);
        public static ParameterAddress P0_1174216_0_0 => new ParameterAddress("TriggerThresholdUnion", 0, 1174216, 0, 0);
        public static ParameterAddress P0_1174217_0_0 => new ParameterAddress("FLOAT32", 0, 1174217, 0, 0);
        /// <summary>
        /// 1174220 matches the BOOL that opens each earlier group at the next offset of 10, but no
        /// further members of that layout follow it here.
        /// </summary>
        public static ParameterAddress P0_1174220_0_0 => new ParameterAddress("BOOL", 0, 1174220, 0, 0);
        /// <summary>
        /// Declaration order stops being numeric from here on (125919 comes before 5261794, then
        /// 281520); nothing in this class depends on that order, since every property is reached by
        /// its name.
        /// </summary>
        public static ParameterAddress P0_125919_0_0 => new ParameterAddress("UINT16", 0, 125919, 0, 0);
        public static ParameterAddress P0_125920_0_0 => new ParameterAddress("UINT32", 0, 125920, 0, 0);
        /// <summary>
        /// 5261794 and 5261795 form another adjacent level-then-options pair, as do 5780 with 5781
        /// and 5782 with 5783 below.
        /// </summary>
        public static ParameterAddress P0_5261794_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5261794, 0, 0);
        public static ParameterAddress P0_5261795_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5261795, 0, 0);
        public static ParameterAddress P0_281520_0_0 => new ParameterAddress("FLOAT32", 0, 281520, 0, 0);
        public static ParameterAddress P0_5780_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5780, 0, 0);
        public static ParameterAddress P0_5781_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5781, 0, 0);
        public static ParameterAddress P0_5782_0_0 => new ParameterAddress("DiagnosisLevel", 0, 5782, 0, 0);
        public static ParameterAddress P0_5783_0_0 => new ParameterAddress("DiagnosisOptions", 0, 5783, 0, 0);
        public static ParameterAddress P0_112901_0_0 => new ParameterAddress("UINT16", 0, 112901, 0, 0);
        public static ParameterAddress P0_112902_0_0 => new ParameterAddress("UINT16", 0, 112902, 0, 0);
        public static ParameterAddress P0_112903_0_0 => new ParameterAddress("UINT16", 0, 112903, 0, 0);
        public static ParameterAddress P0_11290101_0_0 => new ParameterAddress("DiagnosisLevel", 0, 11290101, 0, 0);
        public static ParameterAddress P0_12591906_0_0 => new ParameterAddress("DiagnosisOptions", 0, 12591906, 0, 0);
        /// <summary>
        /// PDTelegram is passed as a string literal like every other type name, so a misspelled
        /// type name anywhere in this list still compiles and only shows up wherever the
        /// constructor or later code interprets it.
        /// </summary>
        public static ParameterAddress P0_11280201_0_0 => new ParameterAddress("PDTelegram", 0, 11280201, 0, 0);
        /// <summary>
        /// 11280202 and 11280203 pair DiagnosisLevel with DiagnosisOptions directly after the
        /// PDTelegram entry at 11280201.
        /// </summary>
        public static ParameterAddress P0_11280202_0_0 => new ParameterAddress("DiagnosisLevel", 0, 11280202, 0, 0);
        public static ParameterAddress P0_11280203_0_0 => new ParameterAddress("DiagnosisOptions", 0, 11280203, 0, 0);
        public static ParameterAddress P0_11280801_0_0 => new ParameterAddress("UINT16", 0, 11280801, 0, 0);
        public static ParameterAddress P0_11280802_0_0 => new ParameterAddress("BOOL", 0, 11280802, 0, 0);
        public static ParameterAddress P0_31235_0_0 => new ParameterAddress("FLOAT32", 0, 31235, 0, 0);
        /// <summary>
        /// 54543 and 54544 both use ProfiNetState, so these two addresses differ only in their
        /// parameter index.
        /// </summary>
        public static ParameterAddress P0_54543_0_0 => new ParameterAddress("ProfiNetState", 0, 54543, 0, 0);
        public static ParameterAddress P0_54544_0_0 => new ParameterAddress("ProfiNetState", 0, 54544, 0, 0);
        /// <summary>
        /// The 46 properties from here to the end of the region, array indices 0 through 45, each
        /// address one CHAR element of parameter 11295001 with subindex 0. No property covers the
        /// whole array, so a caller needing several characters must read each element property
        /// separately.
        /// </summary>
        public static ParameterAddress P0_11295001_0_0 => new ParameterAddress("CHAR", 0, 11295001, 0, 0);
        /// <summary>
        /// Only the last argument changes within this run: P0_11295001_0_1 passes array index 1,
        /// and each later line raises it by one so that it matches the final number in its name.
        /// </summary>
        public static ParameterAddress P0_11295001_0_1 => new ParameterAddress("CHAR", 0, 11295001, 0, 1);
        public static ParameterAddress P0_11295001_0_2 => new ParameterAddress("CHAR", 0, 11295001, 0, 2);
        public static ParameterAddress P0_11295001_0_3 => new ParameterAddress("CHAR", 0, 11295001, 0, 3);
        public static ParameterAddress P0_11295001_0_4 => new ParameterAddress("CHAR", 0, 11295001, 0, 4);
        public static ParameterAddress P0_11295001_0_5 => new ParameterAddress("CHAR", 0, 11295001, 0, 5);
        public static ParameterAddress P0_11295001_0_6 => new ParameterAddress("CHAR", 0, 11295001, 0, 6);
        public static ParameterAddress P0_11295001_0_7 => new ParameterAddress("CHAR", 0, 11295001, 0, 7);
        public static ParameterAddress P0_11295001_0_8 => new ParameterAddress("CHAR", 0, 11295001, 0, 8);
        public static ParameterAddress P0_11295001_0_9 => new ParameterAddress("CHAR", 0, 11295001, 0, 9);
        public static ParameterAddress P0_11295001_0_10 => new ParameterAddress("CHAR", 0, 11295001, 0, 10);
        public static ParameterAddress P0_11295001_0_11 => new ParameterAddress("CHAR", 0, 11295001, 0, 11);
        public static ParameterAddress P0_11295001_0_12 => new ParameterAddress("CHAR", 0, 11295001, 0, 12);
        public static ParameterAddress P0_11295001_0_13 => new ParameterAddress("CHAR", 0, 11295001, 0, 13);
        public static ParameterAddress P0_11295001_0_14 => new ParameterAddress("CHAR", 0, 11295001, 0, 14);
        public static ParameterAddress P0_11295001_0_15 => new ParameterAddress("CHAR", 0, 11295001, 0, 15);
        public static ParameterAddress P0_11295001_0_16 => new ParameterAddress("CHAR", 0, 11295001, 0, 16);
        public static ParameterAddress P0_11295001_0_17 => new ParameterAddress("CHAR", 0, 11295001, 0, 17);
        public static ParameterAddress P0_11295001_0_18 => new ParameterAddress("CHAR", 0, 11295001, 0, 18);
        public static ParameterAddress P0_11295001_0_19 => new ParameterAddress("CHAR", 0, 11295001, 0, 19);
        public static ParameterAddress P0_11295001_0_20 => new ParameterAddress("CHAR", 0, 11295001, 0, 20);
        public static ParameterAddress P0_11295001_0_21 => new ParameterAddress("CHAR", 0, 11295001, 0, 21);
        public static ParameterAddress P0_11295001_0_22 => new ParameterAddress("CHAR", 0, 11295001, 0, 22);
        public static ParameterAddress P0_11295001_0_23 => new ParameterAddress("CHAR", 0, 11295001, 0, 23);
        public static ParameterAddress P0_11295001_0_24 => new ParameterAddress("CHAR", 0, 11295001, 0, 24);
        public static ParameterAddress P0_11295001_0_25 => new ParameterAddress("CHAR", 0, 11295001, 0, 25);
        public static ParameterAddress P0_11295001_0_26 => new ParameterAddress("CHAR", 0, 11295001, 0, 26);
        public static ParameterAddress P0_11295001_0_27 => new ParameterAddress("CHAR", 0, 11295001, 0, 27);
        public static ParameterAddress P0_11295001_0_28 => new ParameterAddress("CHAR", 0, 11295001, 0, 28);
        public static ParameterAddress P0_11295001_0_29 => new ParameterAddress("CHAR", 0, 11295001, 0, 29);
        public static ParameterAddress P0_11295001_0_30 => new ParameterAddress("CHAR", 0, 11295001, 0, 30);
        public static ParameterAddress P0_11295001_0_31 => new ParameterAddress("CHAR", 0, 11295001, 0, 31);
        public static ParameterAddress P0_11295001_0_32 => new ParameterAddress("CHAR", 0, 11295001, 0, 32);
        public static ParameterAddress P0_11295001_0_33 => new ParameterAddress("CHAR", 0, 11295001, 0, 33);
        public static ParameterAddress P0_11295001_0_34 => new ParameterAddress("CHAR", 0, 11295001, 0, 34);
        public static ParameterAddress P0_11295001_0_35 => new ParameterAddress("CHAR", 0, 11295001, 0, 35);
        public static ParameterAddress P0_11295001_0_36 => new ParameterAddress("CHAR", 0, 11295001, 0, 36);
        public static ParameterAddress P0_11295001_0_37 => new ParameterAddress("CHAR", 0, 11295001, 0, 37);
        public static ParameterAddress P0_11295001_0_38 => new ParameterAddress("CHAR", 0, 11295001, 0, 38);
        public static ParameterAddress P0_11295001_0_39 => new ParameterAddress("CHAR", 0, 11295001, 0, 39);
        public static ParameterAddress P0_11295001_0_40 => new ParameterAddress("CHAR", 0, 11295001, 0, 40);
        public static ParameterAddress P0_11295001_0_41 => new ParameterAddress("CHAR", 0, 11295001, 0, 41);
        public static ParameterAddress P0_11295001_0_42 => new ParameterAddress("CHAR", 0, 11295001, 0, 42);
        public static ParameterAddress P0_11295001_0_43 => new ParameterAddress("CHAR", 0, 11295001, 0, 43);
        public static ParameterAddress P0_11295001_0_44 => new ParameterAddress("CHAR", 0, 11295001, 0, 44);
        /// <summary>
        /// Array index 45 is the highest defined for parameter 11295001; reaching an element at
        /// index 46 or above needs a new property added in this region with both its name and its
        /// last argument set to that index.
        /// </summary>
        public static ParameterAddress P0_11295001_0_45 => new ParameterAddress("CHAR", 0, 11295001, 0, 45);
        #endregion
    }
}
