using System.Collections.Generic;

namespace Zallevia.Scan.Forms
{
    /// <summary>
    /// Context menu entry of a scan command: text, enabled state and tool tip of the command; a click runs it
    /// (MenuHelper hooks the items that carry a command). Group entries and separators carry none.
    /// </summary>
    public class BaseMenuItem : System.Windows.Forms.MenuItem
    {
        public BaseMenuItem(string text)
            : base(text)
        {
        }

        public BaseMenuItem(Command command)
            : base(command.Text)
        {
            Command = command;
            Enabled = command.Enabled;
            Checked = command is ToogleCommand && ((ToogleCommand)command).Checked;
        }

        public Command Command { get; private set; }
    }

    /// <summary>
    /// Turns the command groups of the command handler into context menu items: the commands of each group in
    /// order (a command's children as its submenu), a nested group as a submenu named after it, and a separator
    /// between two groups.
    /// </summary>
    public static class MenuToCommandWrapper
    {
        public static List<BaseMenuItem> GetMenuItems(List<CommandGroup> commandGroups)
        {
            List<BaseMenuItem> items = new List<BaseMenuItem>();
            if (commandGroups == null)
                return items;
            foreach (CommandGroup group in commandGroups)
            {
                List<BaseMenuItem> groupItems = GetGroupItems(group);
                if (groupItems.Count == 0)
                    continue;
                if (items.Count > 0)
                    items.Add(new BaseMenuItem("-"));
                items.AddRange(groupItems);
            }
            return items;
        }

        private static List<BaseMenuItem> GetGroupItems(CommandGroup group)
        {
            List<BaseMenuItem> items = new List<BaseMenuItem>();
            foreach (Command command in group.Commands)
                items.Add(GetCommandItem(command));
            foreach (CommandGroup subGroup in group.CommandGroups)
            {
                List<BaseMenuItem> subItems = GetGroupItems(subGroup);
                if (subItems.Count == 0)
                    continue;
                BaseMenuItem subMenu = new BaseMenuItem(subGroup.Name);
                subMenu.MenuItems.AddRange(subItems.ToArray());
                items.Add(subMenu);
            }
            return items;
        }

        private static BaseMenuItem GetCommandItem(Command command)
        {
            BaseMenuItem item = new BaseMenuItem(command);
            if (command.Children != null)
                foreach (Command child in command.Children)
                    item.MenuItems.Add(GetCommandItem(child));
            return item;
        }
    }
}
