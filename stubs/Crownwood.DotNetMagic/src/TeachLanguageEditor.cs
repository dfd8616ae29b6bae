// Stand-in for Crownwood.DotNetMagic: the members the teach-language editor (292) uses on the tab control, its pages
// and the button command, and the namespace it imports without using a type from it.
using System.Drawing;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Common
{
    /// <summary>Look of the controls (the Windows Forms look is used here).</summary>
    public enum VisualStyle { Plain, IDE, Office2003 }
}

namespace Crownwood.DotNetMagic.Commands
{
    internal static class NamespaceMarker { }
}

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>Raised when another page of a tab control is selected.</summary>
    public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);

    public partial class TabPage
    {
        /// <summary>Title colour while another page is selected.</summary>
        public Color InactiveTextColor { get; set; }

        /// <summary>Title colour while this page is selected.</summary>
        public Color SelectTextColor { get; set; }
    }

    public partial class TabPageCollection
    {
        public void AddRange(TabPage[] pages)
        {
            foreach (TabPage page in pages)
                Add(page);
        }
    }

    public partial class TabControl
    {
        private TabPage lastSelected;

        public event SelectTabHandler SelectionChanged;

        public VisualStyle Style { get; set; }
        public bool AllowDragReorder { get; set; }
        public bool BoldSelectedPage { get; set; }
        public bool DragOutside { get; set; }
        public bool OfficeDockSides { get; set; }
        public bool TextTips { get; set; }

        /// <summary>Tabs above the pages (else below).</summary>
        public bool PositionTop
        {
            get { return Alignment == System.Windows.Forms.TabAlignment.Top; }
            set { Alignment = value ? System.Windows.Forms.TabAlignment.Top : System.Windows.Forms.TabAlignment.Bottom; }
        }

        /// <summary>The strip the tabs are drawn in.</summary>
        public Rectangle TabsAreaRect
        {
            get
            {
                Rectangle page = DisplayRectangle;
                return PositionTop
                    ? new Rectangle(0, 0, Width, page.Top)
                    : new Rectangle(0, page.Bottom, Width, Height - page.Bottom);
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseSelectionIfChanged();
        }

        /// <summary>
        /// Raises SelectionChanged when the selected page differs from the last one reported; also for a page selected
        /// in code before the control has a window, where the Windows Forms tab control raises no event.
        /// </summary>
        private void RaiseSelectionIfChanged()
        {
            TabPage newPage = SelectedTab;
            if (newPage == lastSelected)
                return;
            TabPage oldPage = lastSelected;
            lastSelected = newPage;
            if (SelectionChanged != null)
                SelectionChanged(this, oldPage, newPage);
        }
    }
}

namespace Crownwood.DotNetMagic.Controls.Command
{
    public partial class ButtonCommand
    {
        public object Tag { get; set; }
    }
}
