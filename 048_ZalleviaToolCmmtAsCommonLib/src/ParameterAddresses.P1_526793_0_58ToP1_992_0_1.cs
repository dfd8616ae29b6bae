/*
 * Provides named ParameterAddress values. Each static getter builds a new ParameterAddress from a
 * type-name string and four integers and returns it, with no shared state and no required call
 * order. Each property name spells out the four integers in argument order, so P1_992_0_1 maps to
 * (1, 992, 0, 1). The trailing comment on each property repeats its type-name string. In every
 * getter here the first integer is 1 and the third is 0.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib { 
	public static partial class ParameterAddresses { 
		/// <summary>
		/// Opens a run of seventy getters, P1_526793_0_58 through P1_526793_0_127. All of them pass
		/// the string "RecordTableDataFieldUnion" and the integers 1, 526793 and 0. Only the last
		/// argument changes, rising by one per property from 58 to 127.
		/// </summary>
		public static ParameterAddress P1_526793_0_58 { // RecordTableDataFieldUnion
			get { 
				// A new ParameterAddress is constructed on every read of this property, so nothing
				// is cached between calls. Tracing the name, P1_526793_0_58 becomes the type
				// string followed by 1, 526793, 0, 58.
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 58);
			}
		}
		/// <summary>
		/// Takes the same string and first three integers as the previous getter. The last argument
		/// is 59, one above the previous property and equal to the final number in the name.
		/// </summary>
		public static ParameterAddress P1_526793_0_59 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 59);
			}
		}
		public static ParameterAddress P1_526793_0_60 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 60);
			}
		}
		public static ParameterAddress P1_526793_0_61 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 61);
			}
		}
		public static ParameterAddress P1_526793_0_62 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 62);
			}
		}
		public static ParameterAddress P1_526793_0_63 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 63);
			}
		}
		public static ParameterAddress P1_526793_0_64 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 64);
			}
		}
		public static ParameterAddress P1_526793_0_65 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 65);
			}
		}
		public static ParameterAddress P1_526793_0_66 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 66);
			}
		}
		public static ParameterAddress P1_526793_0_67 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 67);
			}
		}
		/// <summary>
		/// The final argument is 68, ten properties after the start of the run, which shows the
		/// step of one per property: 58 + 10 = 68.
		/// </summary>
		public static ParameterAddress P1_526793_0_68 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 68);
			}
		}
		public static ParameterAddress P1_526793_0_69 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 69);
			}
		}
		public static ParameterAddress P1_526793_0_70 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 70);
			}
		}
		public static ParameterAddress P1_526793_0_71 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 71);
			}
		}
		public static ParameterAddress P1_526793_0_72 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 72);
			}
		}
		public static ParameterAddress P1_526793_0_73 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 73);
			}
		}
		public static ParameterAddress P1_526793_0_74 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 74);
			}
		}
		public static ParameterAddress P1_526793_0_75 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 75);
			}
		}
		public static ParameterAddress P1_526793_0_76 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 76);
			}
		}
		/// <summary>
		/// Nothing in the code ties a property's name to its arguments. When adding or editing a
		/// property in this run, keep the name suffix and the last constructor argument equal by
		/// hand, as here with 77 in both places.
		/// </summary>
		public static ParameterAddress P1_526793_0_77 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 77);
			}
		}
		public static ParameterAddress P1_526793_0_78 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 78);
			}
		}
		public static ParameterAddress P1_526793_0_79 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 79);
			}
		}
		public static ParameterAddress P1_526793_0_80 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 80);
			}
		}
		public static ParameterAddress P1_526793_0_81 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 81);
			}
		}
		public static ParameterAddress P1_526793_0_82 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 82);
			}
		}
		public static ParameterAddress P1_526793_0_83 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 83);
			}
		}
		public static ParameterAddress P1_526793_0_84 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 84);
			}
		}
		public static ParameterAddress P1_526793_0_85 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 85);
			}
		}
		public static ParameterAddress P1_526793_0_86 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 86);
			}
		}
		public static ParameterAddress P1_526793_0_87 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 87);
			}
		}
		public static ParameterAddress P1_526793_0_88 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 88);
			}
		}
		public static ParameterAddress P1_526793_0_89 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 89);
			}
		}
		/// <summary>
		/// At 90 the run is past the middle of 58 to 127. The string argument is written out
		/// literally in each getter, so a change to it has to be repeated in all seventy places.
		/// </summary>
		public static ParameterAddress P1_526793_0_90 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 90);
			}
		}
		public static ParameterAddress P1_526793_0_91 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 91);
			}
		}
		public static ParameterAddress P1_526793_0_92 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 92);
			}
		}
		public static ParameterAddress P1_526793_0_93 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 93);
			}
		}
		public static ParameterAddress P1_526793_0_94 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 94);
			}
		}
		public static ParameterAddress P1_526793_0_95 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 95);
			}
		}
		public static ParameterAddress P1_526793_0_96 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 96);
			}
		}
		public static ParameterAddress P1_526793_0_97 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 97);
			}
		}
		public static ParameterAddress P1_526793_0_98 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 98);
			}
		}
		public static ParameterAddress P1_526793_0_99 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 99);
			}
		}
		/// <summary>
		/// This is the first name in the run with a three-digit suffix. The pattern is unchanged:
		/// P1_526793_0_100 maps directly to a final argument of 100, with no padding in the name.
		/// </summary>
		public static ParameterAddress P1_526793_0_100 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 100);
			}
		}
		public static ParameterAddress P1_526793_0_101 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 101);
			}
		}
		public static ParameterAddress P1_526793_0_102 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 102);
			}
		}
		public static ParameterAddress P1_526793_0_103 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 103);
			}
		}
		public static ParameterAddress P1_526793_0_104 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 104);
			}
		}
		public static ParameterAddress P1_526793_0_105 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 105);
			}
		}
		public static ParameterAddress P1_526793_0_106 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 106);
			}
		}
		public static ParameterAddress P1_526793_0_107 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 107);
			}
		}
		public static ParameterAddress P1_526793_0_108 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 108);
			}
		}
		public static ParameterAddress P1_526793_0_109 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 109);
			}
		}
		public static ParameterAddress P1_526793_0_110 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 110);
			}
		}
		public static ParameterAddress P1_526793_0_111 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 111);
			}
		}
		public static ParameterAddress P1_526793_0_112 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 112);
			}
		}
		public static ParameterAddress P1_526793_0_113 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 113);
			}
		}
		public static ParameterAddress P1_526793_0_114 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 114);
			}
		}
		public static ParameterAddress P1_526793_0_115 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 115);
			}
		}
		public static ParameterAddress P1_526793_0_116 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 116);
			}
		}
		public static ParameterAddress P1_526793_0_117 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 117);
			}
		}
		public static ParameterAddress P1_526793_0_118 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 118);
			}
		}
		public static ParameterAddress P1_526793_0_119 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 119);
			}
		}
		public static ParameterAddress P1_526793_0_120 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 120);
			}
		}
		public static ParameterAddress P1_526793_0_121 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 121);
			}
		}
		public static ParameterAddress P1_526793_0_122 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 122);
			}
		}
		public static ParameterAddress P1_526793_0_123 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 123);
			}
		}
		public static ParameterAddress P1_526793_0_124 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 124);
			}
		}
		public static ParameterAddress P1_526793_0_125 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 125);
			}
		}
		public static ParameterAddress P1_526793_0_126 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 126);
			}
		}
		/// <summary>
		/// This is the last getter in the run, and its final argument of 127 is the highest used
		/// with 526793. The next property changes both the type string and the second integer.
		/// </summary>
		public static ParameterAddress P1_526793_0_127 { // RecordTableDataFieldUnion
			get { 
				return new ParameterAddress("RecordTableDataFieldUnion", 1, 526793, 0, 127);
			}
		}
		/// <summary>
		/// Moves the second integer from 526793 to 526797 and uses the type string
		/// "RecordTableManagerState", with both of the last two arguments 0.
		/// </summary>
		public static ParameterAddress P1_526797_0_0 { // RecordTableManagerState
			get { 
				return new ParameterAddress("RecordTableManagerState", 1, 526797, 0, 0);
			}
		}
		/// <summary>
		/// Uses the type string "BOOL" with second integer 1130224, the largest second integer in
		/// the class. Properties are not listed in numeric order, since 430 comes right after this
		/// one.
		/// </summary>
		public static ParameterAddress P1_1130224_0_0 { // BOOL
			get { 
				return new ParameterAddress("BOOL", 1, 1130224, 0, 0);
			}
		}
		/// <summary>
		/// Starts a consecutive run of second integers from 430 to 439, each with 0, 0 as the last
		/// two arguments. The type string varies from property to property, so it cannot be worked
		/// out from the number alone.
		/// </summary>
		public static ParameterAddress P1_430_0_0 { // FLOAT32
			get { 
				return new ParameterAddress("FLOAT32", 1, 430, 0, 0);
			}
		}
		/// <summary>
		/// Three UINT32 getters follow one another, with second integers 431, 432 and 433.
		/// </summary>
		public static ParameterAddress P1_431_0_0 { // UINT32
			get { 
				return new ParameterAddress("UINT32", 1, 431, 0, 0);
			}
		}
		public static ParameterAddress P1_432_0_0 { // UINT32
			get { 
				return new ParameterAddress("UINT32", 1, 432, 0, 0);
			}
		}
		public static ParameterAddress P1_433_0_0 { // UINT32
			get { 
				return new ParameterAddress("UINT32", 1, 433, 0, 0);
			}
		}
		/// <summary>
		/// Both 434 and 438 pass "DiagnosisLevel", and each is followed by a "DiagnosisOptions"
		/// getter with the next number, 435 and 439. The same pairing appears again at 954 and 955.
		/// </summary>
		public static ParameterAddress P1_434_0_0 { // DiagnosisLevel
			get { 
				return new ParameterAddress("DiagnosisLevel", 1, 434, 0, 0);
			}
		}
		public static ParameterAddress P1_435_0_0 { // DiagnosisOptions
			get { 
				return new ParameterAddress("DiagnosisOptions", 1, 435, 0, 0);
			}
		}
		/// <summary>
		/// 436 carries "BOOL" and 437 carries "FLOAT32". The 430 to 439 run therefore mixes five
		/// type strings: FLOAT32, UINT32, DiagnosisLevel, DiagnosisOptions and BOOL.
		/// </summary>
		public static ParameterAddress P1_436_0_0 { // BOOL
			get { 
				return new ParameterAddress("BOOL", 1, 436, 0, 0);
			}
		}
		public static ParameterAddress P1_437_0_0 { // FLOAT32
			get { 
				return new ParameterAddress("FLOAT32", 1, 437, 0, 0);
			}
		}
		public static ParameterAddress P1_438_0_0 { // DiagnosisLevel
			get { 
				return new ParameterAddress("DiagnosisLevel", 1, 438, 0, 0);
			}
		}
		public static ParameterAddress P1_439_0_0 { // DiagnosisOptions
			get { 
				return new ParameterAddress("DiagnosisOptions", 1, 439, 0, 0);
			}
		}
		/// <summary>
		/// The numbers jump from 439 to 950 and then run through 956 without gaps. 950 and 951 are
		/// UINT32, while 952 and 953 are FLOAT32.
		/// </summary>
		public static ParameterAddress P1_950_0_0 { // UINT32
			get { 
				return new ParameterAddress("UINT32", 1, 950, 0, 0);
			}
		}
		public static ParameterAddress P1_951_0_0 { // UINT32
			get { 
				return new ParameterAddress("UINT32", 1, 951, 0, 0);
			}
		}
		public static ParameterAddress P1_952_0_0 { // FLOAT32
			get { 
				return new ParameterAddress("FLOAT32", 1, 952, 0, 0);
			}
		}
		public static ParameterAddress P1_953_0_0 { // FLOAT32
			get { 
				return new ParameterAddress("FLOAT32", 1, 953, 0, 0);
			}
		}
		public static ParameterAddress P1_954_0_0 { // DiagnosisLevel
			get { 
				return new ParameterAddress("DiagnosisLevel", 1, 954, 0, 0);
			}
		}
		public static ParameterAddress P1_955_0_0 { // DiagnosisOptions
			get { 
				return new ParameterAddress("DiagnosisOptions", 1, 955, 0, 0);
			}
		}
		/// <summary>
		/// Closes the 950 run with a BOOL at 956. The last two arguments are still 0, 0.
		/// </summary>
		public static ParameterAddress P1_956_0_0 { // BOOL
			get { 
				return new ParameterAddress("BOOL", 1, 956, 0, 0);
			}
		}
		/// <summary>
		/// From here the fourth integer varies under a single second integer. 991 gets three BOOL
		/// getters with last arguments 0, 1 and 2, and each name suffix matches that argument.
		/// </summary>
		public static ParameterAddress P1_991_0_0 { // BOOL
			get { 
				return new ParameterAddress("BOOL", 1, 991, 0, 0);
			}
		}
		/// <summary>
		/// Differs from P1_991_0_0 only in the final argument, which is 1 instead of 0. The two
		/// properties therefore yield addresses whose last integers differ by one.
		/// </summary>
		public static ParameterAddress P1_991_0_1 { // BOOL
			get { 
				return new ParameterAddress("BOOL", 1, 991, 0, 1);
			}
		}
		/// <summary>
		/// The highest final argument under 991 is 2, and the third integer is 0 for all three
		/// getters.
		/// </summary>
		public static ParameterAddress P1_991_0_2 { // BOOL
			get { 
				return new ParameterAddress("BOOL", 1, 991, 0, 2);
			}
		}
		/// <summary>
		/// 992 has two FLOAT32 getters with final arguments 0 and 1. This is the same shape as the
		/// 991 group, with a different type string and one fewer entry.
		/// </summary>
		public static ParameterAddress P1_992_0_0 { // FLOAT32
			get { 
				return new ParameterAddress("FLOAT32", 1, 992, 0, 0);
			}
		}
		/// <summary>
		/// This is the last property in the class. Following the naming rule, P1_992_0_1 passes
		/// "FLOAT32", 1, 992, 0, 1.
		/// </summary>
		public static ParameterAddress P1_992_0_1 { // FLOAT32
			get { 
				return new ParameterAddress("FLOAT32", 1, 992, 0, 1);
			}
		}
	}
}
