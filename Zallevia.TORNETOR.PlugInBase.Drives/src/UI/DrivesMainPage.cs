// Written for this build from their callers (the drive plug-ins' parameter pages derive from these; the GUI manager
// shows them for its tree nodes): the first commit holds no declaration.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A parameter page of a drive plug-in: an editor user control shown for a node of the device tree.</summary>
    public class DrivesMainPage : Zallevia.EditorSDK.Forms.UserControl
    {
        private readonly System.ComponentModel.Container tooltipContainer = new System.ComponentModel.Container();
        private Zallevia.EditorSDK.Forms.ToolTipProvider tooltipProvider;

        /// <summary>The tool tips of the page's controls (their texts translation keys).</summary>
        protected Zallevia.EditorSDK.Forms.ToolTipProvider TooltipProvider
        {
            get
            {
                if (tooltipProvider == null)
                {
                    tooltipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(tooltipContainer);
                    tooltipProvider.ServiceProvider = ServiceProvider;
                }
                return tooltipProvider;
            }
        }

        /// <summary>What the page uploads and downloads (its methods and synchronisation units); null if nothing.</summary>
        public virtual CommunicationAdapter CommunicationAdapter
        {
            get { return null; }
        }

        /// <summary>Whether the page's values are valid.</summary>
        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>The page is shown.</summary>
        public virtual void OnSelection()
        {
        }

        /// <summary>The page is left.</summary>
        public virtual void OnDeselection()
        {
        }

        /// <summary>The page's variables for copying; null if the page copies nothing.</summary>
        public virtual CopyPasteVariable[] GetCopyVariables()
        {
            return null;
        }

        /// <summary>Takes copied variables into the page's variables.</summary>
        public virtual void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }

        /// <summary>Whether the page has variables to copy now.</summary>
        public virtual bool IsCopyPossible()
        {
            CopyPasteVariable[] variables = GetCopyVariables();
            return variables != null && variables.Length > 0;
        }

        /// <summary>Whether the copied variables fit this page: the same variables the page copies, all known to the plug-in.</summary>
        public virtual bool IsPastePossible(CopyPasteVariable[] pastedVariables)
        {
            CopyPasteVariable[] own = GetCopyVariables();
            if (pastedVariables == null || own == null || pastedVariables.Length != own.Length || ServiceProvider == null) return false;
            for (int i = 0; i < own.Length; i++)
            {
                if (pastedVariables[i].VariableName != own[i].VariableName) return false;
                if (ServiceProvider.GlobalVariables.TryGetVariable(pastedVariables[i].VariableName) == null) return false;
            }
            return true;
        }
    }

    /// <summary>A parameter page whose contents are on tab pages.</summary>
    public class TabableDrivesMainPage : DrivesMainPage
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly List<TabablePage> tabablePages = new List<TabablePage>();

        public TabableDrivesMainPage()
        {
            Controls.Add(tabControl);
            tabControl.Deselecting += (sender, e) => { var page = Page(e.TabPage); if (page != null && selected) page.OnDeselection(); };
            tabControl.Selected += (sender, e) => { var page = Page(e.TabPage); if (page != null && selected) page.OnSelection(); };
        }

        private bool selected;
        private Control headerControl;

        /// <summary>A control shown above the tab pages.</summary>
        public Control HeaderControl
        {
            get { return headerControl; }
            set
            {
                if (headerControl != null) Controls.Remove(headerControl);
                headerControl = value;
                if (headerControl != null)
                {
                    headerControl.Dock = DockStyle.Top;
                    Controls.Add(headerControl);
                }
            }
        }

        /// <summary>A tab of the page: the parameter page on it; Visible shows or hides the tab.</summary>
        public class TabablePage
        {
            private readonly TabableDrivesMainPage owner;

            internal TabablePage(TabableDrivesMainPage owner, TabPage tabPage, DrivesMainPage page)
            {
                this.owner = owner;
                TabPage = tabPage;
                Page = page;
            }

            public TabPage TabPage { get; private set; }

            public DrivesMainPage Page { get; private set; }

            public bool Visible
            {
                get { return owner.tabControl.TabPages.Contains(TabPage); }
                set
                {
                    if (value == Visible) return;
                    if (!value)
                    {
                        owner.tabControl.TabPages.Remove(TabPage);
                        return;
                    }
                    // back at its place among the visible tabs
                    int index = 0;
                    foreach (TabablePage other in owner.tabablePages)
                    {
                        if (other == this) break;
                        if (other.Visible) index++;
                    }
                    owner.tabControl.TabPages.Insert(index, TabPage);
                }
            }
        }

        protected TabablePage AddTabPage(string translationKey, Type pageType)
        {
            return AddTabPage(translationKey, pageType, null);
        }

        /// <summary>Adds a tab (its text a translation key) with a page of the type, created with the configuration.</summary>
        protected TabablePage AddTabPage(string translationKey, Type pageType, DrivesMainPageConfiguration configuration)
        {
            var page = configuration != null
                ? (DrivesMainPage)Activator.CreateInstance(pageType, configuration)
                : (DrivesMainPage)Activator.CreateInstance(pageType);
            page.Dock = DockStyle.Fill;
            var tab = new TabPage(ServiceProvider != null ? ServiceProvider.TransTable.Translate(translationKey) : translationKey);
            tab.Controls.Add(page);
            if (ServiceProvider != null) page.ServiceProvider = ServiceProvider;
            var tabablePage = new TabablePage(this, tab, page);
            tabablePages.Add(tabablePage);
            tabControl.TabPages.Add(tab);
            return tabablePage;
        }

        private DrivesMainPage Page(TabPage tab)
        {
            TabablePage page = tabablePages.Find(p => p.TabPage == tab);
            return page != null ? page.Page : null;
        }

        /// <summary>The adapters of all tabs in one (a tab whose adapter is off while hidden is left out then).</summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var upload = new List<string>();
                var download = new List<string>();
                var units = new List<SynchronisationUnit>();
                string key = null;
                foreach (TabablePage tab in tabablePages)
                {
                    CommunicationAdapter adapter = tab.Page.CommunicationAdapter;
                    if (adapter == null || (adapter.DisableWhenTabPageInvisible && !tab.Visible)) continue;
                    if (key == null) key = adapter.TranslationKey;
                    foreach (string m in adapter.GetUploadMethods()) if (!upload.Contains(m)) upload.Add(m);
                    foreach (string m in adapter.GetDownloadMethods()) if (!download.Contains(m)) download.Add(m);
                    units.AddRange(adapter.GetSynchronisationUnits());
                }
                return key == null ? null : new CommunicationAdapter(key, upload.ToArray(), download.ToArray(), units.ToArray());
            }
        }

        public override bool IsValid()
        {
            foreach (TabablePage tab in tabablePages)
            {
                if (tab.Visible && !tab.Page.IsValid()) return false;
            }
            return true;
        }

        public override void OnSelection()
        {
            base.OnSelection();
            selected = true;
            DrivesMainPage page = Page(tabControl.SelectedTab);
            if (page != null) page.OnSelection();
        }

        public override void OnDeselection()
        {
            DrivesMainPage page = Page(tabControl.SelectedTab);
            if (page != null) page.OnDeselection();
            selected = false;
            base.OnDeselection();
        }
    }
}
