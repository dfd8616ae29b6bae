/*
 * Supplies 93 fixed parameter addresses as static read-only properties, named P1_1812_0_0 through
 * P1_1812_0_92. Each property calls the ParameterAddress constructor with the string
 * "RecordTableDataFieldUnion" and the numbers 1, 1812 and 0, followed by one last number that runs
 * from 0 to 92 with no gaps. Every read builds a new ParameterAddress instead of returning a
 * stored one, so the properties share no state and can be read in any order. Callers choose an
 * address by its property name, and the final digits of each name equal its last constructor
 * argument.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
  using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

  public static partial class ParameterAddresses
  {
    /// <summary>
    /// The last constructor argument matches the property's name suffix, so P1_1812_0_0 passes 0
    /// and P1_1812_0_47 passes 47. That gives ("RecordTableDataFieldUnion", 1, 1812, 0, 47). The
    /// compiler does not check that the name and the argument agree, so a wrong number in one entry
    /// still builds and makes that name return a different address.
    /// </summary>
    public static ParameterAddress P1_1812_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 0);
    /// <summary>
    /// Only the last argument changes between entries; the string and the first three numbers are
    /// the same in all 93 properties. The string is typed out again on each line, so a typo in one
    /// line changes the first argument for that address alone and goes unnoticed.
    /// </summary>
    public static ParameterAddress P1_1812_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 1);
    public static ParameterAddress P1_1812_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 2);
    public static ParameterAddress P1_1812_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 3);
    public static ParameterAddress P1_1812_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 4);
    public static ParameterAddress P1_1812_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 5);
    public static ParameterAddress P1_1812_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 6);
    public static ParameterAddress P1_1812_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 7);
    public static ParameterAddress P1_1812_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 8);
    public static ParameterAddress P1_1812_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 9);
    /// <summary>
    /// The suffix counts up by one on each line here, so a gap or a repeated number would show as a
    /// break in the sequence. A repeated number would give two differently named properties that
    /// build the same arguments.
    /// </summary>
    public static ParameterAddress P1_1812_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 10);
    public static ParameterAddress P1_1812_0_11 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 11);
    public static ParameterAddress P1_1812_0_12 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 12);
    public static ParameterAddress P1_1812_0_13 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 13);
    public static ParameterAddress P1_1812_0_14 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 14);
    public static ParameterAddress P1_1812_0_15 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 15);
    public static ParameterAddress P1_1812_0_16 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 16);
    public static ParameterAddress P1_1812_0_17 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 17);
    public static ParameterAddress P1_1812_0_18 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 18);
    public static ParameterAddress P1_1812_0_19 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 19);
    public static ParameterAddress P1_1812_0_20 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 20);
    public static ParameterAddress P1_1812_0_21 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 21);
    public static ParameterAddress P1_1812_0_22 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 22);
    public static ParameterAddress P1_1812_0_23 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 23);
    public static ParameterAddress P1_1812_0_24 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 24);
    public static ParameterAddress P1_1812_0_25 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 25);
    public static ParameterAddress P1_1812_0_26 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 26);
    public static ParameterAddress P1_1812_0_27 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 27);
    public static ParameterAddress P1_1812_0_28 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 28);
    public static ParameterAddress P1_1812_0_29 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 29);
    public static ParameterAddress P1_1812_0_30 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 30);
    public static ParameterAddress P1_1812_0_31 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 31);
    /// <summary>
    /// Each property is expression-bodied and has no setter, so callers cannot assign a different
    /// address to it. Any change made to the arguments here is what every caller gets on its next
    /// read, because no earlier result is kept anywhere.
    /// </summary>
    public static ParameterAddress P1_1812_0_32 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 32);
    public static ParameterAddress P1_1812_0_33 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 33);
    public static ParameterAddress P1_1812_0_34 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 34);
    public static ParameterAddress P1_1812_0_35 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 35);
    public static ParameterAddress P1_1812_0_36 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 36);
    public static ParameterAddress P1_1812_0_37 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 37);
    public static ParameterAddress P1_1812_0_38 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 38);
    public static ParameterAddress P1_1812_0_39 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 39);
    public static ParameterAddress P1_1812_0_40 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 40);
    public static ParameterAddress P1_1812_0_41 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 41);
    public static ParameterAddress P1_1812_0_42 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 42);
    public static ParameterAddress P1_1812_0_43 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 43);
    public static ParameterAddress P1_1812_0_44 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 44);
    public static ParameterAddress P1_1812_0_45 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 45);
    public static ParameterAddress P1_1812_0_46 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 46);
    public static ParameterAddress P1_1812_0_47 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 47);
    /// <summary>
    /// The properties sit on a static class and are read as ParameterAddresses.P1_1812_0_48. They
    /// need no instance and no set-up call before the first read.
    /// </summary>
    public static ParameterAddress P1_1812_0_48 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 48);
    public static ParameterAddress P1_1812_0_49 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 49);
    public static ParameterAddress P1_1812_0_50 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 50);
    public static ParameterAddress P1_1812_0_51 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 51);
    public static ParameterAddress P1_1812_0_52 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 52);
    public static ParameterAddress P1_1812_0_53 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 53);
    public static ParameterAddress P1_1812_0_54 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 54);
    public static ParameterAddress P1_1812_0_55 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 55);
    public static ParameterAddress P1_1812_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 56);
    public static ParameterAddress P1_1812_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 57);
    public static ParameterAddress P1_1812_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 58);
    public static ParameterAddress P1_1812_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 59);
    public static ParameterAddress P1_1812_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 60);
    public static ParameterAddress P1_1812_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 61);
    public static ParameterAddress P1_1812_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 62);
    public static ParameterAddress P1_1812_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 63);
    /// <summary>
    /// Reading the same property twice runs the constructor twice. A caller that compares two reads
    /// by reference, rather than by the values passed in, should not expect the two results to be
    /// the same object unless ParameterAddress itself ensures that.
    /// </summary>
    public static ParameterAddress P1_1812_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 64);
    public static ParameterAddress P1_1812_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 65);
    public static ParameterAddress P1_1812_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 66);
    public static ParameterAddress P1_1812_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 67);
    public static ParameterAddress P1_1812_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 68);
    public static ParameterAddress P1_1812_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 69);
    public static ParameterAddress P1_1812_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 70);
    public static ParameterAddress P1_1812_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 71);
    public static ParameterAddress P1_1812_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 72);
    public static ParameterAddress P1_1812_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 73);
    public static ParameterAddress P1_1812_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 74);
    public static ParameterAddress P1_1812_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 75);
    public static ParameterAddress P1_1812_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 76);
    public static ParameterAddress P1_1812_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 77);
    public static ParameterAddress P1_1812_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 78);
    public static ParameterAddress P1_1812_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 79);
    public static ParameterAddress P1_1812_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 80);
    public static ParameterAddress P1_1812_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 81);
    public static ParameterAddress P1_1812_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 82);
    public static ParameterAddress P1_1812_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 83);
    /// <summary>
    /// The name follows the argument order: the digits after P are the second argument, then come
    /// the third, fourth and fifth arguments, joined by underscores. Here that is 1, 1812, 0 and
    /// 84.
    /// </summary>
    public static ParameterAddress P1_1812_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 84);
    public static ParameterAddress P1_1812_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 85);
    public static ParameterAddress P1_1812_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 86);
    public static ParameterAddress P1_1812_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 87);
    public static ParameterAddress P1_1812_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 88);
    public static ParameterAddress P1_1812_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 89);
    public static ParameterAddress P1_1812_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 90);
    public static ParameterAddress P1_1812_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 91);
    /// <summary>
    /// This is the highest index shown, 92, which makes 93 entries counting index 0. A new entry
    /// after it would follow the same pattern, with the suffix and the last argument both set to
    /// 93.
    /// </summary>
    public static ParameterAddress P1_1812_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1812, 0, 92);
  }
}
