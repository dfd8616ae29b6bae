/*
 * Routes menu clicks to commands and passes a shared parameter object with each click. Menus of
 * BaseMenuItem items are wired recursively, and each item executes its own Command. A MenuCommand
 * instead has its command string moved into a dictionary and sent through the service provider.
 * Each attach call replaces the parameter passed on the next click.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.Scan.Forms;

namespace Zallevia.Scan.Utils
{
    class MenuHelper
    {
        /// <summary>
        /// Maps each attached MenuCommand to its original command string; Add throws
        /// ArgumentException if the same MenuCommand is attached twice.
        /// </summary>
        readonly Dictionary<MenuCommand, string> menuCommands = new Dictionary<MenuCommand, string>();

        /// <summary>
        /// Holds the device type or the selected device list from whichever attach call came last,
        /// and is passed with every click.
        /// </summary>
        private object eventArgsParameters;
        private System.Windows.Forms.Menu.MenuItemCollection lastMenuItems;

        IEditorServiceProvider wb;

        public IEditorServiceProvider ServiceProvider
        {
            get { return wb; }
            set { wb = value; }
        }

        public MenuHelper(IEditorServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }


        private void DetachClickHandler(System.Windows.Forms.Menu.MenuItemCollection menuItems)
        {
            if (menuItems == null) return;

            // Every item, nested ones included, must be a BaseMenuItem or the cast throws; only
            // items with a Command get the handler.
            foreach (Zallevia.Scan.Forms.BaseMenuItem mi in menuItems)
            {
                if (mi.Command != null)
                    mi.Click -= MenuItemClick;
                DetachClickHandler(mi.MenuItems);
            }
        }

        private void AttachClickHandler(System.Windows.Forms.Menu.MenuItemCollection menuItems)
        {
            if (menuItems == null) return;

            foreach (Zallevia.Scan.Forms.BaseMenuItem mi in menuItems)
            {
                if (mi.Command != null)
                    mi.Click += MenuItemClick;
                AttachClickHandler(mi.MenuItems);
            }
        }

        public void AttachClickHandler(MenuCommand menuCommand, IDeviceType deviceType)
        {
            menuCommands.Add(menuCommand, menuCommand.Command);             
            // The original string stays in the dictionary, and MenuItemClick sends that string.
            menuCommand.Command = string.Empty;

            menuCommand.Click += MenuItemClick;
            eventArgsParameters = deviceType;
        }

        public void AttachClickHandler(System.Windows.Forms.Menu.MenuItemCollection menuItems, List<ScanInformationVar> selectedDevices)
        {
            // Removes the handlers from the previously wired menu first, so each item fires once
            // per click even when the same collection is wired again.
            DetachClickHandler(lastMenuItems);
            eventArgsParameters = selectedDevices;
            lastMenuItems = menuItems;
            AttachClickHandler(menuItems);
        }

        private void MenuItemClick(object sender, System.EventArgs e)
        {
            // The type checks are exact, so a sender of a derived type matches neither branch and
            // the click does nothing.
            if (sender.GetType() == typeof(Zallevia.Scan.Forms.BaseMenuItem))                                                  
               ((Zallevia.Scan.Forms.BaseMenuItem) sender).Command.Execute(new Zallevia.EditorSDK.CommandEventArgs(eventArgsParameters));
            else             
            if (sender.GetType() == typeof(MenuCommand))
                ServiceProvider.SendCommand(menuCommands[((MenuCommand)sender)], new Zallevia.EditorSDK.CommandEventArgs(eventArgsParameters));                    
        }
    }
}
