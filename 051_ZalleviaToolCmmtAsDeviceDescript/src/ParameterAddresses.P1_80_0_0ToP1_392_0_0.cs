/*
 * Exposes read-only static properties, each of which builds a ParameterAddress from a type-name
 * string and four integers whenever it is read. In every entry, the segments after P in the
 * property name give those four integers in order, so P1_201_1_0 passes 1, 201, 1, 0. Nothing is
 * cached or stored between reads, so there is no call order to respect and no shared instance to
 * guard. A caller picks an address by naming the property. The second integer skips values (95 is
 * followed by 100, for example), so not every number in the range has an entry.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	/// <summary> 
	/// Container for parameter addresses based on the CMMT-AS device description 
	/// </summary> 
	public static partial class ParameterAddresses
	{ 
		#region Parameters
		/// <summary>
		/// Expression-bodied getter, so every access runs new ParameterAddress(...) again and a
		/// change made to a returned object never reaches the next read. The type name is a plain
		/// string literal, so the compiler does not check its spelling.
		/// </summary>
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
		/// <summary>
		/// SINT64 interrupts the FLOAT32 run. The type string is written per entry, so neighbouring
		/// numbers need not share a type, and each one has to be checked on its own when editing.
		/// </summary>
		public static ParameterAddress P1_90_0_0 => new ParameterAddress("SINT64", 1, 90, 0, 0);
		public static ParameterAddress P1_91_0_0 => new ParameterAddress("FLOAT32", 1, 91, 0, 0);
		public static ParameterAddress P1_92_0_0 => new ParameterAddress("FLOAT32", 1, 92, 0, 0);
		public static ParameterAddress P1_93_0_0 => new ParameterAddress("FLOAT32", 1, 93, 0, 0);
		public static ParameterAddress P1_94_0_0 => new ParameterAddress("FLOAT32", 1, 94, 0, 0);
		public static ParameterAddress P1_95_0_0 => new ParameterAddress("FLOAT32", 1, 95, 0, 0);
		public static ParameterAddress P1_100_0_0 => new ParameterAddress("SINT64", 1, 100, 0, 0);
		public static ParameterAddress P1_101_0_0 => new ParameterAddress("FLOAT32", 1, 101, 0, 0);
		public static ParameterAddress P1_102_0_0 => new ParameterAddress("FLOAT32", 1, 102, 0, 0);
		public static ParameterAddress P1_103_0_0 => new ParameterAddress("FLOAT32", 1, 103, 0, 0);
		public static ParameterAddress P1_104_0_0 => new ParameterAddress("FLOAT32", 1, 104, 0, 0);
		public static ParameterAddress P1_105_0_0 => new ParameterAddress("FLOAT32", 1, 105, 0, 0);
		/// <summary>
		/// Besides primitive names such as FLOAT32 and UINT32, the first argument can be another
		/// name such as FineInterpolationMode. It is still given as a string literal in the same
		/// position.
		/// </summary>
		public static ParameterAddress P1_106_0_0 => new ParameterAddress("FineInterpolationMode", 1, 106, 0, 0);
		public static ParameterAddress P1_107_0_0 => new ParameterAddress("UINT32", 1, 107, 0, 0);
		public static ParameterAddress P1_120_0_0 => new ParameterAddress("UINT32", 1, 120, 0, 0);
		public static ParameterAddress P1_121_0_0 => new ParameterAddress("UINT32", 1, 121, 0, 0);
		/// <summary>
		/// Six consecutive entries, 122 to 127, use the AmSources type name and differ only in the
		/// second integer.
		/// </summary>
		public static ParameterAddress P1_122_0_0 => new ParameterAddress("AmSources", 1, 122, 0, 0);
		public static ParameterAddress P1_123_0_0 => new ParameterAddress("AmSources", 1, 123, 0, 0);
		public static ParameterAddress P1_124_0_0 => new ParameterAddress("AmSources", 1, 124, 0, 0);
		public static ParameterAddress P1_125_0_0 => new ParameterAddress("AmSources", 1, 125, 0, 0);
		public static ParameterAddress P1_126_0_0 => new ParameterAddress("AmSources", 1, 126, 0, 0);
		public static ParameterAddress P1_127_0_0 => new ParameterAddress("AmSources", 1, 127, 0, 0);
		/// <summary>
		/// 128 and 129 form the only back-to-back pair typed SINT64. Every other SINT64 entry
		/// stands between FLOAT32 neighbours.
		/// </summary>
		public static ParameterAddress P1_128_0_0 => new ParameterAddress("SINT64", 1, 128, 0, 0);
		public static ParameterAddress P1_129_0_0 => new ParameterAddress("SINT64", 1, 129, 0, 0);
		public static ParameterAddress P1_139_0_0 => new ParameterAddress("DiagnosisOptions", 1, 139, 0, 0);
		public static ParameterAddress P1_143_0_0 => new ParameterAddress("DiagnosisLevel", 1, 143, 0, 0);
		public static ParameterAddress P1_150_0_0 => new ParameterAddress("FLOAT32", 1, 150, 0, 0);
		public static ParameterAddress P1_151_0_0 => new ParameterAddress("FLOAT32", 1, 151, 0, 0);
		public static ParameterAddress P1_171_0_0 => new ParameterAddress("MMStatus", 1, 171, 0, 0);
		public static ParameterAddress P1_172_0_0 => new ParameterAddress("MMJobType", 1, 172, 0, 0);
		public static ParameterAddress P1_173_0_0 => new ParameterAddress("MMMotionStatus", 1, 173, 0, 0);
		public static ParameterAddress P1_201_0_0 => new ParameterAddress("FLOAT32", 1, 201, 0, 0);
		/// <summary>
		/// First entry whose third integer is not zero. P1_201_0_0 and P1_201_1_0 share 1 and 201
		/// and differ only in the third position, so they are two separate addresses. The same
		/// pattern repeats for 202 and 206.
		/// </summary>
		public static ParameterAddress P1_201_1_0 => new ParameterAddress("FLOAT32", 1, 201, 1, 0);
		public static ParameterAddress P1_202_0_0 => new ParameterAddress("FLOAT32", 1, 202, 0, 0);
		public static ParameterAddress P1_202_1_0 => new ParameterAddress("FLOAT32", 1, 202, 1, 0);
		public static ParameterAddress P1_206_0_0 => new ParameterAddress("FLOAT32", 1, 206, 0, 0);
		public static ParameterAddress P1_206_1_0 => new ParameterAddress("FLOAT32", 1, 206, 1, 0);
		public static ParameterAddress P1_220_0_0 => new ParameterAddress("FLOAT32", 1, 220, 0, 0);
		public static ParameterAddress P1_221_0_0 => new ParameterAddress("SINT64", 1, 221, 0, 0);
		public static ParameterAddress P1_222_0_0 => new ParameterAddress("FLOAT32", 1, 222, 0, 0);
		public static ParameterAddress P1_223_0_0 => new ParameterAddress("FLOAT32", 1, 223, 0, 0);
		public static ParameterAddress P1_224_0_0 => new ParameterAddress("FLOAT32", 1, 224, 0, 0);
		public static ParameterAddress P1_225_0_0 => new ParameterAddress("FLOAT32", 1, 225, 0, 0);
		public static ParameterAddress P1_226_0_0 => new ParameterAddress("FLOAT32", 1, 226, 0, 0);
		/// <summary>
		/// Here the fourth integer varies instead: 226 appears with 0, 1 and 2 in the last
		/// position, all typed FLOAT32.
		/// </summary>
		public static ParameterAddress P1_226_0_1 => new ParameterAddress("FLOAT32", 1, 226, 0, 1);
		public static ParameterAddress P1_226_0_2 => new ParameterAddress("FLOAT32", 1, 226, 0, 2);
		public static ParameterAddress P1_233_0_0 => new ParameterAddress("UINT16", 1, 233, 0, 0);
		public static ParameterAddress P1_234_0_0 => new ParameterAddress("UINT32", 1, 234, 0, 0);
		public static ParameterAddress P1_235_0_0 => new ParameterAddress("UINT32", 1, 235, 0, 0);
		public static ParameterAddress P1_236_0_0 => new ParameterAddress("UINT32", 1, 236, 0, 0);
		public static ParameterAddress P1_237_0_0 => new ParameterAddress("UINT32", 1, 237, 0, 0);
		/// <summary>
		/// Uses the same two type names as 139 and 143, but in the other order: DiagnosisLevel at
		/// 238, DiagnosisOptions at 239.
		/// </summary>
		public static ParameterAddress P1_238_0_0 => new ParameterAddress("DiagnosisLevel", 1, 238, 0, 0);
		public static ParameterAddress P1_239_0_0 => new ParameterAddress("DiagnosisOptions", 1, 239, 0, 0);
		public static ParameterAddress P1_270_0_0 => new ParameterAddress("FLOAT32", 1, 270, 0, 0);
		public static ParameterAddress P1_280_0_0 => new ParameterAddress("UINT32", 1, 280, 0, 0);
		/// <summary>
		/// CHAR is used at 281, 285 and 286. Between them, 283 is UINT16 and 284 uses
		/// PowerstageType, so type names change from one number to the next.
		/// </summary>
		public static ParameterAddress P1_281_0_0 => new ParameterAddress("CHAR", 1, 281, 0, 0);
		public static ParameterAddress P1_283_0_0 => new ParameterAddress("UINT16", 1, 283, 0, 0);
		public static ParameterAddress P1_284_0_0 => new ParameterAddress("PowerstageType", 1, 284, 0, 0);
		public static ParameterAddress P1_285_0_0 => new ParameterAddress("CHAR", 1, 285, 0, 0);
		public static ParameterAddress P1_286_0_0 => new ParameterAddress("CHAR", 1, 286, 0, 0);
		public static ParameterAddress P1_287_0_0 => new ParameterAddress("FLOAT32", 1, 287, 0, 0);
		public static ParameterAddress P1_288_0_0 => new ParameterAddress("FLOAT32", 1, 288, 0, 0);
		public static ParameterAddress P1_289_0_0 => new ParameterAddress("FLOAT32", 1, 289, 0, 0);
		public static ParameterAddress P1_290_0_0 => new ParameterAddress("SINT64", 1, 290, 0, 0);
		public static ParameterAddress P1_291_0_0 => new ParameterAddress("FLOAT32", 1, 291, 0, 0);
		public static ParameterAddress P1_292_0_0 => new ParameterAddress("FLOAT32", 1, 292, 0, 0);
		public static ParameterAddress P1_293_0_0 => new ParameterAddress("FLOAT32", 1, 293, 0, 0);
		public static ParameterAddress P1_294_0_0 => new ParameterAddress("FLOAT32", 1, 294, 0, 0);
		public static ParameterAddress P1_295_0_0 => new ParameterAddress("FLOAT32", 1, 295, 0, 0);
		/// <summary>
		/// MocSt and MocOp are set on two neighbouring numbers, 296 and 297, each with its own type
		/// name.
		/// </summary>
		public static ParameterAddress P1_296_0_0 => new ParameterAddress("MocSt", 1, 296, 0, 0);
		public static ParameterAddress P1_297_0_0 => new ParameterAddress("MocOp", 1, 297, 0, 0);
		public static ParameterAddress P1_298_0_0 => new ParameterAddress("SmGenState", 1, 298, 0, 0);
		/// <summary>
		/// Continues the 298 series. Values 0 through 4 in the fourth position give five SmGenState
		/// entries. Adding another needs a property named P1_298_0_5 with the matching arguments,
		/// so that name and numbers stay aligned.
		/// </summary>
		public static ParameterAddress P1_298_0_1 => new ParameterAddress("SmGenState", 1, 298, 0, 1);
		public static ParameterAddress P1_298_0_2 => new ParameterAddress("SmGenState", 1, 298, 0, 2);
		public static ParameterAddress P1_298_0_3 => new ParameterAddress("SmGenState", 1, 298, 0, 3);
		public static ParameterAddress P1_298_0_4 => new ParameterAddress("SmGenState", 1, 298, 0, 4);
		/// <summary>
		/// The second integer jumps from 298 to 310 and then to 370. No property here produces the
		/// numbers in between.
		/// </summary>
		public static ParameterAddress P1_310_0_0 => new ParameterAddress("FLOAT32", 1, 310, 0, 0);
		public static ParameterAddress P1_370_0_0 => new ParameterAddress("FLOAT32", 1, 370, 0, 0);
		public static ParameterAddress P1_371_0_0 => new ParameterAddress("FLOAT32", 1, 371, 0, 0);
		public static ParameterAddress P1_372_0_0 => new ParameterAddress("FLOAT32", 1, 372, 0, 0);
		public static ParameterAddress P1_373_0_0 => new ParameterAddress("FLOAT32", 1, 373, 0, 0);
		public static ParameterAddress P1_374_0_0 => new ParameterAddress("FLOAT32", 1, 374, 0, 0);
		public static ParameterAddress P1_375_0_0 => new ParameterAddress("UINT32", 1, 375, 0, 0);
		public static ParameterAddress P1_376_0_0 => new ParameterAddress("FLOAT32", 1, 376, 0, 0);
		public static ParameterAddress P1_377_0_0 => new ParameterAddress("FLOAT32", 1, 377, 0, 0);
		public static ParameterAddress P1_381_0_0 => new ParameterAddress("FLOAT32", 1, 381, 0, 0);
		public static ParameterAddress P1_382_0_0 => new ParameterAddress("FLOAT32", 1, 382, 0, 0);
		public static ParameterAddress P1_390_0_0 => new ParameterAddress("FLOAT32", 1, 390, 0, 0);
		public static ParameterAddress P1_391_0_0 => new ParameterAddress("FLOAT32", 1, 391, 0, 0);
		/// <summary>
		/// Last entry, 392, typed UINT32. For this and every other property, a rename changes the
		/// name callers compile against and shows up as a build error. Editing the arguments
		/// silently changes the address callers receive.
		/// </summary>
		public static ParameterAddress P1_392_0_0 => new ParameterAddress("UINT32", 1, 392, 0, 0);
		#endregion Parameters
	}
}
