// Stand-in for SourceLibrary.Windows.Forms (SourceLibrary): the menu item with an image that the grid selections' context
// menus use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SourceLibrary.Windows.Forms
{
    /// <summary>A menu item with a text, a click handler and an image (drawn beside the text where owner drawing runs).</summary>
    public class MenuItemImage : MenuItem
    {
        public MenuItemImage(string text, EventHandler onClick, Image image)
            : base(text, onClick)
        {
            Image = image;
        }

        public Image Image { get; set; }
    }
}
