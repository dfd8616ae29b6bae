/*
 * Static read-only properties on the partial ParameterAddresses class each build a
 * ParameterAddress from a type-name string and four integers that repeat the digits in the
 * property's name. No state is shared between them. Each getter constructs a new object on every
 * read, so two reads of the same property yield distinct instances and no call order matters.
 * Entries are listed in ascending order of the second integer, with the third and fourth integers
 * enumerating variants under the same number.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name is P followed by the four integer arguments in order, joined by underscores, so
        /// 0, 11613, 2, 0 gives P0_11613_2_0. Nothing in the code ties the name to the arguments,
        /// so an edit must change both together. Within this file 11613 appears only with a third
        /// argument of 2. Its sibling variants 0 and 1 are not in this list.
        /// </summary>
        public static ParameterAddress P0_11613_2_0 { get { return new ParameterAddress("UINT32", 0, 11613, 2, 0); } }
        /// <summary>
        /// From 11614 through 11626, each number has three entries whose third argument is 0, 1 and
        /// 2 and whose fourth argument is 0. All three entries of one number share a type string.
        /// For example, 11614 passes SINT64 in each variant, giving P0_11614_0_0, P0_11614_1_0 and
        /// P0_11614_2_0.
        /// </summary>
        public static ParameterAddress P0_11614_0_0 { get { return new ParameterAddress("SINT64", 0, 11614, 0, 0); } }
        public static ParameterAddress P0_11614_1_0 { get { return new ParameterAddress("SINT64", 0, 11614, 1, 0); } }
        public static ParameterAddress P0_11614_2_0 { get { return new ParameterAddress("SINT64", 0, 11614, 2, 0); } }
        public static ParameterAddress P0_11615_0_0 { get { return new ParameterAddress("SINT64", 0, 11615, 0, 0); } }
        public static ParameterAddress P0_11615_1_0 { get { return new ParameterAddress("SINT64", 0, 11615, 1, 0); } }
        public static ParameterAddress P0_11615_2_0 { get { return new ParameterAddress("SINT64", 0, 11615, 2, 0); } }
        /// <summary>
        /// The first argument is an ordinary string passed through unchecked at this point. Besides
        /// primitive-looking names such as SINT64 or FLOAT32, it carries names like
        /// ENCC_EncoderTypes, and a misspelling would compile without complaint.
        /// </summary>
        public static ParameterAddress P0_11616_0_0 { get { return new ParameterAddress("ENCC_EncoderTypes", 0, 11616, 0, 0); } }
        public static ParameterAddress P0_11616_1_0 { get { return new ParameterAddress("ENCC_EncoderTypes", 0, 11616, 1, 0); } }
        public static ParameterAddress P0_11616_2_0 { get { return new ParameterAddress("ENCC_EncoderTypes", 0, 11616, 2, 0); } }
        public static ParameterAddress P0_11617_0_0 { get { return new ParameterAddress("ENCC_EncoderTypes", 0, 11617, 0, 0); } }
        public static ParameterAddress P0_11617_1_0 { get { return new ParameterAddress("ENCC_EncoderTypes", 0, 11617, 1, 0); } }
        public static ParameterAddress P0_11617_2_0 { get { return new ParameterAddress("ENCC_EncoderTypes", 0, 11617, 2, 0); } }
        /// <summary>
        /// 11618 is the only FLOAT32 number among the triple-variant block. The next FLOAT32 entry
        /// is the single-variant 12514 further down.
        /// </summary>
        public static ParameterAddress P0_11618_0_0 { get { return new ParameterAddress("FLOAT32", 0, 11618, 0, 0); } }
        public static ParameterAddress P0_11618_1_0 { get { return new ParameterAddress("FLOAT32", 0, 11618, 1, 0); } }
        public static ParameterAddress P0_11618_2_0 { get { return new ParameterAddress("FLOAT32", 0, 11618, 2, 0); } }
        /// <summary>
        /// 11619, 11620 and 11621 are three consecutive BOOL numbers with three variants each, nine
        /// properties in all. The BOOL run resumes at 11626 after the diagnosis entries.
        /// </summary>
        public static ParameterAddress P0_11619_0_0 { get { return new ParameterAddress("BOOL", 0, 11619, 0, 0); } }
        public static ParameterAddress P0_11619_1_0 { get { return new ParameterAddress("BOOL", 0, 11619, 1, 0); } }
        public static ParameterAddress P0_11619_2_0 { get { return new ParameterAddress("BOOL", 0, 11619, 2, 0); } }
        public static ParameterAddress P0_11620_0_0 { get { return new ParameterAddress("BOOL", 0, 11620, 0, 0); } }
        public static ParameterAddress P0_11620_1_0 { get { return new ParameterAddress("BOOL", 0, 11620, 1, 0); } }
        public static ParameterAddress P0_11620_2_0 { get { return new ParameterAddress("BOOL", 0, 11620, 2, 0); } }
        public static ParameterAddress P0_11621_0_0 { get { return new ParameterAddress("BOOL", 0, 11621, 0, 0); } }
        public static ParameterAddress P0_11621_1_0 { get { return new ParameterAddress("BOOL", 0, 11621, 1, 0); } }
        public static ParameterAddress P0_11621_2_0 { get { return new ParameterAddress("BOOL", 0, 11621, 2, 0); } }
        /// <summary>
        /// Numbers 11622 to 11625 alternate their type string. 11622 and 11624 pass
        /// DiagnosisOptions, while 11623 and 11625 pass DiagnosisLevel, each still in three
        /// variants, so this stretch holds twelve properties.
        /// </summary>
        public static ParameterAddress P0_11622_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 11622, 0, 0); } }
        public static ParameterAddress P0_11622_1_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 11622, 1, 0); } }
        public static ParameterAddress P0_11622_2_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 11622, 2, 0); } }
        public static ParameterAddress P0_11623_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 11623, 0, 0); } }
        public static ParameterAddress P0_11623_1_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 11623, 1, 0); } }
        public static ParameterAddress P0_11623_2_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 11623, 2, 0); } }
        public static ParameterAddress P0_11624_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 11624, 0, 0); } }
        public static ParameterAddress P0_11624_1_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 11624, 1, 0); } }
        public static ParameterAddress P0_11624_2_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 11624, 2, 0); } }
        public static ParameterAddress P0_11625_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 11625, 0, 0); } }
        public static ParameterAddress P0_11625_1_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 11625, 1, 0); } }
        public static ParameterAddress P0_11625_2_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 11625, 2, 0); } }
        /// <summary>
        /// 11626 closes the triple-variant block. Every later number in this file has at most two
        /// values for the third argument.
        /// </summary>
        public static ParameterAddress P0_11626_0_0 { get { return new ParameterAddress("BOOL", 0, 11626, 0, 0); } }
        public static ParameterAddress P0_11626_1_0 { get { return new ParameterAddress("BOOL", 0, 11626, 1, 0); } }
        public static ParameterAddress P0_11626_2_0 { get { return new ParameterAddress("BOOL", 0, 11626, 2, 0); } }
        /// <summary>
        /// From 12000 on, variants come in pairs with a third argument of 0 and 1 instead of
        /// triples. 12000 through 12007 and 12014 through 12017 follow this pairing, while 12008 to
        /// 12013 have a single entry each.
        /// </summary>
        public static ParameterAddress P0_12000_0_0 { get { return new ParameterAddress("BOOL", 0, 12000, 0, 0); } }
        public static ParameterAddress P0_12000_1_0 { get { return new ParameterAddress("BOOL", 0, 12000, 1, 0); } }
        public static ParameterAddress P0_12001_0_0 { get { return new ParameterAddress("UINT32", 0, 12001, 0, 0); } }
        public static ParameterAddress P0_12001_1_0 { get { return new ParameterAddress("UINT32", 0, 12001, 1, 0); } }
        public static ParameterAddress P0_12002_0_0 { get { return new ParameterAddress("UINT32", 0, 12002, 0, 0); } }
        public static ParameterAddress P0_12002_1_0 { get { return new ParameterAddress("UINT32", 0, 12002, 1, 0); } }
        public static ParameterAddress P0_12003_0_0 { get { return new ParameterAddress("UINT32", 0, 12003, 0, 0); } }
        public static ParameterAddress P0_12003_1_0 { get { return new ParameterAddress("UINT32", 0, 12003, 1, 0); } }
        public static ParameterAddress P0_12004_0_0 { get { return new ParameterAddress("UINT32", 0, 12004, 0, 0); } }
        public static ParameterAddress P0_12004_1_0 { get { return new ParameterAddress("UINT32", 0, 12004, 1, 0); } }
        public static ParameterAddress P0_12005_0_0 { get { return new ParameterAddress("UINT32", 0, 12005, 0, 0); } }
        public static ParameterAddress P0_12005_1_0 { get { return new ParameterAddress("UINT32", 0, 12005, 1, 0); } }
        public static ParameterAddress P0_12006_0_0 { get { return new ParameterAddress("UINT32", 0, 12006, 0, 0); } }
        public static ParameterAddress P0_12006_1_0 { get { return new ParameterAddress("UINT32", 0, 12006, 1, 0); } }
        /// <summary>
        /// 12007 is the only number here whose fourth argument varies. For each of the two middle
        /// values it runs from 0 to 5, giving twelve UINT08 properties. For example, P0_12007_1_3
        /// passes 0, 12007, 1, 3.
        /// </summary>
        public static ParameterAddress P0_12007_0_0 { get { return new ParameterAddress("UINT08", 0, 12007, 0, 0); } }
        public static ParameterAddress P0_12007_0_1 { get { return new ParameterAddress("UINT08", 0, 12007, 0, 1); } }
        public static ParameterAddress P0_12007_0_2 { get { return new ParameterAddress("UINT08", 0, 12007, 0, 2); } }
        public static ParameterAddress P0_12007_0_3 { get { return new ParameterAddress("UINT08", 0, 12007, 0, 3); } }
        public static ParameterAddress P0_12007_0_4 { get { return new ParameterAddress("UINT08", 0, 12007, 0, 4); } }
        public static ParameterAddress P0_12007_0_5 { get { return new ParameterAddress("UINT08", 0, 12007, 0, 5); } }
        /// <summary>
        /// The second half of the 12007 grid starts here, repeating fourth arguments 0 to 5 with
        /// the third argument set to 1. Entries are ordered by the third argument first and the
        /// fourth second.
        /// </summary>
        public static ParameterAddress P0_12007_1_0 { get { return new ParameterAddress("UINT08", 0, 12007, 1, 0); } }
        public static ParameterAddress P0_12007_1_1 { get { return new ParameterAddress("UINT08", 0, 12007, 1, 1); } }
        public static ParameterAddress P0_12007_1_2 { get { return new ParameterAddress("UINT08", 0, 12007, 1, 2); } }
        public static ParameterAddress P0_12007_1_3 { get { return new ParameterAddress("UINT08", 0, 12007, 1, 3); } }
        public static ParameterAddress P0_12007_1_4 { get { return new ParameterAddress("UINT08", 0, 12007, 1, 4); } }
        public static ParameterAddress P0_12007_1_5 { get { return new ParameterAddress("UINT08", 0, 12007, 1, 5); } }
        /// <summary>
        /// 12008 through 12013 appear once each with the third and fourth arguments both 0. Only
        /// P0_..._0_0 exists for them, and no _1_0 property can be read.
        /// </summary>
        public static ParameterAddress P0_12008_0_0 { get { return new ParameterAddress("BOOL", 0, 12008, 0, 0); } }
        public static ParameterAddress P0_12009_0_0 { get { return new ParameterAddress("UINT32", 0, 12009, 0, 0); } }
        public static ParameterAddress P0_12010_0_0 { get { return new ParameterAddress("UINT32", 0, 12010, 0, 0); } }
        public static ParameterAddress P0_12011_0_0 { get { return new ParameterAddress("UINT32", 0, 12011, 0, 0); } }
        /// <summary>
        /// 12012 and 12013 pass UINT16 between neighbours that pass UINT32 or BOOL. The type string
        /// is chosen per number, never per variant, anywhere in this file.
        /// </summary>
        public static ParameterAddress P0_12012_0_0 { get { return new ParameterAddress("UINT16", 0, 12012, 0, 0); } }
        public static ParameterAddress P0_12013_0_0 { get { return new ParameterAddress("UINT16", 0, 12013, 0, 0); } }
        public static ParameterAddress P0_12014_0_0 { get { return new ParameterAddress("BOOL", 0, 12014, 0, 0); } }
        public static ParameterAddress P0_12014_1_0 { get { return new ParameterAddress("BOOL", 0, 12014, 1, 0); } }
        /// <summary>
        /// 12015 and 12016 return to pairs of UINT32 variants. 12017 then closes the paired run
        /// with UINT16.
        /// </summary>
        public static ParameterAddress P0_12015_0_0 { get { return new ParameterAddress("UINT32", 0, 12015, 0, 0); } }
        public static ParameterAddress P0_12015_1_0 { get { return new ParameterAddress("UINT32", 0, 12015, 1, 0); } }
        public static ParameterAddress P0_12016_0_0 { get { return new ParameterAddress("UINT32", 0, 12016, 0, 0); } }
        public static ParameterAddress P0_12016_1_0 { get { return new ParameterAddress("UINT32", 0, 12016, 1, 0); } }
        public static ParameterAddress P0_12017_0_0 { get { return new ParameterAddress("UINT16", 0, 12017, 0, 0); } }
        public static ParameterAddress P0_12017_1_0 { get { return new ParameterAddress("UINT16", 0, 12017, 1, 0); } }
        /// <summary>
        /// Numbering jumps from 12017 to 12510 and later from 12514 to 17750, skipping the numbers
        /// in between. Every entry from here to the end has exactly one variant, with the third and
        /// fourth arguments both 0.
        /// </summary>
        public static ParameterAddress P0_12510_0_0 { get { return new ParameterAddress("UINT32", 0, 12510, 0, 0); } }
        public static ParameterAddress P0_12511_0_0 { get { return new ParameterAddress("UINT32", 0, 12511, 0, 0); } }
        /// <summary>
        /// 12512 and 12513 form a DiagnosisLevel and DiagnosisOptions pair, level first, the same
        /// order used from 17750 onward.
        /// </summary>
        public static ParameterAddress P0_12512_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 12512, 0, 0); } }
        public static ParameterAddress P0_12513_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 12513, 0, 0); } }
        /// <summary>
        /// 12514 is the last number before the jump and the only FLOAT32 entry outside the
        /// triple-variant block.
        /// </summary>
        public static ParameterAddress P0_12514_0_0 { get { return new ParameterAddress("FLOAT32", 0, 12514, 0, 0); } }
        /// <summary>
        /// 17750 to 17762 alternate strictly: even numbers pass DiagnosisLevel and odd numbers pass
        /// DiagnosisOptions. These thirteen entries therefore give seven level properties and six
        /// options properties.
        /// </summary>
        public static ParameterAddress P0_17750_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 17750, 0, 0); } }
        public static ParameterAddress P0_17751_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 17751, 0, 0); } }
        public static ParameterAddress P0_17752_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 17752, 0, 0); } }
        public static ParameterAddress P0_17753_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 17753, 0, 0); } }
        public static ParameterAddress P0_17754_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 17754, 0, 0); } }
        public static ParameterAddress P0_17755_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 17755, 0, 0); } }
        public static ParameterAddress P0_17756_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 17756, 0, 0); } }
        public static ParameterAddress P0_17757_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 17757, 0, 0); } }
        public static ParameterAddress P0_17758_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 17758, 0, 0); } }
        public static ParameterAddress P0_17759_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 17759, 0, 0); } }
        public static ParameterAddress P0_17760_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 17760, 0, 0); } }
        public static ParameterAddress P0_17761_0_0 { get { return new ParameterAddress("DiagnosisOptions", 0, 17761, 0, 0); } }
        /// <summary>
        /// This is the final entry. A new address is added as one more getter in the same form,
        /// with its name matching its arguments. The list keeps ascending order of the second,
        /// third and fourth arguments throughout.
        /// </summary>
        public static ParameterAddress P0_17762_0_0 { get { return new ParameterAddress("DiagnosisLevel", 0, 17762, 0, 0); } }
    }
}
