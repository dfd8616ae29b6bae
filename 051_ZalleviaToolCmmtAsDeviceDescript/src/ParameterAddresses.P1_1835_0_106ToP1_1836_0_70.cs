/*
 * Supplies named, read-only accessors for a run of parameter addresses, each built from the same
 * text label "RecordTableDataFieldUnion" followed by four numbers: a leading 1, an index, a 0 and
 * a sub-index. The run covers index 1835 with sub-indices 106 through 127 (22 entries), then index
 * 1836 with sub-indices 0 through 70 (71 entries), 93 properties in all. Nothing is stored, so no
 * state is shared between the properties and they can be read in any order. Because the class is
 * partial, all its declarations share one set of member names, so a name used here cannot appear
 * in any other declaration of it.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
  using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

  public static partial class ParameterAddresses 
  {
    /// <summary>
    /// The property name lists the four numeric constructor arguments in order, separated by
    /// underscores. P1_1835_0_106 reads as 1, 1835, 0, 106, which is exactly what its getter passes
    /// after the label. Nothing checks that a name and its arguments agree, so any added or edited
    /// entry must keep the two in step by hand.
    /// </summary>
    public static ParameterAddress P1_1835_0_106
    {
      // The getter calls the ParameterAddress constructor on every read instead of returning a
      // value held in a static field. Each access therefore runs the constructor again and gets a
      // value made at that moment, and no field holds an instance that callers share.
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 106); }
    }

    /// <summary>
    /// Consecutive entries differ only in the last number, which rises by one: 106, then 107, then
    /// 108. The label, the leading 1, the index 1835 and the 0 stay unchanged.
    /// </summary>
    public static ParameterAddress P1_1835_0_107
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 107); }
    }

    public static ParameterAddress P1_1835_0_108
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 108); }
    }

    public static ParameterAddress P1_1835_0_109
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 109); }
    }

    public static ParameterAddress P1_1835_0_110
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 110); }
    }

    public static ParameterAddress P1_1835_0_111
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 111); }
    }

    public static ParameterAddress P1_1835_0_112
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 112); }
    }

    public static ParameterAddress P1_1835_0_113
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 113); }
    }

    public static ParameterAddress P1_1835_0_114
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 114); }
    }

    public static ParameterAddress P1_1835_0_115
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 115); }
    }

    public static ParameterAddress P1_1835_0_116
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 116); }
    }

    /// <summary>
    /// To find the property for a given address in this range, write P and then join the four
    /// numbers with underscores. For example, index 1835 with sub-index 117 gives P1_1835_0_117.
    /// </summary>
    public static ParameterAddress P1_1835_0_117
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 117); }
    }

    public static ParameterAddress P1_1835_0_118
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 118); }
    }

    public static ParameterAddress P1_1835_0_119
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 119); }
    }

    public static ParameterAddress P1_1835_0_120
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 120); }
    }

    public static ParameterAddress P1_1835_0_121
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 121); }
    }

    public static ParameterAddress P1_1835_0_122
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 122); }
    }

    public static ParameterAddress P1_1835_0_123
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 123); }
    }

    public static ParameterAddress P1_1835_0_124
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 124); }
    }

    public static ParameterAddress P1_1835_0_125
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 125); }
    }

    public static ParameterAddress P1_1835_0_126
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 126); }
    }

    /// <summary>
    /// Sub-index 127 is the last entry under index 1835 in this run. The next property does not
    /// continue with 128; it switches to index 1836 and restarts the sub-index at 0.
    /// </summary>
    public static ParameterAddress P1_1835_0_127
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 127); }
    }

    /// <summary>
    /// From here the index argument becomes 1836 while the leading 1 and the 0 stay as before. The
    /// sub-index counts up from 0, so P1_1836_0_0 through P1_1836_0_70 cover 71 consecutive
    /// addresses.
    /// </summary>
    public static ParameterAddress P1_1836_0_0
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 0); }
    }

    public static ParameterAddress P1_1836_0_1
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 1); }
    }

    public static ParameterAddress P1_1836_0_2
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 2); }
    }

    public static ParameterAddress P1_1836_0_3
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 3); }
    }

    public static ParameterAddress P1_1836_0_4
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 4); }
    }

    public static ParameterAddress P1_1836_0_5
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 5); }
    }

    public static ParameterAddress P1_1836_0_6
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 6); }
    }

    public static ParameterAddress P1_1836_0_7
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 7); }
    }

    public static ParameterAddress P1_1836_0_8
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 8); }
    }

    public static ParameterAddress P1_1836_0_9
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 9); }
    }

    /// <summary>
    /// Multi-digit sub-indices appear in the name without padding: the property is P1_1836_0_10,
    /// not P1_1836_0_010. The integer literal it passes matches the digits in the name.
    /// </summary>
    public static ParameterAddress P1_1836_0_10
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 10); }
    }

    public static ParameterAddress P1_1836_0_11
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 11); }
    }

    public static ParameterAddress P1_1836_0_12
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 12); }
    }

    public static ParameterAddress P1_1836_0_13
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 13); }
    }

    public static ParameterAddress P1_1836_0_14
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 14); }
    }

    public static ParameterAddress P1_1836_0_15
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 15); }
    }

    public static ParameterAddress P1_1836_0_16
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 16); }
    }

    public static ParameterAddress P1_1836_0_17
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 17); }
    }

    public static ParameterAddress P1_1836_0_18
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 18); }
    }

    public static ParameterAddress P1_1836_0_19
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 19); }
    }

    /// <summary>
    /// Every getter passes the identical label string, so only the numbers tell the entries apart.
    /// Keeping the entries uniform after a change to the label means repeating that change in each
    /// of the 93 getters here.
    /// </summary>
    public static ParameterAddress P1_1836_0_20
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 20); }
    }

    public static ParameterAddress P1_1836_0_21
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 21); }
    }

    public static ParameterAddress P1_1836_0_22
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 22); }
    }

    public static ParameterAddress P1_1836_0_23
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 23); }
    }

    public static ParameterAddress P1_1836_0_24
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 24); }
    }

    public static ParameterAddress P1_1836_0_25
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 25); }
    }

    public static ParameterAddress P1_1836_0_26
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 26); }
    }

    public static ParameterAddress P1_1836_0_27
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 27); }
    }

    public static ParameterAddress P1_1836_0_28
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 28); }
    }

    public static ParameterAddress P1_1836_0_29
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 29); }
    }

    /// <summary>
    /// The class is static and each member is a get-only property. Callers therefore read values as
    /// ParameterAddresses.P1_1836_0_30, cannot assign to them, and never create an instance of the
    /// class.
    /// </summary>
    public static ParameterAddress P1_1836_0_30
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 30); }
    }

    public static ParameterAddress P1_1836_0_31
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 31); }
    }

    public static ParameterAddress P1_1836_0_32
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 32); }
    }

    public static ParameterAddress P1_1836_0_33
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 33); }
    }

    public static ParameterAddress P1_1836_0_34
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 34); }
    }

    public static ParameterAddress P1_1836_0_35
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 35); }
    }

    public static ParameterAddress P1_1836_0_36
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 36); }
    }

    public static ParameterAddress P1_1836_0_37
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 37); }
    }

    public static ParameterAddress P1_1836_0_38
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 38); }
    }

    public static ParameterAddress P1_1836_0_39
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 39); }
    }

    /// <summary>
    /// Each address is spelled out by hand rather than generated from a loop or a table. A skipped
    /// sub-index compiles without complaint, and so do two properties that pass the same numbers
    /// under different names. Only an identical property name in any declaration of the class is
    /// rejected by the compiler.
    /// </summary>
    public static ParameterAddress P1_1836_0_40
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 40); }
    }

    public static ParameterAddress P1_1836_0_41
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 41); }
    }

    public static ParameterAddress P1_1836_0_42
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 42); }
    }

    public static ParameterAddress P1_1836_0_43
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 43); }
    }

    public static ParameterAddress P1_1836_0_44
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 44); }
    }

    public static ParameterAddress P1_1836_0_45
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 45); }
    }

    public static ParameterAddress P1_1836_0_46
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 46); }
    }

    public static ParameterAddress P1_1836_0_47
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 47); }
    }

    public static ParameterAddress P1_1836_0_48
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 48); }
    }

    public static ParameterAddress P1_1836_0_49
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 49); }
    }

    /// <summary>
    /// As a worked position, P1_1836_0_50 is the 51st entry under index 1836, because that block
    /// starts at sub-index 0. Adding the 22 entries under index 1835 places it 73rd among the
    /// properties in this run.
    /// </summary>
    public static ParameterAddress P1_1836_0_50
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 50); }
    }

    public static ParameterAddress P1_1836_0_51
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 51); }
    }

    public static ParameterAddress P1_1836_0_52
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 52); }
    }

    public static ParameterAddress P1_1836_0_53
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 53); }
    }

    public static ParameterAddress P1_1836_0_54
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 54); }
    }

    public static ParameterAddress P1_1836_0_55
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 55); }
    }

    public static ParameterAddress P1_1836_0_56
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 56); }
    }

    public static ParameterAddress P1_1836_0_57
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 57); }
    }

    public static ParameterAddress P1_1836_0_58
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 58); }
    }

    public static ParameterAddress P1_1836_0_59
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 59); }
    }

    /// <summary>
    /// The getter does no validation or range checking of its own. It hands the label and the four
    /// literals straight to the constructor, and whatever the constructor does with them is all a
    /// caller receives.
    /// </summary>
    public static ParameterAddress P1_1836_0_60
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 60); }
    }

    public static ParameterAddress P1_1836_0_61
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 61); }
    }

    public static ParameterAddress P1_1836_0_62
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 62); }
    }

    public static ParameterAddress P1_1836_0_63
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 63); }
    }

    public static ParameterAddress P1_1836_0_64
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 64); }
    }

    public static ParameterAddress P1_1836_0_65
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 65); }
    }

    public static ParameterAddress P1_1836_0_66
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 66); }
    }

    public static ParameterAddress P1_1836_0_67
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 67); }
    }

    public static ParameterAddress P1_1836_0_68
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 68); }
    }

    public static ParameterAddress P1_1836_0_69
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 69); }
    }

    /// <summary>
    /// P1_1836_0_70 ends this run. No property here passes sub-index 71 or higher for index 1836.
    /// </summary>
    public static ParameterAddress P1_1836_0_70
    {
      get { return new ParameterAddress("RecordTableDataFieldUnion", 1, 1836, 0, 70); }
    }
  }
}
