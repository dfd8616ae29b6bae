/*
 * Exposes a fixed set of ParameterAddress values as static read-only properties on the partial
 * class ParameterAddresses, so callers can name an address by property instead of repeating
 * constructor arguments. Every getter builds a ParameterAddress from a string tag and four
 * integers, and the property name spells those four integers in order. For example, P0_241_0_12
 * passes 0, 241, 0 and 12. Nothing is stored between calls and no call order is required. The
 * members differ only in their tag and numbers.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Every property follows one pattern. The name is P plus the four integer arguments joined
        /// by underscores, and the getter returns new ParameterAddress(tag, a, b, c, d). When
        /// adding or editing an entry, keep the name and the arguments in step, because nothing in
        /// this code checks that they agree. A mismatch would compile and silently hand callers the
        /// wrong address.
        /// </summary>
        public static ParameterAddress P0_229_0_2
        {
            // Because the getter uses new, each read creates a separate object. Two reads of
            // P0_229_0_2 are therefore different references, and comparing them with reference
            // equality gives false unless ParameterAddress defines its own equality. Cache the
            // result in a local if one object is needed across several uses.
            get { return new ParameterAddress("CHAR", 0, 229, 0, 2); }
        }
        public static ParameterAddress P0_229_0_3
        {
            // The group with second integer 229 has seven properties, with last integers 2 through
            // 8. All of them use the tag CHAR.
            get { return new ParameterAddress("CHAR", 0, 229, 0, 3); }
        }
        public static ParameterAddress P0_229_0_4
        {
            get { return new ParameterAddress("CHAR", 0, 229, 0, 4); }
        }
        public static ParameterAddress P0_229_0_5
        {
            get { return new ParameterAddress("CHAR", 0, 229, 0, 5); }
        }
        public static ParameterAddress P0_229_0_6
        {
            get { return new ParameterAddress("CHAR", 0, 229, 0, 6); }
        }
        public static ParameterAddress P0_229_0_7
        {
            get { return new ParameterAddress("CHAR", 0, 229, 0, 7); }
        }
        public static ParameterAddress P0_229_0_8
        {
            get { return new ParameterAddress("CHAR", 0, 229, 0, 8); }
        }
        /// <summary>
        /// The tag is chosen per entry, not per file. This UINT32 entry sits between two CHAR runs,
        /// so copy the tag from the specification of the row being added rather than from the
        /// neighbouring property.
        /// </summary>
        public static ParameterAddress P0_240_0_0
        {
            // This is the only property with second integer 240, and its last integer is 0.
            get { return new ParameterAddress("UINT32", 0, 240, 0, 0); }
        }
        /// <summary>
        /// The group with second integer 241 is the largest here: fifty CHAR properties with last
        /// integers 0 through 49.
        /// </summary>
        public static ParameterAddress P0_241_0_0
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 0); }
        }
        public static ParameterAddress P0_241_0_1
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 1); }
        }
        /// <summary>
        /// The 241 group is listed in text order, not numeric order. After P0_241_0_1 comes
        /// P0_241_0_10, and P0_241_0_2 appears only after P0_241_0_19. Find an entry by its name
        /// rather than by its position in the list.
        /// </summary>
        public static ParameterAddress P0_241_0_10
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 10); }
        }
        public static ParameterAddress P0_241_0_11
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 11); }
        }
        public static ParameterAddress P0_241_0_12
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 12); }
        }
        public static ParameterAddress P0_241_0_13
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 13); }
        }
        public static ParameterAddress P0_241_0_14
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 14); }
        }
        public static ParameterAddress P0_241_0_15
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 15); }
        }
        public static ParameterAddress P0_241_0_16
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 16); }
        }
        public static ParameterAddress P0_241_0_17
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 17); }
        }
        public static ParameterAddress P0_241_0_18
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 18); }
        }
        public static ParameterAddress P0_241_0_19
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 19); }
        }
        public static ParameterAddress P0_241_0_2
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 2); }
        }
        /// <summary>
        /// Continuing the text order, P0_241_0_20 follows P0_241_0_2. The same happens for each
        /// leading digit up to 4, which is followed by 40 through 49.
        /// </summary>
        public static ParameterAddress P0_241_0_20
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 20); }
        }
        public static ParameterAddress P0_241_0_21
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 21); }
        }
        public static ParameterAddress P0_241_0_22
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 22); }
        }
        public static ParameterAddress P0_241_0_23
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 23); }
        }
        public static ParameterAddress P0_241_0_24
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 24); }
        }
        public static ParameterAddress P0_241_0_25
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 25); }
        }
        public static ParameterAddress P0_241_0_26
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 26); }
        }
        public static ParameterAddress P0_241_0_27
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 27); }
        }
        public static ParameterAddress P0_241_0_28
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 28); }
        }
        public static ParameterAddress P0_241_0_29
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 29); }
        }
        public static ParameterAddress P0_241_0_3
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 3); }
        }
        public static ParameterAddress P0_241_0_30
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 30); }
        }
        public static ParameterAddress P0_241_0_31
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 31); }
        }
        public static ParameterAddress P0_241_0_32
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 32); }
        }
        public static ParameterAddress P0_241_0_33
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 33); }
        }
        public static ParameterAddress P0_241_0_34
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 34); }
        }
        public static ParameterAddress P0_241_0_35
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 35); }
        }
        public static ParameterAddress P0_241_0_36
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 36); }
        }
        public static ParameterAddress P0_241_0_37
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 37); }
        }
        public static ParameterAddress P0_241_0_38
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 38); }
        }
        public static ParameterAddress P0_241_0_39
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 39); }
        }
        public static ParameterAddress P0_241_0_4
        {
            // P0_241_0_4 and the entries after it still pass 241 as the second integer and CHAR as
            // the tag. Only the last integer changes within the group.
            get { return new ParameterAddress("CHAR", 0, 241, 0, 4); }
        }
        public static ParameterAddress P0_241_0_40
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 40); }
        }
        public static ParameterAddress P0_241_0_41
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 41); }
        }
        public static ParameterAddress P0_241_0_42
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 42); }
        }
        public static ParameterAddress P0_241_0_43
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 43); }
        }
        public static ParameterAddress P0_241_0_44
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 44); }
        }
        public static ParameterAddress P0_241_0_45
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 45); }
        }
        public static ParameterAddress P0_241_0_46
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 46); }
        }
        public static ParameterAddress P0_241_0_47
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 47); }
        }
        public static ParameterAddress P0_241_0_48
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 48); }
        }
        public static ParameterAddress P0_241_0_49
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 49); }
        }
        public static ParameterAddress P0_241_0_5
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 5); }
        }
        public static ParameterAddress P0_241_0_6
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 6); }
        }
        public static ParameterAddress P0_241_0_7
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 7); }
        }
        public static ParameterAddress P0_241_0_8
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 8); }
        }
        /// <summary>
        /// P0_241_0_9 is the last entry of the 241 group in text order, even though 49 is the
        /// largest last integer in that group.
        /// </summary>
        public static ParameterAddress P0_241_0_9
        {
            get { return new ParameterAddress("CHAR", 0, 241, 0, 9); }
        }
        /// <summary>
        /// Second integer 243 has two CHAR entries, with last integers 0 and 1.
        /// </summary>
        public static ParameterAddress P0_243_0_0
        {
            get { return new ParameterAddress("CHAR", 0, 243, 0, 0); }
        }
        public static ParameterAddress P0_243_0_1
        {
            get { return new ParameterAddress("CHAR", 0, 243, 0, 1); }
        }
        /// <summary>
        /// This property and the next pass the tags ComHardwareType and ComProtocolType instead of
        /// CHAR or an integer tag. The tag is a plain string literal, so a misspelling is not
        /// caught at compile time. The text must match exactly whatever reads it.
        /// </summary>
        public static ParameterAddress P0_244_0_0
        {
            get { return new ParameterAddress("ComHardwareType", 0, 244, 0, 0); }
        }
        public static ParameterAddress P0_245_0_0
        {
            get { return new ParameterAddress("ComProtocolType", 0, 245, 0, 0); }
        }
        /// <summary>
        /// The single entry for 246 uses UINT32, like the one for 240.
        /// </summary>
        public static ParameterAddress P0_246_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 246, 0, 0); }
        }
        /// <summary>
        /// Second integers 247, 248 and 249 each have six UINT08 entries, with last integers 0
        /// through 5. They share the same shape and differ only in the second integer.
        /// </summary>
        public static ParameterAddress P0_247_0_0
        {
            get { return new ParameterAddress("UINT08", 0, 247, 0, 0); }
        }
        public static ParameterAddress P0_247_0_1
        {
            get { return new ParameterAddress("UINT08", 0, 247, 0, 1); }
        }
        public static ParameterAddress P0_247_0_2
        {
            get { return new ParameterAddress("UINT08", 0, 247, 0, 2); }
        }
        public static ParameterAddress P0_247_0_3
        {
            get { return new ParameterAddress("UINT08", 0, 247, 0, 3); }
        }
        public static ParameterAddress P0_247_0_4
        {
            get { return new ParameterAddress("UINT08", 0, 247, 0, 4); }
        }
        public static ParameterAddress P0_247_0_5
        {
            get { return new ParameterAddress("UINT08", 0, 247, 0, 5); }
        }
        /// <summary>
        /// Like 247, the 248 group has six UINT08 entries, with last integers 0 to 5 and third
        /// integer 0.
        /// </summary>
        public static ParameterAddress P0_248_0_0
        {
            get { return new ParameterAddress("UINT08", 0, 248, 0, 0); }
        }
        public static ParameterAddress P0_248_0_1
        {
            get { return new ParameterAddress("UINT08", 0, 248, 0, 1); }
        }
        public static ParameterAddress P0_248_0_2
        {
            get { return new ParameterAddress("UINT08", 0, 248, 0, 2); }
        }
        public static ParameterAddress P0_248_0_3
        {
            get { return new ParameterAddress("UINT08", 0, 248, 0, 3); }
        }
        public static ParameterAddress P0_248_0_4
        {
            get { return new ParameterAddress("UINT08", 0, 248, 0, 4); }
        }
        public static ParameterAddress P0_248_0_5
        {
            get { return new ParameterAddress("UINT08", 0, 248, 0, 5); }
        }
        /// <summary>
        /// The 249 group repeats the six-entry UINT08 shape, with last integers 0 to 5.
        /// </summary>
        public static ParameterAddress P0_249_0_0
        {
            get { return new ParameterAddress("UINT08", 0, 249, 0, 0); }
        }
        public static ParameterAddress P0_249_0_1
        {
            get { return new ParameterAddress("UINT08", 0, 249, 0, 1); }
        }
        public static ParameterAddress P0_249_0_2
        {
            get { return new ParameterAddress("UINT08", 0, 249, 0, 2); }
        }
        public static ParameterAddress P0_249_0_3
        {
            get { return new ParameterAddress("UINT08", 0, 249, 0, 3); }
        }
        public static ParameterAddress P0_249_0_4
        {
            get { return new ParameterAddress("UINT08", 0, 249, 0, 4); }
        }
        public static ParameterAddress P0_249_0_5
        {
            get { return new ParameterAddress("UINT08", 0, 249, 0, 5); }
        }
        /// <summary>
        /// The 265 group is also six UINT08 entries, 0 to 5. It comes after 249 and before 2204, so
        /// the groups in this file are in neither numeric nor text order.
        /// </summary>
        public static ParameterAddress P0_265_0_0
        {
            get { return new ParameterAddress("UINT08", 0, 265, 0, 0); }
        }
        public static ParameterAddress P0_265_0_1
        {
            get { return new ParameterAddress("UINT08", 0, 265, 0, 1); }
        }
        public static ParameterAddress P0_265_0_2
        {
            get { return new ParameterAddress("UINT08", 0, 265, 0, 2); }
        }
        public static ParameterAddress P0_265_0_3
        {
            get { return new ParameterAddress("UINT08", 0, 265, 0, 3); }
        }
        public static ParameterAddress P0_265_0_4
        {
            get { return new ParameterAddress("UINT08", 0, 265, 0, 4); }
        }
        public static ParameterAddress P0_265_0_5
        {
            get { return new ParameterAddress("UINT08", 0, 265, 0, 5); }
        }
        /// <summary>
        /// Second integer 2204 has two CHAR entries, with last integers 0 and 1. The value 2204
        /// fits easily in an int, so nothing here overflows.
        /// </summary>
        public static ParameterAddress P0_2204_0_0
        {
            get { return new ParameterAddress("CHAR", 0, 2204, 0, 0); }
        }
        public static ParameterAddress P0_2204_0_1
        {
            get { return new ParameterAddress("CHAR", 0, 2204, 0, 1); }
        }
        /// <summary>
        /// The values 2205, 2206 and 2207 each have one UINT16 entry with last integer 0. This is
        /// the only place in this list where UINT16 appears.
        /// </summary>
        public static ParameterAddress P0_2205_0_0
        {
            get { return new ParameterAddress("UINT16", 0, 2205, 0, 0); }
        }
        public static ParameterAddress P0_2206_0_0
        {
            get { return new ParameterAddress("UINT16", 0, 2206, 0, 0); }
        }
        public static ParameterAddress P0_2207_0_0
        {
            get { return new ParameterAddress("UINT16", 0, 2207, 0, 0); }
        }
        /// <summary>
        /// The single 260 entry uses UINT32 and is placed after the 2204 to 2207 entries, although
        /// 260 is numerically smaller.
        /// </summary>
        public static ParameterAddress P0_260_0_0
        {
            get { return new ParameterAddress("UINT32", 0, 260, 0, 0); }
        }
        /// <summary>
        /// The 261 group closes the list with eight CHAR entries, with last integers 0 through 7.
        /// Their third integer is 0, as it is for every property here.
        /// </summary>
        public static ParameterAddress P0_261_0_0
        {
            get { return new ParameterAddress("CHAR", 0, 261, 0, 0); }
        }
        public static ParameterAddress P0_261_0_1
        {
            get { return new ParameterAddress("CHAR", 0, 261, 0, 1); }
        }
        public static ParameterAddress P0_261_0_2
        {
            get { return new ParameterAddress("CHAR", 0, 261, 0, 2); }
        }
        public static ParameterAddress P0_261_0_3
        {
            // P0_261_0_3 through P0_261_0_7 follow in numeric order. Within this short group, text
            // order and numeric order agree because every last integer is a single digit.
            get { return new ParameterAddress("CHAR", 0, 261, 0, 3); }
        }
        public static ParameterAddress P0_261_0_4
        {
            get { return new ParameterAddress("CHAR", 0, 261, 0, 4); }
        }
        public static ParameterAddress P0_261_0_5
        {
            get { return new ParameterAddress("CHAR", 0, 261, 0, 5); }
        }
        public static ParameterAddress P0_261_0_6
        {
            get { return new ParameterAddress("CHAR", 0, 261, 0, 6); }
        }
        /// <summary>
        /// P0_261_0_7 is the final property in this part of the class. It returns a new CHAR
        /// address on each read, like every other getter here.
        /// </summary>
        public static ParameterAddress P0_261_0_7
        {
            get { return new ParameterAddress("CHAR", 0, 261, 0, 7); }
        }
    }
}
