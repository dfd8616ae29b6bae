/*
 * Exposes a fixed catalogue of ParameterAddress values as static read-only properties, each built
 * from a type-name string and four integers whenever it is read. No state is kept, so properties
 * can be read in any order by any caller without setup. Each property name follows
 * P<a>_<b>_<c>_<d> and repeats the four integers in argument order. Entries are grouped by the
 * first integer, 1 and then 0, and sorted ascending by the second within each group. This
 * directive turns off every compiler warning until the restore after the class, and the next
 * directive names the missing-XML-comment warning again.
 */
#pragma warning disable

// disable warning CS1591 - XML missing. Generated file
#pragma warning disable 1591

using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Naming example: P1_8119_0_2 passes 1, 8119, 0, 2 in that order, so anyone editing an
        /// entry must change the name and the arguments together or lookups by name will point at a
        /// different address.
        /// </summary>
        public static ParameterAddress P1_8119_0_2
        {
            // A new ParameterAddress is constructed on every read; nothing is cached, so callers
            // never share an instance through these getters and repeated reads repeat the
            // construction.
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 2); }
        }

        public static ParameterAddress P1_8119_0_3
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 3); }
        }

        public static ParameterAddress P1_8119_0_4
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 4); }
        }

        public static ParameterAddress P1_8119_0_5
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 5); }
        }

        public static ParameterAddress P1_8119_0_6
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 6); }
        }

        public static ParameterAddress P1_8119_0_7
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 7); }
        }

        public static ParameterAddress P1_8119_0_8
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 8); }
        }

        public static ParameterAddress P1_8119_0_9
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 9); }
        }

        /// <summary>
        /// The P1_8119 run differs only in the last integer, which goes from 2 to 16 with the same
        /// "SINT08" type string; adding a neighbour means copying an entry and changing that
        /// integer in both the name and the call.
        /// </summary>
        public static ParameterAddress P1_8119_0_10
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 10); }
        }

        public static ParameterAddress P1_8119_0_11
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 11); }
        }

        public static ParameterAddress P1_8119_0_12
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 12); }
        }

        public static ParameterAddress P1_8119_0_13
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 13); }
        }

        public static ParameterAddress P1_8119_0_14
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 14); }
        }

        public static ParameterAddress P1_8119_0_15
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 15); }
        }

        public static ParameterAddress P1_8119_0_16
        {
            get { return new ParameterAddress("SINT08", 1, 8119, 0, 16); }
        }

        /// <summary>
        /// From here to the end of the file the last integer is 0 for every entry, and the third is
        /// 0 throughout the whole file.
        /// </summary>
        public static ParameterAddress P1_8130_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 8130, 0, 0); }
        }

        public static ParameterAddress P1_8131_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8131, 0, 0); }
        }

        public static ParameterAddress P1_8132_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8132, 0, 0); }
        }

        public static ParameterAddress P1_8133_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8133, 0, 0); }
        }

        public static ParameterAddress P1_8134_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8134, 0, 0); }
        }

        public static ParameterAddress P1_8135_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8135, 0, 0); }
        }

        public static ParameterAddress P1_8136_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8136, 0, 0); }
        }

        public static ParameterAddress P1_8137_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8137, 0, 0); }
        }

        public static ParameterAddress P1_8138_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 8138, 0, 0); }
        }

        public static ParameterAddress P1_8140_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 8140, 0, 0); }
        }

        public static ParameterAddress P1_8144_0_0
        {
            // The type string is not limited to width names such as "SINT08" or "FLOAT32"; named
            // types like this one are passed the same way, as plain text.
            get { return new ParameterAddress("SynchInterpolationMode", 1, 8144, 0, 0); }
        }

        /// <summary>
        /// The same type string is reused for second integers that are far apart (8144 and 11412 to
        /// 11414), so the type is chosen per entry rather than per numeric range.
        /// </summary>
        public static ParameterAddress P1_11412_0_0
        {
            get { return new ParameterAddress("SynchInterpolationMode", 1, 11412, 0, 0); }
        }

        public static ParameterAddress P1_11413_0_0
        {
            get { return new ParameterAddress("SynchInterpolationMode", 1, 11413, 0, 0); }
        }

        public static ParameterAddress P1_11414_0_0
        {
            get { return new ParameterAddress("SynchInterpolationMode", 1, 11414, 0, 0); }
        }

        public static ParameterAddress P1_12234_0_0
        {
            get { return new ParameterAddress("SINT08", 1, 12234, 0, 0); }
        }

        public static ParameterAddress P1_12235_0_0
        {
            get { return new ParameterAddress("SINT08", 1, 12235, 0, 0); }
        }

        public static ParameterAddress P1_12236_0_0
        {
            // Because the type is a string literal, a misspelling here still compiles and would
            // only show up wherever ParameterAddress or its users interpret the name.
            get { return new ParameterAddress("DiagnosisLevel", 1, 12236, 0, 0); }
        }

        public static ParameterAddress P1_12237_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 1, 12237, 0, 0); }
        }

        /// <summary>
        /// 88817 and 88818 are adjacent numbers with different type strings, "UINT16" and
        /// "ProfileModuloPosMode", another case where neighbouring entries do not share a type.
        /// </summary>
        public static ParameterAddress P1_88817_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 88817, 0, 0); }
        }

        public static ParameterAddress P1_88818_0_0
        {
            get { return new ParameterAddress("ProfileModuloPosMode", 1, 88818, 0, 0); }
        }

        /// <summary>
        /// This type string appears again for 11280055, so entries whose numbers differ greatly can
        /// still declare the same type.
        /// </summary>
        public static ParameterAddress P1_526782_0_0
        {
            get { return new ParameterAddress("C4smSubState", 1, 526782, 0, 0); }
        }

        public static ParameterAddress P1_526795_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 526795, 0, 0); }
        }

        public static ParameterAddress P1_526799_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 526799, 0, 0); }
        }

        public static ParameterAddress P1_526800_0_0
        {
            get { return new ParameterAddress("FLOAT32", 1, 526800, 0, 0); }
        }

        public static ParameterAddress P1_526802_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 526802, 0, 0); }
        }

        public static ParameterAddress P1_526803_0_0
        {
            get { return new ParameterAddress("SINT64", 1, 526803, 0, 0); }
        }

        public static ParameterAddress P1_526804_0_0
        {
            get { return new ParameterAddress("BOOL", 1, 526804, 0, 0); }
        }

        /// <summary>
        /// Within the 1128052 to 1128061 block the second integers skip some values (no 1128053,
        /// 1128058, 1128059), so the numbers cannot be treated as a contiguous range to iterate
        /// over.
        /// </summary>
        public static ParameterAddress P1_1128052_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 1128052, 0, 0); }
        }

        public static ParameterAddress P1_1128054_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 1128054, 0, 0); }
        }

        public static ParameterAddress P1_1128055_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 1128055, 0, 0); }
        }

        public static ParameterAddress P1_1128056_0_0
        {
            get { return new ParameterAddress("UINT32", 1, 1128056, 0, 0); }
        }

        public static ParameterAddress P1_1128057_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1128057, 0, 0); }
        }

        public static ParameterAddress P1_1128060_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1128060, 0, 0); }
        }

        public static ParameterAddress P1_1128061_0_0
        {
            get { return new ParameterAddress("UINT16", 1, 1128061, 0, 0); }
        }

        /// <summary>
        /// The name and the second argument both read 11280053, keeping the naming rule; entries
        /// are still in ascending order, following 1128061.
        /// </summary>
        public static ParameterAddress P1_11280053_0_0
        {
            get { return new ParameterAddress("SINT32", 1, 11280053, 0, 0); }
        }

        public static ParameterAddress P1_11280055_0_0
        {
            get { return new ParameterAddress("C4smSubState", 1, 11280055, 0, 0); }
        }

        /// <summary>
        /// The first integer switches from 1 to 0 here and stays 0 for the remaining entries; the
        /// second integers restart at a lower value because sorting applies within each group.
        /// </summary>
        public static ParameterAddress P0_303001_0_0
        {
            get { return new ParameterAddress("DiagnosisLevel", 0, 303001, 0, 0); }
        }

        public static ParameterAddress P0_303002_0_0
        {
            get { return new ParameterAddress("DiagnosisOptions", 0, 303002, 0, 0); }
        }

        public static ParameterAddress P0_303101_0_0
        {
            get { return new ParameterAddress("UINT16", 0, 303101, 0, 0); }
        }

        public static ParameterAddress P0_303102_0_0
        {
            get { return new ParameterAddress("BOOL", 0, 303102, 0, 0); }
        }

        public static ParameterAddress P0_303302_0_0
        {
            get { return new ParameterAddress("EtherNetIpState", 0, 303302, 0, 0); }
        }

        /// <summary>
        /// "PDTelegram" is passed the same way as the other named type strings; the getter does
        /// nothing type-specific with it.
        /// </summary>
        public static ParameterAddress P0_3030101_0_0
        {
            get { return new ParameterAddress("PDTelegram", 0, 3030101, 0, 0); }
        }

        /// <summary>
        /// Last entry; the warning restore after the class re-enables the warnings switched off at
        /// the top of the file.
        /// </summary>
        public static ParameterAddress P0_3030104_0_0
        {
            get { return new ParameterAddress("BOOL", 0, 3030104, 0, 0); }
        }
    }
}
#pragma warning restore
