using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Menu = Zallevia.Scan.Forms.MenuItem;

namespace Zallevia.Scan.Utils
{
	/// <summary>
	/// Summary description for ContextMenuHelper.
	/// </summary>
	internal class ContextMenuHelper
	{
		#region Private fields

		private List<ScanInformationVar> selectedDevices;
		private Menu.MenuItemCollection lastMenuItems;

		private IEditorServiceProvider serviceProvider;

		#endregion

		#region Constructor

		public ContextMenuHelper(IEditorServiceProvider serviceProvider)
		{
			this.ServiceProvider = serviceProvider;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Recurses into sub menus, so every nested item with a command gets the handler and the
		/// same device list.
		/// </summary>
		public void AttachClickHandler(Menu.MenuItemCollection menuItems, List<ScanInformationVar> selectedDevices)
		{
			if (menuItems != null) 
			{
				// remove old event handlers, do nothing if method was just called for the first time (lastMenuItems == null) 
				if (lastMenuItems != null)
				{
					// Removes the handler from the items passed now, not from lastMenuItems, so a
					// second call with the same collection does not attach it twice.
					foreach (Menu menuItem in menuItems)
						menuItem.Click -= new EventHandler(ContextMenuItemClick);
				}

				// attach event handlers at the moment of generating the popup in scanner panel
				foreach (Menu menuItem in menuItems)
				{
					// add click event handler (if a command has been assigned)
					if( menuItem.Command != string.Empty)
						menuItem.Click += new EventHandler(ContextMenuItemClick);
					
					// check sub menu items of popup menu item, too
					AttachClickHandler(menuItem.MenuItems, selectedDevices);
				}

				// remember parameter objects
				this.selectedDevices = selectedDevices;
				// Stored so later calls know a previous attach happened; the device list is kept
				// for the click handler.
				lastMenuItems = menuItems;

			}
		}

		#endregion

		#region Private Methods

		#region Event Handler

		/// <summary>
		/// Event handler for receiving context menu item click events.
		/// The currently focused item and its command is passed to 
		/// the command processor (service provider).
		/// </summary>
		/// <param name="sender">the context menu item which was clicked</param>
		/// <param name="e">empty event arguments</param>
		private void ContextMenuItemClick(object sender, EventArgs e) 
		{
			// any device selected?
			if (selectedDevices.Count > 0) 
			{
				// send command to IDE command processor via service provider interface
				ServiceProvider.SendCommand(((Menu)sender).Command, new CommandEventArgs(selectedDevices));
			}
		}

		#endregion

		#endregion

		#region Properties

		public IEditorServiceProvider ServiceProvider
		{
			get{ return serviceProvider; }
			set{ serviceProvider = value; }
		}

		#endregion
	}
}
