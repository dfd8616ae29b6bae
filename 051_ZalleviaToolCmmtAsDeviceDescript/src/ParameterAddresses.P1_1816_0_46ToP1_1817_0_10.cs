#pragma warning disable  0419, 1591, 1573, 1570, 1584, 1587 


#region Using Directives

using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;


#endregion

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
  public static partial class ParameterAddresses
  {
    /// <summary>
    /// As an expression-bodied property, this getter calls the ParameterAddress constructor on
    /// every read instead of storing one instance, so two reads give two separately constructed
    /// objects. The arguments are the name, then 1, 1816, 0 and 46, in the same order as the
    /// segments of P1_1816_0_46.
    /// </summary>
    public static ParameterAddress P1_1816_0_46 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 46);

    /// <summary>
    /// Each entry after the first differs from the one before only in the last argument, which
    /// rises by one. Here 46 becomes 47, while the name string and the first, third and fourth
    /// arguments stay the same.
    /// </summary>
    public static ParameterAddress P1_1816_0_47 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 47);

    public static ParameterAddress P1_1816_0_48 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 48);

    public static ParameterAddress P1_1816_0_49 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 49);

    public static ParameterAddress P1_1816_0_50 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 50);

    public static ParameterAddress P1_1816_0_51 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 51);

    public static ParameterAddress P1_1816_0_52 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 52);

    public static ParameterAddress P1_1816_0_53 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 53);

    public static ParameterAddress P1_1816_0_54 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 54);

    public static ParameterAddress P1_1816_0_55 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 55);

    public static ParameterAddress P1_1816_0_56 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 56);

    public static ParameterAddress P1_1816_0_57 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 57);

    public static ParameterAddress P1_1816_0_58 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 58);

    public static ParameterAddress P1_1816_0_59 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 59);

    public static ParameterAddress P1_1816_0_60 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 60);

    public static ParameterAddress P1_1816_0_61 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 61);

    public static ParameterAddress P1_1816_0_62 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 62);

    /// <summary>
    /// The name is a string literal repeated in every entry rather than a shared constant. Any
    /// change to it must therefore be made in each constructor call separately, or some addresses
    /// would carry a different name from the rest.
    /// </summary>
    public static ParameterAddress P1_1816_0_63 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 63);

    public static ParameterAddress P1_1816_0_64 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 64);

    public static ParameterAddress P1_1816_0_65 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 65);

    public static ParameterAddress P1_1816_0_66 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 66);

    public static ParameterAddress P1_1816_0_67 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 67);

    public static ParameterAddress P1_1816_0_68 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 68);

    public static ParameterAddress P1_1816_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 69);

    public static ParameterAddress P1_1816_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 70);

    public static ParameterAddress P1_1816_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 71);

    public static ParameterAddress P1_1816_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 72);

    public static ParameterAddress P1_1816_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 73);

    public static ParameterAddress P1_1816_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 74);

    public static ParameterAddress P1_1816_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 75);

    public static ParameterAddress P1_1816_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 76);

    public static ParameterAddress P1_1816_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 77);

    public static ParameterAddress P1_1816_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 78);

    public static ParameterAddress P1_1816_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 79);

    public static ParameterAddress P1_1816_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 80);

    public static ParameterAddress P1_1816_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 81);

    public static ParameterAddress P1_1816_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 82);

    public static ParameterAddress P1_1816_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 83);

    public static ParameterAddress P1_1816_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 84);

    public static ParameterAddress P1_1816_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 85);

    public static ParameterAddress P1_1816_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 86);

    public static ParameterAddress P1_1816_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 87);

    /// <summary>
    /// Keeping each property name in step with its arguments is a manual rule that the code does
    /// not check. An entry such as P1_1816_0_88 would still compile with a different final
    /// argument, so both must be edited together.
    /// </summary>
    public static ParameterAddress P1_1816_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 88);

    public static ParameterAddress P1_1816_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 89);

    public static ParameterAddress P1_1816_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 90);

    public static ParameterAddress P1_1816_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 91);

    public static ParameterAddress P1_1816_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 92);

    public static ParameterAddress P1_1816_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 93);

    public static ParameterAddress P1_1816_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 94);

    public static ParameterAddress P1_1816_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 95);

    public static ParameterAddress P1_1816_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 96);

    public static ParameterAddress P1_1816_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 97);

    public static ParameterAddress P1_1816_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 98);

    public static ParameterAddress P1_1816_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 99);

    /// <summary>
    /// From here on the last argument reaches 100, so the names carry a three-digit final segment.
    /// Sorting the names as text would then place P1_1816_0_100 before P1_1816_0_46, which does not
    /// match numeric order.
    /// </summary>
    public static ParameterAddress P1_1816_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 100);

    public static ParameterAddress P1_1816_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 101);

    public static ParameterAddress P1_1816_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 102);

    public static ParameterAddress P1_1816_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 103);

    public static ParameterAddress P1_1816_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 104);

    public static ParameterAddress P1_1816_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 105);

    public static ParameterAddress P1_1816_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 106);

    public static ParameterAddress P1_1816_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 107);

    public static ParameterAddress P1_1816_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 108);

    public static ParameterAddress P1_1816_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 109);

    public static ParameterAddress P1_1816_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 110);

    public static ParameterAddress P1_1816_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 111);

    public static ParameterAddress P1_1816_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 112);

    /// <summary>
    /// The class is static and the properties are static, so this address is read as
    /// ParameterAddresses.P1_1816_0_113 without creating an instance. The getter takes no
    /// parameters, so the address it returns is fixed by these literals alone.
    /// </summary>
    public static ParameterAddress P1_1816_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 113);

    public static ParameterAddress P1_1816_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 114);

    public static ParameterAddress P1_1816_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 115);

    public static ParameterAddress P1_1816_0_116 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 116);

    public static ParameterAddress P1_1816_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 117);

    public static ParameterAddress P1_1816_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 118);

    public static ParameterAddress P1_1816_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 119);

    public static ParameterAddress P1_1816_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 120);

    public static ParameterAddress P1_1816_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 121);

    public static ParameterAddress P1_1816_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 122);

    public static ParameterAddress P1_1816_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 123);

    public static ParameterAddress P1_1816_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 124);

    public static ParameterAddress P1_1816_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 125);

    public static ParameterAddress P1_1816_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 126);

    /// <summary>
    /// 127 is the highest last argument used with 1816 in this class, so the 1816 run spans 46 to
    /// 127, which is 82 entries.
    /// </summary>
    public static ParameterAddress P1_1816_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 127);

    /// <summary>
    /// After 1816 with 127, the run continues by raising the third argument to 1817 and restarting
    /// the last argument at 0. P1_1816_0_127 is therefore followed directly by P1_1817_0_0.
    /// </summary>
    public static ParameterAddress P1_1817_0_0 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 0);

    /// <summary>
    /// The 1817 entries follow the same pattern as the 1816 ones: only the last argument changes,
    /// rising one at a time, while the name, the 1 and the 0 stay fixed.
    /// </summary>
    public static ParameterAddress P1_1817_0_1 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 1);

    public static ParameterAddress P1_1817_0_2 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 2);

    public static ParameterAddress P1_1817_0_3 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 3);

    public static ParameterAddress P1_1817_0_4 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 4);

    public static ParameterAddress P1_1817_0_5 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 5);

    public static ParameterAddress P1_1817_0_6 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 6);

    public static ParameterAddress P1_1817_0_7 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 7);

    public static ParameterAddress P1_1817_0_8 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 8);

    public static ParameterAddress P1_1817_0_9 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 9);

    /// <summary>
    /// The 1817 run ends at a last argument of 10, giving 11 entries from 0 to 10. P1_1817_0_10 is
    /// the final address in this class declaration.
    /// </summary>
    public static ParameterAddress P1_1817_0_10 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1817, 0, 10);

  }
}
