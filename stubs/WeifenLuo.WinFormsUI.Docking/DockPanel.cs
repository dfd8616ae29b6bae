// Stand-in for DockPanelSuite 2.x (WeifenLuo.WinFormsUI.Docking): a dock panel with a tabbed document area in
// the middle and tabbed side areas (behind splitters) for the docked and auto-hide states; the layout (content
// persist strings, states and order) is saved to and restored from a small XML file.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class DockContentCollection : ReadOnlyCollection<IDockContent>
    {
        internal DockContentCollection(IList<IDockContent> list) : base(list)
        {
        }
    }

    public class DockPanel : Panel
    {
        private readonly List<IDockContent> contents = new List<IDockContent>();
        private readonly Dictionary<DockStyle, TabControl> areas = new Dictionary<DockStyle, TabControl>();
        private TabControl documents;

        public DockPanel()
        {
            Skin = new DockPanelSkin();
            DockRightPortion = DockLeftPortion = DockTopPortion = DockBottomPortion = 0.25;
            AllowEndUserDocking = true;
        }

        public DockPanelSkin Skin { get; set; }
        public DocumentStyle DocumentStyle { get; set; }
        public Color DockBackColor { get { return BackColor; } set { BackColor = value; } }
        public double DockRightPortion { get; set; }
        public double DockLeftPortion { get; set; }
        public double DockTopPortion { get; set; }
        public double DockBottomPortion { get; set; }
        public bool AllowEndUserDocking { get; set; }
        public IDockContent ActiveAutoHideContent { get; set; }
        public DockContentCollection Contents { get { return new DockContentCollection(contents); } }

        internal static DockStyle AreaOf(DockState state)
        {
            switch (state)
            {
                case DockState.DockLeft:
                case DockState.DockLeftAutoHide: return DockStyle.Left;
                case DockState.DockRight:
                case DockState.DockRightAutoHide: return DockStyle.Right;
                case DockState.DockTop:
                case DockState.DockTopAutoHide: return DockStyle.Top;
                case DockState.DockBottom:
                case DockState.DockBottomAutoHide: return DockStyle.Bottom;
                default: return DockStyle.Fill;
            }
        }

        private TabControl Area(DockStyle side, double portion)
        {
            if (side == DockStyle.Fill)
            {
                if (documents == null)
                {
                    documents = new TabControl { Dock = DockStyle.Fill };
                    Controls.Add(documents);
                }
                documents.BringToFront();
                return documents;
            }
            TabControl tabs;
            if (!areas.TryGetValue(side, out tabs))
            {
                bool across = side == DockStyle.Left || side == DockStyle.Right;
                double share = portion > 0 ? portion : (across ? DockRightPortion : DockBottomPortion);
                int extent = (int)(share > 1 ? share : (across ? Width : Height) * share);
                tabs = new TabControl { Dock = side, Alignment = TabAlignment.Bottom };
                if (across) tabs.Width = Math.Max(60, extent); else tabs.Height = Math.Max(60, extent);
                // Docking runs from the back of the z-order: the area sits at the edge, its splitter inside it.
                Controls.Add(new Splitter { Dock = side });
                Controls.Add(tabs);
                areas.Add(side, tabs);
                if (documents != null)
                    documents.BringToFront();
            }
            return tabs;
        }

        internal void Place(DockContent content, DockState state)
        {
            Remove(content);
            TabControl area = Area(AreaOf(state), content.AutoHidePortion);
            var page = new TabPage(string.IsNullOrEmpty(content.TabText) ? content.Text : content.TabText) { Tag = content };
            content.TopLevel = false;
            content.FormBorderStyle = FormBorderStyle.None;
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            area.TabPages.Add(page);
            content.Visible = true;
            area.SelectedTab = page;
            contents.Add(content);
        }

        internal void Remove(DockContent content)
        {
            TabPage page = PageOf(content);
            if (page != null)
            {
                page.Controls.Remove(content);
                ((TabControl)page.Parent).TabPages.Remove(page);
                page.Dispose();
            }
            contents.Remove(content);
        }

        internal TabPage PageOf(DockContent content)
        {
            Control parent = content.Parent;
            return parent as TabPage;
        }

        /// <summary>Writes each content's persist string, state and visibility in showing order.</summary>
        public void SaveAsXml(string fileName)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("DockPanel");
                writer.WriteAttributeString("FormatVersion", "1.0");
                foreach (IDockContent item in contents)
                {
                    var content = item as DockContent;
                    if (content == null) continue;
                    writer.WriteStartElement("Content");
                    writer.WriteAttributeString("PersistString", content.PersistString);
                    writer.WriteAttributeString("DockState", content.DockState.ToString());
                    writer.WriteAttributeString("IsHidden", content.IsHidden ? "True" : "False");
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>Reads a saved layout (a malformed file throws) and shows each content the delegate gives back.</summary>
        public void LoadFromXml(string fileName, DeserializeDockContent deserializeContent)
        {
            var document = new XmlDocument();
            document.Load(fileName);
            if (document.DocumentElement == null || document.DocumentElement.Name != "DockPanel")
                throw new ArgumentException("Not a dock panel layout: " + fileName);
            var restored = new List<KeyValuePair<DockContent, DockState>>();
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("Content"))
            {
                var state = (DockState)Enum.Parse(typeof(DockState), element.GetAttribute("DockState"));
                IDockContent item = deserializeContent(element.GetAttribute("PersistString"));
                var content = item as DockContent;
                if (content != null && element.GetAttribute("IsHidden") != "True")
                    restored.Add(new KeyValuePair<DockContent, DockState>(content, state));
            }
            foreach (var entry in restored)
                entry.Key.Show(this, entry.Value);
        }
    }

    public class DockContent : Form, IDockContent
    {
        public DockContent()
        {
            DockAreas = DockAreas.Document | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom | DockAreas.Float;
            CloseButton = true;
            CloseButtonVisible = true;
            IsHidden = true;
        }

        public DockPanel DockPanel { get; private set; }
        public DockState DockState { get; private set; }
        public bool IsHidden { get; private set; }
        public double AutoHidePortion { get; set; }
        public DockAreas DockAreas { get; set; }
        public bool CloseButton { get; set; }
        public bool CloseButtonVisible { get; set; }
        public bool AllowEndUserDocking { get; set; } = true;
        public string TabText { get; set; }
        /// <summary>Closing by the user hides the content instead of disposing it (used by 128's panels).</summary>
        public bool HideOnClose { get; set; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (HideOnClose && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        internal string PersistString { get { return GetPersistString(); } }

        protected virtual string GetPersistString()
        {
            return GetType().ToString();
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            DockPanel = dockPanel;
            DockState = dockState;
            IsHidden = false;
            dockPanel.Place(this, dockState);
        }

        /// <summary>Docked: brings the content's tab to the front; else shows the form.</summary>
        public new void Show()
        {
            if (DockPanel == null)
            {
                base.Show();
                return;
            }
            if (IsHidden)
            {
                Show(DockPanel, DockState);
                return;
            }
            TabPage page = DockPanel.PageOf(this);
            if (page != null)
                ((TabControl)page.Parent).SelectedTab = page;
        }

        public new void Hide()
        {
            if (DockPanel == null)
            {
                base.Hide();
                return;
            }
            DockPanel.Remove(this);
            IsHidden = true;
        }

        /// <summary>
        /// Docked, the content is a part of the window it is docked in, not a window of its own: it is as enabled as that
        /// window. (Mono's ShowDialog disables every open form, the docked contents of the dialog itself among them.)
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled && !TopLevel && DockPanel != null && Parent != null && Parent.Enabled)
                Enabled = true;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            TabPage page = DockPanel == null ? null : DockPanel.PageOf(this);
            if (page != null && string.IsNullOrEmpty(TabText))
                page.Text = Text;
        }
    }
}
