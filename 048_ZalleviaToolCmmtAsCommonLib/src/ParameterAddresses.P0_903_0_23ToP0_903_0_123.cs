/*
 * Exposes a contiguous run of fixed parameter addresses as static read-only properties. Each one
 * builds a ParameterAddress from the literal "CHAR", the numbers 0, 903 and 0, and a final number
 * from 23 to 123 that matches the property name's suffix. No getter reads or writes a field, and
 * each read constructs its object afresh, so callers need no setup step or call order and can read
 * any property at any time. The class is static and partial, so the compiler merges these members
 * with any other partial declaration of ParameterAddresses in the same namespace and assembly.
 * Callers reach them as ParameterAddresses.P0_903_0_n.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib {
	public static partial class ParameterAddresses {
		/// <summary>
		/// The naming rule can be read off this line: P0_903_0_23 is a leading P followed by the
		/// four numeric constructor arguments 0, 903, 0 and 23 joined with underscores, and the
		/// "CHAR" string does not appear in the name. The getter has no backing field, so reading
		/// it twice, for example once to store and once to compare, runs the constructor twice;
		/// keep a local variable if one instance should be reused.
		/// </summary>
		public static ParameterAddress P0_903_0_23 { get { return new ParameterAddress("CHAR", 0, 903, 0, 23); } }
		/// <summary>
		/// From here on only the last argument changes, rising by one per property. Anyone adding
		/// or editing an address in this run must keep the name suffix and that argument in step.
		/// Nothing in the code checks that they agree, and a mismatch would silently hand out the
		/// wrong address under a plausible name.
		/// </summary>
		public static ParameterAddress P0_903_0_24 { get { return new ParameterAddress("CHAR", 0, 903, 0, 24); } }
		public static ParameterAddress P0_903_0_25 { get { return new ParameterAddress("CHAR", 0, 903, 0, 25); } }
		public static ParameterAddress P0_903_0_26 { get { return new ParameterAddress("CHAR", 0, 903, 0, 26); } }
		public static ParameterAddress P0_903_0_27 { get { return new ParameterAddress("CHAR", 0, 903, 0, 27); } }
		public static ParameterAddress P0_903_0_28 { get { return new ParameterAddress("CHAR", 0, 903, 0, 28); } }
		public static ParameterAddress P0_903_0_29 { get { return new ParameterAddress("CHAR", 0, 903, 0, 29); } }
		public static ParameterAddress P0_903_0_30 { get { return new ParameterAddress("CHAR", 0, 903, 0, 30); } }
		public static ParameterAddress P0_903_0_31 { get { return new ParameterAddress("CHAR", 0, 903, 0, 31); } }
		public static ParameterAddress P0_903_0_32 { get { return new ParameterAddress("CHAR", 0, 903, 0, 32); } }
		public static ParameterAddress P0_903_0_33 { get { return new ParameterAddress("CHAR", 0, 903, 0, 33); } }
		public static ParameterAddress P0_903_0_34 { get { return new ParameterAddress("CHAR", 0, 903, 0, 34); } }
		public static ParameterAddress P0_903_0_35 { get { return new ParameterAddress("CHAR", 0, 903, 0, 35); } }
		public static ParameterAddress P0_903_0_36 { get { return new ParameterAddress("CHAR", 0, 903, 0, 36); } }
		public static ParameterAddress P0_903_0_37 { get { return new ParameterAddress("CHAR", 0, 903, 0, 37); } }
		public static ParameterAddress P0_903_0_38 { get { return new ParameterAddress("CHAR", 0, 903, 0, 38); } }
		public static ParameterAddress P0_903_0_39 { get { return new ParameterAddress("CHAR", 0, 903, 0, 39); } }
		public static ParameterAddress P0_903_0_40 { get { return new ParameterAddress("CHAR", 0, 903, 0, 40); } }
		public static ParameterAddress P0_903_0_41 { get { return new ParameterAddress("CHAR", 0, 903, 0, 41); } }
		public static ParameterAddress P0_903_0_42 { get { return new ParameterAddress("CHAR", 0, 903, 0, 42); } }
		public static ParameterAddress P0_903_0_43 { get { return new ParameterAddress("CHAR", 0, 903, 0, 43); } }
		public static ParameterAddress P0_903_0_44 { get { return new ParameterAddress("CHAR", 0, 903, 0, 44); } }
		public static ParameterAddress P0_903_0_45 { get { return new ParameterAddress("CHAR", 0, 903, 0, 45); } }
		public static ParameterAddress P0_903_0_46 { get { return new ParameterAddress("CHAR", 0, 903, 0, 46); } }
		/// <summary>
		/// The run has no gaps: every integer from 23 through 123 has exactly one property, 101 in
		/// all, declared in ascending order. Code that steps through these addresses by number, for
		/// example from 47 to 48, can rely on both properties existing here.
		/// </summary>
		public static ParameterAddress P0_903_0_47 { get { return new ParameterAddress("CHAR", 0, 903, 0, 47); } }
		public static ParameterAddress P0_903_0_48 { get { return new ParameterAddress("CHAR", 0, 903, 0, 48); } }
		public static ParameterAddress P0_903_0_49 { get { return new ParameterAddress("CHAR", 0, 903, 0, 49); } }
		public static ParameterAddress P0_903_0_50 { get { return new ParameterAddress("CHAR", 0, 903, 0, 50); } }
		public static ParameterAddress P0_903_0_51 { get { return new ParameterAddress("CHAR", 0, 903, 0, 51); } }
		public static ParameterAddress P0_903_0_52 { get { return new ParameterAddress("CHAR", 0, 903, 0, 52); } }
		public static ParameterAddress P0_903_0_53 { get { return new ParameterAddress("CHAR", 0, 903, 0, 53); } }
		public static ParameterAddress P0_903_0_54 { get { return new ParameterAddress("CHAR", 0, 903, 0, 54); } }
		public static ParameterAddress P0_903_0_55 { get { return new ParameterAddress("CHAR", 0, 903, 0, 55); } }
		public static ParameterAddress P0_903_0_56 { get { return new ParameterAddress("CHAR", 0, 903, 0, 56); } }
		public static ParameterAddress P0_903_0_57 { get { return new ParameterAddress("CHAR", 0, 903, 0, 57); } }
		public static ParameterAddress P0_903_0_58 { get { return new ParameterAddress("CHAR", 0, 903, 0, 58); } }
		public static ParameterAddress P0_903_0_59 { get { return new ParameterAddress("CHAR", 0, 903, 0, 59); } }
		public static ParameterAddress P0_903_0_60 { get { return new ParameterAddress("CHAR", 0, 903, 0, 60); } }
		public static ParameterAddress P0_903_0_61 { get { return new ParameterAddress("CHAR", 0, 903, 0, 61); } }
		/// <summary>
		/// Each property is get-only, so callers cannot replace the address it yields. Because
		/// every read returns a newly constructed object, a caller that changes the object it
		/// received affects only its own copy; the next read of P0_903_0_62 builds a new one from
		/// the same literal arguments.
		/// </summary>
		public static ParameterAddress P0_903_0_62 { get { return new ParameterAddress("CHAR", 0, 903, 0, 62); } }
		public static ParameterAddress P0_903_0_63 { get { return new ParameterAddress("CHAR", 0, 903, 0, 63); } }
		public static ParameterAddress P0_903_0_64 { get { return new ParameterAddress("CHAR", 0, 903, 0, 64); } }
		public static ParameterAddress P0_903_0_65 { get { return new ParameterAddress("CHAR", 0, 903, 0, 65); } }
		public static ParameterAddress P0_903_0_66 { get { return new ParameterAddress("CHAR", 0, 903, 0, 66); } }
		public static ParameterAddress P0_903_0_67 { get { return new ParameterAddress("CHAR", 0, 903, 0, 67); } }
		public static ParameterAddress P0_903_0_68 { get { return new ParameterAddress("CHAR", 0, 903, 0, 68); } }
		public static ParameterAddress P0_903_0_69 { get { return new ParameterAddress("CHAR", 0, 903, 0, 69); } }
		public static ParameterAddress P0_903_0_70 { get { return new ParameterAddress("CHAR", 0, 903, 0, 70); } }
		public static ParameterAddress P0_903_0_71 { get { return new ParameterAddress("CHAR", 0, 903, 0, 71); } }
		public static ParameterAddress P0_903_0_72 { get { return new ParameterAddress("CHAR", 0, 903, 0, 72); } }
		public static ParameterAddress P0_903_0_73 { get { return new ParameterAddress("CHAR", 0, 903, 0, 73); } }
		public static ParameterAddress P0_903_0_74 { get { return new ParameterAddress("CHAR", 0, 903, 0, 74); } }
		public static ParameterAddress P0_903_0_75 { get { return new ParameterAddress("CHAR", 0, 903, 0, 75); } }
		public static ParameterAddress P0_903_0_76 { get { return new ParameterAddress("CHAR", 0, 903, 0, 76); } }
		public static ParameterAddress P0_903_0_77 { get { return new ParameterAddress("CHAR", 0, 903, 0, 77); } }
		public static ParameterAddress P0_903_0_78 { get { return new ParameterAddress("CHAR", 0, 903, 0, 78); } }
		public static ParameterAddress P0_903_0_79 { get { return new ParameterAddress("CHAR", 0, 903, 0, 79); } }
		public static ParameterAddress P0_903_0_80 { get { return new ParameterAddress("CHAR", 0, 903, 0, 80); } }
		public static ParameterAddress P0_903_0_81 { get { return new ParameterAddress("CHAR", 0, 903, 0, 81); } }
		public static ParameterAddress P0_903_0_82 { get { return new ParameterAddress("CHAR", 0, 903, 0, 82); } }
		public static ParameterAddress P0_903_0_83 { get { return new ParameterAddress("CHAR", 0, 903, 0, 83); } }
		public static ParameterAddress P0_903_0_84 { get { return new ParameterAddress("CHAR", 0, 903, 0, 84); } }
		public static ParameterAddress P0_903_0_85 { get { return new ParameterAddress("CHAR", 0, 903, 0, 85); } }
		public static ParameterAddress P0_903_0_86 { get { return new ParameterAddress("CHAR", 0, 903, 0, 86); } }
		/// <summary>
		/// The getters share no state with each other, so reads from several threads do not
		/// interfere through this class. Each thread receives its own object from the constructor
		/// call in the getter it reads.
		/// </summary>
		public static ParameterAddress P0_903_0_87 { get { return new ParameterAddress("CHAR", 0, 903, 0, 87); } }
		public static ParameterAddress P0_903_0_88 { get { return new ParameterAddress("CHAR", 0, 903, 0, 88); } }
		public static ParameterAddress P0_903_0_89 { get { return new ParameterAddress("CHAR", 0, 903, 0, 89); } }
		public static ParameterAddress P0_903_0_90 { get { return new ParameterAddress("CHAR", 0, 903, 0, 90); } }
		public static ParameterAddress P0_903_0_91 { get { return new ParameterAddress("CHAR", 0, 903, 0, 91); } }
		public static ParameterAddress P0_903_0_92 { get { return new ParameterAddress("CHAR", 0, 903, 0, 92); } }
		public static ParameterAddress P0_903_0_93 { get { return new ParameterAddress("CHAR", 0, 903, 0, 93); } }
		public static ParameterAddress P0_903_0_94 { get { return new ParameterAddress("CHAR", 0, 903, 0, 94); } }
		public static ParameterAddress P0_903_0_95 { get { return new ParameterAddress("CHAR", 0, 903, 0, 95); } }
		public static ParameterAddress P0_903_0_96 { get { return new ParameterAddress("CHAR", 0, 903, 0, 96); } }
		public static ParameterAddress P0_903_0_97 { get { return new ParameterAddress("CHAR", 0, 903, 0, 97); } }
		public static ParameterAddress P0_903_0_98 { get { return new ParameterAddress("CHAR", 0, 903, 0, 98); } }
		public static ParameterAddress P0_903_0_99 { get { return new ParameterAddress("CHAR", 0, 903, 0, 99); } }
		/// <summary>
		/// At 100 the suffix widens to three digits, so names no longer sort as text in numeric
		/// order. Compared character by character, "P0_903_0_100" comes before "P0_903_0_23",
		/// because at the first differing position '1' precedes '2'. Anything that orders these
		/// properties by name must parse the trailing number to get 23 first and 123 last.
		/// </summary>
		public static ParameterAddress P0_903_0_100 { get { return new ParameterAddress("CHAR", 0, 903, 0, 100); } }
		public static ParameterAddress P0_903_0_101 { get { return new ParameterAddress("CHAR", 0, 903, 0, 101); } }
		public static ParameterAddress P0_903_0_102 { get { return new ParameterAddress("CHAR", 0, 903, 0, 102); } }
		public static ParameterAddress P0_903_0_103 { get { return new ParameterAddress("CHAR", 0, 903, 0, 103); } }
		public static ParameterAddress P0_903_0_104 { get { return new ParameterAddress("CHAR", 0, 903, 0, 104); } }
		public static ParameterAddress P0_903_0_105 { get { return new ParameterAddress("CHAR", 0, 903, 0, 105); } }
		public static ParameterAddress P0_903_0_106 { get { return new ParameterAddress("CHAR", 0, 903, 0, 106); } }
		public static ParameterAddress P0_903_0_107 { get { return new ParameterAddress("CHAR", 0, 903, 0, 107); } }
		public static ParameterAddress P0_903_0_108 { get { return new ParameterAddress("CHAR", 0, 903, 0, 108); } }
		public static ParameterAddress P0_903_0_109 { get { return new ParameterAddress("CHAR", 0, 903, 0, 109); } }
		public static ParameterAddress P0_903_0_110 { get { return new ParameterAddress("CHAR", 0, 903, 0, 110); } }
		public static ParameterAddress P0_903_0_111 { get { return new ParameterAddress("CHAR", 0, 903, 0, 111); } }
		public static ParameterAddress P0_903_0_112 { get { return new ParameterAddress("CHAR", 0, 903, 0, 112); } }
		public static ParameterAddress P0_903_0_113 { get { return new ParameterAddress("CHAR", 0, 903, 0, 113); } }
		public static ParameterAddress P0_903_0_114 { get { return new ParameterAddress("CHAR", 0, 903, 0, 114); } }
		public static ParameterAddress P0_903_0_115 { get { return new ParameterAddress("CHAR", 0, 903, 0, 115); } }
		public static ParameterAddress P0_903_0_116 { get { return new ParameterAddress("CHAR", 0, 903, 0, 116); } }
		public static ParameterAddress P0_903_0_117 { get { return new ParameterAddress("CHAR", 0, 903, 0, 117); } }
		public static ParameterAddress P0_903_0_118 { get { return new ParameterAddress("CHAR", 0, 903, 0, 118); } }
		public static ParameterAddress P0_903_0_119 { get { return new ParameterAddress("CHAR", 0, 903, 0, 119); } }
		public static ParameterAddress P0_903_0_120 { get { return new ParameterAddress("CHAR", 0, 903, 0, 120); } }
		public static ParameterAddress P0_903_0_121 { get { return new ParameterAddress("CHAR", 0, 903, 0, 121); } }
		public static ParameterAddress P0_903_0_122 { get { return new ParameterAddress("CHAR", 0, 903, 0, 122); } }
		/// <summary>
		/// This is the highest final argument in the run. A property for 124, whether added here or
		/// in another partial declaration of ParameterAddresses, must use a name not already taken,
		/// because the compiler rejects two members with the same name across partial declarations
		/// of one class.
		/// </summary>
		public static ParameterAddress P0_903_0_123 { get { return new ParameterAddress("CHAR", 0, 903, 0, 123); } }
	}
}
