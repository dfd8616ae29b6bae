/*
 * Static constructor for the InputFunctionId enumeration. It creates one list and one
 * EnumDefinition, then builds fourteen EnumEntry values and appends each in turn; every entry gets
 * its numeric code, its name, the shared list and the definition. Being a static constructor, it
 * runs once, before any static member of the class is first used.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.CmmtAs.CommonLib {
  public static partial class Enumerations{
    public static partial class InputFunctionId {
      static InputFunctionId() {
        List<EnumEntry> valueList = new List<EnumEntry>();
        // Definition is assigned ahead of the entries so that each one receives a non-null
        // reference to it.
        Definition = new EnumDefinition(valueList,1040, "InputFunctionId", 4, false, FileSourceEnum.VersionNotDefined);
        
        IN_NOT_INITIALIZED = new EnumEntry(0, "IN_NOT_INITIALIZED", valueList, Definition);
        valueList.Add(IN_NOT_INITIALIZED);
        IN_NO_FUNCTION = new EnumEntry(1, "IN_NO_FUNCTION", valueList, Definition);
        valueList.Add(IN_NO_FUNCTION);
        IN_BREAK_OPEN_BOTH = new EnumEntry(2, "IN_BREAK_OPEN_BOTH", valueList, Definition);
        valueList.Add(IN_BREAK_OPEN_BOTH);
        IN_BREAK_OPEN_1 = new EnumEntry(3, "IN_BREAK_OPEN_1", valueList, Definition);
        valueList.Add(IN_BREAK_OPEN_1);
        IN_BREAK_OPEN_2 = new EnumEntry(4, "IN_BREAK_OPEN_2", valueList, Definition);
        valueList.Add(IN_BREAK_OPEN_2);
        // No entry has code 5, so from here on list position and code differ. IN_POS_CAPTURE_0 has
        // code 6 but is the sixth entry, at index 5, and IN_ERROR_QUIT has code 14 at index 13.
        IN_POS_CAPTURE_0 = new EnumEntry(6, "IN_POS_CAPTURE_0", valueList, Definition);
        valueList.Add(IN_POS_CAPTURE_0);
        IN_POS_CAPTURE_1 = new EnumEntry(7, "IN_POS_CAPTURE_1", valueList, Definition);
        valueList.Add(IN_POS_CAPTURE_1);
        IN_LIMIT_NEGATIVE = new EnumEntry(8, "IN_LIMIT_NEGATIVE", valueList, Definition);
        valueList.Add(IN_LIMIT_NEGATIVE);
        IN_LIMIT_POSITIVE = new EnumEntry(9, "IN_LIMIT_POSITIVE", valueList, Definition);
        valueList.Add(IN_LIMIT_POSITIVE);
        IN_REF_SWITCH = new EnumEntry(10, "IN_REF_SWITCH", valueList, Definition);
        valueList.Add(IN_REF_SWITCH);
        IN_RECORD_TABLE_0 = new EnumEntry(11, "IN_RECORD_TABLE_0", valueList, Definition);
        valueList.Add(IN_RECORD_TABLE_0);
        IN_RECORD_TABLE_1 = new EnumEntry(12, "IN_RECORD_TABLE_1", valueList, Definition);
        valueList.Add(IN_RECORD_TABLE_1);
        IN_DRIVE_ENABLE = new EnumEntry(13, "IN_DRIVE_ENABLE", valueList, Definition);
        valueList.Add(IN_DRIVE_ENABLE);
        IN_ERROR_QUIT = new EnumEntry(14, "IN_ERROR_QUIT", valueList, Definition);
        valueList.Add(IN_ERROR_QUIT);
      }
    }
  }
}
