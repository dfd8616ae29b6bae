/*
 * Supplies named, ready-made ParameterAddress values for a numeric range of addresses, as one part
 * of a static partial class that other parts can extend under the same name. Each property is
 * expression-bodied, so every read runs the constructor again and returns a new object; no
 * instance is cached or shared between callers. The constructor takes a type-name string followed
 * by four integers, and each property name repeats those four integers, joined by underscores,
 * after a leading P. Callers choose an address by property name at compile time; nothing here
 * looks an address up by number.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Name and arguments match position by position: P1_66013_0_0 passes "SINT32" and then 1,
        /// 66013, 0, 0. Every entry in this list passes 1 as the first integer and 0 as the third,
        /// so renaming a property without changing its arguments, or the reverse, breaks that
        /// match.
        /// </summary>
        public static ParameterAddress P1_66013_0_0 => new ParameterAddress("SINT32", 1, 66013, 0, 0);
        public static ParameterAddress P1_66015_0_0 => new ParameterAddress("BOOL", 1, 66015, 0, 0);
        /// <summary>
        /// From here to P1_66056_0_4 the entries come in seven runs of five. Each run shares its
        /// type string and second integer, and its last integer counts from 0 to 4. A caller asking
        /// for index 5 finds no property and gets a compile error rather than a wrong address.
        /// </summary>
        public static ParameterAddress P1_66016_0_0 => new ParameterAddress("UINT08", 1, 66016, 0, 0);
        public static ParameterAddress P1_66016_0_1 => new ParameterAddress("UINT08", 1, 66016, 0, 1);
        public static ParameterAddress P1_66016_0_2 => new ParameterAddress("UINT08", 1, 66016, 0, 2);
        public static ParameterAddress P1_66016_0_3 => new ParameterAddress("UINT08", 1, 66016, 0, 3);
        public static ParameterAddress P1_66016_0_4 => new ParameterAddress("UINT08", 1, 66016, 0, 4);
        /// <summary>
        /// The last suffix becomes the final constructor argument; for example, P1_66017_0_3 yields
        /// ("UINT16", 1, 66017, 0, 3), so it differs from P1_66017_0_0 only in that last value.
        /// </summary>
        public static ParameterAddress P1_66017_0_0 => new ParameterAddress("UINT16", 1, 66017, 0, 0);
        public static ParameterAddress P1_66017_0_1 => new ParameterAddress("UINT16", 1, 66017, 0, 1);
        public static ParameterAddress P1_66017_0_2 => new ParameterAddress("UINT16", 1, 66017, 0, 2);
        public static ParameterAddress P1_66017_0_3 => new ParameterAddress("UINT16", 1, 66017, 0, 3);
        public static ParameterAddress P1_66017_0_4 => new ParameterAddress("UINT16", 1, 66017, 0, 4);
        public static ParameterAddress P1_66018_0_0 => new ParameterAddress("UINT32", 1, 66018, 0, 0);
        public static ParameterAddress P1_66018_0_1 => new ParameterAddress("UINT32", 1, 66018, 0, 1);
        public static ParameterAddress P1_66018_0_2 => new ParameterAddress("UINT32", 1, 66018, 0, 2);
        public static ParameterAddress P1_66018_0_3 => new ParameterAddress("UINT32", 1, 66018, 0, 3);
        public static ParameterAddress P1_66018_0_4 => new ParameterAddress("UINT32", 1, 66018, 0, 4);
        public static ParameterAddress P1_66019_0_0 => new ParameterAddress("SINT08", 1, 66019, 0, 0);
        public static ParameterAddress P1_66019_0_1 => new ParameterAddress("SINT08", 1, 66019, 0, 1);
        public static ParameterAddress P1_66019_0_2 => new ParameterAddress("SINT08", 1, 66019, 0, 2);
        public static ParameterAddress P1_66019_0_3 => new ParameterAddress("SINT08", 1, 66019, 0, 3);
        public static ParameterAddress P1_66019_0_4 => new ParameterAddress("SINT08", 1, 66019, 0, 4);
        /// <summary>
        /// The numbers jump here from 66019 to 66053, and 66014, 66054 and 71423 are also skipped,
        /// so code must not assume that a neighbouring number has a property.
        /// </summary>
        public static ParameterAddress P1_66053_0_0 => new ParameterAddress("SINT16", 1, 66053, 0, 0);
        public static ParameterAddress P1_66053_0_1 => new ParameterAddress("SINT16", 1, 66053, 0, 1);
        public static ParameterAddress P1_66053_0_2 => new ParameterAddress("SINT16", 1, 66053, 0, 2);
        public static ParameterAddress P1_66053_0_3 => new ParameterAddress("SINT16", 1, 66053, 0, 3);
        public static ParameterAddress P1_66053_0_4 => new ParameterAddress("SINT16", 1, 66053, 0, 4);
        public static ParameterAddress P1_66055_0_0 => new ParameterAddress("SINT32", 1, 66055, 0, 0);
        public static ParameterAddress P1_66055_0_1 => new ParameterAddress("SINT32", 1, 66055, 0, 1);
        public static ParameterAddress P1_66055_0_2 => new ParameterAddress("SINT32", 1, 66055, 0, 2);
        public static ParameterAddress P1_66055_0_3 => new ParameterAddress("SINT32", 1, 66055, 0, 3);
        public static ParameterAddress P1_66055_0_4 => new ParameterAddress("SINT32", 1, 66055, 0, 4);
        /// <summary>
        /// Because each read constructs a new object, storing P1_66056_0_0 in a variable and
        /// changing it, if ParameterAddress allows that, cannot change what the next read returns.
        /// Two reads are also never the same reference, so any comparison depends on how
        /// ParameterAddress defines equality.
        /// </summary>
        public static ParameterAddress P1_66056_0_0 => new ParameterAddress("BOOL", 1, 66056, 0, 0);
        public static ParameterAddress P1_66056_0_1 => new ParameterAddress("BOOL", 1, 66056, 0, 1);
        public static ParameterAddress P1_66056_0_2 => new ParameterAddress("BOOL", 1, 66056, 0, 2);
        public static ParameterAddress P1_66056_0_3 => new ParameterAddress("BOOL", 1, 66056, 0, 3);
        public static ParameterAddress P1_66056_0_4 => new ParameterAddress("BOOL", 1, 66056, 0, 4);
        /// <summary>
        /// From here to the end, every entry ends in 0_0 and has no indexed siblings. The type
        /// strings are no longer only fixed-width names such as "UINT16" or "FLOAT32"; names such
        /// as "DiagnosisLevel", "DiagnosisOptions" and "MotorType" appear, so code reading the
        /// string cannot rely on a fixed list of primitive names.
        /// </summary>
        public static ParameterAddress P1_66057_0_0 => new ParameterAddress("DiagnosisLevel", 1, 66057, 0, 0);
        public static ParameterAddress P1_66058_0_0 => new ParameterAddress("DiagnosisOptions", 1, 66058, 0, 0);
        public static ParameterAddress P1_66059_0_0 => new ParameterAddress("DiagnosisLevel", 1, 66059, 0, 0);
        public static ParameterAddress P1_66060_0_0 => new ParameterAddress("DiagnosisOptions", 1, 66060, 0, 0);
        public static ParameterAddress P1_66061_0_0 => new ParameterAddress("UINT16", 1, 66061, 0, 0);
        public static ParameterAddress P1_66062_0_0 => new ParameterAddress("UINT16", 1, 66062, 0, 0);
        /// <summary>
        /// The FLOAT32 entries from 71421 to 71431 are separated by entries with other type strings
        /// at 71428 and 71429, so the type string cannot be inferred from where a number falls in
        /// the sequence.
        /// </summary>
        public static ParameterAddress P1_71421_0_0 => new ParameterAddress("FLOAT32", 1, 71421, 0, 0);
        public static ParameterAddress P1_71422_0_0 => new ParameterAddress("FLOAT32", 1, 71422, 0, 0);
        public static ParameterAddress P1_71424_0_0 => new ParameterAddress("FLOAT32", 1, 71424, 0, 0);
        public static ParameterAddress P1_71425_0_0 => new ParameterAddress("FLOAT32", 1, 71425, 0, 0);
        public static ParameterAddress P1_71426_0_0 => new ParameterAddress("FLOAT32", 1, 71426, 0, 0);
        public static ParameterAddress P1_71427_0_0 => new ParameterAddress("FLOAT32", 1, 71427, 0, 0);
        public static ParameterAddress P1_71428_0_0 => new ParameterAddress("MotorType", 1, 71428, 0, 0);
        public static ParameterAddress P1_71429_0_0 => new ParameterAddress("DiagnosisLevel", 1, 71429, 0, 0);
        public static ParameterAddress P1_71430_0_0 => new ParameterAddress("FLOAT32", 1, 71430, 0, 0);
        public static ParameterAddress P1_71431_0_0 => new ParameterAddress("FLOAT32", 1, 71431, 0, 0);
        public static ParameterAddress P1_71432_0_0 => new ParameterAddress("MotorType", 1, 71432, 0, 0);
        public static ParameterAddress P1_71433_0_0 => new ParameterAddress("DiagnosisOptions", 1, 71433, 0, 0);
        public static ParameterAddress P1_71434_0_0 => new ParameterAddress("BOOL", 1, 71434, 0, 0);
        /// <summary>
        /// The block from 85602 to 85665 mixes "SINT64" and "FLOAT32" with named types such as
        /// "DriveSyncState", "GearInMode" and "GearOutMode". It skips 85613, 85622 to 85640, 85647,
        /// 85651 and 85652.
        /// </summary>
        public static ParameterAddress P1_85602_0_0 => new ParameterAddress("SINT64", 1, 85602, 0, 0);
        public static ParameterAddress P1_85603_0_0 => new ParameterAddress("SINT64", 1, 85603, 0, 0);
        public static ParameterAddress P1_85604_0_0 => new ParameterAddress("FLOAT32", 1, 85604, 0, 0);
        public static ParameterAddress P1_85605_0_0 => new ParameterAddress("FLOAT32", 1, 85605, 0, 0);
        public static ParameterAddress P1_85606_0_0 => new ParameterAddress("FLOAT32", 1, 85606, 0, 0);
        public static ParameterAddress P1_85607_0_0 => new ParameterAddress("DriveSyncState", 1, 85607, 0, 0);
        public static ParameterAddress P1_85608_0_0 => new ParameterAddress("SINT64", 1, 85608, 0, 0);
        public static ParameterAddress P1_85609_0_0 => new ParameterAddress("FLOAT32", 1, 85609, 0, 0);
        public static ParameterAddress P1_85610_0_0 => new ParameterAddress("SINT64", 1, 85610, 0, 0);
        public static ParameterAddress P1_85611_0_0 => new ParameterAddress("DiagnosisLevel", 1, 85611, 0, 0);
        public static ParameterAddress P1_85612_0_0 => new ParameterAddress("DiagnosisOptions", 1, 85612, 0, 0);
        public static ParameterAddress P1_85614_0_0 => new ParameterAddress("FLOAT32", 1, 85614, 0, 0);
        public static ParameterAddress P1_85615_0_0 => new ParameterAddress("FLOAT32", 1, 85615, 0, 0);
        public static ParameterAddress P1_85616_0_0 => new ParameterAddress("FLOAT32", 1, 85616, 0, 0);
        public static ParameterAddress P1_85617_0_0 => new ParameterAddress("SINT64", 1, 85617, 0, 0);
        /// <summary>
        /// "EncoderChannelSelection" appears again at P1_85658_0_0, just as "DiagnosisLevel" and
        /// "DiagnosisOptions" recur several times. A type string alone therefore never identifies
        /// an address; the integers are what distinguish entries.
        /// </summary>
        public static ParameterAddress P1_85618_0_0 => new ParameterAddress("EncoderChannelSelection", 1, 85618, 0, 0);
        public static ParameterAddress P1_85619_0_0 => new ParameterAddress("SINT64", 1, 85619, 0, 0);
        public static ParameterAddress P1_85620_0_0 => new ParameterAddress("DiagnosisLevel", 1, 85620, 0, 0);
        public static ParameterAddress P1_85621_0_0 => new ParameterAddress("DiagnosisOptions", 1, 85621, 0, 0);
        public static ParameterAddress P1_85641_0_0 => new ParameterAddress("GearInMode", 1, 85641, 0, 0);
        public static ParameterAddress P1_85642_0_0 => new ParameterAddress("SINT64", 1, 85642, 0, 0);
        public static ParameterAddress P1_85643_0_0 => new ParameterAddress("SINT64", 1, 85643, 0, 0);
        public static ParameterAddress P1_85644_0_0 => new ParameterAddress("FLOAT32", 1, 85644, 0, 0);
        public static ParameterAddress P1_85645_0_0 => new ParameterAddress("FLOAT32", 1, 85645, 0, 0);
        public static ParameterAddress P1_85646_0_0 => new ParameterAddress("FLOAT32", 1, 85646, 0, 0);
        public static ParameterAddress P1_85648_0_0 => new ParameterAddress("SINT64", 1, 85648, 0, 0);
        public static ParameterAddress P1_85649_0_0 => new ParameterAddress("FLOAT32", 1, 85649, 0, 0);
        public static ParameterAddress P1_85650_0_0 => new ParameterAddress("SINT64", 1, 85650, 0, 0);
        /// <summary>
        /// GearOutMode is used only here, while GearInMode is used only at 85641. Each named type
        /// string occurs once or more, but no string maps to exactly one number.
        /// </summary>
        public static ParameterAddress P1_85653_0_0 => new ParameterAddress("GearOutMode", 1, 85653, 0, 0);
        public static ParameterAddress P1_85654_0_0 => new ParameterAddress("FLOAT32", 1, 85654, 0, 0);
        public static ParameterAddress P1_85655_0_0 => new ParameterAddress("FLOAT32", 1, 85655, 0, 0);
        public static ParameterAddress P1_85656_0_0 => new ParameterAddress("FLOAT32", 1, 85656, 0, 0);
        public static ParameterAddress P1_85657_0_0 => new ParameterAddress("SINT64", 1, 85657, 0, 0);
        /// <summary>
        /// The same integer can appear in several entries' arguments only as the fixed 1 and 0. The
        /// second integer is distinct across all single entries in this block, so each property
        /// maps to one number.
        /// </summary>
        public static ParameterAddress P1_85658_0_0 => new ParameterAddress("EncoderChannelSelection", 1, 85658, 0, 0);
        public static ParameterAddress P1_85659_0_0 => new ParameterAddress("SINT64", 1, 85659, 0, 0);
        public static ParameterAddress P1_85660_0_0 => new ParameterAddress("SINT64", 1, 85660, 0, 0);
        public static ParameterAddress P1_85661_0_0 => new ParameterAddress("SINT64", 1, 85661, 0, 0);
        public static ParameterAddress P1_85662_0_0 => new ParameterAddress("FLOAT32", 1, 85662, 0, 0);
        public static ParameterAddress P1_85663_0_0 => new ParameterAddress("FLOAT32", 1, 85663, 0, 0);
        public static ParameterAddress P1_85664_0_0 => new ParameterAddress("FLOAT32", 1, 85664, 0, 0);
        public static ParameterAddress P1_85665_0_0 => new ParameterAddress("FLOAT32", 1, 85665, 0, 0);
        /// <summary>
        /// Like every property in this list, this one has only a getter, so callers cannot replace
        /// it. Changing this address means editing its arguments and, to keep the naming rule, the
        /// property name as well.
        /// </summary>
        public static ParameterAddress P1_101100_0_0 => new ParameterAddress("HLSwitchConfiguration", 1, 101100, 0, 0);
    }
}
