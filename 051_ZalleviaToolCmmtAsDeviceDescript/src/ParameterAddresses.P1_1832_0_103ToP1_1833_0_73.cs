/*
 * Exposes a fixed table of parameter addresses as static read-only properties, each of which
 * builds a ParameterAddress from five constant arguments whenever it is read. Every entry passes
 * the type tag "SINT32", then 1, a uint value, 0 and a ushort value, and its name is P1_ followed
 * by the last three of those numbers joined with underscores. The entries form one unbroken run:
 * the uint value 1832 with last values 103 through 127, then 1833 with last values 0 through 73,
 * ninety-nine properties in all. The properties shown store nothing between calls, so they can be
 * read in any order and from any thread without setup.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
  /// <summary>
  /// Accessor class containing all parameter addresses
  /// </summary>
  public static partial class ParameterAddresses
  {
    /// <summary>
    /// The body follows =&gt;, so this is a getter and not a field initializer: each read runs the
    /// constructor again. Two reads of P1_1832_0_103 therefore give two separately built values,
    /// and whether they compare equal rests on the equality ParameterAddress defines.
    /// </summary>
    public static ParameterAddress P1_1832_0_103 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)103);

    /// <summary>
    /// The explicit casts pin the argument types to ushort, uint, ushort and ushort, which selects
    /// the matching constructor. Because every operand is a constant, a literal outside the target
    /// range, such as (ushort)70000, is rejected at compile time instead of wrapping.
    /// </summary>
    public static ParameterAddress P1_1832_0_104 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)104);

    /// <summary>
    /// Name and arguments must stay in step: P1_1832_0_105 reads as 1, 1832, 0 and 105. Changing
    /// one literal without the name, or the reverse, makes the property hand out a different
    /// address than its name promises.
    /// </summary>
    public static ParameterAddress P1_1832_0_105 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)105);

    public static ParameterAddress P1_1832_0_106 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)106);

    public static ParameterAddress P1_1832_0_107 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)107);

    public static ParameterAddress P1_1832_0_108 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)108);

    /// <summary>
    /// Only the last argument varies between neighbouring 1832 entries. Here it is 109, six above
    /// the first entry's 103, matching the sixth step down the list.
    /// </summary>
    public static ParameterAddress P1_1832_0_109 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)109);

    public static ParameterAddress P1_1832_0_110 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)110);

    public static ParameterAddress P1_1832_0_111 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)111);

    public static ParameterAddress P1_1832_0_112 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)112);

    public static ParameterAddress P1_1832_0_113 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)113);

    public static ParameterAddress P1_1832_0_114 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)114);

    public static ParameterAddress P1_1832_0_115 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)115);

    /// <summary>
    /// Every entry repeats the type tag as a string literal, so the compiler does not check its
    /// spelling. A typo in one entry would build without error and only show where the text is
    /// read.
    /// </summary>
    public static ParameterAddress P1_1832_0_116 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)116);

    public static ParameterAddress P1_1832_0_117 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)117);

    public static ParameterAddress P1_1832_0_118 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)118);

    public static ParameterAddress P1_1832_0_119 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)119);

    /// <summary>
    /// Properties are public and static, so callers need no instance and write the full form
    /// ParameterAddresses.P1_1832_0_120 or bring the class in with a using static directive.
    /// </summary>
    public static ParameterAddress P1_1832_0_120 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)120);

    public static ParameterAddress P1_1832_0_121 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)121);

    public static ParameterAddress P1_1832_0_122 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)122);

    public static ParameterAddress P1_1832_0_123 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)123);

    public static ParameterAddress P1_1832_0_124 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)124);

    public static ParameterAddress P1_1832_0_125 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)125);

    public static ParameterAddress P1_1832_0_126 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)126);

    /// <summary>
    /// Last 1832 entry: the table holds no 1832 entry above 127. The next property keeps the same
    /// first, fourth and type arguments but moves the uint to 1833 and restarts the last value at
    /// 0, not 128.
    /// </summary>
    public static ParameterAddress P1_1832_0_127 => new ParameterAddress("SINT32", (ushort)1, (uint)1832, (ushort)0, (ushort)127);

    /// <summary>
    /// First 1833 entry. Code that walks the run in order has to switch from 1832 at last value 127
    /// to 1833 at last value 0 to stay contiguous with the entries above.
    /// </summary>
    public static ParameterAddress P1_1833_0_0 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)0);

    public static ParameterAddress P1_1833_0_1 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)1);

    public static ParameterAddress P1_1833_0_2 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)2);

    public static ParameterAddress P1_1833_0_3 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)3);

    public static ParameterAddress P1_1833_0_4 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)4);

    public static ParameterAddress P1_1833_0_5 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)5);

    public static ParameterAddress P1_1833_0_6 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)6);

    public static ParameterAddress P1_1833_0_7 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)7);

    public static ParameterAddress P1_1833_0_8 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)8);

    public static ParameterAddress P1_1833_0_9 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)9);

    /// <summary>
    /// From here the last value has two digits, and names carry no zero padding. Sorting names as
    /// text therefore differs from numeric order: P1_1833_0_10 sorts before P1_1833_0_2.
    /// </summary>
    public static ParameterAddress P1_1833_0_10 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)10);

    public static ParameterAddress P1_1833_0_11 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)11);

    public static ParameterAddress P1_1833_0_12 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)12);

    public static ParameterAddress P1_1833_0_13 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)13);

    public static ParameterAddress P1_1833_0_14 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)14);

    public static ParameterAddress P1_1833_0_15 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)15);

    public static ParameterAddress P1_1833_0_16 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)16);

    public static ParameterAddress P1_1833_0_17 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)17);

    public static ParameterAddress P1_1833_0_18 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)18);

    public static ParameterAddress P1_1833_0_19 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)19);

    /// <summary>
    /// A caller that needs this address many times, for example inside a loop, can read the
    /// property once into a local, since every read repeats the constructor call with identical
    /// arguments.
    /// </summary>
    public static ParameterAddress P1_1833_0_20 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)20);

    public static ParameterAddress P1_1833_0_21 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)21);

    public static ParameterAddress P1_1833_0_22 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)22);

    public static ParameterAddress P1_1833_0_23 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)23);

    public static ParameterAddress P1_1833_0_24 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)24);

    public static ParameterAddress P1_1833_0_25 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)25);

    public static ParameterAddress P1_1833_0_26 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)26);

    public static ParameterAddress P1_1833_0_27 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)27);

    public static ParameterAddress P1_1833_0_28 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)28);

    public static ParameterAddress P1_1833_0_29 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)29);

    public static ParameterAddress P1_1833_0_30 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)30);

    public static ParameterAddress P1_1833_0_31 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)31);

    /// <summary>
    /// Counting check for the run: last values 0 to 73 under 1833 give 74 entries, and 103 to 127
    /// under 1832 give 25, for 99 properties in total.
    /// </summary>
    public static ParameterAddress P1_1833_0_32 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)32);

    public static ParameterAddress P1_1833_0_33 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)33);

    public static ParameterAddress P1_1833_0_34 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)34);

    public static ParameterAddress P1_1833_0_35 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)35);

    public static ParameterAddress P1_1833_0_36 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)36);

    public static ParameterAddress P1_1833_0_37 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)37);

    public static ParameterAddress P1_1833_0_38 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)38);

    public static ParameterAddress P1_1833_0_39 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)39);

    public static ParameterAddress P1_1833_0_40 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)40);

    public static ParameterAddress P1_1833_0_41 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)41);

    public static ParameterAddress P1_1833_0_42 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)42);

    public static ParameterAddress P1_1833_0_43 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)43);

    /// <summary>
    /// The fourth argument is 0 in every entry, both under 1832 and 1833, so only the uint and the
    /// last value tell entries apart.
    /// </summary>
    public static ParameterAddress P1_1833_0_44 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)44);

    public static ParameterAddress P1_1833_0_45 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)45);

    public static ParameterAddress P1_1833_0_46 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)46);

    public static ParameterAddress P1_1833_0_47 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)47);

    public static ParameterAddress P1_1833_0_48 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)48);

    public static ParameterAddress P1_1833_0_49 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)49);

    public static ParameterAddress P1_1833_0_50 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)50);

    public static ParameterAddress P1_1833_0_51 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)51);

    /// <summary>
    /// Entries stay in ascending order of the last value, one per step. Keeping that order when
    /// adding an entry makes a gap or duplicate easy to spot by eye.
    /// </summary>
    public static ParameterAddress P1_1833_0_52 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)52);

    public static ParameterAddress P1_1833_0_53 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)53);

    public static ParameterAddress P1_1833_0_54 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)54);

    public static ParameterAddress P1_1833_0_55 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)55);

    public static ParameterAddress P1_1833_0_56 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)56);

    public static ParameterAddress P1_1833_0_57 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)57);

    public static ParameterAddress P1_1833_0_58 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)58);

    public static ParameterAddress P1_1833_0_59 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)59);

    public static ParameterAddress P1_1833_0_60 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)60);

    public static ParameterAddress P1_1833_0_61 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)61);

    public static ParameterAddress P1_1833_0_62 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)62);

    public static ParameterAddress P1_1833_0_63 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)63);

    /// <summary>
    /// Duplicate names cannot compile, but duplicate argument sets can: a second property built
    /// with 1, 1833, 0 and 64 under another name would be accepted and yield an equal address.
    /// </summary>
    public static ParameterAddress P1_1833_0_64 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)64);

    public static ParameterAddress P1_1833_0_65 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)65);

    public static ParameterAddress P1_1833_0_66 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)66);

    public static ParameterAddress P1_1833_0_67 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)67);

    public static ParameterAddress P1_1833_0_68 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)68);

    public static ParameterAddress P1_1833_0_69 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)69);

    public static ParameterAddress P1_1833_0_70 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)70);

    public static ParameterAddress P1_1833_0_71 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)71);

    public static ParameterAddress P1_1833_0_72 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)72);

    /// <summary>
    /// Final entry of the run. Extending it means adding P1_1833_0_74 with 74 as both the name
    /// suffix and the last argument, keeping the uint at 1833 and the other arguments as they are.
    /// </summary>
    public static ParameterAddress P1_1833_0_73 => new ParameterAddress("SINT32", (ushort)1, (uint)1833, (ushort)0, (ushort)73);
  }
}
