using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
	public static partial class ParameterAddresses
	{
		public static ParameterAddress P0_562_0_3 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 3
	);

		public static ParameterAddress P0_562_0_4 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 4
	);

		public static ParameterAddress P0_562_0_5 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 5
	);

		public static ParameterAddress P0_562_0_6 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 6
	);

		public static ParameterAddress P0_562_0_7 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 7
	);

		public static ParameterAddress P0_562_0_8 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 8
	);

		public static ParameterAddress P0_562_0_9 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 9
	);

		public static ParameterAddress P0_562_0_10 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 10
	);

		public static ParameterAddress P0_562_0_11 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 11
	);

		public static ParameterAddress P0_562_0_12 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 12
	);

		public static ParameterAddress P0_562_0_13 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 13
	);

		public static ParameterAddress P0_562_0_14 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 14
	);

		public static ParameterAddress P0_562_0_15 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 15
	);

		public static ParameterAddress P0_562_0_16 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 16
	);

		public static ParameterAddress P0_562_0_17 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 17
	);

		public static ParameterAddress P0_562_0_18 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 18
	);

		public static ParameterAddress P0_562_0_19 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 19
	);

		public static ParameterAddress P0_562_0_20 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 20
	);

		public static ParameterAddress P0_562_0_21 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 21
	);

		public static ParameterAddress P0_562_0_22 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 22
	);

		public static ParameterAddress P0_562_0_23 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 23
	);

		public static ParameterAddress P0_562_0_24 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 24
	);

		public static ParameterAddress P0_562_0_25 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 25
	);

		public static ParameterAddress P0_562_0_26 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 26
	);

		public static ParameterAddress P0_562_0_27 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 27
	);

		public static ParameterAddress P0_562_0_28 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 28
	);

		public static ParameterAddress P0_562_0_29 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 29
	);

		public static ParameterAddress P0_562_0_30 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 30
	);

		public static ParameterAddress P0_562_0_31 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 31
	);

		public static ParameterAddress P0_562_0_32 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 32
	);

		public static ParameterAddress P0_562_0_33 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 33
	);

		public static ParameterAddress P0_562_0_34 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 34
	);

		public static ParameterAddress P0_562_0_35 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 35
	);

		public static ParameterAddress P0_562_0_36 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 36
	);

		public static ParameterAddress P0_562_0_37 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 37
	);

		public static ParameterAddress P0_562_0_38 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 38
	);

		public static ParameterAddress P0_562_0_39 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 39
	);

		public static ParameterAddress P0_562_0_40 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 40
	);

		public static ParameterAddress P0_562_0_41 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 41
	);

		public static ParameterAddress P0_562_0_42 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 42
	);

		public static ParameterAddress P0_562_0_43 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 43
	);

		public static ParameterAddress P0_562_0_44 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 44
	);

		public static ParameterAddress P0_562_0_45 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 45
	);

		public static ParameterAddress P0_562_0_46 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 46
	);

		public static ParameterAddress P0_562_0_47 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 47
	);

		public static ParameterAddress P0_562_0_48 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 48
	);

		public static ParameterAddress P0_562_0_49 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 49
	);

		public static ParameterAddress P0_562_0_50 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 50
	);

		public static ParameterAddress P0_562_0_51 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 51
	);

		public static ParameterAddress P0_562_0_52 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 52
	);

		public static ParameterAddress P0_562_0_53 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 53
	);

		public static ParameterAddress P0_562_0_54 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 54
	);

		public static ParameterAddress P0_562_0_55 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 55
	);

		public static ParameterAddress P0_562_0_56 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 56
	);

		public static ParameterAddress P0_562_0_57 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 57
	);

		public static ParameterAddress P0_562_0_58 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 58
	);

		public static ParameterAddress P0_562_0_59 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 59
	);

		public static ParameterAddress P0_562_0_60 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 60
	);

		public static ParameterAddress P0_562_0_61 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 61
	);

		public static ParameterAddress P0_562_0_62 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 62
	);

		public static ParameterAddress P0_562_0_63 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 63
	);

		public static ParameterAddress P0_562_0_64 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 64
	);

		public static ParameterAddress P0_562_0_65 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 65
	);

		public static ParameterAddress P0_562_0_66 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 66
	);

		public static ParameterAddress P0_562_0_67 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 67
	);

		public static ParameterAddress P0_562_0_68 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 68
	);

		public static ParameterAddress P0_562_0_69 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 69
	);

		public static ParameterAddress P0_562_0_70 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 70
	);

		public static ParameterAddress P0_562_0_71 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 71
	);

		public static ParameterAddress P0_562_0_72 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 72
	);

		public static ParameterAddress P0_562_0_73 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 73
	);

		public static ParameterAddress P0_562_0_74 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 74
	);

		public static ParameterAddress P0_562_0_75 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 75
	);

		public static ParameterAddress P0_562_0_76 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 76
	);

		public static ParameterAddress P0_562_0_77 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 77
	);

		public static ParameterAddress P0_562_0_78 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 78
	);

		public static ParameterAddress P0_562_0_79 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 79
	);

		public static ParameterAddress P0_562_0_80 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 80
	);

		public static ParameterAddress P0_562_0_81 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 81
	);

		public static ParameterAddress P0_562_0_82 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 82
	);

		public static ParameterAddress P0_562_0_83 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 83
	);

		public static ParameterAddress P0_562_0_84 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 84
	);

		public static ParameterAddress P0_562_0_85 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 85
	);

		public static ParameterAddress P0_562_0_86 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 86
	);

		public static ParameterAddress P0_562_0_87 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 87
	);

		public static ParameterAddress P0_562_0_88 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 88
	);

		public static ParameterAddress P0_562_0_89 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 89
	);

		public static ParameterAddress P0_562_0_90 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 90
	);

		public static ParameterAddress P0_562_0_91 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 91
	);

		public static ParameterAddress P0_562_0_92 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 92
	);

		public static ParameterAddress P0_562_0_93 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 93
	);

		public static ParameterAddress P0_562_0_94 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 94
	);

		public static ParameterAddress P0_562_0_95 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 95
	);

		public static ParameterAddress P0_562_0_96 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 96
	);

		public static ParameterAddress P0_562_0_97 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 97
	);

		public static ParameterAddress P0_562_0_98 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 98
	);

		public static ParameterAddress P0_562_0_99 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 99
	);

		public static ParameterAddress P0_562_0_100 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 100
	);

		public static ParameterAddress P0_562_0_101 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 101
	);

		public static ParameterAddress P0_562_0_102 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 102
	);

		public static ParameterAddress P0_562_0_103 => new ParameterAddress(
		type: "BOOL",
		rw: 0,
		uiNr: 562,
		index: 0,
		bitNr: 103
	);
	}
}
