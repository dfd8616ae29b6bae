// The drive plug-ins' parameter pages derive from these; the GUI manager shows them for its tree nodes.
using System;
using System.Collections;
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

        private DrivesTreeNode treeNode;

        /// <summary>The node of the device tree the page belongs to.</summary>
        protected virtual DrivesTreeNode TreeNode
        {
            get { return treeNode; }
            set { treeNode = value; }
        }

        internal void SetTreeNode(DrivesTreeNode node)
        {
            TreeNode = node;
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

        /// <summary>Shows the user where the page's values are invalid.</summary>
        public virtual void OnShowError()
        {
        }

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

        /// <summary>The page's variables for copying; empty if the page copies nothing.</summary>
        public virtual CopyPasteVariable[] GetCopyVariables()
        {
            return new CopyPasteVariable[0];
        }

        /// <summary>Takes copied variables into the page's variables.</summary>
        public virtual void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }

        private Dictionary<string, Zallevia.EditorSDK.Data.Variant> copyPasteValueMap;

        /// <summary>Keeps the values of a paste by variable name, for PasteValueIntoVariable.</summary>
        protected void SetupCopyPasteValueMap(CopyPasteVariable[] pastedVariables)
        {
            copyPasteValueMap = new Dictionary<string, Zallevia.EditorSDK.Data.Variant>();
            if (pastedVariables == null) return;
            foreach (CopyPasteVariable pasted in pastedVariables)
            {
                copyPasteValueMap[pasted.VariableName] = pasted.VariableValue;
            }
        }

        /// <summary>Writes the pasted value of a variable (when the paste holds one) into the plug-in's variable.</summary>
        protected void PasteValueIntoVariable(string variableName)
        {
            Zallevia.EditorSDK.Data.Variant value;
            if (copyPasteValueMap != null && copyPasteValueMap.TryGetValue(variableName, out value))
            {
                ServiceProvider.GlobalVariables[variableName].Value = value;
            }
        }

        /// <summary>A page in a tab of a tabable page.</summary>
        public class TabablePage
        {
            private readonly TabPage tabPage;
            private readonly TabControl owner;
            private bool visible = true;
            private int index;
            private string titleTranslationKey;

            internal TabablePage(TabControl owner, TabPage tabPage, DrivesMainPage page, int index, string titleTranslationKey)
            {
                TitleTranslationKey = titleTranslationKey;
                this.owner = owner;
                this.tabPage = tabPage;
                this.index = index;
                Page = page;
            }

            public DrivesMainPage Page { get; private set; }

            /// <summary>The translation key of the tab's title; setting it retitles the tab.</summary>
            public string TitleTranslationKey
            {
                get { return titleTranslationKey; }
                set
                {
                    titleTranslationKey = value;
                    if (tabPage != null) tabPage.Text = Page.ServiceProvider != null ? Page.ServiceProvider.TransTable.Translate(value) : value;
                }
            }

            public TabPage TabPage
            {
                get { return tabPage; }
            }

            /// <summary>A hidden page's tab is taken out of the tab control and put back at its place.</summary>
            public bool Visible
            {
                get { return visible; }
                set
                {
                    if (visible == value) return;
                    visible = value;
                    if (value)
                    {
                        int at = 0;
                        foreach (TabPage page in owner.TabPages)
                        {
                            var other = page.Tag as TabablePage;
                            if (other != null && other.index < index) at++;
                        }
                        owner.TabPages.Insert(at, tabPage);
                    }
                    else
                    {
                        owner.TabPages.Remove(tabPage);
                    }
                }
            }
        }
    }

    /// <summary>A page that holds other pages in tabs.</summary>
    public interface IPageTabable
    {
        DrivesMainPage CurrentPage { get; }
    }

    /// <summary>A page that holds other pages in tabs; the selected tab's page answers for the whole page.</summary>
    public class TabableDrivesMainPage : DrivesMainPage, IPageTabable
    {
        private readonly TabControl tabControl;
        private readonly ArrayList pages = new ArrayList();
        private DrivesMainPage selectedPage;

        public TabableDrivesMainPage()
        {
            tabControl = new TabControl();
            tabControl.Dock = DockStyle.Fill;
            tabControl.SelectedIndexChanged += OnSelectedTabChanged;
            Controls.Add(tabControl);
        }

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

        public DrivesMainPage CurrentPage
        {
            get
            {
                TabPage tab = tabControl.SelectedTab;
                var tabable = tab != null ? tab.Tag as TabablePage : null;
                return tabable != null ? tabable.Page : null;
            }
        }

        /// <summary>Adds a tab with a new page of the type; its title is the translated key.</summary>
        public TabablePage AddTabPage(string titleTranslationKey, Type mainPageType)
        {
            return AddTabPage(titleTranslationKey, mainPageType, null);
        }

        /// <summary>As above; the page is created with the configuration.</summary>
        public TabablePage AddTabPage(string titleTranslationKey, Type mainPageType, DrivesMainPageConfiguration configuration)
        {
            var page = configuration != null
                ? (DrivesMainPage)Activator.CreateInstance(mainPageType, configuration)
                : (DrivesMainPage)Activator.CreateInstance(mainPageType);
            var tab = new TabPage(titleTranslationKey);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            var tabable = new TabablePage(tabControl, tab, page, pages.Count, titleTranslationKey);
            tab.Tag = tabable;
            pages.Add(tabable);
            tabControl.TabPages.Add(tab);
            if (ServiceProvider != null)
            {
                page.ServiceProvider = ServiceProvider;
                tab.Text = ServiceProvider.TransTable.Translate(titleTranslationKey);
            }
            page.SetTreeNode(TreeNode);
            return tabable;
        }

        /// <summary>Removes all tabs and their pages.</summary>
        protected void RemoveAllTabPages()
        {
            foreach (TabablePage tabable in pages)
            {
                tabControl.TabPages.Remove(tabable.TabPage);
                tabable.TabPage.Dispose();
            }
            pages.Clear();
        }

        /// <summary>Sets the text of the tab at the index (a translation key).</summary>
        protected void SetTitleTranslationKey(int index, string translationKey)
        {
            var tabable = (TabablePage)pages[index];
            tabable.TitleTranslationKey = translationKey;
            tabable.TabPage.Text = ServiceProvider != null ? ServiceProvider.TransTable.Translate(translationKey) : translationKey;
        }

        protected override DrivesTreeNode TreeNode
        {
            get { return base.TreeNode; }
            set
            {
                base.TreeNode = value;
                foreach (TabablePage tabable in pages) tabable.Page.SetTreeNode(value);
            }
        }

        protected override void InitSP()
        {
            base.InitSP();
            foreach (TabablePage tabable in pages)
            {
                tabable.Page.ServiceProvider = ServiceProvider;
                tabable.TabPage.Text = ServiceProvider.TransTable.Translate(tabable.TitleTranslationKey);
            }
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var upload = new ArrayList();
                var download = new ArrayList();
                var units = new ArrayList();
                string key = null;
                bool disable = false;
                foreach (TabablePage tabable in pages)
                {
                    CommunicationAdapter adapter = tabable.Page.CommunicationAdapter;
                    if (adapter == null || (adapter.DisableWhenTabPageInvisible && !tabable.Visible)) continue;
                    if (key == null) key = adapter.TranslationKey;
                    disable |= adapter.DisableWhenTabPageInvisible;
                    foreach (string m in adapter.GetUploadMethods()) if (!upload.Contains(m)) upload.Add(m);
                    foreach (string m in adapter.GetDownloadMethods()) if (!download.Contains(m)) download.Add(m);
                    units.AddRange(adapter.GetSynchronisationUnits());
                }
                if (key == null) return null;
                return new CommunicationAdapter(key, (string[])upload.ToArray(typeof(string)), (string[])download.ToArray(typeof(string)),
                                                (SynchronisationUnit[])units.ToArray(typeof(SynchronisationUnit)), disable);
            }
        }

        public override bool IsValid()
        {
            foreach (TabablePage tabable in pages)
            {
                if (tabable.Visible && !tabable.Page.IsValid()) return false;
            }
            return true;
        }

        public override void OnShowError()
        {
            foreach (TabablePage tabable in pages)
            {
                if (tabable.Visible && !tabable.Page.IsValid())
                {
                    tabControl.SelectedTab = tabable.TabPage;
                    tabable.Page.OnShowError();
                    return;
                }
            }
        }

        public override void OnSelection()
        {
            selectedPage = CurrentPage;
            if (selectedPage != null) selectedPage.OnSelection();
        }

        public override void OnDeselection()
        {
            if (selectedPage != null) selectedPage.OnDeselection();
            selectedPage = null;
        }

        public override CopyPasteVariable[] GetCopyVariables()
        {
            return CurrentPage != null ? CurrentPage.GetCopyVariables() : new CopyPasteVariable[0];
        }

        public override bool IsCopyPossible()
        {
            return CurrentPage != null && CurrentPage.IsCopyPossible();
        }

        public override bool IsPastePossible(CopyPasteVariable[] pastedVariables)
        {
            return CurrentPage != null && CurrentPage.IsPastePossible(pastedVariables);
        }

        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            if (CurrentPage != null) CurrentPage.PasteVariables(pastedVariables);
        }

        public bool IsFirstTab()
        {
            return tabControl.SelectedIndex <= 0;
        }

        public bool IsLastTab()
        {
            return tabControl.SelectedIndex >= tabControl.TabCount - 1;
        }

        public void NextTab()
        {
            if (!IsLastTab()) tabControl.SelectedIndex++;
        }

        public void PreviousTab()
        {
            if (!IsFirstTab()) tabControl.SelectedIndex--;
        }

        public void SelectFirstTab()
        {
            if (tabControl.TabCount > 0) tabControl.SelectedIndex = 0;
        }

        public void SelectLastTab()
        {
            if (tabControl.TabCount > 0) tabControl.SelectedIndex = tabControl.TabCount - 1;
        }

        private void OnSelectedTabChanged(object sender, EventArgs e)
        {
            if (selectedPage == null) return;
            selectedPage.OnDeselection();
            selectedPage = CurrentPage;
            if (selectedPage != null) selectedPage.OnSelection();
        }
    }
}
