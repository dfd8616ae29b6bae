/*
 * Exposes a run of ParameterAddress values as static get-only properties, one for each final
 * constructor argument from 3 through 103, which makes 101 entries. Every entry passes the same
 * leading arguments, the string "BOOL" followed by 0, 562 and 0, so the entries differ only in
 * their last integer. Each property name spells its four numeric arguments in order, so
 * P0_562_0_42 yields an address built from 0, 562, 0 and 42. The properties share no state and
 * need no call order, because each getter builds its result afresh on every read.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	public static partial class ParameterAddresses
	{
		/// <summary>
		/// The expression body makes this a get-only property whose getter runs the
		/// ParameterAddress constructor on every read. Nothing is cached, so a change made to one
		/// returned value never carries into the next read. The arguments are positional, so the
		/// order "BOOL", 0, 562, 0, 3 must match the constructor's parameter order. Swapping two of
		/// the integers would still compile but would build a different address under the same
		/// name.
		/// </summary>
		public static ParameterAddress P0_562_0_3 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		3
	);

		/// <summary>
		/// Differs from the previous entry only in its last argument, 4 instead of 3. Across the
		/// whole run, neighbouring properties step by exactly one, with no gaps and no repeats.
		/// </summary>
		public static ParameterAddress P0_562_0_4 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		4
	);

		public static ParameterAddress P0_562_0_5 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		5
	);

		public static ParameterAddress P0_562_0_6 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		6
	);

		public static ParameterAddress P0_562_0_7 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		7
	);

		public static ParameterAddress P0_562_0_8 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		8
	);

		public static ParameterAddress P0_562_0_9 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		9
	);

		/// <summary>
		/// Names carry no zero padding, so P0_562_0_10 follows P0_562_0_9. Code that sorts these
		/// names as plain text would place P0_562_0_10 before P0_562_0_9, because the character 1
		/// sorts before 9.
		/// </summary>
		public static ParameterAddress P0_562_0_10 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		10
	);

		public static ParameterAddress P0_562_0_11 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		11
	);

		public static ParameterAddress P0_562_0_12 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		12
	);

		public static ParameterAddress P0_562_0_13 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		13
	);

		public static ParameterAddress P0_562_0_14 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		14
	);

		/// <summary>
		/// When adding or renaming an entry, keep the name's last number equal to the final
		/// argument. Nothing in the code ties the two together, so a mismatch would compile and
		/// silently map the name to a different address.
		/// </summary>
		public static ParameterAddress P0_562_0_15 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		15
	);

		public static ParameterAddress P0_562_0_16 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		16
	);

		public static ParameterAddress P0_562_0_17 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		17
	);

		public static ParameterAddress P0_562_0_18 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		18
	);

		public static ParameterAddress P0_562_0_19 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		19
	);

		public static ParameterAddress P0_562_0_20 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		20
	);

		public static ParameterAddress P0_562_0_21 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		21
	);

		/// <summary>
		/// The string "BOOL" is written as a literal in each entry rather than drawn from one
		/// shared constant. Changing it for the whole run therefore means editing every property,
		/// and any entry left out keeps the old text.
		/// </summary>
		public static ParameterAddress P0_562_0_22 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		22
	);

		public static ParameterAddress P0_562_0_23 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		23
	);

		public static ParameterAddress P0_562_0_24 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		24
	);

		public static ParameterAddress P0_562_0_25 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		25
	);

		public static ParameterAddress P0_562_0_26 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		26
	);

		public static ParameterAddress P0_562_0_27 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		27
	);

		public static ParameterAddress P0_562_0_28 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		28
	);

		public static ParameterAddress P0_562_0_29 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		29
	);

		public static ParameterAddress P0_562_0_30 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		30
	);

		public static ParameterAddress P0_562_0_31 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		31
	);

		/// <summary>
		/// The final argument reaches 32 here and keeps rising. It is passed as a plain integer
		/// literal, so any check on its range is left to the ParameterAddress constructor rather
		/// than done here.
		/// </summary>
		public static ParameterAddress P0_562_0_32 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		32
	);

		public static ParameterAddress P0_562_0_33 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		33
	);

		public static ParameterAddress P0_562_0_34 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		34
	);

		public static ParameterAddress P0_562_0_35 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		35
	);

		public static ParameterAddress P0_562_0_36 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		36
	);

		public static ParameterAddress P0_562_0_37 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		37
	);

		public static ParameterAddress P0_562_0_38 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		38
	);

		public static ParameterAddress P0_562_0_39 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		39
	);

		public static ParameterAddress P0_562_0_40 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		40
	);

		public static ParameterAddress P0_562_0_41 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		41
	);

		public static ParameterAddress P0_562_0_42 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		42
	);

		public static ParameterAddress P0_562_0_43 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		43
	);

		public static ParameterAddress P0_562_0_44 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		44
	);

		public static ParameterAddress P0_562_0_45 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		45
	);

		public static ParameterAddress P0_562_0_46 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		46
	);

		public static ParameterAddress P0_562_0_47 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		47
	);

		public static ParameterAddress P0_562_0_48 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		48
	);

		public static ParameterAddress P0_562_0_49 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		49
	);

		public static ParameterAddress P0_562_0_50 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		50
	);

		public static ParameterAddress P0_562_0_51 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		51
	);

		/// <summary>
		/// Reading any of these properties has no side effect in this code beyond constructing the
		/// value. Each call builds a new value, so code that reads the same property many times in
		/// a loop pays for one construction per read.
		/// </summary>
		public static ParameterAddress P0_562_0_52 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		52
	);

		public static ParameterAddress P0_562_0_53 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		53
	);

		public static ParameterAddress P0_562_0_54 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		54
	);

		public static ParameterAddress P0_562_0_55 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		55
	);

		public static ParameterAddress P0_562_0_56 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		56
	);

		public static ParameterAddress P0_562_0_57 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		57
	);

		public static ParameterAddress P0_562_0_58 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		58
	);

		public static ParameterAddress P0_562_0_59 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		59
	);

		public static ParameterAddress P0_562_0_60 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		60
	);

		public static ParameterAddress P0_562_0_61 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		61
	);

		public static ParameterAddress P0_562_0_62 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		62
	);

		public static ParameterAddress P0_562_0_63 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		63
	);

		public static ParameterAddress P0_562_0_64 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		64
	);

		public static ParameterAddress P0_562_0_65 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		65
	);

		public static ParameterAddress P0_562_0_66 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		66
	);

		public static ParameterAddress P0_562_0_67 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		67
	);

		public static ParameterAddress P0_562_0_68 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		68
	);

		public static ParameterAddress P0_562_0_69 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		69
	);

		public static ParameterAddress P0_562_0_70 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		70
	);

		public static ParameterAddress P0_562_0_71 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		71
	);

		public static ParameterAddress P0_562_0_72 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		72
	);

		public static ParameterAddress P0_562_0_73 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		73
	);

		public static ParameterAddress P0_562_0_74 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		74
	);

		public static ParameterAddress P0_562_0_75 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		75
	);

		public static ParameterAddress P0_562_0_76 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		76
	);

		/// <summary>
		/// Because every getter is static and the class is static, callers reach these values
		/// through the class name alone, for example ParameterAddresses.P0_562_0_77. No instance
		/// can be created to hold them.
		/// </summary>
		public static ParameterAddress P0_562_0_77 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		77
	);

		public static ParameterAddress P0_562_0_78 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		78
	);

		public static ParameterAddress P0_562_0_79 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		79
	);

		public static ParameterAddress P0_562_0_80 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		80
	);

		public static ParameterAddress P0_562_0_81 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		81
	);

		public static ParameterAddress P0_562_0_82 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		82
	);

		public static ParameterAddress P0_562_0_83 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		83
	);

		public static ParameterAddress P0_562_0_84 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		84
	);

		public static ParameterAddress P0_562_0_85 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		85
	);

		public static ParameterAddress P0_562_0_86 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		86
	);

		public static ParameterAddress P0_562_0_87 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		87
	);

		public static ParameterAddress P0_562_0_88 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		88
	);

		public static ParameterAddress P0_562_0_89 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		89
	);

		public static ParameterAddress P0_562_0_90 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		90
	);

		public static ParameterAddress P0_562_0_91 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		91
	);

		public static ParameterAddress P0_562_0_92 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		92
	);

		public static ParameterAddress P0_562_0_93 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		93
	);

		public static ParameterAddress P0_562_0_94 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		94
	);

		public static ParameterAddress P0_562_0_95 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		95
	);

		public static ParameterAddress P0_562_0_96 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		96
	);

		public static ParameterAddress P0_562_0_97 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		97
	);

		public static ParameterAddress P0_562_0_98 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		98
	);

		public static ParameterAddress P0_562_0_99 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		99
	);

		/// <summary>
		/// Three-digit numbers start here, and the name and the final argument still match:
		/// P0_562_0_100 passes 100 as its last value.
		/// </summary>
		public static ParameterAddress P0_562_0_100 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		100
	);

		public static ParameterAddress P0_562_0_101 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		101
	);

		public static ParameterAddress P0_562_0_102 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		102
	);

		/// <summary>
		/// Last entry of this run. The final argument stops at 103, so the run covers 3 through 103
		/// inclusive: (103 − 3) + 1 = 101 properties. Extending the run means adding P0_562_0_104
		/// in the same shape, with 104 as its last argument.
		/// </summary>
		public static ParameterAddress P0_562_0_103 => new ParameterAddress(
		"BOOL",
		0,
		562,
		0,
		103
	);
	}
}
