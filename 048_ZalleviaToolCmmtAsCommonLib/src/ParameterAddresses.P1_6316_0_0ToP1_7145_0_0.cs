/*
 * Supplies named ParameterAddress values, each built from a type name string and four integers,
 * for use elsewhere in the library. Every member is a static, expression-bodied property, so each
 * read runs the constructor again instead of returning a stored instance. This is one part of a
 * partial static class, so property names here must not repeat any name in its other parts or the
 * build fails. Nothing is shared between the properties and no call order is needed: any of them
 * can be read at any time.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// The name spells out the integer arguments in order, joined by underscores after a P, so
		/// the arguments 1, 6316, 0, 0 give P1_6316_0_0. The first argument, here FLOAT32, is the
		/// type string and does not appear in the name. Keeping the name and the arguments in step
		/// lets a reader find an address by its numbers alone.
		/// </summary>
		public static ParameterAddress P1_6316_0_0 => new ParameterAddress("FLOAT32", 1, 6316, 0, 0);

		/// <summary>
		/// Because the getter calls new on every access, two reads of P1_6317_0_0 yield two
		/// separate instances. Whether they compare equal depends on ParameterAddress's own
		/// equality, so store the result if one instance must be reused.
		/// </summary>
		public static ParameterAddress P1_6317_0_0 => new ParameterAddress("FLOAT32", 1, 6317, 0, 0);

		/// <summary>
		/// From 6319 through 6330 the entries alternate: an odd number carries the DiagnosisLevel
		/// type string and the next even number carries DiagnosisOptions, as with 6319 and 6320.
		/// That gives six pairs here, and the same pattern returns at 6335/6336 and 52682/52683.
		/// </summary>
		public static ParameterAddress P1_6319_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6319, 0, 0);

		public static ParameterAddress P1_6320_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6320, 0, 0);

		public static ParameterAddress P1_6321_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6321, 0, 0);

		public static ParameterAddress P1_6322_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6322, 0, 0);

		public static ParameterAddress P1_6323_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6323, 0, 0);

		public static ParameterAddress P1_6324_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6324, 0, 0);

		public static ParameterAddress P1_6325_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6325, 0, 0);

		public static ParameterAddress P1_6326_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6326, 0, 0);

		public static ParameterAddress P1_6327_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6327, 0, 0);

		public static ParameterAddress P1_6328_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6328, 0, 0);

		public static ParameterAddress P1_6329_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6329, 0, 0);

		public static ParameterAddress P1_6330_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6330, 0, 0);

		/// <summary>
		/// The type switches back to FLOAT32 for 6331 through 6334, between the six pairs above and
		/// the final pair at 6335/6336.
		/// </summary>
		public static ParameterAddress P1_6331_0_0 => new ParameterAddress("FLOAT32", 1, 6331, 0, 0);

		public static ParameterAddress P1_6332_0_0 => new ParameterAddress("FLOAT32", 1, 6332, 0, 0);

		public static ParameterAddress P1_6333_0_0 => new ParameterAddress("FLOAT32", 1, 6333, 0, 0);

		public static ParameterAddress P1_6334_0_0 => new ParameterAddress("FLOAT32", 1, 6334, 0, 0);

		public static ParameterAddress P1_6335_0_0 => new ParameterAddress("DiagnosisLevel", 1, 6335, 0, 0);

		public static ParameterAddress P1_6336_0_0 => new ParameterAddress("DiagnosisOptions", 1, 6336, 0, 0);

		/// <summary>
		/// From here on the entries do not follow the numeric order of the second integer: 10231
		/// follows 6336, and later 30 follows 11280018. A search by number must scan the whole
		/// listing, not just the range named by the file.
		/// </summary>
		public static ParameterAddress P1_10231_0_0 => new ParameterAddress("IobEnableStatus", 1, 10231, 0, 0);

		public static ParameterAddress P1_10232_0_0 => new ParameterAddress("IobEnableMode", 1, 10232, 0, 0);

		public static ParameterAddress P1_10234_0_0 => new ParameterAddress("MMJobType", 1, 10234, 0, 0);

		public static ParameterAddress P1_10235_0_0 => new ParameterAddress("FLOAT32", 1, 10235, 0, 0);

		public static ParameterAddress P1_10236_0_0 => new ParameterAddress("FLOAT32", 1, 10236, 0, 0);

		public static ParameterAddress P1_10237_0_0 => new ParameterAddress("FLOAT32", 1, 10237, 0, 0);

		/// <summary>
		/// SINT32 appears only here in this part. The other entries use FLOAT32, UINT32, BOOL or
		/// named type strings such as IobEnableMode or MMJobType.
		/// </summary>
		public static ParameterAddress P1_10238_0_0 => new ParameterAddress("SINT32", 1, 10238, 0, 0);

		/// <summary>
		/// Type strings are plain literals. A misspelt one still compiles and only shows up when
		/// the string is actually used.
		/// </summary>
		public static ParameterAddress P1_112819_0_0 => new ParameterAddress("BOOL", 1, 112819, 0, 0);

		public static ParameterAddress P1_11280018_0_0 => new ParameterAddress("FLOAT32", 1, 11280018, 0, 0);

		/// <summary>
		/// Every entry in this part passes 1 as the first integer and 0 as the third and fourth.
		/// Only the type string and the second integer vary from one property to the next.
		/// </summary>
		public static ParameterAddress P1_30_0_0 => new ParameterAddress("UINT32", 1, 30, 0, 0);

		public static ParameterAddress P1_31_0_0 => new ParameterAddress("FLOAT32", 1, 31, 0, 0);

		public static ParameterAddress P1_32_0_0 => new ParameterAddress("FLOAT32", 1, 32, 0, 0);

		public static ParameterAddress P1_33_0_0 => new ParameterAddress("FLOAT32", 1, 33, 0, 0);

		/// <summary>
		/// P1_34_0_0 and P1_35_0_0 share the IpsOp type string. Several properties can carry the
		/// same type and differ only in their number.
		/// </summary>
		public static ParameterAddress P1_34_0_0 => new ParameterAddress("IpsOp", 1, 34, 0, 0);

		public static ParameterAddress P1_35_0_0 => new ParameterAddress("IpsOp", 1, 35, 0, 0);

		public static ParameterAddress P1_36_0_0 => new ParameterAddress("FLOAT32", 1, 36, 0, 0);

		public static ParameterAddress P1_37_0_0 => new ParameterAddress("FLOAT32", 1, 37, 0, 0);

		public static ParameterAddress P1_38_0_0 => new ParameterAddress("FLOAT32", 1, 38, 0, 0);

		public static ParameterAddress P1_39_0_0 => new ParameterAddress("FLOAT32", 1, 39, 0, 0);

		public static ParameterAddress P1_310_0_0 => new ParameterAddress("FLOAT32", 1, 310, 0, 0);

		public static ParameterAddress P1_52679_0_0 => new ParameterAddress("FLOAT32", 1, 52679, 0, 0);

		public static ParameterAddress P1_52680_0_0 => new ParameterAddress("BOOL", 1, 52680, 0, 0);

		public static ParameterAddress P1_52681_0_0 => new ParameterAddress("BOOL", 1, 52681, 0, 0);

		public static ParameterAddress P1_52682_0_0 => new ParameterAddress("DiagnosisLevel", 1, 52682, 0, 0);

		public static ParameterAddress P1_52683_0_0 => new ParameterAddress("DiagnosisOptions", 1, 52683, 0, 0);

		public static ParameterAddress P1_80_0_0 => new ParameterAddress("FLOAT32", 1, 80, 0, 0);

		public static ParameterAddress P1_81_0_0 => new ParameterAddress("FLOAT32", 1, 81, 0, 0);

		public static ParameterAddress P1_82_0_0 => new ParameterAddress("FLOAT32", 1, 82, 0, 0);

		public static ParameterAddress P1_83_0_0 => new ParameterAddress("FLOAT32", 1, 83, 0, 0);

		public static ParameterAddress P1_84_0_0 => new ParameterAddress("FLOAT32", 1, 84, 0, 0);

		public static ParameterAddress P1_85_0_0 => new ParameterAddress("FLOAT32", 1, 85, 0, 0);

		public static ParameterAddress P1_86_0_0 => new ParameterAddress("FLOAT32", 1, 86, 0, 0);

		public static ParameterAddress P1_87_0_0 => new ParameterAddress("FLOAT32", 1, 87, 0, 0);

		public static ParameterAddress P1_88_0_0 => new ParameterAddress("FLOAT32", 1, 88, 0, 0);

		public static ParameterAddress P1_89_0_0 => new ParameterAddress("FLOAT32", 1, 89, 0, 0);

		public static ParameterAddress P1_810_0_0 => new ParameterAddress("FLOAT32", 1, 810, 0, 0);

		public static ParameterAddress P1_811_0_0 => new ParameterAddress("FLOAT32", 1, 811, 0, 0);

		public static ParameterAddress P1_812_0_0 => new ParameterAddress("FLOAT32", 1, 812, 0, 0);

		public static ParameterAddress P1_813_0_0 => new ParameterAddress("FLOAT32", 1, 813, 0, 0);

		public static ParameterAddress P1_814_0_0 => new ParameterAddress("FLOAT32", 1, 814, 0, 0);

		public static ParameterAddress P1_815_0_0 => new ParameterAddress("FLOAT32", 1, 815, 0, 0);

		public static ParameterAddress P1_816_0_0 => new ParameterAddress("FLOAT32", 1, 816, 0, 0);

		/// <summary>
		/// 817 and 818 carry UINT32, and 819 carries BOOL. They interrupt the run of FLOAT32
		/// entries from 80 through 816, and FLOAT32 resumes at 824.
		/// </summary>
		public static ParameterAddress P1_817_0_0 => new ParameterAddress("UINT32", 1, 817, 0, 0);

		public static ParameterAddress P1_818_0_0 => new ParameterAddress("UINT32", 1, 818, 0, 0);

		public static ParameterAddress P1_819_0_0 => new ParameterAddress("BOOL", 1, 819, 0, 0);

		public static ParameterAddress P1_824_0_0 => new ParameterAddress("FLOAT32", 1, 824, 0, 0);

		public static ParameterAddress P1_825_0_0 => new ParameterAddress("FLOAT32", 1, 825, 0, 0);

		public static ParameterAddress P1_370_0_0 => new ParameterAddress("FLOAT32", 1, 370, 0, 0);

		public static ParameterAddress P1_371_0_0 => new ParameterAddress("FLOAT32", 1, 371, 0, 0);

		public static ParameterAddress P1_372_0_0 => new ParameterAddress("FLOAT32", 1, 372, 0, 0);

		public static ParameterAddress P1_373_0_0 => new ParameterAddress("FLOAT32", 1, 373, 0, 0);

		public static ParameterAddress P1_374_0_0 => new ParameterAddress("FLOAT32", 1, 374, 0, 0);

		public static ParameterAddress P1_375_0_0 => new ParameterAddress("UINT32", 1, 375, 0, 0);

		public static ParameterAddress P1_376_0_0 => new ParameterAddress("FLOAT32", 1, 376, 0, 0);

		public static ParameterAddress P1_377_0_0 => new ParameterAddress("FLOAT32", 1, 377, 0, 0);

		public static ParameterAddress P1_1510_0_0 => new ParameterAddress("FLOAT32", 1, 1510, 0, 0);

		public static ParameterAddress P1_1511_0_0 => new ParameterAddress("FLOAT32", 1, 1511, 0, 0);

		public static ParameterAddress P1_1512_0_0 => new ParameterAddress("FLOAT32", 1, 1512, 0, 0);

		public static ParameterAddress P1_1513_0_0 => new ParameterAddress("FLOAT32", 1, 1513, 0, 0);

		public static ParameterAddress P1_1514_0_0 => new ParameterAddress("FLOAT32", 1, 1514, 0, 0);

		public static ParameterAddress P1_1515_0_0 => new ParameterAddress("FLOAT32", 1, 1515, 0, 0);

		public static ParameterAddress P1_1516_0_0 => new ParameterAddress("FLOAT32", 1, 1516, 0, 0);

		public static ParameterAddress P1_526917_0_0 => new ParameterAddress("MMDirection", 1, 526917, 0, 0);

		/// <summary>
		/// Named type strings such as MCMEntity are passed the same way as FLOAT32. The constructor
		/// call looks the same whatever kind of value the address stands for.
		/// </summary>
		public static ParameterAddress P1_530_0_0 => new ParameterAddress("MCMEntity", 1, 530, 0, 0);

		public static ParameterAddress P1_14_0_0 => new ParameterAddress("BOOL", 1, 14, 0, 0);

		public static ParameterAddress P1_719_0_0 => new ParameterAddress("UINT32", 1, 719, 0, 0);

		/// <summary>
		/// From 7112 the second integer rises in steps of 3 up to 7145, so 7112, 7115, 7118 and so
		/// on. All of these are FLOAT32 except 7115, which is BOOL.
		/// </summary>
		public static ParameterAddress P1_7112_0_0 => new ParameterAddress("FLOAT32", 1, 7112, 0, 0);

		public static ParameterAddress P1_7115_0_0 => new ParameterAddress("BOOL", 1, 7115, 0, 0);

		public static ParameterAddress P1_7118_0_0 => new ParameterAddress("FLOAT32", 1, 7118, 0, 0);

		public static ParameterAddress P1_7121_0_0 => new ParameterAddress("FLOAT32", 1, 7121, 0, 0);

		public static ParameterAddress P1_7124_0_0 => new ParameterAddress("FLOAT32", 1, 7124, 0, 0);

		public static ParameterAddress P1_7127_0_0 => new ParameterAddress("FLOAT32", 1, 7127, 0, 0);

		public static ParameterAddress P1_7130_0_0 => new ParameterAddress("FLOAT32", 1, 7130, 0, 0);

		public static ParameterAddress P1_7133_0_0 => new ParameterAddress("FLOAT32", 1, 7133, 0, 0);

		public static ParameterAddress P1_7136_0_0 => new ParameterAddress("FLOAT32", 1, 7136, 0, 0);

		public static ParameterAddress P1_7139_0_0 => new ParameterAddress("FLOAT32", 1, 7139, 0, 0);

		public static ParameterAddress P1_7142_0_0 => new ParameterAddress("FLOAT32", 1, 7142, 0, 0);

		/// <summary>
		/// This is the last entry. The file's name quotes this property and the first one, so
		/// entries added after it fall outside the range the name gives.
		/// </summary>
		public static ParameterAddress P1_7145_0_0 => new ParameterAddress("FLOAT32", 1, 7145, 0, 0);
	}
}
