// Stand-in for Crownwood.DotNetMagic (Menus): menu commands shown through the WinForms MenuStrip /
// ContextMenuStrip, written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Menus
{
    public delegate void PropertyChangedHandler(MenuCommand item, MenuCommand.Property prop);

    /// <summary>A menu entry with optional sub-entries.</summary>
    public class MenuCommand : Component
    {
        public enum Property { Text, Enabled, ImageIndex, ImageList, Image, Shortcut, Checked, RadioCheck, Break, Infrequent, Visible, Description }

        private string text = string.Empty;
        private bool enabled = true;
        private bool visible = true;
        private bool isChecked;
        private Image image;
        private Shortcut shortcut = Shortcut.None;
        private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();

        public event EventHandler Click;
        public event PropertyChangedHandler PropertyChanged;

        public MenuCommand() { }
        public MenuCommand(string text) { this.text = text; }
        public MenuCommand(string text, EventHandler clickHandler) : this(text) { Click += clickHandler; }
        public MenuCommand(string text, Shortcut shortcut) : this(text) { this.shortcut = shortcut; }
        public MenuCommand(string text, ImageList imageList, int imageIndex) : this(text)
        {
            this.imageList = imageList;
            this.imageIndex = imageIndex;
        }
        public MenuCommand(string text, ImageList imageList, int imageIndex, Shortcut shortcut) : this(text, imageList, imageIndex)
        {
            this.shortcut = shortcut;
        }

        private ImageList imageList;
        private int imageIndex = -1;

        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; OnPropertyChanged(Property.ImageList); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; OnPropertyChanged(Property.ImageIndex); }
        }

        public MenuCommandCollection MenuCommands { get { return menuCommands; } }

        public string Text
        {
            get { return text; }
            set { if (text != value) { text = value; OnPropertyChanged(Property.Text); } }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { if (enabled != value) { enabled = value; OnPropertyChanged(Property.Enabled); } }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; OnPropertyChanged(Property.Visible); } }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked != value) { isChecked = value; OnPropertyChanged(Property.Checked); } }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; OnPropertyChanged(Property.Image); }
        }

        public Shortcut Shortcut
        {
            get { return shortcut; }
            set { shortcut = value; OnPropertyChanged(Property.Shortcut); }
        }

        public void PerformClick()
        {
            if (enabled) OnClick(EventArgs.Empty);
        }

        public virtual void OnClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
        }

        public virtual void OnPropertyChanged(Property prop)
        {
            if (PropertyChanged != null) PropertyChanged(this, prop);
        }

        /// <summary>WinForms menu item showing this command (and its sub-commands).</summary>
        internal ToolStripItem CreateItem()
        {
            if (text == "-") return new ToolStripSeparator();
            Image shown = image;
            if (shown == null && imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count)
                shown = imageList.Images[imageIndex];
            ToolStripMenuItem item = new ToolStripMenuItem(text, shown);
            if (shortcut != Shortcut.None) item.ShortcutKeys = (Keys)shortcut;
            item.Enabled = enabled;
            item.Visible = visible;
            item.Checked = isChecked;
            item.Tag = this;
            if (menuCommands.Count == 0)
                item.Click += delegate { PerformClick(); };
            foreach (MenuCommand sub in menuCommands)
                item.DropDownItems.Add(sub.CreateItem());
            return item;
        }
    }

    public class MenuCommandCollection : CollectionWithEvents
    {
        public MenuCommand this[int index] { get { return (MenuCommand)List[index]; } }
        public MenuCommand this[string text]
        {
            get
            {
                foreach (MenuCommand c in List) if (c.Text == text) return c;
                return null;
            }
        }
        public int Add(MenuCommand command) { return List.Add(command); }
        public void AddRange(MenuCommand[] commands) { foreach (MenuCommand c in commands) Add(c); }
        public void Insert(int index, MenuCommand command) { List.Insert(index, command); }
        public void Remove(MenuCommand command) { List.Remove(command); }
        public bool Contains(MenuCommand command) { return List.Contains(command); }
        public int IndexOf(MenuCommand command) { return List.IndexOf(command); }
    }

    /// <summary>Menu bar showing its MenuCommands.</summary>
    public class MenuControl : MenuStrip
    {
        private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();

        public MenuControl()
        {
            menuCommands.Inserted += delegate { Rebuild(); };
            menuCommands.Removed += delegate { Rebuild(); };
            menuCommands.Cleared += delegate { Rebuild(); };
        }

        public MenuCommandCollection MenuCommands { get { return menuCommands; } }

        /// <summary>Shows the current commands (call after changing sub-commands).</summary>
        public void Rebuild()
        {
            Items.Clear();
            foreach (MenuCommand c in menuCommands) Items.Add(c.CreateItem());
        }
    }

    /// <summary>Context menu showing its MenuCommands; TrackPopup shows it and returns the chosen command.</summary>
    public class PopupMenu : Component
    {
        private readonly MenuCommandCollection menuCommands = new MenuCommandCollection();

        public MenuCommandCollection MenuCommands { get { return menuCommands; } }

        public MenuCommand TrackPopup(Point screenPos)
        {
            MenuCommand chosen = null;
            using (ContextMenuStrip strip = new ContextMenuStrip())
            {
                foreach (MenuCommand c in menuCommands) strip.Items.Add(c.CreateItem());
                strip.ItemClicked += delegate(object s, ToolStripItemClickedEventArgs e) { chosen = e.ClickedItem.Tag as MenuCommand; };
                bool open = true;
                strip.Closed += delegate { open = false; };
                strip.Show(screenPos);
                while (open && strip.Visible) Application.DoEvents();
            }
            return chosen;
        }
    }
}
