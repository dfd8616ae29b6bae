// The X and Y drive records pages derive from it, the GUI manager shows them in the tree, the PNU export lists them as
// node 5 between measuring and jog mode. It shows the drive record tab pages of the Controls folder for its axis.
using System;
using System.Collections;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages
{
    /// <summary>The drive records (position table) of an axis in the tabs main, profile, monitoring, record switching and PNU.</summary>
    public class DriveRecordsPage : AxisMainPage, IPNUExportable
    {
        private readonly TabControl tabControl;
        private readonly DriveRecordsTabPage[] tabPages;
        private readonly string[] titles = new string[5];

        public DriveRecordsPage()
        {
            tabControl = new TabControl { Dock = DockStyle.Fill };
            tabPages = new DriveRecordsTabPage[]
            {
                new DriveRecordsMainTabPage(), new DriveRecordsProfileTabPage(), new DriveRecordsMonitoringTabPage(),
                new DriveRecordsRecordSwitchingTabPage(), new DriveRecordsPNUTabPage()
            };
            foreach (DriveRecordsTabPage page in tabPages)
            {
                var tab = new TabPage();
                page.Dock = DockStyle.Fill;
                page.RequestUpload += OnRequestUpload;
                page.RequestDownload += OnRequestDownload;
                page.GridShowDetails += OnGridShowDetails;
                tab.Controls.Add(page);
                tabControl.TabPages.Add(tab);
            }
            Controls.Add(tabControl);
            tabControl.BringToFront();
            ContextMenu = MainContextMenu;
            HelpInfo.HelpFile = "DriveRecordsPage";
        }

        protected override void InitSP()
        {
            base.InitSP();
            InfoLabelTranslationKey = Translations.DriveRecordsInfoTitle.ID;
            titles[0] = Translations.DriveRecordsDriveRecordsTabPage.ID;
            titles[1] = Translations.DriveRecordsProfileTabPage.ID;
            titles[2] = Translations.DriveRecordsMonitoringTabPage.ID;
            titles[3] = Translations.DriveRecordsRecordSwitchingTabPage.ID;
            titles[4] = Translations.DriveRecordsPNUTabPage.ID;
            for (int i = 0; i < tabPages.Length; i++)
            {
                tabPages[i].ServiceProvider = ServiceProvider;
                tabPages[i].AxisIndex = AxisIndex;
                tabControl.TabPages[i].Text = Translations.Translate(titles[i]);
            }
        }

        protected override void CleanupSP()
        {
            foreach (DriveRecordsTabPage page in tabPages) page.ServiceProvider = null;
            base.CleanupSP();
        }

        /// <summary>The record's table moves with the page's methods; each record is a line of the synchronisation.</summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                var units = new ArrayList();
                int count = Params.CMAX.Axis[AxisIndex].PositionTable.GetCount();
                for (int row = 0; row < count; row++) units.Add(new SyncUnitDriveRecords(Translations, row, AxisIndex));
                return new CMAXCommunicationAdapter(Translations.DriveRecordsName.ID, new[] { UploadMethod }, new[] { DownloadMethod },
                                                    (SynchronisationUnit[])units.ToArray(typeof(SynchronisationUnit)), false, false);
            }
        }

        public override bool IsValid()
        {
            return Params.CMAX.Axis[AxisIndex].PositionTable.GetVar().Valid && base.IsValid();
        }

        public string PageTranslationKey
        {
            get { return Translations.DriveRecordsName.ID; }
        }

        public int ExportNodeIndex
        {
            get { return 5; }
        }

        /// <summary>The PNUs of the initialized records (their index is the record number).</summary>
        public override PNUItemCollection PNUItems
        {
            get
            {
                var items = new PNUItemCollection();
                int count = Params.CMAX.Axis[AxisIndex].PositionTable.GetCount();
                int[] pnus = { 401, 402, 403, 404, 405, 406, 407, 408, 410, 411, 412, 499 };
                for (int row = 0; row < count; row++)
                {
                    if (!Params.CMAX.Axis[AxisIndex].PositionTable[row].Initialized.Value) continue;
                    foreach (int pnu in pnus) items.Add(new PNUItem(pnu, row + 1));
                }
                return items;
            }
        }

        private void OnRequestUpload(object sender, EventArgs e)
        {
            UploadPage();
        }

        private void OnRequestDownload(object sender, EventArgs e)
        {
            DownloadPage();
        }

        private void OnGridShowDetails(object sender, EventArgs e)
        {
            var page = (DriveRecordsTabPage)sender;
            PositionListEntryDialog.ShowDialog(ServiceProvider, AxisIndex, page.SelectedRow);
        }
    }
}
