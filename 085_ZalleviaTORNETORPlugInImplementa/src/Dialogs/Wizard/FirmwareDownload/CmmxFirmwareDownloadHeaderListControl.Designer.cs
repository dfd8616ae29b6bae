using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{
	/// <summary>
	/// Summary description for CmmxFirmwareDownloadHeaderListControl.
	/// </summary>
	public class CmmxFirmwareDownloadHeaderListControl : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.FirmwareDownloadHeaderListControl
	{
		private System.ComponentModel.IContainer components;

		public CmmxFirmwareDownloadHeaderListControl()
		{
			InitializeComponent();
		}

	    protected override void InitSP()
	    {
	        base.InitSP();
            Text = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDialogTitle.ID;
		}
		   
        #region overrided table setup
        protected override void SetupColumns()
        {
            // from EditorSDK.ListView
            CMMXBaseTranslationTable translation = new CMMXBaseTranslationTable();
            ColumnHeader columnDevice = new ColumnHeader() { Text = translation.FirmwareHeaderListControlColumnDevice.ID, TransTable = ServiceProvider.TransTable, TranslateHeader = true, Width = 120 };
            ColumnHeader columnFirmwareVersion = new ColumnHeader() { Text = translation.FirmwareHeaderListControlColumnFirmwareVersion.ID, TransTable = ServiceProvider.TransTable, TranslateHeader = true, Width = 100 };
            ColumnHeader columnPluginMin = new ColumnHeader() { Text = translation.FirmwareHeaderListControlColumnPluginMin.ID, TransTable = ServiceProvider.TransTable, TranslateHeader = true, Width = 90 };
            ColumnHeader columnPluginMax = new ColumnHeader() { Text = translation.FirmwareHeaderListControlColumnPluginMax.ID, TransTable = ServiceProvider.TransTable, TranslateHeader = true, Width = 90 };
            ColumnHeader columnHardwareMin = new ColumnHeader() { Text = translation.FirmwareHeaderListControlColumnHardwareMin.ID, TransTable = ServiceProvider.TransTable, TranslateHeader = true, Width = 120 };
            ColumnHeader columnHardwareMax = new ColumnHeader() { Text = translation.FirmwareHeaderListControlColumnHardwareMax.ID, TransTable = ServiceProvider.TransTable, TranslateHeader = true, Width = 120 };
            listViewFirmware.Columns.Add(columnDevice);
            listViewFirmware.Columns.Add(columnFirmwareVersion);
            listViewFirmware.Columns.Add(columnPluginMin);
            listViewFirmware.Columns.Add(columnPluginMax);
            listViewFirmware.Columns.Add(columnHardwareMin);
            listViewFirmware.Columns.Add(columnHardwareMax);
        }

        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.components = new System.ComponentModel.Container();
		    this.SuspendLayout();
		    // 
            // listViewFirmware
            // 
		    this.listViewFirmware.Name = "listViewFirmware";
            this.listViewFirmware.Size = new System.Drawing.Size(360, 112);
            // 
            // CmmxFirmwareDownloadHeaderListControl
            // 
            this.Name = "CmmxFirmwareDownloadHeaderListControl";
            this.Size = new System.Drawing.Size(360, 112);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
