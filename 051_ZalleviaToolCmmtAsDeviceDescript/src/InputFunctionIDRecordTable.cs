/*
 * Defines two record-table entries whose numeric values are 11 and 12 rather than starting from 0.
 * Both are built once in the static constructor and appended to the list shared with their
 * EnumDefinition.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class InputFunctionIDRecordTable
        {
            public static EnumEntry RECORD_TABLE_0 { get; }
            public static EnumEntry RECORD_TABLE_1 { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            static InputFunctionIDRecordTable()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 10577, "InputFunctionIDRecordTable", 4, true, null);
                // Values are given explicitly, so RECORD_TABLE_0 carries 11 while sitting at list
                // index 0; position and value differ for both entries.
                RECORD_TABLE_0 = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(11, "RECORD_TABLE_0", enumEntries, Definition);
                enumEntries.Add(RECORD_TABLE_0);
                RECORD_TABLE_1 = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(12, "RECORD_TABLE_1", enumEntries, Definition);
                enumEntries.Add(RECORD_TABLE_1);
            }
        }
    }
}
