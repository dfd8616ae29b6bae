/*
 * Defines four positioning-direction entries with values 0 to 3, created once in the static
 * constructor. The constructor builds the EnumDefinition over an empty list, then constructs each
 * entry with that list and definition and appends it in value order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static class PDPositioningDirection
        {
            /// <summary>
            /// Two entries share the shortest-distance name; the trailing digit, 0 or 3, matches
            /// each one's value and keeps the two names distinct.
            /// </summary>
            public static EnumEntry PDPositioningDirection_ShortestDistance0 { get; }
            public static EnumEntry PDPositioningDirection_PositiveDirection { get; }
            public static EnumEntry PDPositioningDirection_NegativeDirection { get; }
            public static EnumEntry PDPositioningDirection_ShortestDistance3 { get; }

            public static EnumDefinition Definition { get; }

#pragma warning disable S3963
            static PDPositioningDirection()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 10579, "PDPositioningDirection", 4, false, null);
                // Entries are appended as they are constructed, so values 0, 1, 2 and 3 also sit
                // at list indexes 0 to 3.
                PDPositioningDirection_ShortestDistance0 = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "PDPositioningDirection_ShortestDistance0", enumEntries, Definition);
                enumEntries.Add(PDPositioningDirection_ShortestDistance0);
                PDPositioningDirection_PositiveDirection = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(1, "PDPositioningDirection_PositiveDirection", enumEntries, Definition);
                enumEntries.Add(PDPositioningDirection_PositiveDirection);
                PDPositioningDirection_NegativeDirection = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(2, "PDPositioningDirection_NegativeDirection", enumEntries, Definition);
                enumEntries.Add(PDPositioningDirection_NegativeDirection);
                PDPositioningDirection_ShortestDistance3 = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(3, "PDPositioningDirection_ShortestDistance3", enumEntries, Definition);
                enumEntries.Add(PDPositioningDirection_ShortestDistance3);
            }
        }
    }
}
