// Stand-in for Crownwood.DotNetMagic (Controls: TabControl, TabPage): built on the WinForms TabControl,
// written from the callers.
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>A page of a TabControl.</summary>
    public partial class TabPage : System.Windows.Forms.TabPage
    {
        public TabPage() { }
        public TabPage(string title) : base(title) { }

        /// <summary>Colours of the tab while it is not selected and while it is.</summary>
        public System.Drawing.Color InactiveBackColor { get; set; }
        public System.Drawing.Color InactiveTextBackColor { get; set; }
        public System.Drawing.Color SelectBackColor { get; set; }
        public System.Drawing.Color SelectTextBackColor { get; set; }

        /// <summary>The tool tip of the tab.</summary>
        public string ToolTip { get; set; }

        /// <summary>Whether the page is the selected one of its tab control.</summary>
        public bool Selected
        {
            get { var tabs = Parent as System.Windows.Forms.TabControl; return tabs != null && tabs.SelectedTab == this; }
            set { var tabs = Parent as System.Windows.Forms.TabControl; if (value && tabs != null) tabs.SelectedTab = this; }
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>Pages of a TabControl; kept in step with the WinForms pages.</summary>
    public partial class TabPageCollection : CollectionWithEvents
    {
        private readonly TabControl owner;

        internal TabPageCollection(TabControl owner) { this.owner = owner; }

        public TabPage this[int index] { get { return (TabPage)List[index]; } }

        public TabPage Add(TabPage page) { List.Add(page); return page; }
        public void Insert(int index, TabPage page) { List.Insert(index, page); }
        public void Remove(TabPage page) { List.Remove(page); }
        public bool Contains(TabPage page) { return List.Contains(page); }
        public int IndexOf(TabPage page) { return List.IndexOf(page); }

        protected override void OnInsertComplete(int index, object value)
        {
            if (index >= owner.BaseTabPages.Count) owner.BaseTabPages.Add((TabPage)value);
            else owner.BaseTabPages.Insert(index, (TabPage)value);
            base.OnInsertComplete(index, value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            owner.BaseTabPages.Remove((TabPage)value);
            base.OnRemoveComplete(index, value);
        }

        protected override void OnClearComplete()
        {
            // No page stays selected while the pages go (Mono's tab control looks the selected page up while
            // it loses the focus to another control).
            owner.SelectedIndex = -1;
            owner.BaseTabPages.Clear();
            base.OnClearComplete();
        }
    }

    /// <summary>Tab control whose pages collection reports changes.</summary>
    public partial class TabControl : System.Windows.Forms.TabControl
    {
        private readonly Crownwood.DotNetMagic.Controls.TabPageCollection tabPages;

        public TabControl()
        {
            tabPages = new Crownwood.DotNetMagic.Controls.TabPageCollection(this);
        }

        internal System.Windows.Forms.TabControl.TabPageCollection BaseTabPages { get { return base.TabPages; } }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new PageControlCollection(this);
        }

        /// <summary>
        /// Child controls of the tab control: tab pages; other controls that helpers attach to it (such as
        /// the icon window of an ErrorProvider set on a page) go onto the first page, as the WinForms tab
        /// control takes pages only.
        /// </summary>
        private class PageControlCollection : System.Windows.Forms.TabControl.ControlCollection
        {
            private readonly TabControl owner;

            public PageControlCollection(TabControl owner) : base(owner) { this.owner = owner; }

            public override void Add(Control value)
            {
                if (value is System.Windows.Forms.TabPage)
                    base.Add(value);
                else if (owner.BaseTabPages.Count > 0)
                    owner.BaseTabPages[0].Controls.Add(value);
            }

            public override void Remove(Control value)
            {
                if (value != null && !(value is System.Windows.Forms.TabPage) && value.Parent != null && value.Parent != owner)
                    value.Parent.Controls.Remove(value);
                else
                    base.Remove(value);
            }

            public override void SetChildIndex(Control child, int newIndex)
            {
                if (child is System.Windows.Forms.TabPage || Contains(child)) base.SetChildIndex(child, newIndex);
            }
        }

        public new Crownwood.DotNetMagic.Controls.TabPageCollection TabPages { get { return tabPages; } }

        public new TabPage SelectedTab
        {
            get { return base.SelectedTab as TabPage; }
            set { base.SelectedTab = value; RaiseSelectionIfChanged(); }
        }
    }
}

namespace Crownwood.DotNetMagic.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>The look of a tab control (the CMAX's error buffer shows its pages as documents).</summary>
    public enum VisualAppearance
    {
        MultiBox,
        MultiForm,
        MultiDocument
    }

    /// <summary>When a tab control hides its tabs.</summary>
    public enum HideTabsModes
    {
        ShowAlways,
        HideAlways,
        HideUsingLogic,
        HideWithoutMouse
    }

    public partial class TabPage
    {
        /// <summary>The control that gets the focus when the page is shown.</summary>
        public Control StartFocus { get; set; }

        /// <summary>The images of the tab (its icon is ImageIndex of the list).</summary>
        public ImageList ImageList { get; set; }
    }

    public partial class TabControl
    {
        public new VisualAppearance Appearance { get; set; }
        public HideTabsModes HideTabsMode { get; set; }
        public bool ShowArrows { get; set; }
        public bool ShowClose { get; set; }
        public bool IDEPixelBorder { get; set; }
        public bool DragOverSelect { get; set; }

        /// <summary>The space around the pages (a Padding, where the WinForms tab control has a Point).</summary>
        public new Padding Padding { get; set; }

        /// <summary>The look of the tabs in the office appearance (drawn by the WinForms tab control as it draws).</summary>
        public OfficeStyle OfficeStyle { get; set; }
        public bool OfficeHeaderBorder { get; set; }
        public bool OfficePixelBorder { get; set; }

        /// <summary>The border and colours of the tabs (drawn by the WinForms tab control as it draws).</summary>
        public BorderStyle BorderStyle { get; set; }
        public System.Drawing.Color ButtonActiveColor { get; set; }
        public System.Drawing.Color HotTextColor { get; set; }
        public bool IDEPixelArea { get; set; }
    }

    /// <summary>The office looks of the tab control.</summary>
    public enum OfficeStyle
    {
        Light,
        LightEnhanced,
        Professional2003,
        IDE2005,
        WinXPTaskPane
    }
}
