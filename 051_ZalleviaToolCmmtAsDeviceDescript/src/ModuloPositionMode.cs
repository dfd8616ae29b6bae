/*
 * Builds the ten modulo-position-mode entries, values 0 through 9 in order, in the static
 * constructor of this partial class. As in the other enumerations, the constructor first creates
 * an empty list and the EnumDefinition over it. It then constructs each entry with both and
 * appends it, so afterwards the list holds the entries in ascending value order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class Enumerations
    {
        public static partial class ModuloPositionMode
        {
#pragma warning disable S3963
            /// <summary>
            /// A static constructor runs once per type, on first use of any static member, so every
            /// entry and the definition exist before any caller can read them.
            /// </summary>
            static ModuloPositionMode()
#pragma warning restore S3963
   {
                var enumEntries = new System.Collections.Generic.List<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry>();
                // Created before any entry because each EnumEntry constructor takes Definition;
                // moving this line below them would hand the entries a null definition.
                Definition = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumDefinition(enumEntries, 10575, "ModuloPositionMode", 2, false, null);
                MODULO_POSITION_OFF = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(0, "MODULO_POSITION_OFF", enumEntries, Definition);
                enumEntries.Add(MODULO_POSITION_OFF);
                SHORTEST_WAY_NO_TURNS_NO_BORDERS = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(1, "SHORTEST_WAY_NO_TURNS_NO_BORDERS", enumEntries, Definition);
                enumEntries.Add(SHORTEST_WAY_NO_TURNS_NO_BORDERS);
                SHORTEST_WAY_WITH_TURNS_NO_BORDERS = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(2, "SHORTEST_WAY_WITH_TURNS_NO_BORDERS", enumEntries, Definition);
                enumEntries.Add(SHORTEST_WAY_WITH_TURNS_NO_BORDERS);
                TRACK_INSIDE_BORDERS = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(3, "TRACK_INSIDE_BORDERS", enumEntries, Definition);
                enumEntries.Add(TRACK_INSIDE_BORDERS);
                // Values 4 to 7 come in pairs by direction: 4 and 5 are positive and 6 and 7
                // negative, the even value of each pair without turns and the odd value with
                // turns, just as 1 is without and 2 with turns.
                MOVE_POSITIVE_NO_TURNS_NO_BORDERS = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(4, "MOVE_POSITIVE_NO_TURNS_NO_BORDERS", enumEntries, Definition);
                enumEntries.Add(MOVE_POSITIVE_NO_TURNS_NO_BORDERS);
                MOVE_POSITIVE_WITH_TURNS_NO_BORDERS = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(5, "MOVE_POSITIVE_WITH_TURNS_NO_BORDERS", enumEntries, Definition);
                enumEntries.Add(MOVE_POSITIVE_WITH_TURNS_NO_BORDERS);
                MOVE_NEGATIVE_NO_TURNS_NO_BORDERS = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(6, "MOVE_NEGATIVE_NO_TURNS_NO_BORDERS", enumEntries, Definition);
                enumEntries.Add(MOVE_NEGATIVE_NO_TURNS_NO_BORDERS);
                MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(7, "MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS", enumEntries, Definition);
                enumEntries.Add(MOVE_NEGATIVE_WITH_TURNS_NO_BORDERS);
                // A new entry is added by constructing it with an unused value and appending it
                // here; the list keeps the order of these Add calls and is not sorted by value.
                PRESET_MODULO_POSITION = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(8, "PRESET_MODULO_POSITION", enumEntries, Definition);
                enumEntries.Add(PRESET_MODULO_POSITION);
                RESET_MODULO_POSITION = new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EnumEntry(9, "RESET_MODULO_POSITION", enumEntries, Definition);
                enumEntries.Add(RESET_MODULO_POSITION);
            }

        }
    }
}
