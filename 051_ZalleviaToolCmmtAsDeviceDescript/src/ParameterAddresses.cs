/*
 * Exposes a fixed set of parameter addresses as static read-only properties, each of which builds
 * and returns a new ParameterAddress from a string label and four integers. The property name
 * repeats the four integers after the letter P, joined by underscores, so P0_65_0_1 passes 0, 65,
 * 0 and 1 in that order. Every read runs the getter again and calls the constructor, so no
 * instance is cached or shared between callers. The class keeps no fields of its own, so no call
 * order is needed among its properties.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The first number is 0 in every property of this class, so only the last three numbers
        /// tell entries apart here.
        /// </summary>
        public static ParameterAddress P0_1_0_0 
        { 
            // This getter has a body and no backing field, so the constructor runs on every read,
            // including repeated reads in a loop.
            get
            {
                // The label goes first, then the four numbers in the same order as in the property
                // name; all four are plain integers, so swapping two of them would still compile
                // and would point at a different address.
                return new ParameterAddress("DiagnosisLevel", 0, 1, 0 ,0);
            }
         }
        /// <summary>
        /// The labels DiagnosisLevel and DiagnosisOptions alternate on the number pairs 1 and 2, 4
        /// and 5, and 6 and 7. Number 3 does not appear, so the pairs are not evenly spaced.
        /// </summary>
        public static ParameterAddress P0_2_0_0 
        { 
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 2, 0 ,0);
            }
         }
        public static ParameterAddress P0_4_0_0 
        { 
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 4, 0 ,0);
            }
         }
        public static ParameterAddress P0_5_0_0 
        { 
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 5, 0 ,0);
            }
         }
        public static ParameterAddress P0_6_0_0 
        { 
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 6, 0 ,0);
            }
         }
        public static ParameterAddress P0_7_0_0 
        { 
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 7, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 54 and 59 to 63 all use the "UINT32" label, while 55 to 58 are skipped. Code
        /// that steps through the numbers must not assume that every value in a range has a
        /// property.
        /// </summary>
        public static ParameterAddress P0_54_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 54, 0 ,0);
            }
         }
        public static ParameterAddress P0_59_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 59, 0 ,0);
            }
         }
        public static ParameterAddress P0_60_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 60, 0 ,0);
            }
         }
        public static ParameterAddress P0_61_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 61, 0 ,0);
            }
         }
        public static ParameterAddress P0_62_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 62, 0 ,0);
            }
         }
        public static ParameterAddress P0_63_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 63, 0 ,0);
            }
         }
        /// <summary>
        /// Number 64 is the only address with the "BOOL" label.
        /// </summary>
        public static ParameterAddress P0_64_0_0 
        { 
            get
            {
                return new ParameterAddress("BOOL", 0, 64, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 65 and 66 each appear three times, with the third number held at 0 and the last
        /// number 0, 1 and 2, and all six use "UINT16". For example, P0_65_0_2 passes "UINT16" and
        /// then 0, 65, 0, 2.
        /// </summary>
        public static ParameterAddress P0_65_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 65, 0 ,0);
            }
         }
        public static ParameterAddress P0_65_0_1 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 65, 0 ,1);
            }
         }
        public static ParameterAddress P0_65_0_2 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 65, 0 ,2);
            }
         }
        public static ParameterAddress P0_66_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 66, 0 ,0);
            }
         }
        public static ParameterAddress P0_66_0_1 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 66, 0 ,1);
            }
         }
        public static ParameterAddress P0_66_0_2 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 66, 0 ,2);
            }
         }
        /// <summary>
        /// Labels in 67 to 70 are mixed: 68 is "SINT32" while its neighbours are "UINT32", so each
        /// label has to be read from its own entry and cannot be inferred from the range.
        /// </summary>
        public static ParameterAddress P0_67_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 67, 0 ,0);
            }
         }
        public static ParameterAddress P0_68_0_0 
        { 
            get
            {
                return new ParameterAddress("SINT32", 0, 68, 0 ,0);
            }
         }
        public static ParameterAddress P0_69_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 69, 0 ,0);
            }
         }
        public static ParameterAddress P0_70_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 70, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 71, 72, 73 and 79 use the "CHAR" label, and 74 to 78 do not appear.
        /// </summary>
        public static ParameterAddress P0_71_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 71, 0 ,0);
            }
         }
        public static ParameterAddress P0_72_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 72, 0 ,0);
            }
         }
        public static ParameterAddress P0_73_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 73, 0 ,0);
            }
         }
        public static ParameterAddress P0_79_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 79, 0 ,0);
            }
         }
        /// <summary>
        /// From 110 to 119 the labels repeat in the cycle UINT32, SINT32, FLOAT32. So 110, 113, 116
        /// and 119 are UINT32, 111, 114 and 117 are SINT32, and 112, 115 and 118 are FLOAT32.
        /// Number 119 starts a fourth cycle that stops after one entry.
        /// </summary>
        public static ParameterAddress P0_110_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 110, 0 ,0);
            }
         }
        public static ParameterAddress P0_111_0_0 
        { 
            get
            {
                return new ParameterAddress("SINT32", 0, 111, 0 ,0);
            }
         }
        public static ParameterAddress P0_112_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 112, 0 ,0);
            }
         }
        public static ParameterAddress P0_113_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 113, 0 ,0);
            }
         }
        public static ParameterAddress P0_114_0_0 
        { 
            get
            {
                return new ParameterAddress("SINT32", 0, 114, 0 ,0);
            }
         }
        public static ParameterAddress P0_115_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 115, 0 ,0);
            }
         }
        public static ParameterAddress P0_116_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 116, 0 ,0);
            }
         }
        public static ParameterAddress P0_117_0_0 
        { 
            get
            {
                return new ParameterAddress("SINT32", 0, 117, 0 ,0);
            }
         }
        public static ParameterAddress P0_118_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 118, 0 ,0);
            }
         }
        public static ParameterAddress P0_119_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 119, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 160 to 167 form an unbroken run of eight "UINT16" addresses, each with both
        /// trailing numbers at 0.
        /// </summary>
        public static ParameterAddress P0_160_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 160, 0 ,0);
            }
         }
        public static ParameterAddress P0_161_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 161, 0 ,0);
            }
         }
        public static ParameterAddress P0_162_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 162, 0 ,0);
            }
         }
        public static ParameterAddress P0_163_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 163, 0 ,0);
            }
         }
        public static ParameterAddress P0_164_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 164, 0 ,0);
            }
         }
        public static ParameterAddress P0_165_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 165, 0 ,0);
            }
         }
        public static ParameterAddress P0_166_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 166, 0 ,0);
            }
         }
        public static ParameterAddress P0_167_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 167, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 190 to 199 are ten consecutive "FLOAT32" addresses with no gaps.
        /// </summary>
        public static ParameterAddress P0_190_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 190, 0 ,0);
            }
         }
        public static ParameterAddress P0_191_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 191, 0 ,0);
            }
         }
        public static ParameterAddress P0_192_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 192, 0 ,0);
            }
         }
        public static ParameterAddress P0_193_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 193, 0 ,0);
            }
         }
        public static ParameterAddress P0_194_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 194, 0 ,0);
            }
         }
        public static ParameterAddress P0_195_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 195, 0 ,0);
            }
         }
        public static ParameterAddress P0_196_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 196, 0 ,0);
            }
         }
        public static ParameterAddress P0_197_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 197, 0 ,0);
            }
         }
        public static ParameterAddress P0_198_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 198, 0 ,0);
            }
         }
        public static ParameterAddress P0_199_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 199, 0 ,0);
            }
         }
        /// <summary>
        /// Number 209 is the only one whose third value is not 0. It takes the third numbers 0 and
        /// 1, each with the last number 0 to 3, for eight properties in all, ordered by the third
        /// number and then the last. For example, P0_209_1_2 passes 0, 209, 1, 2.
        /// </summary>
        public static ParameterAddress P0_209_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 0 ,0);
            }
         }
        public static ParameterAddress P0_209_0_1 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 0 ,1);
            }
         }
        public static ParameterAddress P0_209_0_2 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 0 ,2);
            }
         }
        public static ParameterAddress P0_209_0_3 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 0 ,3);
            }
         }
        /// <summary>
        /// From here the third number becomes 1 and the last number starts again at 0, following
        /// the same order as the names.
        /// </summary>
        public static ParameterAddress P0_209_1_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 1 ,0);
            }
         }
        public static ParameterAddress P0_209_1_1 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 1 ,1);
            }
         }
        public static ParameterAddress P0_209_1_2 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 1 ,2);
            }
         }
        public static ParameterAddress P0_209_1_3 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 209, 1 ,3);
            }
         }
        /// <summary>
        /// Number 229 is a single "CHAR" address between the 209 block and the 240s.
        /// </summary>
        public static ParameterAddress P0_229_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 229, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 240, 241 and 243 follow the same label pattern as 250, 251, 253 and as 260, 261,
        /// 263. The round number takes "UINT32", and the next number and the one after a skipped
        /// number take "CHAR".
        /// </summary>
        public static ParameterAddress P0_240_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 240, 0 ,0);
            }
         }
        public static ParameterAddress P0_241_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 241, 0 ,0);
            }
         }
        public static ParameterAddress P0_243_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 243, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 244 and 245 take the labels "ComHardwareType" and "ComProtocolType". Apart from
        /// the Diagnosis labels, these are the only labels that are not all upper case.
        /// </summary>
        public static ParameterAddress P0_244_0_0 
        { 
            get
            {
                return new ParameterAddress("ComHardwareType", 0, 244, 0 ,0);
            }
         }
        public static ParameterAddress P0_245_0_0 
        { 
            get
            {
                return new ParameterAddress("ComProtocolType", 0, 245, 0 ,0);
            }
         }
        public static ParameterAddress P0_246_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 246, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 247, 248 and 249 each take the last number 0 to 5, which gives six properties
        /// per number and eighteen in total, all labelled "UINT08" with the zero written out. The
        /// label is a plain string literal, so the compiler does not check its spelling, and a
        /// misspelling here would still compile.
        /// </summary>
        public static ParameterAddress P0_247_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 247, 0 ,0);
            }
         }
        public static ParameterAddress P0_247_0_1 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 247, 0 ,1);
            }
         }
        public static ParameterAddress P0_247_0_2 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 247, 0 ,2);
            }
         }
        public static ParameterAddress P0_247_0_3 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 247, 0 ,3);
            }
         }
        public static ParameterAddress P0_247_0_4 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 247, 0 ,4);
            }
         }
        public static ParameterAddress P0_247_0_5 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 247, 0 ,5);
            }
         }
        /// <summary>
        /// Number 248 has the same six-entry shape as 247, running from 0 to 5 in the last number.
        /// </summary>
        public static ParameterAddress P0_248_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 248, 0 ,0);
            }
         }
        public static ParameterAddress P0_248_0_1 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 248, 0 ,1);
            }
         }
        public static ParameterAddress P0_248_0_2 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 248, 0 ,2);
            }
         }
        public static ParameterAddress P0_248_0_3 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 248, 0 ,3);
            }
         }
        public static ParameterAddress P0_248_0_4 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 248, 0 ,4);
            }
         }
        public static ParameterAddress P0_248_0_5 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 248, 0 ,5);
            }
         }
        /// <summary>
        /// Number 249 is the third six-entry block. A last number of 3 or more occurs only in these
        /// three blocks, and 5 is the highest last number anywhere in the class.
        /// </summary>
        public static ParameterAddress P0_249_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 249, 0 ,0);
            }
         }
        public static ParameterAddress P0_249_0_1 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 249, 0 ,1);
            }
         }
        public static ParameterAddress P0_249_0_2 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 249, 0 ,2);
            }
         }
        public static ParameterAddress P0_249_0_3 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 249, 0 ,3);
            }
         }
        public static ParameterAddress P0_249_0_4 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 249, 0 ,4);
            }
         }
        public static ParameterAddress P0_249_0_5 
        { 
            get
            {
                return new ParameterAddress("UINT08", 0, 249, 0 ,5);
            }
         }
        /// <summary>
        /// Number 250 begins the second UINT32, CHAR, CHAR group of the pattern noted at 240, and
        /// number 252 is skipped.
        /// </summary>
        public static ParameterAddress P0_250_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 250, 0 ,0);
            }
         }
        public static ParameterAddress P0_251_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 251, 0 ,0);
            }
         }
        public static ParameterAddress P0_253_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 253, 0 ,0);
            }
         }
        /// <summary>
        /// Number 254 is the only "UINT16" address above 167.
        /// </summary>
        public static ParameterAddress P0_254_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT16", 0, 254, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 255 to 259 are five consecutive "FLOAT32" addresses. Together with 112, 115, 118
        /// and 190 to 199, they make up every FLOAT32 entry here.
        /// </summary>
        public static ParameterAddress P0_255_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 255, 0 ,0);
            }
         }
        public static ParameterAddress P0_256_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 256, 0 ,0);
            }
         }
        public static ParameterAddress P0_257_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 257, 0 ,0);
            }
         }
        public static ParameterAddress P0_258_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 258, 0 ,0);
            }
         }
        public static ParameterAddress P0_259_0_0 
        { 
            get
            {
                return new ParameterAddress("FLOAT32", 0, 259, 0 ,0);
            }
         }
        /// <summary>
        /// Numbers 260, 261 and 263 form the third UINT32, CHAR, CHAR group. Number 262 is skipped,
        /// and 263 is the highest second number in the class.
        /// </summary>
        public static ParameterAddress P0_260_0_0 
        { 
            get
            {
                return new ParameterAddress("UINT32", 0, 260, 0 ,0);
            }
         }
        public static ParameterAddress P0_261_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 261, 0 ,0);
            }
         }
        /// <summary>
        /// Like every property above, this one calls new on each read. Two reads therefore return
        /// two separate objects, and anything a caller does to one of them does not carry over to
        /// the next read.
        /// </summary>
        public static ParameterAddress P0_263_0_0 
        { 
            get
            {
                return new ParameterAddress("CHAR", 0, 263, 0 ,0);
            }
         }

    }
}
