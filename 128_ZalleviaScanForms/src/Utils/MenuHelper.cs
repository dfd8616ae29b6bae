/*
 * Wires one click handler to every command-bearing item of a menu tree, so that a click runs that
 * item's command with the device list given at attach time. Only the latest tree stays wired: each
 * public attach unhooks the previously stored tree before storing the new tree and the parameter
 * that the shared handler reads.
 */
namespace Zallevia.Scan.Forms.Utils
{
    using System;
    using System.Windows.Forms;
    using Zallevia.EditorSDK;
    using Zallevia.Scan.ServiceProviderCommands;

    public class MenuHelper
    {
        /// <summary>
        /// Passed unchanged inside the CommandEventArgs of every click until the next attach
        /// replaces it.
        /// </summary>
        private object eventArgsParameters;
        private Menu.MenuItemCollection lastMenuItems;

        public IEditorServiceProvider ServiceProvider
        {
            get;
            set;
        }

        public MenuHelper(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        private void DetachClickHandler(Menu.MenuItemCollection menuItems)
        {
            if (menuItems == null) return;
            // Recurses depth-first; an item without a Command gets no handler, but its submenus
            // are still visited.
            foreach (BaseMenuItem menuItem in menuItems)
            {
                if (menuItem.Command != null) menuItem.Click -= MenuItemClick;
                DetachClickHandler(menuItem.MenuItems);
            }
        }

        private void AttachClickHandler(Menu.MenuItemCollection menuItems)
        {
            if (menuItems == null) return;
            foreach (BaseMenuItem menuItem in menuItems)
            {
                if (menuItem.Command != null) menuItem.Click += MenuItemClick;
                AttachClickHandler(menuItem.MenuItems);
            }
        }

        public void AttachClickHandler(Menu.MenuItemCollection menuItems, CommandParameterScanInfoVariableList selectedDevices)
        {
            // Unhooking first means that re-attaching the same tree leaves one handler per item,
            // not two, so a click runs the command once.
            DetachClickHandler(lastMenuItems);
            eventArgsParameters = selectedDevices;
            lastMenuItems = menuItems;
            AttachClickHandler(menuItems);
        }

        private void MenuItemClick(object sender, EventArgs e)
        {
            BaseMenuItem menuItem = sender as BaseMenuItem;
            if (menuItem != null) menuItem.Command.Execute(new CommandEventArgs(eventArgsParameters));
        }
    }
}
