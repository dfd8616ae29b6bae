// Stand-in for Crownwood.DotNetMagic (Controls: ToolControl, Command.ButtonCommand): a tool bar of button
// commands built on the WinForms ToolStrip, written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>A command shown by a ToolControl.</summary>
    public class CommandBase : Component
    {
        private bool visible = true;
        private bool enabled = true;
        internal ToolStripItem Item;

        public event EventHandler Changed;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        protected void OnChanged()
        {
            if (Item != null) { Item.Visible = visible; Item.Enabled = enabled; }
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class CommandBaseCollection : CollectionWithEvents
    {
        public CommandBase this[int index] { get { return (CommandBase)List[index]; } }
        public int Add(CommandBase command) { return List.Add(command); }
        public void Insert(int index, CommandBase command) { List.Insert(index, command); }
        public void Remove(CommandBase command) { List.Remove(command); }
        public bool Contains(CommandBase command) { return List.Contains(command); }
        public int IndexOf(CommandBase command) { return List.IndexOf(command); }
    }

    /// <summary>Tool bar showing its Commands as buttons.</summary>
    public class ToolControl : ToolStrip
    {
        private readonly CommandBaseCollection commands = new CommandBaseCollection();

        public ToolControl()
        {
            commands.Inserted += Commands_Inserted;
            commands.Removed += Commands_Removed;
            commands.Cleared += Commands_Cleared;
        }

        public CommandBaseCollection Commands { get { return commands; } }

        private void Commands_Inserted(int index, object value)
        {
            Command.ButtonCommand command = value as Command.ButtonCommand;
            ToolStripButton button = new ToolStripButton();
            button.Tag = value;
            if (command != null)
            {
                button.Text = command.Text;
                button.Image = command.Image;
                button.ToolTipText = command.Tooltip;
                button.Click += delegate { command.PerformClick(); };
            }
            ((CommandBase)value).Item = button;
            button.Visible = ((CommandBase)value).Visible;
            button.Enabled = ((CommandBase)value).Enabled;
            Items.Insert(index, button);
        }

        private void Commands_Removed(int index, object value)
        {
            CommandBase command = (CommandBase)value;
            if (command.Item != null) Items.Remove(command.Item);
            command.Item = null;
        }

        private void Commands_Cleared()
        {
            Items.Clear();
        }
    }
}

namespace Crownwood.DotNetMagic.Controls.Command
{
    /// <summary>A button of a ToolControl.</summary>
    public partial class ButtonCommand : CommandBase
    {
        private string text = string.Empty;
        private string tooltip = string.Empty;
        private Image image;

        public event EventHandler Click;
        public event EventHandler Update;

        public ButtonCommand() { }

        /// <summary>Fixed vertical/horizontal position flags of the button in the tool bar (kept, no layout effect here).</summary>
        public ButtonCommand(bool fixedVert, bool fixedHorz) { }

        public ButtonCommand(Image image, EventHandler update, EventHandler click)
        {
            this.image = image;
            if (update != null) Update += update;
            if (click != null) Click += click;
        }

        public ButtonCommand(Image image, string text, EventHandler update, EventHandler click)
            : this(image, update, click)
        {
            this.text = text;
        }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; if (Item != null) Item.ToolTipText = value; OnChanged(); }
        }

        /// <summary>Lets the Update handlers refresh the state (Enabled, Text...) of the button.</summary>
        public void PerformUpdate()
        {
            if (Update != null) Update(this, EventArgs.Empty);
        }

        public string Text
        {
            get { return text; }
            set { text = value; if (Item != null) Item.Text = value; OnChanged(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; if (Item != null) Item.Image = value; OnChanged(); }
        }

        public void PerformClick()
        {
            if (Enabled) OnClick();
        }

        protected virtual void OnClick()
        {
            if (Click != null) Click(this, EventArgs.Empty);
        }
    }
}
