// Written for this build from their callers (the drive plug-ins' parameter pages derive from these; the GUI manager
// shows them for its tree nodes): the first commit holds no declaration.
using System;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>A parameter page of a drive plug-in: an editor user control shown for a node of the device tree.</summary>
    public class DrivesMainPage : Zallevia.EditorSDK.Forms.UserControl
    {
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

        /// <summary>Whether the copied variables fit this page: the same variables the page copies, all known to the plug-in.</summary>
        protected virtual bool IsPastePossible(CopyPasteVariable[] pastedVariables)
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

    /// <summary>
    /// A parameter page whose contents are on tab pages (each a page of its own, created with the tab), below an optional
    /// header control. What the page transfers is what its tab pages transfer.
    /// </summary>
    public class TabableDrivesMainPage : DrivesMainPage
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly System.Collections.Generic.List<DrivesMainPage> pages = new System.Collections.Generic.List<DrivesMainPage>();
        private Control headerControl;

        public TabableDrivesMainPage()
        {
            Controls.Add(tabs);
        }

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

        /// <summary>The tab pages' pages.</summary>
        public DrivesMainPage[] TabPages
        {
            get { return pages.ToArray(); }
        }

        /// <summary>Adds a tab showing a new page of the type; its text is the translation of the key.</summary>
        protected DrivesMainPage AddTabPage(string translationKey, Type pageType)
        {
            var page = (DrivesMainPage)Activator.CreateInstance(pageType);
            page.Dock = DockStyle.Fill;
            var tab = new TabPage(translationKey) { Tag = translationKey };
            tab.Controls.Add(page);
            tabs.TabPages.Add(tab);
            pages.Add(page);
            if (ServiceProvider != null)
            {
                page.ServiceProvider = ServiceProvider;
                tab.Text = ServiceProvider.TransTable.Translate(translationKey);
            }
            return page;
        }

        protected override void InitSP()
        {
            base.InitSP();
            foreach (TabPage tab in tabs.TabPages)
            {
                if (tab.Tag is string) tab.Text = ServiceProvider.TransTable.Translate((string)tab.Tag);
            }
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var upload = new System.Collections.Generic.List<string>();
                var download = new System.Collections.Generic.List<string>();
                var units = new System.Collections.Generic.List<SynchronisationUnit>();
                foreach (DrivesMainPage page in pages)
                {
                    CommunicationAdapter adapter = page.CommunicationAdapter;
                    if (adapter == null) continue;
                    if (adapter.UploadMethods != null) upload.AddRange(adapter.UploadMethods);
                    if (adapter.DownloadMethods != null) download.AddRange(adapter.DownloadMethods);
                    if (adapter.SynchronisationUnits != null) units.AddRange(adapter.SynchronisationUnits);
                }
                return upload.Count + download.Count + units.Count == 0 ? null : new CommunicationAdapter(GetType().Name, upload.ToArray(), download.ToArray(), units.ToArray());
            }
        }

        public override bool IsValid()
        {
            foreach (DrivesMainPage page in pages)
            {
                if (!page.IsValid()) return false;
            }
            return true;
        }

        public override void OnSelection()
        {
            foreach (DrivesMainPage page in pages) page.OnSelection();
        }

        public override void OnDeselection()
        {
            foreach (DrivesMainPage page in pages) page.OnDeselection();
        }
    }
}
