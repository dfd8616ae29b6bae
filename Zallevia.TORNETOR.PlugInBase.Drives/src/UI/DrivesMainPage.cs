// Written for this build from their callers (the drive plug-ins' parameter pages derive from these; the GUI manager
// shows them for its tree nodes): the first commit holds no declaration.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>What a page is created with (handed to its page type's constructor).</summary>
    public class DrivesMainPageConfiguration
    {
    }

    /// <summary>A parameter page of a drive plug-in: an editor user control shown for a node of the device tree.</summary>
    public class DrivesMainPage : Zallevia.EditorSDK.Forms.UserControl
    {
        /// <summary>Creates a page of a type, with the configuration when one is given.</summary>
        public static DrivesMainPage CreatePage(Type pageType, DrivesMainPageConfiguration configuration)
        {
            return configuration != null
                ? (DrivesMainPage)Activator.CreateInstance(pageType, new object[] { configuration })
                : (DrivesMainPage)Activator.CreateInstance(pageType);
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

        /// <summary>Whether the page has variables to copy.</summary>
        public virtual bool IsCopyPossible()
        {
            CopyPasteVariable[] variables = GetCopyVariables();
            return variables != null && variables.Length > 0;
        }
    }

    /// <summary>A tab of a tabbed page: it shows a page; hiding it takes the tab out of the tab control.</summary>
    public class TabablePage
    {
        private readonly TabControl tabControl;
        private readonly int position;
        private bool visible = true;

        public TabablePage(TabControl tabControl, TabPage tabPage, DrivesMainPage page, int position)
        {
            this.tabControl = tabControl;
            this.position = position;
            TabPage = tabPage;
            Page = page;
        }

        public TabPage TabPage { get; private set; }

        public DrivesMainPage Page { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (value)
                {
                    int index = 0;
                    while (index < tabControl.TabPages.Count && (int)tabControl.TabPages[index].Tag < position) index++;
                    tabControl.TabPages.Insert(index, TabPage);
                }
                else
                {
                    tabControl.TabPages.Remove(TabPage);
                }
            }
        }
    }

    /// <summary>A parameter page whose contents are on tab pages, each showing a page of its own.</summary>
    public class TabableDrivesMainPage : DrivesMainPage
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly List<TabablePage> tabs = new List<TabablePage>();

        public TabableDrivesMainPage()
        {
            Controls.Add(tabControl);
            tabControl.SelectedIndexChanged += delegate { OnSelection(); };
        }

        /// <summary>Adds a tab (its text a translation key) showing a page of the type.</summary>
        protected TabablePage AddTabPage(string translationKey, Type pageType)
        {
            return AddTabPage(translationKey, pageType, null);
        }

        /// <summary>Adds a tab (its text a translation key) showing a page of the type, created with the configuration.</summary>
        protected TabablePage AddTabPage(string translationKey, Type pageType, DrivesMainPageConfiguration configuration)
        {
            DrivesMainPage page = CreatePage(pageType, configuration);
            page.Dock = DockStyle.Fill;
            var tabPage = new TabPage(Translate(translationKey)) { Tag = tabs.Count };
            tabPage.Controls.Add(page);
            tabControl.TabPages.Add(tabPage);
            if (ServiceProvider != null) page.ServiceProvider = ServiceProvider;
            var tab = new TabablePage(tabControl, tabPage, page, tabs.Count);
            tabs.Add(tab);
            return tab;
        }

        /// <summary>Removes all tabs (and disposes their pages).</summary>
        protected void RemoveAllTabPages()
        {
            foreach (TabablePage tab in tabs)
            {
                tabControl.TabPages.Remove(tab.TabPage);
                tab.TabPage.Dispose();
            }
            tabs.Clear();
        }

        /// <summary>Sets the text of a tab (by its position) from a translation key.</summary>
        protected void SetTitleTranslationKey(int index, string translationKey)
        {
            tabs[index].TabPage.Text = Translate(translationKey);
        }

        public TabablePage[] TabPages
        {
            get { return tabs.ToArray(); }
        }

        private string Translate(string key)
        {
            return ServiceProvider != null && ServiceProvider.TransTable != null ? ServiceProvider.TransTable.Translate(key) : key;
        }

        private DrivesMainPage SelectedPage
        {
            get { return tabControl.SelectedTab != null && tabControl.SelectedTab.Controls.Count > 0 ? tabControl.SelectedTab.Controls[0] as DrivesMainPage : null; }
        }

        public override bool IsValid()
        {
            foreach (TabablePage tab in tabs)
            {
                if (tab.Visible && !tab.Page.IsValid()) return false;
            }
            return true;
        }

        public override void OnSelection()
        {
            DrivesMainPage page = SelectedPage;
            if (page != null) page.OnSelection();
        }

        public override void OnDeselection()
        {
            DrivesMainPage page = SelectedPage;
            if (page != null) page.OnDeselection();
        }
    }
}
