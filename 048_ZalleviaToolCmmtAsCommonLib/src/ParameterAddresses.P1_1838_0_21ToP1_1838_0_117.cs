/*
 * Builds a fixed set of ParameterAddress values for the group "MMBufferMode", with one read-only
 * static property per address. Every property passes the same group string and the same leading
 * numbers 1, 1838 and 0, and differs only in the last number, which runs without gaps from 21 to
 * 117, giving 97 properties. Each property name spells out its four numbers after a P, joined by
 * underscores, so a caller picks an address by name at compile time. No field backs any property,
 * so no state is shared between reads and calls can come in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {

        #region "Group: "MMBufferMode"

		/// <summary>
		/// First entry of the run: the name P1_1838_0_21 maps to the arguments 1, 1838, 0 and 21.
		/// The trailing segment of each name is meant to equal the last constructor argument, but
		/// nothing checks this, so keep the two in step when adding or editing an entry. The
		/// expression body (=&gt;) runs the constructor on every access instead of returning one
		/// stored instance.
		/// </summary>
		public static ParameterAddress P1_1838_0_21 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 21);

		/// <summary>
		/// Each step down the list raises only the last argument by one. Here 21 becomes 22, while
		/// the group name and the numbers 1, 1838 and 0 stay the same.
		/// </summary>
		public static ParameterAddress P1_1838_0_22 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 22);

		public static ParameterAddress P1_1838_0_23 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 23);

		public static ParameterAddress P1_1838_0_24 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 24);

		public static ParameterAddress P1_1838_0_25 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 25);

		public static ParameterAddress P1_1838_0_26 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 26);

		public static ParameterAddress P1_1838_0_27 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 27);

		public static ParameterAddress P1_1838_0_28 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 28);

		public static ParameterAddress P1_1838_0_29 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 29);

		public static ParameterAddress P1_1838_0_30 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 30);

		public static ParameterAddress P1_1838_0_31 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 31);

		public static ParameterAddress P1_1838_0_32 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 32);

		public static ParameterAddress P1_1838_0_33 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 33);

		public static ParameterAddress P1_1838_0_34 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 34);

		public static ParameterAddress P1_1838_0_35 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 35);

		public static ParameterAddress P1_1838_0_36 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 36);

		public static ParameterAddress P1_1838_0_37 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 37);

		public static ParameterAddress P1_1838_0_38 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 38);

		public static ParameterAddress P1_1838_0_39 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 39);

		public static ParameterAddress P1_1838_0_40 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 40);

		/// <summary>
		/// Reading P1_1838_0_41 twice yields two separately constructed values. Code that compares
		/// them depends on how ParameterAddress defines equality, because there is no single shared
		/// object behind the property.
		/// </summary>
		public static ParameterAddress P1_1838_0_41 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 41);

		public static ParameterAddress P1_1838_0_42 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 42);

		public static ParameterAddress P1_1838_0_43 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 43);

		public static ParameterAddress P1_1838_0_44 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 44);

		public static ParameterAddress P1_1838_0_45 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 45);

		public static ParameterAddress P1_1838_0_46 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 46);

		public static ParameterAddress P1_1838_0_47 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 47);

		public static ParameterAddress P1_1838_0_48 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 48);

		public static ParameterAddress P1_1838_0_49 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 49);

		public static ParameterAddress P1_1838_0_50 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 50);

		public static ParameterAddress P1_1838_0_51 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 51);

		public static ParameterAddress P1_1838_0_52 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 52);

		public static ParameterAddress P1_1838_0_53 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 53);

		public static ParameterAddress P1_1838_0_54 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 54);

		public static ParameterAddress P1_1838_0_55 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 55);

		public static ParameterAddress P1_1838_0_56 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 56);

		public static ParameterAddress P1_1838_0_57 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 57);

		public static ParameterAddress P1_1838_0_58 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 58);

		public static ParameterAddress P1_1838_0_59 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 59);

		public static ParameterAddress P1_1838_0_60 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 60);

		public static ParameterAddress P1_1838_0_61 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 61);

		public static ParameterAddress P1_1838_0_62 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 62);

		public static ParameterAddress P1_1838_0_63 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 63);

		/// <summary>
		/// An entry's position in the run is its last argument minus 20. For P1_1838_0_64 that is
		/// 64 − 20 = 44, so it is the 44th of the 97 properties.
		/// </summary>
		public static ParameterAddress P1_1838_0_64 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 64);

		public static ParameterAddress P1_1838_0_65 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 65);

		public static ParameterAddress P1_1838_0_66 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 66);

		public static ParameterAddress P1_1838_0_67 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 67);

		public static ParameterAddress P1_1838_0_68 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 68);

		public static ParameterAddress P1_1838_0_69 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 69);

		/// <summary>
		/// The class is static and the property takes no arguments, so no instance is needed.
		/// Reading ParameterAddresses.P1_1838_0_70 directly constructs the address whose last
		/// number is 70.
		/// </summary>
		public static ParameterAddress P1_1838_0_70 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 70);

		public static ParameterAddress P1_1838_0_71 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 71);

		public static ParameterAddress P1_1838_0_72 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 72);

		public static ParameterAddress P1_1838_0_73 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 73);

		public static ParameterAddress P1_1838_0_74 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 74);

		public static ParameterAddress P1_1838_0_75 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 75);

		public static ParameterAddress P1_1838_0_76 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 76);

		public static ParameterAddress P1_1838_0_77 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 77);

		public static ParameterAddress P1_1838_0_78 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 78);

		public static ParameterAddress P1_1838_0_79 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 79);

		public static ParameterAddress P1_1838_0_80 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 80);

		public static ParameterAddress P1_1838_0_81 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 81);

		public static ParameterAddress P1_1838_0_82 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 82);

		/// <summary>
		/// The group string "MMBufferMode" is written out literally in every entry rather than
		/// taken from a shared constant. Renaming the group therefore means editing all 97 lines,
		/// or the entries will no longer match each other and the region label.
		/// </summary>
		public static ParameterAddress P1_1838_0_83 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 83);

		public static ParameterAddress P1_1838_0_84 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 84);

		public static ParameterAddress P1_1838_0_85 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 85);

		public static ParameterAddress P1_1838_0_86 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 86);

		public static ParameterAddress P1_1838_0_87 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 87);

		public static ParameterAddress P1_1838_0_88 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 88);

		public static ParameterAddress P1_1838_0_89 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 89);

		public static ParameterAddress P1_1838_0_90 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 90);

		public static ParameterAddress P1_1838_0_91 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 91);

		public static ParameterAddress P1_1838_0_92 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 92);

		public static ParameterAddress P1_1838_0_93 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 93);

		public static ParameterAddress P1_1838_0_94 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 94);

		public static ParameterAddress P1_1838_0_95 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 95);

		public static ParameterAddress P1_1838_0_96 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 96);

		public static ParameterAddress P1_1838_0_97 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 97);

		public static ParameterAddress P1_1838_0_98 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 98);

		/// <summary>
		/// From 99 to 100 the final segment grows from two digits to three. Sorting the names as
		/// text therefore puts P1_1838_0_100 before P1_1838_0_21, because '1' sorts before '2',
		/// while this list follows numeric order.
		/// </summary>
		public static ParameterAddress P1_1838_0_99 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 99);

		public static ParameterAddress P1_1838_0_100 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 100);

		public static ParameterAddress P1_1838_0_101 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 101);

		public static ParameterAddress P1_1838_0_102 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 102);

		public static ParameterAddress P1_1838_0_103 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 103);

		public static ParameterAddress P1_1838_0_104 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 104);

		public static ParameterAddress P1_1838_0_105 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 105);

		public static ParameterAddress P1_1838_0_106 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 106);

		public static ParameterAddress P1_1838_0_107 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 107);

		public static ParameterAddress P1_1838_0_108 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 108);

		public static ParameterAddress P1_1838_0_109 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 109);

		public static ParameterAddress P1_1838_0_110 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 110);

		public static ParameterAddress P1_1838_0_111 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 111);

		public static ParameterAddress P1_1838_0_112 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 112);

		public static ParameterAddress P1_1838_0_113 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 113);

		public static ParameterAddress P1_1838_0_114 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 114);

		public static ParameterAddress P1_1838_0_115 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 115);

		public static ParameterAddress P1_1838_0_116 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 116);

		/// <summary>
		/// Last entry: the run ends at 117, so it holds 117 − 21 + 1 = 97 addresses. To extend the
		/// group, append P1_1838_0_118 and onward, each with a final argument that matches its
		/// name.
		/// </summary>
		public static ParameterAddress P1_1838_0_117 => new ParameterAddress("MMBufferMode", 1, 1838, 0, 117);

        #endregion
    }
}
