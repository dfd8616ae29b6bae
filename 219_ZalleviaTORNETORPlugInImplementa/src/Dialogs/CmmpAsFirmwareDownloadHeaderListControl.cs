/*
 * Adapts the shared firmware header list for this drive family: it gives the list a translated
 * title, lets callers point the list's help at a bookmark, and builds the six columns that the
 * header rows fill. The base class makes the calls. InitSP runs once a service provider is set,
 * and SetupColumns adds the headers, each of which translates its own key through the same table.
 * Both need ServiceProvider to be assigned and its TransTable to be a CMMPASTranslationTable.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.EditorSDK;
using ColumnHeader = Zallevia.EditorSDK.Forms.ListView.ColumnHeader;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary> 
    /// List of the available firmware headers.
    /// </summary>
    public class CmmpAsFirmwareDownloadHeaderListControl : FirmwareDownloadHeaderListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The provider's table is cast on every access, so a provider with a different table type
        /// throws InvalidCastException here and in every member that uses this property.
        /// </summary>
        protected CMMPASTranslationTable Translations
        {
            get
            {
                return (CMMPASTranslationTable)this.ServiceProvider.TransTable;
            }
        }

        /// <summary>
        /// This property is write-only. The value goes straight to the list view's help info, so
        /// help opened from the list lands on that bookmark.
        /// </summary>
        public string Bookmark
        {
            set
            {
                this.listViewFirmware.HelpInfo.Bookmark = value;
            }
        }

        public CmmpAsFirmwareDownloadHeaderListControl()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The managed container is released only on an explicit dispose; finalizer calls go
            // straight to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // listViewFirmware
            // 
            this.listViewFirmware.Name = "listViewFirmware";
            this.listViewFirmware.Size = new System.Drawing.Size(360, 112);
            // 
            // CmmpAsFirmwareDownloadHeaderListControl
            // 
            this.Name = "CmmpAsFirmwareDownloadHeaderListControl";
            this.Size = new System.Drawing.Size(360, 112);
            this.ResumeLayout(false);

        }
        #endregion

        #region BaseClass

        protected override void InitSP()
        {
            // The base setup runs first so that the provider and its table are ready before the
            // title is translated.
            base.InitSP();

             this.Text = this.ServiceProvider.TransTable.Translate(Translations.FirmwareDialogTitle.ID);
        }
		
        protected override void CleanupSP()
        {
            base.CleanupSP();

            // Nothing to do here
        }

        #endregion BaseClass

        /// <summary>
        /// Each header stores a translation key rather than display text; TranslateHeader together
        /// with the shared table makes it show the translated string. The widths add up to 700
        /// pixels (120 + 100 + 4 × 120), which is wider than the 360-pixel control.
        /// </summary>
        protected override void SetupColumns()
        {
            ColumnHeader columnHeaderDevice = new ColumnHeader();
            columnHeaderDevice.Text = Translations.FirmwareHeaderListControlColumnDevice.ID;
            columnHeaderDevice.TransTable = this.ServiceProvider.TransTable;
            columnHeaderDevice.TranslateHeader = true;
            columnHeaderDevice.Width = 120;
            ColumnHeader columnHeaderFirmwareVersion = new ColumnHeader();
            columnHeaderFirmwareVersion.Text = Translations.FirmwareHeaderListControlColumnFirmwareVersion.ID;
            columnHeaderFirmwareVersion.TransTable = this.ServiceProvider.TransTable;
            columnHeaderFirmwareVersion.TranslateHeader = true;
            columnHeaderFirmwareVersion.Width = 100;
            ColumnHeader columnHeaderPluginVersionMin = new ColumnHeader();
            columnHeaderPluginVersionMin.Text = Translations.FirmwareHeaderListControlColumnPluginMin.ID;
            columnHeaderPluginVersionMin.TransTable = this.ServiceProvider.TransTable;
            columnHeaderPluginVersionMin.TranslateHeader = true;
            columnHeaderPluginVersionMin.Width = 120;
            ColumnHeader columnHeaderPluginVersionMax = new ColumnHeader();
            columnHeaderPluginVersionMax.Text = Translations.FirmwareHeaderListControlColumnPluginMax.ID;
            columnHeaderPluginVersionMax.TransTable = this.ServiceProvider.TransTable;
            columnHeaderPluginVersionMax.TranslateHeader = true;
            columnHeaderPluginVersionMax.Width = 120;
            ColumnHeader columnHeaderDeviceVersionMin = new ColumnHeader();
            columnHeaderDeviceVersionMin.Text = Translations.FirmwareHeaderListControlColumnHardwareMin.ID;
            columnHeaderDeviceVersionMin.TransTable = this.ServiceProvider.TransTable;
            columnHeaderDeviceVersionMin.TranslateHeader = true;
            columnHeaderDeviceVersionMin.Width = 120;
            ColumnHeader columnHeaderDeviceVersionMax = new ColumnHeader();
            columnHeaderDeviceVersionMax.Text = Translations.FirmwareHeaderListControlColumnHardwareMax.ID;
            columnHeaderDeviceVersionMax.TransTable = this.ServiceProvider.TransTable;
            columnHeaderDeviceVersionMax.TranslateHeader = true;
            columnHeaderDeviceVersionMax.Width = 120;

            // These Add calls fix the column order: device, firmware version, plug-in minimum and
            // maximum, then hardware minimum and maximum.
            this.listViewFirmware.Columns.Add(columnHeaderDevice);
            this.listViewFirmware.Columns.Add(columnHeaderFirmwareVersion);
            this.listViewFirmware.Columns.Add(columnHeaderPluginVersionMin);
            this.listViewFirmware.Columns.Add(columnHeaderPluginVersionMax);
            this.listViewFirmware.Columns.Add(columnHeaderDeviceVersionMin);
            this.listViewFirmware.Columns.Add(columnHeaderDeviceVersionMax);
        }
	}
}
