/*
 * Exposes a set of read-only static properties, each of which builds a ParameterAddress from five
 * constructor arguments: the text "RecordTableDataFieldUnion", the number 1, an index of 1815 or
 * 1816, the number 0, and a last number that goes up by one from one property to the next. There
 * is no shared state and no required call order, because every getter stands alone and runs the
 * constructor again on each read. In the index 1815 group the last argument runs from 81 through
 * 127. In the index 1816 group it runs from 0 through 45, which gives 93 properties in all. Each
 * property name repeats the four numbers in the order they are passed, so a name such as
 * P1_1816_0_7 says exactly which call its getter makes.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
  public static partial class ParameterAddresses
  {
    #region Addresses with data type RecordTableDataFieldUnion

    #region Addresses from index 1815
    /// <summary>
    /// First property of the index 1815 group. Its name P1_1815_0_81 maps to the arguments 1, 1815,
    /// 0, 81 in that order. Every later property follows the same mapping, so a caller can tell
    /// from the name alone which numbers it will receive.
    /// </summary>
    public static ParameterAddress P1_1815_0_81
    {
      // The getter has no backing field. Reading P1_1815_0_81 twice therefore runs the constructor
      // twice and yields two separately built values rather than one shared object. Code that
      // compares addresses cannot rely on object identity.
      get
      {
        // Within a group, only the last argument changes from one property to the next. The
        // string, the leading 1 and the 0 before the last number are the same in every constructor
        // call here.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 81);
      }
    }
    public static ParameterAddress P1_1815_0_82
    {
      get
      {
        // The string argument is repeated as a literal in each call instead of being taken from
        // one shared constant. A typo in any single copy would therefore change only that one
        // property and leave the rest untouched.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 82);
      }
    }
    public static ParameterAddress P1_1815_0_83
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 83);
      }
    }
    public static ParameterAddress P1_1815_0_84
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 84);
      }
    }
    public static ParameterAddress P1_1815_0_85
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 85);
      }
    }
    public static ParameterAddress P1_1815_0_86
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 86);
      }
    }
    public static ParameterAddress P1_1815_0_87
    {
      get
      {
        // As in every getter here, the arguments are literals and nothing is computed. For
        // example, P1_1815_0_87 always passes 87 as its last value, whatever was read before it.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 87);
      }
    }
    public static ParameterAddress P1_1815_0_88
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 88);
      }
    }
    public static ParameterAddress P1_1815_0_89
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 89);
      }
    }
    public static ParameterAddress P1_1815_0_90
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 90);
      }
    }
    public static ParameterAddress P1_1815_0_91
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 91);
      }
    }
    public static ParameterAddress P1_1815_0_92
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 92);
      }
    }
    public static ParameterAddress P1_1815_0_93
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 93);
      }
    }
    public static ParameterAddress P1_1815_0_94
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 94);
      }
    }
    public static ParameterAddress P1_1815_0_95
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 95);
      }
    }
    public static ParameterAddress P1_1815_0_96
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 96);
      }
    }
    public static ParameterAddress P1_1815_0_97
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 97);
      }
    }
    public static ParameterAddress P1_1815_0_98
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 98);
      }
    }
    public static ParameterAddress P1_1815_0_99
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 99);
      }
    }
    public static ParameterAddress P1_1815_0_100
    {
      get
      {
        // Properties are ordered by the numeric value of the last argument, not by the text of the
        // name. P1_1815_0_100 therefore comes after P1_1815_0_99, even though sorting the names as
        // text would put "100" before "99".
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 100);
      }
    }
    public static ParameterAddress P1_1815_0_101
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 101);
      }
    }
    public static ParameterAddress P1_1815_0_102
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 102);
      }
    }
    public static ParameterAddress P1_1815_0_103
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 103);
      }
    }
    public static ParameterAddress P1_1815_0_104
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 104);
      }
    }
    public static ParameterAddress P1_1815_0_105
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 105);
      }
    }
    public static ParameterAddress P1_1815_0_106
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 106);
      }
    }
    public static ParameterAddress P1_1815_0_107
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 107);
      }
    }
    public static ParameterAddress P1_1815_0_108
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 108);
      }
    }
    public static ParameterAddress P1_1815_0_109
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 109);
      }
    }
    public static ParameterAddress P1_1815_0_110
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 110);
      }
    }
    public static ParameterAddress P1_1815_0_111
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 111);
      }
    }
    public static ParameterAddress P1_1815_0_112
    {
      get
      {
        // In both groups the last values are consecutive, with no gaps or repeats. Each pairing of
        // index and last value is therefore returned by exactly one property, and a new entry has
        // to keep that one-to-one match to avoid two names producing the same call.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 112);
      }
    }
    public static ParameterAddress P1_1815_0_113
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 113);
      }
    }
    public static ParameterAddress P1_1815_0_114
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 114);
      }
    }
    public static ParameterAddress P1_1815_0_115
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 115);
      }
    }
    public static ParameterAddress P1_1815_0_116
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 116);
      }
    }
    public static ParameterAddress P1_1815_0_117
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 117);
      }
    }
    public static ParameterAddress P1_1815_0_118
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 118);
      }
    }
    public static ParameterAddress P1_1815_0_119
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 119);
      }
    }
    public static ParameterAddress P1_1815_0_120
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 120);
      }
    }
    public static ParameterAddress P1_1815_0_121
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 121);
      }
    }
    public static ParameterAddress P1_1815_0_122
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 122);
      }
    }
    public static ParameterAddress P1_1815_0_123
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 123);
      }
    }
    public static ParameterAddress P1_1815_0_124
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 124);
      }
    }
    public static ParameterAddress P1_1815_0_125
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 125);
      }
    }
    public static ParameterAddress P1_1815_0_126
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 126);
      }
    }
    public static ParameterAddress P1_1815_0_127
    {
      get
      {
        // Last property of the index 1815 group, passing 127. The group holds 47 properties, since
        // 127 − 81 + 1 = 47, and no property passes 1815 with a last value above 127 or below 81.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1815, 0, 127);
      }
    }
    #endregion

    #region Addresses from index 1816
    /// <summary>
    /// First property of the index 1816 group. The last argument starts again at 0 instead of
    /// continuing to 128. So between P1_1815_0_127 and this entry two arguments change at once: the
    /// index goes from 1815 to 1816 and the last value goes from 127 to 0.
    /// </summary>
    public static ParameterAddress P1_1816_0_0
    {
      get
      {
        // Here the fourth and fifth arguments are both 0, giving the call with 1, 1816, 0, 0.
        // Because the two zeros sit in separate positions, swapping them would not show in this
        // one case. Argument order still has to be kept when this call is copied to make a new
        // entry.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 0);
      }
    }
    public static ParameterAddress P1_1816_0_1
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 1);
      }
    }
    public static ParameterAddress P1_1816_0_2
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 2);
      }
    }
    public static ParameterAddress P1_1816_0_3
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 3);
      }
    }
    public static ParameterAddress P1_1816_0_4
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 4);
      }
    }
    public static ParameterAddress P1_1816_0_5
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 5);
      }
    }
    public static ParameterAddress P1_1816_0_6
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 6);
      }
    }
    public static ParameterAddress P1_1816_0_7
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 7);
      }
    }
    public static ParameterAddress P1_1816_0_8
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 8);
      }
    }
    public static ParameterAddress P1_1816_0_9
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 9);
      }
    }
    public static ParameterAddress P1_1816_0_10
    {
      get
      {
        // The same numeric ordering holds in this group: P1_1816_0_10 follows P1_1816_0_9, and the
        // name's digits match the last argument exactly, with no leading zeros in either place.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 10);
      }
    }
    public static ParameterAddress P1_1816_0_11
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 11);
      }
    }
    public static ParameterAddress P1_1816_0_12
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 12);
      }
    }
    public static ParameterAddress P1_1816_0_13
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 13);
      }
    }
    public static ParameterAddress P1_1816_0_14
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 14);
      }
    }
    public static ParameterAddress P1_1816_0_15
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 15);
      }
    }
    public static ParameterAddress P1_1816_0_16
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 16);
      }
    }
    public static ParameterAddress P1_1816_0_17
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 17);
      }
    }
    public static ParameterAddress P1_1816_0_18
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 18);
      }
    }
    public static ParameterAddress P1_1816_0_19
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 19);
      }
    }
    public static ParameterAddress P1_1816_0_20
    {
      get
      {
        // Like every getter in this file, this one takes no input and cannot branch, so the only
        // way its result can differ from run to run is through whatever the ParameterAddress
        // constructor itself does with the five values.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 20);
      }
    }
    public static ParameterAddress P1_1816_0_21
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 21);
      }
    }
    public static ParameterAddress P1_1816_0_22
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 22);
      }
    }
    public static ParameterAddress P1_1816_0_23
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 23);
      }
    }
    public static ParameterAddress P1_1816_0_24
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 24);
      }
    }
    public static ParameterAddress P1_1816_0_25
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 25);
      }
    }
    public static ParameterAddress P1_1816_0_26
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 26);
      }
    }
    public static ParameterAddress P1_1816_0_27
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 27);
      }
    }
    public static ParameterAddress P1_1816_0_28
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 28);
      }
    }
    public static ParameterAddress P1_1816_0_29
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 29);
      }
    }
    public static ParameterAddress P1_1816_0_30
    {
      get
      {
        // Each entry repeats the same brace-and-getter layout rather than using an
        // expression-bodied member. A maintainer adding entries can copy any neighbouring property
        // and change only the name and the last number.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 30);
      }
    }
    public static ParameterAddress P1_1816_0_31
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 31);
      }
    }
    public static ParameterAddress P1_1816_0_32
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 32);
      }
    }
    public static ParameterAddress P1_1816_0_33
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 33);
      }
    }
    public static ParameterAddress P1_1816_0_34
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 34);
      }
    }
    public static ParameterAddress P1_1816_0_35
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 35);
      }
    }
    public static ParameterAddress P1_1816_0_36
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 36);
      }
    }
    public static ParameterAddress P1_1816_0_37
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 37);
      }
    }
    public static ParameterAddress P1_1816_0_38
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 38);
      }
    }
    public static ParameterAddress P1_1816_0_39
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 39);
      }
    }
    public static ParameterAddress P1_1816_0_40
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 40);
      }
    }
    public static ParameterAddress P1_1816_0_41
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 41);
      }
    }
    public static ParameterAddress P1_1816_0_42
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 42);
      }
    }
    public static ParameterAddress P1_1816_0_43
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 43);
      }
    }
    public static ParameterAddress P1_1816_0_44
    {
      get
      {
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 44);
      }
    }
    /// <summary>
    /// Last property of the index 1816 group, passing 45. The group holds 46 properties, since 45 −
    /// 0 + 1 = 46, and no property passes 1816 with a last value above 45.
    /// </summary>
    public static ParameterAddress P1_1816_0_45
    {
      get
      {
        // A further entry after this one would be a property named P1_1816_0_46 whose getter
        // passes 46 as the last argument. Placing it inside this index 1816 region keeps the
        // grouping by index and the rising order of last values.
        return new ParameterAddress("RecordTableDataFieldUnion", 1, 1816, 0, 45);
      }
    }
    #endregion

    #endregion

  }
}
