/*
 * Defines the ConfigurableControlInputs enumeration as a static set of fifteen EnumEntry values,
 * each tied to one EnumDefinition. The static constructor creates one list, passes it to the
 * definition, then creates each entry with its numeric code, its name, that same list and the
 * definition, and appends it. As a result, the list order matches the codes 0 to 14.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib {
  public static partial class Enumerations{
    public static class ConfigurableControlInputs {
      public static EnumDefinition Definition { get; }
      
      public static EnumEntry X1A_13 { get; }
      public static EnumEntry X1A_14 { get; }
      public static EnumEntry X1A_18 { get; }
      
      public static EnumEntry X1C_06 { get; }
      public static EnumEntry X1C_07 { get; }
      public static EnumEntry ST_X1A_07 { get; }
      public static EnumEntry ST_X1A_08 { get; }
      public static EnumEntry ST_X1C_02 { get; }
      public static EnumEntry X1A_03 { get; }
      public static EnumEntry X1A_04 { get; }
      public static EnumEntry X1C_01 { get; }
      public static EnumEntry X1C_02 { get; }
      public static EnumEntry X1C_03 { get; }
      public static EnumEntry ST_X1A_06 { get; }
      public static EnumEntry ST_X1A_06_inverted { get; }
      
      /// <summary>
      /// Runs once, before any static member is first accessed, so every property is set by the
      /// time a caller reads it; get-only auto-properties can be assigned only here.
      /// </summary>
      static ConfigurableControlInputs() {
        List<EnumEntry> valueList = new List<EnumEntry>();
        // Definition is assigned before any entry is built because every EnumEntry below is passed
        // Definition; if it were built later, each entry would receive null. The list is still
        // empty at this point and grows as entries are appended.
        Definition = new EnumDefinition(valueList,1041, "ConfigurableControlInputs", 4, false, FileSourceEnum.VersionNotDefined);
        
        // Each entry is created before it is appended, so at its construction the shared list
        // holds only the earlier entries. Codes equal list indices, e.g. X1C_06 has code 3 and
        // sits at index 3, ST_X1A_06_inverted has code 14 at index 14.
        X1A_13 = new EnumEntry(0, "X1A_13", valueList, Definition);
        valueList.Add(X1A_13);
        X1A_14 = new EnumEntry(1, "X1A_14", valueList, Definition);
        valueList.Add(X1A_14);
        X1A_18 = new EnumEntry(2, "X1A_18", valueList, Definition);
        valueList.Add(X1A_18);
        X1C_06 = new EnumEntry(3, "X1C_06", valueList, Definition);
        valueList.Add(X1C_06);
        X1C_07 = new EnumEntry(4, "X1C_07", valueList, Definition);
        valueList.Add(X1C_07);
        ST_X1A_07 = new EnumEntry(5, "ST_X1A_07", valueList, Definition);
        valueList.Add(ST_X1A_07);
        ST_X1A_08 = new EnumEntry(6, "ST_X1A_08", valueList, Definition);
        valueList.Add(ST_X1A_08);
        ST_X1C_02 = new EnumEntry(7, "ST_X1C_02", valueList, Definition);
        valueList.Add(ST_X1C_02);
        X1A_03 = new EnumEntry(8, "X1A_03", valueList, Definition);
        valueList.Add(X1A_03);
        X1A_04 = new EnumEntry(9, "X1A_04", valueList, Definition);
        valueList.Add(X1A_04);
        X1C_01 = new EnumEntry(10, "X1C_01", valueList, Definition);
        valueList.Add(X1C_01);
        X1C_02 = new EnumEntry(11, "X1C_02", valueList, Definition);
        valueList.Add(X1C_02);
        X1C_03 = new EnumEntry(12, "X1C_03", valueList, Definition);
        valueList.Add(X1C_03);
        ST_X1A_06 = new EnumEntry(13, "ST_X1A_06", valueList, Definition);
        valueList.Add(ST_X1A_06);
        ST_X1A_06_inverted = new EnumEntry(14, "ST_X1A_06_inverted", valueList, Definition);
        valueList.Add(ST_X1A_06_inverted);
      }
    }
  }
}
