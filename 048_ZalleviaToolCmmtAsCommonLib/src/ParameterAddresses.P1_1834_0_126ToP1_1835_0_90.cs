/*
 * Provides fixed parameter addresses as static read-only properties. Each property builds a
 * ParameterAddress from a type name string and four integers. The property name spells out those
 * four integers in the order they are passed, so P1_1835_0_7 passes 1, 1835, 0, 7. The properties
 * share no state and need no call order, because each read runs the constructor again with the
 * same literals. Two groups are shown: the 1834 entries pass "FLOAT32" and the 1835 entries pass
 * "RecordTableDataFieldUnion", while only the last integer varies within a group.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
   public static partial class ParameterAddresses 
   {
      #region [ Parameter P 1.1834 ]
      /// <summary>
      /// First shown entry of the 1834 group. The region title "P 1.1834" is formed from the first
      /// two integers, which every property in this region shares. Only the last integer tells the
      /// entries apart: 126 here and 127 in the next property.
      /// </summary>
      public static ParameterAddress P1_1834_0_126
      {
          // There is only a getter and no setter, so callers can read this address but cannot
          // replace it. Each read constructs a new value rather than returning a stored one.
          get
          {
              // The type name comes first, then 1, 1834, 0 and 126 in the same order as the
              // property name. This entry and P1_1834_0_127 are the only ones shown that pass
              // "FLOAT32", unlike the record-table type used in the 1835 region.
              ParameterAddress parameterAddress = new ParameterAddress("FLOAT32", 1, 1834, 0, 126);              
              return parameterAddress;
          }
      }
      /// <summary>
      /// Differs from P1_1834_0_126 only in its last integer, 127. If both were given the same
      /// trailing literal, they would describe the same address under two different names.
      /// </summary>
      public static ParameterAddress P1_1834_0_127
      {
          get
          {
              // The trailing 127 must match the name suffix. Callers pick an address by name, so a
              // mismatch would send them to a different address than the name states.
              ParameterAddress parameterAddress = new ParameterAddress("FLOAT32", 1, 1834, 0, 127);              
              return parameterAddress;
          }
      }      
      #endregion

      #region [ Parameter P 1.1835 ]
      /// <summary>
      /// Starts the 1835 group at a trailing integer of 0. From here to the end of the region,
      /// every property passes "RecordTableDataFieldUnion" with 1, 1835 and 0. The last integer
      /// counts up by one per property, from 0 to 90, which gives 91 entries.
      /// </summary>
      public static ParameterAddress P1_1835_0_0
      {
          get
          {
              // The first argument changes from the "FLOAT32" used in the 1834 group to
              // "RecordTableDataFieldUnion". This type string applies to every entry in the 1835
              // region, not just this one.
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 0);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The second entry of the group, with a trailing integer of 1. Counting starts at 0, so the
      /// position in the region is always the suffix plus one.
      /// </summary>
      public static ParameterAddress P1_1835_0_1
      {
          get
          {
              // As elsewhere, the returned value is built fresh here. Two reads of P1_1835_0_1
              // give values built from identical arguments, not one stored instance that is handed
              // out again.
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 1);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_2
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 2);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_3
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 3);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_4
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 4);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_5
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 5);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_6
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 6);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing integer 7 sits eight places into the sequence that begins at P1_1835_0_0.
      /// Keeping the sequence free of gaps and duplicates lets a caller move from suffix n to n+1
      /// by naming the next property.
      /// </summary>
      public static ParameterAddress P1_1835_0_7
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 7);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_8
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 8);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_9
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 9);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The first entry with a two-digit suffix. The literal is passed as the integer 10, not as
      /// text, so it carries no padding. The name P1_1835_0_10 therefore follows the numeric value
      /// directly.
      /// </summary>
      public static ParameterAddress P1_1835_0_10
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 10);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_11
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 11);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_12
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 12);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_13
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 13);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_14
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 14);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing integer is 15. Worked position: 15 minus the starting value of 0 gives an
      /// offset of 15, so this is the 16th property of the 1835 group.
      /// </summary>
      public static ParameterAddress P1_1835_0_15
      {
          get
          {
              // This line, like every other constructor call in the region, differs from its
              // neighbours only in the final literal. Editing any of the first four arguments here
              // would move this one entry out of the group that the region title describes.
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 15);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_16
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 16);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_17
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 17);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_18
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 18);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_19
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 19);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The suffix 20 is still within the 0 to 90 range that this region covers. The region holds
      /// every integer of that range exactly once.
      /// </summary>
      public static ParameterAddress P1_1835_0_20
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 20);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_21
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 21);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_22
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 22);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_23
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 23);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_24
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 24);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing literal 25 must stay equal to the name suffix. P1_1835_0_25 is the only name
      /// in this region that maps to 1, 1835, 0, 25.
      /// </summary>
      public static ParameterAddress P1_1835_0_25
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 25);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_26
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 26);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_27
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 27);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_28
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 28);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_29
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 29);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// Offset 30 from the start of the group. Reading it returns the address built from 1, 1835,
      /// 0, 30, with the same "RecordTableDataFieldUnion" type string as every 1835 entry.
      /// </summary>
      public static ParameterAddress P1_1835_0_30
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 30);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_31
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 31);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_32
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 32);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_33
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 33);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_34
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 34);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The getter returns the local variable straight after constructing it. Nothing is validated
      /// or changed in between, so what the caller receives depends only on the constructor and the
      /// literal arguments.
      /// </summary>
      public static ParameterAddress P1_1835_0_35
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 35);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_36
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 36);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_37
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 37);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_38
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 38);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_39
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 39);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing integer is 40. With the range running 0 to 90, this entry lies before the
      /// midpoint of 45.
      /// </summary>
      public static ParameterAddress P1_1835_0_40
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 40);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_41
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 41);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_42
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 42);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_43
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 43);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_44
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 44);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// Sits at the midpoint of the 0 to 90 range. Entries 0 through 45 make up 46 properties, and
      /// the remaining 45 run from 46 to 90.
      /// </summary>
      public static ParameterAddress P1_1835_0_45
      {
          get
          {
              // Passes 45 as the final argument. The first four arguments are the same literals as
              // in every other 1835 entry.
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 45);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_46
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 46);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_47
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 47);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_48
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 48);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_49
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 49);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing integer is 50, the 51st entry of the group. As with the others, reading it
      /// needs no earlier read of any other property.
      /// </summary>
      public static ParameterAddress P1_1835_0_50
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 50);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_51
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 51);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_52
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 52);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_53
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 53);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_54
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 54);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The suffix 55 is matched by the literal 55 on the constructor line. That correspondence is
      /// the only link between the property name and the address it returns.
      /// </summary>
      public static ParameterAddress P1_1835_0_55
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 55);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_56
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 56);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_57
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 57);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_58
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 58);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_59
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 59);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// Offset 60. There are 31 entries left in the group, from 60 through 90 inclusive.
      /// </summary>
      public static ParameterAddress P1_1835_0_60
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 60);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_61
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 61);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_62
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 62);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_63
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 63);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_64
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 64);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing integer is 65. The type string and the first three integers repeat the values
      /// shared by every entry in the region.
      /// </summary>
      public static ParameterAddress P1_1835_0_65
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 65);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_66
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 66);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_67
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 67);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_68
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 68);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_69
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 69);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// This is entry 70. Each read builds its value with the same five arguments, so its result
      /// does not depend on reading other properties first.
      /// </summary>
      public static ParameterAddress P1_1835_0_70
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 70);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_71
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 71);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_72
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 72);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_73
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 73);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_74
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 74);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The suffix 75 has 15 entries after it, counting 76 through 90.
      /// </summary>
      public static ParameterAddress P1_1835_0_75
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 75);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_76
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 76);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_77
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 77);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_78
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 78);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_79
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 79);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing integer 80 is the 81st value of the group, since the count starts at 0.
      /// </summary>
      public static ParameterAddress P1_1835_0_80
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 80);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_81
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 81);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_82
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 82);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_83
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 83);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_84
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 84);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The trailing literal is 85. Only five entries follow this one, 86 through 90.
      /// </summary>
      public static ParameterAddress P1_1835_0_85
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 85);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_86
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 86);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_87
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 87);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_88
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 88);              
              return parameterAddress;
          }
      }      
      public static ParameterAddress P1_1835_0_89
      {
          get
          {
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 89);              
              return parameterAddress;
          }
      }      
      /// <summary>
      /// The last entry of the 1835 group, with a trailing integer of 90. An entry for 91 would
      /// follow the same pattern: the name P1_1835_0_91 and 91 as the final constructor argument.
      /// It would also need to stay inside this region so the 1835 group remains together.
      /// </summary>
      public static ParameterAddress P1_1835_0_90
      {
          get
          {
              // Passes 90 as the final argument, the upper end of the 0 to 90 range this region
              // covers. Like every getter shown, it constructs the value and returns it without
              // storing it.
              ParameterAddress parameterAddress = new ParameterAddress("RecordTableDataFieldUnion", 1, 1835, 0, 90);              
              return parameterAddress;
          }
      }
      #endregion
   }
}
