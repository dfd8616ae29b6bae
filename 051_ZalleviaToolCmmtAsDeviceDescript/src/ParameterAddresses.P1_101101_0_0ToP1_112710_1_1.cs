/*
 * Exposes a fixed table of parameter addresses as static read-only properties, each built from a
 * text name, a leading 1, a six-digit number and two small indices. Every property is
 * expression-bodied, so each read runs the constructor again and returns a new ParameterAddress;
 * two reads of the same property are never the same reference. No state is shared and no call
 * order is needed, because every getter builds its value from literal arguments alone. Each
 * property name spells out the last four constructor arguments, so P1_112708_1_2 passes 1, 112708,
 * 1 and 2.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// The pattern for every entry: the name P1_101101_0_0 splits on underscores into 1,
		/// 101101, 0 and 0, which are the second to fifth constructor arguments, and the text name
		/// comes first. Nothing ties the property name to its arguments, so an edited entry must
		/// change both, or lookups by name will reach a different number. The entries run in
		/// ascending order of number, then of the two indices.
		/// </summary>
		public static ParameterAddress P1_101101_0_0 => new ParameterAddress("HLSwitchConfiguration", 1, 101101, 0, 0);
		public static ParameterAddress P1_101102_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101102, 0, 0);
		public static ParameterAddress P1_101103_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101103, 0, 0);
		/// <summary>
		/// The same text name can appear under several numbers: DiagnosisLevel and DiagnosisOptions
		/// alternate from 101102 to 101111, one number each. Two entries therefore differ only in
		/// their number, and code that tells entries apart by the text name alone would treat them
		/// as equal.
		/// </summary>
		public static ParameterAddress P1_101104_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101104, 0, 0);
		public static ParameterAddress P1_101105_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101105, 0, 0);
		public static ParameterAddress P1_101106_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101106, 0, 0);
		public static ParameterAddress P1_101107_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101107, 0, 0);
		public static ParameterAddress P1_101108_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101108, 0, 0);
		public static ParameterAddress P1_101109_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101109, 0, 0);
		public static ParameterAddress P1_101110_0_0 => new ParameterAddress("DiagnosisLevel", 1, 101110, 0, 0);
		public static ParameterAddress P1_101111_0_0 => new ParameterAddress("DiagnosisOptions", 1, 101111, 0, 0);
		/// <summary>
		/// Plain names such as BOOL, SINT64, FLOAT32, SINT32 and UINT32 share this first argument
		/// with the longer names, so one constructor parameter takes both kinds of name.
		/// </summary>
		public static ParameterAddress P1_101112_0_0 => new ParameterAddress("BOOL", 1, 101112, 0, 0);
		public static ParameterAddress P1_101113_0_0 => new ParameterAddress("BOOL", 1, 101113, 0, 0);
		public static ParameterAddress P1_101114_0_0 => new ParameterAddress("SINT64", 1, 101114, 0, 0);
		public static ParameterAddress P1_101115_0_0 => new ParameterAddress("SINT64", 1, 101115, 0, 0);
		public static ParameterAddress P1_101116_0_0 => new ParameterAddress("BOOL", 1, 101116, 0, 0);
		/// <summary>
		/// The numbers are not contiguous: after 101116 the next entry is 101200. A number without
		/// a property here cannot be reached through this class.
		/// </summary>
		public static ParameterAddress P1_101200_0_0 => new ParameterAddress("HLSwitchConfiguration", 1, 101200, 0, 0);
		public static ParameterAddress P1_101201_0_0 => new ParameterAddress("BOOL", 1, 101201, 0, 0);
		/// <summary>
		/// This run from 102201 to 102211 mixes BOOL and FLOAT32 entries, so the text name can
		/// change from one number to the next within a run.
		/// </summary>
		public static ParameterAddress P1_102201_0_0 => new ParameterAddress("BOOL", 1, 102201, 0, 0);
		public static ParameterAddress P1_102202_0_0 => new ParameterAddress("BOOL", 1, 102202, 0, 0);
		public static ParameterAddress P1_102203_0_0 => new ParameterAddress("FLOAT32", 1, 102203, 0, 0);
		public static ParameterAddress P1_102204_0_0 => new ParameterAddress("FLOAT32", 1, 102204, 0, 0);
		public static ParameterAddress P1_102205_0_0 => new ParameterAddress("FLOAT32", 1, 102205, 0, 0);
		public static ParameterAddress P1_102206_0_0 => new ParameterAddress("FLOAT32", 1, 102206, 0, 0);
		public static ParameterAddress P1_102207_0_0 => new ParameterAddress("FLOAT32", 1, 102207, 0, 0);
		public static ParameterAddress P1_102208_0_0 => new ParameterAddress("BOOL", 1, 102208, 0, 0);
		public static ParameterAddress P1_102209_0_0 => new ParameterAddress("FLOAT32", 1, 102209, 0, 0);
		public static ParameterAddress P1_102210_0_0 => new ParameterAddress("FLOAT32", 1, 102210, 0, 0);
		public static ParameterAddress P1_102211_0_0 => new ParameterAddress("FLOAT32", 1, 102211, 0, 0);
		/// <summary>
		/// The run starting at 103111 mixes several names, with SINT32 appearing only here, so the
		/// name has to be read per entry rather than assumed for a block.
		/// </summary>
		public static ParameterAddress P1_103111_0_0 => new ParameterAddress("SINT32", 1, 103111, 0, 0);
		public static ParameterAddress P1_103112_0_0 => new ParameterAddress("AutoBrakeTestAction", 1, 103112, 0, 0);
		public static ParameterAddress P1_103113_0_0 => new ParameterAddress("FLOAT32", 1, 103113, 0, 0);
		public static ParameterAddress P1_103114_0_0 => new ParameterAddress("FLOAT32", 1, 103114, 0, 0);
		public static ParameterAddress P1_103115_0_0 => new ParameterAddress("FLOAT32", 1, 103115, 0, 0);
		public static ParameterAddress P1_103116_0_0 => new ParameterAddress("FLOAT32", 1, 103116, 0, 0);
		public static ParameterAddress P1_103117_0_0 => new ParameterAddress("SINT64", 1, 103117, 0, 0);
		public static ParameterAddress P1_103118_0_0 => new ParameterAddress("FLOAT32", 1, 103118, 0, 0);
		/// <summary>
		/// There is no 103119 entry: the run goes from 103118 straight to 103120.
		/// </summary>
		public static ParameterAddress P1_103120_0_0 => new ParameterAddress("FLOAT32", 1, 103120, 0, 0);
		public static ParameterAddress P1_103121_0_0 => new ParameterAddress("FLOAT32", 1, 103121, 0, 0);
		/// <summary>
		/// AutoBrakeTestVerdict appears only at this number, while AutoBrakeTestAction appears at
		/// both 103112 and 103124.
		/// </summary>
		public static ParameterAddress P1_103122_0_0 => new ParameterAddress("AutoBrakeTestVerdict", 1, 103122, 0, 0);
		public static ParameterAddress P1_103123_0_0 => new ParameterAddress("UINT32", 1, 103123, 0, 0);
		public static ParameterAddress P1_103124_0_0 => new ParameterAddress("AutoBrakeTestAction", 1, 103124, 0, 0);
		public static ParameterAddress P1_103125_0_0 => new ParameterAddress("FLOAT32", 1, 103125, 0, 0);
		public static ParameterAddress P1_103126_0_0 => new ParameterAddress("FLOAT32", 1, 103126, 0, 0);
		public static ParameterAddress P1_103127_0_0 => new ParameterAddress("FLOAT32", 1, 103127, 0, 0);
		public static ParameterAddress P1_103128_0_0 => new ParameterAddress("FLOAT32", 1, 103128, 0, 0);
		public static ParameterAddress P1_103129_0_0 => new ParameterAddress("SINT64", 1, 103129, 0, 0);
		public static ParameterAddress P1_103130_0_0 => new ParameterAddress("FLOAT32", 1, 103130, 0, 0);
		public static ParameterAddress P1_103131_0_0 => new ParameterAddress("FLOAT32", 1, 103131, 0, 0);
		public static ParameterAddress P1_103132_0_0 => new ParameterAddress("FLOAT32", 1, 103132, 0, 0);
		public static ParameterAddress P1_103133_0_0 => new ParameterAddress("FLOAT32", 1, 103133, 0, 0);
		public static ParameterAddress P1_103134_0_0 => new ParameterAddress("FLOAT32", 1, 103134, 0, 0);
		/// <summary>
		/// BMSelector occurs once, at 103135. It is followed by three more DiagnosisLevel and
		/// DiagnosisOptions pairs up to 103141.
		/// </summary>
		public static ParameterAddress P1_103135_0_0 => new ParameterAddress("BMSelector", 1, 103135, 0, 0);
		public static ParameterAddress P1_103136_0_0 => new ParameterAddress("DiagnosisLevel", 1, 103136, 0, 0);
		public static ParameterAddress P1_103137_0_0 => new ParameterAddress("DiagnosisOptions", 1, 103137, 0, 0);
		public static ParameterAddress P1_103138_0_0 => new ParameterAddress("DiagnosisLevel", 1, 103138, 0, 0);
		public static ParameterAddress P1_103139_0_0 => new ParameterAddress("DiagnosisOptions", 1, 103139, 0, 0);
		public static ParameterAddress P1_103140_0_0 => new ParameterAddress("DiagnosisLevel", 1, 103140, 0, 0);
		public static ParameterAddress P1_103141_0_0 => new ParameterAddress("DiagnosisOptions", 1, 103141, 0, 0);
		/// <summary>
		/// From 112700 onward the fourth argument is no longer always zero. Each number from 112700
		/// to 112707 has exactly two entries, with fourth argument 0 and 1 and fifth argument 0.
		/// Both entries of a pair carry the same text name, for example PositionTriggerTrackOpMode
		/// for both 112700_0_0 and 112700_1_0.
		/// </summary>
		public static ParameterAddress P1_112700_0_0 => new ParameterAddress("PositionTriggerTrackOpMode", 1, 112700, 0, 0);
		public static ParameterAddress P1_112700_1_0 => new ParameterAddress("PositionTriggerTrackOpMode", 1, 112700, 1, 0);
		public static ParameterAddress P1_112701_0_0 => new ParameterAddress("PositionTriggerSource", 1, 112701, 0, 0);
		public static ParameterAddress P1_112701_1_0 => new ParameterAddress("PositionTriggerSource", 1, 112701, 1, 0);
		public static ParameterAddress P1_112702_0_0 => new ParameterAddress("SINT64", 1, 112702, 0, 0);
		public static ParameterAddress P1_112702_1_0 => new ParameterAddress("SINT64", 1, 112702, 1, 0);
		public static ParameterAddress P1_112703_0_0 => new ParameterAddress("SINT64", 1, 112703, 0, 0);
		public static ParameterAddress P1_112703_1_0 => new ParameterAddress("SINT64", 1, 112703, 1, 0);
		public static ParameterAddress P1_112704_0_0 => new ParameterAddress("FLOAT32", 1, 112704, 0, 0);
		public static ParameterAddress P1_112704_1_0 => new ParameterAddress("FLOAT32", 1, 112704, 1, 0);
		public static ParameterAddress P1_112705_0_0 => new ParameterAddress("FLOAT32", 1, 112705, 0, 0);
		public static ParameterAddress P1_112705_1_0 => new ParameterAddress("FLOAT32", 1, 112705, 1, 0);
		public static ParameterAddress P1_112706_0_0 => new ParameterAddress("SINT64", 1, 112706, 0, 0);
		public static ParameterAddress P1_112706_1_0 => new ParameterAddress("SINT64", 1, 112706, 1, 0);
		public static ParameterAddress P1_112707_0_0 => new ParameterAddress("FLOAT32", 1, 112707, 0, 0);
		public static ParameterAddress P1_112707_1_0 => new ParameterAddress("FLOAT32", 1, 112707, 1, 0);
		/// <summary>
		/// For 112708 the fifth argument also varies, taking 0 to 3 for each fourth argument of 0
		/// and 1. That gives eight entries for this number, all named PositionTriggerDirection.
		/// </summary>
		public static ParameterAddress P1_112708_0_0 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 0);
		public static ParameterAddress P1_112708_0_1 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 1);
		public static ParameterAddress P1_112708_0_2 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 2);
		public static ParameterAddress P1_112708_0_3 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 0, 3);
		public static ParameterAddress P1_112708_1_0 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 0);
		public static ParameterAddress P1_112708_1_1 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 1);
		public static ParameterAddress P1_112708_1_2 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 2);
		public static ParameterAddress P1_112708_1_3 => new ParameterAddress("PositionTriggerDirection", 1, 112708, 1, 3);
		/// <summary>
		/// 112709 follows the same eight-entry layout as 112708, with the fourth argument 0 or 1
		/// and the fifth from 0 to 3, all under PositionTriggerMode.
		/// </summary>
		public static ParameterAddress P1_112709_0_0 => new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 0);
		public static ParameterAddress P1_112709_0_1 => new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 1);
		public static ParameterAddress P1_112709_0_2 => new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 2);
		public static ParameterAddress P1_112709_0_3 => new ParameterAddress("PositionTriggerMode", 1, 112709, 0, 3);
		public static ParameterAddress P1_112709_1_0 => new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 0);
		public static ParameterAddress P1_112709_1_1 => new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 1);
		public static ParameterAddress P1_112709_1_2 => new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 2);
		public static ParameterAddress P1_112709_1_3 => new ParameterAddress("PositionTriggerMode", 1, 112709, 1, 3);
		/// <summary>
		/// 112710 has four entries for fourth argument 0, with the fifth argument from 0 to 3. All
		/// of them are SINT64.
		/// </summary>
		public static ParameterAddress P1_112710_0_0 => new ParameterAddress("SINT64", 1, 112710, 0, 0);
		public static ParameterAddress P1_112710_0_1 => new ParameterAddress("SINT64", 1, 112710, 0, 1);
		public static ParameterAddress P1_112710_0_2 => new ParameterAddress("SINT64", 1, 112710, 0, 2);
		public static ParameterAddress P1_112710_0_3 => new ParameterAddress("SINT64", 1, 112710, 0, 3);
		/// <summary>
		/// For fourth argument 1, 112710 has entries only for fifth arguments 0 and 1. So
		/// P1_112710_1_2 and P1_112710_1_3 are not defined here, unlike the full sets of four for
		/// 112708 and 112709.
		/// </summary>
		public static ParameterAddress P1_112710_1_0 => new ParameterAddress("SINT64", 1, 112710, 1, 0);
		public static ParameterAddress P1_112710_1_1 => new ParameterAddress("SINT64", 1, 112710, 1, 1);
	}
}
