/*
 * Supplies named ParameterAddress values, one static read-only property per address, so other code
 * can refer to an address by name instead of repeating its constructor arguments. Each getter
 * calls the ParameterAddress constructor with a type-name string and four integers. The property
 * name spells out those four integers in the same order, separated by underscores. No field stores
 * a result, so nothing is shared between reads and no property depends on another. Properties are
 * listed in ascending order of the third argument, with gaps between runs.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Worked example of the naming rule: P1_2868_0_0 splits into 1, 2868, 0 and 0, which are
        /// exactly the integers passed after the type string "BOOL". The property has only a
        /// getter, so callers can read the address but cannot assign a different one in its place.
        /// </summary>
        public static ParameterAddress P1_2868_0_0 {
            get {
                // The getter runs this constructor on every read instead of returning a stored
                // instance, so two reads of the same property produce two separately constructed
                // values. Whether those compare equal depends on ParameterAddress, not on this
                // class. Nothing here checks that the name and the arguments agree, so an edited
                // entry must keep both in step by hand.
                return new ParameterAddress("BOOL", 1, 2868, 0, 0);
            }
        }
        /// <summary>
        /// The entries from 2869 through 2882 form an unbroken run and all pass "FLOAT32". They
        /// come directly after the single "BOOL" entry at 2868 that opens the run.
        /// </summary>
        public static ParameterAddress P1_2869_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2869, 0, 0);
            }
        }
        public static ParameterAddress P1_2870_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2870, 0, 0);
            }
        }
        public static ParameterAddress P1_2871_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2871, 0, 0);
            }
        }
        public static ParameterAddress P1_2872_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2872, 0, 0);
            }
        }
        public static ParameterAddress P1_2873_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2873, 0, 0);
            }
        }
        public static ParameterAddress P1_2874_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2874, 0, 0);
            }
        }
        public static ParameterAddress P1_2875_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2875, 0, 0);
            }
        }
        public static ParameterAddress P1_2876_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2876, 0, 0);
            }
        }
        public static ParameterAddress P1_2877_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2877, 0, 0);
            }
        }
        public static ParameterAddress P1_2878_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2878, 0, 0);
            }
        }
        public static ParameterAddress P1_2879_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2879, 0, 0);
            }
        }
        public static ParameterAddress P1_2880_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2880, 0, 0);
            }
        }
        public static ParameterAddress P1_2881_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2881, 0, 0);
            }
        }
        public static ParameterAddress P1_2882_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 2882, 0, 0);
            }
        }
        /// <summary>
        /// The third integer jumps from 2882 to 3010. Nothing requires the numbers to be
        /// contiguous, and no code here enumerates them, so gaps have no effect on lookups by name.
        /// </summary>
        public static ParameterAddress P1_3010_0_0 {
            get {
                // "SINT64" appears here and again at 3016, with "FLOAT32" entries between them.
                // The type string is chosen per address, not per numeric range.
                return new ParameterAddress("SINT64", 1, 3010, 0, 0);
            }
        }
        public static ParameterAddress P1_3011_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3011, 0, 0);
            }
        }
        public static ParameterAddress P1_3012_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3012, 0, 0);
            }
        }
        public static ParameterAddress P1_3013_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3013, 0, 0);
            }
        }
        public static ParameterAddress P1_3014_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3014, 0, 0);
            }
        }
        public static ParameterAddress P1_3015_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3015, 0, 0);
            }
        }
        public static ParameterAddress P1_3016_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 3016, 0, 0);
            }
        }
        public static ParameterAddress P1_3017_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3017, 0, 0);
            }
        }
        /// <summary>
        /// The type string need not be a primitive name such as FLOAT32. "TrajectoryGeneratorState"
        /// is passed in the same position and in the same way, and this class treats both kinds
        /// identically.
        /// </summary>
        public static ParameterAddress P1_3018_0_0 {
            get {
                return new ParameterAddress("TrajectoryGeneratorState", 1, 3018, 0, 0);
            }
        }
        /// <summary>
        /// The entries at 3145, 3146 and 3149 skip 3147 and 3148, so consecutive properties need
        /// not have consecutive numbers even within a block.
        /// </summary>
        public static ParameterAddress P1_3145_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3145, 0, 0);
            }
        }
        public static ParameterAddress P1_3146_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3146, 0, 0);
            }
        }
        public static ParameterAddress P1_3149_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3149, 0, 0);
            }
        }
        public static ParameterAddress P1_3170_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3170, 0, 0);
            }
        }
        public static ParameterAddress P1_3171_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3171, 0, 0);
            }
        }
        public static ParameterAddress P1_3174_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3174, 0, 0);
            }
        }
        public static ParameterAddress P1_3175_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3175, 0, 0);
            }
        }
        public static ParameterAddress P1_3176_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3176, 0, 0);
            }
        }
        public static ParameterAddress P1_3179_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3179, 0, 0);
            }
        }
        /// <summary>
        /// A second non-primitive type string, "SignalGeneratorTypes", begins the 3256 to 3261 run.
        /// The rest of that run uses FLOAT32, apart from 3259.
        /// </summary>
        public static ParameterAddress P1_3256_0_0 {
            get {
                return new ParameterAddress("SignalGeneratorTypes", 1, 3256, 0, 0);
            }
        }
        public static ParameterAddress P1_3257_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3257, 0, 0);
            }
        }
        public static ParameterAddress P1_3258_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3258, 0, 0);
            }
        }
        public static ParameterAddress P1_3259_0_0 {
            get {
                // "FeedForwardSink" sits between FLOAT32 entries at 3258 and 3260. The type of one
                // address gives no hint about its neighbours.
                return new ParameterAddress("FeedForwardSink", 1, 3259, 0, 0);
            }
        }
        public static ParameterAddress P1_3260_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3260, 0, 0);
            }
        }
        public static ParameterAddress P1_3261_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3261, 0, 0);
            }
        }
        /// <summary>
        /// From 3343 to 3374 every entry passes "FLOAT32", but the numbers skip values such as
        /// 3347, 3349 and 3352. Keeping the ascending order makes those gaps visible when a new
        /// entry is inserted.
        /// </summary>
        public static ParameterAddress P1_3343_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3343, 0, 0);
            }
        }
        public static ParameterAddress P1_3344_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3344, 0, 0);
            }
        }
        public static ParameterAddress P1_3345_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3345, 0, 0);
            }
        }
        public static ParameterAddress P1_3346_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3346, 0, 0);
            }
        }
        public static ParameterAddress P1_3348_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3348, 0, 0);
            }
        }
        public static ParameterAddress P1_3350_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3350, 0, 0);
            }
        }
        public static ParameterAddress P1_3351_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3351, 0, 0);
            }
        }
        public static ParameterAddress P1_3353_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3353, 0, 0);
            }
        }
        public static ParameterAddress P1_3355_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3355, 0, 0);
            }
        }
        public static ParameterAddress P1_3356_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3356, 0, 0);
            }
        }
        public static ParameterAddress P1_3358_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3358, 0, 0);
            }
        }
        /// <summary>
        /// Beyond its number, this block differs from the 3343 to 3358 block only in the third
        /// argument. The first integer stays 1, the type string stays "FLOAT32", and the last two
        /// integers stay 0.
        /// </summary>
        public static ParameterAddress P1_3364_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3364, 0, 0);
            }
        }
        public static ParameterAddress P1_3365_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3365, 0, 0);
            }
        }
        public static ParameterAddress P1_3366_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3366, 0, 0);
            }
        }
        public static ParameterAddress P1_3369_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3369, 0, 0);
            }
        }
        public static ParameterAddress P1_3370_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3370, 0, 0);
            }
        }
        public static ParameterAddress P1_3371_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3371, 0, 0);
            }
        }
        public static ParameterAddress P1_3374_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 3374, 0, 0);
            }
        }
        public static ParameterAddress P1_3424_0_0 {
            get {
                // "ProfiDriveSignOfLifeId" is passed unchanged as the type string. As everywhere
                // in this class, its spelling must match what ParameterAddress expects, because no
                // conversion happens here.
                return new ParameterAddress("ProfiDriveSignOfLifeId", 1, 3424, 0, 0);
            }
        }
        /// <summary>
        /// "DiagnosisOptions" at 3910 has no "DiagnosisLevel" entry just before it. This differs
        /// from the later Level-then-Options pairs, so the pairing is a pattern of this list rather
        /// than a rule the code enforces.
        /// </summary>
        public static ParameterAddress P1_3910_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 3910, 0, 0);
            }
        }
        public static ParameterAddress P1_3911_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 3911, 0, 0);
            }
        }
        /// <summary>
        /// The run from 4001 to 4010 is contiguous. It opens with a "BOOL" at 4001, followed by
        /// three "MocSt", three "StructureControlMode" and three "FLOAT32" entries in that order.
        /// </summary>
        public static ParameterAddress P1_4001_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 4001, 0, 0);
            }
        }
        public static ParameterAddress P1_4002_0_0 {
            get {
                // "MocSt" is used for three consecutive addresses, 4002 to 4004. The same type
                // string can back any number of properties, because each call passes its own
                // integers.
                return new ParameterAddress("MocSt", 1, 4002, 0, 0);
            }
        }
        public static ParameterAddress P1_4003_0_0 {
            get {
                return new ParameterAddress("MocSt", 1, 4003, 0, 0);
            }
        }
        public static ParameterAddress P1_4004_0_0 {
            get {
                return new ParameterAddress("MocSt", 1, 4004, 0, 0);
            }
        }
        public static ParameterAddress P1_4005_0_0 {
            get {
                // "StructureControlMode" repeats the three-in-a-row layout of the MocSt entries
                // just above, for 4005 to 4007.
                return new ParameterAddress("StructureControlMode", 1, 4005, 0, 0);
            }
        }
        public static ParameterAddress P1_4006_0_0 {
            get {
                return new ParameterAddress("StructureControlMode", 1, 4006, 0, 0);
            }
        }
        public static ParameterAddress P1_4007_0_0 {
            get {
                return new ParameterAddress("StructureControlMode", 1, 4007, 0, 0);
            }
        }
        public static ParameterAddress P1_4008_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 4008, 0, 0);
            }
        }
        public static ParameterAddress P1_4009_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 4009, 0, 0);
            }
        }
        public static ParameterAddress P1_4010_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 4010, 0, 0);
            }
        }
        /// <summary>
        /// From 4020 to 4025 the type strings alternate "DiagnosisLevel" and "DiagnosisOptions".
        /// Level falls on the even number and Options on the following odd one.
        /// </summary>
        public static ParameterAddress P1_4020_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4020, 0, 0);
            }
        }
        public static ParameterAddress P1_4021_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4021, 0, 0);
            }
        }
        public static ParameterAddress P1_4022_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4022, 0, 0);
            }
        }
        public static ParameterAddress P1_4023_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4023, 0, 0);
            }
        }
        public static ParameterAddress P1_4024_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4024, 0, 0);
            }
        }
        public static ParameterAddress P1_4025_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4025, 0, 0);
            }
        }
        public static ParameterAddress P1_4026_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 4026, 0, 0);
            }
        }
        public static ParameterAddress P1_4027_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 4027, 0, 0);
            }
        }
        public static ParameterAddress P1_4028_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 4028, 0, 0);
            }
        }
        /// <summary>
        /// In the pair 4119/4120, Level sits on the odd number and Options on the even one. The
        /// even/odd parity seen at 4020 therefore does not hold across the list and should not be
        /// relied on.
        /// </summary>
        public static ParameterAddress P1_4119_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4119, 0, 0);
            }
        }
        public static ParameterAddress P1_4120_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4120, 0, 0);
            }
        }
        public static ParameterAddress P1_4242_0_0 {
            get {
                // Unsigned widths appear as "UINT08", "UINT16" and "UINT32", written with the
                // leading zero in UINT08. A new entry needs the exact same spelling, because the
                // string is passed through untouched.
                return new ParameterAddress("UINT08", 1, 4242, 0, 0);
            }
        }
        public static ParameterAddress P1_4243_0_0 {
            get {
                return new ParameterAddress("UINT16", 1, 4243, 0, 0);
            }
        }
        /// <summary>
        /// Another Level/Options pair, at 4244 and 4245, sits in the middle of the 4242 to 4247
        /// run. Unsigned integer entries come on both sides of it.
        /// </summary>
        public static ParameterAddress P1_4244_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4244, 0, 0);
            }
        }
        public static ParameterAddress P1_4245_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4245, 0, 0);
            }
        }
        public static ParameterAddress P1_4246_0_0 {
            get {
                return new ParameterAddress("UINT32", 1, 4246, 0, 0);
            }
        }
        public static ParameterAddress P1_4247_0_0 {
            get {
                return new ParameterAddress("UINT08", 1, 4247, 0, 0);
            }
        }
        public static ParameterAddress P1_4277_0_0 {
            get {
                return new ParameterAddress("UINT08", 1, 4277, 0, 0);
            }
        }
        /// <summary>
        /// "SINT32" at 4278 is the only 32-bit signed type string in this list. The other signed
        /// type string here is "SINT64".
        /// </summary>
        public static ParameterAddress P1_4278_0_0 {
            get {
                return new ParameterAddress("SINT32", 1, 4278, 0, 0);
            }
        }
        /// <summary>
        /// The final block, 4610 to 4617, opens with two "FLOAT32" entries. Three Level/Options
        /// pairs follow, with Level on the even numbers in each pair.
        /// </summary>
        public static ParameterAddress P1_4610_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 4610, 0, 0);
            }
        }
        public static ParameterAddress P1_4611_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 4611, 0, 0);
            }
        }
        public static ParameterAddress P1_4612_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4612, 0, 0);
            }
        }
        public static ParameterAddress P1_4613_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4613, 0, 0);
            }
        }
        public static ParameterAddress P1_4614_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4614, 0, 0);
            }
        }
        public static ParameterAddress P1_4615_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4615, 0, 0);
            }
        }
        public static ParameterAddress P1_4616_0_0 {
            get {
                return new ParameterAddress("DiagnosisLevel", 1, 4616, 0, 0);
            }
        }
        /// <summary>
        /// With 4617 the list ends. Every property in the class passes 1 as the first integer and 0
        /// as the last two, so the name always ends in _0_0 and starts with P1.
        /// </summary>
        public static ParameterAddress P1_4617_0_0 {
            get {
                return new ParameterAddress("DiagnosisOptions", 1, 4617, 0, 0);
            }
        }
    }
}
