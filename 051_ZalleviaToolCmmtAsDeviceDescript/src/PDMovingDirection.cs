/*
 * Defines three moving-direction entries with values -1, 0 and 1 for negative, none and positive.
 * They are built once by the static constructor, which creates the EnumDefinition first and then
 * constructs each entry and appends it to the list it shares with the definition.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class PDMovingDirection
        {
            public static EnumEntry PDMovingDirection_Negative { get; }
            public static EnumEntry PDMovingDirection_None { get; }
            public static EnumEntry PDMovingDirection_Positive { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            static PDMovingDirection()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 10580, "PDMovingDirection", 4, true, null);
                // The first entry has the negative value -1, so values here are signed, and this
                // entry's list index 0 is not its value.
                PDMovingDirection_Negative = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(-1, "PDMovingDirection_Negative", enumEntries, Definition);
                enumEntries.Add(PDMovingDirection_Negative);
                PDMovingDirection_None = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "PDMovingDirection_None", enumEntries, Definition);
                enumEntries.Add(PDMovingDirection_None);
                PDMovingDirection_Positive = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(1, "PDMovingDirection_Positive", enumEntries, Definition);
                enumEntries.Add(PDMovingDirection_Positive);
            }
        }
    }
}
