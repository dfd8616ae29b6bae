/*
 * Module tests for the terminal: whether the pointer is over a Module's slot-in placeholder, and
 * whether an item's slot-in shares the OrderCode of the given slot-in.
 */
using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    public static class ModuleExtensions
    {
        public static bool IsMouseOverSlotIn(this IModule item)
        {
            return item is Module module && module.SlotIn != null && module.IsMouseOverPlaceholder;
        }

        public static bool IsSlotIn(this IModule item, IModule slotIn)
        {
            return item.SlotIn != null && ((Module)slotIn).IsSlotIn && item.SlotIn.OrderCode == slotIn.OrderCode;
        }
    }
}
