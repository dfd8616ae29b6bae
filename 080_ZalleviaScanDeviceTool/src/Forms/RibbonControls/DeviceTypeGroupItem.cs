/*
 * Builds one horizontal ribbon row from three menu items: a check box, a stretching title item and
 * an icon-only scan item. The row collects device types that share one Guid, and the title comes
 * from the one passed to the constructor. Clicking the title flips the check box, so Checked
 * reflects clicks on either item. Clicking the scan item raises OnDeviceTypeClicked with a
 * read-only copy of the collected types. Dispose detaches all three click handlers before the base
 * class is disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.Common.Translation;
using Qios.DevSuite.Components;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    public class DeviceTypeGroupItem : QCompositeGroup
    {
        public delegate void DeviceTypeSelectionHandler(object sender, DeviceTypeSelectionEventArgs e);
        /// <summary>
        /// Raised only from the scan item's click; with no subscribers the click does nothing.
        /// </summary>
        public event DeviceTypeSelectionHandler OnDeviceTypeClicked;

        /// <summary>
        /// Every entry is meant to share the first entry's Guid, which AddDeviceType asserts only
        /// in debug builds; the same device type can be added more than once.
        /// </summary>
        private readonly List<IDeviceType> deviceTypes;

        private readonly QCompositeMenuItem checkBox;
        private readonly QCompositeMenuItem menuItem;
        private readonly QCompositeMenuItem scanItem;

        /// <summary>
        /// The checked state lives only in the check box item, so reading and writing pass straight
        /// through to it.
        /// </summary>
        public bool Checked
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        public DeviceTypeGroupItem(IDeviceType deviceType)
        {
            Debug.Assert(deviceType != null);

            deviceTypes = new List<IDeviceType>();

            checkBox = new QCompositeMenuItem();
            menuItem = new QCompositeMenuItem();
            scanItem = new QCompositeMenuItem();

            // The first device type is added here and its ToString becomes the visible title;
            // types added later never change the title.
            AddDeviceType(deviceType);
            menuItem.Title = deviceType.ToString();

            Configuration.StretchHorizontal = true;
            Configuration.Layout = QCompositeItemLayout.Horizontal;

            // --------------------
            // MenuItem
            // --------------------

            menuItem.Configuration.StretchHorizontal = true;
            // Under the "VistaBlack" scheme, transparent pressed backgrounds keep the title from
            // showing a fill while it is pressed.
            menuItem.ColorScheme.CompositeItemPressedBackground1.SetColor("VistaBlack", System.Drawing.Color.Transparent, false);
            menuItem.ColorScheme.CompositeItemPressedBackground2.SetColor("VistaBlack", System.Drawing.Color.Transparent, false);
            menuItem.ItemActivated += menuItem_ItemActivated;
            menuItem.Configuration.Margin = new QMargin(2, 0, 0, 0);
            menuItem.Configuration.TitleConfiguration.AlignmentHorizontal = QPartAlignment.Near;

            // --------------------
            // CheckBox
            // --------------------

            checkBox.Checked = false;
            checkBox.ColorScheme.CompositeItemPressedBackground1.SetColor("VistaBlack", System.Drawing.Color.Transparent, false);
            checkBox.ColorScheme.CompositeItemPressedBackground2.SetColor("VistaBlack", System.Drawing.Color.Transparent, false);
            checkBox.ColorScheme.CompositeItemPressedBorder.SetColor("VistaBlack", System.Drawing.Color.Transparent, false);
            // Only the check box gets a visible border colour, given as a fully opaque ARGB value,
            // so the box stays outlined on the row.
            checkBox.ColorScheme.CompositeItemBorder.SetColor("VistaBlack", System.Drawing.Color.FromArgb(255, 0, 145, 220), false);
            checkBox.Configuration.Margin = new QMargin(1, 0, 0, 0);
            checkBox.ItemActivated += checkBox_ItemActivated;


            // --------------------
            // ScanItem
            // --------------------

            scanItem.Title = string.Empty;
            // With an empty title, only this icon is visible on the scan item.
            scanItem.Icon = global::Zallevia.Scan.DeviceTool.Properties.Resources.update16x16;
            scanItem.ItemActivated += scanItem_ItemActivated;
            scanItem.ColorScheme.CompositeItemPressedBackground1.SetColor("VistaBlack", System.Drawing.Color.Transparent, false);
            scanItem.ColorScheme.CompositeItemPressedBackground2.SetColor("VistaBlack", System.Drawing.Color.Transparent, false);

            // --------------------
            // Order
            // --------------------

            Items.Add(checkBox);
            Items.Add(menuItem);
            Items.Add(scanItem);
        }

        public IEnumerable<IDeviceType> DeviceTypes
        {
            // ToArray returns a snapshot, so callers cannot change the internal list, and types
            // added later do not appear in an array already handed out.
            get { return deviceTypes.ToArray(); }
        }

        public void AddDeviceType(IDeviceType deviceType)
        {
            Debug.Assert(deviceType != null);
            // Debug.Assert is compiled out of release builds, so there a type with a different
            // Guid is still added.
            Debug.Assert(deviceTypes.Count == 0 || deviceType.Guid == deviceTypes[0].Guid);

            deviceTypes.Add(deviceType);
        }

        public bool ContainsDeviceType(IDeviceType deviceType)
        {
            // Matches by Guid, not by reference, so a different object with the same Guid counts
            // as contained; an empty list gives false.
            foreach (IDeviceType device in deviceTypes)
            {
                if (device.Guid == deviceType.Guid)
                    return true;
            }

            return false;
        }

        private void scanItem_ItemActivated(object sender, QCompositeEventArgs e)
        {
            if (OnDeviceTypeClicked != null)
                OnDeviceTypeClicked(this, new DeviceTypeSelectionEventArgs(new List<IDeviceType>(deviceTypes).AsReadOnly()));
        }

        private void menuItem_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // Lets a click anywhere on the title toggle the row, just like clicking the box
            // itself.
            checkBox.Checked = !checkBox.Checked;
        }

        private void checkBox_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // The sender is expected to be the check box; anything that is not a
            // QCompositeMenuItem is ignored instead of throwing.
            QCompositeMenuItem compositeMenuItem = sender as QCompositeMenuItem;
            if (compositeMenuItem != null)
                compositeMenuItem.Checked = !compositeMenuItem.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Detaching first stops the child items from calling back into this group once it is
            // disposed.
            scanItem.ItemActivated -= scanItem_ItemActivated;
            menuItem.ItemActivated -= menuItem_ItemActivated;
            checkBox.ItemActivated -= checkBox_ItemActivated;

            base.Dispose(disposing);
        }
    }
}
