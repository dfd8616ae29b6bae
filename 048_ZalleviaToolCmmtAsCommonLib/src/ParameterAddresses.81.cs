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
        /// Every property here is expression-bodied (=&gt;), so each read builds a new
        /// ParameterAddress. Two reads of the same property give two distinct objects: changing one
        /// never affects the other, and reference equality between them is false. Keep the name's
        /// drive, index, subindex and array index in step with the constructor arguments, because a
        /// caller picks an address by name and the compiler never checks that they agree.
        /// </summary>
        public static ParameterAddress P1_6692_0_0 => new ParameterAddress(type: "FLOAT32", drive: 1, index: 6692, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P1_6693_0_0 => new ParameterAddress(type: "FLOAT32", drive: 1, index: 6693, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// The type is a plain string, so a misspelt type name still compiles. DiagnosisLevel and
        /// DiagnosisOptions entries come in pairs at consecutive indices, level first (here 526780
        /// and 526781). The same pairing recurs under drive 0.
        /// </summary>
        public static ParameterAddress P1_526780_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 1, index: 526780, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P1_526781_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 1, index: 526781, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P1_545454_0_0 => new ParameterAddress(type: "FLOAT32", drive: 1, index: 545454, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// Neighbouring indices can hold different widths. Here a SINT64 sits between a FLOAT32 and
        /// two UINT08 entries, so the type must be read from each entry rather than assumed from
        /// the index range.
        /// </summary>
        public static ParameterAddress P1_545455_0_0 => new ParameterAddress(type: "SINT64", drive: 1, index: 545455, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P1_545456_0_0 => new ParameterAddress(type: "UINT08", drive: 1, index: 545456, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P1_545457_0_0 => new ParameterAddress(type: "UINT08", drive: 1, index: 545457, subindex: 0, arrayIndex: 0);
        #endregion

        #region "P0"
        /// <summary>
        /// Entries from here on address drive 0, which the leading P0 in each name mirrors. The
        /// order of declaration follows neither index nor type.
        /// </summary>
        public static ParameterAddress P0_56803_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 0, index: 56803, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_56804_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 0, index: 56804, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_560803_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 0, index: 560803, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_560804_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 0, index: 560804, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// This block of eight, from 1174200 to 1174207, has the type sequence BOOL, UINT16,
        /// UINT32, UINT16, UINT16, TriggerThresholdUnion, TriggerThresholdUnion, FLOAT32. The block
        /// at 1174210 repeats the sequence at an offset of 10 (for example 1174205 and 1174215 are
        /// both TriggerThresholdUnion), and 1174220 starts a third block with only its BOOL listed.
        /// </summary>
        public static ParameterAddress P0_1174200_0_0 => new ParameterAddress(type: "BOOL", drive: 0, index: 1174200, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174201_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 1174201, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174202_0_0 => new ParameterAddress(type: "UINT32", drive: 0, index: 1174202, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174203_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 1174203, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174204_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 1174204, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174205_0_0 => new ParameterAddress(type: "TriggerThresholdUnion", drive: 0, index: 1174205, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174206_0_0 => new ParameterAddress(type: "TriggerThresholdUnion", drive: 0, index: 1174206, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174207_0_0 => new ParameterAddress(type: "FLOAT32", drive: 0, index: 1174207, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// Second block, offset by 10 from 1174200. The types match the first block position for
        /// position.
        /// </summary>
        public static ParameterAddress P0_1174210_0_0 => new ParameterAddress(type: "BOOL", drive: 0, index: 1174210, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174211_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 1174211, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174212_0_0 => new ParameterAddress(type: "UINT32", drive: 0, index: 1174212, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174213_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 1174213, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174214_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 1174214, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174215_0_0 => new ParameterAddress(type: "TriggerThresholdUnion", drive: 0, index: 1174215, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174216_0_0 => new ParameterAddress(type: "TriggerThresholdUnion", drive: 0, index: 1174216, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_1174217_0_0 => new ParameterAddress(type: "FLOAT32", drive: 0, index: 1174217, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// Only the first entry of a third block at offset 20 is present. The entries at 1174221
        /// and above have no properties here.
        /// </summary>
        public static ParameterAddress P0_1174220_0_0 => new ParameterAddress(type: "BOOL", drive: 0, index: 1174220, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_125919_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 125919, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_125920_0_0 => new ParameterAddress(type: "UINT32", drive: 0, index: 125920, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_5261794_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 0, index: 5261794, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_5261795_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 0, index: 5261795, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_281520_0_0 => new ParameterAddress(type: "FLOAT32", drive: 0, index: 281520, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_5780_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 0, index: 5780, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_5781_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 0, index: 5781, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_5782_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 0, index: 5782, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_5783_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 0, index: 5783, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_112901_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 112901, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_112902_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 112902, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_112903_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 112903, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// Indices of eight digits or more are passed through as given, like the shorter ones.
        /// Every index here is a plain integer literal within int range, so there is no overflow at
        /// construction.
        /// </summary>
        public static ParameterAddress P0_11290101_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 0, index: 11290101, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_12591906_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 0, index: 12591906, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// PDTelegram, ProfiNetState and TriggerThresholdUnion are type names given as strings,
        /// just like the primitive names such as UINT16 and FLOAT32.
        /// </summary>
        public static ParameterAddress P0_11280201_0_0 => new ParameterAddress(type: "PDTelegram", drive: 0, index: 11280201, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_11280202_0_0 => new ParameterAddress(type: "DiagnosisLevel", drive: 0, index: 11280202, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_11280203_0_0 => new ParameterAddress(type: "DiagnosisOptions", drive: 0, index: 11280203, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_11280801_0_0 => new ParameterAddress(type: "UINT16", drive: 0, index: 11280801, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_11280802_0_0 => new ParameterAddress(type: "BOOL", drive: 0, index: 11280802, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_31235_0_0 => new ParameterAddress(type: "FLOAT32", drive: 0, index: 31235, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// Two consecutive indices share the ProfiNetState type.
        /// </summary>
        public static ParameterAddress P0_54543_0_0 => new ParameterAddress(type: "ProfiNetState", drive: 0, index: 54543, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_54544_0_0 => new ParameterAddress(type: "ProfiNetState", drive: 0, index: 54544, subindex: 0, arrayIndex: 0);
        /// <summary>
        /// Index 11295001 is a CHAR array with one property per element, array indices 0 to 45,
        /// which makes 46 elements. Reading or writing the full text means accessing each element
        /// address in turn. Only subindex 0 is covered.
        /// </summary>
        public static ParameterAddress P0_11295001_0_0 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 0);
        public static ParameterAddress P0_11295001_0_1 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 1);
        public static ParameterAddress P0_11295001_0_2 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 2);
        public static ParameterAddress P0_11295001_0_3 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 3);
        public static ParameterAddress P0_11295001_0_4 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 4);
        public static ParameterAddress P0_11295001_0_5 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 5);
        public static ParameterAddress P0_11295001_0_6 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 6);
        public static ParameterAddress P0_11295001_0_7 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 7);
        public static ParameterAddress P0_11295001_0_8 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 8);
        public static ParameterAddress P0_11295001_0_9 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 9);
        public static ParameterAddress P0_11295001_0_10 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 10);
        public static ParameterAddress P0_11295001_0_11 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 11);
        public static ParameterAddress P0_11295001_0_12 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 12);
        public static ParameterAddress P0_11295001_0_13 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 13);
        public static ParameterAddress P0_11295001_0_14 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 14);
        public static ParameterAddress P0_11295001_0_15 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 15);
        public static ParameterAddress P0_11295001_0_16 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 16);
        public static ParameterAddress P0_11295001_0_17 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 17);
        public static ParameterAddress P0_11295001_0_18 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 18);
        public static ParameterAddress P0_11295001_0_19 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 19);
        public static ParameterAddress P0_11295001_0_20 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 20);
        public static ParameterAddress P0_11295001_0_21 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 21);
        public static ParameterAddress P0_11295001_0_22 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 22);
        public static ParameterAddress P0_11295001_0_23 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 23);
        public static ParameterAddress P0_11295001_0_24 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 24);
        public static ParameterAddress P0_11295001_0_25 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 25);
        public static ParameterAddress P0_11295001_0_26 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 26);
        public static ParameterAddress P0_11295001_0_27 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 27);
        public static ParameterAddress P0_11295001_0_28 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 28);
        public static ParameterAddress P0_11295001_0_29 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 29);
        public static ParameterAddress P0_11295001_0_30 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 30);
        public static ParameterAddress P0_11295001_0_31 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 31);
        public static ParameterAddress P0_11295001_0_32 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 32);
        public static ParameterAddress P0_11295001_0_33 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 33);
        public static ParameterAddress P0_11295001_0_34 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 34);
        public static ParameterAddress P0_11295001_0_35 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 35);
        public static ParameterAddress P0_11295001_0_36 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 36);
        public static ParameterAddress P0_11295001_0_37 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 37);
        public static ParameterAddress P0_11295001_0_38 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 38);
        public static ParameterAddress P0_11295001_0_39 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 39);
        public static ParameterAddress P0_11295001_0_40 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 40);
        public static ParameterAddress P0_11295001_0_41 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 41);
        public static ParameterAddress P0_11295001_0_42 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 42);
        public static ParameterAddress P0_11295001_0_43 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 43);
        public static ParameterAddress P0_11295001_0_44 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 44);
        /// <summary>
        /// This is the last array index defined for 11295001. An element beyond 45 needs a new
        /// property whose name suffix and arrayIndex argument match.
        /// </summary>
        public static ParameterAddress P0_11295001_0_45 => new ParameterAddress(type: "CHAR", drive: 0, index: 11295001, subindex: 0, arrayIndex: 45);
        #endregion
    }
}
